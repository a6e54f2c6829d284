/*
 * Acts as the view for alarm history. The constructor builds a model around the communicator and a
 * presenter that receives that model, this form and the alarm. Loading the form and pressing
 * Refresh both ask the presenter to refresh, and Clear asks it to clear. The presenter hands rows
 * back through SetGridDataSource and asks for a repaint through UpdateHistoryGrid. Any exception
 * from these presenter calls is shown in a message box rather than passed on.
 */
using MelveNor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorneRel
{
    public partial class FormAlarmHistory : Form, IMcsAlarmHistoryView
    {
        public IMcsAlarmHistoryModel HistoryModel;
        public AlarmHistoryPresenter AlarmHistoryPresenter;

        public FormAlarmHistory(McsAlarm alarm, McsCommunicator mcsCommunicator)
        {
            InitializeComponent();

            // The columns are defined in the designer and bound by DataPropertyName, so
            // auto-generation is turned off to avoid a second set of columns.
            this.gridAlarmHistory.AutoGenerateColumns = false;

            this.HistoryModel = new AlarmHistoryModel(mcsCommunicator);
            this.AlarmHistoryPresenter = new AlarmHistoryPresenter(this.HistoryModel, this, alarm);

            try
            {
                // This relative path is resolved against the current working directory, and a
                // missing file keeps the default icon.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo("logo.ico");
                if (fileInfo.Exists)
                {
                    this.Icon = new System.Drawing.Icon(fileInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FormAlarmHistory_Load(object sender, EventArgs e)
        {
            try
            {
                this.AlarmHistoryPresenter.AlarmRefresh_Clicked();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public void UpdateHistoryGrid()
        {
            // This only repaints and does not rebind, so only changes to items already bound will
            // show.
            this.gridAlarmHistory.Invalidate();
        }

        public void SetGridDataSource(IEnumerable<McsAlarmHistoryItem> dataSource)
        {
            // Each call wraps the sequence in a new BindingSource, which replaces the previous
            // binding.
            System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource();
            bindingSource.DataSource = dataSource;
            this.gridAlarmHistory.DataSource = bindingSource;
        }

        private void buttonRefreshAlarmHistory_Click(object sender, EventArgs e)
        {
            try
            {
                this.AlarmHistoryPresenter.AlarmRefresh_Clicked();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void buttonClearAlarmHistory_Click(object sender, EventArgs e)
        {
            try
            {
                this.AlarmHistoryPresenter.AlarmClear_Clicked();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
