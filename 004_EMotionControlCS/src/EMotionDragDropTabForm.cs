using System.Windows.Forms;

namespace EMotionControlCS
{
    /// <summary>
    /// Form whose controls become the content of an <see cref="EMotionDragDropTabPage"/>.
    /// - When its tab is dragged out of an <see cref="EMotionDragDropTabControl"/>, the controls
    ///   come back here and this form floats; dropped on the tab control or closed, it goes back
    ///   into the tab control.
    /// </summary>
    public class EMotionDragDropTabForm : Form
    {
        /// <summary>
        /// Tab page made from this form.
        /// </summary>
        public EMotionDragDropTabPage OwnerPage { get; set; }

        /// <summary>
        /// Tab control this form was dragged out of; null while the page is in it.
        /// </summary>
        internal EMotionDragDropTabControl OwnerTabControl { get; set; }

        protected override void OnResizeEnd(System.EventArgs e)
        {
            base.OnResizeEnd(e);
            // The form was moved: released over its tab control, it goes back in as a tab.
            if (OwnerTabControl != null && OwnerTabControl.RectangleToScreen(OwnerTabControl.ClientRectangle).Contains(Cursor.Position))
                OwnerTabControl.ReturnPage(OwnerPage);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (OwnerTabControl != null && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                OwnerTabControl.ReturnPage(OwnerPage);
            }
        }
    }
}
