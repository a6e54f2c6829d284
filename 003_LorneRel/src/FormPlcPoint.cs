/*
 * Shows live values of PLC point areas (X, Y, I, Q, M, D, F, combined T/C, and timer and counter
 * preset/value pairs) in grids spread over five tabs, read through an McsCommunicator. Each area
 * has a start-address property whose setter caps the value using GetMaxPoint and the
 * communicator's point totals, then passes it to SetStartAddress with that area's scroll bar and
 * grid. Scroll bars, mouse-wheel steps and digit-only address boxes all end up moving these start
 * addresses. A periodic tick refreshes only the grids on the selected tab, and a cell edit start
 * hands the grid and an EditData field by ref to BackupPoint. The start-address setters read
 * McsCommunicator, so they need the constructor that takes one.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using MetroFramework;

namespace LorneRel
{
    public partial class FormPlcPoint : DockContent
    {
        #region 변수선언

        /// <summary>
        /// Link to the PLC; its TotalCountOf… values bound every start-address setter, so it must
        /// be assigned before any of them runs.
        /// </summary>
        protected MelveNor.McsCommunicator McsCommunicator;
        /// <summary>
        /// Built in the communicator constructor from McsCommunicator; stays null after the
        /// parameterless constructor.
        /// </summary>
        protected MelveNor.McsDataModel McsDataModel;

        /// <summary>
        /// Backing field for StartAddressX; code here writes it only through the property setter,
        /// so the cap is applied before SetStartAddress sees it.
        /// </summary>
        private int _startAddressX = 0;
        private int _startAddressY = 0;

        /// <summary>
        /// Passed by ref to BackupPoint when a cell edit begins in the Y grid, so BackupPoint can
        /// write into it.
        /// </summary>
        protected int EditDataY;
        protected int EditDataX;

        private int _startAddressI = 0;
        private int _startAddressQ = 0;

        /// <summary>
        /// Written through ref by BackupPoint when a Q grid cell edit begins.
        /// </summary>
        protected int EditDataQ;

        private int _startAddressM = 0;

        /// <summary>
        /// Written through ref by BackupPoint when an M grid cell edit begins.
        /// </summary>
        protected int EditDataM;

        private int _startAddressD = 0;

        /// <summary>
        /// Written through ref by BackupPoint when a D grid cell edit begins.
        /// </summary>
        protected int EditDataD;

        private int _startAddressF = 0;

        /// <summary>
        /// Written through ref by BackupPoint when an F grid cell edit begins.
        /// </summary>
        protected int EditDataF;

        private int _startAddressTc = 0;

        /// <summary>
        /// Written through ref by BackupPoint when a Tc grid cell edit begins.
        /// </summary>
        protected int EditDataTc;

        /// <summary>
        /// Shared by the timer preset and timer value grids, which always scroll together.
        /// </summary>
        private int _startAddressTimer = 0;

        protected int EditDataTimerPreset;
        protected int EditDataTimerValue;

        /// <summary>
        /// Shared by the counter preset and counter value grids, which always scroll together.
        /// </summary>
        private int _startAddressCounter = 0;

        protected int EditDataCounterPreset;
        protected int EditDataCounterValue;

        /// <summary>
        /// Setting this stores the value, caps it at GetMaxPoint(TotalCountOfXpoint, 6), and only
        /// then calls SetStartAddress. For example, if GetMaxPoint returns 100 and 120 is set, the
        /// field becomes 100 and the X grid is laid out from 100. Values below the cap pass through
        /// unchanged.
        /// </summary>
        protected int StartAddressX
        {
            get { return _startAddressX; }
            set
            {
                _startAddressX = value;
                var totalSearchPointX = GetMaxPoint(McsCommunicator.TotalCountOfXpoint, 6);
                if (_startAddressX > totalSearchPointX)
                    _startAddressX = totalSearchPointX;
                // Scroll bar and grid go by ref, so SetStartAddress works on the form's own
                // controls for this area.
                SetStartAddress(MelveNor.McsProtocol.VariableType.X, _startAddressX, ref metroScrollBarPointX, ref metroGridPointX);
            }
        }
        /// <summary>
        /// Same cap-then-apply steps as StartAddressX, bounded by the Y point total.
        /// </summary>
        protected int StartAddressY
        {
            get { return _startAddressY; }
            set
            {
                _startAddressY = value;
                var totalSearchPointY = GetMaxPoint(McsCommunicator.TotalCountOfYpoint, 6);
                if (_startAddressY > totalSearchPointY)
                    _startAddressY = totalSearchPointY;
                SetStartAddress(MelveNor.McsProtocol.VariableType.Y, _startAddressY, ref metroScrollBarPointY, ref metroGridPointY);
            }
        }
        protected int StartAddressI
        {
            get { return _startAddressI; }
            set
            {
                _startAddressI = value;
                var totalSearchPointI = GetMaxPoint(McsCommunicator.TotalCountOfIpoint, 6);
                if (_startAddressI > totalSearchPointI)
                    _startAddressI = totalSearchPointI;
                SetStartAddress(MelveNor.McsProtocol.VariableType.I, _startAddressI, ref metroScrollBarPointI, ref metroGridPointI);
            }
        }
        /// <summary>
        /// Same cap-then-apply steps, bounded by the Q point total.
        /// </summary>
        protected int StartAddressQ
        {
            get { return _startAddressQ; }
            set
            {
                _startAddressQ = value;
                var totalSearchPointQ = GetMaxPoint(McsCommunicator.TotalCountOfQpoint, 6);
                if (_startAddressQ > totalSearchPointQ)
                    _startAddressQ = totalSearchPointQ;
                SetStartAddress(MelveNor.McsProtocol.VariableType.Q, _startAddressQ, ref metroScrollBarPointQ, ref metroGridPointQ);
            }
        }
        /// <summary>
        /// Same cap-then-apply steps, bounded by the M total with 14 as the second GetMaxPoint
        /// argument.
        /// </summary>
        protected int StartAddressM
        {
            get { return _startAddressM; }
            set
            {
                _startAddressM = value;
                var totalSearchPointM = GetMaxPoint(McsCommunicator.TotalCountOfMpoint, 14);
                if (_startAddressM > totalSearchPointM)
                    _startAddressM = totalSearchPointM;
                SetStartAddress(MelveNor.McsProtocol.VariableType.M, _startAddressM, ref metroScrollBarPointM, ref metroGridPointM);
            }
        }
        /// <summary>
        /// Same cap-then-apply steps, bounded by the D total with 14 as the second GetMaxPoint
        /// argument.
        /// </summary>
        protected int StartAddressD
        {
            get { return _startAddressD; }
            set
            {
                _startAddressD = value;
                var totalSearchPointD = GetMaxPoint(McsCommunicator.TotalCountOfDpoint, 14);
                if (_startAddressD > totalSearchPointD)
                    _startAddressD = totalSearchPointD;
                SetStartAddress(MelveNor.McsProtocol.VariableType.D, _startAddressD, ref metroScrollBarPointD, ref metroGridPointD);
            }
        }
        /// <summary>
        /// Same cap-then-apply steps, bounded by the F total with 2 as the second GetMaxPoint
        /// argument.
        /// </summary>
        protected int StartAddressF
        {
            get { return _startAddressF; }
            set
            {
                _startAddressF = value;
                var totalSearchPointF = GetMaxPoint(McsCommunicator.TotalCountOfFpoint, 2);
                if (_startAddressF > totalSearchPointF)
                    _startAddressF = totalSearchPointF;
                SetStartAddress(MelveNor.McsProtocol.VariableType.F, _startAddressF, ref metroScrollBarPointF, ref metroGridPointF);
            }
        }
        protected int StartAddressTc
        {
            get { return _startAddressTc; }
            set
            {
                _startAddressTc = value;
                // The Tc grid covers C and T points together, so the cap is computed from their
                // sum; for example, with 50 C points and 30 T points GetMaxPoint receives 80.
                var totalSearchPointTc = GetMaxPoint(McsCommunicator.TotalCountOfCpoint + McsCommunicator.TotalCountOfTpoint, 4);
                if (_startAddressTc > totalSearchPointTc)
                    _startAddressTc = totalSearchPointTc;
                SetStartAddress(MelveNor.McsProtocol.VariableType.Tc, _startAddressTc, ref metroScrollBarPointTc, ref metroGridPointTc);
            }
        }
        /// <summary>
        /// One address serves both timer grids; the cap uses only the preset total.
        /// </summary>
        protected int StartAddressTimer
        {
            get { return _startAddressTimer; }
            set
            {
                _startAddressTimer = value;
                var totalSearchPoint = GetMaxPoint(McsCommunicator.TotalCountOfTimerPreset, 4);
                if (_startAddressTimer > totalSearchPoint)
                    _startAddressTimer = totalSearchPoint;
                // Both calls get the same scroll bar and address, so the preset and value grids
                // stay row-aligned.
                SetStartAddress(MelveNor.McsProtocol.VariableType.TimerPreset, _startAddressTimer, ref metroScrollBarPointTimer, ref metroGridPointTimerPreset);
                SetStartAddress(MelveNor.McsProtocol.VariableType.TimerValue, _startAddressTimer, ref metroScrollBarPointTimer, ref metroGridPointTimerValue);
            }
        }
        /// <summary>
        /// Mirrors StartAddressTimer for counters: one capped address, one scroll bar, two grids.
        /// </summary>
        protected int StartAddressCounter
        {
            get { return _startAddressCounter; }
            set
            {
                _startAddressCounter = value;
                var totalSearchPoint = GetMaxPoint(McsCommunicator.TotalCountOfCounterPreset, 4);
                if (_startAddressCounter > totalSearchPoint)
                    _startAddressCounter = totalSearchPoint;
                SetStartAddress(MelveNor.McsProtocol.VariableType.CounterPreset, _startAddressCounter, ref metroScrollBarPointCounter, ref metroGridPointCounterPreset);
                SetStartAddress(MelveNor.McsProtocol.VariableType.CounterValue, _startAddressCounter, ref metroScrollBarPointCounter, ref metroGridPointCounterValue);
            }
        }

        /// <summary>
        /// One DataType per grid, with separate entries for the preset and value grids of timers
        /// and counters; every one starts as Word.
        /// </summary>
        protected DataType DataTypePointX = DataType.Word;
        protected DataType DataTypePointY = DataType.Word;
        protected DataType DataTypePointI = DataType.Word;
        protected DataType DataTypePointQ = DataType.Word;
        protected DataType DataTypePointF = DataType.Word;
        protected DataType DataTypePointTc = DataType.Word;
        protected DataType DataTypePointTimerPreset = DataType.Word;
        protected DataType DataTypePointTimerValue = DataType.Word;
        protected DataType DataTypePointCounterPreset = DataType.Word;
        protected DataType DataTypePointCounterValue = DataType.Word;
        protected DataType DataTypePointM = DataType.Word;
        protected DataType DataTypePointD = DataType.Word;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds only the designer controls; McsCommunicator and McsDataModel stay null.
        /// </summary>
        public FormPlcPoint()
        {
            InitializeComponent();
        }
        public FormPlcPoint(MelveNor.McsCommunicator mcsCommunicator)
        {
            InitializeComponent();

            // Assigned first because the data model on the next line is built from it.
            McsCommunicator = mcsCommunicator;
            McsDataModel = new MelveNor.McsDataModel(McsCommunicator);

            // Loads logo.ico, resolved against the current working directory, as the window icon
            // when it exists; a missing file leaves the default icon.
            try
            {
                FileInfo logoIcon = new FileInfo("logo.ico");

                if (logoIcon.Exists)
                {
                    this.Icon = new System.Drawing.Icon(logoIcon.FullName);
                }

            }
            catch (Exception e)
            {
                // An unreadable icon file shows its message and construction still finishes.
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        #region 이벤트핸들러
        private void FormPlcPoint_Load(object sender, EventArgs e)
        {
            // Controls are set up before the timer setup runs.
            InitControls();
            InitTimer();
        }
        private void FormPlcPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the refresh timer when the form closes.
            ClearTimer();
        }
        #region 공용
        /// <summary>
        /// 탭의 인덱스에 따라 grid 표현 데이터 갱신
        /// (타이머 인터럽트에 의한 자동 수행)
        /// </summary>
        private void timerUpdatePointGrid_Tick(object sender, EventArgs e)
        {
            // Only the visible tab's grids are read on each tick; an index outside 0 to 4
            // refreshes nothing.
            switch (metroTabControlMonitor.SelectedIndex)
            {
                case 0: // Point(X,Y)
                    // The property getters return the capped start addresses last stored by the
                    // setters.
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.X, StartAddressX, ref metroGridPointX);
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.Y, StartAddressY, ref metroGridPointY);
                    break;
                case 1: // Point(I, Q)
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.I, StartAddressI, ref metroGridPointI);
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.Q, StartAddressQ, ref metroGridPointQ);
                    break;
                case 2: // Point(F,Tc)
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.F, StartAddressF, ref metroGridPointF);
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.Tc, StartAddressTc, ref metroGridPointTc);
                    // The timer grids share StartAddressTimer and the counter grids share
                    // StartAddressCounter, so each pair refreshes the same address range.
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.TimerPreset, StartAddressTimer, ref metroGridPointTimerPreset);
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.TimerValue, StartAddressTimer, ref metroGridPointTimerValue);
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.CounterPreset, StartAddressCounter, ref metroGridPointCounterPreset);
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.CounterValue, StartAddressCounter, ref metroGridPointCounterValue);
                    break;
                case 3: // Point(M)
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.M, StartAddressM, ref metroGridPointM);
                    break;
                case 4: // Point(D)
                    UpdateDataToGrid(MelveNor.McsProtocol.VariableType.D, StartAddressD, ref metroGridPointD);
                    break;
            }
        }
        #endregion
        #region tagXY
        /// <summary>
        /// Copying the bar position through the property runs the cap and SetStartAddress on each
        /// scroll.
        /// </summary>
        private void metroScrollBarPointX_Scroll(object sender, ScrollEventArgs e)
        {
            StartAddressX = metroScrollBarPointX.Value;
        }
        /// <summary>
        /// Moves the X scroll bar one step per wheel notch instead of scrolling the grid directly.
        /// </summary>
        private void metroGridPointX_MouseWheel(object sender, MouseEventArgs e)
        {
            // A negative Delta (wheel turned toward the user) steps the value up by one, but not
            // past Maximum.
            if (e.Delta < 0)
            {
                if (metroScrollBarPointX.Value < metroScrollBarPointX.Maximum)
                    metroScrollBarPointX.Value++;
            }
            else
            {
                // A zero or positive Delta steps the value down by one, but not below Minimum; at
                // Value 0 with Minimum 0 nothing changes.
                if (metroScrollBarPointX.Value > metroScrollBarPointX.Minimum)
                    metroScrollBarPointX.Value--;
            }
        }
        /// <summary>
        /// Restricts the X address box to digits and Backspace and starts a search on Enter.
        /// </summary>
        private void toolStripTextBoxAddressX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Enter converts to character 13, the carriage return the text box reports for
            // the Enter key.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.X, ref toolStripTextBoxAddressX);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                // Marking the key handled drops it, so letters, signs and spaces never reach the
                // box.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same search as pressing Enter in the X address box.
        /// </summary>
        private void toolStripButtonFindX_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.X, ref toolStripTextBoxAddressX);
        }
        /// <summary>
        /// Runs the Y cap and SetStartAddress through the property.
        /// </summary>
        private void metroScrollBarPointY_Scroll(object sender, ScrollEventArgs e)
        {
            StartAddressY = metroScrollBarPointY.Value;
        }
        /// <summary>
        /// Same one-step wheel handling as the X grid, bounded by the Y bar's Minimum and Maximum.
        /// </summary>
        private void metroGridPointY_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointY.Value < metroScrollBarPointY.Maximum)
                    metroScrollBarPointY.Value++;
            }
            else
            {
                if (metroScrollBarPointY.Value > metroScrollBarPointY.Minimum)
                    metroScrollBarPointY.Value--;
            }
        }
        /// <summary>
        /// Digit-only entry for the Y address; Enter triggers FindAddress for Y.
        /// </summary>
        private void toolStripTextBoxAddressY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.Y, ref toolStripTextBoxAddressY);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Button form of the Y search.
        /// </summary>
        private void toolStripButtonFindY_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.Y, ref toolStripTextBoxAddressY);
        }


        /// <summary>
        /// Runs before the Y cell enters edit mode, giving BackupPoint the row, column, grid and
        /// EditDataY.
        /// </summary>
        private void metroGridPointY_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointY, ref EditDataY);
        }
        #endregion
        #region tagIQ
        private void metroScrollBarPointI_Scroll(object sender, ScrollEventArgs e)
        {
            StartAddressI = metroScrollBarPointI.Value;
        }
        private void metroGridPointI_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointI.Value < metroScrollBarPointI.Maximum)
                    metroScrollBarPointI.Value++;
            }
            else
            {
                if (metroScrollBarPointI.Value > metroScrollBarPointI.Minimum)
                    metroScrollBarPointI.Value--;
            }
        }
        private void toolStripTextBoxAddressI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.I, ref toolStripTextBoxAddressI);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        private void toolStripButtonFindI_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.I, ref toolStripTextBoxAddressI);
        }

        private void metroScrollBarPointQ_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs the Q cap and SetStartAddress through the property.
            StartAddressQ = metroScrollBarPointQ.Value;
        }
        /// <summary>
        /// One wheel notch moves the Q scroll bar one step within its Minimum and Maximum.
        /// </summary>
        private void metroGridPointQ_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointQ.Value < metroScrollBarPointQ.Maximum)
                    metroScrollBarPointQ.Value++;
            }
            else
            {
                if (metroScrollBarPointQ.Value > metroScrollBarPointQ.Minimum)
                    metroScrollBarPointQ.Value--;
            }
        }
        /// <summary>
        /// Digit-only entry for the Q address; Enter triggers FindAddress for Q.
        /// </summary>
        private void toolStripTextBoxAddressQ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.Q, ref toolStripTextBoxAddressQ);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Button form of the Q search.
        /// </summary>
        private void toolStripButtonAddressQ_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.Q, ref toolStripTextBoxAddressQ);
        }
        /// <summary>
        /// Hands the Q grid cell position and EditDataQ to BackupPoint before editing starts.
        /// </summary>
        private void metroGridPointQ_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointQ, ref EditDataQ);
        }
        #endregion
        #region tagM
        private void metroScrollBarPointM_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs the M cap (second argument 14) and SetStartAddress through the property.
            StartAddressM = metroScrollBarPointM.Value;
        }
        /// <summary>
        /// One wheel notch moves the M scroll bar one step within its Minimum and Maximum.
        /// </summary>
        private void metroGridPointM_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointM.Value < metroScrollBarPointM.Maximum)
                    metroScrollBarPointM.Value++;
            }
            else
            {
                if (metroScrollBarPointM.Value > metroScrollBarPointM.Minimum)
                    metroScrollBarPointM.Value--;
            }
        }
        /// <summary>
        /// Digit-only entry for the M address; Enter triggers FindAddress for M.
        /// </summary>
        private void toolStripTextBoxAddressM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.M, ref toolStripTextBoxAddressM);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Button form of the M search.
        /// </summary>
        private void toolStripButtonFindM_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.M, ref toolStripTextBoxAddressM);
        }
        /// <summary>
        /// Hands the M grid cell position and EditDataM to BackupPoint before editing starts.
        /// </summary>
        private void metroGridPointM_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointM, ref EditDataM);
        }
        #endregion
        #region tagD
        private void metroScrollBarPointD_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs the D cap (second argument 14) and SetStartAddress through the property.
            StartAddressD = metroScrollBarPointD.Value;
        }
        /// <summary>
        /// One wheel notch moves the D scroll bar one step within its Minimum and Maximum.
        /// </summary>
        private void metroGridPointD_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointD.Value < metroScrollBarPointD.Maximum)
                    metroScrollBarPointD.Value++;
            }
            else
            {
                if (metroScrollBarPointD.Value > metroScrollBarPointD.Minimum)
                    metroScrollBarPointD.Value--;
            }
        }
        /// <summary>
        /// Digit-only entry for the D address; Enter triggers FindAddress for D.
        /// </summary>
        private void toolStripTextBoxAddressD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.D, ref toolStripTextBoxAddressD);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Button form of the D search.
        /// </summary>
        private void toolStripButtonFindD_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.D, ref toolStripTextBoxAddressD);
        }

        /// <summary>
        /// Hands the D grid cell position and EditDataD to BackupPoint before editing starts.
        /// </summary>
        private void metroGridPointD_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointD, ref EditDataD);
        }
        #endregion
        #region tagFTc
        private void metroScrollBarPointF_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs the F cap (second argument 2) and SetStartAddress through the property.
            StartAddressF = metroScrollBarPointF.Value;
        }
        /// <summary>
        /// One wheel notch moves the F scroll bar one step within its Minimum and Maximum.
        /// </summary>
        private void metroGridPointF_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointF.Value < metroScrollBarPointF.Maximum)
                    metroScrollBarPointF.Value++;
            }
            else
            {
                if (metroScrollBarPointF.Value > metroScrollBarPointF.Minimum)
                    metroScrollBarPointF.Value--;
            }
        }
        /// <summary>
        /// Digit-only entry for the F address; Enter triggers FindAddress for F.
        /// </summary>
        private void toolStripTextBoxAddressF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.F, ref toolStripTextBoxAddressF);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Button form of the F search.
        /// </summary>
        private void toolStripButtonFindF_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.F, ref toolStripTextBoxAddressF);
        }
        /// <summary>
        /// Hands the F grid cell position and EditDataF to BackupPoint before editing starts.
        /// </summary>
        private void metroGridPointF_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointF, ref EditDataF);
        }

        private void metroScrollBarPointTc_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs the Tc cap, based on the combined C and T total, through the property.
            StartAddressTc = metroScrollBarPointTc.Value;
        }
        /// <summary>
        /// One wheel notch moves the Tc scroll bar one step within its Minimum and Maximum.
        /// </summary>
        private void metroGridPointTc_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (metroScrollBarPointTc.Value < metroScrollBarPointTc.Maximum)
                    metroScrollBarPointTc.Value++;
            }
            else
            {
                if (metroScrollBarPointTc.Value > metroScrollBarPointTc.Minimum)
                    metroScrollBarPointTc.Value--;
            }
        }
        /// <summary>
        /// Digit-only entry for the Tc address; Enter triggers FindAddress for Tc.
        /// </summary>
        private void toolStripTextBoxAddressTc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                FindAddress(MelveNor.McsProtocol.VariableType.Tc, ref toolStripTextBoxAddressTc);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Button form of the Tc search.
        /// </summary>
        private void toolStripButtonFindTc_Click(object sender, EventArgs e)
        {
            FindAddress(MelveNor.McsProtocol.VariableType.Tc, ref toolStripTextBoxAddressTc);
        }
        /// <summary>
        /// Hands the Tc grid cell position and EditDataTc to BackupPoint before editing starts.
        /// </summary>
        private void metroGridPointTc_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BackupPoint(e.RowIndex, e.ColumnIndex, ref metroGridPointTc, ref EditDataTc);
        }

        private void metroScrollBarPointTimer_Scroll(object sender, ScrollEventArgs e)
        {
            // A single scroll bar drives both timer grids, since the setter calls SetStartAddress
            // for preset and value.
            StartAddressTimer = metroScrollBarPointTimer.Value;
        }
        #endregion
        #endregion
    }
}
