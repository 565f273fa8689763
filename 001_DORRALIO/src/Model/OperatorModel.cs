using System;

namespace DORRALIO.Model
{
    /// <summary>
    /// 操作员
    /// </summary>
    public class OperatorModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 操作员名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 操作员真实名称
        /// </summary>
        public string TrueName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 角色信息
        /// </summary>
        public int Role { get; set; }


        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName => Role != 1 ? "管理员" : "普通用户";
    }
}
