/*
 * Shows a project's default parameters as a grid with one row per parameter and one column per
 * axis, and keeps the grid and the shared DefaultParameterList in step. The constructor reads the
 * list from the project's parameter workspace, and Load adds the axis columns, builds the rows,
 * styles them and starts a timer that marks the title with "*" while the list is edited. Cell
 * edits are written back into the list, and the grid is then refreshed from the list. Save, Save
 * As, Ctrl+S and Open move the list to or from files, and closing asks to save unsaved edits.
 */
using MelveNor;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormDefaultParameter : DockContent
    {
        /// <summary>
        /// Kept in a field so that the same delegate instance can be detached and then reattached
        /// each time a text editing control is shown.
        /// </summary>
        private KeyPressEventHandler _gridTextEditingEventHandler;

        public DefaultParameterList ParameterList { get; set; }
        public McsCommunicator McsCommunicator { get; set; }
        public McsProject McsProject { get; set; }
        /// <summary>
        /// Gates row building in InitializeRows and the cell refresh in UpdateCellData; when false,
        /// both leave the grid untouched.
        /// </summary>
        public bool UserMode { get; set; } = true;
        /// <summary>
        /// Starting folder for the Open and Save As dialogs; it is replaced by the folder of each
        /// file that is opened or saved.
        /// </summary>
        public string DefaultFilePath = string.Empty;

        /// <summary>
        /// Allows an optional sign, any number of leading zeros, then at most eight digits.
        /// "-00012345678" matches, "123456789" does not, and "" or "+" alone match, so a half-typed
        /// value is never blocked.
        /// </summary>
        protected Regex EditFormat = new Regex(@"^[\+\-]{0,1}[0]{0,}[0-9]{0,8}$");
        public Color ColorApplyAfterHwReset { get; set; } = Color.FromArgb(140, 80, 10);
        public Color ForeColorNotUsed { get; set; } = Color.FromArgb(150, 150, 150);
        public Color ColorNotUsed { get; set; } = Color.FromArgb(55, 55, 55);

        /// <summary>
        /// The list comes from the project, so edits made here change the project's own list
        /// object. ApplyAll is cleared before reading so that every edit starts out limited to one
        /// axis until the check box is ticked.
        /// </summary>
        public FormDefaultParameter(McsCommunicator mcsDevice, McsProject mcsProject)
        {
            InitializeComponent();

            ParameterList = mcsProject.DefaultParameterList;
            McsCommunicator = mcsDevice;
            McsProject = mcsProject;

            _gridTextEditingEventHandler = new KeyPressEventHandler(gridTextboxEditigingControl_keyPress);
            gridDefaultParameter.DefaultCellStyle.Font = new Font("Arial", 9.0f, FontStyle.Regular);

            ParameterList.ApplyAll = false;
            ReadFromProject();

            // Collapses doubled backslashes in the workspace path so the dialogs get a normal
            // folder path.
            DefaultFilePath = mcsProject.WorkspacePath.Replace("\\\\","\\");

            try
            {
                // Looks for the icon relative to the working directory; if it is missing, the form
                // keeps its default icon, and any load error is only shown to the user.
                FileInfo info = new FileInfo("logo.ico");
                if (info.Exists)
                {
                    Icon = new Icon(info.FullName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Passes null as the file name so the list uses its own file inside the project's
        /// parameter workspace. IsEdited is cleared afterwards so the freshly loaded data does not
        /// count as an edit.
        /// </summary>
        public void ReadFromProject()
        {
            ParameterList.ReadParameters(McsProject.ParameterWorkspacePath, null, McsProject.ProductInfo.Id);
            ParameterList.IsEdited = false;
        }
        /// <summary>
        /// Counterpart of ReadFromProject; clearing IsEdited makes the timer drop the "*" from the
        /// title on its next tick.
        /// </summary>
        public void WriteToProject()
        {
            ParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null, McsProject.ProductInfo.Id);
            ParameterList.IsEdited = false;
        }

        public void SetGridColumnStyle()
        {
            for (int colIndex = 0; colIndex < gridDefaultParameter.Columns.Count; colIndex++)
            {
                gridDefaultParameter.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Themes the tool strip to match the dock panel, so the form must already be shown in a
        /// DockPanel when Load runs.
        /// </summary>
        public void SetToolStripStyle()
        {
            toolStripExtender.SetStyle(toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, DockPanel.Theme);
        }

        /// <summary>
        /// Axis parameters keep combo cells with no drop-down button drawn, and other combo cells
        /// get a flat style.
        /// </summary>
        public void SetGridCellStyle()
        {
            for (int rowItr = 0; rowItr < gridDefaultParameter.Rows.Count; rowItr++)
            {
                ParameterList.GetParameterInfo(gridDefaultParameter[ColumParameterNo.Index, rowItr].Value.ToString());

                for (int colItr = 0; colItr < gridDefaultParameter.Rows[rowItr].Cells.Count; colItr++)
                {
                    DataGridViewComboBoxCell cellCombo = gridDefaultParameter.Rows[rowItr].Cells[colItr] as DataGridViewComboBoxCell;

                    if (cellCombo != null)
                    {
                        if (ParameterList.IsAxis(gridDefaultParameter.Rows[rowItr].Cells[ColumParameterNo.Index].Value.ToString()))
                        {
                            cellCombo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        }
                        else
                        {
                            cellCombo.FlatStyle = FlatStyle.Flat;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colors every cell of a row by the parameter's Use setting, and colors the axis headers
        /// to show which axis columns are in use. Rows whose parameter info is null keep their
        /// current style.
        /// </summary>
        public void UpdateGridColor()
        {

            // The value at [1, 0] is shifted by 2 to skip the number and name columns. For a value
            // of 3, columns 2 to 4 get blue headers and columns from 5 onward get the not-used
            // color.
            int firstUnusedColumn = ParameterList[1, 0].Value + 2;

            for (int rowItr = 0; rowItr < gridDefaultParameter.Rows.Count; rowItr++)
            {
                var info = ParameterList.GetParameterInfo(gridDefaultParameter[ColumParameterNo.Index, rowItr].Value.ToString());

                if (info != null)
                {
                    for (int colItr = 0; colItr < gridDefaultParameter.ColumnCount; colItr++)
                    {
                        switch (info.Use)
                        {
                            case DefaultParameterList.DefaultParamerEnable.ApplyAfterPowerReset:
                                gridDefaultParameter.Rows[rowItr].Cells[colItr].Style.BackColor = ColorApplyAfterHwReset;
                                gridDefaultParameter.Rows[rowItr].Cells[colItr].Style.ForeColor = Color.White;
                                break;

                            case DefaultParameterList.DefaultParamerEnable.NotUsed:
                                gridDefaultParameter.Rows[rowItr].Cells[colItr].Style.BackColor = ColorNotUsed;
                                gridDefaultParameter.Rows[rowItr].Cells[colItr].Style.ForeColor = ForeColorNotUsed;
                                break;

                            default:
                                gridDefaultParameter.Rows[rowItr].Cells[colItr].Style.BackColor = gridDefaultParameter.BackgroundColor;
                                gridDefaultParameter.Rows[rowItr].Cells[colItr].Style.ForeColor = Color.White;
                                break;
                        }
                    }
                }
            }

            for (int x = ColumnParameterName.Index+1; x < gridDefaultParameter.ColumnCount; x++)
            {

                if (x >= firstUnusedColumn)
                {
                    gridDefaultParameter.Columns[x].HeaderCell.Style.BackColor = ColorNotUsed;
                }
                else
                {
                    gridDefaultParameter.Columns[x].HeaderCell.Style.BackColor = Color.FromArgb(40, 80, 180);
                }
            }

          

        }

        /// <summary>
        /// Re-reads every axis cell from the list, with cell i + 2 holding axis i. A cell is
        /// written only when its text differs, so unchanged cells are not reassigned. A null cell
        /// value compares as different and gets filled.
        /// </summary>
        public void UpdateCellData()
        {
            if (UserMode)
            {
                for (int rowItr = 0; rowItr < gridDefaultParameter.Rows.Count; rowItr++)
                {
                    for (int i = 0; i < ParameterList.Axis; i++)
                    {
                        string value = ParameterList[gridDefaultParameter.Rows[rowItr].Cells[ColumParameterNo.Index].Value.ToString(), i];

                        if (!value.Equals(gridDefaultParameter.Rows[rowItr].Cells[i + 2].Value?.ToString()))
                        {
                            gridDefaultParameter.Rows[rowItr].Cells[i + 2].Value = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the one-row legend under the grid, whose cells use the same colors
        /// UpdateGridColor gives to rows. The middle cell keeps the grid's default style, which
        /// matches rows of any other Use value.
        /// </summary>
        public void InitializeExampleGrid()
        {
            gridExample.Rows.Clear();

            gridExample.Rows.Add();

            gridExample[ColumnNotUsed.Index, 0].Value = ExtraString.NotUsed;
            gridExample[ColumnNotUsed.Index, 0].Style.BackColor = ColorNotUsed;
            gridExample[ColumnNotUsed.Index, 0].Style.ForeColor = ForeColorNotUsed;

            gridExample[ColumnApplyAfterReset.Index, 0].Value = ExtraString.ApplyAfterSwReset;

            gridExample[ColumnApplyHwReset.Index, 0].Value = ExtraString.ApplyAfterHwReset;
            gridExample[ColumnApplyHwReset.Index, 0].Style.BackColor = ColorApplyAfterHwReset;
            gridExample[ColumnApplyHwReset.Index, 0].Style.ForeColor = Color.White;

            gridExample.ClearSelection();
        }

        /// <summary>
        /// Cells are added in column order: number, name, then one cell per axis. This works only
        /// because Load adds the axis columns after the two designer columns before calling this.
        /// </summary>
        public void InitializeRows()
        {

            gridDefaultParameter.Rows.Clear();
            

            if (UserMode)
            {
                foreach (var item in ParameterList.GetParameterformats())
                {
                    DataGridViewRow row = new DataGridViewRow();

                    var numberCell = new DataGridViewTextBoxCell();
                    var nameCell = new DataGridViewTextBoxCell();
                    numberCell.Value = item.Number;
                    row.Cells.Add(numberCell);

                    nameCell.Value = item.Name;
                    row.Cells.Add(nameCell);

                    for (int i = 0; i < ParameterList.Axis; i++)
                    {
                        // Every axis cell of a combo parameter is a combo cell filled with the
                        // first element of each item. CellClick relies on this when it checks only
                        // column 2 to tell combo rows from text rows.
                        if (item is DefaultParameterComboInfo)
                        {
                            DefaultParameterComboInfo info = item as DefaultParameterComboInfo;

                            DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();
                            
                            foreach (var dataItem in info.Items)
                            {
                                comboCell.Items.Add(dataItem.Item1);
                            }
                            row.Cells.Add(comboCell);
                        }
                        else
                        {
                            row.Cells.Add(new DataGridViewTextBoxCell());
                        }

                        // Sets the cell value straight from the list, by parameter number and axis
                        // index.
                        row.Cells[i + 2].Value = ParameterList[item.Number, i];
                    }

                    gridDefaultParameter.Rows.Add(row);
                }
                // DoubleBuffered is a protected property of DataGridView, so it is set through
                // reflection to cut flicker on this grid.
                gridDefaultParameter.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gridDefaultParameter, true, null);
            }
        }

        /// <summary>
        /// Does nothing when no list is set. The axis columns must exist before InitializeRows, and
        /// the rows must exist before the style and color passes that walk them.
        /// </summary>
        private void FormDefaultParameter_Load(object sender, EventArgs e)
        {
            if (ParameterList == null)
                return;

            for (int i = 0; i < ParameterList.Axis; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();

                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Headers are numbered from zero: with four axes the columns read Axis0 to Axis3.
                column.HeaderText = "Axis" + i.ToString();
                column.Width = 85;
                gridDefaultParameter.Columns.Add(column);
            }

            InitializeRows();
            
            SetGridColumnStyle();
            
            SetGridCellStyle();
            
            SetToolStripStyle();
            
            UpdateGridColor();
            
            InitializeExampleGrid();
            
            timerCheckEdited.Start();
        }

        /// <summary>
        /// For a parameter that is not per axis, it draws all its axis cells as one merged value.
        /// Every axis cell is filled with its back color, only column 2 also draws the centered
        /// text, and just the bottom grid line is drawn, plus the right edge on the last column.
        /// Handled stops the default painting for those cells.
        /// </summary>
        private void gridDefaultParameter_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header rows come with index -1 and are left to the default painting.
            if (e.RowIndex < 0 || e.RowIndex >= gridDefaultParameter.Rows.Count)
                return;

            if (!ParameterList.IsAxis(gridDefaultParameter.Rows[e.RowIndex].Cells[ColumParameterNo.Index].Value.ToString()))
            {
                if (e.ColumnIndex >= 2 && e.ColumnIndex <= gridDefaultParameter.Columns.Count)
                {

                    Rectangle rect = e.CellBounds;
                    rect.Height = e.CellBounds.Height;

                    using (SolidBrush backgroundBrush = new SolidBrush(e.CellStyle.BackColor))
                    using (SolidBrush textBrush = new SolidBrush(e.CellStyle.ForeColor))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, rect);

                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    }

                    if (e.ColumnIndex == 2)
                    {
                        using (SolidBrush backgroundBrush = new SolidBrush(e.CellStyle.BackColor))
                        using (SolidBrush textBrush = new SolidBrush(e.CellStyle.ForeColor))
                        {
                            e.Graphics.FillRectangle(backgroundBrush, rect);

                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                            e.Graphics.DrawString(e.Value.ToString(), gridDefaultParameter.DefaultCellStyle.Font, textBrush, rect, format);
                        }
                    }

                    using (Pen backgroundPen = new Pen((sender as DataGridView).GridColor))
                    {
                        e.Graphics.DrawLine(backgroundPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);

                        if (e.ColumnIndex == (sender as DataGridView).ColumnCount - 1)
                        {
                            e.Graphics.DrawLine(backgroundPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                        }
                    }

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clicks on headers and on the number and name columns do nothing. For other cells it
        /// moves the current cell to the single visible value of a non-axis row and opens combo
        /// cells for editing at once.
        /// </summary>
        private void gridDefaultParameter_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex < 0)
            {
                return;
            }


            // Only column 2 is checked, since every axis cell in a row has the same cell type.
            DataGridViewComboBoxCell combo = gridDefaultParameter.Rows[e.RowIndex].Cells[2] as DataGridViewComboBoxCell;

            //파라미터 번호
            if (e.ColumnIndex == ColumParameterNo.Index || e.ColumnIndex == ColumnParameterName.Index )
            {
                return;
            }

            //축이 아니라면, 첫 컬럼으로 셀 이동
            if (!ParameterList.IsAxis(gridDefaultParameter.Rows[e.RowIndex].Cells[ColumParameterNo.Index].Value.ToString()))
            {
                if (gridDefaultParameter.CurrentCell != gridDefaultParameter.Rows[e.RowIndex].Cells[2])
                {
                    gridDefaultParameter.CurrentCell = gridDefaultParameter.Rows[e.RowIndex].Cells[2];
                }
            }


            //콤보박스 열기
            if (combo != null)
            {
                gridDefaultParameter.BeginEdit(true);
            }

            //콤보 드롭다운 펼침
            if (combo != null && !ParameterList.IsAxis(gridDefaultParameter.Rows[e.RowIndex].Cells[ColumParameterNo.Index].Value.ToString()))
            {

                // Makes the drop-down span the shown axis area. With displayed widths 60 + 200 + 4
                // × 85 = 600, the list is 340 wide.
                int dropDownListSize = gridDefaultParameter.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed) - gridDefaultParameter.Columns[0].Width - gridDefaultParameter.Columns[1].Width;
                combo.DropDownWidth = dropDownListSize;

                DataGridViewComboBoxEditingControl editControl = gridDefaultParameter.EditingControl as DataGridViewComboBoxEditingControl;

                if (editControl != null)
                {
                    editControl.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Ends the edit as soon as a combo selection changes, so CellEndEdit stores the choice in
        /// the list without waiting for the user to leave the cell.
        /// </summary>
        private void gridDefaultParameter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gridDefaultParameter.CurrentCell is DataGridViewComboBoxCell)
            {
                gridDefaultParameter.EndEdit();
            }
        }

        private void gridDefaultParameter_Scroll(object sender, ScrollEventArgs e)
        {
            // The first row's cells are repainted and any edit is ended when the grid scrolls. Mono
            // also raises Scroll while the grid is resized before its rows exist.
            for (int i = 0; (sender as DataGridView).RowCount > 0 && i < (sender as DataGridView).ColumnCount; i++)
            {
                (sender as DataGridView).InvalidateCell(i, 0);
            }

            // Commits any open edit, so its value goes through CellEndEdit into the list.
            gridDefaultParameter.EndEdit();
        }

        /// <summary>
        /// Stores the edited text in the list for axis column - 2, then refreshes all cells from
        /// the list so the grid shows whatever the list now holds.
        /// </summary>
        private void gridDefaultParameter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            if (gridDefaultParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                ParameterList[gridDefaultParameter.Rows[e.RowIndex].Cells[ColumParameterNo.Index].Value.ToString(),e.ColumnIndex - 2] 
                    = gridDefaultParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }
            UpdateCellData();

            // 축개수 변경해줬다면 칼럼 컬러 변경
            if (gridDefaultParameter[ColumParameterNo.Index, e.RowIndex].Value.Equals("1"))
            {
                // The header colors depend on the list value read in UpdateGridColor, so they are
                // recomputed after parameter "1" is edited.
                UpdateGridColor();
            }

        }

        /// <summary>
        /// EndEdit comes first so a value still being typed reaches the list before it is written
        /// to the project.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                gridDefaultParameter.EndEdit();
                WriteToProject();

                MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the list to a chosen XML file, split into folder and file name. The project file
        /// is left as it is, and IsEdited is not cleared, so the title keeps its "*".
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "xml|*.xml";
                dialog.InitialDirectory = DefaultFilePath;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        gridDefaultParameter.EndEdit();
                        ParameterList.WriteParameters(Path.GetDirectoryName(dialog.FileName), Path.GetFileName(dialog.FileName), McsProject.ProductInfo.Id);

                        MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK);

                        DefaultFilePath = Path.GetDirectoryName(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The grid reuses its editing control, so detaching first keeps the key handler attached
        /// only once.
        /// </summary>
        private void gridDefaultParameter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                e.Control.KeyPress -= _gridTextEditingEventHandler;
                e.Control.KeyPress += _gridTextEditingEventHandler;
            }
        }

        /// <summary>
        /// Builds the text as it would look after the key press, with the key replacing the
        /// selection, and rejects the key if that text fails EditFormat. With "123" and the caret
        /// at the end, "a" gives "123a" and is rejected. Backspace is always let through.
        /// </summary>
        private void gridTextboxEditigingControl_keyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Back))
                return;

            DataGridViewTextBoxEditingControl controller = gridDefaultParameter.EditingControl as DataGridViewTextBoxEditingControl;

            if (controller == null)
                return;

            StringBuilder str = new StringBuilder(gridDefaultParameter.EditingControl?.Text);

            str.Remove(controller.SelectionStart, controller.SelectionLength);
            str.Insert(controller.SelectionStart, e.KeyChar);

            if (!EditFormat.IsMatch(str.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// XML files are checked against the product id first: a mismatch or obsolete file needs OK
        /// to continue, and an invalid format stops the load. .par files skip this check. The list
        /// is then read from the file and the grid refreshed, and a .par load ends with an extra
        /// notice.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Starts as OK so a load proceeds when no check ran or the check raised no case.
            DialogResult result = DialogResult.OK;

            try
            {
                openFileDialog.InitialDirectory = DefaultFilePath;
                openFileDialog.Filter = "xml|*.xml|Emotion parameter(.par) |*.par";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (Path.GetExtension(openFileDialog.FileName).Equals(".xml"))
                    {
                        switch (ParameterList.CheckFileValidation(Path.GetDirectoryName(openFileDialog.FileName), Path.GetFileName(openFileDialog.FileName), McsProject.ProductInfo.Id))
                        {
                            case McsFileFormatErrorCode.McsFileAxisMismatch:
                                result = MessageBox.Show(this, ExtraString.LoadFileAxisMimatchQuestion, ExtraString.WarningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                break;
                            case McsFileFormatErrorCode.McsFileControllerMismatch:
                                result = MessageBox.Show(this, ExtraString.LoadFileControllerMismatchQuestion, ExtraString.WarningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                break;
                            case McsFileFormatErrorCode.McsFileObsolete:
                                result = MessageBox.Show(this, ExtraString.LoadFileObsoleteQuestion, ExtraString.WarningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                break;
                            case McsFileFormatErrorCode.McsFileInvalidFormat:
                                result = MessageBox.Show(this, ExtraString.LoadFileInvalidFormat, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                        }
                    }

                    // Reached with a value other than OK only when the user pressed Cancel on one
                    // of the warnings.
                    if (result != DialogResult.OK)
                    {
                        MessageBox.Show(ExtraString.Cancel, "Info", MessageBoxButtons.OK);
                        return;
                    }

                    ParameterList.ReadParameters(Path.GetDirectoryName(openFileDialog.FileName), Path.GetFileName(openFileDialog.FileName), McsProject.ProductInfo.Id);
                    UpdateCellData();

                    if (Path.GetExtension(openFileDialog.FileName).Equals(".par"))
                    {
                        MessageBox.Show(ExtraString.DefaultParamParFileWarning, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(ExtraString.CompleteOpenParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK);
                    }

                    DefaultFilePath = Path.GetDirectoryName(openFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and also logged, and the finally block disposes the dialog on
                // every path, including the early returns.
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("DefaultParameterWindow", ex.Message, (uint)Logger.LogMessageType.ERROR);
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Passes the check box state to the list; how ApplyAll affects edits is decided inside the
        /// list.
        /// </summary>
        private void checkApplyAllAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (ParameterList != null)
            {
                ParameterList.ApplyAll = checkApplyAllAxis.Checked;
            }
        }

        /// <summary>
        /// Runs every 500 ms and adds or removes a trailing "*" on the title to follow the list's
        /// IsEdited flag, so a title that already ends in "*" is never changed twice.
        /// </summary>
        private void timerCheckEdited_Tick(object sender, EventArgs e)
        {
            if (ParameterList != null)
            {
                if (Text.EndsWith("*"))
                {
                    if (!ParameterList.IsEdited)
                    {
                        Text = Text.Substring(0, Text.Length - 1);
                    }
                }
                else
                {
                    if (ParameterList.IsEdited)
                    {
                        Text = Text + "*";
                    }
                }
            }
        }

        /// <summary>
        /// Behaves like the Save menu item, but shows errors with an error icon.
        /// </summary>
        private void toolStripSplitButtonSave_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                gridDefaultParameter.EndEdit();
                WriteToProject();

                MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ctrl+S commits the edit and saves to the project with no message, and the key is still
        /// passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == (Keys.S | Keys.Control))
            {
                gridDefaultParameter.EndEdit();
                WriteToProject();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reloads the list from the project and refreshes the cell values; rows and columns are
        /// not rebuilt, so a change in parameter or axis count is not shown.
        /// </summary>
        public void UpdateUi()
        {
            ReadFromProject();
            UpdateCellData();
        }

        /// <summary>
        /// ApplyAll is reset whether or not the form closes. "No" only clears IsEdited, so the
        /// edited values stay in the project's list object without being written. "Cancel" keeps
        /// the form open.
        /// </summary>
        private void FormDefaultParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            ParameterList.ApplyAll = false;

            if (ParameterList.IsEdited)
            {
                switch(MessageBox.Show(ExtraString.SaveQuestionBeforeClose, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel ))
                {
                    case DialogResult.Yes:
                        WriteToProject();
                        break;
                    case DialogResult.No:
                        ParameterList.IsEdited = false;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps the legend unselected so the selection highlight never covers its sample colors.
        /// </summary>
        private void gridExample_SelectionChanged(object sender, EventArgs e)
        {
            gridExample.ClearSelection();
        }
    }
}
