/*
 * Writes info and error messages through two log4net loggers, loginfo and logerror, skipping the
 * call when that level is disabled in configuration.
 */
using log4net;

namespace ELTATIX.Code
{
    public class LogHelper
    {
        /// <summary>
        /// These logger names must match the loggers named in the log4net configuration.
        /// </summary>
        public static readonly ILog loginfo = LogManager.GetLogger("loginfo");
        public static readonly ILog logerror = LogManager.GetLogger("logerror");

        public static void WriteInfo(string info)
        {
            if (loginfo.IsInfoEnabled) loginfo.Info(info);
        }

        public static void WriteError(string error)
        {
            if (logerror.IsErrorEnabled) logerror.Error(error);
        }
    }
}
