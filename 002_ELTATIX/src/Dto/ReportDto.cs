using System.Collections.Generic;

namespace ELTATIX.Dto
{
    /// <summary>
    /// 统计类
    /// </summary>
    public class ReportDto
    {
        /// <summary>
        /// 总钢卷总数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 总合金量
        /// </summary>
        public double TotalWeight { get; set; }

        /// <summary>
        /// 年月日 筛选 例： 2019 2019-05 2019-06-30
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 按照班次统计
        /// </summary>
        public string Team { get; set; }

        /// <summary>
        /// 按照设备统计
        /// </summary>
        public string Device { get; set; }

        /// <summary>
        /// 按照入场号统计
        /// </summary>
        public string Entrance { get; set; }

        /// <summary>
        /// 净重（吨）
        /// </summary>
        public double NetWeight { get; set; }

    }
}
