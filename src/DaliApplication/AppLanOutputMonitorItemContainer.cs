/*
 * Records monitor entries, each an event title stamped with the local time at creation, and keeps
 * them in a container capped at 30 items.
 */
using System;
using System.Xml.XPath;
using Common;

namespace DaliApplication
{
  public class AppLanOutputMonitorItem : Element 
  {
    /// <summary>
    /// Created lazily by InitClass, which both Init and FillDataItemDiscriptorList call, so it
    /// exists before it is read.
    /// </summary>
    public static DataItemDiscriptorList dataItemList;
    public static void InitClass()
    {
      if (dataItemList == null)
      {
        dataItemList = new DataItemDiscriptorList();
        dataItemList.list.Add(new DataItemDiscriptor("absoluteTime", 100));
        dataItemList.list.Add(new DataItemDiscriptor("eventTitel", 100));
      }
    }

    public void Init()
    {
      InitClass();
      this.xmlName = "LanOutputMonitorItem";
      this.name = "Monitor Item";
    }
    public String absoluteTime = String.Empty;
    public String eventTitel = String.Empty;

    public AppLanOutputMonitorItem(String parEventTitel)
    {
      eventTitel = parEventTitel;
      // The "T" format gives the current culture's long time pattern, without the date.
      absoluteTime = DateTime.Now.ToString("T");

      Init();
    }
    /// <summary>
    /// Always adds both items, ignoring onlyDefault and the depth arguments, and adds no base-class
    /// items.
    /// </summary>
    public override  void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      InitClass();
      list.AddList(dataItemList);
    }

    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
    {
      StringObject so = null;
      switch (discriptor.Name)
      {
        case "absoluteTime":
          so = new StringObject(this.absoluteTime);
          break;
        case "eventTitel":
          so = new StringObject(this.eventTitel);
          break;
        default:
          so = base.GetDataItemStringObject(discriptor);
          break;
      }
      return so;
    }
  }

  public class AppLanOutputMonitorItemContainer : Element
  {
    const int maxItemCount = 30;
    public AppLanOutputMonitorItemContainer()
    {
      this.xmlName = "LanOutputMonitorItem";
      this.name = "Monitor Item";
      this.isClearable = true;
    }

    /// <summary>
    /// When 30 or more elements are held, the element at index 0 is destroyed before the new item
    /// is added.
    /// </summary>
    public override int Add(Element item)
    {
      if (this.Count >= maxItemCount)
      {
        Element el = this.GetElement(0);
        if (el != null) el.Destroy();
      }
      return base.Add(item);
    }

  }
}
