/*
 * Shows an About dialog that gathers version details from the running program, the connected
 * controller and the open project, and adds each one to the fixed text of a label. The constructor
 * stores the communicator and project and tries to load a window icon. The Load handler reads the
 * software, API, parameter database and program file versions every time. It reads the
 * controller's product, OS type, OS version, OS date and axis count only while the communicator
 * reports a connected state. Two buttons open license texts in a separate text window, and a link
 * label passes its own text to the shell.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MelveNor;
using EMotionMcsProjectWizard;
using ValmeVan;
using MetroFramework.Forms;

namespace LorneRel
{
	public class FormAbout : MetroForm
	{
		/// <summary>
		/// Source of the API version and, when connected, of the OS and axis details read in
		/// FormAbout_Load.
		/// </summary>
		protected McsCommunicator McsDevice;

		/// <summary>
		/// Taken from the project in the constructor; its product table maps controller OS numbers
		/// to product titles and software types.
		/// </summary>
		protected McsProjectWizard ProjectWizard;

		protected McsProject McsProject;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label labelSwVersion;

		private System.Windows.Forms.Label labelControllerInfo;

		private System.Windows.Forms.Label labelOsVersion;

		private System.Windows.Forms.Label labelOsDate;

		private System.Windows.Forms.Label labelOsType;

		private System.Windows.Forms.Label labelMaxAxes;

		private System.Windows.Forms.Label labelIcon;

		private System.Windows.Forms.LinkLabel linkLabelICon;

		private MetroFramework.Controls.MetroButton buttonMetro;

		private MetroFramework.Controls.MetroButton metroButtonDockPanel;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;

		private System.Windows.Forms.Label labelSoftwareInfo;

		private System.Windows.Forms.Label labelApiVersion;
		private System.Windows.Forms.Label labelParDbVer;
		private System.Windows.Forms.Label labelProgramFileVersion;
		private Label labelProduct;
		private Label labelOpensourceTitle;

		/// <summary>
		/// mcsProject is used at once, so it must not be null. If logo.ico is not in the current
		/// directory, the default icon stays. If the file exists but fails to load, its error
		/// message is shown in a box and the dialog still opens.
		/// </summary>
		public FormAbout(McsCommunicator mcsDevice, McsProject mcsProject)
		{
			InitializeComponent();
			McsDevice = mcsDevice;
			ProjectWizard = mcsProject.ProjectWizard;
			McsProject = mcsProject;

			try
			{
				FileInfo fileInfo = new FileInfo("logo.ico");
				if (fileInfo.Exists)
				{
					base.Icon = new System.Drawing.Icon(fileInfo.FullName);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
		}

		/// <summary>
		/// Treats verBuild as days after 1 January 2000 and revision as a count of two-second
		/// steps. If the result falls inside that year's daylight saving period, the saving delta
		/// is added. Example: verBuild 10 and revision 100 give 11 January 2000 plus 200 seconds,
		/// formatted as 000111.
		/// </summary>
		public string GetBuildDate(int verBuild, int revision)
		{
			DateTime dateTime = new DateTime(2000, 1, 1).AddDays(verBuild);
			int seconds = revision;
			seconds *= 2;
			dateTime = dateTime.AddSeconds(seconds);
			DaylightTime daylightChanges = TimeZone.CurrentTimeZone.GetDaylightChanges(dateTime.Year);
			if (TimeZone.IsDaylightSavingTime(dateTime, daylightChanges))
			{
				dateTime = dateTime.Add(daylightChanges.Delta);
			}
			return dateTime.ToString("yyMMdd");
		}

		/// <summary>
		/// Splits the four bytes of apiVersion, highest first, into dotted parts; the masks keep
		/// each part within 0 to 255 even for negative input. Example: 0x01020304 gives 1.2.3.4.
		/// </summary>
		public string GetApiVersionText(int apiVersion)
		{
			int major = (apiVersion >> 24) & 0xFF;
			int minor = (apiVersion >> 16) & 0xFF;
			int build = (apiVersion >> 8) & 0xFF;
			int revision = apiVersion & 0xFF;
			return major + "." + minor + "." + build + "." + revision;
		}

		/// <summary>
		/// Hands the label's visible text to the shell, so that text must be something the shell
		/// can open.
		/// </summary>
		private void linkLabelICon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(linkLabelICon.Text);
		}

		/// <summary>
		/// Appends each value to the label's existing designer text rather than replacing it. The
		/// product and software type are looked up by the minor OS version plus a fixed constant;
		/// if a lookup fails, the raw number is shown instead.
		/// </summary>
		private void FormAbout_Load(object sender, EventArgs e)
		{
			string fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
			labelSwVersion.Text = labelSwVersion.Text + " : " + fileVersion;
			labelApiVersion.Text = labelApiVersion.Text + " " + GetApiVersionText(McsDevice.GetApiVersion());
			labelParDbVer.Text = labelParDbVer.Text + " " + this.McsProject.McsParameterVersion.Version;
			labelProgramFileVersion.Text = labelProgramFileVersion.Text + this.McsProject.ProgramVersion.Version;

			if (McsDevice.Connection == McsComStatus.Connected)
			{
				EMotionProduct.ProductInfo productInfo = EMotionProduct.GetDefaultProductInfo();
				EMotionProduct.SwType swType;
				bool swTypeFound = false;
				swType.Number = 0;
				swType.Desc = string.Empty;
				swType.File = string.Empty;
				bool productFound = ProjectWizard.EmotionProduct.GetProductInfo(McsDevice.OsVersionMinor + 805310464, ref productInfo);
				swTypeFound = ProjectWizard.EmotionProduct.GetSwType(McsDevice.OsVersionMinor + 805310464, McsDevice.OsVersionSub, ref swType);
				if (productFound)
				{
					labelProduct.Text += " " + productInfo.Title;
				}
				else
                {
					labelProduct.Text += McsDevice.OsVersionMinor.ToString();
				}
				if (swTypeFound)
				{
					labelOsType.Text += " " + swType.Desc;
				}
				else
				{
					labelOsType.Text += " " + McsDevice.OsVersionSub;
				}
				labelOsVersion.Text = labelOsVersion.Text + " " + McsDevice.OsVersionMajor + "." + McsDevice.OsVersionMiddle + "." + McsDevice.OsVersionMinor;
				// OsVersionDate is split by decimal digits into the part above four digits, then
				// the next two, then the last two, each of the last two padded to two places.
				// Example: 10203 gives 1-02-03.
				labelOsDate.Text = labelOsDate.Text + " " + (McsDevice.OsVersionDate / 10000) + "-" + (McsDevice.OsVersionDate % 10000 / 100).ToString("D2") + "-" + (McsDevice.OsVersionDate % 100).ToString("D2");
				labelMaxAxes.Text = labelMaxAxes.Text + " " + McsDevice.MaxAxisCount;
			}
		}

		private void buttonMetro_Click(object sender, EventArgs e)
		{
			// The license file path is built from the current working directory, not the
			// executable's folder.
			using (FormShowText formShowText = new FormShowText("Metro modern UI", Path.Combine(System.Environment.CurrentDirectory, "License", "LorneRel", "MetroModernUI.txt")))
			{
				formShowText.ShowDialog();
			}
		}

		private void metroButtonDockPanel_Click(object sender, EventArgs e)
		{
			using (FormShowText formShowText = new FormShowText("Dock Panel Suite", Path.Combine(System.Environment.CurrentDirectory, "License", "LorneRel", "dockpanelsuite.txt")))
			{
				formShowText.ShowDialog();
			}
		}

		private void metroButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: resources supply text and positions, and labels get a dark background
		/// with white text. The table places software details on the left and controller details in
		/// the third column.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
			labelSwVersion = new System.Windows.Forms.Label();
			labelControllerInfo = new System.Windows.Forms.Label();
			labelOsVersion = new System.Windows.Forms.Label();
			labelOsDate = new System.Windows.Forms.Label();
			labelOsType = new System.Windows.Forms.Label();
			labelMaxAxes = new System.Windows.Forms.Label();
			labelIcon = new System.Windows.Forms.Label();
			linkLabelICon = new System.Windows.Forms.LinkLabel();
			buttonMetro = new MetroFramework.Controls.MetroButton();
			metroButtonDockPanel = new MetroFramework.Controls.MetroButton();
			tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			labelOpensourceTitle = new System.Windows.Forms.Label();
			labelSoftwareInfo = new System.Windows.Forms.Label();
			labelApiVersion = new System.Windows.Forms.Label();
			labelParDbVer = new System.Windows.Forms.Label();
			labelProgramFileVersion = new System.Windows.Forms.Label();
			labelProduct = new System.Windows.Forms.Label();
			tableLayoutPanelMain.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(labelSwVersion, "labelSwVersion");
			labelSwVersion.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			tableLayoutPanelMain.SetColumnSpan(labelSwVersion, 2);
			labelSwVersion.ForeColor = System.Drawing.Color.White;
			labelSwVersion.Name = "labelSwVersion";
			resources.ApplyResources(labelControllerInfo, "labelControllerInfo");
			labelControllerInfo.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelControllerInfo.ForeColor = System.Drawing.Color.White;
			labelControllerInfo.Name = "labelControllerInfo";
			resources.ApplyResources(labelOsVersion, "labelOsVersion");
			labelOsVersion.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelOsVersion.ForeColor = System.Drawing.Color.White;
			labelOsVersion.Name = "labelOsVersion";
			resources.ApplyResources(labelOsDate, "labelOsDate");
			labelOsDate.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelOsDate.ForeColor = System.Drawing.Color.White;
			labelOsDate.Name = "labelOsDate";
			resources.ApplyResources(labelOsType, "labelOsType");
			labelOsType.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelOsType.ForeColor = System.Drawing.Color.White;
			labelOsType.Name = "labelOsType";
			resources.ApplyResources(labelMaxAxes, "labelMaxAxes");
			labelMaxAxes.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelMaxAxes.ForeColor = System.Drawing.Color.White;
			labelMaxAxes.Name = "labelMaxAxes";
			resources.ApplyResources(labelIcon, "labelIcon");
			labelIcon.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelIcon.ForeColor = System.Drawing.Color.White;
			labelIcon.Name = "labelIcon";
			resources.ApplyResources(linkLabelICon, "linkLabelICon");
			tableLayoutPanelMain.SetColumnSpan(linkLabelICon, 2);
			linkLabelICon.LinkColor = System.Drawing.Color.FromArgb(64, 64, 255);
			linkLabelICon.Name = "linkLabelICon";
			linkLabelICon.TabStop = true;
			linkLabelICon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelICon_LinkClicked);
			buttonMetro.FontSize = MetroFramework.MetroButtonSize.Medium;
			resources.ApplyResources(buttonMetro, "buttonMetro");
			buttonMetro.Name = "buttonMetro";
			buttonMetro.Theme = MetroFramework.MetroThemeStyle.Dark;
			buttonMetro.UseSelectable = true;
			buttonMetro.Click += new System.EventHandler(buttonMetro_Click);
			metroButtonDockPanel.FontSize = MetroFramework.MetroButtonSize.Medium;
			resources.ApplyResources(metroButtonDockPanel, "metroButtonDockPanel");
			metroButtonDockPanel.Name = "metroButtonDockPanel";
			metroButtonDockPanel.Theme = MetroFramework.MetroThemeStyle.Dark;
			metroButtonDockPanel.UseSelectable = true;
			metroButtonDockPanel.Click += new System.EventHandler(metroButtonDockPanel_Click);
			tableLayoutPanelMain.Controls.Add(labelOpensourceTitle, 0, 7);
			tableLayoutPanelMain.Controls.Add(labelSoftwareInfo, 0, 0);
			tableLayoutPanelMain.Controls.Add(labelOsType, 2, 4);
			tableLayoutPanelMain.Controls.Add(labelSwVersion, 0, 1);
			tableLayoutPanelMain.Controls.Add(labelControllerInfo, 2, 0);
			tableLayoutPanelMain.Controls.Add(metroButtonDockPanel, 2, 7);
			tableLayoutPanelMain.Controls.Add(linkLabelICon, 1, 6);
			tableLayoutPanelMain.Controls.Add(buttonMetro, 1, 7);
			tableLayoutPanelMain.Controls.Add(labelApiVersion, 0, 2);
			tableLayoutPanelMain.Controls.Add(labelParDbVer, 0, 3);
			tableLayoutPanelMain.Controls.Add(labelProgramFileVersion, 0, 4);
			tableLayoutPanelMain.Controls.Add(labelIcon, 0, 6);
			tableLayoutPanelMain.Controls.Add(labelOsVersion, 2, 1);
			tableLayoutPanelMain.Controls.Add(labelOsDate, 2, 2);
			tableLayoutPanelMain.Controls.Add(labelMaxAxes, 2, 5);
			tableLayoutPanelMain.Controls.Add(labelProduct, 2, 3);
			resources.ApplyResources(tableLayoutPanelMain, "tableLayoutPanelMain");
			tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			labelOpensourceTitle.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelOpensourceTitle.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(labelOpensourceTitle, "labelOpensourceTitle");
			labelOpensourceTitle.Name = "labelOpensourceTitle";
			resources.ApplyResources(labelSoftwareInfo, "labelSoftwareInfo");
			labelSoftwareInfo.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			tableLayoutPanelMain.SetColumnSpan(labelSoftwareInfo, 2);
			labelSoftwareInfo.ForeColor = System.Drawing.Color.White;
			labelSoftwareInfo.Name = "labelSoftwareInfo";
			resources.ApplyResources(labelApiVersion, "labelApiVersion");
			labelApiVersion.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			tableLayoutPanelMain.SetColumnSpan(labelApiVersion, 2);
			labelApiVersion.ForeColor = System.Drawing.Color.White;
			labelApiVersion.Name = "labelApiVersion";
			resources.ApplyResources(labelParDbVer, "labelParDbVer");
			labelParDbVer.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			tableLayoutPanelMain.SetColumnSpan(labelParDbVer, 2);
			labelParDbVer.ForeColor = System.Drawing.Color.White;
			labelParDbVer.Name = "labelParDbVer";
			resources.ApplyResources(labelProgramFileVersion, "labelProgramFileVersion");
			labelProgramFileVersion.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			tableLayoutPanelMain.SetColumnSpan(labelProgramFileVersion, 2);
			labelProgramFileVersion.ForeColor = System.Drawing.Color.White;
			labelProgramFileVersion.Name = "labelProgramFileVersion";
			resources.ApplyResources(labelProduct, "labelProduct");
			labelProduct.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
			labelProduct.ForeColor = System.Drawing.Color.White;
			labelProduct.Name = "labelProduct";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(tableLayoutPanelMain);
			Name = "FormAbout";
			base.Theme = MetroFramework.MetroThemeStyle.Dark;
			Load += new System.EventHandler(FormAbout_Load);
			tableLayoutPanelMain.ResumeLayout(false);
			tableLayoutPanelMain.PerformLayout();
			ResumeLayout(false);
		}
	}
}
