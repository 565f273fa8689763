namespace ELTATIX.Dto
{
    /// <summary>
    ///配置类设置类
    /// </summary>
    public class ConfigDto
    {
        /// <summary>
        /// 下限值（0）
        /// </summary>
        public int PutThresholdMin { get; set; }
        /// <summary>
        /// 上限值(PLC参数5+参数4)
        /// </summary>
        public int PutThresholdMax { get; set; }
    }
}
