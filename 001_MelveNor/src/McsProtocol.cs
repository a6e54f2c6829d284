#pragma warning disable 1591 // 공개되어 표시되는 멤버에 대한 XML 주석이 없습니다.
using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;

namespace MelveNor
{
    public partial class McsProtocol
    {
        #region DllImports

        /// <summary>
        /// Every entry binds to PrinoRexDevice.dll lazily. The library is loaded on the first call,
        /// not when the class loads, so a missing file surfaces as DllNotFoundException and a
        /// 32/64-bit mismatch as BadImageFormatException at that call. Cdecl must match the export,
        /// because a wrong convention unbalances the stack. None of these entries takes a
        /// connection handle, so every McsProtocol instance in the process reaches the same native
        /// state.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsInitBySerial(ushort comPortNo, uint baudRate, [MarshalAs(UnmanagedType.I1)] bool useLog = false, StringBuilder logPath = null);

        /// <summary>
        /// The address goes in as four separate ints, ipAddr1 to ipAddr4, rather than as one string
        /// or one packed int. The defaults differ from mcsInitBySerial: useLog defaults to true
        /// here and false there, so a call that omits it turns logging on only for Ethernet. A null
        /// logPath reaches native code as a null pointer. The value behind ethernetType's default
        /// of 2 is not explained here, so pass it as it stands.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsInitByEthernet(int ipAddr1, int ipAddr2, int ipAddr3, int ipAddr4, uint port, ushort ethernetType = 2, [MarshalAs(UnmanagedType.I1)] bool useLog = true, StringBuilder logPath = null);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsDestroy();

        /// <summary>
        /// The return is marshaled as a one-byte bool (I1). Without that attribute the runtime
        /// would read a four-byte Win32 BOOL, and stray upper bytes from the native side could turn
        /// a false into true.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        protected static extern bool mcsIsLoggable();

        /// <summary>
        /// logPath carries no MarshalAs, so it falls back to the DllImport default CharSet, which
        /// is Ansi. It therefore travels as an ANSI char buffer, the same as the explicitly
        /// LPStr-marked StringBuilders further down.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetLoggable([MarshalAs(UnmanagedType.I1)] bool use, StringBuilder logPath);

        /// <summary>
        /// This getter and the three that follow hand their value back as the return itself rather
        /// than through an out parameter. The matching setters take uint while the getters return
        /// int, so a wrapper that round-trips a value has to cast between the two.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetTrySendCount();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetTrySendCount(uint trySendCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetTimeoutToReply();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetTimeoutToReply(uint timeOut);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetApiVersion();

        /// <summary>
        /// An out int passes the address of one managed int to native code, and the wrapper reads
        /// it once the call returns. Every "Get...System" entry below shares this single-int shape.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetFileSystem(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetHardwareVersion(out int version);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetEtcSystem(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetParameterSystem(out int data);

        /// <summary>
        /// This is the per-axis form: paramNo chooses the parameter, axisNo is a signed int, and
        /// the value arrives through data. mcsWriteParameter has the same order of arguments but
        /// takes data by value.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsReadParameter(uint paramNo, int axisNo, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsWriteParameter(uint paramNo, int axisNo, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsReadParameters(uint paramNo, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsWriteParameters(uint paramNo, out int data);

        /// <summary>
        /// Native code writes ANSI text into the StringBuilder's buffer, and the marshaller copies
        /// it back up to the first null. The builder must be created with at least bufferSize
        /// capacity before the call, for example new StringBuilder(256) with bufferSize 256.
        /// Otherwise the native side is told it has more room than it was given.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsReadStringParametersA(uint paramNo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder data, int bufferSize);

        /// <summary>
        /// This is the UTF-16 twin of the A entry above. The only difference is the char width
        /// marshaled for data, so the builder must be sized for wide text.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsReadStringParametersW(uint paramNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder data, int bufferSize);

        /// <summary>
        /// Here the StringBuilder is input only, and count travels next to it rather than a buffer
        /// size. The marshaller still passes a char pointer, so the text to send must already be in
        /// the builder when the call is made.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsWriteStringParametersA(uint paramNo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder data, int count);

        /// <summary>
        /// CharSet.Unicode only restates what the LPWStr on the parameter already forces. The
        /// explicit MarshalAs governs that argument, so this binding marshals exactly like the
        /// other W entries, which lack the CharSet.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsWriteStringParametersW(uint paramNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder data, int count);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsFlushFlashMemory();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetComChannelSystem(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcTimerCounterSystem(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcRuntime(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcWatchDog(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetPlcWatchDog(out int data);

        /// <summary>
        /// When a caller omits the trailing arguments, multiCh is false and comCh is 0. The Set
        /// counterpart below has the same defaults.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcComChannel(out int data, [MarshalAs(UnmanagedType.I1)] bool multiCh = false, int comCh = 0);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetPlcComChannel(out int data, [MarshalAs(UnmanagedType.I1)] bool multiCh = false, int comCh = 0);

        /// <summary>
        /// Each array element is marshaled as an ANSI char pointer. [In, Out] sends the strings and
        /// copies the element strings back after the call. No length goes with the array, so the
        /// caller must create it with the element count the native side expects. Missing optional
        /// arguments default to false, 0 and false.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcMasterTableP(int tableNo, [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] data, [MarshalAs(UnmanagedType.I1)] bool multiCh = false, int comCh = 0, [MarshalAs(UnmanagedType.I1)] bool useEthernet = false);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetPlcMasterTableP(int tableNo, [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] data, [MarshalAs(UnmanagedType.I1)] bool multiCh = false, int comCh = 0, [MarshalAs(UnmanagedType.I1)] bool useEthernet = false);

        /// <summary>
        /// Outputs and inputs are interleaved. read, enable, nodeAddr and length come back, then
        /// come the two caller buffers, then the inputs comCh, multiCh and useEthernet, then four
        /// more outputs. Arguments therefore cannot be reordered without breaking the binding.
        /// targetAddr has no MarshalAs but still goes as ANSI under the default CharSet. ip here is
        /// a single int, unlike the four ints taken by mcsInitByEthernet.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcMasterTable2(int tableNo, [MarshalAs(UnmanagedType.I1)] out bool read, [MarshalAs(UnmanagedType.I1)] out bool enable, out int nodeAddr, out int length, StringBuilder targetAddr, [MarshalAs(UnmanagedType.LPStr)] StringBuilder internalAdd, int comCh, [MarshalAs(UnmanagedType.I1)] bool multiCh, [MarshalAs(UnmanagedType.I1)] bool useEthernet, out int protocol, out int ip, out int port, out int ethernetType);

        /// <summary>
        /// This mirrors mcsGetPlcMasterTable2 with the same argument order, but every scalar is
        /// passed by value. The two StringBuilders must already hold the text to send.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetPlcMasterTable2(int tableNo, [MarshalAs(UnmanagedType.I1)] bool read, [MarshalAs(UnmanagedType.I1)] bool enable, int nodeAddr, int length, StringBuilder targetAddr, [MarshalAs(UnmanagedType.LPStr)] StringBuilder internalAdd, int comCh, [MarshalAs(UnmanagedType.I1)] bool multiCh, [MarshalAs(UnmanagedType.I1)] bool useEthernet, int protocol, int ip, int port, int ethernetType);

        /// <summary>
        /// No buffer size goes with comment, so the capacity of the StringBuilder passed in is the
        /// only room native code is handed. fileInfo returns one int through out.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetProgramInfoByDirectoryNo(int dirNo, out int fileInfo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder comment);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetProgramInfoByFileNo(int fileNo, out int fileInfo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder comment);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsLockProgram(int fileINo);

        /// <summary>
        /// The program text comes back as a raw native pointer rather than a managed string. The
        /// caller must read it with a Marshal.PtrToString method that matches its encoding.
        /// mcsDeleteCharArr further down is the binding here that accepts such a pointer back.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsLoadProgram(int fileNo, out IntPtr program);

        /// <summary>
        /// Unlike mcsLoadProgram, this form copies into a caller-supplied buffer of bufferSize and
        /// separately reports a size through programSize. The StringBuilder capacity has to be at
        /// least bufferSize.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsLoadProgramA(int fileNo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder program, int bufferSize, out int programSize);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsLoadProgramW(int fileNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder programBuffer, int bufferSize, out int programSize);

        /// <summary>
        /// This entry takes no arguments and returns a one-byte bool, as mcsCheckSavingProgram does
        /// below. Its I1 marking keeps the upper bytes of a four-byte BOOL from being read.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        protected static extern bool mcsCheckLoadingProgram();

        /// <summary>
        /// The length travels explicitly as programLen. The marshaller still appends a terminating
        /// null when it converts the builder, so native code receives both the length and a
        /// terminated string.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSaveProgramA(int fileNo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder programData, int programLen);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSaveProgramW(int fileNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder programData, int programLen);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        protected static extern bool mcsCheckSavingProgram();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsCompilePlcProgram(int fileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsDeleteProgram(int fileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetProgramCommentA(int fileNo, [MarshalAs(UnmanagedType.LPStr)] StringBuilder comment, int commentLen);

        /// <summary>
        /// This is the wide-char form of mcsSetProgramCommentA. commentLen is passed alongside, as
        /// programLen is for the save entries.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetProgramCommentW(int fileNo, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder comment, int commentLen);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsCopyProgram(int srcFileNo, int dstFileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsInitProgram();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsChangeProgramNumber(int srcFileNo, int dstFileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetOperationProgramNumber(int fileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetOperationProgramChannel(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetOperationProgramChannelEx(int channelNo, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsOpenEmdProgram(int fileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsCloseEmdProgram();

        /// <summary>
        /// data is a single out int while count is passed separately. A wrapper reads exactly one
        /// int back from this binding.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsReadEmdProgramLine(out int data, int count);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsWriteEmdProgramLine(out int data, int count);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsDeleteEmdProgram(int fileNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsCheckEmdProgramIsOpen(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetEmdProgramEtc(int pointCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetEmdProgramEtc(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetOperationMode(out int mode);

        /// <summary>
        /// The setter takes uint while mcsGetOperationMode returns the mode through an out int. A
        /// mode read from one must be cast before it can be passed to the other.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetOperationMode(uint mode);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetOperationOption(out int option);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetOperationOption(int option);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetETC(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetOverride(out int data);

        /// <summary>
        /// channelNo defaults to 0, so calling this entry and the Start/Stop auto-operation entries
        /// with no arguments targets channel 0.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsResetOperation(int channelNo = 0);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsStartAutoOperation(int channelNo = 0);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsStopAutoOperation(int channelNo = 0);

        /// <summary>
        /// direction is sent as a one-byte bool, so true and false reach native code as 1 and 0.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsStartJogOperation(int axisNo, [MarshalAs(UnmanagedType.I1)] bool direction);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsStopJogOperation();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsStartStepOperation(int axisNo, int position);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetMpgPort(int axisNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetMpgMultiply(int multiply);

        /// <summary>
        /// This is the MDI counterpart of mcsSaveProgramA, with no file number. The text and its
        /// length are passed as for the program save entries.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSaveMdiProgramA([MarshalAs(UnmanagedType.LPStr)] StringBuilder program, int programLen);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSaveMdiProgramW([MarshalAs(UnmanagedType.LPWStr)] StringBuilder program, int programLen);

        /// <summary>
        /// sendDataLen is a ushort, so one call can declare at most 65,535. Longer data needs
        /// several calls, and the one-byte lastSendData flag marks the final one. bufferSize is
        /// written back by native code through out.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSendDncFrame(uint sequence, [MarshalAs(UnmanagedType.LPStr)] StringBuilder program, ushort sendDataLen, out int bufferSize, [MarshalAs(UnmanagedType.I1)] bool lastSendData);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetVelocity(out int velocity, int unit, int type);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPosition(out int position);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetMachinePosition(out int position);

        /// <summary>
        /// type defaults to 0 when omitted. The other position getters take no such selector.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetEncorderPosition(out int position, int type = 0);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetAuxPosition(out int position);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetDistancePosition(out int position);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetMaxMoveErrorValue(out int value);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetAvgMoveErrorValue(out int value);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetAxisIoData(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetAnalogInput(out int data, int inputNo, int inputCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetAnalogOutput(out int data, int inputNo, int inputCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetSpindle(out int data, int inputNo, int inputCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetAnalogInput(out int data, int inputNo, int inputCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetAnalogOutput(out int data, int inputNo, int inputCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetSpindle(out int data, int inputNo, int inputCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetComPortStatus(out int data, int bufferSize, int portNo, int portCount);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetComPortSendCount(int data, int portNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetComPortRecvCount(int data, int portNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetComPortErrorRecvCount(int data, int portNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsClearComPortAllCounts(int portNo);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetMotionProfileState(int axisNo, int samplingTime, int stateCommand);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetMotionProfileData(out int data, int index);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetVariableSystem(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPlcPointSystem(out int data);

        /// <summary>
        /// The value comes back twice: as a double through data and as text in hexData. hexData has
        /// no MarshalAs, so its elements marshal as ANSI pointers under the default CharSet, and
        /// the array has to be allocated before the call.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetLVariableP(int address, out double data, [In, Out] string[] hexData);

        /// <summary>
        /// The setter takes the double by value, so no hex form is involved on the write path.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetLVariable(int address, double data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetEVariable(int address, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetEVariable(int address, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetXyPoint(int addressX, int addressY, out int data);

        /// <summary>
        /// Every single-point setter, for X, Y, Q, M, D, F, T and C, shares the (address, bit,
        /// data) shape, so one wrapper pattern can drive all of them.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetYPoint(int address, int bit, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetXPoint(int address, int bit, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetIqPoint(int address, int addressQ, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetQPoint(int address, int bit, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetMPoint(int address, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetMPoint(int address, int bit, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetDPoint(int address, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetDPoint(int address, int bit, int data);

        /// <summary>
        /// Four separate addresses feed one call, yet only a single int returns through data.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetTcfPoint(int addressF, int addressTPTC, int addressCPCC, int addressTC, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetFPoint(int address, int bit, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetTPoint(int address, int bit, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetCPoint(int address, int bit, int data);

        /// <summary>
        /// DllImportAttribute is the same attribute as DllImport, because C# lets the Attribute
        /// suffix be dropped. These entries bind exactly like the others. isWord defaults to false
        /// when omitted.
        /// </summary>
        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetDataFromVirtualTable(uint address, uint dataCount, out int data, [MarshalAs(UnmanagedType.I1)] bool isWord = false);

        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetDataToVirtualTable(uint address, uint datatCount, out int data, [MarshalAs(UnmanagedType.I1)] bool isWord = false);

        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsAndDataToVirtualTable(uint address, uint dataCount, out int data);

        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsOrDataToVirtualTable(uint address, uint dataCount, out int data);

        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsFillDataToVirtualTable(uint address, uint dataCount, int data);

        /// <summary>
        /// data is an array of raw pointers. The marshaller passes the pointer values themselves,
        /// not the memory they point to, so each one must address native memory the caller has
        /// allocated. That memory must stay valid through the call and be freed by the caller
        /// afterwards.
        /// </summary>
        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetMultiDataFromVirtualTable(uint addressCount, out uint address, out uint dataCount, IntPtr[] data);

        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetMultiDataToVirtualTable(uint addressCount, out uint address, out uint dataCount, IntPtr[] data);

        [DllImportAttribute("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsFillMultiDataToVirtualTable(uint addressCount, out uint address, out uint dataCount, IntPtr[] data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetDataFromSystemMemory(int address, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetDataFromSystemMemoryEx(int address, int dataCount, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetDataToSystemMemory(int address, out int data);

        /// <summary>
        /// Unlike mcsSetDataToSystemMemory, which passes data through out, this Ex form sends the
        /// value by value.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetDataToSystemMemoryEx(int address, int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsInitFlashMemory();

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsVerifyFlashMemory(int startAddress, int targetAddress, int fileSize, int type, out int data);

        /// <summary>
        /// All four arguments are plain ints, so a file size must fit in int.MaxValue. A negative
        /// value reaches native code unchanged.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsCopyRamToFlashMemory(int startAddress, int targetAddress, int fileSize, int type);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsMultiLineByVirtualTable(int dataCount, out int address);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetAlarmHistroy(int alarmNo, out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsInitAlarmHistroy(int alarmNo);

        /// <summary>
        /// Both flags are one-byte bools. xUpdate defaults to false, so mcsSetPlcAction(true) alone
        /// sends xUpdate as 0.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetPlcAction([MarshalAs(UnmanagedType.I1)] bool on, [MarshalAs(UnmanagedType.I1)] bool xUpdate = false);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetLockPassword(out int password);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetLockPassword(int password);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetLockPasswordEx(out int password);

        /// <summary>
        /// The Ex setter takes separate read and write values, while mcsGetLockPasswordEx hands
        /// back only one int through out.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetLockPasswordEx(int readPassword, int writePassword);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetPowerStatus(out int data);

        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsSetPowerStatus();

        /// <summary>
        /// This is the only binding that returns nothing, so a wrapper gets no result from it. It
        /// takes a raw pointer of the kind mcsLoadProgram hands out.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern void mcsDeleteCharArr(IntPtr charPointer);

        /// <summary>
        /// errorText is an ANSI buffer that must have at least bufferSize capacity before the call,
        /// the same rule as the other sized string reads.
        /// </summary>
        [DllImport("PrinoRexDevice.dll", CallingConvention = CallingConvention.Cdecl)]
        protected static extern int mcsGetErrorOccuredProgramCode([MarshalAs(UnmanagedType.LPStr)] StringBuilder errorText, int bufferSize);

        #endregion

        /// <summary>
        /// This field is protected, so subclasses can create and cancel it. It is null until
        /// assigned, so calling Cancel or reading Token before then throws NullReferenceException.
        /// </summary>
        protected CancellationTokenSource CommunicationTaskWorkerCancelSource;
        /// <summary>
        /// These settings live on each instance, while the native library state is process-wide.
        /// Two instances can therefore hold different port numbers yet reach the same native
        /// connection. The ushort matches mcsInitBySerial's comPortNo, so no cast is needed.
        /// </summary>
        private ushort _comPortNo;
        private McsComType _comType;
        /// <summary>
        /// A uint, the same type as mcsInitBySerial's baudRate, so the value can be passed straight
        /// through.
        /// </summary>
        private uint _baudrate;
        /// <summary>
        /// This field is protected and starts at 0 until something assigns it. Any loop over axes
        /// bounded by it runs zero times before then.
        /// </summary>
        protected int _maxAxisCount;
    }
}
