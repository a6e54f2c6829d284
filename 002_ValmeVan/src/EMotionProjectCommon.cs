/*
 * Holds process-wide name and path settings as static properties, initialised from the current
 * directory and the assembly name. ParseCommandLine can override them from single-dash options. A
 * run counts as external only when a device name and at least one project-name or path option are
 * both given. If the -c value then equals a fixed marker, each directory is checked, replaced by a
 * default under ProjectDirectory when missing or unusable, and given a trailing separator. Code
 * that reads these properties before ParseCommandLine runs sees the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ValmeVan
{
    public class EMotionProjectCommon
    {
        /// <summary>
        /// The -c value must equal this exact string for the path normalisation at the end of
        /// ParseCommandLine to run.
        /// </summary>
        private static readonly string EMOTION_ARG_DATA_COMMON = "EMOTION_APP_ARGUMENT1";
        /// <summary>
        /// A ProjectDirectory equal to this string skips that normalisation.
        /// </summary>
        private static readonly string EMOTION_ARG_DATA_PROJECT_DEFAULT_NAME = "EMOTION_APP_PROJECT";
        /// <summary>
        /// 외부 실행 여부.
        /// </summary>
        public static bool IsExternal
        {
            // Only ParseCommandLine sets this, and only to true, so a later call with fewer
            // options cannot turn it back off.
            get; protected set;
        } = false;
        /// <summary>
        /// 프로젝트 이름
        /// </summary>
        public static string ProjectName
        {
            get; set;
        } = "";
        /// <summary>
        /// 장치 이름
        /// </summary>
        public static string DeviceName
        {
            get; set;
        } = "";
        /// <summary>
        /// Command Line Parameter의 External 여부를 고려한 공용 인수.
        /// </summary>
        public static string EmotionArgCommon
        {
            get; protected set;
        } = "";
        /// <summary>
        /// 프로젝트 위치<br/>
        /// </summary>
        public static string ProjectDirectory
        {
            // This default has no trailing separator, unlike the three paths below; one is
            // appended only during external normalisation.
            get; set;
        } = Directory.GetCurrentDirectory();
        /// <summary>
        /// 프로그램 이름<br/>
        /// (어플리케이션 이름 자동으로 할당, 필요시 임시 할당 필요)
        /// </summary>
        public static string AppName
        {
            get; set;
        } = Assembly.GetExecutingAssembly().GetName().Name;
        /// <summary>
        /// 프로젝트 작업 공간 경로<br/>
        /// </summary>
        public static string WorkspacePath
        {
            // These defaults are fixed from the current directory when the class is first used.
            // They do not follow later changes to ProjectDirectory unless ParseCommandLine
            // rebuilds them.
            get; set;
        } = Path.Combine(Directory.GetCurrentDirectory(), "Workspace", Assembly.GetExecutingAssembly().GetName().Name) + Path.DirectorySeparatorChar;
        /// <summary>
        /// 프로젝트 설정 경로<br/>
        /// </summary>
        public static string ConfigPath
        {
            get; set;
        } = Path.Combine(Directory.GetCurrentDirectory(), "Config", Assembly.GetExecutingAssembly().GetName().Name) + Path.DirectorySeparatorChar;
        /// <summary>
        /// 프로젝트 로그 경로<br/>
        /// </summary>
        public static string LogPath
        {
            get; set;
        } = Path.Combine(Directory.GetCurrentDirectory(), "Log", Assembly.GetExecutingAssembly().GetName().Name) + Path.DirectorySeparatorChar;

        /// <summary>
        /// 환경 설정 파일 읽어들일 때 명령줄의 외부 여부에 따른 파싱 함수
        /// </summary>
        public static void ParseCommandLine(string[] args)
        {
            string key = "";
            bool bExternalPath = false;
            bool bExternal = false;

            // With fewer than two arguments no option can have a value, so nothing changes and
            // IsExternal stays false.
            if (args.Length < 2)
            {
                return;
            }

            /// command line 의 인자는 환경 설정 파일에 해당하는 인자가 없으므로 Substring 한다.
            for (int i = 0; i < args.Count(); i++)
            {
                // An argument is read as an option if it contains a dash, is at least two
                // characters long, and is followed by another argument. The key is everything
                // after the first dash, so "-logpath /tmp/log/" sets LogPath, while "--logpath"
                // yields the key "-logpath" and is ignored.
                if (args[i].Contains("-") && args[i].Length >= 2 && i + 1 < args.Length)
                {
                    key = args[i].Substring(args[i].IndexOf("-") + 1);

                    // Unknown keys are ignored, and a repeated key keeps its last value. projname
                    // and the four path keys set bExternalPath, while only dvcname sets bExternal;
                    // IsExternal needs both.
                    if (key.Equals("c"))
                    {
                        EmotionArgCommon = args[i + 1];
                    }
                    else
                    if (key.Equals("projname")) { bExternalPath = true; ProjectName = args[i + 1]; } else
                    if (key.Equals("dvcname")) { bExternal = true; DeviceName = args[i + 1]; }
                    /// 외부에서 실행할 시 프로그램 실행 경로 두 개의 옵션
                    else
                    if (key.Equals("projpath")) { bExternalPath = true; ProjectDirectory = args[i + 1]; } else
                    if (key.Equals("logpath")) { bExternalPath = true; LogPath = args[i + 1]; } else
                    if (key.Equals("workpath")) { bExternalPath = true; WorkspacePath = args[i + 1]; } else
                    if (key.Equals("confpath")) { bExternalPath = true; ConfigPath = args[i + 1]; }
                }
            }

            /// 두 개가 존재하므로 조건 에 맞추기 위해 명시적 비트 연산.
            if (bExternalPath & bExternal) IsExternal = true;

            /// 실행 경로 값을 강제로 할당해주는 부분.
            if (IsExternal && EmotionArgCommon.Equals(EMOTION_ARG_DATA_COMMON) && !ProjectDirectory.Equals(EMOTION_ARG_DATA_PROJECT_DEFAULT_NAME))
            {
                // An empty value, or a directory that does not exist or cannot be inspected, falls
                // back to the current directory.
                if (ProjectDirectory.Length > 0)
                {
                    try
                    {
                        if (!new DirectoryInfo(ProjectDirectory).Exists)
                        {
                            ProjectDirectory = Directory.GetCurrentDirectory();
                        }
                    }
                    catch (Exception)
                    {
                        ProjectDirectory = Directory.GetCurrentDirectory();
                    }

                    // Appends a separator only when the last character is not one. "/x/Proj" has
                    // length 7 and its last separator at 2, so it gets one; "/x/Proj/" does not.
                    if (ProjectDirectory.Length - 1 > ProjectDirectory.LastIndexOf(Path.DirectorySeparatorChar)) ProjectDirectory = ProjectDirectory + Path.DirectorySeparatorChar;
                }
                else
                {
                    ProjectDirectory = Directory.GetCurrentDirectory();
                }

                // An empty LogPath, for example from "-logpath" followed by an empty argument,
                // also takes the fallback below.
                if (LogPath.Length > 0)
                {
                    try
                    {
                        if (!new DirectoryInfo(LogPath).Exists)
                        {
                            // The fallback is built under the ProjectDirectory just normalised
                            // above, so that step must come first: ProjectDirectory "/p/" and
                            // AppName "App" give "/p/Log/App/".
                            LogPath = Path.Combine(ProjectDirectory, "Log", AppName) + Path.DirectorySeparatorChar;
                        }
                    }
                    catch (Exception)
                    {
                        LogPath = Path.Combine(ProjectDirectory, "Log", AppName) + Path.DirectorySeparatorChar;
                    }

                    // Applies the same trailing-separator rule as ProjectDirectory above.
                    if (LogPath.Length - 1 > LogPath.LastIndexOf(Path.DirectorySeparatorChar)) LogPath = LogPath + Path.DirectorySeparatorChar;
                }
                else
                {
                    LogPath = Path.Combine(ProjectDirectory, "Log", AppName) + Path.DirectorySeparatorChar;
                }

                if (ConfigPath.Length > 0)
                {
                    try
                    {
                        if (!new DirectoryInfo(ConfigPath).Exists)
                        {
                            // Falls back exactly as LogPath does, but under a Config folder.
                            ConfigPath = Path.Combine(ProjectDirectory, "Config", AppName) + Path.DirectorySeparatorChar;
                        }
                    }
                    catch (Exception)
                    {
                        ConfigPath = Path.Combine(ProjectDirectory, "Config", AppName) + Path.DirectorySeparatorChar;
                    }

                    if (ConfigPath.Length - 1 > ConfigPath.LastIndexOf(Path.DirectorySeparatorChar)) ConfigPath = ConfigPath + Path.DirectorySeparatorChar;
                }
                else
                {
                    ConfigPath = Path.Combine(ProjectDirectory, "Config", AppName) + Path.DirectorySeparatorChar;
                }

                if (WorkspacePath.Length > 0)
                {
                    try
                    {
                        if (!new DirectoryInfo(WorkspacePath).Exists)
                        {
                            // Falls back exactly as LogPath does, but under a Workspace folder.
                            WorkspacePath = Path.Combine(ProjectDirectory, "Workspace", AppName) + Path.DirectorySeparatorChar;
                        }
                    }
                    catch (Exception)
                    {
                        WorkspacePath = Path.Combine(ProjectDirectory, "Workspace", AppName) + Path.DirectorySeparatorChar;
                    }

                    if (WorkspacePath.Length - 1 > WorkspacePath.LastIndexOf(Path.DirectorySeparatorChar)) WorkspacePath = WorkspacePath + Path.DirectorySeparatorChar;
                }
                else
                {
                    WorkspacePath = Path.Combine(ProjectDirectory, "Workspace", AppName) + Path.DirectorySeparatorChar;
                }
            }
        }
    }
}
