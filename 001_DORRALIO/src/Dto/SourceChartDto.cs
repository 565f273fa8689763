/*
 * A reduced view of an inspection record for charts, holding id, net weight, time and state. Lamp
 * is held here as a short, whereas RecordModel holds it as an int.
 */
using System;

namespace DORRALIO.Dto
{
    /// <summary>
    /// 原始数据图表
    /// </summary>
    public class SourceChartDto
    {
        public int Id { get; set; }
        /// <summary>
        /// 净重
        /// </summary>
        public int NetWeight { get; set; }

        /// <summary>
        /// 检验时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 检验状态
        /// </summary>
        public string State { get; set; }


        /// <summary>
        /// 灯
        /// </summary>
        public short Lamp { get; set; }
    }
}
