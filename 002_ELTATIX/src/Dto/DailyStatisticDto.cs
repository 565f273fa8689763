/*
 * Holds per-item counts and totals as ints, once for the day and once for the shift.
 */
namespace ELTATIX.Dto
{
    /// <summary>
    /// 日统计类
    /// </summary>
    public class DailyStatisticDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int DailyCount { get; set; }
        public int DailyTotal { get; set; }
        public int TeamCount { get; set; }
        public int TeamTotal { get; set; }
    }
}
