/*
 * Keeps a PLC's communication settings (serial and Ethernet port attributes, per-port master
 * tables and two watchdog values) and moves them between an XML info file, a plain or
 * AES-encrypted XML parameter file, and a connected McsCommunicator. ReadParameterInfo must run
 * first: it builds the port arrays, their attribute lists and the empty master tables, and every
 * other member indexes those arrays. ReadParameters and ReadParameterFromEncrXml then fill values
 * into that existing structure by element name, and the two writers emit the same layout. The
 * device methods copy one port, one table or the watchdogs to or from the device. An edited flag
 * is held here and also by each port and table, and tracks unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Security.Cryptography;

namespace MelveNor
{
    public class PlcParameterList
    {

        public enum McsPlcComType
        {
            Serial,
            Ethernet
        }

        /// <summary>
        /// One MasterTableList per port, made from the children of the info file's
        /// MasterTable/Serial (or Ethernet) element. Both arrays are null until ReadParameterInfo
        /// runs, so IsEdited, the writers, the readers and the device methods throw
        /// NullReferenceException if they are used before it.
        /// </summary>
        public MasterTableList[] SerialMasterTables { get; private set; } = null;
        public MasterTableList[] EthernetMasterTables { get; private set; } = null;

        /// <summary>
        /// Backing values for the two watchdog properties. The setters compare before storing, so
        /// assigning the value already held leaves the edited state alone.
        /// </summary>
        private int _scanWatchDog = 0;
        private int _intWatchDog = 0;
        /// <summary>
        /// Local part of the edited state. The IsEdited getter also sets it to true once any port
        /// or table reports an edit, so the flag stays true after that until false is assigned.
        /// </summary>
        private bool _isEdited = false;

        /// <summary>
        /// Every element name read or written is qualified with this namespace, so elements in
        /// another namespace or in none are not found by any reader. Attribute names such as no,
        /// type, use, min, max and tableCount are looked up without it.
        /// </summary>
        private XNamespace xNamespace = "http://www.obnora.com/";
        /// <summary>
        /// Written as the WatchDog/Scan element and sent second by WriteWatchDog. A real change
        /// marks the list edited: going from 100 to 100 does nothing, while going from 100 to 200
        /// sets IsEdited.
        /// </summary>
        public int ScanWatchDog
        {
            get => _scanWatchDog;
            set
            {
                if (value != _scanWatchDog)
                {
                    _scanWatchDog = value;
                    // Setting IsEdited to true only sets the local flag and does not touch the
                    // children.
                    IsEdited = true;
                }
            }
        }
        /// <summary>
        /// Written as the WatchDog/Int element and placed first in the two-value array that
        /// WriteWatchDog sends. It follows the same change-only rule as ScanWatchDog.
        /// </summary>
        public int IntWatchDog
        {
            get => _intWatchDog;
            set
            {
                if (value != _intWatchDog)
                {
                    _intWatchDog = value;
                    IsEdited = true;
                }
            }
        }

        /// <summary>
        /// Ports that ReadPortInfo builds from the Com children, in document order. The device
        /// methods find a port by Number with a linear scan. The file methods name its element Com
        /// followed by Number plus one.
        /// </summary>
        public McsComPort[] SerialComPorts { get; private set; } = null;
        public McsComPort[] EthernetComPorts { get; private set; } = null;

        // 통신 포트 특성 리스트 번호, 이름
        public ValueTuple<int, string>[] SerialPortAttribute { get; private set; } = null;
        /// <summary>
        /// Item1 is the slot in the 32-int buffer used by the device port methods, so it must be 0
        /// to 31 there. Item2 is both the child element name under each Com node and the key used
        /// to index a port's attributes.
        /// </summary>
        public ValueTuple<int, string>[] EthernetPortAttribute { get; private set; } = null;

        /// <summary>
        /// Reports unsaved changes. It is true when the local flag is set or when any port or
        /// master table reports its own edit. Assigning false clears everything, and that is how a
        /// save or a default-file load resets the whole list.
        /// </summary>
        public bool IsEdited
        {
            get
            {
                MasterTableList bufTable;
                McsComPort bufCom;
                // The cached flag short-circuits the getter, so the four child scans run only
                // while nothing is yet known to be edited.
                if (_isEdited)
                    return _isEdited;

                // The scan order is Ethernet ports, serial ports, serial tables, then Ethernet
                // tables. The first edited item ends the search and is cached locally, so later
                // reads do not walk the arrays again.
                for (int index = 0; index < EthernetComPorts.Length; index++)
                {
                    bufCom = EthernetComPorts[index];
                    if (bufCom.IsEdited)
                    {
                        _isEdited = true;
                        return _isEdited;
                    }
                }
                for (int index = 0; index < SerialComPorts.Length; index++)
                {
                    bufCom = SerialComPorts[index];
                    if (bufCom.IsEdited)
                    {
                        _isEdited = true;
                        return _isEdited;
                    }
                }
                for (int index = 0; index < SerialMasterTables.Length; index++)
                {
                    bufTable = SerialMasterTables[index];
                    if (bufTable.IsEdited)
                    {
                        _isEdited = true;
                        return _isEdited;
                    }
                }
                for (int index = 0; index < EthernetMasterTables.Length; index++)
                {
                    bufTable = EthernetMasterTables[index];
                    if (bufTable.IsEdited)
                    {
                        _isEdited = true;
                        return _isEdited;
                    }
                }
                // False here means the local flag and every child flag are clear.
                return false;
            }
            // Assigning false cascades to every port and every table in all four arrays. Assigning
            // true is not pushed down, and the children keep whatever flags they had.
            set
            {
                _isEdited = value;
                if (!_isEdited)
                {
                    for (int index = 0; index < EthernetComPorts.Length; index++)
                    {
                        EthernetComPorts[index].IsEdited = false;
                    }
                    for (int index = 0; index < SerialComPorts.Length; index++)
                    {
                        SerialComPorts[index].IsEdited = false;
                    }
                    for (int index = 0; index < SerialMasterTables.Length; index++)
                    {
                        SerialMasterTables[index].IsEdited = false;
                    }
                    for (int index = 0; index < EthernetMasterTables.Length; index++)
                    {
                        EthernetMasterTables[index].IsEdited = false;
                    }
                }
            }
        }



        /// <summary>
        /// Builds one port kind from a Serial or Ethernet node of the info file. It first reads the
        /// Attribute child into attributeInfo as (no, name) pairs. It then makes an McsComPort for
        /// each Com-prefixed child and, for each attribute name, reads the matching child element's
        /// use, min, max and optional Items into a PlcIntAttribute or PlcComboAttribute. Both ref
        /// arrays are replaced with new arrays. The result is false when a port lacks a valid
        /// number or a type, or when an unexpected child appears. Problems within one attribute are
        /// only logged and fall back to false or 0.
        /// </summary>
        public bool ReadPortInfo(XElement portNode, ref McsComPort[] comPorts, ref ValueTuple<int, string>[] attributeInfo)
        {
            int attributeNumber;

            // An Attribute child is required: without one, Element yields null and the Elements
            // call throws. The pair array is sized by every child of Attribute, so pairs skipped
            // below leave their trailing slots at the default (0, null).
            IEnumerable<XElement> attributeGroup = portNode.Element(xNamespace + "Attribute").Elements();
            attributeInfo = new (int, string)[attributeGroup.Count()];

            // atrIndex advances only for accepted pairs, so accepted pairs are packed at the front
            // of the array in document order.
            int atrIndex = 0;
            bool isReadSuccess = true;

            // read attribute info
            if (portNode == null)
            {
                Logger.WriteLog("PlcParameter read port info", " does not have node port node");
                return false;
            }
            foreach (var attributeNode in attributeGroup)
            {
                // A pair takes its number from the no attribute and its name from the element's
                // text, not from the element's own name. For example, a child with no="3" and text
                // Mode becomes (3, "Mode").
                XAttribute xAttrNumber = attributeNode.Attribute("no");
                attributeNumber = 0;

                if (xAttrNumber == null)
                {
                    Logger.WriteLog("PlcParameter read port info", attributeNode.Name.LocalName + " does not have node no");
                    continue;
                }
                else if (!int.TryParse(xAttrNumber.Value, out attributeNumber))
                {
                    Logger.WriteLog("PlcParameter read port info", attributeNode.Name.LocalName + " does not have invalid node no" + xAttrNumber.Value);
                    continue;
                }
                // Array elements of a value tuple are variables, so the two fields can be assigned
                // in place. The index moves on only after the name is stored.
                attributeInfo[atrIndex].Item1 = attributeNumber;
                attributeInfo[atrIndex++].Item2 = attributeNode.Value;
            }

            // read port info
            IEnumerable<XElement> portGroup = portNode.Elements();

            McsComPort bufPort;

            // The array is sized for every child but one, leaving out the Attribute element, and
            // the accepted Com children fill it in order through comPortIdx.
            comPorts = new McsComPort[portGroup.Count() - 1];
            int comPortIdx = 0;

            foreach (var portNodeItem in portGroup)
            {
                // Children whose names do not start with "Com" are skipped; all but the Attribute
                // element read above clear the success flag.
                if (!portNodeItem.Name.LocalName.StartsWith("Com"))
                {
                    isReadSuccess &= portNodeItem.Name.LocalName == "Attribute";
                    continue;
                }

                int portNumber = 0;
                bufPort = null;
                var xAttrNumber = portNodeItem.Attribute("no");
                var xAttrType = portNodeItem.Attribute("type");

                // A missing or non-numeric no drops the port and fails the read. comPortIdx does
                // not move, so fewer slots of comPorts are filled.
                if (xAttrNumber == null || !int.TryParse(xAttrNumber.Value, out portNumber))
                {
                    isReadSuccess = false;
                    continue;
                }
                else
                {
                    // A missing type fails the read, but the port is still built, with the null
                    // type passed to the constructor.
                    if (xAttrType == null)
                    {
                        isReadSuccess = false;
                        Logger.WriteLog("PlcParameterList read parameter info", "Com " + xAttrNumber.Value + " does not have type");
                    }
                    // Number is taken as written. For example, no="0" gives Number 0, which the
                    // parameter file writes as Com1.
                    bufPort = new McsComPort(portNumber, xAttrType?.Value);
                    // port info 
                    for (int jdx = 0; jdx < attributeInfo.Length; jdx++)
                    {
                        var attributeGroupItem = portNodeItem.Element(xNamespace + attributeInfo[jdx].Item2);
                        if (attributeGroupItem == null)
                            continue;

                        // Defaults that apply when use, min or max is missing or unparsable: the
                        // attribute is off and both bounds are 0.
                        bool isUse = false;
                        int min = 0;
                        int max = 0;

                        var xAttrUse = attributeGroupItem.Attribute("use");
                        var xAttrMin = attributeGroupItem.Attribute("min");
                        var xAttrMax = attributeGroupItem.Attribute("max");
                        var xAttrGroup = attributeGroupItem.Element(xNamespace + "Items");

                        PlcIntAttribute buf;
                        // The use test is a substring check, so any value containing the lowercase
                        // text true turns the attribute on. A missing use leaves it off, and the
                        // log text shows the pair as (number, name).
                        if (xAttrUse == null)
                        {
                            Logger.WriteLog("PlcParameter read info file", string.Format("Node Com{0} {1} does not have use", xAttrNumber.Value, attributeInfo[jdx]));
                        }
                        else if (xAttrUse.Value.Contains("true"))
                            isUse = true;
                        else
                            isUse = false;

                        // A missing or non-integer min or max is logged and left at 0. Neither
                        // bound is compared with the other here.
                        if (xAttrMin == null)
                        {
                            Logger.WriteLog("PlcParameter read info file", string.Format("Node Com{0} {1} does not have min", xAttrNumber.Value, attributeInfo[jdx]));
                        }
                        else if (!int.TryParse(xAttrMin.Value, out min))
                        {
                            Logger.WriteLog("PlcParameter read info file", string.Format("Node Com{0} {1} invalid min {2}", xAttrNumber.Value, attributeInfo[jdx], xAttrMin.Value));
                        }

                        if (xAttrMax == null)
                        {
                            Logger.WriteLog("PlcParameter read info file", string.Format("Node Com{0} {1} does not have max", xAttrNumber.Value, attributeInfo[jdx]));
                        }
                        else if (!int.TryParse(xAttrMax.Value, out max))
                        {
                            Logger.WriteLog("PlcParameter read info file", string.Format("Node Com{0} {1} invalid max {2}", xAttrNumber.Value, attributeInfo[jdx], xAttrMax.Value));
                        }

                        // An Items child makes the attribute a combo. Each item's text maps to its
                        // no: items A with no 0 and B with no 1 give {A: 0, B: 1}. Items without a
                        // numeric no are skipped without a log. An item whose name or number is
                        // already present is logged and dropped, so the first item wins.
                        if (xAttrGroup != null)
                        {
                            PlcComboAttribute plcAtr = new PlcComboAttribute(attributeInfo[jdx].Item2, min, max, isUse);
                            foreach (var item in xAttrGroup.Elements())
                            {
                                int portItemNo = 0;
                                var xatrItemNo = item.Attribute("no");
                                if (xatrItemNo != null && int.TryParse(xatrItemNo.Value, out portItemNo))
                                {
                                    if (!plcAtr.Items.ContainsKey(item.Value) && !plcAtr.Items.ContainsValue(portItemNo))
                                        plcAtr.Items.Add(item.Value, portItemNo);
                                    else
                                        Logger.WriteLog("PlcParameter read info file", 
                                            string.Format("Node Com{0} {1} duplicate item {2}:{3}", 
                                                xAttrNumber.Value, attributeInfo[jdx], portItemNo.ToString(), item.Value));
                                }
                            }
                            buf = plcAtr;
                        }
                        else
                        {
                            // Without Items, the attribute is a plain integer attribute carrying
                            // the bounds and use flag read above.
                            buf = new PlcIntAttribute(attributeInfo[jdx].Item2, min, max, isUse);
                        }
                        // The attribute is stored under its own Name, which came from the same
                        // Item2 text, so later lookups by Item2 in the writers, the readers and
                        // the device methods reach it.
                        bufPort[buf.Name] = buf;

                    }
                    // Only ports that passed the number check get a slot here.
                    comPorts[comPortIdx++] = bufPort;
                }
            }

            return isReadSuccess;
        }

        /// <summary>
        /// Builds the whole structure from the info file: the port arrays and attribute lists for
        /// serial and Ethernet, then the master table lists, whose tables are created empty and
        /// numbered from 0 for later filling. It must be called before any other member that
        /// touches the arrays. It throws when the directory, file, root or Coms element is missing.
        /// Otherwise it returns false if one of the later steps reported a problem.
        /// </summary>
        public bool ReadParameterInfo(string filePath, string fileName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            FileInfo fileInfo = new FileInfo(Path.Combine(filePath, fileName));

            // attribute 정보를 읽어오고 둘을 참조하여 com port를 설정함
            // read com attribute
            bool isReadSuccess = true;

            if (!dirInfo.Exists)
            {
                isReadSuccess = false;
                throw new Exception("Can not find directory " + filePath);
            }

            if (!fileInfo.Exists)
            {
                isReadSuccess = false;
                throw new Exception("Can not find file " + Path.Combine(filePath, fileName));
            }

            // XDocument.Load throws on malformed XML, and the exception is not caught here.
            var baseNode = XDocument.Load(Path.Combine(filePath, fileName));
            var rootNode = baseNode.Root;

            if (rootNode == null)
            {
                Logger.WriteLog("Plc Parameter List read info file", "Plc parameter node does not exist");
                throw new Exception("PLc Parameter info file does not have Plc parameter node");
            }

            // The info file keeps ports under Coms. The parameter file written by WriteParameters
            // uses ComSetting instead, so the two files cannot be swapped.
            var comNode = rootNode.Element(xNamespace + "Coms");
            if (comNode == null)
            {
                Logger.WriteLog("Plc Parameter List read info file", "Coms node does not exist");
                throw new Exception("PLc Parameter info file does not have Coms Node");
            }

            var serialPortNode = comNode.Element(xNamespace + "Serial");
            var ethernetPortNode = comNode.Element(xNamespace + "Ethernet");

            // The same two locals receive the serial results and then the Ethernet results. Each
            // ReadPortInfo call assigns new arrays to them, so the serial properties keep their
            // own arrays.
            McsComPort[] comPorts = null;
            ValueTuple<int, string>[] attributes = null;

            // When a Serial or Ethernet node is absent, its properties are not assigned and stay
            // as they were, which is null on a fresh instance.
            if (serialPortNode != null)
            {
                isReadSuccess = ReadPortInfo(serialPortNode, ref comPorts, ref attributes);
                SerialComPorts = comPorts;
                SerialPortAttribute = attributes;
            }
            else
            {
                Logger.WriteLog("PlcParameter read parameter info", "does not have node Com setting serial");
            }

            if (ethernetPortNode != null)
            {
                // isReadSuccess takes this call's result as it is, in place of the value left by
                // the serial call.
                isReadSuccess = ReadPortInfo(ethernetPortNode, ref comPorts, ref attributes);
                EthernetComPorts = comPorts;
                EthernetPortAttribute = attributes;
            }
            else
            {
                Logger.WriteLog("PlcParameter read parameter info", "does not have node Com setting ethernet");
            }


            // master table
            var tableNode = rootNode.Element(xNamespace + "MasterTable");


            // serial master table
            IEnumerable<XElement> portNodes = tableNode.Element(xNamespace + "Serial").Elements();

            // The array is sized by the child count and cut to the lists read, so children
            // skipped for bad attributes leave no null slots.
            SerialMasterTables = new MasterTableList[portNodes.Count()];

            int prtIdx = 0;
            foreach (var item in portNodes)
            {
                var attrTableCount = item.Attribute("tableCount");
                var attrPortNumber = item.Attribute("no");
                int portNumber = 0, tableCount = 0;
                // The checks run in the order no, then tableCount, and the first failure skips the
                // child. A non-numeric port number here is logged without clearing the success
                // flag.
                if (attrPortNumber == null)
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " does not have port number");
                    continue;
                }
                else if (!int.TryParse(attrPortNumber.Value, out portNumber))
                {
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " Invalid port number " + attrPortNumber.Value);
                    continue;
                }
                else if (attrTableCount == null)
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " does not have table count");
                    continue;
                }
                else if (!int.TryParse(attrTableCount.Value, out tableCount))
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " Invalid table count " + attrTableCount.Value);
                    continue;
                }
                // tableCount creates that many empty tables numbered from 0. A count of 3 gives
                // tables 0, 1 and 2, which are saved later as Table1 to Table3. A count of zero or
                // less leaves the list empty.
                SerialMasterTables[prtIdx] = new MasterTableList(portNumber);

                for (int tableIdx = 0; tableIdx < tableCount; tableIdx++)
                {
                    SerialMasterTables[prtIdx].Add(new MasterTable(tableIdx));
                }
                prtIdx++;
            }
            SerialMasterTables = SerialMasterTables.Take(prtIdx).ToArray();


            // ethernet master table
            portNodes = tableNode.Element(xNamespace + "Ethernet").Elements();

            // Same sizing as the serial array, cut after the loop to the entries actually read.
            EthernetMasterTables = new MasterTableList[portNodes.Count()];

            prtIdx = 0;
            foreach (var item in portNodes)
            {
                var attrTableCount = item.Attribute("tableCount");
                var attrPortNumber = item.Attribute("no");
                // Protocols and Type are optional children of an Ethernet port entry. The checks
                // below do not depend on them.
                var protocolNode = item.Element(xNamespace + "Protocols");
                var typeNode = item.Element(xNamespace + "Type");

                // The Ethernet checks match the serial ones, except that a non-numeric port number
                // also clears the success flag here.
                int portNumber = 0, tableCount = 0;
                if (attrPortNumber == null)
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " does not have port number");
                    continue;
                }
                else if (!int.TryParse(attrPortNumber.Value, out portNumber))
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " Invalid port number " + attrPortNumber.Value);
                    continue;
                }
                else if (attrTableCount == null)
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " does not have table count");
                    continue;
                }
                else if (!int.TryParse(attrTableCount.Value, out tableCount))
                {
                    isReadSuccess = false;
                    Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " Invalid table count " + attrTableCount.Value);
                    continue;
                }
                EthernetMasterTables[prtIdx] = new MasterTableList(portNumber);

                if (protocolNode != null)
                {
                    // Each protocol item maps its text to its no on the port's list. An item
                    // without a valid no is logged, fails the read and is skipped.
                    foreach (var protocolItem in protocolNode.Elements())
                    {
                        var attrProtocolNo = protocolItem.Attribute("no");
                        int protocolNumber = 0;
                        if (attrProtocolNo == null)
                        {
                            isReadSuccess = false;
                            Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " does not have protocol number");
                            continue;
                        }
                        else if (!int.TryParse(attrProtocolNo.Value, out protocolNumber))
                        {
                            isReadSuccess = false;
                            Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " Invalid protocol number " + attrProtocolNo.Value);
                            continue;
                        }
                        // The key is the element's text and the value its number. For example, an
                        // item with no="2" and text X adds X mapped to 2.
                        EthernetMasterTables[prtIdx].Protocols.Add(protocolItem.Value, protocolNumber);
                    }
                }

                if (typeNode != null)
                {
                    // Type items follow the same rule as protocol items and go into Types.
                    foreach (var typeItem in typeNode.Elements())
                    {
                        var attrProtocolNo = typeItem.Attribute("no");
                        int protocolNumber = 0;
                        if (attrProtocolNo == null)
                        {
                            isReadSuccess = false;
                            Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " does not have type number");
                            continue;
                        }
                        else if (!int.TryParse(attrProtocolNo.Value, out protocolNumber))
                        {
                            isReadSuccess = false;
                            Logger.WriteLog("PlcParameter read parameter info", "Master table node " + item.Name.LocalName + " Invalid type number " + attrProtocolNo.Value);
                            continue;
                        }
                        EthernetMasterTables[prtIdx].Types.Add(typeItem.Value, protocolNumber);
                    }
                }
                // Ethernet ports get EthernetMasterTable entries, which the writers and the
                // Ethernet device methods cast back to. Serial ports get plain MasterTable
                // entries.
                for (int tableIdx = 0; tableIdx < tableCount; tableIdx++)
                {
                    EthernetMasterTables[prtIdx].Add(new EthernetMasterTable(tableIdx));
                }

                prtIdx++;
            }
            EthernetMasterTables = EthernetMasterTables.Take(prtIdx).ToArray();

            return isReadSuccess;
        }

        /// <summary>
        /// Saves the current values, not the structure: the watchdogs, each port's attribute values
        /// under ComSetting, and each master table's fields under MasterTable. It creates the
        /// directory if needed and overwrites the file. With no fileName it uses
        /// PlcParameterData.xml and, only in that case, clears IsEdited at the end, so an export
        /// under another name leaves the edited state unchanged.
        /// </summary>
        public void WriteParameters(string filePath, string fileName = null)
        {
            bool isDefaultFile = false;
            if (fileName == null)
            {
                fileName = "PlcParameterData.xml";
                isDefaultFile = true;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            XDocument bodyNode = new XDocument();
            // The layout is a root EMotionPlcParameter holding WatchDog (Scan, Int), ComSetting
            // and MasterTable (Serial, Ethernet). ReadParameters looks for exactly this shape.
            XElement rootNode = new XElement(xNamespace + "EMotionPlcParameter");

            XElement watchDog = new XElement(xNamespace + "WatchDog");
            XElement comSetting = new XElement(xNamespace + "ComSetting");
            XElement masterTable = new XElement(xNamespace + "MasterTable");

            XElement scan = new XElement(xNamespace + "Scan");
            XElement inter = new XElement(xNamespace + "Int");
            scan.Value = ScanWatchDog.ToString();
            inter.Value = IntWatchDog.ToString();

            watchDog.Add(scan);
            watchDog.Add(inter);
            rootNode.Add(watchDog);

            // Serial and Ethernet ports share the one ComSetting parent and are named only ComN,
            // from Number plus one, so Number 0 gives Com1. The readers take the first element
            // with a given name, so the two kinds need distinct numbers for each of them to read
            // back.
            for (int comIdx = 0; comIdx < SerialComPorts.Length; comIdx++)
            {
                XElement bufCom = new XElement(xNamespace + "Com" + (SerialComPorts[comIdx].Number + 1).ToString());
                for (int jdx = 0; jdx < SerialPortAttribute.Length; jdx++)
                {
                    XElement bufPort = new XElement(xNamespace + SerialPortAttribute[jdx].Item2);
                    // Writes the stored text Value of every attribute in the list, in list order,
                    // one child element per attribute.
                    bufPort.Value = SerialComPorts[comIdx][SerialPortAttribute[jdx].Item2].Value;
                    bufCom.Add(bufPort);
                }
                comSetting.Add(bufCom);
            }
            // Ethernet ports follow the serial ones under the same parent and use their own
            // attribute list.
            for (int comIdx = 0; comIdx < EthernetComPorts.Length; comIdx++)
            {
                XElement bufCom = new XElement(xNamespace + "Com" + (EthernetComPorts[comIdx].Number + 1).ToString());
                for (int jdx = 0; jdx < EthernetPortAttribute.Length; jdx++)
                {
                    XElement bufPort = new XElement(xNamespace + EthernetPortAttribute[jdx].Item2);
                    bufPort.Value = EthernetComPorts[comIdx][EthernetPortAttribute[jdx].Item2].Value;
                    bufCom.Add(bufPort);
                }
                comSetting.Add(bufCom);
            }

            rootNode.Add(comSetting);


            XElement serialTableNode = new XElement(xNamespace + "Serial");

            // Walks the lists in array order. Each non-null list becomes a ComN element with one
            // TableN child per table.
            for (int prtCnt = 0; prtCnt < SerialMasterTables.Length; prtCnt++)
            {
                MasterTableList bufTableList = SerialMasterTables[prtCnt];

                // A null list is not written (the info reader leaves none).
                if (bufTableList != null)
                {
                    XElement bufPortNode = new XElement(xNamespace + "Com" + (bufTableList.PortNo + 1).ToString());

                    for (int tblCnt = 0; tblCnt < bufTableList.Count; tblCnt++)
                    {
                        MasterTable bufTable = bufTableList[tblCnt];
                        // Table names are one-based: a table with Number 0 is written as Table1,
                        // the name ReadParameters looks for.
                        XElement eachSerialTableNode = new XElement(xNamespace + "Table" + (bufTable.Number + 1).ToString());

                        // 사용하는지 여부
                        // 읽기 쓰기
                        // 대상 주소 및 노드번호
                        // 길이
                        // 원래 주소
                        XElement useNode = new XElement(xNamespace + "Apply");
                        XElement actNode = new XElement(xNamespace + "Action");
                        XElement nodeNode = new XElement(xNamespace + "NodeAddress");
                        XElement lengthNode = new XElement(xNamespace + "Length");
                        XElement remoteNode = new XElement(xNamespace + "RemoteAddress");
                        XElement localNode = new XElement(xNamespace + "LocalAddress");

                        // Apply is written as true or false and Action as read or write. The
                        // readers compare these without regard to case and treat any other text as
                        // false.
                        if (bufTable.Apply)
                            useNode.Value = "true";
                        else
                            useNode.Value = "false";

                        if (bufTable.IsRead)
                            actNode.Value = "read";
                        else
                            actNode.Value = "write";

                        // Node address and length are written as decimal integers, which the
                        // readers parse back with int.TryParse.
                        nodeNode.Value = bufTable.NodeAddr.ToString();
                        lengthNode.Value = bufTable.Length.ToString();
                        // A null address string is written as an empty element, so after a write
                        // and a read it comes back as an empty string rather than null.
                        remoteNode.Value = bufTable.RemotePoint == null ? string.Empty : bufTable.RemotePoint;
                        localNode.Value = bufTable.LocalPoint == null ? string.Empty : bufTable.LocalPoint;

                        eachSerialTableNode.Add(useNode);
                        eachSerialTableNode.Add(actNode);
                        eachSerialTableNode.Add(nodeNode);
                        eachSerialTableNode.Add(lengthNode);
                        eachSerialTableNode.Add(remoteNode);
                        eachSerialTableNode.Add(localNode);

                        bufPortNode.Add(eachSerialTableNode);

                    }

                    serialTableNode.Add(bufPortNode);
                }

            }
            masterTable.Add(serialTableNode);


            // write ethernet master
            XElement ethernetTableNode = new XElement(xNamespace + "Ethernet");

            for (int prtCnt = 0; prtCnt < EthernetMasterTables.Length; prtCnt++)
            {
                MasterTableList bufTableList = EthernetMasterTables[prtCnt];

                if (bufTableList != null)
                {
                    XElement bufPortNode = new XElement(xNamespace + "Com" + (bufTableList.PortNo + 1).ToString());

                    for (int tblCnt = 0; tblCnt < bufTableList.Count; tblCnt++)
                    {
                        // The cast needs every Ethernet list to hold EthernetMasterTable entries,
                        // as ReadParameterInfo creates them. Any other type throws
                        // InvalidCastException and stops the write before the file is saved.
                        EthernetMasterTable bufTable = (EthernetMasterTable)bufTableList[tblCnt];
                        XElement eachSerialTableNode = new XElement(xNamespace + "Table" + (bufTable.Number + 1).ToString());

                        // 사용하는지 여부
                        // 읽기 쓰기
                        // 대상 주소 및 노드번호
                        // 길이
                        // 원래 주소
                        XElement useNode = new XElement(xNamespace + "Apply");
                        XElement actNode = new XElement(xNamespace + "Action");
                        XElement nodeNode = new XElement(xNamespace + "NodeAddress");
                        XElement lengthNode = new XElement(xNamespace + "Length");
                        XElement remoteNode = new XElement(xNamespace + "RemoteAddress");
                        XElement localNode = new XElement(xNamespace + "LocalAddress");
                        // On top of the six serial fields, an Ethernet table carries Protocol, Ip,
                        // Port and Type elements.
                        XElement protocolNode = new XElement(xNamespace + "Protocol");
                        XElement ipNode = new XElement(xNamespace + "Ip");
                        XElement portNode = new XElement(xNamespace + "Port");
                        XElement typeNode = new XElement(xNamespace + "Type");


                        if (bufTable.Apply)
                            useNode.Value = "true";
                        else
                            useNode.Value = "false";

                        if (bufTable.IsRead)
                            actNode.Value = "read";
                        else
                            actNode.Value = "write";

                        nodeNode.Value = bufTable.NodeAddr.ToString();
                        lengthNode.Value = bufTable.Length.ToString();
                        remoteNode.Value = bufTable.RemotePoint == null ? string.Empty : bufTable.RemotePoint;
                        localNode.Value = bufTable.LocalPoint == null ? string.Empty : bufTable.LocalPoint;
                        // Protocol and Type are written from the name properties. Ip and Port are
                        // written as integers.
                        protocolNode.Value = bufTable.ProtocolName == null ? string.Empty : bufTable.ProtocolName;
                        ipNode.Value = bufTable.Ip.ToString();
                        portNode.Value = bufTable.Port.ToString();
                        typeNode.Value = bufTable.TypeName == null ? string.Empty : bufTable.TypeName;

                        eachSerialTableNode.Add(useNode);
                        eachSerialTableNode.Add(actNode);
                        eachSerialTableNode.Add(nodeNode);
                        eachSerialTableNode.Add(lengthNode);
                        eachSerialTableNode.Add(remoteNode);
                        eachSerialTableNode.Add(localNode);
                        eachSerialTableNode.Add(protocolNode);
                        eachSerialTableNode.Add(ipNode);
                        eachSerialTableNode.Add(portNode);
                        eachSerialTableNode.Add(typeNode);

                        bufPortNode.Add(eachSerialTableNode);

                    }

                    ethernetTableNode.Add(bufPortNode);
                }

            }
            masterTable.Add(ethernetTableNode);

            rootNode.Add(masterTable);

            bodyNode.Add(rootNode);
            // The document is built completely in memory and saved in one call, which creates or
            // overwrites the target file.
            bodyNode.Save(Path.Combine(filePath, fileName));

            if (isDefaultFile)
                IsEdited = false;
        }

        /// <summary>
        /// Loads values from a parameter file into the structure that ReadParameterInfo built.
        /// Lookups go from the structure to the file: each known port is found as ComN and each
        /// known attribute as a child element. File elements with no matching port, attribute or
        /// table are ignored, and missing ones are logged and left unchanged. It returns false on
        /// such problems and throws on a wrong root name or a missing WatchDog. With no fileName,
        /// the default file is read and IsEdited is cleared afterwards.
        /// </summary>
        public bool ReadParameters(string filePath, string fileName = null)
        {
            bool isDefaultFile = false, isSuccess = true;

            if (fileName == null)
            {
                fileName = "PlcParameterData.xml";
                isDefaultFile = true;
            }

            // The directory is created if it is missing, but XDocument.Load still throws when the
            // file itself does not exist.
            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            var bodyNode = XDocument.Load(Path.Combine(filePath, fileName));
            var rootNode = bodyNode.Root;
            XElement scanNode;
            XElement parentNode;

            // These lookups run before the root name check. ComSetting and MasterTable are
            // dereferenced below without null checks.
            var watchDogRoot = rootNode.Element(xNamespace + "WatchDog");
            var comSetRoot = rootNode.Element(xNamespace + "ComSetting");
            var tableRoot = rootNode.Element(xNamespace + "MasterTable");

            // Only LocalName is compared, so the root's namespace is not checked here, but every
            // child lookup still needs it.
            if (!rootNode.Name.LocalName.Equals("EMotionPlcParameter"))
                throw new Exception("Invalid file format");

            if (watchDogRoot == null)
            {
                isSuccess = false;
                Logger.WriteLog("PlcParameter Read file", "Can not find node watchdog");
                throw (new Exception("Failed to read " + fileName + "."));
            }

            scanNode = watchDogRoot.Element(xNamespace + "Scan");
            var intNode = watchDogRoot.Element(xNamespace + "Int");
            int scanNum = 0, intNum = 0;

            // A missing or non-integer Scan or Int is logged, and the watchdog is set to 0 below
            // instead of keeping its old value.
            if (scanNode == null)
            {
                isSuccess = false;
                Logger.WriteLog("PlcParameter Read file", "Can not find node scan watchdog");
            }
            else if (!int.TryParse(scanNode.Value, out scanNum))
            {
                isSuccess = false;
                Logger.WriteLog("PlcParameter Read file", "Invalid scan watchdog :$" + scanNode.Value);
            }

            if (intNode == null)
            {
                isSuccess = false;
                Logger.WriteLog("PlcParameter Read file", "Can not find node int watchdog");
            }
            else if (!int.TryParse(intNode.Value, out intNum))
            {
                isSuccess = false;
                Logger.WriteLog("PlcParameter Read file", "Invalid int watchdog :$" + intNode.Value);
            }

            // Assigning through the properties marks the list edited when a value changes. The
            // default-file path clears that again at the end.
            IntWatchDog = intNum;
            ScanWatchDog = scanNum;

            for (int index = 0; index < SerialComPorts.Length; index++)
            {
                // The port is found by the same ComN name the writer uses. A missing port is
                // logged and skipped without failing the read.
                parentNode = comSetRoot.Element(xNamespace + "Com" + (SerialComPorts[index].Number + 1).ToString());
                if (parentNode == null)
                {
                    Logger.WriteLog("Plc Parameter Read parameter file", "Can not find Com" + (SerialComPorts[index].Number + 1).ToString());
                    continue;
                }
                for (int jdx = 0; jdx < SerialPortAttribute.Length; jdx++)
                {
                    var childNode = parentNode.Element(xNamespace + SerialPortAttribute[jdx].Item2);
                    if (childNode == null)
                    {
                        Logger.WriteLog("Plc Parameter Read parameter file", "Com" + (SerialComPorts[index].Number + 1).ToString() + " does not have " + SerialPortAttribute[jdx].Item2);
                        continue;
                    }
                    // The element text is assigned unchanged to the attribute's Value, the same
                    // property the writer reads from.
                    SerialComPorts[index][SerialPortAttribute[jdx].Item2].Value = childNode.Value;
                }
            }

            for (int index = 0; index < EthernetComPorts.Length; index++)
            {
                parentNode = comSetRoot.Element(xNamespace + "Com" + (EthernetComPorts[index].Number + 1).ToString());
                if (parentNode == null)
                {
                    Logger.WriteLog("Plc Parameter Read parameter file", "Can not find Com" + (EthernetComPorts[index].Number + 1).ToString());
                    continue;
                }
                for (int jdx = 0; jdx < EthernetPortAttribute.Length; jdx++)
                {
                    var childNode = parentNode.Element(xNamespace + EthernetPortAttribute[jdx].Item2);
                    if (childNode == null)
                    {
                        // Unlike the serial loop, the log message formats the whole pair, so it
                        // shows as (number, name).
                        Logger.WriteLog("Plc Parameter Read parameter file", 
                            string.Format("Com{0} does not have {1}", 
                            (EthernetComPorts[index].Number + 1).ToString(), EthernetPortAttribute[jdx]));
                        continue;
                    }
                    EthernetComPorts[index][EthernetPortAttribute[jdx].Item2].Value = childNode.Value;
                }
            }


            // serial master table
            parentNode = tableRoot.Element(xNamespace + "Serial");
            // A missing Serial section fails the read, and the Ethernet section is still
            // processed.
            if (parentNode == null)
            {
                isSuccess = false;
                Logger.WriteLog("Plc Parameter read parameter file", "Can not finde Serial Master table");
            }
            else
            {
                for (int serMTblCnt = 0; serMTblCnt < SerialMasterTables.Length; serMTblCnt++)
                {

                    // Port and table numbers in the file are one-based: PortNo 0 with table Number
                    // 2 is read from Com1/Table3.
                    int portNo = SerialMasterTables[serMTblCnt].PortNo + 1;
                    XElement comNode = parentNode.Element(xNamespace + "Com" + portNo.ToString());
                    if (comNode == null)
                    {
                        isSuccess = false;
                        Logger.WriteLog("Plc parameter read parameter file", "Can not find Com" + portNo.ToString() + " of master rable");
                        continue;
                    }
                    for (int eachSerMTblCnt = 0; eachSerMTblCnt < SerialMasterTables[serMTblCnt].Count; eachSerMTblCnt++)
                    {
                        int eachTableNo = SerialMasterTables[serMTblCnt][eachSerMTblCnt].Number + 1;
                        XElement eachTableNode = comNode.Element(xNamespace + "Table" + eachTableNo.ToString());

                        // A missing table keeps all of its previous values and fails the read.
                        if (eachTableNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file", "Can not find table" + eachTableNo.ToString() + " of Com" + portNo.ToString());
                            continue;
                        }

                        XElement useNode = eachTableNode.Element(xNamespace + "Apply");
                        XElement actNode = eachTableNode.Element(xNamespace + "Action");
                        XElement nodeNode = eachTableNode.Element(xNamespace + "NodeAddress");
                        XElement lengthNode = eachTableNode.Element(xNamespace + "Length");
                        XElement remoteNode = eachTableNode.Element(xNamespace + "RemoteAddress");
                        XElement localNode = eachTableNode.Element(xNamespace + "LocalAddress");

                        // Defaults used for any field whose node is missing or unparsable.
                        bool isRead = false, use = false;
                        int nodeAddress = 0, length = 0;

                        if (useNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Apply");
                        }
                        else if (useNode.Value.ToLower().Equals("true"))
                            use = true;
                        else
                            use = false;

                        if (actNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Action");
                        }
                        else if (actNode.Value.ToLower().Equals("read"))
                            isRead = true;
                        else
                            isRead = false;

                        if (nodeNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Node Address");
                        }
                        else if (!int.TryParse(nodeNode.Value, out nodeAddress))
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid node address : " + nodeNode.Value);
                        }

                        if (lengthNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not Length");
                        }
                        else if (!int.TryParse(lengthNode.Value, out length))
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid lenght " + lengthNode.Value);
                        }

                        // Missing address nodes fail the read, and the addresses are stored below
                        // as empty strings.
                        if(remoteNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Tareget Address");
                        }

                        if (localNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Local Address");
                        }

                        // The fields are assigned even when some nodes were missing, so a partly
                        // broken table gets defaults rather than keeping its earlier values.
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].Apply = use;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].IsRead = isRead;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].NodeAddr = nodeAddress;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].Length = length;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].RemotePoint = remoteNode == null ? string.Empty : remoteNode.Value;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].LocalPoint = localNode == null ? string.Empty : localNode.Value;

                    }
                }
            }

            // ethernet master table
            parentNode = tableRoot.Element(xNamespace + "Ethernet");
            if (parentNode == null)
            {
                isSuccess = false;
                Logger.WriteLog("Plc Parameter read parameter file", "Can not finde Serial Master table");
            }
            else
            {
                // Same steps as the serial tables, plus Ip, Port, Protocol and Type.
                for (int serMTblCnt = 0; serMTblCnt < EthernetMasterTables.Length; serMTblCnt++)
                {

                    int portNo = EthernetMasterTables[serMTblCnt].PortNo + 1;
                    XElement comNode = parentNode.Element(xNamespace + "Com" + portNo.ToString());
                    if (comNode == null)
                    {
                        isSuccess = false;
                        Logger.WriteLog("Plc parameter read parameter file", "Can not find Com" + portNo.ToString() + " of master rable");
                        continue;
                    }
                    for (int eachSerMTblCnt = 0; eachSerMTblCnt < EthernetMasterTables[serMTblCnt].Count; eachSerMTblCnt++)
                    {
                        int eachTableNo = EthernetMasterTables[serMTblCnt][eachSerMTblCnt].Number + 1;
                        XElement eachTableNode = comNode.Element(xNamespace + "Table" + eachTableNo.ToString());

                        if (eachTableNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file", "Can not find table" + eachTableNo.ToString() + " of Com" + portNo.ToString());
                            continue;
                        }

                        XElement useNode = eachTableNode.Element(xNamespace + "Apply");
                        XElement actNode = eachTableNode.Element(xNamespace + "Action");
                        XElement nodeNode = eachTableNode.Element(xNamespace + "NodeAddress");
                        XElement lengthNode = eachTableNode.Element(xNamespace + "Length");
                        XElement remoteNode = eachTableNode.Element(xNamespace + "RemoteAddress");
                        XElement localNode = eachTableNode.Element(xNamespace + "LocalAddress");
                        XElement ipNode = eachTableNode.Element(xNamespace + "Ip");
                        XElement portNode = eachTableNode.Element(xNamespace + "Port");
                        XElement protocolNode = eachTableNode.Element(xNamespace + "Protocol");
                        XElement typeNode = eachTableNode.Element(xNamespace + "Type");

                        bool isRead = false, use = false;
                        int nodeAddress = 0, length = 0, ip = 0, port = 0;

                        if (useNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Apply");
                        }
                        else if (useNode.Value.ToLower().Equals("true"))
                            use = true;
                        else
                            use = false;

                        if (actNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Action");
                        }
                        else if (actNode.Value.ToLower().Equals("read"))
                            isRead = true;
                        else
                            isRead = false;

                        if (nodeNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Node Address");
                        }
                        else if (!int.TryParse(nodeNode.Value, out nodeAddress))
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid node address : " + nodeNode.Value);
                        }

                        if (lengthNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not Length");
                        }
                        else if (!int.TryParse(lengthNode.Value, out length))
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid length " + lengthNode.Value);
                        }

                        if (remoteNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Tareget Address");
                        }

                        if (localNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Local Address");
                        }

                        // Ip is parsed as a single decimal integer, matching the way the writer
                        // emits Ip.ToString().
                        if (ipNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not Ip");
                        }
                        else if (!int.TryParse(ipNode.Value, out ip))
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid Ip " + ipNode.Value);
                        }

                        if (portNode == null)
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not port");
                        }
                        else if (!int.TryParse(portNode.Value, out port))
                        {
                            isSuccess = false;
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid port " + portNode.Value);
                        }


                        EthernetMasterTables[serMTblCnt][eachSerMTblCnt].Apply = use;
                        EthernetMasterTables[serMTblCnt][eachSerMTblCnt].IsRead = isRead;
                        EthernetMasterTables[serMTblCnt][eachSerMTblCnt].NodeAddr = nodeAddress;
                        EthernetMasterTables[serMTblCnt][eachSerMTblCnt].Length = length;
                        EthernetMasterTables[serMTblCnt][eachSerMTblCnt].RemotePoint = remoteNode == null ? string.Empty : remoteNode.Value;
                        EthernetMasterTables[serMTblCnt][eachSerMTblCnt].LocalPoint = localNode == null ? string.Empty : localNode.Value;

                        // The as cast keeps the read going: a table of another type gets only the
                        // shared fields set above.
                        EthernetMasterTable bufEth = EthernetMasterTables[serMTblCnt][eachSerMTblCnt] as EthernetMasterTable;

                        if (bufEth != null)
                        {
                            bufEth.Ip = ip;
                            bufEth.Port = port;
                            // Protocol and type are restored only by name, through ProtocolName
                            // and TypeName. A missing node gives an empty name.
                            bufEth.ProtocolName = protocolNode == null ? string.Empty : protocolNode.Value;
                            bufEth.TypeName = typeNode == null ? string.Empty : typeNode.Value;
                        }

                    }
                }
            }

            if (isDefaultFile)
                IsEdited = false;

            return isSuccess;
        }

        /// <summary>
        /// Builds the same document as WriteParameters and writes it through an AES encryptor using
        /// the caller's key and IV. Unlike WriteParameters, it has no default file name and leaves
        /// IsEdited untouched. The directory is created when it is missing.
        /// </summary>
        public void WriteParameterToEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            XDocument bodyNode = new XDocument();
            XElement rootNode = new XElement(xNamespace + "EMotionPlcParameter");

            XElement watchDog = new XElement(xNamespace + "WatchDog");
            XElement comSetting = new XElement(xNamespace + "ComSetting");
            XElement masterTable = new XElement(xNamespace + "MasterTable");

            XElement scan = new XElement(xNamespace + "Scan");
            XElement inter = new XElement(xNamespace + "Int");
            scan.Value = ScanWatchDog.ToString();
            inter.Value = IntWatchDog.ToString();

            watchDog.Add(scan);
            watchDog.Add(inter);
            rootNode.Add(watchDog);

            for (int comIdx = 0; comIdx < SerialComPorts.Length; comIdx++)
            {
                XElement bufCom = new XElement(xNamespace + "Com" + (SerialComPorts[comIdx].Number + 1).ToString());
                for (int jdx = 0; jdx < SerialPortAttribute.Length; jdx++)
                {
                    XElement bufPort = new XElement(xNamespace + SerialPortAttribute[jdx].Item2);
                    bufPort.Value = SerialComPorts[comIdx][SerialPortAttribute[jdx].Item2].Value;
                    bufCom.Add(bufPort);
                }
                comSetting.Add(bufCom);
            }
            for (int comIdx = 0; comIdx < EthernetComPorts.Length; comIdx++)
            {
                XElement bufCom = new XElement(xNamespace + "Com" + (EthernetComPorts[comIdx].Number + 1).ToString());
                for (int jdx = 0; jdx < EthernetPortAttribute.Length; jdx++)
                {
                    XElement bufPort = new XElement(xNamespace + EthernetPortAttribute[jdx].Item2);
                    bufPort.Value = EthernetComPorts[comIdx][EthernetPortAttribute[jdx].Item2].Value;
                    bufCom.Add(bufPort);
                }
                comSetting.Add(bufCom);
            }

            rootNode.Add(comSetting);


            XElement serialTableNode = new XElement(xNamespace + "Serial");

            for (int prtCnt = 0; prtCnt < SerialMasterTables.Length; prtCnt++)
            {
                MasterTableList bufTableList = SerialMasterTables[prtCnt];

                if (bufTableList != null)
                {
                    XElement bufPortNode = new XElement(xNamespace + "Com" + (bufTableList.PortNo + 1).ToString());

                    for (int tblCnt = 0; tblCnt < bufTableList.Count; tblCnt++)
                    {
                        MasterTable bufTable = bufTableList[tblCnt];
                        XElement eachSerialTableNode = new XElement(xNamespace + "Table" + (bufTable.Number + 1).ToString());

                        // 사용하는지 여부
                        // 읽기 쓰기
                        // 대상 주소 및 노드번호
                        // 길이
                        // 원래 주소
                        XElement useNode = new XElement(xNamespace + "Apply");
                        XElement actNode = new XElement(xNamespace + "Action");
                        XElement nodeNode = new XElement(xNamespace + "NodeAddress");
                        XElement lengthNode = new XElement(xNamespace + "Length");
                        XElement remoteNode = new XElement(xNamespace + "RemoteAddress");
                        XElement localNode = new XElement(xNamespace + "LocalAddress");

                        if (bufTable.Apply)
                            useNode.Value = "true";
                        else
                            useNode.Value = "false";

                        if (bufTable.IsRead)
                            actNode.Value = "read";
                        else
                            actNode.Value = "write";

                        nodeNode.Value = bufTable.NodeAddr.ToString();
                        lengthNode.Value = bufTable.Length.ToString();
                        remoteNode.Value = bufTable.RemotePoint == null ? string.Empty : bufTable.RemotePoint;
                        localNode.Value = bufTable.LocalPoint == null ? string.Empty : bufTable.LocalPoint;

                        eachSerialTableNode.Add(useNode);
                        eachSerialTableNode.Add(actNode);
                        eachSerialTableNode.Add(nodeNode);
                        eachSerialTableNode.Add(lengthNode);
                        eachSerialTableNode.Add(remoteNode);
                        eachSerialTableNode.Add(localNode);

                        bufPortNode.Add(eachSerialTableNode);

                    }

                    serialTableNode.Add(bufPortNode);
                }

            }
            masterTable.Add(serialTableNode);


            // write ethernet master
            XElement ethernetTableNode = new XElement(xNamespace + "Ethernet");

            for (int prtCnt = 0; prtCnt < EthernetMasterTables.Length; prtCnt++)
            {
                MasterTableList bufTableList = EthernetMasterTables[prtCnt];

                if (bufTableList != null)
                {
                    XElement bufPortNode = new XElement(xNamespace + "Com" + (bufTableList.PortNo + 1).ToString());

                    for (int tblCnt = 0; tblCnt < bufTableList.Count; tblCnt++)
                    {
                        EthernetMasterTable bufTable = (EthernetMasterTable)bufTableList[tblCnt];
                        XElement eachSerialTableNode = new XElement(xNamespace + "Table" + (bufTable.Number + 1).ToString());

                        // 사용하는지 여부
                        // 읽기 쓰기
                        // 대상 주소 및 노드번호
                        // 길이
                        // 원래 주소
                        XElement useNode = new XElement(xNamespace + "Apply");
                        XElement actNode = new XElement(xNamespace + "Action");
                        XElement nodeNode = new XElement(xNamespace + "NodeAddress");
                        XElement lengthNode = new XElement(xNamespace + "Length");
                        XElement remoteNode = new XElement(xNamespace + "RemoteAddress");
                        XElement localNode = new XElement(xNamespace + "LocalAddress");
                        XElement protocolNode = new XElement(xNamespace + "Protocol");
                        XElement ipNode = new XElement(xNamespace + "Ip");
                        XElement portNode = new XElement(xNamespace + "Port");
                        XElement typeNode = new XElement(xNamespace + "Type");


                        if (bufTable.Apply)
                            useNode.Value = "true";
                        else
                            useNode.Value = "false";

                        if (bufTable.IsRead)
                            actNode.Value = "read";
                        else
                            actNode.Value = "write";

                        nodeNode.Value = bufTable.NodeAddr.ToString();
                        lengthNode.Value = bufTable.Length.ToString();
                        remoteNode.Value = bufTable.RemotePoint == null ? string.Empty : bufTable.RemotePoint; ;
                        localNode.Value = bufTable.LocalPoint == null ? string.Empty : bufTable.LocalPoint; ;
                        protocolNode.Value = bufTable.ProtocolName == null ? string.Empty : bufTable.ProtocolName;
                        ipNode.Value = bufTable.Ip.ToString();
                        portNode.Value = bufTable.Port.ToString();
                        typeNode.Value = bufTable.TypeName == null ? string.Empty : bufTable.TypeName;

                        eachSerialTableNode.Add(useNode);
                        eachSerialTableNode.Add(actNode);
                        eachSerialTableNode.Add(nodeNode);
                        eachSerialTableNode.Add(lengthNode);
                        eachSerialTableNode.Add(remoteNode);
                        eachSerialTableNode.Add(localNode);
                        eachSerialTableNode.Add(protocolNode);
                        eachSerialTableNode.Add(ipNode);
                        eachSerialTableNode.Add(portNode);
                        eachSerialTableNode.Add(typeNode);

                        bufPortNode.Add(eachSerialTableNode);

                    }

                    ethernetTableNode.Add(bufPortNode);
                }

            }
            masterTable.Add(ethernetTableNode);

            rootNode.Add(masterTable);

            bodyNode.Add(rootNode);


            // Aes.Create uses its default mode and padding, so the reader must use the same key,
            // IV and defaults. The Key and IV setters throw when the given lengths are not ones
            // AES accepts.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                // File.Create truncates an existing file. The inner CryptoStream is disposed
                // first, which writes the final padded block before the file is closed.
                using (FileStream fs = File.Create(Path.Combine(filePath, fileName)))
                using (CryptoStream crypto = new CryptoStream(fs, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // The document goes straight into the encrypting stream, so no plaintext copy
                    // is written to disk.
                    bodyNode.Save(crypto);
                }
            }
        }

        /// <summary>
        /// Decrypts with AES, then applies values as ReadParameters does, but returns nothing.
        /// Problems are only logged, there is no success result, and IsEdited is not reset. A wrong
        /// key or IV surfaces as an exception from decryption or XML parsing. The same structure
        /// from ReadParameterInfo is required.
        /// </summary>
        public void ReadParameterFromEncrXml(string filePath, string fileName, byte[] key, byte[] iv)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            XDocument bodyNode;
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                // File.OpenRead throws when the file is missing. Creating the directory beforehand
                // does not change that.
                using (FileStream fs = File.OpenRead(Path.Combine(filePath, fileName)))
                using (CryptoStream crypto = new CryptoStream(fs, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (XmlReader reader = XmlReader.Create(crypto))
                {
                    // The XmlReader reads from the decrypting stream, so the file is decrypted as
                    // it is parsed.
                    bodyNode = XDocument.Load(reader);
                }
            }

            XElement scanNode;
            XElement parentNode;

            var rootNode = bodyNode.Root;
            var watchDogRoot = rootNode.Element(xNamespace + "WatchDog");
            var comSetRoot = rootNode.Element(xNamespace + "ComSetting");
            var tableRoot = rootNode.Element(xNamespace + "MasterTable");

            // The root and watchdog checks throw as in ReadParameters, after the whole file has
            // been decrypted.
            if (!rootNode.Name.LocalName.Equals("EMotionPlcParameter"))
                throw new Exception("Invalid file format");

            if (watchDogRoot == null)
            {
                Logger.WriteLog("PlcParameter Read file", "Can not find node watchdog");
                throw (new Exception("Failed to read " + fileName + "."));
            }

            scanNode = watchDogRoot.Element(xNamespace + "Scan");
            var intNode = watchDogRoot.Element(xNamespace + "Int");
            int scanNum = 0, intNum = 0;

            if (scanNode == null)
            {
                Logger.WriteLog("PlcParameter Read file", "Can not find node scan watchdog");
            }
            else if (!int.TryParse(scanNode.Value, out scanNum))
            {
                Logger.WriteLog("PlcParameter Read file", "Invalid scan watchdog :$" + scanNode.Value);
            }

            if (intNode == null)
            {
                Logger.WriteLog("PlcParameter Read file", "Can not find node int watchdog");
            }
            else if (!int.TryParse(intNode.Value, out intNum))
            {
                Logger.WriteLog("PlcParameter Read file", "Invalid int watchdog :$" + intNode.Value);
            }

            // The watchdogs read as 0 when absent or invalid, and a change still marks the list
            // edited.
            IntWatchDog = intNum;
            ScanWatchDog = scanNum;

            for (int index = 0; index < SerialComPorts.Length; index++)
            {
                parentNode = comSetRoot.Element(xNamespace + "Com" + (SerialComPorts[index].Number + 1).ToString());
                if (parentNode == null)
                {
                    Logger.WriteLog("Plc Parameter Read parameter file", "Can not find Com" + (SerialComPorts[index].Number + 1).ToString());
                    continue;
                }
                for (int jdx = 0; jdx < SerialPortAttribute.Length; jdx++)
                {
                    var childNode = parentNode.Element(xNamespace + SerialPortAttribute[jdx].Item2);
                    if (childNode == null)
                    {
                        Logger.WriteLog("Plc Parameter Read parameter file", "Com" + (SerialComPorts[index].Number + 1).ToString() + " does not have " + SerialPortAttribute[jdx].Item2);
                        continue;
                    }
                    SerialComPorts[index][SerialPortAttribute[jdx].Item2].Value = childNode.Value;
                }
            }

            for (int index = 0; index < EthernetComPorts.Length; index++)
            {
                parentNode = comSetRoot.Element(xNamespace + "Com" + (EthernetComPorts[index].Number + 1).ToString());
                if (parentNode == null)
                {
                    Logger.WriteLog("Plc Parameter Read parameter file", "Can not find Com" + (EthernetComPorts[index].Number + 1).ToString());
                    continue;
                }
                for (int jdx = 0; jdx < EthernetPortAttribute.Length; jdx++)
                {
                    var childNode = parentNode.Element(xNamespace + EthernetPortAttribute[jdx].Item2);
                    if (childNode == null)
                    {
                        Logger.WriteLog("Plc Parameter Read parameter file", 
                            string.Format("Com{0} does not have {1}", 
                            (EthernetComPorts[index].Number + 1).ToString(), EthernetPortAttribute[jdx]));
                        continue;
                    }
                    EthernetComPorts[index][EthernetPortAttribute[jdx].Item2].Value = childNode.Value;
                }
            }


            // serial master table
            parentNode = tableRoot.Element(xNamespace + "Serial");
            // A missing Serial section is only logged here, and the method goes on to the Ethernet
            // section.
            if (parentNode == null)
            {
                Logger.WriteLog("Plc Parameter read parameter file", "Can not finde Serial Master table");
            }
            else
            {
                for (int serMTblCnt = 0; serMTblCnt < SerialMasterTables.Length; serMTblCnt++)
                {

                    int portNo = SerialMasterTables[serMTblCnt].PortNo + 1;
                    XElement comNode = parentNode.Element(xNamespace + "Com" + portNo.ToString());
                    if (comNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file", "Can not find Com" + portNo.ToString() + " of master rable");
                        continue;
                    }
                    for (int eachSerMTblCnt = 0; eachSerMTblCnt < SerialMasterTables[serMTblCnt].Count; eachSerMTblCnt++)
                    {
                        int eachTableNo = SerialMasterTables[serMTblCnt][eachSerMTblCnt].Number + 1;
                        XElement eachTableNode = comNode.Element(xNamespace + "Table" + eachTableNo.ToString());

                        if (eachTableNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file", "Can not find table" + eachTableNo.ToString() + " of Com" + portNo.ToString());
                            continue;
                        }

                        XElement useNode = eachTableNode.Element(xNamespace + "Apply");
                        XElement actNode = eachTableNode.Element(xNamespace + "Action");
                        XElement nodeNode = eachTableNode.Element(xNamespace + "NodeAddress");
                        XElement lengthNode = eachTableNode.Element(xNamespace + "Length");
                        XElement remoteNode = eachTableNode.Element(xNamespace + "RemoteAddress");
                        XElement localNode = eachTableNode.Element(xNamespace + "LocalAddress");

                        bool isRead = false, use = false;
                        int nodeAddress = 0, length = 0;

                        if (useNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Apply");
                        }
                        else if (useNode.Value.ToLower().Equals("true"))
                            use = true;
                        else
                            use = false;

                        if (actNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Action");
                        }
                        else if (actNode.Value.ToLower().Equals("read"))
                            isRead = true;
                        else
                            isRead = false;

                        if (nodeNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Node Address");
                        }
                        else if (!int.TryParse(nodeNode.Value, out nodeAddress))
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid node address : " + nodeNode.Value);
                        }

                        if (lengthNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not Length");
                        }
                        else if (!int.TryParse(lengthNode.Value, out length))
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid lenght " + lengthNode.Value);
                        }

                        if (remoteNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Tareget Address");
                        }

                        if (localNode == null)
                        {
                            Logger.WriteLog("Plc parameter read parameter file",
                                "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Local Address");
                        }

                        // As in the plain reader, a table that is found gets defaults for its
                        // missing fields.
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].Apply = use;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].IsRead = isRead;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].NodeAddr = nodeAddress;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].Length = length;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].RemotePoint = remoteNode == null ? string.Empty : remoteNode.Value;
                        SerialMasterTables[serMTblCnt][eachSerMTblCnt].LocalPoint = localNode == null ? string.Empty : localNode.Value;

                    }
                }
            }

            // ethernet master table
            parentNode = tableRoot.Element(xNamespace + "Ethernet");
            // A missing Ethernet section ends the method here, after the serial tables have
            // already been applied.
            if (parentNode == null)
            {
                Logger.WriteLog("Plc Parameter read parameter file", "Can not finde Serial Master table");
                return;
            }

            for (int serMTblCnt = 0; serMTblCnt < EthernetMasterTables.Length; serMTblCnt++)
            {

                int portNo = EthernetMasterTables[serMTblCnt].PortNo + 1;
                XElement comNode = parentNode.Element(xNamespace + "Com" + portNo.ToString());
                if (comNode == null)
                {
                    Logger.WriteLog("Plc parameter read parameter file", "Can not find Com" + portNo.ToString() + " of master rable");
                    continue;
                }
                for (int eachSerMTblCnt = 0; eachSerMTblCnt < EthernetMasterTables[serMTblCnt].Count; eachSerMTblCnt++)
                {
                    int eachTableNo = EthernetMasterTables[serMTblCnt][eachSerMTblCnt].Number + 1;
                    XElement eachTableNode = comNode.Element(xNamespace + "Table" + eachTableNo.ToString());

                    if (eachTableNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file", "Can not find table" + eachTableNo.ToString() + " of Com" + portNo.ToString());
                        continue;
                    }

                    XElement useNode = eachTableNode.Element(xNamespace + "Apply");
                    XElement actNode = eachTableNode.Element(xNamespace + "Action");
                    XElement nodeNode = eachTableNode.Element(xNamespace + "NodeAddress");
                    XElement lengthNode = eachTableNode.Element(xNamespace + "Length");
                    XElement remoteNode = eachTableNode.Element(xNamespace + "RemoteAddress");
                    XElement localNode = eachTableNode.Element(xNamespace + "LocalAddress");
                    XElement ipNode = eachTableNode.Element(xNamespace + "Ip");
                    XElement portNode = eachTableNode.Element(xNamespace + "Port");
                    XElement protocolNode = eachTableNode.Element(xNamespace + "Protocol");
                    XElement typeNode = eachTableNode.Element(xNamespace + "Type");

                    bool isRead = false, use = false;
                    int nodeAddress = 0, length = 0, ip = 0, port = 0;

                    if (useNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Apply");
                    }
                    else if (useNode.Value.ToLower().Equals("true"))
                        use = true;
                    else
                        use = false;

                    if (actNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Action");
                    }
                    else if (actNode.Value.ToLower().Equals("read"))
                        isRead = true;
                    else
                        isRead = false;

                    if (nodeNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Node Address");
                    }
                    else if (!int.TryParse(nodeNode.Value, out nodeAddress))
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid node address : " + nodeNode.Value);
                    }

                    if (lengthNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not Length");
                    }
                    else if (!int.TryParse(lengthNode.Value, out length))
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid length " + lengthNode.Value);
                    }

                    if (remoteNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Tareget Address");
                    }

                    if (localNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not have Local Address");
                    }

                    if (ipNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not Ip");
                    }
                    else if (!int.TryParse(ipNode.Value, out ip))
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid Ip " + ipNode.Value);
                    }

                    if (portNode == null)
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " does not port");
                    }
                    else if (!int.TryParse(portNode.Value, out port))
                    {
                        Logger.WriteLog("Plc parameter read parameter file",
                            "Can of Com" + portNo.ToString() + " table" + eachTableNo.ToString() + " invalid port " + portNode.Value);
                    }


                    EthernetMasterTables[serMTblCnt][eachSerMTblCnt].Apply = use;
                    EthernetMasterTables[serMTblCnt][eachSerMTblCnt].IsRead = isRead;
                    EthernetMasterTables[serMTblCnt][eachSerMTblCnt].NodeAddr = nodeAddress;
                    EthernetMasterTables[serMTblCnt][eachSerMTblCnt].Length = length;
                    EthernetMasterTables[serMTblCnt][eachSerMTblCnt].RemotePoint = remoteNode == null ? string.Empty : remoteNode.Value;
                    EthernetMasterTables[serMTblCnt][eachSerMTblCnt].LocalPoint = localNode == null ? string.Empty : localNode.Value;

                    // Tables of another type keep only the shared fields, as in ReadParameters.
                    EthernetMasterTable bufEth = EthernetMasterTables[serMTblCnt][eachSerMTblCnt] as EthernetMasterTable;

                    if (bufEth != null)
                    {
                        bufEth.Ip = ip;
                        bufEth.Port = port;
                        bufEth.ProtocolName = protocolNode == null ? string.Empty : protocolNode.Value;
                        bufEth.TypeName = typeNode == null ? string.Empty : typeNode.Value;
                    }

                }
            }
        }

        /// <summary>
        /// Fetches one serial port's settings from the device into the matching McsComPort. It
        /// returns 0 on success or when the device is not connected, -10 when no serial port has
        /// Number equal to portNo, and otherwise the device's error code. IsEdited is set to true
        /// on entry, before any of these outcomes.
        /// </summary>
        public int ReadSerialPort(int portNo, McsCommunicator mcsDevice)
        {
            int returnValue = 0;
            IsEdited = true;

            // When the device is not connected nothing is read and 0 is returned, the same value
            // as success, although IsEdited was already set.
            if (mcsDevice.Connection == McsComStatus.CONNECTED)
            {
                McsComPort comPort = null;
                // The buffer has 32 slots. The device call receives its first element by
                // reference, and each attribute's Item1 picks its slot, so an Item1 outside 0 to
                // 31 throws IndexOutOfRangeException.
                int[] comParam = new int[32];
                // The multi-port flag counts both port kinds: one serial port and one Ethernet
                // port together already count as multi-port, since 2 is greater than 1.
                int portLen = SerialComPorts.Length + EthernetComPorts.Length;
                bool isMultiPort = false;
                if (portLen > 1)
                    isMultiPort = true;

                // The loop has no break, so when several serial ports share portNo the last one is
                // used.
                foreach (var item in SerialComPorts)
                {
                    if (item.Number == portNo)
                        comPort = item;
                }

                if (comPort == null)
                {
                    Logger.WriteLog("PlcParameterList read serial port", "Can not find Serial port " + portNo.ToString());
                    returnValue = -10;
                }
                else
                {
                    // portNo is passed to the device as it is, the same zero-based value that
                    // matches Number.
                    returnValue = mcsDevice.GetPlcComChannel(out comParam[0], isMultiPort, portNo);
                    if (returnValue == 0)
                    {
                        foreach (var item in SerialPortAttribute)
                        {
                            // Each attribute takes the integer in its slot. For example, the pair
                            // (3, "Mode") is set from comParam[3]. Slots not named by any
                            // attribute are ignored.
                            comPort[item.Item2].SetValue(comParam[item.Item1]);
                        }
                    }
                    else
                    {
                        Logger.WriteLog("PlcParameterList read serial port", "Failed to get port info errorCode : " + returnValue.ToString());
                    }
                }
            }
            else
                returnValue = 0;

            return returnValue;
        }

        /// <summary>
        /// Sends one serial port's settings to the device, the reverse of ReadSerialPort. Each
        /// attribute's GetValue is packed into its Item1 slot, unlisted slots stay 0, and the
        /// buffer is sent. The return codes are the same, and IsEdited is not changed.
        /// </summary>
        public int WriteSerialPort(int portNo, McsCommunicator mcsDevice)
        {
            int returnValue = 0;
            if (mcsDevice.Connection == McsComStatus.CONNECTED)
            {
                McsComPort comPort = null;
                int[] comParam = new int[32];
                int portLen = SerialComPorts.Length + EthernetComPorts.Length;
                bool isMultiPort = false;
                if (portLen > 1)
                    isMultiPort = true;

                foreach (var item in SerialComPorts)
                {
                    if (item.Number == portNo)
                        comPort = item;
                }

                if (comPort == null)
                {
                    Logger.WriteLog("PlcParameterList read serial port", "Can not find Serial port " + portNo.ToString());
                    returnValue = -10;
                }
                else
                {
                    foreach (var item in SerialPortAttribute)
                    {
                        // When two attributes share an Item1, the one later in the list overwrites
                        // the slot.
                        comParam[item.Item1] = comPort[item.Item2].GetValue();
                    }

                    // The filled buffer is handed over in the same way as for reading: its first
                    // slot is passed as out.
                    returnValue = mcsDevice.SetPlcComChannel(out comParam[0], isMultiPort, portNo);
                    if (returnValue != 0)
                    {
                        Logger.WriteLog("PlcParameterList read serial port", "Failed to get port info errorCode : " + returnValue.ToString());
                    }
                }
            }
            else
                returnValue = 0;

            return returnValue;
        }

        /// <summary>
        /// Same as ReadSerialPort, but it searches only EthernetComPorts and uses
        /// EthernetPortAttribute for the slot mapping. A portNo that belongs to a serial port
        /// therefore gives -10.
        /// </summary>
        public int ReadEthernetPort(int portNo, McsCommunicator mcsDevice)
        {

            int returnValue = 0;
            IsEdited = true;

            if (mcsDevice.Connection == McsComStatus.CONNECTED)
            {
                McsComPort comPort = null;
                int[] comParam = new int[32];

                int portLen = SerialComPorts.Length + EthernetComPorts.Length;
                bool isMultiPort = false;
                if (portLen > 1)
                    isMultiPort = true;

                foreach (var item in EthernetComPorts)
                {
                    if (item.Number == portNo)
                        comPort = item;
                }

                if (comPort == null)
                {
                    Logger.WriteLog("PlcParameterList read serial port", "Can not find Serial port " + portNo.ToString());
                    returnValue = -10;
                }
                else
                {
                    // The same device call as the serial read. Only the attribute list used to
                    // unpack the buffer differs.
                    returnValue = mcsDevice.GetPlcComChannel(out comParam[0], isMultiPort, portNo);
                    if (returnValue == 0)
                    {
                        foreach (var item in EthernetPortAttribute)
                        {
                            comPort[item.Item2].SetValue(comParam[item.Item1]);
                        }
                    }
                    else
                    {
                        Logger.WriteLog("PlcParameterList read serial port", "Failed to get port info errorCode : " + returnValue.ToString());
                    }
                }
            }
            else
                returnValue = 0;
            return returnValue;
        }

        /// <summary>
        /// Same as WriteSerialPort for Ethernet ports: the port's attributes are packed by
        /// EthernetPortAttribute slots and sent. It returns 0 when disconnected, -10 for an unknown
        /// port, and otherwise the device code.
        /// </summary>
        public int WriteEthernetPort(int portNo, McsCommunicator mcsDevice)
        {
            int returnValue = 0;
            if (mcsDevice.Connection == McsComStatus.CONNECTED)
            {
                McsComPort comPort = null;
                int[] comParam = new int[32];

                int portLen = SerialComPorts.Length + EthernetComPorts.Length;
                bool isMultiPort = false;
                if (portLen > 1)
                    isMultiPort = true;

                foreach (var item in EthernetComPorts)
                {
                    if (item.Number == portNo)
                        comPort = item;
                }

                if (comPort == null)
                {
                    Logger.WriteLog("PlcParameterList read ethernet port", "Can not find Serial port " + portNo.ToString());
                    returnValue = -10;
                }
                else
                {
                    // Slots not covered by the Ethernet attribute list are sent as 0.
                    foreach (var item in EthernetPortAttribute)
                    {
                        comParam[item.Item1] = comPort[item.Item2].GetValue();
                    }

                    returnValue = mcsDevice.SetPlcComChannel(out comParam[0], isMultiPort, portNo);
                    if (returnValue != 0)
                    {
                        Logger.WriteLog("PlcParameterList write serial port", "Failed to get port info error Code : " + returnValue.ToString());
                    }

                }
            }
            else
                returnValue = 0;

            return returnValue;
        }
        // Mcs communicaitno check func - start

        public int ReadSerialMasterTable(int portNo, int tableNo, McsCommunicator mcsDevice)
        {
            // Reads one serial table from the device. It finds the list by PortNo (first match),
            // checks the table, checks the connection, then calls GetPlcMasterTable2 with the
            // Ethernet flag false and copies the six shared fields on success. It returns -10 for
            // an unknown port or table, -2 when disconnected, and otherwise the device code.
            // IsEdited is set to true even on an early return.
            MasterTableList bufTable = null;
            int errorCode = 0;
            bool isRead, use;
            int addr, length;
            // Both strings start empty because they are passed by ref and must be assigned first.
            // The device call may then replace them.
            string remotePoint = string.Empty, localPoint = string.Empty;
            bool isMultiport = false;
            IsEdited = true;


            // Unlike the port methods, this search breaks at the first list with a matching
            // PortNo.
            foreach (MasterTableList prtTable in SerialMasterTables)
            {
                if (prtTable.PortNo == portNo)
                {
                    bufTable = prtTable;
                    break;
                }
            }

            if (bufTable == null)
            {
                Logger.WriteLog("Parameter list read serial master table", "Can not find Com" + (portNo + 1).ToString());
                return -10;
            }

            // tableNo is used directly as the index into the port's list. ReadParameterInfo
            // numbers tables from 0, so index and Number agree.
            if (bufTable[tableNo] == null)
            {
                Logger.WriteLog("Parameter list read serial master table", "Can not find master table" + (portNo + 1).ToString());
                return -10;
            }

            if (mcsDevice.Connection != McsComStatus.CONNECTED)
            {
                Logger.WriteLog("Parameter list read serial master table", "Can not find master table" + (portNo + 1).ToString());
                return -2;
            }

            // The multi-port flag here counts master table lists, not the port arrays that the
            // port methods count.
            int prtCount = SerialMasterTables.Length + EthernetMasterTables.Length;
            if (prtCount > 1)
                isMultiport = true;

            // The arguments are the table number, then the outputs, then the port, the multi-port
            // flag and false for a serial table. The Ethernet outputs are received and dropped.
            errorCode = mcsDevice.GetPlcMasterTable2(tableNo, out isRead, out use, out addr, out length,
                                                    ref remotePoint, ref localPoint, portNo, isMultiport,
                                                    false, out int protocol, out int ip, out int port, out int type);
            // write new table info
            if (errorCode == 0)
            {
                // The fields are overwritten only when the device reports 0. On failure the table
                // keeps its old values.
                bufTable[tableNo].IsRead = isRead;
                bufTable[tableNo].Apply = use;
                bufTable[tableNo].Length = length;
                bufTable[tableNo].RemotePoint = remotePoint;
                bufTable[tableNo].LocalPoint = localPoint;
                bufTable[tableNo].NodeAddr = addr;

            }
            else
            {
                Logger.WriteLog("Parameter list read serial master table", "Can not read master table" + (portNo + 1).ToString() + " error code : " + errorCode.ToString());
            }
            return errorCode;
        }

        /// <summary>
        /// Sends one serial table to the device. Protocol, ip, port and type are sent as 0 with the
        /// Ethernet flag false. The checks and return codes match ReadSerialMasterTable, and
        /// IsEdited is not changed.
        /// </summary>
        public int WriteSerialMasterTable(int portNo, int tableNo, McsCommunicator mcsDevice)
        {
            MasterTableList bufTable = null;
            int errorCode = 0;
            bool isMultiport = false;
            int portCount = SerialMasterTables.Length + EthernetMasterTables.Length;

            if (portCount > 1)
                isMultiport = true;

            // Zero placeholders for the Ethernet-only arguments of the shared device call.
            int protocol = 0, ip = 0, port = 0, type = 0;

            foreach (MasterTableList prtTable in SerialMasterTables)
            {
                if (prtTable.PortNo == portNo)
                {
                    bufTable = prtTable;
                    break;
                }
            }

            if (bufTable == null)
            {
                Logger.WriteLog("Parameter list write serial master table", "Can not find Com" + (portNo + 1).ToString());
                return -10;
            }

            if (bufTable[tableNo] == null)
            {
                Logger.WriteLog("Parameter list write serial master table", "Can not find master table" + (portNo + 1).ToString());
                return -10;
            }

            if (mcsDevice.Connection != McsComStatus.CONNECTED)
            {
                Logger.WriteLog("Parameter list write serial master table", "Can not find master table" + (portNo + 1).ToString());
                return -2;
            }

            // The six shared fields are sent as held by the table, with no range check here.
            errorCode = mcsDevice.SetPlcMasterTable2(tableNo, bufTable[tableNo].IsRead, bufTable[tableNo].Apply,
                                                   bufTable[tableNo].NodeAddr, bufTable[tableNo].Length,
                                                   bufTable[tableNo].RemotePoint, bufTable[tableNo].LocalPoint,
                                                   portNo, isMultiport, false, protocol, ip, port, type);

            if (errorCode != 0)
            {
                Logger.WriteLog("Parameter list write serial master table", "Can not read master table" + (portNo + 1).ToString() + " error code : " + errorCode.ToString());
            }
            return errorCode;
        }

        /// <summary>
        /// Sends one Ethernet table. The checks match the serial write. The table is then cast to
        /// EthernetMasterTable, and its Protocol, Ip, Port and Type are sent with the Ethernet flag
        /// true. It returns -10 for an unknown port or table, -2 when disconnected, and otherwise
        /// the device code.
        /// </summary>
        public int WriteEthernetMasterTable(int portNo, int tableNo, McsCommunicator mcsDevice)
        {
            MasterTableList bufTable = null;
            int errorCode = 0;
            bool isMultiport = false;

            if (SerialMasterTables.Length + EthernetMasterTables.Length > 1)
                isMultiport = true;

            foreach (MasterTableList prtTable in EthernetMasterTables)
            {
                if (prtTable.PortNo == portNo)
                {
                    bufTable = prtTable;
                    break;
                }
            }

            if (bufTable == null)
            {
                Logger.WriteLog("Parameter list write ethernet master table", "Can not find Com" + (portNo + 1).ToString());
                return -10;
            }

            if (bufTable[tableNo] == null)
            {
                Logger.WriteLog("Parameter list write ethernet master table", "Can not find master table" + (portNo + 1).ToString());
                return -10;
            }

            if (mcsDevice.Connection != McsComStatus.CONNECTED)
            {
                Logger.WriteLog("Parameter list write ethernet master table", "Can not find master table" + (portNo + 1).ToString());
                return -2;
            }

            // The cast throws InvalidCastException when the list holds a table of another type.
            // ReadParameterInfo creates only EthernetMasterTable entries for these lists.
            EthernetMasterTable bufEtherTable = (EthernetMasterTable)bufTable[tableNo];

            errorCode = mcsDevice.SetPlcMasterTable2(tableNo, bufTable[tableNo].IsRead, bufTable[tableNo].Apply,
                                                   bufTable[tableNo].NodeAddr, bufTable[tableNo].Length,
                                                   bufTable[tableNo].RemotePoint, bufTable[tableNo].LocalPoint,
                                                   portNo, isMultiport, true, bufEtherTable.Protocol,
                                                   bufEtherTable.Ip, bufEtherTable.Port, bufEtherTable.Type);

            if (errorCode != 0)
            {
                Logger.WriteLog("Parameter list write ethernet master table", "Can not read master table" + (portNo + 1).ToString() + " error code : " + errorCode.ToString());
            }
            return errorCode;
        }

        /// <summary>
        /// Reads one Ethernet table from the device and fills both the shared fields and Protocol,
        /// Ip, Port and Type. It returns -4 rather than -2 when disconnected, and otherwise follows
        /// ReadSerialMasterTable, including setting IsEdited at entry.
        /// </summary>
        public int ReadEthernetMasterTable(int portNo, int tableNo, McsCommunicator mcsDevice)
        {
            MasterTableList bufTable = null;
            int errorCode = 0;
            bool isRead, use;
            int addr, length;
            string remotePoint = string.Empty, localPoint = string.Empty;
            bool isMultiport = false;
            IsEdited = true;


            foreach (MasterTableList prtTable in EthernetMasterTables)
            {
                if (prtTable.PortNo == portNo)
                {
                    bufTable = prtTable;
                    break;
                }
            }

            if (bufTable == null)
            {
                Logger.WriteLog("Parameter list read ethernet master table", "Can not find Com" + (portNo + 1).ToString());
                return -10;
            }

            if (bufTable[tableNo] == null)
            {
                Logger.WriteLog("Parameter list read ethernet master table", "Can not find master table" + (portNo + 1).ToString());
                return -10;
            }

            if (mcsDevice.Connection != McsComStatus.CONNECTED)
            {
                Logger.WriteLog("Parameter list read ethernet master table", "Can not find master table" + (portNo + 1).ToString());
                return -4;
            }

            int prtCount = SerialMasterTables.Length + EthernetMasterTables.Length;
            if (prtCount > 1)
                isMultiport = true;

            // The Ethernet flag is true, so the protocol, ip, port and type outputs are used
            // below.
            errorCode = mcsDevice.GetPlcMasterTable2(tableNo, out isRead, out use, out addr, out length,
                                                    ref remotePoint, ref localPoint, portNo, isMultiport,
                                                    true, out int protocol, out int ip, out int port, out int type);
            // write new table info
            if (errorCode == 0)
            {
                bufTable[tableNo].IsRead = isRead;
                bufTable[tableNo].Apply = use;
                bufTable[tableNo].Length = length;
                bufTable[tableNo].RemotePoint = remotePoint;
                bufTable[tableNo].LocalPoint = localPoint;
                bufTable[tableNo].NodeAddr = addr;

                // The cast throws if the entry is not an EthernetMasterTable. It runs only after a
                // successful device read.
                EthernetMasterTable bufTableEther = (EthernetMasterTable)bufTable[tableNo];

                bufTableEther.Protocol = protocol;
                bufTableEther.Ip = ip;
                bufTableEther.Port = port;
                bufTableEther.Type = type;

            }
            else
            {
                Logger.WriteLog("Parameter list read ethernet master table", "Can not read master table" + (portNo + 1).ToString() + " error code : " + errorCode.ToString());
            }
            return errorCode;
        }

        /// <summary>
        /// Sends the two watchdogs to the device, IntWatchDog first and ScanWatchDog second,
        /// passing the first array element by reference. It returns the device's result as it is,
        /// without checking the connection or logging.
        /// </summary>
        public int WriteWatchDog(McsCommunicator mcsDevice)
        {
            int[] wdVelue = new int[2];
            wdVelue[0] = IntWatchDog;
            wdVelue[1] = ScanWatchDog;

            return mcsDevice.SetPlcWatchDog(out wdVelue[0]);
        }
        // Mcs communicaitno check func - end
    }


}
