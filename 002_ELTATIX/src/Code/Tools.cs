/*
 * Static helpers shared across the application. They cover hex-text parsing, Excel column letters
 * to numbers, and the first and last day of the week, month, quarter or year that contains a given
 * moment. Other helpers turn values into weekday, day and month labels, pick a login background
 * bitmap, convert values to bool or enums loosely, and rewrite an appSettings entry in the
 * executable's config file. The label and bitmap helpers switch on the exact name of the current
 * thread's UI culture and know only "en" and "zh-Hans"; any other culture gets "未知" or the Chinese
 * bitmap. The Week end date is built on the Week start calculation.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ELTATIX.Code
{
    public class Tools
    {
        /// <summary>
        /// 十六进制字符串转字节数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] StrToToHexByte(string hexString)
        {
            // Spaces are stripped so "0A 1B" parses as pairs; an odd length gets a trailing space
            // so the last pair is one digit after Trim, e.g. "ABC" gives 0xAB, 0x0C.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
            {
                hexString += " ";
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // Convert.ToByte with base 16 throws FormatException on any non-hex character;
                // empty input yields an empty array.
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// 根据Excel列名转换为索引
        /// 从1开始
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static int ToIndex(string columnName)
        {
            // Letters in either case are accepted; empty text, digits or mixed text throw.
            if (!Regex.IsMatch(columnName.ToUpper(), @"^[A-Z]+$"))
            {
                throw new Exception("invalid parameter");
            }
            int index = 0;
            char[] chars = columnName.ToUpper().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Base 26 with digits 1 to 26 rather than 0 to 25, so "A" is 1, "Z" is 26 and "AB"
                // is 1*26 + 2 = 28.
                index += (chars[i] - 'A' + 1) * ((int)Math.Pow(26, chars.Length - i - 1));
            }
            return index;
        }

        /// <summary>
        /// 获取起始时间
        /// </summary>
        /// <returns></returns>
        public static DateTime? GetTimeStartByType(string TimeType, DateTime now)
        {
            // Each case moves only the date part, so the result keeps now's time of day; an
            // unrecognised TimeType returns null.
            switch (TimeType)
            {
                case "Week":
                    // DayOfWeek counts Sunday as 0, so temp runs from 0 to -6; Wednesday gives -3,
                    // and AddDays(-2) lands on Monday.
                    int temp = -1 * Convert.ToInt32(now.Date.DayOfWeek);
                    var weekStart = now.AddDays(temp + 1); //星期一为第一天 
                    // On Sunday, temp+1 moves forward a day, so stepping back 7 reaches the Monday
                    // six days earlier.
                    if (temp == 0)
                    {
                        weekStart = weekStart.AddDays(-7); //当天为周日。要提前7天。
                    }
                    return weekStart;
                case "Month":
                    // Stepping back Day-1 days lands on the 1st, e.g. the 15th steps back 14 days.
                    var monthStart = now.AddDays(-1 * now.Day + 1);
                    return monthStart;
                case "Season":
                    // (Month-1)%3 is how far the month is into its quarter; May gives 1, so the
                    // date steps back to April before moving to the 1st.
                    DateTime monthSeason = now.AddMonths(0 - (now.Month - 1) % 3);
                    var seasonStart = monthSeason.AddDays(-1 * monthSeason.Day + 1);
                    return seasonStart;
                case "Year":
                    // Stepping back DayOfYear-1 days reaches 1 January.
                    var yearStart = now.AddDays(-1 * now.DayOfYear + 1);
                    return yearStart;
                default:
                    return null;
            }
        }
        /// <summary>
        /// 获取按时间区间的截至时间
        /// </summary>
        /// <returns></returns>
        public static DateTime? GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                // Because the start calculation is reused, a Sunday belongs to the week that began
                // on the previous Monday.
                case "Week":
                    //本周一加6天即星期日
                    return GetTimeStartByType("Week", now).Value.AddDays(6);
                case "Month":
                    // AddMonths clamps the day, so from 31 January it lands at the end of
                    // February, and the 1st of that month is still found.
                    DateTime monthNext = now.AddMonths(1);
                    monthNext = monthNext.AddDays(-1 * monthNext.Day + 1);
                    //下月第一天的前一天即本月最后一天
                    return monthNext.AddDays(-1);
                case "Season":
                    // 3-(Month-1)%3-1 moves to the quarter's last month; May adds 1 to reach June,
                    // and the next month's 1st minus a day gives 30 June.
                    DateTime seasonMonth = now.AddMonths(3 - (now.Month - 1) % 3 - 1);
                    DateTime seasonNext = seasonMonth.AddMonths(1);
                    seasonNext = seasonNext.AddDays(-1 * seasonNext.Day + 1);
                    //下季度第一天的前一天即本季度最后一天
                    return seasonNext.AddDays(-1);
                case "Year":
                    // Subtracting next year's DayOfYear still gives 31 December of the current
                    // year when AddYears turns 29 February into 28 February, since that is day 59.
                    DateTime yearNext = now.AddYears(1);
                    //减去yearNext的年内天数即当前年的最后一天
                    return yearNext.AddDays(-1 * yearNext.DayOfYear);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 根据数值获取中英文下的星期
        /// </summary>
        /// <param name="week"></param>
        /// <returns></returns>
        public static string GetWeek(int week)
        {
            // The culture name is compared exactly, so "en-US" or "zh-CN" fall to the default.
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "en":
                    // The modulo maps 7 to Sunday, so 0 and 7 both mean Sunday as in the Chinese
                    // branch.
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
        /// 根据数值获取中英文下的星期
        /// </summary>
        /// <param name="week"></param>
        /// <returns></returns>
        public static string GetWeek(DayOfWeek week)
        {
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "en":
                    // DayOfWeek.ToString gives the English member name, such as "Monday".
                    return week.ToString();
                case "zh-Hans":
                    switch (week)
                    {
                        case DayOfWeek.Sunday:
                            return "星期日";
                        case DayOfWeek.Monday:
                            return "星期一";
                        case DayOfWeek.Tuesday:
                            return "星期二";
                        case DayOfWeek.Wednesday:
                            return "星期三";
                        case DayOfWeek.Thursday:
                            return "星期四";
                        case DayOfWeek.Friday:
                            return "星期五";
                        case DayOfWeek.Saturday:
                            return "星期六";
                        default:
                            return "未知";
                    }
                default:
                    return "未知";
            }
        }
        /// <summary>
        /// 根据数值获取中英文下的日期
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetDay(string time)
        {
            //统计中Day只有数字，这里为了不出异常，需要拼接当前年份
            DateTime day = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + time);
            // time is expected as month-day, e.g. "03-05"; prefixing the current year makes it a
            // parsable date, and Convert.ToDateTime throws if it still does not parse.
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "en":
                    // en-GB abbreviated month names give output such as "Mar. 05".
                    return day.ToString("MMM. dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-GB"));
                case "zh-Hans":
                    // Formatted with the current culture, e.g. "03月05号".
                    return day.ToString("MM月dd号");
                default:
                    return "未知";
            }

        }
        /// <summary>
        /// 获取中英文下的月份
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public static string GetMonth(int month)
        {
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "zh-Hans":
                    // Pads to two digits, so 3 becomes "03月份"; this branch does not check the
                    // range.
                    return month.ToString().PadLeft(2, '0') + "月份";
                case "en":
                    // Values outside 1 to 12 return "未知".
                    switch (month)
                    {
                        case 1:
                            return "January";
                        case 2:
                            return "February";
                        case 3:
                            return "March";
                        case 4:
                            return "April";
                        case 5:
                            return "May";
                        case 6:
                            return "June";
                        case 7:
                            return "July";
                        case 8:
                            return "August";
                        case 9:
                            return "September";
                        case 10:
                            return "October";
                        case 11:
                            return "November";
                        case 12:
                            return "December";
                        default:
                            return "未知";
                    }

                default:
                    return "未知";
            }
          
        }

        /// <summary>
        /// 获取登陆框背景图
        /// </summary>
        /// <returns></returns>
        public static Bitmap GetLoginBackground()
        {
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "en":
                    return ELTATIX.Properties.Resources.loginbgEN;
                case "zh-Hans":
                    return ELTATIX.Properties.Resources.loginbgZH;
                default:
                    // Any culture other than "en" gets the Chinese background.
                    return ELTATIX.Properties.Resources.loginbgZH;
            }
        }

        /// <summary>
        /// 全局转换bool
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ToBool(object obj)
        {
            if (obj==null)
            {
                return false;
            }
            // The object's text is compared: "true" in any case, or "1", gives true.
            if (obj.ToString().ToUpper() == "TRUE" || obj.ToString() == "1")
            {
                return true;
            }
            if (obj.ToString().ToUpper() == "FALSE" || obj.ToString() == "0")
            {
                return false;
            }
            // Anything else, including "yes", "2" or empty text, is treated as false.
            return false;//转换失败，返回默认值
        }
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            bool exist = false;
            // Existence is checked against the settings already loaded into memory, not against
            // the file opened below.
            foreach (var key in ConfigurationManager.AppSettings.AllKeys)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (exist)
            {
                // The old entry is removed first so the key ends up holding only newValue.
                config.AppSettings.Settings.Remove(newKey);
            }
            config.AppSettings.Settings.Add(newKey, newValue);
            // Only modified sections are written back to the executable's config file.
            config.Save(ConfigurationSaveMode.Modified);
            // Without the refresh, later reads of ConfigurationManager.AppSettings would keep
            // returning the cached values.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// string 转Enum
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T ToEnum<T>(string name)
        {
            if (typeof(T).IsEnum)
            {
                // Parsing ignores case, and Enum.Parse throws ArgumentException for a name that T
                // does not define.
                return (T)Enum.Parse(typeof(T), name, true);
            }
            else
            {
                // Non-enum type arguments are rejected only at run time, since T has no enum
                // constraint.
                throw new InvalidCastException("必须是枚举类型才能转换。");
            }
        }
    }
}
