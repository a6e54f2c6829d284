// Stands in for Aga.Controls.Tree.NodeControls' base classes and event arguments (TreeViewAdv): a node
// control shows one property (DataPropertyName) of each node's model object inside a column.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace Aga.Controls.Tree.NodeControls
{
	/// <summary>Shows one property of the nodes' model objects in a column of a TreeViewAdv.</summary>
	public abstract class NodeControl : Component
	{
		/// <summary>Name of the model object's property that is shown.</summary>
		public string DataPropertyName { get; set; }

		/// <summary>The column the control is drawn in.</summary>
		public TreeColumn ParentColumn { get; set; }

		/// <summary>Space left of the control, in pixels.</summary>
		public int LeftMargin { get; set; }

		internal TreeViewAdv Tree { get; set; }

		private PropertyInfo GetProperty(TreeNodeAdv node)
		{
			if (node == null || node.Tag == null || string.IsNullOrEmpty(DataPropertyName))
				return null;
			return node.Tag.GetType().GetProperty(DataPropertyName);
		}

		/// <summary>Whether the node's object has the property at all.</summary>
		internal virtual bool AppliesTo(TreeNodeAdv node)
		{
			return GetProperty(node) != null;
		}

		internal object GetValue(TreeNodeAdv node)
		{
			PropertyInfo property = GetProperty(node);
			return property?.GetValue(node.Tag, null);
		}

		internal void SetValue(TreeNodeAdv node, object value)
		{
			PropertyInfo property = GetProperty(node);
			if (property != null && property.CanWrite)
				property.SetValue(node.Tag, Convert.ChangeType(value, property.PropertyType), null);
		}

		/// <summary>Width the control needs for the node.</summary>
		internal abstract int MeasureWidth(TreeNodeAdv node, bool selected);

		internal abstract void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected);
	}

	/// <summary>Lets a DrawText handler change the colour and font a node's text is drawn with.</summary>
	public class DrawEventArgs : EventArgs
	{
		internal DrawEventArgs(TreeNodeAdv node, Color textColor, Font font)
		{
			Node = node;
			TextColor = textColor;
			Font = font;
		}

		/// <summary>The node being drawn.</summary>
		public TreeNodeAdv Node { get; }

		/// <summary>Colour of the text.</summary>
		public Color TextColor { get; set; }

		/// <summary>Font of the text.</summary>
		public Font Font { get; set; }
	}

	/// <summary>Asks a handler for a per-node value (such as whether the node may be edited).</summary>
	public class NodeControlValueEventArgs : EventArgs
	{
		internal NodeControlValueEventArgs(TreeNodeAdv node, object value)
		{
			Node = node;
			Value = value;
		}

		/// <summary>The node concerned.</summary>
		public TreeNodeAdv Node { get; }

		/// <summary>The value; the handler may replace it.</summary>
		public object Value { get; set; }
	}
}
