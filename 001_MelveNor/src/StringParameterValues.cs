/*
 * Stores the text of a contiguous block of string parameters addressed by parameter number,
 * normalising every value written to at most Length characters in upper case.
 */
namespace MelveNor
{
    public class StringParameterValues
    {
        private string[] _data;
        private int _count;

        public bool IsEdited { get; set; } = false;

        public int Count { get { return _count; } }
        public int StartAddress { get; set; } = 900;
        public int Length { get; private set; } = 16;

        public StringParameterValues(int len, int parameterCount, int startAddr)
        {
            this._count = parameterCount;
            _data = new string[parameterCount];
            this.StartAddress = startAddr;
            this.Length = len;
        }

        /// <summary>
        /// Access to the parameter 
        /// </summary>
        /// <param name="index">parameter number (e.g.900, 901, 902 ...)</param>
        /// <returns></returns>
        public string this[int index]
        {
            get
            {
                // Converts the parameter number to an array slot: with StartAddress 900 and Count
                // 40, numbers 900 to 939 map to slots 0 to 39, and 905 reads slot 5. Numbers
                // outside the block are logged and return null, while slots never written return
                // an empty string.
                index -= StartAddress;
                if (index < 0 || index >= Count)
                {
                    Logger.WriteLog("StringParameter Get value", "Invalid index " + index, 2);
                    return null;
                }

                return _data[index] ?? string.Empty;
            }
            set
            {
                index -= StartAddress;
                if (index < 0 || index >= Count)
                {
                    Logger.WriteLog("StringParameter Set value", "Invalid index " + index, 2);
                    return;
                }

                // Longer text is cut before upper-casing: with Length 16, a 19-character value
                // keeps its first 16 characters. IsEdited is set on every accepted write, even an
                // unchanged value.
                if (value == null)
                {
                    _data[index] = string.Empty;
                }
                else if (value.Length > Length)
                {
                    _data[index] = value.Substring(0, Length).ToUpper();
                }
                else
                {
                    _data[index] = value.ToUpper();
                }
                IsEdited = true;
            }
        }
    }
}
