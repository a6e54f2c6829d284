/*
 * Reads and clears the controller's alarm history slot by slot through the shared communicator,
 * and keeps the read values in Data for a presenter to decode. Both methods check the connection
 * before every slot and stop at the first slot where the controller is not connected. Otherwise
 * they visit all slots and return the last error code other than None, or None if there was none.
 */
using MelveNor;

namespace LorneRel
{
    public class AlarmHistoryModel : IMcsAlarmHistoryModel
    {
        protected McsCommunicator McsCommunicator;

        public readonly int MaxHistoryCount = 10;

        /// <summary>
        /// Holds one raw value per controller history slot, indexed by physical address; its length
        /// of 10 sets how many slots both methods visit.
        /// </summary>
        public int[] Data { get; } = new int[10];

        public McsAxisName AxisName { get; } = new McsAxisName();

        public AlarmHistoryModel(McsCommunicator mcsCommunicator)
        { 
            this.McsCommunicator = mcsCommunicator;
        }

        public int UpdateHistoryFromController()
        {
            int iRet = (int)MelveNor.ErrorCode.None;

            int[] historyBuffer = new int[2];

            // Physical Address
            for (int nHistory = 0; nHistory < this.Data.Length; nHistory++)
            {
                // A dropped connection ends the loop at once, so slots before it keep fresh values
                // and later slots keep their old ones.
                if (this.McsCommunicator.Connection == McsComStatus.Connected)
                {
                    int tmpRet = this.McsCommunicator.GetAlarmHistory(nHistory, out historyBuffer[0]);

                    if (tmpRet != (int)MelveNor.ErrorCode.None)
                        iRet = tmpRet;

                    this.Data[nHistory] = historyBuffer[1];
                }
                else return (int)MelveNor.ErrorCode.ControllerNotConnected;
            }

            return iRet;
        }

        public int ClearAlarmHistoryOfController()
        {
            int iRet = (int)MelveNor.ErrorCode.None;

            for (int nHistory = 0; nHistory < this.Data.Length; nHistory++)
            {
                if (this.McsCommunicator.Connection == McsComStatus.Connected)
                {
                    int tmpRet = this.McsCommunicator.InitAlarmHistory(nHistory);

                    if (tmpRet != (int)MelveNor.ErrorCode.None)
                        iRet = tmpRet;
                }
                else return (int)MelveNor.ErrorCode.ControllerNotConnected;
            }

            return iRet;
        }
    }
}
