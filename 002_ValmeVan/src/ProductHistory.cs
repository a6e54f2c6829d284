using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using ValmeVan;
using static ValmeVan.EMotionProjectManager;

namespace EMotionMcsProjectWizard
{
    /// <summary>
    /// The device info and interface of the last created project, kept in ProductHistory.xml next
    /// to the project history, so the wizard starts from the last choices.
    /// </summary>
    public class ProductHistory
    {
        /// <summary>
        /// The content of the history file.
        /// </summary>
        public struct DeviceHistory
        {
            public eDeviceInfo DeviceInfo;
            public eDeviceInterface DeviceInterface;
        }

        private string _historyPath = Path.Combine(Environment.CurrentDirectory, "Config", Assembly.GetExecutingAssembly().GetName().Name);
        private string _historyFileName = "ProductHistory.xml";

        protected EMotionProduct EmotionProduct;

        public eDeviceInfo DeviceInfo { get; private set; } = ValmeVan.ValmeVan.GetDefaultDeviceInfo();
        public eDeviceInterface DeviceInterface { get; private set; } = ValmeVan.ValmeVan.GetDefaultDeviceInterface();

        public ProductHistory(EMotionProduct emotionProduct)
        {
            EmotionProduct = emotionProduct;
        }

        /// <summary>
        /// Takes the last device from the file when its product is in the catalogue; otherwise the
        /// defaults stay. A missing or unreadable file is not an error.
        /// </summary>
        public void ReadDeviceHistory()
        {
            string file = Path.Combine(_historyPath, _historyFileName);
            try
            {
                if (File.Exists(file))
                {
                    DeviceHistory history;
                    using (FileStream fs = File.OpenRead(file))
                    {
                        history = (DeviceHistory)new XmlSerializer(typeof(DeviceHistory)).Deserialize(fs);
                    }
                    var productInfo = EMotionProduct.GetDefaultProductInfo();
                    if (EmotionProduct.GetProductInfo(history.DeviceInfo.productId.value, ref productInfo))
                    {
                        DeviceInfo = history.DeviceInfo;
                        DeviceInterface = history.DeviceInterface;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog("ProductHistory", ex.Message, 2);
            }
        }

        /// <summary>
        /// Keeps the device as the last one and writes the file; IO errors reach the caller.
        /// </summary>
        public void WriteDeviceHistory(eDeviceInfo deviceInfo, eDeviceInterface deviceInterface)
        {
            DeviceInfo = deviceInfo;
            DeviceInterface = deviceInterface;
            Directory.CreateDirectory(_historyPath);
            using (FileStream fs = File.Create(Path.Combine(_historyPath, _historyFileName)))
            {
                new XmlSerializer(typeof(DeviceHistory)).Serialize(fs, new DeviceHistory() { DeviceInfo = deviceInfo, DeviceInterface = deviceInterface });
            }
        }
    }
}
