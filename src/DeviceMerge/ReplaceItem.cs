/*
 * A ReplaceItem stands for one original device and holds, as UnusedItem children, the devices
 * chosen to replace it; DoMerge then moves the original's role onto each compatible replacement.
 * AddReplacement attaches a replacement and accepts more than one only when the original is a
 * dummy device, while RemoveReplacement takes the first one off again. DoMerge filters the
 * children by device class and hands each one to DoMergeUnusedItem, which branches on the
 * original's class. Lighting gear takes over the output and its groups, couplers merge channel by
 * channel through HelperMergeCouplerInputChannel, and channels or instances go through
 * HelperMergeInputChannel, which moves actions, view boxes and titles. Originals that still sit
 * under a coupler are handed back in a container, so the caller can destroy their couplers later.
 */
namespace DeviceMerge {
  using Common;
  using DaliApplication;
  using DaliCommunication;
  using System;
  using System.Linq;
  using System.Text;
  using ViewBoxes;

  public class ReplaceItem : Element {
    #region Variables

    /// <summary>
    /// Column descriptors shared by all instances and built once by InitClass; the constructor
    /// reads the replaceCouplerFlag entry from it, so the list must contain that name.
    /// </summary>
    private static DataItemDiscriptorList dataItemList;

    // Das Originalgerät
    public DeviceTitel deviceTitel;

    // Flag bestimmt, ob das Koppelgerät ausgetauscht wird
    public ValidBool replaceCouplerFlag;

    // Die ausgewählten Testregionen
    public StringContainer connectedRegions;

    #endregion
    #region Methods: Initialize

    /// <summary>
    /// Builds the shared descriptor list on the first call and does nothing on later calls; the
    /// flag column gets a bool editor and a width of 75, against 150 for the text columns.
    /// </summary>
    public static void InitClass() {
      if (dataItemList == null) {
        dataItemList = new DataItemDiscriptorList();
        dataItemList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 150));
        dataItemList.AddItem(new DataItemDiscriptor("originalDevice", "IDS_P_OriginalDevice", 150));
        dataItemList.AddItem(new DataItemDiscriptor("replaceDevice", "IDS_P_ReplaceDevice", 150));
        dataItemList.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", 150));
        DataItemDiscriptor discr = new DataItemDiscriptor("replaceCouplerFlag", "IDS_P_ReplaceCouplerFlag", 75);
        discr.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.AddItem(discr);
      }
    }
    /// <summary>
    /// Makes sure the descriptor list exists before the flag is bound to its descriptor, then
    /// stores the original device, which may be null; ToString and several checks below allow for a
    /// null device.
    /// </summary>
    public ReplaceItem(DeviceTitel parOriginalDevice) {
      if (dataItemList == null) {
        InitClass();
      }
      xmlName = "ReplaceItem";
      name = "ReplaceItem";
      deviceTitel = parOriginalDevice;
      replaceCouplerFlag = new ValidBool(dataItemList.GetDataItemByName("replaceCouplerFlag"), this);
    }

    #endregion
    #region Methods: DataItemDiscriptor

    /// <summary>
    /// Adds the original, replacement and flag columns only when deep lies in 1..deepMax; the title
    /// and region descriptors are not added here, and the base class then adds its own.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
      if (deep <= deepMax && deep > 0) {
        list.AddItem(dataItemList.GetDataItemByName("originalDevice"));
        list.AddItem(dataItemList.GetDataItemByName("replaceDevice"));
        list.AddItem(dataItemList.GetDataItemByName("replaceCouplerFlag"));
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }
    /// <summary>
    /// Maps a column name to display text and returns null for unknown names or when there is
    /// nothing to show.
    /// </summary>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor) {
      if (discriptor.Name == "originalDevice") {
        if (this.deviceTitel != null) {
          // When the original has a lighting gear output, its group membership is appended in
          // parentheses; for example, title Lamp with group text G1 gives "Lamp (G1)".
          AppOutput_BLGear aogr = this.deviceTitel.UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
          if (aogr != null) {
            StringBuilder sb = new StringBuilder();
            // Artikelbezeichnung
            sb.Append(this.deviceTitel.TitelFull.Text);

            // Beleuchtungsgruppenzugehörigkeit
            string text = aogr.UsingInGroups();

            if (!string.IsNullOrEmpty(text)) {
              sb.Append(" (");
              sb.Append(text);
              sb.Append(")");
            }
            return new StringObject(sb.ToString(), true);
          }

          // No gear output, so only the plain full title is shown.
          return new StringObject(this.deviceTitel.TitelFull.Text, true);
        }
        return null;
      }
      // Joins the full titles of all UnusedItem children in order, separated by comma and space,
      // and the index lookup stops at the first missing index; children A and B give "A, B", and
      // no children give null.
      if (discriptor.Name == "replaceDevice") {
        StringBuilder sb = new StringBuilder();
        int i = 0;
        while (true) {
          UnusedItem unusedItem = this.GetElementByXmlName("UnusedItem", i) as UnusedItem;
          if (unusedItem == null) {
            break;
          }
          if (sb.Length > 0) {
            sb.Append(", ");
          }
          sb.Append(unusedItem.deviceTitel.TitelFull.Text);
          i++;
        }
        if (sb.Length > 0) {
          return new StringObject(sb.ToString(), true);
        }
        return null;
      }
      if (discriptor.Name == "replaceCouplerFlag") {
        return this.replaceCouplerFlag.ToStringObject();
      }
      if (discriptor.Name == "useInRegion") {
        if (this.connectedRegions != null) {
          return new StringObject(this.connectedRegions.ToString());
        }
        return null;
      }
      // Channel number of the original device, as text.
      if (discriptor.Name == "channel") {
        return new StringObject(this.deviceTitel.channel.Wert.ToString());
      }
      return null;
    }
    #endregion
    public override string ToString() {
      if (this.deviceTitel != null) {
        return this.deviceTitel.TitelFull.Text;
      }
      return "No Device!";
    }
    #region DevicesMerge
    /// <summary>
    /// Only stores the reference; it is shown through the useInRegion column.
    /// </summary>
    public void SetConnectedRegions(StringContainer parConnectedRegions) {
      this.connectedRegions = parConnectedRegions;
    }
    /// <summary>
    /// Attaches a replacement and sets the coupler flag when the original has none yet or is a
    /// dummy device, so a dummy can collect several replacements; otherwise nothing changes and
    /// false is returned.
    /// </summary>
    public bool AddReplacement(UnusedItem parUnusedItem, bool parReplaceCouplerFlag) {
      if (this.IsUsableForReplacement() || (this.deviceTitel != null && this.deviceTitel.IsDummyDevice)) {
        this.Add(parUnusedItem);
        this.replaceCouplerFlag.ValidWert = parReplaceCouplerFlag;
        return true;
      }
      return false;
    }
    /// <summary>
    /// Removes only the first UnusedItem child and clears the coupler flag only if one was found,
    /// so a dummy with several replacements keeps the rest.
    /// </summary>
    public void RemoveReplacement() {
      Element e = this.GetElementByXmlName("UnusedItem");
      if (e != null) {
        this.Delete(e);
        this.replaceCouplerFlag.Clear();
      }
    }
    /// <summary>
    /// Scans the UnusedItem children by index until the lookup returns null, and compares device
    /// references, not titles.
    /// </summary>
    public bool ExistReplacement(DeviceTitel parDeviceTitel) {
      int i = 0;
      while (true) {
        UnusedItem unusedItem = this.GetElementByXmlName("UnusedItem", i) as UnusedItem;
        if (unusedItem == null) {
          return false;
        }
        if (unusedItem.deviceTitel == parDeviceTitel) {
          return true;
        }
        i++;
      }
    }
    public bool ExistReplacement() {
      if (this.GetElementByXmlName("UnusedItem") != null) {
        return true;
      }
      return false;
    }
    /// <summary>
    /// A dummy original stays open for more replacements at all times; any other original is open
    /// only while it has none.
    /// </summary>
    public bool IsUsableForReplacement() {
      if (this.deviceTitel != null && this.deviceTitel.IsDummyDevice) {
        return true;
      }
      if (!this.ExistReplacement()) {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Returns only the first replacement's device, or null when none is attached.
    /// </summary>
    public DeviceTitel GetReplacementDeviceTitel() {
      UnusedItem unusedItem = this.GetElementByXmlName("UnusedItem") as UnusedItem;
      if (unusedItem != null) {
        return unusedItem.deviceTitel;
      }
      return null;
    }
    /// <summary>
    /// Merges each attached replacement whose class fits the original: equal classes, or the pairs
    /// input channel/control instance and input coupler/control coupler in either order. Items
    /// where either device is null are skipped. parElementContainer collects originals left for
    /// later coupler destruction, and parTempElementContainer records couplers whose titles were
    /// already swapped.
    /// </summary>
    public void DoMerge(AppApplication parApplication, ElementContainer parElementContainer, ElementContainer parTempElementContainer) {
      int i = 0;
      while (true) {
        UnusedItem item = this.GetElementByXmlName("UnusedItem", i) as UnusedItem;
        if (item == null) {
          break;
        }


        if (item.deviceTitel != null && this.deviceTitel != null) {
          if (item.deviceTitel.deviceTitelClass == this.deviceTitel.deviceTitelClass ||
              (item.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel && this.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance) ||
              (item.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance && this.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel) ||
              (item.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler && this.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputCoupler) ||
              (item.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputCoupler && this.deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)) {
                
                  this.DoMergeUnusedItem(item, parApplication, parElementContainer, parTempElementContainer);
          }
        }
        i++;
      }
    }
    /// <summary>
    /// Branches on the original's class. Gear and coupler cases finish inside the switch, channel
    /// and instance cases break out to the shared input merge below, and any other class does
    /// nothing.
    /// </summary>
    public void DoMergeUnusedItem(UnusedItem parUnusedItem,AppApplication parApplication, ElementContainer parElementContainer, ElementContainer parTempElementContainer) {
      switch (this.deviceTitel.deviceTitelClass) {
        case TypeDeviceTitelClass.ControlGear:
            // Beleuchtungsgerät
            if (this.deviceTitel.IsDummyDevice) {
                AppOutput dstAppOutput = parUnusedItem.deviceTitel.AppOutput;
                AppOutput srcAppOutput = this.deviceTitel.AppOutput;
                for (int index = 0; index < srcAppOutput.UserCount; index++) {
                    AppOutput_BLGroup dstBlGroup = srcAppOutput.UserGetElement(index) as AppOutput_BLGroup;
                    if (dstBlGroup != null) {
                        dstBlGroup.Add(dstAppOutput);
                    }

                }
                AppApplication.RegionCheckAddDeviceEqualOtherDevice(dstAppOutput, srcAppOutput);
                // Auto-titles the replacement from the original's title with an underscore
                // separator, but only when an application is given and the replacement's title was
                // not changed by the user.
                if (parApplication != null && !dstAppOutput.titleChanged.Wert) {
                    parApplication.DeviceTitelContainer.AutoTitel(dstAppOutput.ConnectDeviceTitel, srcAppOutput.Titel.Text, Element.TitleSeperator.UnderScore, true, parApplication.DeviceTitelContainer.DlgCompareTitel);
                }
            } else {
                // Real gear: the replacement's own output is destroyed and its device is attached
                // to the original's output, which keeps its groups. The original's title is read
                // before the original is destroyed, then given to the replacement.
                parUnusedItem.deviceTitel.AppOutput.Destroy();
                this.deviceTitel.AppOutput.Add(parUnusedItem.deviceTitel);
                string titleHelper = this.deviceTitel.Titel.Text;
                this.deviceTitel.Destroy();
                parUnusedItem.deviceTitel.Titel.ValidText = titleHelper;
            }
          return;
        case TypeDeviceTitelClass.InputCoupler:
          // Each input channel of the original coupler is merged into the channel with the same
          // device index and channel in the replacement coupler, counting up until no further user
          // is found.
          int id = 0;
          while (true) {
            DeviceTitel deviceTitelUser = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, this.deviceTitel, id);
            if (deviceTitelUser == null) {
              break;
            }
            this.HelperMergeCouplerInputChannel(parApplication, deviceTitelUser, parUnusedItem.deviceTitel);
            id++;
          }
          // The replacement coupler takes over the title and the original gets an ex_ prefix, so
          // K1 becomes ex_K1 while the replacement becomes K1; the original coupler is then
          // removed when an application is given.
          parUnusedItem.deviceTitel.Titel.ValidText = this.deviceTitel.Titel.Text;
          this.deviceTitel.DeviceTitelContainer.MakeTitel(this.deviceTitel, "ex_" + this.deviceTitel.Titel.Text);
          if (parApplication != null) {
            parApplication.DesignDestroyInputCoupler(this.deviceTitel);
          }
          return;
        case TypeDeviceTitelClass.ControlCoupler:
          // Same steps as for input couplers, walking control instances instead of input channels.
          id = 0;
          while (true) {
            DeviceTitel deviceTitelUser = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.ControlInstance, this.deviceTitel, id);
            if (deviceTitelUser == null) {
              break;
            }
            this.HelperMergeCouplerInputChannel(parApplication, deviceTitelUser, parUnusedItem.deviceTitel);
            id++;
          }
          parUnusedItem.deviceTitel.Titel.ValidText = this.deviceTitel.Titel.Text;
          this.deviceTitel.DeviceTitelContainer.MakeTitel(this.deviceTitel, "ex_" + this.deviceTitel.Titel.Text);
          if (parApplication != null) {
            parApplication.DesignDestroyInputCoupler(this.deviceTitel);
          }
          return;
        case TypeDeviceTitelClass.InputChannel:
          break;
        case TypeDeviceTitelClass.ControlInstance:
          break;
        default:
          return;
      }
      // Channel or instance: actions and titles move to the replacement. A real original without a
      // coupler has its input destroyed at once; one with a coupler is collected so the caller can
      // destroy the couplers after every item has merged.
      HelperMergeInputChannel(parApplication, this.deviceTitel, parUnusedItem.deviceTitel, parTempElementContainer);
      if(!deviceTitel.IsDummyDevice) { 
        if (this.deviceTitel.PropInputCoupler == null) {
          if (parApplication != null) {
            parApplication.DesignDestroyInput(deviceTitel.AppInput);
          }
        } else {
          parElementContainer.Add(this.deviceTitel);
        }
    }

    }
    /// <summary>
    /// Moves the original's input content to the replacement input, and does nothing when either
    /// device lacks an input.
    /// </summary>
    private void HelperMergeInputChannel(AppApplication parApplication, DeviceTitel parReplaceDeviceTitel, DeviceTitel parUnusedDeviceTitel, ElementContainer parTempElementContainer) {
      AppInput InputSrcAPL = parReplaceDeviceTitel.AppInput;
      AppInput InputDstAPL = parUnusedDeviceTitel.AppInput;

      if (InputSrcAPL == null || InputDstAPL == null) {
        return;
      }
      // The replacement's coupler input is converted to the source's button or switch kind, and
      // the input is read again so the steps below use the object present after the conversion.
      if (InputSrcAPL.XmlName == "AppInput_CouplerButton" && InputDstAPL.XmlName == "AppInput_CouplerSwitch") {
        AppInput_CouplerSwitch appInput_CouplerSwitch = InputDstAPL as AppInput_CouplerSwitch;
        if (appInput_CouplerSwitch != null) {
          appInput_CouplerSwitch.TransformToButton();
          InputDstAPL = parUnusedDeviceTitel.AppInput;
        }
      }
      if (InputSrcAPL.XmlName == "AppInput_CouplerSwitch" && InputDstAPL.XmlName == "AppInput_CouplerButton") {
        AppInput_CouplerButton appInput_CouplerButton = InputDstAPL as AppInput_CouplerButton;
        if (appInput_CouplerButton != null) {
          appInput_CouplerButton.TransformToSwitch();
          InputDstAPL = parUnusedDeviceTitel.AppInput;
        }
      }

      // Checks the dummy state of this item's own original, not of parReplaceDeviceTitel; the two
      // differ when this is called per channel from a coupler merge.
      if (deviceTitel.IsDummyDevice) {
        // Dummy: actions are added to the replacement while the source keeps them, so every
        // replacement receives them. Each addition sends a toString change, runs the region check,
        // sends an update on the action, and auto-titles the replacement unless the user changed
        // its title.
        for (int index = 0; index < InputSrcAPL.Count; index++) {
          AppAction action = InputSrcAPL.GetElement(index) as AppAction;
          if (action != null) {
            InputDstAPL.Add(action);
            InputDstAPL.SendChangeMessage("toString");
            AppApplication.RegionCheckAddDeviceEqualOtherDevice(InputDstAPL, InputSrcAPL);
            ChangeMessage message = new ChangeMessage(action, TypeMessage.Update);
            action.SendMessage(message);
            if (parApplication != null && !InputDstAPL.ConnectDeviceTitel.titleChanged.Wert) {
              parApplication.DeviceTitelContainer.AutoTitel(InputDstAPL.ConnectDeviceTitel, InputSrcAPL.Titel.Text, Element.TitleSeperator.UnderScore, true, parApplication.DeviceTitelContainer.DlgCompareTitel);
            }
          }
        }
      } else {
        // Real device: actions are moved starting from the end, so deleting from the source does
        // not shift entries still to be visited.
        for (int index1 = InputSrcAPL.Count - 1; index1 >= 0; index1--) {
          AppAction action = InputSrcAPL.GetElement(index1) as AppAction;
          if (action != null) {
            InputDstAPL.Add(action);
            InputSrcAPL.Delete(action);
          }
        }

        // Every view box showing the source input is switched to the replacement input, also
        // walked from the end as in the action loop.
        for (int index1 = InputSrcAPL.UserCount - 1; index1 >= 0; index1--) {
          ViewBox viewBox = InputSrcAPL.UserGetElement(index1) as ViewBox;
          if (viewBox != null) {
            viewBox.Add(InputDstAPL);
            viewBox.Delete(InputSrcAPL);
          }
        }
        // Original and replacement swap titles: original A and replacement B end up as B and A.
        string titleHelper = parUnusedDeviceTitel.Titel.Text;
        parUnusedDeviceTitel.Titel.ValidText = parReplaceDeviceTitel.Titel.Text;
        parReplaceDeviceTitel.Titel.ValidText = titleHelper;

        DeviceTitel deviceTitelSrc = parReplaceDeviceTitel.PropInputCoupler;
        DeviceTitel deviceTitelDst = parUnusedDeviceTitel.PropInputCoupler;
        // Coupler titles are swapped only once per coupler, because the replacement's coupler is
        // recorded in the temp container and later channels of the same coupler skip the swap.
        // With a null container, as in coupler merges, no coupler swap happens here.
        if (parTempElementContainer != null && !parTempElementContainer.Contains(deviceTitelDst)) {
          if (deviceTitelSrc != null && deviceTitelDst != null) {
            titleHelper = deviceTitelSrc.Titel.Text;
            deviceTitelSrc.Titel.ValidText = deviceTitelDst.Titel.Text;
            deviceTitelDst.Titel.ValidText = titleHelper;
          }
          parTempElementContainer.Add(deviceTitelDst);
        }


        // Sub-coupler titles are swapped whenever both exist, without the once-only guard.
        deviceTitelSrc = parReplaceDeviceTitel.PropInputSubCoupler;
        deviceTitelDst = parUnusedDeviceTitel.PropInputSubCoupler;
        if (deviceTitelSrc != null && deviceTitelDst != null) {
          titleHelper = deviceTitelSrc.Titel.Text;
          deviceTitelSrc.Titel.ValidText = deviceTitelDst.Titel.Text;
          deviceTitelDst.Titel.ValidText = titleHelper;
        }
      }
    }
    /// <summary>
    /// Searches the replacement coupler for the user of the matching class (a control instance
    /// under a control coupler, an input channel otherwise) with the same device index and channel
    /// as the original user. It merges the first match and stops; with no match nothing happens.
    /// </summary>
    private void HelperMergeCouplerInputChannel(AppApplication parApplication, DeviceTitel parReplaceDeviceTitel, DeviceTitel parUnusedDeviceTitelCoupler) {
      if (parReplaceDeviceTitel != null && parUnusedDeviceTitelCoupler != null) {
        // Gerät mit gleicher Nummer und gleichem Kanal im ungenutzen Koppler neu anlegen
        int id = 0;
        while (true) {
          DeviceTitel deviceTitelIStream = DeviceTitel.GetDeviceTitelUserByDeviceClass(parUnusedDeviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler ? TypeDeviceTitelClass.ControlInstance : TypeDeviceTitelClass.InputChannel, parUnusedDeviceTitelCoupler, id);
          if (deviceTitelIStream == null) {
            break;
          }
          if (deviceTitelIStream.deviceIndex.Wert == parReplaceDeviceTitel.deviceIndex.Wert && deviceTitelIStream.channel.Wert == parReplaceDeviceTitel.channel.Wert) {
            this.HelperMergeInputChannel(parApplication, parReplaceDeviceTitel, deviceTitelIStream, null);
            return;
          }
          id++;
        }
      }
    }
    #endregion
  }
}
