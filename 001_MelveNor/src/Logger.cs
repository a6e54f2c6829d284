/*
 * Writes timestamped log lines to one file per day under a configurable folder, keeps a short
 * in-memory queue of the latest entries, and prunes old log files. WriteLog and GetLogHistory
 * share one lock object, so queue reads and writes do not interleave. Cleanup happens at two
 * points: WriteLog calls CheckFileDelete when it creates the day's first file, and an optional
 * background thread calls RemoveLogFileBeforeKeepDay every six hours with LogDay. All settings are
 * static, so every caller in the process shares one folder, one file-name prefix and one level
 * threshold.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.Threading;


namespace MelveNor
{
    public class Logger
    {
        /// <summary>
        /// One history entry: the level, the formatted time string, and the summary and content
        /// passed to WriteLog.
        /// </summary>
        public struct LogData
        {
            public uint logLevel;
            public string time;
            public string summary;
            public string desc;
        }

        /// <summary> WriteLog 의 logLevel 값 (클수록 상세) </summary>
        public enum LogLevel : uint
        {
            ERROR = 1,
            WARN = 2,
        }

        /// <summary> 공통 정의 </summary>
        public static class Common
        {
            /// <summary> 처리 결과 </summary>
            public enum Result
            {
                Success = 0,
            }
        }

        public static string DirectoryPath { get; set; }
        public static string FileName { get; set; }

        /// <summary>
        /// StartThreadKeepingLog sets both the cleanup thread and its loop flag, and
        /// StopThreadKeepingLog clears both.
        /// </summary>
        static Thread threadKeepLog = null;
        static bool threadLoopKeepLogFlag = false;

        /// <summary>
        /// WriteLog fills this queue and GetLogHistory drains it. WriteLog dequeues only when the
        /// count is above 20, and does so before it enqueues, so the queue holds at most 21
        /// entries: at 20 it grows to 21, and at 21 it drops the oldest entry and returns to 21.
        /// </summary>
        static Queue<LogData> _logHistory { get; set; } = new Queue<LogData>();

        /// <summary>
        /// Guards the file writes and _logHistory; GetLogHistory takes the same lock.
        /// </summary>
        static object _lockObject = new object();

        /// <summary>
        /// Defaults: the folder is &lt;current directory&gt;\Log\&lt;executing assembly name&gt;,
        /// no file-name prefix, level threshold 0 and 30 days of retention.
        /// </summary>
        static Logger()
        {
            DirectoryPath = Path.Combine(Directory.GetCurrentDirectory(), "Log", Assembly.GetExecutingAssembly().GetName().Name);
            FileName = "";
            LogRefLevel = 0;
            LogDay = 30;
        }

        /// <summary>
        /// Highest logLevel that WriteLog still writes. With the default of 0, only calls with
        /// logLevel 0 pass; a LogLevel.WARN (2) call needs LogRefLevel to be 2 or more.
        /// </summary>
        public static uint LogRefLevel { get; set; }

        /// <summary>
        /// Retention in days. WriteLog reads it when it creates a new day file, and the cleanup
        /// loop reads it on each pass.
        /// </summary>
        public static uint LogDay { get; set; }

        static string GetDateTime()
        {
            DateTime sysTimeNow = DateTime.Now;
            // Produces the seconds, a colon and then three-digit milliseconds, so 7 ms ends the
            // string with :007.
            return string.Format("{0}:{1}", sysTimeNow.ToString("yyyy-MM-dd HH:mm:ss"), sysTimeNow.Millisecond.ToString("000"));
        }

        /// <summary>
        /// Appends one line of the form [time] [Log level: N] summary : content to today's file.
        /// Any exception from directory, file or queue work is caught and sent to Trace, so the
        /// caller never sees a failure.
        /// </summary>
        public static void WriteLog(string summary, string content, uint logLevel = 0u)
        {
            // Higher levels are more detailed, so a message is dropped when its level is above the
            // threshold; logLevel 0 always passes.
            if (LogRefLevel < logLevel)
                return;

            string line;
            string dir = DirectoryPath;
            string path;

            // The file name is the day as yyyyMMdd plus .log. When FileName is set, the name is
            // prefixed with FileName and an underscore, so prefix app gives app_yyyyMMdd.log.
            if (FileName.Equals(""))
            {
                path = Path.Combine(dir, DateTime.Today.ToString("yyyyMMdd") + ".log");
            }
            else
            {
                path = Path.Combine(dir, FileName) + "_" + DateTime.Today.ToString("yyyyMMdd") + ".log";
            }

            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            FileInfo fileInfo = new FileInfo(path);

            try
            {
                lock (_lockObject)
                {
                    if (!dirInfo.Exists)
                    {
                        Directory.CreateDirectory(dir);
                    }

                    string levelInfo = "Log level: " + logLevel.ToString();
                    string timeInfo = GetDateTime();

                    // A missing file marks the first write of the day, and only then does WriteLog
                    // prune the folder through CheckFileDelete with LogDay.
                    if (!fileInfo.Exists)
                    {
                        CheckFileDelete(dir, (int)LogDay);
                        using (StreamWriter sw = new StreamWriter(path))
                        {
                            line = string.Format("[{0}] [{1}] {2} : {3}", timeInfo, levelInfo, summary, content);
                            sw.WriteLine(line);
                            sw.Close();

                            if (_logHistory.Count > 20)
                                _logHistory.Dequeue();

                            LogData logdata;
                            logdata.logLevel = logLevel;
                            logdata.time = timeInfo;
                            logdata.summary = summary;
                            logdata.desc = content;
                            _logHistory.Enqueue(logdata);
                        }
                        return;
                    }

                    using (StreamWriter sw = System.IO.File.AppendText(path))
                    {
                        line = string.Format("[{0}] [{1}] {2} : {3}", timeInfo, levelInfo, summary, content);
                        sw.WriteLine(line);
                        sw.Close();

                        if (_logHistory.Count > 20)
                            _logHistory.Dequeue();

                        LogData logdata;
                        logdata.logLevel = logLevel;
                        logdata.time = timeInfo;
                        logdata.summary = summary;
                        logdata.desc = content;
                        _logHistory.Enqueue(logdata);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Logger.WriteLog : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Removes and returns the oldest queued entry, so each entry can be read only once. When
        /// the queue is empty, it returns false with level 0 and empty strings.
        /// </summary>
        public static bool GetLogHistory(out uint logLevel, out string time, out string summary, out string desc)
        {
            bool result = false;

            lock (_lockObject)
            if (_logHistory.Count > 0)
            {
                LogData logData = _logHistory.Dequeue();

                logLevel = logData.logLevel;
                time = logData.time;
                summary = logData.summary;
                desc = logData.desc;
                result = true;
            }
            else
            {
                logLevel = 0;
                time = "";
                summary = "";
                desc = "";
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Any error while creating DirectoryPath is ignored.
        /// </summary>
        public static void CreateLogDirectory()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(DirectoryPath);
            try
            {
                if (!dirInfo.Exists)
                {
                    Directory.CreateDirectory(DirectoryPath);
                }
            }
            catch (Exception)
            {
            }

            return;
        }

        /// <summary>
        /// Targets DirectoryPath\&lt;yyyy&gt;\&lt;MM&gt; with both parts zero-padded, so year 7 and
        /// month 3 give 0007\03. Returns -1 for a year above 9999 and -2 for a month above 12;
        /// month 0 passes the check. DirectoryInfo.Delete() without arguments removes only an empty
        /// folder and throws otherwise. That exception and any other error are caught, so all
        /// remaining paths return 0.
        /// </summary>
        public static int RemoveLogDirMonth(uint year, uint month)
        {
            if (year > 9999)
            {
                return -1;
            }

            if (month > 12)
            {
                return -2;
            }

            string strYear = string.Format("{0:D4}", year);
            string strMonth = string.Format("{0:D2}", month);

            DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(DirectoryPath, strYear, strMonth));

            try
            {
                if (!dirInfo.Exists)
                {
                    return 0;
                }

                dirInfo.Delete();
            }
            catch
            { }

            return 0;
        }

        /// <summary>
        /// Walks DirectoryPath\*.log and DirectoryPath\&lt;year&gt;\&lt;month&gt;\*.log and deletes .log
        /// files created more than keepDay days ago. A year or month folder created inside the
        /// window is skipped with all its files. One try covers the whole walk, so the first error
        /// ends it.
        /// </summary>
        public static void RemoveLogFileBeforeKeepDay(uint keepDay)
        {
            // The cutoff is keepDay days before now, so 30 gives now minus 30 days. This method
            // compares CreationTime, while CheckFileDelete compares the last write time.
            DateTime dtKeepDay = DateTime.Now.AddDays(-keepDay);
            DirectoryInfo dirInfo = new DirectoryInfo(DirectoryPath);

            try
            {
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    if (file.Extension == ".log" && file.CreationTime < dtKeepDay)
                    {
                        file.Delete();
                    }
                }

                DirectoryInfo[] yearDirs = dirInfo.GetDirectories();
                foreach (DirectoryInfo yearDir in yearDirs)
                {
                    if (yearDir.CreationTime < dtKeepDay)
                    {
                        DirectoryInfo[] monthDirs = yearDir.GetDirectories();
                        foreach (DirectoryInfo monthDir in monthDirs)
                        {
                            if (monthDir.CreationTime < dtKeepDay)
                            {
                                FileInfo[] files = monthDir.GetFiles();
                                foreach (FileInfo file in files)
                                {
                                    if (file.Extension != ".log")
                                        continue;

                                    if (file.CreationTime < dtKeepDay)
                                    {
                                        file.Delete();
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Deletes every file in fileDir, whatever its extension, whose last write time is more
        /// than days days ago. Each file has its own try, so one failure skips only that file. A
        /// missing folder does nothing.
        /// </summary>
        public static void CheckFileDelete(string fileDir, int days)
        {
            //if file lastWriteTime < LogDateTime
            //then delete file

            if (System.IO.Directory.Exists(fileDir))
            {
                string[] fileNames = System.IO.Directory.GetFiles(fileDir);
                foreach (string fileName in fileNames)
                {
                    try
                    {
                        if (System.IO.File.GetLastWriteTime(fileName) < DateTime.Now.AddDays(-days))
                        {
                            System.IO.File.Delete(fileName);
                        }
                    }
                    catch
                    {
                        // do nothing.
                    }
                }
            }
        }

        /// <summary>
        /// Creates a thread only when none is stored. It is a background thread, so it does not
        /// keep the process alive. The flag is set before Start so the loop's first check passes.
        /// </summary>
        public static void StartThreadKeepingLog()
        {
            if (threadKeepLog == null)
            {
                threadLoopKeepLogFlag = true;
                threadKeepLog = new Thread(LoopRemoveLogBeforeKeepingday);
                threadKeepLog.IsBackground = true;
                threadKeepLog.Start();
            }
            return;
        }

        /// <summary>
        /// Nulling the field after the abort lets StartThreadKeepingLog create a fresh thread
        /// later.
        /// </summary>
        public static void StopThreadKeepingLog()
        {
            if (threadKeepLog != null)
            {
                threadLoopKeepLogFlag = false;
                threadKeepLog.Abort();
                threadKeepLog = null;
            }

            return;
        }

        /// <summary>
        /// LogDay is read on every pass, so a change to it takes effect from the next pass after
        /// the six-hour sleep.
        /// </summary>
        static void LoopRemoveLogBeforeKeepingday()
        {
            while (threadLoopKeepLogFlag)
            {
                RemoveLogFileBeforeKeepDay(LogDay);
                Thread.Sleep(TimeSpan.FromHours(6));
            }
        }
    }
}
