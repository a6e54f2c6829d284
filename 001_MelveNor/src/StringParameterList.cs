/*
 * Manages a block of fixed-length string parameters: an XML definition file supplies the block's
 * start address, count and length and the name and length of each parameter, and the values move
 * between memory and a plain XML file, an INI-style .par file, an AES-encrypted XML file or a
 * connected controller. ReadParameterInfo must run first, because it creates the Formats and
 * Values objects every other method uses. All value writes go through the StringParameterValues
 * indexer, which truncates, upper-cases and marks values edited; the methods that use the default
 * data file name clear that flag afterwards.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace MelveNor
{
    public class StringParameterList
    {

        /// <summary>
        /// Defaults used when the definition file omits or mangles the start and count attributes;
        /// together they describe parameters 900 to 939.
        /// </summary>
        public int StartAddress { get; private set; } = 900;
        public int Count { get; private set; } = 40;

        public int Length { get; private set; } = 16;

        public StringParameterValues Values { get; protected set; }

        public StringParameterFormats Formats { get; protected set; }

        /// <summary>
        /// Reads the definition file and rebuilds Formats and Values, discarding any values held
        /// before. Returns the number of the last parameter element that had a valid no attribute
        /// but no len attribute, or 0 if every parameter had one.
        /// </summary>
        public int ReadParameterInfo(string filePath, string fileName)
        {
            DirectoryInfo directory = new DirectoryInfo(filePath);
            FileInfo paraFile = new FileInfo(Path.Combine(filePath, fileName));
            int emergencyStopParaNo = 0;
            if (!directory.Exists)
            {
                throw new Exception("Can not find directory " + filePath);
            }

            if (!paraFile.Exists)
            {
                throw new Exception("Can not find file " + Path.Combine(filePath, fileName));
            }

            XElement root = XDocument.Load((Path.Combine(filePath, fileName))).Root;

            XAttribute lenAttribute = root.Attribute("len");
            XAttribute startAttribute = root.Attribute("start");
            XAttribute countAttribute = root.Attribute("count");

            // The properties seed the locals, but a failed TryParse overwrites its local with 0,
            // which is why start and count are copied back to the properties only on success.
            int len = this.Length;
            int startAddr = this.StartAddress;
            int count = this.Count;

            //check length
            if (lenAttribute == null)
            {
                // len is the only mandatory root attribute; a missing or non-numeric value aborts
                // loading before Formats and Values are replaced.
                throw new Exception("Can not find len attribute");
            }
            if (!int.TryParse(lenAttribute.Value, out len))
            {
                throw new Exception("Invalid Length" + lenAttribute.Value);

            }

            //Check start address
            if (startAttribute == null)
            {
                // Missing or invalid start and count are only logged, leaving the previous
                // property values (900 and 40 on a fresh object) in force.
                Logger.WriteLog("String Parameter List read info file", "can not find start address", 2);
            }
            else
            {
                if (!int.TryParse(startAttribute.Value, out startAddr))
                {
                    Logger.WriteLog("String Parameter List read info file", "invalid address " + startAttribute.Value, 2);
                }
                else
                {
                    this.StartAddress = startAddr;
                }
            }

            //check count 
            if (countAttribute == null)
            {
                Logger.WriteLog("String Parameter List read info file", "can not find parameter count", 2);
            }
            else
            {
                if (!int.TryParse(countAttribute.Value, out count))
                {
                    Logger.WriteLog("String Parameter List read info file", "invalid parameter count " + countAttribute.Value, 2);
                }
                else
                {
                    this.Count = count;
                }
            }

            // The block length is fixed here before the loop below reuses len for individual
            // parameter lengths, so per-parameter len values never change Length.
            Length = len;
            Formats = new StringParameterFormats();
            // Values is sized from the root attributes alone; individual parameter definitions are
            // not checked against the block's range.
            Values = new StringParameterValues(this.Length, this.Count, this.StartAddress);

            XElement paraElement = root.Element(xNamespace + "Parameters");
            if (paraElement == null)
            {
                Logger.WriteLog("String Parameter List read info file", "Parameters node does not exist", 2);
                // A missing Parameters element throws after Formats and Values have already been
                // replaced with empty objects.
                throw new Exception("String Parameter info file does not have parameters Node");
            }
            foreach (XElement item in paraElement.Elements())
            {
                int parameterNo = 0;
                //if no lentag exist
                int parameterLen = 16;
                StringParameterInfo info = new StringParameterInfo();
                XAttribute numberAttribute = item.Attribute("no");
                XAttribute parameterLenAttribute = item.Attribute("len");
                XElement emergencyCodeElement = item.Element(xNamespace + "Name");
                // Elements with a missing or non-numeric no attribute are skipped without a log
                // entry.
                if (numberAttribute != null)
                {
                    if (int.TryParse(numberAttribute.Value, out parameterNo))
                    {
                        // A missing len attribute falls back to 16 and records this parameter
                        // number as the return value; since each such parameter overwrites it, the
                        // last one in document order wins. An unparsable len also falls back to 16
                        // but is not recorded.
                        if (parameterLenAttribute == null)
                        {
                            len = parameterLen;
                            emergencyStopParaNo = parameterNo;
                            Logger.WriteLog("StringParameterList read parameter info", "P" + numberAttribute.Value + " does not have len", 2);
                        }
                        else if (!int.TryParse(parameterLenAttribute.Value, out len))
                        {
                            len = parameterLen;

                            Logger.WriteLog("StringParameterList read parameter info", "P" + numberAttribute.Value + " invalid len", 2);

                        }
                        info.Number = parameterNo;
                        // The Name child element is optional and becomes an empty string when
                        // absent.
                        info.Name = emergencyCodeElement?.Value ?? String.Empty;
                        info.Length = len;
                        // A repeated parameter number makes the dictionary add throw, ending the
                        // load with the earlier parameters already registered.
                        Formats.AddParameterInfo(info);
                    }
                }
            }
            return emergencyStopParaNo;
        }

        /// <summary>
        /// Namespace for the elements of the definition file and of the XML data files written and
        /// read here.
        /// </summary>
        private XNamespace xNamespace = "http://www.mcs-parameters.example/";


        /// <summary>
        /// Write all parameter to xml file 
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        public void WriteParameters(string filePath, string fileName = null)
        {
            // Only a call without a file name writes the default data file and then clears
            // Values.IsEdited; saving under an explicit name leaves the edited state as it was.
            bool resetIsEditEd = false;
            if (fileName == null)
            {
                fileName = "StringParameterData.xml";
                resetIsEditEd = true;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            XDocument doc = new XDocument();
            XElement root = new XElement(xNamespace + "EMotionStringParameterData");
            // One element per slot, named and numbered by parameter number: with StartAddress 900
            // the first element is Parameter900 with no="900", holding that value's text.
            for (int i = 0; i < Values.Count; i++)
            {
                int no = i + Values.StartAddress;
                XElement paraElement = new XElement(xNamespace + ("Parameter" + no));
                XAttribute attribute = new XAttribute("no", "" + no);
                paraElement.Add(attribute);
                paraElement.Value = Values[no];
                root.Add(paraElement);
            }
            doc.Add(root);
            doc.Save(Path.Combine(filePath, fileName));


            if (resetIsEditEd)
            {
                this.Values.IsEdited = false;
            }
        }

        public void ReadParameters(string filePath, string fileName = null)
        {
            bool resetIsEditEd = false;
            string extention = string.Empty;
            if (fileName == null)
            {
                fileName = "StringParameterData.xml";
                resetIsEditEd = true;
            }

            // The format is chosen by a case-sensitive extension match: ".xml" reads XML elements
            // and ".par" reads the INI-style sections; any other extension, including ".XML",
            // reads nothing.
            extention = Path.GetExtension(fileName);

            if (extention.Equals(".xml"))
            {
                ReadParameterFromXml(filePath, fileName);
            }
            else if (extention.Equals(".par"))
            {
                ReadParameterFromIni(filePath, fileName);
            }

            // Loading goes through the Values indexer, which marks values edited, so the flag is
            // cleared only when the default data file was loaded.
            if (resetIsEditEd)
            {
                this.Values.IsEdited = false;
            }
        }
        public void ReadParameterFromXml(string filePath, string fileName)
        {
            DirectoryInfo directory = new DirectoryInfo(filePath);
            FileInfo paraFile = new FileInfo(Path.Combine(filePath, fileName));

            if (!directory.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }

            if (!paraFile.Exists)
            {
                throw new Exception("Can not find " + paraFile.FullName);
            }

            XElement root = XDocument.Load((Path.Combine(filePath, fileName))).Root;
            // Element names are ignored; each value is placed by its no attribute, and numbers
            // outside the block are rejected by the Values indexer with a log entry.
            foreach (XElement item in root.Elements())
            {
                XAttribute numberAttribute = item.Attribute("no");
                int no = 0;
                if (!int.TryParse(numberAttribute.Value, out no))
                {
                    Logger.WriteLog("String parameter read xml", "Invalid parameter number : " + numberAttribute.Value, 2);
                    continue;
                }
                Values[no] = item.Value;
            }
        }

        public void ReadParameterFromIni(string filePath, string fileName)
        {
            FileInfo paraFile = new FileInfo(Path.Combine(filePath, fileName));
            string defaultValue = "Defau";
            // Exclusive end: with StartAddress 900 and Count 40 the loop reads sections String
            // Para900 to String Para939.
            int lastAddr = StartAddress + Count;
            StringBuilder outputBuilder;

            if (!paraFile.Exists)
            {
                throw new Exception(Path.Combine(filePath, fileName) + " does not exist");
            }

            for (int i = StartAddress; i < lastAddr; i++)
            {
                string section = "String Para" + i;
                string key = "";
                outputBuilder = new StringBuilder(32);
                // The key is an empty string and the output buffer holds 32 characters; a zero
                // return is logged, but the buffer contents are stored either way.
                if (Ini.GetPrivateProfileString(section, key, defaultValue, outputBuilder, outputBuilder.Capacity, paraFile.FullName) == 0)
                {
                    Logger.WriteLog("String parameter read ini file", "Can not find [" + section + "] : " + key, 3);
                }
                Values[i] = outputBuilder.ToString();
            }
        }

        /// <summary>
        /// Builds the same document as WriteParameters and saves it through an AES encryptor using
        /// the caller's key and IV, overwriting any existing file. Unlike the default
        /// WriteParameters call, it leaves Values.IsEdited unchanged.
        /// </summary>
        public void WriteParameterToEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {

            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            XDocument doc = new XDocument();
            XElement root = new XElement(xNamespace + "EMotionStringParameterData");
            for (int i = 0; i < Values.Count; i++)
            {
                int no = i + Values.StartAddress;
                XElement paraElement = new XElement(xNamespace + ("Parameter" + no));
                XAttribute attribute = new XAttribute("no", "" + no);
                paraElement.Add(attribute);
                paraElement.Value = Values[no];
                root.Add(paraElement);
            }
            doc.Add(root);

            using (Aes aesAlgorithm = Aes.Create())
            {
                // Aes rejects a key that is not 16, 24 or 32 bytes, or an IV that is not 16 bytes,
                // with a CryptographicException.
                aesAlgorithm.Key = key;
                aesAlgorithm.IV = iv;
                using (FileStream fileStream = File.Create(Path.Combine(filePath, fileName)))
                {
                    // Disposing the CryptoStream before the FileStream writes the final padded
                    // block; the nested using order is what makes the file complete.
                    using (CryptoStream cryptoStream = new CryptoStream(fileStream, aesAlgorithm.CreateEncryptor(aesAlgorithm.Key, aesAlgorithm.IV), CryptoStreamMode.Write))
                    {
                        doc.Save(cryptoStream);
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts a file written by WriteParameterToEncrXml, which needs the same key and IV,
        /// then places values by their no attribute exactly as ReadParameterFromXml does.
        /// Values.IsEdited is left set by the loads.
        /// </summary>
        public void ReadParameterFromEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            DirectoryInfo directory = new DirectoryInfo(filePath);
            FileInfo paraFile = new FileInfo(Path.Combine(filePath, fileName));
            XDocument doc;

            if (!directory.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }

            if (!paraFile.Exists)
            {
                throw new Exception("Can not find " + paraFile.FullName);
            }

            using (Aes aesAlgorithm = Aes.Create())
            {
                aesAlgorithm.Key = key;
                aesAlgorithm.IV = iv;
                using (FileStream fileStream = File.OpenRead(Path.Combine(filePath, fileName)))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(fileStream, aesAlgorithm.CreateDecryptor(aesAlgorithm.Key, aesAlgorithm.IV), CryptoStreamMode.Read))
                    {
                        using (XmlReader reader = XmlReader.Create(cryptoStream, new XmlReaderSettings()))
                        {
                            doc = XDocument.Load(reader);
                        }
                    }
                }
            }

            foreach (XElement item in doc.Root.Elements())
            {
                XAttribute numberAttribute = item.Attribute("no");
                int no = 0;

                if (!int.TryParse(numberAttribute.Value, out no))
                {
                    Logger.WriteLog("String parameter read xml", "Invalid parameter number : " + numberAttribute.Value, 2);
                    continue;
                }
                Values[no] = item.Value;
            }
        }

        /// <summary>
        /// Sends every parameter in the block to the controller, passing Length as the size.
        /// Failures are logged and the loop carries on, so the return value is the error code of
        /// the last failed parameter, or 0 when all succeeded or the device was not connected.
        /// </summary>
        public int WriteParameters(McsCommunicator device)
        {
            int result = 0;
            int loopResult = 0;

            if (device.Connection == McsComStatus.CONNECTED)
            {
                int lastaddr = StartAddress + Count;
                for (int i = StartAddress; i < lastaddr; i++)
                {
                    result = device.WriteStringParametersA((uint)i, new System.Text.StringBuilder(Values[i]), Length);
                    if (result != 0)
                    {
                        loopResult = result;
                        Logger.WriteLog("String parameter write to controller", "write P" + i + " to controller errocode " + result, 2);
                    }
                }
            }


            return loopResult;
        }

        public int ReadParameters(McsCommunicator device)
        {
            int result = 0;
            int loopResult = 0;

            if (device.Connection == McsComStatus.CONNECTED)
            {
                int lastaddr = StartAddress + Count;
                for (int i = StartAddress; i < lastaddr; i++)
                {
                    // Setting Length fills the builder with null characters, giving the device a
                    // buffer of exactly Length characters to fill; with Length 16, capacity and
                    // size are both 16.
                    StringBuilder sb = new StringBuilder(Length);
                    sb.Length = Length;
                    result = device.ReadStringParametersA((uint)i, sb, sb.Capacity);
                    if (result != 0)
                    {
                        loopResult = result;
                        Logger.WriteLog("String parameter read from controller", "write P" + i + " to controller errocode " + result, 2);
                    }
                    else
                    {
                        Values[i] = sb.ToString();
                    }
                }
            }

            return loopResult;
        }

        /// <summary>
        /// Reads one parameter by number and returns the device result code, or -2 without
        /// contacting the device when it is not connected.
        /// </summary>
        public int ReadParameter(int paramNo, McsCommunicator mcsDevice)
        {
            int result = 0;

            if (mcsDevice.Connection == McsComStatus.CONNECTED)
            {
                StringBuilder sb = new StringBuilder(Length);
                sb.Length = Length;
                result = mcsDevice.ReadStringParametersA((uint)paramNo, sb, sb.Length);
                if (result != 0)
                {
                    Logger.WriteLog("Extended parameter read from controller", "write P" + paramNo + " to controller errocode " + result, 2);
                }
                else
                {
                    Values[paramNo] = sb.ToString();
                    // The first assignment truncates and upper-cases through the indexer; the
                    // second trims trailing white space from the stored text and stores it again.
                    Values[paramNo] = Values[paramNo].TrimEnd();
                }
            }
            else
            {
                result = -2;
                Logger.WriteLog("Extended parameter read from controller", "write P" + paramNo + " to controller errocode " + result, 2);
            }

            return result;
        }
        public int WriteParameter(int paramNo, McsCommunicator mcsDevice)
        {
            int result = 0;
            if (mcsDevice.Connection == McsComStatus.CONNECTED)
            {
                StringBuilder sb = new StringBuilder(Values[paramNo]);
                // Fixing the builder length to Length pads shorter text with null characters and
                // cuts longer text, so exactly Length characters are sent; with Length 16, "ABC"
                // goes out as ABC followed by 13 null characters.
                sb.Length = Length;
                result = mcsDevice.WriteStringParametersA((uint)paramNo, sb, sb.Length);
                if (result != 0)
                {
                    Logger.WriteLog("Extended parameter write to controller", "write P" + paramNo + " to controller error code " + result, 2);
                }
                else
                {
                    // On success the padded text is stored back, so the stored value then holds
                    // the trailing null characters.
                    Values[paramNo] = sb.ToString();
                }
            }
            else
            {
                result = -2;
            }

            return result;
        }
    }
}
