using System.IO;
using System.Windows.Forms;

namespace 图像快快V.WorldItems
{
    /// <summary>
    /// State of the running program: its arguments, the open file and its folders.
    /// </summary>
    internal static class ProgramRunningData//程序运行数据
    {
        public static string[] CommandArgs = new string[0];
        /// <summary>
        /// "" means untitled.
        /// </summary>
        public static string nowFileName = "";
        public static bool isFileModified = false;
        public static string SysDir;
        public static string ImageDir;
        public static string HelpDir;

        /// <summary>
        /// The program's folder and its IMAGE and help subfolders.
        /// </summary>
        public static void InitialDir()
        {
            SysDir = Application.StartupPath;
            ImageDir = Path.Combine(SysDir, "IMAGE");
            HelpDir = Path.Combine(SysDir, "help");
        }

        public static void ChangeSysDir(string dir)
        {
            SysDir = dir;
        }

        public static void ChangeImageDir(string dir)
        {
            ImageDir = dir;
        }

        public static void ChangeHelpDir(string dir)
        {
            HelpDir = dir;
        }

        /// <summary>
        /// Puts the folder in place of a leading :SYS:, :IMAGE: or :HELP:, and turns '\' into the
        /// platform's separator.
        /// </summary>
        public static string ReadPath(string path)
        {
            if (path.StartsWith(":SYS:"))
                path = SysDir + path.Substring(5);
            else if (path.StartsWith(":IMAGE:"))
                path = ImageDir + path.Substring(7);
            else if (path.StartsWith(":HELP:"))
                path = HelpDir + path.Substring(6);
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
