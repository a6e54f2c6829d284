/*
 * Shows a live two-axis position trace in a dockable window and lets the user choose the position
 * type, the two axes and their ranges. The form is the view for McsPositionTrackGraphPresenter:
 * clicks and three timers call into the presenter, and the presenter calls back through the public
 * methods here to draw points, fill combo boxes and show current positions. Combo selections and
 * range texts are restored from the "PositionGraph" window element of the form status on load and
 * written back on closing. Load restores those controls before the presenter's InitGraph reads
 * them, so the graph starts from the saved settings.
 */
using MelveNor;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormTrackGraph : DockContent, IMcsTrackGraphView
    {
        protected McsPositionTrackGraphPresenter PositionTrackGraphPresenter;
        protected McsFormStatus FormStatus;
        /// <summary>
        /// Set by the graph control's Resize handler and cleared by the next graph timer tick, so a
        /// burst of resize events leads to a single RefreshGraph call.
        /// </summary>
        protected bool ResizeEndFlag = false;
        protected McsCommunicator McsCommunicator = new McsCommunicator();
        /// <summary>
        /// Color of series 0, the only series added to the graph; every graph call in this class
        /// uses index 0.
        /// </summary>
        protected Color GraphColor = Color.White;
        protected Color OriginColor = Color.LimeGreen;

        /// <summary>
        /// Pixel size given to the floating window by buttonOptimize_Click.
        /// </summary>
        public readonly int OptimizeHeight = 517;
        public readonly int OptimizeWidth = 738;

        public FormTrackGraph(McsFormStatus formStatus, McsCommunicator communicator)
        {
            InitializeComponent();

            GraphPosition.AddGraph(0, GraphColor, false);

            GraphPosition.TrackMode = true;
            // The presenter gets the communicator passed to this constructor together with this
            // form as its view.
            PositionTrackGraphPresenter = new McsPositionTrackGraphPresenter(communicator, this);
            
            FormStatus = formStatus;

            // The icon is looked up as "logo.ico" relative to the current working directory; a
            // missing file is skipped, and a read failure only shows a message, so the form is
            // still built.
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo("logo.ico");
                
                if (fi.Exists)
                {
                    Icon = new System.Drawing.Icon(fi.FullName);
                }
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Ranges are stored on the graph at 1000 times the given values, e.g. axis1Max 500 becomes
        /// XMaxValue 500000; the designer sets the X and Y tick text ratios to 0.001, the inverse
        /// of this factor.
        /// </summary>
        public void InitGraph(int axis1Max, int axis2Max, int axis1Min, int axis2Min, int defaultX, int defaultY)
        {
            GraphPosition.XMaxValue = axis1Max * 1000;
            GraphPosition.YMaxValue = axis2Max * 1000;

            GraphPosition.XMinValue = axis1Min * 1000;
            GraphPosition.YMinValue = axis2Min * 1000;

            GraphPosition.Init(true);
            // The default point is passed as given, without the factor of 1000 applied to the
            // ranges.
            GraphPosition.SetDefaultData(0, defaultX, defaultY);
        }
        /// <summary>
        /// Shows the unscaled range values, the same numbers the presenter later reads back from
        /// these text boxes.
        /// </summary>
        public void SetRangeText(int axis1Max, int axis2Max, int axis1Min, int axis2Min)
        {
            textBoxAxis1Max.Text = axis1Max.ToString();
            textBoxAxis1Min.Text = axis1Min.ToString();

            textBoxAxis2Max.Text = axis2Max.ToString();
            textBoxAxis2Min.Text = axis2Min.ToString();
        }
        /// <summary>
        /// With a count of zero or less nothing changes and the previous trace stays; otherwise the
        /// graph is reset, the first dataCount points of both arrays are drawn, and the last pair
        /// becomes the default point, e.g. dataCount 3 uses axis1[2] and axis2[2]. Both arrays must
        /// hold at least dataCount entries.
        /// </summary>
        public void SetGraph(int dataCount, int[] axis1, int[] axis2)
        {
            if (dataCount > 0)
            {
                GraphPosition.Init(true);
                GraphPosition.SetGraph(0, dataCount, axis1, axis2);
                GraphPosition.SetDefaultData(0, axis1[dataCount - 1], axis2[dataCount - 1]);
            }
        }

        public void StopGraphTimer()
        {
            timerUpdateGraph.Stop();
        }

        public void StartGraphTimer()
        {
            timerUpdateGraph.Start();
        }

        /// <summary>
        /// Axis 1 starts on the first entry and axis 2 on the second, so they differ when two or
        /// more axes exist; with a single axis, axis 2 keeps no selection and its Text stays empty.
        /// </summary>
        public void InitComboAxisItems(string[] axes)
        {
            InitComboboxItems(comboBoxAxis1, axes);
            InitComboboxItems(comboBoxAxis2, axes);

            if (comboBoxAxis1.Items.Count > 0)
            {
                comboBoxAxis1.SelectedIndex = 0;
            }
            if (comboBoxAxis2.Items.Count > 1)
            {
                comboBoxAxis2.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clearing the items also clears any previous selection, so callers set SelectedIndex
        /// afterwards.
        /// </summary>
        protected void InitComboboxItems(ComboBox comboBox, string[] items)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items); 
        }

        public void InitComboPositionItems(string[] posTypes)
        {
            InitComboboxItems(comboBoxPositionType, posTypes);
            if (comboBoxPositionType.Items.Count > 0)
            {
                comboBoxPositionType.SelectedIndex = 0;
            }
        }

        public void UpdatePositionText(string axis1, string axis2)
        {
            UpdateControlText(textBoxAxis1CurrentPosition, axis1);
            UpdateControlText(textBoxAxis2CurrentPosition, axis2);
        }

        /// <summary>
        /// Text is assigned only when it differs, so the timer-driven updates do not redraw the box
        /// or raise TextChanged for unchanged values; the null check keeps Equals from being called
        /// on null.
        /// </summary>
        protected void UpdateControlText(Control control, string text)
        {
            if (control.Text == null)
            {
                control.Text = text;
            }
            else if (control.Text.Equals(text) == false)
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// The point goes to series 0 as given; with TrackMode set in the constructor the graph
        /// treats it as the trace position.
        /// </summary>
        public void AddPoint(int x, int y)
        {
            GraphPosition.SetTrace(0, x, y);
        }

        /// <summary>
        /// Runs every 25 ms: after a resize the presenter rebuilds the graph once, then the GUI
        /// update runs on every tick.
        /// </summary>
        private void timerUpdateGraph_Tick(object sender, EventArgs e)
        {
            if(ResizeEndFlag)
            {
                PositionTrackGraphPresenter.RefreshGraph();
                ResizeEndFlag = false;
            }

            PositionTrackGraphPresenter.UpdateGui();
        }

        /// <summary>
        /// Double buffering and saved settings come first, then the timers start; if the
        /// presenter's InitGraph throws, an error is shown but the timers keep running.
        /// </summary>
        private void FormGraph_Load(object sender, EventArgs e)
        {
            SetDoubleBuffered(GraphPosition);
            LoadStatus();

            timerUpdatePosition.Start();
            timerUpdateGraph.Start();
            timerCommunication.Start();

            // Applies the dark toolbar theme to the print toolbar through the docking library's
            // extender.
            visualStudioToolStripExtender.SetStyle(toolStripExProfile, WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015, new VS2015DarkTheme());

            try
            {
                PositionTrackGraphPresenter.InitGraph(comboBoxPositionType.Text,
                    comboBoxAxis1.Text,
                    comboBoxAxis2.Text,
                    textBoxAxis1Max.Text,
                    textBoxAxis2Max.Text,
                    textBoxAxis1Min.Text,
                    textBoxAxis2Min.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DoubleBuffered is a protected Control property, so it is set through reflection; in a
        /// terminal server session the control is left unchanged.
        /// </summary>
        private static void SetDoubleBuffered(Control control)
        {
            if (SystemInformation.TerminalServerSession)
                return;
            
            PropertyInfo aProp = typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            aProp.SetValue(control, true, null);
        }

        /// <summary>
        /// All current settings are re-read before starting, so edits to the axes or ranges take
        /// effect; if InitGraph throws, StartGraph is skipped and the error is shown and logged.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                PositionTrackGraphPresenter.InitGraph(comboBoxPositionType.Text, 
                    comboBoxAxis1.Text, 
                    comboBoxAxis2.Text, 
                    textBoxAxis1Max.Text, 
                    textBoxAxis2Max.Text,
                    textBoxAxis1Min.Text,
                    textBoxAxis2Min.Text);

                PositionTrackGraphPresenter.StartGraph();
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("TrackGraph.ButtonStartClick", ex.Message, EnumLogMessageType.Error);
            }
        }

        /// <summary>
        /// Errors from stopping are shown but not logged.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                PositionTrackGraphPresenter.StopGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormTrackGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteStatus();
        }

        /// <summary>
        /// Only marks the resize; the refresh itself happens on the next graph timer tick.
        /// </summary>
        private void GraphPosition_Resize(object sender, EventArgs e)
        {
            ResizeEndFlag = true;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            PositionTrackGraphPresenter.ClearGraph();
        }

        private void timerUpdatePosition_Tick(object sender, EventArgs e)
        {
            PositionTrackGraphPresenter.UpdatePositionText();
        }

        private void FormTrackGraph_ResizeEnd(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Optimize only applies to a floating window, so the button is enabled while the form
        /// floats and disabled in every other dock state; Enabled is written only when it actually
        /// changes.
        /// </summary>
        private void FormTrackGraph_DockStateChanged(object sender, EventArgs e)
        {
            if (DockState == DockState.Float)
            {
                if (buttonOptimize.Enabled == false)
                {
                    buttonOptimize.Enabled = true;
                }
            }
            else
            {
                if (buttonOptimize.Enabled == true)
                {
                    buttonOptimize.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Any exception stops restoring the remaining controls and is logged as a warning;
        /// controls restored before it keep their new values and the form still loads.
        /// </summary>
        private void LoadStatus()
        {
            try
            {
                XElement windowElement = FormStatus.GetWindowElement("PositionGraph");
                XNamespace xNamespace = windowElement.GetDefaultNamespace();

                // Combo boxes are stored as selected indexes and text boxes as raw text, matching
                // what WriteStatus saves.
                SetControlTextFromXml(comboBoxPositionType, windowElement.Element(xNamespace + "PositionType"));
                SetControlTextFromXml(comboBoxAxis1, windowElement.Element(xNamespace + "Axis1"));
                SetControlTextFromXml(comboBoxAxis2, windowElement.Element(xNamespace + "Axis2"));

                SetControlTextFromXml(textBoxAxis1Max, windowElement.Element(xNamespace + "Axis1Max"));
                SetControlTextFromXml(textBoxAxis1Min, windowElement.Element(xNamespace + "Axis1Min"));
                SetControlTextFromXml(textBoxAxis2Max, windowElement.Element(xNamespace + "Axis2Max"));
                SetControlTextFromXml(textBoxAxis2Min, windowElement.Element(xNamespace + "Axis2Min"));
            }
            catch(Exception ex)
            {
                Logger.WriteLog("PositionTackGraph.LoadStatus", ex.Message, EnumLogMessageType.Warning);
            }
        }

        /// <summary>
        /// A combo box always saves its SelectedIndex, so its default is not used; one with no
        /// selection is saved as -1, which the next load logs as out of index and ignores. Text
        /// boxes fall back to 0 or plus or minus 500 only when their Text is null.
        /// </summary>
        private void WriteStatus()
        {
            try
            {
                XElement windowElement = FormStatus.GetWindowElement("PositionGraph");
                XNamespace xNamespace = windowElement.GetDefaultNamespace();

                SetTextFromControlToXml(comboBoxPositionType, windowElement, xNamespace,"PositionType", 0.ToString());
                SetTextFromControlToXml(comboBoxAxis1, windowElement, xNamespace, "Axis1", 0.ToString());
                SetTextFromControlToXml(comboBoxAxis2, windowElement, xNamespace, "Axis2", 0.ToString());

                SetTextFromControlToXml(textBoxAxis1Max, windowElement, xNamespace, "Axis1Max", 500.ToString());
                SetTextFromControlToXml(textBoxAxis1Min, windowElement, xNamespace, "Axis1Min", (-500).ToString());
                SetTextFromControlToXml(textBoxAxis2Max, windowElement, xNamespace, "Axis2Max", 500.ToString());
                SetTextFromControlToXml(textBoxAxis2Min, windowElement, xNamespace, "Axis2Min", (-500).ToString());
            }
            catch (Exception ex)
            {
                Logger.WriteLog("PositionTackGraph.LoadStatus", ex.Message, EnumLogMessageType.Warning);
            }
        }

        /// <summary>
        /// Missing elements are skipped, leaving the control's current value in place.
        /// </summary>
        private void SetControlTextFromXml(Control control, XElement element)
        {
            if (element != null && element.Value != null)
            {
                if (control is ComboBox)
                {
                    ComboBox comboBox = control as ComboBox;

                    int index;
                    // A stored index only applies if it is a valid index of the list.
                    // Otherwise it is logged and the current selection stays.
                    if (int.TryParse(element.Value, out index))
                    {
                        if (comboBox.Items.Count > index && index >= 0)
                        {
                            comboBox.SelectedIndex = index;
                        }
                        else
                        {
                            Logger.WriteLog("TrackGraph.SetControlTextFromXml", "Out of index : " + element.Value, EnumLogMessageType.Warning);
                        }
                    }
                    else
                    {
                        Logger.WriteLog("TrackGraph.SetControlTextFromXml", "Invalid value : " + element.Value, EnumLogMessageType.Warning);
                    }
                }
                else
                {
                    // Text boxes take the stored string unchecked; the presenter parses it when it
                    // reads the range.
                    control.Text = element.Value;
                }
            }
        }

        /// <summary>
        /// Creates the child element when it does not exist yet, so the first save into a fresh
        /// window element still stores every value.
        /// </summary>
        private void SetTextFromControlToXml(Control control, XElement element, XNamespace xNamespace, string attrName, string defaultValue)
        {
            XElement windowElement = element.Element(xNamespace + attrName);
            if (windowElement == null)
            {
                windowElement = new XElement(xNamespace + attrName);
                element.Add(windowElement);
            }

            if (control is ComboBox)
            {
                ComboBox comboBox = control as ComboBox;
                windowElement.Value = comboBox.SelectedIndex.ToString();
            }
            else
            {
                // The default applies only to null Text; an empty text box is saved as an empty
                // string.
                windowElement.Value = control.Text == null ? defaultValue : control.Text;
            }
        }

        /// <summary>
        /// Does nothing, and shows no message, unless the form floats in its own window. The
        /// presenter's OptimizeValue runs on the current range texts before the window is resized,
        /// so if it throws the window keeps its size.
        /// </summary>
        private void buttonOptimize_Click(object sender, EventArgs e)
        {
            try
            {
                if(DockState == DockState.Float && FloatPane != null && FloatPane.FloatWindow != null)
                {
                    PositionTrackGraphPresenter.OptimizeValue(textBoxAxis1Max.Text, textBoxAxis2Max.Text, textBoxAxis1Min.Text, textBoxAxis2Min.Text);
                    FloatPane.FloatWindow.Width = OptimizeWidth;
                    FloatPane.FloatWindow.Height = OptimizeHeight;

                    MessageBox.Show(this, ExtraString.CompleteOptimizeGraph, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void copyImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bitmap takes the graph control's current pixel size, so the copied image matches
            // what is on screen.
            Bitmap bitmap = new Bitmap(GraphPosition.Width, GraphPosition.Height);

            GraphPosition.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));

            Clipboard.SetImage(bitmap);
            bitmap.Dispose();
        }

        /// <summary>
        /// The dialog is bound to the print document each time; Print then raises PrintPage, which
        /// renders the graph.
        /// </summary>
        private void toolStripButtonPrinter_Click(object sender, EventArgs e)
        {
            try
            {
                printDialogGraph.Document = printDocumentGraph;
                if (printDialogGraph.ShowDialog() == DialogResult.OK)
                {
                    printDocumentGraph.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("TrakcGraph.PrinterButtonClick", ex.Message);
            }
        }

        private void printDocumentGraph_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The graph is drawn unscaled at the top-left origin of the page graphics, so its
                // printed size follows the control's pixel size rather than the paper.
                Bitmap bitmap = new Bitmap(GraphPosition.Width, GraphPosition.Height);

                GraphPosition.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));

                e.Graphics.DrawImage(bitmap, new Point(0, 0));
                bitmap.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("TrakcGraph.PrinterButtonClick", ex.Message);
            }
        }

        /// <summary>
        /// Every 30 ms the presenter is asked to queue another communication item.
        /// </summary>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            PositionTrackGraphPresenter.EnqueueComItem();
        }
    }
}
