using System;
using System.Globalization;

namespace LorneRel
{
    /// <summary>
    /// A position dragged out of the position grids into the EMD editor or an L variable. Data is
    /// the value as the grid shows it, e.g. "12.345".
    /// </summary>
    [Serializable]
    public class McsPositionDragDropItem
    {
        public string AxisName { get; set; }
        public string Data { get; set; }

        public McsPositionDragDropItem(string axisName, string data)
        {
            AxisName = axisName;
            Data = data;
        }

        /// <summary>
        /// The value in controller units, as an L variable stores a position: the shown decimals
        /// are taken back, so "12.345" gives 12345 and "1.23456" gives 123456.
        /// </summary>
        public int ToInt()
        {
            decimal value = decimal.Parse(Data, NumberStyles.Float);
            int point = Data.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            int decimals = point < 0 ? 0 : Data.Length - point - NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.Length;

            for (int i = 0; i < decimals; i++)
            {
                value *= 10;
            }

            return (int)Math.Round(value);
        }
    }
}
