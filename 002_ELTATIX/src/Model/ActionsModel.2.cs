using System;

namespace ELTATIX.Model
{
    /// <summary>
    /// One row of the actions table. Id is not written on insert.
    /// </summary>
    public class ActionsModel
    {
        public int Id { get; set; }

        public DateTime Time { get; set; }

        public string Operator { get; set; }

        public string Info { get; set; }

        public string RoleName { get; set; }
    }
}
