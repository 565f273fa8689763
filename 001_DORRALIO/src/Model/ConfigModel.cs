/*
 * A plain key-value configuration entry with an id and a free-text remark, held as settable
 * properties with no logic.
 */
namespace DORRALIO.Model
{
    public class ConfigModel
    {
        public int Id { get; set; }
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }
}
