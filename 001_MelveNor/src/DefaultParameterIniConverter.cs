/*
 * Maps parameter numbers to INI section titles, and section titles to INI key names. It also reads
 * one value that those tables leave out. GetIniAppName turns a number into a title. GetIniKey
 * looks up the key table, which is keyed by title, so it finds an entry only when given a title
 * such as "Axis No". Both return null when the entry is absent. Parameter 112 has no title entry,
 * and GetOtherForamtData reads it directly from its own section.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace MelveNor
{
    public class DefaultParameterIniConverter
    {
        /// <summary>
        /// Keys are parameter numbers as strings, including dotted forms like "21.3". Lookups are
        /// exact string matches, so "21" and "21.0" are distinct keys.
        /// </summary>
        private Dictionary<string, string> ParameterTitle = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by section title rather than parameter number. Titles not listed here have no key
        /// entry.
        /// </summary>
        private Dictionary<string, string> ParameterKey = new Dictionary<string, string>();

        public DefaultParameterIniConverter()
        {
            this.ParameterTitle.Clear();
            // Dictionary.Add throws ArgumentException on a duplicate key, so each number below
            // must appear only once.
            this.ParameterTitle.Add("1", "Axis No");
            this.ParameterTitle.Add("2", "Axis Name");
            this.ParameterTitle.Add("3", "Motor Port");
            this.ParameterTitle.Add("4", "Parallel Axis");
            this.ParameterTitle.Add("11", "Origin Position");
            this.ParameterTitle.Add("12", "Stored Stroke Limit(+)");
            this.ParameterTitle.Add("13", "Stored Stroke Limit(-)");
            this.ParameterTitle.Add("14", "Axis Reset Area");
            this.ParameterTitle.Add("21.4", "- Limit Point Property");
            this.ParameterTitle.Add("21.3", "+ Limit Point Property");
            this.ParameterTitle.Add("21.2", "Origin Point Property");
            this.ParameterTitle.Add("21.1", "Origin Enable");
            this.ParameterTitle.Add("21.0", "Origin Direction");
            this.ParameterTitle.Add("22.1", "G90/G91");
            this.ParameterTitle.Add("22.0", "G01/G00");
            this.ParameterTitle.Add("23.2","Rapid Override");
            this.ParameterTitle.Add("23.1", "Override");
            this.ParameterTitle.Add("23.0", "Operation Panel");
            this.ParameterTitle.Add("24", "Limit Switch");
            this.ParameterTitle.Add("25", "Dog Switch");
            this.ParameterTitle.Add("26.2", "Check Servo Alarm");
            this.ParameterTitle.Add("26.1", "Check Servo Ready");
            this.ParameterTitle.Add("26.0", "Use Brake");
            this.ParameterTitle.Add("27", "Delay Time Servo Ready");
            this.ParameterTitle.Add("31", "DryRun Feed");
            this.ParameterTitle.Add("32", "Max Feed");
            this.ParameterTitle.Add("33", "Max Cut Feed");
            this.ParameterTitle.Add("34", "Cut Feed");
            this.ParameterTitle.Add("35", "Max JOG Feed");
            this.ParameterTitle.Add("36", "JOG Feed");
            this.ParameterTitle.Add("37", "Origin Feed 1");
            this.ParameterTitle.Add("38", "Origin Feed 2");
            this.ParameterTitle.Add("41", "Rapid Accelation");
            this.ParameterTitle.Add("42", "Cut Accelation");
            this.ParameterTitle.Add("43", "JOG Accelation");
            this.ParameterTitle.Add("44", "Origin Accelation");
            this.ParameterTitle.Add("45", "MPG Accelation");
            this.ParameterTitle.Add("51", "Spindle Port");
            this.ParameterTitle.Add("52", "Spindle 10V");
            this.ParameterTitle.Add("53", "Spindle Pulse");
            this.ParameterTitle.Add("61", "Rotation Pulse");
            this.ParameterTitle.Add("62", "Rotation Distance");
            this.ParameterTitle.Add("63", "Motor Gain");
            this.ParameterTitle.Add("64", "Motor Direction");
            this.ParameterTitle.Add("71", "Position Error");
            this.ParameterTitle.Add("81.1", "Max Pulse Out Rate");
            this.ParameterTitle.Add("81.0", "Pulse Out Method");
            this.ParameterTitle.Add("82","Ref Pulse Break");
            this.ParameterTitle.Add("110", "Reserved 1");
            this.ParameterTitle.Add("111", "Reserved 2");
            // 112 is absent from this table. GetOtherForamtData reads its "Reserved 3" section
            // directly instead.
            this.ParameterTitle.Add("113", "Reserved 4");
            this.ParameterTitle.Add("114", "Reserved 5");
            this.ParameterTitle.Add("115", "Reserved 6");
            this.ParameterTitle.Add("116", "Reserved 7");
            this.ParameterTitle.Add("117", "Reserved 8");
            this.ParameterTitle.Add("118", "Reserved 9");
            this.ParameterTitle.Add("119", "Reserved 10");

            this.InitParameterKey();
        }

        /// <summary>
        /// Counts the trailing zero bits of mask by shifting right until the lowest bit is set. For
        /// example, mask 0x30 shifts four times and returns 4. The mask must be nonzero, since the
        /// loop stops only at a set bit.
        /// </summary>
        public int GetShift(int mask)
        {
            var shift = 0;
            while ((mask & 0x01) == 0)
            {
                shift++;
                mask >>= 1;
            }

            return shift;
        }

        public string GetIniAppName(string paramNo)
        {
            // Returns null for an unlisted number rather than throwing, so callers must check for
            // null.
            if (ParameterTitle.ContainsKey(paramNo))
            {
                return ParameterTitle[paramNo];
            }
            return null;
        }

        public string GetIniKey(string paramNo)
        {
            if (this.ParameterKey.ContainsKey(paramNo))
            {
                return this.ParameterKey[paramNo];
            }
            return null;
        }

        /// <summary>
        /// For parameter 112 only, reads the key "Axis" plus the axis number from the "Reserved 3"
        /// section of the file at filePath combined with fileName. Any other number is logged and
        /// returns 0.
        /// </summary>
        public int GetOtherForamtData(int paramNo, int axis, string filePath, string fileName)
        {
            int value = 0;
            // Its capacity is passed as the buffer size, so the value text that is read is limited
            // to it.
            StringBuilder data = new StringBuilder(32);
            var filePathName = System.IO.Path.Combine(filePath, fileName);

            if(paramNo == 112)
            {
                var length = Ini.GetPrivateProfileString("Reserved 3", "Axis" + axis.ToString(), "0", data, data.Capacity, filePathName);
                // A returned length of 0 is treated as a missing entry and yields 0.
                if(length == 0)
                {
                    Logger.WriteLog("DefaultParameterIniConverter", "Reserved 3 not exist", 3);
                    return value;
                }
                // On a parse failure, TryParse sets value to 0, and that 0 is returned.
                if(!int.TryParse(data.ToString(), out value))
                {
                    Logger.WriteLog("DefaultParameterIniConverter", "Reserved 3 invalid value Axis" + axis.ToString(), 3);
                }
            }
            else
            {
                Logger.WriteLog("DefaultParameterIniConverter", "invalid parameter " + paramNo.ToString(), 3);
            }
            return value;
        }

        /// <summary>
        /// Several titles share the key names "State", "Axis" or "Value". These keys must match the
        /// title strings in ParameterTitle exactly.
        /// </summary>
        private void InitParameterKey()
        {
            this.ParameterKey.Clear();
            this.ParameterKey.Add("Axis No", "No");
            this.ParameterKey.Add("G90/G91", "State");
            this.ParameterKey.Add("G01/G00", "State");
            this.ParameterKey.Add("Rapid Override", "State");
            this.ParameterKey.Add("Override", "State");
            this.ParameterKey.Add("Operation Panel", "State");
            this.ParameterKey.Add("Delay Time Servo Ready", "Delay Time");
            this.ParameterKey.Add("DryRun Feed", "Axis");
            this.ParameterKey.Add("Max Cut Feed", "Axis");
            this.ParameterKey.Add("Cut Accelation", "Axis");
            this.ParameterKey.Add("Cut Feed", "Axis");
            this.ParameterKey.Add("MPG Accelation", "Axis0");
            this.ParameterKey.Add("Spindle Port", "Value");
            this.ParameterKey.Add("Spindle 10V", "Value");
            this.ParameterKey.Add("Spindle Pulse", "Value");
        }
    }
}
