/*
 * Holds the controller's read and write lock passwords and their lock flags. Each is fetched from
 * an McsProtocol device as a packed word: the low 16 bits are the password and bit 16 is the lock
 * flag. Set and unlock calls write both passwords together, keeping the untouched one, then
 * re-read from the controller so _data and _lockData match it; failures are logged and then
 * thrown. UpdateStatus copies the flags into PasswordItems, a two-row bindable list in Read, Write
 * order.
 */
using System.ComponentModel;

namespace MelveNor
{
    public class McsPassword
    {
        #region [ Public ]
        #region [ variable ]
        public static int MasterPassword
        {
            get
            {
                // The value is derived from today's date: month*100+day, times 3.14, rounded. On
                // March 14, monthDay is 314 and 3.14*314 = 985.96, which rounds to 986.
                int monthDay = System.DateTime.Today.Month * 100 + System.DateTime.Today.Day;
                return (int)System.Math.Round(3.14 * monthDay);
            }
        }
        public int ReadPassword
        {
            get
            {
                // Keeps only the low 16 bits, so the result is always 0–65535.
                return _data[0] & 0x0000ffff;
            }
            set
            {
                // Masks on write too, so 0x12345 is stored as 0x2345.
                _data[0] = value & 0x0000ffff;
            }
        }
        public int WritePassword
        {
            get
            {
                return _data[1] & 0x0000ffff;
            }
            set
            {
                _data[1] = value & 0x0000ffff;
            }
        }
        public McsPasswordStatus ReadLock
        {
            get
            {
                return _lockData[0];
            }
            // Only this class or derived classes can change the read lock flag; WriteLock's setter
            // is public.
            protected set
            {
                if (_lockData[0] != value)
                {
                    _lockData[0] = value;
                }
            }
        }
        public McsPasswordStatus WriteLock
        {
            get
            {
                return _lockData[1];
            }
            set
            {
                if (_lockData[1] != value)
                {
                    _lockData[1] = value;
                }
            }
        }
        /// <summary>
        /// Row 0 is Read and row 1 is Write, matching the McsPasswordType values; UpdateStatus
        /// depends on this order.
        /// </summary>
        public BindingList<McsPasswordItem> PasswordItems = new BindingList<McsPasswordItem>();

        #endregion
        #region [ enum ]
        public enum McsPasswordStatus
        {
            Not = 0,
            Locked = 0x01
        }
        public enum McsPasswordType
        {
            Read = 0,
            Write
        }
        #endregion
        #endregion

        #region [ Protected & Private ]
        #region [ Class ]
        public class McsPasswordItem : INotifyPropertyChanged
        {
            public McsPasswordType _type { get; protected set; }
            public string Type
            {
                get
                {
                    if(_type == McsPasswordType.Read)
                    {
                        return MultiLanguage.Read;
                    }
                    return MultiLanguage.Write;
                }
            }
            public string LockStatus
            {
                get { return _lockStatus; }
                // Raises PropertyChanged only when the text actually changes, so re-setting the
                // same status does not refresh bound views.
                set { if(!_lockStatus.Equals(value)) { _lockStatus = value; OnPropertyChanged("LockStatus"); } }
            }
            public McsPasswordItem(McsPasswordType passwordType, string lockStatus)
            {
                this._type = passwordType;
                this._lockStatus = lockStatus;
            }
            protected string _lockStatus = string.Empty;
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string propertyName)
            {
                // Copying the handler to a local first avoids a race in which the last subscriber
                // detaches between the null check and the call.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

        }
        #endregion

        #region [ Variable ]
        /// <summary>
        /// Indexed by (int)McsPasswordType: 0 is Read, 1 is Write.
        /// </summary>
        protected int[] _data = new int[2];
        protected McsPasswordStatus[] _lockData = new McsPasswordStatus[2];
        #endregion

        #endregion
        public McsPassword()
        {
            InitPasswordList();
        }
        protected void InitPasswordList()
        {
            this.PasswordItems.Clear();
            this.PasswordItems.Add(new McsPasswordItem(McsPasswordType.Read, MultiLanguage.Unlocked));
            this.PasswordItems.Add(new McsPasswordItem(McsPasswordType.Write, MultiLanguage.Unlocked));
        }

        #region [ Device Control ]
        public int GetPasswordFromController(McsProtocol mcsDevice)
        {
            int result = 0;
            // When the device is neither connected nor connecting, no request is sent and the
            // method returns -2.
            if (mcsDevice.Connection == McsComStatus.CONNECTED || mcsDevice.Connection == McsComStatus.CONNECTING)
            {
                int[] data = new int[2];
                result = mcsDevice.GetLockPasswordEx(out data[0]);
                if (result == 0)
                {
                    for (int loop = 0; loop < 2; ++loop)
                    {
                        _data[loop] = data[loop] & 0x0000ffff;
                        // Unpacking example: 0x1ABCD gives password 0xABCD and lock bit 1, which
                        // is Locked.
                        _lockData[loop] = (McsPasswordStatus)((data[loop] >> 16) & 0x0001);
                    }
                }
                else
                {
                    Logger.WriteLog("McsPassword get password", "Failed to get password from controller Error code " + result.ToString(), LogMessageType.Warning);
                }
            }
            else
            {
                result = -2;
            }
            return result;
        }
        public void SetPasswordToController(McsProtocol mcsDevice, McsPassword.McsPasswordType passwordType, int newPassword)
        {
            int result = 0;
            switch (passwordType)
            {
                case McsPassword.McsPasswordType.Read:
                    // Sends both passwords in one call, so the current write password is passed
                    // back unchanged.
                    result = mcsDevice.SetLockPasswordEx(newPassword, WritePassword);
                    break;
                case McsPassword.McsPasswordType.Write:
                    result = mcsDevice.SetLockPasswordEx(ReadPassword, newPassword);
                    break;
            }
            if(result != 0)
            {
                Logger.WriteLog("McsPassword set password", "Failed to set password to controller Error code " + result.ToString(), LogMessageType.Warning);
            }
            else
            {
                // Re-reads after a successful set so the cached values reflect what the controller
                // reports.
                result = GetPasswordFromController(mcsDevice);
                if (result != 0)
                {
                    Logger.WriteLog("McsPassword set password", "Failed to get password from controller Error code " + result.ToString(), LogMessageType.Warning);
                }
            }
            // A nonzero result from either step throws, with the code formatted into the message.
            if(result != 0)
            {
                throw new System.Exception(string.Format(MultiLanguage.ComError, result.ToString()));
            }
        }
        public void UnLockPassword(McsProtocol mcsDevice, McsPassword.McsPasswordType passwordType, int password)
        {
            int result = 0;
            // Accepts either the cached password for this type or the date-derived master
            // password; anything else throws before the device is contacted.
            if (password != _data[(int)passwordType] && password != MasterPassword)
            {
                throw new System.Exception(MelveNor.MultiLanguage.InvalidPassword);
            }
            switch (passwordType)
            {
                case McsPassword.McsPasswordType.Read:
                    // Unlocking writes 0 as this type's password and keeps the other one.
                    result = mcsDevice.SetLockPasswordEx(0, WritePassword);
                    break;
                case McsPassword.McsPasswordType.Write:
                    result = mcsDevice.SetLockPasswordEx(ReadPassword, 0);
                    break;
            }
            if (result != 0)
            {
                Logger.WriteLog("McsPassword unlock", "Failed to set password to controller Error code " + result.ToString(), LogMessageType.Warning);
            }
            else
            {
                result = GetPasswordFromController(mcsDevice);
                if (result != 0)
                {
                    Logger.WriteLog("McsPassword unlock", "Failed to get password from controller Error code " + result.ToString(), LogMessageType.Warning);
                }
            }
            if (result != 0)
            {
                throw new System.Exception(string.Format(MelveNor.MultiLanguage.ComError, result.ToString()));
            }
        }
        #endregion

        #region [ Update ]
        public void UpdateStatus()
        {
            for (int loop = 0; loop < 2; ++loop)
            {
                // Assumes PasswordItems still holds the two rows created by InitPasswordList.
                if (_lockData[loop] == McsPasswordStatus.Locked)
                {
                    this.PasswordItems[loop].LockStatus = MultiLanguage.Locked;
                }
                else
                {
                    this.PasswordItems[loop].LockStatus = MultiLanguage.Unlocked;
                }
            }

        }
        #endregion
    }
}
