using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorneRel;
using MelveNor;
using Xunit;
using static Tests.ShippedProject;
using static LorneRel.ControllerReadWrite;

namespace Tests
{
	/// <summary>
	/// Controller transfer: ControllerReadWrite and ControllerVerify driven the way
	/// FormReadWrite2 drives them (queues from the checked nodes, then Start*), against the
	/// controller stand-in, on projects of the shipped product made by McsProject: job (EMD) programs.
	/// </summary>
	public class TransferTests : IDisposable
	{
		private readonly string _root = NewRoot("TransferTests");
		private readonly McsCommunicator _communicator = new McsCommunicator();
		private readonly List<McsProject> _projects = new List<McsProject>();

		public TransferTests()
		{
			Connect(_communicator);
			// The stand-in keeps its memory for the whole test run.
			Assert.Equal(0, _communicator.InitProgram());
			Assert.Equal(0, _communicator.SetLockPasswordEx(0, 0));
		}

		public void Dispose()
		{
			foreach (var project in _projects)
			{
				project.CloseProject();
			}
			if (_communicator.Connection != McsComStatus.DISCONNECTED)
			{
				_communicator.StopCommunication();
			}
			Directory.Delete(_root, true);
		}

		/// <summary>
		/// A project of the shipped sub-product: 1 names Job.rtx (job programs), 2 no file (text programs).
		/// </summary>
		private McsProject NewProject(string name, int product = 1)
		{
			var project = ShippedProject.NewProject(_communicator);
			Create(project, _root, name, product);
			_projects.Add(project);
			return project;
		}

		/// <summary>
		/// The explorer's New, then one row per command as the EMD editor saves it (first cell =
		/// row number in mm).
		/// </summary>
		private static void AddJobProgram(McsProject project, int no, string comment, params string[] commands)
		{
			project.ProgramList.AddProgram(no, comment);
			var program = new EmdProgram(no, project.ProgramList.AxisCount);
			foreach (string command in commands)
			{
				program.AddRow(new EmdProgramRowData(program.AxisCount));
				program.SetCellText(program.Rows.Count - 1, 0, command);
				program.SetCellText(program.Rows.Count - 1, 1, program.Rows.Count.ToString());
			}
			program.WriteProgram(project.JobProgramWorkspacePath, program.FileName);
			project.ProgramList.WriteProgramListInfo();
		}

		/// <summary>
		/// PLC program INT (252) in the project's PLC folder: LD X0, OUT Y0, END.
		/// </summary>
		private static void AddPlcProgram(McsProject project)
		{
			Directory.CreateDirectory(project.PlcProgramWorkspacePath);
			File.WriteAllText(Path.Combine(project.PlcProgramWorkspacePath, "INT.txt"), "LD X0\nOUT Y0\nEND");
		}

		private static ControllerRwItem Program(int no) => new ControllerRwItem { ProgramNumber = no };

		private static ControllerRwItem Parameter(int no) => new ControllerRwItem { ParameterNumber = no };

		/// <summary>
		/// buttonOk_Click: ClearQueue, LoadProject, then the checked programs and parameters.
		/// </summary>
		private ControllerReadWrite Load(McsProject project, bool parameters, params int[] programs)
		{
			var readWrite = new ControllerReadWrite(project, _communicator) { AutoRefreshProgramList = true };
			readWrite.ClearQueue();
			readWrite.LoadProject();
			foreach (int no in programs)
			{
				(no >= 251 ? readWrite.PlcRwQueue : readWrite.ProgramRwQueue).Enqueue(Program(no));
			}
			if (parameters)
			{
				foreach (int no in readWrite.DefaultParameterList.GetParameterActualNumbers())
				{
					readWrite.DefaultParameterQueue.Enqueue(Parameter(no));
				}
				for (int i = 0; i < readWrite.ExtendedParameterList.Count; i++)
				{
					readWrite.ExtendedParamterQueue.Enqueue(Parameter(readWrite.ExtendedParameterList.StartAddress + i));
				}
			}
			return readWrite;
		}

		/// <summary>
		/// InsertVerifyItem for checked program and default parameter nodes of both trees.
		/// </summary>
		private List<ControllerVerify.VerifyResult> Verify(McsProject project, params int[] programs)
		{
			var readWrite = Load(project, false);
			var verify = new ControllerVerify(project, _communicator);
			foreach (int no in programs)
			{
				McsProgram controller = null;
				_communicator.ProgramList.GetProgram(no, ref controller);
				verify["Program " + no] = new ControllerVerify.ProgramVerifyItem
				{
					Project = readWrite.ProgramList[no],
					Controller = no >= 251 ? new TextProgram(no, true) { Comment = readWrite.ProgramList[no].Comment } : controller,
				};
			}
			foreach (int no in readWrite.DefaultParameterList.GetParameterActualNumbers())
			{
				verify["P" + no] = new ControllerVerify.DefaultParameterVerifyItem(readWrite.DefaultParameterList, _communicator)
				{
					ParamNo = no, ProjectDataText = "P" + no, ControllerDataText = "P" + no
				};
			}
			return verify.CreateVerifyTask().Result;
		}

		[Fact]
		public void WrittenProjectReadsBackIntoASecondProjectAndVerifiesAsMatch()
		{
			McsProject first = NewProject("First");
			AddJobProgram(first, 1, "one", "LineStart", "LineEndPoint");
			AddJobProgram(first, 2, "two", "DispenseDot", "LineSpeed", "LineEndPoint");
			AddPlcProgram(first);

			var write = Load(first, true, 1, 2, 252);
			Assert.Empty(write.StartWrite().Result);
			Assert.Equal(write.EntireSteps, write.CurrentStep);
			McsProgram written = null;
			Assert.True(_communicator.ProgramList.GetProgram(2, ref written));
			Assert.Equal("TWO", written.Comment);

			McsProject second = NewProject("Second");
			var read = Load(second, true, 1, 2, 252);
			Assert.Empty(read.StartRead().Result);
			var job = new EmdProgram(2, second.ProgramList.AxisCount);
			job.ReadProgram(second.JobProgramWorkspacePath, job.FileName);
			Assert.Equal("1,1000,0,0,0;7,2,0,0,0;6,3000,0,0,0", string.Join(";", job.Rows.Select(x => string.Join(",", x.ToArray()))));

			Assert.Equal("LD X0\nOUT Y0\nEND", File.ReadAllText(Path.Combine(second.PlcProgramWorkspacePath, "INT.txt")));
			// Each read of the controller's list lists its PLC program once.
			_communicator.ProgramList.ReadProgramListInfoFromController();
			Assert.Equal(252, _communicator.ProgramList.PlcPrograms.Single().ProgNo);

			// The PLC program is compared with the project's file in the PLC folder.
			var results = Verify(second, 1, 2, 252);
			Assert.Equal(3 + second.DefaultParameterList.GetParameterActualNumbers().Length, results.Count);
			Assert.All(results, x => Assert.Equal(ExtraString.Match, x.ResultText));
		}

		/// <summary>
		/// The text-program product: the explorer's New and the text editor's Ctrl+S, then Write;
		/// a second such project reads the program back.
		/// </summary>
		[Fact]
		public void TextProgramProjectWritesAndReadsBackItsProgram()
		{
			McsProject first = NewProject("First", 2);
			Assert.Equal(McsProgramType.Mc, first.ProgramList.ProgramType);
			first.ProgramList.AddProgram(5, "square");
			first.ProgramList.WriteProgramListInfo();
			using (var editor = new FormTextEditor(first, 5))
			{
				((System.Windows.Forms.RichTextBox)Member(editor, "textBoxProgram")).Text = "G0 X10 Y0\nX10 Y10\nX0 Y0\n";
				Call(editor, "ProcessCmdKey", new System.Windows.Forms.Message(), System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
			}
			Assert.Empty(Load(first, false, 5).StartWrite().Result);

			McsProject second = NewProject("Second", 2);
			Assert.Empty(Load(second, false, 5).StartRead().Result);
			Assert.Equal(0, second.ReadProgramListInfo());
			Assert.Equal("SQUARE", second.ProgramList[5].Comment);
			Assert.Equal("G0 X10 Y0\nX10 Y10\nX0 Y0\n", File.ReadAllText(Path.Combine(second.McProgramWorkspacePath, "5.txt")));
			// A program that neither the project nor the controller holds is reported as not read.
			Assert.Equal("Read Program 9", Load(second, false, 9).StartRead().Result.Single().Contents);
		}

		[Fact]
		public void ParameterChangedOnTheControllerIsTheOneMismatch()
		{
			McsProject project = NewProject("Demo");
			Assert.Empty(Load(project, true).StartWrite().Result);
			int no = project.DefaultParameterList.GetParameterActualNumbers().Last();
			int[] values = new int[32];
			Assert.Equal(0, _communicator.ReadParameters((uint)no, out values[0]));
			Assert.Equal(0, _communicator.WriteParameters((uint)no, values.Select(x => x + 1).ToArray()));

			var mismatches = Verify(project).Where(x => x.ResultText != ExtraString.Match).ToList();
			Assert.Equal(ExtraString.Mismatch, mismatches.Single().ResultText);
			Assert.Equal("P" + no, mismatches[0].ProjectDataTitle);
		}

		[Fact]
		public void ProgramsAreCompiledLockedAndDeletedOnTheController()
		{
			McsProject project = NewProject("Demo");
			AddJobProgram(project, 1, "one", "DispenseDot");
			AddPlcProgram(project);
			Assert.Empty(Load(project, false, 1, 252).StartWrite().Result);
			Assert.Empty(Load(project, false, 252).StartCompile().Result);

			// Program lock (FormProgramAttribute): locked programs are neither written nor deleted.
			Assert.Equal(0, _communicator.ProgramList.ChangeProgramStatus(1));
			McsProgram program = null;
			Assert.True(_communicator.ProgramList.GetProgram(1, ref program));
			Assert.Equal(McFileStatus.Locked, program.McStatus);
			Assert.Contains("locked", Load(project, false, 1).StartWrite().Result.Single().Contents);
			Assert.NotEmpty(Load(project, false, 1).StartDelete().Result);
			Assert.Equal(0, _communicator.ProgramList.ChangeProgramStatus(1));

			Assert.Empty(Load(project, false, 1).StartDelete().Result);
			Assert.False(_communicator.ProgramList.GetProgram(1, ref program));
		}

		/// <summary>
		/// The PLC watchdog nodes (Int, Scan) after a stopped run: each goes to its own slot of the
		/// controller (Int first), and the project keeps its values.
		/// </summary>
		[Fact]
		public void WatchDogsAreWrittenToTheirOwnSlotsAfterAStop()
		{
			var write = Load(NewProject("Demo"), false);
			write.StopReadWrite();
			write.PlcParameterList.IntWatchDog = 40;
			write.PlcParameterList.ScanWatchDog = 25;
			write.isIntWatchDog = write.isScanWatchDog = true;
			Assert.Empty(write.StartWrite().Result);
			int[] values = new int[2];
			Assert.Equal(0, _communicator.GetPlcWatchDog(out values[0]));
			Assert.Equal(new[] { 40, 25 }, values);
			Assert.Equal(new[] { 40, 25 }, new[] { write.PlcParameterList.IntWatchDog, write.PlcParameterList.ScanWatchDog });

			write.PlcParameterList.IntWatchDog = 41;
			write.PlcParameterList.ScanWatchDog = 26;
			write.isIntWatchDog = true;
			Assert.Empty(write.StartWrite().Result);
			Assert.Equal(0, _communicator.GetPlcWatchDog(out values[0]));
			Assert.Equal(new[] { 41, 25 }, values);
		}

		/// <summary>
		/// FormReadWrite2 asks for the password when the controller reports the write lock;
		/// FormUnLockPassword clears it only with the right password.
		/// </summary>
		[Fact]
		public void WriteLockIsClearedOnlyWithItsPassword()
		{
			var password = new McsPassword();
			password.SetPasswordToController(_communicator, McsPassword.McsPasswordType.Write, 1234);
			Assert.Equal(0, new McsPassword().GetPasswordFromController(_communicator));
			Assert.Equal(McsPassword.McsPasswordStatus.Locked, password.WriteLock);
			Assert.Equal(McsPassword.McsPasswordStatus.Not, password.ReadLock);

			Assert.ThrowsAny<Exception>(() => password.UnLockPassword(_communicator, McsPassword.McsPasswordType.Write, 4321));
			Assert.Equal(McsPassword.McsPasswordStatus.Locked, password.WriteLock);
			password.UnLockPassword(_communicator, McsPassword.McsPasswordType.Write, 1234);
			Assert.Equal(McsPassword.McsPasswordStatus.Not, password.WriteLock);
			Assert.Equal(0, password.WritePassword);
		}

		[Fact]
		public void InitializeClearsProgramsAndResetsParameters()
		{
			McsProject project = NewProject("Demo");
			AddJobProgram(project, 1, "one", "DispenseDot");
			Assert.Empty(Load(project, false, 1).StartWrite().Result);
			int no = project.DefaultParameterList.GetParameterActualNumbers().Last();
			int[] initial = new int[32], values = new int[32];

			using (var form = new FormInitialize(project, _communicator))
			{
				form.InitializeDefaultParameter();
				Assert.Equal(0, _communicator.ReadParameters((uint)no, out initial[0]));
				Assert.Equal(0, _communicator.WriteParameters((uint)no, initial.Select(x => x + 1).ToArray()));
				form.InitializeDefaultParameter();
				form.InitializeProgram();
				Assert.False(form._isStop);
			}
			Assert.Equal(0, _communicator.ReadParameters((uint)no, out values[0]));
			Assert.Equal(initial, values);
			_communicator.ProgramList.ReadProgramListInfoFromController();
			Assert.Empty(_communicator.ProgramList.ProgramList);
		}
	}
}
