namespace ELTATIX.Model
{
    /// <summary>
    /// Per-device live state as boolean flags plus integer weights. RatedWeight is a ushort, so it
    /// is limited to 0 to 65535.
    /// </summary>
    public class ValueDataModel
    {
        public int DeviceId { get; set; }

        public string DeviceName { get; set; }

        public bool YJ { get; set; }

        public bool BJ { get; set; }

        public bool LW { get; set; }

        public bool WD { get; set; }

        public bool QZ { get; set; }

        public bool CZ { get; set; }

        public bool E1 { get; set; }

        public bool E2 { get; set; }

        public bool E3 { get; set; }

        public bool DCR { get; set; }

        public bool XCR { get; set; }

        public bool OP { get; set; }

        public int NetWeight { get; set; }

        public int TareWeight { get; set; }

        public bool IsOnline { get; set; }

        public ushort RatedWeight { get; set; }

        public ValueDataModel(int deviceId, string deviceName)
        {
            DeviceId = deviceId;
            DeviceName = deviceName;
        }

        /// <summary>
        /// Leaves DeviceId at 0 and DeviceName null.
        /// </summary>
        public ValueDataModel()
        {
        }
    }
}
