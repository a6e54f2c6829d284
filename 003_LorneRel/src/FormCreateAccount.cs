using EMotionMcsProjectWizard;
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static ValmeVan.EMotionProjectManager;

namespace LorneRel
{
    /// <summary>
    /// Creates an account in the open project, or edits one (GetAccountEditForm). The first
    /// account of a project is always an administrator. The password is stored AES-encrypted with
    /// McsProjectWizard.EncrKey/Iv in the 128 bytes of eAccountInfo.password, the form
    /// McsProject.LogIn decrypts.
    /// </summary>
    public partial class FormCreateAccount : Form
    {
        /// <summary>
        /// The UTF-8 password is padded with '\0' to this length, so that the PKCS7-padded
        /// ciphertext is exactly 128 bytes.
        /// </summary>
        private const int PasswordPlainSize = 127;
        private const int AccountNameMaxSize = 63;

        protected McsProject McsProject;
        private readonly bool _isEdit;

        /// <summary>
        /// The account created or edited; set only when the dialog ends with OK.
        /// </summary>
        public McsAccount Account { get; private set; }

        public FormCreateAccount(McsProject mcsProject, bool isFirstAccount)
        {
            InitializeComponent();
            McsProject = mcsProject;
            comboBoxLevel.SelectedIndex = (int)eProjAccountAccessLevel.User;
            if (isFirstAccount)
            {
                comboBoxLevel.SelectedIndex = (int)eProjAccountAccessLevel.Administrator;
                comboBoxLevel.Enabled = false;
            }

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

        private FormCreateAccount(McsProject mcsProject, McsAccount account) : this(mcsProject, false)
        {
            _isEdit = true;
            this.Text = "Edit account";
            textBoxId.Text = account.Id;
            textBoxId.ReadOnly = true;
            comboBoxLevel.SelectedIndex = account.AccountInfo.accessLevel == (int)eProjAccountAccessLevel.Administrator ? 0 : 1;
            // Only an administrator may change access levels.
            comboBoxLevel.Enabled = mcsProject.ProjectWizard.McsAccount?.AccountInfo.accessLevel == (int)eProjAccountAccessLevel.Administrator;
        }

        /// <summary>
        /// A dialog that sets a new password (and, for an administrator, the level) of an existing
        /// account.
        /// </summary>
        public static FormCreateAccount GetAccountEditForm(McsProject mcsProject, McsAccount account)
        {
            return new FormCreateAccount(mcsProject, account);
        }

        /// <summary>
        /// Pads the UTF-8 password with '\0' to PasswordPlainSize bytes and encrypts it (AES CBC,
        /// PKCS7) to 128 bytes.
        /// </summary>
        private static byte[] EncryptPassword(string password)
        {
            byte[] plain = new byte[PasswordPlainSize];
            Encoding.UTF8.GetBytes(password, 0, password.Length, plain, 0);

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = McsProjectWizard.EncrKey;
                aesAlg.IV = McsProjectWizard.Iv;
                using (ICryptoTransform encryptor = aesAlg.CreateEncryptor())
                {
                    return encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string id = textBoxId.Text.Trim();
            string password = textBoxPassword.Text;

            if (id.Length == 0 || Encoding.UTF8.GetByteCount(id) > AccountNameMaxSize)
            {
                MessageBox.Show(this, id.Length == 0 ? ExtraString.InputId : ExtraString.IdTooLong, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (password.Length == 0 || Encoding.UTF8.GetByteCount(password) > PasswordPlainSize)
            {
                MessageBox.Show(this, "Invalid password", ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!password.Equals(textBoxConfirm.Text))
            {
                MessageBox.Show(this, ExtraString.PasswordNotMatch, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            eAccountInfo accountInfo = new eAccountInfo
            {
                password = EncryptPassword(password),
                accessLevel = comboBoxLevel.SelectedIndex == 0 ? (int)eProjAccountAccessLevel.Administrator : (int)eProjAccountAccessLevel.User,
                reserved = new int[10]
            };

            int result = _isEdit
                ? McsProject.ProjectWizard.SetAccountInfo(id, ref accountInfo)
                : McsProject.ProjectWizard.AddAccount(id, ref accountInfo);
            McsProject.ProjectWizard.UpdateAccountCount();

            if (result != 0)
            {
                MessageBox.Show(this, (_isEdit ? "Failed to edit account. Error code : " : "Failed to add account. Error code : ") + result, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Account = new McsAccount() { Id = id, AccountInfo = accountInfo };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
