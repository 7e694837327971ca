/*
 * A static logging hub: each Add overload builds a ProtocolItem and passes it to
 * Add(ProtocolItem). That method drops items whose category the RaiseCategoryFilter does not
 * cover. It writes the rest to a CSV log file when their logging flags include FILE, and keeps a
 * copy in protocolContainer unless SupressContainer is set. The log file is opened lazily on the
 * first FILE item, named by ManageLogFilesAndGetNewLogfileName, and held in shared static state
 * until Terminate disposes it. The text of the last accepted item is remembered so
 * AddIfNotEqualToLast can skip direct repeats.
 */
using System;

namespace Common
{
    public class ProtocolCenter
    {
        /// <summary>
        /// Limit passed to LogUtil.OldLogFileHandling each time a new log file name is produced.
        /// </summary>
        private const int OldMaxLogFiles = 50;

        /// <summary>
        /// Receives a copy of every accepted item while SupressContainer is false.
        /// </summary>
        public static ProtocolContainer protocolContainer = new ProtocolContainer();
        /// <summary>
        /// Created by AddLog on the first FILE item and reused for all later file writes.
        /// </summary>
        static private AppLogbook logbook = null;
        /// <summary>
        /// Text of the last non-null item that passed the filter, whatever its logging flags;
        /// AddIfNotEqualToLast compares against it.
        /// </summary>
        static private string lastLogTxt = null;
        static private string logFilePath = "";
        static private string logApplicationName = null;
        static private bool supressContainer = false;
        /// <summary>
        /// The default lets these five categories through; setting the filter to NONE turns
        /// filtering off entirely.
        /// </summary>
        static private LogbookTypes.RaiseCategory raiseCategoryFilter = LogbookTypes.RaiseCategory.INFO | LogbookTypes.RaiseCategory.REQUEST | LogbookTypes.RaiseCategory.RESPONSE | LogbookTypes.RaiseCategory.ERROR | LogbookTypes.RaiseCategory.WARNING;

        public static string LogFilePath { get => logFilePath; set => logFilePath = value; }
        public static string LogApplicationName { get => logApplicationName; set => logApplicationName = value; }
        public static bool SupressContainer { get => supressContainer; set => supressContainer = value; }
        public static LogbookTypes.RaiseCategory RaiseCategoryFilter { get => raiseCategoryFilter; set => raiseCategoryFilter = value; }

        /// <summary>
        /// Disposes the file logbook if one was opened; any exception from Dispose is swallowed.
        /// </summary>
        public static void Terminate()
        {
            try
            {
                if (logbook != null)
                {
                    logbook.Dispose();
                }
            }
            catch { }
        }

        public static void Add(ProtocolItem pi)
        {
            // An item passes only if every flag in its type is also in the filter. For example,
            // with filter INFO|ERROR, a WARNING item gives (filter & WARNING) = 0, which differs
            // from WARNING, so the item is dropped.
            if (RaiseCategoryFilter != LogbookTypes.RaiseCategory.NONE && (RaiseCategoryFilter & pi.protocolType) != pi.protocolType)
            {
                return;
            }

            // File logging runs before the container copy, and AddLog swallows its own errors, so
            // a failed write never prevents the container copy.
            AddLog(pi);

            if (!supressContainer)
            {
                // A new ProtocolItem built from pi is stored, not pi itself.
                protocolContainer.Add(new ProtocolItem(pi));
            }
        }

        /// <summary>
        /// Only ERROR and WARNING items carry quitNotification; for any other category it is
        /// ignored.
        /// </summary>
        public static void Add(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parSource, string parTxt, string parTxtAdditional, EventHandler quitNotification)
        {
            if (parType == LogbookTypes.RaiseCategory.ERROR || parType == LogbookTypes.RaiseCategory.WARNING)
            {
                Add(new ProtocolItem(parType, parLogging, parSource, parTxt, parTxtAdditional, quitNotification));
            }
            else
            {
                Add(new ProtocolItem(parType, parLogging, parSource, parTxt, parTxtAdditional));
            }
        }

        public static void Add(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parTxt)
        {
            Add(new ProtocolItem(parType, parLogging, null, parTxt));
        }

        public static void Add(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parTxt, string parTxtAdditional)
        {
            Add(new ProtocolItem(parType, parLogging, null, parTxt, parTxtAdditional));
        }

        public static void Add(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string source, string parTxt, string parTxtAdditional)
        {
            // The filter is checked here before the item is constructed, and again inside
            // Add(ProtocolItem).
            if (RaiseCategoryFilter != LogbookTypes.RaiseCategory.NONE && (RaiseCategoryFilter & parType) != parType)
            {
                return;
            }

            Add(new ProtocolItem(parType, parLogging, source, parTxt, parTxtAdditional));
        }

        /// <summary>
        /// Only the exception's Message is logged.
        /// </summary>
        public static void Add(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, Exception parException)
        {
            Add(new ProtocolItem(parType, parLogging, null, parException.Message));
        }

        public static void Add(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, Exception parException, string parTxtAdditional)
        {
            Add(new ProtocolItem(parType, parLogging, null, parException.Message, parTxtAdditional));
        }

        /// <summary>
        /// Uses plain string equality with the last accepted text, so a repeat is dropped even if
        /// its category or logging flags differ.
        /// </summary>
        public static void AddIfNotEqualToLast(LogbookTypes.RaiseCategory parType, LogbookTypes.Logging parLogging, string parTxt)
        {
            if (lastLogTxt != parTxt)
            {
                Add(new ProtocolItem(parType, parLogging, null, parTxt));
            }
        }

        /// <summary>
        /// Catches and discards every exception, so logging failures never reach callers.
        /// </summary>
        static private void AddLog(ProtocolItem pi)
        {
            try
            {
                if (pi != null)
                {
                    // Set for every non-null item, including items that are not written to file.
                    lastLogTxt = pi.text;

                    if ((pi.loggingType & LogbookTypes.Logging.FILE) == LogbookTypes.Logging.FILE)
                    {
                        if (logbook == null)
                        {
                            logbook = new AppLogbook();
                            string filename = ManageLogFilesAndGetNewLogfileName();
                            logbook.Initialize(filename);
                        }

                        // Additional text is joined with a spaced dash, so text A with additional
                        // text B is logged as A - B.
                        if (pi.textAdditional != null && pi.textAdditional.Length > 0)
                        {
                            logbook.Log(pi.source, (pi.text + " - " + pi.textAdditional), pi.timeStamp, pi.protocolType, LogbookTypes.Logging.FILE);
                        }
                        else
                        {
                            logbook.Log(pi.source, pi.text, pi.timeStamp, pi.protocolType, LogbookTypes.Logging.FILE);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// After this call, the next AddIfNotEqualToLast call is logged even if its text matches
        /// the previous one.
        /// </summary>
        public static void ClearDoubleMessageFilter()
        {
            lastLogTxt = null;
        }

        public static string ManageLogFilesAndGetNewLogfileName()
        {
            string pathBase = PathUtil.GetBasePath();
            string pathLog = pathBase + System.IO.Path.DirectorySeparatorChar.ToString() + "Log";

            // Old-file handling runs on the Log folder before the folders below are created.
            LogUtil.OldLogFileHandling(pathLog, "Old", OldMaxLogFiles);

            if (!System.IO.Directory.Exists(pathBase))
            {
                System.IO.Directory.CreateDirectory(pathBase);
            }

            if (!System.IO.Directory.Exists(pathLog))
            {
                System.IO.Directory.CreateDirectory(pathLog);
            }

            // As a side effect, the Log folder path becomes LogFilePath.
            LogFilePath = pathLog;
            string logfileApplicationpart = LogApplicationName;
            // Falls back to the application name from Common.Version when LogApplicationName is
            // null or empty.
            if(string.IsNullOrEmpty(logfileApplicationpart))
            {
                logfileApplicationpart = Common.Version.GetApplicationName();
            }

            // The file goes in the Log folder, named with the current local time as
            // year_month_day-hour_minute_second, then the application part, then _Log.csv.
            return (System.IO.Path.Combine(pathLog, string.Format("{0}_{1}_Log.csv", DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"), logfileApplicationpart)));
        }

        /// <summary>
        /// Returns true when the Log folder exists and holds at least one file of any extension at
        /// its top level; subfolders are not searched.
        /// </summary>
        static public bool ExistAnyLogFile()
        {
            string pathBase = PathUtil.GetBasePath();
            string pathLog = pathBase + System.IO.Path.DirectorySeparatorChar.ToString() + "Log";
            if (System.IO.Directory.Exists(pathLog))
            {
                string[] logfileNames = System.IO.Directory.GetFiles(pathLog, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                if (logfileNames != null && logfileNames.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
