using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// RecordModel plus team, device and entrance names for display. It leaves out the JSON curve
    /// data.
    /// </summary>
    public class RecordDto
    {
        public int Id { get; set; }

        public string Number { get; set; }

        public int Team { get; set; }

        public string TeamName { get; set; }

        public float GrossWeight { get; set; }

        public float TareWeight { get; set; }

        public float NetWeight { get; set; }

        public DateTime Time { get; set; }

        public int Device { get; set; }

        public int Entrance { get; set; }

        public string DeviceName { get; set; }

        public string EntranceName { get; set; }
    }
}
