/*
 * Models a lamp failure input that periodically queries DALI control gear and passes failure
 * changes to the connected failure-state actions. The constructor binds guid, titel, activated and
 * intervall values. CheckDataItem and SetDataItem clamp and store edits to the interval.
 * GenerateAddInitBralatix_Function wires the lamp failure handlers to an event list, starts the
 * check loop and restarts each action. GenerateAddEventList emits the change list and the
 * ev_IC_CheckGear polling loop. Both methods scan the application's outputs for BL gear with a
 * valid port and short address, using the same test, so the loop is started only when it is
 * emitted.
 */
using System;
using System.ComponentModel;
using Common;
using DaliControlGear;
using Bralatix;

namespace DaliApplication
{
  public class AppInput_LampFailure: AppInput
  {
    static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;
    
    [Browsable(true)] public override ValidString TitelFull 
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
		/// Polling interval in seconds. GenerateAddEventList uses it to pad each pass of the check
		/// loop.
		/// </summary>
		public ValidUInt16 intervall = null;      

		public override bool IsUsed
		{
			get { return true; }
		}

		[Browsable(false)] public override bool CopyWithRegionAllowed
		{
			get { return false; }
		}
        
        
    public static void InitClass()
    {
      if (dataItemList == null)
			{
				DataItemDiscriptor discriptor = null;

				dataItemList = new DataItemDiscriptorList();
				dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
				discriptor = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true);
				discriptor.DataItemEditor = new DataItemEditor_String();
				dataItemList.list.Add(discriptor);
				discriptor = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
				discriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(discriptor);

				discriptor = new DataItemDiscriptor("intervall", "IDS_P_Intervall", "IDS_C_Default", false);
				// Editor range is 10 to 200 with no decimals, shown with the unit s.
				discriptor.DataItemEditor = new DataItemEditor_Number(10, 200, DataItemEditor_Number.TypeResolution.Decimals_0, "s");
				dataItemList.list.Add(discriptor);

				dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
			}
      
      if (connectXmlNameFilter == null)
      {
        connectXmlNameFilter = new XmlNameFilter();
        connectXmlNameFilter.Add("AppAction_FailureState_LightList");
				connectXmlNameFilter.Add("AppAction_FailureState_Relay");
			}
		}

    /// <summary>
    /// Bounds used by CheckDataItem when clamping a typed interval.
    /// </summary>
    public int constMinIntervall = 5;
    public int constMaxIntervall = 300;

		public AppInput_LampFailure()
      : base()
    {
      if (dataItemList == null)
      {
        InitClass();
      }
      
      xmlName = "AppInput_LampFailure";
      name = "IDS_LampFailure";
      guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);
      titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);
      activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
      activated.ValidWert = true;
      dataItems.Add(activated);
      intervall = new ValidUInt16(dataItemList.GetDataItemByName("intervall"), this);
      // New instances poll every 60 seconds.
      intervall.ValidWert = 60;
      dataItems.Add(intervall);
    }

    public override string TitelBase
    {
      get
      {
        return "LampFailure";
      }
    }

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
						list.AddItem(dataItemList.GetDataItemByName("intervall"));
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
    /// A null descriptor yields null instead of falling through to the base.
    /// </summary>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
    {
      if (discriptor == null)
      {
        return null;
      }
      
      switch (discriptor.Name)
      {
        case "titel":
          string seInitText = Resource.GetString("IDS_LampFailure");
          // Reading the title also writes it. Any title that differs from the localised
          // IDS_LampFailure text is reset to that text before it is returned.
          if (titel.Text != seInitText)
          {
            titel.ValidText = seInitText;
          }
					return titel.ToStringObject();
        case "intervall":
          // For example, an interval of 60 is shown as "60 s".
          return new StringObject(intervall.Wert.ToString() + " s");
        default:
          return base.GetDataItemStringObject(discriptor);
      }
    }

    public override string ToString()
    {
      return Resource.GetString(Name);
    }

		#region Check, Set
		/// <summary>
		/// The interval is clamped, not rejected. For example, "3" becomes "5" and "500" becomes
		/// "300", and the corrected text is written back through valueString. Any other name
		/// returns false and leaves valueString unchanged.
		/// </summary>
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
    {
			switch (name)
			{
				
				case "intervall":
					Int32 seValue = StringUtil.StringToInt(valueString);
					
					if (seValue < constMinIntervall)
					{
						seValue = constMinIntervall;
					}
					if (seValue > constMaxIntervall)
					{
						seValue = constMaxIntervall;
					}
					valueString = seValue.ToString();
					return true;
				default:
					return false;
			}
    }

		/// <summary>
		/// The cast to ushort keeps only the low 16 bits, so the text is expected to have been
		/// clamped by CheckDataItem first; 70000, for example, would be stored as 4464.
		/// </summary>
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
    {
			switch (name)
			{
				case "intervall":
					int seValue = StringUtil.StringToInt(valueString);
					
					intervall.ValidWert = (ushort)seValue;
					return true;
				default:
					return false;
			}
    }
    #endregion
    
    #region Generate BRALATIX

    /// <summary>
    /// Beinhaltet alle Befehle, die einmalig fuer diese Funktion erzeugt werden muessen und initialisierungen
    /// </summary>
    public override void GenerateInit()
    {
      base.GenerateInit();
    }

    /// <summary>
    /// Emits nothing unless at least one action is connected. With exactly one action, that
    /// action's own FailureChange list is used as the handler. With several, the input's own
    /// ev_&lt;title&gt;_Change list is used, which restarts each action's list.
    /// GenerateAddEventList emits that list only when the input is activated.
    /// </summary>
    public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref Byte tab, ErrorContainer error)
    {
      String seHelperEventListName = null;
      Int32 seActionCount = ActionCount;
      if (seActionCount > 0)
      {
        if (seActionCount == 1)         // nur einer, dann darf es nur eine Aktion geben und dieser Event wird genommen
        {
          AppAction seAppAction = null;
          // Takes the first child that is an AppAction. If none is found, an error is recorded and
          // generation stops with false.
          for (int i = 0; i < Count; i++)
          {
            seAppAction = GetElement(i) as AppAction;
            if (seAppAction != null)
            {
              break;
            }
          }
          if (seAppAction == null)
          {
            error.AddError("Missing action", this);
            return false;
          }
          seHelperEventListName = seAppAction.GenerateGetSignalEventListName("FailureChange");        
        }
        else
        {
          seHelperEventListName = HelperGetFailureEventListName("FailureChange");
        }
        if (!String.IsNullOrEmpty(seHelperEventListName))
        {
          bralatixData.AddBralatixSourceLine(tab, "");      
          bralatixData.AddBralatixSourceLine(tab, "//Lamp failure handler");      
          // The list id is loaded into $local_temp once and then bound to both handler ids, so on
          // and off changes reach the same list.
          bralatixData.AddBralatixSourceLine(tab, "SetEventListId( $local_temp, " + seHelperEventListName + " )");
          bralatixData.AddBralatixSourceLine(tab, "SetHandleEventList( 0x001F, $local_temp )     //LampFailureOn_Any");
          bralatixData.AddBralatixSourceLine(tab, "SetHandleEventList( 0x002F, $local_temp )     //LampFailureOff_Any");
        }

        bralatixData.AddBralatixSourceLine(tab, "");      
        // Uses the same conditions under which GenerateAddEventList emits ev_IC_CheckGear
        // (activated and at least one addressed gear), so Start never refers to a list that was
        // not written.
        if (activated.Wert && HelperAnyBallastInUse())
        {
          bralatixData.AddBralatixSourceLine(tab, "Start( ev_IC_CheckGear )   //Check Lamp failure");
        }
        
        // Each connected action's FailureChange list is restarted once at init, whether there is
        // one action or several.
        for (int i = 0; i < Count; i++)
        {
          AppAction seAppAction = GetElement(i) as AppAction;
          if (seAppAction != null)
          {
            String seName =  seAppAction.GenerateGetSignalEventListName("FailureChange");
            bralatixData.AddBralatixSourceLine(tab, "ReStart( " + seName + " )");
          }
        }
      }

      return true;
    }

    public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
    {
      AppAction seAppAction = null;
       
      // An inactive input writes neither the change list nor the polling loop.
      if (!activated.Wert)
      {
        return true;
      }

      if (ActionCount > 0)
      {
        bralatixData.AddBralatixSourceLine(0, "");      
        bralatixData.AddBralatixSourceLine(0, "//Lamp Failure Change");      
        bralatixData.AddBralatixSourceLine(0, "EventList " + HelperGetFailureEventListName("FailureChange"));
        for (int i = 0; i < Count; i++)
        {
          seAppAction = GetElement(i) as AppAction;
          if (seAppAction != null)
          {      
            String seName =  seAppAction.GenerateGetSignalEventListName("FailureChange");
            bralatixData.AddBralatixSourceLine(1 + 1, "ReStart( " + seName + " )");
          }
        }
        bralatixData.AddBralatixSourceLine(0, "EndList");

        // Occupancy grid indexed by port (4) and short address (64). seBallastInUseAnyway marks
        // each port that has at least one addressed gear, and seOverAll records whether any gear
        // was found.
        Boolean[,] seBallastInUse = new Boolean[4,64];
        Boolean[] seBallastInUseAnyway = new Boolean[4];
        Boolean seOverAll = false;
        // Die benutzen BallastAdressen im Raster setzen
        AppApplication seAppSystem = this.Application;
        for (Int32 i = 0; i < seAppSystem.outputContainer.Count; i++)
        {
          AppOutput_BLGear seAppBLGear = seAppSystem.outputContainer.GetElement(i) as AppOutput_BLGear;
          if (seAppBLGear != null)
          {
            ControlGear seGear = seAppBLGear.RealControlGear;
            if (seGear != null)
            {
              // Gear without both a valid port and a valid short address is left out of the
              // polling.
              if (seGear.port.Valid && seGear.shortAddress.Valid)
              {                
                seBallastInUse[seGear.port.Wert, seGear.shortAddress.Wert] = true;
                seOverAll = true;
                seBallastInUseAnyway[seGear.port.Wert] = true;
              }
            }
          }
        }
        if (seOverAll)
        {
          bralatixData.AddBralatixSourceLine(0, "");      
          bralatixData.AddBralatixSourceLine(0, "//Query Lamp Failure");      
          bralatixData.AddBralatixSourceLine(0, "EventList ev_IC_CheckGear");      
          bralatixData.AddBralatixSourceLine(1 + 1, "SetPriorityLow()");
          bralatixData.AddBralatixSourceLine(1 + 1, "$local_IC_CheckGear[1] = 0");      // Anzahl Ballastfehler setzen
          bralatixData.AddBralatixSourceLine(1 + 1, "Delay( 60000 )");                  // 1 Minute nach dem Startup warten

          bralatixData.AddBralatixSourceLine(0, "LoopCheckGear:");

          Int32 seCheckCount = 0;
          // Walks the addresses in blocks of 16 starting at 0, 16, 32 and 48, and covers all four
          // ports within each block. For each port it builds a 16-bit mask in which bit j stands
          // for address i+j. For example, gear at addresses 17 and 20 on port 0 gives start 16
          // with mask 0x12.
          for (Int32 i = 0; i < 64; i = i + 16)
          {
            for (Byte seBusNr = 0; seBusNr < 4; seBusNr++)
            {
              UInt16 seGroups = 0;
              for (Int32 j = 0; j < 16; j++)
              {
                Byte seGear = (Byte)(i + j);
                if (seBallastInUse[seBusNr, seGear])
                {
                  seGroups = (UInt16)(seGroups | (1 << j));
                  // Counts every polled gear. The count shortens the delay below.
                  seCheckCount++;
                }
              }
              // In the last block, a used port with no gear there still gets a CheckBallast with
              // mask 0x0.
              if (seGroups != 0 || (seBallastInUseAnyway[seBusNr] && i == 48))        // es kann sein das busnr benutzt aber kein Geraet auf der Adresse, dann muss der Bus aber trz. abgefragt werden
              {
                Byte seStartGear = (Byte)i;
                bralatixData.AddBralatixSourceLine(2, "CheckBallast( " + AppUtil.PortToBralatixConst(seBusNr) + ", " + seStartGear.ToString() + ", 0x" + seGroups.ToString("X") + ", $local_IC_CheckGear[] )");
              }
            }
          }
          // The cycle is padded to about the configured interval by subtracting one second per
          // checked gear. For example, 10 gears with a 60 s interval give Delay( 50000 ). With at
          // least as many checked gears as interval seconds, no delay line is emitted.
          Int32 seDelayMs = intervall.Wert - seCheckCount;
          if (seDelayMs > 0)
          {
            seDelayMs = seDelayMs * 1000;
            bralatixData.AddBralatixSourceLine(2, "Delay( " + seDelayMs.ToString() + " )"); 
          }
          
          // Jumping back to the label makes the list repeat the checks and the delay without end.
          bralatixData.AddBralatixSourceLine(2, "Jump( LoopCheckGear )");      
          bralatixData.AddBralatixSourceLine(0, "EndList");               

        }
       }
      return true;
    }

    /// <summary>
    /// Both branches give ev_&lt;cleaned title&gt;_Change, so the name depends only on the title.
    /// Both generation methods use it, and they must agree for the handler to find the list.
    /// </summary>
    public string HelperGetFailureEventListName(string action)
    {
      if (action == "FailureChange")
      {
        return "ev_" + StringUtil.Cleanup(titel.Text) + "_Change";
      }
      else
      {
        return "ev_" + StringUtil.Cleanup(titel.Text) + "_Change";
      }
    }

    /// <summary>
    /// Returns at the first BL gear with a valid port and short address. This is the same test that
    /// fills the grid in GenerateAddEventList.
    /// </summary>
    private bool HelperAnyBallastInUse()
    {
      AppApplication seAppSystem = this.Application;
      for (Int32 i = 0; i < seAppSystem.outputContainer.Count; i++)
      {
        AppOutput_BLGear seAppBLGear = seAppSystem.outputContainer.GetElement(i) as AppOutput_BLGear;
        if (seAppBLGear != null && seAppBLGear.RealControlGear != null && seAppBLGear.RealControlGear.port.Valid && seAppBLGear.RealControlGear.shortAddress.Valid)
        {
          return true;
        }
      }
      return false;
    }

    #endregion
  }
}
