using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace LorneRel
{
    /// <summary>
    /// Version of a parameter configuration folder, read from its ParameterVersion.xml
    /// (&lt;ParameterVersion&gt;&lt;Version&gt;1.0.0&lt;/Version&gt;&lt;/ParameterVersion&gt;).
    /// </summary>
    public class McsParameterVersion
    {
        /// <summary>
        /// Null when the file is missing or has no Version element.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Reads the first element named Version in the file; a missing or unreadable file leaves
        /// Version null.
        /// </summary>
        public void ReadParameterVersion(string filePath, string fileName)
        {
            Version = null;
            try
            {
                string fullName = Path.Combine(filePath, fileName);
                if (File.Exists(fullName))
                {
                    Version = XDocument.Load(fullName).Descendants().FirstOrDefault(x => x.Name.LocalName == "Version")?.Value.Trim();
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsParameterVersion.ReadParameterVersion", e.Message, (uint)LogLevel.WARNING);
            }
        }
    }
}
