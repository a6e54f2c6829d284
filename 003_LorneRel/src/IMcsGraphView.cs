using System.ComponentModel;

namespace LorneRel
{
    /// <summary>
    /// The analog/spindle graph window as McsGraphPresenter drives it.
    /// </summary>
    public interface IMcsGraphView
    {
        /// <summary>
        /// NaN for maxY and minY means an automatic range.
        /// </summary>
        void InitChart(string axisYTitle, double maxY, double minY, int yInterval, string unit);
        void SetGraphListSource(BindingList<string> graphNames);
        void AddGraph(string graphName);
        void SetTitle(string title);
        void AddOriginLine();
        void UpdateGraphName(string graphName);
        void ClearGraph();
        void AddPoint(int value);
        void UpdateRange();
    }
}
