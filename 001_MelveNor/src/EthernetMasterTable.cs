/*
 * Extends the base master table with integer IP, port, type and protocol settings, each of whose
 * setters raises the edited flag only when the value actually changes. The protocol and type can
 * also be read and written by display name through the Protocols and Types dictionaries, which map
 * names to codes. MasterTableList.Add assigns these dictionaries, so every Ethernet table in a
 * list shares the list's two instances. Name lookups that fail are logged instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveNor
{
    public class EthernetMasterTable : MasterTable
    {
        protected int _ip;
        protected int _port;
        protected int _type;
        protected int _protocol;

        /// <summary>
        /// Protocol 
        /// </summary>
        public int Protocol
        {
            get { return _protocol; }
            set
            {
                if (_protocol != value)
                {
                    _protocol = value;
                    IsEdited = true;
                }

            }
        }

        public int Ip
        {
            get { return _ip; }
            set
            {
                if (_ip != value)
                {
                    _ip = value;
                    IsEdited = true;
                }
            }
        }

        public int Port
        {
            get { return _port; }
            set
            {
                if (_port != value)
                {
                    _port = value;
                    IsEdited = true;
                }
            }
        }

        public int Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    IsEdited = true;
                }
            }
        }


        public string ProtocolName
        {
            get
            {
                // Reverse lookup: scans for the first name whose code equals the stored protocol,
                // so if two names share a code the one enumerated first is returned. When no name
                // matches, the first key is returned as a fallback, which needs Protocols to hold
                // at least one entry.
                if (Protocols.ContainsValue(_protocol))
                {
                    return Protocols.First(item => item.Value == _protocol).Key;
                }
                else
                {
                    Logger.WriteLog("PlcParameter master table get protocol name", "Can not find Protocol" + Protocol, 2);
                    return Protocols.Keys.ToArray()[0];
                }

            }
            set
            {
                // Unknown names leave the protocol unchanged. A known name marks the table edited
                // even when it maps to the code already stored, unlike the Protocol setter.
                if (Protocols.ContainsKey(value))
                {
                    this._isEdited = true;

                    _protocol = Protocols[value];
                }
                else
                {
                    Logger.WriteLog("PlcParameter master table set protocol name", "Can not find Protocol" + value, 2);
                }
            }
        }
        public string TypeName
        {
            get
            {
                // Same reverse lookup and first-key fallback as ProtocolName, over the Types
                // dictionary.
                if (Types.ContainsValue(_type))
                {
                    return Types.First(item => item.Value == Type).Key;
                }
                else
                {
                    Logger.WriteLog("PlcParameter master table get Type name", "Can not find Type " + Type, 2);
                    return Types.Keys.ToArray()[0];
                }

            }
            set
            {
                if (Types.ContainsKey(value))
                {
                    this._isEdited = true;
                    _type = Types[value];
                }
                else
                {
                    Logger.WriteLog("PlcParameter master table set type name", "Can not find type:" + value, 2);
                }
            }
        }

        /// <summary>
        /// Left null by the constructor; the name properties dereference it, and
        /// MasterTableList.Add assigns it for tables added to a list.
        /// </summary>
        public Dictionary<string, int> Protocols { get; set; }

        public Dictionary<string, int> Types { get; set; }

        public EthernetMasterTable(int number) : base(number)
        { }
    }
}
