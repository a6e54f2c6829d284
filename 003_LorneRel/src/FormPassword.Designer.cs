namespace LorneRel
{
    partial class FormPassword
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
            this.gridPassword = new MetroFramework.Controls.MetroGrid();
            this.columnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLockStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonLock = new MetroFramework.Controls.MetroButton();
            this.buttonUnlock = new MetroFramework.Controls.MetroButton();
            this.buttonClose = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPassword
            // 
            this.gridPassword.AllowUserToAddRows = false;
            this.gridPassword.AllowUserToDeleteRows = false;
            this.gridPassword.AllowUserToResizeRows = false;
            this.gridPassword.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnType,
            this.columnLockStatus});
            this.gridPassword.Location = new System.Drawing.Point(16, 16);
            this.gridPassword.MultiSelect = false;
            this.gridPassword.Name = "gridPassword";
            this.gridPassword.ReadOnly = true;
            this.gridPassword.RowHeadersVisible = false;
            this.gridPassword.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPassword.Size = new System.Drawing.Size(262, 76);
            this.gridPassword.TabIndex = 0;
            // 
            // columnType
            // 
            this.columnType.DataPropertyName = "Type";
            this.columnType.HeaderText = "Password";
            this.columnType.Name = "columnType";
            this.columnType.Width = 120;
            // 
            // columnLockStatus
            // 
            this.columnLockStatus.DataPropertyName = "LockStatus";
            this.columnLockStatus.HeaderText = "Status";
            this.columnLockStatus.Name = "columnLockStatus";
            this.columnLockStatus.Width = 120;
            // 
            // buttonLock
            // 
            this.buttonLock.Location = new System.Drawing.Point(290, 16);
            this.buttonLock.Name = "buttonLock";
            this.buttonLock.Size = new System.Drawing.Size(80, 25);
            this.buttonLock.TabIndex = 1;
            this.buttonLock.Text = "Lock";
            this.buttonLock.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonLock.UseSelectable = true;
            this.buttonLock.Click += new System.EventHandler(this.buttonLock_Click);
            // 
            // buttonUnlock
            // 
            this.buttonUnlock.Location = new System.Drawing.Point(290, 47);
            this.buttonUnlock.Name = "buttonUnlock";
            this.buttonUnlock.Size = new System.Drawing.Size(80, 25);
            this.buttonUnlock.TabIndex = 2;
            this.buttonUnlock.Text = "Unlock";
            this.buttonUnlock.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonUnlock.UseSelectable = true;
            this.buttonUnlock.Click += new System.EventHandler(this.buttonUnlock_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(290, 104);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonClose.UseSelectable = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormPassword
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(386, 144);
            this.Controls.Add(this.gridPassword);
            this.Controls.Add(this.buttonLock);
            this.Controls.Add(this.buttonUnlock);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPassword";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Controller password";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.Load += new System.EventHandler(this.FormPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPassword)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroGrid gridPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLockStatus;
        private MetroFramework.Controls.MetroButton buttonLock;
        private MetroFramework.Controls.MetroButton buttonUnlock;
        private MetroFramework.Controls.MetroButton buttonClose;
    }
}
