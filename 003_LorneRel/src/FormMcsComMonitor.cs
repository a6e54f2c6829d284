using System;
using System.Windows.Forms;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    /// <summary>
    /// COM-port monitor: the ten values of each controller COM channel ([0] the channel type,
    /// [1] sent, [2] received, [3] receive errors), which the communicator refreshes while
    /// connected. The three counts can be edited, and the selected port's counts cleared.
    /// </summary>
    public partial class FormMcsComMonitor : DockContent
    {
        /// <summary>
        /// Counters per COM channel, as McsComPortStatus holds them.
        /// </summary>
        public const int CounterCount = 10;

        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;

        public FormMcsComMonitor(McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            McsCommunicator = mcsCommunicator;
            McsDataModel = new McsDataModel(mcsCommunicator);

            dataGridViewPorts.Columns.Add("ColumnPort", "Port");
            dataGridViewPorts.Columns.Add("ColumnType", "Type");
            dataGridViewPorts.Columns.Add("ColumnSend", "Send");
            dataGridViewPorts.Columns.Add("ColumnRecv", "Recv");
            dataGridViewPorts.Columns.Add("ColumnErrorRecv", "Error recv");
            for (int i = 4; i < CounterCount; i++)
            {
                dataGridViewPorts.Columns.Add("Column" + i.ToString(), "[" + i.ToString() + "]");
                dataGridViewPorts.Columns[i + 1].ReadOnly = true;
            }
            dataGridViewPorts.Columns[0].ReadOnly = true;
            dataGridViewPorts.Columns[1].ReadOnly = true;
            UpdatePorts();
        }

        /// <summary>
        /// One row per COM channel; the cell being edited is left alone.
        /// </summary>
        public void UpdatePorts()
        {
            McsComPortStatus[] ports = McsCommunicator.McsComPorts ?? new McsComPortStatus[0];
            if (dataGridViewPorts.RowCount != ports.Length)
            {
                dataGridViewPorts.Rows.Clear();
                for (int port = 0; port < ports.Length; port++)
                {
                    dataGridViewPorts.Rows.Add("COM" + (port + 1).ToString());
                }
            }
            for (int port = 0; port < ports.Length; port++)
            {
                for (int i = 0; i < CounterCount; i++)
                {
                    DataGridViewCell cell = dataGridViewPorts.Rows[port].Cells[i + 1];
                    object value = i == 0 ? (object)((ComChannelType)ports[port][i]).ToString() : ports[port][i];
                    if (!cell.IsInEditMode && !Equals(cell.Value, value))
                    {
                        cell.Value = value;
                    }
                }
            }
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            UpdatePorts();
        }

        private void dataGridViewPorts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!int.TryParse(dataGridViewPorts[e.ColumnIndex, e.RowIndex].Value?.ToString(), out int value))
            {
                return;
            }

            int result = 0;
            switch (e.ColumnIndex)
            {
                case 2:
                    result = McsDataModel.SetSendCount(value, e.RowIndex);
                    break;
                case 3:
                    result = McsDataModel.SetRecvCount(value, e.RowIndex);
                    break;
                case 4:
                    result = McsDataModel.SetErrorRecvCount(value, e.RowIndex);
                    break;
            }
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.ComError, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            if (dataGridViewPorts.CurrentRow == null)
            {
                return;
            }
            int result = McsDataModel.ClearAllCounts(dataGridViewPorts.CurrentRow.Index);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.ComError, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
