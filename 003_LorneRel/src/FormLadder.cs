/*
 * Hosts a ladder program view in a dockable window; an McsLadderPresenter draws into the window's
 * handle at the window's size. EditorWindow members are forwarded to the DockContent base, and the
 * save and edit state is delegated to the presenter. On Load the ladder is shown and a timer
 * starts copying the presenter's Title into the caption. Resize and dock-state changes pass the
 * new size on, and closing asks whether to save unsaved edits before closing the ladder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using LorneRel.Controls;

namespace LorneRel
{
    /// <summary>
    /// The explicit EditorWindow members map the interface onto the inherited DockContent members.
    /// </summary>
    public class FormLadder : DockContent, EditorWindow
    {
        bool EditorWindow.Disposing { get { return this.Disposing; }}
        bool EditorWindow.IsDisposed { get { return this.IsDisposed; } }

        void EditorWindow.Close()
        {
            base.Close();
        }

        DockState EditorWindow.DockState { get => base.DockState; }

        void EditorWindow.Show(DockPanel panel, DockState dockState)
        {
            base.Show(panel, dockState);
        }


        private McsLadderPresenter LadderPresenter {  get; set; }

        public bool IsMonitoring { get => LadderPresenter.IsMonitoring; set { return; } }

        public int ProgramNo { get => LadderPresenter.ProgNo; set { return;} }
        public string ProgComment { get; set; }
        /// <summary>
        /// Read and written through the presenter; FormClosing uses this to decide whether to ask
        /// about saving.
        /// </summary>
        public bool IsEdited { get => LadderPresenter.IsEdited; set => LadderPresenter.IsEdited = value; }


        public void GoLine(int index)
        {
            throw new NotImplementedException("Go Line is not implemented in Ladder");
        }

        public void Redo()
        {
        }

        /// <summary>
        /// Redraws by closing the ladder and showing it again at the window's current size.
        /// </summary>
        public void RefreshData()
        {
            LadderPresenter.CloseLadder();
            LadderPresenter.ShowLadder(Handle, Width, Height);
        }

        public void Undo()
        {
        }

        public void WriteProgram()
        {
            LadderPresenter.WriteProgramToProject();
        }

        public void OpenProgramFromFile(string filePath, string fileName)
        {
            throw new NotImplementedException("Write program is not implemented in Ladder");
        }
        public FormLadder(McsLadderPresenter ladderPresenter)
        {
            InitializeComponent();
            LadderPresenter = ladderPresenter;
            // Initial caption; the timer replaces it with the presenter's Title once the two
            // differ.
            this.Text = ladderPresenter.ProgName + " plc";

            try
            {
                // The relative name resolves against the current working directory. If the file is
                // missing, the default icon stays; a load failure is shown and construction
                // carries on.
                FileInfo file = new FileInfo("logo.ico");
                if (file.Exists == true)
                {
                    Icon = new Icon(file.FullName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }

        public void CloseLadder()
        {
            LadderPresenter.CloseLadder();
        }

        public void UpdateText(Control control, string text)
        {
            // Assigns only on change, so a timer tick with an unchanged title does not reset the
            // caption.
            if (control.Text.Equals(text) == false)
            {
                control.Text = text;
            }
        }

        private void FormLadder_Load(object sender, EventArgs e)
        {
            // The window handle exists by Load, so the presenter can draw into it.
            LadderPresenter.ShowLadder(Handle,Width, Height);
            this.timerUpdateUI.Start();
        }

        private void FormLadder_Resize(object sender, EventArgs e)
        {
            // Mono rescales the form inside InitializeComponent, before the presenter is set.
            LadderPresenter?.ResizeLadder(Width, Height);
        }

        private void FormLadder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and then closes the ladder, No drops the edit flag and closes it, and
            // Cancel keeps the window and the ladder open.
            if (LadderPresenter.IsEdited == true)
            {
                DialogResult result = MessageBox.Show(ExtraString.SaveQuestionBeforeClose, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        {
                            WriteProgram();
                            LadderPresenter.CloseLadder();
                            break;
                        }
                    case DialogResult.No:
                        {
                            LadderPresenter.IsEdited = false;
                            LadderPresenter.CloseLadder();
                            break;
                        }
                    case DialogResult.Cancel:
                        {
                            e.Cancel = true;
                            break;
                        }
                }
            }
            else
            {
                LadderPresenter.CloseLadder();
            }
        }

        private void timerUpdateUI_Tick(object sender, EventArgs e)
        {
            UpdateText(this, LadderPresenter.Title);
        }

        private void FormLadder_DockStateChanged(object sender, EventArgs e)
        {
            // Passes the size after docking changes so the ladder fits the new area.
            LadderPresenter?.ResizeLadder(Width, Height);
        }

        #region UI
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerUpdateUI;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer keeps its default interval and starts only in FormLadder_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerUpdateUI = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerUpdateUI
            // 
            this.timerUpdateUI.Tick += new System.EventHandler(this.timerUpdateUI_Tick);
            // 
            // FormLadder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "FormLadder";
            this.Text = "FormLadder";
            this.DockStateChanged += new System.EventHandler(this.FormLadder_DockStateChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLadder_FormClosing);
            this.Load += new System.EventHandler(this.FormLadder_Load);
            this.Resize += new System.EventHandler(this.FormLadder_Resize);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
