namespace ELTATIX.Dto
{
    /// <summary>
    /// Weight is a float here, unlike the integer in WeightDto.
    /// </summary>
    public class RealTimeBarDto
    {
        public System.DateTime Time{get;set;}
        public float Weight{get;set;}
    }
}
