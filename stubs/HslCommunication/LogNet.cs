/*
 * A stand-in for HslCommunication.LogNet: ILogNet and LogNetSingle, a logger that appends
 * timestamped lines to one file. The Modbus server stand-in logs through it.
 */
using System;
using System.IO;

namespace HslCommunication.LogNet
{
    /// <summary>
    /// 日志接口。
    /// </summary>
    public interface ILogNet
    {
        /// <summary>写一条信息。</summary>
        void WriteInfo(string text);

        /// <summary>写一条错误。</summary>
        void WriteError(string text);
    }

    /// <summary>
    /// 写入单个文件的日志。
    /// </summary>
    public class LogNetSingle : ILogNet
    {
        private readonly string fileName;
        private readonly object sync = new object();

        /// <summary>日志写入 fileName。</summary>
        public LogNetSingle(string fileName) { this.fileName = fileName; }

        /// <inheritdoc />
        public void WriteInfo(string text) => Write("INFO", text);

        /// <inheritdoc />
        public void WriteError(string text) => Write("ERROR", text);

        private void Write(string level, string text)
        {
            // A log line that cannot be written is dropped: logging must not stop the caller.
            lock (sync)
            {
                try { File.AppendAllText(fileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {text}{Environment.NewLine}"); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
    }
}
