/*
 * One row of the alarm history grid, filled in by the presenter.
 */
namespace LorneRel
{
    public class McsAlarmHistoryItem
    {
        public int HistoryNo { get; set; }
        public string AlarmNo { get; set; }
        public string Axis { get; set; }
        public string Contents { get; set; }
    }
}
