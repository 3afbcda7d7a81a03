using System;
using System.Windows.Forms;

namespace DiskOptimise
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until this form closes, and the process then exits. STAThread is needed
            // for the Windows Forms message loop.
            Application.Run(new DVDOptimise());
        }
    }
}
