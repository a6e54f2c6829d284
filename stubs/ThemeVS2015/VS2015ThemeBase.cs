// Stands in for VS2015ThemeBase of the DockPanelSuite.ThemeVS2015 package (not served by NuGet).
// Written from DockPanelSuite 3.1.1's public API and from LorneRel's callers: a ThemeBase that
// fills every factory DockPanel asks for (tabs, captions and splitters drawn here) and the colour
// palette the toolbar renderer and FormMain read.
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace WeifenLuo.WinFormsUI.ThemeVS2015
{
    /// <summary>
    /// Base of the VS2015 dock themes: builds the colour palette from a palette factory, the
    /// toolbar renderer from that palette, and registers all DockPanel factories. The auto-hide
    /// strip stays hidden: Mono ignores Control.Region, so a shown strip would cover the docked
    /// windows.
    /// </summary>
    public abstract class VS2015ThemeBase : ThemeBase
    {
        /// <summary>Builds the theme with the colours the given factory fills in.</summary>
        protected VS2015ThemeBase(IPaletteFactory paletteFactory)
        {
            Skin = new DockPanelSkin();
            ColorPalette = new DockPanelColorPalette(paletteFactory);
            ToolStripRenderer = new VS2015ToolStripRenderer(ColorPalette);

            var factories = new VS2015Factories();
            Extender.DockPaneStripFactory = factories;
            Extender.DockPaneCaptionFactory = factories;
            Extender.AutoHideStripFactory = factories;
            Extender.AutoHideWindowFactory = factories;
            Extender.DockWindowFactory = factories;
            Extender.DockPaneSplitterControlFactory = factories;
            Extender.WindowSplitterControlFactory = factories;
            Extender.DockIndicatorFactory = factories;
            Extender.DockOutlineFactory = factories;
            Extender.PaneIndicatorFactory = factories;
            Extender.PanelIndicatorFactory = factories;
        }
    }

    /// <summary>All DockPanel factories of the VS2015 themes in one place.</summary>
    internal class VS2015Factories :
        DockPanelExtender.IDockPaneStripFactory,
        DockPanelExtender.IDockPaneCaptionFactory,
        DockPanelExtender.IAutoHideStripFactory,
        DockPanelExtender.IAutoHideWindowFactory,
        DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IDockPaneSplitterControlFactory,
        DockPanelExtender.IWindowSplitterControlFactory,
        DockPanelExtender.IDockIndicatorFactory,
        DockPanelExtender.IDockOutlineFactory,
        DockPanelExtender.IPaneIndicatorFactory,
        DockPanelExtender.IPanelIndicatorFactory
    {
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new VS2015DockPaneStrip(pane);

        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new VS2015DockPaneCaption(pane);

        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new VS2015AutoHideStrip(panel);

        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);

        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new VS2015DockWindow(dockPanel, dockState);

        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane)
            => new DockPane.SplitterControlBase(pane) { BackColor = pane.DockPanel.Theme.ColorPalette.MainWindowActive.Background };

        public SplitterBase CreateSplitterControl(ISplitterHost host) => new VS2015WindowSplitter(host);

        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler)
            => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);

        public DockOutlineBase CreateDockOutline() => new VS2015DockOutline();

        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new VS2015DropTarget(DockStyle.None, theme);

        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new VS2015DropTarget(style, theme);
    }
}
