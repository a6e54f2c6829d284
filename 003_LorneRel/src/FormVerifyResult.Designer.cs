namespace LorneRel
{
    partial class FormVerifyResult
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
            System.Windows.Forms.DataGridViewCellStyle rowHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabVerifyResult = new System.Windows.Forms.TabControl();
            this.tabPageVerifyResult = new System.Windows.Forms.TabPage();
            this.gridVerifyResult = new System.Windows.Forms.DataGridView();
            this.ColumnObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataProject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataController = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVerifyResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabVerifyResult.SuspendLayout();
            this.tabPageVerifyResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVerifyResult)).BeginInit();
            this.SuspendLayout();
            // 
            // tabVerifyResult
            // 
            this.tabVerifyResult.Controls.Add(this.tabPageVerifyResult);
            this.tabVerifyResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabVerifyResult.Location = new System.Drawing.Point(0, 0);
            this.tabVerifyResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabVerifyResult.Name = "tabVerifyResult";
            this.tabVerifyResult.SelectedIndex = 0;
            this.tabVerifyResult.Size = new System.Drawing.Size(766, 397);
            this.tabVerifyResult.TabIndex = 0;
            // 
            // tabPageVerifyResult
            // 
            this.tabPageVerifyResult.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabPageVerifyResult.Controls.Add(this.gridVerifyResult);
            this.tabPageVerifyResult.Location = new System.Drawing.Point(4, 24);
            this.tabPageVerifyResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageVerifyResult.Name = "tabPageVerifyResult";
            this.tabPageVerifyResult.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageVerifyResult.Size = new System.Drawing.Size(758, 369);
            this.tabPageVerifyResult.TabIndex = 0;
            this.tabPageVerifyResult.Text = "Verify Result List";
            // 
            // gridVerifyResult
            // 
            this.gridVerifyResult.AllowUserToAddRows = false;
            this.gridVerifyResult.AllowUserToDeleteRows = false;
            this.gridVerifyResult.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.gridVerifyResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridVerifyResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnObjectType,
            this.ColumnDataProject,
            this.ColumnDataController,
            this.ColumnVerifyResult});
            this.gridVerifyResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVerifyResult.Location = new System.Drawing.Point(3, 4);
            this.gridVerifyResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridVerifyResult.Name = "gridVerifyResult";
            rowHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            rowHeaderCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderCellStyle.ForeColor = System.Drawing.Color.White;
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridVerifyResult.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.gridVerifyResult.RowHeadersVisible = false;
            this.gridVerifyResult.RowTemplate.Height = 23;
            this.gridVerifyResult.Size = new System.Drawing.Size(752, 361);
            this.gridVerifyResult.TabIndex = 0;
            this.gridVerifyResult.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridVerifyResult_DataBindingComplete);
            // 
            // ColumnObjectType
            // 
            this.ColumnObjectType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnObjectType.DataPropertyName = "ObjectType";
            this.ColumnObjectType.HeaderText = "Object Type";
            this.ColumnObjectType.MinimumWidth = 100;
            this.ColumnObjectType.Name = "ColumnObjectType";
            this.ColumnObjectType.ReadOnly = true;
            // 
            // ColumnDataProject
            // 
            this.ColumnDataProject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnDataProject.DataPropertyName = "ProjectDataTitle";
            this.ColumnDataProject.HeaderText = "Data(Project)";
            this.ColumnDataProject.Name = "ColumnDataProject";
            this.ColumnDataProject.ReadOnly = true;
            this.ColumnDataProject.Width = 104;
            // 
            // ColumnDataController
            // 
            this.ColumnDataController.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnDataController.DataPropertyName = "ControllerDataTitle";
            this.ColumnDataController.HeaderText = "Data(Controller)";
            this.ColumnDataController.Name = "ColumnDataController";
            this.ColumnDataController.ReadOnly = true;
            this.ColumnDataController.Width = 120;
            // 
            // ColumnVerifyResult
            // 
            this.ColumnVerifyResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnVerifyResult.DataPropertyName = "ResultText";
            this.ColumnVerifyResult.HeaderText = "Verify Result";
            this.ColumnVerifyResult.MinimumWidth = 120;
            this.ColumnVerifyResult.Name = "ColumnVerifyResult";
            this.ColumnVerifyResult.ReadOnly = true;
            this.ColumnVerifyResult.Width = 120;
            // 
            // FormVerifyResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.ClientSize = new System.Drawing.Size(766, 397);
            this.Controls.Add(this.tabVerifyResult);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormVerifyResult";
            this.Text = "Verify";
            this.Load += new System.EventHandler(this.FormVerifyResult_Load);
            this.tabVerifyResult.ResumeLayout(false);
            this.tabPageVerifyResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVerifyResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabVerifyResult;
        private System.Windows.Forms.TabPage tabPageVerifyResult;
        private System.Windows.Forms.DataGridView gridVerifyResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnObjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDataProject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDataController;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVerifyResult;
    }
}
