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
            Channel channel = Channel;
            if (McsCommunicator.Connection != McsComStatus.Connected || channel == null)
                return;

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

            // Same rule as the control panel's velocity label: DispUnitVel 1 or 2 gives one or two
            // decimals, e.g. 12345 with 2 gives "123.45mm/min".
            string unit = "mm/min";
            if (McsCommunicator.SynthesisVelocityUnit == VelocityUnit.MmPerSec)
                unit = "mm/sec";
            else if (McsCommunicator.SynthesisVelocityUnit == VelocityUnit.InchPerMm)
                unit = "inch/min";
            else if (McsCommunicator.SynthesisVelocityUnit == VelocityUnit.RevPerMin)
                unit = "rev/min";
            else if (McsCommunicator.SynthesisVelocityUnit == VelocityUnit.PulsePerSec)
                unit = "pulse/sec";

            string velocity = channel.CommandVelocity.ToString();
            if (McsCommunicator.DispUnitVel == 1)
                velocity = (channel.CommandVelocity / 10f).ToString("F1");
            else if (McsCommunicator.DispUnitVel == 2)
                velocity = (channel.CommandVelocity / 100f).ToString("F2");

            ChannelView.UpdateCommandVelocityText(velocity + unit);
        }
    }
}
