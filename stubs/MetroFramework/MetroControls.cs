// Stands in for MetroFramework.Controls (MetroModernUI): each Metro control is the matching WinForms
// control with the Metro look properties LorneRel sets. They keep their values; Theme (and a tile's
// Style) tints the colours unless the UseCustom*Color switch says the control's own colour counts.
// Behaviour (text, click, check, scroll, progress, tabs, grid) is WinForms' own.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
	#region Buttons

	/// <summary>A Button with Metro's look properties.</summary>
	public class MetroButton : Button
	{
		private MetroThemeStyle _theme;
		private bool _useCustomBackColor;

		/// <summary>Light or Dark tints the button unless UseCustomBackColor is set.</summary>
		public MetroThemeStyle Theme { get { return _theme; } set { _theme = value; Invalidate(); } }
		/// <summary>Text size (look only).</summary>
		public MetroButtonSize FontSize { get; set; }
		/// <summary>Whether the button takes focus (look only).</summary>
		public bool UseSelectable { get; set; }
		/// <summary>Whether BackColor is shown instead of the theme's colour.</summary>
		public bool UseCustomBackColor { get { return _useCustomBackColor; } set { _useCustomBackColor = value; Invalidate(); } }

		public override Color BackColor
		{
			get { return _useCustomBackColor ? base.BackColor : MetroColors.Back(_theme, base.BackColor); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return MetroColors.Fore(_theme, base.ForeColor); }
			set { base.ForeColor = value; }
		}
	}

	/// <summary>A tile: a flat Button painted in its Style's accent colour with white text.</summary>
	public class MetroTile : Button
	{
		private MetroColorStyle _style;

		public MetroTile()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
		}

		/// <summary>Accent colour the tile is painted in.</summary>
		public MetroColorStyle Style { get { return _style; } set { _style = value; Invalidate(); } }
		/// <summary>Theme (look only).</summary>
		public MetroThemeStyle Theme { get; set; }
		/// <summary>Control shown on the tile (kept only).</summary>
		public Control ActiveControl { get; set; }
		/// <summary>Text size (look only).</summary>
		public MetroTileTextSize TileTextFontSize { get; set; }
		/// <summary>Text weight (look only).</summary>
		public MetroTileTextWeight TileTextFontWeight { get; set; }
		/// <summary>Whether the tile takes focus (look only).</summary>
		public bool UseSelectable { get; set; }
		/// <summary>Whether the style colours are used (look only).</summary>
		public bool UseStyleColors { get; set; }

		public override Color BackColor
		{
			get { return MetroColors.Accent(_style); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return Color.White; }
			set { base.ForeColor = value; }
		}
	}

	#endregion

	#region Text

	/// <summary>A Label with Metro's look properties.</summary>
	public class MetroLabel : Label
	{
		private MetroThemeStyle _theme;
		private bool _useCustomBackColor;
		private bool _useCustomForeColor;

		/// <summary>Light or Dark tints the label unless the UseCustom switches are set.</summary>
		public MetroThemeStyle Theme { get { return _theme; } set { _theme = value; Invalidate(); } }
		/// <summary>Text size (look only).</summary>
		public MetroLabelSize FontSize { get; set; }
		/// <summary>Text weight (look only).</summary>
		public MetroLabelWeight FontWeight { get; set; }
		/// <summary>Whether BackColor is shown instead of the theme's colour.</summary>
		public bool UseCustomBackColor { get { return _useCustomBackColor; } set { _useCustomBackColor = value; Invalidate(); } }
		/// <summary>Whether ForeColor is shown instead of the theme's colour.</summary>
		public bool UseCustomForeColor { get { return _useCustomForeColor; } set { _useCustomForeColor = value; Invalidate(); } }

		public override Color BackColor
		{
			get { return _useCustomBackColor ? base.BackColor : MetroColors.Back(_theme, base.BackColor); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return _useCustomForeColor ? base.ForeColor : MetroColors.Fore(_theme, base.ForeColor); }
			set { base.ForeColor = value; }
		}
	}

	/// <summary>A TextBox with Metro's look properties and its (hidden) custom button.</summary>
	public class MetroTextBox : TextBox
	{
		private MetroThemeStyle _theme;
		private bool _useCustomBackColor;
		private bool _useCustomForeColor;

		/// <summary>The button Metro can show inside the box; kept but never shown here.</summary>
		public MetroTextButton CustomButton { get; } = new MetroTextButton();
		/// <summary>Light or Dark tints the box unless the UseCustom switches are set.</summary>
		public MetroThemeStyle Theme { get { return _theme; } set { _theme = value; Invalidate(); } }
		/// <summary>Text weight (look only).</summary>
		public MetroTextBoxWeight FontWeight { get; set; }
		/// <summary>Whether the icon sits on the right (look only).</summary>
		public bool IconRight { get; set; }
		/// <summary>Whether the box takes focus (look only).</summary>
		public bool UseSelectable { get; set; }
		/// <summary>Colour of the hint text (look only).</summary>
		public Color WaterMarkColor { get; set; }
		/// <summary>Font of the hint text (look only).</summary>
		public Font WaterMarkFont { get; set; }
		/// <summary>Whether BackColor is shown instead of the theme's colour.</summary>
		public bool UseCustomBackColor { get { return _useCustomBackColor; } set { _useCustomBackColor = value; Invalidate(); } }
		/// <summary>Whether ForeColor is shown instead of the theme's colour.</summary>
		public bool UseCustomForeColor { get { return _useCustomForeColor; } set { _useCustomForeColor = value; Invalidate(); } }

		public override Color BackColor
		{
			get { return _useCustomBackColor ? base.BackColor : MetroColors.Back(_theme, base.BackColor); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return _useCustomForeColor ? base.ForeColor : MetroColors.Fore(_theme, base.ForeColor); }
			set { base.ForeColor = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				CustomButton.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>The button inside a MetroTextBox.</summary>
		public class MetroTextButton : Button
		{
			/// <summary>Accent colour (look only).</summary>
			public MetroColorStyle Style { get; set; }
			/// <summary>Theme (look only).</summary>
			public MetroThemeStyle Theme { get; set; }
			/// <summary>Whether the button takes focus (look only).</summary>
			public bool UseSelectable { get; set; }
		}
	}

	#endregion

	#region Choices

	/// <summary>A CheckBox with Metro's look properties.</summary>
	public class MetroCheckBox : CheckBox
	{
		private MetroThemeStyle _theme;
		private bool _useCustomBackColor;
		private bool _useCustomForeColor;

		/// <summary>Light or Dark tints the box unless the UseCustom switches are set.</summary>
		public MetroThemeStyle Theme { get { return _theme; } set { _theme = value; Invalidate(); } }
		/// <summary>Whether the box takes focus (look only).</summary>
		public bool UseSelectable { get; set; }
		/// <summary>Whether BackColor is shown instead of the theme's colour.</summary>
		public bool UseCustomBackColor { get { return _useCustomBackColor; } set { _useCustomBackColor = value; Invalidate(); } }
		/// <summary>Whether ForeColor is shown instead of the theme's colour.</summary>
		public bool UseCustomForeColor { get { return _useCustomForeColor; } set { _useCustomForeColor = value; Invalidate(); } }

		public override Color BackColor
		{
			get { return _useCustomBackColor ? base.BackColor : MetroColors.Back(_theme, base.BackColor); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return _useCustomForeColor ? base.ForeColor : MetroColors.Fore(_theme, base.ForeColor); }
			set { base.ForeColor = value; }
		}
	}

	/// <summary>A RadioButton with Metro's look properties.</summary>
	public class MetroRadioButton : RadioButton
	{
		private MetroThemeStyle _theme;

		/// <summary>Light or Dark tints the button.</summary>
		public MetroThemeStyle Theme { get { return _theme; } set { _theme = value; Invalidate(); } }
		/// <summary>Whether the button takes focus (look only).</summary>
		public bool UseSelectable { get; set; }

		public override Color BackColor
		{
			get { return MetroColors.Back(_theme, base.BackColor); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return MetroColors.Fore(_theme, base.ForeColor); }
			set { base.ForeColor = value; }
		}
	}

	/// <summary>An on/off switch: a CheckBox shown as a push button reading On (accent colour) or Off.</summary>
	public class MetroToggle : CheckBox
	{
		public MetroToggle()
		{
			Appearance = Appearance.Button;
			FlatStyle = FlatStyle.Flat;
			TextAlign = ContentAlignment.MiddleCenter;
			Text = "Off";
		}

		/// <summary>Theme (look only).</summary>
		public MetroThemeStyle Theme { get; set; }
		/// <summary>Accent colour shown while on.</summary>
		public MetroColorStyle Style { get; set; }
		/// <summary>Whether the switch takes focus (look only).</summary>
		public bool UseSelectable { get; set; }

		protected override void OnCheckedChanged(System.EventArgs e)
		{
			Text = Checked ? "On" : "Off";
			base.OnCheckedChanged(e);
		}

		public override Color BackColor
		{
			get { return Checked ? MetroColors.Accent(Style) : Color.FromArgb(85, 85, 85); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return Color.White; }
			set { base.ForeColor = value; }
		}
	}

	/// <summary>A ComboBox with Metro's look properties.</summary>
	public class MetroComboBox : ComboBox
	{
		/// <summary>Whether the box takes focus (look only).</summary>
		public bool UseSelectable { get; set; }
	}

	#endregion

	#region Tabs

	/// <summary>A TabControl with Metro's look properties.</summary>
	public class MetroTabControl : TabControl
	{
		/// <summary>Theme (look only).</summary>
		public MetroThemeStyle Theme { get; set; }
		/// <summary>Accent colour (look only).</summary>
		public MetroColorStyle Style { get; set; }
		/// <summary>Tab text size (look only).</summary>
		public MetroTabControlSize FontSize { get; set; }
		/// <summary>Tab text weight (look only).</summary>
		public MetroTabControlWeight FontWeight { get; set; }
		/// <summary>Whether the tabs take focus (look only).</summary>
		public bool UseSelectable { get; set; }
		/// <summary>Whether the style colours are used (look only).</summary>
		public bool UseStyleColors { get; set; }

		/// <summary>
		/// Mono drops the handle of a closed dialog and, when the index was set meanwhile, shows the
		/// new page on the next handle without hiding the old one: only the selected page stays.
		/// </summary>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			foreach (TabPage page in TabPages)
			{
				if (page != SelectedTab)
				{
					((Control)page).Visible = false;
				}
			}
		}
	}

	/// <summary>A TabPage with Metro's look properties.</summary>
	public class MetroTabPage : TabPage
	{
		private MetroThemeStyle _theme;

		/// <summary>Light or Dark tints the page.</summary>
		public MetroThemeStyle Theme { get { return _theme; } set { _theme = value; Invalidate(); } }
		/// <summary>Scroll bar look (look only).</summary>
		public bool HorizontalScrollbarBarColor { get; set; }
		/// <summary>Scroll bar look (look only).</summary>
		public bool HorizontalScrollbarHighlightOnWheel { get; set; }
		/// <summary>Scroll bar look (look only).</summary>
		public int HorizontalScrollbarSize { get; set; }
		/// <summary>Scroll bar look (look only).</summary>
		public bool VerticalScrollbarBarColor { get; set; }
		/// <summary>Scroll bar look (look only).</summary>
		public bool VerticalScrollbarHighlightOnWheel { get; set; }
		/// <summary>Scroll bar look (look only).</summary>
		public int VerticalScrollbarSize { get; set; }

		public override Color BackColor
		{
			get { return MetroColors.Back(_theme, base.BackColor); }
			set { base.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return MetroColors.Fore(_theme, base.ForeColor); }
			set { base.ForeColor = value; }
		}
	}

	#endregion

	#region Grid, progress and scrolling

	/// <summary>A DataGridView with Metro's look properties (the Designer styles its cells itself).</summary>
	public class MetroGrid : DataGridView
	{
		/// <summary>Look only.</summary>
		public bool UseCustomBackColor { get; set; }
		/// <summary>Look only.</summary>
		public bool UseCustomForeColor { get; set; }
		/// <summary>Look only.</summary>
		public bool UseStyleColors { get; set; }
	}

	/// <summary>A ProgressBar with Metro's look properties.</summary>
	public class MetroProgressBar : ProgressBar
	{
		/// <summary>Theme (look only).</summary>
		public MetroThemeStyle Theme { get; set; }
		/// <summary>Blocks, Continuous or Marquee: the bar's Style.</summary>
		public ProgressBarStyle ProgressBarStyle { get { return Style; } set { Style = value; } }
	}

	/// <summary>A vertical ScrollBar with Metro's look properties.</summary>
	public class MetroScrollBar : VScrollBar
	{
		/// <summary>Direction; this stand-in is always vertical.</summary>
		public MetroScrollOrientation Orientation { get; set; } = MetroScrollOrientation.Vertical;
		/// <summary>Wheel step partitions (look only).</summary>
		public int MouseWheelBarPartitions { get; set; }
		/// <summary>Bar thickness (look only).</summary>
		public int ScrollbarSize { get; set; }
		/// <summary>Accent colour (look only).</summary>
		public MetroColorStyle Style { get; set; }
		/// <summary>Theme (look only).</summary>
		public MetroThemeStyle Theme { get; set; }
		/// <summary>Whether the bar takes focus (look only).</summary>
		public bool UseSelectable { get; set; }

		/// <summary>Position of the bar; a change made in code (e.g. by a mouse wheel handler) raises Scroll too.</summary>
		public new int Value
		{
			get { return base.Value; }
			set
			{
				int old = base.Value;
				if (old == value)
					return;
				base.Value = value;
				OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, old, value));
			}
		}
	}

	#endregion
}
