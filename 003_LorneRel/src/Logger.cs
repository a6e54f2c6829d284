/*
 * Writes leveled log lines to one file per day under DirectoryPath and keeps a short in-memory
 * history of the entries it writes. WriteLog filters by LogRefLevel and builds the daily file
 * name. Under a shared lock it creates the directory, prunes old files when it first writes a new
 * file, appends the line, and queues a LogData record that GetLogHistory later drains oldest
 * first. Separate cleanup paths remove old .log files by creation time, either on demand or from a
 * background thread that sweeps every six hours. All state is static and set up by the static
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// Log levels for Logger.WriteLog and Logger.LogRefLevel. A message is written when its level
    /// is at most LogRefLevel, so INFO lets fatal errors, warnings and errors through.
    /// </summary>
    public enum LogLevel : uint
    {
        FATAL = 1,
        WARNING = 2,
        ERROR = 3,
        INFO = 4,
        DEBUG = 5,
    }

    /// <summary>
    /// Level names passed to Logger.WriteLog without a cast.
    /// </summary>
    public static class LogType
    {
        /// <summary>
        /// Error and ERROR carry the same value, 3.
        /// </summary>
        public const uint Error = (uint)LogLevel.ERROR;
        public const uint ERROR = (uint)LogLevel.ERROR;
        public const uint Warning = (uint)LogLevel.WARNING;
    }

    /// <summary>
    /// Level names passed to Logger.WriteLog without a cast.
    /// </summary>
    public static class EnumLogMessageType
    {
        public const uint Error = (uint)LogLevel.ERROR;
        public const uint Warning = (uint)LogLevel.WARNING;
    }

    /// <summary>
    /// Level names passed to Logger.WriteLog without a cast.
    /// </summary>
    public static class MessageLevel
    {
        public const uint Error = (uint)LogLevel.ERROR;
        public const uint Warning = (uint)LogLevel.WARNING;
        public const uint Debug = (uint)LogLevel.DEBUG;
    }

    class Logger
    {
        #region // Structure
        /// <summary>
        /// One history record; time holds the same timestamp text that is written to the file.
        /// </summary>
        public struct LogData
        {
            public UInt32 logLevel;
            public string time;
            public string summary;
            public string desc;
        }
        #endregion // Structure

        #region // Level names
        public const uint LogTypeError = (uint)LogLevel.ERROR;
        public const uint LogTypeWarn = (uint)LogLevel.WARNING;

        public static class ResultLevel
        {
            public const uint Fatal = (uint)LogLevel.FATAL;
            public const uint Error = (uint)LogLevel.ERROR;
        }

        public static class LogMessageType
        {
            public const uint ERROR = (uint)LogLevel.ERROR;
        }
        #endregion // Level names

        #region // Public Property
        public static string DirectoryPath { get; set; }
        public static string FileName { get; set; }
        public static UInt32 LogRefLevel { get; set; }
        public static UInt32 LogDay { get; set; }
        #endregion

        #region // Private Property
        /// <summary>
        /// Holds at most 21 entries, because WriteLog drops the oldest only when more than 20 are
        /// queued and then adds one.
        /// </summary>
        private static Queue<LogData> _logHistory { get; set; } = new Queue<LogData>();
        #endregion

        #region // Private Field
        static private Thread threadKeepLog;
        static private bool threadLoopKeepLogFlag;

        /// <summary>
        /// Serializes directory creation, file writes and history updates across threads calling
        /// WriteLog.
        /// </summary>
        static private object _lockObject;
        #endregion

        #region // Constructor
        static Logger()
        {
            threadLoopKeepLogFlag = false;

            _lockObject = new object();

            DirectoryPath = Path.Combine(Directory.GetCurrentDirectory(), "Log");
            FileName = "";
            // With LogRefLevel 0, every level (1 to 5) is above it, so WriteLog discards
            // everything until a caller raises it, e.g. to 4 for INFO.
            LogRefLevel = 0;
            // Retention in days, used both by CheckFileDelete on a new daily file and by the
            // background sweep.
            LogDay = 30;
        }
        #endregion // Constructor

        #region // Private Method
        static private string GetDateTime()
        {
            DateTime now = DateTime.Now;
            // Milliseconds are zero-padded to three digits, so 7 ms gives a time ending in ":007".
            return now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + now.Millisecond.ToString("000");
        }
        #endregion // Private Method

        #region // Public Method(Log)
        static public void WriteLog(string summary, string content, UInt32 logLevel = (uint)LogLevel.ERROR)
        {
            // A larger number is less severe: with LogRefLevel 3, levels 1 to 3 pass, while INFO
            // (4) and DEBUG (5) are dropped.
            if (logLevel > LogRefLevel)
            {
                return;
            }

            string LogMsg;
            string FileTotalName;
            string strLevel;
            string strDateTime;

            string LogDir = DirectoryPath;
            // FileName only prefixes the date: an empty name gives "yyyyMMdd.log" and "App" gives
            // "App_yyyyMMdd.log", both inside DirectoryPath.
            if (FileName.Equals(""))
            {
                FileTotalName = Path.Combine(LogDir, DateTime.Today.ToString("yyyyMMdd") + ".log");
            }
            else
            {
                FileTotalName = Path.Combine(LogDir, FileName + "_" + DateTime.Today.ToString("yyyyMMdd") + ".log");
            }

            DirectoryInfo dir = new DirectoryInfo(LogDir);
            // The file's existence picks the branch below. A missing file marks the first write to
            // today's file, which triggers CheckFileDelete and creates the file with a new
            // StreamWriter; an existing file is appended to.
            FileInfo file = new FileInfo(FileTotalName);

            try
            {
                lock (_lockObject)
                {
                    if (!(dir.Exists)) { Directory.CreateDirectory(LogDir); }

                    strLevel = "Log level: " + logLevel.ToString();
                    strDateTime = GetDateTime();

                    // File open
                    if (!(file.Exists))
                    {
                        //-------------
                        // Delete log file
                        CheckFileDelete(LogDir, (int)Logger.LogDay);
                        //-------------

                        using (StreamWriter sw = new StreamWriter(FileTotalName))
                        {
                            // Both branches write the same line, e.g. "[time] [Log level: 3]
                            // summary : content", and add the history record only after the write
                            // has succeeded.
                            LogMsg = string.Format("[{0}] [{1}] {2} : {3}", strDateTime, strLevel, summary, content);
                            sw.WriteLine(LogMsg);
                            sw.Close();

                            // Log history
                            if(_logHistory.Count > 20)
                            {
                                _logHistory.Dequeue();
                            }

                            LogData logData;
                            logData.logLevel = logLevel;
                            logData.time = strDateTime;
                            logData.summary = summary;
                            logData.desc = content;
                            _logHistory.Enqueue(logData);
                        }
                    }
                    else
                    {
                        using (StreamWriter sw = File.AppendText(FileTotalName))
                        {
                            LogMsg = string.Format("[{0}] [{1}] {2} : {3}", strDateTime, strLevel, summary, content);
                            sw.WriteLine(LogMsg);
                            sw.Close();

                            // Log history
                            if (_logHistory.Count > 20)
                            {
                                _logHistory.Dequeue();
                            }

                            LogData logData;
                            logData.logLevel = logLevel;
                            logData.time = strDateTime;
                            logData.summary = summary;
                            logData.desc = content;
                            _logHistory.Enqueue(logData);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any I/O failure reaches only Trace listeners; the caller is not told and no
                // history entry is added.
                Trace.WriteLine("Logger.WriteLog : " + e.Message);
                return;
            }
        }

        /// <summary>
        /// Consumes the oldest history entry. On an empty queue it returns false with level 0 and
        /// empty strings.
        /// </summary>
        static public bool GetLogHistory(out UInt32 logLevel, out string time, out string summary, out string desc)
        {
            bool bSuccess = false;

            if(_logHistory.Count > 0)
            {
                LogData logData = _logHistory.Dequeue();
                logLevel = logData.logLevel;
                time = logData.time;
                summary = logData.summary;
                desc = logData.desc;
                bSuccess = true;
            }
            else
            {
                logLevel = 0;
                time = "";
                summary = "";
                desc = "";
                bSuccess = false;
            }
        
            return bSuccess;
        }
        #endregion // Public Method(Log)

        #region // Public Method(Keep log)
        /// <summary>
        /// Unlike WriteLog, a failure here is shown to the user in a warning box.
        /// </summary>
        static public void CreateLogDirectory()
        {
            DirectoryInfo dir = new DirectoryInfo(DirectoryPath);

            try
            {
                if(!dir.Exists)
                {
                    Directory.CreateDirectory(DirectoryPath);
                }
            }
            catch(Exception ex)
            {
                // Check access authority
                MessageBox.Show(ex.Message, "Create Log Directory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns -1 for a year above 9999, -2 for a month above 12, and 0 otherwise, whether the
        /// folder was deleted, absent or failed to delete. Month 0 is not rejected.
        /// </summary>
        static public int RemoveLogDirMonth(UInt32 year, UInt32 month)
        {
            // 입력 파라미터 체크
            if(year > 9999)
            {
                return -1;
            }

            if(month > 12)
            {
                return -2;
            }

            // The year and month are zero-padded, so year 5 and month 3 give
            // DirectoryPath\0005\03.
            string strLogMinMonthDirPath = DirectoryPath + "\\" + string.Format("{0:D4}", year) + "\\" + string.Format("{0:D2}", month);
            DirectoryInfo dir = new DirectoryInfo(strLogMinMonthDirPath);

            try
            {
                // 해당 년월의 로그 데이터 폴더를 삭제
                if(!dir.Exists)
                {
                    return 0;
                }

                // This delete is recursive: the folder is removed with the files it holds, and any
                // exception is swallowed.
                dir.Delete(true);
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Walks DirectoryPath and a DirectoryPath\year\month layout and enters a folder only if it
        /// was created before the cutoff. Only .log files created more than keepDay days ago are
        /// deleted, and the first exception ends the whole sweep.
        /// </summary>
        static public void RemoveLogFileBeforeKeepDay(UInt32 keepDay)
        {
            // A keepDay of 30 puts the cutoff 30 days before the current time; files and folders
            // created earlier than that qualify.
            DateTime keepDate = DateTime.Now.AddDays(-(int)keepDay);
            DirectoryInfo dir = new DirectoryInfo(DirectoryPath);

            try
            {
                foreach (FileInfo file in dir.GetFiles())
                {
                    if (file.Extension == ".log" && file.CreationTime < keepDate)
                    {
                        file.Delete();
                    }
                }

                foreach (DirectoryInfo yearDir in dir.GetDirectories())
                {
                    if (yearDir.CreationTime < keepDate)
                    {
                        foreach (DirectoryInfo monthDir in yearDir.GetDirectories())
                        {
                            if (monthDir.CreationTime < keepDate)
                            {
                                foreach (FileInfo file in monthDir.GetFiles())
                                {
                                    if (file.Extension != ".log")
                                    {
                                        continue;
                                    }

                                    if (file.CreationTime < keepDate)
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
            {
            }
        }

        /// <summary>
        /// Deletes every file directly in fileDir, whatever its extension, whose last write time is
        /// more than days days old. Each file's failure is ignored separately, so one locked file
        /// does not stop the rest.
        /// </summary>
        public static void CheckFileDelete(string fileDir, int days)
        {
            if(Directory.Exists(fileDir))
            {
                string[] files = Directory.GetFiles(fileDir);

                foreach (string file in files)
                {
                    try
                    {
                        if (File.GetLastWriteTime(file) < System.DateTime.Now.AddDays(-days))
                        {
                            File.Delete(file);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion // Public Method(Keep log)

        #region // Public Method(thread)
        /// <summary>
        /// A second call does nothing while a thread exists. The thread is a background thread, so
        /// it does not keep the process alive.
        /// </summary>
        static public void StartThreadKeepingLog()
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
        /// Clears the loop flag and aborts the thread, since the loop reads the flag only after a
        /// six-hour sleep. The reference is then cleared so StartThreadKeepingLog can start a new
        /// thread.
        /// </summary>
        static public void StopThreadKeepingLog()
        {
            if (threadKeepLog != null)
            {
                threadLoopKeepLogFlag = false;
                threadKeepLog.Abort();
                threadKeepLog = null;
            }
        }

        static private void LoopRemoveLogBeforeKeepingday()
        {
            // The first sweep runs at once on start and later ones after each sleep, each using
            // the current LogDay.
            while (threadLoopKeepLogFlag)
            {
                RemoveLogFileBeforeKeepDay(LogDay);

                // 6시간 마다 로그 파일 삭제
                Thread.Sleep(TimeSpan.FromHours(6));
            }
        }
        #endregion // Public Method(thread)
    }
}
