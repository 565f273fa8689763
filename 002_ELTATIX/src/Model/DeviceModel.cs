using System;

namespace ELTATIX.Model
{
    /// <summary>
    /// 设备实体
    /// </summary>
    public class DeviceModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string Ip { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public int TareWeight { get; set; }

        /// <summary>
        /// 建档时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
