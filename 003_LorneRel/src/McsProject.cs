using MelveNor;
using EMotionMcsProjectWizard;
using ValmeVan;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LorneRel
{
    /// <summary>
    /// Wraps one open project and its selected device. It resolves the config and workspace paths,
    /// runs open, create and save-as, and keeps parameter and program files encrypted on disk
    /// whenever the project has accounts. Methods return 0 on success; 10000 is used for caught
    /// exceptions.
    /// </summary>
    public class McsProject
    {
        /// <summary>
        /// Carries the sub product between the raiser and a SubIdFileNeeded handler. The handler
        /// may replace SubProduct and may set Cancel.
        /// </summary>
        public class McsSubProductEventArgs : EventArgs
        {
            public bool Cancel;
            public EMotionMcsSubProduct SubProduct;

            public McsSubProductEventArgs(bool cancel, EMotionMcsSubProduct subProduct)
            {
                Cancel = cancel;
                SubProduct = subProduct;
            }
        }

        public event EventHandler<McsSubProductEventArgs> SubIdFileNeeded;

        /// <summary>
        /// Returns true when a handler asked to cancel. With no subscriber, Cancel stays false and
        /// subProduct comes back unchanged.
        /// </summary>
        private bool OnSubIdFileNeeded(ref EMotionMcsSubProduct subProduct)
        
        {
            var eventArg = new McsSubProductEventArgs(false, subProduct);
            SubIdFileNeeded?.Invoke(this, eventArg);
            subProduct = eventArg.SubProduct;
            return eventArg.Cancel;
        }

        public class ProjectLoginEventArgs : EventArgs
        {
            public string Id;
            public string Password;
            public bool IsCanceled;

            public ProjectLoginEventArgs()
            {
            }
        }

        /// <summary>
        /// Raised by CheckAccount when the project has accounts. A handler must call LogIn before
        /// returning, because Account is checked right after the event.
        /// </summary>
        public event EventHandler LoginNeeded;

        private void OnLoginNeeded(EventArgs e)
        {
            LoginNeeded?.Invoke(this, e);
        }

        protected MelveNor.McsCommunicator McsCommunicator;

        public MelveNor.McsLadderServer LadderServer;

        protected string MasterId
        {
            get
            {
                var idStr = Math.Round(Math.PI * (DateTime.Now.Month * 100 + DateTime.Now.Day));
                return $"emotion{idStr}";
            }
        }

        private readonly byte[] _subProductFilekey = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        /// <summary>
        /// Stored on the wizard, so replacing ProjectWizard also changes which account is logged
        /// in.
        /// </summary>
        public EMotionMcsProjectWizard.McsAccount Account
        {
            get => ProjectWizard.McsAccount;
            private set => ProjectWizard.McsAccount = value;
        }

        private const string ClassName = "McsProject";

        public McsParameterVersion McsParameterVersion = new McsParameterVersion();
        public McsProgramVersion ProgramVersion = new McsProgramVersion();

        /// <summary>
        /// Captured from the process working directory at construction, so a later change of
        /// current directory does not move it.
        /// </summary>
        public string OriginConfigPath { get; set; } = System.Environment.CurrentDirectory;

        public string DefaultParameterEncryptDataFileName { get; } = "DefaultParameterData.encrxml";
        public string DefaultParameterDataFileName { get; } = "DefaultParameterData.xml";
        public string ExtendedParameterEncryptDataFileName { get; } = "ExtendedParameterData.encrxml";
        public string ExtendedParameterDataFileName { get; } = "ExtendedParameterData.xml";
        public string StringParameterEncryptDataFileName { get; } = "StringParameterData.encrxml";
        public string StringParameterDataFileName { get; } = "StringParameterData.xml";
        public string PlcParameterEncryptDataFileName { get; } = "PlcParameterData.encrxml";
        public string PlcParameterDataFileName { get; } = "PlcParameterData.xml";
        public string ProgramListInfoFileName { get; } = "ProgramListInfo.xml";
        public string ProgramListInfoEncryptFileName { get; } = "ProgramListInfo.encrxml";


        public string DefaultParameterConfigFileName { get; } = "DefaultParameter.xml";
        public string DefaultParameterExtConfigFileName { get; } = "DefaultParameterExt.xml";
        public string ExtendedParameterConfigFileName { get; private set; } = "ExtendedParameter.xml";
        public string StringParameterConfigFileName { get; private set; } = "StringParameter.xml";
        public string PlcParameterConfigFileName { get; private set; } = "PlcParameter.xml";

        public string DefaultParameterInitDataFileName { get; } = "DefaultParameterInitData.xml";
        public string ExtendParameterInitDataFileName { get; } = "ExtendedParameterInitData.xml";
        public string StringParameterInitDataFileName { get; } = "StringParameterInitData.xml";
        public string PlcParameterInitDataFileName { get; } = "PlcParameterInitData.xml";

        public string SearchText { get; set; } = string.Empty;

        public MelveNor.DefaultParameterList DefaultParameterList = new MelveNor.DefaultParameterList();
        public MelveNor.ExtendedParameterList ExtendedParameterList = new MelveNor.ExtendedParameterList();
        public MelveNor.StringParameterList StringParameterList = new MelveNor.StringParameterList();
        public MelveNor.PlcParameterList PlcParameterList = new MelveNor.PlcParameterList();


        private EMotionMcsProjectWizard.McsProjectWizard _projectWizard = new EMotionMcsProjectWizard.McsProjectWizard();

        public McsProject(MelveNor.McsCommunicator mcsCommunicator)
        {
            McsCommunicator = mcsCommunicator;
        }

        public EMotionMcsProjectWizard.McsProjectWizard ProjectWizard
        {
            get => _projectWizard;
            private set => _projectWizard = value;
        }

        /// <summary>
        /// ProjectName, ProjectPath, DeviceName, ConfigPath and WorkspacePath live on
        /// EMotionProjectCommon, so all McsProject instances in the process share them.
        /// </summary>
        public string ProjectName
        {
            get => EMotionProjectCommon.ProjectName;
            protected set => EMotionProjectCommon.ProjectName = value;
        }

        public string ProjectPath
        {
            get => EMotionProjectCommon.ProjectDirectory;
            set => EMotionProjectCommon.ProjectDirectory = value;
        }

        public string DeviceName
        {
            get => EMotionProjectCommon.DeviceName;
            private set => EMotionProjectCommon.DeviceName = value;
        }

        public bool IsOpen => _projectWizard.IsOpen;

        public int AccountCount => ProjectWizard.AccountCount;

        /// <summary>
        /// Valid only after SelectDevice has set DeviceName to a key of ProjectWizard.Devices;
        /// DeviceInterface has the same requirement.
        /// </summary>
        public EMotionProjectManager.eDeviceInfo DeviceInfo => ProjectWizard.Devices[DeviceName].DeviceInfo;

        public EMotionProjectManager.eDeviceInterface DeviceInterface => ProjectWizard.Devices[DeviceName].DeviceInterface;

        private EMotionProduct.ProductInfo _product;

        public EMotionProduct.ProductInfo ProductInfo
        {
            get => _product;
            private set => _product = value;
        }

        private EMotionMcsSubProduct _subProduct;

        public EMotionMcsSubProduct SubProduct
        {
            get => _subProduct;
            set => _subProduct = value;
        }

        public string SubIdDirectory = "Device";
        public string SubIdFileName = "deviceInfo";

        /// <summary>
        /// Requires ProductInfo, which CheckProductId sets during open or create. Every path under
        /// OriginParameterConfigPath depends on it.
        /// </summary>
        public string ProductName => _product.Title;

        public string OriginProgramConfigFileFullName => Path.Combine(OriginProgramConfigPath, ProgConfigFileName);

        public string OriginProgramConfigPath => Path.Combine(OriginConfigPath, "Program");
        /// <summary>
        /// Per-product installation folder. For example, OriginConfigPath "C:\App" and title "A1"
        /// give "C:\App\Parameter\A1".
        /// </summary>
        public string OriginParameterConfigPath => Path.Combine(OriginConfigPath, "Parameter", ProductName);
        public string ConfigPath
        {
            get => EMotionProjectCommon.ConfigPath;
            private set => EMotionProjectCommon.ConfigPath = value;
        }

        public string ParameterConfigPath => Path.Combine(ConfigPath, @"Parameter");

        public string ProgramConfigPath => Path.Combine(ConfigPath, @"Program");

        public string DefaultParameterConfigFileFullName => Path.Combine(ParameterConfigPath, DefaultParameterConfigFileName);

        public string DefaultParameterExtConfigFileFullName =>
            Path.Combine(ParameterConfigPath, DefaultParameterExtConfigFileName);

        public string ExtendedParameterConfigFileFullName => Path.Combine(ParameterConfigPath, ExtendedParameterConfigFileName);
        public string StringParameterConfigFileFullName => Path.Combine(ParameterConfigPath, StringParameterConfigFileName);
        public string PlcParameterConfigFileFullName => Path.Combine(ParameterConfigPath, PlcParameterConfigFileName);

        public string WorkspacePath
        {
            get => EMotionProjectCommon.WorkspacePath;
            private set => EMotionProjectCommon.WorkspacePath = value;
        }

        public string ProgramWorkSpacePath => Path.Combine(WorkspacePath, "Program");
        public string JobProgramWorkspacePath => Path.Combine(ProgramWorkSpacePath, "Job");
        public string McProgramWorkspacePath => Path.Combine(ProgramWorkSpacePath, "Mc");
        public string PlcProgramWorkspacePath => Path.Combine(ProgramWorkSpacePath, "Plc");

        public string ParameterWorkspacePath => Path.Combine(WorkspacePath, @"Parameter");
        public string DefaultParameterDataFileFullName => Path.Combine(ParameterWorkspacePath, DefaultParameterDataFileName);

        public string ExtendedParameterDataFileFullName => Path.Combine(ParameterWorkspacePath, ExtendedParameterDataFileName);
        public string StringParameterDataFileFullName => Path.Combine(ParameterWorkspacePath, StringParameterDataFileName);
        public string PlcParameterDataFileFullName => Path.Combine(ParameterWorkspacePath, PlcParameterDataFileName);

        /// <summary>
        /// InitProgramList treats a null or empty fileName as an Mc-type device.
        /// </summary>
        public string ProgConfigFileName => DeviceInfo.fileName;
        public string ProgramConfigFileFullName => Path.Combine(ProgramConfigPath, ProgConfigFileName);
        
        public string OriginDefaultParameterConfigFileFullName =>
            Path.Combine(OriginParameterConfigPath, DefaultParameterConfigFileName);

        public string OriginDefaultParameterExtConfigFileFullName =>
            Path.Combine(OriginParameterConfigPath, DefaultParameterExtConfigFileName);

        public string OriginExtendedParameterConfigFileFullName =>
            Path.Combine(OriginParameterConfigPath, ExtendedParameterConfigFileName);

        public string OriginStringParameterConfigFileFullName =>
            Path.Combine(OriginParameterConfigPath, StringParameterConfigFileName);

        public string OriginPlcParameterConfigFileFullName =>
            Path.Combine(OriginParameterConfigPath, PlcParameterConfigFileName);

        /// <summary>
        /// Init data is read from the product's installation folder and copied into the parameter
        /// workspace by CopyInitData.
        /// </summary>
        public string DefaultParameterInitDataFileFullName => Path.Combine(OriginParameterConfigPath, DefaultParameterInitDataFileName);
        public string ExtendedParameterInitDataFileFullName => Path.Combine(OriginParameterConfigPath, ExtendParameterInitDataFileName);
        public string StringParameterInitDataFileFullName => Path.Combine(OriginParameterConfigPath, StringParameterInitDataFileName);
        public string PlcParameterInitDataFileFullName => Path.Combine(OriginParameterConfigPath, PlcParameterInitDataFileName);

        public string ParameterVersionFileName { get; } = "ParameterVersion.xml";
        public string ProgramVersionFileName { get; } = "ProgramVersion.xml";

        public string OriginParameterVersionFileFullName =>
            Path.Combine(OriginParameterConfigPath, ParameterVersionFileName);

        public string OriginProgramVersionFileFullName => Path.Combine(OriginProgramConfigPath, ProgramVersionFileName);

        public string ParameterVersionFileFullName => Path.Combine(ParameterConfigPath, ParameterVersionFileName);
        public string ProgramVersionFileFullName => Path.Combine(ProgramConfigPath, ProgramVersionFileName);


        /// <summary>
        /// Lives in the device workspace, so it resolves correctly only after SelectDevice.
        /// </summary>
        public string SubIdFilePath => Path.Combine(WorkspacePath, SubIdDirectory);
        public string SubProductFileFullName => Path.Combine(SubIdFilePath, SubIdFileName);
        
        public MelveNor.McsProgramList ProgramList;

        public void SetProductInfo(EMotionProduct.ProductInfo productInfo)
        {
            ProductInfo = productInfo;
        }

        public void SetConfigPath(string configPath)
        {
            ConfigPath = configPath;
        }

        /// <summary>
        /// Creates the Program folder if it is missing and repoints an existing ProgramList at it.
        /// A ProgramList built later gets its path in InitProgramList.
        /// </summary>
        public void SetWorkspacePath(string workspacePath)
        {
            WorkspacePath = workspacePath;
            DirectoryInfo programDir = new DirectoryInfo(ProgramWorkSpacePath);
            if (!programDir.Exists)
            {
                programDir.Create();
            }

            if (ProgramList != null)
            {
                ProgramList.ProjProgramPath = ProgramWorkSpacePath;
            }
        }

        /// <summary>
        /// The PLC list comes from SubProduct, so GetSubProductid must have run first.
        /// </summary>
        public int StartLadderServer()
        {
            LadderServer?.Dispose();

            if (LadderServer == null)
            {
                LadderServer = new MelveNor.McsLadderServer(
                    SubProduct.PlcFiles.Select(x => (x.No, x.Name)).ToArray(), McsCommunicator);
            }
            else
            {
                LadderServer.Plcs = SubProduct.PlcFiles.Select(x => (x.No, x.Name)).ToArray();
            }

            return LadderServer.StartCommunication(ProjectPath, ProjectName, DeviceName, PlcProgramWorkspacePath);
        }

        /// <summary>
        /// The device file name decides the program type: empty gives Mc, anything else gives Emd.
        /// Call this after SelectDevice and before CopyConfig and ConvertProgramDirectory, because
        /// both read ProgramType.
        /// </summary>
        private void InitProgramList()
        {
            if (string.IsNullOrEmpty(DeviceInfo.fileName))
            {
                ProgramList = new McsProgramList(McsProgramType.Mc, DeviceInfo.axisCount, McsCommunicator);
            }
            else
            {
                ProgramList = new McsProgramList(McsProgramType.Emd, DeviceInfo.axisCount, McsCommunicator);
            }

            ProgramList.ProjProgramPath = ProgramWorkSpacePath;
        }

        /// <summary>
        /// Copies recursively and overwrites existing files. A missing source counts as success and
        /// copies nothing. The first failing subdirectory stops the copy and its code is returned;
        /// files already copied stay in place.
        /// </summary>
        public int CopyDirectory(string srcDir, string dstDir)
        {
            string tag = "CopyDirectory";
            int ret = 0;

            try
            {
                DirectoryInfo srcDirInfo = new DirectoryInfo(srcDir);
                if (srcDirInfo.Exists)
                {
                    // Subdirectories are listed before dstDir is created, so a destination placed
                    // directly inside srcDir is not copied into itself.
                    DirectoryInfo[] subDirInfos = srcDirInfo.GetDirectories();
                    if (!Directory.Exists(dstDir))
                    {
                        Directory.CreateDirectory(dstDir);
                    }

                    foreach (var fileInfo in srcDirInfo.GetFiles())
                    {
                        var targetPath = Path.Combine(dstDir, fileInfo.Name);
                        fileInfo.CopyTo(targetPath, true);
                    }

                    foreach (var subDirInfo in subDirInfos)
                    {
                        var targetPath = Path.Combine(dstDir, subDirInfo.Name);
                        ret = CopyDirectory(subDirInfo.FullName, targetPath);
                        if (ret != 0)
                        {
                            return ret;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ret = 10000;
                Logger.WriteLog($"{ClassName}.{tag}", e.Message, (uint)LogLevel.WARNING);
            }

            return ret;
        }

        /// <summary>
        /// Accepts the id only if the product catalog knows it, bits 24–31 equal 0x30 and bits 8–15
        /// equal 0x10; only then is ProductInfo set. For example, 0x3012107F passes and 0x3012207F
        /// fails. Both failure paths return 50.
        /// </summary>
        private int CheckProductId(int productId)
        {
            int ret = 0;
            var info = EMotionProduct.GetDefaultProductInfo();
            string tag = "CheckProductId";
            if (ProjectWizard.EmotionProduct.GetProductInfo(productId, ref info))
            {
                if (((productId >> 24) & 0xFF) == 0x30 && ((productId >> 8) & 0xFF) == 0x10)
                {
                    ProductInfo = info;
                }
                else
                {
                    ret = 50;
                    Logger.WriteLog($"{ClassName}.{tag}", $"Invalid product id : {productId:X8}", (uint)LogLevel.ERROR);
                }
            }
            else
            {
                ret = 50;
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to get product info : id {productId:X8}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Opens an existing project. Any failed step closes the project and returns its code, and
        /// ProjectName/ProjectPath are set only after every step has passed. The
        /// OperationCanceledException thrown by GetSubProductid on user cancel is not caught here
        /// and reaches the caller without CloseProject.
        /// </summary>
        public int OpenProject(string projPath, string projName, string deviceName)
        {
            int ret = 0;
            var tag = "OpenProject";
            ret = ProjectWizard.OpenProjectAndDeviceList(projName, projPath);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to open project and device list Error code : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = ProjectWizard.UpdateAccountCount();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to update account count : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // Sets DeviceName, ConfigPath and WorkspacePath; every DeviceInfo and path read below
            // depends on them.
            ret = SelectDevice(deviceName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to select device : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = CheckProductId(DeviceInfo.productId.value);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Not supported device : {DeviceInfo.productId.value}", (uint)LogLevel.ERROR);
                ret = 50;
                CloseProject();
                return ret;
            }

            // Must run before DecryptProject, which matches PLC files against SubProduct.PlcFiles.
            ret = GetSubProductid();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to get sub product id file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = CheckAccount();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to open project not login : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // With accounts, the data files stay encrypted on disk. They are decrypted for the
            // session, and CloseProject encrypts them again.
            if (AccountCount > 0)
            {
                DecryptProject();
            }

            // Needs DeviceInterface, which requires the device selected above.
            ApplyDeviceInterface();
            InitProgramList();
            ret = CopyConfig();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy config file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }
            
            // overwrite false keeps the project's own parameter data; only missing files are
            // seeded from init data.
            ret = CopyInitData(overwrite:false);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy init data file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // Moves files out of the older flat Program layout into the Plc and Job/Mc folders; it
            // must run before ReadInfoFiles reads them.
            ConvertProgramDirectory();
            ret = ReadInfoFiles();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read info files : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // Needs ProductInfo from CheckProductId.
            ret = UpdateOldParameterFile();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to update old parameter files : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ProjectName = projName;
            ProjectPath = projPath;
            return ret;
        }

        /// <summary>
        /// Creates the project folder, adds the device, writes the sub product file, then runs the
        /// same sequence as OpenProject.
        /// </summary>
        public int CreateProject(string projPath, string projName, string deviceName, EMotionMcsSubProduct subProduct,
            EMotionProjectManager.eDeviceInfo deviceInfo, EMotionProjectManager.eDeviceInterface deviceInterface)
        {
            int ret = 0;
            string tag = "CreateProject";
            var workspacePath = projPath;
            ret = ProjectWizard.CreateProject(projPath, projName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to create project and device list Error code : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // ProjectWizard.CreateProject takes the parent folder; the project itself lives in
            // projPath\projName.
            workspacePath = Path.Combine(projPath, projName);
            ret = ProjectWizard.OpenProject(workspacePath, projName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to open project Error code : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = ProjectWizard.AddDevice(deviceName, ref deviceInfo, ref deviceInterface);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to add device Error code : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = ProjectWizard.ReadAllDevicesFromProject();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read all devices: {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            try
            {
                // Written before GetSubProductid, which then finds the file and deserializes it
                // instead of raising SubIdFileNeeded. A failure here is only logged, and
                // GetSubProductid falls back to asking through the event.
                subProduct.Serialize(Path.Combine(ProjectWizard.Devices[deviceName].WorkspacePath, SubIdDirectory), SubIdFileName,
                    _subProductFilekey);
            }
            catch (Exception e)
            {
                Logger.WriteLog("McsProjectWizard.CreateProjectFromWizard", e.Message, (uint)LogLevel.WARNING);
            }

            ret = ProjectWizard.UpdateAccountCount();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to update account count : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = SelectDevice(deviceName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to select device : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = CheckProductId(DeviceInfo.productId.value);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Not supported device : {DeviceInfo.productId.value}", (uint)LogLevel.ERROR);
                ret = 50;
                CloseProject();
                return ret;
            }

            ret = GetSubProductid();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to get sub product id file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = CheckAccount();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to open project not login : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            if (AccountCount > 0)
            {
                DecryptProject();
            }

            ApplyDeviceInterface();
            InitProgramList();
            ret = CopyConfig();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy config file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = CopyInitData(overwrite:false);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy init data file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // Writes an initial program list info file for the new project before ReadInfoFiles
            // reads it back.
            ret = ProgramList.WriteProgramListInfo();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to write program list info file : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            ret = ReadInfoFiles();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read info files : {ret}", (uint)LogLevel.ERROR);
                CloseProject();
                return ret;
            }

            // A failure to write history is logged only and does not fail the creation.
            try
            {
                ProjectWizard.GetProjectHistory().AddHistory(ProjectName, workspacePath);
                ProjectWizard.GetProjectHistory().WriteHistory();
            }
            catch (Exception e)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to write history : {e.Message}", (uint)LogLevel.ERROR);
            }

            ProjectName = projName;
            ProjectPath = workspacePath;
            ProjectWizard.GetProjectHistory().AddHistory(projName, workspacePath);
            return ret;
        }

        /// <summary>
        /// Copies the open project to projPath\projName and switches to the copy. If a step fails
        /// after the original was closed, the previous project is reopened.
        /// </summary>
        public int SaveAsProject(string projPath, string projName)
        {
            int ret = 0;
            string tag = "SaveAsProject";
            List<EMotionMcsProjectWizard.McsAccount> accounts = new List<McsAccount>();
            // Read from shared state before SelectDevice overwrites it for the new project; these
            // are the copy sources and the rollback target.
            string prevWorkspacePath = WorkspacePath;
            string prevConfigPath = ConfigPath;
            string prevProjName = ProjectName;
            string prevProjectFilePath = ProjectWizard.ProjectFilePath;
            bool isCloseProject = false;
            do
            {
                if (!IsOpen)
                {
                    ret = 1;
                    Logger.WriteLog($"{ClassName}.{tag}", $"Project is not opened : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                // Collected before closing, because the new project's accounts are recreated from
                // this list.
                ret = ProjectWizard.GetAccounts(accounts);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to get accounts information : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                // The current project is left encrypted, as on close; the copy is decrypted below.
                if (AccountCount > 0)
                {
                    EncryptProject();
                }

                ret = ProjectWizard.CloseProject();
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to close current project error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                ret = ProjectWizard.CreateProject(projPath, projName);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to create current project error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                ret = ProjectWizard.OpenProject(Path.Combine(projPath, projName), projName);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to create current project error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                // From here on, a failure leaves a partly built new project open, so the rollback
                // below closes it first.
                isCloseProject = true;

                // Copied to locals because AddDevice takes them by ref. DeviceName still holds the
                // original device name, which the copy reuses.
                var tempDeviceInterface = DeviceInterface;
                var tempDeviceInfo = DeviceInfo;
                ret = ProjectWizard.AddDevice(DeviceName, ref tempDeviceInfo, ref tempDeviceInterface);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to add device to prjoect {projPath}\\{projName} error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                ret = ProjectWizard.ReadAllDevicesFromProject();
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read device list error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                // Stops at the first failing account; the check below then leaves the do-block.
                foreach (var account in accounts)
                {
                    ret = ProjectWizard.AddAccount(account.Id, ref account.AccountInfo);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to add account to prjoect {account.Id} error code : {ret}", (uint)LogLevel.WARNING);
                        break;
                    }
                }

                if (ret != 0)
                {
                    break;
                }

                ret = SelectDevice(DeviceName);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to select device. error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                // After SelectDevice, ConfigPath and WorkspacePath point at the new device, while
                // the prev values still hold the originals.
                ret = CopyDirectory(prevConfigPath, ConfigPath);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy config files. error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                ret = CopyDirectory(prevWorkspacePath, WorkspacePath);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy workspace files. error code : {ret}", (uint)LogLevel.WARNING);
                    break;
                }

                // The source was encrypted before closing, so the copied files arrive encrypted
                // and are decrypted here for the session.
                if (AccountCount > 0)
                {
                    DecryptProject();
                }

                ProjectPath = Path.Combine(projPath, projName);
                ProjectName = projName;
                // Read first so the new entry is added to the stored history before it is written
                // back.
                ProjectWizard.GetProjectHistory().ReadHistory();
                ProjectWizard.GetProjectHistory().AddHistory(projName, ProjectPath);
                ProjectWizard.GetProjectHistory().WriteHistory();
            } while (false);

            if (ret != 0)
            {
                // !IsOpen covers failures after the original was closed but before the copy was
                // opened.
                if (isCloseProject || !IsOpen)
                {
                    CloseProject();
                    // prevProjectFilePath is passed as projPath, and DeviceName is the original
                    // device's name.
                    ret = OpenProject(prevProjectFilePath, prevProjName, DeviceName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to open previous project. error code : {ret}", (uint)LogLevel.WARNING);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Looks up main, middle and sub type in the product catalog and fills deviceInfo. A
        /// product with a software type list matches only if SwType is in that list, and only then
        /// is fileName set. Returns false when nothing matches, and deviceInfo may already be
        /// partly filled.
        /// </summary>
        public bool McsSubProductToDeviceInfo(EMotionMcsSubProduct subProduct,
            out EMotionProjectManager.eDeviceInfo deviceInfo)
        {
            bool ret = false;

            deviceInfo = ValmeVan.ValmeVan.GetDefaultDeviceInfo();
            foreach (var mainType in ProjectWizard.EmotionProduct.Products)
            {
                if (mainType.Id == subProduct.MainType)
                {
                    foreach (var middleType in mainType.MiddleTypes)
                    {
                        if (middleType.Id == subProduct.MiddleType)
                        {
                            foreach (var product in middleType.ProductList)
                            {
                                if (product.Id == subProduct.SubType)
                                {
                                    deviceInfo.axisCount = product.AxisCount;
                                    deviceInfo.inputCount = product.InputCount;
                                    deviceInfo.outputCount = product.OutputCount;
                                    deviceInfo.motorSize = product.MotorSize;
                                    deviceInfo.productId.mainType = (byte)mainType.Id;
                                    deviceInfo.productId.middleType = (byte)middleType.Id;
                                    deviceInfo.productId.subType = (byte)product.Id;
                                    ret = true;
                                    if (product.SwTypeList.Count > 0)
                                    {
                                        ret = false;
                                        foreach (var swItem in product.SwTypeList)
                                        {
                                            if (swItem.Number == subProduct.SwType)
                                            {
                                                deviceInfo.swType = swItem.Number;
                                                deviceInfo.fileName = swItem.File;
                                                deviceInfo.swType = swItem.Number;
                                                ret = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 without prompting when the project has no accounts. Returns 5902 when the
        /// login handler left Account null.
        /// </summary>
        public int CheckAccount()
        {
            int ret = 0;
            if (AccountCount > 0)
            {
                OnLoginNeeded(new EventArgs());
                if (Account == null)
                {
                    ret = 5902;
                }
            }

            return ret;
        }

        /// <summary>
        /// For a normal id, an unknown id returns the GetAccountInfo code and a wrong password
        /// returns 5941. Account changes only on success.
        /// </summary>
        public int LogIn(string id, string password)
        {
            int ret = 0;
            string tag = "LogIn";
            if (id.ToLower().Equals(MasterId))
            {
                Account = new EMotionMcsProjectWizard.McsAccount() { Id = MasterId };
                Account.AccountInfo.accessLevel = 0;
                return ret;
            }

            ValmeVan.EMotionProjectManager.eAccountInfo accountInfo = default;
            ret = ProjectWizard.GetAccountInfo(id, out accountInfo);
            if (ret == 0)
            {
                // The stored password is decrypted, and trailing NUL padding is trimmed before an
                // exact, case-sensitive compare.
                string passwordStr = DecryptPassword(accountInfo.password).TrimEnd('\0');
                if (!password.Equals(passwordStr))
                {
                    ret = 5941;
                }
                else
                {
                    Account = new EMotionMcsProjectWizard.McsAccount() { Id = id, AccountInfo = accountInfo };
                }
            }
            else
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to login id[{id}] Error code : {ret}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Uses the wizard's key and IV, the same ones EncryptFile uses. Data that does not decrypt
        /// throws CryptographicException, and nothing here catches it.
        /// </summary>
        private string DecryptPassword(byte[] password)
        {
            string passwordStr = string.Empty;

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = McsProjectWizard.EncrKey;
                aesAlg.IV = McsProjectWizard.Iv;
                using (MemoryStream msDecrypt = new MemoryStream(password))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV),
                               CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            passwordStr = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return passwordStr;
        }

        /// <summary>
        /// An unknown name returns 5141 and changes nothing. Otherwise both loggers are pointed
        /// under the device log folder with reference level 5.
        /// </summary>
        public int SelectDevice(string deviceName)
        {
            if (ProjectWizard.Devices.ContainsKey(deviceName))
            {
                DeviceName = deviceName;
                ConfigPath = ProjectWizard.Devices[deviceName].ConfigPath;
                SetWorkspacePath(ProjectWizard.Devices[deviceName].WorkspacePath);
                MelveNor.Logger.DirectoryPath = Path.Combine(ProjectWizard.Devices[deviceName].LogPath, "MelveNor");
                Logger.DirectoryPath = Path.Combine(ProjectWizard.Devices[deviceName].LogPath, "LorneRel");
                MelveNor.Logger.LogRefLevel = 5;
                Logger.LogRefLevel = 5;
                McsCommunicator.LogPath = new System.Text.StringBuilder(ProjectWizard.Devices[deviceName].LogPath);
            }
            else
            {
                return 5141;
            }

            return 0;
        }

        /// <summary>
        /// Stops communication before encrypting. Encryption errors are only logged, and Account is
        /// cleared even when encryption failed.
        /// </summary>
        public int CloseProject()
        {
            int ret = 0;
            string tag = "CloseProject";
            try
            {
                if (McsCommunicator.Connection == MelveNor.McsComStatus.CONNECTED ||
                    McsCommunicator.Connection == MelveNor.McsComStatus.CONNECTING)
                {
                    McsCommunicator.StopCommunication();
                }

                if (AccountCount > 0)
                {
                    EncryptProject();
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to encrypt project : {e.Message}", (uint)LogLevel.ERROR);
            }

            if (Account != null)
            {
                Account = null;
            }

            ret = LadderServer?.StopCommunication() ?? 0;
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to close ladder server : {ret}", (uint)LogLevel.ERROR);
                ret = 10000;
            }

            ret = ProjectWizard.CloseCurrentProject();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to close current project : {ret}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Reloads the devices so DeviceInterface reflects the stored setting. It does not push the
        /// setting to the communicator; ApplyDeviceInterface does that.
        /// </summary>
        public int SetDeviceInterface(EMotionProjectManager.eDeviceInterface deviceInterface)
        {
            int ret = ProjectWizard.SetDeviceInterface(DeviceName, ref deviceInterface);
            if (ret != 0)
            {
                Logger.WriteLog("ProjectWizard", "Show connection setting dialog, Failed to set device interface", (uint)LogLevel.WARNING);
                return ret;
            }

            ret = ProjectWizard.ReadAllDevicesFromProject();
            if (ret != 0)
            {
                Logger.WriteLog("ProjectWizard",
                    "Show connection setting dialog, Failed to read all devices from project", (uint)LogLevel.WARNING);
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Maps the interface type to a communicator type. Serial and IP fields are copied whatever
        /// the type. CAN leaves Interval and TimeOut as they were, and an unlisted type leaves
        /// ComType as it was.
        /// </summary>
        public void ApplyDeviceInterface()
        {
            switch (DeviceInterface.interfaceType)
            {
                case (int)EMotionProjectManager.InterfaceType.Rs232C:
                case (int)EMotionProjectManager.InterfaceType.Usb:
                    McsCommunicator.ComType = MelveNor.McsComType.Serial;
                    McsCommunicator.Interval = DeviceInterface.serialComInterval;
                    McsCommunicator.TimeOut = (uint)DeviceInterface.serialRecvTimeout;
                    break;
                case (int)EMotionProjectManager.InterfaceType.Ethernet:
                case (int)EMotionProjectManager.InterfaceType.WirelessLan:
                    McsCommunicator.ComType = MelveNor.McsComType.Network;
                    McsCommunicator.Interval = DeviceInterface.ethernetComInterval;
                    McsCommunicator.TimeOut = (uint)DeviceInterface.ethernetRecvTimeout;
                    break;
                case (int)EMotionProjectManager.InterfaceType.Can:
                    McsCommunicator.ComType = MelveNor.McsComType.CANOpen;
                    break;
            }

            McsCommunicator.ComPortNo = (ushort)DeviceInterface.serialComPort;
            McsCommunicator.Baudrate = (uint)DeviceInterface.serialBaudrate;

            McsCommunicator.IpPort = (uint)DeviceInterface.ethernetPort;
            McsCommunicator.IpV4[0] = DeviceInterface.ethernetIpAdress1;
            McsCommunicator.IpV4[1] = DeviceInterface.ethernetIpAdress2;
            McsCommunicator.IpV4[2] = DeviceInterface.ethernetIpAdress3;
            McsCommunicator.IpV4[3] = DeviceInterface.ethernetIpAdress4;
        }

        /// <summary>
        /// Any nonzero code from ProgramList is reported as 304.
        /// </summary>
        public int ReadProgramListInfo()
        {int ret = 0;
            string tag = "ReadProgramListInfo";
            try
            {
                ret = ProgramList.ReadProgramListInfo(false, SubProduct.PlcFiles.Select(x=>(x.No, x.Name)).ToArray(), ProgramList.AxisCount);
                if (ret != 0)
                {
                    ret = 304;
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read program list from project {ret}", (uint)LogLevel.FATAL);
                }
            }
            catch (Exception e)
            {
                ret = 10000;
                Logger.WriteLog($"{ClassName}.{tag}", e.Message, (uint)LogLevel.FATAL);
            }

            return ret;
        }

        public int ReadPrograms()
        {
            int ret = 0;
            string tag = "ReadProgramListInfo";
            try
            {
                ProgramList.ReadPrograms();
            }
            catch (Exception e)
            {
                ret = 10000;
                Logger.WriteLog($"{ClassName}.{tag}", e.Message, (uint)LogLevel.FATAL);
            }

            return ret;
        }

        /// <summary>
        /// Reads the config and info files in a fixed order. Each failure returns 304, and an
        /// exception escaping the steps returns 10000.
        /// </summary>
        public int ReadInfoFiles()
        {
            int ret = 0;

            string tag = "ReadInfoFiles";
            try
            {
                ret = DefaultParameterList.ReadParameterInfo(ParameterConfigPath, DefaultParameterConfigFileName);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read default parameter info file : {ret}", (uint)LogLevel.ERROR);
                    ret = 304;
                    return ret;
                }

                try
                {
                    // This call returns no code, so a failure arrives only as an exception, which
                    // is turned into 304.
                    DefaultParameterList.ReadExtendParameterInfo(ParameterConfigPath, DefaultParameterExtConfigFileName);
                }
                catch (Exception e)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read default parameter info file : {e.Message}", (uint)LogLevel.ERROR);
                    ret = 10000;
                }

                if (ret != 0)
                {
                    ret = 304;
                    return ret;
                }

                ret = ExtendedParameterList.ReadParameterInfo(ParameterConfigPath, ExtendedParameterConfigFileName);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read extended parameter info file : {ret}", (uint)LogLevel.ERROR);
                    ret = 304;
                    return ret;
                }

                ret = StringParameterList.ReadParameterInfo(ParameterConfigPath, StringParameterConfigFileName);
                if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read string parameter info file : {ret}", (uint)LogLevel.ERROR);
                    ret = 304;
                    return ret;
                }

                if (!PlcParameterList.ReadParameterInfo(ParameterConfigPath, PlcParameterConfigFileName))
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read plc parameter info file : {ret}", (uint)LogLevel.ERROR);
                    ret = 304;
                    return ret;
                }

                ret = ProgramList.ReadProgramListInfo(false, SubProduct.PlcFiles.Select(x=>(x.No, x.Name)).ToArray(), axisCount: DeviceInfo.axisCount);
                // -101 is recovered by rebuilding the list from the program folder and writing a
                // fresh info file. Any other nonzero code fails.
                if (ret == -101)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read program list info file : {ret}", (uint)LogLevel.ERROR);
                    ProgramList.ReadProgramListFromDirectory();
                    ret = ProgramList.WriteProgramListInfo();
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to write program list info file : {ret}", (uint)LogLevel.ERROR);
                        ret = 304;
                        return ret;
                    }
                }
                else if (ret != 0)
                {
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read program list info file : {ret}", (uint)LogLevel.ERROR);
                    ret = 304;
                    return ret;
                }

                // Emd devices also need the .rtx program format file named by DeviceInfo.fileName.
                if (ProgramList.ProgramType == MelveNor.McsProgramType.Emd)
                {
                    ret = MelveNor.EmdProgram.ProgramFormat.ReadRtxFile(ProgConfigFileName, ProgramConfigPath);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}",
                            $"Failed to read program info file (.rtx) : {ret}", (uint)LogLevel.ERROR);
                        ret = 304;
                        return ret;
                    }
                }
            }
            catch (Exception e)
            {
                ret = 10000;
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to read info files : {e.Message}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Each step writes the encrypted file and deletes the plain one. A missing plain file is
        /// skipped, and File.Delete does not throw for a missing file.
        /// </summary>
        public void EncryptProject()
        {
            EncryptDefaultParameter();
            EncryptExtendedparameter();
            EncryptStringparameter();
            EncryptPlcparameter();
            EncryptPrograms();
        }

        public void DecryptProject()
        {
            DecryptDefaultParameter();
            DecryptExtendedParameter();
            DecryptStringParameter();
            DecryptPlcParameter();
            DecryptPrograms();
        }

        /// <summary>
        /// Does nothing if the source is missing and overwrites an existing target. Content
        /// round-trips as text through StreamReader/StreamWriter, so the encrypted payload is the
        /// UTF-8 encoding of the decoded text.
        /// </summary>
        public void EncryptFile(string srcFileFullName, string targetFileFullName)
        {
            if (File.Exists(srcFileFullName))
            {
                using (var aesManaged = Aes.Create())
                {
                    aesManaged.Key = McsProjectWizard.EncrKey;
                    aesManaged.IV = McsProjectWizard.Iv;
                    string str;
                    using (var fs = File.OpenRead(srcFileFullName))
                    using (var sr = new StreamReader(fs))
                    {
                        str = sr.ReadToEnd();
                    }

                    // Disposing the writer flushes the CryptoStream and writes the final padded
                    // block; the file is complete only once these using blocks end.
                    using (var fs = File.Create(targetFileFullName))
                    using (CryptoStream cs = new CryptoStream(fs, aesManaged.CreateEncryptor(), CryptoStreamMode.Write))
                    using (StreamWriter sw = new StreamWriter(cs))
                    {
                        sw.Write(str);
                    }
                }
            }
        }

        /// <summary>
        /// The whole source is decrypted before the target is created, so a decryption failure
        /// leaves any existing target untouched.
        /// </summary>
        public void DecryptFile(string srcFileFullName, string targetFileFullName)
        {
            if (File.Exists(srcFileFullName))
            {
                using (var aesManaged = Aes.Create())
                {
                    aesManaged.Key = McsProjectWizard.EncrKey;
                    aesManaged.IV = McsProjectWizard.Iv;
                    string str;
                    using (var fs = File.OpenRead(srcFileFullName))
                    using (CryptoStream cs = new CryptoStream(fs, aesManaged.CreateDecryptor(), CryptoStreamMode.Read))
                    using (StreamReader sr = new StreamReader(cs))
                    {
                        str = sr.ReadToEnd();
                    }

                    using (var fs = File.Create(targetFileFullName))
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(str);
                    }
                }
            }
        }

        public void EncryptDefaultParameter()
        {
            EncryptFile(Path.Combine(ParameterWorkspacePath, DefaultParameterDataFileName),
                Path.Combine(ParameterWorkspacePath, DefaultParameterEncryptDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, DefaultParameterDataFileName));
        }

        public void EncryptExtendedparameter()
        {
            EncryptFile(Path.Combine(ParameterWorkspacePath, ExtendedParameterDataFileName),
                Path.Combine(ParameterWorkspacePath, ExtendedParameterEncryptDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, ExtendedParameterDataFileName));
        }

        public void EncryptStringparameter()
        {
            EncryptFile(Path.Combine(ParameterWorkspacePath, StringParameterDataFileName),
                Path.Combine(ParameterWorkspacePath, StringParameterEncryptDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, StringParameterDataFileName));
        }

        public void EncryptPlcparameter()
        {
            EncryptFile(Path.Combine(ParameterWorkspacePath, PlcParameterDataFileName),
                Path.Combine(ParameterWorkspacePath, PlcParameterEncryptDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, PlcParameterDataFileName));
        }

        /// <summary>
        /// Only files named by a number from 0 to 99 with the expected extension are converted; all
        /// others stay as they are. For example, "7.txt" becomes "7.encrtxt" and "007.txt" becomes
        /// "007.encrtxt", while "100.txt" and "a.txt" are left alone.
        /// </summary>
        public void EncryptPrograms()
        {
            EncryptFile(Path.Combine(ProgramWorkSpacePath, ProgramListInfoFileName), 
                Path.Combine(ProgramWorkSpacePath, ProgramListInfoEncryptFileName));
            File.Delete(Path.Combine(ProgramWorkSpacePath, ProgramListInfoFileName));
            DirectoryInfo programMcDirectoryInfo = new DirectoryInfo(McProgramWorkspacePath);
            if (programMcDirectoryInfo.Exists)
            {
                foreach (var programFile in programMcDirectoryInfo.GetFiles())
                {
                    var extension = Path.GetExtension(programFile.Name);
                    var progNoString = Path.GetFileNameWithoutExtension(programFile.Name);

                    if (extension.Equals(".txt") && int.TryParse(progNoString, out int progNo))
                    {
                        if (!(progNo >= 0) || !(progNo < 100)) continue;
                        EncryptFile(programFile.FullName, Path.Combine(McProgramWorkspacePath, progNoString+ ".encrtxt"));
                        programFile.Delete();
                    }
                }
            }

            var programJobDirectoryInfo = new DirectoryInfo(JobProgramWorkspacePath);
            if (programJobDirectoryInfo.Exists)
            {
                foreach (var programFile in programJobDirectoryInfo.GetFiles())
                {
                    var extension = Path.GetExtension(programFile.Name);
                    var progNoString = Path.GetFileNameWithoutExtension(programFile.Name);

                    if (extension.Equals(".xml") && int.TryParse(progNoString, out int progNo))
                    {
                        if (!(progNo >= 0) || !(progNo < 100)) continue;
                        EncryptFile(programFile.FullName, Path.Combine(JobProgramWorkspacePath, progNoString+ ".encrxml"));
                        programFile.Delete();
                    }
                }
            }

            var ladderDirectoryInfo = new DirectoryInfo(PlcProgramWorkspacePath);
            // Names are compared upper-cased, so matching ignores case, and the output name is
            // upper-cased. For example, "main.txt" becomes "MAIN.encrtxt" when PlcFiles holds
            // "Main". Requires SubProduct.
            var plcNames = SubProduct.PlcFiles.Select(x => x.Name.ToUpper()).ToArray();
            if (ladderDirectoryInfo.Exists)
            {
                foreach (var programFile in ladderDirectoryInfo.GetFiles())
                {
                    var extension = Path.GetExtension (programFile.Name);
                    var plcName = Path.GetFileNameWithoutExtension(programFile.Name);
                    
                    if (!extension.Equals(".txt") || !plcNames.Contains(plcName.ToUpper()))
                        continue;
                    
                    EncryptFile(programFile.FullName, Path.Combine(PlcProgramWorkspacePath, plcName.ToUpper()+ ".encrtxt"));
                    programFile.Delete();
                }
            }
        }

        public void DecryptDefaultParameter()
        {
            DecryptFile(Path.Combine(ParameterWorkspacePath, DefaultParameterEncryptDataFileName),
                Path.Combine(ParameterWorkspacePath, DefaultParameterDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, DefaultParameterEncryptDataFileName));
        }

        public void DecryptExtendedParameter()
        {
            DecryptFile(Path.Combine(ParameterWorkspacePath, ExtendedParameterEncryptDataFileName),
                Path.Combine(ParameterWorkspacePath, ExtendedParameterDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, ExtendedParameterEncryptDataFileName));
        }

        public void DecryptStringParameter()
        {
            DecryptFile(Path.Combine(ParameterWorkspacePath, StringParameterEncryptDataFileName),
                Path.Combine(ParameterWorkspacePath, StringParameterDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, StringParameterEncryptDataFileName));
        }

        public void DecryptPlcParameter()
        {
            DecryptFile(Path.Combine(ParameterWorkspacePath, PlcParameterEncryptDataFileName),
                Path.Combine(ParameterWorkspacePath, PlcParameterDataFileName));
            File.Delete(Path.Combine(ParameterWorkspacePath, PlcParameterEncryptDataFileName));
        }

        /// <summary>
        /// Mirror of EncryptPrograms with the same 0–99 and PLC-name filters. Files outside them
        /// stay encrypted.
        /// </summary>
        public void DecryptPrograms()
        {
            DecryptFile(Path.Combine(ProgramWorkSpacePath, ProgramListInfoEncryptFileName), 
                Path.Combine(ProgramWorkSpacePath, ProgramListInfoFileName));
            File.Delete(Path.Combine(ProgramWorkSpacePath, ProgramListInfoEncryptFileName));
            DirectoryInfo programMcDirectoryInfo = new DirectoryInfo(McProgramWorkspacePath);
            if (programMcDirectoryInfo.Exists)
            {
                foreach (var programFile in programMcDirectoryInfo.GetFiles())
                {
                    var extension = Path.GetExtension(programFile.Name);
                    var progNoString = Path.GetFileNameWithoutExtension(programFile.Name);

                    if (extension.Equals(".encrtxt") && int.TryParse(progNoString, out int progNo))
                    {
                        if (!(progNo >= 0) || !(progNo < 100)) continue;
                        DecryptFile(programFile.FullName, Path.Combine(McProgramWorkspacePath, progNoString + ".txt"));
                        programFile.Delete();
                    }
                }
            }

            var programJobDirectoryInfo = new DirectoryInfo(JobProgramWorkspacePath);
            if (programJobDirectoryInfo.Exists)
            {
                foreach (var programFile in programJobDirectoryInfo.GetFiles())
                {
                    var extension = Path.GetExtension(programFile.Name);
                    var progNoString = Path.GetFileNameWithoutExtension(programFile.Name);

                    if (extension.Equals(".encrxml") && int.TryParse(progNoString, out int progNo))
                    {
                        if (!(progNo >= 0) || !(progNo < 100)) continue;
                        DecryptFile(programFile.FullName, Path.Combine(JobProgramWorkspacePath, progNoString+".xml"));
                        programFile.Delete();
                    }
                }
            }

            var ladderDirectoryInfo = new DirectoryInfo(PlcProgramWorkspacePath);
            var plcNames = SubProduct.PlcFiles.Select(x => x.Name.ToUpper()).ToArray();
            if (ladderDirectoryInfo.Exists)
            {
                foreach (var programFile in ladderDirectoryInfo.GetFiles())
                {
                    var extension = Path.GetExtension(programFile.Name);
                    var plcName = Path.GetFileNameWithoutExtension(programFile.Name);

                    if (!extension.Equals(".encrtxt") || !plcNames.Contains(plcName.ToUpper()))
                        continue;
                    
                    DecryptFile(programFile.FullName, Path.Combine(PlcProgramWorkspacePath, plcName.ToUpper()+".txt"));
                    programFile.Delete();
                }
            }
        }

        /// <summary>
        /// Loads the sub product from the device workspace file. If the file is missing, it asks
        /// through SubIdFileNeeded and saves the answer. Cancel throws OperationCanceledException,
        /// which is not caught here. A read or write failure returns 10000 and leaves SubProduct
        /// unchanged.
        /// </summary>
        public int GetSubProductid()
        {
            int ret = 0;
            string tag = "GetSubProductid";
            EMotionMcsSubProduct subProduct = default(EMotionMcsSubProduct);
            if (!File.Exists(SubProductFileFullName))
            {
                if (!OnSubIdFileNeeded(ref subProduct))
                {
                    try
                    {
                        subProduct.Serialize(SubIdFilePath, SubIdFileName, _subProductFilekey);
                        SubProduct = subProduct;
                    }
                    catch (Exception e)
                    {
                        ret = 10000;
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to make sub product file : {e.Message}", (uint)LogLevel.ERROR);
                    }
                }
                else
                {
                    throw new OperationCanceledException("User cancel select sub product");
                }
            }
            else
            {
                try
                {
                    SubProduct = EMotionMcsSubProduct.Deserialize(SubIdFilePath, SubIdFileName, _subProductFilekey);
                }
                catch (Exception e)
                {
                    ret = 10000;
                    Logger.WriteLog($"{ClassName}.{tag}", $"Failed to deserialize sub product file : {e.Message}", (uint)LogLevel.ERROR);
                }
            }

            return ret;
        }

        /// <summary>
        /// Upgrades the older layout, where programs sat directly in the Program folder. Each move
        /// runs only when its target folder does not exist yet, so it happens once per project.
        /// </summary>
        public void ConvertProgramDirectory()
        {
            DirectoryInfo programDirInfo = new DirectoryInfo(ProgramWorkSpacePath);
            string programDirName = string.Empty;
            string extention;
            if (!Directory.Exists(PlcProgramWorkspacePath))
            {
                var plcDir = new DirectoryInfo(PlcProgramWorkspacePath);
                plcDir.Create();
                foreach (var programFile in programDirInfo.GetFiles())
                {
                    foreach (var plcName in SubProduct.PlcFiles)
                    {
                        // A numbered file maps to its PlcFiles entry. For example, "3.txt" becomes
                        // "<NAME>.txt" for the entry with No 3, with the name upper-cased.
                        if (programFile.Name.Equals(plcName.No + ".txt"))
                        {
                            programFile.MoveTo(Path.Combine(PlcProgramWorkspacePath, plcName.Name.ToUpper() + ".txt"));
                        }
                    }
                }
            }

            if (ProgramList.ProgramType == MelveNor.McsProgramType.Emd)
            {
                programDirName = JobProgramWorkspacePath;
                extention = ".xml";
            }
            else
            {
                programDirName = McProgramWorkspacePath;
                extention = ".txt";
            }

            if (!Directory.Exists(programDirName))
            {
                var progDir = new DirectoryInfo(programDirName);
                progDir.Create();
                foreach (var programFile in programDirInfo.GetFiles())
                {
                    // Only files whose number appears in ProgramList are moved; others stay in the
                    // Program folder.
                    foreach (var progName in ProgramList.ProgramList)
                    {
                        if (programFile.Name.Equals($"{progName.ProgNo}{extention}"))
                        {
                            programFile.MoveTo(Path.Combine(programDirName, $"{progName.ProgNo}{extention}"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the default parameter data. An obsolete file is read and written back in
        /// place in the current format. Exceptions return 10000 and are logged as warnings.
        /// </summary>
        public int UpdateOldParameterFile()
        {
            string tag = "UpdateOldParameterFile";
            int ret = 0;
            try
            {
                if (DefaultParameterList.CheckFileValidation(ParameterWorkspacePath, null, ProductInfo.Id) == MelveNor.McsFileFormatErrorCode.McsFileObsolete)
                {
                    DefaultParameterList.ReadParameters(ParameterWorkspacePath, null, ProductInfo.Id);
                    DefaultParameterList.WriteParameters(ParameterWorkspacePath, null, ProductInfo.Id);
                }
            }
            catch (Exception e)
            {
                ret = 10000;
                Logger.WriteLog($"{ClassName}.{tag}", e.Message, (uint)LogLevel.WARNING);
            }

            return ret;
        }

        /// <summary>
        /// A program config failure skips the parameter config.
        /// </summary>
        public int CopyConfig()
        {
            int ret = 0;
            string tag = "CopyConfig";
            ret = CopyProgramConfig();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy program info file", (uint)LogLevel.ERROR);
                return ret;
            }

            ret = CopyParameterConfig();
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy parameter info file", (uint)LogLevel.ERROR);
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Only Emd devices have a program config file. The installed files replace the project
        /// copies only when the version strings differ; otherwise only missing files are copied.
        /// Returns 302 when the installed version file is missing and 10 when its version is empty.
        /// ProgramVersion is re-read afterwards so it matches the disk.
        /// </summary>
        public int CopyProgramConfig()
        {
            int ret = 0;
            string tag = "CopyProgramConfig";
            bool overwrite = false;
            McsProgramVersion originVersion = new McsProgramVersion();

            if(ProgramList.ProgramType != MelveNor.McsProgramType.Emd)
            {
                return ret;
            }

            if (File.Exists(OriginProgramVersionFileFullName))
            {
                originVersion.ReadProgramVersion(OriginProgramConfigPath, ProgramVersionFileName);
                ProgramVersion.ReadProgramVersion(ProgramConfigPath, ProgramVersionFileName);

                if (!string.IsNullOrEmpty(originVersion.Version))
                {
                    if (!originVersion.Version.Equals(ProgramVersion.Version))
                    {
                        overwrite = true;
                    }

                    ret = CopyFile(overwrite, OriginProgramConfigFileFullName, ProgramConfigFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy file. error code : {ret}", (uint)LogLevel.ERROR);
                        return ret;
                    }

                    ret = CopyFile(overwrite, OriginProgramVersionFileFullName, ProgramVersionFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy file. error code : {ret}", (uint)LogLevel.ERROR);
                        return ret;
                    }

                    ProgramVersion.ReadProgramVersion(ProgramConfigPath, ProgramVersionFileName);
                }
                else
                {
                    ret = 10;
                    Logger.WriteLog($"{ClassName}.{tag}", $"Program version is null : {ret}", (uint)LogLevel.ERROR);
                }
            }
            else
            {
                ret = 302;
                Logger.WriteLog($"{ClassName}.{tag}", $"Program version file is not found : {OriginProgramVersionFileFullName}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Same version rule as CopyProgramConfig, for the parameter config files. Each copy
        /// failure is logged and copying continues, so the returned code is that of the version
        /// file copy.
        /// </summary>
        public int CopyParameterConfig()
        {
            int ret = 0;
            string tag = "CopyParameterConfig";
            bool overwrite = false;
            McsParameterVersion originVersion = new McsParameterVersion();
            if (File.Exists(OriginParameterVersionFileFullName))
            {
                originVersion.ReadParameterVersion(OriginParameterConfigPath, ParameterVersionFileName);
                McsParameterVersion.ReadParameterVersion(ParameterConfigPath, ParameterVersionFileName);

                if (!string.IsNullOrEmpty(originVersion.Version))
                {
                    if (!originVersion.Version.Equals(McsParameterVersion.Version))
                    {
                        overwrite = true;
                    }

                    ret = CopyFile(overwrite, OriginDefaultParameterConfigFileFullName,
                        DefaultParameterConfigFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}",
                            $"Failed to copy default parameter config file error code : {ret}", (uint)LogLevel.ERROR);
                    }

                    ret = CopyFile(overwrite, OriginDefaultParameterExtConfigFileFullName,
                        DefaultParameterExtConfigFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}",
                            $"Failed to copy default parameter ext config file error code : {ret}", (uint)LogLevel.ERROR);
                    }

                    ret = CopyFile(overwrite, OriginExtendedParameterConfigFileFullName,
                        ExtendedParameterConfigFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}",
                            $"Failed to copy extended parameter config file error code : {ret}", (uint)LogLevel.ERROR);
                    }

                    ret = CopyFile(overwrite, OriginStringParameterConfigFileFullName,
                        StringParameterConfigFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}",
                            $"Failed to copy string parameter config file error code : {ret}", (uint)LogLevel.ERROR);
                    }

                    ret = CopyFile(overwrite, OriginPlcParameterConfigFileFullName, PlcParameterConfigFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}",
                            $"Failed to copy plc parameter config file error code : {ret}", (uint)LogLevel.ERROR);
                    }

                    ret = CopyFile(overwrite, OriginParameterVersionFileFullName, ParameterVersionFileFullName);
                    if (ret != 0)
                    {
                        Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy parameter file error code : {ret}", (uint)LogLevel.ERROR);
                    }

                    McsParameterVersion.ReadParameterVersion(ParameterConfigPath, ParameterVersionFileName);
                }
                else
                {
                    ret = 10;
                    Logger.WriteLog($"{ClassName}.{tag}", $"Program version is null : {ret}", (uint)LogLevel.ERROR);
                }
            }
            else
            {
                ret = 302;
                Logger.WriteLog($"{ClassName}.{tag}", $"Parameter version file not found : {ret}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// A failure for one list does not stop the others. The returned code is that of the PLC
        /// copy.
        /// </summary>
        public int CopyInitData(bool overwrite)
        {
            int ret = 0;
            string tag = "CopyInitData";
            ret = CopyFile(overwrite, DefaultParameterInitDataFileFullName, DefaultParameterDataFileFullName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy default parameter data : {ret}", (uint)LogLevel.ERROR);
            }

            ret = CopyFile(overwrite, ExtendedParameterInitDataFileFullName, ExtendedParameterDataFileFullName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy extended parameter data : {ret}", (uint)LogLevel.ERROR);
            }

            ret = CopyFile(overwrite, StringParameterInitDataFileFullName, StringParameterDataFileFullName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy string parameter data : {ret}", (uint)LogLevel.ERROR);
            }

            ret = CopyFile(overwrite, PlcParameterInitDataFileFullName, PlcParameterDataFileFullName);
            if (ret != 0)
            {
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy plc parameter data : {ret}", (uint)LogLevel.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Creates the destination folder if needed, and keeps an existing destination unless
        /// overwrite is set. A missing source makes CopyTo throw, which returns 10000.
        /// </summary>
        private int CopyFile(bool overwrite, string srcFile, string dstFile)
        {
            int ret = 0;
            string tag = "CopyFile";
            try
            {
                FileInfo srcFileInfo = new FileInfo(srcFile);
                DirectoryInfo dstDirectoryInfo = new DirectoryInfo(Path.GetDirectoryName(dstFile));
                if (!dstDirectoryInfo.Exists)
                {
                    dstDirectoryInfo.Create();
                }

                if (File.Exists(dstFile))
                {
                    if (overwrite)
                    {
                        srcFileInfo.CopyTo(dstFile, overwrite);
                    }
                }
                else
                {
                    srcFileInfo.CopyTo(dstFile);
                }
            }
            catch (Exception e)
            {
                ret = 10000;
                Logger.WriteLog($"{ClassName}.{tag}", $"Failed to copy {srcFile} to {dstFile}: {e.Message}", (uint)LogLevel.ERROR);
            }

            return ret;
        }
    }
}
