/*
 * Carries six boolean flags as plain settable properties, each false until set.
 */
namespace DORRALIO.Model
{
    /// <summary>
    /// 开关数据
    /// </summary>
    public class SwitchDataModel
    {
        public bool QZ { get; set; }
        public bool YJ { get; set; }
        public bool CZ { get; set; }
        public bool WD { get; set; }
        public bool PX { get; set; }
        public bool PZ { get; set; }
    }
}
