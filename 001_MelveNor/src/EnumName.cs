using System;
using System.Text;

namespace MelveNor
{
    /// <summary>
    /// Mcs 제품군
    /// </summary>
    public enum McsControllerType
    {
        ///<summary>dEMpro</summary>
        MCD = 0x03,
        ///<summary>sEMpro</summary>
        MCSH = 0x06,
        ///<summary>EMD Series</summary>
        EMD = 0x07,
        ///<summary>cisEMpro</summary>
        MCST = 0x09,
        ///<summary>SMC Series</summary>
        SMCS_RTEX = 0x0A,
        ///<summary>EMD (New Version)</summary>
        New_EMD = 0x0C,
    }

    /// <summary>
    /// 통신 방식
    /// </summary>
    public enum McsComType
    {
        /// <summary>시리얼 통신</summary>
        MCS_COM_TYPE_SERIAL,
        /// <summary>EtherNet TcpIp  통신</summary>
        MCS_COM_TYPE_TCPIP,
        /// <summary>EtherNet Udp  통신</summary>
        MCS_COM_TYPE_UDP,
        /// <summary>CANopen 통신</summary>
        CANOpen,
        Serial = MCS_COM_TYPE_SERIAL, Ethernet = MCS_COM_TYPE_UDP, Network = MCS_COM_TYPE_UDP,
    }

    /// <summary>
    /// 통신 연결 방식
    /// </summary>
    public enum McsComStatus
    {
        /// <summary>연결 끊김</summary>
        DISCONNECTED,
        /// <summary>연결됨</summary>
        CONNECTED,
        /// <summary>연결중</summary>
        CONNECTING,
        /// <summary>연결 끊는중</summary>
        DISCONNECTING,
        Disconnected = DISCONNECTED, Connected = CONNECTED, Seeking = CONNECTING, Disconnecting = DISCONNECTING
    }

    /// <summary> Frame Acknoledge 방식 </summary>
    internal enum McsComProfileStatus
    {
        /// <summary>
        /// No member has value 1, so a raw 1 cast to this type matches none of these names.
        /// </summary>
        Stop = 0,
        Wait = 2,
        Ready = 3,
        Normal = 4,
        Complete = 5,
    }

    /// <summary> Profile 데이타를 읽지 않는 Profile 상태 (ETC 4번 값) </summary>
    internal enum ProfileModeOnlyStatus
    {
        /// <summary> 시작/끝 위치만 기록 </summary>
        BeginEndPoses = 1,
    }

    /// <summary>Plc Program Number</summary>
    public enum PlcProgNo
    {
        /// <summary>회로 프로그램의 시작 번호</summary>
        StartNo = 251,
        /// <summary>Controller용 Plc Program</summary>
        Scan = 254,
        /// <summary>Interrupt용 Plc Program</summary>
        Int = 252
    }

    /// <summary>
    /// Only 0 and 1 are named, and any other cast value falls outside both members.
    /// </summary>
    public enum McsProgramType
    {
        Mc = 0,
        Emd = 1,
        JobProgram = Emd, Job = Emd,
    }
    /// <summary>
    /// File Error 정의
    /// </summary>
    public enum FileErrorCode
    {
        /// <summary>
        /// Here 0 is success and failures are positive, while McsErrorCode uses 0 and negative
        /// values, so the two cannot share one return value unambiguously.
        /// </summary>
        Success = 0,
        PathTooLong = 1,
        InvalidFileName = 2,
        NotAuthorization = 3,
        ArgumentIsNull = 4,
        AccessDenied = 5,
        FileNotExist = 6,
        InvalidFormat = 7,
        FailedToBackup = 8
    }

    /// <summary>
    /// Members are numbered implicitly: Xml 0, Xls 1, Controller 2, Txt 3. Inserting a member
    /// shifts every later value.
    /// </summary>
    public enum FileType { Xml, Xls  , Controller,
        /// <summary>
        /// MCT 병합용
        /// </summary>
        Txt,
    }

    #region Motion Profile Type
    ///<summary>
    /// 보간속도 설정 방식 
    ///</summary>
    public enum VelocityUnit
    {
        /// <summary> 분당 속도 (mm/min) </summary>
        MmPerMin = 0,
        /// <summary> 초당 속도 (mm/sec) </summary>
        MmPerSec = 1,
        /// <summary> 인치 단위 속도 </summary>
        InchPerMm = 2,
        /// <summary> 분당 회전속도 (rev/min) </summary>
        RevPerMin = 3,
        /// <summary>초당 펄스 (pulse/sec) </summary>
        PulsePerSec = 4
    };
    #endregion

    #region Operation Option
    ///<summary>
    /// 운전 옵션
    ///</summary>
    [Flags]
    public enum OperationOption
    {
        /// <summary>1회 동작 운전</summary>
        SingleBlock = 1,
        /// <summary>공회전(Machine Release)</summary>
        DryRun = 2,
        /// <summary>스킵 운전</summary>
        BlockSkip = 4,
        /// <summary>머신락(Machine Lock) 운전</summary>
        MachineLock = 8,
        /// <summary>보조기능 Lock 운전</summary>
        AuxFunctionLock = 16,
        /// <summary>운전정지</summary>
        Emergency = 32,
        /// <summary>급속운전</summary>
        Rapid = 256,
    }

    /// <summary> MCS 운전 모드 정보 </summary>
    public enum McsOperationMode
    {
        /// <summary>
        /// Members are numbered implicitly from 0, so NULL is 7 and default(McsOperationMode) is
        /// AUTO, not NULL.
        /// </summary>
        AUTO,
        JOG,
        STEP,
        ORG,
        MPG,
        MDI,
        DNC,
        NULL,
        Auto = AUTO, Jog = JOG, Step = STEP, Org = ORG, Mpg = MPG, Mdi = MDI, Dnc = DNC
    }

    /// <summary> MCS 통신 오류 </summary>
    public enum McsErrorCode
    {
        /// <summary> 오류 없음 </summary>
        MCS_PRTC_ERROR_SUCCESS = 0,
        /// <summary> DLL이 이미 초기화 됨 </summary>
        MCS_PRTC_ERROR_INIT_ALREADY = -1,
        /// <summary> DLL 초기화 실패 </summary>
        MCS_PRTC_ERROR_INIT_NOT = -2,
        /// <summary> 컨트롤러 연결 오류 </summary>
        MCS_PRTC_ERROR_CONNECT = -3,
        /// <summary> 컨트롤러 연결 끊기 오류 </summary>
        MCS_PRTC_ERROR_DISCONNECT = -4,
        /// <summary> 컨트롤러가 이전에 연결 을 끊는중(Drop) 오류 </summary>
        MCS_PRTC_ERROR_DISCONNECTING = -5,
        /// <summary> 통신 중 오류(올바르지 않은 프레임 데이터 수신 등) </summary>
        MCS_PRTC_ERROR_COMMUNICATE = -6,
        /// <summary> 통신 방식 오류 </summary>
        MCS_PRTC_ERROR_COMTYPE = -7,
        /// <summary> 함수에 전달된 인수가 잘못됨 </summary>
        MCS_PRTC_ERROR_INVALID_PARAMETER = -10,
        /// <summary> 로직 논리 오류</summary>
        MCS_PRTC_ERROR_LOGIC = -11,
        /// <summary> 데이타 수신 버퍼 넘침 오류 </summary>
        MCS_PRTC_ERROR_OVERFLOW_DATA_BUFFER = -12,
        /// <summary> 컨트롤러에서 올바르지 않은 명령어를 수신받음 </summary>
        MCS_PRTC_ERROR_FRAME_NACK = -20,
        /// <summary> 잘못된 STARTBYTE 오류발생 </summary>
        MCS_PRTC_ERROR_FRAME_INVALID_STARTBYTE = -21,
        /// <summary> 잘못된 ENDBYTE 오류발생 </summary>
        MCS_PRTC_ERROR_FRAME_INVALID_ENDBYTE = -22,
        /// <summary> 잘못된 명령어 프레임 수신 오류</summary>
        MCS_PRTC_ERROR_FRAME_INVALID_COMMAND = -23,
        /// <summary> 수신된 프레임의 체크섬 불일치 오류 </summary>
        MCS_PRTC_ERROR_FRAME_INVALID_CHECKSUM = -24,
        /// <summary> 수신된 프레임의 길이 불일치 오류 </summary>
        MCS_PRTC_ERROR_FRAME_INVALID_LENGTH = -25,
        /// <summary> 수신된 프레임의 일련번호 불일치 오류 </summary>
        MCS_PRTC_ERROR_FRAME_INVALID_SEQUENCE = -26,
        /// <summary> mcsProtocolOpenDevice()  4번째 인수에 잘못된 Device Type(SMC,EMD,EMD II,DEMPRO)이 입력됨 </summary>
        MCS_PRTC_ERROR_DEVICE_TYPE = -50,
        /// <summary> 통신 로그 설정 오류 </summary>
        MCS_PRTC_ERROR_SET_LOG = -100,
        /// <summary> 파일 또는 디렉터리 조회 실패 </summary>
        MCS_PRTC_ERROR_GET_DIR = -101,
        /// <summary> 파일 리스트 버퍼 크기 초과 </summary>
        MCS_PRTC_ERROR_OVERFLOW_DIR_BUFFER = -102,
        /// <summary> 내부 시스템 오류 </summary>
        MCS_PRTC_ERROR_SYSTEM = -1000,
    };

    /// <summary> 통신 Item 처리 결과 (0 = 성공, 그 외는 통신 끊김 처리) </summary>
    public enum ErrorCode
    {
        /// <summary> 오류 없음 </summary>
        None = (int)McsErrorCode.MCS_PRTC_ERROR_SUCCESS,
        /// <summary> 컨트롤러 연결 안됨 </summary>
        ControllerNotConnected = (int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT,
        /// <summary> 잘못된 인수 </summary>
        ArgumentError = (int)McsErrorCode.MCS_PRTC_ERROR_INVALID_PARAMETER,
        /// <summary> 지원하지 않는 명령 </summary>
        NoSupportCommand = (int)McsErrorCode.MCS_PRTC_ERROR_LOGIC,
    }

    /// <summary> Logger.WriteLog 의 logLevel 값 (클수록 상세) </summary>
    public static class LogMessageType
    {
        /// <summary> 오류 </summary>
        public const uint Error = 1;
        /// <summary> 경고 </summary>
        public const uint Warning = 2;
    }

    /// <summary> MCS File Status 정보 </summary>
    public enum McFileStatus
    {
        /// <summary> 정상 </summary>
        Normal = 0,
        /// <summary> Locked </summary>
        Locked = 1, // Lock 상태 Error
        /// <summary> 통신 에러 </summary>
        ErCom = 2,  // 통신 중 오류(올바르지 않은 프레임 데이터 수신 등) 
        /// <summary> 스탭 에러 </summary>
        ErStep = 3,
        /// <summary> Locked1 </summary>
        Locked1 = 0xFF, // Lock 상태 Error
    };
    /// <summary> MCS Manual Pulse Genator Channel 옵션 정보  </summary>
    public enum McsMpgOption
    {
        /// <summary> Setting Data 전체 Clear </summary>
        Clear = 100,
    }
    /// <summary> MCS File Format Error 정보 </summary>
    public enum McsFileFormatErrorCode : int
    {
        /// <summary>파일 형식에 오류가 없습니다.</summary>
        McsFileSuccess = 0,
        /// <summary>과거버전의 파일입니다.(파일 내부에 추가된 내역이 없어 현재 버전으로 전환시 오류발생 가능)</summary>
        McsFileObsolete = 1,
        /// <summary>파일의 제어기와 Profile 의 제어기가 다릅니다.</summary>
        McsFileControllerMismatch = 2,
        /// <summary>파일 형식에 오류가 있습니다.(일부 내용이 파일에는 기록되었지만 값이 의미없습니다.)</summary>
        McsFileInvalidFormat = 3,
        /// <summary>파일의 축 구성과 Profile 의 축 구성이 다릅니다.(축 수, 각 축 종류, 각 축 번호)</summary>
        McsFileAxisMismatch = 4
    };
    /// <summary> MCS Profile Status 값 </summary>
    public enum McsProfileStateCommand
    {
        /// <summary> 정지 </summary>
        Stop = 0x2,
        /// <summary> 데이타 없음 </summary>
        NoData = 0x1,
        /// <summary> 하드웨어 지령속도 </summary>
        HwCommandVelocity = 0x10001,
        /// <summary> 지령속도 </summary>
        CommandVelocity = 0x20001,
        /// <summary> 실제속도 </summary>
        ActVelocity = 0x30001,
        /// <summary> 지령회전 </summary>
        CommandRpm = 0x40001,
        /// <summary> 실제회전 </summary>
        ActualRpm = 0x50001,
        /// <summary> 위치 오차 </summary>
        ErrorPulse = 0x60001
    };
    /// <summary> MCS Error Position Type 값 </summary>
    public enum McsErrorPositionType
    {
        /// <summary> 지령거리  </summary>
        ErrorDistance,
        /// <summary> 지령거리(펄스) </summary>
        ErrorPulse,
        /// <summary> 인코더 위치  </summary>
        EncoderPosition,
        /// <summary> 인코더 거리(펄스)</summary>
        EncoderPulse,
    };
    /// <summary> MCS 축별 IO 상태 </summary>
    public struct AxisIo
    {
        /// <summary>
        /// As a struct it is copied on assignment, so changing a field on a copy read from a list
        /// or property leaves the stored value unchanged. default(AxisIo) has every flag false.
        /// </summary>
        public bool ServoOn;    // server on (출력)
        public bool ServoReady; // servo ready (입력)
        public bool ServoAlarm; // servo alarm (입력)
        public bool Origin;     // 원점 (입력)
        public bool LimitP;     // SOFTWEAR LIMIT+(CW) (입력)
        public bool LimitN;     // SOFTWEAR LIMIT-(CCW) (입력)
    };
    /// <summary> MCS 속도단위 </summary>
    public enum ApiVelocityUnit
    {
        /// <summary>분당 이송속도 (mm/min) </summary>
        MmPerMin,
        /// <summary>분당 회전속도 (rev/min) </summary>
        Rpm,
        /// <summary>초당 이송속도 (mm/sec) </summary>
        MmPerSec,
        /// <summary>초당 펄스 (pulse/sec)</summary>
        Pps
    };
    /// <summary> MCS 속도종류 </summary>
    public enum ApiVelocityType
    {
        /// <summary>지령속도</summary>
        Command = 0,
        /// <summary>실제속도</summary>
        Encoder = 1
    };
    /// <summary> POSITION 표시단위  </summary>
    public enum DispUnitPos
    {
        /// <summary>
        /// Each value equals the digit in its name, so (int)pt4 is 4. There is no zero member, so
        /// default(DispUnitPos) is not one of these names.
        /// </summary>
        pt3 = 3,
        pt4 = 4,
        pt5 = 5
    };
    /// <summary> VELOCITY 표시단위  </summary>
    public enum DispUnitVel
    {
        /// <summary>
        /// Values start at 0, so an uninitialized field reads as pt0.
        /// </summary>
        pt0 = 0,
        pt1 = 1,
        pt2 = 2
    };
    #endregion Motion Profile Type

    /// <summary> Comm Channel Type 값 </summary>
    public enum ComChannelType
    {
        /// <summary> 채널정보 없음 </summary>
        NotUsed,
        /// <summary> RS-232 </summary>
        Rs232,
        /// <summary> RS-422 </summary>
        Rs422,
        /// <summary> RS-485 </summary>
        Rs485,
        /// <summary> RS-232, RS-422 (사용중) </summary>
        Rs232_422,
        /// <summary> RS-232, RS-485 (사용중) </summary>
        Rs232_485,
        /// <summary> Ethernet </summary>
        Ethernet
    }
    /// <summary>
    /// Decimal to XVar are 0 to 5 by position, String is fixed at 10 and None at -1. Values 6 to 9
    /// are unnamed, and reordering the first six changes their numbers.
    /// </summary>
    public enum EmdArgFormat
    {    // EMD 명령줄 인자 형식
        /// <summary> 10진수값 </summary>
        Decimal,
        /// <summary> Local 변수 </summary>
        LVar,
        /// <summary> Position 변수 </summary>
        PVar,
        /// <summary> Bit 변수 </summary>
        BVar,
        /// <summary> Monitoring 변수 </summary>
        MVar,
        /// <summary> Extern 변수 </summary>
        XVar,
        /// <summary> String </summary>
        String = 10,
        /// <summary> //주석 </summary>
        None = -1,
    };

    /// <summary> Ini File Accessor </summary>
    public static class Ini
    {
        /// <summary>
        /// Without a CharSet, strings marshal as ANSI, so characters outside the system code page
        /// are not kept. A filePath with no directory part is looked up in the Windows directory,
        /// so pass a full path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// size counts characters and must not exceed retVal's capacity. def is copied when the key
        /// is absent, and the return value is the number of characters copied.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
    }
}
