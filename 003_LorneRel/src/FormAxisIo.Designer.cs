namespace LorneRel
{
    partial class FormAxisIo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridAxisIo = new MetroFramework.Controls.MetroGrid();
            this.ColumnAxis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSevoOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnServoReady = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnServoAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLimitP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLimitNegative = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerUpdateGrid = new System.Windows.Forms.Timer(this.components);
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridAxisIo)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAxisIo
            // 
            this.gridAxisIo.AllowUserToAddRows = false;
            this.gridAxisIo.AllowUserToDeleteRows = false;
            this.gridAxisIo.AllowUserToResizeRows = false;
            this.gridAxisIo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridAxisIo.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.gridAxisIo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAxisIo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridAxisIo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            columnHeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            columnHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            columnHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAxisIo.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.gridAxisIo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAxisIo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAxis,
            this.ColumnSevoOn,
            this.ColumnServoReady,
            this.ColumnServoAlarm,
            this.ColumnOrigin,
            this.ColumnLimitP,
            this.columnLimitNegative});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            cellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.Color.White;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            cellStyle.SelectionForeColor = System.Drawing.Color.White;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridAxisIo.DefaultCellStyle = cellStyle;
            this.gridAxisIo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAxisIo.EnableHeadersVisualStyles = false;
            this.gridAxisIo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridAxisIo.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.gridAxisIo.Location = new System.Drawing.Point(0, 0);
            this.gridAxisIo.Name = "gridAxisIo";
            this.gridAxisIo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            rowHeaderStyle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(210, 210, 210);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAxisIo.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.gridAxisIo.RowHeadersVisible = false;
            this.gridAxisIo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAxisIo.RowTemplate.Height = 23;
            this.gridAxisIo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAxisIo.Size = new System.Drawing.Size(800, 450);
            this.gridAxisIo.TabIndex = 0;
            this.gridAxisIo.TabStop = false;
            this.gridAxisIo.VirtualMode = true;
            this.gridAxisIo.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridAxisIo_CellValueNeeded);
            // 
            // ColumnAxis
            // 
            this.ColumnAxis.HeaderText = "Axis";
            this.ColumnAxis.Name = "ColumnAxis";
            this.ColumnAxis.ReadOnly = true;
            this.ColumnAxis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnAxis.Width = 50;
            // 
            // ColumnSevoOn
            // 
            this.ColumnSevoOn.HeaderText = "On";
            this.ColumnSevoOn.Name = "ColumnSevoOn";
            this.ColumnSevoOn.ReadOnly = true;
            this.ColumnSevoOn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnSevoOn.Width = 40;
            // 
            // ColumnServoReady
            // 
            this.ColumnServoReady.HeaderText = "RDY";
            this.ColumnServoReady.Name = "ColumnServoReady";
            this.ColumnServoReady.ReadOnly = true;
            this.ColumnServoReady.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnServoReady.Width = 40;
            // 
            // ColumnServoAlarm
            // 
            this.ColumnServoAlarm.HeaderText = "ALM";
            this.ColumnServoAlarm.Name = "ColumnServoAlarm";
            this.ColumnServoAlarm.ReadOnly = true;
            this.ColumnServoAlarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnServoAlarm.Width = 40;
            // 
            // ColumnOrigin
            // 
            this.ColumnOrigin.HeaderText = "ORG";
            this.ColumnOrigin.Name = "ColumnOrigin";
            this.ColumnOrigin.ReadOnly = true;
            this.ColumnOrigin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnOrigin.Width = 40;
            // 
            // ColumnLimitP
            // 
            this.ColumnLimitP.HeaderText = "LIM+";
            this.ColumnLimitP.Name = "ColumnLimitP";
            this.ColumnLimitP.ReadOnly = true;
            this.ColumnLimitP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLimitP.Width = 40;
            // 
            // columnLimitNegative
            // 
            this.columnLimitNegative.HeaderText = "LIM-";
            this.columnLimitNegative.Name = "columnLimitNegative";
            this.columnLimitNegative.ReadOnly = true;
            this.columnLimitNegative.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnLimitNegative.Width = 40;
            // 
            // timerUpdateGrid
            // 
            this.timerUpdateGrid.Tick += new System.EventHandler(this.timerUpdateGrid_Tick);
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // FormAxisIo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gridAxisIo);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormAxisIo";
            this.Text = "Axis I/O";
            this.Load += new System.EventHandler(this.FormAxisIo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridAxisIo)).EndInit();
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroGrid gridAxisIo;
        private System.Windows.Forms.Timer timerUpdateGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAxis;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSevoOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnServoReady;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnServoAlarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLimitP;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLimitNegative;
        private System.Windows.Forms.Timer timerCommunication;
    }
}
