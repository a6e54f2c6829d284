/*
 * Keeps a live model of a motion controller that it reaches through McsProtocol calls.
 * StartCommunication runs CommunicationThread on a long-running task, which connects over UDP or
 * serial and reads the controller's sizes and layout once in GetControllerInformation. It then
 * runs queued McsComItem work one at a time until the task is cancelled. Other threads only add
 * work through EnqueueComItem: the port-status timer, ProfileTask's "GetETC" polling and outside
 * callers. The per-axis and variable arrays are resized or rebuilt during that first read, so axis
 * data is only sized after a successful connect. Most state fields are internal or have internal
 * setters, so other code in the assembly can write them directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;
using Timer = System.Timers.Timer;

namespace MelveNor
{
    public class McsCommunicator : McsProtocol
    {
        /// <summary>
        /// Ten alarm entries, handed out as a copy by AlarmHistory.
        /// </summary>
        internal int[] _alarmHistory = new int[10];
        /// <summary>
        /// Passed with UseLog to InitByEthernet or InitBySerial when the loop connects.
        /// </summary>
        public StringBuilder LogPath { get; set; }
        /// <summary>
        /// Holds the text of the current connection step, so a caller can show progress. It is not
        /// reset afterwards, so after a successful connect it still reads "Read ProgramInfo".
        /// </summary>
        public string ConnectionStatus { get; private set; }
        public bool UseLog { get; set; } = true;
        /// <summary>
        /// True only while ProgramList reads the program directory near the end of
        /// GetControllerInformation.
        /// </summary>
        public bool IsReadDirectory { get; private set; }
        public McsPassword Password { get; private set; } = new McsPassword();
        /// <summary>
        /// When true, any work item that returns a nonzero code cancels the loop, and the loop's
        /// teardown then disconnects.
        /// </summary>
        public bool AutoDisconnect { get; set; } = true;

        public int Power { get; internal set; }
        public McsProgramList ProgramList;
        /// <summary>
        /// Sized by the MaxComChannelCount setter, and null until that setter is given a nonzero
        /// count.
        /// </summary>
        public McsComPortStatus[] McsComPorts;

        public McsOperationMode OperationMode { get; internal set; } = McsOperationMode.NULL;
        /// <summary>
        /// Word 0 holds the mode flags tested by the properties below. Word 1 is the current
        /// program number, word 2 the feed override and word 3 the rapid override.
        /// </summary>
        public int[] OperationOptionStatus { get; protected set; } = new int[4];
        public ProgramStatus AutoModeStatus { get; internal set; }

        /// <summary>
        /// Each flag tests one bit of word 0. For example, a word 0 of 0x21 makes SingleBlock and
        /// Emergency true and all the others false.
        /// </summary>
        public bool ScanPlcON => (OperationOptionStatus[0] & 0x4000) != 0;
        public bool IntPlcON => (OperationOptionStatus[0] & 0x1000) != 0;
        public bool XpointByHw => (OperationOptionStatus[0] & 0x800) != 0;
        public bool SingleBlock => (OperationOptionStatus[0] & 0x01) == 0x01;
        public bool DryRun => (OperationOptionStatus[0] & 0x02) == 0x02;
        public bool BlockSkip => (OperationOptionStatus[0] & 0x04) == 0x04;
        public bool MachineLock => (OperationOptionStatus[0] & 0x08) == 0x08;
        public bool AuxFunctionLock => (OperationOptionStatus[0] & 0x10) == 0x10;
        public bool Emergency => (OperationOptionStatus[0] & 0x20) == 0x20;
        public bool RapidMode => (OperationOptionStatus[0] & 0x100) == 0x100;

        public int CurrentProgramNo => OperationOptionStatus[1];
        public int FeedOverride => OperationOptionStatus[2];
        public int RapidOverride => OperationOptionStatus[3];
        public int CurrentAlarmNo { get; internal set; }
        public int CurrentAlarmInfo { get; internal set; }
        public int ProfileStatus { get; internal set; }
        public int OperationVelocity { get; internal set; }
        public int CurrentLineNo { get; internal set; }
        /// <summary>
        /// The per-axis getters return a clone, so writing to the returned array does not change
        /// the stored values. The clone throws while the backing array is still null, that is,
        /// until MaxAxisCount has been set to a nonzero value.
        /// </summary>
        public int[] Positions
        {
            get => _positions.Clone() as int[];
            private set => _positions = value;
        }
        public int[] EncoderPositions
        { 
            get => _encoderPositions .Clone() as int[];
            private set => _encoderPositions = value; 
        }
        public int[] EncoderPulse
        {
            get => _encoderPulse.Clone() as int[];
            private set => _encoderPulse = value;
        }
        public int[] ErrorDistance
        {
            get => _errorDistance.Clone() as int[];
            private set => _errorDistance = value;
        }
        public int[] ErrorPulse
        {
            get => _errorPulse.Clone() as int[];
            private set => _errorPulse = value;
        }
        public int[] MachinePositions
        {
            get => _machinePositions.Clone() as int[];
            private set => _machinePositions = value;
        }
        public int[] AuxPositions
        {
            get => _auxPositions.Clone() as int[];
            private set => _auxPositions = value;
        }
        public int[] DistancePositions
        {
            get => _distancePositions.Clone() as int[];
            private set => _distancePositions = value;
        }
        public int[] MaxMoveErrorValue
        {
            get => _maxMoveErrorValue.Clone() as int[];
            private set => _maxMoveErrorValue = value;
        }
        public int[] AvgMoveErrorValue
        {
            get => _avgMoveErrorValue.Clone() as int[];
            private set => _avgMoveErrorValue = value;
        }
        public int[] CommandVelocityMmPermin
        {
            get => _cmdVelocityMmPermin.Clone() as int[];
            private set => _cmdVelocityMmPermin = value;
        }
        public int[] CommandVelocityMmPersec
        {
            get => _cmdVelocityMmPersec.Clone() as int[];
            private set => _cmdVelocityMmPersec = value;
        }
        public int[] CommandVelocityRpm
        {
            get => _cmdVelocityRpm.Clone() as int[];
            private set => _cmdVelocityRpm = value;
        }
        public int[] CommandVelocityKpps
        {
            get => _cmdVelocityKpps.Clone() as int[];
            private set => _cmdVelocityKpps = value;
        }
        public int[] EncoderVelocityMmPermin
        {
            get => _encoderVelocityMmPermin.Clone() as int[];
            private set => _encoderVelocityMmPermin = value;
        }
        public int[] EncoderVelocityMmPersec
        {
            get => _encoderVelocityMmPersec.Clone() as int[];
            private set => _encoderVelocityMmPersec = value;
        }
        public int[] EncoderVelocityRpm
        {
            get => _encoderVelocityRpm.Clone() as int[];
            private set => _encoderVelocityRpm = value;
        }
        public int[] EncoderVelocityKpps
        {
            get => _encoderVelocityKpps.Clone() as int[];
            private set => _encoderVelocityKpps = value;
        }

        /// <summary>
        /// Unlike the int arrays, this returns the stored array itself, so callers share its
        /// elements.
        /// </summary>
        public AxisIo[] AxisIoData
        {
            get => _axisIoData;
            private set => _axisIoData = value;
        }

        /// <summary>
        /// GetControllerInformation replaces these arrays during connection. A reference taken
        /// before connecting still points to the default-sized arrays built by the constructor.
        /// </summary>
        public DoubleVariableArray Lvariables => _lVariables;
        public IntVariableArray Evariables => _eVariables;
        public Point2DArray XyPoints => _xyPoints;
        public Point2DArray IqPoints => _iqPoints;
        /// <summary>
        /// Each of these selects one half of a two-part point array through its string indexer.
        /// </summary>
        public PointVariableArray XPoints => _xyPoints["X"];
        public PointVariableArray YPoints => _xyPoints["Y"];
        public PointVariableArray IPoints => _iqPoints["I"];
        public PointVariableArray QPoints => _iqPoints["Q"];
        public TcfPointArray TcfPoints => _tcfPoints;
        public PointVariableArray MPoints => _mPoints;
        public PointVariableArray DPoints => _dPoints;

        /// <summary>
        /// Uses the null-conditional operator, so it returns null rather than throwing if the
        /// history array is null.
        /// </summary>
        public int[] AlarmHistory
        {
            get => _alarmHistory?.Clone() as int[];
            private set => _alarmHistory = value;
        }
        public bool IsLocked { get; private set; }


        /// <summary>
        /// Task running CommunicationThread. StartCommunication checks its status so it does not
        /// start a second loop while this one is Running.
        /// </summary>
        protected Task ComTaskHandle;

        protected bool ThreadLoopFlag;
        
        /// <summary>
        /// A new source is created on each start. It is cancelled by StopCommunication, or by the
        /// loop itself when a work item fails and AutoDisconnect is set.
        /// </summary>
        protected CancellationTokenSource CancellationTokenSource;
        /// <summary>
        /// While set, the loop stops dequeuing and sleeps, but EnqueueComItem still accepts items,
        /// so they build up until resumed.
        /// </summary>
        protected bool IsPause;

        public event EventHandler<ProfileCompleteEventArgs> ProfileCompleted;
        public int ProfileSamplingTime { get; set; }

        /// <summary>
        /// ToArray copies the queue into a new outer array, but each inner sample row is the same
        /// array that the queue holds.
        /// </summary>
        public int[][] ProfileData => _profileQueue.ToArray();

        /// <summary>
        /// The number of samples collected so far in the current profile run.
        /// </summary>
        public int CurrentProfileIndex => _profileQueue.Count();
        /// <summary>
        /// ProfileTask keeps polling until this becomes Stop. StartProfile sets it to Waiting, and
        /// StopProfile and the loop's teardown set it to Stop.
        /// </summary>
        public McsProfileStatus ProfileTaskStatus { get; internal set; } = McsProfileStatus.Stop;
        public int ProfileCmd { get; protected set; }

        /// <summary>
        /// Changing the axis count resizes every per-axis array to the new length. Array.Resize
        /// keeps existing entries up to that length and zero-fills new ones: going from 4 to 6
        /// keeps the first four values and adds two zeros. Setting the current value again does
        /// nothing, so a first value of 0 leaves every array null.
        /// </summary>
        public int MaxAxisCount
        {
            get => _maxAxisCount;

            protected set
            {
                if (value != _maxAxisCount)
                {
                    _maxAxisCount = value;

                    if (_positions == null)
                    { _positions = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _positions, _maxAxisCount); }

                    if (_machinePositions == null)
                    { _machinePositions = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _machinePositions, _maxAxisCount); }

                    if (_encoderPositions == null)
                    { _encoderPositions = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _encoderPositions, _maxAxisCount); }

                    if (_encoderPulse == null)
                    { _encoderPulse = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _encoderPulse, _maxAxisCount); }

                    if (_errorDistance == null)
                    { _errorDistance = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _errorDistance, _maxAxisCount); }

                    if (_errorPulse == null)
                    { _errorPulse = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _errorPulse, _maxAxisCount); }

                    if (_distancePositions == null)
                    { _distancePositions = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _distancePositions, _maxAxisCount); }

                    if (_avgMoveErrorValue == null)
                    { _avgMoveErrorValue = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _avgMoveErrorValue, _maxAxisCount); }

                    if (_maxMoveErrorValue == null)
                    { _maxMoveErrorValue = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _maxMoveErrorValue, _maxAxisCount); }

                    if (_auxPositions == null)
                    { _auxPositions = new int[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _auxPositions, _maxAxisCount); }

                    if (_axisIoData == null)
                    { _axisIoData = new AxisIo[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _axisIoData, _maxAxisCount); }

                    // Tests the property but resizes its backing field, which is the same array.
                    if (AxisName == null)
                    { AxisName = new string[_maxAxisCount]; }
                    else
                    { Array.Resize(ref _axisName, _maxAxisCount); }

                    // ResizeArray applies the same create-or-resize rule to the velocity arrays,
                    // using _maxAxisCount, which is already updated above.
                    ResizeArray(ref _cmdVelocityMmPermin);
                    ResizeArray(ref _cmdVelocityMmPersec);
                    ResizeArray(ref _cmdVelocityRpm);
                    ResizeArray(ref _cmdVelocityKpps);

                    ResizeArray(ref _encoderVelocityMmPermin);
                    ResizeArray(ref _encoderVelocityMmPersec);
                    ResizeArray(ref _encoderVelocityRpm);
                    ResizeArray(ref _encoderVelocityKpps);
                }
            }
        }
        /// <summary>
        /// Number of axes the controller reports as enabled, clamped to MaxAxisCount during
        /// connection.
        /// </summary>
        public int EnabledAxisCount { get; private set; }

        public string[] AxisName
        {
            get => _axisName;
            private set => _axisName = value;
        }

        public McsMemoryModel Memory { get; protected set; } = new McsMemoryModel();

        public int MaxProgramCount { get; private set; }

        public int MaxMcProgramCount { get; private set; }

        /// <summary>
        /// Each change of value discards all existing Channel objects and creates fresh ones.
        /// Setting the same value keeps the current channels and their state.
        /// </summary>
        public int MaxChannelCount
        {
            get => _maxChannelCount;
            private set
            { 
                if (_maxChannelCount != value)
                {
                    _channels = new Channel[value];
                    for(int i = 0; i < value; i++)
                    {
                        _channels[i] = new Channel();
                    }

                    _maxChannelCount = value;
                }
            }
        }

        /// <summary>
        /// The count is derived from the port array's length and is 0 while the array is null.
        /// Setting 0 at that point therefore does nothing and leaves McsComPorts null.
        /// </summary>
        public int MaxComChannelCount
        {
            get => McsComPorts?.Count() ?? 0;
            set
            {
                if(value != MaxComChannelCount)
                {
                    McsComPorts = new McsComPortStatus[value];
                    for(int i =0; i < value; i++)
                    {
                        McsComPorts[i] = new McsComPortStatus();
                    }
                }
            }
        }

        public Channel[] Channel
        {
            get => _channels;
            private set => _channels = value;
        }
        public int IntPlcPeakTime { get; internal set; }
        public int IntPlcRunTime { get; internal set; }
        public int ScanPlcPeakTime { get; internal set; }
        public int ScanPlcRunTime { get; internal set; }
        public int MaxDefaultParameterCount { get; private set; }
        public int MaxExtendedParameterCount { get; private set; }
        public int ProfileAxis { get; protected set; }

        /// <summary>
        /// Default sizes used by the constructor until the controller reports its real sizes.
        /// </summary>
        private int _totalLvariable = 28000;
        private int _totalEvariable = 500;
        private int _totalMpoint = 200;
        private int _totalDpoint = 1000;
        private int _totalXpoint = 20;
        private int _totalYpoint = 20;
        private int _totalIpoint = 200;
        private int _totalQpoint = 200;
        private int _totalFpoint = 20;
        private int _totalTpoint = 4;
        private int _totalCpoint = 4;
        private int _totalTimerValue = 64;
        private int _totalTimerPreset = 64;
        private int _totalCounterValue = 64;
        private int _totalCounterPreset = 64;

        /// <summary>
        /// Initial L-variable split, overwritten by the GetVariableSystem step.
        /// </summary>
        public int CountOfLVariableInt32 { get; private set; } = 20000;
        public int CountOfLVariableFloat32 { get; private set; }
        public int CountOfLVariableFloat64 { get; private set; } = 200;
        public int CountOfLVariableExtensionInt32 { get; private set; } = 7800;
        /// <summary>
        /// Leaves out the extension area. With the defaults this is 200 + 0 + 20000 = 20200.
        /// </summary>
        public int CountOfLVariableUserArea => CountOfLVariableFloat64 + CountOfLVariableFloat32 + CountOfLVariableInt32;

        /// <summary>
        /// These counts come from the current array lengths, not from the defaults above, and are 0
        /// where an array is null.
        /// </summary>
        public int TotalCountOfLvariable => _lVariables?.Length ?? 0;
        public int TotalCountOfEvariable => _eVariables?.Length ?? 0;
        public int TotalCountOfXpoint => _xyPoints["X"]?.Length ?? 0;
        public int TotalCountOfYpoint => _xyPoints["Y"]?.Length ?? 0;
        public int TotalCountOfIpoint => _iqPoints["I"]?.Length ?? 0;
        public int TotalCountOfQpoint => _iqPoints["Q"]?.Length ?? 0;
        public int TotalCountOfFpoint => _tcfPoints[VariableType.F]?.Length ?? 0;
        public int TotalCountOfTpoint => _tcfPoints[VariableType.T]?.Length ?? 0;
        public int TotalCountOfCpoint => _tcfPoints[VariableType.C]?.Length ?? 0;
        public int TotalCountOfMpoint => _mPoints?.Length ?? 0;
        public int TotalCountOfDpoint => _dPoints?.Length ?? 0;
        public int TotalCountOfTimerPreset => _tcfPoints[VariableType.TimerPreset]?.Length ?? 0;
        public int TotalCountOfTimerValue => _tcfPoints[VariableType.TimerValue]?.Length ?? 0;
        public int TotalCountOfCounterPreset => _tcfPoints[VariableType.CounterPreset]?.Length ?? 0;
        public int TotalCountOfCounterValue => _tcfPoints[VariableType.CounterValue]?.Length ?? 0;

        /// <summary>
        /// Fixed positions in EtcSystemData: 0, 1 and 2 give the analog input, analog output and
        /// spindle counts, 3 the velocity unit and 5 the display units.
        /// </summary>
        public int AnalogInputCount => EtcSystemData[0];
        public int AnalogOutputCount => EtcSystemData[1];
        public int SpindleCount => EtcSystemData[2];
        /// <summary>
        /// Uses the ones digit of EtcSystemData[5] and accepts only 4 or 5, falling back to 3. For
        /// example, 24 gives 4 and 17 gives 3.
        /// </summary>
        public int DispUnitPos
        {
            get
            {
                int value = EtcSystemData[5] % 10;
                if (value == 5)
                { return 5; }
                else if (value == 4)
                { return 4; }
                else
                { return 3; }
            }
        }
        /// <summary>
        /// Uses EtcSystemData[5] divided by ten and accepts only 1 or 2, otherwise 0. For example,
        /// 24 gives 2, while 35 gives 3 and so falls back to 0.
        /// </summary>
        public int DispUnitVel
        {
            get
            {
                int value = EtcSystemData[5] / 10;
                if (value == 2)
                { return 2; }
                else if (value == 1)
                { return 1; }
                else
                { return 0; }
            }
        }

        /// <summary>
        /// Falls back to MmPerMin when the stored word is not a defined VelocityUnit value.
        /// </summary>
        public VelocityUnit SynthesisVelocityUnit
        {
            get
            {
                if (Enum.IsDefined(typeof(VelocityUnit), EtcSystemData[3]))
                { return (VelocityUnit)EtcSystemData[3]; }
                else
                { return VelocityUnit.MmPerMin; }
            }
        }

        private DoubleVariableArray _lVariables;
        private IntVariableArray _eVariables;
        private Point2DArray _xyPoints;
        private Point2DArray _iqPoints;
        private TcfPointArray _tcfPoints;
        private PointVariableArray _mPoints;
        private PointVariableArray _dPoints;

        /// <summary>
        /// Empty until GetControllerInformation sizes them from the counts in EtcSystemData.
        /// </summary>
        public int[] AnalogInputData { get; protected set; } = new int[0];
        public int[] AnalogOutputData { get; protected set; } = new int[0];
        public int[] SpindleData { get; protected set; } = new int[0];
        /// <summary>
        /// Filled with the first ten words of the GetEtcSystem reply.
        /// </summary>
        protected int[] EtcSystemData = new int[10];

        internal int[] _positions;
        internal int[] _encoderPositions;
        internal int[] _encoderPulse;
        internal int[] _errorDistance;
        internal int[] _errorPulse;
        internal int[] _machinePositions;
        internal int[] _distancePositions;
        internal int[] _maxMoveErrorValue;
        internal int[] _avgMoveErrorValue;
        internal int[] _auxPositions;
        internal int[] _cmdVelocityRpm;
        internal int[] _cmdVelocityMmPermin;
        internal int[] _cmdVelocityMmPersec;
        internal int[] _cmdVelocityKpps;
        internal int[] _encoderVelocityRpm;
        internal int[] _encoderVelocityMmPermin;
        internal int[] _encoderVelocityMmPersec;
        internal int[] _encoderVelocityKpps;
        
        public int OsVersionMajor { get; private set; }
        public int OsVersionMiddle { get; private set; }
        public int OsVersionMinor { get; private set; }
        public int OsVersionDate { get; private set; }
        public int OsVersionSub { get; private set; }

        /// <summary>
        /// Shared between the threads that enqueue and the communication loop. Both sides lock on
        /// the queue object itself.
        /// </summary>
        protected Queue<McsComItem> TaskQueue = new Queue<McsComItem>();
        /// <summary>
        /// Created with System.Timers.Timer's default interval of 100 ms. It starts after a
        /// successful connect and stops during the loop's teardown.
        /// </summary>
        protected Timer McsComChannelTimer = new Timer();

        /// <summary>
        /// Sample rows collected during profiling. ProfileTask clears it when it starts, and the
        /// loop's teardown clears it again.
        /// </summary>
        internal Queue<int[]> _profileQueue = new Queue<int[]>();

        public readonly int ProfileDataCount = 20;
        public readonly int ProfileMessageCount = 200;
        private string[] _axisName;
        private int _maxChannelCount;
        /// <summary>
        /// Per-channel words from the com-channel reply, one for each communication channel.
        /// </summary>
        private int[] _comChannelsInfo;
        internal Channel[] _channels;

        /// <summary>
        /// Word count of the scratch buffers passed to the protocol calls.
        /// </summary>
        protected readonly int DATAMAXSIZE = 32;

        private AxisIo[] _axisIoData;

        /// <summary>
        /// Holds the array it is given without copying it. OnProfileCompleted passes a fresh
        /// ToArray snapshot.
        /// </summary>
        public class ProfileCompleteEventArgs
        {
            public int[][] ProfileData;

            public ProfileCompleteEventArgs(int[][] data)
            {
                ProfileData = data;
            }
        }

        public enum McsProfileStatus
        {
            Waiting = 0x0,
            Running = 0x1,
            Stop = 0x2
        }

        /// <summary>
        /// Builds default-sized variable arrays so the properties are usable before a connection.
        /// The Tcf size order (T, C, F, timer preset, timer value, counter preset, counter value)
        /// matches the slots that GetControllerInformation later fills in its communicator array.
        /// </summary>
        public McsCommunicator()
        {
            _lVariables = new DoubleVariableArray(this, VariableType.L, _totalLvariable);
            _eVariables = new IntVariableArray(this, VariableType.E, _totalEvariable);
            _xyPoints = new Point2DArray(this, VariableType.Xy, new int[] { _totalXpoint, _totalYpoint});
            _iqPoints = new Point2DArray(this, VariableType.Iq, new int[] { _totalIpoint, _totalQpoint });
            _dPoints = new PointVariableArray(this, VariableType.D, _totalDpoint);
            _mPoints = new PointVariableArray(this, VariableType.M, _totalMpoint);
            _tcfPoints = new TcfPointArray(this, VariableType.Tcf, new int[] { _totalTpoint, _totalCpoint, _totalFpoint,
                                                                               _totalTimerPreset, _totalTimerValue, _totalCounterPreset, _totalCounterValue});

            ProgramList = new McsProgramList(McsProgramType.Mc, 6, this);
            // Subscribed once here, so the timer can be started and stopped repeatedly without
            // adding more handlers.
            McsComChannelTimer.Elapsed += new ElapsedEventHandler(Timer_ComPortMonitoring);

        }

        /// <summary>
        /// Returns -2 without contacting the controller when not connected. A nonzero code from
        /// SetMotionProfileState is logged and returned, and no profile state changes.
        /// </summary>
        public int StartProfile(int axis, int samplingTime, int stateCommand)
        {
            int returnValue = 0;
            string className = "McsCommunicator";
            string functionName = "StartProfile";
            if (Connection == McsComStatus.CONNECTED)
            {
                returnValue = SetMotionProfileState(axis, samplingTime, stateCommand);
                if (returnValue == 0)
                {
                    // Axis and sampling time are stored because StopProfile sends them back with
                    // its stop command.
                    ProfileAxis = axis;
                    ProfileSamplingTime = samplingTime;
                    ProfileTaskStatus = McsProfileStatus.Waiting;
                    ProfileCmd = stateCommand;
                    // The polling task is started and not awaited. It runs until ProfileTaskStatus
                    // becomes Stop.
                    Task.Factory.StartNew(() => this.ProfileTask());
                }
                else
                {
                    Logger.WriteLog($"{className}.{functionName}", $"Failed to start motion profile Error code : {returnValue.ToString()}", 1);
                }
            }
            else
            {
                returnValue = -2;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns -2 when not connected, otherwise the result of the stop command.
        /// </summary>
        public int StopProfile()
        {
            int returnValue = 0;
            string className = "McsCommunicator";
            string functionName = "StopProfile";
            if (Connection == McsComStatus.CONNECTED)
            {
                // The status is set before the controller call, so ProfileTask's loop ends even if
                // the stop command fails.
                ProfileTaskStatus = McsProfileStatus.Stop;
                returnValue = SetMotionProfileState(ProfileAxis, ProfileSamplingTime, 2);

                if (returnValue != 0)
                {
                    Logger.WriteLog($"{className}.{functionName}", $"Failed to stop motion profile Error code : {returnValue.ToString()}", 1);
                }
            }
            else
            {
                returnValue = -2;
            }

            return returnValue;
        }

        /// <summary>
        /// Queues a "GetETC" item every Interval until the status is Stop. If a request is still
        /// queued, the next one is dropped only if EnqueueComItem's Contains check treats the two
        /// as equal.
        /// </summary>
        public void ProfileTask()
        {
            _profileQueue.Clear();
            while (ProfileTaskStatus != McsProfileStatus.Stop)
            {
                EnqueueComItem(new McsComItem("GetETC"));
                Thread.Sleep(Interval);
            }
        }

        /// <summary>
        /// Duplicate detection relies on Queue.Contains, which compares using the item's Equals.
        /// </summary>
        public void EnqueueComItem(McsComItem comItem)
        {
            lock (TaskQueue)
            {
                if (TaskQueue.Contains(comItem) == false)
                {
                    // IsWaiting stays true while the item sits in the queue, and the loop clears
                    // it when dequeuing.
                    comItem.IsWaiting = true;
                    TaskQueue.Enqueue(comItem);
                }
            }
        }

        /// <summary>
        /// Clears any pause and starts a fresh loop unless the previous task is in the Running
        /// state.
        /// </summary>
        public void StartCommunication()
        {
            IsPause = false;
            if (ComTaskHandle == null || ComTaskHandle.Status != TaskStatus.Running)
            {
                Connection = McsComStatus.CONNECTING;
                CancellationTokenSource = new CancellationTokenSource();
                // LongRunning asks the scheduler for a dedicated thread, since the loop runs for
                // the whole connection.
                ComTaskHandle = Task.Factory.StartNew(() => CommunicationThread(CancellationTokenSource.Token), TaskCreationOptions.LongRunning);
            }
        }
        /// <summary>
        /// Blocks until the loop has finished its teardown. The loop's finally block also sets
        /// DISCONNECTED.
        /// </summary>
        public void StopCommunication()
        {
            Connection = McsComStatus.DISCONNECTING;
            CancellationTokenSource?.Cancel();
            ComTaskHandle?.Wait();
            Connection = McsComStatus.DISCONNECTED;
        }
        /// <summary>
        /// Pausing only stops dequeuing. The connection and both timers keep running.
        /// </summary>
        public void PauseCommunication() { IsPause = true; }
        public void ResumeCommunication() { IsPause = false; }

        /// <summary>
        /// Reads the controller's layout in a fixed order and sizes the local model from it. It
        /// returns false at the first failed step, except the com-channel step, which is only
        /// logged. The order matters: MaxAxisCount must be set before the axis-name loop writes
        /// into _axisName, and OsVersionMinor must be read before it is passed to GetOsVersion.
        /// </summary>
        protected virtual bool GetControllerInformation()
        {
            // The calls receive a reference to DATA[0], and the code reads results from the
            // following elements too, so each reply fills consecutive words of this buffer.
            int[] DATA = new int[DATAMAXSIZE];
            // Collects the Tcf sizes in TcfPointArray's order. Slots 3 to 6 come from the
            // timer/counter reply and slots 0 to 2 from the PLC point reply.
            int[] communicator = new int[16];

            ConnectionStatus = "Set power status";
            if (SetPowerStatus() != 0)
            {
                Logger.WriteLog("McsDevice Get controller information", "Set power status", 2);
                return false;
            }

            ConnectionStatus = "Read file system";
            if (GetFileSystem(out DATA[0]) != 0)
            {
                return false;
            }

            MaxProgramCount = DATA[0];
            MaxMcProgramCount = DATA[1];
            MaxChannelCount = DATA[2];
            // Setting this resizes all per-axis arrays before the axis names are written below.
            MaxAxisCount = DATA[3];

            #region Get axis count

            ConnectionStatus = "Read axis count";
            Array.Clear(DATA, 0, DATA.Length);
            if (ReadParameter(1, 0, out DATA[0]) != 0)
            {
                return false;
            }

            EnabledAxisCount = DATA[0];
            // A reported count of 255, or anything above the maximum, means every axis. For
            // example, with 6 axes a reading of 255 gives 6.
            if (EnabledAxisCount > MaxAxisCount || EnabledAxisCount == 255)
            {
                EnabledAxisCount = MaxAxisCount;
            }

            #region Get Axis Name from Parameter

            ConnectionStatus = "Read Axis names";
            Array.Clear(DATA, 0, DATA.Length);
            // Unlike the other steps, this failure destroys the connection and marks it
            // DISCONNECTED before returning.
            if (ReadParameters(2, out DATA[0]) != 0)
            {
                Logger.WriteLog("Communication thread", "Failed to get axis name from parameter", 1);
                Destroy();
                Connection = McsComStatus.DISCONNECTED;
                return false;
            }

            // Names every axis up to the maximum, not just the enabled ones. Codes 0 to 9 map to
            // letters, and any other code gives the 1-based index, so code 12 at index 3 becomes
            // "4".
            for (int i = 0; i < _maxAxisCount; i++)
            {
                switch (DATA[i])
                {
                    case 0: _axisName[i] = "X"; break;
                    case 1: _axisName[i] = "Y"; break;
                    case 2: _axisName[i] = "Z"; break;
                    case 3: _axisName[i] = "U"; break;
                    case 4: _axisName[i] = "V"; break;
                    case 5: _axisName[i] = "W"; break;
                    case 6: _axisName[i] = "A"; break;
                    case 7: _axisName[i] = "B"; break;
                    case 8: _axisName[i] = "C"; break;
                    case 9: _axisName[i] = "S"; break;
                    default: _axisName[i] = (i + 1).ToString(); break;
                }
            }
            #endregion

            #endregion

            Array.Clear(DATA, 0, DATA.Length);
            ConnectionStatus = "Read HW Version";
            if (GetHardwareVersion(out DATA[0]) != 0)
            {
                return false;
            }

            // Splits the version word into bytes: 0x00020103 gives major 2, middle 1 and minor 3.
            OsVersionMajor = (DATA[0] >> 16) & 0xFF;
            OsVersionMiddle = (DATA[0] >> 8) & 0xFF;
            OsVersionMinor = (DATA[0]) & 0xFF;
        
            ConnectionStatus = "Read Os Version";
            Array.Clear(DATA, 0, DATA.Length);
            if (GetOsVersion(out DATA[0], OsVersionMinor) != 0)
            {
                return false;
            }

            // The reply word splits by division by 1000: 123456 gives 123 and 456.
            OsVersionDate = DATA[0] / 1000;
            OsVersionSub = DATA[0] % 1000;


            Array.Clear(DATA, 0, DATA.Length);
            ConnectionStatus = "Read parameter system";
            if (GetParameterSystem(out DATA[0]) != 0)
            {
                return false;
            }

            MaxDefaultParameterCount = DATA[0];
            MaxExtendedParameterCount = DATA[1];
            // Word 3 of the parameter-system reply is not used.
            MaxStringParameterCount = DATA[2];
            StartAddressExtendedParameter = DATA[4];
            StartAddressStringParameter = DATA[5];


            Array.Clear(DATA, 0, DATA.Length);
            ConnectionStatus = "Read Channel system";
            // A failure here is only logged. DATA was cleared beforehand, so the channel count
            // then becomes 0.
            if (GetComChannelSystem(out DATA[0]) != 0)
            {
                Logger.WriteLog("McsDevice", "Failed to get com channel system", 2);
            }
            MaxComChannelCount = DATA[0];
            if (_comChannelsInfo == null || _comChannelsInfo.Length != MaxComChannelCount)
            {
                // Array.Resize also creates the array when the field is null.
                Array.Resize(ref _comChannelsInfo, MaxComChannelCount);
            }
            // Copies the per-channel words that follow the count word in the reply.
            Array.Copy(DATA, 1, _comChannelsInfo, 0, MaxComChannelCount);


            #region Plc Page configuration

            ConnectionStatus = "Read Timer/Counter information";
            Array.Clear(DATA, 0, DATA.Length);
            if (GetPlcTimerCounterSystem(out DATA[0]) != 0)
            {
                return false;
            }


            // The reply alternates a start address with a size for timer presets, timer values,
            // counter presets and counter values.
            StartAddressTp = DATA[0];
            communicator[3] = DATA[1];
            StartAddressTc = DATA[2];
            communicator[4] = DATA[3];
            StartAddressCp = DATA[4];
            communicator[5] = DATA[5];
            StartAddressCc = DATA[6];
            communicator[6] = DATA[7];

            ConnectionStatus = "Read Variable Inforamation";
            Array.Clear(DATA, 0, DATA.Length);
            if (GetVariableSystem(out DATA[0]) != 0)
            {
                return false;
            }

            CountOfLVariableFloat32 = DATA[0];
            CountOfLVariableInt32 = DATA[1];
            CountOfLVariableFloat64 = DATA[2];
            CountOfLVariableExtensionInt32 = DATA[3];

            // Replaces the default-sized L array with one holding all four reported areas,
            // extension included.
            _lVariables = new DoubleVariableArray(this, VariableType.L, CountOfLVariableFloat32 + CountOfLVariableInt32 + CountOfLVariableFloat64 + CountOfLVariableExtensionInt32);

            // A reported E count of 0 falls back to 500 variables.
            if (DATA[4] == 0)
            { _eVariables = new IntVariableArray(this, VariableType.E, 500); }
            else
            { _eVariables = new IntVariableArray(this, VariableType.E, DATA[4]); }

            ConnectionStatus = "Read Plc Point Information";
            Array.Clear(DATA, 0, DATA.Length);
            if (GetPlcPointSystem(out DATA[0]) != 0)
            {
                return false;
            }

            // Fills the remaining Tcf slots before the array is built from all seven sizes.
            communicator[2] = DATA[4];
            communicator[0] = DATA[5];
            communicator[1] = DATA[6];


            _tcfPoints = new TcfPointArray(this, VariableType.Tcf, communicator);


            _xyPoints = new Point2DArray(this, VariableType.Xy, new int[] { DATA[0], DATA[1] });
            _iqPoints = new Point2DArray(this, VariableType.Iq, new int[] { DATA[2], DATA[3] });

            // M points are resized from the reply, while D points keep the size the constructor
            // gave them.
            _mPoints = new PointVariableArray(this, VariableType.M, DATA[7]);

            Array.Clear(DATA, 0, DATA.Length);
            if (GetEtcSystem(out DATA[0]) != 0)
            {
                return false;
            }

            // Copies only the first ten words, the length of EtcSystemData.
            Array.Copy(DATA, EtcSystemData, EtcSystemData.Length);

            // Reallocates the data arrays to the counts just read, so earlier contents are
            // dropped.
            AnalogInputData = new int[AnalogInputCount];
            AnalogOutputData = new int[AnalogOutputCount];
            SpindleData = new int[SpindleCount];

            #endregion

            Array.Clear(DATA, 0, DATA.Length);
            ConnectionStatus = "Read Password";
            if(Password.GetPasswordFromController(this) != 0)
            {
                return false;
            }

            ConnectionStatus = "Read ProgramInfo";
            // IsReadDirectory brackets the directory read so callers can see that it is in
            // progress.
            IsReadDirectory = true;
            ProgramList.ReadProgramListInfoFromController();
            IsReadDirectory = false;

            return true;
        }

        /// <summary>
        /// Runs on a timer thread and only queues a port-status read, which the communication loop
        /// then performs.
        /// </summary>
        private void Timer_ComPortMonitoring(object sender, ElapsedEventArgs e)
        {
            EnqueueComItem(new McsComItem("GetComportStatus"));
        }

        /// <summary>
        /// Runs for one whole connection: connect, read the controller information, then run queued
        /// items until cancelled. The finally block runs on every exit, including the early returns
        /// after a failed connect or information read, so the queues, timers and connection are
        /// always torn down.
        /// </summary>
        public void CommunicationThread(CancellationToken cancellationToken)
        {
            int returnValue = 0;
            int[] DATA = new int[DATAMAXSIZE];

            ThreadLoopFlag = true;

            McsComItem item = null;
            try
            {
                ConnectionStatus = "Connecting";
                switch (ComType)
                {
                    case McsComType.MCS_COM_TYPE_UDP:
                        returnValue = InitByEthernet(IpV4[0], IpV4[1], IpV4[2], IpV4[3], IpPort, 2, UseLog, LogPath);

                        break;

                    case McsComType.MCS_COM_TYPE_SERIAL:
                        returnValue = InitBySerial(ComPortNo, Baudrate, UseLog, LogPath);
                        break;
                }

                if (returnValue != 0)
                {
                    Logger.WriteLog("Communication thread", "Failed to connect to device Error code" + returnValue.ToString(), 1);
                    Connection = McsComStatus.DISCONNECTED;
                    return;
                }

                returnValue = SetTimeoutToReply(TimeOut);
                
                if (GetControllerInformation() == false)
                {
                    Logger.WriteLog("Communication thread", "Failed to get system information", 1);
                    Destroy();
                    Connection = McsComStatus.DISCONNECTED;
                    return;
                }
                
                // CONNECTED is set only after the information read succeeds, and the timers start
                // only then.
                Connection = McsComStatus.CONNECTED;
                Memory.StartTimer();
                McsComChannelTimer.Start();
                CurrentAlarmNo = 0;

                while (!cancellationToken.IsCancellationRequested)
                {
                    // Count is read outside the lock. Only this loop removes items, so the count
                    // cannot fall to zero before the Dequeue.
                    if (TaskQueue.Count > 0 && IsPause == false)
                    {
                        lock (TaskQueue)
                        {
                            item = TaskQueue.Dequeue();
                            item.IsWaiting = false;
                        }

                        // The work runs outside the lock, so other threads can keep enqueuing
                        // while it talks to the controller.
                        returnValue = item.DoWork(this);
                        if (returnValue != 0)
                        {
                            Logger.WriteLog("McsCommunicator.CommunicationThread", $"Failed to api function : {item.Name} Error code : {returnValue.ToString()}",2);
                            
                            // Cancelling ends the loop at its next check, and the finally block
                            // then destroys the connection.
                            if (AutoDisconnect)
                            { CancellationTokenSource.Cancel(); }
                        }
                    }
                    else if (IsPause)
                    {
                        // While paused the loop sleeps a full Interval. When idle it sleeps 1 ms,
                        // which keeps latency low for new items.
                        Thread.Sleep(Interval);
                    }
                    else
                    {
                        Thread.Sleep(1);
                    }
                }
            }
            catch (OperationCanceledException e)
            {
                Logger.WriteLog("McsCommunication.TaskThread", e.Message, 3);
            }
            catch (Exception e)
            {
                // Exceptions are logged here, not rethrown, so the task ends normally after the
                // teardown below.
                Logger.WriteLog($"McsCommunication.TaskThread.{item?.Name}", e.Message, 3);
            }
            finally
            {
                // Drops pending work and profile samples, stops profiling and both timers, then
                // destroys the connection.
                TaskQueue.Clear();
                _profileQueue.Clear();
                ProfileTaskStatus = McsProfileStatus.Stop;
                Memory.StopTimer();
                McsComChannelTimer.Stop();

                returnValue = Destroy();
                if (returnValue != 0)
                {
                    Logger.WriteLog("McsCommunication.TaskThread", "Failed to destroy error code : " + returnValue.ToString(), 3);
                }

                Connection = McsComStatus.DISCONNECTED;
            }
        }

        /// <summary>
        /// Calls the protocol directly on the caller's thread, not through the queue. After a
        /// successful reset it waits 300 ms, then reads the ETC block and takes word 2 as the
        /// current alarm number. It returns the first nonzero code it gets, or 0.
        /// </summary>
        public int ResetAndUpdateStatus()
        {
            int returnValue = ResetOperation(0);
            int[] DATA = new int[DATAMAXSIZE];

            if (returnValue == 0)
            {
                Thread.Sleep(300);
                returnValue = GetETC(out DATA[0]);

                if(returnValue == 0)
                {
                    CurrentAlarmNo = DATA[2];
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the array at the current axis count when it is null, otherwise resizes it while
        /// keeping existing entries.
        /// </summary>
        public void ResizeArray<T>(ref T[] array)
        {
            if(array == null)
            {
                array = new T[_maxAxisCount];
            }
            else
            {
                Array.Resize(ref array, _maxAxisCount);
            }
        }

        /// <summary>
        /// Raises ProfileCompleted with a snapshot of the collected rows taken when it is called.
        /// </summary>
        public void OnProfileCompleted()
        {
            ProfileCompleted?.Invoke(this, new ProfileCompleteEventArgs(_profileQueue.ToArray()));
        }
    }
}
