/*
 * A WinForms user control that lists recent projects in a tree under three group rows (Today,
 * Yesterday, Previous) beside open, create and delete tiles, and reports each action through its
 * own events. ProjTreeModel feeds the tree: its top level is the three fixed group objects, and
 * each group's rows are rebuilt from ProjHistoryList on every request, placed by the calendar day
 * of their parsed date. Deleting a row raises the control's delete event first, then removes
 * matching entries from the list and tells the tree through NodesRemoved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ValmeVan;
using MetroFramework;
using MetroFramework.Controls;

namespace LorneRel.Controls
{
    public class McsSelectProjectControl : UserControl
    {
        private ProjectHistory _projectHistory = null;
        private ProjTreeModel _treeModel = new ProjTreeModel();
        private Font _treeRowItemFont = new Font("Arial", 10, FontStyle.Bold);

        private IContainer components = null;
        private TableLayoutPanel panelMain;
        private Label labelOpenRecent;
        private Label labelGetStarted;
        private TableLayoutPanel panelButtons;
        private MetroTile buttonDelete;
        private MetroTile buttonCreateProject;
        private MetroTile buttonOpenProject;
        private TreeViewAdv treeRecentProj;
        private NodeTextBox treeTextName;
        private NodeTextBox treeTextBoxDate;
        private NodeTextBox treeTextBoxPath;
        private TreeColumn treeColumnName;
        private TreeColumn treeColumnDate;
        private TreeColumn treeColumnPath;

        public event EventHandler OpenProject_Click;
        public event EventHandler CreateProject_Click;
        public event EventHandler<McsProjectEventArgs> DeleteProject_Click;
        public event EventHandler<McsProjectEventArgs> RecentProject_DoublcClick;
        /// <summary>
        /// Name and path of the last project acted on; empty until a delete or double-click, and
        /// filled in before the matching event is raised.
        /// </summary>
        public string ProjectName { get; private set;} = string.Empty;
        public string ProjectPath { get; private set; } = string.Empty;

        public McsSelectProjectControl(ProjectHistory projectHistory)
        {
            // Must run first so the tree and name column exist; the list is given to the model
            // before the model is given to the tree, so the tree's first read finds it.
            InitializeComponent();

            _projectHistory = projectHistory;
            _treeModel.ProjHistoryList = _projectHistory.ProjectHistoryList;
            treeTextName.DrawText += DrawTreeNameColumn;
            treeRecentProj.Model = _treeModel;
        }


        private void buttonOpenProject_Click(object sender, EventArgs e)
        {
            OpenProject_Click?.Invoke(this, e);
        }

        private void buttonCreateProject_Click(object sender, EventArgs e)
        {
            CreateProject_Click?.Invoke(this, e);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // No selection gives null here, which the check below treats as nothing selected.
            ProjHistoryItem selectedItem = treeRecentProj.SelectedNode?.Tag as ProjHistoryItem;

            // Group rows are ProjHistoryItem too, so the leaf test is what keeps a group row from
            // being deleted.
            if (selectedItem == null || !_treeModel.IsLeaf(_treeModel.GetPath(selectedItem)))
            {
                MessageBox.Show("Project is not selecte \n Select project to be deleted", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ProjectName = selectedItem.Name;
            ProjectPath = selectedItem.Path;
            // Raised before the model removes the entries, so handlers still see the project in
            // the list.
            DeleteProject_Click?.Invoke(this, new McsProjectEventArgs(ProjectName, ProjectPath));
            _treeModel.DeleteNode(selectedItem);
        }

        private void treeRecentProj_DoubleClick(object sender, EventArgs e)
        {
            ProjHistoryItem selectedItem = treeRecentProj.SelectedNode?.Tag as ProjHistoryItem;
            if (selectedItem != null && _treeModel.IsLeaf(_treeModel.GetPath(selectedItem)))
            {
                ProjectName = selectedItem.Name;
                ProjectPath = selectedItem.Path;
                RecentProject_DoublcClick?.Invoke(this, new McsProjectEventArgs(ProjectName, ProjectPath));
            }
        }

        /// <summary>
        /// Project rows get the bold 10-point Arial font; group rows keep the column's own Tahoma
        /// font.
        /// </summary>
        private void DrawTreeNameColumn(object sender, DrawEventArgs e)
        {
            if (!(e.Node.Tag is ProjHistoryRoot))
            {
                e.Font = _treeRowItemFont;
            }
        }

        /// <summary>
        /// Expands every top-level group so its projects show without a click.
        /// </summary>
        private void McsSelectProjectControl_Load(object sender, EventArgs e)
        {
            foreach (TreeNodeAdv expandNode in treeRecentProj.Root.Children)
            {
                expandNode.Expand();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The model is left null here and set in the constructor; texts and positions come from
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(McsSelectProjectControl));
            panelMain = new TableLayoutPanel();
            treeRecentProj = new TreeViewAdv();
            treeColumnName = new TreeColumn();
            treeColumnDate = new TreeColumn();
            treeColumnPath = new TreeColumn();
            treeTextName = new NodeTextBox();
            treeTextBoxDate = new NodeTextBox();
            treeTextBoxPath = new NodeTextBox();
            panelButtons = new TableLayoutPanel();
            buttonDelete = new MetroTile();
            buttonCreateProject = new MetroTile();
            buttonOpenProject = new MetroTile();
            labelGetStarted = new Label();
            labelOpenRecent = new Label();
            panelMain.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // panelMain
            // 
            resources.ApplyResources(panelMain, "panelMain");
            panelMain.Controls.Add(treeRecentProj, 0, 1);
            panelMain.Controls.Add(panelButtons, 1, 1);
            panelMain.Controls.Add(labelGetStarted, 1, 0);
            panelMain.Controls.Add(labelOpenRecent, 0, 0);
            panelMain.Name = "panelMain";
            // 
            // treeRecentProj
            // 
            resources.ApplyResources(treeRecentProj, "treeRecentProj");
            treeRecentProj.AutoRowHeight = true;
            treeRecentProj.BackColor = SystemColors.Window;
            treeRecentProj.Columns.Add(treeColumnName);
            treeRecentProj.Columns.Add(treeColumnDate);
            treeRecentProj.Columns.Add(treeColumnPath);
            treeRecentProj.Cursor = Cursors.Default;
            treeRecentProj.DefaultToolTipProvider = null;
            treeRecentProj.DragDropMarkColor = Color.Black;
            treeRecentProj.DrawHeaderCustomStyle = false;
            treeRecentProj.FullRowSelect = true;
            treeRecentProj.GridLineStyle = GridLineStyle.HorizontalAndVertical;
            treeRecentProj.HeaderBackColor = SystemColors.Control;
            treeRecentProj.InActiveRowColor = SystemColors.InactiveBorder;
            treeRecentProj.LineColor = SystemColors.ControlDark;
            treeRecentProj.Model = null;
            treeRecentProj.Name = "treeRecentProj";
            treeRecentProj.NodeControls.Add(treeTextName);
            treeRecentProj.NodeControls.Add(treeTextBoxDate);
            treeRecentProj.NodeControls.Add(treeTextBoxPath);
            treeRecentProj.SelectedNode = null;
            treeRecentProj.UseColumns = true;
            treeRecentProj.VerticalGridColor = SystemColors.InactiveBorder;
            treeRecentProj.DoubleClick += new EventHandler(treeRecentProj_DoubleClick);
            // 
            // treeColumnName
            // 
            treeColumnName.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(treeColumnName, "treeColumnName");
            treeColumnName.SortOrder = SortOrder.None;
            // 
            // treeColumnDate
            // 
            treeColumnDate.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(treeColumnDate, "treeColumnDate");
            treeColumnDate.SortOrder = SortOrder.None;
            // 
            // treeColumnPath
            // 
            treeColumnPath.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(treeColumnPath, "treeColumnPath");
            treeColumnPath.SortOrder = SortOrder.None;
            // 
            // treeTextName
            // 
            treeTextName.DataPropertyName = "Name";
            treeTextName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            treeTextName.IncrementalSearchEnabled = true;
            treeTextName.LeftMargin = 3;
            treeTextName.ParentColumn = treeColumnName;
            treeTextName.UseCompatibleTextRendering = true;
            // 
            // treeTextBoxDate
            // 
            treeTextBoxDate.DataPropertyName = "Date";
            treeTextBoxDate.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeTextBoxDate.IncrementalSearchEnabled = true;
            treeTextBoxDate.LeftMargin = 3;
            treeTextBoxDate.ParentColumn = treeColumnDate;
            // 
            // treeTextBoxPath
            // 
            treeTextBoxPath.DataPropertyName = "Path";
            treeTextBoxPath.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeTextBoxPath.IncrementalSearchEnabled = true;
            treeTextBoxPath.LeftMargin = 3;
            treeTextBoxPath.ParentColumn = treeColumnPath;
            // 
            // panelButtons
            // 
            resources.ApplyResources(panelButtons, "panelButtons");
            panelButtons.Controls.Add(buttonDelete, 0, 2);
            panelButtons.Controls.Add(buttonCreateProject, 0, 1);
            panelButtons.Controls.Add(buttonOpenProject, 0, 0);
            panelButtons.Name = "panelButtons";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(buttonDelete, "buttonDelete");
            buttonDelete.ActiveControl = null;
            buttonDelete.BackColor = Color.Gainsboro;
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Style = MetroColorStyle.Purple;
            buttonDelete.TileTextFontSize = MetroTileTextSize.Tall;
            buttonDelete.TileTextFontWeight = MetroTileTextWeight.Bold;
            buttonDelete.UseSelectable = true;
            buttonDelete.UseStyleColors = true;
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            // 
            // buttonCreateProject
            // 
            resources.ApplyResources(buttonCreateProject, "buttonCreateProject");
            buttonCreateProject.ActiveControl = null;
            buttonCreateProject.BackColor = Color.Gainsboro;
            buttonCreateProject.Name = "buttonCreateProject";
            buttonCreateProject.Style = MetroColorStyle.Green;
            buttonCreateProject.TileTextFontSize = MetroTileTextSize.Tall;
            buttonCreateProject.TileTextFontWeight = MetroTileTextWeight.Bold;
            buttonCreateProject.UseSelectable = true;
            buttonCreateProject.UseStyleColors = true;
            buttonCreateProject.Click += new EventHandler(buttonCreateProject_Click);
            // 
            // buttonOpenProject
            // 
            resources.ApplyResources(buttonOpenProject, "buttonOpenProject");
            buttonOpenProject.ActiveControl = null;
            buttonOpenProject.BackColor = Color.Moccasin;
            buttonOpenProject.Name = "buttonOpenProject";
            buttonOpenProject.Theme = MetroThemeStyle.Dark;
            buttonOpenProject.TileTextFontSize = MetroTileTextSize.Tall;
            buttonOpenProject.TileTextFontWeight = MetroTileTextWeight.Bold;
            buttonOpenProject.UseSelectable = true;
            buttonOpenProject.UseStyleColors = true;
            buttonOpenProject.Click += new EventHandler(buttonOpenProject_Click);
            // 
            // labelGetStarted
            // 
            resources.ApplyResources(labelGetStarted, "labelGetStarted");
            labelGetStarted.Name = "labelGetStarted";
            // 
            // labelOpenRecent
            // 
            resources.ApplyResources(labelOpenRecent, "labelOpenRecent");
            labelOpenRecent.Name = "labelOpenRecent";
            // 
            // McsSelectProjectControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(panelMain);
            Name = "McsSelectProjectControl";
            Load += new EventHandler(McsSelectProjectControl_Load);
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Marks the group rows; IsLeaf and DrawTreeNameColumn tell groups from projects by this type.
    /// </summary>
    public class ProjHistoryRoot : ProjHistoryItem
    {
        public ProjHistoryRoot() : base()
        {
        }
    }
    public class ProjHistoryItem
    {
        private string _name;
        private string _path;
        public string _date;
        /// <summary>
        /// Links a project row to its group so GetPath can build a two-level path; group rows have
        /// no parent.
        /// </summary>
        public ProjHistoryItem Parent;
        public string Name { get { return _name; } set { _name = value; } }
        public string Path { get { return _path; } set { _path = value; } }
        public string Date { get { return _date; } set { _date = value; } }
        public ProjHistoryItem()
        {
        }
    }
    /// <summary>
    /// Tree model with a fixed top level of three group objects; their rows are rebuilt on each
    /// call, so rows are matched by Name and Path, never by reference.
    /// </summary>
    public class ProjTreeModel : ITreeModel
    {
        /// <summary>
        /// Positions in _rootItems; the group objects are created once and compared by reference in
        /// GetChildren.
        /// </summary>
        protected enum RootNodeIndex { Today, Yesterday, Prev }
        protected ProjHistoryRoot[] _rootItems = new ProjHistoryRoot[3];
        public List<ProjectLog> ProjHistoryList { get; set; }

        public ProjTreeModel()
        {
            _rootItems[(int)RootNodeIndex.Today] = new ProjHistoryRoot();
            _rootItems[(int)RootNodeIndex.Yesterday] = new ProjHistoryRoot();
            _rootItems[(int)RootNodeIndex.Prev] = new ProjHistoryRoot();

            _rootItems[(int)RootNodeIndex.Today].Name = "Today";
            _rootItems[(int)RootNodeIndex.Yesterday].Name = "Yesterday";
            _rootItems[(int)RootNodeIndex.Prev].Name = "Previous";
        }

        /// <summary>
        /// Pushes the item and then each parent; Stack.ToArray returns them in pop order, so a row
        /// under Today gives [Today, row] and a group gives [group].
        /// </summary>
        public TreePath GetPath(ProjHistoryItem item)
        {
            Stack<object> st = new Stack<object>();
            while (item != null)
            {
                st.Push(item);
                item = item.Parent;
            }
            return new TreePath(st.ToArray());
        }

        /// <summary>
        /// An empty path and any group are not leaves; every other item is.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            if (treePath.LastNode == null)
                return false;
            else if (treePath.LastNode is ProjHistoryRoot)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Any non-empty path yields the rows of the group at its first node, so a project row's
        /// own path yields its siblings, which DeleteNode relies on.
        /// </summary>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            if (treePath.IsEmpty())
            {
                foreach (ProjHistoryRoot item in _rootItems)
                    yield return item;
            }
            else
            {
                if (ProjHistoryList == null) yield break;

                foreach(ProjectLog item in ProjHistoryList)
                {
                    DateTime projDateTime;
                    ProjHistoryItem historyItem = new ProjHistoryItem();

                    // Throws FormatException when a stored date does not match the history format.
                    projDateTime = DateTime.ParseExact(item.date, ProjectHistory.PROJ_DATE_FORMAT, CultureInfo.InvariantCulture);
                    historyItem.Name = item.name;
                    historyItem.Path = item.path;
                    historyItem.Date = projDateTime.ToString("yyyy.MM.dd HH:mm");

                    // Compared with today's date at call time: a time yesterday at 23:59 lands in
                    // Yesterday, while older dates and any future date fall to Previous.
                    if (projDateTime.Date == DateTime.Today)
                    {
                        historyItem.Parent = _rootItems[(int)RootNodeIndex.Today];

                        if (treePath.FirstNode.Equals(_rootItems[(int)RootNodeIndex.Today]))
                            yield return historyItem;
                    }

                    else if (projDateTime.Date == DateTime.Today.AddDays(-1))
                    {
                        historyItem.Parent = _rootItems[(int)RootNodeIndex.Yesterday];

                        if (treePath.FirstNode.Equals(_rootItems[(int)RootNodeIndex.Yesterday]))
                            yield return historyItem;
                    }
                    else
                    {
                        historyItem.Parent = _rootItems[(int)RootNodeIndex.Prev];

                        if (treePath.FirstNode.Equals(_rootItems[(int)RootNodeIndex.Prev]))
                            yield return historyItem;
                    }
                }
            }
        }
        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;

        /// <summary>
        /// Finds the row's position among its siblings; with no match, index ends equal to the
        /// sibling count.
        /// </summary>
        public void DeleteNode(ProjHistoryItem item)
        {
            int index = 0;
            TreePath parentPath = GetPath(item);
            foreach (ProjHistoryItem hisItem in GetChildren(parentPath))
            {
                if (hisItem.Name == item.Name && hisItem.Path == item.Path) break;
                index++;
            }

            // Walks backwards so RemoveAt leaves unvisited indexes intact, and removes every entry
            // with the same name and path, duplicates included.
            for (int i = ProjHistoryList.Count - 1; i >= 0; i--)
            {
                if (ProjHistoryList[i].name.Equals(item.Name) && ProjHistoryList[i].path.Equals(item.Path))
                    ProjHistoryList.RemoveAt(i);
            }

            // The path is the group's alone, so the tree drops the row at index under that group.
            NodesRemoved?.Invoke(this, new TreeModelEventArgs(GetPath(item.Parent), new int[] { index }, new object[] { item }));
        }
    }
}
