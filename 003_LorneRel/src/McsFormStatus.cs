using System.IO;
using System.Xml.Linq;

namespace LorneRel
{
    /// <summary>
    /// Settings of the windows that keep them (e.g. the position graph), one element per window in
    /// &lt;Workspace&gt;/Windows/WindowStatus.xml.
    /// </summary>
    public class McsFormStatus
    {
        public string FileName { get; } = "WindowStatus.xml";

        protected XElement Root = new XElement("Windows");

        /// <summary>
        /// Returns the element of the window, adding an empty one when it is missing.
        /// </summary>
        public XElement GetWindowElement(string windowName)
        {
            XElement windowElement = Root.Element(windowName);
            if (windowElement == null)
            {
                windowElement = new XElement(windowName);
                Root.Add(windowElement);
            }
            return windowElement;
        }

        public void WriteWindowsInfo(string dir)
        {
            Directory.CreateDirectory(dir);
            Root.Save(Path.Combine(dir, FileName));
        }

        /// <summary>
        /// Starts from no settings, then loads the file. Throws when the file can't be read.
        /// </summary>
        public void ReadWindowsInfo(string dir)
        {
            Root = new XElement("Windows");
            Root = XElement.Load(Path.Combine(dir, FileName));
        }
    }
}
