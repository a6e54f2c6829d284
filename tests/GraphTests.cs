/*
 * Graph presenters are driven through small view classes that record only what the assertions
 * read, such as points, series or memory items, and ignore every other call. One McsCommunicator
 * per test is connected in the constructor and stopped in Dispose, and a per-test temp folder
 * holds the profile CSV. Most tests set or move something in the controller, then repeat the
 * presenter's cycle of enqueueing a request, sleeping and updating the view until the view shows
 * the expected value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using LorneRel;
using MelveNor;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// The graph windows through their presenters against the controller stand-in:
	/// analog graph, position track graph, motion profile and memory explorer.
	/// </summary>
	public class GraphTests : IDisposable
	{
		/// <summary>
		/// A GUID-named folder per test instance; the profile test writes its CSV here.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "GraphTests_" + Guid.NewGuid().ToString("N"));
		readonly McsCommunicator comm = new McsCommunicator();

		public GraphTests()
		{
			Directory.CreateDirectory(dir);
			// The connection is made before any presenter is built, and every presenter in the
			// class shares this communicator.
			ConnectAtRest(comm);
		}

		public void Dispose()
		{
			comm.StopCommunication();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Only AddPoint values are kept; ClearGraph empties the list, so after a redraw
		/// LastOrDefault returns the newest value, or 0 when the list is empty.
		/// </summary>
		class GraphView : IMcsGraphView
		{
			public List<int> Points = new List<int>();
			public void InitChart(string axisYTitle, double maxY, double minY, int yInterval, string unit) { }
			public void SetGraphListSource(BindingList<string> graphNames) { }
			public void AddGraph(string graphName) { }
			public void SetTitle(string title) { }
			public void AddOriginLine() { }
			public void UpdateGraphName(string graphName) { }
			public void ClearGraph() => Points.Clear();
			public void AddPoint(int value) => Points.Add(value);
			public void UpdateRange() { }
		}

		/// <summary>
		/// Each point is kept as an (x, y) pair; the track test reads Item2 to see the second axis
		/// move.
		/// </summary>
		class TrackGraphView : IMcsTrackGraphView
		{
			public List<(int, int)> Points = new List<(int, int)>();
			public void InitGraph(int axis1Max, int axis2Max, int axis1Min, int axis2Min, int defaultX, int defaultY) { }
			public void SetRangeText(int axis1Max, int axis2Max, int axis1Min, int axis2Min) { }
			public void SetGraph(int dataCount, int[] axis1, int[] axis2) { }
			public void InitComboAxisItems(string[] axes) { }
			public void InitComboPositionItems(string[] posTypes) { }
			public void UpdatePositionText(string axis1, string axis2) { }
			public void AddPoint(int x, int y) => Points.Add((x, y));
		}

		/// <summary>
		/// The answers are fixed: axis 0, sampling time 1, command-velocity output and a stopped
		/// status. Series is locked when written here and when read by the profile test's wait, so
		/// the two never touch the dictionary at once.
		/// </summary>
		class ProfileView : IMcsProfileView
		{
			public readonly Dictionary<int, int[]> Series = new Dictionary<int, int[]>();
			public int AxisNo => 0;
			public int SamplingTime => 1;
			public bool DisplayCmdPos { get; set; } = true;
			public bool DisplayActPos => true;
			public int ProfileOutput => (int)McsProfileStateCommand.CommandVelocity;
			public McsCommunicator.McsProfileStatus Status => McsCommunicator.McsProfileStatus.Stop;
			public void InitOutputItems(IEnumerable<McsProfilePresenter.ProfileOutput> outputItems, string displayMember) { }
			public void InitAxisItems(IEnumerable<int> axes) { }
			public void UpdateGraph(int index, int[] points) { lock (Series) Series[index] = points; }
			public void FlickerGraph() { }
			public void UpdateProgress(int progress) { }
			public void UpdateStatusText(string text) { }
			public void ResetZoom() { }
		}

		/// <summary>
		/// Presenter is assigned only after the McsMemoryPresenter constructor returns, so the
		/// null-conditional call skips any scroll update made during construction.
		/// </summary>
		class MemoryView : IMcsMemoryView
		{
			public McsMemoryPresenter Presenter;
			public McsMemoryItem[] Items;
			public void AddComboSearchAddress(uint item) { }
			public void AddComboWriteAddress(uint item) { }
			public void SetUnitButtonText(McsMemoryPresenter.DisPlayUnit disPlayUnit) { }
			public void SetDataSource(IEnumerable<McsMemoryItem> memoryItems) => Items = memoryItems.ToArray();
			public void SetDoubleBuffering() { }
			public void SetGridScrollBarMaxSize(int MaxSize) { }
			public void UpdateGridScrollBar(int scrollValue) => Presenter?.UpdateStartAddressByScroll((uint)scrollValue);
			public void FreezeDataGridViewRows() { }
			public void UpdateColor() { }
		}

		[Fact]
		public void AnalogInputSetInTheController_IsDrawn()
		{
			var view = new GraphView();
			var presenter = new McsGraphPresenter(comm, McsAnalogGraphType.In);
			presenter.InitView(view);
			// The assertion on AnalogInputData[1] ties the name "AD2" to index 1.
			presenter.SetGraphNo("AD2");
			presenter.StartGraph();

			presenter.SetData(1234);
			// The poll enqueues a request, gives the reply 50 ms, then pushes the result to the
			// view, repeating until the last point drawn is 1234.
			WaitFor(() => view.Points.LastOrDefault() == 1234, () => { presenter.EnqueueComItem(); Thread.Sleep(50); presenter.UpdateGraph(); });
			Assert.Equal(1234, comm.AnalogInputData[1]);
		}

		[Fact]
		public void TrackGraph_AddsPointsAsAnAxisMoves()
		{
			var view = new TrackGraphView();
			var presenter = new McsPositionTrackGraphPresenter(comm, view);
			Action poll = () => { presenter.EnqueueComItem(); Thread.Sleep(50); presenter.UpdateGui(); };
			presenter.InitGraph(ExtraString.AbsPosition, "0", "1", "150", "150", "-150", "-150");
			presenter.StartGraph();
			// The jog direction below is chosen from the sign of this first point, so a point must
			// exist before jogging starts.
			WaitFor(() => view.Points.Count > 0, poll);

			// The flag follows the sign of the first Y sample, the same rule the other jog tests
			// use, and the wait asks for more than two distinct Y values, so the movement has to
			// show over several samples.
			comm.StartJogOperation(1, view.Points[0].Item2 < 0);
			try
			{
				WaitFor(() => view.Points.Select(p => p.Item2).Distinct().Count() > 2, poll);
			}
			finally
			{
				// The jog is stopped even when the wait times out.
				comm.StopJogOperation();
			}
		}

		[Fact]
		public void ProfileCapture_Draws200Samples_AndItsCsvOpensBack()
		{
			var view = new ProfileView();
			int[] positions = new int[32];
			// Only positions[0] is read afterwards, because the view's axis is 0.
			Assert.Equal(0, comm.GetPosition(out positions[0]));
			using (var presenter = new McsProfilePresenter(comm, view))
			{
				comm.Interval = 1;
				comm.StartJogOperation(view.AxisNo, positions[view.AxisNo] < 0);   // a moving axis: command, actual and output differ
				try
				{
					presenter.StartProfile(view.AxisNo, view.SamplingTime, view.ProfileOutput);
					// The capture is finished once all three series have arrived, which may take
					// up to 30 s.
					WaitFor(() => { lock (view.Series) return view.Series.Count == 3; }, timeout: 30000);
				}
				finally
				{
					comm.StopJogOperation();
				}

				Assert.Equal(200, presenter.ProfileData.Length);
				Assert.All(view.Series.Values, series => Assert.Equal(200, series.Length));
				// Series 1 of the view must equal column 1 of every captured row.
				Assert.Equal(presenter.ProfileData.Select(d => d[1]), view.Series[1]);

				// Round trip: each captured row, as "a,b,c", must equal the reader's row joined
				// with commas, so the CSV keeps three values per row in the same order.
				presenter.WriteCsv(dir, "profile.csv");
				int[][] captured = presenter.ProfileData;
				// The reader gets a fresh view, so whatever it draws cannot change the first
				// view's Series.
				using (var reader = new McsProfilePresenter(comm, new ProfileView()))
				{
					reader.ReadCsv(dir, "profile.csv");
					Assert.Equal(captured.Select(d => $"{d[0]},{d[1]},{d[2]}"), reader.ProfileData.Select(d => string.Join(",", d)));
				}
			}
		}

		[Fact]
		public void ValueWrittenInMemoryExplorer_ReadsBackAtItsAddress()
		{
			var view = new MemoryView();
			var presenter = view.Presenter = new McsMemoryPresenter(comm, view);
			Action poll = () => { presenter.RequestData(); Thread.Sleep(50); presenter.UpdateMemoryItemList(); };

			Assert.Equal(0, presenter.WriteDataToMemory(0x120, 0x5A5A5A5A));
			// Scrolling to 0x120 makes that address the first row, so Items[0] holds it.
			presenter.UpdateScrollBarByAddress(0x120);
			WaitFor(() => view.Items[0].HexVal == "5A5A5A5A", poll);
			Assert.Equal("00000120", view.Items[0].Address);

			// After the unit change, 0x120 and 0x122 are adjacent rows (Items[0] and Items[1]), so
			// each row now holds 16 bits; both halves of 5A5A5A5A read 5A5A, so the check at 0x120
			// holds whichever half the row shows.
			presenter.ChangeAddressUnit();
			Assert.Equal(0, presenter.WriteDataToMemory(0x122, 0x1234));
			WaitFor(() => view.Items[1].HexVal == "1234", poll);
			Assert.Equal(new[] { "00000120", "5A5A" }, new[] { view.Items[0].Address, view.Items[0].HexVal });
		}
	}
}
