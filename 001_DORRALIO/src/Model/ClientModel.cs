using System;

namespace DORRALIO.Model
{
    /// <summary>
    /// 客户
    /// </summary>
    public class ClientModel
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
