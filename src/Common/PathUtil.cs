/*
 * Path helpers for display and storage. GetPathRelative turns an absolute path into one relative
 * to a home directory. GetPathShort replaces middle directories or the end of a name with "..." so
 * a path fits a width. GetBasePath chooses the data folder by platform, and CopySyrovioSettings
 * copies a settings file into a new application folder once.
 */
using System;
using System.IO;

namespace Common
{
    public class PathUtil
    {
        /// <summary>
        /// Return the relative path.
        /// </summary>
        /// <param name="parPathHome">the home dir.</param>
        /// <param name="parPathAbsoluteToBeReleative">absolute path which should be converted into a relative path.</param>
        /// <returns>returns the relative path.</returns>
        public static string GetPathRelative(String parPathHome, String parPathAbsoluteToBeReleative)
        {
            Int32 equParts;
            String szRet = "";

            String[] pathParts;
            String[] rootParts;
            Int32 i;

            // Separators at both ends are trimmed before splitting, so a trailing separator does
            // not add an empty segment.
            pathParts = parPathHome.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
            rootParts = parPathAbsoluteToBeReleative.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);

            equParts = 0;
            for (i = 0; i < Math.Min(pathParts.Length, rootParts.Length); i++)
            {
                // Segments are compared case-insensitively. Example: home C:\A\B and target
                // c:\a\C\d.txt share two segments.
                if (String.Compare(pathParts[i], rootParts[i], true) == 0)
                {
                    equParts++;
                }
                else
                {
                    break;
                }
            }

            // Paths with no common first segment, such as ones on different drives, are returned
            // unchanged as absolute paths.
            if (equParts == 0)
            {
                return parPathAbsoluteToBeReleative;
            }

            // One ".." is added for each home segment after the common part, so the example above
            // yields "..".
            for (i = equParts; i < pathParts.Length; i++)
            {
                if (i > equParts)
                {
                    szRet += Path.DirectorySeparatorChar;
                }
                szRet += "..";
            }

            // If the target lies inside home, no ".." is produced and the result starts with ".",
            // e.g. home C:\A and target C:\A\B give ".\B"; identical paths give ".".
            if (szRet.Length == 0)
            {
                szRet = ".";
            }

            // The target's remaining segments are appended, giving "..\C\d.txt" for the example
            // above.
            for (i = equParts; i < rootParts.Length; i++)
            {
                szRet += Path.DirectorySeparatorChar;
                szRet += rootParts[i];
            }

            return szRet;
        }

        /// <summary>
        /// Shortens the path so that it fits into maxLength.
        /// </summary>
        public static string GetPathShort(string pathname, int maxLength)
        {
            // Paths that already fit are returned unchanged, so the result is never longer than
            // the input.
            if (pathname.Length <= maxLength)
                return pathname;
            // pathname is to long and must be shortened...

            String szRoot = Path.GetPathRoot(pathname);
            String[] szParts;
            // Drive roots such as "C:\" are three characters and already end with a separator;
            // longer roots, such as UNC share roots, get a separator added.
            if (szRoot.Length > 3)
                szRoot = szRoot + Path.DirectorySeparatorChar;

            // Both separator kinds are split on; numParts is the index of the last segment,
            // normally the file name.
            szParts = pathname.Substring(szRoot.Length).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            Int32 numParts = szParts.GetLength(0) - 1;

            // Single-segment case. A segment of five characters or fewer falls through to the
            // final return, so the full, too-long path is returned.
            if (szParts.GetLength(0) == 1)
            {
                // c:\veryeryyeryyydire
                if (szParts[0].Length > 5)
                {
                    if ((szRoot.Length + 6) >= maxLength)
                    {
                        return szRoot + szParts[0].Substring(0, 3) + "...";
                    }
                    else
                    {
                        // Example: "C:\abcdefghijkl" with maxLength 10 keeps 7 characters and
                        // appends "...", giving "C:\abcd...".
                        return pathname.Substring(0, maxLength - 3) + "...";
                    }
                }
            }
            else
            {
                // Root plus "...\" plus the file name would not fit, so every directory is dropped
                // and the file name itself is cut.
                if (((szRoot.Length + 1) + (3) + szParts[numParts].Length) > maxLength)
                {
                    // example
                    // c:\SubDir\very_long_file_name_exceeds_maxLenghth.txt

                    szRoot = szRoot + @"..." + Path.DirectorySeparatorChar;
                    Int32 startLength = szParts[numParts].Length;
                    // Names shorter than six characters are kept whole, even if the result still
                    // exceeds maxLength.
                    if (startLength < 6)
                    {
                        return szRoot + szParts[numParts];
                    }

                    // c:\...very_long_fil..., where length is 3 chars less than maxLength...
                    if ((szRoot.Length + 6) >= maxLength)
                    {
                        startLength = 3;
                    }
                    else
                    {
                        // Example: maxLength 20 and prefix "C:\...\" (7 characters) keep 10 name
                        // characters, so 7 + 10 + 3 = 20.
                        startLength = maxLength - szRoot.Length - 3;
                    }
                    return szRoot + szParts[numParts].Substring(0, startLength) + "...";
                }
                else
                {
                    // With exactly one directory, that directory is replaced by "...".
                    if (szParts.GetLength(0) == 2)
                    {
                        return szRoot + @"..." + Path.DirectorySeparatorChar + szParts[1];
                    }


                    // The longest directory, excluding the file name, is the first to be replaced
                    // by "...".
                    Int32 mostLong = 0;
                    Int32 mostLongIndex = 0;
                    for (Int32 i = 0; i < numParts; i++)
                    {
                        if (szParts[i].Length > mostLong)
                        {
                            mostLongIndex = i;
                            mostLong = szParts[i].Length;
                        }
                    }

                    // Estimated length after replacing the longest directory with "...".
                    Int32 actLength = pathname.Length - mostLong + 3;

                    Int32 indLeft = mostLongIndex;
                    Int32 indRight = (mostLongIndex + 1);
                    // The elided range grows one segment to the left, then one to the right, until
                    // the estimate fits or it covers every directory; in that last case the result
                    // may still exceed maxLength.
                    while (actLength > maxLength)
                    {
                        if (indLeft > 0)
                        {
                            actLength -= (szParts[indLeft = (indLeft - 1)].Length - 1);
                        }

                        if (actLength <= maxLength)
                            break;
                        if (indRight < numParts)
                        {
                            actLength -= (szParts[indRight = (indRight + 1)].Length - 1);
                        }

                        if ((indLeft == 0) && (indRight == numParts))
                            break;
                    }

                    // The result is rebuilt as the kept leading directories, then "...", then the
                    // kept trailing directories, then the last segment.
                    for (Int32 i = 0; i < indLeft; i++)
                    {
                        szRoot = szRoot + szParts[i] + Path.DirectorySeparatorChar;
                    }

                    szRoot = szRoot + @"..." + Path.DirectorySeparatorChar;

                    for (Int32 i = indRight; i < numParts; i++)
                    {
                        szRoot = szRoot + szParts[i] + Path.DirectorySeparatorChar;
                    }

                    return szRoot + szParts[numParts];
                }
            }

            return pathname;
        }

        public static string GetBasePath()
        {
            string result = String.Empty;
            // Windows NT uses a fixed folder under the Personal (Documents) folder plus the
            // application name. Elsewhere, SNAP_DATA is used when set, and otherwise HOME with a
            // fixed folder name.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                result = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CALVARIX");
                result = System.IO.Path.Combine(result, Common.Version.GetApplicationName());
            }
            else if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SNAP_DATA")))
            {
                result = System.IO.Path.Combine(Environment.GetEnvironmentVariable("SNAP_DATA"), "Data");
            }
            else
            {
                // If HOME is not set either, Path.Combine receives null and throws
                // ArgumentNullException.
                result = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME"), "DaliPro2IoT");
            }
            return result;
        }

        /// <summary>
        /// Copies settings.osrxml from a fixed folder under Personal, named after
        /// Application.ProductName, into parNewAppFolder. Nothing happens unless the target folder
        /// and the source file exist and the destination file does not, so an existing file is
        /// never overwritten; any exception is swallowed.
        /// </summary>
        public static void CopySyrovioSettings(string parNewAppFolder)
        {
            string appDataFolder = null;
            try
            {
                if (System.IO.Directory.Exists(parNewAppFolder))
                {
                    appDataFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    appDataFolder += System.IO.Path.DirectorySeparatorChar;
                    appDataFolder += "SYROVIO";
                    appDataFolder += System.IO.Path.DirectorySeparatorChar;
                    appDataFolder += System.Windows.Forms.Application.ProductName;

                    if (System.IO.Directory.Exists(appDataFolder))
                    {
                        string sourceString = appDataFolder + System.IO.Path.DirectorySeparatorChar + "settings.osrxml";
                        if (System.IO.File.Exists(sourceString))
                        {
                            string destinationString = parNewAppFolder + System.IO.Path.DirectorySeparatorChar + "settings.osrxml";
                            if (!System.IO.File.Exists(destinationString))
                            {
                                System.IO.File.Copy(sourceString, destinationString);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
