/*
 * A five-tab dialog (read, write, verify, compile, delete) where the user ticks programs,
 * parameters and PLC settings in tree views, then runs that operation against a controller. Group
 * nodes come from CreateRootNode in InitializeComponent, parameter leaves are added in the
 * constructor, PLC programs on Load, and MC programs on every tab change. Ticks spread down
 * through SetCheckChildNode and up through UpdateCheckStatus. The OK handler confirms, unlocks the
 * password, turns ticked nodes into ControllerReadWrite queues or ControllerVerify items, pauses
 * communication and awaits the run. A timer mirrors progress, enabled state and title into the UI.
 */
using MelveNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LorneRel
{
    public class FormReadWrite2 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Controller side of every comparison: its ProgramList fills the controller trees, and its
        /// Connection, Interval, AutoModeStatus and pause/resume calls gate and pace each
        /// operation.
        /// </summary>
        protected McsCommunicator McsCommunicator;
        /// <summary>
        /// Project side: its program and parameter lists build the parameter, PLC program and
        /// project MC program nodes, including those shown in the controller trees.
        /// </summary>
        protected McsProject McsProject;



        /// <summary>
        /// Runs read, write, delete and compile. InsertCheckedItemToQueue fills its queues and
        /// flags, and the timer polls its RunStatus, CurrentStep and EntireSteps.
        /// </summary>
        protected ControllerReadWrite ReadWrite;
        /// <summary>
        /// Used only on the verify tab. InsertVerifyItem stores items in it by tree-node Name, so
        /// the project and controller trees fill opposite sides of the same item.
        /// </summary>
        protected ControllerVerify VerifyController;
        protected McsAlarm McsAlarm;
        public  ControllerReadWrite.OperationStatus PrevStatus { get; set; }


        #region Node Name Field
        /// <summary>
        /// Each of these strings must equal a Name given in CreateRootNode, because nodes are found
        /// only with Nodes.Find or Name.Equals. Renaming one side alone makes the lookups miss or
        /// throw.
        /// </summary>
        protected string NodeMcProgramName = "NodeMcProgram";
        protected string NodeOperationProgram = "NodeOperationProgram";
        protected string NodePlcProgramName = "NodePlcProgram";
        protected string NodeIntPlcName = "NodeIntPlc";
        protected string NodeScanPlcName = "NodeScanPlc";
        protected string NodeEthernetPortName = "NodeEthernetPort";
        protected string NodeSerialPortName = "NodeSerialPort";
        protected string NodeEthernetMasterTableName = "NodeEthernetMasterTable";
        protected string NodeSerialMasterTableName = "NodeSerialMasterTable";
        protected string NodeMasterTableName = "NodeMasterTable";
        protected string NodePlcParameterName = "NodePlcParameter";
        protected string NodeWatchDogName = "NodePlcWatchDog";

        /// <summary>
        /// The Int and Scan watchdog nodes are leaves with no children. Both queueing and verify
        /// look them up directly by these names.
        /// </summary>
        protected string NodeIntWatchdogName = "NodeIntWatchDog";
        protected string NodeScanWatchdogName = "NodeScanWatchDog";
        /// <summary>
        /// Only the write tab uses this group name, to warn when any parameter is ticked.
        /// </summary>
        protected string NodeParameterName = "NodeParameter";
        protected string NodeDefaultParameterName = "NodeDefaultParameter";
        protected string NodeExtendedParameterName = "NodeExtendedParameter";
        protected string NodeStringParameterName = "NodeStringParameter";
        /// <summary>
        /// Several of these hold the same strings as fields above, for example NodePlcEthernet and
        /// NodeEthernetPortName. Either name finds the same node.
        /// </summary>
        protected string NodePlcCom = "NodePlcCom";
        protected string NodePlcEthernet = "NodeEthernetPort";
        protected string NodePlcMastertableName = "NodeMasterTable";
        protected string NodePlcSerialMastertableName = "NodeSerialMasterTable";
        protected string NodePlcEthernetMasterTableName = "NodeEthernetMasterTable";
        #endregion

        #region Protetced Field
        /// <summary>
        /// Shared instance that supplies the edited and monitoring flags, saving, window refresh
        /// and the unlock, attribute and verify-result dialogs.
        /// </summary>
        protected FormManager FormManager = FormManager.GetFormManager();
        /// <summary>
        /// Filled during write-tab queueing with controller programs whose status is Locked or
        /// Locked1. It is cleared at the start of each OK click and, if non-empty, passed to the
        /// program-attribute dialog before the write starts.
        /// </summary>
        protected List<McsProgram> LockProgramList = new List<McsProgram>();

        #endregion

        /// <summary>
        /// Both controllers are created before InitializeComponent and share the same project and
        /// communicator. InitializeComponent builds each tree's group nodes, then InitTreeView adds
        /// parameter leaves to the four trees built with full groups: read controller, write
        /// project, verify project and verify controller.
        /// </summary>
        public FormReadWrite2(McsCommunicator mcsCommunicator, McsProject mcsProject, McsAlarm mcsAlarm)
        {
            this.McsCommunicator = mcsCommunicator;
            this.McsProject = mcsProject;
            this.ReadWrite = new ControllerReadWrite(this.McsProject, mcsCommunicator);
            this.VerifyController = new ControllerVerify(this.McsProject, mcsCommunicator);
            this.McsAlarm = mcsAlarm;
            this.InitializeComponent();
            this.InitTreeView(this.treeViewReadController);
            this.InitTreeView(this.treeviewWriteProject);
            this.InitTreeView(this.treeViewVerifyProject);
            this.InitTreeView(this.treeViewVerifyController);
            // Must follow InitializeComponent, which creates imageListDirection and the picture
            // boxes.
            this.InitPictureBox();
        }
        /// <summary>
        /// Selects the tab before showing the dialog, so Load's UpdateTabPageTree fills that tab's
        /// trees. The cast works because FormPage values equal the tab indices in the order the
        /// pages are added.
        /// </summary>
        public void ShowDialog(Form form, FormPage formMode)
        {
            this.tabMain.SelectedIndex = (int)formMode;
            this.ShowDialog(form);
        }

        /// <summary>
        /// Timer-driven. On the verify tab (index 2) progress comes from VerifyController; on every
        /// other tab it comes from ReadWrite. When nothing is running, both progress and status
        /// fall back to 0 and empty, which resets the bar and label.
        /// </summary>
        public void UpdateProgressUi()
        {
            int progress = 0;
            string status = string.Empty;
            if (this.tabMain.SelectedIndex != 2)
            {
                // Any status other than Idle or Complete, Abort included, counts as active here.
                if (this.ReadWrite.RunStatus != ControllerReadWrite.OperationStatus.Idle && this.ReadWrite.RunStatus != ControllerReadWrite.OperationStatus.Complete)
                {
                    if (this.ReadWrite.EntireSteps != 0)
                    {
                        // Integer percentage truncates toward zero. For example, step 3 of 8 gives
                        // 300 / 8 = 37. The EntireSteps check above avoids dividing by zero before
                        // a run has counted its steps.
                        progress = (100 * this.ReadWrite.CurrentStep) / this.ReadWrite.EntireSteps;
                    }
                    else
                    {
                        progress = 0;
                    }
                    status = this.ReadWrite.CurrentStatus;
                }
            }
            else
            {
                if (VerifyController.IsRunning)
                {
                    if (VerifyController.EntireSteps != 0)
                    {
                        progress = (100 * this.VerifyController.CurrentStep) / this.VerifyController.EntireSteps;
                    }
                    else
                    {
                        progress = 0;
                    }
                    status = this.VerifyController.StatusText;
                }
            }

            // Controls are written only when the value changed, so a tick with no news touches
            // nothing.
            if (this.progressBarStatus.Value != progress)
            {
                this.progressBarStatus.Value = progress;
            }
            if (!status.Equals(labelStatus.Text))
            {
                this.labelStatus.Text = status;
            }
        }

        /// <summary>
        /// While either controller runs, the tab control and OK button are disabled, so the user
        /// can neither switch tabs nor start a second operation. Each property is assigned only
        /// when it differs from the target.
        /// </summary>
        public void UpdateEnableUi()
        {
            if (ReadWrite.IsRunning || VerifyController.IsRunning)
            {
                if (tabMain.Enabled)
                {
                    tabMain.Enabled = false;
                }
                if (buttonOk.Enabled)
                {
                    buttonOk.Enabled = false;
                }
            }
            else
            {
                if (!tabMain.Enabled)
                {
                    tabMain.Enabled = true;
                }
                if (!buttonOk.Enabled)
                {
                    buttonOk.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Maps each tab index to its title string. An index outside 0–4 leaves the title empty.
        /// </summary>
        public void UpdateTitle()
        {
            string title = string.Empty;
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    title = ExtraString.ReadFromController;
                    break;
                case 1:
                    title = ExtraString.WriteToController;
                    break;
                case 4:
                    title = ExtraString.DeleteFromController;
                    break;
                case 2:
                    title = ExtraString.VerifyWithController;
                    break;
                case 3:
                    title = ExtraString.CompilePlcProgram;
                    break;
            }
            if (!title.Equals(this.labelTitle.Text))
            {
                this.labelTitle.Text = title;
            }
        }

        /// <summary>
        /// Expands each root and its direct groups (programs, parameters, PLC parameters), and one
        /// level deeper only under NodeProgram. The MC and PLC program items therefore show, while
        /// parameter leaf lists stay collapsed.
        /// </summary>
        public void ExpandTree(TreeView treeView)
        {
            foreach (TreeNode root in treeView.Nodes)
            {
                root.Expand();
                foreach (TreeNode node in root.Nodes)
                {
                    node.Expand();
                    if (node.Name.Equals("NodeProgram"))
                    {
                        foreach (TreeNode node1 in node.Nodes)
                        {
                            node1.Expand();
                        }
                    }
                }
            }
            // Scrolls back to the top. Nodes[0] needs at least one root, and every tree in this
            // form gets exactly one in InitializeComponent.
            treeView.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Rebuilds the MC program items of the active tab's trees, each compared against the other
        /// side's list so colours mark differences. It then expands them and recomputes the ticks
        /// of the checkable tree. Existing ticks survive because InitProgramNode restores them by
        /// program number.
        /// </summary>
        protected void UpdateTabPageTree()
        {
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    // Controller items are coloured against the project list, and project items
                    // against the controller list.
                    this.InitProgramNode(this.treeViewReadController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                    this.InitProgramNode(this.treeViewReadProject, this.McsProject.ProgramList, McsCommunicator.ProgramList);
                    ExpandTree(treeViewReadController);
                    ExpandTree(treeViewReadProject);
                    // Only the controller tree has checkboxes on the read tab, so only its ticks
                    // are recomputed.
                    this.UpdateCheckStatus(this.treeViewReadController.Nodes[0]);
                    checkBoxAutoRefresh.Visible = false;
                    break;
                case 1:
                    this.InitProgramNode(this.treeviewWriteController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                    this.InitProgramNode(this.treeviewWriteProject, this.McsProject.ProgramList, McsCommunicator.ProgramList);
                    ExpandTree(treeviewWriteController);
                    ExpandTree(treeviewWriteProject);
                    // On the write tab the ticked source is the project tree; the controller tree
                    // is shown for comparison only.
                    this.UpdateCheckStatus(this.treeviewWriteProject.Nodes[0]);
                    // The auto-refresh box is visible only on the write and delete tabs.
                    checkBoxAutoRefresh.Visible = true;
                    break;
                case 4:
                    this.InitProgramNode(this.treeViewDeleteController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                    ExpandTree(treeViewDeleteController);
                    this.UpdateCheckStatus(this.treeViewDeleteController.Nodes[0]);
                    checkBoxAutoRefresh.Visible = true;
                    break;
                case 3:
                    // The compile tree was built without an MC program group, so this call returns
                    // at once. That tab shows only the PLC programs filled on Load.
                    this.InitProgramNode(this.treeviewCompileController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                    ExpandTree(treeviewCompileController);
                    this.UpdateCheckStatus(this.treeviewCompileController.Nodes[0]);
                    checkBoxAutoRefresh.Visible = false;
                    break;
                case 2:
                    this.InitProgramNode(this.treeViewVerifyController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                    this.InitProgramNode(this.treeViewVerifyProject, this.McsProject.ProgramList, McsCommunicator.ProgramList);
                    ExpandTree(treeViewVerifyController);
                    ExpandTree(treeViewVerifyProject);
                    this.UpdateCheckStatus(this.treeViewVerifyController.Nodes[0]);
                    this.UpdateCheckStatus(this.treeViewVerifyProject.Nodes[0]);
                    checkBoxAutoRefresh.Visible = false;
                    break;
            }
        }


        /// <summary>
        /// Recomputes ticks bottom-up. A node with children becomes ticked when any descendant leaf
        /// is ticked, and its own previous value is overwritten. A leaf keeps its own state. All
        /// children are visited, without stopping early, so every subtree's groups are refreshed. A
        /// group left with no children, such as an empty program list, counts as a leaf and keeps
        /// its value.
        /// </summary>
        public bool UpdateCheckStatus(TreeNode treeNode)
        {
            bool anyChecked = false;
            if (treeNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    if (this.UpdateCheckStatus(node))
                    {
                        anyChecked = true;
                    }
                }
                // Example: one of three MC programs ticked makes the MC group, NodeProgram and the
                // root ticked. Unticking it clears all three unless something else is ticked.
                treeNode.Checked = anyChecked;
            }

            return treeNode.Checked;
        }

        /// <summary>
        /// True only when the node and every descendant are ticked. The write tab uses this to set
        /// ReadWrite.WriteAllSelected.
        /// </summary>
        public bool IsAllChecked(TreeNode treeNode)
        {
            if (treeNode.Checked == false)
            {
                return false;
            }
            else
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    if (false == IsAllChecked(node))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Copies a node's tick to all its descendants, depth first. These programmatic changes
        /// raise AfterCheck with an Unknown action, which treeView_AfterCheck ignores, so no
        /// recursion follows.
        /// </summary>
        public void SetCheckChildNode(TreeNode treeNode)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = treeNode.Checked;
                this.SetCheckChildNode(node);
            }
        }

        /// <summary>
        /// Walks the tree from the root and turns ticked items into ReadWrite queue entries or
        /// flags. A group with a recognised name is handled as a whole and not recursed into; any
        /// other node with children is recursed. That path is how the root, NodeProgram and
        /// NodeParameter reach the groups below them.
        /// </summary>
        public void InsertCheckedItemToQueue(TreeNode treeNode)
        {
            // The flag follows the MC group's own tick, which UpdateCheckStatus keeps true
            // whenever any program below it is ticked.
            if (treeNode.Name.Equals(this.NodeMcProgramName))
            {
                if (treeNode.Checked)
                {
                    this.ReadWrite.RemoveProgramFlag = true;
                }
                // The foreach casts each child to ProgramTreeNode. That holds because
                // InitProgramNode adds only that type under this group.
                foreach (ProgramTreeNode node in treeNode.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ProgramNumber = node.ProgramNo;
                        this.ReadWrite.ProgramRwQueue.Enqueue(item);

                        // Write tab only: each ticked program is looked up in the controller's
                        // list, and any copy there with a locked status is collected for the
                        // attribute dialog.
                        if (tabMain.SelectedIndex == 1) // Write
                        {
                            McsProgram program = null;
                            if (McsCommunicator.ProgramList.GetProgram(node.ProgramNo, ref program))
                            {
                                if (program.McStatus == McFileStatus.Locked || program.McStatus == McFileStatus.Locked1)
                                {
                                    LockProgramList.Add(program);
                                }
                            }
                        }
                    }
                }
            }
            else if (treeNode.Name.Equals(this.NodeOperationProgram))
            {
                // The operation program node is a leaf; its tick alone sets IsOperationNo.
                if (treeNode.Checked)
                {
                    this.ReadWrite.IsOperationNo = true;
                }
            }
            else if (treeNode.Name.Equals(this.NodePlcProgramName))
            {
                // PLC programs are queued by the ProgramNo kept on each ProgramTreeNode.
                foreach (ProgramTreeNode node in treeNode.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ProgramNumber = node.ProgramNo;
                        this.ReadWrite.PlcRwQueue.Enqueue(item);
                    }
                }
            }
            else if (treeNode.Name.Equals(this.NodeDefaultParameterName))
            {
                // Default, extended and string parameters each go to their own queue as
                // ParameterNumber. The parameter number comes from the leaf, not from its text.
                foreach (ParameterTreeNode node in treeNode.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ParameterNumber = node.ParamNo;
                        this.ReadWrite.DefaultParameterQueue.Enqueue(item);
                    }
                }
            }
            else if (treeNode.Name.Equals(this.NodeExtendedParameterName))
            {
                foreach (ParameterTreeNode node in treeNode.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ParameterNumber = node.ParamNo;
                        this.ReadWrite.ExtendedParamterQueue.Enqueue(item);
                    }
                }
            }
            else if (treeNode.Name.Equals(this.NodeStringParameterName))
            {
                foreach (ParameterTreeNode node in treeNode.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ParameterNumber = node.ParamNo;
                        this.ReadWrite.StringParameterQueue.Enqueue(item);
                    }
                }
            }
            else if (treeNode.Name.Equals(this.NodePlcParameterName))
            {
                // Each Find(...)[0] assumes the named node exists under this PLC Parameter group,
                // as CreateRootNode builds it. A missing node throws IndexOutOfRangeException,
                // which buttonOk_Click's catch reports.
                TreeNode intwatchDog = treeNode.Nodes.Find(this.NodeIntWatchdogName, true)[0];
                TreeNode scanWatchDog = treeNode.Nodes.Find(this.NodeScanWatchdogName, true)[0];
                TreeNode serialPorts = treeNode.Nodes.Find(this.NodeSerialPortName, true)[0];
                TreeNode ethernetPorts = treeNode.Nodes.Find(this.NodeEthernetPortName, true)[0];
                TreeNode serialMasterTables = treeNode.Nodes.Find(this.NodeSerialMasterTableName, true)[0];
                TreeNode ethernetMasterTables = treeNode.Nodes.Find(this.NodeEthernetMasterTableName, true)[0];

                // The watchdogs are leaves with no queue; their ticks only set the two flags.
                if (intwatchDog.Checked)
                {
                    this.ReadWrite.isIntWatchDog = true;
                }
                if (scanWatchDog.Checked)
                {
                    this.ReadWrite.isScanWatchDog = true;
                }

                // Com port leaves carry the zero-based port number in ParamNo, which is queued as
                // ParameterNumber.
                foreach (ParameterTreeNode node in serialPorts.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ParameterNumber = node.ParamNo;
                        this.ReadWrite.PlcSerialComQueue.Enqueue(item);
                    }
                }


                foreach (ParameterTreeNode node in ethernetPorts.Nodes)
                {
                    if (node.Checked)
                    {
                        ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                        item.ParameterNumber = node.ParamNo;
                        this.ReadWrite.PlcEthernetComQueue.Enqueue(item);
                    }
                }

                // Master tables sit two levels down: plain port nodes, then MasterTableTreeNode
                // leaves. The port number travels in ProgramNumber and the table number in
                // ParameterNumber.
                foreach (TreeNode portNode in serialMasterTables.Nodes)
                {
                    foreach (MasterTableTreeNode node in portNode.Nodes)
                    {
                        if (node.Checked)
                        {
                            ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                            item.ProgramNumber = node.PortNo;
                            item.ParameterNumber = node.TableNo;
                            this.ReadWrite.SerialMasterTableQueue.Enqueue(item);
                        }
                    }
                }

                foreach (TreeNode portNode in ethernetMasterTables.Nodes)
                {
                    foreach (MasterTableTreeNode node in portNode.Nodes)
                    {
                        if (node.Checked)
                        {
                            ControllerReadWrite.ControllerRwItem item = new ControllerReadWrite.ControllerRwItem();
                            item.ProgramNumber = node.PortNo;
                            item.ParameterNumber = node.TableNo;
                            this.ReadWrite.EthernetMasterTableQueue.Enqueue(item);
                        }
                    }
                }
            }
            else if (treeNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    this.InsertCheckedItemToQueue(node);
                }
            }
        }

        /// <summary>
        /// The write arrow is the first image-list image turned 90 degrees. The read arrow is a
        /// clone of that image turned a further 180, so it points the opposite way. Cloning first
        /// keeps the second turn off the write arrow's image.
        /// </summary>
        public void InitPictureBox()
        {
            Image source = imageListDirection.Images[0];
            source.RotateFlip(RotateFlipType.Rotate90FlipNone);
            pictureBoxWrite.BackgroundImage = source;
            pictureBoxRead.BackgroundImage = source.Clone() as Image;
            pictureBoxRead.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
        }


        /// <summary>
        /// Adds one leaf per number from GetParameterActualNumbers, so gaps in the numbering carry
        /// over. The text is "P" plus four digits, for example 12 becomes "P0012". The Name embeds
        /// the number because InsertVerifyItem keys verify items by Name. Both verify trees are
        /// built from the same project list, so matching leaves share a key.
        /// </summary>
        protected void InitDefaultParameterNode(TreeView treeView, DefaultParameterList parameterList)
        {
            TreeNode[] node = treeView.Nodes.Find(NodeDefaultParameterName, true);
            // Trees built without the parameter group simply get nothing added.
            if (node != null && node.Count() > 0)
            {
                foreach (int defaultParamNo in parameterList.GetParameterActualNumbers())
                {
                    ParameterTreeNode childNode = new ParameterTreeNode();
                    childNode.Name = "NodeDefaultParameter" + defaultParamNo.ToString();
                    childNode.Text = "P" + defaultParamNo.ToString("D4");
                    childNode.ParamNo = defaultParamNo;
                    childNode.Checked = false;
                    node[0].Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// Extended numbers are contiguous from StartAddress. For example, StartAddress 1000 and
        /// Count 3 give P1000, P1001 and P1002.
        /// </summary>
        protected void InitExtendedParameterNode(TreeView treeView, ExtendedParameterList parameterList)
        {
            TreeNode[] node = treeView.Nodes.Find(NodeExtendedParameterName, true);
            if (node != null && node.Count() > 0)
            {
                for (int i = 0; i < parameterList.Count; i++)
                {
                    int extendedParamNo = i + parameterList.StartAddress;
                    ParameterTreeNode childNode = new ParameterTreeNode();
                    childNode.Name = "NodeExtendedParameter" + extendedParamNo.ToString();
                    childNode.Text = "P" + extendedParamNo.ToString("D4");
                    childNode.ParamNo = extendedParamNo;
                    childNode.Checked = false;
                    node[0].Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// String parameter leaves are numbered the same way, from StartAddress for Count entries.
        /// </summary>
        protected void InitStringParameterNode(TreeView treeView, StringParameterList parameterList)
        {
            TreeNode[] node = treeView.Nodes.Find(NodeStringParameterName, true);
            if (node != null && node.Count() > 0)
            {
                for (int i = 0; i < parameterList.Count; i++)
                {
                    int extendedParamNo = i + parameterList.StartAddress;
                    ParameterTreeNode childNode = new ParameterTreeNode();
                    childNode.Name = "NodeExtendedParameter" + extendedParamNo.ToString();
                    childNode.Text = "P" + extendedParamNo.ToString("D4");
                    childNode.ParamNo = extendedParamNo;
                    childNode.Checked = false;
                    node[0].Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// Adds one port node per MasterTableList, with text "LAN" or "COM" plus a one-based index,
        /// for example "COM1". Under it goes one MasterTableTreeNode per table, with text "Table "
        /// plus TableNo + 1 in two digits, so table 0 shows as "Table 01". Port nodes are plain
        /// TreeNodes; only the table leaves carry numbers.
        /// </summary>
        protected void InitMasterTableNode(TreeNode parentNode, MasterTableList[] tablePort, string name)
        {
            for (int i = 0; i < tablePort.Length; i++)
            {
                TreeNode port = new TreeNode();
                port.Name = "NodeMasterTableCom" + tablePort[i].PortNo;
                port.Text = name + (i + 1).ToString();
                port.Checked = false;
                for (int j = 0; j < tablePort[i].Count; j++)
                {
                    MasterTableTreeNode table = new MasterTableTreeNode();
                    table.TableNo = tablePort[i][j].Number;
                    table.PortNo = tablePort[i].PortNo;
                    // The leaf Name combines the group label, the port's list index and the table
                    // number, giving serial and Ethernet tables distinct verify keys.
                    table.Name = "NodeMaster" + name + i.ToString() + "Table" + table.TableNo;
                    table.Text = "Table " + (table.TableNo + 1).ToString("D2");
                    table.Checked = false;
                    port.Nodes.Add(table);
                }
                parentNode.Nodes.Add(port);
            }
        }


        /// <summary>
        /// Fills the com-port leaves under NodePlcCom and the master-table ports under
        /// NodeMasterTable. It returns when the tree has no PLC Parameter group. Serial text uses
        /// Number + 1, so Number 0 shows as "Com1"; Ethernet text uses the list position, as in
        /// "Lan1". ParamNo keeps the zero-based Number in both cases.
        /// </summary>
        protected void InitPlcParameterNode(TreeView treeView,PlcParameterList parameterList)
        {
            TreeNode[] node = treeView.Nodes.Find(NodePlcParameterName, true);
            if (node == null || node.Count() <= 0)
            {
                return;
            }

            foreach (TreeNode parentNode in node[0].Nodes)
            {
                if (parentNode.Name.Equals("NodePlcCom"))
                {
                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (childNode.Name.Equals(NodeSerialPortName))
                        {
                            for (int i = 0; i < parameterList.SerialComPorts.Length; i++)
                            {
                                ParameterTreeNode portNode = new ParameterTreeNode();
                                int serialPortNo = parameterList.SerialComPorts[i].Number + 1;
                                portNode.Name = "NodePlcCom" + serialPortNo.ToString();
                                portNode.Text = "Com" + serialPortNo.ToString();
                                portNode.ParamNo = parameterList.SerialComPorts[i].Number;
                                portNode.Checked = false;
                                childNode.Nodes.Add(portNode);
                            }
                        }
                        else if (childNode.Name.Equals(NodeEthernetPortName))
                        {
                            for (int i = 0; i < parameterList.EthernetComPorts.Length; i++)
                            {
                                ParameterTreeNode portNode = new ParameterTreeNode();
                                int ethPortNo = parameterList.EthernetComPorts[i].Number + 1;
                                portNode.Name = "NodePlcCom" + ethPortNo.ToString();
                                portNode.Text = "Lan" + (i + 1).ToString();
                                portNode.ParamNo = parameterList.EthernetComPorts[i].Number;
                                portNode.Checked = false;
                                childNode.Nodes.Add(portNode);
                            }
                        }
                    }
                }
                else if (parentNode.Name.Equals(NodeMasterTableName))
                {
                    foreach (TreeNode childNode in parentNode.Nodes)
                    {
                        if (childNode.Name.Equals(NodeEthernetMasterTableName))
                        {
                            InitMasterTableNode(childNode, parameterList.EthernetMasterTables, "LAN");
                        }
                        else if (childNode.Name.Equals(NodeSerialMasterTableName))
                        {
                            InitMasterTableNode(childNode, parameterList.SerialMasterTables, "COM");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds the MC program items of one tree from programList. It returns when the tree has
        /// no MC group, as in the compile tree. Ticks are remembered by program number before Clear
        /// and restored afterwards, so refreshes keep the user's choice. A program dropped from the
        /// list loses its tick with its node.
        /// </summary>
        protected void InitProgramNode(TreeView treeView, McsProgramList programList, McsProgramList compareList)
        {
            TreeNode[] node = treeView.Nodes.Find(NodeMcProgramName, true);
            if (node == null || node.Count() == 0)
            {
                return;
            }

            Dictionary<int, bool> checkedPgmbyNo = new Dictionary<int, bool>();

            // Existing children are cast to ProgramTreeNode; only this method adds them.
            foreach (ProgramTreeNode x in node[0].Nodes)
            {
                checkedPgmbyNo[x.ProgramNo] = x.Checked;
            }

            node[0].Nodes.Clear();

            foreach (McsProgram program in programList.ProgramList)
            {
                ProgramTreeNode pgmNode = new ProgramTreeNode(program);
                pgmNode.Checked = false;
                // "Program N" is the key InsertVerifyItem uses. The same number in the project and
                // controller trees pairs them in one verify item.
                pgmNode.Name = "Program " + program.ProgNo.ToString();
                if (checkedPgmbyNo.ContainsKey(pgmNode.ProgramNo))
                {
                    pgmNode.Checked = checkedPgmbyNo[pgmNode.ProgramNo];
                }
                // Red marks any status other than Normal. Lime marks a program missing from
                // compareList, where the indexer returns null. Otherwise the tree's own colour
                // applies. For example, controller program 5 absent from the project shows lime in
                // a controller tree.
                if (program.McStatus != McFileStatus.Normal)
                {
                    pgmNode.ForeColor = Color.Red;
                }
                else if (compareList[pgmNode.ProgramNo] == null)
                {
                    pgmNode.ForeColor = Color.Lime;
                }
                node[0].Nodes.Add(pgmNode);
            }
        }

        /// <summary>
        /// Fills the PLC program group from the project's PlcPrograms, even for trees labelled as
        /// controller. Ticks are kept by program number across rebuilds. A null FileName becomes an
        /// empty Name.
        /// </summary>
        protected void InitPlcProgramNode(TreeView treeView, bool isCompile = false)
        {
            TreeNode[] node = treeView.Nodes.Find(NodePlcProgramName, true);
            if (node == null || node.Count() == 0)
            {
                return;
            }

            Dictionary<int, bool> checkedPgmList = new Dictionary<int, bool>();

            foreach (ProgramTreeNode x in node[0].Nodes)
            {
                checkedPgmList[x.ProgramNo] = x.Checked;
            }

            node[0].Nodes.Clear();
            foreach (McsProgram program in this.McsProject.ProgramList.PlcPrograms)
            {
                ProgramTreeNode pgmNode = new ProgramTreeNode(program);
                pgmNode.Checked = false;
                pgmNode.Name = program.FileName ?? "";
                if (checkedPgmList.ContainsKey(pgmNode.ProgramNo))
                {
                    pgmNode.Checked = checkedPgmList[pgmNode.ProgramNo];
                }
                else if(isCompile && pgmNode.Name.ToUpper().Contains("Int".ToUpper()))
                {
                    pgmNode.Checked = true;
                }

                node[0].Nodes.Add(pgmNode);
            }
        }

        /// <summary>
        /// Adds every kind of parameter leaf. Each Init method quietly skips a tree lacking its
        /// group. None of them clears existing leaves, so a second call on the same tree would
        /// duplicate them.
        /// </summary>
        protected void InitTreeView(TreeView treeView)
        {
            InitDefaultParameterNode(treeView, McsProject.DefaultParameterList);
            InitExtendedParameterNode(treeView, McsProject.ExtendedParameterList);
            InitStringParameterNode(treeView, McsProject.StringParameterList);
            InitPlcParameterNode(treeView, McsProject.PlcParameterList);
        }

        /// <summary>
        /// Builds the group nodes of one tree, which the code finds by Name: NodeProgram holding
        /// NodeMcProgram, NodeOperationProgram and NodePlcProgram as asked, and for a full tree also
        /// NodeParameter (default, extended, string) and NodePlcParameter (watchdogs, com ports,
        /// master tables). The Init* methods then add the item nodes under them.
        /// </summary>
        protected static TreeNode CreateRootNode(string text, bool mcProgram, bool plcProgram, bool full)
        {
            TreeNode program = new TreeNode(ExtraString.ProgramText.Trim()) { Name = "NodeProgram" };
            if (mcProgram)
            {
                program.Nodes.Add(new TreeNode("MC " + ExtraString.ProgramText.Trim()) { Name = "NodeMcProgram" });
            }
            if (full)
            {
                // Only full trees get the operation program node, so IsOperationNo and the
                // operation verify item come only from full trees.
                program.Nodes.Add(new TreeNode("Operation Program Number") { Name = "NodeOperationProgram" });
            }
            if (plcProgram)
            {
                program.Nodes.Add(new TreeNode("PLC " + ExtraString.ProgramText.Trim()) { Name = "NodePlcProgram" });
            }
            TreeNode root = new TreeNode(text) { Name = "NodeRoot" };
            root.Nodes.Add(program);
            if (full)
            {
                TreeNode parameter = new TreeNode("Parameter") { Name = "NodeParameter" };
                parameter.Nodes.Add(new TreeNode(ExtraString.DefaultParameterText.Trim()) { Name = "NodeDefaultParameter" });
                parameter.Nodes.Add(new TreeNode(ExtraString.ExtendedParameterText.Trim()) { Name = "NodeExtendedParameter" });
                parameter.Nodes.Add(new TreeNode(ExtraString.StringParameterText.Trim()) { Name = "NodeStringParameter" });
                root.Nodes.Add(parameter);

                TreeNode plcParameter = new TreeNode("PLC Parameter") { Name = "NodePlcParameter" };
                TreeNode watchDog = new TreeNode(ExtraString.WatchDogText.Trim(' ', ':')) { Name = "NodePlcWatchDog" };
                watchDog.Nodes.Add(new TreeNode("Int") { Name = "NodeIntWatchDog" });
                watchDog.Nodes.Add(new TreeNode("Scan") { Name = "NodeScanWatchDog" });
                TreeNode com = new TreeNode(ExtraString.ComPortSettringText.Trim(' ', ':')) { Name = "NodePlcCom" };
                com.Nodes.Add(new TreeNode("Serial") { Name = "NodeSerialPort" });
                com.Nodes.Add(new TreeNode("Ethernet") { Name = "NodeEthernetPort" });
                TreeNode masterTable = new TreeNode(ExtraString.MasterTableText.Trim()) { Name = "NodeMasterTable" };
                masterTable.Nodes.Add(new TreeNode("Serial") { Name = "NodeSerialMasterTable" });
                masterTable.Nodes.Add(new TreeNode("Ethernet") { Name = "NodeEthernetMasterTable" });
                plcParameter.Nodes.Add(watchDog);
                plcParameter.Nodes.Add(com);
                plcParameter.Nodes.Add(masterTable);
                root.Nodes.Add(plcParameter);
            }
            return root;
        }

        /// <summary>
        /// A tree item bound to one McsProgram, with the number stored apart from the display text
        /// so lookups never parse text. PLC text programs show only their Comment. Others show
        /// "number : comment", for example "12 : main".
        /// </summary>
        public class ProgramTreeNode : TreeNode
        {

            public int ProgramNo { get; set; }
            public McsProgram McsProgram { get; }
            public ProgramTreeNode(McsProgram program)
            {
                this.ProgramNo = program.ProgNo;
                this.McsProgram = program;
                // For a program that is not a TextProgram, the cast yields null and the ?? turns
                // it into false.
                if ((program as TextProgram)?.IsPlc ?? false)
                {
                    this.Text = program.Comment;
                }
                else
                {
                    this.Text = string.Format("{0} : {1}", program.ProgNo, program.Comment);
                }
            }
        }

        /// <summary>
        /// ParamNo holds the parameter number on parameter leaves and the zero-based port number on
        /// com-port leaves.
        /// </summary>
        public class ParameterTreeNode : TreeNode
        {
            public int ParamNo { get; set; }
        }


        /// <summary>
        /// Leaf for one master table: PortNo is the owning port's number, TableNo the zero-based
        /// table number.
        /// </summary>
        public class MasterTableTreeNode : TreeNode
        {
            public int PortNo { get; set; }
            public int TableNo { get; set; }
        }

        /// <summary>
        /// Values equal tab indices in the order the pages are added to tabMain. Every switch on
        /// SelectedIndex relies on that order.
        /// </summary>
        public enum FormPage
        {
            Read = 0,
            Write = 1,
            Verify = 2,
            Compile = 3,
            Delete = 4,
        }

        /// <summary>
        /// PLC program nodes are filled once here for every tree with a PLC group, unlike MC
        /// programs, which refresh on each tab change. The compile tree passes true to get its
        /// default ticks. The timer then starts polling, and the current tab's trees are filled.
        /// </summary>
        private void FormReadWrite2_Load(object sender, EventArgs e)
        {
            InitPlcProgramNode(treeViewReadProject);
            InitPlcProgramNode(treeviewWriteProject);
            InitPlcProgramNode(treeViewReadController);
            InitPlcProgramNode(treeviewWriteController);
            InitPlcProgramNode(treeviewCompileController, true);
            InitPlcProgramNode(treeViewVerifyProject);
            InitPlcProgramNode(treeViewVerifyController);

            this.timerStatus.Start();
            this.UpdateTabPageTree();
        }

        /// <summary>
        /// Toggles the root and pushes the new state to every descendant. The programmatic root
        /// change raises AfterCheck with an Unknown action, which is ignored, so the push-down has
        /// to be called here.
        /// </summary>
        private void buttonReadCheckAll_Click(object sender, EventArgs e)
        {

            treeViewReadController.Nodes[0].Checked = !treeViewReadController.Nodes[0].Checked;
            this.SetCheckChildNode(treeViewReadController.Nodes[0]);
        }

        /// <summary>
        /// Only while connected: the controller list is re-read synchronously on the UI thread
        /// under a wait cursor, then the MC items are rebuilt with ticks kept and the group ticks
        /// recomputed.
        /// </summary>
        private void buttonReadControllerRefresh_Click(object sender, EventArgs e)
        {
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                Cursor = Cursors.WaitCursor;
                this.McsCommunicator.ProgramList.ReadProgramListInfoFromController();
                this.InitProgramNode(this.treeViewReadController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                this.UpdateCheckStatus(treeViewReadController.Nodes[0]);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ExtraString.UpdateProgramListComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recursive. It descends only into ticked nodes that have children, so unticked branches
        /// are skipped. Each ticked leaf becomes, or updates, a verify item stored under its Name.
        /// isProject chooses which side of the item is filled, so calling it for the project tree
        /// and then the controller tree pairs both sides. The if-chain order matters: PLC programs
        /// are also ProgramTreeNodes, so the first branch excludes the PLC parent.
        /// </summary>
        public void InsertVerifyItem(TreeNode node, ControllerVerify verify, bool isProject)
        {
            if (node == null)
            {
                return;
            }

            if (node.Nodes.Count > 0 && node.Checked == true)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    InsertVerifyItem(child, verify, isProject);
                }
            }
            else
            {
                if (node.Checked == true)
                {
                    if (node is ProgramTreeNode && !node.Parent.Name.Equals(this.NodePlcProgramName))
                    {
                        ProgramTreeNode pgmNode = node as ProgramTreeNode;
                        McsProgram program = null;
                        // Lookups by Name return the existing item when the other tree already
                        // created it; otherwise a new item is stored under that Name.
                        ControllerVerify.ProgramVerifyItem programItem = verify[pgmNode.Name] as ControllerVerify.ProgramVerifyItem;
                        if (programItem == null)
                        {
                            programItem = new ControllerVerify.ProgramVerifyItem();
                            verify[pgmNode.Name] = programItem;
                        }
                        if (isProject)
                        {
                            // The project side comes from ReadWrite.ProgramList, refreshed by
                            // LoadProject at the start of the OK click. When GetProgram finds
                            // nothing, the side stays null.
                            ReadWrite.ProgramList.GetProgram(pgmNode.ProgramNo, ref program);
                            programItem.Project = program;
                        }
                        else
                        {
                            McsCommunicator.ProgramList.GetProgram(pgmNode.ProgramNo, ref program);
                            programItem.Controller = program;
                        }
                    }
                    else if (node.Name.Equals(this.NodeOperationProgram))
                    {
                        ControllerVerify.OperationNumberVerifyItem operNoItem = verify[node.Name] as ControllerVerify.OperationNumberVerifyItem;
                        if (operNoItem == null)
                        {
                            operNoItem = new ControllerVerify.OperationNumberVerifyItem();
                            verify[node.Name] = operNoItem;
                        }
                        // The Exist flags record which trees had the node ticked. The values are
                        // the project's operation program number and the communicator's current
                        // program number.
                        if (isProject)
                        {
                            operNoItem.ProjectExist = true;
                            operNoItem.Project = this.ReadWrite.ProgramList.OperationProgramNo;
                        }
                        else
                        {
                            operNoItem.ControllerExist = true;
                            operNoItem.Controller = this.McsCommunicator.CurrentProgramNo;
                        }
                    }
                    else if (node.Parent.Name.Equals(NodePlcProgramName))
                    {
                        ControllerVerify.ProgramVerifyItem programItem = verify[node.Name] as ControllerVerify.ProgramVerifyItem;
                        if (programItem == null)
                        {
                            programItem = new ControllerVerify.ProgramVerifyItem();
                            verify[node.Name] = programItem;
                        }

                        ProgramTreeNode pgmNode = node as ProgramTreeNode;
                        if (pgmNode != null)
                        {
                            if (isProject)
                            {
                                // The project side comes from the loaded project list by number.
                                // The controller side is a new TextProgram built here from the
                                // node's number and displayed text, not taken from the
                                // communicator's list.
                                programItem.Project = ReadWrite.ProgramList[pgmNode.ProgramNo];
                            }
                            else
                            {
                                programItem.Controller = new TextProgram(pgmNode.ProgramNo, true) { Comment = node.Text };
                            }
                        }


                    }
                    else if (node.Parent.Name.Equals(this.NodeDefaultParameterName))
                    {
                        ControllerVerify.DefaultParameterVerifyItem paramItem = verify[node.Name] as ControllerVerify.DefaultParameterVerifyItem;
                        ParameterTreeNode paramNode = node as ParameterTreeNode;
                        if (paramItem == null)
                        {
                            paramItem = new ControllerVerify.DefaultParameterVerifyItem(this.ReadWrite.DefaultParameterList, this.McsCommunicator);
                            verify[node.Name] = paramItem;
                        }
                        // Parameter items are built with the matching project list and the
                        // communicator. Each side receives only the leaf's text, for example
                        // "P0012", while ParamNo identifies the parameter.
                        paramItem.ParamNo = paramNode.ParamNo;
                        if (isProject)
                        {
                            paramItem.ProjectDataText = node.Text;
                        }
                        else
                        {
                            paramItem.ControllerDataText = node.Text;
                        }
                    }
                    else if (node.Parent.Name.Equals(NodeExtendedParameterName))
                    {
                        ControllerVerify.ExtendedParameterVerifyItem paramItem = verify[node.Name] as ControllerVerify.ExtendedParameterVerifyItem;
                        ParameterTreeNode paramNode = node as ParameterTreeNode;
                        if (paramItem == null)
                        {
                            paramItem = new ControllerVerify.ExtendedParameterVerifyItem(this.ReadWrite.ExtendedParameterList, this.McsCommunicator);
                            verify[node.Name] = paramItem;
                        }
                        paramItem.ParamNo = paramNode.ParamNo;
                        if (isProject)
                        {
                            paramItem.ProjectDataText = node.Text;
                        }
                        else
                        {
                            paramItem.ControllerDataText = node.Text;
                        }
                    }

                    else if (node.Parent.Name.Equals(NodeStringParameterName))
                    {
                        ControllerVerify.StringParameterVerifyItem paramItem = verify[node.Name] as ControllerVerify.StringParameterVerifyItem;
                        ParameterTreeNode paramNode = node as ParameterTreeNode;
                        if (paramItem == null)
                        {
                            paramItem = new ControllerVerify.StringParameterVerifyItem(this.ReadWrite.StringParameterList, this.McsCommunicator);
                            verify[node.Name] = paramItem;
                        }
                        paramItem.ParamNo = paramNode.ParamNo;
                        if (isProject)
                        {
                            paramItem.ProjectDataText = node.Text;
                        }
                        else
                        {
                            paramItem.ControllerDataText = node.Text;
                        }
                    }
                    else if (node.Parent.Name.Equals(NodeSerialPortName) || node.Parent.Name.Equals(NodeEthernetPortName))
                    {
                        // Serial and Ethernet port leaves share one item type. PortNo is the
                        // zero-based number kept in ParamNo.
                        ControllerVerify.ComPortVerifyItem comItem = verify[node.Name] as ControllerVerify.ComPortVerifyItem;
                        ParameterTreeNode comNode = node as ParameterTreeNode;
                        if (comItem == null)
                        {
                            comItem = new ControllerVerify.ComPortVerifyItem(this.ReadWrite.PlcParameterList, this.McsCommunicator);
                            verify[node.Name] = comItem;
                        }
                        comItem.PortNo = comNode.ParamNo;
                        if (isProject)
                        {
                            comItem.ProjectDataText = node.Text;
                        }
                        else
                        {
                            comItem.ControllerDataText = node.Text;
                        }
                    }
                    else if (node is MasterTableTreeNode)
                    {
                        ControllerVerify.MasterTableVerifyItem master = verify[node.Name] as ControllerVerify.MasterTableVerifyItem;
                        MasterTableTreeNode masterNode = node as MasterTableTreeNode;
                        if (master == null)
                        {
                            master = new ControllerVerify.MasterTableVerifyItem(this.ReadWrite.PlcParameterList, this.McsCommunicator);
                            verify[node.Name] = master;
                        }
                        master.PortNo = masterNode.PortNo;
                        master.TableNo = masterNode.TableNo;
                        if (isProject)
                        {
                            // The text joins port and table labels, for example "COM1 Table 01".
                            master.ProjectDataText = node.Parent.Text + " " + node.Text;
                        }
                        else
                        {
                            master.ControllerDataText = node.Parent.Text + " " + node.Text;
                        }
                    }
                    else if (node.Name.Equals(NodeIntWatchdogName))
                    {
                        ControllerVerify.WatchDogVerifyItem watchdog = verify[node.Name] as ControllerVerify.WatchDogVerifyItem;
                        if (watchdog == null)
                        {
                            watchdog = new ControllerVerify.WatchDogVerifyItem(this.ReadWrite.PlcParameterList, this.McsCommunicator);
                            verify[node.Name] = watchdog;
                        }
                        // Int and Scan share the WatchDogVerifyItem type but have separate keys.
                        // IsInt tells the two apart.
                        watchdog.IsInt = true;
                        if (isProject)
                        {
                            watchdog.ProjectDataText = node.Text ?? "";
                        }
                        else
                        {
                            watchdog.ControllerDataText = node.Text ?? "";
                        }

                    }
                    else if (node.Name.Equals(NodeScanWatchdogName))
                    {
                        ControllerVerify.WatchDogVerifyItem watchdog = verify[node.Name] as ControllerVerify.WatchDogVerifyItem;
                        if (watchdog == null)
                        {
                            watchdog = new ControllerVerify.WatchDogVerifyItem(this.ReadWrite.PlcParameterList, this.McsCommunicator);
                            verify[node.Name] = watchdog;
                        }
                        watchdog.IsInt = false;
                        if (isProject)
                        {
                            watchdog.ProjectDataText = node.Text ?? "";
                        }
                        else
                        {
                            watchdog.ControllerDataText = node.Text ?? "";
                        }

                    }
                }
            }

        }



        /// <summary>
        /// Runs the operation for the active tab in stages. It refuses while busy, refuses changes
        /// while the controller runs in auto mode, and refuses compile during alarms 300–399. It
        /// then loads the project, picks the tree and warning, confirms, unlocks the password, and
        /// converts ticks to work. Communication is paused around the awaited operation and resumed
        /// in finally. A failure anywhere in the try ends in an error message box.
        /// </summary>
        private async void buttonOk_Click(object sender, EventArgs e)
        {
            TreeView treeView = null;
            string warning = string.Empty;


            int errorCode = 0;
            // The timer also disables the button during a run; this check covers a click before
            // the next tick.
            if (this.ReadWrite.IsRunning || this.VerifyController.IsRunning)
            {
                MessageBox.Show(ExtraString.ReadWriteNotComplete, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Running)
            {
                // Write (1), compile (3) and delete (4) are refused while the controller's program
                // is running; read and verify are allowed.
                if (this.tabMain.SelectedIndex == 4 || this.tabMain.SelectedIndex == 1 || this.tabMain.SelectedIndex == 3)
                {
                    MessageBox.Show(ExtraString.ProgramWriteWhileRunning, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (this.tabMain.SelectedIndex == 3) // Compile Mode
            {
                // Inclusive range: alarm 300 or 399 stops compile, 400 does not.
                if (McsCommunicator.CurrentAlarmNo >= 300 && McsCommunicator.CurrentAlarmNo < 400)
                {
                    MessageBox.Show(ExtraString.RetryCompileAfterReset, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            try
            {
                // Queues are cleared first, so items from the previous run are not sent again. The
                // project is reloaded so queueing and verify see current data.
                this.ReadWrite.ClearQueue();
                this.ReadWrite.LoadProject();
                LockProgramList.Clear();
                List<ControllerVerify.VerifyResult> verifyResultList = null;

                switch (this.tabMain.SelectedIndex)
                {
                    case 0:
                        treeView = this.treeViewReadController;
                        warning = ExtraString.ReadControllerWarnning;
                        var q = treeView.Nodes.Find(NodePlcProgramName, true).Where(x => x.Checked);

                        // Reading is refused while ladder monitoring is active.
                        if (this.FormManager.IsMonitoring)
                        {
                            MessageBox.Show(this, ExtraString.OperationFailLadderMonitoring, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    case 1:
                        {
                            #region Write tab
                            // Computed from the whole project tree before any prompt or queueing.
                            ReadWrite.WriteAllSelected = IsAllChecked(treeviewWriteProject.Nodes[0]);

                            // With unsaved edits: Yes saves and reloads, so the write sends the
                            // saved data. No keeps the data loaded above. Cancel stops after a
                            // notice.
                            if (this.FormManager.IsEdited)
                            {
                                DialogResult result = MessageBox.Show(ExtraString.ProjectSaveQuestionBeforWriteController, ExtraString.MessageTitleResult,
                                                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                                if (result == DialogResult.Cancel)
                                {
                                    MessageBox.Show(ExtraString.WriteControllerCancel, ExtraString.MessageTitleResult, MessageBoxButtons.OK);
                                    return;
                                }
                                else if (result == DialogResult.Yes)
                                {
                                    this.FormManager.SaveEditedData();
                                    this.ReadWrite.LoadProject();
                                }
                            }

                            // The write project tree is built with full groups, so both lookups
                            // find a node. The two messages only inform and do not stop the write.
                            TreeNode paramNode = treeviewWriteProject.Nodes.Find(NodeParameterName, true)[0];
                            TreeNode plcProgramNode = treeviewWriteProject.Nodes.Find(NodePlcProgramName, true)[0];
                            if (paramNode.Checked)
                            {
                                MessageBox.Show(ExtraString.ParameterWriteControllerInfo, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            if (plcProgramNode.Checked)
                            {
                                MessageBox.Show(ExtraString.PlcWriteControllerInfo, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            treeView = this.treeviewWriteProject;
                            warning = ExtraString.WriteControllerWarning;
                            #endregion
                        }
                        break;
                    case 4:
                        {
                            treeView = this.treeViewDeleteController;
                            warning = ExtraString.DeleteControllerWarning;
                        }
                        break;
                    case 3:
                        {
                            treeView = this.treeviewCompileController;
                            warning = ExtraString.CompileControllerWarning;
                        }
                        break;
                    case 2:
                        {
                            // Verify sets no single tree; the branch below reads both verify
                            // trees.
                            warning = ExtraString.VerifyControllerWarning;
                        }
                        break;
                }


                // Any answer but OK stops here, before the password check and before anything is
                // queued.
                if (MessageBox.Show(warning, ExtraString.MessageTitleResult, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    return;
                }

                // Throws when the password read fails or the unlock dialog is cancelled. The outer
                // catch shows the message, and nothing has been queued yet.
                UnlockPassword();

                if (this.tabMain.SelectedIndex != 2)
                {

                    // The root's tick, kept by UpdateCheckStatus, is true only when something
                    // under it is ticked.
                    if (!treeView.Nodes[0].Checked)
                    {
                        MessageBox.Show(ExtraString.NotSelected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    this.InsertCheckedItemToQueue(treeView.Nodes[0]);
                    // Locked controller programs found while queueing a write are shown in the
                    // attribute dialog before the write starts.
                    if (this.LockProgramList.Count > 0)
                    {
                        this.FormManager.ShowProgramAttributeDialog(this, this.LockProgramList, this.McsCommunicator);
                    }
                }
                else
                {

                    // Project first, then controller, both into the same VerifyController items,
                    // keyed by node Name.
                    this.InsertVerifyItem(this.treeViewVerifyProject.Nodes[0], this.VerifyController, true);
                    this.InsertVerifyItem(this.treeViewVerifyController.Nodes[0], this.VerifyController, false);
                }
                Queue<ControllerReadWrite.FailedRwItem> failedQueue = null;
                // Copied whatever tab is active; the box is shown only on the write and delete
                // tabs.
                ReadWrite.AutoRefreshProgramList = this.checkBoxAutoRefresh.Checked;


                // The previous interval is saved for the finally block. TimerResolution is created
                // with 1 and disposed there, so it lives only for the operation.
                int prevInterval = McsCommunicator.Interval;
                TimerResolution timerResolution = new TimerResolution(1);
                try
                {
                    McsCommunicator.Interval = 1;
                    McsCommunicator.PauseCommunication();
                    Cursor = Cursors.WaitCursor;

                    switch (this.tabMain.SelectedIndex)
                    {
                        case 0: // Read

                            // After a read, the project has changed, so windows are refreshed and
                            // both the write-controller and read-project trees are rebuilt from
                            // the new lists.
                            failedQueue = await this.ReadWrite.StartRead();
                            FormManager.UpdateWindow(McsProject);
                            this.InitProgramNode(this.treeviewWriteController, this.McsProject.ProgramList, McsProject.ProgramList);
                            if (errorCode != 0)
                            {
                                Logger.WriteLog("Controller R/W", "Failed to get program list from project Error code " + errorCode.ToString(), (uint)LogLevel.ERROR);
                            }
                            else
                            {
                                this.InitProgramNode(this.treeViewReadProject, this.McsProject.ProgramList, McsCommunicator.ProgramList);
                            }
                            break;
                        case 1: // Write
                            failedQueue = await this.ReadWrite.StartWrite();

                            if (errorCode != 0)
                            {
                                Logger.WriteLog("Controller R/W", "Failed to get program list from controller Error code " + errorCode.ToString(), (uint)LogLevel.ERROR);
                            }
                            else
                            {
                                this.InitProgramNode(this.treeviewWriteController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                            }
                            break;
                        case 4: // Delete
                            failedQueue = await this.ReadWrite.StartDelete();

                            if (errorCode != 0)
                            {
                                Logger.WriteLog("Controller R/W", "Failed to get program list from controller Error code " + errorCode.ToString(), (uint)LogLevel.ERROR);
                            }
                            else
                            {
                                this.InitProgramNode(this.treeViewDeleteController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                            }
                            break;
                        case 3: // Compile
                            failedQueue = await this.ReadWrite.StartCompile();
                            break;
                        case 2: // Verify
                            Cursor = Cursors.WaitCursor;
                            // Verify runs on VerifyController and does not touch failedQueue. Any
                            // result whose text is not ExtraString.Match opens the result window
                            // and closes this form; otherwise a match message is shown.
                            verifyResultList = await this.VerifyController.CreateVerifyTask();
                            Cursor = Cursors.Default;
                            if (verifyResultList.Where(x => x.ResultText.Equals(ExtraString.Match) == false).ToList().Count > 0)
                            {
                                FormManager.ShowVerifyResultWindow(verifyResultList);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Matched", "Verify", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                    }
                }
                finally
                {
                    // Runs even when the awaited operation throws, so the interval is restored and
                    // communication resumed before the catch shows the error.
                    McsCommunicator.Interval = prevInterval;
                    timerResolution.Dispose();
                    this.McsCommunicator.ResumeCommunication();
                }

                Cursor = Cursors.Default;
                // Failed items get a result dialog. Otherwise the message depends on
                // ReadWrite.RunStatus: Abort shows the cancel text, anything else success. After a
                // verify failedQueue is null, so only RunStatus decides.
                if (failedQueue != null && failedQueue.Count > 0)
                {
                    using (FormRwResult fail = new FormRwResult(failedQueue))
                    {
                        fail.ShowDialog();
                    }
                }
                else if (ReadWrite.RunStatus != ControllerReadWrite.OperationStatus.Abort)
                {
                    MessageBox.Show(ExtraString.OperationSuccess, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ExtraString.Cancel, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the password check, node lookups or the operations end here as
                // an error box.
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }


        }

        /// <summary>
        /// Started on Load, each tick refreshes the progress bar and status, the enabled state and
        /// the title from the controllers' current state.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {

            this.UpdateProgressUi();
            this.UpdateEnableUi();
            this.UpdateTitle();

        }

        private void buttonWriteCheckAll_Click(object sender, EventArgs e)
        {
            treeviewWriteProject.Nodes[0].Checked = !treeviewWriteProject.Nodes[0].Checked;
            SetCheckChildNode(treeviewWriteProject.Nodes[0]);
        }

        /// <summary>
        /// Switching tabs rebuilds the new tab's MC program items and ticks.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {

            this.UpdateTabPageTree();

        }

        /// <summary>
        /// Only user ticks are handled; Unknown is the action of programmatic changes, which are
        /// ignored to avoid recursion. A user tick is pushed down to the node's children, then the
        /// whole tree is recomputed upward from the root. The sender cast guards against a
        /// non-TreeView sender.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeView treeView = sender as TreeView;
            if (e.Action != TreeViewAction.Unknown)
            {
                SetCheckChildNode(e.Node);
                if (treeView != null)
                {
                    UpdateCheckStatus(treeView.Nodes[0]);
                }
            }
        }

        private void buttonDeleteCheckAll_Click(object sender, EventArgs e)
        {
            // Same toggle as the read check-all, applied to the delete tree.
            treeViewDeleteController.Nodes[0].Checked = !treeViewDeleteController.Nodes[0].Checked;
            SetCheckChildNode(treeViewDeleteController.Nodes[0]);
        }

        private void buttonCompileCheckAll_Click(object sender, EventArgs e)
        {
            // Same toggle on the compile tree. It overrides the default INT ticks set on Load.
            treeviewCompileController.Nodes[0].Checked = !treeviewCompileController.Nodes[0].Checked;
            SetCheckChildNode(treeviewCompileController.Nodes[0]);
        }

        private void buttonVerifyProjectCheckAll_Click(object sender, EventArgs e)
        {
            treeViewVerifyProject.Nodes[0].Checked = !treeViewVerifyProject.Nodes[0].Checked;
            SetCheckChildNode(treeViewVerifyProject.Nodes[0]);
        }

        private void buttonVeifyControllerCheckAll_Click(object sender, EventArgs e)
        {
            treeViewVerifyController.Nodes[0].Checked = !treeViewVerifyController.Nodes[0].Checked;
            SetCheckChildNode(treeViewVerifyController.Nodes[0]);
        }

        /// <summary>
        /// Same refresh as on the read tab, for the write controller tree.
        /// </summary>
        private void buttonWriteControllerRefresh_Click(object sender, EventArgs e)
        {
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                Cursor = Cursors.WaitCursor;
                this.McsCommunicator.ProgramList.ReadProgramListInfoFromController();
                this.InitProgramNode(this.treeviewWriteController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                this.UpdateCheckStatus(treeviewWriteController.Nodes[0]);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ExtraString.UpdateProgramListComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonVerifyControllerRefresh_Click(object sender, EventArgs e)
        {
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                Cursor = Cursors.WaitCursor;
                this.McsCommunicator.ProgramList.ReadProgramListInfoFromController();
                this.InitProgramNode(this.treeViewVerifyController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                this.UpdateCheckStatus(treeViewVerifyController.Nodes[0]);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ExtraString.UpdateProgramListComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same refresh for the delete tree, which has only the MC program group.
        /// </summary>
        private void buttonDeleteRefresh_Click(object sender, EventArgs e)
        {
            if (this.McsCommunicator.Connection == McsComStatus.Connected)
            {
                Cursor = Cursors.WaitCursor;
                this.McsCommunicator.ProgramList.ReadProgramListInfoFromController();
                this.InitProgramNode(this.treeViewDeleteController, this.McsCommunicator.ProgramList, McsProject.ProgramList);
                this.UpdateCheckStatus(treeViewDeleteController.Nodes[0]);
                this.Cursor = Cursors.Default;

                MessageBox.Show(ExtraString.UpdateProgramListComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the controller's password state first and throws, after logging, when that fails.
        /// Read and verify need the read lock open; write and delete need the write lock. Compile
        /// returns after the read without checking either lock. A locked state opens the unlock
        /// dialog, and anything but OK throws with the cancel text, which buttonOk_Click reports.
        /// </summary>
        private void UnlockPassword()
        {
            McsPassword cPassword = new McsPassword();
            int errorcode;
            McsPassword.McsPasswordType passwordType = McsPassword.McsPasswordType.Read;
            bool isLocked = false;

            errorcode = cPassword.GetPasswordFromController(this.McsCommunicator);
            if (errorcode != 0)
            {
                Logger.WriteLog("Read/Write Window unlock password", "Failed to get mcs password info", (uint)LogLevel.ERROR);
                // The controller's error code is formatted into the OperationStop message.
                throw new Exception(string.Format(ExtraString.OperationStop, errorcode.ToString()));
            }

            switch (this.tabMain.SelectedIndex)
            {
                case 0: // Read                
                case 2: // Verify                       
                    passwordType = McsPassword.McsPasswordType.Read;
                    if (cPassword.ReadLock == McsPassword.McsPasswordStatus.Locked)
                    {
                        isLocked = true;
                    }
                    break;
                case 1: // Write      
                case 4: // Delete                    
                    passwordType = McsPassword.McsPasswordType.Write;
                    if (cPassword.WriteLock == McsPassword.McsPasswordStatus.Locked)
                    {
                        isLocked = true;
                    }
                    break;
                default:
                    return;
            }

            if (isLocked)
            {
                if (this.FormManager.ShowUnLockDialog(this, passwordType, this.McsCommunicator) != DialogResult.OK)
                {
                    throw new Exception(ExtraString.Cancel);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the timer and image list, then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReadWrite2));
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.tabMain = new MetroFramework.Controls.MetroTabControl();
            this.tabPageRead = new MetroFramework.Controls.MetroTabPage();
            this.panelReadMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelReadProject = new System.Windows.Forms.Label();
            this.treeViewReadController = new LorneRel.FastCheckTreeView();
            this.treeViewReadProject = new LorneRel.FastCheckTreeView();
            this.panelReadControllerTitle = new System.Windows.Forms.TableLayoutPanel();
            this.buttonReadCheckAll = new System.Windows.Forms.Button();
            this.buttonReadControllerRefresh = new System.Windows.Forms.Button();
            this.labelReadController = new System.Windows.Forms.Label();
            this.pictureBoxRead = new System.Windows.Forms.PictureBox();
            this.tabPageWrite = new MetroFramework.Controls.MetroTabPage();
            this.panelWrite = new System.Windows.Forms.TableLayoutPanel();
            this.panelWriteProjectMenu = new System.Windows.Forms.TableLayoutPanel();
            this.buttonWriteCheckAll = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.treeviewWriteController = new LorneRel.FastCheckTreeView();
            this.treeviewWriteProject = new LorneRel.FastCheckTreeView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonWriteControllerRefresh = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBoxWrite = new System.Windows.Forms.PictureBox();
            this.tabPageVerify = new MetroFramework.Controls.MetroTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonVerifyProjectCheckAll = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.treeViewVerifyController = new LorneRel.FastCheckTreeView();
            this.treeViewVerifyProject = new LorneRel.FastCheckTreeView();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonVeifyControllerCheckAll = new System.Windows.Forms.Button();
            this.buttonVerifyControllerRefresh = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBoxVerify = new System.Windows.Forms.PictureBox();
            this.tabPageCompile = new MetroFramework.Controls.MetroTabPage();
            this.panelCompileMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCompileCheckAll = new System.Windows.Forms.Button();
            this.labelCompilTitle = new System.Windows.Forms.Label();
            this.treeviewCompileController = new LorneRel.FastCheckTreeView();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageDelete = new MetroFramework.Controls.MetroTabPage();
            this.tableLayoutPanelDelete = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDeleteRefresh = new System.Windows.Forms.Button();
            this.buttonDeleteCheckAll = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.treeViewDeleteController = new LorneRel.FastCheckTreeView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarStatus = new MetroFramework.Controls.MetroProgressBar();
            this.checkBoxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.imageListDirection = new System.Windows.Forms.ImageList(this.components);
            this.tabMain.SuspendLayout();
            this.tabPageRead.SuspendLayout();
            this.panelReadMain.SuspendLayout();
            this.panelReadControllerTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRead)).BeginInit();
            this.tabPageWrite.SuspendLayout();
            this.panelWrite.SuspendLayout();
            this.panelWriteProjectMenu.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWrite)).BeginInit();
            this.tabPageVerify.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerify)).BeginInit();
            this.tabPageCompile.SuspendLayout();
            this.panelCompileMain.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabPageDelete.SuspendLayout();
            this.tableLayoutPanelDelete.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerStatus
            // 
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // tabMain
            // 
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tableLayoutPanel1.SetColumnSpan(this.tabMain, 3);
            this.tabMain.Controls.Add(this.tabPageRead);
            this.tabMain.Controls.Add(this.tabPageWrite);
            this.tabMain.Controls.Add(this.tabPageVerify);
            this.tabMain.Controls.Add(this.tabPageCompile);
            this.tabMain.Controls.Add(this.tabPageDelete);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 4;
            this.tabMain.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabMain.UseSelectable = true;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPageRead
            // 
            resources.ApplyResources(this.tabPageRead, "tabPageRead");
            this.tabPageRead.Controls.Add(this.panelReadMain);
            this.tabPageRead.HorizontalScrollbarBarColor = true;
            this.tabPageRead.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageRead.HorizontalScrollbarSize = 13;
            this.tabPageRead.Name = "tabPageRead";
            this.tabPageRead.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabPageRead.VerticalScrollbarBarColor = true;
            this.tabPageRead.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageRead.VerticalScrollbarSize = 9;
            // 
            // panelReadMain
            // 
            resources.ApplyResources(this.panelReadMain, "panelReadMain");
            this.panelReadMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.panelReadMain.Controls.Add(this.labelReadProject, 0, 0);
            this.panelReadMain.Controls.Add(this.treeViewReadController, 2, 1);
            this.panelReadMain.Controls.Add(this.treeViewReadProject, 0, 1);
            this.panelReadMain.Controls.Add(this.panelReadControllerTitle, 2, 0);
            this.panelReadMain.Controls.Add(this.pictureBoxRead, 1, 1);
            this.panelReadMain.Name = "panelReadMain";
            // 
            // labelReadProject
            // 
            resources.ApplyResources(this.labelReadProject, "labelReadProject");
            this.labelReadProject.ForeColor = System.Drawing.Color.White;
            this.labelReadProject.Name = "labelReadProject";
            // 
            // treeViewReadController
            // 
            resources.ApplyResources(this.treeViewReadController, "treeViewReadController");
            this.treeViewReadController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeViewReadController.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewReadController.CheckBoxes = true;
            this.treeViewReadController.ForeColor = System.Drawing.Color.White;
            this.treeViewReadController.Name = "treeViewReadController";
            this.treeViewReadController.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode(ExtraString.Controller, true, true, true)});
            this.treeViewReadController.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // treeViewReadProject
            // 
            resources.ApplyResources(this.treeViewReadProject, "treeViewReadProject");
            this.treeViewReadProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeViewReadProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewReadProject.ForeColor = System.Drawing.Color.White;
            this.treeViewReadProject.Name = "treeViewReadProject";
            this.treeViewReadProject.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode("Project", true, true, false)});
            // 
            // panelReadControllerTitle
            // 
            resources.ApplyResources(this.panelReadControllerTitle, "panelReadControllerTitle");
            this.panelReadControllerTitle.Controls.Add(this.buttonReadCheckAll, 0, 0);
            this.panelReadControllerTitle.Controls.Add(this.buttonReadControllerRefresh, 1, 0);
            this.panelReadControllerTitle.Controls.Add(this.labelReadController, 0, 0);
            this.panelReadControllerTitle.Name = "panelReadControllerTitle";
            // 
            // buttonReadCheckAll
            // 
            resources.ApplyResources(this.buttonReadCheckAll, "buttonReadCheckAll");
            this.buttonReadCheckAll.BackColor = System.Drawing.Color.Gray;
            this.buttonReadCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonReadCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonReadCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonReadCheckAll.Name = "buttonReadCheckAll";
            this.buttonReadCheckAll.UseVisualStyleBackColor = false;
            this.buttonReadCheckAll.Click += new System.EventHandler(this.buttonReadCheckAll_Click);
            // 
            // buttonReadControllerRefresh
            // 
            resources.ApplyResources(this.buttonReadControllerRefresh, "buttonReadControllerRefresh");
            this.buttonReadControllerRefresh.BackColor = System.Drawing.Color.Gray;
            this.buttonReadControllerRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonReadControllerRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonReadControllerRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonReadControllerRefresh.Name = "buttonReadControllerRefresh";
            this.buttonReadControllerRefresh.UseVisualStyleBackColor = false;
            this.buttonReadControllerRefresh.Click += new System.EventHandler(this.buttonReadControllerRefresh_Click);
            // 
            // labelReadController
            // 
            resources.ApplyResources(this.labelReadController, "labelReadController");
            this.labelReadController.ForeColor = System.Drawing.Color.White;
            this.labelReadController.Name = "labelReadController";
            // 
            // pictureBoxRead
            // 
            resources.ApplyResources(this.pictureBoxRead, "pictureBoxRead");
            this.pictureBoxRead.Name = "pictureBoxRead";
            this.pictureBoxRead.TabStop = false;
            // 
            // tabPageWrite
            // 
            resources.ApplyResources(this.tabPageWrite, "tabPageWrite");
            this.tabPageWrite.Controls.Add(this.panelWrite);
            this.tabPageWrite.HorizontalScrollbarBarColor = true;
            this.tabPageWrite.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageWrite.HorizontalScrollbarSize = 10;
            this.tabPageWrite.Name = "tabPageWrite";
            this.tabPageWrite.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabPageWrite.VerticalScrollbarBarColor = true;
            this.tabPageWrite.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageWrite.VerticalScrollbarSize = 10;
            // 
            // panelWrite
            // 
            resources.ApplyResources(this.panelWrite, "panelWrite");
            this.panelWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.panelWrite.Controls.Add(this.panelWriteProjectMenu, 0, 0);
            this.panelWrite.Controls.Add(this.treeviewWriteController, 2, 1);
            this.panelWrite.Controls.Add(this.treeviewWriteProject, 0, 1);
            this.panelWrite.Controls.Add(this.tableLayoutPanel4, 2, 0);
            this.panelWrite.Controls.Add(this.pictureBoxWrite, 1, 1);
            this.panelWrite.Name = "panelWrite";
            // 
            // panelWriteProjectMenu
            // 
            resources.ApplyResources(this.panelWriteProjectMenu, "panelWriteProjectMenu");
            this.panelWriteProjectMenu.Controls.Add(this.buttonWriteCheckAll, 0, 0);
            this.panelWriteProjectMenu.Controls.Add(this.label2, 0, 0);
            this.panelWriteProjectMenu.Name = "panelWriteProjectMenu";
            // 
            // buttonWriteCheckAll
            // 
            resources.ApplyResources(this.buttonWriteCheckAll, "buttonWriteCheckAll");
            this.buttonWriteCheckAll.BackColor = System.Drawing.Color.Gray;
            this.buttonWriteCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonWriteCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonWriteCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonWriteCheckAll.Name = "buttonWriteCheckAll";
            this.buttonWriteCheckAll.UseVisualStyleBackColor = false;
            this.buttonWriteCheckAll.Click += new System.EventHandler(this.buttonWriteCheckAll_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // treeviewWriteController
            // 
            resources.ApplyResources(this.treeviewWriteController, "treeviewWriteController");
            this.treeviewWriteController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeviewWriteController.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeviewWriteController.ForeColor = System.Drawing.Color.White;
            this.treeviewWriteController.Name = "treeviewWriteController";
            this.treeviewWriteController.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode(ExtraString.Controller, true, true, false)});
            // 
            // treeviewWriteProject
            // 
            resources.ApplyResources(this.treeviewWriteProject, "treeviewWriteProject");
            this.treeviewWriteProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeviewWriteProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeviewWriteProject.CheckBoxes = true;
            this.treeviewWriteProject.ForeColor = System.Drawing.Color.White;
            this.treeviewWriteProject.Name = "treeviewWriteProject";
            this.treeviewWriteProject.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode("Project", true, true, true)});
            this.treeviewWriteProject.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.buttonWriteControllerRefresh, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // buttonWriteControllerRefresh
            // 
            resources.ApplyResources(this.buttonWriteControllerRefresh, "buttonWriteControllerRefresh");
            this.buttonWriteControllerRefresh.BackColor = System.Drawing.Color.Gray;
            this.buttonWriteControllerRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonWriteControllerRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonWriteControllerRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonWriteControllerRefresh.Name = "buttonWriteControllerRefresh";
            this.buttonWriteControllerRefresh.UseVisualStyleBackColor = false;
            this.buttonWriteControllerRefresh.Click += new System.EventHandler(this.buttonWriteControllerRefresh_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // pictureBoxWrite
            // 
            resources.ApplyResources(this.pictureBoxWrite, "pictureBoxWrite");
            this.pictureBoxWrite.Name = "pictureBoxWrite";
            this.pictureBoxWrite.TabStop = false;
            // 
            // tabPageVerify
            // 
            resources.ApplyResources(this.tabPageVerify, "tabPageVerify");
            this.tabPageVerify.Controls.Add(this.tableLayoutPanel2);
            this.tabPageVerify.HorizontalScrollbarBarColor = true;
            this.tabPageVerify.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageVerify.HorizontalScrollbarSize = 10;
            this.tabPageVerify.Name = "tabPageVerify";
            this.tabPageVerify.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabPageVerify.VerticalScrollbarBarColor = true;
            this.tabPageVerify.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageVerify.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.treeViewVerifyController, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.treeViewVerifyProject, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel10, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBoxVerify, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.buttonVerifyProjectCheckAll, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // buttonVerifyProjectCheckAll
            // 
            resources.ApplyResources(this.buttonVerifyProjectCheckAll, "buttonVerifyProjectCheckAll");
            this.buttonVerifyProjectCheckAll.BackColor = System.Drawing.Color.Gray;
            this.buttonVerifyProjectCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonVerifyProjectCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonVerifyProjectCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonVerifyProjectCheckAll.Name = "buttonVerifyProjectCheckAll";
            this.buttonVerifyProjectCheckAll.UseVisualStyleBackColor = false;
            this.buttonVerifyProjectCheckAll.Click += new System.EventHandler(this.buttonVerifyProjectCheckAll_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // treeViewVerifyController
            // 
            resources.ApplyResources(this.treeViewVerifyController, "treeViewVerifyController");
            this.treeViewVerifyController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeViewVerifyController.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewVerifyController.CheckBoxes = true;
            this.treeViewVerifyController.ForeColor = System.Drawing.Color.White;
            this.treeViewVerifyController.Name = "treeViewVerifyController";
            this.treeViewVerifyController.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode(ExtraString.Controller, true, true, true)});
            this.treeViewVerifyController.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // treeViewVerifyProject
            // 
            resources.ApplyResources(this.treeViewVerifyProject, "treeViewVerifyProject");
            this.treeViewVerifyProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeViewVerifyProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewVerifyProject.CheckBoxes = true;
            this.treeViewVerifyProject.ForeColor = System.Drawing.Color.White;
            this.treeViewVerifyProject.Name = "treeViewVerifyProject";
            this.treeViewVerifyProject.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode("Project", true, true, true)});
            this.treeViewVerifyProject.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.buttonVeifyControllerCheckAll, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.buttonVerifyControllerRefresh, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // buttonVeifyControllerCheckAll
            // 
            resources.ApplyResources(this.buttonVeifyControllerCheckAll, "buttonVeifyControllerCheckAll");
            this.buttonVeifyControllerCheckAll.BackColor = System.Drawing.Color.Gray;
            this.buttonVeifyControllerCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonVeifyControllerCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonVeifyControllerCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonVeifyControllerCheckAll.Name = "buttonVeifyControllerCheckAll";
            this.buttonVeifyControllerCheckAll.UseVisualStyleBackColor = false;
            this.buttonVeifyControllerCheckAll.Click += new System.EventHandler(this.buttonVeifyControllerCheckAll_Click);
            // 
            // buttonVerifyControllerRefresh
            // 
            resources.ApplyResources(this.buttonVerifyControllerRefresh, "buttonVerifyControllerRefresh");
            this.buttonVerifyControllerRefresh.BackColor = System.Drawing.Color.Gray;
            this.buttonVerifyControllerRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonVerifyControllerRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonVerifyControllerRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonVerifyControllerRefresh.Name = "buttonVerifyControllerRefresh";
            this.buttonVerifyControllerRefresh.UseVisualStyleBackColor = false;
            this.buttonVerifyControllerRefresh.Click += new System.EventHandler(this.buttonVerifyControllerRefresh_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // pictureBoxVerify
            // 
            resources.ApplyResources(this.pictureBoxVerify, "pictureBoxVerify");
            this.pictureBoxVerify.Name = "pictureBoxVerify";
            this.pictureBoxVerify.TabStop = false;
            // 
            // tabPageCompile
            // 
            resources.ApplyResources(this.tabPageCompile, "tabPageCompile");
            this.tabPageCompile.Controls.Add(this.panelCompileMain);
            this.tabPageCompile.HorizontalScrollbarBarColor = true;
            this.tabPageCompile.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageCompile.HorizontalScrollbarSize = 10;
            this.tabPageCompile.Name = "tabPageCompile";
            this.tabPageCompile.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabPageCompile.VerticalScrollbarBarColor = true;
            this.tabPageCompile.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageCompile.VerticalScrollbarSize = 10;
            // 
            // panelCompileMain
            // 
            resources.ApplyResources(this.panelCompileMain, "panelCompileMain");
            this.panelCompileMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.panelCompileMain.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.panelCompileMain.Controls.Add(this.treeviewCompileController, 0, 1);
            this.panelCompileMain.Controls.Add(this.tableLayoutPanel8, 2, 0);
            this.panelCompileMain.Name = "panelCompileMain";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.buttonCompileCheckAll, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelCompilTitle, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // buttonCompileCheckAll
            // 
            resources.ApplyResources(this.buttonCompileCheckAll, "buttonCompileCheckAll");
            this.buttonCompileCheckAll.BackColor = System.Drawing.Color.Gray;
            this.buttonCompileCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonCompileCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonCompileCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonCompileCheckAll.Name = "buttonCompileCheckAll";
            this.buttonCompileCheckAll.UseVisualStyleBackColor = false;
            this.buttonCompileCheckAll.Click += new System.EventHandler(this.buttonCompileCheckAll_Click);
            // 
            // labelCompilTitle
            // 
            resources.ApplyResources(this.labelCompilTitle, "labelCompilTitle");
            this.labelCompilTitle.ForeColor = System.Drawing.Color.White;
            this.labelCompilTitle.Name = "labelCompilTitle";
            // 
            // treeviewCompileController
            // 
            resources.ApplyResources(this.treeviewCompileController, "treeviewCompileController");
            this.treeviewCompileController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeviewCompileController.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeviewCompileController.CheckBoxes = true;
            this.panelCompileMain.SetColumnSpan(this.treeviewCompileController, 3);
            this.treeviewCompileController.ForeColor = System.Drawing.Color.White;
            this.treeviewCompileController.Name = "treeviewCompileController";
            this.treeviewCompileController.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode(ExtraString.Controller, false, true, false)});
            this.treeviewCompileController.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tabPageDelete
            // 
            resources.ApplyResources(this.tabPageDelete, "tabPageDelete");
            this.tabPageDelete.Controls.Add(this.tableLayoutPanelDelete);
            this.tabPageDelete.HorizontalScrollbarBarColor = true;
            this.tabPageDelete.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageDelete.HorizontalScrollbarSize = 10;
            this.tabPageDelete.Name = "tabPageDelete";
            this.tabPageDelete.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tabPageDelete.VerticalScrollbarBarColor = true;
            this.tabPageDelete.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageDelete.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanelDelete
            // 
            resources.ApplyResources(this.tableLayoutPanelDelete, "tableLayoutPanelDelete");
            this.tableLayoutPanelDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.tableLayoutPanelDelete.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanelDelete.Controls.Add(this.treeViewDeleteController, 0, 1);
            this.tableLayoutPanelDelete.Controls.Add(this.tableLayoutPanel6, 2, 0);
            this.tableLayoutPanelDelete.Name = "tableLayoutPanelDelete";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.buttonDeleteRefresh, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonDeleteCheckAll, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // buttonDeleteRefresh
            // 
            resources.ApplyResources(this.buttonDeleteRefresh, "buttonDeleteRefresh");
            this.buttonDeleteRefresh.BackColor = System.Drawing.Color.Gray;
            this.buttonDeleteRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonDeleteRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonDeleteRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteRefresh.Name = "buttonDeleteRefresh";
            this.buttonDeleteRefresh.UseVisualStyleBackColor = false;
            this.buttonDeleteRefresh.Click += new System.EventHandler(this.buttonDeleteRefresh_Click);
            // 
            // buttonDeleteCheckAll
            // 
            resources.ApplyResources(this.buttonDeleteCheckAll, "buttonDeleteCheckAll");
            this.buttonDeleteCheckAll.BackColor = System.Drawing.Color.Gray;
            this.buttonDeleteCheckAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonDeleteCheckAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonDeleteCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteCheckAll.Name = "buttonDeleteCheckAll";
            this.buttonDeleteCheckAll.UseVisualStyleBackColor = false;
            this.buttonDeleteCheckAll.Click += new System.EventHandler(this.buttonDeleteCheckAll_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // treeViewDeleteController
            // 
            resources.ApplyResources(this.treeViewDeleteController, "treeViewDeleteController");
            this.treeViewDeleteController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.treeViewDeleteController.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewDeleteController.CheckBoxes = true;
            this.tableLayoutPanelDelete.SetColumnSpan(this.treeViewDeleteController, 3);
            this.treeViewDeleteController.ForeColor = System.Drawing.Color.White;
            this.treeViewDeleteController.Name = "treeViewDeleteController";
            this.treeViewDeleteController.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            CreateRootNode(ExtraString.Controller, true, false, false)});
            this.treeViewDeleteController.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.ForeColor = System.Drawing.Color.White;
            this.labelStatus.Name = "labelStatus";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.BackColor = System.Drawing.Color.Gray;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.buttonOk.ForeColor = System.Drawing.Color.White;
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.progressBarStatus, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAutoRefresh, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // progressBarStatus
            // 
            resources.ApplyResources(this.progressBarStatus, "progressBarStatus");
            this.tableLayoutPanel1.SetColumnSpan(this.progressBarStatus, 2);
            this.progressBarStatus.Name = "progressBarStatus";
            // 
            // checkBoxAutoRefresh
            // 
            resources.ApplyResources(this.checkBoxAutoRefresh, "checkBoxAutoRefresh");
            this.checkBoxAutoRefresh.ForeColor = System.Drawing.Color.White;
            this.checkBoxAutoRefresh.Name = "checkBoxAutoRefresh";
            this.checkBoxAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // imageListDirection
            // 
            this.imageListDirection.ImageSize = new System.Drawing.Size(32, 32);
            this.imageListDirection.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListDirection.Image0"))));
            this.imageListDirection.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDirection.Images.SetKeyName(0, "Stock Index Up_32x32.png");
            // 
            // FormReadWrite2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DisplayHeader = false;
            this.Name = "FormReadWrite2";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.Load += new System.EventHandler(this.FormReadWrite2_Load);
            this.tabMain.ResumeLayout(false);
            this.tabPageRead.ResumeLayout(false);
            this.panelReadMain.ResumeLayout(false);
            this.panelReadMain.PerformLayout();
            this.panelReadControllerTitle.ResumeLayout(false);
            this.panelReadControllerTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRead)).EndInit();
            this.tabPageWrite.ResumeLayout(false);
            this.panelWrite.ResumeLayout(false);
            this.panelWriteProjectMenu.ResumeLayout(false);
            this.panelWriteProjectMenu.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWrite)).EndInit();
            this.tabPageVerify.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerify)).EndInit();
            this.tabPageCompile.ResumeLayout(false);
            this.panelCompileMain.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tabPageDelete.ResumeLayout(false);
            this.tableLayoutPanelDelete.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Owns the non-control components created in InitializeComponent, namely timerStatus and
        /// imageListDirection.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerStatus;
        /// <summary>
        /// Page order here fixes the index values that FormPage and every SelectedIndex switch rely
        /// on.
        /// </summary>
        private MetroFramework.Controls.MetroTabControl tabMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label labelStatus;
        private MetroFramework.Controls.MetroTabPage tabPageRead;
        private System.Windows.Forms.TableLayoutPanel panelReadMain;
        private System.Windows.Forms.Label labelReadProject;
        private LorneRel.FastCheckTreeView treeViewReadController;
        private LorneRel.FastCheckTreeView treeViewReadProject;
        private System.Windows.Forms.TableLayoutPanel panelReadControllerTitle;
        private System.Windows.Forms.Button buttonReadCheckAll;
        private System.Windows.Forms.Button buttonReadControllerRefresh;
        private System.Windows.Forms.Label labelReadController;
        private System.Windows.Forms.PictureBox pictureBoxRead;
        private MetroFramework.Controls.MetroTabPage tabPageWrite;
        private System.Windows.Forms.TableLayoutPanel panelWrite;
        private System.Windows.Forms.TableLayoutPanel panelWriteProjectMenu;
        private System.Windows.Forms.Button buttonWriteCheckAll;
        private System.Windows.Forms.Label label2;
        private LorneRel.FastCheckTreeView treeviewWriteController;
        private LorneRel.FastCheckTreeView treeviewWriteProject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button buttonWriteControllerRefresh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBoxWrite;
        private MetroFramework.Controls.MetroTabPage tabPageVerify;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Button buttonVerifyProjectCheckAll;
        private System.Windows.Forms.Label label6;
        private LorneRel.FastCheckTreeView treeViewVerifyController;
        private LorneRel.FastCheckTreeView treeViewVerifyProject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Button buttonVeifyControllerCheckAll;
        private System.Windows.Forms.Button buttonVerifyControllerRefresh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBoxVerify;
        private MetroFramework.Controls.MetroTabPage tabPageCompile;
        private System.Windows.Forms.TableLayoutPanel panelCompileMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button buttonCompileCheckAll;
        private System.Windows.Forms.Label labelCompilTitle;
        private LorneRel.FastCheckTreeView treeviewCompileController;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private MetroFramework.Controls.MetroTabPage tabPageDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button buttonDeleteRefresh;
        private System.Windows.Forms.Button buttonDeleteCheckAll;
        private System.Windows.Forms.Label label4;
        private LorneRel.FastCheckTreeView treeViewDeleteController;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.ImageList imageListDirection;
        /// <summary>
        /// Receives the 0–100 percentage computed in UpdateProgressUi.
        /// </summary>
        private MetroFramework.Controls.MetroProgressBar progressBarStatus;
        /// <summary>
        /// Its Checked value is copied to ReadWrite.AutoRefreshProgramList on each OK click.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoRefresh;
    }
}
