/*
 * Drives McsProjectWizard through creating, reopening and closing projects, device and account
 * records, and the project history, each test in a fresh temp root. Every test that needs a
 * project goes through the private CreateProject helper, which creates the project, opens it and
 * adds device McsDevice0 with four axes, Job.rtx and a serial interface. Results are compared as
 * ints against eProjApiErrorCode values, with 0 as success. Dispose closes whatever project the
 * wizard still has open before removing the temp root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EMotionMcsProjectWizard;
using ValmeVan;
using Xunit;
using static ValmeVan.EMotionProjectManager;

namespace Tests
{
	/// <summary>
	/// The project store (libEMotionProjectManager.so), project history and product catalogues,
	/// driven through McsProjectWizard the way McsProject drives them.
	/// </summary>
	public class ProjectTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own root; NewRoot also
		/// makes the output folder current, which ShippedProject.Products relies on.
		/// </summary>
		private readonly string _root = ShippedProject.NewRoot("ProjectTests");
		private readonly McsProjectWizard _wizard = new McsProjectWizard();

		public void Dispose()
		{
			// Closing first leaves the wizard with no project open inside the folder the next line
			// deletes.
			_wizard.CloseCurrentProject();
			Directory.Delete(_root, true);
		}

		/// <summary>
		/// CreateProject, OpenProject and AddDevice as McsProject.CreateProject calls them.
		/// </summary>
		private string CreateProject(string name)
		{
			Assert.Equal(0, _wizard.CreateProject(_root, name));
			string path = Path.Combine(_root, name);
			Assert.Equal(0, _wizard.OpenProject(path, name));
			var info = ValmeVan.ValmeVan.GetDefaultDeviceInfo();
			info.axisCount = 4;
			info.fileName = "Job.rtx";
			var intf = ValmeVan.ValmeVan.GetDefaultDeviceInterface();
			intf.interfaceType = eInterFaceType.Serial;
			Assert.Equal(0, _wizard.AddDevice("McsDevice0", ref info, ref intf));
			// Adding the same device name a second time must be refused with DbDeviceAlreadyAdd
			// rather than succeed.
			Assert.Equal((int)eProjApiErrorCode.DbDeviceAlreadyAdd, _wizard.AddDevice("McsDevice0", ref info, ref intf));
			return path;
		}

		[Fact]
		public void CreatedProjectReopensWithItsDeviceAndFolders()
		{
			string path = CreateProject("Demo");
			_wizard.CloseCurrentProject();

			// Unlike OpenProject(path, name) above, this call takes the name first and the path
			// second.
			Assert.Equal(0, _wizard.OpenProjectAndDeviceList("Demo", path));
			var device = _wizard.Devices["McsDevice0"];
			Assert.Equal(4, device.DeviceInfo.axisCount);
			Assert.Equal("Job.rtx", device.DeviceInfo.fileName);
			Assert.Equal(eInterFaceType.Serial, device.DeviceInterface.interfaceType);
			// The interface's reserved block reads back with 30 entries.
			Assert.Equal(30, device.DeviceInterface.reserved.Length);
			foreach (string folder in new[] { device.ConfigPath, device.WorkspacePath, device.LogPath })
			{
				Assert.True(Path.IsPathRooted(folder) && Directory.Exists(folder), folder);
				// Each device folder is an absolute path under the project's McsDevice0 folder.
				Assert.StartsWith(Path.Combine(path, "McsDevice0"), folder);
			}

			// The sub-product file written at creation and read on every open.
			var products = ShippedProject.Products();
			var subProduct = products.MainProducts[0].SubProducts[0];
			string deviceDir = Path.Combine(device.WorkspacePath, "Device");
			subProduct.Serialize(deviceDir, "deviceInfo", new byte[16]);
			// Deserialize is given the same folder, name and byte array as Serialize; only Name
			// and the (No, Name) pairs of PlcFiles are compared.
			var read = EMotionMcsSubProduct.Deserialize(deviceDir, "deviceInfo", new byte[16]);
			Assert.Equal(subProduct.Name, read.Name);
			Assert.Equal(subProduct.PlcFiles.Select(x => (x.No, x.Name)), read.PlcFiles.Select(x => (x.No, x.Name)));
		}

		[Fact]
		public void AccountIsAddedReadChangedAndRemoved()
		{
			CreateProject("Accounts");
			// The password is a 128-byte array and reserved holds 10 ints; only the first password
			// byte is set.
			var info = new eAccountInfo { password = new byte[128], accessLevel = 0, reserved = new int[10] };
			info.password[0] = 42;
			Assert.Equal(0, _wizard.AddAccount("admin", ref info));
			Assert.Equal((int)eProjApiErrorCode.DbAccountAlreadyAdd, _wizard.AddAccount("admin", ref info));

			var accounts = new List<McsAccount>();
			Assert.Equal(0, _wizard.GetAccounts(accounts));
			Assert.Equal(1, _wizard.AccountCount);
			Assert.Equal("admin", accounts.Single().Id);
			Assert.Equal(42, accounts[0].AccountInfo.password[0]);
			// Access level 0 is reported with the level text "Administrator".
			Assert.Equal("Administrator", accounts[0].Level);

			info.accessLevel = 1;
			Assert.Equal(0, _wizard.SetAccountInfo("admin", ref info));
			Assert.Equal(0, _wizard.GetAccountInfo("admin", out var changed));
			Assert.Equal(1, changed.accessLevel);

			Assert.Equal(0, _wizard.RemoveAccount("admin"));
			Assert.Equal((int)eProjApiErrorCode.DbAccountNotFound, _wizard.GetAccountInfo("admin", out changed));
			// The count is checked again only after UpdateAccountCount, just as the earlier check
			// followed GetAccounts.
			Assert.Equal(0, _wizard.UpdateAccountCount());
			Assert.Equal(0, _wizard.AccountCount);
		}

		[Fact]
		public void HistoryPutsNewestFirstAndDropsDeletedProjects()
		{
			string first = CreateProject("First");
			string second = CreateProject("Second");
			Assert.Equal(0, _wizard.OpenProjectAndDeviceList("First", first));
			Assert.Equal(0, _wizard.OpenProjectAndDeviceList("Second", second));

			// A second wizard reads the history, so the order comes from what was stored by the
			// opens above, newest first.
			var history = new McsProjectWizard().GetProjectHistory();
			history.ReadHistory();
			Assert.Equal(new[] { second, first }, history.ProjectHistoryList.Take(2).Select(x => x.path));

			_wizard.CloseCurrentProject();
			// The wizard is closed before the project file is removed; the next ReadHistory leaves
			// that path out.
			File.Delete(Path.Combine(second, "Second.eproj"));
			history.ReadHistory();
			Assert.Equal(first, history.ProjectHistoryList.First().path);
			Assert.DoesNotContain(history.ProjectHistoryList, x => x.path == second);
		}

		[Fact]
		public void OpeningAFolderWithoutProjectFileFails()
		{
			// The temp root holds no project file here, so opening it fails with FileNotExist and
			// leaves the wizard closed.
			Assert.Equal((int)eProjApiErrorCode.FileNotExist, _wizard.OpenProjectAndDeviceList("None", _root));
			Assert.False(_wizard.IsOpen);
		}
	}
}
