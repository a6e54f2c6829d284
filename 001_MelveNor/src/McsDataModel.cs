/*
 * Front end over a McsCommunicator. The properties forward reads of variable arrays, point arrays,
 * memory, counts and PLC flags straight to it, and each Update method queues a request for one
 * McsProtocol function through it. Each kind of request keeps its own cached item in a protected
 * field, created on the first call and reused after that, so repeated updates enqueue the same
 * object with new arguments. WriteMemory and the com-port counter setters call the communicator
 * directly and return its integer status.
 */
namespace MelveNor
{
    public class McsDataModel
    {

        #region PrividerField

        /// <summary>
        /// Cached request items, one per kind of request, stay null until the matching Update
        /// method first runs; CreateVariableComItem or CreateComItem fills them.
        /// </summary>
        protected McsVariableComItem LVariableComItem;
        protected McsVariableComItem EVariableComItem;
        protected McsComItem XyPointComItem;

        protected McsComItem IqPointComItem;
        protected McsComItem TcfComItem;
        protected McsComItem MPointComItem;
        protected McsComItem DPointComItem;
        protected McsComItem MemoryComItem;
        protected McsComItem PlcRuntTimeItem;
        protected McsComItem OperationProgramChannelItem;
        protected McsComItem OperationProgramChannelExItem;
        protected McsComItem PositionComItem;
        protected McsComItem MacPositionComItem;
        protected McsComItem EncoderPositionComItem;
        protected McsComItem DistacnePositionComItem;
        protected McsComItem AuxPositionComItem;
        protected McsComItem MaxMoveErrorComItem;
        protected McsComItem AvgMoveErrorComItem;
        protected McsComItem CmdVelocityComItem;
        protected McsComItem EncVelocityComItem;
        protected McsComItem PowerStatusComItem;
        protected McsComItem EtcComItem;
        protected McsComItem AutoModeStatusComItem;
        protected McsComItem OperationModeComItem;
        protected McsComItem OperationOptionComItem;
        protected McsComItem AxisIoComItem;
        protected McsComItem AnalogInComItem;
        protected McsComItem AnalogOutComItem;

        protected McsComItem SpindleComItem;
        #endregion PrividerField

        #region Property

        /// <summary>
        /// Each getter reads through McsCommunicator at call time, so it returns whatever the
        /// communicator holds at that moment.
        /// </summary>
        public McsProtocol.DoubleVariableArray Lvariables { get => McsCommunicator.Lvariables; }
        public McsProtocol.IntVariableArray Evariables { get => McsCommunicator.Evariables; }
        public McsProtocol.PointVariableArray XPoints { get => McsCommunicator.XPoints; }
        public McsProtocol.PointVariableArray YPoints { get => McsCommunicator.YPoints; }
        public McsProtocol.PointVariableArray QPoints { get => McsCommunicator.QPoints; }
        public McsProtocol.PointVariableArray MPoints { get => McsCommunicator.MPoints; }
        public McsProtocol.PointVariableArray IPoints { get => McsCommunicator.IPoints; }
        public McsProtocol.PointVariableArray DPoints { get => McsCommunicator.DPoints; }
        public McsProtocol.TcfPointArray TcfPoints { get => McsCommunicator.TcfPoints; }
        public McsMemoryModel Memory { get => McsCommunicator.Memory; }
        public int CountOfLVariableFloat32 { get => McsCommunicator.CountOfLVariableFloat32; }
        public int CountOfLVariableInt32 { get => McsCommunicator.CountOfLVariableInt32; }
        public int CountOfLVariableFloat64 { get => McsCommunicator.CountOfLVariableFloat64; }
        public int TotalCountOfEvariable { get => McsCommunicator.TotalCountOfEvariable; }
        public int TotalCountOfLvariable { get => McsCommunicator.TotalCountOfLvariable; }
        public int TotalCountOfXpoint { get => McsCommunicator.TotalCountOfXpoint; }
        public int TotalCountOfYpoint { get => McsCommunicator.TotalCountOfYpoint; }
        public int TotalCountOfIpoint { get => McsCommunicator.TotalCountOfIpoint; }
        public int TotalCountOfQpoint { get => McsCommunicator.TotalCountOfQpoint; }
        public int TotalCountOfMpoint { get => McsCommunicator.TotalCountOfMpoint; }
        public int TotalCountOfDpoint { get => McsCommunicator.TotalCountOfDpoint; }
        public int TotalCountOfTpoint { get => McsCommunicator.TotalCountOfTpoint; }
        public int TotalCountOfTimerValue { get => McsCommunicator.TotalCountOfTimerValue; }
        public int TotalCountOfTimerPreset { get => McsCommunicator.TotalCountOfTimerPreset; }
        public int TotalCountOfFpoint { get => McsCommunicator.TotalCountOfFpoint; }
        public int TotalCountOfCpoint { get => McsCommunicator.TotalCountOfCpoint; }
        public int TotalCountOfCounterValue { get => McsCommunicator.TotalCountOfCounterValue; }
        public int TotalCountOfCounterPreset { get => McsCommunicator.TotalCountOfCounterPreset; }

        public bool IntPlcON { get => McsCommunicator.IntPlcON; }
        public bool ScanPlcON { get => McsCommunicator.ScanPlcON; }
        public bool XpointByHw { get => McsCommunicator.XpointByHw; }
        #endregion Property

        #region PublicField 

        #endregion PublicField
        /// <summary>
        /// The communicator that every request and property goes through; derived classes may
        /// replace it.
        /// </summary>
        public McsCommunicator McsCommunicator { get; protected set; }
        public McsComStatus Connection { get => McsCommunicator.Connection; }
        /// <summary>
        /// Only stores the communicator; no request is queued until an Update method is called.
        /// </summary>
        public McsDataModel(McsCommunicator mcsCommunicator)
        {
            McsCommunicator = mcsCommunicator;
        }
        /// <summary>
        /// Unlike the other updates, the item's function name and first address are fixed when the
        /// item is created; later calls change only Address and then enqueue the same item again.
        /// </summary>
        public void UpdateLVariable(int address)
        {
            CreateVariableComItem(ref LVariableComItem, nameof(McsProtocol.GetLVariableP), address);
            LVariableComItem.Address = address;
            // Enqueued here rather than in CreateVariableComItem, so that Address is already set
            // when the item is queued.
            McsCommunicator.EnqueueComItem(LVariableComItem);
        }

        /// <summary>
        /// Same pattern as UpdateLVariable, with GetEVariable and its own cached item.
        /// </summary>
        public void UpdateEVariable(int address)
        {
            CreateVariableComItem(ref EVariableComItem, nameof(McsProtocol.GetEVariable), address);
            EVariableComItem.Address = address;
            McsCommunicator.EnqueueComItem(EVariableComItem);
        }

        /// <summary>
        /// Queues one GetXyPoint request that carries both start addresses as its two arguments.
        /// </summary>
        public void UpdateXyPoints(int xAddress, int yAddress)
        {
            CreateComItem(ref XyPointComItem, nameof(McsProtocol.GetXyPoint), xAddress, yAddress);
        }

        public void UpdateIqPoints(int iAddress, int qAddress)
        {
            CreateComItem(ref IqPointComItem, nameof(McsProtocol.GetIqPoint), iAddress, qAddress);
        }

        /// <summary>
        /// The four addresses are stored in Arguments in exactly this order.
        /// </summary>
        public void UpdateTcfPoints(int fAddress, int tpTcAddress, int cpCcAddress, int tcAddress)
        {
            CreateComItem(ref TcfComItem, nameof(McsProtocol.GetTcfPoint), fAddress, tpTcAddress, cpCcAddress, tcAddress);
        }

        public void UpdateMPoints(int address)
        {
            CreateComItem(ref MPointComItem, nameof(McsProtocol.GetMPoints), address);
        }

        public void UpdateDPoints(int address)
        {
            CreateComItem(ref DPointComItem, nameof(McsProtocol.GetDPoints), address);
        }

        /// <summary>
        /// Address and count go into the boxed argument array as uint values.
        /// </summary>
        public void UpdateMemory(uint address, uint dataCount)
        {
            CreateComItem(ref MemoryComItem, nameof(McsProtocol.GetDataFromSystemMemoryEx), address, dataCount);
        }

        public void UpdatePlcRunTime()
        {
            CreateComItem(ref PlcRuntTimeItem, nameof(McsProtocol.GetPlcRuntime));
        }

        public void UpdateOperationProgramChannel()
        {
            CreateComItem(ref OperationProgramChannelItem, nameof(McsProtocol.GetOperationProgramChannel));
        }

        public void UpdateOperationProgramChannelEx(int channelNo)
        {
            CreateComItem(ref OperationProgramChannelExItem, nameof(McsProtocol.GetOperationProgramChannelEx), channelNo);
        }

        public void UpdatePosition()
        {
            CreateComItem(ref PositionComItem, nameof(McsProtocol.GetPosition));
        }
        public void UpdateMacPosition()
        {
            CreateComItem(ref MacPositionComItem, nameof(McsProtocol.GetMachinePosition));
        }

        /// <summary>
        /// The enum is passed as its int value.
        /// </summary>
        public void UpdateEncoderPosition(McsErrorPositionType positionType)
        {
            CreateComItem(ref EncoderPositionComItem, nameof(McsProtocol.GetEncoderPosition), (int)positionType);
        }

        public void UpdateDistancePosition()
        {
            CreateComItem(ref DistacnePositionComItem, nameof(McsProtocol.GetDistancePosition));
        }

        public void UpdateAuxPosition()
        {
            CreateComItem(ref AuxPositionComItem, nameof(McsProtocol.GetAuxPosition));
        }

        public void UpdateMaxMoveError()
        {
            CreateComItem(ref MaxMoveErrorComItem, nameof(McsProtocol.GetMaxMoveErrorValue));
        }

        public void UpdateAvgMoveError()
        {
            CreateComItem(ref AvgMoveErrorComItem, nameof(McsProtocol.GetAvgMoveErrorValue));
        }

        /// <summary>
        /// The command and encoder velocity requests both name GetVelocity. They differ only in the
        /// trailing argument, 0 here and 1 for the encoder, and each has its own cached item.
        /// </summary>
        public void UpdateCommandVelocity(ApiVelocityUnit velocityUnit)
        {
            CreateComItem(ref CmdVelocityComItem, nameof(McsProtocol.GetVelocity), (int)velocityUnit, 0);
        }

        public void UpdateEncoderVelocity(ApiVelocityUnit velocityUnit)
        {
            CreateComItem(ref EncVelocityComItem, nameof(McsProtocol.GetVelocity), (int)velocityUnit, 1);
        }

        public void UpdatePowerStatus()
        {
            CreateComItem(ref PowerStatusComItem, nameof(McsProtocol.GetPowerStatus));
        }

        public void UpdateEtc()
        {
            CreateComItem(ref EtcComItem, nameof(McsProtocol.GetETC));
        }

        public void UpdateAutoModeStatus()
        {
            CreateComItem(ref AutoModeStatusComItem, nameof(McsProtocol.GetAutoModeStatus));
        }

        public void UpdateOperationOption()
        {
            CreateComItem(ref OperationOptionComItem, nameof(McsProtocol.GetOperationOption));
        }

        public void UpdateOperationMode()
        {
            CreateComItem(ref OperationModeComItem, nameof(McsProtocol.GetOperationMode));
        }

        public void UpdateAxisIo()
        {
            CreateComItem(ref AxisIoComItem, nameof(McsProtocol.GetAxisIoData));
        }

        public void UpdateAnalogInput()
        {
            CreateComItem(ref AnalogInComItem, nameof(McsProtocol.GetAnalogInput));
        }

        public void UpdateAnalogOutput()
        {
            CreateComItem(ref AnalogOutComItem, nameof(McsProtocol.GetAnalogOutput));
        }

        public void UpdateSpindle()
        {
            CreateComItem(ref SpindleComItem, nameof(McsProtocol.GetSpindle));
        }

        /// <summary>
        /// A word write reads the 32-bit value at address, keeps the half that is not being written
        /// and merges the low 16 bits of data into the other half, then writes the result back. A
        /// non-word write stores data unchanged. If the read fails, its error code is returned and
        /// nothing is written.
        /// </summary>
        public int WriteMemory(uint address, int data, bool isWord)
        {
            int value = data;
            int retVal = 0;
            int[] orgData = new int[32];

            if (isWord)
            {
                // Reading first keeps the other half of the 32-bit word intact.
                retVal = McsCommunicator.GetDataFromSystemMemory((int)address, out orgData[0]);

                if (retVal == (int)McsErrorCode.MCS_PRTC_ERROR_SUCCESS)
                {
                    // address % 4 chooses the half: 0 or 1 writes the low half, 2 or 3 the high
                    // half. With a stored 0x12345678 and data 0xABCD, address 4 gives 0x1234ABCD
                    // and address 6 gives 0xABCD5678.
                    switch (address % 4)
                    {
                        case 0:
                        case 1:
                            value = (orgData[0] & unchecked((int)0xFFFF0000)) | (data & 0xFFFF);
                            break;

                        case 2:
                        case 3:
                            value = (orgData[0] & 0xFFFF) | (data << 16);
                            break;
                    }
                }
                else
                {
                    return retVal;
                }
            }

            // Non-word writes reach this point with value equal to data.
            return McsCommunicator.SetDataToSystemMemory((int)address, out value);
        }

        /// <summary>
        /// Each counter call is made only while Connection is CONNECTED. Otherwise -2 is returned
        /// without contacting the communicator; when connected, the communicator's own result is
        /// returned.
        /// </summary>
        public int SetSendCount(int data, int portNo)
        {
            if (McsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                return McsCommunicator.SetComportSendCount(data, portNo);
            }
            return -2;
        }

        public int SetRecvCount(int data, int portNo)
        {
            if (McsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                return McsCommunicator.SetComportRecvCount(data, portNo);
            }
            return -2;
        }

        public int SetErrorRecvCount(int data, int portNo)
        {
            if (McsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                return McsCommunicator.SetComportErrorRecvCount(data, portNo);
            }
            return -2;
        }

        /// <summary>
        /// Same connection check and -2 result as the counter setters above.
        /// </summary>
        public int ClearAllCounts(int portNo)
        {
            if (McsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                return McsCommunicator.ClearComPortAllCounts(portNo);
            }
            return -2;
        }

        #region PrivateMethod 
        /// <summary>
        /// Only creates the item. Unlike CreateComItem, it neither updates an existing item nor
        /// enqueues it, so callers set Address and enqueue it themselves.
        /// </summary>
        private void CreateVariableComItem(ref McsVariableComItem variableComItem, string funcName, int address)
        {
            if (variableComItem == null)
            {
                variableComItem = new McsVariableComItem(funcName, address);
            }
        }
        /// <summary>
        /// The first call creates the item with funcName and args. Either way the same cached
        /// object is enqueued on every call. Updates without parameters pass an empty params array.
        /// </summary>
        private void CreateComItem(ref McsComItem mcsComItem, string funcName, params object[] args)
        {
            if (mcsComItem == null)
            {
                mcsComItem = new McsComItem(funcName, args);
            }
            else
            {
                // Only Arguments changes; the function name stays whatever the first call set.
                mcsComItem.Arguments = args;
            }
            McsCommunicator.EnqueueComItem(mcsComItem);
        }
        #endregion PrivateMethod
    }
}
