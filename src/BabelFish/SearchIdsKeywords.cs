/*
 * Scans a project file for compiled source files, reads each one line by line and collects every
 * identifier starting with IDS_ together with the files it appears in. ScanProject drives the
 * flow: it splits each project line on quotes, opens the qualifying paths, and passes each source
 * line through a small character matcher that hands complete identifiers to keyWordContainer.
 * Results accumulate in that container across calls, so Sort, ShowResult, WriteResultToFile and
 * ExistKeyWord act on whatever has been scanned so far.
 */
using System;
using System.Diagnostics;
using System.IO;

using System.Text;
using System.Windows.Forms;

namespace BabelFish
{
    public class SearchIdsKeywords
    {
        /// <summary>
        /// When true, skipped files, scanned files and found items are traced through
        /// Debug.WriteLine.
        /// </summary>
        public bool debugOut;

        public KeyWordContainer keyWordContainer = new KeyWordContainer();

        /// <summary>
        /// Returns false without scanning when the file is missing or cannot be opened; otherwise
        /// it returns true, even if individual source files fail to open.
        /// </summary>
        public bool ScanProject(string parProjectFile)
        {
            StreamReader reader = null;

            bool ret = true;

            if (!File.Exists(parProjectFile))
            {
                ret = false;
            }
            else
            {
                try
                {
                    reader = new StreamReader(parProjectFile);
                }
                catch
                {
                    ret = false;
                }
            }

            if (!ret)
            {
                return false;
            }

            string line;
            // Read lines from the file until the end of
            // the file is reached.
            string projectDirectoryName = System.IO.Path.GetDirectoryName(parProjectFile);

            while ((line = reader.ReadLine()) != null)
            {
                AnalyseProjectFileLine(line, projectDirectoryName);
            }

            reader.Dispose();

            return true;
        }

        private void AnalyseProjectFileLine(string parLine, string parProjectDirectoryName)
        {
            if (parLine == null || parLine.Length == 0)
                return;

            // For a line such as <Compile Include="Ui\Main.cs" />, split[0] holds the text before
            // the first quote and split[1] holds the path Ui\Main.cs; a line with no quote is
            // ignored.
            var split = parLine.Split('"');

            if (split == null || split.Length < 2)
                return;

            if (split[0].Contains("<Compile Include="))
            {
                // Generated code, designer files and paths containing either of two excluded names
                // are skipped.
                bool notOk = false;

                if (split[1].Contains("_Generated.cs"))
                    notOk = true;

                if (split[1].Contains(".Designer.cs"))
                    notOk = true;

                if (split[1].Contains("BabelFish"))
                    notOk = true;

                if (split[1].Contains("DaliProfessional_v1_Import"))
                    notOk = true;

                if (!notOk)
                {
                    // The parts are joined with a backslash, so the result is a Windows-style
                    // path.
                    string sourceFile = parProjectDirectoryName + "\\" + split[1];

                    AnalyseSourceFile(sourceFile);
                }
                else
                {
                    if (debugOut)
                        Debug.WriteLine(">>>> Not observed: " + split[1]);
                }
            }
        }

        private void AnalyseSourceFile(string parSourceFile)
        {
            StreamReader reader = null;

            string line;

            if (debugOut)
                Debug.WriteLine(">>>> Scan File: " + parSourceFile);

            // A file that cannot be opened is skipped, so the remaining project entries are still
            // scanned.
            try
            {
                reader = new StreamReader(parSourceFile);
            }
            catch
            {
                if (debugOut)
                    Debug.WriteLine(">>>> Scan Fauled: " + parSourceFile);

                return;
            }

            // Read lines from the file until the end of
            // the file is reached.
            while ((line = reader.ReadLine()) != null)
            {
                AnalyseSourceFileLine(line, parSourceFile);
            }

            reader.Dispose();

            return;
        }

        private void AnalyseSourceFileLine(string parLine, string parSourceFile)
        {
            // keyWordScanPos counts how many leading characters of "IDS_" have matched in a row;
            // once all four match, currentKeyWordItem collects the identifier that follows.
            string keyWord = "IDS_";
            int keyWordScanPos = 0;
            StringBuilder currentKeyWordItem = null;

            if (parLine == null || parLine.Length == 0)
                return;

            for (int i = 0; i < parLine.Length; i++)
            {
                if (currentKeyWordItem == null)
                {
                    if (parLine[i] == keyWord[keyWordScanPos])
                    {
                        keyWordScanPos++;

                        if (keyWordScanPos == keyWord.Length)
                        {
                            // Start of keyword scan is reached
                            currentKeyWordItem = new StringBuilder(keyWord);
                            keyWordScanPos = 0;
                        }
                    }
                    else
                    {
                        keyWordScanPos = 0;
                    }
                }
                else
                {
                    char ch = parLine[i];

					// Letters, digits and underscores extend the identifier, and the first other
					// character ends it. For "x = Res(IDS_OK);" the builder grows to IDS_OK, and
					// ')' closes it.
					if(char.IsLetter(ch) || char.IsNumber(ch) || ch == '_')
                    {
                        currentKeyWordItem.Append(ch);
                    }
                    else
                    {
                        // An identifier whose preceding text contains "//" is treated as inside a
                        // line comment and dropped.
                        if (!CheckOutComment(parLine, i))
                        {
                            // Stop of keyword scan is reached
                            AddIdsItem(currentKeyWordItem.ToString(), parSourceFile);
                        }

                        currentKeyWordItem = null;
                    }
                }
            }

            // Handles an identifier that runs to the end of the line, where no terminating
            // character triggers the check above.
            if (currentKeyWordItem != null && !CheckOutComment(parLine, parLine.Length))
            {
                // Stop of keyword scan is reached
                AddIdsItem(currentKeyWordItem.ToString(), parSourceFile);
            }
        }
        
        /// <summary>
        /// Returns true when "//" occurs anywhere in the line before parPos.
        /// </summary>
        private bool CheckOutComment(string parLine, int parPos)
        {
            string before = parLine.Substring(0, parPos);

            if (before.Contains("//"))
                return true;

            return false;
        }

        private void AddIdsItem(string parIdsItem, string parSourceFile)
        {
            // Rejects the bare prefix: "IDS_" has length 4, so at least one character must follow
            // it.
            if (parIdsItem == null || parIdsItem.Length < 5)
                return;

            if (this.debugOut)
                Debug.WriteLine(">>>> IDS Observed: " + parIdsItem);

            keyWordContainer.AddKeyWord(parIdsItem, parSourceFile);
        }

        public void ShowResult()
        {
            keyWordContainer.ShowResult();
        }

        public bool WriteResultToFile(string parFileName)
        {
            StreamWriter file;

            try
            {
                // Opening the writer overwrites an existing file, and false is returned only when
                // the file cannot be opened.
                file = new StreamWriter(parFileName);
            }
            catch
            {
                return false;
            }

            keyWordContainer.WriteResultToFile(file);

            // Flush and Close push the buffered text to disk before true is returned.
            file.Flush();
            file.Close();

            return true;
        }

        public void Sort()
        {
            keyWordContainer.Sort();
        }

        /// <summary>
        /// Returns true when the container finds an item for the given identifier.
        /// </summary>
        public bool ExistKeyWord(string parKeyWord)
        {
            KeyWordItem item = keyWordContainer.SearchKeyWordItem(parKeyWord);

            if (item != null)
                return true;

            return false;
        }
    }
}
