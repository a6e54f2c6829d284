/*
 * Tests drive McsProject the way the main window does, along with the account dialog, a docking
 * panel's float windows and the start wizard's controls, on projects built from the shipped Config
 * data. Each test gets its own temp root and a project on a fresh communicator in the constructor,
 * and Dispose closes the project and deletes the root. The helpers Create, Open and
 * CreateFirstAccount share _root and _project, so a project must be created under a name before it
 * is opened or given an account. Create also sets _product, which later assertions compare
 * against.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EMotionMcsProjectWizard;
using LorneRel;
using LorneRel.Controls;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// Projects in the program: McsProject driven the way FormMain drives it, with the
	/// shipped Config data; the account dialog and the start wizard through their own handlers.
	/// </summary>
	public class ProjectUiTests : IDisposable
	{
		/// <summary>
		/// NewRoot also makes the output folder current. Field initializers run before the
		/// constructor, so the Config path that NewProject builds from the current directory
		/// already points at the shipped data.
		/// </summary>
		private readonly string _root = NewRoot("ProjectUiTests");
		private readonly McsProject _project;
		/// <summary>
		/// Stays null until Create runs. Tests that compare SubProduct.Name or hand a product to
		/// SubIdFileNeeded therefore need Create first.
		/// </summary>
		private EMotionMcsSubProduct _product;

		public ProjectUiTests()
		{
			_project = NewProject(new MelveNor.McsCommunicator());
		}

		public void Dispose()
		{
			_project.CloseProject();
			// Deleting recursively removes every project a test made under the root, including the
			// Copy projects made by save-as.
			Directory.Delete(_root, true);
		}

		/// <summary>
		/// The start wizard's Create: the first shipped product, the default interface.
		/// </summary>
		private string Create(string name)
		{
			_product = ShippedProject.Create(_project, _root, name);
			return Path.Combine(_root, name);
		}

		private int Open(string name)
		{
			// Returns the project's result code; the tests treat 0 as a successful open.
			return _project.OpenProject(Path.Combine(_root, name), name, Device);
		}

		/// <summary>
		/// Account menu with no account yet: FormCreateAccount(project, true), filled and confirmed.
		/// </summary>
		private McsAccount CreateFirstAccount(string id, string password)
		{
			using (var form = new FormCreateAccount(_project, true))
			{
				// The confirm box gets the same text as the password box, and the test expects the
				// dialog to end with OK.
				foreach (var (field, text) in new[] { ("textBoxId", id), ("textBoxPassword", password), ("textBoxConfirm", password) })
				{
					((Control)Member(form, field)).Text = text;
				}
				Click(form, "buttonOk_Click");
				Assert.Equal(DialogResult.OK, form.DialogResult);
				// The logged-in tests later clear this account before calling LogIn, so the result
				// depends on LogIn alone.
				_project.ProjectWizard.McsAccount = form.Account;
				return form.Account;
			}
		}

		[Fact]
		public void CreatedProjectOpensWithItsDeviceConfigAndProgramList()
		{
			string path = Create("Demo");
			Assert.Equal("1.0.0", _project.ProgramVersion.Version);
			Assert.Equal(0, _project.CloseProject());

			// Reopening after a close shows the created files are on disk. The workspace sits at
			// root/name/Device/Workspace.
			Assert.Equal(0, Open("Demo"));
			Assert.Equal(Path.Combine(path, Device, "Workspace"), _project.WorkspacePath);
			Assert.Equal("SMCS", _project.ProductName);
			Assert.Equal("1.0.0", _project.McsParameterVersion.Version);
			Assert.True(File.Exists(_project.DefaultParameterConfigFileFullName));
			Assert.True(File.Exists(_project.ProgramConfigFileFullName));
			Assert.True(File.Exists(_project.DefaultParameterDataFileFullName));
			Assert.True(File.Exists(Path.Combine(_project.ProgramWorkSpacePath, _project.ProgramListInfoFileName)));
			Assert.Equal(MelveNor.McsProgramType.Emd, _project.ProgramList.ProgramType);
			Assert.Equal(_product.Name, _project.SubProduct.Name);
		}

		[Fact]
		public void MissingProductFileIsAskedForWrittenAndCancelStopsTheOpen()
		{
			Create("Demo");
			string productFile = _project.SubProductFileFullName;
			_project.CloseProject();
			File.Delete(productFile);

			bool cancel = true;
			// The lambda reads cancel each time the event is raised. Flipping it later changes the
			// answer for the second Open without subscribing again.
			_project.SubIdFileNeeded += (s, e) => { e.Cancel = cancel; e.SubProduct = _product; };
			Assert.Throws<OperationCanceledException>(() => Open("Demo"));
			// Closing after the cancelled open clears its state before the retry.
			_project.CloseProject();

			cancel = false;
			Assert.Equal(0, Open("Demo"));
			Assert.True(File.Exists(productFile));
			// The file written back during the open deserializes to the same product that was
			// supplied.
			Assert.Equal(_product.Name, EMotionMcsSubProduct.Deserialize(_project.SubIdFilePath, _project.SubIdFileName, new byte[16]).Name);
		}

		[Fact]
		public void SaveAsMakesASecondProjectThatOpens()
		{
			Create("Demo");
			Assert.Equal(0, _project.SaveAsProject(_root, "Copy"));
			Assert.Equal("Copy", _project.ProjectName);
			Assert.Equal(Path.Combine(_root, "Copy", Device, "Workspace"), _project.WorkspacePath);
			_project.CloseProject();

			Assert.Equal(0, Open("Copy"));
			Assert.True(File.Exists(_project.DefaultParameterDataFileFullName));
			// Opening Demo after Copy shows that save-as left the original project able to open.
			Assert.Equal(0, Open("Demo"));
		}

		[Fact]
		public void FirstAccountIsAdministratorAndLogsInWithItsPasswordOnly()
		{
			Create("Demo");
			var account = CreateFirstAccount("admin", "secret");
			Assert.Equal(0, account.AccountInfo.accessLevel);
			Assert.Equal(1, _project.AccountCount);

			_project.ProjectWizard.McsAccount = null;
			// A wrong password gives code 5941 and leaves no account logged in.
			Assert.Equal(5941, _project.LogIn("admin", "other"));
			Assert.Null(_project.Account);
			Assert.Equal(0, _project.LogIn("admin", "secret"));
			Assert.Equal("admin", _project.Account.Id);
		}

		[Fact]
		public void ProjectWithAccountIsEncryptedOnCloseAndOpensAfterLogIn()
		{
			Create("Demo");
			CreateFirstAccount("admin", "secret");
			string data = _project.DefaultParameterDataFileFullName;
			Assert.Equal(0, _project.CloseProject());
			// With an account, closing replaces the plain data file with an .encrxml one.
			Assert.False(File.Exists(data));
			Assert.True(File.Exists(Path.ChangeExtension(data, ".encrxml")));

			string password = "wrong";
			// The handler reads password when the event is raised. With "wrong" the open returns
			// 5902 and the data file stays absent; with "secret" it comes back as readable XML.
			_project.LoginNeeded += (s, e) => _project.LogIn("admin", password);
			Assert.Equal(5902, Open("Demo"));
			Assert.False(File.Exists(data));

			password = "secret";
			Assert.Equal(0, Open("Demo"));
			Assert.True(File.Exists(data));
			Assert.Contains("EMotionDefaultParameterData", File.ReadAllText(data));
		}

		[Fact]
		public void SaveAsOfAProjectWithAccountLeavesTheOldOneEncrypted()
		{
			Create("Demo");
			CreateFirstAccount("admin", "secret");
			string old = _project.DefaultParameterDataFileFullName;
			string oldProgramList = Path.Combine(_project.ProgramWorkSpacePath, _project.ProgramListInfoFileName);

			Assert.Equal(0, _project.SaveAsProject(_root, "Copy"));
			// FormMain then saves the edited data, the program list first.
			_project.ProgramList.WriteProgramListInfo();
			// After save-as and the program-list write, the old project has no plain program list
			// or data file, only the encrypted data. The copy keeps its one account.
			Assert.False(File.Exists(oldProgramList));
			Assert.False(File.Exists(old));
			Assert.True(File.Exists(Path.ChangeExtension(old, ".encrxml")));
			Assert.True(File.Exists(_project.DefaultParameterDataFileFullName));
			Assert.Equal(1, _project.AccountCount);
		}

		[Fact]
		public void FloatingWindowLeftEmptyIsDisposed()
		{
			// FormMain's theme: float windows come from CustomFloatWindowFactory. A stale one would
			// own the account window (FormAccountManage.OnLoad) and be saved in DockStatus.xml.
			var theme = new VS2015DarkTheme();
			// The theme takes its float windows from this factory, as FormMain's does.
			theme.Extender.FloatWindowFactory = new CustomFloatWindowFactory();
			using (var form = new Form())
			{
				var panel = new DockPanel { Dock = DockStyle.Fill, Theme = theme };
				form.Controls.Add(panel);
				form.Show();
				var content = new DockContent();
				content.Show(panel, DockState.Float);
				content.Close();
				// Twenty rounds of pumping with 10 ms sleeps give the deferred close time to
				// remove the emptied float window before the check.
				for (int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				Assert.Empty(panel.FloatWindows);
			}
		}

		/// <summary>
		/// The start wizard's product page, made with the shipped products, selects a given sub product.
		/// </summary>
		[Fact]
		public void WizardProductPageSelectsTheGivenSubProduct()
		{
			var products = Products();
			// Takes the last sub product of the first visible main product.
			var product = products.MainProducts.First(x => x.Visible).SubProducts.Cast<EMotionMcsSubProduct>().Last();
			using (var control = new McsSelectProductControl(products))
			{
				Assert.True(control.SelectProduct(product));
				Assert.Equal(product.Id, control.SelectedProduct.Value.Id);
			}
		}

		[Fact]
		public void WizardDeleteRemovesTheProjectFromTheRecentList()
		{
			string path = Create("Demo");
			var history = _project.ProjectWizard.GetProjectHistory();
			Assert.Contains(history.ProjectHistoryList, x => x.path == path);

			var products = Products();
			using (var wizard = new FormProjectWizard(_project, products, new ProductHistory(_project.ProjectWizard.EmotionProduct)))
			{
				// The private handler is invoked with a null sender and arguments naming Demo and
				// its folder.
				Call(wizard, "TabOpenProject_DeleteProjectClicked", null, new McsProjectEventArgs("Demo", path));
			}

			// The history object fetched before the wizard ran already lacks the entry. Re-reading
			// shows the removal was stored, and the .eproj file still existing shows only the list
			// entry went.
			Assert.DoesNotContain(history.ProjectHistoryList, x => x.path == path);
			history.ReadHistory();
			Assert.DoesNotContain(history.ProjectHistoryList, x => x.path == path);
			Assert.True(File.Exists(Path.Combine(path, "Demo.eproj")));
		}
	}
}
