using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MelveNor;

namespace LorneRel
{
    /// <summary>
    /// Captures a motion profile of one axis and draws it: each sample holds the command position
    /// (d[0]), the actual position (d[1]) and the chosen output (d[2]).
    /// </summary>
    public class McsProfilePresenter : IDisposable
    {
        /// <summary>
        /// One choice of the output combo: the profile command sent to the controller and its name.
        /// </summary>
        public class ProfileOutput
        {
            public McsProfileStateCommand Command { get; }
            public string Name { get; }

            public ProfileOutput(McsProfileStateCommand command, string name)
            {
                Command = command;
                Name = name;
            }
        }

        protected McsCommunicator McsCommunicator;
        protected IMcsProfileView ProfileView;
        protected int AxisCount = -1;

        /// <summary>
        /// The samples of the last capture or of the last CSV opened.
        /// </summary>
        public int[][] ProfileData { get; protected set; } = new int[0][];

        public List<ProfileOutput> Outputs { get; } = new List<ProfileOutput>
        {
            new ProfileOutput(McsProfileStateCommand.HwCommandVelocity, "HW command velocity"),
            new ProfileOutput(McsProfileStateCommand.CommandVelocity, "Command velocity"),
            new ProfileOutput(McsProfileStateCommand.ActVelocity, "Actual velocity"),
            new ProfileOutput(McsProfileStateCommand.CommandRpm, "Command rpm"),
            new ProfileOutput(McsProfileStateCommand.ActualRpm, "Actual rpm"),
            new ProfileOutput(McsProfileStateCommand.ErrorPulse, "Error pulse"),
        };

        /// <summary>
        /// Called before the view has its controls, so it only keeps the references.
        /// </summary>
        public McsProfilePresenter(McsCommunicator communicator, IMcsProfileView profileView)
        {
            McsCommunicator = communicator;
            ProfileView = profileView;
            McsCommunicator.ProfileCompleted += McsCommunicator_ProfileCompleted;
        }

        public void InitView()
        {
            ProfileView.InitOutputItems(Outputs, nameof(ProfileOutput.Name));
            UpdateAxisItems();
        }

        /// <summary>
        /// Runs on the UI thread: the axis list follows the controller's axis count, the progress
        /// bar the samples read so far.
        /// </summary>
        public void Update()
        {
            UpdateAxisItems();

            int progress = McsCommunicator.CurrentProfileIndex * 100 / McsCommunicator.ProfileMessageCount;
            ProfileView.UpdateProgress(Math.Max(0, Math.Min(100, progress)));
            ProfileView.UpdateStatusText($"{ProfileView.Status} ({McsCommunicator.CurrentProfileIndex}/{McsCommunicator.ProfileMessageCount})");
        }

        public void StartProfile(int axis, int samplingTime, int output)
        {
            int result = McsCommunicator.StartProfile(axis, samplingTime, output);
            if (result != 0)
                throw new Exception(string.Format(ExtraString.ComError, result));
        }

        public void StopProfile()
        {
            int result = McsCommunicator.StopProfile();
            if (result != 0)
                throw new Exception(string.Format(ExtraString.ComError, result));
        }

        /// <summary>
        /// Series 0 is the command position, 1 the actual position (each only when shown), 2 the
        /// output.
        /// </summary>
        public void DrawGraph()
        {
            int[][] data = ProfileData;
            ProfileView.UpdateGraph(0, ProfileView.DisplayCmdPos ? data.Select(d => d[0]).ToArray() : new int[0]);
            ProfileView.UpdateGraph(1, ProfileView.DisplayActPos ? data.Select(d => d[1]).ToArray() : new int[0]);
            ProfileView.UpdateGraph(2, data.Select(d => d[2]).ToArray());
        }

        /// <summary>
        /// One line per sample: command position, actual position, output.
        /// </summary>
        public void WriteCsv(string directory, string fileName)
        {
            File.WriteAllLines(Path.Combine(directory, fileName), ProfileData.Select(d => $"{d[0]},{d[1]},{d[2]}"));
        }

        public void ReadCsv(string directory, string fileName)
        {
            ProfileData = File.ReadAllLines(Path.Combine(directory, fileName))
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split(',').Select(int.Parse).ToArray())
                .ToArray();
            ProfileView.ResetZoom();
            DrawGraph();
        }

        public void Dispose()
        {
            McsCommunicator.ProfileCompleted -= McsCommunicator_ProfileCompleted;
        }

        protected void UpdateAxisItems()
        {
            if (AxisCount != McsCommunicator.EnabledAxisCount)
            {
                AxisCount = McsCommunicator.EnabledAxisCount;
                ProfileView.InitAxisItems(Enumerable.Range(0, AxisCount).ToList());
            }
        }

        /// <summary>
        /// Raised on the communication thread; the view marshals the drawing itself.
        /// </summary>
        private void McsCommunicator_ProfileCompleted(object sender, McsCommunicator.ProfileCompleteEventArgs e)
        {
            ProfileData = e.ProfileData;
            ProfileView.ResetZoom();
            DrawGraph();
            ProfileView.FlickerGraph();
        }
    }
}
