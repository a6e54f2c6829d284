namespace LorneRel
{
    partial class FormChannelProgram
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannelProgram));
            this.panelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxRunLine = new System.Windows.Forms.TextBox();
            this.LabelRunLine = new System.Windows.Forms.Label();
            this.textBoxProgNo = new System.Windows.Forms.TextBox();
            this.labelProgNo = new System.Windows.Forms.Label();
            this.listBoxProgramText = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.labelCommandVelocity = new System.Windows.Forms.Label();
            this.timerUpdateLine = new System.Windows.Forms.Timer(this.components);
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.panelStatus, 0, 0);
            this.panelMain.Controls.Add(this.listBoxProgramText, 0, 1);
            this.panelMain.Controls.Add(this.panel1, 0, 3);
            this.panelMain.Controls.Add(this.labelCommandVelocity, 0, 2);
            this.panelMain.Name = "panelMain";
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.Gray;
            this.panelStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Controls.Add(this.textBoxRunLine);
            this.panelStatus.Controls.Add(this.LabelRunLine);
            this.panelStatus.Controls.Add(this.textBoxProgNo);
            this.panelStatus.Controls.Add(this.labelProgNo);
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Name = "panelStatus";
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // textBoxRunLine
            // 
            this.textBoxRunLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxRunLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRunLine.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxRunLine, "textBoxRunLine");
            this.textBoxRunLine.Name = "textBoxRunLine";
            this.textBoxRunLine.ReadOnly = true;
            // 
            // LabelRunLine
            // 
            resources.ApplyResources(this.LabelRunLine, "LabelRunLine");
            this.LabelRunLine.Name = "LabelRunLine";
            // 
            // textBoxProgNo
            // 
            this.textBoxProgNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxProgNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProgNo.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxProgNo, "textBoxProgNo");
            this.textBoxProgNo.Name = "textBoxProgNo";
            this.textBoxProgNo.ReadOnly = true;
            // 
            // labelProgNo
            // 
            resources.ApplyResources(this.labelProgNo, "labelProgNo");
            this.labelProgNo.Name = "labelProgNo";
            // 
            // listBoxProgramText
            // 
            this.listBoxProgramText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.listBoxProgramText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.listBoxProgramText, "listBoxProgramText");
            this.listBoxProgramText.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxProgramText.ForeColor = System.Drawing.Color.White;
            this.listBoxProgramText.FormattingEnabled = true;
            this.listBoxProgramText.Name = "listBoxProgramText";
            this.listBoxProgramText.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxProgramText_DrawItem);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonStop);
            this.panel1.Controls.Add(this.buttonPause);
            this.panel1.Controls.Add(this.buttonStart);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonStop
            // 
            this.buttonStop.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.ForeColor = System.Drawing.Color.White;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonPause, "buttonPause");
            this.buttonPause.ForeColor = System.Drawing.Color.White;
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.UseVisualStyleBackColor = false;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.ForeColor = System.Drawing.Color.White;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // labelCommandVelocity
            // 
            resources.ApplyResources(this.labelCommandVelocity, "labelCommandVelocity");
            this.labelCommandVelocity.ForeColor = System.Drawing.Color.White;
            this.labelCommandVelocity.Name = "labelCommandVelocity";
            // 
            // timerUpdateLine
            // 
            this.timerUpdateLine.Tick += new System.EventHandler(this.timerUpdateLine_Tick);
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // FormChannelProgram
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelMain);
            this.Name = "FormChannelProgram";
            this.Load += new System.EventHandler(this.FormChannelProgram_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel panelMain;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.TextBox textBoxProgNo;
        private System.Windows.Forms.Label labelProgNo;
        private System.Windows.Forms.TextBox textBoxRunLine;
        private System.Windows.Forms.Label LabelRunLine;
        private System.Windows.Forms.ListBox listBoxProgramText;
        private System.Windows.Forms.Timer timerUpdateLine;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Label labelCommandVelocity;
        private System.Windows.Forms.Timer timerCommunication;
    }
}
