/*
 * Loads alarm definitions from an AlarmInfo.xml file into a dictionary keyed by alarm number, then
 * turns an alarm number plus its data word into display text. ReadAlarmFile must run first: it
 * picks the file's folder, chooses Korean or English text from the current UI culture, and adds
 * each valid alarm element, skipping and logging duplicates or incomplete entries. For numbers
 * never loaded, the lookup members return null, an empty string or AlarmType.Unknown.
 * CreateAlarmMeessage decodes the data word differently per alarm type and asks McsCommunicator
 * for error text on interpreter alarms.
 */
using MelveNor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LorneRel
{
    public class McsAlarm
    {
        public Language LanguageSetting { get; set; } = Language.Eng;

        public enum AlarmType { Info, Warning, Axis, Interpreter, Unknown };

        protected McsCommunicator McsCommunicator;
        /// <summary>
        /// Filled only by ReadAlarmFile; a second call keeps earlier entries and treats repeated
        /// numbers as duplicates.
        /// </summary>
        protected Dictionary<int, AlarmData> AlarmDictionary = new Dictionary<int, AlarmData>();

        /// <summary>
        /// The Kor, Eng, Title and Content children are looked up in this namespace, so children
        /// outside it are not found.
        /// </summary>
        private XNamespace _xNamespace = "http://www.emotiontek.com/";

        public McsAlarm(McsCommunicator mcsCommunicator)
        {
            McsCommunicator = mcsCommunicator;
        }

        public AlarmData this[int alarmNo]
        {
            get
            {
                if (AlarmDictionary.ContainsKey(alarmNo) == true)
                {
                    return AlarmDictionary[alarmNo];
                }
                else
                {
                    return null;
                }
            }
        }

        public void ReadAlarmFile(string filePathOrg)
        {
            string strAlarmFilePath;
            string ExtraAlarmFilePathDir = string.Empty;
            string strAlarmFileName = "AlarmInfo.xml";

            // For backward compatibility
            int i = 0;
            // The body always leaves on its first pass: if AlarmInfo.xml is in filePathOrg, that
            // folder is used; otherwise an Alarm folder beside the part of the path before
            // "Parameter".
            while (i < 1)
            {
                FileInfo fileInfo;
                fileInfo = new FileInfo(Path.Combine(filePathOrg, strAlarmFileName));

                if (fileInfo.Exists == true)
                {
                    ExtraAlarmFilePathDir = filePathOrg;
                    break;
                }
                else
                {
                    if (i == 0)
                    {
                        // For "C:\Proj\Parameter", startIndex is 8 and the folder becomes
                        // "C:\Proj\Alarm". A path without "Parameter" gives -1, and Substring then
                        // throws.
                        int startIndex = filePathOrg.IndexOf("Parameter");
                        ExtraAlarmFilePathDir = Path.Combine(filePathOrg.Substring(0, (startIndex - 1)), "Alarm");
                        break;
                    }
                    else
                    {
                        throw new Exception("Can not find alarm information file : " + fileInfo.FullName);
                    }
                }
            }

            // Language
            if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ko-KR") == true)
            {
                LanguageSetting = Language.Kor;
            }
            else // When the current UI culture is not determined, the default language is English.
            {
                LanguageSetting = Language.Eng;
            }

            // If the fallback folder has no AlarmInfo.xml, XDocument.Load throws and no alarms are
            // added.
            var items = XDocument.Load(Path.Combine(ExtraAlarmFilePathDir, strAlarmFileName)).Root.Elements();

            foreach (XElement alarmElement in items)
            {
                // "Alarm12" yields "12". Names that are not a number once every "Alarm" is removed
                // fail TryParse and are skipped without a log entry.
                string alarmNoString = alarmElement.Name.LocalName.Replace("Alarm", ""); // 중복된 문자열 삭제
                int alarmNo = 0;

                if (int.TryParse(alarmNoString, out alarmNo) == true)
                {
                    // 이미 알람이 등록되어 있는지 체크
                    if (AlarmDictionary.ContainsKey(alarmNo) == true)
                    {
                        // The first definition of a number wins. Duplicates are only logged, and
                        // they reach the log file only when Logger.LogRefLevel is at least 3.
                        Logger.WriteLog("Read Alarm file", "Alarm " + alarmNo.ToString() + " is duplicated", (uint)LogLevel.ERROR);
                        continue;
                    }

                    // 알람 타입 읽어오기
                    XAttribute typeAttribute = alarmElement.Attribute("type");

                    XElement dataElement;
                    // 언어 체크
                    if (LanguageSetting == Language.Kor)
                    {
                        dataElement = alarmElement.Element(_xNamespace + "Kor");
                    }
                    else
                    {
                        dataElement = alarmElement.Element(_xNamespace + "Eng");
                    }

                    // An alarm needs both the text element for the current language and a type
                    // attribute. A missing Title or Content only leaves that text empty.
                    if(dataElement == null)
                    {
                        Logger.WriteLog("Read Alarm file", alarmElement.Name.LocalName + " does not have Data node", (uint)LogLevel.ERROR);
                        continue;
                    }

                    // 노드가 유효한지 체크
                    if (typeAttribute == null)
                    {
                        Logger.WriteLog("Read Alarm file", alarmElement.Name.LocalName + " does not have type node", (uint)LogLevel.ERROR);
                        continue;
                    }

                    // 알람 추가
                    XElement titleElement = dataElement.Element(_xNamespace + "Title");
                    XElement contentElement = dataElement.Element(_xNamespace + "Content");
                    AlarmData alarmData = new AlarmData();
                    alarmData.AlarmNo = alarmNo;
                    alarmData.AlarmTitle = titleElement?.Value ?? string.Empty;
                    alarmData.AlarmContents = contentElement?.Value ?? string.Empty;

                    // Alarm type
                    if (typeAttribute.Value.Equals("info"))
                    {
                        alarmData.Type = AlarmType.Info;
                    }
                    else if(typeAttribute.Value.Equals("axis"))
                    {
                        alarmData.Type = AlarmType.Axis;
                    }
                    else if (typeAttribute.Value.Equals("interpreter"))
                    {
                        alarmData.Type = AlarmType.Interpreter;
                    }
                    else if (typeAttribute.Value.Equals("warning"))
                    {
                        alarmData.Type = AlarmType.Warning;
                    }
                    else
                    {
                        Logger.WriteLog("Read alarm info", string.Format("Alarm {0} type is {1}", alarmData.AlarmNo.ToString(), alarmData.Type), (uint)LogLevel.ERROR);
                    }

                    // Dictionary 추가
                    AlarmDictionary.Add(alarmData.AlarmNo, alarmData);
                }
            }
        }

        public string GetAlarmMessage(int alarmNo, int alarmData)
        {
            if(AlarmDictionary.ContainsKey(alarmNo) == true)
            {
                return CreateAlarmMeessage(alarmData, AlarmDictionary[alarmNo]);
            }
            else
            {
                return string.Empty;
            }
        }

        public AlarmType GetAlarmType(int alarmNo)
        {
            if (AlarmDictionary.ContainsKey(alarmNo) == true)
            {
                return AlarmDictionary[alarmNo].Type;
            }
            else
            {
                return AlarmType.Unknown;
            }
        }

        public string CreateAlarmMeessage(int alarmData, AlarmData alarmInfo)
        {
            StringBuilder alarmMessage = new StringBuilder();

            // Unknown has no case, so an alarm of that type produces an empty string.
            switch (alarmInfo.Type)
            {
                case AlarmType.Info:
                    alarmMessage.AppendLine(alarmInfo.AlarmTitle);
                    alarmMessage.Append(alarmInfo.AlarmContents);
                    break;
                case AlarmType.Axis:
                    alarmMessage.AppendLine(alarmInfo.AlarmTitle);
                    alarmMessage.Append("Axis " + alarmData + " : " + alarmInfo.AlarmContents);
                    break;
                case AlarmType.Interpreter:
                    int fileStep = 0;
                    int progNo = 0;

                    alarmMessage.AppendLine(alarmInfo.AlarmTitle);
                    alarmMessage.AppendLine(alarmInfo.AlarmContents);

                    // 리모트 중에는 PC 프로그램의 파일 상태를 읽을 수 없으므로 에러 원인을 텍스트로 직접 읽음
                    string errorText = string.Empty;
                    // A nonzero result is treated as failure and only logged; the message is still
                    // built with whatever errorText holds.
                    if (McsCommunicator.GetErrorOccuredProgramCode(ref errorText) != 0)
                    {
                        Logger.WriteLog("McsAlarm.CreateAlarmMessage", "Failed to get error text", (uint)LogLevel.ERROR);
                    }

                    if (((alarmData >> 31) & (0x01)) == 0x01) // Multi file
                    {
                        progNo = (alarmData >> 20) & 0x7ff;
                        fileStep = (alarmData & 0xfffff);
                        alarmMessage.Append("Program " + progNo + " Line " + fileStep + " : " + errorText);
                    }
                    else // Single file
                    {
                        fileStep = alarmData;
                        alarmMessage.Append("Line " + fileStep + " : " + errorText);
                    }
                    alarmMessage.AppendLine();
                    break;
                case AlarmType.Warning:
                    alarmMessage.AppendLine(alarmInfo.AlarmTitle).AppendLine();

                    // The top four bits pick a prefix: 0x20000000 gives 2 and "COM ". Codes other
                    // than 1 to 3 add no prefix.
                    int typeCode = (alarmData >> 28) & (0x0f);
                    switch (typeCode)
                    {
                        case 0x01:
                            alarmMessage.Append("PLC ");
                            break;
                        case 0x02:
                            alarmMessage.Append("COM ");
                            break;
                        case 0x03:
                            alarmMessage.Append("Parameter ");
                            break;
                    }
                    alarmMessage.Append(alarmInfo.AlarmContents);
                    break;
            }
           
            return alarmMessage.ToString();
        }
    }

    public class AlarmData
    {
        public int AlarmNo { get; set; }
        public string AlarmTitle { get; set; }
        public string AlarmContents { get; set; }
        public McsAlarm.AlarmType Type { get; set; }
    }
}
