using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public partial class FormAllPosition
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle3;
        private DataGridViewCellStyle dataGridViewCellStyle4;
        private DataGridViewCellStyle dataGridViewCellStyle5;
        private DataGridViewCellStyle dataGridViewCellStyle6;
        private DataGridViewCellStyle dataGridViewCellStyle7;
        private DataGridViewCellStyle dataGridViewCellStyle8;
        private DataGridViewCellStyle dataGridViewCellStyle9;
        private DataGridViewCellStyle dataGridViewCellStyle10;
        private DataGridViewCellStyle dataGridViewCellStyle11;
        private MetroFramework.Controls.MetroGrid gridPosition;
        private Timer timerUpdatePosition;
        private TableLayoutPanel tableLayoutPanelMain;
        private ComboBox comboBoxVelocityUnit;
        private Panel panelOptions;
        private Label labelErrorPositionUnit;
        private ComboBox comboBoxErrorPositionType;
        private Label labelVelocityUnit;
        private DataGridViewTextBoxColumn ColumnAxis;
        private DataGridViewTextBoxColumn ColumnAbsolutePosition;
        private DataGridViewTextBoxColumn ColumnMachinePosition;
        private DataGridViewTextBoxColumn ColumnAuxPosition;
        private DataGridViewTextBoxColumn ColumnRemain;
        private DataGridViewTextBoxColumn ColumnDifference;
        private DataGridViewTextBoxColumn ColumnMaxDifference;
        private DataGridViewTextBoxColumn ColumnAverageDifference;
        private DataGridViewTextBoxColumn ColumnCommandVelocity;
        private DataGridViewTextBoxColumn ColumnEncoderVelocity;
        private Timer timerCommunication;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAllPosition));
            this.dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridPosition = new MetroFramework.Controls.MetroGrid();
            this.ColumnAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAbsolutePosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMachinePosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAuxPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDifference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaxDifference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAverageDifference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCommandVelocity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEncoderVelocity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerUpdatePosition = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.labelErrorPositionUnit = new System.Windows.Forms.Label();
            this.comboBoxErrorPositionType = new System.Windows.Forms.ComboBox();
            this.labelVelocityUnit = new System.Windows.Forms.Label();
            this.comboBoxVelocityUnit = new System.Windows.Forms.ComboBox();
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridPosition)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridPosition
            // 
            this.gridPosition.AllowUserToAddRows = false;
            this.gridPosition.AllowUserToDeleteRows = false;
            this.gridPosition.AllowUserToResizeRows = false;
            this.gridPosition.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.gridPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPosition.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPosition.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPosition.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPosition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPosition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAxis,
            this.ColumnAbsolutePosition,
            this.ColumnMachinePosition,
            this.ColumnAuxPosition,
            this.ColumnRemain,
            this.ColumnDifference,
            this.ColumnMaxDifference,
            this.ColumnAverageDifference,
            this.ColumnCommandVelocity,
            this.ColumnEncoderVelocity});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPosition.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.gridPosition, "gridPosition");
            this.gridPosition.EnableHeadersVisualStyles = false;
            this.gridPosition.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridPosition.Name = "gridPosition";
            this.gridPosition.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPosition.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.gridPosition.RowHeadersVisible = false;
            this.gridPosition.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridPosition.RowTemplate.Height = 23;
            this.gridPosition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPosition_MouseDown);
            // 
            // ColumnAxis
            // 
            this.ColumnAxis.DataPropertyName = "Axis";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnAxis.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ColumnAxis, "ColumnAxis");
            this.ColumnAxis.Name = "ColumnAxis";
            this.ColumnAxis.ReadOnly = true;
            this.ColumnAxis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAbsolutePosition
            // 
            this.ColumnAbsolutePosition.DataPropertyName = "CmdPosition";
            this.dataGridViewCellStyle3.Format = "0.000";
            this.ColumnAbsolutePosition.DefaultCellStyle = this.dataGridViewCellStyle3;
            resources.ApplyResources(this.ColumnAbsolutePosition, "ColumnAbsolutePosition");
            this.ColumnAbsolutePosition.Name = "ColumnAbsolutePosition";
            this.ColumnAbsolutePosition.ReadOnly = true;
            this.ColumnAbsolutePosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnMachinePosition
            // 
            this.ColumnMachinePosition.DataPropertyName = "MacPosition";
            this.dataGridViewCellStyle4.Format = "0.000";
            this.ColumnMachinePosition.DefaultCellStyle = this.dataGridViewCellStyle4;
            resources.ApplyResources(this.ColumnMachinePosition, "ColumnMachinePosition");
            this.ColumnMachinePosition.Name = "ColumnMachinePosition";
            this.ColumnMachinePosition.ReadOnly = true;
            this.ColumnMachinePosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAuxPosition
            // 
            this.ColumnAuxPosition.DataPropertyName = "AuxPosition";
            this.dataGridViewCellStyle5.Format = "0.000";
            this.ColumnAuxPosition.DefaultCellStyle = this.dataGridViewCellStyle5;
            resources.ApplyResources(this.ColumnAuxPosition, "ColumnAuxPosition");
            this.ColumnAuxPosition.Name = "ColumnAuxPosition";
            this.ColumnAuxPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnRemain
            // 
            this.ColumnRemain.DataPropertyName = "RemPosition";
            this.dataGridViewCellStyle6.Format = "0.000";
            this.ColumnRemain.DefaultCellStyle = this.dataGridViewCellStyle6;
            resources.ApplyResources(this.ColumnRemain, "ColumnRemain");
            this.ColumnRemain.Name = "ColumnRemain";
            this.ColumnRemain.ReadOnly = true;
            this.ColumnRemain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDifference
            // 
            this.ColumnDifference.DataPropertyName = "ErrorPosition";
            this.dataGridViewCellStyle7.Format = "0.000";
            this.ColumnDifference.DefaultCellStyle = this.dataGridViewCellStyle7;
            resources.ApplyResources(this.ColumnDifference, "ColumnDifference");
            this.ColumnDifference.Name = "ColumnDifference";
            this.ColumnDifference.ReadOnly = true;
            this.ColumnDifference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnMaxDifference
            // 
            this.ColumnMaxDifference.DataPropertyName = "MaxErrPosition";
            this.dataGridViewCellStyle8.Format = "0.000";
            this.ColumnMaxDifference.DefaultCellStyle = this.dataGridViewCellStyle8;
            resources.ApplyResources(this.ColumnMaxDifference, "ColumnMaxDifference");
            this.ColumnMaxDifference.Name = "ColumnMaxDifference";
            this.ColumnMaxDifference.ReadOnly = true;
            this.ColumnMaxDifference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAverageDifference
            // 
            this.ColumnAverageDifference.DataPropertyName = "AvgErrPosition";
            this.dataGridViewCellStyle9.Format = "0.000";
            this.ColumnAverageDifference.DefaultCellStyle = this.dataGridViewCellStyle9;
            resources.ApplyResources(this.ColumnAverageDifference, "ColumnAverageDifference");
            this.ColumnAverageDifference.Name = "ColumnAverageDifference";
            this.ColumnAverageDifference.ReadOnly = true;
            this.ColumnAverageDifference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnCommandVelocity
            // 
            this.ColumnCommandVelocity.DataPropertyName = "CmdVelocity";
            resources.ApplyResources(this.ColumnCommandVelocity, "ColumnCommandVelocity");
            this.ColumnCommandVelocity.Name = "ColumnCommandVelocity";
            this.ColumnCommandVelocity.ReadOnly = true;
            this.ColumnCommandVelocity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnEncoderVelocity
            // 
            this.ColumnEncoderVelocity.DataPropertyName = "EncVelocity";
            resources.ApplyResources(this.ColumnEncoderVelocity, "ColumnEncoderVelocity");
            this.ColumnEncoderVelocity.Name = "ColumnEncoderVelocity";
            this.ColumnEncoderVelocity.ReadOnly = true;
            this.ColumnEncoderVelocity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timerUpdatePosition
            // 
            this.timerUpdatePosition.Tick += new System.EventHandler(this.timerUpdatePosition_Tick);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.gridPosition, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelOptions, 0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.labelErrorPositionUnit);
            this.panelOptions.Controls.Add(this.comboBoxErrorPositionType);
            this.panelOptions.Controls.Add(this.labelVelocityUnit);
            this.panelOptions.Controls.Add(this.comboBoxVelocityUnit);
            resources.ApplyResources(this.panelOptions, "panelOptions");
            this.panelOptions.Name = "panelOptions";
            // 
            // labelErrorPositionUnit
            // 
            resources.ApplyResources(this.labelErrorPositionUnit, "labelErrorPositionUnit");
            this.labelErrorPositionUnit.ForeColor = System.Drawing.Color.White;
            this.labelErrorPositionUnit.Name = "labelErrorPositionUnit";
            // 
            // comboBoxErrorPositionType
            // 
            this.comboBoxErrorPositionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.comboBoxErrorPositionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxErrorPositionType, "comboBoxErrorPositionType");
            this.comboBoxErrorPositionType.ForeColor = System.Drawing.Color.White;
            this.comboBoxErrorPositionType.FormattingEnabled = true;
            this.comboBoxErrorPositionType.Name = "comboBoxErrorPositionType";
            this.comboBoxErrorPositionType.DropDownClosed += new System.EventHandler(this.comboBoxErrorPositionType_DropDownClosed);
            // 
            // labelVelocityUnit
            // 
            resources.ApplyResources(this.labelVelocityUnit, "labelVelocityUnit");
            this.labelVelocityUnit.ForeColor = System.Drawing.Color.White;
            this.labelVelocityUnit.Name = "labelVelocityUnit";
            // 
            // comboBoxVelocityUnit
            // 
            this.comboBoxVelocityUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.comboBoxVelocityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxVelocityUnit, "comboBoxVelocityUnit");
            this.comboBoxVelocityUnit.ForeColor = System.Drawing.Color.White;
            this.comboBoxVelocityUnit.FormattingEnabled = true;
            this.comboBoxVelocityUnit.Name = "comboBoxVelocityUnit";
            this.comboBoxVelocityUnit.DropDownClosed += new System.EventHandler(this.comboBoxVelocityUnit_DropDownClosed);
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // FormAllPosition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.DoubleBuffered = true;
            this.Name = "FormAllPosition";
            this.Load += new System.EventHandler(this.FormAllPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPosition)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
