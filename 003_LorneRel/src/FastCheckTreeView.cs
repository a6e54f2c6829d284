using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// A TreeView for check-box trees. A double click would toggle a check box a second time
    /// without raising AfterCheck, so Checked and the check marks of the parents would disagree;
    /// this view drops the double click and lets each click toggle once.
    /// </summary>
    public class FastCheckTreeView : TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                m.Result = System.IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
