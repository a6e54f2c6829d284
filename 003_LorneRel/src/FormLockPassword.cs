/*
 * Dialog that checks a password typed twice and sends it to the controller through McsPassword for
 * the chosen access type. The dialog closes with OK only after the controller accepts the
 * password. Input errors and communication failures show a message and leave the dialog open, so
 * the user can correct the input and try again.
 */
using System;
using System.Windows.Forms;
using MelveNor;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Sets the controller's read or write password, which locks that access. The password is a
    /// number from 1 to 65535 (0 means no password) typed twice.
    /// </summary>
    public partial class FormLockPassword : MetroForm
    {
        /// <summary>
        /// These are set once in the constructor and used by LockPassword when it sends the
        /// password.
        /// </summary>
        protected McsPassword McsPassword;
        protected McsPassword.McsPasswordType PasswordType;
        protected McsCommunicator McsCommunicator;

        public FormLockPassword(McsPassword mcsPassword, McsPassword.McsPasswordType passwordType, McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            McsPassword = mcsPassword;
            PasswordType = passwordType;
            McsCommunicator = mcsCommunicator;
            Text = ExtraString.Password + " : " + (passwordType == McsPassword.McsPasswordType.Read ? ExtraString.Read : ExtraString.Write);
        }

        public void LockPassword()
        {
            int password = 0;
            // "0", "-5" and "70000" are all rejected; the five-character box still allows typing
            // values above 65535, so this range check is what stops them.
            if (!int.TryParse(textBoxPassword.Text, out password) || password <= 0 || password > 0xFFFF)
            {
                MessageBox.Show(this, ExtraString.PasswordInputError, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The raw text is compared, not the parsed numbers, so "007" and "7" count as a
            // mismatch even though both parse to 7.
            if (!textBoxPassword.Text.Equals(textBoxConfirm.Text))
            {
                MessageBox.Show(this, ExtraString.PasswordNotMatch, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The success message and the close happen only if this call returns without
                // throwing; an exception skips both.
                McsPassword.SetPasswordToController(McsCommunicator, PasswordType, password);
                MessageBox.Show(this, ExtraString.PasswordSettingSuccess, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            LockPassword();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without contacting the controller.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
