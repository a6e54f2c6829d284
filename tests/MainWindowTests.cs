/*
 * The main form and the files the frame reads and writes are tested here, each test in a fresh
 * root folder that Dispose deletes. The UI tests run the message loop by hand with Pump. The
 * preference and logger tests change shared static settings and restore them in finally blocks, so
 * later tests see the old values.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LorneRel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The main window and the frame's own files: preference, manuals list, window settings and
	/// the log history.
	/// </summary>
	public class MainWindowTests : IDisposable
	{
		private readonly string _dir = ShippedProject.NewRoot("MainWindowTests");

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		/// <summary>
		/// The test thread has no message loop of its own, so this busy loop calls DoEvents until
		/// the time has passed, letting timers, Show and Close messages run.
		/// </summary>
		static void Pump(int milliseconds)
		{
			Stopwatch stopwatch = Stopwatch.StartNew();
			while (stopwatch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
			}
		}

		[Fact]
		public void MainWindowShowsItsMenusAndClosesCleanly()
		{
			FormMain form = new FormMain();
			// The start-up project wizard is modal: cancel it as a user would.
			Timer cancelWizard = new Timer() { Interval = 200 };
			// On every tick, each modal form other than the main one is closed; the list is copied
			// first because closing changes OpenForms.
			cancelWizard.Tick += (s, e) =>
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(x => x != form && x.Modal).ToList())
				{
					dialog.Close();
				}
			};
			cancelWizard.Start();
			form.Show();
			// Three seconds leave room for the wizard to open and for a tick to close it.
			Pump(3000);

			Assert.True(form.Visible);
			Assert.Equal(new[] { "Project", "Program", "Connection", "Operation", "Monitor", "System", "Language", "About", "Help" },
				form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text));
			// The manuals list names one manual, so Help lists it.
			ToolStripMenuItem help = (ToolStripMenuItem)form.MainMenuStrip.Items[8];
			Assert.True(help.Available);
			Assert.Equal("LorneRel manual", help.DropDownItems[0].Text);

			form.Close();
			// Closing a form shown modelessly disposes it, and the short pump lets that happen
			// before IsDisposed is checked.
			Pump(300);
			cancelWizard.Dispose();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void PreferenceGivesBackTheLanguageItStored()
		{
			McsPreference preference = McsPreference.GetMcsPreference();
			string before = preference.Language;
			try
			{
				preference.Language = "ko-KR";
				preference.WriteXml(_dir, "Preference.xml");
				// Switching to en-US between write and read means the assertion passes only if
				// ReadXml loaded ko-KR from the file.
				preference.Language = "en-US";
				preference.ReadXml(_dir, "Preference.xml");
				Assert.Equal("ko-KR", preference.Language);
			}
			finally
			{
				preference.Language = before;
			}
		}

		[Fact]
		public void ManualListLoadsTheShippedList()
		{
			McsManualList list = new McsManualList(Path.Combine(Environment.CurrentDirectory, "Config", "LorneRel"));
			list.LoadFile();

			// Assert.Single fails unless the list has exactly one manual, and that manual's file
			// must exist under Manual/McsManager.
			McsManualList.McsManualItem manual = Assert.Single(list.McsManualItems);
			Assert.True(File.Exists(Path.Combine(Environment.CurrentDirectory, "Manual", "McsManager", manual.FileName)));
		}

		[Fact]
		public void FormStatusKeepsAWindowElementAcrossWriteAndRead()
		{
			McsFormStatus written = new McsFormStatus();
			// The returned element is edited in place, and WriteWindowsInfo saves that edit.
			written.GetWindowElement("PositionGraph").Add(new XElement("Axis1", "2"));
			written.WriteWindowsInfo(Path.Combine(_dir, "Windows"));

			McsFormStatus read = new McsFormStatus();
			read.ReadWindowsInfo(Path.Combine(_dir, "Windows"));
			// The null-conditional makes a missing Axis1 compare as null against "2" instead of
			// throwing.
			Assert.Equal("2", read.GetWindowElement("PositionGraph").Element("Axis1")?.Value);
			// A window never written gets an empty element to fill.
			Assert.Empty(read.GetWindowElement("Other").Elements());
		}

		[Fact]
		public void LogHistoryListsWhatTheLoggerWrote()
		{
			string before = Logger.DirectoryPath;
			uint level = Logger.LogRefLevel;
			try
			{
				// Logs go to the test's own folder, so the history form lists this test's entries.
				Logger.DirectoryPath = Path.Combine(_dir, "Log");
				Logger.LogRefLevel = (uint)LogLevel.INFO;
				// The second text holds ']' as the log lines of a controller type mismatch do.
				string[] texts = { "entry for the log history", "type mismatch [target:1|expect:7]" };
				foreach (string text in texts) Logger.WriteLog("MainWindowTests", text, LogType.Error);

				using (FormLog formLog = new FormLog(null))
				{
					DataGridView grid = formLog.Controls.OfType<DataGridView>().Single();
					foreach (string text in texts)
					{
						// Both fields are trimmed before comparing, so padding around the parsed
						// text does not matter.
						Assert.Contains(((System.Collections.Generic.IEnumerable<MelveNor.McsLogItem>)grid.DataSource),
							x => x.Object.Trim() == "MainWindowTests" && x.Contents.Trim() == text);
					}
				}
			}
			finally
			{
				Logger.DirectoryPath = before;
				Logger.LogRefLevel = level;
			}
		}
	}
}
