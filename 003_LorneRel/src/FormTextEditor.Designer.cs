namespace LorneRel
{
    partial class FormTextEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextEditor));
            this.upDownTextRate = new ToolStripNumericUpDown();
            this.textBoxProgram = new System.Windows.Forms.RichTextBox();
            this.statusStripProgramStaus = new System.Windows.Forms.StatusStrip();
            this.labelByte = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelLine = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerUpdateStatus = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpenFromFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonSave = new System.Windows.Forms.ToolStripSplitButton();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonGoLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.buttonPrint = new System.Windows.Forms.ToolStripButton();
            this.labelTextRate = new System.Windows.Forms.ToolStripLabel();
            this.buttonCompile = new System.Windows.Forms.ToolStripButton();
            this.timerUpdateData = new System.Windows.Forms.Timer(this.components);
            this.toolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.upDownTextRate.NumericUpDownControl)).BeginInit();
            this.statusStripProgramStaus.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // upDownTextRate
            // 
            resources.ApplyResources(this.upDownTextRate, "upDownTextRate");
            this.upDownTextRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.upDownTextRate.ForeColor = System.Drawing.Color.White;
            this.upDownTextRate.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.upDownTextRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upDownTextRate.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.upDownTextRate.Name = "upDownTextRate";
            resources.ApplyResources(this.upDownTextRate.NumericUpDownControl, "upDownTextRate");
            this.upDownTextRate.NumericUpDownControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.upDownTextRate.NumericUpDownControl.ForeColor = System.Drawing.Color.White;
            this.upDownTextRate.NumericUpDownControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upDownTextRate.NumericUpDownControl.Name = "upDownTextRate";
            this.upDownTextRate.NumericUpDownControl.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.upDownTextRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.upDownTextRate.ValueChanged += new System.EventHandler(this.upDownTextRate_ValueChanged);
            this.upDownTextRate.Enter += new System.EventHandler(this.upDownTextRate_Enter);
            this.upDownTextRate.Leave += new System.EventHandler(this.upDownTextRate_Leave);
            // 
            // textBoxProgram
            // 
            resources.ApplyResources(this.textBoxProgram, "textBoxProgram");
            this.textBoxProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.textBoxProgram.Name = "textBoxProgram";
            this.textBoxProgram.TextChanged += new System.EventHandler(this.textBoxProgram_TextChanged);
            this.textBoxProgram.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProgram_KeyPress);
            // 
            // statusStripProgramStaus
            // 
            resources.ApplyResources(this.statusStripProgramStaus, "statusStripProgramStaus");
            this.statusStripProgramStaus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelByte,
            this.labelLine});
            this.statusStripProgramStaus.Name = "statusStripProgramStaus";
            // 
            // labelByte
            // 
            resources.ApplyResources(this.labelByte, "labelByte");
            this.labelByte.Name = "labelByte";
            // 
            // labelLine
            // 
            resources.ApplyResources(this.labelLine, "labelLine");
            this.labelLine.Name = "labelLine";
            // 
            // timerUpdateStatus
            // 
            this.timerUpdateStatus.Tick += new System.EventHandler(this.timerUpdateStatus_Tick);
            // 
            // toolStripMenu
            // 
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpenFromFile,
            this.toolStripSplitButtonSave,
            this.toolStripButtonGoLine,
            this.toolStripButtonSearch,
            this.buttonPrint,
            this.upDownTextRate,
            this.labelTextRate,
            this.buttonCompile});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonOpenFromFile
            // 
            resources.ApplyResources(this.toolStripButtonOpenFromFile, "toolStripButtonOpenFromFile");
            this.toolStripButtonOpenFromFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenFromFile.Name = "toolStripButtonOpenFromFile";
            this.toolStripButtonOpenFromFile.Click += new System.EventHandler(this.toolStripButtonOpenFromFile_Click);
            // 
            // toolStripSplitButtonSave
            // 
            resources.ApplyResources(this.toolStripSplitButtonSave, "toolStripSplitButtonSave");
            this.toolStripSplitButtonSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.toolStripSplitButtonSave.Image = global::LorneRel.Properties.Resources.Save32Px;
            this.toolStripSplitButtonSave.Name = "toolStripSplitButtonSave";
            this.toolStripSplitButtonSave.ButtonClick += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripButtonGoLine
            // 
            resources.ApplyResources(this.toolStripButtonGoLine, "toolStripButtonGoLine");
            this.toolStripButtonGoLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGoLine.Name = "toolStripButtonGoLine";
            this.toolStripButtonGoLine.Click += new System.EventHandler(this.toolStripButtonGoLine_Click);
            // 
            // toolStripButtonSearch
            // 
            resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelTextRate
            // 
            resources.ApplyResources(this.labelTextRate, "labelTextRate");
            this.labelTextRate.Name = "labelTextRate";
            // 
            // buttonCompile
            // 
            resources.ApplyResources(this.buttonCompile, "buttonCompile");
            this.buttonCompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonCompile.Name = "buttonCompile";
            this.buttonCompile.Click += new System.EventHandler(this.buttonCompile_Click);
            // 
            // timerUpdateData
            // 
            this.timerUpdateData.Tick += new System.EventHandler(this.timerUpdateData_Tick);
            // 
            // toolStripExtender
            // 
            this.toolStripExtender.DefaultRenderer = null;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // FormTextEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textBoxProgram);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.statusStripProgramStaus);
            this.Name = "FormTextEditor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTextEditor_FormClosing);
            this.Load += new System.EventHandler(this.FormTextEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.upDownTextRate.NumericUpDownControl)).EndInit();
            this.statusStripProgramStaus.ResumeLayout(false);
            this.statusStripProgramStaus.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox textBoxProgram;
        private System.Windows.Forms.StatusStrip statusStripProgramStaus;
        private System.Windows.Forms.ToolStripStatusLabel labelLine;
        private System.Windows.Forms.Timer timerUpdateStatus;
        private System.Windows.Forms.ToolStripStatusLabel labelByte;
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton buttonCompile;
        private System.Windows.Forms.ToolStripButton toolStripButtonGoLine;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.Timer timerUpdateData;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender toolStripExtender;
        private System.Windows.Forms.ToolStripButton buttonPrint;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenFromFile;
        private System.Windows.Forms.ToolStripLabel labelTextRate;
        private ToolStripNumericUpDown upDownTextRate;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSave;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
    }
}
