namespace LorneRel
{
    partial class FormRwResult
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
            this.listViewResult = new System.Windows.Forms.ListView();
            this.columnItemNo = new System.Windows.Forms.ColumnHeader();
            this.columnContents = new System.Windows.Forms.ColumnHeader();
            this.columnErrorCode = new System.Windows.Forms.ColumnHeader();
            this.buttonOk = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // listViewResult
            // 
            this.listViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnItemNo,
            this.columnContents,
            this.columnErrorCode});
            this.listViewResult.ForeColor = System.Drawing.Color.White;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.Location = new System.Drawing.Point(12, 12);
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.Size = new System.Drawing.Size(476, 240);
            this.listViewResult.TabIndex = 1;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            // 
            // columnItemNo
            // 
            this.columnItemNo.Text = "No";
            this.columnItemNo.Width = 50;
            // 
            // columnContents
            // 
            this.columnContents.Text = "Contents";
            this.columnContents.Width = 320;
            // 
            // columnErrorCode
            // 
            this.columnErrorCode.Text = "Error code";
            this.columnErrorCode.Width = 90;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(413, 262);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonOk.UseSelectable = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormRwResult
            // 
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.listViewResult);
            this.Controls.Add(this.buttonOk);
            this.MinimizeBox = false;
            this.Name = "FormRwResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Failed items";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewResult;
        private System.Windows.Forms.ColumnHeader columnItemNo;
        private System.Windows.Forms.ColumnHeader columnContents;
        private System.Windows.Forms.ColumnHeader columnErrorCode;
        private MetroFramework.Controls.MetroButton buttonOk;
    }
}
