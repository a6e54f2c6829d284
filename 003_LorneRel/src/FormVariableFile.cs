/*
 * Copies the communicator's L variable user area to a CSV file, or writes such a file back into
 * it, with the transfer running on a background thread. The constructor fixes the operation type.
 * Load sets the address bounds, prepares the controls and starts a UI timer. The Start button
 * checks the connection, the path and, for saves, the address range, then stops any old worker and
 * launches ThreadOperation. The worker writes Status, OperationRate and OperationContents, and
 * each timer tick copies them onto the progress bar, label and buttons; OperationThreadExitFlag is
 * both the worker's stop request and the gate StartOperationThread checks before launching.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace LorneRel
{
    public class FormVariableFile : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// 작업 Type
        /// </summary>
        public enum OperationType { SaveFile, DownloadFile }
        /// <summary>
        /// Set only by the second constructor; it picks the dialog in metroButtonFile_Click, the
        /// captions in InitControls and the branch ThreadOperation runs.
        /// </summary>
        protected OperationType Type;
        /// <summary>
        /// 작업 Status
        /// </summary>
        public enum OperationStatus { None, Running }
        /// <summary>
        /// Written by the worker thread, and by StopOpertionThread after an abort; read on the UI
        /// thread by the timer, Start and closing handlers to decide whether a transfer is in
        /// progress.
        /// </summary>
        protected OperationStatus Status;
        /// <summary>
        /// 작업 Range
        /// </summary>
        public enum OperationAddressRange { TotalData, AddressRange }
        /// <summary>
        /// Set by the Start handler to record whether a user range or the whole area was chosen.
        /// </summary>
        protected OperationAddressRange RangeType;

        /// <summary>
        /// Percentage from 0 to 100 set by the worker and copied to the progress bar on each timer
        /// tick.
        /// </summary>
        protected int OperationRate = 0;
        /// <summary>
        /// Progress text set by the worker and shown in the status label while Status is Running.
        /// </summary>
        protected string OperationContents = "";

        /// <summary>
        /// Folder part of the chosen file, always ending in a directory separator, so FilePath +
        /// FileName gives the full path.
        /// </summary>
        protected string FilePath = "";
        protected string FileName = "";

        /// <summary>
        /// Both bounds are inclusive, so a transfer covers MaxAddress - MinAddress + 1 values;
        /// downloads replace them with values from the file header.
        /// </summary>
        protected int MinAddress;   // 설정 Min Address(offset = 0)
        protected int MaxAddress;   // 설정 Max Address

        protected Thread OperationThread;
        /// <summary>
        /// Defaults to false; StartOperationThread launches only while it is true, and the worker
        /// clears it at start and sets it again when it finishes or fails.
        /// </summary>
        protected bool OperationThreadExitFlag;

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroProgressBar metroProgressBarStatus;
        private MetroFramework.Controls.MetroButton metroButtonStart;
        private MetroFramework.Controls.MetroButton metroButtonClose;
        private MetroFramework.Controls.MetroButton metroButtonFile;
        private MetroFramework.Controls.MetroTextBox metroTextBoxFile;
        private System.Windows.Forms.Timer timerCheckOperation;
        private MetroFramework.Controls.MetroLabel metroLabelStatus;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonTotal;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonRange;
        private System.Windows.Forms.NumericUpDown numericUpDownStartAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownEndAddress;
        private MetroFramework.Controls.MetroLabel metroLabelRange;

        public FormVariableFile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load reads McsCommunicator, so the form must be built with this constructor before it is
        /// shown.
        /// </summary>
        public FormVariableFile(McsProject mcsProject, MelveNor.McsCommunicator mcsCommunicator, OperationType operationType)
        {
            InitializeComponent();
            McsProject = mcsProject;
            McsCommunicator = mcsCommunicator;
            Type = operationType;
        }

        /// <summary>
        /// Used here only for its workspace path, the starting folder of both file dialogs.
        /// </summary>
        protected McsProject McsProject;
        /// <summary>
        /// Supplies the connection state, the size of the user area and the get and set calls the
        /// worker makes.
        /// </summary>
        protected MelveNor.McsCommunicator McsCommunicator;

        /// <summary>
        /// MinAddress and MaxAddress must be set before InitControls, which copies them into the
        /// address boxes as their limits; e.g. an area of 1000 values gives 0 to 999.
        /// </summary>
        private void FormVariableFile_Load(object sender, EventArgs e)
        {
            MinAddress = 0;
            MaxAddress = McsCommunicator.CountOfLVariableUserArea - 1;
            InitControls();
            InitTimer();
        }

        /// <summary>
        /// Answering No while a transfer runs cancels the close; otherwise the worker is stopped
        /// and the timer halted so no tick touches controls of a closed form.
        /// </summary>
        private void FormVariableFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 작업 중지
            if (Status == OperationStatus.Running)
            {
                var ret = MessageBox.Show(ExtraString.OperationStop, ExtraString.MessageTitleResult,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            StopOpertionThread();
            ClearTimer();
        }

        /// <summary>
        /// A cancelled dialog leaves FilePath, FileName and the text box unchanged.
        /// </summary>
        private void metroButtonFile_Click(object sender, EventArgs e)
        {
            bool ret = false;
            string fPath = "", fName = "";

            if (Type == OperationType.DownloadFile)
                ret = OpenReadFile(ref fPath, ref fName);
            else
                ret = OpenWriteFile(ref fPath, ref fName);

            if (ret)
            {
                FilePath = fPath;
                FileName = fName;
                metroTextBoxFile.Text = FilePath + FileName;
            }
        }

        /// <summary>
        /// Validates everything on the UI thread before launching the worker; any failed check
        /// shows a message and returns without starting.
        /// </summary>
        private void metroButtonStart_Click(object sender, EventArgs e)
        {
            if (McsCommunicator.Connection != MelveNor.McsComStatus.Connected)
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Thread 중지
            if (Status == OperationStatus.Running)
            {
                var ret = MessageBox.Show(ExtraString.OperationStop, ExtraString.MessageTitleResult,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret == DialogResult.No)
                    return;
            }
            // Besides ending a running worker, this sets OperationThreadExitFlag to true, which
            // StartOperationThread needs to see, so it must run before StartOperationThread; on a
            // new form the flag is still false.
            StopOpertionThread();

            string message;

            // 파일 경로 및 존재 유무 확인
            DirectoryInfo di = null;
            // An exception from building or checking the path is shown to the user and stops the
            // start.
            try
            {
                di = new DirectoryInfo(FilePath);
                if (di.Exists == false)
                {
                    message = string.Format(ExtraString.PathNotExist, FilePath);
                    MessageBox.Show(message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 읽기 파일 존재 유무 확인
            if (Type == OperationType.DownloadFile)
            {
                // Only a download needs the file to exist already; a save creates or overwrites
                // it.
                try
                {
                    FileInfo fi = new FileInfo(FilePath + FileName);
                    message = string.Format(ExtraString.PathNotExist, fi.FullName);
                    if (fi.Exists == false)
                    {
                        MessageBox.Show(message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // 작업 Range 확인
            if (metroRadioButtonRange.Checked && Type == OperationType.SaveFile)
            {
                // Start must be strictly below End, so a range holds at least two addresses.
                if (numericUpDownStartAddress.Value >= numericUpDownEndAddress.Value ||
                    numericUpDownStartAddress.Value < 0 || numericUpDownEndAddress.Value < 0)
                {
                    message = string.Format(ExtraString.InvalidRange,
                        numericUpDownStartAddress.Value.ToString(), numericUpDownEndAddress.Value.ToString());
                    MessageBox.Show(message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MinAddress = Convert.ToInt32(numericUpDownStartAddress.Value);
                MaxAddress = Convert.ToInt32(numericUpDownEndAddress.Value);
                // Inclusive count: Start 10 and End 19 give 10 values.
                int count = MaxAddress - MinAddress + 1;
                message = string.Format(ExtraString.DataCountOverflow, count, MinAddress, MaxAddress);
                if (count > McsCommunicator.CountOfLVariableUserArea)
                {
                    MessageBox.Show(message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                RangeType = OperationAddressRange.AddressRange;
            }
            else
            {
                // Downloads land here too; the worker then takes the real bounds from the file
                // header.
                MinAddress = 0;
                MaxAddress = McsCommunicator.CountOfLVariableUserArea - 1;
                RangeType = OperationAddressRange.TotalData;
            }

            // 작업 시작
            StartOperationThread();
        }

        private void metroButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on the UI thread, so it is the only place the worker's progress reaches the
        /// controls. The file and start buttons stay disabled while Status is Running.
        /// </summary>
        private void timerCheckOperation_Tick(object sender, EventArgs e)
        {
            switch (Status)
            {
                case OperationStatus.Running:
                    metroProgressBarStatus.Value = OperationRate;
                    metroLabelStatus.Text = OperationContents;
                    metroButtonFile.Enabled = false;
                    metroButtonStart.Enabled = false;
                    break;
                default:
                    metroProgressBarStatus.Value = 0;
                    metroLabelStatus.Text = " ";
                    metroButtonFile.Enabled = true;
                    metroButtonStart.Enabled = true;
                    break;
            }
        }

        private void metroRadioButtonTotal_CheckedChanged(object sender, EventArgs e)
        {
            if (metroRadioButtonTotal.Checked == true)
            {
                numericUpDownStartAddress.Enabled = false;
                numericUpDownEndAddress.Enabled = false;
            }
        }

        private void metroRadioButtonRange_CheckedChanged(object sender, EventArgs e)
        {
            if (metroRadioButtonRange.Checked == true)
            {
                numericUpDownStartAddress.Enabled = true;
                numericUpDownEndAddress.Enabled = true;
            }
        }

        #region Function

        /// <summary>
        /// The address boxes are limited to the whole user area; the download layout hides the
        /// range controls because the file header supplies the addresses.
        /// </summary>
        private void InitControls()
        {
            numericUpDownStartAddress.Minimum = numericUpDownEndAddress.Minimum = MinAddress;
            numericUpDownStartAddress.Maximum = numericUpDownEndAddress.Maximum = MaxAddress;
            switch (Type)
            {
                case OperationType.DownloadFile:
                    Text = ExtraString.DownloadVariableFromFile;
                    metroRadioButtonTotal.Text = " ";
                    metroRadioButtonRange.Text = " ";
                    metroRadioButtonTotal.Visible = false;
                    metroRadioButtonRange.Visible = false;
                    metroLabelRange.Visible = false;
                    numericUpDownStartAddress.Visible = false;
                    numericUpDownEndAddress.Visible = false;
                    metroButtonStart.Text = ExtraString.DownloadFile;
                    break;
                default:
                    Text = ExtraString.SaveVariableAsFile;
                    metroRadioButtonTotal.Text = "Save total data";
                    metroRadioButtonRange.Text = ExtraString.SaveRangeAddress;
                    metroButtonStart.Text = ExtraString.SaveFile;
                    break;
            }
        }

        private void InitTimer()
        {
            timerCheckOperation.Start();
        }

        private void ClearTimer()
        {
            timerCheckOperation.Stop();
        }

        /// <summary>
        /// The folder is found by removing the file name text from the full path; e.g. a chosen
        /// file of C:\data\variable.csv gives C:\data\ and variable.csv. The workspace path has
        /// doubled backslashes collapsed to single ones before use as the starting folder.
        /// </summary>
        private bool OpenReadFile(ref string filePath, ref string fileName)
        {
            bool bRet = false;
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Title = "Open variable file.";
            openFileDlg.InitialDirectory = this.McsProject.WorkspacePath.Replace("\\\\", "\\");
            openFileDlg.FileName = "variable";
            openFileDlg.Filter = "L Variable Data File (*.csv)|*.csv";
            if (DialogResult.OK == openFileDlg.ShowDialog())
            {
                filePath = openFileDlg.FileName.Replace(openFileDlg.SafeFileName, "");
                fileName = openFileDlg.SafeFileName;
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Splits the chosen path into its folder plus a trailing separator and its file name,
        /// matching the form OpenReadFile returns.
        /// </summary>
        private bool OpenWriteFile(ref string filePath, ref string fileName)
        {
            bool bRet = false;
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Title = "Save variable file.";
            saveFileDlg.FileName = "variable";
            saveFileDlg.Filter = "L Variable Data File (*.csv)|*.csv";
            saveFileDlg.InitialDirectory = this.McsProject.WorkspacePath.Replace("\\\\", "\\");
            if (DialogResult.OK == saveFileDlg.ShowDialog())
            {
                filePath = Path.GetDirectoryName(saveFileDlg.FileName) + Path.DirectorySeparatorChar;
                fileName = Path.GetFileName(saveFileDlg.FileName);
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        #endregion

        #region 작업 Thread 함수

        /// <summary>
        /// A new thread is created only when none exists or the last one has ended, and it is
        /// started only while not yet running, so a live worker is never started twice.
        /// </summary>
        protected void StartOperationThread()
        {
            if (OperationThreadExitFlag == true)
            {
                if (OperationThread == null ||  !OperationThread.IsAlive)
                {
                    OperationThread = new Thread(ThreadOperation);
                }

                if (OperationThread?.IsAlive == false)
                {
                    OperationThread.Start();
                }
            }
        }

        /// <summary>
        /// Asks the worker to stop, then waits up to three seconds. If it is still alive, it is
        /// aborted and Status is reset here, because the worker's own reset at its end will not
        /// run.
        /// </summary>
        protected void StopOpertionThread()
        {
            if (OperationThreadExitFlag == false) OperationThreadExitFlag = true;
            if (OperationThread?.IsAlive == true)
            {
                OperationThread.Join(3000);
                if (OperationThread?.IsAlive == true)
                {
                    OperationThread.Abort();
                    Status = OperationStatus.None;
                    Logger.WriteLog("FormVariableFile.StopOpertionThread", "Thread is terminated abnormally", LogType.Warning);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. result stays 0 only when every step succeeds; -1 marks a
        /// parse, file or read error, -1000 a stop request, and other values are error codes from
        /// the communicator.
        /// </summary>
        protected void ThreadOperation()
        {
            int result = 0, i = 0, j = 0, loopCount = 0, readCount = 0, totalCount = 0;
            double[] values = new double[10];
            string line = "";
            string[] fields = new string[512];
            int parsedNumber = 0, rowAddress = 0;

            // 1번 요청에 L 변수 Read Count = 10
            readCount = 10;

            OperationThreadExitFlag = false;
            OperationRate = 0;
            OperationContents = "";
            Status = OperationStatus.Running;

            // Save variable file or Read variable file
            switch (Type)
            {
                case OperationType.DownloadFile:
                    {
                        try
                        {
                            using (StreamReader sr = new StreamReader(FilePath + FileName))
                            {
                                // -1 marks that the next line is the header; every later line is a
                                // data row.
                                int lineNo = -1;
                                for (i = 0; (line = sr.ReadLine()) != null; ++i)
                                {
                                    // Thread out check
                                    if (OperationThreadExitFlag == true)
                                    {
                                        result = -1000;
                                        break;
                                    }

                                    Array.Clear(fields, 0, fields.Length);
                                    fields = line.Split(',');
                                    // Header fields 1, 3 and 5 hold the numbers the save branch
                                    // writes after #StartAddress, #TotalCount and
                                    // #CommunicationCount.
                                    if (lineNo == -1)
                                    {
                                        // 첫 번째 라인
                                        if (int.TryParse(fields[1], out parsedNumber) == false)
                                        {
                                            OperationThreadExitFlag = true;
                                            result = -1;
                                            break;
                                        }
                                        MinAddress = parsedNumber;
                                        if (int.TryParse(fields[3], out parsedNumber) == false)
                                        {
                                            OperationThreadExitFlag = true;
                                            result = -1;
                                            break;
                                        }
                                        totalCount = parsedNumber;
                                        // e.g. a header with StartAddress 100 and TotalCount 25
                                        // gives addresses 100 to 124.
                                        MaxAddress = MinAddress + totalCount - 1;
                                        if (int.TryParse(fields[5], out parsedNumber) == false)
                                        {
                                            OperationThreadExitFlag = true;
                                            result = -1;
                                            break;
                                        }
                                        loopCount = parsedNumber;

                                        readCount = 10;

                                        lineNo++;
                                        continue;
                                    }
                                    else
                                    {
                                        // Field 0 of a data row is the address of its first value;
                                        // the values follow in fields 1 onward.
                                        if (int.TryParse(fields[0], out parsedNumber) == false)
                                        {
                                            OperationThreadExitFlag = true;
                                            result = -1;
                                            break;
                                        }
                                        rowAddress = parsedNumber;

                                        for (int k = 0; k < readCount; k++)
                                        {
                                            // j counts values written across all rows, so the last
                                            // row stops at TotalCount; with 25 values the third
                                            // row is read only up to its fifth value. A row with
                                            // fewer fields than this needs throws, and the catch
                                            // below reports it.
                                            if (j == totalCount) break;
                                            if (double.TryParse(fields[1 + k], out values[0]) == false)
                                            {
                                                // This break leaves only the inner loop; the flag
                                                // ends the outer loop when the next line is read.
                                                OperationThreadExitFlag = true;
                                                result = -1;
                                                break;
                                            }
                                            rowAddress = parsedNumber;

                                            // Only addresses inside the user area are written;
                                            // with an area of 1000, addresses 0 to 999 pass.
                                            if (((rowAddress + k) >= 0) && ((rowAddress + k) < McsCommunicator.CountOfLVariableUserArea))
                                            {
                                                result = McsCommunicator.SetLVariable(rowAddress + k, values[0], true);
                                                if (result != 0)
                                                {
                                                    Logger.WriteLog("FormVariableFile.ThreadOperation",
                                                     string.Format("Failed to set L variable(error: {0})", result.ToString()), Logger.ResultLevel.Fatal);
                                                    OperationThreadExitFlag = true;
                                                    break;
                                                }

                                                OperationContents = "Write data " + (MinAddress + j).ToString() + " to " + MaxAddress.ToString();
                                                ++j;

                                                // e.g. 5 of 25 values written gives 20.
                                                OperationRate = (int)(((double)j / (double)totalCount) * 100);
                                            }
                                            else
                                            {
                                                // A skipped address does not advance j, so it does
                                                // not count toward the total or the progress.
                                                Logger.WriteLog("FormVariableFile.ThreadOperation",
                                                    string.Format("Out of range (address: {0})", (rowAddress + k).ToString()), Logger.ResultLevel.Fatal);
                                            }
                                        }

                                        lineNo++;

                                        #region Sleep
                                        Thread.Sleep(1);
                                        #endregion
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            result = -1;
                            MessageBox.Show(string.Format(ExtraString.FileOpenError, ex.Message),
                                ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Logger.WriteLog("FormVariable open L variable file", ex.Message, LogType.Error);
                        }
                    }
                    break;
                default:
                    {
                        // Ceiling division: 25 values give 25 / 10 + 1 = 3 rows, and 30 give 4,
                        // reduced to 3 because 30 divides evenly.
                        totalCount = MaxAddress - MinAddress + 1;
                        loopCount = totalCount / readCount + 1;
                        if (totalCount % readCount == 0) loopCount--;
                        if (loopCount >= 0)
                        {
                            try
                            {
                                using (StreamWriter fsw = new StreamWriter(FilePath + FileName))
                                {
                                    // Save data header
                                    line = "#StartAddress," + MinAddress.ToString() +
                                        ",#TotalCount," + totalCount.ToString() + ",#CommunicationCount," + loopCount.ToString();
                                    fsw.WriteLine(line);
                                    for (i = 0, j = 0; i < loopCount; ++i)
                                    {
                                        // Each row starts with the address of its first value;
                                        // e.g. MinAddress 100 gives rows starting 100, 110, 120.
                                        line = (MinAddress + (i * readCount)).ToString();

                                        Array.Clear(values, 0, values.Length);

                                        // values is cleared before each request, and the row then
                                        // takes values[0] to values[readCount - 1]. An entry the
                                        // call leaves untouched is saved as 0.
                                        result = McsCommunicator.GetLVariableP(MinAddress + (i * readCount), out values[0]);
                                        if (result != 0)
                                        {
                                            Logger.WriteLog("FormVariableFile.ThreadOperation",
                                             string.Format("Failed to get L variable(error: {0})", result.ToString()), Logger.ResultLevel.Fatal);
                                            OperationThreadExitFlag = true;
                                            break;
                                        }

                                        // Thread out check
                                        if (OperationThreadExitFlag == true)
                                        {
                                            result = -1000;
                                            break;
                                        }

                                        for (int k = 0; k < readCount; k++)
                                        {
                                            // The last row holds only the remaining values; with
                                            // 25 values it gets five.
                                            if (j == totalCount) break;

                                            line = line + "," + values[k].ToString();

                                            OperationContents = "Read data " + (MinAddress + j).ToString() + " from " + MaxAddress.ToString();
                                            ++j;

                                            OperationRate = (int)(((double)j / (double)totalCount) * 100);
                                        }

                                        // Each row is written as soon as it is read, so a failed
                                        // run leaves the rows already written in the file.
                                        fsw.WriteLine(line);

                                        #region Sleep
                                        Thread.Sleep(1);
                                        #endregion
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                result = -1;
                                MessageBox.Show(string.Format(ExtraString.FileWriteError, ex.Message),
                                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                Logger.WriteLog("FormVariableFile write file", ex.Message, LogType.Error);
                            }
                        }

                    }
                    break;
            }

            // 결과
            if (result == 0)
            {
                // Waiting one timer interval lets a tick show 100% before the message box appears.
                OperationRate = 100;
                Thread.Sleep(timerCheckOperation.Interval);
                // The message box blocks this thread until dismissed, so Status stays Running and
                // the buttons stay disabled until then.
                MessageBox.Show(ExtraString.OperationSuccess, ExtraString.MessageTitleResult,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ExtraString.OperationFail, ExtraString.ErrorTitle,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Thread 종료
            OperationThreadExitFlag = true;

            // 초기화
            OperationRate = 0;
            OperationContents = "Done";
            // Set last, so the next tick re-enables the buttons only after the worker has
            // finished.
            Status = OperationStatus.None;
        }

        #endregion

        /// <summary>
        /// components holds the timer, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The range option starts checked, so the
        /// address boxes start enabled, and the path box is read-only, so only the file dialogs
        /// change it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVariableFile));
            this.metroProgressBarStatus = new MetroFramework.Controls.MetroProgressBar();
            this.metroButtonStart = new MetroFramework.Controls.MetroButton();
            this.metroButtonClose = new MetroFramework.Controls.MetroButton();
            this.metroButtonFile = new MetroFramework.Controls.MetroButton();
            this.metroTextBoxFile = new MetroFramework.Controls.MetroTextBox();
            this.timerCheckOperation = new System.Windows.Forms.Timer(this.components);
            this.metroLabelStatus = new MetroFramework.Controls.MetroLabel();
            this.metroRadioButtonTotal = new MetroFramework.Controls.MetroRadioButton();
            this.metroRadioButtonRange = new MetroFramework.Controls.MetroRadioButton();
            this.numericUpDownStartAddress = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEndAddress = new System.Windows.Forms.NumericUpDown();
            this.metroLabelRange = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // metroProgressBarStatus
            // 
            resources.ApplyResources(this.metroProgressBarStatus, "metroProgressBarStatus");
            this.metroProgressBarStatus.Name = "metroProgressBarStatus";
            this.metroProgressBarStatus.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.metroProgressBarStatus.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // metroButtonStart
            // 
            this.metroButtonStart.FontSize = MetroFramework.MetroButtonSize.Medium;
            resources.ApplyResources(this.metroButtonStart, "metroButtonStart");
            this.metroButtonStart.Name = "metroButtonStart";
            this.metroButtonStart.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroButtonStart.UseSelectable = true;
            this.metroButtonStart.Click += new System.EventHandler(this.metroButtonStart_Click);
            // 
            // metroButtonClose
            // 
            this.metroButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButtonClose.FontSize = MetroFramework.MetroButtonSize.Medium;
            resources.ApplyResources(this.metroButtonClose, "metroButtonClose");
            this.metroButtonClose.Name = "metroButtonClose";
            this.metroButtonClose.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroButtonClose.UseSelectable = true;
            this.metroButtonClose.Click += new System.EventHandler(this.metroButtonClose_Click);
            // 
            // metroButtonFile
            // 
            this.metroButtonFile.FontSize = MetroFramework.MetroButtonSize.Medium;
            resources.ApplyResources(this.metroButtonFile, "metroButtonFile");
            this.metroButtonFile.Name = "metroButtonFile";
            this.metroButtonFile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroButtonFile.UseSelectable = true;
            this.metroButtonFile.Click += new System.EventHandler(this.metroButtonFile_Click);
            // 
            // metroTextBoxFile
            // 
            // 
            // 
            // 
            this.metroTextBoxFile.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.metroTextBoxFile.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.metroTextBoxFile.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.metroTextBoxFile.CustomButton.Name = "";
            this.metroTextBoxFile.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.metroTextBoxFile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTextBoxFile.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.metroTextBoxFile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTextBoxFile.CustomButton.UseSelectable = true;
            this.metroTextBoxFile.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            this.metroTextBoxFile.Lines = new string[0];
            resources.ApplyResources(this.metroTextBoxFile, "metroTextBoxFile");
            this.metroTextBoxFile.MaxLength = 32767;
            this.metroTextBoxFile.Name = "metroTextBoxFile";
            this.metroTextBoxFile.PasswordChar = '\0';
            this.metroTextBoxFile.ReadOnly = true;
            this.metroTextBoxFile.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.metroTextBoxFile.SelectedText = "";
            this.metroTextBoxFile.SelectionLength = 0;
            this.metroTextBoxFile.SelectionStart = 0;
            this.metroTextBoxFile.ShortcutsEnabled = true;
            this.metroTextBoxFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.metroTextBoxFile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroTextBoxFile.UseSelectable = true;
            this.metroTextBoxFile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTextBoxFile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // timerCheckOperation
            // 
            this.timerCheckOperation.Tick += new System.EventHandler(this.timerCheckOperation_Tick);
            // 
            // metroLabelStatus
            // 
            resources.ApplyResources(this.metroLabelStatus, "metroLabelStatus");
            this.metroLabelStatus.Name = "metroLabelStatus";
            this.metroLabelStatus.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // metroRadioButtonTotal
            // 
            resources.ApplyResources(this.metroRadioButtonTotal, "metroRadioButtonTotal");
            this.metroRadioButtonTotal.Name = "metroRadioButtonTotal";
            this.metroRadioButtonTotal.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroRadioButtonTotal.UseSelectable = true;
            this.metroRadioButtonTotal.CheckedChanged += new System.EventHandler(this.metroRadioButtonTotal_CheckedChanged);
            // 
            // metroRadioButtonRange
            // 
            resources.ApplyResources(this.metroRadioButtonRange, "metroRadioButtonRange");
            this.metroRadioButtonRange.Checked = true;
            this.metroRadioButtonRange.Name = "metroRadioButtonRange";
            this.metroRadioButtonRange.TabStop = true;
            this.metroRadioButtonRange.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroRadioButtonRange.UseSelectable = true;
            this.metroRadioButtonRange.CheckedChanged += new System.EventHandler(this.metroRadioButtonRange_CheckedChanged);
            // 
            // numericUpDownStartAddress
            // 
            this.numericUpDownStartAddress.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.numericUpDownStartAddress.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.numericUpDownStartAddress, "numericUpDownStartAddress");
            this.numericUpDownStartAddress.Name = "numericUpDownStartAddress";
            // 
            // numericUpDownEndAddress
            // 
            this.numericUpDownEndAddress.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.numericUpDownEndAddress.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.numericUpDownEndAddress, "numericUpDownEndAddress");
            this.numericUpDownEndAddress.Name = "numericUpDownEndAddress";
            // 
            // metroLabelRange
            // 
            resources.ApplyResources(this.metroLabelRange, "metroLabelRange");
            this.metroLabelRange.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabelRange.Name = "metroLabelRange";
            this.metroLabelRange.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // FormVariableFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroLabelRange);
            this.Controls.Add(this.numericUpDownEndAddress);
            this.Controls.Add(this.numericUpDownStartAddress);
            this.Controls.Add(this.metroRadioButtonRange);
            this.Controls.Add(this.metroRadioButtonTotal);
            this.Controls.Add(this.metroLabelStatus);
            this.Controls.Add(this.metroTextBoxFile);
            this.Controls.Add(this.metroButtonFile);
            this.Controls.Add(this.metroButtonClose);
            this.Controls.Add(this.metroButtonStart);
            this.Controls.Add(this.metroProgressBarStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVariableFile";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVariableFile_FormClosing);
            this.Load += new System.EventHandler(this.FormVariableFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
