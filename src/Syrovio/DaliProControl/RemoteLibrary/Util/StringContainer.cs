/*
 * Holds an ordered list of distinct strings, where two strings count as equal when they match
 * ignoring case. Add and Parse go through Exist, so null and repeated entries are never stored,
 * while Remove deletes the first case-insensitive match. Missing or out-of-range indexes give null
 * instead of an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    public class StringContainer : IEnumerable
    {
        public List<string> Data { get; set; } = new List<string>();
        public int Count { get { return Data.Count; } }

        [Browsable(false)]
        public string this[int i]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing.
                if ((i < 0) || (Data == null) || (i >= Data.Count))
                    return null;
                return Data[i];
            }
        }

        public IEnumerator GetEnumerator()
        {
            if (Data == null)
                Data = new List<string>();
            return Data.GetEnumerator();
        }
        public void Clear()
        {
            Data.Clear();
        }
        /// <summary>
        /// Returns false and stores nothing for null or for a case-insensitive duplicate, e.g.
        /// "Lamp" after "lamp".
        /// </summary>
        public bool Add(string s)
        {
            if (Exist(s) == false)
            {
                Data.Add(s);
                return true;
            }
            return false;
        }
        /// <summary>
        /// True if at least one string from the other container was new.
        /// </summary>
        public bool Add(StringContainer parStringContainer)
        {
            bool result = false;
            if (parStringContainer != null)
            {
                for (int i = 0; i < parStringContainer.Count; i++)
                    result |= Add(parStringContainer[i]);
            }
            return result;
        }
        public bool Remove(string s)
        {
            for (int i = 0; i < Data.Count; i++)
            {
                if (String.Compare(Data[i], s, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    Data.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        public bool Remove(StringContainer parStringContainer)
        {
            bool result = false;
            if (parStringContainer != null)
            {
                for (int i = 0; i < parStringContainer.Count; i++)
                    result |= Remove(parStringContainer[i]);
            }
            return result;
        }
        /// <summary>
        /// Unlike the indexer, this throws for an invalid position.
        /// </summary>
        public void RemoveAt(int pos)
        {
            Data.RemoveAt(pos);
        }
        public bool Exist(string s)
        {
            // null compare always true -> do not add
            if (s == null)
                return true;
            return Data.Any(item => String.Compare(item, s, StringComparison.OrdinalIgnoreCase) == 0);
        }
        public string GetItem(int parIndex)
        {
            if ((parIndex >= 0) && (parIndex < Data.Count))
                return Data[parIndex];
            return null;
        }
        /// <summary>
        /// List.IndexOf compares with case, so it can return -1 for a string that Exist finds.
        /// </summary>
        public int IndexOf(string s)
        {
            return Data.IndexOf(s);
        }
        public override string ToString()
        {
            StringBuilder strB = new StringBuilder();

            for (int i = 0; i < Data.Count; i++)
            {
                if (i > 0)
                    strB.Append(", ");
                strB.Append(Data[i]);
            }
            return strB.ToString();
        }
        /// <summary>
        /// Splits on commas, trims each part and adds it. Every non-empty part is counted even when
        /// Add rejects it, so "a, b, A" stores a and b but returns 3.
        /// </summary>
        public int Parse(string parStringList)
        {
            int result = 0;

            if (parStringList != null)
            {
                string[] numbs = parStringList.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                if (numbs != null && numbs.Length > 0)
                {
                    foreach (string s in numbs)
                    {
                        string correctS = s.Trim();
                        Add(correctS);
                        result++;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null rather than an empty array when the container is empty.
        /// </summary>
        public string[] ToStringArray()
        {
            string[] result = null;

            if (Data.Count > 0)
            {
                result = new string[Data.Count];
                for (int i = 0; i < Data.Count; i++)
                    result[i] = Data[i];
            }
            return result;
        }
    }
}
