/*
 * Runs a modal new-or-open project wizard whose four page controls share one tab page and take
 * turns being visible, so moving between steps only swaps Visible flags. The start page either
 * opens an existing .eproj file or starts creation, which goes product, then communication
 * settings, then target folder. Each Next handler checks its input before showing the next page.
 * Results go back through public properties, and ProjectDialogResult tells an Open apart from a
 * Create, since both end with DialogResult OK.
 */
using ValmeVan;
using LorneRel.Controls;
using EMotionMcsProjectWizard;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorneRel
{
    public class FormProjectWizard : MetroForm
    {
        /// <summary>
        /// Yields the four pages in step order. It is lazy, so it must only be enumerated after all
        /// four fields are assigned, as InitializePages does; any earlier and it would yield nulls.
        /// </summary>
        private IEnumerable<Control> _tabPages
        {
            get
            {
                yield return this._mcsSelectProjectControl;
                yield return this._mcsSelectProductControl;             
                yield return this._mcsConfigCommunicationControl;
                yield return this._mcsSelectProjectPathControl;
            }
        }

        private McsSelectProjectControl _mcsSelectProjectControl;
        private McsSelectProductControl _mcsSelectProductControl;
        private McsConfigCommunicationControl _mcsConfigCommunicationControl;
        private McsSelectProjectPathControl _mcsSelectProjectPathControl;

        /// <summary>
        /// Supplies the project history through its ProjectWizard and maps a chosen product to
        /// device info.
        /// </summary>
        private McsProject _mcsProject;
        private const string _className = "FormProjectWizard";

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroTabControl metroTabControl1;
        private TabPage tabPageMain;

        public string ProjectFullName { get; private set; }
        public EMotionProjectManager.eDeviceInfo SelectedDeviceInfo { get; private set; }
        public EMotionProjectManager.eDeviceInterface SelectedDeviceInterface { get; private set; }
        public EMotionMcsProjectWizard.EMotionMcsSubProduct SelectedProduct { get; private set; }
        /// <summary>
        /// Open or Create; the caller needs this because both outcomes close the form with
        /// DialogResult.OK.
        /// </summary>
        public eProjWizardDialogResult ProjectDialogResult { get; private set; }
        public EMotionMcsProjectWizard.ProductHistory ProductHistory { get; private set; }

        public FormProjectWizard(McsProject mcsProject, EMotionMcsProducts mcsProducts, EMotionMcsProjectWizard.ProductHistory productHistory)
        {
            InitializeComponent();

            this._mcsProject = mcsProject;
            // Must come before InitializePages, because InitializeConfigConnectionPage reads
            // ProductHistory.DeviceInterface and a null history there would throw.
            this.ProductHistory = productHistory;
            this.InitializePages(mcsProject.ProjectWizard, mcsProducts);
        }
        /// <summary>
        /// Forwards to the product page, which the constructor has already created.
        /// </summary>
        public void SetProductImagePath(string path)
        {
            this._mcsSelectProductControl.ImagePath = path;
        }

        /// <summary>
        /// Builds each page, then adds all four to the single tab page; only the select-project
        /// page is left visible, so the user sees it first.
        /// </summary>
        private void InitializePages(McsProjectWizard mcsProjectWizard, EMotionMcsProducts mcsProducts)
        {
            this.InitializeSelectProjectPage(mcsProjectWizard.GetProjectHistory());
            this.InitializeSelectProductPage(mcsProducts);
            this.InitializeConfigConnectionPage();
            this.InitializeSelectProjectPathPage();
            // ToArray enumerates the lazy _tabPages here, after every page field is set.
            tabPageMain.Controls.AddRange(this._tabPages.ToArray());
        }

        private void InitializeSelectProjectPage(ProjectHistory projHistory)
        {
            this._mcsSelectProjectControl = new McsSelectProjectControl(projHistory);

            this._mcsSelectProjectControl.OpenProject_Click += this.TabOpenProject_OpenProjectClicked;
            this._mcsSelectProjectControl.RecentProject_DoublcClick += this.TabOpenProject_RecentProjectDoubleClicked;
            this._mcsSelectProjectControl.CreateProject_Click += this.TabOpenProject_CreateButtonClicked;
            this._mcsSelectProjectControl.DeleteProject_Click += this.TabOpenProject_DeleteProjectClicked;
            this._mcsSelectProjectControl.Dock = DockStyle.Fill;
        }

        private void InitializeSelectProductPage(EMotionMcsProducts Products)
        {
            this._mcsSelectProductControl = new McsSelectProductControl(Products);

            this._mcsSelectProductControl.NextButtonClicked += this.TabSelectProduct_NextButtonClicked;
            this._mcsSelectProductControl.BackButtonClicked += this.TabSelectProduct_BackButtonClicked;

            // Hidden until the start page's Create button is clicked.
            this._mcsSelectProductControl.Visible = false;
            this._mcsSelectProductControl.Dock = DockStyle.Fill;
        }
        private void InitializeConfigConnectionPage()
        {

            // Built from the interface held in ProductHistory, which the constructor has already
            // set.
            this._mcsConfigCommunicationControl = new McsConfigCommunicationControl(ProductHistory.DeviceInterface);

            this._mcsConfigCommunicationControl.NextButtonClicked += this.TabConfigConnection_NextButtonClicked;
            this._mcsConfigCommunicationControl.BackButtonClicked += this.TabConfigConnection_BackButtonClicked;

            this._mcsConfigCommunicationControl.Visible = false;
            this._mcsConfigCommunicationControl.Dock = DockStyle.Fill;
        }
        private void InitializeSelectProjectPathPage()
        {
            var projectHistory = _mcsProject.ProjectWizard.GetProjectHistory();

            this._mcsSelectProjectPathControl = new McsSelectProjectPathControl();

            this._mcsSelectProjectPathControl.BackButtonClicked += this.TabSelectProjectPath_BackButtonClicked;
            // The path page's Create button is the wizard's last step and goes to the handler that
            // validates and finishes creation.
            this._mcsSelectProjectPathControl.CreateButtonClicked += this.TabSelectProjectPath_NextButtonClicked;
            // The Count guard keeps Last() from throwing on an empty history. The default folder
            // is the parent of the last entry's path: an entry path of C:\Work\Demo\Demo.eproj
            // gives C:\Work\Demo.
            if (projectHistory.ProjectHistoryList.Count() > 0)
            {
                this._mcsSelectProjectPathControl.ProjectPath = Path.GetDirectoryName(projectHistory.ProjectHistoryList.Last().path);
            }
            this._mcsSelectProjectPathControl.Visible = false;
            this._mcsSelectProjectPathControl.Dock = DockStyle.Fill;
        }

        private void TabOpenProject_OpenProjectClicked(object sender,EventArgs e)
        {
            // On Cancel nothing is set and the wizard stays on the start page.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "project file (*.eproj)|*.eproj";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.ProjectFullName = dlg.FileName;
                    this.ProjectDialogResult = eProjWizardDialogResult.Open;
                    // Setting DialogResult on a form shown with ShowDialog closes it, so this ends
                    // the wizard.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void TabOpenProject_RecentProjectDoubleClicked(object sender,McsProjectEventArgs e)
        {
            // The entry is rebuilt as ProjectPath\ProjectName.eproj. For example, path
            // C:\Work\Demo and name Demo give C:\Work\Demo\Demo.eproj. If that file is missing, an
            // error is shown and the wizard stays open with no result changed.
            if (File.Exists(Path.Combine(e.ProjectPath, e.ProjectName + ".eproj")) == false)
            {
                MessageBox.Show("Failed to find project", ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; 
            }
            this.ProjectFullName = Path.Combine(e.ProjectPath, e.ProjectName + ".eproj");
            this.ProjectDialogResult = eProjWizardDialogResult.Open;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Removes the entry from the project history and stores the history; the project folder is
        /// kept.
        /// </summary>
        private void TabOpenProject_DeleteProjectClicked(object sender, McsProjectEventArgs e)
        {
            var projectHistory = this._mcsProject.ProjectWizard.GetProjectHistory();
            projectHistory.RemoveHistory(e.ProjectName, e.ProjectPath);
            // Written at once, so the removal persists even if the wizard is then cancelled.
            projectHistory.WriteHistory();
        }

        private void TabOpenProject_CreateButtonClicked(object sender, EventArgs e)
        {
            this._mcsSelectProjectControl.Visible = false;
            this._mcsSelectProductControl.Visible = true;
        }

        private void TabSelectProduct_BackButtonClicked(object sender, EventArgs e)
        {
            this._mcsSelectProductControl.Visible = false;
            this._mcsSelectProjectControl.Visible = true;
        }

        /// <summary>
        /// Leaves the product page only when a product is chosen and the project can map it to
        /// device info; either failure shows an error and keeps this page.
        /// </summary>
        private void TabSelectProduct_NextButtonClicked(object sender, EventArgs e)
        {
            if (this._mcsSelectProductControl.SelectedProduct == null)
            {
                MessageBox.Show(ExtraString.ProductNotSelected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this._mcsProject.McsSubProductToDeviceInfo(this._mcsSelectProductControl.SelectedProduct.Value, out var deviceInfo) == false)
            {
                MessageBox.Show(ExtraString.ProductFindFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both selections are set only on success, so a failed attempt leaves earlier values
            // in place.
            this.SelectedProduct = this._mcsSelectProductControl.SelectedProduct.Value;
            this._mcsSelectProductControl.Visible = false;
            this._mcsConfigCommunicationControl.Visible = true;
            this.SelectedDeviceInfo = deviceInfo;
        }

        private void TabConfigConnection_NextButtonClicked(object sender, EventArgs e)
        {
            var mcsConfigComm = this._mcsConfigCommunicationControl;

            // When UIToProperty returns false, ErrorText holds the message shown; DeviceInterface
            // is read only after success.
            if (mcsConfigComm.UIToProperty() == false)
            {
                MessageBox.Show(this, mcsConfigComm.ErrorText, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.SelectedDeviceInterface = mcsConfigComm.DeviceInterface;

            this._mcsConfigCommunicationControl.Visible = false;
            this._mcsSelectProjectPathControl.Visible = true;
        }

        /// <summary>
        /// Back handlers only swap visibility; values chosen on later pages stay in their
        /// properties until overwritten.
        /// </summary>
        private void TabConfigConnection_BackButtonClicked(object sender, EventArgs e)
        {
            this._mcsConfigCommunicationControl.Visible = false;
            this._mcsSelectProductControl.Visible = true;
        }

        private void TabSelectProjectPath_BackButtonClicked(object sender, EventArgs e)
        {
            this._mcsSelectProjectPathControl.Visible = false;
            this._mcsConfigCommunicationControl.Visible = true;
        }

        /// <summary>
        /// Parent folder and name of the new project, set together only when the last step
        /// succeeds; the project folder itself is their combination.
        /// </summary>
        public string CreateProjectPath { get; set; }
        public string CreateProjectName { get; set; }
        /// <summary>
        /// Checks in order: name given, folder given, folder exists, and the combined project
        /// folder not yet existing. With folder C:\Work and name Demo it passes only if C:\Work
        /// exists and C:\Work\Demo does not.
        /// </summary>
        private void TabSelectProjectPath_NextButtonClicked(object sender, EventArgs e)
        {
            var strProjectName = this._mcsSelectProjectPathControl.ProjectName;
            var strProjectPath = this._mcsSelectProjectPathControl.ProjectPath;

            try
            {
                if (string.IsNullOrEmpty(strProjectName) || string.IsNullOrWhiteSpace(strProjectName))
                {
                    MessageBox.Show("Invalid project name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(strProjectPath) || string.IsNullOrWhiteSpace(strProjectPath))
                {
                    MessageBox.Show("Invalid directory", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Directory.Exists(strProjectPath) == false)
                {
                    MessageBox.Show("This project folder is invalid : \n" + strProjectPath, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                strProjectPath = Path.Combine(strProjectPath, strProjectName);

                if (Directory.Exists(strProjectPath))
                {
                    MessageBox.Show("This project folder already exists\n" + strProjectPath, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Stores the parent folder read from the control, not the combined path built
                // above.
                this.CreateProjectPath = this._mcsSelectProjectPathControl.ProjectPath;
                this.CreateProjectName = this._mcsSelectProjectPathControl.ProjectName;
                this.ProjectDialogResult = eProjWizardDialogResult.Create;
                this.DialogResult = DialogResult.OK;              
            }
            catch (Exception ex)
            {
                // Any exception from the checks is shown to the user, and the wizard stays open.
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Creates one MetroTabControl holding the single tab page that hosts every wizard page;
        /// sizes and texts come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectWizard));
            this.metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.metroTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.Controls.Add(this.tabPageMain);
            resources.ApplyResources(this.metroTabControl1, "metroTabControl1");
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.UseSelectable = true;
            // 
            // tabPageMain
            // 
            this.tabPageMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tabPageMain, "tabPageMain");
            this.tabPageMain.Name = "tabPageMain";
            // 
            // FormProjectWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.metroTabControl1);
            this.Name = _className;
            this.metroTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
