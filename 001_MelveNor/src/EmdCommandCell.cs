/*
 * Holds the command of one program row as a command number and keeps its format in step, using the
 * shared EmdProgram.ProgramFormat tables. Setting Text looks the name up in StringToFormat, and
 * setting Data looks the number up in NumberToFormat. An unknown value, or a null format or table,
 * is logged and ignored, leaving the cell unchanged. A real change raises CommandChanged so that
 * the row's data cells can swap their arguments, and it marks the owning row edited when Row is
 * set.
 */
namespace MelveNor
{
    /// <summary>
    /// Command Cell의 Command 값이 변경되는 이벤트 Callback Function 형식
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void EmdCommandFormatEvent(object sender, EmdCommandFormatEventArgs e);


    public class EmdCommandFormatEventArgs
    {
        public EmdCommandFormat CommandFormat;

        public EmdCommandFormatEventArgs(EmdCommandFormat commandFormat)
        {
            CommandFormat = commandFormat;
        }
    }

    public class EmdCommandCell
    {
        /// <summary>
        /// Command Cell에 해당하는 Command의 이름을 나타냄. nullable
        /// 할당되는 값이 Command Dictionary에 있는 값이면 Command Number로 변경됨.
        /// </summary>
        public string Text
        {
            get
            {
                if (EmdProgram.ProgramFormat == null)
                {
                    Logger.WriteLog("Emd Command cell", "Failed to get text : Program Format is null" , 2);
                    return null;
                }
                if (EmdProgram.ProgramFormat.NumberToFormat == null)
                {
                    Logger.WriteLog("Emd Command cell", "Failed to get text : Command dictionary is null", 2);
                    return null;
                }
                // The name is derived from _data on every read. While _data is still -1, or for
                // any number missing from NumberToFormat, the getter logs and returns null.
                if (!EmdProgram.ProgramFormat.NumberToFormat.ContainsKey(_data))
                {
                    Logger.WriteLog("Emd Command cell", "Failed to get text : Invalid Command : " + this.Data.ToString(), 2);
                    return null;
                }
                return EmdProgram.ProgramFormat.NumberToFormat[_data].CommandName;
            }
            set
            {
                if (EmdProgram.ProgramFormat == null)
                {
                    Logger.WriteLog("Emd Command cell", "Program Format is null", 2);
                    return;
                }
                if (EmdProgram.ProgramFormat.StringToFormat == null)
                {
                    Logger.WriteLog("Emd Command cell", "Command dictionary is null", 2);
                    return;
                }
                if (!EmdProgram.ProgramFormat.StringToFormat.ContainsKey(value))
                {
                    // An unknown name is rejected before anything changes. The log message shows
                    // the current Data, not the rejected name.
                    Logger.WriteLog("Emd Command cell", "Invalid Command : " + this.Data.ToString(), 2);
                    return;
                }

                // Read before CommandFormat and _data change, so it holds the previous command's
                // name for the go-point check below.
                string beforeCommand = this.Text;
                // CommandFormat is replaced even when the number stays the same.
                this.CommandFormat = EmdProgram.ProgramFormat.StringToFormat[value];
                if(CommandFormat.CmdNo != _data)
                {
                    _data = CommandFormat.CmdNo;

                    // When both the old and the new names are go-point items, CommandChanged is
                    // skipped, so the data cells keep their arguments and values. Any other change
                    // resets the cells.
                    if (!EmdProgram.ProgramFormat.GoPointItems.ContainsKey(beforeCommand) ||
                         !EmdProgram.ProgramFormat.GoPointItems.ContainsKey(value))
                    {
                        if( CommandChanged != null)
                        {
                            CommandChanged(this, new EmdCommandFormatEventArgs(this.CommandFormat));
                        }
                    }
                    if (Row != null)
                    {
                        Row.IsEdited = true;
                    }
                }
            }
        }

        /// <summary>
        /// Command Cell에 해당하는 Command의 고유 번호
        /// 할당되는 Data가 Command Dictionary에 있는 번호이면 Command Name으로 변경됨.
        /// </summary>
        public int Data 
        {
            get => _data;
            set
            {
                if(EmdProgram.ProgramFormat == null)
                {
                    Logger.WriteLog("Emd Command cell", "Program Format is null", 2);
                    return;
                }
                if (EmdProgram.ProgramFormat.NumberToFormat == null)
                {
                    Logger.WriteLog("Emd Command cell", "Command dictionary is null", 2);
                    return;
                }
                if (!EmdProgram.ProgramFormat.NumberToFormat.ContainsKey(value))
                {
                    Logger.WriteLog("Emd Command cell", "Invalid Command : " + this.Data.ToString(), 2);
                    return;
                }

                // Assigning the current number does nothing: no event fires and IsEdited keeps its
                // value.
                if (_data != value)
                {
                    // The format is set before _data and before the event, so handlers see the new
                    // format through the event arguments.
                    this.CommandFormat = EmdProgram.ProgramFormat.NumberToFormat[value];
                    _data = value;
                    // Unlike the Text setter, every change made here raises CommandChanged,
                    // including a change between two go-point commands.
                    if (CommandChanged != null)
                    {
                        CommandChanged(this, new EmdCommandFormatEventArgs(this.CommandFormat));
                    }
                    if (Row != null)
                    {
                       Row.IsEdited = true;
                    }
                }
            }
        }

        /// <summary>
        /// Command Cell에 해당하는 Command의 Format
        /// 할당되는 Command 값에 따라 CommandFormat 변경됨.
        /// 오직 CommandFormat 값을 변경하고자 하면 Text 또는 Data에 할당해야 한다.
        /// </summary>
        public EmdCommandFormat CommandFormat { get; private set; }

        /// <summary>
        ///  Command Cell이 속해 있는 Row Data
        /// </summary>
        public EmdProgramRowData Row { get; set; }

        /// <summary>
        /// Command 값이 변경시 이벤트
        /// </summary>
        public event EmdCommandFormatEvent CommandChanged;

        /// <summary>
        /// -1 marks a cell with no command yet. A first assignment of any other valid number
        /// differs from it and so raises CommandChanged.
        /// </summary>
        private int _data = -1;

        /// <summary>
        /// Performs the same lookup as the Text getter and returns the command name or null.
        /// </summary>
        public override string ToString()
        {
            if (EmdProgram.ProgramFormat == null)
            {
                Logger.WriteLog("Emd Command cell", "Program Format is null", 2);
                return null;
            }
            if (EmdProgram.ProgramFormat.NumberToFormat == null)
            {
                Logger.WriteLog("Emd Command cell", "Command dictionary is null", 2);
                return null;
            }
            if (!EmdProgram.ProgramFormat.NumberToFormat.ContainsKey(this.Data))
            {
                Logger.WriteLog("Emd Command cell", "Invalid Command : " + this.Data.ToString(), 2);
                return null;
            }
            return EmdProgram.ProgramFormat.NumberToFormat[this.Data].CommandName;
        }

    }
}
