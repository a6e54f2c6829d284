/*
 * Writes one numeric value into every L variable of a chosen address range through
 * McsCommunicator, on a worker thread so the form stays responsive. The Start handler checks the
 * connection, the value and the range, stores them in fields, then stops any earlier worker before
 * it launches ThreadOperation. The worker publishes progress through Status, OperationRate and
 * OperationContents. A form timer polls those fields to drive the progress bar, the status label
 * and the enabled state of the inputs. OperationThreadExitFlag is shared both ways: the worker
 * clears it while running and checks it each step, and the UI sets it to ask for a stop.
 */
using System.ComponentModel;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using MelveNor;
using System;
using System.Threading;
using System.Windows.Forms;

namespace LorneRel;

public class FormVariableWrite : MetroForm
{
    /// <summary>
    /// Polled by the timer tick; only the worker sets Running, and None is set by the worker when
    /// it ends or by StopOpertionThread after a forced abort.
    /// </summary>
    public enum OperationStatus
    {
        None,
        Running
    }
    protected OperationStatus Status;

    public enum OperationAddressRange
    {
        TotalData,
        AddressRange
    }
    protected OperationAddressRange RangeType;

    

    /// <summary>
    /// Percent complete, 0 to 100, written by the worker and copied to the progress bar by the
    /// timer.
    /// </summary>
    protected int OperationRate;
    /// <summary>
    /// Inclusive bounds of the write; Load sets them to the full user area and the Start handler
    /// overwrites them before each run.
    /// </summary>
    protected int MinAddress;
    protected int MaxAddress;
    protected double WriteData;   
    protected Thread OperationThread;
    /// <summary>
    /// True when no worker is running or a stop has been requested, and the worker sets it false on
    /// entry. It starts out false, so a StopOpertionThread call has to come before the first
    /// StartOperationThread.
    /// </summary>
    protected bool OperationThreadExitFlag;
    protected string OperationContents = "";
    
    protected McsCommunicator McsCommunicator;
    private IContainer components;
    private MetroLabel metroLabelRange;
    private NumericUpDown numericUpDownEndAddress;
    private NumericUpDown numericUpDownStartAddress;
    private MetroRadioButton metroRadioButtonRange;
    private MetroRadioButton metroRadioButtonTotal;
    private MetroLabel metroLabelStatus;
    private MetroButton metroButtonClose;
    private MetroButton metroButtonStart;
    private MetroProgressBar metroProgressBarStatus;
    private System.Windows.Forms.Timer timerCheckOperation;
    private MetroTextBox metroTextBoxData;

    public FormVariableWrite()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The communicator supplies the user area size and performs every write; Load and the Start
    /// handler both dereference it.
    /// </summary>
    public FormVariableWrite(McsCommunicator mcsCommunicator)
    {
        InitializeComponent();
        McsCommunicator = mcsCommunicator;
    }

    private void FormVariableWrite_Load(object sender, EventArgs e)
    {
        MinAddress = 0;
        // The user area holds CountOfLVariableUserArea variables, so with 1000 the valid addresses
        // are 0 to 999.
        MaxAddress = McsCommunicator.CountOfLVariableUserArea - 1;
        // InitControls reads MinAddress and MaxAddress, so they must be set first.
        InitControls();
        InitTimer();
    }    

    private void FormVariableWrite_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Answering No keeps the form open and the worker running; any other path stops the worker
        // and the timer below.
        if (Status == OperationStatus.Running)
        {
            if (MessageBox.Show(ExtraString.OperationStop, ExtraString.MessageTitleResult, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }

        StopOpertionThread();
        ClearTimer();
    }

    private void metroRadioButtonTotal_CheckedChanged(object sender, EventArgs e)
    {
        if (metroRadioButtonTotal.Checked)
        {
            numericUpDownStartAddress.Enabled = false;
            numericUpDownEndAddress.Enabled = false;
        }
    }

    private void metroRadioButtonRange_CheckedChanged(object sender, EventArgs e)
    {
        if (metroRadioButtonRange.Checked)
        {
            numericUpDownStartAddress.Enabled = true;
            numericUpDownEndAddress.Enabled = true;
        }
    }

    private void metroButtonStart_Click(object sender, EventArgs e)
    {
        double value = 0;
        int writeCount = 0;

        if (McsCommunicator.Connection != McsComStatus.Connected)
        {
            MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (Status == OperationStatus.Running)
        {
            // Agreeing does not stop the worker yet; that happens at StopOpertionThread below, and
            // only after the value parses.
            if (MessageBox.Show(ExtraString.OperationStop, ExtraString.MessageTitleResult, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
            {
                return;
            }
        }

        if (!double.TryParse(metroTextBoxData.Text, out value))
        {
            MessageBox.Show(string.Format(ExtraString.InvalidValue, metroTextBoxData.Text),
              ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        WriteData = value;

        // Besides ending a previous run, this sets OperationThreadExitFlag, which
        // StartOperationThread needs before it will launch a new worker.
        StopOpertionThread();

        if (metroRadioButtonRange.Checked) // Range mode
        {
            // Start must be strictly below End, so a range covers at least two addresses.
            if (numericUpDownStartAddress.Value >= numericUpDownEndAddress.Value ||
                numericUpDownStartAddress.Value < 0 ||
                numericUpDownEndAddress.Value < 0)
            {
                MessageBox.Show(string.Format(ExtraString.InvalidRange, numericUpDownStartAddress.Value, numericUpDownEndAddress.Value),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            MinAddress = Convert.ToInt32(numericUpDownStartAddress.Value);
            MaxAddress = Convert.ToInt32(numericUpDownEndAddress.Value);

            // Inclusive count, e.g. 10 to 19 gives 10 writes.
            writeCount = MaxAddress - MinAddress + 1;

            if (writeCount > McsCommunicator.CountOfLVariableUserArea)
            {
                MessageBox.Show(string.Format(ExtraString.DataCountOverflow, writeCount, MinAddress, MaxAddress),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            RangeType = OperationAddressRange.AddressRange;
        }
        else // Total Mode
        {
            MinAddress = 0;
            MaxAddress = McsCommunicator.CountOfLVariableUserArea - 1;
            RangeType = OperationAddressRange.TotalData;
        }

        StartOperationThread();
    }


    private void metroButtonClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }    

    private void timerCheckOperation_Tick(object sender, EventArgs e)
    {
        switch (Status)
        {
            case OperationStatus.Running:
                // This tick runs on the UI thread, so the fields written by the worker reach the
                // controls here rather than from the worker.
                metroProgressBarStatus.Value = OperationRate;
                metroLabelStatus.Text = OperationContents;
                metroTextBoxData.Enabled = false;
                metroButtonStart.Enabled = false;
                break;
            default:
                metroProgressBarStatus.Value = 0;
                metroLabelStatus.Text = " ";
                metroTextBoxData.Enabled = true;
                metroButtonStart.Enabled = true;
                break;

        }
    }

    private void InitControls()
    {
        // The bounds are fixed at Load from the full user area; later range choices do not change
        // them.
        numericUpDownStartAddress.Minimum = numericUpDownEndAddress.Minimum = MinAddress;
        numericUpDownStartAddress.Maximum = numericUpDownEndAddress.Maximum = MaxAddress;  

        metroTextBoxData.Text = "0";
    }

    private void InitTimer()
    {
        timerCheckOperation.Start();
    }

    private void ClearTimer()
    {
        timerCheckOperation.Stop();
    }

    protected void StartOperationThread()
    {
        // Launches only when the flag shows no active worker; a new Thread object is needed
        // because a finished thread cannot be restarted.
        if (OperationThreadExitFlag)
        {
            if (OperationThread == null ||
                    OperationThread.IsAlive == false)
            {
                OperationThread = new Thread(ThreadOperation);
            }

            if (OperationThread?.IsAlive == false)
            {
                OperationThread.Start();
            }
        }
    }
    
    protected void StopOpertionThread()
    {
        if (OperationThreadExitFlag == false)
        {
            OperationThreadExitFlag = true;
        }

        // Waits up to 3 seconds for the worker to see the flag and return. If it is still running,
        // it is aborted and Status is reset here, because the worker will not reach its own reset.
        if (OperationThread?.IsAlive == true)
        {
            OperationThread.Join(3000);
            if (OperationThread?.IsAlive == true)
            {
                OperationThread.Abort();
                Status = OperationStatus.None;
                Logger.WriteLog("FormVariableWrite.StopOpertionThread", "Thread is terminated abnormally", LogType.Warning);
            }
        }
    }

    protected void ThreadOperation()
    {
        int nRet = 0;
        int totalCount = 0;

        // Clearing the flag marks the run as active; from here on, setting it true from the UI
        // makes the loop exit at its next check.
        OperationThreadExitFlag = false;
        OperationRate = 0;
        OperationContents = "";

        Status = OperationStatus.Running;

        totalCount = (MaxAddress - MinAddress + 1);

        for (int i = 0; i < totalCount; i++)
        {
            // A stop request returns at once without a result message, leaving OperationContents
            // at its last progress text.
            if (OperationThreadExitFlag)
            {
                OperationRate = 0;
                Status = OperationStatus.None;
                return;
            }
            // Any nonzero return code ends the loop; earlier addresses keep the value already
            // written.
            nRet = McsCommunicator.SetLVariable(MinAddress + i, WriteData, true);

            if (nRet != 0)
            {
                Logger.WriteLog("FormVariableFile.ThreadOperation", "Failed to set L variable(error: " + nRet + ")", Logger.ResultLevel.Fatal);
                OperationThreadExitFlag = true;
                break;
            }
            OperationContents = "Write data " + (MinAddress + i) + " to " + MaxAddress;
            // Computed before the current write is counted, so with 200 addresses the rate after
            // index 99 is 49, and 100 is reached only after the loop.
            OperationRate = (int)(((double)i / (double)totalCount) * 100);
        }

        if (nRet == 0)
        {
            OperationRate = 100;
            // Holds 100 for one timer interval, so a tick can show the full bar before the flag
            // and Status are reset below.
            Thread.Sleep(timerCheckOperation.Interval);
            MessageBox.Show(ExtraString.OperationSuccess, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            MessageBox.Show(ExtraString.OperationFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        // Marks the worker finished so StartOperationThread can launch the next run.
        OperationThreadExitFlag = true;
        OperationRate = 0;
        OperationContents = "Done";

        Status = OperationStatus.None;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }    

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FormVariableWrite));
        metroLabelRange = new MetroLabel();
        numericUpDownEndAddress = new NumericUpDown();
        numericUpDownStartAddress = new NumericUpDown();
        metroRadioButtonRange = new MetroRadioButton();
        metroRadioButtonTotal = new MetroRadioButton();
        metroLabelStatus = new MetroLabel();
        metroButtonClose = new MetroButton();
        metroButtonStart = new MetroButton();
        metroProgressBarStatus = new MetroProgressBar();
        timerCheckOperation = new System.Windows.Forms.Timer(components);
        metroTextBoxData = new MetroTextBox();
        ((ISupportInitialize)numericUpDownEndAddress).BeginInit();
        ((ISupportInitialize)numericUpDownStartAddress).BeginInit();
        SuspendLayout();
        // 
        // metroLabelRange
        // 
        resources.ApplyResources(metroLabelRange, "metroLabelRange");
        metroLabelRange.FontSize = MetroLabelSize.Tall;
        metroLabelRange.Name = "metroLabelRange";
        metroLabelRange.Theme = MetroThemeStyle.Dark;
        // 
        // numericUpDownEndAddress
        // 
        resources.ApplyResources(numericUpDownEndAddress, "numericUpDownEndAddress");
        numericUpDownEndAddress.BackColor = System.Drawing.SystemColors.WindowFrame;
        numericUpDownEndAddress.ForeColor = System.Drawing.SystemColors.Control;
        numericUpDownEndAddress.Name = "numericUpDownEndAddress";
        // 
        // numericUpDownStartAddress
        // 
        resources.ApplyResources(numericUpDownStartAddress, "numericUpDownStartAddress");
        numericUpDownStartAddress.BackColor = System.Drawing.SystemColors.WindowFrame;
        numericUpDownStartAddress.ForeColor = System.Drawing.SystemColors.Control;
        numericUpDownStartAddress.Name = "numericUpDownStartAddress";
        // 
        // metroRadioButtonRange
        // 
        resources.ApplyResources(metroRadioButtonRange, "metroRadioButtonRange");
        metroRadioButtonRange.Checked = true;
        metroRadioButtonRange.Name = "metroRadioButtonRange";
        metroRadioButtonRange.TabStop = true;
        metroRadioButtonRange.Theme = MetroThemeStyle.Dark;
        metroRadioButtonRange.UseSelectable = true;
        metroRadioButtonRange.CheckedChanged += new EventHandler(metroRadioButtonRange_CheckedChanged);
        // 
        // metroRadioButtonTotal
        // 
        resources.ApplyResources(metroRadioButtonTotal, "metroRadioButtonTotal");
        metroRadioButtonTotal.Name = "metroRadioButtonTotal";
        metroRadioButtonTotal.Theme = MetroThemeStyle.Dark;
        metroRadioButtonTotal.UseSelectable = true;
        metroRadioButtonTotal.CheckedChanged += new EventHandler(metroRadioButtonTotal_CheckedChanged);
        // 
        // metroLabelStatus
        // 
        resources.ApplyResources(metroLabelStatus, "metroLabelStatus");
        metroLabelStatus.Name = "metroLabelStatus";
        metroLabelStatus.Theme = MetroThemeStyle.Dark;
        // 
        // metroButtonClose
        // 
        resources.ApplyResources(metroButtonClose, "metroButtonClose");
        metroButtonClose.DialogResult = DialogResult.Cancel;
        metroButtonClose.FontSize = MetroButtonSize.Medium;
        metroButtonClose.Name = "metroButtonClose";
        metroButtonClose.Theme = MetroThemeStyle.Dark;
        metroButtonClose.UseSelectable = true;
        metroButtonClose.Click += new EventHandler(metroButtonClose_Click);
        // 
        // metroButtonStart
        // 
        resources.ApplyResources(metroButtonStart, "metroButtonStart");
        metroButtonStart.FontSize = MetroButtonSize.Medium;
        metroButtonStart.Name = "metroButtonStart";
        metroButtonStart.Theme = MetroThemeStyle.Dark;
        metroButtonStart.UseSelectable = true;
        metroButtonStart.Click += new EventHandler(metroButtonStart_Click);
        // 
        // metroProgressBarStatus
        // 
        resources.ApplyResources(metroProgressBarStatus, "metroProgressBarStatus");
        metroProgressBarStatus.Name = "metroProgressBarStatus";
        metroProgressBarStatus.ProgressBarStyle = ProgressBarStyle.Blocks;
        metroProgressBarStatus.Theme = MetroThemeStyle.Dark;
        // 
        // timerCheckOperation
        // 
        timerCheckOperation.Tick += new EventHandler(timerCheckOperation_Tick);
        // 
        // metroTextBoxData
        // 
        resources.ApplyResources(metroTextBoxData, "metroTextBoxData");
        metroTextBoxData.CustomButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
        metroTextBoxData.CustomButton.AccessibleName = resources.GetString("resource.AccessibleName");
        metroTextBoxData.CustomButton.Anchor = (AnchorStyles)resources.GetObject("resource.Anchor");
        metroTextBoxData.CustomButton.AutoSize = (bool)resources.GetObject("resource.AutoSize");
        metroTextBoxData.CustomButton.AutoSizeMode = (AutoSizeMode)resources.GetObject("resource.AutoSizeMode");
        metroTextBoxData.CustomButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("resource.BackgroundImage");
        metroTextBoxData.CustomButton.BackgroundImageLayout = (ImageLayout)resources.GetObject("resource.BackgroundImageLayout");
        metroTextBoxData.CustomButton.Dock = (DockStyle)resources.GetObject("resource.Dock");
        metroTextBoxData.CustomButton.FlatStyle = (FlatStyle)resources.GetObject("resource.FlatStyle");
        metroTextBoxData.CustomButton.Font = (System.Drawing.Font)resources.GetObject("resource.Font");
        metroTextBoxData.CustomButton.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
        metroTextBoxData.CustomButton.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("resource.ImageAlign");
        metroTextBoxData.CustomButton.ImageIndex = (int)resources.GetObject("resource.ImageIndex");
        metroTextBoxData.CustomButton.ImageKey = resources.GetString("resource.ImageKey");
        metroTextBoxData.CustomButton.ImeMode = (ImeMode)resources.GetObject("resource.ImeMode");
        metroTextBoxData.CustomButton.Location = (System.Drawing.Point)resources.GetObject("resource.Location");
        metroTextBoxData.CustomButton.MaximumSize = (System.Drawing.Size)resources.GetObject("resource.MaximumSize");
        metroTextBoxData.CustomButton.Name = "";
        metroTextBoxData.CustomButton.RightToLeft = (RightToLeft)resources.GetObject("resource.RightToLeft");
        metroTextBoxData.CustomButton.Size = (System.Drawing.Size)resources.GetObject("resource.Size");
        metroTextBoxData.CustomButton.Style = MetroColorStyle.Blue;
        metroTextBoxData.CustomButton.TabIndex = (int)resources.GetObject("resource.TabIndex");
        metroTextBoxData.CustomButton.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("resource.TextAlign");
        metroTextBoxData.CustomButton.TextImageRelation = (TextImageRelation)resources.GetObject("resource.TextImageRelation");
        metroTextBoxData.CustomButton.Theme = MetroThemeStyle.Light;
        metroTextBoxData.CustomButton.UseSelectable = true;
        metroTextBoxData.CustomButton.Visible = (bool)resources.GetObject("resource.Visible");
        metroTextBoxData.Lines = ["0"];
        metroTextBoxData.MaxLength = 32767;
        metroTextBoxData.Name = "metroTextBoxData";
        metroTextBoxData.PasswordChar = '\0';
        metroTextBoxData.ScrollBars = ScrollBars.None;
        metroTextBoxData.SelectedText = "";
        metroTextBoxData.SelectionLength = 0;
        metroTextBoxData.SelectionStart = 0;
        metroTextBoxData.ShortcutsEnabled = true;
        metroTextBoxData.Theme = MetroThemeStyle.Dark;
        metroTextBoxData.UseSelectable = true;
        metroTextBoxData.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
        metroTextBoxData.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        // 
        // FormVariableWrite
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(metroTextBoxData);
        Controls.Add(metroLabelRange);
        Controls.Add(numericUpDownEndAddress);
        Controls.Add(numericUpDownStartAddress);
        Controls.Add(metroRadioButtonRange);
        Controls.Add(metroRadioButtonTotal);
        Controls.Add(metroLabelStatus);
        Controls.Add(metroButtonClose);
        Controls.Add(metroButtonStart);
        Controls.Add(metroProgressBarStatus);
        Name = "FormVariableWrite";
        Theme = MetroThemeStyle.Dark;
        FormClosing += new FormClosingEventHandler(FormVariableWrite_FormClosing);
        Load += new EventHandler(FormVariableWrite_Load);
        ((ISupportInitialize)numericUpDownEndAddress).EndInit();
        ((ISupportInitialize)numericUpDownStartAddress).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
