/*
 * Docking window that acts as the view for McsGraphPresenter: the constructor hands itself to the
 * presenter, which drives the chart through the IMcsGraphView methods. Once the form loads, two
 * timers do the recurring work. The communication timer, every 30 ms, refreshes the channel names
 * and queues a request to the controller. The graph timer asks the presenter to update the plot,
 * and points arrive through AddPoint. The plotted channel is always Series[0], and closing the
 * form stops both timers and then the graph.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    /// <summary>
    /// Plots one analog input, analog output or spindle channel over the last AxisXCount samples.
    /// </summary>
    public partial class FormGraph : DockContent, IMcsGraphView
    {
        /// <summary>
        /// Assigned before InitView because InitChart and AddOriginLine read AxisXCount through
        /// this field, so a callback during InitView would otherwise meet a null field.
        /// </summary>
        protected McsGraphPresenter GraphPresenter;

        public FormGraph(McsGraphPresenter graphPresenter)
        {
            InitializeComponent();

            GraphPresenter = graphPresenter;
            GraphPresenter.InitView(this);
            // Wired after InitView, because binding the list selects the first channel before the
            // graph series exists.
            toolStripComboBoxChannel.SelectedIndexChanged += toolStripComboBoxChannel_SelectedIndexChanged;

            try
            {
                // The relative path resolves against the current working directory. If the file is
                // missing, the default icon stays, and a file that fails to load only shows a
                // message while the form still opens.
                FileInfo logo = new FileInfo("logo.ico");
                if (logo.Exists)
                    Icon = new Icon(logo.FullName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region IMcsGraphView implements

        public void InitChart(string axisYTitle, double maxY, double minY, int yInterval, string unit)
        {
            ChartArea area = chartGraph.ChartAreas[0];
            // For example, title "Speed" and unit "rpm" give "Speed [rpm]", while an empty title
            // shows just "rpm".
            area.AxisY.Title = string.IsNullOrEmpty(axisYTitle) ? unit : $"{axisYTitle} [{unit}]";
            area.AxisY.Maximum = maxY;
            area.AxisY.Minimum = minY;
            area.AxisY.Interval = yInterval;
            area.AxisX.Minimum = 0;
            // The X axis spans exactly the AxisXCount slots that AddPoint keeps; with 100 samples
            // it runs from 0 to 99.
            area.AxisX.Maximum = GraphPresenter.AxisXCount - 1;
        }

        public void SetGraphListSource(BindingList<string> graphNames)
        {
            // Binding to the inner ComboBox means names the presenter adds to or removes from this
            // list appear in the drop-down without further calls.
            toolStripComboBoxChannel.ComboBox.DataSource = graphNames;
        }

        public void AddGraph(string graphName)
        {
            Series series = new Series(graphName);
            series.ChartArea = chartGraph.ChartAreas[0].Name;
            series.Legend = chartGraph.Legends[0].Name;
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = 2;
            // Inserting at index 0 makes this series Series[0], the one UpdateGraphName,
            // ClearGraph and AddPoint act on. The origin line, appended at the end, never takes
            // that slot.
            chartGraph.Series.Insert(0, series);
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        /// <summary>
        /// A gray line at 0 across the whole width.
        /// </summary>
        public void AddOriginLine()
        {
            Series origin = new Series("0");
            origin.ChartArea = chartGraph.ChartAreas[0].Name;
            origin.Legend = chartGraph.Legends[0].Name;
            origin.Color = Color.Gray;
            origin.Points.AddXY(0, 0);
            // Two points at X 0 and AxisXCount-1 draw one flat line across the full width set by
            // InitChart.
            origin.Points.AddXY(GraphPresenter.AxisXCount - 1, 0);
            chartGraph.Series.Add(origin);
        }

        public void UpdateGraphName(string graphName)
        {
            // Renaming alone does not redraw the legend, so the chart is invalidated.
            chartGraph.Series[0].Name = graphName;
            chartGraph.Invalidate();
        }

        public void ClearGraph()
        {
            // Only the plotted channel is cleared; the origin line keeps its points.
            chartGraph.Series[0].Points.Clear();
        }

        /// <summary>
        /// The oldest point drops out once AxisXCount points are shown.
        /// </summary>
        public void AddPoint(int value)
        {
            DataPointCollection points = chartGraph.Series[0].Points;
            points.AddY(value);
            // With AxisXCount 100, the 101st point removes the oldest. The loop rather than a
            // single removal also trims any excess left when the count shrinks.
            while (points.Count > GraphPresenter.AxisXCount)
                points.RemoveAt(0);
        }

        public void UpdateRange()
        {
            chartGraph.Invalidate();
        }

        #endregion

        #region Events

        private void FormGraph_Load(object sender, EventArgs e)
        {
            // The timers start at Load, so no tick reaches the presenter before the form is shown.
            timerCommunication.Start();
            timerUpdateGraph.Start();
        }

        private void FormGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timers stop first so that no tick queues a request or updates the plot after
            // StopGraph.
            timerCommunication.Stop();
            timerUpdateGraph.Stop();
            GraphPresenter.StopGraph();
        }

        private void toolStripComboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the bound list is empty, and then no channel is set.
            if (toolStripComboBoxChannel.SelectedItem != null)
                GraphPresenter.SetGraphNo(toolStripComboBoxChannel.SelectedItem.ToString());
        }

        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                GraphPresenter.StartGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            GraphPresenter.StopGraph();
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            int value;
            // Text that is not a whole number, or lies outside the int range, is rejected before
            // anything is sent.
            if (!int.TryParse(textBoxValue.Text, out value))
            {
                MessageBox.Show(this, string.Format(ExtraString.InvalidInput, textBoxValue.Text), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                GraphPresenter.SetData(value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The channel list follows the controller's counts, which are known only after a connect.
        /// </summary>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            // The names are refreshed before the request is queued on each 30 ms tick.
            GraphPresenter.RefreshNameArray();
            GraphPresenter.EnqueueComItem();
        }

        private void timerUpdateGraph_Tick(object sender, EventArgs e)
        {
            // This timer has no interval set, so it ticks at the Windows Forms default of 100 ms.
            GraphPresenter.UpdateGraph();
        }

        #endregion
    }
}
