/*
 * Abstract base for a program that lives both as a file on disk and as a numbered program on a
 * controller reached through McsCommunicator. Derived classes supply reading, writing and deleting
 * for plain files, encrypted files and the controller. This class keeps the shared attributes,
 * sorts programs by number, renames the disk file when the number changes, and locks a program on
 * the controller before refreshing its attributes from it. Only ProgNo raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;

namespace MelveNor
{
    public abstract partial class McsProgram : IComparable<McsProgram>, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances; GetProgramInfoFromController uses it to format Date, so
        /// changing it affects every Date set afterwards.
        /// </summary>
        public static string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// Protected so derived classes can build their XML in this namespace.
        /// </summary>
        protected XNamespace xNamespace = XNamespace.Get("http://www.mcs-program.example");

        /// <summary>
        /// Stays -1 until the constructor assigns a number.
        /// </summary>
        private int _progNo = -1;
        private string _comment = string.Empty;

        public McsProgram(int programNo)
        {
            ProgNo = programNo;
        }

        /// <summary>
        /// Program File Number
        /// </summary>
        public int ProgNo { get => _progNo;
            set
            {
                // PropertyChanged is raised only when the number actually changes, so setting the
                // same value again is silent.
                if (value != _progNo)
                {
                    _progNo = value;
                    OnPropertyChanged("ProgNo");
                }
            }
        }

        /// <summary>
        /// File Path
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// FileName
        /// </summary>
        public virtual string FileName { get; set; }

        public string Comment { get => _comment;
            set
            {
                // The stored text is always upper case and at most MaxCommentLength characters;
                // for example "ab" is stored as "AB". A null value throws here.
                value = value.ToUpper();
                if (value.Length > MaxCommentLength)
                {
                    _comment = value.Substring(0, MaxCommentLength);
                }
                else
                {
                    _comment = value;
                }
            }
        }

        public virtual int FileSize { get; set; }
        public string Date { get; set; }
        public McFileStatus McStatus { get; set; }
        public virtual bool IsEdited { get; set; } = false;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// File Allocation Table
        /// </summary>
        public int Fat { get; set; }

        /// <summary>
        /// Derived classes implement each storage path: plain files, files encrypted with a key and
        /// IV, and the controller through the communicator.
        /// </summary>
        public abstract void ReadProgram(string filePath, string fileName, bool updateAttr = false);

        public abstract void ReadEncrProgram(string filePath, string fileName, byte[] key, byte[] iv);

        public abstract int ReadProgram(McsCommunicator mcsCommunicator);

        public abstract void WriteProgram(string filePath, string fileName, bool updateAttr = false);
        public abstract void WriteEncrProgram(string filePath, string fileName, byte[] key, byte[] iv);

        public abstract int WriteProgramToController(McsCommunicator mcsCommunicator);
        public abstract void DeleteProgram(string filePath);
        public abstract int DeleteProgram(McsCommunicator mcsCommunicator);

        public abstract string GetProgram();

        public int CompareTo(McsProgram other)
        {
            // Sorts in ascending order of program number; a null argument throws.
            return ProgNo - other.ProgNo;
        }

        public void RenumberProgram(string filePath, bool isController, int number, bool isXml = true)
        {
            FileInfo file = new FileInfo(Path.Combine(filePath, FileName));
            // The new name keeps the current extension, so FileName "5.xml" renumbered to 12
            // becomes "12.xml".
            FileInfo newFile = new FileInfo(Path.Combine(filePath, number.ToString() + file.Extension));
            if (newFile.Exists)
            {
                Logger.WriteLog("McsProgram", "Edit Number : " + number.ToString() + " alredy exist", 2u);
                // If the target name is taken, both ProgNo and the file stay as they were.
                return;
            }
            // The number changes even when no file exists on disk, and that raises
            // PropertyChanged.
            ProgNo = number;
            if (file.Exists)
            {
                file.MoveTo(Path.Combine(filePath, string.Format("{0}{1}", number, file.Extension)));
            }
        }

        public int LockProgram(McsCommunicator mcsCommunicator)
        {
            int result = 0;
            StringBuilder commentstr = new StringBuilder(40);
            commentstr.Length = 40;
            // Returns -2 when there is no connection. Otherwise it returns the lock result, and
            // only a zero result goes on to refresh the attributes from the controller.
            if (mcsCommunicator.Connection == McsComStatus.CONNECTED)
            {
                result = mcsCommunicator.LockProgram(ProgNo);
                if (result == 0)
                {
                    result = GetProgramInfoFromController(mcsCommunicator); //Get Data From Controller
                }
            }
            else
            {
                result = -2;
            }
            return result;
        }

        /// <summary>
        /// Get Mc controller Program Info
        /// </summary>
        public int GetProgramInfoFromController(McsCommunicator mcsCommunicator)
        {
            int[] para = new int[5];
            string name;
            int result = mcsCommunicator.GetProgramInfoByFileNo(ProgNo, out para[0], out name);
            if (result == 0)
            {
                // Status values that McFileStatus does not define fall back to Normal.
                if (Enum.IsDefined(typeof(McFileStatus), para[2]))
                {
                    McStatus = (McFileStatus)para[2];
                }
                else
                {
                    McStatus = McFileStatus.Normal;
                }
                if ((this is EmdProgram) == false)
                    Date = DateTime.FromOADate(para[3]).ToString(DateFormat);
                FileSize = para[4];
            }

            return result;
        }


        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
