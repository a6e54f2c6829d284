namespace LorneRel
{
    /// <summary>
    /// A channel's program window as McsChannelProgramPresenter drives it.
    /// </summary>
    public interface IMcsChannelProgramView
    {
        int ChannelNo { get; }
        void UpdateProgramGui(string[] lines);
        void UpdateProgramListBoxLine(int line);
    }
}
