/*
 * Writes messages through two log4net loggers named loginfo and logerror, both resolved once when
 * the class is first used. Each write first checks that the logger has its level enabled in the
 * log4net configuration, and drops the message otherwise.
 */
using log4net;

namespace DORRALIO.Code
{
    public class LogHelper
    {
        /// <summary>
        /// Info类型日志，用于debug输出
        /// </summary>
        public static readonly ILog loginfo = LogManager.GetLogger("loginfo");

        /// <summary>
        /// Error类型日志，用于记录报错
        /// </summary>
        public static readonly ILog logerror = LogManager.GetLogger("logerror");

        /// <summary>
        /// 记录Info类型日志
        /// </summary>
        /// <param name="info">记录内容</param>
        public static void WriteInfo(string info)
        {
            if (loginfo.IsInfoEnabled)
            {
                loginfo.Info(info);
            }
        }

        /// <summary>
        /// 记录错误event
        /// </summary>
        /// <param name="error">记录内容</param>
        public static void WriteError(string error)
        {
            if (logerror.IsErrorEnabled)
            {
                logerror.Error(error);
            }
        }
    }
}
