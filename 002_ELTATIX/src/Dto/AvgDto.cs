/*
 * Pairs a string key with a double average.
 */
namespace ELTATIX.Dto
{
    public class AvgDto
    {
        public string Key { get; set; }
        public double Avg { get; set; }
    }
}
