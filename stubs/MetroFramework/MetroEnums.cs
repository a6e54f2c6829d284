// Stands in for MetroFramework's enums (MetroModernUI): only the members LorneRel names, plus the
// default each property starts from.
namespace MetroFramework
{
	/// <summary>Colour theme of a Metro form or control; Default leaves the WinForms colours.</summary>
	public enum MetroThemeStyle { Default, Light, Dark }

	/// <summary>Accent colour of a Metro form or control.</summary>
	public enum MetroColorStyle { Default, Black, Blue, Green, Purple, Silver, Teal }

	/// <summary>Text size of a MetroButton.</summary>
	public enum MetroButtonSize { Medium, Tall }

	/// <summary>Text size of a MetroLabel.</summary>
	public enum MetroLabelSize { Medium, Tall }

	/// <summary>Text weight of a MetroLabel.</summary>
	public enum MetroLabelWeight { Regular, Bold }

	/// <summary>Text weight of a MetroTextBox.</summary>
	public enum MetroTextBoxWeight { Regular, Bold }

	/// <summary>Tab text size of a MetroTabControl.</summary>
	public enum MetroTabControlSize { Medium, Small }

	/// <summary>Tab text weight of a MetroTabControl.</summary>
	public enum MetroTabControlWeight { Regular, Bold }

	/// <summary>Text size of a MetroTile.</summary>
	public enum MetroTileTextSize { Medium, Tall }

	/// <summary>Text weight of a MetroTile.</summary>
	public enum MetroTileTextWeight { Regular, Bold }
}

namespace MetroFramework.Forms
{
	/// <summary>Shadow drawn around a MetroForm (the window manager's frame is used here).</summary>
	public enum MetroFormShadowType { Default, None }
}

namespace MetroFramework.Controls
{
	/// <summary>Direction of a MetroScrollBar (this stand-in is always vertical).</summary>
	public enum MetroScrollOrientation { Horizontal, Vertical }
}
