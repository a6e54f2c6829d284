/*
 * Loads a parameter catalogue from XML, holds per-axis integer values for it, and moves those
 * values between files (plain, AES-encrypted or INI) and a connected controller. ReadParameterInfo
 * must run first: it sets Axis and fills two maps kept in step, _parameterDictionary (keyed by the
 * parameter number string) and _data (keyed by the integer actual number, one DefaultAxisData per
 * key). Several parameter numbers may share one actual number, each owning the bits of its Mask,
 * so the string indexer and the INI reader pack and unpack bit fields within one stored word. The
 * integer indexer and the controller methods work on whole words, and IsEdited records unsaved
 * changes until a write to the default file clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Threading;
using System.Security.Cryptography;
using System.Globalization;

namespace MelveNor
{
    public  class DefaultParameterList
    {
        /// <summary>
        /// Maps the "enable" attribute 0, 1 and 2 onto the Use property of each parameter; the
        /// readers set out-of-range numbers to a value inside this range.
        /// </summary>
        public enum DefaultParamerEnable
        {
            ApplyAfterSwReset = 0,
            ApplyAfterPowerReset = 1,
            NotUsed = 2,
        }
        /// <summary>
        /// Number of axes per parameter; set only by ReadParameterInfo and used as the length of
        /// every axis loop, so it must be read before any value is loaded.
        /// </summary>
        public int Axis { get; private set; }
        /// <summary>
        /// When true, the string indexer setter writes the converted value into every axis instead
        /// of only the given one; the integer indexer ignores it.
        /// </summary>
        public bool ApplyAll { get; set; }
        /// <summary>
        /// Set by indexer writes, ReadParameter and the loaders; only a read or write of the
        /// default file name clears it.
        /// </summary>
        public bool IsEdited { get; set; }
        public XNamespace xNamespace = "http://www.obnora.com/";
        /// <summary>
        /// Raw values keyed by actual number; the DefaultAxisData holds one int per axis, or uses
        /// only index 0 for common parameters.
        /// </summary>
        protected Dictionary<int, DefaultAxisData> _data = new Dictionary<int, DefaultAxisData>();
        /// <summary>
        /// Parameter descriptions keyed by the "no" string; each entry's ActualNumber has a
        /// matching _data entry because both readers add the two together.
        /// </summary>
        protected Dictionary<string, DefaultParameterInfo> _parameterDictionary = new Dictionary<string, DefaultParameterInfo>();

        #region Indexer
        /// <summary>
        /// Get or set parameter value
        /// </summary>
        /// <param name="param">Parameter number</param>
        /// <param name="axisIndex">Axis index</param>
        /// <returns>Parameter value</returns>
        public int? this[int paramNo, int axisIndex]
        {
            get
            {
                // Returns null for an axis outside 0..Axis-1 or an actual number not in _data, so
                // callers can tell a missing value from a stored 0.
                if (axisIndex < 0 || axisIndex >= Axis)
                    return null;
                if (!_data.ContainsKey(paramNo))
                    return null;
                return _data[paramNo][axisIndex];
            }
            set
            {
                // IsEdited is set before the range checks, so even a write that is then ignored
                // marks the list as edited.
                IsEdited = true;
                if (axisIndex < 0 || axisIndex >= Axis)
                    return ;
                if (!_data.ContainsKey(paramNo))
                    return ;
                // A null value is stored as 0; the whole word is replaced, with no masking and no
                // ApplyAll handling.
                _data[paramNo][axisIndex] = value??0;
            }
        }

        /// <summary>
        /// Gives the whole per-axis holder for an actual number, or null if the number is unknown.
        /// </summary>
        public DefaultAxisData this[int paramNo]
        {
            get
            {
                if (_data.ContainsKey(paramNo))
                    return _data[paramNo];
                return null;
            }
        }
        /// <summary>
        /// Get or set parameter value
        /// </summary>
        /// <param name="param">Parameter number</param>
        /// <param name="axisIndex">Axis index</param>
        /// <returns>Formatted parameter value</returns>
        public string this[string paramNo, int axisIndex]
        {
            get
            {
                string result = null;
                if (axisIndex < 0 || axisIndex >= Axis)
                    return result;
                if (!_parameterDictionary.ContainsKey(paramNo))
                    return result;
                DefaultParameterInfo paramInfo = _parameterDictionary[paramNo];
                // Only the bits in Mask are passed to ConvertToString: with Mask 0x00F0 and a
                // stored 0x1234, ConvertToString receives 0x0030.
                return paramInfo.ConvertToString(_data[paramInfo.ActualNumber][axisIndex] & paramInfo.Mask);

            }
            set
            {
                if (axisIndex < 0 || axisIndex >= Axis)
                    return ;
                if (!_parameterDictionary.ContainsKey(paramNo))
                    return ;
                DefaultParameterInfo paramInfo = _parameterDictionary[paramNo];
                // The converted value is compared with the stored value after masking, so
                // ConvertToInt must return the value at the same bit position as Mask.
                int intValue = paramInfo.ConvertToInt(value);
                if (ApplyAll)
                {
                    // Every axis 0..Axis-1 is updated; axisIndex here is used only for the range
                    // check above.
                    for (int i = 0; i < Axis; i++)
                    {


                        // IsEdited changes only when a value really differs, unlike the integer
                        // indexer.
                        if ((_data[paramInfo.ActualNumber][i] & paramInfo.Mask) != intValue)
                        {
                            IsEdited = true;
                            // Clears the parameter's bits and ORs in the new value, keeping bits
                            // of other parameters that share this word: stored 0x1234, Mask 0x00F0
                            // and new 0x0050 give 0x1204 | 0x0050 = 0x1254.
                            _data[paramInfo.ActualNumber][i] = (_data[paramInfo.ActualNumber][i] & ~paramInfo.Mask) | paramInfo.ConvertToInt(value);
                        }

                    }
                }
                else
                {
                    // Same masked update as the ApplyAll branch, but for the single requested
                    // axis.
                    if ((_data[paramInfo.ActualNumber][axisIndex] & paramInfo.Mask) != intValue)
                    {
                        IsEdited = true;
                        _data[paramInfo.ActualNumber][axisIndex] = (_data[paramInfo.ActualNumber][axisIndex] & ~paramInfo.Mask) | paramInfo.ConvertToInt(value);

                    }
                }
            }
        }
        #endregion

        #region Member function
        /// <summary>
        /// Get the parameter information
        /// </summary>
        /// <param name="parameterNumber">Parameter number</param>
        /// <returns></returns>
        public DefaultParameterInfo GetParameterInfo(string parameterNumber)
        {
            // Returns null for an unknown number instead of throwing.
            if (_parameterDictionary.ContainsKey(parameterNumber))
            {
                return _parameterDictionary[parameterNumber];
            }
            return null;
        }
        /// <summary>
        /// Get the parameter list including actual parameter number
        /// </summary>
        /// <returns></returns>
        public int[] GetParameterActualNumbers()
        {
            // Keys of _data, that is the distinct actual numbers, in the dictionary's enumeration
            // order.
            return _data.Keys.ToArray<int>();
        }
        /// <summary>
        /// Read default parameter information file
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        /// <returns></returns>
        public int ReadParameterInfo(string filePath, string fileName)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
            FileInfo fileInfo = new FileInfo(Path.Combine(filePath, fileName));
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentUICulture;
            int result = 0;
            // Both maps are emptied before the directory and file checks, so a call that throws
            // leaves the list empty.
            _data.Clear();
            _parameterDictionary.Clear();
            if (!directoryInfo.Exists)
            {
                throw new Exception("Can not find directory " + filePath);
            }
            if (!fileInfo.Exists)
            {
                throw new Exception("Can not find file " + Path.Combine(filePath, fileName));
            }
            // Read default parameter list
            XElement defaultParameterList = XDocument.Load(Path.Combine(filePath, fileName)).Root;
            // The root must carry an integer "axis" attribute; without it the method throws and no
            // parameters are loaded.
            XAttribute axisAttribute = defaultParameterList.Attribute("axis");
            int axis = 0;
            if (axisAttribute == null)
            {
                throw new Exception("Can not find axis");
            }
            if (!int.TryParse(axisAttribute.Value, out axis))
            {
                throw new Exception("Invalid Axis" + axisAttribute.Value);
            }
            // Axis is set before the loop because each new DefaultAxisData is sized from it.
            Axis = axis;
            // Only direct children of the root are parameter entries; an entry without "no" or a
            // numeric "actualNo" is skipped silently.
            foreach (XElement item in defaultParameterList.Elements())
            {
                int actualNumber = 0;
                int min = 0;
                int max = 0;
                bool readOnly = false;
                bool isAxisParam = true;
                int enable = 0;
                int mask = 0;
                DefaultParameterInfo defaultParameterInfo = null;
                XAttribute noAttribute = item.Attribute("no");
                XAttribute actualNoAttribute = item.Attribute("actualNo");
                XAttribute readOnlyAttribute = item.Attribute("readonly");
                XAttribute typeAttribute = item.Attribute("type");
                XAttribute enableAttribute = item.Attribute("enable");
                XAttribute maskAttribute = item.Attribute("mask");
                XElement nameElement = null;
                // With the ko-KR UI culture the name comes from Name_kor, and otherwise from Name.
                if (cultureInfo.Name.Equals("ko-KR"))
                {
                    nameElement = item.Element(xNamespace + "Name_kor");
                }
                else
                {
                    nameElement = item.Element(xNamespace + "Name");
                }
                // If the preferred name element is missing the plain Name element is tried; if
                // that is missing too the Name property ends up empty.
                if (nameElement == null)
                {
                    Logger.WriteLog("DefaultParameter read information", "Failed to get parameter" + noAttribute?.Value + " name(" + cultureInfo.Name + ")", 3u);
                    nameElement = item.Element(xNamespace + "Name");
                }
                XElement maxElement = item.Element(xNamespace + "Max");
                XElement minElement = item.Element(xNamespace + "Min");
                XElement unitElement = item.Element(xNamespace + "unit");
                XElement itemsElement = item.Element(xNamespace + "Items");
                // Child elements are looked up in xNamespace, while attributes are read without a
                // namespace.
                if (noAttribute != null && actualNoAttribute != null && int.TryParse(actualNoAttribute.Value, out actualNumber))
                {
                    // An Items child makes the entry a combo parameter whose choice list is filled
                    // at the end of this iteration.
                    if (itemsElement != null)
                    {
                        defaultParameterInfo = new DefaultParameterComboInfo();
                    }
                    else
                    {
                        defaultParameterInfo = new DefaultParameterInfo();
                    }
                    if (readOnlyAttribute == null)
                    {
                        readOnly = false;
                        // result records the actual number of the latest entry missing readonly,
                        // type, enable, max or min; a missing mask does not set it.
                        result = actualNumber;
                        Logger.WriteLog("DefaultParameterList", "P" + actualNoAttribute.Value + " have not readonly", 2u);
                    }
                    else if (readOnlyAttribute.Value.Contains("true"))
                    {
                        readOnly = true;
                    }
                    else
                    {
                        readOnly = false;
                    }
                    // Only a type value containing "common" makes a parameter non-axis; any other
                    // text, or none, means a per-axis parameter.
                    if (typeAttribute == null)
                    {
                        isAxisParam = true;
                        result = actualNumber;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " have not type", 2u);
                    }
                    else if (typeAttribute.Value.Contains("common"))
                    {
                        isAxisParam = false;
                    }
                    else
                    {
                        isAxisParam = true;
                    }
                    // Enable falls back to 0 when missing or not an integer, but an integer
                    // outside 0..2 becomes 1; for example "5" gives 1 and "x" gives 0.
                    if (enableAttribute == null)
                    {
                        enable = 0;
                        result = actualNumber;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " have not enable", 2u);
                    }
                    else if (!int.TryParse(enableAttribute.Value, out enable))
                    {
                        enable = 0;
                    }
                    else if (enable < 0 || enable > 2)
                    {
                        enable = 1;
                    }
                    // The mask is read as hexadecimal without a prefix, so "00F0" gives 240;
                    // missing or unreadable masks become -1, which has every bit set and selects
                    // the whole word.
                    if (maskAttribute == null)
                    {
                        mask = -1;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " does not have mask", 2u);
                    }
                    else if (!int.TryParse(maskAttribute.Value, NumberStyles.HexNumber, null, out mask))
                    {
                        mask = -1;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " invalid mask", 2u);
                    }
                    // Missing or unreadable limits widen to the full int range, int.MaxValue for
                    // Max and int.MinValue for Min.
                    if (maxElement == null)
                    {
                        max = int.MaxValue;
                        result = actualNumber;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " does not have max", 2u);
                    }
                    else if (!int.TryParse(maxElement.Value, out max))
                    {
                        max = int.MaxValue;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " invalid max", 2u);
                    }
                    if (minElement == null)
                    {
                        min = int.MinValue;
                        result = actualNumber;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " does not have min", 2u);
                    }
                    else if (!int.TryParse(minElement.Value, out min))
                    {
                        min = int.MinValue;
                        Logger.WriteLog("DefaultParameterList read parameter info", "P" + actualNoAttribute.Value + " invalid min", 2u);
                    }
                    defaultParameterInfo.ActualNumber = actualNumber;
                    defaultParameterInfo.Number = noAttribute.Value;
                    defaultParameterInfo.ReadOnly = readOnly;
                    defaultParameterInfo.IsAxis = isAxisParam;
                    defaultParameterInfo.Use = (DefaultParamerEnable)enable;
                    defaultParameterInfo.Mask = mask;
                    defaultParameterInfo.Name = nameElement?.Value ?? string.Empty;
                    defaultParameterInfo.Max = max;
                    defaultParameterInfo.Min = min;
                    defaultParameterInfo.Unit = unitElement?.Value ?? string.Empty;
                    // On a duplicate "no" the first description is kept.
                    if (!_parameterDictionary.ContainsKey(defaultParameterInfo.Number))
                    {
                        _parameterDictionary.Add(defaultParameterInfo.Number, defaultParameterInfo);
                    }
                    // A second parameter with the same actual number reuses the existing holder,
                    // so its IsAxis setting does not change the holder's layout.
                    if (!_data.ContainsKey(defaultParameterInfo.ActualNumber))
                    {
                        _data.Add(defaultParameterInfo.ActualNumber, new DefaultAxisData(defaultParameterInfo.ActualNumber, Axis, defaultParameterInfo.IsAxis));
                    }
                    if (itemsElement != null)
                    {
                        DefaultParameterComboInfo info = (DefaultParameterComboInfo)defaultParameterInfo;
                        // Descendants visits every element nested under Items; each one with a
                        // hexadecimal "no" attribute becomes a choice of its text and value, so
                        // no="1A" gives 26.
                        foreach (XElement itemElement in itemsElement.Descendants())
                        {
                            XAttribute itemNoAttribute = itemElement.Attribute("no");
                            int value;
                            if (itemNoAttribute != null && int.TryParse(itemNoAttribute.Value, NumberStyles.HexNumber, null, out value))
                            {
                                info.Items.Add(new ValueTuple<string,int>(itemElement.Value, value));
                            }
                        }
                    }
                }
            }
            // 0 when every entry had all the checked attributes, otherwise the actual number of
            // the latest incomplete entry.
            return result;
        }
        /// <summary>
        /// Read parameter extend file
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        public void ReadExtendParameterInfo(string filePath, string fileName)
        {
            // Adds entries on top of what ReadParameterInfo loaded without clearing; a missing
            // file or an empty root is only logged.
            FileInfo fileInfo = new FileInfo(Path.Combine(filePath, fileName));
            if (fileInfo.Exists)
            {
                XElement root = XDocument.Load(Path.Combine(filePath, fileName)).Root;
                string nameTag = "Name";
                if (root != null)
                {
                    // The name tag is chosen once from the UI culture; unlike ReadParameterInfo
                    // there is no fallback to Name.
                    if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ko-KR"))
                    {
                        nameTag = "Name_kor";
                    }
                    foreach (XElement item in root.Elements())
                    {
                        // The first character of the element name is dropped and the rest must be
                        // an integer, so an element named P123 becomes number "123" and actual
                        // number 123.
                        string number = item.Name.LocalName.Remove(0, 1);
                        int actualNumber = 0;
                        int enable = 0;
                        if (int.TryParse(number, out actualNumber))
                        {
                            XElement nameElement = item.Element(xNamespace + nameTag);
                            XAttribute enableAttribute = item.Attribute("enable");
                            // Entries without a name element are logged and not added.
                            if (nameElement == null)
                            {
                                Logger.WriteLog("DefaultParameter read extend file", item.Name.LocalName + " name is null", 3u);
                            }
                            else
                            {
                                enable = 0;
                                // A missing enable attribute leaves 0; a non-integer value also
                                // leaves 0 because TryParse sets its out value to 0 on failure; an
                                // out-of-range integer is set back to 0.
                                if (enableAttribute == null)
                                {
                                    Logger.WriteLog("DefaultParameter read extend file", item.Name.LocalName + " name is null", 3u);
                                }
                                else if (!int.TryParse(enableAttribute.Value, out enable))
                                {
                                    Logger.WriteLog("DefaultParameter read extend file", item.Name.LocalName + " enable node is invalid " + enableAttribute.Value, 3u);
                                }
                                else if (enable < 0 || enable > 2)
                                {
                                    Logger.WriteLog("DefaultParameter read extend file", item.Name.LocalName + " enable node is invalid " + enableAttribute.Value, 3u);
                                    enable = 0;
                                }
                                // Extended entries are always per-axis, full-word (mask -1) and
                                // writable, limited to plus or minus 99999999 and shown with eight
                                // digits.
                                DefaultParameterInfo defaultParameterInfo = new DefaultParameterInfo();
                                defaultParameterInfo.ActualNumber = actualNumber;
                                defaultParameterInfo.Number = number;
                                defaultParameterInfo.Mask = -1;
                                defaultParameterInfo.Max = 99999999;
                                defaultParameterInfo.Min = -99999999;
                                defaultParameterInfo.Name = nameElement.Value;
                                defaultParameterInfo.IsAxis = true;
                                defaultParameterInfo.ReadOnly = false;
                                defaultParameterInfo.Use = (DefaultParamerEnable)enable;
                                defaultParameterInfo.Format = "00000000;-00000000";
                                // Existing numbers are not replaced, so entries from
                                // ReadParameterInfo win over the extend file.
                                if (!_parameterDictionary.ContainsKey(defaultParameterInfo.Number))
                                {
                                    _parameterDictionary.Add(defaultParameterInfo.Number, defaultParameterInfo);
                                }
                                if (!_data.ContainsKey(defaultParameterInfo.ActualNumber))
                                {
                                    // The holder is sized with the current Axis, so this method
                                    // needs ReadParameterInfo to have run first.
                                    _data.Add(defaultParameterInfo.ActualNumber, new DefaultAxisData(defaultParameterInfo.ActualNumber, Axis, defaultParameterInfo.IsAxis));
                                }
                            }
                        }
                    }
                    return;
                }
                Logger.WriteLog("DefaultParameter read extend file", "Invalid parameter name file", 3u);
            }
            else
            {
                Logger.WriteLog("DefaultParameter read extend file", "Failed to find parameter name file", 3u);
            }
        }
        /// <summary>
        /// Write parameters to file.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        public void WriteParameters(string filePath,string fileName = null)
        {
            // Only a null file name writes to the default file and clears IsEdited; passing the
            // default name explicitly leaves IsEdited set.
            bool isDefault = false;
            if (fileName == null)
            {
                fileName = "DefaultParameterData.xml";
                isDefault = true;
            }
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
                pathInfo.Create();
            // Writes the string form with no "format" attribute, which ReadParametersFromXml reads
            // through ReadParametersXmlStr and CheckFileValidation reports as McsFileObsolete.
            XDocument document = new XDocument();
            XElement root = new XElement(xNamespace + "EMotionDefaultParameterData");
            root.Add(new XAttribute("axis", Axis.ToString()));
            // Iterates a snapshot of the descriptions, so each parameter number gets its own
            // element even when several share one actual number.
            foreach (KeyValuePair<string, DefaultParameterInfo> input in _parameterDictionary.ToList())
            {
                XElement element = new XElement(xNamespace + "Parameter" + input.Key);
                XAttribute no = new XAttribute("no", input.Key);
                XAttribute actualNo = new XAttribute("actualNo", input.Value.ActualNumber);
                XElement nameElement = new XElement(xNamespace + "Name");
                nameElement.Value = input.Value.Name;
                element.Add(no);
                element.Add(actualNo);
                element.Add(nameElement);
                for (int i = 0; i < Axis; i++)
                {
                    XElement valueElement = new XElement(xNamespace + "Axis" + i.ToString());
                    // Each axis value is the masked, formatted string from the string indexer, not
                    // the raw word.
                    valueElement.Value = this[input.Key, i];
                    element.Add(valueElement);
                }
                root.Add(element);
            }
            document.Add(root);
            document.Save(Path.Combine(filePath, fileName));
            if (isDefault)
                IsEdited = false;

        }
        /// <summary>
        /// Write parameters to file.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        public void WriteParameters(string filePath, string fileName, int productType)
        {
            // Same default-name and IsEdited rule as the other file overload.
            bool isDefault = false;
            if (fileName == null)
            {
                fileName = "DefaultParameterData.xml";
                isDefault = true;
            }
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
                pathInfo.Create();
            XDocument document = new XDocument();
            XElement root = new XElement(xNamespace + "EMotionDefaultParameterData");
            // The "controller" and "format" attributes let CheckFileValidation accept the file and
            // send ReadParametersFromXml to the integer reader for format 1.
            XAttribute productTypeAttr = new XAttribute("controller", productType);
            XAttribute formatNoAttr = new XAttribute("format", 1);
            root.Add(new XAttribute("axis", Axis.ToString()));
            root.Add(productTypeAttr);
            root.Add(formatNoAttr);

            // Writes one element per actual number with the raw word, so bit-packed parameters are
            // saved once as a whole.
            foreach (KeyValuePair<int, DefaultAxisData> input in _data.ToList())
            {
                XElement element = new XElement(xNamespace + string.Format("Parameter{0}",input.Key));
                XAttribute no = new XAttribute("no", input.Key);
                element.Add(no);
                for (int i = 0; i < Axis; i++)
                {
                    XElement valueElement = new XElement(xNamespace + "Axis" + i.ToString());
                    // The indexer cannot return null here because the key comes from _data and i
                    // stays below Axis.
                    valueElement.Value = this[input.Key, i].Value.ToString();
                    element.Add(valueElement);
                }
                root.Add(element);
            }

            document.Add(root);
            document.Save(Path.Combine(filePath, fileName));
            if (isDefault)
                IsEdited = false;

        }

        /// <summary>
        /// Read one default parameter from controller
        /// </summary>
        /// <param name="paramNo">Parameter number</param>
        /// <param name="mcsDevice">Controller</param>
        /// <returns></returns>
        public int ReadParameter(int paramNo, McsCommunicator mcsDevice)
        {
            int result = 0;
            // -2 means not connected, and then IsEdited is not touched.
            if (mcsDevice.Connection != McsComStatus.CONNECTED)
            {
                return -2;
            }
            if (_data.ContainsKey(paramNo))
            {
                DefaultAxisData param = _data[paramNo];
                int[] values = new int[Axis];
                // values[0] is passed as the out argument of the device call; on success all Axis
                // entries of values are copied into AxisData from index 0.
                result = mcsDevice.ReadParameters((uint)paramNo, out values[0]);
                if (result == 0)
                {
                    // CopyTo throws if AxisData is shorter than Axis.
                    values.CopyTo(param.AxisData, 0);
                }
                else
                {
                    Logger.WriteLog("DefaultParameter", "Read default parameter " + result, 3u);
                }
            }
            else
            {
                result = -10;
            }
            // IsEdited is set after any connected attempt, including a failed read or an unknown
            // number.
            IsEdited = true;
            return result;
        }
        /// <summary>
        /// Write one default parameter to controller
        /// </summary>
        /// <param name="paramNo">Parameter number</param>
        /// <param name="mcsDevice">Controller</param>
        /// <returns></returns>
        public int WriteParameter(int paramNo, McsCommunicator mcsDevice)
        {
            int result = 0;
            // Unlike ReadParameter there is no connection check here; the device's own result is
            // returned, or -10 for an unknown number.
            if (_data.ContainsKey(paramNo))
            {
                DefaultAxisData param = _data[paramNo];
                result =  mcsDevice.WriteParameters((uint)paramNo, param.AxisData);
            }
            else
            {
                result = -10;
            }

            return result;
        }
        /// <summary>
        /// Read parameter from file
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="fileName">file name</param>
        public void ReadParameters(string filePath, string fileName, int controllerType)
        {
            string extension = string.Empty;
            bool isDefault = false;
            bool applyAll = ApplyAll;
            // Turned off so that each value from the file lands on its own axis instead of being
            // copied to all of them. The earlier setting is put back afterwards, even when the
            // read throws.
            ApplyAll = false;
            try
            {
                if (fileName == null)
                {
                    fileName = "DefaultParameterData.xml";
                    isDefault = true;
                }
                // The extension check is case-sensitive; a name ending in anything other than
                // ".xml" or ".par" reads nothing and throws nothing.
                extension = Path.GetExtension(fileName);
                if (extension.Equals(".xml"))
                {
                    ReadParametersFromXml(filePath, fileName, controllerType);
                }
                else if (extension.Equals(".par"))
                {
                    ReadParametersFromIni(filePath, fileName);
                }
                if (isDefault)
                {
                    IsEdited = false;
                }
            }
            finally
            {
                ApplyAll = applyAll;
            }
        }

        /// <summary>
        /// Read the parameter from file(EMotioneXML style file)
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="fileName">file name</param>
        public void ReadParametersFromXml(string filePath, string fileName, int controllerType)
        {
            int axis = 0;
            int format = 0;
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }
            FileInfo info = new FileInfo(Path.Combine(filePath, fileName));
            if (!info.Exists)
            {
                throw new Exception("Can not find " + info.FullName);
            }
            XElement defaultParameterList = XDocument.Load(Path.Combine(filePath, fileName)).Root;
            XAttribute axisAttribute = defaultParameterList.Attribute("axis");
            XAttribute controllerAttribute = defaultParameterList.Attribute("controller");
            XAttribute formatAttribute = defaultParameterList.Attribute("format");

            // Only the root's local name is checked, so a root of this name in any namespace is
            // accepted.
            if (!defaultParameterList.Name.LocalName.Equals("EMotionDefaultParameterData"))
            {
                throw new Exception("Invalid file format");
            }
            if (axisAttribute == null)
            {
                Logger.WriteLog("DefaultPrarameter.ReadParameterFromXml", Path.Combine(filePath, fileName) + " doesn't have axis", 3u);
                throw new Exception("Invalid file format");
            }
            if (!int.TryParse(axisAttribute.Value, out axis))
            {
                Logger.WriteLog("DefaultPrarameter.ReadParameterFromXml", Path.Combine(filePath, fileName) + " invalid axis " + axisAttribute.Value, 3u);
                throw new Exception("Invalid axis : " + axisAttribute.Value);
            }
            // A different axis count is only logged; the readers below still loop over the current
            // Axis, so extra axes in the file are ignored and missing ones are logged.
            if (axis != Axis)
            {
                Logger.WriteLog("Default parameter read xml", "Axis mismatch current/file " + axisAttribute.Value + "/" + Axis.ToString(), 2u);
            }
            // A file with no "format" attribute is read as formatted strings keyed by parameter
            // number.
            if (formatAttribute == null)
            {
                ReadParametersXmlStr(defaultParameterList);
                return;
            }
            // Format 1 is read as raw integers keyed by actual number; any other integer throws,
            // and a non-integer value is logged before throwing.
            if (int.TryParse(formatAttribute.Value, out format))
            {
                switch (format)
                {
                    case 1:
                        ReadParameterXmlInt(defaultParameterList);
                        break;
                    default:
                        throw new Exception("Invaild File format number : " + format);
                }
                return;
            }
            Logger.WriteLog("Default parameter read xml", "Invalid file format : " + formatAttribute.Value, 2u);
            throw new Exception("Invalid file format");
        }
        /// <summary>
        /// Read the parameter from file(EMotioneXML style string format)
        /// </summary>
        /// <param name="filePath">Root XML element</param>
        private void ReadParametersXmlStr(XElement root)
        {
            // Descendants includes nested Name and Axis elements too; only elements whose "no" is
            // a known parameter number are used.
            foreach (XElement item in root.Descendants())
            {
                XAttribute noAttribute = item.Attribute("no");
                if (noAttribute != null && _parameterDictionary.ContainsKey(noAttribute.Value))
                {
                    for (int i = 0; i < Axis; i++)
                    {
                        XElement axisElement = item.Element(xNamespace + "Axis" + i.ToString());
                        if (axisElement == null)
                        {
                            Logger.WriteLog("DefaultParameter read xml file", "Axis" + i.ToString() + " is missing", 2u);
                        }
                        // A missing axis element is passed on as an empty string to the string
                        // indexer. Reached through ReadParameters, ApplyAll is off here; a direct
                        // call to ReadParametersFromXml keeps the caller's setting, and then each
                        // value goes to every axis.
                        this[noAttribute.Value, i] = axisElement?.Value ?? string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Read the parameter from file(EMotioneXML style integer format)
        /// </summary>
        /// <param name="filePath">Root XML element</param>
        private void ReadParameterXmlInt(XElement root)
        {
            int param = 0;
            int value = 0;
            // Only direct children are read; an element without an integer "no" is logged and
            // skipped.
            foreach (XElement element in root.Elements())
            {
                XAttribute noAttribute = element.Attribute("no");
                if (noAttribute == null)
                {
                    Logger.WriteLog("DefaultParameter read xml file", element.Name.LocalName + " node no is not found", 2u);
                    continue;
                }
                if (!int.TryParse(noAttribute.Value, out param))
                {
                    Logger.WriteLog("DefaultParameter read xml file", element.Name.LocalName + " no is invalid : " + noAttribute.Value, 2u);
                    continue;
                }
                for (int i = 0; i < Axis; i++)
                {

                    XElement axisElement = element.Element(xNamespace + "Axis" + i.ToString());
                    // A missing or non-integer axis value is written as 0 rather than leaving the
                    // old value.
                    value = 0;
                    if (axisElement == null)
                    {
                        Logger.WriteLog("DefaultParameter read xml file", "Axis" + i.ToString() + " is missing", 2u);
                    }
                    else if (!int.TryParse(axisElement.Value, out value))
                    {
                        Logger.WriteLog("DefaultParameter read xml file", "data is invalid : " + axisElement.Value, 2u);
                    }
                    // Whole words go through the integer indexer, which ignores actual numbers not
                    // in _data but still sets IsEdited.
                    this[param, i] = value;
                }
            }
        }
        /// <summary>
        /// Check EMotioneXML file validation
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        /// <param name="controllerType">Check controller type,
        /// If no need to check controller type, controllerType variable's value is 0
        /// </param>
        /// <returns></returns>
        public McsFileFormatErrorCode CheckFileValidation(string filePath, string fileName, int controllerType)
        {
            int axis = 0;
            int productType = 0;
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }
            if (fileName == null)
            {
                fileName = "DefaultParameterData.xml";
            }
            FileInfo info = new FileInfo(Path.Combine(filePath, fileName));
            if (!info.Exists)
            {
                throw new Exception("Can not find " + info.FullName);
            }
            XElement root = XDocument.Load(Path.Combine(filePath, fileName)).Root;
            XAttribute axisAttribute = root.Attribute("axis");
            XAttribute controllerAttribute = root.Attribute("controller");
            XAttribute formatAttribute = root.Attribute("format");
            // Checks run in a fixed order and the first failure is returned: axis attribute, axis
            // count, presence of format and controller, then the controller value.
            if (axisAttribute == null || !int.TryParse(axisAttribute.Value, out axis))
            {
                Logger.WriteLog("DefaultParmeter.CheckFileValidation", "Axis no invalid " + axisAttribute?.Value,2);
                return McsFileFormatErrorCode.McsFileInvalidFormat;
            }
            if (Axis != axis)
            {
                Logger.WriteLog("DefaultParmeter.CheckFileValidation", string.Format("Axis mismatch [File:{0}|Expect:{1}]", axis, Axis), 2);
                return McsFileFormatErrorCode.McsFileAxisMismatch;
            }
            // A file written by the two-argument WriteParameters overload has neither attribute
            // and stops here as McsFileObsolete.
            if (formatAttribute == null || controllerAttribute == null)
            {
                Logger.WriteLog("DefaultParmeter.CheckFileValidation", "File " + info.FullName + " is old file format", 2);
                return McsFileFormatErrorCode.McsFileObsolete;
            }
            if (!int.TryParse(controllerAttribute.Value, out productType))
            {
                Logger.WriteLog("DefaultParmeter.CheckFileValidation", "Invalid controller type : " + productType.ToString(), 2);
                return McsFileFormatErrorCode.McsFileInvalidFormat;
            }
            // The file's controller type must equal controllerType exactly, unless
            // controllerType is 0, which skips this comparison.
            if (controllerType != 0 && productType != controllerType)
            {
                Logger.WriteLog("DefaultParmeter.CheckFileValidation", "Controller type mimatch [target:" + productType.ToString() + "|expect:" + controllerType.ToString() + "]", 2);
                return McsFileFormatErrorCode.McsFileControllerMismatch;
            }
            return McsFileFormatErrorCode.McsFileSuccess;
        }
        /// <summary>
        /// Encrypt and save the default parameter file
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        /// <param name="key">The secret key for the symmetric algorithm.</param>
        /// <param name="iv">The initialization vector for the symmetric algorithm.</param>
        public void WriteParameterToEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
                pathInfo.Create();
            XDocument document = new XDocument();
            XElement root = new XElement(xNamespace + "EMotionDefaultParameterData");
            // Builds the same string-form document as WriteParameters(filePath, fileName) and
            // leaves IsEdited unchanged.
            root.Add(new XAttribute("axis", Axis.ToString()));
            foreach (KeyValuePair<string, DefaultParameterInfo> input in _parameterDictionary.ToList())
            {
                XElement element = new XElement(xNamespace + "Parameter" + input.Key);
                XAttribute no = new XAttribute("no", input.Key);
                XAttribute actualNo = new XAttribute("actualNo", input.Value.ActualNumber);
                XElement nameElement = new XElement(xNamespace + "Name");
                nameElement.Value = input.Value.Name;
                element.Add(no);
                element.Add(actualNo);
                element.Add(nameElement);
                for (int i = 0; i < Axis; i++)
                {
                    XElement valueElement = new XElement(xNamespace + "Axis" + i.ToString());
                    valueElement.Value = this[input.Key, i];
                    element.Add(valueElement);
                }
                root.Add(element);
            }
            document.Add(root);
            // The key and IV must have sizes AES accepts, or the Aes setters throw before any file
            // is created.
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                // File.Create replaces an existing file of this name.
                using(FileStream fileStream = File.Create(Path.Combine(filePath, fileName)))
                {
                    using(CryptoStream cryptoStream = new CryptoStream(fileStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // The disposal order matters: the XmlWriter flushes first, then the
                        // CryptoStream writes its final padded block, then the file closes; the
                        // XML is written as UTF-16.
                        using (XmlWriter xw = XmlWriter.Create(cryptoStream, new XmlWriterSettings { Encoding = Encoding.Unicode }))
                            document.Save(xw);
                    }
                }
            }



        }

        /// <summary>
        /// Load and decrypt and read the default parameter file
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <param name="fileName">File name</param>
        /// <param name="key">The secret key for the symmetric algorithm.</param>
        /// <param name="iv">The initialization vector for the symmetric algorithm.</param>
        public void ReadParameterFromEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            int axis = 0;
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }

            FileInfo info = new FileInfo(Path.Combine(filePath, fileName));
            if (!info.Exists)
            {
                throw new Exception("Can not find " + info.FullName);
            }
            XDocument document;
            // Decryption needs the same key and IV used by WriteParameterToEncrXml; a wrong key or
            // corrupt padding throws while reading.
            using(Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                using(FileStream fileStream = File.OpenRead(Path.Combine(filePath, fileName)))
                {
                    using(CryptoStream cryptoStream = new CryptoStream(fileStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using(XmlReader xmlReader = XmlReader.Create(cryptoStream))
                        {
                            document = XDocument.Load(xmlReader);
                        }
                    }
                }
            }
            XElement defaultParameterList = document.Root;
            XAttribute axisAttribute = defaultParameterList.Attribute("axis");
            // Unlike ReadParametersFromXml, the "format" attribute is not examined; the content is
            // always read in the string form.
            if (!defaultParameterList.Name.LocalName.Equals("EMotionDefaultParameterData"))
            {
                throw new Exception("Invalid file format");
            }
            if (axisAttribute == null)
            {
                Logger.WriteLog("DefaultPrarameter.ReadParameterFromXml", Path.Combine(filePath, fileName) + " doesn't have axis", 3u);
                throw new Exception("Invalid file format");
            }
            if (!int.TryParse(axisAttribute.Value, out axis))
            {
                throw new Exception("Invalid axis : " + axisAttribute.Value);
            }
            if (axis != Axis)
            {
                Logger.WriteLog("Default parameter read xml", "Axis mismatch current/file " + axisAttribute.Value + "/" + Axis.ToString(), 2u);
            }

            // ReadParameters does not wrap this method, so the string indexer here follows the
            // caller's ApplyAll setting.
            foreach (XElement item in defaultParameterList.Descendants())
            {
                XAttribute noAttribute = item.Attribute("no");
                if (noAttribute != null && _parameterDictionary.ContainsKey(noAttribute.Value))
                {
                    for (int i = 0; i < Axis; i++)
                    {
                        XElement axisElement = item.Element(xNamespace + "Axis" + i.ToString());
                        if (axisElement == null)
                        {
                            Logger.WriteLog("DefaultParameter read xml file", "Axis" + i.ToString() + " is missing", 2u);
                        }
                        // As in the plain reader, a missing axis element is passed on as an empty
                        // string.
                        this[noAttribute.Value, i] = axisElement?.Value ?? string.Empty;
                    }
                }
            }
            
        }

        /// <summary>
        /// Read default parameters from ini style file.
        /// </summary>
        /// <param name="filePath">Ini file path</param>
        /// <param name="fileName">Ini file name</param>
        public void ReadParametersFromIni(string filePath, string fileName)
        {
            DirectoryInfo pathInfo = new DirectoryInfo(filePath);
            if (!pathInfo.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }
            FileInfo info = new FileInfo(Path.Combine(filePath, fileName));
            if (!info.Exists)
            {
                throw new Exception("Can not find " + info.FullName);
            }
            // Rebuilds each word from its bit fields: for every actual number and axis, the values
            // of all parameters sharing that number are shifted by their mask's shift and added
            // together.
            DefaultParameterIniConverter iniConverter = new DefaultParameterIniConverter();
            int data = 0;
            foreach (DefaultAxisData axisData in _data.Values)
            {
                // The query is lazy and runs again for each axis, which is harmless because the
                // dictionary is not changed inside the loop.
                var parameters = _parameterDictionary.Values.Where(e => e.ActualNumber == axisData.No);
                for (int i = 0; i < Axis; i++)
                {
                    data = 0;
                    // data starts at 0 for each axis, so bits not covered by any parameter come
                    // out as 0.
                    foreach (DefaultParameterInfo parameter in parameters)
                    {
                        var appName = iniConverter.GetIniAppName(parameter.Number);
                        string keyName = null;
                        if (appName==null)
                        {
                            // With no INI section for this parameter number the converter supplies
                            // the whole value; this replaces, not adds to, whatever was gathered
                            // so far for this axis.
                            data = iniConverter.GetOtherForamtData(axisData.No, i, filePath, fileName);

                        }
                        else
                        {
                            // Per-axis parameters use the key Axis0, Axis1 and so on; common
                            // parameters use the converter's single key for the section.
                            if (parameter.IsAxis)
                                keyName = "Axis" + i.ToString();
                            else
                                keyName = iniConverter.GetIniKey(appName);
                            if (keyName == null)
                            {
                                Logger.WriteLog("DefaultParameter read Ini file", "Failed to get key name of " + appName, 3u);
                                // A missing key ends this axis's parameter loop, but the partial
                                // sum is still stored below.
                                break;
                            }
                            int shift = iniConverter.GetShift(parameter.Mask);
                            StringBuilder strBuild = new StringBuilder(64);
                            // The default "0" is returned when the key is absent; the 64-character
                            // buffer bounds the text read.
                            int length = Ini.GetPrivateProfileString(appName,keyName , "0", strBuild, strBuild.Capacity, Path.Combine(filePath, fileName));
                            int val = 0;
                            if (length < 0)
                            {
                                Logger.WriteLog("DefaultParameter read Ini file", "Failed to get value [" + appName + "] " + keyName, 3u);
                                // A negative length throws only on axis 0; on later axes it is
                                // logged and that parameter adds nothing.
                                if (i == 0)
                                    throw new Exception("Failed to get " + parameter.Name);
                            }
                            else if (!int.TryParse(strBuild.ToString(), out val))
                            {
                                Logger.WriteLog("DefaultParameter read Ini file", "Failed to get value [" + appName + "] " + keyName, 3u);
                            }
                            else
                            {
                                // This section is stored inverted, so 0 becomes 1 and 1 becomes 0.
                                if (appName.Equals("G01/G00"))
                                    val = 1 - val;
                                // Example: values 3 with shift 0 and 2 with shift 4 give 3 + (2 <<
                                // 4) = 35; this relies on the fields not overlapping.
                                data += (val << shift);
                            }
                        }
                    }
                    // Stored straight into the holder, bypassing the indexers, so IsEdited is not
                    // changed by an INI load.
                    axisData[i] = data;
                    // Common parameters fill only index 0 and stop after the first axis.
                    if (!axisData.IsAxis)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Write default parameters to controller.
        /// If there is no writable parameter, No writing.
        /// </summary>
        /// <param name="device">Controller</param>
        /// <returns></returns>
        public int WriteParameters(McsCommunicator device)
        {
            List<KeyValuePair<int, DefaultAxisData>> list = _data.ToList();
            int result = 0;
            int errorCode = 0;
            // When not connected nothing is written and 0 is returned.
            if (device.Connection == McsComStatus.CONNECTED)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Per-axis words go out as one Axis-long array; CopyTo throws if AxisData is
                    // longer than Axis.
                    if (list[i].Value.IsAxis)
                    {
                        int[] values = new int[Axis];
                        list[i].Value.AxisData.CopyTo(values, 0);
                        errorCode = device.WriteParameters((uint)list[i].Key, values);
                        if (errorCode != 0)
                        {
                            result = errorCode;
                            Logger.WriteLog("Default parameter write to controller", $"write P{list[i].Key} to controller errocode {errorCode}", 2u);
                        }
                        continue;
                    }
                    // Common parameters are written as the single value at index 0.
                    errorCode = device.WriteParameter((uint)list[i].Key, 0, list[i].Value.AxisData[0]);
                    if (errorCode != 0)
                    {
                        result = errorCode;
                        Logger.WriteLog("Default parameter write to controller", $"write P{list[i].Key} to controller errocode {errorCode}", 2u);
                    }
                }
            }
            // Errors do not stop the loop; the last nonzero code is returned, so errors -3 then -5
            // give -5.
            return result;
        }

        /// <summary>
        /// Read default parameters from controller.
        /// If there is no readability parameter, No reading.
        /// </summary>
        /// <param name="device">Controller</param>
        /// <returns></returns>
        public int ReadParameters(McsCommunicator device)
        {
            List<KeyValuePair<int, DefaultAxisData>> list = _data.ToList();
            int result = 0;
            int errorCode = 0;
            if (device.Connection == McsComStatus.CONNECTED)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    int[] values = new int[Axis];
                    // Each actual number is read with values[0] as the out argument, as in
                    // ReadParameter.
                    errorCode = device.ReadParameters((uint)list[i].Key, out values[0]);
                    if (errorCode == 0)
                    {
                        if (list[i].Value.IsAxis)
                        {
                            values.CopyTo(list[i].Value.AxisData, 0);
                        }
                        else
                        {
                            // For common parameters only the first value is kept.
                            list[i].Value[0] = values[0];
                        }
                    }
                    else
                    {
                        result = errorCode;
                        Logger.WriteLog("Default parameter read from controller", $"write P{list[i].Key} from controller errocode {errorCode}", 2u);
                    }
                }
            }
            // Like the write, this returns 0 when disconnected and otherwise the last error code;
            // IsEdited is not changed.
            return result;
        }
        /// <summary>
        /// Check whether target parameter is axis type
        /// </summary>
        /// <param name="paramNo">Parameter number</param>
        /// <returns>if axis type return true</returns>
        public bool IsAxis(string paramNo)
        {
            // Unknown numbers report false, the same answer as a common parameter.
            if (_parameterDictionary.ContainsKey(paramNo))
            {
                return _parameterDictionary[paramNo].IsAxis;
            }
            return false;
        }

        /// <summary>
        /// Get the parameter information list
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DefaultParameterInfo> GetParameterformats()
        {
            // Lazy iterator over the live dictionary; changing the list, for example by
            // ReadParameterInfo, while a caller is still enumerating makes the next step throw
            // InvalidOperationException.
            foreach (KeyValuePair<string, DefaultParameterInfo> item in _parameterDictionary)
            {
                yield return item.Value;
            }
        }

        #endregion
    }
}
