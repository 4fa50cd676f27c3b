using System;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent
{
    static class Program
    {
        /// <summary>
        /// Starts the demo edition of the window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FileSystemUIComponent("DEMO", "100"));
        }
    }
}
