using System;

namespace LorneRel.Controls
{
    /// <summary>
    /// Represents an Mcs Project event
    /// </summary>
    public class McsProjectEventArgs : EventArgs
    {
        /// <summary>
        /// Project name that created or opened
        /// </summary>
        public string ProjectName { get; }

        /// <summary>
        /// Project path that created or opened
        /// </summary>
        public string ProjectPath { get; }

        /// <summary>
        /// Both values are stored exactly as passed; null or empty strings are not rejected.
        /// </summary>
        public McsProjectEventArgs(string projName, string projPath)
        {
            ProjectName = projName;
            ProjectPath = projPath;
        }
    }
}
