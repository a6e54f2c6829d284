/*
 * A dockable editor window for one numbered program of an McsProject, either a PLC program or an
 * MC program. The constructor creates a TextProgram, and Load fills it from the project workspace
 * files and copies its text into the RichTextBox. User edits restart _stopWatch; timerUpdateData
 * copies the box text and caret back into Program once 200 ms pass with no edit, and
 * timerUpdateStatus refreshes the byte count, line number, title and zoom. Saving writes Program
 * to the PLC or MC workspace folder and rereads the project's listed copy. _ignoreTextChange is
 * shared by every method that sets the box text itself, so that TextChanged skips the change that
 * method caused.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormTextEditor : DockContent, EditorWindow
    {
        protected FormSearchText searchTextdialog = null;
        /// <summary>
        /// End of the last match or replacement, as start and length; the next search starts at
        /// start + length.
        /// </summary>
        private (int start, int length) _prevSelectedRange;
        private (int start, int length) _startSelectedRange;
        /// <summary>
        /// Set when a search found nothing after the last match and started again from the top of
        /// the text.
        /// </summary>
        private bool _searchWrapped = false;
        /// <summary>
        /// When true, textBoxProgram_TextChanged skips the next change and clears this flag.
        /// </summary>
        protected bool _ignoreTextChange = false;
        /// <summary>
        /// True while the zoom up-down has focus, so the status timer doesn't overwrite a value the
        /// user is typing.
        /// </summary>
        protected bool _zoomFactorEditing = false;
        /// <summary>
        /// Measures the quiet time since the last user edit; timerUpdateData_Tick reads it to
        /// decide when to copy the text into Program.
        /// </summary>
        protected Stopwatch _stopWatch = new Stopwatch();
        public BindingSource TextBindSouce { get; protected set; } = new BindingSource();
        protected McsProject McsProject;
        /// <summary>
        /// These properties forward to Program, which is set only in the constructor.
        /// </summary>
        public int ProgramNo
        {
            get { return Program.ProgNo; }
            set { Program.ProgNo = value; }
        }
        public string ProgComment
        {
            get { return Program.Comment; }
            set { Program.Comment = value; }
        }
        public bool IsEdited
        {
            get { return Program.IsEdited; }
            set { Program.IsEdited = value; }
        }
        public bool IsMonitoring { get; set; } = false;
        public string DefaultFilePath { get; set; } = string.Empty;
        public TextProgram Program { get; }
        /// <summary>
        /// programNo also indexes McsProject.ProgramList; if that entry is null, the new
        /// TextProgram keeps its own comment.
        /// </summary>
        public FormTextEditor(McsProject mcsProject, int programNo, bool isPlc = false)
        {
            InitializeComponent();
            McsProject = mcsProject;
            textBoxProgram.SelectionFont = textBoxProgram.Font;
            Program = new TextProgram(programNo, isPlc);
            Program.FilePath = McsProject.ProgramWorkSpacePath;
            var prg = McsProject.ProgramList[programNo];
            // Collapses doubled backslashes in the workspace path; the result is the first folder
            // shown by the open and save-as dialogs.
            DefaultFilePath = McsProject.WorkspacePath.Replace("\\\\", "\\");
            // Keeps the selection visible while the modal search dialog has focus, so each match
            // stays highlighted.
            textBoxProgram.HideSelection = false;
            if (prg != null) Program.Comment = prg.Comment;
            try
            {
                // The icon path is relative, so it is looked for in the working directory; a
                // missing file is skipped, and a load error is shown but doesn't stop the editor
                // from opening.
                FileInfo iconFileInfo = new FileInfo("logo.ico");
                if (iconFileInfo.Exists)
                {
                    Icon = new Icon(iconFileInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FormTextEditor_Load(object sender, EventArgs e)
        {
            ReadProgramFromProject(Program);
            // The two PLC program numbers get fixed titles; other numbers keep the form's title
            // until the status timer sets one.
            if (Program.ProgNo == (int)PlcProgNo.Scan) Text = "Scan PLC";
            else if (Program.ProgNo == (int)PlcProgNo.Int) Text = "Int PLC";
            Program.ClearQueue();
            // Setting the text from code raises TextChanged; the flag keeps that change from
            // restarting the stopwatch as if the user had typed it.
            _ignoreTextChange = true;
            textBoxProgram.Text = Program.Text;
            _ignoreTextChange = false;
            // Both timers start only after the box holds the loaded text, so the data timer never
            // copies an empty box over Program.
            timerUpdateStatus.Start();
            timerUpdateData.Start();
            toolStripExtender.SetStyle(this.toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, DockPanel.Theme);
        }
        public void Undo()
        {
            // The flag stays set until the Text assignment below raises TextChanged, which then
            // clears it.
            _ignoreTextChange = true;
            Program.Undo();
            textBoxProgram.SuspendLayout();
            textBoxProgram.Text = Program.Text;
            // Select is given CaretPos as a length as well; the next line collapses that
            // selection, leaving only the caret at CaretPos.
            textBoxProgram.Select(Program.CaretPos, Program.CaretPos);
            textBoxProgram.SelectionLength = 0;
            textBoxProgram.ResumeLayout();
            Program.IsEdited = true;
        }
        public void Redo()
        {
            _ignoreTextChange = true;
            Program.Redo();
            textBoxProgram.SuspendLayout();
            textBoxProgram.Text = Program.Text;
            textBoxProgram.Select(Program.CaretPos, Program.CaretPos);
            textBoxProgram.SelectionLength = 0;
            textBoxProgram.ResumeLayout();
            Program.IsEdited = true;
        }
        public void GoLine(int lineNo)
        {
            int lineIndex = lineNo - 1;
            if (lineIndex < 0) lineIndex = 0;
            int rtfIndex = textBoxProgram.GetFirstCharIndexFromLine(lineIndex);
            // GetFirstCharIndexFromLine returns -1 for a line past the end, and the caret then
            // stays where it is.
            if (rtfIndex >= 0) textBoxProgram.SelectionStart = rtfIndex;
        }
        public void RefreshData()
        {
            // Rereads the program from the workspace files, so edits not yet written there are
            // replaced.
            ReadProgramFromProject(Program);
            McsProgram prog = null;
            McsProject.ProgramList.GetProgram(ProgramNo, ref prog);
            if (prog != null) ProgComment = prog.Comment;
            StringBuilder str = new StringBuilder(Program.Text);
            // The RichTextBox stores line breaks as "\n", so the file text is normalized before
            // comparing; the box is reassigned only when the content really differs, which keeps
            // the caret and scroll position otherwise.
            str.Replace("\r\n", "\n");
            _ignoreTextChange = true;
            if (!textBoxProgram.Text.Equals(str.ToString()))
            {
                textBoxProgram.Text = Program.Text;
            }
            _ignoreTextChange = false;
        }
        public void ShowSearchWindow()
        {
            // The dialog is modal, and its search and replace events call back into this form
            // until it closes.
            using (var searchForm = new FormSearchText(McsProject))
            {
                searchForm.Search_Next += Search_Next;
                searchForm.Replace_Next += Replace_Next;
                searchForm.Replace_All += Replace_All;
                _searchWrapped = false;
                // The search begins after the current selection; with nothing selected, that is
                // the caret position.
                _prevSelectedRange.length = textBoxProgram.SelectionLength;
                _prevSelectedRange.start = textBoxProgram.SelectionStart;
                _startSelectedRange.length = textBoxProgram.SelectionLength;
                _startSelectedRange.start = textBoxProgram.SelectionStart;
                searchForm.ShowDialog(this);
                _ignoreTextChange = true;
                // Restores the background of the selected text after the dialog closes.
                textBoxProgram.SelectionBackColor = textBoxProgram.BackColor;
                _ignoreTextChange = false;
            }
        }
        /// <summary>
        /// Only edits the box reports as Modified restart the stopwatch, so each keystroke pushes
        /// the copy into Program back by 200 ms.
        /// </summary>
        private void textBoxProgram_TextChanged(object sender, EventArgs e)
        {
            if (_ignoreTextChange)
            {
                _ignoreTextChange = false;
                return;
            }
            if (textBoxProgram.Modified)
            {
                _stopWatch.Restart();
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.S | Keys.Control))
            {
                // Stops the stopwatch so the data timer doesn't copy again, then copies the text
                // itself before writing, so Ctrl+S saves the latest keystrokes.
                _stopWatch.Reset();
                Program.Text = textBoxProgram.Text;
                WriteProgram();
                return true;
            }
            else if (keyData == (Keys.F | Keys.Control))
            {
                ShowSearchWindow();
                return true;
            }
            // Undo and redo are handled here only: the text box's own undo would run after them
            // and undo the text they set.
            else if (keyData == (Keys.Z | Keys.Control))
            {
                Undo();
                return true;
            }
            else if (keyData == (Keys.Z | Keys.Shift | Keys.Control))
            {
                Redo();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void timerUpdateStatus_Tick(object sender, EventArgs e)
        {
            string status;
            string title;
            // Each status value is assigned only when it differs from what is shown, so the labels
            // and title don't redraw every tick.
            int iLength = textBoxProgram.TextLength;
            status = iLength.ToString() + " byte";
            title = string.Empty;
            if (!labelByte.Text.Equals(status)) labelByte.Text = status;
            string lineLabel = "Ln";
            // GetLineFromCharIndex is 0-based; a caret on the third line shows "Ln3".
            iLength = textBoxProgram.GetLineFromCharIndex(textBoxProgram.SelectionStart) + 1;
            status = lineLabel + iLength.ToString();
            if (!labelLine.Text.Equals(status)) labelLine.Text = status;
            iLength = ProgramNo;
            switch (iLength)
            {
                case (int)PlcProgNo.Int:
                    title = "Int Plc";
                    break;
                case (int)PlcProgNo.Scan:
                    title = "Scan Plc";
                    break;
                default:
                    title = ProgramNo.ToString() + " : " + Program.Comment;
                    break;
            }
            // The trailing "*" marks unsaved edits; WriteProgram and ReadProgramFromProject clear
            // IsEdited and so remove it.
            if (Program.IsEdited) title += "*";
            if (!Text.Equals(title)) Text = title;
            // ZoomFactor 1.5 becomes 150, the percentage shown by the up-down.
            var zoomFactor = Convert.ToDecimal(textBoxProgram.ZoomFactor) * 100;
            if (zoomFactor != upDownTextRate.Value && !_zoomFactorEditing)
            {
                upDownTextRate.Value = zoomFactor;
            }
        }
        private void buttonCompile_Click(object sender, EventArgs e)
        {

        }
        private void toolStripButtonGoLine_Click(object sender, EventArgs e)
        {
            using (var dialog = new FormInputNumber("Go Line"))
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK) GoLine(dialog.InputNo);
            }
        }
        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            ShowSearchWindow();
        }
        /// <summary>
        /// Searches from the end of the last match, e.g. start 10 and length 3 searches from 13.
        /// With no hit it wraps to the start of the text once and sets _searchWrapped.
        /// </summary>
        private void Search_Next(object sender, FormSearchText.TextSelectedEventArgs e)
        {
            int resultIndex = 0;
            resultIndex = textBoxProgram.Find(e.Text, _prevSelectedRange.start + _prevSelectedRange.length, RichTextBoxFinds.None);
            if (resultIndex < 0)
            {
                resultIndex = textBoxProgram.Find(e.Text, 0, RichTextBoxFinds.None);
                _searchWrapped = true;
            }
            if (resultIndex < 0)
            {
                MessageBox.Show(ExtraString.CanNotFindText);
                return;
            }
            _ignoreTextChange = true;
            textBoxProgram.Select(resultIndex, e.Text.Length);
            _ignoreTextChange = true;
            _prevSelectedRange.start = resultIndex;
            _prevSelectedRange.length = e.Text.Length;
        }
        private void Replace_Next(object sender, FormSearchText.TextChangeEventArgs e)
        {
            int resultIndex = 0;
            string replaceTarget = e.PrevText.ToUpper();
            string wordText = e.AfterText.ToUpper();
            // Both strings are upper-cased to match typed text, which textBoxProgram_KeyPress
            // upper-cases; Find without MatchCase also ignores case.
            resultIndex = textBoxProgram.Find(replaceTarget, _prevSelectedRange.start + _prevSelectedRange.length, RichTextBoxFinds.None);
            // Restarts from the top only if an earlier match or selection exists; with no
            // selection the first search already covered the text from the caret to the end.
            if (resultIndex < 0 && _prevSelectedRange.length > 0)
            {
                resultIndex = textBoxProgram.Find(replaceTarget, 0, RichTextBoxFinds.None);
                _searchWrapped = true;
            }
            if (resultIndex < 0)
            {
                MessageBox.Show(ExtraString.CanNotFindText);
                return;
            }
            StringBuilder strTxt = new StringBuilder(textBoxProgram.Text);
            // Removes e.PrevText.Length characters at the match and inserts the upper-cased
            // replacement: in "A=1", replacing "a" with "b" gives "B=1", with (0, 1) selected and
            // the next search starting at 1.
            strTxt.Remove(resultIndex, e.PrevText.Length);
            strTxt.Insert(resultIndex, wordText);
            textBoxProgram.Text = strTxt.ToString();
            textBoxProgram.Select(resultIndex, e.AfterText.Length);
            _prevSelectedRange.start = resultIndex;
            _prevSelectedRange.length = e.AfterText.Length;
        }
        private void Replace_All(object sender, FormSearchText.TextChangeEventArgs e)
        {
            // string.Replace matches case exactly and leaves the replacement's case unchanged,
            // unlike Replace_Next, which ignores case and upper-cases.
            textBoxProgram.Text = textBoxProgram.Text.Replace(e.PrevText, e.AfterText);
            MessageBox.Show(ExtraString.ReplaceAllComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void textBoxProgram_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-cases each character typed into the box; text set from code or pasted in
            // doesn't pass through here.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
        private void timerUpdateData_Tick(object sender, EventArgs e)
        {
            // A reset stopwatch reads 0, so nothing is copied until an edit restarts it; Reset
            // then stops it, so each burst of typing is copied once, 200 ms after the last
            // keystroke.
            if (_stopWatch.ElapsedMilliseconds >= 200)
            {
                _stopWatch.Reset();
                Program.Text = textBoxProgram.Text;
                Program.CaretPos = textBoxProgram.SelectionStart;
            }
        }
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog
            {
                Document = printDocument,
            };
            if (pd.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
            pd.Dispose();
        }
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the whole text with the form's font at (10, 10); HasMorePages stays false, so
            // the job ends after this one page.
            e.Graphics.DrawString(textBoxProgram.Text, Font, Brushes.Black, 10, 10);
        }
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                WriteProgram();
                MessageBox.Show(ExtraString.ProgramSaveSuccess, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private void FormTextEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.IsEdited)
            {
                // Yes saves and closes, No closes without saving, and Cancel keeps the form open.
                var result = MessageBox.Show(ExtraString.SaveQuestionBeforeClose, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        WriteProgram();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        private void toolStripButtonOpenFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = DefaultFilePath,
            };
            // The filter offers *.txt and *.plc for PLC programs and *.txt and *.mc for the
            // others.
            if (Program.IsPlc) openFileDialog.Filter = "PLC program |*.txt|PLC program|*.plc";
            else openFileDialog.Filter = "MC program |*.txt|MC program|*.mc";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    OpenProgramFromFile(Path.GetDirectoryName(openFileDialog.FileName), Path.GetFileName(openFileDialog.FileName));
                    MessageBox.Show(ExtraString.ProgramOpenComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK);
                    // The remembered folder changes only after the open call returns without
                    // throwing.
                    DefaultFilePath = Path.GetDirectoryName(openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            openFileDialog.Dispose();
        }
        private void upDownTextRate_ValueChanged(object sender, EventArgs e)
        {
            // The up-down shows a percentage: 150 becomes 1.5, and its maximum of 1000 becomes 10.
            var zoomFactor = Decimal.ToSingle(upDownTextRate.Value) / 100;
            if (textBoxProgram.ZoomFactor != zoomFactor)
            {
                // The up-down allows 0, but RichTextBox doesn't accept a zero zoom factor, so 0 is
                // raised to 0.1.
                if (zoomFactor == 0) zoomFactor = 0.1f;
                textBoxProgram.ZoomFactor = zoomFactor;
            }
        }
        private void upDownTextRate_Enter(object sender, EventArgs e)
        {
            _zoomFactorEditing = true;
        }
        private void upDownTextRate_Leave(object sender, EventArgs e)
        {
            _zoomFactorEditing = false;
        }
        /// <summary>
        /// Writes to the workspace and so overwrites the file the project reads; Save As writes
        /// elsewhere through saveAsToolStripMenuItem_Click.
        /// </summary>
        public void WriteProgram()
        {
            // The program number, not IsPlc, picks the folder: the Int and Scan numbers go to the
            // PLC workspace, all others to the MC workspace.
            if (Program.ProgNo == (int)PlcProgNo.Int || Program.ProgNo == (int)PlcProgNo.Scan)
            {
                Program.WriteProgram(McsProject.PlcProgramWorkspacePath, Program.FileName, false);
            }
            else
            {
                Program.WriteProgram(McsProject.McProgramWorkspacePath, Program.FileName, false);
                // The project's own entry for this number rereads the file just written, so it
                // matches the editor.
                McsProject.ProgramList[Program.ProgNo]?.ReadProgram(McsProject.McProgramWorkspacePath, Program.FileName, true);
            }
            // Entries that are TextProgram are also reread through ReadProgramFromProject.
            if (McsProject.ProgramList[Program.ProgNo] is TextProgram listedProgram) ReadProgramFromProject(listedProgram);
            // PLC programs also update their node in the program editor through the form manager.
            if (Program.IsPlc) FormManager.GetFormManager().UpdatePlcNodeInProgramEditor(Program.ProgNo);
            Program.IsEdited = false;
        }
        public void ReadProgramFromProject(TextProgram program)
        {
            string comment = string.Empty;
            string filePath = string.Empty;
            string fileName = string.Empty;
            // For PLC, the file name comes from this editor's Program.Comment, not from the
            // argument's comment, and the argument first reads Program.FileName from the PLC
            // folder.
            if (program.IsPlc)
            {
                filePath = McsProject.PlcProgramWorkspacePath;
                comment = Program.Comment;
                program.ReadProgram(McsProject.PlcProgramWorkspacePath, Program.FileName, true);
            }
            else
            {
                filePath = McsProject.McProgramWorkspacePath;
                // MC programs are stored as "<number>.txt", so program 7 reads "7.txt" from the MC
                // workspace.
                comment = program.ProgNo.ToString();
            }
            program.ReadProgram(filePath, comment + ".txt", true);
            // Clears the edited mark, since the text now matches the file.
            program.IsEdited = false;
        }
        public void WriteProgramToProject(TextProgram program)
        {
            string comment = string.Empty;
            string filePath = string.Empty;
            string fileName = string.Empty;
            if (program.IsPlc)
            {
                filePath = McsProject.PlcProgramWorkspacePath;
                comment = Program.Comment;
                // Reading the file replaces the program's text, so the edited text is kept and put
                // back before the write below.
                string editedText = program.Text;
                program.ReadProgram(McsProject.PlcProgramWorkspacePath, Program.FileName, true);
                program.Text = editedText;
            }
            else
            {
                filePath = McsProject.McProgramWorkspacePath;
                comment = program.ProgNo.ToString();
            }
            // Writes to the same name ReadProgramFromProject reads: "<comment>.txt" for PLC,
            // "<number>.txt" for MC.
            program.WriteProgram(filePath, comment + ".txt", true);
            program.IsEdited = false;
        }
        public void OpenProgramFromFile(string filePath, string fileName)
        {
            try
            {
                // Errors are shown and logged here and not passed on, so callers also see a normal
                // return on failure.
                Program.ReadProgram(filePath, fileName, true);
                // This assignment doesn't set _ignoreTextChange, so TextChanged runs as for any
                // change.
                textBoxProgram.Text = Program.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("TextEditor", ex.Message, (uint)LogLevel.FATAL);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (Program.IsPlc) saveFileDialog.Filter = "PLC program|*.txt|PLC program|*.plc";
            else saveFileDialog.Filter = "MC program|*.txt|MC program|*.mc";
            saveFileDialog.InitialDirectory = DefaultFilePath;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Writes only to the chosen file; the workspace copy and IsEdited are left as
                    // they were.
                    Program.WriteProgram(Path.GetDirectoryName(saveFileDialog.FileName), Path.GetFileName(saveFileDialog.FileName), false);
                    MessageBox.Show(ExtraString.ProgramSaveSuccess, ExtraString.MessageTitleResult, MessageBoxButtons.OK);
                    DefaultFilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            saveFileDialog.Dispose();
        }

        #region EditorWindow implements
        /// <summary>
        /// The interface members forward to the DockContent base, so code holding an EditorWindow
        /// can query, dock, show and close this form.
        /// </summary>
        bool EditorWindow.Disposing => base.Disposing;

        bool EditorWindow.IsDisposed => base.IsDisposed;

        DockState EditorWindow.DockState => base.DockState;

        void EditorWindow.Close()
        {
            base.Close();
        }
        void EditorWindow.Show(DockPanel panel, DockState dockState)
        {
            base.Show(panel, dockState);
        }
        #endregion
    }
}
