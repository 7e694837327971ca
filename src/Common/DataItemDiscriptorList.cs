/*
 * Holds an ordered collection of data item descriptors stacked on an optional sub list given at
 * construction. The sub list's entries come first in every index, count, name lookup and
 * enumeration, and its own contents are never added to or cleared here. Adding methods skip a name
 * that is already present in either layer; AddItem with a descriptor also compares categories.
 * WriteXml stores the combined items as Item elements, and ReadXml rebuilds the own entries by
 * matching names against a list of all known descriptors and reusing those instances. A separate
 * enumerator walks the combined sequence through GetDataItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Common;
using Common.Forms;

namespace Common
{

  public class DataItemDiscriptorListEnum : IEnumerator
  {
    private DataItemDiscriptorList list;
    /// <summary>
    /// Starts before the first item, so the first MoveNext lands on index 0.
    /// </summary>
    private int position = -1;

    public DataItemDiscriptorListEnum(DataItemDiscriptorList parList)
    {
      list = parList;
    }

    public bool MoveNext()
    {
      position++;
      // Compares against the combined Count, so enumeration covers the sub list and then the own
      // entries.
      return (position < list.Count);
    }

    public void Reset()
    {
      position = -1;
    }

    public object Current
    {
      get
      {
        try
        {
          // GetDataItem maps the position across both layers and returns null for an out-of-range
          // index.
          return list.GetDataItem(position);
        }
        catch (System.IndexOutOfRangeException)
        {
          throw new InvalidOperationException();
        }
      }
    }

  }

  public class DataItemDiscriptorList : IEnumerable
  {

    // Attribute
    public List<DataItemDiscriptor> list = new List<DataItemDiscriptor>();
    /// <summary>
    /// Optional lower layer. Its items occupy the first indices and are searched first by name,
    /// recursively through its own sub list.
    /// </summary>
    private DataItemDiscriptorList subList;
    private bool allReadOnly = false;

    // Property
    public bool IsEmpty
    {
      get
      {
        if (Count == 0)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
    }

    public int Count
    {
      get
      {
        // Counts recursively, so a chain of sub lists adds up. Three sub list items plus two own
        // items give 5.
        int returnValue = list.Count;
        if (subList != null)
        {
          returnValue += subList.Count;
        }
        return returnValue;
      }
    }

    //
    // Summary:
    //     Removes all elements from the System.Collections.Generic.List<DataItemDiscriptor>. The sub list is kept.
    public void Clear()
    {
      // After this call, Count equals the sub list's count, and names from the sub list still
      // count as present.
      list.Clear();
    }

    public DataItemDiscriptorList SubList
    {
      get
      {
        return subList;
      }
    }

    public bool AllReadOnly
    {
      get
      {
        return allReadOnly;
      }
      set
      {
        allReadOnly = value;
      }
    }

    public DataItemDiscriptor this[int i]
    {
      get
      {
        return (this.GetDataItem(i));
      }
    }

    public DataItemDiscriptor this[string name]
    {
      get
      {
        DataItemDiscriptor retValue = null;

        if (list == null)
        {
          return null;
        }

        // first check for sublist
        if (subList != null)
        {
          retValue = subList[name];
          if (retValue != null)
          {
            return retValue;
          }
        }

        foreach (DataItemDiscriptor d in list)
        {
          if (d.Name == name)
          {
            return d;
          }
        }
        return null;
      }
    }

    public IEnumerator GetEnumerator()
    {
      return new DataItemDiscriptorListEnum(this);
    }

    // constructor
    public DataItemDiscriptorList()
    {

    }

    public DataItemDiscriptorList(DataItemDiscriptorList parSubList)
    {
      subList = parSubList;
    }

    public bool Contains(string name)
    {
      // Goes through the name indexer, so a name found only in the sub list also counts as
      // present.
      return (this[name] != null);
    }

    /// <summary>
    /// Adds the source's own entries first and its sub list's entries afterwards, which is the
    /// reverse of the source's enumeration order. The same descriptor instances are shared, not
    /// copied. Duplicate names inside the source collapse to the first one seen, because Contains
    /// is checked again after each add.
    /// </summary>
    public void AddList(DataItemDiscriptorList dataItemList)
    {
      if (dataItemList != null)
      {
        foreach (DataItemDiscriptor d in dataItemList.list)
        {
          if (Contains(d.Name) == false)
          {
            this.list.Add(d);
          }
        }
      }
      if ((dataItemList != null) && (dataItemList.SubList != null))
      {
        this.AddList(dataItemList.SubList);
      }

    }

    public void AddList(DataItemDiscriptorList dataItemList, bool parOnlyDefault)
    {
      if (dataItemList != null)
      {
        foreach (DataItemDiscriptor d in dataItemList.list)
        {
          if (Contains(d.Name) == false)
          {
            // With parOnlyDefault set, only descriptors whose flags include ViewDefault are taken;
            // new descriptors have it by default.
            if ((parOnlyDefault == false) || ((d.Flags & TypeDataItemDescriptorFlags.ViewDefault) != 0))
            {
              this.list.Add(d);
            }
          }
        }
      }
      if ((dataItemList != null) && (dataItemList.SubList != null))
      {
        this.AddList(dataItemList.SubList, parOnlyDefault);
      }

    }

    public void AddItem(string name)
    {
      // The check is by name only, regardless of category, and an existing name makes the call do
      // nothing.
      if (Contains(name) == false)
      {
        list.Add(new DataItemDiscriptor(name));
      }
    }

    public void AddItem(string name, int width)
    {
      if (Contains(name) == false)
      {
        list.Add(new DataItemDiscriptor(name, width));
      }
    }

    public void AddItem(DataItemDiscriptor dataItemDiscriptor)
    {
      AddItem(dataItemDiscriptor, false);
    }

    public void AddItem(DataItemDiscriptor dataItemDiscriptor, bool parOnlyDefault)
    {
      if (dataItemDiscriptor != null)
      {
        // The ViewDefault filter runs before the duplicate check, so a filtered item is dropped
        // even when its name is new.
        if ((parOnlyDefault == true) && ((dataItemDiscriptor.Flags & TypeDataItemDescriptorFlags.ViewDefault) == 0))
        {
          return;
        }

        // The scan covers sub list items too. A name match blocks the add when either category is
        // null or both are equal ignoring case. For example, "Level"/"A" and "Level"/"B" can both
        // be added, while "Level"/"a" after "Level"/"A" is skipped.
        foreach (DataItemDiscriptor d in this)
        {
          if (d.Name.CompareTo(dataItemDiscriptor.Name) == 0)
          {
            if ((d.Category == null) || (dataItemDiscriptor.Category == null))
            {
              return;
            }

            if (string.Compare(d.Category, dataItemDiscriptor.Category, true) == 0)
            {
              return;
            }
          }
        }
        list.Add(dataItemDiscriptor);
      }
    }

    /// <summary>
    /// Negative or too-large indices give null rather than an exception. With 3 sub list items,
    /// index 4 maps to the own list's entry 1.
    /// </summary>
    public DataItemDiscriptor GetDataItem(int index)
    {
      if ((index < 0) || (index >= Count))
      {
        return null;
      }
      if (subList != null)
      {
        if (index < subList.Count)
        {
          return (subList[index]);
        }
        else
        {
          return list[index - subList.Count];
        }
      }
      else
      {
        return list[index];
      }
    }

    public DataItemDiscriptor GetDataItemByName(string name)
    {
      // Returns the first match in sub-list-first order. Null entries are skipped, and the name
      // comparison uses String.CompareTo.
      foreach (DataItemDiscriptor dataItemDiscriptor in this)
      {
        if (dataItemDiscriptor != null)
        {
          if (dataItemDiscriptor.Name.CompareTo(name) == 0)
          {
            return dataItemDiscriptor;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Looks only at the own entries, not the sub list, and compares the resource-resolved Text.
    /// Returns true as soon as a second item has the given text; a single match still gives false.
    /// </summary>
    public bool CheckForDoubleText(string parText)
    {
      bool returnValue = false;

      for (int i = 0; i < list.Count; i++)
      {
        if (list[i].Text == parText)
        {
          if (returnValue)
          {
            return true; // Doublette found
          }
          else
          {
            returnValue = true;
          }
        }
      }

      return false;
    }

    public void CleanUpForFlagChangeItems()
    {
      // Walks backwards so that RemoveAt does not shift entries that have not been visited yet.
      // Null entries and sub list items are kept.
      for (int i = list.Count - 1; i >= 0; i--)
      {
        DataItemDiscriptor disc = list[i];
        if (disc != null)
        {
          if ((disc.Flags & TypeDataItemDescriptorFlags.ChangeItem) == 0)
          {
            list.RemoveAt(i);
          }
        }
      }
    }

    public override string ToString()
    {
      return "Count: " + this.Count.ToString();
    }

    public void WriteXml(XmlWriter writer)
    {
      // Enumerates the whole combined sequence, so sub list items are written as Item elements as
      // well.
      foreach (DataItemDiscriptor d in this)
      {
        writer.Xml.WriteStartElement("Item");
        d.WriteXml(writer);
        writer.Xml.WriteEndElement();
      }
    }

    public void ReadXml(XmlReader reader, DataItemDiscriptorList parAllItems)
    {
      bool readError = false;
      // Remembers the start element's name so that isItemEnd can detect its closing tag.
      string nodeName = reader.Xml.Name;
      DataItemDiscriptor item = new DataItemDiscriptor("");
      DataItemDiscriptor itemFromAllItems = null;

      // Only the own entries are replaced; the sub list is untouched, and a stored name already
      // found there will not be added again.
      this.list.Clear();

      try
      {
        // An empty start element has no children, so the loop is skipped and the own list stays
        // empty.
        readError = reader.Xml.IsEmptyElement;

        while (!readError)
        {
          readError = !reader.Xml.Read();
          if (!readError)
          {
            try
            {
              // special node
              if ((reader.Xml.NodeType == XmlNodeType.Element) && (reader.Xml.Name == "Item"))
              {
                itemFromAllItems = null;
                item = new DataItemDiscriptor("");
                item.ReadXml(reader);

                // check all items
                itemFromAllItems = parAllItems.GetDataItemByName(item.Name);
                if (itemFromAllItems != null)
                {
                  this.AddItem(itemFromAllItems);
                }
              }

              // The loop ends when the reader reaches the closing tag of the start element or when
              // Read returns false.
              readError = readError | reader.isItemEnd(nodeName);
            }
            catch (Exception e)
            {
              // A failure on one node is reported and reading continues with the next node; the
              // outer catch discards anything else.
              errorOut.Report(e);
            }
          }
        }
      }
      catch
      { }
    }

    public DataItemDiscriptorList CloneDataItemDiscriptorList()
    {
      // The result has no sub list; sub list items are flattened into its own entries in
      // enumeration order. AddItem's duplicate rule applies, so same-named items with equal or
      // null categories collapse.
      DataItemDiscriptorList returnValue = new DataItemDiscriptorList();

      foreach (DataItemDiscriptor d in this)
      {
        DataItemDiscriptor dd = d.MakeClone();
        returnValue.AddItem(dd);
      }
      return returnValue;
    }

    public StringContainer ToStringContainer()
    {
      StringContainer returnValue = new StringContainer();

      foreach (DataItemDiscriptor d in this)
      {
        // Names are collected in enumeration order, sub list first.
        returnValue.Add(d.Name);
      }
      return returnValue;
    }

    public void ChangePropertyEnableRange(bool parEnableRange)
    {
      // The descriptors of the sub list are changed as well, and so is every other list that
      // shares these instances.
      foreach (DataItemDiscriptor d in this)
      {
        d.EnableRange = parEnableRange;
      }
    }

    /// <summary>
    /// Show dialog for this instance, changes will be in the instance.
    /// </summary>
    /// <param name="listAll">List of all possible elements, are the new ones.</param>
    /// <returns>True if modified.</returns>
    public bool OpenDialog(DataItemDiscriptorList listAll)
    {
      DataItemDiscriptorListForm frm = new DataItemDiscriptorListForm(this, listAll);
      // The form receives this instance and listAll. Only an OK result counts as modified.
      if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        return true;
      }

      return false;
    }
  }
}
