/*
 * Connects the alarm history model, its grid view and the alarm table. It asks the model to read
 * or clear the controller history, decodes each raw entry into a row object and tells the view to
 * redraw. The row array is created once and bound to the grid in the constructor; afterwards only
 * the properties of its items change, so the view must be told to refresh after each update. Model
 * errors become exceptions for the caller.
 */
using System;

namespace LorneRel
{
    public class AlarmHistoryPresenter
    {
        protected McsAlarmHistoryItem[] HistoryItems;

        protected IMcsAlarmHistoryModel AlarmHistoryModel;
        protected IMcsAlarmHistoryView AlarmHistoryView;

        protected McsAlarm McsAlarm;
        public AlarmHistoryPresenter(IMcsAlarmHistoryModel alarmHistoryItem,IMcsAlarmHistoryView alarmHistoryView, McsAlarm mcsAlarm)
        {
            this.AlarmHistoryModel = alarmHistoryItem;
            this.AlarmHistoryView = alarmHistoryView;
            this.McsAlarm = mcsAlarm;

            // Rows must exist before the grid is bound, because the view receives this array and
            // later updates write into the same objects.
            this.InitHistoryItems();
            this.AlarmHistoryView.SetGridDataSource(this.HistoryItems);
        }

        protected void InitHistoryItems()
        {
            this.HistoryItems = new McsAlarmHistoryItem[this.AlarmHistoryModel.Data.Length];

            for (int iHistory = 0; iHistory < this.HistoryItems.Length; iHistory++)
                this.HistoryItems[iHistory] = new McsAlarmHistoryItem();
        }

        public void AlarmClear_Clicked()
        {
            int iRet = this.AlarmHistoryModel.ClearAlarmHistoryOfController();
            if (iRet != (int)MelveNor.ErrorCode.None)
                throw new Exception(string.Format(ExtraString.AlarmHistoryClearFail,iRet.ToString()));

            // A failed clear throws before this reload, so the grid is only re-read after a
            // successful clear.
            this.UpdateHistoryItem();

            this.AlarmHistoryView.UpdateHistoryGrid();
        }
        public void AlarmRefresh_Clicked()
        {
            this.UpdateHistoryItem();

            this.AlarmHistoryView.UpdateHistoryGrid();
        }
        public void UpdateHistoryItem()
        {
            int iRet = this.AlarmHistoryModel.UpdateHistoryFromController();
            if (iRet != (int)MelveNor.ErrorCode.None)
                throw new Exception(string.Format(ExtraString.ComError, iRet.ToString()));

            // Each raw entry packs the alarm number in its low 24 bits and the axis index in its
            // top byte; for example 0x02000123 gives alarm 291 on axis index 2, shown as "Z". The
            // 9 - iItem indexing relies on the model holding ten slots.
            for (int iItem = 0; iItem < this.HistoryItems.Length; iItem++)
            {
                int iAlarmNo;

                // 컨트롤러에서의 알람 히스토리는 최신 항목이 마지막 물리 주소에 존재함, 즉
                // 최신 항목부터 iItem을 증가 시켜 보여주려면, 물리 주소에서는 9번째에 있는 항목을 iItem == 0일때 보여줘야 한다. 9 - iItem
                iAlarmNo = this.AlarmHistoryModel.Data[9 - iItem] & 0x00FFFFFF;
                this.HistoryItems[iItem].HistoryNo = iItem + 1;

                // An alarm number equal to ErrorCode.None marks an empty slot, so its row is
                // blanked; an alarm number missing from McsAlarm gets empty contents.
                if (iAlarmNo != (int)MelveNor.ErrorCode.None)
                {
                    this.HistoryItems[iItem].AlarmNo = iAlarmNo.ToString();
                    this.HistoryItems[iItem].Axis = this.AlarmHistoryModel.AxisName[this.AlarmHistoryModel.Data[9 - iItem] >> 24];
                    this.HistoryItems[iItem].Contents = this.McsAlarm[iAlarmNo]?.AlarmTitle ?? string.Empty;
                }
                else
                {
                    this.HistoryItems[iItem].AlarmNo = string.Empty;
                    this.HistoryItems[iItem].Axis = string.Empty;
                    this.HistoryItems[iItem].Contents = string.Empty;
                }
            }
        }
    }
}
