/*
 * Provides an input element for automatic configuration that can only be connected to
 * AppAction_AutoConfiguration_LightList actions. InitClass builds the shared descriptor list and
 * connect filter once. The constructor calls it if needed and passes the list to InitDefault.
 * FillDataItemDiscriptorList exposes that same list to editors, and generation adds no event
 * lists.
 */
using Common;
using Bralatix;
using System.ComponentModel;
using System;

namespace DaliApplication
{
  public class AppInput_AutoConfiguration: AppInput
  {
		/// <summary>
		/// Shared by every instance. It stays null until InitClass runs, so the null check also
		/// marks whether class setup is done.
		/// </summary>
		static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    public override ValidString TitelFull 
    {  
      get 
    	{  return Titel;
    	} 
    }
        
    [Browsable(false)] public override XmlNameFilter ConnectXmlNameFilter 
    {
      get 
    	{  return connectXmlNameFilter;
    	} 
    }    
        
    /// <summary>
    /// Repeated calls are harmless, because each static is created only while it is still null.
    /// </summary>
    public static void InitClass()
    {
      if (dataItemList == null)
      {
        dataItemList = new DataItemDiscriptorList();
        InitClassDefault(dataItemList);
        // The descriptor list is shared, so marking 'titel' read-only here makes the title
        // read-only in every instance.
        DataItemDiscriptor discriptor = dataItemList.GetDataItemByName("titel");
        if (discriptor != null)
        {
          discriptor.ReadOnly = true;
        }
      }
      
      if (connectXmlNameFilter == null)
      {
        connectXmlNameFilter = new XmlNameFilter();
        connectXmlNameFilter.Add("AppAction_AutoConfiguration_LightList");
      }
    }

    public AppInput_AutoConfiguration()
      : base()
    {
      if (dataItemList == null)
      {
        InitClass();
      }
      
      xmlName = "AppInput_AutoConfiguration";
      name = "Auto configuration";
      InitDefault(dataItemList, true, false);
    }

    public override string TitelBase
    {
      get
      {
        return "Auto configuration";
      }
    }

    #region Handle Classes

    /// <summary>
    /// Beyond deepMax nothing is added, not even by the base. At depth zero, or whenever
    /// onlyDefault is set, only the base class contributes descriptors.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (!onlyDefault)
					{
						list.AddList(dataItemList);
					}
				}

				base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
			}
    }
    #endregion
    
    public override String ToString()
    {
    	return Titel.Text;
    }

    #region Check, Generate BRALATIX

    /// <summary>
    /// Adds no lines to the generated output and always reports success.
    /// </summary>
    public override Boolean GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref Boolean parFlagEvent)
    {
      return true;
    }

    #endregion
  }
}
