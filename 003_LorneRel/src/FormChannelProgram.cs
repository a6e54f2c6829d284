/*
 * A docking window that shows one controller channel's running program, status text, program
 * number, current line and command velocity, and sends start, pause and reset commands for that
 * channel. The constructor links a channel presenter and a program presenter to this view, and the
 * program presenter reads from the MC or the job workspace depending on the project's program
 * type. After the form loads, two timers drive it: one refreshes the channel data model while
 * connected and closes the window once the connection drops, and the other asks the presenters to
 * refresh the view or, when disconnected, shows a stop state. The public Update methods write into
 * the controls and skip any assignment whose value has not changed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MelveNor;
using EMotionMcsProjectWizard;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormChannelProgram : DockContent, IMcsChannelView, IMcsChannelProgramView
    {
        #region Constructors
        /// <summary>
        /// The channel number is zero-based here: the title shows channelNo + 1, so 0 becomes
        /// "Ch1", and the communicator commands also receive channelNo + 1.
        /// </summary>
        public FormChannelProgram(int channelNo, McsCommunicator communicator, McsProject mcsProject)
        {
            InitializeComponent();
            this.McsCommunicator = communicator;
            this.McsDataModel = new McsDataModel(communicator);
            this.ChannelNo = channelNo;

            this.ChannelPresenter = new McsChannelPresenter(communicator, this) { ChannelNo = channelNo };
            this.McsProject = mcsProject;
            // The MC workspace is the default path; a program list of type Job switches the
            // program presenter to the job workspace instead.
            var programPath = McsProject.McProgramWorkspacePath;
            if (this.McsProject.ProgramList.ProgramType == McsProgramType.Job)
                programPath = McsProject.JobProgramWorkspacePath;

            this.ChannelProgramPresenter = new McsChannelProgramPresenter(this.McsCommunicator, this,
                this.McsProject.ProgramList, programPath);
            this.Text = "Ch" + (channelNo + 1);

            //Load icon
            try
            {
                // The icon is optional: a missing logo.ico keeps the default icon, and a failure
                // while loading it is shown in a message box instead of aborting construction.
                var icoFile = new FileInfo("logo.ico");
                if (icoFile.Exists)
                    this.Icon = new Icon(icoFile.FullName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Variables
        protected McsProject McsProject;
        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;
        protected McsChannelPresenter ChannelPresenter;
        protected McsChannelProgramPresenter ChannelProgramPresenter;
        #endregion
        #region Properties
        public int ChannelNo { get; }
        public int ProgNo { get; private set; } = -1;
        #endregion
        #region Methods
        public void UpdatePath(string programPath)
        {
            this.ChannelProgramPresenter.UpdateFilePath(programPath);
        }
        /// <summary> Data Binding 설정 </summary>
        public void SetDataBinding() { }
        /// <summary> Update Program </summary>
        public void UpdateProgramGui(string[] lines)
        {
            // A null array leaves the list as it is, while an empty array clears it.
            if (lines == null) return;
            // A call from another thread is marshalled onto the list box's UI thread through
            // Invoke, which re-enters this method there.
            if (this.listBoxProgramText.InvokeRequired)
            {
                this.listBoxProgramText.Invoke(new Action<string[]>(UpdateProgramGui), new object[] {lines});
                return;
            }
            this.listBoxProgramText.Items.Clear();
            foreach (var item in lines)
                this.listBoxProgramText.Items.Add(item);
        }
        public void UpdateProgramListBoxLine(int line)
        {
            if (this.listBoxProgramText.Items.Count > line && line >= 0)
                this.listBoxProgramText.SelectedIndex = line;
        }
        public void UpdateCommandVelocityText(string text)
        {
            // Comparing first avoids reassigning the same text on every timer tick.
            if (!this.labelCommandVelocity.Text.Equals(text))
                this.labelCommandVelocity.Text = text;
        }
        public void UpdateChannelStatusText(string text, Color foreColor)
        {
            if (!this.labelStatus.Text.Equals(text))
                this.labelStatus.Text = text;
            if (this.labelStatus.ForeColor != foreColor)
                this.labelStatus.ForeColor = foreColor;
        }
        public void UpdateProgramNumberText(string text)
        {
            if (!this.textBoxProgNo.Text.Equals(text))
                this.textBoxProgNo.Text = text;
        }
        public void UpdateLineText(string text)
        {
            if (!this.textBoxRunLine.Text.Equals(text))
                this.textBoxRunLine.Text = text;
        }
        #endregion
        #region UI Event Handler
        private void FormChannelProgram_Load(object sender, EventArgs e)
        {
            try
            {
                // Both timers start only once the form has loaded, so no tick reaches the controls
                // before the form is shown.
                this.timerCommunication.Start();
                this.timerUpdateLine.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void timerUpdateLine_Tick(object sender, EventArgs e)
        {
            // The channel presenter refreshes on every tick, even for a negative channel number or
            // a lost connection; only the program refresh below is gated.
            this.ChannelPresenter.OnUpdateView();
            if (this.ChannelNo < 0)
                return;
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                // The program number is copied from the channel presenter's FileNo before
                // UpdateGui, so the program view follows the file the channel presenter reports.
                this.ChannelProgramPresenter.ProgNo = this.ChannelPresenter.FileNo;
                this.ChannelProgramPresenter.UpdateGui();
            }
            else
            {
                // While disconnected, the selection returns to the first line and the status label
                // shows "Stop" in black; the colour is set only when the text actually changes.
                if (this.listBoxProgramText.Items.Count > 0)
                    this.listBoxProgramText.SelectedIndex = 0;
                const string text = "Stop";
                var foreColor = Color.Black;
                if (!text.Equals(this.labelStatus.Text))
                {
                    this.labelStatus.Text = text;
                    this.labelStatus.ForeColor = foreColor;
                }
            }
        }
        private void buttonStart_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                // A nonzero return code from the communicator is treated as failure and shown in
                // an error box.
                retCode = this.McsCommunicator.StartAutoOperation(this.ChannelNo + 1);
                if (retCode != 0)
                    MessageBox.Show("Failed to start channel : " + this.ChannelNo + " error code : " + retCode,
                        "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        private void buttonPause_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                // Pause is carried out by StopAutoOperation on the same channel number that start
                // uses.
                retCode = this.McsCommunicator.StopAutoOperation(this.ChannelNo + 1);
                if (retCode != 0)
                    MessageBox.Show("Failed to pause channel : " + this.ChannelNo + " error code : " + retCode,
                        "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        private void buttonStop_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                // The stop button resets the channel's operation rather than pausing it.
                retCode = this.McsCommunicator.ResetOperation(this.ChannelNo + 1);
                if (retCode != 0)
                    MessageBox.Show("Failed to reset channel : " + this.ChannelNo + " error code : " + retCode,
                        "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, ExtraString.NotConnected, ExtraString.ErrorTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Owner drawing gives selected rows a blue background and other rows the list's own
        /// background, with every row's text drawn in white.
        /// </summary>
        private void listBoxProgramText_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // 선택된 아이템인 경우 배경색을 변경
            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            var index = e.Index;
            // The index can be -1, for example while the list is empty, so background and text are
            // skipped in that case but the focus rectangle is still drawn.
            if (index >= 0 && index < this.listBoxProgramText.Items.Count)
            {
                var g = e.Graphics;

                // 선택된 아이템 색상
                Brush bgBrush = new SolidBrush(isSelected
                    ? Color.FromArgb(0, 174, 219)
                    : this.listBoxProgramText.BackColor);

                // 배경 색 설정
                g.FillRectangle(bgBrush, e.Bounds);

                // 텍스트 색 설정
                var text = this.listBoxProgramText.Items[index].ToString();
                // The text is placed at the location returned by GetItemRectangle for this index,
                // not at e.Bounds.
                g.DrawString(text, e.Font, Brushes.White, this.listBoxProgramText.GetItemRectangle(index).Location);

                // 자원 해제
                bgBrush.Dispose();
            }

            e.DrawFocusRectangle();

        }
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                // The data model is refreshed with the zero-based channel number, unlike the
                // start, pause and reset commands.
                this.McsDataModel.UpdateOperationProgramChannelEx(this.ChannelNo);
            }
            else
            {
                // A lost connection closes this window instead of leaving it to show stale data.
                this.Close();
            }
        }
        #endregion

    }
}
