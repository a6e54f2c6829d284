using System;
using System.Runtime.InteropServices;

namespace EMotionControlCS
{
    /// <summary>
    /// user32 functions used by the drag-out tabs on Windows.
    /// </summary>
    public static class Win32API
    {
        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
