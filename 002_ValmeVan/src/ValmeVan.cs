/*
 * Extends the project manager with the state of one open project: whether it is open, its name and
 * folder, and its devices keyed by device name. OpenProjectAndDeviceList is the main entry point.
 * It closes any current project, opens the requested one and reads each device with its
 * configuration, workspace and log paths into Devices. It then records the project in the
 * recent-project history file. CloseCurrentProject clears the open flag. The static default
 * helpers return filled device records with all reserved arrays allocated.
 */
using System;
using System.Collections.Generic;

namespace ValmeVan
{
    public class ValmeVan : EMotionProjectManager
    {
        /// <summary>
        /// Filled by ReadAllDevicesFromProject, which clears it first; keys are the names returned
        /// by the device list.
        /// </summary>
        public Dictionary<string, ElraTraDevice> Devices { get; } = new Dictionary<string, ElraTraDevice>();
        protected ProjectHistory ProjectHistory = new ProjectHistory();
        #region Device
        /// <summary>
        /// Pairs a device's info and interface records, which are fixed at construction, with the
        /// three paths looked up per device; a path whose lookup failed stays unset.
        /// </summary>
        public class ElraTraDevice
        {
            public ElraTraDevice(eDeviceInfo deviceInfo, eDeviceInterface deviceInterface)
            {
                DeviceInfo = deviceInfo;
                DeviceInterface = deviceInterface;
            }
            public eDeviceInfo DeviceInfo { get; private set; }
            public eDeviceInterface DeviceInterface { get; private set; }
            public string LogPath { get; set; }
            public string WorkspacePath { get; set; }
            public string ConfigPath { get; set; }
            public string ProgramInfoFile { get; set; } = string.Empty;
        }
        #endregion

        #region DefaultValue
        /// <summary>
        /// Returns a new interface record set to the Gem interface type, with serial, Ethernet and
        /// USB settings filled in. Each of the three transports gets the same receive timeout of
        /// 3000, interval of 10 and retry count of 3. Every reserved array is allocated at a fixed
        /// length so none is null.
        /// </summary>
        public static eDeviceInterface GetDefaultDeviceInterface()
        {
            eDeviceInterface deviceInterface = new eDeviceInterface();
            deviceInterface.interfaceType = eInterFaceType.Gem;
            deviceInterface.serialBaudrate = 38400;
            deviceInterface.serialComPort = 1;
            deviceInterface.serialParityBit = 0;
            deviceInterface.serialStopBit = 0;
            deviceInterface.serialDataBit = 0;
            deviceInterface.serialRecvTimeout = 3000;
            deviceInterface.serialComInterval = 10;
            deviceInterface.serialRetryCount = 3;
            deviceInterface.serialReserved = new int[9];
            // The Ethernet address is stored as four separate octet fields.
            deviceInterface.ethernetIpAdress1 = 192;
            deviceInterface.ethernetIpAdress2 = 168;
            deviceInterface.ethernetIpAdress3 = 240;
            deviceInterface.ethernetIpAdress4 = 1;
            deviceInterface.ethernetPort = 2025;
            deviceInterface.ethernetRecvTimeout = 3000;
            deviceInterface.ethernetComInterval = 10;
            deviceInterface.ethernetRetryCount = 3;
            deviceInterface.ethernetReserved = new int[9];
            deviceInterface.usbGuid1 = 0;
            deviceInterface.usbGuid2 = 0;
            deviceInterface.usbGuid3 = 0;
            deviceInterface.usbGuid4 = 0;
            deviceInterface.usbPid = 0;
            deviceInterface.usbVid = 0;
            deviceInterface.usbRecvTimeout = 3000;
            deviceInterface.usbComInterval = 10;
            deviceInterface.usbRetryCount = 3;
            deviceInterface.usbReserved = new int[9];
            deviceInterface.reserved = new int[30];
            return deviceInterface;
        }

        /// <summary>
        /// Returns an empty device info record with zero counts, zero product id parts, an empty
        /// file name and a 30-element reserved array.
        /// </summary>
        public static eDeviceInfo GetDefaultDeviceInfo()
        {
            eDeviceInfo deviceInfo = new eDeviceInfo();
            deviceInfo.axisCount = 0;
            deviceInfo.fileName = "";
            deviceInfo.inputCount = 0;
            deviceInfo.outputCount = 0;
            deviceInfo.reserved = new int[30];
            deviceInfo.productId.value = 0;
            deviceInfo.productId.mainType = 0;
            deviceInfo.productId.middleType = 0;
            deviceInfo.productId.subType = 0;
            deviceInfo.productId.reserved = 0;
            deviceInfo.swType = 0;
            deviceInfo.motorSize = 0;
            return deviceInfo;
        }
        #endregion
        #region Open/Close Project Function
        /// <summary>
        /// Name and folder are stored in EMotionProjectCommon rather than in this object, so
        /// setting them here changes what that type reports.
        /// </summary>
        public string ProjectFileName { get { return EMotionProjectCommon.ProjectName; } set { EMotionProjectCommon.ProjectName = value; } }
        public string ProjectFilePath { get { return EMotionProjectCommon.ProjectDirectory; } set { EMotionProjectCommon.ProjectDirectory = value; } }
        public bool IsOpen { get; protected set; } = false;
        public int AccountCount { get; protected set; } = 0;
        /// <summary>
        /// On success this marks the project open and stores its path and name. On failure it logs
        /// at level 1, returns the base error code and leaves IsOpen as it was.
        /// </summary>
        public override int OpenProject(string projPath, string projName)
        {
            int result = base.OpenProject(projPath, projName);
            if (result != (int)eProjApiErrorCode.NoError)
            {
                Logger.WriteLog("ProjectWizard.OpenProject", "Failed to open project. error code : " + result.ToString(), 1);
            }
            else
            {
                IsOpen = true;
                ProjectFilePath = projPath;
                ProjectFileName = projName;
            }
            return result;
        }

        public int ReadAllDevicesFromProject()
        {
            int result = (int)eProjApiErrorCode.NoError;
            if (IsOpen == false)
            {
                // Returns the literal 1 when no project is open, before any device call is made.
                return 1;
            }

            int deviceCount = 0;

            result = GetDeviceCount(out deviceCount);
            if (result != (int)eProjApiErrorCode.NoError)
            {
                Logger.WriteLog("ProjectWizard.ReadAllDevices", "Failed to get device count " + "Error code : " + result.ToString(), 2);
                return result;
            }

            int deviceReadCount = 0;
            // The arrays are sized to the count just read; GetDeviceList fills them and reports
            // how many devices it read.
            string[] deviceNameArray = new string[deviceCount];
            eDeviceInfo[] deviceInfoArray = new eDeviceInfo[deviceCount];
            eDeviceInterface[] deviceInterfaceArray = new eDeviceInterface[deviceCount];

            result = GetDeviceList(deviceCount, out deviceReadCount, deviceNameArray, deviceInfoArray, deviceInterfaceArray);
            if (result != (int)eProjApiErrorCode.NoError)
            {
                Logger.WriteLog("ProjectWizard.ReadAllDevices", "Failed to get device list " + "Error code : " + result.ToString(), 2);
                return result;
            }
            if (deviceReadCount != deviceCount)
            {
                // A short read is logged but not returned, and only the devices actually read are
                // stored below.
                Logger.WriteLog("ProjectWizard.ReadAllDevice", "Failed to get all devices list " + "Error code : " + eProjApiErrorCode.DbDeviceFailedRead.ToString(), 2);
            }
            // Clear previous device list
            Devices.Clear();
            // The list is cleared only after it was read successfully, so an earlier failure
            // leaves the previous devices in place.
            for (int i = 0; i < deviceReadCount; i++)
            {
                ElraTraDevice device = new ElraTraDevice(deviceInfoArray[i], deviceInterfaceArray[i]);

                // The same variable receives each of the three path lookups, and a property is set
                // only when its own lookup returned NoError.
                string path = string.Empty;

                //ConfigPath
                result = GetConfigPath(deviceNameArray[i], out path);
                if (result != (int)eProjApiErrorCode.NoError)
                {
                    Logger.WriteLog("ProjectWizard.ReadAllDevices", "Failed to get config path of Device : " + deviceNameArray[i] + " error code: " + result.ToString(), 2);
                }
                else
                {
                    device.ConfigPath = path;
                }

                //WorkspacePath
                result = GetWorkspacePath(deviceNameArray[i], out path);
                if (result != (int)eProjApiErrorCode.NoError)
                {
                    Logger.WriteLog("ProjectWizard.ReadAllDevices", "Failed to get workspace path of Device : " + deviceNameArray[i] + " error code: " + result.ToString(), 2);
                }
                else
                {
                    device.WorkspacePath = path;
                }

                //LogPath
                result = GetLogpath(deviceNameArray[i], out path);
                if (result != (int)eProjApiErrorCode.NoError)
                {
                    Logger.WriteLog("ProjectWizard.ReadAllDevices", "Failed to get log path of Device : " + deviceNameArray[i] + " error code: " + result.ToString(), 2);
                }
                else
                {
                    device.LogPath = path;
                }

                // Dictionary.Add throws if two devices share a name, and that exception is not
                // caught here.
                Devices.Add(deviceNameArray[i], device);
            }

            // Per-device path lookup failures are only logged, so NoError is returned once the list
            // was read.
            return (int)eProjApiErrorCode.NoError;
        }

        /// <summary>
        /// Open project and get all device information
        /// </summary>
        /// <returns>error code</returns>
        public int OpenProjectAndDeviceList(string fileName, string filePath)
        {
            // The parameter order differs from OpenProject: here the file name comes first, while
            // OpenProject takes the folder first.
            int result = (int)eProjApiErrorCode.NoError;

            //Close Current project
            CloseCurrentProject();

            result = OpenProject(filePath, fileName);
            if (result != (int)eProjApiErrorCode.NoError)
            {
                Logger.WriteLog("ShowProjectWizardDialog", "Failed to open project " + "Error code :" + result.ToString(), 1);
                // A failed open closes again and returns the open error; when that close clears
                // IsOpen, the steps below are skipped.
                CloseCurrentProject();
            }
            else
            {
                ProjectFileName = fileName;
                ProjectFilePath = filePath;
                IsOpen = true;
            }

            if (IsOpen)
            {
                result = ReadAllDevicesFromProject();
                if (result != (int)eProjApiErrorCode.NoError)
                {
                    Logger.WriteLog("ShowProjectWizardDialog", "Failed to get device information " + "Error code :" + result.ToString(), 1);

                    // If reading devices fails, the project is closed again and the device error
                    // is returned; when the close clears IsOpen, no history entry is added.
                    CloseCurrentProject();
                }
            }

            if (IsOpen)
            {
                // Only a project still open at this point is added to the history and saved. A
                // save failure is logged at level 3 and does not change the result.
                ProjectHistory.AddHistory(ProjectFileName, ProjectFilePath);

                try
                {
                    ProjectHistory.WriteHistory();
                }
                catch (Exception ex)
                {
                    Logger.WriteLog("ProjectWizard write project history", ex.Message, 3);
                }
            }

            // Returns NoError when both steps succeeded, otherwise the code of the step that
            // failed; the results of the close calls are never returned.
            return result;
        }

        /// <summary>
        /// Close current project
        /// </summary>
        /// <returns>Error code</returns>
        public int CloseCurrentProject()
        {
            // Calls CloseProject and clears IsOpen on success; any other code is logged at level 1
            // and leaves IsOpen as it was.
            int result = (int)eProjApiErrorCode.NoError;

            result = CloseProject();
            // FileNotOpen (303) is treated like NoError, so IsOpen is cleared for it as well.
            if (result == (int)eProjApiErrorCode.NoError || result == (int)eProjApiErrorCode.FileNotOpen)
            {
                IsOpen = false;
            }
            else
            {
                Logger.WriteLog("Close current project", "Failed to close current project " + "Error code : " + result.ToString(), 1);
            }
            return result;
        }
        #endregion
    }
}
