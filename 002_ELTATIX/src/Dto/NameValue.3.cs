using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// String-valued pair, used for language texts looked up by Name.
    /// </summary>
    [Serializable]
    public class NameValue : NameValue<string>
    {
        public NameValue()
        {
        }

        public NameValue(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
