namespace LorneRel
{
    /// <summary>
    /// A window that shows the axis positions kept by McsPositionPresenter.
    /// </summary>
    public interface IMcsPositionView
    {
        void SetDataBinding();
    }
}
