namespace LorneRel
{
    partial class FormTrackGraph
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrackGraph));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelSetting = new System.Windows.Forms.TableLayoutPanel();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelAxis = new System.Windows.Forms.Label();
            this.comboBoxAxis2 = new System.Windows.Forms.ComboBox();
            this.comboBoxAxis1 = new System.Windows.Forms.ComboBox();
            this.labelAxis1 = new System.Windows.Forms.Label();
            this.labelAxis2 = new System.Windows.Forms.Label();
            this.textBoxAxis2Max = new System.Windows.Forms.TextBox();
            this.textBoxAxis1Min = new System.Windows.Forms.TextBox();
            this.textBoxAxis2Min = new System.Windows.Forms.TextBox();
            this.textBoxAxis1CurrentPosition = new System.Windows.Forms.TextBox();
            this.textBoxAxis2CurrentPosition = new System.Windows.Forms.TextBox();
            this.textBoxAxis1Max = new System.Windows.Forms.TextBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.comboBoxPositionType = new System.Windows.Forms.ComboBox();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.GraphPosition = new EMotionControlCS.EMotionGraphEx();
            this.contextMenuStripGraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonOptimize = new System.Windows.Forms.Button();
            this.timerUpdateGraph = new System.Windows.Forms.Timer(this.components);
            this.timerUpdatePosition = new System.Windows.Forms.Timer(this.components);
            this.visualStudioToolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.printDialogGraph = new System.Windows.Forms.PrintDialog();
            this.printDocumentGraph = new System.Drawing.Printing.PrintDocument();
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.toolStripExProfile = new ToolStripEx();
            this.toolStripButtonPrinter = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelSetting.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.contextMenuStripGraph.SuspendLayout();
            this.toolStripExProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSetting, 4, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonStart, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.buttonStop, 2, 5);
            this.tableLayoutPanelMain.Controls.Add(this.buttonClear, 3, 5);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxPositionType, 5, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelGraph, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonOptimize, 4, 5);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // tableLayoutPanelSetting
            // 
            resources.ApplyResources(this.tableLayoutPanelSetting, "tableLayoutPanelSetting");
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelSetting, 2);
            this.tableLayoutPanelSetting.Controls.Add(this.labelCurrent, 0, 4);
            this.tableLayoutPanelSetting.Controls.Add(this.labelMin, 0, 3);
            this.tableLayoutPanelSetting.Controls.Add(this.labelMax, 0, 2);
            this.tableLayoutPanelSetting.Controls.Add(this.labelAxis, 0, 1);
            this.tableLayoutPanelSetting.Controls.Add(this.comboBoxAxis2, 2, 1);
            this.tableLayoutPanelSetting.Controls.Add(this.comboBoxAxis1, 1, 1);
            this.tableLayoutPanelSetting.Controls.Add(this.labelAxis1, 1, 0);
            this.tableLayoutPanelSetting.Controls.Add(this.labelAxis2, 2, 0);
            this.tableLayoutPanelSetting.Controls.Add(this.textBoxAxis2Max, 2, 2);
            this.tableLayoutPanelSetting.Controls.Add(this.textBoxAxis1Min, 1, 3);
            this.tableLayoutPanelSetting.Controls.Add(this.textBoxAxis2Min, 2, 3);
            this.tableLayoutPanelSetting.Controls.Add(this.textBoxAxis1CurrentPosition, 1, 4);
            this.tableLayoutPanelSetting.Controls.Add(this.textBoxAxis2CurrentPosition, 2, 4);
            this.tableLayoutPanelSetting.Controls.Add(this.textBoxAxis1Max, 1, 2);
            this.tableLayoutPanelSetting.Name = "tableLayoutPanelSetting";
            this.tableLayoutPanelMain.SetRowSpan(this.tableLayoutPanelSetting, 3);
            // 
            // labelCurrent
            // 
            resources.ApplyResources(this.labelCurrent, "labelCurrent");
            this.labelCurrent.ForeColor = System.Drawing.Color.White;
            this.labelCurrent.Name = "labelCurrent";
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.ForeColor = System.Drawing.Color.White;
            this.labelMin.Name = "labelMin";
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.ForeColor = System.Drawing.Color.White;
            this.labelMax.Name = "labelMax";
            // 
            // labelAxis
            // 
            resources.ApplyResources(this.labelAxis, "labelAxis");
            this.labelAxis.ForeColor = System.Drawing.Color.White;
            this.labelAxis.Name = "labelAxis";
            // 
            // comboBoxAxis2
            // 
            resources.ApplyResources(this.comboBoxAxis2, "comboBoxAxis2");
            this.comboBoxAxis2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxAxis2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAxis2.ForeColor = System.Drawing.Color.White;
            this.comboBoxAxis2.FormattingEnabled = true;
            this.comboBoxAxis2.Name = "comboBoxAxis2";
            // 
            // comboBoxAxis1
            // 
            resources.ApplyResources(this.comboBoxAxis1, "comboBoxAxis1");
            this.comboBoxAxis1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.comboBoxAxis1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAxis1.ForeColor = System.Drawing.Color.White;
            this.comboBoxAxis1.FormattingEnabled = true;
            this.comboBoxAxis1.Name = "comboBoxAxis1";
            // 
            // labelAxis1
            // 
            resources.ApplyResources(this.labelAxis1, "labelAxis1");
            this.labelAxis1.ForeColor = System.Drawing.Color.White;
            this.labelAxis1.Name = "labelAxis1";
            // 
            // labelAxis2
            // 
            resources.ApplyResources(this.labelAxis2, "labelAxis2");
            this.labelAxis2.ForeColor = System.Drawing.Color.White;
            this.labelAxis2.Name = "labelAxis2";
            // 
            // textBoxAxis2Max
            // 
            resources.ApplyResources(this.textBoxAxis2Max, "textBoxAxis2Max");
            this.textBoxAxis2Max.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAxis2Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAxis2Max.ForeColor = System.Drawing.Color.White;
            this.textBoxAxis2Max.Name = "textBoxAxis2Max";
            // 
            // textBoxAxis1Min
            // 
            resources.ApplyResources(this.textBoxAxis1Min, "textBoxAxis1Min");
            this.textBoxAxis1Min.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAxis1Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAxis1Min.ForeColor = System.Drawing.Color.White;
            this.textBoxAxis1Min.Name = "textBoxAxis1Min";
            // 
            // textBoxAxis2Min
            // 
            resources.ApplyResources(this.textBoxAxis2Min, "textBoxAxis2Min");
            this.textBoxAxis2Min.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAxis2Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAxis2Min.ForeColor = System.Drawing.Color.White;
            this.textBoxAxis2Min.Name = "textBoxAxis2Min";
            // 
            // textBoxAxis1CurrentPosition
            // 
            resources.ApplyResources(this.textBoxAxis1CurrentPosition, "textBoxAxis1CurrentPosition");
            this.textBoxAxis1CurrentPosition.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAxis1CurrentPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAxis1CurrentPosition.ForeColor = System.Drawing.Color.White;
            this.textBoxAxis1CurrentPosition.Name = "textBoxAxis1CurrentPosition";
            this.textBoxAxis1CurrentPosition.ReadOnly = true;
            // 
            // textBoxAxis2CurrentPosition
            // 
            resources.ApplyResources(this.textBoxAxis2CurrentPosition, "textBoxAxis2CurrentPosition");
            this.textBoxAxis2CurrentPosition.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAxis2CurrentPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAxis2CurrentPosition.ForeColor = System.Drawing.Color.White;
            this.textBoxAxis2CurrentPosition.Name = "textBoxAxis2CurrentPosition";
            this.textBoxAxis2CurrentPosition.ReadOnly = true;
            // 
            // textBoxAxis1Max
            // 
            resources.ApplyResources(this.textBoxAxis1Max, "textBoxAxis1Max");
            this.textBoxAxis1Max.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.textBoxAxis1Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAxis1Max.ForeColor = System.Drawing.Color.White;
            this.textBoxAxis1Max.Name = "textBoxAxis1Max";
            // 
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonStart.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonStop.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonClear.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.UseVisualStyleBackColor = false;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // comboBoxPositionType
            // 
            this.comboBoxPositionType.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            resources.ApplyResources(this.comboBoxPositionType, "comboBoxPositionType");
            this.comboBoxPositionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPositionType.ForeColor = System.Drawing.Color.White;
            this.comboBoxPositionType.FormattingEnabled = true;
            this.comboBoxPositionType.Name = "comboBoxPositionType";
            // 
            // panelGraph
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelGraph, 4);
            this.panelGraph.Controls.Add(this.GraphPosition);
            resources.ApplyResources(this.panelGraph, "panelGraph");
            this.panelGraph.Name = "panelGraph";
            this.tableLayoutPanelMain.SetRowSpan(this.panelGraph, 5);
            // 
            // GraphPosition
            // 
            this.GraphPosition.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.GraphPosition.BackgroundColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.GraphPosition.BaselineColor = System.Drawing.Color.White;
            this.GraphPosition.ContextMenuStrip = this.contextMenuStripGraph;
            resources.ApplyResources(this.GraphPosition, "GraphPosition");
            this.GraphPosition.FillMarker = true;
            this.GraphPosition.GridColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.GraphPosition.Name = "GraphPosition";
            this.GraphPosition.OriginLineColor = System.Drawing.Color.Green;
            this.GraphPosition.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.GraphPosition.TickColor = System.Drawing.Color.White;
            this.GraphPosition.TickFontMinimunSize = 10;
            this.GraphPosition.TraceMarkerColor = System.Drawing.Color.Red;
            this.GraphPosition.TrackMode = true;
            this.GraphPosition.UseBaseLine = false;
            this.GraphPosition.UseOriginXLine = true;
            this.GraphPosition.UseOriginYLine = true;
            this.GraphPosition.XIntervalCount = 5;
            this.GraphPosition.XTickTextRatio = 0.001F;
            this.GraphPosition.Y2IntervalWidth = 40;
            this.GraphPosition.Y2TickTextRatio = 1F;
            this.GraphPosition.YIntervalCount = 5;
            this.GraphPosition.YIntervalWidth = 60;
            this.GraphPosition.YTickTextRatio = 0.001F;
            this.GraphPosition.Resize += new System.EventHandler(this.GraphPosition_Resize);
            // 
            // contextMenuStripGraph
            // 
            this.contextMenuStripGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyImageToolStripMenuItem});
            this.contextMenuStripGraph.Name = "contextMenuStripGraph";
            resources.ApplyResources(this.contextMenuStripGraph, "contextMenuStripGraph");
            // 
            // copyImageToolStripMenuItem
            // 
            this.copyImageToolStripMenuItem.Name = "copyImageToolStripMenuItem";
            resources.ApplyResources(this.copyImageToolStripMenuItem, "copyImageToolStripMenuItem");
            this.copyImageToolStripMenuItem.Click += new System.EventHandler(this.copyImageToolStripMenuItem_Click);
            // 
            // buttonOptimize
            // 
            this.buttonOptimize.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonOptimize, 2);
            this.buttonOptimize.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonOptimize, "buttonOptimize");
            this.buttonOptimize.Name = "buttonOptimize";
            this.buttonOptimize.UseVisualStyleBackColor = false;
            this.buttonOptimize.Click += new System.EventHandler(this.buttonOptimize_Click);
            // 
            // timerUpdateGraph
            // 
            this.timerUpdateGraph.Interval = 25;
            this.timerUpdateGraph.Tick += new System.EventHandler(this.timerUpdateGraph_Tick);
            // 
            // timerUpdatePosition
            // 
            this.timerUpdatePosition.Tick += new System.EventHandler(this.timerUpdatePosition_Tick);
            // 
            // visualStudioToolStripExtender
            // 
            this.visualStudioToolStripExtender.DefaultRenderer = null;
            // 
            // printDialogGraph
            // 
            this.printDialogGraph.UseEXDialog = true;
            // 
            // printDocumentGraph
            // 
            this.printDocumentGraph.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentGraph_PrintPage);
            // 
            // timerCommunication
            // 
            this.timerCommunication.Interval = 30;
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // toolStripExProfile
            // 
            this.toolStripExProfile.ClickThrough = false;
            this.toolStripExProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrinter});
            resources.ApplyResources(this.toolStripExProfile, "toolStripExProfile");
            this.toolStripExProfile.Name = "toolStripExProfile";
            // 
            // toolStripButtonPrinter
            // 
            this.toolStripButtonPrinter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrinter.Image = global::LorneRel.Properties.Resources.Print_16x16;
            resources.ApplyResources(this.toolStripButtonPrinter, "toolStripButtonPrinter");
            this.toolStripButtonPrinter.Name = "toolStripButtonPrinter";
            this.toolStripButtonPrinter.Click += new System.EventHandler(this.toolStripButtonPrinter_Click);
            // 
            // FormTrackGraph
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.toolStripExProfile);
            this.DoubleBuffered = true;
            this.Name = "FormTrackGraph";
            this.DockStateChanged += new System.EventHandler(this.FormTrackGraph_DockStateChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTrackGraph_FormClosing);
            this.Load += new System.EventHandler(this.FormGraph_Load);
            this.ResizeEnd += new System.EventHandler(this.FormTrackGraph_ResizeEnd);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelSetting.ResumeLayout(false);
            this.tableLayoutPanelSetting.PerformLayout();
            this.panelGraph.ResumeLayout(false);
            this.contextMenuStripGraph.ResumeLayout(false);
            this.toolStripExProfile.ResumeLayout(false);
            this.toolStripExProfile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private EMotionControlCS.EMotionGraphEx GraphPosition;
        private System.Windows.Forms.ComboBox comboBoxPositionType;
        private System.Windows.Forms.ComboBox comboBoxAxis1;
        private System.Windows.Forms.ComboBox comboBoxAxis2;
        private System.Windows.Forms.Label labelAxis2;
        private System.Windows.Forms.Label labelAxis1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSetting;
        private System.Windows.Forms.Label labelAxis;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.TextBox textBoxAxis1Max;
        private System.Windows.Forms.TextBox textBoxAxis1Min;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.TextBox textBoxAxis1CurrentPosition;
        private System.Windows.Forms.TextBox textBoxAxis2CurrentPosition;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Timer timerUpdatePosition;
        private System.Windows.Forms.Panel panelGraph;
        private System.Windows.Forms.TextBox textBoxAxis2Max;
        private System.Windows.Forms.TextBox textBoxAxis2Min;
        private System.Windows.Forms.Timer timerUpdateGraph;
        private System.Windows.Forms.Button buttonOptimize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGraph;
        private System.Windows.Forms.ToolStripMenuItem copyImageToolStripMenuItem;
        private ToolStripEx toolStripExProfile;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrinter;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender visualStudioToolStripExtender;
        private System.Windows.Forms.PrintDialog printDialogGraph;
        private System.Drawing.Printing.PrintDocument printDocumentGraph;
        private System.Windows.Forms.Timer timerCommunication;
    }
}
