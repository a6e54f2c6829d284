/*
 * The main window of a desktop tool for a motion controller: it opens or creates a project,
 * connects to the controller and hosts tool windows in a docking panel. The constructor builds the
 * project, data model and preferences before the designer layout, and the Shown handler then runs
 * the project wizard when no project is open. After that, four Windows Forms timers drive the
 * window: one enables menus by project state, one refreshes the status bar, menus, toolbars and
 * alarms from the communicator's state, one re-sorts the program list, and one polls a rotating
 * group of controller values. Menu and toolbar handlers mostly hand off to FormManager, or send
 * one controller command and report a nonzero result code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using EMotionMcsProjectWizard;
using MelveNor;
using ValmeVan;
using System.Globalization;

namespace LorneRel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Sizes of the three fixed window arrays below. All three members share the value 3, which
        /// C# allows, so each array holds three windows, reached by the first, second and third
        /// items of its submenu.
        /// </summary>
        enum WindowCount
        {
            LVariableWindow = 3,
            EVariableWindow = 3,
            PlcPointWindow = 3,
        }
        #region Fields

        // main window ui colors
        public Color ColorStatusBarOpenProject = Color.FromArgb(0, 122, 204);
        public Color ColorStatusBarConnected = Color.FromArgb(0, 180, 0);
        // M2Controller protocol object
        protected McsCommunicator McsCommunicator = new McsCommunicator();
        /// <summary>
        /// Assigned by InitMcsProject in the constructor. The list properties below read through
        /// it, so they always follow the project currently held here.
        /// </summary>
        protected McsProject McsProject;
        /// <summary>
        /// Built on the same communicator as the project. timerCommunication_Tick asks it to
        /// refresh one group of controller values per tick.
        /// </summary>
        protected McsDataModel McsDataModel;

        // list  object

        protected ProductHistory ProductHistory;

        // window instance
        protected FormDefaultParameter DefaultParameterWindow;
        protected FormExtendedParameter ExtendedParameterWindow;
        protected FormStringParameter StringParameterWindow;
        protected FormPlcParameter PlcParameterWindow;
        protected FormControlPanel ControlPanelWindow;
        protected FormAllPosition AllPositionWindow;
        protected FormAxisIo AxisIoWindow;

        protected FormChannel ChannelWindow;
        
        /// <summary>
        /// Indexed 0 to 2 by ShowLVariableWindow. A slot stays null until its window is first
        /// opened, and it holds a disposed form after that window closes; the Show methods test for
        /// both cases before reusing a slot.
        /// </summary>
        protected FormVariable[] LVariableWindows = new FormVariable[(int)WindowCount.LVariableWindow];
        protected FormVariable[] EVariableWindows = new FormVariable[(int)WindowCount.EVariableWindow];
        protected FormPlcPoint[] PlcPointWindows = new FormPlcPoint[(int)WindowCount.PlcPointWindow];
        
        // data source
        protected BindingList<McsProgram> BindProgramList;

        // Applilcation specific

        protected FormManager FormManager = LorneRel.FormManager.GetFormManager();
        /// <summary>
        /// Shared preference object. The constructor fills it from Preference.xml, and the language
        /// handlers change it and write it back.
        /// </summary>
        protected McsPreference McsPreference = LorneRel.McsPreference.GetMcsPreference();

        protected ValmeVan.EMotionProjectManager.eDeviceInterface DeviceInterface;
        /// <summary>
        /// Device name passed to every OpenProject and CreateProject call in this form.
        /// </summary>
        protected readonly string DeviceName = "McsDevice0";
        /// <summary>
        /// Resolves to Config and then the assembly name, under the working directory, so it
        /// depends on where the program is started from. It is used for Preference.xml and as the
        /// project's origin config path.
        /// </summary>
        public string ExeConfigPath { get; } = Path.Combine(Environment.CurrentDirectory, "Config", Assembly.GetExecutingAssembly().GetName().Name);
        public string PreferenceFileName { get; } = "Preference.xml";
        public string ClassName = "FormMain";
        /// <summary>
        /// Folder holding the wizard's product definitions; together with _McsProductFileName it is
        /// passed to EMotionMcsProducts.Deserialize.
        /// </summary>
        string _wizardConfigPath = Path.Combine(Environment.CurrentDirectory, "Config", "EMotionMcsProjectWizard") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Folder of product images handed to the wizard and to the create-project dialog through
        /// SetProductImagePath.
        /// </summary>
        string _wizardImagePath = Path.Combine(Environment.CurrentDirectory, "Image", "EMotionMcsProjectWizard", "Product") + Path.DirectorySeparatorChar;
        string _McsProductFileName = "Standalone_Motion_Controller.xml";
        #region click check fields
        /// <summary>
        /// Last connection state seen by timerUpdateUI_Tick. The connect handler presets it so that
        /// the next tick shows, or does not show, the disconnect notice.
        /// </summary>
        McsComStatus _prevComstatus;
        /// <summary>
        /// Last alarm number acted on by CheckAlarmStatus, so that one alarm opens one dialog
        /// rather than one per tick.
        /// </summary>
        int _prevAlarmStatus;
        /// <summary>
        /// Program count seen at the last timerProgram_Tick. A different count triggers a re-sort
        /// and a binding refresh.
        /// </summary>
        int _prevProgramCnt;
        #endregion

        #region new member
        /// <summary>
        /// Created again by ReadAlarmFileInMain on each successful connect. Alarm dialogs, the
        /// alarm history window and the read/write forms take their alarm data from it.
        /// </summary>
        protected McsAlarm AlarmInfo;
        /// <summary>
        /// InitHelpMenu builds the Help submenu from this list's items.
        /// </summary>
        protected McsManualList ManualList;
        /// <summary>
        /// Position in the poll cycle of timerCommunication_Tick, running from 0 to 5.
        /// </summary>
        int _comIndex;
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Each list property forwards to the current McsProject. After another project is opened
        /// they return that project's lists without any reassignment here.
        /// </summary>
        protected McsProgramList ProgramList { get
            {
                return McsProject.ProgramList;
            } }
        
        protected DefaultParameterList DefaultParameterList { get
            {
                return McsProject.DefaultParameterList;
            } }

        protected ExtendedParameterList ExtendedParameterList { get
            {
                return McsProject.ExtendedParameterList;
            } }

        protected StringParameterList StringParameterList { get
            {
                return McsProject.StringParameterList;
            } }
        
        protected PlcParameterList PlcParameterList { get
            {
                return McsProject.PlcParameterList;
            } }
        /// <summary>
        /// True as soon as any of the four parameter lists reports an edit. A null list, or null
        /// Values, counts as unedited. Program edits are not part of this check.
        /// </summary>
        public bool IsEdited
        {
            get
            {
                // With no default list, ?. yields null and ?? false turns that into "not edited".
                if(DefaultParameterList?.IsEdited??false)
                {
                    return true;
                }
                // The extended and string lists keep their edit flag on Values, so both the list
                // and Values have to be present before the flag is read.
                if (ExtendedParameterList!=null)
                {
                    if(ExtendedParameterList.Values?.IsEdited??false)
                    {
                        return true;
                    }
                }
                if (StringParameterList != null)
                {
                    if (StringParameterList.Values?.IsEdited ?? false)
                    {
                        return true;
                    }
                }
                
                // PLC parameters keep the flag on the list itself, as default parameters do.
                if (PlcParameterList != null&&PlcParameterList.IsEdited)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region Theme

        public VS2015DarkTheme Theme { get; } = new VS2015DarkTheme();
        #endregion

        #region Constructure
        public FormMain()
        {
            FormManager.FormMain = this;
            // The project has to exist before McsDataModel and before any property or handler
            // reads it; this call also subscribes the project's login and product-selection
            // events.
            InitMcsProject();
            McsDataModel = new McsDataModel(McsCommunicator);
            // The manuals list lives under Config\LorneRel in the working directory.
            ManualList = new McsManualList(Path.Combine(Environment.CurrentDirectory, "Config", "LorneRel"));
            // The log directory is set before ManualList.LoadFile, so a failure to load the
            // manuals list is logged under Log and the assembly name.
            Logger.DirectoryPath = Path.Combine(Environment.CurrentDirectory, "Log", Assembly.GetExecutingAssembly().GetName().Name);
            try
            {
                // A failure is shown and logged but not rethrown; InitHelpMenu later builds from
                // whatever the list holds.
                ManualList.LoadFile();
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to load manuals list", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("Mainform", "Failed to load manuals list : " + e.Message, (uint)LogLevel.ERROR);
            }
            try
            {
                // The preference is read before InitializeComponent so that the UI culture set on
                // the next line decides which localized resources ApplyResources loads. A later
                // language change therefore applies only on the next start.
                McsPreference.ReadXml(ExeConfigPath, PreferenceFileName);
                // GetCultureInfo throws for an unknown culture name; the catch below logs that,
                // and the thread keeps its current culture.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(McsPreference.Language);
            }
            catch (Exception e)
            {
                Logger.WriteLog("Main form", e.Message, (uint)LogLevel.ERROR);
            }
            try
            {
                topToolStripPanel = new ToolStripPanel();
                topToolStripPanel.Dock = System.Windows.Forms.DockStyle.Top;
                Controls.Add(topToolStripPanel);
                InitializeComponent();
                // The memory explorer submenu is visible only when the Admin preference is true.
                if (McsPreference.Admin)
                {
                    memoryExplorerToolStripMenuItem.Visible = true;
                }
                else
                {
                    memoryExplorerToolStripMenuItem.Visible = false;
                }
                // Relative path, so logo.ico is looked up in the working directory; without that
                // file the form keeps the icon from its resources.
                FileInfo icon = new FileInfo("logo.ico");
                if(icon.Exists)
                {
                    this.Icon = new Icon(icon.FullName);
                }

                // Must run after InitializeComponent, which creates helpToolStripMenu.
                InitHelpMenu();
            }
            catch (Exception e)
            {
                // Any failure in this block, InitializeComponent included, is shown in a message
                // box and construction still completes.
                MessageBox.Show(e.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Implementations
        #region ReadConfig
        /// <summary>
        /// Builds a new alarm table on the communicator and loads it from the project's origin
        /// parameter config path. Each call replaces the previous AlarmInfo.
        /// </summary>
        protected void ReadAlarmFileInMain()
        {
            AlarmInfo = new McsAlarm(McsCommunicator);
            string configPath = McsProject.OriginParameterConfigPath;
            AlarmInfo.ReadAlarmFile(configPath);
        }
        /// <summary>
        /// Runs after a successful connect. It loads the alarm table, then checks that the
        /// controller matches the project in product subtype and then in software type, stopping at
        /// the first mismatch with a message and a log entry. Only when both match does it test the
        /// firmware version, and then it either reports success or asks for newer firmware.
        /// Communication is left running in every case.
        /// </summary>
        protected void CheckConnectedDevice()
        {
            ReadAlarmFileInMain();
            // The controller's minor OS version is compared with the project's product subtype.
            if(McsCommunicator.OsVersionMinor!= McsProject.DeviceInfo.productId.subType)
            {
                // Builds a product id for the connected controller from fixed main and middle
                // types plus the low byte of its minor OS version, so that its title can be looked
                // up for the message.
                var pInfo = McsProject.DeviceInfo;
                pInfo.productId.mainType = (byte)ValmeVan.eProjProductMainId.Controller;
                pInfo.productId.middleType = (byte)ValmeVan.eProjMotionControllerMiddleId.StandAlone;
                pInfo.productId.subType = (byte)(McsCommunicator.OsVersionMinor & 0xff);

                var projectProductInfo = McsProject.ProductInfo;
                // Starts from default product info, so the ref argument holds a value even when
                // the lookup finds no entry.
                var controllerProductInfo = EMotionProduct.GetDefaultProductInfo();
                McsProject.ProjectWizard.EmotionProduct.GetProductInfo(pInfo.productId.value, ref controllerProductInfo);
                // Shows the project's product title beside the connected controller's title, so
                // the user can see which side differs.
                MessageBox.Show(string.Format(ExtraString.ControllerMismatch, projectProductInfo.Title, controllerProductInfo.Title), ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.WriteLog("McsManager Check controller", $"Controller mismatch\n Project : {projectProductInfo.Title}, Connect : {controllerProductInfo.Title}", (uint)LogLevel.ERROR);
                // Returning here skips the software type check, the firmware check and the success
                // message.
                return;
            }
            if (McsCommunicator.OsVersionSub != McsProject.DeviceInfo.swType)
            {
                ValmeVan.EMotionProduct.SwType projectSwType;
                ValmeVan.EMotionProduct.SwType controllerSwType;
                // A struct local passed by ref must be definitely assigned, so every field of both
                // locals is set before the lookups.
                projectSwType.Number = 0;
                projectSwType.Desc = string.Empty;
                projectSwType.File = string.Empty;
                controllerSwType.Number = 0;
                controllerSwType.Desc = string.Empty;
                controllerSwType.File = string.Empty;

                // The first lookup names the project's software type and the second names the
                // controller's, for the message below.
                McsProject.ProjectWizard.EmotionProduct.GetSwType(McsProject.DeviceInfo.productId.value, McsProject.DeviceInfo.swType, ref projectSwType);

                 McsProject.ProjectWizard.EmotionProduct.GetSwType(McsProject.DeviceInfo.productId.value, McsCommunicator.OsVersionSub, ref controllerSwType);

                
                MessageBox.Show(string.Format(ExtraString.OsTypeMismatch, projectSwType.Desc,controllerSwType.Desc), ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Logger.WriteLog("McsManager Check controller", $"Controller mismatch\n Project : {projectSwType.Desc}, Connect : {controllerSwType.Desc}", (uint)LogLevel.ERROR);
                return;
            }

            bool firmWareOk = false;
            ValmeVan.EMotionProduct.ProductInfo pi = McsProject.ProductInfo;

            // Firmware floors apply only to these two product titles; any other title passes.
            if ( pi.Title == "SMCS-ECAT")
            {
                // All three version parts must reach their floors together: 2.40.14 passes,
                // 2.40.13 fails.
                if(McsCommunicator.OsVersionMajor>=2 && McsCommunicator.OsVersionMiddle>=40 && McsCommunicator.OsVersionMinor>=14)
                {
                    firmWareOk = true;
                }
            }
            else if(pi.Title == "SMCS-RTEX")
            {
                // Same rule with floors 2, 30 and 11, so 2.30.11 passes and 2.29.11 fails.
                if (McsCommunicator.OsVersionMajor >= 2 && McsCommunicator.OsVersionMiddle >= 30 && McsCommunicator.OsVersionMinor >= 11)
                {
                    firmWareOk = true;
                }
            }
            else
            {
                firmWareOk = true;
            }

            if (firmWareOk)
            {
                MessageBox.Show(ExtraString.ConnectionSuccess, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Only the caption follows the language preference; the message body comes from
                // the resource string.
                if (McsPreference.Language == "ko-KR")
                {

                    MessageBox.Show(ExtraString.ConnectCheckOsVersion, "펌웨어 버젼 낮음", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ExtraString.ConnectCheckOsVersion, "Firmware Version Low", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }
        #endregion

        #region ControllerCommunication
        /// <summary>
        /// Applies the project's device interface, starts communication, then yields every 10 ms
        /// until the state leaves Seeking. Awaiting keeps the UI thread pumping messages, so the
        /// timers keep updating the status bar meanwhile. Callers read Connection afterwards to
        /// learn whether the attempt succeeded.
        /// </summary>
        protected async Task AsyncConnect()
        {
            McsProject.ApplyDeviceInterface();
            McsCommunicator.StartCommunication();
            while (McsCommunicator.Connection == McsComStatus.Seeking)
            {
                await Task.Delay(10);
            }
        }
        /// <summary>
        /// Stops communication and waits in 10 ms steps until the state is exactly Disconnected,
        /// passing through any intermediate state, so that a following AsyncConnect starts from
        /// Disconnected.
        /// </summary>
        public async Task AsyncDisconnect()
        {
            McsCommunicator.StopCommunication();
            while (McsCommunicator.Connection != McsComStatus.Disconnected)
            {
                await Task.Delay(10);
            }
        }
        #endregion



        #region UI_Related

        /// <summary>
        /// BindingList wraps the project's list rather than copying it, so in-place sorts of
        /// ProgramList.ProgramList show in the combo box after ResetBindings. Each call creates a
        /// new wrapper and subscribes programList_Changed on it.
        /// </summary>
        void ResetProgramList()
        {
            BindProgramList = new BindingList<McsProgram>(McsProject.ProgramList.ProgramList);
            BindProgramList.ListChanged += programList_Changed;
            toolStripComboProgram.ComboBox.DataSource = BindProgramList;
            // Items are shown by, and keyed on, ProgNo.
            toolStripComboProgram.ComboBox.DisplayMember = "ProgNo";
            toolStripComboProgram.ComboBox.ValueMember = "ProgNo";
        }
        /// <summary>
        /// The order matters: the combo box receives its data source before the saved operation
        /// program is selected, and old windows are closed before the saved layout reopens windows
        /// for the new project.
        /// </summary>
        void ApplyProjectToUI()
        {
            Text = McsProject.ProjectName + " (" + McsProject.SubProduct.Name+")";
            ResetProgramList();
            CloseAllWindows();
            OpenProjectWindows();
            ApplyProjectProgramNoToComboBox();
        }
        /// <summary>
        /// Selects the saved program only when OperationProgramNo parses as an int and the program
        /// list returns an entry for that number; otherwise the selection is left as the binding
        /// set it.
        /// </summary>
        void ApplyProjectProgramNoToComboBox()
        {
            if(int.TryParse(McsProject.ProgramList.OperationProgramNo,out int progNo) && ProgramList[progNo] != null)
            {
                toolStripComboProgram.SelectedItem = ProgramList[progNo];
            }
        }
        /// <summary>
        /// Applies the dark theme to the dock panel and the VS2015 style to the main menu, the
        /// status bar and all four tool strips.
        /// </summary>
        void ApplyTheme()
        {
            // The float window factory sits on the theme's extender, so it is set before the theme
            // is assigned to the dock panel.
            Theme.Extender.FloatWindowFactory = new CustomFloatWindowFactory();
            dockPanelMain.Theme = Theme;
            _ = Theme.ColorPalette.MainWindowStatusBarDefault.Background;
            stripUiExtender.SetStyle(menuMain, VisualStudioToolStripExtender.VsVersion.Vs2015, Theme);
            stripUiExtender.SetStyle(toolStripMenu, VisualStudioToolStripExtender.VsVersion.Vs2015, Theme);
            stripUiExtender.SetStyle(statusbarMain, VisualStudioToolStripExtender.VsVersion.Vs2015, Theme);
            stripUiExtender.SetStyle(toolStripOperation, VisualStudioToolStripExtender.VsVersion.Vs2015, Theme);
            stripUiExtender.SetStyle(toolStripRisky, VisualStudioToolStripExtender.VsVersion.Vs2015, Theme);
            stripUiExtender.SetStyle(toolStripEmd, VisualStudioToolStripExtender.VsVersion.Vs2015, Theme);
        }
        /// <summary>
        /// Asks about saving only when FormManager reports edits; with none, the result stays OK
        /// and the project closes without a prompt. Yes saves, No clears every edited flag, and
        /// Cancel leaves everything open. The result is returned so that FormMain_FormClosing can
        /// cancel the close.
        /// </summary>
        DialogResult CloseProject()
        {
            DialogResult result = DialogResult.OK;
            if (FormManager.IsEdited)
            {

                result = MessageBox.Show(ExtraString.SaveProjectQuestion, ExtraString.MessageTitleResult, MessageBoxButtons.YesNoCancel);
            }

            if (result == DialogResult.Yes)
            {
                FormManager.SaveEditedData();
            }
            else if (result == DialogResult.No)
            {
                // Clears the flags on every EMD and PLC program and on all four parameter lists,
                // and stops the ladder server from writing the project, so nothing asks to save
                // this data again.
                for (int i = 0; i < ProgramList.ProgramList.Count; i++)
                {
                    ProgramList.ProgramList[i].IsEdited = false;
                }
                for (int i = 0; i < ProgramList.PlcPrograms.Count; i++)
                {
                    ProgramList.PlcPrograms[i].IsEdited = false;
                }
                DefaultParameterList.IsEdited = false;
                ExtendedParameterList.Values.IsEdited = false;
                StringParameterList.Values.IsEdited = false;
                PlcParameterList.IsEdited = false;
                McsProject.LadderServer.WriteProject = false;
            }

            if (result != DialogResult.Cancel)
            {
                // For any answer except Cancel, closes the windows, the project, controller
                // communication and the ladder server, then resets the title.
                CloseAllWindows();
                McsProject.CloseProject();
                McsCommunicator.StopCommunication();
                McsProject.LadderServer?.StopCommunication();
                Text = @"LorneRel";
            }
            return result;
        }
        /// <summary>
        /// Runs on every UI tick. Without a project the bar turns gray. With one, the bar color
        /// follows the connection and the alarm number, the first label shows the IP address and
        /// port or the COM port and baud rate, the second label shows progress while seeking, and
        /// the third shows mode and run state while connected. Each write happens only when the
        /// value differs, so a tick that finds nothing new leaves the controls alone.
        /// </summary>
        void UpdateStatusBarUi()
        {
            string newStatusText = string.Empty;
            // color change
            if (McsProject.IsOpen)
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    // Alarm number 0 shows orange and 1 shows green. Any other number turns the
                    // bar red; CheckAlarmStatus opens its dialog for numbers 2 and above.
                    if (McsCommunicator.CurrentAlarmNo == 0)
                    {
                        Theme.ColorPalette.MainWindowStatusBarDefault.Background = Color.DarkOrange;
                        statusbarMain.Invalidate();
                    }
                    else if (McsCommunicator.CurrentAlarmNo == 1)
                    {
                        Theme.ColorPalette.MainWindowStatusBarDefault.Background = Color.LimeGreen;
                        statusbarMain.Invalidate();
                    }
                    else
                    {
                        Theme.ColorPalette.MainWindowStatusBarDefault.Background = Color.FromArgb(255, 0, 0);
                        statusbarMain.Invalidate();
                    }
                }
                else if (McsCommunicator.Connection == McsComStatus.Disconnected)
                {
                    // On disconnect the bar returns to the open-project blue; Seeking and other
                    // states keep the previous color.
                    if (Theme.ColorPalette.MainWindowStatusBarDefault.Background != ColorStatusBarOpenProject)
                    {
                        Theme.ColorPalette.MainWindowStatusBarDefault.Background = ColorStatusBarOpenProject;
                        statusbarMain.Invalidate();
                    }
                }
                
                // device info
                if (McsCommunicator.ComType == McsComType.Ethernet)
                {
                    // Joins the four address bytes with dots and appends the port number.
                    string newDeviceInfo = McsCommunicator.IpV4[0].ToString() + "." +
                                           McsCommunicator.IpV4[1].ToString() + "." +
                                           McsCommunicator.IpV4[2].ToString() + "." +
                                           McsCommunicator.IpV4[3].ToString() + ", Port : " + McsCommunicator.IpPort.ToString();
                    if (!toolStripStatusLableConnection.Text.Equals(newDeviceInfo))
                    {
                        toolStripStatusLableConnection.Text = newDeviceInfo;
                    }
                }
                else if (McsCommunicator.ComType == McsComType.Serial)
                {
                    // Example: port 3 at 115200 gives "Com3, Baudrate : 115200".
                    string newDeviceInfo = string.Format("Com{0}, Baudrate : {1}", McsCommunicator.ComPortNo, McsCommunicator.Baudrate);
                    if (!toolStripStatusLableConnection.Text.Equals(newDeviceInfo))
                    {
                        toolStripStatusLableConnection.Text = newDeviceInfo;
                    }
                }


                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    if (!toolStripStatusLableConnection.Enabled)
                    {
                        toolStripStatusLableConnection.Enabled = true;
                    }
                }
                else if (McsCommunicator.Connection == McsComStatus.Disconnected)
                {
                    if (toolStripStatusLableConnection.Enabled)
                    {
                        toolStripStatusLableConnection.Enabled = false;
                    }
                }

                if (McsCommunicator.Connection == McsComStatus.Seeking)
                {
                    if (!toolStripStatusConnecting.Visible)
                    {
                        toolStripStatusConnecting.Visible = true;
                    }
                    // While the controller's program directory is being read, the program list's
                    // progress text replaces the connection status text.
                    if (!McsCommunicator.IsReadDirectory)
                    {
                        newStatusText = McsCommunicator.ConnectionStatus;
                    }
                    else
                    {
                        newStatusText = McsCommunicator.ProgramList.CurrentStatusText;
                    }
                    // Text may be null; ?. with ?? false treats null as different, so the new text
                    // is written.
                    if (!(toolStripStatusConnecting.Text?.Equals(newStatusText) ?? false))
                    {
                        toolStripStatusConnecting.Text = newStatusText;
                    }
                }
                else
                {
                    if (toolStripStatusConnecting.Visible)
                    {
                        toolStripStatusConnecting.Visible = false;
                        toolStripStatusConnecting.Text = string.Empty;
                    }
                }
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    if (!statusLabelMode.Visible)
                    {
                        statusLabelMode.Visible = true;
                    }
                    // Maps the controller mode to its label. RUNNING or PAUSE is appended below
                    // from the auto-mode status.
                    switch (McsCommunicator.OperationMode)
                    {
                        case McsOperationMode.Auto:
                            newStatusText = "Mode : AUTO"; break;
                        case McsOperationMode.Jog:
                            newStatusText = "Mode : JOG"; break;
                            case McsOperationMode.Step:
                            newStatusText = "Mode : STEP"; break;
                            case McsOperationMode.Org:
                            newStatusText = "Mode : ORG"; break;
                            case McsOperationMode.Mpg:
                            newStatusText = "Mode : MPG"; break;
                        case McsOperationMode.Mdi:
                            newStatusText = "Mode : MDI";break;
                        
                    }
                    // Example: in Auto mode with a program running, the label reads "Mode : AUTO
                    // RUNNING".
                    if (McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Run)
                    {
                        newStatusText += " RUNNING";
                    }
                    else if (McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Pause)
                    {
                        newStatusText += " PAUSE";
                    }
                    if (!statusLabelMode.Text.Equals(newStatusText))
                    {
                        statusLabelMode.Text = newStatusText;
                    }

                }
                else
                {
                    if (statusLabelMode.Visible)
                    {
                        statusLabelMode.Visible = false;
                    }
                }
            }
            else
            {
                if (Theme.ColorPalette.MainWindowStatusBarDefault.Background != Color.Gray)
                {
                    Theme.ColorPalette.MainWindowStatusBarDefault.Background = Color.Gray;
                    statusbarMain.Invalidate();
                }
            }
        }
        /// <summary>
        /// The operation toolbar is enabled only while connected, and within it the Run button only
        /// while the controller is in Auto mode.
        /// </summary>
        void UpdateOperationBarUi()
        {
            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                if (!toolStripOperation.Enabled)
                {
                    toolStripOperation.Enabled = true;
                }
                if (McsCommunicator.OperationMode != McsOperationMode.Auto)
                {
                    if (toolStripButtonRun.Enabled)
                    {
                        toolStripButtonRun.Enabled = false;
                    }
                }
                else
                {
                    if (!toolStripButtonRun.Enabled)
                    {
                        toolStripButtonRun.Enabled = true;
                    }
                }
            }
            else
            {
                if (toolStripOperation.Enabled)
                {

                    toolStripOperation.Enabled = false;
                }
            }

        }
        /// <summary>
        /// Hands the project and the communicator to FormManager, then restores the docking layout
        /// from DockStatus.xml in the workspace Windows folder. If that fails, it logs the error
        /// and opens a default set: the program explorer, the channel window, and a left dock area
        /// of 0.13 of the panel. Window details are then read from the same folder; a failure there
        /// is only logged.
        /// </summary>
        void OpenProjectWindows()
        {
            try
            {
                FormManager.McsProject = McsProject;
                FormManager.McsCommunicator = McsCommunicator;
                string layoutPath = Path.Combine(McsProject.WorkspacePath, "Windows", "DockStatus.xml");
                // FormManager's deserializer maps each saved content entry back to a window
                // instance.
                dockPanelMain.LoadFromXml(layoutPath,FormManager.DockContentDeserializer);
            }
            catch (Exception e)
            {
                Logger.WriteLog("FormMain.OpenProjectWindows", e.Message, (uint)LogLevel.FATAL);
                FormManager.ShowProgramExplorer(McsProject, McsCommunicator);
                FormManager.ShowChannelWindow(McsProject, dockPanelMain);
                FormManager.ShowChannelWindow(McsProject, dockPanelMain.Panes[0]);
                dockPanelMain.DockLeftPortion = 0.13;
            }
            try
            {
                FormManager.ReadWindowsInfo(Path.Combine(McsProject.WorkspacePath, "Windows"));
            }
            catch (Exception e)
            {
                Logger.WriteLog("FormMain.OpenProjectWindows", e.Message, (uint)LogLevel.FATAL);
            }
        }
        /// <summary>
        /// Toggles the project-dependent menus, the status bar and the whole top tool strip panel
        /// together. The Project, Monitor, Language and Help menus are not touched here, so a
        /// project can still be created or opened while the rest is disabled.
        /// </summary>
        void EnableUi(bool enable)
        {
            if (menuProgram.Enabled != enable)
            {
                menuProgram.Enabled = enable;
            }
            if (systemToolStripMenuItem.Enabled != enable)
            {
                systemToolStripMenuItem.Enabled = enable;
            }
            if (aboutToolStripMenuItem.Enabled != enable)
            {
                aboutToolStripMenuItem.Enabled = enable;
            }
            if (connectionToolStripMenuItem.Enabled != enable)
            {
                connectionToolStripMenuItem.Enabled = enable;
            }
            if (operationToolStripMenuItem.Enabled != enable)
            {
                operationToolStripMenuItem.Enabled = enable;
            }
            if (statusbarMain.Enabled != enable)
            {
                statusbarMain.Enabled = enable;
            }
            if (topToolStripPanel.Enabled != enable)
            {
                topToolStripPanel.Enabled = enable;
            }
        }
        /// <summary>
        /// Closes every open variable and PLC point window; ?. skips slots that were never filled.
        /// </summary>
        public void CloseVariableWindow()
        {
            foreach(FormVariable window in LVariableWindows)
            {
                window?.Close();
            }
            foreach(FormPlcPoint window in PlcPointWindows)
            {
                window?.Close();
            }
            foreach(FormVariable window in EVariableWindows)
            {
                window?.Close();
            }
        }
        /// <summary>
        /// Closes the windows this form tracks itself first, then the ones FormManager tracks.
        /// </summary>
        public void CloseAllWindows()
        {
            CloseVariableWindow();
            ControlPanelWindow?.Close();
            AllPositionWindow?.Close();
            AxisIoWindow?.Close();
            DefaultParameterWindow?.Close();
            ExtendedParameterWindow?.Close();
            StringParameterWindow?.Close();
            PlcParameterWindow?.Close();
            FormManager.CloseAllWindows();
        }
        /// <summary>
        /// Writes the program list info and shows a message on a nonzero result, but carries on. It
        /// then writes each parameter list marked as edited to the parameter workspace. The
        /// returned value reflects only the program list write, where 0 means success.
        /// </summary>
        public int SaveEditedData()
        {
            int result = 0;
            result = ProgramList.WriteProgramListInfo();
            if(result!=0)
            {
                MessageBox.Show(ExtraString.ProgramSaveFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (DefaultParameterList.IsEdited)
            {
                // Default parameters are the only list written with the product id.
                DefaultParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null, McsProject.ProductInfo.Id);
            }
            if(ExtendedParameterList.Values.IsEdited)
            {
                ExtendedParameterList.WriteParameters(McsProject.ParameterWorkspacePath, null);
            }
            if (StringParameterList.Values.IsEdited)
            {
                StringParameterList.WriteParameters(McsProject.ParameterWorkspacePath,null);
            }
            if (PlcParameterList.IsEdited)
            {
                PlcParameterList.WriteParameters(McsProject.ParameterWorkspacePath,null);
            }
            return result;
        }
        /// <summary>
        /// Refreshes the open parameter windows, re-reads program list info and the programs from
        /// the project, brings the program combo box in line, and updates the control panel's
        /// program text when that panel is open.
        /// </summary>
        public void UpdateWindow()
        {
            DefaultParameterWindow?.UpdateUi();
            ExtendedParameterWindow?.UpdateUi();
            PlcParameterWindow?.UpdateUi();
            StringParameterWindow?.UpdateUi();
            McsProject.ReadProgramListInfo();
            McsProject.ReadPrograms();
            toolStripComboProgram.Text = ProgramList.OperationProgramNo;
            // Precedence is ! on the bool? and then ?? false, so a null Text skips this block. If
            // the box shows text other than the number just assigned, the list's operation program
            // number takes the text that the box shows.
            if (!toolStripComboProgram.Text?.Equals(ProgramList.OperationProgramNo)??false)
            {
                ProgramList.OperationProgramNo = toolStripComboProgram.Text;
            }
            // Both tests are true only for a window that exists and is neither disposed nor
            // disposing. A null window makes each ?? yield true, so the call is skipped.
            if (!(FormManager.ControlPanelWindow?.IsDisposed??true)&&! (FormManager.ControlPanelWindow?.Disposing ?? true))
            {
                FormManager.ControlPanelWindow.UpdateProgramText();
            }
        }
        /// <summary>
        /// Lets bound controls reread the list after changes made outside the BindingList.
        /// </summary>
        public void UpdateProgramComboBox()
        {
            BindProgramList.ResetBindings();
        }
        #endregion

        #region WindowAction
        /// <summary>
        /// Restores a floating window's host if it is minimized; docked content is left as it is.
        /// </summary>
        protected void UnminimizeFloatWindow(DockContent dockContent)
        {
            if (dockContent.IsFloat)
            {
                if(dockContent.FloatPane.FloatWindow.WindowState == FormWindowState.Minimized)
                {
                    dockContent.FloatPane.FloatWindow.Activate();
                    dockContent.FloatPane.FloatWindow.WindowState = FormWindowState.Normal;
                    dockContent.FloatPane.FloatWindow.Show();
                }
            }
        }
        /// <summary>
        /// Creates a new floating window when none exists or the last one was closed, and sizes its
        /// float host to the form's minimum size plus 60 pixels each way. Otherwise it restores and
        /// shows the existing window. The next three methods follow the same pattern for the other
        /// parameter lists.
        /// </summary>
        protected void ShowDefaultParameterWindow()
        {
            // Disposing or IsDisposed means the previous window was closed, so a new one is built.
            if (DefaultParameterWindow == null || DefaultParameterWindow.Disposing || DefaultParameterWindow.IsDisposed)
            {
                DefaultParameterWindow = new FormDefaultParameter(McsCommunicator, McsProject);
                DefaultParameterWindow.Show(dockPanelMain, DockState.Float);

                // Sizing follows Show, because FloatPane is reached through the content after it
                // has been shown floating.
                DefaultParameterWindow.FloatPane.FloatWindow.Width = DefaultParameterWindow.MinimumSize.Width + 60;
                DefaultParameterWindow.FloatPane.FloatWindow.Height = DefaultParameterWindow.MinimumSize.Height + 60;


            }
            else
            {
                UnminimizeFloatWindow(DefaultParameterWindow);
                DefaultParameterWindow.Show();
            }
        }
        protected void ShowExtendedParameterWindow()
        {
            if (ExtendedParameterWindow == null || ExtendedParameterWindow.Disposing || ExtendedParameterWindow.IsDisposed)
            {
                ExtendedParameterWindow = new FormExtendedParameter(McsCommunicator, McsProject);
                ExtendedParameterWindow.Show(dockPanelMain,DockState.Float);
                ExtendedParameterWindow.FloatPane.FloatWindow.Width = ExtendedParameterWindow.MinimumSize.Width + 60;
                ExtendedParameterWindow.FloatPane.FloatWindow.Height = ExtendedParameterWindow.MinimumSize.Height + 60;
            }
            else
            {
                UnminimizeFloatWindow(ExtendedParameterWindow);
                ExtendedParameterWindow.Show();
            }
        }
        protected void ShowStringParameterWindow()
        {
            if (StringParameterWindow == null || StringParameterWindow.Disposing || StringParameterWindow.IsDisposed)
            {
                StringParameterWindow = new FormStringParameter(McsCommunicator, McsProject);
                StringParameterWindow.Show(dockPanelMain,DockState.Float);
                StringParameterWindow.FloatPane.FloatWindow.Width = StringParameterWindow.MinimumSize.Width + 60;
                StringParameterWindow.FloatPane.FloatWindow.Height = StringParameterWindow.MinimumSize.Height + 60;
            }
            else
            {
                UnminimizeFloatWindow(StringParameterWindow);
                StringParameterWindow.Show();
            }
        }
        protected void ShowPlcParameterWindow()
        {
            if (PlcParameterWindow == null || PlcParameterWindow.Disposing || PlcParameterWindow.IsDisposed)
            {
                PlcParameterWindow = new FormPlcParameter(McsCommunicator, McsProject);
                PlcParameterWindow.Show(dockPanelMain,DockState.Float);
                PlcParameterWindow.FloatPane.FloatWindow.Width = PlcParameterWindow.MinimumSize.Width + 60;
                PlcParameterWindow.FloatPane.FloatWindow.Height = PlcParameterWindow.MinimumSize.Height + 60;
            }
            else
            {
                UnminimizeFloatWindow(PlcParameterWindow);
                PlcParameterWindow.Show();
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored. The title uses the one-based number, so index 0
        /// becomes "L Variable 1". A reused window is restored if minimized and shown again in the
        /// dock panel.
        /// </summary>
        protected void ShowLVariableWindow(int index)
        {
            if (index < 0 || index >= LVariableWindows.Length)
            {
                return;
            }

            if (LVariableWindows[index] == null || LVariableWindows[index].Disposing || LVariableWindows[index].IsDisposed)
            {
                LVariableWindows[index] = new FormVariable(McsProject, McsCommunicator, McsProtocol.VariableType.LVariable);
                LVariableWindows[index].Text = "L Variable " + (index + 1).ToString();
                LVariableWindows[index].Show(dockPanelMain,DockState.Float);
            }
            else
            {
                UnminimizeFloatWindow(LVariableWindows[index]);
                LVariableWindows[index].Show(dockPanelMain);
            }
        }
        /// <summary>
        /// Same pattern as ShowLVariableWindow for E variables, titled "E Variable 1" to "E
        /// Variable 3".
        /// </summary>
        protected void ShowEVariableWindow(int index)
        {
            if (index < 0 || index >= EVariableWindows.Length)
            {
                return;
            }

            if (EVariableWindows[index] == null || EVariableWindows[index].Disposing || EVariableWindows[index].IsDisposed)
            {
                EVariableWindows[index] = new FormVariable(McsProject, McsCommunicator, McsProtocol.VariableType.EVariable);
                EVariableWindows[index].Text = "E Variable " + (index + 1).ToString();
                EVariableWindows[index].Show(dockPanelMain,DockState.Float);
            }
            else
            {
                UnminimizeFloatWindow(EVariableWindows[index]);
                EVariableWindows[index].Show(dockPanelMain);
            }
        }
        /// <summary>
        /// Same pattern for PLC point windows, which also size their float host to the minimum size
        /// plus 60 pixels.
        /// </summary>
        protected void ShowPlcPointWindow(int index)
        {
            if (index < 0 || index >= PlcPointWindows.Length)
            {
                return;
            }

            if (PlcPointWindows[index] == null || PlcPointWindows[index].Disposing || PlcPointWindows[index].IsDisposed)
            {
                PlcPointWindows[index] = new FormPlcPoint(McsCommunicator);
                PlcPointWindows[index].Text = "Plc Point " + (index + 1).ToString();
                PlcPointWindows[index].Show(dockPanelMain,DockState.Float);
                PlcPointWindows[index].FloatPane.FloatWindow.Width = PlcPointWindows[index].MinimumSize.Width + 60;
                PlcPointWindows[index].FloatPane.FloatWindow.Height = PlcPointWindows[index].MinimumSize.Height + 60;
            }
            else
            {
                UnminimizeFloatWindow(PlcPointWindows[index]);
                PlcPointWindows[index].Show(dockPanelMain);
            }
        }

        /// <summary>
        /// Unlike the parameter windows, an existing position window is also shown with
        /// DockState.Float, so a docked one floats again. The window is built from the
        /// McsCommunicator field.
        /// </summary>
        protected void ShowAllPositionWindow(McsCommunicator mcsCommunicator)
        {
            if (AllPositionWindow == null || AllPositionWindow.Disposing || AllPositionWindow.IsDisposed)
            {
                AllPositionWindow = new FormAllPosition(McsCommunicator);
            }
            UnminimizeFloatWindow(AllPositionWindow);
            AllPositionWindow.Show(dockPanelMain,DockState.Float);
        }
        /// <summary>
        /// Same pattern as ShowAllPositionWindow for the axis I/O window.
        /// </summary>
        protected void ShowAxisIoWindow()
        {
            if (AxisIoWindow == null || AxisIoWindow.Disposing || AxisIoWindow.IsDisposed)
            {
                AxisIoWindow = new FormAxisIo(McsCommunicator);
            }
            UnminimizeFloatWindow(AxisIoWindow);
            AxisIoWindow.Show(dockPanelMain,DockState.Float);
        }

        #endregion
        #region InitNewProject
        /// <summary>
        /// Creates the project on the shared communicator and subscribes its login and
        /// product-selection events before any open or create call can raise them.
        /// </summary>
        public void InitMcsProject()
        {
            McsProject = new McsProject(McsCommunicator);
            McsProject.LoginNeeded += McsProject_LoginNeeded;
            McsProject.SubIdFileNeeded += McsProject_SubIdFileNeeded;
            McsProject.OriginConfigPath = ExeConfigPath;
        }
        /// <summary>
        /// Adds one Help entry per manual and keeps the file name in Name, which Manual_Clicked
        /// uses to build the path. The Help menu is hidden when no entry was added.
        /// </summary>
        public void InitHelpMenu()
        {
            foreach(var item in ManualList.McsManualItems)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Name = item.FileName;
                menuItem.Text = item.Title;
                menuItem.Click += Manual_Clicked;
                
                helpToolStripMenu.DropDownItems.Add(menuItem);
            }

            if(helpToolStripMenu.DropDownItems.Count==0)
            {
                helpToolStripMenu.Visible = false;
            }
            else
            {
                helpToolStripMenu.Visible = true;
            }
        }
        #endregion
        /// <summary>
        /// Clearing the last-seen alarm lets CheckAlarmStatus open a dialog again when the
        /// controller reports the same alarm number after a reset.
        /// </summary>
        public void ResetAlarmStatus()
        {
            _prevAlarmStatus = 0;
        }
        #endregion
        #region Verify Ui
        /// <summary>
        /// Enables Undo and Redo only when the active document is an EMD editor with entries to
        /// undo or redo, and the EMD command toolbar only when such an editor is active. Each
        /// control is written only when its state has to change.
        /// </summary>
        public void UpdateToolStripStatusUI()
        {
            // Null when no document is active or the active one is not an EMD editor.
            FormEmdProgramEditor targetWindow = dockPanelMain.ActiveDocumentPane?.ActiveContent as FormEmdProgramEditor;
            if (toolStripButtonUndo.Enabled)
            {
                if (targetWindow == null || targetWindow.UndoCount == 0)
                {
                    toolStripButtonUndo.Enabled = false;
                }
            }
            else
            {
                if( targetWindow !=null&& targetWindow.UndoCount > 0)
                {
                    toolStripButtonUndo.Enabled = true;

                }
            }
            if (toolStripButtonRedo.Enabled)
            {
                if (targetWindow == null || targetWindow.RedoCount == 0)
                {
                    toolStripButtonRedo.Enabled = false;
                }
            }
            else
            {
                if (targetWindow!= null && targetWindow.RedoCount > 0)
                {
                    toolStripButtonRedo.Enabled = true;
                }
            }
            if (toolStripEmd.Enabled)
            {
                if (targetWindow == null)
                {
                    toolStripEmd.Enabled = false;
                }
            }
            else
            {
                if (targetWindow != null)
                {
                    toolStripEmd.Enabled = true;
                }
            }
        }
        /// <summary>
        /// When the alarm number changes while connected, it is recorded first and then a modal
        /// dialog is shown for numbers 2 and above. Recording first matters: timers keep ticking
        /// during ShowDialog, and they would otherwise open the same alarm again. Any state other
        /// than Connected resets the record to 0, so an alarm still present after reconnecting is
        /// shown again.
        /// </summary>
        public void CheckAlarmStatus()
        {
            if (McsCommunicator != null && McsCommunicator.Connection == McsComStatus.Connected)
            {
                if (_prevAlarmStatus != McsCommunicator.CurrentAlarmNo)
                {
                    _prevAlarmStatus = McsCommunicator.CurrentAlarmNo;
                    if (_prevAlarmStatus >= 2)
                    {
                        // The using block disposes the dialog once it closes. The title carries
                        // the alarm number, and the message and type come from AlarmInfo.
                        using (FormAlarm formAlarm = new FormAlarm(string.Format("{0} {1}",ExtraString.FormAlarmTitle,McsCommunicator.CurrentAlarmNo), AlarmInfo.GetAlarmMessage(McsCommunicator.CurrentAlarmNo,McsCommunicator.CurrentAlarmInfo), AlarmInfo.GetAlarmType(McsCommunicator.CurrentAlarmNo), McsCommunicator))
                        {
                            formAlarm.StartPosition = FormStartPosition.CenterParent;
                            formAlarm.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                _prevAlarmStatus = 0;
            }
        }
        /// <summary>
        /// Every controller menu entry and the Reset button are enabled only while connected. While
        /// connected, it also shows the mode on the mode button and the current program number in
        /// its label, and it locks the program combo box during a run. The Close, Save, Save As and
        /// Account entries follow whether the project wizard reports an open project.
        /// </summary>
        public void UpdateMenubarUI()
        {
            // Each block below changes Enabled only when the connection state calls for a
            // different value.
            if (readToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    readToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    readToolStripMenuItem.Enabled = true;
                }
            }
            if (writeToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    writeToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    writeToolStripMenuItem.Enabled = true;
                }
            }
            if (deleteFromControllerToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    deleteFromControllerToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    deleteFromControllerToolStripMenuItem.Enabled = true;
                }
            }

            if (compileControllerPlcProgramToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    compileControllerPlcProgramToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    compileControllerPlcProgramToolStripMenuItem.Enabled = true;
                }
            }
            if (verifyWithControllerToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    verifyWithControllerToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    verifyWithControllerToolStripMenuItem.Enabled = true;
                }
            }

            if (controllerProgramLockToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    controllerProgramLockToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    controllerProgramLockToolStripMenuItem.Enabled = true;
                }
            }
            if (initializeControllerToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    initializeControllerToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    initializeControllerToolStripMenuItem.Enabled = true;
                }
            }
            if (passwordToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    passwordToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    passwordToolStripMenuItem.Enabled = true;
                }
            }
           
            // The Monitor menu follows the connection here, while EnableUi's menus follow the
            // project.
            if (monitorToolStripMenuItem.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    monitorToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    monitorToolStripMenuItem.Enabled = true;
                }
            }
            #region ToolbarComponent
            if (toolStripButtonReset.Enabled)
            {
                if (McsCommunicator.Connection != McsComStatus.Connected)
                {
                    toolStripButtonReset.Enabled = false;
                }
            }
            else
            {
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    toolStripButtonReset.Enabled = true;
                }
            }

            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                // A mode with no case leaves "Null" on the button.
                string buttonTitle = "Null";
                switch (McsCommunicator.OperationMode)
                {
                    case McsOperationMode.Auto:
                        buttonTitle = "Auto";
                        break;
                    case McsOperationMode.Jog:
                        buttonTitle = "Jog";
                        break;
                    case McsOperationMode.Step:
                        buttonTitle = "Step";
                        break;
                    case McsOperationMode.Mpg:
                        buttonTitle = "Mpg";
                        break;
                    case McsOperationMode.Org:
                        buttonTitle = "Org";
                        break;
                    case McsOperationMode.Mdi:
                        buttonTitle = "Mdi";
                        break;
                    case McsOperationMode.Dnc:
                        buttonTitle = "Dnc";
                        break;
                }
                if (!buttonChangeMode.Text.Equals(buttonTitle))
                {
                    buttonChangeMode.Text = buttonTitle;
                }
            }
            // Shows the controller's current program number, which can differ from the combo box
            // selection until a new one is sent.
            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                string newText = McsCommunicator.CurrentProgramNo.ToString();
                if (!labelProgNo.Text.Equals(newText))
                {
                    labelProgNo.Text = newText;
                }
            }
            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                // Once disabled, the combo box is enabled again only at Stop; while enabled, only
                // Run disables it. Trace: Run disables it, Pause then keeps it disabled, and Stop
                // enables it.
                if (toolStripComboProgram.Enabled)
                {
                    if (McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Run)
                    {
                        toolStripComboProgram.Enabled = false;
                    }
                    else
                    {
                        toolStripComboProgram.Enabled = true;
                    }
                }
                else
                {
                    if (McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Stop)
                    {
                        toolStripComboProgram.Enabled = true;
                    }
                }
            }
            #endregion
            if (McsProject.ProjectWizard != null)
            {
                SetEnableToolStripMenuItem(closeToolStripMenuItem, McsProject.ProjectWizard.IsOpen);
                SetEnableToolStripMenuItem(saveToolStripMenuItem, McsProject.ProjectWizard.IsOpen);
                SetEnableToolStripMenuItem(saveAsToolStripMenuItem, McsProject.ProjectWizard.IsOpen);
                SetEnableToolStripMenuItem(accountToolStripMenuItem, McsProject.ProjectWizard.IsOpen);
            }
        }
        /// <summary>
        /// Writes Enabled only when it changes.
        /// </summary>
        public void SetEnableToolStripMenuItem(ToolStripDropDownItem control, bool enable)
        {
            if (control.Enabled != enable)
            {
                control.Enabled = enable;
            }
        }
        #endregion

        #region Event Handlers
        #region Form event handlers
        /// <summary>
        /// Runs once the form is visible. When no project is open, it reads the project and device
        /// history and shows the wizard. Open passes the chosen file's folder and its name without
        /// extension; Create passes the wizard's path, name and product choices and then records
        /// the device in the history. On success the project is applied to the UI and the ladder
        /// server is started. Results 52 and 51 get their own messages and log entries, and any
        /// other nonzero result shows a general failure.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            int tryOpenResult = 0;
            string methodName = "FormMain_Shown";
            if (!McsProject.IsOpen)
            {
                try
                {
                    McsProject.ProjectWizard.GetProjectHistory().ReadHistory();
                    // ProductHistory is created once here and reused later by the New Project
                    // dialog.
                    if(ProductHistory == null)
                    {
                        ProductHistory = new ProductHistory(McsProject.ProjectWizard.EmotionProduct);
                    }
                    ProductHistory.ReadDeviceHistory();

                    // Product definitions for the wizard are read from the wizard config folder.
                    EMotionMcsProjectWizard.EMotionMcsProducts mcsProducts = EMotionMcsProjectWizard.EMotionMcsProducts.Deserialize(_wizardConfigPath, _McsProductFileName);
                    FormProjectWizard projectWizard = new FormProjectWizard(McsProject, mcsProducts,ProductHistory);
                    projectWizard.SetProductImagePath(_wizardImagePath);
                    // Closing the wizard with anything but OK leaves no project open and the
                    // window empty.
                    if(projectWizard.ShowDialog(this)== DialogResult.OK)
                    {
                        if (projectWizard.ProjectDialogResult == eProjWizardDialogResult.Open)
                        {
                            tryOpenResult = McsProject.OpenProject(Path.GetDirectoryName(projectWizard.ProjectFullName), Path.GetFileNameWithoutExtension(projectWizard.ProjectFullName), DeviceName);
                            if (tryOpenResult == 52)
                            {
                                MessageBox.Show(ExtraString.x64ProjectOpenFail,  ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Logger.WriteLog(ClassName + "." + methodName, "failed to open project error code : " + tryOpenResult.ToString(), (uint)LogLevel.ERROR);

                            }
                            else if (tryOpenResult == 51)
                            {
                                MessageBox.Show(ExtraString.x86ProjectOpenFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Logger.WriteLog(ClassName + "." + methodName, "failed to open project error code : " + tryOpenResult.ToString(), (uint)LogLevel.ERROR);

                            }
                            else if (tryOpenResult != 0)
                            {
                                MessageBox.Show(ExtraString.ProjectOpenFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                ApplyProjectToUI();
                                McsProject.StartLadderServer();
                            }
                        }
                        else if (projectWizard.ProjectDialogResult == eProjWizardDialogResult.Create)
                        {
                            tryOpenResult = McsProject.CreateProject(projectWizard.CreateProjectPath, projectWizard.CreateProjectName, DeviceName, projectWizard.SelectedProduct, projectWizard.SelectedDeviceInfo, projectWizard.SelectedDeviceInterface);
                            if (tryOpenResult != 0)
                            {
                                MessageBox.Show(ExtraString.ProjectCreateFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                try
                                {
                                    // A failure to write the device history is logged as a warning
                                    // and does not stop the new project from being applied.
                                    ProductHistory.WriteDeviceHistory(projectWizard.SelectedDeviceInfo, projectWizard.SelectedDeviceInterface);
                                }
                                catch (Exception ex)
                                {
                                    Logger.WriteLog(ClassName + "." + methodName, "Failed to write device history " + ex.Message, (uint)LogLevel.WARNING);
                                }
                                ApplyProjectToUI();
                                McsProject.StartLadderServer();
                            }
                        }
                    }
                    

                }
                catch (OperationCanceledException ex)
                {
                    // Closes whatever the cancelled open or create left behind, then reports the
                    // cancellation with its message.
                    McsProject.CloseProject();
                    MessageBox.Show(ExtraString.Cancel+ "\n "+ ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Maximizes the window, applies the theme, starts the UI, program and communication
        /// timers, and gives FormManager the dock panel. ClickThrough is switched on here for three
        /// of the strips, after the designer set it to false.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {

            WindowState = FormWindowState.Maximized;
            ApplyTheme();
            timerActivateUI.Start();
            timerUpdateUI.Start();
            timerProgram.Start();
            FormManager.DockPanel = dockPanelMain;
            toolStripMenu.ClickThrough = true;
            toolStripOperation.ClickThrough = true;
            toolStripRisky.ClickThrough = true;
            dockPanelMain.Parent = this;
            timerCommunication.Start();
        }
        /// <summary>
        /// With a project open, the docking layout and window details are saved in the common
        /// workspace Windows folder, which is created if missing. This happens before CloseProject
        /// closes every window. Cancel in CloseProject's save prompt keeps the form open; an
        /// exception is shown and the form still closes, since e.Cancel stays false.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (McsProject.IsOpen)
                {
                    DirectoryInfo workspaceInfo = new DirectoryInfo(Path.Combine(EMotionProjectCommon.WorkspacePath, "Windows"));
                    if(!workspaceInfo.Exists)
                    {
                        workspaceInfo.Create();
                    }
                    dockPanelMain.SaveAsXml(Path.Combine(workspaceInfo.FullName, "DockStatus.xml"));
                    FormManager.WriteWindowsInfo(workspaceInfo.FullName);
                    if (CloseProject() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Menubar event handler
        private void programExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowProgramExplorer(McsProject, McsCommunicator);
        }
        #region ToolbarComponent
        /// <summary>
        /// Shared by the Save button and the Save menu item. It reports success only when
        /// FormManager returns 0.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            if(FormManager.SaveEditedData()!=0)
            {
                MessageBox.Show(ExtraString.ProjectSaveFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(ExtraString.ProjectSaveComplete, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens the create-project dialog. On Create it closes all windows and the current project
        /// first, so a failed create leaves no project open. A successful create records the device
        /// in the history, starts the ladder server and applies the project to the UI.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string methodName = "newToolStripMenuItem_Click";
            var products = EMotionMcsProjectWizard.EMotionMcsProducts.Deserialize(_wizardConfigPath, _McsProductFileName);
            using (FormCreateProject formCreateProject = new FormCreateProject(McsProject, products, ProductHistory))
            {
                formCreateProject.SetProductImagePath(_wizardImagePath);
                if (formCreateProject.ShowDialog() == DialogResult.OK)
                {
                    if (formCreateProject.ProjectDialogResult == eProjWizardDialogResult.Create)
                    {
                        FormManager.CloseAllWindows();
                        McsProject.CloseProject();
                        try
                        {
                        int tryOpenResult = McsProject.CreateProject(formCreateProject.CreateProjectPath, formCreateProject.CreateProjectName, DeviceName,formCreateProject.SelectedProduct, formCreateProject.SelectedDeviceInfo,formCreateProject.SelectedDeviceInterface);
                        if (tryOpenResult != 0)
                        {
                            MessageBox.Show(ExtraString.ProjectCreateFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            try
                            {
                                ProductHistory.WriteDeviceHistory(formCreateProject.SelectedDeviceInfo, formCreateProject.SelectedDeviceInterface);
                            }
                            catch (Exception ex)
                            {
                                Logger.WriteLog(ClassName + "." + methodName, "Failed to write device history " + ex.Message, (uint)LogLevel.WARNING);
                            }
                            McsProject.StartLadderServer();
                            ApplyProjectToUI();
                        }
                        }
                        catch (OperationCanceledException ex)
                        {
                            // The product choice was cancelled: the partly opened project is closed, as in FormMain_Shown.
                            McsProject.CloseProject();
                            MessageBox.Show(ExtraString.Cancel + "\n " + ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
            }
        }

       
        /// <summary>
        /// Closes any open project before opening the chosen file, and handles the result codes as
        /// FormMain_Shown does. When no project ends up open, after either a failure or a cancel,
        /// the title is reset and the tracked windows are closed.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int tryOpenResult = 0;
            string methodName = "openToolStripMenuItem_Click";
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Only .eproj files are offered.
                openFileDialog.Filter = "project file |*.eproj";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    if (McsProject.IsOpen)
                    {
                        McsProject.CloseProject();
                    }
                    
                    try
                    {
                    tryOpenResult = McsProject.OpenProject(Path.GetDirectoryName(openFileDialog.FileName), Path.GetFileNameWithoutExtension(openFileDialog.FileName), DeviceName);
                    if(tryOpenResult == 52)
                    {
                        MessageBox.Show(ExtraString.x64ProjectOpenFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Logger.WriteLog(ClassName+"."+methodName, "failed to open project error code : "+tryOpenResult.ToString(), (uint)LogLevel.ERROR);
                    }
                    else if(tryOpenResult == 51)
                    {
                        MessageBox.Show(ExtraString.x86ProjectOpenFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Logger.WriteLog(ClassName + "." + methodName, "failed to open project error code : " + tryOpenResult.ToString(), (uint)LogLevel.ERROR);
                    }
                    else if (tryOpenResult != 0)
                    {

                        Logger.WriteLog(ClassName + "." + methodName, "failed to open project error code : " + tryOpenResult.ToString(), (uint)LogLevel.ERROR);
                        MessageBox.Show(ExtraString.ProjectOpenFail,ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ApplyProjectToUI();
                        McsProject.StartLadderServer();
                    }
                    }
                    catch (OperationCanceledException ex)
                    {
                        // The product choice was cancelled: the partly opened project is closed, as in FormMain_Shown.
                        McsProject.CloseProject();
                        MessageBox.Show(ExtraString.Cancel + "\n " + ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if(!McsProject.IsOpen)
                    {
                        Text = "Mcs Manager";
                        CloseAllWindows();
                    }
                    


                }


            }
        }

        /// <summary>
        /// Runs every 300 ms and enables or disables the project-dependent UI to match whether a
        /// project is open.
        /// </summary>
        private void timerActivateUI_Tick(object sender, EventArgs e)
        {
            if (McsProject.IsOpen)
            {
                EnableUi(true);
            }
            else
            {
                EnableUi(false);
            }
        }
        #endregion
        /// <summary>
        /// When disconnected, it presets _prevComstatus to Seeking so that a failed attempt does
        /// not show the disconnect notice, connects with a wait cursor, and checks the device on
        /// success. While seeking, it only reports that a connection is in progress. In any other
        /// state it presets Connected, so the next UI tick announces the disconnect, and then stops
        /// communication.
        /// </summary>
        private async void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (McsCommunicator != null)
            {
                if (McsCommunicator.Connection == McsComStatus.Disconnected)
                {
                    _prevComstatus = McsComStatus.Seeking;
                    Cursor = Cursors.WaitCursor;
                    await AsyncConnect();
                    Cursor = Cursors.Default;
                    if (McsCommunicator.Connection == McsComStatus.Disconnected)
                    {
                        MessageBox.Show(ExtraString.ConnectFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        CheckConnectedDevice();
                    }
                }
                else if (McsCommunicator.Connection == McsComStatus.Seeking)
                {
                    MessageBox.Show(ExtraString.Connecting, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _prevComstatus = McsComStatus.Connected;
                    McsCommunicator.StopCommunication();
                }

            }
        }
        /// <summary>
        /// Central UI refresh. It sets the connect menu text, swaps the online icon and announces a
        /// disconnect when the state changes, copies the mode to the control panel status, and then
        /// runs the status bar, menu, toolbar and alarm updates in turn.
        /// </summary>
        private void timerUpdateUI_Tick(object sender, EventArgs e)
        {
            // Read once, so the menu text and the change test use the same state within a tick.
            McsComStatus connection = McsCommunicator.Connection;
            {
                string newText;
                if (connection == McsComStatus.Connected)
                {
                    // Connected shows the disconnect text and Disconnected shows the connect text;
                    // other states keep the last text.
                    newText = ExtraString.FormMainMenuDisconnect;
                    if(!connectToolStripMenuItem.Text.Equals(newText))
                    {
                        connectToolStripMenuItem.Text = newText;
                    }
                }
                else if(connection == McsComStatus.Disconnected)
                {
                    newText = ExtraString.FormMainMenuConnect;
                    if (!connectToolStripMenuItem.Text.Equals(newText))
                    {
                        connectToolStripMenuItem.Text = newText;
                    }
                }
            }
            // The old value is kept because _prevComstatus is overwritten before any message box.
            // That order stops ticks that run while the modal box is open from seeing the same
            // change again.
            var prevConnectionStatus = _prevComstatus;
            if(connection!=_prevComstatus)
            {
                _prevComstatus = connection;
                if (McsCommunicator.Connection == McsComStatus.Connected)
                {
                    toolStripButtonOnLine.Image = imageListConnect.Images[1];
                }
                else if (McsCommunicator.Connection != McsComStatus.Disconnecting)
                {
                    toolStripButtonOnLine.Image = imageListConnect.Images[0];
                    // The notice appears only when leaving Connected or Disconnecting, so a failed
                    // connect that goes from Seeking to Disconnected shows nothing. Reaching
                    // Disconnecting changes no icon.
                    if (prevConnectionStatus==McsComStatus.Connected||prevConnectionStatus == McsComStatus.Disconnecting)
                    {
                        // A new top-most form is the owner, which keeps the notice above other
                        // windows.
                        MessageBox.Show(new Form() { TopMost = true }, ExtraString.Disconnected, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            if (McsCommunicator.Connection == McsComStatus.Connected)
            {
                FormManager.ControlPanelStatus.OperationMode = McsCommunicator.OperationMode;
            }
            UpdateStatusBarUi();
            UpdateMenubarUI();
            UpdateToolStripStatusUI();
            UpdateOperationBarUi();
            CheckAlarmStatus();
        }

        private void readToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowReadWriteForm(this,FormReadWrite2.FormPage.Read, McsCommunicator, McsProject,AlarmInfo);
        }
        private void writeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowReadWriteForm(this, FormReadWrite2.FormPage.Write, McsCommunicator, McsProject, AlarmInfo);
        }

        /// <summary>
        /// Undo goes to any EditorWindow in the active document pane; whether the button is enabled
        /// is decided in UpdateToolStripStatusUI.
        /// </summary>
        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            EditorWindow target = dockPanelMain.ActiveDocumentPane?.ActiveContent as EditorWindow;
            if (target != null)
            {
                target.Undo();
            }
        }

        private void toolStripButtonRedo_Click(object sender, EventArgs e)
        {
            EditorWindow target = dockPanelMain.ActiveDocumentPane?.ActiveContent as EditorWindow;
            if (target != null)
            {
                target.Redo();
            }
        }

        /// <summary>
        /// All eleven EMD buttons share this handler and pass their Text as the command to insert
        /// into the active EMD editor. Clicks are ignored while the connected controller runs an
        /// auto program, and a rejected insert shows a message naming the command.
        /// </summary>
        private void toolStripButtonEmd_Click(object sender, EventArgs e)
        {
            FormEmdProgramEditor targetWindow = dockPanelMain.ActiveDocumentPane?.ActiveContent as FormEmdProgramEditor;
            ToolStripButton button = sender as ToolStripButton;
            if (McsCommunicator.Connection == McsComStatus.Connected && McsCommunicator.AutoModeStatus == McsProtocol.ProgramStatus.Run)
            {
                return;
            }
            if (targetWindow != null)
            {
                if(!targetWindow.InsertRow(button.Text))
                {
                    MessageBox.Show(string.Format(ExtraString.EmdCommandAddFail,button.Text), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        private void toolStripTextBoxLineNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The save prompt's answer is not used here; exceptions are only logged.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CloseProject();
            }
            catch (Exception ex)
            {
                Logger.WriteLog("Close project", ex.Message, (uint)LogLevel.FATAL);
            }
        }       
        private void controlPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The control panel receives the project's program list.
            FormManager.ShowControlPanel(McsCommunicator, McsProject.ProgramList);
        }
        /// <summary>
        /// Shared by the three L variable items; the sender picks slot 0 to 2, and any other sender
        /// does nothing. The E variable and PLC point handlers below work the same way.
        /// </summary>
        private void lVariableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == lVariable1ToolStripMenuItem)
            {
                ShowLVariableWindow(0);
            }
            else if (sender == lVariable2ToolStripMenuItem)
            {
                ShowLVariableWindow(1);
            }
            else if(sender == lVariable3ToolStripMenuItem)
            {
                ShowLVariableWindow(2);
            }
        }

        private void EVariableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == eVariable1ToolStripMenuItem)
            {
                ShowEVariableWindow(0);
            }
            else if (sender == eVariable2ToolStripMenuItem)
            {
                ShowEVariableWindow(1);
            }
            else if (sender == eVariable3ToolStripMenuItem)
            {
                ShowEVariableWindow(2);
            }
        }

        private void PlcPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == plcPoint1ToolStripMenuItem)
            {
                ShowPlcPointWindow(0);
            }
            else if (sender == plcPoint2ToolStripMenuItem)
            {
                ShowPlcPointWindow(1);
            }
            else if (sender == plcPoint3ToolStripMenuItem)
            {
                ShowPlcPointWindow(2);
            }
        }

        private void defaultParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowDefaultParameterWindow();
        }

        private void extendParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowExtendedParameterWindow();
        }

        private void stringParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowStringParameterWindow();
        }


        /// <summary>
        /// Wired to the version info item. It shows the About dialog modally with this form as
        /// owner.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormAbout formAbout = new FormAbout(McsCommunicator, McsProject))
            {
                formAbout.Owner = this;
                formAbout.ShowDialog();
            }
        }
        private void plcParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPlcParameterWindow();
        }

        private void positionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAllPositionWindow(McsCommunicator);
        }
        private void axisStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAxisIoWindow();
        }

        /// <summary>
        /// ResetBindings raises a Reset event itself, so skipping Reset keeps this handler from
        /// calling itself endlessly. Any other change re-sorts the underlying list and refreshes
        /// the bindings.
        /// </summary>
        private void programList_Changed(object sender, ListChangedEventArgs e)
        {
            if(e.ListChangedType!=ListChangedType.Reset)
            {
                ProgramList.ProgramList.Sort();
                BindProgramList.ResetBindings();
            }
        }

        /// <summary>
        /// Catches additions and removals made directly on the underlying list, which raise no
        /// ListChanged; a changed count triggers a sort and a refresh.
        /// </summary>
        private void timerProgram_Tick(object sender, EventArgs e)
        {
            if(BindProgramList!=null)
            {
                if(_prevProgramCnt != BindProgramList.Count)
                {
                    _prevProgramCnt = BindProgramList.Count;
                    ProgramList.ProgramList.Sort();
                    BindProgramList.ResetBindings();
                }
            }
        }

        /// <summary>
        /// Refuses when not connected; otherwise it starts auto operation and logs and shows any
        /// nonzero return as the error code.
        /// </summary>
        private void toolStripButtonRun_Click(object sender, EventArgs e)
        {
            int returnValue = 0;
            if (McsCommunicator.Connection != McsComStatus.Connected)
            {
                MessageBox.Show( ExtraString.CanNotRunProgram+"\n "+ ExtraString.Disconnected, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            returnValue = McsCommunicator.StartAutoOperation(0);
            if(returnValue!=0)
            {

                string text = string.Format(ExtraString.AutoRunFail, returnValue.ToString());
                Logger.WriteLog("Main Window", "Failed to start auto mode. Error code " + returnValue.ToString(), (uint)LogLevel.WARNING);

                MessageBox.Show(text, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
           
        }

        private void channelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowChannelWindow(McsProject,dockPanelMain);
        }

        /// <summary>
        /// Wired to the Pause button. It calls StopAutoOperation and reports a nonzero code.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int returnValue = 0;
            returnValue = McsCommunicator.StopAutoOperation(0);
            if(returnValue!=0)
            {
                string text = string.Format(ExtraString.AutoStopFail, returnValue.ToString());
                Logger.WriteLog("Main Window", "Failed to stop operation", (uint)LogLevel.WARNING);
                MessageBox.Show(text, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }
        /// <summary>
        /// On success it clears the last alarm, so a recurring alarm opens its dialog again.
        /// </summary>
        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            int returnValue = 0;
            returnValue = McsCommunicator.ResetAndUpdateStatus();
            if(returnValue!=0)
            {
                string text = string.Format(ExtraString.AutoResetFail, returnValue.ToString());
                Logger.WriteLog("Main Window", "Failed to stop operation", (uint)LogLevel.WARNING);
                MessageBox.Show(text, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ResetAlarmStatus();
            }
        }
        private void toolStripButtonAuto_Click(object sender, EventArgs e)
        {
            if (McsCommunicator.Connection == McsComStatus.Connected
               && McsCommunicator.OperationMode != McsOperationMode.Auto)
            {
                McsCommunicator.SetOperationMode((uint)McsOperationMode.Auto);
            }
        }
        /// <summary>
        /// After the dialog's interface is applied with result 0, a connected controller can be
        /// reconnected with the new settings and a disconnected one connected; each success runs
        /// CheckConnectedDevice. A nonzero result is only logged, and in any other connection state
        /// nothing is asked.
        /// </summary>
        private async void configConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string methodName = "configConnectionToolStripMenuItem_Click";
            
            using (FormConfigConnection formConfigConnection = new FormConfigConnection(McsProject.DeviceInterface))
            {
                if (formConfigConnection.ShowDialog(this) == DialogResult.OK)
                {
                    int tryResult = McsProject.SetDeviceInterface(formConfigConnection.DeviceInterface);
                    if (tryResult != 0)
                    {
                        Logger.WriteLog(ClassName + "." + methodName, "Failed to config connection error code: " + tryResult.ToString(), (uint)LogLevel.FATAL);
                    }
                    else
                    {
                        if (McsCommunicator.Connection== McsComStatus.Connected)
                        {
                            var answer = MessageBox.Show(ExtraString.ReconnectQuestion, ExtraString.MessageTitleResult, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (answer == DialogResult.Yes)
                            {
                                // Disconnecting fully first lets AsyncConnect apply the new
                                // interface when it starts.
                                await AsyncDisconnect();
                                await AsyncConnect();
                                if (McsCommunicator.Connection == McsComStatus.Connected)
                                {
                                    CheckConnectedDevice();
                                }
                                else
                                {
                                    MessageBox.Show(ExtraString.ConnectFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if(McsCommunicator.Connection==McsComStatus.Disconnected)
                        {
                            var answer = MessageBox.Show(ExtraString.ConnectQuestion, ExtraString.MessageTitleResult, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (answer == DialogResult.Yes)
                            {
                                await AsyncConnect();
                                if (McsCommunicator.Connection == McsComStatus.Connected)
                                {
                                    CheckConnectedDevice();
                                }
                                else
                                {
                                    MessageBox.Show(ExtraString.ConnectFail, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Asks the controller for Auto mode and shows and logs a nonzero result. The mode items
        /// below follow the same pattern, each with its own mode.
        /// </summary>
        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = McsCommunicator.SetOperationMode((uint)McsOperationMode.Auto);
            if(result!=0)
            {
                MessageBox.Show(string.Format(ExtraString.AutoModeSettingFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager auto mode click", "Failed to set auto mode " + result.ToString(), (uint)LogLevel.ERROR);

            }
        }

        private void jogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = McsCommunicator.SetOperationMode((uint)McsOperationMode.Jog);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.JogModeSettingFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager jog mode click", "Failed to set jog mode " + result.ToString(), (uint)LogLevel.ERROR);

            }
        }

        private void stepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = McsCommunicator.SetOperationMode((uint)McsOperationMode.Step);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.StepModeSettingFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager step mode click", "Failed to set step mode " + result.ToString(), (uint)LogLevel.ERROR);

            }
        }
        private void mpgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = McsCommunicator.SetOperationMode((uint)McsOperationMode.Mpg);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.MpgModeSettingFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager mpg mode click", "Failed to set mpg mode " + result.ToString(), (uint)LogLevel.ERROR);

            }
        }

        private void orgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = McsCommunicator.SetOperationMode((uint)McsOperationMode.Org);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.OrgModeSettingFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager org mode click", "Failed to set mpg mode " + result.ToString(), (uint)LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Does nothing while disconnected and refuses during a run. Otherwise the selected program
        /// number is sent only if it differs from the controller's current one, and it is always
        /// stored as the project's operation program and written out, so
        /// ApplyProjectProgramNoToComboBox selects it when the project is next applied.
        /// </summary>
        private void toolStripComboProgram_DropDownClosed(object sender, EventArgs e)
        {
            // Read before the checks; null when nothing is selected.
            McsProgram program = toolStripComboProgram.SelectedItem as McsProgram;
            if(McsCommunicator.Connection != McsComStatus.Connected)
            {
                return;
            }

            if(McsCommunicator.AutoModeStatus==McsProtocol.ProgramStatus.Run)
            {
                MessageBox.Show(ExtraString.ChangeProgramWhileRunning, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (program!=null)
            {
                if (McsCommunicator.CurrentProgramNo != program.ProgNo)
                {
                    int result = McsCommunicator.SetOperationProgramNumber(program.ProgNo);
                    if (result != 0)
                    {
                        MessageBox.Show(string.Format(ExtraString.ChangeProgramFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (ProgramList!=null)
                {
                    ProgramList.OperationProgramNo = program.ProgNo.ToString();
                    ProgramList.WriteProgramListInfo();
                }
                
            }
        }

        /// <summary>
        /// Opens the initialize form only when the entered number equals 1234; any other number
        /// shows an invalid password message.
        /// </summary>
        private void initializeControllerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormInputNumber formInputNumber = new FormInputNumber(ExtraString.PasswordInitialize))
            {
                if (formInputNumber.ShowDialog() == DialogResult.OK)
                {
                    if (formInputNumber.InputNo == 1234)
                    {
                        FormManager.ShowInitializeForm(McsProject, McsCommunicator);
                    }
                    else
                    {
                        MessageBox.Show(ExtraString.InvalidPassword, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Stores ko-KR as the language preference. The UI culture is read only in the constructor,
        /// so the change applies on the next start.
        /// </summary>
        private void koreanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                McsPreference.Language = "ko-KR";
                McsPreference.WriteXml(ExeConfigPath, PreferenceFileName);
                MessageBox.Show(ExtraString.ChangeLanguageInfo, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager click option korean", ex.Message, (uint)LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Stores en-US in the same way; it also applies on the next start.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                McsPreference.Language = "en-US";
                McsPreference.WriteXml(ExeConfigPath, PreferenceFileName);
                MessageBox.Show(ExtraString.ChangeLanguageInfo, ExtraString.MessageTitleResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager click option English", ex.Message, (uint)LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Compile, delete and verify open the same read/write form, each on its own page.
        /// </summary>
        private void compileControllerPlcProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowReadWriteForm(this, FormReadWrite2.FormPage.Compile, McsCommunicator, McsProject, AlarmInfo);
        }

        private void deleteFromControllerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowReadWriteForm(this, FormReadWrite2.FormPage.Delete, McsCommunicator, McsProject,AlarmInfo);
        }

        private void verifyWithControllerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowReadWriteForm(this, FormReadWrite2.FormPage.Verify, McsCommunicator, McsProject, AlarmInfo);
        }

        /// <summary>
        /// Two memory explorer instances exist, numbered 0 and 1.
        /// </summary>
        private void memoryExplorer1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowMemoryExplorer(0, McsCommunicator);
        }

        private void memoryExplorer2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowMemoryExplorer(1, McsCommunicator);
        }

        private void alarmHistroyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowAlarmHistoryWindow(AlarmInfo, McsCommunicator);
        }

        /// <summary>
        /// Wired to the program lock item. It passes the program list held by the communicator, not
        /// the project's list.
        /// </summary>
        private void controllerProgramManageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowProgramAttributeDialog(this, McsCommunicator.ProgramList.ProgramList, McsCommunicator);
        }

        private void positionGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowPositionGraph(McsCommunicator);

        }

        private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowPasswordDialog(this, McsCommunicator);
        }

        private void analogInputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowAnalogInputGraph(McsCommunicator);
        }

        private void analogOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowAnalogOutputGraph(McsCommunicator);
        }

        private void spindleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowSpindleGraph(McsCommunicator);
        }

        private void comportMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowComportMonitor(McsCommunicator);
        }
        /// <summary>
        /// Saves the project under a new path and name chosen in a dialog. After a successful save
        /// it updates the title, saves edited data, closes the ladder editor, restarts the ladder
        /// server and refreshes the PLC editors. The finally block restores the cursor on every
        /// path.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string methodName = "saveAsToolStripMenuItem_Click";
            try
            {
                Cursor = Cursors.WaitCursor;
                // Default folder for the dialog; it is replaced by the folder of the first project
                // history entry when the history has one and can be read.
                string folderPath = Environment.CurrentDirectory;
                try
                {
                    ProjectHistory projectHistory = McsProject.ProjectWizard.GetProjectHistory();
                    projectHistory.ReadHistory();
                    if (projectHistory.ProjectHistoryList.Count() > 0)
                    {
                        folderPath = Path.GetDirectoryName(projectHistory.ProjectHistoryList.First().path);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteLog(ClassName + "." + methodName, "Failed to read history " + ex.Message, (uint)LogLevel.ERROR);
                }

                using (FormSelectProjectPath f = new FormSelectProjectPath(folderPath))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // A nonzero result is only logged, and the dialog closes without a
                        // message.
                        if (McsProject.SaveAsProject(f.ProjectPath, f.ProjectName) != 0)
                        {
                            Logger.WriteLog(ClassName + "." + methodName, "Failed to save as project " + Path.Combine(f.ProjectPath, f.ProjectName), (uint)LogLevel.ERROR);
                        }
                        else
                        {
                            Text = McsProject.ProjectName + " (" + McsProject.SubProduct.Name + ")";
                            FormManager.SaveEditedData();

                            FormManager.CloseLadder();
                            McsProject.LadderServer.StopCommunication();
                            if (McsProject.StartLadderServer() != 0)
                            {
                                Logger.WriteLog(ClassName + "." + methodName, "Failed to start ladder sever", (uint)LogLevel.ERROR);
                            }
                            FormManager.UpdatePlcEditors();
                            MessageBox.Show(this, ExtraString.OperationSuccess, ExtraString.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }


        private void motionProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowProfileMonitor(McsCommunicator,McsProject);
        }

        /// <summary>
        /// Polls one group of controller values per tick, in the order power, other values, auto
        /// status, mode and options. At index 5 the default case sets -1 and the increment makes it
        /// 0, so the sequence runs 0, 1, 2, 3, 4, idle, 0, and each group refreshes once every six
        /// ticks.
        /// </summary>
        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            switch(_comIndex)
            {
                case 0:
                    McsDataModel.UpdatePowerStatus();
                    break;
                case 1:
                    McsDataModel.UpdateEtc();
                    break;
                case 2:
                    McsDataModel.UpdateAutoModeStatus();
                    break;
                case 3:
                    McsDataModel.UpdateOperationMode();
                    break;
                case 4:
                    McsDataModel.UpdateOperationOption();
                    break;
                default:
                    _comIndex = -1;
                    break;
            }
            _comIndex++;
        }

        private void dNCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = McsCommunicator.SetOperationMode((uint)McsOperationMode.Dnc);
            if (result != 0)
            {
                MessageBox.Show(string.Format(ExtraString.OrgModeSettingFail, result.ToString()), ExtraString.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteLog("McsManager dnc mode click", "Failed to set mpg mode " + result.ToString(), (uint)LogLevel.ERROR);
            }
        }

        private void logsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.ShowLogMonitor(McsProject);
        }

        /// <summary>
        /// With no accounts yet, it creates the first one, stores it as the current account, and
        /// opens account management once it is created. Otherwise, access level 0 opens account
        /// management and any other level opens an edit form for the current account.
        /// </summary>
        private void accountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(McsProject.ProjectWizard.AccountCount == 0)
            {
                DialogResult result;
                using (FormCreateAccount f = new FormCreateAccount(McsProject, true))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    result = f.ShowDialog(this);
                    if(result == DialogResult.OK)
                    {
                        McsProject.ProjectWizard.McsAccount = f.Account;
                    }
                }
                if (result == DialogResult.OK)
                {
                    using (FormAccountManage manage = new FormAccountManage(McsProject))
                    {
                        manage.StartPosition = FormStartPosition.CenterParent;
                        manage.ShowDialog(this);
                    }
                }
            }
            else
            {
                if(McsProject.ProjectWizard.McsAccount.AccountInfo.accessLevel == 0)
                {
                    using (FormAccountManage f = new FormAccountManage(McsProject))
                    {
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog(this);
                    }
                }
                else
                {
                    using (FormCreateAccount f = FormCreateAccount.GetAccountEditForm(McsProject, McsProject.ProjectWizard.McsAccount))
                    {
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog(this);
                    }
                }
            }
            
        }
        /// <summary>
        /// Opens the manual file named by the item's Name, in Manual\McsManager under the working
        /// directory, through explorer.exe. A missing file or a failure to launch is shown in a
        /// message box.
        /// </summary>
        public void Manual_Clicked(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if(item!=null)
            {
                try
                {
                    string filePath = Path.Combine(Environment.CurrentDirectory, "Manual", "McsManager", item.Name);
                    if(File.Exists(filePath))
                    {
                        Process.Start("explorer.exe", filePath);
                    }
                    else
                    {
                        MessageBox.Show("Can not find manual " + item.Name, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Failed to load manual " + ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        /// <summary>
        /// Raised by the project when it needs a login; it shows the login dialog modally.
        /// </summary>
        private void McsProject_LoginNeeded(object sender, EventArgs e)
        {
            using (FormLogIn f = new FormLogIn(McsProject))
            {

                f.ShowDialog();
            }
        }
        /// <summary>
        /// SubProduct is passed by ref so the selection window can replace it; any answer but OK
        /// sets Cancel for the project to act on.
        /// </summary>
        private void McsProject_SubIdFileNeeded(object sender, McsProject.McsSubProductEventArgs e)
        {
            if (FormManager.ShowSelectProductWindow(false, true, ref e.SubProduct) != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Wired to the image button on the operation toolbar. It opens the Write page, as the
        /// Write menu item does.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            FormManager.ShowReadWriteForm(this, FormReadWrite2.FormPage.Write, McsCommunicator, McsProject, AlarmInfo);
        }

        #endregion
    }
}
