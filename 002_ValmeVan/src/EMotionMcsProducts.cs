using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace EMotionMcsProjectWizard
{
    /// <summary>
    /// A PLC program file of a product: its program number and name.
    /// </summary>
    public struct EMotionMcsPlcFile
    {
        public int No { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One product the wizard offers. MainType, MiddleType, SubType and SwType point at the
    /// product and its SwType in ProductInfo.xml; the rest is shown in the product grid.
    /// </summary>
    public struct EMotionMcsSubProduct
    {
        private EMotionMcsPlcFile[] _plcFiles;

        public int Id { get; set; }
        public string Name { get; set; }
        public int MainType { get; set; }
        public int MiddleType { get; set; }
        public int SubType { get; set; }
        public int SwType { get; set; }
        public int UsableAxis { get; set; }
        public string ControlType { get; set; }
        public int AnalogInput { get; set; }
        public int AnalogOutput { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Picture file name in the wizard's image folder.
        /// </summary>
        public string Img { get; set; }
        [XmlArrayItem("PlcFile")]
        public EMotionMcsPlcFile[] PlcFiles
        {
            // Never null: callers enumerate it directly.
            get => _plcFiles ?? new EMotionMcsPlcFile[0];
            set => _plcFiles = value;
        }

        /// <summary>
        /// Writes this product, AES-encrypted with the key, to directory\fileName; the directory is
        /// created when missing.
        /// </summary>
        public void Serialize(string directory, string fileName, byte[] key)
        {
            Directory.CreateDirectory(directory);
            using (Aes aes = Aes.Create())
            using (FileStream fs = File.Create(Path.Combine(directory, fileName)))
            using (CryptoStream cs = new CryptoStream(fs, aes.CreateEncryptor(key, new byte[16]), CryptoStreamMode.Write))
            {
                new XmlSerializer(typeof(EMotionMcsSubProduct)).Serialize(cs, this);
            }
        }

        /// <summary>
        /// Reads a product written by Serialize with the same key.
        /// </summary>
        public static EMotionMcsSubProduct Deserialize(string directory, string fileName, byte[] key)
        {
            using (Aes aes = Aes.Create())
            using (FileStream fs = File.OpenRead(Path.Combine(directory, fileName)))
            using (CryptoStream cs = new CryptoStream(fs, aes.CreateDecryptor(key, new byte[16]), CryptoStreamMode.Read))
            {
                return (EMotionMcsSubProduct)new XmlSerializer(typeof(EMotionMcsSubProduct)).Deserialize(cs);
            }
        }
    }

    /// <summary>
    /// A product family in the wizard's product combo, holding its sub products.
    /// </summary>
    public class EMotionMcsMainProduct
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int SubType { get; set; }
        public int SwType { get; set; }
        [XmlArrayItem("SubProduct")]
        public List<EMotionMcsSubProduct> SubProducts { get; set; } = new List<EMotionMcsSubProduct>();
    }

    /// <summary>
    /// The wizard's product catalogue (Config\EMotionMcsProjectWizard\Standalone_Motion_Controller.xml).
    /// </summary>
    public class EMotionMcsProducts
    {
        [XmlArrayItem("MainProduct")]
        public List<EMotionMcsMainProduct> MainProducts { get; set; } = new List<EMotionMcsMainProduct>();

        public static EMotionMcsProducts Deserialize(string directory, string fileName)
        {
            using (FileStream fs = File.OpenRead(Path.Combine(directory, fileName)))
            {
                return (EMotionMcsProducts)new XmlSerializer(typeof(EMotionMcsProducts)).Deserialize(fs);
            }
        }
    }
}
