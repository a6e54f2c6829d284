/*
 * Keeps a list of recently opened projects, each with a name, a folder and a minute-resolution
 * date. The list is stored as XML in Config\<assembly name>\ProjectHistory.xml under the current
 * directory. ReadHistory loads the file and keeps only entries whose .eproj file still exists.
 * AddHistory and RemoveHistory change the list in memory only, so WriteHistory must be called
 * afterwards to save it. The list is kept newest first and limited to twenty entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace ValmeVan
{
    public struct ProjectLog
    {
        public string name;
        public string date;
        public string path;
    }

    public class ProjectHistory
    {
        /// <summary>
        /// The format is fixed-width with the largest unit first, so comparing dates as strings
        /// orders them by time, which the sorts in AddHistory rely on.
        /// </summary>
        public static readonly string PROJ_DATE_FORMAT = "yyyy-MM-dd-HH-mm";

        private List<ProjectLog> _projectListHistory = new List<ProjectLog>();

        /// <summary>
        /// Upper bound on the number of entries AddHistory keeps.
        /// </summary>
        private readonly int MAX_SIZE = 20;
        private string _historyPath = Path.Combine(System.Environment.CurrentDirectory, "Config", Assembly.GetExecutingAssembly().GetName().Name);
        private string _historyFileName = "ProjectHistory.xml";

        /// <summary>
        /// Every element read or written is qualified with this namespace, so reading a file whose
        /// elements lack it yields no entries.
        /// </summary>
        protected XNamespace xNamespace = XNamespace.Get("http://www.vendor.example");

        public List<ProjectLog> ProjectHistoryList
        {
            get
            {
                // Returns a copy of the list, so callers cannot change the stored history through
                // it.
                return _projectListHistory.ToList();
            }
        }

        /// <summary>
        /// Returns false only when the file does not exist, and then the list is left unchanged; a
        /// load or path error is logged at level 2 and the method still returns true.
        /// </summary>
        public bool ReadHistory()
        {
            var resFileInfo = new FileInfo(Path.Combine(_historyPath, _historyFileName));
            bool bResult = true;

            try
            {
                if (resFileInfo.Exists)
                {
                    XDocument xDoc = XDocument.Load(Path.Combine(_historyPath, _historyFileName));
                    IEnumerable<ProjectLog> projectList = from data in xDoc.Descendants(xNamespace + "Project")
                                                          select new ProjectLog
                                                          {
                                                              name = data.Element(xNamespace + "name")?.Value,
                                                              path = data.Element(xNamespace + "path")?.Value,
                                                              date = data.Element(xNamespace + "date")?.Value
                                                          };

                    _projectListHistory = new List<ProjectLog>();
                    foreach (var project in projectList)
                    {
                        // Entries whose folder no longer holds name.eproj are dropped, so the next
                        // WriteHistory also removes them from the file.
                        if (new FileInfo(Path.Combine(project.path, project.name + ".eproj")).Exists)
                        {
                            _projectListHistory.Add(project);
                        }
                    }
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("ProjectHistory", ex.Message, 2);
            }
            return bResult;
        }

        /// <summary>
        /// Replaces the whole file with the current list, creating the folder first; exceptions
        /// from saving reach the caller.
        /// </summary>
        public void WriteHistory()
        {
            var historyDir = new DirectoryInfo(_historyPath);
            if (!historyDir.Exists)
                historyDir.Create();

            XDocument xDoc = new XDocument();
            XElement xParent = new XElement(xNamespace + "ProjectHistory");

            IEnumerable<XElement> projects = from history in _projectListHistory
                                             select new XElement(xNamespace + "Project",
                                                 new XElement(xNamespace + "name", history.name),
                                                 new XElement(xNamespace + "path", history.path),
                                                 new XElement(xNamespace + "date", history.date));
            xParent.Add(projects);
            xDoc.Add(xParent);
            xDoc.Save(Path.Combine(_historyPath, _historyFileName));
        }

        /// <summary>
        /// Records a project as just opened. Any entry with the same name and path is removed
        /// first, so reopening a project moves it to the top instead of adding a duplicate.
        /// </summary>
        public void AddHistory(string projName, string projPath)
        {
            ProjectLog projectLog;
            projectLog.date = DateTime.Now.ToString(PROJ_DATE_FORMAT);
            projectLog.name = projName;
            projectLog.path = projPath;

            // List access linq query (Not IEnumerable, need ToList or ToArray)
            List<ProjectLog> projectList = _projectListHistory.Where((projLog) => (projLog.name.Equals(projName) && projLog.path.Equals(projPath)) == false).ToList();

            // The limit is checked against the count before the duplicate was removed. For
            // example, with 20 entries the 19 newest remaining ones are kept, and the new entry
            // makes 20.
            if (_projectListHistory.Count >= MAX_SIZE)
            {
                var orderProjectLogList = projectList.OrderByDescending((projLog) => { return projLog.date; }).Take(MAX_SIZE - 1);
                _projectListHistory = orderProjectLogList.ToList();
            }
            else
            {
                _projectListHistory = projectList;
            }

            // Put first, so the stable sort keeps it ahead of entries dated the same minute.
            _projectListHistory.Insert(0, projectLog);

            // The final sort by date string puts the newest entry first.
            _projectListHistory = _projectListHistory.OrderByDescending((projLog) => { return projLog.date; }).ToList();
        }

        /// <summary>
        /// Removes the entry of the project (the recent list's Delete); WriteHistory stores the change.
        /// </summary>
        public void RemoveHistory(string projName, string projPath)
        {
            _projectListHistory.RemoveAll((projLog) => projLog.name.Equals(projName) && projLog.path.Equals(projPath));
        }
    }
}
