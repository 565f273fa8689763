/*
 * Holds six boolean flags, ACR1 to ACR3 and BCR1 to BCR3, each false until set.
 */
namespace ELTATIX.Model
{
    public class InPlaceSignalModel
    {
        public bool ACR1 { get; set; }
        public bool ACR2 { get; set; }
        public bool ACR3 { get; set; }
        public bool BCR1 { get; set; }
        public bool BCR2 { get; set; }
        public bool BCR3 { get; set; }

    }
}
