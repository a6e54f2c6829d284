/*
 * Wraps device calls in one shared pattern: auto, jog and step operation, MPG settings, MDI
 * program saving, DNC frames, position and I/O reads, analog and spindle values, com port
 * counters, motion profiles, and L and E variables. Each public method holds _comLock only around
 * its mcs* call, so calls from several threads on one instance reach the device one at a time. A
 * nonzero status is written to Logger and then returned unchanged. The log line names ComPortNo
 * when the fourth element of IpV4 equals SERIALID, and otherwise names that element as a network
 * ID. Each call that returns without throwing is followed by a Thread.Sleep of Interval outside
 * the lock. An exception thrown inside the try is logged, any out value is reset to 0, and -1000
 * is returned.
 */
using System;

namespace MelveNor
{
    public partial class McsProtocol
    {
        /// <summary>
        /// Starts automatic operation on one channel, using channel 0 when no argument is given.
        /// Returns 0 on success, the device call's own nonzero value on failure, or -1000 when an
        /// exception was caught.
        /// </summary>
        public int StartAutoOperation(int channelNo = 0)
        {
            // The starting 0 never reaches the caller unchanged on its own: the device call or the
            // catch block always overwrites it before the return.
            int result = 0;

            try
            {
                // The lock covers only the device call, so calls from other threads on this
                // instance cannot interleave on the link. Logging and the pause below run after
                // the lock is released, so another thread may take the lock while this one sleeps.
                lock (_comLock)
                {
                    result = mcsStartAutoOperation(channelNo);
                }

                // A nonzero code is logged, not thrown, so callers must check the return value.
                // This message leaves the numeric code out; only the returned int carries it.
                if (result != 0)
                {
                    // The fourth element of IpV4 also marks the link type. When it equals SERIALID
                    // the log names ComPortNo; otherwise it names that element as the network ID.
                    // For example, a value of 12 that differs from SERIALID logs "Network ID :
                    // 12".
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice start auto operation", "Failed to start auto operation(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice start auto operation", "Failed to start auto operation(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                // The pause follows every call that returns, success or failure, so back-to-back
                // commands on one thread are at least Interval milliseconds apart. It is skipped
                // only when an exception jumps to the catch. Thread.Sleep throws for a negative
                // value other than -1, and that throw would land in the catch and yield -1000 even
                // after a successful device call.
                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                // Exceptions from the device call, from reading IpV4 or ComPortNo, or from the
                // sleep all end up here. The lock statement has already released _comLock by this
                // point, so a throw never leaves the lock held.
                Logger.WriteLog("McsDevice start auto operation", ex.Message, 0u);
                // -1000 is the value these wrappers use for a caught exception; any other nonzero
                // return comes straight from the device call.
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Stops automatic operation on a channel, again defaulting to channel 0. A failed stop
        /// still costs the Interval pause before its code is returned, so a caller retrying in a
        /// loop waits at least that long between attempts.
        /// </summary>
        public int StopAutoOperation(int channelNo = 0)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    // The same _comLock guards starts and stops, so a stop issued from another
                    // thread waits until any in-flight start call on this instance has returned.
                    result = mcsStopAutoOperation(channelNo);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice stop auto operation", "Failed to stop auto operation(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice stop auto operation", "Failed to stop auto operation(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice stop auto operation", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Starts jogging axisNo. direction is forwarded as a bool without mapping, so the device
        /// call alone decides which way true moves. Returns 0, the device code, or -1000 on an
        /// exception.
        /// </summary>
        public int StartJogOperation(int axisNo, bool direction)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    // axisNo is neither range-checked nor remembered here; an invalid axis can
                    // only show up as a nonzero code from the device call.
                    result = mcsStartJogOperation(axisNo, direction);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice start jog operation", "Failed to start jog operation(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice start jog operation", "Failed to start jog operation(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice start jog operation", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Stops jogging without any axis argument, so this call does not tie the stop to the
        /// axisNo passed to StartJogOperation. Its failure log appends the code; a return of 3 ends
        /// the message with "ErrorCode : 3".
        /// </summary>
        public int StopJogOperation()
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsStopJogOperation();
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice stop jog operation", "Failed to stop jog operation(Serial: " + this.ComPortNo.ToString() + ") ErrorCode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice stop jog operation", "Failed to stop jog operation(Network ID : " + this.IpV4[3].ToString() + ") ErrorCode : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice stop jog operation", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Starts a step move of axisNo, forwarding position as a plain int. Out-of-range positions
        /// are not filtered here and are accepted or rejected only through the device call's return
        /// code.
        /// </summary>
        public int StartStepOperation(int axisNo, int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsStartStepOperation(axisNo, position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice start step operation", "Failed to start step operation(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice start step operation", "Failed to start step operation(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice start step operation", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards axisNo to mcsSetMpgPort under the lock. Only a status comes back, so a caller
        /// that needs to know the current axis has to keep its own record of what it set.
        /// </summary>
        public int SetMpgPort(int axisNo)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetMpgPort(axisNo);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set mpg port", "Failed to set mpg port(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set mpg port", "Failed to set mpg port(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set mpg port", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// multiply is forwarded unchanged; zero or negative values are not filtered here and reach
        /// the device call as given.
        /// </summary>
        public int SetMpgMultiply(int multiply)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetMpgMultiply(multiply);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set mpg multiply", "Failed to set mpg multiply(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set mpg multiply", "Failed to set mpg multiply(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set mpg multiply", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Saves an MDI program through mcsSaveMdiProgramA, passing the text together with its
        /// length in one call.
        /// </summary>
        public int SaveMdiProgramA(string program)
        {
            // The builder is created before the try block, so an exception here is not turned into
            // -1000 and reaches the caller. A null program gives an empty builder and a length of
            // 0.
            System.Text.StringBuilder programBuilder = new System.Text.StringBuilder(program);
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    // The length sent is the builder's Length, a count of UTF-16 chars: "G00 X0"
                    // gives 6.
                    result = mcsSaveMdiProgramA(programBuilder, programBuilder.Length);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice save mdi program(ANSI)", "Failed to save mdi program(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice save mdi program(ANSI)", "Failed to save mdi program(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice save mdi program(ANSI)", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Same steps as SaveMdiProgramA but through mcsSaveMdiProgramW. The log tag says UNICODE
        /// instead of ANSI, which keeps the two paths apart in the log.
        /// </summary>
        public int SaveMdiProgramW(string program)
        {
            // As in the ANSI variant, building the builder outside the try means a failure here
            // propagates as an exception rather than as -1000.
            System.Text.StringBuilder programBuilder = new System.Text.StringBuilder(program);
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSaveMdiProgramW(programBuilder, programBuilder.Length);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice save mdi program(UNICODE)", "Failed to save mdi program(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice save mdi program(UNICODE)", "Failed to save mdi program(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice save mdi program(UNICODE)", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards one frame of DNC data together with the caller's sequence number. The caller
        /// owns sendData and must keep sendDataLen consistent with it, because both are passed on
        /// exactly as given. lastSendData defaults to false, so a frame is marked as last only when
        /// the caller passes true.
        /// </summary>
        public int SendDncFrame(uint sequence, System.Text.StringBuilder sendData, ushort sendDataLen, out int bufferSize, bool lastSendData = false)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    // bufferSize is filled by the device call and handed back even when result is
                    // nonzero, so it should be read only after result has been checked.
                    result = mcsSendDncFrame(sequence, sendData, sendDataLen, out bufferSize, lastSendData);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice send DNC frame", "Failed to send DNC frame(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice send DNC frame", "Failed to send DNC frame(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice send DNC frame", ex.Message, 0u);
                // bufferSize is an out parameter, and the throw may have come before the device
                // call assigned it. Setting it to 0 satisfies C#'s definite-assignment rule on
                // this path. If the throw came later, for example from the sleep, this overwrites
                // the value the call did write.
                bufferSize = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards unit and type unchanged to mcsGetVelocity and returns whatever it writes to
        /// velocity. A velocity of 0 means something only when result is 0, because the catch path
        /// also yields 0.
        /// </summary>
        public int GetVelocity(out int velocity, int unit, int type)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetVelocity(out velocity, unit, type);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get position", "Failed to get position(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get position", "Failed to get position(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get position", ex.Message, 0u);
                // Zeroing here gives the out parameter a defined value when the exception struck
                // before mcsGetVelocity assigned it; the caller still sees -1000 in result.
                velocity = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads a position into position through mcsGetPosition. A nonzero result still returns
        /// whatever the call wrote, and an exception returns 0, so check result before using the
        /// value.
        /// </summary>
        public int GetPosition(out int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetPosition(out position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get position", "Failed to get position(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get position", "Failed to get position(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get position", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads through mcsGetMachinePosition, a separate device call from GetPosition, so the two
        /// values need not match. The lock, logging, pause and -1000 handling are the same.
        /// </summary>
        public int GetMachinePosition(out int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetMachinePosition(out position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get machine position", "Failed to get machine position(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get machine position", "Failed to get machine position(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get machine position", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// type is forwarded unchanged to mcsGetEncorderPosition without validation; on an
        /// exception position is reset to 0 and -1000 is returned.
        /// </summary>
        public int GetEncoderPosition(out int position, int type)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetEncorderPosition(out position, type);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get encoder position", "Failed to get encoder position(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get encoder position", "Failed to get encoder position(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get encoder position", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads through mcsGetAuxPosition. Unlike most position reads, its failure log appends the
        /// numeric code; a return of 7 ends the message with "Error code : 7".
        /// </summary>
        public int GetAuxPosition(out int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetAuxPosition(out position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get aux position", "Failed to get aux position(Serial: " + this.ComPortNo.ToString() + ") Error code : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get aux position", "Failed to get aux position(Network ID : " + this.IpV4[3].ToString() + ") Error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get encoder position", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads through mcsGetDistancePosition with no arguments besides the out value; failure
        /// handling matches the other position reads.
        /// </summary>
        public int GetDistancePosition(out int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetDistancePosition(out position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get distance position", "Failed to get distance position(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get distance position", "Failed to get distance position(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get distance position", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Returns a single int from mcsGetMaxMoveErrorValue through the out parameter named
        /// position. It is 0 after an exception, so it is meaningful only when result is 0.
        /// </summary>
        public int GetMaxMoveErrorValue(out int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetMaxMoveErrorValue(out position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get max move error", "Failed to get max move error(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get max move error", "Failed to get max move error(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get max move error", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Same as GetMaxMoveErrorValue but through mcsGetAvgMoveErrorValue; the two are separate
        /// device calls, each holding the lock on its own.
        /// </summary>
        public int GetAvgMoveErrorValue(out int position)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetAvgMoveErrorValue(out position);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get average move error", "Failed to get average move error(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get average move error", "Failed to get average move error(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get average move error", ex.Message, 0u);
                position = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Returns axis I/O as one int from mcsGetAxisIoData. How that value splits into individual
        /// signals is not decoded here and is left to the caller.
        /// </summary>
        public int GetAxisIoData(out int data)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetAxisIoData(out data);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get axis IO data", "Failed to get axis IO data(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get axis IO data", "Failed to get axis IO data(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get axis IO data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards inputNo and inputCount to mcsGetAnalogInput, but data is a single int. Even
        /// with inputCount 4, the caller receives just one value.
        /// </summary>
        public int GetAnalogInput(out int data, int inputNo, int inputCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetAnalogInput(out data, inputNo, inputCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        // From here on, several failure messages include the returned code, so the
                        // log shows which code the device call gave.
                        Logger.WriteLog("McsDevice get analog input data", "Failed to get analog input data(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get analog input data", "Failed to get analog input data(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get analog input data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;

        }

        /// <summary>
        /// Mirrors GetAnalogInput for outputs, forwarding outputNo and outputCount and returning
        /// one int in data.
        /// </summary>
        public int GetAnalogOutput(out int data, int outputNo, int outputCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetAnalogOutput(out data, outputNo, outputCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get analog output data", "Failed to get analog output data(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get analog output data", "Failed to get analog output data(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get analog output data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;

        }

        /// <summary>
        /// Forwards spindleNo and spindleCount to mcsGetSpindle and returns one int in data. It is
        /// 0 with -1000 after an exception.
        /// </summary>
        public int GetSpindle(out int data, int spindleNo, int spindleCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetSpindle(out data, spindleNo, spindleCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get spindle data", "Failed to get spindle data(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get spindle data", "Failed to get spindle data(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get spindle data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;

        }

        /// <summary>
        /// Although named as a setter, this method passes data as an out parameter, so the value
        /// comes from mcsSetAnalogInput rather than from the caller. inputNo and inputCount are
        /// forwarded unchanged.
        /// </summary>
        public int SetAnalogInput(out int data, int inputNo, int inputCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetAnalogInput(out data, inputNo, inputCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set analog input data", "Failed to set analog input data(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set analog input data", "Failed to set analog input data(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set analog input data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;

        }

        /// <summary>
        /// Same shape as SetAnalogInput through mcsSetAnalogOutput. The third argument, named
        /// inputCount, is forwarded in the count position.
        /// </summary>
        public int SetAnalogOutput(out int data, int outputNo, int inputCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetAnalogOutput(out data, outputNo, inputCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set analog output data", "Failed to set analog output data(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set analog output data", "Failed to set analog output data(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set analog output data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;

        }

        /// <summary>
        /// Same shape again through mcsSetSpindle. data is written by the device call and reset to
        /// 0 only on the exception path.
        /// </summary>
        public int SetSpindle(out int data, int spindleNo, int inputCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetSpindle(out data, spindleNo, inputCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set spindle data", "Failed to set spindle data(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set spindle data", "Failed to set spindle data(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set spindle data", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;

        }

        /// <summary>
        /// Forwards bufferSize, portNo and portCount to mcsGetComPortStatus and returns one int in
        /// data. bufferSize is an input here, unlike the out bufferSize of SendDncFrame.
        /// </summary>
        public int GetComportStatus(out int data, int bufferSize, int portNo, int portCount)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetComPortStatus(out data, bufferSize, portNo, portCount);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get comport status", "Failed to get comport status(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get comport status", "Failed to get comport status(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get comport status", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards a send count and port number by value to mcsSetComPortSendCount; only the
        /// status code comes back.
        /// </summary>
        public int SetComportSendCount(int data, int portNo)
        {
            int result = 0;
            try
            {
                lock (_comLock)
                {
                    result = mcsSetComPortSendCount(data, portNo);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set comport send count", "Failed to set comport send count(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set comport send count", "Failed to set comport send count(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set comport send count", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards a receive count and port number by value to mcsSetComPortRecvCount, with the
        /// same locking, pause and -1000 handling.
        /// </summary>
        public int SetComportRecvCount(int data, int portNo)
        {
            int result = 0;
            try
            {
                lock (_comLock)
                {
                    result = mcsSetComPortRecvCount(data, portNo);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set comport recv count", "Failed to set comport recv count(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set comport recv count", "Failed to set comport recv count(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set comport recv count", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards an error-receive count and port number by value to mcsSetComPortErrorRecvCount;
        /// failures are logged with the returned code.
        /// </summary>
        public int SetComportErrorRecvCount(int data, int portNo)
        {
            int result = 0;
            try
            {
                lock (_comLock)
                {
                    result = mcsSetComPortErrorRecvCount(data, portNo);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set comport error recv count", "Failed to set comport error recv count(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set comport error recv count", "Failed to set comport error recv count(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set comport error recv count", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Clears the counters of one com port through mcsClearComPortAllCounts. Only portNo is
        /// sent, so every counter cleared is chosen by the device call.
        /// </summary>
        public int ClearComPortAllCounts(int portNo)
        {
            int result = 0;
            // These two locals feed every log call below. The log source becomes
            // "McsDevice.ClearComPortAllCounts", and each failure message is built from the
            // description, the link identifier and the code.
            string functionName = "ClearComPortAllCounts";
            string functionDescription = "Clear Com port all counts";
            try
            {
                lock (_comLock)
                {
                    result = mcsClearComPortAllCounts(portNo);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice." + functionName, "Failed to set " + functionDescription + "(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice." + functionName, "Failed to set " + functionDescription + "(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice." + functionName, ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards axisNo, samplingTime and stateCommand unchanged to mcsSetMotionProfileState. A
        /// failure logs "Failed to Set Motion profile state" followed by the link identifier and
        /// the code.
        /// </summary>
        public int SetMotionProfileState(int axisNo, int samplingTime, int stateCommand)
        {
            int result = 0;
            // Same local-string scheme as ClearComPortAllCounts, so the log source reads
            // "McsDevice.SetMotionProfileState".
            string functionName = "SetMotionProfileState";
            string functionDescription = "Set Motion profile state";
            try
            {
                lock (_comLock)
                {
                    result = mcsSetMotionProfileState(axisNo, samplingTime, stateCommand);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice." + functionName, "Failed to " + functionDescription + "(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice." + functionName, "Failed to " + functionDescription + "(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice." + functionName, ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Forwards index to mcsGetMotionProfileData and returns one int in data. The catch sets
        /// data to 0 as well as -1000, so the out value is defined on every path.
        /// </summary>
        public int GetMotionProfileData(out int data, int index)
        {
            int result = 0;
            string functionName = "GetMotionProfileData";
            string functionDescription = "Get Motion profile data";

            try
            {
                lock (_comLock)
                {
                    result = mcsGetMotionProfileData(out data, index);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice." + functionName, "Failed to " + functionDescription + "(Serial: " + this.ComPortNo.ToString() + ") error dode : " + result.ToString(), 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice." + functionName, "Failed to " + functionDescription + "(Network ID : " + this.IpV4[3].ToString() + ") error code : " + result.ToString(), 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice." + functionName, ex.Message, 0u);
                result = -1000;
                data = 0;
            }

            return result;

        }

        /// <summary>
        /// Reads one int from mcsGetVariableSystem; the value is not interpreted here and is 0
        /// after an exception.
        /// </summary>
        public int GetVariableSystem(out int data)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetVariableSystem(out data);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get variable system information", "Failed to get variable system information(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get variable system information", "Failed to get variable system information(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get variable system information", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads one int from mcsGetPlcPointSystem with the same lock, log, pause and exception
        /// handling as GetVariableSystem.
        /// </summary>
        public int GetPlcPointSystem(out int data)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsGetPlcPointSystem(out data);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get PLC point system information", "Failed to get PLC point system information(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get PLC point system information", "Failed to get PLC point system information(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get PLC point system information", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads the double at address through mcsGetLVariableP, which also takes a prepared array
        /// of ten string buffers. Only result and data reach the caller.
        /// </summary>
        public int GetLVariableP(int address, out double data)
        {
            int result = 0;
            // capacity sets both the array length and the number of buffers filled below: ten
            // slots.
            int capacity = 10;
            // The array and buffers are built before the try block, so an allocation failure here
            // propagates as an exception rather than as -1000.
            string[] strData = new string[capacity];
            System.Text.StringBuilder strDatabuilder = new System.Text.StringBuilder(512);
            // The constructor's 512 only reserves space; this Append is what makes the content 512
            // NUL chars, so each string produced below has Length 512.
            strDatabuilder.Append('\0', 512);

            // Each pass calls ToString again, giving every one of the ten slots its own 512-char
            // string of NULs.
            for (int i = 0; i < capacity; i++)
            {
                strData[i] = strDatabuilder.ToString();
            }

            try
            {
                lock (_comLock)
                {
                    // strData is a local array, so anything the call leaves in it stays inside
                    // this method; the caller gets only data and result.
                    result = mcsGetLVariableP(address, out data, strData);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get L variables", "Failed to get L variables(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get L variables", "Failed to get L variables(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get L variables", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Writes the double data to address through mcsSetLVariable and returns only the status
        /// code. The pause below runs on every non-exception path.
        /// </summary>
        public int SetLVariable(int address, double data, bool useInterval = true)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetLVariable(address, data);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set L variable", "Failed to set L variable(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set L variable", "Failed to set L variable(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set L variable", ex.Message, 0u);
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Reads the int at address through mcsGetEVariable; unlike GetLVariableP, no extra buffers
        /// are prepared.
        /// </summary>
        public int GetEVariable(int address, out int data)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    // data comes from the device call even when result is nonzero, so callers
                    // should check result first; the catch below leaves 0.
                    result = mcsGetEVariable(address, out data);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice get E variables", "Failed to get E variables(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice get E variables", "Failed to get E variables(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice get E variables", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }

        /// <summary>
        /// Writes the int data to address through mcsSetEVariable; the caller gets only a status
        /// code: 0, the device's nonzero code, or -1000 after an exception.
        /// </summary>
        public int SetEVariable(int address, int data)
        {
            int result = 0;

            try
            {
                lock (_comLock)
                {
                    result = mcsSetEVariable(address, data);
                }

                if (result != 0)
                {
                    if (this.IpV4[3] == SERIALID)
                    {
                        Logger.WriteLog("McsDevice set E variable", "Failed to set E variable(Serial: " + this.ComPortNo.ToString() + ")", 0u);
                    }
                    else
                    {
                        Logger.WriteLog("McsDevice set E variable", "Failed to set E variable(Network ID : " + this.IpV4[3].ToString() + ")", 0u);
                    }
                }

                System.Threading.Thread.Sleep(Interval);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("McsDevice set E variable", ex.Message, 0u);
                data = 0;
                result = -1000;
            }

            return result;
        }
    }
}
