using System.Collections.Generic;

namespace LorneRel
{
    /// <summary>
    /// The alarm history window as AlarmHistoryPresenter drives it.
    /// </summary>
    public interface IMcsAlarmHistoryView
    {
        void SetGridDataSource(IEnumerable<McsAlarmHistoryItem> dataSource);
        void UpdateHistoryGrid();
    }
}
