// Stands in for Aga.Controls.Tree.NodeControls.NodeTextBox and NodeIntegerTextBox (TreeViewAdv): show
// the property named by DataPropertyName as text and edit it in place in a TextBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
	/// <summary>Shows a property of the nodes' model objects as text, editable in place.</summary>
	public class NodeTextBox : NodeControl
	{
		private Font _font;

		/// <summary>Whether the text may be edited (IsEditEnabledValueNeeded may decide per node).</summary>
		public bool EditEnabled { get; set; }

		/// <summary>Type-to-find (kept only).</summary>
		public bool IncrementalSearchEnabled { get; set; }

		/// <summary>GDI+ instead of GDI text drawing (kept only).</summary>
		public bool UseCompatibleTextRendering { get; set; }

		/// <summary>Alignment of the text in its space.</summary>
		public HorizontalAlignment TextAlign { get; set; }

		/// <summary>Font of the text; the tree's font when not set.</summary>
		public Font Font
		{
			get { return _font ?? Tree?.Font ?? Control.DefaultFont; }
			set { _font = value; }
		}

		/// <summary>Raised before a node's text is measured or drawn; may change colour and font.</summary>
		public event EventHandler<DrawEventArgs> DrawText;

		/// <summary>Raised after an edit was written to the model object.</summary>
		public event EventHandler ChangesApplied;

		/// <summary>Raised before the editor shows; Cancel keeps it closed.</summary>
		public event CancelEventHandler EditorShowing;

		/// <summary>Raised after the editor closes, whether or not its text was applied.</summary>
		public event EventHandler EditorHided;

		/// <summary>Asks whether the node may be edited (Value starts as EditEnabled).</summary>
		public event EventHandler<NodeControlValueEventArgs> IsEditEnabledValueNeeded;

		/// <summary>Opens the in-place editor on the tree's selected node.</summary>
		public void BeginEdit()
		{
			Tree?.BeginEdit(this);
		}

		/// <summary>The text shown for the node.</summary>
		public string GetLabel(TreeNodeAdv node)
		{
			return GetValue(node)?.ToString() ?? string.Empty;
		}

		internal DrawEventArgs GetDrawArgs(TreeNodeAdv node, bool selected)
		{
			Color color = selected && Tree.Focused ? SystemColors.HighlightText : Tree.ForeColor;
			DrawEventArgs args = new DrawEventArgs(node, color, Font);
			DrawText?.Invoke(this, args);
			return args;
		}

		internal override int MeasureWidth(TreeNodeAdv node, bool selected)
		{
			string label = GetLabel(node);
			if (label.Length == 0)
				return 0;
			return TextRenderer.MeasureText(label, GetDrawArgs(node, selected).Font).Width;
		}

		internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected)
		{
			DrawEventArgs args = GetDrawArgs(node, selected);
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
				| TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
			if (TextAlign == HorizontalAlignment.Right)
				flags |= TextFormatFlags.Right;
			else if (TextAlign == HorizontalAlignment.Center)
				flags |= TextFormatFlags.HorizontalCenter;
			TextRenderer.DrawText(g, GetLabel(node), args.Font, bounds, args.TextColor, flags);
		}

		internal bool IsEditEnabled(TreeNodeAdv node)
		{
			NodeControlValueEventArgs args = new NodeControlValueEventArgs(node, EditEnabled);
			IsEditEnabledValueNeeded?.Invoke(this, args);
			return args.Value is bool && (bool)args.Value;
		}

		internal bool OnEditorShowing()
		{
			CancelEventArgs args = new CancelEventArgs();
			EditorShowing?.Invoke(this, args);
			return !args.Cancel;
		}

		internal virtual TextBox CreateEditor()
		{
			return new EditorTextBox { TextAlign = TextAlign };
		}

		/// <summary>Writes the edited text to the model object; false when the text is refused.</summary>
		internal virtual bool ApplyEdit(TreeNodeAdv node, string text)
		{
			SetValue(node, text);
			return true;
		}

		internal void OnChangesApplied()
		{
			ChangesApplied?.Invoke(this, EventArgs.Empty);
		}

		internal void OnEditorHided()
		{
			EditorHided?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>A NodeTextBox for an int property: the editor takes digits only.</summary>
	public class NodeIntegerTextBox : NodeTextBox
	{
		/// <summary>Raised with the old and new number before the new number is written.</summary>
		public event EventHandler<ValueChangingEventArgs> ChangesApplying;

		internal override TextBox CreateEditor()
		{
			TextBox editor = base.CreateEditor();
			editor.KeyPress += (sender, e) =>
			{
				if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '-')
					e.Handled = true;
			};
			return editor;
		}

		internal override bool ApplyEdit(TreeNodeAdv node, string text)
		{
			int after;
			if (!int.TryParse(text, out after))
				return false;
			int prev = Convert.ToInt32(GetValue(node) ?? 0);
			ChangesApplying?.Invoke(this, new ValueChangingEventArgs(prev, after));
			SetValue(node, after);
			return true;
		}

		/// <summary>The number before and after an edit.</summary>
		public class ValueChangingEventArgs : EventArgs
		{
			public ValueChangingEventArgs(int prev, int after)
			{
				Prev = prev;
				After = after;
			}

			/// <summary>The number before the edit.</summary>
			public int Prev { get; }

			/// <summary>The number typed in.</summary>
			public int After { get; }
		}
	}

	/// <summary>The in-place editor: Enter and Escape reach its KeyDown even inside a dialog.</summary>
	internal class EditorTextBox : TextBox
	{
		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			return key == Keys.Enter || key == Keys.Escape || base.IsInputKey(keyData);
		}
	}
}
