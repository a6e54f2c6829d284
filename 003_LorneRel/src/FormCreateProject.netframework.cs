/*
 * Runs a three-step modal wizard for creating a project: pick a product, configure communication,
 * then choose a folder and a name. All three panels are built in the constructor, stacked with
 * DockStyle.Fill on one tab page, and only one is visible at a time. The Next and Back handlers
 * swap which panel is visible and copy each page's choice into the public properties. The last
 * step checks the name and folder, then sets DialogResult to OK so the caller can read the
 * results. The constructor must assign _mcsProject and ProductHistory before building the pages,
 * because the later pages read both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using EMotionMcsProjectWizard;
using static ValmeVan.EMotionProjectManager;

using ValmeVan;
using LorneRel.Controls;
using MetroFramework.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public class FormCreateProject : MetroForm
    {
        /// <summary>
        /// Assigned to the form's Name in InitializeComponent.
        /// </summary>
        private const string _className = "FormProjectWizard";
        /// <summary>
        /// Yields the three panels in wizard order for adding to tabPageMain; each is re-read from
        /// its field, so this is only valid after InitializePages has created them.
        /// </summary>
        private IEnumerable<Control> _tabPages
        {
            get
            {
                yield return _mcsSelectProductControl;
                yield return _mcsConfigCommunicationControl;
                yield return _mcsSelectProjectPathControl;
            }
        }

        /// <summary>
        /// New Project File Full Name
        /// </summary>
        public string ProjectFullName { get; private set; }
        /// <summary>
        /// Set only when the product step succeeds; it keeps its default if the user never gets
        /// past that step.
        /// </summary>
        public eDeviceInfo SelectedDeviceInfo { get; private set; }
        /// <summary>
        /// Set only after the communication page accepts its input.
        /// </summary>
        public eDeviceInterface SelectedDeviceInterface { get; private set; }
        public EMotionMcsSubProduct SelectedProduct { get; private set; }
        /// <summary>
        /// Wizard Dialog Result
        /// </summary>
        public eProjWizardDialogResult ProjectDialogResult { get; private set; }
        /// <summary>
        /// Its DeviceInterface seeds the communication page, so a null history fails in
        /// InitializeConfigConnectionPage.
        /// </summary>
        public ProductHistory ProductHistory { get; private set; }

        /// <summary>
        /// User Select Create Folder

        /// </summary>
        public string CreateProjectPath { get; set; }

        /// <summary>
        /// User Input Project Name
        /// </summary>
        public string CreateProjectName { get; set; }


        /// <summary>
        /// Product Selection Panel

        /// </summary>
        private McsSelectProductControl _mcsSelectProductControl;

        /// <summary>
        /// Communication Configure Panel
        /// </summary>
        private McsConfigCommunicationControl _mcsConfigCommunicationControl;

        /// <summary>
        /// Project Path And Filename Panel

        /// </summary>
        private McsSelectProjectPathControl _mcsSelectProjectPathControl;

 
        /// <summary>
        /// InitializeComponent must run first so tabPageMain exists when InitializePages adds the
        /// panels to it.
        /// </summary>
        public FormCreateProject(McsProject mcsProject, EMotionMcsProducts mcsProducts, ProductHistory productHistory)
        {
            InitializeComponent();

            _mcsProject = mcsProject;
            ProductHistory = productHistory;

            InitializePages(mcsProducts);
        }

        /// <summary>
        /// Only valid after construction, because the product panel is created in the constructor.
        /// </summary>
        public void SetProductImagePath(string path)
        {
            _mcsSelectProductControl.ImagePath = path;
        }

        private void InitializePages(EMotionMcsProducts mcsProducts)
        {
            InitializeSelectProductPage(mcsProducts);
            InitializeConfigConnectionPage();
            InitializeSelectProjectPathPage();

            // Adds the panels only after all three exist, since the iterator reads their fields.
            tabPageMain.Controls.AddRange(_tabPages.ToArray());
        }

        private void InitializeSelectProductPage(EMotionMcsProducts products)
        {
            _mcsSelectProductControl = new McsSelectProductControl(products);
            _mcsSelectProductControl.NextButtonClicked += TabSelectProduct_NextButtonClicked;
            _mcsSelectProductControl.BackButtonClicked += TabSelectProduct_BackButtonClicked;
            _mcsSelectProductControl.Visible = true;
            //Init Select Product  Page
            _mcsSelectProductControl.ButtonBackIsVisible = false;

            _mcsSelectProductControl.Dock = DockStyle.Fill;
        }

        private void InitializeConfigConnectionPage()
        {
            // Prefills the page with the interface from the product history.
            _mcsConfigCommunicationControl = new McsConfigCommunicationControl(ProductHistory.DeviceInterface);
            _mcsConfigCommunicationControl.NextButtonClicked += TabConfigConnection_NextButtonClicked;
            _mcsConfigCommunicationControl.BackButtonClicked += TabConfigConnection_BackButtonClicked;
            _mcsConfigCommunicationControl.Visible = false;

            _mcsConfigCommunicationControl.Dock = DockStyle.Fill;
        }

        private void InitializeSelectProjectPathPage()
        {
            // Reads the history of earlier projects to suggest a starting folder.
            var projectHist = _mcsProject.ProjectWizard.GetProjectHistory();
            _mcsSelectProjectPathControl = new McsSelectProjectPathControl();
            _mcsSelectProjectPathControl.BackButtonClicked += TabSelectProjectPath_BackButtonClicked;
            // The path page raises CreateButtonClicked rather than a Next event, and that event
            // drives the final create step.
            _mcsSelectProjectPathControl.CreateButtonClicked += TabSelectProjectPath_NextButtonClicked;
            if (projectHist.ProjectHistoryList.Count() > 0)
            {
                // Suggests the folder of the last history entry; a last path
                // "D:\Work\Demo\demo.prj" gives "D:\Work\Demo". With an empty history the panel
                // keeps its own default.
                _mcsSelectProjectPathControl.ProjectPath = System.IO.Path.GetDirectoryName(projectHist.ProjectHistoryList.Last().path);
            }
            _mcsSelectProjectPathControl.Visible = false;

            _mcsSelectProjectPathControl.Dock = DockStyle.Fill;
        }

        private void TabSelectProduct_BackButtonClicked(object sender, EventArgs e)
        {
            _mcsSelectProductControl.Visible = false;
        }
        private void TabSelectProduct_NextButtonClicked(object sender, EventArgs e)
        {

            // Stays on this page if nothing is selected.
            if (_mcsSelectProductControl.SelectedProduct.HasValue == false)
            {
                System.Windows.Forms.MessageBox.Show(ExtraString.ProductNotSelected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            eDeviceInfo selectDeviceInfo;
            // The product must map to device info before the wizard moves on; if it fails, the
            // page and properties stay unchanged.
            if (_mcsProject.McsSubProductToDeviceInfo(_mcsSelectProductControl.SelectedProduct.Value, out selectDeviceInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(ExtraString.ProductFindFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SelectedProduct = _mcsSelectProductControl.SelectedProduct.Value;
            _mcsSelectProductControl.Visible = false;
            // Visibility alone decides which docked panel is shown.
            _mcsConfigCommunicationControl.Visible = true;

            SelectedDeviceInfo = selectDeviceInfo;

        }
        private void TabConfigConnection_NextButtonClicked(object sender, EventArgs e)
        {
            // UIToProperty validates the page and reports failure through ErrorText; the wizard
            // advances only on success.
            if (_mcsConfigCommunicationControl.UIToProperty())
            {
                SelectedDeviceInterface = _mcsConfigCommunicationControl.DeviceInterface;
                _mcsConfigCommunicationControl.Visible = false;
                _mcsSelectProjectPathControl.Visible = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, _mcsConfigCommunicationControl.ErrorText, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void TabConfigConnection_BackButtonClicked(object sender, EventArgs e)
        {
            _mcsConfigCommunicationControl.Visible = false;
            _mcsSelectProductControl.Visible = true;
        }

        private void TabSelectProjectPath_BackButtonClicked(object sender, EventArgs e)
        {
            this._mcsSelectProjectPathControl.Visible = false;
            this._mcsConfigCommunicationControl.Visible = true;
        }
        /// <summary>
        /// Checks run in order: name, folder, folder exists, target subfolder does not exist. The
        /// first failure shows a message and leaves the dialog open on this page.
        /// </summary>
        private void TabSelectProjectPath_NextButtonClicked(object sender, EventArgs e)
        {
            string projectName = _mcsSelectProjectPathControl.ProjectName;
            string projectFolder = _mcsSelectProjectPathControl.ProjectPath;

            try
            {
                // Rejects null, empty or whitespace-only names.
                if (string.IsNullOrEmpty(projectName) || string.IsNullOrWhiteSpace(projectName))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid project name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrEmpty(projectFolder) || string.IsNullOrWhiteSpace(projectFolder))
                {
                    System.Windows.Forms.MessageBox.Show("Invalid directory", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The chosen parent folder must already exist.
                if (System.IO.Directory.Exists(projectFolder) == false)
                {
                    System.Windows.Forms.MessageBox.Show("This project folder is invalid : \n" + projectFolder, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // "D:\Work" and "Demo" give "D:\Work\Demo"; if that folder already exists, it is
                // refused.
                projectFolder =   System.IO.Path.Combine(projectFolder, projectName);
                if (System.IO.Directory.Exists(projectFolder) == true)
                {
                    System.Windows.Forms.MessageBox.Show("This project folder already exists\n" + projectFolder, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // Stores the parent folder as entered, not the combined path held in
                // projectFolder.
                CreateProjectPath = _mcsSelectProjectPathControl.ProjectPath;
                CreateProjectName = _mcsSelectProjectPathControl.ProjectName;
                ProjectDialogResult = eProjWizardDialogResult.Create;

                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions from the path checks, such as a name with invalid path characters,
                // are shown to the user and the dialog stays open.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region UI
        private McsProject _mcsProject;
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroTabControl metroTabControl1;
        private System.Windows.Forms.TabPage tabPageMain;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a tab control with a single tab page; sizes and text come from the resource file.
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
            resources.ApplyResources(this.metroTabControl1, "metroTabControl1");
            this.metroTabControl1.Controls.Add(this.tabPageMain);
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.UseSelectable = true;
            // 
            // tabPageMain
            // 
            resources.ApplyResources(this.tabPageMain, "tabPageMain");

            this.tabPageMain.BackColor = System.Drawing.Color.Transparent;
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
        #endregion
    }

}
