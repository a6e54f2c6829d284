/*
 * Operation presenters and the control panel are tested on one connected McsCommunicator per test,
 * with an McsDataModel refreshing its values. The view classes keep only the text or items that
 * are asserted on. Each test starts a controller action, then repeats a model or presenter update
 * with a short sleep until the expected state appears. Jogs are stopped in finally blocks, so a
 * failed wait does not leave an axis moving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
	/// Operation and monitoring against the controller stand-in: the control panel and
	/// the presenters of the position, all-position, channel and alarm history windows, driven the
	/// way their windows drive them.
	/// </summary>
	public class OperationTests : IDisposable
	{
		readonly McsCommunicator comm = new McsCommunicator();
		/// <summary>
		/// The model is built from comm in the constructor, before the connection is made, and
		/// every test polls through it.
		/// </summary>
		readonly McsDataModel model;

		public OperationTests()
		{
			model = new McsDataModel(comm);
			ConnectAtRest(comm);
		}

		public void Dispose() => comm.StopCommunication();

		/// <summary>The command positions read after the moves settle.</summary>
		int[] Positions()
		{
			// last holds the previous read, so the first pass can never count as settled. Reads of
			// 5, 7, 7 on an axis settle on the third, 100 ms after the second, and return it.
			int[] last = null;
			WaitFor(() =>
			{
				int[] now = comm.Positions;
				bool settled = last != null && now.SequenceEqual(last);
				last = now;
				return settled;
			}, () => { model.UpdatePosition(); Thread.Sleep(100); });
			return last;
		}

		class PositionView : IMcsPositionView { public void SetDataBinding() { } }

		class AllPositionView : IMcsAllPositionView
		{
			/// <summary>
			/// The view keeps the enumerable it is given, and the tests read from it on every poll.
			/// </summary>
			public IEnumerable<McsAllPositionPresenter.McsAllPositionItem> Items;
			public void SetDataBinding(IEnumerable<McsAllPositionPresenter.McsAllPositionItem> allPositions) => Items = allPositions;
			public void SetVelocityUnitComboboxText(string text) { }
			public void SetVelocityUnitComboboxItem(string[] items) { }
			public void SetErrorPositionTypeComboboxItem(string[] items) { }
			public void SetErrorPositionTypeComboboxText(string item) { }
		}

		class ChannelView : IMcsChannelView
		{
			public string Status;
			public void SetDataBinding() { }
			public void UpdateCommandVelocityText(string text) { }
			/// <summary>
			/// Only the status text is kept; the colour is ignored.
			/// </summary>
			public void UpdateChannelStatusText(string text, Color foreColor) => Status = text;
			public void UpdateProgramNumberText(string text) { }
			public void UpdateLineText(string text) { }
		}

		class AlarmHistoryView : IMcsAlarmHistoryView
		{
			public McsAlarmHistoryItem[] Items;
			public void SetGridDataSource(IEnumerable<McsAlarmHistoryItem> dataSource) => Items = dataSource.ToArray();
			public void UpdateHistoryGrid() { }
		}

		[Fact]
		public void JoggingAnAxis_ChangesItsPositionText()
		{
			var presenter = new McsPositionPresenter(comm, new PositionView());
			Positions();
			// presenter[1] stays null until an update has produced data for that axis.
			WaitFor(() => presenter[1] != null, () => { presenter.UpdateData(); Thread.Sleep(50); });
			presenter.UpdateData();
			string before = presenter[1].Position;

			// A position text starting with "-" sets the direction flag.
			comm.StartJogOperation(1, before.StartsWith("-"));
			Thread.Sleep(200);
			comm.StopJogOperation();

			WaitFor(() => presenter[1].Position != before, () => { presenter.UpdateData(); Thread.Sleep(50); });
			// The text must be an optional minus sign, digits, a point and exactly three decimals,
			// for example "-12.345".
			Assert.Matches(@"^-?\d+\.\d{3}$", presenter[1].Position);
		}

		[Fact]
		public void StepStart_MovesTheCheckedAxisByTheDistance()
		{
			using (var panel = new FormControlPanel(comm, comm.ProgramList, new McsControlPanelStatus()))
			{
				panel.InitStepGrid();
				int z = Positions()[2];
				var status = (McsControlPanelStatus)Member(panel, "ControlPanelStatus");
				// Only one step direction is set, from the sign of Z. For z = -3000 StepPositive
				// is set and 2000 is expected; for z = 0 StepNegative is set and -5000 is
				// expected.
				status.StepPositive[2] = z < 0;
				status.StepNegative[2] = z >= 0;
				((ToolStripComboBox)Member(panel, "toolStripComboBoxStepDistance")).Text = "5000";

				Click(panel, "toolStripButtonStepModeStart_Click");

				// The wait accepts any change, and the next line checks it is exactly 5000.
				WaitFor(() => Positions()[2] != z);
				Assert.Equal(z < 0 ? z + 5000 : z - 5000, Positions()[2]);
			}
		}

		[Fact]
		public void SwitchedMode_ReadsBack_AndThePanelTabFollows()
		{
			using (var panel = new FormControlPanel(comm, comm.ProgramList, new McsControlPanelStatus()))
			{
				Assert.Equal(0, comm.SetOperationMode((uint)McsOperationMode.Step));
				WaitFor(() => comm.OperationMode == McsOperationMode.Step, () => { model.UpdateOperationMode(); Thread.Sleep(20); });

				panel.UpdateSelectedTabPage();
				// In the panel's operation tabs, Step mode is index 2.
				Assert.Equal(2, ((TabControl)Member(panel, "metroTabControlOperation")).SelectedIndex);
			}
		}

		[Fact]
		public void RunPauseReset_ChangeTheChannelStatus()
		{
			var view = new ChannelView();
			var presenter = new McsChannelPresenter(comm, view) { ChannelNo = 0 };
			// Program 7 is saved and selected before starting, and the view reports FileNo 7 once
			// it runs.
			Assert.Equal(0, comm.SaveProgramA(7, "G01 Z5 F300\nZ0\n"));
			Assert.Equal(0, comm.SetOperationProgramNumber(7));
			Action poll = () => { model.UpdateOperationProgramChannelEx(0); Thread.Sleep(50); presenter.OnUpdateView(); };

			Assert.Equal(0, comm.StartAutoOperation(1));
			// The same poll must show Run, then Pause after the stop, then Stop after the reset.
			WaitFor(() => view.Status == "Run", poll);
			Assert.Equal(7, presenter.FileNo);
			Assert.Equal(0, comm.StopAutoOperation(1));
			WaitFor(() => view.Status == "Pause", poll);
			Assert.Equal(0, comm.ResetOperation(1));
			WaitFor(() => view.Status == "Stop", poll);
		}

		[Fact]
		public void AllPositions_ShowTheChosenErrorTypeAndVelocityUnit()
		{
			var view = new AllPositionView();
			var presenter = new McsAllPositionPresenter(comm, view);
			int x = Positions()[0];
			Action poll = () => { presenter.Communiate(); Thread.Sleep(50); presenter.Update(); };

			presenter.SetErrorPositionType(ExtraString.EncoderPulse);
			// With EncoderPulse the error position equals x; with EncoderPosition it is x /
			// 1000.0, so x = 12345 shows 12.345.
			WaitFor(() => view.Items.Any() && view.Items.First().ErrorPosition == x, poll);
			presenter.SetErrorPositionType(ExtraString.EncoderPosition);
			WaitFor(() => view.Items.First().ErrorPosition == x / 1000.0, poll);

			presenter.SetVelocityUnit("mm/sec");
			comm.StartJogOperation(0, x < 0);
			try
			{
				// The absolute value is used because the jog direction depends on the sign of x.
				WaitFor(() => Math.Abs(view.Items.First().CmdVelocity) == 50, poll);
			}
			finally
			{
				comm.StopJogOperation();
			}
		}

		[Fact]
		public void UnknownVelocityUnit_ThrowsTheCodesError()
		{
			var presenter = new McsAllPositionPresenter(comm, new AllPositionView());
			// Assert.Throws requires the exact type Exception, not a subclass.
			var error = Assert.Throws<Exception>(() => presenter.SetVelocityUnit("furlong/fortnight"));
			Assert.Equal(ExtraString.InvalidVelocityUnit, error.Message);
		}

		[Fact]
		public void AxisPastItsLimit_RaisesAnAlarm_ThatHistoryListsAndResetClears()
		{
			var view = new AlarmHistoryView();
			var presenter = new AlarmHistoryPresenter(new AlarmHistoryModel(comm), view, new McsAlarm(comm));
			// Clearing first means the first history row can only come from this test.
			presenter.AlarmClear_Clicked();

			Assert.Equal(0, comm.StartStepOperation(1, 250000));
			// The wait needs alarm 20 and the positive limit flag of AxisIoData[0] together; the
			// history's first row should then read "20" on X.
			WaitFor(() => comm.CurrentAlarmNo == 20 && comm.AxisIoData[0].LimitP, () => { model.UpdateEtc(); model.UpdateAxisIo(); Thread.Sleep(50); });

			presenter.AlarmRefresh_Clicked();
			Assert.Equal(new[] { "20", "X" }, new[] { view.Items[0].AlarmNo, view.Items[0].Axis });
			Assert.Equal(0, comm.ResetAndUpdateStatus());
			// The alarm number is 0 right after the reset, but the limit flag needs polling before
			// it drops.
			Assert.Equal(0, comm.CurrentAlarmNo);
			WaitFor(() => !comm.AxisIoData[0].LimitP, model.UpdateAxisIo);
			presenter.AlarmClear_Clicked();
			// After clearing, a first row remains, with an empty AlarmNo.
			Assert.Equal(string.Empty, view.Items[0].AlarmNo);
		}
	}
}
