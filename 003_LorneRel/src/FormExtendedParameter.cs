/*
 * Shows a project's extended parameters in a virtual-mode grid as a docked window, and lets the
 * user edit, open and save them. The constructor binds to the project's parameter list and reads
 * it from the project's parameter folder. Load then builds one row per parameter and one column
 * per axis, and starts a timer. The grid stores no values of its own: CellValueNeeded reads each
 * cell from ParameterList.Values and CellValuePushed writes it back, with rows offset by
 * StartAddress and columns offset by 2. Values.IsEdited is the shared dirty flag: the timer
 * mirrors it as a trailing asterisk on the title, and saving, reloading or discarding on close
 * clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;
using System.Text.RegularExpressions;

namespace LorneRel
{
    public partial class FormExtendedParameter : DockContent
    {
        /// <summary>
        /// Assigned from mcsProject.ExtendedParameterList, so the form and the project work on the
        /// same list object.
        /// </summary>
        protected MelveNor.ExtendedParameterList ParameterList;
        public Font NameCellFont { get; private set; } = new Font("arial", 9, FontStyle.Bold);
        public Font DefaultCellFont { get; private set; } = new Font("arial", 9, FontStyle.Regular);
        protected KeyPressEventHandler CellKeyPressEventHandler;
        protected MelveNor.McsCommunicator McsCommunicator;
        protected McsProject McsProject;
        protected DataGridViewCell ContextCell;
        protected ExtendedParameterInfo ContextParamInfo;

        /// <summary>
        /// Accepts an optional single sign, then any number of leading zeros, then at most eight
        /// other digits. For example "000012345678" passes, "123456789" fails, and an empty string
        /// or a lone "+" also passes.
        /// </summary>
        protected Regex EditFormat = new Regex(@"^[\+\-]{0,1}[0]{0,}[0-9]{0,8}$");
        /// <summary>
        /// Starting folder for the open and save-as dialogs; it moves to the folder of the last
        /// successful open or save-as.
        /// </summary>
        public string DefaultFilePath = string.Empty;

        public FormExtendedParameter(MelveNor.McsCommunicator mcsCommunicator, McsProject mcsProject)
        {
            InitializeComponent();

            McsProject = mcsProject;
            ParameterList = mcsProject.ExtendedParameterList;
            McsCommunicator = mcsCommunicator;
            gridExtendedParameter.Font = DefaultCellFont;
            // Each doubled backslash becomes a single one, so a path stored with escaped
            // separators can be used as a dialog folder.
            DefaultFilePath = mcsProject.WorkspacePath.Replace(@"\\", @"\");

            // Reads the values before the form is shown, so the first paint of the grid already
            // has data.
            this.ReadParameterFromProject();

            try
            {
                // The relative name resolves against the current working directory; if loading
                // fails, the error is shown and the form keeps its default icon.
                FileInfo iconFi = new FileInfo("logo.ico");
                if (iconFi.Exists)
                {
                    this.Icon = new Icon(iconFi.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void ReadParameterFromProject()
        {
            // Reads and writes both pass the project's parameter folder with a null file name, so
            // they target the same location; clearing IsEdited makes the freshly loaded values
            // count as unchanged.
            ParameterList.ReadParameters(this.McsProject.ParameterWorkspacePath, null);
            ParameterList.Values.IsEdited = false;
        }

        public void WriteParameterToProject()
        {
            ParameterList.WriteParameters(this.McsProject.ParameterWorkspacePath, null);
            ParameterList.Values.IsEdited = false;
        }

        public void SetToolStripStyle()
        {
            // Uses this.DockPanel.Theme, so the form must already be attached to a dock panel;
            // Load is where this is called.
            this.toolStripExtender.SetStyle(toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, this.DockPanel.Theme);
        }

        /// <summary>
        /// Appends one column per axis after the two designer columns, so grid column c maps to
        /// axis c - 2. It then adds one row per parameter: with StartAddress 100, row 3 shows
        /// number 103.
        /// </summary>
        public void InitGrid()
        {
            for (int i = 0; i < ParameterList.Axis; i++)
            {
                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = string.Format("Axis{0}", i);
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.gridExtendedParameter.Columns.Add(column);
                column.DefaultCellStyle.Font = DefaultCellFont;
                column.Width = 75;
            }

            for (int i = 0; i < ParameterList.Count; i++)
            {
                gridExtendedParameter.Rows.Add();
                int actualNumber = ParameterList.StartAddress + i;
                string no = ParameterList.Formats[actualNumber]?.Name;
                // A missing format or an empty name both fall back to the same placeholder that
                // CellValueNeeded uses.
                if (no == string.Empty || no == null)
                {
                    no = "Ext.Parameter";
                }

                gridExtendedParameter.Rows[i].Cells[0].Value = actualNumber.ToString();
                gridExtendedParameter.Rows[i].Cells[1].Value = no;
            }

            // DataGridView.DoubleBuffered is not public, so reflection is needed to turn it on and
            // reduce repaint flicker while scrolling.
            var propertyInfo = gridExtendedParameter.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            propertyInfo.SetValue(gridExtendedParameter, true, null);


        }

        /// <summary>
        /// Only the name column gets a per-cell font (bold); the number column and the axis columns
        /// keep their inherited styles.
        /// </summary>
        public void SetGridStyle()
        {
            for (int rowIdx = 0; rowIdx < gridExtendedParameter.RowCount; rowIdx++)
            {
                for (int colIdx = 0; colIdx < gridExtendedParameter.ColumnCount; colIdx++)
                {
                    Font fnt = null;

                    switch (colIdx)
                    {
                        case 0:
                            break;

                        case 1:
                            fnt = NameCellFont;
                            break;
                    }

                    if (fnt != null)
                    {
                        gridExtendedParameter[colIdx, rowIdx].Style.Font = fnt;
                    }
                }
            }
        }

        private void FormExtendedParameter_Load(object sender, EventArgs e)
        {
            // Without a parameter list there is nothing to lay out, so the grid, the key filter
            // and the timer are all skipped.
            if (ParameterList == null)
            {
                return;
            }

            this.SetToolStripStyle();

            this.InitGrid();
            this.SetGridStyle();

            // Kept in a field so that EditingControlShowing can remove and re-add this exact
            // delegate instance.
            CellKeyPressEventHandler = new KeyPressEventHandler(gridExtendedParameter_KeyPress);

            this.timerCheckEdit.Start();

            // Axis columns set their own column font in InitGrid and name cells have a cell font,
            // so this 10-point font mainly reaches the number column.
            this.gridExtendedParameter.DefaultCellStyle.Font = new Font("Arial", 10);
        }

        private void gridExtendedParameter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (gridExtendedParameter.CurrentCell is DataGridViewTextBoxCell)
            {
                // The grid reuses one editing TextBox across cells, so removing the handler before
                // adding it keeps exactly one subscription however many edits start.
                e.Control.KeyPress -= CellKeyPressEventHandler;
                e.Control.KeyPress += CellKeyPressEventHandler;
            }
        }

        /// <summary>
        /// Builds the text as it would look after this keystroke, with the selection replaced by
        /// the typed character, and swallows the key if the result fails EditFormat. For example,
        /// "1234" with "23" selected and "x" typed gives "1x4", so the key is rejected. Backspace
        /// always passes.
        /// </summary>
        private void gridExtendedParameter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Back))
            {
                return;
            }

            DataGridViewTextBoxEditingControl textBox = this.gridExtendedParameter.EditingControl as DataGridViewTextBoxEditingControl;
            if (textBox == null)
            {
                return;
            }

            StringBuilder sb = new StringBuilder(gridExtendedParameter.EditingControl.Text);
            sb.Remove(textBox.SelectionStart, textBox.SelectionLength);
            sb.Insert(textBox.SelectionStart, e.KeyChar);

            if (!EditFormat.IsMatch(sb.ToString()))
            {
                e.Handled = true;
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell that is still in edit mode, through CellValuePushed, so the value
                // being typed is included in the write.
                this.gridExtendedParameter.EndEdit();
                this.WriteParameterToProject();
                MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "parameter xml file|*.xml";
            fileDialog.InitialDirectory = DefaultFilePath;
            try
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Splits the chosen path into folder and file name, the two arguments
                    // WriteParameters takes.
                    ParameterList.WriteParameters(Path.GetDirectoryName(fileDialog.FileName), Path.GetFileName(fileDialog.FileName));
                    MessageBox.Show(ExtraString.SaveAsComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DefaultFilePath = Path.GetDirectoryName(fileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                fileDialog.Dispose();
            }
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "parameter(*.xml)|*.xml|par files (*.par)|*.par";
            fileDialog.InitialDirectory = DefaultFilePath;
            try
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Loads into the same list the grid reads from, and Invalidate makes the
                    // virtual grid query every visible cell again. Unlike
                    // ReadParameterFromProject, this path does not reset IsEdited.
                    ParameterList.ReadParameters(Path.GetDirectoryName(fileDialog.FileName), Path.GetFileName(fileDialog.FileName));
                    this.gridExtendedParameter.Invalidate();
                    MessageBox.Show(ExtraString.CompleteOpenParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DefaultFilePath = Path.GetDirectoryName(fileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                fileDialog.Dispose();
            }
        }

        /// <summary>
        /// Records the clicked cell and its format, looked up by parameter number and by axis
        /// (column minus 2), for editToolStripMenuItem_Click. The Edit item is enabled only when
        /// that format has at least one ParamItem.
        /// </summary>
        private void gridExtendedParameter_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            this.ContextParamInfo = this.ParameterList.Formats[e.RowIndex + this.ParameterList.StartAddress, e.ColumnIndex - 2];
            this.ContextCell = this.gridExtendedParameter[e.ColumnIndex, e.RowIndex];
            if (this.ContextParamInfo != null && this.ContextParamInfo.ParamItems != null && this.ContextParamInfo.ParamItems.Count > 0)
            {
                this.contextMenuGrid.Items[0].Enabled = true;
            }
            else
            {
                this.contextMenuGrid.Items[0].Enabled = false;
            }
        }

        /// <summary>
        /// Mono's DataGridView never raises CellContextMenuStripNeeded, so a right click picks the
        /// context cell the same way before the context menu opens.
        /// </summary>
        private void gridExtendedParameter_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                gridExtendedParameter_CellContextMenuStripNeeded(sender, new DataGridViewCellContextMenuStripNeededEventArgs(e.ColumnIndex, e.RowIndex));
            }
        }

        /// <summary>
        /// Axis cells format 42 as "00000042" and -42 as " -00000042", because the negative section
        /// includes a literal space. Zero uses the first section, and a null value shows
        /// "00000000".
        /// </summary>
        private void gridExtendedParameter_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int index = 0;
            string name;
            switch (e.ColumnIndex)
            {
                case 0:
                    index = e.RowIndex + ParameterList.StartAddress;
                    e.Value = index.ToString();
                    break;
                case 1:
                    index = e.RowIndex + ParameterList.StartAddress;
                    name = ParameterList.Formats[index]?.Name;
                    if (name == null || name == string.Empty)
                    {
                        name = "Ext.Parameter";
                    }
                    e.Value = name;
                    break;
                default:
                    e.Value = ParameterList.Values[e.RowIndex + ParameterList.StartAddress, e.ColumnIndex - 2]?.ToString("00000000; -00000000") ?? "00000000";
                    break;
            }
        }

        private void gridExtendedParameter_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Text that EditFormat allows but int.TryParse rejects, such as "+" or an empty
            // string, is ignored, so the cell shows the stored value again.
            if (e.Value == null)
                return;

            int insertValue;
            switch (e.ColumnIndex)
            {
                case 0:
                case 1:
                    break;

                default:
                    if (int.TryParse(e.Value.ToString(), out insertValue))
                    {
                        this.ParameterList.Values[e.RowIndex + this.ParameterList.StartAddress, e.ColumnIndex - 2] = insertValue;
                    }
                    break;
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ContextCell != null && this.ContextParamInfo != null && this.ContextParamInfo.ParamItems != null && this.ContextParamInfo.ParamItems.Count > 0)
            {
                using (FormEditExtendedParameterCell form = new FormEditExtendedParameterCell(this.ParameterList, this.ContextParamInfo))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Stores the dialog result at the format's own ActualNumber and Axis, not
                        // at the clicked grid coordinates, then repaints only the clicked cell.
                        this.ParameterList.Values[this.ContextParamInfo.ActualNumber, this.ContextParamInfo.Axis] = form.Data;
                        this.gridExtendedParameter.InvalidateCell(this.ContextCell.ColumnIndex, this.ContextCell.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Every 400 ms it adds or removes one trailing asterisk so the title follows IsEdited.
        /// Checking for an existing asterisk first keeps it from piling up.
        /// </summary>
        private void timerCheckEdit_Tick(object sender, EventArgs e)
        {
            if (this.ParameterList != null)
            {
                if (this.Text.EndsWith("*") == true)
                {
                    if (this.ParameterList.Values.IsEdited == false)
                    {
                        this.Text = this.Text.Substring(0, this.Text.Length - 1);
                    }
                }
                else
                {
                    if (this.ParameterList.Values.IsEdited == true)
                    {
                        this.Text = this.Text + "*";
                    }
                }
            }
        }

        /// <summary>
        /// Reloads from the project folder, which drops any unsaved edits and clears IsEdited, then
        /// repaints every cell.
        /// </summary>
        public void UpdateUi()
        {
            this.ReadParameterFromProject();
            this.gridExtendedParameter.Invalidate();
        }

        private void FormExtendedParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves to the project, No drops the edit flag so the form closes without saving,
            // and Cancel keeps the form open.
            if (this.ParameterList.Values.IsEdited == true)
            {
                switch (MessageBox.Show(ExtraString.SaveQuestionBeforeClose, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        this.WriteParameterToProject();
                        break;

                    case DialogResult.No:
                        this.ParameterList.Values.IsEdited = false;
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
    }
}
