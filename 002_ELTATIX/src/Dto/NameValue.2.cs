using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// Serializable name/value pair. Name is the lookup key.
    /// </summary>
    [Serializable]
    public class NameValue<T>
    {
        public string Name { get; set; }

        public T Value { get; set; }

        public NameValue()
        {
        }

        public NameValue(string name, T value)
        {
            Name = name;
            Value = value;
        }
    }
}
