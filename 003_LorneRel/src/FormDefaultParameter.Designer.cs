namespace LorneRel
{
    partial class FormDefaultParameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDefaultParameter));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonSave = new System.Windows.Forms.ToolStripSplitButton();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridDefaultParameter = new System.Windows.Forms.DataGridView();
            this.toolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.checkApplyAllAxis = new MetroFramework.Controls.MetroCheckBox();
            this.timerCheckEdited = new System.Windows.Forms.Timer(this.components);
            this.panelExample = new System.Windows.Forms.Panel();
            this.gridExample = new System.Windows.Forms.DataGridView();
            this.ColumnNotUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnApplyAfterReset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnApplyHwReset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumParameterNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDefaultParameter)).BeginInit();
            this.panelExample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExample)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripSplitButtonSave});
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = global::LorneRel.Properties.Resources.Open_16x16;
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripSplitButtonSave
            // 
            this.toolStripSplitButtonSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.toolStripSplitButtonSave.Image = global::LorneRel.Properties.Resources.Save32Px;
            resources.ApplyResources(this.toolStripSplitButtonSave, "toolStripSplitButtonSave");
            this.toolStripSplitButtonSave.Name = "toolStripSplitButtonSave";
            this.toolStripSplitButtonSave.ButtonClick += new System.EventHandler(this.toolStripSplitButtonSave_ButtonClick);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // gridDefaultParameter
            // 
            this.gridDefaultParameter.AllowUserToAddRows = false;
            this.gridDefaultParameter.AllowUserToDeleteRows = false;
            this.gridDefaultParameter.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDefaultParameter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridDefaultParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDefaultParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumParameterNo,
            this.ColumnParameterName});
            resources.ApplyResources(this.gridDefaultParameter, "gridDefaultParameter");
            this.gridDefaultParameter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.gridDefaultParameter.EnableHeadersVisualStyles = false;
            this.gridDefaultParameter.GridColor = System.Drawing.SystemColors.ControlLight;
            this.gridDefaultParameter.Name = "gridDefaultParameter";
            this.gridDefaultParameter.RowHeadersVisible = false;
            this.gridDefaultParameter.RowTemplate.Height = 23;
            this.gridDefaultParameter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDefaultParameter_CellClick);
            this.gridDefaultParameter.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDefaultParameter_CellEndEdit);
            this.gridDefaultParameter.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridDefaultParameter_CellPainting);
            this.gridDefaultParameter.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridDefaultParameter_CurrentCellDirtyStateChanged);
            this.gridDefaultParameter.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridDefaultParameter_EditingControlShowing);
            this.gridDefaultParameter.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gridDefaultParameter_Scroll);
            // 
            // toolStripExtender
            // 
            this.toolStripExtender.DefaultRenderer = null;
            // 
            // checkApplyAllAxis
            // 
            resources.ApplyResources(this.checkApplyAllAxis, "checkApplyAllAxis");
            this.checkApplyAllAxis.Name = "checkApplyAllAxis";
            this.checkApplyAllAxis.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.checkApplyAllAxis.UseSelectable = true;
            this.checkApplyAllAxis.CheckedChanged += new System.EventHandler(this.checkApplyAllAxis_CheckedChanged);
            // 
            // timerCheckEdited
            // 
            this.timerCheckEdited.Interval = 500;
            this.timerCheckEdited.Tick += new System.EventHandler(this.timerCheckEdited_Tick);
            // 
            // panelExample
            // 
            this.panelExample.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.panelExample.Controls.Add(this.gridExample);
            resources.ApplyResources(this.panelExample, "panelExample");
            this.panelExample.Name = "panelExample";
            // 
            // gridExample
            // 
            this.gridExample.AllowUserToAddRows = false;
            this.gridExample.AllowUserToDeleteRows = false;
            this.gridExample.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.gridExample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridExample.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridExample.ColumnHeadersVisible = false;
            this.gridExample.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNotUsed,
            this.ColumnApplyAfterReset,
            this.ColumnApplyHwReset});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridExample.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridExample, "gridExample");
            this.gridExample.Name = "gridExample";
            this.gridExample.ReadOnly = true;
            this.gridExample.RowHeadersVisible = false;
            this.gridExample.RowTemplate.Height = 23;
            this.gridExample.SelectionChanged += new System.EventHandler(this.gridExample_SelectionChanged);
            // 
            // ColumnNotUsed
            // 
            this.ColumnNotUsed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.ColumnNotUsed, "ColumnNotUsed");
            this.ColumnNotUsed.Name = "ColumnNotUsed";
            this.ColumnNotUsed.ReadOnly = true;
            // 
            // ColumnApplyAfterReset
            // 
            this.ColumnApplyAfterReset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.ColumnApplyAfterReset, "ColumnApplyAfterReset");
            this.ColumnApplyAfterReset.Name = "ColumnApplyAfterReset";
            this.ColumnApplyAfterReset.ReadOnly = true;
            // 
            // ColumnApplyHwReset
            // 
            this.ColumnApplyHwReset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.ColumnApplyHwReset, "ColumnApplyHwReset");
            this.ColumnApplyHwReset.Name = "ColumnApplyHwReset";
            this.ColumnApplyHwReset.ReadOnly = true;
            // 
            // ColumParameterNo
            // 
            this.ColumParameterNo.Frozen = true;
            resources.ApplyResources(this.ColumParameterNo, "ColumParameterNo");
            this.ColumParameterNo.Name = "ColumParameterNo";
            this.ColumParameterNo.ReadOnly = true;
            this.ColumParameterNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnParameterName
            // 
            this.ColumnParameterName.Frozen = true;
            resources.ApplyResources(this.ColumnParameterName, "ColumnParameterName");
            this.ColumnParameterName.Name = "ColumnParameterName";
            this.ColumnParameterName.ReadOnly = true;
            this.ColumnParameterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormDefaultParameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkApplyAllAxis);
            this.Controls.Add(this.gridDefaultParameter);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.panelExample);
            this.DoubleBuffered = true;
            this.Name = "FormDefaultParameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDefaultParameter_FormClosing);
            this.Load += new System.EventHandler(this.FormDefaultParameter_Load);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDefaultParameter)).EndInit();
            this.panelExample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExample)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.DataGridView gridDefaultParameter;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender toolStripExtender;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSave;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private MetroFramework.Controls.MetroCheckBox checkApplyAllAxis;
        private System.Windows.Forms.Timer timerCheckEdited;
        private System.Windows.Forms.Panel panelExample;
        private System.Windows.Forms.DataGridView gridExample;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNotUsed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnApplyAfterReset;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnApplyHwReset;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumParameterNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnParameterName;
    }
}
