/*
 * Wraps many controller operations as public methods: point devices, the virtual table, system
 * memory, flash memory, alarm history, PLC run state and lock passwords. Each method forwards its
 * arguments to the matching mcs call and returns that call's integer result, which is treated as a
 * failure when non-zero. Each call runs inside lock(_comLock), so threads sharing one instance run
 * their calls one at a time. A non-zero result is then logged with either ComPortNo or IpV4[3],
 * depending on whether IpV4[3] equals SERIALID, and the thread sleeps for Interval. Any exception
 * is logged and becomes a return value of -1000, with out parameters set to 0; the three
 * multi-address methods also stage each data row in unmanaged memory around the call and free it
 * afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using MelveNor;

namespace MelveNor
{
    public partial class McsProtocol
    {
        /// <summary>
        /// Get the xy value of the controller
        /// </summary>
        /// <param name="addressX">Address of X device to get data.</param>
        /// <param name="addressY">Address of Y device to get data.</param>
        /// <param name="data">Data to get.</param>
        /// <returns>Error code</returns>

        #region [Get/Set XY point]
        public int GetXyPoint(int addressX, int addressY, out int data)
        {
            // retVal starts at 0 but is always overwritten before it is returned, either by the
            // call's result or by -1000 in the catch.
            int retVal = 0;
            try
            {
                // Only the call itself is held under _comLock. The failure log and the sleep below
                // run after the lock is released, so another thread may start its own call while
                // this one is still pausing.
                lock (_comLock)
                {
                    // The call fills data through its out parameter, and its returned int is
                    // handed back to the caller unchanged, so any non-zero code from the call
                    // reaches the caller as is.
                    retVal = mcsGetXyPoint(addressX, addressY, out data);
                }

                // A non-zero result is only logged here, never thrown, so callers have to check
                // the return value themselves to notice a failure.
                if (retVal != 0)
                {
                    // When the fourth element of IpV4 equals SERIALID, the connection is named by
                    // ComPortNo. Any other value is named as the network ID: an IpV4[3] of 12 that
                    // differs from SERIALID logs "Network ID : 12".
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get xy point", "Failed to get xy point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get xy point", "Failed to get xy point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                // The pause follows every completed call, whether it succeeded or failed, which
                // spaces out this thread's consecutive requests. Because the sleep sits inside the
                // try, an exception skips it.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the port or network ID that the
                // failure messages above include.
                Logger.WriteLog("McsDevice get xy point", ex.Message, 0);
                // C# requires an out parameter to be assigned on every path, and the exception may
                // have come before the call set data, so it is reset to 0 here.
                data = 0;
                // -1000 is the value this wrapper reports for an exception, as opposed to a code
                // returned by the call itself.
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Writes through mcsSetXPoint with address, bit and data passed unchanged, under the same
        /// lock, log and sleep sequence as GetXyPoint.
        /// </summary>
        public int SetXPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // The call's result is the method's result, so 0 reaches the caller on success
                    // and any other code is returned as well as logged.
                    retVal = mcsSetXPoint(address, bit, data);
                }

                // Unlike GetXyPoint, this failure message ends with the returned code, so a result
                // of 5 would be logged as "error code : 5".
                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set X point", "Failed to set X point(Serial: " + ComPortNo + ") error code : " + retVal, 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set X point", "Failed to set X point(Network ID : " + IpV4[3] + ") error code : " + retVal, 0);
                    }
                }

                // The sleep runs after the log, outside the lock, so the next request from this
                // thread is delayed even when this one failed.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set Y point", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Same sequence as SetXPoint but through mcsSetYPoint. Its failure message omits the
        /// returned code, which is then visible only to the caller.
        /// </summary>
        public int SetYPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // address, bit and data go to the call unchanged; nothing here checks their
                    // ranges, so any limit is enforced only by the call's result.
                    retVal = mcsSetYPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set Y point", "Failed to set Y point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set Y point", "Failed to set Y point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set Y point", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Get the iq value of the controller
        /// </summary>
        /// <param name="addressI">Address of I device to get data.</param>
        /// <param name="addressQ">Address of Q device to get data.</param>
        /// <param name="data">Data to get.</param>
        /// <returns>Error code</returns>
        #region[Get/Set IQ Point]
        public int GetIqPoint(int addressI, int addressQ, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsGetIqPoint(addressI, addressQ, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get I,Q point", "Failed to get I,Q point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get I,Q point", "Failed to get I,Q point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                // Reads are paced the same way as writes, so a loop of GetIqPoint calls takes at
                // least Interval per iteration.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get I, Q point", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Forwards address, bit and data to mcsSetQPoint. On an exception only the return value
        /// changes, to -1000.
        /// </summary>
        public int SetQPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // Held under the same _comLock as every other call here, so a Q write cannot
                    // overlap a read or write issued by another thread on this instance.
                    retVal = mcsSetQPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set Q point", "Failed to set Q point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set Q point", "Failed to set Q point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set Q point", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Get the M value of the controller
        /// </summary>
        /// <param name="address">Address of M device to get data.</param>
        /// <param name="data">Data to get.</param>
        /// <returns>Error code</returns>
        #region[Get/Set M point]
        public int GetMPoints(int address, out int data)
        {
            // Reads an M device at a single address, with no bit argument; the result arrives in
            // data.
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // data is assigned by the call, and the catch below assigns it 0 so that the
                    // out parameter is set on the exception path too.
                    retVal = mcsGetMPoint(address, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get M points", "Failed to get M points(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get M points", "Failed to get M points(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get M points", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Writes an M device with address, bit and data through mcsSetMPoint; the bit argument is
        /// what separates this from the read, which takes only an address.
        /// </summary>
        public int SetMPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // Success or failure of the write is known only through retVal; nothing is
                    // read back to confirm it.
                    retVal = mcsSetMPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set M point", "Failed to set M point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set M point", "Failed to set M point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set M point", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion
        /// <summary>
        /// Get the D value of the controller
        /// </summary>
        /// <param name="address">Address of D device to get data.</param>
        /// <param name="data">Data to get.</param>
        /// <returns>Error Code</returns>

        #region[Get/set D points]
        public int GetDPoints(int address, out int data)
        {
            // Reads a D device at address into data, following the same lock, log, sleep and -1000
            // sequence as the other reads.
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // data is set by the call; if an exception is caught it is reset to 0 and the
                    // method returns -1000.
                    retVal = mcsGetDPoint(address, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get D points", "Failed to get D points(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get D points", "Failed to get D points(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get D points", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Writes a D device through mcsSetDPoint with address, bit and data passed unchanged.
        /// </summary>
        public int SetDPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // Only this call is inside the lock; logging happens after the lock has been
                    // released.
                    retVal = mcsSetDPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set D point", "Failed to set D point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set D point", "Failed to set D point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set D point", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion
        /// <summary>
        /// Get the T, C, F value of the controller
        /// </summary>
        /// <param name="addressF">Address of F device to get data.</param>
        /// <param name="addressTPTC">Address of T,C reset device to get data.</param>
        /// <param name="addressCPCC">Address of T,C process completion bit device to get data.</param>
        /// <param name="addressTC">Address of T,C timing-up device to get data.</param>
        /// <param name="data">Data to get.</param>
        /// <returns>Error code</returns>

        #region[Get T/C/F points]
        public int GetTcfPoint(int addressF, int addressTPTC, int addressCPCC, int addressTC, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // All four addresses go to a single mcsGetTcfPoint call, in the order F, TPTC,
                    // CPCC, TC, and come back as one int in data.
                    retVal = mcsGetTcfPoint(addressF, addressTPTC, addressCPCC, addressTC, out data);
                }

                // A single failure message covers the whole read; nothing here shows which of the
                // four addresses caused it.
                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get T, C, F point", "Failed to get T, C, F point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get T, C, F point", "Failed to get T, C, F point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get T, C, F point", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Writes an F device through mcsSetFPoint; together with SetTPoint and SetCPoint it gives
        /// separate writers for the three kinds that GetTcfPoint reads in one call.
        /// </summary>
        public int SetFPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // address, bit and data are passed unchanged; the result is logged when
                    // non-zero and then returned.
                    retVal = mcsSetFPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set F point", "Failed to set F point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set F point", "Failed to set F point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set F point", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Writes a T device through mcsSetTPoint, with the same sequence as SetFPoint.
        /// </summary>
        public int SetTPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // The lock keeps this write from interleaving with another thread's call on
                    // the same instance.
                    retVal = mcsSetTPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set T point", "Failed to set T point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set T point", "Failed to set T point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set T point", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Writes a C device through mcsSetCPoint, with the same sequence as SetFPoint and
        /// SetTPoint.
        /// </summary>
        public int SetCPoint(int address, int bit, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // The call's return code is returned unchanged, so 0 reaches the caller on
                    // success.
                    retVal = mcsSetCPoint(address, bit, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set C point", "Failed to set C point(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set C point", "Failed to set C point(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set C point", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Get the data in the virtual table of the controller
        /// </summary>
        /// <param name="address">Address of virtual table to get data.</param>
        /// <param name="dataCount">Number of data to get.</param>
        /// <param name="data">Data to get.</param>
        /// <returns>Error code</returns>
        #region[Get/Set Virtual Table Data]
        public int GetDataFromVirtualTable(uint address, uint dataCount, out int data, bool isWord = false)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // address, dataCount and isWord are passed through unchanged. isWord defaults
                    // to false, so a two-argument call sends false. The result arrives in the
                    // single out int data.
                    retVal = mcsGetDataFromVirtualTable(address, dataCount, out data, isWord);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get data from virtual table", "Failed to get data from virtual table(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get data from virtual table", "Failed to get data from virtual table(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                // The pause applies whatever dataCount was requested; it does not grow with the
                // amount of data read.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get data from virtual table", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Set the data to the virtual table of the controller
        /// </summary>
        /// <param name="address">Address of virtual table to set data.</param>
        /// <param name="dataCount">Number of data to set.</param>
        /// <param name="data">Data to set.</param>
        /// <returns>Error code</returns>
        public int SetDataToVirtualTable(uint address, uint dataCount, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // The fourth argument is fixed to false here, whereas GetDataFromVirtualTable
                    // lets the caller choose it through isWord. data is an out parameter, so its
                    // value comes from the call, and it is reset to 0 on an exception.
                    retVal = mcsSetDataToVirtualTable(address, dataCount, out data, false);
                }

                // The failure message carries the port or network ID but not the returned code.
                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set data to virtual table", "Failed to set data to virtual table(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set data to virtual table", "Failed to set data to virtual table(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set data to virtual table", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// AND the data on the virtual table of the controller
        /// </summary>
        /// <param name="address">Address of the data to be ANDed on the virtual table.</param>
        /// <param name="dataCount">Number of data to be ANDed.</param>
        /// <param name="data">Data to be ANDed.</param>
        /// <returns>Error code</returns>
        public int AndDataToVirtualTable(uint address, uint dataCount, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // address and dataCount go to mcsAndDataToVirtualTable, and data is an out
                    // parameter filled by the call, in the same way as SetDataToVirtualTable.
                    retVal = mcsAndDataToVirtualTable(address, dataCount, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice AND data to virtual table", "Failed to AND data to virtual table(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice AND data to virtual table", "Failed to AND data to virtual table(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                // As with the other wrappers, this pause is skipped when the call throws, because
                // it sits inside the try.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice AND data to virtual table", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// OR the data on the virtual table of the controller
        /// </summary>
        /// <param name="address">Address of the data to be ORed on the virtual table.</param>
        /// <param name="dataCount">Number of data to be ORed.</param>
        /// <param name="data">Data to be ORed.</param>
        /// <returns>Error code</returns>
        public int OrDataToVirtualTable(uint address, uint dataCount, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // Same shape as AndDataToVirtualTable but through mcsOrDataToVirtualTable;
                    // data comes back from the call.
                    retVal = mcsOrDataToVirtualTable(address, dataCount, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice OR data to virtual table", "Failed to OR data to virtual table(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice OR data to virtual table", "Failed to OR data to virtual table(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice OR data to virtual table", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Fills the data on the virtual table of the controller
        /// </summary>
        /// <param name="address">Address of the data to be filled on the virtual table.</param>
        /// <param name="dataCount">Number of data to fill.</param>
        /// <param name="data">Data to fill.</param>
        /// <returns>Error code</returns>
        public int FillDataToVirtualTable(uint address, uint dataCount, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // Unlike the Set, AND and OR wrappers, data here is an input passed by value.
                    // The same value goes with address and dataCount to mcsFillDataToVirtualTable.
                    retVal = mcsFillDataToVirtualTable(address, dataCount, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        // This failure message includes the returned code, for example a result of
                        // 3 ends the message with "Error code 3".
                        Logger.WriteLog("McsDevice Fill data to virtual table", "Failed to Fill data to virtual table(Serial: " + ComPortNo + "), Error code " + retVal, 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice Fill data to virtual table", "Failed to Fill data to virtual table(Network ID : " + IpV4[3] + "), Error code " + retVal, 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice Fill data to virtual table", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Get simultaneously data on different addresses of the virtual table of the controller.
        /// </summary>
        /// <param name="address">All the addresses of the virtual table data to get.(Up to 44 points)</param>
        /// <param name="data">All the addresses' data to get.(Up to 220 points)</param>
        /// <returns>Error code</returns>
        public int GetMultiDataFromVirtualTable(uint[] address, int[][] data)
        {
            // One unmanaged buffer is kept per address, because the call takes an array of
            // pointers, pData, rather than the managed rows of data.
            IntPtr[] pData = new IntPtr[address.Length];
            int retVal = 0;
            uint[] dataCount = new uint[address.Length];
            // This loop runs before the try, so data needs at least as many rows as address, each
            // one non-null. Otherwise the exception reaches the caller instead of becoming -1000.
            for (int i = 0; i < pData.Length; i++)
            {
                // Each buffer is four bytes per int of its data row, and dataCount records the
                // row's length. For three addresses with rows of 2, 5 and 1 ints, the buffers are
                // 8, 20 and 4 bytes and dataCount is {2, 5, 1}.
                pData[i] = Marshal.AllocHGlobal(data[i].Length * 4);
                dataCount[i] = (uint)data[i].Length;
            }
            try
            {
                lock (_comLock)
                {
                    // address and dataCount are passed by reference to their first element, and
                    // the count is address.Length. An empty address array makes address[0] throw
                    // inside the try, which is logged and returns -1000.
                    retVal = mcsGetMultiDataFromVirtualTable((uint)address.Length, out address[0], out dataCount[0], pData);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get multi data to virtual table", "Failed to get multi data to virtual table(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get multi data to virtual table", "Failed to get multi data to virtual table(Network ID : " + IpV4[3] + ")", 0);
                    }
                }
                else
                {
                    // Buffers are copied back into data only on success. The copy length is
                    // dataCount[i] as it stands after the call; a count larger than the row's
                    // length makes Marshal.Copy throw, and the catch turns that into -1000.
                    for (int i = 0; i < pData.Length; i++)
                    {
                        Marshal.Copy(pData[i], data[i], 0, (int)dataCount[i]);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get multi data to virtual table", ex.Message, 0);
                retVal = -1000;
            }

            // The buffers are freed after the try and catch, so they are released whether the call
            // succeeded, failed or threw. No pointer in pData may be used after this loop.
            for (int i = 0; i < pData.Length; i++)
            {
                Marshal.FreeHGlobal(pData[i]);
            }

            return retVal;
        }

        /// <summary>
        /// Set simultaneously data to different addresses of the virtual table of the controller.
        /// </summary>
        /// <param name="address">All the addresses of the virtual table data to set.(Up to 44 points)</param>
        /// <param name="data">All the addresses' data to set.(Up to 220 points)</param>
        /// <returns>Error code</returns>
        public int SetMultiDataToVirtualTable(uint[] address, int[][] data)
        {
            // Same staging as GetMultiDataFromVirtualTable, but here the rows carry values into
            // the call and nothing is copied back.
            IntPtr[] pData = new IntPtr[address.Length];
            int retVal = 0;
            uint[] dataCount = new uint[address.Length];
            for (int i = 0; i < pData.Length; i++)
            {
                pData[i] = Marshal.AllocHGlobal(data[i].Length * 4);
                dataCount[i] = (uint)data[i].Length;
                // Each row is copied into its buffer before the call, so the call reads the values
                // to write from unmanaged memory. For a row {7, 9}, the 8-byte buffer holds those
                // two ints in order.
                Marshal.Copy(data[i], 0, pData[i], (int)dataCount[i]);
            }
            try
            {
                lock (_comLock)
                {
                    // The count, the address array and the count array go to the call by reference
                    // to their first elements. An empty address array throws at address[0], and
                    // the catch turns that into -1000.
                    retVal = mcsSetMultiDataToVirtualTable((uint)address.Length, out address[0], out dataCount[0], pData);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set multi data to virtual table", "Failed to set multi data to virtual table(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set multi data to virtual table", "Failed to set multi data to virtual table(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set multi data to virtual table", ex.Message, 0);
                retVal = -1000;
            }

            // Freeing happens on every path that gets past the staging loop, including after a
            // caught exception.
            for (int i = 0; i < pData.Length; i++)
            {
                Marshal.FreeHGlobal(pData[i]);
            }

            return retVal;
        }

        /// <summary>
        /// Fill the data to the discontinuous address of virtual table of the controller
        /// </summary>
        /// <param name="address">All the addresses of the virtual table data to fill.(Up to 44 points)</param>
        /// <param name="data">All the addresses' data to fill.(Up to 220 points)</param>
        /// <returns>Error code</returns>
        public int FillMultiDataToVirtualTable(uint[] address, int[][] data)
        {
            IntPtr[] pData = new IntPtr[address.Length];
            int retVal = 0;
            uint[] dataCount = new uint[address.Length];
            // The rows are staged exactly as in SetMultiDataToVirtualTable: a buffer four bytes
            // per int, dataCount set to the row length, and the values copied in before the call.
            for (int i = 0; i < pData.Length; i++)
            {
                pData[i] = Marshal.AllocHGlobal(data[i].Length * 4);
                dataCount[i] = (uint)data[i].Length;
                Marshal.Copy(data[i], 0, pData[i], (int)dataCount[i]);
            }
            try
            {
                lock (_comLock)
                {
                    // The difference from SetMultiDataToVirtualTable is only the call used,
                    // mcsFillMultiDataToVirtualTable; the arguments are built the same way.
                    retVal = mcsFillMultiDataToVirtualTable((uint)address.Length, out address[0], out dataCount[0], pData);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        // These failure messages include the returned code, unlike the set and get
                        // multi wrappers above.
                        Logger.WriteLog("McsDevice fill multi data to virtual table", "Failed to fill multi data to virtual table(Serial: " + ComPortNo + ", errorCode : " + retVal + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice fill multi data to virtual table", "Failed to fill multi data to virtual table(Network ID : " + IpV4[3] + "), errorCode : " + retVal + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice fill multi data to virtual table", ex.Message, 0);
                retVal = -1000;
            }

            // The unmanaged buffers are released here whatever the outcome, matching the
            // allocation loop one for one.
            for (int i = 0; i < pData.Length; i++)
            {
                Marshal.FreeHGlobal(pData[i]);
            }

            return retVal;
        }

        /// <summary>
        /// Change to multiple lamps according to the value of virtual table.
        /// </summary>
        /// <param name="data">To change to multiple lamps.</param>
        /// <returns>Error code</returns>
        public int MultiLineByVirtualTable(int[] data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // data.Length and a reference to data[0] are passed to the call. An empty
                    // array throws at data[0] inside the try, which is logged and returns -1000.
                    retVal = mcsMultiLineByVirtualTable(data.Length, out data[0]);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        // The returned code is appended to the failure message, so a result of 2
                        // ends it with "Error code 2)".
                        Logger.WriteLog("McsDevice multiline by virtual table", "Failed to multiline by vitual table(Serial: " + ComPortNo + ", Error code " + retVal + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice multiline by virtual table", "Failed to multiline by vitual table(Network ID : " + IpV4[3] + ", Error code " + retVal + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice multiline by vitual table", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }

        #endregion

        #region [Get/Set System Memories]
        /// <summary>
        /// Reads system memory at address through mcsGetDataFromSystemMemory; the result arrives in
        /// data and is reset to 0 on an exception.
        /// </summary>
        public int GetDataFromSystemMemory(int address, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsGetDataFromSystemMemory(address, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get data from system memory", "Failed to get data from system memory(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get data from system memory", "Failed to get data from system memory(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get data from system memory", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Adds a dataCount argument to the read, but the result still arrives in one out int. The
        /// failure log includes the returned code.
        /// </summary>
        public int GetDataFromSystemMemoryEx(int address, int dataCount, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsGetDataFromSystemMemoryEx(address, dataCount, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get data from system memory", "Failed to get data from system memory(Serial: " + ComPortNo + ") Error code " + retVal, 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get data from system memory", "Failed to get data from system memory(Network ID : " + IpV4[3] + ") Error code " + retVal, 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get data from system memory", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// data is an out parameter, so its value comes from mcsSetDataToSystemMemory rather than
        /// from the caller; only address is supplied.
        /// </summary>
        public int SetDataToSystemMemory(int address, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsSetDataToSystemMemory(address, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set data to system memory", "Failed to set data to system memory(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set data to system memory", "Failed to set data to system memory(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set data to system memory", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Unlike SetDataToSystemMemory, data here is an input passed by value, and the failure log
        /// includes the returned code.
        /// </summary>
        public int SetDataToSystemMemoryEx(int address, int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // address and data are passed unchanged; the call's code becomes the method's
                    // result.
                    retVal = mcsSetDataToSystemMemoryEx(address, data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set data to system memoryEx", "Failed to set data to system memory(Serial: " + ComPortNo + ") Error code : " + retVal, 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set data to system memoryEx", "Failed to set data to system memory(Network ID : " + IpV4[3] + ") Error code : " + retVal, 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set data to system memory", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion

        #region[FLASH Memory]
        /// <summary>
        /// Takes no arguments and only forwards mcsInitFlashMemory under the lock; the return value
        /// is the only indication of its outcome.
        /// </summary>
        public int InitFlashMemory()
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsInitFlashMemory();
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice initialize flash memory", "Failed to initialize flash memory(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice initialize flash memory", "Failed to initialize flash memory(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice initialize flash memory", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// startAddress, targetAddress, fileSize and type go to mcsVerifyFlashMemory unchanged. The
        /// call's answer comes back in data, next to the return code.
        /// </summary>
        public int VerifyFlashMemory(int startAddress, int targetAddress, int fileSize, int type, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsVerifyFlashMemory(startAddress, targetAddress, fileSize, type, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice verify flash memory", "Failed to verify flash memory(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice verify flash memory", "Failed to verify flash memory(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice verify flash memory", ex.Message, 0);
                // data is reset to 0 here so the out parameter is assigned even when the exception
                // came before the call set it.
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Takes the same four arguments as VerifyFlashMemory, in the same order, but returns only
        /// the code, with no out value.
        /// </summary>
        public int CopyRamToFlashMemory(int startAddress, int targetAddress, int fileSize, int type)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    // The lock keeps this copy from overlapping any other call made through this
                    // instance by another thread.
                    retVal = mcsCopyRamToFlashMemory(startAddress, targetAddress, fileSize, type);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice copy ram to flash memory", "Failed to copy ram to flash memory(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice copy ram to flash memory", "Failed to copy ram to flash memory(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice verify flash memory", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion

        #region[Error]
        /// <summary>
        /// alarmNo is passed to mcsGetAlarmHistroy and the result arrives in data, which is reset
        /// to 0 on an exception.
        /// </summary>
        public int GetAlarmHistory(int alarmNo, out int data)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsGetAlarmHistroy(alarmNo, out data);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get alarm history", "Failed to get alarm history(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get alarm history", "Failed to get alarm history(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get alarm history", ex.Message, 0);
                data = 0;
                retVal = -1000;
            }

            return retVal;
        }
        /// <summary>
        /// Forwards alarmNo to mcsInitAlarmHistroy and returns its code; nothing is read back to
        /// confirm the result.
        /// </summary>
        public int InitAlarmHistory(int alarmNo)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsInitAlarmHistroy(alarmNo);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice initialize alarm history", "Failed to initialize alarm history(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice initialize alarm history", "Failed to initialize alarm history(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice initialize alarm history", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion

        #region[On/Off PLC program]
        /// <summary>
        /// on and xUpdate are passed straight through. xUpdate defaults to false, so a plain
        /// SetPlcAction(true) sends false as the second argument.
        /// </summary>
        public int SetPlcAction(bool on, bool xUpdate = false)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsSetPlcAction(on, xUpdate);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        // The same message covers switching on and switching off; the value of on
                        // is not logged.
                        Logger.WriteLog("McsDevice on/off plc program", "Failed to on/off plc program(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice on/off plc program", "Failed to on/off plc program(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice on/off plc program", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        } 
        #endregion

        #region[Get/Set Lock Password]
        /// <summary>
        /// The password arrives in the out parameter from mcsGetLockPassword and is reset to 0 if
        /// an exception is caught.
        /// </summary>
        public int GetLockPassword(out int password)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsGetLockPassword(out password);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get lock password", "Failed to get lock password(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get lock password", "Failed to get lock password(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get lock password", ex.Message, 0);
                password = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Sends one password value to mcsSetLockPassword, whereas SetLockPasswordEx takes separate
        /// read and write values.
        /// </summary>
        public int SetLockPassword(int password)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsSetLockPassword(password);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set lock password", "Failed to set lock password(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set lock password", "Failed to set lock password(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get lock password", ex.Message, 0);
                password = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// Reads through mcsGetLockPasswordEx into one out int, and the failure log includes the
        /// returned code.
        /// </summary>
        public int GetLockPasswordEx(out int password)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsGetLockPasswordEx(out password);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get lock passwordEx", "Failed to get lock password(Serial: " + ComPortNo + ") errorCode : " + retVal, 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get lock passwordEx", "Failed to get lock password(Network ID : " + IpV4[3] + " errorCode : " + retVal + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get lock passwordEx", ex.Message, 0);
                password = 0;
                retVal = -1000;
            }

            return retVal;
        }

        /// <summary>
        /// readPassword and writePassword go to mcsSetLockPasswordEx in that order, unchanged; on
        /// an exception the method returns -1000.
        /// </summary>
        public int SetLockPasswordEx(int readPassword, int writePassword)
        {
            int retVal = 0;
            try
            {
                lock (_comLock)
                {
                    retVal = mcsSetLockPasswordEx(readPassword, writePassword);
                }

                if (retVal != 0)
                {
                    if (IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set lock password", "Failed to set lock password(Serial: " + ComPortNo + ")", 0);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set lock password", "Failed to set lock password(Network ID : " + IpV4[3] + ")", 0);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get lock password", ex.Message, 0);
                retVal = -1000;
            }

            return retVal;
        }
        #endregion
    }
}
