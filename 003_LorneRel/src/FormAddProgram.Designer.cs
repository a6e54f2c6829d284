namespace LorneRel
{
    partial class FormAddProgram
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddProgram));
            this.metroLabelProgramName = new MetroFramework.Controls.MetroLabel();
            this.textBoxProgNo = new MetroFramework.Controls.MetroTextBox();
            this.labelComment = new MetroFramework.Controls.MetroLabel();
            this.textBoxProgComment = new MetroFramework.Controls.MetroTextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonOk = new MetroFramework.Controls.MetroButton();
            this.metroButtonCancel = new MetroFramework.Controls.MetroButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // metroLabelProgramName
            // 
            resources.ApplyResources(this.metroLabelProgramName, "metroLabelProgramName");
            this.metroLabelProgramName.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabelProgramName.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabelProgramName.Name = "metroLabelProgramName";
            this.metroLabelProgramName.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroLabelProgramName.UseCustomBackColor = true;
            // 
            // textBoxProgNo
            // 
            resources.ApplyResources(this.textBoxProgNo, "textBoxProgNo");
            this.textBoxProgNo.CustomButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
            this.textBoxProgNo.CustomButton.AccessibleName = resources.GetString("resource.AccessibleName");
            this.textBoxProgNo.CustomButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("resource.Anchor")));
            this.textBoxProgNo.CustomButton.AutoSize = ((bool)(resources.GetObject("resource.AutoSize")));
            this.textBoxProgNo.CustomButton.AutoSizeMode = ((System.Windows.Forms.AutoSizeMode)(resources.GetObject("resource.AutoSizeMode")));
            this.textBoxProgNo.CustomButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage")));
            this.textBoxProgNo.CustomButton.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("resource.BackgroundImageLayout")));
            this.textBoxProgNo.CustomButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resource.Dock")));
            this.textBoxProgNo.CustomButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("resource.FlatStyle")));
            this.textBoxProgNo.CustomButton.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.textBoxProgNo.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.textBoxProgNo.CustomButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.ImageAlign")));
            this.textBoxProgNo.CustomButton.ImageIndex = ((int)(resources.GetObject("resource.ImageIndex")));
            this.textBoxProgNo.CustomButton.ImageKey = resources.GetString("resource.ImageKey");
            this.textBoxProgNo.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.textBoxProgNo.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.textBoxProgNo.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
            this.textBoxProgNo.CustomButton.MaximumSize = ((System.Drawing.Size)(resources.GetObject("resource.MaximumSize")));
            this.textBoxProgNo.CustomButton.Name = "";
            this.textBoxProgNo.CustomButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("resource.RightToLeft")));
            this.textBoxProgNo.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.textBoxProgNo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxProgNo.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.textBoxProgNo.CustomButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlign")));
            this.textBoxProgNo.CustomButton.TextImageRelation = ((System.Windows.Forms.TextImageRelation)(resources.GetObject("resource.TextImageRelation")));
            this.textBoxProgNo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxProgNo.CustomButton.UseSelectable = true;
            this.textBoxProgNo.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            this.textBoxProgNo.Lines = new string[0];
            this.textBoxProgNo.MaxLength = 32767;
            this.textBoxProgNo.Name = "textBoxProgNo";
            this.textBoxProgNo.PasswordChar = '\0';
            this.textBoxProgNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxProgNo.SelectedText = "";
            this.textBoxProgNo.SelectionLength = 0;
            this.textBoxProgNo.SelectionStart = 0;
            this.textBoxProgNo.ShortcutsEnabled = true;
            this.textBoxProgNo.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.textBoxProgNo.UseSelectable = true;
            this.textBoxProgNo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxProgNo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxProgNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxProgNo_KeyDown);
            this.textBoxProgNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProgNo_KeyPress);
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.labelComment.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.labelComment.Name = "labelComment";
            this.labelComment.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.labelComment.UseCustomBackColor = true;
            // 
            // textBoxProgComment
            // 
            resources.ApplyResources(this.textBoxProgComment, "textBoxProgComment");
            this.textBoxProgComment.CustomButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription1");
            this.textBoxProgComment.CustomButton.AccessibleName = resources.GetString("resource.AccessibleName1");
            this.textBoxProgComment.CustomButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("resource.Anchor1")));
            this.textBoxProgComment.CustomButton.AutoSize = ((bool)(resources.GetObject("resource.AutoSize1")));
            this.textBoxProgComment.CustomButton.AutoSizeMode = ((System.Windows.Forms.AutoSizeMode)(resources.GetObject("resource.AutoSizeMode1")));
            this.textBoxProgComment.CustomButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage1")));
            this.textBoxProgComment.CustomButton.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("resource.BackgroundImageLayout1")));
            this.textBoxProgComment.CustomButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resource.Dock1")));
            this.textBoxProgComment.CustomButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("resource.FlatStyle1")));
            this.textBoxProgComment.CustomButton.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.textBoxProgComment.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.textBoxProgComment.CustomButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.ImageAlign1")));
            this.textBoxProgComment.CustomButton.ImageIndex = ((int)(resources.GetObject("resource.ImageIndex1")));
            this.textBoxProgComment.CustomButton.ImageKey = resources.GetString("resource.ImageKey1");
            this.textBoxProgComment.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode1")));
            this.textBoxProgComment.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location1")));
            this.textBoxProgComment.CustomButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
            this.textBoxProgComment.CustomButton.MaximumSize = ((System.Drawing.Size)(resources.GetObject("resource.MaximumSize1")));
            this.textBoxProgComment.CustomButton.Name = "";
            this.textBoxProgComment.CustomButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("resource.RightToLeft1")));
            this.textBoxProgComment.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size1")));
            this.textBoxProgComment.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxProgComment.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.textBoxProgComment.CustomButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.TextAlign1")));
            this.textBoxProgComment.CustomButton.TextImageRelation = ((System.Windows.Forms.TextImageRelation)(resources.GetObject("resource.TextImageRelation1")));
            this.textBoxProgComment.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxProgComment.CustomButton.UseSelectable = true;
            this.textBoxProgComment.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible1")));
            this.textBoxProgComment.Lines = new string[0];
            this.textBoxProgComment.MaxLength = 32767;
            this.textBoxProgComment.Name = "textBoxProgComment";
            this.textBoxProgComment.PasswordChar = '\0';
            this.textBoxProgComment.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxProgComment.SelectedText = "";
            this.textBoxProgComment.SelectionLength = 0;
            this.textBoxProgComment.SelectionStart = 0;
            this.textBoxProgComment.ShortcutsEnabled = true;
            this.textBoxProgComment.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.textBoxProgComment.UseSelectable = true;
            this.textBoxProgComment.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxProgComment.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxProgComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProgComment_KeyPress);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.labelTitle.Name = "labelTitle";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.buttonOk.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.buttonOk.UseCustomBackColor = true;
            this.buttonOk.UseSelectable = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // metroButtonCancel
            // 
            resources.ApplyResources(this.metroButtonCancel, "metroButtonCancel");
            this.metroButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.metroButtonCancel.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.metroButtonCancel.Name = "metroButtonCancel";
            this.metroButtonCancel.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroButtonCancel.UseCustomBackColor = true;
            this.metroButtonCancel.UseSelectable = true;
            this.metroButtonCancel.Click += new System.EventHandler(this.metroButtonCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // FormAddProgram
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.metroButtonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxProgComment);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.textBoxProgNo);
            this.Controls.Add(this.metroLabelProgramName);
            this.DisplayHeader = false;
            this.Name = "FormAddProgram";
            this.Resizable = false;
            this.Style = MetroFramework.MetroColorStyle.Black;
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabelProgramName;
        private MetroFramework.Controls.MetroTextBox textBoxProgNo;
        private MetroFramework.Controls.MetroLabel labelComment;
        private MetroFramework.Controls.MetroTextBox textBoxProgComment;
        private System.Windows.Forms.Label labelTitle;
        private MetroFramework.Controls.MetroButton buttonOk;
        private MetroFramework.Controls.MetroButton metroButtonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
