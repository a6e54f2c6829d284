/*
 * Lets the user view and manage the project's login accounts. The account list is read from the
 * project wizard into a BindingList bound to the grid. Each button handler asks the wizard to add,
 * edit or remove accounts, then re-reads the whole list on success. GetAccountList sizes its
 * buffers from the wizard's AccountCount, so handlers that remove accounts call UpdateAccountCount
 * before reloading. Errors in the handlers are shown in a message box and logged with the
 * SilentIgnore policy instead of being passed on.
 */
using EMotionMcsProjectWizard;
using ValmeVan;
using MetroFramework;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static ValmeVan.EMotionProjectManager;

namespace LorneRel
{
    public class FormAccountManage : Form
    {
        protected McsProject McsProject;
        /// <summary>
        /// Bound to the grid in the constructor; clearing and refilling it updates the rows through
        /// BindingList change notifications, and the Id and Level columns read the matching
        /// McsAccount properties.
        /// </summary>
        protected BindingList<McsAccount> McsAccounts = new BindingList<McsAccount>();

        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.DataGridView dataGridViewAccounts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonAdd;
        private Button buttonRemove;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnLevel;
        private Button buttonEdit;
        private Button buttonRemoveAll;

        public FormAccountManage(McsProject mcsProject)
        {
            InitializeComponent();

            McsProject = mcsProject;
            dataGridViewAccounts.DataSource = McsAccounts;

            // The icon is loaded from logo.ico relative to the current working directory when that
            // file exists; a failure is shown to the user but does not stop construction.
            try
            {
                FileInfo iconFile = new FileInfo(@"logo.ico");
                if (iconFile.Exists)
                    this.Icon = new Icon(iconFile.FullName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            string sFuncName = "OnLoad";
            base.OnLoad(e);

            // Any failure to read the list is reported and logged here, and the wait cursor is
            // reset in finally so it does not stay on after an error.
            try
            {
                this.UseWaitCursor = true;

                this.GetAccountList();

                // Adding this form as an owned form of every floating dock window keeps it shown
                // above those windows.
                foreach (FloatWindow floatWindow in FormManager.GetFormManager().DockPanel.FloatWindows)
                {
                    floatWindow?.AddOwnedForm(this);
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog(this.Name + "." + sFuncName, ex.Message, (uint)ErrorLogPolicy.SilentIgnore);
            }
            finally
            {
                this.UseWaitCursor = false;
            }

            this.BringToFront();
        }

        /// <summary>
        /// Asks the wizard for up to AccountCount entries and replaces the list contents with the
        /// first OutFilledCount ids and infos; for example, AccountCount 3 with 2 filled yields two
        /// rows. A non-success result or a filled count above the buffer size throws before the
        /// list is cleared.
        /// </summary>
        public void GetAccountList()
        {
            int iAccountCount = this.McsProject.ProjectWizard.AccountCount;

            string[] strIds = new string[iAccountCount];
            eAccountInfo[] accountInfos = new eAccountInfo[iAccountCount];

            int OutFilledCount;

            int result = this.McsProject.ProjectWizard.GetAccountList(iAccountCount, out OutFilledCount, strIds, accountInfos);

            if (result != (int)eProjApiErrorCode.Success)
            {
                throw new Exception("Failed to get accounts list Error code : " + result.ToString());
            }

            if (iAccountCount < OutFilledCount)
            {
                throw new Exception("Failed to load accounts list normally");
            }

            this.McsAccounts.Clear();

            for (int i = 0; i < OutFilledCount; i++)
            {
                this.McsAccounts.Add(new McsAccount() { Id = strIds[i], AccountInfo = accountInfos[i] });
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            bool isFirstAccountCreate = false;

            try
            {
                // An empty grid means the account about to be made is the first one;
                // FormCreateAccount is told so, and that account then becomes the wizard's current
                // account.
                if (this.dataGridViewAccounts.RowCount == 0)
                {
                    isFirstAccountCreate = true;
                }

                using (FormCreateAccount formCreateAccount = new FormCreateAccount(this.McsProject, isFirstAccountCreate))
                {
                    int iCount = this.McsProject.ProjectWizard.AccountCount;
                    formCreateAccount.StartPosition = FormStartPosition.CenterParent;

                    if (formCreateAccount.ShowDialog(this) == DialogResult.OK)
                    {
                        this.GetAccountList();
                    }

                    if (isFirstAccountCreate == true)
                    {
                        this.McsProject.ProjectWizard.McsAccount = formCreateAccount.Account;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog(this.Name + ".buttonAdd_Click", ex.Message, (uint)ErrorLogPolicy.SilentIgnore);
            }
        }

        /// <summary>
        /// Removes the selected row's account after a yes/no confirmation; the grid allows a single
        /// full-row selection, so SelectedRows[0] is the chosen account.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewAccounts.SelectedRows.Count > 0)
                {
                    McsAccount Account = dataGridViewAccounts.SelectedRows[0].DataBoundItem as McsAccount;

                    // The signed-in account, held as the wizard's McsAccount, may only be removed
                    // once it is the last row left.
                    if (Account.Id.Equals(this.McsProject.ProjectWizard.McsAccount.Id) && dataGridViewAccounts.Rows.Count > 1)
                    {
                        MessageBox.Show("Your own account can be removed at the last", ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (Account != null && MessageBox.Show(this, "Do you want to remove " + Account.Id + "?", ExtraString.WarningTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        int iCount = this.McsProject.ProjectWizard.AccountCount;
                        int result = this.McsProject.ProjectWizard.RemoveAccount(Account.Id);
                        // The count is refreshed right after the call and before the result is
                        // checked, so the reload that follows sizes its buffers from the new
                        // count.
                        this.McsProject.ProjectWizard.UpdateAccountCount();

                        if (result == (int)eProjApiErrorCode.Success)
                        {
                            MessageBox.Show(this, "Complete", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.GetAccountList();
                        }
                        else
                        {
                            Logger.WriteLog(this.Name + ".buttonRemove_Click", "Failed to remove account " + Account.Id, (uint)ErrorLogPolicy.SilentIgnore);
                            MessageBox.Show(this, "Failed to remove account", ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Select account to remove.", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog(this.Name + ".buttonRemove_Click", ex.Message, (uint)ErrorLogPolicy.SilentIgnore);
            }
        }

        /// <summary>
        /// Removes every account in one wizard call; a failure code is thrown and caught below, so
        /// in that case the list is not reloaded.
        /// </summary>
        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                int iCount = this.McsProject.ProjectWizard.AccountCount;
                int Result = this.McsProject.ProjectWizard.RemoveAllAccounts();

                if (Result != (int)eProjApiErrorCode.Success)
                {
                    throw new Exception("Failed to remove account Error code : " + Result.ToString());
                }

                // Refreshing AccountCount before GetAccountList keeps its buffers matched to the
                // accounts that remain.
                this.McsProject.ProjectWizard.UpdateAccountCount();
                this.GetAccountList();

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog(this.Name + ".buttonRemoveAll_Click", ex.Message, (uint)ErrorLogPolicy.SilentIgnore);
            }
        }

        /// <summary>
        /// Opens the edit dialog for the selected account and reloads the list only when the dialog
        /// returns OK; with nothing selected it only shows a warning.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewAccounts.SelectedRows.Count > 0)
                {
                    McsAccount account = dataGridViewAccounts.SelectedRows[0].DataBoundItem as McsAccount;

                    using (FormCreateAccount formCreateAccount = FormCreateAccount.GetAccountEditForm(McsProject, account))
                    {
                        formCreateAccount.StartPosition = FormStartPosition.CenterParent;

                        if (formCreateAccount.ShowDialog(this) == DialogResult.OK)
                        {
                            this.GetAccountList();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Select account to edit.", ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog(this.Name + ".buttonEdit_Click", ex.Message, (uint)ErrorLogPolicy.SilentIgnore);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the Remove All button sits above the grid, and the other three buttons
        /// share a flow panel below it; the grid is read-only with single full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccountManage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewAccounts = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccounts)).BeginInit();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewAccounts, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.flowLayoutPanelButtons, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.buttonRemoveAll, 0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // dataGridViewAccounts
            // 
            this.dataGridViewAccounts.AllowUserToAddRows = false;
            this.dataGridViewAccounts.AllowUserToDeleteRows = false;
            this.dataGridViewAccounts.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccounts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.ColumnLevel});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccounts.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewAccounts, "dataGridViewAccounts");
            this.dataGridViewAccounts.EnableHeadersVisualStyles = false;
            this.dataGridViewAccounts.MultiSelect = false;
            this.dataGridViewAccounts.Name = "dataGridViewAccounts";
            this.dataGridViewAccounts.RowHeadersVisible = false;
            this.dataGridViewAccounts.RowTemplate.Height = 23;
            this.dataGridViewAccounts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ColumnId
            // 
            this.ColumnId.DataPropertyName = "Id";
            resources.ApplyResources(this.ColumnId, "ColumnId");
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.ReadOnly = true;
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.DataPropertyName = "Level";
            resources.ApplyResources(this.ColumnLevel, "ColumnLevel");
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.ReadOnly = true;
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Controls.Add(this.buttonRemove);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonEdit);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonAdd);
            resources.ApplyResources(this.flowLayoutPanelButtons, "flowLayoutPanelButtons");
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // 
            // buttonRemove
            // 
            this.buttonRemove.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = false;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemoveAll
            // 
            resources.ApplyResources(this.buttonRemoveAll, "buttonRemoveAll");
            this.buttonRemoveAll.ForeColor = System.Drawing.Color.White;
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.UseVisualStyleBackColor = false;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // FormAccountManage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "FormAccountManage";
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccounts)).EndInit();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
