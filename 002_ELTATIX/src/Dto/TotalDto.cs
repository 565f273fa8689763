namespace ELTATIX.Dto
{
    /// <summary>
    /// 总合计类
    /// </summary>
    public class TotalDto
    {
        /// <summary>
        /// 日合计
        /// </summary>
        public int Daily;
        /// <summary>
        /// 夜合计
        /// </summary>
        public int DailyB;
        /// <summary>
        /// 周合计
        /// </summary>
        public int Weekly;
        /// <summary>
        /// 月合计
        /// </summary>
        public int Monthly;
        /// <summary>
        /// 年合计
        /// </summary>
        public int AnnualTotal;
    }
}
