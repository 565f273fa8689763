using System;

namespace ELTATIX.Model
{
    /// <summary>
    /// A device's network endpoint and its stored integer tare weight.
    /// </summary>
    public class DeviceModel
    {
        public int Id { get; set; }

        public string Ip { get; set; }

        public string Name { get; set; }

        public int Port { get; set; }

        public string Code { get; set; }

        public int TareWeight { get; set; }

        public DateTime Time { get; set; }
    }
}
