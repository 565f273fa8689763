/*
 * Holds one stored weighing: gross, tare and net weights as floats; shift, device and entry as int
 * ids; a time; and two text fields, RecordData and EffectData.
 */
using System;

namespace ELTATIX.Model
{
    public class RecordModel
    {
        public int Id { get; set; }

        public string Number { get; set; }

        public int Team { get; set; }

        public float GrossWeight { get; set; }

        public float TareWeight { get; set; }

        public float NetWeight { get; set; }

        public DateTime Time { get; set; }

        public int Device { get; set; }

        public int Entrance { get; set; }

        /// <summary>
        /// RecordData and EffectData are JSON arrays of WeightDto. CurveForm plots RecordData and
        /// marks the first and last EffectData times.
        /// </summary>
        public string RecordData { get; set; }

        public string EffectData { get; set; }
    }
}
