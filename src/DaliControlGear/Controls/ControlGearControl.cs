/*
 * Displays one DALI control gear in a tabbed WinForms user control and keeps it bound to that
 * gear. Assigning the ControlGear property drops the previous change-message subscription,
 * subscribes to the new gear, finds its memory bank element, and passes the owning unit's option
 * data to optionControlHelper. It then refreshes the display through UpdateElement and hands the
 * same gear to the title control. Change messages arrive through ChangeMessageEventHandler, which
 * walks the message chain: a removed ControlGear element clears the binding and hides the control,
 * and a changed value refreshes the named property. Option changes call back into
 * UpdateOptionStartWithOne, which renumbers the scene and group labels to start from 0 or 1.
 */
namespace DaliControlGear.Controls {
  using System;
  using System.Windows.Forms;
  using System.Data;
  using System.ComponentModel;    // IContainer
  using System.Threading;
  
  using DaliCommunication;
  using Common;
  using Common.Controls;
  
  /// <summary>
  /// Controls
  /// </summary>
  // ===============================================================================================
  public partial class ControlGearControl : System.Windows.Forms.UserControl {
    /// <summary>
    /// Holds the tab pages; the constructor removes tabPage1 from it, so only the remaining pages
    /// are shown.
    /// </summary>
    private System.Windows.Forms.TabControl         tab;
    private System.Windows.Forms.TabPage            tab_Parameter;
    private System.Windows.Forms.TabPage            tab_Group;
    private System.Windows.Forms.TabPage            tab_Level;
    private System.Windows.Forms.TabPage            tab_Status;
    
    private System.Windows.Forms.Panel              panel_Parameter;
    private System.Windows.Forms.Panel              panel_Group;
    private System.Windows.Forms.Panel              panel_Status;
 
    private System.Windows.Forms.GroupBox           groupBox_Group;
    
    private System.Windows.Forms.RadioButton        radio_Dali;
    private System.Windows.Forms.RadioButton        radio_Prozent;
 
    // Level=================================================================================================
    private System.Windows.Forms.TrackBar           trackDimmen;
    /// <summary>
    /// Sixteen scene value fields, numbered 0 to 15 to match the scene buttons, scene labels and
    /// query/send buttons of the same index.
    /// </summary>
    private ByteControl                             byteControl_Scene_15;
    private ByteControl                             byteControl_Scene_14;
    private ByteControl                             byteControl_Scene_13;
    private ByteControl                             byteControl_Scene_12;
    private ByteControl                             byteControl_Scene_11;
    private ByteControl                             byteControl_Scene_10;
    private ByteControl                             byteControl_Scene_9;
    private ByteControl                             byteControl_Scene_8;
    private ByteControl                             byteControl_Scene_7;
    private ByteControl                             byteControl_Scene_6;
    private ByteControl                             byteControl_Scene_5;
    private ByteControl                             byteControl_Scene_4;
    private ByteControl                             byteControl_Scene_3;
    private ByteControl                             byteControl_Scene_2;
    private ByteControl                             byteControl_Scene_1;
    private ByteControl                             byteControl_Scene_0;
    /// <summary>
    /// Level limits and the power-on and system-failure levels, each paired with a btn_QueryLevel…
    /// and btn_SendLevel… button of the same suffix.
    /// </summary>
    private ByteControl                             byteControl_LevelMax;
    private ByteControl                             byteControl_LevelMin;
    private ByteControl                             byteControl_LevelSysFailure;
    private ByteControl                             byteControl_LevelPowerOn;
    private ByteControl                             byteControl_Level;

    // Parameter=============================================================================================
    private ByteControl                             byteControl_RandomAddressHigh;
    private ByteControl                             byteControl_RandomAddressMid;
    private ByteControl                             byteControl_RandomAddressLow;
    private ByteControl                             byteControl_FadeTime;
    private ByteControl                             byteControl_FadeRate;
    private System.Windows.Forms.Label              label2;

    // Status===============================================================================================
    private ByteControl                             byteControl_DeviceTyp;
    private ByteControl                             byteControl_Version;
    private ByteControl                             byteControl_LevelPhysMin;
    private ByteControl                             byteControl_Status;
    private System.Windows.Forms.Label              label53;
    private System.Windows.Forms.Label              label52;
    private System.Windows.Forms.Label              label51;
    
    /// <summary>
    /// Yes/no indicators for the status query results, each paired with a query button of the same
    /// suffix.
    /// </summary>
    private JaNeinControl                           jaNein_Qti;
    private System.Windows.Forms.Button             button_QueryQti;
    private JaNeinControl                           jaNein_StatusControlGear;
    private JaNeinControl                           jaNein_QueryPowerFailure;
    private JaNeinControl                           jaNein_QueryMissingShortAddress;
    private JaNeinControl                           jaNein_QueryResetState;
    private JaNeinControl                           jaNein_QueryLimitError;
    private JaNeinControl                           jaNein_QueryLampPowerOn;
    private JaNeinControl                           jaNein_QueryLampFailure;

    // Group=================================================================================================
    private ByteControl                             byteControl_Address;
    private System.Windows.Forms.Label              label64;

    /// <summary>
    /// Group number labels; their text is set by UpdateOptionStartWithOne, so designer text is
    /// overwritten on every option change.
    /// </summary>
    private System.Windows.Forms.Label label_Group_0;
    private System.Windows.Forms.Label label_Group_1;
    private System.Windows.Forms.Label label_Group_2;
    private System.Windows.Forms.Label label_Group_3;
    private System.Windows.Forms.Label label_Group_4;
    private System.Windows.Forms.Label label_Group_5;
    private System.Windows.Forms.Label label_Group_6;
    private System.Windows.Forms.Label label_Group_7;
    private ControlGearTitelControl controlGearTitelControl;
    /// <summary>
    /// Group membership check boxes for groups 0 to 15, paired by index with label_Group_0 to
    /// label_Group_15.
    /// </summary>
    private CheckBoxField check_Group1;
    private CheckBoxField check_Group0;
    
    private CheckBoxField check_Group3;
    private CheckBoxField check_Group2;
    private System.Windows.Forms.Label label_Group_8;
    private CheckBoxField check_Group5;
    private CheckBoxField check_Group4;
    private System.Windows.Forms.Label label_Group_9;
    private CheckBoxField check_Group7;
    private CheckBoxField check_Group6;
    private System.Windows.Forms.Label label_Group_10;
    private System.Windows.Forms.Label label_Group_11;
    private CheckBoxField check_Group9;
    private CheckBoxField check_Group8;
    private System.Windows.Forms.Label label_Group_12;
    private CheckBoxField check_Group11;
    private CheckBoxField check_Group10;
    private System.Windows.Forms.Label label_Group_13;
    private System.Windows.Forms.Label label_Group_14;
    private CheckBoxField check_Group13;
    private CheckBoxField check_Group12;
    private System.Windows.Forms.Label label_Group_15;
    private CheckBoxField check_Group15;
    private CheckBoxField check_Group14;

    // Memory=============================================================================================
    private MemoryBank_ControlGear                   memoryBank_0;
    
    /// <summary>
    /// Created on the first non-null ControlGear assignment and reused after that; it is
    /// disconnected before every rebinding so messages from the previous gear no longer reach this
    /// control.
    /// </summary>
    public  Common.MessageListenerHelper              messageListenerHelper;       

    /// <summary>
    /// A System.Threading.Timer runs its callbacks on a thread-pool thread, not the UI thread, so
    /// any control access from its callback needs Invoke, as SetVisible does.
    /// </summary>
    public System.Threading.Timer                   dimTimer;
 

    // ****************       DALI        ***********************************************************
    public  OptionControlHelper                           optionControlHelper;

    // ****************       DALI        ***********************************************************

    private TypeDimDirection           dimDirection;
    /// <summary>
    /// Paired with dimDirection as the state for dimming.
    /// </summary>
    private bool                       dimMode;
    private System.Windows.Forms.Button btn_AllOff;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    /// <summary>
    /// Level entered as a percentage, as opposed to byteControl_LevelDali, which takes the raw DALI
    /// value; radio_Dali and radio_Prozent select between the two, and the constructor checks
    /// radio_Dali.
    /// </summary>
    private DecDoubleControl decDouble_LevelProzent;
    private System.Windows.Forms.Button btn_LevelPercent;
    private System.Windows.Forms.Button btn_Scene_15;
    private System.Windows.Forms.Button btn_Scene_14;
    private System.Windows.Forms.Button btn_Scene_13;
    private System.Windows.Forms.Button btn_Scene_12;
    private System.Windows.Forms.Button btn_Scene_11;
    private System.Windows.Forms.Button btn_Scene_10;
    private System.Windows.Forms.Button btn_Scene_9;
    private System.Windows.Forms.Button btn_Scene_8;
    private System.Windows.Forms.Button btn_Scene_7;
    private System.Windows.Forms.Button btn_Scene_6;
    private System.Windows.Forms.Button btn_Scene_5;
    private System.Windows.Forms.Button btn_Scene_4;
    private System.Windows.Forms.Button btn_Scene_3;
    private System.Windows.Forms.Button btn_Scene_2;
    private System.Windows.Forms.Button btn_Scene_1;
    private System.Windows.Forms.Button btn_Scene_0;
    private ByteControl byteControl_LevelDali;
    
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label34;
    
    /// <summary>
    /// Scene labels; like the group labels, their text is rebuilt by UpdateOptionStartWithOne from
    /// the resource prefix and a counter.
    /// </summary>
    private System.Windows.Forms.Label label_Scene_7;
    private System.Windows.Forms.Label label_Scene_6;
    private System.Windows.Forms.Label label_Scene_5;
    private System.Windows.Forms.Label label_Scene_4;
    private System.Windows.Forms.Label label_Scene_3;
    private System.Windows.Forms.Label label_Scene_2;
    private System.Windows.Forms.Label label_Scene_1;
    private System.Windows.Forms.Label label_Scene_0;
    private System.Windows.Forms.Label label_Scene_14;
    private System.Windows.Forms.Label label_Scene_13;
    private System.Windows.Forms.Label label_Scene_12;
    private System.Windows.Forms.Label label_Scene_11;
    private System.Windows.Forms.Label label_Scene_10;
    private System.Windows.Forms.Label label_Scene_9;
    private System.Windows.Forms.Label label_Scene_8;
    private System.Windows.Forms.Label label_Scene_15;

    private System.Windows.Forms.Button btn_Max;
    private System.Windows.Forms.Button btn_Min;
    private System.Windows.Forms.Button btn_Off;
    private System.Windows.Forms.Button btn_QueryLevel;
    private System.Windows.Forms.Button btn_QueryLevelSysFailure;
    private System.Windows.Forms.Button btn_QueryLevelPowerOn;
    private System.Windows.Forms.Button btn_QueryDeviceTyp;
    private System.Windows.Forms.Button btn_QueryVersion;
    private System.Windows.Forms.Button btn_QueryLevelPhysMin;
    private System.Windows.Forms.Button btn_QueryRandomAddressHigh;
    private System.Windows.Forms.Button btn_QueryRandomAddressMid; 
    private System.Windows.Forms.Button btn_QueryRandomAddressLow;    
    private System.Windows.Forms.Button btn_QueryFadeRate;
    private System.Windows.Forms.Button btn_QueryFadeTime;
    private System.Windows.Forms.Button btn_QueryLevelMax;
    private System.Windows.Forms.Button btn_QueryLevelMin;
    /// <summary>
    /// Per-scene query buttons; the constructor registers each with optionControlHelper as a
    /// command control.
    /// </summary>
    private System.Windows.Forms.Button btn_QueryScene15; 
    private System.Windows.Forms.Button btn_QueryScene14;
    private System.Windows.Forms.Button btn_QueryScene13; 
    private System.Windows.Forms.Button btn_QueryScene12;
    private System.Windows.Forms.Button btn_QueryScene11; 
    private System.Windows.Forms.Button btn_QueryScene10;
    private System.Windows.Forms.Button btn_QueryScene9; 
    private System.Windows.Forms.Button btn_QueryScene8;
    private System.Windows.Forms.Button btn_QueryScene7;  
    private System.Windows.Forms.Button btn_QueryScene6;
    private System.Windows.Forms.Button btn_QueryScene5;  
    private System.Windows.Forms.Button btn_QueryScene4;
    private System.Windows.Forms.Button btn_QueryScene3;  
    private System.Windows.Forms.Button btn_QueryScene2;
    private System.Windows.Forms.Button btn_QueryScene1;  
    private System.Windows.Forms.Button btn_QueryScene0;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.Button btn_QueryStatusQueryControlGear;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.Button btn_QueryPowerFailure;
    private System.Windows.Forms.Label label63;
    private System.Windows.Forms.Button btn_QueryMissingShortAddress;
    private System.Windows.Forms.Label label62;
    private System.Windows.Forms.Button btn_QueryResetState;
    private System.Windows.Forms.Label label61;
    private System.Windows.Forms.Button btn_QueryLimitError;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.Button btn_QueryLampPowerOn;
    private System.Windows.Forms.Label label59;
    private System.Windows.Forms.Button btn_QueryLampFailure;
    private System.Windows.Forms.Label label58;
    private System.Windows.Forms.Label label57;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label67;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.Label label65;
    private System.Windows.Forms.Label label_Cin;
    private System.Windows.Forms.Button button_QueryCin;
    private System.Windows.Forms.Label label_CinDate;
    private System.Windows.Forms.Label label_CinTyp;
    private System.Windows.Forms.Label label_CinLocation;
    private System.Windows.Forms.Label label_CinHw;
    private System.Windows.Forms.Button btn_QueryGroups;
    private System.Windows.Forms.Button btn_QueryLampOperatingTime;
    private System.Windows.Forms.Label label_LampOperatingTime;
    private System.Windows.Forms.Button btn_ChangeAddress;
    private Common.Controls.LabelControl label_Titel;
    private Common.Controls.LabelControl label_Port;
    private System.Windows.Forms.Button btn_QueryScenes;
    private System.Windows.Forms.Button btn_RecallMaxLevel;
    private System.Windows.Forms.Button btn_RecallMinLevel;
    private System.Windows.Forms.Button btn_QueryLevelParameter;
    
    
    private System.Windows.Forms.Button btn_DimDown;
    private System.Windows.Forms.Button btn_DimUp;
    private System.Windows.Forms.Button btn_LevelOff;
    private Common.Controls.LabelControl label_FirmwareVersion;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Label label36;
    private Common.Controls.LabelControl label_SerialNumber;
    
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Label label35;
    private Common.Controls.LabelControl label_Gtin;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Button btn_QueryRandomAddress;
    
    private System.Windows.Forms.Button btn_Test;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btn_UpdateTitel;
    private System.Windows.Forms.Label label5;
    private Common.Controls.TextBoxControl textBox_Titel;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.Button btn_Test_Abbruch;
    private System.Windows.Forms.Button btn_SendLevel;
    /// <summary>
    /// Per-scene send buttons; the constructor registers these as configuration command controls,
    /// separately from the query buttons.
    /// </summary>
    private System.Windows.Forms.Button btn_SendScene15;
    private System.Windows.Forms.Button btn_SendScene14;
    private System.Windows.Forms.Button btn_SendScene13;
    private System.Windows.Forms.Button btn_SendScene12;
    private System.Windows.Forms.Button btn_SendScene11;
    private System.Windows.Forms.Button btn_SendScene10;
    private System.Windows.Forms.Button btn_SendScene9;
    private System.Windows.Forms.Button btn_SendScene8;
    private System.Windows.Forms.Button btn_SendScene7;
    private System.Windows.Forms.Button btn_SendScene6;
    private System.Windows.Forms.Button btn_SendScene5;
    private System.Windows.Forms.Button btn_SendScene4;
    private System.Windows.Forms.Button btn_SendScene3;
    private System.Windows.Forms.Button btn_SendScene2;
    private System.Windows.Forms.Button btn_SendScene1;
    private System.Windows.Forms.Button btn_SendScene0;
    private System.Windows.Forms.Button btn_SendFadeRate;
    private System.Windows.Forms.Button btn_SendFadeTime;
    private System.Windows.Forms.Button btn_SendLevelMax;
    private System.Windows.Forms.Button btn_SendLevelMin;
    private System.Windows.Forms.Button btn_SendLevelSysFailure;
    private System.Windows.Forms.Button btn_SendLevelPowerOn;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btn_Reset;
    private System.Windows.Forms.Label label9;

    private Common.Controls.LabelControl label_SerialNumberSyrovio;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.Label label8;

    private System.Windows.Forms.Label label10;
    private Common.Controls.ByteControl byteControl_LastLevelRecall;
    private Common.Controls.LabelControl labelControl_LastArcPowerChangeCommand;
    private System.Windows.Forms.Button btn_SetSzenenControlDevice;
    private CheckBoxField checkBoxField_DeviceType207;
    private CheckBoxField checkBoxField_DeviceType209;
    private LabelControl label_Version;
    private System.Windows.Forms.Button btn_Test2;

    /// <summary>
    /// The bound gear. Setting it rewires the message subscription, the memory bank, the option
    /// data and the title control, and refreshes every displayed value.
    /// </summary>
    public ControlGear ControlGear {
      get {
        return (controlGear);
      }
      set {
        // Assigning the same reference returns at once, so there is no reconnect or refresh;
        // reassigning the current gear does not force a redisplay.
        if ( controlGear == value) return; 
        // The old subscription is dropped before the field changes, so a message from the previous
        // gear cannot update the display of the new one.
        if ( messageListenerHelper != null) messageListenerHelper.Disconnect ();
        
        controlGear = value;
        // Unbinding clears the memory bank and passes null option data, so the helper no longer
        // works from the previous unit's options.
        if ( controlGear == null) {
          memoryBank_0  = null;
          optionControlHelper.SetOptionData (null);
        }
        else {
          // The listener is created only once, with this control as owner and
          // ChangeMessageEventHandler as the callback; later gears reuse it.
          if ( messageListenerHelper == null) messageListenerHelper = new Common.MessageListenerHelper (this, new Common.ChangeMessageEventHandler (ChangeMessageEventHandler), "ControlGearControl");
          // Connects the listener to this gear only, after the Disconnect above removed the
          // earlier connection.
          messageListenerHelper.SingleConnect (controlGear);
          
          // The explicit cast throws InvalidCastException if the element with this XML name is not
          // a MemoryBank_ControlGear, and it leaves memoryBank_0 null if no element is returned.
          memoryBank_0  = (MemoryBank_ControlGear)controlGear.GetElementByXmlName ("MemoryBank_ControlGear"); 
          // Walks gear to container to port container to unit; every link must be non-null, or a
          // NullReferenceException escapes the setter, and Container_OnSelectionChange catches it
          // and unbinds.
          optionControlHelper.SetOptionData (controlGear.controlGearContainer.daliPortContainer.daliUnit.optionData);
        }
        // Refreshes with null as the name, the same call the constructor makes, after the field
        // and memory bank are already updated.
        UpdateElement (null);
        // The title control gets the same value, including null, so it follows every binding
        // change made here.
        controlGearTitelControl.ControlGear = controlGear;
      }
    } // ControlGear

    /// <summary>
    /// A plain pass-through. Unlike ControlGear, setting it triggers no subscription, refresh or
    /// title update.
    /// </summary>
    public DaliCommunication.DaliPortContainer DaliPortContainer {
      get { return (daliPortContainer);}
      set { daliPortContainer = value;}
    }

    private ControlGear                controlGear;
    private DaliCommunication.DaliPortContainer daliPortContainer;
    private System.Windows.Forms.Label label69;

    /// <summary>
    /// Constructed with true.
    /// </summary>
    private Common.ErrorContainer  errorContainer       = new Common.ErrorContainer (true);
    private Common.Progress progress;
    private System.ComponentModel.IContainer components;

    // **********************************************************************************************************
    public ControlGearControl                                 () {
      // Must run first, because every later line in the constructor uses controls the designer
      // code creates.
      InitializeComponent();
      // Makes raw DALI entry the starting level mode rather than percent.
      radio_Dali.Checked      = true;
 

      // Runs while controlGear is still null and before optionControlHelper exists, so it cannot
      // rely on either.
      UpdateElement (null);

      // The callback passed here is UpdateOptionStartWithOne, so option changes renumber the
      // labels; the helper must exist before the ControlGear setter runs, since that setter calls
      // SetOptionData on it.
      optionControlHelper     = new OptionControlHelper (this, new Common.OptionStartWithOneEventHandler (UpdateOptionStartWithOne));
      // Calls without a behaviour argument use the helper's default behaviour; scenes 10 to 15
      // below pass an explicit OptionControlBehaviour.
      optionControlHelper.AddCommandControl (btn_QueryScenes); 
      optionControlHelper.AddCommandControl (btn_QueryScene0);
      optionControlHelper.AddCommandControl (btn_QueryScene1);
      optionControlHelper.AddCommandControl (btn_QueryScene2);
      optionControlHelper.AddCommandControl (btn_QueryScene3);
      optionControlHelper.AddCommandControl (btn_QueryScene4);
      optionControlHelper.AddCommandControl (btn_QueryScene5);
      optionControlHelper.AddCommandControl (btn_QueryScene6);
      optionControlHelper.AddCommandControl (btn_QueryScene7);
      optionControlHelper.AddCommandControl (btn_QueryScene8);
      optionControlHelper.AddCommandControl (btn_QueryScene9);
      // Scenes 10, 11, 12, 14 and 15 use Enabled, and scene 13 uses Visible; the value decides
      // whether the helper toggles the button's enabled state or its visibility.
      optionControlHelper.AddCommandControl (btn_QueryScene10, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddCommandControl (btn_QueryScene11, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddCommandControl (btn_QueryScene12, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddCommandControl (btn_QueryScene13, OptionControlBehaviour.Visible); 
      optionControlHelper.AddCommandControl (btn_QueryScene14, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddCommandControl (btn_QueryScene15, OptionControlBehaviour.Enabled); 
      // Send buttons are registered as configuration commands; scenes 10 to 14 use Enabled and
      // scene 15 uses Visible.
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene0);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene1);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene2);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene3);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene4);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene5);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene6);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene7);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene8);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene9);
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene10, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene11, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene12, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene13, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene14, OptionControlBehaviour.Enabled); 
      optionControlHelper.AddConfigurationCommandControl (btn_SendScene15, OptionControlBehaviour.Visible);

      // vorerst deaktiviert
      tab.Controls.Remove (tabPage1);
    } // ControlGearControl

  
    /// <summary>
    /// Builds the DALI address byte 0AAAAAAS with the selector bit 0 by shifting the short address
    /// left one bit, e.g. short address 5 gives 10 (0x0A) and 63 gives 126. A short address of 255
    /// is passed through unchanged as 255. controlGear must be non-null.
    /// </summary>
    public byte                                               GetDeviceHighByte () {
      // 255 is checked before the shift, because 255 << 1 cast to byte would give 254 instead of
      // 255.
      if ( controlGear.shortAddress.Wert == 255) return (255);
      return ((byte)((controlGear.shortAddress.Wert << 1) ));
    } // GetDeviceHighByte
    /// <summary>
    /// Same as GetDeviceHighByte but sets the low selector bit, e.g. short address 5 gives 11
    /// (0x0B) and 63 gives 127; 255 again stays 255.
    /// </summary>
    public byte                                               GetDeviceHighByteEins () {
      if ( controlGear.shortAddress.Wert == 255) return (255);
      return ((byte)((controlGear.shortAddress.Wert << 1) +  1));
    } // GetDeviceHighByteEins

    /// <summary>
    /// Option callback that refreshes the title and short address and then renumbers all sixteen
    /// scene and group labels from a shared counter. With startWithOne false, scene 0 reads
    /// "&lt;prefix&gt; 0" and group 0 reads "0", up to 15; with true, every number is one higher,
    /// so scene 0 shows 1 and scene 15 shows 16.
    /// </summary>
    public void                                               UpdateOptionStartWithOne (bool startWithOne){
      UpdateTitel ();
      UpdateShortAddress ();
      // The counter peaks at 16, so a byte cannot overflow here.
      byte counter = 0;

      // Prefix for the scene labels, read from resources on every call; group labels show the bare
      // number.
      String text = Resource.GetString ("IDS_Scene");
      if ( startWithOne == true){
        counter++;
      }

      // Each scene label and the group label of the same index get the same number, and the
      // counter then advances by one for the next pair.
      label_Scene_0.Text  = text + " " + counter;        label_Group_0.Text  = counter.ToString ();          
                              counter++;

      label_Scene_1.Text  = text + " " + counter;        label_Group_1.Text  = counter.ToString ();          
                            counter++;

      label_Scene_2.Text  = text + " " + counter;        label_Group_2.Text  = counter.ToString ();          
                            counter++;

      label_Scene_3.Text  = text + " " + counter;        label_Group_3.Text  = counter.ToString ();          
                            counter++;

      label_Scene_4.Text  = text + " " + counter;        label_Group_4.Text  = counter.ToString ();          
                            counter++;

      label_Scene_5.Text  = text + " " + counter;        label_Group_5.Text  = counter.ToString ();          
                            counter++;

      label_Scene_6.Text  = text + " " + counter;        label_Group_6.Text  = counter.ToString ();          
                            counter++;

      label_Scene_7.Text  = text + " " + counter;        label_Group_7.Text  = counter.ToString ();          
                            counter++;

      label_Scene_8.Text  = text + " " + counter;        label_Group_8.Text  = counter.ToString ();          
                            counter++;

      label_Scene_9.Text  = text + " " + counter;        label_Group_9.Text  = counter.ToString ();          
                            counter++;

      label_Scene_10.Text  = text + " " + counter;        label_Group_10.Text  = counter.ToString ();          
                            counter++;

      label_Scene_11.Text  = text + " " + counter;        label_Group_11.Text  = counter.ToString ();          
                            counter++;

      label_Scene_12.Text  = text + " " + counter;        label_Group_12.Text  = counter.ToString ();          
                            counter++;

      label_Scene_13.Text  = text + " " + counter;        label_Group_13.Text  = counter.ToString ();          
                            counter++;

      label_Scene_14.Text  = text + " " + counter;        label_Group_14.Text  = counter.ToString ();          
                            counter++;

      // No increment after the last pair; the counter ends at 15 or 16.
      label_Scene_15.Text  = text + " " + counter;        label_Group_15.Text  = counter.ToString ();          
    } // UpdateOptionStartWithOne
    
    // =======================================================================================================
    public void                     Container_OnSelectionChange                            ( Common.Element element) {
      // Casting a non-ControlGear element throws InvalidCastException, which the catch turns into
      // unbinding; a null element casts to null without throwing. The catch also swallows any
      // exception thrown inside the setter, such as a break in the container chain, and unbinds in
      // that case too.
      try {this.ControlGear  = (ControlGear)element;} catch {this.ControlGear = null;}
      //wenn gewaehltes Element kein ControlGear ist, dann Controlgearübersicht deaktivieren
      
      if ( controlGear != null) { this.Visible = true; return;}         
                           else { this.Visible = false;                 }
    } // Container_OnSelectionChange
    
    // =======================================================================================================
    public void                     ChangeMessageEventHandler   ( Common.ChangeMessage message) {
      // Handles the given message and then every message linked through chain, in order; the first
      // message must be non-null.
      Common.ChangeMessage messageHelp = message;
      while (true){
        DoChangeMessageEventHandler (messageHelp);
        // The chain ends at the first null link, so a single unchained message is processed
        // exactly once.
        if( messageHelp.chain == null) break;
        messageHelp = messageHelp.chain;
      }
    } // ChangeMessageEventHandler   
    // =======================================================================================================
    public void                     DoChangeMessageEventHandler  ( Common.ChangeMessage message) {
      // Only RemoveElement and ChangeValue are handled; every other message type is ignored.
      switch (message.type) {
        case (Common.TypeMessage.RemoveElement):
          //ControlGear-element entfernt
          if ( string.Compare (message.element.XmlName, "ControlGear", true) == 0){
            // SetVisible is used instead of setting Visible directly, because it marshals to the
            // UI thread when the message arrives on another thread.
            ControlGear = null; SetVisible (false); return;
          }
          break;


        case (Common.TypeMessage.ChangeValue):
          //eigenschaft eines beliebigen elements hat sich geändert
          UpdateElement (message.name);
          break;
      }
    } // DoChangeMessageEventHandler
    // =======================================================================================================
    public void                     SetVisible                           (bool visible) {
      // Called off the UI thread, it re-enters through DlgVisible via the synchronous Invoke, so
      // the caller blocks until the UI thread has applied the change.
      if ( this.InvokeRequired == true) {
        TypeDlgVisible dlg = new TypeDlgVisible (DlgVisible);
        this.Invoke (dlg, new object[] {visible});
        return;
      }
      this.Visible = visible;
    } // SetVisible
    /// <summary>
    /// Target of the delegate that SetVisible invokes, so it always runs on the UI thread.
    /// </summary>
    private void                    DlgVisible                            (bool flag) {
      this.Visible = flag;
    } // DlgVisible
  } // class  
} // namespace
