/*
 * Wraps device commands for program files, EMD program lines, operation mode, option and override
 * behind methods that share one pattern. Each method makes its mcs call while holding _comLock, so
 * only one command runs at a time. A non-zero result is logged with either the serial port number
 * or the network ID from IpV4[3], and the thread then sleeps for Interval. Int methods return the
 * call's result code unchanged and turn an exception from the call into -1000, while the bool
 * checks return false. CompilePlcProgram and InitProgram raise the reply timeout for one slow
 * command and then restore TimeOut (and RetryCount) afterwards.
 */
using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices; // for Marshal
using MelveNor;
namespace MelveNor
{
    public partial class McsProtocol
    {
        /// <summary>
        /// Looks up a program by its directory slot and returns the call's result code. fileInfo
        /// comes from the call and comment from a 128-character buffer. Unlike
        /// GetProgramInfoByFileNo, comment is null, not empty, when the call fails or throws.
        /// </summary>
        public int GetProgramInfoByDirectoryNo(int dirNo, out int fileInfo, out string comment)
        {
            int returnValue = 0;
            StringBuilder temp = new StringBuilder(128);
            // Setting Length to Capacity fills the builder with 128 '\0' characters, so the buffer
            // handed to the call has its full size instead of length 0.
            temp.Length = temp.Capacity;

            try
            {
                // _comLock serialises the commands of this class. Only the call itself is held
                // under the lock; logging and the sleep happen after it is released, so other
                // threads can send commands during them.
                lock (_comLock)
                {
                    // fileInfo is written by this call on every normal path, so after a non-zero
                    // result it holds whatever the call left there.
                    returnValue = mcsGetProgramInfoByDirectoryNo(dirNo, out fileInfo, temp);
                }
                if (returnValue != 0)
                {
                    // When IpV4[3] equals SERIALID the connection is logged by COM port number;
                    // otherwise the fourth IPv4 byte is logged as the network ID.
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get program info by directory number", "Failed to get program info by directory number" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice get program info by directory number", "Failed to get program info by directory number" + "(Network ID : " + IpV4[3] + ")", 0); }
                    comment = null;
                }
                else
                {
                    comment = temp.ToString();
                }

                // The Interval pause runs after both success and failure, which spaces consecutive
                // commands apart, but it is skipped when an exception jumps to the catch.
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get program info by directory number", ex.Message, 0);
                // Out parameters must be assigned on every path, and the call may never have
                // written them, so the catch sets both explicitly.
                fileInfo = 0;
                comment = null;
                // -1000 is this class's code for an exception, kept apart from the result codes
                // the mcs calls return.
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Same lookup keyed by file number. On failure or exception comment is string.Empty rather
        /// than null, so callers of the two lookups must test the result differently.
        /// </summary>
        public int GetProgramInfoByFileNo(int fileNo, out int fileInfo, out string comment)
        {
            int returnValue = 0;
            StringBuilder temp = new StringBuilder(128);
            temp.Length = temp.Capacity;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetProgramInfoByFileNo(fileNo, out fileInfo, temp);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get program info by file number", "Failed to get program info by file number" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice get program info by file number", "Failed to get program info by file number" + "(Network ID : " + IpV4[3] + ")", 0); }
                    comment = string.Empty;
                }
                else
                {
                    comment = temp.ToString();
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get program info by file number", ex.Message, 0);
                fileInfo = 0;
                comment = string.Empty;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Sends the lock-status command for one program file and passes the result code through.
        /// </summary>
        public int LockProgram(int fileNo)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsLockProgram(fileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice change lock status of program", "Failed to change lock status of program by file number" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice change lock status of program", "Failed to change lock status of program by file number" + "(Network ID : " + IpV4[3] + ")", 0); }
                }

                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice change lock status of program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Loads a program whose text comes back as a BSTR pointer through progref; this method
        /// converts it and releases it.
        /// </summary>
        public int LoadProgram(int fileNo, out string program)
        {
            int returnValue = 0;

            try
            {
                // progref is declared inside the try and is only read after a zero result, so no
                // pointer is touched when the call fails.
                IntPtr progref;
                lock (_comLock)
                {
                    returnValue = mcsLoadProgram(fileNo, out progref);
                }

                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice load program as ANSI", "Failed to load program as BSTR" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice load program as ANSI", "Failed to load program as BSTR" + "(Network ID : " + IpV4[3] + ")", 0); }
                    program = string.Empty;
                }
                else
                {
                    // The BSTR is copied into a managed string before FreeBSTR releases it.
                    // Reversing the two lines would read released memory. On a non-zero result the
                    // pointer is neither read nor freed.
                    program = Marshal.PtrToStringBSTR(progref);
                    Marshal.FreeBSTR(progref);
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice load program as BSTR", ex.Message, 0);
                returnValue = -1000;
                program = string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Loads a program as ANSI text into a builder that starts at 1024 characters and is
        /// resized once if the call reports -12.
        /// </summary>
        public int LoadProgramA(int fileNo, out string program)
        {
            int returnValue = 0;
            StringBuilder temp = new StringBuilder(1024);
            int len = 0;
            temp.Length = temp.Capacity;

            try
            {
                lock (_comLock)
                {
                    // Both attempts sit inside one lock, so no other command from this class can
                    // run between the first call and the retry.
                    returnValue = mcsLoadProgramA(fileNo, temp, temp.Length, out len); //max program line for CNC is 1024
                    // The code treats -12 as a buffer-too-small result. It sets Length to the len
                    // the call reported and repeats the call once. For example, if len comes back
                    // as 4000, the builder becomes 4000 characters long and the second call's
                    // result becomes the method's result. Another -12 is not retried.
                    if (returnValue == -12)
                    {
                        temp.Length = len;
                        returnValue = mcsLoadProgramA(fileNo, temp, temp.Length, out len);
                    }
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice load program as ANSI", "Failed to load program as ANSI" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice load program as ANSI", "Failed to load program as ANSI" + "(Network ID : " + IpV4[3] + ")", 0); }
                    program = string.Empty;
                }
                else
                {
                    program = temp.ToString();
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice load program as ANSI", ex.Message, 0);
                returnValue = -1000;
                program = string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Unicode variant with the same 1024-character first attempt and single -12 retry as
        /// LoadProgramA. Here Length is set to the literal 1024, which matches the capacity given
        /// to the constructor.
        /// </summary>
        public int LoadProgramW(int fileNo, out string program)
        {
            int returnValue = 0;
            StringBuilder temp = new StringBuilder(1024);
            int len = 0;
            temp.Length = 1024;

            try
            {
                lock (_comLock)
                {
                    // The retry uses the len reported by this first call, and it happens while the
                    // lock is still held.
                    returnValue = mcsLoadProgramW(fileNo, temp, temp.Length, out len); //max program line for CNC is 1024
                    if (returnValue == -12)
                    {
                        temp.Length = len;
                        returnValue = mcsLoadProgramW(fileNo, temp, temp.Length, out len);
                    }
                }
                if (returnValue != 0)
                {
                    program = string.Empty;
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice load program as UNICODE", "Failed to load program as UNICODE" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice load program as UNICODE", "Failed to load program as UNICODE" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                else
                {
                    program = temp.ToString();
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                program = string.Empty;
                Logger.WriteLog("McsDevice load program as UNICODE", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the call's boolean directly and sleeps for Interval. An exception also yields
        /// false, so a false from the device and a failed query differ only by the log entry.
        /// </summary>
        public bool CheckLoadingProgram()
        {
            bool returnValue = false;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsCheckLoadingProgram();
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice check loading program", ex.Message, 0);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Copies program into a builder and passes its character count as the length, so the call
        /// receives exactly the text with no padding.
        /// </summary>
        public int SaveProgramA(int fileNo, string program)
        {
            int returnValue = 0;
            StringBuilder pProgram = new StringBuilder(program);

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSaveProgramA(fileNo, pProgram, pProgram.Length);

                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice save program(ANSI string)", "Failed to save program(ANSI string)" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice save program(ANSI string)", "Failed to save program(ANSI string)" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice save program(ANSI string)", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }
        /// <summary>
        /// Passes the caller's builder and bufferSize through untouched, so the caller decides what
        /// size the call sees.
        /// </summary>
        public int SaveProgramW(int fileNo, StringBuilder program, int bufferSize)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSaveProgramW(fileNo, program, bufferSize);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice save program(UNICODE string)", "Failed to save program(UNICODE string)" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice save program(UNICODE string)", "Failed to save program(UNICODE string)" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice save program(UNICODE string)", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Unlike the other wrappers, this check neither sleeps for Interval nor logs a false
        /// result. Only an exception is logged, and it leaves the result at its initial false.
        /// </summary>
        public bool CheckSavingProgram()
        {
            bool returnValue = false;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsCheckSavingProgram();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice check saving program", ex.Message, 0);
            }
            return returnValue;
        }

        /// <summary>
        /// Compiles a PLC program using a 5000 reply timeout and a single send attempt, then sets
        /// the timeout back to TimeOut and the send count back to RetryCount.
        /// </summary>
        public int CompilePlcProgram(int fileNo)
        {
            int returnValue = 0;
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // Both settings change inside the lock, so the compile is the command that
                    // runs under them. A failure to change either setting is logged, but the
                    // compile still goes ahead.
                    ret = SetTimeoutToReply(5000);
                    if (ret != 0) { Logger.WriteLog("McsDevice compile plc program", "Failed to set timeout Error code : (" + ret + ")", 0); }
                    ret = SetTrySendCount(1);
                    if (ret != 0) { Logger.WriteLog("McsDevice compile plc program", "Failed to set send count Error code : (" + ret + ")", 0); }
                    returnValue = mcsCompilePlcProgram(fileNo); //PLC open function needs more time.

                }
                // The restore runs after the lock is released, whatever the compile returned. Each
                // restore failure is logged separately.
                ret = SetTimeoutToReply(TimeOut);
                if (ret != 0) { Logger.WriteLog("McsDevice compile plc program", "Failed to restore timeout Error code : (" + ret + ")", 0); }
                ret = SetTrySendCount(RetryCount);
                if (ret != 0) { Logger.WriteLog("McsDevice compile plc program", "Failed to restore send count Error code : (" + ret + ")", 0); }

                if (returnValue != 0)
                {
                    // The number appended to this message is ret. At this point ret holds the
                    // result of the SetTrySendCount restore, not the compile result held in
                    // returnValue.
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice compile plc program", "Failed to compile plc program" + "(Serial: " + ComPortNo + ") " + ret, 0); }
                    else { Logger.WriteLog("McsDevice compile plc program", "Failed to compile plc program" + "(Network ID : " + IpV4[3] + ") " + ret, 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice compile plc program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes one program file and passes the result code through.
        /// </summary>
        public int DeleteProgram(int fileNo)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsDeleteProgram(fileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice delete program", "Failed to delete program" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice delete program", "Failed to delete program" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice delete program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Like SaveProgramA, this copies the comment into a builder and passes its character count
        /// as the length.
        /// </summary>
        public int SetProgramCommentA(int fileNo, string comment)
        {
            int returnValue = 0;
            StringBuilder temp = new StringBuilder(comment);

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetProgramCommentA(fileNo, temp, temp.Length);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set program comment(ANSI string)", "Failed to set program comment(ANSI string)" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice set program comment(ANSI string)", "Failed to set program comment(ANSI string)" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set program comment(ANSI string)", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Passes the caller's builder and bufferSize straight to the call.
        /// </summary>
        public int SetProgramCommentW(int fileNo, StringBuilder comment, int bufferSize)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetProgramCommentW(fileNo, comment, bufferSize);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set program comment(UNICODE string)", "Failed to set program comment(UNICODE string)" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice set program comment(UNICODE string)", "Failed to set program comment(UNICODE string)" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set program comment(UNICODE string)", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Copies the program at srcFileNo to dstFileNo and passes the result code through.
        /// </summary>
        public int CopyProgram(int srcFileNo, int dstFileNo)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsCopyProgram(srcFileNo, dstFileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice copy program", "Failed to copy program" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice copy program", "Failed to copy program" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice copy program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }
        /// <summary>
        /// Initialises programs under a 5000 reply timeout, then sets the timeout back to TimeOut.
        /// </summary>
        public int InitProgram()
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    //initprogram need moore time than timeout.
                    returnValue = SetTimeoutToReply(5000);
                    // This assignment replaces the timeout-setting result, so only the init result
                    // is logged and returned.
                    returnValue = mcsInitProgram();
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice initialize program", "Failed to initialize program" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice initialize program", "Failed to initialize program" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                // The timeout is restored after the lock is released, and the result of the
                // restore is not examined.
                SetTimeoutToReply(TimeOut);
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice initialize program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Renumbers a program from srcFileNo to dstFileNo and passes the result code through.
        /// </summary>
        public int ChangeProgramNumber(int srcFileNo, int dstFileNo)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsChangeProgramNumber(srcFileNo, dstFileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice change program number", "Failed to change program number" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice change program number", "Failed to change program number" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice change program number", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Selects fileNo as the operation program and passes the result code through.
        /// </summary>
        public int SetOperationProgramNumber(int fileNo)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetOperationProgramNumber(fileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set operation program number", "Failed to set operation program number" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice set operation program number", "Failed to set operation program number" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set operation program number", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads one value into data without a channel number; GetOperationProgramChannelEx takes
        /// the channel explicitly. data is 0 only when an exception occurs.
        /// </summary>
        public int GetOperationProgramChannel(out int data)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetOperationProgramChannel(out data);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice Get operation program of channel", "Failed to Get operation program of channel" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice Get operation program of channel", "Failed to Get operation program of channel" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice Get operation program of channel", ex.Message, 0);
                data = 0;
                returnValue = -1000;
            }
            return returnValue;
        }

        public int GetOperationProgramChannelEx(int channelNo, out int data)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetOperationProgramChannelEx(channelNo, out data);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice Get operation program of channel", "Failed to Get operation program of channel" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice Get operation program of channel", "Failed to Get operation program of channel" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice Get operation program of channel", ex.Message, 0);
                data = 0;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Opens an EMD program by file number. Unlike the program-file wrappers, the EMD wrappers
        /// include the result code in their failure logs.
        /// </summary>
        public int OpenEmdProgram(int fileNo)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsOpenEmdProgram(fileNo);
                }
                if (returnValue != 0)
                {
                    // The serial branch writes the error code after the closing parenthesis, while
                    // the network branch writes it inside, so anything reading these logs must
                    // accept both layouts.
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice open emd program", "Failed to open emd program" + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice open emd program", "Failed to open emd program" + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice open emd program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Closes the open EMD program and passes the result code through.
        /// </summary>
        public int CloseEmdProgram()
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsCloseEmdProgram();
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice close emd program", "Failed to close emd program" + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice close emd program", "Failed to close emd program" + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice close emd program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads one EMD line into the caller's array, which must hold at least (_maxAxisCount + 2)
        /// * 3 ints. With _maxAxisCount 8 that is 30.
        /// </summary>
        public int ReadEmdProgramLine(int[] data)
        {
            int returnValue = 0;
            int wordlength = (_maxAxisCount + 2) * 3;

            // A short array returns -10 before the try, so there is no lock, no device call and no
            // sleep. A null array throws on data.Length and reaches the caller, because this check
            // is outside the try.
            if (data.Length < (_maxAxisCount + 2) * 3)
            {
                Logger.WriteLog("McsDevice read emd program", string.Format("Invalid array size:{0}", data.Length), 0);
                return -10;
            }

            try
            {
                lock (_comLock)
                {
                        // Passing data[0] by reference together with wordlength gives the call the
                        // start of the array and the number of ints it covers.
                        returnValue = mcsReadEmdProgramLine(out data[0], wordlength);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice read emd program", "Failed to read emd program" + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice read emd program", "Failed to read emd program" + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice read emd program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Writes one EMD line of _maxAxisCount + 1 ints, for example 9 when _maxAxisCount is 8. A
        /// longer array passes the check, but only that word count is sent.
        /// </summary>
        public int WriteEmdProgramLine(int[] data)  // caller should pass the array has max axismax+1
        {
            int returnValue = 0;
            int wordlength = _maxAxisCount+1;

            if (data.Length < _maxAxisCount + 1)
            {
                Logger.WriteLog("McsDevice write emd program", string.Format("Invalid array size:{0}", data.Length) , 0 );
                return -10;
            }

            try
            {
                lock (_comLock)
                {
                    // As in the read, the first element is passed by reference with the word
                    // count. The same -10 and null behaviour applies from the check above.
                    returnValue = mcsWriteEmdProgramLine(out data[0], wordlength);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice write emd program", "Failed to write emd program" + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice write emd program", "Failed to write emd program" + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice write emd program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes an EMD program by file number and passes the result code through. Its exception
        /// log uses the "write emd program" title, as do the next three methods.
        /// </summary>
        public int DeleteEmdProgram(int fileNo)
        {
            int returnValue = 0;
            int wordlength = _maxAxisCount;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsDeleteEmdProgram(fileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice delete emd program", "Failed to delete emd program" + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice delete emd program", "Failed to delete emd program" + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice write emd program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// data is filled by the call and is set to 0 only when an exception occurs.
        /// </summary>
        public int CheckEmdProgramIsOpen(out int data)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsCheckEmdProgramIsOpen(out data);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get open emd program list", "Failed to get open emd program list" + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice get open emd program list", "Failed to get open emd program list" + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice write emd program", ex.Message, 0);
                returnValue = -1000;
                data = 0;
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the EMD extra data for fileNo and passes the result code through.
        /// </summary>
        public int SetEmdProgramEtc(int fileNo)
        {
            int returnValue = 0;
            int wordlength = _maxAxisCount;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetEmdProgramEtc(fileNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set emd program etc", "Failed to set emd program etc " + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice set emd program etc", "Failed to set emd program etc " + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice write emd program", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads EMD extra data into a nine-int scratch array and exposes its first two elements as
        /// rowCount and date.
        /// </summary>
        public int GetEmdProgramEtc(out int rowCount, out int date)
        {
            int returnValue = 0;
            int wordlength = _maxAxisCount;
            int[] temp = new int[9];

            try
            {
                lock (_comLock)
                {
                    // Only the first element is passed by reference. rowCount and date are then
                    // read from the first two slots of the nine-element array.
                    returnValue = mcsGetEmdProgramEtc(out temp[0]);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get emd program etc", "Failed to get emd program etc " + "(Serial: " + ComPortNo + ") Error code" + returnValue.ToString(), 0); }
                    else { Logger.WriteLog("McsDevice get emd program etc", "Failed to get emd program etc " + "(Network ID : " + IpV4[3] + " Error code" + returnValue.ToString() + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice write emd program", ex.Message, 0);
                returnValue = -1000;
            }
            // These reads come after the try/catch, so after a failed or thrown call the outputs
            // hold whatever the array contains. Any element the call did not write is 0.
            rowCount = temp[0];
            date = temp[1];
            return returnValue;
        }

        /// <summary>
        /// Reads the operation mode and passes the result code through.
        /// </summary>
        public int GetOperationMode(out int mode)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetOperationMode(out mode);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get operation mode", "Failed to get operation mode" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice get operation mode", "Failed to get operation mode" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get operation mode", ex.Message, 0);
                // On an exception mode is reported as 7, not 0, so callers must check the return
                // value before using mode.
                mode = 7;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Derives an auto-mode status from bits 4 to 6 (mask 0x70) of the first word returned by
        /// mcsGetIqPoint(0, 0, ...). Only data[0] of the 32-int buffer is examined.
        /// </summary>
        public int GetAutoModeStatus(out int status)
        {
            int returnValue = 0;
            int[] data = new int[32];

            string methodName = "GetAutoModeStatus";
            string className = "McsProtocol";
            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetIqPoint(0, 0, out data[0]);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get auto mode status", "Failed to get auto mode status" + "(Serial: " + ComPortNo + ") Error code : " + returnValue, 0); }
                    else { Logger.WriteLog("McsDevice get auto mode status", "Failed to get auto mode status" + "(Network ID : " + IpV4[3] + ") Error code : " + returnValue, 0); }
                    // A failed read reports status 0, the same value as a masked reading of zero,
                    // so only the return code tells the two apart.
                    status = 0;
                }
                else
                {
                    // Masked 0x00 maps to 0, 0x50 to 1 and 0x60 to 2. For example, 0x53 masks to
                    // 0x50 and gives 1. 0x30 matches no case, gives 0 and writes a level-1 log
                    // entry, while the return code stays 0.
                    if ((data[0] & 0x70) == 0)
                    { status = 0; }
                    else if ((data[0] & 0x70) == 0x50)
                    { status = 1; }
                    else if ((data[0] & 0x70) == 0x60)
                    { status = 2; }
                    else
                    {
                        // Undefined status.
                        status = 0;
                        Logger.WriteLog(className + "." + methodName, "Unknown Status", 1);
                    }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                // Exceptions here are logged under the "get operation mode" title, not under this
                // method's own title.
                Logger.WriteLog("McsDevice get operation mode", ex.Message, 0);
                status = 0;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Sends mode as an unsigned value and passes the result code through. The assignment in
        /// the catch affects only the local parameter.
        /// </summary>
        public int SetOperationMode(uint mode)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetOperationMode(mode);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set operation mode", "Failed to set operation mode" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice set operation mode", "Failed to set operation mode" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set operation mode", ex.Message, 0);
                mode = 7;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads the operation option. option is set to 0 only when an exception occurs, and that
        /// exception is logged under the "get operation mode" title.
        /// </summary>
        public int GetOperationOption(out int option)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetOperationOption(out option);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get operation option", "Failed to get operation option" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice get operation option", "Failed to get operation option" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get operation mode", ex.Message, 0);
                option = 0;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Sends option and passes the result code through. Exceptions are logged under the "set
        /// operation mode" title.
        /// </summary>
        public int SetOperationOption(int option)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetOperationOption(option);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set operation option", "Failed to set operation option" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice set operation option", "Failed to set operation option" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set operation mode", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Reads one value into data. data is 0 only when an exception occurs.
        /// </summary>
        public int GetETC(out int data)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsGetETC(out data);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice get etc data", "Failed to get etc data" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice get etc data", "Failed to get etc data" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get etc data", ex.Message, 0);
                data = 0;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Takes no input value: data is whatever the call writes, or 0 after an exception, and the
        /// result code is passed through.
        /// </summary>
        public int SetOverride(out int data)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsSetOverride(out data);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice set override", "Failed to set override" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice set override", "Failed to set override" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set override", ex.Message, 0);
                data = 0;
                returnValue = -1000;
            }
            return returnValue;
        }

        /// <summary>
        /// Resets operation on channelNo, which is 0 when the caller omits it, and passes the
        /// result code through.
        /// </summary>
        public int ResetOperation(int channelNo = 0)
        {
            int returnValue = 0;

            try
            {
                lock (_comLock)
                {
                    returnValue = mcsResetOperation(channelNo);
                }
                if (returnValue != 0)
                {
                    if (IpV4[3] == SERIALID) { Logger.WriteLog("McsDevice reset operation", "Failed to reset operation" + "(Serial: " + ComPortNo + ")", 0); }
                    else { Logger.WriteLog("McsDevice reset operation", "Failed to reset operation" + "(Network ID : " + IpV4[3] + ")", 0); }
                }
                Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice reset operation", ex.Message, 0);
                returnValue = -1000;
            }
            return returnValue;
        }
    }
}
