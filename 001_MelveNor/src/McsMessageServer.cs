/*
 * Wraps the native EMotionRuntimeServer library. P/Invoke entry points create, start, stop and
 * close a runtime message server. Others register callbacks through which native code asks managed
 * code to read, edit or write programs, read or write points, and toggle PLC monitoring. Each
 * wrapper calls one native function, logs any nonzero return through Logger under
 * "McsMessageServer.<method>", and catches managed exceptions so it never throws. The class has no
 * fields, so any server state lives in the native library. The handler setters are protected, so a
 * derived class supplies the callback delegates.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace MelveNor
{
    public class McsMessageServer
    {
        /// <summary>
        /// Every import uses Cdecl, matching the callback delegates below; a mismatched convention
        /// would corrupt the stack on return. A missing DLL or entry point surfaces as
        /// DllNotFoundException or EntryPointNotFoundException on the first call, and the wrappers
        /// catch it.
        /// </summary>
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerCreate();
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerClose();
        /// <summary>
        /// Each string is marshalled as a null-terminated ANSI copy, and its length is passed as a
        /// separate argument that is not computed here, so callers must pass sizes that match the
        /// strings.
        /// </summary>
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerStart([MarshalAs(UnmanagedType.LPStr)] string projName, Int32 projNameSize, [MarshalAs(UnmanagedType.LPStr)] string deviceName, Int32 deviceNameSize, [MarshalAs(UnmanagedType.LPStr)] string extraName, Int32 extraNameSize);
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerStop();

        // callbackFunc
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate Int32 EventReadProgram      (Int32 fileNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder filePath, Int32 filePathSize);
        /// <summary>
        /// Program callbacks receive a file number and the native path buffer as a StringBuilder
        /// marshalled as ANSI text, with its size passed alongside; whatever the callback leaves in
        /// the StringBuilder is copied back to the native buffer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate Int32 EventEditProgram(Int32 fileNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder filePath, Int32 filePathSize);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate Int32 EventWriteProgram(Int32 fileNumber, [MarshalAs(UnmanagedType.LPStr)] StringBuilder filePath, Int32 filePathSize);
        /// <summary>
        /// Point callbacks get raw IntPtr arguments, so the handler must read or write native
        /// memory itself, for example with Marshal.ReadInt32 or Marshal.Copy; nothing in this class
        /// checks those pointers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate Int32 EventReadPoint(Int32 count, IntPtr address, IntPtr dataCount, IntPtr dataValue);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate Int32 EventWritePoint(Int32 count, IntPtr address, IntPtr dataCount, IntPtr dataValue);
        /// <summary>
        /// The bool crosses as a single byte (I1), so any nonzero byte from native code arrives as
        /// true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        protected delegate Int32 EventEnablePlcMonitor(Int32 fileNumber, [MarshalAs(UnmanagedType.I1)] bool enable);

        /// <summary>
        /// Native code keeps only a function pointer to the delegate passed in, so the caller must
        /// hold a reference to the delegate instance, for example in a field, for as long as the
        /// server may call it. Otherwise the garbage collector can reclaim it and the next callback
        /// crashes.
        /// </summary>
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerSetEventHandlerReadProgram(EventReadProgram func);
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerSetEventHandlerEditProgram(EventEditProgram func);
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerSetEventHandlerWriteProgram(EventWriteProgram func);
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerSetEventHandlerReadPoint(EventReadPoint func);
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerSetEventHandlerWritePoint(EventWritePoint func);
        [DllImport("EMotionRuntimeServer.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern Int32 eRtServerSetEventHandlerEnablePlcMonitor(EventEnablePlcMonitor func);

        #region [ enum ]
        /// <summary>
        /// Names for integer result codes. 0 means success; API errors start at 100000 in blocks:
        /// 1000xx create and handle, 10005x start, 10006x stop, 1001xx data, 101xxx message checks,
        /// 105xxx support and allocation, and 200000 system. McsServerCreate returns the system
        /// code itself when the native call throws.
        /// </summary>
        public enum EMotionMessageServerReturnError
        {
            MESSAGE_SERVER_CODE_SUCCESS            =      0,

            //RtMessageError
            MESSAGE_SERVER_CODE_RT_MESSAGE_BASE    =      0,

            MESSAGE_SERVER_CODE_API_BASE           = 100000,

            MESSAGE_SERVER_CODE_NOT_CREATED        = 100001, //Not Created RtMessageServer,
            MESSAGE_SERVER_CODE_ALREADY_CREATED    = 100002, //Already Created RtMessageServer,
            
            MESSAGE_SERVER_CODE_FAILED_CRATED_HANDLE = 100010, //Failed to Open pipe
            MEESAGE_SERVER_ERROR_FAILED_CONNECT = 100011, //Failed to StartService

            MESSAGE_SERVER_CODE_FAILED_START       = 100050, // Failed Start
            MESSAGE_SERVER_CODE_ALREADY_START      = 100051, // Already Staring...
            MESSAGE_SERVER_CODE_NOT_START          = 100052, // Not Started

            MESSAGE_SERVER_CODE_FAILED_STOP        = 100060, // Failed Stop

            MESSAGE_SERVER_CODE_DATA_OVERFLOW      = 100100,
            MESSAGE_SERVER_CODE_DATA_NULL          = 100101,
            MESSAGE_SERVER_CODE_DATA_NOT_NULL      = 100102,

            MESSAGE_SERVER_CODE_MESSAGE_DEFAULT    = 101000,
            /// <summary>
            /// Also 101000, the same value as MESSAGE_SERVER_CODE_MESSAGE_DEFAULT, so the same
            /// ToString caveat applies.
            /// </summary>
            MESSAGE_SERVER_CODE_MESSAGE_TOO_SMALL  = 101000,
            MESSAGE_SERVER_CODE_MESSAGE_INVALID_COMPANY = 101001,
            MESSAGE_SERVER_CODE_MESSAGE_INVALID_COMMAND = 101002,
            MESSAGE_SERVER_CODE_MESSAGE_INVALID_LENGTH = 101003,
            MESSAGE_SERVER_CODE_MESSAGE_NOT_OPERATION = 101004,

            MESSAGE_SERVER_CODE_NOT_SUPPORTED      = 105000, // Not Support
            MESSAGE_SERVER_CODE_OUT_OF_MEMORY      = 105001, // Failed alloc
            MESSAGE_SERVER_CODE_NOT_SET_EVENT      = 105010, // 이벤트 사용시에 설정을 안하고 처리 시도

            MESSAGE_SERVER_CODE_SYSTEM             = 200000,
        }

        /// <summary>
        /// A separate, smaller code set: 1–3 message format, 10–11 overflow and settings, 100–101
        /// connection, 200–202 program operations, 1000–1001 file I/O. Nothing in this class reads
        /// or returns these values.
        /// </summary>
        public enum EMotionMessageError
        {
            RtMessageErrorSuccess = 0,
            RtMessageErrorInvalidCompany = 1,
            RtMessageErrorInvalidCommand = 2,
            RtMessageErrorInvalidLength = 3,

            RtMessageErrorOverflow = 10,
            RtMessageErrorNotSetting = 11,

            RtMessageErrorNotConnect = 100,
            RtMessageErrorNotCommunication = 101,
            
            RtMessageErrorFailProgramDelete = 200,
            RtMessageErrorFailProgramSave = 201,
            RtMessageErrorFailProgramComfile = 202,

            RtMessageErrorFailFileOpen      = 1000,
            RtMessageErrorFailFileSave      = 1001,      
        };
        #endregion

        /// <summary>
        /// Returns the native result unchanged (0 on success) and logs any nonzero value. If the
        /// call throws, for example because the DLL cannot be loaded, the message is logged and
        /// MESSAGE_SERVER_CODE_SYSTEM (200000) is returned, so the caller still gets a nonzero
        /// code.
        /// </summary>
        public int McsServerCreate()
        {
            int result = 0;
            // These three strings only build the log source and the "Failed to ..." text.
            string clsName = "McsMessageServer";
            string funName = "McsServerCreate";
            string opName = "create sever";

            try
            {
                result = eRtServerCreate();
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
                result = (int)EMotionMessageServerReturnError.MESSAGE_SERVER_CODE_SYSTEM;
            }
            return result;
        }
        /// <summary>
        /// Same pattern as McsServerCreate, except that a caught exception leaves result at its
        /// initial 0, so the method returns 0 in that case. Every wrapper below behaves the same
        /// way.
        /// </summary>
        public int McsServerClose()
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerClose";
            string opName = "close server";

            try
            {
                result = eRtServerClose();
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Passes all six arguments straight through. If the native call returns 100051
        /// (MESSAGE_SERVER_CODE_ALREADY_START), the log reads "Failed to start server Error code :
        /// 100051" and 100051 is returned.
        /// </summary>
        public int McsServerStart(string projName, Int32 projNameSize, string deviceName, Int32 deviceNameSize, string extraName, Int32 extraNameSize)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerStart";
            string opName = "start server";

            try
            {
                result = eRtServerStart(projName, projNameSize, deviceName, deviceNameSize, extraName, extraNameSize);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// A nonzero native code is logged and returned, never thrown.
        /// </summary>
        public int McsServerStop()
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerStop";
            string opName = "stop server";

            try
            {
                result = eRtServerStop();
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Registers the read-program callback and returns the native code; the delegate must stay
        /// referenced as described at the imports.
        /// </summary>
        protected int McsServerSetEventHandlerReadProgram(EventReadProgram func)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerSetEventHandlerReadProgram";
            string opName = "set call back read program";

            try
            {
                result = eRtServerSetEventHandlerReadProgram(func);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Registers the write-program callback; the return and logging work as in the other
        /// setters.
        /// </summary>
        protected int McsServerSetEventHandlerWriteProgram(EventWriteProgram func)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerSetEventHandlerWriteProgram";
            string opName = "set call back write program";

            try
            {
                result = eRtServerSetEventHandlerWriteProgram(func);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Registers the edit-program callback; the log text names the "edit program" operation.
        /// </summary>
        protected int McsServerSetEventHandlerEditProgram(EventEditProgram func)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerSetEventHandlerEditProgram";
            string opName = "set call back edit program";

            try
            {
                result = eRtServerSetEventHandlerEditProgram(func);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Registers the read-point callback, whose handler works directly on the native pointers
        /// it receives.
        /// </summary>
        protected int McsServerSetEventHandlerReadPoint(EventReadPoint func)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerSetEventHandlerReadPoint";
            string opName = "set call back read point";

            try
            {
                result = eRtServerSetEventHandlerReadPoint(func);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Registers the write-point callback, with the same pointer handling as read-point.
        /// </summary>
        protected int McsServerSetEventHandlerWritePoint(EventWritePoint func)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerSetEventHandlerWritePoint";
            string opName = "set call back write point";

            try
            {
                result = eRtServerSetEventHandlerWritePoint(func);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
        /// <summary>
        /// Registers the PLC-monitor callback, which receives a file number and a one-byte bool.
        /// </summary>
        protected int McsServerSetEventHandlerEnablePlcMonitor(EventEnablePlcMonitor func)
        {
            int result = 0;
            string clsName = "McsMessageServer";
            string funName = "McsServerSetEventHandlerEnablePlcMonitor";
            string opName = "set call back enable plc monitior";

            try
            {
                result = eRtServerSetEventHandlerEnablePlcMonitor(func);
                if (result != 0)
                {
                    Logger.WriteLog($"{clsName}.{funName}", "Failed to " + opName + " Error code : " + result.ToString(), LogMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"{clsName}.{funName}", ex.Message, LogMessageType.Error);
            }
            return result;
        }
    }
}
