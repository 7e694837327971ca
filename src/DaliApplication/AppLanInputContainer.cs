/*
 * Holds a collection of AppLanInput elements and reports, through Element's data items, how many
 * inputs of each communication type it contains. Inputs can be created by XML name, looked up by
 * id or title, and counted by type and access flag. Merge brings the collection in line with a
 * ControlDeviceData: inputs are matched by title, then updated or created, and any element not
 * matched in that pass is destroyed. The descriptor list is static, built by the first constructor
 * call and shared by all instances.
 */
using System;
using System.Linq;
using Common;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliApplication
{
  public class AppLanInputContainer : Element
  {
	  /// <summary>
	  /// Shared by all instances; FillDataItemDiscriptorList reads it, so a constructor must have
	  /// run first.
	  /// </summary>
	  static DataItemDiscriptorList dataItemList;

	  public AppLanInputContainer()
	  {
        if (dataItemList == null)
        {
          dataItemList = new DataItemDiscriptorList();
          dataItemList.list.Add(new DataItemDiscriptor("remoteButtonSize", "Button Size", "IDS_C_Default", true));
          dataItemList.list.Add(new DataItemDiscriptor("remoteSliderLevelSize", "Slider Size", "IDS_C_Default", true));
          dataItemList.list.Add(new DataItemDiscriptor("remoteSliderMiredSize", "Tunable White Size", "IDS_C_Default", true));
          dataItemList.list.Add(new DataItemDiscriptor("remoteSliderRgbSize", "RGB Size", "IDS_C_Default", true));
        }

        this.xmlName = "AppLanInputContainer";
        this.name = "Input Container";
        this.generateToStringMessageWithCountChange = true;
        this.storeContainerInXml = true;
	  }

	 /// <summary>
	 /// This class's items are added only when deep is between 1 and deepMax inclusive, while the
	 /// base-class items are always added. With onlyDefault, the button size is always listed and
	 /// the three slider sizes only when userFeatureLevel has the 2048 bit set, e.g. 2049 adds all
	 /// four, 1 adds only the button size.
	 /// </summary>
	 public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
	 {
     if (deep <= deepMax && deep > 0)
     {
       if (onlyDefault)
       {
         uint userLevel = Options.GetOptionUInt32("userFeatureLevel");
         list.AddItem(dataItemList.GetDataItemByName("remoteButtonSize"));
         if ((userLevel & 2048u) != 0)
         {
           list.AddItem(dataItemList.GetDataItemByName("remoteSliderLevelSize"));
           list.AddItem(dataItemList.GetDataItemByName("remoteSliderMiredSize"));
           list.AddItem(dataItemList.GetDataItemByName("remoteSliderRgbSize"));
         }
       }
       else
       {
         list.AddList(dataItemList);
       }
     }
	   // add the base-class DataItemDiscriptorList:
	   base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
	 }



	 /// <summary>
	 /// Each size item is answered by GetSizeOfType with parAppNet true, so only inputs whose
	 /// access flag exceeds 1 are counted; other names fall through to the base class.
	 /// </summary>
	 public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
	 { 
     int number = 0;
     switch (discriptor.Name)
     {
       case "remoteButtonSize":
         number = GetSizeOfType("Button",true);
         return new StringObject(number.ToString());
       case "remoteSliderLevelSize":
         number = GetSizeOfType("SliderLevel",true);
         return new StringObject(number.ToString());
       case "remoteSliderMiredSize":
         number = GetSizeOfType("SliderMired", true);
         return new StringObject(number.ToString());
       case "remoteSliderRgbSize":
         number = GetSizeOfType("SliderRgb",true);
         return new StringObject(number.ToString());

       default:
         return base.GetDataItemStringObject(discriptor);
     }
	 }

	 /// <summary>
	/// Strints String for Monitor output
	/// </summary>
	/// <returns>String for Monitor output</returns>
	public override string ToString()
	{
		return "Remote Input  (" + this.Count.ToString() + ")";
	}

    /// <summary>
    /// Only the name "AppLanInput" creates an element; any other name returns null and adds
    /// nothing. A new element is appended after optional titling and a fresh GUID.
    /// </summary>
    public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
    {
      ElementDataItems newEl = null;
      if (xmlName == "AppLanInput") newEl = new AppLanInput();

      if (newEl != null)
      {
        if (autoTitel)
        {
          AutoTitel(newEl, Element.TitleSeperator.UnderScore);
        }
        if (makeGuid)
        {
          Guid guid1 = System.Guid.NewGuid();
          newEl.guid.ValidText = guid1.ToString();
        }
        this.Add(newEl);
      }
      return newEl;
    }

    /// <summary>
    /// Linear search returning the first input with a valid id equal to parId, or null; elements
    /// that are not AppLanInput are skipped.
    /// </summary>
    public AppLanInput GetLanInputById(String parId)
    {
      for (int i = 0; i < this.Count; i++)
      {
        AppLanInput appLanInput = this.GetElement(i) as AppLanInput;
        if (appLanInput != null)
        {
          if ((appLanInput.id.Valid)&&(appLanInput.id.Text == parId))
          {
            return appLanInput;
          }
        }

      }
      return null;
    }
    public AppLanInput GetLanInputByTitle(String parTitle)
    {
      for (int i = 0; i < this.Count; i++)
      {
        AppLanInput appLanInput = this.GetElement(i) as AppLanInput;
        if (appLanInput != null)
        {
          if ((appLanInput.titel.Valid) && (appLanInput.titel.Text == parTitle))
          {
            return appLanInput;
          }
        }

      }
      return null;
    }
    /// <summary>
    /// With parAppNet false an input qualifies if bit 0 of its access flag is set; with true, if
    /// the flag is greater than 1. A flag of 1 counts only in the first mode, and 3 counts in both.
    /// Qualifying inputs count when their comType string equals parComType.
    /// </summary>
    public int GetSizeOfType(String parComType, bool parAppNet)
    {
      int count = 0;
      for (int i = 0; i < this.Count; i++)
      {
        AppLanInput appLanInput = this.GetElement(i) as AppLanInput;
        if (appLanInput != null)
        {
          if (((!parAppNet)&&((appLanInput.accessFlag.Wert & 1u) == 1u)) ||
              ((parAppNet) && (appLanInput.accessFlag.Wert > 1u)))
          {
            if (appLanInput.comType.ToString() == parComType)
            {
              count++;
            }
          }
        }

      }
      return count;

    }
    /// <summary>
    /// Control items are read from index 0 until GetControlItem returns null, so a null ends the
    /// pass; items that are not inputs are ignored.
    /// </summary>
    public void Merge(ControlDeviceData parControlDeviceData)
    {
      ElementContainer newList = new ElementContainer();
      for (int i = 0; ; i++)
      {
        ControlItem controlItem = parControlDeviceData.GetControlItem(i);
        if (controlItem == null) break;
        if (controlItem.IsInput())
        {
          AppLanInput appLanInput = this.GetLanInputByTitle(controlItem.Title);
          if (appLanInput!= null)
          {
            appLanInput.label.ValidText = controlItem.Label;
            appLanInput.id.ValidText= controlItem.Name;
            appLanInput.SetType(controlItem.Type);
            appLanInput.accessFlag.ValidWert= controlItem.AccessFlags;
            appLanInput.regionList.ValidText= controlItem.RegionListString;
            appLanInput.connectionList.ValidText= controlItem.ConnectionListString;
            appLanInput.levelMin.ValidWert = (byte)controlItem.LevelMin;
            appLanInput.miredMin.ValidWert = (ushort)controlItem.MiredMin;
            appLanInput.miredMax.ValidWert = (ushort)controlItem.MiredMax;

          }
          else
          {
            appLanInput = new AppLanInput(controlItem);
            this.Add(appLanInput);
          }
          // newList holds every input kept by this merge; the sweep below destroys the rest,
          // including inputs absent from the device data and later elements sharing a matched
          // title.
          newList.Add(appLanInput);
         
        }
      }
      for (int i = this.Count-1; i>=0; i--)
      {
        Element el = this.GetElement(i);
        if (el == null) continue;
        if (newList.Contains(el) == false)
        {
          el.Destroy();
        }
      }
    }

  }
}
