using System;
using System.Windows.Forms;
using CalroRia.Common;

namespace CalroRia.UI.QT
{
    static class Program
    {
        public static Controller Controller { get; set; }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // As in the ICODE/Mifare program: logs under the all-users application data folder.
            Log.AddListeners(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Example Devices\CalroRia Quad Tag\Logs\");

            Log.Information("invoked");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Set before Run: the panels reach the reader through Program.Controller.
            Controller = new Controller();

            Application.Run(Controller);

            Log.Information("invoked");
        }
    }
}
