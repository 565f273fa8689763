/*
 * Loads the text table for one culture from the embedded Languages XML resource and looks up
 * entries by name, returning the name itself when a key is missing.
 */
using ELTATIX.Dto;
using ELTATIX.Properties;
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
            var xDoc = XDocument.Parse(Resources.Languages);

            // Matches the exact culture name, such as zh-Hans; SingleOrDefault throws if two
            // Language elements share that name.
            var cultureFile = xDoc.Root.Elements("Language").SingleOrDefault(c => c.Attribute("culture").Value == cultureInfo.Name);

            if (cultureFile != null)
            {
                var data = cultureFile.Element("texts").Elements("text").Select(c => new NameValue
                {
                    Name = c.Attribute("name").Value,
                    Value = c.Value,
                }).ToList();

                return data;
            }
            else
            {
                // There is no fallback culture, so an unknown culture throws instead of returning
                // an empty list.
                throw new Exception("未找到资源名为: " + cultureInfo.Name + " 的资源包！");
            }
        }

        public static string GetString(this List<NameValue> source, string name)
        {
            if (source != null && source.Any())
            {
                // Compares lowercased names, so Save and save match; two entries that differ only
                // in case make SingleOrDefault throw.
                var data = source.SingleOrDefault(c => c.Name.ToLower() == name.ToLower());

                if (data == null)
                {
                    // An unknown key is returned as is, so a missing text shows its key instead of
                    // failing.
                    return name;
                }

                return data.Value;
            }
            else
                throw new Exception("资源文件为空！");
        }
    }
}
