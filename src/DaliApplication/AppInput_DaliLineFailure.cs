/*
 * Models a DALI line failure input that failure-state light list and relay actions can connect to.
 * InitClass builds the shared descriptor list by hand (guid, toString, titel, activated) instead
 * of calling InitClassDefault. The constructor then creates one value object per descriptor,
 * looked up by name, and adds each to dataItems. FillDataItemDiscriptorList exposes either the
 * editable pair or the whole list before deferring to the base. Generation emits no init code or
 * event lists. HelperGetFailureEventListName derives event list names from the cleaned-up title.
 */
using System;
using System.ComponentModel;
using Common;
using DaliApplication.Forms;
using DaliControlGear;
using Bralatix;

namespace DaliApplication
{
  public class AppInput_DaliLineFailure: AppInput
  {
    static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    [Browsable(false)] public override XmlNameFilter ConnectXmlNameFilter
    {
      get
      {
        return connectXmlNameFilter;
      }
    }

    public static void InitClass()
    {
      if (dataItemList == null)
      {
        DataItemDiscriptor discriptor = null;

        dataItemList = new DataItemDiscriptorList();
        // The constructor finds these descriptors by name, so each name here must match the name
        // used there.
        dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
        dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

        discriptor = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true);      
        discriptor.DataItemEditor = new DataItemEditor_String();
        dataItemList.list.Add(discriptor);

        discriptor = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);      
        discriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(discriptor);
      }

      if (connectXmlNameFilter == null)
      {
        connectXmlNameFilter = new XmlNameFilter();
        connectXmlNameFilter.Add("AppAction_FailureState_LightList");
        connectXmlNameFilter.Add("AppAction_FailureState_Relay");
      }
    }

    /// <summary>
    /// All instances share the static descriptor list, but each instance gets its own value objects
    /// bound to it.
    /// </summary>
    public AppInput_DaliLineFailure()
      : base()
    {
      if (dataItemList == null)
      {
        InitClass();
      }

      xmlName = "AppInput_DaliLineFailure";
      name = "IDS_DaliLineFailure";
      guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);
      titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);
      activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
      // New instances start out activated.
      activated.ValidWert = true;
      dataItems.Add(activated);
    }

    public override string TitelBase
    {
      get
      {
        return "DaliLineFailure";
      }
    }

    /// <summary>
    /// With onlyDefault set, only titel and activated are offered. Otherwise all four descriptors
    /// are offered. Depth zero adds nothing from this class.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (onlyDefault)
					{
						list.AddItem(dataItemList.GetDataItemByName("titel"));
						list.AddItem(dataItemList.GetDataItemByName("activated"));
					}
					else
					{
						list.AddList(dataItemList);
					}
				}

				base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
			}
    }


    /// <summary>
    /// Name holds the resource key set in the constructor, so the displayed text is the localised
    /// string for that key.
    /// </summary>
    public override string ToString()
    {
      return Resource.GetString(Name);
    }

    #region Generate BRALATIX

    /// <summary>
    /// Beinhaltet alle Befehle, die einmalig fuer diese Funktion erzeugt werden muessen und initialisierungen
    /// </summary>
    public override void GenerateInit()
    {
      base.GenerateInit();
    }

    public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref Byte tab, ErrorContainer error)
    {
      return true;
    }

    public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
    {
      // Whether or not the input is activated, no event list is written and the result is success.
      if (!activated.Wert)
      {
        return true;
      }
      return true;
    }

    /// <summary>
    /// If StringUtil.Cleanup turns the title into Line1, switchOn gives ev_Line1_OnAll and
    /// switchOff gives ev_Line1_OffAll. Any other action string falls back to the _OnAll name.
    /// </summary>
    public string HelperGetFailureEventListName(String action)
    {
      if (action == "switchOn")
      {
        return "ev_" + StringUtil.Cleanup(titel.Text) + "_OnAll";
      }
      else if (action == "switchOff")
      {
        return "ev_" + StringUtil.Cleanup(titel.Text) + "_OffAll";
      }
      else
      {
        return "ev_" + StringUtil.Cleanup(titel.Text) + "_OnAll";
      }
    }
    #endregion
  }
}
