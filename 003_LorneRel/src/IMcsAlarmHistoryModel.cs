namespace LorneRel
{
    /// <summary>
    /// The alarm history as the controller keeps it: ten raw slots, slot 9 the newest.
    /// </summary>
    public interface IMcsAlarmHistoryModel
    {
        int[] Data { get; }
        McsAxisName AxisName { get; }
        int UpdateHistoryFromController();
        int ClearAlarmHistoryOfController();
    }
}
