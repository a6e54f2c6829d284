/*
 * Dockable explorer panel that shows the programs of an McsProgramList, plus a PLC node, in a
 * multi-column tree, and turns tree clicks, menu commands and in-place edits into changes on that
 * list. Most changes follow the same path: the list is updated, its info is rewritten through
 * WriteProgramList, the tree model is updated or rebuilt, and FormManager is told so that open
 * editor windows follow renames, renumbers and deletes. Opening and saving are mostly handed
 * outward through the ShowProgramEditor, ShowPlcProgramEditor, SaveProgram and OpenProgram
 * callbacks, which the host assigns. Load builds the tree through InitializeNode and only then
 * starts the 500 ms redraw timer, which _isEditing holds off while an in-place editor is open.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using MelveNor;
using WeifenLuo.WinFormsUI.Docking;


namespace LorneRel
{
    public partial class FormProgramExplorer : DockContent
    {
        /// <summary>
        /// While true the refresh timer skips FullUpdate, so the 500 ms redraw does not disturb an
        /// in-place editor that is open in the tree. It is set when an editor shows and cleared
        /// when the editor closes.
        /// </summary>
        private bool _isEditing = false;

        /// <summary>
        /// These are delegate-typed properties rather than events, so assigning one replaces any
        /// earlier handler. The handlers here check each one for null before calling it, so an
        /// unassigned callback makes the matching action do nothing.
        /// </summary>
        public EventHandler<ProgramChangeEventArgs> ShowProgramEditor { get; set; }
        public EventHandler<ProgramChangeEventArgs> ShowPlcProgramEditor { get; set; }
        /// <summary>
        /// Unlike the properties around it, this is a real event, so handlers are added with += and
        /// are not replaced.
        /// </summary>
        public event EventHandler<ProgramChangeEventArgs> UpdateProgramEditor;
        public EventHandler<ProgramChangeEventArgs> DeleteProgramEditor { get; set; }
        public EventHandler<ProgramChangeEventArgs> SaveProgram { get; set; }
        public EventHandler<ProgramOpenByFileEventArgs> OpenProgram { get; set; }
        public EventHandler Project_PropertyClicked { get; set; }
        

        /// <summary>
        /// The list that every rename, renumber, add, copy and delete acts on. WriteProgramList
        /// persists its info after each change.
        /// </summary>
        protected MelveNor.McsProgramList ProgramList;

        /// <summary>
        /// This is rebuilt from scratch on every InitializeNode, so any reference to the old model
        /// held elsewhere stops matching the tree.
        /// </summary>
        protected ProgramTreeModel TreeModel;

        protected McsProject McsProject;

        protected MelveNor.McsCommunicator McsCommunicator;
        /// <summary>
        /// Used to keep open editor windows in step with comment changes, renumbers, deletes and
        /// copies made here.
        /// </summary>
        protected FormManager FormManager = FormManager.GetFormManager();

        /// <summary>
        /// Callback signature that takes a program number, a file type, a directory and a file
        /// name, and returns an int.
        /// </summary>
        public delegate int DelegateProgramAs(int progNumber, MelveNor.FileType fileType, string filePath, string fileName);

        public delegate int DelegateSaveProgram(int progNumber);

        /// <summary>
        /// The list, project and communicator passed in here are reused in every
        /// ProgramChangeEventArgs this panel raises.
        /// </summary>
        public FormProgramExplorer(MelveNor.McsProgramList programList, McsProject mcsProject,
            MelveNor.McsCommunicator mcsCommunicator)
        {
            InitializeComponent();
            ProgramList = programList;
            McsProject = mcsProject;
            // A model is created here, but InitializeNode replaces it before the tree is given
            // one, so this instance is never shown.
            TreeModel = new LorneRel.ProgramTreeModel(McsProject);
            McsCommunicator = mcsCommunicator;

            // Every text column is drawn through TreeNode_DrawText, which forces white text
            // against the dark grey background set on the tree.
            nodeTextBoxTypeName.DrawText += TreeNode_DrawText;
            nodeTextBoxComment.DrawText += TreeNode_DrawText;
            nodeTextBoxSize.DrawText += TreeNode_DrawText;
            nodeTextBoxDate.DrawText += TreeNode_DrawText;
            nodeIntegerTextBoxNumber.DrawText += TreeNode_DrawText;

            nodeTextBoxComment.ChangesApplied += ChangeCommentApplied;
            // Number edits use two hooks. ChangesApplying does the renumber while both the old and
            // new values are known, and ChangesApplied re-sorts the tree afterwards.
            nodeIntegerTextBoxNumber.ChangesApplied += EditProgNumberApplied;
            nodeIntegerTextBoxNumber.ChangesApplying += EditorProgNumberApplying;

            // Both editable columns ask Node_EditableNeeded before editing, so only program rows
            // can be edited, not the PLC or project nodes.
            nodeIntegerTextBoxNumber.IsEditEnabledValueNeeded += Node_EditableNeeded;
            nodeTextBoxComment.IsEditEnabledValueNeeded += Node_EditableNeeded;
            // EditorShowing and EditorHided toggle _isEditing, which keeps the timer's FullUpdate
            // from redrawing under an open editor.
            nodeTextBoxComment.EditorShowing += Node_EditorShowing;
            nodeIntegerTextBoxNumber.EditorShowing += Node_EditorShowing;
            nodeTextBoxComment.EditorHided += Node_EditorHided;
            nodeIntegerTextBoxNumber.EditorHided += Node_EditorHided;

            // DockPanel layouts save this panel under the fixed key "ProgramExplorer", so a
            // restored layout can find it again.
            this.DockHandler.GetPersistStringCallback = () => { return "ProgramExplorer"; };
            try
            {
                // The relative path is resolved against the process working directory. If no
                // logo.ico is there, the default icon stays, and a load error is only shown to the
                // user.
                FileInfo fileInfo = new FileInfo("logo.ico");

                if (fileInfo.Exists)
                {
                    this.Icon = new Icon(fileInfo.FullName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        /// <summary>
        /// Toolbar and context menu styling follows the dock panel when it has a theme.
        /// Otherwise the default look stays.
        /// </summary>
        public void UpdateTheme()
        {
            // Only the toolbar and the program context menu get the theme. The project, PLC and
            // multi-select menus keep their default look.
            if (this.DockPanel != null)
                if (this.DockPanel.Theme != null)
                {
                    this.toolStripExtender.SetStyle(this.toolStripMenu,
                            WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015,
                            this.DockPanel.Theme);

                    this.toolStripExtender.SetStyle(this.treeContextMenu,
                        WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015,
                        this.DockPanel.Theme);
                }
        }



        /// <summary>
        /// Rebuilds the tree from the program list. The tree always gets a fresh model and a PLC
        /// node, even when programList is null.
        /// </summary>
        public void InitializeNode(MelveNor.McsProgramList programList)
        {
            this.TreeModel = new ProgramTreeModel(McsProject);
            treeViewPrograms.Model = this.TreeModel;
            
            // The parameter is only adopted when no list is held yet, so a different list passed
            // later does not replace the current one.
            if (this.ProgramList == null)
            {
                this.ProgramList = programList;
            }
            
            ReadPrograms();

            // The null check is on the parameter, but the loop walks the held field. Passing null
            // skips adding program nodes even when a list is held.
            if (programList != null)
            {
                foreach (var program in ProgramList.ProgramList)
                {
                    this.TreeModel.AddNode(program, this.ProgramList.ProgramType);
                }
            }

            // The PLC node is added after all program nodes, so it comes last among the root's
            // children.
            this.TreeModel.AddPlcNode();
            this.treeViewPrograms.ExpandAll();
        }

        private void FormProgramExplorer_Load(object sender, EventArgs e)
        {
            // The theme is applied and the tree filled before the timer starts, so the first tick
            // already has a model to redraw.
            UpdateTheme();
            InitializeNode(this.ProgramList);
            this.timerUpdateTree.Start();
        }

        private void Node_EditorShowing(object sender, CancelEventArgs e)
        {
            _isEditing = true;
        }

        private void Node_EditorHided(object sender, EventArgs e)
        {
            _isEditing = false;
        }

        /// <summary>
        /// Supplies the per-node edit permission for the comment and number columns. Only rows
        /// tagged ProgramTreeProgramItem return true.
        /// </summary>
        private void Node_EditableNeeded(object sender, NodeControlValueEventArgs e)
        {
            if (e.Node.Tag is ProgramTreeProgramItem)
            {
                e.Value = true;
            }
            else
            {
                e.Value = false;
            }
        }

        private void TreeNode_DrawText(object sender, DrawEventArgs e)
        {
            e.TextColor = Color.White;
        }

        /// <summary>
        /// Runs after an in-place comment edit is committed. It reads the new text back from the
        /// node control with GetLabel, renames the program in the list, persists the list, and
        /// updates the comment shown in that program's editor window.
        /// </summary>
        private void ChangeCommentApplied(object sender, EventArgs e)
        {
            if (this.treeViewPrograms.SelectedNode == null)
            {
                return;
            }

            ProgramTreeProgramItem item = this.treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;


            if (this.treeViewPrograms.SelectedNode == null)
                return;
            NodeTextBox curNodeComment = sender as NodeTextBox;

            if (item != null)
            {
                ProgramList.RenameProgram(item.ProgramNumber, curNodeComment.GetLabel(treeViewPrograms.SelectedNode));
                WriteProgramList();
                FormManager.UpdateProgramCommentOfEditorWindow(item.ProgramNumber,
                                      curNodeComment.GetLabel(treeViewPrograms.SelectedNode));
            }

            return;
        }


        public void WriteProgramList()
        {
            this.ProgramList.WriteProgramListInfo();
        }

        public void ReadPrograms()
        {
            this.ProgramList.ReadPrograms();
        }

        #region Event Handler

        /// <summary>
        /// Runs while a number edit is being applied, when both the old and the new value are
        /// known. For example, changing 5 to 12 calls RenumberProgram(5, 12), rewrites the list
        /// info, and renumbers any form showing program 5. If the two values are equal, nothing
        /// happens.
        /// </summary>
        private void EditorProgNumberApplying(object sender, NodeIntegerTextBox.ValueChangingEventArgs e)
        {
            try
            {
                if (e.Prev != e.After)
                {
                    ProgramList.RenumberProgram(e.Prev, e.After);
                    WriteProgramList();
                    FormManager.UpdateProgramNumberOfForms(e.Prev, e.After);
                }
            }
            catch (Exception ex)
            {
                // A failed renumber is only reported. The exception is not rethrown, so the later
                // steps in the try block are skipped.
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// After a renumber, the nodes are re-sorted so the program moves to the place its new
        /// number belongs.
        /// </summary>
        private void EditProgNumberApplied(object sender, EventArgs e)
        {
            if (this.treeViewPrograms.SelectedNode.Tag is ProgramTreeProgramItem)
            {
                
                //Node Sort
                TreeModel.SortNode();
            }
            else
            {
                Logger.WriteLog("Program Explorer","Selected Node is null",LogType.ERROR);
            }

            // Cleared here as well as in Node_EditorHided, so the refresh timer resumes right
            // after a number edit.
            _isEditing = false;
        }

        /// <summary>
        /// Picks the context menu by selection and node kind. Several selected rows get the
        /// multi-delete menu. A program leaf gets the program menu, and a PLC leaf gets the PLC
        /// menu. A non-leaf node whose parent has no Tag gets the project menu.
        /// </summary>
        private void treeViewPrograms_NodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
        {

            if (e.Button != MouseButtons.Right)

                return;
            // The tree's selection mode allows multi-select only among siblings, so this menu
            // always acts on nodes with the same parent.
            if (this.treeViewPrograms.SelectedNodes.Count() > 1)
            {
                this.contextMenuStripMultiSelect.Show(this.treeViewPrograms, e.Location);
                return;
            }

            if (e.Button == MouseButtons.Right && e.Node.IsLeaf)
            {
                if (e.Node.Tag is ProgramTreeProgramItem)
                {
                    this.treeContextMenu.Show(this.treeViewPrograms, e.Location);
                }
                else if (e.Node.Tag is ProgramTreePlcProgramItem)
                {
                    this.contextMenuStripPlc.Show(this.treeViewPrograms, e.Location);
                }
            }
            else
            {
                if (e.Node.Parent.Tag == null)
                {
                    this.contextMenuProject.Show(this.treeViewPrograms, e.Location);
                }
            }
        }
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            RefreshProgramList();
        }

        /// <summary>
        /// Full resync with disk: rescan the directory into the list, write the list info, read the
        /// program contents, then rebuild the tree model from the list.
        /// </summary>
        public void RefreshProgramList()
        {
            this.ProgramList.ReadProgramListFromDirectory();
            WriteProgramList();
            ReadPrograms();
            InitializeNode(this.ProgramList);
            this.treeViewPrograms.ExpandAll();
        }


        /// <summary>
        /// Order matters here: the node is removed, the program is dropped from the list (second
        /// argument false), the list info is rewritten, and then open forms for that number are
        /// told.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = this.treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;
        
            if (item != null)
            {
                this.TreeModel.DeleteNode(item.ProgramNumber);
                this.ProgramList.DeleteProgram(item.ProgramNumber, false);
                this.ProgramList.WriteProgramListInfo();
                
                FormManager.DeleteProgramFromForms(item.ProgramNumber);
            }
        }

        private void deleteToolStripMenuItemMulti_Click(object sender, EventArgs e)
        {
            // The selection is copied into an array before the loop, so removing nodes does not
            // change the sequence being enumerated. Rows that are not programs become null and are
            // skipped.
            var itemsToDelete = this.treeViewPrograms.SelectedNodes.Select(x => x.Tag as ProgramTreeProgramItem).ToArray();
            foreach (var item in itemsToDelete)
            {

                if (item != null)
                {
                    this.TreeModel.DeleteNode(item.ProgramNumber);
                    this.ProgramList.DeleteProgram(item.ProgramNumber, false);
                    // The list info is rewritten after each deletion rather than once at the end.
                    this.ProgramList.WriteProgramListInfo();

                    FormManager.DeleteProgramFromForms(item.ProgramNumber);
                }
            }
        }
    

        private void setCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set before BeginEdit so that a timer tick landing before EditorShowing fires cannot
            // redraw the tree under the new editor.
            _isEditing = true;
            nodeTextBoxComment.BeginEdit();
        }

        /// <summary>
        /// Holds the number of the program whose number editor was last opened from the menu. It is
        /// -1 until that happens.
        /// </summary>
        private int _editNodeNo = -1;


        private void editNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = this.treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;
            if (item != null)
            {
                _editNodeNo = item.ProgramNumber;
                nodeIntegerTextBoxNumber.BeginEdit();
            }
        }

        /// <summary>
        /// Double-clicking a program row asks the host to open its editor. A PLC row goes through
        /// the separate PLC callback with PlcProgNumber. Other nodes do nothing.
        /// </summary>
        private void treeViewPrograms_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (this.treeViewPrograms.SelectedNode == null)
            {
                return;
            }

            var item = treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;
            var plcItem = treeViewPrograms.SelectedNode.Tag as ProgramTreePlcProgramItem;

            if (item != null)
            {
                if (ShowProgramEditor != null)
                {
                    ShowProgramEditor(this, new ProgramChangeEventArgs(item.ProgramNumber, (this.McsProject), (this.McsCommunicator)));
                }
            }

            else if (plcItem != null)
            {
                if (ShowPlcProgramEditor != null)
                {
                    ShowPlcProgramEditor(this, new ProgramChangeEventArgs(plcItem.PlcProgNumber, (this.McsProject), (this.McsCommunicator)));
                }
            }
        }


        /// <summary>
        /// Saving is left to the host's SaveProgram handler. This form passes it only the program
        /// number and context.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;
            if (item != null)
            {
                if (SaveProgram != null)
                {
                    SaveProgram(this, new ProgramChangeEventArgs(item.ProgramNumber, (this.McsProject), (this.McsCommunicator)));
                }
            }
        }

        /// <summary>
        /// The file filter depends on the list's program type. Emd (job) lists offer xml and xls, others
        /// offer txt and mc.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            var item = treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;



            // Emd lists offer xml and xls in the dialog; all other types offer txt and mc.
            if (ProgramList.ProgramType == McsProgramType.Emd)
            {
                saveFileDialog.Filter = @"xml |*.xml|Excel sheets|*.xls";
            }
            else
            {
                saveFileDialog.Filter = @"txt |*.txt|Mcs G code program|*.mc";
            }


            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var ext = Path.GetExtension(saveFileDialog.FileName);
                var dirName = Path.GetDirectoryName(saveFileDialog.FileName);
                var filename = Path.GetFileName(saveFileDialog.FileName);

                if (ProgramList.ProgramType == McsProgramType.Emd )
                {
                    // Both accepted Emd extensions call the same WriteProgram; the chosen file
                    // name, extension included, is passed on as it is.
                    if (ext.Equals(@".xml"))
                    {
                        ProgramList[item.ProgramNumber].WriteProgram(dirName, filename, false);
                    }
                    else if (ext.Equals(@".xls"))
                    {
                        ProgramList[item.ProgramNumber].WriteProgram(dirName, filename, false);
                    }
                    else
                    {
                        MessageBox.Show(ExtraString.InvalidFileExtension, ExtraString.ErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                else
                {
                    (ProgramList[item.ProgramNumber] as TextProgram)?.ReadProgram(ProgramList.McWorkspacePath, ProgramList[item.ProgramNumber].FileName, false);

                    (ProgramList[item.ProgramNumber] as TextProgram)?.WriteProgram(dirName, filename, false);

                }
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Opens a program from a file into an existing number. The editor is shown first, and then
        /// OpenProgram is raised with the chosen directory and file, so the actual loading is done
        /// by the host's handler.
        /// </summary>
        private void openFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var openDialog = new FormOpenProgram(this.McsProject);
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                var ext = Path.GetExtension(openDialog.FileName);
                var dirName = openDialog.FilePath;
                var filename = openDialog.FileName;

                if (ShowProgramEditor != null)
                {
                    ShowProgramEditor(this, new ProgramChangeEventArgs(openDialog.ProgramNo, (this.McsProject), (this.McsCommunicator)));
                }

                try
                {
                    // Any exception from the handler is reported to the user and logged, not
                    // rethrown.
                    OpenProgram(this,  new ProgramOpenByFileEventArgs(this.McsProject, openDialog.ProgramNo,
                        dirName, filename));
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, ExtraString.ErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Logger.WriteLog("Program explorer open program as ", exception.Message, LogType.ERROR);
                }
            }
            openDialog.Dispose();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewPrograms.SelectedNode == null)
            {
                return;
            }

            var item = treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;
            if (item != null)
            {
                if (ShowProgramEditor != null)
                {

                    ShowProgramEditor(this, new ProgramChangeEventArgs(item.ProgramNumber, (this.McsProject), (this.McsCommunicator)));
                }
            }
        }

        private void FormProgramExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Same flow as the New menu item. The dialog gets the tree model, the program is added to
        /// the list, and then it is fetched back by number. Only if the fetch finds it is the list
        /// persisted and a node added.
        /// </summary>
        private void toolStripButtonNewProgram_ButtonClick(object sender, EventArgs e)
        {
            using (var f = new FormAddProgram(TreeModel))
            {
                DialogResult dr = f.ShowDialog();
                McsProgram program = null;

                if (dr == DialogResult.OK)
                {
                    ProgramList.AddProgram(f.ProgramNo, f.ProgramComment);
                    ProgramList.GetProgram(f.ProgramNo, ref program);

                    if (program != null)
                    {
                        this.WriteProgramList();
                        this.TreeModel.AddNode(program, ProgramList.ProgramType);
                    }
                    else
                    {
                        MessageBox.Show(ExtraString.ProgramAddFail, ExtraString.ErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        Logger.WriteLog("Program Explorer", "Failed to add program " + f.ProgramNo.ToString(),
                            LogType.ERROR);
                    }
                }
            }
        }
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormAddProgram f = new FormAddProgram(TreeModel))
            {
                DialogResult dr = f.ShowDialog();
                McsProgram program = null;

                if (dr == DialogResult.OK)
                {
                    ProgramList.AddProgram(f.ProgramNo, f.ProgramComment);
                    ProgramList.GetProgram(f.ProgramNo, ref program);

                    if (program != null)
                    {
                        this.WriteProgramList();
                        this.TreeModel.AddNode(program, ProgramList.ProgramType);
                    }
                    else
                    {
                        MessageBox.Show(ExtraString.ProgramAddFail, ExtraString.ErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        Logger.WriteLog("Program Explorer", "Failed to add program " + f.ProgramNo.ToString(),
                            LogType.ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// Imports a file as a new program. The program is first registered under the chosen number
        /// and comment. Then its content is read from the chosen file and written into the project
        /// workspace under the program's own FileName. Finally its editor is opened.
        /// </summary>
        private void openFromFileToolMenuItem_Click(object sender, EventArgs e)
        {
            int firstProgramOpened = 0;
            using (var openDialog = new FormOpenProgram(TreeModel, this.McsProject))
            {
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    McsProgram program = null;

                    this.ProgramList.AddProgram(openDialog.ProgramNo, openDialog.ProgramComment);
                    this.ProgramList.GetProgram(openDialog.ProgramNo, ref program);

                    if (program != null)
                    {
                        this.WriteProgramList();
                        this.TreeModel.AddNode(program, ProgramList.ProgramType);
                    }
                    else
                    {
                        MessageBox.Show(ExtraString.ProgramAddFail, ExtraString.ErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        Logger.WriteLog("Program Explorer",
                            "Failed to add program " + openDialog.ProgramNo.ToString(), LogType.ERROR);
                        // Returning here means no file is read when the program could not be
                        // registered.
                        return;
                    }

                    var dirName = openDialog.FilePath;
                    var filename = openDialog.FileName;

                    // Emd (job) programs go to the job workspace, others to the MC program workspace of
                    // the project.
                    if (ProgramList.ProgramType ==  McsProgramType.Emd)
                    {
                        // The read uses true as its last argument and the write uses false.
                        // Whatever that flag selects differs between the two calls.
                        program.ReadProgram(dirName, filename, true);
                        program.WriteProgram(ProgramList.JobWorkspacePath, program.FileName, false);
                    }
                    else
                    {
                        (program as TextProgram)?.ReadProgram(dirName, filename, true);
                        (program as TextProgram).WriteProgram(McsProject.McProgramWorkspacePath, program.FileName, false);
                    }

                    // The counter starts at 0 and is not changed in this method, so the editor is
                    // opened whenever the import gets this far.
                    if (firstProgramOpened == 0)
                    {
                        if (ShowProgramEditor != null)
                        {
                            ShowProgramEditor(this, new ProgramChangeEventArgs(openDialog.ProgramNo, (this.McsProject), (this.McsCommunicator)));
                        }
                    }

                }
            }



        }


        /// <summary>
        /// Copies the selected program to a number typed by the user. GetProgram returns true when
        /// that number is already in use, and then the user must confirm the overwrite. Cancel
        /// leaves everything unchanged.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormInputNumber inputNumberDlg = new FormInputNumber("Prog No"))
            {
                if (inputNumberDlg.ShowDialog() == DialogResult.OK)
                {
                    var item = this.treeViewPrograms.SelectedNode.Tag as ProgramTreeProgramItem;

                    McsProgram program = null;
                    if (ProgramList.GetProgram(inputNumberDlg.InputNo, ref program))
                    {
                        //if the index is already exist, would you allow the overwrite of the progrma?
                        if (MessageBox.Show(string.Format(ExtraString.ProgramOverwrite, inputNumberDlg.InputNo.ToString()), ExtraString.MessageTitleResult, System.Windows.Forms.MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Information) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // After the copy, the list is persisted and fully resynced from disk. Any
                    // editor open on the target number is refreshed, the tree is rebuilt, and then
                    // it is redrawn and expanded.
                    ProgramList.CopyProgram(item.ProgramNumber, inputNumberDlg.InputNo);
                    this.WriteProgramList();
                    this.RefreshProgramList();
                    this.FormManager.RefreshProgramEditor(inputNumberDlg.InputNo);
                    InitializeNode(ProgramList);
                    this.treeViewPrograms.FullUpdate();
                    this.treeViewPrograms.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Redraws the whole tree every 500 ms so that changes made elsewhere appear, except while
        /// an in-place editor is open.
        /// </summary>
        private void timerUpdateTree_Tick(object sender, EventArgs e)
        {
            if (!this._isEditing)
            {
                this.treeViewPrograms.FullUpdate();
            }
        }

        #region Context Menu For Project

        private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raised with empty arguments. The host decides what the project property action
            // shows.
            Project_PropertyClicked?.Invoke(this, new EventArgs());
        }

        #endregion


        #region ContextMenu for PLC
        /// <summary>
        /// Lets the host update the PLC node for a given program number without rebuilding the
        /// whole tree.
        /// </summary>
        public void UpdatePlcNode(int progNo)
        {
            this.TreeModel.UpdatePlcNode(progNo);
        }

        private void openLadderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewPrograms.SelectedNode == null)
            {
                return;
            }

            var plcItem = treeViewPrograms.SelectedNode.Tag as ProgramTreePlcProgramItem;
            if (plcItem != null)
            {
                // The ladder editor opens only when a ShowProgramEditor handler is assigned, but
                // it is opened directly through FormManager rather than through that callback.
                if (ShowProgramEditor != null)
                {
                    FormManager.ShowPlcLadderEditor(plcItem.PlcProgNumber, this.McsProject);

                }
            }
        }

        private void openMnemonicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewPrograms.SelectedNode == null)
            {
                return;
            }

            var plcItem = treeViewPrograms.SelectedNode.Tag as ProgramTreePlcProgramItem;
            if (plcItem != null)
            {
                // As with the ladder item, a ShowProgramEditor handler must be assigned, and the
                // mnemonic editor is then opened through FormManager.ShowPlcProgramEditor.
                if (ShowProgramEditor != null)
                {
                    FormManager.ShowPlcProgramEditor(plcItem.PlcProgNumber, this.McsProject);

                }
            }
        }

        #endregion


        #endregion
    }
}
