using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MelveNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Controller jobs of the MelveNor library, run against the controller stand-in
	/// (stubs/PrinoRexDevice) through McsCommunicator, McsDataModel and the parameter and program
	/// classes, the way the program joins them.
	/// </summary>
	public class DeviceTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "DeviceTests_" + Guid.NewGuid().ToString("N"));
		McsCommunicator comm;

		public DeviceTests() { Directory.CreateDirectory(dir); }

		public void Dispose()
		{
			if (comm != null && comm.Connection != McsComStatus.DISCONNECTED) comm.StopCommunication();
			Directory.Delete(dir, true);
		}

		static void WaitFor(Func<bool> condition, Action poll = null)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
				poll?.Invoke();
				Thread.Sleep(20);
			}
		}

		McsCommunicator Connect()
		{
			comm = new McsCommunicator();
			comm.StartCommunication();
			WaitFor(() => comm.Connection == McsComStatus.CONNECTED);
			return comm;
		}

		DefaultParameterList ParameterList(int axis, string parameters)
		{
			File.WriteAllText(Path.Combine(dir, "DefaultParameter.xml"),
				$@"<DefaultParameter xmlns=""http://www.obnora.com/"" axis=""{axis}"">{parameters}</DefaultParameter>");
			var list = new DefaultParameterList();
			list.ReadParameterInfo(dir, "DefaultParameter.xml");
			return list;
		}

		static string Parameter(string no, int actualNo, string type, string mask) =>
			$@"<P no=""{no}"" actualNo=""{actualNo}"" readonly=""false"" type=""{type}"" enable=""1"" mask=""{mask}""><Name>P{no}</Name><Max>100000</Max><Min>-100000</Min></P>";

		[Fact]
		public void Connect_ReadsAxes_StaysConnectedUnderPolling_Disconnects()
		{
			Connect();
			Assert.Equal(4, comm.MaxAxisCount);
			Assert.Equal(new[] { "X", "Y", "Z", "U" }, comm.AxisName);

			var model = new McsDataModel(comm);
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
			comm.MPoints[7, 2] = 1;
			comm.Lvariables[100] = 2.5;
			comm.StopCommunication();

			Connect();
			var model = new McsDataModel(comm);
			WaitFor(() => comm.MPoints[7, 2] == 1 && comm.Lvariables[100] == 2.5,
				() => { model.UpdateMPoints(0); model.UpdateLVariable(100); });
			Assert.Equal(0, comm.MPoints[7, 1]);
		}

		[Fact]
		public void LockPassword_SetLocks_UnlockUnlocks()
		{
			Connect();
			comm.Password.SetPasswordToController(comm, McsPassword.McsPasswordType.Write, 1234);
			Assert.Equal(McsPassword.McsPasswordStatus.Locked, comm.Password.WriteLock);
			Assert.Equal(McsPassword.McsPasswordStatus.Not, comm.Password.ReadLock);

			comm.Password.UnLockPassword(comm, McsPassword.McsPasswordType.Write, 1234);
			Assert.Equal(McsPassword.McsPasswordStatus.Not, comm.Password.WriteLock);
			Assert.Equal(0, comm.Password.WritePassword);
		}

		[Fact]
		public void TravelLimitAlarm_InHistory_ResetAndClear()
		{
			Connect();
			var model = new McsDataModel(comm);
			int[] data = new int[2];
			Assert.Equal(0, comm.StartStepOperation(1 << 9, 150000));   // Y axis (bit 1 + 8), minus, 150 mm: past the -100 mm limit
			WaitFor(() => comm.CurrentAlarmNo == 21 && comm.AxisIoData[1].LimitN, () => { model.UpdateEtc(); model.UpdateAxisIo(); });

			Assert.Equal(0, comm.GetAlarmHistory(9, out data[0]));
			Assert.Equal((1 << 24) | 21, data[1]);
			Assert.Equal(0, comm.ResetAndUpdateStatus());
			Assert.Equal(0, comm.CurrentAlarmNo);
			WaitFor(() => !comm.AxisIoData[1].LimitN, model.UpdateAxisIo);

			for (int i = 0; i < 10; i++) Assert.Equal(0, comm.InitAlarmHistory(i));
			Assert.Equal(0, comm.GetAlarmHistory(9, out data[0]));
			Assert.Equal(0, data[1]);
		}

		[Fact]
		public void ParFile_IsImportedIntoDefaultParameters()
		{
			var list = ParameterList(2, Parameter("36", 36, "axis", "FFFFFFFF")
				+ Parameter("21.0", 21, "axis", "1") + Parameter("21.1", 21, "axis", "2"));
			File.WriteAllText(Path.Combine(dir, "machine.par"),
				"[JOG Feed]\r\nAxis0 = 1200\r\nAxis1=2400\r\n[Origin Direction]\r\nAxis1=1\r\n[Origin Enable]\r\nAxis0=1\r\nAxis1=1\r\n");
			list.ReadParameters(dir, "machine.par", 0);
			Assert.Equal(1200, list[36, 0]);
			Assert.Equal(2400, list[36, 1]);
			Assert.Equal(2, list[21, 0]);
			Assert.Equal(3, list[21, 1]);
		}

		[Fact]
		public void WhileNotConnected_CallsReturnNotConnected()
		{
			comm = new McsCommunicator();
			Assert.Equal((int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT, new TextProgram(3, false) { Text = "X1" }.WriteProgramToController(comm));
			Assert.Equal(-2, new McsDataModel(comm).ClearAllCounts(0));
			int[] data = new int[32];
			Assert.Equal((int)McsErrorCode.MCS_PRTC_ERROR_INIT_NOT, comm.GetETC(out data[0]));
		}
	}
}
