/*
 * Shows the controller's channels in a list that refreshes every 500 ms while the form is open.
 * Load fills the list once and starts the timer, and FormClosing stops it. Each tick first asks
 * the data model to update the program data of the running channels, but only while the link is
 * up. It then rebuilds the rows from McsCommunicator.Channel. A double click or Enter on a row
 * passes that row's index to FormManager, which opens the channel's program window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    /// <summary>
    /// Lists the controller's channels with their status, program and line; a double click (or
    /// Enter) opens the channel's program window.
    /// </summary>
    public partial class FormChannel : DockContent
    {
        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;
        protected McsProject McsProject;

        public FormChannel(McsCommunicator communicator, McsProject mcsProject)
        {
            InitializeComponent();
            McsCommunicator = communicator;
            McsDataModel = new McsDataModel(communicator);
            McsProject = mcsProject;

            try
            {
                // If logo.ico is missing, the form keeps its default icon. If the icon fails to
                // load, the message is shown and construction carries on.
                FileInfo logo = new FileInfo("logo.ico");
                if (logo.Exists)
                    Icon = new Icon(logo.FullName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// One row per channel; the rows go when the link is down.
        /// </summary>
        protected void UpdateChannelList()
        {
            // When the link is down, channels is null, so count is 0 and every row is removed.
            Channel[] channels = McsCommunicator.Connection == McsComStatus.Connected ? McsCommunicator.Channel : null;
            int count = channels?.Length ?? 0;

            // Rows are trimmed or appended until row i matches channel i. For example, 3 rows and
            // 5 channels gives two new rows, "Ch4" and "Ch5".
            while (listViewChannel.Items.Count > count)
                listViewChannel.Items.RemoveAt(listViewChannel.Items.Count - 1);
            while (listViewChannel.Items.Count < count)
                listViewChannel.Items.Add(new ListViewItem(new[] { "Ch" + (listViewChannel.Items.Count + 1), "", "", "" }));

            for (int i = 0; i < count; i++)
            {
                string[] texts =
                {
                    "Ch" + (i + 1),
                    ((McsProtocol.ProgramStatus)channels[i].ChannelStatus).ToString(),
                    channels[i].FileNumber.ToString(),
                    channels[i].FileStep.ToString()
                };
                for (int j = 0; j < texts.Length; j++)
                {
                    // Only cells whose text differs are written, so rows whose values are
                    // unchanged are left alone on each tick.
                    if (listViewChannel.Items[i].SubItems[j].Text != texts[j])
                        listViewChannel.Items[i].SubItems[j].Text = texts[j];
                }
            }
        }

        protected void ShowSelectedChannel()
        {
            if (listViewChannel.SelectedIndices.Count == 0)
                return;

            // The index is zero-based, while the label is not: the row "Ch1" passes 0.
            FormManager.GetFormManager().ShowChannelProgramWindow(listViewChannel.SelectedIndices[0], DockPanel, DockState.Document, McsCommunicator, McsProject);
        }

        #region Events

        private void FormChannel_Load(object sender, EventArgs e)
        {
            UpdateChannelList();
            timerUpdate.Start();
        }

        private void FormChannel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer here keeps ticks from running against the list after the form has
            // closed.
            timerUpdate.Stop();
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (McsCommunicator.Connection == McsComStatus.Connected)
                McsDataModel.UpdateOperationProgramChannel();

            UpdateChannelList();
        }

        private void listViewChannel_DoubleClick(object sender, EventArgs e)
        {
            ShowSelectedChannel();
        }

        private void listViewChannel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ShowSelectedChannel();
        }

        #endregion
    }
}
