namespace LorneRel.Controls
{
    partial class McsConfigCommunicationControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McsConfigCommunicationControl));
            this.panelComfigConnectionMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelConfigConnectionTop = new System.Windows.Forms.Panel();
            this.panelSerial = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.upDownSerialSendDelayTime = new System.Windows.Forms.NumericUpDown();
            this.labelSerialSendDelay = new System.Windows.Forms.Label();
            this.upDownSerialRecvWaitTime = new System.Windows.Forms.NumericUpDown();
            this.labelSerialRecvWait = new System.Windows.Forms.Label();
            this.labelStaticComPortNo = new System.Windows.Forms.Label();
            this.labelStaticSerialBaudrate = new System.Windows.Forms.Label();
            this.upDownSerialPortNo = new System.Windows.Forms.NumericUpDown();
            this.comboSerialBaudrate = new MetroFramework.Controls.MetroComboBox();
            this.panelEthernet = new System.Windows.Forms.Panel();
            this.textBoxEthernetAddr4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelWait = new System.Windows.Forms.Label();
            this.upDownUdpSendDelayTime = new System.Windows.Forms.NumericUpDown();
            this.labelUdpSendDelay = new System.Windows.Forms.Label();
            this.upDownUdpRecvWaitTime = new System.Windows.Forms.NumericUpDown();
            this.labelUdpRecvWait = new System.Windows.Forms.Label();
            this.labelStaticEthernetAddr = new System.Windows.Forms.Label();
            this.labelStaticIpPoint3 = new System.Windows.Forms.Label();
            this.textBoxEthernetAddr3 = new System.Windows.Forms.TextBox();
            this.labelStaticIpPoint2 = new System.Windows.Forms.Label();
            this.upDownEthernetPort = new System.Windows.Forms.NumericUpDown();
            this.labelStaticIpPoint1 = new System.Windows.Forms.Label();
            this.labelEthernetPort = new System.Windows.Forms.Label();
            this.textBoxEthernetAddr2 = new System.Windows.Forms.TextBox();
            this.textBoxEthernetAddr1 = new System.Windows.Forms.TextBox();
            this.comboComType = new MetroFramework.Controls.MetroComboBox();
            this.labelStaticComType = new System.Windows.Forms.Label();
            this.panelConfigConnectionBottom = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConfigConnectionBack = new MetroFramework.Controls.MetroTile();
            this.buttonConfigConnectionNext = new MetroFramework.Controls.MetroTile();
            this.panelComfigConnectionMain.SuspendLayout();
            this.panelConfigConnectionTop.SuspendLayout();
            this.panelSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSerialSendDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSerialRecvWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSerialPortNo)).BeginInit();
            this.panelEthernet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownUdpSendDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownUdpRecvWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownEthernetPort)).BeginInit();
            this.panelConfigConnectionBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelComfigConnectionMain
            // 
            this.panelComfigConnectionMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelComfigConnectionMain, "panelComfigConnectionMain");
            this.panelComfigConnectionMain.Controls.Add(this.panelConfigConnectionTop, 0, 0);
            this.panelComfigConnectionMain.Controls.Add(this.panelConfigConnectionBottom, 0, 1);
            this.panelComfigConnectionMain.Name = "panelComfigConnectionMain";
            // 
            // panelConfigConnectionTop
            // 
            this.panelConfigConnectionTop.Controls.Add(this.panelSerial);
            this.panelConfigConnectionTop.Controls.Add(this.panelEthernet);
            this.panelConfigConnectionTop.Controls.Add(this.comboComType);
            this.panelConfigConnectionTop.Controls.Add(this.labelStaticComType);
            resources.ApplyResources(this.panelConfigConnectionTop, "panelConfigConnectionTop");
            this.panelConfigConnectionTop.Name = "panelConfigConnectionTop";
            // 
            // panelSerial
            // 
            this.panelSerial.Controls.Add(this.label2);
            this.panelSerial.Controls.Add(this.label3);
            this.panelSerial.Controls.Add(this.upDownSerialSendDelayTime);
            this.panelSerial.Controls.Add(this.labelSerialSendDelay);
            this.panelSerial.Controls.Add(this.upDownSerialRecvWaitTime);
            this.panelSerial.Controls.Add(this.labelSerialRecvWait);
            this.panelSerial.Controls.Add(this.labelStaticComPortNo);
            this.panelSerial.Controls.Add(this.labelStaticSerialBaudrate);
            this.panelSerial.Controls.Add(this.upDownSerialPortNo);
            this.panelSerial.Controls.Add(this.comboSerialBaudrate);
            resources.ApplyResources(this.panelSerial, "panelSerial");
            this.panelSerial.Name = "panelSerial";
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
            // upDownSerialSendDelayTime
            // 
            resources.ApplyResources(this.upDownSerialSendDelayTime, "upDownSerialSendDelayTime");
            this.upDownSerialSendDelayTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.upDownSerialSendDelayTime.Name = "upDownSerialSendDelayTime";
            this.upDownSerialSendDelayTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelSerialSendDelay
            // 
            resources.ApplyResources(this.labelSerialSendDelay, "labelSerialSendDelay");
            this.labelSerialSendDelay.Name = "labelSerialSendDelay";
            // 
            // upDownSerialRecvWaitTime
            // 
            resources.ApplyResources(this.upDownSerialRecvWaitTime, "upDownSerialRecvWaitTime");
            this.upDownSerialRecvWaitTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.upDownSerialRecvWaitTime.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upDownSerialRecvWaitTime.Name = "upDownSerialRecvWaitTime";
            this.upDownSerialRecvWaitTime.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // labelSerialRecvWait
            // 
            resources.ApplyResources(this.labelSerialRecvWait, "labelSerialRecvWait");
            this.labelSerialRecvWait.Name = "labelSerialRecvWait";
            // 
            // labelStaticComPortNo
            // 
            resources.ApplyResources(this.labelStaticComPortNo, "labelStaticComPortNo");
            this.labelStaticComPortNo.Name = "labelStaticComPortNo";
            // 
            // labelStaticSerialBaudrate
            // 
            resources.ApplyResources(this.labelStaticSerialBaudrate, "labelStaticSerialBaudrate");
            this.labelStaticSerialBaudrate.Name = "labelStaticSerialBaudrate";
            // 
            // upDownSerialPortNo
            // 
            resources.ApplyResources(this.upDownSerialPortNo, "upDownSerialPortNo");
            this.upDownSerialPortNo.Name = "upDownSerialPortNo";
            // 
            // comboSerialBaudrate
            // 
            this.comboSerialBaudrate.FormattingEnabled = true;
            resources.ApplyResources(this.comboSerialBaudrate, "comboSerialBaudrate");
            this.comboSerialBaudrate.Items.AddRange(new object[] {
            resources.GetString("comboSerialBaudrate.Items"),
            resources.GetString("comboSerialBaudrate.Items1")});
            this.comboSerialBaudrate.Name = "comboSerialBaudrate";
            this.comboSerialBaudrate.UseSelectable = true;
            // 
            // panelEthernet
            // 
            this.panelEthernet.Controls.Add(this.textBoxEthernetAddr4);
            this.panelEthernet.Controls.Add(this.label1);
            this.panelEthernet.Controls.Add(this.labelWait);
            this.panelEthernet.Controls.Add(this.upDownUdpSendDelayTime);
            this.panelEthernet.Controls.Add(this.labelUdpSendDelay);
            this.panelEthernet.Controls.Add(this.upDownUdpRecvWaitTime);
            this.panelEthernet.Controls.Add(this.labelUdpRecvWait);
            this.panelEthernet.Controls.Add(this.labelStaticEthernetAddr);
            this.panelEthernet.Controls.Add(this.labelStaticIpPoint3);
            this.panelEthernet.Controls.Add(this.textBoxEthernetAddr3);
            this.panelEthernet.Controls.Add(this.labelStaticIpPoint2);
            this.panelEthernet.Controls.Add(this.upDownEthernetPort);
            this.panelEthernet.Controls.Add(this.labelStaticIpPoint1);
            this.panelEthernet.Controls.Add(this.labelEthernetPort);
            this.panelEthernet.Controls.Add(this.textBoxEthernetAddr2);
            this.panelEthernet.Controls.Add(this.textBoxEthernetAddr1);
            resources.ApplyResources(this.panelEthernet, "panelEthernet");
            this.panelEthernet.Name = "panelEthernet";
            // 
            // textBoxEthernetAddr4
            // 
            resources.ApplyResources(this.textBoxEthernetAddr4, "textBoxEthernetAddr4");
            this.textBoxEthernetAddr4.Name = "textBoxEthernetAddr4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelWait
            // 
            resources.ApplyResources(this.labelWait, "labelWait");
            this.labelWait.Name = "labelWait";
            // 
            // upDownUdpSendDelayTime
            // 
            resources.ApplyResources(this.upDownUdpSendDelayTime, "upDownUdpSendDelayTime");
            this.upDownUdpSendDelayTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.upDownUdpSendDelayTime.Name = "upDownUdpSendDelayTime";
            this.upDownUdpSendDelayTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelUdpSendDelay
            // 
            resources.ApplyResources(this.labelUdpSendDelay, "labelUdpSendDelay");
            this.labelUdpSendDelay.Name = "labelUdpSendDelay";
            // 
            // upDownUdpRecvWaitTime
            // 
            resources.ApplyResources(this.upDownUdpRecvWaitTime, "upDownUdpRecvWaitTime");
            this.upDownUdpRecvWaitTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.upDownUdpRecvWaitTime.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.upDownUdpRecvWaitTime.Name = "upDownUdpRecvWaitTime";
            this.upDownUdpRecvWaitTime.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // labelUdpRecvWait
            // 
            resources.ApplyResources(this.labelUdpRecvWait, "labelUdpRecvWait");
            this.labelUdpRecvWait.Name = "labelUdpRecvWait";
            // 
            // labelStaticEthernetAddr
            // 
            resources.ApplyResources(this.labelStaticEthernetAddr, "labelStaticEthernetAddr");
            this.labelStaticEthernetAddr.Name = "labelStaticEthernetAddr";
            // 
            // labelStaticIpPoint3
            // 
            resources.ApplyResources(this.labelStaticIpPoint3, "labelStaticIpPoint3");
            this.labelStaticIpPoint3.Name = "labelStaticIpPoint3";
            // 
            // textBoxEthernetAddr3
            // 
            resources.ApplyResources(this.textBoxEthernetAddr3, "textBoxEthernetAddr3");
            this.textBoxEthernetAddr3.Name = "textBoxEthernetAddr3";
            this.textBoxEthernetAddr3.ReadOnly = false;
            // 
            // labelStaticIpPoint2
            // 
            resources.ApplyResources(this.labelStaticIpPoint2, "labelStaticIpPoint2");
            this.labelStaticIpPoint2.Name = "labelStaticIpPoint2";
            // 
            // upDownEthernetPort
            // 
            resources.ApplyResources(this.upDownEthernetPort, "upDownEthernetPort");
            this.upDownEthernetPort.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.upDownEthernetPort.Name = "upDownEthernetPort";
            this.upDownEthernetPort.Value = new decimal(new int[] {
            2025,
            0,
            0,
            0});
            // 
            // labelStaticIpPoint1
            // 
            resources.ApplyResources(this.labelStaticIpPoint1, "labelStaticIpPoint1");
            this.labelStaticIpPoint1.Name = "labelStaticIpPoint1";
            // 
            // labelEthernetPort
            // 
            resources.ApplyResources(this.labelEthernetPort, "labelEthernetPort");
            this.labelEthernetPort.Name = "labelEthernetPort";
            // 
            // textBoxEthernetAddr2
            // 
            resources.ApplyResources(this.textBoxEthernetAddr2, "textBoxEthernetAddr2");
            this.textBoxEthernetAddr2.Name = "textBoxEthernetAddr2";
            this.textBoxEthernetAddr2.ReadOnly = false;
            // 
            // textBoxEthernetAddr1
            // 
            resources.ApplyResources(this.textBoxEthernetAddr1, "textBoxEthernetAddr1");
            this.textBoxEthernetAddr1.Name = "textBoxEthernetAddr1";
            this.textBoxEthernetAddr1.ReadOnly = false;
            // 
            // comboComType
            // 
            this.comboComType.FormattingEnabled = true;
            resources.ApplyResources(this.comboComType, "comboComType");
            this.comboComType.Items.AddRange(new object[] {
            resources.GetString("comboComType.Items"),
            resources.GetString("comboComType.Items1")});
            this.comboComType.Name = "comboComType";
            this.comboComType.UseSelectable = true;
            this.comboComType.SelectedIndexChanged += new System.EventHandler(this.comboComType_SelectedIndexChanged);
            // 
            // labelStaticComType
            // 
            resources.ApplyResources(this.labelStaticComType, "labelStaticComType");
            this.labelStaticComType.Name = "labelStaticComType";
            // 
            // panelConfigConnectionBottom
            // 
            resources.ApplyResources(this.panelConfigConnectionBottom, "panelConfigConnectionBottom");
            this.panelConfigConnectionBottom.Controls.Add(this.buttonConfigConnectionBack, 1, 0);
            this.panelConfigConnectionBottom.Controls.Add(this.buttonConfigConnectionNext, 2, 0);
            this.panelConfigConnectionBottom.Name = "panelConfigConnectionBottom";
            // 
            // buttonConfigConnectionBack
            // 
            this.buttonConfigConnectionBack.ActiveControl = null;
            this.buttonConfigConnectionBack.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonConfigConnectionBack, "buttonConfigConnectionBack");
            this.buttonConfigConnectionBack.Name = "buttonConfigConnectionBack";
            this.buttonConfigConnectionBack.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.buttonConfigConnectionBack.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.buttonConfigConnectionBack.UseSelectable = true;
            this.buttonConfigConnectionBack.Click += new System.EventHandler(this.buttonConfigConnectionBack_Click);
            // 
            // buttonConfigConnectionNext
            // 
            this.buttonConfigConnectionNext.ActiveControl = null;
            this.buttonConfigConnectionNext.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonConfigConnectionNext, "buttonConfigConnectionNext");
            this.buttonConfigConnectionNext.Name = "buttonConfigConnectionNext";
            this.buttonConfigConnectionNext.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.buttonConfigConnectionNext.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.buttonConfigConnectionNext.UseSelectable = true;
            this.buttonConfigConnectionNext.Click += new System.EventHandler(this.buttonConfigConnectionNext_Click);
            // 
            // McsConfigCommunicationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelComfigConnectionMain);
            this.Name = "McsConfigCommunicationControl";
            this.Load += new System.EventHandler(this.McsConfigCommunicationControl_Load);
            this.panelComfigConnectionMain.ResumeLayout(false);
            this.panelConfigConnectionTop.ResumeLayout(false);
            this.panelConfigConnectionTop.PerformLayout();
            this.panelSerial.ResumeLayout(false);
            this.panelSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSerialSendDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSerialRecvWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSerialPortNo)).EndInit();
            this.panelEthernet.ResumeLayout(false);
            this.panelEthernet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownUdpSendDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownUdpRecvWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownEthernetPort)).EndInit();
            this.panelConfigConnectionBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel panelComfigConnectionMain;
        private System.Windows.Forms.Panel panelConfigConnectionTop;
        private System.Windows.Forms.Panel panelSerial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown upDownSerialSendDelayTime;
        private System.Windows.Forms.Label labelSerialSendDelay;
        private System.Windows.Forms.NumericUpDown upDownSerialRecvWaitTime;
        private System.Windows.Forms.Label labelSerialRecvWait;
        private System.Windows.Forms.Label labelStaticComPortNo;
        private System.Windows.Forms.Label labelStaticSerialBaudrate;
        private System.Windows.Forms.NumericUpDown upDownSerialPortNo;
        private MetroFramework.Controls.MetroComboBox comboSerialBaudrate;
        private System.Windows.Forms.Panel panelEthernet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.NumericUpDown upDownUdpSendDelayTime;
        private System.Windows.Forms.Label labelUdpSendDelay;
        private System.Windows.Forms.NumericUpDown upDownUdpRecvWaitTime;
        private System.Windows.Forms.Label labelUdpRecvWait;
        private System.Windows.Forms.Label labelStaticEthernetAddr;
        private System.Windows.Forms.Label labelStaticIpPoint3;
        private System.Windows.Forms.TextBox textBoxEthernetAddr3;
        private System.Windows.Forms.Label labelStaticIpPoint2;
        private System.Windows.Forms.NumericUpDown upDownEthernetPort;
        private System.Windows.Forms.Label labelStaticIpPoint1;
        private System.Windows.Forms.Label labelEthernetPort;
        private System.Windows.Forms.TextBox textBoxEthernetAddr2;
        private System.Windows.Forms.TextBox textBoxEthernetAddr1;
        private MetroFramework.Controls.MetroComboBox comboComType;
        private System.Windows.Forms.Label labelStaticComType;
        private System.Windows.Forms.TableLayoutPanel panelConfigConnectionBottom;
        private MetroFramework.Controls.MetroTile buttonConfigConnectionBack;
        private MetroFramework.Controls.MetroTile buttonConfigConnectionNext;
        private System.Windows.Forms.TextBox textBoxEthernetAddr4;
    }
}
