namespace ELTATIX.Dto
{
    /// <summary>
    /// Daily and per-team counts and integer totals for one named item.
    /// </summary>
    public class DailyStatisticDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int DailyCount { get; set; }

        public int DailyTotal { get; set; }

        public int TeamCount { get; set; }

        public int TeamTotal { get; set; }
    }
}
