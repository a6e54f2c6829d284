using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorneRel
{
    public partial class FormMemoryExplorer
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(FormMemoryExplorer));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            panelMain = new TableLayoutPanel();
            buttonUnit = new Button();
            dataGridViewMemory = new DataGridView();
            columnNo = new DataGridViewTextBoxColumn();
            ColumnAddress = new DataGridViewTextBoxColumn();
            ColumnHex = new DataGridViewTextBoxColumn();
            ColumnDecimal = new DataGridViewTextBoxColumn();
            ColumnFloat = new DataGridViewTextBoxColumn();
            groupBoxAddress = new GroupBox();
            buttonAddress = new Button();
            comboBoxAddress = new ComboBox();
            groupBoxWrite = new GroupBox();
            textBoxWriteData = new TextBox();
            labelData = new Label();
            radioButtonDecimal = new RadioButton();
            radioButtonHex = new RadioButton();
            labelAddress = new Label();
            buttonWrite = new Button();
            comboBoxWriteAddress = new ComboBox();
            gridScrollBar = new VScrollBar();
            timerUpdateGrid = new Timer(components);
            timerCommunication = new Timer(components);
            panelMain.SuspendLayout();
            ((ISupportInitialize)dataGridViewMemory).BeginInit();
            groupBoxAddress.SuspendLayout();
            groupBoxWrite.SuspendLayout();
            SuspendLayout();
            //
            // panelMain
            //
            panelMain.BackColor = Color.FromArgb(70, 70, 70);
            resources.ApplyResources(panelMain, "panelMain");
            panelMain.Controls.Add(buttonUnit, 0, 0);
            panelMain.Controls.Add(dataGridViewMemory, 0, 1);
            panelMain.Controls.Add(groupBoxAddress, 2, 1);
            panelMain.Controls.Add(groupBoxWrite, 2, 2);
            panelMain.Controls.Add(gridScrollBar, 1, 1);
            panelMain.Name = "panelMain";
            //
            // buttonUnit
            //
            buttonUnit.BackColor = Color.FromArgb(110, 110, 110);
            buttonUnit.ForeColor = Color.White;
            resources.ApplyResources(buttonUnit, "buttonUnit");
            buttonUnit.Name = "buttonUnit";
            buttonUnit.UseVisualStyleBackColor = false;
            buttonUnit.Click += buttonUnit_Click;
            //
            // dataGridViewMemory
            //
            dataGridViewMemory.AllowUserToAddRows = false;
            dataGridViewMemory.AllowUserToDeleteRows = false;
            dataGridViewMemory.BackgroundColor = Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewMemory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewMemory.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewMemory.Columns.AddRange(columnNo, ColumnAddress, ColumnHex, ColumnDecimal,
                ColumnFloat);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(70, 70, 70);
            dataGridViewCellStyle2.Font = new Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewMemory.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(dataGridViewMemory, "dataGridViewMemory");
            dataGridViewMemory.Name = "dataGridViewMemory";
            dataGridViewMemory.RowHeadersVisible = false;
            panelMain.SetRowSpan(dataGridViewMemory, 3);
            dataGridViewMemory.RowTemplate.Height = 23;
            dataGridViewMemory.DataBindingComplete += dataGridViewMemory_DataBindingComplete;
            //
            // columnNo
            //
            columnNo.DataPropertyName = "No";
            resources.ApplyResources(columnNo, "columnNo");
            columnNo.Name = "columnNo";
            columnNo.ReadOnly = true;
            //
            // ColumnAddress
            //
            ColumnAddress.DataPropertyName = "Address";
            resources.ApplyResources(ColumnAddress, "ColumnAddress");
            ColumnAddress.Name = "ColumnAddress";
            ColumnAddress.ReadOnly = true;
            ColumnAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // ColumnHex
            //
            ColumnHex.DataPropertyName = "HexVal";
            resources.ApplyResources(ColumnHex, "ColumnHex");
            ColumnHex.Name = "ColumnHex";
            ColumnHex.ReadOnly = true;
            ColumnHex.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // ColumnDecimal
            //
            ColumnDecimal.DataPropertyName = "DecVal";
            resources.ApplyResources(ColumnDecimal, "ColumnDecimal");
            ColumnDecimal.Name = "ColumnDecimal";
            ColumnDecimal.ReadOnly = true;
            ColumnDecimal.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // ColumnFloat
            //
            ColumnFloat.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColumnFloat.DataPropertyName = "FloatVal";
            resources.ApplyResources(ColumnFloat, "ColumnFloat");
            ColumnFloat.Name = "ColumnFloat";
            ColumnFloat.ReadOnly = true;
            ColumnFloat.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // groupBoxAddress
            //
            groupBoxAddress.Controls.Add(buttonAddress);
            groupBoxAddress.Controls.Add(comboBoxAddress);
            resources.ApplyResources(groupBoxAddress, "groupBoxAddress");
            groupBoxAddress.ForeColor = Color.White;
            groupBoxAddress.Name = "groupBoxAddress";
            groupBoxAddress.TabStop = false;
            //
            // buttonAddress
            //
            resources.ApplyResources(buttonAddress, "buttonAddress");
            buttonAddress.Name = "buttonAddress";
            buttonAddress.UseVisualStyleBackColor = false;
            buttonAddress.Click += buttonAddress_Click;
            //
            // comboBoxAddress
            //
            comboBoxAddress.FormatString = "X";
            comboBoxAddress.FormattingEnabled = true;
            resources.ApplyResources(comboBoxAddress, "comboBoxAddress");
            comboBoxAddress.Name = "comboBoxAddress";
            comboBoxAddress.Sorted = true;
            //
            // groupBoxWrite
            //
            groupBoxWrite.Controls.Add(textBoxWriteData);
            groupBoxWrite.Controls.Add(labelData);
            groupBoxWrite.Controls.Add(radioButtonDecimal);
            groupBoxWrite.Controls.Add(radioButtonHex);
            groupBoxWrite.Controls.Add(labelAddress);
            groupBoxWrite.Controls.Add(buttonWrite);
            groupBoxWrite.Controls.Add(comboBoxWriteAddress);
            resources.ApplyResources(groupBoxWrite, "groupBoxWrite");
            groupBoxWrite.ForeColor = Color.White;
            groupBoxWrite.Name = "groupBoxWrite";
            groupBoxWrite.TabStop = false;
            //
            // textBoxWriteData
            //
            resources.ApplyResources(textBoxWriteData, "textBoxWriteData");
            textBoxWriteData.Name = "textBoxWriteData";
            //
            // labelData
            //
            resources.ApplyResources(labelData, "labelData");
            labelData.Name = "labelData";
            //
            // radioButtonDecimal
            //
            resources.ApplyResources(radioButtonDecimal, "radioButtonDecimal");
            radioButtonDecimal.Name = "radioButtonDecimal";
            radioButtonDecimal.UseVisualStyleBackColor = true;
            //
            // radioButtonHex
            //
            resources.ApplyResources(radioButtonHex, "radioButtonHex");
            radioButtonHex.Checked = true;
            radioButtonHex.Name = "radioButtonHex";
            radioButtonHex.TabStop = true;
            radioButtonHex.UseVisualStyleBackColor = true;
            //
            // labelAddress
            //
            resources.ApplyResources(labelAddress, "labelAddress");
            labelAddress.Name = "labelAddress";
            //
            // buttonWrite
            //
            resources.ApplyResources(buttonWrite, "buttonWrite");
            buttonWrite.Name = "buttonWrite";
            buttonWrite.UseVisualStyleBackColor = false;
            buttonWrite.Click += buttonWrite_Click;
            //
            // comboBoxWriteAddress
            //
            comboBoxWriteAddress.FormatString = "X";
            comboBoxWriteAddress.FormattingEnabled = true;
            resources.ApplyResources(comboBoxWriteAddress, "comboBoxWriteAddress");
            comboBoxWriteAddress.Name = "comboBoxWriteAddress";
            //
            // gridScrollBar
            //
            resources.ApplyResources(gridScrollBar, "gridScrollBar");
            gridScrollBar.Name = "gridScrollBar";
            panelMain.SetRowSpan(gridScrollBar, 3);
            gridScrollBar.ValueChanged += gridScrollBar_ValueChanged;
            //
            // timerUpdateGrid
            //
            timerUpdateGrid.Tick += timerUpdateGrid_Tick;
            //
            // timerCommunication
            //
            timerCommunication.Tick += timerCommunication_Tick;
            //
            // FormMemoryExplorer
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(panelMain);
            Name = "FormMemoryExplorer";
            Load += FormMemoryExplorer_Load;
            panelMain.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewMemory).EndInit();
            groupBoxAddress.ResumeLayout(false);
            groupBoxWrite.ResumeLayout(false);
            groupBoxWrite.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel panelMain;
        private DataGridView dataGridViewMemory;
        private Button buttonUnit;
        private GroupBox groupBoxAddress;
        private Button buttonAddress;
        private ComboBox comboBoxAddress;
        private GroupBox groupBoxWrite;
        private TextBox textBoxWriteData;
        private Label labelData;
        private RadioButton radioButtonDecimal;
        private RadioButton radioButtonHex;
        private Label labelAddress;
        private Button buttonWrite;
        private ComboBox comboBoxWriteAddress;
        private VScrollBar gridScrollBar;
        private DataGridViewTextBoxColumn columnNo;
        private DataGridViewTextBoxColumn ColumnAddress;
        private DataGridViewTextBoxColumn ColumnHex;
        private DataGridViewTextBoxColumn ColumnDecimal;
        private DataGridViewTextBoxColumn ColumnFloat;
        private Timer timerUpdateGrid;
        private Timer timerCommunication;
    }
}
