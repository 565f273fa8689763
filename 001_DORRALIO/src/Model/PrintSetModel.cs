/*
 * One printset row. When InUse is true, FillModel matches FieldName to a RecordModel property and
 * writes its value to each comma-separated cell in CellCoord.
 */
namespace DORRALIO.Model
{
    public class PrintSetModel
    {
        public int Id { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 字段映射名
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 打印位置
        /// </summary>
        public string CellCoord { get; set; }

        /// <summary>
        /// 启用状态
        /// </summary>
        public bool InUse { get; set; }
    }
}
