using System;
using System.Drawing;
using System.Windows.Forms;

namespace EMotionControlCS
{
    /// <summary>
    /// Drag Drop Ghost Form
    /// - <see cref="EMotionDragDropTabControl"/> will auto create instance of this form.
    /// </summary>
    public partial class EMotionDragMovingForm : Form
    {
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;

        private EMotionDragDropTabControl ownerTabControl;

        /// <summary>
        /// Drag Drop Ghost Form
        /// - <see cref="EMotionDragDropTabControl"/> will auto create instance of this form.
        /// </summary>
        /// <param name="text">Display text on this form</param>
        /// <param name="tabControl">Target tab control</param>
        public EMotionDragMovingForm(string text, EMotionDragDropTabControl tabControl)
        {
            InitializeComponent();
            this.lbText.Text = text;
            this.ownerTabControl = tabControl;
        }

        private void EMotionDragMovingForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When component is show, this function must be called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EMotionDragMovingForm_Shown(object sender, EventArgs e)
        {
            Point point = Cursor.Position;
            // -10 is offset (pointer hold at text center of ghost form instead of top left point)
            point.X -= 10;
            point.Y -= 10;
            this.Location = point;
            // The capture moves from the tab control to this window, so it follows the cursor
            // (OnMouseMove) and gets the release.
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.Location = new Point(Cursor.Position.X - 10, Cursor.Position.Y - 10);
        }

        protected override void WndProc(ref Message m)
        {
            // A release in the client area ends the drag: the tab control gets a button-up so it
            // can handle the drop.
            if (m.Msg == WM_LBUTTONUP)
            {
                ownerTabControl.BeginInvoke(new Action(ownerTabControl.EndDrag));
                BeginInvoke(new Action(Close));
            }
            base.WndProc(ref m);
        }
    }
}
