/*
 * Represents one program line as a command cell plus one data cell per axis, and each data cell
 * refers back to its row. ToArray and SetRow convert a row to and from an int array that holds the
 * command number first.
 */
using System;
using System.Linq;
using System.Text;

namespace MelveNor
{
    public class EmdProgramRowData : IEquatable<EmdProgramRowData>
    {
        public EmdCommandCell CommandCell { get; } = new EmdCommandCell();

        public EmdDataCell[] Cells;

        public bool IsEdited
        {
            get;
            set;
        } 

        /// <summary>
        /// Needs ProgramFormat loaded with a non-empty NumberToFormat. Cells subscribe to
        /// CommandChanged before the first entry becomes the command, so that first assignment
        /// gives them their arguments and starting values.
        /// </summary>
        public EmdProgramRowData(int axisCount)
        {
            Cells = new EmdDataCell[axisCount];
            for(int i = 0; i< axisCount; i++)
            {
                Cells[i] = new EmdDataCell(i);
                Cells[i].Row = this;
                this.CommandCell.CommandChanged += Cells[i].OnCellFormatChange;
            }

            // Command Format의 처음 지정
            this.CommandCell.Data = EmdProgram.ProgramFormat.NumberToFormat.ToList()[0].Key;
        }

        /// <summary>
        /// Compares only data values and ignores the command number. other must not be null.
        /// </summary>
        public bool Equals(EmdProgramRowData other)
        {
            if(this.Cells.Length == other.Cells.Length)
            {
                for(int i = 0; i < Cells.Length; i++)
                {
                    if(this.Cells[i].Data != other.Cells[i].Data)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            var curFormat = this.CommandCell.CommandFormat;
            sb.Append(curFormat.CommandName);
            sb.Append(' ', Math.Max(0, 20-curFormat.CommandName.Length));


            for (int i = 0; i < curFormat.Arguments.Count; i++)
            {
                sb.Append(this.Cells[i].Text).Append(" ");
            }


            return sb.ToString();
        }

        public static EmdProgramRowData DeepCopy(EmdProgramRowData source)
        {
            EmdProgramRowData target = new EmdProgramRowData(source.Cells.Length);
            // Setting the command fires CommandChanged and resets the cell values, so the values
            // are copied after it.
            target.CommandCell.Data = source.CommandCell.Data;

            for (int i = 0; i < source.Cells.Length; i++)
            {
                target.Cells[i].Data = source.Cells[i].Data;
            }

            return target;
        }

        public int[] ToArray()
        {
            var result = new int[this.Cells.Length + 1];

            result[0] = this.CommandCell.Data;
            for(int i = 0; i < Cells.Length; i++)
            {
                result[i + 1] = Cells[i].Data;
            }

            return result;
        }

        public void SetRow(int[] data)
        {
            this.CommandCell.Data = data[0];
            // Stops at whichever runs out first, the cells or the data after element 0. Extra
            // cells keep their values, and IsEdited is set even if nothing changed.
            for (int i = 0; i < this.Cells.Length && i < data.Length - 1 ; i++)
            {
                this.Cells[i].Data = data[i + 1];
            }
            this.IsEdited = true;
        }

    }
}
