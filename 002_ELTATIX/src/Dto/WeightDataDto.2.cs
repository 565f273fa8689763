using System.Collections.Generic;

namespace ELTATIX.Dto
{
    /// <summary>
    /// One device's state at an entrance, with its recorded weight items.
    /// </summary>
    public class WeightDataDto
    {
        public int DeviceId { get; set; }

        public bool OpenState { get; set; }

        public bool IsReady { get; set; }

        public int EntranceId { get; set; }

        public List<WeightDataItem> Records { get; set; }
    }
}
