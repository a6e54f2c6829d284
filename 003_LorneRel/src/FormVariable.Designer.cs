using LorneRel.Properties;
namespace LorneRel
{
    partial class FormVariable
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true when managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVariable));
            var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSaveFileFromDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDownloadFileToDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWriteDataToDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFind = new System.Windows.Forms.ToolStripButton();
            this.metroGridVariable = new MetroFramework.Controls.MetroGrid();
            this.ColumnVariableAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVariableValueHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVariableValueDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metroScrollBarVariable = new MetroFramework.Controls.MetroScrollBar();
            this.timerUpdateVariableGrid = new System.Windows.Forms.Timer(this.components);
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridVariable)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSaveFileFromDevice,
            this.toolStripButtonDownloadFileToDevice,
            this.toolStripButtonWriteDataToDevice,
            this.toolStripButtonFind});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonSaveFileFromDevice
            // 
            resources.ApplyResources(this.toolStripButtonSaveFileFromDevice, "toolStripButtonSaveFileFromDevice");
            this.toolStripButtonSaveFileFromDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveFileFromDevice.Image = Resources.Upload_16x16;
            this.toolStripButtonSaveFileFromDevice.Name = "toolStripButtonSaveFileFromDevice";
            this.toolStripButtonSaveFileFromDevice.Click += new System.EventHandler(this.toolStripButtonSaveFileFromDevice_Click);
            // 
            // toolStripButtonDownloadFileToDevice
            // 
            resources.ApplyResources(this.toolStripButtonDownloadFileToDevice, "toolStripButtonDownloadFileToDevice");
            this.toolStripButtonDownloadFileToDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDownloadFileToDevice.Image = Resources.Download_16x16;
            this.toolStripButtonDownloadFileToDevice.Name = "toolStripButtonDownloadFileToDevice";
            this.toolStripButtonDownloadFileToDevice.Click += new System.EventHandler(this.toolStripButtonDownloadFileToDevice_Click);
            // 
            // toolStripButtonWriteDataToDevice
            // 
            resources.ApplyResources(this.toolStripButtonWriteDataToDevice, "toolStripButtonWriteDataToDevice");
            this.toolStripButtonWriteDataToDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWriteDataToDevice.Image = Resources.DatabaseRight_128x128;
            this.toolStripButtonWriteDataToDevice.Name = "toolStripButtonWriteDataToDevice";
            this.toolStripButtonWriteDataToDevice.Click += new System.EventHandler(this.toolStripButtonWriteDataToDevice_Click);
            // 
            // toolStripButtonFind
            // 
            resources.ApplyResources(this.toolStripButtonFind, "toolStripButtonFind");
            this.toolStripButtonFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFind.Image = Resources.Find_16x16;
            this.toolStripButtonFind.Name = "toolStripButtonFind";
            this.toolStripButtonFind.Click += new System.EventHandler(this.toolStripButtonFind_Click);
            // 
            // metroGridVariable
            // 
            resources.ApplyResources(this.metroGridVariable, "metroGridVariable");
            this.metroGridVariable.AllowDrop = true;
            this.metroGridVariable.AllowUserToAddRows = false;
            this.metroGridVariable.AllowUserToDeleteRows = false;
            this.metroGridVariable.AllowUserToResizeRows = false;
            this.metroGridVariable.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.metroGridVariable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridVariable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridVariable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridVariable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridVariable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridVariable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnVariableAddress,
            this.ColumnVariableValueDec,
            this.ColumnVariableValueHex});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridVariable.DefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridVariable.EnableHeadersVisualStyles = false;
            this.metroGridVariable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.metroGridVariable.Name = "metroGridVariable";
            this.metroGridVariable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridVariable.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGridVariable.RowHeadersVisible = false;
            this.metroGridVariable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGridVariable.RowTemplate.Height = 23;
            this.metroGridVariable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.metroGridVariable.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.metroGridVariable_CellBeginEdit);
            this.metroGridVariable.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridVariable_CellContentDoubleClick);
            this.metroGridVariable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridVariable_CellEndEdit);
            this.metroGridVariable.DragDrop += new System.Windows.Forms.DragEventHandler(this.metroGridVariable_DragDrop);
            this.metroGridVariable.DragEnter += new System.Windows.Forms.DragEventHandler(this.metroGridVariable_DragEnter);
            this.metroGridVariable.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.metroGridVariable_MouseWheel);
            // 
            // ColumnVariableAddress
            // 
            resources.ApplyResources(this.ColumnVariableAddress, "ColumnVariableAddress");
            this.ColumnVariableAddress.Name = "ColumnVariableAddress";
            this.ColumnVariableAddress.ReadOnly = true;
            this.ColumnVariableAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnVariableValueHex
            // 
            resources.ApplyResources(this.ColumnVariableValueHex, "ColumnVariableValueHex");
            this.ColumnVariableValueHex.Name = "ColumnVariableValueHex";
            this.ColumnVariableValueHex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnVariableValueDec
            // 
            resources.ApplyResources(this.ColumnVariableValueDec, "ColumnVariableValueDec");
            this.ColumnVariableValueDec.Name = "ColumnVariableValueDec";
            this.ColumnVariableValueDec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // metroScrollBarVariable
            // 
            resources.ApplyResources(this.metroScrollBarVariable, "metroScrollBarVariable");
            this.metroScrollBarVariable.LargeChange = 10;
            this.metroScrollBarVariable.Maximum = 100;
            this.metroScrollBarVariable.Minimum = 0;
            this.metroScrollBarVariable.MouseWheelBarPartitions = 10;
            this.metroScrollBarVariable.Name = "metroScrollBarVariable";
            this.metroScrollBarVariable.Orientation = MetroFramework.Controls.MetroScrollOrientation.Vertical;
            this.metroScrollBarVariable.ScrollbarSize = 25;
            this.metroScrollBarVariable.Style = MetroFramework.MetroColorStyle.Silver;
            this.metroScrollBarVariable.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroScrollBarVariable.UseSelectable = true;
            this.metroScrollBarVariable.Scroll += new System.Windows.Forms.ScrollEventHandler(this.metroScrollBarVariable_Scroll);
            // 
            // timerUpdateVariableGrid
            // 
            this.timerUpdateVariableGrid.Tick += new System.EventHandler(this.timerUpdateVariableGrid_Tick);
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // FormVariable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Controls.Add(this.metroScrollBarVariable);
            this.Controls.Add(this.metroGridVariable);
            this.Controls.Add(this.toolStripMenu);
            this.DoubleBuffered = true;
            this.Name = "FormVariable";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVariable_FormClosing);
            this.Load += new System.EventHandler(this.FormVariable_Load);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridVariable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton toolStripButtonDownloadFileToDevice;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveFileFromDevice;
        private System.Windows.Forms.ToolStripButton toolStripButtonWriteDataToDevice;
        private MetroFramework.Controls.MetroGrid metroGridVariable;
        private MetroFramework.Controls.MetroScrollBar metroScrollBarVariable;
        private System.Windows.Forms.Timer timerUpdateVariableGrid;
        private System.Windows.Forms.ToolStripButton toolStripButtonFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVariableAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVariableValueHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVariableValueDec;
        private System.Windows.Forms.Timer timerCommunication;
    }
}
