namespace LorneRel
{
    partial class FormPlcParameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlcParameter));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonSave = new System.Windows.Forms.ToolStripSplitButton();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPlcParameter = new MetroFramework.Controls.MetroTabControl();
            this.tabPageComs = new System.Windows.Forms.TabPage();
            this.panelBasicAndComs = new System.Windows.Forms.TableLayoutPanel();
            this.gridSerialComs = new System.Windows.Forms.DataGridView();
            this.columnSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelSerialPortTitle = new System.Windows.Forms.Label();
            this.labelEthernetPortTitle = new System.Windows.Forms.Label();
            this.gridEthernetComs = new System.Windows.Forms.DataGridView();
            this.ColumnEthernetPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPagePlcTimes = new System.Windows.Forms.TabPage();
            this.groupPlcWatchDog = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxScanRunTime = new MetroFramework.Controls.MetroTextBox();
            this.textBoxIntRunTime = new MetroFramework.Controls.MetroTextBox();
            this.labelScanRunTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelIntRunTime = new System.Windows.Forms.Label();
            this.textBoxScanPeakTime = new MetroFramework.Controls.MetroTextBox();
            this.labelStaticScanPeakTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelScanWatchDogUnit = new System.Windows.Forms.Label();
            this.textBoxIntPeakTime = new MetroFramework.Controls.MetroTextBox();
            this.labelIntPeakTime = new System.Windows.Forms.Label();
            this.labelIntWatchDog = new System.Windows.Forms.Label();
            this.textBoxScanWatchDog = new MetroFramework.Controls.MetroTextBox();
            this.textBoxIntWatchDog = new MetroFramework.Controls.MetroTextBox();
            this.labelStatcScanWatchDog = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageMasterTable = new System.Windows.Forms.TabPage();
            this.metroTabMasterTable = new MetroFramework.Controls.MetroTabControl();
            this.tabPageSerialMasterTable = new System.Windows.Forms.TabPage();
            this.panelSerialMasterTable = new System.Windows.Forms.TableLayoutPanel();
            this.listBoxMasterSerialPorts = new System.Windows.Forms.ListBox();
            this.gridSerialMasterTable = new System.Windows.Forms.DataGridView();
            this.colSerialMasterTableNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialMasterTableNodeAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialMasterTableEnable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSerialMasterTableAct = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSerialMasterTableLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialMasterTableRemoteAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialMasterTableDirection = new System.Windows.Forms.DataGridViewImageColumn();
            this.colSerialMasterTableLocalAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelSerialMasterTablePort = new System.Windows.Forms.Label();
            this.labelSerialMasterTableTitle = new System.Windows.Forms.Label();
            this.tabPageEthernetMasterTable = new System.Windows.Forms.TabPage();
            this.panelEthernetMasterTable = new System.Windows.Forms.TableLayoutPanel();
            this.labelEthernetMasterTableTables = new System.Windows.Forms.Label();
            this.labelEthernetMasterTablePorts = new System.Windows.Forms.Label();
            this.listBoxEthernetMasterTablePorts = new System.Windows.Forms.ListBox();
            this.gridEthernetMasterTable = new System.Windows.Forms.DataGridView();
            this.colTableNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableNodeAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableIpAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTablePortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableApply = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colEthernetMasterTableAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colEthernetMasterTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableProtocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableRemote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEthernetMasterTableDirection = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEthernetMasterTableLocal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelMain = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.timerUpdateUI = new System.Windows.Forms.Timer(this.components);
            this.imageListDirection = new System.Windows.Forms.ImageList(this.components);
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenu.SuspendLayout();
            this.tabPlcParameter.SuspendLayout();
            this.tabPageComs.SuspendLayout();
            this.panelBasicAndComs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSerialComs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEthernetComs)).BeginInit();
            this.tabPagePlcTimes.SuspendLayout();
            this.groupPlcWatchDog.SuspendLayout();
            this.tabPageMasterTable.SuspendLayout();
            this.metroTabMasterTable.SuspendLayout();
            this.tabPageSerialMasterTable.SuspendLayout();
            this.panelSerialMasterTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSerialMasterTable)).BeginInit();
            this.tabPageEthernetMasterTable.SuspendLayout();
            this.panelEthernetMasterTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEthernetMasterTable)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripSplitButtonSave});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripSplitButtonSave
            // 
            this.toolStripSplitButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            resources.ApplyResources(this.toolStripSplitButtonSave, "toolStripSplitButtonSave");
            this.toolStripSplitButtonSave.Name = "toolStripSplitButtonSave";
            this.toolStripSplitButtonSave.ButtonClick += new System.EventHandler(this.toolStripSplitButtonSave_ButtonClick);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.toolStripSplitButtonSave_ButtonClick);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // tabPlcParameter
            // 
            this.tabPlcParameter.Controls.Add(this.tabPageComs);
            this.tabPlcParameter.Controls.Add(this.tabPagePlcTimes);
            this.tabPlcParameter.Controls.Add(this.tabPageMasterTable);
            resources.ApplyResources(this.tabPlcParameter, "tabPlcParameter");
            this.tabPlcParameter.FontSize = MetroFramework.MetroTabControlSize.Small;
            this.tabPlcParameter.FontWeight = MetroFramework.MetroTabControlWeight.Bold;
            this.tabPlcParameter.Name = "tabPlcParameter";
            this.tabPlcParameter.SelectedIndex = 0;
            this.tabPlcParameter.Style = MetroFramework.MetroColorStyle.Green;
            this.tabPlcParameter.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabPlcParameter.UseSelectable = true;
            this.tabPlcParameter.UseStyleColors = true;
            // 
            // tabPageComs
            // 
            this.tabPageComs.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabPageComs.Controls.Add(this.panelBasicAndComs);
            resources.ApplyResources(this.tabPageComs, "tabPageComs");
            this.tabPageComs.Name = "tabPageComs";
            // 
            // panelBasicAndComs
            // 
            resources.ApplyResources(this.panelBasicAndComs, "panelBasicAndComs");
            this.panelBasicAndComs.Controls.Add(this.gridSerialComs, 0, 1);
            this.panelBasicAndComs.Controls.Add(this.labelSerialPortTitle, 0, 0);
            this.panelBasicAndComs.Controls.Add(this.labelEthernetPortTitle, 0, 2);
            this.panelBasicAndComs.Controls.Add(this.gridEthernetComs, 0, 3);
            this.panelBasicAndComs.Name = "panelBasicAndComs";
            // 
            // gridSerialComs
            // 
            this.gridSerialComs.AllowUserToAddRows = false;
            this.gridSerialComs.AllowUserToDeleteRows = false;
            this.gridSerialComs.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.gridSerialComs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSerialComs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSerialNumber});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridSerialComs.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.gridSerialComs, "gridSerialComs");
            this.gridSerialComs.Name = "gridSerialComs";
            this.gridSerialComs.RowHeadersVisible = false;
            this.gridSerialComs.RowTemplate.Height = 23;
            this.gridSerialComs.VirtualMode = true;
            this.gridSerialComs.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridComs_CellValueNeeded);
            this.gridSerialComs.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridComs_CellValuePushed);
            this.gridSerialComs.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridComs_CurrentCellDirtyStateChanged);
            // 
            // columnSerialNumber
            // 
            this.columnSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.columnSerialNumber, "columnSerialNumber");
            this.columnSerialNumber.Name = "columnSerialNumber";
            this.columnSerialNumber.ReadOnly = true;
            this.columnSerialNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelSerialPortTitle
            // 
            resources.ApplyResources(this.labelSerialPortTitle, "labelSerialPortTitle");
            this.labelSerialPortTitle.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labelSerialPortTitle.Name = "labelSerialPortTitle";
            // 
            // labelEthernetPortTitle
            // 
            resources.ApplyResources(this.labelEthernetPortTitle, "labelEthernetPortTitle");
            this.labelEthernetPortTitle.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labelEthernetPortTitle.Name = "labelEthernetPortTitle";
            // 
            // gridEthernetComs
            // 
            this.gridEthernetComs.AllowUserToAddRows = false;
            this.gridEthernetComs.AllowUserToDeleteRows = false;
            this.gridEthernetComs.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.gridEthernetComs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEthernetComs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnEthernetPort});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEthernetComs.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridEthernetComs, "gridEthernetComs");
            this.gridEthernetComs.Name = "gridEthernetComs";
            this.gridEthernetComs.RowHeadersVisible = false;
            this.gridEthernetComs.RowTemplate.Height = 23;
            this.gridEthernetComs.VirtualMode = true;
            this.gridEthernetComs.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridComs_CellValueNeeded);
            this.gridEthernetComs.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridComs_CellValuePushed);
            this.gridEthernetComs.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridComs_CurrentCellDirtyStateChanged);
            // 
            // ColumnEthernetPort
            // 
            resources.ApplyResources(this.ColumnEthernetPort, "ColumnEthernetPort");
            this.ColumnEthernetPort.Name = "ColumnEthernetPort";
            this.ColumnEthernetPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPagePlcTimes
            // 
            this.tabPagePlcTimes.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabPagePlcTimes.Controls.Add(this.groupPlcWatchDog);
            resources.ApplyResources(this.tabPagePlcTimes, "tabPagePlcTimes");
            this.tabPagePlcTimes.Name = "tabPagePlcTimes";
            // 
            // groupPlcWatchDog
            // 
            this.groupPlcWatchDog.Controls.Add(this.label2);
            this.groupPlcWatchDog.Controls.Add(this.label3);
            this.groupPlcWatchDog.Controls.Add(this.textBoxScanRunTime);
            this.groupPlcWatchDog.Controls.Add(this.textBoxIntRunTime);
            this.groupPlcWatchDog.Controls.Add(this.labelScanRunTime);
            this.groupPlcWatchDog.Controls.Add(this.label1);
            this.groupPlcWatchDog.Controls.Add(this.labelIntRunTime);
            this.groupPlcWatchDog.Controls.Add(this.textBoxScanPeakTime);
            this.groupPlcWatchDog.Controls.Add(this.labelStaticScanPeakTime);
            this.groupPlcWatchDog.Controls.Add(this.label6);
            this.groupPlcWatchDog.Controls.Add(this.labelScanWatchDogUnit);
            this.groupPlcWatchDog.Controls.Add(this.textBoxIntPeakTime);
            this.groupPlcWatchDog.Controls.Add(this.labelIntPeakTime);
            this.groupPlcWatchDog.Controls.Add(this.labelIntWatchDog);
            this.groupPlcWatchDog.Controls.Add(this.textBoxScanWatchDog);
            this.groupPlcWatchDog.Controls.Add(this.textBoxIntWatchDog);
            this.groupPlcWatchDog.Controls.Add(this.labelStatcScanWatchDog);
            this.groupPlcWatchDog.Controls.Add(this.label8);
            resources.ApplyResources(this.groupPlcWatchDog, "groupPlcWatchDog");
            this.groupPlcWatchDog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupPlcWatchDog.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.groupPlcWatchDog.Name = "groupPlcWatchDog";
            this.groupPlcWatchDog.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxScanRunTime
            // 
            this.textBoxScanRunTime.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxScanRunTime.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.textBoxScanRunTime.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.textBoxScanRunTime.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.textBoxScanRunTime.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
            this.textBoxScanRunTime.CustomButton.Name = "";
            this.textBoxScanRunTime.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.textBoxScanRunTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxScanRunTime.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.textBoxScanRunTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxScanRunTime.CustomButton.UseSelectable = true;
            this.textBoxScanRunTime.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            resources.ApplyResources(this.textBoxScanRunTime, "textBoxScanRunTime");
            this.textBoxScanRunTime.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.textBoxScanRunTime.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.textBoxScanRunTime.Lines = new string[0];
            this.textBoxScanRunTime.MaxLength = 32767;
            this.textBoxScanRunTime.Name = "textBoxScanRunTime";
            this.textBoxScanRunTime.PasswordChar = '\0';
            this.textBoxScanRunTime.ReadOnly = true;
            this.textBoxScanRunTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxScanRunTime.SelectedText = "";
            this.textBoxScanRunTime.SelectionLength = 0;
            this.textBoxScanRunTime.SelectionStart = 0;
            this.textBoxScanRunTime.ShortcutsEnabled = true;
            this.textBoxScanRunTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxScanRunTime.UseCustomBackColor = true;
            this.textBoxScanRunTime.UseCustomForeColor = true;
            this.textBoxScanRunTime.UseSelectable = true;
            this.textBoxScanRunTime.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxScanRunTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // textBoxIntRunTime
            // 
            this.textBoxIntRunTime.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxIntRunTime.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.textBoxIntRunTime.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode1")));
            this.textBoxIntRunTime.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location1")));
            this.textBoxIntRunTime.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
            this.textBoxIntRunTime.CustomButton.Name = "";
            this.textBoxIntRunTime.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size1")));
            this.textBoxIntRunTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxIntRunTime.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.textBoxIntRunTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxIntRunTime.CustomButton.UseSelectable = true;
            this.textBoxIntRunTime.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible1")));
            resources.ApplyResources(this.textBoxIntRunTime, "textBoxIntRunTime");
            this.textBoxIntRunTime.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.textBoxIntRunTime.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.textBoxIntRunTime.Lines = new string[0];
            this.textBoxIntRunTime.MaxLength = 32767;
            this.textBoxIntRunTime.Name = "textBoxIntRunTime";
            this.textBoxIntRunTime.PasswordChar = '\0';
            this.textBoxIntRunTime.ReadOnly = true;
            this.textBoxIntRunTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxIntRunTime.SelectedText = "";
            this.textBoxIntRunTime.SelectionLength = 0;
            this.textBoxIntRunTime.SelectionStart = 0;
            this.textBoxIntRunTime.ShortcutsEnabled = true;
            this.textBoxIntRunTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIntRunTime.UseCustomBackColor = true;
            this.textBoxIntRunTime.UseCustomForeColor = true;
            this.textBoxIntRunTime.UseSelectable = true;
            this.textBoxIntRunTime.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxIntRunTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelScanRunTime
            // 
            resources.ApplyResources(this.labelScanRunTime, "labelScanRunTime");
            this.labelScanRunTime.Name = "labelScanRunTime";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelIntRunTime
            // 
            resources.ApplyResources(this.labelIntRunTime, "labelIntRunTime");
            this.labelIntRunTime.Name = "labelIntRunTime";
            // 
            // textBoxScanPeakTime
            // 
            this.textBoxScanPeakTime.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxScanPeakTime.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.textBoxScanPeakTime.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode2")));
            this.textBoxScanPeakTime.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location2")));
            this.textBoxScanPeakTime.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin2")));
            this.textBoxScanPeakTime.CustomButton.Name = "";
            this.textBoxScanPeakTime.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size2")));
            this.textBoxScanPeakTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxScanPeakTime.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex2")));
            this.textBoxScanPeakTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxScanPeakTime.CustomButton.UseSelectable = true;
            this.textBoxScanPeakTime.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible2")));
            resources.ApplyResources(this.textBoxScanPeakTime, "textBoxScanPeakTime");
            this.textBoxScanPeakTime.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.textBoxScanPeakTime.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.textBoxScanPeakTime.Lines = new string[0];
            this.textBoxScanPeakTime.MaxLength = 32767;
            this.textBoxScanPeakTime.Name = "textBoxScanPeakTime";
            this.textBoxScanPeakTime.PasswordChar = '\0';
            this.textBoxScanPeakTime.ReadOnly = true;
            this.textBoxScanPeakTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxScanPeakTime.SelectedText = "";
            this.textBoxScanPeakTime.SelectionLength = 0;
            this.textBoxScanPeakTime.SelectionStart = 0;
            this.textBoxScanPeakTime.ShortcutsEnabled = true;
            this.textBoxScanPeakTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxScanPeakTime.UseCustomBackColor = true;
            this.textBoxScanPeakTime.UseCustomForeColor = true;
            this.textBoxScanPeakTime.UseSelectable = true;
            this.textBoxScanPeakTime.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxScanPeakTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelStaticScanPeakTime
            // 
            resources.ApplyResources(this.labelStaticScanPeakTime, "labelStaticScanPeakTime");
            this.labelStaticScanPeakTime.Name = "labelStaticScanPeakTime";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelScanWatchDogUnit
            // 
            resources.ApplyResources(this.labelScanWatchDogUnit, "labelScanWatchDogUnit");
            this.labelScanWatchDogUnit.Name = "labelScanWatchDogUnit";
            // 
            // textBoxIntPeakTime
            // 
            this.textBoxIntPeakTime.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxIntPeakTime.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            this.textBoxIntPeakTime.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode3")));
            this.textBoxIntPeakTime.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location3")));
            this.textBoxIntPeakTime.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin3")));
            this.textBoxIntPeakTime.CustomButton.Name = "";
            this.textBoxIntPeakTime.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size3")));
            this.textBoxIntPeakTime.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxIntPeakTime.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex3")));
            this.textBoxIntPeakTime.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxIntPeakTime.CustomButton.UseSelectable = true;
            this.textBoxIntPeakTime.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible3")));
            resources.ApplyResources(this.textBoxIntPeakTime, "textBoxIntPeakTime");
            this.textBoxIntPeakTime.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.textBoxIntPeakTime.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.textBoxIntPeakTime.Lines = new string[0];
            this.textBoxIntPeakTime.MaxLength = 32767;
            this.textBoxIntPeakTime.Name = "textBoxIntPeakTime";
            this.textBoxIntPeakTime.PasswordChar = '\0';
            this.textBoxIntPeakTime.ReadOnly = true;
            this.textBoxIntPeakTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxIntPeakTime.SelectedText = "";
            this.textBoxIntPeakTime.SelectionLength = 0;
            this.textBoxIntPeakTime.SelectionStart = 0;
            this.textBoxIntPeakTime.ShortcutsEnabled = true;
            this.textBoxIntPeakTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIntPeakTime.UseCustomBackColor = true;
            this.textBoxIntPeakTime.UseCustomForeColor = true;
            this.textBoxIntPeakTime.UseSelectable = true;
            this.textBoxIntPeakTime.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxIntPeakTime.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // labelIntPeakTime
            // 
            resources.ApplyResources(this.labelIntPeakTime, "labelIntPeakTime");
            this.labelIntPeakTime.Name = "labelIntPeakTime";
            // 
            // labelIntWatchDog
            // 
            resources.ApplyResources(this.labelIntWatchDog, "labelIntWatchDog");
            this.labelIntWatchDog.Name = "labelIntWatchDog";
            // 
            // textBoxScanWatchDog
            // 
            this.textBoxScanWatchDog.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            this.textBoxScanWatchDog.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode4")));
            this.textBoxScanWatchDog.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location4")));
            this.textBoxScanWatchDog.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin4")));
            this.textBoxScanWatchDog.CustomButton.Name = "";
            this.textBoxScanWatchDog.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size4")));
            this.textBoxScanWatchDog.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxScanWatchDog.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex4")));
            this.textBoxScanWatchDog.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxScanWatchDog.CustomButton.UseSelectable = true;
            this.textBoxScanWatchDog.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible4")));
            this.textBoxScanWatchDog.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.textBoxScanWatchDog.IconRight = true;
            this.textBoxScanWatchDog.Lines = new string[0];
            resources.ApplyResources(this.textBoxScanWatchDog, "textBoxScanWatchDog");
            this.textBoxScanWatchDog.MaxLength = 32767;
            this.textBoxScanWatchDog.Name = "textBoxScanWatchDog";
            this.textBoxScanWatchDog.PasswordChar = '\0';
            this.textBoxScanWatchDog.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxScanWatchDog.SelectedText = "";
            this.textBoxScanWatchDog.SelectionLength = 0;
            this.textBoxScanWatchDog.SelectionStart = 0;
            this.textBoxScanWatchDog.ShortcutsEnabled = true;
            this.textBoxScanWatchDog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxScanWatchDog.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.textBoxScanWatchDog.UseCustomBackColor = true;
            this.textBoxScanWatchDog.UseSelectable = true;
            this.textBoxScanWatchDog.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxScanWatchDog.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxScanWatchDog.TextChanged += new System.EventHandler(this.textBoxWatchDog_TextChanged);
            this.textBoxScanWatchDog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPressOnlyDigit);
            // 
            // textBoxIntWatchDog
            // 
            this.textBoxIntWatchDog.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
            this.textBoxIntWatchDog.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode5")));
            this.textBoxIntWatchDog.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location5")));
            this.textBoxIntWatchDog.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin5")));
            this.textBoxIntWatchDog.CustomButton.Name = "";
            this.textBoxIntWatchDog.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size5")));
            this.textBoxIntWatchDog.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxIntWatchDog.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex5")));
            this.textBoxIntWatchDog.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxIntWatchDog.CustomButton.UseSelectable = true;
            this.textBoxIntWatchDog.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible5")));
            this.textBoxIntWatchDog.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.textBoxIntWatchDog.IconRight = true;
            this.textBoxIntWatchDog.Lines = new string[0];
            resources.ApplyResources(this.textBoxIntWatchDog, "textBoxIntWatchDog");
            this.textBoxIntWatchDog.MaxLength = 32767;
            this.textBoxIntWatchDog.Name = "textBoxIntWatchDog";
            this.textBoxIntWatchDog.PasswordChar = '\0';
            this.textBoxIntWatchDog.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxIntWatchDog.SelectedText = "";
            this.textBoxIntWatchDog.SelectionLength = 0;
            this.textBoxIntWatchDog.SelectionStart = 0;
            this.textBoxIntWatchDog.ShortcutsEnabled = true;
            this.textBoxIntWatchDog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIntWatchDog.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.textBoxIntWatchDog.UseCustomBackColor = true;
            this.textBoxIntWatchDog.UseSelectable = true;
            this.textBoxIntWatchDog.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.textBoxIntWatchDog.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxIntWatchDog.TextChanged += new System.EventHandler(this.textBoxWatchDog_TextChanged);
            this.textBoxIntWatchDog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPressOnlyDigit);
            // 
            // labelStatcScanWatchDog
            // 
            resources.ApplyResources(this.labelStatcScanWatchDog, "labelStatcScanWatchDog");
            this.labelStatcScanWatchDog.Name = "labelStatcScanWatchDog";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tabPageMasterTable
            // 
            this.tabPageMasterTable.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabPageMasterTable.Controls.Add(this.metroTabMasterTable);
            this.tabPageMasterTable.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.tabPageMasterTable, "tabPageMasterTable");
            this.tabPageMasterTable.Name = "tabPageMasterTable";
            // 
            // metroTabMasterTable
            // 
            this.metroTabMasterTable.Controls.Add(this.tabPageSerialMasterTable);
            this.metroTabMasterTable.Controls.Add(this.tabPageEthernetMasterTable);
            resources.ApplyResources(this.metroTabMasterTable, "metroTabMasterTable");
            this.metroTabMasterTable.FontSize = MetroFramework.MetroTabControlSize.Small;
            this.metroTabMasterTable.FontWeight = MetroFramework.MetroTabControlWeight.Bold;
            this.metroTabMasterTable.Name = "metroTabMasterTable";
            this.metroTabMasterTable.SelectedIndex = 0;
            this.metroTabMasterTable.Style = MetroFramework.MetroColorStyle.Teal;
            this.metroTabMasterTable.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroTabMasterTable.UseSelectable = true;
            this.metroTabMasterTable.UseStyleColors = true;
            // 
            // tabPageSerialMasterTable
            // 
            this.tabPageSerialMasterTable.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabPageSerialMasterTable.Controls.Add(this.panelSerialMasterTable);
            resources.ApplyResources(this.tabPageSerialMasterTable, "tabPageSerialMasterTable");
            this.tabPageSerialMasterTable.Name = "tabPageSerialMasterTable";
            // 
            // panelSerialMasterTable
            // 
            resources.ApplyResources(this.panelSerialMasterTable, "panelSerialMasterTable");
            this.panelSerialMasterTable.Controls.Add(this.listBoxMasterSerialPorts, 0, 1);
            this.panelSerialMasterTable.Controls.Add(this.gridSerialMasterTable, 1, 1);
            this.panelSerialMasterTable.Controls.Add(this.labelSerialMasterTablePort, 0, 0);
            this.panelSerialMasterTable.Controls.Add(this.labelSerialMasterTableTitle, 1, 0);
            this.panelSerialMasterTable.Name = "panelSerialMasterTable";
            // 
            // listBoxMasterSerialPorts
            // 
            this.listBoxMasterSerialPorts.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.listBoxMasterSerialPorts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listBoxMasterSerialPorts, "listBoxMasterSerialPorts");
            this.listBoxMasterSerialPorts.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.listBoxMasterSerialPorts.FormattingEnabled = true;
            this.listBoxMasterSerialPorts.Name = "listBoxMasterSerialPorts";
            this.listBoxMasterSerialPorts.SelectedIndexChanged += new System.EventHandler(this.listBoxMasterPorts_SelectedIndexChanged);
            // 
            // gridSerialMasterTable
            // 
            this.gridSerialMasterTable.AllowUserToAddRows = false;
            this.gridSerialMasterTable.AllowUserToDeleteRows = false;
            this.gridSerialMasterTable.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSerialMasterTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridSerialMasterTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSerialMasterTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerialMasterTableNo,
            this.colSerialMasterTableNodeAddress,
            this.colSerialMasterTableEnable,
            this.colSerialMasterTableAct,
            this.colSerialMasterTableLength,
            this.colSerialMasterTableRemoteAddr,
            this.colSerialMasterTableDirection,
            this.colSerialMasterTableLocalAddr});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridSerialMasterTable.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.gridSerialMasterTable, "gridSerialMasterTable");
            this.gridSerialMasterTable.Name = "gridSerialMasterTable";
            this.gridSerialMasterTable.RowHeadersVisible = false;
            this.gridSerialMasterTable.RowTemplate.Height = 23;
            this.gridSerialMasterTable.VirtualMode = true;
            this.gridSerialMasterTable.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridSerialMasterTable_CellValueNeeded);
            this.gridSerialMasterTable.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridSerialMasterTable_CellValuePushed);
            this.gridSerialMasterTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridComs_CurrentCellDirtyStateChanged);
            // 
            // colSerialMasterTableNo
            // 
            resources.ApplyResources(this.colSerialMasterTableNo, "colSerialMasterTableNo");
            this.colSerialMasterTableNo.Name = "colSerialMasterTableNo";
            this.colSerialMasterTableNo.ReadOnly = true;
            this.colSerialMasterTableNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSerialMasterTableNodeAddress
            // 
            resources.ApplyResources(this.colSerialMasterTableNodeAddress, "colSerialMasterTableNodeAddress");
            this.colSerialMasterTableNodeAddress.Name = "colSerialMasterTableNodeAddress";
            this.colSerialMasterTableNodeAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSerialMasterTableEnable
            // 
            this.colSerialMasterTableEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.colSerialMasterTableEnable, "colSerialMasterTableEnable");
            this.colSerialMasterTableEnable.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.colSerialMasterTableEnable.Name = "colSerialMasterTableEnable";
            this.colSerialMasterTableEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSerialMasterTableAct
            // 
            this.colSerialMasterTableAct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.colSerialMasterTableAct, "colSerialMasterTableAct");
            this.colSerialMasterTableAct.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.colSerialMasterTableAct.Name = "colSerialMasterTableAct";
            this.colSerialMasterTableAct.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSerialMasterTableLength
            // 
            resources.ApplyResources(this.colSerialMasterTableLength, "colSerialMasterTableLength");
            this.colSerialMasterTableLength.Name = "colSerialMasterTableLength";
            this.colSerialMasterTableLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSerialMasterTableRemoteAddr
            // 
            resources.ApplyResources(this.colSerialMasterTableRemoteAddr, "colSerialMasterTableRemoteAddr");
            this.colSerialMasterTableRemoteAddr.Name = "colSerialMasterTableRemoteAddr";
            this.colSerialMasterTableRemoteAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSerialMasterTableDirection
            // 
            this.colSerialMasterTableDirection.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.colSerialMasterTableDirection, "colSerialMasterTableDirection");
            this.colSerialMasterTableDirection.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colSerialMasterTableDirection.Name = "colSerialMasterTableDirection";
            this.colSerialMasterTableDirection.ReadOnly = true;
            // 
            // colSerialMasterTableLocalAddr
            // 
            resources.ApplyResources(this.colSerialMasterTableLocalAddr, "colSerialMasterTableLocalAddr");
            this.colSerialMasterTableLocalAddr.Name = "colSerialMasterTableLocalAddr";
            this.colSerialMasterTableLocalAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelSerialMasterTablePort
            // 
            resources.ApplyResources(this.labelSerialMasterTablePort, "labelSerialMasterTablePort");
            this.labelSerialMasterTablePort.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labelSerialMasterTablePort.Name = "labelSerialMasterTablePort";
            // 
            // labelSerialMasterTableTitle
            // 
            resources.ApplyResources(this.labelSerialMasterTableTitle, "labelSerialMasterTableTitle");
            this.labelSerialMasterTableTitle.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labelSerialMasterTableTitle.Name = "labelSerialMasterTableTitle";
            // 
            // tabPageEthernetMasterTable
            // 
            this.tabPageEthernetMasterTable.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabPageEthernetMasterTable.Controls.Add(this.panelEthernetMasterTable);
            resources.ApplyResources(this.tabPageEthernetMasterTable, "tabPageEthernetMasterTable");
            this.tabPageEthernetMasterTable.Name = "tabPageEthernetMasterTable";
            // 
            // panelEthernetMasterTable
            // 
            resources.ApplyResources(this.panelEthernetMasterTable, "panelEthernetMasterTable");
            this.panelEthernetMasterTable.Controls.Add(this.labelEthernetMasterTableTables, 1, 0);
            this.panelEthernetMasterTable.Controls.Add(this.labelEthernetMasterTablePorts, 0, 0);
            this.panelEthernetMasterTable.Controls.Add(this.listBoxEthernetMasterTablePorts, 0, 1);
            this.panelEthernetMasterTable.Controls.Add(this.gridEthernetMasterTable, 1, 1);
            this.panelEthernetMasterTable.Name = "panelEthernetMasterTable";
            // 
            // labelEthernetMasterTableTables
            // 
            resources.ApplyResources(this.labelEthernetMasterTableTables, "labelEthernetMasterTableTables");
            this.labelEthernetMasterTableTables.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labelEthernetMasterTableTables.Name = "labelEthernetMasterTableTables";
            // 
            // labelEthernetMasterTablePorts
            // 
            resources.ApplyResources(this.labelEthernetMasterTablePorts, "labelEthernetMasterTablePorts");
            this.labelEthernetMasterTablePorts.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.labelEthernetMasterTablePorts.Name = "labelEthernetMasterTablePorts";
            // 
            // listBoxEthernetMasterTablePorts
            // 
            this.listBoxEthernetMasterTablePorts.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.listBoxEthernetMasterTablePorts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listBoxEthernetMasterTablePorts, "listBoxEthernetMasterTablePorts");
            this.listBoxEthernetMasterTablePorts.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.listBoxEthernetMasterTablePorts.FormattingEnabled = true;
            this.listBoxEthernetMasterTablePorts.Name = "listBoxEthernetMasterTablePorts";
            this.listBoxEthernetMasterTablePorts.SelectedIndexChanged += new System.EventHandler(this.listBoxMasterPorts_SelectedIndexChanged);
            // 
            // gridEthernetMasterTable
            // 
            this.gridEthernetMasterTable.AllowUserToAddRows = false;
            this.gridEthernetMasterTable.AllowUserToDeleteRows = false;
            this.gridEthernetMasterTable.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEthernetMasterTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridEthernetMasterTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEthernetMasterTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTableNo,
            this.colEthernetMasterTableNodeAddr,
            this.colEthernetMasterTableIpAddr,
            this.colEthernetMasterTablePortNo,
            this.colEthernetMasterTableApply,
            this.colEthernetMasterTableAction,
            this.colEthernetMasterTable,
            this.colEthernetMasterTableProtocol,
            this.colEthernetMasterTableLength,
            this.colEthernetMasterTableRemote,
            this.colEthernetMasterTableDirection,
            this.colEthernetMasterTableLocal});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEthernetMasterTable.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.gridEthernetMasterTable, "gridEthernetMasterTable");
            this.gridEthernetMasterTable.Name = "gridEthernetMasterTable";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 12F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEthernetMasterTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridEthernetMasterTable.RowHeadersVisible = false;
            this.gridEthernetMasterTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridEthernetMasterTable.RowTemplate.Height = 23;
            this.gridEthernetMasterTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEthernetMasterTable.VirtualMode = true;
            this.gridEthernetMasterTable.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridEthernetMasterTable_CellValueNeeded);
            this.gridEthernetMasterTable.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.gridEthernetMasterTable_CellValuePushed);
            this.gridEthernetMasterTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridComs_CurrentCellDirtyStateChanged);
            // 
            // colTableNo
            // 
            resources.ApplyResources(this.colTableNo, "colTableNo");
            this.colTableNo.Name = "colTableNo";
            this.colTableNo.ReadOnly = true;
            // 
            // colEthernetMasterTableNodeAddr
            // 
            resources.ApplyResources(this.colEthernetMasterTableNodeAddr, "colEthernetMasterTableNodeAddr");
            this.colEthernetMasterTableNodeAddr.Name = "colEthernetMasterTableNodeAddr";
            this.colEthernetMasterTableNodeAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTableIpAddr
            // 
            resources.ApplyResources(this.colEthernetMasterTableIpAddr, "colEthernetMasterTableIpAddr");
            this.colEthernetMasterTableIpAddr.Name = "colEthernetMasterTableIpAddr";
            this.colEthernetMasterTableIpAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTablePortNo
            // 
            resources.ApplyResources(this.colEthernetMasterTablePortNo, "colEthernetMasterTablePortNo");
            this.colEthernetMasterTablePortNo.Name = "colEthernetMasterTablePortNo";
            this.colEthernetMasterTablePortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTableApply
            // 
            this.colEthernetMasterTableApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.colEthernetMasterTableApply, "colEthernetMasterTableApply");
            this.colEthernetMasterTableApply.Items.AddRange(new object[] {
            "Enable",
            "Disable"});
            this.colEthernetMasterTableApply.Name = "colEthernetMasterTableApply";
            this.colEthernetMasterTableApply.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colEthernetMasterTableAction
            // 
            this.colEthernetMasterTableAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.colEthernetMasterTableAction, "colEthernetMasterTableAction");
            this.colEthernetMasterTableAction.Items.AddRange(new object[] {
            "Read",
            "Write"});
            this.colEthernetMasterTableAction.Name = "colEthernetMasterTableAction";
            this.colEthernetMasterTableAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colEthernetMasterTable
            // 
            resources.ApplyResources(this.colEthernetMasterTable, "colEthernetMasterTable");
            this.colEthernetMasterTable.Name = "colEthernetMasterTable";
            this.colEthernetMasterTable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEthernetMasterTable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTableProtocol
            // 
            this.colEthernetMasterTableProtocol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colEthernetMasterTableProtocol, "colEthernetMasterTableProtocol");
            this.colEthernetMasterTableProtocol.Name = "colEthernetMasterTableProtocol";
            this.colEthernetMasterTableProtocol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEthernetMasterTableProtocol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTableLength
            // 
            resources.ApplyResources(this.colEthernetMasterTableLength, "colEthernetMasterTableLength");
            this.colEthernetMasterTableLength.Name = "colEthernetMasterTableLength";
            this.colEthernetMasterTableLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTableRemote
            // 
            resources.ApplyResources(this.colEthernetMasterTableRemote, "colEthernetMasterTableRemote");
            this.colEthernetMasterTableRemote.Name = "colEthernetMasterTableRemote";
            this.colEthernetMasterTableRemote.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEthernetMasterTableRemote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEthernetMasterTableDirection
            // 
            this.colEthernetMasterTableDirection.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.colEthernetMasterTableDirection, "colEthernetMasterTableDirection");
            this.colEthernetMasterTableDirection.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colEthernetMasterTableDirection.Name = "colEthernetMasterTableDirection";
            this.colEthernetMasterTableDirection.ReadOnly = true;
            // 
            // colEthernetMasterTableLocal
            // 
            resources.ApplyResources(this.colEthernetMasterTableLocal, "colEthernetMasterTableLocal");
            this.colEthernetMasterTableLocal.Name = "colEthernetMasterTableLocal";
            this.colEthernetMasterTableLocal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.tabPlcParameter, 0, 1);
            this.panelMain.Name = "panelMain";
            // 
            // toolStripExtender
            // 
            this.toolStripExtender.DefaultRenderer = null;
            // 
            // timerUpdateUI
            // 
            this.timerUpdateUI.Interval = 400;
            this.timerUpdateUI.Tick += new System.EventHandler(this.timerUpdateUI_Tick);
            // 
            // imageListDirection
            // 
            this.imageListDirection.Images.Add(global::LorneRel.Properties.Resources.Upload_16x16);
            this.imageListDirection.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDirection.Images.SetKeyName(0, "Stock Index Up_32x32.png");
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // FormPlcParameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.toolStripMenu);
            this.DoubleBuffered = true;
            this.Name = "FormPlcParameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPlcParameter_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPlcParameter_FormClosed);
            this.Load += new System.EventHandler(this.FormPlcParameter_Load);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.tabPlcParameter.ResumeLayout(false);
            this.tabPageComs.ResumeLayout(false);
            this.panelBasicAndComs.ResumeLayout(false);
            this.panelBasicAndComs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSerialComs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEthernetComs)).EndInit();
            this.tabPagePlcTimes.ResumeLayout(false);
            this.groupPlcWatchDog.ResumeLayout(false);
            this.groupPlcWatchDog.PerformLayout();
            this.tabPageMasterTable.ResumeLayout(false);
            this.metroTabMasterTable.ResumeLayout(false);
            this.tabPageSerialMasterTable.ResumeLayout(false);
            this.panelSerialMasterTable.ResumeLayout(false);
            this.panelSerialMasterTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSerialMasterTable)).EndInit();
            this.tabPageEthernetMasterTable.ResumeLayout(false);
            this.panelEthernetMasterTable.ResumeLayout(false);
            this.panelEthernetMasterTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEthernetMasterTable)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripMenu;
        private MetroFramework.Controls.MetroTabControl tabPlcParameter;
        private System.Windows.Forms.TabPage tabPageComs;
        private System.Windows.Forms.TableLayoutPanel panelMain;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender toolStripExtender;
        private System.Windows.Forms.TableLayoutPanel panelBasicAndComs;
        private System.Windows.Forms.DataGridView gridSerialComs;
        private System.Windows.Forms.DataGridView gridEthernetComs;
        private System.Windows.Forms.Label labelSerialPortTitle;
        private System.Windows.Forms.Label labelEthernetPortTitle;
        private System.Windows.Forms.TabPage tabPageMasterTable;
        private MetroFramework.Controls.MetroTabControl metroTabMasterTable;
        private System.Windows.Forms.TabPage tabPageSerialMasterTable;
        private System.Windows.Forms.TableLayoutPanel panelSerialMasterTable;
        private System.Windows.Forms.ListBox listBoxMasterSerialPorts;
        private System.Windows.Forms.DataGridView gridSerialMasterTable;
        private System.Windows.Forms.Label labelSerialMasterTablePort;
        private System.Windows.Forms.Label labelSerialMasterTableTitle;
        private System.Windows.Forms.TabPage tabPageEthernetMasterTable;
        private System.Windows.Forms.TableLayoutPanel panelEthernetMasterTable;
        private System.Windows.Forms.Label labelEthernetMasterTableTables;
        private System.Windows.Forms.Label labelEthernetMasterTablePorts;
        private System.Windows.Forms.ListBox listBoxEthernetMasterTablePorts;
        private System.Windows.Forms.DataGridView gridEthernetMasterTable;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSave;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.Timer timerUpdateUI;
        private System.Windows.Forms.TabPage tabPagePlcTimes;
        private System.Windows.Forms.GroupBox groupPlcWatchDog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private MetroFramework.Controls.MetroTextBox textBoxScanRunTime;
        private MetroFramework.Controls.MetroTextBox textBoxIntRunTime;
        private System.Windows.Forms.Label labelScanRunTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelIntRunTime;
        private MetroFramework.Controls.MetroTextBox textBoxScanPeakTime;
        private System.Windows.Forms.Label labelStaticScanPeakTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelScanWatchDogUnit;
        private MetroFramework.Controls.MetroTextBox textBoxIntPeakTime;
        private System.Windows.Forms.Label labelIntPeakTime;
        private System.Windows.Forms.Label labelIntWatchDog;
        private MetroFramework.Controls.MetroTextBox textBoxScanWatchDog;
        private MetroFramework.Controls.MetroTextBox textBoxIntWatchDog;
        private System.Windows.Forms.Label labelStatcScanWatchDog;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEthernetPort;
        private System.Windows.Forms.ImageList imageListDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialMasterTableNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialMasterTableNodeAddress;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSerialMasterTableEnable;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSerialMasterTableAct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialMasterTableLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialMasterTableRemoteAddr;
        private System.Windows.Forms.DataGridViewImageColumn colSerialMasterTableDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialMasterTableLocalAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTableNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTableNodeAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTableIpAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTablePortNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colEthernetMasterTableApply;
        private System.Windows.Forms.DataGridViewComboBoxColumn colEthernetMasterTableAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTableProtocol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTableLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTableRemote;
        private System.Windows.Forms.DataGridViewImageColumn colEthernetMasterTableDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEthernetMasterTableLocal;
        private System.Windows.Forms.Timer timerCommunication;
    }
}
