namespace LorneRel
{
    partial class FormProfile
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
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartProfile = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripProfile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerTest = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.checkBoxActPos = new System.Windows.Forms.CheckBox();
            this.checkBoxCmdPos = new System.Windows.Forms.CheckBox();
            this.comboBoxOutput = new System.Windows.Forms.ComboBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.buttonStop = new System.Windows.Forms.Button();
            this.comboBoxAxis = new System.Windows.Forms.ComboBox();
            this.labelAxis = new System.Windows.Forms.Label();
            this.labelSamplingTimeUnit = new System.Windows.Forms.Label();
            this.labelSamplimgTime = new System.Windows.Forms.Label();
            this.numericUpDownSamplingTime = new System.Windows.Forms.NumericUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.printDialogProfile = new System.Windows.Forms.PrintDialog();
            this.printDocumentProfile = new System.Drawing.Printing.PrintDocument();
            this.visualStudioToolStripExtender = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
            this.toolTipProfile = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripExProfile = new ToolStripEx();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrinter = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.chartProfile)).BeginInit();
            this.contextMenuStripProfile.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamplingTime)).BeginInit();
            this.toolStripExProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartProfile
            // 
            chartArea1.AxisX.LabelStyle.Format = "0";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            chartArea1.AxisX.Title = "Time";
            chartArea1.AxisY.LabelStyle.Format = "0.000";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            chartArea1.AxisY.Title = "Position";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(94)))), ((int)(((byte)(48)))));
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY2.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            chartArea1.AxisY2.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated90;
            chartArea1.AxisY2.Title = "Output";
            chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Arial", 9F);
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(94)))), ((int)(((byte)(48)))));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.chartProfile.ChartAreas.Add(chartArea1);
            this.chartProfile.ContextMenuStrip = this.contextMenuStripProfile;
            this.chartProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.Name = "Legend1";
            this.chartProfile.Legends.Add(legend1);
            this.chartProfile.Location = new System.Drawing.Point(4, 5);
            this.chartProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartProfile.Name = "chartProfile";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Cmd.Pos";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Act.Pos";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.Name = "Output";
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chartProfile.Series.Add(series1);
            this.chartProfile.Series.Add(series2);
            this.chartProfile.Series.Add(series3);
            this.chartProfile.Size = new System.Drawing.Size(800, 371);
            this.chartProfile.TabIndex = 0;
            this.chartProfile.Text = "chart1";
            this.chartProfile.FormatNumber += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.FormatNumberEventArgs>(this.chartProfile_FormatNumber);
            this.chartProfile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartProfile_MouseDown);
            this.chartProfile.MouseLeave += new System.EventHandler(this.chartProfile_MouseLeave);
            this.chartProfile.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartProfile_MouseMove);
            this.chartProfile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartProfile_MouseUp);
            // 
            // contextMenuStripProfile
            // 
            this.contextMenuStripProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStripProfile.Name = "contextMenuStrip1";
            this.contextMenuStripProfile.Size = new System.Drawing.Size(140, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.copyToolStripMenuItem.Text = "Copy Image";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // timerTest
            // 
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelSetting, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.chartProfile, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(808, 462);
            this.tableLayoutPanelMain.TabIndex = 3;
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.labelStatus);
            this.panelSetting.Controls.Add(this.progressBarStatus);
            this.panelSetting.Controls.Add(this.checkBoxActPos);
            this.panelSetting.Controls.Add(this.checkBoxCmdPos);
            this.panelSetting.Controls.Add(this.comboBoxOutput);
            this.panelSetting.Controls.Add(this.labelOutput);
            this.panelSetting.Controls.Add(this.buttonStop);
            this.panelSetting.Controls.Add(this.comboBoxAxis);
            this.panelSetting.Controls.Add(this.labelAxis);
            this.panelSetting.Controls.Add(this.labelSamplingTimeUnit);
            this.panelSetting.Controls.Add(this.labelSamplimgTime);
            this.panelSetting.Controls.Add(this.numericUpDownSamplingTime);
            this.panelSetting.Controls.Add(this.buttonStart);
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSetting.Location = new System.Drawing.Point(4, 385);
            this.panelSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(800, 72);
            this.panelSetting.TabIndex = 4;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.ForeColor = System.Drawing.Color.White;
            this.labelStatus.Location = new System.Drawing.Point(516, 5);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(69, 15);
            this.labelStatus.TabIndex = 15;
            this.labelStatus.Text = "labelStatus";
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Location = new System.Drawing.Point(519, 24);
            this.progressBarStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(264, 41);
            this.progressBarStatus.TabIndex = 14;
            // 
            // checkBoxActPos
            // 
            this.checkBoxActPos.AutoCheck = false;
            this.checkBoxActPos.AutoSize = true;
            this.checkBoxActPos.Checked = true;
            this.checkBoxActPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActPos.ForeColor = System.Drawing.Color.White;
            this.checkBoxActPos.Location = new System.Drawing.Point(18, 46);
            this.checkBoxActPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxActPos.Name = "checkBoxActPos";
            this.checkBoxActPos.Size = new System.Drawing.Size(67, 19);
            this.checkBoxActPos.TabIndex = 13;
            this.checkBoxActPos.Text = "Act.Pos";
            this.checkBoxActPos.UseVisualStyleBackColor = true;
            this.checkBoxActPos.Click += new System.EventHandler(this.checkBoxActPos_Click);
            // 
            // checkBoxCmdPos
            // 
            this.checkBoxCmdPos.AutoCheck = false;
            this.checkBoxCmdPos.AutoSize = true;
            this.checkBoxCmdPos.Checked = true;
            this.checkBoxCmdPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCmdPos.ForeColor = System.Drawing.Color.White;
            this.checkBoxCmdPos.Location = new System.Drawing.Point(18, 15);
            this.checkBoxCmdPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxCmdPos.Name = "checkBoxCmdPos";
            this.checkBoxCmdPos.Size = new System.Drawing.Size(78, 19);
            this.checkBoxCmdPos.TabIndex = 12;
            this.checkBoxCmdPos.Text = "Cmd.Pos";
            this.checkBoxCmdPos.UseVisualStyleBackColor = true;
            this.checkBoxCmdPos.Click += new System.EventHandler(this.checkBoxCmdPos_Click);
            // 
            // comboBoxOutput
            // 
            this.comboBoxOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.comboBoxOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxOutput.ForeColor = System.Drawing.Color.White;
            this.comboBoxOutput.FormattingEnabled = true;
            this.comboBoxOutput.Location = new System.Drawing.Point(109, 40);
            this.comboBoxOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxOutput.Name = "comboBoxOutput";
            this.comboBoxOutput.Size = new System.Drawing.Size(76, 23);
            this.comboBoxOutput.TabIndex = 11;
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.ForeColor = System.Drawing.Color.White;
            this.labelOutput.Location = new System.Drawing.Point(120, 16);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(43, 15);
            this.labelOutput.TabIndex = 10;
            this.labelOutput.Text = "Output";
            // 
            // buttonStop
            // 
            this.buttonStop.ForeColor = System.Drawing.Color.White;
            this.buttonStop.Location = new System.Drawing.Point(434, 19);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(55, 48);
            this.buttonStop.TabIndex = 9;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // comboBoxAxis
            // 
            this.comboBoxAxis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.comboBoxAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAxis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxAxis.ForeColor = System.Drawing.Color.White;
            this.comboBoxAxis.FormattingEnabled = true;
            this.comboBoxAxis.Location = new System.Drawing.Point(197, 40);
            this.comboBoxAxis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxAxis.Name = "comboBoxAxis";
            this.comboBoxAxis.Size = new System.Drawing.Size(51, 23);
            this.comboBoxAxis.TabIndex = 8;
            // 
            // labelAxis
            // 
            this.labelAxis.AutoSize = true;
            this.labelAxis.ForeColor = System.Drawing.Color.White;
            this.labelAxis.Location = new System.Drawing.Point(207, 16);
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.Size = new System.Drawing.Size(29, 15);
            this.labelAxis.TabIndex = 7;
            this.labelAxis.Text = "Axis";
            // 
            // labelSamplingTimeUnit
            // 
            this.labelSamplingTimeUnit.AutoSize = true;
            this.labelSamplingTimeUnit.ForeColor = System.Drawing.Color.White;
            this.labelSamplingTimeUnit.Location = new System.Drawing.Point(321, 43);
            this.labelSamplingTimeUnit.Name = "labelSamplingTimeUnit";
            this.labelSamplingTimeUnit.Size = new System.Drawing.Size(25, 15);
            this.labelSamplingTimeUnit.TabIndex = 5;
            this.labelSamplingTimeUnit.Text = "ms";
            // 
            // labelSamplimgTime
            // 
            this.labelSamplimgTime.AutoSize = true;
            this.labelSamplimgTime.ForeColor = System.Drawing.Color.White;
            this.labelSamplimgTime.Location = new System.Drawing.Point(289, 17);
            this.labelSamplimgTime.Name = "labelSamplimgTime";
            this.labelSamplimgTime.Size = new System.Drawing.Size(35, 15);
            this.labelSamplimgTime.TabIndex = 4;
            this.labelSamplimgTime.Text = "Time";
            // 
            // numericUpDownSamplingTime
            // 
            this.numericUpDownSamplingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.numericUpDownSamplingTime.ForeColor = System.Drawing.Color.White;
            this.numericUpDownSamplingTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSamplingTime.Location = new System.Drawing.Point(273, 40);
            this.numericUpDownSamplingTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDownSamplingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSamplingTime.Name = "numericUpDownSamplingTime";
            this.numericUpDownSamplingTime.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownSamplingTime.TabIndex = 3;
            this.numericUpDownSamplingTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // buttonStart
            // 
            this.buttonStart.ForeColor = System.Drawing.Color.White;
            this.buttonStart.Location = new System.Drawing.Point(360, 19);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(55, 48);
            this.buttonStart.TabIndex = 2;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // printDialogProfile
            // 
            this.printDialogProfile.UseEXDialog = true;
            // 
            // visualStudioToolStripExtender
            // 
            this.visualStudioToolStripExtender.DefaultRenderer = null;
            // 
            // toolTipProfile
            // 
            this.toolTipProfile.AutomaticDelay = 3000;
            this.toolTipProfile.ShowAlways = true;
            // 
            // toolStripExProfile
            // 
            this.toolStripExProfile.ClickThrough = false;
            this.toolStripExProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonPrinter});
            this.toolStripExProfile.Location = new System.Drawing.Point(0, 0);
            this.toolStripExProfile.Name = "toolStripExProfile";
            this.toolStripExProfile.Size = new System.Drawing.Size(808, 25);
            this.toolStripExProfile.TabIndex = 4;
            this.toolStripExProfile.Text = "toolStripEx1";
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Image = global::LorneRel.Properties.Resources.Open_16x16;
            this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpen.Text = "Open File";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Image = global::LorneRel.Properties.Resources.Save32Px;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(67, 22);
            this.toolStripButtonSave.Text = "Save as";
            this.toolStripButtonSave.ToolTipText = "Save as";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonPrinter
            // 
            this.toolStripButtonPrinter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrinter.Image = global::LorneRel.Properties.Resources.Print_16x16;
            this.toolStripButtonPrinter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrinter.Name = "toolStripButtonPrinter";
            this.toolStripButtonPrinter.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrinter.Text = "toolStripButtonPrint";
            this.toolStripButtonPrinter.ToolTipText = "Print";
            this.toolStripButtonPrinter.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // FormProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.ClientSize = new System.Drawing.Size(808, 487);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.toolStripExProfile);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormProfile";
            this.Text = "Motion Profile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProfile_FormClosing);
            this.Load += new System.EventHandler(this.FormProfile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartProfile)).EndInit();
            this.contextMenuStripProfile.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamplingTime)).EndInit();
            this.toolStripExProfile.ResumeLayout(false);
            this.toolStripExProfile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
