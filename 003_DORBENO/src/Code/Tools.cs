/*
 * Static helpers that parse hex text to bytes, turn spreadsheet column letters into a 1-based
 * index, and compute the start and end of a period from a type name. They also pick weekday names
 * and login images by culture, parse loose boolean values, and rewrite a key in the executable's
 * appSettings. The culture-dependent methods compare the current thread's UI culture name exactly,
 * so a name such as en-US falls to the default branch.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Threading;

namespace DORBENO.Code
{
    public class Tools
    {
        /// <summary>
        /// 是将待转换的字符串每2个字符分成1组，每组进行HEX到byte[]的转换
        /// </summary>      
        /// <param name="hexString">待转换字符串</param>
        /// <returns>字符的HEX的字节数组</returns>
        public static byte[] StrToToHexByte(string hexString)
        {

            // Spaces are stripped first, so "1A 2B" and "1A2B" give the same bytes.
            hexString = hexString.Replace(" ", "");
            // An odd length gets a trailing space so the last group has two characters, and Trim
            // then leaves one digit: "1A2" becomes 0x1A, 0x02. Non-hex characters make
            // Convert.ToByte throw.
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return returnBytes;
        }
        /// <summary>  
        /// Excel 某列的名称转换为列索引  
        /// </summary>  
        /// <param name="columnName"></param>  
        /// <returns></returns>  
        public static int ToIndex(string columnName)
        {
            // Only the letters A to Z, in either case, are accepted; anything else throws,
            // including an empty string.
            if (!Regex.IsMatch(columnName.ToUpper(), @"^[A-Z]+$"))
            {
                throw new Exception("invalid parameter");
            }
            int index = 0;
            char[] chars = columnName.ToUpper().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Base 26 with digits 1 to 26: "A" is 1, "Z" is 26, and "AB" is 1*26 + 2 = 28.
                index += (chars[i] - 'A' + 1) * (int)Math.Pow(26, chars.Length - i - 1);
            }
            return index;
        }

        /// <summary>
        /// Returns the start of the week, month, quarter or year that contains now, keeping now's
        /// time of day; any other TimeType gives null.
        /// </summary>
        public static DateTime? GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week":
                    // Weeks start on Monday: on a Wednesday (DayOfWeek 3) the offset is -3 + 1 =
                    // -2. Sunday is 0, which would give the next day, so one week is subtracted to
                    // reach the previous Monday.
                    int intWeek = -(int)now.DayOfWeek;
                    DateTime dateTime = now.AddDays(intWeek + 1);
                    if (intWeek == 0)
                    {
                        dateTime = dateTime.AddDays(-7);
                    }
                    return dateTime;
                case "Month":
                    return now.AddDays(-now.Day + 1);
                case "Season":
                    // Quarters start in months 1, 4, 7 and 10: for May, (5 - 1) % 3 = 1, so
                    // stepping one month back gives April, and the day is then set to 1.
                    DateTime monthSeason = now.AddMonths(0 - (now.Month - 1) % 3);
                    return monthSeason.AddDays(-monthSeason.Day + 1);
                case "Year":
                    return now.AddDays(-now.DayOfYear + 1);
                default:
                    return null;
            }
        }
        /// <summary>
        /// 根据查找类型获取时间终点
        /// </summary>
        /// <param name="TimeType"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public static DateTime? GetTimeEndByType(string TimeType, DateTime now)
        {

            // Unlike GetTimeStartByType there is no Week case, so Week yields null; each branch
            // keeps now's time of day.
            switch (TimeType)
            {
                ///本月
                case "Month":
                    // Stepping one month ahead, back to day 1 and then one day earlier gives the
                    // last day of this month. This holds even from a 31st, because AddMonths
                    // clamps to the shorter month.
                    DateTime nextMonth = now.AddMonths(1);
                    nextMonth = nextMonth.AddDays(-nextMonth.Day + 1);
                    return nextMonth.AddDays(-1);
                case "Season":
                    // Moves to the quarter's last month: for May, 3 - 1 - 1 = 1 month ahead is
                    // June, and the month-end steps then give June's last day.
                    DateTime monthSeason = now.AddMonths(3 - ((now.Month - 1) % 3) - 1);
                    nextMonth = monthSeason.AddMonths(1);
                    nextMonth = nextMonth.AddDays(-nextMonth.Day + 1);
                    return nextMonth.AddDays(-1);
                case "Year":
                    DateTime yearNext = now.AddYears(1);
                    // Subtracting the next year's day-of-year from the same date one year on lands
                    // on the last day of this year.
                    return yearNext.AddDays(-yearNext.DayOfYear);
                default:
                    return null;
            }
        }
        /// <summary>
        /// dayofweek转字符串
        /// </summary>
        /// <param name="week"></param>
        /// <returns></returns>
        public static string GetWeek(int week)
        {
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "en":
                    // English maps both 0 and 7 to Sunday through week % 7. The Chinese branch
                    // accepts 0 to 7 and returns an unknown marker for any other value.
                    return ((DayOfWeek)(week % 7)).ToString();
                case "zh-Hans":
                    switch (week)
                    {
                        case 1:
                            return "星期一";
                        case 2:
                            return "星期二";
                        case 3:
                            return "星期三";
                        case 4:
                            return "星期四";
                        case 5:
                            return "星期五";
                        case 6:
                            return "星期六";
                        case 0:
                        case 7:
                            return "星期日";
                        default:
                            return "未知";
                    }
                default:
                    return "未知";
            }
        }
        /// <summary>
        /// 获取登录界面背景图片
        /// </summary>
        /// <returns></returns>
        public static System.Drawing.Bitmap GetLoginBackground()
        {
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "en":
                    return Properties.Resources.loginbgEN;
                case "zh-Hans":
                    return Properties.Resources.loginbgZH;
                default:
                    // Every culture other than en gets the Chinese background.
                    return Properties.Resources.loginbgZH;
            }
        }
        /// <summary>
        /// 将内容转换为布尔值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ToBool(object obj)
        {
            // Only "true" in any case, or "1", gives true; null and every other value give false.
            if (obj == null)
                return false;
            else if (obj.ToString().ToUpper() == "TRUE" || obj.ToString() == "1")
                return true;
            else if (obj.ToString().ToUpper() == "FALSE" || obj.ToString() == "0")
                return false;
            else
                return false;
        }
        /// <summary>
        /// 修改配置文件中的设置
        /// </summary>
        /// <param name="newKey"></param>
        /// <param name="newValue"></param>
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            bool exist = false;
            // The existence check reads the appSettings already loaded in memory, while the write
            // below goes to the executable's configuration file.
            foreach (var key in ConfigurationManager.AppSettings.AllKeys)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (exist)
            {
                // Removing the key first means the Add below stores only the new value rather than
                // adding to the old entry.
                configuration.AppSettings.Settings.Remove(newKey);
            }
            configuration.AppSettings.Settings.Add(newKey, newValue);
            configuration.Save(ConfigurationSaveMode.Modified);
            // Refreshing the section lets later ConfigurationManager.AppSettings reads see the
            // saved value without a restart.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
