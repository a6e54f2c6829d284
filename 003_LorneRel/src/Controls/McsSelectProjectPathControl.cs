/*
 * Collects a project name and a parent folder in two text boxes, and raises BackButtonClicked or
 * CreateButtonClicked when the matching tile is clicked. The properties read and write the text
 * boxes directly, so callers get exactly what was typed, with no trimming or checks. Browse opens
 * a folder dialog that starts at the current location and writes the choice back through
 * ProjectPath.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorneRel.Controls
{
    /// <summary>
    /// Last wizard page: the project name and the parent folder the project folder is created in,
    /// with Back and Create buttons. The page only collects the two values; the forms hosting it
    /// check them when Create is clicked.
    /// </summary>
    public class McsSelectProjectPathControl : UserControl
    {
        #region ------------ Events -------------------------------------------

        /// <summary>
        /// Event of clicking button back
        /// </summary>
        [Category("Behavior"), Description("Event of clicking button back")]
        public event EventHandler BackButtonClicked;

        /// <summary>
        /// Event of clicking button create
        /// </summary>
        [Category("Behavior"), Description("Event of clicking button create")]
        public event EventHandler CreateButtonClicked;

        #endregion

        #region ------------ Constructors -------------------------------------

        public McsSelectProjectPathControl()
        {
            // InitializeComponent must run first, because the ProjectPath setter writes into
            // textBoxProjectPath, which stays null until the designer code creates it.
            InitializeComponent();
            // The default location is the user's Documents folder; callers can replace it through
            // the public setter after construction.
            ProjectPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        #endregion

        #region ------------ Properties ---------------------------------------

        /// <summary>
        /// Gets or sets the project name, which is also the name of the new project folder
        /// </summary>
        public string ProjectName
        {
            get => textBoxProjectName.Text;
            set => textBoxProjectName.Text = value;
        }

        /// <summary>
        /// Gets or sets the parent folder of the new project folder
        /// </summary>
        public string ProjectPath
        {
            // The text is typed freely, so it may name a folder that does not exist yet, or be
            // empty.
            get => textBoxProjectPath.Text;
            set => textBoxProjectPath.Text = value;
        }

        /// <summary>
        /// Gets or sets if back button should appear or not
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Determines whether back button is visible or not")]
        public bool ButtonBackVisible
        {
            // Control.Visible reads false while the control itself is not displayed, so this can
            // return false even after it has been set to true.
            get => buttonBack.Visible;
            set => buttonBack.Visible = value;
        }

        #endregion

        #region ------------ Events handlers ----------------------------------

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = ProjectPath;
                // On Cancel the location stays unchanged; the using block disposes the dialog
                // either way.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ProjectPath = dialog.SelectedPath;
                }
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // The sender is this page; when nothing is subscribed, the click does nothing.
            BackButtonClicked?.Invoke(this, new EventArgs());
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            CreateButtonClicked?.Invoke(this, new EventArgs());
        }

        #endregion

        #region ------------ Designer -----------------------------------------

        private IContainer components;
        private TableLayoutPanel panelMain;
        private Label labelProjectName;
        private TextBox textBoxProjectName;
        private Label labelProjectPath;
        private TextBox textBoxProjectPath;
        private Button buttonBrowse;
        private TableLayoutPanel panelButtons;
        private MetroTile buttonBack;
        private MetroTile buttonCreate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three columns (120 px labels, stretching text boxes, 250 px for Browse and the button
        /// strip) sit over rows of 40, 40, a filler and 55 px, which puts Back and Create at the
        /// bottom right. Create's TabIndex 5 comes before Back's 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new TableLayoutPanel();
            this.labelProjectName = new Label();
            this.textBoxProjectName = new TextBox();
            this.labelProjectPath = new Label();
            this.textBoxProjectPath = new TextBox();
            this.buttonBrowse = new Button();
            this.panelButtons = new TableLayoutPanel();
            this.buttonBack = new MetroTile();
            this.buttonCreate = new MetroTile();
            this.panelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.ColumnCount = 3;
            this.panelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.panelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.panelMain.Controls.Add(this.labelProjectName, 0, 0);
            this.panelMain.Controls.Add(this.textBoxProjectName, 1, 0);
            this.panelMain.Controls.Add(this.labelProjectPath, 0, 1);
            this.panelMain.Controls.Add(this.textBoxProjectPath, 1, 1);
            this.panelMain.Controls.Add(this.buttonBrowse, 2, 1);
            this.panelMain.Controls.Add(this.panelButtons, 2, 3);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.RowCount = 4;
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.panelMain.Size = new Size(800, 330);
            this.panelMain.TabIndex = 0;
            // 
            // labelProjectName
            // 
            this.labelProjectName.Anchor = AnchorStyles.Left;
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Text = "Project name";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.TabIndex = 1;
            // 
            // labelProjectPath
            // 
            this.labelProjectPath.Anchor = AnchorStyles.Left;
            this.labelProjectPath.AutoSize = true;
            this.labelProjectPath.Name = "labelProjectPath";
            this.labelProjectPath.Text = "Location";
            // 
            // textBoxProjectPath
            // 
            this.textBoxProjectPath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxProjectPath.Name = "textBoxProjectPath";
            this.textBoxProjectPath.TabIndex = 2;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = AnchorStyles.Left;
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(90, 26);
            this.buttonBrowse.TabIndex = 3;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.ColumnCount = 3;
            this.panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.panelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.panelButtons.Controls.Add(this.buttonBack, 1, 0);
            this.panelButtons.Controls.Add(this.buttonCreate, 2, 0);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.RowCount = 1;
            this.panelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelButtons.TabIndex = 4;
            // 
            // buttonBack
            // 
            this.buttonBack.ActiveControl = null;
            this.buttonBack.Dock = DockStyle.Fill;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.TabIndex = 6;
            this.buttonBack.Text = "Back";
            this.buttonBack.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonBack.TileTextFontSize = MetroTileTextSize.Tall;
            this.buttonBack.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.buttonBack.UseSelectable = true;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.ActiveControl = null;
            this.buttonCreate.Dock = DockStyle.Fill;
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.TabIndex = 5;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonCreate.TileTextFontSize = MetroTileTextSize.Tall;
            this.buttonCreate.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.buttonCreate.UseSelectable = true;
            this.buttonCreate.Click += new EventHandler(this.buttonCreate_Click);
            // 
            // McsSelectProjectPathControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "McsSelectProjectPathControl";
            this.Size = new Size(800, 330);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
