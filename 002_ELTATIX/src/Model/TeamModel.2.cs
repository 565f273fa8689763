using System;

namespace ELTATIX.Model
{
    /// <summary>
    /// StartTime and EndTime are kept as strings, not DateTime.
    /// </summary>
    public class TeamModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public DateTime Time { get; set; }
    }
}
