using System.Collections.Generic;

namespace ELTATIX.Dto
{
    /// <summary>
    /// Count and total weight, with totals per team, device and entrance keyed by string.
    /// </summary>
    public class ReportDto
    {
        public int Count { get; set; }

        public double TotalWeight { get; set; }

        public string Time { get; set; }

        public Dictionary<string, double> Team { get; set; }

        public Dictionary<string, double> Device { get; set; }

        public Dictionary<string, double> Entrance { get; set; }
    }
}
