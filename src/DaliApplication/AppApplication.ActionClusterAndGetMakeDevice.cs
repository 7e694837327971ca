/*
 * Builds action clusters for generated control logic, emits the auto-repair script lines, and
 * finds or creates the output-gear and coupler-input applications that sit behind device titles.
 * The fill methods work in stages. Actions get connection indexes. Outputs or actions with equal
 * connection maps are pooled into connection helpers. Each indexed action becomes a cluster that
 * points at the helpers it drives, and clusters that drive the same helpers under the same action
 * case are then merged. The GetMake methods share one pattern: look up an existing device title,
 * reuse the application already linked to it, otherwise take one from the input or output
 * container, then link title and application and call ChangeCombination. Cleanup and the two
 * import methods work on the same containers afterwards, removing unused couplers and gear or
 * regrouping gear read from a change file.
 */
using System;
using System.Linq;
using System.Text;


using Common;
using DaliControlGear;
using DaliControlDevice;
using DaliInputDevice;
using DaliCommunication;
using Bralatix;
using System.Windows.Forms;

namespace DaliApplication
{
  public partial class AppApplication : ElementDataItems
  {

    //Generate ActionVariable and fill the ActionConnectionHelperContainer
    // if parFlagActionCase == true, we prosessed also AppAction_Cases
    public void FillActionClusterHelperContainer(TypeActionConnectionClass parActionConnectionClass, bool parFlagActionCase, bool debugOut)
    {
      // Both helper containers are created on first use and emptied on later calls, so every fill
      // starts from nothing and helpers from an earlier connection class never mix with the new
      // ones.
      if (actionConnectionHelperContainer == null)
        actionConnectionHelperContainer = new Element();
      else
        actionConnectionHelperContainer.ClearContainer();
      if (actionClusterHelperContainer == null)
        actionClusterHelperContainer = new Element();
      else
        actionClusterHelperContainer.ClearContainer();

      // Connection indexes are reset before each numbering pass because UpdateConnectionIndex
      // assigns them per pass.
      actionContainer.ClearConnectionIndex();
      // The first pass passes a null action case, so it collects the connections that belong to no
      // case.
      FillActionClusterHelperContainerForActionCase(parActionConnectionClass, null, debugOut);       // Fill the actionConnectionHelperContainer without ActionCase
      if (parFlagActionCase)
      {
        // Only entries that are AppAction_Case start an extra pass. The helper containers are not
        // cleared between passes, so helpers and clusters from every case build up side by side
        // and are told apart by their action case.
        for (int i = 0; i < actionContainer.Count; i++)
        {
          AppAction_Case act = actionContainer.GetElement (i) as AppAction_Case;
          if (act != null)
          {
            actionContainer.ClearConnectionIndex ();
            FillActionClusterHelperContainerForActionCase(parActionConnectionClass, act, debugOut);       // Fill the actionConnectionHelperContainer with ActionCase
          }
        }
      }
    }

    public void FillActionClusterHelperContainerForActionCase(TypeActionConnectionClass parActionConnectionClass, AppAction_Case parActionCase, bool debugOut)
    {
      // Holds the number of connection indexes handed out. The clustering loop below visits
      // indexes 0 up to this value minus one.
      int maxConnectionUserIndex = 0;

      if (parActionConnectionClass != TypeActionConnectionClass.LightOutput)
      {
        // For a single output class, one numbering call over that class is enough.
        maxConnectionUserIndex = actionContainer.UpdateConnectionIndex(parActionConnectionClass, 0, parActionCase);     // Create the ActionConnectionMap for the Outputs and set the maxConnectionUserIndex
        if (maxConnectionUserIndex == 0)
          return;
      }
      else
      {
        // LightOutput covers two classes. The second call is seeded with the value the first
        // returned, so its numbering continues instead of restarting at zero.
        maxConnectionUserIndex = actionContainer.UpdateConnectionIndex(TypeActionConnectionClass.OutputBallast, 0, parActionCase);
        maxConnectionUserIndex = actionContainer.UpdateConnectionIndex(TypeActionConnectionClass.OutputOther, maxConnectionUserIndex, parActionCase);
        // Zero means no action received an index. The method returns with nothing to cluster, and
        // helpers added by earlier passes are left in place.
        if (maxConnectionUserIndex == 0)
          return;
      }

      if (parActionConnectionClass == TypeActionConnectionClass.OutputBallast ||
        parActionConnectionClass == TypeActionConnectionClass.OutputOther ||
        parActionConnectionClass == TypeActionConnectionClass.LightOutput)
      {
        // Each output's actionConnectionMap is rebuilt here, before the loop below reads it.
        outputContainer.UpdateActionConnectionMap();    // init application Output-Map  BitMap
        if (outputContainer.container != null)
        {
          foreach (AppOutput output in outputContainer.container)     // get teh ballast-output on by ony by to ActionConnectionHelperContainer
          {
            // Group outputs are skipped, so only individual outputs are pooled into connection
            // helpers.
            if (! (output is AppOutput_BLGroup))
              ClusterAddToActionConnectionHelperContainer(output, output.actionConnectionMap, parActionConnectionClass, parActionCase);        // Get the actionConnectionMap from a Element to the ActionConnectionHelperContainer
          }
        }
      }

      // For the ActionOutput class, the actions themselves are the targets, so their own maps are
      // rebuilt and pooled the same way as outputs.
      if (parActionConnectionClass == TypeActionConnectionClass.ActionOutput)         // ActionClass
      {
        actionContainer.UpdateActionConnectionMap();
        foreach (AppAction action in actionContainer.container)     // get teh ballast-output on by ony by to ActionConnectionHelperContainer
        {
          ClusterAddToActionConnectionHelperContainer(action, action.actionConnectionMap, parActionConnectionClass, parActionCase);      // Get the actionConnectionMap from a Element to the ActionConnectionHelperContainer
        }
      }

      for ( int maxConnectionUserIndexCounter = 0; maxConnectionUserIndexCounter < maxConnectionUserIndex; maxConnectionUserIndexCounter ++)
      {
        // Each connection index is resolved to the action holding it. Sequencer-logic actions are
        // left out, and an index with no action produces no cluster.
        AppAction action = ClusterGetActionWithConnectionIndex(maxConnectionUserIndexCounter);   // get the action
        if (action != null && action.XmlName != "AppAction_SequencerLogic" )
        {
          // A cluster starts with its action and takes over that action's case, which the merge
          // step compares later.
          AppActionClusterHelper helper = new AppActionClusterHelper();
          helper.Add(action, TypeMessageFilter.Nothing);          // connect the action to the helper
          helper.resolvedActionCase = action.PropActionCase;      // connect the Action-Case to the helper

          // Bit j of the cluster's connectionUserMap marks helper j, where j is the helper's
          // position in its container. The bit is set when that helper's map has this action's
          // index set and the case matches. Example: action index 2, helper 0 map {0,2}, helper 1
          // map {1}; only bit 0 is set and only helper 0 is added to the cluster.
          for(int j = 0; j < actionConnectionHelperContainer.Count; j ++)     // use the conditions of the ActionConnectionHelper matches the Action, create an "fuse" from th eConnectionUserMap in the helper above
          {
            AppActionConnectionHelper actionConnectionHelper = actionConnectionHelperContainer[j] as AppActionConnectionHelper;
            if (actionConnectionHelper.actionConnectionMap.IfBitSet(maxConnectionUserIndexCounter) &&
                actionConnectionHelper.actionCase == action.PropActionCase )
            {
              helper.connectionUserMap.SetBit (j);
              helper.Add(actionConnectionHelper, TypeMessageFilter.Nothing);
            }
          }

          actionClusterHelperContainer.Add(helper, TypeMessageFilter.Nothing);    // Add helper to the actionClusterHelperContainer
        }
      }

      // Merging pass: a later cluster with the same resolved case and an identical
      // connectionUserMap is folded into the earlier one. Example: actions A and B both drive
      // helpers {0,1} in the same case, so after the pass one cluster holds the entries of both.
      for( int i = 0; i < actionClusterHelperContainer.Count; i ++ )
      {
        AppActionClusterHelper actionClusterI = actionClusterHelperContainer[i] as AppActionClusterHelper;         // beginning with the first cluster ... This clusetr reprensent one Action
        // j advances only in the else branch. After Destroy, position j is read again, which
        // expects the next cluster to have moved into that slot.
        for(int j = i + 1; j < actionClusterHelperContainer.Count; )                               // check all  othe rclusters....
        {
          AppActionClusterHelper actionClusterJ = actionClusterHelperContainer[j] as AppActionClusterHelper;
          if ( actionClusterI.resolvedActionCase == actionClusterJ.resolvedActionCase && 
               actionClusterI.connectionUserMap.Compare (actionClusterJ.connectionUserMap) )  // If the clusters have the same actionConnectionMap, they use reight Action-Case and they will connect to the same connectionUsers
          {
            for (int k = 0; k < actionClusterJ.Count; k ++)         //.. added content of the clusterJ to the cluster I...
            {
              actionClusterI.Add (actionClusterJ [k]);
            }
            actionClusterJ.Destroy ();                             // .. and delete cluster J
          }
          else
            j++;
        }
      }
    }

    private void ClusterAddToActionConnectionHelperContainer (Element parElement, BitMap parActionConnectionMap, TypeActionConnectionClass parActionConnectionClass, AppAction_Case parActionCase)
    {
      // An element whose map has no bit set connects to nothing and is not pooled.
      if (parActionConnectionMap.IfAnyBitSet ())          // if any connection exist, connect this 
      {
        AppActionConnectionHelper actionConnectionHelper = null;

        // search the element with the samner actionConnectionMap
        foreach (AppActionConnectionHelper i in actionConnectionHelperContainer)              // Search the ActionConnectionHelper with the used connectionMap
        {
          // A helper is matched on both an equal map and the same action case, so the same map
          // under different cases yields separate helpers.
          if (i.actionConnectionMap.Compare (parActionConnectionMap) && i.actionCase == parActionCase) // Use the same Connection-Map
            actionConnectionHelper = i;
        }
        // A new helper is added only when none matched, so this method keeps at most one helper
        // per map and case pair.
        if (actionConnectionHelper == null)
        {
          actionConnectionHelper = new AppActionConnectionHelper (parActionConnectionMap, parActionConnectionClass, parActionCase);
          actionConnectionHelperContainer.Add(actionConnectionHelper);                      // add actionConnectionHelper to the ActionConnectionHelperContainer
        }

        actionConnectionHelper.Add (parElement);                            // add Element to the actionConnectionHelper
      }
    }

    private AppAction ClusterGetActionWithConnectionIndex (int parConnectionUserIndex)
    {
      // Linear search that returns the first action carrying the requested index, or null when no
      // action holds it.
      foreach (AppAction i in actionContainer)
      {
        if (i.connectionUserIndex == parConnectionUserIndex)
          return i;
      }
      return null;
    }

    /// <summary>
    /// When the flag is set, dumps every connection helper and every cluster. Each is numbered in
    /// container order, which matches the bit positions used in connectionUserMap.
    /// </summary>
    private void DebugActionHelperOut(bool debugOut)
    {
      if (debugOut)
      {
        int cnt = 0;
        foreach (object element in actionConnectionHelperContainer)
        {
          // Hard cast: an entry of any other type would throw InvalidCastException here.
          AppActionConnectionHelper appActionConnectionHelper = (AppActionConnectionHelper)element;
          appActionConnectionHelper.DebugOut(cnt);
          cnt++;
        }
        cnt = 0;
        foreach (object element in actionClusterHelperContainer)
        {
          AppActionClusterHelper appActionClusterHelper = (AppActionClusterHelper)element;
          appActionClusterHelper.DebugOut (cnt);
          cnt++;
        }
      }
    }

    // Add code to check if the common configuration changed (with same order)
    public bool GenerateRepairAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
    {
      // Appends script source lines that read the stored configuration-change flag and run a
      // repair when it is non-zero, indenting the If body by two extra tabs. It then sets that
      // persistent variable's stored value to 0 and always returns true.
      bralatixData.AddBralatixSourceLine(tab, "");
      bralatixData.AddBralatixSourceLine(tab, "//Auto repair");
      bralatixData.AddBralatixSourceLine(tab, "$local_repearData[2] = 0");
      bralatixData.AddBralatixSourceLine(tab, "SetStateVariableAddress( 2, $persistent_configurationChange )");
      bralatixData.AddBralatixSourceLine(tab, "If( $persistent_configurationChange != 0 )\t//we gets the stored flagh value");
      bralatixData.AddBralatixSourceLine(tab + 2, "RepairDeviceConfiguration( $local_repearData[] )");
      bralatixData.AddBralatixSourceLine(tab + 2, "$persistent_configurationChange = 0\t\t//clear the change state");
      bralatixData.AddBralatixSourceLine(tab, "Endif");

      // undpte  the persistent stored flag für auto repair
      bralatixData.persistentVariablesConfigContainer.SetVariableValue ("$persistent_configurationChange", 0, 0);
      return true;
    }

    //**********************  Get Output (inclusive port!)

    public AppOutput_BLGear GetMakeOutput_Gear(byte port, byte shortAddress, string titel)
    {
      // usage counts how many titles at this port and short address have been checked. It is the
      // index passed to each successive lookup.
      DeviceTitel deviceExist = null;
      AppOutput_BLGear applicationExist = null;
      int usage = 0;

      // Search the titel (if exist) to this DC and port
      if (port != 0xFF && shortAddress < 64)           //  DC and port must be valid
      {
        // With a title given, the loop stops at the first title at this location whose text
        // matches, ignoring case. Without a title, it stops at the first one found. Example:
        // titles "A" then "B" exist and "B" is requested; usage 0 returns "A", which does not
        // match, and usage 1 returns "B", which does.
        for (; ; )
        {
          deviceExist = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.OutputBallast, port, shortAddress, usage);      // get the titel with port and shortAdr
          if (deviceExist == null)
            break;
          if (titel == null || titel.Length == 0 || string.Compare(titel, deviceExist.titel.Text, true) == 0)   // use the titel which already exist
            break;
          usage++;
        }

        // Titles existed, but none matched the requested text. The first one, usage 0, is reused
        // and renamed, so requesting "C" against "A" and "B" renames "A" to "C".
        if (deviceExist == null && usage > 0)                              // titel matches with different 
        {
          deviceExist = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.OutputBallast, port, shortAddress, 0);
          deviceExist.titel.ValidText = titel;
        }
      }

      if (deviceExist != null)
      {
        // A title that already serves a gear application brings that application back instead of a
        // new one.
        applicationExist = deviceExist.UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
      }

      // Otherwise a gear application is obtained from the output container by its XML name.
      if (applicationExist == null)                           // Not found: search one luminaire with no device titel
      {
        //make a normal gear application... no port applications are available
        applicationExist = outputContainer.GetContainerElement("AppOutput_BLGear", false, true) as AppOutput_BLGear;
      }

      // A new title is created only when no title was found, for example when port is 0xFF or
      // shortAddress is 64 or more. A null title is named from the application's TitelBase with
      // the last flag true; a given title is passed to AutoTitel with that flag false.
      if (deviceExist == null)                          // Not found: create a new device titel (maybe a the tiel is given by the parameter)
      {
        deviceExist = new DeviceTitel(TypeDeviceTitelClass.OutputBallast, port, shortAddress, titel);
        if (titel == null)
          DeviceTitelContainer.AutoTitel(deviceExist, applicationExist.TitelBase, true, true);     // titel == null: Automatic add group to  titelName    AND KEEP PLUGPLAY
        else
          DeviceTitelContainer.AutoTitel(deviceExist, titel, true, false);
        DeviceTitelContainer.Add (deviceExist);
      }

      // The Contains check keeps repeated calls from linking the same title twice.
      if (deviceExist != null && !applicationExist.Contains(deviceExist))
      {
        applicationExist.Add (deviceExist);      // Connect Device with Application
      }

      return applicationExist;
    }

    /// <summary>
    /// Title-only lookup that returns null for a null or empty title. It takes the first title with
    /// this text, creates an output-ballast title without port or address when none exists, and
    /// attaches an application only when the title had none.
    /// </summary>
    public AppOutput_BLGear GetMakeOutput_Gear(string titel)
    {
      if (!string.IsNullOrEmpty(titel))
      {
        DeviceTitel device = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.OutputBallast, titel, 0);
        if (device == null)
        {
          device = new DeviceTitel(TypeDeviceTitelClass.OutputBallast);
          device.titel.ValidText = titel;
          DeviceTitelContainer.Add(device);
        }

        AppOutput_BLGear applicationExist = device.UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;

        if (applicationExist == null)                           // Not found: search one luminaire with no device titel
        {
          //make a normal gear application... no port applications are available
          applicationExist = outputContainer.GetContainerElement("AppOutput_BLGear", false, true) as AppOutput_BLGear;
          applicationExist.Add(device);
        }

        return applicationExist;
      }
      return null;
    }

    public AppOutput_BLGear GetMakeOutput_Gear(ControlGear controlGear)
    {
      AppOutput_BLGear applicationExist = null;
      // Without a device title on the control gear, nothing is made and null is returned.
      DeviceTitel deviceTitel = controlGear.DeviceTitel;

      if (deviceTitel != null)
      {

        // A title already linked to a gear application goes to the else branch below, which only
        // refreshes that application's local data.
        applicationExist = deviceTitel.AppOutput as AppOutput_BLGear;              // DeviceTitel is used by application?

        // Preselect path: an output whose preselected port and short address equal the title's
        // takes over this title. The old title's text is copied onto it and the old title is
        // destroyed. The preselection is then cleared, with port set to 255, and the method
        // returns early. This happens only when that output still has a title.
        if (applicationExist == null)       // search for (unused) application with same port and shortAddress to use PreselectedPort and shortAddress
        {
          for (int i = 0; i < outputContainer.Count; i++)
          {
            AppOutput_BLGear preselectGear = outputContainer.GetElement(i) as AppOutput_BLGear;
            if (preselectGear != null && preselectGear.preselectPort.Wert == deviceTitel.port.Wert &&
                preselectGear.preselectShortAddress.Wert == deviceTitel.shortAddress.Wert)
            {
              DeviceTitel oldDeviceTitel = preselectGear.ConnectDeviceTitel;
              if (oldDeviceTitel != null)
              {
                deviceTitel.Titel.ValidText = oldDeviceTitel.Titel.Text;
                oldDeviceTitel.Destroy();
                preselectGear.Add (deviceTitel);         // Add device to Application
                preselectGear.preselectPort.ValidWert = 255;
                preselectGear.preselectShortAddress.Clear();
                ChangeCombination ();
                return preselectGear;
              }
            }
          }
        }


        // A new application is made only when the gear reports a valid device type.
        if (applicationExist == null)                           // Not found: search one luminaire with no device titel
        {
          if (controlGear.deviceType.Valid)
          {
            //make a normal gear application... no port applications are available
            applicationExist = outputContainer.GetContainerElement("AppOutput_BLGear", false, true) as AppOutput_BLGear;
            if (applicationExist != null)
            {
              applicationExist.Add (deviceTitel);

              if (controlGear.operationMode.Valid)
                applicationExist.operationMode.ValidWert = controlGear.operationMode.Wert;

              // Emergency type comes from the type-202 feature bits 2 and 4. With neither set it
              // is 4. With only 2 set it is 3. With 2 clear and 4 set, the physical minimum level
              // decides: 80 gives 1 and 150 gives 2. With both set, the value is left unchanged.
              ControlGear202 ctrlGear202 = controlGear.GetDeviceTypeElement(1) as ControlGear202;
              if (ctrlGear202 != null && ctrlGear202.p202_Features.Valid)       // ctrlGear202 must have valid features
              {
                if ((ctrlGear202.p202_Features.Wert & 2) == 0 &&                           // I we have nor MIN nor PREVENT
                    (ctrlGear202.p202_Features.Wert & 4) == 0)                              // we may be use a default emergency
                {
                  applicationExist.emergencyType.ValidWert = 4;   // forced on
                }
                else if ((ctrlGear202.p202_Features.Wert & 2) != 0 &&
                         (ctrlGear202.p202_Features.Wert & 4) == 0)
                {
                  applicationExist.emergencyType.ValidWert = 3;   // switched on
                }
                else if ((ctrlGear202.p202_Features.Wert & 2) == 0 &&
                         (ctrlGear202.p202_Features.Wert & 4) != 1 &&
                         controlGear.levelPhysMin.Valid)
                {
                  if (controlGear.levelPhysMin.Wert < 100)
                    applicationExist.emergencyType.ValidWert = 1;   // low level
                  else
                    applicationExist.emergencyType.ValidWert = 2;  // high level
                }
              }

              // With bit value 2 of the colour type feature set, the physical mired limits are
              // passed through MiredToColourTemperature into minMired and maxMired, and
              // tunable-white mode is chosen.
              ControlGear209 ctrlGear209 = controlGear.GetDeviceTypeElement(8) as ControlGear209;
              if (ctrlGear209 != null)
              {
                // For static white
                if ((ctrlGear209.p209_ColourTypeFeature.Wert & 2) != 0)
                {
                  applicationExist.minMired.ValidWert = DaliUtil.MiredToColourTemperature(ctrlGear209.p209_PhysMinMired.Wert);
                  applicationExist.maxMired.ValidWert = DaliUtil.MiredToColourTemperature(ctrlGear209.p209_PhysMaxMired.Wert);
                  applicationExist.colorMode.ValidWert = AppOutput_BLGear.conColorMode_Tw;
                }

                // For TimeColor
                byte profile = (byte)((ctrlGear209.p209_ColourTypeFeature.Wert & 224) >> 5);
                if (profile == 3)
                  applicationExist.colorMode.ValidWert = AppOutput_BLGear.conColorMode_Rgb;
                else if (profile > 3)
                  applicationExist.colorMode.ValidWert = AppOutput_BLGear.conColorMode_Rgbw;
              }

              // test if local data in bank 129 exist
              if (controlGear.GetMemoryBankByBankTypeId (33025) != null)
              {
                applicationExist.localDataExist.ValidWert = true;
                StringObject text;
                text = controlGear.GetDataItemStringObject ("gMB_OemGtin");
                if (text != null && text.IsValid)
                  applicationExist.SetPropertyByString ("localOemGtin", text.Text, false);
                text = controlGear.GetDataItemStringObject ("gMB_PmdNominalInputPower");
                if (text != null && text.IsValid)
                  applicationExist.SetPropertyByString ("localPmdNominalInputPower", text.Text, false);
                text = controlGear.GetDataItemStringObject ("gMB_PmdColourRenderingIndex");
                if (text != null && text.IsValid)
                  applicationExist.SetPropertyByString ("localPmdColourRenderingIndex", text.Text, false);
                text = controlGear.GetDataItemStringObject ("gMB_PmdColourTemperature");
                if (text != null && text.IsValid)
                  applicationExist.SetPropertyByString ("localPmdColourTemperature", text.Text, false);
                text = controlGear.GetDataItemStringObject ("gMB_PmdLuminaireIdentification");
                if (text != null && text.IsValid)
                  applicationExist.SetPropertyByString ("localPmdLuminaireIdentification", text.Text, false);
                text = controlGear.GetDataItemStringObject ("GMB_PmdRatedMedianUsefullLifeOfLuminaire");
                if (text != null && text.IsValid)
                  applicationExist.SetPropertyByString ("localPmdPmdExpectedLivetime", text.Text, false);
              }

              // ChangeCombination runs only after a new application has been set up. When the
              // container returns none, null is returned and nothing changes.
              ChangeCombination ();
            }
          }
        }
        else
        {
          // Refresh path for an application already linked to the title. The same six items are
          // copied here.
          if (controlGear.GetMemoryBankByBankTypeId (33025) != null)
          {
            applicationExist.localDataExist.ValidWert = true;
            StringObject text;
            {
              // The flag passed to SetPropertyByString is the inverse of the overwriteDaliData
              // option. It is true when no option data is available.
              bool overwriteFlagh = true;
              OptionData optionData = Options.PropOptionData;
              if (optionData != null)
                overwriteFlagh = ! optionData.overwriteDaliData.Wert;

              text = controlGear.GetDataItemStringObject ("gMB_OemGtin");
              if (text != null && text.IsValid)
                applicationExist.SetPropertyByString ("localOemGtin", text.Text, overwriteFlagh);
              text = controlGear.GetDataItemStringObject ("gMB_PmdNominalInputPower");
              if (text != null && text.IsValid)
                applicationExist.SetPropertyByString ("localPmdNominalInputPower", text.Text, overwriteFlagh);
              text = controlGear.GetDataItemStringObject ("gMB_PmdColourRenderingIndex");
              if (text != null && text.IsValid)
                applicationExist.SetPropertyByString ("localPmdColourRenderingIndex", text.Text, overwriteFlagh);
              text = controlGear.GetDataItemStringObject ("gMB_PmdColourTemperature");
              if (text != null && text.IsValid)
                applicationExist.SetPropertyByString ("localPmdColourTemperature", text.Text, overwriteFlagh);
              text = controlGear.GetDataItemStringObject ("gMB_PmdLuminaireIdentification");
              if (text != null && text.IsValid)
                applicationExist.SetPropertyByString ("localPmdLuminaireIdentification", text.Text, overwriteFlagh);
              text = controlGear.GetDataItemStringObject ("GMB_PmdRatedMedianUsefullLifeOfLuminaire");
              if (text != null && text.IsValid)
                applicationExist.SetPropertyByString ("localPmdPmdExpectedLivetime", text.Text, overwriteFlagh);
            }
          }
          // ChangeCombination runs in this branch whether or not the memory bank exists.
          ChangeCombination ();           // Add or remove other controls...
        }
      }

      return applicationExist;
    }

    public AppOutput_BLGear GetOutput_Gear(byte port, byte shortAddress)
    {
      // Lookup only: returns the first gear whose connected title has a valid port and short
      // address equal to the arguments. Returns null if none matches and never creates anything.
      foreach (AppOutput application in outputContainer)
      {
        AppOutput_BLGear gear = application as AppOutput_BLGear;
        if (gear != null)
        {
          DeviceTitel device = gear.ConnectDeviceTitel;
          if (device != null && device.port.Valid && device.port.Wert == port && device.shortAddress.Valid && device.shortAddress.Wert == shortAddress)
            return gear;
        }
      }
      return null;
    }

    //*************************** Make input
    public AppInput GetMakeInput_Coupler(string xmlName, byte port, byte shortAddress, byte channel, string titel)
    {
      // deviceTitelExist is the exact title match. deviceTitelUsed is a fallback title to rename
      // when no title text matches.
      DeviceTitel deviceTitelExist = null;
      DeviceTitel deviceTitelUsed = null;
      AppInput appInputExist = null;
      int usage = 0;

      // plugPlayType comes from the XML name and narrows the title search to that input type.
      byte plugPlayType = AppUtil.GetIntputPlugPlayType(xmlName);   // get plugPlayType by xmlName

      // Search the titel (if exist) to this DC and port
      if (port != 0xFF && shortAddress < 64 && channel < 64)           //  DC and port must be valid
      {
        // Without a title text, the first title at this channel is taken as is. With one, a
        // case-insensitive match ends the search. Otherwise the first title that is unused or
        // serves the same input type is kept as the fallback.
        for (; ; )
        {
          deviceTitelExist = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.InputChannel, port, shortAddress, channel, plugPlayType, usage);      // get the titel with port and shortAdr
          if (deviceTitelExist == null)
            break;
          if (titel != null && titel.Length > 0)
          {
            if (string.Compare(titel, deviceTitelExist.titel.Text, true) == 0)         // titel found
            {
              AppInput existInputItem = GetInputFromDeviceTitel(deviceTitelExist);
              // A matching title that already serves a different input type is dropped, so a fresh
              // title is created further down.
              if (existInputItem != null && existInputItem.XmlName != xmlName)          // exist title with unique port, shortAddress for diferent application
                deviceTitelExist = null;                                                // search for a different
              // The fallback is cleared on an exact match so the rename below does not run.
              deviceTitelUsed = null;
              break;
            }
            else if (deviceTitelUsed == null)                                           // remember the first found (unused or with same input type)
            {
              AppInput existInputItem = GetInputFromDeviceTitel(deviceTitelExist);
              if (existInputItem == null || (existInputItem != null && existInputItem.XmlName == xmlName))
                deviceTitelUsed = deviceTitelExist;
            }
          }
          else
          {
            break;
          }
          usage++;
        }

        // No title text matched: the remembered fallback is renamed. Example: "X" (unused) and "Y"
        // exist, and "Z" is requested; "X" becomes "Z".
        if (deviceTitelUsed != null)                    // change the titel of the found applications
        {
          deviceTitelExist = deviceTitelUsed;
          deviceTitelExist.titel.ValidText = titel;
        }
      }

      if (deviceTitelExist != null)
      {
        appInputExist = deviceTitelExist.UserGetElementByXmlName(xmlName) as AppInput;
      }

      // Otherwise an application is taken from the input container by XML name.
      if (appInputExist == null)                              // Not found: search a application with same xmlName in ApplicationContainer;
      {
        appInputExist = inputContainer.GetContainerElement(xmlName, false, true) as AppInput;
        ChangeCombination(false);                             // Add or remove other controls...
      }

      // With onlyTemplate set, the application is deactivated, as the existing comment describes.
      if (onlyTemplate.Wert && appInputExist != null)         // VAlid from ListFileReader:   Application_CouplerFeature  Parameter:  PlugPlayMode_CouplerButton_OnlyTemplate  --> set into appilication the flagh ONLYTemplate
      {
        appInputExist.activated.ValidWert = false;            // Disabled: use by exporter CouplerUpdate to update only the template
      }
      if (appInputExist != null)
      {
        // A title is created only once an application exists. If the container gives none, null is
        // returned and no title is added.
        if (deviceTitelExist == null)                         // Not found: create a new device titel (maybe a the tiel is given by the parameter)
        {
          deviceTitelExist = new DeviceTitel(TypeDeviceTitelClass.InputChannel, port, shortAddress, channel, plugPlayType);
          if (titel == null || titel.Length == 0)
          {
            // Without a given title, names are tried as TitelBase, a blank separator and a counter
            // from 1, such as "Base 1" and then "Base 2", until ExistTitle reports the name free
            // for this application.
            int cnt = 1;
            for (; ; cnt++)
            {
              titel = appInputExist.TitelBase + SeperatorTitle(Element.TitleSeperator.Blank) + cnt.ToString();
              if (!inputContainer.ExistTitle(titel, appInputExist))
                break;
            }
            deviceTitelExist.titel.ValidText = titel;
          }
          else
          {
            DeviceTitelContainer.AutoTitel(deviceTitelExist, titel);
          }
          DeviceTitelContainer.Add(deviceTitelExist);
          ChangeCombination(false);                                       // Add or remove other controls...
        }

        if (! appInputExist.Contains (deviceTitelExist))
        {
          appInputExist.Add (deviceTitelExist);
          ChangeCombination(false);                                       // Add or remove other controls...
        }
      }
      
      return appInputExist;
    }

    /// <summary>
    /// Title-only input overload: returns null for a null or empty title.
    /// </summary>
    public AppInput GetMakeInput_Coupler(string xmlName, string titel)
    {
      int usage = 0;
      DeviceTitel deviceTitelExist = null;

      if (titel == null || titel.Length == 0)
        return null;

      // Search the titel (if exist) to this  titel
      for (; ; )
      {
        // Same-named titles are walked by usage, and the first whose device type fits the XML name
        // is taken. Titles with an invalid device type never match.
        bool useDevice = false;
        deviceTitelExist = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.InputChannel, titel, usage);      // get the titel with port and shortAdr
        if (deviceTitelExist == null)
          break;
        if (deviceTitelExist.deviceType.Valid)
        {
          switch (deviceTitelExist.deviceType.Wert)
          {
            case 1:
              InputChannel inputChannel = deviceTitelExist.GetElementByXmlName("InputChannel") as InputChannel;
              if (inputChannel != null && inputChannel.configurationFeature.Valid)
              {
                // Type 1 with bit value 16 set in configurationFeature fits only a switch; with
                // the bit clear it fits only a button. Example: a "Hall" title of type 1 with
                // feature 16, requested as a button, is skipped and the search continues.
                if ((inputChannel.configurationFeature.Wert & 16) != 0)
                {
                  if (xmlName == "AppInput_CouplerSwitch") useDevice = true;
                }
                else
                {
                  if (xmlName == "AppInput_CouplerButton") useDevice = true;
                }
              }
              break;

            case 2:
              if (xmlName == "AppInput_CouplerPir") useDevice = true;
              break;

            case 3:
              if (xmlName == "AppInput_CouplerLightSensor") useDevice = true;
              break;

            case 5:
              if (xmlName == "AppInput_CouplerEncoder") useDevice = true;
              break;
            default:
              break;

          }
        }
        if (useDevice) break;
        usage++;
      }

      // An unknown XML name returns null without creating a title. Button and switch both map to
      // type index 1.
      if (deviceTitelExist == null)                          // Not found: create a new device titel (maybe a the tiel is given by the parameter)
      {
        byte typeIndex;
        switch (xmlName)
        {
          case "AppInput_CouplerButton": typeIndex = 1; break;
          case "AppInput_CouplerSwitch": typeIndex = 1; break;
          case "AppInput_CouplerPir": typeIndex = 2; break;
          case "AppInput_CouplerLightSensor": typeIndex = 3; break;
          case "AppInput_CouplerEncoder": typeIndex = 5; break;
          default: return null;
        }

        deviceTitelExist = new DeviceTitel(TypeDeviceTitelClass.InputChannel);
        deviceTitelExist.deviceType.ValidWert = typeIndex;
        deviceTitelExist.titel.ValidText = titel;
        DeviceTitelContainer.Add(deviceTitelExist);

      }

      AppInput appInputExist = deviceTitelExist.UserGetElementByXmlName(xmlName) as AppInput;
      if (appInputExist == null)                                  // Not found: search a application with same xmlName in ApplicationContainer;
      {
        appInputExist = inputContainer.GetContainerElement(xmlName, false, true) as AppInput;
        if (appInputExist != null)
          appInputExist.Add (deviceTitelExist);
        // ChangeCombination runs whenever no application was linked to the title, even if the
        // container returned none.
        ChangeCombination();                              // Add or remove other controls...
      }

      return appInputExist;
    }

    //  Make Input from InputChannel
    public AppInput GetMakeInput_Coupler(InputChannel inputChannel)
    {
      // A channel without a device title yields null.
      DeviceTitel deviceTitel = inputChannel.DeviceTitel;
      if (deviceTitel != null)
      {
        string xmlName = null;

        // Search in the titel, if an application is defined...
        foreach (AppInput input in inputContainer)
        {
          if (input.ConnectDeviceTitel == deviceTitel)
            return input;
        }

        if (inputChannel.plugPlayType.Valid)
        {
          switch (inputChannel.plugPlayType.Wert)
          {
            case 1:       // Button
              if (inputChannel.configurationId.Valid && inputChannel.configurationFeature.Valid)
              {
                // A button channel becomes a switch when configurationId has bit 0x80 set or
                // configurationFeature equals 0x80. Example: id 0x81 gives a switch, while id 0x01
                // with feature 0x10 gives a button. If only the feature is valid, the channel is a
                // button; if the feature is invalid, no name is chosen and null is returned.
                if ((inputChannel.configurationId.Wert & 0x80) != 0 || 
                  inputChannel.configurationFeature.Wert == 0x80 )
                {
                  xmlName = "AppInput_CouplerSwitch";
                }
                else
                  xmlName = "AppInput_CouplerButton";
              }
              else if (inputChannel.configurationFeature.Valid)
              {
                xmlName = "AppInput_CouplerButton";
              }
              break;

            case 2:       // Pir
              xmlName = "AppInput_CouplerPir";
              break;

            case 3:       // LightSensor
              xmlName = "AppInput_CouplerLightSensor";
              break;

            case 5:       // Encoder
              xmlName = "AppInput_CouplerEncoder";
              break;
          }
          
          if (xmlName != null)
          {
            AppInput appInputExist = inputContainer.GetContainerElement(xmlName, false, true) as AppInput;
            if (appInputExist != null)
            {
              appInputExist.Add(deviceTitel);
              // After linking, an Update message is sent to the input container.
              inputContainer.SendMessage(new ChangeMessage(this, TypeMessage.Update));
              return appInputExist;
            }
          }
        }
      }
      return null;
    }

    protected AppInput GetInputFromDeviceTitel(DeviceTitel deviceTitel)
    {
      // Returns the first user of the title that is an AppInput, or null when no user is one.
      for (int i = 0; i < deviceTitel.UserCount; i++)
      {
        AppInput appInputExist = deviceTitel.UserGetElement(i) as AppInput;
        if (appInputExist != null)
        {
          return appInputExist;
        }
      }
      return null;
    }

    //  Make Input from ControlInstance
    public AppInput GetMakeInput_Coupler(ControlInstance parControlInstance)
    {
      // Same flow as the InputChannel overload, but the type numbers map differently: 1 is a
      // button, 3 is a PIR and 4 is a light sensor.
      DeviceTitel deviceTitel = parControlInstance.DeviceTitel;
      if (deviceTitel != null)
      {
        string xmlName = null;

        // Search in the titel, if an application is defined...
        foreach (AppInput input in inputContainer)
        {
          if (input.ConnectDeviceTitel == deviceTitel)
            return input;
        }

        if (parControlInstance.deviceType.Valid)
        {
          switch (parControlInstance.deviceType.Wert)
          {
            case 1:
              xmlName = "AppInput_CouplerButton";
              break;

            case 2:
              // Type 2 is decided by the ControlInstance302 element. Its switch flag gives a
              // switch input, and a clear flag gives a slider. Without that element no input is
              // made.
              ControlInstance302 controlInstance302 = parControlInstance.GetElementByXmlName("ControlInstance302") as ControlInstance302;
              if (controlInstance302 != null)
              {
                if (controlInstance302.p302_Switch.Wert)  xmlName = "AppInput_CouplerSwitch";
                else xmlName = "AppInput_CouplerSlider";
              }
              break;

            case 3:
              xmlName = "AppInput_CouplerPir";
              break;

            case 4:
              xmlName = "AppInput_CouplerLightSensor";
              break;
          }

          if (xmlName != null)
          {
            AppInput appInputExist = inputContainer.GetContainerElement(xmlName, false, true) as AppInput;
            if (appInputExist != null)
            {
              appInputExist.Add(deviceTitel);
              inputContainer.SendMessage(new ChangeMessage(this, TypeMessage.Update));
              return appInputExist;
            }
          }
        }
      }
      return null;
    }


    public void MakeCouplerInputByGtin(DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin)
    {
      // MakeDevice builds a title tree from the device class and GTIN. Inputs are made only when
      // it returns one.
      DeviceTitel deviceTitel = DeviceTitelContainer.MakeDevice(parDeviceClass, xGtin);
      if (deviceTitel != null)
      {
        MakeInputFromDeviceTitel(deviceTitel);
      }
    }

    /// <summary>
    /// Recursive function: make input for every item from deviceTitel
    /// </summary>
    /// <param name="deviceTitel"></param>
    protected void MakeInputFromDeviceTitel(DeviceTitel deviceTitel)
    {
      DeviceTitel subDeviceTitel = null;
      // Sub-coupler titles are entered recursively, so channels at any depth get inputs. Titles of
      // other classes are ignored.
      for (int i = 0; i < deviceTitel.UserCount; i++)
      {
        subDeviceTitel = deviceTitel.UserGetElement(i) as DeviceTitel;
        if (subDeviceTitel != null)
        {
          if (subDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputSubCoupler)
          {
            MakeInputFromDeviceTitel(subDeviceTitel);
          }
          else if (subDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
          {
            string xmlName;
            // Device types 1, 2, 3 and 5 map to button, PIR, light sensor and encoder. Any other
            // type skips the channel through continue.
            switch (subDeviceTitel.deviceType.Wert)
            {
              case 1: xmlName = "AppInput_CouplerButton"; break;
              case 2: xmlName = "AppInput_CouplerPir"; break;
              case 3: xmlName = "AppInput_CouplerLightSensor"; break;
              case 5: xmlName = "AppInput_CouplerEncoder"; break;
              default: continue;
            }
            AppInput appInput = inputContainer.GetContainerElement(xmlName, false, true) as AppInput;
            appInput.Add(subDeviceTitel);
            if (onlyTemplate.Wert)   // VAlid from ListFileReader:   Application_CouplerFeature  Parameter:  PlugPlayMode_CouplerButton_OnlyTemplate  --> set into appilication the flagh ONLYTemplate
            {
              appInput.activated.ValidWert = false;            // Disabled: use by exporter CouplerUpdate to update only the template
            }
            // A title change is sent separately, as the existing comment explains.
            appInput.SendChangeMessage("titel");            // Unit is copied, according Titel is changet but not send in the ChangeMessage above...
            // Titles under this one GTIN literal get short, long and double press enabled when the
            // input is a button.
            if (deviceTitel.xGtin.Text == "4052123456789")
            {
              AppInput_CouplerButton button = appInput as AppInput_CouplerButton;
              if (button != null)
              {
                button.shortPressSupported.ValidWert = true;
                button.longPressSupported.ValidWert = true;
                button.doublePressSupported.ValidWert = true;
              }
            }
          }
        }
      }
    }


    public void CleanUpUnusedDevice ()
    {
      // Counting down keeps the indices still to visit unchanged when Destroy removes an element.
      for (int inputCnt = inputContainer.Count - 1; inputCnt >= 0; inputCnt--)      // destroy DeviceTitel without InputChannel
      {
        AppInput appInput = inputContainer.GetElement(inputCnt) as AppInput;
        if (appInput != null && ! appInput.IsUsed)
        {
          // Only the listed coupler and system inputs are considered, and only when they are not
          // used.
          switch (appInput.XmlName)           // only coupler-applications
          {
            case "AppInput_CouplerButton":
            case "AppInput_CouplerSwitch":
            case "AppInput_CouplerPir":
            case "AppInput_CouplerLightSensor":
            case "AppInput_CouplerEncoder":
            case "AppInput_DaliLineFailure":
            case "AppInput_LoadShed":
            case "AppInput_LampFailure":
            {
              bool destroyApplication = false;
              DeviceTitel deviceTitel = appInput.ConnectDeviceTitel;
              if (deviceTitel != null)
              {
                // The title is destroyed along with the input when it holds no InputChannel. An
                // input with no title is destroyed alone. If the title holds an InputChannel, both
                // are kept.
                if (! (deviceTitel.GetElementByXmlName ("InputChannel") is InputChannel))
                {            // we must destory the device titel, devilcetilel can't use by other application
                  deviceTitel.Destroy ();
                  destroyApplication = true;
                }
              }
              else
              {
                destroyApplication = true;
              }

              if (destroyApplication)
              {
                appInput.Destroy ();
              }
            }
              break;
          }
        }
      }

      // destroy unused OutputGear...
      for (int outputCnt = outputContainer.Count - 1; outputCnt >= 0; outputCnt--)      // destroy DeviceTitel without ControlGear
      {
        // Same rule for unused gear outputs: the title is destroyed when it holds no ControlGear,
        // and a gear with no title is destroyed as well.
        AppOutput appOutput = outputContainer.GetElement(outputCnt) as AppOutput;
        if (! appOutput.IsUsed && appOutput.XmlName == "AppOutput_BLGear" && appOutput != null)
        {
          bool destroyApplication = false;
          DeviceTitel deviceTitel = appOutput.ConnectDeviceTitel;
          if (deviceTitel != null)
          {
            if (! (deviceTitel.GetElementByXmlName ("ControlGear") is ControlGear))
            {            // we must destory the device titel, devilcetilel can't use by other application
              deviceTitel.Destroy ();
              destroyApplication = true;
            }
          }
          else
            destroyApplication = true;

          if (destroyApplication)
          {
            appOutput.Destroy ();
          }
        }
      }
    }

    public bool ImportReplaceBallastFile(string parFileName)
    {
      // Stays false when the file cannot be read or no exchange succeeds. Otherwise it becomes
      // true if any one exchange reports true.
      bool restult = false;
      HelperChangeFile changeReader = new HelperChangeFile();
      if (changeReader.ReadFile(parFileName))
      {
        for (int i = 0; i < changeReader.GetCount(); i++)
        {
          HelperChangeFileItem changeFileItem = changeReader.GetItemByIndex(i);
          if (changeFileItem != null)
          {
            // Both gears sit at the item's port and short address and differ only in the last
            // search flag. The exchange runs only when both are found.
            AppOutput_BLGear changeApplication = outputContainer.SearchGearByPortAndShortAddress(changeFileItem.port, changeFileItem.shortAddress, true);
            AppOutput_BLGear originalApplication = outputContainer.SearchGearByPortAndShortAddress(changeFileItem.port, changeFileItem.shortAddress, false);
            if (changeApplication != null && originalApplication != null)
            {
              restult |= DesignExchangeGear(originalApplication, changeApplication);
            }
          }
        }
      }
      return restult;
    }

    public bool ImportFastMappingBallastFile(string parFileName)
    {
      // Becomes true once at least one group takes the mapped gear.
      bool restult = false;
      HelperChangeFile changeReader = new HelperChangeFile();
      if (changeReader.ReadFile(parFileName))
      {
        for (int i = 0; i < changeReader.GetCount(); i++)
        {
          HelperChangeFileItem changeFileItem = changeReader.GetItemByIndex(i);
          if (changeFileItem != null)
          {
            // The item's groupId indexes the light control list. The gear at the item's port and
            // short address is then placed alongside that list's first gear.
            AppLightControlList controlList = lightControlListContainer.GetItemByIndex(changeFileItem.groupId);
            AppOutput_BLGear changeApplication = outputContainer.SearchGearByPortAndShortAddress(changeFileItem.port, changeFileItem.shortAddress, false);
            if (controlList != null && changeApplication != null)
            {
              AppOutput_BLGear equalReferenceGear = null;

              //    get first existing AppOutput_BLGear from container
              for (int j = 0; j < controlList.Count; j++)
              {
                equalReferenceGear = controlList.GetElement(j) as AppOutput_BLGear;
                if (equalReferenceGear != null)
                  break;
              }

              if (equalReferenceGear != null)
              {
                //    get existing AppOutput_BLGear from container and add the new AppOutput_BLGroup to clone from existing
                for (int j = 0; j < equalReferenceGear.UserCount; j++)
                {
                  AppOutput_BLGroup group = equalReferenceGear.UserGetElement(j) as AppOutput_BLGroup;
                  if (group != null)
                  {
                    group.Add(changeApplication);
                    RegionCheckAddDeviceEqualOtherDevice (changeApplication, equalReferenceGear);
                    restult = true;
                  }
                }
              }
            }
          }
        }
      }
      return restult;
    }
  }
}
