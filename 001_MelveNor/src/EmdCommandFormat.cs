/*
 * Holds the parsed description of one command: its number, display name, ordered argument
 * converters and font color. It also holds the mask/result pair that tags a number with a prefix
 * character.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MelveNor
{
    /// <summary>
    /// A value belongs to a prefix when value &amp; Operand equals Result; EmdArgument then removes
    /// or restores the Result bits.
    /// </summary>
    public class OperandDelimetedItem
    {
        public int Operand { get; private set; }
        public int Result { get; private set; }

        public OperandDelimetedItem(int operand, int result)
        {
            this.Operand = operand;
            this.Result = result;
        }
    }

    public class EmdCommandFormat
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Properties ---------------------------------------------------------------------------*/
        public int CmdNo { get; private set; }
        public string CommandName { get; set; } = string.Empty;
        /// <summary>
        /// One converter instance is added once per argument of a group, so those positions share
        /// it.
        /// </summary>
        public List<AbstractEmdArgument> Arguments { get; } = new List<AbstractEmdArgument>();
        public Color FontColor { get; set; } = Color.White;

        public EmdCommandFormat(int number)
        {
            this.CmdNo = number;
        }
        public override string ToString()
        {
            return this.CommandName;
        }
    }
}
