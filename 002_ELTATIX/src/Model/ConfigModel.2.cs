namespace ELTATIX.Model
{
    /// <summary>
    /// A key/value setting row with a free-text remark.
    /// </summary>
    public class ConfigModel
    {
        public int Id { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public string Remark { get; set; }
    }
}
