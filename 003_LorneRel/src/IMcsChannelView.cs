using System.Drawing;

namespace LorneRel
{
    /// <summary>
    /// A channel's status texts as McsChannelPresenter shows them.
    /// </summary>
    public interface IMcsChannelView
    {
        void SetDataBinding();
        void UpdateCommandVelocityText(string text);
        void UpdateChannelStatusText(string text, Color foreColor);
        void UpdateProgramNumberText(string text);
        void UpdateLineText(string text);
    }
}
