/*
 * Appends timestamped debug lines to a log file when EnableLog is set, and can delete that file.
 * Writes from several threads are serialized by one static lock.
 */
using System;
using System.IO;
using System.Threading;

namespace CydeTo.Time
{
    public class LogWriter
    {
        /// <summary>
        /// Relative path, resolved against the process's current directory.
        /// </summary>
        private static string logFilePath = @"log\debug\log.txt";
        public static bool EnableLog = false;//是否启用日志

        private static ReaderWriterLockSlim _readWriteLock = new ReaderWriterLockSlim();

        /// <summary>
        /// 清除日志
        /// </summary>
        public static void ClearLog()
        {
            if (File.Exists(logFilePath))
            {
                File.Delete(logFilePath);
            }
        }

        public static void LogWrite(string logMessage)
        {
            if (!EnableLog)
            {
                return;
            }
            // The lock is released in finally and write errors are swallowed, so logging never
            // throws to the caller.
            _readWriteLock.EnterWriteLock();
            try
            {
                var dir = Path.GetDirectoryName(logFilePath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // Each line is the time with milliseconds, a colon, the message and a newline.
                var s = string.Format("{0}:{1}{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), logMessage, Environment.NewLine);
                File.AppendAllText(logFilePath, s);
            }
            catch (Exception)
            {
            }
            finally
            {
                _readWriteLock.ExitWriteLock();
            }
        }
    }
}
