/*
 * Holds one channel's status, file number and step, and commanded and encoder velocity; only the
 * assembly sets them.
 */
namespace MelveNor
{
    public class Channel
    {
        public int ChannelStatus { get; internal set; }
        public int FileNumber { get; internal set; }
        public int FileStep { get; internal set; }
        public int CommandVelocity { get; internal set; }
        public int EncoderVelocity { get; internal set; }
    }
}
