/*
 * Keeps an ordered list of ControlItem objects and provides lookups by index, Id, Label or Name,
 * type-based existence checks, and XML and JSON round trips. Merge reconciles this list with
 * another by Label using a mark-and-sweep on FlagMerge. Every own item is marked, each matched
 * item is cleared by ControlItem.Merge, unknown items are appended, and any items still marked are
 * removed. SetActualState routes feedback to the item with a given Name, and ResetActualState
 * clears all three channels of every item.
 */
using System.Collections.Generic;
using System.Xml;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
  public class ControlItemList
  {
    public int Count => _list.Count;

    public void Clear()
    {
      _list.Clear();
    }

    /// <summary>
    /// Example: own list [A, B] merged with [B', C]. B takes B''s settings, C is appended, and A
    /// stays marked and is removed; the result is true. It returns false only when no item was
    /// added or removed and no matched item reported a change.
    /// </summary>
    public bool Merge(ControlItemList parControlItemList)
    {
      bool lChange = false;
      for (int i = 0; i < Count; i++)
      {
        _list[i].FlagMerge = true;
      }
      for (int i = 0; i < parControlItemList.Count; i++)
      {
        ControlItem lControlItem = parControlItemList.GetItem(i);
        if (lControlItem != null)
        {
          // The first own item with an equal label is used, so a label that repeats in the other
          // list merges into the same own item again.
          ControlItem lControlItemOwn = GetItemByLabel(lControlItem.Label);
          if (lControlItemOwn != null)
            lChange |= lControlItemOwn.Merge(lControlItem);
          else
          {
            // The other list's object itself is added, not a copy, so both lists then refer to the
            // same item.
            _list.Add(lControlItem);
            lChange = true;
          }
        }
      }
      // Runs backwards so that RemoveAt does not shift indexes that have not been visited yet.
      for (int i = Count - 1; i >= 0; i--)
      {
        if (_list[i].FlagMerge)
        {
          _list.RemoveAt(i);
          lChange = true;
        }
      }
      return lChange;
    }

    /// <summary>
    /// A null type list makes any item count, so only an empty list gives false. Otherwise each
    /// item's type name is passed to the container's Exist.
    /// </summary>
    public bool ExistControlItems(StringContainer parTypeList)
    {
      foreach(ControlItem lControlItem in _list)
      {
        if (parTypeList != null)
        {
          if (parTypeList.Exist(lControlItem.Type.ToString()))
            return true;
        }
        else
          return true;
      }
      return false;
    }

    /// <summary>
    /// A plain InButton counts only with access flags above 1. InButtonLevelRgbw is not among the
    /// accepted types.
    /// </summary>
    public bool ExistControlItemsApp()
    {
      foreach (ControlItem lControlItem in _list)
      {
        switch(lControlItem.Type)
        {
          case ItemDataType.InButton:
            if (lControlItem.AccessFlags > 1)
              return true;
            break;
          case ItemDataType.InButtonLevel:
          case ItemDataType.InButtonLevelMired:
          case ItemDataType.InButtonLevelRgb:
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Here InButton is tested on bit 0 of the access flags, so a value of 3 also qualifies.
    /// </summary>
    public bool ExistControlItemsNet()
    {
      foreach (ControlItem lControlItem in _list)
      {
        switch (lControlItem.Type)
        {
          case ItemDataType.InButton:
            if ((lControlItem.AccessFlags & 1) == 1)
              return true;
            break;
          case ItemDataType.InStream:
          case ItemDataType.InVariable:
          case ItemDataType.OutLevel:
          case ItemDataType.OutPresence:
          case ItemDataType.OutSwitch:
            return true;

        }
      }
      return false;
    }

    public void Add(ControlItem parControlItem)
    {
      _list.Add(parControlItem);
    }

    public ControlItem GetItem(int parIndex)
    {
      if (parIndex >= 0 && parIndex < _list.Count)
        return _list[parIndex];
      return null;
    }
    
    /// <summary>
    /// Returns the first match or null; because new items start with Id -1, asking for -1 returns
    /// the first item without an id.
    /// </summary>
    public ControlItem GetItemById(int parId)
    {
      for(int i = 0; i < _list.Count; i++)
      {
        if (_list[i].Id == parId)
          return _list[i];
      }
      return null;
    }

    public ControlItem GetItemByLabel(string parLabel)
    {
      for (int i = 0; i < Count; i++)
      {
        if (_list[i].Label == parLabel)
          return _list[i];
      }
      return null;
    }

    /// <summary> 
    /// Aktuelle Werte löschen
    /// </summary>
    public void ResetActualState()
    {
      foreach (ControlItem item in _list)
      {
        if (item != null)
        {
          item.SetActualState(0, -1);
          item.SetActualState(1, -1);
          item.SetActualState(2, -1);
        }
      }
    }

    /// <summary>
    /// Setzt anhand der übergebenen Rückmeldung den aktuellen Wert eines ControlItems
    /// </summary>
    /// <param name="parName">ControlItem-Name</param>
    /// <param name="parChannel">Rückmeldekanal</param>
    /// <param name="parValue">Rückmeldewert</param>
    /// <returns>Das entsprechende ControlItem</returns>
    public ControlItem SetActualState(string parName, int parChannel, int parValue)
    {
      // Matches by Name, not Label, and only the first item with that name is updated. The channel
      // range is checked inside ControlItem. Returns null when no name matches.
      foreach(ControlItem item in _list)
      {
        if (item != null && item.Name == parName)
        {
          item.SetActualState(parChannel, parValue);
          return item;
        }
      }
      return null;
    }

    public void WriteToXml(XmlWriter parXml)
    {
      parXml.WriteStartElement("CIL");
      foreach (ControlItem lItem in _list)
        lItem.Write2Xml(parXml);
      parXml.WriteEndElement();
    }

    /// <summary>
    /// Expects the reader on the CIL start element and appends each CI child without clearing
    /// existing items. Exceptions are swallowed per node, so one bad item does not stop the rest.
    /// </summary>
    public void ReadXml(XmlReader parXml)
    {
      bool lFound = parXml.IsEmptyElement;
      while (!lFound)
      {
        lFound = !parXml.Read();
        if (!lFound)
        {
          try
          {
            switch (parXml.NodeType)
            {
              case XmlNodeType.Element:
                try
                {
                  switch (parXml.Name)
                  {
                    case "CI":
                      ControlItem lItem = new ControlItem();
                      lItem.ReadXml(parXml);
                      // Items of type InButtonLevelRgbw are read and then discarded, so they never
                      // enter the list from XML.
                      if (lItem.Type != ItemDataType.InButtonLevelRgbw)
                        _list.Add(lItem);
                      break;
                  }
                }
                catch { }
                break;

              case XmlNodeType.EndElement:
                if (parXml.Name == "CIL")
                  lFound = true;
                break;
            }
          }
          catch { }
        }
      }
    }

    /// <summary>
    /// Writes only a filtered subset of the items into the parent's controlItemList array. The
    /// filter depends on parFlagInterconnection.
    /// </summary>
    public void WriteToJson(JsonItem parJsonItem, bool parFlagInterconnection)
    {
      foreach (ControlItem lItem in _list)
      {
        // Nur ControlItems die in einer Sequence verwendet werden 
        bool lWrite = false;
        if (parFlagInterconnection)
        {
          // Interconnection output requires the access flags to equal exactly 1, unlike the bit
          // test in ExistControlItemsNet; a value of 3 is excluded here.
          if((lItem.Type == ItemDataType.InButton || lItem.Type == ItemDataType.InLevel || lItem.Type == ItemDataType.InPresence ||
              lItem.Type == ItemDataType.InState || lItem.Type == ItemDataType.InSwitch || lItem.Type == ItemDataType.OutButton ||
              lItem.Type == ItemDataType.OutLevel || lItem.Type == ItemDataType.OutPresence || lItem.Type == ItemDataType.OutSwitch) &&
             lItem.AccessFlags == 1)
            {
            lWrite = true;
          }
        }
        else
        {
          // Full output covers only the button types whose access flags are above 1, matching the
          // plain InButton rule in ExistControlItemsApp.
          if(lItem.Type == ItemDataType.InButton || lItem.Type == ItemDataType.InButtonLevel || lItem.Type == ItemDataType.InButtonLevelMired ||
             lItem.Type == ItemDataType.InButtonLevelRgb || lItem.Type == ItemDataType.InButtonLevelRgbw)
          {
            if (lItem.AccessFlags > 1)
              lWrite = true;
          }
        }  
        
        if (lWrite)
        {
          lItem.WriteToJson(parJsonItem, parFlagInterconnection);
        }
      }
    }

    /// <summary>
    /// Appends the items from controlItemList without clearing the list first; array entries that
    /// are not objects are skipped.
    /// </summary>
    public void ReadJson(JsonItem parJsonItem)
    {
      JsonItem lArray = parJsonItem.GetPropertyArray("controlItemList");
      if(lArray != null)
      {
        for (int i = 0; i < lArray.GetArrayCount(); i++)
        {
          JsonItem lCollection = lArray.GetArrayItemAsCollection(i);
          if (lCollection != null)
          {
            ControlItem lItem = new ControlItem();
            lItem.ReadJson(lCollection);
            _list.Add(lItem);
          }
        }
      }
    }

    public void DebugOut()
    {
      foreach (ControlItem item in _list)
      {
        if (item != null)
          item.DebugOut();
      }
    }

    /// <summary>
    /// Returns only the item count, for example "3".
    /// </summary>
    public override string ToString()
    {
      return _list.Count.ToString();
    }

    private readonly List<ControlItem> _list = new List<ControlItem>();

  }
}
