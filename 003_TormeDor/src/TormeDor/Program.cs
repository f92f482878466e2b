using System;
using System.Windows.Forms;

namespace TormeDor
{
    static class Program
    {
        /// <summary>
        /// Starts TormeDor. Run it from its bin folder: the samples read ../Resources and write ../Output PDFs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any form is created; calling it after the first window exists
            // throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
