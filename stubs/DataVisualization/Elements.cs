// Stands in for the chart elements of System.Windows.Forms.DataVisualization.Charting (the WinForms
// chart; Mono's is an empty shell): series and their points, chart areas with their axes, cursors
// and zoom views, legends, vertical line annotations and the enums LorneRel uses. Chart.cs draws them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	#region Enums
	public enum SeriesChartType { Line }
	public enum AxisType { Primary, Secondary }
	public enum ChartDashStyle { Dash, Dot, Solid }
	public enum TextOrientation { Auto, Rotated90 }
	public enum ChartElementType { Nothing, PlottingArea }
	#endregion

	#region Collections
	/// <summary>A chart element with a name, found by it in its collection.</summary>
	public abstract class ChartNamedElement
	{
		public string Name { get; set; } = "";
		internal Chart Owner;

		internal void Changed() { Owner?.Changed(); }
	}

	/// <summary>A list of chart elements (ChartAreas, Series, Legends, Annotations); any change redraws the chart.</summary>
	public class ChartElementCollection<T> : Collection<T> where T : class
	{
		private readonly Chart _chart;

		internal ChartElementCollection(Chart chart) { _chart = chart; }

		protected override void InsertItem(int index, T item)
		{
			if (item is ChartNamedElement element) element.Owner = _chart;
			if (item is Annotation annotation) annotation.Owner = _chart;
			base.InsertItem(index, item);
			_chart.Changed();
		}

		protected override void SetItem(int index, T item) { base.SetItem(index, item); _chart.Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); _chart.Changed(); }
		protected override void ClearItems() { base.ClearItems(); _chart.Changed(); }
	}
	#endregion

	#region Series
	/// <summary>One data point: its X value and its Y value(s).</summary>
	public class DataPoint
	{
		public double XValue { get; set; }
		public double[] YValues { get; set; }

		public DataPoint(double xValue, double yValue)
		{
			XValue = xValue;
			YValues = new[] { yValue };
		}
	}

	/// <summary>The points of a series.</summary>
	public class DataPointCollection : Collection<DataPoint>
	{
		private readonly Series _series;

		internal DataPointCollection(Series series) { _series = series; }

		/// <summary>Adds a point with X 0; returns its index. While all X are 0, points are drawn at their index.</summary>
		public int AddY(double yValue)
		{
			Add(new DataPoint(0, yValue));
			return Count - 1;
		}

		/// <summary>True while all X are 0: the points are then drawn at their index.</summary>
		internal bool IsIndexed
		{
			get
			{
				foreach (DataPoint point in this)
				{
					if (point.XValue != 0)
						return false;
				}
				return true;
			}
		}

		/// <summary>Adds a point; returns its index.</summary>
		public int AddXY(double xValue, double yValue)
		{
			Add(new DataPoint(xValue, yValue));
			return Count - 1;
		}

		protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); _series.Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); _series.Changed(); }
		protected override void ClearItems() { base.ClearItems(); _series.Changed(); }
	}

	/// <summary>A line series: its points drawn against AxisX and AxisY (or AxisY2 when Secondary).</summary>
	public class Series : ChartNamedElement
	{
		public string ChartArea { get; set; } = "";
		public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
		public string Legend { get; set; } = "";
		public AxisType YAxisType { get; set; } = AxisType.Primary;
		/// <summary>Line colour; Empty takes the next colour of the chart's palette.</summary>
		public Color Color { get; set; } = Color.Empty;
		public int BorderWidth { get; set; } = 1;
		public DataPointCollection Points { get; }

		public Series() { Points = new DataPointCollection(this); }

		public Series(string name) : this() { Name = name; }
	}

	/// <summary>The box listing the series with their colours.</summary>
	public class Legend : ChartNamedElement
	{
		public Color BackColor { get; set; } = Color.White;
		public Color BorderColor { get; set; } = Color.Empty;
	}
	#endregion

	#region Chart area and axes
	/// <summary>The plotting area: axes, cursors and background.</summary>
	public class ChartArea : ChartNamedElement
	{
		public Axis AxisX { get; }
		public Axis AxisY { get; }
		public Axis AxisY2 { get; }
		/// <summary>Selection along X (in AxisX values).</summary>
		public Cursor CursorX { get; }
		/// <summary>Selection along Y (in AxisY values).</summary>
		public Cursor CursorY { get; }
		public Color BackColor { get; set; } = Color.Empty;

		public ChartArea()
		{
			AxisX = new Axis(this);
			AxisY = new Axis(this);
			AxisY2 = new Axis(this);
			CursorX = new Cursor(this);
			CursorY = new Cursor(this);
		}

		public ChartArea(string name) : this() { Name = name; }
	}

	/// <summary>
	/// An axis. Minimum and Maximum are NaN for a range taken from the data; after drawing they
	/// read the range in use. Interval 0 picks a round step.
	/// </summary>
	public class Axis
	{
		internal readonly ChartArea Area;
		private double _minimum = double.NaN;
		private double _maximum = double.NaN;
		private double _interval;
		/// <summary>Range and step found at the last layout.</summary>
		internal double AutoMinimum = double.NaN, AutoMaximum = double.NaN, AutoInterval = double.NaN;
		/// <summary>Pixel span of the axis at the last layout (left..right or bottom..top).</summary>
		internal float PixelStart, PixelEnd;

		internal Axis(ChartArea area)
		{
			Area = area;
			ScaleView = new AxisScaleView(this);
		}

		public double Minimum
		{
			get { return double.IsNaN(_minimum) ? AutoMinimum : _minimum; }
			set { _minimum = value; Area.Changed(); }
		}

		public double Maximum
		{
			get { return double.IsNaN(_maximum) ? AutoMaximum : _maximum; }
			set { _maximum = value; Area.Changed(); }
		}

		public double Interval
		{
			get { return _interval; }
			set { _interval = value; Area.Changed(); }
		}

		internal bool MinimumSet { get { return !double.IsNaN(_minimum); } }
		internal bool MaximumSet { get { return !double.IsNaN(_maximum); } }

		public string Title { get; set; } = "";
		public Font TitleFont { get; set; }
		public Color TitleForeColor { get; set; } = Color.Black;
		/// <summary>Kept for the designer; the drawing turns the AxisY2 title 90 degrees and the AxisY title -90.</summary>
		public TextOrientation TextOrientation { get; set; } = TextOrientation.Auto;
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public Grid MajorGrid { get; } = new Grid();
		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
		public AxisScaleView ScaleView { get; }

		/// <summary>The axis value at a pixel position (X for AxisX, Y for the vertical axes).</summary>
		public double PixelPositionToValue(double position)
		{
			Area.Owner?.EnsureLayout();
			return ScaleView.ViewMinimum + (position - PixelStart) / (PixelEnd - PixelStart) * (ScaleView.ViewMaximum - ScaleView.ViewMinimum);
		}

		/// <summary>The pixel position of an axis value.</summary>
		public double ValueToPixelPosition(double value)
		{
			Area.Owner?.EnsureLayout();
			return PixelStart + (value - ScaleView.ViewMinimum) / (ScaleView.ViewMaximum - ScaleView.ViewMinimum) * (PixelEnd - PixelStart);
		}
	}

	/// <summary>How the axis labels look: Format is the number format (passed to Chart.FormatNumber).</summary>
	public class LabelStyle
	{
		public string Format { get; set; } = "";
		public Color ForeColor { get; set; } = Color.Black;
	}

	/// <summary>Grid lines at each interval of an axis.</summary>
	public class Grid
	{
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
	}

	/// <summary>Colours of the zoom scroll bar (kept; no scroll bar is drawn).</summary>
	public class AxisScrollBar
	{
		public Color BackColor { get; set; }
		public Color ButtonColor { get; set; }
	}

	/// <summary>The part of the axis range in view: all of it, or the zoomed part.</summary>
	public class AxisScaleView
	{
		private readonly Axis _axis;
		private double _zoomStart = double.NaN, _zoomEnd = double.NaN;

		internal AxisScaleView(Axis axis) { _axis = axis; }

		public bool IsZoomed { get { return !double.IsNaN(_zoomStart); } }
		public double ViewMinimum { get { return IsZoomed ? _zoomStart : _axis.Minimum; } }
		public double ViewMaximum { get { return IsZoomed ? _zoomEnd : _axis.Maximum; } }

		/// <summary>Shows viewStart..viewEnd of the axis.</summary>
		public void Zoom(double viewStart, double viewEnd)
		{
			_zoomStart = Math.Min(viewStart, viewEnd);
			_zoomEnd = Math.Max(viewStart, viewEnd);
			_axis.Area.Changed();
		}

		/// <summary>Shows the whole axis range again.</summary>
		public void ZoomReset()
		{
			_zoomStart = _zoomEnd = double.NaN;
			_axis.Area.Changed();
		}
	}

	/// <summary>A selection range along one axis, drawn as a shaded band; NaN ends mean none.</summary>
	public class Cursor
	{
		private readonly ChartArea _area;
		private double _selectionStart = double.NaN, _selectionEnd = double.NaN;

		internal Cursor(ChartArea area) { _area = area; }

		public double SelectionStart { get { return _selectionStart; } set { _selectionStart = value; _area.Changed(); } }
		public double SelectionEnd { get { return _selectionEnd; } set { _selectionEnd = value; _area.Changed(); } }

		public void SetSelectionPosition(double start, double end)
		{
			_selectionStart = start;
			_selectionEnd = end;
			_area.Changed();
		}
	}
	#endregion

	#region Annotations
	/// <summary>A drawing placed on the chart at axis values.</summary>
	public abstract class Annotation
	{
		internal Chart Owner;
		private double _x = double.NaN;

		/// <summary>X position in AxisX values.</summary>
		public double X { get { return _x; } set { _x = value; Owner?.Invalidate(); } }
		public string ClipToChartArea { get; set; } = "";
		public bool IsSizeAlwaysRelative { get; set; } = true;
		public Axis AxisX { get; set; }
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
		public int LineWidth { get; set; } = 1;

		internal abstract void Paint(Graphics g, ChartArea area, RectangleF plot);
	}

	/// <summary>A vertical line at X across the plotting area.</summary>
	public class VerticalLineAnnotation : Annotation
	{
		public bool IsInfinitive { get; set; }

		internal override void Paint(Graphics g, ChartArea area, RectangleF plot)
		{
			if (double.IsNaN(X))
				return;
			float x = (float)(AxisX ?? area.AxisX).ValueToPixelPosition(X);
			using (Pen pen = Chart.CreatePen(LineColor, LineWidth, LineDashStyle))
				g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
		}
	}
	#endregion
}
