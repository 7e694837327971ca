using System.Collections.Generic;
using System.IO;

namespace BabelFish
{
    /// <summary>
    /// The identifiers found, each once, with the files they occur in.
    /// </summary>
    public class KeyWordContainer
    {
        public List<KeyWordItem> items = new List<KeyWordItem>();

        /// <summary>
        /// A known identifier gets the file added; a new one becomes a new item.
        /// </summary>
        public void AddKeyWord(string parKeyWord, string parSourceFile)
        {
            KeyWordItem item = SearchKeyWordItem(parKeyWord);

            if (item != null)
                item.AddSourceFile(parSourceFile);
            else
                items.Add(new KeyWordItem(parKeyWord, parSourceFile));
        }

        public KeyWordItem SearchKeyWordItem(string parKeyWord)
        {
            return items.Find(i => i.keyWord == parKeyWord);
        }

        public void Sort()
        {
            items.Sort((a, b) => string.CompareOrdinal(a.keyWord, b.keyWord));
        }

        public void ShowResult()
        {
            foreach (KeyWordItem item in items)
                item.ShowResult();
        }

        public void WriteResultToFile(StreamWriter parFile)
        {
            foreach (KeyWordItem item in items)
                item.WriteResultToFile(parFile);
        }
    }
}
