/*
 * Groups the named integer attributes of one numbered communication port and reports whether any
 * of them changed. Attributes are added once through the string indexer and looked up by the same
 * key. Edited state works like MasterTableList, latching true when any attribute is edited and
 * clearing all attributes when set to false.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveNor
{
    public class McsComPort
    {
        public int Number { get; private set; }
        public string ComType { get; private set; }

        private bool _isEdited = false;

        private Dictionary<string, PlcIntAttribute> _attributes = new Dictionary<string, PlcIntAttribute>();

        public bool IsEdited
        {
            get
            {
                PlcIntAttribute[] attList = _attributes.Values.ToArray();
                if (_isEdited)
                {
                    return true;
                }
                for (int i = 0; i < attList.Length; i++)
                {
                    if (attList[i].IsEdited)
                    {
                        _isEdited = true;
                        return true;
                    }
                }
                return false;
            }
            set
            {
                _isEdited = value;
                if (!value)
                {
                    foreach (var v in _attributes.Values.ToArray())
                    {
                        v.IsEdited = value;
                    }
                }
            }
        }

        public PlcIntAttribute this[string key]
        {
            get
            {
                // Unknown keys are logged and return null, so callers must check before
                // dereferencing.
                if (_attributes.ContainsKey(key))
                {
                    return _attributes[key];
                }
                else
                {
                    Logger.WriteLog("McsComPort set attribute", key + " does not exist", 2);
                    return null;
                }
            }
            set
            {
                // Assignment only inserts new keys: assigning to an existing key logs and keeps
                // the original attribute, so attributes cannot be replaced through the indexer.
                if (!_attributes.ContainsKey(key))
                {
                    _attributes.Add(key, value);
                }
                else
                {
                    Logger.WriteLog("McsComPort set attribute", value.Name + " already exist", 2);
                }
            }
        }

        public McsComPort(int number, string comType)
        {
            Number = number;
            this.ComType = comType;
        }
    }
}
