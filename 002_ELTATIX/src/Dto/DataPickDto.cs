/*
 * Carries captured weight samples: a device id and entry id with a list of timed integer weights.
 * DataPointDto pairs a DateTime with a double for chart binding.
 */
using System;
using System.Collections.Generic;

namespace ELTATIX.Dto
{
    /// <summary>
    /// 数据采集类
    /// </summary>
    public class DataPickDto
    {
        /// <summary>
        /// 采集设备Id
        /// </summary>
        public int DeviceId { get; set; }
        /// <summary>
        /// 采集入场Id
        /// </summary>
        public int EntranceId { get; set; }
        /// <summary>
        /// 采集数据集合
        /// </summary>
        public List<WeightDto> Weights { get; set; }
    }

    /// <summary>
    /// 重量数据
    /// </summary>
    public class WeightDto
    {
        /// <summary>
        /// 时间
        /// </summary>
        public System.DateTime Time { get; set; }

        /// <summary>
        /// 净重
        /// </summary>
        public int Weight { get; set; }
    }
    /// <summary>
    /// CurveForm binds its series to the property names Date and Value, so renaming either breaks
    /// the chart's ArgumentDataMember and ValueDataMembers.
    /// </summary>
    public class DataPointDto
    {
        public DataPointDto(DateTime date, double value)
        {
            Date = date;
            Value = value;
        }

        public DateTime Date { get; set; }
        public double Value { get; set; }
    }
}
