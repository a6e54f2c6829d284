/*
 * Wraps the C-style exports of EMotionProjectManager.dll, which create, open and close a
 * controller project and keep lists of devices and accounts inside it. Each public method turns
 * managed strings into null-padded StringBuilder buffers, calls the matching export, logs any
 * nonzero result through Logger and returns the raw int code, where 0 is
 * eProjApiErrorCode.Success. The class has only static readonly constants and no instance fields,
 * so which project is open is held entirely by the native library and is shared by every instance.
 * The two list methods allocate unmanaged blocks per slot, copy the results back and free the
 * blocks; a caller can size their arrays from GetDeviceCount or GetAccountCount.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace ValmeVan
{
    /// <summary>
    /// ProjectWizard DLL을 이용해 EMotion Project 제어. 
    /// </summary>
    public class EMotionProjectManager
    {
        /// <summary>
        /// 260 is the classic Windows MAX_PATH length in characters, the base that the other path
        /// size is derived from.
        /// </summary>
        private static readonly int MAX_PATH = 260;
        /// <summary>
        /// Sizes the buffer GetProjectName pre-fills before asking the native side for the project
        /// name.
        /// </summary>
        private static readonly int NAME_MAX_LENGTH = 32;
        /// <summary>
        /// 260 - 32 = 228 characters, so a 228-character path plus a 32-character name add up to
        /// 260; every project, database, workspace, config and log path buffer below uses this
        /// size.
        /// </summary>
        private static readonly int PATH_MAX_LENGTH = MAX_PATH - NAME_MAX_LENGTH;
        /// <summary>
        /// Every device and account name is padded with null characters to at least 64 characters
        /// before it crosses to native code, and each list slot for a returned name is a
        /// 64-character block.
        /// </summary>
        private static readonly int LMDB_MINIUM_DATA_SIZE = 64;


        #region DLL 함수 참조

        /// <summary>
        /// Getter exports take a caller-owned buffer plus its size; the wrappers pass
        /// StringBuilder.Capacity as that size.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetProjectName(StringBuilder projectName, int bufferSize);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetProjectTargetPath(StringBuilder projectPath, int bufferSize);

        /// <summary>
        /// Create and open take the root path and the project name as separate strings, while close
        /// takes no argument and so acts on whatever project the native side currently holds.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjCreateProject(StringBuilder projectPath, StringBuilder projName);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjOpenProject(StringBuilder projectPath, StringBuilder projName);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjCloseProject();

        /// <summary>
        /// Devices are addressed by name; ref struct parameters are copied to native memory and
        /// back again after the call.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjAddDevice(StringBuilder deviceName, ref eDeviceInfo deviceInfo, ref eDeviceInterface deviceInterface);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjRemoveDevice(StringBuilder deviceName);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjRemoveAllDevices();

        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetDeviceInfo(StringBuilder deviceName, out eDeviceInfo deviceInfo);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetDeviceInterface(StringBuilder deviceName, out eDeviceInterface eDeviceInterface);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjSetDeviceInterface(StringBuilder deviceName, ref eDeviceInterface eDeviceInterface);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetDeviceCount(out int count);
        /// <summary>
        /// Takes three parallel arrays of unmanaged pointers, one slot per device; the native side
        /// writes count and fills the blocks the pointers refer to, which GetDeviceList allocates
        /// and frees.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetDeviceList(out int count, IntPtr[] deviceName, IntPtr[] deviceInfo, IntPtr[] deviceInterface);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetDatabasePath(StringBuilder databasePath, int bufferSize);
        /// <summary>
        /// Each per-device path lookup takes the padded device name, an output buffer and the
        /// buffer size.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetWorkspacePath(StringBuilder deviceName, StringBuilder workspacePath, int bufferSize);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetConfigPath(StringBuilder deviceName, StringBuilder configPath, int bufferSize);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetLogPath(StringBuilder deviceName, StringBuilder logPath, int bufferSize);

        /// <summary>
        /// Account exports follow the same name-keyed pattern as the device exports.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjAddAccount(StringBuilder accountName, ref eAccountInfo accountInfo);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjRemoveAccount(StringBuilder accountName);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjRemoveAllAccounts();

        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetAccountInfo(StringBuilder accountName, out eAccountInfo accountInfo);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjSetAccountInfo(StringBuilder accountName, ref eAccountInfo accountInfo);
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetAccountCount(out int count);
        /// <summary>
        /// Same pointer-array contract as eProjGetDeviceList, with two arrays instead of three.
        /// </summary>
        [DllImport("EMotionProjectManager.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int eProjGetAccountList(out int count, IntPtr[] accountName, IntPtr[] accountInfo);

        #endregion


        #region 구조체 선언

        /// <summary>
        /// Explicit layout overlays one 32-bit value with four single bytes, so a product id can be
        /// read whole or byte by byte.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct eProductId
        {
            /// <summary>
            /// Spans offsets 0 to 3, covering all four byte fields below.
            /// </summary>
            [FieldOffset(0)]
            public Int32 value;
            /// <summary>
            /// On a little-endian machine subType is the lowest byte of value and mainType the
            /// highest: value 0x01020304 reads as subType 0x04, middleType 0x03, reserved 0x02,
            /// mainType 0x01.
            /// </summary>
            [FieldOffset(0)]
            public Byte subType;
            [FieldOffset(1)]
            public Byte middleType;
            [FieldOffset(2)]
            public Byte reserved;
            [FieldOffset(3)]
            public Byte mainType;
        }
        #endregion


        #region 열거형 선언
        /// <summary>
        /// Result codes grouped into numeric bands by area (init 1-3, arguments 10-11, buffers
        /// 20-21, paths 100-1010, database 5000-5952, generic 10000); every wrapper compares its
        /// int result against Success.
        /// </summary>
        public enum eProjApiErrorCode
        {
            Success = 0,
            NoError = Success,
            /// <summary>
            /// Chained members count up from the previous one, giving NotInit 1, AlreadyInit 2 and
            /// FailedInit 3.
            /// </summary>
            NotInit = (eProjApiErrorCode.Success + 1),
            AlreadyInit = (eProjApiErrorCode.NotInit + 1),
            FailedInit = (eProjApiErrorCode.AlreadyInit + 1),

            InvalidArgument = 10,
            NullArgument = (eProjApiErrorCode.InvalidArgument + 1),

            BufferUnderflow = 20,
            BufferTooSmall = (eProjApiErrorCode.BufferUnderflow + 1),

            NotSupported = 50,
            PlatformX86 = (eProjApiErrorCode.NotSupported + 1),
            PlatformX64 = (eProjApiErrorCode.PlatformX86 + 1),

            TargetPathInvalidHandle = 100,
            TargetPathOverflow = (eProjApiErrorCode.TargetPathInvalidHandle + 1),
            TargetPathInvalidLength = (eProjApiErrorCode.TargetPathOverflow + 1),
            TargetPathCancel = 120,

            NameInvalidHandle = 200,
            NameOverflow = (eProjApiErrorCode.NameInvalidHandle + 1),
            NameInvalidLength = (eProjApiErrorCode.NameOverflow + 1),
            NameNotInit = (eProjApiErrorCode.NameInvalidLength + 1),

            FileFailedCreate = 300,
            /// <summary>
            /// FileFailedCreate + 2 makes FileNotExist 302, leaving 301 unnamed; the chain then
            /// gives FileNotOpen 303, FileFailedOpen 304, FileFailedClose 305 and FileAlreadyOpen
            /// 306.
            /// </summary>
            FileNotExist = (eProjApiErrorCode.FileFailedCreate + 2),
            FileNotOpen = (eProjApiErrorCode.FileNotExist + 1),
            FileFailedOpen = (eProjApiErrorCode.FileNotOpen + 1),
            FileFailedClose = (eProjApiErrorCode.FileFailedOpen + 1),
            FileAlreadyOpen = (eProjApiErrorCode.FileFailedClose + 1),
            FileInvalidNamespace = 310,
            FileInvalidProjectInfo = (eProjApiErrorCode.FileInvalidNamespace + 1),
            FileInvalidProjectName = (eProjApiErrorCode.FileInvalidProjectInfo + 1),

            DatabasePathOverflow = 500,
            DatabasePathAlreadyExist = (eProjApiErrorCode.DatabasePathOverflow + 1),
            DatabasePathNotExist = (eProjApiErrorCode.DatabasePathAlreadyExist + 1),
            DatabasePathNotInit = (eProjApiErrorCode.DatabasePathNotExist + 1),

            WorkspacePathOverflow = 600,
            WorkspacePathAlreadyExist = (eProjApiErrorCode.WorkspacePathOverflow + 1),
            WorkspacePathNotExist = (eProjApiErrorCode.WorkspacePathAlreadyExist + 1),
            WorkspacePathNotInit = (eProjApiErrorCode.WorkspacePathNotExist + 1),

            LogPathOverflow = 700,
            LogPathAlreadyExist = (eProjApiErrorCode.LogPathOverflow + 1),
            LogPathNotExist = (eProjApiErrorCode.LogPathAlreadyExist + 1),
            LogPathNotInit = (eProjApiErrorCode.LogPathNotExist + 1),

            ConfigPathOverflow = 800,
            ConfigPathAlreadyExist = (eProjApiErrorCode.ConfigPathOverflow + 1),
            ConfigPathNotExist = (eProjApiErrorCode.ConfigPathAlreadyExist + 1),
            ConfigpathNotInit = (eProjApiErrorCode.ConfigPathNotExist + 1),

            FullPathOverflow = 1000,
            FullPathAlreadyExist = (eProjApiErrorCode.FullPathOverflow + 1),
            FullPathNotExist = (eProjApiErrorCode.FullPathAlreadyExist + 1),
            FullPathNotInit = (eProjApiErrorCode.FullPathNotExist + 1),
            FullPathInvalid = 1010,

            /// <summary>
            /// The device band (5100-5152) and the account band (5900-5952) use the same offsets
            /// for the same kind of failure, such as +10 write, +20 read, +30 delete, +40 already
            /// added and +41 not found.
            /// </summary>
            DbEnvFailedCreate = 5000,
            DbEnvFailedOpen = (eProjApiErrorCode.DbEnvFailedCreate + 1),
            DbEnvAlreadyOpen = (eProjApiErrorCode.DbEnvFailedOpen + 1),
            DbEnvNotOpen = (eProjApiErrorCode.DbEnvAlreadyOpen + 1),
            DbEnvFailedSetSize = (eProjApiErrorCode.DbEnvNotOpen + 1),
            DbEnvFailedSetDbs = (eProjApiErrorCode.DbEnvFailedSetSize + 1),

            DbTxnNotInit = 5050,

            DbDeviceFailedOpen = 5100,
            DbDeviceAlreadyOpen = (eProjApiErrorCode.DbDeviceFailedOpen + 1),
            DbDeviceNotOpen = (eProjApiErrorCode.DbDeviceAlreadyOpen + 1),
            DbDeviceFailedWrite = 5110,
            DbDeviceFailedRead = 5120,
            DbDeviceFailedDelete = 5130,
            DbDeviceAlreadyAdd = 5140,
            DbDeviceNotFound = (eProjApiErrorCode.DbDeviceAlreadyAdd + 1),
            DbDeviceFailedTransaction = 5150,
            DbDeviceFailedCommit = (eProjApiErrorCode.DbDeviceFailedTransaction + 1),
            DbDeviceFailedSync = (eProjApiErrorCode.DbDeviceFailedCommit + 1),

            DbAccountFailedOpen = 5900,
            DbAccountAlreadyOpen = (eProjApiErrorCode.DbAccountFailedOpen + 1),
            DbAccountNotOpen = (eProjApiErrorCode.DbAccountAlreadyOpen + 1),
            DbAccountFailedWrite = 5910,
            DbAccountFailedRead = 5920,
            DbAccountFailedDelete = 5930,
            DbAccountAlreadyAdd = 5940,
            DbAccountNotFound = (eProjApiErrorCode.DbAccountAlreadyAdd + 1),
            DbAccountFailedTransaction = 5950,
            DbAccountFailedCommit = (eProjApiErrorCode.DbAccountFailedTransaction + 1),
            DbAccountFailedSync = (eProjApiErrorCode.DbAccountFailedCommit + 1),

            /// <summary>
            /// GetDeviceList and GetAccountList return this code when an exception is caught while
            /// marshaling, so callers see an int rather than the exception.
            /// </summary>
            System = 10000
        }

        /// <summary>
        /// Native values of eDeviceInterface.interfaceType; 1, 3 and 4 have no member here.
        /// </summary>
        public enum eProjInterfaceType
        {
            USB = 0x00000000,
            Serial = 0x00000002,
            TCP = 0x00000005,
            UDP = 0x00000006
        }

        /// <summary>
        /// The interface choices under the names McsProject switches on; serial and USB go to the
        /// serial link, TCP and UDP to the network link. Can has no native value.
        /// </summary>
        public enum InterfaceType
        {
            /// <summary>
            /// Each member takes the same number as its eProjInterfaceType source, so
            /// (int)InterfaceType.Ethernet is 5 and can be stored in interfaceType directly.
            /// </summary>
            Usb = eProjInterfaceType.USB,
            Rs232C = eProjInterfaceType.Serial,
            Ethernet = eProjInterfaceType.TCP,
            WirelessLan = eProjInterfaceType.UDP,
            Can = -1
        }

        /// <summary>
        /// The interface values the communication page writes into eDeviceInterface.interfaceType:
        /// Serial is eProjInterfaceType.Serial and Gem (shown as "UDP") is eProjInterfaceType.UDP.
        /// </summary>
        public static class eInterFaceType
        {
            /// <summary>
            /// Being const, these can serve as switch case labels; Serial is 2 and Gem is 6.
            /// </summary>
            public const int Serial = (int)eProjInterfaceType.Serial;
            public const int Gem = (int)eProjInterfaceType.UDP;
        }

        /// <summary>
        /// Stored as an int in eAccountInfo.accessLevel: 0 for Administrator and 1 for User.
        /// </summary>
        public enum eProjAccountAccessLevel
        {
            Administrator = 0x00000000,
            User = 0x00000001,
        }
        #endregion


        #region 데이터 변수 선언
        //-----------------------------------------------------------------------------------
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct eDeviceInfo
        {
            /// <summary>
            /// With sequential layout the native block is 208 bytes: 4 for productId, 20 for the
            /// five ints, 64 for fileName and 120 for reserved; GetDeviceList sizes each unmanaged
            /// slot from this struct.
            /// </summary>
            public eProductId productId;
            public int swType;
            public int axisCount;
            public int motorSize;
            public int inputCount;
            public int outputCount;
            /// <summary>
            /// Stored inline as 64 ANSI bytes, so at most 63 characters plus the terminator fit and
            /// a longer string is cut off when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public String fileName;
            /// <summary>
            /// Keeps 30 Int32 values (120 bytes) at the end of the block so the struct matches the
            /// native size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public Int32[] reserved;
        }

        /// <summary>
        /// All three transport groups are always present whatever interfaceType says, giving a
        /// fixed 332-byte block: 1 type int, 17 serial ints, 17 ethernet ints, 18 USB ints and 30
        /// reserved ints.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct eDeviceInterface
        {
            //interface type
            public Int32 interfaceType;

            //serial type
            public Int32 serialComPort;
            public Int32 serialBaudrate;
            public Int32 serialParityBit;
            public Int32 serialStopBit;
            public Int32 serialDataBit;
            public Int32 serialComInterval;
            public Int32 serialRecvTimeout;
            public Int32 serialRetryCount;
            /// <summary>
            /// Nine reserved ints pad the serial group to 17 Int32 values (68 bytes); the ethernet
            /// group is padded the same way.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public Int32[] serialReserved;
            
            //ethernet type
            public Int32 ethernetIpAdress1;
            public Int32 ethernetIpAdress2;
            public Int32 ethernetIpAdress3;
            public Int32 ethernetIpAdress4;
            public Int32 ethernetPort;
            public Int32 ethernetComInterval;
            public Int32 ethernetRecvTimeout;
            public Int32 ethernetRetryCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public Int32[] ethernetReserved;
            
            //usb type
            public Int32 usbPid;
            public Int32 usbVid;
            public Int32 usbGuid1;
            public Int32 usbGuid2;
            public Int32 usbGuid3;
            public Int32 usbGuid4;
            public Int32 usbComInterval;
            public Int32 usbRecvTimeout;
            public Int32 usbRetryCount;
            /// <summary>
            /// Nine reserved ints bring the USB group, which has nine named fields, to 18 Int32
            /// values.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public Int32[] usbReserved;

            //reserved
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public Int32[] reserved;
        }

        /// <summary>
        /// Native block of 172 bytes: 128 password bytes, a 4-byte access level and 40 reserved
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct eAccountInfo
        {
            /// <summary>
            /// Kept as raw bytes rather than a string, so no ANSI conversion or terminator is
            /// added; the caller fills the 128 bytes itself.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public Byte[] password;
            /// <summary>
            /// Holds an eProjAccountAccessLevel value cast to int.
            /// </summary>
            public Int32 accessLevel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int32[] reserved;
        }
        #endregion


        #region 사용자 함수 선언

        /// <summary>
        /// 프로젝트 이름 반환하는 함수
        /// </summary>
        /// <param name="projName">프로젝트 Full Path</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetProjectName(out String projName)
        {
            int result = 0;
            // Pre-filled with 32 null characters so the buffer already has room for a 32-character
            // name before the native call writes into it.
            StringBuilder pname = new StringBuilder();
            pname.Append('\0', NAME_MAX_LENGTH);

            // Capacity is passed rather than Length; after the append it is at least 32 and may be
            // larger, depending on how StringBuilder grew.
            result = eProjGetProjectName(pname, pname.Capacity);
            if (result == (int)eProjApiErrorCode.Success)
            {
                // After the call the builder holds the text the native side wrote, up to its
                // terminator.
                projName = pname.ToString();
            }
            else
            {
                // On failure the out value is an empty string rather than null, so callers can use
                // it without a null check.
                projName = string.Empty;
                Logger.WriteLog("ProjectWizard.GetProjectName", "Failed to get project name. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 프로젝트의 target 경로를 반환하는 함수
        /// </summary>
        /// <param name="projPath">프로젝트 target 경로</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetProjectTargetPath(out String projPath)
        {
            int result = 0;
            // Same pattern as GetProjectName, with the buffer pre-filled to the 228-character path
            // size.
            StringBuilder pPath = new StringBuilder();
            pPath.Append('\0', PATH_MAX_LENGTH);

            result = eProjGetProjectTargetPath(pPath, pPath.Capacity);
            if (result == (int)eProjApiErrorCode.Success)
            {
                projPath = pPath.ToString();
            }
            else
            {
                projPath = string.Empty;
                Logger.WriteLog("ProjectWizard.GetProjectTargetPath", "Failed to get project target path. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 제어기 프로젝트 생성 
        /// </summary>
        /// <param name="filePath">생성할 경로(Root 경로 입력)</param>
        /// <param name="fileName">생성할 파일명</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int CreateProject(String filePath, String fileName)
        {
            int result = 0;
            // Path and name go across unpadded; StringBuilder built from a null string is empty,
            // so a null argument reaches native code as an empty string.
            result = eProjCreateProject(new StringBuilder(filePath), new StringBuilder(fileName));
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.CreateProject", "Failed to create project. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 제어기 프로젝트 열기
        /// </summary>
        /// <param name="projPath">프로젝트 경로 (Root 경로까지) </param>
        /// <param name="projName">프로젝트 이름</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public virtual int OpenProject(String projPath, String projName)
        {
            int result = 0;
            // Virtual, so a subclass can replace or extend the open step; the base version only
            // converts the two strings and forwards them.
            result = eProjOpenProject(new StringBuilder(projPath), new StringBuilder(projName));
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.OpenProject", "Failed to open project. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 제어기 프로젝트 닫기
        /// </summary>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int CloseProject()
        {
            int result = 0;
            // No arguments are needed because the project to close is the one the native side
            // holds as open.
            result = eProjCloseProject();
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.CloseProject", "Failed to close project. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 추가하는 함수
        /// </summary>
        /// <param name="deviceName">장비 이름</param>
        /// <param name="deviceInfo">장비 정보</param>
        /// <param name="eDeviceInterface">장비 연결 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int AddDevice(String deviceName, ref eDeviceInfo deviceInfo, ref eDeviceInterface eDeviceInterface)
        {
            // Names shorter than 64 characters are padded to 64 by raising Length, which fills the
            // gap with null characters: "Axis1" (5 characters) gains 59 nulls; a name of 64 or
            // more characters goes through unchanged.
            StringBuilder device = new StringBuilder(deviceName);
            if (device.Length < LMDB_MINIUM_DATA_SIZE)
                device.Length = LMDB_MINIUM_DATA_SIZE;

            // Both structs go by ref, so the marshaler copies them in and copies any native
            // changes back into the caller's variables.
            int result = eProjAddDevice(device, ref deviceInfo, ref eDeviceInterface);

            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.AddDevice", "Failed to add device. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 지우는 함수
        /// </summary>
        /// <param name="deviceName">장비 이름</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int RemoveDevice(String deviceName)
        {
            int result = 0;
            StringBuilder device = new StringBuilder(deviceName);
            // Appends 64 minus the current length in nulls: "Axis1" gets 59 and a 64-character
            // name gets 0; a longer name makes the count negative and Append throws
            // ArgumentOutOfRangeException before the native call is made.
            device.Append('\0', LMDB_MINIUM_DATA_SIZE - device.Length);
            result = eProjRemoveDevice(device);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.RemoveDevice", "Failed to remove device. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 모두 지우는 함수
        /// </summary>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int RemoveAllDevices()
        {
            // Takes no name and clears every device in the open project.
            int result = eProjRemoveAllDevices();
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.RemoveAllDevice", "Failed to remove all device. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 정보 반환하는 함수
        /// </summary>
        /// <param name="deviceName">장비 이름</param>
        /// <param name="deviceInfo">장비 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetDeviceInfo(String deviceName, out eDeviceInfo deviceInfo)
        {
            int result = 0;
            StringBuilder device = new StringBuilder(deviceName);
            // Same Append padding as RemoveDevice, with the same exception for names over 64
            // characters.
            device.Append('\0', (LMDB_MINIUM_DATA_SIZE - device.Length));

            // The out struct is built from the native block after the call returns, so check the
            // return code before trusting its contents.
            result = eProjGetDeviceInfo(device, out deviceInfo);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetDeviceInfo", "Failed to get device information. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 통신 정보를 반환하는 함수
        /// </summary>
        /// <param name="deviceName">장비 이름</param>
        /// <param name="deviceInterface">장비 통신 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetDeviceInterface(String deviceName, out eDeviceInterface deviceInterface)
        {
            int result = 0;
            StringBuilder device = new StringBuilder(deviceName);
            // Same 64-character Append padding as the other name lookups.
            device.Append('\0', (LMDB_MINIUM_DATA_SIZE - device.Length));

            result = eProjGetDeviceInterface(device, out deviceInterface);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetDeviceInterface", "Failed to get device interface. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 통신 정보를 설정하는 함수
        /// </summary>
        /// <param name="deviceName">장비 이름</param>
        /// <param name="deviceInterface">장비 통신 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int SetDeviceInterface(String deviceName, ref eDeviceInterface deviceInterface)
        {
            int result = 0;
            StringBuilder device = new StringBuilder(deviceName);
            // Same 64-character Append padding as the other name lookups.
            device.Append('\0', (LMDB_MINIUM_DATA_SIZE - device.Length));

            // Passed by ref, so any values the native side adjusts come back in deviceInterface.
            result = eProjSetDeviceInterface(device, ref deviceInterface);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.SetDeviceInterface", "Failed to set device interface. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비 갯수를 반환하는 함수
        /// </summary>
        /// <param name="count">장비 갯수</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetDeviceCount(out int count)
        {
            int result = 0;
            // The count comes straight from the native out parameter; the wrapper only logs
            // failure.
            result = eProjGetDeviceCount(out count);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetDeviceCount", "Failed to get device count. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 장비의 리스트를 반환하는 함수
        /// </summary>
        /// <param name="arrSize">반환할 리스트의 크기</param>
        /// <param name="count">장비의 수</param>
        /// <param name="deviceName">장비 이름</param>
        /// <param name="deviceInfo">장비 정보</param>
        /// <param name="deviceInterface">장비 통신 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetDeviceList(int arrSize, out int count, String[] deviceName, eDeviceInfo[] deviceInfo, eDeviceInterface[] deviceInterface)
        {
            // deviceInfo and deviceInterface must hold at least arrSize elements because the
            // allocation loop indexes them before the try block; deviceName is only written in the
            // copy loop.
            int result = 0;
            //initialize object
            StringBuilder stringBuilder = new StringBuilder();
            // Three parallel arrays of arrSize unmanaged pointers, one slot per device, filled in
            // the loop below.
            IntPtr[] nameBlocks = new IntPtr[arrSize];
            IntPtr[] infoBlocks = new IntPtr[arrSize];
            IntPtr[] interfaceBlocks = new IntPtr[arrSize];

            // A single 64-null-character template is reused to create every name slot.
            stringBuilder.Append('\0', LMDB_MINIUM_DATA_SIZE);

            for (int i = 0; i < arrSize; i++)
            {
                // Every name slot is a native buffer of LMDB_MINIUM_DATA_SIZE (64) null characters
                // plus a terminator that the native call writes into; Mono does not copy an
                // [In, Out] string array back, so the names are read from these buffers.
                nameBlocks[i] = Marshal.StringToHGlobalAnsi(stringBuilder.ToString());
                // Each info block is Marshal.SizeOf(eDeviceInfo) = 208 bytes and each interface
                // block below is 332 bytes, matching what the native side writes per slot.
                infoBlocks[i] = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInfo[i]));
                interfaceBlocks[i] = Marshal.AllocHGlobal(Marshal.SizeOf(deviceInterface[i]));
            }
            // The try keeps any exception from PtrToStructure or the native call inside this
            // method so the free loop below still runs.
            try
            {
                // count is written by the native side; the copy loop below does not use it and
                // walks slots by array size.
                result = eProjGetDeviceList(out count, nameBlocks, infoBlocks, interfaceBlocks);
                if (result != (int)eProjApiErrorCode.Success)
                {
                    Logger.WriteLog("ProjectWizard.GetDeviceList", "Failed to get device list. error code : " + result, 1);
                }
                else
                {
                    // Copies at most min(deviceInfo.Length, arrSize) slots: with arrSize 4 and a
                    // 3-element deviceInfo, slots 0 to 2 are copied.
                    for (int i = 0; (i < deviceInfo.Length) && (i < arrSize); i++)
                    {
                        // PtrToStringAnsi stops at the first zero byte, so the unused tail of a
                        // 64-byte slot is dropped and a slot left all zeros becomes an empty
                        // string.
                        deviceName[i] = Marshal.PtrToStringAnsi(nameBlocks[i]);
                        // PtrToStructure builds a new managed struct with fresh arrays, replacing
                        // the caller's element rather than writing into it.
                        deviceInfo[i] = (eDeviceInfo)Marshal.PtrToStructure(infoBlocks[i], typeof(eDeviceInfo));
                        deviceInterface[i] = (eDeviceInterface)Marshal.PtrToStructure(interfaceBlocks[i], typeof(eDeviceInterface));
                    }
                }
            }
            catch (Exception e)
            {
                // A caught exception turns into code 10000 with count 0, after the message is
                // logged.
                Logger.WriteLog("ProjectWizard.GetDeviceList", e.Message, 1);
                result = (int)eProjApiErrorCode.System;
                count = 0;
            }

            // Runs after both the success path and a caught exception, freeing every block
            // allocated above exactly once.
            for (int i = 0; i < arrSize; i++)
            {
                Marshal.FreeHGlobal(nameBlocks[i]);
                Marshal.FreeHGlobal(infoBlocks[i]);
                Marshal.FreeHGlobal(interfaceBlocks[i]);
            }
            return result;
        }

        /// <summary>
        /// 프로젝트 데이터를 관리 중인 데이터베이스 위치
        /// </summary>
        /// <param name="databasePath">데이터베이스 경로</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetDatabasePath(out String databasePath)
        {
            int result = 0;
            // Capacity is 228 and setting Length to 228 fills it with nulls, so the Capacity
            // passed below is exactly 228.
            StringBuilder stringBuilder = new StringBuilder(PATH_MAX_LENGTH);
            stringBuilder.Length = PATH_MAX_LENGTH;

            // On success the builder holds the path the native side wrote, up to its terminator.
            result = eProjGetDatabasePath(stringBuilder, stringBuilder.Capacity);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetDatabasePath", "Failed to get database path. error code : " + result, 1);
                databasePath = string.Empty;
            }
            else
            {
                databasePath = stringBuilder.ToString();
            }
            return result;
        }

        /// <summary>
        /// Workspace 경로를 얻는 함수
        /// </summary>
        /// <param name="deviceName">> 장비 이름</param>
        /// <param name="workspacePath">작업 경로</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetWorkspacePath(string deviceName, out String workspacePath)
        {
            int result = 0;
            // Output buffer sized like GetDatabasePath, 228 characters passed as the size.
            StringBuilder pathBuffer = new StringBuilder(PATH_MAX_LENGTH);
            StringBuilder device = new StringBuilder(deviceName);
            pathBuffer.Length = PATH_MAX_LENGTH;
            // Device name padded to 64 by raising Length, the same as AddDevice; longer names are
            // passed unchanged.
            if (device.Length < LMDB_MINIUM_DATA_SIZE)
                device.Length = LMDB_MINIUM_DATA_SIZE;

            result = eProjGetWorkspacePath(device, pathBuffer, pathBuffer.Capacity);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetWorkspacePath", "Failed to get workspace path. error code : " + result, 1);
                workspacePath = string.Empty;
            }
            else
            {
                workspacePath = pathBuffer.ToString();
            }
            return result;
        }

        /// <summary>
        /// Config 경로를 얻는 함수
        /// </summary>
        /// <param name="deviceName">> 장비 이름</param>
        /// <param name="configPath">config 저장 경로 </param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetConfigPath(string deviceName, out String configPath)
        {
            int result = 0;
            // Same buffer and name handling as GetWorkspacePath, calling the config export
            // instead.
            StringBuilder pathBuffer = new StringBuilder(PATH_MAX_LENGTH);
            StringBuilder device = new StringBuilder(deviceName);
            pathBuffer.Length = PATH_MAX_LENGTH;
            if (device.Length < LMDB_MINIUM_DATA_SIZE)
                device.Length = LMDB_MINIUM_DATA_SIZE;

            result = eProjGetConfigPath(device, pathBuffer, pathBuffer.Capacity);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetConfigPath", "Failed to get log path. error code : " + result, 1);
                configPath = string.Empty;
            }
            else
            {
                configPath = pathBuffer.ToString();
            }
            return result;
        }

        /// <summary>
        /// Log 경로를 얻는 함수
        /// </summary>
        /// <param name="deviceName">> 장비 이름</param>
        /// <param name="logPath">로그 저장 경로 </param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetLogpath(String deviceName, out String logPath)
        {
            int result = 0;
            // Same buffer and name handling as GetWorkspacePath, calling the log export instead.
            StringBuilder pathBuffer = new StringBuilder(PATH_MAX_LENGTH);
            StringBuilder device = new StringBuilder(deviceName);
            pathBuffer.Length = PATH_MAX_LENGTH;
            if(device.Length < LMDB_MINIUM_DATA_SIZE)
                device.Length = LMDB_MINIUM_DATA_SIZE;

            result = eProjGetLogPath(device, pathBuffer, pathBuffer.Capacity);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetLogpath", "Failed to get log path. error code : " + result, 1);
                logPath = string.Empty;
            }
            else
            {
                logPath = pathBuffer.ToString();
            }
            return result;
        }



        /// <summary>
        /// 프로젝트에 계정을 추가하는 함수
        /// </summary>
        /// <param name="accountName">계정 이름</param>
        /// <param name="accountInfo">계정 접속 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int AddAccount(string accountName, ref eAccountInfo accountInfo)
        {
            // Account names are padded to 64 by raising Length, as AddDevice does for device
            // names; longer names pass unchanged.
            StringBuilder account = new StringBuilder(accountName);
            if (account.Length < LMDB_MINIUM_DATA_SIZE)
                account.Length = LMDB_MINIUM_DATA_SIZE;

            // accountInfo goes by ref, so the 172-byte block is copied in and any native changes
            // are copied back.
            int result = eProjAddAccount(account, ref accountInfo);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.AddAccount", "Failed to add account. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 계정을 삭제하는 함수
        /// </summary>
        /// <param name="accountName">계정 이름</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int RemoveAccount(string accountName)
        {
            int result = 0;
            StringBuilder account = new StringBuilder(accountName);
            // Append padding: a 64-character name appends 0 nulls, while a longer name makes the
            // count negative and throws before the native call.
            account.Append('\0', LMDB_MINIUM_DATA_SIZE - account.Length);

            result = eProjRemoveAccount(account);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.RemoveAccount", "Failed to remove account. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 계정을 모두 삭제하는 함수
        /// </summary>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int RemoveAllAccounts()
        {
            // Clears every account in the open project; no name is needed.
            int result = eProjRemoveAllAccounts();
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.RemoveAllAccounts", "Failed to remove all account. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 계정 정보를 반환하는 함수
        /// </summary>
        /// <param name="accountName">계정 이름</param>
        /// <param name="accountInfo">계정 접속 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetAccountInfo(String accountName, out eAccountInfo accountInfo)
        {
            int result = 0;
            StringBuilder account = new StringBuilder(accountName);
            // Same Append padding and length limit as RemoveAccount.
            account.Append('\0', LMDB_MINIUM_DATA_SIZE - account.Length);

            // The out struct is produced from the native block after the call, so read it only
            // when the result is Success.
            result = eProjGetAccountInfo(account, out accountInfo);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetAccountInfo", "Failed to get account information. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 계정 정보를 설정하는 함수
        /// </summary>
        /// <param name="accountName">계정 이름</param>
        /// <param name="accountInfo">계정 접속 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int SetAccountInfo(string accountName, ref eAccountInfo accountInfo)
        {
            int result = 0;
            StringBuilder account = new StringBuilder(accountName);
            // Same Append padding and length limit as RemoveAccount.
            account.Append('\0', LMDB_MINIUM_DATA_SIZE - account.Length);

            result = eProjSetAccountInfo(account, ref accountInfo);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.SetAccountInfo", "Failed to set account information. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 계정 갯수를 반환하는 함수
        /// </summary>
        /// <param name="count">계정 갯수</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetAccountCount(out int count)
        {
            int result = 0;
            // The count comes straight from the native out parameter; only failures are logged.
            result = eProjGetAccountCount(out count);
            if (result != (int)eProjApiErrorCode.Success)
            {
                Logger.WriteLog("ProjectWizard.GetDeviceCount", "Failed to get device count. error code : " + result, 1);
            }
            return result;
        }

        /// <summary>
        /// 계정 리스트를 반환하는 함수
        /// </summary>
        /// <param name="arrSize">반환할 계정 리스트 크기</param>
        /// <param name="count">계정 갯수</param>
        /// <param name="accountName">계정 이름 리스트</param>
        /// <param name="accountInfo">계정 접속 정보</param>
        /// <returns>0 : 성공 , 0 이외 : 실패(eProjApiErrorCode.cs 참조)</returns>
        public int GetAccountList(int arrSize, out int count, String[] accountName, eAccountInfo[] accountInfo)
        {
            // accountInfo must hold at least arrSize elements because the allocation loop indexes
            // it before the try; accountName is written only on success.
            int result = 0;
            //initialize object
            StringBuilder stringBuilder = new StringBuilder();
            // Two parallel arrays of arrSize unmanaged pointers, names and account blocks.
            IntPtr[] nameBlocks = new IntPtr[arrSize];
            IntPtr[] infoBlocks = new IntPtr[arrSize];

            stringBuilder.Append('\0', LMDB_MINIUM_DATA_SIZE);

            for (int i = 0; i < arrSize; i++)
            {
                // Name buffers as in GetDeviceList.
                nameBlocks[i] = Marshal.StringToHGlobalAnsi(stringBuilder.ToString());
                // Each block is Marshal.SizeOf(eAccountInfo) = 172 bytes.
                infoBlocks[i] = Marshal.AllocHGlobal(Marshal.SizeOf(accountInfo[i]));
            }
            try
            {
                // Enclosed in try so the free loop below runs even if marshaling throws.
                result = eProjGetAccountList(out count, nameBlocks, infoBlocks);
                if (result != (int)eProjApiErrorCode.Success)
                {
                    Logger.WriteLog("ProjectWizard.GetAccountList", "Failed to get account list. error code : " + result, 1);
                }
                else
                {
                    // Copies at most min(accountInfo.Length, arrSize) slots, independent of the
                    // count the native side reports.
                    for (int i = 0; i < accountInfo.Length && i < arrSize; i++)
                    {
                        // Reads each name up to its first zero byte, so an untouched slot becomes
                        // an empty string.
                        accountName[i] = Marshal.PtrToStringAnsi(nameBlocks[i]);
                        accountInfo[i] = (eAccountInfo)Marshal.PtrToStructure(infoBlocks[i], typeof(eAccountInfo));
                    }
                }
            }
            catch (Exception e)
            {
                // An exception becomes code 10000 with count 0 instead of propagating to the
                // caller.
                Logger.WriteLog("ProjectWizard.GetAccountList", e.Message, 1);
                result = (int)eProjApiErrorCode.System;
                count = 0;
            }

            // Frees both blocks of every slot on success or after a caught exception.
            for (int i = 0; i < arrSize; i++)
            {
                Marshal.FreeHGlobal(nameBlocks[i]);
                Marshal.FreeHGlobal(infoBlocks[i]);
            }
            return result;
        }
        #endregion
    }
}
