using System;

namespace ELTATIX.Model
{
    /// <summary>
    /// 入场号实体
    /// </summary>
    public class EntranceModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 建档时间
        /// </summary>
        public System.DateTime Time { get; set; }
    }
}
