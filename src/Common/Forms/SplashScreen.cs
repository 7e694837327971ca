using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Common.Forms
{
/// <summary>
/// provides functionality to start and terminate the splash screen
/// </summary>
public static class SplashScreen
{
    /// <summary>
    /// A null value means no splash is shown; while it is set, both Show methods do nothing, so
    /// only one splash can exist at a time.
    /// </summary>
    private static frmSplash splashForm = null;
    private static BackgroundWorker worker = null;

    //text in SplashForm with progress bar
    public const string T_Starting = "Starting...";
    public const string T_LoadingLanguages = "Loading languages...";
    public const string T_Initializing = "Initializing...";

    /// <summary>
    /// show the splash screen
    /// </summary>
    public static void ShowSplashScreen(string parLabel)
    {
        ShowSplashScreen("", parLabel, null);
    }

    /// <summary>
    /// show the splash screen
    /// </summary>
    public static void ShowSplashScreen(string parLabel, System.Drawing.Icon parIcon)
    {
        ShowSplashScreen("", parLabel, parIcon);
    }


    /// <summary>
    /// show the splash screen
    /// </summary>
    public static void ShowSplashScreen(string parTitle, string parLabel, System.Drawing.Icon parIcon)
    {
        // Every error is swallowed here, so a failing splash never stops the caller.
        try
        {
            if (splashForm == null)
            {
                splashForm = new frmSplash();
                if ((parTitle == null) || (parTitle.Length == 0))
                {
                    // A missing or empty title becomes the product name, " v" and the program
                    // version.
                    parTitle = Application.ProductName + " v" + Version.GetProgVersion(true, true);
                }
                splashForm.SetTitle(parTitle);
                splashForm.SetLabel(parLabel);
                splashForm.SetIcon(parIcon);

                // The worker thread runs its own message loop for the splash, so the calling
                // thread keeps starting up meanwhile.
                worker = new BackgroundWorker();
                if (worker != null)
                {
                    worker.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
                    worker.WorkerSupportsCancellation = true;
                }
                worker.RunWorkerAsync();
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// thread: show splash screen
    /// </summary>
    private static void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            if (splashForm != null)
            {
                Application.EnableVisualStyles();
                // This blocks the worker thread until the form closes, and CloseForm is what ends
                // it.
                Application.Run(splashForm);
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// closing the splash screen
    /// </summary>
    public static void CloseForm()
    {
        try
        {
            if (splashForm != null)
            {
                splashForm.CloseForm();
            }
            if (worker != null)
            {
                // This only sets CancellationPending, which the DoWork handler never reads; the
                // loop ends through splashForm.CloseForm above.
                worker.CancelAsync();
            }
            // Clearing this lets a later Show call create a new splash.
            splashForm = null;
        }
        catch
        {

        }
    }


    /// <summary>
    /// These are kept in static fields because the DoWork handler has no other way to reach the
    /// caller's delegate and tag.
    /// </summary>
    private static ShowSplashScreenUserProcessEventHandler dlgShowSplashScreenUserProcess = null;
    private static object tag = null;


    /// <summary>
    /// delegate for the user's process that runs while the splash screen is shown.
    /// </summary>
    public delegate void ShowSplashScreenUserProcessEventHandler(object parTag);

    /// <summary>
    /// show the splash screen while the user's method is running
    /// </summary>
    public static void ShowSplashScreenByTheWay(string parTitle, string parLabel, System.Drawing.Icon parIcon, ShowSplashScreenUserProcessEventHandler parDlgShowSplashScreenUserProcess, object parTag)
    {
        try
        {
            if (splashForm == null)
            {
                splashForm = new frmSplash();
                if ((parTitle == null) || (parTitle.Length == 0))
                {
                    parTitle = Application.ProductName + " v" + Version.GetProgVersion(true, true);
                }
                splashForm.SetTitle(parTitle);
                splashForm.SetLabel(parLabel);
                splashForm.SetIcon(parIcon);
                dlgShowSplashScreenUserProcess = parDlgShowSplashScreenUserProcess;
                tag = parTag;

                worker = new BackgroundWorker();
                if (worker != null)
                {
                    worker.DoWork += new DoWorkEventHandler(backgroundWorker2_DoWork);
                    worker.WorkerSupportsCancellation = true;
                }
                worker.RunWorkerAsync();

                // This blocks the caller and runs the splash's message loop until the worker sets
                // DialogResult after the user process returns.
                splashForm.ShowDialog();

                // The form is disposed and the fields are cleared so a later call can show a new
                // splash.
                splashForm.Dispose();
                splashForm = null;
                worker = null;
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// thread: run the user's process, then close the splash screen
    /// </summary>
    private static void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            if (splashForm != null)
            {
                if (dlgShowSplashScreenUserProcess != null)
                {
                    // The user process runs on the worker thread. After it returns or throws,
                    // setting DialogResult to OK ends the ShowDialog call above.
                    try
                    {
                        dlgShowSplashScreenUserProcess(tag);
                    }
                    catch
                    {

                    }
                }
                //User process has been finished.
                splashForm.DialogResult = DialogResult.OK;
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// set the titel in the splash screen
    /// </summary>
    public static void SetTitle(string parTitle)
    {
        try
        {
            // Ignored when no splash is shown.
            if (splashForm != null)
            {
                splashForm.SetTitle(parTitle);
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// set the label in the splash screen
    /// </summary>
    public static void SetLabel(string parLabel)
    {
        try
        {
            // Ignored when no splash is shown.
            if (splashForm != null)
            {
                splashForm.SetLabel(parLabel);
            }
        }
        catch
        {

        }
    }

}
}
