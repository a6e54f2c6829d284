// Stands in for Aga.Controls.Tree.TreeColumn and the TreeViewAdv enums (TreeViewAdv): a column of a
// TreeViewAdv with its header text and width.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
	/// <summary>A column of a TreeViewAdv: header text, width (resizable by dragging its header edge).</summary>
	public class TreeColumn : Component
	{
		private string _header = string.Empty;
		private int _width = 100;

		internal TreeViewAdv Owner { get; set; }

		/// <summary>Header text.</summary>
		public string Header { get { return _header; } set { _header = value ?? string.Empty; Owner?.FullUpdate(); } }

		/// <summary>Width in pixels.</summary>
		public int Width { get { return _width; } set { _width = value; Owner?.FullUpdate(); } }

		/// <summary>Colour of the header text.</summary>
		public Color ForeColor { get; set; } = SystemColors.ControlText;

		/// <summary>Sort mark (kept only: the model decides the order).</summary>
		public SortOrder SortOrder { get; set; }
	}

	/// <summary>Which grid lines a TreeViewAdv draws.</summary>
	public enum GridLineStyle { None, Vertical, HorizontalAndVertical }

	/// <summary>How many nodes may be selected at once.</summary>
	public enum TreeSelectionMode { Single, MultiSameParent }

	/// <summary>How a NodeIcon fits its image into the row.</summary>
	public enum ImageScaleMode { Clip }

	/// <summary>Gives tool tips for nodes (none are shown by this stand-in).</summary>
	public interface IToolTipProvider
	{
	}
}
