/*
 * Draws one or more numbered line graphs over a gridded, labelled chart in a Windows Forms
 * control. Everything is rendered into an offscreen GDIBuffer, and the Paint handler copies that
 * buffer to the screen. Callers register graphs with AddGraph, then either replace a whole series
 * with SetGraph or, in track mode, feed one point at a time with SetDefaultData and SetTrace.
 * Values are stored in axis units, measured right from XMinValue and down from YMaxValue or
 * Y2MaxValue, and the buffer scales taken from ResizeRect map them to pixels. A Mutex serializes
 * the graph list and both buffers, and redraws are skipped until Init has run once, which the
 * Resize handler does.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace EMotionControlCS
{
    public class EMotionGraphEx : UserControl
    {
        /// <summary>
        /// Capacity of each graph's fixed arrays; SetGraph rejects larger counts with
        /// EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW. The nested class keeps its own equal copy, so
        /// both values must change together.
        /// </summary>
        public static readonly int EMOTION_GRAPH_DATA_CNT_MAX = 2048;

        /// <summary>
        /// Status codes returned by SetGraph, SetTrace and SetDefaultData: zero for success, a
        /// distinct negative value for each failure.
        /// </summary>
        public static readonly int EMOTION_GRAPH_ERROR_SUCCESS = 0;
        /// <summary>
        /// Returned by SetTrace(int, int, int) and SetDefaultData(int, int, int) when TrackMode is
        /// off.
        /// </summary>
        public static readonly int EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE = (-80);
        public static readonly int EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW = (-100);
        public static readonly int EMOTION_GRAPH_ERROR_MAX_VALUE_X_OVERFLOW = (-101);
        public static readonly int EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH = (-110);

        /// <summary>
        /// Per-graph storage: raw values sit in whichever int or double arrays the setter overload
        /// used, and Point holds the same samples converted by GetDrawPoint into axis units ready
        /// for drawing. DataType is written as 0 by the int-Y overloads and 1 by the double-Y ones.
        /// </summary>
        private class GRAPH_OBJECT : IDisposable
        {
            private static readonly int EMOTION_GRAPH_DATA_CNT_MAX = 2048;

            public int No { get; set; }
            public Color LineColor { get; set; }
            /// <summary>
            /// Chooses the right (Y2) axis both for the conversion in GetDrawPoint and for the
            /// scale loaded in DisplayGraph; it is fixed when the graph is added.
            /// </summary>
            public bool RightInterval { get; set; }

            public ushort DataType { get; set; }
            public int Count { get; set; }

            /// <summary>
            /// Every array has all 2048 slots allocated up front, however few samples a graph
            /// holds.
            /// </summary>
            public int[] XIntData { get; set; } = new int[EMOTION_GRAPH_DATA_CNT_MAX];
            public double[] XDoubleData { get; set; } = new double[EMOTION_GRAPH_DATA_CNT_MAX];

            public int[] YIntData { get; set; } = new int[EMOTION_GRAPH_DATA_CNT_MAX];
            public double[] YDoubleData { get; set; } = new double[EMOTION_GRAPH_DATA_CNT_MAX];

            /// <summary>
            /// DisplayGraph draws segments from Point[0] through Point[Count - 1]; slots past Count
            /// are ignored.
            /// </summary>
            public PointF[] Point { get; set; } = new PointF[EMOTION_GRAPH_DATA_CNT_MAX];

            /// <summary>
            /// Clears and drops every array, so the object cannot be used afterwards; RemoveGraph
            /// and RemoveAllGraph take it out of the list in the same locked section.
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

        #region Private Field
        private bool _grid = true;
        /// <summary>
        /// Selects the incremental drawing path: in track mode Init draws the background once, and
        /// Display only appends segments on top of a copy of it.
        /// </summary>
        private bool _trackMode = false;
        private bool _useBaseLine = true;
        private bool _useOriginXLine = false;
        private bool _useOriginYLine = false;
        private bool _useOriginY2Line = false;
        /// <summary>
        /// Data values where the origin lines cross; OriginY is used for both the left and the
        /// right axis.
        /// </summary>
        private int _originX = 0;
        private int _originY = 0;

        /// <summary>
        /// Axis ranges in data units; ResizeRect divides the pixel extent of the graph area by (max
        /// - min) to get the scales.
        /// </summary>
        private int _XMinVal = 0;
        private int _XMaxVal = 1000;
        /// <summary>
        /// Pixel height of the X label strip along the bottom; the Y widths below are the pixel
        /// widths of the left and right label columns.
        /// </summary>
        private int _XIntervalHeight = 15;
        private int _XIntervalCnt = 10;
        /// <summary>
        /// Tick labels show the axis value multiplied by these ratios, so data can stay in raw
        /// units while the labels read in another unit.
        /// </summary>
        private float _XTickTextRatio = 1;

        private float _YTickTextRatio = 1;
        private float _Y2TickTextRatio = 1;

        private int _YMinVal = 0;
        private int _YMaxVal = 100;
        private int _YIntervalWidth = 15;

        private int _Y2MinVal = 0;
        private int _Y2MaxVal = 200;
        private int _Y2IntervalWidth = 15;

        private int _YIntervalCnt = 10;

        /// <summary>
        /// Tick font pixel size for clients up to 800 by 600; DisplayTick adds up to 5 for larger
        /// clients.
        /// </summary>
        private int _tickFontMinimumSize = 8;

        /// <summary>
        /// Pixels per data unit, computed only in ResizeRect and pushed into the buffers by
        /// SetScale.
        /// </summary>
        private float _xScale = 1.0f;
        private float _yScale = 1.0f;
        private float _y2Scale = 1.0f;

        private bool _rightInterval = false;

        private bool _fillMarker = false;

        /// <summary>
        /// False until the first Init; until then property setters and data methods only store
        /// values and skip drawing.
        /// </summary>
        private bool _isInitControl = false;

        /// <summary>
        /// _gdiBuffer is what Paint shows. _gdiBackupBuffer is used only in track mode and holds
        /// the background plus every trace segment drawn so far, but not the marker.
        /// </summary>
        private GDIBuffer _gdiBuffer;
        private GDIBuffer _gdiBackupBuffer;

        /// <summary>
        /// Layout in client pixels, rebuilt by ResizeRect: X label strip, left label column, right
        /// label column, and the graph area between them.
        /// </summary>
        private Rectangle _rectXTickText;
        private Rectangle _rectYTickText;
        private Rectangle _rectY2TickText;
        private Rectangle _rectGraphArea;

        SmoothingMode _smoothingMode = SmoothingMode.AntiAlias;

        private Color _backColor = Color.Black;
        private Color _gridColor = Color.Green;
        private Color _tickColor = Color.White;
        private Color _baselineColor = Color.Red;
        private Color _traceMarkerColor = Color.Red;
        private Color _originLineColor = Color.Red;

        private Rectangle _rectClient;

        /// <summary>
        /// Data units between adjacent tick labels, (max - min) / count, recomputed by the range
        /// and count setters.
        /// </summary>
        private double _XIntervalValue;
        private double _YIntervalValue;
        private double _Y2IntervalValue;

        /// <summary>
        /// Holds GRAPH_OBJECT items with distinct No values; AddGraph skips duplicates, and every
        /// lookup stops at the first match.
        /// </summary>
        private ArrayList _listGraph;

        /// <summary>
        /// Serializes _listGraph and both buffers across the public methods, Display and the Paint
        /// handler. Each method releases it before calling Display, which takes it again.
        /// </summary>
        private Mutex _mtxDisplay;

        /// <summary>
        /// Endpoints of the segment last drawn; after the loop in DisplayGraph, _ptNew is the
        /// graph's final point, where the trace marker goes.
        /// </summary>
        private PointF _ptNew;
        private PointF _ptOld;

        private IContainer components;
        #endregion

        #region Public Property
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether tracking graph is enable or disable.")]
        public bool TrackMode
        {
            get
            {
                return _trackMode;
            }
            // Switching mode reruns Init with clearTrackData true, so stored trace values are
            // zeroed and the background is redrawn for the new mode.
            set
            {
                _trackMode = value;
                if (_isInitControl)
                    Init(true);
            }
        }

        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Determines whether the grid in graph is visible or hidden.")]
        public bool Grid
        {
            get
            {
                return _grid;
            }
            // DisplayGrid reads this at draw time; in track mode the change shows only after the
            // next Init, because Display then skips the background.
            set
            {
                _grid = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Determines whether the baseline in graph is visible or hidden.")]
        public bool UseBaseLine
        {
            get
            {
                return _useBaseLine;
            }
            set
            {
                // Redraws only on an actual change.
                if (_useBaseLine != value)
                {
                    _useBaseLine = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether the orign x line in graph is visible or hidden.")]
        public bool UseOriginXLine
        {
            get
            {
                return _useOriginXLine;
            }
            set
            {
                if (_useOriginXLine != value)
                {
                    _useOriginXLine = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether the origin y line in graph is visible or hidden.")]
        public bool UseOriginYLine
        {
            get
            {
                return _useOriginYLine;
            }
            set
            {
                if (_useOriginYLine != value)
                {
                    _useOriginYLine = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether the origin y2 line in graph is visible or hidden.")]
        public bool UseOriginY2Line
        {
            get
            {
                return _useOriginY2Line;
            }
            set
            {
                if (_useOriginY2Line != value)
                {
                    _useOriginY2Line = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The origin value of X coordinate in graph.")]
        public int OriginX
        {
            get
            {
                return _originX;
            }
            set
            {
                if (_originX != value)
                {
                    _originX = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The origin value of Y coordinate in graph.")]
        public int OriginY
        {
            get
            {
                return _originY;
            }
            set
            {
                if (_originY != value)
                {
                    _originY = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The minimum value of X coordinate in graph.")]
        public int XMinValue
        {
            get
            {
                return _XMinVal;
            }
            set
            {
                _XMinVal = value;
                // Stored label step; for example, min 0, max 1000 and count 10 give 100. The pixel
                // scale is recomputed only by ResizeRect (through Init or a resize), not here.
                _XIntervalValue = ((double)XMaxValue - (double)XMinValue) / XIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1000)]
        [Description("The maximum value of X coordinate in graph.")]
        public int XMaxValue
        {
            get
            {
                return _XMaxVal;
            }
            set
            {
                _XMaxVal = value;
                _XIntervalValue = ((double)XMaxValue - (double)XMinValue) / XIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(15)]
        [Description("The interval height of X coordinate in graph.")]
        public int XIntervalHeight
        {
            get
            {
                return _XIntervalHeight;
            }
            set
            {
                // Label sizes change the layout, so this calls Init (clearTrackData true) to
                // rebuild the rectangles and scales instead of only redrawing.
                _XIntervalHeight = value;
                if (_isInitControl)
                    Init();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(10)]
        [Description("The count of X coordinate interval in graph.")]
        public int XIntervalCount
        {
            get
            {
                return _XIntervalCnt;
            }
            set
            {
                _XIntervalCnt = value;
                // A count of zero makes this a double division by zero, giving infinity or NaN.
                _XIntervalValue = ((double)XMaxValue - (double)XMinValue) / XIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1)]
        [Description("X tick text ratio for display")]
        public float XTickTextRatio
        {
            get
            {
                return _XTickTextRatio;
            }
            set
            {
                _XTickTextRatio = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1)]
        [Description("Y tick text ratio for display")]
        public float YTickTextRatio
        {
            get
            {
                return _YTickTextRatio;
            }
            set
            {
                _YTickTextRatio = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1)]
        [Description("Y2 tick text ratio for display")]
        public float Y2TickTextRatio
        {
            get
            {
                return _Y2TickTextRatio;
            }
            set
            {
                _Y2TickTextRatio = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The minimum value of Y coordinate in graph.")]
        public int YMinValue
        {
            get
            {
                return _YMinVal;
            }
            set
            {
                _YMinVal = value;
                // Same step rule as X; for example, 0 to 100 over 10 intervals gives 10 per label.
                _YIntervalValue = ((double)YMaxValue - (double)YMinValue) / YIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(100)]
        [Description("The maximum value of Y coordinate in graph.")]
        public int YMaxValue
        {
            get
            {
                return _YMaxVal;
            }
            set
            {
                _YMaxVal = value;
                _YIntervalValue = ((double)YMaxValue - (double)YMinValue) / YIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(15)]
        [Description("The interval width of Y coordinate in graph.")]
        public int YIntervalWidth
        {
            get
            {
                return _YIntervalWidth;
            }
            set
            {
                _YIntervalWidth = value;
                if (_isInitControl)
                    Init();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(0)]
        [Description("The minimum value of Y right coordinate in graph.")]
        public int Y2MinValue
        {
            get
            {
                return _Y2MinVal;
            }
            set
            {
                _Y2MinVal = value;
                // The right axis shares YIntervalCount with the left one, so both label columns
                // line up on the same rows; for example, 0 to 200 gives 20 per label.
                _Y2IntervalValue = ((double)Y2MaxValue - (double)Y2MinValue) / YIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(200)]
        [Description("The maximum value of Y right coordinate in graph.")]
        public int Y2MaxValue
        {
            get
            {
                return _Y2MaxVal;
            }
            set
            {
                _Y2MaxVal = value;
                _Y2IntervalValue = ((double)Y2MaxValue - (double)Y2MinValue) / YIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(15)]
        [Description("The interval width of Y right coordinate in graph.")]
        public int Y2IntervalWidth
        {
            get
            {
                return _Y2IntervalWidth;
            }
            set
            {
                _Y2IntervalWidth = value;
                if (_isInitControl)
                    Init();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(10)]
        [Description("The count of Y coordinate interval in graph.")]
        public int YIntervalCount
        {
            get
            {
                return _YIntervalCnt;
            }
            set
            {
                _YIntervalCnt = value;
                _YIntervalValue = ((double)YMaxValue - (double)YMinValue) / YIntervalCount;
                // Refreshes both steps because the left and right axes share the count.
                _Y2IntervalValue = ((double)Y2MaxValue - (double)Y2MinValue) / YIntervalCount;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(8)]
        [Description("Tick Font minimun size")]
        public int TickFontMinimunSize
        {
            get
            {
                return _tickFontMinimumSize;
            }
            set
            {
                if (_tickFontMinimumSize != value)
                {
                    _tickFontMinimumSize = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1.0f)]
        [Description("The scale value of X coordinate in graph.")]
        public float XScale
        {
            // Read-only; ResizeRect derives the value from the client size and the axis range.
            get
            {
                return _xScale;
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1.0f)]
        [Description("The scale value of Y coordinate in graph.")]
        public float YScale
        {
            get
            {
                return _yScale;
            }
        }

        [Category("Layout")]
        [Browsable(true)]
        [DefaultValue(1.0f)]
        [Description("The scale value of Y2 coordinate in graph.")]
        public float Y2Scale
        {
            get
            {
                return _y2Scale;
            }
        }

        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Determines whether the Y right coordinate in graph is visible or hidden.")]
        public bool RightInterval
        {
            get
            {
                return _rightInterval;
            }
            set
            {
                // Only controls whether DisplayTick prints the right-hand labels; each graph's own
                // axis is chosen in AddGraph.
                _rightInterval = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("System.Drawing.Drawing2D.SmoothingMode.None")]
        [Description("Graphic smoothing mode")]
        public SmoothingMode SmoothingMode
        {
            get
            {
                return _smoothingMode;
            }
            set
            {
                // Reaches the buffers only when Init copies it into them; Display alone does not
                // apply it.
                _smoothingMode = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Black")]
        [Description("The background color of graph.")]
        public Color BackgroundColor
        {
            get
            {
                return _backColor;
            }

            set
            {
                // Also sets the control's own BackColor; each full redraw clears the buffer with
                // _backColor.
                this.BackColor = _backColor = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Green")]
        [Description("The grid color of graph.")]
        public Color GridColor
        {
            get
            {
                return _gridColor;
            }
            set
            {
                _gridColor = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.White")]
        [Description("The interval value color of graph.")]
        public Color TickColor
        {
            get
            {
                return _tickColor;
            }
            set
            {
                _tickColor = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Red")]
        [Description("The base line color of graph.")]
        public Color BaselineColor
        {
            get
            {
                return _baselineColor;
            }
            set
            {
                _baselineColor = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Red")]
        [Description("The trace marker color of graph.")]
        public Color TraceMarkerColor
        {
            get
            {
                return _traceMarkerColor;
            }
            set
            {
                _traceMarkerColor = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("Color.Red")]
        [Description("The origin line color of graph.")]
        public Color OriginLineColor
        {
            get
            {
                return _originLineColor;
            }
            set
            {
                _originLineColor = value;
                if (_isInitControl)
                    Display();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("false")]
        [Description("The fill marker color of graph.")]
        public bool FillMarker
        {
            get
            {
                return _fillMarker;
            }
            set
            {
                // Chooses a filled or an outlined trace marker in DisplayGraph; the marker is
                // drawn only in track mode.
                if (_fillMarker != value)
                {
                    _fillMarker = value;
                    if (_isInitControl)
                        Display();
                }
            }
        }
        #endregion

        #region Construct
        /// <summary>
        /// Builds the empty buffers and graph list, wires the events, then seeds the ranges.
        /// </summary>
        public EMotionGraphEx()
        {
            // With UserPaint and AllPaintingInWmPaint all drawing happens in the Paint handler,
            // and DoubleBuffer keeps the blit of the buffer free of flicker.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // ResizeRedraw invalidates on every size change, in addition to the Init the Resize
            // handler runs.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            // Needed for the assignment of Color.Transparent to BackColor below; WinForms rejects
            // a transparent BackColor without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _listGraph = new ArrayList();
            _mtxDisplay = new Mutex();

            // Sized from the current client rectangle; Init resizes the buffers with SetScreen
            // before any drawing.
            _gdiBuffer = new GDIBuffer(ClientRectangle.Width, ClientRectangle.Height);
            _gdiBackupBuffer = new GDIBuffer(ClientRectangle.Width, ClientRectangle.Height);
            // The buffers and lists must exist first: InitializeComponent hooks Resize, and the
            // auto scaling in its ResumeLayout can already raise it.
            InitializeComponent();
            this.BackColor = Color.Transparent;

            // Unless auto scaling has already resized the control (Resize runs Init), these
            // setters run before Init, so they only store values and interval steps, with no
            // drawing.
            this.Grid = true;

            this.XMinValue = 0;
            this.XMaxValue = 1000;
            this.XIntervalCount = 10;

            this.YMinValue = 0;
            this.YMaxValue = 100;
            this.Y2MinValue = 0;
            this.Y2MaxValue = 200;
            this.YIntervalCount = 10;

            // Integer arithmetic, then widened: (1000 - 0) / 10 = 100, (100 - 0) / 10 = 10 and
            // (200 - 0) / 10 = 20, the same values the setters above computed in double.
            _XIntervalValue = (XMaxValue - XMinValue) / XIntervalCount;
            _YIntervalValue = (YMaxValue - YMinValue) / YIntervalCount;
            _Y2IntervalValue = (Y2MaxValue - Y2MinValue) / YIntervalCount;

            // Stored only; the right-hand labels stay hidden until this is set to true.
            this.RightInterval = false;
        }
        #endregion

        #region Public method
        /// <summary>
        /// Must run before anything is drawn; the Resize handler calls it with clearTrackData
        /// false. It lays out the rectangles and scales and resizes the main buffer. It then either
        /// redraws everything through Display or, in track mode, builds the background once and
        /// copies it into the backup buffer that later Display calls start from.
        /// </summary>
        public void Init(bool clearTrackData = true)
        {
            if (!_isInitControl)
            {
                _isInitControl = true;
            }

            // Layout and scales come first, because every Display step below reads the rectangles
            // and scales.
            ResizeRect();

            _gdiBuffer.SmoothingMode = this.SmoothingMode;
            _gdiBuffer.SetScreen(_rectClient.Width, _rectClient.Height);

            // Track mode draws only the static background here; trace segments are added later by
            // Display.
            if (_trackMode)
            {
                if (clearTrackData)
                {
                    // Only the raw values are zeroed; Point and Count stay as they are. A
                    // following SetTrace therefore starts its segment from the zeroed slot 1,
                    // unless SetDefaultData seeds it first.
                    foreach (GRAPH_OBJECT graph in _listGraph)
                    {
                        Array.Clear(graph.XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                        Array.Clear(graph.XDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                        Array.Clear(graph.YIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                        Array.Clear(graph.YDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    }
                }

                // Draws the background into the main buffer with the same steps as a non-track
                // Display, then copies it into the backup buffer, which drops any trace segments
                // the backup held.
                _mtxDisplay.WaitOne();
                _gdiBuffer.Clear(BackgroundColor);
                DisplayGrid();
                DisplayBaseLine();
                DisplayOriginXLine();
                DisplayOriginYLine();
                DisplayOriginY2Line();
                DisplayTick();

                // The backup buffer is sized and given the smoothing mode here, so after a
                // track-mode Init it matches the main buffer.
                _gdiBackupBuffer.SmoothingMode = this.SmoothingMode;
                _gdiBackupBuffer.SetScreen(_rectClient.Width, _rectClient.Height);
                _gdiBackupBuffer.CopyBitmap(_gdiBuffer.GetImages);
                _mtxDisplay.ReleaseMutex();

                Invalidate();
            }
            else
            {
                // Non-track mode: full redraw of the background and all graphs.
                Display();
            }
        }

        /// <summary>
        /// Registers an empty graph under graphNo; a number already present is left unchanged,
        /// keeping its colour and axis. Nothing is redrawn because a new graph has Count 0.
        /// </summary>
        public void AddGraph(int graphNo, Color lineColor, bool rightInterval = false)
        {
            // The lookup and the insert run under one lock, so two calls with the same number
            // cannot both insert.
            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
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
        /// Disposes and removes the graph numbered graphNo, if there is one, then redraws once
        /// initialised so its lines disappear; an unknown number only triggers the redraw.
        /// </summary>
        public void RemoveGraph(int graphNo)
        {
            _mtxDisplay.WaitOne();
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    graph.Dispose();
                    // The break right after Remove is required, because advancing the ArrayList
                    // enumerator after a change throws InvalidOperationException.
                    _listGraph.Remove(graph);
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (_isInitControl)
                Display();
        }

        /// <summary>
        /// Disposes every graph before emptying the list, then redraws once initialised.
        /// </summary>
        public void RemoveAllGraph()
        {
            _mtxDisplay.WaitOne();
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                graph.Dispose();
            }
            _listGraph.Clear();
            _mtxDisplay.ReleaseMutex();

            if (_isInitControl)
                Display();
        }

        /// <summary>
        /// Replaces the whole series of graph graphNo with dataCnt points. Only the upper bound is
        /// checked, so XVal and YVal must hold at least dataCnt elements. A zero or negative count
        /// leaves no segment to draw.
        /// </summary>
        public int SetGraph(int graphNo, int dataCnt, int[] XVal, int[] YVal)
        {
            if (dataCnt > EMOTION_GRAPH_DATA_CNT_MAX)
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW.ToString() + ")", "EMotionGraph.SetGraph", "The data count is overflow in max count");
                return EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW;
            }

            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    // All 2048 slots are cleared, so leftover points from a longer earlier series
                    // cannot be drawn.
                    Array.Clear(graph.XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 0;
                    for (int loop = 0; loop < dataCnt; loop++)
                    {
                        // Each pair becomes axis units; with XMinValue 0 and YMaxValue 100, (250,
                        // 40) is stored as (250, 60).
                        graph.Point[loop] = GetDrawPoint(XVal[loop], YVal[loop], graph.RightInterval);
                    }
                    graph.Count = dataCnt;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            // A missing graph is reported after the mutex is released: the error is logged through
            // Logger and returned without a redraw.
            if (!isExist)
            {
                string title = "GRAPH( " + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if (_isInitControl)
                Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Same as the int overload, but the raw values are also kept in XIntData and YDoubleData,
        /// and DataType is set to 1.
        /// </summary>
        public int SetGraph(int graphNo, int dataCnt, int[] XVal, double[] YVal)
        {
            if (dataCnt > EMOTION_GRAPH_DATA_CNT_MAX)
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW.ToString() + ")", "EMotionGraph.SetGraph", "The data count is overflow in max count");
                return EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW;
            }

            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.XIntData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;
                    for (int loop = 0; loop < dataCnt; loop++)
                    {
                        graph.XIntData[loop] = XVal[loop];
                        graph.YDoubleData[loop] = YVal[loop];
                        graph.Point[loop] = GetDrawPoint(XVal[loop], YVal[loop], graph.RightInterval);
                    }
                    graph.Count = dataCnt;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if (_isInitControl)
                Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Double X and Y variant; the raw values go into XDoubleData and YDoubleData.
        /// </summary>
        public int SetGraph(int graphNo, int dataCnt, double[] XVal, double[] YVal)
        {
            if (dataCnt > EMOTION_GRAPH_DATA_CNT_MAX)
            {
                Logger.WriteLog("GRAPH(" + EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW.ToString() + ")", "EMotionGraph.SetGraph", "The data count is overflow in max count");
                return EMOTION_GRAPH_ERROR_MAX_COUNT_OVERFLOW;
            }

            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.XDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.YDoubleData, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;
                    for (int loop = 0; loop < dataCnt; loop++)
                    {
                        graph.XDoubleData[loop] = XVal[loop];
                        graph.YDoubleData[loop] = YVal[loop];
                        graph.Point[loop] = GetDrawPoint(XVal[loop], YVal[loop], graph.RightInterval);
                    }
                    graph.Count = dataCnt;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if (_isInitControl)
                Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Appends one point to a trace by keeping exactly two points: slot 0 takes the previous
        /// newest value from slot 1, and slot 1 takes the new one. Count 2 makes DisplayGraph draw
        /// a single segment; earlier segments survive only in the backup buffer. For example, after
        /// SetDefaultData(n, 10, 5), SetTrace(n, 20, 8) with XMinValue 0 and YMaxValue 100 draws
        /// from (10, 95) to (20, 92).
        /// </summary>
        public int SetTrace(int graphNo, int XVal, int YVal)
        {
            if (!_trackMode)
            {
                return EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE;
            }

            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    // Point is cleared, so only the two slots rebuilt below hold values.
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 0;
                    for (int loop = 0; loop < 2; loop++)
                    {
                        if (loop == 0)
                        {
                            // The loop runs slot 0 first, so slot 1 is read here before the else
                            // branch overwrites it.
                            graph.XIntData[loop] = graph.XIntData[1];
                            graph.YIntData[loop] = graph.YIntData[1];
                        }
                        else
                        {
                            graph.XIntData[loop] = XVal;
                            graph.YIntData[loop] = YVal;
                        }
                        graph.Point[loop] = GetDrawPoint(graph.XIntData[loop], graph.YIntData[loop], graph.RightInterval);
                    }
                    graph.Count = 2;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH( " + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetTrace", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if (_isInitControl)
                Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Double-Y variant of the same two-slot shift, using XIntData and YDoubleData. It has no
        /// TrackMode check; outside track mode, Display draws only this latest segment over a fresh
        /// background.
        /// </summary>
        public int SetTrace(int graphNo, int XVal, double YVal)
        {
            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;
                    for (int loop = 0; loop < 2; loop++)
                    {
                        if (loop == 0)
                        {
                            graph.XIntData[loop] = graph.XIntData[1];
                            graph.YDoubleData[loop] = graph.YDoubleData[1];
                        }
                        else
                        {
                            graph.XIntData[loop] = XVal;
                            graph.YDoubleData[loop] = YVal;
                        }
                        graph.Point[loop] = GetDrawPoint(graph.XIntData[loop], graph.YDoubleData[loop], graph.RightInterval);
                    }
                    graph.Count = 2;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetGraph", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if (_isInitControl)
                Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Double X and Y variant of the same shift, using XDoubleData and YDoubleData.
        /// </summary>
        public int SetTrace(int graphNo, double XVal, double YVal)
        {
            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;
                    for (int loop = 0; loop < 2; loop++)
                    {
                        if (loop == 0)
                        {
                            graph.XDoubleData[loop] = graph.XDoubleData[1];
                            graph.YDoubleData[loop] = graph.YDoubleData[1];
                        }
                        else
                        {
                            graph.XDoubleData[loop] = XVal;
                            graph.YDoubleData[loop] = YVal;
                        }
                        graph.Point[loop] = GetDrawPoint(graph.XDoubleData[loop], graph.YDoubleData[loop], graph.RightInterval);
                    }
                    graph.Count = 2;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetTrace", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            if (_isInitControl)
                Display();

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Seeds both slots with the same point, so the next SetTrace draws its first segment from
        /// here rather than from the values Init zeroed. Each SetDefaultData overload writes the
        /// arrays its matching SetTrace overload reads, so the argument types of the pair must
        /// match. Nothing is redrawn until the next Display.
        /// </summary>
        public int SetDefaultData(int graphNo, int XVal, int YVal)
        {
            // Like SetTrace(int, int, int), this int overload refuses to run outside track mode.
            if (!_trackMode)
            {
                return EMOTION_GRAPH_ERROR_FAILED_TRACE_MODE;
            }

            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 0;
                    for (int loop = 0; loop < 2; loop++)
                    {
                        graph.XIntData[loop] = XVal;
                        graph.YIntData[loop] = YVal;
                        graph.Point[loop] = GetDrawPoint(graph.XIntData[loop], graph.YIntData[loop], graph.RightInterval);
                    }
                    graph.Count = 2;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH( " + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetDefaultData", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Double-Y seeding for SetTrace(int, int, double); this overload has no TrackMode check.
        /// </summary>
        public int SetDefaultData(int graphNo, int XVal, double YVal)
        {
            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;
                    for (int loop = 0; loop < 2; loop++)
                    {
                        graph.XIntData[loop] = XVal;
                        graph.YDoubleData[loop] = YVal;
                        graph.Point[loop] = GetDrawPoint(graph.XIntData[loop], graph.YDoubleData[loop], graph.RightInterval);
                    }
                    graph.Count = 2;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetDefaultData", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }

        /// <summary>
        /// Double X and Y seeding for SetTrace(int, double, double).
        /// </summary>
        public int SetDefaultData(int graphNo, double XVal, double YVal)
        {
            _mtxDisplay.WaitOne();
            bool isExist = false;
            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                if (graphNo == graph.No)
                {
                    Array.Clear(graph.Point, 0, EMOTION_GRAPH_DATA_CNT_MAX);
                    graph.DataType = 1;
                    for (int loop = 0; loop < 2; loop++)
                    {
                        graph.XDoubleData[loop] = XVal;
                        graph.YDoubleData[loop] = YVal;
                        graph.Point[loop] = GetDrawPoint(graph.XDoubleData[loop], graph.YDoubleData[loop], graph.RightInterval);
                    }
                    graph.Count = 2;
                    isExist = true;
                    break;
                }
            }
            _mtxDisplay.ReleaseMutex();

            if (!isExist)
            {
                string title = "GRAPH(" + EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH.ToString() + ")";
                string message = "Not found the graph no." + graphNo.ToString();
                Logger.WriteLog(title, "EMotionGraph.SetDefaultData", message);
                return EMOTION_GRAPH_ERROR_NOT_FOUND_GRAPH;
            }

            return EMOTION_GRAPH_ERROR_SUCCESS;
        }
        #endregion

        #region Private method
        /// <summary>
        /// Redraws into the buffer under the mutex, then invalidates so Paint copies the result to
        /// the screen. Outside track mode the background is rebuilt every time. In track mode it is
        /// skipped and DisplayGraph starts from the backup copy, so grid, tick, colour and line
        /// settings changed while tracking appear only after the next Init.
        /// </summary>
        protected void Display()
        {
            _mtxDisplay.WaitOne();
            if (!_trackMode)
            {
                _gdiBuffer.Clear(BackgroundColor);
                // The order sets the layering: grid under the baseline and origin lines, labels
                // after them, and graph lines on top.
                DisplayGrid();
                DisplayBaseLine();
                DisplayOriginXLine();
                DisplayOriginYLine();
                DisplayOriginY2Line();
                DisplayTick();
            }
            DisplayGraph();
            _mtxDisplay.ReleaseMutex();

            Invalidate();
        }
        /// <summary>
        /// Dashed grid in client pixels, drawn unscaled (last DrawLine argument false):
        /// XIntervalCount + 1 vertical lines and YIntervalCount horizontal ones. For a 400 by 300
        /// client with 15-pixel label sizes and 10 intervals, the vertical step is 37 pixels (370 /
        /// 10), with lines at x = 15, 52 … 385. The horizontal step is 28 pixels (285 / 10), with
        /// rows at y = 3, 31 … 255.
        /// </summary>
        protected void DisplayGrid()
        {
            if (!Grid)
                return;

            using (Pen gridPen = new Pen(GridColor, 1))
            {
                gridPen.DashStyle = DashStyle.DashDot;

                Point startPoint = new Point();
                Point endPoint = new Point();

                int gridWidth = _rectClient.Width - _rectYTickText.Width - _rectY2TickText.Width;
                // Client bottom minus the label strip height, which is the y where the graph area
                // ends.
                int gridHeight = _rectClient.Bottom - _rectXTickText.Height;

                // Integer division: leftover pixels remain to the right of the last line, and an
                // XIntervalCount of zero throws DivideByZeroException.
                int intervalWidth = gridWidth / XIntervalCount;
                int lineX = _rectYTickText.Left + _rectYTickText.Width;
                for (int loop = 0; loop <= XIntervalCount; loop++)
                {
                    startPoint.X = endPoint.X = lineX;
                    startPoint.Y = _rectClient.Top;
                    endPoint.Y = gridHeight;

                    _gdiBuffer.DrawLine(gridPen, startPoint, endPoint, false);
                    lineX += intervalWidth;
                }

                int intervalHeight = gridHeight / YIntervalCount;
                // Rows start 3 pixels below the top, and the loop stops before the bottom edge,
                // which the X label strip borders.
                int lineY = _rectGraphArea.Top + 3;
                for (int loop = 0; loop < YIntervalCount; loop++)
                {
                    startPoint.Y = endPoint.Y = lineY;
                    startPoint.X = _rectYTickText.Right;
                    endPoint.X = _rectY2TickText.Left;

                    _gdiBuffer.DrawLine(gridPen, startPoint, endPoint, false);
                    lineY += intervalHeight;
                }

                startPoint = endPoint = Point.Empty;
            }
        }
        /// <summary>
        /// Frames the graph area with a doubled vertical line on each side, each pair 2 pixels
        /// apart, from the top down to the X label strip, in unscaled pixels.
        /// </summary>
        protected void DisplayBaseLine()
        {
            if (!_useBaseLine)
                return;

            using (Pen basePen = new Pen(BaselineColor, 1))
            {
                basePen.DashStyle = DashStyle.Solid;

                Point startPoint = new Point();
                Point endPoint = new Point();

                startPoint.Y = _rectGraphArea.Top;
                endPoint.Y = _rectXTickText.Top;
                startPoint.X = endPoint.X = _rectYTickText.Right;

                _gdiBuffer.DrawLine(basePen, startPoint, endPoint, false);

                startPoint.X = endPoint.X = _rectYTickText.Right - 2;
                _gdiBuffer.DrawLine(basePen, startPoint, endPoint, false);

                startPoint.X = endPoint.X = _rectY2TickText.Left;
                _gdiBuffer.DrawLine(basePen, startPoint, endPoint, false);

                startPoint.X = endPoint.X = _rectY2TickText.Left + 2;
                _gdiBuffer.DrawLine(basePen, startPoint, endPoint, false);

                startPoint = endPoint = Point.Empty;
            }
        }
        /// <summary>
        /// Horizontal line at OriginY on the left axis, drawn in data units through the translated
        /// and scaled buffer. The offset from the top is YMaxValue - OriginY, clamped to the range.
        /// With a 0 to 100 axis, OriginY 30 gives 70, OriginY -20 gives 100 (bottom edge) and
        /// OriginY 150 gives 0 (top edge).
        /// </summary>
        protected void DisplayOriginYLine()
        {
            if (!_useOriginYLine)
                return;

            // In track mode the backup buffer gets the same translate and, below, the same reset,
            // keeping both transforms paired. The line itself goes only into the main buffer,
            // which Init then copies into the backup.
            if (TrackMode)
                _gdiBackupBuffer.TranslateTransForm(_rectGraphArea.Left, 0);
            _gdiBuffer.TranslateTransForm(_rectGraphArea.Left, 0);

            // Sets the left-axis scale on the main buffer only; SetScale touches the backup buffer
            // only when its trackMode argument is true.
            SetScale(false, false);
            using (Pen originLinePen = new Pen(OriginLineColor, 1))
            {
                originLinePen.DashStyle = DashStyle.Solid;

                Point startPoint = new Point();
                Point endPoint = new Point();

                int yPoint = _YMaxVal - _originY;
                int range = _YMaxVal - _YMinVal;
                if (yPoint > range)
                {
                    yPoint = range;
                }
                else if (yPoint < 0)
                {
                    yPoint = 0;
                }
                startPoint.Y = endPoint.Y = yPoint;
                startPoint.X = 0;
                endPoint.X = _XMaxVal - _XMinVal;

                _gdiBuffer.DrawLine(originLinePen, startPoint, endPoint, true);
                startPoint = endPoint = Point.Empty;
            }

            if (TrackMode)
                _gdiBackupBuffer.ResetTransForm();
            _gdiBuffer.ResetTransForm();
        }
        /// <summary>
        /// Same as DisplayOriginYLine but on the right axis, still using OriginY; with a 0 to 200
        /// axis and OriginY 30 the offset from the top is 170, scaled by Y2Scale.
        /// </summary>
        protected void DisplayOriginY2Line()
        {
            if (!_useOriginY2Line)
                return;

            if (TrackMode)
                _gdiBackupBuffer.TranslateTransForm(_rectGraphArea.Left, 0);
            _gdiBuffer.TranslateTransForm(_rectGraphArea.Left, 0);

            SetScale(true, false);
            using (Pen originLinePen = new Pen(OriginLineColor, 1))
            {
                originLinePen.DashStyle = DashStyle.Solid;

                Point startPoint = new Point();
                Point endPoint = new Point();

                int yPoint = _Y2MaxVal - _originY;
                int range = _Y2MaxVal - _Y2MinVal;
                if (yPoint > range)
                {
                    yPoint = range;
                }
                else if (yPoint < 0)
                {
                    yPoint = 0;
                }
                startPoint.Y = endPoint.Y = yPoint;
                startPoint.X = 0;
                endPoint.X = _XMaxVal - _XMinVal;

                _gdiBuffer.DrawLine(originLinePen, startPoint, endPoint, true);
                startPoint = endPoint = Point.Empty;
            }

            if (TrackMode)
                _gdiBackupBuffer.ResetTransForm();
            _gdiBuffer.ResetTransForm();
        }
        /// <summary>
        /// Vertical line at OriginX, offset OriginX - XMinValue clamped to [0, XMaxValue -
        /// XMinValue], spanning the left axis height. For example, a 0 to 1000 axis with OriginX
        /// 250 puts it 250 units from the left, which is 92.5 pixels at scale 0.37.
        /// </summary>
        protected void DisplayOriginXLine()
        {
            if (!_useOriginXLine)
                return;

            if (TrackMode)
                _gdiBackupBuffer.TranslateTransForm(_rectGraphArea.Left, 0);
            _gdiBuffer.TranslateTransForm(_rectGraphArea.Left, 0);

            SetScale(false, false);
            using (Pen originLinePen = new Pen(OriginLineColor, 1))
            {
                originLinePen.DashStyle = DashStyle.Solid;

                Point startPoint = new Point();
                Point endPoint = new Point();

                int xPoint = OriginX - _XMinVal;
                int range = _XMaxVal - _XMinVal;
                if (xPoint > range)
                {
                    xPoint = range;
                }
                else if (xPoint < 0)
                {
                    xPoint = 0;
                }
                startPoint.X = endPoint.X = xPoint;
                startPoint.Y = 0;
                endPoint.Y = _YMaxVal - _YMinVal;

                _gdiBuffer.DrawLine(originLinePen, startPoint, endPoint, true);
                startPoint = endPoint = Point.Empty;
            }

            if (TrackMode)
                _gdiBackupBuffer.ResetTransForm();
            _gdiBuffer.ResetTransForm();
        }
        /// <summary>
        /// Draws XIntervalCount + 1 labels along the bottom and YIntervalCount + 1 down each side.
        /// Each label is the axis position times its ratio, formatted with up to two decimals, and
        /// the font grows in steps with the client size.
        /// </summary>
        protected void DisplayTick()
        {
            int fontSize = _tickFontMinimumSize;
            // Font tiers: if only one side exceeds 800 by 600 the minimum is kept; when both do,
            // the first tier whose height or width range matches wins. For example, 1024 by 768
            // gets +2, 1920 by 1080 gets +5, and 1920 by 700 gets +2 because its height already
            // falls in the first range.
            if(_rectClient.Height > 600 || _rectClient.Width > 800)
            {
                if (_rectClient.Height <= 600 || _rectClient.Width <= 800)
                {
                    fontSize = _tickFontMinimumSize; //800 X 600
                }
                else
                {
                    if ((_rectClient.Height > 600 && _rectClient.Height <= 768) ||
                        (_rectClient.Width > 800 && _rectClient.Width <= 1280))
                    {
                        fontSize += 2; //1024 X 768
                    }
                    else
                    {
                        if ((_rectClient.Height > 768 && _rectClient.Height <= 800) ||
                            (_rectClient.Width > 1280 && _rectClient.Width <= 1440))
                        {
                            fontSize += 3; //1280 X 768
                        }
                        else
                        {
                            if ((_rectClient.Height > 800 && _rectClient.Height <= 900) ||
                                (_rectClient.Width > 1440 && _rectClient.Width <= 1680))
                            {
                                fontSize += 4; //1440 X 900
                            }
                            else
                            {
                                fontSize += 5; //1920 X 1080
                            }
                        }
                    }
                }
            }

            // The font, brush and formats are created on each call and disposed by these using
            // blocks; the font size is in pixels.
            using (Font tickFont = new Font("Tahoma", fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush tickBrush = new SolidBrush(TickColor))
            using (StringFormat horizontalFormat = new StringFormat())
            using (StringFormat verticalFormat = new StringFormat())
            {
                // X labels are centred vertically in the strip and left-aligned at their grid
                // line; Y labels are centred horizontally in their column, with the text top at
                // the row.
                horizontalFormat.LineAlignment = StringAlignment.Center;
                verticalFormat.Alignment = StringAlignment.Center;

                Rectangle rectXTickText = _rectXTickText;
                Rectangle rectYTickText = _rectYTickText;
                Rectangle rectY2TickText = _rectY2TickText;

                // Same pixel step as the vertical grid lines, so label k starts at grid line k.
                int intervalWidth = (_rectClient.Width - _rectYTickText.Width - _rectY2TickText.Width) / XIntervalCount;
                int left = _rectGraphArea.Left;
                for (int loop = 0; loop <= XIntervalCount; loop++)
                {
                    // The rectangle moves right and shrinks by one step each time, so its right
                    // edge stays fixed and each label has room to its right.
                    rectXTickText.X = left + loop * intervalWidth;
                    if (loop > 0)
                        rectXTickText.Width -= intervalWidth;

                    // Default X labels read 0 + k × 100 for k = 0 to 10; with XTickTextRatio 0.001
                    // they read 0, 0.1 … 1.
                    _gdiBuffer.DrawString(((XMinValue + loop * _XIntervalValue) * _XTickTextRatio).ToString("0.##"), tickFont, tickBrush, rectXTickText, horizontalFormat, false);
                }

                // The row step uses the top of the X label strip, which equals the grid height;
                // for example, 285 / 10 = 28.
                int intervalHeight = _rectXTickText.Y / YIntervalCount;
                int top = _rectGraphArea.Top;
                for (int loop = 0; loop <= YIntervalCount; loop++)
                {
                    rectY2TickText.Y = rectYTickText.Y = top + loop * intervalHeight;
                    if (loop > 0)
                        rectY2TickText.Height = (rectYTickText.Height += intervalHeight);
                    // Labels count down from the top: row k shows YMinValue + (count - k) × step,
                    // so a 0 to 100 axis reads 100, 90 … 0.
                    _gdiBuffer.DrawString(((YMinValue + (YIntervalCount - loop) * _YIntervalValue) * _YTickTextRatio).ToString("0.##"), tickFont, tickBrush, rectYTickText, verticalFormat, false);
                    // Right-hand labels are printed only when RightInterval is set, even if a
                    // graph uses the right axis.
                    if (RightInterval)
                        _gdiBuffer.DrawString(((Y2MinValue + (YIntervalCount - loop) * _Y2IntervalValue) * _Y2TickTextRatio).ToString("0.##"), tickFont, tickBrush, rectY2TickText, verticalFormat, false);
                }
            }
        }
        /// <summary>
        /// Draws each graph's polyline in data units after translating to the graph area and
        /// loading that graph's axis scale. In track mode the main buffer is first overwritten with
        /// the backup, which erases the previous marker. The new segment then goes into both
        /// buffers, while the marker goes only into the main one, so the marker moves with each
        /// update.
        /// </summary>
        protected void DisplayGraph()
        {
            if (_trackMode)
                _gdiBuffer.CopyBitmap(_gdiBackupBuffer.GetImages);

            // Only a horizontal shift is needed, because ResizeRect puts the graph area's top at
            // 0.
            if (TrackMode)
                _gdiBackupBuffer.TranslateTransForm(_rectGraphArea.Left, 0);
            _gdiBuffer.TranslateTransForm(_rectGraphArea.Left, 0);

            foreach (GRAPH_OBJECT graph in _listGraph)
            {
                SetScale(graph.RightInterval, TrackMode);

                // The width is divided by the X scale, giving a value in data units; for example,
                // scale 0.37 gives about 5.4.
                using (Pen linePen = new Pen(graph.LineColor, 2 / _xScale))
                {
                    linePen.DashStyle = DashStyle.Solid;

                    // With Count below 2 no segment is drawn, but _ptNew still ends at Point[0],
                    // where a marker would be placed.
                    _ptOld = graph.Point[0];
                    _ptNew = _ptOld;
                    for (int loop = 1; loop < graph.Count; loop++)
                    {
                        _ptNew = graph.Point[loop];
                        if (_trackMode)
                            _gdiBackupBuffer.DrawLine(linePen, _ptOld, _ptNew, true);

                        _gdiBuffer.DrawLine(linePen, _ptOld, _ptNew, true);

                        _ptOld = _ptNew;
                    }
                }

                if (_trackMode)
                {
                    // The marker offset 3 and size 9 are pixel amounts, turned into data units by
                    // dividing by the scales in use for this graph.
                    float sy = graph.RightInterval ? Y2Scale : YScale;
                    if (_fillMarker)
                    {
                        using (Brush fillBrush = new SolidBrush(_traceMarkerColor))
                        {
                            _gdiBuffer.DrawFillEllipse(fillBrush, _ptNew.X - (3 / XScale), _ptNew.Y - (3 / sy), (9 / XScale), (9 / sy), true);
                        }
                    }
                    else
                    {
                        using (Pen traceMarkerPen = new Pen(_traceMarkerColor, 1))
                        {
                            _gdiBuffer.DrawEllipse(traceMarkerPen, _ptNew.X - (3 / XScale), _ptNew.Y - (3 / sy), (9 / XScale), (9 / sy), true);
                        }
                    }
                }
            }

            // Transforms are reset so later pixel-based drawing, such as the grid and labels,
            // starts untranslated.
            if (_trackMode)
                _gdiBackupBuffer.ResetTransForm();
            _gdiBuffer.ResetTransForm();
        }
        /// <summary>
        /// Derives the layout from the client size: a left label column YIntervalWidth wide, a
        /// right one Y2IntervalWidth wide, an X label strip XIntervalHeight tall along the bottom,
        /// and the graph area between them. Scales are pixels per data unit: a 400 by 300 client
        /// with 15-pixel labels and default ranges gives 370 / 1000 = 0.37, 285 / 100 = 2.85 and
        /// 285 / 200 = 1.425. Equal min and max make the float division give infinity or NaN.
        /// </summary>
        protected void ResizeRect()
        {
            _rectClient = this.ClientRectangle;
            _rectGraphArea.X = _rectClient.Left + _YIntervalWidth;
            _rectGraphArea.Y = 0;
            _rectGraphArea.Width = _rectClient.Width - _YIntervalWidth - _Y2IntervalWidth;
            _rectGraphArea.Height = _rectClient.Height - _XIntervalHeight;

            // Both label columns span the full client height, which DisplayTick takes as the
            // starting height of the label rectangles.
            _rectYTickText.X = _rectYTickText.Y = 0;
            _rectYTickText.Width = _YIntervalWidth;
            _rectYTickText.Height = _rectClient.Height;

            _rectY2TickText.X = _rectClient.Width - _Y2IntervalWidth;
            _rectY2TickText.Y = 0;
            _rectY2TickText.Width = _Y2IntervalWidth;
            _rectY2TickText.Height = _rectClient.Height;

            _rectXTickText.X = 0;
            _rectXTickText.Y = _rectClient.Height - _XIntervalHeight;
            _rectXTickText.Width = _rectClient.Width;
            _rectXTickText.Height = _XIntervalHeight;

            _xScale = (_rectClient.Width - _rectY2TickText.Width - _rectYTickText.Width) / (float)(XMaxValue - XMinValue);
            _yScale = (_rectClient.Height - _rectXTickText.Height) / (float)(_YMaxVal - _YMinVal);
            _y2Scale = (_rectClient.Height - _rectXTickText.Height) / (float)(_Y2MaxVal - _Y2MinVal);
        }
        /// <summary>
        /// Loads the scales into the buffer's XScale and YScale; in this control they go with the
        /// DrawLine and ellipse calls whose last argument is true. rightInterval selects Y2Scale,
        /// and trackMode also loads the backup buffer.
        /// </summary>
        protected void SetScale(bool rightInterval, bool trackMode)
        {
            if (trackMode)
            {
                _gdiBackupBuffer.XScale = _xScale;
                _gdiBackupBuffer.YScale = !rightInterval ? _yScale : _y2Scale;
            }
            _gdiBuffer.XScale = _xScale;
            _gdiBuffer.YScale = !rightInterval ? _yScale : _y2Scale;
        }
        /// <summary>
        /// Converts a data value to axis units relative to the graph area's top-left: X measured
        /// from XMinValue, and Y measured down from the chosen axis maximum, since screen y grows
        /// downwards. For example, (250, 40) gives (250, 60) on a 0 to 100 left axis and (250, 160)
        /// on a 0 to 200 right axis. Values outside the range are kept as they are.
        /// </summary>
        protected PointF GetDrawPoint(int x, int y, bool rightInterval)
        {
            PointF point = new PointF();

            point.X = x - _XMinVal;
            if (!rightInterval)
                point.Y = _YMaxVal - y;
            else
                point.Y = _Y2MaxVal - y;

            return point;
        }
        /// <summary>
        /// Same conversion with a double Y, narrowed to float.
        /// </summary>
        protected PointF GetDrawPoint(int x, double y, bool rightInterval)
        {
            PointF point = new PointF();

            point.X = x - _XMinVal;
            if (!rightInterval)
                point.Y = (float)(_YMaxVal - y);
            else
                point.Y = (float)(_Y2MaxVal - y);

            return point;
        }
        /// <summary>
        /// Double X and Y version; both results are narrowed to float.
        /// </summary>
        protected PointF GetDrawPoint(double x, double y, bool rightInterval)
        {
            PointF point = new PointF();

            point.X = (float)(x - _XMinVal);
            if (!rightInterval)
                point.Y = (float)(_YMaxVal - y);
            else
                point.Y = (float)(_Y2MaxVal - y);

            return point;
        }
        #endregion

        #region Private Event
        /// <summary>
        /// Re-lays out on every size change without clearing trace values. In track mode it also
        /// rebuilds the background and the backup buffer, so segments drawn before the resize are
        /// not repainted.
        /// </summary>
        private void EMotionGraph_Resize(object sender, EventArgs e)
        {
            Init(false);
        }
        /// <summary>
        /// Copies the main buffer to the screen at the client origin under the mutex, so a
        /// half-finished redraw is never shown; the finally block releases the mutex even if
        /// DrawImage throws.
        /// </summary>
        private void EMotionGraph_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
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
        #endregion

        #region Component
        /// <summary>
        /// Disposes the designer container, then leaves the rest to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up font-based auto scaling and hooks the Paint and Resize handlers that drive all
        /// drawing.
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
        #endregion
    }
}
