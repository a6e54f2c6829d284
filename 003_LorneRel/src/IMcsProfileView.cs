/*
 * Declares the motion profile window that McsProfilePresenter works with: the axis, sampling time,
 * display flags, output and status it exposes, and the graph, progress, status text and zoom calls
 * it takes. DisplayCmdPos is the only one of these that can also be set.
 */
using System.Collections.Generic;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// The motion profile window as McsProfilePresenter drives it.
    /// </summary>
    public interface IMcsProfileView
    {
        int AxisNo { get; }
        int SamplingTime { get; }
        bool DisplayCmdPos { get; set; }
        bool DisplayActPos { get; }
        int ProfileOutput { get; }
        McsCommunicator.McsProfileStatus Status { get; }
        void InitOutputItems(IEnumerable<McsProfilePresenter.ProfileOutput> outputItems, string displayMember);
        void InitAxisItems(IEnumerable<int> axes);
        void UpdateGraph(int index, int[] points);
        void FlickerGraph();
        void UpdateProgress(int progress);
        void UpdateStatusText(string text);
        void ResetZoom();
    }
}
