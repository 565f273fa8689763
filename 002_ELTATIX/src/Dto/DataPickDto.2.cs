using System.Collections.Generic;

namespace ELTATIX.Dto
{
    /// <summary>
    /// Weight samples gathered for one device at one entrance.
    /// </summary>
    public class DataPickDto
    {
        public int DeviceId { get; set; }

        public int EntranceId { get; set; }

        public List<WeightDto> Weights { get; set; }
    }
}
