using System.Drawing;
using System.Windows.Forms;

namespace EMotionControlCS
{
    /// <summary>
    /// Tab control whose <see cref="EMotionDragDropTabPage"/> tabs can be dragged out.
    /// - Dragging a tab shows an <see cref="EMotionDragMovingForm"/> under the cursor. Released
    ///   outside the control, the page becomes its floating <see cref="EMotionDragDropTabForm"/>.
    /// </summary>
    public class EMotionDragDropTabControl : TabControl
    {
        private TabPage _dragPage;
        private Point _dragStart;
        private EMotionDragMovingForm _movingForm;

        /// <summary>
        /// Tab page whose tab holds the point (client coordinates), or null.
        /// </summary>
        public TabPage GetTabPageAt(Point point)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(point))
                    return TabPages[i];
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragPage = e.Button == MouseButtons.Left ? GetTabPageAt(e.Location) : null;
            _dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragPage == null || _movingForm != null || e.Button != MouseButtons.Left)
                return;

            Size dragSize = SystemInformation.DragSize;
            Rectangle dragRect = new Rectangle(_dragStart.X - dragSize.Width / 2, _dragStart.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);
            if (dragRect.Contains(e.Location))
                return;

            // The ghost form follows the cursor until the button is released, then calls EndDrag.
            _movingForm = new EMotionDragMovingForm(_dragPage.Text, this);
            _movingForm.Show();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            EndDrag();
        }

        /// <summary>
        /// Drops the dragged tab at the cursor: outside the control an
        /// <see cref="EMotionDragDropTabPage"/> floats as its form.
        /// </summary>
        internal void EndDrag()
        {
            TabPage page = _dragPage;
            bool dragged = _movingForm != null;
            _dragPage = null;
            _movingForm = null;
            if (page == null || !dragged)
                return;

            Point point = PointToClient(Cursor.Position);
            if (!ClientRectangle.Contains(point) && page is EMotionDragDropTabPage dragDropPage)
            {
                EMotionDragDropTabForm form = dragDropPage.DragDropTabForm;
                TabPages.Remove(page);
                // Selected again: Mono leaves the page that stays hidden when the selected one goes.
                int staying = SelectedIndex;
                SelectedIndex = -1;
                SelectedIndex = staying;
                form.Controls.AddRange(dragDropPage.DragDropControls.ToArray());
                form.OwnerTabControl = this;
                form.Owner = FindForm();
                form.StartPosition = FormStartPosition.Manual;
                form.Location = Cursor.Position;
                form.Show();
            }
        }

        /// <summary>
        /// Puts a floating page back in as the selected tab and hides its form.
        /// </summary>
        internal void ReturnPage(EMotionDragDropTabPage page)
        {
            page.DragDropTabForm.OwnerTabControl = null;
            page.DragDropTabForm.Hide();
            page.Controls.AddRange(page.DragDropControls.ToArray());
            TabPages.Add(page);
            SelectedTab = page;
        }
    }
}
