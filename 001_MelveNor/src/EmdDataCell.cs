using System.Text;

namespace MelveNor
{
    public class EmdDataCell
    {
        /// <summary>
        /// cell 인덱스
        /// </summary>
        public int Index { get; private set; } = -1;

        /// <summary>
        /// Data를 할당하고 변경된 Data를 num 형식에 맞게 Text로 변경한다.
        /// </summary>
        public int Data { get; set; }

        /// <summary>
        /// Data cell 에서 사용하는 text를 Data로 변경이 필요한 경우 사용
        /// </summary>
        public string Text
        {
            // With a 'c' format the whole row is shown as one text: every cell's Data is converted
            // by this cell's argument and joined in cell order.
            get
            {
                if (Argument == null) return null;

                var content = Argument as EmdArgument;
                if(content != null && content.ContainsFormat('c'))
                {
                    StringBuilder sb = new StringBuilder();
                    for(int i = 0; i < Row.Cells.Length; i++)
                    {
                        sb.Append(this.Argument.DataToString(Row.Cells[i].Data));
                    }
                    return sb.ToString();
                }


                return Argument?.DataToString(Data);
            }
            set
            {
                if (Argument != null)
                {
                    var content = Argument as EmdArgument;
                    if (content != null && content.ContainsFormat('c'))
                    {
                        // Each cell owns 4 characters. Longer text is cut and shorter text is
                        // padded with '\0'. Example: with 3 cells, "ABCDEFGH" becomes length 12,
                        // split as "ABCD", "EFGH" and four '\0' characters.
                        StringBuilder sb = new StringBuilder(value, Row.Cells.Length * 4);
                        sb.Length = Row.Cells.Length * 4;

                        for (int i = 0; i < Row.Cells.Length; i++)
                        {
                            Row.Cells[i].Data = Argument.StringToInt(sb.ToString(i * 4, 4));
                        }

                        return;
                    }

                    // Without a 'c' format only this cell's Data changes. With no argument, the
                    // assignment is ignored.
                    this.Data = Argument.StringToInt(value);
                }
            }
        }

        /// <summary>
        /// 해당 cell이 들어 있는 Row data
        /// </summary>
        public EmdProgramRowData Row { get; set; }

        /// <summary>
        /// 해당 cell에서 사용하는 Argument
        /// </summary>
        public AbstractEmdArgument Argument { get; set; }

        public EmdDataCell(int index)
        {
            Index = index;
        }

        /// <summary>
        /// 변경된 Command Format에서 해당 cell에서 사용하는 
        /// Argument를 업데이트 하는 기능
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCellFormatChange(object sender, EmdCommandFormatEventArgs e)
        {
            // Cells whose index is at or beyond the new command's argument count get no argument.
            if(e.CommandFormat.Arguments.Count > Index)
            {
                this.Argument = e.CommandFormat.Arguments[Index];
            }
            else
            {
                Argument = null;
            }

            // Data is reset on every command change: a combo argument gets its first item value,
            // anything else gets 0.
            var comboArgument = Argument as EmdComboArgument;
            if(comboArgument != null)
            {
                Data = comboArgument.ItemValues[0];
            }
            else
            {
                Data = 0;
            }
        }
    }
}
