using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// Integer net weight with team, device and entrance ids.
    /// </summary>
    public class SourceChartDto
    {
        public int Id { get; set; }

        public int NetWeight { get; set; }

        public DateTime Time { get; set; }

        public int Device { get; set; }

        public int Team { get; set; }

        public int Entrance { get; set; }
    }
}
