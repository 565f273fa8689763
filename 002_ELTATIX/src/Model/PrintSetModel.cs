/*
 * Maps one field name to a display name and a cell coordinate, with InUse switching it on.
 */
namespace ELTATIX.Model
{
    public class PrintSetModel
    {
        public int Id { get; set; }
        public string FieldName { get; set; }
        public string DisplayName { get; set; }
        public string CellCoord { get; set; }
        public bool InUse { get; set; }

      
    }
}
