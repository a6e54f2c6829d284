// Stands in for Aga.Controls.Tree.TreeViewAdv (TreeViewAdv): an owner-drawn tree with columns. It reads
// the whole tree from its ITreeModel when the model is set, follows the model's NodesInserted,
// NodesRemoved, NodesChanged and StructureChanged events, draws each node's NodeControls in their
// columns, and handles selection (single, multi, multi within one parent), expanding, column
// resizing, scrolling, node mouse events and in-place editing for NodeTextBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
	/// <summary>A tree view with columns whose nodes come from an ITreeModel.</summary>
	public class TreeViewAdv : Control
	{
		private const int Indent = 16;
		private const int GlyphSize = 9;

		private readonly TreeNodeAdv _root;
		private readonly List<TreeNodeAdv> _rows = new List<TreeNodeAdv>();
		private readonly List<TreeNodeAdv> _selection = new List<TreeNodeAdv>();
		private readonly VScrollBar _vScroll = new VScrollBar();
		private readonly HScrollBar _hScroll = new HScrollBar();
		private ITreeModel _model;
		private TreeNodeAdv _current;
		private TreeNodeAdv _anchor;
		private TreeNodeAdv _downNode;
		private BorderStyle _borderStyle = BorderStyle.Fixed3D;
		private TreeColumn _resizing;
		private int _resizeX;
		private int _resizeWidth;
		private TextBox _editor;
		private NodeTextBox _editControl;
		private TreeNodeAdv _editNode;

		public TreeViewAdv()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			_root = new TreeNodeAdv(this, null) { IsExpanded = true };
			Columns = new OwnedCollection<TreeColumn>(column => { column.Owner = this; FullUpdate(); });
			NodeControls = new OwnedCollection<NodeControl>(control => { control.Tree = this; FullUpdate(); });
			_vScroll.Visible = false;
			_hScroll.Visible = false;
			_vScroll.SmallChange = 1;
			_hScroll.SmallChange = 20;
			_vScroll.ValueChanged += (sender, e) => { EndEdit(true); Invalidate(); };
			_hScroll.ValueChanged += (sender, e) => { EndEdit(true); Invalidate(); };
			Controls.Add(_vScroll);
			Controls.Add(_hScroll);
		}

		#region Properties

		/// <summary>The model the nodes are read from; setting it reads the whole tree again.</summary>
		public ITreeModel Model
		{
			get { return _model; }
			set
			{
				EndEdit(false);
				if (_model != null)
				{
					_model.NodesChanged -= Model_NodesChanged;
					_model.NodesInserted -= Model_NodesInserted;
					_model.NodesRemoved -= Model_NodesRemoved;
					_model.StructureChanged -= Model_StructureChanged;
				}
				_model = value;
				_selection.Clear();
				_current = _anchor = _downNode = null;
				_root.Nodes.Clear();
				if (_model != null)
				{
					_model.NodesChanged += Model_NodesChanged;
					_model.NodesInserted += Model_NodesInserted;
					_model.NodesRemoved += Model_NodesRemoved;
					_model.StructureChanged += Model_StructureChanged;
					ReadChildren(_root);
				}
				FullUpdate();
			}
		}

		/// <summary>The invisible node above the top-level nodes (Tag null).</summary>
		public TreeNodeAdv Root { get { return _root; } }

		/// <summary>The columns (shown when UseColumns is set).</summary>
		public Collection<TreeColumn> Columns { get; }

		/// <summary>The controls drawn for every node, each in its ParentColumn.</summary>
		public Collection<NodeControl> NodeControls { get; }

		/// <summary>The node last clicked among the selected ones; setting it selects that node alone.</summary>
		public TreeNodeAdv SelectedNode
		{
			get { return _current != null && _selection.Contains(_current) ? _current : _selection.FirstOrDefault(); }
			set { SelectOnly(value); }
		}

		/// <summary>All selected nodes (a live view).</summary>
		public ReadOnlyCollection<TreeNodeAdv> SelectedNodes { get { return _selection.AsReadOnly(); } }

		/// <summary>Single, or MultiSameParent (Ctrl/Shift add nodes of one parent only).</summary>
		public TreeSelectionMode SelectionMode { get; set; }

		/// <summary>Whether the column headers are shown and node controls keep to their columns.</summary>
		public bool UseColumns { get { return _useColumns; } set { _useColumns = value; FullUpdate(); } }
		private bool _useColumns;

		/// <summary>Whether a selected row is highlighted over its full width.</summary>
		public bool FullRowSelect { get; set; }

		/// <summary>Row height follows the node controls' fonts (it always does here).</summary>
		public bool AutoRowHeight { get; set; }

		/// <summary>Frame around the control.</summary>
		public BorderStyle BorderStyle { get { return _borderStyle; } set { _borderStyle = value; FullUpdate(); } }

		/// <summary>Tool tips for nodes (none are shown).</summary>
		public IToolTipProvider DefaultToolTipProvider { get; set; }

		/// <summary>Drag and drop mark colour (kept only: no drag and drop).</summary>
		public Color DragDropMarkColor { get; set; } = Color.Black;

		/// <summary>Whether the header is painted in HeaderBackColor.</summary>
		public bool DrawHeaderCustomStyle { get; set; }

		/// <summary>Which grid lines are drawn.</summary>
		public GridLineStyle GridLineStyle { get; set; }

		/// <summary>Header colour when DrawHeaderCustomStyle is set.</summary>
		public Color HeaderBackColor { get; set; } = SystemColors.Control;

		/// <summary>Colour of selected rows while the tree has no focus.</summary>
		public Color InActiveRowColor { get; set; } = SystemColors.InactiveBorder;

		/// <summary>Colour of the expand/collapse boxes.</summary>
		public Color LineColor { get; set; } = SystemColors.ControlDark;

		/// <summary>Colour of the grid lines.</summary>
		public Color VerticalGridColor { get; set; } = SystemColors.InactiveBorder;

		#endregion

		#region Events

		/// <summary>A mouse button was pressed and released on a node.</summary>
		public event EventHandler<TreeNodeAdvMouseEventArgs> NodeMouseClick;

		/// <summary>A node was double-clicked.</summary>
		public event EventHandler<TreeNodeAdvMouseEventArgs> NodeMouseDoubleClick;

		#endregion

		#region Public methods

		/// <summary>Expands every node.</summary>
		public void ExpandAll()
		{
			ExpandAll(_root);
			FullUpdate();
		}

		/// <summary>Lays the rows out again and redraws the tree.</summary>
		public void FullUpdate()
		{
			_rows.Clear();
			AddRows(_root);
			UpdateScrollBars();
			if (_editor != null)
				PlaceEditor();
			Invalidate();
		}

		#endregion

		#region Nodes and model

		internal void SetExpanded(TreeNodeAdv node, bool expanded)
		{
			node.IsExpanded = expanded;
			FullUpdate();
		}

		private void ExpandAll(TreeNodeAdv node)
		{
			foreach (TreeNodeAdv child in node.Nodes)
			{
				child.IsExpanded = true;
				ExpandAll(child);
			}
		}

		private void AddRows(TreeNodeAdv node)
		{
			foreach (TreeNodeAdv child in node.Nodes)
			{
				_rows.Add(child);
				if (child.IsExpanded)
					AddRows(child);
			}
		}

		private TreePath GetPath(TreeNodeAdv node)
		{
			List<object> path = new List<object>();
			for (; node != null && node != _root; node = node.Parent)
				path.Insert(0, node.Tag);
			return new TreePath(path.ToArray());
		}

		private TreeNodeAdv FindNode(TreePath path)
		{
			TreeNodeAdv node = _root;
			foreach (object tag in path.FullPath)
			{
				node = node.Nodes.FirstOrDefault(child => Equals(child.Tag, tag));
				if (node == null)
					return null;
			}
			return node;
		}

		/// <summary>Reads the node's children (and theirs) from the model, keeping nodes whose object stays.</summary>
		private void ReadChildren(TreeNodeAdv parent)
		{
			List<TreeNodeAdv> old = new List<TreeNodeAdv>(parent.Nodes);
			parent.Nodes.Clear();
			IEnumerable children = _model.GetChildren(GetPath(parent));
			if (children != null)
			{
				foreach (object tag in children)
				{
					TreeNodeAdv node = old.FirstOrDefault(child => Equals(child.Tag, tag));
					if (node != null)
					{
						old.Remove(node);
						node.Tag = tag;
					}
					else
						node = new TreeNodeAdv(this, tag);
					AddNode(parent, node, parent.Nodes.Count);
				}
			}
			foreach (TreeNodeAdv node in old)
				Unselect(node);
		}

		private void AddNode(TreeNodeAdv parent, TreeNodeAdv node, int index)
		{
			node.Parent = parent;
			parent.Nodes.Insert(Math.Max(0, Math.Min(index, parent.Nodes.Count)), node);
			node.IsLeaf = _model.IsLeaf(GetPath(node));
			if (!node.IsLeaf)
				ReadChildren(node);
			else
			{
				foreach (TreeNodeAdv child in node.Nodes)
					Unselect(child);
				node.Nodes.Clear();
			}
		}

		/// <summary>Drops the node and everything below it from the selection (and the editor).</summary>
		private void Unselect(TreeNodeAdv node)
		{
			_selection.Remove(node);
			if (_current == node)
				_current = null;
			if (_anchor == node)
				_anchor = null;
			if (_downNode == node)
				_downNode = null;
			if (_editNode == node)
				EndEdit(false);
			foreach (TreeNodeAdv child in node.Nodes)
				Unselect(child);
		}

		private void Model_NodesInserted(object sender, TreeModelEventArgs e)
		{
			TreeNodeAdv parent = FindNode(e.Path);
			if (parent == null)
				return;
			for (int i = 0; i < e.Children.Length; i++)
				AddNode(parent, new TreeNodeAdv(this, e.Children[i]), i < e.Indices.Length ? e.Indices[i] : parent.Nodes.Count);
			FullUpdate();
		}

		private void Model_NodesRemoved(object sender, TreeModelEventArgs e)
		{
			TreeNodeAdv parent = FindNode(e.Path);
			if (parent == null)
				return;
			List<TreeNodeAdv> removed = new List<TreeNodeAdv>();
			for (int i = 0; i < Math.Max(e.Children.Length, e.Indices.Length); i++)
			{
				object tag = i < e.Children.Length ? e.Children[i] : null;
				TreeNodeAdv node = tag == null ? null : parent.Nodes.FirstOrDefault(child => ReferenceEquals(child.Tag, tag));
				if (node == null && i < e.Indices.Length && e.Indices[i] >= 0 && e.Indices[i] < parent.Nodes.Count)
					node = parent.Nodes[e.Indices[i]];
				if (node != null)
					removed.Add(node);
			}
			foreach (TreeNodeAdv node in removed)
			{
				parent.Nodes.Remove(node);
				Unselect(node);
			}
			FullUpdate();
		}

		private void Model_NodesChanged(object sender, TreeModelEventArgs e)
		{
			Invalidate();
		}

		private void Model_StructureChanged(object sender, TreePathEventArgs e)
		{
			TreeNodeAdv node = FindNode(e.Path);
			if (node == null)
				return;
			ReadChildren(node);
			FullUpdate();
		}

		#endregion

		#region Selection

		private void SelectOnly(TreeNodeAdv node)
		{
			_selection.Clear();
			if (node != null)
				_selection.Add(node);
			_current = _anchor = node;
			Invalidate();
		}

		private void SelectWithMouse(TreeNodeAdv node, MouseButtons button)
		{
			bool control = (ModifierKeys & Keys.Control) != 0;
			bool shift = (ModifierKeys & Keys.Shift) != 0;
			bool sameParent = _selection.Count > 0 && _selection[0].Parent == node.Parent;
			if (button == MouseButtons.Left && SelectionMode != TreeSelectionMode.Single && (control || shift) && sameParent)
			{
				if (shift && _anchor != null && _rows.Contains(_anchor))
				{
					int from = _rows.IndexOf(_anchor);
					int to = _rows.IndexOf(node);
					_selection.Clear();
					for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
						if (_rows[i].Parent == _anchor.Parent)
							_selection.Add(_rows[i]);
					_current = node;
				}
				else if (_selection.Contains(node))
				{
					_selection.Remove(node);
					_current = _selection.LastOrDefault();
				}
				else
				{
					_selection.Add(node);
					_current = _anchor = node;
				}
				Invalidate();
			}
			else if (button != MouseButtons.Left && _selection.Contains(node))
				_current = node;
			else
				SelectOnly(node);
		}

		private void EnsureVisible(TreeNodeAdv node)
		{
			bool expanded = false;
			for (TreeNodeAdv parent = node.Parent; parent != null && parent != _root; parent = parent.Parent)
				if (!parent.IsExpanded)
					parent.IsExpanded = expanded = true;
			if (expanded)
				FullUpdate();
			int index = _rows.IndexOf(node);
			if (index < 0 || !_vScroll.Visible)
				return;
			int visibleRows = Math.Max(1, ContentArea.Height / RowHeight);
			if (index < _vScroll.Value)
				_vScroll.Value = index;
			else if (index >= _vScroll.Value + visibleRows)
				_vScroll.Value = Math.Min(index - visibleRows + 1, Math.Max(0, _vScroll.Maximum - _vScroll.LargeChange + 1));
		}

		#endregion

		#region Layout

		private sealed class Cell
		{
			public NodeControl Control;
			public Rectangle Bounds;
			public Rectangle Clip;
		}

		private int BorderWidth
		{
			get { return _borderStyle == BorderStyle.None ? 0 : _borderStyle == BorderStyle.FixedSingle ? 1 : 2; }
		}

		private int RowHeight
		{
			get
			{
				int height = Font.Height;
				foreach (NodeTextBox control in NodeControls.OfType<NodeTextBox>())
					height = Math.Max(height, control.Font.Height);
				// Row height is always the tallest NodeTextBox font plus four, and never under 20,
				// whatever AutoRowHeight says. TreeViewAdv instead uses its RowHeight property
				// unless AutoRowHeight is set.
				return Math.Max(20, height + 4);
			}
		}

		private int HeaderHeight { get { return _useColumns ? Font.Height + 8 : 0; } }

		private int FirstRow { get { return _vScroll.Visible ? _vScroll.Value : 0; } }

		private int Left0 { get { return BorderWidth - (_hScroll.Visible ? _hScroll.Value : 0); } }

		/// <summary>The area the rows are drawn in.</summary>
		private Rectangle ContentArea
		{
			get
			{
				int border = BorderWidth;
				return new Rectangle(border, border + HeaderHeight,
					Math.Max(0, ClientSize.Width - 2 * border - (_vScroll.Visible ? _vScroll.Width : 0)),
					Math.Max(0, ClientSize.Height - 2 * border - HeaderHeight - (_hScroll.Visible ? _hScroll.Height : 0)));
			}
		}

		/// <summary>Columns with their left edge and width; one column over the full width without UseColumns.</summary>
		private List<KeyValuePair<TreeColumn, Rectangle>> ColumnBounds(int top, int height)
		{
			List<KeyValuePair<TreeColumn, Rectangle>> result = new List<KeyValuePair<TreeColumn, Rectangle>>();
			int x = Left0;
			if (_useColumns && Columns.Count > 0)
			{
				foreach (TreeColumn column in Columns)
				{
					result.Add(new KeyValuePair<TreeColumn, Rectangle>(column, new Rectangle(x, top, column.Width, height)));
					x += column.Width;
				}
			}
			else
				result.Add(new KeyValuePair<TreeColumn, Rectangle>(null, new Rectangle(x, top, ContentArea.Width, height)));
			return result;
		}

		/// <summary>Places the node's controls in their columns: side by side, the last one filling the column.</summary>
		private List<Cell> LayoutNode(TreeNodeAdv node, int y, bool selected)
		{
			List<Cell> cells = new List<Cell>();
			bool firstColumn = true;
			foreach (KeyValuePair<TreeColumn, Rectangle> column in ColumnBounds(y, RowHeight))
			{
				int x = column.Value.Left + (firstColumn ? node.Level * Indent : 0);
				firstColumn = false;
				List<NodeControl> controls = NodeControls
					.Where(control => (column.Key == null || control.ParentColumn == column.Key) && control.AppliesTo(node))
					.ToList();
				for (int i = 0; i < controls.Count; i++)
				{
					x += controls[i].LeftMargin;
					int width = controls[i].MeasureWidth(node, selected);
					if (i == controls.Count - 1)
						width = Math.Max(width, column.Value.Right - x);
					cells.Add(new Cell { Control = controls[i], Bounds = new Rectangle(x, y, width, RowHeight), Clip = column.Value });
					x += width;
				}
			}
			return cells;
		}

		private Rectangle GlyphBounds(TreeNodeAdv node, int y)
		{
			int left = Left0 + (node.Level - 1) * Indent;
			return new Rectangle(left + (Indent - GlyphSize) / 2, y + (RowHeight - GlyphSize) / 2, GlyphSize, GlyphSize);
		}

		private TreeNodeAdv NodeAt(Point point)
		{
			Rectangle area = ContentArea;
			if (!area.Contains(point))
				return null;
			int index = (point.Y - area.Top) / RowHeight + FirstRow;
			return index < _rows.Count ? _rows[index] : null;
		}

		private bool IsOnGlyph(TreeNodeAdv node, Point point)
		{
			if (node.IsLeaf)
				return false;
			int left = Left0 + (node.Level - 1) * Indent;
			return point.X >= left && point.X < left + Indent;
		}

		private TreeColumn ColumnEdgeAt(Point point)
		{
			if (!_useColumns || point.Y < BorderWidth || point.Y >= BorderWidth + HeaderHeight)
				return null;
			foreach (KeyValuePair<TreeColumn, Rectangle> column in ColumnBounds(0, 0))
				if (column.Key != null && Math.Abs(point.X - column.Value.Right) <= 3)
					return column.Key;
			return null;
		}

		private void UpdateScrollBars()
		{
			int border = BorderWidth;
			int rowHeight = RowHeight;
			int totalWidth = _useColumns ? Columns.Sum(column => column.Width) : 0;
			int width = ClientSize.Width - 2 * border;
			int height = ClientSize.Height - 2 * border - HeaderHeight;
			bool vertical = false;
			bool horizontal = false;
			for (int pass = 0; pass < 2; pass++)
			{
				vertical = _rows.Count * rowHeight > height - (horizontal ? _hScroll.Height : 0);
				horizontal = totalWidth > width - (vertical ? _vScroll.Width : 0);
			}
			_vScroll.Bounds = new Rectangle(ClientSize.Width - border - _vScroll.Width, border,
				_vScroll.Width, Math.Max(0, ClientSize.Height - 2 * border - (horizontal ? _hScroll.Height : 0)));
			_hScroll.Bounds = new Rectangle(border, ClientSize.Height - border - _hScroll.Height,
				Math.Max(0, width - (vertical ? _vScroll.Width : 0)), _hScroll.Height);
			SetScroll(_vScroll, vertical, _rows.Count, Math.Max(1, (height - (horizontal ? _hScroll.Height : 0)) / rowHeight));
			SetScroll(_hScroll, horizontal, totalWidth, Math.Max(1, width - (vertical ? _vScroll.Width : 0)));
		}

		private static void SetScroll(ScrollBar bar, bool visible, int total, int page)
		{
			bar.Visible = visible;
			if (!visible)
			{
				bar.Value = 0;
				return;
			}
			bar.Minimum = 0;
			bar.Maximum = Math.Max(0, total - 1);
			bar.LargeChange = page;
			bar.Value = Math.Min(bar.Value, Math.Max(0, total - page));
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle area = ContentArea;
			int rowHeight = RowHeight;
			for (int i = FirstRow, y = area.Top; i < _rows.Count && y < area.Bottom; i++, y += rowHeight)
			{
				TreeNodeAdv node = _rows[i];
				bool selected = _selection.Contains(node);
				g.SetClip(area);
				if (selected)
				{
					Rectangle row = new Rectangle(area.Left, y, area.Width, rowHeight);
					if (!FullRowSelect)
						row.Width = ColumnBounds(y, rowHeight)[0].Value.Right - area.Left;
					using (Brush brush = new SolidBrush(Focused ? SystemColors.Highlight : InActiveRowColor))
						g.FillRectangle(brush, row);
				}
				if (GridLineStyle == GridLineStyle.HorizontalAndVertical)
					using (Pen pen = new Pen(VerticalGridColor))
						g.DrawLine(pen, area.Left, y + rowHeight - 1, area.Right, y + rowHeight - 1);
				// This stub draws only the expand/collapse box. TreeViewAdv, with its ShowLines
				// default, also draws the dotted lines joining nodes to their parents.
				if (!node.IsLeaf)
					DrawGlyph(g, GlyphBounds(node, y), node.IsExpanded);
				foreach (Cell cell in LayoutNode(node, y, selected))
				{
					g.SetClip(Rectangle.Intersect(cell.Clip, area));
					cell.Control.Draw(g, node, cell.Bounds, selected);
				}
			}
			g.SetClip(area);
			if (_useColumns && (GridLineStyle == GridLineStyle.Vertical || GridLineStyle == GridLineStyle.HorizontalAndVertical))
				using (Pen pen = new Pen(VerticalGridColor))
					foreach (KeyValuePair<TreeColumn, Rectangle> column in ColumnBounds(area.Top, area.Height))
						g.DrawLine(pen, column.Value.Right - 1, area.Top, column.Value.Right - 1, area.Bottom);
			g.ResetClip();
			if (_useColumns)
				DrawHeader(g);
			if (_borderStyle == BorderStyle.FixedSingle)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			else if (_borderStyle == BorderStyle.Fixed3D)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
			base.OnPaint(e);
		}

		private void DrawGlyph(Graphics g, Rectangle box, bool expanded)
		{
			using (Pen pen = new Pen(LineColor))
			{
				g.DrawRectangle(pen, box.X, box.Y, box.Width - 1, box.Height - 1);
				int middleX = box.X + box.Width / 2;
				int middleY = box.Y + box.Height / 2;
				g.DrawLine(pen, box.X + 2, middleY, box.Right - 3, middleY);
				if (!expanded)
					g.DrawLine(pen, middleX, box.Y + 2, middleX, box.Bottom - 3);
			}
		}

		private void DrawHeader(Graphics g)
		{
			int border = BorderWidth;
			Rectangle header = new Rectangle(border, border, ContentArea.Width, HeaderHeight);
			g.SetClip(header);
			using (Brush back = new SolidBrush(DrawHeaderCustomStyle ? HeaderBackColor : SystemColors.Control))
				g.FillRectangle(back, header);
			using (Pen pen = new Pen(SystemColors.ControlDark))
			{
				foreach (KeyValuePair<TreeColumn, Rectangle> column in ColumnBounds(header.Top, header.Height))
				{
					Rectangle text = new Rectangle(column.Value.X + 3, column.Value.Y, Math.Max(0, column.Value.Width - 6), column.Value.Height);
					TextRenderer.DrawText(g, column.Key?.Header ?? string.Empty, Font, text, column.Key?.ForeColor ?? ForeColor,
						TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
					g.DrawLine(pen, column.Value.Right - 1, header.Top + 2, column.Value.Right - 1, header.Bottom - 3);
				}
				g.DrawLine(pen, header.Left, header.Bottom - 1, header.Right, header.Bottom - 1);
			}
			g.ResetClip();
		}

		#endregion

		#region Mouse and keyboard

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			_downNode = null;
			_resizing = ColumnEdgeAt(e.Location);
			if (_resizing != null)
			{
				_resizeX = e.X;
				_resizeWidth = _resizing.Width;
				return;
			}
			TreeNodeAdv node = NodeAt(e.Location);
			if (node == null)
			{
				if (e.Button == MouseButtons.Left && ContentArea.Contains(e.Location))
					SelectOnly(null);
				return;
			}
			if (e.Button == MouseButtons.Left && IsOnGlyph(node, e.Location))
			{
				SetExpanded(node, !node.IsExpanded);
				return;
			}
			SelectWithMouse(node, e.Button);
			_downNode = node;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_resizing != null && e.Button == MouseButtons.Left)
				_resizing.Width = Math.Max(10, _resizeWidth + e.X - _resizeX);
			else
			{
				Cursor cursor = ColumnEdgeAt(e.Location) != null ? Cursors.VSplit : Cursors.Default;
				if (Cursor != cursor)
					Cursor = cursor;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_resizing = null;
			TreeNodeAdv node = NodeAt(e.Location);
			if (node != null && node == _downNode)
				NodeMouseClick?.Invoke(this, new TreeNodeAdvMouseEventArgs(e, node));
			_downNode = null;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			TreeNodeAdv node = NodeAt(e.Location);
			if (node == null || IsOnGlyph(node, e.Location))
				return;
			NodeMouseDoubleClick?.Invoke(this, new TreeNodeAdvMouseEventArgs(e, node));
			if (!node.IsLeaf)
				SetExpanded(node, !node.IsExpanded);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!_vScroll.Visible)
				return;
			int max = Math.Max(0, _vScroll.Maximum - _vScroll.LargeChange + 1);
			_vScroll.Value = Math.Max(0, Math.Min(max, _vScroll.Value - Math.Sign(e.Delta) * 3));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			TreeNodeAdv node = SelectedNode;
			int index = node != null ? _rows.IndexOf(node) : -1;
			switch (e.KeyCode)
			{
				case Keys.Up:
					index = Math.Max(0, index - 1);
					break;
				case Keys.Down:
					index = Math.Min(_rows.Count - 1, index + 1);
					break;
				case Keys.Left:
					if (node != null && !node.IsLeaf && node.IsExpanded)
					{
						SetExpanded(node, false);
						return;
					}
					if (node != null && node.Parent != _root)
						index = _rows.IndexOf(node.Parent);
					break;
				case Keys.Right:
					if (node != null && !node.IsLeaf && !node.IsExpanded)
						SetExpanded(node, true);
					return;
				// Home, End, Page Up and Page Down do nothing in this stub, and Shift or Ctrl with
				// the arrows selects only one node. TreeViewAdv moves the selection for those keys
				// and can extend it.
				default:
					return;
			}
			if (index >= 0 && index < _rows.Count)
			{
				SelectOnly(_rows[index]);
				EnsureVisible(_rows[index]);
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			FullUpdate();
		}

		#endregion

		#region In-place editing

		/// <summary>Opens a TextBox over the control's text on the selected node, if the node may be edited.</summary>
		internal void BeginEdit(NodeTextBox control)
		{
			EndEdit(true);
			TreeNodeAdv node = SelectedNode;
			if (node == null || !control.AppliesTo(node) || !control.IsEditEnabled(node) || !control.OnEditorShowing())
				return;
			EnsureVisible(node);
			_editControl = control;
			_editNode = node;
			_editor = control.CreateEditor();
			_editor.Font = control.Font;
			_editor.Text = control.GetLabel(node);
			PlaceEditor();
			if (_editor == null)
				return;
			_editor.KeyDown += Editor_KeyDown;
			_editor.LostFocus += (sender, e) => EndEdit(true);
			Controls.Add(_editor);
			_editor.Focus();
			_editor.SelectAll();
		}

		/// <summary>Puts the editor over its node's text (or closes it when the node is no longer shown).</summary>
		private void PlaceEditor()
		{
			int index = _rows.IndexOf(_editNode);
			if (index < 0)
			{
				EndEdit(false);
				return;
			}
			int y = ContentArea.Top + (index - FirstRow) * RowHeight;
			Cell cell = LayoutNode(_editNode, y, true).FirstOrDefault(c => c.Control == _editControl);
			if (cell == null)
			{
				EndEdit(false);
				return;
			}
			Rectangle bounds = Rectangle.Intersect(cell.Bounds, cell.Clip);
			_editor.Bounds = new Rectangle(bounds.X, bounds.Y, Math.Max(bounds.Width, 40), bounds.Height);
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				e.Handled = e.SuppressKeyPress = true;
				EndEdit(e.KeyCode == Keys.Enter);
			}
		}

		/// <summary>Closes the editor; with apply, writes its text and raises the control's apply events.</summary>
		private void EndEdit(bool apply)
		{
			TextBox editor = _editor;
			if (editor == null)
				return;
			NodeTextBox control = _editControl;
			TreeNodeAdv node = _editNode;
			_editor = null;
			_editControl = null;
			_editNode = null;
			string text = editor.Text;
			Controls.Remove(editor);
			editor.Dispose();
			Focus();
			if (apply && control.ApplyEdit(node, text))
				control.OnChangesApplied();
			control.OnEditorHided();
			Invalidate();
		}

		#endregion

		/// <summary>A collection that tells its owner about every item added.</summary>
		private sealed class OwnedCollection<T> : Collection<T>
		{
			private readonly Action<T> _added;

			public OwnedCollection(Action<T> added)
			{
				_added = added;
			}

			protected override void InsertItem(int index, T item)
			{
				base.InsertItem(index, item);
				_added(item);
			}
		}
	}
}
