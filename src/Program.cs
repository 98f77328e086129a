/*
 * Entry point that sets up visual styles and text rendering, then runs the installer window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace EvdaNor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
