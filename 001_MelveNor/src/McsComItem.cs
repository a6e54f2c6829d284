/*
 * Describes one controller read request as a name plus optional arguments and carries it out
 * against a McsCommunicator. DoWork switches on Name, calls the communicator method of the same
 * name with a fresh 32-int buffer passed through its first element, and copies results from that
 * buffer into the communicator's arrays, properties or point tables. It returns an ErrorCode value
 * as an int. A GetETC item can queue a GetMotionProfileData item on the communicator, and that
 * item stops the profile task once CurrentProfileIndex reaches ProfileMessageCount.
 * McsVariableComItem keys its reads by an Address property instead of arguments.
 */
using static MelveNor.McsProtocol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelveNor
{
    /// <summary>
    /// Read communication items
    /// </summary>
    public class McsComItem : IEquatable<McsComItem>
    {
        public virtual string Name { get; }

        public bool IsWaiting { get; set; } = false;

        /// <summary>
        /// The getter returns a copy taken under the list's lock, so a caller can iterate it while
        /// another thread replaces the arguments. The setter clears and refills the list under the
        /// same lock; a null value throws from AddRange after the list has already been cleared.
        /// </summary>
        public object[] Arguments
        {
            get
            {
                object[] result;
                lock (_arugments)
                {
                    result = _arugments.ToArray();
                }
                return result;
            }
            set
            {
                lock (_arugments)
                {
                    _arugments.Clear();
                    _arugments.AddRange(value);
                }
            }
        }

        protected List<object> _arugments = new List<object>();

        public McsComItem(string name)
        {
            Name = name;
        }

        public McsComItem(string name, params object[] args)
        {
            Name = name;
            _arugments.AddRange(args);
        }

        /// <summary>
        /// Two items match when their names are equal and their argument lists hold equal values in
        /// the same order, compared with each element's Equals. A boxed int 5 matches another boxed
        /// int 5, but an int 5 does not match a uint 5. mcsComItem must not be null.
        /// </summary>
        public virtual bool Equals(McsComItem mcsComItem)
        {
            if (Name.Equals(mcsComItem.Name)
                && _arugments.SequenceEqual(mcsComItem._arugments))
                return true;
            return false;
        }

        internal virtual int DoWork(McsCommunicator communicator)
        {
            int result = (int)ErrorCode.None;
            // Shared output buffer for the cases that use it. Each destination array copied from
            // it must hold 32 or fewer elements, or Array.Copy throws.
            int[] values = new int[32];
            var args = Arguments;
            switch (Name)
            {
                // Get position
                case "GetPosition":
                    result = communicator.GetPosition(out values[0]);
                    if (result == (int)ErrorCode.None)
                        Array.Copy(values, communicator._positions, communicator._positions.Length);
                    break;

                case "GetMachinePosition":
                    result = communicator.GetMachinePosition(out values[0]);
                    if (result == (int)ErrorCode.None)
                        Array.Copy(values, communicator._machinePositions, communicator._machinePositions.Length);
                    break;

                case "GetDistancePosition":
                    result = communicator.GetDistancePosition(out values[0]);
                    if (result == (int)ErrorCode.None)
                        Array.Copy(values, communicator._distancePositions, communicator._distancePositions.Length);
                    break;

                case "GetAuxPosition":
                    result = communicator.GetAuxPosition(out values[0]);
                    if (result == (int)ErrorCode.None)
                        Array.Copy(values, communicator._auxPositions, communicator._auxPositions.Length);
                    break;

                case "GetEncoderPosition":
                    // Only int arguments count. With none, the case ends before any read and
                    // DoWork returns ErrorCode.None. The first int selects both the read type and
                    // the destination array. A value that matches none of the four
                    // McsErrorPositionType members returns ArgumentError after the read has
                    // already run.
                    var epi = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    int[] encoders = null;
                    if (epi.Length < 1)
                        break;
                    result = communicator.GetEncoderPosition(out values[0], epi[0]);
                    if ((int)McsErrorPositionType.EncoderPosition == epi[0])
                        encoders = communicator._encoderPositions;
                    else if ((int)McsErrorPositionType.EncoderPulse == epi[0])
                        encoders = communicator._encoderPulse;
                    else if ((int)McsErrorPositionType.ErrorDistance == epi[0])
                        encoders = communicator._errorDistance;
                    else if ((int)McsErrorPositionType.ErrorPulse == epi[0])
                        encoders = communicator._errorPulse;
                    if (encoders != null)
                        Array.Copy(values, encoders, encoders.Length);
                    else
                        result = (int)ErrorCode.ArgumentError;
                    break;

                case "GetVelocity":
                    // Needs two int arguments, unit first and then type; with fewer, nothing is
                    // read and None is returned. Type Command or Encoder together with the unit
                    // picks one of eight arrays, and Pps maps to the arrays named Kpps. An
                    // unmatched pair leaves velocity null, so nothing is copied and the result
                    // stays None.
                    var velIndex = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    int[] velocity = null;
                    if (velIndex.Length < 2)
                        break;
                    int unit = velIndex[0];
                    int type = velIndex[1];
                    result = communicator.GetVelocity(out values[0], unit, type);
                    if (result != (int)ErrorCode.None)
                        break;
                    switch (type)
                    {
                        case (int)ApiVelocityType.Command:
                            switch (unit)
                            {
                                case (int)ApiVelocityUnit.MmPerMin:
                                    velocity = communicator._cmdVelocityMmPermin;
                                    break;

                                case (int)ApiVelocityUnit.Rpm:
                                    velocity = communicator._cmdVelocityRpm;
                                    break;

                                case (int)ApiVelocityUnit.MmPerSec:
                                    velocity = communicator._cmdVelocityMmPersec;
                                    break;

                                case (int)ApiVelocityUnit.Pps:
                                    velocity = communicator._cmdVelocityKpps;
                                    break;
                            }
                            break;

                        case (int)ApiVelocityType.Encoder:
                            switch (unit)
                            {
                                case (int)ApiVelocityUnit.MmPerMin:
                                    velocity = communicator._encoderVelocityMmPermin;
                                    break;

                                case (int)ApiVelocityUnit.MmPerSec:
                                    velocity = communicator._encoderVelocityMmPersec;
                                    break;

                                case (int)ApiVelocityUnit.Rpm:
                                    velocity = communicator._encoderVelocityRpm;
                                    break;

                                case (int)ApiVelocityUnit.Pps:
                                    velocity = communicator._encoderVelocityKpps;
                                    break;
                            }
                            break;
                    }
                    if (velocity != null)
                        Array.Copy(values, velocity, velocity.Length);
                    break;

                case "GetMaxMoveErrorValue":
                    result = communicator.GetMaxMoveErrorValue(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    Array.Copy(values, communicator._maxMoveErrorValue, communicator._maxMoveErrorValue.Length);
                    break;

                case "GetAvgMoveErrorValue":
                    result = communicator.GetAvgMoveErrorValue(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    Array.Copy(values, communicator._avgMoveErrorValue, communicator._avgMoveErrorValue.Length);
                    break;

                case "GetPowerStatus":
                    result = communicator.GetPowerStatus(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.Power = values[0];
                    break;

                case "GetETC":
                    // Buffer entries 0 to 4 are, in order, operation velocity, current line, alarm
                    // number, alarm info and profile status.
                    result = communicator.GetETC(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.OperationVelocity = values[0];
                    communicator.CurrentLineNo = values[1];
                    communicator.CurrentAlarmNo = values[2];
                    communicator.CurrentAlarmInfo = values[3];
                    communicator.ProfileStatus = values[4];
                    // While the profile task is not stopped and the status is not BeginEndPoses,
                    // each GetETC pass marks the task Running and queues one GetMotionProfileData
                    // read. Profile data is therefore fetched at the pace of GetETC polling.
                    if (communicator.ProfileTaskStatus != McsCommunicator.McsProfileStatus.Stop
                            && communicator.ProfileStatus != (int)ProfileModeOnlyStatus.BeginEndPoses)
                    {
                        communicator.ProfileTaskStatus = McsCommunicator.McsProfileStatus.Running;
                        communicator.EnqueueComItem(new McsComItem("GetMotionProfileData"));
                    }
                    break;

                case "GetMotionProfileData":
                    // Reads the record at CurrentProfileIndex; on success, a copy of the whole
                    // 32-int buffer goes onto _profileQueue. This case does not change the index.
                    // Once the index is no longer below ProfileMessageCount, the task is set to
                    // Stop and OnProfileCompleted runs, whether or not this read succeeded.
                    result = communicator.GetMotionProfileData(out values[0], communicator.CurrentProfileIndex);
                    if (result == (int)ErrorCode.None)
                        communicator._profileQueue.Enqueue(values.Clone() as int[]);
                    if (communicator.CurrentProfileIndex < communicator.ProfileMessageCount)
                        break;
                    communicator.ProfileTaskStatus = McsCommunicator.McsProfileStatus.Stop;
                    communicator.OnProfileCompleted();
                    break;

                case "GetAutoModeStatus":
                    result = communicator.GetAutoModeStatus(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    // The raw value is cast without a range check, unlike the operation mode
                    // below, where undefined values become McsOperationMode.NULL.
                    communicator.AutoModeStatus = (ProgramStatus)values[0];
                    break;

                case "GetOperationMode":
                    result = communicator.GetOperationMode(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    if (Enum.IsDefined(typeof(McsOperationMode), values[0]))
                        communicator.OperationMode = (McsOperationMode)values[0];
                    else
                        communicator.OperationMode = McsOperationMode.NULL;
                    break;

                case "GetOperationOption":
                    result = communicator.GetOperationOption(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    Array.Copy(values, communicator.OperationOptionStatus, communicator.OperationOptionStatus.Length);
                    break;

                case "GetOperationProgramChannel":
                    result = communicator.GetOperationProgramChannel(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    // values[0] packs a 4-bit status per channel, and the following entries hold
                    // file number and step pairs. For values[0] = 0x321, channel 0 gets status 1,
                    // channel 1 gets 2 and channel 2 gets 3, and channel 1 reads its file number
                    // and step from values[3] and values[4]. The last index read, 2 + ch * 2,
                    // stays inside the 32-int buffer only for up to 15 channels.
                    int _cntPerCh = 2;// values/channel
                    int ch = 0;

                    for (ch = 0; ch < communicator._channels.Length; ch++)
                    {
                        communicator._channels[ch].ChannelStatus = (values[0] >> (ch * 4) & 0x0F);// only lower 4bit is channel status 
                        communicator._channels[ch].FileNumber = values[1 + ch * _cntPerCh];
                        communicator._channels[ch].FileStep = values[2 + ch * _cntPerCh];
                    }
                    break;

                case "GetOperationProgramChannelEx":
                    // The first int argument is the channel index and must be a valid index into
                    // _channels. That channel takes status, file number, file step, command
                    // velocity and encoder velocity from buffer entries 1 to 5; entry 0 is not
                    // used.
                    var gop = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    if (gop.Length < 1)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    int chEx = gop[0];
                    result = communicator.GetOperationProgramChannelEx(chEx, out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;

                    for (ch = 0; ch < communicator._channels.Length; ch++)
                    {
                        communicator._channels[chEx].ChannelStatus = values[1];
                        communicator._channels[chEx].FileNumber = values[2];
                        communicator._channels[chEx].FileStep = values[3];
                        communicator._channels[chEx].CommandVelocity = values[4];
                        communicator._channels[chEx].EncoderVelocity = values[5];
                    }
                    break;

                case "GetAxisIoData":
                    result = communicator.GetAxisIoData(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    // Each axis has one int in the buffer whose low six bits become flags: 0x01
                    // ServoOn, 0x02 ServoReady, 0x04 ServoAlarm, 0x08 Origin, 0x10 LimitP and 0x20
                    // LimitN. For 0x13, ServoOn, ServoReady and LimitP are true and the others
                    // false. MaxAxisCount must not exceed 32.
                    for (int i = 0; i < communicator.MaxAxisCount; i++)
                    {
                        if ((values[i] & 0x01) != 0)    //bSvOn
                            communicator.AxisIoData[i].ServoOn = true;
                        else
                            communicator.AxisIoData[i].ServoOn = false;

                        if ((values[i] & 0x02) != 0)    //bSvReady
                            communicator.AxisIoData[i].ServoReady = true;
                        else
                            communicator.AxisIoData[i].ServoReady = false;

                        if ((values[i] & 0x04) != 0)    //bSvAlarm
                            communicator.AxisIoData[i].ServoAlarm = true;
                        else
                            communicator.AxisIoData[i].ServoAlarm = false;

                        if ((values[i] & 0x08) != 0)    //bOrg
                            communicator.AxisIoData[i].Origin = true;
                        else
                            communicator.AxisIoData[i].Origin = false;

                        if ((values[i] & 0x10) != 0)    //bLimitP
                            communicator.AxisIoData[i].LimitP = true;
                        else
                            communicator.AxisIoData[i].LimitP = false;

                        if ((values[i] & 0x20) != 0)    //bLimitN
                            communicator.AxisIoData[i].LimitN = true;
                        else
                            communicator.AxisIoData[i].LimitN = false;
                    }
                    break;

                case "GetAnalogInput":
                    // Passes a start of 0 and a count of AnalogInputCount; the analog output and
                    // spindle cases below use the same start-and-count pattern.
                    result = communicator.GetAnalogInput(out values[0], 0, communicator.AnalogInputCount);
                    if (result != (int)ErrorCode.None)
                        break;
                    Array.Copy(values, communicator.AnalogInputData, communicator.AnalogInputData.Length);
                    break;

                case "GetAnalogOutput":
                    result = communicator.GetAnalogOutput(out values[0], 0, communicator.AnalogOutputCount);
                    if (result != (int)ErrorCode.None)
                        break;
                    Array.Copy(values, communicator.AnalogOutputData, communicator.AnalogOutputData.Length);
                    break;

                case "GetSpindle":
                    result = communicator.GetSpindle(out values[0], 0, communicator.SpindleCount);
                    if (result != (int)ErrorCode.None)
                        break;
                    Array.Copy(values, communicator.SpindleData, communicator.SpindleData.Length);
                    break;

                case "GetXyPoint":
                    // The two int arguments are the X index and the Y index. The buffer's first
                    // six values go to the X table at p[0], and the next six go to the Y table at
                    // p[1].
                    var p = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    if (p.Count() < 2)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    result = communicator.GetXyPoint(p[0], p[1], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.XyPoints["X"].Copy(p[0], 6, values, 0);
                    communicator.XyPoints["Y"].Copy(p[1], 6, values, 6);
                    break;

                case "GetIqPoint":
                    var q = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    if (q.Count() < 2)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    result = communicator.GetIqPoint(q[0], q[1], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.IqPoints["I"]?.Copy(q[0], 6, values, 0);
                    communicator.IqPoints["Q"]?.Copy(q[1], 6, values, 6);
                    break;

                case "GetEVariable":
                    var evi = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    if (evi.Count() < 1)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    result = communicator.GetEVariable(evi[0], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.Evariables.Copy(evi[0], 10, values);
                    break;

                case "GetDPoints":
                    var dpi = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    if (dpi.Count() < 1)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    result = communicator.GetDPoints(dpi[0], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    // D and M points store 14 values each from the requested index, while E
                    // variables store 10.
                    communicator.DPoints.Copy(dpi[0], 14, values, 0);
                    break;

                case "GetMPoints":
                    var mpi = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    if (mpi.Count() < 1)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    result = communicator.GetMPoints(mpi[0], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.MPoints.Copy(mpi[0], 14, values, 0);
                    break;

                case "GetTcfPoint":
                    var tpi = args.Where(x => x is int).Select(x => (int)x).ToArray();
                    // Takes four int arguments: the F index, the timer index, the counter index,
                    // and a combined T/C index in which the T points come first and the C points
                    // follow. Indexes above their maxima are lowered so each block stays within
                    // its table; negative indexes are left unchanged. With 100 timer values, the
                    // timer index is capped at 95.
                    if (tpi.Count() < 4)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    int indexC = tpi[3];
                    int maxFIndex = communicator.TotalCountOfFpoint - 2;
                    int maxTimerIndex = communicator.TotalCountOfTimerValue - 4 - 1;
                    int maxCounterIndex = communicator.TotalCountOfCounterValue - 4 - 1;
                    int maxTCIndex = communicator.TotalCountOfTpoint + communicator.TotalCountOfCpoint - 4 - 1;

                    if (tpi[0] > maxFIndex) tpi[0] = maxFIndex;
                    if (tpi[1] > maxTimerIndex) tpi[1] = maxTimerIndex;
                    if (tpi[2] > maxCounterIndex) tpi[2] = maxCounterIndex;
                    if (tpi[3] > maxTCIndex) { tpi[3] = maxTCIndex; indexC = maxTCIndex; }

                    result = communicator.GetTcfPoint(tpi[0], tpi[1], tpi[2], tpi[3], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    // Buffer layout: entries 0–1 are F, 2–5 are T/C, 6–9 the timer preset, 10–13
                    // the timer value, 14–17 the counter preset and 18–21 the counter value. A
                    // null timer or counter table is skipped.
                    communicator.TcfPoints[VariableType.F].Copy(tpi[0], 2, values, 0);
                    communicator.TcfPoints[VariableType.TimerValue]?.Copy(tpi[1], 4, values, 10);// timer
                    communicator.TcfPoints[VariableType.TimerPreset]?.Copy(tpi[1], 4, values, 6);
                    communicator.TcfPoints[VariableType.CounterValue]?.Copy(tpi[2], 4, values, 18);// counter
                    communicator.TcfPoints[VariableType.CounterPreset]?.Copy(tpi[2], 4, values, 14);

                    // The four T/C values may span both tables. With 10 T points and indexC 8,
                    // candT is 2: T[8] and T[9] come from values[2] and values[3], and C[0] and
                    // C[1] from values[4] and values[5]. With indexC 12, C[2] onward take
                    // values[2] to values[5].
                    int calctalTarget = 2;
                    if (indexC < communicator.TotalCountOfTpoint) //T Target
                    {
                        if ((indexC + 4) > communicator.TotalCountOfTpoint) //Vars is T,C
                        {
                            int candT = communicator.TotalCountOfTpoint - indexC;
                            communicator.TcfPoints[VariableType.T].Copy(indexC, candT, values, calctalTarget);
                            communicator.TcfPoints[VariableType.C].Copy(0, 4 - candT, values, calctalTarget + candT);
                        }
                        else //Var is only T
                        {
                            communicator.TcfPoints[VariableType.T].Copy(indexC, 4, values, calctalTarget);
                        }
                    }
                    else //Only C target
                    {
                        communicator.TcfPoints[VariableType.C].Copy(indexC - communicator.TotalCountOfTpoint, 4, values, calctalTarget);
                    }
                    break;

                case "GetDataFromSystemMemoryEx":
                    // Only uint arguments count: the start address and a count of 32-bit words,
                    // and the count must be at most 32 to stay inside the buffer. Memory is keyed
                    // by byte address and advances by 4, so start 0x100 with count 3 fills 0x100,
                    // 0x104 and 0x108. The stop at 0xFFFFFFFC keeps the uint address from wrapping
                    // past zero.
                    var smi = args.Where(x => x is uint).Select(x => (uint)x).ToArray();
                    if (smi.Count() < 2)
                    {
                        result = (int)ErrorCode.ArgumentError;
                        break;
                    }
                    result = communicator.GetDataFromSystemMemoryEx((int)smi[0], (int)smi[1], out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    uint offsetAdd = smi[0];
                    for (int count = 0; count < smi[1]; count++)
                    {
                        if (offsetAdd >= 0xFFFFFFFC) break; //out of address
                        communicator.Memory[offsetAdd] = values[count];
                        offsetAdd += 0x04;
                    }
                    break;

                case "GetPlcRuntime":
                    result = communicator.GetPlcRuntime(out values[0]);
                    if (result != (int)ErrorCode.None)
                        break;

                    // Each raw value is stored multiplied by 10, so a raw 25 becomes 250.
                    communicator.IntPlcPeakTime = values[0] * 10;
                    communicator.IntPlcRunTime = values[1] * 10;
                    communicator.ScanPlcPeakTime = values[2] * 10;
                    communicator.ScanPlcRunTime = values[3] * 10;
                    break;

                case "GetComportStatus":
                    // Uses its own buffer of 10 ints per com channel instead of the 32-int one, so
                    // its size grows with MaxComChannelCount. Port 2 copies from offset 20.
                    int comBufSize = 10;
                    int[] comstatus = new int[comBufSize * communicator.MaxComChannelCount];
                    result = communicator.GetComportStatus(out comstatus[0], comstatus.Length, 0, communicator.MaxComChannelCount);
                    if (result != (int)ErrorCode.None)
                        break;
                    for (int ComCh = 0; ComCh < communicator.MaxComChannelCount; ComCh++)
                    {
                        communicator.McsComPorts[ComCh].Copy(comstatus, ComCh * comBufSize);
                    }
                    break;

                default:
                    // Any name not listed above returns NoSupportCommand.
                    result = (int)ErrorCode.NoSupportCommand;
                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// A read item identified by a name and an address; its DoWork reads Address and ignores
    /// Arguments.
    /// </summary>
    public class McsVariableComItem : McsComItem
    {
        public int Address { get; set; }

        public McsVariableComItem(string name, int address) : base(name)
        {
            Address = address;
        }

        /// <summary>
        /// Matches only another McsVariableComItem with the same address, name and arguments. A
        /// plain McsComItem never matches, even when it has the same name.
        /// </summary>
        public override bool Equals(McsComItem mcsComItem)
        {
            if (mcsComItem is McsVariableComItem)
            {
                var item = mcsComItem as McsVariableComItem;
                if (Address == item.Address && base.Equals(mcsComItem))
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Handles GetLVariableP into a double buffer and GetEVariable into an int buffer, storing
        /// 10 values from Address on success. Any other name returns None, unlike the base class,
        /// which returns NoSupportCommand.
        /// </summary>
        internal override int DoWork(McsCommunicator communicator)
        {
            int address = Address;
            int result = (int)ErrorCode.None;
            double[] lv = new double[32];
            int[] ev = new int[32];
            switch (Name)
            {
                // Work variables
                case "GetLVariableP":
                    result = communicator.GetLVariableP(address, out lv[0]);
                    if (result != (int)ErrorCode.None)
                        break;
                    communicator.Lvariables.Copy(address, 10, lv);
                    break;

                case "GetEVariable":
                    result = communicator.GetEVariable(address, out ev[0]);
                    if (result == (int)ErrorCode.None)
                        communicator.Evariables.Copy(address, 10, ev);
                    break;
            }
            return result;
        }
    }
}
