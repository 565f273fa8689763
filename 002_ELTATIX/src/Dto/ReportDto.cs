namespace ELTATIX.Dto
{
    /// <summary>
    /// 统计类：报表的一行
    /// </summary>
    public class ReportDto
    {
        /// <summary>
        /// 时间段，例：14时、19日、5月
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 按照班次统计：班次名称
        /// </summary>
        public string Team { get; set; }

        /// <summary>
        /// 按照设备统计：设备名称
        /// </summary>
        public string Device { get; set; }

        /// <summary>
        /// 按照入场号统计：料口名称
        /// </summary>
        public string Entrance { get; set; }

        /// <summary>
        /// 净重（吨）
        /// </summary>
        public double NetWeight { get; set; }
    }
}
