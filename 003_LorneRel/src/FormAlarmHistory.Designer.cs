namespace LorneRel
{
    partial class FormAlarmHistory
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlarmHistory));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRefreshAlarmHistory = new System.Windows.Forms.Button();
            this.buttonClearAlarmHistory = new System.Windows.Forms.Button();
            this.gridAlarmHistory = new System.Windows.Forms.DataGridView();
            this.ColumnHistoryNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAlarmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAxisNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAlarmHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonRefreshAlarmHistory, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClearAlarmHistory, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridAlarmHistory, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonRefreshAlarmHistory
            // 
            resources.ApplyResources(this.buttonRefreshAlarmHistory, "buttonRefreshAlarmHistory");
            this.buttonRefreshAlarmHistory.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.buttonRefreshAlarmHistory.ForeColor = System.Drawing.Color.White;
            this.buttonRefreshAlarmHistory.Name = "buttonRefreshAlarmHistory";
            this.buttonRefreshAlarmHistory.UseVisualStyleBackColor = false;
            this.buttonRefreshAlarmHistory.Click += new System.EventHandler(this.buttonRefreshAlarmHistory_Click);
            // 
            // buttonClearAlarmHistory
            // 
            resources.ApplyResources(this.buttonClearAlarmHistory, "buttonClearAlarmHistory");
            this.buttonClearAlarmHistory.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.buttonClearAlarmHistory.ForeColor = System.Drawing.Color.White;
            this.buttonClearAlarmHistory.Name = "buttonClearAlarmHistory";
            this.buttonClearAlarmHistory.UseVisualStyleBackColor = false;
            this.buttonClearAlarmHistory.Click += new System.EventHandler(this.buttonClearAlarmHistory_Click);
            // 
            // gridAlarmHistory
            // 
            resources.ApplyResources(this.gridAlarmHistory, "gridAlarmHistory");
            this.gridAlarmHistory.AllowUserToAddRows = false;
            this.gridAlarmHistory.AllowUserToDeleteRows = false;
            this.gridAlarmHistory.BackgroundColor = System.Drawing.Color.FromArgb(40, 40, 40);
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.AppWorkspace;
            headerCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAlarmHistory.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gridAlarmHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAlarmHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnHistoryNo,
            this.ColumnAlarmNo,
            this.ColumnAxisNo,
            this.ColumnDescription});
            this.tableLayoutPanel1.SetColumnSpan(this.gridAlarmHistory, 3);
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.White;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridAlarmHistory.DefaultCellStyle = defaultCellStyle;
            this.gridAlarmHistory.Name = "gridAlarmHistory";
            this.gridAlarmHistory.RowHeadersVisible = false;
            this.gridAlarmHistory.RowTemplate.Height = 23;
            // 
            // ColumnHistoryNo
            // 
            this.ColumnHistoryNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnHistoryNo.DataPropertyName = "HistoryNo";
            resources.ApplyResources(this.ColumnHistoryNo, "ColumnHistoryNo");
            this.ColumnHistoryNo.Name = "ColumnHistoryNo";
            this.ColumnHistoryNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAlarmNo
            // 
            this.ColumnAlarmNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnAlarmNo.DataPropertyName = "AlarmNo";
            resources.ApplyResources(this.ColumnAlarmNo, "ColumnAlarmNo");
            this.ColumnAlarmNo.Name = "ColumnAlarmNo";
            this.ColumnAlarmNo.ReadOnly = true;
            this.ColumnAlarmNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnAxisNo
            // 
            this.ColumnAxisNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnAxisNo.DataPropertyName = "Axis";
            resources.ApplyResources(this.ColumnAxisNo, "ColumnAxisNo");
            this.ColumnAxisNo.Name = "ColumnAxisNo";
            this.ColumnAxisNo.ReadOnly = true;
            this.ColumnAxisNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.DataPropertyName = "Contents";
            resources.ApplyResources(this.ColumnDescription, "ColumnDescription");
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            this.ColumnDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormAlarmHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormAlarmHistory";
            this.Load += new System.EventHandler(this.FormAlarmHistory_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAlarmHistory)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonRefreshAlarmHistory;
        private System.Windows.Forms.Button buttonClearAlarmHistory;
        private System.Windows.Forms.DataGridView gridAlarmHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHistoryNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAlarmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAxisNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
    }
}
