using System;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    /// <summary>
    /// A program editor window (text, EMD job or ladder) as FormManager and FormMain drive it.
    /// </summary>
    public interface EditorWindow : IDisposable
    {
        int ProgramNo { get; set; }
        bool IsEdited { get; set; }
        bool IsMonitoring { get; }
        string ProgComment { get; set; }
        bool IsDisposed { get; }
        bool Disposing { get; }
        DockState DockState { get; }

        void Close();
        void Show(DockPanel panel, DockState dockState);
        void OpenProgramFromFile(string filePath, string fileName);
        void WriteProgram();
        void RefreshData();
        void Undo();
        void Redo();
    }
}
