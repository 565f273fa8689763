/*
 * Holds a shift's Id and Name, its StartTime and EndTime as plain strings, and a separate Time
 * value.
 */
namespace ELTATIX.Model
{
    public class TeamModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }

        public System.DateTime Time { get; set; }
    }
}
