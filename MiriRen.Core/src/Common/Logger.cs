/*
 * Writes timestamped log lines through one shared instance: Info and Error, and both Error2
 * overloads by way of Error, all end in Write, which appends one line under a lock to the file for
 * the current day.
 */
using System;
using System.IO;

namespace MiriRen
{
    /// <summary>
    /// 日志：写到插件文件夹下 log 文件夹中当天的日志文件（如 log\2016-03-02.log）
    /// </summary>
    public class Logger
    {
        private static readonly Logger instance = new Logger();
        private readonly object locker = new object();

        private Logger()
        {
        }

        public static Logger Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 当天的日志文件
        /// </summary>
        public string LogFilename
        {
            // The path is computed on every call, so a write after midnight goes into the next
            // day's file, and SubAppFolder creates the log folder again if it has been removed.
            get { return Path.Combine(LPath.SubAppFolder("log"), DateTime.Now.ToString("yyyy-MM-dd") + ".log"); }
        }

        public void Info(string message)
        {
            Write("INFO", message);
        }

        public void Error(string message)
        {
            Write("ERROR", message);
        }

        public void Error2(string message)
        {
            Error(message);
        }

        public void Error2(Exception ex)
        {
            Error(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        private void Write(string level, string message)
        {
            // 后台线程（如检测新版本）也会写日志，所以加锁
            lock (locker)
            {
                File.AppendAllText(LogFilename, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, level, message, Environment.NewLine));
            }
        }
    }
}
