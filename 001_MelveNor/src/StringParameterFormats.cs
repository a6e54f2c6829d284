/*
 * Looks up the name and length definition of each string parameter by its parameter number.
 */
using System.Collections.Generic;

namespace MelveNor
{
    public class StringParameterFormats
    {

        Dictionary<int, StringParameterInfo> _parameterInfo = new Dictionary<int, StringParameterInfo>();

        public void AddParameterInfo(StringParameterInfo paramInfo)
        {
            // Dictionary.Add throws ArgumentException if a definition with the same Number was
            // already added.
            _parameterInfo.Add(paramInfo.Number, paramInfo);
        }

        public StringParameterInfo this[int index]
        {
            get
            {
                if (_parameterInfo.ContainsKey(index))
                {
                    return this._parameterInfo[index];
                }
                return null;
            }
        }
    }
}
