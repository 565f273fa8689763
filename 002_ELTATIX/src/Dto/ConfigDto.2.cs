namespace ELTATIX.Dto
{
    /// <summary>
    /// Minimum and maximum put thresholds, both integers.
    /// </summary>
    public class ConfigDto
    {
        public int PutThresholdMin { get; set; }

        public int PutThresholdMax { get; set; }
    }
}
