/*
 * Shows a live table of per-axis I/O flags for a connected controller. After the form loads, two
 * timers drive it. The communication timer asks the data model to refresh axis I/O. The grid timer
 * matches the row count to the enabled axis count and invalidates the grid. Because the grid runs
 * in virtual mode, that repaint raises CellValueNeeded, which reads every cell straight from the
 * communicator's AxisIoData rather than from stored row values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MelveNor;
using MetroFramework.Controls;
using System.IO;

namespace LorneRel
{
    public partial class FormAxisIo : DockContent
    {
        protected McsCommunicator McsCommunicator;
        protected McsDataModel McsDataModel;
        /// <summary>
        /// Each value must equal the position of its column in the designer's AddRange order, or a
        /// flag appears under the wrong header.
        /// </summary>
        protected enum GridIoIndex : int
        {
            AxisNo = 0,
            ServoOn = 1,
            ServoReady = 2,
            ServoAlarm = 3,
            Origin = 4,
            LimitP = 5,
            LimitN = 6,
        }

        /// <summary>
        /// The data model wraps the same communicator, so the I/O it refreshes is what the grid
        /// reads. If logo.ico is absent, the default icon stays. If the icon fails to load, the
        /// message is shown and construction continues.
        /// </summary>
        public FormAxisIo(McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            McsCommunicator = mcsCommunicator;
            McsDataModel = new McsDataModel(mcsCommunicator);

            try
            {
                FileInfo file = new FileInfo("logo.ico");
                if (file.Exists)
                {
                    this.Icon = new Icon(file.FullName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Adds or removes one row at a time at the end until the row count equals
        /// EnabledAxisCount. For example, 3 rows with 5 axes adds two rows, and 5 rows with 3 axes
        /// removes rows 4 then 3. While not connected, rows are left as they are.
        /// </summary>
        private void InitGridRow()
        {
            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                //Check Row Count
                while (gridAxisIo.RowCount != McsCommunicator.EnabledAxisCount)
                {
                    if (gridAxisIo.RowCount < McsCommunicator.EnabledAxisCount)
                    {
                        gridAxisIo.Rows.Add();
                    }
                    else if (gridAxisIo.RowCount > McsCommunicator.EnabledAxisCount)
                    {
                        gridAxisIo.Rows.RemoveAt(gridAxisIo.RowCount - 1);
                    }
                }
            }
        }

        /// <summary>
        /// No rows exist until a connection is seen here or on a later grid tick.
        /// </summary>
        private void FormAxisIo_Load(object sender, EventArgs e)
        {
            timerUpdateGrid.Start();
            timerCommunication.Start();
            InitGridRow();
        }

        /// <summary>
        /// Row index is used as the axis index, so row 0 reads "Axis 0". Flag columns show "1" for
        /// true and "0" for false. When not connected, or when AxisIoData has no entry for the row,
        /// the value is left unset.
        /// </summary>
        private void gridAxisIo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                switch (e.ColumnIndex)
                {
                    case (int)GridIoIndex.AxisNo:
                        e.Value = string.Format("Axis {0}", e.RowIndex);
                        break;

                    case (int)GridIoIndex.ServoOn:
                        // Protects the array read when the grid has more rows than AxisIoData has
                        // entries.
                        if (McsCommunicator.AxisIoData.Length > e.RowIndex)
                        {
                            if (McsCommunicator.AxisIoData[e.RowIndex].ServoOn)
                            {
                                e.Value = "1";
                            }
                            else
                            {
                                e.Value = "0";
                            }
                        }
                        break;

                    case (int)GridIoIndex.ServoReady:
                        if (McsCommunicator.AxisIoData.Length > e.RowIndex)
                        {
                            if (McsCommunicator.AxisIoData[e.RowIndex].ServoReady)
                            {
                                e.Value = "1";
                            }
                            else
                            {
                                e.Value = "0";
                            }
                        }
                        break;

                    case (int)GridIoIndex.ServoAlarm:
                        if ((McsCommunicator.AxisIoData.Length > e.RowIndex) && (McsCommunicator.AxisIoData.Length > e.RowIndex))
                        {
                            if (McsCommunicator.AxisIoData[e.RowIndex].ServoAlarm)
                            {
                                e.Value = "1";
                            }
                            else
                            {
                                e.Value = "0";
                            }
                        }
                        break;

                    case (int)GridIoIndex.Origin:
                        if ((McsCommunicator.AxisIoData.Length > e.RowIndex) && (McsCommunicator.AxisIoData.Length > e.RowIndex))
                        {
                            if (McsCommunicator.AxisIoData[e.RowIndex].Origin)
                            {
                                e.Value = "1";
                            }
                            else
                            {
                                e.Value = "0";
                            }
                        }
                        break;

                    case (int)GridIoIndex.LimitP:
                        if ((McsCommunicator.AxisIoData.Length > e.RowIndex) && (McsCommunicator.AxisIoData.Length > e.RowIndex) && (McsCommunicator.AxisIoData.Length > e.RowIndex))
                        {
                            if (McsCommunicator.AxisIoData[e.RowIndex].LimitP)
                            {
                                e.Value = "1";
                            }
                            else
                            {
                                e.Value = "0";
                            }
                        }
                        break;

                    case (int)GridIoIndex.LimitN:
                        if ((McsCommunicator.AxisIoData.Length > e.RowIndex) && (McsCommunicator.AxisIoData.Length > e.RowIndex))
                        {
                            if (McsCommunicator.AxisIoData[e.RowIndex].LimitN)
                            {
                                e.Value = "1";
                            }
                            else
                            {
                                e.Value = "0";
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rows are resized first so the repaint covers only current axes. Invalidate then makes
        /// the grid request visible cells again, picking up the latest I/O.
        /// </summary>
        private void timerUpdateGrid_Tick(object sender, EventArgs e)
        {
            InitGridRow();
            this.gridAxisIo.Invalidate();
        }

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so a slow update here also delays grid
        /// repaints.
        /// </summary>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            McsDataModel.UpdateAxisIo();
        }
    }
}
