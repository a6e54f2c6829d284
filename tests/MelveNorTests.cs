/*
 * Round-trip tests for the MelveNor file and program classes. Each test writes small XML, .rtx or
 * log texts into a temp folder, reads them with one object, changes values, writes them back and
 * reads them with a second object to check that the values survive. xUnit builds a new instance
 * for every test, so the constructor and Dispose give each test an empty folder of its own and
 * remove it, contents included, afterwards. The EmdProgram tests load the static
 * EmdProgram.ProgramFormat first, since cell texts such as WAIT or P5 are turned into numbers
 * through it. Error paths are checked by return codes or by the exception message.
 */
using System;
using System.IO;
using System.Linq;
using MelveNor;
using Xunit;

namespace Tests
{
	/// <summary>
	/// File jobs of the MelveNor library: parameter lists, program list, text and EMD programs.
	/// Each test writes small definition files into its own temp folder.
	/// </summary>
	public class MelveNorTests : IDisposable
	{
		/// <summary>
		/// A GUID in the name keeps this instance's folder apart from any other.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "MelveNorTests_" + Guid.NewGuid().ToString("N"));

		public MelveNorTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>
		/// Returns the bare name, not the full path, because the readers take the folder and the
		/// file name separately; a Write call can be passed straight as the file argument.
		/// </summary>
		string Write(string name, string text) { File.WriteAllText(Path.Combine(dir, name), text); return name; }

		[Fact]
		public void DefaultParameters_ReadChangeWriteReadBack()
		{
			const string ns = "http://www.obnora.com/";
			string info = Write("DefaultParameter.xml", $@"<DefaultParameter xmlns=""{ns}"" axis=""2"">
  <P1 no=""1"" actualNo=""1"" readonly=""false"" type=""common"" enable=""0"" mask=""FFFFFFFF""><Name>Axes</Name><Max>255</Max><Min>0</Min></P1>
  <P2 no=""2"" actualNo=""2"" readonly=""false"" type=""axis"" enable=""1"" mask=""FFFF""><Name>Gain</Name><Max>1000</Max><Min>0</Min></P2>
</DefaultParameter>");
			string ext = Write("DefaultParameterExt.xml", $@"<Ext xmlns=""{ns}""><P100 enable=""1""><Name>Extra</Name></P100></Ext>");
			var list = new DefaultParameterList();
			// ReadParameterInfo returns 0 on success; axis="2" gives each parameter two value
			// columns, and the extension file adds parameter 100 to the two the info file defines.
			Assert.Equal(0, list.ReadParameterInfo(dir, info));
			list.ReadExtendParameterInfo(dir, ext);
			// The string indexer takes the parameter number as text plus an axis column; the int
			// indexer used below reads the same cell as a number, so "500" comes back as 500.
			list["2", 1] = "500";
			list["100", 0] = "-7";
			// Writing leaves IsEdited false even though values were changed above.
			list.WriteParameters(dir);
			Assert.False(list.IsEdited);

			var back = new DefaultParameterList();
			back.ReadParameterInfo(dir, info);
			back.ReadExtendParameterInfo(dir, ext);
			// The info and extension files are read first so ReadParameters knows which numbers
			// and axes to fill; a cell never set, such as axis 0 of parameter 2, reads back as 0.
			back.ReadParameters(dir, null, 0);
			Assert.Equal(500, back[2, 1]);
			Assert.Equal(0, back[2, 0]);
			Assert.Equal(-7, back[100, 0]);

			// A root without the axis attribute makes ReadParameterInfo throw a plain Exception
			// rather than return a code.
			Write("NoAxis.xml", $@"<DefaultParameter xmlns=""{ns}""/>");
			Assert.Equal("Can not find axis", Assert.Throws<Exception>(() => back.ReadParameterInfo(dir, "NoAxis.xml")).Message);
		}

		[Fact]
		public void ExtendedParameters_ReadChangeWriteReadBack()
		{
			string info = Write("ExtendedParameter.xml", @"<ExtendedParameter xmlns=""http://www.obnora.example/"" axis=""2"" start=""800"" count=""4"">
  <Parameters><P801 no=""801"" axisNo=""0"" pow=""0"" type=""axis"" len=""8""><Name>Speed</Name><Max>1000</Max><Min>-1000</Min></P801></Parameters>
</ExtendedParameter>");
			var list = new ExtendedParameterList();
			Assert.Equal(0, list.ReadParameterInfo(dir, info));
			// Formats and Values are indexed by parameter number and axis column.
			Assert.Equal("Speed", list.Formats[801, 0].Name);
			list.Values[801, 1] = 42;
			list.WriteParameters(dir);

			var back = new ExtendedParameterList();
			back.ReadParameterInfo(dir, info);
			back.ReadParameters(dir);
			Assert.Equal(42, back.Values[801, 1]);
			// Entry 803 has no definition in the file, yet it exists in Values and reads back as 0
			// after the round trip.
			Assert.Equal(0, back.Values[803, 1]);

			Write("NoAxis.xml", @"<ExtendedParameter xmlns=""http://www.obnora.example/""><Parameters/></ExtendedParameter>");
			Assert.Throws<Exception>(() => back.ReadParameterInfo(dir, "NoAxis.xml"));
		}

		[Fact]
		public void StringParameters_ReadChangeWriteReadBack()
		{
			const string head = @"<StringParameter xmlns=""http://www.mcs-parameters.example/"" len=""16"" start=""900"" count=""3""><Parameters>";
			string info = Write("StringParameter.xml", head + @"<P900 no=""900"" len=""8""><Name>Title</Name></P900><P901 no=""901"" len=""16""><Name>Other</Name></P901></Parameters></StringParameter>");
			var list = new StringParameterList();
			Assert.Equal(0, list.ReadParameterInfo(dir, info));
			// A parameter's own len overrides the len of 16 given in the header.
			Assert.Equal(8, list.Formats[900].Length);
			list.Values[901] = "hello world";
			list.WriteParameters(dir);

			var back = new StringParameterList();
			back.ReadParameterInfo(dir, info);
			back.ReadParameters(dir);
			// Values are stored upper-cased, and an entry never set, such as 900, reads back as an
			// empty string.
			Assert.Equal("HELLO WORLD", back.Values[901]);
			Assert.Equal("", back.Values[900]);

			// A parameter without its len: its number is returned (and it gets 16 characters).
			Write("NoLen.xml", head + @"<P902 no=""902""><Name>Third</Name></P902></Parameters></StringParameter>");
			Assert.Equal(902, back.ReadParameterInfo(dir, "NoLen.xml"));
		}

		/// <summary>
		/// Com definitions shared by the PLC tests: a serial Com1 with a Baudrate attribute and an
		/// Ethernet Com2 with a Port attribute, each carrying its port number in no.
		/// </summary>
		const string PlcComs = @"<Coms>
    <Serial><Attribute><A no=""0"">Baudrate</A></Attribute><Com1 no=""0"" type=""rs232""><Baudrate use=""true"" min=""0"" max=""115200""/></Com1></Serial>
    <Ethernet><Attribute><A no=""1"">Port</A></Attribute><Com2 no=""1"" type=""eth""><Port use=""true"" min=""0"" max=""65535""/></Com2></Ethernet>
  </Coms>";

		[Fact]
		public void PlcParameters_ReadChangeWriteReadBack()
		{
			const string head = @"<PlcParameter xmlns=""http://www.obnora.com/"">";
			string info = Write("PlcParameter.xml", head + PlcComs + @"
  <MasterTable><Serial><Com1 no=""0"" tableCount=""2""/></Serial><Ethernet><Com2 no=""1"" tableCount=""1""><Protocols><P no=""0"">TCP</P></Protocols><Type><T no=""0"">Word</T></Type></Com2></Ethernet></MasterTable>
</PlcParameter>");
			var list = new PlcParameterList();
			list.ReadParameterInfo(dir, info);
			list.ScanWatchDog = 30;
			// Com ports are indexed by attribute name, master tables by port and then entry;
			// tableCount 2 on Com1 gives it entries 0 and 1.
			list.SerialComPorts[0]["Baudrate"].Value = "9600";
			list.EthernetComPorts[0]["Port"].Value = "5000";
			list.SerialMasterTables[0][1].Length = 5;
			list.SerialMasterTables[0][1].RemotePoint = "D100";
			list.WriteParameters(dir);
			Assert.False(list.IsEdited);

			var back = new PlcParameterList();
			back.ReadParameterInfo(dir, info);
			// ReadParameters reports success with true.
			Assert.True(back.ReadParameters(dir));
			Assert.Equal(30, back.ScanWatchDog);
			Assert.Equal("9600", back.SerialComPorts[0]["Baudrate"].Value);
			Assert.Equal("5000", back.EthernetComPorts[0]["Port"].Value);
			Assert.Equal(5, back.SerialMasterTables[0][1].Length);
			Assert.Equal("D100", back.SerialMasterTables[0][1].RemotePoint);

			// A master-table entry without its port number is skipped and leaves no empty list.
			var skipped = new PlcParameterList();
			skipped.ReadParameterInfo(dir, Write("Skipped.xml", head + PlcComs + @"<MasterTable><Serial><Com0 tableCount=""1""/><Com1 no=""0"" tableCount=""2""/></Serial><Ethernet/></MasterTable></PlcParameter>"));
			Assert.False(skipped.IsEdited);
			// Only Com1's list remains, holding the two entries its tableCount asks for.
			Assert.Equal(2, skipped.SerialMasterTables.Single().Count);

			Write("NoComs.xml", head + "</PlcParameter>");
			Assert.Equal("PLc Parameter info file does not have Coms Node", Assert.Throws<Exception>(() => back.ReadParameterInfo(dir, "NoComs.xml")).Message);
		}

		[Fact]
		public void ProgramListAndTextProgram_RoundTrip()
		{
			var list = new McsProgramList(McsProgramType.Mc, 6, null) { ProjProgramPath = dir };
			// -101 comes back when the fresh folder has no program list file yet.
			Assert.Equal(-101, list.ReadProgramListInfo(false, null));
			// Programs are added out of order; reading back lists them sorted by number, and
			// comments come back upper-cased.
			list.AddProgram(7, "second");
			list.AddProgram(3, "first");
			list.OperationProgramNo = "3";
			var prog = (TextProgram)list[7];
			prog.Text = "G01 X10\nM30";
			// The program text goes to its own file in the workspace, while WriteProgramListInfo
			// saves numbers, comments and the operation program number.
			prog.WriteProgram(list.McWorkspacePath, prog.FileName);
			Assert.Equal(0, list.WriteProgramListInfo());

			var back = new McsProgramList(McsProgramType.Mc, 6, null) { ProjProgramPath = dir };
			Assert.Equal(0, back.ReadProgramListInfo(false, null));
			back.ReadPrograms();
			Assert.Equal(new[] { 3, 7 }, back.ProgramList.Select(p => p.ProgNo));
			Assert.Equal("FIRST", back[3].Comment);
			Assert.Equal("3", back.OperationProgramNo);
			Assert.Equal("G01 X10\nM30", back[7].GetProgram());

			// RemoveFromController drops the entry through List.Remove: program 7, not the first one.
			back.ProgramList.Remove(back[7]);
			Assert.Equal(3, back.ProgramList.Single().ProgNo);

			// Reloading the folder (the explorer's Refresh) lists a number once, whatever its files.
			File.WriteAllText(Path.Combine(back.McWorkspacePath, "7.xml"), "");
			back.ReadProgramListFromDirectory();
			back.ReadProgramListFromDirectory();
			Assert.Equal(new[] { 3, 7 }, back.ProgramList.Select(p => p.ProgNo));

			// Encrypting with no plain list left (as after the project's own encryption) keeps the encrypted one.
			byte[] key = new byte[16], iv = new byte[16];
			// The same key and IV arrays serve both directions; decrypting after the second
			// encryption still restores both entries.
			back.EncryptPrograms(key, iv);
			File.Delete(Path.Combine(dir, "ProgramListInfo.xml"));
			back.EncryptPrograms(key, iv);
			back.DecryptPrograms(key, iv);
			Assert.Equal(new[] { 3, 7 }, back.ProgramList.Select(p => p.ProgNo));
		}

		const string Rtx = @"/* test commands */
[Define Variable $0 to $9]
$1 ""P### ###.00""

[Operand Delimited Bits]
P 0xF0000000 0x10000000

[Command Type]
1 ""MOVE"" 2 $1 $1
2 ""WAIT"" 1 ####0 ####0

[Go Point]
1 ""MOVE"" 2 $1 $1

[Font Property]
2 WAIT FFFF0000
";

		[Fact]
		public void RtxFile_IsParsedByEmdProgramFormat()
		{
			var format = new EmdProgramFormat();
			// 0 means the whole .rtx file parsed; Keys keep the order of the [Command Type] lines.
			Assert.Equal(0, format.ReadRtxFile(Write("Program.rtx", Rtx), dir));
			Assert.Equal(new[] { "MOVE", "WAIT" }, format.StringToFormat.Keys);
			Assert.Equal(2, format.NumberToFormat[1].Arguments.Count);
			Assert.True(format.GoPointItems.ContainsKey("MOVE"));
			Assert.Equal(255, format.NumberToFormat[2].FontColor.R);
			var arg = format.NumberToFormat[1].Arguments[0];
			// Format "P### ###.00" of $1 has two decimals, so stored 12345 reads 123.45; the P
			// operand uses mask 0xF0000000 with bits 0x10000000, so "P5" becomes 0x10000005 and
			// back.
			Assert.Equal("123.45", arg.DataToString(12345));
			Assert.Equal(0x10000005, arg.StringToInt("P5"));
			Assert.Equal("P5", arg.DataToString(0x10000005));

			// A command line whose number is not a number is rejected with 7; the others stay.
			Assert.Equal(7, format.ReadRtxFile(Write("Bad.rtx", Rtx.Replace("2 \"WAIT\"", "x \"WAIT\"")), dir));
			// Reading another file replaces the earlier commands, so after the rejected line only
			// MOVE is left.
			Assert.Equal(new[] { "MOVE" }, format.StringToFormat.Keys);
			// 6 comes back for a file that is not there.
			Assert.Equal(6, format.ReadRtxFile("Missing.rtx", dir));

			// A combo closed by its brace is read without it; a $ key not defined rejects only its line.
			string combo = "3 \"VALVE\" 1 {Off|On} {0|1}\n4 \"BAD\" 1 $5 $1\n5 \"WORSE\" 1 $1 $5\n\n[Go Point]";
			Assert.Equal(7, format.ReadRtxFile(Write("Combo.rtx", Rtx.Replace("\n[Go Point]", combo)), dir));
			// BAD and WORSE each use the undefined $5 and are dropped while VALVE is kept, and the
			// read as a whole still returns 7.
			Assert.Equal(new[] { "MOVE", "WAIT", "VALVE" }, format.StringToFormat.Keys);
			var valve = (EmdComboArgument)format.StringToFormat["VALVE"].Arguments[0];
			Assert.Equal(new[] { "Off", "On" }, valve.ItemTexts);
			Assert.Equal(new[] { 0, 1 }, valve.ItemValues);
		}

		[Fact]
		public void CommunicationLog_ContinuationLineJoinsItsEntry()
		{
			// The second line has no time stamp, so it is appended to the entry before it.
			Write("20261217.log", string.Join(Environment.NewLine, "10:20:00.073 [60] Link : sent", "0A0B0C", ""));
			var item = new McsLogReader().ReadCommunicationLog(dir, "20261217.log").Single();
			// The date comes from the log file's name and the time, milliseconds included, from
			// the start of the entry line.
			Assert.Equal(new DateTime(2026, 12, 17, 10, 20, 0, 73), item.Date);
			Assert.EndsWith("sent0A0B0C", item.Contents);
		}

		[Fact]
		public void EmdProgram_EditWriteReadBack_UndoRedo()
		{
			Assert.Equal(0, EmdProgram.ProgramFormat.ReadRtxFile(Write("Program.rtx", Rtx), dir));
			// Program number 5 with AxisCount 3; a new row's command cell starts as MOVE, as the
			// undo checks below show.
			var prog = new EmdProgram(5, 3);
			prog.AddRow(new EmdProgramRowData(prog.AxisCount));
			prog.SetCellText(0, 1, "123.45");
			prog.SetCellText(0, 2, "P5");
			prog.AddRow(new EmdProgramRowData(prog.AxisCount));
			prog.SetCellText(1, 0, "WAIT");
			prog.SetCellText(1, 1, "250");
			// A row array is the command number and then one value per axis: 1 for MOVE, 123.45
			// scaled by 100, P5 as 0x10000005, and 0 for the unset third axis.
			Assert.Equal(new[] { 1, 12345, 0x10000005, 0 }, prog.Rows[0].ToArray());
			Assert.Equal(2, prog.GetProgram().Split('\n').Length);
			// The plain file is written into Job under the program's FileName, which ReadProgram
			// opens below as 5.xml.
			prog.WriteProgram(Path.Combine(dir, "Job"), prog.FileName);
			byte[] key = new byte[16], iv = new byte[16];
			prog.WriteEncrProgram(dir, "5.encrxml", key, iv);

			var read = new EmdProgram(5, 3);
			read.ReadProgram(Path.Combine(dir, "Job"), "5.xml");
			var decrypted = new EmdProgram(5, 3);
			decrypted.ReadEncrProgram(dir, "5.encrxml", key, iv);
			foreach (var back in new[] { read, decrypted })
			{
				Assert.Equal(2, back.Rows.Count);
				Assert.Equal("P5", back.Rows[0].Cells[1].Text);
				Assert.Equal("WAIT", back.Rows[1].CommandCell.Text);
				Assert.Equal("250", back.Rows[1].Cells[0].Text);
			}

			// Six edits are recorded, two AddRow and four SetCellText calls; two undos take back
			// 250 and WAIT, a third drops the second row, which leaves three steps to redo.
			Assert.Equal(6, prog.UndoCount);
			prog.Undo();
			prog.Undo();
			Assert.Equal("MOVE", prog.Rows[1].CommandCell.Text);
			prog.Undo();
			Assert.Single(prog.Rows);
			Assert.Equal(3, prog.RedoCount);
			prog.Redo();
			Assert.Equal(2, prog.Rows.Count);
			// Pasting a copy of row 0 at index 1 is a new edit, so the redo list is emptied.
			prog.PasteRows(prog.CopyRows(new[] { 0 }), 1);
			Assert.Equal(prog.Rows[0].ToArray(), prog.Rows[1].ToArray());
			Assert.Equal(0, prog.RedoCount);

			// The .rtx file is not a program file, so ReadProgram throws.
			Assert.Throws<Exception>(() => read.ReadProgram(dir, "Program.rtx"));

			// 1.15 × 100 is 114.999… in binary, and the stored value is the nearest whole number.
			prog.SetCellText(0, 1, "1.15");
			Assert.Equal(115, prog.Rows[0].ToArray()[1]);
		}

		[Fact]
		public void EmdProgram_WriteToController_ReadBack_Delete()
		{
			EmdProgram.ProgramFormat.ReadRtxFile(Write("Program.rtx", Rtx), dir);
			// -2 comes back from a communicator that was never connected.
			Assert.Equal(-2, new EmdProgram(5, 4).ReadProgramFromController(new McsCommunicator()));
			var comm = new McsCommunicator();
			try
			{
				ShippedProject.Connect(comm);
				var prog = new EmdProgram(5, comm.MaxAxisCount);
				prog.AddRow(new EmdProgramRowData(prog.AxisCount));
				prog.SetCellText(0, 1, "P5");
				prog.AddRow(new EmdProgramRowData(prog.AxisCount));
				prog.SetCellText(1, 0, "WAIT");
				prog.SetCellText(1, 1, "250");
				Assert.Equal(0, prog.WriteProgramToController(comm));
				// A second write of the same program also returns 0, so writing over a program
				// already on the controller succeeds.
				Assert.Equal(0, prog.WriteProgramToController(comm));

				var back = new EmdProgram(5, comm.MaxAxisCount);
				Assert.Equal(0, back.ReadProgramFromController(comm));
				Assert.Equal(prog.Rows.Select(r => r.ToArray()), back.Rows.Select(r => r.ToArray()));
				Assert.Equal(0, back.DeleteProgram(comm));
				// After DeleteProgram a read from the controller leaves no rows.
				back.ReadProgramFromController(comm);
				Assert.Empty(back.Rows);
			}
			finally { comm.StopCommunication(); }
		}
	}
}
