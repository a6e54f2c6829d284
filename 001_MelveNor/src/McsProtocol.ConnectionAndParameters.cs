using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace MelveNor
{
    /// <summary>
    /// MCS API
    /// </summary>
    public partial class McsProtocol
    {
        /// <summary>
        /// MCS - EM connection method (Serial/Ethernet)
        /// </summary>
        public McsComType ComType
        {
            get
            {
                return _comType;
            }
            set
            {
                // Writes are silently dropped unless the state is DISCONNECTED, so the transport
                // cannot change under an open link and no error is reported.
                if (this.Connection == McsComStatus.DISCONNECTED)
                {
                    _comType = value;
                }
            }
        }

        /// <summary>
        /// Port number. (Serial Port)
        /// </summary>
        public ushort ComPortNo
        {
            get
            {
                return _comPortNo;
            }
            set
            {
                // Same rule as ComType: the port number can only change while DISCONNECTED.
                if (this.Connection == McsComStatus.DISCONNECTED)
                {
                    _comPortNo = value;
                }
            }
        }

        /// <summary>
        /// Serial line speed. Like the other link settings, it is only writable while
        /// DISCONNECTED.
        /// </summary>
        public uint Baudrate
        {
            get
            {
                return _baudrate;
            }
            set
            {
                // Ignored while connected, with no error raised.
                if (this.Connection == McsComStatus.DISCONNECTED)
                {
                    _baudrate = value;
                }
            }
        }

        /// <summary>
        /// Connection state information.
        /// </summary>
        public McsComStatus Connection { get; protected set; }

        /// <summary>
        /// Maximum number of string parameters
        /// </summary>
        public int MaxStringParameterCount { get; protected set; }

        public int StartAddressExtendedParameter { get; protected set; }

        /// <summary>
        /// StringParameter start address( Ex) User Parameter # )
        /// </summary>
        public int StartAddressStringParameter { get; protected set; }

        /// <summary>
        /// tp parameter start address
        /// </summary>
        public int StartAddressTp { get; protected set; }

        /// <summary>
        /// tc parameter start address
        /// </summary>
        public int StartAddressTc { get; protected set; }

        /// <summary>
        /// cp parameter start address
        /// </summary>
        public int StartAddressCp { get; protected set; }

        /// <summary>
        /// cc parameter start address
        /// </summary>
        public int StartAddressCc { get; protected set; }

        /// <summary>
        /// Connect MCS by Serial
        /// </summary>
        /// <param name="comPortNo"> port number ( Ex) 1 : COM1  )</param>
        /// <param name="baudrate"> baudrate </param>
        /// <param name="useLog"> is Log Save *default value : false  </param>
        /// <param name="logPath"> Log File Location </param>
        /// <returns>result : error -999, success 0</returns>
        public int InitBySerial(ushort comPortNo, uint baudrate, bool useLog = false, StringBuilder logPath = null)
        {
            int ret = 0;

            // Only the CONNECTED state is refused with -1; any other state lets a new init go
            // ahead.
            if (this.Connection == McsComStatus.CONNECTED)
            {
                return -1;
            }

            try
            {
                // Native calls are made under _comLock so requests from different threads do not
                // overlap on the same link.
                lock (_comLock)
                {
                    ret = mcsInitBySerial(comPortNo, baudrate, useLog, logPath);
                }

                // These go through the guarded setters, so they are stored only while Connection
                // is still DISCONNECTED at this point. They are assigned whether or not the init
                // succeeded.
                this.ComPortNo = comPortNo;
                this.Baudrate = baudrate;
                // The last IPv4 slot doubles as the link marker. SERIALID here makes every later
                // failure log report the COM port instead of a network ID, and an Ethernet init
                // overwrites it with the last octet.
                this.IpV4[3] = McsProtocol.SERIALID;

                if (ret != 0)
                {
                    Logger.WriteLog("McsDevice.Connect by Serial", "Failed to connect to device(PortNo : " + comPortNo.ToString() + ", Baudrate :" + baudrate.ToString() + ")", 0u);
                }
                // The pause after each request spaces consecutive calls by Interval. It runs
                // outside the lock and happens whether the call succeeded or not.
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice.Connect by serial", e.Message, 0u);
                ret = -1000;
            }

            // The result is the native status, -1 when already connected, or -1000 on an exception.
            return ret;
        }

        /// <summary>
        /// Connect MCS by Ehternet
        /// </summary>
        /// <param name="ipAddr0"> Host IP </param>
        /// <param name="ipAddr1"> Host IP </param>
        /// <param name="ipAddr2"> Host IP </param>
        /// <param name="ipAddr3"> Host IP </param>
        /// <param name="portNo"> Host port number ( Ex) 2000 : port 2000 ) </param>
        /// <param name="ethernetType">Communication type  ( 1 : UDP + Broadcast, 2*default value : UDP )</param>
        /// <param name="useLog"> is Log Save *default value : true  </param>
        /// <param name="logPath"> Log File Location </param>
        /// <returns>result : error -999, success 0</returns>
        public int InitByEthernet(int ipAddr0, int ipAddr1, int ipAddr2, int ipAddr3, uint portNo, ushort ethernetType = 2, bool useLog = true, StringBuilder logPath = null)
        {
            int ret = 0;

            // As with the serial init, only CONNECTED blocks a second init, and it returns -1.
            if (this.Connection == McsComStatus.CONNECTED)
            {
                return -1;
            }

            try
            {
                lock (_comLock)
                {
                    ret = mcsInitByEthernet(ipAddr0, ipAddr1, ipAddr2, ipAddr3, portNo, ethernetType, useLog, logPath);
                }

                // The address and port are recorded even when the init failed, so failure logs
                // elsewhere show the last attempted address.
                this.IpV4[0] = ipAddr0;
                this.IpV4[1] = ipAddr1;
                this.IpV4[2] = ipAddr2;
                this.IpV4[3] = ipAddr3;
                this.IpPort = portNo;

                if (ret != 0)
                {
                    Logger.WriteLog("McsDevice Connect by ehternet", "Failed to connect to device(ip Address : " + ipAddr0.ToString() + "." + ipAddr1.ToString() + "." + ipAddr2.ToString() + "." + ipAddr3.ToString() + ", Port Number :" + portNo.ToString() + ")", 0u);
                }
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice Connect by ethernet", e.Message, 0u);
                // An exception is mapped to -1000, separate from the native error codes and from
                // the -1 state guard.
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Disconnect MCS
        /// </summary>
        /// <returns>result : error -999, success 0</returns>
        public int Destroy()
        {
            int ret = 0;

            // Only DISCONNECTED is refused with -1; any other state still calls the native
            // teardown.
            if (this.Connection == McsComStatus.DISCONNECTED)
            {
                return -1;
            }

            try
            {
                lock (_comLock)
                {
                    ret = mcsDestroy();
                }

                if (ret != 0)
                {
                    // The same SERIALID test chooses the wording of every failure log in this
                    // class: the COM port for serial, the last address octet for Ethernet.
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice.Disconnect", "Failed to disconnect to device(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice.Disconnect", "Failed to disconnect to device(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice.Disconnect", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// check Log is available
        /// </summary>
        /// <returns>use : true, not use : false</returns>
        public bool IsLoggable()
        {
            try
            {
                // The result of this first call is discarded; it only serves to log an exception
                // if one is thrown.
                mcsIsLoggable();
            }
            catch (Exception e)
            {
                MelveNor.Logger.WriteLog("McsDevice log is enabled", e.Message, 0u);
            }
            // The value returned comes from a second call made after the pause. That call is
            // outside the try block and outside _comLock, so an exception from it reaches the
            // caller.
            Thread.Sleep(this.Interval);
            return mcsIsLoggable();
        }

        /// <summary>
        /// set Log option
        /// </summary>
        /// <param name="use"> Available option value ( Ex .true) )</param>
        /// <param name="logPath"> Log File Location </param>
        /// <returns>result : error -999, success 0</returns>
        public int SetLoggable(bool use, string logPath)
        {
            int ret = 0;
            // The path is wrapped in a StringBuilder because the native call takes the log
            // location in that form.
            StringBuilder sb = new StringBuilder(logPath);

            try
            {
                // This call is made without taking _comLock.
                ret = mcsSetLoggable(use, sb);

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice Enable log", "Failed to enable log(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice Enable log", "Failed to enable log(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice Enable log", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// get retry count of Request communication
        /// </summary>
        /// <param name="trySendCount"> out_Int32_Ptr (return Request Count) </param>
        /// <returns>result : error -999, success 0</returns>
        public int GetTrySendCount(out int trySendCount)
        {
            int ret = 0;

            try
            {
                int retValue;
                lock (_comLock)
                {
                    retValue = mcsGetTrySendCount();
                }

                // A negative native result is an error code, not a count. For example, -3 gives a
                // return of -3 with trySendCount 0, while 5 gives a return of 0 with trySendCount
                // 5.
                if (retValue < 0)
                {
                    ret = retValue;
                    trySendCount = 0;
                }
                else
                {
                    trySendCount = retValue;
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get try send count", "Failed to get the number of attempts to send message(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get try send count", "Failed to get the number of attempts to send message(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get try send count", e.Message, 0u);
                ret = -1000;
                trySendCount = 0;
            }

            return ret;
        }

        /// <summary>
        /// setting retry count of Request communication
        /// </summary>
        /// <param name="trySendCount"> set trySendCount ( Ex .5) </param>
        /// <returns>result : error -999, success 0</returns>
        public int SetTrySendCount(uint trySendCount)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsSetTrySendCount(trySendCount);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice set try send count", "Failed to set the number of attempts to send message(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set try send count", "Failed to set the number of attempts to send message(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice set try send count", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get elapsed time to receive the response of request by mSec
        /// </summary>
        /// <param name="timeout"> out_UInt32_Ptr ( Return Timeout ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int GetTimeoutToReply(out int timeout)
        {
            int ret = 0;

            try
            {
                int retValue;
                lock (_comLock)
                {
                    retValue = mcsGetTimeoutToReply();
                }

                // Same convention as the retry count: a negative value becomes the return code and
                // the reported timeout is forced to 0.
                if (retValue < 0)
                {
                    ret = retValue;
                    retValue = 0;
                }

                // No pause follows this getter, unlike most calls in this class.
                timeout = retValue;
                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get timeout to reply", "Failed to get timeout to reply(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get timeout to reply", "Failed to get timeout to reply(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get timeout to reply", e.Message, 0u);
                ret = -1000;
                timeout = 0;
            }

            return ret;
        }

        /// <summary>
        /// Set elapsed time to receive the response of request by mSec
        /// </summary>
        /// <param name="timeout"> Set timeout value ( Ex .5000 ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int SetTimeoutToReply(uint timeout)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsSetTimeoutToReply(timeout);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice set time out to reply", "Failed to sset time out to reply(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set time out to reply", "Failed to set time out to reply(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice set set time out to reply", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get hmi.dll version
        /// </summary>
        /// <returns>result : error -999, success 0</returns>
        public int GetApiVersion()
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The native value is returned as-is, with no failure logging and no pause;
                    // only an exception is mapped to -1000.
                    ret = mcsGetApiVersion();
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice Get api version", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get the size of the mounted memory
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return RomSize ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int GetFileSystem(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The out value comes straight from the native call. It is zeroed only in the
                    // catch, where the compiler requires it to be assigned.
                    ret = mcsGetFileSystem(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get file system information ", "Failed to get file system information(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get file system information", "Failed to get file system information(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get file system information", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get Hardware version
        /// </summary>
        /// <param name="version"> out_Int32_Ptr ( Return board value )</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetHardwareVersion(out int version)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetHardwareVersion(out version);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get os version", "Failed to get os version(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get os version", "Failed to get os version(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get os version", e.Message, 0u);
                version = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get memory size information
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return romsize, RamSize )</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetEtcSystem(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetEtcSystem(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get etc system", "Failed to get etc system(Serial: " + this.ComPortNo.ToString() + ") error code " + ret.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get etc system", "Failed to get etc system(Network ID : " + this.IpV4[3].ToString() + ") error code : " + ret.ToString(), 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get os version", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get OsVersion
        /// </summary>
        /// <param name="version"> out 포인터 ( Return OsVersion ) </param>
        /// <param name="osType"> type :  7, 12 ( Ex .7 ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int GetOsVersion(out int version, int osType)
        {
            int ret = 0;
            // The parameter address read depends on osType: types 7 and 12 use 9902, and every
            // other value falls back to 424990.
            uint paramNo = 424990;

            if (osType == 7 || osType == 12)
            {
                paramNo = 0x26ae;// UInt32 : 9902
            }

            try
            {
                lock (_comLock)
                {
                    // A single item is read from the virtual table at the address chosen above.
                    ret = mcsGetDataFromVirtualTable(paramNo, 1, out version, false);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get os version", "Failed to get os version(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get os version", "Failed to get os version(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get os version", e.Message, 0u);
                version = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get parameter information of McsDevice
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return romsize, RamSize )</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetParameterSystem(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetParameterSystem(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get parameter system information", "Failed to get parameter system information(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get parameter system information", "Failed to get parameter system information(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get parameter system information", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get parameter data
        /// </summary>
        /// <param name="paramNo"> parameter address ( Ex .0x0001) </param>
        /// <param name="axisNo"> parameter number (0 default value ) </param>
        /// <param name="data"> out_Int32_Ptr ( Parameter ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int ReadParameter(uint paramNo, int axisNo, out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsReadParameter(paramNo, axisNo, out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice read parameter data", "Failed to read parameter data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice read parameter data", "Failed to read parameter data(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice read parameter data", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Save parameter to flash memory
        /// </summary>
        /// <param name="paramNo"> parameter address ( Ex .0x0001) </param>
        /// <param name="axisNo"> parameter number (0 default value ) </param>
        /// <param name="data"> parameter (set value )</param>
        /// <returns>result : error -999, success 0</returns>
        public int WriteParameter(uint paramNo, int axisNo, int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsWriteParameter(paramNo, axisNo, data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice write parameter data", "Failed to write parameter data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice write parameter data", "Failed to write parameter data(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice write parameter data", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get data of parameter of all axis
        /// </summary>
        /// <param name="paramNo"> parameter address ( Ex .0x0001) </param>
        /// <param name="data"> out_Int32_Array_Ptr ( parameter data of all axis ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int ReadParameters(uint paramNo, out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsReadParameters(paramNo, out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice read parameter all axis data", "Failed to read parameter data all axis(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice read parameter all axis data", "Failed to read parameter data all axis(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice read parameter data all axis", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Write parameter of all axis
        /// </summary>
        /// <param name="paramNo"> parameter address ( Ex .0x0001) </param>
        /// <param name="data"> in_Int32_Array_Ptr (parameter data to write of all axis) </param>
        /// <returns>result : error -999, success 0</returns>
        public int WriteParameters(uint paramNo, int[] data)
        {
            int ret = 0;
            // The native call always receives exactly 32 values. A shorter input is zero-padded
            // and a longer one is cut to its first 32 entries. For example, 5 values send entries
            // 0..4 as given and entries 5..31 as 0.
            int[] localInt32Array = new int[32];

            // This copy runs outside the try block, so a null data array throws to the caller
            // instead of being logged and mapped to -1000.
            if (data.Length < localInt32Array.Length)
            {
                Array.Copy(data, localInt32Array, data.Length);
            }
            else
            {
                Array.Copy(data, localInt32Array, localInt32Array.Length);
            }

            try
            {
                lock (_comLock)
                {
                    // Passing the first element by reference hands the native side the start of
                    // the contiguous 32-int buffer rather than a single value.
                    ret = mcsWriteParameters(paramNo, out localInt32Array[0]);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice write parameter data of all axes", "Failed to write parameter data all axes(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice write parameter data of all axes", "Failed to write parameter data all axes(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice write parameter data of all axes", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get data of String parameter 
        /// </summary>
        /// <param name="paramNo"> Start parameter number (Ex )</param>
        /// <param name="dataBuffer"> out_String_Array ( Return String Parameter(< 64 ) )</param>
        /// <param name="bufferSize"> length of dataBuffer (min : 64 , Max : 512 ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int ReadStringParametersA(uint paramNo, StringBuilder dataBuffer, int bufferSize)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The caller owns the buffer. bufferSize is passed through unchecked, so it
                    // must match the builder's real capacity.
                    ret = mcsReadStringParametersA(paramNo, dataBuffer, bufferSize);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice read string parameter data as ANSI", "Failed to read string parameter data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice read string parameter axis data as ANSI", "Failed to read string parameter data(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice read string parameter data as ANSI", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get data of String parameter  UNICODE
        /// </summary>
        /// <param name="paramNo"> Start parameter number (Ex )</param>
        /// <param name="dataBuffer"> out_String_Array ( Return String Parameter(< 512 ) )</param>
        /// <param name="bufferSize"> length of dataBuffer (min : 64 , Max : 512 ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int ReadStringParametersW(uint paramNo, StringBuilder dataBuffer, int bufferSize)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // Same as the ANSI read: the buffer and its size come from the caller and are
                    // not checked here.
                    ret = mcsReadStringParametersW(paramNo, dataBuffer, bufferSize);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice read string parameter data as UNICODE", "Failed to read string parameter data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice read string parameter axis data as UNOCODE", "Failed to read string parameter data(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice read string parameter data as UNICODE", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Write string parameter  
        /// </summary>
        /// <param name="paramNo"> start parameter number ( Ex. 513 )</param>
        /// <param name="data"> out_String_Array ( String to write ) </param>
        /// <param name="length"> data length to save</param>
        /// <returns>result : error -999, success 0</returns>
        public int WriteStringParametersA(uint paramNo, StringBuilder data, int length)
        {
            int ret = 0;

            // Raising Length to Capacity appends '\0' up to the builder's full capacity, so the
            // native side sees a fully sized buffer. This changes the caller's StringBuilder in
            // place. A null builder throws here, before the try, and reaches the caller.
            data.Length = data.Capacity;

            try
            {
                lock (_comLock)
                {
                    ret = mcsWriteStringParametersA(paramNo, data, length);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice write string parameter data as ANSI", "Failed to write string parameter data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice write string parameter axis data as ANSI", "Failed to write string parameter data(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice write string parameter data as ANSI", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Write string parameter  UNICODE
        /// </summary>
        /// <param name="paramNo"> start parameter number ( Ex. 513 )</param>
        /// <param name="data"> out_String_Array ( String to write ) </param>
        /// <param name="length"> data length to save</param>
        /// <returns>result : error -999, success 0</returns>
        public int WriteStringParametersW(uint paramNo, StringBuilder data, int length)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // Unlike the ANSI variant, the caller's builder is passed without padding, so
                    // its current Length is what the native side receives.
                    ret = mcsWriteStringParametersW(paramNo, data, length);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice write string parameter data as UNICODE", "Failed to write string parameter data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice write string parameter axis data as UNICODE", "Failed to write string parameter data (Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice write string parameter data as UNICODE", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Save parameter to flash memory
        /// </summary>
        /// <returns>result : error -999, success 0</returns>
        public int FlushFlashMemory()
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The flash write is issued like any other request and is paced by the same
                    // pause afterwards.
                    ret = mcsFlushFlashMemory();
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice flush flash memory", "Failed to flush flash memory(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice flush flash memory", "Failed to flush flash memory(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice flush flash memory", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get MCS communication Channel information
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return romsize, RamSize )</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetComChannelSystem(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetComChannelSystem(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get communication channel information", "Failed to get communication channel information(Serial: " + this.ComPortNo.ToString() + ", Error code : " + ret.ToString() + " )", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get communication channel information", "Failed to get communication channel information(NetId: " + this.IpV4[3].ToString() + ", Error code : " + ret.ToString() + " )", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get communication channel information", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// counter and timer information
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return counter and timer information )</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetPlcTimerCounterSystem(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetPlcTimerCounterSystem(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get timer and counter information", "Failed to get timer and counter information(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get timer and counter information", "Failed to get timer and counter information(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get timer and counter", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get PLC runtime information
        /// </summary>
        /// <param name="data"> out 포인터 ( Return PLC runtime information )</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetPlcRuntime(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetPlcRuntime(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get PLC Runtime information", "Failed to get PLC Runtime information(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get PLC Runtime information", "Failed to get PLC Runtime information(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get PLC Runtime information", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get cycle time of PLC Paameter 1065 value
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return Watch dog value ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int GetPlcWatchDog(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The watchdog value is read into the out parameter; on an exception it is
                    // reported as 0.
                    ret = mcsGetPlcWatchDog(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get PLC Watch dog", "Failed to get PLC Watch dog(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get PLC Watch dog", "Failed to get PLC Watch dog(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get PLC Watch dog", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Set cycle time of PLC Paameter 3065 value
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return Watch dog value ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int SetPlcWatchDog(out int data)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The value is exchanged through the out parameter; on an exception it is
                    // reported as 0.
                    ret = mcsSetPlcWatchDog(out data);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice set PLC Watch dog", "Failed to set PLC Watch dog(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set PLC Watch dog", "Failed to set PLC Watch dog(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice set PLC Watch dog", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get PLC channel Setting
        /// </summary>
        /// <param name="data"> out_Int32_Ptr ( Return PLC Pmc channel ) </param>
        /// <param name="multiCh"> true : Two channel communication, false: Single channel</param>
        /// <param name="comCh"> communication channel, multi channel  : 0 , single channel 1(default value) </param>
        /// <returns>result : error -999, success 0</returns>
        public int GetPlcComChannel(out int data, bool multiCh = false, int comCh = 0)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The multiCh and comCh arguments select which channel setting is read and are
                    // passed through unchanged.
                    ret = mcsGetPlcComChannel(out data, multiCh, comCh);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get PLC Communication channel Setting", "Failed to get PLC Communication channel Setting(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get PLC Communication channel Setting", "Failed to get PLC Communication channel Setting(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get PLC Communication channel Setting", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }


        /// <summary>
        /// Set PLC channel Setting
        /// </summary>
        /// <param name="data"> Parameter No.6019 12288 ( PMC communication channel )</param>
        /// <param name="multiCh"> true : 멀티 채널, false: 싱글채널 </param>
        /// <param name="comCh"> 통신 채널 - Multi Communication channel은 무시 ( 0 ), Single Communication channel  은 1( Default 값 ) </param>
        /// <returns>result : error -999, success 0</returns>
        public int SetPlcComChannel(out int data, bool multiCh = false, int comCh = 0)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The out parameter carries the resulting channel setting; it is zeroed only
                    // when the call throws.
                    ret = mcsSetPlcComChannel(out data, multiCh, comCh);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice set PLC Communication channel Setting", "Failed to set PLC Communication channel Setting(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set PLC Communication channel Setting", "Failed to set PLC Communication channel Setting(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice set PLC Communication channel Setting", e.Message, 0u);
                data = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get PLC communication Information ( Version 2) of Master Table
        /// </summary>
        /// <param name="tableNo">Table number (1~32) </param>
        /// <param name="read">out : Enable </param>
        /// <param name="enable"> out : Read(true)/Write(false) </param>
        /// <param name="nodeAddr"> /out : PLC node Address </param>
        /// <param name="length"> out : Data length (Max 128 register)</param><Addr>
        /// <param name="targetAddr"> out : PLC user data variable address</param><Addr>
        /// <param name="internalAddr"> out : Devivce communication Register</param><Addr>
        /// <param name="comCh"> /ref : Communication Channel O~1 (Refer to Parameter No.6019) </param>
        /// <param name="multiCh"> /ref: Multi Communications (refer to Paramter No6019)</param>
        /// <param name="useEthernet"> /ref : Use_Ethernet* default : false</param>
        /// <param name="protocol"> /out : Network type (Mechatrolink-II (0))(refer to Parameter No6019) </param>
        /// <param name="ip"> out : IP connected to Lan card </param>
        /// <param name="port">/out : Port Number</param>
        /// <param name="ethernetType">/out : Ethernet type (TCP/UDP : 0)</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetPlcMasterTable2(int tableNo, out bool read, out bool enable, out int nodeAddr, out int length, ref string targetAddr, ref string internalAddr, int comCh, bool multiCh,
                                      bool useEthernet, out int protocol, out int ip, out int port, out int ethernetType)
        {
            int ret = 0;

            // Both buffers are pre-sized to 512 characters so the native call has room to write
            // the two address strings.
            StringBuilder internalAddrBuilder = new StringBuilder(512);
            StringBuilder targetAddrBuilder = new StringBuilder(512);

            // Setting Length fills the builders with 512 '\0' characters; capacity alone would
            // leave them empty.
            internalAddrBuilder.Length = 512;
            targetAddrBuilder.Length = 512;

            try
            {
                lock (_comLock)
                {
                    // targetAddrBuilder receives the target address and internalAddrBuilder the
                    // internal register address, matching the native argument order.
                    ret = mcsGetPlcMasterTable2(tableNo, out read, out enable, out nodeAddr, out length, targetAddrBuilder, internalAddrBuilder, comCh, multiCh, useEthernet, out protocol, out ip, out port, out ethernetType);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get PLC Master table", "Failed to get PLC Master tableSerial: " + this.ComPortNo.ToString() + "), errorCode : " + ret.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get PLC Master table", "Failed to get PLC Master tableNetwork ID : " + this.IpV4[3].ToString() + "), errorCode : " + ret.ToString(), 0u);
                    }
                }
                else
                {
                    // The ref strings are replaced only on success. On a nonzero return they keep
                    // whatever the caller passed in, and on an exception they are reset to
                    // string.Empty.
                    targetAddr = targetAddrBuilder.ToString();
                    internalAddr = internalAddrBuilder.ToString();
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                // Every out parameter must be given a value on this path, because the compiler
                // cannot assume the native call assigned them before it threw.
                Logger.WriteLog("McsDevice get PLC Master table", e.Message, 0u);
                read = false;
                enable = false;
                nodeAddr = 0;
                length = 0;
                targetAddr = string.Empty;
                internalAddr = string.Empty;
                protocol = 0;
                ip = 0;
                port = 0;
                ethernetType = 0;
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Set PLC communication Information (Version 2) of Master Table
        /// </summary>
        /// <param name="tableNo">Table number (1~32) </param>
        /// <param name="read">enable state (Ref)</param>
        /// <param name="enable"> in : Read(true)/Write(false)</param>
        /// <param name="nodeAddr"> /in : PLC node Address </param>
        /// <param name="length"> in : Data length (Max 128 register)</param>
        /// <param name="targetAddr"> in : PLC user data variable Address</param>
        /// <param name="internalAddr"> in : Devivce communication Register</param>
        /// <param name="comCh"> /in : Communication Channel O~1 (Refer to Parameter No.6019) </param>
        /// <param name="multiCh"> /in : Multi Communications (refer to Paramter No6019)</param>
        /// <param name="useEthernet"> /in : Use_Ethernet* default : false</param>
        /// <param name="protocol"> /in : Network type (Mechatrolink-II (0))(refer to Parameter No6019) </param>
        /// <param name="ip"> out : IP connected to Lan card </param>
        /// <param name="port">/in : Port Number</param>
        /// <param name="ethernetType">/in : Ethernet type (TCP/UDP : 0)</param>
        /// <returns>result : error -999, success 0</returns>
        public int SetPlcMasterTable2(int tableNo, bool read, bool enable, int nodeAddr, int length, string targetAddr, string internalAddr, int comCh, bool multiCh,
                                      bool useEthernet, int protocol, int ip, int port, int ethernetType)
        {
            int ret = 0;

            // Each builder is seeded with the caller's text: internalAddr goes into
            // internalAddrBuilder and targetAddr into targetAddrBuilder. The native call takes
            // targetAddrBuilder before internalAddrBuilder, so the order of these two must stay
            // paired with the argument order below.
            StringBuilder internalAddrBuilder = new StringBuilder(internalAddr);
            StringBuilder targetAddrBuilder = new StringBuilder(targetAddr);

            // Setting Length to 512 pads each caller string with '\0' or cuts it to its first 512
            // characters, so both addresses always reach the native call as 512-character buffers.
            // For example "D100" becomes those 4 characters followed by 508 '\0'. A null string
            // gives an empty builder, so it is sent as 512 '\0'.
            internalAddrBuilder.Length = 512;
            targetAddrBuilder.Length = 512;

            try
            {
                lock (_comLock)
                {
                    // targetAddrBuilder carries targetAddr and internalAddrBuilder carries
                    // internalAddr; swapping them would write each address into the other field.
                    ret = mcsSetPlcMasterTable2(tableNo, read, enable, nodeAddr, length, targetAddrBuilder, internalAddrBuilder, comCh, multiCh, useEthernet, protocol, ip, port, ethernetType);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice set PLC Master table", "Failed to get PLC Master tableSerial: " + this.ComPortNo.ToString() + "), errorCode : " + ret.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set PLC Master table", "Failed to get PLC Master tableNetwork ID : " + this.IpV4[3].ToString() + "), errorCode : " + ret.ToString(), 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice set PLC Master table", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Get PLC communication Information of Master Table
        /// </summary>
        /// <param name="tableNo">Table number (1~32) </param>
        /// <param name="data">Device communication register information( Refer to the Communication manual about each communication)</param>
        /// <param name="multiCh"> /in : Multi Communications (refer to Paramter No6019)</param>
        /// <param name="comCh"> /in : Communication Channel O~1 (Refer to Parameter No.6019) </param>
        /// <param name="useEthernet"> /in : Use_Ethernet* default : false</param>
        /// <returns>result : error -999, success 0</returns>
        public int GetPlcMasterTableP(int tableNo, string[] data, bool multiCh = false, int comCh = 0, bool useEthernet = false)
        {
            int ret = 0;
            // The native call takes exactly 8 strings. Each slot starts as a 512-character run of
            // '\0' so every entry has the same fixed length.
            int count = 8;
            string[] localStringList = new string[count];

            StringBuilder sb = new StringBuilder("");
            sb.Append('\0', 512);

            for (int i = 0; i < count; i++)
            {
                localStringList[i] = sb.ToString();
            }

            try
            {
                lock (_comLock)
                {
                    ret = mcsGetPlcMasterTableP(tableNo, localStringList, multiCh, comCh, useEthernet);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice get PLC master table setting", "Failed to get PLC master table Setting(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get PLC master table channel Setting", "Failed to get PLC master table Setting(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }
                else
                {
                    // The caller's array is written only when the call succeeds, and it must hold
                    // at least 8 elements. A shorter or null array throws inside the try and
                    // yields -1000, possibly after some entries were already overwritten.
                    for (int i = 0; i < count; i++)
                    {
                        data[i] = localStringList[i];
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice get PLC master table Setting", e.Message, 0u);
                // On an exception the caller's array may already be partly overwritten; only the
                // return code signals the failure.
                ret = -1000;
            }

            return ret;
        }

        /// <summary>
        /// Set PLC communication Information  of Master Table
        /// </summary>
        /// <param name="tableNo">Table number (1~32) </param>
        /// <param name="data">Device communication register information( Refer to the Communication manual about each communication)</param>
        /// <param name="multiCh"> /in : Multi Communications (refer to Paramter No6019)</param>
        /// <param name="comCh"> /in : Communication Channel O~1 (Refer to Parameter No.6019) </param>
        /// <param name="useEthernet"> /in : Use_Ethernet* default : false</param>
        /// <returns>result : error -999, success 0</returns>
        public int SetPlcMasterTableP(int tableNo, string[] data, bool multiCh = false, int comCh = 0, bool useEthernet = false)
        {
            int ret = 0;

            try
            {
                lock (_comLock)
                {
                    // The caller's array is passed as-is; its length and string lengths are not
                    // adjusted here, unlike the Get variant.
                    ret = mcsSetPlcMasterTableP(tableNo, data, multiCh, comCh, useEthernet);
                }

                if (ret != 0)
                {
                    if (this.IpV4[3] == McsProtocol.SERIALID)
                    {
                        Logger.WriteLog("McsDevice set PLC master table setting", "Failed to set PLC master table Setting(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set PLC master table channel Setting", "Failed to set PLC master table Setting(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                Thread.Sleep(this.Interval);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsDevice set PLC master table Setting", e.Message, 0u);
                ret = -1000;
            }

            return ret;
        }
    }
}
