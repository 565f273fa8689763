/*
 * Holds one key/value setting row with an Id and a free-text Remark.
 */
namespace ELTATIX.Model
{
    public class ConfigModel
    {
        public int Id { get; set; }
        public string Key { get; set; }

        public string Value { get; set; }
        public string Remark { get; set; }

    }
}
