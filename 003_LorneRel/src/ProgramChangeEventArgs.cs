using System;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// A program of the project that a window asks to open, save, refresh or close.
    /// </summary>
    public class ProgramChangeEventArgs : EventArgs
    {
        public int ProgramNo { get; }
        public McsProject McsProject { get; }
        public McsCommunicator McsCommunicator { get; }

        public ProgramChangeEventArgs(int programNo, McsProject mcsProject, McsCommunicator mcsCommunicator)
        {
            ProgramNo = programNo;
            McsProject = mcsProject;
            McsCommunicator = mcsCommunicator;
        }
    }

    /// <summary>
    /// A program of the project to be loaded from the file FilePath/FileName.
    /// </summary>
    public class ProgramOpenByFileEventArgs : EventArgs
    {
        public McsProject McsProject { get; }
        public int ProgramNo { get; }
        public string FilePath { get; }
        public string FileName { get; }

        public ProgramOpenByFileEventArgs(McsProject mcsProject, int programNo, string filePath, string fileName)
        {
            McsProject = mcsProject;
            ProgramNo = programNo;
            FilePath = filePath;
            FileName = fileName;
        }
    }
}
