using ELTATIX.Dto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ELTATIX.Localization
{
    internal static class LocalizationHelper
    {
        public static List<NameValue> GetSource(CultureInfo cultureInfo)
        {
            // The Languages resource is parsed on every call. Two Language elements with the same
            // culture make SingleOrDefault throw.
            XElement xElement = (from c in XDocument.Parse(Properties.Resources.Languages).Root.Elements("Language")
                where c.Attribute("culture").Value == cultureInfo.Name
                select c).SingleOrDefault();
            if (xElement != null)
            {
                return (from c in xElement.Element("texts").Elements("text")
                        select new NameValue(c.Attribute("name").Value, c.Value)).ToList();
            }
            // An unknown culture name throws instead of falling back.
            throw new Exception("未找到资源名为: " + cultureInfo.Name + " 的资源包！");
        }

        public static string GetString(this List<NameValue> source, string name)
        {
            if (source != null && source.Any())
            {
                // Matching ignores case. A missing name returns the name itself, and two entries
                // differing only by case throw.
                NameValue nameValue = (from c in source
                    where c.Name.ToLower() == name.ToLower()
                    select c).SingleOrDefault();
                if (nameValue == null)
                {
                    return name;
                }
                return nameValue.Value;
            }
            // A null or empty list throws, unlike a missing name.
            throw new Exception("资源文件为空！");
        }
    }
}
