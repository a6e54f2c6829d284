namespace LorneRel
{
    partial class FormProgramExplorer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgramExplorer));
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewProgram = new System.Windows.Forms.ToolStripSplitButton();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFromFileToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.treeViewPrograms = new Aga.Controls.Tree.TreeViewAdv();
            this.treeColumnNo = new Aga.Controls.Tree.TreeColumn();
            this.treeColumnComment = new Aga.Controls.Tree.TreeColumn();
            this.treeColumnDate = new Aga.Controls.Tree.TreeColumn();
            this.treeColumnSize = new Aga.Controls.Tree.TreeColumn();
            this.nodeIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeTextBoxTypeName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeIntegerTextBoxNumber = new Aga.Controls.Tree.NodeControls.NodeIntegerTextBox();
            this.nodeTextBoxComment = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBoxDate = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBoxSize = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.timerUpdateTree = new System.Windows.Forms.Timer(this.components);
            this.contextMenuProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPlc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openLadderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMnemonicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMultiSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItemMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.contextMenuProject.SuspendLayout();
            this.contextMenuStripPlc.SuspendLayout();
            this.contextMenuStripMultiSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewProgram,
            this.toolStripButtonRefresh});
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonNewProgram
            // 
            this.toolStripButtonNewProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openFromFileToolMenuItem});
            this.toolStripButtonNewProgram.Image = global::LorneRel.Properties.Resources.New_16x16;
            resources.ApplyResources(this.toolStripButtonNewProgram, "toolStripButtonNewProgram");
            this.toolStripButtonNewProgram.Name = "toolStripButtonNewProgram";
            this.toolStripButtonNewProgram.ButtonClick += new System.EventHandler(this.toolStripButtonNewProgram_ButtonClick);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openFromFileToolMenuItem
            // 
            this.openFromFileToolMenuItem.Name = "openFromFileToolMenuItem";
            resources.ApplyResources(this.openFromFileToolMenuItem, "openFromFileToolMenuItem");
            this.openFromFileToolMenuItem.Click += new System.EventHandler(this.openFromFileToolMenuItem_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::LorneRel.Properties.Resources.Refresh_Yellow_16x16;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openFromFileToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.setCommentToolStripMenuItem,
            this.editNumberToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.treeContextMenu.Name = "treeContextMenu";
            resources.ApplyResources(this.treeContextMenu, "treeContextMenu");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openFromFileToolStripMenuItem
            // 
            this.openFromFileToolStripMenuItem.Name = "openFromFileToolStripMenuItem";
            resources.ApplyResources(this.openFromFileToolStripMenuItem, "openFromFileToolStripMenuItem");
            this.openFromFileToolStripMenuItem.Click += new System.EventHandler(this.openFromFileToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // setCommentToolStripMenuItem
            // 
            this.setCommentToolStripMenuItem.Name = "setCommentToolStripMenuItem";
            resources.ApplyResources(this.setCommentToolStripMenuItem, "setCommentToolStripMenuItem");
            this.setCommentToolStripMenuItem.Click += new System.EventHandler(this.setCommentToolStripMenuItem_Click);
            // 
            // editNumberToolStripMenuItem
            // 
            this.editNumberToolStripMenuItem.Name = "editNumberToolStripMenuItem";
            resources.ApplyResources(this.editNumberToolStripMenuItem, "editNumberToolStripMenuItem");
            this.editNumberToolStripMenuItem.Click += new System.EventHandler(this.editNumberToolStripMenuItem_Click);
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
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripExtender
            // 
            this.toolStripExtender.DefaultRenderer = null;
            // 
            // treeViewPrograms
            // 
            this.treeViewPrograms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.treeViewPrograms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewPrograms.Columns.Add(this.treeColumnNo);
            this.treeViewPrograms.Columns.Add(this.treeColumnComment);
            this.treeViewPrograms.Columns.Add(this.treeColumnDate);
            this.treeViewPrograms.Columns.Add(this.treeColumnSize);
            this.treeViewPrograms.DefaultToolTipProvider = null;
            resources.ApplyResources(this.treeViewPrograms, "treeViewPrograms");
            this.treeViewPrograms.DragDropMarkColor = System.Drawing.SystemColors.Window;
            this.treeViewPrograms.DrawHeaderCustomStyle = true;
            this.treeViewPrograms.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.treeViewPrograms.FullRowSelect = true;
            this.treeViewPrograms.GridLineStyle = Aga.Controls.Tree.GridLineStyle.Vertical;
            this.treeViewPrograms.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.treeViewPrograms.InActiveRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.treeViewPrograms.LineColor = System.Drawing.SystemColors.Window;
            this.treeViewPrograms.Model = null;
            this.treeViewPrograms.Name = "treeViewPrograms";
            this.treeViewPrograms.NodeControls.Add(this.nodeIcon);
            this.treeViewPrograms.NodeControls.Add(this.nodeTextBoxTypeName);
            this.treeViewPrograms.NodeControls.Add(this.nodeIntegerTextBoxNumber);
            this.treeViewPrograms.NodeControls.Add(this.nodeTextBoxComment);
            this.treeViewPrograms.NodeControls.Add(this.nodeTextBoxDate);
            this.treeViewPrograms.NodeControls.Add(this.nodeTextBoxSize);
            this.treeViewPrograms.SelectedNode = null;
            this.treeViewPrograms.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.treeViewPrograms.UseColumns = true;
            this.treeViewPrograms.VerticalGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.treeViewPrograms.NodeMouseClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.treeViewPrograms_NodeMouseClick);
            this.treeViewPrograms.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.treeViewPrograms_NodeMouseDoubleClick);
            // 
            // treeColumnNo
            // 
            this.treeColumnNo.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeColumnNo, "treeColumnNo");
            this.treeColumnNo.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // treeColumnComment
            // 
            this.treeColumnComment.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeColumnComment, "treeColumnComment");
            this.treeColumnComment.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // treeColumnDate
            // 
            this.treeColumnDate.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeColumnDate, "treeColumnDate");
            this.treeColumnDate.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // treeColumnSize
            // 
            this.treeColumnSize.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeColumnSize, "treeColumnSize");
            this.treeColumnSize.SortOrder = System.Windows.Forms.SortOrder.None;
            // 
            // nodeIcon
            // 
            this.nodeIcon.DataPropertyName = "Icon";
            this.nodeIcon.LeftMargin = 1;
            this.nodeIcon.ParentColumn = this.treeColumnNo;
            this.nodeIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBoxTypeName
            // 
            this.nodeTextBoxTypeName.DataPropertyName = "TypeName";
            this.nodeTextBoxTypeName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nodeTextBoxTypeName.IncrementalSearchEnabled = true;
            this.nodeTextBoxTypeName.LeftMargin = 3;
            this.nodeTextBoxTypeName.ParentColumn = this.treeColumnNo;
            // 
            // nodeIntegerTextBoxNumber
            // 
            this.nodeIntegerTextBoxNumber.DataPropertyName = "ProgramNumber";
            this.nodeIntegerTextBoxNumber.EditEnabled = true;
            this.nodeIntegerTextBoxNumber.IncrementalSearchEnabled = true;
            this.nodeIntegerTextBoxNumber.LeftMargin = 0;
            this.nodeIntegerTextBoxNumber.ParentColumn = this.treeColumnNo;
            this.nodeIntegerTextBoxNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeTextBoxComment
            // 
            this.nodeTextBoxComment.DataPropertyName = "Comment";
            this.nodeTextBoxComment.EditEnabled = true;
            this.nodeTextBoxComment.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nodeTextBoxComment.IncrementalSearchEnabled = true;
            this.nodeTextBoxComment.LeftMargin = 3;
            this.nodeTextBoxComment.ParentColumn = this.treeColumnComment;
            // 
            // nodeTextBoxDate
            // 
            this.nodeTextBoxDate.DataPropertyName = "Date";
            this.nodeTextBoxDate.IncrementalSearchEnabled = true;
            this.nodeTextBoxDate.LeftMargin = 3;
            this.nodeTextBoxDate.ParentColumn = this.treeColumnDate;
            // 
            // nodeTextBoxSize
            // 
            this.nodeTextBoxSize.DataPropertyName = "Size";
            this.nodeTextBoxSize.IncrementalSearchEnabled = true;
            this.nodeTextBoxSize.LeftMargin = 0;
            this.nodeTextBoxSize.ParentColumn = this.treeColumnSize;
            this.nodeTextBoxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // timerUpdateTree
            // 
            this.timerUpdateTree.Interval = 500;
            this.timerUpdateTree.Tick += new System.EventHandler(this.timerUpdateTree_Tick);
            // 
            // contextMenuProject
            // 
            this.contextMenuProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertyToolStripMenuItem});
            this.contextMenuProject.Name = "contextMenuProject";
            resources.ApplyResources(this.contextMenuProject, "contextMenuProject");
            // 
            // propertyToolStripMenuItem
            // 
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            resources.ApplyResources(this.propertyToolStripMenuItem, "propertyToolStripMenuItem");
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // contextMenuStripPlc
            // 
            this.contextMenuStripPlc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLadderToolStripMenuItem,
            this.openMnemonicToolStripMenuItem});
            this.contextMenuStripPlc.Name = "contextMenuStripPlc";
            resources.ApplyResources(this.contextMenuStripPlc, "contextMenuStripPlc");
            // 
            // openLadderToolStripMenuItem
            // 
            this.openLadderToolStripMenuItem.Name = "openLadderToolStripMenuItem";
            resources.ApplyResources(this.openLadderToolStripMenuItem, "openLadderToolStripMenuItem");
            this.openLadderToolStripMenuItem.Click += new System.EventHandler(this.openLadderToolStripMenuItem_Click);
            // 
            // openMnemonicToolStripMenuItem
            // 
            this.openMnemonicToolStripMenuItem.Name = "openMnemonicToolStripMenuItem";
            resources.ApplyResources(this.openMnemonicToolStripMenuItem, "openMnemonicToolStripMenuItem");
            this.openMnemonicToolStripMenuItem.Click += new System.EventHandler(this.openMnemonicToolStripMenuItem_Click);
            // 
            // contextMenuStripMultiSelect
            // 
            this.contextMenuStripMultiSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItemMulti});
            this.contextMenuStripMultiSelect.Name = "contextMenuStripMultiSelect";
            resources.ApplyResources(this.contextMenuStripMultiSelect, "contextMenuStripMultiSelect");
            // 
            // deleteToolStripMenuItemMulti
            // 
            this.deleteToolStripMenuItemMulti.Name = "deleteToolStripMenuItemMulti";
            resources.ApplyResources(this.deleteToolStripMenuItemMulti, "deleteToolStripMenuItemMulti");
            this.deleteToolStripMenuItemMulti.Click += new System.EventHandler(this.deleteToolStripMenuItemMulti_Click);
            // 
            // FormProgramExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.Controls.Add(this.treeViewPrograms);
            this.Controls.Add(this.toolStripMenu);
            this.Name = "FormProgramExplorer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgramExplorer_FormClosing);
            this.Load += new System.EventHandler(this.FormProgramExplorer_Load);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.treeContextMenu.ResumeLayout(false);
            this.contextMenuProject.ResumeLayout(false);
            this.contextMenuStripPlc.ResumeLayout(false);
            this.contextMenuStripMultiSelect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMenu;
        private Aga.Controls.Tree.TreeViewAdv treeViewPrograms;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender toolStripExtender;
        private System.Windows.Forms.ToolStripSplitButton toolStripButtonNewProgram;
        private Aga.Controls.Tree.TreeColumn treeColumnComment;
        private Aga.Controls.Tree.TreeColumn treeColumnDate;
        private Aga.Controls.Tree.TreeColumn treeColumnSize;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxComment;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxDate;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxSize;
        private Aga.Controls.Tree.TreeColumn treeColumnNo;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxTypeName;
        private System.Windows.Forms.ContextMenuStrip treeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripMenuItem setCommentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editNumberToolStripMenuItem;
        private Aga.Controls.Tree.NodeControls.NodeIntegerTextBox nodeIntegerTextBoxNumber;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFromFileToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Timer timerUpdateTree;
        private System.Windows.Forms.ContextMenuStrip contextMenuProject;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlc;
        private System.Windows.Forms.ToolStripMenuItem openLadderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMnemonicToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMultiSelect;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItemMulti;
    }
}
