namespace LorneRel
{
    partial class FormEmdProgramEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmdProgramEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroGridProgram = new MetroFramework.Controls.MetroGrid();
            this.ColumnCommand = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnData0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teachingAbsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teachingMacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerUpdateUi = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonSave = new System.Windows.Forms.ToolStripSplitButton();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.metroGridProgram)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroGridProgram
            // 
            resources.ApplyResources(this.metroGridProgram, "metroGridProgram");
            this.metroGridProgram.AllowDrop = true;
            this.metroGridProgram.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.metroGridProgram.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridProgram.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.metroGridProgram.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridProgram.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridProgram.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.metroGridProgram.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridProgram.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridProgram.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridProgram.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCommand,
            this.ColumnData0,
            this.ColumnData1,
            this.ColumnData2,
            this.ColumnData3,
            this.ColumnData4,
            this.ColumnData5,
            this.ColumnData6,
            this.ColumnData7});
            this.metroGridProgram.ContextMenuStrip = this.gridContextMenu;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridProgram.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridProgram.EnableHeadersVisualStyles = false;
            this.metroGridProgram.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.metroGridProgram.Name = "metroGridProgram";
            this.metroGridProgram.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridProgram.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridProgram.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.metroGridProgram.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGridProgram.RowTemplate.Height = 23;
            this.metroGridProgram.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridProgram.VirtualMode = true;
            this.metroGridProgram.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.metroGridProgram_CellBeginEdit);
            this.metroGridProgram.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridProgram_CellClick);
            this.metroGridProgram.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.metroGridProgram_CellValueNeeded);
            this.metroGridProgram.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.metroGridProgram_CellValuePushed);
            this.metroGridProgram.CurrentCellDirtyStateChanged += new System.EventHandler(this.metroGridProgram_CurrentCellDirtyStateChanged);
            this.metroGridProgram.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.metroGridProgram_DataError);
            this.metroGridProgram.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.metroGridProgram_EditingControlShowing);
            this.metroGridProgram.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.metroGridProgram_RowsRemoved);
            this.metroGridProgram.DragDrop += new System.Windows.Forms.DragEventHandler(this.metroGridProgram_DragDrop);
            this.metroGridProgram.DragEnter += new System.Windows.Forms.DragEventHandler(this.metroGridProgram_DragEnter);
            this.metroGridProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this.metroGridProgram_KeyDown);
            // 
            // ColumnCommand
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.ColumnCommand.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnCommand.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColumnCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.ColumnCommand, "ColumnCommand");
            this.ColumnCommand.Name = "ColumnCommand";
            this.ColumnCommand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnData0
            // 
            this.ColumnData0.FillWeight = 80F;
            resources.ApplyResources(this.ColumnData0, "ColumnData0");
            this.ColumnData0.Name = "ColumnData0";
            this.ColumnData0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData1
            // 
            resources.ApplyResources(this.ColumnData1, "ColumnData1");
            this.ColumnData1.Name = "ColumnData1";
            this.ColumnData1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData2
            // 
            resources.ApplyResources(this.ColumnData2, "ColumnData2");
            this.ColumnData2.Name = "ColumnData2";
            this.ColumnData2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData3
            // 
            resources.ApplyResources(this.ColumnData3, "ColumnData3");
            this.ColumnData3.Name = "ColumnData3";
            this.ColumnData3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData4
            // 
            resources.ApplyResources(this.ColumnData4, "ColumnData4");
            this.ColumnData4.Name = "ColumnData4";
            this.ColumnData4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData5
            // 
            resources.ApplyResources(this.ColumnData5, "ColumnData5");
            this.ColumnData5.Name = "ColumnData5";
            this.ColumnData5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData6
            // 
            resources.ApplyResources(this.ColumnData6, "ColumnData6");
            this.ColumnData6.Name = "ColumnData6";
            this.ColumnData6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnData7
            // 
            resources.ApplyResources(this.ColumnData7, "ColumnData7");
            this.ColumnData7.Name = "ColumnData7";
            this.ColumnData7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.teachingAbsToolStripMenuItem,
            this.teachingMacToolStripMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            resources.ApplyResources(this.insertToolStripMenuItem, "insertToolStripMenuItem");
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // teachingAbsToolStripMenuItem
            // 
            resources.ApplyResources(this.teachingAbsToolStripMenuItem, "teachingAbsToolStripMenuItem");
            this.teachingAbsToolStripMenuItem.Name = "teachingAbsToolStripMenuItem";
            this.teachingAbsToolStripMenuItem.Click += new System.EventHandler(this.teachingAbsToolStripMenuItem_Click);
            // 
            // teachingMacToolStripMenuItem
            // 
            resources.ApplyResources(this.teachingMacToolStripMenuItem, "teachingMacToolStripMenuItem");
            this.teachingMacToolStripMenuItem.Name = "teachingMacToolStripMenuItem";
            this.teachingMacToolStripMenuItem.Click += new System.EventHandler(this.teachingMacToolStripMenuItem_Click);
            // 
            // timerUpdateUi
            // 
            this.timerUpdateUi.Tick += new System.EventHandler(this.timerUpdateUi_Tick);
            // 
            // toolStripMenu
            // 
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripSplitButtonSave,
            this.toolStripButtonSearch});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonOpen
            // 
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripSplitButtonSave
            // 
            resources.ApplyResources(this.toolStripSplitButtonSave, "toolStripSplitButtonSave");
            this.toolStripSplitButtonSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolStripMenuItem});
            this.toolStripSplitButtonSave.Image = global::LorneRel.Properties.Resources.Save32Px;
            this.toolStripSplitButtonSave.Name = "toolStripSplitButtonSave";
            this.toolStripSplitButtonSave.ButtonClick += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripButtonSearch
            // 
            resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripExtender
            // 
            this.toolStripExtender.DefaultRenderer = null;
            // 
            // FormEmdProgramEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroGridProgram);
            this.Controls.Add(this.toolStripMenu);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.DoubleBuffered = true;
            this.Name = "FormEmdProgramEditor";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Unknown;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEmdProgramEditor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEmdProgramEditor_FormClosed);
            this.Load += new System.EventHandler(this.FormEmdProgramEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.metroGridProgram)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroGrid metroGridProgram;
        private System.Windows.Forms.Timer timerUpdateUi;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender toolStripExtender;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripMenuItem teachingAbsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teachingMacToolStripMenuItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData7;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSave;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
    }
}
