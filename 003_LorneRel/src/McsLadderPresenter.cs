using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// Joins one PLC program's ladder window (FormLadder) to the ladder server of the project. The
    /// ladder itself is drawn by the external ladder IDE, which the server serves with the program
    /// file and the points; the presenter starts that IDE, places its window inside FormLadder and
    /// reads the edit and monitoring state the IDE reports through the server. Where the IDE is not
    /// installed, showing the ladder does nothing but log it.
    /// </summary>
    public class McsLadderPresenter
    {
        protected McsLadderServer LadderServer;
        protected McsProject McsProject;

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr child, IntPtr newParent);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr handle, int x, int y, int width, int height, bool repaint);

        public int ProgNo { get; }

        /// <summary>
        /// Name of the PLC program (its file name without extension), as the server lists it.
        /// </summary>
        public string ProgName
        {
            get
            {
                var plc = LadderServer?.Plcs?.FirstOrDefault(x => x.FileNumber == ProgNo);
                return plc?.FileName ?? McsProject.ProgramList[ProgNo]?.Comment ?? ProgNo.ToString();
            }
        }

        public bool IsEdited
        {
            get
            {
                bool edited = false;
                return LadderServer != null && LadderServer.Edited.TryGetValue(ProgNo, out edited) && edited;
            }
            set
            {
                if (LadderServer != null)
                {
                    LadderServer.Edited[ProgNo] = value;
                }
            }
        }

        public bool IsMonitoring
        {
            get
            {
                bool monitoring = false;
                return LadderServer != null && LadderServer.IsMontioring.TryGetValue(ProgNo, out monitoring) && monitoring;
            }
        }

        public string Title
        {
            get { return ProgName + " plc" + (IsEdited ? "*" : string.Empty); }
        }

        public McsLadderPresenter(int progNo, McsLadderServer ladderServer, McsProject mcsProject)
        {
            ProgNo = progNo;
            LadderServer = ladderServer;
            McsProject = mcsProject;
        }

        /// <summary>
        /// Starts the ladder IDE for this program unless it runs already, and puts its window into
        /// the given one at the given size.
        /// </summary>
        public void ShowLadder(IntPtr handle, int width, int height)
        {
            if (LadderServer == null || !File.Exists(LadderServer.LadderIdePath))
            {
                Logger.WriteLog(nameof(McsLadderPresenter) + "." + nameof(ShowLadder),
                    "Ladder IDE is not installed (" + (LadderServer?.LadderIdePath ?? "no ladder server") + "), ladder of " + ProgName + " is not shown", (uint)LogLevel.WARNING);
                return;
            }
            try
            {
                if (LadderServer.LadderIdeProcess == null || LadderServer.LadderIdeProcess.HasExited)
                {
                    LadderServer.LadderIdeProcess = Process.Start(LadderServer.LadderIdePath, ProgNo.ToString());
                    LadderServer.LadderIdeProcess.WaitForInputIdle(10000);
                }
                SetParent(LadderServer.LadderIdeProcess.MainWindowHandle, handle);
                ResizeLadder(width, height);
            }
            catch (Exception ex)
            {
                Logger.WriteLog(nameof(McsLadderPresenter) + "." + nameof(ShowLadder), ex.Message, (uint)LogLevel.ERROR);
            }
        }

        public void ResizeLadder(int width, int height)
        {
            if (LadderServer?.LadderIdeProcess != null && !LadderServer.LadderIdeProcess.HasExited)
            {
                MoveWindow(LadderServer.LadderIdeProcess.MainWindowHandle, 0, 0, width, height, true);
            }
        }

        public void CloseLadder()
        {
            if (LadderServer?.LadderIdeProcess != null && !LadderServer.LadderIdeProcess.HasExited)
            {
                LadderServer.LadderIdeProcess.CloseMainWindow();
            }
            if (LadderServer != null)
            {
                LadderServer.LadderIdeProcess = null;
            }
        }

        /// <summary>
        /// Saves the text the IDE last reported for this program as the project's PLC file
        /// (NAME.txt, upper case as the server names it) and clears the edited mark.
        /// </summary>
        public void WriteProgramToProject()
        {
            string data = null;
            if (LadderServer == null || !LadderServer.FileData.TryGetValue(ProgNo, out data))
            {
                return;
            }
            File.WriteAllText(Path.Combine(McsProject.PlcProgramWorkspacePath, ProgName.ToUpper() + ".txt"), data);
            IsEdited = false;
        }
    }
}
