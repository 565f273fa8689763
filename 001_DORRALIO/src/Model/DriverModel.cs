using System;

namespace DORRALIO.Model
{
    /// <summary>
    /// 驾驶员
    /// </summary>
    public class DriverModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 驾驶员编码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 驾驶员表格名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
