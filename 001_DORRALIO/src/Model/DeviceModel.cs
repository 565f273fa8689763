/*
 * A plain data holder for a device record: id, display name, string code, IP address and port, and
 * creation time. It does no validation of the address or the port range.
 */
using System;

namespace DORRALIO.Model
{
    public class DeviceModel
    {
        public int Id { get; set; }

        /// <summary>
        /// 设备IP
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 设备端口号
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// 设备编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
