/*
 * Handles the tree view's context menu commands for control gear, mix lights, groups, input
 * couplers, single inputs and state variables. Each handler gets the clicked menu entry, the node
 * data and the sender. All handlers share the actualApplication field and, apart from a few that
 * work through the node data, do nothing when it is null; most pass the work to its Design*, Open*
 * and Make* methods. Add commands fill an AppCreateHelper with categories and items and hand it to
 * a modal AddForm2. Delete commands walk the output or input containers, and activation commands
 * set each element's activated.ValidWert; every handler catches and discards any exception, so a
 * failing command simply ends.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliApplication.Forms;

namespace DaliApplication.Controls
{
  public partial class AppTreeControl : UserControl
  {
    /// <summary>
    /// Builds the add-devices dialog for gear and mix lights. When tunable white or RGB is visible
    /// in the application options, the list gets a single-gear category and a combined-gear
    /// category. The single-gear category holds the plain virtual gear and a DT8 entry, both
    /// created from AppOutput_BLGear, the DT8 one with the extra "DT8TW" argument. Otherwise only
    /// the plain virtual gear entry is offered, with 1 instead of 0 as its first number.
    /// </summary>
    private void Handler_ControlGearAndMixAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // The first resource string is the title given to the helper itself; the title variable
          // is then reused as the label of each category and item.
          string title = Resource.GetString("IDS_M_AddDevices");
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);
          // Example: tunable white on and RGB off gives the single-gear category with two entries
          // and a combined category holding only the tunable white entry.
          if (actualApplication.applicationOptions.visibleTunableWhite.Wert || actualApplication.applicationOptions.visibleRgb.Wert)
          {
            title = Resource.GetString("IDS_L_SingleGear");
            createHelper.AddCategory(title);
            title = Resource.GetString("IDS_M_AddVirtualGear");
            createHelper.AddItemByXmlName("AppOutput_BLGear", title, 0, 100);
            title = "DT8 - Device";
            createHelper.AddItemByXmlName("AppOutput_BLGear", title, 0, 100, "DT8TW");

            title = Resource.GetString("IDS_L_CombinedGead");
            createHelper.AddCategory(title);
            if (actualApplication.applicationOptions.visibleTunableWhite.Wert)
            {
              title = Resource.GetString("IDS_L_TunableWhite");
              createHelper.AddItemByXmlName("AppOutput_MiredMix", title, 0, 10);
            }
            if (actualApplication.applicationOptions.visibleRgb.Wert)
            {
              title = Resource.GetString("IDS_L_Rgb");
              createHelper.AddItemByXmlName("AppOutput_RgbMix", title, 0, 10);
            }
            // The RGBW entry needs both visibleRgb and visibleRgbw, so visibleRgbw alone adds
            // nothing to the list.
            if (actualApplication.applicationOptions.visibleRgb.Wert && actualApplication.applicationOptions.visibleRgbw.Wert)
            {
              title = Resource.GetString("IDS_L_Rgbw");
              createHelper.AddItemByXmlName("AppOutput_RgbwMix", title, 0, 10);
            }
          }
          else
          {
            title = Resource.GetString("IDS_M_AddVirtualGear");
            createHelper.AddItemByXmlName("AppOutput_BLGear", title, 1, 100);
          }

          // The helper is assigned before ShowDialog, which blocks until the modal form closes, so
          // the form has its complete item list when it opens.
          AddForm2 addForm = new AddForm2();
          addForm.instanceCreateHelper = createHelper;
          addForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the device search with the flags true, false; the input search in
    /// Handler_CouplerInputSearchForNew passes them the other way round.
    /// </summary>
    private void Handler_ControlGearSearchForNew(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenDeviceSearchDialog(true, false);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Only forwards to the application, which opens the naming dialog with the argument false.
    /// </summary>
    private void Handler_ControlGearNaming(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenControlGearNamingDialog(false);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens input naming with a mode chosen from the string tag of the clicked node. Without such
    /// a tag, or with a string not listed below, SingleInput with the Button type is used.
    /// </summary>
    private void Handler_InputDeviceNaming(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          NamingInputForm.TypeMode mode = NamingInputForm.TypeMode.SingleInput;
          TypeInputSingleType modeSingleType = TypeInputSingleType.Button;
          // The coupler type is never changed below, so the dialog always receives Button for it.
          TypeInputCouplerType modeCouplerType = TypeInputCouplerType.Button;
          // parData may be something other than a NodeTagInfo, in which case tagInfo is null and
          // the defaults stay.
          NodeTagInfo tagInfo = parData as NodeTagInfo;
          if (tagInfo != null)
          {
            if (tagInfo.tag is string)
            {
              try
              {
                string key = (string)tagInfo.tag;
                switch (key)
                {
                  case "AppInput_CouplerButton":
                  case "AppInput_CouplerSwitch":
                    mode = NamingInputForm.TypeMode.SingleInput;
                    modeSingleType = TypeInputSingleType.Button;
                    break;
                  // A PIR tag switches the single type to Movement.
                  case "AppInput_CouplerPir":
                    mode = NamingInputForm.TypeMode.SingleInput;
                    modeSingleType = TypeInputSingleType.Movement;
                    break;
                  case "AppInput_CouplerLightSensor":
                    mode = NamingInputForm.TypeMode.SingleInput;
                    modeSingleType = TypeInputSingleType.LightLevel;
                    break;
                  // Slider maps to LightLevel like the light sensor, and switch shares the button
                  // case; an encoder tag matches no case and keeps the defaults.
                  case "AppInput_CouplerSlider":
                    mode = NamingInputForm.TypeMode.SingleInput;
                    modeSingleType = TypeInputSingleType.LightLevel;
                    break;
                }
              }
              catch
              {
              }
            }
          }
          actualApplication.OpenInputDeviceNamingDialog(mode, modeSingleType, modeCouplerType);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Like the other dialog handlers here, only checks for an application and lets it open the
    /// dialog.
    /// </summary>
    private void Handler_LightSensorTest(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenLightSensorTestDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the regulation calibration dialog through the application.
    /// </summary>
    private void Handler_RegulationCalibration(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenRegulationCalibrationDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the lamp failure check dialog through the application.
    /// </summary>
    private void Handler_CheckLampFailure(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenCheckLampFailureDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the DT8 tunable white set-up dialog through the application.
    /// </summary>
    private void Handler_ColorDeviceTypeSetUp(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenSetUpDeviceType8TWDialog();
        }
      }
      catch
      {
      }
    }

    private void Handler_ValuableDataDialog(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenValuableDataDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// SetData hands over the application before the modal test-device form is shown.
    /// </summary>
    private void Handler_MakeTestDaliDevicesDialog(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          MakeTestDaliDevicesForm dlg = new MakeTestDaliDevicesForm();
          dlg.SetData(actualApplication);
          dlg.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Needs a non-null daliUnit. The adapter is looked up by the xml name "RestDeviceAdapter" and
    /// passed to the form even if the lookup or the cast yields null.
    /// </summary>
    private void Handler_EmergencyLightDialog(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          if (actualApplication != null)
          {
            if (actualApplication.daliUnit != null)
            {
              CloudEmma.RestDeviceAdapter adapter = actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
              CytaVik.Professional.Forms.IotEmergencyLightForm dlg = new CytaVik.Professional.Forms.IotEmergencyLightForm();
              dlg.SetData(adapter);
              dlg.ShowDialog();
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Offers only the plain virtual gear entry, the same one the gear-and-mix command shows when
    /// tunable white and RGB are hidden.
    /// </summary>
    private void Handler_ControlGearAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string title = Resource.GetString("IDS_M_AddDevices");
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);
          title = Resource.GetString("IDS_M_AddVirtualGear");
          createHelper.AddItemByXmlName("AppOutput_BLGear", title, 1, 100);

          AddForm2 addForm = new AddForm2();
          addForm.instanceCreateHelper = createHelper;
          addForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Removes every AppOutput_BLGear through DesignDestroyGear and every AppOutput_MiredMix
    /// through its own Destroy; other outputs such as RGB mixes and groups stay.
    /// </summary>
    private void Handler_BallastsDeleteAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // Walking from the last index down keeps the indices still to be visited valid if a
          // destroy call takes the element out of the container.
          for (int i = actualApplication.outputContainer.Count - 1; i >= 0; i--)
          {
            AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
            if (actualApplication != null && gear != null)
            {
              actualApplication.DesignDestroyGear(gear);
            }
            else
            {
              AppOutput_MiredMix mixGear = actualApplication.outputContainer.GetElement(i) as AppOutput_MiredMix;
              if (mixGear != null)
              {
                mixGear.Destroy();
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Returns true at the first gear that is both not used and virtual; returns false when none is
    /// or when there is no application.
    /// </summary>
    private bool HelperCheckExistUnusedVirtualGear()
    {
      if (actualApplication != null)
      {
        for (int i = actualApplication.outputContainer.Count - 1; i >= 0; i--)
        {
          AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
          if (gear != null)
          {
            if (!gear.IsUsed)
            {
              if (gear.IsVirtual)
              {
                return true;
              }
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Destroys only gear that is virtual and not used, so real or used gear remains.
    /// </summary>
    private void Handler_BallastsDeleteAllUnused(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // The destroy loop sits between CheckChangeCombinationSuspend and
          // CheckChangeCombination; keep the pair around any removal step added here.
          actualApplication.CheckChangeCombinationSuspend();

          for (int i = actualApplication.outputContainer.Count - 1; i >= 0; i--)
          {
            AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
              if (!gear.IsUsed)
              {
                if (gear.IsVirtual)
                {
                  actualApplication.DesignDestroyGear(gear);
                }
              }
            }
          }

          actualApplication.CheckChangeCombination();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Deletes the clicked output. Virtual gear goes without asking, while real gear is destroyed
    /// only when the Yes/No box returns Yes. Tunable white, RGB and RGBW mix nodes are handed to
    /// DesignDestroyMixLight.
    /// </summary>
    private void Handler_ECGDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // The cast yields null when the node element is not an AppOutput_BLGear, and the gear
        // branch is then skipped.
        AppOutput_BLGear gear = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_BLGear;
        if (actualApplication != null && gear != null)
        {
          bool delete = true;
          if (!gear.IsVirtual)
          {
            if (MessageBox.Show("The real device shal be removed?", "Qestion", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
              delete = false;
            }
          }
          if (delete)
          {
            actualApplication.DesignDestroyGear(gear);
          }
        }

        // Each type test looks up the node element again with GetNodeTagInfo_Element; the first
        // matching mix type is destroyed and the handler returns.
        AppOutput_MiredMix mix = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_MiredMix;
        if (mix != null)
        {
          actualApplication.DesignDestroyMixLight(mix);
          return;
        }

        AppOutput_RgbMix rgb = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_RgbMix;
        if (rgb != null)
        {
          actualApplication.DesignDestroyMixLight(rgb);
          return;
        }

        AppOutput_RgbwMix rgbw = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_RgbwMix;
        if (rgbw != null)
        {
          actualApplication.DesignDestroyMixLight(rgbw);
          return;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// gear is null when the node's element is not an AppOutput_BLGear; it is passed to the repair
    /// form as it is.
    /// </summary>
    private void Handler_EcgFixProblems(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        AppOutput_BLGear gear = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_BLGear;
        if (actualApplication != null)
        {
          RepearGearForm dlg = new RepearGearForm();
          dlg.SetData(actualApplication, gear);
          dlg.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The activation handlers loop forward because they only change flags and remove nothing.
    /// </summary>
    private void Handler_SetVirtualGearToInaktive(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.outputContainer.Count; i++)
          {
            AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
              if (gear.IsVirtual)
              {
                // Only virtual gear is switched off; real gear keeps its state.
                gear.activated.ValidWert = false;
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_SetUnusedGearToInaktive(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.outputContainer.Count; i++)
          {
            AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
              if (!gear.IsUsed)
              {
                // Unused gear is deactivated whether it is virtual or real.
                gear.activated.ValidWert = false;
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Re-activates every AppOutput_BLGear, undoing both deactivation commands above; mix outputs
    /// are not touched.
    /// </summary>
    private void Handler_SetAllGearToAktive(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.outputContainer.Count; i++)
          {
            AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
              gear.activated.ValidWert = true;
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The RGB device generation is done entirely by the application.
    /// </summary>
    private void Handler_AutoGenerateRgbDevices(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.HandlingAutoGenerateRgbDevices();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Same add-dialog pattern as for gear, with a single AppOutput_BLGroup entry.
    /// </summary>
    private void Handler_ControlGroupAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string title = Resource.GetString("IDS_M_MakeGroups");
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);

          title = Resource.GetString("IDS_DaliGroup");
          createHelper.AddItemByXmlName("AppOutput_BLGroup", title, 1, 100);

          AddForm2 addForm = new AddForm2();
          addForm.instanceCreateHelper = createHelper;
          addForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Destroys every output whose XmlName is "AppOutput_BLGroup", matching by name rather than by
    /// type.
    /// </summary>
    private void Handler_GroupsDeleteAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = actualApplication.outputContainer.Count; i >= 0; i--)
          {
            Element element = actualApplication.outputContainer.GetElement(i);
            if (element != null)
            {
              if (element.XmlName == "AppOutput_BLGroup")
              {
                actualApplication.DesignDestroyGroup(element as AppOutput_BLGroup);
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// A group counts as used when at least one of its users is an AppAction. Only groups with no
    /// such user are destroyed, so a group referenced by an action stays.
    /// </summary>
    private void Handler_GroupsDeleteAllUnused(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = actualApplication.outputContainer.Count; i >= 0; i--)
          {
            Element element = actualApplication.outputContainer.GetElement(i);
            if (element != null)
            {
              if (element.XmlName == "AppOutput_BLGroup")
              {
                bool used = false;
                // The loop does not stop at the first action found, which leaves the result
                // unchanged.
                for (int ii = 0; ii < element.UserCount; ii++)
                {
                  if (element.UserGetElement(ii) as AppAction != null)
                  {
                    used = true;
                  }
                }
                if (!used)
                {
                  actualApplication.DesignDestroyGroup(element as AppOutput_BLGroup);
                }
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_GroupDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // The group comes from the clicked node's element; any other element type gives null and
        // nothing is deleted.
        AppOutput_BLGroup group = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_BLGroup;
        if (group != null)
        {
          if (actualApplication != null)
          {
            actualApplication.DesignDestroyGroup(group);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Collects all gear that is in no group into one new group. Example: with three gear where
    /// only the second already has an AppOutput_BLGroup user, the first and third end up together
    /// in a single new group.
    /// </summary>
    private void Handler_GroupAddAllUnusedGear(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        AppOutput_BLGroup group = null;
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.outputContainer.Count; i++)
          {
            AppOutput_BLGear gear = actualApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
              bool used = false;
              // A gear counts as grouped as soon as one of its users is a group; the loop stops
              // there.
              for (int ii = 0; ii < gear.UserCount; ii++)
              {
                if (gear.UserGetElement(ii) as AppOutput_BLGroup != null)
                {
                  used = true;
                  break;
                }
              }
              if (!used)
              {
                // The group is made only on the first ungrouped gear, so no empty group is created
                // when all gear is already grouped, and later gear joins the same group.
                if (group == null)
                {
                  group = actualApplication.MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
                }
                group.Add(gear);
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Works on a gear node shown under a group: the NodeTagInfo carries the group in tag and the
    /// gear in element.
    /// </summary>
    private void Handler_GroupRemoveGear(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        NodeTagInfo myTagInfo = parData as NodeTagInfo;
        AppOutput_BLGroup group = myTagInfo.tag as AppOutput_BLGroup;
        AppOutput_BLGear gear = myTagInfo.element as AppOutput_BLGear;
        if (group != null && gear != null)
        {
          int count = group.Count;
          // The removal goes through the group's own Application rather than actualApplication, so
          // this handler does not depend on that field.
          AppApplication application = group.Application;
          if (application != null)
          {
            application.DesignRemoveGearFromGroup(gear, group);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the add-gear form for the group held in the node's tag; SetData receives
    /// actualApplication, which is not checked for null here.
    /// </summary>
    private void Handler_MixGroupAddGear(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        NodeTagInfo nodeTagInfo = parData as NodeTagInfo;
        AppOutput_BLGroup group = nodeTagInfo.tag as AppOutput_BLGroup;
        if (group != null)
        {
          AddGearToMixForm dlg = new AddGearToMixForm();
          dlg.SetData(actualApplication, group);
          dlg.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Unlike Handler_GroupRemoveGear, this removes the gear straight from the group with Delete
    /// and then sends a "toString" change message for the gear, with no Design* call.
    /// </summary>
    private void Handler_MixGroupRemoveGear(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        NodeTagInfo myTagInfo = parData as NodeTagInfo;
        AppOutput_BLGroup group = myTagInfo.tag as AppOutput_BLGroup;
        AppOutput_BLGear gear = myTagInfo.element as AppOutput_BLGear;
        if (group != null && gear != null)
        {
          group.Delete(gear);

          gear.SendChangeMessage("toString");
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Offers tunable white and RGB mix entries as the options allow. Example: both visible gives
    /// both entries firstIndex 0, only one visible gives that one entry 1, and neither visible
    /// leaves the dialog without items.
    /// </summary>
    private void Handler_ControlGearMixAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string title = Resource.GetString("IDS_M_AddDevices");
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);
          int firstIndex = 1;
          if (actualApplication.applicationOptions.visibleTunableWhite.Wert && actualApplication.applicationOptions.visibleRgb.Wert)
          {
            firstIndex = 0;
          }
          if (actualApplication.applicationOptions.visibleTunableWhite.Wert)
          {
            title = Resource.GetString("IDS_L_TunableWhite");
            createHelper.AddItemByXmlName("AppOutput_MiredMix", title, firstIndex, 10);
          }
          if (actualApplication.applicationOptions.visibleRgb.Wert)
          {
            title = Resource.GetString("IDS_L_Rgb");
            createHelper.AddItemByXmlName("AppOutput_RgbMix", title, firstIndex, 10);
          }

          AddForm2 addForm = new AddForm2();
          addForm.instanceCreateHelper = createHelper;
          addForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Accepts only AddElement messages whose element is an AppOutput_MiredMix or AppOutput_RgbMix;
    /// every other message, RGBW mixes included, yields false.
    /// </summary>
    private bool DlgAddMixDeviceChangeMessageFilter(ChangeMessage parMessage)
    {
      if (parMessage.type == TypeMessage.AddElement)
      {
        if (parMessage.element as AppOutput_MiredMix != null)
        {
          return true;
        }
        if (parMessage.element as AppOutput_RgbMix != null)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// The node element is cast to AppOutput and passed on; an element of another type arrives as
    /// null.
    /// </summary>
    private void Handler_RemoveMixLight(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        NodeTagInfo nti = parData as NodeTagInfo;
        if (nti != null && actualApplication != null)
        {
          actualApplication.DesignDestroyMixLight(nti.element as AppOutput);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The coupler kind comes from the menu entry's tag, not from parData. Only "PushButtonCoupler"
    /// and "SensorCoupler" are kept; any other value becomes null, and the dialog then lists both
    /// categories.
    /// </summary>
    private void Handler_CouplerAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string tag = null;
          if (parControlMenuEntry != null)
          {
            NodeTagInfo tagInfo = parControlMenuEntry.tag as NodeTagInfo;
            if (tagInfo != null)
            {
              if (tagInfo.tag is string)
              {
                tag = (string)tagInfo.tag;
                if (tag != "PushButtonCoupler" && tag != "SensorCoupler")
                {
                  tag = null;
                }
              }
            }
          }
          string gtin;
          string title = Resource.GetString("IDS_M_AddDevices");
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);
          // Example: tag null shows both categories with the button coupler entry at 0,
          // "PushButtonCoupler" shows only that category with 1, and "SensorCoupler" shows only
          // the sensor category with 0.
          if (tag == null || tag == "PushButtonCoupler")
          {
            title = Resource.GetString("IDS_L_Buttoncoupler");
            createHelper.AddCategory(title);
            int firstIndex = 0;
            if (tag == "PushButtonCoupler")
            {
              firstIndex = 1;
            }
            gtin = "4008321496461";
            // The item title is the product name the device data provider returns for this GTIN
            // and device class.
            title = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", DaliCommunication.DeviceDataProviderItem.DeviceClass.SyrovioCoupler, gtin);
            createHelper.AddItemByGtin(DaliCommunication.DeviceDataProviderItem.DeviceClass.SyrovioCoupler, gtin, title, firstIndex, 10);
          }

          if (tag == null || tag == "SensorCoupler")
          {
            title = Resource.GetString("IDS_L_SensorCoupler");
            createHelper.AddCategory(title);
            gtin = "4052123456789";
            title = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", DaliCommunication.DeviceDataProviderItem.DeviceClass.SyrovioCoupler, gtin);
            createHelper.AddItemByGtin(DaliCommunication.DeviceDataProviderItem.DeviceClass.SyrovioCoupler, gtin, title, 0, 10);
          }

          AddForm2 addForm = new AddForm2();
          addForm.instanceCreateHelper = createHelper;
          addForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The menu entry's string tag doubles as the xml name of the input to create; with no string
    /// tag, no dialog opens.
    /// </summary>
    private void Handler_InputSingleAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string tag = null;
          if (parControlMenuEntry != null)
          {
            NodeTagInfo tagInfo = parControlMenuEntry.tag as NodeTagInfo;
            if (tagInfo != null)
            {
              if (tagInfo.tag is string)
              {
                tag = (string)tagInfo.tag;
              }
            }
          }
          if (tag != null)
          {
            string title = Resource.GetString("IDS_M_AddDevices");
            AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);
            // The switch only picks the item label. A tag not listed keeps the "IDS_M_AddDevices"
            // text as label, and the tag is still used as the xml name.
            switch (tag)
            {
              case "AppInput_CouplerButton":
                title = Resource.GetString("IDS_Button");
                break;
              case "AppInput_CouplerSwitch":
                title = Resource.GetString("IDS_Switch");
                break;
              case "AppInput_CouplerPir":
                title = Resource.GetString("IDS_L_InputMovement");
                break;
              case "AppInput_CouplerLightSensor":
                title = Resource.GetString("IDS_Lightsensor");
                break;
              case "AppInput_CouplerEncoder":
                title = Resource.GetString("IDS_Encoder");
                break;
              case "AppInput_CouplerSlider":
                title = Resource.GetString("IDS_Slider");
                break;
            }
            createHelper.AddItemByXmlName(tag, title, 1, 50);

            AddForm2 addForm = new AddForm2();
            addForm.instanceCreateHelper = createHelper;
            addForm.ShowDialog();
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Clears virtual couplers in two passes: first the coupler device titles, then the external
    /// inputs.
    /// </summary>
    private void Handler_CouplerDeleteAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // Couplerdevices
          for (int i = actualApplication.DeviceTitelContainer.Count - 1; i >= 0; i--)
          {
            DaliCommunication.DeviceTitel devTitel = actualApplication.DeviceTitelContainer.GetElement(i) as DaliCommunication.DeviceTitel;
            if (devTitel != null)
            {
              // A coupler title is destroyed only if it is of class InputCoupler, virtual, not
              // marked existing and not used in any action.
              if (devTitel.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.InputCoupler)
              {
                if (devTitel.IsCouplerVirtual)
                {
                  if (!devTitel.Existing.Wert)
                  {
                    if (!devTitel.IsUsedInAction)
                    {
                      actualApplication.DesignDestroyInputCoupler(devTitel);
                    }
                  }
                }
              }
            }
          }
          // Inputs
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
          {
            AppInput input = actualApplication.inputContainer.GetElement(i) as AppInput;
            if (input != null)
            {
              // An external input goes only when it is unused, virtual and its connected device
              // title yields no InputCoupler title. An input with no connected title also leaves
              // appTitel null and can be removed.
              if (input.IsExternDevice)
              {
                DaliCommunication.DeviceTitel devTitel = input.ConnectDeviceTitel;
                DaliCommunication.DeviceTitel appTitel = null;
                if (devTitel != null)
                {
                  appTitel = DaliCommunication.DeviceTitel.GetDeviceTitelByDeviceClass(DaliCommunication.TypeDeviceTitelClass.InputCoupler, devTitel, 0);
                }
                if (!input.IsUsed)
                {
                  if (input.IsVirtual)
                  {
                    if (appTitel == null)
                    {
                      actualApplication.DesignDestroyInput(input);
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Only inputs of the Dali family are considered, here and in the next two handlers.
    /// </summary>
    private void Handler_SetVirtualInputToInaktive(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.inputContainer.Count; i++)
          {
            AppInput input = actualApplication.inputContainer.GetElement(i) as AppInput;
            if (input != null)
            {
              if (input.InputFamily == AppInput.TypeInputFamily.Dali)
              {
                if (input.IsVirtual)
                {
                  input.activated.ValidWert = false;
                }
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_SetUnusedInputToInaktive(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.inputContainer.Count; i++)
          {
            AppInput input = actualApplication.inputContainer.GetElement(i) as AppInput;
            if (input != null)
            {
              if (input.InputFamily == AppInput.TypeInputFamily.Dali)
              {
                if (!input.IsUsed)
                {
                  // Unused Dali inputs are deactivated whether they are virtual or real.
                  input.activated.ValidWert = false;
                }
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_SetAllInputToAktive(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = 0; i < actualApplication.inputContainer.Count; i++)
          {
            AppInput input = actualApplication.inputContainer.GetElement(i) as AppInput;
            if (input != null)
            {
              if (input.InputFamily == AppInput.TypeInputFamily.Dali)
              {
                // Re-activates every Dali input, undoing both deactivation commands above.
                input.activated.ValidWert = true;
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_RepearEcu(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.RepearEcuGateway();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The node's string tag is taken as an input xml name, and every unused input with that
    /// XmlName is destroyed; used inputs of that kind stay.
    /// </summary>
    private void Handler_CouplerInputDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        NodeTagInfo nodeTagInfo = parData as NodeTagInfo;
        if (nodeTagInfo != null)
        {
          // The inner catch ends only the deletion loop, since nothing follows it in the outer
          // block.
          try
          {
            if (actualApplication != null && nodeTagInfo.tag is string)
            {
              string key = nodeTagInfo.tag.ToString();
              for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
              {
                AppInput input = actualApplication.inputContainer.GetElement(i) as AppInput;
                if (input != null)
                {
                  if (input.XmlName == key)
                  {
                    if (!input.IsUsed)
                    {
                      actualApplication.DesignDestroyInput(input);
                    }
                  }
                }
              }
            }
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_CouplerInputSearchForNew(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          actualApplication.OpenDeviceSearchDialog(false, true);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Deletes an input or its coupler. The parent coupler is the connected title's
    /// PropInputCoupler, or PropControlCoupler when that is null. With no parent, the input is
    /// destroyed without a question; with no connected title, nothing happens.
    /// </summary>
    private void Handler_CouplerInputSingleDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          AppInput input = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput;
          if (input != null)
          {
            DaliCommunication.DeviceTitel devTitel = input.ConnectDeviceTitel;
            if (devTitel != null)
            {
              DaliCommunication.DeviceTitel parentCouplerDevice = devTitel.PropInputCoupler;
              if (parentCouplerDevice == null)
              {
                parentCouplerDevice = devTitel.PropControlCoupler;
              }
              if (parentCouplerDevice != null)
              {
                // A real input, or a virtual one with a valid preselected port other than 255, is
                // offered only removal of its whole coupler through a Yes/No question.
                if ((input.IsVirtual == false) || (input.preselectPort != null && input.preselectPort.Valid == true && input.preselectPort.Wert != 255))
                {
                  if (MessageBox.Show(Resource.GetString("IDS_Q_DeleteCoupler"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                  {
                    actualApplication.DesignDestroyInputCoupler(parentCouplerDevice);
                  }
                }
                else
                {
                  // In the other case, Yes removes the coupler, No removes just this input and
                  // Cancel leaves both.
                  switch (MessageBox.Show(Resource.GetString("IDS_Q_DeleteCouplerOrInput"), string.Empty, MessageBoxButtons.YesNoCancel))
                  {
                    case DialogResult.Yes:
                      {
                        actualApplication.DesignDestroyInputCoupler(parentCouplerDevice);
                      }
                      break;
                    case DialogResult.No:
                      {
                        actualApplication.DesignDestroyInput(input);
                      }
                      break;
                  }
                }
              }
              else
              {
                actualApplication.DesignDestroyInput(input);
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Turns a button into a switch unless IsTorverexDevice is set; the reverse command in the next
    /// handler has no such check.
    /// </summary>
    private void Handler_CouplerInputButtonToSwitch(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        AppInput_CouplerButton input = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_CouplerButton;
        if (input != null)
        {
          if (input.IsTorverexDevice == false)
          {
            input.TransformToSwitch();
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_CouplerInputSwitchToButton(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        AppInput_CouplerSwitch input = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_CouplerSwitch;
        if (input != null)
        {
          input.TransformToButton();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Unlike Handler_CouplerDeleteAll, this destroys the clicked coupler title whatever its
    /// virtual, existing or in-use state.
    /// </summary>
    private void Handler_CouplerDeleteSingle(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        DaliCommunication.DeviceTitel devTitel = NodeTagInfo.GetNodeTagInfo_Element(parData) as DaliCommunication.DeviceTitel;
        if (devTitel != null)
        {
          if (actualApplication != null)
          {
            actualApplication.DesignDestroyInputCoupler(devTitel);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Same add-dialog pattern, with a single AppInput_StateVariable entry.
    /// </summary>
    private void Handler_StateInputAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          string title = Resource.GetString("IDS_M_AddDevices");
          AppCreateHelper createHelper = new AppCreateHelper(actualApplication, title);
          title = Resource.GetString("IDS_L_StateVariable");
          createHelper.AddItemByXmlName("AppInput_StateVariable", title, 1, 10);

          AddForm2 addForm = new AddForm2();
          addForm.instanceCreateHelper = createHelper;
          addForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Destroys only unused inputs whose XmlName is "AppInput_StateVariable"; used state variables
    /// and all other inputs stay.
    /// </summary>
    private void Handler_StateInputDeleteAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
          {
            AppInput input = actualApplication.inputContainer.GetElement(i) as AppInput;
            if (input != null)
            {
              if (!input.IsUsed)
              {
                if (input.XmlName == "AppInput_StateVariable")
                {
                  actualApplication.DesignDestroyInput(input);
                }
              }
            }
          }
        }
      }
      catch
      {
      }
    }
  }
}
