/*
 * Holds one found identifier together with the distinct source file paths it was seen in, and
 * writes that pairing out as a block of text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BabelFish
{
    public class KeyWordItem
    {
        public string keyWord;
        /// <summary>
        /// Starts with the constructor's file, and AddSourceFile keeps later entries unique by
        /// exact, case-sensitive string comparison.
        /// </summary>
        public List<string> sourcFiles = new List<string>();

        public KeyWordItem(string parKeyWord, string parSourcFile)
        {
            this.keyWord = parKeyWord;
            sourcFiles.Add(parSourcFile);
        }

        /// <summary>
        /// Returns true only when a non-empty path is not yet listed; null, empty and repeated
        /// paths leave the list unchanged.
        /// </summary>
        public bool AddSourceFile(string parSourcFile)
        {
            if (parSourcFile == null || parSourcFile.Length == 0)
                return false;

            if (!sourcFiles.Contains(parSourcFile))
            {
                sourcFiles.Add(parSourcFile);

                return true;
            }

            return false;
        }

        public void ShowResult()
        {
            for (int i = 0; i < sourcFiles.Count; i++)
            {
                string line = "  - " + sourcFiles[i];
            }
        }

        public void WriteResultToFile(StreamWriter parFile)
        {
            if (parFile == null)
                return;

            // Writes a blank separator line, then the identifier, then one indented "  - path"
            // line per file in insertion order.
            parFile.WriteLine("");
            parFile.WriteLine(keyWord);

            for (int i = 0; i < sourcFiles.Count; i++)
            {
                string line = "  - " + sourcFiles[i];

                parFile.WriteLine(line);
            }
        }
    }
}
