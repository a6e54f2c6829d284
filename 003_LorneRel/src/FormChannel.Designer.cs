namespace LorneRel
{
    partial class FormChannel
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
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeaderChannel = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProgram = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLine = new System.Windows.Forms.ColumnHeader();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listViewChannel
            // 
            this.listViewChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderChannel,
            this.columnHeaderStatus,
            this.columnHeaderProgram,
            this.columnHeaderLine});
            this.listViewChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewChannel.ForeColor = System.Drawing.Color.White;
            this.listViewChannel.FullRowSelect = true;
            this.listViewChannel.HideSelection = false;
            this.listViewChannel.MultiSelect = false;
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(300, 200);
            this.listViewChannel.TabIndex = 0;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            this.listViewChannel.DoubleClick += new System.EventHandler(this.listViewChannel_DoubleClick);
            this.listViewChannel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewChannel_KeyDown);
            // 
            // columnHeaderChannel
            // 
            this.columnHeaderChannel.Text = "Channel";
            this.columnHeaderChannel.Width = 70;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "Status";
            this.columnHeaderStatus.Width = 70;
            // 
            // columnHeaderProgram
            // 
            this.columnHeaderProgram.Text = "Program";
            this.columnHeaderProgram.Width = 70;
            // 
            // columnHeaderLine
            // 
            this.columnHeaderLine.Text = "Line";
            this.columnHeaderLine.Width = 70;
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 500;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // FormChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.listViewChannel);
            this.Name = "FormChannel";
            this.Text = "Channel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChannel_FormClosing);
            this.Load += new System.EventHandler(this.FormChannel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewChannel;
        private System.Windows.Forms.ColumnHeader columnHeaderChannel;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderProgram;
        private System.Windows.Forms.ColumnHeader columnHeaderLine;
        private System.Windows.Forms.Timer timerUpdate;
    }
}
