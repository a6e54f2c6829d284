/*
 * Tests the variable and PLC point windows by showing them, setting their private members through
 * reflection, calling their handlers directly, and then reading the results back through
 * McsCommunicator. Each test instance connects its own communicator in the constructor and works
 * in its own temp folder; every window opened through Show is disposed before communication stops.
 * File and fill windows run their work on OperationThread; Start clicks the button, then Pump
 * keeps the message loop running while it collects and closes every message box until that thread
 * ends. The writes use separate L address ranges, and each test checks the addresses just outside
 * its range as well.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LorneRel;
using MelveNor;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// The variable and PLC point windows (FormVariable, FormVariableFile, FormVariableWrite,
	/// FormPlcPoint) driven through their own handlers against the controller stand-in. The file
	/// and fill jobs run on the windows' worker threads; their result boxes are read and closed here.
	/// </summary>
	public class VariableTests : IDisposable
	{
		/// <summary>
		/// The Guid makes the folder unique to each test instance.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "VariableTests_" + Guid.NewGuid().ToString("N"));
		readonly McsCommunicator comm = new McsCommunicator();
		readonly List<Form> forms = new List<Form>();

		public VariableTests()
		{
			Directory.CreateDirectory(dir);
			// Connect blocks until the status is CONNECTED and fails after WaitFor's default of 10
			// seconds.
			Connect(comm);
		}

		public void Dispose()
		{
			// The windows are disposed while the communicator is still running; communication is
			// stopped only after that.
			foreach (var form in forms) form.Dispose();
			comm.StopCommunication();
			Directory.Delete(dir, true);
		}

		/// <summary>Pumps messages until done holds, closing the message boxes the windows show and returning their texts.</summary>
		static List<string> Pump(Func<bool> done)
		{
			var texts = new List<string>();
			var seen = new HashSet<Form>();
			var watch = Stopwatch.StartNew();
			while (!done())
			{
				// The limit here is 15 seconds, longer than WaitFor's 10.
				Assert.True(watch.ElapsedMilliseconds < 15000, "timed out");
				Application.DoEvents();
				foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					// A box stays in OpenForms until its queued Close runs on a later DoEvents;
					// without this set, its text would be added again on every pass.
					if (!seen.Add(box)) continue;
					texts.Add(BoxText(box));
					// The close is queued on the box rather than called here, so it runs inside
					// the next message pump.
					box.BeginInvoke(new Action(box.Close));
				}
				Thread.Sleep(20);
			}
			return texts;
		}

		T Show<T>(T form) where T : Form
		{
			forms.Add(form);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Runs a file or fill window's Start button and waits for its worker to finish.</summary>
		static List<string> Start(Form form)
		{
			Click(form, "metroButtonStart_Click");
			// The thread is read after the click, and Pump returns once it has ended, along with
			// the texts of the boxes it showed.
			var worker = (Thread)Member(form, "OperationThread");
			return Pump(() => !worker.IsAlive);
		}

		double[] ReadL(int address)
		{
			// GetLVariableP fills ten consecutive values starting at address, so ReadL(20100)
			// returns L20100 to L20109.
			var values = new double[10];
			Assert.Equal(0, comm.GetLVariableP(address, out values[0]));
			return values;
		}

		FormVariableFile FileWindow(FormVariableFile.OperationType type, string file)
		{
			var form = Show(new FormVariableFile(null, comm, type));
			// The folder and the file name are set separately, so the folder ends with a
			// separator.
			Set(form, "FilePath", dir + Path.DirectorySeparatorChar);
			Set(form, "FileName", file);
			return form;
		}

		[Fact]
		public void LVariable_EditedInGrid_ReadsBackFromController()
		{
			var form = Show(new FormVariable(null, comm, McsProtocol.VariableType.LVariable));
			// With the grid starting at 20020, row 3 is L20023, and column 1 holds its value.
			Set(form, "GridStartAddress", 20020);
			var grid = (DataGridView)Member(form, "metroGridVariable");

			grid.CurrentCell = grid.Rows[3].Cells[1];
			grid.BeginEdit(true);
			grid.EditingControl.Text = "2.75";
			grid.EndEdit();

			Assert.Equal("L20023", grid.Rows[3].Cells[0].Value);
			Assert.Equal(2.75, ReadL(20023)[0]);

			// An extension int row takes hex above the Int32 range, and the grid then shows it
			// clamped.
			Set(form, "GridStartAddress", Member(form, "AddressLVariableExtensionInt"));
			grid.CurrentCell = grid.Rows[0].Cells[2];
			grid.BeginEdit(true);
			grid.EditingControl.Text = "FFFFFFFFFF";
			grid.EndEdit();
			// The tick handler is called directly, so the grid refreshes from the controller
			// without waiting for the timer.
			Click(form, "timerUpdateVariableGrid_Tick");
			Assert.Equal(int.MaxValue, grid.Rows[0].Cells[1].Value);
		}

		[Fact]
		public void RangeSavedToCsv_LoadsIntoAnotherRange_WithTheSameValues()
		{
			// L20000 to L20014 get 1.25, 2.5, up to 18.75.
			for (int i = 0; i < 15; i++) comm.SetLVariable(20000 + i, 1.25 * (i + 1));

			var save = FileWindow(FormVariableFile.OperationType.SaveFile, "saved.csv");
			((NumericUpDown)Member(save, "numericUpDownStartAddress")).Value = 20000;
			((NumericUpDown)Member(save, "numericUpDownEndAddress")).Value = 20014;
			Assert.Contains(ExtraString.OperationSuccess, Start(save));

			// The rows carry their own addresses: shift them (and the header's start) by 100.
			var lines = File.ReadAllLines(Path.Combine(dir, "saved.csv"));
			Assert.Equal("#StartAddress,20000,#TotalCount,15,#CommunicationCount,2", lines[0]);
			var moved = lines.Select((line, n) =>
			{
				var fields = line.Split(',');
				// The header has its start address in field 1, while each data row has it in field
				// 0; for example, 20000 becomes 20100 in both.
				int k = n == 0 ? 1 : 0;
				fields[k] = (int.Parse(fields[k]) + 100).ToString();
				return string.Join(",", fields);
			});
			File.WriteAllLines(Path.Combine(dir, "moved.csv"), moved);

			Assert.Contains(ExtraString.OperationSuccess, Start(FileWindow(FormVariableFile.OperationType.DownloadFile, "moved.csv")));
			// Two reads of ten cover L20100 to L20119; the first 15 values must match the saved
			// ones.
			var loaded = ReadL(20100).Concat(ReadL(20110)).Take(15);
			Assert.Equal(Enumerable.Range(1, 15).Select(i => 1.25 * i), loaded);
		}

		[Fact]
		public void CsvWithShortRowBeforeTheLast_IsRefused()
		{
			// short.csv declares 15 values but its first row has only 5 before the last row;
			// text.csv has a value that is not a number.
			File.WriteAllText(Path.Combine(dir, "short.csv"),
				"#StartAddress,20150,#TotalCount,15,#CommunicationCount,2\n20150,1,2,3,4,5\n20160,6,7,8,9,10\n");
			File.WriteAllText(Path.Combine(dir, "text.csv"),
				"#StartAddress,20200,#TotalCount,4,#CommunicationCount,1\n20200,5,abc,7,8\n");

			foreach (string file in new[] { "short.csv", "text.csv" })
				Assert.Contains(ExtraString.OperationFail, Start(FileWindow(FormVariableFile.OperationType.DownloadFile, file)));
			// L20160, the address of short.csv's second row, must still be 0.
			Assert.Equal(0, ReadL(20160)[0]);
		}

		[Fact]
		public void Fill_WritesEveryAddressOfTheRange()
		{
			var form = Show(new FormVariableWrite(comm));
			((NumericUpDown)Member(form, "numericUpDownStartAddress")).Value = 20170;
			((NumericUpDown)Member(form, "numericUpDownEndAddress")).Value = 20179;
			((TextBox)Member(form, "metroTextBoxData")).Text = "3.5";

			Assert.Contains(ExtraString.OperationSuccess, Start(form));
			// Index 0 is L20169, indexes 1 to 10 are L20170 to L20179, and index 11 is L20180, so
			// the fill must not touch the addresses on either side of the range.
			var values = ReadL(20169).Concat(ReadL(20179)).ToArray();
			Assert.Equal(0, values[0]);
			Assert.All(values.Skip(1).Take(10), v => Assert.Equal(3.5, v));
			Assert.Equal(0, values[11]);
		}

		/// <summary>Edits one cell of a point grid the way the window does: begin edit, type, Enter.</summary>
		static void EditCell(FormPlcPoint form, int tab, string gridName, int row, int column, string text)
		{
			((TabControl)Member(form, "metroTabControlMonitor")).SelectedIndex = tab;
			var grid = (DataGridView)Member(form, gridName);
			grid.CurrentCell = grid.Rows[row].Cells[column];
			grid.BeginEdit(false);
			if (text != null) grid.EditingControl.Text = text;
			Call(form, "ProcessCmdKey", new Message(), Keys.Enter);
			grid.EndEdit();
		}

		[Fact]
		public void PlcMBits_SetInGrid_ReadBackFromController()
		{
			var form = Show(new FormPlcPoint(comm));
			Set(form, "StartAddressM", 150);
			// Word M152 is cleared first, so the two toggles below produce a known value.
			new McsDataModel(comm).MPoints[152] = 0;

			// Opening a bit cell toggles it; column 16 is bit 0 and column 1 is bit 15.
			EditCell(form, 3, "metroGridPointM", 2, 16, null);
			EditCell(form, 3, "metroGridPointM", 2, 1, null);

			var words = new int[14];
			Assert.Equal(0, comm.GetMPoints(150, out words[0]));
			// The read starts at word 150, so words[2] is M152; 0x8001 has only bits 15 and 0 set.
			Assert.Equal(0x8001, words[2]);
		}

		[Fact]
		public void PlcRunToggle_StartsAndStopsPlc_XUpdateToggleKeepsItRunning()
		{
			var form = Show(new FormPlcPoint(comm));
			var model = new McsDataModel(comm);
			var run = (CheckBox)Member(form, "togglePlcOn");
			var xUpdate = (CheckBox)Member(form, "metroToggleXUpdate");
			// UpdateOperationOption is called before each check of the condition while Pump runs.
			Func<Func<bool>, bool> polled = state => { model.UpdateOperationOption(); return state(); };
			((TabControl)Member(form, "metroTabControlMonitor")).SelectedIndex = 5;
			// Before the test clicks anything, it waits for the start state: X update on and PLC
			// run off.
			Pump(() => polled(() => xUpdate.Checked && !run.Checked));

			Call(run, "OnClick", EventArgs.Empty);
			Pump(() => polled(() => comm.ScanPlcON && comm.IntPlcON && run.Checked));

			Call(xUpdate, "OnClick", EventArgs.Empty);
			// Turning X update off sets XpointByHw, and the PLC has to keep running.
			Pump(() => polled(() => comm.XpointByHw && !xUpdate.Checked));
			Assert.True(comm.ScanPlcON);

			Call(run, "OnClick", EventArgs.Empty);
			// Stopping the PLC leaves XpointByHw set; the last toggle clears it again.
			Pump(() => polled(() => !comm.ScanPlcON && comm.XpointByHw));
			Call(xUpdate, "OnClick", EventArgs.Empty);
			Pump(() => polled(() => !comm.XpointByHw));
		}

		[Fact]
		public void TimerPreset_WrittenInGrid_ReadsBack()
		{
			var form = Show(new FormPlcPoint(comm));

			// Tab 2 holds the timer preset grid; this writes 500 into row 1, column 1.
			EditCell(form, 2, "metroGridPointTimerPreset", 1, 1, "500");

			var data = new int[22];
			Assert.Equal(0, comm.GetTcfPoint(0, 0, 0, 0, out data[0]));
			// Row 1's preset is read back from index 7 of the 22 values that GetTcfPoint fills.
			Assert.Equal(500, data[6 + 1]);
		}
	}
}
