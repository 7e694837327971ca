/*
 * Tracks which DALI element the user has selected (a whole unit, one port, a group container, a
 * group or a single control gear) and turns that selection into addressed DALI frames and property
 * scans. AnalysingBroadcastMessage is the entry point. It reads selection broadcasts, stores the
 * element, a type string and a port, updates actualDaliUnit and actualDaliUnitConfig, and pushes
 * the resulting communication state into the OptionControlHelper that Init creates. The Send
 * methods, ScanProperty, ScanProperties and the device getters then branch on the stored
 * selectType string. They route one DaliSequence to the whole port container, to one port, to
 * per-port queues, or to the gear itself. Two message listeners keep the communication flag in
 * step with adapter online changes and with short-address changes of the selected gear.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DaliControlGear
{
  /// <summary>
  /// Holds one current selection. Every send, scan and getter method reads selectType,
  /// selectElement, selectPort and actualDaliUnit as AnalysingBroadcastMessage last set them. Until
  /// a selection message has been handled, the send and scan methods return false and the getters
  /// return null or an empty container.
  /// </summary>
  public class ControlGearSelectionHelper
  {
    /// <summary>
    /// Unit whose ports receive the frames. AnalysingBroadcastMessage replaces it by reference and
    /// sets it to null for any message that carries no DaliUnit_BaseExtended, which in turn forces
    /// communication off.
    /// </summary>
    public DaliCommunication.DaliUnit_BaseExtended actualDaliUnit;
    /// <summary>
    /// Configuration-only unit. It is set from "selectDaliUnit" or "actualDaliUnit" messages whose
    /// Data1 is a DaliUnit_Configuration and is reset to null by every other message. No send
    /// method in this class uses it.
    /// </summary>
    public DaliCommunication.DaliUnit_Configuration actualDaliUnitConfig;

    /// <summary>
    /// Element the user picked. Its runtime type must match selectType, because every branch casts
    /// it with as and skips its work when the cast gives null.
    /// </summary>
    Common.Element selectElement;
    /// <summary>
    /// Message type string of the last selection, or "nothing" after a clear. It starts empty,
    /// which matches no case, so send methods return false until a selection arrives.
    /// </summary>
    string selectType = "";
    /// <summary>
    /// Port index used only for "selectControlGearContainerPort". It keeps its previous value when
    /// the message's Data3 cannot be unboxed to a byte.
    /// </summary>
    byte selectPort;

    /// <summary>
    /// Watches the selected unit for "isOnline" changes. A new one is created on every
    /// "selectDaliUnit" message that carries a unit, and the finalizer disconnects it.
    /// </summary>
    Common.MessageListenerHelper msgListener = null;
    /// <summary>
    /// Watches the single selected gear for "shortAddress" changes. It is created on the first
    /// "selectControlGear" message and then reconnected to each newly selected gear.
    /// </summary>
    Common.MessageListenerHelper msgListenerControlGear = null;

    /// <summary>
    /// Created by Init. Until then, EnableCommunication reads and writes the local
    /// enableCommunication field instead.
    /// </summary>
    Common.OptionControlHelper optionControlHelper;

    /// <summary>
    /// When true, gear, group, container and port selection messages are rejected:
    /// AnalysingBroadcastMessage returns false for them without touching any state.
    /// </summary>
    bool flagOnlyDaliUnitSelection;

    public Common.Element SelectElement
    {
      get 
      { 
        return this.selectElement; 
      }
    }
    
    /// <summary>
    /// Combines the colour capabilities of every ControlGear in the selection: the gear itself, the
    /// members of a group, or the members of a container. Each gear is checked by CheckAddColorType
    /// and the flags are OR-ed. For example, a group holding one TW gear and one RGB gear reports
    /// TW | RGB.
    /// </summary>
    public Common.ColorUtil.TypeSupportedMode SelectedElementSupportedColorMode
    {
      get 
      {
        bool flagAdd_TW = false;
        bool flagAdd_RGB = false;
        bool flagAdd_RGBW = false;
        Common.ColorUtil.TypeSupportedMode typeSupportedMode;

        // A null selection, or an element of none of the three handled types, leaves all three
        // flags false and yields Nothing.
        if (selectElement != null)
        { 
          ControlGear actualControlGear = selectElement as ControlGear;
          if (actualControlGear != null)
          {
            this.CheckAddColorType(actualControlGear, ref flagAdd_TW, ref flagAdd_RGB, ref flagAdd_RGBW);
          }
          else
          {
            ControlGearGroup actualControlGearGroup = selectElement as ControlGearGroup;
            if (actualControlGearGroup != null)
            {
              // Members that are not ControlGear give null from the as cast and are skipped.
              for (int i = 0; i < actualControlGearGroup.Count; i++)
              {
                ControlGear controlGear = actualControlGearGroup.GetElement(i) as ControlGear;
                if (controlGear != null) 
                {
                  this.CheckAddColorType(controlGear, ref flagAdd_TW, ref flagAdd_RGB, ref flagAdd_RGBW);
                }
              }
            }
            else
            { 
              ControlGearContainer controlGearContainer = selectElement as ControlGearContainer;
              if (controlGearContainer != null)
              {
                for (int i = 0; i < controlGearContainer.Count; i++)
                {
                  ControlGear controlGear = controlGearContainer.GetElement(i) as ControlGear;
                  if (controlGear != null)
                  {
                    this.CheckAddColorType(controlGear, ref flagAdd_TW, ref flagAdd_RGB, ref flagAdd_RGBW);
                  }
                }
              }
            }
          }
        }

        // Starts from Nothing and adds one bit per flag; the three tests are independent, so their
        // order does not matter.
        typeSupportedMode = Common.ColorUtil.TypeSupportedMode.Nothing;
        if (flagAdd_TW) { typeSupportedMode |= Common.ColorUtil.TypeSupportedMode.TW; }
        if (flagAdd_RGB) { typeSupportedMode |= Common.ColorUtil.TypeSupportedMode.RGB; }
        if (flagAdd_RGBW) { typeSupportedMode |= Common.ColorUtil.TypeSupportedMode.RGBW; }
        return typeSupportedMode;
      }
    }

    public string SelectType
    {
      get { return this.selectType; }
    }
  
    /// <summary>
    /// Bit mask of the ports a scan covers, where bit n stands for port n. Whole-unit selections
    /// return 255, the eight low bits. A group or a gear returns the bit of its own port; for
    /// example, port 2 gives 1 &lt;&lt; 2 = 4. Configuration selections, "nothing", and failed
    /// casts return 0.
    /// </summary>
    public uint ScanPortMask
    {
      get 
      { 
        switch (selectType)
        {
          case "selectControlGearContainer":
          case "selectControlGearGroupContainer":
            return 255;

          case "selectControlGearGroup":
            ControlGearGroup controlGearGroup = selectElement as ControlGearGroup;
            if (controlGearGroup != null)
            {
              return (uint)(1 << controlGearGroup.port.Wert);
            }
            break;

          // A port selection is identified by the stored number, not by the element, so selectPort
          // alone sets the bit.
          case "selectControlGearContainerPort":
          return (uint)(1 << selectPort);
          
          case "selectControlGear":
            ControlGear controlGear = selectElement as ControlGear;
            if (controlGear != null)
            {
              return (uint)(1 << controlGear.port.Wert);
            }
            break;
        }

        return 0;
      }
    }

    public Common.OptionControlHelper OptionControlHelper
    {
      get { return this.optionControlHelper; }
    }

    /// <summary>
    /// Enable flag that is used only while optionControlHelper is null; Init copies it into the
    /// helper it creates.
    /// </summary>
    protected bool enableCommunication = false;

    /// <summary>
    /// Backing field of IndependetCommunicationModeSupported. Its default of false keeps
    /// configuration selections out of independent mode.
    /// </summary>
    protected bool independetCommunicationModeSupported = false;

    /// <summary>
    /// Once Init has created the helper, reads and writes go to optionControlHelper. Before that
    /// they use the local field, which Init copies over, so a value set before Init is kept.
    /// </summary>
    public bool EnableCommunication
    {
      get
      {
        if (optionControlHelper != null)
        {
          return (this.optionControlHelper.EnableCommunication);
        }
        else
        {
          return (this.enableCommunication);
        }
      }
      set
      {
        if (optionControlHelper != null)
        {
          optionControlHelper.EnableCommunication = value;
        }
        else
        {
          this.enableCommunication = value;
        }
      }

    }

    /// <summary>
    /// Plain flag read by AnalysingBroadcastMessage. Configuration selections switch the option
    /// helper into independent mode only when it is true.
    /// </summary>
    public bool IndependetCommunicationModeSupported
    {
      get { return this.independetCommunicationModeSupported; }
      set { this.independetCommunicationModeSupported = value; }
    }


    /// <summary>
    /// Leaves flagOnlyDaliUnitSelection false, so every selection type is accepted.
    /// </summary>
    public ControlGearSelectionHelper()
    {
    }

    /// <summary>
    /// With true, the helper follows only unit-level messages ("selectDaliUnit", "actualDaliUnit",
    /// configuration and unknown types) and refuses gear, group and port selections.
    /// </summary>
    public ControlGearSelectionHelper(bool flagOnlyDaliUnitSelection)
    {
      this.flagOnlyDaliUnitSelection = flagOnlyDaliUnitSelection;
    }

    /// <summary>
    /// Only the first call has an effect. It creates the helper for the given control, seeds it
    /// with the stored enable flag, and binds it to the current unit or, when no unit is known yet,
    /// to the global option data. Later calls keep the existing helper even when they pass a
    /// different control.
    /// </summary>
    public void Init(UserControl control)
    {
      if (optionControlHelper == null)
      {
        optionControlHelper = new Common.OptionControlHelper(control);
        optionControlHelper.EnableCommunication = this.enableCommunication;

        if (actualDaliUnit == null)
        {
          optionControlHelper.SetOptionData(Common.Options.PropOptionData);
        }
        else
        {
          optionControlHelper.SetDaliUnit(this.actualDaliUnit);
        }
      }
    }

    /// <summary>
    /// Finalizer that disconnects the unit listener when the object is collected; it runs on the
    /// finalizer thread at a time the runtime chooses.
    /// </summary>
    ~ControlGearSelectionHelper()
    {
      if (msgListener != null)
      {
        msgListener.Disconnect();
        msgListener = null;
      }

    }

    /***********************************************************************************************//**
     * \fn  private void ChangeMessageHandlerDaliUnit(Common.ChangeMessage message)
     *
     * \brief Change message handler dali unit.
     *
     * \param   message The message.
     ***************************************************************************************************/

    private void ChangeMessageHandlerDaliUnit(Common.ChangeMessage message)
    {
      // Only value changes named "isOnline" that come from an adapter are used. The adapter's
      // current online state is then copied into EnableCommunication.
      if ((message.type == Common.TypeMessage.ChangeValue) && (message.name == "isOnline"))
      {
        if (message.element is DaliCommunication.Adapter.Adapter_Base)
        {
          DaliCommunication.Adapter.Adapter_Base adapter = message.element as DaliCommunication.Adapter.Adapter_Base;

          this.EnableCommunication = adapter.isOnline.Wert;
        }
      }
    }

    /// <summary>
    /// Keeps the enable flag in step when the selected gear's short address changes. Messages about
    /// any other gear fail the reference check and are ignored, and CommunicationAllowed decides
    /// the new value.
    /// </summary>
    private void ChangeMessageHandlerControlGear(Common.ChangeMessage message)
    {
      if ((message.type == Common.TypeMessage.ChangeValue) && (message.name == "shortAddress"))
      {
        if (message.element is ControlGear)
        {
          ControlGear controlGear = message.element as ControlGear;

          if (object.ReferenceEquals(controlGear, this.selectElement))
          {
            this.EnableCommunication = controlGear.CommunicationAllowed();
          }
        }
      }
    }


    /// <summary>
    /// Applies one selection broadcast. The switch chooses selectElement, selectType, the candidate
    /// daliUnit or daliUnitConfig, and two flags. The common tail then stores the units, forces
    /// communication off when there is no unit or the unit is file-backed, pushes the flags into
    /// the option helper, and attaches or detaches the gear listener. It returns false only when
    /// flagOnlyDaliUnitSelection rejects a gear, group, container or port selection; every other
    /// message returns true.
    /// </summary>
    public bool AnalysingBroadcastMessage(Common.BroadcastMessage message)
    {
      DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
      DaliCommunication.DaliUnit_Configuration daliUnitConfig = null;
      // Defaults to true. A case that does not set it, such as a "selectControlGear" whose Data2
      // is not a ControlGear, or any port selection, leaves communication enabled unless the tail
      // turns it off.
      bool flagEnableComm = true;
      // Set only for configuration units, and for configuration selections when independent mode
      // is supported.
      bool flagIndependetComm = false;
      bool flagChange;
      
      switch (message.Type)
      {
        // Unit selection: the element becomes the unit's whole control-gear container, which
        // ScanPortMask later maps to all ports.
        case "selectDaliUnit":
          daliUnit = message.Data1 as DaliCommunication.DaliUnit_BaseExtended;
          if (daliUnit != null)
          {
            this.selectElement = daliUnit.controlGearContainer;
            this.selectType = "selectControlGearContainer";
            // The listener of the previously selected unit is disconnected and dropped first, so
            // change messages from that unit no longer reach this helper.
            if (msgListener != null)
            {
              msgListener.Disconnect();
              msgListener = null;
            }
            if (msgListener == null)
            {
              msgListener = new Common.MessageListenerHelper(new Common.ChangeMessageEventHandler(ChangeMessageHandlerDaliUnit));
            }
            msgListener.Connect(daliUnit);
            // Communication starts enabled only if the unit has an adapter and that adapter
            // currently reports itself online.
            flagEnableComm = (daliUnit.adapter != null)
                              && daliUnit.adapter.isOnline.Wert;
          }
          else
          {
            // Not a live unit, so the code tries a configuration unit. That selects its config
            // container, never enables communication, and always turns on independent mode.
            daliUnitConfig = message.Data1 as DaliCommunication.DaliUnit_Configuration;
            if (daliUnitConfig != null)
            {
              this.selectElement = daliUnitConfig.controlGearConfigContainer;
              this.selectType = "selectControlGearConfigContainer";
              if (msgListener != null)
              {
                msgListener.Disconnect();
                msgListener = null;
              }
              if (msgListener == null)
              {
                msgListener = new Common.MessageListenerHelper(new Common.ChangeMessageEventHandler(ChangeMessageHandlerDaliUnit));
              }
              msgListener.Connect(daliUnitConfig);
              flagEnableComm = false;
              flagIndependetComm = true;
            }
          }
          break;

        // Gear, group and container selections take the unit from Data1 and the element from
        // Data2; the inner switch then decides whether communication is allowed.
        case "selectControlGearContainer":
        case "selectControlGearGroupContainer":
        case "selectControlGearGroup":
        case "selectControlGear":
          if (flagOnlyDaliUnitSelection)
	        {
            return (false);
	        }
          daliUnit = message.Data1 as DaliCommunication.DaliUnit_BaseExtended;
          // Data2 must already be the element that matches Type; a mismatched type makes the inner
          // cast return null and leaves flagEnableComm at true.
          this.selectElement = message.Data2 as Common.Element;
          this.selectType = message.Type;

          switch (message.Type)
          {
            case "selectControlGearContainer":
              ControlGearContainer controlGearContainer = this.selectElement as ControlGearContainer;
              if (controlGearContainer != null)
              {
                // The first gear's CommunicationAllowed stands for the whole container. An empty
                // container, a null list, or a first element that is not a ControlGear disables
                // communication.
                if (   (controlGearContainer.container != null)
                    && (controlGearContainer.container.Count > 0)
                    && (controlGearContainer.container[0] is ControlGear))
                {
                  flagEnableComm = (controlGearContainer.container[0] as ControlGear).CommunicationAllowed();
                }
                else
                {
                  flagEnableComm = false;
                }
              }
              break;

            case "selectControlGearGroupContainer":
              ControlGearGroupContainer controlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (controlGearGroupContainer != null)
              {
                bool flagTmp = false;
                // A group container is enabled if the first gear of any group allows
                // communication. An empty group container leaves flagTmp false, so it gives false.
                foreach (var item in controlGearGroupContainer.container)
                {
                  flagTmp |= ( (item.container != null)
                            && (item.container.Count > 0)
                            && (item.container[0] is ControlGear)
                            && (item.container[0] as ControlGear).CommunicationAllowed() );
                }
                flagEnableComm = flagTmp;
              }
              break;

            case "selectControlGearGroup":
              ControlGearGroup controlGearGroup = this.selectElement as ControlGearGroup;
              if (controlGearGroup != null)
              {
                // Same rule as the container case, applied to the group's first member.
                if ((controlGearGroup.container != null)
                    && (controlGearGroup.container.Count > 0)
                    && (controlGearGroup.container[0] is ControlGear))
                {
                  flagEnableComm = (controlGearGroup.container[0] as ControlGear).CommunicationAllowed();
                }
                else
                {
                  flagEnableComm = false;
                }
              }
              break;

            case "selectControlGear":
              ControlGear controlGear = this.selectElement as ControlGear;
              if (controlGear != null)
              {
                // A single gear decides for itself through CommunicationAllowed.
                flagEnableComm = controlGear.CommunicationAllowed();
              }
              break;
          }
          break;

        // Port selection: like the gear cases, except that it also stores the port index from
        // Data3 and never changes flagEnableComm, so only the tail can disable communication.
        case "selectControlGearContainerPort":
          if (flagOnlyDaliUnitSelection)
          {
            return (false);
          }
          daliUnit = message.Data1 as DaliCommunication.DaliUnit_BaseExtended;
          this.selectElement = message.Data2 as Common.Element;
          this.selectType = message.Type;
          // Unboxing Data3 succeeds only when it holds a boxed byte. A boxed int or a null throws,
          // and the catch leaves selectPort at its old value.
          try
          {
            this.selectPort = (byte)message.Data3;
          }
          catch
          {
          }
          break;

        // Announces the current unit without changing a non-null selection. Null clears the
        // selection and disables communication. A live unit sets the flag from its adapter's
        // online state. Anything else is cast to a configuration unit and turns independent mode
        // on.
        case "actualDaliUnit":
          if (message.Data1 == null)
          {
            this.selectElement = null;
            this.selectType = "nothing";
            flagEnableComm = false;
          }
          else
          {
            daliUnit = message.Data1 as DaliCommunication.DaliUnit_BaseExtended;
            if (daliUnit != null)
            {
              flagEnableComm = (daliUnit.adapter != null)
                                && daliUnit.adapter.isOnline.Wert;
            }
            else
            {
              daliUnitConfig = message.Data1 as DaliCommunication.DaliUnit_Configuration;
              flagEnableComm = false;
              flagIndependetComm = true;
            }
          }
          break;

        // Unknown message types clear the selection. The default label sits before the
        // configuration cases, but C# matches case labels regardless of their position, so those
        // types still reach their own branch.
        default:
          this.selectElement = null;
          this.selectType = "nothing";
          flagEnableComm = false;
          break;

        // Configuration selections never carry a live unit, so both units become null and the tail
        // disables communication. Independent mode follows IndependetCommunicationModeSupported.
        case "selectControlGearConfig":
        case "selectControlGearConfigContainer":
        case "selectControlGearConfigGroup":
        case "selectControlGearConfigGroupContainer":
          daliUnit = null;
          daliUnitConfig = null;
          this.selectElement = message.Data2 as Common.Element;
          this.selectType = message.Type;
          flagEnableComm = false;
          if (this.independetCommunicationModeSupported)
          {
            flagIndependetComm = true;
          }
          break;
      }

      // flagChange records whether the live unit object changed; below, it decides how the option
      // helper is updated.
      flagChange = false;
      if (!object.ReferenceEquals(this.actualDaliUnit, daliUnit))
      {
        // Replacing the unit by a different reference, including with null, is the only step that
        // sets flagChange.
        this.actualDaliUnit = daliUnit;
        flagChange = true;
      }

      // Communication is forced off when there is no unit, and also for a unit whose adapter has
      // the XmlName "Adapter_File", whatever the switch decided.
      if (this.actualDaliUnit != null)
      {
        if (   (this.actualDaliUnit.adapter != null)
            && (this.actualDaliUnit.adapter.XmlName == "Adapter_File"))
        {
          flagEnableComm = false;
        }
      }
      else
      {
        flagEnableComm = false;
      }

      // The configuration unit is replaced even by null, so selecting a live unit clears any
      // configuration unit stored earlier.
      if (!object.ReferenceEquals(this.actualDaliUnitConfig, daliUnitConfig))
      {
        this.actualDaliUnitConfig = daliUnitConfig;
      }

      // Before Init there is no helper, and this method then passes on neither flag.
      if (optionControlHelper != null)
      {
        this.optionControlHelper.IndependetCommunicationMode = flagIndependetComm;

        // For a new unit, the flag goes in through EnableCommunicationIntern before SetDaliUnit
        // rebinds the helper. When the unit is unchanged, the public EnableCommunication setter is
        // used instead.
        if (flagChange)
        {
          this.optionControlHelper.EnableCommunicationIntern = flagEnableComm;
          this.optionControlHelper.SetDaliUnit(this.actualDaliUnit);
        }
        else
        {
          this.optionControlHelper.EnableCommunication = flagEnableComm;
        }
      }

      // Only single-gear selections are watched for short-address changes. The listener filters
      // positively on the one name "shortAddress" and is reused across selections.
      if (message.Type == "selectControlGear")
      {
        if (this.msgListenerControlGear == null)
        {
          Common.StringContainer namesCollection = new Common.StringContainer();
          namesCollection.Add("shortAddress");
          this.msgListenerControlGear = new Common.MessageListenerHelper(
                                          null,
                                          new Common.ChangeMessageEventHandler(ChangeMessageHandlerControlGear),
                                          Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv,
                                          namesCollection,
                                          "SelectionHelper-Gear");
        }

        // Data2 cast to Element is the same object that was stored in selectElement, so the
        // reference check in ChangeMessageHandlerControlGear matches it.
        msgListenerControlGear.Connect(message.Data2 as Common.Element);
      }
      else
      {
        // Any other selection detaches the gear listener but keeps the object for the next gear
        // selection.
        if (this.msgListenerControlGear != null)
        {
          msgListenerControlGear.Disconnect();
        }
      }

      return true;
    }

    /// <summary>
    /// Starts a scan of one named property over the selection. It needs a live unit, a non-null
    /// target element, and a free progress tracker on the unit's control-gear container; the ports
    /// come from ScanPortMask. It returns true once Start has been called and false when any
    /// condition is not met.
    /// </summary>
    public bool ScanProperty(string name)
    {
      if (this.actualDaliUnit != null)
      {
        Common.DataItemDiscriptorList scanDataItemListList = new Common.DataItemDiscriptorList();
        scanDataItemListList.AddItem(new Common.DataItemDiscriptor(name));

        Common.Element selectElem = this.selectElement;

        // A group container is scanned through its ControlGearGroupAny element. If the stored
        // element is not a group container, the call returns false.
        if (this.selectType == "selectControlGearGroupContainer")
        {
          ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
          if (actualControlGearGroupContainer != null)
          {
            selectElem = actualControlGearGroupContainer.ControlGearGroupAny;
          }
          else
          {
            return (false);
          }
        }

        // The scan starts only while the unit's progress tracker reports free, and the scan
        // manager then receives that same tracker.
        if ((selectElem != null) && (this.actualDaliUnit.controlGearContainer.Progress.IsFree()))
        {
          // ScanPortMask is evaluated here, so the scan uses the selectType and element current at
          // this call.
          DaliCommunication.ScanManagerPorts scanManager = new DaliCommunication.ScanManagerPorts(scanDataItemListList,
                                                                      selectElem,
                                                                      this.actualDaliUnit.daliPortContainer,
                                                                      this.ScanPortMask,
                                                                      null,
                                                                      this.actualDaliUnit.controlGearContainer.Progress, 0);
          scanManager.Start();
          return (true);
        }
      }
      return (false);
    }

    /// <summary>
    /// Same flow as ScanProperty, but with a descriptor list built by the caller; a null list
    /// returns false.
    /// </summary>
    public bool ScanProperties(Common.DataItemDiscriptorList scanDataItemListList)
    {
      if (this.actualDaliUnit != null)
      {
        if (scanDataItemListList != null)
        {
          Common.Element selectElem = this.selectElement;

          if (this.selectType == "selectControlGearGroupContainer")
          {
            ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
            if (actualControlGearGroupContainer != null)
            {
              selectElem = actualControlGearGroupContainer.ControlGearGroupAny;
            }
            else
            {
              return (false);
            }
          }

          // Same free-progress and non-null-element guard as ScanProperty before a scan manager is
          // built.
          if ((selectElem != null) && (this.actualDaliUnit.controlGearContainer.Progress.IsFree()))
          {
            DaliCommunication.ScanManagerPorts scanManager = new DaliCommunication.ScanManagerPorts(scanDataItemListList,
                                                                        selectElem,
                                                                        this.actualDaliUnit.daliPortContainer,
                                                                        this.ScanPortMask,
                                                                        null,
                                                                        this.actualDaliUnit.controlGearContainer.Progress, 0);
            scanManager.Start();
            return (true);
          }
        }
      }
      return (false);
    }

    /// <summary>
    /// Sends one command, optionally twice, to the selection, and twice repeats the identical frame
    /// right after the first. The address byte comes from selectType: 0xFF for a whole unit or a
    /// port, a group byte for groups, and the gear's HighByteEins for one gear. For a group
    /// container, sendToGearsInGroups chooses between addressing each group and addressing every
    /// gear found in any group. Unit and port cases return true; group and gear cases return the
    /// send result.
    /// </summary>
    public bool SendCommand(byte command, bool twice, bool sendToGearsInGroups)
    {
      if (this.actualDaliUnit != null)
      {
        byte shortAddress;

        // One high-priority sequence collects the frames of this call.
        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);

        switch (this.selectType)
        {
          case "selectControlGearContainer":
            // 0xFF is the address byte that SendTwoCommands logs as broadcast; here it is sent
            // through the unit's whole port container.
            sequence.AddTwoByteCommand(0xFF, command);
            if (twice)
            {
              sequence.AddTwoByteCommand(0xFF, command);
            }
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType);
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            return (true);

          case "selectControlGearContainerPort":
            sequence.AddTwoByteCommand(0xFF, command);
            if (twice)
            {
              sequence.AddTwoByteCommand(0xFF, command);
            }
            // A port index outside the container is skipped without sending, yet the method still
            // returns true.
            if (this.selectPort < actualDaliUnit.daliPortContainer.Count)
            {
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(this.selectPort) as DaliCommunication.DaliPort;
              if (port != null)
              {
                port.SendSequence(sequence);
              }
            }
            return (true);

          case "selectControlGearGroupContainer":
            // Group-container sends run only while the unit's progress tracker is free; otherwise
            // nothing is sent.
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              byte portSendSequenceUsed = 0;
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                // Per-port queue sized to the unit's port count; each AddSequence call names the
                // port index its sequence is meant for.
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);

                if (sendToGearsInGroups)
                {
                  string str = "";

                  // Gear-by-gear mode walks every gear in ControlGearGroupAny and appends each
                  // gear's command frames to one sequence. That single sequence is queued once,
                  // for the port of the last gear whose Count is above zero, or for port 0 if
                  // there is none.
                  foreach (ControlGear group in actualControlGearGroupContainer.ControlGearGroupAny)
                  {
                    if (group.Count > 0)
                    {
                      portSendSequenceUsed = group.port.Wert;
                    }

                    shortAddress = group.HighByteEins;

                    str += group.shortAddress.ToString() + ", ";

                    sequence.AddTwoByteCommand(shortAddress, command);
                    if (twice)
                    {
                      sequence.AddTwoByteCommand(shortAddress, command);
                    }
                  }
                  sequenceContainerPorts.AddSequence(sequence, portSendSequenceUsed);
                }
                else
                {
                  // Group mode addresses every group that has members by its group number. For
                  // example, group 3 gives (3 << 1) | 0x81 = 0x87, and group 0 gives 0x81. Empty
                  // groups are skipped.
                  foreach (ControlGearGroup group in actualControlGearGroupContainer)
                  {
                    if (group.Count > 0)
                    {
                      shortAddress = (byte)((group.group.Wert << 1) | 0x81);

                      sequence.AddTwoByteCommand(shortAddress, command);
                      if (twice)
                      {
                        sequence.AddTwoByteCommand(shortAddress, command);
                      }

                      sequenceContainerPorts.AddSequence(sequence, group.port.Wert);
                    }
                  }
                }

                // Sends only if at least one sequence was queued.
                if (sequenceContainerPorts.Count > 0)
                {
                  // Send receives the same progress tracker that IsFree was checked on above.
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                }
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                        ": Command " + command.ToString() + 
                                                        ", " + this.selectType);
              }
            }
            break;

          // Single group: uses the same group byte as the group-container loop and sends on the
          // port numbered by the group's port field. If that element is not a DaliPort, the result
          // is false.
          case "selectControlGearGroup":
            ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
            if (actualControlGearGroup != null)
            {
              shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);

              sequence.AddTwoByteCommand(shortAddress, command);
              if (twice)
              {
                sequence.AddTwoByteCommand(shortAddress, command);
              }
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString());

              if (port != null)
              {
                return port.SendSequence(sequence);
              }
            }
            break;

          // Single gear: HighByteEins supplies the address byte, and the gear sends the sequence
          // itself, so no port lookup is needed here.
          case "selectControlGear":
            ControlGear actualControlGear = this.selectElement as ControlGear;
            if (actualControlGear != null)
            {
              shortAddress = actualControlGear.HighByteEins;

              sequence.AddTwoByteCommand(shortAddress, command);
              if (twice)
              {
                sequence.AddTwoByteCommand(shortAddress, command);
              }

              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", adress " + actualControlGear.shortAddress.Wert.ToString());
              
              return actualControlGear.SendSequence(sequence);
            }
            break;
        }
      }
      return (false);
    }

    /// <summary>
    /// Like SendCommand, but appends a second command after the first, each with its own repeat
    /// flag. The frames are queued as command1, optional command1, command2, optional command2 in
    /// one sequence. A group container is always addressed gear by gear here.
    /// </summary>
    public bool SendTwoCommands(byte command1, bool twice1, byte command2, bool twice2)
    {
      if (this.actualDaliUnit != null)
      {
        byte shortAddress;

        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);

        switch (this.selectType)
        {
          case "selectControlGearContainer":
            sequence.AddTwoByteCommand(0xFF, command1);
            if (twice1)
            {
              sequence.AddTwoByteCommand(0xFF, command1);
            }
            // command2 frames follow all command1 frames in the same sequence, so they are queued
            // in argument order.
            sequence.AddTwoByteCommand(0xFF, command2);
            if (twice2)
            {
              sequence.AddTwoByteCommand(0xFF, command2);
            }
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command 1: " + command1.ToString() + 
                                                    ", Command 2: " + command2.ToString() + 
                                                    ", " + this.selectType + 
                                                    ", address: broadcast");
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            return (true);

          // Unlike SendCommand, the log entry here is written only when the port exists.
          case "selectControlGearContainerPort":
            sequence.AddTwoByteCommand(0xFF, command1);
            if (twice1)
            {
              sequence.AddTwoByteCommand(0xFF, command1);
            }
            sequence.AddTwoByteCommand(0xFF, command2);
            if (twice2)
            {
              sequence.AddTwoByteCommand(0xFF, command2);
            }
            if (this.selectPort < actualDaliUnit.daliPortContainer.Count)
            {
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(this.selectPort) as DaliCommunication.DaliPort;
              if (port != null)
              {
                port.SendSequence(sequence);
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                        ": Command 1: " + command1.ToString() + 
                                                        ", Command 2: " + command2.ToString() + 
                                                        ", " + this.selectType + 
                                                        ", address: broadcast");
              }
            }
            return (true);

          case "selectControlGearGroupContainer":
            // Ends up holding the port of the last gear whose Count is above zero; the whole
            // combined sequence is queued for that one port, or port 0 if no gear qualified.
            byte portSendSequenceUsed = 0;
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);

                string str = "";

                foreach (ControlGear group in actualControlGearGroupContainer.ControlGearGroupAny)
                {
                  if (group.Count > 0)
                  {
                    portSendSequenceUsed = group.port.Wert;
                  }

                  shortAddress = group.HighByteEins;

                  // Short addresses are joined into str only for the log line, which therefore
                  // ends with ", " after the last address.
                  str += group.shortAddress.ToString() + ", ";

                  sequence.AddTwoByteCommand(shortAddress, command1);
                  if (twice1)
                  {
                    sequence.AddTwoByteCommand(shortAddress, command1);
                  }
                  sequence.AddTwoByteCommand(shortAddress, command2);
                  if (twice2)
                  {
                    sequence.AddTwoByteCommand(shortAddress, command2);
                  }
                }

                // Queued after the loop, so every gear's frames travel in one sequence on one
                // port.
                sequenceContainerPorts.AddSequence(sequence, portSendSequenceUsed);
                if (sequenceContainerPorts.Count > 0)
                {
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                }
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                        ": Command 1: " + command1.ToString() + 
                                                        ", Command 2: " + command2.ToString() + 
                                                        ", " + this.selectType + 
                                                        ", address(es): " + str);
              }
            }
            break;

          case "selectControlGearGroup":
            ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
            if (actualControlGearGroup != null)
            {
              // Group byte as in SendCommand; for example, group 7 gives (7 << 1) | 0x81 = 0x8F.
              shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);
              
              sequence.AddTwoByteCommand(shortAddress, command1);
              if (twice1)
              {
                sequence.AddTwoByteCommand(shortAddress, command1);
              }
              sequence.AddTwoByteCommand(shortAddress, command2);
              if (twice2)
              {
                sequence.AddTwoByteCommand(shortAddress, command2);
              }
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command 1: " + command1.ToString() + 
                                                      ", Command 2: " + command2.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString());

              if (port != null)
              {
                return port.SendSequence(sequence);
              }
            }
            break;

          // Gear case: addressed by HighByteEins and sent through the gear itself, returning its
          // result.
          case "selectControlGear":
            ControlGear actualControlGear = this.selectElement as ControlGear;
            if (actualControlGear != null)
            {
              shortAddress = actualControlGear.HighByteEins;

              sequence.AddTwoByteCommand(shortAddress, command1);
              if (twice1)
              {
                sequence.AddTwoByteCommand(shortAddress, command1);
              }
              sequence.AddTwoByteCommand(shortAddress, command2);
              if (twice2)
              {
                sequence.AddTwoByteCommand(shortAddress, command2);
              }
              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command 1: " + command1.ToString() + 
                                                      ", Command 2: " + command2.ToString() + 
                                                      ", " + this.selectType + 
                                                      ", adress " + actualControlGear.shortAddress.Wert.ToString());

              return actualControlGear.SendSequence(sequence);
            }
            break;
        }
      }
      return (false);
    }

    /// <summary>
    /// Sets a level on the selection. Each target gets a level frame made of an address byte and
    /// parLevel. When parDapcSequence is true, that frame is preceded by command 9 on the matching
    /// command byte. Address and command bytes differ only in the low bit: 0xFE and 0xFF for the
    /// whole unit, (g &lt;&lt; 1) | 0x80 and | 0x81 for group g. One gear uses HighByte and
    /// HighByteEins.
    /// </summary>
    public bool SendLevel(byte parLevel, bool parDapcSequence)
    {
      if (this.actualDaliUnit != null)
      {
        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);

        switch (this.selectType)
        {
          case "selectControlGearContainer":
            // Command 9 goes to 0xFF first and the level then to 0xFE, in that order within one
            // sequence.
            if (parDapcSequence)
            {
              sequence.AddTwoByteCommand(0xff, 9);
            }
            sequence.AddTwoByteCommand(0xFE, parLevel);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + parLevel.ToString() + 
                                                    ", " + this.selectType);
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            return (true);

          case "selectControlGearContainerPort":
            if (parDapcSequence)
            {
              sequence.AddTwoByteCommand(0xff, 9);
            }
            sequence.AddTwoByteCommand(0xFE, parLevel);
            // As in SendCommand, a port index out of range is skipped and true is still returned.
            if (this.selectPort < actualDaliUnit.daliPortContainer.Count)
            {
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(this.selectPort) as DaliCommunication.DaliPort;
              if (port != null)
              {
                port.SendSequence(sequence);
              }
            }
            return (true);

          case "selectControlGearGroupContainer":
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);
                foreach (ControlGearGroup group in actualControlGearGroupContainer)
                {
                  if (group.Count > 0)
                  {
                    // Worked example for group 2: address byte (2 << 1) | 0x80 = 0x84 carries the
                    // level, and command byte (2 << 1) | 0x81 = 0x85 carries command 9.
                    byte groupAddressByte = (byte)((group.group.Wert << 1) | 0x80);
                    byte groupCommandByte = (byte)((group.group.Wert << 1) | 0x81);
                    if (parDapcSequence)
                    {
                      sequence.AddTwoByteCommand(groupCommandByte, 9);
                    }
                    sequence.AddTwoByteCommand(groupAddressByte, parLevel);

                    sequenceContainerPorts.AddSequence(sequence, group.port.Wert);
                  }
                }
                if (sequenceContainerPorts.Count > 0)
                {
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                }
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                        ": Command " + parLevel.ToString() + 
                                                        ", " + this.selectType);
              }
            }
            break;

          case "selectControlGearGroup":
            ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
            if (actualControlGearGroup != null)
            {
              // Same byte pair as in the group-container loop, but sent on the group's own port
              // with the send result returned.
              byte groupAddressByte = (byte)((actualControlGearGroup.group.Wert << 1) | 0x80);
              byte groupCommandByte = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);
              if (parDapcSequence)
              {
                sequence.AddTwoByteCommand(groupCommandByte, 9);
              }
              sequence.AddTwoByteCommand(groupAddressByte, parLevel);
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + parLevel.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString());

              if (port != null)
              {
                return port.SendSequence(sequence);
              }
            }
            break;

          case "selectControlGear":
            ControlGear actualControlGear = this.selectElement as ControlGear;
            if (actualControlGear != null)
            {
              // HighByte is used for the level frame and HighByteEins for command 9.
              byte addressByte = actualControlGear.HighByte;
              byte commandByte = actualControlGear.HighByteEins;
              if (parDapcSequence)
              {
                sequence.AddTwoByteCommand(commandByte, 9);
              }
              sequence.AddTwoByteCommand(addressByte, parLevel);
              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + parLevel.ToString() + 
                                                      ", " + this.selectType +
                                                      ", adress " + actualControlGear.shortAddress.Wert.ToString());
              return actualControlGear.SendSequence(sequence);
            }
            break;
        }
      }
      return (false);
    }

    /// <summary>
    /// Shortcut for a single, non-repeated command through the two-parameter overload.
    /// </summary>
    public bool SendCommand(byte command)
    {
      return (this.SendCommand(command, false));
    }

    /// <summary>
    /// Two-parameter SendCommand. It routes like the three-parameter overload, except that
    /// group-container selections are always addressed per group, never per gear.
    /// </summary>
    public bool SendCommand(byte command, bool twice)
    {
      if (this.actualDaliUnit != null)
      {
        byte shortAddress;

        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);

        switch (this.selectType)
        {
          case "selectControlGearContainer":
            sequence.AddTwoByteCommand(0xFF, command);
            if (twice)
            {
              sequence.AddTwoByteCommand(0xFF, command);
            }
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType);
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            return (true);

          case "selectControlGearContainerPort":
            sequence.AddTwoByteCommand(0xFF, command);
            if (twice)
            {
              sequence.AddTwoByteCommand(0xFF, command);
            }
            if (this.selectPort < actualDaliUnit.daliPortContainer.Count)
            {
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(this.selectPort) as DaliCommunication.DaliPort;
              if (port != null)
              {
                port.SendSequence(sequence);
              }
            }
            return (true);

          case "selectControlGearGroupContainer":
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);

                // Every non-empty group adds its frames. For example, with twice set and groups 1
                // and 4, frames to (1 << 1) | 0x81 = 0x83 and to (4 << 1) | 0x81 = 0x89 are each
                // added twice.
                foreach (ControlGearGroup group in actualControlGearGroupContainer)
                {
                  if (group.Count > 0)
                  {
                    shortAddress = (byte)((group.group.Wert << 1) | 0x81);

                    sequence.AddTwoByteCommand(shortAddress, command);
                    if (twice)
                    {
                      sequence.AddTwoByteCommand(shortAddress, command);
                    }

                    sequenceContainerPorts.AddSequence(sequence, group.port.Wert);
                  }
                }

                if (sequenceContainerPorts.Count > 0)
                {
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                }
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                        ": Command " + command.ToString() + 
                                                        ", " + this.selectType);
              }
            }
            break;

          case "selectControlGearGroup":
            ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
            if (actualControlGearGroup != null)
            {
              // Group byte for one group, sent on the port numbered by the group's port field.
              shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);
              sequence.AddTwoByteCommand(shortAddress, command);
              if (twice)
              {
                sequence.AddTwoByteCommand(shortAddress, command);
              }
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString());

              if (port != null)
              {
                return port.SendSequence(sequence);
              }
            }
            break;

          case "selectControlGear":
            ControlGear actualControlGear = this.selectElement as ControlGear;
            if (actualControlGear != null)
            {
              // HighByteEins is the address byte for gear-level commands, as in the other send
              // methods.
              shortAddress = actualControlGear.HighByteEins;

              sequence.AddTwoByteCommand(shortAddress, command);
              if (twice)
              {
                sequence.AddTwoByteCommand(shortAddress, command);
              }
              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", adress " + actualControlGear.shortAddress.Wert.ToString());
              return actualControlGear.SendSequence(sequence);
            }
            break;
        }
      }
      return (false);
    }

    /// <summary>
    /// Sends a command that takes a value. A frame 0xA3 carrying wert is placed first, then the
    /// command is sent twice to the target. Whole-unit, group-container, group and single-gear
    /// selections are handled; a port selection, or a missing unit, returns false.
    /// </summary>
    public bool SendSetParameter(byte command, byte wert)
    {
      byte shortAddress;

      switch (this.selectType)
      {
        case "selectControlGearContainer":
          if (this.actualDaliUnit != null)
          {
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            // The value travels in its own 0xA3 frame ahead of the command frames; the command
            // frames carry only the command byte.
            sequence.AddTwoByteCommand(0xA3, wert);
            sequence.AddTwoByteCommand(0xFF, command);
            // The command frame is always repeated here, with no flag to turn the repeat off.
            sequence.AddTwoByteCommand(0xFF, command);
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType +
                                                    ", value " + wert.ToString());
            return (true);
          }
          break;

        case "selectControlGearGroupContainer":
          if (this.actualDaliUnit != null)
          {
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);
                // A fresh sequence is built for each group, so each port's queue holds only that
                // group's value and command frames.
                foreach (ControlGearGroup group in actualControlGearGroupContainer)
                {
                  if (group.Count > 0)
                  {
                    shortAddress = (byte)((group.group.Wert << 1) | 0x81);

                    DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
                    sequence.AddTwoByteCommand(0xA3, wert);
                    sequence.AddTwoByteCommand(shortAddress, command);
                    sequence.AddTwoByteCommand(shortAddress, command);
                    sequenceContainerPorts.AddSequence(sequence, group.port.Wert);
                  }
                }
                // The log line is written only if at least one group was queued.
                if (sequenceContainerPorts.Count > 0)
                {
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                  Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                          ": Command " + command.ToString() + 
                                                          ", " + this.selectType +
                                                          ", value " + wert.ToString());
                }
              }
            }
          }
          break;

        case "selectControlGearGroup":
          ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
          if ((actualControlGearGroup != null) && (this.actualDaliUnit != null))
          {
            // Same group byte as in the other methods, placed after the 0xA3 value frame.
            shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xA3, wert);
            sequence.AddTwoByteCommand(shortAddress, command);
            sequence.AddTwoByteCommand(shortAddress, command);
            DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

            // Logs and sends only when the group's port exists; otherwise the method falls through
            // to false.
            if (port != null)
            {
              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString() + 
                                                      ", value " + wert.ToString());

              return port.SendSequence(sequence);
            }
          }
          break;

        case "selectControlGear":
          ControlGear actualControlGear = this.selectElement as ControlGear;
          if ((actualControlGear != null) && (this.actualDaliUnit != null))
          {
            // The gear sends its own sequence, so its result is returned directly.
            shortAddress = actualControlGear.HighByteEins;
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xA3, wert);
            sequence.AddTwoByteCommand(shortAddress, command);
            sequence.AddTwoByteCommand(shortAddress, command);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType +
                                                    ", adress " + actualControlGear.shortAddress.Wert.ToString() +
                                                    ", value " + wert.ToString());
            return actualControlGear.SendSequence(sequence);
          }
          break;
      }
      return (false);
    }

    /// <summary>
    /// Sends a command tied to a device type. A 0xC1 frame carrying deviceType goes first, then the
    /// command twice to the target, and, when terminate is set, a closing 0xA1 0x00 frame. Routing
    /// and return values follow SendSetParameter.
    /// </summary>
    public bool SendSetExtendedCommand(byte command, byte deviceType, bool terminate)
    {
      byte shortAddress;

      switch (this.selectType)
      {
        case "selectControlGearContainer":
          if (this.actualDaliUnit != null)
          {
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xC1, deviceType);
            sequence.AddTwoByteCommand(0xFF, command);
            sequence.AddTwoByteCommand(0xFF, command);
            // terminate appends 0xA1 0x00 after the repeated command, in every branch of this
            // method.
            if (terminate)
            {
              sequence.AddTwoByteCommand(0xA1, 0x00);
            }
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType + 
                                                    ", device-type " + deviceType.ToString() + 
                                                    ", terminate " + terminate.ToString());
            return (true);
          }
          break;

        case "selectControlGearGroupContainer":
          if (this.actualDaliUnit != null)
          {
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);
                // Each non-empty group gets its own sequence of three frames, or four with
                // terminate, queued for that group's port.
                foreach (ControlGearGroup group in actualControlGearGroupContainer)
                {
                  if (group.Count > 0)
                  {
                    shortAddress = (byte)((group.group.Wert << 1) | 0x81);

                    DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
                    sequence.AddTwoByteCommand(0xC1, deviceType);
                    sequence.AddTwoByteCommand(shortAddress, command);
                    sequence.AddTwoByteCommand(shortAddress, command);
                    if (terminate)
                    {
                      sequence.AddTwoByteCommand(0xA1, 0x00);
                    }
                    sequenceContainerPorts.AddSequence(sequence, group.port.Wert);
                  }
                }
                if (sequenceContainerPorts.Count > 0)
                {
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                  Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                          ": Command " + command.ToString() + 
                                                          ", " + this.selectType +
                                                          ", device-type " + deviceType.ToString() + 
                                                          ", terminate " + terminate.ToString());
                }
              }
            }
          }
          break;

        case "selectControlGearGroup":
          ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
          if ((actualControlGearGroup != null) && (this.actualDaliUnit != null))
          {
            // Group byte as elsewhere; the 0xC1 frame precedes it within the same sequence.
            shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xC1, deviceType);
            sequence.AddTwoByteCommand(shortAddress, command);
            sequence.AddTwoByteCommand(shortAddress, command);
            if (terminate)
            {
              sequence.AddTwoByteCommand(0xA1, 0x00);
            }
            DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

            if (port != null)
            {
              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString() + 
                                                      ", device-type " + deviceType.ToString() + 
                                                      ", terminate " + terminate.ToString());

              return port.SendSequence(sequence);
            }
          }
          break;

        case "selectControlGear":
          ControlGear actualControlGear = this.selectElement as ControlGear;
          if ((actualControlGear != null) && (this.actualDaliUnit != null))
          {
            // Gear branch: the same frame order, sent through the gear.
            shortAddress = actualControlGear.HighByteEins;
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xC1, deviceType);
            sequence.AddTwoByteCommand(shortAddress, command);
            sequence.AddTwoByteCommand(shortAddress, command);
            if (terminate)
            {
              sequence.AddTwoByteCommand(0xA1, 0x00);
            }
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType +
                                                    ", adress " + actualControlGear.shortAddress.Wert.ToString() +
                                                    ", device-type " + deviceType.ToString() + 
                                                    ", terminate " + terminate.ToString());
            return actualControlGear.SendSequence(sequence);
          }
          break;
      }
      return (false);
    }

    /// <summary>
    /// Combines both prefixes: 0xA3 with wert, then 0xC1 with deviceType, then the command twice,
    /// so the device-type frame directly precedes the command frames. Routing and return values
    /// match the two-parameter SendSetParameter.
    /// </summary>
    public bool SendSetParameter(byte command, byte deviceType, byte wert)
    {
      byte shortAddress;

      switch (this.selectType)
      {
        case "selectControlGearContainer":
          if (this.actualDaliUnit != null)
          {
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xA3, wert);
            sequence.AddTwoByteCommand(0xC1, deviceType);
            sequence.AddTwoByteCommand(0xFF, command);
            sequence.AddTwoByteCommand(0xFF, command);
            this.actualDaliUnit.daliPortContainer.SendDaliSequence(sequence);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType +
                                                    ", device-type " + deviceType.ToString() + 
                                                    ", value " + wert.ToString());
            return (true);
          }
          break;

        case "selectControlGearGroupContainer":
          if (this.actualDaliUnit != null)
          {
            if (this.actualDaliUnit.controlGearContainer.Progress.IsFree())
            {
              ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
              if (actualControlGearGroupContainer != null)
              {
                DaliCommunication.DaliSequenceContainerPorts sequenceContainerPorts = new DaliCommunication.DaliSequenceContainerPorts((byte)actualDaliUnit.daliPortContainer.Count);
                // Per-group sequence of four frames, queued for that group's port.
                foreach (ControlGearGroup group in actualControlGearGroupContainer)
                {
                  if (group.Count > 0)
                  {
                    shortAddress = (byte)((group.group.Wert << 1) | 0x81);

                    DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
                    sequence.AddTwoByteCommand(0xA3, wert);
                    sequence.AddTwoByteCommand(0xC1, deviceType);
                    sequence.AddTwoByteCommand(shortAddress, command);
                    sequence.AddTwoByteCommand(shortAddress, command);
                    sequenceContainerPorts.AddSequence(sequence, group.port.Wert);
                  }
                }
                if (sequenceContainerPorts.Count > 0)
                {
                  sequenceContainerPorts.Send(actualDaliUnit.daliPortContainer, this.actualDaliUnit.controlGearContainer.Progress, 0, null);
                  Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                          ": Command " + command.ToString() + 
                                                          ", " + this.selectType +
                                                          ", device-type " + deviceType.ToString() + 
                                                          ", value " + wert.ToString());
                }
              }
            }
          }
          break;

        case "selectControlGearGroup":
          ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
          if ((actualControlGearGroup != null) && (this.actualDaliUnit != null))
          {
            // Group byte as elsewhere, placed after both prefix frames.
            shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xA3, wert);
            sequence.AddTwoByteCommand(0xC1, deviceType);
            sequence.AddTwoByteCommand(shortAddress, command);
            sequence.AddTwoByteCommand(shortAddress, command);
            DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

            if (port != null)
            {
              Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                      ": Command " + command.ToString() + 
                                                      ", " + this.selectType +
                                                      ", group " + actualControlGearGroup.group.Wert.ToString() + 
                                                      ", device-type " + deviceType.ToString() + 
                                                      ", value " + wert.ToString());

              return port.SendSequence(sequence);
            }
          }
          break;

        case "selectControlGear":
          ControlGear actualControlGear = this.selectElement as ControlGear;
          if ((actualControlGear != null) && (this.actualDaliUnit != null))
          {
            // Gear branch: the same four frames, sent through the gear itself.
            shortAddress = actualControlGear.HighByteEins;
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);
            sequence.AddTwoByteCommand(0xA3, wert);
            sequence.AddTwoByteCommand(0xC1, deviceType);
            sequence.AddTwoByteCommand(shortAddress, command);
            sequence.AddTwoByteCommand(shortAddress, command);
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, this.actualDaliUnit.Name + " " + this.actualDaliUnit.DaliUnitSerialNumber.Text + " " + this.actualDaliUnit.titel.Text + 
                                                    ": Command " + command.ToString() + 
                                                    ", " + this.selectType +
                                                    ", adress " + actualControlGear.shortAddress.Wert.ToString() +
                                                    ", device-type " + deviceType.ToString() + 
                                                    ", value " + wert.ToString());
            return actualControlGear.SendSequence(sequence);
          }
          break;
      }
      return (false);
    }

    /// <summary>
    /// Forwards a prepared DALI+ transaction after setting its address byte for the selection: 0xFE
    /// for a whole unit or one port, the group command byte for a group, and HighByteEins for a
    /// gear. Group-container and configuration selections are not handled and return false.
    /// </summary>
    public bool SendDaliPlusTransaction(DaliCommunication.DaliPlusTransaction parDaliPlusTransaction)
    {
      if (this.actualDaliUnit != null)
      {
        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High);

        byte shortAddress;

        switch (this.selectType)
        {
          case "selectControlGearContainer":
            // The whole-unit case hands the same transaction object to each port in turn and
            // returns true without checking results. Elements that are not DaliPort are skipped.
            parDaliPlusTransaction.ReplaceAddressByte(0xFE);
            for(int i = 0; i < actualDaliUnit.daliPortContainer.Count; i++)
            {
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(i) as DaliCommunication.DaliPort;
              if (port != null)
              {
                port.SendDaliPlusTransaction(parDaliPlusTransaction);
              }
            }
            return true;

          case "selectControlGearContainerPort":
            parDaliPlusTransaction.ReplaceAddressByte(0xFE);
            // A port index outside the container is skipped, and true is still returned.
            if (this.selectPort < actualDaliUnit.daliPortContainer.Count)
            {
              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(this.selectPort) as DaliCommunication.DaliPort;
              if (port != null)
              {
                port.SendDaliPlusTransaction(parDaliPlusTransaction);
              }
            }
            return (true);

          case "selectControlGearGroup":
            ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
            if (actualControlGearGroup != null)
            {
              // For example, group 6 gives (6 << 1) | 0x81 = 0x8D as the address byte.
              shortAddress = (byte)((actualControlGearGroup.group.Wert << 1) | 0x81);

              parDaliPlusTransaction.ReplaceAddressByte(shortAddress);

              DaliCommunication.DaliPort port = actualDaliUnit.daliPortContainer.GetElement(actualControlGearGroup.port.Wert) as DaliCommunication.DaliPort;

              if (port != null)
              {
                return port.SendDaliPlusTransaction(parDaliPlusTransaction);
              }
            }
            break;

          case "selectControlGear":
            ControlGear actualControlGear = this.selectElement as ControlGear;
            if (actualControlGear != null)
            {
              shortAddress = actualControlGear.HighByteEins;
              parDaliPlusTransaction.ReplaceAddressByte(shortAddress);
              // The gear's own DaliPort sends the transaction, so the unit's port container is not
              // consulted here.
              return actualControlGear.DaliPort.SendDaliPlusTransaction(parDaliPlusTransaction);
            }
            break;
        }
      }
      return (false);
    }

    /// <summary>
    /// Returns one representative gear: element 0 of a container, element 0 of ControlGearGroupAny
    /// for a group container, element 0 of a group, or the gear itself. Port and configuration
    /// selections, and failed casts, give null.
    /// </summary>
    public ControlGear GetFirstDevice()
    {
      switch (this.selectType)
      {
        case "selectControlGearContainer":
          ControlGearContainer controlGearContainer = this.selectElement as ControlGearContainer;
          if (controlGearContainer != null)
          {
            return controlGearContainer.GetElement(0) as ControlGear;
          }
          break;

        case "selectControlGearGroupContainer":
          ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
          if (actualControlGearGroupContainer != null)
          {
            return actualControlGearGroupContainer.ControlGearGroupAny.GetElement(0) as ControlGear;
          }
          break;

        case "selectControlGearGroup":
          ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
          if (actualControlGearGroup != null)
          {
            return actualControlGearGroup.GetElement(0) as ControlGear;
          }
          break;

        case "selectControlGear":
          return this.selectElement as ControlGear;
      }
      return (null);
    }

    /// <summary>
    /// Collects the gears of the selection into a new container. Port, configuration and cleared
    /// selections yield an empty container.
    /// </summary>
    public Common.ElementContainer GetAllDevices()
    {
      Common.ElementContainer elementContainer = new Common.ElementContainer();

      switch (this.selectType)
      {
        case "selectControlGearContainer":
          ControlGearContainer controlGearContainer = this.selectElement as ControlGearContainer;
          if (controlGearContainer != null)
          {
            for (int i = 0; i < controlGearContainer.Count; i++)
            {
              elementContainer.Add(controlGearContainer.GetElement(i) as ControlGear);
            }
          }

          break;

        case "selectControlGearGroupContainer":
          ControlGearGroupContainer actualControlGearGroupContainer = this.selectElement as ControlGearGroupContainer;
          if (actualControlGearGroupContainer != null)
          {
            // Gears are taken from ControlGearGroupAny, the same element the scan and gear-by-gear
            // send paths use for group containers.
            foreach (ControlGear controlGear in actualControlGearGroupContainer.ControlGearGroupAny)
            {
              elementContainer.Add(controlGear);
            }
          }
          break;

        case "selectControlGearGroup":
          ControlGearGroup actualControlGearGroup = this.selectElement as ControlGearGroup;
          if (actualControlGearGroup != null)
          {
            for (int i = 0; i < actualControlGearGroup.Count; i++)
            {
              elementContainer.Add(actualControlGearGroup.GetElement(i) as ControlGear);
            }
          }
          break;

        case "selectControlGear":
          // A single gear is added as stored, without the ControlGear cast used in the other
          // branches.
          elementContainer.Add(this.selectElement);
          break;
      }

      return elementContainer;
    }

    /// <summary>
    /// Reads the colour features of one gear from its device-type 8 element. Worked example:
    /// feature 0x62 has bit 0x02 set, so TW is flagged, and (0x62 &amp; 0xE0) &gt;&gt; 5 = 3, so
    /// RGB is flagged. Flags are only ever set, never cleared, so callers can OR several gears
    /// together; the return value is always false.
    /// </summary>
    private bool CheckAddColorType(ControlGear parControlGear,
                                  ref bool parFlagTw, ref bool parFlagRgb, ref bool parFlagRgbw)
    {
      if (parControlGear != null)
      {
        ControlGear209 controlGear209 = parControlGear.GetDeviceTypeElement(8) as ControlGear209;
        // The feature is read only when the device-type element exists, reports p209_Detected, and
        // holds a valid feature value.
        if ((controlGear209 != null) && controlGear209.p209_Detected.Wert && controlGear209.p209_ColourTypeFeature.Valid)
        {
          if ((controlGear209.p209_ColourTypeFeature.Wert & 0x2) != 0)
          {
            parFlagTw = true;
          }
          // Bits 5 to 7 of the feature form the colour type field, with values from 0 to 7.
          byte colourType = (byte)((controlGear209.p209_ColourTypeFeature.Wert & 0xE0) >> 5);
          if (colourType == 3)
          {
            parFlagRgb = true;
          }
          // Field values 4 to 7 all count as RGBW; values 0 to 2 add neither RGB nor RGBW.
          if (colourType > 3)
          {
            parFlagRgbw = true;
          }
        }
      }
      return(false);
    }


  }
}
