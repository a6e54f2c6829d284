/*
 * Drives one live chart of analog input, analog output or spindle values read from an
 * McsCommunicator, chosen by the type passed to the constructor. InitView must run before
 * SetGraphNo or UpdateGraph, since both use GraphView. StartGraph turns plotting on, and each
 * UpdateGraph call then adds one point for the channel in GraphNo. EnqueueComItem asks the data
 * model for the matching update. Channel names come from the communicator's channel counts and are
 * bound to the view as a list.
 */
using MelveNor;
using System;
using System.ComponentModel;

namespace LorneRel
{
    public class McsGraphPresenter
    {
        /// <summary>
        /// Set by StartGraph and cleared by StopGraph; UpdateGraph adds no points while it is
        /// false.
        /// </summary>
        protected bool IsStarted = false;

        /// <summary>
        /// Zero-based channel index; names shown to the user are one-based, so index 2 is AD3, DA3
        /// or S3.
        /// </summary>
        protected int GraphNo;

        protected IMcsGraphView GraphView;
        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;
        
        protected McsAnalogGraphType DataType;

        /// <summary>
        /// Analog input and output use a fixed range of -10000 to 10000 with 2000 steps. Spindle
        /// gets NaN limits and a zero interval, and UpdateGraph calls UpdateRange for it instead.
        /// </summary>
        protected double MaxYValue
        {
            get
            {
                if (this.DataType == McsAnalogGraphType.In)
                    return 10000d;
                else if (this.DataType == McsAnalogGraphType.Out)
                    return 10000d;
                else
                    return double.NaN;
            }
        }
        protected double MinYValue
        {
            get
            {
                if (this.DataType == McsAnalogGraphType.In)
                    return -10000d;
                else if (this.DataType == McsAnalogGraphType.Out)
                    return -10000d;
                else
                    return double.NaN;
            }
        }    
        protected int YInterval
        {
            get
            {
                if (this.DataType == McsAnalogGraphType.In)
                    return 2000;
                else if (this.DataType == McsAnalogGraphType.Out)
                    return 2000;
                else
                    return 0;
            }
        }
        
        /// <summary>
        /// Every type other than Spindle is labelled mV.
        /// </summary>
        public string Unit
        {
            get
            {
                if (this.DataType == McsAnalogGraphType.Spindle)
                    return "RPM";
                else
                    return "mV";
            }
        }

        public string AxisYTitle { get; protected set; } = string.Empty;

        public int AxisXCount { get; } = 100;

        /// <summary>
        /// BindingList raises change notifications, so rebuilds by RefreshNameArray reach the list
        /// the view was given in InitView.
        /// </summary>
        protected BindingList<string> GraphNameList = new BindingList<string>();

        public McsGraphPresenter(McsCommunicator communicator, McsAnalogGraphType dataType)
        {
            this.McsCommunicator = communicator;
            // The data model works on the same communicator the presenter reads from.
            // RefreshNameArray runs here, so the names match the channel counts at construction
            // time.
            this.McsDataModel = new McsDataModel(this.McsCommunicator);
            this.DataType = dataType;

            this.RefreshNameArray();
        }

        public void InitView(IMcsGraphView graphView)
        {
            this.GraphView = graphView;
            this.GraphView.InitChart(this.AxisYTitle, this.MaxYValue, this.MinYValue, this.YInterval, this.Unit);
            this.GraphView.SetGraphListSource(this.GraphNameList);

            // The first graph is named from GraphNo, which is 0 until SetGraphNo runs, so a fresh
            // presenter starts on AD1, DA1 or S1.
            if(this.DataType == McsAnalogGraphType.In)
            {
                this.GraphView.AddGraph($"AD{this.GraphNo + 1}");
                this.GraphView.SetTitle("Analog Input");
            }
            else if(this.DataType == McsAnalogGraphType.Out)
            {
                this.GraphView.AddGraph($"DA{this.GraphNo + 1}");
                this.GraphView.SetTitle("Analog Output");
            }
            else
            {
                this.GraphView.AddGraph($"S{this.GraphNo + 1}");
                this.GraphView.SetTitle("Spindle");
            }

            this.GraphView.AddOriginLine();
        }

        public void SetGraphNo(string graphName)
        {
            // An unknown name is logged and falls back to channel 0, but the view is still renamed
            // to graphName and cleared.
            var infoCount = this.GraphNameList.IndexOf(graphName);
            if(infoCount < 0)
            {
                infoCount = 0;
                Logger.WriteLog("McsAnalogInputGraphPresenter.SetGrah", $"Failed to find {graphName}in graph list", (uint)LogLevel.ERROR);
            }

            this.GraphView.UpdateGraphName(graphName);
            this.GraphView.ClearGraph();
            this.GraphNo = infoCount;
        }

        public void StartGraph()
        {
            // The cast requires the communicator to be an McsProtocol. Starting while disconnected
            // throws with the NotConnected text, whereas UpdateGraph simply returns in that state.
            if (((McsProtocol)this.McsCommunicator).Connection != McsComStatus.Connected)
                throw new Exception(ExtraString.NotConnected);

            this.IsStarted = true;
        }

        public void StopGraph()
        {
            this.IsStarted = false;
        }

        public void UpdateGraph()
        {
            if (((McsProtocol)this.McsCommunicator).Connection != McsComStatus.Connected)
                return;

            if (this.IsStarted == false)
                return;

            // One point per call, taken from the array for DataType at index GraphNo.
            switch (this.DataType)
            {
                case McsAnalogGraphType.In:
                    this.GraphView.AddPoint(this.McsCommunicator.AnalogInputData[this.GraphNo]);
                    break;
                case McsAnalogGraphType.Out:
                    this.GraphView.AddPoint(this.McsCommunicator.AnalogOutputData[this.GraphNo]);
                    break;
                case McsAnalogGraphType.Spindle:
                    this.GraphView.AddPoint(this.McsCommunicator.SpindleData[this.GraphNo]);
                    break;
            }

            if(this.DataType == McsAnalogGraphType.Spindle)
            {
                this.GraphView.UpdateRange();
            }
        }

        public void RefreshNameArray()
        {
            int maxCount = 0;
            string name = string.Empty;

            switch (this.DataType)
            {
                case McsAnalogGraphType.In:
                    maxCount = this.McsCommunicator.AnalogInputCount;
                    name = "AD";
                    break;
                case McsAnalogGraphType.Out:
                    maxCount = this.McsCommunicator.AnalogOutputCount;
                    name = "DA";
                    break;
                case McsAnalogGraphType.Spindle:
                    maxCount = this.McsCommunicator.SpindleCount;
                    name = "S";
                    break;
            }

            // The list is rebuilt only when the count changes: with AnalogInputCount 4 and an
            // empty list it becomes AD1 to AD4, and a later call with 4 again leaves it untouched.
            if (maxCount != this.GraphNameList.Count)
            {
                this.GraphNameList.Clear();
                for (int i = 0; i < maxCount; i++)
                {
                    this.GraphNameList.Add($"{name}{i + 1}");
                }
            }
        }

        public void SetData(int data)
        {
            int retVal = 0;

            // Only element 0 is used; it is passed as an out argument with the current channel and
            // a count of 1.
            var dataArray = new int[MotionParameter.nMotorNum];
            dataArray[0] = data;

            switch (this.DataType)
            {
                case McsAnalogGraphType.In:
                    retVal = this.McsCommunicator.SetAnalogInput(out dataArray[0],this.GraphNo,1);
                    break;
                case McsAnalogGraphType.Out:
                    retVal = this.McsCommunicator.SetAnalogOutput(out dataArray[0],this.GraphNo,1);
                    break;
                case McsAnalogGraphType.Spindle:
                    retVal = this.McsCommunicator.SetSpindle(out dataArray[0],this.GraphNo,1);
                    break;
            }

            // Any nonzero return from the communicator becomes an exception whose text includes
            // the code.
            if(retVal != 0)
            {
                throw new Exception(string.Format(ExtraString.ComError, retVal.ToString()));
            }
        }

        public void EnqueueComItem()
        {
            // UpdateGraph only reads the communicator's arrays and requests nothing itself; this
            // method calls the data model's update for the current type.
            switch (this.DataType)
            {
                case McsAnalogGraphType.In:
                    this.McsDataModel.UpdateAnalogInput();
                    break;
                case McsAnalogGraphType.Out:
                    this.McsDataModel.UpdateAnalogOutput();
                    break;
                case McsAnalogGraphType.Spindle:
                    this.McsDataModel.UpdateSpindle();
                    break;
            }
        }
    }
}
