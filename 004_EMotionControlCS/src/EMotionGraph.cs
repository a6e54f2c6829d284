/*
 * Plots one or more numbered line series on a grid with an X axis, a left Y axis and an optional
 * right Y2 axis, as a WinForms user control. Callers register series with AddGraph and call Init
 * once so that later changes redraw. They then either load whole data sets with SetGraph or, in
 * track mode, feed one point at a time with SetTrace. Each of those calls maps data values to
 * pixel points inside the graph area laid out by ResizeRect. Drawing goes into an off-screen
 * GDIBuffer that the Paint handler copies to the screen, while a second buffer keeps the
 * background and, in track mode, every segment traced so far; a Mutex guards the series list and
 * both buffers.
 */
using System;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EMotionControlCS
{
    /// <summary>
    /// Until Init has run once, the property setters only store their values. After that, range,
    /// grid and color changes redraw through Display, while strip sizes and TrackMode go back
    /// through Init, because they change the layout or the tracing state.
    /// </summary>
    public class EMotionGraph : UserControl
    {
        #region Graph Constants
        /// <summary>
        /// Upper bound on samples per series. It must stay equal to the nested class's copy: Init
        /// and SetGraph clear whole series arrays with this value, and Array.Clear throws if the
        /// length runs past the end of an array.
        /// </summary>
        public static readonly int EMOTION_GRAPH_DATA_CNT_MAX = 2048;
        /// <summary>
        /// Return codes of the Set methods: zero on success and a distinct negative value for each
        /// kind of failure below; every failure path also writes a Logger entry except the
        /// trace-mode refusal.
        /// </summary>
        public static readonly int EMOTION_GRAPH_ERROR_SUCCESS = 0;
        public static readonly int EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE = -80;
        public static readonly int EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW = -100;
        public static readonly int EMOTION_GRAPH_ERROR_MAX_VALUE_X_OVERFLOW = -101;
        public static readonly int EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH = -110;
        #endregion Graph Constants

        #region Graph Fields
        /// <summary>
        /// One plotted series: its raw X/Y values in int or double form, the pixel points computed
        /// from them, and how many leading points are valid. The arrays are allocated once at full
        /// size and reused, so writers clear them instead of reallocating.
        /// </summary>
        private class GRAPH_OBJECT : IDisposable
        {
            /// <summary>
            /// Sizes every array below; see the outer constant for why both values must match.
            /// </summary>
            private static readonly int EMOTION_GRAPH_DATA_CNT_MAX = 2048;
            
            // Members
            public int[] XIntData { get; set; } = new int[EMOTION_GRAPH_DATA_CNT_MAX];
            public double[] XDoubleData { get; set; } = new double[EMOTION_GRAPH_DATA_CNT_MAX];
            public int[] YIntData { get; set; } = new int[EMOTION_GRAPH_DATA_CNT_MAX];
            public double[] YDoubleData { get; set; } = new double[EMOTION_GRAPH_DATA_CNT_MAX];
            /// <summary>
            /// Pixel positions in control coordinates, filled by the Set methods and read by
            /// DisplayGraph up to Count; entries past Count are ignored.
            /// </summary>
            public Point[] Point { get; set; } = new Point[EMOTION_GRAPH_DATA_CNT_MAX];
            /// <summary>
            /// Caller-chosen identifier. Every lookup compares against it, and AddGraph keeps it
            /// unique within the list.
            /// </summary>
            public int No { get; set; }
            public Color LineColor { get; set; }
            /// <summary>
            /// When true, Y values are scaled against the Y2MinValue..Y2MaxValue range instead of
            /// the left axis range.
            /// </summary>
            public bool RightInterval { get; set; }
            /// <summary>
            /// Records which Y array the last Set call filled: 0 for YIntData, 1 for YDoubleData.
            /// </summary>
            public ushort DataType { get; set; }
            /// <summary>
            /// Number of leading Point entries joined into the polyline; SetTrace and
            /// SetDefaultData always leave it at 2.
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// Clears and drops all five arrays. The object must be out of _listGraph after this,
            /// because every loop over the list reads the arrays.
            /// </summary>
            public void Dispose()
            {
                Array.Clear(XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                XIntData = null;
                Array.Clear(XDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                XDoubleData = null;
                Array.Clear(YIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                YIntData = null;
                Array.Clear(YDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                YDoubleData = null;
                Array.Clear(Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                Point = null;
            }
        }

        /// <summary>
        /// Selects incremental tracing. Segments then accumulate in _gdiBackupBuffer across calls
        /// instead of the whole picture being repainted from the series data.
        /// </summary>
        private bool _trackMode;
        private bool _grid = true;
        /// <summary>
        /// Axis ranges in data units and tick-strip sizes in pixels. The initial values match the
        /// DefaultValue attributes and the values the constructor assigns.
        /// </summary>
        private int _XMinVal;
        private int _XMaxVal = 1000;
        private int _XIntervalHeight = 15;
        private int _XIntervalCnt = 10;
        private int _YMinVal;
        private int _YMaxVal = 100;
        private int _YIntervalWidth = 15;
        private int _Y2MinVal;
        private int _Y2MaxVal = 200;
        private int _Y2IntervalWidth = 15;
        /// <summary>
        /// Shared by the left and right Y axes, so both always show the same number of rows.
        /// </summary>
        private int _YIntervalCnt = 10;
        private bool _rightInterval;

        /// <summary>
        /// Set by Init and never cleared. Until then the setters and the Set methods store data
        /// without redrawing.
        /// </summary>
        private bool _isInitControl;
        /// <summary>
        /// _gdiBuffer is the image that Paint copies to the screen. _gdiBackupBuffer holds the
        /// background and, in track mode, the traced segments; DisplayGraph restores it into
        /// _gdiBuffer first.
        /// </summary>
        private GDIBuffer _gdiBuffer;
        private GDIBuffer _gdiBackupBuffer;
        /// <summary>
        /// Layout rectangles that ResizeRect recomputes from ClientRectangle. All data pixels are
        /// mapped into _rectGraphArea, and the other three bound the label strips.
        /// </summary>
        private Rectangle _rectXTickText;
        private Rectangle _rectYTickText;
        private Rectangle _rectY2TickText;
        private Rectangle _rectGraphArea;
        private Color _backColor = Color.Black;
        private Color _gridColor = Color.Green;
        private Color _tickColor = Color.White;
        private Color _baselineColor = Color.Red;
        private Color _traceMarkerColor = Color.Red;
        /// <summary>
        /// Data step between neighbouring tick labels, (max − min) / count. The range and count
        /// setters recompute them; the Y2 step also divides by YIntervalCount.
        /// </summary>
        private double _XIntervalValue;
        private double _YIntervalValue;
        private double _Y2IntervalValue;
        /// <summary>
        /// ArrayList of GRAPH_OBJECT with at most one entry per No, in insertion order, which is
        /// also the order the series are drawn.
        /// </summary>
        private ArrayList _listGraph;
        /// <summary>
        /// Guards _listGraph, the series arrays and both buffers across the data setters, Display
        /// and Paint. A Mutex belongs to the thread that acquired it, so each WaitOne here is
        /// released on the same thread within the same method.
        /// </summary>
        private Mutex _mtxDisplay;
        /// <summary>
        /// Reused by DisplayGraph for every series in turn; after a series is drawn, _ptNew is its
        /// last point, where the track marker goes.
        /// </summary>
        private Point _ptNew;
        private Point _ptOld;

        private System.ComponentModel.IContainer components = null;
        #endregion Graph Fields

        #region Graph Property

        /// <summary>
        /// Changing it after Init re-runs Init. In track mode that clears every series' raw values
        /// and rebuilds the backup background.
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether tracking graph is enable or disable.")]
        public bool TrackMode
        {
            get { return _trackMode; }
            set 
            {
                _trackMode = value;
                
                if (_isInitControl)
                {
                    Init();
                }
            }
        }

        /// <summary>
        /// When false, DisplayGrid returns at once. In track mode Display does not repaint the
        /// background, so the change appears only after Init or a resize.
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Determines whether the grid in graph is visible or hidden.")]
        public bool Grid
         {
            get { return _grid; }
            set 
            {
                _grid = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Changing a range updates the tick labels on the next Display. Point entries already
        /// computed keep their old scaling until data is set again. Example: XMin 0, XMax 1000 and
        /// 10 intervals give a step of 100 per label.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The minimum value of X coordinate in graph.")]
        public int XMinValue
        {
            get { return _XMinVal; }
            set 
            {
                _XMinVal = value;
                _XIntervalValue = (XMaxValue - XMinValue) / (double)XIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1000)]
        [Description("The maximum value of X coordinate in graph.")]
        public int XMaxValue
        {
            get { return _XMaxVal; }
            set 
            {
                _XMaxVal = value;
                _XIntervalValue = (XMaxValue - XMinValue) / (double)XIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Strip sizes change the layout, so this goes through Init rather than Display. ResizeRect
        /// must recompute the rectangles, and in track mode that also wipes series data.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(15)]
        [Description("The interval height of X coordinate in graph.")]
        public int XIntervalHeight
        {
            get { return _XIntervalHeight; }
            set 
            {
                _XIntervalHeight = value;

                if (_isInitControl)
                {
                    Init();
                }
            }
        }

        /// <summary>
        /// Sets both the number of vertical grid spaces and the number of X labels minus one. It
        /// must be positive, because DisplayGrid and DisplayTick divide the area width by it with
        /// integer division.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(10)]
        [Description("The count of X coordinate interval in graph.")]
        public int XIntervalCount
        {
            get { return _XIntervalCnt; }
            set 
            {
                _XIntervalCnt = value;
                _XIntervalValue = (XMaxValue - XMinValue) / (double)XIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Left-axis range. SetGraph, SetTrace and SetDefaultData scale Y against it for every
        /// series whose RightInterval is false.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The minimum value of Y coordinate in graph.")]
        public int YMinValue
        {
            get { return _YMinVal; }
            set 
            { 
                _YMinVal = value;
                _YIntervalValue = (YMaxValue - YMinValue) / (double)YIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(100)]
        [Description("The maximum value of Y coordinate in graph.")]
        public int YMaxValue
        {
            get { return _YMaxVal; }
            set 
            {
                _YMaxVal = value;
                _YIntervalValue = (YMaxValue - YMinValue) / (double)YIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(15)]
        [Description("The interval width of Y coordinate in graph.")]
        public int YIntervalWidth
        {
            get { return _YIntervalWidth; }
            set 
            {
                _YIntervalWidth = value;

                if (_isInitControl)
                {
                    Init();
                }
            }
        }

        /// <summary>
        /// Right-axis range, divided by the shared YIntervalCount. Example: 0..200 over 10 rows
        /// gives 20 per label.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The minimum value of Y right coordinate in graph.")]
        public int Y2MinValue
        {
            get { return _Y2MinVal; }
            set 
            {
                _Y2MinVal = value;
                _Y2IntervalValue = (Y2MaxValue - Y2MinValue) / (double)YIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(200)]
        [Description("The maximum value of Y right coordinate in graph.")]
        public int Y2MaxValue
        {
            get { return _Y2MaxVal; }
            set 
            {
                _Y2MaxVal = value;
                _Y2IntervalValue = (Y2MaxValue - Y2MinValue) / (double)YIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(15)]
        [Description("The interval width of Y right coordinate in graph.")]
        public int Y2IntervalWidth
        {
            get { return _Y2IntervalWidth; }
            set 
            {
                _Y2IntervalWidth = value;

                if (_isInitControl)
                {
                    Init();
                }
            }
        }

        /// <summary>
        /// Recomputes both Y steps, since both axes share this count; like XIntervalCount it must
        /// be positive for the integer row spacing.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(10)]
        [Description("The count of Y coordinate interval in graph.")]
        public int YIntervalCount
        {
            get { return _YIntervalCnt; }
            set 
            {
                _YIntervalCnt = value;
                _YIntervalValue = (YMaxValue - YMinValue) / (double)YIntervalCount;
                _Y2IntervalValue = (Y2MaxValue - Y2MinValue) / (double)YIntervalCount;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Only controls whether the Y2 labels are drawn. Each series' own RightInterval decides
        /// its scaling, whatever this value is.
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether the Y right coordinate in graph is visible or hidden.")]
        public bool RightInterval
        {
            get { return _rightInterval; }
            set 
            {
                _rightInterval = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Also sets Control.BackColor, replacing the Transparent value set in the constructor.
        /// Both buffers are cleared with this color when the background is repainted.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Black")]
        [Description("The background color of graph.")]
        public Color BackgroundColor
        {
            get { return _backColor; }
            set 
            {
                this.BackColor = _backColor = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Pen color of the dash-dot grid lines; in track mode it appears only after the background
        /// is rebuilt by Init or a resize.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Green")]
        [Description("The grid color of graph.")]
        public Color GridColor
        {
            get { return _gridColor; }
            set 
            {
                _gridColor = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Brush color for all X, Y and Y2 label text drawn by DisplayTick.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.White")]
        [Description("The interval value color of graph.")]
        public Color TickColor
        {
            get { return _tickColor; }
            set 
            {
                _tickColor = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Red")]
        [Description("The base line color of graph.")]
        public Color BaselineColor
        {
            get { return _baselineColor; }
            set 
            {
                _baselineColor = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// Pen color of the circle that DisplayGraph draws at each series' last point in track
        /// mode.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Red")]
        [Description("The trace marker color of graph.")]
        public Color TraceMarkerColor
        {
            get { return _traceMarkerColor; }
            set 
            {
                _traceMarkerColor = value;

                if (_isInitControl)
                {
                    Display();
                }
            }
        }
        #endregion Graph Property

        #region Graph Create / Destroy
        /// <summary>
        /// Turns on double-buffered user painting that redraws on resize, then creates the list,
        /// the mutex and both buffers at the current client size before applying defaults.
        /// _isInitControl is still false here, so none of the property setters below redraws.
        /// </summary>
        public EMotionGraph()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Create Graph Object
            _listGraph = new ArrayList(); // Create Graph Object
            _mtxDisplay = new Mutex(); // Create Mutex
            _gdiBuffer = new GDIBuffer(this.ClientRectangle.Width, this.ClientRectangle.Height);
            _gdiBackupBuffer = new GDIBuffer(this.ClientRectangle.Width, this.ClientRectangle.Height);
            // The buffers and lists must exist first: InitializeComponent hooks Resize, and the
            // auto scaling in its ResumeLayout can already raise it.
            InitializeComponent();
            // Transparent is accepted because SupportsTransparentBackColor was enabled above.
            this.BackColor = Color.Transparent;

            // Set Default Variables
            Grid = true;
            XMinValue = 0;
            XMaxValue = 1000;
            XIntervalCount = 10;
            YMinValue = 0;
            YMaxValue = 100;
            Y2MinValue = 0;
            Y2MaxValue = 200;
            YIntervalCount = 10;
            // These integer divisions replace the doubles the setters computed. With the defaults
            // they are exact: 1000/10 = 100, 100/10 = 10 and 200/10 = 20.
            _XIntervalValue = (XMaxValue - XMinValue) / XIntervalCount;
            _YIntervalValue = (YMaxValue - YMinValue) / YIntervalCount;
            _Y2IntervalValue = (Y2MaxValue - Y2MinValue) / YIntervalCount;
            RightInterval = false;
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then hands over to the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the control font and scaling and hooks Paint and Resize. Resize can fire before
        /// Init, which is why ResizeGraph draws even while _isInitControl is false.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "EMotionGraph";
            this.Paint += new PaintEventHandler(this.EMotionGraph_Paint);
            this.Resize += new EventHandler(this.EMotionGraph_Resize);
            this.ResumeLayout(false);
        }
        #endregion Graph Create / Destroy

        #region Graph Method
        /// <summary>
        /// Must run once after the control has its size and series are added: it enables redraws,
        /// lays out the rectangles and resizes the main buffer. In track mode it clears each
        /// series' raw values (not Point), paints the grid, baselines and ticks, and snapshots that
        /// into the backup buffer. Otherwise it redraws everything through Display.
        /// </summary>
        public void Init()
        {
            if(!_isInitControl) _isInitControl = true;
            ResizeRect();
            
            _gdiBuffer.SetScreen(this.ClientRectangle.Width, this.ClientRectangle.Height);

            if (_trackMode)
            {
                foreach(GRAPH_OBJECT graph in _listGraph)
                {
                    // With the raw arrays zeroed, the next SetTrace starts its first segment from
                    // zero values, unless SetDefaultData seeds index 1 after this call.
                    Array.Clear(graph.XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.XDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                }

                // The background and its snapshot are built under the mutex, so Display and Paint
                // cannot read either buffer while it is being rebuilt.
                _mtxDisplay.WaitOne();
                _gdiBuffer.Clear(BackgroundColor);
                DisplayGrid();
                DisplayBaseLine();
                DisplayTick();
                // The backup is resized before the copy so both buffers match the client size. It
                // now holds only the background, and any segments traced before are gone.
                _gdiBackupBuffer.SetScreen(this.ClientRectangle.Width, this.ClientRectangle.Height);
                _gdiBackupBuffer.CopyBitmap(_gdiBuffer.GetImages);
                _mtxDisplay.ReleaseMutex();
      
                // Invalidate queues a Paint, which copies _gdiBuffer to the screen.
                this.Invalidate();
            }
            else
            {
                Display();
            }
        }

        /// <summary>
        /// Registers a series under graphNo with no points yet. If the number already exists
        /// nothing changes, so the first color and axis choice stay. It does not redraw.
        /// </summary>
        public void AddGraph(int graphNo, Color lineColor, bool rightInterval = false)
        {
            _mtxDisplay.WaitOne();

            bool isFind = false;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    isFind = true;
                    break;
                }
            }
            
            if (!isFind)
            {
                GRAPH_OBJECT graph = new GRAPH_OBJECT();
                graph.No = graphNo;
                graph.LineColor = lineColor;
                graph.RightInterval = rightInterval;
                _listGraph.Add(graph);
            }

            _mtxDisplay.ReleaseMutex();
        }

        /// <summary>
        /// Disposes and removes the series with this number, then redraws once Init has run. An
        /// unknown number leaves the list unchanged but still redraws.
        /// </summary>
        public void RemoveGraph(int graphNo)
        {
            _mtxDisplay.WaitOne();

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    // Remove Graph
                    graph.Dispose();
                    // The loop breaks straight after Remove. Continuing a foreach over an
                    // ArrayList changed during enumeration would throw on the next step.
                    _listGraph.Remove(graph);
                    break;
                }
            }

            _mtxDisplay.ReleaseMutex();

            if(_isInitControl) Display();
        }

        public void RemoveAllGraph()
        {
            _mtxDisplay.WaitOne();
            // Each series is disposed inside the loop, and the list is cleared only after it, so
            // the enumeration never sees a modified list.
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                // Remove Graph
                graph.Dispose();
            }

            _listGraph.Clear();
            _mtxDisplay.ReleaseMutex();
            if(_isInitControl) Display();
        }

        /// <summary>
        /// Replaces a series with dataCnt int samples, each mapped to a pixel point. Counts above
        /// 2048 or above XMaxValue − XMinValue are rejected before the mutex is taken; with the
        /// default range 0..1000, 1001 samples are refused. XVal and YVal must hold at least
        /// dataCnt entries. Returns 0 on success or one of the negative codes.
        /// </summary>
        public int SetGraph(int graphNo, int dataCnt, int[] XVal, int[] YVal)
        {
            // Check Max Data Count
            if (dataCnt > EMOTION_GRAPH_DATA_CNT_MAX)
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW.ToString() + ")",
                    "EMotionGraph.SetGraph",
                    "The data count is overflow in max count", 0);

                return EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW;
            }

            // Check X Max Value
            else if (dataCnt > (XMaxValue - XMinValue))
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_VALUE_X_OVERFLOW.ToString() + ")",
                    "EMotionGraph.SetGraph",
                    "The data count is overflow in max X value", 0);

                return EMOTION_GRAPH_ERROR_MAX_VALUE_X_OVERFLOW;
            }
            _mtxDisplay.WaitOne();

            string log;
            bool isFind = false;
            int step = 0;
            int keptCount = 1;
            double xOffset = 0;
            double yOffset = 0;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    // Only the int arrays and Point are reset here; XDoubleData and YDoubleData
                    // keep whatever an earlier call left.
                    Array.Clear(graph.XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 0;

                    // When every sample can have its own pixel column, all are mapped one to one;
                    // otherwise the else branch keeps a regular subset.
                    if (dataCnt <= _rectGraphArea.Width)
                    {
                        for (int i = 0; i < dataCnt; i++)
                        {
                            graph.XIntData[i] = XVal[i];
                            graph.YIntData[i] = YVal[i];

                            // X pixel = Left + (int)(Width / (XMax − XMin) × (x − XMin)). Example:
                            // range 0..1000 over 500 px with x = 300 gives 0.5 × 300 = 150 px
                            // right of Left. The cast truncates toward zero.
                            if ((XMaxValue > 0) && (XMinValue < 0))
                            {
                                xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[i] - XMinValue));
                            }
                            else if ((XMaxValue < 0) && (XMinValue < 0))
                            {
                                // When both X bounds are negative, the offset is the distance from
                                // XMinValue. Example: range −100..−10 over 90 px with x = −40 gives
                                // 90 / 90 × 60 = 60 px.
                                xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[i] - XMinValue));
                            }
                            else
                            {
                                xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[i] - XMinValue));
                            }
                            graph.Point[i].X = (_rectGraphArea.Left + (int)(xOffset));

                            // Each series picks its Y range: the left axis normally, or the Y2
                            // range when it was added with rightInterval true.
                            if (!graph.RightInterval)
                            {
                                if ((YMaxValue > 0) && (YMinValue < 0))
                                {
                                    yOffset = ((_rectGraphArea.Height / (double)(YMaxValue - YMinValue)) * (graph.YIntData[i] - YMinValue));
                                }
                                else if ((YMaxValue < 0) && (YMinValue < 0))
                                {
                                    yOffset = ((_rectGraphArea.Height / (double)(YMaxValue - YMinValue)) * (graph.YIntData[i] - YMinValue));
                                }
                                else
                                {
                                    yOffset = ((_rectGraphArea.Height / (double)(YMaxValue - YMinValue)) * (graph.YIntData[i] - YMinValue));
                                }
                            }
                            else
                            {
                                if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                                {
                                    yOffset = ((_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue)) * (graph.YIntData[i] - Y2MinValue));
                                }
                                else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                                {
                                    yOffset = ((_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue)) * (graph.YIntData[i] - Y2MinValue));
                                }
                                else
                                {
                                    yOffset = ((_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue)) * (graph.YIntData[i] - Y2MinValue));
                                }
                            }
                            // Screen Y grows downward, so the offset is subtracted from Bottom.
                            // Example: Y range 0..100 over 285 px with y = 40 gives 2.85 × 40 =
                            // 114, so the point sits 114 px above Bottom.
                            graph.Point[i].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                        }
                        // All dataCnt samples are now valid points; with dataCnt 0 the series
                        // draws nothing.
                        graph.Count = dataCnt;
                    }
                    else
                    {
                        // Downsampling keeps every step-th sample so that at most one point falls
                        // on each pixel column. Example: 1200 samples over a 500 px width gives
                        // step = 1200 / 500 + 1 = 3. The kept indices are 0, 3, …, 1197, which is
                        // 400 points.
                        keptCount = 0;
                        step = dataCnt / _rectGraphArea.Width + 1;

                        for (int i = 0; i < dataCnt; i++)
                        {
                            // Each kept sample is compacted to index keptCount, so Point stays
                            // contiguous and Count ends up as the number of kept samples.
                            if (step != 0 && (i % step) == 0)
                            {
                                graph.XIntData[keptCount] = XVal[i];
                                graph.YIntData[keptCount] = YVal[i];

                                if ((XMaxValue > 0) && (XMinValue < 0))
                                {
                                    xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[keptCount] - XMinValue));
                                }
                                else if ((XMaxValue < 0) && (XMinValue < 0))
                                {
                                    xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[keptCount] - XMinValue));
                                }
                                else
                                {
                                    xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[keptCount] - XMinValue));
                                }
                                graph.Point[keptCount].X = (_rectGraphArea.Left + (int)(xOffset));

                                if (!graph.RightInterval)
                                {
                                    if ((YMaxValue > 0) && (YMinValue < 0))
                                    {
                                        yOffset = ((_rectGraphArea.Height / (double)(YMaxValue - YMinValue)) * (graph.YIntData[keptCount] - YMinValue));
                                    }
                                    else if ((YMaxValue < 0) && (YMinValue < 0))
                                    {
                                        yOffset = ((_rectGraphArea.Height / (double)(YMaxValue - YMinValue)) * (graph.YIntData[keptCount] - YMinValue));
                                    }
                                    else
                                    {
                                        yOffset = ((_rectGraphArea.Height / (double)(YMaxValue - YMinValue)) * (graph.YIntData[keptCount] - YMinValue));
                                    }
                                }
                                else
                                {
                                    if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                                    {
                                        yOffset = ((_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue)) * (graph.YIntData[keptCount] - Y2MinValue));
                                    }
                                    else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                                    {
                                        yOffset = ((_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue)) * (graph.YIntData[keptCount] - Y2MinValue));
                                    }
                                    else
                                    {
                                        yOffset = ((_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue)) * (graph.YIntData[keptCount] - Y2MinValue));
                                    }

                                }
                                graph.Point[keptCount].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                                keptCount++;
                            }
                        }
                        // Only the compacted prefix is drawn, even though dataCnt samples were
                        // scanned.
                        graph.Count = keptCount;
                    }
                    isFind = true;
                    break;
                }
            }

            // The mutex is released before logging and redrawing, and Display takes it again for
            // itself.
            _mtxDisplay.ReleaseMutex();

            // An unknown number leaves every series untouched and skips the redraw.
            if (!isFind)  // Not Found Object
            {
                string title = "GRAPH( " + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                log = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", log, 0);

                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            // Before Init the new points are stored, but nothing is drawn until a later Display.
            if(_isInitControl) Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Uses the same checks, mapping and downsampling as the int overload, but stores Y in
        /// YDoubleData and sets DataType to 1. The Y scaling keeps the fractional part of each
        /// value until the final cast to int.
        /// </summary>
        public int SetGraph(int graphNo, int dataCnt, int[] XVal, double[] YVal)
        {
            // Check Max Data Count
            if (dataCnt > EMOTION_GRAPH_DATA_CNT_MAX)
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW.ToString() + ")",
                    "EMotionGraph.SetGraph",
                    "The data count is overflow in max count", 0);

                return EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW;
            }

            // Check X Max Value
            else if (dataCnt > (XMaxValue - XMinValue))
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_VALUE_X_OVERFLOW.ToString() + ")",
                    "EMotionGraph.SetGraph",
                    "The data count is overflow in max X value", 0);

                return EMOTION_GRAPH_ERROR_MAX_VALUE_X_OVERFLOW;
            }
            _mtxDisplay.WaitOne();

            string log;
            bool isFind = false;
            double xOffset = 0;
            double yOffset = 0;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    // This overload leaves YIntData as it was and resets only XIntData,
                    // YDoubleData and Point.
                    Array.Clear(graph.XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;

                    if(dataCnt <= _rectGraphArea.Width)
                    {
                        for (int i = 0; i < dataCnt; i++)
                        {
                            graph.XIntData[i] = XVal[i];
                            graph.YDoubleData[i] = YVal[i];

                            if ((XMaxValue > 0) && (XMinValue < 0))
                            {
                                xOffset = (_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue));
                            }
                            else if ((XMaxValue < 0) && (XMinValue < 0))
                            {
                                xOffset = (_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue));
                            }
                            else
                            {
                                xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[i] - XMinValue));
                            }
                            graph.Point[i].X = (_rectGraphArea.Left  + (int)(xOffset));

                            if (!graph.RightInterval)
                            {
                                if ((YMaxValue > 0) && (YMinValue < 0))
                                {
                                    yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                                }
                                else if ((YMaxValue < 0) && (YMinValue < 0))
                                {
                                    yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                                }
                                else
                                {
                                    yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                                }
                            }
                            else
                            {
                                if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                                {
                                    yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i]  - Y2MinValue));
                                }
                                else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                                {
                                    yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                                }
                                else
                                {
                                    yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                                }
                            }
                            graph.Point[i].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                        }
                        graph.Count = dataCnt;
                    }
                    else
                    {
                        int keptCount = 0;
                        // Uses the same step rule as the int overload. Example: 2000 samples over
                        // 370 px gives step = 2000 / 370 + 1 = 6. The kept indices are 0, 6, …,
                        // 1998, which is 334 points; this needs XMaxValue − XMinValue of at least
                        // 2000 to pass the check above.
                        int step = dataCnt / _rectGraphArea.Width + 1;

                        for (int i = 0; i < dataCnt; i++)
                        {
                            if ((i % step) == 0)
                            {
                                graph.XIntData[keptCount] = XVal[i];
                                graph.YDoubleData[keptCount] = YVal[i];

                                if ((XMaxValue > 0) && (XMinValue < 0))
                                {
                                    xOffset = (_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[keptCount] - XMinValue));
                                }
                                else if ((XMaxValue < 0) && (XMinValue < 0))
                                {
                                    xOffset = (_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[keptCount] - XMinValue));
                                }
                                else
                                {
                                    xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[keptCount] - XMinValue));
                                }
                                graph.Point[keptCount].X = (_rectGraphArea.Left  + (int)(xOffset));

                                if (!graph.RightInterval)
                                {
                                    if ((YMaxValue > 0) && (YMinValue < 0))
                                    {
                                        yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[keptCount] - YMinValue));
                                    }
                                    else if ((YMaxValue < 0) && (YMinValue < 0))
                                    {
                                        yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[keptCount] - YMinValue));
                                    }
                                    else
                                    {
                                        yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[keptCount] - YMinValue));
                                    }
                                }
                                else
                                {
                                    if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                                    {
                                        yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[keptCount] - Y2MinValue));
                                    }
                                    else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                                    {
                                        yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[keptCount] - Y2MinValue));
                                    }
                                    else
                                    {
                                        yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[keptCount] - Y2MinValue));
                                    }

                                }
                                graph.Point[keptCount].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                                keptCount++;
                            }
                        }
                        graph.Count = keptCount;
                    }
                    isFind = true;
                    break;
                }
            }

            _mtxDisplay.ReleaseMutex();

            if (!isFind)  // Not Found Object
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                log = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", log, 0);

                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if(_isInitControl) Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Track-mode feed: extends the trace by one segment from the previous point to (XVal,
        /// YVal), and returns EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE when TrackMode is off. The
        /// series holds only two points. The full trace builds up in the backup buffer, because
        /// DisplayGraph draws each segment there in track mode.
        /// </summary>
        public int SetTrace(int graphNo, int XVal, int YVal)
        {
            if (!_trackMode) return EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE;

            _mtxDisplay.WaitOne();

            string log;
            bool isFind = false;
            double xOffset = 0;
            double yOffset = 0;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 0;

                    // Index 1 still holds the previous call's point. It is moved to index 0 before
                    // index 1 takes the new one. Example: after a call with (10, 5), a call with
                    // (11, 7) leaves points (10, 5) and (11, 7) and draws one segment between
                    // them.
                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 0)
                        {
                            graph.XIntData[i] = graph.XIntData[1];
                            graph.YIntData[i] = graph.YIntData[1];
                        }
                        else
                        {
                            graph.XIntData[i] = XVal;
                            graph.YIntData[i] = YVal;
                        }

                        if ((XMaxValue > 0) && (XMinValue < 0))
                        {
                            xOffset = (_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue));
                        }
                        else if ((XMaxValue < 0) && (XMinValue < 0))
                        {
                            xOffset = (_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue));
                        }
                        else
                        {
                            xOffset = ((_rectGraphArea.Width / (double)(XMaxValue - XMinValue)) * (graph.XIntData[i] - XMinValue));
                        }
                        graph.Point[i].X = (_rectGraphArea.Left  + (int)(xOffset));

                        if (!graph.RightInterval)
                        {
                            if ((YMaxValue > 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YIntData[i] - YMinValue));
                            }
                            else if ((YMaxValue < 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YIntData[i] - YMinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YIntData[i] - YMinValue));
                            }
                        }
                        else
                        {
                            if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YIntData[i] - Y2MinValue));
                            }
                            else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YIntData[i] - Y2MinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YIntData[i] - Y2MinValue));
                            }
                        }
                        graph.Point[i].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                    }
                    // Two points make exactly one segment, and the marker goes on the second.
                    graph.Count = 2;
                    isFind = true;
                    break;
                }
            }
            
            _mtxDisplay.ReleaseMutex();

            if (!isFind)  // Not Found Object
            {
                string title = "GRAPH( " + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                log = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetTrace", log, 0);

                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if(_isInitControl) Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Works like the int overload with a double Y and keeps the pair in YDoubleData. It has no
        /// TrackMode check, so outside track mode it still replaces the series with these two
        /// points and redraws.
        /// </summary>
        public int SetTrace(int graphNo, int XVal, double YVal)
        {
            _mtxDisplay.WaitOne();

            string log;
            bool isFind = false;
            double yOffset = 0;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;

                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 0)
                        {
                            graph.XIntData[i] = graph.XIntData[1];
                            // The X position is computed inline with the same scaling as SetGraph,
                            // so X here always uses the left-to-right XMinValue..XMaxValue range.
                            graph.Point[i].X = (_rectGraphArea.Left  + (int)(_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue)));
                            graph.YDoubleData[i] = graph.YDoubleData[1];
                        }
                        else
                        {
                            graph.XIntData[i] = XVal;
                            graph.Point[i].X = (_rectGraphArea.Left + (int)(_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue)));
                            graph.YDoubleData[i] = YVal;
                        }

                        if (!graph.RightInterval)
                        {
                            if ((YMaxValue > 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                            }
                            else if ((YMaxValue < 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                            }
                        }
                        else
                        {
                            if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));   
                            }
                            else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                            }
                        }
                        graph.Point[i].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                    }
                    graph.Count = 2;
                    isFind = true;
                    break;
                }
            }

            _mtxDisplay.ReleaseMutex();

            if (!isFind)  // Not Found Object
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                log = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", log, 0);

                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if(_isInitControl) Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Seeds the start of a trace. Both points are set to (XVal, YVal), so the next SetTrace
        /// draws its first segment from here; it does not redraw. Call it after Init, because Init
        /// in track mode clears the raw arrays that SetTrace reads index 1 from.
        /// </summary>
        public int SetDefaultData(int graphNo, int XVal, int YVal)
        {
            if (!_trackMode) return EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE;

            _mtxDisplay.WaitOne();

             string log;
            bool isFind = false;
            double yOffset = 0;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 0;

                    // Both indices get the same value; index 1 is the one the next SetTrace copies
                    // into index 0.
                    for (int i = 0; i < 2; i++)
                    {
                        graph.XIntData[i] = XVal;
                        graph.Point[i].X = (_rectGraphArea.Left + (int)(_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue)));
                        graph.YIntData[i] = YVal;

                        if (!graph.RightInterval)
                        {
                            if ((YMaxValue > 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YIntData[i] - YMinValue));
                            }
                            else if ((YMaxValue < 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YIntData[i] - YMinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YIntData[i] - YMinValue));
                            }
                        }
                        else
                        {
                            if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YIntData[i] - Y2MinValue));
                            }
                            else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YIntData[i] - Y2MinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YIntData[i] - Y2MinValue));
                            }
                        }
                        graph.Point[i].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                    }
                    graph.Count = 2;
                    isFind = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isFind)  // Not Found Object
            {
                string title = "GRAPH( " + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                log = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetDefaultData", log, 0);

                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Double-Y version that writes YDoubleData, the array the double SetTrace reads its
        /// previous point from; it has no TrackMode check and does not redraw.
        /// </summary>
        public int SetDefaultData(int graphNo, int XVal, double YVal)
        {
            _mtxDisplay.WaitOne();

            string log;
            bool isFind = false;
            double yOffset = 0;

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)  // Found Object
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;

                    for (int i = 0; i < 2; i++)
                    {

                        graph.XIntData[i] = XVal;
                        graph.Point[i].X = (_rectGraphArea.Left + (int)(_rectGraphArea.Width / (double)(XMaxValue - XMinValue) * (graph.XIntData[i] - XMinValue)));
                        graph.YDoubleData[i] = YVal;

                        if (!graph.RightInterval)
                        {
                            if ((YMaxValue > 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                            }
                            else if ((YMaxValue < 0) && (YMinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                            }
                            else
                            {
                                yOffset = (_rectGraphArea.Height / (double)(YMaxValue - YMinValue) * (graph.YDoubleData[i] - YMinValue));
                            }   
                        }
                        else
                        {
                            if ((Y2MaxValue > 0) && (Y2MinValue < 0))
                            {
                                yOffset =(_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                            }
                            else if ((Y2MaxValue < 0) && (Y2MinValue < 0))
                            {
                                yOffset = (_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                            }
                            else
                            {
                                yOffset =(_rectGraphArea.Height / (double)(Y2MaxValue - Y2MinValue) * (graph.YDoubleData[i] - Y2MinValue));
                            }
                        }
                        graph.Point[i].Y = (_rectGraphArea.Bottom - (int)(yOffset));
                    }
                    graph.Count = 2;
                    isFind = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isFind)  // Not Found Object
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                log = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetDefaultData", log, 0);

                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Full redraw into _gdiBuffer under the mutex, followed by Invalidate. Outside track mode
        /// it clears the buffer and repaints the grid, baselines and ticks before the series. In
        /// track mode the background comes from the backup copy inside DisplayGraph.
        /// </summary>
        protected void Display()
        {
            _mtxDisplay.WaitOne();
            if (!_trackMode)
            {
                _gdiBuffer.Clear(BackgroundColor);
                DisplayGrid();
                DisplayBaseLine();
                DisplayTick();
            }
            DisplayGraph();
            _mtxDisplay.ReleaseMutex();

            this.Invalidate();
        }

        /// <summary>
        /// Draws dash-dot lines at the interval positions inside the graph area; the caller holds
        /// the mutex.
        /// </summary>
        protected void DisplayGrid()
        {
            if (!Grid) return;

            using (Pen gridPen = new Pen(GridColor, 1))
            {
                gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                Point pt1 = new Point();
                Point pt2 = new Point();

                // Spacing uses integer division. Example: width 370 with 10 intervals gives 37 px,
                // so lines fall at Left, Left+37, …, Left+370. When the width is not a multiple,
                // the last line stops short of Right by the remainder.
                int width = _rectGraphArea.Width / XIntervalCount;
                int x = _rectGraphArea.Left;

                for (int j = 0; j <= XIntervalCount; j++)
                {
                    pt1.X = pt2.X = x;
                    pt1.Y = _rectGraphArea.Top;
                    pt2.Y = _rectGraphArea.Bottom;
                    _gdiBuffer.DrawLine(gridPen, pt1, pt2, false);
                    x += width;
                }

                // Horizontal lines start 3 px below Top, and only YIntervalCount of them are
                // drawn. Example: height 285 over 10 rows gives 28 px, so lines fall at Top+3,
                // Top+31, …, Top+255.
                int height = _rectGraphArea.Height / YIntervalCount;
                int y = _rectGraphArea.Top + 3;

                for (int i = 0; i < YIntervalCount; i++)
                {
                    pt1.Y = pt2.Y = y;
                    pt1.X = _rectGraphArea.Left;
                    pt2.X = _rectGraphArea.Right;
                    _gdiBuffer.DrawLine(gridPen, pt1, pt2, false);
                    y += height;
                }
                pt1 = pt2 = Point.Empty;
            }
        }

        /// <summary>
        /// Draws four vertical lines: two 2 px apart at the left edge of the graph area and two at
        /// the right edge. pt1.Y keeps its default 0, so each line runs from the top of the control
        /// down to the area's Bottom.
        /// </summary>
        protected void DisplayBaseLine()
        {
            using (Pen basePen = new Pen(BaselineColor, 1))
            {
                basePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Point pt1 = new Point();
                Point pt2 = new Point();

                pt2.Y = _rectGraphArea.Top;
                pt2.Y = _rectGraphArea.Bottom;

                pt1.X = pt2.X = _rectGraphArea.Left;
                _gdiBuffer.DrawLine(basePen, pt1, pt2, false);

                pt1.X = pt2.X = _rectGraphArea.Left - 2;
                _gdiBuffer.DrawLine(basePen, pt1, pt2, false);

                pt1.X = pt2.X = _rectGraphArea.Right;
                _gdiBuffer.DrawLine(basePen, pt1, pt2, false);

                pt1.X = pt2.X = _rectGraphArea.Right + 2;
                _gdiBuffer.DrawLine(basePen, pt1, pt2, false);
                pt1 = pt2 = Point.Empty;
            }
        }

        protected void DisplayTick()
        {
            int tickFontSize = 0;

            // Set Font Size
            if (this.ClientRectangle.Height <= 600 || this.ClientRectangle.Width <= 800)
            {
                tickFontSize = 8;
            }
            else if ((this.ClientRectangle.Height > 600 && this.ClientRectangle.Height <= 768) ||
                (this.ClientRectangle.Width > 800 && this.ClientRectangle.Width <= 1280))
            {
                tickFontSize = 10;
            }
            else if ((this.ClientRectangle.Height > 768 && this.ClientRectangle.Height <= 800) ||
                (this.ClientRectangle.Width > 1280 && this.ClientRectangle.Width <= 1440))
            { 
                tickFontSize = 11;
            }
            else if ((this.ClientRectangle.Height > 800 && this.ClientRectangle.Height <= 900) ||
                (this.ClientRectangle.Width > 1440 && this.ClientRectangle.Width <= 1680))
            { 
                tickFontSize = 12;
            }
            else
            {
                tickFontSize = 13;
            }

            // A pixel-unit font keeps the label height fixed in pixels, so the sizes chosen above
            // map straight to the client size.
            using (Font tickFont = new Font("Tahoma", tickFontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                using (SolidBrush tickBrush = new SolidBrush(TickColor))
                {
                    using (StringFormat xTickFormat = new StringFormat())
                    {
                        using (StringFormat yTickFormat = new StringFormat())
                        {
                            // X labels are centred vertically in the bottom strip and start at
                            // each grid line. Y labels are centred horizontally in their side
                            // strip and aligned to the top of each row.
                            xTickFormat.LineAlignment = StringAlignment.Center;
                            yTickFormat.Alignment = StringAlignment.Center;

                            Rectangle rtXText = _rectXTickText;
                            Rectangle rtYText = _rectYTickText;
                            Rectangle rtY2Text = _rectY2TickText;

                            int width = _rectGraphArea.Width / XIntervalCount;
                            int x = _rectGraphArea.Left;

                            for (int j = 0; j <= XIntervalCount; j++)
                            {
                                // Each X label rectangle moves right by one interval and narrows
                                // by the same amount, so its right edge stays at Left plus the
                                // client width. Labels read XMinValue + j × step: 0, 100, …, 1000
                                // with the defaults.
                                rtXText.X = x + (j * width);
                                if (j > 0)
                                {
                                    rtXText.Width -= width;
                                }
                                _gdiBuffer.DrawString(
                                    (XMinValue + (j * _XIntervalValue)).ToString(),
                                    tickFont,
                                    tickBrush,
                                    rtXText,
                                    xTickFormat,
                                    false);  // X Text
                            }

                            int height = _rectGraphArea.Height / YIntervalCount;
                            int y = _rectGraphArea.Top;

                            // Y labels count down from the top. At i = 0 the label is YMinValue +
                            // count × step, the maximum, and at i = count it is YMinValue. The
                            // defaults give 100, 90, …, 0 on the left and 200, 180, …, 0 on the
                            // right.
                            for (int i = 0; i <= YIntervalCount; i++)
                            {
                                rtY2Text.Y = rtYText.Y = y + (i * height);
                                if (i > 0)
                                {
                                    // rtY2Text.Height grows first and rtYText copies it, so both
                                    // rectangles always keep equal heights.
                                    rtYText.Height = rtY2Text.Height += height;
                                }
                                _gdiBuffer.DrawString(
                                    (YMinValue + ((YIntervalCount - i) * _YIntervalValue)).ToString(),
                                    tickFont,
                                    tickBrush,
                                    rtYText,
                                    yTickFormat,
                                    false);  // Y Text
                                if (RightInterval)
                                    _gdiBuffer.DrawString(
                                        (Y2MinValue + ((YIntervalCount - i) * _Y2IntervalValue)).ToString(),
                                        tickFont,
                                        tickBrush,
                                        rtY2Text,
                                        yTickFormat,
                                        false);  // Y2 Text
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The caller holds the mutex. In track mode this first restores _gdiBuffer from the
        /// backup, which erases the previous marker. Each segment is then drawn into both buffers
        /// so it stays for later calls, and the marker goes into _gdiBuffer only. A series with
        /// Count below 2 draws no line.
        /// </summary>
        protected void DisplayGraph()
        {
            if (_trackMode)
            {
                _gdiBuffer.CopyBitmap(_gdiBackupBuffer.GetImages);
            }

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                using (Pen linePen = new Pen(graph.LineColor, 1))
                {
                    linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // _ptNew starts at Point[0], so a series with Count 0 or 1 still gets its
                    // marker at Point[0] in track mode.
                    _ptOld = graph.Point[0];
                    _ptNew = _ptOld;

                    for (int i = 1; i < graph.Count; i++)
                    {
                        _ptNew = graph.Point[i];

                        if (_trackMode)
                        {
                            _gdiBackupBuffer.DrawLine(linePen, _ptOld, _ptNew, false);
                        }
                        _gdiBuffer.DrawLine(linePen, _ptOld, _ptNew, false);
                        _ptOld = _ptNew;
                    }
                }
                if (_trackMode)
                {
                    using (Pen markerPen = new Pen(_traceMarkerColor, 1))
                    {
                        // The marker is a 9×9 ellipse whose bounding box starts 3 px up and left
                        // of the last point.
                        _gdiBuffer.DrawEllipse(markerPen, _ptNew.X - 3, _ptNew.Y - 3, 9, 9, false);
                    }
                }
            }
        }

        /// <summary>
        /// Called from Resize, possibly before Init. It recomputes the layout and main buffer size
        /// but not any Point array, so existing series keep positions computed for the old area
        /// until new data is set. In track mode the backup is rebuilt from a fresh background, so
        /// segments traced so far are dropped.
        /// </summary>
        protected void ResizeGraph()
        {
            ResizeRect();
            _gdiBuffer.SetScreen(this.ClientRectangle.Width, this.ClientRectangle.Height);
            if (_trackMode)
            {
                _mtxDisplay.WaitOne();
                _gdiBuffer.Clear(BackgroundColor);
                DisplayGrid();
                DisplayBaseLine();
                DisplayTick();
                _gdiBackupBuffer.SetScreen(this.ClientRectangle.Width, this.ClientRectangle.Height);
                _gdiBackupBuffer.CopyBitmap(_gdiBuffer.GetImages);
                _mtxDisplay.ReleaseMutex();
      
                this.Invalidate();
            }
            else
            {
                Display();
            }
        }

        /// <summary>
        /// Splits the client area into three label strips and the graph area. Example: a 400×300
        /// client with the default strip sizes of 15 puts the X strip at y 285..300, the Y strip at
        /// x 0..15, the Y2 strip at x 385..400, and the graph area at x 15..385 (width 370), y
        /// 0..285.
        /// </summary>
        protected void ResizeRect()
        {
            _rectGraphArea = _rectXTickText = _rectYTickText = _rectY2TickText = this.ClientRectangle;

            _rectXTickText.Location = _rectYTickText.Location = _rectGraphArea.Location = this.ClientRectangle.Location;
            _rectXTickText.Width = _rectYTickText.Width = _rectGraphArea.Width = this.ClientRectangle.Width;
            _rectXTickText.Height = _rectYTickText.Height = _rectGraphArea.Height = this.ClientRectangle.Height;
            _rectXTickText.Y = _rectXTickText.Bottom - _XIntervalHeight;
            _rectXTickText.Height = _XIntervalHeight;
            _rectYTickText.Width = _YIntervalWidth;
            _rectY2TickText.X = _rectY2TickText.Right - _Y2IntervalWidth;
            _rectY2TickText.Width = _Y2IntervalWidth;
            _rectGraphArea.Height = (_rectGraphArea.Height - _rectXTickText.Height);
            _rectGraphArea.X = _rectGraphArea.X + (_rectYTickText.Width);
            _rectGraphArea.Width = _rectGraphArea.Width - _rectYTickText.Width;
            // The Y2 strip width is taken out of the graph area whether or not RightInterval is
            // set.
            _rectGraphArea.Width = _rectGraphArea.Width - _rectY2TickText.Width;
        }

        /// <summary>
        /// Also runs during construction, once InitializeComponent has hooked it, which is why the
        /// buffers are created first.
        /// </summary>
        private void EMotionGraph_Resize(object sender, EventArgs e)
        {
            ResizeGraph();
        }

        /// <summary>
        /// Copies the finished off-screen image to the screen at the origin while holding the
        /// mutex. The try/finally releases the mutex even if DrawImage throws, so the mutex is
        /// never left owned by the UI thread.
        /// </summary>
        private void EMotionGraph_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            _mtxDisplay.WaitOne();
            try
            {
                e.Graphics.DrawImage(_gdiBuffer.GetImages, new Point(0, 0));
            }
            finally
            {
                _mtxDisplay.ReleaseMutex();
            }
        }

        private void EMotionGraph_Disposed(object sender, EventArgs e)
        {

        }
        #endregion Graph Method
    }
}
