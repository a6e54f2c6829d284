namespace LorneRel
{
    partial class FormProgramAttribute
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
            this.gridProgram = new MetroFramework.Controls.MetroGrid();
            this.columnSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonChange = new MetroFramework.Controls.MetroButton();
            this.buttonClose = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridProgram)).BeginInit();
            this.SuspendLayout();
            // 
            // gridProgram
            // 
            this.gridProgram.AllowUserToAddRows = false;
            this.gridProgram.AllowUserToDeleteRows = false;
            this.gridProgram.AllowUserToResizeRows = false;
            this.gridProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridProgram.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSelect,
            this.columnNo,
            this.columnComment,
            this.columnStatus});
            this.gridProgram.Location = new System.Drawing.Point(16, 16);
            this.gridProgram.Name = "gridProgram";
            this.gridProgram.RowHeadersVisible = false;
            this.gridProgram.Size = new System.Drawing.Size(398, 260);
            this.gridProgram.TabIndex = 0;
            // 
            // columnSelect
            // 
            this.columnSelect.HeaderText = "";
            this.columnSelect.Name = "columnSelect";
            this.columnSelect.Width = 30;
            // 
            // columnNo
            // 
            this.columnNo.HeaderText = "No";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.Width = 60;
            // 
            // columnComment
            // 
            this.columnComment.HeaderText = "Comment";
            this.columnComment.Name = "columnComment";
            this.columnComment.ReadOnly = true;
            this.columnComment.Width = 180;
            // 
            // columnStatus
            // 
            this.columnStatus.HeaderText = "Status";
            this.columnStatus.Name = "columnStatus";
            this.columnStatus.ReadOnly = true;
            this.columnStatus.Width = 100;
            // 
            // buttonChange
            // 
            this.buttonChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChange.Location = new System.Drawing.Point(218, 286);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(115, 25);
            this.buttonChange.TabIndex = 1;
            this.buttonChange.Text = "Lock / Unlock";
            this.buttonChange.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonChange.UseSelectable = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(339, 286);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonClose.UseSelectable = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormProgramAttribute
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(430, 326);
            this.Controls.Add(this.gridProgram);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "FormProgramAttribute";
            this.ShowInTaskbar = false;
            this.Text = "Program Lock";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.Load += new System.EventHandler(this.FormProgramAttribute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridProgram)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroGrid gridProgram;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStatus;
        private MetroFramework.Controls.MetroButton buttonChange;
        private MetroFramework.Controls.MetroButton buttonClose;
    }
}
