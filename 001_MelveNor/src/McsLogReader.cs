/*
 * Reads two kinds of dated text log files from configured directories and turns each entry into an
 * McsLogItem. ReadLogs walks the configured directories and keeps files whose base name is a
 * yyyyMMdd date inside the requested range. It hands each kept file to ReadManagerLog for files
 * directly in the directory, or to ReadCommunicationLog for files one level down in
 * subdirectories. Both readers split a file into lines, start an item at each header line and
 * append the lines that follow to that item's Contents. All three methods are lazy iterators, so
 * no directory or file is touched until the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

namespace MelveNor
{
    //---------------------------------------------------------------------------------------------------
    // Class McsLogReader : Read log file 
    //---------------------------------------------------------------------------------------------------
    public class McsLogReader
    {
        //---------------------------------------------------------------------------------------------------
        // Definition
        //---------------------------------------------------------------------------------------------------
        #region [ Definition ]
        public struct LogDirectorInfo
        {
            /// <summary>
            /// Path of a log directory; for an entry read as Communication it is the parent whose
            /// subdirectories hold the dated files.
            /// </summary>
            public string fullName;
            /// <summary>
            /// ReadLogs compares this with == Manager, so only the exact Manager value selects the
            /// flat layout.
            /// </summary>
            public LogType logType;
        }
        #endregion

        //---------------------------------------------------------------------------------------------------
        // Public 
        //---------------------------------------------------------------------------------------------------
        #region [ Public ]
        #region [ Enum ]
        public enum LogType
        {
            /// <summary>
            /// The values are distinct bits, so a caller can pass Communication | Manager to
            /// ReadLogs, which tests each bit with &amp;.
            /// </summary>
            Communication = 0x01,
            Manager = 0x02
        }
        #endregion

        //---------------------------------------------------------------------------------------------------
        // Variable 
        //---------------------------------------------------------------------------------------------------
        #region [ Variable ]

        public List<LogDirectorInfo> LogDirectorInfos = new List<LogDirectorInfo>();
        #endregion

        //---------------------------------------------------------------------------------------------------
        // Method 
        //---------------------------------------------------------------------------------------------------
        #region [ Method ]
        public McsLogReader(params LogDirectorInfo[] logDirectorInfos)
        {
            // The struct entries are copied into the public list, which stays editable; changing
            // it while a ReadLogs enumeration is running makes List's enumerator throw
            // InvalidOperationException.
            LogDirectorInfos.AddRange(logDirectorInfos);
        }
        /// <summary>
        /// Both bounds are inclusive and are compared with the midnight parsed from each file name:
        /// a file for day D is read when startDate &lt;= D &lt;= endDate. An endDate with a time of
        /// day still includes its own day, while a startDate later than midnight excludes its day.
        /// </summary>
        public IEnumerable<McsLogItem> ReadLogs(DateTime startDate,DateTime endDate, LogType logType)
        {
            foreach (LogDirectorInfo logDir in LogDirectorInfos)
            {
                DirectoryInfo di = new DirectoryInfo(logDir.fullName);

                if (di.Exists)
                {
                    // An entry takes this branch only if it is typed Manager and Manager was
                    // requested; any entry that doesn't take it is searched one level down when
                    // Communication was requested.
                    if (logDir.logType == LogType.Manager && (logType & LogType.Manager) == LogType.Manager)
                    {
                        FileInfo[] fis = di.GetFiles();
                        foreach (FileInfo fi in fis)
                        {
                            DateTime logDay;
                            // Files whose base name is not exactly an eight-digit valid date are
                            // skipped without notice.
                            if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(fi.Name), "yyyyMMdd", null, DateTimeStyles.None, out logDay))
                            {
                                if (logDay <= endDate && logDay >= startDate)
                                {
                                    foreach (McsLogItem log in ReadManagerLog(logDir.fullName, fi.Name)) yield return log;
                                }
                            }
                        }
                    }
                    else if ((logType & LogType.Communication) == LogType.Communication)
                    {
                        DirectoryInfo[] subdi = di.GetDirectories();
                        foreach (DirectoryInfo d in subdi)
                        {
                            FileInfo[] fis = d.GetFiles();
                            foreach (FileInfo fi in fis)
                            {
                                DateTime logDay;
                                if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(fi.Name), "yyyyMMdd", null, DateTimeStyles.None, out logDay))
                                {
                                    if (logDay <= endDate && logDay >= startDate)
                                    {
                                        foreach (McsLogItem log in ReadCommunicationLog(fi.DirectoryName, fi.Name)) yield return log;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public IEnumerable<McsLogItem> ReadCommunicationLog(string filePath, string fileName)
        {
            FileInfo fileInfo = new FileInfo(Path.Combine(filePath, fileName));
            string loadData = string.Empty;
            if (fileInfo.Exists)
            {
                DateTime logDay;
                // The date comes from the file name; if it doesn't parse, logDay stays
                // DateTime.MinValue and entries carry only a time of day.
                DateTime.TryParseExact(Path.GetFileNameWithoutExtension(fileInfo.Name), "yyyyMMdd", null, DateTimeStyles.None, out logDay);
                // The file is read whole and closed before any line is parsed, so nothing stays
                // open while the caller consumes entries.
                using (FileStream fs = fileInfo.OpenRead())
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        loadData = sr.ReadToEnd();
                    }
                }
                // The split uses the platform newline and drops empty lines, so lineIndex below
                // counts non-empty lines, not physical file lines.
                string[] lines = loadData.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);

                int lineIndex = 0;
                McsLogItem mcsLogItem = null;
                foreach (string line in lines)
                {
                    //10:20:00.073 [60] : temp
                    int msTimeEndPos = line.IndexOf(' ');
                    // Searching from msTimeEndPos finds the same space again, so errCodeEndPos
                    // equals msTimeEndPos on a header line; Math.Max keeps the start index valid
                    // when the line has no space.
                    int errCodeEndPos = line.IndexOf(' ', Math.Max(msTimeEndPos, 0));
                    int objEndPos = line.IndexOf(' ', errCodeEndPos + 1);
                    int logTimePos = objEndPos;
                    int contentsBeginPos = line.IndexOf(" : ", Math.Max(logTimePos, 0));

                    // A line with no space (a continuation line) is no new entry.
                    if (msTimeEndPos > 0 && DateTime.TryParse(line.Substring(0, msTimeEndPos), out DateTime logTime))
                    {
                        // Only the time of day from the parsed prefix is used; it is added to
                        // logDay in place of the date that DateTime.TryParse supplies.
                        DateTime logDate = logDay + logTime.TimeOfDay;
                        // On the sample header, msTimeEndPos = errCodeEndPos = 12 and objEndPos =
                        // logTimePos = contentsBeginPos = 17, so ErrorCode is " [60]" with its
                        // leading space, Object is empty and Contents is " temp". A header line
                        // needs two more spaces and " : ", or these Substring calls throw
                        // ArgumentOutOfRangeException and end the enumeration.
                        string errCode = line.Substring(errCodeEndPos, objEndPos - errCodeEndPos);
                        string contents = line.Substring(contentsBeginPos + 2, line.Length - contentsBeginPos - 2);
                        string logObject = line.Substring(logTimePos, contentsBeginPos - logTimePos);

                        mcsLogItem = new McsLogItem()
                        {
                            Date = logDate,
                            Contents = contents,
                            ErrorCode = errCode,
                            Location = "Communication",
                            Object = logObject
                        };
                        // The item is yielded before its continuation lines are read, and they are
                        // appended to this same object later, so a consumer sees the full Contents
                        // only after advancing past it.
                        yield return mcsLogItem;
                    }
                    else if (mcsLogItem != null)
                    {
                        // The text is appended without a separator, so the line break between the
                        // two lines is lost.
                        mcsLogItem.Contents += line;
                    }
                    else
                    {
                        // Lines before the first header have no item to join, so they are only
                        // logged with the file name and their index.
                        Logger.WriteLog("McsLogReader.ReadCommunicationLog", string.Format("{0} : line {1}", fileInfo.Name, lineIndex));
                    }
                    ++lineIndex;
                }
            }
        }
        public IEnumerable<McsLogItem> ReadManagerLog(string filePath, string fileName)
        {
            FileInfo fileInfo = new FileInfo(Path.Combine(filePath, fileName));
            if (fileInfo.Exists)
            {
                McsLogItem mcsLogItem = null;
                // Unlike the communication reader, this method keeps the stream open across the
                // yields below until enumeration ends or the enumerator is disposed.
                using (FileStream fs = fileInfo.OpenRead())
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string[] lines = sr.ReadToEnd().Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            // Continuation lines that come before the first header are dropped
                            // without logging.
                            if (!line.StartsWith("["))
                            {
                                if (mcsLogItem != null)
                                {
                                    mcsLogItem.Contents += line;
                                }
                            }
                            else
                            {
                                //[2022-12-01 17:20:00:326][PLC_SEVER] : Create PLC server success.
                                mcsLogItem = new McsLogItem();
                                int msTimeEndPos = line.IndexOf(']');
                                // ParseExact throws FormatException if the first bracket doesn't
                                // hold exactly this layout, with a colon before the milliseconds,
                                // and that ends the enumeration.
                                DateTime msTime = DateTime.ParseExact(line.Substring(1, msTimeEndPos - 1), "yyyy-MM-dd HH:mm:ss:fff", null, DateTimeStyles.None);
                                mcsLogItem.Date = msTime;

                                // For "[time][TAG] : text", objEndPos points just past the second
                                // "]" and objPos at the following ":". Object is then the single
                                // space between them rather than TAG, and Contents is " text" with
                                // its leading space.
                                int objEndPos = line.IndexOf(']', msTimeEndPos + 1) + 1;
                                int objPos = line.IndexOf(':', objEndPos);
                                mcsLogItem.Object = line.Substring(objEndPos, objPos - objEndPos);

                                int contentsPos = objPos + 1;
                                mcsLogItem.Contents = line.Substring(contentsPos, line.Length - contentsPos);

                                mcsLogItem.Location = "Manager";
                                yield return mcsLogItem;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// One parsed log entry; Location is "Communication" or "Manager" depending on which reader
    /// built it, and only the communication reader sets ErrorCode.
    /// </summary>
    public class McsLogItem : IComparable<McsLogItem>
    {
        public DateTime Date { get; set; }
        public string ErrorCode { get; set; }
        public string Object { get; set; }
        public string Contents { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Orders by Date alone, so items with equal dates compare as equal and a null argument
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(McsLogItem mcsLogItem)
        {
            return this.Date.CompareTo(mcsLogItem.Date);
        }

    }
}
