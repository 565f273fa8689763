namespace ELTATIX.Model
{
    /// <summary>
    /// 设备开关数据实体
    /// </summary>
    public class SwitchDataModel
    {
        /// <summary>
        /// 清零
        /// </summary>
        public bool QZ { get; set; }
        /// <summary>
        /// 运卷
        /// </summary>
        public bool YJ { get; set; }
        /// <summary>
        /// 重置
        /// </summary>
        public bool CZ { get; set; }
        /// <summary>
        /// 卧倒
        /// </summary>
        public bool WD { get; set; }
        /// <summary>
        /// 拍新
        /// </summary>
        public bool PX { get; set; }
        /// <summary>
        /// 拍照
        /// </summary>
        public bool PZ { get; set; }
    }
}
