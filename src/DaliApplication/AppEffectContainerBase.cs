using System.Collections.Generic;
using Common;

namespace DaliApplication
{
    /// <summary>
    /// Common part of the effect libraries on AppDefaultParameter (daylight simulations, colour
    /// sequences, fade profiles, emergency-light profiles). Actions refer to an entry by its index,
    /// so a deleted entry stays as an unused slot that a new entry takes again. Stored as
    /// attributes of the default parameters: a count, then each entry with its index.
    /// </summary>
    public abstract class AppEffectContainerBase<T> where T : class, new()
    {
        public List<T> list = new List<T>();

        /// <summary>
        /// Name of the count attribute and base of new titles.
        /// </summary>
        protected abstract string CountAttribute { get; }
        protected abstract string TitleBase { get; }

        protected abstract string GetTitle(T parItem);
        protected abstract void SetTitle(T parItem, string parTitle);
        protected abstract bool GetUsed(T parItem);
        protected abstract void SetUsed(T parItem, bool parUsed);
        protected abstract int WriteItem(T parItem, XmlWriter parWriter, int parIndex);
        protected abstract void ReadItem(T parItem, XmlReader parReader, int parIndex);

        /// <summary>
        /// Data of a new or default entry.
        /// </summary>
        protected virtual void MakeItemData(T parItem)
        {
        }

        protected virtual bool CompareItem(T parItem1, T parItem2)
        {
            return false;
        }

        protected virtual void CopyItem(T parDestination, T parSource)
        {
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Number of entries in use.
        /// </summary>
        public int GetCount()
        {
            return list.FindAll(i => GetUsed(i)).Count;
        }

        /// <summary>
        /// The used entry at the index, null out of range or for an unused slot.
        /// </summary>
        public T GetItemByIndex(int parIndex)
        {
            if (parIndex >= 0 && parIndex < list.Count && GetUsed(list[parIndex]))
            {
                return list[parIndex];
            }
            return null;
        }

        public T GetItemByTitle(string parTitle)
        {
            return list.Find(i => GetUsed(i) && string.Compare(GetTitle(i), parTitle, true) == 0);
        }

        /// <summary>
        /// A new entry with a free title, in the first unused slot or appended.
        /// </summary>
        public T MakeNewItem()
        {
            T item = list.Find(i => !GetUsed(i));
            if (item == null)
            {
                item = new T();
                list.Add(item);
            }
            else
            {
                list[list.IndexOf(item)] = item = new T();
            }
            SetUsed(item, true);
            int number = 1;
            while (GetItemByTitle(TitleBase + " " + number.ToString()) != null)
            {
                number++;
            }
            SetTitle(item, TitleBase + " " + number.ToString());
            MakeItemData(item);
            return item;
        }

        /// <summary>
        /// The entry keeps its slot as unused, so the indexes of the others do not change.
        /// </summary>
        public bool DeleteItem(string parTitle)
        {
            T item = GetItemByTitle(parTitle);
            if (item == null)
            {
                return false;
            }
            SetUsed(item, false);
            SetTitle(item, string.Empty);
            return true;
        }

        /// <summary>
        /// False when the title is empty or another entry has it (unless parAllowDouble).
        /// </summary>
        public bool Rename(T parItem, string parTitle, bool parAllowDouble)
        {
            if (parItem == null || string.IsNullOrEmpty(parTitle))
            {
                return false;
            }
            T other = GetItemByTitle(parTitle);
            if (other != null && other != parItem && !parAllowDouble)
            {
                return false;
            }
            SetTitle(parItem, parTitle);
            return true;
        }

        /// <summary>
        /// Index of an equal entry here, else of a copy added here (from another project).
        /// </summary>
        public ValidByte SearchOrCopy(T parItem)
        {
            ValidByte ret = new ValidByte();
            int index = list.FindIndex(i => GetUsed(i) && CompareItem(i, parItem));
            if (index < 0)
            {
                T copy = MakeNewItem();
                CopyItem(copy, parItem);
                SetUsed(copy, true);
                if (GetItemByTitle(GetTitle(parItem)) == null)
                {
                    SetTitle(copy, GetTitle(parItem));
                }
                index = list.IndexOf(copy);
            }
            if (index <= byte.MaxValue)
            {
                ret.ValidWert = (byte)index;
            }
            return ret;
        }

        /// <summary>
        /// One default entry.
        /// </summary>
        public virtual void MakeDefaultData()
        {
            list.Clear();
            MakeNewItem();
        }

        public int WriteAttributeXml(XmlWriter parWriter)
        {
            parWriter.Xml.WriteAttributeString(CountAttribute, list.Count.ToString());
            int count = 1;
            for (int i = 0; i < list.Count; i++)
            {
                count += WriteItem(list[i], parWriter, i);
            }
            return count;
        }

        /// <summary>
        /// Without a count attribute the entries stay as they are (defaults).
        /// </summary>
        public void ReadAttributeXml(XmlReader parReader)
        {
            int count = 0;
            if (parReader.Xml.ReadAttrIntX(CountAttribute, ref count) && count >= 0)
            {
                list.Clear();
                for (int i = 0; i < count; i++)
                {
                    T item = new T();
                    ReadItem(item, parReader, i);
                    list.Add(item);
                }
            }
        }
    }
}
