/*
 * Holds one device's live snapshot: its id and name, a set of boolean switch and position flags,
 * net and tare weights as ints, an online flag and a rated weight (an int, as the instrument's
 * rated register times 10 can pass 65535). Until set, all flags are false and all weights are zero.
 */
namespace ELTATIX.Model
{
    /// <summary>
    /// 数据实体
    /// </summary>
    public class ValueDataModel
    {
        /// <summary>
        /// Fills only the identity fields; every flag, weight and IsOnline keep their defaults
        /// until the caller sets them, so a new instance reads as offline with zero weight.
        /// </summary>
        public ValueDataModel(int deviceId, string deviceName)
        {
            DeviceId = deviceId;
            DeviceName = deviceName;
        }
        /// <summary>
        /// Builds a fully default instance with DeviceId 0 and DeviceName null, for callers that
        /// set everything through properties.
        /// </summary>
        public ValueDataModel()
        {
        }
        /// <summary>
        /// 设备Id
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 运卷
        /// </summary>
        public bool YJ { get; set; }
        /// <summary>
        /// 备0
        /// </summary>
        public bool BJ { get; set; }
        /// <summary>
        /// 落位
        /// </summary>
        public bool LW { get; set; }
        /// <summary>
        /// 卧倒
        /// </summary>
        public bool WD { get; set; }

        /// <summary>
        /// 清零
        /// </summary>
        public bool QZ { get; set; }
        /// <summary>
        /// 重置
        /// </summary>
        public bool CZ { get; set; }

        /// <summary>
        /// E1
        /// </summary>
        public bool E1 { get; set; }

        /// <summary>
        /// E2
        /// </summary>
        public bool E2 { get; set; }

        /// <summary>
        /// E3
        /// </summary>
        public bool E3 { get; set; }

        /// <summary>
        /// 地车
        /// </summary>
        public bool DCR { get; set; }
        /// <summary>
        /// 小车
        /// </summary>
        public bool XCR { get; set; }

        /// <summary>
        /// 操作
        /// </summary>
        public bool OP { get; set; }

        /// <summary>
        /// 净重
        /// </summary>
        public int NetWeight { get; set; }
        /// <summary>
        /// 皮重
        /// </summary>
        public int TareWeight { get; set; }


        /// <summary>
        /// 在线
        /// </summary>
        public bool IsOnline { get; set; }

        /// <summary>
        /// 额定重量
        /// </summary>
        public int RatedWeight { get; set; }

    }
}
