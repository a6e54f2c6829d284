/*
 * Part of McsProtocol that wraps device calls and keeps local caches of controller variables.
 * GetPowerStatus, SetPowerStatus and GetErrorOccuredProgramCode each make one mcs* call while
 * holding _comLock. They log a failure, naming either the serial port or the network ID, and then
 * pause for Interval milliseconds. The enums give numeric codes, counts and offsets for each
 * variable kind. The nested array classes keep those values in memory: reads come from the cache,
 * and writes go to the controller first. A cached value changes only when the controller reports
 * success. Point2DArray and TcfPointArray group several PointVariableArray instances so they can
 * be looked up by name or by VariableType.
 */
using System;
using System.Text;
using System.Linq;

namespace MelveNor
{
    /// <summary>
    ///  MCS 컨트롤러(VM/DM/DM8/Satellite/EC/ES)에서 PC에 제공하는 함수 
    /// </summary>
    public partial class McsProtocol
    {
        /// <summary>
        /// Four address octets. The fourth element also acts as a mode marker: when it equals
        /// SERIALID, the log messages report the COM port instead of a network ID.
        /// </summary>
        public int[] IpV4 { get; set; } = new int[4];
        public UInt32 IpPort { get; set; } = 2025;
        /// <summary>
        /// Pause in milliseconds taken after each wrapped call in this file, so back-to-back
        /// requests are spaced apart. A value of 0 still yields the thread once through
        /// Thread.Sleep(0).
        /// </summary>
        public int Interval { get; set; } = 10; // 10ms
        public UInt32 TimeOut { get; set; } = 1500; // 1.5sec read wait time
        public UInt32 RetryCount { get; set; } = 3;
        /// <summary>
        /// 256 cannot be a real IPv4 octet, whose range is 0–255. Putting it in IpV4[3] therefore
        /// marks a serial connection without colliding with any network ID.
        /// </summary>
        private const int SERIALID = 256;
        /// <summary>
        /// Shared by every wrapper and, through them, by the setters of the nested arrays, so only
        /// one mcs* request runs at a time across threads. Logging and the Interval sleep happen
        /// after the lock is released, so another thread can issue its request during that pause.
        /// </summary>
        private readonly object _comLock = new object();

        /// <summary>
        /// Returns the call's result code, with Success meaning the call worked, and passes the
        /// power state back through data. If the call throws, data is forced to 0 and -1000 is
        /// returned, so the out parameter is always assigned.
        /// </summary>
        public int GetPowerStatus(out int data)
        {
            int error = 0;
            try
            {
                lock (_comLock)
                {
                    error = mcsGetPowerStatus(out data);
                }

                // Any code other than Success is only logged here. The raw code is still returned
                // so the caller can decide what to do.
                if (error != (int)Logger.Common.Result.Success)
                {
                    if (IpV4[3] == SERIALID)
                        Logger.WriteLog($"McsDevice get power status", $"Failed to get power status(Serial: {ComPortNo})");
                    else
                        Logger.WriteLog($"McsDevice get power status", $"Failed to get power status(Network ID : {IpV4[3]})");
                }
                // The pause runs after both success and failure. It is skipped only when an
                // exception jumps to the catch block.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"McsDevice get power status", $"{ex.Message}");
                data = 0;
                // -1000 marks a thrown exception, as distinct from a code returned by
                // mcsGetPowerStatus itself.
                error = -1000;
            }
            return error;
        }

        /// <summary>
        /// Same lock, log, sleep and exception pattern as GetPowerStatus, but the call sends
        /// nothing and receives nothing beyond its result code.
        /// </summary>
        public int SetPowerStatus()
        {
            int error = 0;
            try
            {
                lock (_comLock)
                {
                    error = mcsSetPowerStatus();
                }

                if (error != (int)Logger.Common.Result.Success)
                {
                    if (IpV4[3] == SERIALID)
                        Logger.WriteLog($"McsDevice set power status", $"Failed to set power status(Serial: {ComPortNo})");
                    else
                        Logger.WriteLog($"McsDevice set power status", $"Failed to set power status(Network ID : {IpV4[3]})");
                }
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"McsDevice set power status", $"{ex.Message}");
                error = -1000;
            }
            return error;
        }

        /// <summary>
        /// errorText is changed only when the call returns Success. On failure or exception the
        /// caller's original string is left as it was, so callers should check the return code
        /// before using it.
        /// </summary>
        public int GetErrorOccuredProgramCode(ref string errorText)
        {
            int error = 0;
            // A 32-character buffer for the device to fill.
            StringBuilder data = new StringBuilder(32);
            // Raising Length to Capacity pads the builder with '\0' characters, so data.Length
            // becomes 32. That length is passed as the buffer size on the next call.
            data.Length = data.Capacity;
            try
            {
                lock (_comLock)
                {
                    error = mcsGetErrorOccuredProgramCode(data, data.Length);
                }

                if (error != (int)Logger.Common.Result.Success)
                {
                    if (IpV4[3] == SERIALID)
                        Logger.WriteLog($"McsDevice.GetProgramErrorText", $"Failed to get error text(Serial: {ComPortNo}) Error code : {error}");
                    else
                        Logger.WriteLog($"McsDevice.GetProgramErrorText", $"Failed to get error text(Network ID : {IpV4[3]}) Error code : { error}");
                }
                else
                {
                    // Takes whatever the builder holds after the call. Nothing here trims trailing
                    // characters.
                    errorText = data.ToString();
                }
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog($"McsDevice set power status", $"{ex.Message}");
                error = -1000;
            }
            return error;
        }

        public enum VariableRecvCount : int
        {
            L = 10,
            E = 10,
            X = 6,
            Y = 6,
            I = 6,
            Q = 6,
            M = 14,
            D = 14,
            F = 2,
            TimerValue = 4,
            TimerPreset = 4,
            CounterPreset = 4,
            CounterValue = 4,
            T = 4,
            C = 4
        }

        /// <summary>
        /// The values form consecutive runs when read with VariableRecvCount: each start plus its
        /// count gives the next start. For example, F starts at 0 with count 2, so T and C start at
        /// 2. T has count 4, so TimerPreset starts at 6, TimerValue at 10, CounterPreset at 14 and
        /// CounterValue at 18. Y begins at 6, just after the 6 entries of X; Q likewise follows I.
        /// </summary>
        public enum VariableRecvIndex : int
        {
            X = 0,
            Y = 6,
            I = 0,
            Q = 6,
            F = 0,
            T = 2,
            C = 2,
            TimerPreset = 6,
            TimerValue = 10,
            CounterPreset = 14,
            CounterValue = 18
        };

        /// <summary>
        /// Codes 0–14 name single variable kinds. Codes 100–102 name groups: the Xy and Iq codes
        /// are what Point2DArray's constructor checks for. The remaining members are aliases with
        /// the same numeric value as a base member, for example McsInputPoint equals X equals 2. So
        /// a switch on VarType or a Contains lookup treats an alias exactly like its base member.
        /// </summary>
        public enum VariableType : int
        {
            L = 0,
            E = 1,
            X = 2,
            Y = 3,
            I = 4,
            Q = 5,
            M = 6,
            D = 7,
            F = 8,
            T = 9,
            C = 10,
            TimerPreset = 11,
            TimerValue = 12,
            CounterPreset = 13,
            CounterValue = 14,
            Xy = 100,
            Iq = 101,
            Tcf = 102,
            LVariable = L, EVariable = E,
            Tc = T, TP = TimerPreset, TV = TimerValue, CP = CounterPreset, CV = CounterValue,
            McsInputPoint = X, McsOutputPoint = Y, McsInternalPoint = I, McsQuickPoint = Q, McsMemoryPoint = M, McsDataPoint = D, McsFilePoint = F, McsTimeCounterPoint = T, MsCSxTimeCounterPoint = C, McsTimerPreset = TimerPreset, McsTimerValue = TimerValue, McsCounterPreset = CounterPreset, McsCounterValue = CounterValue,
        }
        /// <summary>
        /// Run is an alias of Running (1), so both names compare equal.
        /// </summary>
        public enum ProgramStatus : int
        {
            /// <summary>
            /// 프로그램 정지 상태
            /// </summary>
            Stop = 0,
            /// <summary>
            /// 프로그램 작동 상태
            /// </summary>
            Running = 1,
            /// <summary>
            /// 프로그램 동작 중 정지 상태
            /// </summary>
            Pause = 2,
            Run = Running,
        }

        /// <summary>
        /// In-memory cache of double values for one variable kind. Reads return cached values only.
        /// Writes reach the controller only for the L kind, and only while the owning McsProtocol
        /// reports CONNECTED.
        /// </summary>
        public class DoubleVariableArray
        {
            protected double[] _data;

            public VariableType VarType { get; private set; }
            public int Length { get { return _data.Length; } }
            private McsProtocol _mcsProtocol;

            public DoubleVariableArray(McsProtocol mcsDevice, VariableType type, int count)
            {
                // May be null. In that case the setter ignores every write, and the cache can then
                // change only through Copy.
                _mcsProtocol = mcsDevice;
                VarType = type;
                _data = new double[count];
            }

            /// <summary>
            /// Reads and writes behave differently on out-of-range indexes. A read is clamped to
            /// the nearest valid element. A write is silently dropped.
            /// </summary>
            public double this[int index]
            {
                get
                {
                    // Example of the clamp with Length 10: index 12 reads _data[9] and index -3
                    // reads _data[0]. With Length 0, index becomes -1 and then 0, and _data[0]
                    // throws IndexOutOfRangeException.
                    if (index >= _data.Length)
                        index = _data.Length - 1;

                    if (index < 0)
                        index = 0;

                    return _data[index];
                }
                set
                {
                    // When disconnected, or with no McsProtocol, the assignment is ignored and the
                    // cache stays unchanged.
                    if (_mcsProtocol != null && _mcsProtocol.Connection == McsComStatus.CONNECTED)
                    {
                        // Changing index here has no effect because the method returns right away,
                        // so an out-of-range write is simply discarded.
                        if (index >= _data.Length)
                        {
                            index = _data.Length - 1;
                            return;
                        }
                        if (index < 0)
                        {
                            index = 0;
                            return;
                        }

                        // Only the L kind has a case. For every other VarType the assignment
                        // reaches neither the controller nor the cache.
                        switch (VarType)
                        {
                            case VariableType.L:
                                // The cache is updated only after the controller accepts the
                                // value, so _data reflects what was successfully written.
                                if (_mcsProtocol.SetLVariable(index, value, true) == (int)Logger.Common.Result.Success)
                                    _data[index] = value;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Refreshes the cache directly without contacting the controller. It copies min(len,
            /// source.Length) values from source[0] into _data starting at startIndex. Example: len
            /// 10 with a 6-element source copies 6 values. Array.Copy throws if startIndex plus the
            /// copied count goes past Length.
            /// </summary>
            public void Copy(int startIndex, int len, double[] source)
            {
                int cpyLen = len;
                if (source.Length < len)
                    cpyLen = source.Length;

                Array.Copy(source, 0, _data, startIndex, cpyLen);
            }
        }

        /// <summary>
        /// Integer counterpart of DoubleVariableArray, with the same clamped reads and dropped
        /// out-of-range writes. Here the E kind is the only one written to the controller.
        /// </summary>
        public class IntVariableArray
        {
            protected int[] _data;

            public VariableType VarType { get; private set; }
            public int Length { get { return _data.Length; } }
            private McsProtocol _mcsProtocol;

            public IntVariableArray(McsProtocol mcsDevice, VariableType type, int count)
            {
                _mcsProtocol = mcsDevice;
                VarType = type;
                _data = new int[count];
            }

            public int this[int index]
            {
                get
                {
                    if (index >= _data.Length)
                        index = _data.Length - 1;

                    if (index < 0)
                        index = 0;
                    
                    return _data[index];
                }
                set
                {
                    // When disconnected, or with no McsProtocol, the assignment is ignored and the
                    // cache stays unchanged.
                    if (_mcsProtocol != null && _mcsProtocol.Connection == McsComStatus.CONNECTED)
                    {
                        if (index >= _data.Length)
                        {
                            index = _data.Length - 1;
                            return;
                        }
                        if (index < 0)
                        {
                            index = 0;
                            return;
                        }

                        // Only E has a case, written through SetEVariable. Other kinds drop the
                        // assignment.
                        switch (VarType)
                        {
                            case VariableType.E:
                                if (_mcsProtocol.SetEVariable(index, value) == (int)Logger.Common.Result.Success)
                                    _data[index] = value;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Updates only the cache, copying min(len, source.Length) values from source[0] into
            /// _data at startIndex.
            /// </summary>
            public void Copy(int startIndex, int len, int[] source)
            {
                int cpyLen = len;
                if (source.Length < len)
                    cpyLen = source.Length;

                Array.Copy(source, 0, _data, startIndex, cpyLen);
            }
        }

        /// <summary>
        /// McsProtocol.cs 파일에 3차원 배열 정의 순서와 동일하게 정의할 것
        /// </summary>
        public class PointVariableArray
        {
            /// <summary>
            /// One int per point. Each point is handled as _pointSize (16) bits by the two-index
            /// indexer.
            /// </summary>
            protected int[] _data;
            private readonly int _pointSize = 16;

            public VariableType VarType { get; private set; }
            public int Length { get { return _data.Length; } }
            private McsProtocol _mcsProtocol;

            public PointVariableArray(McsProtocol mcsDevice, VariableType type, int count)
            {
                _mcsProtocol = mcsDevice;
                VarType = type;
                _data = new int[count];
            }

            /// <summary>
            /// Whole-point access. A read returns the cached int, clamped like the other arrays. A
            /// write sends the whole value to the controller and caches it only on success.
            /// </summary>
            public int this[int index]
            {
                get
                {
                    if (index >= _data.Length)
                        index = _data.Length - 1;

                    if (index < 0)
                        index = 0;

                    return _data[index] ;
                }
                set
                {
                    // 16 is passed in the bit position argument of the Set*Point calls. It is one
                    // past the highest bit index (15) that the two-index setter can send.
                    int bitSize = 16;
                    int error = 0;
                    if (_mcsProtocol != null && _mcsProtocol.Connection == McsComStatus.CONNECTED)
                    {
                        if (index >= _data.Length)
                        {
                            index = _data.Length - 1;
                            return;
                        }
                        if (index >= _data.Length)
                        {
                            index = _data.Length - 1;
                            return;
                        }
                        if (index < 0)
                        {
                            index = 0;
                            return;
                        }

                        switch (VarType)
                        {
                            case VariableType.M:
                                error = _mcsProtocol.SetMPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set M point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = _data[index] = value;
                                break;
                            case VariableType.D:
                                error = _mcsProtocol.SetDPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set D point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.X:
                                error = _mcsProtocol.SetXPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set X point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.Y:
                                error = _mcsProtocol.SetYPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set Y point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.Q:
                                error = _mcsProtocol.SetQPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set Q point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.T:
                                error = _mcsProtocol.SetTPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set T point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.C:
                                error = _mcsProtocol.SetCPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set C point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.F:
                                error = _mcsProtocol.SetFPoint(index, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set F point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            // The four timer and counter kinds are written as D points shifted by
                            // a start address held on McsProtocol. Example: with StartAddressTp at
                            // 100, writing TimerPreset index 3 sends D point 103. The cache still
                            // stores the value at index 3, without the offset.
                            case VariableType.TimerValue:
                                error = _mcsProtocol.SetDPoint(index + _mcsProtocol.StartAddressTc, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set TC point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.TimerPreset:
                                error = _mcsProtocol.SetDPoint(index + _mcsProtocol.StartAddressTp, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set TP point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.CounterValue:
                                error = _mcsProtocol.SetDPoint(index + _mcsProtocol.StartAddressCc, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set CC point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            case VariableType.CounterPreset:
                                error = _mcsProtocol.SetDPoint(index + _mcsProtocol.StartAddressCp, bitSize, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set CP point", $"errorCode {error} : Index {index}", 2u);
                                    break;
                                }
                                _data[index] = value;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Single-bit access within one point. Reads clamp both indexes and log each clamp,
            /// with the message showing the already clamped value. Writes reject out-of-range
            /// indexes instead of clamping them.
            /// </summary>
            public int this[int pointIndex, int bitIndex]
            {
                get
                {
                    if (pointIndex >= _data.Length)
                    {
                        pointIndex = _data.Length - 1;
                        Logger.WriteLog($"PointVariableArray get", $"Index overflow {VarType.ToString()} : Index {pointIndex}", 2u);
                    }

                    if (pointIndex < 0)
                    {
                        pointIndex = 0;
                        Logger.WriteLog($"PointVariableArray get", $"Index underflow {VarType.ToString()} : Index {pointIndex}", 2u);
                    }

                    if (bitIndex >= _pointSize)
                    {
                        bitIndex = _pointSize - 1;
                        Logger.WriteLog($"PointVariableArray get", $"bit Index overflow {VarType.ToString()} : Index {bitIndex}", 2u);
                    }

                    if (bitIndex < 0)
                    {
                        bitIndex = 0;
                        Logger.WriteLog($"PointVariableArray get", $"bit Index underflow {VarType.ToString()} : Index {bitIndex}", 2u);
                    }
                    // Example: a cached point of 5 (binary 101) with bitIndex 2 gives (5 >> 2) & 1
                    // = 1. With bitIndex 1 it gives 0.
                    return (_data[pointIndex] >> bitIndex) & 0x01;
                }
                set
                {
                    int error = 0;
                    // Writes happen only while connected. Every out-of-range check below logs and
                    // then returns without touching the controller or the cache.
                    if (_mcsProtocol != null && _mcsProtocol.Connection == McsComStatus.CONNECTED)
                    {
                        if (pointIndex >= _data.Length)
                        {
                            pointIndex = _data.Length - 1;
                            Logger.WriteLog($"PointVariableArray get", $"Index overflow {VarType.ToString()} : Index {pointIndex}", 2u);
                            return;
                        }
                        if (pointIndex >= _data.Length)
                        {
                            pointIndex = _data.Length - 1;
                            Logger.WriteLog($"PointVariableArray get", $"Index overflow {VarType.ToString()} : Index {pointIndex}", 2u);
                            return;
                        }
                        if (pointIndex < 0)
                        {
                            pointIndex = 0;
                            Logger.WriteLog($"PointVariableArray get", $"Index underflow {VarType.ToString()} : Index {pointIndex}", 2u);
                            return;
                        }

                        if (bitIndex >= _pointSize)
                        {
                            bitIndex = _pointSize - 1;
                            Logger.WriteLog($"PointVariableArray get", $"bit Index overflow {VarType.ToString()} : Index {bitIndex}", 2u);
                            return;
                        }

                        if (bitIndex < 0)
                        {
                            bitIndex = 0;
                            Logger.WriteLog($"PointVariableArray get", $"bit Index underflow {VarType.ToString()} : Index {bitIndex}", 2u);
                            return;
                        }

                        // Any nonzero value sets the bit, so for example 5 becomes 1. This keeps
                        // value << bitIndex to a single bit.
                        if (value != 0)
                            value = 1;

                        switch (VarType)
                        {
                            case VariableType.M:

                                // The bit index is passed through unchanged, in the same argument
                                // position that the whole-point setter fills with 16.
                                error = _mcsProtocol.SetMPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set M point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                // Clears the target bit and then ORs in the new one. Example:
                                // cache 1010 (binary), bitIndex 1, value 0 gives 1010 & ~0010 =
                                // 1000. Other bits of the point are kept.
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.D:
                                error = _mcsProtocol.SetDPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set D point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.Y:
                                error = _mcsProtocol.SetYPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set Y point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.X:
                                error = _mcsProtocol.SetXPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set X point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.Q:
                                error = _mcsProtocol.SetQPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set Q point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.T:
                                error = _mcsProtocol.SetTPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set T point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.C:
                                error = _mcsProtocol.SetCPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set C point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.F:
                                error = _mcsProtocol.SetFPoint(pointIndex, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set F point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            // As in the whole-point setter, the four timer and counter kinds go
                            // out as D points at pointIndex plus their start address. The cached
                            // bit is updated at the unshifted pointIndex.
                            case VariableType.TimerValue:
                                error = _mcsProtocol.SetDPoint(pointIndex + _mcsProtocol.StartAddressTc, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set TC point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.TimerPreset:
                                error = _mcsProtocol.SetDPoint(pointIndex + _mcsProtocol.StartAddressTp, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set Tp point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.CounterValue:
                                error = _mcsProtocol.SetDPoint(pointIndex + _mcsProtocol.StartAddressCc, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set CC point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;
                            case VariableType.CounterPreset:
                                error = _mcsProtocol.SetDPoint(pointIndex + _mcsProtocol.StartAddressCp, bitIndex, value);
                                if (error != (int)Logger.Common.Result.Success)
                                {
                                    Logger.WriteLog($"PointVariableArray set CP point", $"errorCode {error} : Index {pointIndex}", 2u);
                                    break;
                                }
                                _data[pointIndex] = (_data[pointIndex] & ~(1 << bitIndex)) | (value << bitIndex);
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Updates only the cache. It copies len values from source[sourceStartIndex], cut
            /// short if the source ends first. Example: source length 20, start 14, len 10 gives 14
            /// + 10 &gt; 20, so 6 values are copied. If sourceStartIndex exceeds source.Length the
            /// count goes negative and Array.Copy throws.
            /// </summary>
            public void Copy(int startIndex, int len, int[] source, int sourceStartIndex = 0)
            {
                int cpyLen = len;
                if (source.Length < (sourceStartIndex + len))
                    cpyLen = source.Length - sourceStartIndex;

                Array.Copy(source, sourceStartIndex, _data, startIndex, cpyLen);
            }


        }
        /// <summary>
        /// Groups two PointVariableArray instances and returns one of them by its name. Only Xy and
        /// Iq fill the slots. Any other type leaves both arrays and names null, so every lookup
        /// then returns null.
        /// </summary>
        public class Point2DArray
        {
            private McsProtocol _mcsProtocol;
            private VariableType _varType;
            PointVariableArray[] _data = new PointVariableArray[2];
            string[] _varNames = new string[2];

            /// <summary>
            /// varCount needs at least two entries for Xy or Iq. Entry 0 sizes the first array (X
            /// or I) and entry 1 sizes the second (Y or Q).
            /// </summary>
            public Point2DArray(McsProtocol mcsDevice, VariableType type, int[] varCount)
            {
                _varType = type;
                if (type == VariableType.Xy)
                {
                    _data[0] = new PointVariableArray(mcsDevice, VariableType.X, varCount[0]);
                    _data[1] = new PointVariableArray(mcsDevice, VariableType.Y, varCount[1]);
                    _mcsProtocol = mcsDevice;

                    _varNames[0] = "X";
                    _varNames[1] = "Y";
                }
                else if (type == VariableType.Iq)
                {

                    _data[0] = new PointVariableArray(mcsDevice, VariableType.I, varCount[0]);
                    _data[1] = new PointVariableArray(mcsDevice, VariableType.Q, varCount[1]);
                    _mcsProtocol = mcsDevice;

                    _varNames[0] = "I";
                    _varNames[1] = "Q";
                }
            }
            /// <summary>
            /// The lookup is case-insensitive through ToUpper, so "y" finds the Y array. A name not
            /// in the pair returns null, and a null name throws when ToUpper is called.
            /// </summary>
            public PointVariableArray this[string varName]
            {
                get
                {
                    varName = varName.ToUpper();
                    if (_varNames.Contains(varName))
                        return _data[Array.IndexOf(_varNames, varName)];
                    else
                        return null;
                }
            }
        }
        /// <summary>
        /// Holds seven PointVariableArray instances, one per timer, counter and F kind. TcfIndex
        /// mirrors their slot order, so (int)TcfIndex.TimerValue is 4 and selects _data[4].
        /// </summary>
        public class TcfPointArray
        {
            public enum TcfIndex : int
            {
                T=0,
                C, F, TimerPreset, TimerValue, CounterPreset, CounterValue
            }

            private McsProtocol _mcsProtocol;
            private VariableType _varType;
            PointVariableArray[] _data = new PointVariableArray[7];
            VariableType[] _varNames = new VariableType[7];

            /// <summary>
            /// varCount must hold at least seven sizes, in the order T, C, F, TimerPreset,
            /// TimerValue, CounterPreset, CounterValue.
            /// </summary>
            public TcfPointArray(McsProtocol mcsDevice, VariableType type, int[] varCount)
            {
                _varType = type;

                _data[0] = new PointVariableArray(mcsDevice, VariableType.T, varCount[0]);
                _data[1] = new PointVariableArray(mcsDevice, VariableType.C, varCount[1]);
                _data[2] = new PointVariableArray(mcsDevice, VariableType.F, varCount[2]);
                _data[3] = new PointVariableArray(mcsDevice, VariableType.TimerPreset, varCount[3]);
                _data[4] = new PointVariableArray(mcsDevice, VariableType.TimerValue, varCount[4]);
                _data[5] = new PointVariableArray(mcsDevice, VariableType.CounterPreset, varCount[5]);
                _data[6] = new PointVariableArray(mcsDevice, VariableType.CounterValue, varCount[6]);
                _mcsProtocol = mcsDevice;

                // These kinds must stay in the same slots as the arrays above, because the indexer
                // uses a position in _varNames to pick the array in _data.
                _varNames[0] = VariableType.T;
                _varNames[1] = VariableType.C;
                _varNames[2] = VariableType.F;
                _varNames[3] = VariableType.TimerPreset;
                _varNames[4] = VariableType.TimerValue;
                _varNames[5] = VariableType.CounterPreset;
                _varNames[6] = VariableType.CounterValue;
            }
            /// <summary>
            /// Because aliases share numeric values, TP or McsTimerPreset finds the same array as
            /// TimerPreset. Kinds not in the seven, such as X, return null.
            /// </summary>
            public PointVariableArray this[VariableType varName]
            {
                get
                {
                    if (_varNames.Contains(varName))
                        return _data[Array.IndexOf(_varNames, varName)];
                    else
                        return null;
                }
            }
        }

        #region Struct, Enum
        /// <summary>
        /// Value type pairing a VariableType with four int start addresses. Being a struct, it is
        /// copied on assignment and when passed by value.
        /// </summary>
        public struct ReqVariable
        {
            public VariableType variable;
            public int startAddress;
            public int startAddress1;
            public int startAddress2;
            public int startAddress3;
        }
        #endregion

    }
}
