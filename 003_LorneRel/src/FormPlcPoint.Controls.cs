/*
 * Builds and drives the point-monitor grids of this docked form. InitControls sets up each grid in
 * turn: bit grids through InitGridPoint and word grids through InitGridVariable, each paired with
 * a scroll bar set up by InitScrollBar. It then turns on double buffering and selects the first
 * tab. SetStartAddress later rewrites the address labels in column 0 for a new start address,
 * keeping the scroll bar in step. Mouse-wheel handlers move the shared timer and counter scroll
 * bars one row at a time. Address boxes accept digits only and run FindAddress on Enter. Cell-edit
 * events pass the grid, cell and edit buffer to BackupPoint or ReversePoint.
 */
using System;
using System.Windows.Forms;
using static MelveNor.McsProtocol;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel;

public partial class FormPlcPoint : DockContent
{
    #region FormPlcPoint_Timer_Counter_Controls

    /// <summary>
    /// Wheel over the timer preset grid moves the timer scroll bar by one row, the same step as the
    /// SmallChange of 1 set in InitScrollBar.
    /// </summary>
    private void metroGridPointTimerPreset_MouseWheel(object sender, MouseEventArgs e)
    {
        // A negative Delta means the wheel turned toward the user, which is taken as moving to
        // higher addresses.
        if (e.Delta < 0)
        {
            // The bounds check keeps Value between the Minimum and Maximum that InitScrollBar set.
            // Maximum is the total point count, so this check alone does not stop at the last full
            // page.
            if (metroScrollBarPointTimer.Value < metroScrollBarPointTimer.Maximum)
            {
                metroScrollBarPointTimer.Value++;
            }
        }
        else
        {
            if (metroScrollBarPointTimer.Value > metroScrollBarPointTimer.Minimum)
            {
                metroScrollBarPointTimer.Value--;
            }
        }
    }

    /// <summary>
    /// Same stepping as the preset grid, so a wheel over either timer grid drives the one timer
    /// scroll bar.
    /// </summary>
    private void metroGridPointTimerValue_MouseWheel(object sender, MouseEventArgs e)
    {
        if (e.Delta < 0)
        {
            if (metroScrollBarPointTimer.Value < metroScrollBarPointTimer.Maximum)
            {
                metroScrollBarPointTimer.Value++;
            }
        }
        else
        {
            if (metroScrollBarPointTimer.Value > metroScrollBarPointTimer.Minimum)
            {
                metroScrollBarPointTimer.Value--;
            }
        }
    }

    /// <summary>
    /// Only digits and Backspace get into the timer address box; Enter runs the same lookup as the
    /// Find button.
    /// </summary>
    private void toolStripTextBoxAddressTimer_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Convert.ToChar(Keys.Return) is '\r', the character KeyPress reports for the Enter key.
        if (e.KeyChar == Convert.ToChar(Keys.Return))
        {
            // The lookup always uses the timer preset type, even though the box sits above both
            // the preset and value grids.
            FindAddress(VariableType.McsTimerPreset, ref toolStripTextBoxAddressTimer);
        }
        else
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                // Setting Handled drops the keystroke, so letters, signs and separators never
                // reach the text box.
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Runs the same timer address lookup as pressing Enter in the address box.
    /// </summary>
    private void toolStripButtonFindTimer_Click(object sender, EventArgs e)
    {
        FindAddress(VariableType.McsTimerPreset, ref toolStripTextBoxAddressTimer);
    }

    /// <summary>
    /// Stores the counter scroll bar position as StartAddressCounter, the first counter address to
    /// show.
    /// </summary>
    private void metroScrollBarPointCounter_Scroll(object sender, ScrollEventArgs e)
    {
        StartAddressCounter = metroScrollBarPointCounter.Value;
    }

    /// <summary>
    /// Wheel over the counter preset grid moves the counter scroll bar by one row, within its
    /// Minimum and Maximum.
    /// </summary>
    private void metroGridPointCounterPreset_MouseWheel(object sender, MouseEventArgs e)
    {
        if (e.Delta < 0)
        {
            if (metroScrollBarPointCounter.Value < metroScrollBarPointCounter.Maximum)
            {
                metroScrollBarPointCounter.Value++;
            }
        }
        else
        {
            if (metroScrollBarPointCounter.Value > metroScrollBarPointCounter.Minimum)
            {
                metroScrollBarPointCounter.Value--;
            }
        }
    }

    /// <summary>
    /// Same stepping as the counter preset grid, so both counter grids share one scroll position.
    /// </summary>
    private void metroGridPointCounterValue_MouseWheel(object sender, MouseEventArgs e)
    {
        if (e.Delta < 0)
        {
            if (metroScrollBarPointCounter.Value < metroScrollBarPointCounter.Maximum)
            {
                metroScrollBarPointCounter.Value++;
            }
        }
        else
        {
            if (metroScrollBarPointCounter.Value > metroScrollBarPointCounter.Minimum)
            {
                metroScrollBarPointCounter.Value--;
            }
        }
    }

    /// <summary>
    /// Counter address box with the same filtering as the timer box: digits and Backspace pass, and
    /// Enter runs the lookup.
    /// </summary>
    private void toolStripTextBoxAddressCounter_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == Convert.ToChar(Keys.Return))
        {
            // The lookup uses the counter preset type for both counter grids.
            FindAddress(VariableType.McsCounterPreset, ref toolStripTextBoxAddressCounter);
        }
        else
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
    }

    private void toolStripButtonFindCounter_Click(object sender, EventArgs e)
    {
        FindAddress(VariableType.McsCounterPreset, ref toolStripTextBoxAddressCounter);
    }

    #endregion

    #region FormPlcPoint_DataGridView_Events

    /// <summary>
    /// Before a timer preset cell enters edit mode, its row, column, grid and the
    /// EditDataTimerPreset buffer go to BackupPoint. Both grid and buffer are passed by ref.
    /// </summary>
    private void metroGridPointTimerPreset_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointTimerPreset, ref EditDataTimerPreset);
    }

    private void metroGridPointTimerValue_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        // Same backup step for the timer value grid, using its own EditDataTimerValue buffer so
        // edits in the two timer grids stay apart.
        BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointTimerValue, ref EditDataTimerValue);
    }

    private void metroGridPointCounterPreset_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        // Backup step for the counter preset grid into EditDataCounterPreset.
        BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointCounterPreset, ref EditDataCounterPreset);
    }

    private void metroGridPointCounterValue_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        // Backup step for the counter value grid into EditDataCounterValue.
        BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointCounterValue, ref EditDataCounterValue);
    }

    private void metroGridPointY_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // When the Y grid shows a cell editor, ReversePoint gets the grid and the editing control
        // that the event carries.
        ReversePoint(metroGridPointY, e.Control);
    }

    private void metroGridPointQ_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Same ReversePoint hook for the Q grid.
        ReversePoint(metroGridPointQ, e.Control);
    }

    private void metroGridPointF_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Same ReversePoint hook for the F grid.
        ReversePoint(metroGridPointF, e.Control);
    }

    private void metroGridPointTc_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Same ReversePoint hook for the combined T/C grid.
        ReversePoint(metroGridPointTc, e.Control);
    }

    private void metroGridPointM_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Same ReversePoint hook for the M grid.
        ReversePoint(metroGridPointM, e.Control);
    }

    private void metroGridPointD_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Same ReversePoint hook for the D grid.
        ReversePoint(metroGridPointD, e.Control);
    }

    #endregion

    #region FormPlcPoint_Generic_Functions

    /// <summary>
    /// Counts the decimal digits of a non-negative integer through floor(log10) + 1. For example, 9
    /// gives 1, 10 gives 2 and 1024 gives 4. The address labels use this count to zero-pad numbers
    /// to the width of the total point count.
    /// </summary>
    protected int GetIntLength(int i)
    {
        // Negative input throws, because Log10 is undefined there and a digit count would mean
        // nothing.
        if (i < 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        // Zero is handled apart because Log10(0) is negative infinity; "0" still takes one digit.
        if (i == 0)
        {
            return 1;
        }

        return (int)Math.Floor(Math.Log10(i)) + 1;
    }

    #endregion

    #region FormPlcPoint_Init_Controls

    /// <summary>
    /// Sets the protected Control.DoubleBuffered property through reflection, since it cannot be
    /// set from outside the control's own class. Nothing changes during a terminal-server (Remote
    /// Desktop) session.
    /// </summary>
    private static void SetDoubleBuffered(Control control)
    {
        if (SystemInformation.TerminalServerSession)
        {
            return;
        }

        // NonPublic | Instance is needed because DoubleBuffered is a protected instance property
        // declared on Control.
        var aProp = typeof(Control).GetProperty("DoubleBuffered",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        // The null-conditional call skips the set if the property lookup returns null.
        aProp?.SetValue(control, true, null);
    }

    /// <summary>
    /// Turns on double buffering for the monitor tab control and each listed split container, tool
    /// strip, grid, scroll bar and label. InitControls calls it after building the grids.
    /// </summary>
    private void SetDoubleBuffered2Controls()
    {
        SetDoubleBuffered(metroTabControlMonitor);
        SetDoubleBuffered(splitContainerPointXy);
        SetDoubleBuffered(toolStripPointX);
        SetDoubleBuffered(metroGridPointX);
        SetDoubleBuffered(metroScrollBarPointX);
        SetDoubleBuffered(toolStripPointY);
        SetDoubleBuffered(metroGridPointY);
        SetDoubleBuffered(metroScrollBarPointY);
        SetDoubleBuffered(splitContainerPointIq);
        SetDoubleBuffered(toolStripPointI);
        SetDoubleBuffered(metroGridPointI);
        SetDoubleBuffered(metroScrollBarPointI);
        SetDoubleBuffered(toolStripPointQ);
        SetDoubleBuffered(metroGridPointQ);
        SetDoubleBuffered(metroScrollBarPointQ);
        SetDoubleBuffered(splitContainerPointTcf);
        SetDoubleBuffered(splitContainerPointF);
        SetDoubleBuffered(toolStripPointF);
        SetDoubleBuffered(metroGridPointF);
        SetDoubleBuffered(metroScrollBarPointF);
        SetDoubleBuffered(toolStripPointTc);
        SetDoubleBuffered(metroGridPointTc);
        SetDoubleBuffered(metroScrollBarPointTc);
        SetDoubleBuffered(splitContainerPointTimerCounter);
        SetDoubleBuffered(tableLayoutPanelPointTimer);
        SetDoubleBuffered(toolStripPointTimer);
        SetDoubleBuffered(metroScrollBarPointTimer);
        SetDoubleBuffered(metroLabelPointTimerPreset);
        SetDoubleBuffered(metroGridPointTimerPreset);
        SetDoubleBuffered(metroLabelPointTimerValue);
        SetDoubleBuffered(metroGridPointTimerValue);
        SetDoubleBuffered(toolStripPointCounter);
        SetDoubleBuffered(metroScrollBarPointCounter);
        SetDoubleBuffered(metroLabelPointCounterPreset);
        SetDoubleBuffered(metroGridPointCounterPreset);
        SetDoubleBuffered(metroLabelPointCounterValue);
        SetDoubleBuffered(metroGridPointCounterValue);
        SetDoubleBuffered(toolStripPointM);
        SetDoubleBuffered(metroGridPointM);
        SetDoubleBuffered(metroScrollBarPointM);
        SetDoubleBuffered(toolStripPointD);
        SetDoubleBuffered(metroGridPointD);
        SetDoubleBuffered(metroScrollBarPointD);
    }

    /// <summary>
    /// Builds every monitor grid and its scroll bar, then applies double buffering and selects the
    /// first tab. Each InitScrollBar call uses the same page size as its grid, so LargeChange
    /// matches the grid's row count: 6 for X/Y/I/Q, 14 for M/D, 2 for F and 4 for T/C and the timer
    /// and counter grids.
    /// </summary>
    protected void InitControls()
    {
        //Init X~Timer/Counter Grids
        InitGridPoint(VariableType.McsInputPoint, ref metroGridPointX);
        // X scroll bar: LargeChange 6 to match the six rows InitGridPoint creates, and Maximum set
        // to TotalCountOfXpoint.
        InitScrollBar(VariableType.McsInputPoint, ref metroScrollBarPointX);
        InitGridPoint(VariableType.McsOutputPoint, ref metroGridPointY);
        InitScrollBar(VariableType.McsOutputPoint, ref metroScrollBarPointY);
        InitGridPoint(VariableType.McsInternalPoint, ref metroGridPointI);
        InitScrollBar(VariableType.McsInternalPoint, ref metroScrollBarPointI);
        InitGridPoint(VariableType.McsQuickPoint, ref metroGridPointQ);
        InitScrollBar(VariableType.McsQuickPoint, ref metroScrollBarPointQ);
        InitGridPoint(VariableType.McsMemoryPoint, ref metroGridPointM);
        InitScrollBar(VariableType.McsMemoryPoint, ref metroScrollBarPointM);
        InitGridPoint(VariableType.McsDataPoint, ref metroGridPointD);
        InitScrollBar(VariableType.McsDataPoint, ref metroScrollBarPointD);
        InitGridPoint(VariableType.McsFilePoint, ref metroGridPointF);
        InitScrollBar(VariableType.McsFilePoint, ref metroScrollBarPointF);

        //timer and counter points
        InitGridPoint(VariableType.McsTimeCounterPoint, ref metroGridPointTc);
        // The T/C scroll bar spans TotalCountOfTpoint + TotalCountOfCpoint, while InitGridPoint
        // labels the T/C rows from the T count alone.
        InitScrollBar(VariableType.McsTimeCounterPoint, ref metroScrollBarPointTc);
        // InitGridVariable adds rows only and no columns, so these word grids depend on the
        // columns they already have.
        InitGridVariable(VariableType.McsTimerPreset, ref metroGridPointTimerPreset);
        InitGridVariable(VariableType.McsTimerValue, ref metroGridPointTimerValue);
        // The timer preset and timer value grids share this one scroll bar, sized from the timer
        // preset count.
        InitScrollBar(VariableType.McsTimerPreset, ref metroScrollBarPointTimer);
        InitGridVariable(VariableType.McsCounterPreset, ref metroGridPointCounterPreset);
        InitGridVariable(VariableType.McsCounterValue, ref metroGridPointCounterValue);
        // The counter preset and counter value grids share this scroll bar, sized from the counter
        // preset count.
        InitScrollBar(VariableType.McsCounterPreset, ref metroScrollBarPointCounter);

        //x,y,I,Q,f,M,D,Tc...2 Control DoubleBuffered
        SetDoubleBuffered2Controls();

        // Opens the monitor on the first tab.
        metroTabControlMonitor.SelectedIndex = 0;
    }

    private void InitTimer()
    {
        // Starts the grid refresh timer and the communication timer together; ClearTimer stops the
        // same pair.
        timerUpdatePointGrid.Start();
        timerCommunication.Start();
    }

    private void ClearTimer()
    {
        // Stops both timers so neither grid refresh nor communication ticks run after this call.
        timerUpdatePointGrid.Stop();
        timerCommunication.Stop();
    }

    /// <summary>
    /// Moves a grid's view to start at address: it caps the address, sets the scroll bar and
    /// rewrites column 0 of each row with the prefix, zero padding and number. Only the labels
    /// change; value cells stay as they are.
    /// </summary>
    protected void SetStartAddress(VariableType variableType, int address,
        ref MetroFramework.Controls.MetroScrollBar scrollBar, ref MetroFramework.Controls.MetroGrid grid)
    {
        var newRow = "";
        var startString = "";
        int variableTypeLen;
        int totalCountOfPoint;

        // Each case picks the label prefix, the page size (visible rows) and the total point
        // count, using the same page sizes as InitGridPoint and InitScrollBar.
        switch (variableType)
        {
            case VariableType.McsInputPoint: //X
                startString = "X";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfXpoint;
                break;
            case VariableType.McsOutputPoint: //Y
                startString = "Y";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfYpoint;
                break;
            case VariableType.McsInternalPoint: //I
                startString = "I";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfIpoint;
                break;
            case VariableType.McsQuickPoint: //Q
                startString = "Q";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfQpoint;
                break;
            case VariableType.McsMemoryPoint: //M
                startString = "M";
                variableTypeLen = 14;
                totalCountOfPoint = McsDataModel.TotalCountOfMpoint;
                break;
            case VariableType.McsDataPoint: //D
                startString = "D";
                variableTypeLen = 14;
                totalCountOfPoint = McsDataModel.TotalCountOfDpoint;
                break;
            case VariableType.McsFilePoint: //F
                startString = "F";
                variableTypeLen = 2;
                totalCountOfPoint = McsDataModel.TotalCountOfFpoint;
                break;
            case VariableType.McsTimeCounterPoint: //T
                startString = "T";
                variableTypeLen = 4;
                // T and C share one address range, with T indexes first and C indexes after them,
                // so the total is the sum of both counts.
                totalCountOfPoint = McsDataModel.TotalCountOfTpoint + McsDataModel.TotalCountOfCpoint;
                break;
            case VariableType.MsCSxTimeCounterPoint: //C
                startString = "C";
                variableTypeLen = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTpoint + McsDataModel.TotalCountOfCpoint;
                break;
            case VariableType.McsTimerPreset: //TP
                startString = "TP";
                variableTypeLen = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTimerPreset;
                break;
            case VariableType.McsTimerValue: //TC
                startString = "TC";
                variableTypeLen = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTimerValue;
                break;
            case VariableType.McsCounterPreset: //CP
                startString = "CP";
                variableTypeLen = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfCounterPreset;
                break;
            case VariableType.McsCounterValue: //CC
                startString = "CC";
                variableTypeLen = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfCounterValue;
                break;
            // Unknown types return early and leave the scroll bar and grid untouched.
            default:
                return;
        }

        // Caps the start so the last page is full. With 128 points and a page of 6, any address
        // above 122 becomes 122 and the rows show 122 to 127. Only the upper end is capped.
        if (address > totalCountOfPoint - variableTypeLen)
        {
            address = totalCountOfPoint - variableTypeLen;
        }

        // The scroll bar follows the capped address, so the thumb matches the rows shown.
        scrollBar.Value = address;

        // The grid's row count, not the page size, sets how many labels are written; row i shows
        // address + i.
        for (var i = 0; i < grid.Rows.Count; i++)
        {
            // In the combined T/C range, indexes below TotalCountOfTpoint are labelled T and the
            // rest C, with C numbered from zero. With 256 T and 256 C points and address 254, the
            // rows read T254, T255, C0, C1.
            if (variableType == VariableType.McsTimeCounterPoint || variableType == VariableType.MsCSxTimeCounterPoint)
            {
                if (address + i >= McsDataModel.TotalCountOfTpoint)
                {
                    newRow = "C";
                }
                else
                {
                    newRow = "T";
                }
            }
            else
            {
                newRow = startString;
            }

            // Pads with zeros up to the digit count of the total, using the combined index. With
            // 1024 X points and index 5, three zeros are added, giving X0005.
            for (var j = GetIntLength(address + i); j < GetIntLength(totalCountOfPoint); j++)
            {
                newRow += "0";
            }

            if (variableType == VariableType.McsTimeCounterPoint || variableType == VariableType.MsCSxTimeCounterPoint)
            {
                if (address + i >= McsDataModel.TotalCountOfTpoint)
                {
                    newRow += (address + i - McsDataModel.TotalCountOfTpoint).ToString();
                }
                else
                {
                    newRow += (address + i).ToString();
                }
            }
            else
            {
                newRow += (address + i).ToString();
            }

            // Only column 0 gets the new label.
            grid.Rows[i].Cells[0].Value = newRow;
        }
    }

    /// <summary>
    /// Lays out a bit grid: one column per bit after the existing label column, then Hex and Dec
    /// columns, then page-size rows with address labels and zeroed cells. The integer value of the
    /// form's DataType field for this point type sets how many bit columns are made.
    /// </summary>
    protected void InitGridPoint(VariableType variableType, ref MetroFramework.Controls.MetroGrid grid)
    {
        DataGridViewColumn newColumn;
        DataGridViewRow[] rows;
        var colsIndex = 1;
        var addressHex = "";
        var startString = "";
        DataType dataType;
        int variableTypeLen = 0;
        var totalCountOfPoint = 0;

        // The T and C types both map to the T prefix and TotalCountOfTpoint here. SetStartAddress
        // adds the C count for the same types.
        switch (variableType)
        {
            case VariableType.McsInputPoint: //X
                startString = "X";
                dataType = DataTypePointX;
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfXpoint;
                break;
            case VariableType.McsOutputPoint: //Y
                dataType = DataTypePointY;
                startString = "Y";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfYpoint;
                break;
            case VariableType.McsInternalPoint: //I
                dataType = DataTypePointI;
                startString = "I";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfIpoint;
                break;
            case VariableType.McsQuickPoint: //Q
                dataType = DataTypePointQ;
                startString = "Q";
                variableTypeLen = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfQpoint;
                break;
            case VariableType.McsMemoryPoint: //M
                dataType = DataTypePointM;
                startString = "M";
                variableTypeLen = 14;
                totalCountOfPoint = McsDataModel.TotalCountOfMpoint;
                break;
            case VariableType.McsDataPoint: //D
                dataType = DataTypePointD;
                startString = "D";
                variableTypeLen = 14;
                totalCountOfPoint = McsDataModel.TotalCountOfDpoint;
                break;
            case VariableType.McsFilePoint: //F
                dataType = DataTypePointF;
                startString = "F";
                variableTypeLen = 2;
                totalCountOfPoint = McsDataModel.TotalCountOfFpoint;
                break;
            case VariableType.McsTimeCounterPoint: //T C
            case VariableType.MsCSxTimeCounterPoint:
                dataType = DataTypePointTc;
                startString = "T";
                variableTypeLen = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTpoint;
                break;
            default:
                return;
        }

        // Clears rows only before rebuilding; the columns below are inserted without removing any
        // existing ones.
        grid.Rows.Clear();
        // Bit columns are inserted at index i + 1, so they follow the existing column 0. Headers
        // count down from the highest bit: for a 16-bit type, i = 0 gives header F at index 1 and
        // i = 15 gives header 0 at index 16, so the most significant bit sits leftmost.
        for (var i = 0; i < (int)dataType; i++)
        {
            colsIndex = i + 1;
            // The bit number is cast to DataType and formatted with "X", which prints the enum's
            // underlying value in hex padded to the width of its underlying type. For an
            // int-backed enum, 15 becomes "0000000F", hence the trimming below.
            addressHex = ((DataType)((int)dataType - colsIndex)).ToString("X");
            // Trims the padded hex to one digit for bits 0–15 and two digits from 16 up. For
            // example, 15 becomes "F" and 31 becomes "1F".
            if (addressHex.Length >= 2)
            {
                if ((int)dataType - colsIndex < 16)
                {
                    addressHex = addressHex.Substring(addressHex.Length - 1, 1);
                }
                else
                {
                    addressHex = addressHex.Substring(addressHex.Length - 2, 2);
                }
            }

            // Bit column names follow ColumnPoint + prefix + Bit + hex digit, for example
            // ColumnPointXBitF. Sorting is off so rows keep their address order.
            newColumn = new DataGridViewColumn
            {
                Name = "ColumnPoint" + startString + "Bit" + addressHex,
                HeaderText = addressHex,
                HeaderCell =
                {
                    Style = grid.ColumnHeadersDefaultCellStyle
                },
                DefaultCellStyle = grid.DefaultCellStyle,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                CellTemplate = new DataGridViewTextBoxCell()
            };
            grid.Columns.Insert(colsIndex, newColumn);
        }

        // 'Hex' Column
        newColumn = new DataGridViewColumn
        {
            Name = "ColumnPoint" + startString + "ValueHex",
            HeaderText = "Hex",
            HeaderCell =
            {
                Style = grid.ColumnHeadersDefaultCellStyle
            },
            DefaultCellStyle = grid.DefaultCellStyle,
            SortMode = DataGridViewColumnSortMode.NotSortable,
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
            Width = 40,
            CellTemplate = new DataGridViewTextBoxCell()
        };
        // Centres the Hex header text; the column has a fixed width of 40 with autosizing turned
        // off.
        newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        // colsIndex still holds the last bit column's index, so Hex lands right after the bits.
        // With 16 bits, Hex goes to index 17 and Dec to index 18.
        colsIndex = colsIndex + 1;
        grid.Columns.Insert(colsIndex, newColumn);

        // 'Dec' Column
        newColumn = new DataGridViewColumn
        {
            Name = "ColumnPoint" + startString + "ValueDec",
            HeaderText = "Dec",
            HeaderCell =
            {
                Style = grid.ColumnHeadersDefaultCellStyle
            },
            DefaultCellStyle = grid.DefaultCellStyle,
            SortMode = DataGridViewColumnSortMode.NotSortable,
            AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
            Width = 45,
            CellTemplate = new DataGridViewTextBoxCell()
        };
        newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        colsIndex = colsIndex + 1;
        grid.Columns.Insert(colsIndex, newColumn);

        // rows
        rows = new DataGridViewRow[variableTypeLen];

        for (var i = 0; i < variableTypeLen; i++)
        {
            rows[i] = new DataGridViewRow();
            // Each row gets a cell for every column the grid now has, including the bit, Hex and
            // Dec columns just added.
            var cells = new DataGridViewCell[grid.Columns.Count];
            for (var j = 0; j < cells.Length; j++)
            {
                cells[j] = new DataGridViewTextBoxCell();
                // The first cell holds the label: prefix, zero padding and the row index starting
                // at 0. SetStartAddress overwrites these labels later.
                if (j == 0)
                {
                    addressHex = startString;
                    for (var k = GetIntLength(i); k < GetIntLength(totalCountOfPoint); k++)
                    {
                        addressHex += "0";
                    }

                    addressHex += i.ToString();
                    cells[j].Value = addressHex;
                }
                else if (j >= 1 && j < (int)dataType + 1)
                {
                    cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    cells[j].Value = 0;
                }
                else
                {
                    // value columns
                    if (j == cells.Length - 1)
                    {
                        cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        switch (dataType)
                        {
                            case DataType.DoubleWord:
                                cells[j].Value = 0.ToString("X8");
                                break;
                            case DataType.DoubleLong:
                                cells[j].Value = 0.ToString("X16");
                                break;
                            case DataType.Word:
                            default:
                                cells[j].Value = 0.ToString("X4");
                                break;
                        }
                    }
                    else
                    {
                        cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        cells[j].Value = 0;
                    }
                }
            }

            rows[i].Cells.AddRange(cells);
        }

        // Add the rows.
        try
        {
            // If adding the rows fails, the error is shown in a message box and logged as a
            // warning. The method then returns before clearing the selection or bringing the grid
            // to the front.
            grid.Rows.AddRange(rows);
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.WriteLog("FromPlcPoint.InitGridPoint", e.Message, (uint)LogLevel.WARNING);
            return;
        }

        // Clears the default selection so no cell shows as selected after the build.
        grid.ClearSelection();
        // Raises the grid above any overlapping sibling controls.
        grid.BringToFront();
    }

    /// <summary>
    /// Fills a timer or counter word grid with four rows using only the columns the grid already
    /// has. Column 0 holds the label, the last column holds a zero hex string sized by data type,
    /// and every other cell starts at 0.
    /// </summary>
    protected void InitGridVariable(VariableType variableType, ref MetroFramework.Controls.MetroGrid grid)
    {
        DataGridViewRow[] rows;
        var startString = "";
        var variableTypeStr = "";
        DataType dataType;
        var length = 0;
        var totalCountOfPoint = 0;

        switch (variableType)
        {
            case VariableType.McsTimerPreset://TP
                variableTypeStr = "TP";
                dataType = DataTypePointTimerPreset;
                length = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTimerPreset;
                break;
            case VariableType.McsTimerValue://TC
                variableTypeStr = "TC";
                dataType = DataTypePointTimerValue;
                length = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTimerValue;
                break;
            case VariableType.McsCounterPreset://CP
                variableTypeStr = "CP";
                dataType = DataTypePointCounterPreset;
                length = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfCounterPreset;
                break;
            case VariableType.McsCounterValue://CC
                variableTypeStr = "CC";
                dataType = DataTypePointCounterValue;
                length = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfCounterValue;
                break;
            default:
                return;
        }

        // Clears only the rows; the grid's columns are kept.
        grid.Rows.Clear();

        // rows
        rows = new DataGridViewRow[length];
        for (var i = 0; i < length; i++)
        {
            rows[i] = new DataGridViewRow();
            var cells = new DataGridViewCell[grid.Columns.Count];
            for (var j = 0; j < cells.Length; j++)
            {
                cells[j] = new DataGridViewTextBoxCell();
                if (j == 0)
                {
                    startString = variableTypeStr;
                    // Pads the label to the digit count of the total. With 256 timer presets, row
                    // 0 becomes TP000 and row 3 becomes TP003.
                    for (var k = GetIntLength(i); k < GetIntLength(totalCountOfPoint); k++)
                    {
                        startString += "0";
                    }

                    startString += i.ToString();
                    cells[j].Value = startString;
                }
                else
                {
                    // The last column gets a zero hex string sized by the data type, matching the
                    // layout InitGridPoint uses for its last column.
                    if (j == cells.Length - 1)
                    {
                        cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        switch (dataType)
                        {
                            case DataType.DoubleWord:
                                cells[j].Value = 0.ToString("X8");
                                break;
                            case DataType.DoubleLong:
                                cells[j].Value = 0.ToString("X16");
                                break;
                            case DataType.Word:
                            default:
                                cells[j].Value = 0.ToString("X4");
                                break;
                        }
                    }
                    else
                    {
                        cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        cells[j].Value = 0;
                    }
                }
            }

            rows[i].Cells.AddRange(cells);
        }

        // Add the rows.
        try
        {
            // A failure while adding rows shows a message box, logs a warning and returns before
            // the selection is cleared.
            grid.Rows.AddRange(rows);
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Logger.WriteLog("FromPlcPoint.InitGridVariable", e.Message, (uint)LogLevel.WARNING);
            return;
        }

        grid.ClearSelection();
        grid.BringToFront();
    }

    /// <summary>
    /// Sets up a scroll bar for a point type. Arrow and wheel steps are one row, a page step is the
    /// grid's row count, and the range runs from 0 to the total point count.
    /// </summary>
    protected void InitScrollBar(VariableType variableType, ref MetroFramework.Controls.MetroScrollBar scrollBar)
    {
        int smallChange = 0, totalCountOfPoint = 0;

        switch (variableType)
        {
            case VariableType.McsInputPoint://X
                smallChange = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfXpoint;
                break;
            case VariableType.McsOutputPoint:
                smallChange = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfYpoint;
                break;
            case VariableType.McsInternalPoint:
                smallChange = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfIpoint;
                break;
            case VariableType.McsQuickPoint:
                smallChange = 6;
                totalCountOfPoint = McsDataModel.TotalCountOfQpoint;
                break;
            case VariableType.McsMemoryPoint:
                smallChange = 14;
                totalCountOfPoint = McsDataModel.TotalCountOfMpoint;
                break;
            case VariableType.McsDataPoint:
                smallChange = 14;
                totalCountOfPoint = McsDataModel.TotalCountOfDpoint;
                break;
            case VariableType.McsFilePoint:
                smallChange = 2;
                totalCountOfPoint = McsDataModel.TotalCountOfFpoint;
                break;
            case VariableType.McsTimeCounterPoint:
                smallChange = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTpoint + McsDataModel.TotalCountOfCpoint;
                break;
            case VariableType.MsCSxTimeCounterPoint:
                smallChange = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTpoint + McsDataModel.TotalCountOfCpoint;
                break;
            case VariableType.McsTimerPreset:
                smallChange = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTimerPreset;
                break;
            case VariableType.McsTimerValue:
                smallChange = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfTimerValue;
                break;
            case VariableType.McsCounterPreset:
                smallChange = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfCounterPreset;
                break;
            case VariableType.McsCounterValue:
                smallChange = 4;
                totalCountOfPoint = McsDataModel.TotalCountOfCounterValue;
                break;
            default:
                return;
        }

        // SmallChange 1 matches the single-row step the wheel handlers use; LargeChange takes the
        // page size held in smallChange.
        scrollBar.SmallChange = 1;
        scrollBar.LargeChange = smallChange;
        scrollBar.Minimum = 0;
        // A count of zero or less would leave an empty range, so Maximum falls back to one page,
        // e.g. 6 for X.
        if (totalCountOfPoint <= 0)
        {
            totalCountOfPoint = smallChange;
        }

        // Maximum is the full point count rather than the last full page, so SetStartAddress still
        // caps the address itself.
        scrollBar.Maximum = totalCountOfPoint;
        scrollBar.BringToFront();
    }

    /// <summary>
    /// Returns the highest start index that leaves a full page. For example, 128 points and 6 shown
    /// rows give 122. The result is negative when displayCount exceeds count.
    /// </summary>
    protected int GetMaxPoint(int count, int displayCount)
    {
        return count - displayCount;
    }

    #endregion
}
