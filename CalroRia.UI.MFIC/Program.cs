/*
 * Sets up logging under the common application data folder, enables visual styles, creates the
 * Controller and runs the message loop on it. The Controller is kept in a static property, so the
 * panels reach the reader through Program.Controller.Reader.
 */
using System;
using System.Windows.Forms;
using CalroRia.Common;

namespace CalroRia.UI.MFIC
{
    static class Program
    {
        public static Controller Controller { get; set; }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Log.AddListeners(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Example Devices\CalroRia Micode\Logs\");

            Log.Information("invoked");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Controller = new Controller();

            Application.Run(Controller);

            Log.Information("invoked");
        }
        // ------------------------------------------------------------------------------------------
    }
}
