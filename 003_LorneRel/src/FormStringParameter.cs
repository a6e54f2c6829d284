/*
 * Shows a project's string parameters in a docked, virtual-mode grid where only the data column
 * can be edited, and saves them back to the project workspace or to a file the user picks. The
 * constructor binds the project's StringParameterList and loads it from the workspace. On Load the
 * grid gets one empty row per parameter, and CellValueNeeded and CellValuePushed move every value
 * between grid and list, with row i mapped to list index i + StartAddress. A timer copies the
 * list's IsEdited flag into a trailing "*" on the window title. Closing while IsEdited is set asks
 * whether to save first.
 */
using MelveNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormStringParameter : DockContent
    {
        #region Fields

        /// <summary>
        /// Matches the whole prospective cell text, allowing only whitespace, uppercase letters and
        /// digits, up to ParameterList.Length characters; with Length 8 the pattern is
        /// ^[\sA-Z0-9]{0,8}$, so "AB 12" passes and "AB-1" fails.
        /// </summary>
        public Regex EditFormat;
        protected StringParameterList ParameterList;
        protected McsProject McsProject;
        /// <summary>
        /// Stored once so the remove-then-add pair in EditingControlShowing refers to this one
        /// handler.
        /// </summary>
        protected KeyPressEventHandler CellKeyPressEventHandler;
        protected McsCommunicator McsCommunicator;

        /// <summary>
        /// Starting folder for the open and save-as dialogs; after each successful open or save-as
        /// it becomes that file's folder.
        /// </summary>
        public string DefaultFilePath = string.Empty;
        #endregion

        #region Constructor
        public FormStringParameter(McsCommunicator mcsCommunicator, McsProject mcsProject)
        {
            InitializeComponent();

            // Must be set before EditFormat is built, because the regex takes its maximum length
            // from this list.
            ParameterList = mcsProject.StringParameterList;

            McsCommunicator = mcsCommunicator;
            McsProject = mcsProject;

            // Edit validation
            EditFormat = new Regex(String.Format(@"^[\sA-Z0-9]{{0,{0}}}$", ParameterList.Length));
            CellKeyPressEventHandler = gridStringParameter_KeyPress;

            // Collapses doubled backslashes into single ones so the dialogs get a usable folder.
            DefaultFilePath = mcsProject.WorkspacePath.Replace(@"\\", @"\");
            // A failed load is shown and logged but does not stop construction, so the window
            // still opens with whatever the list already holds.
            try
            {
                ReadParameterFromProject();
            }
            catch (Exception exception)
            {
                var message = String.Format(ExtraString.ParameterOpenFail, exception.Message);
                MessageBox.Show(message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("String parameter window", message, (uint)LogLevel.ERROR);
            }

            try
            {
                // Relative name, resolved against the current working directory; if the file is
                // absent the form keeps its default icon.
                var fileInfoIcon = new FileInfo("logo.ico");

                if (fileInfoIcon.Exists)
                {
                    Icon = new Icon(fileInfoIcon.FullName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Reads from the project's parameter workspace path with a null file name, then clears
        /// IsEdited so the freshly loaded values do not show as unsaved.
        /// </summary>
        public void ReadParameterFromProject()
        {
            ParameterList.ReadParameters(McsProject.ParameterWorkspacePath, null);
            ParameterList.Values.IsEdited = false;
        }

        /// <summary>
        /// Clearing IsEdited after the write lets the timer drop the "*" and stops the close
        /// prompt.
        /// </summary>
        public void WriteParameterToProject()
        {
            ParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null);
            ParameterList.Values.IsEdited = false;
        }

        /// <summary>
        /// In virtual mode the rows hold no data; each one only gives CellValueNeeded an index to
        /// ask for. The 9pt font here replaces the 12pt set in the designer.
        /// </summary>
        public void InitGrid()
        {
            gridStringParameter.DefaultCellStyle.Font = new Font(@"Arial", 9, FontStyle.Regular);

            for (var i = 0; i < ParameterList.Count; i++)
            {
                gridStringParameter.Rows.Add();
            }

            // DoubleBuffered is not public on DataGridView, so it is set through reflection.
            gridStringParameter.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(gridStringParameter, true, null);
        }

        public void SetToolStripStyle()
        {
            toolStripExtender.SetStyle(toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, DockPanel.Theme);
        }
        #endregion

        #region Event Cell

        /// <summary>
        /// Adds StartAddress to the row index: with StartAddress 100, row 3 reads list index 103
        /// and column 0 shows "103". A missing format or an empty name shows "Str.Parameter", and a
        /// null or whitespace-only value shows as blank.
        /// </summary>
        private void gridStringParameter_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var actualIndex = 0;

            actualIndex = e.RowIndex + ParameterList.StartAddress;

            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = actualIndex.ToString();

                    break;

                case 1:
                    var name = ParameterList.Formats[actualIndex]?.Name;

                    if (name == null || name == string.Empty)
                    {
                        name = @"Str.Parameter";
                    }

                    e.Value = name;

                    break;

                default:
                    if (string.IsNullOrWhiteSpace(ParameterList.Values[actualIndex]))
                    {
                        e.Value = String.Empty;
                        break;
                    }
                    e.Value = ParameterList.Values[actualIndex];

                    break;
            }
        }
        #endregion

        #region Form Event

        /// <summary>
        /// Rows must exist before the grid asks for values; the toolbar style reads
        /// DockPanel.Theme, so it needs the form to already sit in a DockPanel.
        /// </summary>
        private void FormStringParameter_Load(object sender, EventArgs e)
        {
            InitGrid();
            timerCheckEdit.Start();
            SetToolStripStyle();
        }

        /// <summary>
        /// Only the data column writes back, using the same row + StartAddress mapping; a null
        /// value is stored as null.
        /// </summary>
        private void gridStringParameter_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0:
                    break;

                case 1:
                    break;

                default:
                    ParameterList.Values[e.RowIndex + ParameterList.StartAddress] = e.Value?.ToString();
                    break;
            }
        }
        #endregion

        #region Toolstrip Event

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited so its pushed value is part of the write.
                gridStringParameter.EndEdit();
                WriteParameterToProject();
                MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes to the chosen folder and file name through WriteParameters directly, not
        /// WriteParameterToProject, so IsEdited is not cleared here.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = @"parameter xml file|*.xml";
            saveFileDialog.InitialDirectory = DefaultFilePath;

            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    gridStringParameter.EndEdit();
                    ParameterList.WriteParameters(Path.GetDirectoryName(saveFileDialog.FileName), Path.GetFileName(saveFileDialog.FileName));
                    MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DefaultFilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                saveFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Loads the chosen .xml or .par file into the same list; Invalidate makes the grid ask for
        /// every visible value again.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = @"parameter xml file|*.xml|String parameter par file(*.par)|*.par";
            openFileDialog.InitialDirectory = DefaultFilePath;

            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ParameterList.ReadParameters(Path.GetDirectoryName(openFileDialog.FileName), Path.GetFileName(openFileDialog.FileName));
                    gridStringParameter.Invalidate();
                    MessageBox.Show(ExtraString.CompleteOpenParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DefaultFilePath = Path.GetDirectoryName(openFileDialog.FileName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }
        #endregion

        #region Etc

        /// <summary>
        /// Backspace always passes. A lowercase key is changed to uppercase before the check. The
        /// check builds the text as it would look with the selection replaced by the key: text "AB"
        /// with the selection at 1, length 1, and key 'c' gives "AC". If that text fails
        /// EditFormat, Handled drops the key.
        /// </summary>
        private void gridStringParameter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Back))
            {
                return;
            }

            if (Char.IsLower(e.KeyChar))
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }

            if (!(gridStringParameter.EditingControl is DataGridViewTextBoxEditingControl editControl))
            {
                return;
            }

            var currentText = new StringBuilder(gridStringParameter.EditingControl.Text);

            currentText.Remove(editControl.SelectionStart, editControl.SelectionLength);
            currentText.Insert(editControl.SelectionStart, e.KeyChar);

            if (!EditFormat.IsMatch(currentText.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same editing control can be shown again for other cells, so the handler is removed
        /// before it is added to keep one subscription.
        /// </summary>
        private void gridStringParameter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (gridStringParameter.CurrentCell is DataGridViewTextBoxCell)
            {
                e.Control.KeyPress -= CellKeyPressEventHandler;
                e.Control.KeyPress += CellKeyPressEventHandler;
            }
        }

        /// <summary>
        /// Appends a single "*" while the list is edited and strips it once the flag clears; the
        /// early return keeps one change per tick.
        /// </summary>
        private void timerCheckEdit_Tick(object sender, EventArgs e)
        {
            if (ParameterList != null)
            {
                if (Text.EndsWith(@"*"))
                {
                    if (!ParameterList.Values.IsEdited)
                    {
                        Text = Text.Substring(0, Text.Length - 1);
                    }

                    return;
                }

                if (ParameterList.Values.IsEdited)
                {
                    Text = Text + @"*";
                }
            }
        }

        /// <summary>
        /// Reloads from the project, which replaces unsaved values in the list, then redraws the
        /// grid.
        /// </summary>
        public void UpdateUi()
        {
            ReadParameterFromProject();
            gridStringParameter.Invalidate();
        }

        /// <summary>
        /// Yes writes to the project, No clears the flag and discards the edits, and Cancel keeps
        /// the window open.
        /// </summary>
        private void FormStringParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ParameterList.Values.IsEdited)
            {
                var result = MessageBox.Show(ExtraString.SaveQuestionBeforeClose, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel);

                switch (result)
                {
                    case DialogResult.Yes:
                        WriteParameterToProject();
                        break;

                    case DialogResult.No:
                        ParameterList.Values.IsEdited = false;
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #endregion
    }
}
