/*
 * Turns one channel's last-read state in McsCommunicator into view text. The constructor has the
 * view set up its bindings once; each OnUpdateView call then looks the channel up by ChannelNo and
 * pushes the status, program number, step line and command velocity. Nothing is shown while
 * disconnected or while ChannelNo falls outside the channel array.
 */
using System.Drawing;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// Shows one channel's status, program number, line and command velocity.
    /// </summary>
    public class McsChannelPresenter
    {
        protected McsCommunicator McsCommunicator;
        protected IMcsChannelView ChannelView;

        public int ChannelNo { get; set; }

        /// <summary>
        /// The channel's current program number; -1 while the channel is not known yet.
        /// </summary>
        public int FileNo => Channel?.FileNumber ?? -1;

        protected Channel Channel
        {
            get
            {
                // The array is copied to a local so that the bounds check and the indexing below
                // use the same array.
                Channel[] channels = McsCommunicator.Channel;
                if (channels == null || ChannelNo < 0 || ChannelNo >= channels.Length)
                    return null;
                return channels[ChannelNo];
            }
        }

        public McsChannelPresenter(McsCommunicator communicator, IMcsChannelView channelView)
        {
            McsCommunicator = communicator;
            ChannelView = channelView;
            ChannelView.SetDataBinding();
        }

        /// <summary>
        /// Pushes the last values read to the view. Nothing is shown while disconnected.
        /// </summary>
        public void OnUpdateView()
        {
            // Read once, so the null check and every value pushed below come from the same channel
            // object.
            Channel channel = Channel;
            if (McsCommunicator.Connection != McsComStatus.Connected || channel == null)
                return;

            // Every status other than Running or Pause, including unknown codes, shows as a black
            // "Stop".
            switch ((McsProtocol.ProgramStatus)channel.ChannelStatus)
            {
                case McsProtocol.ProgramStatus.Running:
                    ChannelView.UpdateChannelStatusText("Run", Color.LimeGreen);
                    break;
                case McsProtocol.ProgramStatus.Pause:
                    ChannelView.UpdateChannelStatusText("Pause", Color.Orange);
                    break;
                default:
                    ChannelView.UpdateChannelStatusText("Stop", Color.Black);
                    break;
            }

            ChannelView.UpdateProgramNumberText(channel.FileNumber.ToString());
            ChannelView.UpdateLineText(channel.FileStep.ToString());

            ChannelView.UpdateCommandVelocityText(FormControlPanel.VelocityText(McsCommunicator, channel.CommandVelocity));
        }
    }
}
