using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace LorneRel
{
    /// <summary>
    /// The manuals offered in the Help menu, read from ManualList.xml in the config folder:
    /// &lt;ManualList&gt;&lt;Manual FileName="..." Title="..." /&gt;&lt;/ManualList&gt;. The files lie in
    /// Manual/McsManager.
    /// </summary>
    public class McsManualList
    {
        /// <summary>
        /// One manual: its file under Manual/McsManager and the menu text.
        /// </summary>
        public class McsManualItem
        {
            public string FileName { get; set; }
            public string Title { get; set; }
        }

        public string ConfigPath { get; }
        public string FileName { get; } = "ManualList.xml";

        public List<McsManualItem> McsManualItems { get; } = new List<McsManualItem>();

        public McsManualList(string configPath)
        {
            ConfigPath = configPath;
        }

        /// <summary>
        /// Replaces the items with those of the list file. Throws when the file can't be read.
        /// </summary>
        public void LoadFile()
        {
            XElement root = XElement.Load(Path.Combine(ConfigPath, FileName));

            McsManualItems.Clear();
            foreach (XElement manual in root.Elements("Manual"))
            {
                McsManualItems.Add(new McsManualItem()
                {
                    FileName = (string)manual.Attribute("FileName"),
                    Title = (string)manual.Attribute("Title")
                });
            }
        }
    }
}
