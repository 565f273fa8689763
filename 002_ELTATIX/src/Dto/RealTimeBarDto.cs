using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// 实时数据柱状图统计类
    /// </summary>
    public class RealTimeBarDto
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public float Weight { get; set; }
    }
}
