// Stands in for Aga.Controls.Tree.TreeNodeAdv and its mouse event arguments (TreeViewAdv): one shown
// node of a TreeViewAdv, holding its model object in Tag.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
	/// <summary>A node of a TreeViewAdv; Tag is the model object it shows.</summary>
	public class TreeNodeAdv
	{
		private readonly TreeViewAdv _tree;

		internal TreeNodeAdv(TreeViewAdv tree, object tag)
		{
			_tree = tree;
			Tag = tag;
		}

		/// <summary>The model object.</summary>
		public object Tag { get; internal set; }

		/// <summary>The parent node; top-level nodes have the tree's Root (Tag null) as parent.</summary>
		public TreeNodeAdv Parent { get; internal set; }

		/// <summary>The child nodes.</summary>
		public ReadOnlyCollection<TreeNodeAdv> Children { get { return Nodes.AsReadOnly(); } }

		/// <summary>Whether the model says the node has no children.</summary>
		public bool IsLeaf { get; internal set; }

		/// <summary>Shows the node's children.</summary>
		public void Expand()
		{
			_tree.SetExpanded(this, true);
		}

		internal List<TreeNodeAdv> Nodes { get; } = new List<TreeNodeAdv>();

		internal bool IsExpanded { get; set; }

		internal int Level
		{
			get
			{
				int level = 0;
				for (TreeNodeAdv node = Parent; node != null; node = node.Parent)
					level++;
				return level;
			}
		}
	}

	/// <summary>A mouse event on a node.</summary>
	public class TreeNodeAdvMouseEventArgs : MouseEventArgs
	{
		internal TreeNodeAdvMouseEventArgs(MouseEventArgs e, TreeNodeAdv node)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			Node = node;
		}

		/// <summary>The node under the mouse.</summary>
		public TreeNodeAdv Node { get; }
	}
}
