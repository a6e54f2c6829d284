namespace LorneRel
{
    /// <summary>
    /// Version of the program configuration folder, read from its ProgramVersion.xml
    /// (&lt;ProgramVersion&gt;&lt;Version&gt;1.0.0&lt;/Version&gt;&lt;/ProgramVersion&gt;) the way
    /// McsParameterVersion reads ParameterVersion.xml.
    /// </summary>
    public class McsProgramVersion : McsParameterVersion
    {
        /// <summary>
        /// Reads the first element named Version in the file; a missing or unreadable file leaves
        /// Version null.
        /// </summary>
        public void ReadProgramVersion(string filePath, string fileName)
        {
            ReadParameterVersion(filePath, fileName);
        }
    }
}
