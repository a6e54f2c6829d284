using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LorneRel;
using MelveNor;
using Xunit;
using static Tests.ShippedProject;

namespace Tests
{
	/// <summary>
	/// Programs through the classes the program explorer and the editors call, on a
	/// project made by McsProject from the shipped data (its product makes job programs).
	/// </summary>
	public class ProgramTests : DemoProjectTests
	{
		private (int No, string Comment)[] ListInfo() =>
			XDocument.Load(Path.Combine(_project.ProgramWorkSpacePath, "ProgramListInfo.xml")).Root
				.Descendants().Where(x => x.Name.LocalName == "Program")
				.Select(x => (int.Parse(x.Attribute("No").Value), x.Value)).ToArray();

		/// <summary>
		/// New, comment, number, copy and delete as the explorer applies them: list call, then
		/// WriteProgramListInfo; the program files move with the numbers.
		/// </summary>
		[Fact]
		public void ExplorerEditsFollowIntoProgramListInfo()
		{
			McsProgramList list = _project.ProgramList;
			string job = _project.JobProgramWorkspacePath;

			list.AddProgram(3, "first");
			list.WriteProgramListInfo();
			Assert.Equal(new[] { (3, "FIRST") }, ListInfo());
			Assert.True(File.Exists(Path.Combine(job, "3.xml")));

			list.RenameProgram(3, "homing");
			list.WriteProgramListInfo();
			list.RenumberProgram(3, 7);
			list.WriteProgramListInfo();
			Assert.Equal(new[] { (7, "HOMING") }, ListInfo());
			Assert.True(File.Exists(Path.Combine(job, "7.xml")) && !File.Exists(Path.Combine(job, "3.xml")));

			list.CopyProgram(7, 8);
			list.WriteProgramListInfo();
			Assert.Equal(new[] { (7, "HOMING"), (8, "HOMING") }, ListInfo());

			list.DeleteProgram(7, false);
			list.WriteProgramListInfo();
			Assert.Equal(new[] { (8, "HOMING") }, ListInfo());
			Assert.False(File.Exists(Path.Combine(job, "7.xml")));

			// The explorer shows these refusals and leaves the list as it was.
			Assert.ThrowsAny<Exception>(() => list.RenumberProgram(8, 8));
			Assert.ThrowsAny<Exception>(() => list.RenumberProgram(8, 100));
			Assert.Equal(new[] { (8, "HOMING") }, ListInfo());
		}

		[Fact]
		public void TextProgramUndoesAndRedoesEdits()
		{
			var program = new TextProgram(1, false);
			program.Text = "LD X0";
			program.Text = "LD X1";
			program.Undo();
			Assert.Equal("LD X0", program.Text);
			program.Redo();
			Assert.Equal("LD X1", program.Text);
			program.Undo();
			program.Text = "LD X2";
			program.Redo();
			Assert.Equal("LD X2", program.Text);
		}

		/// <summary>
		/// The main toolbar's command buttons call InsertRow with their text, a command name of the
		/// project's .rtx; Save writes the job file, which reads back with the same rows.
		/// </summary>
		[Fact]
		public void EmdRowInsertedByCommandNameIsSavedAndReadBack()
		{
			_project.ProgramList.AddProgram(1, "job");
			using (var editor = new FormEmdProgramEditor(_project, _communicator, 1, _project.ProgramList.AxisCount))
			{
				Assert.True(editor.InsertRow("LineEndPoint"));
				Assert.True(editor.InsertRow("DispenseDot"));
				Assert.False(editor.InsertRow("NoSuchCommand"));
				editor.EmdProgram.SetCellText(1, 1, "12.5");
				editor.WriteProgram();
				Assert.False(editor.IsEdited);
				editor.SaveProgramAs(_root, "1.xml");
			}
			// Opened again (as after a restart), the shown editor keeps the saved rows unedited.
			using (var editor = new FormEmdProgramEditor(_project, _communicator, 1, _project.ProgramList.AxisCount))
			{
				editor.Show();
				Application.DoEvents();
				Assert.Equal(2, editor.EmdProgram.Rows.Count);
				Assert.False(editor.IsEdited);
			}

			// Save as writes the same rows to the file chosen.
			foreach (string folder in new[] { _project.JobProgramWorkspacePath, _root })
			{
				var read = new EmdProgram(1, _project.ProgramList.AxisCount);
				read.ReadProgram(folder, "1.xml");
				Assert.Equal(new[] { "LineEndPoint", "DispenseDot" }, read.Rows.Select(x => x.CommandCell.Text));
				Assert.Equal("12.500", read.Rows[1].Cells[0].Text);
			}
		}

		/// <summary>
		/// Teach position fills the current row's own cells (one per axis) with the controller's
		/// positions, as dragging them from the control panel does.
		/// </summary>
		[Fact]
		public void TeachPositionFillsTheRowsAxisCells()
		{
			ConnectAtRest(_communicator);
			try
			{
				_project.ProgramList.AddProgram(1, "job");
				using (var editor = new FormEmdProgramEditor(_project, _communicator, 1, _project.ProgramList.AxisCount))
				{
					editor.Show();
					Assert.True(editor.InsertRow("LineEndPoint"));
					var grid = (DataGridView)Member(editor, "metroGridProgram");
					grid.CurrentCell = grid[1, 0];
					Click(editor, "teachingAbsToolStripMenuItem_Click");

					int[] positions = new int[32];
					Assert.Equal(0, _communicator.GetPosition(out positions[0]));
					Assert.Equal(positions.Take(4).Select(x => (x / 1000.0).ToString("0.000")), editor.EmdProgram.Rows[0].Cells.Select(x => x.Text));
				}
			}
			finally
			{
				_communicator.StopCommunication();
			}
		}

		/// <summary>
		/// FormSearchText raises Next and Replace with the typed texts; FormTextEditor's handlers
		/// select the match and replace it in the program text.
		/// </summary>
		[Fact]
		public void TextEditorFindsAndReplacesThroughTheSearchDialog()
		{
			using (var editor = new FormTextEditor(_project, 252, true))
			using (var search = new FormSearchText(_project))
			{
				var text = (RichTextBox)Member(editor, "textBoxProgram");
				text.Text = "LD X1\nOUT Y1\nLD X1";
				search.Search_Next += (EventHandler<FormSearchText.TextSelectedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<FormSearchText.TextSelectedEventArgs>), editor, "Search_Next");
				search.Replace_Next += (EventHandler<FormSearchText.TextChangeEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<FormSearchText.TextChangeEventArgs>), editor, "Replace_Next");
				((TextBox)Member(search, "textBoxFind")).Text = "y1";
				((TextBox)Member(search, "textBoxReplace")).Text = "y5";

				Click(search, "buttonNext_Click");
				Assert.Equal("Y1", text.SelectedText);
				Click(search, "buttonReplace_Click");
				Assert.Equal("LD X1\nOUT Y5\nLD X1", text.Text);
			}
		}
	}
}
