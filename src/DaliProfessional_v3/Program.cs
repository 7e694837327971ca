/*
 * Starts the Windows Forms application by running InitOnLoad initialisation, storing the first
 * command-line argument, showing a splash screen and then running the MainForm message loop.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliProfessional_v3 {

    static class Program {

        /// <summary>
        /// Stays null unless at least one argument is passed; any further arguments are ignored.
        /// </summary>
        public static string paramFileName;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {

            InitOnLoad.Initialise();
            if (args != null && args.Length >= 1) {
                paramFileName = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Common.Forms.SplashScreen.ShowSplashScreen("Starting...");
            Application.Run(new MainForm());
        }
    }
}
