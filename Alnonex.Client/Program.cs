using System;
using System.Windows.Forms;

namespace Alnonex.Client
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：打开主窗口。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
