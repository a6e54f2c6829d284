/*
 * Lets the user pick any of six initialization jobs for a connected controller and runs the
 * checked ones one after another on thread-pool tasks: the L variable area, three parameter sets,
 * the PLC settings and the program. Every job reports through shared fields. _status holds
 * progress text that a 50 ms timer copies into the label, _isStop is raised by any failure or lost
 * connection, and _errorMsg holds the text for the final message. The click handler awaits each
 * job in a fixed order and colours its check box by _isStop. It then flushes flash memory when a
 * non-L-variable job was selected, and clears _isStop only at the very end.
 */
using MelveNor;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LorneRel
{
  public class FormInitialize : MetroForm
  {
    /// <summary>
    /// Shared connection used by every job, whether it runs on the UI thread or a worker. Each loop
    /// checks its Connection before every write.
    /// </summary>
    protected McsCommunicator McsCommunicator;
    /// <summary>
    /// Supplies the product title and id and the locations of the parameter description files that
    /// each parameter job reads.
    /// </summary>
    protected McsProject McsProject;
    /// <summary>
    /// Resolves to &lt;current directory&gt;/Config/&lt;assembly name&gt;/Parameter. Each parameter
    /// job adds the product title to this path to find its *InitData.xml start-value file.
    /// </summary>
    protected string ExeConfigPath = Path.Combine(Environment.CurrentDirectory, "Config", Assembly.GetExecutingAssembly().GetName().Name, "Parameter");
    /// <summary>
    /// Set for the whole of a run so that a second click on Initialize is refused instead of
    /// starting a second run.
    /// </summary>
    public bool _isRunning = false;
    /// <summary>
    /// Shared stop flag. Any job sets it on an error or lost connection, and every later loop check
    /// reads it and stops. It is reset only after the final message, so one failure stops all later
    /// jobs in the same run and turns their check boxes red.
    /// </summary>
    public bool _isStop = false;
    /// <summary>
    /// Written by the worker jobs and read only by timerStatus_Tick, so progress reaches the label
    /// without worker code touching the control.
    /// </summary>
    private string _status = string.Empty;
    /// <summary>
    /// Last error text, shown inside the InitializeSuspended message when a run ends with _isStop
    /// set.
    /// </summary>
    private string _errorMsg = string.Empty;
    private IContainer components = null;
    private Button buttonInitialize;
    private Button buttonCheckAll;
    private Label labelStatus;
    private Timer timerStatus;
    private MetroCheckBox checkBoxLVar;
    private MetroCheckBox checkBoxDefaultParameter;
    private MetroCheckBox checkBoxExtParameter;
    private MetroCheckBox checkBoxStringParameter;
    private MetroCheckBox checkBoxProgram;
    private MetroCheckBox checkBoxPlcParameter;

    /// <summary>
    /// The controls are built first, then the project and communicator references passed in by the
    /// caller are stored. No connection work happens until Initialize is clicked.
    /// </summary>
    public FormInitialize(McsProject mcsProject, McsCommunicator mcsCommunicator)
    {
      this.InitializeComponent();
      this.McsCommunicator = mcsCommunicator;
      this.McsProject = mcsProject;
    }

    /// <summary>
    /// Toggles the selection as a group. If all six boxes are already checked, the click unchecks
    /// them all. If any one is unchecked, the click checks them all; for example, five checked and
    /// one clear becomes six checked.
    /// </summary>
    private void buttonCheckAll_Click(object sender, EventArgs e)
    {
      bool checkAll = true;
      if (this.checkBoxLVar.Checked && this.checkBoxDefaultParameter.Checked && (this.checkBoxExtParameter.Checked && this.checkBoxStringParameter.Checked) && (this.checkBoxProgram.Checked && this.checkBoxPlcParameter.Checked))
        checkAll = false;
      this.checkBoxLVar.Checked = checkAll;
      this.checkBoxDefaultParameter.Checked = checkAll;
      this.checkBoxExtParameter.Checked = checkAll;
      this.checkBoxStringParameter.Checked = checkAll;
      this.checkBoxProgram.Checked = checkAll;
      this.checkBoxPlcParameter.Checked = checkAll;
    }

    /// <summary>
    /// Writes the L variable area in blocks starting at address 400000. It counts two units per
    /// variable: with 100 Float32, 50 Float64 and 50 Int32 variables, unitCount is 400, so two
    /// writes of 200 units go to 400000 and 400200.
    /// </summary>
    public void InitializeLvariable()
    {
      int startAddress = 400000;
      int chunkSize = 200;
      int errorCode = 0;
      // Units are twice the variable count, which is why the status text divides index by two to
      // show variable numbers.
      int unitCount = (this.McsCommunicator.CountOfLVariableFloat32 + this.McsCommunicator.CountOfLVariableFloat64 + this.McsCommunicator.CountOfLVariableInt32) * 2;
      for (int index = 0; index < unitCount; index += chunkSize)
      {
        // Ends the loop when the link drops or an earlier job or block has failed. This check is
        // also how an error code from the previous pass stops the loop, because the error branch
        // below does not break.
        if (this.McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
        {
          this._isStop = true;
          this._errorMsg = ExtraString.Disconnected;
          Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
          break;
        }
        if (this.McsCommunicator.Connection == McsComStatus.Connected && !this._isStop)
        {
          int remaining = unitCount - index;
          // The last chunk is cut to the units that are left. chunkSize only shrinks on the final
          // pass, so earlier chunks keep the full 200.
          if (remaining < chunkSize)
            chunkSize = remaining;
          // Shows the variable range being written. With 250 variables (500 units), the last pass
          // has index 400 and chunk 100, which displays 200 to 250.
          this._status = string.Format(ExtraString.InitializingLVariables, (index / 2).ToString(), ((index + chunkSize) / 2).ToString());
          // The address advances by the unit offset, so consecutive blocks are contiguous. Any
          // non-zero return is treated as a failure.
          errorCode = this.McsCommunicator.FillDataToVirtualTable((uint) (startAddress + index), (uint) chunkSize, 0);
          if (errorCode != 0)
          {
            this._isStop = true;
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
            Logger.WriteLog("Initialize Window ", this._errorMsg, LogType.Error);
          }
        }
      }
    }

    /// <summary>
    /// Loads the parameter descriptions and their extended descriptions, then the start values. It
    /// then writes each parameter by its actual number until a check fails. Any exception from
    /// reading or writing is caught, becomes _errorMsg and sets _isStop.
    /// </summary>
    public void InitializeDefaultParameter()
    {
      DefaultParameterList parameterList = new DefaultParameterList();
      string configPath = Path.Combine(this.ExeConfigPath, this.McsProject.ProductInfo.Title);
      string xmlFileName = "DefaultParameterInitData.xml";
      try
      {
        parameterList.ReadParameterInfo(this.McsProject.ParameterConfigPath, this.McsProject.DefaultParameterConfigFileName);
        parameterList.ReadExtendParameterInfo(this.McsProject.ParameterConfigPath, this.McsProject.DefaultParameterExtConfigFileName);
        // Start values come from <ExeConfigPath>/<product title>/DefaultParameterInitData.xml and
        // are selected by the product id.
        parameterList.ReadParameters(configPath, xmlFileName, this.McsProject.ProductInfo.Id);
        // The numbers come from the list after all three reads, so a failed read throws first and
        // no parameter is written.
        foreach (int parameterActualNumber in parameterList.GetParameterActualNumbers())
        {
          if (this.McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
          {
            this._isStop = true;
            this._errorMsg = ExtraString.Disconnected;
            Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
            break;
          }
          this._status = string.Format(ExtraString.InitializingParameter, parameterActualNumber.ToString());
          // A non-zero code marks the run stopped but does not break. The loop then ends at the
          // connection/stop check on the next number.
          int errorCode = parameterList.WriteParameter(parameterActualNumber, this.McsCommunicator);
          if (errorCode != 0)
          {
            this._isStop = true;
            Logger.WriteLog("Initialize Parameter", "Failed to initialize default parameter Error code : " + errorCode.ToString(), LogType.Warning);
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
          }
        }
      }
      catch (Exception ex)
      {
        this._errorMsg = ex.Message;
        this._isStop = true;
      }
    }

    /// <summary>
    /// Writes extended parameters at consecutive addresses from StartAddress, one per entry. Start
    /// values come from ExtendedParameterInitData.xml under the product-title folder.
    /// </summary>
    public void InitializeExtendedParameter()
    {
      ExtendedParameterList parameterList = new ExtendedParameterList();
      string configPath = Path.Combine(this.ExeConfigPath, this.McsProject.ProductInfo.Title);
      string xmlFileName = "ExtendedParameterInitData.xml";
      try
      {
        parameterList.ReadParameterInfo(this.McsProject.ParameterConfigPath, this.McsProject.ExtendedParameterConfigFileName);
        parameterList.ReadParameters(configPath, xmlFileName);
        for (int index = 0; index < parameterList.Count; ++index)
        {
          // Address for entry index: with StartAddress 500 and Count 3, the writes go to 500, 501
          // and 502.
          int address = parameterList.StartAddress + index;
          if (this.McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
          {
            this._isStop = true;
            this._errorMsg = ExtraString.Disconnected;
            Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
            break;
          }
          this._status = string.Format(ExtraString.InitializingParameter, address.ToString());
          int errorCode = parameterList.WriteParameter(address, this.McsCommunicator);
          if (errorCode != 0)
          {
            this._isStop = true;
            Logger.WriteLog("Initialize Parameter", "Failed to initialize extended parameter Error code : " + errorCode.ToString(), LogType.Warning);
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
          }
        }
      }
      catch (Exception ex)
      {
        this._errorMsg = ex.Message;
        this._isStop = true;
      }
    }

    /// <summary>
    /// Same flow as the extended parameters, but it uses the string parameter description and
    /// StringParameterInitData.xml, and it also logs a caught exception.
    /// </summary>
    public void InitializeStringParameter()
    {
      StringParameterList parameterList = new StringParameterList();
      string configPath = Path.Combine(this.ExeConfigPath, this.McsProject.ProductInfo.Title);
      string xmlFileName = "StringParameterInitData.xml";
      try
      {
        parameterList.ReadParameterInfo(this.McsProject.ParameterConfigPath, this.McsProject.StringParameterConfigFileName);
        parameterList.ReadParameters(configPath, xmlFileName);
        for (int index = 0; index < parameterList.Count; ++index)
        {
          int address = parameterList.StartAddress + index;
          if (this.McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
          {
            this._isStop = true;
            this._errorMsg = ExtraString.Disconnected;
            Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
            break;
          }
          this._status = string.Format(ExtraString.InitializingParameter, address.ToString());
          int errorCode = parameterList.WriteParameter(address, this.McsCommunicator);
          if (errorCode != 0)
          {
            this._isStop = true;
            Logger.WriteLog("Initialize Parameter", "Failed to initialize string parameter Error code : " + errorCode.ToString(), LogType.Warning);
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
          }
        }
      }
      catch (Exception ex)
      {
        this._errorMsg = ex.Message;
        this._isStop = true;
        Logger.WriteLog("Initialize Parameter", this._errorMsg, LogType.Warning);
      }
    }

    /// <summary>
    /// Loads the PLC settings, then writes them in three stages: watchdog, communication ports,
    /// master tables. Each stage checks _isStop first, so a failure in one stage keeps the later
    /// stages from writing.
    /// </summary>
    public void InitializePlcParameter()
    {
      PlcParameterList parameterList = new PlcParameterList();
      string configPath = Path.Combine(this.ExeConfigPath, this.McsProject.ProductInfo.Title);
      string xmlFileName = "PlcParameterInitData.xml";
      try
      {
        parameterList.ReadParameterInfo(this.McsProject.ParameterConfigPath, this.McsProject.PlcParameterConfigFileName);
        parameterList.ReadParameters(configPath, xmlFileName);
        this.WritePlcWatchDog(parameterList, this.McsCommunicator);
        this.WritePlcCom(parameterList, this.McsCommunicator);
        this.WritePlcMasterTable(parameterList, this.McsCommunicator);
      }
      catch (Exception ex)
      {
        this._errorMsg = ex.Message;
        this._isStop = true;
        Logger.WriteLog("Initialize Parameter", this._errorMsg, LogType.Warning);
      }
    }

    /// <summary>
    /// Writes the watchdog setting in a single call. When disconnected or already stopped, it only
    /// records the stop and writes nothing.
    /// </summary>
    public void WritePlcWatchDog(PlcParameterList parameterList, McsCommunicator McsCommunicator)
    {
      if (McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
      {
        this._isStop = true;
        this._errorMsg = ExtraString.Disconnected;
        Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
      }
      else
      {
        this._status = ExtraString.InitializePlcWatchDog;
        int errorCode = parameterList.WriteWatchDog(McsCommunicator);
        if (errorCode == 0)
          return;
        this._isStop = true;
        Logger.WriteLog("Initialize Parameter", "Failed to initialize string parameter Error code : " + errorCode.ToString(), LogType.Warning);
        this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
      }
    }

    /// <summary>
    /// Writes every serial port and then every Ethernet port, breaking at the first error code. If
    /// the serial loop stopped, the Ethernet loop ends at its first check.
    /// </summary>
    public void WritePlcCom(PlcParameterList parameterList, McsCommunicator McsCommunicator)
    {
      foreach (McsComPort serialComPort in parameterList.SerialComPorts)
      {
        if (McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
        {
          this._isStop = true;
          this._errorMsg = ExtraString.Disconnected;
          Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
          break;
        }
        // Port numbers are zero-based in the list and are shown from 1, so port 0 appears as 1.
        this._status = string.Format(ExtraString.InitializePlcCom, (serialComPort.Number + 1).ToString());
        int errorCode = parameterList.WriteSerialPort(serialComPort.Number, McsCommunicator);
        if (errorCode != 0)
        {
          this._isStop = true;
          Logger.WriteLog("Initialize Parameter", "Failed to initialize Serial port Error code : " + errorCode.ToString(), LogType.Warning);
          this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
          break;
        }
      }
      // Ethernet ports are shown by their position in the list, counted from 1, not by their
      // Number.
      int index = 0;
      foreach (McsComPort ethernetComPort in parameterList.EthernetComPorts)
      {
        if (McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
        {
          this._isStop = true;
          this._errorMsg = ExtraString.Disconnected;
          Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
          break;
        }
        ++index;
        this._status = string.Format(ExtraString.InitializePlcLan, index.ToString());
        int errorCode = parameterList.WriteEthernetPort(ethernetComPort.Number, McsCommunicator);
        if (errorCode != 0)
        {
          this._isStop = true;
          Logger.WriteLog("Initialize Parameter", "Failed to initialize Ethernet port Error code : " + errorCode.ToString(), LogType.Warning);
          this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
          break;
        }
      }
    }

    /// <summary>
    /// Writes each master table command by command, first for serial ports and then for Ethernet
    /// ports.
    /// </summary>
    public void WritePlcMasterTable(PlcParameterList parameterList, McsCommunicator McsCommunicator)
    {
      foreach (MasterTableList serialMasterTable in parameterList.SerialMasterTables)
      {
        for (int commandNo = 0; commandNo < serialMasterTable.Count; ++commandNo)
        {
          if (McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
          {
            this._isStop = true;
            this._errorMsg = ExtraString.Disconnected;
            Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
            // This break leaves only the command loop of the current table. The outer foreach
            // moves on, and each remaining table stops at this check on its first command because
            // _isStop is now set.
            break;
          }
          // Shows the serial port from 1 and the command number from 0.
          this._status = string.Format(ExtraString.InitializeSerialMasterTable, (serialMasterTable.PortNo + 1).ToString(), commandNo.ToString());
          int errorCode = parameterList.WriteSerialMasterTable(serialMasterTable.PortNo, commandNo, McsCommunicator);
          if (errorCode != 0)
          {
            this._isStop = true;
            Logger.WriteLog("Initialize Parameter", "Failed to initialize Serial master table Error code : " + errorCode.ToString(), LogType.Warning);
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
            break;
          }
        }
      }
      int tableNo = 0;
      foreach (MasterTableList ethernetMasterTable in parameterList.EthernetMasterTables)
      {
        ++tableNo;
        for (int commandNo = 0; commandNo < ethernetMasterTable.Count; ++commandNo)
        {
          if (McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
          {
            this._isStop = true;
            this._errorMsg = ExtraString.Disconnected;
            Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
            break;
          }
          // tableNo counts Ethernet tables from 1, while commandNo is shown zero-based.
          this._status = string.Format(ExtraString.InitializeEthenetMasterTable, tableNo.ToString(), commandNo.ToString());
          int errorCode = parameterList.WriteEthernetMasterTable(ethernetMasterTable.PortNo, commandNo, McsCommunicator);
          if (errorCode != 0)
          {
            this._isStop = true;
            Logger.WriteLog("Initialize Parameter", "Failed to initialize Serial master table Error code : " + errorCode.ToString(), LogType.Warning);
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
            break;
          }
        }
      }
    }

    /// <summary>
    /// Runs the controller's program initialization as a single call. On a non-zero code it sets
    /// _isStop and shows its own error box, in addition to logging.
    /// </summary>
    public void InitializeProgram()
    {
      this._status = ExtraString.InitializingProgram;
      if (this.McsCommunicator.Connection != McsComStatus.Connected || this._isStop)
      {
        this._isStop = true;
        this._errorMsg = ExtraString.Disconnected;
        Logger.WriteLog("Initialize Window", this._errorMsg, LogType.Error);
      }
      else
      {
        int errorCode = this.McsCommunicator.InitProgram();
        if (errorCode == 0)
          return;
        this._isStop = true;
        MessageBox.Show(string.Format(ExtraString.InitializeProgramFail, errorCode.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        Logger.WriteLog("Initialize Program", "Failed to init program Error code : " + errorCode.ToString(), LogType.Warning);
      }
    }

    /// <summary>
    /// Runs the selected jobs. It refuses while a run is active, does nothing if the user answers
    /// No, and refuses while the program is in Run auto mode. Each job is started on the thread
    /// pool and awaited, so the UI stays responsive, and the code after each await runs back on the
    /// UI thread, where it can recolour the check boxes.
    /// </summary>
    private async void buttonInitialize_Click(object sender, EventArgs e)
    {
      if (this._isRunning)
      {
        MessageBox.Show(ExtraString.InitNotCompleteYet, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else if (MessageBox.Show(ExtraString.InitializeQuestion, ExtraString.MessageTitleResult, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
      }
      else if (this.McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Run)
      {
        MessageBox.Show(this, ExtraString.ProgramWriteWhileRunning, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        // The boxes are locked so the selection cannot change while the Checked tests below are
        // read across the awaits. Colours are reset to white to clear the red or green from an
        // earlier run.
        this.checkBoxLVar.Enabled = false;
        this.checkBoxDefaultParameter.Enabled = false;
        this.checkBoxExtParameter.Enabled = false;
        this.checkBoxStringParameter.Enabled = false;
        this.checkBoxProgram.Enabled = false;
        this.checkBoxPlcParameter.Enabled = false;
        this.checkBoxLVar.ForeColor = Color.White;
        this.checkBoxDefaultParameter.ForeColor = Color.White;
        this.checkBoxExtParameter.ForeColor = Color.White;
        this.checkBoxStringParameter.ForeColor = Color.White;
        this.checkBoxProgram.ForeColor = Color.White;
        this.checkBoxPlcParameter.ForeColor = Color.White;
        this.Cursor = Cursors.WaitCursor;
        this._isRunning = true;
        // Order is fixed: L variables, default, extended, string, PLC parameters, then program.
        // This is not the on-screen order, and a maintainer must keep it in mind because a failure
        // stops every later job.
        if (this.checkBoxLVar.Checked)
        {
          await Task.Factory.StartNew(new Action(this.InitializeLvariable));
          // Red means _isStop was set during or before this job. Since the flag is not cleared
          // between jobs, every job after the first failure is also shown red.
          if (this._isStop)
            this.checkBoxLVar.ForeColor = Color.Red;
          else
            this.checkBoxLVar.ForeColor = Color.Lime;
        }
        if (this.checkBoxDefaultParameter.Checked)
        {
          await Task.Factory.StartNew(new Action(this.InitializeDefaultParameter));
          if (this._isStop)
            this.checkBoxDefaultParameter.ForeColor = Color.Red;
          else
            this.checkBoxDefaultParameter.ForeColor = Color.Lime;
        }
        if (this.checkBoxExtParameter.Checked)
        {
          await Task.Factory.StartNew(new Action(this.InitializeExtendedParameter));
          if (this._isStop)
            this.checkBoxExtParameter.ForeColor = Color.Red;
          else
            this.checkBoxExtParameter.ForeColor = Color.Lime;
        }
        if (this.checkBoxStringParameter.Checked)
        {
          await Task.Factory.StartNew(new Action(this.InitializeStringParameter));
          if (this._isStop)
            this.checkBoxStringParameter.ForeColor = Color.Red;
          else
            this.checkBoxStringParameter.ForeColor = Color.Lime;
        }
        if (this.checkBoxPlcParameter.Checked)
        {
          await Task.Factory.StartNew(new Action(this.InitializePlcParameter));
          if (this._isStop)
            this.checkBoxPlcParameter.ForeColor = Color.Red;
          else
            this.checkBoxPlcParameter.ForeColor = Color.Lime;
        }
        if (this.checkBoxProgram.Checked)
        {
          await Task.Factory.StartNew(new Action(this.InitializeProgram));
          if (this._isStop)
            this.checkBoxProgram.ForeColor = Color.Red;
          else
            this.checkBoxProgram.ForeColor = Color.Lime;
        }
        // The flash flush is selected only by which boxes are checked, not by _isStop. Selecting
        // only L variables never flushes.
        if (this.checkBoxDefaultParameter.Checked || this.checkBoxExtParameter.Checked || (this.checkBoxPlcParameter.Checked || this.checkBoxStringParameter.Checked) || this.checkBoxProgram.Checked)
        {
          // FlushFlashMemory runs on the thread pool. After the await the task has finished, so
          // reading Result does not block the UI thread.
          Task<int> flushMemoryTask = Task<int>.Factory.StartNew(() => this.McsCommunicator.FlushFlashMemory());
          await flushMemoryTask;
          int errorCode = flushMemoryTask.Result;
          if (errorCode != 0)
          {
            this._isStop = true;
            this._errorMsg = string.Format(ExtraString.ErrorCode, errorCode.ToString());
          }
        }
        // Unlocks the form before the result box appears, so a new run can be started after it is
        // closed.
        this.Cursor = Cursors.Default;
        this._isRunning = false;
        this.checkBoxLVar.Enabled = true;
        this.checkBoxDefaultParameter.Enabled = true;
        this.checkBoxExtParameter.Enabled = true;
        this.checkBoxStringParameter.Enabled = true;
        this.checkBoxProgram.Enabled = true;
        this.checkBoxPlcParameter.Enabled = true;
        if (!this._isStop)
        {
          this._status = ExtraString.Complete;
          MessageBox.Show(ExtraString.InitializeComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
          this._status = ExtraString.Fail;
          MessageBox.Show(string.Format(ExtraString.InitializeSuspended, this._errorMsg), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        // Clearing the flag here lets the next run start fresh. Every job exits early while it
        // remains set.
        this._isStop = false;
      }
    }

    /// <summary>
    /// The timer starts with the form and keeps running, so the label always mirrors the latest
    /// _status.
    /// </summary>
    private void FormInitialize_Load(object sender, EventArgs e) => this.timerStatus.Start();

    /// <summary>
    /// Runs on the UI thread every 50 ms and is the only place the label is written.
    /// </summary>
    private void timerStatus_Tick(object sender, EventArgs e) => this.labelStatus.Text = this._status;

    /// <summary>
    /// Releases the components container, which owns timerStatus, then lets the base form dispose
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the buttons, label, timer and six Metro check boxes. It takes their layout and text
    /// from the form's resources, sets the timer to 50 ms, wires the click, tick and load handlers,
    /// and applies the dark Metro theme.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (FormInitialize));
      this.buttonInitialize = new Button();
      this.buttonCheckAll = new Button();
      this.labelStatus = new Label();
      this.timerStatus = new Timer(this.components);
      this.checkBoxLVar = new MetroCheckBox();
      this.checkBoxDefaultParameter = new MetroCheckBox();
      this.checkBoxExtParameter = new MetroCheckBox();
      this.checkBoxStringParameter = new MetroCheckBox();
      this.checkBoxProgram = new MetroCheckBox();
      this.checkBoxPlcParameter = new MetroCheckBox();
      this.SuspendLayout();
      resources.ApplyResources((object) this.buttonInitialize, "buttonInitialize");
      this.buttonInitialize.BackColor = Color.FromArgb(40, 40, 40);
      this.buttonInitialize.ForeColor = Color.White;
      this.buttonInitialize.Name = "buttonInitialize";
      this.buttonInitialize.UseVisualStyleBackColor = false;
      this.buttonInitialize.Click += new EventHandler(this.buttonInitialize_Click);
      resources.ApplyResources((object) this.buttonCheckAll, "buttonCheckAll");
      this.buttonCheckAll.BackColor = Color.FromArgb(40, 40, 40);
      this.buttonCheckAll.ForeColor = Color.White;
      this.buttonCheckAll.Name = "buttonCheckAll";
      this.buttonCheckAll.UseVisualStyleBackColor = false;
      this.buttonCheckAll.Click += new EventHandler(this.buttonCheckAll_Click);
      resources.ApplyResources((object) this.labelStatus, "labelStatus");
      this.labelStatus.ForeColor = Color.White;
      this.labelStatus.Name = "labelStatus";
      this.timerStatus.Interval = 50;
      this.timerStatus.Tick += new EventHandler(this.timerStatus_Tick);
      resources.ApplyResources((object) this.checkBoxLVar, "checkBoxLVar");
      this.checkBoxLVar.ForeColor = Color.White;
      this.checkBoxLVar.Name = "checkBoxLVar";
      this.checkBoxLVar.UseCustomBackColor = true;
      this.checkBoxLVar.UseCustomForeColor = true;
      this.checkBoxLVar.UseSelectable = true;
      resources.ApplyResources((object) this.checkBoxDefaultParameter, "checkBoxDefaultParameter");
      this.checkBoxDefaultParameter.ForeColor = Color.White;
      this.checkBoxDefaultParameter.Name = "checkBoxDefaultParameter";
      this.checkBoxDefaultParameter.UseCustomBackColor = true;
      this.checkBoxDefaultParameter.UseCustomForeColor = true;
      this.checkBoxDefaultParameter.UseSelectable = true;
      resources.ApplyResources((object) this.checkBoxExtParameter, "checkBoxExtParameter");
      this.checkBoxExtParameter.ForeColor = Color.White;
      this.checkBoxExtParameter.Name = "checkBoxExtParameter";
      this.checkBoxExtParameter.UseCustomBackColor = true;
      this.checkBoxExtParameter.UseCustomForeColor = true;
      this.checkBoxExtParameter.UseSelectable = true;
      resources.ApplyResources((object) this.checkBoxStringParameter, "checkBoxStringParameter");
      this.checkBoxStringParameter.ForeColor = Color.White;
      this.checkBoxStringParameter.Name = "checkBoxStringParameter";
      this.checkBoxStringParameter.UseCustomBackColor = true;
      this.checkBoxStringParameter.UseCustomForeColor = true;
      this.checkBoxStringParameter.UseSelectable = true;
      resources.ApplyResources((object) this.checkBoxProgram, "checkBoxProgram");
      this.checkBoxProgram.ForeColor = Color.White;
      this.checkBoxProgram.Name = "checkBoxProgram";
      this.checkBoxProgram.UseCustomBackColor = true;
      this.checkBoxProgram.UseCustomForeColor = true;
      this.checkBoxProgram.UseSelectable = true;
      resources.ApplyResources((object) this.checkBoxPlcParameter, "checkBoxPlcParameter");
      this.checkBoxPlcParameter.ForeColor = Color.White;
      this.checkBoxPlcParameter.Name = "checkBoxPlcParameter";
      this.checkBoxPlcParameter.UseCustomBackColor = true;
      this.checkBoxPlcParameter.UseCustomForeColor = true;
      this.checkBoxPlcParameter.UseSelectable = true;
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add((Control) this.checkBoxPlcParameter);
      this.Controls.Add((Control) this.checkBoxProgram);
      this.Controls.Add((Control) this.checkBoxStringParameter);
      this.Controls.Add((Control) this.checkBoxExtParameter);
      this.Controls.Add((Control) this.checkBoxDefaultParameter);
      this.Controls.Add((Control) this.checkBoxLVar);
      this.Controls.Add((Control) this.labelStatus);
      this.Controls.Add((Control) this.buttonCheckAll);
      this.Controls.Add((Control) this.buttonInitialize);
      this.Name = nameof (FormInitialize);
      this.Theme = MetroFramework.MetroThemeStyle.Dark;
      this.Load += new EventHandler(this.FormInitialize_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
