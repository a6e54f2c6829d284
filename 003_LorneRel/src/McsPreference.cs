using System;
using System.IO;
using System.Xml.Linq;

namespace LorneRel
{
    /// <summary>
    /// User preferences of the program (language and admin mode), kept in one XML file:
    /// &lt;Preference&gt;&lt;Language&gt;en-US&lt;/Language&gt;&lt;Admin&gt;false&lt;/Admin&gt;&lt;/Preference&gt;.
    /// One instance serves the whole program.
    /// </summary>
    public class McsPreference
    {
        private static McsPreference _mcsPreference = new McsPreference();

        /// <summary>
        /// Culture name of the UI, "ko-KR" or "en-US".
        /// </summary>
        public string Language { get; set; } = "en-US";

        /// <summary>
        /// Admin mode shows the memory explorers and allows 1 ms profile sampling.
        /// </summary>
        public bool Admin { get; private set; } = false;

        private McsPreference()
        {
        }

        public static McsPreference GetMcsPreference()
        {
            return _mcsPreference;
        }

        /// <summary>
        /// Reads dir/fileName. A missing element keeps the current value.
        /// </summary>
        public void ReadXml(string dir, string fileName)
        {
            XElement root = XElement.Load(Path.Combine(dir, fileName));

            string language = root.Element("Language")?.Value;
            if (!string.IsNullOrEmpty(language))
            {
                Language = language;
            }
            if (bool.TryParse(root.Element("Admin")?.Value, out bool admin))
            {
                Admin = admin;
            }
        }

        /// <summary>
        /// Writes dir/fileName, creating dir when it does not exist.
        /// </summary>
        public void WriteXml(string dir, string fileName)
        {
            Directory.CreateDirectory(dir);
            new XElement("Preference",
                new XElement("Language", Language),
                new XElement("Admin", Admin)).Save(Path.Combine(dir, fileName));
        }
    }
}
