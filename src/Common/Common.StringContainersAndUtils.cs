/*
 * Provides small containers and helpers for a Windows Forms program. StringContainer keeps strings
 * unique ignoring case and converts them to and from comma-separated text. DoubleStringContainer
 * and TripleStringContainer keep records looked up by case-insensitive id, and the triple version
 * hides disabled entries from its count and index-based reads. KeyUtil filters key presses, and
 * FormUtil captures a form's bounds, saves and loads them as XML attributes, and applies them to a
 * form within screen limits. EventTimeUtil formats hundredths of a second as clock text, and
 * ArrayBuilder grows a byte list on indexed writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;

namespace Common
{
    /// <summary>
    /// Strings are kept in insertion order, and Add refuses any string equal to one already held,
    /// ignoring case. Because data is public, callers can also change the list directly without
    /// that check.
    /// </summary>
    public class StringContainer : IEnumerable
    {
        public List<string> data = new List<string>();
        
        /// <summary>
        /// Recreates an empty list if data was set to null, so a foreach over the container still
        /// works.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            if (data == null)
            {
                data = new List<string>();
            }

            return data.GetEnumerator();
        }
        /// <summary>
        /// Reads data directly, so data must be non-null here.
        /// </summary>
        public int Count
        {
            get
            {
                return data.Count;
            }
        }
        /// <summary>
        /// Hidden from property grids. Returns null instead of throwing for a negative or too-large
        /// index, or when data is null.
        /// </summary>
        [Browsable(false)]
        public string this[int i]
        {
            get
            {
                if ((i < 0) || (data == null) || (i >= data.Count))
                {
                    return null;
                }
                return data[i];
            }
        }
        #region container functions
        public void Clear()
        {
            data.Clear();
        }
        // 重複したエントリは負ける
        public bool Add(string s)
        {
            // Exist treats null as already present, so a null is never added. Adding "abc" after
            // "ABC" also returns false and leaves the list unchanged.
            if (Exist(s))
            {
                return false;
            }

            data.Add(s);
            return true;
        }

        /// <summary>
        /// Merges item by item through Add, so duplicates are skipped. Returns true when at least
        /// one item was new, and false for a null or empty argument.
        /// </summary>
        public bool Add(StringContainer parStringContainer)
        {
            bool ret = false;
            if (parStringContainer != null)
            {
                for (int i = 0; i < parStringContainer.Count; i++)
                {
                    ret |= Add(parStringContainer[i]);
                }
            }

            return ret;
        }

        public bool Remove(string s)
        {
            // 一致することが確認できてから削除すること
            for (int i = 0; i < data.Count; i++)
            {
                // Matching ignores case. Only the first match is removed, and returning right
                // after RemoveAt keeps the loop index from going stale.
                if (string.Compare(data[i], s, true) == 0)
                {
                    data.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// The index is passed straight to List.RemoveAt, which throws ArgumentOutOfRangeException
        /// outside 0..Count-1.
        /// </summary>
        public void RemoveAt(int pos)
        {
            data.RemoveAt(pos);
        }

        /// <summary>
        /// Linear case-insensitive scan. Returning true for null is what makes both Add overloads
        /// reject null.
        /// </summary>
        public bool Exist(string s)
        {
            if (s == null)
            {
                return true;
            }

            foreach (string str in data)
            {
                if (string.Compare(str, s, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Has the same bounds behaviour as the indexer, but needs data to be non-null.
        /// </summary>
        public string GetItem(int parIndex)
        {
            if (parIndex >= 0 && parIndex < data.Count)
            {
                return data[parIndex];
            }

            return null;
        }
        #endregion
        #region convert to string
        /// <summary>
        /// Joins the items with ", ", so ["a","b"] gives "a, b". An empty list gives an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbuf = new StringBuilder();
            for (int i = 0; i < data.Count; i++)
            {
                if (i > 0)
                {
                    sbuf.Append(", ");
                }

                sbuf.Append(data[i]);
            }

            return sbuf.ToString();
        }
        /// <summary>
        /// Joins like ToString, but stops and appends ",..." once the next item would pass
        /// parMaxSize. Zero or less means no limit.
        /// </summary>
        public string ToStringLimited(int parMaxSize)
        {
            StringBuilder sbuf = null;
            for (int i = 0; i < data.Count; i++)
            {
                String item = data[i];
                if (sbuf == null)
                {
                    sbuf = new StringBuilder();
                }

                else
                {
                    // The first item is always added without a check, and the ", " separators are
                    // not counted. Example with limit 5 and ["abc","de","f"]: for "de", 3+2=5 is
                    // not over, giving "abc, de" (length 7). For "f", 7+1=8 is over, so the result
                    // is "abc, de,...".
                    if ((parMaxSize > 0) && ((parMaxSize < sbuf.Length + item.Length)))
                    {
                        sbuf.Append(",...");
                        break;
                    }
                    sbuf.Append(", ");
                }
                sbuf.Append(item);
            }

            // An empty list never creates the builder, so the result is null rather than "".
            if (sbuf != null)
            {
                return sbuf.ToString();
            }
            return null;
        }

        /// <summary>
        /// Each separator is ", " plus a line break, so every item after the first starts a new
        /// line.
        /// </summary>
        public string ToStringWithNewLine()
        {
            StringBuilder sbuf = new StringBuilder();
            for (int i = 0; i < data.Count; i++)
            {
                if (i > 0)
                {
                    sbuf.Append(", ");
                    sbuf.Append(Environment.NewLine);
                }

                sbuf.Append(data[i]);
            }

            return sbuf.ToString();
        }
        #endregion
        /// <summary>
        /// Splits on commas and drops empty pieces, then trims each token before adding it. In "a,
        /// ,b" the middle token " " trims to "" and is added as an empty entry.
        /// </summary>
        public int Parse(string parStringList)
        {
            int ret = 0;
            if (parStringList != null)
            {
                string[] tokens = parStringList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens != null && tokens.Length > 0)
                {
                    for(int i=0; i<tokens.Length; i++)
                    {
                        string name = tokens[i].Trim();
                        Add(name);
                        // Counts every token, including those Add rejected as duplicates, so the
                        // result can exceed the number of entries actually added.
                        ret++;
                    }
                }
            }

            return ret;
        }
    }
    /// <summary>
    /// Ordered id/text pairs whose ids are unique ignoring case. A null id is always refused.
    /// </summary>
    public class DoubleStringContainer
    {
        private List<DoubleString> data = new List<DoubleString>();

        public int Count
        {
            get
            {
                return data.Count;
            }
        }

        public bool Add(string id, string text)
        {
            if (Exist(id))
            {
                return false;
            }

            data.Add(new DoubleString(id, text));
            return true;
        }

        /// <summary>
        /// Compares only the ids, ignoring case.
        /// </summary>
        public bool Exist(string s)
        {
            if (s == null)
            {
                return true;
            }

            foreach (DoubleString dstr in data)
            {
                if (string.Compare(dstr.id, s, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the pair at a position into the ref arguments and leaves them untouched on false.
        /// A negative index reaches the List indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public bool GetItem(int index, ref string id, ref string text)
        {
            if (index < data.Count)
            {
                DoubleString ds = data[index];
                id = ds.id;
                text = ds.text;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the text of the first case-insensitive id match, or "" when none matches. A
        /// missing id and an empty text therefore look the same to callers.
        /// </summary>
        public string GetItem(string id)
        {
            foreach (DoubleString ds in data)
            {
                if (string.Compare(ds.id, id, true) == 0)
                {
                    return ds.text;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// subIndex 0 selects the id and 1 selects the text. Any other subIndex, or an index past
        /// the end, gives "".
        /// </summary>
        public string GetItem(int index, int subIndex)
        {
            if (index < data.Count)
            {
                DoubleString ds = data[index];
                switch (subIndex)
                {
                    case 0:
                        return ds.id;
                    case 1:
                        return ds.text;
                }
            }

            return string.Empty;

        }

        public class DoubleString
        {
            public string id;
            public string text;

            public DoubleString(string id, string text)
            {
                this.id = id;
                this.text = text;
            }
        }

        public void Clear()
        {
            data.Clear();
        }
    }
    /// <summary>
    /// Like DoubleStringContainer, but each entry also has a cache text and an enable flag. Count,
    /// index-based GetItem and GetItemById see only enabled entries, while the id-based updates and
    /// GetItem(string) see all entries.
    /// </summary>
    public class TripleStringContainer
    {
        public class TripleString
        {
            public string id;
            public string text;
            public string cacheText;
            /// <summary>
            /// New entries start enabled, and only ChangeEnable changes this flag.
            /// </summary>
            public bool enable = true;

            public TripleString(string id, string text)
            {
                this.id = id;
                this.text = text;
            }
            public TripleString(string id, string text, string cacheText)
            {
                this.id = id;
                this.text = text;
                this.cacheText = cacheText;
            }

            public override string ToString()
            {
                // Produces text such as "id; text; cache", with null parts shown as empty.
                return this.id + "; " + this.text + "; " + this.cacheText;
            }
        }

        private List<TripleString> data = new List<TripleString>();

        /// <summary>
        /// Counts only enabled entries, walking the whole list on each read.
        /// </summary>
        public int Count
        {
            get
            {
                int nCount = 0;
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].enable)
                    {
                        nCount++;
                    }
                }

                return nCount;
            }
        }

        /// <summary>
        /// Entries added here have no cache text until UpdateCacheText is called.
        /// </summary>
        public bool Add(string id, string text)
        {
            if (Exist(id))
            {
                return false;
            }

            data.Add(new TripleString(id, text));
            return true;
        }
        /// <summary>
        /// parIndex is a raw list position that includes disabled entries, unlike the index-based
        /// GetItem overloads. An index past the end is ignored.
        /// </summary>
        public void UpdateCacheText(int parIndex, string parCacheText)
        {
            if (parIndex < data.Count)
            {
                data[parIndex].cacheText = parCacheText;
            }
        }
        /// <summary>
        /// Updates only the first entry whose id matches ignoring case, enabled or not. An unknown
        /// id does nothing.
        /// </summary>
        public void UpdateCacheText(string parId, string parCacheText)
        {
            foreach (TripleString ds in data)
            {
                if (string.Compare(ds.id, parId, true) == 0)
                {
                    ds.cacheText = parCacheText;
                    return;
                }
            }
        }
        /// <summary>
        /// Uses the same lookup as UpdateCacheText(string), but replaces the main text.
        /// </summary>
        public void UpdateText(string parId, string parText)
        {
            foreach (TripleString ds in data)
            {
                if (string.Compare(ds.id, parId, true) == 0)
                {
                    ds.text = parText;
                    return;
                }
            }
        }

        /// <summary>
        /// A disabled entry still counts in Exist, so its id cannot be added again.
        /// </summary>
        public void ChangeEnable(string parId, bool parEnable)
        {
            foreach (TripleString ds in data)
            {
                if (string.Compare(ds.id, parId, true) == 0)
                {
                    ds.enable = parEnable;
                    return;
                }
            }
        }

        public bool Exist(string s)
        {
            if (s == null)
            {
                return true;
            }

            foreach (TripleString tstr in data)
            {
                if (string.Compare(tstr.id, s, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the four-argument overload, with the cache text discarded.
        /// </summary>
        public bool GetItem(int parIndex, ref string parId, ref string parText)
        {
            string cacheText = null;
            return GetItem(parIndex, ref parId, ref parText, ref cacheText);
        }

        /// <summary>
        /// parIndex counts enabled entries only. With A enabled, B disabled and C enabled, index 1
        /// skips B and returns C, and index 2 returns false.
        /// </summary>
        public bool GetItem(int parIndex, ref string parId, ref string parText, ref string parCacheText)
        {
            int count = 0;
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].enable)
                {
                    if (count == parIndex)
                    {
                        parId = data[i].id;
                        parText = data[i].text;
                        parCacheText = data[i].cacheText;
                        return true;
                    }
                    count++;
                }
            }

            return false;
        }

        // 一致する要素は、1つ目のみ
        public bool GetItemById(string parId, ref string parText, ref string parCacheText)
        {
            // Unlike the other lookups, ids are compared with ==, so this match is case-sensitive.
            // Disabled entries are skipped.
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i].enable && parId == data[i].id)
                {
                    parText = data[i].text;
                    parCacheText = data[i].cacheText;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Includes disabled entries and returns "" when no id matches, ignoring case.
        /// </summary>
        public string GetItem(string id)
        {
            foreach (TripleString ds in data)
            {
                if (string.Compare(ds.id, id, true) == 0)
                {
                    return ds.text;
                }
            }

            return string.Empty;
        }

        public void Clear()
        {
            data.Clear();
        }
    }
    public class KeyUtil
    {
        /// <summary>
        /// True for top-row or keypad digits, Backspace and Delete, but only while neither Alt nor
        /// Control is held.
        /// </summary>
        public static bool UtilCheckNumeric(KeyEventArgs e)
        {
            if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) ||
               ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)) ||
               (e.KeyCode == Keys.Back) ||
               (e.KeyCode == Keys.Delete))
            {
                if ((e.Alt == false) && (e.Control == false))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Adds the letters A through F to the numeric set. Keys.A to Keys.F are consecutive
        /// values, so the range covers exactly those six keys.
        /// </summary>
        public static bool UtilCheckHex(KeyEventArgs e)
        {
            if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) ||
               ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)) ||
               ((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.F)) ||
               (e.KeyCode == Keys.Back) ||
               (e.KeyCode == Keys.Delete))
            {
                if ((e.Alt == false) && (e.Control == false))
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Holds a form's size, position and open flag between sessions. Until something has been
    /// captured or read, both writing and applying do nothing.
    /// </summary>
    public class FormUtil
    {
        public bool FormOpen
        {
            get
            {
                return formOpen;
            }

            set
            {
                formOpen = value;
            }
        }

        public bool OnlyLocation
        {
            get
            {
                return onlyLocation;
            }

            set
            {
                onlyLocation = value;
            }
        }

        private Size size;
        private Point location;
        /// <summary>
        /// Set by SetByForm and ReadWindowSizeXML. Until then, size and location are zero.
        /// </summary>
        private bool existValue = false;
        private bool formOpen = false;
        private bool onlyLocation = false;

        public FormUtil()
        {

        }

        public FormUtil(bool onlyLocation)
        {
            this.onlyLocation = onlyLocation;
        }

        /// <summary>
        /// An untouched instance writes no attributes at all.
        /// </summary>
        public void WriteWindowSizeXML(XmlTextWriterEx writer)
        {
            if (existValue == true)
            {
                writer.WriteAttributeString("FormHeight", size.Height.ToString());
                writer.WriteAttributeString("FormWidth", size.Width.ToString());
                writer.WriteAttributeString("FormX", location.X.ToString());
                writer.WriteAttributeString("FormY", location.Y.ToString());
                writer.WriteAttrBool("FormOpen", formOpen);
            }
        }
        /// <summary>
        /// A missing attribute keeps the current size or location as its default, but FormOpen
        /// falls back to false. Clearing existValue first leaves it false if a read throws partway.
        /// </summary>
        public void ReadWindowSizeXML(XmlTextReaderEx reader)
        {
            existValue = false;

            size.Height = reader.ReadAttrInt("FormHeight", size.Height);
            size.Width = reader.ReadAttrInt("FormWidth", size.Width);
            location.X = reader.ReadAttrInt("FormX", location.X);
            location.Y = reader.ReadAttrInt("FormY", location.Y);
            formOpen = reader.ReadAttrBool("FormOpen", false);
            existValue = true;
        }
        /// <summary>
        /// For a minimized form RestoreBounds is stored, so the saved bounds are the normal window
        /// rather than the minimized one. Capturing also marks the form as open.
        /// </summary>
        public void SetByForm(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
            {
                location = form.RestoreBounds.Location;
                size = form.RestoreBounds.Size;
            }
            else
            {
                location = form.Location;
                size = form.Size;
            }

            formOpen = true;
            existValue = true;
        }

        /// <summary>
        /// Applies the stored values and then shows the form and brings it to the front. With
        /// nothing stored, the form is neither changed nor shown.
        /// </summary>
        public void SetToForm(Form form)
        {
            if (existValue == true)
            {
                // Size is applied only when onlyLocation is false and both stored dimensions are
                // at least the form's MinimumSize.
                if (!onlyLocation)
                {
                    if (form.MinimumSize.Width <= size.Width)
                    {
                        if (form.MinimumSize.Height <= size.Height)
                        {
                            form.Size = size;
                        }
                    }
                }

                // max_x is the leftmost screen edge, max_w the rightmost right edge, and max_h the
                // smallest screen height. Screens at X=0 (1920x1080) and X=1920 (1280x1024) give
                // 0, 3200 and 1024.
                Screen[] s = Screen.AllScreens;
                if (s != null && s.Length >= 1)
                {
                    int max_x = s[0].Bounds.X;
                    int max_w = s[0].Bounds.Width + s[0].Bounds.X;
                    int max_h = s[0].Bounds.Height;
                    for (int i = 1; i < s.Length; i++)
                    {
                        if (max_h > s[i].Bounds.Height)
                        {
                            max_h = s[i].Bounds.Height;
                        }
                        if (max_x > s[i].Bounds.X)
                        {
                            max_x = s[i].Bounds.X;
                        }
                        if (max_w < s[i].Bounds.Width + s[i].Bounds.X)
                        {
                            max_w = s[i].Bounds.Width + s[i].Bounds.X;
                        }
                    }

                    // The saved spot is used only when X is more than 200 pixels left of the right
                    // edge, strictly greater than max_x, and Y is below max_h. With the limits
                    // above, X=500 passes, while X=3100 and X=0 both move the form to 0,0.
                    if (location.X < max_w - 200 && location.X > max_x && location.Y < max_h)
                    {
                        form.Location = location;
                    }
                    else
                    {
                        Point p = new Point(0, 0);
                        form.Location = p;
                    }
                }
                // Runs whenever a stored value exists, even if no screen information was
                // available.
                form.Show();
                form.BringToFront();
            }
        }
    }
    public class EventTimeUtil
    {
        /// <summary>
        /// Treats time as hundredths of a second. 367525 gives "1:01:15.25", 6525 gives
        /// "0:01:05.25", and 525 gives "0:00:5.25".
        /// </summary>
        public static string TimeToString(uint time)
        {
            string ret;
            // Decimal division keeps the hundredths exact. The decimal separator in the output
            // follows the current culture.
            decimal t = time / 100.0m;
            int hour = (int)(t / 3600.0m);
            t = t % 3600;
            int min = (int)(t / 60.0m);
            t = t % 60;

            if (hour > 0)
            {
                ret = hour.ToString() + ":" + min.ToString("00") + ":" + t.ToString("00.00");
            }
            else if (min > 0)
            {
                ret = "0:" + min.ToString("00") + ":" + t.ToString("00.00");
            }
            else
            {
                // Under a minute the seconds have no leading zero, unlike the longer forms.
                ret = "0:00:" + t.ToString("0.00");
            }

            return ret;
        }
    }

    /// <summary>
    /// Byte buffer written by position. Writing past the end pads the gap with zeros.
    /// </summary>
    public class ArrayBuilder
    {
        /// <summary>
        /// Returns the live list, so changes made through it show up in later ToByteArray results.
        /// </summary>
        public List<byte> Data
        {
            get
            {
                return data;
            }
        }

        public int Count
        {
            get
            {
                return data.Count;
            }
        }

        private List<byte> data = new List<byte>();

        /// <summary>
        /// Copies into a new array on each read. An empty builder gives null, not an empty array.
        /// </summary>
        public byte[] ToByteArray
        {
            get
            {
                if (data.Count == 0)
                {
                    return null;
                }
                byte[] ret = new byte[data.Count];
                for (int i = 0; i < data.Count; i++)
                {
                    ret[i] = data[i];
                }

                return ret;
            }
        }

        /// <summary>
        /// Negative indexes are ignored. On an empty builder, SetValue(3, 7) adds four zeros and
        /// then sets index 3, giving 0,0,0,7.
        /// </summary>
        public void SetValue(int index, byte b)
        {
            if (index >= 0)
            {
                if (index >= data.Count)
                {
                    for (int i = data.Count; i <= index; i++)
                    {
                        data.Add(0);
                    }
                }
                data[index] = b;
            }
        }

        /// <summary>
        /// Writes each char at index, index+1, and so on, keeping only the low 8 bits of each char.
        /// Existing bytes in that range are overwritten, not shifted.
        /// </summary>
        public void Append(int index, string s)
        {
            if (index >= 0 && s != null && s != string.Empty)
            {
                char[] c = s.ToCharArray();
                for (int i = 0; i < c.Length; i++)
                {
                    SetValue(index + i, (byte)c[i]);
                }
            }
        }
    }
}
