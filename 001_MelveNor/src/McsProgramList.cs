/*
 * Keeps a project's list of motion programs and PLC programs and moves it between three places: a
 * plain XML list file under ProjProgramPath, a Rijndael-encrypted copy of that file, and the
 * controller reached through McsCommunicator. The read methods clear and refill ProgramList and
 * PlcPrograms, and ReadPrograms or ReadEncryptedPrograms then load each program's body from the
 * Plc, Mc or Job workspace folder, so a list read has to come first. PlcFileNames, filled here
 * only from the plcFiles arguments, supplies PLC file base names and must hold every PLC program
 * number before bodies are read, encrypted or decrypted. ProgramType decides whether entries are
 * EmdProgram or TextProgram objects and which workspace folder holds their files. EncryptPrograms
 * and DecryptPrograms convert the list and every program file between plain and encrypted form,
 * deleting each source program file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace MelveNor
{
    public class McsProgramList : IMcsProgramManagement
    {
        #region public properties
        
        /// <summary>
        /// Kept sorted by the read methods and DeleteProgram; AddProgram and CopyProgram append new
        /// entries without sorting.
        /// </summary>
        public List<McsProgram> ProgramList { get; private set; } = new List<McsProgram>();

        /// <summary>
        /// Filled from plcFiles when reading from disk, or from controller directories whose
        /// program number falls outside 0..250.
        /// </summary>
        public List<TextProgram> PlcPrograms { get; private set; } = new List<TextProgram>();

        public McsCommunicator McsCommunicator { get; private set; }

        /// <summary>
        /// Updated during the controller directory scan; it stays at the last "Searching" message
        /// if the scan stops on an error.
        /// </summary>
        public string CurrentStatusText { get; private set; } = string.Empty;

        /// <summary>
        /// The three workspace paths are computed on each access, so changing ProjProgramPath moves
        /// all of them; a ProjProgramPath ending in Program gives Program\Plc, Program\Mc and
        /// Program\Job.
        /// </summary>
        public string PlcWorkspacePath => Path.Combine(ProjProgramPath, "Plc");

        public string McWorkspacePath => Path.Combine(ProjProgramPath, "Mc");

        public string JobWorkspacePath => Path.Combine(ProjProgramPath, "Job");

        /// <summary>
        /// PlcPrograms is searched first, so a number present in both lists returns the PLC
        /// program; within a list the first match in list order wins, and null comes back when
        /// neither list has the number.
        /// </summary>
        public McsProgram this[int progNo]
        {
            get
            {
                if (PlcPrograms.Select(x => x.ProgNo).Contains(progNo))
                {
                    return this.PlcPrograms.Where(x => x.ProgNo == progNo).ElementAt(0);
                }

                if (ProgramList.Select(x => x.ProgNo).Contains(progNo))
                {
                    return this.ProgramList.Where(x => x.ProgNo == progNo).ElementAt(0);
                }

                return null;
            }
        }
        
        /// <summary>
        /// Raw text of the OperationProgramNumber element; a read leaves it null when the element
        /// is absent, and the writers store null as an empty element.
        /// </summary>
        public string OperationProgramNo { get; set; }

        /// <summary>
        /// Axis count given to every EmdProgram created here; the controller read replaces it with
        /// MaxAxisCount.
        /// </summary>
        public int AxisCount { get; set; } = 6;

        /// <summary>
        /// Chooses EmdProgram or TextProgram for list entries and, together with the Mc value,
        /// which workspace folder holds program files.
        /// </summary>
        public McsProgramType ProgramType { get; protected set; }

        public string ProjProgramPath { get; set; } = string.Empty;
        #endregion

        #region protected attribute

        /// <summary>
        /// Plain and encrypted list file names, both placed directly in ProjProgramPath.
        /// </summary>
        protected string ProgramInfoFileName = "ProgramListInfo.xml";
        protected string ProgramInforEncryptFileName = "ProgramListInfo.encrxml";
        /// <summary>
        /// Applied to every element name read and written; the No attribute carries no namespace,
        /// and a list file whose elements use any other namespace yields no programs.
        /// </summary>
        protected XNamespace xNamespace = XNamespace.Get(@"http://www.obnora.com");

        /// <summary>
        /// Maps a PLC file number to its comment, which also serves as the base name of its program
        /// file; replaced as a whole whenever plcFiles is non-null.
        /// </summary>
        public Dictionary<int, string> PlcFileNames = new Dictionary<int, string>();
        #endregion

        #region constructor
        /// <summary>
        /// ProjProgramPath is fixed from the process current directory at construction, so a later
        /// change of current directory does not move it.
        /// </summary>
        public McsProgramList(McsProgramType programType, int axisCount, McsCommunicator mcsDevice)
        {
            ProgramType = programType;
            this.McsCommunicator = mcsDevice;
            this.AxisCount = axisCount;
            this.ProjProgramPath = Path.Combine(Environment.CurrentDirectory, "Program");
        }
        #endregion
        #region public method

        /// <summary>
        /// Read program list information.
        /// </summary>
        public int ReadProgramListInfo(bool fromController, (int fileNo, string comment)[] plcFiles, int axisCount = 6)
        {
            // Returns 0 on success, -101 when the Program folder or ProgramListInfo.xml is
            // missing, or the controller read's result. ProgramList is emptied first in every
            // case, so a failed read leaves it empty.
            int retVal = 0;
            string comment;
            // PlcPrograms is cleared by the branch that fills it.
            this.ProgramList.Clear();
            // load from controller
            if (fromController == true)
            {
                retVal = ReadProgramListInfoFromController();
            }
            // load from directory
            else
            {
                // PLC entries come only from plcFiles; a null plcFiles leaves PlcPrograms empty
                // and keeps the previous PlcFileNames.
                this.PlcPrograms.Clear();
                if (plcFiles != null)
                {
                    foreach (var item in plcFiles)
                    {
                        var plcProc = new TextProgram(item.fileNo, isPlc: true)
                        {
                            Comment = item.comment,
                            IsPlc = true,
                        };
                        this.PlcPrograms.Add(plcProc);
                    }
                    // ToDictionary throws ArgumentException when plcFiles repeats a file number,
                    // after PlcPrograms has already received every entry.
                    this.PlcFileNames = plcFiles.ToDictionary(key => key.fileNo, value => value.comment);
                }

                // Both the folder and the list file must exist for anything to be loaded into
                // ProgramList.
                DirectoryInfo projSetInfo = new DirectoryInfo(this.ProjProgramPath);
                FileInfo projSetFile = new FileInfo(Path.Combine(this.ProjProgramPath, ProgramInfoFileName));

                if (!projSetInfo.Exists || !projSetFile.Exists)
                {
                    // The caller gets -101 with PLC entries already loaded and ProgramList empty.
                    retVal = -101;
                }
                else
                {
                    XDocument doc = XDocument.Load(Path.Combine(ProjProgramPath, ProgramInfoFileName));

                    // Descendants finds Program elements at any depth, so the Programs wrapper
                    // written by WriteProgramListInfo is found without naming it.
                    IEnumerable<XElement> programElements = doc.Descendants(xNamespace + "Program");
                    XElement operationProg = doc.Root.Element(xNamespace + "OperationProgramNumber");
                    this.OperationProgramNo = operationProg?.Value;
                    foreach (var item in programElements)
                    {
                        comment = item.Value;
                        // Elements whose No attribute is missing or not an integer are skipped;
                        // numbers are not range-checked, and a repeated number gives repeated
                        // entries.
                        if (int.TryParse(item.Attribute("No")?.Value, out int progNo) && comment != null)
                        {
                            if (this.ProgramType == McsProgramType.Emd)
                            {
                                this.ProgramList.Add(new EmdProgram(progNo, this.AxisCount) { Comment = comment });
                            }
                            else
                            {
                                this.ProgramList.Add(new TextProgram(progNo, false) { Comment = comment });
                            }
                        }
                    }
                }
            }
            // Sorted by McsProgram's own comparison, so the result does not depend on element
            // order in the file.
            this.ProgramList?.Sort();
            return retVal;
        }

        /// <summary>
        /// Read program list information from controller
        /// </summary>
        public int ReadProgramListInfoFromController()
        {
            // Returns 0 with both lists empty when there is no communicator or it is disconnected;
            // otherwise the last query's code after a full scan, or the first nonzero code from a
            // directory query.
            int retVal = 0;
            int[] argu = new int[5];

            this.ProgramList.Clear();
            this.PlcPrograms.Clear();
            // load from controller
            if (this.McsCommunicator != null && this.McsCommunicator.Connection != McsComStatus.DISCONNECTED)
            {
                // Set before any entry is built, so every EmdProgram from this scan uses the
                // controller's MaxAxisCount.
                AxisCount = this.McsCommunicator.MaxAxisCount;
                // Directories 1 up to MaxProgramCount - 1 are queried; with MaxProgramCount 100
                // that is 1..99, and directory 0 is never asked.
                for (int searchDirNo = 1; searchDirNo < this.McsCommunicator.MaxProgramCount; searchDirNo++)
                {
                    CurrentStatusText = "Searching directory No." + searchDirNo.ToString();
                    retVal = this.McsCommunicator.GetProgramInfoByDirectoryNo(searchDirNo, out argu[0], out string comment);
                    if (retVal == 0)
                    {
                        // Program numbers 0..250 become list programs; any other number, negative
                        // or 251 and above, is filed as a PLC program.
                        if (argu[0] >= 0 && argu[0] < 251)
                        {
                            // Controllers reporting OS minor version 7 or 12 get EmdProgram
                            // entries whatever ProgramType is, and each entry then reads its own
                            // details from the controller.
                            if (this.McsCommunicator.OsVersionMinor == 7 || this.McsCommunicator.OsVersionMinor == 12)
                            {
                                EmdProgram emdProg = new EmdProgram(argu[0], this.AxisCount)
                                {
                                    Comment = comment,
                                    Fat = argu[1],
                                    McStatus = (McFileStatus)argu[2]
                                };

                                retVal = emdProg.ReadProgramInfo(this.McsCommunicator);
                                // A failed detail read is logged and the entry is still added;
                                // retVal is overwritten by the next directory query, except after
                                // the last directory, where it becomes the method's result.
                                if (retVal != 0)
                                {
                                    Logger.WriteLog("McsProgramList.ReadProgramListInfo", "Failed to get emd program date " + retVal.ToString(), 3u);
                                }

                                this.ProgramList.Add(emdProg);
                            }
                            else
                            {
                                // bad progam, forced to be 0 date
                                if (argu[3] < 0)
                                {
                                    argu[3] = 0;
                                    Logger.WriteLog("McsProgramList.ReadProgramListInfo", "Program " + argu[0].ToString() + " Invalid date : " + argu[3].ToString(), 1u);
                                }
                                this.ProgramList.Add(
                                    new TextProgram(argu[0], false)
                                    {
                                        Comment = comment,
                                        Fat = argu[1],
                                        McStatus = (McFileStatus)argu[2],
                                        Date = DateTime.FromOADate(argu[3]).ToString(McsProgram.DateFormat),
                                        FileSize = argu[4],
                                    });
                            }
                        }
                        else
                        {
                            // PLC entries get no comment, and Date holds the raw number as text
                            // rather than a formatted date; PlcFileNames is left as it was.
                            PlcPrograms.Add(new TextProgram(argu[0], true)
                            {
                                FileSize = argu[4],
                                Date = argu[3].ToString(),
                            });
                        }
                    }
                    else
                    {
                        // Stops at the first failing directory without sorting; entries found so
                        // far stay in both lists.
                        return retVal;
                    }
                }

                CurrentStatusText = "Complete to search directory";
            }
            this.ProgramList.Sort();
            return retVal;
        }

        /// <summary>
        /// Read program list information from directory.
        /// </summary>
        public void ReadProgramListFromDirectory()
        {
            DirectoryInfo directory = null;
            // Mc lists scan the Mc workspace; every other type, Emd included, scans Job.
            if (ProgramType == McsProgramType.Mc)
            {
                directory = new DirectoryInfo(this.McWorkspacePath);
            }
            else
            {
                directory = new DirectoryInfo(this.JobWorkspacePath);
            }

            // Comments are saved by number before clearing so that files found again keep them,
            // while entries with no file are dropped; this ToDictionary throws if ProgramList
            // holds a number twice.
            var progComments = ProgramList.ToDictionary(t => t.ProgNo, t => t.Comment);
            ProgramList.Clear();

            // A missing folder leaves ProgramList empty.
            if (directory.Exists)
            {
                foreach (var file in directory.GetFiles())
                {
                    string? comment = string.Empty;
                    int progNo;
                    // Any extension is accepted if the name parses to 0..99. "07.txt" counts as 7,
                    // and "7.txt" plus "7.xml" add one entry.
                    if (int.TryParse(Path.GetFileNameWithoutExtension(file.Name), out progNo) && ((progNo >= 0) && (progNo <= 99)) && !ProgramList.Any(x => x.ProgNo == progNo))
                    {
                        // Files with no earlier entry get an empty comment.
                        if (progComments.ContainsKey(progNo))
                        {
                            comment = progComments[progNo];
                        }

                        if (ProgramType == McsProgramType.Emd)
                        {
                            this.ProgramList.Add(new EmdProgram(progNo, this.AxisCount) { Comment = comment });
                        }
                        else
                        {
                            this.ProgramList.Add(new TextProgram(progNo, false) { Comment = comment });
                        }
                    }
                }
            }

            this.ProgramList?.Sort();
        }

        /// <summary>
        /// Write program list information.
        /// </summary>
        public int WriteProgramListInfo()
        {
            int retVal = 0;
            DirectoryInfo projSetInfo = new DirectoryInfo(this.ProjProgramPath);
            XDocument xDoc = new XDocument();

            if (projSetInfo.Exists == false)
            {
                // Creates ProjProgramPath, including missing parent folders, so Save does not fail
                // on a new project.
                projSetInfo.Create();
            }

            XElement infoElement = new XElement(xNamespace + "ProgramInfo");
            XElement operationProgram = new XElement(xNamespace + "OperationProgramNumber");
            XElement programs = new XElement(xNamespace + "Programs");

            // set operation program
            operationProgram.Value = this.OperationProgramNo ?? string.Empty;

            // add each program info to xml
            foreach (var prog in this.ProgramList)
            {
                // Program number 3 with comment Weld becomes a Program element with No="3" and
                // text Weld, which ReadProgramListInfo parses back.
                XElement programElement = new XElement(xNamespace + "Program", new XAttribute("No", prog.ProgNo.ToString()));
                // SetValue rejects null, so every entry needs a non-null Comment here.
                programElement.SetValue(prog.Comment);
                programs.Add(programElement);
            }

            infoElement.Add(operationProgram);
            infoElement.Add(programs);
            xDoc.Add(infoElement);
            xDoc.Save(Path.Combine(ProjProgramPath, this.ProgramInfoFileName));
            return retVal;
        }

        /// <summary>
        /// Read program list from encrypted xml.
        /// </summary>
        public void ReadProgramListFromEncrXml((int fileNo, string comment)[] plcFiles, int axisCount, byte[] key, byte[] iv)
        {
            // Unlike ReadProgramListInfo, a missing folder or encrypted list throws
            // FileNotFoundException instead of returning a code, and the loaded list is not
            // sorted.
            string comment;
            this.PlcPrograms.Clear();
            this.ProgramList.Clear();

            // PLC handling matches the plain read, including the ArgumentException on a repeated
            // file number.
            if (plcFiles != null)
            {
                foreach (var item in plcFiles)
                {
                    TextProgram plcProc = new TextProgram(item.fileNo, isPlc: true)
                    {
                        Comment = item.comment,
                        IsPlc = true,
                    };
                    PlcPrograms.Add(plcProc);
                }
                PlcFileNames = plcFiles.ToDictionary(x => x.fileNo, value => value.comment);
            }

            DirectoryInfo projSetInfo = new DirectoryInfo(ProjProgramPath);
            FileInfo projSetFile = new FileInfo(Path.Combine(ProjProgramPath, ProgramInforEncryptFileName));

            if (!projSetInfo.Exists || !projSetFile.Exists)
            {
                // PLC entries are already loaded when this throws, while ProgramList is empty.
                throw new FileNotFoundException("Can not find file : " + projSetFile.FullName);
            }
            else
            {
                XDocument doc = null;
                using (var rijndaelCrypto = new RijndaelManaged())
                {
                    // Key and IV must match those given to WriteProgramListToEncrXml, whose
                    // padding and mode settings are repeated here; Rijndael accepts 16, 24 or 32
                    // byte keys, and the IV must be 16 bytes for the default block size.
                    rijndaelCrypto.Key = key;
                    rijndaelCrypto.IV = iv;

                    rijndaelCrypto.Padding = PaddingMode.PKCS7;
                    rijndaelCrypto.Mode = CipherMode.CBC;
                    using (var fileStream = File.OpenRead(projSetFile.FullName))
                    using (CryptoStream cryptoStream = new CryptoStream(fileStream, rijndaelCrypto.CreateDecryptor(rijndaelCrypto.Key, rijndaelCrypto.IV), CryptoStreamMode.Read))
                    {
                        // The XML is parsed straight from the decrypting stream, so no plaintext
                        // copy is written to disk.
                        doc = XDocument.Load(cryptoStream);
                    }
                }

                {
                    IEnumerable<XElement> programElements = doc.Descendants(xNamespace + "Program");
                    {
                        XElement operationProg = doc.Root.Element(xNamespace + "OperationProgramNumber");
                        this.OperationProgramNo = operationProg?.Value;

                        foreach (var item in programElements)
                        {
                            comment = item.Value;
                            if (int.TryParse(item.Attribute("No")?.Value, out int progNo) && comment != null)
                            {
                                if (this.ProgramType == McsProgramType.Emd)
                                {
                                    this.ProgramList.Add(new EmdProgram(progNo, this.AxisCount) { Comment = comment });
                                }
                                else
                                {
                                    this.ProgramList.Add(new TextProgram(progNo, false) { Comment = comment });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write program list to encrypted xml.
        /// </summary>
        public void WriteProgramListToEncrXml(byte[] key, byte[] iv)
        {
            // Builds the same XML as WriteProgramListInfo but saves only the encrypted file; the
            // plain list file is left untouched.
            DirectoryInfo projSetInfo = new DirectoryInfo(ProjProgramPath);
            XDocument xDoc = new XDocument();

            if (projSetInfo.Exists == false)
            {
                projSetInfo.Create();
            }

            XElement infoElement = new XElement(xNamespace + "ProgramInfo");
            XElement operationProgram = new XElement(xNamespace + "OperationProgramNumber");
            XElement programs = new XElement(xNamespace + "Programs");
            
            // set operation program
            operationProgram.Value = this.OperationProgramNo ?? string.Empty;

            // add each program info to xml
            for (int i = 0; i < ProgramList.Count; i++)
            {
                XElement programElement = new XElement(xNamespace + "Program", new XAttribute("No", ProgramList[i].ProgNo.ToString()));
                programElement.SetValue(ProgramList[i].Comment);
                programs.Add(programElement);
            }

            infoElement.Add(operationProgram);
            infoElement.Add(programs);
            xDoc.Add(infoElement);

            using (var rijndaelCrypto = new RijndaelManaged())
            {
                rijndaelCrypto.Key = key;
                rijndaelCrypto.IV = iv;

                rijndaelCrypto.Padding = PaddingMode.PKCS7;
                rijndaelCrypto.Mode = CipherMode.CBC;
                // File.Create truncates any earlier encrypted list. The CryptoStream is disposed
                // before the file stream, which writes the final padded block before the file
                // closes.
                using (var fileStream = File.Create(Path.Combine(ProjProgramPath, ProgramInforEncryptFileName)))
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, rijndaelCrypto.CreateEncryptor(rijndaelCrypto.Key, rijndaelCrypto.IV), CryptoStreamMode.Write))
                {
                    xDoc.Save(cryptoStream);
                }
            }
        }

        /// <summary>
        /// Read programs
        /// </summary>
        public void ReadPrograms()
        {
            // PLC files are named from PlcFileNames in upper case (as the Comment setter names them) plus ".txt". Emd uses prog.FileName in Job;
            // others use "{No}.txt" in Mc.
            foreach (var prog in PlcPrograms)
            {
                // Throws KeyNotFoundException for a PLC program whose number is not a key in
                // PlcFileNames.
                prog.ReadProgram(this.PlcWorkspacePath, PlcFileNames[prog.ProgNo].ToUpper() + ".txt", true);
            }

            foreach (var prog in ProgramList)
            {
                if (this.ProgramType == McsProgramType.Emd)
                {
                    prog.ReadProgram(this.JobWorkspacePath, prog.FileName, true);
                }
                else
                {
                    prog.ReadProgram(this.McWorkspacePath, prog.ProgNo.ToString() + ".txt", true);
                }
            }
        }

        /// <summary>
        /// Read programs from encrupted files.
        /// </summary>
        public void ReadEncryptedPrograms(byte[] key, byte[] iv)
        {
            // PLC names keep the case stored in PlcFileNames here, while plain PLC files are
            // upper-cased; Emd program 7 reads 7.encrxml from Job, and other types read 7.encrtxt
            // from Mc.
            foreach (var prog in PlcPrograms)
            {
                prog.ReadEncrProgram(this.PlcWorkspacePath, PlcFileNames[prog.ProgNo] + ".encrtxt", key, iv);
            }

            foreach (var prog in ProgramList)
            {
                if (this.ProgramType == McsProgramType.Emd)
                {
                    prog.ReadEncrProgram(this.JobWorkspacePath, prog.ProgNo.ToString() + ".encrxml", key, iv);
                }
                else
                {
                    prog.ReadEncrProgram(this.McWorkspacePath, prog.ProgNo.ToString() + ".encrtxt", key, iv);
                }
            }
        }

        /// <summary>
        /// Add a program. If same program is exist, throw an exception.
        /// </summary>
        public int AddProgram(int progNo, string progComment)
        {
            // Always returns 0; a duplicate number throws an Exception whose message is just the
            // number. The number is not range-checked, and the list is not re-sorted after adding.
            int retVal = 0;
            if (this.ProgramList.Where(x => x.ProgNo == progNo).Count() > 0)
            {
                throw new Exception($"{progNo.ToString()}");
            }

            if (this.ProgramType == McsProgramType.Emd)
            {
                EmdProgram add = new EmdProgram(progNo, this.AxisCount) { Comment = progComment };
                add.Date = DateTime.Now.ToString(McsProgram.DateFormat);
                // retVal is still 0 here, so the entry is always added.
                if (retVal == 0)
                {
                    this.ProgramList.Add(add);
                    if (!Directory.Exists(this.JobWorkspacePath))
                    {
                        Directory.CreateDirectory(this.JobWorkspacePath);
                    }

                    FileInfo file = new FileInfo(Path.Combine(this.JobWorkspacePath, add.FileName));

                    // An existing file keeps its content; only a missing one is written from the
                    // new program object.
                    if (!file.Exists)
                    {
                        add.WriteProgram(Path.GetDirectoryName(file.FullName), file.Name, false);
                    }
                }
            }
            else
            {
                // Built with isPlc true and then switched to IsPlc false; an empty file is created
                // only when none exists, so an existing file's text stays on disk.
                TextProgram add = new TextProgram(progNo, true) { Comment = progComment };
                add.IsPlc = false;
                this.ProgramList.Add(add);
                add.IsEdited = true;
                if (!Directory.Exists(this.McWorkspacePath))
                {
                    Directory.CreateDirectory(this.McWorkspacePath);
                }

                FileInfo file = new FileInfo(Path.Combine(this.McWorkspacePath, add.FileName));
                add.Date = DateTime.Now.ToString(McsProgram.DateFormat);
                if (!file.Exists)
                {
                    file.Create().Close();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copy a program.
        /// </summary>
        public void CopyProgram(int srcProgNo, int targetProgNo)
        {
            // Throws when the source number is not in ProgramList. The target file keeps the
            // source extension, so a source FileName of 5.txt copied to 12 gives 12.txt,
            // overwriting any file of that name.
            McsProgram? srcProg = null;
            string filePath = this.ProjProgramPath;
            if (!GetProgram(srcProgNo, ref srcProg))
            {
                throw new Exception(MultiLanguage.ProgramNotExist);
            }

            FileInfo file = null;
            string fileExt = Path.GetExtension(srcProg.FileName);
            string targetFileName = targetProgNo.ToString() + fileExt;

            // Mc lists copy within the Mc workspace; every other type uses Job.
            if (this.ProgramType == McsProgramType.Mc)
            {
                filePath = this.McWorkspacePath;
            }
            else
            {
                filePath = this.JobWorkspacePath;
            }

            file = new FileInfo(Path.Combine(filePath, srcProg.FileName));
            // A missing source file is not an error; only the list is updated.
            if (file.Exists)
            {
                file.CopyTo(Path.Combine(filePath, targetFileName), true);
            }

            // The copy runs before AddProgram, whose file creation skips names that already exist,
            // so the copied content survives when both use the same file name. An existing target
            // only takes the source comment.
            var targetPrograms = this.ProgramList.Where(x => x.ProgNo == targetProgNo);
            if (targetPrograms.Count() == 0)
            {
                this.AddProgram(targetProgNo, srcProg.Comment);
            }
            else
            {
                targetPrograms.First().Comment = srcProg.Comment;
            }
        }

        /// <summary>
        /// Rename program.
        /// </summary>
        public void RenameProgram(int progNumber, string comment)
        {
            // Changes only the first entry with that number; an unknown number does nothing.
            foreach (var prog in this.ProgramList)
            {
                if (prog.ProgNo == progNumber)
                {
                    prog.Comment = comment;
                    break;
                }
            }
        }

        /// <summary>
        /// Edit program number.
        /// </summary>
        public void RenumberProgram(int progNumber, int numberAfter)
        {
            // The target number is checked before the range, so an existing target throws first; a
            // target of 120 throws the range error. The source number is only looked up after both
            // checks pass.
            McsProgram? program = null;
            GetProgram(numberAfter, ref program);

            if (program != null)
            {
                throw new Exception($"Program {numberAfter.ToString()} is already exist");
            }
            else if (numberAfter < 0 || numberAfter >= 100)
            {
                throw new Exception($"Program number must be in range 0 ~ 99");
            }

            // Emd entries pass the Job workspace to their own RenumberProgram and other types pass
            // Mc; ProgramList is not re-sorted afterwards.
            for (int i = 0; i < this.ProgramList.Count; i++)
            {
                if (this.ProgramList[i].ProgNo == progNumber)
                {
                    if (this.ProgramType == McsProgramType.Emd)
                    {
                        this.ProgramList[i].RenumberProgram(this.JobWorkspacePath, false, numberAfter, true);
                    }
                    else
                    {
                        this.ProgramList[i].RenumberProgram(this.McWorkspacePath, false, numberAfter, true);
                    }
                    return;
                }
            }
            // An unknown source number is only logged at level 2, with no exception.
            Logger.WriteLog("ProgramList", "Failed to edit program number : " + progNumber.ToString() + " -> " + numberAfter.ToString(), 2u);
        }

        /// <summary>
        /// Delete a program.
        /// </summary>
        public void DeleteProgram(int progNumber, bool onlyList)
        {
            // index counts the entries before the match, and removal waits until after the loop
            // because changing a List during foreach throws InvalidOperationException. With
            // onlyList true the files are left in place.
            bool find = false;
            int index = 0;

            foreach (var item in this.ProgramList)
            {
                if (item.ProgNo == progNumber)
                {
                    find = true;
                    if (onlyList)
                    {
                        break;
                    }
                    else if (this.ProgramType == McsProgramType.Emd)
                    {
                        item.DeleteProgram(this.JobWorkspacePath);
                    }
                    else
                    {
                        item.DeleteProgram(this.McWorkspacePath);
                    }
                    break;
                }

                index++;
            }
            if (find)
            {
                this.ProgramList.RemoveAt(index);
                this.ProgramList.Sort();
            }
        }

        /// <summary>
        /// Delete programs.
        /// </summary>
        public void DeletePrograms()
        {
            // Deletes every entry's files but leaves ProgramList and PlcPrograms unchanged; Emd
            // uses Job and other types use Mc.
            string path = (this.ProgramType == McsProgramType.Emd) ? this.JobWorkspacePath : this.McWorkspacePath;
            foreach (var item in ProgramList)
            {
                item.DeleteProgram(path);
            }
        }

        /// <summary>
        /// Get program.
        /// </summary>
        public bool GetProgram(int progNo, ref string program)
        {
            // Returns the first matching entry's text through program, which stays unchanged when
            // false is returned.
            for (int i = 0; i < this.ProgramList.Count; i++)
            {
                if (this.ProgramList[i].ProgNo == progNo)
                {
                    if (this.ProgramType == McsProgramType.Emd)
                    {
                        program = this.ProgramList[i].GetProgram();
                    }
                    else
                    {
                        program = this.ProgramList[i].GetProgram();
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// get program by line.
        /// </summary>
        public bool GetProgram(int progNo, ref string[] program)
        {
            // Windows line endings become \n before splitting, so A CRLF B CRLF gives three lines:
            // A, B and an empty last one; a lone carriage return stays inside its line.
            for (int i = 0; i < this.ProgramList.Count; i++)
            {
                if (this.ProgramList[i].ProgNo == progNo)
                {
                    string programString = string.Empty;
                    if (this.GetProgram(progNo, ref programString))
                    {
                        programString = programString.Replace("\r\n", "\n");
                        program = programString.Split('\n');
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// get program object.
        /// </summary>
        public bool GetProgram(int progNo, ref McsProgram? program)
        {
            // Returns the entry object itself, so changes to it change the list's entry; program
            // is untouched on false.
            for (int i = 0; i < this.ProgramList.Count; i++)
            {
                if (this.ProgramList[i].ProgNo == progNo)
                {
                    program = this.ProgramList[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Encrypt programs.
        /// </summary>
        public void EncryptPrograms(byte[] key, byte[] iv)
        {
            (int fileNo, string comment)[] plcFiles = this.PlcFileNames.Select(x => (x.Key, x.Value)).ToArray();
            // Reloads the list from the plain ProgramListInfo.xml. If it is missing (-101, e.g.
            // the list is encrypted already), nothing is written. The plain list file is kept.
            if (this.ReadProgramListInfo(false, plcFiles, this.AxisCount) != 0)
            {
                return;
            }

            this.WriteProgramListToEncrXml(key, iv);

            // Each PLC program is encrypted from its upper-case .txt when present, otherwise from
            // what the object already holds; the encrypted name keeps PlcFileNames' case, and the
            // plain file is deleted only after the encrypted write returns.
            foreach (var prog in this.PlcPrograms)
            {
                string plcTextName = this.PlcFileNames[prog.ProgNo].ToUpper() + ".txt";
                string plcEncrTextName = this.PlcFileNames[prog.ProgNo] + ".encrtxt";

                if (File.Exists(Path.Combine(PlcWorkspacePath, plcTextName)))
                {
                    prog.ReadProgram(this.PlcWorkspacePath, plcTextName, false);
                }

                prog.WriteEncrProgram(this.PlcWorkspacePath, plcEncrTextName, key, iv);
                if (File.Exists(Path.Combine(PlcWorkspacePath, plcTextName)))
                {
                    File.Delete(Path.Combine(this.PlcWorkspacePath, plcTextName));
                }
            }

            // List programs get no existence check: Mc program 7 goes from 7.txt to 7.encrtxt in
            // Mc, and Emd from 7.xml to 7.encrxml in Job. The plain file is deleted after
            // encryption, and File.Delete does nothing for a missing file.
            foreach (var prog in this.ProgramList)
            {
                string txtFileName = string.Empty;
                string encrTxtFileName = string.Empty;
                string workspacePath = string.Empty;

                if (this.ProgramType == McsProgramType.Emd)
                {
                    workspacePath = this.JobWorkspacePath;
                    txtFileName = prog.ProgNo.ToString() + ".xml";
                    encrTxtFileName = prog.ProgNo.ToString() + ".encrxml";
                }
                else
                {
                    workspacePath = this.McWorkspacePath;
                    txtFileName = prog.ProgNo.ToString() + ".txt";
                    encrTxtFileName = prog.ProgNo.ToString() + ".encrtxt";
                }

                prog.ReadProgram(workspacePath, txtFileName, false);
                prog.WriteEncrProgram(workspacePath, encrTxtFileName, key, iv);
                File.Delete(Path.Combine(workspacePath, txtFileName));
            }
        }

        /// <summary>
        /// Decrypt programs.
        /// </summary>
        public void DecryptPrograms(byte[] key, byte[] iv)
        {
            (int fileNo, string comment)[] plcFiles = this.PlcFileNames.Select(x => (x.Key, x.Value)).ToArray();
            // Throws FileNotFoundException before any file changes when the encrypted list is
            // missing; a successful read is written back as the plain list, and the encrypted list
            // file is kept.
            this.ReadProgramListFromEncrXml(plcFiles, this.AxisCount, key, iv);

            this.WriteProgramListInfo();

            // The plain upper-case .txt is written even when no encrypted file exists, from the
            // object's current text, and the encrypted file is deleted afterwards.
            foreach (var prog in PlcPrograms)
            {
                string plcTextName = this.PlcFileNames[prog.ProgNo].ToUpper() + ".txt";
                string plcEncrTextName = this.PlcFileNames[prog.ProgNo] + ".encrtxt";

                if (File.Exists(Path.Combine(PlcWorkspacePath, plcEncrTextName)))
                {
                    prog.ReadEncrProgram(this.PlcWorkspacePath, plcEncrTextName, key, iv);
                }

                prog.WriteProgram(this.PlcWorkspacePath, plcTextName, false);
                if (File.Exists(Path.Combine(PlcWorkspacePath, plcEncrTextName)))
                {
                    File.Delete(Path.Combine(this.PlcWorkspacePath, plcEncrTextName));
                }
            }

            // Every list program is read from its encrypted file with no existence check, written
            // as plain text, and then its encrypted file is deleted.
            foreach (var prog in this.ProgramList)
            {
                string txtFileName = string.Empty;
                string encrTxtFileName = string.Empty;
                string workspacePath = string.Empty;

                if (this.ProgramType == McsProgramType.Emd)
                {
                    workspacePath = this.JobWorkspacePath;
                    txtFileName = prog.ProgNo.ToString() + ".xml";
                    encrTxtFileName = prog.ProgNo.ToString() + ".encrxml";
                }
                else
                {
                    workspacePath = this.McWorkspacePath;
                    txtFileName = prog.ProgNo.ToString() + ".txt";
                    encrTxtFileName = prog.ProgNo.ToString() + ".encrtxt";
                }

                prog.ReadEncrProgram(workspacePath, encrTxtFileName, key, iv);
                prog.WriteProgram(workspacePath, txtFileName, false);
                File.Delete(Path.Combine(workspacePath, encrTxtFileName));
            }
        }

        /// <summary>
        /// Remove program from conctroller.
        /// </summary>
        public int RemoveFromController(int fileNo)
        {
            // Returns 0 when the number is not listed; the entry leaves ProgramList only when the
            // controller delete returns 0.
            McsProgram? prog = null;
            int errorCode = 0;
            this.GetProgram(fileNo, ref prog);
            if(prog != null)
            {
                errorCode = prog.DeleteProgram(this.McsCommunicator);
                if(errorCode == 0)
                {
                    this.ProgramList.Remove(prog);
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Change Lock/Unlock program status.
        /// </summary>
        public int ChangeProgramStatus(int fileNo)
        {
            // Returns LockProgram's controller result, or 0 when the number is not listed; the
            // list contents are not changed.
            McsProgram? prog = null;
            int errorCode = 0;
            this.GetProgram(fileNo, ref prog);
            if (prog != null)
            {
                errorCode = prog.LockProgram(this.McsCommunicator);
            }
            return errorCode;
        }

        /// <summary>
        /// Enumerator.
        /// </summary>
        public IEnumerable<McsProgram> GetEnumerator()
        {
            // Returns the live ProgramList, so later changes show up in a caller's iteration, and
            // changing the list during an enumeration throws.
            return ProgramList;
        }
        #endregion
    }
}
