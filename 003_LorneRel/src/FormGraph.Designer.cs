namespace LorneRel
{
    partial class FormGraph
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chartGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolStripGraph = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxChannel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.panelValue = new System.Windows.Forms.Panel();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateGraph = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chartGraph)).BeginInit();
            this.toolStripGraph.SuspendLayout();
            this.panelValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartGraph
            // 
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.chartGraph.ChartAreas.Add(chartArea1);
            this.chartGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.Name = "Legend1";
            this.chartGraph.Legends.Add(legend1);
            this.chartGraph.Location = new System.Drawing.Point(0, 25);
            this.chartGraph.Name = "chartGraph";
            this.chartGraph.Size = new System.Drawing.Size(640, 335);
            this.chartGraph.TabIndex = 1;
            this.chartGraph.Text = "chartGraph";
            // 
            // toolStripGraph
            // 
            this.toolStripGraph.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxChannel,
            this.toolStripButtonStart,
            this.toolStripButtonStop});
            this.toolStripGraph.Location = new System.Drawing.Point(0, 0);
            this.toolStripGraph.Name = "toolStripGraph";
            this.toolStripGraph.Size = new System.Drawing.Size(640, 25);
            this.toolStripGraph.TabIndex = 0;
            // 
            // toolStripComboBoxChannel
            // 
            this.toolStripComboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxChannel.Name = "toolStripComboBoxChannel";
            this.toolStripComboBoxChannel.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.Image = global::LorneRel.Properties.Resources.Play_16x16;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Text = "Start";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Text = "Stop";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // panelValue
            // 
            this.panelValue.Controls.Add(this.textBoxValue);
            this.panelValue.Controls.Add(this.buttonSet);
            this.panelValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelValue.Location = new System.Drawing.Point(0, 330);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new System.Drawing.Size(640, 30);
            this.panelValue.TabIndex = 2;
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(4, 4);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(80, 21);
            this.textBoxValue.TabIndex = 0;
            // 
            // buttonSet
            // 
            this.buttonSet.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSet.Location = new System.Drawing.Point(90, 2);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(60, 25);
            this.buttonSet.TabIndex = 1;
            this.buttonSet.Text = "Set";
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // timerCommunication
            // 
            this.timerCommunication.Interval = 30;
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // timerUpdateGraph
            // 
            this.timerUpdateGraph.Tick += new System.EventHandler(this.timerUpdateGraph_Tick);
            // 
            // FormGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.chartGraph);
            this.Controls.Add(this.panelValue);
            this.Controls.Add(this.toolStripGraph);
            this.Name = "FormGraph";
            this.Text = "Graph";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGraph_FormClosing);
            this.Load += new System.EventHandler(this.FormGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartGraph)).EndInit();
            this.toolStripGraph.ResumeLayout(false);
            this.toolStripGraph.PerformLayout();
            this.panelValue.ResumeLayout(false);
            this.panelValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chartGraph;
        private System.Windows.Forms.ToolStrip toolStripGraph;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxChannel;
        private System.Windows.Forms.ToolStripButton toolStripButtonStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.Panel panelValue;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Timer timerCommunication;
        private System.Windows.Forms.Timer timerUpdateGraph;
    }
}
