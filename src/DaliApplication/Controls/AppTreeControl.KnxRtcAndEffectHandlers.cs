/*
 * Context-menu handlers for the application tree act on the application in actualApplication. They
 * add, delete or edit KNX inputs and outputs, timer (RTC) inputs, leading levels, sequencers,
 * effects, emergency light entries and internal relays. Add handlers fill an AppCreateHelper with
 * candidate items chosen by XML name, sometimes narrowed by the clicked node's string tag or by
 * access rights, and show it in a modal AddForm2. Delete-all handlers walk a container from its
 * last index down and destroy matching elements, most of them only unused ones; single-delete
 * handlers resolve the clicked element from the node tag info in parData.
 * DlgBuildMenuList_InputEvents registers menu entries that route back to handlers in this class.
 * Most handlers swallow every exception in an empty catch.
 */
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
using Common;
using Common.Controls;
using CytaVik.Professional;
using DaliCommunication;
using DaliApplication.Forms;
using CloudEmma;

namespace DaliApplication.Controls
{
  public partial class AppTreeControl: System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Removes unused KNX inputs from the input container. Only elements whose XmlName is one of
    /// the five KNX input names are affected; other inputs stay even when unused, and so do KNX
    /// inputs whose IsUsed is true. Does nothing when no application is loaded.
    /// </summary>
    private void Handler_KnxInputDeleteAll(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // Counting down from the last index means that if destroying an element removes it from
          // the container, the indices still to be visited do not shift.
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; --i)
          {
            AppInput element = actualApplication.inputContainer.GetElement(i) as AppInput;
            if ((element != null) && (!element.IsUsed))
            {
              if ((element.XmlName == "AppInput_KnxInput") || (element.XmlName == "AppInput_KnxInputPercent") || (element.XmlName == "AppInput_KnxInputScene") || (element.XmlName == "AppInput_KnxInputMotion") || (element.XmlName == "AppInput_KnxInputLightlevel"))
              {
                actualApplication.DesignDestroyInput(element);
              }
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Deletes the KNX input attached to the clicked tree node, found through its node tag info.
    /// Anything that is not an AppInput, or whose XmlName is not one of the five KNX input names,
    /// is ignored. Unlike the delete-all handler, IsUsed is not checked, so a referenced input is
    /// destroyed as well.
    /// </summary>
    private void Handler_KnxInputDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        AppInput input = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput;
        if (input != null)
        {
          if ((input.XmlName == "AppInput_KnxInput") || (input.XmlName == "AppInput_KnxInputPercent") || (input.XmlName == "AppInput_KnxInputScene") || (input.XmlName == "AppInput_KnxInputMotion") || (input.XmlName == "AppInput_KnxInputLightlevel"))
          {
            actualApplication.DesignDestroyInput(input);
          }          
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Offers four KNX output types for creation: light, light monitor, blind and error. All four
    /// are passed the same 0 and 25 as the last two arguments. The monitor title is a fixed English
    /// string, while the others come from the resource table.
    /// </summary>
    private void Handler_KnxOutputAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string title = Resource.GetString("IDS_M_AddDevices"); //Add Devices
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);

          title = Resource.GetString("IDS_T_KnxOutputLight"); // xKNX Light
          createHelper.AddItemByXmlName("AppOutput_KnxLight", title, 0, 25);

          title = "KNX Light Monitor";
          createHelper.AddItemByXmlName("AppOutput_KnxLightMonitor", title, 0, 25);

          title = Resource.GetString("IDS_T_KnxOutputBlind"); // KNX Blind
          createHelper.AddItemByXmlName("AppOutput_KnxBlind", title, 0, 25);

          title = Resource.GetString("IDS_T_KnxOutputError"); // KNX Error
          createHelper.AddItemByXmlName("AppOutput_KnxError", title, 0, 25);

          // The form receives its item list only through instanceCreateHelper, so the helper has
          // to be assigned before ShowDialog is called.
          AddForm2 addForm = new AddForm2();
          {
            addForm.instanceCreateHelper = createHelper;
          }
          addForm.ShowDialog();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Destroys unused outputs of the four KNX output types. Each element is tried as light, light
    /// monitor, blind and error in that order. An element that is used, or of none of these types,
    /// passes through the whole chain without being destroyed.
    /// </summary>
    private void Handler_KnxOutputDeleteAll(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // Iterates backwards for the same reason as the input delete-all loop, so that removals
          // cannot shift indices not yet visited.
          for (int i = actualApplication.outputContainer.Count - 1; i >= 0; --i)
          {
            Common.Element element = actualApplication.outputContainer.GetElement(i);
            AppOutput_KnxLight KnxLight = element as AppOutput_KnxLight;
            if ((KnxLight != null) && (!KnxLight.IsUsed))
            {
              actualApplication.DesignDestroyOutput(KnxLight);
            }
            else
            {
              AppOutput_KnxLightMonitor KnxLightMonitor = element as AppOutput_KnxLightMonitor;
              if ((KnxLightMonitor != null) && (!KnxLightMonitor.IsUsed))
              {
                actualApplication.DesignDestroyOutput(KnxLightMonitor);
              }
              else
              {
                AppOutput_KnxBlind KnxBlind = element as AppOutput_KnxBlind;
                if ((KnxBlind != null) && (!KnxBlind.IsUsed))
                {
                  actualApplication.DesignDestroyOutput(KnxBlind);
                }
                else
                {
                  AppOutput_KnxError KnxError = element as AppOutput_KnxError;
                  if ((KnxError != null) && (!KnxError.IsUsed))
                  {
                    actualApplication.DesignDestroyOutput(KnxError);
                  }
                }
              }
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Destroys the clicked output if it is one of the four KNX output types, trying them in the
    /// same order as the delete-all handler. IsUsed is not checked here. Any other element, or a
    /// node without an element, is ignored.
    /// </summary>
    private void Handler_KnxOutputDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        Common.Element output = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData);
        AppOutput_KnxLight KnxLight = output as AppOutput_KnxLight;
        if (KnxLight != null)
        {
          actualApplication.DesignDestroyOutput(KnxLight);
        }
        else
        {
          AppOutput_KnxLightMonitor KnxLightMonitor = output as AppOutput_KnxLightMonitor;
          if (KnxLightMonitor != null)
          {
            actualApplication.DesignDestroyOutput(KnxLightMonitor);
          }
          else
          {
            AppOutput_KnxBlind KnxBlind = output as AppOutput_KnxBlind;
            if (KnxBlind != null)
            {
              actualApplication.DesignDestroyOutput(KnxBlind);
            }
            else
            {
              AppOutput_KnxError KnxError = output as AppOutput_KnxError;
              if (KnxError != null)
              {
                actualApplication.DesignDestroyOutput(KnxError);
              }
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

		/// <summary>
		/// Hands the upload to the application's HandlingUpload; without a loaded application the
		/// menu entry does nothing.
		/// </summary>
		private void Handler_Upload(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			try
			{
        if (actualApplication != null)
        {
          actualApplication.HandlingUpload();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// The empty-configuration entry is served by HandlingResetToPlugPlay on the application, not
    /// by a separate upload path here.
    /// </summary>
    private void Handler_UploadEmptyConfiguration(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.HandlingResetToPlugPlay();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Builds context-menu entries for emergency light inputs only; any other element, or a null
    /// element, gets no entries from here. Up to two entries are added: one opening the emergency
    /// light dialog and a Button_Config entry opening the profile editor.
    /// </summary>
    public void DlgBuildMenuList_InputEvents(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
    {
      try
      {
        if ((element != null) && (element.XmlName == "AppInput_EmergencyLight"))
        {
          string menuTitle = "";
          // The dialog entry needs all of these: an application and DALI unit exist, the unit is
          // online, it supports the EmergencyLight feature, and its RestDeviceAdapter is in Cloud
          // connection mode. If any check fails, menuTitle stays empty and only the profile entry
          // is added.
          if ((actualApplication != null) && (actualApplication.daliUnit != null) && actualApplication.daliUnit.IsOnline() && actualApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EmergencyLight))
          {
            RestDeviceAdapter adapter = actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
            if ((adapter != null) && (adapter.ConnectionMode == RestDeviceAdapter.TypeConnectionMode.Cloud))
            {
              menuTitle = Common.Resource.GetString("IDS_EmergencyLight");
              // Null is passed as the handler data, so Handler_EmergencyLightDialog gets no node
              // information from this entry.
              parNodeTagInfo.ControlMenu.AddMenuEntry(null, menuTitle, menuTitle, Common.Controls.ControlMenuEntry.Destination.ContextMenu, new Common.Controls.ControlMenu.ControlMenuEventHandler(Handler_EmergencyLightDialog), null);
            }
          }

          menuTitle = "Emergency light profile"; // config - emergency light - profile
          // The profile entry is added whatever the connection state, and it carries
          // parNodeTagInfo as its handler data.
          parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", menuTitle, menuTitle, new Common.Controls.ControlMenu.ControlMenuEventHandler(Handler_EmergencyLightProfile), parNodeTagInfo);
        }
      }
      catch
      { } // do not abort even if something unexspected occures!    
    }

    /// <summary>
    /// Lists timer inputs for creation, narrowed by the clicked node's string tag. A tag of
    /// AppInput_ClockEvent or AppInput_ClockRange becomes the filter and sets item1Checked to 1.
    /// Any other tag, or none at all, clears the filter, so every item permitted by access rights
    /// is listed with 0.
    /// </summary>
    private void Handler_RtcAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          Common.Controls.NodeTagInfo node = parData as Common.Controls.NodeTagInfo;
          string xmlNameFilter = string.Empty;
          int item1Checked = 0;
          if ((node != null) && (node.tag is string))
          {
            xmlNameFilter = (string)node.tag;
            if ((xmlNameFilter != "AppInput_ClockEvent") && (xmlNameFilter != "AppInput_ClockRange"))
            {
              xmlNameFilter = string.Empty;
              item1Checked = 0;
            }
            else
            {
              item1Checked = 1;
            }
          }

          string title = Resource.GetString("IDS_L_RtcMake"); //xMake Time Switch
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);

          // With no filter every permitted item is listed. With a filter, only the matching item
          // appears, and in the ClockRange case also the items that share its filter.
          if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_ClockEvent"))
          {
            title = Resource.GetString("IDS_L_RtcEvent"); // xTimer Event for Switch Time
            createHelper.AddItemByXmlName("AppInput_ClockEvent", title, item1Checked, 10);
          }

          if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_ClockRange"))
          {
            title = Resource.GetString("IDS_L_RtcSwitch"); // xTime Switch
            // For ExpertIII users item1Checked drops to 0 here, and the value carries on to the
            // later Clock2DateRange and DateRange items. Example: with tag AppInput_ClockRange and
            // ExpertIII, ClockRange and Clock2DateRange are listed, both with 0. Without ExpertIII
            // only ClockRange is listed, with 1.
            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertIII))
            {
              item1Checked = 0;
            }
            createHelper.AddItemByXmlName("AppInput_ClockRange", title, item1Checked, 10);
          }

          // The two-date range item needs ExpertIII access and appears under the same filter
          // values as the plain clock range.
          if (GlobalAccessValue.CheckAccess(AccessRight.ExpertIII))
          {
            if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_ClockRange"))
            {
              title = Resource.GetString("IDS_L_RtcSwitch2Date"); // xTime Switch 2 Date
              createHelper.AddItemByXmlName("AppInput_Clock2DateRange", title, item1Checked, 10);
            }
          }

          // Needs Developer access. The filter can only be empty, ClockEvent or ClockRange at this
          // point, so the DateRange item appears only when no filter applies.
          if (GlobalAccessValue.CheckAccess(AccessRight.Developer))
          {
            if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_DateRange"))
            {
              title = Resource.GetString("IDS_L_RtcSwitchDate"); // xTime Switch 2 Date
              createHelper.AddItemByXmlName("AppInput_DateRange", title, item1Checked, 10);
            }
          }

          // As in the other add handlers, the populated helper is handed to the form before it is
          // shown modally.
          AddForm2 addForm = new AddForm2();
          {
            addForm.instanceCreateHelper = createHelper;
          }

          addForm.ShowDialog();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Returns true when at least one unused clock input of type ClockEvent, ClockRange or
    /// Clock2DateRange has exactly the XmlName parXmlName. It returns false when no application is
    /// loaded and when the name is null or empty, because the scan is then skipped. The scan stops
    /// at the first match.
    /// </summary>
    private bool HelperCheckExistUnusedRtcTimer(string parXmlName)
    {
      bool result = false;
      if (actualApplication != null)
      {
        if (!string.IsNullOrEmpty(parXmlName))
        {
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; --i)
          {
            // Each element is tried as ClockEvent, then ClockRange, then Clock2DateRange. A used
            // element drops into the else branch and is tested against the next type.
            AppInput_ClockEvent clock1 = actualApplication.inputContainer.GetElement(i) as AppInput_ClockEvent;
            if ((clock1 != null) && (!clock1.IsUsed))
            {
              if ((string.IsNullOrEmpty(parXmlName)) || (clock1.XmlName == parXmlName))
              {
                result = true;
                break;
              }
            }
            else
            {
              AppInput_ClockRange clock2 = actualApplication.inputContainer.GetElement(i) as AppInput_ClockRange;
              if ((clock2 != null) && (!clock2.IsUsed))
              {
                if ((string.IsNullOrEmpty(parXmlName)) || (clock2.XmlName == parXmlName))
                {
                  result = true;
                  break;
                }
              }
              else
              {
                AppInput_Clock2DateRange clock3 = actualApplication.inputContainer.GetElement(i) as AppInput_Clock2DateRange;
                if ((clock3 != null) && (!clock3.IsUsed))
                {
                  if ((string.IsNullOrEmpty(parXmlName)) || (clock3.XmlName == parXmlName))
                  {
                    result = true;
                    break;
                  }
                }
              }
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Deletes unused timer inputs, filtered the same way as Handler_RtcAdd. A tag of
    /// AppInput_ClockEvent or AppInput_ClockRange narrows the match by XmlName. Any other tag, or
    /// none, clears the filter so unused inputs of all three clock types are removed.
    /// </summary>
    private void Handler_RtcTimesDeleteAll(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          Common.Controls.NodeTagInfo node = parData as Common.Controls.NodeTagInfo;
          string xmlNameFilter = string.Empty;
          if ((node != null) && (node.tag is string))
          {
            xmlNameFilter = (string)node.tag;
            if ((xmlNameFilter != "AppInput_ClockEvent") && (xmlNameFilter != "AppInput_ClockRange"))
            {
              xmlNameFilter = string.Empty;
            }
          }

          // Counts down so that removals made during the loop cannot shift the indices still to be
          // visited.
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; --i)
          {
            AppInput_ClockEvent clock1 = actualApplication.inputContainer.GetElement(i) as AppInput_ClockEvent;
            if ((clock1 != null) && (!clock1.IsUsed))
            {
              if ((string.IsNullOrEmpty(xmlNameFilter)) || (clock1.XmlName == xmlNameFilter))
              {
                actualApplication.DesignDestroyInput(clock1);
              }
            }
            else
            {
              AppInput_ClockRange clock2 = actualApplication.inputContainer.GetElement(i) as AppInput_ClockRange;
              if ((clock2 != null) && (!clock2.IsUsed))
              {
                if ((string.IsNullOrEmpty(xmlNameFilter)) || (clock2.XmlName == xmlNameFilter))
                {
                  actualApplication.DesignDestroyInput(clock2);
                }
              }
              else
              {
                AppInput_Clock2DateRange clock3 = actualApplication.inputContainer.GetElement(i) as AppInput_Clock2DateRange;
                // Two-date range inputs are not matched by their own XmlName. They are destroyed
                // when the filter is empty or equals AppInput_ClockRange. Example: tag
                // AppInput_ClockRange removes unused ClockRange inputs whose XmlName equals the
                // tag, plus every unused Clock2DateRange input.
                if ((clock3 != null) && (!clock3.IsUsed))
                {
                  if ((string.IsNullOrEmpty(xmlNameFilter)) || (xmlNameFilter == "AppInput_ClockRange"))
                  {
                    actualApplication.DesignDestroyInput(clock3);
                  }
                }
              }
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Opens the location dialog through the application; without an application this does nothing.
    /// </summary>
    private void Handler_RtcLocalisation(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.HandlingOpenLocationDialog();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Deletes the clicked timer input if it is a ClockEvent, ClockRange or Clock2DateRange,
    /// without checking IsUsed. The node element is looked up again for each type test.
    /// </summary>
    private void Handler_RTCSingleDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        AppInput_ClockEvent clock1 = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_ClockEvent;
        if (clock1 != null)
        {
          actualApplication.DesignDestroyInput(clock1);
        }
        else
        {
          AppInput_ClockRange clock2 = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_ClockRange;
          if (clock2 != null)
          {
            actualApplication.DesignDestroyInput(clock2);
          }
          else
          {
            AppInput_Clock2DateRange clock3 = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_Clock2DateRange;
            if (clock3 != null)
            {
              actualApplication.DesignDestroyInput(clock3);
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Asks the input container for an element with the clicked element's XmlName, passing both
    /// flags as true. This handler has no try/catch, so any exception from the call reaches the
    /// menu's caller.
    /// </summary>
    private void Handler_AppRtcSingleAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      Common.Element element = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData);
      if ((element != null) && (actualApplication != null))
      {
        actualApplication.inputContainer.GetContainerElement(element.XmlName, true, true);
      }
    }

/// <summary>
/// Offers a single leading level item, passed 1 as the third argument. The same resource string is
/// used for the dialog title and the item title.
/// </summary>
private void Handler_LeadingLevelAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          string title = Resource.GetString("IDS_L_LeadingLevel"); //xLeading Level
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);

          title = Resource.GetString("IDS_L_LeadingLevel"); // xLeading Level
          createHelper.AddItemByXmlName("AppInput_LeadingLevel", title, 1, 10);

          AddForm2 addForm = new AddForm2();
          {
            addForm.instanceCreateHelper = createHelper;
          }
          addForm.ShowDialog();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Removes unused leading level inputs by calling Destroy on each element, instead of going
    /// through DesignDestroyInput as the other input deletions do.
    /// </summary>
    private void Handler_LeadingLevelAllUnused(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; --i)
          {
            AppInput_LeadingLevel input = actualApplication.inputContainer.GetElement(i) as AppInput_LeadingLevel;
            if (input != null)
            {
              if (!input.IsUsed)
              {
                input.Destroy();
              }
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Deletes the clicked leading level input whatever its IsUsed state; other element types are
    /// ignored.
    /// </summary>
    private void Handler_LeadingLeveleDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        AppInput_LeadingLevel input = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_LeadingLevel;
        if (input != null)
        {
          actualApplication.DesignDestroyInput(input);
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Creates a sequencer directly through MakeNewAction, with no selection dialog.
    /// </summary>
    private void Handler_SequencerAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          actualApplication.MakeNewAction("AppAction_Sequencer");
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Destroys every sequencer in the action container, used or not, counting down from the last
    /// index.
    /// </summary>
    private void Handler_SequencerDeleteAll(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          for (int i = actualApplication.actionContainer.Count - 1; i >= 0; --i)
          {
            AppAction_Sequencer sequencer = actualApplication.actionContainer.GetElement(i) as AppAction_Sequencer;
            if (sequencer != null)
            {
              sequencer.Destroy();
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Deletes the clicked sequencer through DesignDestroySequencer. Combination checking is
    /// suspended before the destroy and run again once afterwards.
    /// </summary>
    private void Handler_SequencerDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        if (actualApplication != null)
        {
          AppAction_Sequencer sequencer = Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) as AppAction_Sequencer;
          if (sequencer != null)
          {
            actualApplication.CheckChangeCombinationSuspend(); // suspnd combination
            actualApplication.DesignDestroySequencer(sequencer);
            actualApplication.CheckChangeCombination(); // resume 
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Lists effect inputs for creation, narrowed by the node tag. Only AppInput_EffectLight,
    /// AppInput_EffectDayLightSimulation and AppInput_EffectRgb are kept as filters and set
    /// item1Checked to 1. Any other tag clears the filter, so all permitted items are listed with
    /// 0.
    /// </summary>
    private void Handler_EffectAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          Common.Controls.NodeTagInfo node = parData as Common.Controls.NodeTagInfo;
          string xmlNameFilter = string.Empty;
          int item1Checked = 0;
          if ((node != null) && (node.tag is string))
          {
            xmlNameFilter = (string)node.tag;
            if ((xmlNameFilter != "AppInput_EffectLight") && (xmlNameFilter != "AppInput_EffectDayLightSimulation") && (xmlNameFilter != "AppInput_EffectRgb"))
            {
              xmlNameFilter = string.Empty;
              item1Checked = 0;
            }
            else
            {
              item1Checked = 1;
            }
          }

          string title = Resource.GetString("IDS_M_AddDevices"); //Add Devices
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);

          // The light effect item needs bit 15 (value 32768) of the userFeatureLevel option.
          // Example: an option value of 32769 has the bit set and shows the item; 32767 does not.
          if ((Common.Options.GetOptionUInt32("userFeatureLevel") & 32768u) != 0)
          {
            if (xmlNameFilter == string.Empty || xmlNameFilter == "AppInput_EffectLight")
            {
              title = "Special Effect";
              createHelper.AddItemByXmlName("AppInput_EffectLight", title, item1Checked, 10);
            }
          }

          if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_EffectDayLightSimulation"))
          {
            title = Resource.GetString("IDS_N_InputEffectDayLightSimulation"); // xDaylight Simulation
            createHelper.AddItemByXmlName("AppInput_EffectDayLightSimulation", title, item1Checked, 10);
          }

          if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_EffectRgb"))
          {
            title = Resource.GetString("IDS_N_ActionEffectRgb"); // xColor Sequencer
            createHelper.AddItemByXmlName("AppInput_EffectRgb", title, item1Checked, 10);
          }

          // The filter can never hold AppInput_EffectFade here, so the fade item appears only when
          // no filter applies.
          if ((xmlNameFilter == string.Empty) || (xmlNameFilter == "AppInput_EffectFade"))
          {
            title = Resource.GetString("IDS_N_ActionEffectFade"); // xFade Sequencer
            createHelper.AddItemByXmlName("AppInput_EffectFade", title, item1Checked, 10);
          }

          AddForm2 addForm = new AddForm2();
          {
            addForm.instanceCreateHelper = createHelper;
          }
          addForm.ShowDialog();
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Destroys unused AppInput_EffectDayLightSimulation inputs and no other type, counting down
    /// through the input container.
    /// </summary>
    private void Handler_EffectDeleteAllUnused_Mired(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; --i)
          {
            AppInput_EffectDayLightSimulation action = actualApplication.inputContainer.GetElement(i) as AppInput_EffectDayLightSimulation;
            if ((action != null) && (!action.IsUsed))
            {
              actualApplication.DesignDestroyInput(action);
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Same pattern as the daylight simulation handler, applied to unused AppInput_EffectRgb
    /// inputs.
    /// </summary>
    private void Handler_EffectDeleteAllUnused_Rgb(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; --i)
          {
            AppInput_EffectRgb action = actualApplication.inputContainer.GetElement(i) as AppInput_EffectRgb;
            if (action != null && !action.IsUsed)
            {
              actualApplication.DesignDestroyInput(action);
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Deletes the clicked effect input if it is a daylight simulation, RGB or light effect,
    /// checked in that order and without looking at IsUsed. Any other element type is ignored.
    /// </summary>
    private void Handler_EffectSingleDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        if (Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) is AppInput_EffectDayLightSimulation sequencerDaylight)
        {
          actualApplication.DesignDestroyInput(sequencerDaylight);
        }
        else
        {
          if (Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) is AppInput_EffectRgb sequencer)
          {
            actualApplication.DesignDestroyInput(sequencer);
          }
          else
          {
            if (Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) is AppInput_EffectLight sequencerAct)
            {
              actualApplication.DesignDestroyInput(sequencerAct);
            }
          }
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Opens the editor of the daylight simulation container held in the application's
    /// defaultParameter, passing the application itself.
    /// </summary>
    private void Handler_Effect_EditDaylightSimulation(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          actualApplication.defaultParameter.daylightSimulationContainer.OpenForm(actualApplication);
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Opens the color sequence container editor from defaultParameter, in the same way as the
    /// daylight simulation editor.
    /// </summary>
    private void Handler_Effect_EditColorSequence(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          actualApplication.defaultParameter.colorSequenceContainer.OpenForm(actualApplication);
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Opens the fade sequence container editor from defaultParameter, in the same way as the other
    /// effect editors.
    /// </summary>
    private void Handler_Effect_EditFadeSequence(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			try
			{
        if (actualApplication != null)
        {
          actualApplication.defaultParameter.effectFadeContainer.OpenForm(actualApplication);
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Opens the emergency light profile container editor. Both the Button_Config entry built in
    /// DlgBuildMenuList_InputEvents and any other menu use land here.
    /// </summary>
    private void Handler_EmergencyLightProfile(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.defaultParameter.emergencyLightProfilContainer.OpenForm(actualApplication);
        }
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }
    
    /// <summary>
    /// Opens the energy-saving relay dialog only when an application and DALI unit exist and
    /// IsDaliVoltageOk reports true; otherwise nothing happens. Exceptions are not caught here.
    /// </summary>
    private void Handler_EnergySavingSerch(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
			if ((actualApplication != null) && (actualApplication.daliUnit != null) && (actualApplication.daliUnit.IsDaliVoltageOk()))
			{
        actualApplication.OpenEnergySaveRelaisDialog();
      }
    }

    /// <summary>
    /// Switching the internal relay on means closing its contact, so the Relay child of the clicked
    /// AppOutput_Relay gets Close. A node that is not a relay output, or has no Relay child, is
    /// ignored.
    /// </summary>
    private void Handler_InternRelaisOn(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        if (Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) is AppOutput_Relay outputRelay)
        {
					if (outputRelay.GetElementByXmlName("Relay") is Relay internRelay)
					{
						internRelay.Close();
					}
				}
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

    /// <summary>
    /// Counterpart of the on handler: opening the relay contact switches it off.
    /// </summary>
    private void Handler_InternRelaisOff(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender) 
    {
      try
      {
        if (Common.Controls.NodeTagInfo.GetNodeTagInfo_Element(parData) is AppOutput_Relay outputRelay)
        {
					if (outputRelay.GetElementByXmlName("Relay") is Relay internRelay)
					{
						internRelay.Open();
					}
				}
      }
      catch
      { } // do not abort even if something unexspected occures! 
    }

  }
}
