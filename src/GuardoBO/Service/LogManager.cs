using System;
using System.Diagnostics;
using System.IO;

namespace GuardoBO.Service
{
    /// <summary>
    /// Writes the program's log: one file a day in the Logs folder beside the program.
    /// </summary>
    public static class LogManager
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Appends one line (time, entry type, source, method, message) to today's log file. A
        /// failure to write is swallowed, so logging never breaks the caller.
        /// </summary>
        public static void WriteLog(string source, string method, string message, EventLogEntryType type)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + type + "\t" + source + "\t" + method + "\t" + message + Environment.NewLine;
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line);
                }
            }
            catch
            {
            }
        }
    }
}
