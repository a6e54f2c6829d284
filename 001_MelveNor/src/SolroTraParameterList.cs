/*
 * Loads the layout of a controller's extended parameters from an XML info file, holds their
 * integer values in a parameter-by-axis table, and moves those values between files (plain XML,
 * .par INI files, AES-encrypted XML) and a connected McsCommunicator. ReadParameterInfo has to run
 * first: it sets Axis, StartAddress and Count, replaces Formats and Values with new objects, and
 * fills Formats from the info file. Until then Values is null, and the value readers and writers
 * use it. The value table addresses rows by absolute parameter number, so only numbers from
 * StartAddress to StartAddress + Count - 1 are stored; other numbers are logged and dropped.
 * ExtendedParameterInfo and its combo subclass read and write one decimal digit field inside a
 * stored integer, with Pow as the digit offset and Len as the width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace MelveNor
{
    /// <summary>
    /// PrinoRex500 control software extended parameter
    /// </summary>
    public class ExtendedParameterList
    {
        /// <summary>
        /// 확장 파라미터 값들의 리스트 입니다.
        /// </summary>
        public ExtendedParameterValues Values { get; protected set; } = null;

        /// <summary>
        /// 확장 파라미터 형식입니다. 간접적으로 변경 할 수 없게 public set을 두지 않습니다.
        /// 대신 ReadParameterInfo에서 값을 읽어옵니다.
        /// </summary>
        public ExtendedParameterFormats Formats { get; protected set; } = null;

        /// <summary>
        /// ReadParameterInfo maps an entry's type attribute to Axis, Sub or Main. Main and Axis
        /// pick which ExtendedParameterFormats table stores the entry, and Sub hangs the entry on
        /// an axis entry's ParamItems.
        /// </summary>
        public enum ExtendedParameterType
        {
            /// <summary>
            /// 축별 확장 파라미터
            /// </summary>
            Common = 0,
            /// <summary>
            /// 공통(Main) 확장 파라미터 bit format 
            /// </summary>
            Main = 1,
            /// <summary>
            /// 축별(Axis) 확장 파라미터 bit format
            /// </summary>
            Axis = 2,
            /// <summary>
            /// Sub format 확장 파라미터 인자
            /// </summary>
            Sub = 3
        }

        /// <summary>
        /// 확장 파라미터 리스트의 시작 주소
        /// </summary>
        public int StartAddress { get; private set; } = 800;

        /// <summary>
        /// 확장 파라미터 리스트의 갯수 
        /// </summary>
        public int Count { get; private set; } = 100;

        /// <summary>
        /// 확장 파라미터리스트의 축 갯수
        /// </summary>
        public int Axis { get; private set; } = 16;

        /// <summary>
        /// 확장파라미터 정보파일을 읽어옵니다.
        /// </summary>
        /// <param name="filePath">파일 위치</param>
        /// <param name="fileName">파일 이름</param>
        /// <returns>Max, Min, len 정보가 빠진 마지막 파라미터 번호, 없으면 0</returns>
        /// <exception cref="Exception">디렉터리, 파일 또는 축 정보가 없거나 잘못된 경우</exception>
        public int ReadParameterInfo(string filePath, string fileName)
        {
            // Both checks run before any parsing, so a missing directory or file throws without
            // touching Axis, Formats or Values.
            DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(filePath);
            System.IO.FileInfo fileInfo = new FileInfo(Path.Combine(filePath, fileName));

            int returnValue = 0;


            if (!directoryInfo.Exists)
            {
                throw new Exception("Can not find directory " + filePath);
            }

            if (!fileInfo.Exists)
            {
                throw new Exception("Can not find file " + Path.Combine(filePath, fileName));
            }


            // The axis, start and count attributes are read from the root element, while the
            // parameter definitions come from the root's first child element.
            XElement root = XDocument.Load(Path.Combine(filePath, fileName)).Root;

            XAttribute axisAttr = root.Attribute("axis");
            XAttribute startAttr = root.Attribute("start");
            XAttribute countAttr = root.Attribute("count");

            // The start and count locals are overwritten by TryParse even on failure, but the
            // properties are assigned only on a successful parse, so a missing or bad attribute
            // leaves StartAddress and Count at their current values (800 and 100 unless changed
            // earlier).
            int axis = 0;
            int start = 800;
            int count = 100;

            //축 정보는 필수 입니다.
            if (axisAttr == null)
            {
                throw new Exception("Can not find axis");
            }

            // Axis is the one required attribute: a missing or non-integer value throws, and
            // nothing has been changed yet at that point.
            if(!int.TryParse(axisAttr.Value, out axis))
            {
                throw new Exception("Invalid Axis" + axisAttr.Value);
            }

            if(startAttr == null)
            {
                Logger.WriteLog("Extended Parameter List read info file", "can not find start address", (uint)Logger.LogLevel.WARN);
            }
            else if(!int.TryParse(startAttr.Value, out start))
            {
                Logger.WriteLog("Extended Parameter List read info file", "invalid address " + startAttr.Value, (uint)Logger.LogLevel.WARN);
            }
            else
            {
                this.StartAddress = start;
            }

            if(countAttr == null)
            {
                Logger.WriteLog("Extended Parameter List read info file", "can not find parameter count", (uint)Logger.LogLevel.WARN);
            }
            else if(!int.TryParse(countAttr.Value, out count))
            {
                Logger.WriteLog("Extended Parameter List read info file", "invalid parameter count " + countAttr.Value, (uint)Logger.LogLevel.WARN);
            }
            else
            {
                this.Count = count;
            }

            // Formats and Values are built fresh here, so formats and values loaded before this
            // call are discarded; the table is sized Count rows by Axis columns and starts at all
            // zeros.
            Axis = axis;
            Formats = new ExtendedParameterFormats();
            Values = new ExtendedParameterValues(this.Axis, this.Count, this.StartAddress);

            //축, 시작주소, 파라미터 숫자 개수를 설정했으니, 이제 파라미터 정보를 읽는다.
            XElement formatRoot = root.Elements().First();
            foreach (var param in formatRoot.Elements())
            {

                int no = 0;
                int axisNo = 0;
                int min = 0;
                int max = 0;
                int pow = 0;
                int len = 0;
                ExtendedParameterType type = ExtendedParameterType.Axis;
                // This default object is replaced below once the entry has a valid number, so its
                // fields are never read for skipped entries.
                ExtendedParameterInfo info = new ExtendedParameterInfo();

                XAttribute noAttribute = param.Attribute("no");
                XAttribute axisNoAttribute = param.Attribute("axisNo");
                XAttribute powAttribute = param.Attribute("pow");
                XAttribute typeAttribute = param.Attribute("type");
                XAttribute lenAttribute = param.Attribute("len");


                // Child elements are looked up in xNamespace, while attributes are read without a
                // namespace, so the info file's Name, Max, Min and Items elements must carry that
                // namespace to be found.
                XElement nameElement = param.Element(xNamespace + "Name");
                XElement maxElement = param.Element(xNamespace + "Max");
                XElement minElement = param.Element(xNamespace + "Min");
                XElement itemElement = param.Element(xNamespace + "Items");

                //번호는 100%필수 입니다.
                if (noAttribute != null && int.TryParse(noAttribute.Value, out no))
                {

                    //아이템 엘리먼트가 존재한다면 콤보박스 정보 파라미터 입니다.
                    if (itemElement != null)
                    {
                        // An Items child makes the entry a combo entry, which is the only kind
                        // whose item list is filled further down. Entries without a parseable no
                        // attribute are skipped with no log.
                        info = new ExtendedParameterComboInfo();
                    }
                    else
                    {
                        info = new ExtendedParameterInfo();
                    }


                    // Entries whose axisNo is missing or not an integer are skipped with no log;
                    // entries with no type attribute are skipped with a warning.
                    if (axisNoAttribute != null && int.TryParse(axisNoAttribute.Value, out axisNo))
                    {
                            //pow의 존재 여부는 불검사 합니다. 필수는 아닙니다.
                        if (typeAttribute != null)
                        {
                            // Matching is by case-sensitive substring, checked in order: any type
                            // text containing "axis" is Axis, otherwise text containing "sub" is
                            // Sub, and anything else, including "main", is Main.
                            if (typeAttribute.Value.Contains("axis"))
                            {
                                type = ExtendedParameterType.Axis;
                            }
                            else if (typeAttribute.Value.Contains("sub"))
                            {
                                type = ExtendedParameterType.Sub;
                            }
                            else
                            {
                                type = ExtendedParameterType.Main;
                            }

                            // Pow is optional; when it is missing or invalid it stays or becomes
                            // 0, so the field starts at the lowest digit.
                            if (powAttribute == null)
                            {
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " does not have pow", (uint)Logger.LogLevel.WARN);

                            }
                            else if (!int.TryParse(powAttribute.Value, out pow))
                            {
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " invalid pow", (uint)Logger.LogLevel.WARN);

                            }

                            // A missing Max falls back to 99999999 and records this entry's number
                            // as the return value; an invalid Max gets the same fallback but does
                            // not touch the return value.
                            if (maxElement == null)
                            {
                                max = 99999999;
                                returnValue = no;
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " does not have max", (uint)Logger.LogLevel.WARN);
                            }
                            else if (!int.TryParse(maxElement.Value, out max))
                            {
                                max = 99999999;
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " invalid max", (uint)Logger.LogLevel.WARN);
                            }

                            // Min follows the same rule as Max, with -99999999 as the fallback and
                            // the return value set only when the element is missing.
                            if (minElement == null)
                            {
                                min = -99999999;
                                returnValue = no;
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " does not have min", (uint)Logger.LogLevel.WARN);
                            }
                            else if (!int.TryParse(minElement.Value, out min))
                            {
                                min = -99999999;
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " invalid min", (uint)Logger.LogLevel.WARN);

                            }

                            // Len falls back to 8 digits. Because returnValue is overwritten entry
                            // by entry in document order, the method returns the last entry with a
                            // missing Max, Min or len; for example, P805 lacking len followed by a
                            // complete P810 returns 805.
                            if (lenAttribute == null)
                            {
                                len = 8;
                                returnValue = no;
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " does not have len", (uint)Logger.LogLevel.WARN);
                            }
                            else if (!int.TryParse(lenAttribute.Value, out len))
                            {
                                len = 8;
                                Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " invalid len", (uint)Logger.LogLevel.WARN);
                            }

                            
                            // Name falls back to an empty string when the Name element is absent.
                            info.ActualNumber = no;
                            info.Type = type;
                            info.Pow = pow;
                            info.Name = nameElement?.Value ?? String.Empty;
                            info.Max = max;
                            info.Min = min;
                            info.Axis = axisNo;
                            info.Len = len;

                            if(itemElement != null)
                            {
                                ExtendedParameterComboInfo comboInfo = info as ExtendedParameterComboInfo;
                                // Descendants walks every nested element under Items, not only
                                // direct children. Each item's no attribute is parsed as
                                // hexadecimal, so "1A" becomes 26, and items whose no is missing
                                // or not hex are skipped. The list keeps file order.
                                foreach(var item in itemElement.Descendants())
                                {
                                    XAttribute itemNoAttr = item.Attribute("no");
                                    int itemNo = 0;
                                    if(itemNoAttr != null && int.TryParse(itemNoAttr.Value, System.Globalization.NumberStyles.HexNumber, null, out itemNo))
                                    {
                                        comboInfo.Items.Add((item.Value, itemNo));
                                    }
                                }
                            }
                            // Dispatch is by the parsed type. A second Main entry with the same
                            // number throws ArgumentException from the dictionary's Add, while a
                            // duplicate Axis entry is logged and the first one kept.
                            switch (info.Type)
                            {
                                case ExtendedParameterType.Main:
                                    this.Formats.AddParameterInfo(info);
                                    break;
                                case ExtendedParameterType.Axis:
                                        this.Formats.AddAxisParameter(info, axisNo);
                                    break;
                                case ExtendedParameterType.Sub:
                                    // A sub entry attaches to the stored entry's ParamItems only
                                    // when the Axis entry with the same number and axisNo was read
                                    // earlier in the file. Otherwise it goes into a container
                                    // built here as an Axis type with the wide default range.
                                    ExtendedParameterInfo targetInfo = null;
                                    if (Formats[info.ActualNumber, axisNo] == null)
                                    {
                                        targetInfo = new ExtendedParameterInfo();
                                        targetInfo.ActualNumber = info.ActualNumber;
                                        targetInfo.Max = 99999999;
                                        targetInfo.Min = -99999999;
                                        targetInfo.Pow = 0;
                                        targetInfo.Type = ExtendedParameterType.Axis;
                                    }
                                    else
                                    {
                                        targetInfo = Formats[info.ActualNumber, axisNo];
                                    }

                                    if (targetInfo.ParamItems == null)
                                    {
                                        targetInfo.ParamItems = new List<ExtendedParameterInfo>();
                                    }
                                    targetInfo.ParamItems.Add(info);
                                    break;
                                default:
                                    break;

                            }//end of switch
                        }
                        else
                        {
                            Logger.WriteLog("ExtendedParameterList read parameter info", "P" + noAttribute.Value + " have not type", (uint)Logger.LogLevel.WARN);
                        }
                    }
                        
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Writes every value in the table as plain XML. Passing a null filePath or fileName
        /// selects the default file name ExtendedParameterData.xml, and only that case clears
        /// IsEdited afterwards.
        /// </summary>
        public void WriteParameters(string filePath, string fileName = null)
        {
            bool isData = false;

            if(filePath == null || fileName == null)
            {
                fileName = "ExtendedParameterData.xml";
                isData = true;
            }

            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(filePath);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }

            System.Xml.Linq.XDocument doc = new XDocument();
            XElement root = new XElement(xNamespace + "SolroTraParameterData");
            root.Add(new XAttribute("axis", this.Axis.ToString()));

            // Each parameter becomes an element named Parameter plus its number, holding a no
            // attribute and Axis0 to Axis(n-1) children. For example, with StartAddress 800 and
            // Count 100, Parameter800 through Parameter899 are written; the ?? "0" covers the
            // indexer's null return for out-of-range access.
            for(int i = 0; i < Values.Count; i++)
            {
                int paramNo = i + Values.StartAddress;
                XElement paramElement = new XElement(xNamespace + "Parameter" + paramNo.ToString());
                XAttribute noAttribute = new XAttribute("no", paramNo.ToString());
                paramElement.Add(noAttribute);

                for (int j = 0; j < Axis; j++)
                {
                    XElement axisElement = new XElement(xNamespace + "Axis" + j.ToString());
                    axisElement.Value = (Values[paramNo, j])?.ToString() ?? "0";
                    paramElement.Add(axisElement);
                }

                root.Add(paramElement);



            }

            doc.Add(root);
            // Save replaces any existing file at that path.
            doc.Save(Path.Combine(filePath, fileName));

            if (isData)
            {
                Values.IsEdited = false;
            }

            
        }

        /// <summary>
        /// Chooses the reader by extension with a case-sensitive ordinal compare, so ".xml" goes to
        /// the XML reader, ".par" to the INI reader, and any other text, including ".XML", throws.
        /// IsEdited is cleared only when the default file name was used.
        /// </summary>
        public void ReadParameters(string filePath, string fileName = null)
        {
            bool isData = false;
            string fileExtention = string.Empty;
            if(fileName == null)
            {
                fileName = "ExtendedParameterData.xml";
                isData = true;
            }

            fileExtention = Path.GetExtension(fileName);

            if (fileExtention.Equals(".xml"))
            {
                ReadParameterFromXml(filePath, fileName);
            }
            else if (fileExtention.Equals(".par"))
            {
                ReadParameterFromIni(filePath, fileName);
            }
            else
            {
                throw new Exception(fileExtention + " is not supported");
            }

            if (isData)
            {
                Values.IsEdited = false;
            }

            
        }

        /// <summary>
        /// Reads every cell from section External&lt;p&gt;, key Axis&lt;a&gt;, for p from
        /// StartAddress up to StartAddress + Count - 1 and each axis. A zero return is logged as
        /// not found and an unparseable value is logged, but both cases still store a value: a
        /// failed parse leaves 0. Each store goes through the indexer, so IsEdited ends up true.
        /// </summary>
        public void ReadParameterFromIni(string filePath, string fileName)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(Path.Combine(filePath, fileName));
            string defaultValue = "0";
            int value = 0;
            int lastParam = this.StartAddress + this.Count;
            StringBuilder stringBuilder = new StringBuilder(32);

            if (!fileInfo.Exists)
            {
                throw new Exception(Path.Combine(filePath, fileName) + " does not exist");
            }

            for(int p = this.StartAddress; p< lastParam; p++)
            {
                string sectionName = "External" + p.ToString();

                for(int a= 0; a<this.Axis; a++)
                {
                    string entryName = "Axis" + a.ToString();

                    if (Ini.GetPrivateProfileString(sectionName, entryName, defaultValue, stringBuilder, stringBuilder.Capacity, fileInfo.FullName) == 0)
                    {
                        Logger.WriteLog("Extended parameter read ini file", "Can not find [" + sectionName + "] : " + entryName, (uint)Logger.LogLevel.ERROR);

                    }
                    if (int.TryParse(stringBuilder.ToString(), out value) == false)
                    {
                        Logger.WriteLog("Extended parameter read ini file", "Invalid value [" + sectionName + "]." + entryName + " : " + stringBuilder.ToString(), (uint)Logger.LogLevel.ERROR);

                    }

                    Values[p, a] = value;
                }
            }
        }

        /// <summary>
        /// The axis attribute must exist and parse, or the method throws. A mismatch with this.Axis
        /// only logs, and the loop still reads this.Axis columns, so AxisN elements absent from the
        /// file are stored as 0.
        /// </summary>
        public void ReadParameterFromXml(string filePath, string fileName)
        {
            int axis = 0;
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(filePath);

            if (!directoryInfo.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(Path.Combine(filePath, fileName));

            if (!fileInfo.Exists)
            {
                throw new Exception("Can not find " + fileInfo.FullName);
            }

            XElement root = XDocument.Load(Path.Combine(filePath, fileName)).Root;

            XAttribute axisAttrubute = root.Attribute("axis");

            // Only the root's local name is checked, so a root in any namespace passes this test.
            if (!root.Name.LocalName.Equals("SolroTraParameterData"))
            {
                throw new Exception("Invalid file format");
            }

            if (!int.TryParse(axisAttrubute.Value, out axis))
            {
                throw new Exception("Invalid axis : " + axisAttrubute.Value);
            }
            

            if (axis != this.Axis)
            {
                Logger.WriteLog("Extended parameter read xml", "Axis mismatch current/file " + axisAttrubute.Value + "/" + this.Axis.ToString(), (uint)Logger.LogLevel.WARN);
            }

            // Element names are not checked; every child of the root must carry a no attribute.
            // Numbers outside the loaded range are logged and dropped by the table's setter.
            foreach(var element in root.Elements())
            {
                XAttribute noAttribute = element.Attribute("no");
                int paramNo = 0;

                if (!int.TryParse(noAttribute.Value, out paramNo))
                {
                    Logger.WriteLog("Extended parameter read xml", "Invalid parameter number : " + noAttribute.Value, (uint)Logger.LogLevel.WARN);
                }
                else
                {
                    for(int a = 0; a<this.Axis; a++)
                    {
                        XElement value = element.Element(xNamespace + "Axis" + a.ToString());
                        int paramValue = 0;

                        if(value == null)
                        {
                            Logger.WriteLog("Extended Parameter read xml file", "Axis" + a.ToString() + " is missing", (uint)Logger.LogLevel.WARN);
                        }
                        // TryParse of a null string returns false, so a missing AxisN element is
                        // logged twice and then stored as 0.
                        if(!int.TryParse(value?.Value, out paramValue))
                        {
                            Logger.WriteLog("Extended Parameter read xml file", "Axis" + a.ToString() + " : " + value?.Value, (uint)Logger.LogLevel.WARN);
                        }

                        Values[paramNo, a] = paramValue;

                    }
                }
            }
        }

        /// <summary>
        /// Sends each parameter's row to the controller in address order. When the device is not
        /// connected, nothing is sent and 0 is returned. Failures are logged and the loop goes on,
        /// so the result is the last nonzero code: P803 failing with 5 and P850 with 7 returns 7.
        /// </summary>
        public int WriteParameters(McsCommunicator device)
        {
            int returnValue = 0;
            int returnValueAll = 0;

            if(device.Connection == McsComStatus.CONNECTED)
            {
                int count = StartAddress + Count;
                for(int i = StartAddress; i < count; i++)
                {
                    int[] values = new int[Axis];
                    Values.CopyParameter(i, values);

                    returnValue = device.WriteParameters((uint)i, values);

                    if(returnValue != 0)
                    {
                        returnValueAll = returnValue;
                        Logger.WriteLog("Extended parameter write to controller", "write P" + i.ToString() +  " to controller errocode " + returnValue.ToString(), (uint)Logger.LogLevel.WARN);
                    }
                }
            }

            return returnValueAll;
        }

        /// <summary>
        /// Returns 0 without reading when the device is not connected. For each address, values[0]
        /// is passed by out reference, and on success the whole array of Axis entries is copied
        /// into the table with EditParameter, which sets IsEdited. The result is the last nonzero
        /// code, as in the write loop.
        /// </summary>
        public int ReadParameters(McsCommunicator device)
        {
            int returnValue = 0;
            int returnValueAll = 0;

            if (device.Connection == McsComStatus.CONNECTED)
            {
                int count = StartAddress + Count;
                for (int i = StartAddress; i < count; i++)
                {
                    int[] values = new int[Axis];

                    returnValue = device.ReadParameters((uint)i, out values[0]);

                    if (returnValue != 0)
                    {
                        returnValueAll = returnValue;
                        Logger.WriteLog("Extended parameter read from controller", "write P" + i.ToString() + " to controller errocode " + returnValue.ToString(), (uint)Logger.LogLevel.WARN);
                    }
                    else
                    {
                        Values.EditParameter(i, values);
                    }
                }
            }

            return returnValueAll;
        }

        /// <summary>
        /// Single-parameter version of the controller read: it returns -2 without logging when the
        /// device is not connected, and otherwise returns the device's code, updating the table
        /// only on 0.
        /// </summary>
        public int ReadParameter(int paramNo, McsCommunicator device)
        {
            int returnValue = 0;
            if(device.Connection == McsComStatus.CONNECTED)
            {

                int[] values = new int[Axis];

                returnValue = device.ReadParameters((uint)paramNo, out values[0]);

                if (returnValue != 0)
                {
                    Logger.WriteLog("Extended parameter read from controller", "write P" + paramNo.ToString() + " to controller errocode " + returnValue.ToString(), (uint)Logger.LogLevel.WARN);
                }
                else
                {
                    Values.EditParameter(paramNo, values);
                }

            }
            else
            {
                returnValue = -2;
            }

            return returnValue;
        }

        /// <summary>
        /// Single-parameter version of the controller write: it returns -2 and logs when the device
        /// is not connected. The row copy is skipped with a warning if paramNo is outside the
        /// table, and in that case the zero-filled array is sent.
        /// </summary>
        public int WriteParameter(int paramNo, McsCommunicator device)
        {
            int returnValue = 0;
            if(device.Connection == McsComStatus.CONNECTED)
            {
                int[] values = new int[Axis];
                Values.CopyParameter(paramNo, values);

                returnValue = device.WriteParameters((uint)paramNo, values);

                if (returnValue != 0)
                {
                    Logger.WriteLog("Extended parameter write to controller", "write P" + paramNo.ToString() + " to controller errocode " + returnValue.ToString(), (uint)Logger.LogLevel.WARN);
                }
            }
            else
            {
                returnValue = -2;
                Logger.WriteLog("Extended parameter write to controller", "write P" + paramNo.ToString() + " to controller errocode " + returnValue.ToString(), (uint)Logger.LogLevel.WARN);
            }

            return returnValue;
        }

        /// <summary>
        /// Same parsing rules as ReadParameterFromXml, but the file is first decrypted with AES,
        /// which in .NET defaults to CBC mode with PKCS7 padding. The key and IV must be the pair
        /// used by WriteParameterToEncrXml. A wrong key or IV throws from the crypto stream or the
        /// XML parser before any value is stored. This method does not clear IsEdited.
        /// </summary>
        public void ReadParameterFromEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            int axis = 0;
            string clsName = "ExtendedParameterList";
            string funcName = "ReadParameterFromEncrXml";

            DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(filePath);

            if (!directoryInfo.Exists)
            {
                throw new Exception("Path " + filePath + " does not exist");
            }

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(Path.Combine(filePath, fileName));

            if (!fileInfo.Exists)
            {
                throw new Exception("Can not find " + fileInfo.FullName);
            }

            XDocument doc;
            using (Aes aesAlg = Aes.Create())
            {
                // The Aes setters throw CryptographicException unless the key is 16, 24 or 32
                // bytes and the IV is 16 bytes.
                aesAlg.Key = key;
                aesAlg.IV = iv;

                using (FileStream fileStream = File.OpenRead(Path.Combine(filePath, fileName)))
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (XmlReader writer = XmlReader.Create(cryptoStream))
                {
                    // Load the encrypted XML file into an XDocument
                    doc = XDocument.Load(writer);
                }
            }

            XElement root = doc.Root;

            XAttribute axisAttrubute = root.Attribute("axis");

            if (!root.Name.LocalName.Equals("SolroTraParameterData"))
            {
                throw new Exception("Invalid file format");
            }

            if (!int.TryParse(axisAttrubute.Value, out axis))
            {
                throw new Exception("Invalid axis : " + axisAttrubute.Value);
            }


            if (axis != this.Axis)
            {
                Logger.WriteLog(clsName + "." + funcName, "Axis mismatch current/file " + axisAttrubute.Value + "/" + this.Axis.ToString(), (uint)Logger.LogLevel.WARN);
            }

            foreach (var element in root.Elements())
            {
                XAttribute noAttribute = element.Attribute("no");
                int paramNo = 0;

                if (!int.TryParse(noAttribute.Value, out paramNo))
                {
                    Logger.WriteLog(clsName + "." + funcName, "Invalid parameter number : " + noAttribute.Value, (uint)Logger.LogLevel.WARN);
                }
                else
                {
                    for (int a = 0; a < this.Axis; a++)
                    {
                        XElement value = element.Element(xNamespace + "Axis" + a.ToString());
                        int paramValue = 0;

                        if (value == null)
                        {
                            Logger.WriteLog(clsName + "." + funcName, "Axis" + a.ToString() + " is missing", (uint)Logger.LogLevel.WARN);
                        }
                        if (!int.TryParse(value?.Value, out paramValue))
                        {
                            Logger.WriteLog(clsName + "." + funcName, "Axis" + a.ToString() + " : " + value?.Value, (uint)Logger.LogLevel.WARN);
                        }

                        Values[paramNo, a] = paramValue;

                    }
                }
            }
        }
        /// <summary>
        /// Builds the same document as the plain WriteParameters, then saves it through an AES
        /// encrypting stream, so the file on disk holds only ciphertext. File.Create overwrites an
        /// existing file. Unlike the default-file write, this does not clear IsEdited.
        /// </summary>
        public void WriteParameterToEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(filePath);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }

            System.Xml.Linq.XDocument clearDoc = new XDocument();
            XElement root = new XElement(xNamespace + "SolroTraParameterData");
            root.Add(new XAttribute("axis", this.Axis.ToString()));

            for (int i = 0; i < Values.Count; i++)
            {
                int paramNo = i + Values.StartAddress;
                XElement paramElement = new XElement(xNamespace + "Parameter" + paramNo.ToString());
                XAttribute noAttribute = new XAttribute("no", paramNo.ToString());
                paramElement.Add(noAttribute);

                for (int j = 0; j < Axis; j++)
                {
                    XElement axisElement = new XElement(xNamespace + "Axis" + j.ToString());
                    axisElement.Value = (Values[paramNo, j])?.ToString() ?? "0";
                    paramElement.Add(axisElement);
                }

                root.Add(paramElement);
            }

            clearDoc.Add(root);
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                // Disposing the CryptoStream at the end of the using block writes the final padded
                // block; the file would be cut short without it.
                using (FileStream fileStream = File.Create(Path.Combine(filePath, fileName)))
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // XDocument을 직접 스트림에 저장
                    clearDoc.Save(cryptoStream);
                }
            }
        }
        #region private member variable
        /// <summary>
        /// Every element name written or looked up in this class is built in this namespace, while
        /// attribute names carry none.
        /// </summary>
        private System.Xml.Linq.XNamespace xNamespace = "http://www.obnora.example/";
        #endregion
    }

    /// <summary>
    /// 확장 파라미터 형식에 대한 내용을 가지고 있습니다.
    /// 파라미터 목적
    /// </summary>
    public class ExtendedParameterFormats
    {
        // 인덱스로 바로 접근 가능하게 변경합니다.
        private Dictionary<int, ExtendedParameterInfo> _parameterInfo = new Dictionary<int, ExtendedParameterInfo>();
        // 통합 인덱스를 위해 기존 int, int 를 대신하여 tuple을 사용합니다.
        private Dictionary<(int ParamIndex, int AxisIndex), ExtendedParameterInfo> _paramAxisInfo = new Dictionary<(int,int), ExtendedParameterInfo>();

        /// <summary>
        /// Returns the Main-type entry stored under this parameter number, or null when there is
        /// none.
        /// </summary>
        public ExtendedParameterInfo this[int index]
        {
            get
            {
                if (_parameterInfo.ContainsKey(index))
                {
                    return _parameterInfo[index];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Axis 타입 파라미터 전용 인덱서 입니다. 
        /// </summary>
        public ExtendedParameterInfo this[int paramIndex, int axisIndex]
        {
            // Axis-type entries are keyed by parameter number and axis together, and null means no
            // entry for that pair.
            get
            {
                if (this._paramAxisInfo.ContainsKey((paramIndex, axisIndex)))
                {
                    return _paramAxisInfo[(paramIndex, axisIndex)];
                }
                else
                {
                    return null;
                }
            }
            // The setter inserts a new pair or replaces the stored entry, unlike AddAxisParameter,
            // which keeps the first entry.
            set
            {
                if (_paramAxisInfo.ContainsKey((paramIndex, axisIndex)))
                {
                    _paramAxisInfo[(paramIndex, axisIndex)] = value;
                }
                else
                {
                    _paramAxisInfo.Add((paramIndex, axisIndex), value);
                }
            }
        }

        /// <summary>
        /// 전체 파라미터에 해당되는 범위의 파라미터를 추가합니다.
        /// </summary>
        /// <param name="paramInfo"></param>
        public void AddParameterInfo(ExtendedParameterInfo paramInfo)
        {
            // Dictionary.Add throws ArgumentException when this ActualNumber is already present.
            this._parameterInfo.Add(paramInfo.ActualNumber, paramInfo);
        }

        /// <summary>
        /// 축별 파라미터 타입에 해당되는 범위의 파라미터를 추가합니다. 이미 있으면 로그만 남깁니다.
        /// </summary>
        /// <param name="paramInfo">파라미터 속성 정보</param>
        /// <param name="axisNo">축 번호</param>
        public void AddAxisParameter(ExtendedParameterInfo paramInfo, int axisNo)
        {
            // The first entry for a (number, axis) pair wins, and later duplicates are only
            // logged.
            if(!this._paramAxisInfo.ContainsKey((paramInfo.ActualNumber, axisNo)))
            {
                _paramAxisInfo.Add((paramInfo.ActualNumber, axisNo), paramInfo);
            }
            else
            {
                Logger.WriteLog("Extended Parameter add axisParmaeter", "P" + paramInfo.ActualNumber.ToString() + " Axis" + axisNo.ToString() + " is duplicated", (uint)Logger.LogLevel.WARN);
            }
        }
    }

    /// <summary>
    /// 확장 파라미터의 값들을 가지고 있습니다.
    /// </summary>
    public class ExtendedParameterValues
    {
        /// <summary>
        /// Rows are addressed by absolute parameter number minus StartAddress, so changing this
        /// after loading shifts which row every number maps to.
        /// </summary>
        public int StartAddress { get; set; } = 800;
        public int Count
        {
            get
            {
                return _count;
            }
        }

        /// <summary>
        /// Set by the indexer setter and EditParameter, and cleared by the file read and write
        /// paths that use the default file name.
        /// </summary>
        public bool IsEdited { get; set; } = false;

        private int _axis = 16;
        private int _count;
        /// <summary>
        /// Jagged array of Count rows, each holding one int per axis, all zero at construction.
        /// </summary>
        private int[][] _data;



        /// <summary>
        /// A negative parameterCount makes the array allocation throw OverflowException; zero gives
        /// an empty table where every access is out of range.
        /// </summary>
        public ExtendedParameterValues(int axis, int parameterCount, int startAddr)
        {
            this._count = parameterCount;
            this.StartAddress = startAddr;
            this._axis = axis;

            this._data = new int[parameterCount][];
            for (int p = 0; p < parameterCount; p++)
            {
                this._data[p] = new int[_axis];
            }
        }

        public int? this[int parameterIndex, int axisIndex]
        {
            get
            {

                // The absolute number is turned into a row offset: with StartAddress 800, number
                // 805 maps to row 5, while 900 with Count 100 maps to row 100 and returns null.
                // The number is restored before logging so the message shows the caller's value.
                parameterIndex -= this.StartAddress;
                //_data[parametgerIndex, _axis]는 배열 영역 위반이기에 사용금지
                if(parameterIndex < 0 || parameterIndex >= this._count)
                {
                    parameterIndex += this.StartAddress;
                    Logger.WriteLog("Extended parameter get value", "Out of parameter index " + parameterIndex.ToString(), (uint)Logger.LogLevel.WARN);
                    return null;
                }

                if (axisIndex < 0 || axisIndex >= this._axis)
                {
                    Logger.WriteLog("Extended parameter get value", "Out of axis index " + axisIndex.ToString(), (uint)Logger.LogLevel.WARN);
                    return null;
                }
                return _data[parameterIndex][axisIndex];
            }
            set
            {
                parameterIndex -= this.StartAddress;
                //_data[parametgerIndex, _axis]는 배열 영역 위반이기에 사용금지
                if (parameterIndex < 0 || parameterIndex >= this._count)
                {
                    parameterIndex += this.StartAddress;
                    Logger.WriteLog("Extended parameter get value", "Out of parameter index " + parameterIndex.ToString(), (uint)Logger.LogLevel.WARN);
                    return;
                }

                if (axisIndex < 0 || axisIndex >= this._axis)
                {
                    Logger.WriteLog("Extended parameter get value", "Out of axis index " + axisIndex.ToString(), (uint)Logger.LogLevel.WARN);
                    return;
                }

                // A null value is stored as 0. IsEdited is set on every in-range write, even when
                // the value does not change.
                _data[parameterIndex][axisIndex] = value.GetValueOrDefault();
                this.IsEdited = true;
            }
        }

        /// <summary>
        /// 외부에서 목표 파라미터의 내용을 복사해서 가져가도록 합니다. getter사용을 금지
        /// </summary>
        /// <param name="target"></param>
        public void CopyParameter(int parameterIndex, int[] target)
        {
            // Copies one row into the caller's array so callers get a copy rather than the stored
            // row. An out-of-range number or an array shorter than the axis count logs and leaves
            // target unchanged, and entries past the axis count in a longer array are left as they
            // were.
            parameterIndex -= this.StartAddress;
            if(parameterIndex < 0 || parameterIndex >= this._count)
            {
                parameterIndex += this.StartAddress;
                Logger.WriteLog("Extended parameter copy parameter", "Out of parameter index " + parameterIndex.ToString(), (uint)Logger.LogLevel.WARN);
                return;
            }

            if(target.Length < this._axis)
            {
                Logger.WriteLog("Extended parameter copy parameter", "target array is short " + target.Length.ToString(), (uint)Logger.LogLevel.WARN);
                return;
            }

            _data[parameterIndex].CopyTo(target, 0);
        }

        /// <summary>
        /// 외부의 값으로 목표 파라미터의 내용을 변경합니다. setter사용을 금지
        /// </summary>
        /// <param name="target"></param>
        public void EditParameter(int parameterIndex, int[] target)
        {
            // The reverse of CopyParameter: it copies the first axis-count entries of the given
            // array into the row and sets IsEdited. It has the same range and length checks, and
            // failures leave the row unchanged.
            parameterIndex -= this.StartAddress;
            if (parameterIndex < 0 || parameterIndex >= this._count)
            {
                parameterIndex += this.StartAddress;
                Logger.WriteLog("Extended parameter copy parameter", "Out of parameter index " + parameterIndex.ToString(), (uint)Logger.LogLevel.WARN);
                return;
            }

            if (target.Length < this._axis)
            {
                Logger.WriteLog("Extended parameter copy parameter", "target array is short " + target.Length.ToString(), (uint)Logger.LogLevel.WARN);
                return;
            }

            Array.Copy(target, this._data[parameterIndex], this._axis);
            this.IsEdited = true;
        }
    }

    /// <summary>
    /// 파라미터에 대한 각 요소의 속성을 보유합니다.
    /// </summary>
    public class ExtendedParameterInfo
    {
        public string Name { get; set; }
        public int ActualNumber { get; set; }
        public string Number { get; set; }
        public bool Use { get; set; }
        public int Pow { get; set; }
        public bool ReadOnly { get; set; }
        public int Axis { get; set; }
        public ExtendedParameterList.ExtendedParameterType Type { get; set; }

        public int Max { get; set; }
        public int Min { get; set; }
        public string Unit { get; set; }

        /// <summary>
        /// Len길이만큼 잘라 정보를 읽어 옵니다.
        /// </summary>
        public int Len { get; set; }

        /// <summary>
        /// 확장 파라미터 bit 포맷이 복수의 별도 파라미터로 구성될 경우 사용합니다.
        /// 파라미터 Max, Min, Pow 등은 상위의 정보를 사용하므로 별도의 파라미터의
        /// 정보에는 Name이나 Number Len 정도만이 의미있습니다.
        /// </summary>
        public List<ExtendedParameterInfo> ParamItems { get; set; } = null;

        /// <summary>
        /// Divides by 10^Pow, truncates toward zero, then keeps the low Len digits. For data
        /// 12345678 with Pow 2 and Len 3: 123456.78 becomes 123456, and modulo 1000 gives 456.
        /// Negative data gives a negative result.
        /// </summary>
        public virtual int GetValue(int data)
        {
            double pow = Math.Pow(0.1, Pow);
            int lenPow = (int)Math.Pow(10, Len);
            return (int)(data * pow) % lenPow;
        }

        /// <summary>
        /// Clamps setting to Min..Max, then rebuilds data from three parts: the digits below Pow,
        /// the clamped setting shifted up by Pow, and the digits from Pow + Len upward.
        /// </summary>
        public virtual int SetValue(int data, int setting)
        {
            int pow = (int)Math.Pow(10, Pow);
            int lenPow = (int)Math.Pow(10, Pow + Len);

            if(setting > this.Max)
            {
                setting = this.Max;
            }
            else if(setting < this.Min)
            {
                setting = this.Min;
            }


            // For data 12345678, Pow 2, Len 3 and setting 9: the low part is 78, the high part is
            // 123 * 100000 = 12300000, and the new field is 900, so the result is 12300978.
            int toBeZero = data % pow;
            int afterLen = (data / lenPow) * lenPow;
            int newData = setting * pow;
            return toBeZero + newData + afterLen;
        }

        /// <summary>
        /// Plain entries show the decoded field as a decimal number; the combo subclass overrides
        /// this to show an item name.
        /// </summary>
        public virtual string GetString(int data)
        {
            return GetValue(data).ToString();
        }
        /// <summary>
        /// Text that is not an integer returns target unchanged; otherwise the number goes through
        /// SetValue with its clamping.
        /// </summary>
        public virtual int SetString(int target, string option)
        {
            int setValue = 0;
            if (int.TryParse(option, out setValue))
            {
                return SetValue(target, setValue);
            }

            return target;

        }

    }
    /// <summary>
    /// 콤보 박스 정보에 대한 요소를 가지고 있습니다.
    /// </summary>
    public class ExtendedParameterComboInfo : ExtendedParameterInfo
    {
        /// <summary>
        /// Name and number pairs filled by ReadParameterInfo in file order, with each number parsed
        /// from hex.
        /// </summary>
        public List<(string Name, int No)> Items { get; protected set; } = new List<(string name, int no)>();

        /// <summary>
        /// Decodes the field, then returns the name of the first item whose number matches. When
        /// nothing matches, the first item's name is returned, and an empty list throws
        /// ArgumentOutOfRangeException from Items[0].
        /// </summary>
        public override string GetString(int data)
        {
            data = GetValue(data);

            for(int i = 0; i<Items.Count; i++)
            {
                if(Items[i].No == data)
                {
                    return Items[i].Name;
                }
            }

            return Items[0].Name;
            
        }
        /// <summary>
        /// Looks up the item by exact, case-sensitive name and writes its number into the field
        /// through the base SetValue, so Min and Max still clamp it. An unknown name logs a warning
        /// and returns target unchanged.
        /// </summary>
        public override int SetString(int target, string option)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Name.Equals(option))
                {
                    return base.SetValue(target, Items[i].No);
                }
            }

            Logger.WriteLog("ExtendedparameterInfo SetString", "Invalid format", (uint)Logger.LogLevel.WARN);

            return target;
        }

    }
}
