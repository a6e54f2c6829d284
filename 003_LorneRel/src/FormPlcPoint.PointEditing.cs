/*
 * Shows and edits PLC point memory in grids on a tabbed, dockable form. timerCommunication_Tick
 * asks McsDataModel to refresh only the arrays behind the visible tab, from the start addresses
 * that FindAddress stores. UpdateDataToGrid lays each word out as one column per bit plus decimal
 * and hex value columns. Editing runs in a fixed order: BackupPoint saves a cell's value when
 * editing begins, then Enter in ProcessCmdKey hands the open editor to EditPoint, which writes the
 * model array or restores the saved value. A second timer mirrors the connection and run flags
 * into tile colours and toggles, and the two toggles send the run state through McsCommunicator.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MelveNor;

namespace LorneRel
{
    public partial class FormPlcPoint : DockContent
    {
        /// <summary>
        /// Copies the block of words that starts at address, taken from the model array for
        /// variableType, into the grid with one row per word. Only cells whose content changed are
        /// written.
        /// </summary>
        protected void UpdateDataToGrid(McsProtocol.VariableType variableType, int address, ref MetroFramework.Controls.MetroGrid grid)
        {
            // dataType is later cast to int and used as the bit count of one word, so it sets how
            // many bit columns a row has. bBit turns the bit columns off for the timer and counter
            // preset and value types, which show only numbers.
            DataType dataType = DataType.Word;
            McsProtocol.PointVariableArray variable = null;
            int data = 0;
            int dataPoint = 0;
            int point = 0;
            string hexString = "";
            // address is reassigned inside the loop when T/C rows fall into the counter block, so
            // the starting address is kept here and restored at the top of each row.
            int targetAddress = address;
            bool bBit = true;

            // Picks the column layout and the model array for the type, and an unknown type
            // returns with the grid untouched. T and C share one layout because one grid shows the
            // timer block followed by the counter block.
            switch (variableType)
            {
                case McsProtocol.VariableType.X:
                    dataType = DataTypePointX;
                    variable = McsDataModel.XPoints;
                    break;
                case McsProtocol.VariableType.Y:
                    dataType = DataTypePointY;
                    variable = McsDataModel.YPoints;
                    break;
                case McsProtocol.VariableType.I:
                    dataType = DataTypePointI;
                    variable = McsDataModel.IPoints;
                    break;
                case McsProtocol.VariableType.Q:
                    dataType = DataTypePointQ;
                    variable = McsDataModel.QPoints;
                    break;
                case McsProtocol.VariableType.M:
                    dataType = DataTypePointM;
                    variable = McsDataModel.MPoints;
                    break;
                case McsProtocol.VariableType.D:
                    dataType = DataTypePointD;
                    variable = McsDataModel.DPoints;
                    break;
                case McsProtocol.VariableType.F:
                    dataType = DataTypePointF;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.F];
                    break;
                case McsProtocol.VariableType.T:
                    dataType = DataTypePointTc;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.T];
                    break;
                case McsProtocol.VariableType.C:
                    dataType = DataTypePointTc;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.C];
                    break;
                case McsProtocol.VariableType.TP:
                    dataType = DataTypePointTimerPreset;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.TP];
                    bBit = false;
                    break;
                case McsProtocol.VariableType.TV:
                    dataType = DataTypePointTimerValue;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.TV];
                    bBit = false;
                    break;
                case McsProtocol.VariableType.CP:
                    dataType = DataTypePointCounterPreset;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.CP];
                    bBit = false;
                    break;
                case McsProtocol.VariableType.CV:
                    dataType = DataTypePointCounterValue;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.CV];
                    bBit = false;
                    break;
                default:
                    return;
            }       

            // Row i of the grid shows the word at address + i, so the grid's row count sets how
            // many words are read.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                address = targetAddress;
                // T and C rows are numbered across both blocks. Indices below TotalCountOfTpoint
                // read the timer array, and later ones read the counter array with the timer count
                // subtracted. For example, with TotalCountOfTpoint 256, address 250 and row 10,
                // index 260 is past the timers, so address becomes -6 and the word comes from
                // counter index 4.
                if (variableType == McsProtocol.VariableType.T || variableType == McsProtocol.VariableType.C)
                {
                    if (address + i < McsDataModel.TotalCountOfTpoint)
                    {
                        variable = McsDataModel.TcfPoints[McsProtocol.VariableType.T];
                    }
                    else
                    {
                        variable = McsDataModel.TcfPoints[McsProtocol.VariableType.C];
                        address = address - McsDataModel.TotalCountOfTpoint;
                    }
                }
                // Every bit and value column in this row is derived from this one int.
                data = variable[address + i];

                if (bBit)
                {
                    // Columns 1 to N hold the bits most significant first, where N is
                    // (int)dataType, so column x shows bit N - x. With N = 16, column 1 shows bit
                    // 15 and column 16 shows bit 0, so data 0x8001 gives 1 in the first and last
                    // columns and 0 elsewhere.
                    for (int x = 1; x < (int)dataType + 1; x++)
                    {
                        dataPoint = ((int)dataType - 1) - (x - 1);
                        point = data & (1 << dataPoint);
                        // Reduces the masked value to 0 or 1 so the cell shows a single digit
                        // rather than the bit's weight.
                        if (point > 0)
                        {
                            point = 1;
                        }
                        else
                        {
                            point = 0;
                        }

                        // A cell is written only when its value is null or differs, so unchanged
                        // cells are not reset on each refresh. The comparison is against a boxed
                        // int, so a cell holding the string "1" counts as different and is
                        // rewritten.
                        if (grid.Rows[i].Cells[x].Value?.Equals(point) != true)
                        {
                            grid.Rows[i].Cells[x].Value = point;
                        }
                    }
                }

                // Preset and value grids put the decimal number in the second-to-last column and
                // hex in the last. Every other grid uses the reverse order, and EditPoint mirrors
                // this when it chooses hex or decimal parsing.
                if (variableType == McsProtocol.VariableType.TP || variableType == McsProtocol.VariableType.TV ||
                    variableType == McsProtocol.VariableType.CP || variableType == McsProtocol.VariableType.CV)
                {
                    if (grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 2].Value == null || !grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 2].Value.Equals(data))
                    {
                        grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 2].Value = data;
                    }

                    // The format gives a minimum digit count by type: 4 for Word, 8 for
                    // DoubleWord, 16 for DoubleLong and 4 otherwise. A negative int still prints
                    // all 8 hex digits of its two's complement, so -1 shows FFFFFFFF even for
                    // Word.
                    if (dataType == DataType.Word)
                    {
                        hexString = data.ToString("X4");
                    }
                    else if (dataType == DataType.DoubleWord)
                    {
                        hexString = data.ToString("X8");
                    }
                    else if (dataType == DataType.DoubleLong)
                    {
                        hexString = data.ToString("X16");
                    }
                    else
                    {
                        hexString = data.ToString("X4");
                    }

                    if (grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 1].Value == null || !grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 1].Value.Equals(hexString))
                    {
                        grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 1].Value = hexString;
                    }
                }
                else
                {
                    // These are the same steps as the branch above with the columns swapped:
                    // decimal goes in the last column and hex in the second-to-last.
                    if (grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 1].Value == null || !grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 1].Value.Equals(data))
                    {
                        grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 1].Value = data;
                    }

                    if (dataType == DataType.Word)
                    {
                        hexString = data.ToString("X4");
                    }
                    else if (dataType == DataType.DoubleWord)
                    {
                        hexString = data.ToString("X8");
                    }
                    else if (dataType == DataType.DoubleLong)
                    {
                        hexString = data.ToString("X16");
                    }
                    else
                    {
                        hexString = data.ToString("X4");
                    }

                    if (grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 2].Value == null || !grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 2].Value.Equals(hexString))
                    {
                        grid.Rows[i].Cells[grid.Rows[i].Cells.Count - 2].Value = hexString;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the toolbar text as a decimal start address and stores it in the field for that
        /// type, which timerCommunication_Tick and EditPoint read. T and C, TP and TV, and CP and
        /// CV each share one field, so setting one also sets the other's start. int.TryParse
        /// accepts a sign and surrounding spaces, so negative numbers are stored as well.
        /// </summary>
        protected void FindAddress(McsProtocol.VariableType variableType, ref ToolStripTextBox textBox)
        {
            int value = 0;

            if (int.TryParse(textBox.Text, out value))
            {
                switch (variableType)
                {
                    case McsProtocol.VariableType.X:
                        StartAddressX = value;
                        break;
                    case McsProtocol.VariableType.Y:
                        StartAddressY = value;
                        break;
                    case McsProtocol.VariableType.I:
                        StartAddressI = value;
                        break;
                    case McsProtocol.VariableType.Q:
                        StartAddressQ = value;
                        break;
                    case McsProtocol.VariableType.M:
                        StartAddressM = value;
                        break;
                    case McsProtocol.VariableType.D:
                        StartAddressD = value;
                        break;
                    case McsProtocol.VariableType.F:
                        StartAddressF = value;
                        break;
                    case McsProtocol.VariableType.T:
                    case McsProtocol.VariableType.C:
                        StartAddressTc = value;
                        break;
                    case McsProtocol.VariableType.TP:
                    case McsProtocol.VariableType.TV:
                        StartAddressTimer = value;
                        break;
                    case McsProtocol.VariableType.CP:
                    case McsProtocol.VariableType.CV:
                        StartAddressCounter = value;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // When the text is not a whole number, only a warning is shown, and every start
                // address keeps its previous value.
                MessageBox.Show(
                string.Format(ExtraString.InvalidAddress, textBox.Text),
                ExtraString.ErrorTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );
            }
        }

        /// <summary>
        /// Flips a bit cell's editor text between 0 and 1, so opening an editor on a bit cell
        /// toggles that bit. Column 0 and the last two value columns are left alone. Any text other
        /// than "0", including empty text, becomes "0".
        /// </summary>
        protected void ReversePoint(DataGridView grid, Control control)
        {
            if (grid.CurrentCell.ColumnIndex > 0 && grid.CurrentCell.ColumnIndex < grid.ColumnCount - 2)
            {
                if (control.Text.Equals("0"))
                {
                    control.Text = "1";
                }
                else
                {
                    control.Text = "0";
                }
            }
        }

        /// <summary>
        /// Records the cell's value into editData before an edit, and EditPoint restores this value
        /// if the new text fails to parse. A failed parse here stores 0. Header cells, where
        /// rowIndex is below 0, leave editData as it was.
        /// </summary>
        protected void BackupPoint(int rowIndex, int columnIndex, ref MetroFramework.Controls.MetroGrid grid, ref int editData)
        {
            bool ret = false;
            int data = 0;
            string cellValue = "";

            if (rowIndex < 0)
            {
                return;
            }

            cellValue = grid.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            // Bit columns are counted with DataTypePointY's width for whichever grid is passed in.
            // Those columns and the middle columns are read as decimal, and the last column is
            // read as hex.
            if (columnIndex > 0 && columnIndex < (int)DataTypePointY + 1)
            {
                ret = int.TryParse(cellValue, out data);
            }
            else if (columnIndex == grid.Rows[rowIndex].Cells.Count - 1)
            {
                ret = int.TryParse(cellValue, System.Globalization.NumberStyles.HexNumber, null, out data);
            }
            else
            {
                ret = int.TryParse(cellValue, out data);
            }

            if (ret)
            {
                editData = data;
            }
            else
            {
                editData = 0;
            }
        }

        /// <summary>
        /// Writes one edited grid cell back into the model array. A bit cell sets or clears one bit
        /// of the stored word, and a value cell replaces the whole word. On a parse failure the
        /// cell is restored from beginEditData.
        /// </summary>
        protected void EditPoint(
            McsProtocol.VariableType variableType,
            int rowIndex, int columnIndex,
            ref MetroFramework.Controls.MetroGrid grid,
            int beginEditData)
        {
            bool ret = false;
            int value = 0;
            int dataValue = 0;
            int index = 0;
            string cellValue = "";
            DataType dataType = DataType.Word;
            int startAddress = 0;
            McsProtocol.PointVariableArray variable = null;
            bool bBit = true;

            // A header row has no word to edit.
            if (rowIndex < 0)
            {
                return;
            }

            // startAddress comes from the fields that FindAddress fills, so row r edits the word
            // at startAddress + r. That is the word UpdateDataToGrid shows in row r when it is
            // called with the same start.
            switch (variableType)
            {
                case McsProtocol.VariableType.X:
                    dataType = DataTypePointX;
                    startAddress = StartAddressX;
                    variable = McsDataModel.XPoints;
                    break;
                case McsProtocol.VariableType.Y:
                    dataType = DataTypePointY;
                    startAddress = StartAddressY;
                    variable = McsDataModel.YPoints;
                    break;
                case McsProtocol.VariableType.I:
                    dataType = DataTypePointI;
                    startAddress = StartAddressI;
                    variable = McsDataModel.IPoints;
                    break;
                case McsProtocol.VariableType.Q:
                    dataType = DataTypePointQ;
                    startAddress = StartAddressQ;
                    variable = McsDataModel.QPoints;
                    break;
                case McsProtocol.VariableType.M:
                    dataType = DataTypePointM;
                    startAddress = StartAddressM;
                    variable = McsDataModel.MPoints;
                    break;
                case McsProtocol.VariableType.D:
                    dataType = DataTypePointD;
                    startAddress = StartAddressD;
                    variable = McsDataModel.DPoints;
                    break;
                case McsProtocol.VariableType.F:
                    dataType = DataTypePointF;
                    startAddress = StartAddressF;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.F];
                    break;
                // T and C rows run across both blocks. If the row's index is below
                // TotalCountOfTpoint, the timer array is used. Otherwise the counter array is
                // used, and startAddress is moved back by the timer count so that startAddress +
                // rowIndex lands on the right counter word.
                case McsProtocol.VariableType.T:
                case McsProtocol.VariableType.C:
                    dataType = DataTypePointTc;
                    startAddress = StartAddressTc;
                    if (startAddress + rowIndex < McsDataModel.TotalCountOfTpoint)
                    {
                        variable = McsDataModel.TcfPoints[McsProtocol.VariableType.T];
                    }
                    else
                    {
                        variable = McsDataModel.TcfPoints[McsProtocol.VariableType.C];
                        startAddress = startAddress - McsDataModel.TotalCountOfTpoint;
                    }
                    break;
                case McsProtocol.VariableType.TP:
                    dataType = DataTypePointTimerPreset;
                    startAddress = StartAddressTimer;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.TP];
                    bBit = false;
                    break;
                case McsProtocol.VariableType.TV:
                    dataType = DataTypePointTimerValue;
                    startAddress = StartAddressTimer;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.TV];
                    bBit = false;
                    break;
                case McsProtocol.VariableType.CP:
                    dataType = DataTypePointCounterPreset;
                    startAddress = StartAddressCounter;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.CP];
                    bBit = false;
                    break;
                case McsProtocol.VariableType.CV:
                    dataType = DataTypePointCounterValue;
                    startAddress = StartAddressCounter;
                    variable = McsDataModel.TcfPoints[McsProtocol.VariableType.CV];
                    bBit = false;
                    break;
                default:
                    return;
            }

            // The new text is read from the open editing control rather than from the cell's
            // Value. With no editor, or with empty text, the method returns without writing
            // anything and without restoring the cell.
            cellValue = grid.EditingControl?.Text ?? string.Empty;
            if (cellValue == string.Empty)
            {
                return;
            }

            if (bBit)
            {
                // In a bit column the whole word is rebuilt from the stored word with one bit
                // changed, in the same most-significant-first order as UpdateDataToGrid. For
                // example, with N = 16, stored word 0x0005 and column 14, index is 16 - 1 - 13 =
                // 2. Entering 0 clears that bit to give 0x0001. Any number above 0 sets the bit,
                // while 0 or a negative number clears it.
                if (columnIndex > 0 && columnIndex < (int)dataType + 1)
                {
                    ret = int.TryParse(cellValue, out value);
                    if (ret)
                    {
                        dataValue = variable[startAddress + rowIndex];
                        index = (int)dataType - 1 - (columnIndex - 1);

                        if (value > 0)
                        {
                            value = dataValue | (1 << index);
                        }
                        else
                        {
                            value = dataValue & ~(1 << index);
                        }
                    }
                }
                else
                {
                    // A column outside the bit range of a bit grid, such as a value column, is
                    // handled below as a whole-word edit.
                    bBit = false;
                }
            }

            if (!bBit)
            {
                // Hex or decimal parsing follows the layout UpdateDataToGrid uses: hex is in the
                // last column for preset and value grids and in the second-to-last column for the
                // others. HexNumber accepts digits only, with no 0x prefix, and an 8-digit input
                // such as FFFFFFFF parses as -1.
                if (variableType == McsProtocol.VariableType.TP || variableType == McsProtocol.VariableType.TV ||
                    variableType == McsProtocol.VariableType.CP || variableType == McsProtocol.VariableType.CV)
                {
                    if (columnIndex == grid.Rows[rowIndex].Cells.Count - 1)
                    {
                        ret = int.TryParse(cellValue, System.Globalization.NumberStyles.HexNumber, null, out value);
                    }
                    else
                    {
                        ret = int.TryParse(cellValue, out value);
                    }
                }
                else
                {
                    if (columnIndex == grid.Rows[rowIndex].Cells.Count - 2)
                    {
                        ret = int.TryParse(cellValue, System.Globalization.NumberStyles.HexNumber, null, out value);
                    }
                    else
                    {
                        ret = int.TryParse(cellValue, out value);
                    }
                }
            }

            // ret stays false when a bit column's text is not a number, so that case also lands in
            // the error branch.
            if (ret)
            {
                variable[startAddress + rowIndex] = Convert.ToInt32(value);
            }
            else
            {
                MessageBox.Show(
                   string.Format(ExtraString.InvalidValue, cellValue),
                   ExtraString.ErrorTitle,
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error
                );

                // Restores the cell to beginEditData, the value BackupPoint saved when editing
                // began. The model array is left unchanged.
                grid.Rows[rowIndex].Cells[columnIndex].Value = beginEditData;
            }
        }

        /// <summary>
        /// Double-clicking a cell's content opens its editor unless the cell is read-only. Passing
        /// selectAll false leaves the text unselected.
        /// </summary>
        private void metroGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            if (grid != null && !grid.CurrentCell.ReadOnly)
            {
                grid.BeginEdit(selectAll: false);
            }
        }

        /// <summary>
        /// Each indicator has an on condition and an else branch that is its exact complement, so
        /// every tick gives each one a definite state. Styles and check marks change only when they
        /// differ, so Invalidate repaints a tile only on an actual change.
        /// </summary>
        private void timerUpdatePlcState_Tick(object sender, EventArgs e)
        {
            if (McsDataModel.Connection == McsComStatus.Connected && McsDataModel.ScanPlcON)
            {
                if (metroTileScan.Style != MetroFramework.MetroColorStyle.Blue)
                {
                    metroTileScan.Style = MetroFramework.MetroColorStyle.Blue;
                    metroTileScan.Invalidate();
                }
            }
            else if (McsDataModel.Connection != McsComStatus.Connected || !McsDataModel.ScanPlcON)
            {
                if (metroTileScan.Style != MetroFramework.MetroColorStyle.Black)
                {
                    metroTileScan.Style = MetroFramework.MetroColorStyle.Black;
                    metroTileScan.Invalidate();
                }
            }

            // The interrupt tile follows IntPlcON in the same way that the scan tile follows
            // ScanPlcON.
            if (McsDataModel.Connection == McsComStatus.Connected && McsDataModel.IntPlcON)
            {
                if (metroTileIntStaus.Style != MetroFramework.MetroColorStyle.Blue)
                {
                    metroTileIntStaus.Style = MetroFramework.MetroColorStyle.Blue;
                    metroTileIntStaus.Invalidate();
                }
            }
            else if (McsDataModel.Connection != McsComStatus.Connected || !McsDataModel.IntPlcON)
            {
                if (metroTileIntStaus.Style != MetroFramework.MetroColorStyle.Black)
                {
                    metroTileIntStaus.Style = MetroFramework.MetroColorStyle.Black;
                    metroTileIntStaus.Invalidate();
                }
            }

            // The run toggle is checked while connected when either the scan flag or the interrupt
            // flag is on.
            if (McsDataModel.Connection == McsComStatus.Connected && (McsDataModel.IntPlcON || McsDataModel.ScanPlcON))
            {
                if (!togglePlcOn.Checked) togglePlcOn.Checked = true;
            }
            else if (McsDataModel.Connection != McsComStatus.Connected || (!McsDataModel.IntPlcON && !McsDataModel.ScanPlcON))
            {
                if (togglePlcOn.Checked)
                {
                    togglePlcOn.Checked = false;
                }
            }

            // While connected, the software X tile and the hardware X tile show opposite states of
            // XpointByHw. Both turn black when disconnected.
            if (McsDataModel.Connection == McsComStatus.Connected && !McsDataModel.XpointByHw)
            {
                if (metroTileXSw.Style != MetroFramework.MetroColorStyle.Blue)
                {
                    metroTileXSw.Style = MetroFramework.MetroColorStyle.Blue;
                    metroTileXSw.Invalidate();
                }
            }
            else if (McsDataModel.Connection != McsComStatus.Connected || McsDataModel.XpointByHw)
            {
                if (metroTileXSw.Style != MetroFramework.MetroColorStyle.Black)
                {
                    metroTileXSw.Style = MetroFramework.MetroColorStyle.Black;
                    metroTileXSw.Invalidate();
                }
            }

            if (McsDataModel.Connection == McsComStatus.Connected && McsDataModel.XpointByHw)
            {
                if (metroTileXHw.Style != MetroFramework.MetroColorStyle.Blue)
                {
                    metroTileXHw.Style = MetroFramework.MetroColorStyle.Blue;
                    metroTileXHw.Invalidate();
                }
            }
            else if (McsDataModel.Connection != McsComStatus.Connected || !McsDataModel.XpointByHw)
            {
                if (metroTileXHw.Style != MetroFramework.MetroColorStyle.Black)
                {
                    metroTileXHw.Style = MetroFramework.MetroColorStyle.Black;
                    metroTileXHw.Invalidate();
                }
            }

            // metroToggleXUpdate is checked in exactly the cases where the software X tile is
            // blue.
            if (McsDataModel.Connection == McsComStatus.Connected && !McsDataModel.XpointByHw)
            {
                if (!metroToggleXUpdate.Checked)
                {
                    metroToggleXUpdate.Checked = true;
                }
            }
            else if (McsDataModel.Connection != McsComStatus.Connected || McsDataModel.XpointByHw)
            {
                if (metroToggleXUpdate.Checked)
                {
                    metroToggleXUpdate.Checked = false;
                }
            }
        }

        /// <summary>
        /// Tab index 5 starts the PLC-state timer, and every other tab starts the point-grid timer.
        /// Neither timer is stopped here, so a timer started earlier keeps running.
        /// </summary>
        private void metroTabControlMonitor_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex != 5)
            {
                timerUpdatePointGrid.Start();
            }
            else
            {
                timerUpdatePlcState.Start();
            }
        }

        /// <summary>
        /// Sends the negation of the toggle's current Checked value as the run request, along with
        /// the X-update toggle's state. A nonzero return code is treated as failure and shown in
        /// the message. The toggle is not set here; timerUpdatePlcState_Tick sets it from the
        /// model's flags.
        /// </summary>
        private void togglePlcOn_Click(object sender, EventArgs e)
        {
            int ret = McsCommunicator.SetPlcAction(!togglePlcOn.Checked, metroToggleXUpdate.Checked);

            if (ret != 0)
            {
                MessageBox.Show(
                    string.Format(ExtraString.PlcProgramRunFail, ret.ToString()),
                    ExtraString.ErrorTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Enter on the Y grid commits through EditPoint with the value saved in EditDataY. If no
        /// editor is open, EditPoint finds no editing text and returns without writing.
        /// </summary>
        private void metroGridPointY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            if (e.KeyCode == Keys.Enter && grid == this.metroGridPointY)
            {
                EditPoint(
                    McsProtocol.VariableType.Y,
                    grid.CurrentCell.RowIndex,
                    grid.CurrentCell.ColumnIndex,
                    ref this.metroGridPointY,
                    this.EditDataY
                );
            }
        }

        /// <summary>
        /// On Enter, the open editor of the visible tab's grid is committed by calling EditPoint
        /// with that grid's saved pre-edit value, and the key is then always passed on to the base
        /// handler. EditPoint reads the editor's text, so it is called while the editor is still
        /// open.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                switch (this.metroTabControlMonitor.SelectedIndex)
                {
                    // Tab 0 holds both the Y and X grids, and each is checked separately, so an
                    // open editor in either grid is committed.
                    case 0:
                        if (this.metroGridPointY.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.Y,
                                this.metroGridPointY.CurrentCell.RowIndex,
                                this.metroGridPointY.CurrentCell.ColumnIndex,
                                ref this.metroGridPointY,
                                this.EditDataY
                            );
                        }

                        if (this.metroGridPointX.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.X,
                                this.metroGridPointX.CurrentCell.RowIndex,
                                this.metroGridPointX.CurrentCell.ColumnIndex,
                                ref this.metroGridPointX,
                                this.EditDataX
                            );
                        }
                        break;
                    // On tab 1 only the Q grid is committed on Enter.
                    case 1:
                        if (this.metroGridPointQ.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.Q,
                                this.metroGridPointQ.CurrentCell.RowIndex,
                                this.metroGridPointQ.CurrentCell.ColumnIndex,
                                ref this.metroGridPointQ,
                                this.EditDataQ
                            );
                        }
                        break;
                    case 3:
                        if (this.metroGridPointM.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.M,
                                this.metroGridPointM.CurrentCell.RowIndex,
                                this.metroGridPointM.CurrentCell.ColumnIndex,
                                ref this.metroGridPointM,
                                this.EditDataM
                            );
                        }
                        break;
                    case 4:
                        if (this.metroGridPointD.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.D,
                                this.metroGridPointD.CurrentCell.RowIndex,
                                this.metroGridPointD.CurrentCell.ColumnIndex,
                                ref this.metroGridPointD,
                                this.EditDataD
                            );
                        }
                        break;
                    // Tab 2 holds the timer, counter, T/C and F grids, and the else-if chain
                    // commits only the first grid found with an open editor. The T/C grid is
                    // passed as type T, which EditPoint treats like C, with EditDataTimerValue as
                    // its backup value.
                    case 2:
                        if (this.metroGridPointCounterPreset.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.CP, 
                                this.metroGridPointCounterPreset.CurrentCell.RowIndex,
                                this.metroGridPointCounterPreset.CurrentCell.ColumnIndex,
                                ref this.metroGridPointCounterPreset,
                                this.EditDataCounterPreset
                            );
                        }
                        else if (this.metroGridPointTimerPreset.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.TP,
                                this.metroGridPointTimerPreset.CurrentCell.RowIndex,
                                this.metroGridPointTimerPreset.CurrentCell.ColumnIndex,
                                ref this.metroGridPointTimerPreset, this.EditDataTimerPreset
                            );
                        }
                        else if (this.metroGridPointCounterValue.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.CV,
                                this.metroGridPointCounterValue.CurrentCell.RowIndex,
                                this.metroGridPointCounterValue.CurrentCell.ColumnIndex,
                                ref this.metroGridPointCounterValue,
                                this.EditDataCounterValue
                            );
                        }
                        else if (this.metroGridPointTimerValue.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.TV,
                                this.metroGridPointTimerValue.CurrentCell.RowIndex,
                                this.metroGridPointTimerValue.CurrentCell.ColumnIndex,
                                ref this.metroGridPointTimerValue,
                                this.EditDataTimerValue
                            );
                        }
                        else if (this.metroGridPointTc.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.T,
                                this.metroGridPointTc.CurrentCell.RowIndex,
                                this.metroGridPointTc.CurrentCell.ColumnIndex,
                                ref this.metroGridPointTc,
                                this.EditDataTimerValue
                            );
                        }
                        else if (this.metroGridPointF != null && this.metroGridPointF.EditingControl != null)
                        {
                            EditPoint(
                                McsProtocol.VariableType.F,
                                this.metroGridPointF.CurrentCell.RowIndex,
                                this.metroGridPointF.CurrentCell.ColumnIndex,
                                ref this.metroGridPointF,
                                this.EditDataF
                            );
                        }

                        break;
                    default:
                        break;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sends the same request as togglePlcOn_Click, so the X-update choice always goes together
        /// with a run request derived from togglePlcOn.
        /// </summary>
        private void metroToggleXUpdate_Click(object sender, EventArgs e)
        {
            int ret = McsCommunicator.SetPlcAction(!togglePlcOn.Checked, metroToggleXUpdate.Checked);

            if (ret != 0)
            {
                MessageBox.Show(
                    string.Format(ExtraString.PlcProgramRunFail, ret.ToString()),
                    ExtraString.ErrorTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// When X points are set by software, opening an editor on an X bit cell flips its text, so
        /// a double-click toggles the bit. When X points are driven by hardware, the text stays as
        /// shown.
        /// </summary>
        private void metroGridPointX_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!McsDataModel.XpointByHw)
            {
                ReversePoint(metroGridPointX, e.Control);
            }
        }

        /// <summary>
        /// Saves the X cell's value into EditDataX so EditPoint can restore it after a bad entry.
        /// It reads the cell's Value, so the flipped editor text does not affect the saved value.
        /// </summary>
        private void metroGridPointX_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref this.metroGridPointX, ref this.EditDataX);
        }

        /// <summary>
        /// Behaves like metroGrid_CellContentDoubleClick, for the X grid.
        /// </summary>
        private void metroGridPointX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;

            if (grid != null && !grid.CurrentCell.ReadOnly)
            {
                grid.BeginEdit(selectAll: false);
            }
        }

        /// <summary>
        /// Asks McsDataModel to refresh only the arrays behind the visible tab, using the current
        /// start addresses. Tab index 5 and any other index fetch nothing. The tab numbers match
        /// those in ProcessCmdKey: 0 is X/Y, 1 is I/Q, 2 is F, timer, counter and T/C, 3 is M and 4
        /// is D.
        /// </summary>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            switch (this.metroTabControlMonitor.SelectedIndex)
            {
                case 0:
                    McsDataModel.UpdateXyPoints(this.StartAddressX, this.StartAddressY);
                    break;
                case 1:
                    McsDataModel.UpdateIqPoints(this.StartAddressI, this.StartAddressQ);
                    break;
                case 4:
                    McsDataModel.UpdateDPoints(this.StartAddressD);
                    break;
                case 3:
                    McsDataModel.UpdateMPoints(this.StartAddressM);
                    break;
                case 2:
                    McsDataModel.UpdateTcfPoints(
                        this.StartAddressF,
                        this.StartAddressTimer,
                        this.StartAddressCounter,
                        this.StartAddressTc
                    );
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
