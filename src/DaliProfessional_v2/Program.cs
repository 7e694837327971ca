/*
 * Starts the Windows Forms application with shared initialisation, an optional file name from the
 * command line, a splash screen, and then the main form's message loop.
 */
using System;
using System.Windows.Forms;

namespace DaliProfessional_v2
{
    static class Program
    {
        public static string paramFileName;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Common.InitOnLoad.Initialise();

            // Only args[0] is kept; with no arguments paramFileName stays null.
            if (args != null && args.Length >= 1)
                paramFileName = args[0];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Common.Forms.SplashScreen.ShowSplashScreen("Starting...", null);
            Application.Run(new MainForm());
        }
    }
}
