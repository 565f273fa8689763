using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// Chart point. CurveForm binds Date and Value by their names as strings.
    /// </summary>
    public class DataPointDto
    {
        public DateTime Date { get; set; }

        public double Value { get; set; }

        public DataPointDto(DateTime date, double value)
        {
            Date = date;
            Value = value;
        }
    }
}
