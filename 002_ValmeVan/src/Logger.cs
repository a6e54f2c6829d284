/*
 * Writes timestamped log lines to one text file per day and drops entries whose level is above a
 * reference level. It also keeps a short in-memory queue of recent entries that callers drain one
 * at a time. All members are static, so the directory, file name prefix, reference level and
 * retention days apply to every caller. Old .log files are deleted by a cleanup pass, which can be
 * run directly or by a background thread started with StartThreadKeepingLog. That thread repeats
 * the pass every six hours until it is stopped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ValmeVan
{
    /// <summary>
    /// log level
    /// less log level = more important 
    /// </summary>
    internal class Logger
    {
        /// <summary>
        /// One queued record of a written log line, holding the same level, timestamp, summary and
        /// content text that went to the file.
        /// </summary>
        public struct LogData
        {
            public UInt32 logLevel;
            public string time;
            public string summary;
            public string desc;
        }

        /// <summary>
        /// Folder that receives the daily files; the static constructor sets it to Log\&lt;assembly
        /// name&gt; under the current working directory.
        /// </summary>
        public static string DirectoryPath { get; set; }
        /// <summary>
        /// Optional prefix of the file name: empty gives yyyyMMdd.log, otherwise the name is
        /// prefix_yyyyMMdd.log.
        /// </summary>
        public static string FileName { get; set; }

        /// <summary>
        /// Highest level still written; WriteLog drops any entry whose level is greater.
        /// </summary>
        public static UInt32 LogRefLevel { get; set; }
        /// <summary>
        /// Age in days that the background cleanup passes to RemoveLogFileBeforeKeepDay.
        /// </summary>
        public static UInt32 LogDay { get; set; }
        /// <summary>
        /// Recent entries in write order; WriteLog caps its size and GetLogHistory removes entries
        /// from its front.
        /// </summary>
        private static Queue<LogData> _logHistory { get; set; } = new Queue<LogData>();
        static Thread threadKeepLog;
        /// <summary>
        /// Loop condition of the cleanup thread, set before the thread starts and cleared when it
        /// is stopped.
        /// </summary>
        static bool threadLoopKeepLogFlag;

        static Logger()
        {
            threadLoopKeepLogFlag = false;
            DirectoryPath = Path.Combine(Directory.GetCurrentDirectory(), "Log", Assembly.GetExecutingAssembly().GetName().Name); //dir name
            FileName = "";                         //file name

            LogRefLevel = 4;                       //Log Level
            LogDay = 30;                           //Save Log   
        }

        private static string GetDateTime()
        {
            DateTime timeData = DateTime.Now;
            // Milliseconds follow the seconds after a colon and are padded to three digits, so 7
            // ms becomes ":007".
            return timeData.ToString("yyyy-MM-dd HH:mm:ss") + ":" + timeData.Millisecond.ToString("000");
        }

        public static void WriteLog(string summary, string content, UInt32 logLevel)
        {
            //log level check
            if (LogRefLevel < logLevel)
            {
                // With the default reference level 4, a level 5 entry returns here, while levels 0
                // to 4 are written.
                return;
            }

            string dirPath = DirectoryPath;
            // The date part comes from DateTime.Today, so each day's entries go to their own file
            // and a new file starts after midnight.
            string filePath = FileName.Equals("") ?
                Path.Combine(dirPath, DateTime.Today.ToString("yyyyMMdd") + ".log") :                         //File path
                Path.Combine(dirPath, FileName + "_" + DateTime.Today.ToString("yyyyMMdd") + ".log");         //File path

            DirectoryInfo resDirInfo = new DirectoryInfo(dirPath);   //Directory Info
            FileInfo resFileInfo = new FileInfo(filePath);           //File Info            

            // A failure inside this block, whether creating the folder or writing the file, is
            // only sent to the trace output and is not passed to the caller.
            try
            {
                if (!resDirInfo.Exists)
                {
                    Directory.CreateDirectory(dirPath);
                }

                string levelContent = "Log level: " + logLevel.ToString();
                string nowTime = GetDateTime();

                // A missing file is created through a new StreamWriter and an existing one is
                // opened with File.AppendText; both branches write the same line format.
                if (!resFileInfo.Exists)
                {
                    using (StreamWriter outFile = new StreamWriter(filePath))
                    {
                        string buf = string.Format("[{0}] [{1}] {2} : {3}", nowTime, levelContent, summary, content);
                        outFile.WriteLine(buf);
                        outFile.Close();

                        // The size check runs before the add, so the queue holds at most 21
                        // entries: at 21 one is removed, and the new entry brings it back to 21.
                        if (_logHistory.Count > 20)
                        {
                            _logHistory.Dequeue();
                        }

                        LogData logData;
                        logData.logLevel = logLevel;
                        logData.time = nowTime;
                        logData.summary = summary;
                        logData.desc = content;
                        _logHistory.Enqueue(logData);
                    }
                }
                else
                {
                    using (StreamWriter outFile = File.AppendText(filePath))
                    {
                        string buf = string.Format("[{0}] [{1}] {2} : {3}", nowTime, levelContent, summary, content);
                        outFile.WriteLine(buf);
                        outFile.Close();

                        if (_logHistory.Count > 20)
                        {
                            _logHistory.Dequeue();
                        }

                        LogData logData;
                        logData.logLevel = logLevel;
                        logData.time = nowTime;
                        logData.summary = summary;
                        logData.desc = content;
                        _logHistory.Enqueue(logData);
                    }
                }
            }
            catch (Exception error)
            {
                System.Diagnostics.Trace.WriteLine("Logger.WriteLog : " + error.Message);
            }
        }

        /// <summary>
        /// Removes and returns the oldest queued entry, so each entry is handed out once; on an
        /// empty queue it returns false with level 0 and empty strings.
        /// </summary>
        public static bool GetLogHistory(out uint logLevel, out string time, out string summary, out string desc)
        {
            bool bHistory = false;
            if (_logHistory.Count > 0)
            {
                var history = _logHistory.Dequeue();
                logLevel = history.logLevel;
                time = history.time;
                summary = history.summary;
                desc = history.desc;
                bHistory = true;
            }
            else
            {
                logLevel = 0;
                time = "";
                summary = "";
                desc = "";
                bHistory = false;
            }
            return bHistory;
        }

        /// <summary>
        /// Creates DirectoryPath if it is absent; a failure is printed to the console rather than
        /// thrown.
        /// </summary>
        public static void CreateLogDirectory()
        {
            DirectoryInfo resultInfo = new DirectoryInfo(DirectoryPath);
            try
            {
                //create directory
                if (!resultInfo.Exists)
                {
                    Directory.CreateDirectory(DirectoryPath);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message, "Create Log Directory");
            }
        }

        /// <summary>
        /// Deletes the folder DirectoryPath\yyyy\MM, padding the year to four digits and the month
        /// to two, so year 5 and month 3 give 0005\03.
        /// </summary>
        public static int RemoveLogDirMonth(uint year, uint month)
        {
            // Range checks give -1 for a year above 9999 and -2 for a month above 12; zero passes
            // both checks.
            if (year > 9999)
            {
                return -1;
            }
            if (month > 12)
            {
                return -2;
            }

            string removePath =
                DirectoryPath + "\\" + String.Format("{0:D4}", year) +
                "\\" + String.Format("{0:D2}", month);
            DirectoryInfo resultInfo = new DirectoryInfo(removePath);
            try
            {
                if (!resultInfo.Exists)
                {
                    // A missing folder, a successful delete and a failed delete all return 0,
                    // because the empty catch below discards any exception.
                    return 0;
                }

                resultInfo.Delete();
            }
            catch
            {
            }
            return 0;
        }

        public static void RemoveLogFileBeforeKeepDay(uint keepDay)
        {
            // The cutoff is the current time minus keepDay days, so with keepDay 30 only items
            // created more than 30 days ago qualify.
            DateTime removeDay = System.DateTime.Now.AddDays(-keepDay); //pre date
            DirectoryInfo resDirInfo = new DirectoryInfo(DirectoryPath);   //Directory Info

            //Remove Old logfile
            try
            {
                // Scans DirectoryPath and DirectoryPath\year\month; a folder created after the
                // cutoff is skipped along with all its files.
                foreach (FileInfo fileinfo in resDirInfo.GetFiles())
                {
                    // Only .log files directly in DirectoryPath are checked here; this method
                    // deletes files and no folders.
                    if (fileinfo.Extension == ".log" && fileinfo.CreationTime < removeDay)
                    {
                        fileinfo.Delete();
                    }
                }

                // The whole scan shares one try block, so the first exception, such as a file that
                // cannot be deleted, silently ends this pass and the remaining files wait for the
                // next one.
                DirectoryInfo[] yearDirArray = resDirInfo.GetDirectories();

                foreach (DirectoryInfo yearDir in yearDirArray)
                {
                    if (yearDir.CreationTime < removeDay)
                    {
                        DirectoryInfo[] monthDirInfoArray = yearDir.GetDirectories();
                        foreach (DirectoryInfo monthDir in monthDirInfoArray)
                        {
                            if (monthDir.CreationTime < removeDay)
                            {
                                FileInfo[] fileInfoArray = monthDir.GetFiles();
                                foreach (FileInfo fileinfo in fileInfoArray)
                                {
                                    if (fileinfo.Extension == ".log")
                                    {
                                        if (fileinfo.CreationTime < removeDay)
                                        {
                                            fileinfo.Delete();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts at most one cleanup thread; a call while one exists does nothing. It is a
        /// background thread, so it does not keep the process alive.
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
        }

        /// <summary>
        /// Clears the loop flag, aborts the thread and drops the reference, so a later
        /// StartThreadKeepingLog can create a new thread.
        /// </summary>
        public static void StopThreadKeepingLog()
        {
            if (threadKeepLog != null)
            {
                threadLoopKeepLogFlag = false;
                threadKeepLog.Abort();
                threadKeepLog = null;
            }
        }

        /// <summary>
        /// Runs a cleanup first and then sleeps six hours. LogDay is read on each pass, so a change
        /// to it takes effect on the next pass.
        /// </summary>
        private static void LoopRemoveLogBeforeKeepingday()
        {
            while (threadLoopKeepLogFlag)
            {
                RemoveLogFileBeforeKeepDay(LogDay);
                Thread.Sleep(TimeSpan.FromHours(6));
            }
        }
    }

}
