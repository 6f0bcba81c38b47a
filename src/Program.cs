/*
 * Starts the program: it prepares the working directory data, keeps the command-line arguments and
 * runs the file registration step, then runs the main form's message loop.
 */
using System;
using System.Windows.Forms;

namespace 图像快快V
{
    /// <summary>
    /// 程序运行空间
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 程序主运行区间
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //初始化各项参数
            WorldItems.ProgramRunningData.InitialDir();
            // Stored before the main form is constructed, so the form can read the arguments while
            // it starts up.
            WorldItems.ProgramRunningData.CommandArgs = args;
            PublicFunctions.InitFileRegist();

            //开始执行
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
        }


    }
}
