using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using EMotionMcsProjectWizard;
using LorneRel;
using MelveNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The parameter windows (issue 10) on a project made by McsProject from the shipped data: the
	/// calls each window makes on open, save, save as and open-file.
	/// </summary>
	public class ParameterWindowTests : IDisposable
	{
		private const string Device = "McsDevice0";
		private readonly string _root = Path.Combine(Path.GetTempPath(), "ParameterWindowTests-" + Guid.NewGuid().ToString("N"));
		private readonly McsCommunicator _communicator = new McsCommunicator();
		private readonly McsProject _project;

		public ParameterWindowTests()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Directory.CreateDirectory(_root);
			_project = new McsProject(_communicator) { OriginConfigPath = Path.Combine(Environment.CurrentDirectory, "Config", "LorneRel") };
			var products = EMotionMcsProducts.Deserialize(Path.Combine(Environment.CurrentDirectory, "Config", "EMotionMcsProjectWizard"), "Standalone_Motion_Controller.xml");
			var product = products.MainProducts.First(x => x.Visible).SubProducts.Cast<EMotionMcsSubProduct>().First();
			Assert.True(_project.McsSubProductToDeviceInfo(product, out var info));
			Assert.Equal(0, _project.CreateProject(_root, "Demo", Device, product, info, ValmeVan.ValmeVan.GetDefaultDeviceInterface()));
		}

		public void Dispose()
		{
			_project.CloseProject();
			Directory.Delete(_root, true);
		}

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

		[Fact]
		public void ParFileImportsIntoTheList()
		{
			string par = Path.Combine(_root, "old.par");
			File.WriteAllText(par, "[Axis No]\r\nNo=3\r\n[Max Feed]\r\nAxis0=500\r\nAxis3=700\r\n[Origin Enable]\r\nAxis2=0\r\n");
			using (var window = new FormDefaultParameter(_communicator, _project))
			{
				// toolStripButtonOpen_Click with a .par file.
				window.ParameterList.ReadParameters(_root, "old.par", _project.ProductInfo.Id);
				Assert.Equal("3", window.ParameterList["1", 0]);
				Assert.Equal("500", window.ParameterList["32", 0]);
				Assert.Equal("700", window.ParameterList["32", 3]);
				Assert.Equal("Disable", window.ParameterList["21.1", 2]);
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
					var editors = (System.Collections.Generic.List<Control>)typeof(FormEditExtendedParameterCell).GetField("_itemEditors", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
					((ComboBox)editors[1]).SelectedItem = "Normal close";
					((NumericUpDown)editors[2]).Value = 25;
					typeof(FormEditExtendedParameterCell).GetMethod("buttonOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
					Assert.Equal(2510, editor.Data);
				}
			}
		}

		[Fact]
		public void PlcWatchDogEditIsSaved()
		{
			using (var window = new FormPlcParameter(_communicator, _project))
			{
				foreach (var (field, text) in new[] { ("textBoxIntWatchDog", "25"), ("textBoxScanWatchDog", "150") })
				{
					((Control)typeof(FormPlcParameter).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Text = text;
				}
				window.WriteParametersToProject();
			}

			XNamespace ns = "http://www.obnora.com/";
			var watchDog = XDocument.Load(_project.PlcParameterDataFileFullName).Root.Element(ns + "WatchDog");
			Assert.Equal("25", watchDog.Element(ns + "Int").Value);
			Assert.Equal("150", watchDog.Element(ns + "Scan").Value);
			_project.PlcParameterList.ReadParameters(_project.ParameterWorkspacePath);
			Assert.Equal(25, _project.PlcParameterList.IntWatchDog);
		}
	}
}
