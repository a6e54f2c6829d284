using System;
using System.Windows.Forms;
using MelveNor;
using MetroFramework.Forms;

namespace LorneRel
{
    /// <summary>
    /// Shows whether the controller's read and write access are locked, and sets (locks) or
    /// clears (unlocks) the password of the selected kind.
    /// </summary>
    public partial class FormPassword : MetroForm
    {
        protected McsPassword McsPassword;
        protected McsCommunicator McsCommunicator;
        protected FormManager FormManager = FormManager.GetFormManager();

        public FormPassword(McsPassword mcsPassword, McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            McsPassword = mcsPassword;
            McsCommunicator = mcsCommunicator;
            gridPassword.AutoGenerateColumns = false;
            gridPassword.DataSource = McsPassword.PasswordItems;
        }

        /// <summary>
        /// The lock states are read from the controller each time the dialog opens.
        /// </summary>
        private void FormPassword_Load(object sender, EventArgs e)
        {
            if (McsPassword.GetPasswordFromController(McsCommunicator) != 0)
            {
                MessageBox.Show(this, ExtraString.GetPasswordFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            McsPassword.UpdateStatus();
        }

        /// <summary>
        /// Row 0 is the read password and row 1 the write password, as McsPassword lists them.
        /// </summary>
        protected McsPassword.McsPasswordType SelectedType
        {
            get
            {
                if (gridPassword.CurrentRow != null && gridPassword.CurrentRow.Index == 1)
                {
                    return McsPassword.McsPasswordType.Write;
                }
                return McsPassword.McsPasswordType.Read;
            }
        }

        private void buttonLock_Click(object sender, EventArgs e)
        {
            FormManager.ShowSetPasswordDialog(this, SelectedType, McsCommunicator);
            McsPassword.UpdateStatus();
        }

        private void buttonUnlock_Click(object sender, EventArgs e)
        {
            FormManager.ShowUnLockDialog(this, SelectedType, McsCommunicator);
            McsPassword.UpdateStatus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
