using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// One curve sample. CurveForm divides Weight by 1000 for display.
    /// </summary>
    public class WeightDto
    {
        public DateTime Time { get; set; }

        public int Weight { get; set; }
    }
}
