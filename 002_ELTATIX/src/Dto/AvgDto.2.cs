namespace ELTATIX.Dto
{
    /// <summary>
    /// Pairs a string key with its average as a double.
    /// </summary>
    public class AvgDto
    {
        public string Key { get; set; }

        public double Avg { get; set; }
    }
}
