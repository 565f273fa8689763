using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// RecordWeight and EffectWeight are text. Weight is an integer.
    /// </summary>
    public class WeightDataItem
    {
        public DateTime Time { get; set; }

        public string RecordWeight { get; set; }

        public string EffectWeight { get; set; }

        public int Weight { get; set; }

        public WeightDataItem()
        {
        }
    }
}
