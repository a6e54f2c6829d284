using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EMotionMcsProjectWizard;
using LorneRel;
using MelveNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Setup the window tests share: the controller stand-in connected, projects made by McsProject
	/// from the shipped Config data, and reflection on the windows' own members and handlers.
	/// </summary>
	internal static class ShippedProject
	{
		internal const string Device = "McsDevice0";
		internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>Makes the output folder current (the program reads Config\... from there) and creates a new temp folder.</summary>
		internal static string NewRoot(string prefix)
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			string root = Path.Combine(Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(root);
			return root;
		}

		/// <summary>McsProject as FormMain makes it, on the shipped Config\LorneRel.</summary>
		internal static McsProject NewProject(McsCommunicator communicator) =>
			new McsProject(communicator) { OriginConfigPath = Path.Combine(Environment.CurrentDirectory, "Config", "LorneRel") };

		/// <summary>The shipped product list the start wizard shows.</summary>
		internal static EMotionMcsProducts Products() =>
			EMotionMcsProducts.Deserialize(Path.Combine(Environment.CurrentDirectory, "Config", "EMotionMcsProjectWizard"), "Standalone_Motion_Controller.xml");

		/// <summary>The start wizard's Create: the shipped sub-product id (1: job programs, 2: text programs), the default interface.</summary>
		internal static EMotionMcsSubProduct Create(McsProject project, string root, string name, int id = 1)
		{
			var product = Products().MainProducts.First(x => x.Visible).SubProducts.Cast<EMotionMcsSubProduct>().First(x => x.Id == id);
			Assert.True(project.McsSubProductToDeviceInfo(product, out var info));
			Assert.Equal(0, project.CreateProject(root, name, Device, product, info, ValmeVan.ValmeVan.GetDefaultDeviceInterface()));
			return product;
		}

		/// <summary>Starts the communicator on the controller stand-in and waits till it is connected.</summary>
		internal static void Connect(McsCommunicator communicator)
		{
			communicator.StartCommunication();
			WaitFor(() => communicator.Connection == McsComStatus.CONNECTED);
		}

		/// <summary>Connect, then channel 0's operation reset and both overrides set to 100, so no axis is left moving or slowed by another test.</summary>
		internal static void ConnectAtRest(McsCommunicator communicator)
		{
			Connect(communicator);
			communicator.ResetOperation(0);
			int[] overrides = { 100, 100 };
			communicator.SetOverride(out overrides[0]);
		}

		/// <summary>Pumps messages, calling poll, until condition holds; fails after timeout milliseconds.</summary>
		internal static void WaitFor(Func<bool> condition, Action poll = null, int timeout = 10000)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(watch.ElapsedMilliseconds < timeout, "timed out");
				poll?.Invoke();
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>A field or property of o or of its base classes, however declared.</summary>
		internal static object Member(object o, string name)
		{
			for (var t = o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(name, Any);
				if (f != null) return f.GetValue(o);
				var p = t.GetProperty(name, Any);
				if (p != null) return p.GetValue(o);
			}
			throw new MissingMemberException(name);
		}

		/// <summary>Sets a field or property of o or of its base classes, however declared.</summary>
		internal static void Set(object o, string name, object value)
		{
			for (var t = o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(name, Any);
				if (f != null) { f.SetValue(o, value); return; }
				var p = t.GetProperty(name, Any);
				if (p != null) { p.SetValue(o, value); return; }
			}
			throw new MissingMemberException(name);
		}

		/// <summary>Calls a method of o, however declared.</summary>
		internal static object Call(object o, string name, params object[] args) =>
			o.GetType().GetMethod(name, Any).Invoke(o, args);

		/// <summary>The text of Mono's message box (its msgbox_text field); of any other form, its title.</summary>
		internal static string BoxText(Form form) =>
			form.GetType().GetField("msgbox_text", Any)?.GetValue(form) as string ?? form.Text;

		/// <summary>Calls an event handler of o as a click does: (null, EventArgs.Empty).</summary>
		internal static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);
	}

	/// <summary>
	/// Base of the tests that each run on project "Demo" of the shipped product, made in a new temp
	/// folder and closed and deleted after the test.
	/// </summary>
	public abstract class DemoProjectTests : IDisposable
	{
		protected readonly string _root;
		protected readonly McsCommunicator _communicator = new McsCommunicator();
		protected readonly McsProject _project;

		protected DemoProjectTests()
		{
			_root = ShippedProject.NewRoot(GetType().Name);
			_project = ShippedProject.NewProject(_communicator);
			ShippedProject.Create(_project, _root, "Demo");
		}

		public void Dispose()
		{
			_project.CloseProject();
			Directory.Delete(_root, true);
		}
	}
}
