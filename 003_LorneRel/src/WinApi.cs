/*
 * Declares the winmm.dll calls that raise and later restore the Windows timer resolution.
 */
using System.Runtime.InteropServices;

namespace LorneRel
{
    /// <summary>
    /// Windows multimedia timer calls (winmm).
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// Each timeBeginPeriod call must be matched by timeEndPeriod with the same millisecond
        /// value.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeBeginPeriod")]
        public static extern uint timeBeginPeriod(uint uMilliseconds);

        [DllImport("winmm.dll", EntryPoint = "timeEndPeriod")]
        public static extern uint timeEndPeriod(uint uMilliseconds);
    }
}
