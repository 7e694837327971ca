/*
 * Holds up to ten distinct UInt16 date values in ascending order, with the list created lazily on
 * the first AddItem. Every insertion, whether from Copy, MakeDefaultData or XML reading, goes
 * through AddItem, so the uniqueness, size cap and ordering rules apply everywhere. Values are
 * saved as attributes named Date_0, Date_1 and so on, and read back by checking those same ten
 * names.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DaliApplication
{
    //----------------------------------------------------------------------------
    // ブラックリスト用日付（複数項目、重複不可、日付順ソート）
    public class BlakeDateList
    {
        /// <summary>
        /// Stays null until the first AddItem, so every reader checks for null and treats that case
        /// as an empty list.
        /// </summary>
        System.Collections.Generic.List<UInt16> list;
        const int conMaxSize = 10;
        public int Count { get { if (list != null) { return list.Count; } return 0;  } }
        public BlakeDateList()
        {

        }
        public BlakeDateList(BlakeDateList parBlackDateList)
        {
            Copy(parBlackDateList);
        }
        public void AddItem(UInt16 parDate) // 順番にソートするの注意
        {
            if (list == null)
            {
                list = new List<UInt16>();
            }
            // Once ten entries are held, any new date is dropped without notice.
            if (list.Count < conMaxSize)
            {
                for (int a = 0; a < list.Count; a++)
                {
                    if (list[a] == parDate) { return; }
                }
                list.Add(parDate);
                // Sorting after each add keeps indexes in ascending order, so GetItem(0) always
                // returns the smallest value.
                list.Sort();
            }
        }
        public void RemoveItem(UInt16 parDate)
        {
            if (list != null)
            {
                for (int a=0; a<list.Count; a++)
                {
                    if (list[a]==parDate)
                    {
                        list.RemoveAt(a);
                        return;
                    }
                }
            }
        }
        public UInt16 GetItem(int parIndex)
        {
            if ((list != null) && (parIndex>=0) && (parIndex < list.Count)) { return list[parIndex]; }
            // An empty list or an out-of-range index returns 0 instead of throwing.
            return 0;
        }
        public string GetItemString(int parIndex)
        {
            if ((list != null) && (parIndex >= 0) && (parIndex < list.Count)) { return Common.StringUtil.DateNumberToString(list[parIndex]); }
            return null;
        }
        public void Copy(BlakeDateList parBlackDateList)
        {
            // Clearing first makes Copy replace the entries rather than merge them, and re-adding
            // through AddItem applies the cap and duplicate check again.
            if (list != null) { list.Clear(); }
            for (int a = 0; a < parBlackDateList.Count; a++)
            {
                AddItem(parBlackDateList.GetItem(a));
            }
        }
        public String GetAsString()
        {
            StringBuilder s = new StringBuilder();
            for (int a=0; a< Count; a++)
            {
                if (a > 0) { s.Append(", "); }
                s.Append(GetItemString(a));
            }
            return s.ToString();
        }
        public void MakeDefaultData()
        {
            AddItem(257);
            AddItem(1281);
            AddItem(3097);
            AddItem(3098);
        }

        public int WriteAttributeXml(Common.XmlWriter parWriter)
        {
            int count = 0;
            if (list != null)
            {
                for (int a = 0; a < list.Count; a++)
                {
                    // Attribute names follow sorted position, so three dates are written as
                    // Date_0, Date_1 and Date_2.
                    parWriter.Xml.WriteAttributeString("Date_" + a.ToString(), list[a].ToString());
                }
            }
            return count;
        }
        public void ReadAttributeXml(Common.XmlReader parReader)
        {
            // Missing attributes are skipped, so gaps are allowed, and the values read are merged
            // into any entries already held.
            for (int a = 0; a < conMaxSize; a++)
            {
                string key = "Date_" + a.ToString();
                int value = 0;
                if (parReader.Xml.ReadAttrIntX(key, ref value))
                {
                    AddItem((UInt16)value);
                    continue;
                }
            }
        }
    }
}
