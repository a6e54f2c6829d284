// Stands in for Aga.Controls.Tree's model side (TreeViewAdv): ITreeModel, TreePath and the model's
// event arguments, as LorneRel's ProgramTreeModel and ProjTreeModel use them.
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
	/// <summary>The data behind a TreeViewAdv: children and leaf state per path, and change events.</summary>
	public interface ITreeModel
	{
		/// <summary>Children of the node at the path (the top level for TreePath.Empty).</summary>
		IEnumerable GetChildren(TreePath treePath);

		/// <summary>Whether the node at the path can have no children.</summary>
		bool IsLeaf(TreePath treePath);

		/// <summary>Children of a node changed their values.</summary>
		event EventHandler<TreeModelEventArgs> NodesChanged;

		/// <summary>Children were inserted under a node, at the given indices.</summary>
		event EventHandler<TreeModelEventArgs> NodesInserted;

		/// <summary>Children were removed from a node, from the given indices.</summary>
		event EventHandler<TreeModelEventArgs> NodesRemoved;

		/// <summary>Everything below a node must be read again.</summary>
		event EventHandler<TreePathEventArgs> StructureChanged;
	}

	/// <summary>The chain of model objects from the top level down to one node.</summary>
	public class TreePath
	{
		/// <summary>The path of the invisible root (the top level).</summary>
		public static readonly TreePath Empty = new TreePath(new object[0]);

		private readonly object[] _path;

		public TreePath(object[] path)
		{
			_path = path ?? new object[0];
		}

		internal object[] FullPath { get { return _path; } }

		/// <summary>The top-level object, or null for the empty path.</summary>
		public object FirstNode { get { return _path.Length > 0 ? _path[0] : null; } }

		/// <summary>The object the path leads to, or null for the empty path.</summary>
		public object LastNode { get { return _path.Length > 0 ? _path[_path.Length - 1] : null; } }

		public bool IsEmpty()
		{
			return _path.Length == 0;
		}
	}

	/// <summary>Names the node whose structure changed.</summary>
	public class TreePathEventArgs : EventArgs
	{
		public TreePathEventArgs(TreePath path)
		{
			Path = path ?? TreePath.Empty;
		}

		/// <summary>The node concerned.</summary>
		public TreePath Path { get; }
	}

	/// <summary>Names a parent node and the children (with their indices) that changed under it.</summary>
	public class TreeModelEventArgs : TreePathEventArgs
	{
		public TreeModelEventArgs(TreePath parent, int[] indices, object[] children) : base(parent)
		{
			Indices = indices ?? new int[0];
			Children = children ?? new object[0];
		}

		/// <summary>Positions of the children under the parent.</summary>
		public int[] Indices { get; }

		/// <summary>The model objects concerned.</summary>
		public object[] Children { get; }
	}
}
