using System;

namespace DORRALIO.Model
{
    /// <summary>
    /// 检查员
    /// </summary>
    public class CensorModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 检查员名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
