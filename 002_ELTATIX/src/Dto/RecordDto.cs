/*
 * Holds one record for display: the numeric shift, device and entry ids beside the TeamName,
 * DeviceName and EntranceName text fields, plus gross, tare and net weights and a time.
 */
using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// 数据记录类
    /// </summary>
    public class RecordDto
    {
        public int Id { get; set; }

        public string Number { get; set; }

        public int Team { get; set; }

        public string TeamName { get; set; }

        public float GrossWeight { get; set; }

        public float TareWeight { get; set; }

        public float NetWeight { get; set; }

        public DateTime Time { get; set; }

        public int Device { get; set; }

        public int Entrance { get; set; }

        public string DeviceName { get; set; }

        public string EntranceName { get; set; }
    }
}
