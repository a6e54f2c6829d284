/*
 * Shows a motion profile chart in a dockable window and acts as the view for a McsProfilePresenter
 * built around the shared McsCommunicator. Button, checkbox, timer and file handlers call into the
 * presenter, and the presenter is handed this form, whose properties and public methods expose the
 * settings and update the display. Series 0, 1 and 2 hold Cmd.Pos, Act.Pos and Output, the last on
 * the secondary Y axis. The other handlers drive chart interaction: a left drag zooms all three
 * axes on release, a wheel turn toward the user resets zoom, and hovering moves a vertical line
 * with a tooltip.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;

using MelveNor;

using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormProfile : DockContent, IMcsProfileView
    {
        protected McsCommunicator McsCommunicator;
        protected McsProfilePresenter ProfilePresenter;

        /// <summary>
        /// True from a left press inside the plotting area until release or mouse leave; MouseMove
        /// uses it to choose between extending the selection and showing the hover line.
        /// </summary>
        private bool _chartDragging = false;
        /// <summary>
        /// Chart cursors exist only for X and the primary Y axis, so the secondary Y range of a
        /// drag is kept here: both start equal on MouseDown, SelectCursor moves the end, and
        /// MouseUp zooms AxisY2 with them.
        /// </summary>
        private double _y2Start = 0;
        private double _y2End = 0;

        /// <summary>
        /// Used here only for the workspace folder that the open and save dialogs start in.
        /// </summary>
        protected McsProject McsProject;

        /// <summary>
        /// Last pointer position a tooltip was built for; ShowProfileTooltip rebuilds the text only
        /// when the pointer reaches a different pixel.
        /// </summary>
        private Point toolTipPoint = new Point();
        #region windows forms designer

        private Chart chartProfile;
        private Timer timerTest;
        private TableLayoutPanel tableLayoutPanelMain;
        private ToolStripEx toolStripExProfile;
        private ToolStripButton toolStripButtonPrinter;
        private Panel panelSetting;
        private Label labelSamplingTimeUnit;
        private Label labelSamplimgTime;
        private NumericUpDown numericUpDownSamplingTime;
        private Button buttonStart;
        private CheckBox checkBoxCmdPos;
        private ComboBox comboBoxOutput;
        private Label labelOutput;
        private Button buttonStop;
        private ComboBox comboBoxAxis;
        private Label labelAxis;
        private CheckBox checkBoxActPos;
        private ProgressBar progressBarStatus;
        private Label labelStatus;
        private PrintDialog printDialogProfile;
        private PrintDocument printDocumentProfile;
        private ContextMenuStrip contextMenuStripProfile;
        private ToolStripMenuItem copyToolStripMenuItem;
        private VisualStudioToolStripExtender visualStudioToolStripExtender;
        private System.Windows.Forms.ToolTip toolTipProfile;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonOpen;
        #endregion

        #region properties

        /// <summary>
        /// Position of the selection in the axis list, not the bound item's value; -1 when nothing
        /// is selected.
        /// </summary>
        public int AxisNo
        {
            get
            {
                return this.comboBoxAxis.SelectedIndex;
            }
        }

        /// <summary>
        /// The decimal control value is truncated to whole milliseconds; its floor is 1 or 10, set
        /// by InitSamplingTimeItems.
        /// </summary>
        public int SamplingTime
        {
            get
            {
                return (int)this.numericUpDownSamplingTime.Value;
            }
        }

        public bool DisplayCmdPos
        {
            get
            {
                return this.checkBoxCmdPos.Checked;
            }
            set
            {
                this.checkBoxCmdPos.Checked = value;
            }
        }

        public bool DisplayActPos
        {
            get
            {
                return this.checkBoxActPos.Checked;
            }
        }

        /// <summary>
        /// Throws when no ProfileOutput item is selected, which buttonStart_Click turns into a
        /// message box; otherwise returns the item's Command as an int.
        /// </summary>
        public int ProfileOutput
        {
            get
            {
                var output = this.comboBoxOutput.SelectedItem as McsProfilePresenter.ProfileOutput;
                if (output == null)
                {
                    throw new Exception("Failed to get profile out : output is null");
                }
                return (int)output.Command;
            }
        }

        /// <summary>
        /// Read straight from the shared communicator rather than from any state kept by this form.
        /// </summary>
        public McsCommunicator.McsProfileStatus Status
        {
            get
            {
                return this.McsCommunicator.ProfileTaskStatus;
            }
        }
        #endregion

        public FormProfile(McsCommunicator mcsCommunicator, McsProject mcsProject)
        {
            this.McsCommunicator = mcsCommunicator;
            this.McsProject = mcsProject;
            // The presenter is constructed before the controls exist, and InitView is called only
            // after InitializeComponent, so any view method it calls finds the combo boxes and
            // chart created.
            this.ProfilePresenter = new McsProfilePresenter(mcsCommunicator, this);
            this.InitializeComponent();

            this.ProfilePresenter.InitView();
            this.chartProfile.MouseWheel += MouseWheelOnChart;
            // Overrides the designer's value of false for the toolbar.
            this.toolStripExProfile.ClickThrough = true;

            // 시작시 옵션에 따라서 샘플링 타임 최소값 설정
            this.InitSamplingTimeItems();

            #region 아이콘 설정
            try
            {
                // Looked up relative to the current working directory; a missing file keeps the
                // default icon, and a load error is shown without stopping construction.
                FileInfo logo = new FileInfo("logo.ico");

                if (logo.Exists)
                {
                    this.Icon = new Icon(logo.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        #region publics
        /// <summary>
        /// NumericUpDown keeps Value within range, so raising the minimum to 10 also lifts any
        /// smaller current value to 10; the designer default of 20 lies above both floors.
        /// </summary>
        public void InitSamplingTimeItems()
        {
            McsPreference pref = McsPreference.GetMcsPreference();

            if (pref.Admin)
            {
                numericUpDownSamplingTime.Minimum = 1;
            }
            else
            {
                numericUpDownSamplingTime.Minimum = 10;
            }
        }

        /// <summary>
        /// The combo box shows the named member of each item, while SelectedItem stays the
        /// ProfileOutput object that the ProfileOutput property casts back.
        /// </summary>
        public void InitOutputItems(IEnumerable<McsProfilePresenter.ProfileOutput> outputItems, string displayMember)
        {
            this.comboBoxOutput.Items.Clear();
            this.comboBoxOutput.DataSource = outputItems;
            this.comboBoxOutput.DisplayMember = displayMember;
        }

        /// <summary>
        /// AxisNo reports the selected index, not the value, so the order of this sequence decides
        /// which number the presenter receives.
        /// </summary>
        public void InitAxisItems(IEnumerable<int> axes)
        {
            this.comboBoxAxis.DataSource = axes;
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it re-enters itself through a blocking
        /// Invoke. The series is cleared and refilled in order with one point per value, so a
        /// point's X axis position is its sample index, which GetChartPosition relies on.
        /// </summary>
        public void UpdateGraph(int index, int[] points)
        {
            if (this.chartProfile.InvokeRequired)
            {
                this.chartProfile.Invoke(new MethodInvoker(() => { this.UpdateGraph(index, points); }));
                return;
            }

            this.chartProfile.Series[index].Points.Clear();
            foreach (var point in points)
            {
                this.chartProfile.Series[index].Points.AddY((float)point);
            }
        }

        /// <summary>
        /// Hides the chart, blocks the UI thread for 20 ms, then shows it again so the control
        /// repaints; calls from other threads are marshalled with Invoke first.
        /// </summary>
        public void FlickerGraph()
        {
            if (this.chartProfile.InvokeRequired)
            {
                this.chartProfile.Invoke(new MethodInvoker(() => { this.FlickerGraph(); }));
                return;
            }

            this.chartProfile.Visible = false;
            System.Threading.Thread.Sleep(20);
            this.chartProfile.Visible = true;
        }

        /// <summary>
        /// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum..Maximum,
        /// which is 0..100 here since the designer sets neither.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            this.progressBarStatus.Value = progress;
        }

        /// <summary>
        /// Skips the assignment when the text is unchanged, so repeated identical status updates
        /// leave the label alone; a null text throws.
        /// </summary>
        public void UpdateStatusText(string text)
        {
            if (!text.Equals(this.labelStatus.Text))
                this.labelStatus.Text = text;
        }
        /// <summary>
        /// Undoes every zoom level on all three axes, marshalled to the UI thread like UpdateGraph.
        /// </summary>
        public void ResetZoom()
        {
            if (this.chartProfile.InvokeRequired)
            {
                this.chartProfile.Invoke(new MethodInvoker(() => { this.ResetZoom(); }));
                return;
            }
            this.chartProfile.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            this.chartProfile.ChartAreas[0].AxisY.ScaleView.ZoomReset();
            this.chartProfile.ChartAreas[0].AxisY2.ScaleView.ZoomReset();
        }
        #endregion

        #region privates
        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection; in a remote
        /// desktop session the control is left as it is.
        /// </summary>
        private static void SetDoubleBuffered(Control control)
        {
            if (SystemInformation.TerminalServerSession)
                return;

            System.Reflection.PropertyInfo aProp =
                  typeof(Control).GetProperty("DoubleBuffered",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance);

            aProp.SetValue(control, true, null);
        }

        #region Events
        /// <summary>
        /// Polling of the presenter begins only once the form loads; the designer sets no Interval,
        /// so the timer ticks at the WinForms default of 100 ms.
        /// </summary>
        private void FormProfile_Load(object sender, EventArgs e)
        {
            this.timerTest.Start();
            this.visualStudioToolStripExtender.SetStyle(this.toolStripExProfile, VisualStudioToolStripExtender.VsVersion.Vs2015, new VS2015DarkTheme());
        }

        /// <summary>
        /// Views wider than 100000 samples are left alone. Only a wheel turn toward the user
        /// (negative Delta) acts, resetting the zoom of all three axes; turning away does not zoom
        /// in.
        /// </summary>
        protected void MouseWheelOnChart(object sender, MouseEventArgs e)
        {
            if (this.chartProfile.ChartAreas[0].AxisX.ScaleView.ViewMaximum > 100000)
                return;

            if (e.Delta < 0)
            {
                this.chartProfile.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                this.chartProfile.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                this.chartProfile.ChartAreas[0].AxisY2.ScaleView.ZoomReset();
            }
        }

        /// <summary>
        /// Each tick runs one presenter update on the UI thread.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e)
        {
            this.ProfilePresenter.Update();
        }

        /// <summary>
        /// Clears the tooltip and the vertical line from the previous run, so ShowVerticalLine
        /// creates a fresh annotation. Exceptions from the property getters or StartProfile, such
        /// as no output selected, end in a message box.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                this.toolTipProfile.RemoveAll();
                this.chartProfile.Annotations.Clear();
                this.ProfilePresenter.StartProfile(this.AxisNo, this.SamplingTime, this.ProfileOutput);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Stops the profile before disposing the presenter; failures are only logged and never
        /// cancel the close.
        /// </summary>
        private void FormProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.ProfilePresenter.StopProfile();
                this.ProfilePresenter.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteLog("FormProfile.Closing", ex.Message, MessageLevel.Error);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.ProfilePresenter.StopProfile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The designer sets AutoCheck to false, so the click flips Checked itself before
        /// redrawing; if DrawGraph throws, the flip is undone and the box returns to its previous
        /// state.
        /// </summary>
        private void checkBoxCmdPos_Click(object sender, EventArgs e)
        {
            try
            {
                this.checkBoxCmdPos.Checked = !this.checkBoxCmdPos.Checked;
                this.ProfilePresenter.DrawGraph();
            }
            catch (Exception ex)
            {
                this.checkBoxCmdPos.Checked = !this.checkBoxCmdPos.Checked;
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same toggle, redraw and undo-on-failure pattern as checkBoxCmdPos_Click, for the Act.Pos
        /// box.
        /// </summary>
        private void checkBoxActPos_Click(object sender, EventArgs e)
        {
            try
            {
                this.checkBoxActPos.Checked = !this.checkBoxActPos.Checked;
                this.ProfilePresenter.DrawGraph();
            }
            catch (Exception ex)
            {
                this.checkBoxActPos.Checked = !this.checkBoxActPos.Checked;
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// During a drag the pointer extends the selection; otherwise it moves the hover line and
        /// tooltip. Positions outside the chart's client rectangle are ignored.
        /// </summary>
        private void chartProfile_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestResult result = this.chartProfile.HitTest(e.X, e.Y, ChartElementType.PlottingArea);
            var chartArea = this.chartProfile.ClientRectangle;

            if (chartArea.Contains(e.Location))
            {
                if (this._chartDragging)
                    this.SelectCursor(e.Location);
                else
                    this.ShowVerticalLine(e.X, e.Y);
            }
        }

        /// <summary>
        /// Only a left press inside the plotting area starts a drag. The X and Y cursor selections
        /// begin as a zero-width range at the press point, truncated to whole axis values, and the
        /// secondary Y value goes into both fields because that axis has no cursor.
        /// </summary>
        private void chartProfile_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    HitTestResult result = this.chartProfile.HitTest(e.X, e.Y, ChartElementType.PlottingArea);
                    if (result?.ChartElementType == ChartElementType.PlottingArea)
                    {
                        this._chartDragging = true;
                        this.chartProfile.SuspendLayout();
                        var xValue = (int)this.chartProfile.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                        var yValue = (int)this.chartProfile.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
                        this._y2Start = (int)this.chartProfile.ChartAreas[0].AxisY2.PixelPositionToValue(e.Y);
                        this._y2End = (int)this.chartProfile.ChartAreas[0].AxisY2.PixelPositionToValue(e.Y);

                        this.chartProfile.ChartAreas[0].CursorX.SetSelectionPosition(xValue, xValue);
                        this.chartProfile.ChartAreas[0].CursorY.SetSelectionPosition(yValue, yValue);

                        this.chartProfile.ResumeLayout();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteLog("FormProfile.MouseDown", ex.Message, MessageLevel.Warning);
                }
            }
        }

        /// <summary>
        /// The selected rectangle is zoomed only if IsZoomable accepts it; either way the selection
        /// is cleared and the drag ends, so a plain click leaves the view unchanged.
        /// </summary>
        private void chartProfile_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (this._chartDragging)
                    {
                        var xStart = this.chartProfile.ChartAreas[0].CursorX.SelectionStart;
                        var xEnd = this.chartProfile.ChartAreas[0].CursorX.SelectionEnd;
                        var yStart = this.chartProfile.ChartAreas[0].CursorY.SelectionStart;
                        var yEnd = this.chartProfile.ChartAreas[0].CursorY.SelectionEnd;
                        var y2Start = this._y2Start;
                        var y2End = this._y2End;

                        if (this.IsZoomable(xStart, xEnd, yStart, yEnd, y2Start, y2End))
                        {
                            this.ZoomInAxis(this.chartProfile.ChartAreas[0].AxisX, xStart, xEnd);
                            this.ZoomInAxis(this.chartProfile.ChartAreas[0].AxisY, yStart, yEnd);
                            this.ZoomInAxis(this.chartProfile.ChartAreas[0].AxisY2, y2Start, y2End);
                        }
                        this.ClearSelection();
                        this._chartDragging = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Clamps both ends into Minimum..Maximum, orders them and zooms to whole values. Example:
        /// on an axis 0..1000, a drag from 1200 down to 300 clamps the start to 1000, so Zoom(300,
        /// 1000) is called. An axis whose Minimum equals Maximum is not zoomed.
        /// </summary>
        private void ZoomInAxis(Axis axis, double axisStart, double axisEnd)
        {
            if (axis.Maximum == axis.Minimum) return;
            if (axisStart < axis.Minimum)
            {
                axisStart = axis.Minimum;
            }
            else if (axisStart > axis.Maximum)
            {
                axisStart = axis.Maximum;
            }

            if (axisEnd < axis.Minimum)
            {
                axisEnd = axis.Minimum;
            }
            else if (axisEnd > axis.Maximum)
            {
                axisEnd = axis.Maximum;
            }

            if (axisStart > axisEnd)
            {
                axis.ScaleView.Zoom((int)axisEnd, (int)axisStart);
            }
            else
            {
                axis.ScaleView.Zoom((int)axisStart, (int)axisEnd);
            }
        }

        /// <summary>
        /// Moves the selection end to the pointer without truncating it, unlike MouseDown; errors
        /// here are only logged at debug level.
        /// </summary>
        private void SelectCursor(Point point)
        {
            try
            {
                this.chartProfile.SuspendLayout();

                var xEnd = this.chartProfile.ChartAreas[0].AxisX.PixelPositionToValue(point.X);
                var yEnd = this.chartProfile.ChartAreas[0].AxisY.PixelPositionToValue(point.Y);
                this._y2End = this.chartProfile.ChartAreas[0].AxisY2.PixelPositionToValue(point.Y);
                this.chartProfile.ChartAreas[0].CursorX.SelectionEnd = xEnd;
                this.chartProfile.ChartAreas[0].CursorY.SelectionEnd = yEnd;

                this.chartProfile.ResumeLayout();
            }
            catch (Exception ex)
            {
                Logger.WriteLog("FormProfile.SelectCursor", ex.Message, MessageLevel.Debug);
            }
        }

        /// <summary>
        /// NaN positions remove the visible selection from both cursors.
        /// </summary>
        private void ClearSelection()
        {
            this.chartProfile.ChartAreas[0].CursorX.SetSelectionPosition(double.NaN, double.NaN);
            this.chartProfile.ChartAreas[0].CursorY.SetSelectionPosition(double.NaN, double.NaN);
        }

        /// <summary>
        /// Rejects a drag narrower than 5 axis units in X, or in Y or Y2 when that range is above 0
        /// but below 5. A zero Y range passes. Example: X 10..40 with Y 200..203 gives a Y interval
        /// of 3 and returns false; X 10..40 with Y 200..200 returns true.
        /// </summary>
        private bool IsZoomable(double xMin, double xMax, double yMin, double yMax, double y2Min, double y2Max)
        {
            double adjust = 5;

            var xInterval = Math.Abs(xMax - xMin);
            var yInterval = Math.Abs(yMax - yMin);
            var y2Interval = Math.Abs(y2Max - y2Min);

            if (xInterval < adjust
                || ((yInterval < adjust && yInterval != 0)
                || (y2Interval < adjust && y2Interval != 0)))
                return false;

            return true;
        }

        /// <summary>
        /// Hides the tooltip when the pointer is off the plotting area and does nothing while every
        /// series is empty. The line is created once and then moved as Annotations[0];
        /// buttonStart_Click clears the collection so it is recreated.
        /// </summary>
        private void ShowVerticalLine(int x, int y)
        {
            HitTestResult result = this.chartProfile.HitTest(x, y, ChartElementType.PlottingArea);
            bool isEmptySeries = true;

            if (result == null || result.ChartElementType == ChartElementType.Nothing)
            {
                this.toolTipProfile.Hide(this.chartProfile);
                return;
            }

            foreach (var series in this.chartProfile.Series)
            {
                if (series.Points.Count > 0)
                {
                    isEmptySeries = false;
                    break;
                }
            }

            if (isEmptySeries) return;

            this.chartProfile.SuspendLayout();
            if (this.chartProfile.Annotations.Count == 0)
            {
                VerticalLineAnnotation verticalLineAnnotation = new VerticalLineAnnotation();
                verticalLineAnnotation.IsInfinitive = true;
                verticalLineAnnotation.ClipToChartArea = this.chartProfile.ChartAreas[0].Name;
                verticalLineAnnotation.IsSizeAlwaysRelative = false;
                verticalLineAnnotation.AxisX = this.chartProfile.ChartAreas[0].AxisX;
                verticalLineAnnotation.LineColor = Color.Green;
                verticalLineAnnotation.LineDashStyle = ChartDashStyle.Dot;
                verticalLineAnnotation.LineWidth = 2;
                this.chartProfile.Annotations.Add(verticalLineAnnotation);
            }
            this.chartProfile.Annotations[0].X = this.chartProfile.ChartAreas[0].AxisX.PixelPositionToValue(x);

            this.ShowProfileTooltip(x, y);
            this.chartProfile.ResumeLayout();
        }

        /// <summary>
        /// Example: at X value 25 with ProfileSamplingTime 20, Time shows 500; a Cmd.Pos point of
        /// 12345 shows as 12.345, while Output is shown unscaled.
        /// </summary>
        private void ShowProfileTooltip(int x, int y)
        {
            if (this.toolTipProfile == null) this.toolTipProfile = new ToolTip(this.components);
            #region Tooltip
            Point newPoint = new Point(x, y);

            if (!this.toolTipPoint.Equals(newPoint))
            {
                this.toolTipProfile.SetToolTip(this.chartProfile,
                    "Time    : " + ((int)this.chartProfile.ChartAreas[0].AxisX.PixelPositionToValue(newPoint.X) * this.McsCommunicator.ProfileSamplingTime).ToString() + Environment.NewLine +
                    "Cmd.pos : " + (this.GetChartPosition(0, newPoint) / 1000.0).ToString("0.000") + Environment.NewLine +
                    "Act.pos : " + (this.GetChartPosition(1, newPoint) / 1000.0).ToString("0.000") + Environment.NewLine +
                    "Output  : " + this.GetChartPosition(2, newPoint).ToString() + Environment.NewLine);
            }

            this.toolTipPoint = newPoint;
            #endregion
        }

        /// <summary>
        /// Maps the pointer's X to a sample index and clamps it into the series, returning 0 for an
        /// empty series. Example: with 100 points, index 150 reads point 99 and a negative index
        /// reads point 0.
        /// </summary>
        private int GetChartPosition(int graphNo, Point pxPoint)
        {
            int index = (int)this.chartProfile.ChartAreas[0].AxisX.PixelPositionToValue(pxPoint.X);
            if (this.chartProfile.Series[graphNo].Points.Count == 0) return 0;
            if (index >= this.chartProfile.Series[graphNo].Points.Count) index = this.chartProfile.Series[graphNo].Points.Count - 1;
            if (index < 0) index = 0;
            return (int)this.chartProfile.Series[graphNo].Points[index].YValues[0];
        }

        /// <summary>
        /// Keyed to the label formats from the designer: AxisY uses "0.000", so a raw 2500 shows as
        /// 2.500; AxisX uses "0", so sample index 50 with ProfileSamplingTime 10 shows as 500ms.
        /// Any other format keeps the chart's own text.
        /// </summary>
        private void chartProfile_FormatNumber(object sender, FormatNumberEventArgs e)
        {
            if (e.Format.Equals("0.000"))
            {
                e.LocalizedValue = (e.Value / 1000.0).ToString(e.Format);
            }
            else if (e.Format.Equals("0"))
            {
                e.LocalizedValue = (e.Value * this.McsCommunicator.ProfileSamplingTime).ToString() + "ms";
            }
        }

        /// <summary>
        /// Print(true) shows the print dialog before printing the chart.
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.chartProfile.Printing.Print(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaving the chart mid-drag cancels it without zooming.
        /// </summary>
        private void chartProfile_MouseLeave(object sender, EventArgs e)
        {
            if (this._chartDragging == true)
            {
                this._chartDragging = false;
                this.ClearSelection();
            }
        }

        /// <summary>
        /// Renders the chart at its current size onto a white bitmap through the chart's print
        /// painter and puts that image on the clipboard.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Bitmap bitmap = new Bitmap(this.chartProfile.Width, this.chartProfile.Height);
            Graphics graphics = Graphics.FromImage(bitmap);

            graphics.Clear(Color.White);
            this.chartProfile.Printing.PrintPaint(graphics, new Rectangle(Point.Empty, this.chartProfile.Size));
            Clipboard.SetImage(bitmap);

            graphics.Dispose();
            bitmap.Dispose();
        }

        /// <summary>
        /// The presenter receives the directory and the file name separately; the dialog starts in
        /// the project workspace folder.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.InitialDirectory = this.McsProject.WorkspacePath;
                    sfd.Filter = "Mcs profile data |*.csv";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.ProfilePresenter.WriteCsv(Path.GetDirectoryName(sfd.FileName), Path.GetFileName(sfd.FileName));
                        MessageBox.Show("Success to save profile data", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same dialog setup as saving; ReadCsv gets the chosen file's directory and name, and
        /// success is reported in an information box.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = this.McsProject.WorkspacePath;
                    ofd.Filter = "Mcs profile data |*.csv";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        this.ProfilePresenter.ReadCsv(Path.GetDirectoryName(ofd.FileName), Path.GetFileName(ofd.FileName));
                        MessageBox.Show("Success to open profile data", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
}
