using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// Facts about the operating system and runtime for the about pages and the diagnose ZIP.
    /// Where a fact can't be had (e.g. the Windows registry or event logs under Mono) it is left
    /// out; nothing here throws.
    /// </summary>
    public static class SystemUtil
    {
        public enum EventLogType
        {
            Application,
            System
        }

        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " (64 bit)" : " (32 bit)");
        }

        /// <summary>
        /// The .NET Framework versions the registry lists (NDP keys), and the Mono runtime when it
        /// runs under Mono; separated by ", ".
        /// </summary>
        public static string GetAllInstalledDotNetVersions()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
                {
                    if (ndp != null)
                    {
                        foreach (string name in ndp.GetSubKeyNames())
                        {
                            using (RegistryKey key = ndp.OpenSubKey(name))
                            {
                                string version = ((key != null) ? key.GetValue("Version") as string : null);
                                using (RegistryKey full = ((key != null) ? key.OpenSubKey("Full") : null))
                                {
                                    if ((version == null) && (full != null))
                                    {
                                        version = full.GetValue("Version") as string;
                                    }
                                }
                                if (!string.IsNullOrEmpty(version))
                                {
                                    Append(sb, version);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                Type mono = Type.GetType("Mono.Runtime");
                if (mono != null)
                {
                    object displayName = mono.GetMethod("GetDisplayName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
                    Append(sb, "Mono " + displayName);
                }
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the entries of the event log to a text file in the temp folder and returns its
        /// name. Where the log can't be read the file is written empty; "" only if no file could be
        /// written at all.
        /// </summary>
        public static string SaveWindowsEventLog(EventLogType parType)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "EventLog_" + parType.ToString() + ".txt");
            try
            {
                using (TextWriter tw = File.CreateText(fileName))
                {
                    try
                    {
                        using (EventLog eventLog = new EventLog(parType.ToString()))
                        {
                            foreach (EventLogEntry entry in eventLog.Entries)
                            {
                                tw.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss};{1};{2};{3};{4}", entry.TimeGenerated, entry.EntryType, entry.Source, entry.InstanceId, (entry.Message ?? string.Empty).Replace(Environment.NewLine, " ")));
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return fileName;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes what the runtime tells about the machine to a text file in the temp folder and
        /// returns its name ("" if it could not be written).
        /// </summary>
        public static string SaveWindowsSystemInfo()
        {
            string fileName = Path.Combine(Path.GetTempPath(), "WindowsSystemInfo.txt");
            try
            {
                using (TextWriter tw = File.CreateText(fileName))
                {
                    tw.WriteLine(string.Format("OS version         : {0}", GetWindowsVersion()));
                    tw.WriteLine(string.Format("Platform           : {0}", Environment.OSVersion.Platform));
                    tw.WriteLine(string.Format("64 bit process     : {0}", Environment.Is64BitProcess));
                    tw.WriteLine(string.Format("Processor count    : {0}", Environment.ProcessorCount));
                    tw.WriteLine(string.Format("Page size          : {0}", Environment.SystemPageSize));
                    tw.WriteLine(string.Format("Up time            : {0}", TimeSpan.FromMilliseconds(Environment.TickCount & int.MaxValue)));
                    tw.WriteLine(string.Format("Runtime            : {0}", GetAllInstalledDotNetVersions()));
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        if (drive.DriveType != DriveType.Fixed)
                        {
                            continue;
                        }
                        try
                        {
                            tw.WriteLine(string.Format("Drive {0,-13}: {1}, {2} of {3} bytes free", drive.Name, drive.DriveType, drive.AvailableFreeSpace, drive.TotalSize));
                        }
                        catch
                        {
                        }
                    }
                }
                return fileName;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True while the control is shown in a forms designer (the control or one of its parents
        /// sits on a design surface).
        /// </summary>
        public static bool DesignMode(Control parControl)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }
            for (Control control = parControl; control != null; control = control.Parent)
            {
                if ((control.Site != null) && control.Site.DesignMode)
                {
                    return true;
                }
            }
            return false;
        }

        private static void Append(StringBuilder sb, string text)
        {
            if (sb.Length > 0)
            {
                sb.Append(", ");
            }
            sb.Append(text);
        }
    }
}
