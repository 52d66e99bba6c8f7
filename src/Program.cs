using System;
using System.Windows.Forms;

namespace talreRix
{
    static class Program
    {
        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be set before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new belrovoAkc());
        }
    }
}
