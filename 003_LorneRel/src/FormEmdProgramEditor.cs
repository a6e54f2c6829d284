using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    [System.ComponentModel.DesignerCategory("Form")]
    public partial class FormEmdProgramEditor : FormProgramEditor, EditorWindow
    {
        protected MelveNor.McsCommunicator McsCommunicator;
        public MelveNor.EmdProgram EmdProgram { get; private set; }
        protected string[] CommandArr;

        public McsProject McsProject;
        public string DefaultFilePath { get; set; }
        public override bool IsEdited { get => ((MelveNor.McsProgram)EmdProgram).IsEdited; set => ((MelveNor.McsProgram)EmdProgram).IsEdited = value; }
        public string ProgComment { get => ((MelveNor.McsProgram)EmdProgram).Comment; set => ((MelveNor.McsProgram)EmdProgram).Comment = value; }
        /// <summary>
        /// Monitoring is shown by disabling the whole form. Enabled is written only when it would
        /// change.
        /// </summary>
        public bool IsMonitoring { get => !this.Enabled; set { if (this.Enabled == value) this.Enabled = !value; } }

        public override int ProgramNo
        {
            get
            {
                // A value of -1 means no program is loaded, and the setter then does nothing.
                if (EmdProgram != null) return EmdProgram.ProgNo;
                else return -1;
            }
            set
            {
                if (EmdProgram != null)
                    EmdProgram.ProgNo = value;
            }
        }
        public int UndoCount => EmdProgram.UndoCount;
        public int RedoCount => EmdProgram.RedoCount;

        #region - Grid UI -
        /// <summary>
        /// 프로그램 자동 편집 UI의 텍스트 색상을 접근/갱신합니다.
        /// </summary>
        public Color CellTextColor = Color.FromArgb(255, 240, 240, 240);

        /// <summary>
        /// 프로그램 자동 편집 UI의 Arguments 셀의 폰트를 접근/갱신합니다.
        /// </summary>
        public Font GridCellFont = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// 프로그램 자동 편집 UI의 Command 셀의 폰트를 접근/갱신합니다.
        /// </summary>
        public Font GridCommandCellFont = new Font("Arial", 12, FontStyle.Bold);
        #endregion
        #region - Event handler -
        /// <summary>
        /// 자동 프로그램 수정 인터페이스의 셀 수정이 예외처리되는 문자 입력 이벤트입니다.
        /// </summary>
        private KeyPressEventHandler _gridCellKeyInput;

        // Search variables.
        private int _prevSearchRow = -1;
        private int _prevSearchCol = -1;
        #endregion
        /// <summary>
        /// This function form is EMD program editor. And constructor is initialize by program number and data count. 
        /// </summary>
        /// <param name="progNo">Program number</param>
        /// <param name="dataCount">Data count</param>
        public FormEmdProgramEditor(McsProject mcsProject,MelveNor.McsCommunicator mcsCommunicator, int progNo, int dataCount)
        {
            this.InitializeComponent();
            this.McsProject = mcsProject;
            this.McsCommunicator = mcsCommunicator;
            EmdProgram = new MelveNor.EmdProgram(progNo, dataCount);
            EmdProgram.FilePath = this.McsProject.JobProgramWorkspacePath;
            EmdProgram.ReadProgram(this.McsProject.JobProgramWorkspacePath, EmdProgram.FileName, true);
            // The delegate is kept in a field so the same delegate is detached and reattached in
            // metroGridProgram_EditingControlShowing.
            this._gridCellKeyInput = new KeyPressEventHandler(this.gridCell_keyInput);
            timerUpdateUi.Start();
            Text = string.Format("No.{0} : {1}", ProgramNo, EmdProgram?.Comment);
            // The command names accepted by AddRow and InsertRow are the keys of the format table.
            CommandArr = MelveNor.EmdProgram.ProgramFormat.StringToFormat.Keys.ToArray();
            try
            {
                // The icon is optional. A failure to load it is shown but does not stop
                // construction.
                FileInfo logo = new FileInfo("logo.ico");

                if (logo.Exists)
                {
                    this.Icon = new Icon(logo.FullName);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Doubled backslashes are collapsed to single ones, so a\\b becomes a\b.
            DefaultFilePath = this.McsProject.WorkspacePath.Replace(@"\\", @"\");
        }

        public override void WriteProgram()
        {
            // The edit is ended first so a value still being typed is pushed into EmdProgram
            // through CellValuePushed before it is written.
            metroGridProgram.EndEdit();
            EmdProgram.WriteProgram(this.McsProject.JobProgramWorkspacePath, EmdProgram.FileName, true);
            // The project's own copy of this program number is reread from the saved file, so both
            // copies agree.
            this.McsProject.ProgramList[EmdProgram.ProgNo].ReadProgram(this.McsProject.JobProgramWorkspacePath, EmdProgram.FileName, true);
            // Saved: the title drops its "*" and closing no longer asks, as in the text editor.
            EmdProgram.IsEdited = false;
        }
        #region - Program write / read -
        public void ApplyTheme()
        {
            toolStripExtender.SetStyle(toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, DockPanel?.Theme);
        }
        /// <summary>
        /// this function select line number in datagird view
        /// </summary>
        /// <param name="number">line number</param>
        public void GoLine(int number)
        {
            try
            {
                // A number past the last row selects the last grid row, which is the placeholder
                // row. A negative number throws and is caught below.
                if (number > metroGridProgram.RowCount - 1)
                {
                    // The selection is cleared first so only one row stays selected.
                    foreach (DataGridViewRow row in metroGridProgram.SelectedRows)
                        row.Selected = false;
                    metroGridProgram.Rows[metroGridProgram.RowCount - 1].Selected = true;
                    metroGridProgram.FirstDisplayedScrollingRowIndex = metroGridProgram.RowCount - 1;
                }
                else
                {
                    foreach (DataGridViewRow row in metroGridProgram.SelectedRows)
                        row.Selected = false;
                    metroGridProgram.Rows[number].Selected = true;
                    metroGridProgram.FirstDisplayedScrollingRowIndex = number;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("Emd editor Go line", ex.Message + $"Line : {number}, Row count : {metroGridProgram.RowCount}", (uint)LogLevel.ERROR);
            }
        }
        /// <summary>
        /// this function add datagird view row
        /// </summary>
        /// <param name="cmdName">added command name</param>
        /// <returns></returns>
        public bool AddRow(string cmdName)
        {
            // An unknown command name returns false and leaves the program unchanged.
            if (!CommandArr.Contains(cmdName))
            {
                return false;
            }
            DataGridViewRow rowTemplate = metroGridProgram.Rows[metroGridProgram.Rows.Count - 1].Clone() as DataGridViewRow;
            rowTemplate.Cells[0].Value = cmdName;
            // Get one empty line row data.
            MelveNor.EmdProgramRowData rowData = new MelveNor.EmdProgramRowData(EmdProgram.AxisCount);
            // Edit command.
            rowData.CommandCell.Text = cmdName;
            EmdProgram.AddRow(rowData);

            InsertGridRows();

            return true;
        }
        /// <summary>
        /// this function insert datagird view row
        /// </summary>
        /// <param name="cmdName">inserted command name</param>
        /// <returns></returns>
        public bool InsertRow(string cmdName)
        {
            if (!CommandArr.Contains(cmdName))
            {
                return false;
            }
            DataGridViewRow rowTemplate = metroGridProgram.Rows[metroGridProgram.Rows.Count - 1].Clone() as DataGridViewRow;
            rowTemplate.Cells[0].Value = cmdName;
            // Get one empty line row data.
            MelveNor.EmdProgramRowData rowData = new MelveNor.EmdProgramRowData(EmdProgram.AxisCount);
            // Edit command.
            rowData.CommandCell.Text = cmdName;
            // The row is inserted at the current row; with no current row (Mono's grid sets none
            // until a cell is clicked) it goes at the end.
            EmdProgram.InsertRow(metroGridProgram.CurrentRow?.Index ?? EmdProgram.Rows.Count, rowData);
            InsertGridRows();

            return true;
        }
        /// <summary>
        /// This function save program.
        /// </summary>
        /// <param name="filePath">저장할 파일 경로</param>
        /// <param name="fileName">저장할 파일 이름</param>
        /// <returns>항상 0</returns>
        public int SaveProgramAs(string filePath, string fileName)
        {
            // 임시 프로그램 개체를 만든다.
            MelveNor.McsProgram saveProgram = new MelveNor.EmdProgram(EmdProgram.ProgNo, EmdProgram.AxisCount);
            saveProgram.Comment = EmdProgram.Comment;
            ((MelveNor.EmdProgram)saveProgram).Rows.AddRange(EmdProgram.Rows);
            int result = 0;
            saveProgram.WriteProgram(filePath, fileName, false);

            return result;
        }
        /// <summary>
        /// This function save program to project.
        /// </summary>
        /// <returns>항상 0</returns>
        public int SaveProgram()
        {
            int result = 0;
            this.WriteProgram();

            return result;
        }
        /// <summary>
        /// This function open program to exist XML file. 
        /// </summary>
        /// <param name="filePath">XML file 경로</param>
        /// <param name="fileName">XML file 이름</param>
        public void OpenProgramFromFile(string filePath, string fileName)
        {
            // 프로그램 개체를 새로 생성한다.
            MelveNor.McsProgram m_program = new MelveNor.EmdProgram(this.ProgramNo, EmdProgram.AxisCount);

            m_program.Comment = EmdProgram.Comment;

            // 프로그램을 읽는다.
            m_program.ReadProgram(filePath, fileName, false);
            // The editor shows the program read, as its own Open does.
            EmdProgram = (MelveNor.EmdProgram)m_program;
            this.InsertGridRows();
            this.metroGridProgram.Invalidate();

        }
        /// <summary>
        /// This function undo program.
        /// </summary>
        public void Undo()
        {
            EmdProgram.Undo();
            // The row count may have changed, so grid rows are resynced. The grid is then
            // invalidated so every value is pulled again.
            this.InsertGridRows();
            this.metroGridProgram.Invalidate();
        }
        /// <summary>
        /// This function redo program.
        /// </summary>
        public void Redo()
        {
            EmdProgram.Redo();
            this.InsertGridRows();
            this.metroGridProgram.Invalidate();
        }
        #endregion
        #region - Grid cell function -
        /// <summary>
        /// This function copying row to clipboard.
        /// </summary>
        public void CopyRows()
        {
            // SelectedRows comes in selection order, so the indices are sorted to keep program
            // order in the copy.
            IEnumerable<int> idxArr = from row in metroGridProgram.SelectedRows.Cast<DataGridViewRow>()
                                      orderby row.Index
                                      select row.Index;

            int[][] copyDatas = this.EmdProgram.CopyRows(idxArr.ToArray());

            // The data is stored under the custom format "int2dArr". PasteRows reads the same
            // name, so both must change together.
            Clipboard.SetData("int2dArr", copyDatas);
        }
        /// <summary>
        /// This function Insert rows to current rows to clipboard.
        /// </summary>
        public void PasteRows()
        {
            int[][] pasteDatas = Clipboard.GetDataObject().GetData("int2dArr") as int[][];

            if (pasteDatas != null)
            {
                // Pasted rows go in at the current row, which requires CurrentRow to be set.
                this.EmdProgram.PasteRows(pasteDatas, metroGridProgram.CurrentRow.Index);
                // Fill grid to new row datas.
                this.InsertGridRows();
                this.metroGridProgram.Invalidate();
            }
        }
        /// <summary>
        /// This function remove datas from grid.
        /// </summary>
        public void CutDataFromGrid()
        {
            this.CopyRows();
            foreach (DataGridViewRow row in metroGridProgram.SelectedRows)
            {
                // The placeholder row is skipped. Each removal reaches EmdProgram through the
                // RowsRemoved handler.
                if (row.Index != metroGridProgram.RowCount - 1)
                    metroGridProgram.Rows.Remove(row);
            }
        }
        /// <summary>
        /// This function update command line number to grid.
        /// </summary>
        public void UpdateGridRowNumber()
        {
            // Rows are numbered from 0, and the placeholder row gets no number.
            for (int gridCounter = 0; gridCounter < metroGridProgram.RowCount - 1; gridCounter++)
            {
                metroGridProgram.Rows[gridCounter].HeaderCell.Value = gridCounter.ToString();
            }
        }
        #endregion
        #region - UI update functions -

        /// <summary>
        /// 이 함수는 프로그램 자동 편집 인터페이스의 제목 표시줄과 프로그램 개체의 텍스트가 최신 상태를 유지하도록 한다.
        /// </summary>
        public void UpdateTitle()
        {
            if (EmdProgram != null)
            {
                // 프로젝트 계층 구조에 에딧프로그램과 같은 프로그램 번호의 프로그램 개체가 있는지 찾는다.
                MelveNor.McsProgram projectProgram = null;
                // The comment is taken from the project's program with the same number, so a
                // rename there shows here on the next timer tick.
                if (McsProject.ProgramList.GetProgram(this.ProgramNo, ref projectProgram))
                {
                    // 찾았다면, 에딧프로그램이 같은 주석을 갖도록 만든다.
                    EmdProgram.Comment = projectProgram.Comment;
                }
                // 제목을 바꾼다.
                string text = "No." + ProgramNo.ToString() + " : " + EmdProgram.Comment;
                // An asterisk marks unsaved changes.
                if (EmdProgram.IsEdited) text += "*";
                // Text is written only when it differs, because this runs on every timer tick.
                if(!Text.Equals(text))
                 Text = text;
            }
        }
        /// <summary>
        /// This function update command name to grid.
        /// </summary>
        public void UpdateColumnCommand()
        {
            // The list of name and format pairs shows the name and stores the format object as the
            // cell value.
            ColumnCommand.DataSource = MelveNor.EmdProgram.ProgramFormat.StringToFormat.ToList();
            ColumnCommand.AutoComplete = false;
            ColumnCommand.DisplayMember = "Key";
            ColumnCommand.ValueMember = "Value";
        }
        /// <summary>
        /// 이 함수는 프로그램 자동 편집 인터페이스의 그리드 행을 로드할 프로그램 Row의 수만큼 만든다.
        /// </summary>
        public void InsertGridRows()
        {
            // The grid always holds one row more than EmdProgram, because the last grid row is the
            // DataGridView placeholder for new entries. For example, 5 program rows give 6 grid
            // rows. Undo, redo, paste, open and reload all call this to restore that count.
            while (metroGridProgram.Rows.Count != EmdProgram.Rows.Count + 1) // 마지막 행은 GridView의 작성용 행이다!
            {
                if (metroGridProgram.Rows.Count < EmdProgram.Rows.Count + 1)
                {
                    metroGridProgram.Rows.Add();
                }
                else if (metroGridProgram.Rows.Count > EmdProgram.Rows.Count + 1)
                {
                    // Removal takes the last data row at RowCount - 2 and never the placeholder.
                    // Each removal here leaves the grid above the program count, so the
                    // RowsRemoved handler does not remove program rows a second time.
                    metroGridProgram.Rows.RemoveAt(metroGridProgram.RowCount - 2);
                }
            }
        }
        /// <summary>
        /// 이 함수는 특정 행의 Command에 따라 Color값을 바꾸고 Arguments의 편집 타입, 공학단위, 배경색 등을 바꾼다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="row"></param>
        public void UpdateCellStyle(MelveNor.EmdCommandFormat format, DataGridViewRow row)
        {
            // 첫 번째 열의 텍스트 색상을 Command의 색상으로 재지정한다 
            if (row.Cells[0] != null && format != null)
            {
                row.Cells[0].Style.ForeColor = format.FontColor;
            }


            // 다음 Arguments가 행 내에 필요로 하는 셀의 수만큼 요구되는 규격으로 보여지도록 수정한다.
            // 현재 Data0라고 된 열이 Gridview에게 보여지고 있는 열의 1번 값임을 상기한다.
            for (int c = 1; c < row.Cells.Count; c++)
            {
                // 조사식에서 format != null 조건 사항은 유도 행을 처리하기 위한 문구이다.
                if (format == null || format.Arguments == null || format.Arguments.Count < c)
                {
                    // 텍스트 박스 영역으로 돌린다.
                    if (row.Cells[c] is DataGridViewComboBoxCell)
                    {
                        // This command has no argument at this column, so any combo cell goes back
                        // to a text cell and the cell is locked. For example, a command with 2
                        // arguments leaves columns 1 and 2 editable and columns 3 to 8 read-only.
                        row.Cells[c] = new DataGridViewTextBoxCell();
                    }
                    // 삭제되는 인자 열을 구분하기 위해 애초에 읽기 전용으로 돌린다.
                    row.Cells[c].ReadOnly = true;
                }
                else
                {
                    // Argument c - 1 of the format decides the cell type. Combo arguments get a
                    // combo cell, and all others get a text cell.
                    MelveNor.EmdComboArgument comboArg = format.Arguments[c - 1] as MelveNor.EmdComboArgument;
                    DataGridViewComboBoxCell comboCell = row.Cells[c] as DataGridViewComboBoxCell;
                    if (comboArg != null)
                    {
                        if (comboCell == null)
                        {
                            comboCell = new DataGridViewComboBoxCell();
                            comboCell.FlatStyle = FlatStyle.Flat;
                            row.Cells[c] = comboCell;
                        }
                        // Items are cleared before the refill because this runs on every fetch of
                        // the command cell, and the list would otherwise grow each time.
                        comboCell.Items.Clear();
                        comboCell.Items.AddRange(comboArg.ItemTexts);
                    }
                    else if (comboCell != null)
                    {
                        row.Cells[c] = new DataGridViewTextBoxCell();
                    }

                    // 돌려진 인자 열을 구분하기 위해 읽기 가능한 것으로 원상 복귀한다.
                    row.Cells[c].ReadOnly = false;
                    // Argument cells are right-aligned to match the headers set in
                    // UpdateColumnHeaderStyle.
                    row.Cells[c].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }
        /// <summary>
        /// This function update grid column header style.
        /// </summary>
        public void UpdateColumnHeaderStyle()
        {
            for (int c = 1; c < metroGridProgram.ColumnCount; c++)
            {
                metroGridProgram.Columns[c].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }
        #endregion
        #region - Event handler -
        /// <summary>
        /// search dialog show.
        /// </summary>
        private void ShowSearchTextForm()
        {
            using (var frm = new FormSearchText(McsProject))
            {
                // The search position is reset for each dialog, so searching starts again from the
                // top.
                _prevSearchCol = -1;
                _prevSearchRow = -1;
                frm.Search_Next += this.SearchText_FindNext;
                frm.Replace_Next += this.SearchText_ReplaceNext;
                frm.Replace_All += this.SearchText_ReplaceAll;
                frm.UpperOnly = false;
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Emd program editor form load.
        /// </summary>
        private void FormEmdProgramEditor_Load(object sender, EventArgs e)
        {
            // The command column's items are set before rows are created, so the format values
            // pulled in CellValueNeeded are among its items.
            UpdateColumnCommand();
            this.InsertGridRows();
            this.UpdateColumnHeaderStyle();
            ApplyTheme();
            Text = string.Format("No.{0} : {1}", ProgramNo, EmdProgram?.Comment);
        }
        /// <summary>
        /// this event is gridview CurrentCellDirtyStateChanged event.
        /// </summary>
        private void metroGridProgram_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Ending the edit commits a combo choice in an argument column at once, so
            // CellValuePushed stores it without waiting for the cell to lose focus. The command
            // column is left out.
            MetroFramework.Controls.MetroGrid gridView = sender as MetroFramework.Controls.MetroGrid;
            // 콤보 박스 셀에서, 첫 번째 열이 아닌 곳을 바꾸었으면,...
            if (gridView.CurrentCell is DataGridViewComboBoxCell && gridView.CurrentCell.ColumnIndex != 0)
            {
                // 통지한다! 값이 변경되었음을!
                this.metroGridProgram.EndEdit();
            }
        }
        /// <summary>
        /// this event is program form ui update timer tick event.
        /// </summary>
        private void timerUpdateUi_Tick(object sender, EventArgs e)
        {
            // The title and row numbers are kept current by polling on each tick.
            this.UpdateTitle();
            this.UpdateGridRowNumber();
        }
        /// <summary>
        /// This event is when gridview start cell editing .
        /// </summary>
        private void metroGridProgram_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // 이벤트 핸들러 중복을 방지하고 인자로 받은 텍스트 박스를 제어할 수 있도록 Remove해 준다.
            e.Control.KeyPress -= this._gridCellKeyInput;
            e.Control.KeyDown -= this.gridCell_keyDown;
            // The handlers were removed just above because DataGridView reuses its editing
            // controls, and each edit would otherwise attach another copy. They are put back only
            // for text cells, so combo editors get no key filtering.
            if (metroGridProgram.CurrentCell is DataGridViewTextBoxCell)
            {
                e.Control.KeyPress += this._gridCellKeyInput;
                e.Control.KeyDown += this.gridCell_keyDown;
            }
        }
        /// <summary>
        /// This event is when input textbox.
        /// </summary>
        private void gridCell_keyInput(object sender, KeyPressEventArgs e)
        {
            // Each key is checked by building the text the cell would hold after the key, then
            // rejecting the key when that text is invalid for the argument.
            MelveNor.EmdArgument EmdArg = null;
            // Column 0 holds the command format object rather than its name, because the command
            // column stores the dictionary value.
            string commandName = (metroGridProgram.CurrentRow.Cells[0].Value as MelveNor.EmdCommandFormat)?.CommandName;
            TextBox textbox = sender as TextBox;
            StringBuilder afterString = new StringBuilder(textbox.Text);
            int textColumnIndex = metroGridProgram.CurrentCell.ColumnIndex;

            // TextBox has not a command name, Do not process event handling.
            if (commandName == null)
                return;

            // 핫키 우선 처리
            if (e.KeyChar == 22)
            {
                // Character 22 is what Ctrl+V produces. The clipboard text replaces the whole cell
                // and is not checked against the argument format.
                if (Clipboard.ContainsText())
                    textbox.Text = Clipboard.GetText();
                e.Handled = true;
                return;
            }

            // The selected text is removed first, because typing or Backspace replaces it. For
            // example, text "1234" with "23" selected and key '5' gives "154".
            afterString.Remove(textbox.SelectionStart, textbox.SelectionLength);
            if (e.KeyChar != (char)Keys.Back)
            {
                if (char.IsLower(e.KeyChar))
                {
                    // Lower-case letters are upper-cased in both the key passed on and the text
                    // being checked.
                    e.KeyChar = char.ToUpper(e.KeyChar);
                }
                afterString.Insert(textbox.SelectionStart, e.KeyChar.ToString());
            }
            else
            {
                // With no selection, Backspace removes the character before the caret. With a
                // selection, the removal above has already done this.
                if (textbox.SelectionStart > 0 && textbox.SelectionLength == 0)
                    afterString.Remove(textbox.SelectionStart - 1, 1);
            }

            // Text에 새로운 글자를 더 하여, 결과물이 공백이 되는 것은 문제가 있다고 판단한다(지금의 프로그램에서는 의미가 없다).
            if (string.IsNullOrEmpty(afterString.ToString()))
            {
                // An empty result is let through unchecked, so a cell can always be cleared.
                return;
            }

            // 편집된 텍스트가 유효한지 조사한다.
            if (MelveNor.EmdProgram.ProgramFormat.StringToFormat.ContainsKey(commandName))
            {
                // The argument index is the column index minus one, to account for the command
                // column.
                EmdArg = MelveNor.EmdProgram.ProgramFormat.StringToFormat[commandName].Arguments[textColumnIndex - 1] as MelveNor.EmdArgument;
                // 대소문자 구분
                if (!EmdArg.ContainsFormat('c', true))
                {
                    e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
                }
                if (EmdArg != null)
                {
                    // Setting Handled drops the key, so the text stays as it was.
                    if (!EmdArg.IsValid(afterString.ToString()))
                        e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Ctrl+C copies the whole cell text, not only the selection. Ctrl+V replaces the whole
        /// text when the clipboard holds text.
        /// </summary>
        private void gridCell_keyDown(object sender, KeyEventArgs e)
        {
            DataGridViewTextBoxEditingControl txtBox = sender as DataGridViewTextBoxEditingControl;

            if (txtBox != null)
            {
                if (e.Control && (e.KeyCode == Keys.C))
                {
                    Clipboard.SetText(txtBox.Text);
                    return;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    if (Clipboard.GetData(DataFormats.Text) is string)
                        txtBox.Text = Clipboard.GetText();
                }
            }
        }
        /// <summary>
        /// Called when you press the toolbar button.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = null;
            try
            {
                openDlg = new OpenFileDialog();
                openDlg.InitialDirectory = DefaultFilePath;
                openDlg.Filter = "xml|*.xml|Excel Worksheets|*.xls";
                DialogResult result = openDlg.ShowDialog();
                int ret = 0;
                if (result == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The chosen path is split into a directory and a file name, which is the form
                    // ReadProgram takes.
                    var extension = System.IO.Path.GetExtension(openDlg.FileName);
                    var path = System.IO.Path.GetDirectoryName(openDlg.FileName);
                    var fileName = System.IO.Path.GetFileName(openDlg.FileName);

                    if (extension.Equals(".xml"))
                        EmdProgram.ReadProgram(path, fileName, false);
                    else if (extension.Equals(".xls"))
                    {
                        EmdProgram.ReadProgram(path, fileName, false);
                    }
                    this.InsertGridRows();
                    this.metroGridProgram.Invalidate();

                    if(ret != 0)
                    {
                        MessageBox.Show(ExtraString.ProgramReadFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Logger.WriteLog("EmdProgramEditor" + EmdProgram.ProgNo.ToString() + " read program", "Failed to read program Error code : " + ret.ToString(), (uint)LogLevel.WARNING);
                    }
                    // The folder is remembered for the next open or save dialog.
                    DefaultFilePath = path;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                openDlg.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        private void metroGridProgram_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                    SaveProgram();
                }
                else if (e.KeyCode == Keys.Z && !e.Shift)
                {
                    Undo();
                }
                else if (e.KeyCode == Keys.Z && e.Shift)
                {
                    Redo();
                }
                else if (e.KeyCode == Keys.Y)
                {
                    Redo();
                }
                else if (e.KeyCode == Keys.C)
                {
                    CopyRows();
                }
                else if (e.KeyCode == Keys.X)
                {
                    CutDataFromGrid();
                }
                else if (e.KeyCode == Keys.V)
                {
                    PasteRows();
                }
                else if (e.KeyCode == Keys.F)
                {
                    ShowSearchTextForm();
                }
            }
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MelveNor.EmdProgramRowData row = new MelveNor.EmdProgramRowData(EmdProgram.AxisCount);
            this.EmdProgram.AddRow(row);
            this.InsertGridRows();
            this.metroGridProgram.Invalidate();
        }

        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MelveNor.EmdProgramRowData newRow;
            if (metroGridProgram.CurrentRow.Index > 0)
            {
                // A row inserted below another starts as a deep copy of the row above it, and a
                // row inserted at the top starts empty.
                newRow = MelveNor.EmdProgramRowData.DeepCopy(EmdProgram.Rows[metroGridProgram.CurrentCell.RowIndex - 1]);
            }
            else
            {
                newRow = new MelveNor.EmdProgramRowData(EmdProgram.AxisCount);
            }
            this.EmdProgram.InsertRow(metroGridProgram.CurrentRow.Index, newRow);
            this.InsertGridRows();
            this.metroGridProgram.Invalidate();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = metroGridProgram.SelectedRows;
            // The loop walks backwards because each removal shrinks SelectedRows. Program rows
            // follow through the RowsRemoved handler; the placeholder row is skipped, as in cut.
            for (int r = selectedRows.Count - 1; r >= 0; --r)
            {
                if (selectedRows[r].Index != metroGridProgram.RowCount - 1)
                    metroGridProgram.Rows.Remove(selectedRows[r]);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyRows();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteRows();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CutDataFromGrid();
        }

        /// <summary>
        /// Provides the value to fill grid cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroGridProgram_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // 그리드의 행과 열 인덱스가 정상적인지 조사한다.
            if (e.RowIndex >= 0 && e.RowIndex < EmdProgram.Rows.Count)
            {
                // 첫 번째 열이면, Command 이름을 반환한다.
                if (e.ColumnIndex == 0)
                {
                    // The grid runs in virtual mode and keeps no values of its own, so every cell
                    // is read back from EmdProgram here. Column 0 holds the command format object,
                    // and its row style is rebuilt each time it is fetched.
                    e.Value = EmdProgram.Rows[e.RowIndex].CommandCell.CommandFormat;
                    UpdateCellStyle(e.Value as MelveNor.EmdCommandFormat, metroGridProgram.Rows[e.RowIndex]);
                }
                // 그렇지 않으면, 인자(내가 접근하고 있는 열은 첫 번째 열을 제외했으니, -1을 했다)의 문자열을 반환한다.
                else if (e.ColumnIndex <= EmdProgram.Rows[e.RowIndex].Cells.Length)
                {
                    // Grid column c shows argument c - 1, because column 0 is the command. For
                    // example, with 8 argument cells, columns 1 to 8 map to Cells[0] to Cells[7].
                    e.Value = EmdProgram.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Text;
                }
            }
            else if (e.RowIndex == EmdProgram.Rows.Count)
            {
                // The placeholder row is styled from e.Value as it stands. When that is not a
                // command format, every argument cell becomes read-only.
                UpdateCellStyle(e.Value as MelveNor.EmdCommandFormat, metroGridProgram.Rows[e.RowIndex]);
            }
        }
        /// <summary>
        /// Stores the edited grid cell value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroGridProgram_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // 마지막 행에다가 무언가 작성하면, 프로그램 개체에 해당 행을 삽입하도록 한다.
            if (e.RowIndex == EmdProgram.Rows.Count)
            {
                // A value typed into the placeholder row first appends an empty program row, so
                // SetCellText has a row at that index.
                this.EmdProgram.AddRow(new MelveNor.EmdProgramRowData(EmdProgram.AxisCount));
            }
            // Value의 값이 비었으면, "0"을 주어 해당 EmdProgramRowData의 배열이 오류를 뿜는 것을 막는다.
            if (e.Value == null)
            {
                // A cleared cell is stored as "0" rather than null.
                e.Value = "0";
            }
            // 이미 GridView에 Push된 문자열이 잇으니, EmdProgramRowData에도 반영한다.
            EmdProgram.SetCellText(e.RowIndex, e.ColumnIndex, e.Value.ToString());
            if (e.ColumnIndex == 0)
            {
                UpdateCellStyle(e.Value as MelveNor.EmdCommandFormat, metroGridProgram.Rows[e.RowIndex]);
                // A new command changes which argument cells are editable, so the row is restyled
                // and repainted at once.
                metroGridProgram.InvalidateRow(e.RowIndex);
            }
        }
        /// <summary>
        /// This event is occured, when grid is error...?
        /// </summary>
        private void metroGridProgram_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            StringBuilder strInfo = new StringBuilder();
            foreach (var c in (this.metroGridProgram[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell).Items)
            {
                strInfo.Append(c.ToString()).Append("\n");
            }
        }
        /// <summary>
        /// This event is rowremoved grid event.
        /// </summary>
        private void metroGridProgram_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // 행 삭제를 통지했는데, 그리드 행 수와 프로그램 Row의 개수가 혼동이 있으면...
            if (metroGridProgram.RowCount <= EmdProgram.Rows.Count)
            {
                // 해당 행 살제를 프로그램 개체에도 반영한다.
                // 현재 핸들러는 방금 삭제된 행보다, 마지막 행의 인덱스가 더 높은 경우가 있을 것임을 기억하라.
                // The placeholder row (always the grid's last) is no program row: Mono's grid also
                // removes it when it rebinds (on handle creation, before Load fills the grid), and
                // removes every row when it is disposed.
                for (int removed = 0; removed < e.RowCount && e.RowIndex < metroGridProgram.RowCount; removed++)
                {
                    // This runs only when the grid has shrunk to the program row count or below,
                    // as after a user delete or cut. The program then loses the same number of
                    // rows at the same index. Removals made by InsertGridRows leave the grid
                    // larger and skip this.
                    EmdProgram.RemoveRow(e.RowIndex);
                }
            }
        }

        public void RefreshData()
        {
            // Any unsaved edits are discarded by rereading the program from the workspace.
            EmdProgram.ReadProgram(this.McsProject.JobProgramWorkspacePath, EmdProgram.FileName, true);
            this.InsertGridRows();
            this.metroGridProgram.Invalidate();
        }

        private void metroGridProgram_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // No cell can be edited while the form is monitoring.
            if (this.IsMonitoring)e.Cancel = true;
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            int err = 0;
            try
            {
                this.WriteProgram();
                if (err == 0)
                    MessageBox.Show(ExtraString.ProgramSaveSuccess, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (err != 0)
            {
                MessageBox.Show(ExtraString.ProgramSaveFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("Emd program write to project", "Failed to save program to project : Error code : " + err.ToString(), (uint)LogLevel.ERROR);
            }
        }

        private void FormEmdProgramEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 변경사항이 있다면, 적용 여부를 묻는다.
            if (EmdProgram.IsEdited)
            {
                DialogResult result = MessageBox.Show(
                    ExtraString.SaveQuestionBeforeClose,
                    ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel);

                // Yes writes to the project, No closes without writing, and Cancel keeps the form
                // open.
                switch (result)
                {
                    case DialogResult.Yes:
                        {
                            WriteProgram();
                        }
                        break;
                    case DialogResult.Cancel:
                        {
                            e.Cancel = true;
                        }
                        break;
                }
            }
        }

        private void FormEmdProgramEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The icon and the two fonts are released when the form closes.
            this.Icon.Dispose();
            GridCellFont.Dispose();
            GridCommandCellFont.Dispose();
        }

        /// <summary>
        /// Drops data into metorGridProgram.
        /// </summary>
        private void metroGridProgram_DragDrop(object sender, DragEventArgs e)
        {
            // Screen coordinates are converted to grid coordinates. HitTest gives -1 outside any
            // row or column.
            Point gridViewPoint = metroGridProgram.PointToClient(new Point(e.X, e.Y));
            var row = metroGridProgram.HitTest(gridViewPoint.X, gridViewPoint.Y).RowIndex;
            var col = metroGridProgram.HitTest(gridViewPoint.X, gridViewPoint.Y).ColumnIndex;

            if (e.Data.GetDataPresent(typeof(McsPositionDragDropItem)))
            {
                DragDropToGrid(row, col, e.Data.GetData(typeof(McsPositionDragDropItem)) as McsPositionDragDropItem);
            }
            else if (e.Data.GetDataPresent(typeof(McsPositionDragDropItem[])))
            {
                DragDropToGrid(row, e.Data.GetData(typeof(McsPositionDragDropItem[])) as McsPositionDragDropItem[]);
            }
        }

        private void metroGridProgram_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(McsPositionDragDropItem)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(McsPositionDragDropItem[])))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void DragDropToGrid(int rowIndex, int columnIndex, McsPositionDragDropItem dragDropItem)
        {
            // A single position goes only into an argument cell of a row that already has a
            // command, and only when that cell is a text cell.
            if (rowIndex >= 0 && columnIndex >= 1 && dragDropItem != null)
            {
                if (string.IsNullOrEmpty(metroGridProgram[0, rowIndex]?.Value?.ToString() ?? string.Empty))
                    return;

                if (metroGridProgram[columnIndex, rowIndex] is DataGridViewTextBoxCell)
                {
                    metroGridProgram[columnIndex, rowIndex].Value = dragDropItem.Data;
                }
            }
        }

        private void DragDropToGrid(int rowIndex, McsPositionDragDropItem[] dragDropItems)
        {
            if (rowIndex >= 0)
            {
                // Positions fill the argument columns from column 1 onward and stop at the row's
                // last cell (one per axis) or the last item, whichever comes first.
                for (int colIndex = 0; colIndex < EmdProgram.AxisCount && colIndex < dragDropItems.Length; colIndex++)
                {
                    metroGridProgram[colIndex + 1, rowIndex].Value = dragDropItems[colIndex].Data;
                }
            }
        }

        public McsPositionDragDropItem[] CreatePositionDragDropItems(int[] array)
        {
            // There is one item per argument column, so 9 grid columns give 8 items. Entries past
            // the end of the input array stay null.
            McsPositionDragDropItem[] dragDropItems = new McsPositionDragDropItem[this.metroGridProgram.ColumnCount - 1];

            for (int i = 0; i < array.Length && i < dragDropItems.Length; i++)
            {
                // Raw counts are divided by 1000 and shown with three decimals. For example, 12345
                // becomes "12.345" and -500 becomes "-00.500".
                dragDropItems[i] = new McsPositionDragDropItem(string.Empty, ((float)array[i] / 1000d).ToString("00.000"));
            }

            return dragDropItems;
        }

        private void teachingAbsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Teaching reads live positions, so a connection is required.
            if (this.McsCommunicator.Connection != MelveNor.McsComStatus.CONNECTED)
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // posArray is passed as a reference to its first element, so the call fills the
            // 32-entry array in place.
            int[] posArray = new int[32];
            int result = this.McsCommunicator.GetPosition(out posArray[0]);
            // Any result other than 0 is reported with its code, and nothing is taught.
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.ErrorCode, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Taught positions go into the argument columns of the current row.
            if (metroGridProgram.CurrentCell != null)
                DragDropToGrid(metroGridProgram.CurrentCell.RowIndex, CreatePositionDragDropItems(posArray));
        }

        private void teachingMacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.McsCommunicator.Connection != MelveNor.McsComStatus.CONNECTED)
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int[] posArray = new int[32];
            int result = this.McsCommunicator.GetMachinePosition(out posArray[0]);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.ErrorCode, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.metroGridProgram.CurrentCell != null)
                DragDropToGrid(metroGridProgram.CurrentCell.RowIndex, CreatePositionDragDropItems(posArray));
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "xml|*.xml|xls|*.xls";
            saveDlg.InitialDirectory = DefaultFilePath;

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // As in WriteProgram, ending the edit pushes a pending value before writing.
                    metroGridProgram.EndEdit();
                    EmdProgram.WriteProgram(Path.GetDirectoryName(saveDlg.FileName), Path.GetFileName(saveDlg.FileName), false);
                    MessageBox.Show(ExtraString.ProgramSaveSuccess, ExtraString.MessageTitleResult, MessageBoxButtons.OK);
                    DefaultFilePath = Path.GetDirectoryName(saveDlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            saveDlg.Dispose();
        }

        private void metroGridProgram_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (metroGridProgram[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxCell && !metroGridProgram[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                // A single click on an editable text cell starts editing with its text selected.
                metroGridProgram.BeginEdit(true);
            }
        }
        #endregion
        #region - Search text event handler -

        /// <summary>
        /// The search runs forward from the cell after the last hit, row by row, and ignores case.
        /// The position advances before searching, so repeated calls move past the last hit. When
        /// nothing is found, the position ends past the last row and the next call starts again at
        /// row 0.
        /// </summary>
        private void SearchText_FindNext(object sender, FormSearchText.TextSelectedEventArgs e)
        {
            // Initialize previous search index.
            if (++_prevSearchCol >= metroGridProgram.ColumnCount)
            {
                // Past the last column, the search restarts at column 1 of the same row.
                _prevSearchCol = 0;
                _prevSearchCol++;
            }

            if ((_prevSearchRow >= metroGridProgram.RowCount) || (_prevSearchRow < 0))
                _prevSearchRow = 0;
            // 행의 개수까지 순회한다.
            for (; _prevSearchRow < metroGridProgram.RowCount; _prevSearchRow++)
            {
                // 열의 개수까지 순회한다.
                for (; _prevSearchCol < metroGridProgram.ColumnCount; _prevSearchCol++)
                {
                    // 텍스트를 전부 소문자로 바꾸어서 검색한다.
                    if (metroGridProgram[_prevSearchCol, _prevSearchRow].Value?.ToString()?.ToLower().Contains(e.Text?.ToLower()) ?? false)
                    {
                        this.metroGridProgram.CurrentCell = metroGridProgram[_prevSearchCol, _prevSearchRow];
                        return;
                    }
                }
                _prevSearchCol = 0;
            }
        }

        /// <summary>
        /// Unlike Find Next, matching here is case-sensitive. The first cell containing the text is
        /// replaced and becomes the current cell.
        /// </summary>
        private void SearchText_ReplaceNext(object sender, FormSearchText.TextChangeEventArgs e)
        {
            if (++_prevSearchCol >= metroGridProgram.ColumnCount)
            {
                _prevSearchCol = 0;
                _prevSearchCol++;
            }

            if ((_prevSearchRow >= metroGridProgram.RowCount) || (_prevSearchRow < 0))
                _prevSearchRow = 0;
            // 행의 개수까지 순회한다.
            for (; _prevSearchRow < metroGridProgram.RowCount; _prevSearchRow++)
            {
                // 열의 개수까지 순회한다.
                for (; _prevSearchCol < metroGridProgram.ColumnCount; _prevSearchCol++)
                {
                    string target = metroGridProgram[_prevSearchCol, _prevSearchRow].Value?.ToString() ?? string.Empty;
                    if (target.Contains(e.PrevText))
                    {
                        target = target.Replace(e.PrevText, e.AfterText);
                        this.metroGridProgram.CurrentCell = metroGridProgram[_prevSearchCol, _prevSearchRow];
                        // In virtual mode, setting Value on a cell goes through CellValuePushed,
                        // so the replacement reaches EmdProgram.
                        this.metroGridProgram.CurrentCell.Value = target;
                        return;
                    }
                }
                _prevSearchCol = 0;
            }
        }

        /// <summary>
        /// Every match in the grid is replaced, case-sensitively, and each replaced cell becomes
        /// current in turn.
        /// </summary>
        private void SearchText_ReplaceAll(object sender, FormSearchText.TextChangeEventArgs e)
        {
            for (int row = 0; row < metroGridProgram.RowCount; row++)
            {
                for (int col = 0; col < metroGridProgram.ColumnCount; col++)
                {
                    string target = metroGridProgram[col, row].Value?.ToString() ?? string.Empty;
                    if (target.Contains(e.PrevText))
                    {
                        target = target.Replace(e.PrevText, e.AfterText);
                        this.metroGridProgram.CurrentCell = metroGridProgram[col, row];
                        this.metroGridProgram.CurrentCell.Value = target;
                    }
                }
            }
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            this.ShowSearchTextForm();
        }
        #endregion
    }
}
