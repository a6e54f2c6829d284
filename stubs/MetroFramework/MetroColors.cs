// Stands in for MetroFramework's colour tables (MetroModernUI): the tints this stand-in gives a
// themed form or control, chosen to keep the program's white-on-dark texts readable.
using System.Drawing;

namespace MetroFramework
{
	internal static class MetroColors
	{
		public static Color Back(MetroThemeStyle theme, Color own)
		{
			switch (theme)
			{
				case MetroThemeStyle.Dark: return Color.FromArgb(17, 17, 17);
				case MetroThemeStyle.Light: return Color.White;
				default: return own;
			}
		}

		public static Color Fore(MetroThemeStyle theme, Color own)
		{
			switch (theme)
			{
				case MetroThemeStyle.Dark: return Color.FromArgb(204, 204, 204);
				case MetroThemeStyle.Light: return Color.FromArgb(17, 17, 17);
				default: return own;
			}
		}

		public static Color Accent(MetroColorStyle style)
		{
			switch (style)
			{
				case MetroColorStyle.Black: return Color.FromArgb(17, 17, 17);
				case MetroColorStyle.Green: return Color.FromArgb(0, 170, 90);
				case MetroColorStyle.Purple: return Color.FromArgb(125, 65, 155);
				case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
				case MetroColorStyle.Teal: return Color.FromArgb(0, 170, 170);
				default: return Color.FromArgb(0, 174, 219);
			}
		}
	}
}
