/*
 * A dockable control-panel window that shows live axis positions, velocity, feed and rapid
 * overrides and run options read from the communicator, and lets the operator pick an operation
 * mode through a tab control and drive it (auto program run, jog, step, origin, MPG, MDI). Polling
 * is done by WinForms timers on the UI thread: timerUpdateUi refreshes the selected tab, the
 * monitor grid and the run options, and timerPosition asks the position presenter to refresh its
 * data. Each mode tab also has its own timer, which its Enter handler starts after
 * DeactivateTabTimers stops the others. That timer rebuilds the tab's grid when the axis count
 * changes, or follows the running program line. Tab choice works both ways: UpdateSelectedTabPage
 * moves the tab to the controller's mode, and the Selecting handler asks the controller for the
 * mode of a tab the user picks. Step directions, MPG choices, step distance, MPG ratio and MDI
 * text live in the shared McsControlPanelStatus, so they survive grid rebuilds.
 */
using MelveNor;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
  /// <summary>
  /// Passes itself as the view to McsPositionPresenter in the constructor; UpdateGridMonitor then
  /// reads the presenter's entries by axis index to fill the position column.
  /// </summary>
  public class FormControlPanel : DockContent, IMcsPositionView
  {
    /// <summary>
    /// Last controller mode acted on by UpdateSelectedTabPage. Starting at NULL means the first
    /// poll that reads any other mode switches the tab, while a controller that reports NULL leaves
    /// the tab alone.
    /// </summary>
    private MelveNor.McsOperationMode _mode = MelveNor.McsOperationMode.NULL;
    /// <summary>
    /// Starts at -1 so the first timerAuto tick always sees a changed file number and sets the
    /// reload flag.
    /// </summary>
    private int _oldAutoProgramNo = -1;
    /// <summary>
    /// Starts at -1, which differs from the initial channel index 0, so the first timerAuto tick
    /// copies the channel's current line.
    /// </summary>
    private int _oldChannelNo = -1;
    private Color _autoProgramTextBackColor = Color.White;
    protected MelveNor.McsCommunicator McsCommunicator;
    protected MelveNor.McsDataModel McsDataModel;
    protected MelveNor.McsProgramList McsProgramList;
    /// <summary>
    /// Shared per-panel state supplied by the caller; the step and MPG grids are rebuilt from its
    /// arrays, so those arrays must hold at least one entry per enabled axis.
    /// </summary>
    protected McsControlPanelStatus ControlPanelStatus;
    /// <summary>
    /// True from mouse-down on the feed track bar until shortly after mouse-up or mouse-leave;
    /// while set, UpdateOverrideOption leaves the bar and its label untouched.
    /// </summary>
    private bool _isScrollingFeedOverride;
    private bool _isScrollingRapidOverride;
    private bool _isChangingRapidMove;
    /// <summary>
    /// Zero-based index into McsCommunicator.Channel, copied from the channel combo's
    /// SelectedIndex; timerAuto_Tick reads the channel's file and line through it.
    /// </summary>
    private int _curChannelNo;
    private int _operationAutoProgramNo;
    /// <summary>
    /// Line number shared by two timers: timerAuto_Tick stores the channel's FileStep here, and
    /// timerMdi_Tick uses it as the highlighted MDI line, with -1 meaning no line is highlighted.
    /// </summary>
    private int _operationAutoLineNo;
    private Image _currentEmgImg;
    private McsProtocol.ProgramStatus _prevStatus;
    /// <summary>
    /// Watches the program workspace for writes to the displayed program file; its Changed handler
    /// only sets _updateProgram, and the reload happens later on the UI thread.
    /// </summary>
    private FileSystemWatcher _fileSystemWatcher;
    private McsPositionPresenter PositionPresenter;
    /// <summary>
    /// Set once an MDI line has been highlighted, so the stop branch of timerMdi_Tick clears the
    /// colouring just once rather than on every tick.
    /// </summary>
    private bool isColorChanged;
    /// <summary>
    /// Starts true so the first timerAuto tick loads the program text; it is set again by the file
    /// watcher and by a channel change while stopped.
    /// </summary>
    private bool _updateProgram = true;

    public Font ListColumnFont { get; set; } = new Font("Arial", 12f, FontStyle.Bold);

    public void SetDataBinding()
    {
    }

    /// <summary>
    /// The designer code runs first because the emergency image list and the grids must exist
    /// before the fields below refer to them; the data model and presenter share the communicator
    /// passed in.
    /// </summary>
    public FormControlPanel(
      MelveNor.McsCommunicator mcsCommunicator,
      MelveNor.McsProgramList programList,
      McsControlPanelStatus controlPanelStatus)
    {
      this.InitializeComponent();
      this.McsCommunicator = mcsCommunicator;
      this.McsDataModel = new MelveNor.McsDataModel(mcsCommunicator);
      this.McsProgramList = programList;
      // Image 0 is the one keyed "emergency-stop-button-50_off.png" in InitializeComponent, so the
      // button starts in the off state.
      this._currentEmgImg = this.emgImgList.Images[0];
      this.PositionPresenter = new McsPositionPresenter(mcsCommunicator, this);
      this.ControlPanelStatus = controlPanelStatus;
      // The dock layout saves and restores this window under the fixed persist string
      // "ControlPanel".
      this.DockHandler.GetPersistStringCallback = () => "ControlPanel";
      // The icon is loaded from logo.ico in the working directory. A missing file just keeps the
      // default icon, and any other failure, such as an unreadable icon, is shown in a message box
      // rather than stopping construction.
      try
      {
        FileInfo fileInfo = new FileInfo("logo.ico");
        if (!fileInfo.Exists)
          return;
        this.Icon = new Icon(fileInfo.FullName);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    public void ApplyTheme()
    {
      // Reads this.DockPanel.Theme, so the form must already sit in a dock panel;
      // FormControlPanel_Load calls this first.
      this.toolStripExtender.SetStyle(this.toolStripOperation, VisualStudioToolStripExtender.VsVersion.Vs2015, this.DockPanel.Theme);
    }

    /// <summary>
    /// The channel combo must be filled before the program text is loaded, because
    /// UpdateProgramText reads the combo's SelectedIndex to choose the channel.
    /// </summary>
    public void InitAutoModeContols()
    {
      this.UpdateProgramList();
      this.UpdateProgramText();
    }

    /// <summary>
    /// Rebuilds the rows only when the row count differs from EnabledAxisCount, which keeps the
    /// per-tick call from timerJog cheap. While disconnected the existing rows are kept.
    /// </summary>
    public void InitJogGrid()
    {
      if (this.McsCommunicator.Connection == McsComStatus.Disconnected)
        return;
      if (this.McsCommunicator.EnabledAxisCount != this.metroGridJog.RowCount)
      {
        this.metroGridJog.Rows.Clear();
        // rowsLeft counts down while EnabledAxisCount - rowsLeft counts up, so for 3 axes the rows
        // are filled at indices 0, 1 and 2. Column 1 holds "-" and column 2 holds "+", matching
        // GridJogIndex and the jog mouse handlers.
        for (int rowsLeft = this.McsCommunicator.EnabledAxisCount; rowsLeft > 0; --rowsLeft)
        {
          this.metroGridJog.Rows.Add(new DataGridViewRow());
          this.metroGridJog.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[0].Value = this.McsCommunicator.AxisName[this.McsCommunicator.EnabledAxisCount - rowsLeft];
          this.metroGridJog.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[2].Value = "+";
          this.metroGridJog.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[1].Value = "-";
        }
      }
    }

    public void InitJogModeContols() => this.InitJogGrid();

    /// <summary>
    /// Besides rebuilding rows, a rebuild restores the step distance text and both direction
    /// checkboxes of each axis from ControlPanelStatus.
    /// </summary>
    public void InitStepGrid()
    {
      if (this.McsCommunicator.Connection == McsComStatus.Disconnected)
        return;
      if (this.McsCommunicator.EnabledAxisCount != this.metroGridStep.RowCount)
      {
        this.metroGridStep.Rows.Clear();
        this.toolStripComboBoxStepDistance.Text = this.ControlPanelStatus.StepDistance;
        for (int index = 0; index < this.McsCommunicator.EnabledAxisCount; ++index)
        {
          this.metroGridStep.Rows.Add(new DataGridViewRow());
          this.metroGridStep.Rows[index].Cells[0].Value = this.McsCommunicator.AxisName[index];
          DataGridViewCheckBoxCell positiveCell = this.metroGridStep.Rows[index].Cells[2] as DataGridViewCheckBoxCell;
          // Per-cell true and false values are set to bools. This overrides the string
          // "true"/"false" the positive column gets in InitializeComponent, so cell values compare
          // equal to the bools stored in StepPositive and StepNegative.
          positiveCell.TrueValue = true;
          positiveCell.FalseValue = false;
          positiveCell.Value = this.ControlPanelStatus.StepPositive[index];
          DataGridViewCheckBoxCell negativeCell = this.metroGridStep.Rows[index].Cells[1] as DataGridViewCheckBoxCell;
          negativeCell.TrueValue = true;
          negativeCell.FalseValue = false;
          negativeCell.Value = this.ControlPanelStatus.StepNegative[index];
        }
      }
    }

    public void IniStepModeContols() => this.InitStepGrid();

    /// <summary>
    /// Same row layout as the jog grid: axis name, then "-" in column 1 and "+" in column 2,
    /// rebuilt only when the axis count changes.
    /// </summary>
    public void InitOriginGrid()
    {
      if (this.McsCommunicator.Connection == McsComStatus.Disconnected)
        return;
      if (this.McsCommunicator.EnabledAxisCount != this.metroGridOrigin.RowCount)
      {
        this.metroGridOrigin.Rows.Clear();
        for (int rowsLeft = this.McsCommunicator.EnabledAxisCount; rowsLeft > 0; --rowsLeft)
        {
          this.metroGridOrigin.Rows.Add(new DataGridViewRow());
          this.metroGridOrigin.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[0].Value = this.McsCommunicator.AxisName[this.McsCommunicator.EnabledAxisCount - rowsLeft];
          this.metroGridOrigin.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[2].Value = "+";
          this.metroGridOrigin.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[1].Value = "-";
        }
      }
    }

    public void InitOriginModeContols() => this.InitOriginGrid();

    /// <summary>
    /// A rebuild first restores the ratio combo from ControlPanelStatus.MpgRatio. Each row's
    /// checkbox is then set from ControlPanelStatus.Mpg, using bool true and false values so
    /// metroGridMpg_CellContentClick can compare against them.
    /// </summary>
    public void InitMpgGrid()
    {
      DataGridViewCheckBoxCell cell = null;
      if (this.McsCommunicator.Connection == McsComStatus.Disconnected)
        return;
      if (this.McsCommunicator.EnabledAxisCount != this.metroGridMpg.RowCount)
      {
        this.toolStripComboBoxMpgRatio.Text = this.ControlPanelStatus.MpgRatio.ToString();
        this.metroGridMpg.Rows.Clear();
        for (int rowsLeft = this.McsCommunicator.EnabledAxisCount; rowsLeft > 0; --rowsLeft)
        {
          this.metroGridMpg.Rows.Add(new DataGridViewRow());
          this.metroGridMpg.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[0].Value = this.McsCommunicator.AxisName[this.McsCommunicator.EnabledAxisCount - rowsLeft];
          cell = this.metroGridMpg.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[1] as DataGridViewCheckBoxCell;
          cell.TrueValue = true;
          cell.FalseValue = false;
          if (this.ControlPanelStatus.Mpg[this.McsCommunicator.EnabledAxisCount - rowsLeft])
            cell.Value = cell.TrueValue;
          else
            cell.Value = cell.FalseValue;
        }
      }
    }

    /// <summary>
    /// Refreshes the existing rows without rebuilding them; it is called when the MPG tab is
    /// entered. The loop runs over the grid's rows, so AxisName and Mpg must have at least RowCount
    /// entries.
    /// </summary>
    public void LoadMpgStatus()
    {
      DataGridViewCheckBoxCell cell = null;
      this.toolStripComboBoxMpgRatio.Text = this.ControlPanelStatus.MpgRatio.ToString();
      for (int index = 0; index < this.metroGridMpg.RowCount; ++index)
      {
        this.metroGridMpg.Rows[index].Cells[0].Value = this.McsCommunicator.AxisName[index];
        cell = this.metroGridMpg.Rows[index].Cells[1] as DataGridViewCheckBoxCell;
        if (this.ControlPanelStatus.Mpg[index])
          cell.Value = cell.TrueValue;
        else
          cell.Value = cell.FalseValue;
      }
    }

    /// <summary>
    /// Step-tab counterpart of LoadMpgStatus: it rewrites the distance text, axis names and
    /// direction flags of the existing rows from ControlPanelStatus.
    /// </summary>
    public void LoadSteptatus()
    {
      this.toolStripComboBoxStepDistance.Text = this.ControlPanelStatus.StepDistance;
      for (int index = 0; index < this.metroGridStep.RowCount; ++index)
      {
        this.metroGridStep.Rows[index].Cells[0].Value = this.McsCommunicator.AxisName[index];
        DataGridViewCheckBoxCell positiveCell = this.metroGridStep.Rows[index].Cells[2] as DataGridViewCheckBoxCell;
        DataGridViewCheckBoxCell negativeCell = this.metroGridStep.Rows[index].Cells[1] as DataGridViewCheckBoxCell;
        positiveCell.Value = this.ControlPanelStatus.StepPositive[index];
        negativeCell.Value = this.ControlPanelStatus.StepNegative[index];
      }
    }

    public void InitMpgModeContols() => this.InitMpgGrid();

    /// <summary>
    /// Covers only the Auto, Jog and Step tabs: the matching timer is started and the other two of
    /// those three are stopped. Nothing happens if that timer is already running, and other tabs
    /// leave every timer as it is.
    /// </summary>
    public void ActivateTabTimer()
    {
      switch (this.metroTabControlOperation.SelectedIndex)
      {
        case (int) OperationTabIndex.Auto:
          if (this.timerAuto.Enabled)
            break;
          this.timerJog.Stop();
          this.timerStep.Stop();
          this.timerAuto.Start();
          break;
        case (int) OperationTabIndex.Jog:
          if (this.timerJog.Enabled)
            break;
          this.timerAuto.Stop();
          this.timerStep.Stop();
          this.timerJog.Start();
          break;
        case (int) OperationTabIndex.Step:
          if (this.timerStep.Enabled)
            break;
          this.timerAuto.Stop();
          this.timerJog.Stop();
          this.timerStep.Start();
          break;
      }
    }

    /// <summary>
    /// Stops all six per-tab timers but leaves timerUpdateUi, timerUpdateMenu and timerPosition
    /// running; each tab's Enter handler calls this before starting its own timer.
    /// </summary>
    public void DeactivateTabTimers()
    {
      this.timerAuto.Stop();
      this.timerJog.Stop();
      this.timerStep.Stop();
      this.timerOrigin.Stop();
      this.timerMpg.Stop();
      this.timerMdi.Stop();
    }

    /// <summary>
    /// Called each timerUpdateUi tick. It returns at once unless connected, rebuilds the axis-name
    /// rows when the axis count changes, and then refreshes positions, velocity, both overrides,
    /// the rapid checkbox and the emergency icon.
    /// </summary>
    public void UpdateGridMonitor()
    {
      if (this.McsCommunicator.Connection != McsComStatus.Connected)
        return;
      // The position array only bounds the loop; the text shown comes from the presenter's view
      // model for the same index.
      int[] positions = this.McsCommunicator.Positions;
      if (this.McsCommunicator.EnabledAxisCount != this.gridMonitor.RowCount)
      {
        this.gridMonitor.Rows.Clear();
        for (int rowsLeft = this.McsCommunicator.EnabledAxisCount; rowsLeft > 0; --rowsLeft)
        {
          this.gridMonitor.Rows.Add(new DataGridViewRow());
          this.gridMonitor.Rows[this.McsCommunicator.EnabledAxisCount - rowsLeft].Cells[0].Value = this.McsCommunicator.AxisName[this.McsCommunicator.EnabledAxisCount - rowsLeft];
        }
      }
      for (int index = 0; index < this.gridMonitor.RowCount && index < positions.Length; ++index)
      {
        if (this.gridMonitor.RowCount > 0)
        {
          McsPositionViewModel positionViewModel = this.PositionPresenter[index];
          // Fallback text used when the presenter has no entry or no position for an axis. Its
          // decimal places follow DispUnitPos: 5 gives "0.00000", 4 gives "0.0000", and any other
          // value gives "0.000".
          string fallbackPosition = "0.000";
          if (this.McsCommunicator.DispUnitPos == 5)
            fallbackPosition = "0.00000";
          else if (this.McsCommunicator.DispUnitPos == 4)
            fallbackPosition = "0.0000";
          this.gridMonitor.Rows[index].Cells[1].Value = positionViewModel?.Position ?? fallbackPosition;
        }
      }
      // The label is written only when its text changes, which avoids a repaint on every tick.
      string velocityText = FormControlPanel.VelocityText(this.McsCommunicator, this.McsCommunicator.OperationVelocity);
      if (!velocityText.Equals(this.labelVelocity.Text))
        this.labelVelocity.Text = velocityText;
      // The scroll flags are passed through so a bar the user is dragging is not pulled back to
      // the controller's value.
      this.UpdateOverrideOption(this.trackBarFeedOverride, this.labelFeedOverridePercent, this._isScrollingFeedOverride, this.McsCommunicator.FeedOverride);
      this.UpdateOverrideOption(this.trackBarRapidOverride, this.labelRapidOverridePercent, this._isScrollingRapidOverride, this.McsCommunicator.RapidOverride);
      this.UpdateRapidModeOption(this.checkBoxRapidMove, this._isChangingRapidMove);
      // While connected and in emergency the button shows image 1; in every other case it shows
      // image 0.
      if (this.McsCommunicator.Connection == McsComStatus.Connected && this.McsCommunicator.Emergency)
      {
        this._currentEmgImg = this.emgImgList.Images[1];
        this.toolStripButtonEmergency.Image = this._currentEmgImg;
      }
      else
      {
        if (this.McsCommunicator.Connection == McsComStatus.Connected && this.McsCommunicator.Emergency)
          return;
        this._currentEmgImg = this.emgImgList.Images[0];
        this.toolStripButtonEmergency.Image = this._currentEmgImg;
      }
    }

    /// <summary>
    /// The velocity label text, also used by the channel windows for a channel's velocity.
    /// </summary>
    public static string VelocityText(McsCommunicator communicator, int velocity)
    {
      // The unit suffix follows SynthesisVelocityUnit, defaulting to "mm/min"; the
      // VelocityUnit.InchPerMm member maps to "inch/min".
      string unit = "mm/min";
      if (communicator.SynthesisVelocityUnit == VelocityUnit.MmPerSec)
        unit = "mm/sec";
      else if (communicator.SynthesisVelocityUnit == VelocityUnit.InchPerMm)
        unit = "inch/min";
      else if (communicator.SynthesisVelocityUnit == VelocityUnit.RevPerMin)
        unit = "rev/min";
      else if (communicator.SynthesisVelocityUnit == VelocityUnit.PulsePerSec)
        unit = "pulse/sec";
      // DispUnitVel 1 divides by 10 with one decimal, 2 divides by 100 with two decimals, and any
      // other value prints the raw integer. For example, 12345 with DispUnitVel 2 gives
      // "123.45mm/min", with no space before the unit and using the current culture's decimal
      // separator.
      string scaledVelocity = communicator.DispUnitVel != 1 ? (communicator.DispUnitVel != 2 ? velocity.ToString() : (velocity / 100f).ToString("F2")) : (velocity / 10f).ToString("F1");
      return scaledVelocity + unit;
    }

    /// <summary>
    /// While connected, the five checkboxes mirror the controller flags and only changed ones are
    /// written. While disconnected, all five are cleared. Setting Checked from code raises
    /// CheckedChanged, not Click, so this does not re-enter checkBoxRunOption_Click.
    /// </summary>
    public void UpdateRunOption()
    {
      if (this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        if (this.checkBoxSingleBlock.Checked != this.McsCommunicator.SingleBlock)
          this.checkBoxSingleBlock.Checked = this.McsCommunicator.SingleBlock;
        if (this.checkBoxDryRun.Checked != this.McsCommunicator.DryRun)
          this.checkBoxDryRun.Checked = this.McsCommunicator.DryRun;
        if (this.checkBoxBlockSkip.Checked != this.McsCommunicator.BlockSkip)
          this.checkBoxBlockSkip.Checked = this.McsCommunicator.BlockSkip;
        if (this.checkBoxAuxFuncLock.Checked != this.McsCommunicator.AuxFunctionLock)
          this.checkBoxAuxFuncLock.Checked = this.McsCommunicator.AuxFunctionLock;
        // Machine lock is the last option, so this early return only skips a write that would
        // change nothing.
        if (this.checkBoxMachineLock.Checked == this.McsCommunicator.MachineLock)
          return;
        this.checkBoxMachineLock.Checked = this.McsCommunicator.MachineLock;
      }
      else
      {
        if (this.McsCommunicator.Connection == McsComStatus.Connected && this.McsCommunicator.Emergency)
          return;
        if (this.checkBoxSingleBlock.Checked)
          this.checkBoxSingleBlock.Checked = false;
        if (this.checkBoxDryRun.Checked)
          this.checkBoxDryRun.Checked = false;
        if (this.checkBoxBlockSkip.Checked)
          this.checkBoxBlockSkip.Checked = false;
        if (this.checkBoxAuxFuncLock.Checked)
          this.checkBoxAuxFuncLock.Checked = false;
        if (!this.checkBoxMachineLock.Checked)
          return;
        this.checkBoxMachineLock.Checked = false;
      }
    }

    /// <summary>
    /// Moves the track bar to the controller's override unless the user is dragging it. Values
    /// above the bar's Maximum (150 in InitializeComponent) are clamped, so a controller value of
    /// 200 shows as 150%. Nothing changes while disconnected.
    /// </summary>
    public void UpdateOverrideOption(
      TrackBar trackBar,
      Label overrideLabel,
      bool isScrolling,
      int overrideValue)
    {
      if (isScrolling)
        return;
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        if (!isScrolling && trackBar.Value != overrideValue)
        {
          if (overrideValue > trackBar.Maximum)
            trackBar.Value = trackBar.Maximum;
          else
            trackBar.Value = overrideValue;
        }
        // The label shows the bar's own value. The "0%" format multiplies by 100, so a bar value
        // of 85 becomes 0.85 and prints "85%".
        float ratio = trackBar.Value / 100f;
        if (!overrideLabel.Text.Equals(ratio.ToString("0%")))
          overrideLabel.Text = ratio.ToString("0%");
        Color color = Color.White;
        // The label turns red only when the controller reports exactly 0; otherwise it is white.
        if (overrideValue == 0)
          color = Color.Red;
        if (overrideLabel.ForeColor != color)
          overrideLabel.ForeColor = color;
      }
    }

    /// <summary>
    /// Copies the controller's rapid mode into the checkbox unless disconnected, a change is in
    /// progress, or the two already agree. The assignment raises CheckedChanged, which is empty,
    /// and not Click, so nothing is sent back.
    /// </summary>
    public void UpdateRapidModeOption(MetroFramework.Controls.MetroCheckBox checkBox, bool isChanging)
    {
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected || isChanging || this.McsCommunicator.RapidMode == checkBox.Checked)
        return;
      checkBox.Checked = this.McsCommunicator.RapidMode;
    }

    /// <summary>
    /// Acts only when the controller's mode differs from the last mode seen, so a tab the user
    /// picks is not overwritten on each tick. Setting SelectedIndex here raises Selecting, which
    /// finds the controller already in that mode and returns without sending anything.
    /// </summary>
    public void UpdateSelectedTabPage()
    {
      if (this._mode == this.McsCommunicator.OperationMode)
        return;
      this._mode = this.McsCommunicator.OperationMode;
      switch (this.McsCommunicator.OperationMode)
      {
        case MelveNor.McsOperationMode.Auto:
          // Entering Auto also refreshes the channel list and focuses the program list before the
          // tab switches.
          this.UpdateProgramList();
          this.listBoxProgram.Focus();
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Auto;
          break;
        case MelveNor.McsOperationMode.Jog:
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Jog;
          break;
        case MelveNor.McsOperationMode.Step:
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Step;
          break;
        case MelveNor.McsOperationMode.Org:
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Org;
          break;
        case MelveNor.McsOperationMode.Mpg:
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Mpg;
          break;
        case MelveNor.McsOperationMode.Mdi:
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Mdi;
          break;
        case MelveNor.McsOperationMode.Dnc:
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Dnc;
          break;
        case MelveNor.McsOperationMode.NULL:
          // Each OperationTabIndex value must match the order in which InitializeComponent adds
          // the tab pages, from Auto at 0 to Null at 7.
          this.metroTabControlOperation.SelectedIndex = (int) OperationTabIndex.Null;
          break;
      }
    }

    /// <summary>
    /// Fills the channel combo with the 1-based numbers 1 to Channel.Length as ints. When Channel
    /// is null the method returns and the combo keeps its old items.
    /// </summary>
    protected void UpdateProgramList()
    {
      List<int> channelNumbers = new List<int>();
      if (this.McsCommunicator.Channel == null)
        return;
      for (int index = 0; index < this.McsCommunicator.Channel.Length; ++index)
        channelNumbers.Add(index + 1);
      channelNumbers.Sort();
      int selectedIndex = this.toolStripComboBoxChannelNumber.SelectedIndex;
      this.toolStripComboBoxChannelNumber.Items.Clear();
      foreach (int channelNumber in channelNumbers)
        this.toolStripComboBoxChannelNumber.Items.Add(channelNumber);
      // The index taken before the refill is restored, so an existing choice survives the refill.
      this.toolStripComboBoxChannelNumber.SelectedIndex = selectedIndex >= 0 && selectedIndex < this.toolStripComboBoxChannelNumber.Items.Count ? selectedIndex : 0;
    }

    /// <summary>
    /// Loads the selected channel's program into the list box. The loader, an EmdProgram or a
    /// TextProgram, and its workspace folder are chosen by ProgramType. The text is split into one
    /// list item per line, and the file watcher is then aimed at that program's file. It returns at
    /// once when no channel is selected.
    /// </summary>
    public void UpdateProgramText()
    {
      int selectedIndex = this.toolStripComboBoxChannelNumber.SelectedIndex;
      int readStatus = 0;
      if (selectedIndex < 0)
        return;
      // The combo's zero-based selected index is used directly as the index into
      // McsCommunicator.Channel.
      int fileNumber = this.McsCommunicator.Channel[selectedIndex].FileNumber;
      this.listBoxProgram.Items.Clear();
      MelveNor.McsProgram mcsProgram = null;
      if (this.McsProgramList.ProgramType == McsProgramType.Emd)
      {
        mcsProgram = new MelveNor.EmdProgram(fileNumber, this.McsProgramList.AxisCount);
        mcsProgram.ReadProgram(this.McsProgramList.JobWorkspacePath, mcsProgram.FileName, false);
      }
      else
      {
        mcsProgram = new MelveNor.TextProgram(fileNumber, false);
        mcsProgram.ReadProgram(this.McsProgramList.McWorkspacePath, mcsProgram.FileName, false);
      }
      if (readStatus == 0)
      {
        // Splitting on '\n' alone keeps any '\r' at the end of each list item.
        string[] lines = mcsProgram.GetProgram().Split(new char[1]
        {
          '\n'
        });
        this.listBoxProgram.Items.AddRange(lines);
      }
      else
        this.listBoxProgram.Items.Add("Program " + fileNumber.ToString() + " was not found on this project");
      this._operationAutoProgramNo = fileNumber;
      // The watcher is re-aimed on every reload, so it always follows whichever file is currently
      // displayed.
      this.InitFileWatch(mcsProgram.FileName);
    }

    /// <summary>
    /// Picks the workspace folder by program type and creates it if missing, because
    /// FileSystemWatcher rejects a Path that does not exist. The watcher is built on first use and
    /// rebuilt, with the old one disposed, when the folder changes. Only LastWrite changes are
    /// watched, and each call narrows the filter to the given file name.
    /// </summary>
    public void InitFileWatch(string fileName)
    {
      string path;
      if (this.McsProgramList.ProgramType == McsProgramType.Emd)
        path = this.McsProgramList.JobWorkspacePath;
      else
        path = this.McsProgramList.McWorkspacePath;
      if (!Directory.Exists(path))
        Directory.CreateDirectory(path);
      if (this._fileSystemWatcher == null)
      {
        this._fileSystemWatcher = new FileSystemWatcher();
        this._fileSystemWatcher.Path = path;
        this._fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
        this._fileSystemWatcher.Changed += new FileSystemEventHandler(this.ProgramChanged);
        this._fileSystemWatcher.EnableRaisingEvents = true;
      }
      else if (!this._fileSystemWatcher.Path.Equals(path))
      {
        this._fileSystemWatcher?.Dispose();
        this._fileSystemWatcher = new FileSystemWatcher();
        this._fileSystemWatcher.Path = path;
        this._fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
        this._fileSystemWatcher.Changed += new FileSystemEventHandler(this.ProgramChanged);
        this._fileSystemWatcher.EnableRaisingEvents = true;
      }
      this._fileSystemWatcher.Filter = fileName;
    }

    /// <summary>
    /// Changes only the watched folder, keeping the current file filter; the folder must already
    /// exist, and a watcher must have been created by InitFileWatch first.
    /// </summary>
    public void UpdatePath(string programPath) => this._fileSystemWatcher.Path = programPath;

    /// <summary>
    /// Order matters here. The theme needs the dock panel, the grids and channel list are built
    /// next, and then the three always-on timers start. The MDI editor gets its saved text last.
    /// </summary>
    private void FormControlPanel_Load(object sender, EventArgs e)
    {
      this.ApplyTheme();
      this.InitAutoModeContols();
      this.InitJogModeContols();
      this.IniStepModeContols();
      this.InitOriginModeContols();
      this.InitMpgModeContols();
      this.timerUpdateUi.Start();
      this.timerUpdateMenu.Start();
      this.timerPosition.Start();
      this.toolStripButtonEmergency.Image = this.emgImgList.Images[0];
      this.toolStripAutoMode.ClickThrough = true;
      this.toolStripJogMode.ClickThrough = true;
      this.toolStripStepMode.ClickThrough = true;
      this.toolStripOriginMode.ClickThrough = true;
      this.toolStripMpgMode.ClickThrough = true;
      this.toolStripMdiMode.ClickThrough = true;
      this.toolStripOperation.ClickThrough = true;
      this.richTextBoxMdiProgram.Text = this.ControlPanelStatus.MdiProgram;
      // Only the Auto and MDI tabs get their timer started here when one of them is showing at
      // load; other tabs start theirs in their Enter handlers.
      switch (this.metroTabControlOperation.SelectedIndex)
      {
        case (int) OperationTabIndex.Auto:
          this.timerAuto.Start();
          break;
        case (int) OperationTabIndex.Mdi:
          this.timerMdi.Start();
          break;
      }
    }

    /// <summary>
    /// Only the per-tab timers are stopped on closing; the three always-on timers live in the
    /// components container, which Dispose clears.
    /// </summary>
    private void FormControlPanel_FormClosing(object sender, FormClosingEventArgs e) => this.DeactivateTabTimers();

    /// <summary>
    /// Runs on the default 100 ms interval, as InitializeComponent sets none. The tab is updated
    /// first, then the monitor and overrides, then the run-option checkboxes.
    /// </summary>
    private void timerUpdateUi_Tick(object sender, EventArgs e)
    {
      this.UpdateSelectedTabPage();
      this.UpdateGridMonitor();
      this.UpdateRunOption();
    }

    /// <summary>
    /// The array holds the dragged feed value followed by the controller's current rapid override.
    /// Its first element is passed to SetOverride, and a nonzero result is only logged, with no
    /// message to the user.
    /// </summary>
    private void trackBarFeedOverride_Scroll(object sender, EventArgs e)
    {
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
        return;
      int[] override1 = new int[2]
      {
        this.trackBarFeedOverride.Value,
        this.McsCommunicator.RapidOverride
      };
      if (this.McsCommunicator.SetOverride(out override1[0]) == 0)
        return;
      Logger.WriteLog("Control Panel", "Failed to set override");
    }

    /// <summary>
    /// Handler for buttonSetOvr. It sends a feed override of 100 with the current rapid override in
    /// the same array form as the scroll handler; while disconnected it shows the not-connected
    /// message.
    /// </summary>
    private void buttonInit_Click(object sender, EventArgs e)
    {
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        int[] override1 = new int[2]
        {
          100,
          this.McsCommunicator.RapidOverride
        };
        if (this.McsCommunicator.SetOverride(out override1[0]) == 0)
          return;
        Logger.WriteLog("Control Panel", "Failed to set override");
      }
      else
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Raising this flag stops UpdateGridMonitor from moving the bar under the mouse.
    /// </summary>
    private void trackBarFeedOverride_MouseDown(object sender, MouseEventArgs e) => this._isScrollingFeedOverride = true;

    private void trackBarFeedOverride_MouseLeave(object sender, EventArgs e)
    {
      // The UI thread blocks for 200 ms before the flag clears, so polling can move the bar again
      // only after that pause.
      Thread.Sleep(200);
      this._isScrollingFeedOverride = false;
    }

    private void trackBarFeedOverride_MouseUp(object sender, MouseEventArgs e)
    {
      Thread.Sleep(200);
      this._isScrollingFeedOverride = false;
    }

    /// <summary>
    /// Mirror of the feed handler: the array holds the controller's current feed override followed
    /// by the dragged rapid value.
    /// </summary>
    private void trackBarRapidOverride_Scroll(object sender, EventArgs e)
    {
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
        return;
      int[] override1 = new int[2]
      {
        this.McsCommunicator.FeedOverride,
        this.trackBarRapidOverride.Value
      };
      if (this.McsCommunicator.SetOverride(out override1[0]) == 0)
        return;
      Logger.WriteLog("Control Panel", "Failed to set override");
    }

    /// <summary>
    /// Handler for buttonInitRapidOvr; it sends a rapid override of 100 alongside the current feed
    /// override.
    /// </summary>
    private void buttonInitRapid_Click(object sender, EventArgs e)
    {
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        int[] override1 = new int[2]
        {
          this.McsCommunicator.FeedOverride,
          100
        };
        if (this.McsCommunicator.SetOverride(out override1[0]) == 0)
          return;
        Logger.WriteLog("Control Panel", "Failed to set override");
      }
      else
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Blocks rapid-bar polling updates from mouse-down until the pause in the mouse-up or
    /// mouse-leave handler ends.
    /// </summary>
    private void trackBarRapidOverride_MouseDown(object sender, MouseEventArgs e) => this._isScrollingRapidOverride = true;

    private void trackBarRapidOverride_MouseLeave(object sender, EventArgs e)
    {
      Thread.Sleep(200);
      this._isScrollingRapidOverride = false;
    }

    private void trackBarRapidOverride_MouseUp(object sender, MouseEventArgs e)
    {
      Thread.Sleep(200);
      this._isScrollingRapidOverride = false;
    }

    private void checkBoxRapidMove_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Rebuilds the whole option word from the controller's current flags and adds rapid move, so
    /// one call sets every option at once.
    /// </summary>
    private void checkBoxRapidMove_Click(object sender, EventArgs e)
    {
      int status = 0;
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        // Bits: single block 1, dry run 2, block skip 4, machine lock 8, aux lock 16, emergency
        // 32, and rapid move 256 when the box is checked. For example, dry run plus machine lock
        // with the box checked gives 2 | 8 | 256 = 266.
        int options = status | (this.McsCommunicator.SingleBlock ? 1 : 0) | (this.McsCommunicator.DryRun ? 2 : 0) | (this.McsCommunicator.BlockSkip ? 4 : 0) | (this.McsCommunicator.MachineLock ? 8 : 0) | (this.McsCommunicator.AuxFunctionLock ? 16 : 0) | (this.McsCommunicator.Emergency ? 32 : 0);
        if (this.checkBoxRapidMove.Checked)
          options |= 256;
        // A nonzero result is only logged; the checkbox keeps its new state until
        // UpdateRapidModeOption copies the controller's value back.
        if (this.McsCommunicator.SetOperationOption(options) != 0)
        {
          Logger.WriteLog("Control panel", "rapid move check event");
        }
        else
        {
          this._isChangingRapidMove = true;
          Thread.Sleep(300);
          this._isChangingRapidMove = false;
        }
      }
      else
      {
        // Click fires after the box has already toggled, so inverting Checked restores the state
        // it had before the click.
        this.checkBoxRapidMove.Checked = !this.checkBoxRapidMove.Checked;
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void timerUpdateMenu_Tick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// On success the main form's alarm display is reset through the FormManager singleton; a
    /// failure is only logged.
    /// </summary>
    private void toolStripButtonReset_Click(object sender, EventArgs e)
    {
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        if (this.McsCommunicator.ResetAndUpdateStatus() != 0)
        {
          Logger.WriteLog("Control panel", "Failed to reset operation");
        }
        else
        {
          FormManager.GetFormManager().FormMain.ResetAlarmStatus();
          return;
        }
      }
      else
      {
        MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Runs whenever a tab is about to be selected, whether by the user or by
    /// UpdateSelectedTabPage.
    /// </summary>
    private void metroTabControlOperation_Selecting(object sender, TabControlCancelEventArgs e)
    {
      int status = 0;
      bool alreadyInMode = false;
      // When the controller is already in the target tab's mode, the handler returns without
      // sending anything; this is what lets the tab changes made by UpdateSelectedTabPage pass
      // through.
      switch (e.TabPageIndex)
      {
        case (int) OperationTabIndex.Auto:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Auto)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Jog:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Jog)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Step:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Step)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Org:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Org)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Mpg:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Mpg)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Mdi:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Mdi)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Dnc:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.Dnc)
          {
            alreadyInMode = true;
            break;
          }
          break;
        case (int) OperationTabIndex.Null:
          if (this.McsCommunicator.OperationMode == MelveNor.McsOperationMode.NULL)
          {
            alreadyInMode = true;
            break;
          }
          break;
      }
      if (alreadyInMode)
        return;
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        MelveNor.McsOperationMode previousMode = this.McsCommunicator.OperationMode;
        // This second switch keys on the tab control's SelectedIndex and asks the controller for
        // that tab's mode. On failure it logs, shows the error code and asks the controller to
        // return to the mode it had before.
        switch (this.metroTabControlOperation.SelectedIndex)
        {
          case (int) OperationTabIndex.Auto:
            if (this.McsCommunicator.OperationMode != MelveNor.McsOperationMode.Auto)
            {
              // The tab change itself is cancelled only for the MDI-with-Emd case and for a failed
              // Null switch; in every other failure the new tab stays selected.
              status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Auto);
              if (status != 0)
              {
                Logger.WriteLog("Control Panel", "Failed to set auto mode Error code : " + status.ToString());
                MessageBox.Show(string.Format(ExtraString.AutoModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.McsCommunicator.SetOperationMode((uint) previousMode);
                return;
              }
              break;
            }
            break;
          case (int) OperationTabIndex.Jog:
            if (this.McsCommunicator.OperationMode != MelveNor.McsOperationMode.Jog)
            {
              status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Jog);
              if (status != 0)
              {
                Logger.WriteLog("Control Panel", "Failed to set jog mode Error code : " + status.ToString());
                MessageBox.Show(string.Format(ExtraString.JogModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.McsCommunicator.SetOperationMode((uint) previousMode);
                return;
              }
              break;
            }
            break;
          case (int) OperationTabIndex.Step:
            if (this.McsCommunicator.OperationMode != MelveNor.McsOperationMode.Step)
            {
              status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Step);
              if (status != 0)
              {
                Logger.WriteLog("Control Panel", "Failed to set step mode Error code : " + status.ToString());
                MessageBox.Show(string.Format(ExtraString.StepModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.McsCommunicator.SetOperationMode((uint) previousMode);
                return;
              }
              break;
            }
            break;
          case (int) OperationTabIndex.Org:
            if (this.McsCommunicator.OperationMode != MelveNor.McsOperationMode.Org)
            {
              status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Org);
              if (status != 0)
              {
                Logger.WriteLog("Control Panel", "Failed to set origin mode Error code : " + status.ToString());
                MessageBox.Show(string.Format(ExtraString.OrgModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.McsCommunicator.SetOperationMode((uint) previousMode);
                return;
              }
              break;
            }
            break;
          case (int) OperationTabIndex.Mpg:
            if (this.McsCommunicator.OperationMode != MelveNor.McsOperationMode.Mpg)
            {
              status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Mpg);
              if (status != 0)
              {
                Logger.WriteLog("Control Panel", "Failed to set mpg mode Error code : " + status.ToString());
                MessageBox.Show(string.Format(ExtraString.MpgModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.McsCommunicator.SetOperationMode((uint) previousMode);
                return;
              }
              break;
            }
            break;
          case (int) OperationTabIndex.Mdi:
            // MDI is refused outright for Emd programs: the selection is cancelled and no message
            // is shown.
            if (this.McsProgramList.ProgramType == McsProgramType.Emd)
            {
              e.Cancel = true;
              return;
            }
            if (this.McsCommunicator.OperationMode != MelveNor.McsOperationMode.Mdi)
            {
              status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Mdi);
              if (status != 0)
              {
                Logger.WriteLog("Control Panel", "Failed to set mdi mode Error code " + status.ToString());
                MessageBox.Show(string.Format(ExtraString.MdiModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.McsCommunicator.SetOperationMode((uint) previousMode);
                return;
              }
              break;
            }
            break;
          case (int) OperationTabIndex.Dnc:
            // Dnc and Null send their mode without a current-mode check here, since the first
            // switch has already returned when the controller is in that mode.
            status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.Dnc);
            if (status != 0)
            {
              Logger.WriteLog("Control Panel", "Failed to set dnc mode Error code " + status.ToString());
              MessageBox.Show(string.Format(ExtraString.MdiModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              this.McsCommunicator.SetOperationMode((uint) previousMode);
              return;
            }
            break;
          case (int) OperationTabIndex.Null:
            status = this.McsCommunicator.SetOperationMode((uint) MelveNor.McsOperationMode.NULL);
            if (status != 0)
            {
              e.Cancel = true;
              Logger.WriteLog("Control Panel", "Failed to set null mode Error code " + status.ToString());
              MessageBox.Show(string.Format(ExtraString.NullModeSettingFail, status), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              this.McsCommunicator.SetOperationMode((uint) previousMode);
              return;
            }
            break;
        }
      }
      else
      {
        // While disconnected the message is shown but the tab change is not cancelled.
        MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Stops every per-tab timer before starting the auto one, so only one tab's polling runs at a
    /// time.
    /// </summary>
    private void tabPageAuto_Enter(object sender, EventArgs e)
    {
      this.DeactivateTabTimers();
      this.timerAuto.Start();
    }

    /// <summary>
    /// Each tick refreshes the data model's program and channel data, then detects a channel or
    /// program change. It updates the status line, reloads the program text when flagged, and moves
    /// the list selection to the running line.
    /// </summary>
    private void timerAuto_Tick(object sender, EventArgs e)
    {
      if (this.McsCommunicator.Connection != McsComStatus.Connected)
        return;
      McsProtocol.ProgramStatus autoModeStatus = this.McsCommunicator.AutoModeStatus;
      this.McsDataModel.UpdateOperationProgramChannel();
      // A change of channel or of the channel's file number copies the current FileStep. Only a
      // file number change sets the reload flag, so switching to a channel that runs the same file
      // does not reload.
      if (this._oldChannelNo != this._curChannelNo || this._oldAutoProgramNo != this.McsCommunicator.Channel[this._curChannelNo].FileNumber)
      {
        this._oldChannelNo = this._curChannelNo;
        this._operationAutoLineNo = this.McsCommunicator.Channel[this._curChannelNo].FileStep;
        if (this._oldAutoProgramNo != this.McsCommunicator.Channel[this._curChannelNo].FileNumber)
        {
          this._oldAutoProgramNo = this.McsCommunicator.Channel[this._curChannelNo].FileNumber;
          this._updateProgram = true;
        }
      }
      this._prevStatus = autoModeStatus;
      // Status text is "<program prefix>N / <line prefix>M", with both prefixes taken from
      // ExtraString.
      this.toolStripStatusLabelAutoProgramStatus.Text = ExtraString.FormControlPanelProgram + this.McsCommunicator.Channel[this._curChannelNo].FileNumber.ToString() + " / " + ExtraString.FormControlPanelLine + this.McsCommunicator.Channel[this._curChannelNo].FileStep.ToString();
      // The reload runs once per flag set. The flag is set by a program change, by the file
      // watcher and by a channel change while stopped.
      if (this._updateProgram)
      {
        this.UpdateProgramText();
        this._updateProgram = false;
      }
      int fileStep = this.McsCommunicator.Channel[this._curChannelNo].FileStep;
      // FileStep is clamped to the last list item. For example, FileStep 12 with 10 lines selects
      // index 9, and an empty list is skipped by the count check.
      int lineIndex = fileStep >= this.listBoxProgram.Items.Count ? this.listBoxProgram.Items.Count - 1 : fileStep;
      if (this.listBoxProgram.SelectedIndex != lineIndex && this.listBoxProgram.Items.Count > 0)
        this.listBoxProgram.SelectedIndex = lineIndex;
      if (this.McsCommunicator.Connection != McsComStatus.Connected && this.toolStripComboBoxChannelNumber.Items.Count > 1)
      {
        this.toolStripComboBoxChannelNumber.Items.Clear();
        this.toolStripComboBoxChannelNumber.Items.Add("1");
        this.toolStripComboBoxChannelNumber.SelectedIndex = 0;
      }
      // When the combo's item count no longer matches the channel count, it is refilled with the
      // strings "1" to "N".
      if (this.McsCommunicator.Connection != McsComStatus.Connected || this.toolStripComboBoxChannelNumber.Items.Count == this.McsCommunicator.Channel.Count<Channel>())
        return;
      this.toolStripComboBoxChannelNumber.Items.Clear();
      for (int index = 0; index < this.McsCommunicator.Channel.Count<Channel>(); ++index)
      {
        this.toolStripComboBoxChannelNumber.Items.Add((index + 1).ToString());
        // SelectedIndex is set back to 0 on every pass, so after a refill the first channel is
        // selected.
        this.toolStripComboBoxChannelNumber.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// The program list is reloaded on a channel change only while auto status is Stop, but
    /// _curChannelNo always follows the combo.
    /// </summary>
    private void toolStripComboBoxProgramNumber_SelectedIndexChanged(
      object sender,
      EventArgs e)
    {
      if (this.McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Stop)
        this._updateProgram = true;
      this._curChannelNo = this.toolStripComboBoxChannelNumber.SelectedIndex;
    }

    /// <summary>
    /// The combo text is parsed as a 1-based channel number and returns silently if it is not an
    /// integer. With a single item the channel is forced to 0, so "1" of one channel sends 0, while
    /// "2" of three channels sends 2.
    /// </summary>
    private void toolStripButtonAutoModeStart_Click(object sender, EventArgs e)
    {
      int error = 0;
      int channelNo = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        if (!int.TryParse(this.toolStripComboBoxChannelNumber.Text, out channelNo))
          return;
        if (this.toolStripComboBoxChannelNumber.Items.Count == 1)
          channelNo = 0;
        error = this.McsCommunicator.StartAutoOperation(channelNo);
        if (error == 0)
          return;
        Logger.WriteLog("Control Panel", "Failed to start auto mode Error code : " + error.ToString());
        MessageBox.Show(string.Format(ExtraString.AutoRunFail, error.ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    private void toolStripButtonAutoModeStop_Click(object sender, EventArgs e)
    {
      int error = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        // Controllers with at most one channel are stopped with 0; otherwise the 1-based number
        // selected index + 1 is sent, so index 1 sends 2.
        error = this.McsCommunicator.MaxChannelCount <= 1 ? this.McsCommunicator.StopAutoOperation(0) : this.McsCommunicator.StopAutoOperation(this.toolStripComboBoxChannelNumber.SelectedIndex + 1);
        if (error == 0)
          return;
        Logger.WriteLog("Control Panel", "Failed to stop auto mode Error code : " + error.ToString());
        MessageBox.Show(string.Format(ExtraString.AutoStopFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    private void tabPageJog_Enter(object sender, EventArgs e)
    {
      this.DeactivateTabTimers();
      this.timerJog.Start();
    }

    /// <summary>
    /// The jog tab's timer only rebuilds the grid when the enabled axis count changes.
    /// </summary>
    private void timerJog_Tick(object sender, EventArgs e) => this.InitJogGrid();

    /// <summary>
    /// The row index is sent as the axis number. Column 1 jogs negative (false) and column 2
    /// positive (true), and any other column sends nothing. Motion continues until the mouse-up or
    /// mouse-leave handler sends a stop.
    /// </summary>
    private void metroGridJog_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      int status = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        if (e.RowIndex < 0)
          return;
        if (e.ColumnIndex == 1)
          status = this.McsCommunicator.StartJogOperation(e.RowIndex, false);
        else if (e.ColumnIndex == 2)
          status = this.McsCommunicator.StartJogOperation(e.RowIndex, true);
        if (status == 0)
          return;
        Logger.WriteLog("Control Panel", string.Format("Failed to move jog (Axis No.{0} button index {1})", e.RowIndex, e.ColumnIndex));
      }
    }

    private void metroGridJog_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      // A stop is sent only for the two button columns, and any nonzero result is logged.
      if (e.RowIndex < 0 || e.ColumnIndex != 1 && e.ColumnIndex != 2 || this.McsCommunicator.StopJogOperation() == 0)
        return;
      Logger.WriteLog("Control Panel", "Failed to stop jog");
    }

    private void metroGridJog_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
      // Leaving a button cell sends a stop even when no jog was started, so dragging off the
      // button ends motion.
      if (e.RowIndex < 0 || e.ColumnIndex != 1 && e.ColumnIndex != 2 || this.McsCommunicator.StopJogOperation() == 0)
        return;
      Logger.WriteLog("Control Panel", "Failed to stop jog");
    }

    private void tabPageStep_Enter(object sender, EventArgs e)
    {
      this.DeactivateTabTimers();
      // Loads the saved directions into the existing rows before the timer, which only rebuilds
      // them if the axis count has changed.
      this.LoadSteptatus();
      this.timerStep.Start();
    }

    private void timerStep_Tick(object sender, EventArgs e) => this.InitStepGrid();

    /// <summary>
    /// Negative and positive are exclusive per axis: turning one on clears the other in both the
    /// status and the grid, while turning one off leaves the other unchanged. For example, with
    /// axis 0 positive on, clicking negative gives negative true and positive false. The header row
    /// and the axis-name column are ignored.
    /// </summary>
    private void metroGridStep_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex < 1)
        return;
      if (e.ColumnIndex == 1)
      {
        this.ControlPanelStatus.StepNegative[e.RowIndex] = !this.ControlPanelStatus.StepNegative[e.RowIndex];
        if (!this.ControlPanelStatus.StepNegative[e.RowIndex])
          return;
        this.ControlPanelStatus.StepPositive[e.RowIndex] = false;
        this.metroGridStep[2, e.RowIndex].Value = false;
      }
      else
      {
        if (e.ColumnIndex != 2)
          return;
        this.ControlPanelStatus.StepPositive[e.RowIndex] = !this.ControlPanelStatus.StepPositive[e.RowIndex];
        if (!this.ControlPanelStatus.StepPositive[e.RowIndex])
          return;
        this.ControlPanelStatus.StepNegative[e.RowIndex] = false;
        this.metroGridStep[1, e.RowIndex].Value = false;
      }
    }

    private void toolStripButtonStepModeStart_Click(object sender, EventArgs e)
    {
      int error = 0;
      int directionMask = 0;
      int axis = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        // Directions are read from ControlPanelStatus rather than from the grid cells, which
        // metroGridStep_CellContentClick keeps in step with the status.
        for (int index = 0; index < this.metroGridStep.RowCount; ++index)
        {
          if (this.ControlPanelStatus.StepPositive[index])
          {
            // Packs the step direction mask. Axes 0–7 use bits 0–7 for positive and bits 8–15 for
            // negative. Axes 8–15 use bits 16–23 for positive and bits 24–31 for negative. Axes
            // from 16 up add no bits. Examples: axis 2 positive sets bit 2 (4), axis 2 negative
            // sets bit 10 (1024), axis 9 positive sets bit 17 and axis 9 negative sets bit 25. The
            // axis counter tracks the row index, so the grid rows must stay in axis order.
            if (axis < 8)
              directionMask |= 1 << axis;
            else if (axis >= 8 && axis < 16)
              directionMask |= 1 << axis + 8;
          }
          if (this.ControlPanelStatus.StepNegative[index])
          {
            if (axis < 8)
              directionMask |= 1 << axis + 8;
            else if (axis >= 8 && axis < 16)
              directionMask |= 1 << axis + 8 + 8;
          }
          ++axis;
        }
        int distance = 0;
        // The distance must parse as an integer. Text such as "0.5" fails and is reported with the
        // typed text, and no step is sent.
        if (!int.TryParse(this.toolStripComboBoxStepDistance.Text, out distance))
        {
          MessageBox.Show(string.Format(ExtraString.InvalidInput, this.toolStripComboBoxStepDistance.Text), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
          error = this.McsCommunicator.StartStepOperation(directionMask, distance);
          if (error == 0)
            return;
          Logger.WriteLog("Control Panel", "Failed to move step");
          MessageBox.Show(string.Format(ExtraString.MoveStepFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }

    private void tabPageOrigin_Enter(object sender, EventArgs e)
    {
      this.DeactivateTabTimers();
      // The origin tab follows the same pattern: stop every per-tab timer, then start its own.
      this.timerOrigin.Start();
    }

    private void timerOrigin_Tick(object sender, EventArgs e) => this.InitOriginGrid();

    /// <summary>
    /// Origin buttons send the same StartJogOperation calls as the jog grid; only the log text
    /// differs.
    /// </summary>
    private void metroGridOrigin_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      int status = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        if (e.RowIndex < 0)
          return;
        if (e.ColumnIndex == 1)
          status = this.McsCommunicator.StartJogOperation(e.RowIndex, false);
        else if (e.ColumnIndex == 2)
          status = this.McsCommunicator.StartJogOperation(e.RowIndex, true);
        if (status == 0)
          return;
        Logger.WriteLog("Control Panel", string.Format("Failed to move origin (Axis No.{0} button index {1})", e.RowIndex, e.ColumnIndex));
      }
    }

    private void metroGridOrigin_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex != 1 && e.ColumnIndex != 2 || this.McsCommunicator.StopJogOperation() == 0)
        return;
      Logger.WriteLog("Control Panel", "Failed to stop origin");
    }

    /// <summary>
    /// As in the jog grid, releasing over a button column sends a stop and any failure is logged.
    /// </summary>
    private void metroGridOrigin_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex != 1 && e.ColumnIndex != 2 || this.McsCommunicator.StopJogOperation() == 0)
        return;
      Logger.WriteLog("Control Panel", "Failed to stop origin");
    }

    /// <summary>
    /// Sends one StartJogOperation call with the fixed axis argument 111 and direction false,
    /// rather than one call per row.
    /// </summary>
    private void toolStripButtonOriginStartAll_Click(object sender, EventArgs e)
    {
      int error = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        error = this.McsCommunicator.StartJogOperation(111, false);
        if (error == 0)
          return;
        Logger.WriteLog("Control Panel", "Failed to move all axes " + error.ToString());
        MessageBox.Show(string.Format(ExtraString.MoveAllAxisFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    private void tabPageMpg_Enter(object sender, EventArgs e)
    {
      this.DeactivateTabTimers();
      // Rows are refreshed from ControlPanelStatus before the MPG timer starts.
      this.LoadMpgStatus();
      this.timerMpg.Start();
    }

    private void timerMpg_Tick(object sender, EventArgs e) => this.InitMpgGrid();

    /// <summary>
    /// Only one axis at a time can use the MPG. Every other row's box is cleared and all status
    /// flags are reset before the clicked row is handled.
    /// </summary>
    private void metroGridMpg_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      int error = 0;
      int index = 0;
      DataGridViewCheckBoxCell clickedCell = null;
      if (e.RowIndex < 0 || e.ColumnIndex != 1)
        return;
      clickedCell = this.metroGridMpg.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
      foreach (DataGridViewRow row in this.metroGridMpg.Rows)
      {
        if (index != e.RowIndex)
          this.metroGridMpg.Rows[index].Cells[1].Value = clickedCell.FalseValue;
        ++index;
      }
      this.ControlPanelStatus.ClearMpg();
      // A box that is on is turned off and the port is set to 100. A box that is off is turned on,
      // the combo's ratio is applied first, and then the port is set to the row index.
      if (clickedCell.Value.Equals(clickedCell.TrueValue))
      {
        clickedCell.Value = clickedCell.FalseValue;
        error = this.McsCommunicator.SetMpgPort(100);
        if (error != 0)
        {
          Logger.WriteLog("Control Panel", "Failed to clear mpg port");
          MessageBox.Show(string.Format(ExtraString.MpgRatioSettingFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
      }
      else if (clickedCell.Value.Equals(clickedCell.FalseValue))
      {
        clickedCell.Value = clickedCell.TrueValue;
        // Convert.ToInt32 turns a null SelectedItem into 0, and the combo items are strings parsed
        // as integers.
        error = this.McsCommunicator.SetMpgMultiply(Convert.ToInt32(this.toolStripComboBoxMpgRatio.SelectedItem));
        if (error != 0)
        {
          Logger.WriteLog("Control Panel", "Failed to set mpg ratio " + error.ToString());
          MessageBox.Show(string.Format(ExtraString.MpgRatioSettingFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
        error = this.McsCommunicator.SetMpgPort(e.RowIndex);
        if (error != 0)
        {
          Logger.WriteLog("Control Panel", "Failed to set mpg port");
          MessageBox.Show(string.Format(ExtraString.MpgRatioSettingFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          // On any failure the method returns before storing, so every MPG status flag stays
          // cleared even though the cell shows the new value.
          return;
        }
      }
      // The clicked row's flag is stored only when the cell holds a bool, which InitMpgGrid's bool
      // true and false values ensure.
      if (!(clickedCell.Value is bool))
        return;
      this.ControlPanelStatus.Mpg[e.RowIndex] = (bool) clickedCell.Value;
    }

    /// <summary>
    /// Nothing is sent or stored while disconnected. When connected the ratio is stored even if the
    /// controller rejected it, so the saved ratio can differ from the controller's.
    /// </summary>
    private void toolStripComboBoxMpgRatio_SelectedIndexChanged(object sender, EventArgs e)
    {
      int status = 0;
      int ratio = 1;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
        return;
      ratio = Convert.ToInt32(this.toolStripComboBoxMpgRatio.SelectedItem);
      status = this.McsCommunicator.SetMpgMultiply(ratio);
      if (status != 0)
      {
        Logger.WriteLog("Control Panel", "Failed to set mpg ratio " + status.ToString());
        MessageBox.Show(string.Format(ExtraString.MpgRatioSettingFail, status.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      this.ControlPanelStatus.MpgRatio = ratio;
    }

    private void tabPageMdi_Enter(object sender, EventArgs e)
    {
      // The editor text is reloaded from the shared status on entry, before the timers are reset.
      this.richTextBoxMdiProgram.Text = this.ControlPanelStatus.MdiProgram;
      this.DeactivateTabTimers();
      this.timerMdi.Start();
    }

    /// <summary>
    /// While a program is running, the editor is read-only and the current line is highlighted.
    /// When auto status returns to Stop, the highlight is cleared once and editing is allowed
    /// again.
    /// </summary>
    private void timerMdi_Tick(object sender, EventArgs e)
    {
      if (this.McsCommunicator.AutoModeStatus != McsProtocol.ProgramStatus.Stop)
      {
        this.richTextBoxMdiProgram.ReadOnly = true;
        if (this._operationAutoLineNo != this.McsCommunicator.CurrentLineNo)
        {
          // The previously highlighted line is first restored to the editor's back colour, then
          // CurrentLineNo is highlighted; Select(0, 0) drops the selection so only the colouring
          // remains.
          if (this._operationAutoLineNo >= 0)
          {
            int previousStart = this.richTextBoxMdiProgram.GetFirstCharIndexFromLine(this._operationAutoLineNo);
            // The range runs from the line's first character through its '\n', so the newline is
            // coloured too.
            int previousEnd = this.richTextBoxMdiProgram.Text.IndexOf("\n", previousStart);
            this.richTextBoxMdiProgram.Select(previousStart, previousEnd - previousStart + 1);
            this.richTextBoxMdiProgram.SelectionBackColor = this.richTextBoxMdiProgram.BackColor;
            this.richTextBoxMdiProgram.Select(0, 0);
          }
          this._operationAutoLineNo = this.McsCommunicator.CurrentLineNo;
          int currentStart = this.richTextBoxMdiProgram.GetFirstCharIndexFromLine(this._operationAutoLineNo);
          int currentEnd = this.richTextBoxMdiProgram.Text.IndexOf("\n", currentStart);
          this.richTextBoxMdiProgram.Select(currentStart, currentEnd - currentStart + 1);
          this.richTextBoxMdiProgram.SelectionBackColor = Color.FromArgb(0, 174, 219);
          this.richTextBoxMdiProgram.Select(0, 0);
          this.isColorChanged = true;
        }
        this.toolStripStatusLabelMdiProgramStatus.Text = "Line " + this.McsCommunicator.CurrentLineNo.ToString();
      }
      else
      {
        if (this.isColorChanged)
        {
          this.richTextBoxMdiProgram.Select(0, this.richTextBoxMdiProgram.Text?.Length ?? 0);
          this.richTextBoxMdiProgram.SelectionBackColor = this.richTextBoxMdiProgram.BackColor;
          this.richTextBoxMdiProgram.Select(0, 0);
          this.isColorChanged = false;
        }
        // -1 marks no highlighted line, so the next run will not try to restore a stale one.
        this._operationAutoLineNo = -1;
        this.richTextBoxMdiProgram.ReadOnly = false;
      }
    }

    /// <summary>
    /// The editor text is saved to the controller first, and only on success is auto operation
    /// started on channel 0, so the controller runs exactly what is shown.
    /// </summary>
    private void toolStripButtonMdiModeStart_Click(object sender, EventArgs e)
    {
      int saveError = 0;
      int startError = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        saveError = this.McsCommunicator.SaveMdiProgramA(this.richTextBoxMdiProgram.Text);
        if (saveError != 0)
        {
          Logger.WriteLog("Control Panel", "Failed to save mdi program Error code : " + saveError.ToString());
          MessageBox.Show(string.Format(ExtraString.MdiProgramSaveFail, saveError.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          startError = this.McsCommunicator.StartAutoOperation(0);
          if (startError == 0)
            return;
          Logger.WriteLog("Control Panel", "Failed to start mdi program Error code : " + startError.ToString());
          MessageBox.Show(string.Format(ExtraString.MdiProgramRunFail, startError.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }

    /// <summary>
    /// MDI always stops channel 0, the same channel the start button uses.
    /// </summary>
    private void toolStripButtonMdiModeStop_Click(object sender, EventArgs e)
    {
      int error = 0;
      if (this.McsCommunicator == null || this.McsCommunicator.Connection != McsComStatus.Connected)
      {
        MessageBox.Show(ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        error = this.McsCommunicator.StopAutoOperation(0);
        if (error == 0)
          return;
        Logger.WriteLog("Control Panel", "Failed to stop auto mode error code " + error.ToString());
        MessageBox.Show(string.Format(ExtraString.AutoStopFail, error.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Each sender flips one bit of OperationOptionStatus[0] with XOR: single block 1, dry run 2,
    /// block skip 4, machine lock 8, aux lock 16, emergency 32. For example, status 5 (single block
    /// and block skip) with a click on dry run sends 5 ^ 2 = 7. The checkbox's own state is
    /// ignored, and the next UpdateRunOption tick sets it from the controller.
    /// </summary>
    private void checkBoxRunOption_Click(object sender, EventArgs e)
    {
      if (this.McsCommunicator != null && this.McsCommunicator.Connection == McsComStatus.Connected)
      {
        if (sender == this.checkBoxSingleBlock)
        {
          if (this.McsCommunicator.SetOperationOption(this.McsCommunicator.OperationOptionStatus[0] ^ 1) == 0)
            return;
          Logger.WriteLog("Control panel", "Failed to set single block");
        }
        else if (sender == this.checkBoxDryRun)
        {
          if (this.McsCommunicator.SetOperationOption(this.McsCommunicator.OperationOptionStatus[0] ^ 2) == 0)
            return;
          Logger.WriteLog("Control panel", "Failed to set dry run");
        }
        else if (sender == this.checkBoxBlockSkip)
        {
          if (this.McsCommunicator.SetOperationOption(this.McsCommunicator.OperationOptionStatus[0] ^ 4) == 0)
            return;
          Logger.WriteLog("Control panel", "Failed to set block skip");
        }
        else if (sender == this.checkBoxMachineLock)
        {
          if (this.McsCommunicator.SetOperationOption(this.McsCommunicator.OperationOptionStatus[0] ^ 8) == 0)
            return;
          Logger.WriteLog("Control panel", "Failed to set machine lock");
        }
        else if (sender == this.checkBoxAuxFuncLock)
        {
          if (this.McsCommunicator.SetOperationOption(this.McsCommunicator.OperationOptionStatus[0] ^ 16) == 0)
            return;
          Logger.WriteLog("Control panel", "Failed to set aux function lock");
        }
        else
        {
          // The emergency toolbar button is also wired here; any other sender does nothing.
          if (sender != this.toolStripButtonEmergency || this.McsCommunicator.SetOperationOption(this.McsCommunicator.OperationOptionStatus[0] ^ 32) == 0)
            return;
          Logger.WriteLog("Control panel", "Failed to set emergency");
        }
      }
      else
      {
        MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// FileSystemWatcher raises this on a thread-pool thread, so it only sets the flag and leaves
    /// the reload to timerAuto_Tick on the UI thread.
    /// </summary>
    private void ProgramChanged(object sender, FileSystemEventArgs e) => this._updateProgram = true;

    private void richTextBoxAutoProgram_VScroll(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Starts a drag of positions out of the monitor grid. A left press in a position cell drags
    /// that axis, and a press on the position column header drags every axis as an array.
    /// </summary>
    private void gridMonitor_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left)
        return;
      int rowIndex = this.gridMonitor.HitTest(e.X, e.Y).RowIndex;
      int columnIndex = this.gridMonitor.HitTest(e.X, e.Y).ColumnIndex;
      int columnLeft = 0;
      int columnRight = 0;
      // Sums column widths to find the clicked column's left and right edges. For example, with
      // widths 80 and 100, column 1 spans 80 to 180, so a press at X 150 starts a drag while one
      // at X 178 does not.
      for (int index = 0; index <= columnIndex; ++index)
      {
        columnLeft = columnRight;
        columnRight += this.gridMonitor.Columns[index].Width;
      }
      // Presses within 5 px of either edge start no drag. Outside any column both edges stay 0, so
      // this test also returns.
      if (e.X <= columnLeft + 5 || e.X >= columnRight - 5)
        return;
      // A single item carries the axis name and the position text, falling back to "0" when the
      // cell is null.
      if (rowIndex >= 0 && columnIndex == 1)
        this.gridMonitor.DoDragDrop(new McsPositionDragDropItem(this.gridMonitor[0, rowIndex].Value.ToString(), this.gridMonitor[columnIndex, rowIndex]?.Value.ToString() ?? "0"), DragDropEffects.Copy | DragDropEffects.Move);
      else
      {
        if (rowIndex >= 0 || columnIndex != 1)
          return;
        McsPositionDragDropItem[] data = new McsPositionDragDropItem[this.gridMonitor.RowCount];
        for (int index = 0; index < this.gridMonitor.RowCount; ++index)
          data[index] = new McsPositionDragDropItem(this.gridMonitor[0, index].Value.ToString(), this.gridMonitor[columnIndex, index].Value.ToString());
        this.gridMonitor.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
      }
    }

    /// <summary>
    /// Any lowercase character makes the whole text uppercase. Setting Text raises TextChanged
    /// again, and that pass finds no lowercase, so the status always ends up holding the uppercase
    /// text.
    /// </summary>
    private void richTextBoxMdiProgram_TextChanged(object sender, EventArgs e)
    {
      if (this.richTextBoxMdiProgram.Text?.Any<char>(x => char.IsLower(x)) == true)
        this.richTextBoxMdiProgram.Text = this.richTextBoxMdiProgram.Text.ToUpper();
      this.ControlPanelStatus.MdiProgram = this.richTextBoxMdiProgram.Text ?? string.Empty;
    }

    private void toolStripComboBoxStepDistance_TextChanged(object sender, EventArgs e)
    {
      // The distance is stored exactly as typed; it is validated only when a step is started.
      this.ControlPanelStatus.StepDistance = this.toolStripComboBoxStepDistance.Text ?? string.Empty;
    }

    /// <summary>
    /// Runs every 30 ms as set in InitializeComponent, so the presenter's data is fresher than the
    /// monitor grid, which reads it on the slower UI timer.
    /// </summary>
    private void timerPoition_Tick(object sender, EventArgs e) => this.PositionPresenter?.UpdateData();

    private void richTextBoxMdiProgram_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Typed letters are uppercased as they arrive; pasted text is handled by the TextChanged
      // handler instead.
      if (!char.IsLower(e.KeyChar))
        return;
      e.KeyChar = char.ToUpper(e.KeyChar);
    }

    /// <summary>
    /// The components container owns the timers, the image list and the toolstrip extender, so
    /// disposing it stops and releases them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout that builds every control, wires all the handlers above, sets both override
    /// bars to a maximum of 150 and timerPosition to 30 ms, and loads the four emergency images.
    /// Timers without an interval here keep the WinForms default of 100 ms.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (FormControlPanel));
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
      this.splitContainerMain = new SplitContainer();
      this.panelMonitor = new TableLayoutPanel();
      this.gridMonitor = new MetroGrid();
      this.columnMonitorAxis = new DataGridViewTextBoxColumn();
      this.columnMonitorPosition = new DataGridViewTextBoxColumn();
      this.labelVelocity = new MetroLabel();
      this.panelMonitorMove = new TableLayoutPanel();
      this.checkBoxRapidMove = new MetroCheckBox();
      this.groupBoxFeedOverride = new GroupBox();
      this.buttonSetOvr = new Button();
      this.trackBarFeedOverride = new TrackBar();
      this.labelFeedOverridePercent = new MetroLabel();
      this.groupBoxRapidOverride = new GroupBox();
      this.buttonInitRapidOvr = new Button();
      this.labelRapidOverridePercent = new MetroLabel();
      this.trackBarRapidOverride = new TrackBar();
      this.panelOptions = new Panel();
      this.checkBoxMachineLock = new CheckBox();
      this.checkBoxAuxFuncLock = new CheckBox();
      this.checkBoxBlockSkip = new CheckBox();
      this.checkBoxDryRun = new CheckBox();
      this.checkBoxSingleBlock = new CheckBox();
      this.metroTabControlOperation = new MetroTabControl();
      this.tabPageAuto = new TabPage();
      this.listBoxProgram = new ListBox();
      this.statusStripAutoProgramStatus = new StatusStrip();
      this.toolStripStatusLabelAutoProgramStatus = new ToolStripStatusLabel();
      this.toolStripAutoMode = new ToolStripEx();
      this.toolStripLabelProgramNumber = new ToolStripLabel();
      this.toolStripComboBoxChannelNumber = new ToolStripComboBox();
      this.toolStripButtonAutoModeStart = new ToolStripButton();
      this.toolStripButtonAutoModeStop = new ToolStripButton();
      this.tabPageJog = new TabPage();
      this.metroGridJog = new MetroGrid();
      this.ColumnJogAxis = new DataGridViewTextBoxColumn();
      this.ColumnJogNegative = new DataGridViewButtonColumn();
      this.ColumnJogPositive = new DataGridViewButtonColumn();
      this.toolStripJogMode = new ToolStripEx();
      this.tabPageStep = new TabPage();
      this.metroGridStep = new MetroGrid();
      this.ColumnStepAxis = new DataGridViewTextBoxColumn();
      this.ColumnStepNegative = new DataGridViewCheckBoxColumn();
      this.ColumnStepPositive = new DataGridViewCheckBoxColumn();
      this.toolStripStepMode = new ToolStripEx();
      this.toolStripLabelStepDistance = new ToolStripLabel();
      this.toolStripComboBoxStepDistance = new ToolStripComboBox();
      this.toolStripButtonStepModeStart = new ToolStripButton();
      this.tabPageOrigin = new TabPage();
      this.metroGridOrigin = new MetroGrid();
      this.ColumnOrgAxis = new DataGridViewTextBoxColumn();
      this.ColumnOrgNegative = new DataGridViewButtonColumn();
      this.ColumnOrgPositive = new DataGridViewButtonColumn();
      this.toolStripOriginMode = new ToolStripEx();
      this.toolStripButtonOriginStartAll = new ToolStripButton();
      this.tabPageMpg = new TabPage();
      this.metroGridMpg = new MetroGrid();
      this.ColumnMpgAxis = new DataGridViewTextBoxColumn();
      this.ColumnMpgUse = new DataGridViewCheckBoxColumn();
      this.toolStripMpgMode = new ToolStripEx();
      this.toolStripLabelMpgRatio = new ToolStripLabel();
      this.toolStripComboBoxMpgRatio = new ToolStripComboBox();
      this.tabPageMdi = new TabPage();
      this.richTextBoxMdiProgram = new RichTextBox();
      this.statusStripMdiProgramStatus = new StatusStrip();
      this.toolStripStatusLabelMdiProgramStatus = new ToolStripStatusLabel();
      this.toolStripMdiMode = new ToolStripEx();
      this.toolStripButtonMdiModeStart = new ToolStripButton();
      this.toolStripButtonMdiModeStop = new ToolStripButton();
      this.tabPageDnc = new TabPage();
      this.tabPageNull = new TabPage();
      this.toolStripOperation = new ToolStripEx();
      this.toolStripButtonReset = new ToolStripButton();
      this.toolStripButtonEmergency = new ToolStripButton();
      this.toolStripExtender = new VisualStudioToolStripExtender(this.components);
      this.timerUpdateUi = new System.Windows.Forms.Timer(this.components);
      this.timerJog = new System.Windows.Forms.Timer(this.components);
      this.timerUpdateMenu = new System.Windows.Forms.Timer(this.components);
      this.timerAuto = new System.Windows.Forms.Timer(this.components);
      this.timerStep = new System.Windows.Forms.Timer(this.components);
      this.timerOrigin = new System.Windows.Forms.Timer(this.components);
      this.timerMpg = new System.Windows.Forms.Timer(this.components);
      this.timerMdi = new System.Windows.Forms.Timer(this.components);
      this.emgImgList = new ImageList(this.components);
      this.timerPosition = new System.Windows.Forms.Timer(this.components);
      ((ISupportInitialize) this.splitContainerMain).BeginInit();
      this.splitContainerMain.Panel1.SuspendLayout();
      this.splitContainerMain.Panel2.SuspendLayout();
      this.splitContainerMain.SuspendLayout();
      this.panelMonitor.SuspendLayout();
      ((ISupportInitialize) this.gridMonitor).BeginInit();
      this.panelMonitorMove.SuspendLayout();
      this.groupBoxFeedOverride.SuspendLayout();
      ((ISupportInitialize) this.trackBarFeedOverride).BeginInit();
      this.groupBoxRapidOverride.SuspendLayout();
      ((ISupportInitialize) this.trackBarRapidOverride).BeginInit();
      this.panelOptions.SuspendLayout();
      this.metroTabControlOperation.SuspendLayout();
      this.tabPageAuto.SuspendLayout();
      this.statusStripAutoProgramStatus.SuspendLayout();
      this.toolStripAutoMode.SuspendLayout();
      this.tabPageJog.SuspendLayout();
      ((ISupportInitialize) this.metroGridJog).BeginInit();
      this.tabPageStep.SuspendLayout();
      ((ISupportInitialize) this.metroGridStep).BeginInit();
      this.toolStripStepMode.SuspendLayout();
      this.tabPageOrigin.SuspendLayout();
      ((ISupportInitialize) this.metroGridOrigin).BeginInit();
      this.toolStripOriginMode.SuspendLayout();
      this.tabPageMpg.SuspendLayout();
      ((ISupportInitialize) this.metroGridMpg).BeginInit();
      this.toolStripMpgMode.SuspendLayout();
      this.tabPageMdi.SuspendLayout();
      this.statusStripMdiProgramStatus.SuspendLayout();
      this.toolStripMdiMode.SuspendLayout();
      this.toolStripOperation.SuspendLayout();
      this.SuspendLayout();
      resources.ApplyResources((object) this.splitContainerMain, "splitContainerMain");
      this.splitContainerMain.Name = "splitContainerMain";
      this.splitContainerMain.Panel1.Controls.Add((Control) this.panelMonitor);
      this.splitContainerMain.Panel2.Controls.Add((Control) this.metroTabControlOperation);
      this.splitContainerMain.Panel2.Controls.Add((Control) this.toolStripOperation);
      this.panelMonitor.BackColor = Color.FromArgb(40, 40, 40);
      resources.ApplyResources((object) this.panelMonitor, "panelMonitor");
      this.panelMonitor.Controls.Add((Control) this.gridMonitor, 0, 1);
      this.panelMonitor.Controls.Add((Control) this.labelVelocity, 0, 2);
      this.panelMonitor.Controls.Add((Control) this.panelMonitorMove, 0, 5);
      this.panelMonitor.Controls.Add((Control) this.groupBoxFeedOverride, 0, 3);
      this.panelMonitor.Controls.Add((Control) this.groupBoxRapidOverride, 0, 4);
      this.panelMonitor.Controls.Add((Control) this.panelOptions, 0, 0);
      this.panelMonitor.Name = "panelMonitor";
      this.gridMonitor.AllowUserToAddRows = false;
      this.gridMonitor.AllowUserToDeleteRows = false;
      this.gridMonitor.AllowUserToResizeRows = false;
      this.gridMonitor.BackgroundColor = Color.FromArgb(17, 17, 17);
      this.gridMonitor.BorderStyle = BorderStyle.None;
      this.gridMonitor.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.gridMonitor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle1.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.gridMonitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.gridMonitor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridMonitor.Columns.AddRange((DataGridViewColumn) this.columnMonitorAxis, (DataGridViewColumn) this.columnMonitorPosition);
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle2.ForeColor = Color.White;
      dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle2.SelectionForeColor = Color.White;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.gridMonitor.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources((object) this.gridMonitor, "gridMonitor");
      this.gridMonitor.EnableHeadersVisualStyles = false;
      this.gridMonitor.GridColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      this.gridMonitor.Name = "gridMonitor";
      this.gridMonitor.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle3.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle3.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
      this.gridMonitor.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.gridMonitor.RowHeadersVisible = false;
      this.gridMonitor.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.gridMonitor.RowTemplate.Height = 23;
      this.gridMonitor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.gridMonitor.UseStyleColors = true;
      this.gridMonitor.MouseDown += new MouseEventHandler(this.gridMonitor_MouseDown);
      resources.ApplyResources((object) this.columnMonitorAxis, "columnMonitorAxis");
      this.columnMonitorAxis.Name = "columnMonitorAxis";
      this.columnMonitorAxis.ReadOnly = true;
      this.columnMonitorAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
      resources.ApplyResources((object) this.columnMonitorPosition, "columnMonitorPosition");
      this.columnMonitorPosition.Name = "columnMonitorPosition";
      this.columnMonitorPosition.ReadOnly = true;
      this.columnMonitorPosition.SortMode = DataGridViewColumnSortMode.NotSortable;
      resources.ApplyResources((object) this.labelVelocity, "labelVelocity");
      this.labelVelocity.ForeColor = Color.White;
      this.labelVelocity.Name = "labelVelocity";
      this.labelVelocity.Theme = MetroThemeStyle.Dark;
      this.labelVelocity.UseCustomBackColor = true;
      this.labelVelocity.UseCustomForeColor = true;
      resources.ApplyResources((object) this.panelMonitorMove, "panelMonitorMove");
      this.panelMonitorMove.Controls.Add((Control) this.checkBoxRapidMove, 0, 0);
      this.panelMonitorMove.Name = "panelMonitorMove";
      resources.ApplyResources((object) this.checkBoxRapidMove, "checkBoxRapidMove");
      this.checkBoxRapidMove.BackColor = Color.FromArgb(40, 40, 40);
      this.checkBoxRapidMove.Name = "checkBoxRapidMove";
      this.checkBoxRapidMove.Theme = MetroThemeStyle.Dark;
      this.checkBoxRapidMove.UseCustomBackColor = true;
      this.checkBoxRapidMove.UseSelectable = true;
      this.checkBoxRapidMove.CheckedChanged += new EventHandler(this.checkBoxRapidMove_CheckedChanged);
      this.checkBoxRapidMove.Click += new EventHandler(this.checkBoxRapidMove_Click);
      this.groupBoxFeedOverride.Controls.Add((Control) this.buttonSetOvr);
      this.groupBoxFeedOverride.Controls.Add((Control) this.trackBarFeedOverride);
      this.groupBoxFeedOverride.Controls.Add((Control) this.labelFeedOverridePercent);
      resources.ApplyResources((object) this.groupBoxFeedOverride, "groupBoxFeedOverride");
      this.groupBoxFeedOverride.ForeColor = SystemColors.AppWorkspace;
      this.groupBoxFeedOverride.Name = "groupBoxFeedOverride";
      this.groupBoxFeedOverride.TabStop = false;
      resources.ApplyResources((object) this.buttonSetOvr, "buttonSetOvr");
      this.buttonSetOvr.Name = "buttonSetOvr";
      this.buttonSetOvr.UseVisualStyleBackColor = false;
      this.buttonSetOvr.Click += new EventHandler(this.buttonInit_Click);
      resources.ApplyResources((object) this.trackBarFeedOverride, "trackBarFeedOverride");
      this.trackBarFeedOverride.LargeChange = 10;
      this.trackBarFeedOverride.Maximum = 150;
      this.trackBarFeedOverride.Name = "trackBarFeedOverride";
      this.trackBarFeedOverride.TickFrequency = 10;
      this.trackBarFeedOverride.Scroll += new EventHandler(this.trackBarFeedOverride_Scroll);
      this.trackBarFeedOverride.MouseDown += new MouseEventHandler(this.trackBarFeedOverride_MouseDown);
      this.trackBarFeedOverride.MouseLeave += new EventHandler(this.trackBarFeedOverride_MouseLeave);
      this.trackBarFeedOverride.MouseUp += new MouseEventHandler(this.trackBarFeedOverride_MouseUp);
      resources.ApplyResources((object) this.labelFeedOverridePercent, "labelFeedOverridePercent");
      this.labelFeedOverridePercent.BackColor = Color.FromArgb(40, 40, 40);
      this.labelFeedOverridePercent.ForeColor = Color.White;
      this.labelFeedOverridePercent.Name = "labelFeedOverridePercent";
      this.labelFeedOverridePercent.Theme = MetroThemeStyle.Dark;
      this.labelFeedOverridePercent.UseCustomBackColor = true;
      this.labelFeedOverridePercent.UseCustomForeColor = true;
      this.groupBoxRapidOverride.Controls.Add((Control) this.buttonInitRapidOvr);
      this.groupBoxRapidOverride.Controls.Add((Control) this.labelRapidOverridePercent);
      this.groupBoxRapidOverride.Controls.Add((Control) this.trackBarRapidOverride);
      resources.ApplyResources((object) this.groupBoxRapidOverride, "groupBoxRapidOverride");
      this.groupBoxRapidOverride.ForeColor = SystemColors.AppWorkspace;
      this.groupBoxRapidOverride.Name = "groupBoxRapidOverride";
      this.groupBoxRapidOverride.TabStop = false;
      resources.ApplyResources((object) this.buttonInitRapidOvr, "buttonInitRapidOvr");
      this.buttonInitRapidOvr.Name = "buttonInitRapidOvr";
      this.buttonInitRapidOvr.UseVisualStyleBackColor = false;
      this.buttonInitRapidOvr.Click += new EventHandler(this.buttonInitRapid_Click);
      resources.ApplyResources((object) this.labelRapidOverridePercent, "labelRapidOverridePercent");
      this.labelRapidOverridePercent.BackColor = Color.FromArgb(40, 40, 40);
      this.labelRapidOverridePercent.ForeColor = Color.White;
      this.labelRapidOverridePercent.Name = "labelRapidOverridePercent";
      this.labelRapidOverridePercent.Theme = MetroThemeStyle.Dark;
      this.labelRapidOverridePercent.UseCustomBackColor = true;
      this.labelRapidOverridePercent.UseCustomForeColor = true;
      resources.ApplyResources((object) this.trackBarRapidOverride, "trackBarRapidOverride");
      this.trackBarRapidOverride.LargeChange = 10;
      this.trackBarRapidOverride.Maximum = 150;
      this.trackBarRapidOverride.Name = "trackBarRapidOverride";
      this.trackBarRapidOverride.TickFrequency = 10;
      this.trackBarRapidOverride.Scroll += new EventHandler(this.trackBarRapidOverride_Scroll);
      this.trackBarRapidOverride.MouseDown += new MouseEventHandler(this.trackBarRapidOverride_MouseDown);
      this.trackBarRapidOverride.MouseLeave += new EventHandler(this.trackBarRapidOverride_MouseLeave);
      this.trackBarRapidOverride.MouseUp += new MouseEventHandler(this.trackBarRapidOverride_MouseUp);
      this.panelOptions.Controls.Add((Control) this.checkBoxMachineLock);
      this.panelOptions.Controls.Add((Control) this.checkBoxAuxFuncLock);
      this.panelOptions.Controls.Add((Control) this.checkBoxBlockSkip);
      this.panelOptions.Controls.Add((Control) this.checkBoxDryRun);
      this.panelOptions.Controls.Add((Control) this.checkBoxSingleBlock);
      resources.ApplyResources((object) this.panelOptions, "panelOptions");
      this.panelOptions.Name = "panelOptions";
      resources.ApplyResources((object) this.checkBoxMachineLock, "checkBoxMachineLock");
      this.checkBoxMachineLock.ForeColor = Color.White;
      this.checkBoxMachineLock.Name = "checkBoxMachineLock";
      this.checkBoxMachineLock.UseVisualStyleBackColor = true;
      this.checkBoxMachineLock.Click += new EventHandler(this.checkBoxRunOption_Click);
      resources.ApplyResources((object) this.checkBoxAuxFuncLock, "checkBoxAuxFuncLock");
      this.checkBoxAuxFuncLock.ForeColor = Color.White;
      this.checkBoxAuxFuncLock.Name = "checkBoxAuxFuncLock";
      this.checkBoxAuxFuncLock.UseVisualStyleBackColor = true;
      this.checkBoxAuxFuncLock.Click += new EventHandler(this.checkBoxRunOption_Click);
      resources.ApplyResources((object) this.checkBoxBlockSkip, "checkBoxBlockSkip");
      this.checkBoxBlockSkip.ForeColor = Color.White;
      this.checkBoxBlockSkip.Name = "checkBoxBlockSkip";
      this.checkBoxBlockSkip.UseVisualStyleBackColor = true;
      this.checkBoxBlockSkip.Click += new EventHandler(this.checkBoxRunOption_Click);
      resources.ApplyResources((object) this.checkBoxDryRun, "checkBoxDryRun");
      this.checkBoxDryRun.ForeColor = Color.White;
      this.checkBoxDryRun.Name = "checkBoxDryRun";
      this.checkBoxDryRun.UseVisualStyleBackColor = true;
      this.checkBoxDryRun.Click += new EventHandler(this.checkBoxRunOption_Click);
      resources.ApplyResources((object) this.checkBoxSingleBlock, "checkBoxSingleBlock");
      this.checkBoxSingleBlock.ForeColor = Color.White;
      this.checkBoxSingleBlock.Name = "checkBoxSingleBlock";
      this.checkBoxSingleBlock.UseVisualStyleBackColor = true;
      this.checkBoxSingleBlock.Click += new EventHandler(this.checkBoxRunOption_Click);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageAuto);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageJog);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageStep);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageOrigin);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageMpg);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageMdi);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageDnc);
      this.metroTabControlOperation.Controls.Add((Control) this.tabPageNull);
      resources.ApplyResources((object) this.metroTabControlOperation, "metroTabControlOperation");
      this.metroTabControlOperation.FontSize = MetroTabControlSize.Small;
      this.metroTabControlOperation.FontWeight = MetroTabControlWeight.Bold;
      this.metroTabControlOperation.Name = "metroTabControlOperation";
      this.metroTabControlOperation.SelectedIndex = 0;
      this.metroTabControlOperation.Theme = MetroThemeStyle.Dark;
      this.metroTabControlOperation.UseSelectable = true;
      this.metroTabControlOperation.Selecting += new TabControlCancelEventHandler(this.metroTabControlOperation_Selecting);
      this.tabPageAuto.BackColor = Color.FromArgb(17, 17, 17);
      this.tabPageAuto.Controls.Add((Control) this.listBoxProgram);
      this.tabPageAuto.Controls.Add((Control) this.statusStripAutoProgramStatus);
      this.tabPageAuto.Controls.Add((Control) this.toolStripAutoMode);
      resources.ApplyResources((object) this.tabPageAuto, "tabPageAuto");
      this.tabPageAuto.Name = "tabPageAuto";
      this.tabPageAuto.Enter += new EventHandler(this.tabPageAuto_Enter);
      this.listBoxProgram.BackColor = Color.FromArgb(17, 17, 17);
      this.listBoxProgram.BorderStyle = BorderStyle.None;
      resources.ApplyResources((object) this.listBoxProgram, "listBoxProgram");
      this.listBoxProgram.ForeColor = Color.White;
      this.listBoxProgram.FormattingEnabled = true;
      this.listBoxProgram.Name = "listBoxProgram";
      resources.ApplyResources((object) this.statusStripAutoProgramStatus, "statusStripAutoProgramStatus");
      this.statusStripAutoProgramStatus.BackColor = Color.FromArgb(40, 40, 40);
      this.statusStripAutoProgramStatus.Items.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.toolStripStatusLabelAutoProgramStatus
      });
      this.statusStripAutoProgramStatus.Name = "statusStripAutoProgramStatus";
      this.toolStripStatusLabelAutoProgramStatus.ForeColor = Color.FromArgb(241, 217, 0);
      this.toolStripStatusLabelAutoProgramStatus.Name = "toolStripStatusLabelAutoProgramStatus";
      resources.ApplyResources((object) this.toolStripStatusLabelAutoProgramStatus, "toolStripStatusLabelAutoProgramStatus");
      resources.ApplyResources((object) this.toolStripAutoMode, "toolStripAutoMode");
      this.toolStripAutoMode.BackColor = Color.FromArgb(40, 40, 40);
      this.toolStripAutoMode.ClickThrough = false;
      this.toolStripAutoMode.Items.AddRange(new ToolStripItem[4]
      {
        (ToolStripItem) this.toolStripLabelProgramNumber,
        (ToolStripItem) this.toolStripComboBoxChannelNumber,
        (ToolStripItem) this.toolStripButtonAutoModeStart,
        (ToolStripItem) this.toolStripButtonAutoModeStop
      });
      this.toolStripAutoMode.Name = "toolStripAutoMode";
      this.toolStripLabelProgramNumber.ForeColor = SystemColors.Control;
      this.toolStripLabelProgramNumber.Name = "toolStripLabelProgramNumber";
      resources.ApplyResources((object) this.toolStripLabelProgramNumber, "toolStripLabelProgramNumber");
      resources.ApplyResources((object) this.toolStripComboBoxChannelNumber, "toolStripComboBoxChannelNumber");
      this.toolStripComboBoxChannelNumber.BackColor = SystemColors.WindowFrame;
      this.toolStripComboBoxChannelNumber.DropDownStyle = ComboBoxStyle.DropDownList;
      this.toolStripComboBoxChannelNumber.ForeColor = SystemColors.Control;
      this.toolStripComboBoxChannelNumber.Name = "toolStripComboBoxChannelNumber";
      this.toolStripComboBoxChannelNumber.Sorted = true;
      this.toolStripComboBoxChannelNumber.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxProgramNumber_SelectedIndexChanged);
      this.toolStripButtonAutoModeStart.ForeColor = SystemColors.Control;
      resources.ApplyResources((object) this.toolStripButtonAutoModeStart, "toolStripButtonAutoModeStart");
      this.toolStripButtonAutoModeStart.Name = "toolStripButtonAutoModeStart";
      this.toolStripButtonAutoModeStart.Click += new EventHandler(this.toolStripButtonAutoModeStart_Click);
      this.toolStripButtonAutoModeStop.ForeColor = SystemColors.Control;
      resources.ApplyResources((object) this.toolStripButtonAutoModeStop, "toolStripButtonAutoModeStop");
      this.toolStripButtonAutoModeStop.Name = "toolStripButtonAutoModeStop";
      this.toolStripButtonAutoModeStop.Click += new EventHandler(this.toolStripButtonAutoModeStop_Click);
      this.tabPageJog.BackColor = Color.FromArgb(17, 17, 17);
      this.tabPageJog.Controls.Add((Control) this.metroGridJog);
      this.tabPageJog.Controls.Add((Control) this.toolStripJogMode);
      resources.ApplyResources((object) this.tabPageJog, "tabPageJog");
      this.tabPageJog.Name = "tabPageJog";
      this.tabPageJog.Enter += new EventHandler(this.tabPageJog_Enter);
      this.metroGridJog.AllowUserToAddRows = false;
      this.metroGridJog.AllowUserToDeleteRows = false;
      this.metroGridJog.AllowUserToResizeRows = false;
      this.metroGridJog.BackgroundColor = Color.FromArgb(17, 17, 17);
      this.metroGridJog.BorderStyle = BorderStyle.None;
      this.metroGridJog.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.metroGridJog.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle4.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
      this.metroGridJog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.metroGridJog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.metroGridJog.Columns.AddRange((DataGridViewColumn) this.ColumnJogAxis, (DataGridViewColumn) this.ColumnJogNegative, (DataGridViewColumn) this.ColumnJogPositive);
      dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.BackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle5.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle5.ForeColor = Color.White;
      dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle5.SelectionForeColor = Color.White;
      dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
      this.metroGridJog.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources((object) this.metroGridJog, "metroGridJog");
      this.metroGridJog.EnableHeadersVisualStyles = false;
      this.metroGridJog.GridColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      this.metroGridJog.Name = "metroGridJog";
      this.metroGridJog.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle6.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle6.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle6.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
      this.metroGridJog.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
      this.metroGridJog.RowHeadersVisible = false;
      this.metroGridJog.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.metroGridJog.RowTemplate.Height = 23;
      this.metroGridJog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.metroGridJog.CellMouseDown += new DataGridViewCellMouseEventHandler(this.metroGridJog_CellMouseDown);
      this.metroGridJog.CellMouseLeave += new DataGridViewCellEventHandler(this.metroGridJog_CellMouseLeave);
      this.metroGridJog.CellMouseUp += new DataGridViewCellMouseEventHandler(this.metroGridJog_CellMouseUp);
      resources.ApplyResources((object) this.ColumnJogAxis, "ColumnJogAxis");
      this.ColumnJogAxis.Name = "ColumnJogAxis";
      this.ColumnJogAxis.ReadOnly = true;
      this.ColumnJogAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
      resources.ApplyResources((object) this.ColumnJogNegative, "ColumnJogNegative");
      this.ColumnJogNegative.Name = "ColumnJogNegative";
      this.ColumnJogNegative.Resizable = DataGridViewTriState.True;
      resources.ApplyResources((object) this.ColumnJogPositive, "ColumnJogPositive");
      this.ColumnJogPositive.Name = "ColumnJogPositive";
      this.ColumnJogPositive.Resizable = DataGridViewTriState.True;
      this.toolStripJogMode.BackColor = Color.FromArgb(40, 40, 40);
      this.toolStripJogMode.ClickThrough = false;
      resources.ApplyResources((object) this.toolStripJogMode, "toolStripJogMode");
      this.toolStripJogMode.Name = "toolStripJogMode";
      this.tabPageStep.BackColor = Color.FromArgb(17, 17, 17);
      this.tabPageStep.Controls.Add((Control) this.metroGridStep);
      this.tabPageStep.Controls.Add((Control) this.toolStripStepMode);
      resources.ApplyResources((object) this.tabPageStep, "tabPageStep");
      this.tabPageStep.Name = "tabPageStep";
      this.tabPageStep.Enter += new EventHandler(this.tabPageStep_Enter);
      this.metroGridStep.AllowUserToAddRows = false;
      this.metroGridStep.AllowUserToDeleteRows = false;
      this.metroGridStep.AllowUserToResizeRows = false;
      this.metroGridStep.BackgroundColor = Color.FromArgb(17, 17, 17);
      this.metroGridStep.BorderStyle = BorderStyle.None;
      this.metroGridStep.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.metroGridStep.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle7.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle7.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle7.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle7.SelectionForeColor = Color.White;
      dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
      this.metroGridStep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
      this.metroGridStep.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.metroGridStep.Columns.AddRange((DataGridViewColumn) this.ColumnStepAxis, (DataGridViewColumn) this.ColumnStepNegative, (DataGridViewColumn) this.ColumnStepPositive);
      dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle8.BackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle8.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle8.ForeColor = Color.White;
      dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle8.SelectionForeColor = Color.White;
      dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
      this.metroGridStep.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources((object) this.metroGridStep, "metroGridStep");
      this.metroGridStep.EnableHeadersVisualStyles = false;
      this.metroGridStep.GridColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      this.metroGridStep.Name = "metroGridStep";
      this.metroGridStep.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle9.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle9.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle9.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
      this.metroGridStep.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
      this.metroGridStep.RowHeadersVisible = false;
      this.metroGridStep.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.metroGridStep.RowTemplate.Height = 23;
      this.metroGridStep.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.metroGridStep.CellContentClick += new DataGridViewCellEventHandler(this.metroGridStep_CellContentClick);
      resources.ApplyResources((object) this.ColumnStepAxis, "ColumnStepAxis");
      this.ColumnStepAxis.Name = "ColumnStepAxis";
      this.ColumnStepAxis.ReadOnly = true;
      this.ColumnStepAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
      resources.ApplyResources((object) this.ColumnStepNegative, "ColumnStepNegative");
      this.ColumnStepNegative.Name = "ColumnStepNegative";
      this.ColumnStepNegative.Resizable = DataGridViewTriState.True;
      this.ColumnStepPositive.FalseValue = (object) "false";
      resources.ApplyResources((object) this.ColumnStepPositive, "ColumnStepPositive");
      this.ColumnStepPositive.Name = "ColumnStepPositive";
      this.ColumnStepPositive.Resizable = DataGridViewTriState.True;
      this.ColumnStepPositive.TrueValue = (object) "true";
      this.toolStripStepMode.BackColor = Color.FromArgb(40, 40, 40);
      this.toolStripStepMode.ClickThrough = false;
      this.toolStripStepMode.Items.AddRange(new ToolStripItem[3]
      {
        (ToolStripItem) this.toolStripLabelStepDistance,
        (ToolStripItem) this.toolStripComboBoxStepDistance,
        (ToolStripItem) this.toolStripButtonStepModeStart
      });
      resources.ApplyResources((object) this.toolStripStepMode, "toolStripStepMode");
      this.toolStripStepMode.Name = "toolStripStepMode";
      this.toolStripLabelStepDistance.ForeColor = SystemColors.Control;
      this.toolStripLabelStepDistance.Name = "toolStripLabelStepDistance";
      resources.ApplyResources((object) this.toolStripLabelStepDistance, "toolStripLabelStepDistance");
      this.toolStripComboBoxStepDistance.BackColor = SystemColors.WindowFrame;
      this.toolStripComboBoxStepDistance.ForeColor = SystemColors.Control;
      this.toolStripComboBoxStepDistance.Items.AddRange(new object[6]
      {
        (object) resources.GetString("toolStripComboBoxStepDistance.Items"),
        (object) resources.GetString("toolStripComboBoxStepDistance.Items1"),
        (object) resources.GetString("toolStripComboBoxStepDistance.Items2"),
        (object) resources.GetString("toolStripComboBoxStepDistance.Items3"),
        (object) resources.GetString("toolStripComboBoxStepDistance.Items4"),
        (object) resources.GetString("toolStripComboBoxStepDistance.Items5")
      });
      this.toolStripComboBoxStepDistance.Name = "toolStripComboBoxStepDistance";
      resources.ApplyResources((object) this.toolStripComboBoxStepDistance, "toolStripComboBoxStepDistance");
      this.toolStripComboBoxStepDistance.TextChanged += new EventHandler(this.toolStripComboBoxStepDistance_TextChanged);
      this.toolStripButtonStepModeStart.ForeColor = SystemColors.Control;
      this.toolStripButtonStepModeStart.Image = (Image) LorneRel.Properties.Resources.Play_16x16;
      resources.ApplyResources((object) this.toolStripButtonStepModeStart, "toolStripButtonStepModeStart");
      this.toolStripButtonStepModeStart.Name = "toolStripButtonStepModeStart";
      this.toolStripButtonStepModeStart.Click += new EventHandler(this.toolStripButtonStepModeStart_Click);
      this.tabPageOrigin.BackColor = Color.FromArgb(17, 17, 17);
      this.tabPageOrigin.Controls.Add((Control) this.metroGridOrigin);
      this.tabPageOrigin.Controls.Add((Control) this.toolStripOriginMode);
      resources.ApplyResources((object) this.tabPageOrigin, "tabPageOrigin");
      this.tabPageOrigin.Name = "tabPageOrigin";
      this.tabPageOrigin.Enter += new EventHandler(this.tabPageOrigin_Enter);
      this.metroGridOrigin.AllowUserToAddRows = false;
      this.metroGridOrigin.AllowUserToDeleteRows = false;
      this.metroGridOrigin.AllowUserToResizeRows = false;
      this.metroGridOrigin.BackgroundColor = Color.FromArgb(17, 17, 17);
      this.metroGridOrigin.BorderStyle = BorderStyle.None;
      this.metroGridOrigin.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.metroGridOrigin.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle10.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle10.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle10.ForeColor = Color.White;
      dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle10.SelectionForeColor = Color.White;
      dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
      this.metroGridOrigin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
      this.metroGridOrigin.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.metroGridOrigin.Columns.AddRange((DataGridViewColumn) this.ColumnOrgAxis, (DataGridViewColumn) this.ColumnOrgNegative, (DataGridViewColumn) this.ColumnOrgPositive);
      dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle11.BackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle11.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle11.ForeColor = Color.White;
      dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle11.SelectionForeColor = Color.White;
      dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
      this.metroGridOrigin.DefaultCellStyle = dataGridViewCellStyle11;
      resources.ApplyResources((object) this.metroGridOrigin, "metroGridOrigin");
      this.metroGridOrigin.EnableHeadersVisualStyles = false;
      this.metroGridOrigin.GridColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      this.metroGridOrigin.Name = "metroGridOrigin";
      this.metroGridOrigin.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle12.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle12.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle12.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle12.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle12.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
      this.metroGridOrigin.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
      this.metroGridOrigin.RowHeadersVisible = false;
      this.metroGridOrigin.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.metroGridOrigin.RowTemplate.Height = 23;
      this.metroGridOrigin.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.metroGridOrigin.CellMouseDown += new DataGridViewCellMouseEventHandler(this.metroGridOrigin_CellMouseDown);
      this.metroGridOrigin.CellMouseLeave += new DataGridViewCellEventHandler(this.metroGridOrigin_CellMouseLeave);
      this.metroGridOrigin.CellMouseUp += new DataGridViewCellMouseEventHandler(this.metroGridOrigin_CellMouseUp);
      resources.ApplyResources((object) this.ColumnOrgAxis, "ColumnOrgAxis");
      this.ColumnOrgAxis.Name = "ColumnOrgAxis";
      this.ColumnOrgAxis.ReadOnly = true;
      this.ColumnOrgAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
      resources.ApplyResources((object) this.ColumnOrgNegative, "ColumnOrgNegative");
      this.ColumnOrgNegative.Name = "ColumnOrgNegative";
      this.ColumnOrgNegative.Resizable = DataGridViewTriState.True;
      resources.ApplyResources((object) this.ColumnOrgPositive, "ColumnOrgPositive");
      this.ColumnOrgPositive.Name = "ColumnOrgPositive";
      this.ColumnOrgPositive.Resizable = DataGridViewTriState.True;
      this.toolStripOriginMode.BackColor = Color.FromArgb(40, 40, 40);
      this.toolStripOriginMode.ClickThrough = false;
      this.toolStripOriginMode.Items.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.toolStripButtonOriginStartAll
      });
      resources.ApplyResources((object) this.toolStripOriginMode, "toolStripOriginMode");
      this.toolStripOriginMode.Name = "toolStripOriginMode";
      this.toolStripButtonOriginStartAll.ForeColor = SystemColors.Control;
      this.toolStripButtonOriginStartAll.Image = (Image) LorneRel.Properties.Resources.Play_16x16;
      resources.ApplyResources((object) this.toolStripButtonOriginStartAll, "toolStripButtonOriginStartAll");
      this.toolStripButtonOriginStartAll.Name = "toolStripButtonOriginStartAll";
      this.toolStripButtonOriginStartAll.Click += new EventHandler(this.toolStripButtonOriginStartAll_Click);
      this.tabPageMpg.BackColor = Color.FromArgb(17, 17, 17);
      this.tabPageMpg.Controls.Add((Control) this.metroGridMpg);
      this.tabPageMpg.Controls.Add((Control) this.toolStripMpgMode);
      resources.ApplyResources((object) this.tabPageMpg, "tabPageMpg");
      this.tabPageMpg.Name = "tabPageMpg";
      this.tabPageMpg.Enter += new EventHandler(this.tabPageMpg_Enter);
      this.metroGridMpg.AllowUserToAddRows = false;
      this.metroGridMpg.AllowUserToDeleteRows = false;
      this.metroGridMpg.AllowUserToResizeRows = false;
      this.metroGridMpg.BackgroundColor = Color.FromArgb(17, 17, 17);
      this.metroGridMpg.BorderStyle = BorderStyle.None;
      this.metroGridMpg.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.metroGridMpg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle13.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle13.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle13.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle13.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle13.SelectionForeColor = Color.White;
      dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
      this.metroGridMpg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
      this.metroGridMpg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.metroGridMpg.Columns.AddRange((DataGridViewColumn) this.ColumnMpgAxis, (DataGridViewColumn) this.ColumnMpgUse);
      dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle14.BackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle14.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      dataGridViewCellStyle14.ForeColor = Color.White;
      dataGridViewCellStyle14.SelectionBackColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle14.SelectionForeColor = Color.White;
      dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
      this.metroGridMpg.DefaultCellStyle = dataGridViewCellStyle14;
      resources.ApplyResources((object) this.metroGridMpg, "metroGridMpg");
      this.metroGridMpg.EnableHeadersVisualStyles = false;
      this.metroGridMpg.GridColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      this.metroGridMpg.Name = "metroGridMpg";
      this.metroGridMpg.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle15.BackColor = Color.FromArgb(0, 174, 219);
      dataGridViewCellStyle15.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
      dataGridViewCellStyle15.ForeColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, (int) byte.MaxValue);
      dataGridViewCellStyle15.SelectionBackColor = Color.FromArgb(0, 198, 247);
      dataGridViewCellStyle15.SelectionForeColor = Color.FromArgb(17, 17, 17);
      dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
      this.metroGridMpg.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
      this.metroGridMpg.RowHeadersVisible = false;
      this.metroGridMpg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.metroGridMpg.RowTemplate.Height = 23;
      this.metroGridMpg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.metroGridMpg.CellContentClick += new DataGridViewCellEventHandler(this.metroGridMpg_CellContentClick);
      resources.ApplyResources((object) this.ColumnMpgAxis, "ColumnMpgAxis");
      this.ColumnMpgAxis.Name = "ColumnMpgAxis";
      this.ColumnMpgAxis.ReadOnly = true;
      this.ColumnMpgAxis.SortMode = DataGridViewColumnSortMode.NotSortable;
      resources.ApplyResources((object) this.ColumnMpgUse, "ColumnMpgUse");
      this.ColumnMpgUse.Name = "ColumnMpgUse";
      this.ColumnMpgUse.Resizable = DataGridViewTriState.True;
      this.toolStripMpgMode.BackColor = Color.FromArgb(40, 40, 40);
      this.toolStripMpgMode.ClickThrough = false;
      this.toolStripMpgMode.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.toolStripLabelMpgRatio,
        (ToolStripItem) this.toolStripComboBoxMpgRatio
      });
      resources.ApplyResources((object) this.toolStripMpgMode, "toolStripMpgMode");
      this.toolStripMpgMode.Name = "toolStripMpgMode";
      this.toolStripLabelMpgRatio.ForeColor = SystemColors.Control;
      this.toolStripLabelMpgRatio.Name = "toolStripLabelMpgRatio";
      resources.ApplyResources((object) this.toolStripLabelMpgRatio, "toolStripLabelMpgRatio");
      this.toolStripComboBoxMpgRatio.BackColor = SystemColors.WindowFrame;
      this.toolStripComboBoxMpgRatio.DropDownStyle = ComboBoxStyle.DropDownList;
      this.toolStripComboBoxMpgRatio.ForeColor = SystemColors.Control;
      this.toolStripComboBoxMpgRatio.Items.AddRange(new object[3]
      {
        (object) resources.GetString("toolStripComboBoxMpgRatio.Items"),
        (object) resources.GetString("toolStripComboBoxMpgRatio.Items1"),
        (object) resources.GetString("toolStripComboBoxMpgRatio.Items2")
      });
      this.toolStripComboBoxMpgRatio.Name = "toolStripComboBoxMpgRatio";
      resources.ApplyResources((object) this.toolStripComboBoxMpgRatio, "toolStripComboBoxMpgRatio");
      this.toolStripComboBoxMpgRatio.SelectedIndexChanged += new EventHandler(this.toolStripComboBoxMpgRatio_SelectedIndexChanged);
      this.tabPageMdi.BackColor = Color.FromArgb(17, 17, 17);
      this.tabPageMdi.Controls.Add((Control) this.richTextBoxMdiProgram);
      this.tabPageMdi.Controls.Add((Control) this.statusStripMdiProgramStatus);
      this.tabPageMdi.Controls.Add((Control) this.toolStripMdiMode);
      resources.ApplyResources((object) this.tabPageMdi, "tabPageMdi");
      this.tabPageMdi.Name = "tabPageMdi";
      this.tabPageMdi.Enter += new EventHandler(this.tabPageMdi_Enter);
      this.richTextBoxMdiProgram.BackColor = SystemColors.Desktop;
      resources.ApplyResources((object) this.richTextBoxMdiProgram, "richTextBoxMdiProgram");
      this.richTextBoxMdiProgram.ForeColor = SystemColors.ControlLightLight;
      this.richTextBoxMdiProgram.Name = "richTextBoxMdiProgram";
      this.richTextBoxMdiProgram.TextChanged += new EventHandler(this.richTextBoxMdiProgram_TextChanged);
      this.richTextBoxMdiProgram.KeyPress += new KeyPressEventHandler(this.richTextBoxMdiProgram_KeyPress);
      this.statusStripMdiProgramStatus.BackColor = Color.FromArgb(40, 40, 40);
      this.statusStripMdiProgramStatus.Items.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.toolStripStatusLabelMdiProgramStatus
      });
      resources.ApplyResources((object) this.statusStripMdiProgramStatus, "statusStripMdiProgramStatus");
      this.statusStripMdiProgramStatus.Name = "statusStripMdiProgramStatus";
      this.toolStripStatusLabelMdiProgramStatus.ForeColor = SystemColors.Control;
      this.toolStripStatusLabelMdiProgramStatus.Name = "toolStripStatusLabelMdiProgramStatus";
      resources.ApplyResources((object) this.toolStripStatusLabelMdiProgramStatus, "toolStripStatusLabelMdiProgramStatus");
      this.toolStripMdiMode.BackColor = Color.FromArgb(40, 40, 40);
      this.toolStripMdiMode.ClickThrough = false;
      this.toolStripMdiMode.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.toolStripButtonMdiModeStart,
        (ToolStripItem) this.toolStripButtonMdiModeStop
      });
      resources.ApplyResources((object) this.toolStripMdiMode, "toolStripMdiMode");
      this.toolStripMdiMode.Name = "toolStripMdiMode";
      this.toolStripButtonMdiModeStart.ForeColor = SystemColors.Control;
      resources.ApplyResources((object) this.toolStripButtonMdiModeStart, "toolStripButtonMdiModeStart");
      this.toolStripButtonMdiModeStart.Name = "toolStripButtonMdiModeStart";
      this.toolStripButtonMdiModeStart.Click += new EventHandler(this.toolStripButtonMdiModeStart_Click);
      this.toolStripButtonMdiModeStop.ForeColor = SystemColors.Control;
      resources.ApplyResources((object) this.toolStripButtonMdiModeStop, "toolStripButtonMdiModeStop");
      this.toolStripButtonMdiModeStop.Name = "toolStripButtonMdiModeStop";
      this.toolStripButtonMdiModeStop.Click += new EventHandler(this.toolStripButtonMdiModeStop_Click);
      this.tabPageDnc.BackColor = Color.FromArgb(40, 40, 40);
      resources.ApplyResources((object) this.tabPageDnc, "tabPageDnc");
      this.tabPageDnc.Name = "tabPageDnc";
      this.tabPageNull.BackColor = Color.FromArgb(40, 40, 40);
      resources.ApplyResources((object) this.tabPageNull, "tabPageNull");
      this.tabPageNull.Name = "tabPageNull";
      resources.ApplyResources((object) this.toolStripOperation, "toolStripOperation");
      this.toolStripOperation.ClickThrough = false;
      this.toolStripOperation.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this.toolStripButtonReset,
        (ToolStripItem) this.toolStripButtonEmergency
      });
      this.toolStripOperation.Name = "toolStripOperation";
      this.toolStripButtonReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
      resources.ApplyResources((object) this.toolStripButtonReset, "toolStripButtonReset");
      this.toolStripButtonReset.Name = "toolStripButtonReset";
      this.toolStripButtonReset.Click += new EventHandler(this.toolStripButtonReset_Click);
      this.toolStripButtonEmergency.Alignment = ToolStripItemAlignment.Right;
      this.toolStripButtonEmergency.DisplayStyle = ToolStripItemDisplayStyle.Image;
      resources.ApplyResources((object) this.toolStripButtonEmergency, "toolStripButtonEmergency");
      this.toolStripButtonEmergency.Name = "toolStripButtonEmergency";
      this.toolStripButtonEmergency.Click += new EventHandler(this.checkBoxRunOption_Click);
      this.toolStripExtender.DefaultRenderer = (ToolStripRenderer) null;
      this.timerUpdateUi.Tick += new EventHandler(this.timerUpdateUi_Tick);
      this.timerJog.Tick += new EventHandler(this.timerJog_Tick);
      this.timerUpdateMenu.Tick += new EventHandler(this.timerUpdateMenu_Tick);
      this.timerAuto.Tick += new EventHandler(this.timerAuto_Tick);
      this.timerStep.Tick += new EventHandler(this.timerStep_Tick);
      this.timerOrigin.Tick += new EventHandler(this.timerOrigin_Tick);
      this.timerMpg.Tick += new EventHandler(this.timerMpg_Tick);
      this.timerMdi.Tick += new EventHandler(this.timerMdi_Tick);
      this.emgImgList.ColorDepth = ColorDepth.Depth32Bit;
      this.emgImgList.ImageSize = new Size(32, 32);
      this.emgImgList.Images.AddRange(new Image[4]
      {
        (Image) resources.GetObject("emgImgList.Images"),
        (Image) resources.GetObject("emgImgList.Images1"),
        (Image) resources.GetObject("emgImgList.Images2"),
        (Image) resources.GetObject("emgImgList.Images3")
      });
      this.emgImgList.TransparentColor = Color.Transparent;
      this.emgImgList.Images.SetKeyName(0, "emergency-stop-button-50_off.png");
      this.emgImgList.Images.SetKeyName(1, "emergency-stop-button-50_on.png");
      this.emgImgList.Images.SetKeyName(2, "KillSwitchOn.png");
      this.emgImgList.Images.SetKeyName(3, "KillSwitchOff.png");
      this.timerPosition.Interval = 30;
      this.timerPosition.Tick += new EventHandler(this.timerPoition_Tick);
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = Color.FromArgb(10, 10, 10);
      this.Controls.Add((Control) this.splitContainerMain);
      this.Name = nameof (FormControlPanel);
      this.FormClosing += new FormClosingEventHandler(this.FormControlPanel_FormClosing);
      this.Load += new EventHandler(this.FormControlPanel_Load);
      this.splitContainerMain.Panel1.ResumeLayout(false);
      this.splitContainerMain.Panel2.ResumeLayout(false);
      ((ISupportInitialize) this.splitContainerMain).EndInit();
      this.splitContainerMain.ResumeLayout(false);
      this.panelMonitor.ResumeLayout(false);
      this.panelMonitor.PerformLayout();
      ((ISupportInitialize) this.gridMonitor).EndInit();
      this.panelMonitorMove.ResumeLayout(false);
      this.panelMonitorMove.PerformLayout();
      this.groupBoxFeedOverride.ResumeLayout(false);
      this.groupBoxFeedOverride.PerformLayout();
      ((ISupportInitialize) this.trackBarFeedOverride).EndInit();
      this.groupBoxRapidOverride.ResumeLayout(false);
      this.groupBoxRapidOverride.PerformLayout();
      ((ISupportInitialize) this.trackBarRapidOverride).EndInit();
      this.panelOptions.ResumeLayout(false);
      this.panelOptions.PerformLayout();
      this.metroTabControlOperation.ResumeLayout(false);
      this.tabPageAuto.ResumeLayout(false);
      this.statusStripAutoProgramStatus.ResumeLayout(false);
      this.statusStripAutoProgramStatus.PerformLayout();
      this.toolStripAutoMode.ResumeLayout(false);
      this.toolStripAutoMode.PerformLayout();
      this.tabPageJog.ResumeLayout(false);
      this.tabPageJog.PerformLayout();
      ((ISupportInitialize) this.metroGridJog).EndInit();
      this.tabPageStep.ResumeLayout(false);
      this.tabPageStep.PerformLayout();
      ((ISupportInitialize) this.metroGridStep).EndInit();
      this.toolStripStepMode.ResumeLayout(false);
      this.toolStripStepMode.PerformLayout();
      this.tabPageOrigin.ResumeLayout(false);
      this.tabPageOrigin.PerformLayout();
      ((ISupportInitialize) this.metroGridOrigin).EndInit();
      this.toolStripOriginMode.ResumeLayout(false);
      this.toolStripOriginMode.PerformLayout();
      this.tabPageMpg.ResumeLayout(false);
      this.tabPageMpg.PerformLayout();
      ((ISupportInitialize) this.metroGridMpg).EndInit();
      this.toolStripMpgMode.ResumeLayout(false);
      this.toolStripMpgMode.PerformLayout();
      this.tabPageMdi.ResumeLayout(false);
      this.tabPageMdi.PerformLayout();
      this.statusStripMdiProgramStatus.ResumeLayout(false);
      this.statusStripMdiProgramStatus.PerformLayout();
      this.toolStripMdiMode.ResumeLayout(false);
      this.toolStripMdiMode.PerformLayout();
      this.toolStripOperation.ResumeLayout(false);
      this.toolStripOperation.PerformLayout();
      this.ResumeLayout(false);
    }

    private IContainer components;
    private SplitContainer splitContainerMain;
    /// <summary>
    /// Tab pages are added in the OperationTabIndex order, Auto through Null, and the mode code
    /// depends on that order.
    /// </summary>
    private MetroTabControl metroTabControlOperation;
    private TabPage tabPageAuto;
    private TabPage tabPageJog;
    private TabPage tabPageStep;
    private TabPage tabPageOrigin;
    private TabPage tabPageMpg;
    private TabPage tabPageMdi;
    private ToolStripEx toolStripOperation;
    private VisualStudioToolStripExtender toolStripExtender;
    private System.Windows.Forms.Timer timerUpdateUi;
    private System.Windows.Forms.Timer timerJog;
    private System.Windows.Forms.Timer timerUpdateMenu;
    private ToolStripButton toolStripButtonReset;
    /// <summary>
    /// Both an indicator, whose image is set by UpdateGridMonitor, and a toggle, sent through
    /// checkBoxRunOption_Click as option bit 32.
    /// </summary>
    private ToolStripButton toolStripButtonEmergency;
    private ToolStripEx toolStripAutoMode;
    private ToolStripLabel toolStripLabelProgramNumber;
    /// <summary>
    /// Items are 1-based channel numbers, while its SelectedIndex is the zero-based channel index
    /// used throughout.
    /// </summary>
    private ToolStripComboBox toolStripComboBoxChannelNumber;
    private StatusStrip statusStripAutoProgramStatus;
    private ToolStripStatusLabel toolStripStatusLabelAutoProgramStatus;
    private System.Windows.Forms.Timer timerAuto;
    private ToolStripButton toolStripButtonAutoModeStart;
    private ToolStripButton toolStripButtonAutoModeStop;
    private ToolStripEx toolStripStepMode;
    private ToolStripLabel toolStripLabelStepDistance;
    private ToolStripComboBox toolStripComboBoxStepDistance;
    private ToolStripButton toolStripButtonStepModeStart;
    private MetroGrid metroGridStep;
    private System.Windows.Forms.Timer timerStep;
    private MetroGrid metroGridJog;
    private ToolStripEx toolStripJogMode;
    private ToolStripEx toolStripOriginMode;
    private ToolStripButton toolStripButtonOriginStartAll;
    private MetroGrid metroGridOrigin;
    private System.Windows.Forms.Timer timerOrigin;
    private ToolStripEx toolStripMpgMode;
    private ToolStripLabel toolStripLabelMpgRatio;
    private ToolStripComboBox toolStripComboBoxMpgRatio;
    private MetroGrid metroGridMpg;
    private System.Windows.Forms.Timer timerMpg;
    private System.Windows.Forms.Timer timerMdi;
    private RichTextBox richTextBoxMdiProgram;
    private StatusStrip statusStripMdiProgramStatus;
    private ToolStripStatusLabel toolStripStatusLabelMdiProgramStatus;
    private ToolStripEx toolStripMdiMode;
    private ToolStripButton toolStripButtonMdiModeStart;
    private ToolStripButton toolStripButtonMdiModeStop;
    private TableLayoutPanel panelMonitor;
    private MetroGrid gridMonitor;
    private TableLayoutPanel panelMonitorMove;
    private MetroCheckBox checkBoxRapidMove;
    private MetroLabel labelVelocity;
    private GroupBox groupBoxFeedOverride;
    private Button buttonSetOvr;
    /// <summary>
    /// Range 0 to 150 as set in InitializeComponent; larger controller values are clamped by
    /// UpdateOverrideOption.
    /// </summary>
    private TrackBar trackBarFeedOverride;
    private MetroLabel labelFeedOverridePercent;
    private GroupBox groupBoxRapidOverride;
    private Button buttonInitRapidOvr;
    private MetroLabel labelRapidOverridePercent;
    private TrackBar trackBarRapidOverride;
    private Panel panelOptions;
    private CheckBox checkBoxSingleBlock;
    private CheckBox checkBoxMachineLock;
    private CheckBox checkBoxAuxFuncLock;
    private CheckBox checkBoxBlockSkip;
    private CheckBox checkBoxDryRun;
    private DataGridViewTextBoxColumn ColumnJogAxis;
    private DataGridViewButtonColumn ColumnJogNegative;
    private DataGridViewButtonColumn ColumnJogPositive;
    private DataGridViewTextBoxColumn ColumnOrgAxis;
    private DataGridViewButtonColumn ColumnOrgNegative;
    private DataGridViewButtonColumn ColumnOrgPositive;
    private DataGridViewTextBoxColumn ColumnMpgAxis;
    private DataGridViewCheckBoxColumn ColumnMpgUse;
    /// <summary>
    /// Image 0 is shown when not in emergency and image 1 when in emergency.
    /// </summary>
    private ImageList emgImgList;
    private ListBox listBoxProgram;
    private DataGridViewTextBoxColumn columnMonitorAxis;
    private DataGridViewTextBoxColumn columnMonitorPosition;
    /// <summary>
    /// 30 ms timer that drives the position presenter's refresh.
    /// </summary>
    private System.Windows.Forms.Timer timerPosition;
    private TabPage tabPageDnc;
    private TabPage tabPageNull;
    private DataGridViewTextBoxColumn ColumnStepAxis;
    private DataGridViewCheckBoxColumn ColumnStepNegative;
    /// <summary>
    /// InitializeComponent gives this column string true and false values, which InitStepGrid
    /// replaces with bools on each cell.
    /// </summary>
    private DataGridViewCheckBoxColumn ColumnStepPositive;

    /// <summary>
    /// Column positions of the jog grid; the handlers use the literals 1 and 2 for negative and
    /// positive.
    /// </summary>
    public enum GridJogIndex
    {
      AxisName = 0,
      Negative = 1,
      Positive = 2,
    }

    /// <summary>
    /// Implicit values 0, 1 and 2 give the same layout as the jog and origin grids.
    /// </summary>
    public enum GridStepIndex
    {
      AxisName,
      Negative,
      Positive,
    }

    public enum GridOriginIndex
    {
      AxisName = 0,
      Negative = 1,
      Positive = 2,
    }

    /// <summary>
    /// Values are tab page positions, and UpdateSelectedTabPage and the Selecting handler cast
    /// between these and SelectedIndex.
    /// </summary>
    public enum OperationTabIndex
    {
      Auto = 0,
      Jog = 1,
      Step = 2,
      Org = 3,
      Mpg = 4,
      Mdi = 5,
      Dnc = 6,
      Null = 7,
    }

    /// <summary>
    /// Column 0 holds the axis name and column 1 the position text that the drag code reads.
    /// </summary>
    public enum GridMonitorIndex
    {
      AxisName = 0,
      AxisPosition = 1,
    }

    /// <summary>
    /// Column 1 holds the checkbox that marks the single axis using the MPG.
    /// </summary>
    public enum GridMpgIndex
    {
      AxisName = 0,
      Use = 1,
    }
  }
}
