using System.Collections.Generic;
using ValmeVan;
using static ValmeVan.EMotionProjectManager;

namespace EMotionMcsProjectWizard
{
    /// <summary>
    /// What the project wizard dialogs end with.
    /// </summary>
    public enum eProjWizardDialogResult
    {
        None,
        Open,
        Create
    }

    /// <summary>
    /// One account of a project: its id and the account info kept by the project store.
    /// </summary>
    public class McsAccount
    {
        public string Id { get; set; }
        /// <summary>
        /// A field, so callers can pass it by ref and set its members in place.
        /// </summary>
        public eAccountInfo AccountInfo;
        /// <summary>
        /// The access level as text for the account grid.
        /// </summary>
        public string Level => ((eProjAccountAccessLevel)AccountInfo.accessLevel).ToString();
    }

    /// <summary>
    /// The project manager of the MCS program: the ValmeVan project store plus the logged-in
    /// account, the product catalogue (ProductInfo.xml) and the key of the project encryption.
    /// </summary>
    public class McsProjectWizard : ValmeVan.ValmeVan
    {
        /// <summary>
        /// AES key and IV of the project's encrypted files and account passwords.
        /// </summary>
        public static byte[] EncrKey { get; } = System.Text.Encoding.ASCII.GetBytes("McsProjectWizard-EncryptionKey32");
        public static byte[] Iv { get; } = System.Text.Encoding.ASCII.GetBytes("McsProjectWiz-IV");

        public McsAccount McsAccount { get; set; }

        public EMotionProduct EmotionProduct { get; } = new EMotionProduct();

        public ProjectHistory GetProjectHistory()
        {
            return ProjectHistory;
        }

        /// <summary>
        /// Reads the project's account count into AccountCount.
        /// </summary>
        public int UpdateAccountCount()
        {
            int result = GetAccountCount(out int count);
            if (result == (int)eProjApiErrorCode.Success)
            {
                AccountCount = count;
            }
            return result;
        }

        /// <summary>
        /// Adds every account of the project to the given list.
        /// </summary>
        public int GetAccounts(List<McsAccount> accounts)
        {
            int result = UpdateAccountCount();
            if (result != (int)eProjApiErrorCode.Success)
            {
                return result;
            }

            string[] ids = new string[AccountCount];
            eAccountInfo[] infos = new eAccountInfo[AccountCount];
            result = GetAccountList(AccountCount, out int count, ids, infos);
            for (int i = 0; result == (int)eProjApiErrorCode.Success && i < count && i < AccountCount; i++)
            {
                accounts.Add(new McsAccount() { Id = ids[i], AccountInfo = infos[i] });
            }
            return result;
        }
    }
}
