using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// Asks for an account id and password while a project with accounts is opened. OK logs in
    /// through McsProject.LogIn, which sets the project's account; Cancel leaves it unset, so the
    /// project does not open.
    /// </summary>
    public partial class FormLogIn : Form
    {
        protected McsProject McsProject;

        public FormLogIn(McsProject mcsProject)
        {
            InitializeComponent();
            McsProject = mcsProject;

            try
            {
                FileInfo iconFile = new FileInfo("logo.ico");
                if (iconFile.Exists)
                    this.Icon = new Icon(iconFile.FullName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int result = McsProject.LogIn(textBoxId.Text, textBoxPassword.Text);
            if (result == 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, result == 5941 ? ExtraString.PasswordNotMatch : ExtraString.InputId, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
