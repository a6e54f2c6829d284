/*
 * Holds the common settings of one numbered master table (node address, remote and local point
 * names, apply and continuous-read flags, and a length) and tracks whether any of them changed.
 * Each setter compares against the stored value and sets the shared _isEdited flag only on a real
 * change, so assigning the same value leaves the table clean. The flag stays set until a caller
 * clears it through IsEdited, and subclasses such as EthernetMasterTable write the same protected
 * flag.
 */
using System;

namespace MelveNor
{
    /// <summary>
    /// Master Table
    /// </summary>
    public class MasterTable
    {
        /// <summary>
        /// Master table number 
        /// </summary>
        public int Number { get; protected set; }

        /// <summary>
        /// Node address 
        /// </summary>
        public int NodeAddr
        {
            get { return _nodeAddr; }
            set
            {
                if (this._nodeAddr != value)
                {
                    this._nodeAddr = value;
                    this._isEdited = true;
                }
            }
        }

        /// <summary>
        /// Remote point 
        /// </summary>
        public string RemotePoint
        {
            get { return _remotePoint; }
            set
            {
                // String.Equals compares by value, so reassigning equal text does not mark the
                // table edited; both point fields start as String.Empty so the first comparison
                // has a non-null receiver.
                if (!_remotePoint.Equals(value))
                {
                    this._isEdited = true;
                    _remotePoint = value;
                }
            }
        }

        /// <summary>
        /// Local point 
        /// </summary>
        public string LocalPoint
        {
            get { return _localPoint; }
            set
            {
                if (!_localPoint.Equals(value))
                {
                    this._isEdited = true;
                    _localPoint = value;
                }
            }
        }

        /// <summary>
        /// Apply 
        /// </summary>
        public bool Apply
        {
            get { return _apply; }
            set
            {
                if (_apply != value)
                {
                    _apply = value;
                    this._isEdited = true;
                }
            }
        }

        /// <summary>
        /// Continuous read flag 
        /// </summary>
        public bool IsRead
        {
            get { return _isRead; }
            set
            {
                if (_isRead != value)
                {
                    _isRead = value;
                    this._isEdited = true;
                }
            }
        }

        /// <summary>
        /// Length 
        /// </summary>
        public int Length
        {
            get { return _length; }
            set
            {
                if (_length != value)
                {
                    _length = value;
                    this._isEdited = true;
                }
            }
        }

        /// <summary>
        /// The setter assigns without comparing, so setting false clears the dirty state;
        /// MasterTableList.IsEdited does this for every table it holds.
        /// </summary>
        public bool IsEdited
        {
            get
            {
                return _isEdited;
            }
            set
            {
                _isEdited = value;
            }
        }

        protected string _localPoint = String.Empty;
        protected string _remotePoint = String.Empty;

        protected bool _isEdited = false;


        protected int _length = 0;
        protected bool _apply = false;
        protected bool _isRead = false;
        protected int _nodeAddr = 0;

        /// <summary>
        /// Number is fixed here and only derived classes can change it afterwards.
        /// </summary>
        public MasterTable(int number)
        {
            this.Number = number;
        }

    }
}
