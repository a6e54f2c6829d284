// Stands in for MetroFramework.Forms.MetroForm (MetroModernUI): a plain WinForms Form keeping the
// Metro look properties; the window manager draws the frame and caption.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
	/// <summary>A Form with Metro's theme and look properties; Theme tints its colours.</summary>
	public class MetroForm : Form
	{
		private MetroThemeStyle _theme;
		private bool _resizable = true;

		/// <summary>Light or Dark: sets the form's back and fore colours when assigned.</summary>
		public MetroThemeStyle Theme
		{
			get { return _theme; }
			set
			{
				_theme = value;
				BackColor = MetroColors.Back(value, BackColor);
				ForeColor = MetroColors.Fore(value, ForeColor);
			}
		}

		/// <summary>Accent colour (look only).</summary>
		public MetroColorStyle Style { get; set; }

		/// <summary>Whether Metro draws its own header (look only: the window manager's caption stays).</summary>
		public bool DisplayHeader { get; set; } = true;

		/// <summary>Whether the user may resize the window.</summary>
		public bool Resizable
		{
			get { return _resizable; }
			set
			{
				_resizable = value;
				if (!value && FormBorderStyle == FormBorderStyle.Sizable)
					FormBorderStyle = FormBorderStyle.FixedSingle;
			}
		}

		/// <summary>Shadow around the window (look only).</summary>
		public MetroFormShadowType ShadowType { get; set; }
	}
}
