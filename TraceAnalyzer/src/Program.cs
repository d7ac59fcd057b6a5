using System;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    static class Program
    {
        /// <summary>
        /// Opens the main window on the working folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
