using System;
using System.IO;
using System.Linq;

namespace Common
{
    /// <summary>
    /// Folders and names of log files below PathUtil.GetBasePath(), and the moving of old ones.
    /// </summary>
    public static class LogUtil
    {
        /// <summary>
        /// The folder &lt;base path&gt;/parName (e.g. "Spy"); it is created if it is missing.
        /// </summary>
        public static string GetLogFileFolder(string parName)
        {
            string folder = Path.Combine(PathUtil.GetBasePath(), parName);
            try
            {
                Directory.CreateDirectory(folder);
            }
            catch
            {
            }
            return folder;
        }

        /// <summary>
        /// A new file yyyy_MM_dd-HH_mm_ss_&lt;app&gt;_parName.parExtension in GetLogFileFolder(parName).
        /// The files already there go to its "Old" folder first, which keeps parMaxOldFiles of them.
        /// </summary>
        public static string GetLogFileNamePath(string parName, string parExtension, int parMaxOldFiles)
        {
            string folder = GetLogFileFolder(parName);
            OldLogFileHandling(folder, Const.T_Dir_Old, parMaxOldFiles);
            string name = string.Format("{0}_{1}_{2}", DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"), Version.GetApplicationName(), parName);
            return Path.Combine(folder, name + "." + parExtension);
        }

        /// <summary>
        /// Moves the files of parFolder (not its subfolders) into parFolder/parOldFolder, and there
        /// deletes the oldest (by last write time) beyond parMaxOldFiles. A missing folder is left
        /// alone; files that can't be moved or deleted (e.g. in use) stay.
        /// </summary>
        public static void OldLogFileHandling(string parFolder, string parOldFolder, int parMaxOldFiles)
        {
            try
            {
                if (!Directory.Exists(parFolder))
                {
                    return;
                }
                string oldFolder = Path.Combine(parFolder, parOldFolder);
                Directory.CreateDirectory(oldFolder);
                foreach (string file in Directory.GetFiles(parFolder))
                {
                    try
                    {
                        string target = Path.Combine(oldFolder, Path.GetFileName(file));
                        for (int i = 1; File.Exists(target); i++)
                        {
                            target = Path.Combine(oldFolder, Path.GetFileNameWithoutExtension(file) + "_" + i.ToString() + Path.GetExtension(file));
                        }
                        File.Move(file, target);
                    }
                    catch
                    {
                    }
                }
                foreach (FileInfo file in new DirectoryInfo(oldFolder).GetFiles().OrderByDescending(f => f.LastWriteTimeUtc).Skip(Math.Max(0, parMaxOldFiles)))
                {
                    try
                    {
                        file.Delete();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
