using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LorneRel;
using MelveNor;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// The parameter windows on a project made by McsProject from the shipped data: the
	/// calls each window makes on open, save, save as and open-file.
	/// </summary>
	public class ParameterWindowTests : DemoProjectTests
	{
		[Fact]
		public void DefaultParameterEditedAndSavedIsReadBackOnReopen()
		{
			using (var window = new FormDefaultParameter(_communicator, _project))
			{
				Assert.Equal("4", window.ParameterList["1", 0]);
				window.ParameterList["32", 1] = "1234";
				window.ParameterList.ApplyAll = true;
				window.ParameterList["21.1", 0] = "Disable";
				Assert.True(window.ParameterList.IsEdited);
				window.WriteToProject();
			}

			var saved = XDocument.Load(_project.DefaultParameterDataFileFullName).Root;
			Assert.Equal("1234", saved.Elements().Single(x => x.Attribute("no").Value == "32").Elements().ElementAt(1).Value);

			_project.CloseProject();
			Assert.Equal(0, _project.OpenProject(Path.Combine(_root, "Demo"), "Demo", Device));
			using (var window = new FormDefaultParameter(_communicator, _project))
			{
				Assert.Equal("1234", window.ParameterList["32", 1]);
				Assert.Equal("6000", window.ParameterList["32", 0]);
				Assert.All(Enumerable.Range(0, 4), axis => Assert.Equal("Disable", window.ParameterList["21.1", axis]));
				Assert.False(window.ParameterList.IsEdited);
			}
		}

		/// <summary>
		/// The window's Open: the file's name typed in the open dialog and Open pressed. Message
		/// boxes are closed, and their texts are returned.
		/// </summary>
		static List<string> OpenInDialog(object window, string file)
		{
			var shown = new List<string>();
			int ticks = 0;
			using (var user = new Timer { Interval = 100 })
			{
				user.Tick += (s, e) =>
				{
					foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
					{
						// Past 10 s every dialog is closed, so a broken Open fails instead of hanging.
						if (dialog.GetType().Name == "MessageBoxForm" || ++ticks > 100)
						{
							shown.Add(BoxText(dialog));
							dialog.Close();
							continue;
						}
						// Pressed after the tick, so a message box the dialog shows is closed by the next one.
						var open = Member(dialog, "owner");
						((Control)Member(open, "fileNameComboBox")).Text = file;
						dialog.BeginInvoke(new Action(((Button)Member(open, "openSaveButton")).PerformClick));
					}
				};
				user.Start();
				Click(window, "toolStripButtonOpen_Click");
			}
			return shown;
		}

		/// <summary>
		/// The .par warning is closed. Bit fields of one parameter (21.0, 21.1) are packed together.
		/// </summary>
		[Fact]
		public void ParFileImportsIntoTheList()
		{
			string par = Path.Combine(_root, "old.par");
			File.WriteAllText(par, "[Axis No]\r\nNo=3\r\n[Max Feed]\r\nAxis0=500\r\nAxis3=700\r\n[JOG Feed]\r\nAxis0 = 1200\r\n"
				+ "[Origin Direction]\r\nAxis1=1\r\n[Origin Enable]\r\nAxis1=1\r\nAxis2=0\r\n");
			using (var window = new FormDefaultParameter(_communicator, _project))
			{
				Assert.Equal(new[] { ExtraString.DefaultParamParFileWarning }, OpenInDialog(window, par));
				var list = window.ParameterList;
				Assert.Equal("3", list["1", 0]);
				Assert.Equal("500", list["32", 0]);
				Assert.Equal("700", list["32", 3]);
				Assert.Equal(1200, list[36, 0]);
				Assert.Equal(3, list[21, 1]);
				Assert.Equal("Disable", list["21.1", 2]);
				Assert.Equal(_root, window.DefaultFilePath);
			}
		}

		[Fact]
		public void ExportedFileOpensAgainAndOneOfAnotherAxisCountIsRefused()
		{
			using (var window = new FormDefaultParameter(_communicator, _project))
			{
				var list = window.ParameterList;
				int id = _project.ProductInfo.Id;
				list["36", 2] = "321";
				// saveAsToolStripMenuItem_Click
				list.WriteParameters(_root, "export.xml", id);
				list["36", 2] = "0";

				// toolStripButtonOpen_Click
				Assert.Equal(McsFileFormatErrorCode.McsFileSuccess, list.CheckFileValidation(_root, "export.xml", id));
				list.ReadParameters(_root, "export.xml", id);
				Assert.Equal("321", list["36", 2]);

				var other = XDocument.Load(Path.Combine(_root, "export.xml"));
				other.Root.Attribute("axis").Value = "2";
				other.Save(Path.Combine(_root, "axis2.xml"));
				Assert.Equal(McsFileFormatErrorCode.McsFileAxisMismatch, list.CheckFileValidation(_root, "axis2.xml", id));
				Assert.Equal(McsFileFormatErrorCode.McsFileControllerMismatch, list.CheckFileValidation(_root, "export.xml", id + 1));
			}
		}

		[Fact]
		public void ExtendedParameterItemsArePackedByTheCellEditor()
		{
			using (var window = new FormExtendedParameter(_communicator, _project))
			{
				var list = _project.ExtendedParameterList;
				var info = list.Formats[801, 1];
				Assert.Equal(3, info.ParamItems.Count);
				using (var editor = new FormEditExtendedParameterCell(list, info))
				{
					Assert.Equal(1000, editor.Data);
					var editors = (System.Collections.Generic.List<Control>)Member(editor, "_itemEditors");
					((ComboBox)editors[1]).SelectedItem = "Normal close";
					((NumericUpDown)editors[2]).Value = 25;
					Click(editor, "buttonOk_Click");
					Assert.Equal(2510, editor.Data);
				}
			}
		}

		[Fact]
		public void PlcWatchDogEditIsSaved()
		{
			var edited = new[] { ("textBoxIntWatchDog", "25"), ("textBoxScanWatchDog", "150") };
			using (var window = new FormPlcParameter(_communicator, _project))
			{
				foreach (var (field, text) in edited)
				{
					((Control)Member(window, field)).Text = text;
				}
				window.WriteParametersToProject();
			}

			XNamespace ns = "http://www.obnora.com/";
			var watchDog = XDocument.Load(_project.PlcParameterDataFileFullName).Root.Element(ns + "WatchDog");
			Assert.Equal("25", watchDog.Element(ns + "Int").Value);
			Assert.Equal("150", watchDog.Element(ns + "Scan").Value);
			_project.PlcParameterList.ReadParameters(_project.ParameterWorkspacePath);
			Assert.Equal(25, _project.PlcParameterList.IntWatchDog);

			// A file opened while the com page shows, as it does when the window opens, sets the
			// watchdog boxes too, so saving keeps the file's values.
			watchDog.Element(ns + "Int").Value = "40";
			watchDog.Document.Save(Path.Combine(_root, "other.xml"));
			using (var window = new FormPlcParameter(_communicator, _project))
			{
				foreach (var (field, text) in edited)
				{
					((Control)Member(window, field)).Text = text;
				}
				((TabControl)Member(window, "tabPlcParameter")).SelectedTab = (TabPage)Member(window, "tabPageComs");
				Assert.Equal(new[] { ExtraString.CompleteOpenParameter }, OpenInDialog(window, Path.Combine(_root, "other.xml")));
				window.WriteParametersToProject();
			}
			Assert.Equal("40", XDocument.Load(_project.PlcParameterDataFileFullName).Root.Element(ns + "WatchDog").Element(ns + "Int").Value);
		}
	}
}
