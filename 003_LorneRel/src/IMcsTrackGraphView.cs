/*
 * Declares the position track graph window for McsPositionTrackGraphPresenter: range and default
 * setup, whole-trace loading, single-point adding, combo lists and the two axis position texts.
 */
namespace LorneRel
{
    /// <summary>
    /// The position track graph window as McsPositionTrackGraphPresenter drives it.
    /// </summary>
    public interface IMcsTrackGraphView
    {
        /// <summary>
        /// Both maxima come first, then both minima, not per axis.
        /// </summary>
        void InitGraph(int axis1Max, int axis2Max, int axis1Min, int axis2Min, int defaultX, int defaultY);
        void SetRangeText(int axis1Max, int axis2Max, int axis1Min, int axis2Min);
        void SetGraph(int dataCount, int[] axis1, int[] axis2);
        void InitComboAxisItems(string[] axes);
        void InitComboPositionItems(string[] posTypes);
        void UpdatePositionText(string axis1, string axis2);
        void AddPoint(int x, int y);
    }
}
