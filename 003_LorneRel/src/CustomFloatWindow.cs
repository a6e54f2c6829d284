/*
 * Gives DockPanel Suite floating windows with a resizable border that dispose themselves once
 * hidden with no panes left. The dock panel creates each window through the factory below, which
 * forwards to whichever constructor matches the arguments it receives.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;


namespace LorneRel
{
    public class CustomFloatWindow : FloatWindow
    {
        public QueryAccessibilityHelpEventHandler FocusLost;

        public CustomFloatWindow(DockPanel panel, DockPane pane)
            : base(panel, pane)
        {
            // The base constructor has already run, so this assignment replaces whatever border
            // style the base set.
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        public CustomFloatWindow(DockPanel panel, DockPane pane, System.Drawing.Rectangle rect)
            : base(panel, pane, rect)
        {
            FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// DockPanel Suite disposes a floating window left without panes through a posted window
        /// message that Mono never delivers; the empty window hides, so it is disposed here instead.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && NestedPanes.Count == 0)
            {
                // Disposal is queued rather than done inside the visibility handler, and the pane
                // count is checked again when it runs because a pane may have been docked back
                // into the window in the meantime.
                BeginInvoke(new System.Action(() => { if (NestedPanes.Count == 0) Dispose(); }));
            }
        }

    }

    public class CustomFloatWindowFactory
        : DockPanelExtender.IFloatWindowFactory
    {
        #region IFloatWindowFactory Members

        public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, System.Drawing.Rectangle bounds)
        {
            // Each call builds a new window; the bounds go straight to the base constructor as the
            // window's initial placement.
            return new CustomFloatWindow(dockPanel, pane, bounds);
        }

        public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane)
        {
            return new CustomFloatWindow(dockPanel, pane);
        }
        #endregion
    }

}
