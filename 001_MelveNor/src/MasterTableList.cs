/*
 * Keeps the master tables of one port in insertion order, together with protocol and type
 * name-to-code dictionaries that it hands to each EthernetMasterTable it accepts. Its edited state
 * combines its own flag with those of its tables: reading reports true once any table is edited,
 * and clearing it clears every table as well.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveNor
{
    public class MasterTableList
    {
        /// <summary>
        /// Port 
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// Ethernet COM protocol 
        /// </summary>
        public Dictionary<string, int> Protocols { get; } = new Dictionary<string, int>();

        public Dictionary<string, int> Types { get; } = new Dictionary<string, int>();


        /// <summary>
        /// Count of Master Table 
        /// </summary>
        public int Count { get { return _masterTables.Count; } }

        private List<MasterTable> _masterTables = new List<MasterTable>();

        private bool _isEdited = false;

        public bool IsEdited
        {
            get
            {
                // Once a table is found edited the list latches its own flag, so later reads
                // return true even if that table's flag is cleared directly; only setting IsEdited
                // to false on the list resets it.
                if (_isEdited)
                {
                    return _isEdited;
                }
                for (int i = 0; i < _masterTables.Count; i++)
                {
                    if (_masterTables[i].IsEdited)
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
                    for (int i = 0; i < _masterTables.Count; i++)
                    {
                        _masterTables[i].IsEdited = false;
                    }
                }
            }
        }

        /// <summary>
        /// return Master Table specified by number
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public MasterTable this[int index]
        {
            get
            {
                // The index is the position in the list, not the table's Number; out-of-range
                // positions are logged and yield null rather than throwing.
                if (index < 0 || index >= _masterTables.Count)
                {
                    Logger.WriteLog("MasterTableList Get Table", "Invalid index " + index, 2);
                    return null;
                }
                return _masterTables[index];
            }
        }


        /// <summary>
        /// Add Master table to list
        /// </summary>
        /// <param name="masterTable"></param>
        public void Add(MasterTable masterTable)
        {
            // The tables receive the list's dictionary instances, so entries added to Protocols or
            // Types later are visible to every Ethernet table already added. A null argument is
            // not added.
            if (masterTable is EthernetMasterTable eth)
            {
                eth.Protocols = this.Protocols;
                eth.Types = this.Types;
            }
            if (masterTable != null)
            {
                _masterTables.Add(masterTable);
            }
        }

        public MasterTableList(int portNo)
        {
            PortNo = portNo;
        }
    }
}
