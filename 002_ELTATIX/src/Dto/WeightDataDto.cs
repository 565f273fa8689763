/*
 * Groups one device's state flags and entry id with a list of items. Each item holds a time, an
 * int weight, and two strings for the recorded and effective weights.
 */
using System;
using System.Collections.Generic;

namespace ELTATIX.Dto
{
    public class WeightDataDto
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// 落位卷扬开关
        /// </summary>
        public bool OpenState { get; set; }

        /// <summary>
        /// 是否允许落位
        /// </summary>
        public bool IsReady { get; set; }

        /// <summary>
        /// 入场号
        /// </summary>
        public int EntranceId { get; set; }

        /// <summary>
        /// 合块集合
        /// </summary>
        public List<WeightDataItem> Records { get; set; }
    }

    /// <summary>
    /// RecordWeight and EffectWeight are text, unlike the int Weight, and each is set independently
    /// of the others.
    /// </summary>
    public class WeightDataItem
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 记录值
        /// </summary>
        public string RecordWeight { get; set; }

        /// <summary>
        /// 有效值
        /// </summary>
        public string EffectWeight { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public int Weight { get; set; }
    }
}
