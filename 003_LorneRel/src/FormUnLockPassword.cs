/*
 * Shows a small dialog where the user enters a numeric code to unlock one password type. The
 * password object and the communicator are passed in through the constructor. The OK button and
 * the Enter key both run the same unlock routine. On success it shows a notice and closes with
 * DialogResult.OK; on failure it shows the error message and leaves the form open so the user can
 * try again.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// 解锁密码Form
    /// </summary>
    public partial class FormUnLockPassword : MetroForm
    {
        protected MelveNor.McsCommunicator McsCommunicator;

        /// <summary>
        /// 解锁的密码类型
        /// </summary>
        protected MelveNor.McsPassword.McsPasswordType PasswordType;

        protected MelveNor.McsPassword McsPassword { get; set; }
         
        public FormUnLockPassword(MelveNor.McsPassword mcsPassword, MelveNor.McsPassword.McsPasswordType passwordType, MelveNor.McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            this.McsPassword = mcsPassword;
            McsCommunicator = mcsCommunicator;
            PasswordType = passwordType;
        }

        public void UnlockPassword()
        {
            int passwordCode = 0;
            try
            {
                // Text that does not parse as an int, such as empty input or digits beyond int
                // range, is reported as a mismatch and never reaches UnLockPassword.
                if(int.TryParse(this.metroTextBoxPassword.Text, out passwordCode)==false)
                {
                    throw new Exception(ExtraString.PasswordMisMatch);
                }

                // Any exception thrown here skips the success message and is shown by the catch
                // below, so the dialog stays open.
                McsPassword.UnLockPassword(this.McsCommunicator, PasswordType, passwordCode);
                MessageBox.Show(ExtraString.PasswordUnlockSuccess, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult before Close lets a caller using ShowDialog see that the
                // unlock succeeded.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //确认按键事件
        private void OK_Click(object sender, EventArgs e)
        {
            UnlockPassword();
        }

        private void metroTextBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                // Enter follows the same path as clicking OK.
                UnlockPassword();
            }
        }
    }
}
