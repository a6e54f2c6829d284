using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EMotionControlCS;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// The controls of 004 as a window holds them. The graphs draw what they are given (the track
	/// graph window's job rests on them).
	/// A 500x300 graph with the default ranges (X 0..1000, Y 0..100) has its plot from x = 15,
	/// 470 x 285 pixels: 0.47 px per X unit, 2.85 px per Y unit, Y upwards.
	/// </summary>
	public class ControlsTests
	{
		static readonly Color LineColor = Color.Yellow;

		static Point Pixel(int x, int y) { return new Point(15 + (int)(x * 0.47), (int)(285 - y * 2.85)); }

		static Bitmap Snapshot(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
			return bitmap;
		}

		/// <summary>The line colour is at the point or one pixel beside it.</summary>
		static void AssertLineAt(Bitmap bitmap, int x, int y)
		{
			Point p = Pixel(x, y);
			bool found = false;
			for (int dx = -1; dx <= 1; dx++)
				for (int dy = -1; dy <= 1; dy++)
					found |= bitmap.GetPixel(p.X + dx, p.Y + dy).ToArgb() == LineColor.ToArgb();
			Assert.True(found, "no line at (" + x + ", " + y + ") = pixel " + p);
		}

		static readonly int[] Xs = { 100, 500, 900 }, Ys = { 20, 80, 30 };

		/// <summary>The line passes through each of the points Xs/Ys given to the graph.</summary>
		static void AssertDrawsThePoints(Control graph)
		{
			using (Bitmap bitmap = Snapshot(graph))
			{
				for (int i = 0; i < Xs.Length; i++)
					AssertLineAt(bitmap, Xs[i], Ys[i]);
			}
		}

		[Fact]
		public void GraphExAndGraphDrawTheGivenPoints()
		{
			using (EMotionGraphEx graphEx = new EMotionGraphEx { Size = new Size(500, 300) })
			using (EMotionGraph graph = new EMotionGraph { Size = new Size(500, 300) })
			{
				graphEx.AddGraph(0, LineColor);
				graphEx.Init();
				graphEx.SetGraph(0, 3, Xs, Ys);
				graph.AddGraph(0, LineColor);
				graph.Init();
				graph.SetGraph(0, 3, Xs, Ys);
				AssertDrawsThePoints(graphEx);
				AssertDrawsThePoints(graph);
			}
		}

		[Fact]
		public void TrackModeKeepsTheEarlierTrace()
		{
			using (EMotionGraphEx graph = new EMotionGraphEx { Size = new Size(500, 300) })
			{
				graph.AddGraph(0, LineColor);
				graph.TrackMode = true;
				graph.Init();
				graph.SetDefaultData(0, 0, 10);
				graph.SetTrace(0, 200, 60);
				graph.SetTrace(0, 400, 20);
				graph.SetTrace(0, 600, 80);
				graph.SetTrace(0, 800, 40);
				using (Bitmap bitmap = Snapshot(graph))
				{
					AssertLineAt(bitmap, 100, 35);	// middle of the first segment
					AssertLineAt(bitmap, 700, 60);	// middle of the last one
				}
			}
		}

		/// <summary>
		/// A tab pressed, moved and released outside its EMotionDragDropTabControl floats as its
		/// form with the page's controls; closing that form puts the page back as the selected tab.
		/// </summary>
		[Fact]
		public void TabDraggedOutFloatsAsItsFormAndClosingPutsItBack()
		{
			using (Form window = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(300, 200) })
			{
				EMotionDragDropTabControl tabs = new EMotionDragDropTabControl { Dock = DockStyle.Fill };
				EMotionDragDropTabPage[] pages = new[] { "Position", "Alarm" }.Select(text =>
				{
					EMotionDragDropTabForm form = new EMotionDragDropTabForm { Text = text };
					form.Controls.Add(new Label { Text = text + " view" });
					return new EMotionDragDropTabPage(form);
				}).ToArray();
				tabs.TabPages.AddRange(pages);
				window.Controls.Add(tabs);
				window.Show();
				Application.DoEvents();
				EMotionDragDropTabForm floating = pages[0].DragDropTabForm;
				Control view = pages[0].Controls[0];

				// The first tab, the selected one, pressed, moved past the drag size, released outside
				// the window: the release reaches the label that follows the cursor, which has the capture.
				Rectangle tab = tabs.GetTabRect(0);
				Point at = new Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2);
				Call(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
				Call(tabs, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, at.X + 40, at.Y + 40, 0));
				Form moving = Application.OpenForms.OfType<EMotionDragMovingForm>().Single();
				Cursor.Position = window.PointToScreen(new Point(400, 300));
				Call(moving, "WndProc", Message.Create(moving.Handle, 0x0202, IntPtr.Zero, IntPtr.Zero));	// WM_LBUTTONUP
				WaitFor(() => floating.Visible && moving.IsDisposed);

				Assert.Equal(new TabPage[] { pages[1] }, tabs.TabPages.Cast<TabPage>());
				Assert.Same(floating, view.Parent);
				Assert.Same(window, floating.Owner);
				Assert.True(pages[1].Visible);

				floating.Close();
				WaitFor(() => !floating.Visible);
				Assert.Equal(new TabPage[] { pages[1], pages[0] }, tabs.TabPages.Cast<TabPage>());
				Assert.Same(pages[0], tabs.SelectedTab);
				Assert.Same(pages[0], view.Parent);
				floating.Dispose();
				pages[1].DragDropTabForm.Dispose();
			}
		}
	}
}
