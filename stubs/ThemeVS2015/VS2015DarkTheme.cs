// Stands in for VS2015DarkTheme of the DockPanelSuite.ThemeVS2015 package (not served by NuGet):
// the dark VS2015 look, with its colours set here in code.
using System.Drawing;
using WeifenLuo.WinFormsUI.ThemeVS2015;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Dark VS2015 dock theme (dark grey panels, blue accents, light text).</summary>
    public class VS2015DarkTheme : VS2015ThemeBase
    {
        /// <summary>Builds the theme with its dark palette.</summary>
        public VS2015DarkTheme()
            : base(new DarkPalette())
        {
        }

        /// <summary>
        /// Sets only the palette slots something reads: these controls, DockPanelSuite 3.1.1 (its
        /// toolbar renderer and status strip) or LorneRel.
        /// </summary>
        private class DarkPalette : IPaletteFactory
        {
            static readonly Color Back = Color.FromArgb(45, 45, 48);
            static readonly Color Accent = Color.FromArgb(0, 122, 204);
            static readonly Color AccentLight = Color.FromArgb(28, 151, 234);
            static readonly Color Hover = Color.FromArgb(62, 62, 64);
            static readonly Color Border = Color.FromArgb(63, 63, 70);
            static readonly Color Text = Color.FromArgb(241, 241, 241);
            static readonly Color TextDim = Color.FromArgb(208, 208, 208);
            static readonly Color Popup = Color.FromArgb(27, 27, 28);
            static readonly Color PopupBorder = Color.FromArgb(51, 51, 55);
            static readonly Color Tool = Color.FromArgb(37, 37, 38);

            /// <summary>
            /// Initialize fills only the slots listed below, with colours fixed in code. The
            /// package's own dark theme fills the palette from a VS2015 theme file shipped with it
            /// instead. Any slot not assigned here keeps whatever value the palette starts with. So
            /// if code starts reading another slot, such as a different tab, caption or menu state,
            /// that slot must be set here too, or it will not get a dark colour.
            /// </summary>
            public void Initialize(DockPanelColorPalette p)
            {
                p.MainWindowActive.Background = Back;
                p.MainWindowStatusBarDefault.Background = Accent;
                p.MainWindowStatusBarDefault.Text = Color.White;
                p.MainWindowStatusBarDefault.HighlightText = Color.White;
                p.MainWindowStatusBarDefault.ResizeGrip = Color.FromArgb(83, 83, 85);
                p.MainWindowStatusBarDefault.ResizeGripAccent = Color.FromArgb(0, 97, 163);

                SetTab(p.TabSelectedActive, Accent, Color.White);
                SetTab(p.TabSelectedInactive, Border, Text);
                p.TabUnselected.Background = Back;
                p.TabUnselected.Text = Text;
                SetTab(p.TabUnselectedHovered, AccentLight, Color.White);

                SetCaption(p.ToolWindowCaptionActive, Accent, Color.White, Color.White);
                SetCaption(p.ToolWindowCaptionInactive, Back, TextDim, Text);
                SetButton(p.ToolWindowCaptionButtonActiveHovered, AccentLight, Color.White);
                SetButton(p.ToolWindowCaptionButtonPressed, Color.FromArgb(14, 97, 152), Color.White);
                SetButton(p.ToolWindowCaptionButtonInactiveHovered, Hover, Text);

                p.ToolWindowTabSelectedActive.Background = Tool;
                p.ToolWindowTabSelectedActive.Text = Color.FromArgb(0, 151, 251);
                p.ToolWindowTabSelectedInactive.Background = Tool;
                p.ToolWindowTabSelectedInactive.Text = Text;
                p.ToolWindowTabUnselected.Background = Back;
                p.ToolWindowTabUnselected.Text = TextDim;
                p.ToolWindowTabUnselectedHovered.Background = Hover;
                p.ToolWindowTabUnselectedHovered.Text = Color.FromArgb(85, 170, 255);
                p.ToolWindowBorder = Border;

                p.DockTarget.ButtonBackground = Tool;

                p.CommandBarMenuDefault.Background = Back;
                p.CommandBarMenuDefault.Text = Text;
                p.CommandBarMenuPopupDefault.Arrow = Text;
                p.CommandBarMenuPopupDefault.BackgroundTop = Popup;
                p.CommandBarMenuPopupDefault.BackgroundBottom = Popup;
                p.CommandBarMenuPopupDefault.Border = PopupBorder;
                p.CommandBarMenuPopupDefault.Checkmark = Text;
                p.CommandBarMenuPopupDefault.CheckmarkBackground = PopupBorder;
                p.CommandBarMenuPopupDefault.IconBackground = Popup;
                p.CommandBarMenuPopupDisabled.Text = Color.FromArgb(101, 101, 101);
                p.CommandBarMenuPopupHovered.Arrow = Text;
                p.CommandBarMenuPopupHovered.Checkmark = Text;
                p.CommandBarMenuPopupHovered.CheckmarkBackground = PopupBorder;
                p.CommandBarMenuPopupHovered.ItemBackground = PopupBorder;
                p.CommandBarMenuTopLevelHeaderHovered.Background = Hover;
                p.CommandBarMenuTopLevelHeaderHovered.Border = Hover;
                p.CommandBarMenuTopLevelHeaderHovered.Text = Text;

                p.CommandBarToolbarDefault.Background = Back;
                p.CommandBarToolbarDefault.Border = Back;
                p.CommandBarToolbarDefault.Grip = Color.FromArgb(70, 70, 74);
                p.CommandBarToolbarDefault.OverflowButtonBackground = Back;
                p.CommandBarToolbarDefault.Separator = Color.FromArgb(34, 34, 34);
                p.CommandBarToolbarDefault.SeparatorAccent = Color.FromArgb(70, 70, 74);
                p.CommandBarToolbarButtonChecked.Background = Hover;
                p.CommandBarToolbarButtonChecked.Border = Color.FromArgb(51, 153, 255);
                p.CommandBarToolbarButtonChecked.Text = Text;
                p.CommandBarToolbarButtonCheckedHovered.Border = Color.FromArgb(51, 153, 255);
                p.CommandBarToolbarButtonCheckedHovered.Text = Text;
                p.CommandBarToolbarButtonPressed.Background = Accent;
                p.CommandBarToolbarButtonPressed.Text = Color.White;
                p.CommandBarToolbarOverflowPressed.Background = Accent;
            }

            static void SetButton(HoveredButtonPalette b, Color background, Color glyph)
            {
                b.Background = background;
                b.Glyph = glyph;
            }

            static void SetTab(TabPalette t, Color background, Color text)
            {
                t.Background = background;
                t.Text = text;
            }

            static void SetCaption(ToolWindowCaptionPalette c, Color background, Color text, Color button)
            {
                c.Background = background;
                c.Text = text;
                c.Button = button;
            }
        }
    }
}
