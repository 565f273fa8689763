/*
 * Holds one chart sample: an int net weight with its time and the numeric device, shift and entry
 * ids it belongs to.
 */
using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// 图表分析类
    /// </summary>
    public class SourceChartDto
    {
        public int Id { get; set; }
        /// <summary>
        /// Net weight is an int here, unlike the float weights on records.
        /// </summary>
        public int NetWeight { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 设备
        /// </summary>
        public int Device { get; set; }
        /// <summary>
        /// 班次
        /// </summary>
        public int Team { get; set; }
        /// <summary>
        /// 入场
        /// </summary>
        public int Entrance { get; set; }

    }
}
