namespace LorneRel
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusbarMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLableConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusConnecting = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.toolStripMenu = new LorneRel.ToolStripEx();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOperation = new LorneRel.ToolStripEx();
            this.toolStripButtonOnLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonChangeMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mpgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dNCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabelProgNumber = new System.Windows.Forms.ToolStripLabel();
            this.labelProgNo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboProgram = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonRun = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripRisky = new LorneRel.ToolStripEx();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripEmd = new LorneRel.ToolStripEx();
            this.toolStripButtonDispenseDot = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLineStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLinePassing = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonArcPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEndPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCirclePoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEndProgram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLineSpeed = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPointDispenseSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLineDispenseSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDispenseEndSet = new System.Windows.Forms.ToolStripButton();
            this.timerActivateUI = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateUI = new System.Windows.Forms.Timer(this.components);
            this.timerProgram = new System.Windows.Forms.Timer(this.components);
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.programExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyWithControllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compileControllerPlcProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFromControllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllerProgramLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initializeControllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.axisStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogInputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spindleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motionProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alarmHistroyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lVariableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lVariable1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lVariable2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lVariable3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eVariableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eVariable1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eVariable2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eVariable3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plcPointMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plcPoint1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plcPoint2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plcPoint3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memoryExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memoryExplorer1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memoryExplorer2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comportMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extendParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stringParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plcParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListConnect = new System.Windows.Forms.ImageList(this.components);
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.stripUiExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.statusbarMain.SuspendLayout();
            this.topToolStripPanel.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.toolStripOperation.SuspendLayout();
            this.toolStripRisky.SuspendLayout();
            this.toolStripEmd.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusbarMain
            // 
            resources.ApplyResources(this.statusbarMain, "statusbarMain");
            this.statusbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLableConnection,
            this.toolStripStatusConnecting,
            this.statusLabelMode});
            this.statusbarMain.Name = "statusbarMain";
            // 
            // toolStripStatusLableConnection
            // 
            this.toolStripStatusLableConnection.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStripStatusLableConnection, "toolStripStatusLableConnection");
            this.toolStripStatusLableConnection.Image = global::LorneRel.Properties.Resources.Globe_16x16;
            this.toolStripStatusLableConnection.Name = "toolStripStatusLableConnection";
            // 
            // toolStripStatusConnecting
            // 
            resources.ApplyResources(this.toolStripStatusConnecting, "toolStripStatusConnecting");
            this.toolStripStatusConnecting.Name = "toolStripStatusConnecting";
            // 
            // statusLabelMode
            // 
            resources.ApplyResources(this.statusLabelMode, "statusLabelMode");
            this.statusLabelMode.Name = "statusLabelMode";
            // 
            // topToolStripPanel
            // 
            this.topToolStripPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.topToolStripPanel.Controls.Add(this.toolStripMenu);
            this.topToolStripPanel.Controls.Add(this.toolStripOperation);
            this.topToolStripPanel.Controls.Add(this.toolStripRisky);
            this.topToolStripPanel.Controls.Add(this.toolStripEmd);
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenu.ClickThrough = false;
            resources.ApplyResources(this.toolStripMenu, "toolStripMenu");
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripSeparator1});
            this.toolStripMenu.Name = "toolStripMenu";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonUndo, "toolStripButtonUndo");
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
            // 
            // toolStripButtonRedo
            // 
            this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRedo, "toolStripButtonRedo");
            this.toolStripButtonRedo.Name = "toolStripButtonRedo";
            this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripOperation
            // 
            this.toolStripOperation.ClickThrough = false;
            resources.ApplyResources(this.toolStripOperation, "toolStripOperation");
            this.toolStripOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOnLine,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.buttonChangeMode,
            this.toolStripLabelProgNumber,
            this.labelProgNo,
            this.toolStripComboProgram,
            this.toolStripButtonRun,
            this.toolStripButtonPause});
            this.toolStripOperation.Name = "toolStripOperation";
            // 
            // toolStripButtonOnLine
            // 
            resources.ApplyResources(this.toolStripButtonOnLine, "toolStripButtonOnLine");
            this.toolStripButtonOnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOnLine.Image = global::LorneRel.Properties.Resources.connected1;
            this.toolStripButtonOnLine.Name = "toolStripButtonOnLine";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // buttonChangeMode
            // 
            this.buttonChangeMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonChangeMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoToolStripMenuItem,
            this.jogToolStripMenuItem,
            this.stepToolStripMenuItem,
            this.mpgToolStripMenuItem,
            this.orgToolStripMenuItem,
            this.dNCToolStripMenuItem});
            resources.ApplyResources(this.buttonChangeMode, "buttonChangeMode");
            this.buttonChangeMode.Name = "buttonChangeMode";
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            resources.ApplyResources(this.autoToolStripMenuItem, "autoToolStripMenuItem");
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // jogToolStripMenuItem
            // 
            this.jogToolStripMenuItem.Name = "jogToolStripMenuItem";
            resources.ApplyResources(this.jogToolStripMenuItem, "jogToolStripMenuItem");
            this.jogToolStripMenuItem.Click += new System.EventHandler(this.jogToolStripMenuItem_Click);
            // 
            // stepToolStripMenuItem
            // 
            this.stepToolStripMenuItem.Name = "stepToolStripMenuItem";
            resources.ApplyResources(this.stepToolStripMenuItem, "stepToolStripMenuItem");
            this.stepToolStripMenuItem.Click += new System.EventHandler(this.stepToolStripMenuItem_Click);
            // 
            // mpgToolStripMenuItem
            // 
            this.mpgToolStripMenuItem.Name = "mpgToolStripMenuItem";
            resources.ApplyResources(this.mpgToolStripMenuItem, "mpgToolStripMenuItem");
            this.mpgToolStripMenuItem.Click += new System.EventHandler(this.mpgToolStripMenuItem_Click);
            // 
            // orgToolStripMenuItem
            // 
            this.orgToolStripMenuItem.Name = "orgToolStripMenuItem";
            resources.ApplyResources(this.orgToolStripMenuItem, "orgToolStripMenuItem");
            this.orgToolStripMenuItem.Click += new System.EventHandler(this.orgToolStripMenuItem_Click);
            // 
            // dNCToolStripMenuItem
            // 
            this.dNCToolStripMenuItem.Name = "dNCToolStripMenuItem";
            resources.ApplyResources(this.dNCToolStripMenuItem, "dNCToolStripMenuItem");
            this.dNCToolStripMenuItem.Click += new System.EventHandler(this.dNCToolStripMenuItem_Click);
            // 
            // toolStripLabelProgNumber
            // 
            this.toolStripLabelProgNumber.Name = "toolStripLabelProgNumber";
            resources.ApplyResources(this.toolStripLabelProgNumber, "toolStripLabelProgNumber");
            // 
            // labelProgNo
            // 
            resources.ApplyResources(this.labelProgNo, "labelProgNo");
            this.labelProgNo.Name = "labelProgNo";
            // 
            // toolStripComboProgram
            // 
            resources.ApplyResources(this.toolStripComboProgram, "toolStripComboProgram");
            this.toolStripComboProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.toolStripComboProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.toolStripComboProgram.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.toolStripComboProgram.Name = "toolStripComboProgram";
            this.toolStripComboProgram.DropDownClosed += new System.EventHandler(this.toolStripComboProgram_DropDownClosed);
            // 
            // toolStripButtonRun
            // 
            resources.ApplyResources(this.toolStripButtonRun, "toolStripButtonRun");
            this.toolStripButtonRun.Name = "toolStripButtonRun";
            this.toolStripButtonRun.Click += new System.EventHandler(this.toolStripButtonRun_Click);
            // 
            // toolStripButtonPause
            // 
            resources.ApplyResources(this.toolStripButtonPause, "toolStripButtonPause");
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripRisky
            // 
            this.toolStripRisky.ClickThrough = false;
            resources.ApplyResources(this.toolStripRisky, "toolStripRisky");
            this.toolStripRisky.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReset});
            this.toolStripRisky.Name = "toolStripRisky";
            // 
            // toolStripButtonReset
            // 
            resources.ApplyResources(this.toolStripButtonReset, "toolStripButtonReset");
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripEmd
            // 
            this.toolStripEmd.ClickThrough = false;
            resources.ApplyResources(this.toolStripEmd, "toolStripEmd");
            this.toolStripEmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDispenseDot,
            this.toolStripButtonLineStart,
            this.toolStripButtonLinePassing,
            this.toolStripButtonArcPoint,
            this.toolStripButtonEndPoint,
            this.toolStripButtonCirclePoint,
            this.toolStripButtonEndProgram,
            this.toolStripButtonLineSpeed,
            this.toolStripButtonPointDispenseSet,
            this.toolStripButtonLineDispenseSet,
            this.toolStripButtonDispenseEndSet});
            this.toolStripEmd.Name = "toolStripEmd";
            // 
            // toolStripButtonDispenseDot
            // 
            this.toolStripButtonDispenseDot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDispenseDot.Image = global::LorneRel.Properties.Resources.cmdDispenseDot_Image;
            resources.ApplyResources(this.toolStripButtonDispenseDot, "toolStripButtonDispenseDot");
            this.toolStripButtonDispenseDot.Name = "toolStripButtonDispenseDot";
            this.toolStripButtonDispenseDot.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonLineStart
            // 
            this.toolStripButtonLineStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLineStart.Image = global::LorneRel.Properties.Resources.cndLineStart_Image;
            resources.ApplyResources(this.toolStripButtonLineStart, "toolStripButtonLineStart");
            this.toolStripButtonLineStart.Name = "toolStripButtonLineStart";
            this.toolStripButtonLineStart.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonLinePassing
            // 
            this.toolStripButtonLinePassing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLinePassing.Image = global::LorneRel.Properties.Resources.cmdLinePassing_Image;
            resources.ApplyResources(this.toolStripButtonLinePassing, "toolStripButtonLinePassing");
            this.toolStripButtonLinePassing.Name = "toolStripButtonLinePassing";
            this.toolStripButtonLinePassing.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonArcPoint
            // 
            this.toolStripButtonArcPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonArcPoint.Image = global::LorneRel.Properties.Resources.ArcPoint_Image;
            resources.ApplyResources(this.toolStripButtonArcPoint, "toolStripButtonArcPoint");
            this.toolStripButtonArcPoint.Name = "toolStripButtonArcPoint";
            this.toolStripButtonArcPoint.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonEndPoint
            // 
            this.toolStripButtonEndPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEndPoint.Image = global::LorneRel.Properties.Resources.cmdLineEndPoint_Image;
            resources.ApplyResources(this.toolStripButtonEndPoint, "toolStripButtonEndPoint");
            this.toolStripButtonEndPoint.Name = "toolStripButtonEndPoint";
            this.toolStripButtonEndPoint.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonCirclePoint
            // 
            this.toolStripButtonCirclePoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCirclePoint.Image = global::LorneRel.Properties.Resources.cmdCirclePoint_Image;
            resources.ApplyResources(this.toolStripButtonCirclePoint, "toolStripButtonCirclePoint");
            this.toolStripButtonCirclePoint.Name = "toolStripButtonCirclePoint";
            this.toolStripButtonCirclePoint.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonEndProgram
            // 
            this.toolStripButtonEndProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEndProgram.Image = global::LorneRel.Properties.Resources.cmdEndProgram_Image;
            resources.ApplyResources(this.toolStripButtonEndProgram, "toolStripButtonEndProgram");
            this.toolStripButtonEndProgram.Name = "toolStripButtonEndProgram";
            this.toolStripButtonEndProgram.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonLineSpeed
            // 
            this.toolStripButtonLineSpeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLineSpeed.Image = global::LorneRel.Properties.Resources.cmdLineSpeed_Image;
            resources.ApplyResources(this.toolStripButtonLineSpeed, "toolStripButtonLineSpeed");
            this.toolStripButtonLineSpeed.Name = "toolStripButtonLineSpeed";
            this.toolStripButtonLineSpeed.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonPointDispenseSet
            // 
            this.toolStripButtonPointDispenseSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPointDispenseSet.Image = global::LorneRel.Properties.Resources.cmdPointDispenseSet_Image;
            resources.ApplyResources(this.toolStripButtonPointDispenseSet, "toolStripButtonPointDispenseSet");
            this.toolStripButtonPointDispenseSet.Name = "toolStripButtonPointDispenseSet";
            this.toolStripButtonPointDispenseSet.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonLineDispenseSet
            // 
            this.toolStripButtonLineDispenseSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLineDispenseSet.Image = global::LorneRel.Properties.Resources.cmdLineDispenseSet_Image;
            resources.ApplyResources(this.toolStripButtonLineDispenseSet, "toolStripButtonLineDispenseSet");
            this.toolStripButtonLineDispenseSet.Name = "toolStripButtonLineDispenseSet";
            this.toolStripButtonLineDispenseSet.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // toolStripButtonDispenseEndSet
            // 
            this.toolStripButtonDispenseEndSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDispenseEndSet.Image = global::LorneRel.Properties.Resources.cmdDispenseEndSet_Image;
            resources.ApplyResources(this.toolStripButtonDispenseEndSet, "toolStripButtonDispenseEndSet");
            this.toolStripButtonDispenseEndSet.Name = "toolStripButtonDispenseEndSet";
            this.toolStripButtonDispenseEndSet.Click += new System.EventHandler(this.toolStripButtonEmd_Click);
            // 
            // timerActivateUI
            // 
            this.timerActivateUI.Interval = 300;
            this.timerActivateUI.Tick += new System.EventHandler(this.timerActivateUI_Tick);
            // 
            // timerUpdateUI
            // 
            this.timerUpdateUI.Tick += new System.EventHandler(this.timerUpdateUI_Tick);
            // 
            // timerProgram
            // 
            this.timerProgram.Tick += new System.EventHandler(this.timerProgram_Tick);
            // 
            // projectToolStripMenuItem
            // 
            resources.ApplyResources(this.projectToolStripMenuItem, "projectToolStripMenuItem");
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.accountToolStripMenuItem});
            this.projectToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // accountToolStripMenuItem
            // 
            this.accountToolStripMenuItem.Name = "accountToolStripMenuItem";
            resources.ApplyResources(this.accountToolStripMenuItem, "accountToolStripMenuItem");
            this.accountToolStripMenuItem.Click += new System.EventHandler(this.accountToolStripMenuItem_Click);
            // 
            // menuProgram
            // 
            this.menuProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programExplorerToolStripMenuItem,
            this.channelToolStripMenuItem});
            resources.ApplyResources(this.menuProgram, "menuProgram");
            this.menuProgram.ForeColor = System.Drawing.SystemColors.Control;
            this.menuProgram.Name = "menuProgram";
            // 
            // programExplorerToolStripMenuItem
            // 
            this.programExplorerToolStripMenuItem.Name = "programExplorerToolStripMenuItem";
            resources.ApplyResources(this.programExplorerToolStripMenuItem, "programExplorerToolStripMenuItem");
            this.programExplorerToolStripMenuItem.Click += new System.EventHandler(this.programExplorerToolStripMenuItem_Click);
            // 
            // channelToolStripMenuItem
            // 
            this.channelToolStripMenuItem.Name = "channelToolStripMenuItem";
            resources.ApplyResources(this.channelToolStripMenuItem, "channelToolStripMenuItem");
            this.channelToolStripMenuItem.Click += new System.EventHandler(this.channelToolStripMenuItem_Click);
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.configConnectionToolStripMenuItem,
            this.readToolStripMenuItem,
            this.writeToolStripMenuItem,
            this.verifyWithControllerToolStripMenuItem,
            this.compileControllerPlcProgramToolStripMenuItem,
            this.deleteFromControllerToolStripMenuItem,
            this.controllerProgramLockToolStripMenuItem,
            this.initializeControllerToolStripMenuItem,
            this.passwordToolStripMenuItem});
            resources.ApplyResources(this.connectionToolStripMenuItem, "connectionToolStripMenuItem");
            this.connectionToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // configConnectionToolStripMenuItem
            // 
            this.configConnectionToolStripMenuItem.Name = "configConnectionToolStripMenuItem";
            resources.ApplyResources(this.configConnectionToolStripMenuItem, "configConnectionToolStripMenuItem");
            this.configConnectionToolStripMenuItem.Click += new System.EventHandler(this.configConnectionToolStripMenuItem_Click);
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            resources.ApplyResources(this.readToolStripMenuItem, "readToolStripMenuItem");
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // writeToolStripMenuItem
            // 
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            resources.ApplyResources(this.writeToolStripMenuItem, "writeToolStripMenuItem");
            this.writeToolStripMenuItem.Click += new System.EventHandler(this.writeToolStripMenuItem_Click);
            // 
            // verifyWithControllerToolStripMenuItem
            // 
            this.verifyWithControllerToolStripMenuItem.Name = "verifyWithControllerToolStripMenuItem";
            resources.ApplyResources(this.verifyWithControllerToolStripMenuItem, "verifyWithControllerToolStripMenuItem");
            this.verifyWithControllerToolStripMenuItem.Click += new System.EventHandler(this.verifyWithControllerToolStripMenuItem_Click);
            // 
            // compileControllerPlcProgramToolStripMenuItem
            // 
            this.compileControllerPlcProgramToolStripMenuItem.Name = "compileControllerPlcProgramToolStripMenuItem";
            resources.ApplyResources(this.compileControllerPlcProgramToolStripMenuItem, "compileControllerPlcProgramToolStripMenuItem");
            this.compileControllerPlcProgramToolStripMenuItem.Click += new System.EventHandler(this.compileControllerPlcProgramToolStripMenuItem_Click);
            // 
            // deleteFromControllerToolStripMenuItem
            // 
            this.deleteFromControllerToolStripMenuItem.Name = "deleteFromControllerToolStripMenuItem";
            resources.ApplyResources(this.deleteFromControllerToolStripMenuItem, "deleteFromControllerToolStripMenuItem");
            this.deleteFromControllerToolStripMenuItem.Click += new System.EventHandler(this.deleteFromControllerToolStripMenuItem_Click);
            // 
            // controllerProgramLockToolStripMenuItem
            // 
            this.controllerProgramLockToolStripMenuItem.Name = "controllerProgramLockToolStripMenuItem";
            resources.ApplyResources(this.controllerProgramLockToolStripMenuItem, "controllerProgramLockToolStripMenuItem");
            this.controllerProgramLockToolStripMenuItem.Click += new System.EventHandler(this.controllerProgramManageToolStripMenuItem_Click);
            // 
            // initializeControllerToolStripMenuItem
            // 
            this.initializeControllerToolStripMenuItem.Name = "initializeControllerToolStripMenuItem";
            resources.ApplyResources(this.initializeControllerToolStripMenuItem, "initializeControllerToolStripMenuItem");
            this.initializeControllerToolStripMenuItem.Click += new System.EventHandler(this.initializeControllerToolStripMenuItem_Click);
            // 
            // passwordToolStripMenuItem
            // 
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            resources.ApplyResources(this.passwordToolStripMenuItem, "passwordToolStripMenuItem");
            this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
            // 
            // operationToolStripMenuItem
            // 
            this.operationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlPanelToolStripMenuItem,
            this.positionToolStripMenuItem,
            this.axisStatusToolStripMenuItem,
            this.analogInputToolStripMenuItem,
            this.analogOutputToolStripMenuItem,
            this.spindleToolStripMenuItem,
            this.positionGraphToolStripMenuItem,
            this.motionProfileToolStripMenuItem,
            this.alarmHistroyToolStripMenuItem});
            this.operationToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.operationToolStripMenuItem.Name = "operationToolStripMenuItem";
            resources.ApplyResources(this.operationToolStripMenuItem, "operationToolStripMenuItem");
            // 
            // controlPanelToolStripMenuItem
            // 
            this.controlPanelToolStripMenuItem.Name = "controlPanelToolStripMenuItem";
            resources.ApplyResources(this.controlPanelToolStripMenuItem, "controlPanelToolStripMenuItem");
            this.controlPanelToolStripMenuItem.Click += new System.EventHandler(this.controlPanelToolStripMenuItem_Click);
            // 
            // positionToolStripMenuItem
            // 
            this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
            resources.ApplyResources(this.positionToolStripMenuItem, "positionToolStripMenuItem");
            this.positionToolStripMenuItem.Click += new System.EventHandler(this.positionToolStripMenuItem_Click);
            // 
            // axisStatusToolStripMenuItem
            // 
            this.axisStatusToolStripMenuItem.Name = "axisStatusToolStripMenuItem";
            resources.ApplyResources(this.axisStatusToolStripMenuItem, "axisStatusToolStripMenuItem");
            this.axisStatusToolStripMenuItem.Click += new System.EventHandler(this.axisStatusToolStripMenuItem_Click);
            // 
            // analogInputToolStripMenuItem
            // 
            this.analogInputToolStripMenuItem.Name = "analogInputToolStripMenuItem";
            resources.ApplyResources(this.analogInputToolStripMenuItem, "analogInputToolStripMenuItem");
            this.analogInputToolStripMenuItem.Click += new System.EventHandler(this.analogInputToolStripMenuItem_Click);
            // 
            // analogOutputToolStripMenuItem
            // 
            this.analogOutputToolStripMenuItem.Name = "analogOutputToolStripMenuItem";
            resources.ApplyResources(this.analogOutputToolStripMenuItem, "analogOutputToolStripMenuItem");
            this.analogOutputToolStripMenuItem.Click += new System.EventHandler(this.analogOutputToolStripMenuItem_Click);
            // 
            // spindleToolStripMenuItem
            // 
            this.spindleToolStripMenuItem.Name = "spindleToolStripMenuItem";
            resources.ApplyResources(this.spindleToolStripMenuItem, "spindleToolStripMenuItem");
            this.spindleToolStripMenuItem.Click += new System.EventHandler(this.spindleToolStripMenuItem_Click);
            // 
            // positionGraphToolStripMenuItem
            // 
            this.positionGraphToolStripMenuItem.Name = "positionGraphToolStripMenuItem";
            resources.ApplyResources(this.positionGraphToolStripMenuItem, "positionGraphToolStripMenuItem");
            this.positionGraphToolStripMenuItem.Click += new System.EventHandler(this.positionGraphToolStripMenuItem_Click);
            // 
            // motionProfileToolStripMenuItem
            // 
            this.motionProfileToolStripMenuItem.Name = "motionProfileToolStripMenuItem";
            resources.ApplyResources(this.motionProfileToolStripMenuItem, "motionProfileToolStripMenuItem");
            this.motionProfileToolStripMenuItem.Click += new System.EventHandler(this.motionProfileToolStripMenuItem_Click);
            // 
            // alarmHistroyToolStripMenuItem
            // 
            this.alarmHistroyToolStripMenuItem.Name = "alarmHistroyToolStripMenuItem";
            resources.ApplyResources(this.alarmHistroyToolStripMenuItem, "alarmHistroyToolStripMenuItem");
            this.alarmHistroyToolStripMenuItem.Click += new System.EventHandler(this.alarmHistroyToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lVariableToolStripMenuItem,
            this.eVariableToolStripMenuItem,
            this.plcPointMonitorToolStripMenuItem,
            this.memoryExplorerToolStripMenuItem,
            this.comportMonitorToolStripMenuItem});
            this.monitorToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            resources.ApplyResources(this.monitorToolStripMenuItem, "monitorToolStripMenuItem");
            // 
            // lVariableToolStripMenuItem
            // 
            this.lVariableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lVariable1ToolStripMenuItem,
            this.lVariable2ToolStripMenuItem,
            this.lVariable3ToolStripMenuItem});
            this.lVariableToolStripMenuItem.Name = "lVariableToolStripMenuItem";
            resources.ApplyResources(this.lVariableToolStripMenuItem, "lVariableToolStripMenuItem");
            // 
            // lVariable1ToolStripMenuItem
            // 
            this.lVariable1ToolStripMenuItem.Name = "lVariable1ToolStripMenuItem";
            resources.ApplyResources(this.lVariable1ToolStripMenuItem, "lVariable1ToolStripMenuItem");
            this.lVariable1ToolStripMenuItem.Click += new System.EventHandler(this.lVariableToolStripMenuItem_Click);
            // 
            // lVariable2ToolStripMenuItem
            // 
            this.lVariable2ToolStripMenuItem.Name = "lVariable2ToolStripMenuItem";
            resources.ApplyResources(this.lVariable2ToolStripMenuItem, "lVariable2ToolStripMenuItem");
            this.lVariable2ToolStripMenuItem.Click += new System.EventHandler(this.lVariableToolStripMenuItem_Click);
            // 
            // lVariable3ToolStripMenuItem
            // 
            this.lVariable3ToolStripMenuItem.Name = "lVariable3ToolStripMenuItem";
            resources.ApplyResources(this.lVariable3ToolStripMenuItem, "lVariable3ToolStripMenuItem");
            this.lVariable3ToolStripMenuItem.Click += new System.EventHandler(this.lVariableToolStripMenuItem_Click);
            // 
            // eVariableToolStripMenuItem
            // 
            this.eVariableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eVariable1ToolStripMenuItem,
            this.eVariable2ToolStripMenuItem,
            this.eVariable3ToolStripMenuItem});
            this.eVariableToolStripMenuItem.Name = "eVariableToolStripMenuItem";
            resources.ApplyResources(this.eVariableToolStripMenuItem, "eVariableToolStripMenuItem");
            // 
            // eVariable1ToolStripMenuItem
            // 
            this.eVariable1ToolStripMenuItem.Name = "eVariable1ToolStripMenuItem";
            resources.ApplyResources(this.eVariable1ToolStripMenuItem, "eVariable1ToolStripMenuItem");
            this.eVariable1ToolStripMenuItem.Click += new System.EventHandler(this.EVariableToolStripMenuItem_Click);
            // 
            // eVariable2ToolStripMenuItem
            // 
            this.eVariable2ToolStripMenuItem.Name = "eVariable2ToolStripMenuItem";
            resources.ApplyResources(this.eVariable2ToolStripMenuItem, "eVariable2ToolStripMenuItem");
            this.eVariable2ToolStripMenuItem.Click += new System.EventHandler(this.EVariableToolStripMenuItem_Click);
            // 
            // eVariable3ToolStripMenuItem
            // 
            this.eVariable3ToolStripMenuItem.Name = "eVariable3ToolStripMenuItem";
            resources.ApplyResources(this.eVariable3ToolStripMenuItem, "eVariable3ToolStripMenuItem");
            this.eVariable3ToolStripMenuItem.Click += new System.EventHandler(this.EVariableToolStripMenuItem_Click);
            // 
            // plcPointMonitorToolStripMenuItem
            // 
            this.plcPointMonitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plcPoint1ToolStripMenuItem,
            this.plcPoint2ToolStripMenuItem,
            this.plcPoint3ToolStripMenuItem});
            this.plcPointMonitorToolStripMenuItem.Name = "plcPointMonitorToolStripMenuItem";
            resources.ApplyResources(this.plcPointMonitorToolStripMenuItem, "plcPointMonitorToolStripMenuItem");
            // 
            // plcPoint1ToolStripMenuItem
            // 
            this.plcPoint1ToolStripMenuItem.Name = "plcPoint1ToolStripMenuItem";
            resources.ApplyResources(this.plcPoint1ToolStripMenuItem, "plcPoint1ToolStripMenuItem");
            this.plcPoint1ToolStripMenuItem.Click += new System.EventHandler(this.PlcPointToolStripMenuItem_Click);
            // 
            // plcPoint2ToolStripMenuItem
            // 
            this.plcPoint2ToolStripMenuItem.Name = "plcPoint2ToolStripMenuItem";
            resources.ApplyResources(this.plcPoint2ToolStripMenuItem, "plcPoint2ToolStripMenuItem");
            this.plcPoint2ToolStripMenuItem.Click += new System.EventHandler(this.PlcPointToolStripMenuItem_Click);
            // 
            // plcPoint3ToolStripMenuItem
            // 
            this.plcPoint3ToolStripMenuItem.Name = "plcPoint3ToolStripMenuItem";
            resources.ApplyResources(this.plcPoint3ToolStripMenuItem, "plcPoint3ToolStripMenuItem");
            this.plcPoint3ToolStripMenuItem.Click += new System.EventHandler(this.PlcPointToolStripMenuItem_Click);
            // 
            // memoryExplorerToolStripMenuItem
            // 
            this.memoryExplorerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.memoryExplorer1ToolStripMenuItem,
            this.memoryExplorer2ToolStripMenuItem});
            this.memoryExplorerToolStripMenuItem.Name = "memoryExplorerToolStripMenuItem";
            resources.ApplyResources(this.memoryExplorerToolStripMenuItem, "memoryExplorerToolStripMenuItem");
            // 
            // memoryExplorer1ToolStripMenuItem
            // 
            this.memoryExplorer1ToolStripMenuItem.Name = "memoryExplorer1ToolStripMenuItem";
            resources.ApplyResources(this.memoryExplorer1ToolStripMenuItem, "memoryExplorer1ToolStripMenuItem");
            this.memoryExplorer1ToolStripMenuItem.Click += new System.EventHandler(this.memoryExplorer1ToolStripMenuItem_Click);
            // 
            // memoryExplorer2ToolStripMenuItem
            // 
            this.memoryExplorer2ToolStripMenuItem.Name = "memoryExplorer2ToolStripMenuItem";
            resources.ApplyResources(this.memoryExplorer2ToolStripMenuItem, "memoryExplorer2ToolStripMenuItem");
            this.memoryExplorer2ToolStripMenuItem.Click += new System.EventHandler(this.memoryExplorer2ToolStripMenuItem_Click);
            // 
            // comportMonitorToolStripMenuItem
            // 
            this.comportMonitorToolStripMenuItem.Name = "comportMonitorToolStripMenuItem";
            resources.ApplyResources(this.comportMonitorToolStripMenuItem, "comportMonitorToolStripMenuItem");
            this.comportMonitorToolStripMenuItem.Click += new System.EventHandler(this.comportMonitorToolStripMenuItem_Click);
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultParameterToolStripMenuItem,
            this.extendParameterToolStripMenuItem,
            this.stringParameterToolStripMenuItem,
            this.plcParameterToolStripMenuItem});
            this.systemToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Control;
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            resources.ApplyResources(this.systemToolStripMenuItem, "systemToolStripMenuItem");
            // 
            // defaultParameterToolStripMenuItem
            // 
            this.defaultParameterToolStripMenuItem.Name = "defaultParameterToolStripMenuItem";
            resources.ApplyResources(this.defaultParameterToolStripMenuItem, "defaultParameterToolStripMenuItem");
            this.defaultParameterToolStripMenuItem.Click += new System.EventHandler(this.defaultParameterToolStripMenuItem_Click);
            // 
            // extendParameterToolStripMenuItem
            // 
            this.extendParameterToolStripMenuItem.Name = "extendParameterToolStripMenuItem";
            resources.ApplyResources(this.extendParameterToolStripMenuItem, "extendParameterToolStripMenuItem");
            this.extendParameterToolStripMenuItem.Click += new System.EventHandler(this.extendParameterToolStripMenuItem_Click);
            // 
            // stringParameterToolStripMenuItem
            // 
            this.stringParameterToolStripMenuItem.Name = "stringParameterToolStripMenuItem";
            resources.ApplyResources(this.stringParameterToolStripMenuItem, "stringParameterToolStripMenuItem");
            this.stringParameterToolStripMenuItem.Click += new System.EventHandler(this.stringParameterToolStripMenuItem_Click);
            // 
            // plcParameterToolStripMenuItem
            // 
            this.plcParameterToolStripMenuItem.Name = "plcParameterToolStripMenuItem";
            resources.ApplyResources(this.plcParameterToolStripMenuItem, "plcParameterToolStripMenuItem");
            this.plcParameterToolStripMenuItem.Click += new System.EventHandler(this.plcParameterToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionInfoToolStripMenuItem,
            this.logHistoryToolStripMenuItem});
            this.aboutToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Window;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // versionInfoToolStripMenuItem
            // 
            this.versionInfoToolStripMenuItem.Name = "versionInfoToolStripMenuItem";
            resources.ApplyResources(this.versionInfoToolStripMenuItem, "versionInfoToolStripMenuItem");
            this.versionInfoToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // logHistoryToolStripMenuItem
            // 
            this.logHistoryToolStripMenuItem.Name = "logHistoryToolStripMenuItem";
            resources.ApplyResources(this.logHistoryToolStripMenuItem, "logHistoryToolStripMenuItem");
            this.logHistoryToolStripMenuItem.Click += new System.EventHandler(this.logsToolStripMenuItem_Click);
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.menuProgram,
            this.connectionToolStripMenuItem,
            this.operationToolStripMenuItem,
            this.monitorToolStripMenuItem,
            this.systemToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenu});
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.Name = "menuMain";
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.koreanToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.languageToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // koreanToolStripMenuItem
            // 
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.koreanToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // helpToolStripMenu
            // 
            this.helpToolStripMenu.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenu.Name = "helpToolStripMenu";
            resources.ApplyResources(this.helpToolStripMenu, "helpToolStripMenu");
            // 
            // imageListConnect
            // 
            this.imageListConnect.Images.Add(global::LorneRel.Properties.Resources.connected1);
            this.imageListConnect.Images.Add(global::LorneRel.Properties.Resources.Connected);
            this.imageListConnect.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListConnect.Images.SetKeyName(0, "connected1.png");
            this.imageListConnect.Images.SetKeyName(1, "Connected.png");
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // dockPanelMain
            // 
            this.dockPanelMain.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.dockPanelMain, "dockPanelMain");
            this.dockPanelMain.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanelMain.Name = "dockPanelMain";
            // 
            // stripUiExtender
            // 
            this.stripUiExtender.DefaultRenderer = null;
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dockPanelMain);
            this.Controls.Add(this.topToolStripPanel);
            this.Controls.Add(this.statusbarMain);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.statusbarMain.ResumeLayout(false);
            this.statusbarMain.PerformLayout();
            this.topToolStripPanel.ResumeLayout(false);
            this.topToolStripPanel.PerformLayout();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.toolStripOperation.ResumeLayout(false);
            this.toolStripOperation.PerformLayout();
            this.toolStripRisky.ResumeLayout(false);
            this.toolStripRisky.PerformLayout();
            this.toolStripEmd.ResumeLayout(false);
            this.toolStripEmd.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.StatusStrip statusbarMain;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelMain;
        private ToolStripEx toolStripMenu;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLableConnection;

        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender stripUiExtender;

        private System.Windows.Forms.Timer timerActivateUI;
        private System.Windows.Forms.Timer timerUpdateUI;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndo;
        private System.Windows.Forms.ToolStripButton toolStripButtonRedo;
        private ToolStripEx toolStripEmd;
        private System.Windows.Forms.ToolStripButton toolStripButtonDispenseDot;
        private System.Windows.Forms.ToolStripButton toolStripButtonLineStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonLinePassing;
        private System.Windows.Forms.ToolStripButton toolStripButtonArcPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonEndPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonCirclePoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonEndProgram;
        private System.Windows.Forms.ToolStripButton toolStripButtonLineSpeed;
        private System.Windows.Forms.ToolStripButton toolStripButtonPointDispenseSet;
        private System.Windows.Forms.ToolStripButton toolStripButtonLineDispenseSet;
        private System.Windows.Forms.ToolStripButton toolStripButtonDispenseEndSet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ToolStripEx toolStripOperation;
        private System.Windows.Forms.ToolStripLabel toolStripLabelProgNumber;
        private System.Windows.Forms.ToolStripButton toolStripButtonRun;
        private System.Windows.Forms.ToolStripButton toolStripButtonPause;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusConnecting;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelMode;
        private System.Windows.Forms.ToolStripComboBox toolStripComboProgram;
        private System.Windows.Forms.Timer timerProgram;
        private ToolStripEx toolStripRisky;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripDropDownButton buttonChangeMode;
        private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mpgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orgToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel labelProgNo;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuProgram;
        private System.Windows.Forms.ToolStripMenuItem programExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem axisStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analogInputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analogOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem positionGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem motionProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alarmHistroyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lVariableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lVariable1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lVariable2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lVariable3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eVariableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eVariable1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eVariable2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eVariable3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plcPointMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plcPoint1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plcPoint2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plcPoint3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extendParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stringParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plcParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripButton toolStripButtonOnLine;
        private System.Windows.Forms.ImageList imageListConnect;
        private System.Windows.Forms.ToolStripMenuItem initializeControllerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compileControllerPlcProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFromControllerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verifyWithControllerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem memoryExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem memoryExplorer1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem memoryExplorer2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controllerProgramLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spindleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comportMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.Timer timerCommunication;
        private System.Windows.Forms.ToolStripMenuItem dNCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
