namespace ELTATIX.Model
{
    /// <summary>
    /// Maps a field to a display name and cell position. InUse switches it.
    /// </summary>
    public class PrintSetModel
    {
        public int Id { get; set; }

        public string FieldName { get; set; }

        public string DisplayName { get; set; }

        public string CellCoord { get; set; }

        public bool InUse { get; set; }
    }
}
