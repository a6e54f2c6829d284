/*
 * Shows a topmost alarm window with a title and read-only text, and lets the user reset the
 * controller through the shared communicator. The alarm type, fixed at construction, decides
 * whether the Reset button is shown and whether OK tries a reset first.
 */
using System;
using System.Windows.Forms;
using MelveNor;
using MetroFramework.Controls;

namespace LorneRel
{
	public class FormAlarm : Form
	{
		protected McsAlarm.AlarmType AlarmType;

		protected McsCommunicator McsCommunicator;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label labelTitle;

		private System.Windows.Forms.TextBox textBoxContent;

		private MetroFramework.Controls.MetroButton buttonOK;

		private MetroFramework.Controls.MetroButton buttonReset;

		public FormAlarm(string title, string contents, McsAlarm.AlarmType alarmType, McsCommunicator mcsCommunicator)
		{
			InitializeComponent();
			McsCommunicator = mcsCommunicator;
			labelTitle.Text = title;
			textBoxContent.Text = contents;
			AlarmType = alarmType;
		}

		private void FormAlarm_Load(object sender, EventArgs e)
		{
			// Warnings hide Reset, so for them only the OK path can reset.
			if (AlarmType == McsAlarm.AlarmType.Warning)
			{
				buttonReset.Visible = false;
			}
		}

		/// <summary>
		/// For a warning, OK first goes through ResetAndClose; Close then runs in every case, so
		/// the window closes even if alarms remain.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (AlarmType == McsAlarm.AlarmType.Warning)
			{
				ResetAndClose();
			}
			Close();
		}

		/// <summary>
		/// Resets only while connected and keeps the window open; a nonzero return code is logged
		/// as an error and is not shown to the user.
		/// </summary>
		private void buttonReset_Click(object sender, EventArgs e)
		{
			if (McsCommunicator.Connection == McsComStatus.Connected)
			{
				int result = McsCommunicator.ResetAndUpdateStatus();
				if (result != 0)
				{
					Logger.WriteLog("FormAlarm.ResetClick", "Failed to reset controller error code : " + result, (uint)LogLevel.ERROR);
				}
			}
		}

		/// <summary>
		/// Shows a wait cursor during the reset. Sets an OK dialog result and closes only when the
		/// communicator's current alarm number afterwards is below 2.
		/// </summary>
		private void ResetAndClose()
		{
			Cursor = Cursors.WaitCursor;
			if (McsCommunicator.Connection == McsComStatus.Connected)
			{
				McsCommunicator.ResetAndUpdateStatus();
			}
			Cursor = Cursors.Default;
			if (McsCommunicator.CurrentAlarmNo < 2)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlarm));
			labelTitle = new System.Windows.Forms.Label();
			textBoxContent = new System.Windows.Forms.TextBox();
			buttonOK = new MetroFramework.Controls.MetroButton();
			buttonReset = new MetroFramework.Controls.MetroButton();
			SuspendLayout();
			resources.ApplyResources(labelTitle, "labelTitle");
			labelTitle.ForeColor = System.Drawing.Color.White;
			labelTitle.Name = "labelTitle";
			resources.ApplyResources(textBoxContent, "textBoxContent");
			textBoxContent.Name = "textBoxContent";
			textBoxContent.ReadOnly = true;
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.BackColor = System.Drawing.Color.White;
			buttonOK.FontSize = MetroFramework.MetroButtonSize.Tall;
			buttonOK.Name = "buttonOK";
			buttonOK.UseCustomBackColor = true;
			buttonOK.UseSelectable = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			resources.ApplyResources(buttonReset, "buttonReset");
			buttonReset.BackColor = System.Drawing.Color.White;
			buttonReset.FontSize = MetroFramework.MetroButtonSize.Tall;
			buttonReset.Name = "buttonReset";
			buttonReset.UseCustomBackColor = true;
			buttonReset.UseSelectable = true;
			buttonReset.Click += new System.EventHandler(buttonReset_Click);
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(255, 124, 62);
			Controls.Add(buttonReset);
			Controls.Add(buttonOK);
			Controls.Add(textBoxContent);
			Controls.Add(labelTitle);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Name = "FormAlarm";
			TopMost = true;
			Load += new System.EventHandler(FormAlarm_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
