/*
 * Maps an argument's integer value to one of a fixed set of texts and back, through parallel
 * ItemValues and ItemTexts arrays that EmdProgramFormat fills from a command's two brace lists.
 */
using System;

namespace MelveNor
{
    public class EmdComboArgument : AbstractEmdArgument
    {
        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Properties ---------------------------------------------------------------------------*/

        public int[] ItemValues;

        public string[] ItemTexts { get; set; }

        ///////////////////////////////////////////////////////////////////////////////////////////
        /* Public method  -----------------------------------------------------------------------*/
        public override string DataToString(int data, bool isDisplay)
        {
            string result = string.Empty;

            try
            {
                // An unknown value gives index -1, which throws on ItemTexts; the catch logs it
                // and the empty string is returned.
                int iIndex = Array.IndexOf(ItemValues, data);
                result = ItemTexts[iIndex];
            }
            catch (Exception e)
            {
                Logger.WriteLog(String.Format("Emd commad combo type : {0}", data), "Failed to convert data to string : " + e.Message, 2);
            }

            return result;
        }

        public override int StringToInt(string data, bool isDisplay)
        {
            int result = 0;

            // Matching is exact and case-sensitive; unknown text is logged and returns 0.
            int index = Array.IndexOf(ItemTexts, data);
            if (index >= 0)
            {
                result = ItemValues[index];
            }
            else
            {
                Logger.WriteLog("EmdComboArgument convert string to int", "Failed to convert data " + data, 2);
            }

            return result;
        }
    }
}
