/*
 * Converts between the integer value a command argument carries and the text shown or typed for
 * it. It uses two format lists, one for display and one for the controller, which EmdProgramFormat
 * fills when it parses a command line. DataToString and StringToInt pick an encoding: a prefix
 * character whose marker bits come from the shared DelimitedBitPairs table, a fixed-point number,
 * a plain prefixed integer, or up to four ASCII characters packed into the int. ContainsFormat
 * drives that choice, and IsValid checks typed text against each display format's regular
 * expression.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;

namespace MelveNor
{
    public class EmdArgument : AbstractEmdArgument
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Properties ---------------------------------------------------------------------------*/
        public List<EmdArgumentFormatInfo> ControllerFormatList { get; } = new List<EmdArgumentFormatInfo>();
        public List<EmdArgumentFormatInfo> DisplayFormatList    { get; } = new List<EmdArgumentFormatInfo>();

        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Public method  -----------------------------------------------------------------------*/
        public bool ContainsFormat(char format, bool isDisplayFormat = true)
        {
            if (isDisplayFormat)
            {
                foreach (var format_item in this.DisplayFormatList)
                {
                    if (format_item.Format == format)
                    {
                        return true;
                    }

                    if (format == '#' && format_item.NumberFormat.Contains("###"))
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (var format_item in this.ControllerFormatList)
                {
                    if (format_item.Format == format)
                    {
                        return true;
                    }
                    if (format == '#' && format_item.NumberFormat.Contains("###"))
                    {
                        return true;
                    }

                }
            }

            return false;
        }
        /// <summary>
        /// Delimited-bit prefixes are tried first and return on the first match. Otherwise a '#'
        /// display format gives a scaled decimal, a single non-'c' format gives prefix plus
        /// integer, and 'c' unpacks characters. isDisplay is not read.
        /// </summary>
        public override string DataToString(int data, bool isDisplay)
        {
            string result = string.Empty;
            double fData = data;
            string format = "{0}";
            EmdArgumentFormatInfo number_Display_Formater = null;
            EmdArgumentFormatInfo number_Control_Formater = null;
            // Example: with pair A = (0xF000, 0x1000) and data 0x1005, the mask test gives 0x1000,
            // so the bits are cleared to leave 5. NumberFormat "###" then builds "A{0:###0}",
            // giving "A5".
            if (this.ContainsFormat('#'))
            {
                for (int i = 0; i < this.DisplayFormatList.Count; i++)
                {
                    if (this.ControllerFormatList[i].Format == '#')
                    {
                        number_Control_Formater = this.ControllerFormatList[i];
                    }

                    if (this.DisplayFormatList[i].Format == '#')
                    {
                        number_Display_Formater = this.DisplayFormatList[i];
                    }
                    else if (DelimitedBitPairs.ContainsKey(this.DisplayFormatList[i].Format.ToString()))
                    {
                        OperandDelimetedItem info = DelimitedBitPairs[this.DisplayFormatList[i].Format.ToString()];
                        if ((data & info.Operand) == info.Result)
                        {
                            // XOR clears the marker bits, which the test above proved are set,
                            // leaving only the number part.
                            data ^= info.Result;
                            // A NumberFormat with no '0' prints nothing for zero, so a trailing
                            // '0' is appended to force at least one digit.
                            if (this.DisplayFormatList[i].NumberFormat.Contains("0"))
                            {
                                format = string.Format("{0}{{0:{1}}}", this.DisplayFormatList[i].Format, this.DisplayFormatList[i].NumberFormat);
                            }
                            else
                            {
                                format = string.Format("{0}{{0:{1}0}}", this.DisplayFormatList[i].Format, this.DisplayFormatList[i].NumberFormat);
                            }
                            return string.Format(format, data);
                        }
                    }
                }
            }

            if (number_Display_Formater != null)
            {
                // Data 12345 with controller AfterPoint 2 gives 123.45, shown as "123.45" with
                // display "##0.00". A display format without '.' uses "{0:0}", which rounds to a
                // whole number.
                fData = data * Math.Pow(0.1, number_Control_Formater.AfterPoint);
                if (number_Display_Formater.NumberFormat.Contains('.'))
                {
                    format = "{0:" + number_Display_Formater.NumberFormat + "}";
                }
                else
                {
                    format = "{0:0}";
                }
                return string.Format(format, fData);
            }

            // A single prefixed format such as "P###" becomes "P{0:###0}", so 42 shows as "P42".
            if (this.DisplayFormatList.Count == 1 && this.DisplayFormatList[0].Format != 'c')
            {
                if (this.DisplayFormatList[0].NumberFormat.Contains("0"))
                {
                    format = string.Format("{0}{{0:{1}}}", this.DisplayFormatList[0].Format, this.DisplayFormatList[0].NumberFormat);
                }
                else
                {
                    format = string.Format("{0}{{0:{1}0}}", this.DisplayFormatList[0].Format, this.DisplayFormatList[0].NumberFormat);
                }
            }
            else if (this.DisplayFormatList[0].Format == 'c' )
            {
                // The int is read as four big-endian ASCII bytes, and NUL bytes are dropped:
                // 0x00004142 gives bytes 00 00 41 42 and the text "AB".
                byte[] arByte = new byte[sizeof(int)];

                for (int i = 0; i < 4; ++i)
                {
                    arByte[3 - i] = (byte)((data >> (8 * i)) & 0x000000FF);
                }
                return Encoding.ASCII.GetString(arByte).Replace("\0", "");
            }

            // When several display formats exist and none matched above, format is still "{0}" and
            // the plain integer is returned.
            return string.Format(format, data);
        }

        /// <summary>
        /// Inverse of DataToString. Unparsable text is logged and yields 0, since a failed TryParse
        /// also sets its out value to 0.
        /// </summary>
        public override int StringToInt(string data, bool isDisplay)
        {
            int result = 0;
            double number = 0;
            // The last character goes in the lowest byte, so "AB" gives 0x4142. This branch wins
            // whenever any display format is 'c', whatever the text.
            if (this.ContainsFormat('c'))
            {
                byte[] arByte = Encoding.ASCII.GetBytes(data);
                for (int i=0;i<arByte.Length;++i)
                {
                    result += arByte[arByte.Length - i - 1] << (8 * i);
                }
            }
            else if ( '0' <= data[0] && data[0] <= '9' || data[0] == '+' || data[0] == '-')
            {
                // Text starting with a digit or sign is numeric. It is scaled only when both lists
                // have a '#' entry; otherwise it must parse as a plain Int32.
                EmdArgumentFormatInfo number_Display = null;
                EmdArgumentFormatInfo number_Control = null;
                for (int i = 0; i < this.DisplayFormatList.Count; ++i)
                {
                    if (this.DisplayFormatList[i].Format == '#')
                    {
                        number_Display = this.DisplayFormatList[i];
                    }

                    if (this.ControllerFormatList[i].Format == '#')
                    {
                        number_Control = this.ControllerFormatList[i];
                    }
                }

                if ( number_Display != null && number_Control != null )
                {
                    if ( Double.TryParse(data, out  number) )
                    {
                        // "123.45" with AfterPoint 2 gives 12345. Any remaining fraction is
                        // rounded to the nearest integer. Values above int.MaxValue saturate to it.
                        number = number * Math.Pow(10, number_Control.AfterPoint);
                        if ( number > int.MaxValue)
                        {
                            result = Int32.MaxValue;
                        }
                        else
                        {
                            result = (int)Math.Round(number);
                        }
                    }
                    else
                    {
                        Logger.WriteLog("EmdArgument convert string to int", "invalid data" + data, 2);
                    }
                }
                else
                {
                    if (! Int32.TryParse(data, out result) )
                    {
                        Logger.WriteLog("EmdArgument convert string to int", "invalid data" + data, 2);
                    }
                }
            }
            else if ( this.ContainsFormat(data[0], isDisplay) )
            {
                // The prefix is dropped and the rest parsed as the number. In a numeric list the
                // prefix's Result bits are ORed back, so "A5" with pair A = (0xF000, 0x1000) gives
                // 0x1005. Text matching no branch returns 0 without logging.
                if (!Int32.TryParse(data.Substring(1), out result) )
                {
                    Logger.WriteLog("EmdArgument convert string to data", "Failed to convert " + data, 2);
                }

                if (this.ContainsFormat('#', isDisplay))
                {
                    if (DelimitedBitPairs.ContainsKey(data[0].ToString()))
                    {
                        result = result | DelimitedBitPairs[data[0].ToString()].Result;
                    }
                    else
                    {
                        Logger.WriteLog("EmdArgument convert string to data", "Failed to get delimited bit " + data, 2);
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// An empty DisplayFormatList accepts nothing.
        /// </summary>
        public bool IsValid(string data)
        {
            foreach(var item in this.DisplayFormatList)
            {
                if ( item.Expression.IsMatch(data) )
                {
                    return true;
                }
            }
            return false;
        }

    }



}
