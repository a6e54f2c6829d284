/*
 * Keeps a channel view in step with the program selected by ProgNo. Setting ProgNo points a
 * FileSystemWatcher at that program's file and reloads the program text. Each later write to a
 * file whose name parses to the current number reloads the text again. Text pushes its lines to
 * the view only when the value changes, and Line reads the channel's current FileStep from
 * McsCommunicator for UpdateGui.
 */
using MelveNor;
using System;
using System.ComponentModel;
using System.IO;

namespace LorneRel
{
    public class McsChannelProgramPresenter : INotifyPropertyChanged
    {
        public int ProgNo
        {
            get { return _progNo; }
            set
            {
                if (_progNo != value)
                {
                    _progNo = value;
                    OnProgramNumberChanged();
                }
            }
        }
        public int Line
        {
            get
            {
                return McsCommunicator.Channel[ChannelProgramView.ChannelNo]?.FileStep ?? 0;
            }
        }
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // The comparison skips redundant view updates; since _text starts empty, setting
                // an empty string causes no update.
                if (!_text.Equals(value))
                {
                    _text = value;
                    ChannelProgramView.UpdateProgramGui(this.Text?.Split('\n'));
                }
            }
        }
        public string _text = string.Empty;
        public int _progNo = -1;

        protected McsCommunicator McsCommunicator;
        protected IMcsChannelProgramView ChannelProgramView;
        protected string FilePath;
        protected McsProgramList ProgramList;
        protected FileSystemWatcher FileSystemWatcher = new FileSystemWatcher();

        public McsChannelProgramPresenter(McsCommunicator communicator, IMcsChannelProgramView channelProgramView, McsProgramList programList, string filePath)
        {
            McsCommunicator = communicator;
            ChannelProgramView = channelProgramView;
            ProgramList = programList;
            // Each pair of backslashes collapses to a single backslash.
            FilePath = filePath.Replace("\\\\", "\\");

            InitFileWatcher();
            // Runs while ProgNo is still -1, so the filter is set only if the program list
            // resolves that number.
            UpdateFileWatcher();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void InitFileWatcher()
        {
            if (Directory.Exists(FilePath) == false)
            {
                Directory.CreateDirectory(FilePath);
            }

            FileSystemWatcher.Path = FilePath;
            // Only last-write changes raise Changed; creation, rename and deletion are not
            // watched.
            FileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
            FileSystemWatcher.EnableRaisingEvents = true;
            FileSystemWatcher.Changed += new FileSystemEventHandler(ProgramFile_Written);
        }

        /// <summary>
        /// The new watcher starts without the program filter until UpdateFileWatcher sets it again.
        /// filePath is used as given, without the backslash collapsing done in the constructor.
        /// </summary>
        public void UpdateFilePath(string filePath)
        {
            FileSystemWatcher.Dispose();
            FilePath = filePath;
            FileSystemWatcher = new FileSystemWatcher();
            InitFileWatcher();
        }

        public void UpdateFileWatcher()
        {
            McsProgram program = null;
            if (ProgramList.GetProgram(_progNo, ref program))
            {
                FileSystemWatcher.Filter = program.FileName;
            }
        }

        public void UpdateGui()
        {
            ChannelProgramView.UpdateProgramListBoxLine(this.Line);
        }

        protected void UpdateProgramText()
        {
            McsProgram program = null;
            if (ProgramList.GetProgram(_progNo, ref program))
            {
                // Job programs are reread from JobWorkspacePath and all others from
                // McWorkspacePath, so the text reflects the file's current contents.
                if (ProgramList.ProgramType == McsProgramType.Job)
                {
                    program.ReadProgram(ProgramList.JobWorkspacePath, program.FileName, false);
                }
                else
                {
                    program.ReadProgram(ProgramList.McWorkspacePath, program.FileName, false);
                }

                this.Text = program.GetProgram();
            }
            else
            {
                // For ProgNo 5 the view shows "Program5 was not found in project".
                this.Text = "Program" + _progNo + " was not found in project";
            }
        }

        protected void OnProgramNumberChanged()
        {
            UpdateFileWatcher();
            UpdateProgramText();
        }

        private void ProgramFile_Written(object sender, FileSystemEventArgs e)
        {
            // "12.prg" gives 12; names that are not a number are ignored. Changed events arrive on
            // a thread-pool thread unless a SynchronizingObject is set, so the reload and the view
            // update run there.
            string strFileName = Path.GetFileNameWithoutExtension(e.Name);
            int progNo = 0;
            if (int.TryParse(strFileName, out progNo))
            {
                if (progNo == _progNo)
                {
                    UpdateProgramText();
                }
            }
        }
    }
}
