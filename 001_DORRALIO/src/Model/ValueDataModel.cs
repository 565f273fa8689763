namespace DORRALIO.Model
{
    /// <summary>
    /// 数值数据
    /// </summary>
    public class ValueDataModel
    {

        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 检测编号
        /// </summary>
        public string CaseNumber { get; set; }

        /// <summary>
        /// 驾驶员编号
        /// </summary>
        public ushort Driver { get; set; }

        /// <summary>
        /// 总重量
        /// </summary>
        public int TotalWeight { get; set; }

        /// <summary>
        /// X位置偏差
        /// </summary>
        public short DeviationX { get; set; }

        /// <summary>
        /// Y位置偏移
        /// </summary>
        public short DeviationY { get; set; }

        /// <summary>
        /// 重量偏移
        /// </summary>
        public short DeviationWeight { get; set; }

        /// <summary>
        /// 左前重量
        /// </summary>
        public int PartWeight1 { get; set; }

        /// <summary>
        /// 右前重量
        /// </summary>
        public int PartWeight2 { get; set; }

        /// <summary>
        /// 右后重量
        /// </summary>
        public int PartWeight3 { get; set; }

        /// <summary>
        /// 左后重量
        /// </summary>
        public int PartWeight4 { get; set; }

        /// <summary>
        /// 规格类型
        /// </summary>
        public ushort NormType { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DeviceCode { get; set; }

        /// <summary>
        /// 状态 0 无效 1 开启
        /// </summary>
        public ushort Status { get; set; }
    }
}
