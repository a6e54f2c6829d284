/*
 * Edits a project's PLC parameter list in a docked form: serial and Ethernet port attributes, two
 * watchdog values, and per-port master tables. The four grids run in virtual mode and hold no data
 * of their own. Their CellValueNeeded handlers read ParameterList, and their CellValuePushed
 * handlers write edits back, indexed by the port selected in the matching list box. Load builds
 * columns and rows, then starts two timers: one polls PLC run and peak times through McsDataModel
 * while the PLC page is shown, the other copies them into read-only boxes and keeps a trailing
 * asterisk in the title in step with ParameterList.IsEdited. Each save path first ends pending
 * grid edits and parses the watchdog boxes, then writes either to the project's parameter path or
 * to a chosen XML file.
 */
using MelveNor;
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormPlcParameter : DockContent
    {

        /// <summary>
        /// Positions of the "Read" and "Write" items in the action combo columns; CellValuePushed
        /// compares the chosen item's index with these, so the designer's item order must stay Read
        /// then Write.
        /// </summary>
        protected enum GridColumnActionItemIndex
        {
            Read,
            Write,
        }

        /// <summary>
        /// Positions of the "Enable" and "Disable" items in the enable combo columns; only index 0
        /// maps to Apply = true, so the item order must stay Enable then Disable.
        /// </summary>
        protected enum GridEnableItemIndex
        {
            Enable,
            Disable,
        }

        /// <summary>
        /// Column indexes of gridSerialMasterTable, in the order the designer adds its columns; the
        /// virtual-mode handlers switch on these, so reordering columns without reordering this
        /// enum sends values to the wrong fields.
        /// </summary>
        protected enum GridSerialMasterTableColumn
        {
            No,
            NodeAddr,
            Enable,
            Act,
            Length,
            RemoteAddr,
            Direction,
            LocalAddr,
        }

        /// <summary>
        /// Column indexes of gridEthernetMasterTable in designer order; Type is the seventh column,
        /// whose text cells UpdateEthernetMasterTableRows replaces with per-row combo cells.
        /// </summary>
        protected enum GridEthernetMasterTableColumn
        {
            No,
            NodeAddr,
            IpAddr,
            Port,
            Apply,
            Action,
            Type,
            Protocol,
            Length,
            RemoteAddr,
            Direction,
            LocalAddr,
        }

        /// <summary>
        /// Indexes of the pages of tabPlcParameter; both timers compare SelectedIndex with Plc to
        /// decide whether to poll and show run times.
        /// </summary>
        protected enum TabPageMainIndex
        {
            Com,
            Plc,
            MasterTable,
        }

        /// <summary>
        /// Font given to the per-row protocol and type combo cells and to the serial master grid;
        /// it is disposed in FormPlcParameter_FormClosed.
        /// </summary>
        public Font DefaultCellFont { get; set; } = new Font("Arial", 9, FontStyle.Regular);
        public Font DefaultColumnHeaderFont { get; set; } = new Font("Arial",9, FontStyle.Regular);
        /// <summary>
        /// Source of the live run and peak times read in timerUpdateUI_Tick, and of the connection
        /// state that gates showing them.
        /// </summary>
        protected McsCommunicator McsCommunicator;
        /// <summary>
        /// Built from McsCommunicator in the constructor; timerCommunication_Tick calls
        /// UpdatePlcRunTime on it to refresh the times.
        /// </summary>
        protected McsDataModel McsDataModel;
        /// <summary>
        /// The project's parameter object that every grid handler reads and writes; opening a file
        /// reloads this same object, so the grids show the new data once repainted.
        /// </summary>
        protected PlcParameterList ParameterList;
        protected McsProject McsProject;
        /// <summary>
        /// Arrow shown in the Direction column for read rows; ImgLeft, its reverse, is shown for
        /// write rows. Both are set in InitArrowImage.
        /// </summary>
        protected Image ImgRight;
        protected Image ImgLeft;
        /// <summary>
        /// Accepts zero to three digits, so a watchdog typed into its box can be at most 999.
        /// </summary>
        protected Regex EditFormatOnlyDigit = new Regex(@"^[0-9]{0,3}$");
        /// <summary>
        /// Start folder for the Open and Save As dialogs; after each successful open or save it
        /// moves to that file's folder.
        /// </summary>
        public string DefaultFilePath = string.Empty;
        public DataGridViewCellStyle DefaultCellStyle;


        public FormPlcParameter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the form to a project and communicator and loads the parameters before any control
        /// is shown. A failure to load logo.ico from the working folder is shown in a message box
        /// rather than thrown, so the form still opens without the icon.
        /// </summary>
        public FormPlcParameter(McsCommunicator mcsCommunicator, McsProject mcsProject)
        {
            InitializeComponent();
            this.ParameterList = mcsProject.PlcParameterList;
            McsCommunicator = mcsCommunicator;
            McsDataModel = new McsDataModel(McsCommunicator);


            this.McsProject = mcsProject;
            // Collapses doubled backslashes, so "C:\\\\work" becomes "C:\\work" before it is used
            // as a dialog start folder.
            DefaultFilePath = mcsProject.WorkspacePath.Replace("\\\\", "\\");
            ReadParametersFromProject();
            try
            {
                var fileInfo = new FileInfo("logo.ico");
                if (fileInfo.Exists)
                {
                    Icon = new Icon(fileInfo.FullName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            gridEthernetComs.Enabled = true;
        }

        /// <summary>
        /// Reloads ParameterList from the project's parameter path and clears IsEdited, so the
        /// title loses its asterisk on the next UI tick.
        /// </summary>
        public void ReadParametersFromProject()
        {
            ParameterList.ReadParameters(McsProject.ParameterWorkspacePath);
            ParameterList.IsEdited = false;
        }

        /// <summary>
        /// Saves to the project's parameter path. EndEdit on each grid comes first so that a cell
        /// still being edited is pushed through its CellValuePushed handler into ParameterList
        /// before anything is written.
        /// </summary>
        public void WriteParametersToProject()
        {
            var index = 0;
            var scanWatchDog = 0;
            gridEthernetMasterTable.EndEdit();
            gridSerialMasterTable.EndEdit();
            gridSerialComs.EndEdit();
            gridEthernetComs.EndEdit();


            // If either box does not parse, an exception leaves the file unwritten and IsEdited
            // unchanged; callers catch it and show the message.
            if (!int.TryParse(textBoxIntWatchDog.Text ?? string.Empty, out index))
            {
                throw new Exception("Invalid plc watch dog " + index.ToString());
            }


            if (!int.TryParse(textBoxScanWatchDog.Text ?? string.Empty, out scanWatchDog))
            {
                throw new Exception("Invalid scan watch dog " + scanWatchDog.ToString());
            }

            ParameterList.IntWatchDog = index;
            ParameterList.ScanWatchDog = scanWatchDog;
            ParameterList.WriteParameters(McsProject.ParameterWorkspacePath);
            // Only this project save clears IsEdited; WritePlcParameters does not, so after Save
            // As the title keeps its asterisk and closing still prompts.
            ParameterList.IsEdited = false;

        }

        /// <summary>
        /// Sets the grid's non-public DoubleBuffered property through reflection, since
        /// DataGridView does not expose it; Load applies it to all four grids because they repaint
        /// often.
        /// </summary>
        public void SetDoubleBuffering(Control control, bool setting)
        {
            control.GetType().GetProperty("DoubleBuffered",
              BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, setting, null);
        }

        /// <summary>
        /// Reads DockPanel.Theme, so the form must already be attached to a DockPanel; Load calls
        /// this for that reason rather than the constructor.
        /// </summary>
        public void SetToolStripStyle()
        {
            toolStripExtender.SetStyle(toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, DockPanel.Theme);
        }

        /// <summary>
        /// Gives every column header of the grid the DefaultColumnHeaderFont.
        /// </summary>
        public void SetGridColumnHeaderStyle(DataGridView grid)
        {
            for (var i = 0; i < grid.ColumnCount; i++)
            {
                grid.Columns[i].HeaderCell.Style.Font = DefaultColumnHeaderFont;
            }
        }

        /// <summary>
        /// Must run before ApplyGridColumnStyle and InitGridPortSetting; both assign
        /// DefaultCellStyle to columns and would assign null without it.
        /// </summary>
        public void CreateDefaultCellStyle()
        {
            DefaultCellStyle = new DataGridViewCellStyle();
            DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
        }

        /// <summary>
        /// Column 0 is the designer's port-name column. One column is added per attribute, and its
        /// header text is the string part of the tuple. That header text is also the key used to
        /// look up the attribute on each port in AddRowsToGridPortSetting and in the com-grid value
        /// handlers, so it must match the port's attribute names.
        /// </summary>
        public void InitGridPortSetting(DataGridView grid, (int, string)[] Attributes)
        {
            grid.Columns[0].HeaderCell.Style = DefaultCellStyle;
            grid.Columns[0].DefaultCellStyle = DefaultCellStyle;

            for (var i = 0; i < Attributes.Length; i++)
            {
                var col = new DataGridViewColumn
                {
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                    HeaderText = Attributes[i].Item2
                };
                grid.Columns.Add(col);
                col.HeaderCell.Style = DefaultCellStyle;
                col.DefaultCellStyle = DefaultCellStyle;
            }
        }

        public void ApplyGridColumnStyle(DataGridView grid)
        {
            for (var i = 0; i < grid.ColumnCount; i++)
            {
                grid.Columns[i].DefaultCellStyle = DefaultCellStyle;
                grid.Columns[i].HeaderCell.Style = DefaultCellStyle;
            }
        }

        /// <summary>
        /// Gives each port one row, whose cells match the columns one for one. A column whose
        /// attribute on this port is a PlcComboAttribute gets a flat combo cell listing the keys of
        /// its Items; any other column gets a text cell. Shown values come from
        /// gridComs_CellValueNeeded, since the grid is in virtual mode. Columns must exist before
        /// this runs.
        /// </summary>
        public void AddRowsToGridPortSetting(DataGridView grid, McsComPort[] ports)
        {
            for (var i = 0; i < ports.Length; i++)
            {
                var row = new DataGridViewRow();
                var textBoxCell = new DataGridViewTextBoxCell
                {
                    Value = "Com" + (ports[i].Number + 1)
                };
                row.Cells.Add(textBoxCell);

                for (var j = 1; j < grid.Columns.Count; j++)
                {
                    var attr = ports[i][grid.Columns[j].HeaderText] as PlcComboAttribute;
                    DataGridViewCell setCell = null;
                    if (attr != null)
                    {
                        var comboBox = new DataGridViewComboBoxCell();
                        comboBox.FlatStyle = FlatStyle.Flat;
                        comboBox.Items.AddRange(attr.Items.Keys.ToArray());
                        setCell = comboBox;
                    }
                    else
                    {
                        setCell = new DataGridViewTextBoxCell();
                    }

                    row.Cells.Add(setCell);
                }
                grid.Rows.Add(row);
            }
        }

        /// <summary>
        /// One entry per master table, labelled from PortNo, so PortNo 0 shows as "Com 1". The
        /// entry index equals the array index, which the master-table handlers use directly to pick
        /// a table.
        /// </summary>
        public void AddItemsToMasterTablePorts(ListBox listBox, MasterTableList[] ports)
        {
            for (var i = 0; i < ports.Length; i++)
            {
                listBox.Items.Add("Com " + (ports[i].PortNo + 1).ToString());
            }
        }

        /// <summary>
        /// Adds or removes one row at a time until the row count equals count; for example 8 rows
        /// and a count of 5 removes the last three. Rows carry no data in virtual mode, so the
        /// final Invalidate makes every remaining row ask for values of the newly selected port.
        /// </summary>
        public void UpdateMasterTableRows(DataGridView grid, int count)
        {
            while (grid.RowCount != count)
            {
                if (grid.RowCount < count)
                {
                    grid.Rows.Add();
                    if (grid.RowHeadersVisible)
                    {
                        // Row headers are hidden for both master grids in the designer, so this
                        // numbering only shows if that is changed.
                        grid.Rows[grid.RowCount - 1].HeaderCell.Value = grid.RowCount.ToString();
                    }
                }
                else if (grid.RowCount > count)
                {
                    grid.Rows.RemoveAt(gridSerialMasterTable.RowCount - 1);
                }
            }

            grid.Invalidate();
        }

        /// <summary>
        /// Rebuilds gridEthernetMasterTable for the selected Ethernet port. With no selection the
        /// index is -1, so the method logs an error and leaves the grid unchanged; this also
        /// happens when a file is opened before any port is picked.
        /// </summary>
        public void UpdateEthernetMasterTableRows()
        {
            var index = listBoxEthernetMasterTablePorts.SelectedIndex;

            if (index < 0 || index >= ParameterList.EthernetMasterTables.Length)
            {
                Logger.WriteLog("Plc Paramter window Init grid ethernet master table", "Invalid portNo " + index.ToString(), Logger.ResultLevel.Error);
                return;
            }

            // Protocol and type choices belong to each port's table, so they become per-row combo
            // cells here instead of column-level items.
            var protocolNames = ParameterList.EthernetMasterTables[index].Protocols.Keys.ToArray();
            var typeNames = ParameterList.EthernetMasterTables[index].Types.Keys.ToArray();

            // Clearing first discards combo cells built for the previous port, whose item lists
            // may not fit this one.
            gridEthernetMasterTable.Rows.Clear();

            for (var j = 0; j < ParameterList.EthernetMasterTables[index].Count; j++)
            {
                gridEthernetMasterTable.Rows.Add(new DataGridViewRow());
                var protocolCell = new DataGridViewComboBoxCell();
                var typeCell = new DataGridViewComboBoxCell();
                protocolCell.FlatStyle = FlatStyle.Flat;
                typeCell.FlatStyle = FlatStyle.Flat;

                protocolCell.Style.Font = DefaultCellFont;
                typeCell.Style.Font = DefaultCellFont;

                (protocolCell.Items).AddRange(protocolNames);
                (typeCell.Items).AddRange(typeNames);

                // Replaces the designer's text cells in these two columns with the combo cells;
                // the chosen text still flows through the Protocol and Type cases of the
                // virtual-mode handlers.
                gridEthernetMasterTable[(int)GridEthernetMasterTableColumn.Protocol, j] = protocolCell;
                gridEthernetMasterTable[(int)GridEthernetMasterTableColumn.Type, j] = typeCell;
            }

        }

        /// <summary>
        /// Builds the form in dependency order. The default cell style comes first, then the
        /// com-grid columns, and only then the rows whose cells depend on those columns. After that
        /// come the list-box entries, the arrow images the Direction cells need, and the watchdog
        /// boxes. Both timers are started last, once everything they touch exists.
        /// </summary>
        private void FormPlcParameter_Load(object sender, EventArgs e)
        {
            CreateDefaultCellStyle();
            ApplyGridColumnStyle(gridSerialMasterTable);
            ApplyGridColumnStyle(gridEthernetMasterTable);


            SetToolStripStyle();
            InitGridPortSetting(gridSerialComs, ParameterList.SerialPortAttribute);
            AddRowsToGridPortSetting(gridSerialComs, ParameterList.SerialComPorts);

            InitGridPortSetting(gridEthernetComs, ParameterList.EthernetPortAttribute);
            AddRowsToGridPortSetting(gridEthernetComs, ParameterList.EthernetComPorts);

            AddItemsToMasterTablePorts(listBoxMasterSerialPorts, ParameterList.SerialMasterTables);
            AddItemsToMasterTablePorts(listBoxEthernetMasterTablePorts, ParameterList.EthernetMasterTables);
            InitArrowImage();
            gridSerialComs.ClearSelection();
            gridEthernetComs.ClearSelection();
            gridSerialMasterTable.DefaultCellStyle.Font = DefaultCellFont;
            gridSerialMasterTable.ColumnHeadersDefaultCellStyle.Font = DefaultColumnHeaderFont;

            SetDoubleBuffering(gridEthernetComs, true);
            SetDoubleBuffering(gridSerialComs, true);
            SetDoubleBuffering(gridSerialMasterTable, true);
            SetDoubleBuffering(gridEthernetMasterTable, true);

            // Writing these boxes raises textBoxWatchDog_TextChanged, which parses the text and
            // stores the same values back into ParameterList.
            textBoxScanWatchDog.Text = ParameterList.ScanWatchDog.ToString();
            textBoxIntWatchDog.Text = ParameterList.IntWatchDog.ToString();
            tabPlcParameter.SelectedIndex = (int)TabPageMainIndex.Com;
            metroTabMasterTable.SelectedIndex = (int)GridSerialMasterTableColumn.No;
            timerCommunication.Start();
            timerUpdateUI.Start();
        }

        /// <summary>
        /// The first image in imageListDirection is turned 90 degrees for ImgRight; a clone turned
        /// a further 180 degrees points the other way and becomes ImgLeft, so the two arrows always
        /// mirror each other.
        /// </summary>
        private void InitArrowImage()
        {

            ImgRight = imageListDirection.Images[0];
            ImgRight.RotateFlip(RotateFlipType.Rotate90FlipNone);
            ImgLeft = ImgRight.Clone() as Image;
            ImgLeft.RotateFlip(RotateFlipType.Rotate180FlipNone);
        }

        /// <summary>
        /// Supplies com-grid values from ParameterList. Column 0 is a label: serial port Number 0
        /// shows "Com1". For Ethernet, with 4 serial ports, a port whose Number is 4 shows "Lan1".
        /// Other columns look up the port's attribute by header text; a port without that attribute
        /// yields null, and the cell shows blank.
        /// </summary>
        private void gridComs_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (sender == gridSerialComs)
            {
                if (e.ColumnIndex == 0)
                {
                    e.Value = "Com" + (ParameterList.SerialComPorts[e.RowIndex].Number + 1);
                }
                else
                {
                    e.Value = ParameterList.SerialComPorts[e.RowIndex][gridSerialComs.Columns[e.ColumnIndex].HeaderText]?.Value;
                }

                return;
            }

            if (e.ColumnIndex == 0)
            {
                e.Value = "Lan" + (ParameterList.EthernetComPorts[e.RowIndex].Number - ParameterList.SerialComPorts.Length + 1);
            }
            else
            {
                e.Value = ParameterList.EthernetComPorts[e.RowIndex][gridEthernetComs.Columns[e.ColumnIndex].HeaderText]?.Value;
            }
        }

        /// <summary>
        /// Stores the edited value into the port attribute named by the column header, always as a
        /// string, even for combo cells.
        /// </summary>
        private void gridComs_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (sender == gridSerialComs)
            {
                ParameterList.SerialComPorts[e.RowIndex][gridSerialComs.Columns[e.ColumnIndex].HeaderText].Value = e.Value.ToString();
            }
            else
            {
                ParameterList.EthernetComPorts[e.RowIndex][gridEthernetComs.Columns[e.ColumnIndex].HeaderText].Value = e.Value.ToString();
            }
        }

        /// <summary>
        /// Shared by all four grids. A combo cell normally commits only when focus leaves it;
        /// ending the edit as soon as it turns dirty pushes the choice into ParameterList at once.
        /// </summary>
        private void gridComs_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var grid = sender as DataGridView;
            if (grid.CurrentCell is DataGridViewComboBoxCell)
            {
                grid.EndEdit();
            }

        }

        /// <summary>
        /// Selecting a serial port only changes the row count, because its columns have fixed
        /// types. Selecting an Ethernet port rebuilds rows with per-port protocol and type lists.
        /// </summary>
        private void listBoxMasterPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == listBoxMasterSerialPorts)
            {
                UpdateMasterTableRows(gridSerialMasterTable, ParameterList.SerialMasterTables[listBoxMasterSerialPorts.SelectedIndex].Count);
            }
            else
            {
                UpdateEthernetMasterTableRows();
            }
        }



        /// <summary>
        /// Virtual-mode reader for the serial master grid; the selected list-box index chooses the
        /// table, and the row index chooses the entry. The No column shows the entry's stored
        /// Number plus one.
        /// </summary>
        private void gridSerialMasterTable_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var portNo = listBoxMasterSerialPorts.SelectedIndex;
            switch ((GridSerialMasterTableColumn)e.ColumnIndex)
            {
                case GridSerialMasterTableColumn.No:
                    e.Value = ((ParameterList.SerialMasterTables[portNo][e.RowIndex].Number) + 1).ToString() ?? "";
                    break;
                case GridSerialMasterTableColumn.NodeAddr:
                    e.Value = ParameterList.SerialMasterTables[portNo][e.RowIndex].NodeAddr.ToString() ?? "";
                    break;
                // The strings returned here must equal the designer's combo items, since the combo
                // cell matches its value against those items.
                case GridSerialMasterTableColumn.Enable:

                    if (ParameterList.SerialMasterTables[portNo][e.RowIndex].Apply)
                    {
                        e.Value = "Enable";
                    }
                    else
                    {
                        e.Value = "Disable";
                    }

                    break;
                case GridSerialMasterTableColumn.Act:

                    if (ParameterList.SerialMasterTables[portNo][e.RowIndex].IsRead)
                    {
                        e.Value = "Read";
                    }
                    else
                    {
                        e.Value = "Write";
                    }

                    // Repaints the Direction cell of this row whenever the action is read, so the
                    // arrow follows a Read or Write change without a full grid refresh.
                    gridSerialMasterTable.InvalidateCell(gridSerialMasterTable[(int)GridSerialMasterTableColumn.Direction, e.RowIndex]);
                    break;
                case GridSerialMasterTableColumn.Length:
                    e.Value = ParameterList.SerialMasterTables[portNo][e.RowIndex].Length.ToString();
                    break;
                case GridSerialMasterTableColumn.RemoteAddr:
                    e.Value = ParameterList.SerialMasterTables[portNo][e.RowIndex].RemotePoint;
                    break;
                case GridSerialMasterTableColumn.LocalAddr:
                    e.Value = ParameterList.SerialMasterTables[portNo][e.RowIndex].LocalPoint;
                    break;
                case GridSerialMasterTableColumn.Direction:
                    try
                    {
                        if (ParameterList.SerialMasterTables[portNo][e.RowIndex].IsRead)
                        {
                            e.Value = ImgRight;
                        }
                        else
                        {
                            e.Value = ImgLeft;
                        }

                    }
                    catch (Exception err)
                    {
                        // A failure to fetch the arrow is logged, and the cell is left without a
                        // new image.
                        Logger.WriteLog("PlcParameter directon image changed", err.Message, Logger.ResultLevel.Fatal);
                    }
                    break;
            }
        }

        /// <summary>
        /// Virtual-mode writer for the serial master grid. Numeric columns are parsed as integers;
        /// text that does not parse is logged, and the model keeps its old value, so the cell shows
        /// that value again the next time it asks. No and Direction are read-only and have no case
        /// here.
        /// </summary>
        private void gridSerialMasterTable_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var portNo = listBoxMasterSerialPorts.SelectedIndex;
            int parsedValue = 0;
            DataGridViewComboBoxCell cell = null;
            switch ((GridSerialMasterTableColumn)e.ColumnIndex)
            {
                case GridSerialMasterTableColumn.NodeAddr:
                    if (int.TryParse(e.Value?.ToString(), out parsedValue))
                    {
                        ParameterList.SerialMasterTables[portNo][e.RowIndex].NodeAddr = parsedValue;
                    }
                    else
                    {
                        Logger.WriteLog("Plc Parameter window", string.Format("Invalid node addres : {0}", e.Value), Logger.ResultLevel.Error);
                    }
                    break;
                case GridSerialMasterTableColumn.Enable:
                    cell = gridSerialMasterTable[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    if (cell != null)
                    {
                        // The chosen item is mapped by its index in the cell's items: index 0 sets
                        // Apply, and any other index, including -1 for an unknown value, clears
                        // it.
                        if (cell.Items.IndexOf(e.Value) == (int)GridEnableItemIndex.Enable)
                        {
                            ParameterList.SerialMasterTables[portNo][e.RowIndex].Apply = true;
                        }
                        else
                        {
                            ParameterList.SerialMasterTables[portNo][e.RowIndex].Apply = false;
                        }
                    }
                    break;
                case GridSerialMasterTableColumn.Act:
                    cell = gridSerialMasterTable[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    if (cell != null)
                    {
                        // Index 0 ("Read") sets IsRead; "Write" or an unmatched value clears it,
                        // and the Direction arrow follows on its next repaint.
                        if (cell.Items.IndexOf(e.Value) == (int)GridColumnActionItemIndex.Read)
                        {
                            ParameterList.SerialMasterTables[portNo][e.RowIndex].IsRead = true;
                        }
                        else
                        {
                            ParameterList.SerialMasterTables[portNo][e.RowIndex].IsRead = false;
                        }
                    }
                    break;
                case GridSerialMasterTableColumn.Length:
                    if (int.TryParse(e.Value?.ToString(), out parsedValue))
                    {
                        ParameterList.SerialMasterTables[portNo][e.RowIndex].Length = parsedValue;
                    }
                    else
                    {
                        Logger.WriteLog("Plc Parameter window", string.Format("Invalid length : {0}", e.Value), Logger.ResultLevel.Error);
                    }
                    break;
                case GridSerialMasterTableColumn.RemoteAddr:
                    // Remote and local addresses are stored as free text, with null turned into an
                    // empty string.
                    ParameterList.SerialMasterTables[portNo][e.RowIndex].RemotePoint = e.Value?.ToString() ?? string.Empty;
                    break;
                case GridSerialMasterTableColumn.LocalAddr:
                    ParameterList.SerialMasterTables[portNo][e.RowIndex].LocalPoint = e.Value?.ToString() ?? string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Virtual-mode reader for the Ethernet master grid. Unlike the serial grid, the No column
        /// is the row index plus one, not a stored number. IP, port, protocol and type live only on
        /// EthernetMasterTable, so the entry is cast once; protocol and type fall back to an empty
        /// string when the cast yields null.
        /// </summary>
        private void gridEthernetMasterTable_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var portNo = listBoxEthernetMasterTablePorts.SelectedIndex;
            var masterTable = ParameterList.EthernetMasterTables[portNo][e.RowIndex] as EthernetMasterTable;
            switch ((GridEthernetMasterTableColumn)e.ColumnIndex)
            {
                case GridEthernetMasterTableColumn.No:
                    e.Value = (e.RowIndex + 1).ToString();
                    break;
                case GridEthernetMasterTableColumn.NodeAddr:
                    e.Value = ParameterList.EthernetMasterTables[portNo][e.RowIndex].NodeAddr.ToString() ?? "";
                    break;
                case GridEthernetMasterTableColumn.IpAddr:
                    e.Value = masterTable.Ip.ToString();
                    break;
                case GridEthernetMasterTableColumn.Port:
                    e.Value = masterTable.Port.ToString();
                    break;
                case GridEthernetMasterTableColumn.Apply:

                    if (ParameterList.EthernetMasterTables[portNo][e.RowIndex].Apply)
                    {
                        e.Value = "Enable";
                    }
                    else
                    {
                        e.Value = "Disable";
                    }

                    break;
                case GridEthernetMasterTableColumn.Action:

                    if (ParameterList.EthernetMasterTables[portNo][e.RowIndex].IsRead)
                    {
                        e.Value = "Read";
                    }
                    else
                    {
                        e.Value = "Write";
                    }

                    // Same reason as in the serial grid: the arrow in this row depends on the
                    // action shown here.
                    gridEthernetMasterTable.InvalidateCell((int)GridEthernetMasterTableColumn.Direction, e.RowIndex);
                    break;
                case GridEthernetMasterTableColumn.Protocol:
                    e.Value = masterTable?.ProtocolName ?? string.Empty;
                    break;
                case GridEthernetMasterTableColumn.Type:
                    e.Value = masterTable?.TypeName ?? string.Empty;
                    break;
                case GridEthernetMasterTableColumn.Length:
                    e.Value = ParameterList.EthernetMasterTables[portNo][e.RowIndex].Length.ToString();
                    break;
                case GridEthernetMasterTableColumn.RemoteAddr:
                    e.Value = ParameterList.EthernetMasterTables[portNo][e.RowIndex].RemotePoint;
                    break;
                case GridEthernetMasterTableColumn.LocalAddr:
                    e.Value = ParameterList.EthernetMasterTables[portNo][e.RowIndex].LocalPoint;
                    break;
                case GridEthernetMasterTableColumn.Direction:
                    if (ParameterList.EthernetMasterTables[portNo][e.RowIndex].IsRead)
                    {
                        e.Value = ImgRight;
                    }
                    else
                    {
                        e.Value = ImgLeft;
                    }
                    break;
            }

        }

        /// <summary>
        /// Virtual-mode writer for the Ethernet master grid. NodeAddr, IpAddr, Port and Length
        /// accept only text that parses as an integer; anything else is logged and leaves the
        /// stored value unchanged. Apply and Action map the chosen combo index as in the serial
        /// grid.
        /// </summary>
        private void gridEthernetMasterTable_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var portNo = listBoxEthernetMasterTablePorts.SelectedIndex;
            var intParsedData = 0;
            DataGridViewComboBoxCell cell = null;
            var masterTable = ParameterList.EthernetMasterTables[portNo][e.RowIndex] as EthernetMasterTable;
            switch ((GridEthernetMasterTableColumn)e.ColumnIndex)
            {
                case GridEthernetMasterTableColumn.NodeAddr:
                    if (int.TryParse(e.Value?.ToString(), out intParsedData))
                    {
                        ParameterList.EthernetMasterTables[portNo][e.RowIndex].NodeAddr = intParsedData;
                    }
                    else
                    {
                        Logger.WriteLog("Plc Parameter window", string.Format("Invalid node addres : {0}", e.Value), Logger.ResultLevel.Error);
                    }
                    break;
                case GridEthernetMasterTableColumn.IpAddr:
                    if (int.TryParse(e.Value?.ToString(), out intParsedData))
                    {
                        masterTable.Ip = intParsedData;
                    }
                    else
                    {
                        Logger.WriteLog("Plc Parameter window", string.Format("Invalid node addres : {0}", e.Value), Logger.ResultLevel.Error);
                    }
                    break;
                case GridEthernetMasterTableColumn.Port:
                    if (int.TryParse(e.Value?.ToString(), out intParsedData))
                    {
                        masterTable.Port = intParsedData;
                    }
                    else
                    {
                        Logger.WriteLog("Plc Parameter window", string.Format("Invalid port addres : {0}", e.Value), Logger.ResultLevel.Error);
                    }
                    break;
                case GridEthernetMasterTableColumn.Apply:
                    cell = gridEthernetMasterTable[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    if (cell != null)
                    {
                        if (cell.Items.IndexOf(e.Value) == (int)GridEnableItemIndex.Enable)
                        {
                            ParameterList.EthernetMasterTables[portNo][e.RowIndex].Apply = true;
                        }
                        else
                        {
                            ParameterList.EthernetMasterTables[portNo][e.RowIndex].Apply = false;
                        }
                    }
                    break;
                case GridEthernetMasterTableColumn.Action:
                    cell = gridEthernetMasterTable[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    if (cell != null)
                    {
                        if (cell.Items.IndexOf(e.Value) == (int)GridColumnActionItemIndex.Read)
                        {
                            ParameterList.EthernetMasterTables[portNo][e.RowIndex].IsRead = true;
                        }
                        else
                        {
                            ParameterList.EthernetMasterTables[portNo][e.RowIndex].IsRead = false;
                        }
                    }
                    break;
                case GridEthernetMasterTableColumn.Length:
                    if (int.TryParse(e.Value?.ToString(), out intParsedData))
                    {
                        ParameterList.EthernetMasterTables[portNo][e.RowIndex].Length = intParsedData;
                    }
                    else
                    {
                        Logger.WriteLog("Plc Parameter window", string.Format("Invalid length : {0}", e.Value), Logger.ResultLevel.Error);
                    }
                    break;
                // Type and Protocol store the chosen combo text directly; the choices come from
                // this port's Types and Protocols keys, built in UpdateEthernetMasterTableRows.
                case GridEthernetMasterTableColumn.Type:
                    masterTable.TypeName = e.Value?.ToString() ?? string.Empty;
                    break;
                case GridEthernetMasterTableColumn.Protocol:
                    masterTable.ProtocolName = e.Value?.ToString() ?? string.Empty;
                    break;
                case GridEthernetMasterTableColumn.RemoteAddr:
                    ParameterList.EthernetMasterTables[portNo][e.RowIndex].RemotePoint = e.Value?.ToString() ?? string.Empty;
                    break;
                case GridEthernetMasterTableColumn.LocalAddr:
                    ParameterList.EthernetMasterTables[portNo][e.RowIndex].LocalPoint = e.Value?.ToString() ?? string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Shared by the split button and its Save item. It saves to the project path and reports
        /// success; a parse or write failure is logged and shown, and nothing escapes the handler.
        /// </summary>
        private void toolStripSplitButtonSave_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                WriteParametersToProject();
                MessageBox.Show(ExtraString.CompleteSaveParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                Logger.WriteLog("Plc Parameter window", err.Message, Logger.ResultLevel.Error);
                MessageBox.Show(err.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Writes the current parameters to a chosen XML file. The file name and folder are split
        /// because WritePlcParameters takes them separately. DefaultFilePath moves only after a
        /// successful write, and the dialog is disposed whether or not the user confirms.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var savefile = new SaveFileDialog();
            savefile.Filter = "parameter xml file|*.xml";
            savefile.InitialDirectory = DefaultFilePath;
            try
            {
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    WritePlcParameters(Path.GetDirectoryName(savefile.FileName), Path.GetFileName(savefile.FileName));
                    MessageBox.Show(ExtraString.SaveAsComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DefaultFilePath = Path.GetDirectoryName(savefile.FileName);
                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                savefile.Dispose();
            }
        }

        /// <summary>
        /// Loads a chosen XML file into the shared ParameterList and refreshes the parts of the UI
        /// that hold their own state. A read failure is shown in a message box, and DefaultFilePath
        /// stays as it was.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            var openFile = new OpenFileDialog();
            openFile.Filter = "parameter xml file|*.xml";
            openFile.InitialDirectory = DefaultFilePath;
            try
            {
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    ParameterList.ReadParameters(Path.GetDirectoryName(openFile.FileName), Path.GetFileName(openFile.FileName));
                    // Only the grids on the page currently showing are repainted here; the grids on
                    // other pages re-read ParameterList when they are next painted. The watchdog
                    // boxes and master-table row counts are refreshed on every open, because both
                    // save paths read the watchdogs back from these boxes.
                    textBoxIntWatchDog.Text = ParameterList.IntWatchDog.ToString();
                    textBoxScanWatchDog.Text = ParameterList.ScanWatchDog.ToString();
                    UpdateEthernetMasterTableRows();
                    // The serial grid is resized only when a serial port is selected, since
                    // SelectedIndex -1 cannot index the tables.
                    if (listBoxMasterSerialPorts.SelectedIndex >= 0)
                    {
                        UpdateMasterTableRows(gridSerialMasterTable, ParameterList.SerialMasterTables[listBoxMasterSerialPorts.SelectedIndex].Count);
                    }
                    if (tabPlcParameter.SelectedTab == tabPageComs)
                    {
                        gridEthernetComs.Invalidate();
                        gridSerialComs.Invalidate();

                    }
                    else if (metroTabMasterTable.SelectedTab == tabPageEthernetMasterTable)
                    {
                        gridEthernetMasterTable.Invalidate();

                    }
                    else
                    {
                        gridSerialMasterTable.Invalidate();
                    }
                    MessageBox.Show(ExtraString.CompleteOpenParameter, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DefaultFilePath = Path.GetDirectoryName(openFile.FileName);
                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                openFile.Dispose();
            }

        }

        /// <summary>
        /// Filters keys typed into the watchdog boxes. Backspace passes untouched. Return parses
        /// the box and stores the value, or shows an error and restores the stored value. Every
        /// other key is tested by building the text as it would look after the key replaces the
        /// selection. For example, "12" with the caret at the end plus "3" gives "123", which is
        /// accepted; a further "4" gives "1234", so the key is swallowed.
        /// </summary>
        private void textBox_KeyPressOnlyDigit(object sender, KeyPressEventArgs e)
        {
            var metroText = sender as MetroTextBox;
            if (e.KeyChar == Convert.ToChar(Keys.Back))
            {
                return;
            }

            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                var value = 0;
                if (sender == textBoxIntWatchDog)
                {
                    if (int.TryParse(textBoxIntWatchDog.Text, out value))
                    {
                        ParameterList.IntWatchDog = value;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(ExtraString.InvalidInput, textBoxIntWatchDog.Text), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxIntWatchDog.Text = ParameterList.IntWatchDog.ToString();
                    }
                }
                else if (sender == textBoxScanWatchDog)
                {
                    if (int.TryParse(textBoxScanWatchDog.Text, out value))
                    {
                        ParameterList.ScanWatchDog = value;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(ExtraString.InvalidInput, textBoxScanWatchDog.Text), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxScanWatchDog.Text = ParameterList.ScanWatchDog.ToString();
                    }
                }
            }

            // Return also reaches this test, and its character never matches the digit pattern, so
            // it is marked handled and not inserted into the box.
            if (metroText != null)
            {
                var originString = new StringBuilder(metroText.Text);
                originString.Remove(metroText.SelectionStart, metroText.SelectionLength);
                originString.Insert(metroText.SelectionStart, e.KeyChar);

                if (!EditFormatOnlyDigit.IsMatch(originString.ToString()))
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Runs every 400 ms. While the PLC page is shown and the communicator is connected, it
        /// copies the four times into their read-only boxes, setting each box only when its text
        /// differs so unchanged values cause no repaint. When disconnected, the boxes keep their
        /// last values.
        /// </summary>
        private void timerUpdateUI_Tick(object sender, EventArgs e)
        {
            if (tabPlcParameter.SelectedIndex == (int)TabPageMainIndex.Plc)
            {
                var intPeakTime = McsCommunicator.IntPlcPeakTime.ToString();
                var intRunTime = McsCommunicator.IntPlcRunTime.ToString();
                var scanPeakTime = McsCommunicator.ScanPlcPeakTime.ToString();
                var scanRunTime = McsCommunicator.ScanPlcRunTime.ToString();
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    if (!intPeakTime.Equals(textBoxIntPeakTime.Text))
                    {
                        textBoxIntPeakTime.Text = intPeakTime;
                    }

                    if (!intRunTime.Equals(textBoxIntRunTime.Text))
                    {
                        textBoxIntRunTime.Text = intRunTime;
                    }

                    if (!scanPeakTime.Equals(textBoxScanPeakTime.Text))
                    {
                        textBoxScanPeakTime.Text = scanPeakTime;
                    }

                    if (!scanRunTime.Equals(textBoxScanRunTime.Text))
                    {
                        textBoxScanRunTime.Text = scanRunTime;
                    }
                }

            }
            // Keeps one trailing asterisk in the title in step with IsEdited: "Params" becomes
            // "Params*" after an edit and returns to "Params" once a project save or discard
            // clears the flag.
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
        /// The two fonts are disposed only after the form has closed, since cells still use them
        /// while it is open.
        /// </summary>
        private void FormPlcParameter_FormClosed(object sender, FormClosedEventArgs e)
        {
            DefaultCellFont.Dispose();
            DefaultColumnHeaderFont.Dispose();
        }

        /// <summary>
        /// Ctrl+S saves to the project from whichever child control has focus. Returning true marks
        /// the key as handled so the control does not also receive it; for any other key or
        /// message, normal processing continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100)
            {
                if (keyData == (Keys.Control | Keys.S))
                {
                    try
                    {
                        WriteParametersToProject();
                    }
                    catch (Exception e)
                    {
                        Logger.WriteLog("Plc Parameter window Ctrl + S", e.Message, Logger.ResultLevel.Error);
                        MessageBox.Show(e.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Same steps as WriteParametersToProject but to a chosen folder and file name. It leaves
        /// IsEdited set, so the title and the close prompt still treat the project copy as unsaved.
        /// </summary>
        public void WritePlcParameters(string filePath, string fileName = null)
        {
            var index = 0;
            var scanWatchDog = 0;
            gridEthernetMasterTable.EndEdit();
            gridSerialMasterTable.EndEdit();
            gridSerialComs.EndEdit();
            gridEthernetComs.EndEdit();
            if (!int.TryParse(textBoxIntWatchDog.Text ?? string.Empty, out index))
            {
                throw new Exception("Invalid plc watch dog " + index.ToString());
            }
            if (!int.TryParse(textBoxScanWatchDog.Text ?? string.Empty, out scanWatchDog))
            {
                throw new Exception("Invalid scan watch dog " + scanWatchDog.ToString());
            }
            ParameterList.IntWatchDog = index;
            ParameterList.ScanWatchDog = scanWatchDog;
            ParameterList.WriteParameters(filePath, fileName);

        }

        /// <summary>
        /// Stores each watchdog as soon as its text parses. Text that does not parse, such as an
        /// empty box, leaves the last stored value in ParameterList; the save paths still reject
        /// such text.
        /// </summary>
        private void textBoxWatchDog_TextChanged(object sender, EventArgs e)
        {
            var watchDog = 0;
            if (sender == textBoxIntWatchDog)
            {
                if (int.TryParse(textBoxIntWatchDog.Text, out watchDog))
                {
                    ParameterList.IntWatchDog = watchDog;
                }

            }
            else if (sender == textBoxScanWatchDog)
            {
                if (int.TryParse(textBoxScanWatchDog.Text, out watchDog))
                {
                    ParameterList.ScanWatchDog = watchDog;
                }

            }
        }

        /// <summary>
        /// Reloads the project's parameters, resets both watchdog boxes and repaints all four
        /// grids. Row counts and columns are not rebuilt, so the row counts built from the previous
        /// data remain.
        /// </summary>
        public void UpdateUi()
        {
            ReadParametersFromProject();
            textBoxScanWatchDog.Text = ParameterList.ScanWatchDog.ToString();
            textBoxIntWatchDog.Text = ParameterList.IntWatchDog.ToString();
            gridEthernetComs.Invalidate();
            gridEthernetMasterTable.Invalidate();
            gridSerialComs.Invalidate();
            gridSerialMasterTable.Invalidate();
        }

        /// <summary>
        /// Asks before closing only when IsEdited is set. Yes saves to the project, and a failed
        /// save cancels the close so the edits stay on screen. No clears IsEdited and drops the
        /// edits. Cancel keeps the form open.
        /// </summary>
        private void FormPlcParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ParameterList.IsEdited)
            {

                var result = MessageBox.Show(ExtraString.SaveQuestionBeforeClose, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        try
                        {
                            WriteParametersToProject();
                        }
                        catch (Exception err)
                        {
                            Logger.WriteLog("Plc Parameter window closing", err.Message, Logger.ResultLevel.Error);
                            MessageBox.Show(err.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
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
        /// Polls run times only while the PLC page is selected, so the communicator is not asked
        /// for them while they are not shown.
        /// </summary>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            if (tabPlcParameter.SelectedIndex == (int)TabPageMainIndex.Plc)
            {
                McsDataModel.UpdatePlcRunTime();
            }
        }
    }
}
