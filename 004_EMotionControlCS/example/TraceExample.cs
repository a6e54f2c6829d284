// Example of the controls library: a form with an EMotionGraphEx in track mode that traces a few
// points, the way the position track graph does, on the first of two tabs that can be dragged out.
// How to build and run it: ../README.md.
// With a file name as argument it saves the graph as PNG and exits.
using System;
using System.Drawing;
using System.Windows.Forms;
using EMotionControlCS;

static class TraceExample
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form { Text = "EMotionGraphEx trace", ClientSize = new Size(500, 300) };
        EMotionGraphEx graph = new EMotionGraphEx { Dock = DockStyle.Fill };
        // Two tabs made from forms' controls; drag one out of the window and it floats as its form.
        Label note = new Label { Text = "Drag a tab out of the window.", Dock = DockStyle.Fill };
        EMotionDragDropTabControl tabs = new EMotionDragDropTabControl { Dock = DockStyle.Fill };
        tabs.TabPages.Add(new EMotionDragDropTabPage(new EMotionDragDropTabForm { Text = "Trace", Controls = { graph } }));
        tabs.TabPages.Add(new EMotionDragDropTabPage(new EMotionDragDropTabForm { Text = "Note", Controls = { note } }));
        form.Controls.Add(tabs);
        graph.AddGraph(0, Color.Yellow);
        graph.TrackMode = true;

        form.Shown += (sender, e) =>
        {
            // X 0..1000 and Y 0..100 are the default ranges.
            graph.Init(true);
            graph.SetDefaultData(0, 0, 10);
            int[,] points = { { 200, 60 }, { 400, 20 }, { 600, 80 }, { 800, 40 }, { 1000, 90 } };
            for (int i = 0; i < points.GetLength(0); i++)
                graph.SetTrace(0, points[i, 0], points[i, 1]);

            if (args.Length > 0)
            {
                using (Bitmap bitmap = new Bitmap(graph.Width, graph.Height))
                {
                    graph.DrawToBitmap(bitmap, graph.ClientRectangle);
                    bitmap.Save(args[0]);
                }
                form.Close();
            }
        };
        Application.Run(form);
    }
}
