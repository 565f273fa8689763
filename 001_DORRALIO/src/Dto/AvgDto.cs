/*
 * Pairs a text key with a double average value.
 */
namespace DORRALIO.Dto
{
    /// <summary>
    /// 平均
    /// </summary>
    public class AvgDto
    {
        public string Key { get; set; }

        public double Avg { get; set; }
    }
}
