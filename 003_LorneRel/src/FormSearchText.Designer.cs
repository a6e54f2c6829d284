namespace LorneRel
{
    partial class FormSearchText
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
            this.labelFind = new System.Windows.Forms.Label();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.labelReplace = new System.Windows.Forms.Label();
            this.textBoxReplace = new System.Windows.Forms.TextBox();
            this.buttonNext = new MetroFramework.Controls.MetroButton();
            this.buttonReplace = new MetroFramework.Controls.MetroButton();
            this.buttonReplaceAll = new MetroFramework.Controls.MetroButton();
            this.buttonClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // labelFind
            // 
            this.labelFind.AutoSize = true;
            this.labelFind.Location = new System.Drawing.Point(16, 20);
            this.labelFind.Name = "labelFind";
            this.labelFind.Text = "Find";
            // 
            // textBoxFind
            // 
            this.textBoxFind.Location = new System.Drawing.Point(100, 16);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(220, 21);
            this.textBoxFind.TabIndex = 0;
            // 
            // labelReplace
            // 
            this.labelReplace.AutoSize = true;
            this.labelReplace.Location = new System.Drawing.Point(16, 52);
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.Text = "Replace with";
            // 
            // textBoxReplace
            // 
            this.textBoxReplace.Location = new System.Drawing.Point(100, 48);
            this.textBoxReplace.Name = "textBoxReplace";
            this.textBoxReplace.Size = new System.Drawing.Size(220, 21);
            this.textBoxReplace.TabIndex = 1;
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(336, 14);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(96, 25);
            this.buttonNext.TabIndex = 2;
            this.buttonNext.Text = "Find next";
            this.buttonNext.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonNext.UseSelectable = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonReplace
            // 
            this.buttonReplace.Location = new System.Drawing.Point(336, 46);
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.Size = new System.Drawing.Size(96, 25);
            this.buttonReplace.TabIndex = 3;
            this.buttonReplace.Text = "Replace";
            this.buttonReplace.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonReplace.UseSelectable = true;
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // buttonReplaceAll
            // 
            this.buttonReplaceAll.Location = new System.Drawing.Point(336, 78);
            this.buttonReplaceAll.Name = "buttonReplaceAll";
            this.buttonReplaceAll.Size = new System.Drawing.Size(96, 25);
            this.buttonReplaceAll.TabIndex = 4;
            this.buttonReplaceAll.Text = "Replace all";
            this.buttonReplaceAll.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonReplaceAll.UseSelectable = true;
            this.buttonReplaceAll.Click += new System.EventHandler(this.buttonReplaceAll_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(336, 110);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 25);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonClose.UseSelectable = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormSearchText
            // 
            this.AcceptButton = this.buttonNext;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(448, 150);
            this.Controls.Add(this.labelFind);
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.labelReplace);
            this.Controls.Add(this.textBoxReplace);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonReplace);
            this.Controls.Add(this.buttonReplaceAll);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchText";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find / Replace";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFind;
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Label labelReplace;
        private System.Windows.Forms.TextBox textBoxReplace;
        private MetroFramework.Controls.MetroButton buttonNext;
        private MetroFramework.Controls.MetroButton buttonReplace;
        private MetroFramework.Controls.MetroButton buttonReplaceAll;
        private MetroFramework.Controls.MetroButton buttonClose;
    }
}
