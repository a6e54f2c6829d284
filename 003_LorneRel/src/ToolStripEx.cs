using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace LorneRel
{
	/// <summary>
	/// A simple extension of the ToolStrip control.
	/// This clickThrough propery on this control allows
	/// the control to get user focus and perform the default
	/// mouse activate action on the same click (the ToolStrip
	/// doesn't do either of these by default.)
	/// </summary>
	class ToolStripEx : ToolStrip
	{
		bool clickThrough = false;

		public bool ClickThrough
		{
			get { return clickThrough; }
			set { clickThrough = value; }
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			// base.WndProc runs first so its answer can be replaced. Turning MA_ACTIVATEANDEAT
			// into MA_ACTIVATE lets the click that activates the window also reach the item.
			if (clickThrough && m.Msg == NativeConstants.WM_MOUSEACTIVATE && m.Result == (IntPtr)NativeConstants.MA_ACTIVATEANDEAT)
			{
				m.Result = (IntPtr)NativeConstants.MA_ACTIVATE;
			}
		}
	}

	sealed class NativeConstants
	{
		private NativeConstants()
		{
		}

		/// <summary>
		/// Win32 WM_MOUSEACTIVATE message and its MA_* return codes.
		/// </summary>
		internal const uint WM_MOUSEACTIVATE = 0x0021;
		internal const uint MA_ACTIVATE = 1;
		internal const uint MA_ACTIVATEANDEAT = 2;
		internal const uint MA_NOACTIVATE = 3;
		internal const uint MA_NOACTIVATEANDEAT = 4;
	}
}
