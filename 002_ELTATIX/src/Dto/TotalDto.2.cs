namespace ELTATIX.Dto
{
    /// <summary>
    /// Public fields rather than properties, holding integer totals by period.
    /// </summary>
    public class TotalDto
    {
        public int Daily;

        public int DailyB;

        public int Weekly;

        public int Monthly;

        public int AnnualTotal;
    }
}
