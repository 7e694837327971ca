/*
 * Models the emergency light input, which only AppAction_EmergencyLight_LightList actions can
 * connect to. Its title always shows the localised IDS_N_EmergencyLightInput text. Class setup
 * follows the shared pattern: the descriptor list and connect filter are built once, and the
 * constructor passes the list to InitDefault. The input is not a crown function, cannot be copied
 * with a region, and generates no event lists.
 */
using System;
using System.ComponentModel;
using Common;
using DaliControlGear;
using Bralatix;

namespace DaliApplication
{
  public class AppInput_EmergencyLight: AppInput
  {
    static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    public override ValidString TitelFull 
    {  
      get 
    	{  return Titel;
    	} 
    }

    public override Boolean IsCrownFunction
    { 
      get 
    	{
      	return false;
    	} 
    }

    [Browsable(false)] public override Boolean CopyWithRegionAllowed 
    {
      get 
      { 
        return false; 
      } 
    }
        
    [Browsable(false)] public override XmlNameFilter ConnectXmlNameFilter 
    {
      get 
    	{  return connectXmlNameFilter;
    	} 
    }    
        
    public static void InitClass()
    {
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				InitClassDefault(dataItemList);
				// The descriptor list is shared, so this makes the title read-only for every
				// emergency light input.
				DataItemDiscriptor discriptor = dataItemList.GetDataItemByName("titel");
				if (discriptor != null)
				{
					discriptor.ReadOnly = true;
				}
			}
      
      if (connectXmlNameFilter == null)
      {
        connectXmlNameFilter = new XmlNameFilter();
        connectXmlNameFilter.Add("AppAction_EmergencyLight_LightList");
			}
		}

		public AppInput_EmergencyLight()
      : base()
    {
      if (dataItemList == null)
      {
        InitClass();
      }
      
      xmlName = "AppInput_EmergencyLight";
      // Here name gets the already resolved text, not a resource key.
      name = Resource.GetString("IDS_N_EmergencyLightInput");
      base.InitDefault(dataItemList, true, false);
      // Set after InitDefault so that the resource text replaces whatever default title
      // InitDefault assigned.
      titel.ValidText = Resource.GetString("IDS_N_EmergencyLightInput");
    }

    public override string TitelBase
    {
      get
      {
        return Resource.GetString("IDS_N_EmergencyLightInput");
      }
    }

    #region Handle Classes

    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					// The default view offers titel, comment and useInRegion. This assumes
					// InitClassDefault registered those names.
					if (onlyDefault)
					{
						list.AddItem(dataItemList.GetDataItemByName("titel"));
						list.AddItem(dataItemList.GetDataItemByName("comment"));
						list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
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
    /// Both titel and titelFull always display the resource text, whatever value the title object
    /// holds.
    /// </summary>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
    {
      switch (discriptor.Name)
      {
        case "titel":
        case "titelFull":
          return new StringObject(Resource.GetString("IDS_N_EmergencyLightInput"));
        default:
          return base.GetDataItemStringObject(discriptor);
      }
    }
    #endregion
    
    public override String ToString()
    {
      return Resource.GetString("IDS_N_EmergencyLightInput");
    }

    /// <summary>
    /// The base reads the stored attributes first. Setting the title afterwards replaces any title
    /// loaded from XML with the current resource text.
    /// </summary>
    public override void ReadAttributeXml(XmlReader reader)
    {
      base.ReadAttributeXml(reader);
      titel.ValidText = Resource.GetString("IDS_N_EmergencyLightInput");
    }
    
    #region Check, Generate BRALATIX

    public override Boolean GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref Boolean parFlagEvent)
    {
      return true;
    }

    #endregion
  }
}
