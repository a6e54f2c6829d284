/*
 * Runs a message server through the McsMessageServer base and answers its six callbacks: reading
 * and writing PLC program files, reading and writing PLC points, editing, and toggling monitoring.
 * StartCommunication creates the server once, registers the handlers and starts it;
 * StopCommunication and Dispose stop and close it. Program transfer uses temporary .plc files next
 * to the upper-cased .txt sources in PlcDirectoryPath, looked up by file number in Plcs. Point
 * requests are unpacked from unmanaged pointer arrays and passed to the communicator's virtual
 * table in batches of VirTblMaxCnt.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace MelveNor
{
    public class McsLadderServer : McsMessageServer, IDisposable
    {
        #region Protected Field
        public Process LadderIdeProcess;
        protected McsCommunicator McsCommunicator;
        public string LadderIdePath = @"D:\Source\Workspaces\RenvoFen\BelviZo\bin\Release\SelneDex.exe";
        #endregion protected Field

        #region Property
        protected string ProjectPath { get; set; } = Directory.GetCurrentDirectory();
        protected string ProjectName { get; set; } = "ProjectTemp0";
        protected string DeviceName { get; set; } = "DeviceTemp0";
        /// <summary>
        /// Directory holding both the .txt sources and the temporary .plc files.
        /// </summary>
        protected string PlcDirectoryPath = Directory.GetCurrentDirectory();
        /// <summary>
        /// Maps the file numbers passed to the callbacks to base file names; lookups take the first
        /// matching entry.
        /// </summary>
        public (int FileNumber, String FileName)[] Plcs;
        public string ExtraServerName { get; protected set; } = "LadderIde";
        public bool IsInit { get; protected set; }
        public bool IsRunning { get; protected set; }
        /// <summary>
        /// Set to true when the edit callback caches a file's text in FileData, and back to false
        /// once the write callback has taken the file back.
        /// </summary>
        public Dictionary<int, bool> Edited = new Dictionary<int, bool>();
        public Dictionary<int, string> FileData = new Dictionary<int, string>();

        /// <summary>
        /// The last monitor flag reported for each file number.
        /// </summary>
        public Dictionary<int, bool> IsMontioring = new Dictionary<int, bool>();
        /// <summary>
        /// When false, the write callback deletes the temp file without copying it over the .txt
        /// source.
        /// </summary>
        public bool WriteProject = true;

        #endregion

        #region Static
        /// <summary>
        /// Static, so the delegates stay referenced while they are registered. Each constructor
        /// call reassigns them to the newest instance's handlers.
        /// </summary>
        protected static EventReadProgram DelegateReadProgram;
        protected static EventWriteProgram DelegateWriteProgram;
        protected static EventEditProgram DelegateEditProgram;
        protected static EventReadPoint DelegateReadPoint;
        protected static EventWritePoint DelegateWritePoint;
        protected static EventEnablePlcMonitor DelegateEnablePlcMonitor;
        #endregion Static

        #region const
        /// <summary>
        /// Largest number of entries sent in one virtual-table call; 65 entries go out as batches
        /// of 30, 30 and 5.
        /// </summary>
        protected const int VirTblMaxCnt = 30;
        #endregion const

        #region Public Method


        public McsLadderServer((int FileNumber, String FileName)[] plcs, McsCommunicator mcsCommunicator)
        {
            McsCommunicator = mcsCommunicator;
            DelegateReadProgram = EventHandlerReadProgram;
            DelegateWriteProgram = EventHandlerWriteProgram;
            DelegateEditProgram = EventHandlerEditProgram;
            DelegateReadPoint = EventHandlerReadPoint;
            DelegateWritePoint = EventHandlerWritePoint;
            DelegateEnablePlcMonitor = EventHandlerEnablePlcMonitor;

            Plcs = plcs;
        }

        /// <summary>
        /// Paths and names are stored before anything else, so the handlers use them even if
        /// startup fails later. The server is created only while IsInit is false, so a repeat call
        /// skips creation.
        /// </summary>
        public int StartCommunication(string projPath, string projName, string deviceName, string plcFilePath)
        {
            int result = (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS;
            string methodClass = nameof(McsLadderServer);
            string methodName = nameof(StartCommunication);
            ProjectPath = projPath;
            PlcDirectoryPath = plcFilePath;
            ProjectName = projName;
            DeviceName = deviceName;
            if (!IsInit)
            {
                result = McsServerCreate();
                if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
                {
                    Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to create server Error code : {result}", 2u);
                    return result;
                }
            }

            IsInit = true;

            // Handlers are registered in a fixed order. The first failure is logged, then
            // StopCommunication closes the created server because IsInit is now true, and that
            // error code is returned.
            result = McsServerSetEventHandlerReadProgram(DelegateReadProgram);
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to register call back read program Error code : {result}", 2u);
                StopCommunication();
                return result;
            }
            result = McsServerSetEventHandlerWriteProgram(DelegateWriteProgram);
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to register call back write program Error code : {result}", 2u);
                StopCommunication();
                return result;
            }
            result = McsServerSetEventHandlerEditProgram(DelegateEditProgram);
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to register call back edit program Error code : {result}", 2u);
                StopCommunication();
                return result;
            }
            result = McsServerSetEventHandlerReadPoint(DelegateReadPoint);
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to register call back read point Error code : {result}", 2u);
                StopCommunication();
                return result;
            }
            result = McsServerSetEventHandlerWritePoint(DelegateWritePoint);
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to register call back write point Error code : {result}", 2u);
                StopCommunication();
                return result;
            }
            result = McsServerSetEventHandlerEnablePlcMonitor(DelegateEnablePlcMonitor);
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to register call back enable plc monitor Error code : {result}", 2u);
                StopCommunication();
                return result;
            }

            // Each name is passed with its byte count under Encoding.Default. A start failure
            // returns without StopCommunication, leaving IsInit true and IsRunning false.
            result = McsServerStart(ProjectName, System.Text.Encoding.Default.GetByteCount(ProjectName), DeviceName, System.Text.Encoding.Default.GetByteCount(DeviceName), ExtraServerName, System.Text.Encoding.Default.GetByteCount(ExtraServerName));
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to start server Error code : {result}", 2u);
                return result;
            }
            IsRunning = true;
            return result;

        }

        /// <summary>
        /// Stops the server only if it is running and closes it only if it was created, clearing
        /// each flag after its step. A failing stop or close returns at once with that flag still
        /// set, so a later call tries again. With nothing running or created, the call does nothing
        /// and returns success.
        /// </summary>
        public int StopCommunication()
        {
            int result = (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS;
            string methodClass = nameof(McsLadderServer);
            string methodName = nameof(StopCommunication);

            if (IsRunning)
            {
                result = McsServerStop();
                if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
                {
                    Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to stop server Error code : {result}", 2u);
                    return result;
                }
            }
            IsRunning = false;

            if (IsInit)
            {
                result = McsServerClose();
                if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
                {
                    Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to close server Error code : {result}", 2u);
                    return result;
                }
            }
            IsInit = false;

            return result;
        }

        /// <summary>
        /// Errors from StopCommunication are logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            string methodClass = nameof(McsLadderServer);
            string methodName = nameof(Dispose);
            int result = StopCommunication();
            if (result != (int)McsMessageServer.EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SUCCESS)
            {
                Logger.WriteLog($"{methodClass}.{methodName}", $"Failed to stop server Error code : {result}", 2u);
            }
        }
        #endregion Public Method

        #region Protected Method
        /// <summary>
        /// Prepares a fresh temporary .plc copy of the program for fileNumber and appends its path
        /// to filePath. Returns 0 on success, or 3 when the path is longer than filePathSize.
        /// </summary>
        protected int EventHandlerReadProgram(int fileNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder filePath, int filePathSize)
        {
            // First throws when no entry in Plcs has this file number; like any exception here, it
            // is logged and returns 1001.
            int result = 0;
            try
            {
                (int FileNumber, string FileName) plc = Plcs.Where(x => x.FileNumber == fileNumber).First();

                // The source is NAME.txt with the name upper-cased, so an entry named main maps to
                // MAIN.txt.
                string plcFilePath = Path.Combine(PlcDirectoryPath, plc.FileName.ToUpper() + ".txt");
                string tempName = plc.FileName.ToUpper() + "_temp";
                string ext = ".plc";
                string tempPath = string.Empty;
                int tempNum = 0;
                tempPath = Path.Combine(PlcDirectoryPath, tempName) + ext;
                // Picks the first unused temp name: NAME_temp.plc, then NAME_temp(0).plc,
                // NAME_temp(1).plc and so on. If the first two exist, NAME_temp(1).plc is used.
                while (File.Exists(tempPath))
                {
                    tempPath = Path.Combine(PlcDirectoryPath, tempName) + "(" + tempNum + ")" + ext;
                    tempNum++;
                }

                FileInfo plcFileInfo = new FileInfo(plcFilePath);

                if (plcFileInfo.Exists)
                {
                    string data = string.Empty;
                    using (var reader = new StreamReader(plcFileInfo.OpenRead()))
                    {
                        data = reader.ReadToEnd();
                    }

                    // Any occurrence of END in the text counts, even inside another word.
                    // Otherwise a newline and END are added and saved to the source before it is
                    // copied.
                    if (!data.Contains("END"))
                    {
                        data += "\nEND";

                        using (var writer = new StreamWriter(plcFileInfo.OpenWrite()))
                        {
                            writer.Write(data);
                        }
                    }
                    plcFileInfo.CopyTo(tempPath, true);

                }
                else
                {
                    // With no source, an empty temp file is created, along with its directory if
                    // missing.
                    FileInfo newFileInfo = new FileInfo(tempPath);
                    if (!Directory.Exists(Path.GetDirectoryName(tempPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(tempPath));
                    }
                    newFileInfo.Create().Close();
                }

                // The temp file already exists by this point, so a result of 3 leaves it on disk.
                if (tempPath.Length > filePathSize)
                {
                    return 3;
                }

                filePath.Append(tempPath);
            }
            catch (Exception e)
            {
                Logger.WriteLog(nameof(McsLadderServer) + '.' + nameof(EventReadProgram), e.Message, 0u);
                result = 1001;
            }

            return result;
        }

        /// <summary>
        /// Takes back the temp file named in filePath. It copies that file over NAME.txt when
        /// WriteProject is set, deletes it, and clears Edited for fileNumber. Returns 11 when the
        /// temp file is missing, and 1001 after logging any exception, including when no Plcs entry
        /// has fileNumber.
        /// </summary>
        protected int EventHandlerWriteProgram(int fileNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder filePath, int filePathSize)
        {
            int result = 0;

            try
            {
                FileInfo tempFileInfo = new FileInfo(filePath.ToString());


                if (tempFileInfo.Exists)
                {
                    (int FileNumber, string FileName) plc = Plcs.Where(x => x.FileNumber == fileNumber).First();
                    string plcFilePath = Path.Combine(PlcDirectoryPath, plc.FileName.ToUpper() + ".txt");
                    FileInfo plcFileInfo = new FileInfo(plcFilePath);

                    // An empty source is created first, so with WriteProject false a missing
                    // source still ends up as an empty file.
                    if (!plcFileInfo.Exists)
                    {
                        plcFileInfo.Create().Close();
                    }

                    if (WriteProject)
                    {
                        tempFileInfo.CopyTo(plcFilePath, true);
                    }

                    // Deleted whether or not it was copied.
                    tempFileInfo.Delete();

                    Edited[fileNumber] = false;
                }
                else
                {
                    return 11;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog(nameof(McsLadderServer) + '.' + nameof(EventWriteProgram), e.Message, 0u);
                result = 1001;
            }

            return result;
        }

        /// <summary>
        /// Caches the text of the file named in filePath under fileNumber and marks that number
        /// edited; the .txt source is not touched. Returns 11 if the file is missing; an exception
        /// is logged and the method still returns 0.
        /// </summary>
        protected int EventHandlerEditProgram(int fileNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder filePath, int filePathSize)
        {
            int result = 0;

            try
            {
                FileInfo fileInfo = new FileInfo(filePath.ToString());
                if (fileInfo.Exists)
                {
                    using (var reader = new StreamReader(fileInfo.OpenRead()))
                    {
                        FileData[fileNumber] = reader.ReadToEnd();
                        Edited[fileNumber] = true;
                    }
                }
                else
                {
                    return 11;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog(nameof(McsLadderServer) + '.' + nameof(EventEditProgram), e.Message, 0u);
            }

            return result;
        }

        /// <summary>
        /// address and dataCount each point to count ints, and dataValue points to count pointers,
        /// each to a buffer of dataCount[i] ints that receives the values read. Returns 100 when
        /// not connected at the start or between batches, 101 when a batch read fails, and 0
        /// otherwise. No buffer is written unless every batch succeeds.
        /// </summary>
        protected int EventHandlerReadPoint(int count, IntPtr address, IntPtr dataCount, IntPtr dataValue)
        {
            int result = 0;
            int retVal = 0;
            List<int[]> pointsList = new List<int[]>();
            int[] addrArr = new int[count];
            int[] dataCountArr = new int[count];


            if (McsCommunicator.Connection != McsComStatus.CONNECTED)
            {
                return 100;
            }

            Marshal.Copy(address, addrArr, 0, count);
            Marshal.Copy(dataCount, dataCountArr, 0, count);
            IntPtr[] dataValuePtrs = new IntPtr[count];
            Marshal.Copy(dataValue, dataValuePtrs, 0, count);

            for (result = 0; result < count; result++)
            {
                int[] read = new int[dataCountArr[result]];
                Marshal.Copy(dataValuePtrs[result], read, 0, dataCountArr[result]);
                for (int i = 0; i < read.Length; i++)
                {
                    read[i] = 1;
                }
                pointsList.Add(read);
            }

            for (result = 0; result < pointsList.Count(); result += VirTblMaxCnt)
            {
                // Skip and Take slice both lists by the same offset, so each batch pairs entries
                // with their own start addresses cast to uint. readPoints holds the same array
                // objects as pointsList, so values placed in them are what gets copied back below.
                int[][] readPoints = pointsList.Skip(result).Take(VirTblMaxCnt).ToArray();
                uint[] startAddr = addrArr.Select(x => (uint)x).Skip(result).Take(VirTblMaxCnt).ToArray();
                if (McsCommunicator.Connection == McsComStatus.CONNECTED)
                {
                    retVal = McsCommunicator.GetMultiDataFromVirtualTable(startAddr, readPoints);
                    if (retVal != 0)
                    {
                        return 101;
                    }
                }
                else
                {
                    return 100;
                }
            }

            result = 0;
            // Copies each array back into its unmanaged buffer in entry order; the pointer array
            // itself is then written back unchanged.
            foreach (var point in pointsList)
            {
                Marshal.Copy(point, 0, dataValuePtrs[result], dataCountArr[result]);
                result++;
            }
            Marshal.Copy(dataValuePtrs, 0, dataValue, count);

            pointsList.Clear();
            addrArr = null;
            dataCountArr = null;
            return retVal;
        }

        /// <summary>
        /// Same layout as the read callback, but the buffers are only read, and their values are
        /// sent in batches of VirTblMaxCnt. Returns 100 when not connected at the start, 1 if the
        /// connection drops between batches, 101 when a batch write fails, and 0 otherwise. Earlier
        /// batches have already been sent when a later one fails.
        /// </summary>
        protected int EventHandlerWritePoint(int count, IntPtr address, IntPtr dataCount, IntPtr dataValue)
        {
            List<int[]> pointsList = new List<int[]>();
            int[] addrArr = new int[count];
            int[] dataCountArr = new int[count];
            int retVal = 0;

            if (McsCommunicator.Connection != McsComStatus.CONNECTED)
            {
                return 100;
            }

            Marshal.Copy(address, addrArr, 0, count);
            Marshal.Copy(dataCount, dataCountArr, 0, count);
            IntPtr[] dataValuePtrs = new IntPtr[count];
            Marshal.Copy(dataValue, dataValuePtrs, 0, count);

            for (int i = 0; i < count; i++)
            {
                int[] writePoints = new int[dataCountArr[i]];
                Marshal.Copy(dataValuePtrs[i], writePoints, 0, dataCountArr[i]);
                pointsList.Add(writePoints);
            }

            int result;
            for (result = 0; result < pointsList.Count(); result += VirTblMaxCnt)
            {
                int[][] writePoints = pointsList.Skip(result).Take(VirTblMaxCnt).ToArray();
                uint[] startAddr = addrArr.Select(x => (uint)x).Skip(result).Take(VirTblMaxCnt).ToArray();

                if (McsCommunicator.Connection == McsComStatus.CONNECTED)
                {
                    retVal = McsCommunicator.SetMultiDataToVirtualTable(startAddr, writePoints);
                    if (retVal != 0)
                    {
                        return 101;
                    }
                }
                else
                {
                    return 1;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Only records the flag for fileNumber.
        /// </summary>
        protected int EventHandlerEnablePlcMonitor(int fileNumber, bool monitor)
        {
            IsMontioring[fileNumber] = monitor;
            return 0;
        }


        #endregion Protected Method
    }
}
