using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    /// <summary>
    /// Log history: the program's logs (LorneRel and MelveNor loggers) and the controller link's
    /// communication logs of the open project, newest first, for the chosen days.
    /// </summary>
    public partial class FormLog : DockContent
    {
        protected McsProject McsProject;

        public FormLog(McsProject mcsProject)
        {
            InitializeComponent();
            McsProject = mcsProject;
            dateTimePickerStart.Value = DateTime.Today.AddDays(-7);
            dateTimePickerEnd.Value = DateTime.Today;
            ReadLogs();
        }

        /// <summary>
        /// Reads every log of the chosen days into the grid.
        /// </summary>
        public void ReadLogs()
        {
            DateTime start = dateTimePickerStart.Value.Date;
            DateTime end = dateTimePickerEnd.Value.Date;
            string[] managerDirs = { Logger.DirectoryPath, MelveNor.Logger.DirectoryPath };

            McsLogReader reader = new McsLogReader(managerDirs.Select(x => new McsLogReader.LogDirectorInfo() { fullName = x, logType = McsLogReader.LogType.Manager }).ToArray());
            List<McsLogItem> logs = reader.ReadLogs(start, end, McsLogReader.LogType.Manager).ToList();

            // The link writes one folder per session under the device's log folder, beside the
            // loggers' own folders, which are not communication logs.
            if (McsProject != null && McsProject.IsOpen)
            {
                DirectoryInfo logDir = new DirectoryInfo(McsProject.ProjectWizard.Devices[McsProject.DeviceName].LogPath);
                if (logDir.Exists)
                {
                    foreach (DirectoryInfo dir in logDir.GetDirectories().Where(d => !managerDirs.Any(m => Path.GetFullPath(m).TrimEnd(Path.DirectorySeparatorChar) == d.FullName.TrimEnd(Path.DirectorySeparatorChar))))
                    {
                        foreach (FileInfo file in dir.GetFiles("*.log"))
                        {
                            if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file.Name), "yyyyMMdd", null, DateTimeStyles.None, out DateTime logDay) && logDay >= start && logDay <= end)
                            {
                                logs.AddRange(reader.ReadCommunicationLog(dir.FullName, file.Name));
                            }
                        }
                    }
                }
            }

            logs.Sort();
            logs.Reverse();
            dataGridViewLog.DataSource = logs;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ReadLogs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
