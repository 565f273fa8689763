/*
 * Provides a name paired with a value, as a generic form for any value type and a string form.
 */
using System;

namespace ELTATIX.Dto
{
    /// <summary>
    /// Fixes the value type to string; LocalizationHelper builds lists of these from XML.
    /// </summary>
    [Serializable]
    public class NameValue : NameValue<string>
    {
        public NameValue()
        { }

        public NameValue(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// Serializable is not inherited by derived classes, so each class carries it.
    /// </summary>
    [Serializable]
    public class NameValue<T>
    {
        public string Name { get; set; }
        public T Value { get; set; }
        public NameValue()
        { }

        public NameValue(string name, T value)
        {
            Name = name;
            Value = value;
        }
    }
}
