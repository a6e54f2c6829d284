/*
 * Starts the application. It sets the default device name and parses the command line, then either
 * runs as an external, per-device instance or as the standalone tool. In external mode it builds a
 * caption and log directory and lets only one window per device name run, using a named mutex.
 * Otherwise it first runs ValmeVan.exe from the working directory and waits for it to exit. It
 * then shows an optional logo splash and runs FormMain.
 */
using MelveNor;
using ValmeVan;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LorneRel
{
	static class Program
	{
		/// <summary>
		/// 해당 응용 프로그램의 주 진입점입니다.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// This is for EMotionProjectCommon class
            EMotionProjectCommon.DeviceName = "McsDevice0";
			EMotionProjectCommon.ParseCommandLine(args);

			// Built from the current working directory, not the executable's folder.
			string exePath = Path.Combine(Directory.GetCurrentDirectory(), "ValmeVan.exe");

			string caption = "";

			if (EMotionProjectCommon.IsExternal)
			{
				// The caption is filled only in this branch, and its non-empty length later
				// selects the single-instance path.
				caption = "LORNEREL - " + EMotionProjectCommon.DeviceName;
				Logger.DirectoryPath = Path.Combine(EMotionProjectCommon.ProjectDirectory, EMotionProjectCommon.DeviceName, "Log", Assembly.GetExecutingAssembly().GetName().Name);
			}
			else
            {
				FileInfo fileInfo = new FileInfo(exePath);
				if (fileInfo.Exists)
				{
					Process processProject = new Process() { StartInfo = new ProcessStartInfo() { FileName = exePath } };
					processProject.Start();
					// Blocks until the launched program exits; the main form does not appear
					// before that.
					processProject.WaitForExit();
				}
			}

			Logger.LogRefLevel = (uint)LogLevel.INFO;

			if (caption.Length > 0)
			{
				bool createdNew;
				// The mutex is named by the caption, so the device name decides what counts as the
				// same instance. A second start with the same device gets createdNew false and
				// only shows the message.
				var mutex = new Mutex(true, caption, out createdNew);

				if (createdNew)
				{
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					Application.Run(new FormMain());
					// Released after Application.Run returns, when the main form has closed.
					mutex.ReleaseMutex();
				}
				else
				{
					MessageBox.Show("The '" + EMotionProjectCommon.DeviceName + "' MCS Manager is already open...", "LorneRel",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				FileInfo pngInfo = new FileInfo("logo.png");
				FileInfo bmpInfo = new FileInfo("logo.bmp");
				// logo.png is preferred over logo.bmp. ShowDialog blocks until the splash closes,
				// and only then does the main form start.
				if (pngInfo.Exists)
				{
					FormLogo splash = new FormLogo(System.Drawing.Image.FromFile(pngInfo.FullName)) { StartPosition = FormStartPosition.CenterScreen };
					splash.ShowDialog();
					splash.Dispose();
				}
				else if (bmpInfo.Exists)
				{
					FormLogo splash = new FormLogo(System.Drawing.Image.FromFile(bmpInfo.FullName)) { StartPosition = FormStartPosition.CenterScreen };
					splash.ShowDialog();
					splash.Dispose();
				}

				Application.Run(new FormMain());
			}

			
		}
	}

}
