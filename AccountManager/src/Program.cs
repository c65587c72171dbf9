using System;
using System.Windows.Forms;

namespace AccountManager
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginPane());
        }
    }
}
