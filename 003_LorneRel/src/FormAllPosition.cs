/*
 * Shows per-axis position, error and velocity values in a dockable grid, with the work split
 * between this form and a presenter. The constructor hands the communicator and this form, as its
 * view, to the presenter; the view methods let the presenter set the grid's data source and the
 * two combo boxes. After the form loads, two timers call the presenter, one to update values and
 * one to communicate. Decimal formats come from the communicator's display-unit settings and the
 * combo selections, and a left press on the grid starts a drag of one cell or a whole column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MetroFramework.Controls;
using MelveNor;
using System.IO;

namespace LorneRel
{
    public partial class FormAllPosition : DockContent, IMcsAllPositionView
    {
        /// <summary>
        /// Values follow the order in which the designer adds the grid's columns, so 0 is the
        /// axis-name column.
        /// </summary>
        public enum GridColumnIndex
        {
            AxisName = 0,
            Absolute = 1,
            Machine = 2,
            Auxiliary = 3,
            Remaining = 4,
            Difference = 5,
            MaxDiffer = 6,
            AvgDiffer = 7,
            CmdVelocity = 8,
            EncVelocity = 9,
        }

        /// <summary>
        /// The same communicator the presenter receives; its DispUnitPos picks the position
        /// decimals here and in the column drag.
        /// </summary>
        protected McsCommunicator McsCommunicator;
        protected McsAllPositionPresenter AllPositionPresenter;

        public FormAllPosition(McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            // With auto-generation off, only the designer's columns appear, each bound through its
            // DataPropertyName.
            gridPosition.AutoGenerateColumns = false;
            McsCommunicator = mcsCommunicator;
            AllPositionPresenter = new McsAllPositionPresenter(McsCommunicator, this);

            // DispUnitPos 5 gives five decimals, 4 gives four, any other value three, so 1.23456
            // shows as 1.235 by default.
            string format = string.Format("0.000");
            if (mcsCommunicator.DispUnitPos == 5)
            {
                format = string.Format("0.00000");
            }
            else if (mcsCommunicator.DispUnitPos == 4)
            {
                format = string.Format("0.0000");
            }

            dataGridViewCellStyle3.Format = format;
            dataGridViewCellStyle4.Format = format;
            dataGridViewCellStyle5.Format = format;
            dataGridViewCellStyle6.Format = format;
            // Style 7 (the difference column) is left out because DisplayMovingGapPositionPoint
            // sets it from the error-type selection.
            dataGridViewCellStyle8.Format = format;
            dataGridViewCellStyle9.Format = format;

            DisplayVelocityPoint();
            DisplayMovingGapPositionPoint();

            try
            {
                // The relative name resolves against the process's working directory; a missing
                // file leaves the default icon.
                FileInfo logo = new FileInfo("logo.ico");

                if (logo.Exists)
                    this.Icon = new System.Drawing.Icon(logo.FullName);
            }
            catch (Exception ex)
            {
                // Icon errors are shown but do not stop construction.
                MessageBox.Show(ex.Message);
            }
        }

        #region IMcsAllPositionView impements

        public void SetDataBinding(IEnumerable<McsAllPositionPresenter.McsAllPositionItem> allPositions)
        {
            gridPosition.DataSource = allPositions;
        }

        public void SetVelocityUnitComboboxText(string text)
        {
            comboBoxVelocityUnit.Text = text;
        }

        public void SetVelocityUnitComboboxItem(string[] items)
        {
            // Clearing first keeps repeated calls from duplicating entries.
            comboBoxVelocityUnit.Items.Clear();
            comboBoxVelocityUnit.Items.AddRange(items);
        }

        public void SetErrorPositionTypeComboboxItem(string[] items)
        {
            comboBoxErrorPositionType.Items.Clear();
            comboBoxErrorPositionType.Items.AddRange(items);
        }
        public void SetErrorPositionTypeComboboxText(string item)
        {
            comboBoxErrorPositionType.Text = item;
        }

        #endregion
        #region Events

        private void FormAllPosition_Load(object sender, EventArgs e)
        {
            // Neither timer sets an Interval, so both tick at the WinForms default of 100 ms.
            timerUpdatePosition.Start();
            timerCommunication.Start();
        }

        private void timerUpdatePosition_Tick(object sender, EventArgs e)
        {
            AllPositionPresenter.Update();
        }

        private void comboBoxVelocityUnit_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // If the presenter throws, the velocity format is not refreshed and the error is
                // shown instead.
                AllPositionPresenter.SetVelocityUnit(comboBoxVelocityUnit.Text);
                DisplayVelocityPoint();
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxErrorPositionType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                AllPositionPresenter.SetErrorPositionType(comboBoxErrorPositionType.Text);
                DisplayMovingGapPositionPoint();
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gridPosition_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // RowIndex is -1 on the header row and ColumnIndex is -1 outside every column.
                int up = gridPosition.HitTest(e.X, e.Y).RowIndex;
                int left = gridPosition.HitTest(e.X, e.Y).ColumnIndex;
                int minWidth = 0;
                int maxWidth = 0;

                // Sums widths up to the hit column to find its left edge (minWidth) and right edge
                // (maxWidth); with widths 80, 100, 100 and column 2 hit, the edges are 180 and
                // 280.
                for (int j = 0; j <= left; j++)
                {
                    minWidth = maxWidth;
                    maxWidth += gridPosition.Columns[j].Width;
                }

                // Presses within 5 px of a column edge are left to column resizing; when no column
                // is hit both edges are 0 and the press always returns here.
                if (e.X <= minWidth + 5 || e.X >= maxWidth - 5)
                    return;

                // Column 0 holds the axis name, so only value columns can be dragged; a body cell
                // drags one item of axis name and shown text, or "0" when the cell is null.
                if (up >= 0 && left > 0)
                {
                    gridPosition.DoDragDrop(new McsPositionDragDropItem(
                        gridPosition[0, up].Value.ToString(),
                        gridPosition[left, up]?.FormattedValue.ToString() ?? "0"),
                        DragDropEffects.Copy | DragDropEffects.Move);
                }
                else if (up < 0 && left > 0)
                {
                    // A header press drags the whole column as one item per row; rows with a null
                    // value leave a null entry in the array.
                    McsPositionDragDropItem[] items = new McsPositionDragDropItem[gridPosition.RowCount];
                    for (int i = 0; i < gridPosition.RowCount; i++)
                    {
                        // The decimal count comes from DispUnitPos whatever the column, so with 4
                        // a value of 2.5 becomes "2.5000".
                        if (McsCommunicator.DispUnitPos == 5)
                        {
                            if (gridPosition[left, i].Value != null)
                            {
                                double val = Convert.ToDouble(gridPosition[left, i].Value);
                                string str = string.Format(val.ToString("F5"));
                                items[i] = new McsPositionDragDropItem(gridPosition[0, i].Value.ToString(), str);
                            }
                        }
                        else if (McsCommunicator.DispUnitPos == 4)
                        {
                            if (gridPosition[left, i].Value != null)
                            {
                                double val = Convert.ToDouble(gridPosition[left, i].Value);
                                string str = string.Format(val.ToString("F4"));
                                items[i] = new McsPositionDragDropItem(gridPosition[0, i].Value.ToString(), str);
                            }
                        }
                        else
                        {
                            if (gridPosition[left, i].Value != null)
                            {
                                double val = Convert.ToDouble(gridPosition[left, i].Value);
                                string str = string.Format(val.ToString("F3"));
                                items[i] = new McsPositionDragDropItem(gridPosition[0, i].Value.ToString(), str);
                            }
                        }
                    }
                    gridPosition.DoDragDrop(items, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
        }

        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            AllPositionPresenter.Communiate();
        }
        #endregion

        private void DisplayVelocityPoint()
        {
            // Style 10 is the grid's default cell style and the velocity columns have no format of
            // their own, so this format reaches them.
            string format = string.Format("0");
            McsCommunicator axisInfo = AllPositionPresenter.McsCommunicator;

            // With "kpps" selected the format stays "0"; otherwise DispUnitVel 1 gives one
            // decimal, 2 gives two, anything else none, so 12.345 at 2 shows 12.35.
            if (comboBoxVelocityUnit.Text != string.Format("kpps"))
            {
                if (axisInfo.DispUnitVel == 1)
                {
                    format = string.Format("0.0");
                }
                else if (axisInfo.DispUnitVel == 2)
                {
                    format = string.Format("0.00");
                }
                else
                {
                    format = string.Format("0");
                }
            }

            dataGridViewCellStyle10.Format = format;
            dataGridViewCellStyle11.Format = format;
        }

        private void DisplayMovingGapPositionPoint()
        {
            string format = string.Format("0");
            McsCommunicator axisInfo = AllPositionPresenter.McsCommunicator;
            int index = comboBoxErrorPositionType.SelectedIndex;
            // Only selections 0 and 2 get decimals from DispUnitPos; index 1, other indexes or -1
            // with nothing selected show whole numbers.
            if (index == 0 || index == 2)
            {
                if (axisInfo.DispUnitPos == 5)
                {
                    format = string.Format("0.00000");
                }
                else if (axisInfo.DispUnitPos == 4)
                {
                    format = string.Format("0.0000");
                }
                else
                {
                    format = string.Format("0.000");
                }
            }

            dataGridViewCellStyle7.Format = format;
        }
    }
}
