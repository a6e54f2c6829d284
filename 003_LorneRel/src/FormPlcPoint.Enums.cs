/*
 * Declares two nested enums for the form, one giving data widths in bits.
 */
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormPlcPoint : DockContent
    {
        public enum DataType
        {
            /// <summary>
            /// Byte count times 8 gives bits: Word 16, DoubleWord 32, DoubleLong 64.
            /// </summary>
            Word = 2 * 8,
            DoubleWord = 4 * 8,
            DoubleLong = 8 * 8,
        }

        public enum TabPageIndex
        {
            /// <summary>
            /// Implicit values run 0 to 5 in declaration order; reordering shifts them.
            /// </summary>
            XY,
            IQ,
            TCF,
            M,
            D,
            PlcStatus,
        }

    }
}
