/*
 * Shows a scrolling window of device memory in a grid, with address search and write controls,
 * inside a dockable panel. The form handles only display and input: the presenter it creates on
 * Load is given both the communicator and the form, and the form's public methods form the view
 * side that the presenter calls. Until Load runs the presenter field is null, so the timers start
 * only after it is assigned. After that, one timer polls the presenter for new data, and the other
 * refreshes the grid rows and highlights every tenth row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormMemoryExplorer : DockContent, IMcsMemoryView
    {
        protected McsCommunicator McsCommunicator;

        /// <summary>
        /// Null until FormMemoryExplorer_Load, and most handlers below use it without a null check.
        /// </summary>
        protected McsMemoryPresenter MemoryPresenter;
        public readonly int DefaultGridRowSize = 20;

        public FormMemoryExplorer(int index, McsCommunicator communicator)
        {
            InitializeComponent();
            McsCommunicator = communicator;
            // Only the five designer columns are shown, bound by DataPropertyName; with
            // auto-generation, other public properties of McsMemoryItem would add columns.
            dataGridViewMemory.AutoGenerateColumns = false;
            // The designer does not wire MouseWheel, so it is hooked here to pass the wheel delta
            // to the presenter.
            dataGridViewMemory.MouseWheel += dataGridViewMemory_MouseWheel;
            // index is zero-based, so index 0 gives a title ending in " 1".
            Text += " " + (index + 1);

            // Load the custom icon logo.ico as the window icon
            try
            {
                // The relative path resolves against the current working directory; if the file is
                // missing, the default icon stays.
                var iconfi = new FileInfo("logo.ico");
                if (iconfi.Exists)
                {
                    Icon = new Icon(iconfi.FullName);
                }
            }
            catch (Exception ex)
            {
                // A bad icon file only shows a message, and construction still completes.
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonUnit_Click(object sender, EventArgs e)
        {
            MemoryPresenter.ChangeAddressUnit();
        }

        private void FormMemoryExplorer_Load(object sender, EventArgs e)
        {
            // Created here rather than in the constructor, and before the timers start, so the
            // first Tick finds a presenter.
            MemoryPresenter = new McsMemoryPresenter(McsCommunicator, this);
            timerUpdateGrid.Start();
            timerCommunication.Start();
        }

        public void AddComboSearchAddress(uint item)
        {
            // Boxed uint equality keeps duplicate addresses out of the history list.
            if (!comboBoxAddress.Items.Contains(item))
            {
                comboBoxAddress.Items.Add(item);
            }
        }

        public void AddComboWriteAddress(uint item)
        {
            if (!comboBoxWriteAddress.Items.Contains(item))
            {
                comboBoxWriteAddress.Items.Add(item);
            }
        }

        public void SetUnitButtonText(McsMemoryPresenter.DisPlayUnit disPlayUnit)
        {
            // Any other enum value leaves the button text unchanged.
            switch (disPlayUnit)
            {
                case McsMemoryPresenter.DisPlayUnit.Word:
                    buttonUnit.Text = "Word";
                    break;

                case McsMemoryPresenter.DisPlayUnit.Long:
                    buttonUnit.Text = "Long";
                    break;
            }
        }

        public void SetDataSource(IEnumerable<McsMemoryItem> memoryItems)
        {
            // Each call binds a fresh BindingSource, which raises DataBindingComplete and so
            // reapplies the presenter's grid style.
            var source = new BindingSource();
            source.DataSource = memoryItems;
            dataGridViewMemory.DataSource = source;
        }

        public void SetDoubleBuffering()
        {
            // DoubleBuffered is protected on DataGridView, so reflection sets it to cut flicker
            // from the frequent timer refreshes.
            dataGridViewMemory.GetType()
                .GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance |
                                               System.Reflection.BindingFlags.NonPublic)
                .SetValue(dataGridViewMemory, true, null);
        }

        public void SetGridScrollBarMaxSize(int MaxSize)
        {
            gridScrollBar.Maximum = MaxSize;
        }

        public void UpdateGridScrollBar(int scrollValue)
        {

            // ScrollBar.Value throws outside its range, so out-of-range values are clamped, e.g.
            // -5 becomes 0. Any assignment that changes Value raises ValueChanged, which passes
            // the new value on to the presenter.
            if (scrollValue > gridScrollBar.Maximum)
            {
                gridScrollBar.Value = gridScrollBar.Maximum;
            }
            else if (scrollValue < 0)
            {
                gridScrollBar.Value = 0;
            }
            else if (gridScrollBar.Value != scrollValue)
            {
                gridScrollBar.Value = scrollValue;
            }
        }

        public void FreezeDataGridViewRows()
        {
            // Only rows present now are frozen; rows bound later are not.
            foreach (DataGridViewRow item in dataGridViewMemory.Rows)
            {
                item.Frozen = true;
            }
        }

        private void dataGridViewMemory_DataBindingComplete(object sender,
            DataGridViewBindingCompleteEventArgs e)
        {
            // The ?. skips styling when binding completes before MemoryPresenter is assigned.
            MemoryPresenter?.InitDataGridViewStyle();
        }

        private void dataGridViewMemory_MouseWheel(object sender, MouseEventArgs e)
        {
            MemoryPresenter.MoveScrollBarByMouseWheel(e.Delta);
        }

        private void timerUpdateGrid_Tick(object sender, EventArgs e)
        {
            MemoryPresenter.UpdateMemoryItemList();
            // Colouring runs after the list refresh on every tick.
            UpdateColor();
        }

        public void UpdateColor()
        {
            for (int i = 0; i < dataGridViewMemory.RowCount; i++)
            {
                for (int j = 0; j < dataGridViewMemory.ColumnCount; j++)
                {
                    // Rows at zero-based index 9, 19, 29 and so on (the 10th, 20th, ...) get
                    // yellow with black text. Other rows are never reset here.
                    if ((i + 1) % 10 == 0)
                    {
                        // Each colour is set only when it differs, to avoid restyling cells that
                        // already match.
                        if (dataGridViewMemory[j, i].Style.BackColor != Color.Yellow)
                        {
                            dataGridViewMemory[j, i].Style.BackColor = Color.Yellow;
                        }
                        if (dataGridViewMemory[j, i].Style.ForeColor != Color.Black)
                        {
                            dataGridViewMemory[j, i].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }

        private void gridScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // The cast is only safe for non-negative values; UpdateGridScrollBar clamps negatives
            // to 0.
            MemoryPresenter.UpdateStartAddressByScroll((uint)gridScrollBar.Value);
        }

        private void buttonAddress_Click(object sender, EventArgs e)
        {
            uint address = 0;

            // Text is parsed as bare hex with no "0x" prefix, e.g. "1A0" gives 416. On success the
            // view scrolls to that address, and the address is added to the search history.
            if (comboBoxAddress.Text != null &&
                uint.TryParse(comboBoxAddress.Text, NumberStyles.HexNumber, null, out address))
            {
                MemoryPresenter.UpdateScrollBarByAddress(address);
                MemoryPresenter.AddSearchAddress(address);
            }
            else
            {
                MessageBox.Show(string.Format(ExtraString.InvalidInput, comboBoxAddress.Text),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            uint address = 0;
            var val = 0;
            var err = 0;

            if (comboBoxWriteAddress.Text == null ||
                !uint.TryParse(comboBoxWriteAddress.Text, NumberStyles.HexNumber, null, out address))
            {
                MessageBox.Show(
                    string.Format(ExtraString.InvalidInput, comboBoxWriteAddress.Text),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Hex input can give a negative int, e.g. "FFFFFFFF" parses to -1; decimal input
            // allows a leading sign.
            var style = NumberStyles.Integer;
            if (radioButtonHex.Checked)
            {
                style = NumberStyles.HexNumber;
            }

            if (textBoxWriteData.Text == null ||
                !int.TryParse(textBoxWriteData.Text, style, null, out val))
            {
                MessageBox.Show(string.Format(ExtraString.InvalidInput, textBoxWriteData.Text),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The address goes into the write history before the write, so it is kept even if the
            // write fails.
            MemoryPresenter.AddWriteAddress(address);
            err = MemoryPresenter.WriteDataToMemory(address, val);
            // Any nonzero return is treated as an error code and shown in the message.
            if (err != 0)
            {
                MessageBox.Show(string.Format(ExtraString.MemoryWriteFail, err.ToString()),
                    ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            // Neither timer's Interval is set in the designer, so both tick at the Timer default
            // of 100 ms.
            MemoryPresenter.RequestData();
        }
    }
}
