using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;

namespace LorneRel
{
    /// <summary>
    /// kernel32.dll 사용 Ini 파일 클래스
    /// </summary>
    class CIni
    {
        #region kernel32.dll 함수 import

        /// <summary>
        /// Ini 파일에 값을 쓰는 함수
        /// </summary>
        /// <param name="section">섹션명</param>
        /// <param name="key">키값</param>
        /// <param name="val">넣어줄 값</param>
        /// <param name="filePath">Ini 파일의 경로</param>
        /// <returns></returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Ini 파일의 값을 읽어오는 함수
        /// </summary>
        /// <param name="section">섹션명</param>
        /// <param name="key">키값</param>
        /// <param name="def">null값으로 해주면 된다</param>
        /// <param name="retVal">값을 담을 변수(버퍼)</param>
        /// <param name="size">버퍼의 바이트 사이즈 (크기)</param>
        /// <param name="filePath">Ini 파일의 경로</param>
        /// <returns></returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #endregion

        #region 클래스 내에서만 사용되는 메서드, 함수

        /// <summary>
        /// 실행 폴더의 Config\(어셈블리명) 폴더에 있는 Ini 파일 경로를 돌려준다. 폴더와 파일이 없으면 만든다.
        /// nIniId 가 1 이면 homing.ini, 2 이면 basicParam.ini, 그 외 값은 config.ini
        /// </summary>
        /// <param name="nIniId"></param>
        /// <returns></returns>
        private string get_ini_path(int nIniId)
        {
            // Files live under Config\<assembly name> next to the executable, so each assembly
            // using this class gets its own folder.
            string path = System.Windows.Forms.Application.StartupPath + @"\Config\" + Assembly.GetExecutingAssembly().GetName().Name;

            DirectoryInfo di = new DirectoryInfo(path);

            if (!di.Exists)
                di.Create();

            string iniFilePath = path + @"\config.ini";

            //iniID가 1이면 Ini파일이 Homing.ini 파일이 된다.
            if (nIniId == 1)
                iniFilePath = path + @"\homing.ini";
            else if (nIniId == 2)
                iniFilePath = path + @"\basicParam.ini";

            // Append mode creates the file if it is missing and never truncates an existing one;
            // nothing is written. This runs on every read and write.
            FileStream fs = new FileStream(iniFilePath, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            sw.Flush();
            sw.Close();
            fs.Close();


            return iniFilePath;
        }

        #endregion

        #region Ini 파일 조작 함수

        /// <summary>
        /// Ini 파일 있는지 체크 없으면 만들김
        /// </summary>
        public void check_and_make_ini_file()
        {
            // Only config.ini is ensured here; homing.ini and basicParam.ini are created on first
            // use through get_ini_path.
            string iniFilePath = get_ini_path(0);

            FileStream fs = new FileStream(iniFilePath, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Ini 파일에 값을 쓰는 함수
        /// </summary>
        /// <param name="section">섹션명</param>
        /// <param name="key">키값</param>
        /// <param name="value">저장할 값</param>
        /// <returns></returns>
        public void WriteIniFile(int type, string section, string key, string value)
        {
            string iniFilePath = get_ini_path(type);

            // A null value deletes the key, and a null key deletes the whole section.
            WritePrivateProfileString(section, key, value, iniFilePath);
        }

        /// <summary>
        /// Ini 파일에 값을 읽어오는 함수
        /// </summary>
        /// <param name="section">섹션명</param>
        /// <param name="key">키값</param>
        /// <returns></returns>
        public string ReadIniFile(int type, string section, string key)
        {
            string iniFilePath = get_ini_path(type);

            StringBuilder retVal = new StringBuilder(255);
            // The size is counted in characters including the terminating null, so values longer
            // than 254 characters come back cut. A missing key or file yields an empty string.
            GetPrivateProfileString(section, key, "", retVal, retVal.Capacity, iniFilePath);

            return retVal.ToString();
        }
        #endregion
    }
}
