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

        /// <summary>
        /// Writes only when the level is enabled for that logger. Otherwise the message is dropped.
        /// </summary>
        public static void WriteInfo(string info)
        {
            if (loginfo.IsInfoEnabled)
            {
                loginfo.Info(info);
            }
        }

        public static void WriteError(string error)
        {
            if (logerror.IsErrorEnabled)
            {
                logerror.Error(error);
            }
        }
    }
}
