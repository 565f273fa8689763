/*
 * Stand-in for DevExpress.Spreadsheet's PageOrientation, the one Spreadsheet type that part 001's
 * built files name (ConfigDto.Orientation; ConfigRepository switches on the type's name and casts
 * the stored int to it). A plain enum: Default = 0, Portrait = 1, Landscape = 2, the numbers the
 * config row of 001's schema holds.
 */
namespace DevExpress.Spreadsheet
{
    /// <summary>纸张方向</summary>
    public enum PageOrientation { Default, Portrait, Landscape }
}
