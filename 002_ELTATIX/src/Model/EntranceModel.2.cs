using System;

namespace ELTATIX.Model
{
    /// <summary>
    /// One row of the entrance table. Time is set by NOW() on insert.
    /// </summary>
    public class EntranceModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime Time { get; set; }
    }
}
