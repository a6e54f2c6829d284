using System;
using System.Diagnostics;
using System.IO;

namespace EMotionControlCS
{
    /// <summary>
    /// The controls library's own file logger: one line per call, appended to
    /// Log/EMotionControlCS/yyyyMMdd.log below the current directory.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lockObject = new object();

        /// <summary>
        /// Folder of the log files.
        /// </summary>
        public static string DirectoryPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Log", "EMotionControlCS");

        /// <summary>
        /// Writes "[time] [Log level: n] title : function : message". I/O errors go to Trace, not
        /// to the caller.
        /// </summary>
        public static void WriteLog(string title, string function, string message, int level = 0)
        {
            string line = string.Format("[{0}] [Log level: {1}] {2} : {3} : {4}",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"), level, title, function, message);
            try
            {
                lock (_lockObject)
                {
                    Directory.CreateDirectory(DirectoryPath);
                    File.AppendAllText(Path.Combine(DirectoryPath, DateTime.Today.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }
    }
}
