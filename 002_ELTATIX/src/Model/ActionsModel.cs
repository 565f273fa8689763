/*
 * Represents one operator action log row, written and read by ActionsRepository through Dapper
 * column mapping.
 */
using System;

namespace ELTATIX.Model
{
    public class ActionsModel
    {
        public int Id { get; set; }
        public DateTime Time { get; set; }
        public string Operator { get; set; }
        public string Info{ get; set; }
        public string RoleName { get; set; }
    }
}
