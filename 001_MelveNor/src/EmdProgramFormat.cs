/*
 * Loads a text definition file of bracketed sections and builds lookup tables of command formats
 * from it. ReadRtxFile clears every table, then hands each section to its own inner loop.
 * ParseEmdCommandFormat resolves '$' names against DefaultFormatPairs, so a Define Variable
 * section must come before Command Type lines that use them. Go Point lines need their command
 * already indexed, and Font Property lines recolor commands by number. At the end the bit pairs
 * are published to AbstractEmdArgument, so every EmdArgument uses those from the last file read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Globalization;

namespace MelveNor
{
    public class EmdProgramFormat
    {

        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Members  ------------------------------------------------------------------------------*/
        public Dictionary<String, OperandDelimetedItem> DelimitedBitPairs = new Dictionary<String, OperandDelimetedItem>();
        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Properties ---------------------------------------------------------------------------*/
        protected Dictionary<String, List<EmdArgumentFormatInfo>> DefaultFormatPairs { get; private set; } = new Dictionary<String, List<EmdArgumentFormatInfo>>();
        /// <summary>
        /// StringToFormat and NumberToFormat index the same command objects. A command goes into
        /// both or neither, so names and numbers are each unique.
        /// </summary>
        public Dictionary<String, EmdCommandFormat> StringToFormat { get; private set; } = new Dictionary<string, EmdCommandFormat>();
        public Dictionary<Int32, EmdCommandFormat> NumberToFormat { get; private set; } = new Dictionary<int, EmdCommandFormat>();
        /// <summary>
        /// Go Point commands keyed by name; each is its own parsed object, checked against the
        /// command with the same name and number.
        /// </summary>
        public Dictionary<String, EmdCommandFormat> GoPointItems { get; private set; } = new Dictionary<String, EmdCommandFormat>();

        public String FileFullName { get; private set; }


        /////////////////////////////////////////////////////////////////////////////////////////
        /* Code region : Read Rtx file methods --------------------------------------------------*/
        public int ReadRtxFile(string fileName, string filePath)
        {
            int result = 0;
            string FileFullName = Path.Combine(filePath, fileName);

            FileInfo fileInfo = new FileInfo(FileFullName);
            if (!fileInfo.Exists)
            {
                return 6;
            }


            /* Clear Previous Data */

            this.DefaultFormatPairs.Clear();
            this.DelimitedBitPairs.Clear();
            this.NumberToFormat.Clear();
            this.StringToFormat.Clear();
            this.GoPointItems.Clear();


            /* Read project file ------------------------------------------------------------------*/
            string[] allLines = File.ReadAllLines(FileFullName);
            for (int i = 0; i < allLines.Length; ++i)
            {
                if (allLines[i].StartsWith("/*") || string.IsNullOrEmpty(allLines[i]))
                {
                    continue;
                }
                // Each section loop starts after its header and stops at the next line starting
                // '['. It then steps i back so the outer loop reads that header on its next pass.
                if (allLines[i].Contains("[Define Variable $0 to $9]"))
                {
                    ++i;
                    for (; i < allLines.Length; ++i)
                    {
                        if (string.IsNullOrEmpty(allLines[i]))
                        {
                            continue;
                        }

                        // Only lines starting with $ and a digit are taken. The first two
                        // characters form the key, e.g. "$1", and the quoted text holds
                        // space-separated formats; other lines are ignored.
                        if (allLines[i][0] == '$' && allLines[i][1] <= '9' && allLines[i][1] >= '0')  // <= $9
                        {
                            int firstQuotPosition = allLines[i].IndexOf("\"");
                            int lastQuotPosition = allLines[i].LastIndexOf("\"");

                            String key = allLines[i].Substring(0, 2);

                            string[] arValueFormat = allLines[i].Substring(firstQuotPosition+1, lastQuotPosition- firstQuotPosition-1).Split(' ');
                            List<EmdArgumentFormatInfo> argumentFormatInfos = new List<EmdArgumentFormatInfo>();
                            for (int j = 0; j < arValueFormat.Length; ++j)
                            {
                                // A format that parses to ' ' is logged and dropped, and the rest
                                // keep their order.
                                EmdArgumentFormatInfo tempInfo = this.ParseEmdArgFormat(arValueFormat[j]);
                                if (tempInfo.Format != ' ')
                                {
                                    argumentFormatInfos.Add(tempInfo);
                                }
                                else
                                {
                                    Logger.WriteLog("Read Rtx file ", String.Format("Argument format is invalid : line{0},{1}", i, arValueFormat[j]), 2);
                                    result = 7;
                                }
                            }
                            this.DefaultFormatPairs.Add(key, argumentFormatInfos);
                        }
                        else if ( allLines[i][0] == '[')
                        {
                            break;
                        }
                    }
                    --i;
                }
                else if (allLines[i].Contains("[Operand Delimited Bits]"))
                {
                    ++i;
                    for (; i < allLines.Length; i++)
                    {
                        if (string.IsNullOrWhiteSpace(allLines[i])) continue;

                        if (allLines[i].StartsWith("["))
                        {
                            break;
                        }

                        // Expected line: key, hex mask, hex result, e.g. "A 0xF000 0x1000".
                        // Dropping empty tokens lets runs of spaces separate fields.
                        var tokens = allLines[i].Split(' ');
                        tokens = tokens.Where(token => !string.IsNullOrEmpty(token)).ToArray();
                        if (tokens.Length != 3)
                        {
                            result = 7;
                            Logger.WriteLog("Read Rtx file ", String.Format("Delimited Bit format is invalid : line{0},{1}", i, allLines[i]), 2);
                            continue;
                        }
                        int operand = 0;
                        int bittoken = 0;
                        // Both numbers need the "0x" prefix; a line failing this is skipped
                        // without flagging 7.
                        if ( tokens[1].StartsWith("0x") == true && int.TryParse(tokens[1].Substring(2),NumberStyles.HexNumber, null, out operand) &&
                             tokens[2].StartsWith("0x") == true && int.TryParse(tokens[2].Substring(2), NumberStyles.HexNumber, null, out bittoken))
                        {
                            var delimetedBitItem = new OperandDelimetedItem(operand, bittoken);
                            DelimitedBitPairs.Add(tokens[0], delimetedBitItem);
                        }
                    }
                    --i;
                }
                else if (allLines[i].Contains("[Command Type]"))
                {
                    ++i;
                    for (; i < allLines.Length; ++i)
                    {
                        if (string.IsNullOrWhiteSpace(allLines[i]) || allLines[i].StartsWith("/*") ) continue;

                        if (allLines[i][0] == '[')
                        {
                            break;
                        }

                        //Parse command type text
                        EmdCommandFormat commandInfo = this.ParseEmdCommandFormat(allLines[i]);
                        // A line that fails to parse, or reuses an existing name or number, is
                        // logged and flagged 7; the first definition stays.
                        if (commandInfo == null)
                        {
                            result = 7;
                            Logger.WriteLog("Read Rtx file ", String.Format("Command format is invalid : line{0},{1}", i, allLines[i]), 2);
                        }
                        else if (!StringToFormat.ContainsKey(commandInfo.CommandName) && !NumberToFormat.ContainsKey(commandInfo.CmdNo))
                        {
                            StringToFormat.Add(commandInfo.CommandName, commandInfo);
                            NumberToFormat.Add(commandInfo.CmdNo, commandInfo);
                        }
                        else //duplicated!!
                        {
                            result = 7;
                            Logger.WriteLog("Read Rtx file", string.Format("Command is duplicated : {0} {1}", commandInfo.CmdNo, commandInfo.CommandName), 2);
                        }
                    }
                    --i;
                }
                else if (allLines[i].Contains("[Go Point]"))
                {
                    ++i;
                    for (; i < allLines.Length; ++i)
                    {
                        if (string.IsNullOrWhiteSpace(allLines[i]) || allLines[i].StartsWith("/*")) continue;
                        if (allLines[i][0] == '[')
                        {
                            break;
                        }

                        // Go Point lines use the command syntax. One is accepted only when its
                        // name and number both resolve to the same command from [Command Type].
                        EmdCommandFormat commandInfo = this.ParseEmdCommandFormat(allLines[i]);
                        if (commandInfo == null) // Format is invaild
                        {
                            result = 7;
                        }
                        else
                        {
                            EmdCommandFormat commandInTypeTextInfo;
                            if (StringToFormat.TryGetValue(commandInfo.CommandName, out commandInTypeTextInfo) )
                            {
                                EmdCommandFormat commandInTypeNumberInfo;
                                if ( NumberToFormat.TryGetValue(commandInfo.CmdNo, out commandInTypeNumberInfo) )
                                {
                                    if (commandInTypeNumberInfo == commandInTypeTextInfo)
                                    {
                                        GoPointItems.Add(commandInfo.CommandName, commandInfo);
                                    }
                                    else
                                    {
                                        result = 7;
                                        Logger.WriteLog("Read Rtx file ", String.Format("Go Point is invalid : line{0},{1}", i, allLines[i]), 2);
                                    }

                                }
                                else
                                {
                                    result = 7;
                                    Logger.WriteLog("Read Rtx file ", String.Format("Go Point is invalid : line{0},{1}", i, allLines[i]), 2);
                                }
                            }
                            else
                            {
                                result = 7;
                                Logger.WriteLog("Read Rtx file ", String.Format("Go Point is invalid : line{0},{1}", i, allLines[i]), 2);
                            }
                        }
                    }
                    --i;
                }
                else if (allLines[i].Contains("[Font Property]"))
                {
                    ++i;
                    for (; i < allLines.Length; ++i)
                    {
                        if (allLines[i].StartsWith("/*") || string.IsNullOrWhiteSpace(allLines[i])) continue;

                        // Line form: command number, then any tokens, with the last token a hex
                        // ARGB color. The while loop below only moves colorTokenIndex to that last
                        // token.
                        var tokens = allLines[i].Split(' ');

                        int commandTypeNumber = 0;
                        int fontColorValue = 0;
                        int colorTokenIndex = 1;
                        // This section has no '[' check: the first line whose first token is not
                        // an integer stops it and flags 7.
                        if (Int32.TryParse(tokens[0], out commandTypeNumber) == false)
                        {
                            result = 7;
                            break;
                        }

                        while (colorTokenIndex < tokens.Length)
                        {
                            ++colorTokenIndex;
                        }
                        colorTokenIndex--;
                        // Hex without prefix, bytes as AARRGGBB: "FF00FF00" gives alpha 255, red
                        // 0, green 255, blue 0. Values above 7FFFFFFF parse as negative ints, and
                        // the masks still extract each byte.
                        if (int.TryParse(tokens[colorTokenIndex], NumberStyles.HexNumber, null, out fontColorValue))
                        {
                            if (NumberToFormat.ContainsKey(commandTypeNumber))
                            {

                                NumberToFormat[commandTypeNumber].FontColor =
                                    Color.FromArgb((fontColorValue >> 24) & 0xff, (fontColorValue >> 16) & 0xff, (fontColorValue >> 8) & 0xff, fontColorValue & 0x000000ff);

                            }
                            else
                            {
                                result = 7;
                                Logger.WriteLog("Read Rtx file ", String.Format("Font format is invalid : line{0},{1}", i, allLines[i]), 2);
                            }
                        }
                    }
                    --i;
                }
            }

            // This shared static table is what EmdArgument's conversions read, so they follow the
            // file loaded last.
            AbstractEmdArgument.DelimitedBitPairs = this.DelimitedBitPairs;

            return result;
        }

        /// <summary>
        /// Builds a format character, the number format text and a regex for typed input from one
        /// token. A letter-led token such as "A###" gives Format 'A', NumberFormat "###" and the
        /// pattern ^A\d{0,3}$.
        /// </summary>
        private EmdArgumentFormatInfo ParseEmdArgFormat(string data)
        {
            EmdArgumentFormatInfo result = new EmdArgumentFormatInfo();

            StringBuilder builder = null;
            float floatParseResult;
            int intParseResult;
            if (data[0] != '#' && data[0] != '0' && data[0] != 'c')
            {
                result.Format = data[0];
                result.NumberFormat = data.Substring(1);
                builder = new StringBuilder(String.Format(@"^{0}\d{{0,{1}}}$", data[0], (data.Length - 1).ToString()));
            }

            //#.#
            else if (data[0] == '#' || data[0] == '0')
            {
                // BeforePoint counts the leading run of '#' and '0', and AfterPoint counts the
                // characters after '.'. Example "##0.00": the run is 3 and the rest ".00" parses
                // as a float, so Format is '#' and AfterPoint is 2. The pattern then accepts an
                // optional sign with up to 3 digits, followed either by '.' and up to 2 digits or
                // by nothing.
                result.BeforePoint = 0;
                int i = 1;
                for (; i < data.Length; ++i)
                {
                    if (data[i] != '#' && data[i] != '0')
                    {
                        break;
                    }
                }
                result.BeforePoint = result.BeforePoint + i;


                string restData = data.Substring(i);
                if (restData.Contains('.'))
                {
                    if (float.TryParse(restData, out floatParseResult))
                    {
                        result.Format = '#';
                    }
                    int pointPosition = restData.IndexOf('.');
                    result.AfterPoint = restData.Length - pointPosition - 1;

                }
                else if (i == data.Length ) 
                {
                    // A token made only of '#' and '0' is an integer format.
                    result.Format = '#';
                    result.AfterPoint = 0;
                }
                else if (Int32.TryParse(restData, out intParseResult))
                {
                    result.Format = '#';
                    result.AfterPoint = 0;
                }
                else
                {
                    // Anything else is marked ' ', which ReadRtxFile rejects for variable formats.
                    result.Format = ' ';
                }

                result.NumberFormat = data;

                if (result.AfterPoint == 0)
                {
                    builder = new StringBuilder(@"^[\+\-]{0,1}[\d]{0," + result.BeforePoint.ToString() + "}$");
                }
                else
                {
                    builder = new StringBuilder(@"^[\+\-]{0,1}[\d]{0," + result.BeforePoint.ToString() + @"}\.{1}\d{0," + result.AfterPoint.ToString() + "}$");
                    builder.Append(string.Format(@"|^[\+\-]{{0,1}}[\d]{{0,{0}}}$",result.BeforePoint));

                }
            }
            else if (data.StartsWith("c"))
            {
                // "c8" gives Format 'c' with AfterPoint 8 as the length limit, and a pattern of up
                // to 8 letters, digits or whitespace.
                if (int.TryParse(data.Substring(1, data.Length - 1), out intParseResult))
                {
                    result.Format = 'c';
                    result.AfterPoint = intParseResult;
                }
                else
                {
                    result.Format = ' ';
                }
                builder = new StringBuilder(@"^[0-9a-zA-Z\s]{0," + intParseResult.ToString() + "}$");
            }
            else
            {
                result.Format = ' ';
            }
            result.Expression = new Regex(builder.ToString());
            return result;
        }

        /// <summary>
        /// Number and Name run once per line, then ArgCount, UiFormat and DataFormat repeat for
        /// each argument group.
        /// </summary>
        enum CommandParseStep
        {
            Number,
            Name,
            ArgCount,
            UiFormat,
            DataFormat,
        };
        /// <summary>
        /// Each member carries its section header text as a Description attribute.
        /// </summary>
        enum RtxFileSection
        {
            [System.ComponentModel.Description("[Define Variable $0 to $9]")]
            DefineVariable,

            [System.ComponentModel.Description("[Operand Delimited Bits]")]
            OperandDelimited,

            [System.ComponentModel.Description("[Command Type]")]
            CommandType,

            [System.ComponentModel.Description("[Go Point]")]
            GoPrint,

            [System.ComponentModel.Description("[Font Property]")]
            FontProperty,

            None = 10,
        };
        /// <summary>
        /// Line form: number, quoted name, then groups of count, display format and controller
        /// format. Example: 10 "Move Cord" 2 ##0.00 ##0.000 1 {On|Off} {1|0} gives command 10 named
        /// Move Cord with two numeric arguments and one combo. Returns null on a bad number or
        /// count, or a format that cannot be resolved.
        /// </summary>
        private EmdCommandFormat ParseEmdCommandFormat(string data)
        {
            var tokens = data.Split(' ');
            EmdCommandFormat commandformat = null;
            EmdArgument tempEmdArgument = null;
            EmdComboArgument tempEmdComboArgument = null ;


            int nArgCount = 0;
            int nExcuteNo = 0;
            CommandParseStep step = CommandParseStep.Number;

            for (int i = 0; i < tokens.Length; ++i)
            {
                // Runs of spaces give empty tokens, which are skipped without advancing the step.
                if (string.IsNullOrWhiteSpace(tokens[i])) continue;
                switch (step)
                {
                    case CommandParseStep.Number:              //EmO
                        if (int.TryParse(tokens[i], out nExcuteNo))
                        {
                            commandformat = new EmdCommandFormat(nExcuteNo);
                            step = CommandParseStep.Name;
                        }
                        else
                        {
                            Logger.WriteLog("ParseEmdCommandFormat", "Number format is invalid : " + tokens[i] , 2);
                            return null;
                        }
                        break;
                    case CommandParseStep.Name:                //"MoveCord"
                        // If there is a blank command name, Split is divided. Redo this.
                        StringBuilder builder = new StringBuilder(tokens[i]);
                        // A name token without its closing quote is joined with the following
                        // tokens until one ends in '"', then all quotes are stripped: "Move and
                        // Cord" give Move Cord. A one-character token, such as a lone quote, also
                        // starts a join.
                        if (tokens[i].Length == 1 || !tokens[i].EndsWith("\""))
                        {
                            
                            int startToken = i++; // step name 
                            for (; i < tokens.Length; ++i)
                            {
                                builder.Append(" ").Append(tokens[i]);
                                if (tokens[i].EndsWith("\"") && startToken != i)
                                {
                                    break;
                                }
                            }
                        }

                        commandformat.CommandName = builder.Replace("\"", "").ToString();

                        step = CommandParseStep.ArgCount;
                        break;
                   
                    case CommandParseStep.ArgCount:            // 2
                        if (int.TryParse(tokens[i], out nArgCount))
                        {
                            step = CommandParseStep.UiFormat;
                            // A count of 0 returns the command at once, ignoring any later tokens.
                            if (nArgCount == 0)
                            {
                                return commandformat;
                            }
                        }
                        else
                        {
                            Logger.WriteLog("ParseEmdCommandFormat", "Arg count is invalid : " + tokens[i], 2);
                            return null;
                        }
                        break;

                    case CommandParseStep.UiFormat:            // {Activate | Deactivate}

                        // A '$' name takes that variable's format list, which must already be in
                        // DefaultFormatPairs; an unknown name fails the line.
                        if (tokens[i][0] == '$')
                        {
                            tempEmdArgument = new EmdArgument();
                            DefaultFormatPairs.TryGetValue(tokens[i], out List<EmdArgumentFormatInfo> FormatInfo);

                            if (FormatInfo == null)
                            {
                                return null;
                            }
                            tempEmdArgument.DisplayFormatList.AddRange(FormatInfo);
                        }
                        else if (tokens[i][0] == '{')
                        {
                            tempEmdComboArgument = new EmdComboArgument();
                            // The braces are removed and '|' separates the texts, so {On|Off}
                            // gives On and Off.
                            string[] ComboItem = tokens[i].Substring(1).TrimEnd('}').Split('|');
                            if (ComboItem.Length > 0)
                            {
                                if (step == CommandParseStep.UiFormat)
                                {
                                    tempEmdComboArgument.ItemTexts = ComboItem;
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            EmdArgumentFormatInfo ArgFormatInfo = ParseEmdArgFormat(tokens[i]);
                            if (ArgFormatInfo == null)
                            {
                                return null;
                            }
                            tempEmdArgument = new EmdArgument();
                            tempEmdArgument.DisplayFormatList.Add(ArgFormatInfo);
                        }

                        // The next token is read as this group's controller format.
                        step = CommandParseStep.DataFormat;
                        break;
                    case CommandParseStep.DataFormat:          //{0 | 1}

                        if (tokens[i][0] == '$')
                        {
                            if (tempEmdArgument == null)
                            {
                                return null;
                            }

                            DefaultFormatPairs.TryGetValue(tokens[i], out List<EmdArgumentFormatInfo> tempFormatInfo);
                            if (tempFormatInfo == null)
                            {
                                return null;
                            }
                            tempEmdArgument.ControllerFormatList.AddRange(tempFormatInfo);
                            // The one converter is added nArgCount times, so those positions share
                            // it. tempEmdArgument is then cleared so the next group builds its
                            // own.
                            for (int j = 0; j < nArgCount; ++j)
                            {
                                commandformat.Arguments.Add(tempEmdArgument);
                            }
                            tempEmdArgument = null;
                        }
                        else if (tokens[i][0] == '{')
                        {
                            if (tempEmdComboArgument == null)
                            {
                                return null;
                            }
                            string[] ComboItem = tokens[i].Substring(1).TrimEnd('}').Split('|');
                            if (ComboItem.Length > 0)
                            {
                                tempEmdComboArgument.ItemValues = new int[ComboItem.Length];
                                for (int j = 0; j < ComboItem.Length; j++)
                                {
                                    // Every value must parse as an int, and the value count must
                                    // equal the text count, so ItemValues[i] pairs with
                                    // ItemTexts[i].
                                    if (!int.TryParse(ComboItem[j], out tempEmdComboArgument.ItemValues[j]))
                                    {
                                        return null;
                                    }
                                }

                                if (tempEmdComboArgument.ItemValues.Length != tempEmdComboArgument.ItemTexts.Length)
                                {
                                    return null;
                                }

                                for (int j = 0; j < nArgCount; ++j)
                                {
                                    commandformat.Arguments.Add(tempEmdComboArgument);
                                }
                            }
                        }
                        else
                        {
                            // A plain controller format needs an EmdArgument already built from a
                            // display format; otherwise the line fails.
                            if (tempEmdArgument == null)
                            {
                                return null;
                            }
                            EmdArgumentFormatInfo FormatInfo = ParseEmdArgFormat(tokens[i]);

                            if (FormatInfo == null)
                            {
                                return null;
                            }

                            tempEmdArgument.ControllerFormatList.Add(FormatInfo);
                            for (int j = 0; j < nArgCount; ++j)
                            {
                                commandformat.Arguments.Add(tempEmdArgument);
                            }
                        }

                        // Returns to ArgCount for the next group.
                        step = CommandParseStep.ArgCount;

                        break;
                }
            }


            // Reached when the tokens run out; a line ending mid-group returns the command with
            // only its completed groups.
            return commandformat;
        }

    }

}
