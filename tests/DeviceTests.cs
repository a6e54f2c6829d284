/*
 * Each test gets its own temporary folder and, once it connects, its own McsCommunicator; Dispose
 * stops a connection that is still open and deletes the folder. The parameter test writes a
 * DefaultParameter.xml into the folder, loads it into a DefaultParameterList and moves values to
 * the controller and back through a second list built from the same XML. The program and variable
 * tests write through one session and read back through the same one or through a new one.
 */
using System;
using System.IO;
using System.Threading;
using MelveNor;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// Controller jobs of the MelveNor library, run against the controller stand-in
	/// (stubs/PrinoRexDevice) through McsCommunicator, McsDataModel and the parameter and program
	/// classes, the way the program joins them.
	/// </summary>
	public class DeviceTests : IDisposable
	{
		/// <summary>
		/// A GUID in "N" format (32 hex digits, no hyphens) gives each test instance a folder of
		/// its own, so tests never read each other's DefaultParameter.xml.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "DeviceTests_" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// This is null until Connect runs, which is why Dispose checks it first.
		/// </summary>
		McsCommunicator comm;

		public DeviceTests() { Directory.CreateDirectory(dir); }

		public void Dispose()
		{
			// The communicator is stopped only while it is not DISCONNECTED, so tests that stop it
			// themselves are not stopped a second time.
			if (comm != null && comm.Connection != McsComStatus.DISCONNECTED) comm.StopCommunication();
			// The delete is recursive, so the folder goes together with the XML files written into
			// it.
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Each call replaces comm with a fresh communicator; the variable test calls this twice,
		/// and Dispose then sees only the second one.
		/// </summary>
		McsCommunicator Connect()
		{
			comm = new McsCommunicator();
			ShippedProject.Connect(comm);
			return comm;
		}

		/// <summary>
		/// The file is rewritten on every call, so two lists built from the same text start from
		/// identical parameter info.
		/// </summary>
		DefaultParameterList ParameterList(int axis, string parameters)
		{
			File.WriteAllText(Path.Combine(dir, "DefaultParameter.xml"),
				$@"<DefaultParameter xmlns=""http://www.obnora.com/"" axis=""{axis}"">{parameters}</DefaultParameter>");
			var list = new DefaultParameterList();
			list.ReadParameterInfo(dir, "DefaultParameter.xml");
			return list;
		}

		/// <summary>
		/// The range is ±100000, which holds the values the tests write, such as 1500 and -40.
		/// </summary>
		static string Parameter(string no, int actualNo, string type, string mask) =>
			$@"<P no=""{no}"" actualNo=""{actualNo}"" readonly=""false"" type=""{type}"" enable=""1"" mask=""{mask}""><Name>P{no}</Name><Max>100000</Max><Min>-100000</Min></P>";

		[Fact]
		public void Connect_ReadsAxes_StaysConnectedUnderPolling_Disconnects()
		{
			Connect();
			Assert.Equal(4, comm.MaxAxisCount);
			Assert.Equal(new[] { "X", "Y", "Z", "U" }, comm.AxisName);

			var model = new McsDataModel(comm);
			// Ten rounds of the model's status updates, 50 ms apart (about half a second), must
			// leave the connection CONNECTED.
			for (int i = 0; i < 10; i++) { model.UpdateEtc(); model.UpdatePowerStatus(); model.UpdateAutoModeStatus(); Thread.Sleep(50); }
			Assert.Equal(McsComStatus.CONNECTED, comm.Connection);

			comm.StopCommunication();
			Assert.Equal(McsComStatus.DISCONNECTED, comm.Connection);
		}

		[Fact]
		public void DefaultParameters_WriteToController_ReadBack()
		{
			string info = Parameter("36", 36, "axis", "FFFFFFFF") + Parameter("12", 12, "common", "FFFFFFFF");
			var list = ParameterList(4, info);
			// Values are set through the string-keyed indexer and read back through the int-keyed
			// one, which returns numbers.
			list["36", 2] = "1500";
			list["12", 0] = "-40";
			Connect();
			Assert.Equal(0, list.WriteParameters(comm));

			var back = ParameterList(4, info);
			Assert.Equal(0, back.ReadParameters(comm));
			Assert.Equal(1500, back[36, 2]);
			Assert.Equal(-40, back[12, 0]);
		}

		[Fact]
		public void TextProgram_WithComment_WritesAndReadsBack()
		{
			Connect();
			// The comment is given in lower case and is expected to be listed as "JOG TEST".
			var program = new TextProgram(7, false) { Text = "G0 X10 Y5\nX0\n", Comment = "jog test" };
			Assert.Equal(0, program.WriteProgramToController(comm));

			comm.ProgramList.ReadProgramListInfoFromController();
			McsProgram listed = null;
			Assert.True(comm.ProgramList.GetProgram(7, ref listed));
			Assert.Equal("JOG TEST", listed.Comment);

			var back = new TextProgram(7, false);
			Assert.Equal(0, back.ReadProgramFromController(comm));
			Assert.Equal("G0 X10 Y5\nX0\n", back.Text);
		}

		[Fact]
		public void MBitAndLVariable_WrittenInOneSession_AreReadByTheNext()
		{
			Connect();
			// These values are written, then the session is stopped, so the second session can
			// only see them if the controller kept them.
			comm.MPoints[7, 2] = 1;
			comm.Lvariables[100] = 2.5;
			comm.StopCommunication();

			Connect();
			var model = new McsDataModel(comm);
			// The second lambda refreshes M points and L variable 100 between checks until both
			// values arrive; MPoints[7, 1] staying 0 shows that the write changed only [7, 2].
			WaitFor(() => comm.MPoints[7, 2] == 1 && comm.Lvariables[100] == 2.5,
				() => { model.UpdateMPoints(0); model.UpdateLVariable(100); });
			Assert.Equal(0, comm.MPoints[7, 1]);
		}
	}
}
