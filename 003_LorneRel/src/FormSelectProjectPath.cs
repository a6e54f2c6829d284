/*
 * Asks for a parent folder and a name for a new project in a standalone dialog. It accepts only
 * when the folder exists and the subfolder named after the project does not. The caller then reads
 * ProjectName and ProjectPath, and ProjectPath is the parent folder, not the combined project
 * folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LorneRel.Controls;


namespace LorneRel
{
    public class FormSelectProjectPath : Form
    {
        private System.ComponentModel.IContainer components = null;
        private McsSelectProjectPathControl ControlSelectProject;

        public string ProjectName
        {
            get
            {
                return this.ControlSelectProject.ProjectName;
            }
        }

        public string ProjectPath
        {
            get
            {
                return this.ControlSelectProject.ProjectPath;
            }
        }
        public FormSelectProjectPath(string path)
        {
            this.InitializeComponent();

            // The given path becomes the initial parent folder. logo.ico is looked up relative to
            // the current directory; when it is absent the form keeps its default icon, and a
            // failure while loading it only shows a message.
            this.ControlSelectProject.ProjectPath = path;
            // Logo이미지를 이용하여 폼 Icon 생성
            try
            {
                var fileInfo = new FileInfo("logo.ico");
                if (fileInfo.Exists == false)
                {
                    return;
                }
                this.Icon = new Icon(fileInfo.FullName);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same checks as the wizard's last step, in the same order; on failure a message
        /// is shown and the dialog stays open. Folder C:\Work and name Demo succeed only if C:\Work
        /// exists and C:\Work\Demo does not.
        /// </summary>
        private void ControlSelectProject_CreateButtonClicked(object sender,EventArgs e)
        {
            var strProjectName = this.ControlSelectProject.ProjectName;
            var strProjectPath = this.ControlSelectProject.ProjectPath;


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

                // Setting DialogResult closes the modal dialog, so no explicit Close is needed.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectProjectPath));
            this.ControlSelectProject = new McsSelectProjectPathControl();
            this.SuspendLayout();
            // 
            // ControlSelectProject
            // 
            this.ControlSelectProject.ButtonBackVisible = false;
            resources.ApplyResources(this.ControlSelectProject, "ControlSelectProject");
            this.ControlSelectProject.Name = "ControlSelectProject";
            this.ControlSelectProject.ProjectName = "";
            this.ControlSelectProject.ProjectPath = "";
            this.ControlSelectProject.CreateButtonClicked += new System.EventHandler(this.ControlSelectProject_CreateButtonClicked);
            // 
            // FormSelectProjectPath
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ControlSelectProject);
            this.Name = "FormSelectProjectPath";
            this.ResumeLayout(false);
        }
    }
}
