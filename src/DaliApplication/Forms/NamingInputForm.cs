/*
 * Lets the user pick DALI input devices, either whole couplers or single inputs, rename them, and
 * assign unused devices as replacements for configured ones in a merge list. SetData must run
 * before the form loads: it stores the application, builds both merge containers and registers the
 * merge check delegate. Mode, type, port and checkbox choices all lead to UpdateInputList, which
 * rebinds or refilters the input list and then refreshes the select-by-event button, the blink
 * chain and the merge list. A selection fills the rename boxes and highlights the matching
 * coupler, while select-by-event waits for a spy event or an inverse-blinking callback to pick the
 * device. The shared flag self mutes the event handlers while code changes controls itself.
 * Closing restores the spy mode and detaches delegates, and merges are applied only by the OK
 * button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using DeviceMerge;
using DaliInputDevice;
using DaliControlDevice;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Edit-Dialog for Devices.
    /// </summary>
    public class NamingInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mode for edit a coupler or a single gear.
        /// </summary>
        public enum TypeMode
        {
            /// <summary>
            /// Nothing means "no mode bound yet" for modeUsedInList and modeUsedInMergeList, so the
            /// first UpdateInputList and UpdateMergeList calls always rebind their lists. SetData
            /// ignores a Nothing argument and keeps the current modeSelect.
            /// </summary>
            Nothing = 0,
            Coupler,
            SingleInput,
        }
        /// <summary>
        /// The mode the user has chosen. It can differ from modeUsedInList, which records what the
        /// input list is bound to; UpdateInputList compares the two to decide between a full rebind
        /// and a plain refresh.
        /// </summary>
        private TypeMode modeSelect = TypeMode.SingleInput;

        /// <summary>
        /// Type of single input (needed to filter the list coupler).
        /// </summary>
        TypeInputSingleType inputSingleTypeSelect = TypeInputSingleType.Button;
        /// <summary>
        /// Type of input coupler (needed to filter the list coupler).
        /// </summary>
        TypeInputCouplerType inputCouplerTypeSelect;

        /// <summary>
        /// Set only in SetData. Most handlers check it for null, but the port-size block at the end
        /// of NamingGearForm_Load reads it without a check, so SetData with a non-null application
        /// must be called before the form is shown.
        /// </summary>
        private AppApplication application;
        /// <summary>
        /// Looked up on the DALI unit by its XML name in SetData. If it is missing, a new one is
        /// created and added to the unit, so a single instance stays registered there across dialog
        /// runs.
        /// </summary>
        private DaliCommunication.ConfigurationChangeManger changeManagerPorts = null;

        /// <summary>
        /// Port filter mask.
        /// </summary>
        private byte filterPort = 255;
        /// <summary>
        /// Stored state of device spy before this dialog
        /// was started. If the states differ from the 
        /// dialog settings, at the end of the dialog the 
        /// actually state will be restored.
        /// </summary>
        private byte storedSpyState = 255;
        /// <summary>
        /// Device merge items container
        /// </summary>
        DeviceMerge.DeviceMergeItemContainer deviceMergeSingleItemContainer = null;
        /// <summary>
        /// state exist merge items
        /// </summary>
        private bool existMergeSingleItems = false;
        /// <summary>
        /// Collection of all region existing in merge list.
        /// </summary>
        private StringContainer regionCollectionMergeSingle = null;
        /// <summary>
        /// Device merge items container
        /// </summary>
        DeviceMerge.DeviceMergeItemContainer deviceMergeCouplerItemContainer = null;
        /// <summary>
        /// state exist merge items
        /// </summary>
        private bool existMergeCouplerItems = false;
        /// <summary>
        /// Collection of all region existing in merge list.
        /// </summary>
        StringContainer regionCollectionMergeCoupler = null;
        /// <summary>
        /// List contextmenu for merged device
        /// </summary>
        private ContextMenuStrip contextMenuMerge;
        /// <summary>
        /// Blink chain containings.
        /// </summary>
        private ElementContainer gearFinishList = new ElementContainer();
        /// <summary>
        /// The list of inputs stepped through by the blink chain. DlgUpdateBlinkChain builds it
        /// from the filtered inputs, starting at the selected entry and wrapping round the
        /// container. It stays null until the chain is first enabled and is cleared, not replaced,
        /// on later rebuilds.
        /// </summary>
        private ElementContainer chainList = null;
        /// <summary>
        /// The step direction used by SelectNext: false moves forward, true moves backward. Start
        /// always resets it to forward, and the Back and Forward buttons set it.
        /// </summary>
        private bool chainDirection = false;
        /// <summary>
        /// Nothing means the chain was never started, Stop means it is halted and Back/Forward step
        /// by hand, and Run means the timer steps it. BlinkStop moves only Run to Stop, so before
        /// the first start the Back/Forward buttons do not step.
        /// </summary>
        private enum TypeChainState { Nothing = 0, Stop, Run, };
        private TypeChainState chainState = TypeChainState.Nothing;
        /// <summary>
        /// Darstellung der Sensorkoppler.
        /// </summary>
        private SensorCouplerSearch sensorCouplerSearch = null;

        /// <summary>
        /// All Region short item for the filter used on the merge list.
        /// </summary>
        string allRegionItemString = null;
        /// <summary>
        /// BaseList input filter set controll - types of device couplers 
        /// and single inputs. 
        /// </summary>
        private DataItemDiscriptorList dataItemList_Input_Coupler = null;
        /// <summary>
        /// BaseList input filter set controll - types of device couplers.
        /// </summary>
        private DataItemDiscriptorList dataItemList_Input_SingleInput = null;
        /// <summary>
        /// BaseList merge filter set controll - types of device couplers.
        /// </summary>
        private DataItemDiscriptorList dataItemList_ReplaceInput_Coupler = null;
        /// <summary>
        /// BaseList merge filter set controll - types of device couplers.
        /// </summary>
        private DataItemDiscriptorList dataItemList_ReplaceInput_SingleInput = null;
        /// <summary>
        /// Input Mode (coupler or single input) in baseList used.
        /// </summary>
        TypeMode modeUsedInList = TypeMode.Nothing;
        /// <summary>
        /// Merge Mode (coupler or single input) in baseList used.
        /// </summary>
        TypeMode modeUsedInMergeList = TypeMode.Nothing;
        /// <summary>
        /// Show-state if a coupler exist.
        /// </summary>
        private bool flagShowCoupler = false;
        /// <summary>
        /// Input selected coupler.
        /// </summary>
        DeviceTitel selectDevice = null;
        /// <summary>
        /// Input selected single input.
        /// </summary>
        AppInput selectSingleInput = null;

        /// <summary>
        /// True while DlgSelectionReceiveDaliItem is attached to the spy event of every DALI port.
        /// It stops a second subscription when select-by-event is restarted, and it tells
        /// FormClosed to detach the handlers again.
        /// </summary>
        bool flagSetSpyDelegation = false;

        /// <summary>
        /// Input coupler titel changed
        /// </summary>
        bool flagCouplerTitelChanged = false;
        /// <summary>
        /// Input single input titel titel changed
        /// </summary>
        bool flagInputTitelChanged = false;
        /// <summary>
        /// DeviceManager for changing names to the application.
        /// </summary>
        private DeviceManager deviceManager = null;

        /// <summary>
        /// Designer container that owns the timer; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_Ok;
        /// <summary>
        /// Control for a single input list, its a coupler and an single input element (referenced).
        /// </summary>
        private Common.Controls.BaseListControl baseListControl_Input;
        /// <summary>
        /// The filter checkboxes are read live by the filter delegates each time the list is
        /// refreshed. Their Click handler only recomputes filterPort and calls UpdateInputList.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_FilterOnlyUnused;
        private System.Windows.Forms.Button btn_ChainForward;
        private System.Windows.Forms.CheckBox checkBox_FilterNotRenamed;
        private System.Windows.Forms.Label label_ChainSpeed;
        private System.Windows.Forms.ComboBox comboBox_ChainSpeed;
        /// <summary>
        /// Port radio buttons A to D map to filterPort values 0 to 3 for the list filters, and to
        /// port masks 0x01, 0x02, 0x04 and 0x08 for select-by-event. NamingGearForm_Load hides C
        /// and D when the unit has fewer ports.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_Filter_D;
        private System.Windows.Forms.RadioButton radioButton_Filter_C;
        private System.Windows.Forms.RadioButton radioButton_Filter_B;
        private System.Windows.Forms.RadioButton radioButton_Filter_A;
        /// <summary>
        /// When checked, filterPort stays 255 and the mask is 0x0F, so no port restriction applies.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_FilterAllPorts;
        /// <summary>
        /// Guard flag for changes made by code. Code sets it true around programmatic changes to
        /// radio buttons, combo boxes and texts, so the Click, TextChanged and SelectedIndexChanged
        /// handlers ignore those changes. Every such block must set it back to false, or the
        /// handlers stay silent afterwards.
        /// </summary>
        bool self = false;
        private System.Windows.Forms.Button btn_ChainStart;
        private System.Windows.Forms.Button btn_ChainBack;
        private System.Windows.Forms.Button btn_ChainStop;
        private System.Windows.Forms.GroupBox groupBox_Filter;
        private System.Windows.Forms.GroupBox groupBox_BlinkChain;
        /// <summary>
        /// Tabcontainer from tabpage_name and tabpage_merge.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Tabpage for merge discription.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_Merge;
        /// <summary>
        /// Timer for the blink chains.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Button for start merge.
        /// </summary>
        private System.Windows.Forms.Button btn_Merge;
        /// <summary>
        /// BaseListControl for the replace items.
        /// </summary>
        private Common.Controls.BaseListControl baseListControl_Replace;
        /// <summary>
        /// Used in both input filters, in BaseListControl_Replace_Filter (where it also lets items
        /// that cannot be replaced through) and in the per-channel merged check of the coupler
        /// filter.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_FilterOnlyNotMerged;
        /// <summary>
        /// Filter by zones.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_FilterRegions;
        private System.Windows.Forms.Label label_FilterZone;
        private LabelControl labelControl_ListGear;
        private LabelControl labelControl_Action;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_Mode_SingleInput;
        private System.Windows.Forms.RadioButton radioButton_Mode_Device;
        private System.Windows.Forms.GroupBox groupBox_TypeSingleInput;
        private System.Windows.Forms.RadioButton radioButton_Type_Movement;
        private System.Windows.Forms.RadioButton radioButton_Type_LightSensor;
        private System.Windows.Forms.RadioButton radioButton_Type_Button;
        private System.Windows.Forms.GroupBox groupBox_SelectByEvent;
        private System.Windows.Forms.Button btn_StartSelectByEvent;
        private LabelControl labelControl_SelectByEvent;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.GroupBox groupBox_TypeCouplerInput;
        private System.Windows.Forms.RadioButton radioButton_Type_SensorCoupler;
        private System.Windows.Forms.RadioButton radioButton_Type_ButtonCoupler;
        /// <summary>
        /// Tage page for gear name and short address.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage_Name;
        /// <summary>
        /// Editable box for the single input's title. Typing sets flagInputTitelChanged, and
        /// RenameInput inserts each applied title at the top of its item list once.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SelectInput;
        /// <summary>
        /// Editable box for the coupler's title, used in both modes. In single-input mode it shows
        /// the coupler that owns the selected input.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SelectCoupler;
        private System.Windows.Forms.Button btn_Rename;
        private LabelControl labelControl_InputName;
        private LabelControl Label_CouplerName;
        private LabelControl Label_Rename;
        /// <summary>
        /// Hidden by the designer. BaseListControl_Replace_Filter shows only replace items whose
        /// IsDummyDevice equals this box's state, so while it stays unchecked only items that are
        /// not dummies appear.
        /// </summary>
        private CheckBox checkBox_DummyDevice;

        /// <summary>
        /// Parameters of the last full select-by-event start. btn_StartSelectByEvent_Click compares
        /// them to the current port mask, type and list mode. When all three match, it only resumes
        /// the blink loop instead of setting everything up again. The port mask starts at 0, which
        /// no real mask (0x01 to 0x0F) equals, so the first start is always a full one.
        /// </summary>
        byte lastByEvent_PortMask;
        TypeInputSingleType lastByEvent_InputTypeSelect;
        TypeMode lastByEvent_ModeUsedInList = TypeMode.Nothing;
        /// <summary>
        /// Set when select-by-event starts. The first spy event or blinking callback that passes
        /// the list filter clears it, so later events no longer change the selection.
        /// </summary>
        bool flagWaitForEvent = false;
        /// <summary>
        /// Becomes true after the first select-by-event start. From then on, Rename and Merge
        /// restart select-by-event by themselves so the next device can be picked.
        /// </summary>
        bool flagAutoSelectByEvent = false;
        /// <summary>
        /// Set when inverse blinking was started; FormClosed then calls InverseBlinkingFinish on
        /// the device manager.
        /// </summary>
        private bool flagUseInversBlinking = false;
        /// <summary>
        /// Passed to NamingInputConfigDelayForm. It is true for the first run after the
        /// select-by-event parameters change and false for later runs with the same parameters.
        /// </summary>
        bool clearCouplerData = true;
     


        /// <summary>
        /// Index into chainList. It starts at -1 so the first forward step of SelectNext lands on
        /// index 0.
        /// </summary>
        int chainPosition = -1;

        //==========================================================================================
        //	Init
        //==========================================================================================

        /// <summary>
        /// Class constructor.
        /// </summary>
        public NamingInputForm()
        {
            // Windows Form-Designer Support.
            InitializeComponent();    
        }



        //==========================================================================================
        //	Event region
        //==========================================================================================

        private void NamingGearForm_Load(object sender, System.EventArgs e)
        {
            // Resource strings replace the designer's placeholder texts for every visible caption.
            Text = Resource.GetString("IDS_LP_LocalisationInput");
            btn_ChainStart.Text = Resource.GetString("IDS_B_BlinkStart");
            btn_ChainStop.Text = Resource.GetString("IDS_B_Stop");
            btn_Ok.Text = Resource.GetString("IDS_B_Close");
            btn_StartSelectByEvent.Text = Resource.GetString("IDS_B_SelectByEvent");
            labelControl_ListGear.Text = Resource.GetString("IDS_L_DeviceToLocate");
            labelControl_Action.Text = Resource.GetString("IDS_L_DeviceToAction");
            groupBox_Filter.Text = Resource.GetString("IDS_L_Filter");
            radioButton_FilterAllPorts.Text = Resource.GetString("IDS_L_AllPorts");
            label_ChainSpeed.Text = Resource.GetString("IDS_L_BlinkSpeed")
                + " [" + Resource.GetString("IDS_L_SecondsUnits") + "]";
            tabPage_Name.Text = Resource.GetString("IDS_L_DeviceName");
            tabPage_Merge.Text = Resource.GetString("IDS_L_Merge");
            Label_Rename.Text = Resource.GetString("IDS_L_Rename");
            label_FilterZone.Text = Resource.GetString("IDS_L_FilterZone");
            checkBox_FilterNotRenamed.Text = Resource.GetString("IDS_L_FilterNotRenamed");
            checkBox_FilterOnlyUnused.Text = Resource.GetString("IDS_NotUsed");
            checkBox_FilterOnlyNotMerged.Text = Resource.GetString("IDS_L_FilterNotMerged");
            radioButton_Mode_SingleInput.Text = Resource.GetString("IDS_L_FilterSingleInput");
            radioButton_Mode_Device.Text = Resource.GetString("IDS_L_FilterDevice"); ;
            radioButton_Type_Button.Text = Resource.GetString("IDS_L_InputButton")
                + "/" + Resource.GetString("IDS_Switch");
            radioButton_Type_LightSensor.Text = Resource.GetString("IDS_L_InputLight");
            radioButton_Type_Movement.Text = Resource.GetString("IDS_L_InputMovement");
            radioButton_Type_ButtonCoupler.Text = Resource.GetString("IDS_PushbuttonCoupler");
            radioButton_Type_SensorCoupler.Text = Resource.GetString("IDS_SensorCoupler");
            Label_CouplerName.Text = Resource.GetString("IDS_L_Coupler");
            labelControl_InputName.Text = Resource.GetString("IDS_L_Input");

            // The flag mutes comboBox_ChainSpeed_SelectedIndexChanged while the data source and
            // default value are set, so the timer interval is not touched during setup.
            self = true;
            BoxDataList boxDataList = null;
            // DropDownList-Blinkgeschwindigkeit.
            boxDataList = new BoxDataList();
            // Each entry pairs a display text with a value in milliseconds that later becomes
            // timer.Interval. The shown text and the value are separate fields, and only the value
            // is used.
            boxDataList.Add("0.3 s", 200);
            boxDataList.Add("0.5 s", 500);
            boxDataList.Add("0.8 s", 800);
            boxDataList.Add("1.0 s", 1000);
            boxDataList.Add("1.5 s", 1500);
            boxDataList.Add("2.0 s", 2000);
            boxDataList.Add("3.0 s", 3000);
            boxDataList.Add("4.0 s", 4000);
            boxDataList.Add("5.0 s", 5000);
            comboBox_ChainSpeed.ValueMember = BoxData.ValueMember;
            comboBox_ChainSpeed.DisplayMember = BoxData.DisplayMember;
            comboBox_ChainSpeed.DataSource = boxDataList.lst;
            // The default step interval is 800 ms, selected by value.
            comboBox_ChainSpeed.SelectedValue = 800;
            self = false;

            // Setting Checked from code raises no Click event, so checkBox_Filter_Click does not
            // run here. filterPort keeps its initial 255, which matches the "all ports" choice.
            radioButton_FilterAllPorts.Checked = true;
            checkBox_FilterNotRenamed.Checked = true;
            checkBox_FilterOnlyUnused.Checked = true;
            checkBox_FilterOnlyNotMerged.Checked = true;
            btn_ChainBack.Enabled = false;
            btn_ChainForward.Enabled = false;

            // Binds the input list for the current modeSelect. Without an application the list
            // stays empty.
            if (application != null)
            {
                UpdateInputList();
            }
            this.Label_Rename.Visible = true;

            // Binds the replace list and adds or removes the Merge tab depending on whether merge
            // items exist.
            UpdateMergeList();

            // Coupler start: the mode and coupler-type radios are set with self raised. Then both
            // type handlers are called with self lowered, so they read the radio state into
            // inputSingleTypeSelect and inputCouplerTypeSelect and rebuild the list. For example,
            // a Sensor argument checks the sensor coupler radio, and
            // radioButton_Type_Coupler_Click then reads it back as Sensor.
            if (modeSelect == TypeMode.Coupler)
            {
                self = true;
                radioButton_Mode_Device.Checked = true;
                groupBox_TypeSingleInput.Visible = false;
                groupBox_TypeCouplerInput.Visible = true;
                if (inputCouplerTypeSelect == TypeInputCouplerType.Sensor)
                {
                    radioButton_Type_SensorCoupler.Checked = true;
                }

                self = false;
                this.radioButton_Type_Click(null, null);                // Set inputSingleTypeSelect.
                this.radioButton_Type_Coupler_Click(null, null);	    // Set inputCouplerTypeSelect.
            }
            else
            {
                // Single-input start: the matching type radio is checked. For Movement or
                // LightLevel, inputCouplerTypeSelect is also set to Sensor, so a later switch to
                // coupler mode opens on sensor couplers.
                self = true;
                groupBox_TypeSingleInput.Visible = true;
                groupBox_TypeCouplerInput.Visible = false;
                if (inputSingleTypeSelect == TypeInputSingleType.Movement)
                {
                    radioButton_Type_Movement.Checked = true;
                    inputCouplerTypeSelect = TypeInputCouplerType.Sensor;
                }
                else if (inputSingleTypeSelect == TypeInputSingleType.LightLevel)
                {
                    radioButton_Type_LightSensor.Checked = true;
                    inputCouplerTypeSelect = TypeInputCouplerType.Sensor;
                }

                self = false;
                // With self lowered, the mode handler reads the mode radio (single input by
                // designer default) into modeSelect, sets the visible groups and rebuilds the
                // list.
                this.radioButton_Mode_Click(null, null);	// Set modeSelect.
            }
            // Port buttons beyond the unit's port count are hidden. Example: PortSize 2 hides both
            // C and D, and PortSize 3 hides only D.
            if (this.application.daliUnit != null)
            {
                if (this.application.daliUnit.PortSize < 3)
                {
                    radioButton_Filter_C.Visible = false;
                }
                if (this.application.daliUnit.PortSize < 4)
                {
                    radioButton_Filter_D.Visible = false;
                }
            }
        }


        /// <summary>
        /// Teardown order: stop the chain timer, detach both lists, clear the coupler highlight,
        /// unregister the merge delegates, restore the spy mode, call GoOn, remove the spy
        /// handlers, and finish inverse blinking.
        /// </summary>
        private void NamingGearForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            timer.Enabled = false;

            baseListControl_Input.SetContainer(null);
            baseListControl_Replace.SetContainer(null);

            if (this.sensorCouplerSearch != null)
            {
                this.sensorCouplerSearch.UnselectAllCoupler();
            }

            if (application != null)
            {
                application.inputContainer.DelegateUsedForMergingAsUnusedDevice = null;
                DeviceTitelContainer deviceTitelContainer = application.DeviceTitelContainer;
                if (deviceTitelContainer != null)
                {
                    deviceTitelContainer.DelegateUsedForMergingAsUnusedDevice = null;
                }

                // A storedSpyState of 255 means SetData found no valid spy value, so nothing is
                // restored. Otherwise the old mode is written back only if the current one
                // differs.
                if (application.daliUnit != null
                    && storedSpyState != 255
                    && storedSpyState != application.daliUnit.daliUnitProperties.spy.Wert)
                {
                    application.daliUnit.daliUnitProperties.SetSpyMode(storedSpyState);
                }
            }
            if (this.sensorCouplerSearch != null)
            {
                // Called on the sensor coupler search after its highlights were cleared above.
                this.sensorCouplerSearch.GoOn();
            }
            if (flagSetSpyDelegation)
            {
                flagSetSpyDelegation = false;
                // Removal uses a new delegate instance. This works because .NET delegate equality
                // compares the target object and the method, so it matches the instance added in
                // btn_StartSelectByEvent_Click.
                for (int pos = 0; pos < this.application.daliUnit.daliPortContainer.Count; pos++)
                {
                    DaliPort daliPort = this.application.daliUnit.daliPortContainer[pos] as DaliPort;
                    if (daliPort != null)
                    {
                        daliPort.OnReceiveDaliItemSpy -= new ReceiveDaliItemEventHandler(DlgSelectionReceiveDaliItem);
                    }
                }
            }

            // Ends inverse blinking only if this dialog started it.
            if (flagUseInversBlinking && deviceManager != null)
            {
                deviceManager.InverseBlinkingFinish();
            }
        }


        //==========================================================================================
        //	Method
        //==========================================================================================

        /// <summary>
        /// Set the list containers for the part which are used in the dialog.
        /// </summary>
        /// <param name="parMode">TypeMode.Coupler or TypeMode.SingleInput.</param>
        /// <param name="parInputSingleType">For SingleInput selection.</param>
        /// <param name="parInputCouplerType">For Coupler selection.</param>
        public void SetData(AppApplication parApplication,
            TypeMode parMode,  TypeInputSingleType parInputSingleType, 
            TypeInputCouplerType parInputCouplerType)
        {
            DeviceMerge.DeviceMergeItem deviceMergeItem = null;
            DeviceMerge.ReplaceItemContainer replaceItemContainer = null;

            // A Nothing mode leaves the previous or default modeSelect in place. Both type
            // arguments are always stored.
            if (parMode != TypeMode.Nothing)
            {
                modeSelect = parMode;
            }
            inputSingleTypeSelect = parInputSingleType;
            inputCouplerTypeSelect = parInputCouplerType;

            if (parApplication != null)
            {
                application = parApplication;
                // Both the input container and the device title container get the callback
                // DelegateUsedForMergingAsUnusedDevice, so they can ask this dialog whether a
                // device is already merged. FormClosed sets both back to null.
                application.inputContainer.DelegateUsedForMergingAsUnusedDevice = new AppInputContainer.UsedForMergingAsUnusedDeviceEventHandler(DelegateUsedForMergingAsUnusedDevice);
                DeviceTitelContainer deviceTitelContainer = application.DeviceTitelContainer;
                if (deviceTitelContainer != null)
                {
                    deviceTitelContainer.DelegateUsedForMergingAsUnusedDevice = new DeviceTitelContainer.UsedForMergingAsUnusedDeviceEventHandler(DelegateUsedForMergingAsUnusedDevice);
                }

                // string of actual region for the merge list filter
                deviceMergeSingleItemContainer = new DeviceMerge.DeviceMergeItemContainer();
                // Builds merge items for single inputs from the input-channel and control-instance
                // titles. The result decides whether the Merge tab is shown in single-input mode.
                existMergeSingleItems = deviceMergeSingleItemContainer.MakeMergeItem(application.DeviceTitelContainer,
                    TypeDeviceTitelClass.InputChannel, TypeDeviceTitelClass.ControlInstance);

                // Only the first merge item is used, here and in UpdateMergeList; its replace
                // items feed the replace list.
                deviceMergeItem = deviceMergeSingleItemContainer.GetElement(0) as DeviceMerge.DeviceMergeItem;
                if (deviceMergeItem != null)
                {
                    replaceItemContainer = deviceMergeItem.PropReplaceItemContainer;
                    if (replaceItemContainer != null)
                    {
                        for (int pos = 0; pos < replaceItemContainer.Count; pos++)
                        {
                            DeviceMerge.ReplaceItem item = replaceItemContainer.GetElement(pos) as DeviceMerge.ReplaceItem;
                            if (item != null)
                            {
                                AppInput input = item.deviceTitel.AppInput;
                                if (input != null)
                                {
                                    // The regions that each replace item's input is connected to
                                    // are stored on the item for the region filter, and are also
                                    // appended to the shared region list that fills the region
                                    // combo. If no item has an input, regionCollectionMergeSingle
                                    // stays null and the combo offers only the all-regions entry.
                                    StringContainer strCollection = input.GetConnectedRegions(false);
                                    if (regionCollectionMergeSingle == null)
                                    {
                                        regionCollectionMergeSingle  = new StringContainer ();
                                    }
                                    regionCollectionMergeSingle.Add(strCollection);
                                    item.SetConnectedRegions(strCollection);
                                }
                            }
                        }
                    }
                }

                // Merge
                // string of actual region for the merge list filter
                deviceMergeCouplerItemContainer = new DeviceMerge.DeviceMergeItemContainer();
                // Same as above for couplers, built from the input-coupler and control-coupler
                // titles.
                existMergeCouplerItems = deviceMergeCouplerItemContainer.MakeMergeItem(application.DeviceTitelContainer,
                    TypeDeviceTitelClass.InputCoupler, TypeDeviceTitelClass.ControlCoupler);

                deviceMergeItem = deviceMergeCouplerItemContainer.GetElement(0) as DeviceMerge.DeviceMergeItem;
                if (deviceMergeItem != null)
                {
                    replaceItemContainer = deviceMergeItem.PropReplaceItemContainer;
                    if (replaceItemContainer != null)
                    {
                        for (int pos = 0; pos < replaceItemContainer.Count; pos++)
                        {
                            DeviceMerge.ReplaceItem item = replaceItemContainer.GetElement(pos) as DeviceMerge.ReplaceItem;
                            if (item != null)
                            {
                                // A coupler has no regions of its own, so the regions of all its
                                // input-channel users are gathered. The loop asks for users by
                                // index until none is returned.
                                StringContainer collectStrCollection = new StringContainer();
                                for (int cnt = 0; ; cnt++)
                                {
                                    DeviceTitel deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel,
                                        item.deviceTitel, cnt);
                                    if (deviceTitel == null)
                                    {
                                        break;
                                    }

                                    AppInput input = deviceTitel.AppInput;
                                    if (input != null)
                                    {
                                        StringContainer strCollection = input.GetConnectedRegions(false);
                                        collectStrCollection.Add(strCollection);
                                    }
                                }

                                // A coupler whose channels have no regions gets no region list, so
                                // its connectedRegions stays unset and it only appears under the
                                // all-regions entry.
                                if (collectStrCollection.Count > 0)
                                {
                                    if (regionCollectionMergeCoupler == null)
                                    {
                                        regionCollectionMergeCoupler = new StringContainer();
                                    }
                                    regionCollectionMergeCoupler.Add(collectStrCollection);
                                    item.SetConnectedRegions(collectStrCollection);
                                }
                            }
                        }
                    }
                }


                if (this.application.daliUnit != null)
                {
                    // State for restor after end dialog.
                    if (this.application.daliUnit.daliUnitProperties.spy.Valid)
                    {
                        storedSpyState = this.application.daliUnit.daliUnitProperties.spy.Wert;
                    }

                    // May return null; every later use of sensorCouplerSearch checks for that.
                    sensorCouplerSearch = this.application.daliUnit.GetSensorCouplerSearch(false);
                    this.changeManagerPorts = this.application.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                    if (changeManagerPorts == null)
                    {
                        changeManagerPorts = new DaliCommunication.ConfigurationChangeManger(application.daliUnit);
                        application.daliUnit.Add(changeManagerPorts);
                    }
                }
            }


         }

        /// <summary>
        /// Click a radiobutton of a single input or a coupler.
        /// </summary>
        private void radioButton_Mode_Click(object sender, System.EventArgs e)
        {
            // Pending title edits are written first, because the list and the selection change
            // next and RenameCoupler/RenameInput act on the current selection.
            if (!self)
            {
                RenameCoupler();
                RenameInput();
                if (radioButton_Mode_SingleInput.Checked)
                {
                    modeSelect = TypeMode.SingleInput;
                    groupBox_TypeSingleInput.Visible = true;
                    groupBox_TypeCouplerInput.Visible = false;
                    // Switching to single inputs while the single type is Movement or LightLevel
                    // but the coupler type is Button resets the single type to Button. Example:
                    // the user chose Movement, then switched to coupler mode and picked Button
                    // coupler; back in single mode, Button is checked again.
                    if (inputSingleTypeSelect != TypeInputSingleType.Button
                        && inputCouplerTypeSelect == TypeInputCouplerType.Button)
                    {
                        // Restore if coupler input type was selected first.
                        self = true;
                        inputSingleTypeSelect = TypeInputSingleType.Button;
                        radioButton_Type_Button.Checked = true;
                        self = false;
                    }
                }
                else
                {
                    modeSelect = TypeMode.Coupler;
                    groupBox_TypeSingleInput.Visible = false;
                    groupBox_TypeCouplerInput.Visible = true;
                    // Switching to couplers while the single type is Movement or LightLevel forces
                    // the coupler type to Sensor, keeping the two choices consistent.
                    if (inputSingleTypeSelect != TypeInputSingleType.Button
                        && inputCouplerTypeSelect != TypeInputCouplerType.Sensor)
                    {
                        // Restore if single input mode was selected first.
                        self = true;
                        inputCouplerTypeSelect = TypeInputCouplerType.Sensor;
                        radioButton_Type_SensorCoupler.Checked = true;
                        self = false;
                    }
                }


                // Select-by-event is hidden only for light-level single inputs; every other mode
                // and type combination shows it.
                if (modeSelect == TypeMode.SingleInput
                    && inputSingleTypeSelect == TypeInputSingleType.LightLevel)
                {
                    groupBox_SelectByEvent.Visible = false;
                }
                else
                {
                    groupBox_SelectByEvent.Visible = true;
                }

                // modeSelect may now differ from modeUsedInList, so this call can rebind the list
                // with new columns and a new filter.
                UpdateInputList();
            }
        }
        private void radioButton_Type_Click(object sender, System.EventArgs e)
        {
            if (!self)
            {
                RenameCoupler();
                RenameInput();
                // The checks run in order, and any state that is neither light sensor nor movement
                // falls back to Button.
                if (radioButton_Type_LightSensor.Checked)
                {
                    inputSingleTypeSelect = TypeInputSingleType.LightLevel;
                }
                else if (radioButton_Type_Movement.Checked)
                {
                    inputSingleTypeSelect = TypeInputSingleType.Movement;
                }
                else
                {
                    inputSingleTypeSelect = TypeInputSingleType.Button;
                }

                // Same visibility rule as in radioButton_Mode_Click.
                if (modeSelect == TypeMode.SingleInput
                    && inputSingleTypeSelect == TypeInputSingleType.LightLevel)
                {
                    groupBox_SelectByEvent.Visible = false;
                }
                else
                {
                    groupBox_SelectByEvent.Visible = true;
                }

                UpdateInputList();
            }
        }
        /// <summary>
        /// Any state other than Button coupler counts as Sensor.
        /// </summary>
        private void radioButton_Type_Coupler_Click(object sender, System.EventArgs e)
        {
            if (!self)
            {
                RenameCoupler();
                RenameInput();
                if (radioButton_Type_ButtonCoupler.Checked)
                {
                    inputCouplerTypeSelect = TypeInputCouplerType.Button;
                }
                else
                {
                    inputCouplerTypeSelect = TypeInputCouplerType.Sensor;
                }

                UpdateInputList();
            }
        }

        /// <summary>
        /// Shared by the port radios and the filter checkboxes. The checks run in order, but only
        /// one radio can be checked, so one value wins; "all ports" leaves 255. Clicking a checkbox
        /// recomputes the same port and refreshes the list.
        /// </summary>
        private void checkBox_Filter_Click(object sender, System.EventArgs e)
		{
            filterPort = 255;
            if (radioButton_Filter_A.Checked)
            {
                filterPort = 0;
            }
            if (radioButton_Filter_B.Checked)
            {
                filterPort = 1;
            }
            if (radioButton_Filter_C.Checked)
            {
                filterPort = 2;
            }
            if (radioButton_Filter_D.Checked)
            {
                filterPort = 3;
            }

            UpdateInputList();
		}



        /// <summary>
        /// Updated and Exists-state updaten.
        /// </summary>
        private void UpdateInputList()
        {
            // Rebinding happens only when the list mode changed. Otherwise UpdateList runs the
            // current filter again against the live checkbox and port state.
            if (application != null)
            {
                if (modeUsedInList != modeSelect)
                {
                    modeUsedInList = modeSelect;

                    switch (modeUsedInList)
                    {
                        case TypeMode.Coupler:
                            // DataItemList.
                            if (dataItemList_Input_Coupler == null)
                            {
                                // Column descriptors are created once per mode and reused on later
                                // switches back to that mode.
                                dataItemList_Input_Coupler = new DataItemDiscriptorList();
                                dataItemList_Input_Coupler.AddItem(new DataItemDiscriptor("titel", "IDS_P_Title", 150));
                                dataItemList_Input_Coupler.AddItem(new DataItemDiscriptor("port", "IDS_Port", 40));
                                dataItemList_Input_Coupler.AddItem(new DataItemDiscriptor("LocalisationState", "IDS_Status", 100));
                            }
                            // BaseListContainer.
                            baseListControl_Input.SetContainer(null);
                            baseListControl_Input.DataItemList = dataItemList_Input_Coupler;
                            baseListControl_Input.SetFilter(new FilterActionHandler(DlgBaseListControl_Input_Coupler_Filter));
                            // Couplers are listed from the device title container; the filter
                            // keeps only coupler titles.
                            baseListControl_Input.SetContainer(application.DeviceTitelContainer);
                            break;


                        case TypeMode.SingleInput:
                            // DataItemList.
                            if (dataItemList_Input_SingleInput == null)
                            {
                                dataItemList_Input_SingleInput = new DataItemDiscriptorList();
                                dataItemList_Input_SingleInput.AddItem(new DataItemDiscriptor("titelFull", "IDS_P_Title", 150));
                                dataItemList_Input_SingleInput.AddItem(new DataItemDiscriptor("port", "IDS_Port", 40));
                                dataItemList_Input_SingleInput.AddItem(new DataItemDiscriptor("LocalisationState", "IDS_Status", 100));
                                dataItemList_Input_SingleInput.AddItem(new DataItemDiscriptor("shortAddress", "IDS_P_ShortAddress", 40));
                                dataItemList_Input_SingleInput.AddItem(new DataItemDiscriptor("channel", "IDS_Channel", 40));
                            }
                            // BaseListContainer.
                            baseListControl_Input.SetContainer(null);
                            baseListControl_Input.DataItemList = dataItemList_Input_SingleInput;
                            baseListControl_Input.SetFilter(new FilterActionHandler(DlgBaseListControl_Input_SingleInput_Filter));
                            // Single inputs are listed from the input container.
                            baseListControl_Input.SetContainer(application.inputContainer);
                            break;
                    }
                }
                else
                {
                    baseListControl_Input.UpdateList();
                }

                // The three follow-ups run after every refresh in this order. The select-by-event
                // button and the blink chain both depend on how many items the list now shows.
                this.CheckEnableByEvent();
                UpdateBlinkChain();
                UpdateMergeList();
            }
        }
        /// <summary>
        /// Filter for coupler devices.
        /// </summary>
        private bool DlgBaseListControl_Input_Coupler_Filter(Element element)
        {
            // A coupler is shown only if it passes every layer: it is an input or control coupler,
            // not renamed, not used in an action and not merged (each layer can be switched off by
            // its checkbox). In addition, at least one user channel must match the port, have a
            // real device and fit the chosen coupler type, and no user channel may be merged.
            int cnt = 0;
            bool flagRightCouplerExist = false;
            bool flagMerged = false;

            DeviceTitel deviceTitelCoupler = element as DeviceTitel;
            if (deviceTitelCoupler != null)
            {
                if (deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.InputCoupler
                    || deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                {
                    if (!checkBox_FilterNotRenamed.Checked
                        || !deviceTitelCoupler.titleChanged.Wert)
                    {
                        if (!checkBox_FilterOnlyUnused.Checked
                            || !deviceTitelCoupler.IsUsedInAction)
                        {
                            if (!checkBox_FilterOnlyNotMerged.Checked
                                || deviceMergeCouplerItemContainer.IsDeviceMerged(deviceTitelCoupler) == false)
                            {
                                // Users are read by index until none is left: control instances
                                // for control couplers, input channels for input couplers.
                                for (; ; cnt++)
                                {
                                    DeviceTitel deviceTitel = null;
                                    if (deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                                    {
                                        deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.ControlInstance,
                                            deviceTitelCoupler, cnt);
                                        if (deviceTitel == null)
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // InputCoupler
                                        deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel,
                                            deviceTitelCoupler, cnt);
                                        if (deviceTitel == null)
                                        {
                                            break;
                                        }
                                    }
                                    // With a port filter, only channels on that port count. A
                                    // coupler with every channel on another port is hidden.
                                    if (filterPort == 255 || deviceTitel.port.Wert == filterPort)
                                    {
                                        AppInput appInput = HelperGetAppInputFromDeviceTitel(deviceTitel);
                                        if (appInput != null)
                                        {
                                            if (appInput.RealInputChannel != null
                                                || appInput.RealControlInstance != null)
                                            {
                                                if (!checkBox_FilterOnlyNotMerged.Checked
                                                    || deviceMergeSingleItemContainer.IsDeviceMerged(appInput.ConnectDeviceTitel) == false)
                                                {
                                                    // Button couplers need a channel with deviceType
                                                    // value 1. Sensor input couplers accept channel
                                                    // values 2 or 3, and sensor control couplers accept
                                                    // instance values 3 or 4.
                                                    switch (inputCouplerTypeSelect)
                                                    {
                                                        case TypeInputCouplerType.Button:
                                                            if (deviceTitel.deviceType.Wert == 1)
                                                            {
                                                                flagRightCouplerExist = true;
                                                            }
                                                            break;
                                                        case TypeInputCouplerType.Sensor:
                                                            if (deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.InputCoupler &&
                                                                deviceTitel.deviceType.Wert == 2)
                                                            {
                                                                flagRightCouplerExist = true;
                                                            }
                                                            if (deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.InputCoupler &&
                                                                deviceTitel.deviceType.Wert == 3)
                                                            {
                                                                flagRightCouplerExist = true;
                                                            }
                                                            if (deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler &&
                                                                deviceTitel.deviceType.Wert == 3)
                                                            {
                                                                flagRightCouplerExist = true;
                                                            }
                                                            if (deviceTitelCoupler.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler &&
                                                                deviceTitel.deviceType.Wert == 4)
                                                            {
                                                                flagRightCouplerExist = true;
                                                            }
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    // Merged exist => Show not merged couplers.
                                                    flagMerged = true;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // Example: a coupler with a matching type-1 channel and no merged channel is shown.
            // The same coupler with one merged channel is not.
            if (flagRightCouplerExist == true
                && flagMerged == false)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first user of the title that is an AppInput, or null when there is none or
        /// the argument is null.
        /// </summary>
        private AppInput HelperGetAppInputFromDeviceTitel(DeviceTitel parDeviceTitel)
        {
            if (parDeviceTitel != null)
            {
                for (int cnt = 0; cnt < parDeviceTitel.UserCount; cnt++)
                {
                    AppInput appInput = parDeviceTitel.UserGetElement(cnt) as AppInput;
                    if (appInput != null)
                    {
                        return appInput;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Filter for single input devices.
        /// </summary>
        private bool DlgBaseListControl_Input_SingleInput_Filter(Element element)
        {
            // A single input is shown only when it has a connected title and an owning coupler
            // (input coupler first, control coupler as fallback), lies on the filtered port, has a
            // real device, and passes the renamed, used and merged checkboxes. Its XmlName must
            // also fit the chosen type.
            bool show = false;
            AppInput appInput = element as AppInput;
            if (appInput != null)
            {
                DeviceTitel deviceTitelInput = appInput.ConnectDeviceTitel;
                DeviceTitel deviceTitelCoupler = null;
                deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, deviceTitelInput, 0);
                if (deviceTitelCoupler == null)
                {
                    deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, deviceTitelInput, 0);
                }

                if (deviceTitelInput != null
                    && deviceTitelCoupler != null)
                {
                    if (filterPort == 255 || deviceTitelInput.port.Wert == filterPort)
                    {
                        if (appInput.RealInputChannel != null
                            || appInput.RealControlInstance != null)
                        {
                            if (!checkBox_FilterNotRenamed.Checked
                                || !appInput.titleChanged.Wert)
                            {
                                if (!checkBox_FilterOnlyUnused.Checked
                                    || !appInput.IsUsed)
                                {
                                    if (!checkBox_FilterOnlyNotMerged.Checked
                                        || deviceMergeSingleItemContainer.IsDeviceMerged(appInput.ConnectDeviceTitel) == false)
                                    {
                                        switch (inputSingleTypeSelect)
                                        {
                                            case TypeInputSingleType.Button:
                                                // The Button type accepts both button and switch
                                                // inputs; movement and light level each accept one
                                                // XmlName.
                                                if (appInput.XmlName == "AppInput_CouplerButton"
                                                    || appInput.XmlName == "AppInput_CouplerSwitch")
                                                {
                                                    show = true;
                                                }
                                                break;
                                            case TypeInputSingleType.Movement:
                                                if (appInput.XmlName == "AppInput_CouplerPir")
                                                {
                                                    show = true;
                                                }
                                                break;
                                            case TypeInputSingleType.LightLevel:
                                                if (appInput.XmlName == "AppInput_CouplerLightSensor")
                                                {
                                                    show = true;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return show;
        }

        /// <summary>
        /// Selecting changes by user.
        /// </summary>
        private void baseListControl_Input_OnSelectionChange(Element element)
        {
            // Pending edits are written for the previous selection before selectDevice and
            // selectSingleInput are cleared; in the other order, the typed titles would be lost or
            // applied to the new selection.
            RenameCoupler();
            RenameInput();

            // Raised while the combo texts are filled, so TextChanged does not mark them as user
            // edits or enable Rename.
            this.self = true;

            // States.
            this.selectDevice = null;
            this.selectSingleInput = null;

            // Clear.
            comboBox_SelectCoupler.Text = string.Empty;
            comboBox_SelectCoupler.Enabled = false;
            comboBox_SelectCoupler.Visible = false;
            comboBox_SelectInput.Text = string.Empty;
            comboBox_SelectInput.Enabled = false;
            comboBox_SelectInput.Visible = false;
            labelControl_InputName.Visible = false;

            // Uses modeUsedInList, the mode the list is really bound to, so the element is cast to
            // the type that list contains.
            switch (modeUsedInList)
            {
                case TypeMode.Coupler:
                    selectDevice = element as DeviceTitel;
                    if (selectDevice != null)
                    {
                        comboBox_SelectCoupler.Text = selectDevice.Titel.Text;
                        comboBox_SelectCoupler.Select();
                        comboBox_SelectCoupler.Enabled = true;
                    }
                    else
                    {
                        comboBox_SelectCoupler.Text = string.Empty;
                    }
                    comboBox_SelectCoupler.Visible = true;
                    break;
                case TypeMode.SingleInput:
                    selectSingleInput = element as AppInput;
                    if (selectSingleInput != null)
                    {
                        comboBox_SelectInput.Text = selectSingleInput.Titel.Text;
                        comboBox_SelectInput.Select();
                        comboBox_SelectInput.Enabled = true;
                        DeviceTitel deviceTitel = selectSingleInput.ConnectDeviceTitel;
                        if (deviceTitel != null)
                        {
                            // In single-input mode, the box for the owning coupler is filled too.
                            // It stays empty and disabled when the input has no input coupler.
                            DeviceTitel deviceTitelCoupler = deviceTitel.PropInputCoupler;
                            if (deviceTitelCoupler != null)
                            {
                                comboBox_SelectCoupler.Text = deviceTitelCoupler.Titel.Text;
                                comboBox_SelectCoupler.Select();
                                comboBox_SelectCoupler.Enabled = true;
                            }
                        }
                    }
                    comboBox_SelectInput.Visible = true;
                    comboBox_SelectCoupler.Visible = true;
                    labelControl_InputName.Visible = true;
                    break;
            }
            self = false;
            // After the fields are set: highlight the device on the sensor coupler search and
            // re-evaluate the Merge button for the new selection.
            this.ShowActualSelectCoupler();
            this.CheckMergeButtonEnable();
        }

        private void comboBox_SelectCoupler_Enter(object sender, System.EventArgs e)
        {
            comboBox_SelectCoupler.Select();
        }
        private void comboBox_SelectInput_Enter(object sender, System.EventArgs e)
        {
            comboBox_SelectInput.Select();
        }

        /// <summary>
        /// Only user typing (self false) marks the coupler title as pending and enables Rename.
        /// </summary>
        private void text_SelectCoupler_TextChanged(object sender, System.EventArgs e)
		{
			if (!self)
			{
				flagCouplerTitelChanged = true;
				if (btn_Rename.Enabled == false)
				{
					btn_Rename.Enabled = true;
				}
			}		
		}

        /// <summary>
        /// Return commits the pending edits through the Rename button logic, the same as clicking
        /// it.
        /// </summary>
        private void comboBox_SelectCoupler_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Rename_Click(null, null);
                e.Handled = true;
            }
        }
        private void text_SelectInput_TextChanged(object sender, System.EventArgs e)
		{
			if (!self)
			{
				flagInputTitelChanged = true;
			    if (btn_Rename.Enabled == false)
				{
					btn_Rename.Enabled = true;
				}
			}		
		}
        private void comboBox_SelectInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Rename_Click(null, null);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Only the flagged titles are written. With "only not renamed" checked, the refresh then
        /// hides the just-renamed entry, because the rename marks its titleChanged. In auto mode,
        /// select-by-event restarts so the next device can be picked.
        /// </summary>
        private void btn_Rename_Click(object sender, System.EventArgs e)
		{
			if (flagCouplerTitelChanged)
			{
				RenameCoupler();
			}

			if (flagInputTitelChanged)
			{
				RenameInput();
			}

            btn_Rename.Enabled = false;
            UpdateInputList();

            if (flagAutoSelectByEvent)
            {
                btn_StartSelectByEvent_Click(null, null);
            }
		}

        /// <summary>
        /// The target coupler depends on the list mode: the selected coupler itself, or the input
        /// coupler that owns the selected input. The stored title is read back into the box, and
        /// titleChanged is marked so the not-renamed filter sees it. The pending flag is cleared
        /// even when nothing was selected.
        /// </summary>
        private void RenameCoupler()
        {
            string couplerTitel = null;
            if (flagCouplerTitelChanged)
            {
                switch (modeUsedInList)
                {
                    case TypeMode.Coupler:
                        if (selectDevice != null)
                        {
                            selectDevice.ChangeTitel(comboBox_SelectCoupler.Text);
                            comboBox_SelectCoupler.Text = selectDevice.Titel.Text;
                            if (selectDevice.titleChanged != null)
                            {
                                selectDevice.titleChanged.ValidWert = true;
                            }
                        }
                        couplerTitel = selectDevice.Titel.Text;
                        break;
                    case TypeMode.SingleInput:
                        if (selectSingleInput != null)
                        {
                            DeviceTitel deviceTitel = selectSingleInput.ConnectDeviceTitel;
                            if (deviceTitel != null)
                            {
                                DeviceTitel deviceTitelCoupler = deviceTitel.PropInputCoupler;
                                if (deviceTitelCoupler != null)
                                {
                                    deviceTitelCoupler.ChangeTitel(comboBox_SelectCoupler.Text);
                                    comboBox_SelectCoupler.Text = deviceTitelCoupler.Titel.Text;
                                    if (deviceTitelCoupler.titleChanged != null)
                                    {
                                        deviceTitelCoupler.titleChanged.ValidWert = true;
                                    }
                                    couplerTitel = deviceTitelCoupler.Titel.Text;
                                }
                            }
                        }
                        break;
                }
                flagCouplerTitelChanged = false;
            }
            // A newly applied coupler title is added at the top of the box's list once; repeats
            // are skipped.
            if (!string.IsNullOrEmpty(couplerTitel)
                && !comboBox_SelectCoupler.Items.Contains(couplerTitel))
            {
                comboBox_SelectCoupler.Items.Insert(0, couplerTitel);
            }
        }

        /// <summary>
        /// Renames through the input container and marks the input as renamed. The flag is cleared
        /// even when no input is selected.
        /// </summary>
        private void RenameInput()
        {
            if (flagInputTitelChanged)
            {
                if (selectSingleInput != null)
                {
                    application.inputContainer.ChangeTitel(selectSingleInput, comboBox_SelectInput.Text);
                    comboBox_SelectInput.Text = selectSingleInput.Titel.Text;
                    if (selectSingleInput.titleChanged != null)
                    {
                        selectSingleInput.titleChanged.ValidWert = true;
                    }
                    if (!comboBox_SelectInput.Items.Contains(selectSingleInput.Titel.Text))
                    {
                        comboBox_SelectInput.Items.Insert(0, selectSingleInput.Titel.Text);
                    }
                }
                flagInputTitelChanged = false;
            }
        }

        /// <summary>
        /// Testfunction. This starts the blinking of the coupler.
        /// </summary>
        private void ShowActualSelectCoupler()
		{
			// Picks the device to highlight on the sensor coupler search. An input coupler yields
			// its first movement-sensor channel; a control coupler yields its first control
			// instance's input; a single input yields its movement part and also itself. A
			// movement part with a real input channel wins; otherwise a light sensor with a real
			// control instance is used. If neither applies, all highlights are cleared.
			AppInput deviceLightSensor = null;
			AppInput_CouplerPir devicePir = null;

			this.flagShowCoupler = false;
			switch (modeUsedInList)
			{
				case TypeMode.Coupler:
					DeviceTitel deviceTitel = baseListControl_Input.SelectElement as DeviceTitel;
					if (deviceTitel != null)
					{
						if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
						{
							for (int pos = 0; ; pos++)
							{
								DeviceTitel devTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel,
									deviceTitel, pos);
								if (devTitel == null)
								{
									break;
								}
								devicePir = devTitel.AppInput as AppInput_CouplerPir;
								if (devicePir != null)
								{
									break;
								}
							}
						}
						else
						{
							// Control-Device.
							deviceLightSensor = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.ControlInstance,
								deviceTitel, 0).AppInput;
						}
					}
					break;
				case TypeMode.SingleInput:
					devicePir = GetPirPartFromInput(baseListControl_Input.SelectElement as AppInput);
					deviceLightSensor = baseListControl_Input.SelectElement as AppInput;
					break;
			}

			if (this.sensorCouplerSearch != null)
			{
                if (devicePir != null
                    && devicePir.RealInputChannel != null)
				{
					this.sensorCouplerSearch.SelectCoupler(devicePir.RealInputChannel);
					this.flagShowCoupler = true;
				}
                else if (deviceLightSensor != null
                    && deviceLightSensor.RealControlInstance != null)
				{
					this.sensorCouplerSearch.SelectCoupler(deviceLightSensor.RealControlInstance);
					this.flagShowCoupler = true;
				}
			}
			if (!this.flagShowCoupler
				&& this.sensorCouplerSearch != null)
			{
				sensorCouplerSearch.UnselectAllCoupler();
			}
		}
        private delegate void TypeDlgCheckEnableByEvent();
        /// <summary>
        /// May be called from a thread other than the form's; Invoke then runs the check on the UI
        /// thread, and on the UI thread it runs directly.
        /// </summary>
        public void CheckEnableByEvent()
        {
            if (InvokeRequired)
            {
                TypeDlgCheckEnableByEvent dlg = new TypeDlgCheckEnableByEvent(DlgCheckEnableByEvent);
                Invoke(dlg);
            }
            else
            {
                DlgCheckEnableByEvent();
            }
        }
        public void DlgCheckEnableByEvent()
        {
            // Select-by-event is enabled only while the list shows at least one item. The status
            // label's background is reset each time.
            if (baseListControl_Input.GetShownItemCount() > 0)
            {
                btn_StartSelectByEvent.Enabled = true;
            }
            else
            {
                btn_StartSelectByEvent.Enabled = false;
            }
            labelControl_SelectByEvent.BackColor = Color.Transparent;
        }

        private void btn_StartSelectByEvent_Click(object sender, EventArgs e)
        {
            // A pending rename is committed before the device search starts.
            if (btn_Rename.Enabled)
            {
                btn_Rename_Click(null, null);
            }
            // Without a unit or with bad DALI voltage, the method returns before any state
            // changes, so auto mode and the wait flag stay as they were.
            if (application.daliUnit == null
                || !application.daliUnit.IsDaliVoltageOk())
            {
                // Kein sinnvoller Test möglich.
                return;
            }
            // One bit per port, with 0x0F for all ports. Only one port radio can be checked, so
            // exactly one assignment applies.
            byte portMask = 0x0F;
            if (radioButton_Filter_A.Checked)
            {
                portMask = 0x01;
            }
            if (radioButton_Filter_B.Checked)
            {
                portMask = 0x02;
            }
            if (radioButton_Filter_C.Checked)
            {
                portMask = 0x04;
            }
            if (radioButton_Filter_D.Checked)
            {
                portMask = 0x08;
            }

            // The type sent to the search: a sensor coupler maps to Movement, a button coupler to
            // Button, and single-input mode uses its own type.
            TypeInputSingleType inputTypeSelect = TypeInputSingleType.Button;
            switch (modeUsedInList)
            {
                case TypeMode.Coupler:
                    if (inputCouplerTypeSelect == TypeInputCouplerType.Sensor)
                    {
                        inputTypeSelect = TypeInputSingleType.Movement;
                    }
                    break;
                case TypeMode.SingleInput:
                    inputTypeSelect = inputSingleTypeSelect;
                    break;
            }

            // A change in port, type or mode triggers a full setup. Repeated starts with the same
            // parameters take the short resume path at the end.
            if (lastByEvent_PortMask != portMask
				|| lastByEvent_InputTypeSelect != inputTypeSelect
				|| lastByEvent_ModeUsedInList != modeUsedInList)
            {
                lastByEvent_PortMask = portMask;
				lastByEvent_InputTypeSelect = inputTypeSelect;
				lastByEvent_ModeUsedInList = modeUsedInList;
				this.clearCouplerData = true;

				baseListControl_Input.SelectElement = null;
                labelControl_SelectByEvent.Visible = true;
                labelControl_SelectByEvent.BackColor = Color.Red;

                // Fetched on every full setup. The resume path relies on it, and a full setup
                // always precedes a resume.
                this.deviceManager = application.daliUnit.GetMakeDeviceManager();
                // Without inverse-blinking support, devices are found through spy events: every
                // port's spy event is routed to DlgSelectionReceiveDaliItem, subscribed only once
                // per dialog.
                if (!this.application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.InversBlinking))
                {
                    // Test not supported.
                    if (!flagSetSpyDelegation)
                    {
                        flagSetSpyDelegation = true;
                        for (int pos = 0; pos < this.application.daliUnit.daliPortContainer.Count; pos++)
                        {
                            DaliPort daliPort = this.application.daliUnit.daliPortContainer[pos] as DaliPort;
                            if (daliPort != null)
                            {
                                daliPort.OnReceiveDaliItemSpy += new ReceiveDaliItemEventHandler(DlgSelectionReceiveDaliItem);
                            }
                        }
                    }
					// This branch checks inputSingleTypeSelect, the single-input type, in either
					// list mode, together with the option flag. It stops the application and sends
					// two fixed command sequences to the masked ports instead of opening the delay
					// dialog.
					if (inputSingleTypeSelect == TypeInputSingleType.Button
						&& Common.Options.GetOptionBool("SimplifyTestFunction"))
					{
						// Special sequence for not BroadCast supported devices, which 
						// sends a parallel event.
                        application.daliUnit.ApplicationStop(true, null, null);

                        DaliSequence sequenceTest = new DaliSequence();
						sequenceTest.AddThreeByteCommand(0xFF, 0x80 | 0x40, 39);
						sequenceTest.AddThreeByteCommand(0xFF, 0x80 | 0x40, 39);
						sequenceTest.AddThreeByteCommand(0x80 | 7, 0xD1, 0);
						sequenceTest.AddThreeByteCommand(0x80 | 7, 0xD1, 0);

						// Buttonsimulation 1.
						application.daliUnit.daliPortContainer.SendDaliSequence(sequenceTest, portMask);

                        sequenceTest.AddThreeByteCommand(0xFF, 0xC0 | 0x01, 98);
						sequenceTest.AddThreeByteCommand(0xFF, 0xC0 | 0x01, 98);
						sequenceTest.AddThreeByteCommand(0xFF, 0xC0 | 0x03, 98);
						sequenceTest.AddThreeByteCommand(0xFF, 0xC0 | 0x03, 98);
						sequenceTest.AddThreeByteCommand(0xFF, 0xC0 | 0x04, 99);
						sequenceTest.AddThreeByteCommand(0xFF, 0xC0 | 0x04, 99);
						sequenceTest.AddThreeByteCommand(0xC0 | 1, 0x30, 2);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 103);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 103);
						sequenceTest.AddThreeByteCommand(0xC0 | 1, 0x30, 25);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 0);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 0);
						sequenceTest.AddThreeByteCommand(0xC0 | 1, 0x30, 20);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 35);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 35);
						sequenceTest.AddThreeByteCommand(0xC0 | 1, 0x30, 0);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 35);
						sequenceTest.AddThreeByteCommand(0xFF, 0xFF, 35);

						// Buttonsimulation 2.
						application.daliUnit.daliPortContainer.SendDaliSequence(sequenceTest, portMask);
					}
					else
					{
                        // Otherwise a modal dialog runs with the mask, type and
                        // DlgFilterEventInput as filter. clearCouplerData is true only on the
                        // first run after a parameter change.
                        NamingInputConfigDelayForm namingInputConfigDelayForm = new NamingInputConfigDelayForm();
						namingInputConfigDelayForm.SetData(application, portMask, 
							inputTypeSelect, new FilterActionHandler(DlgFilterEventInput), clearCouplerData);
						namingInputConfigDelayForm.ShowDialog();
						this.clearCouplerData = false;
					}

                    // Subscrible can work only if spy is active. 
                    if (application.daliUnit.daliUnitProperties.spy.Valid == false
                        || application.daliUnit.daliUnitProperties.spy.Wert < 1)
                    {
                        application.daliUnit.daliUnitProperties.SpyOnlySignal();
                    }
                }
                else
                {
					// Test not supported but InversBlinking
					if (application.CheckExistActualDaliDeviceOnIoT())
					{
                        const string titel = "Question";
                        const string messageString = "Device list must by sychnronized to the last state on the controller";
                        if (MessageBox.Show(string.Format(messageString), titel, MessageBoxButtons.OKCancel) == DialogResult.OK)
						{
							application.UpdateToActualDaliDeviceOnIoT(new DeviceManager.DeviceManagerResultHandler(DlgDeviceManagerReadData));
						}
						else
						{
							return;
						}
					}

					// Exactly one blink flag is set, chosen by inputSingleTypeSelect. The start
					// call always passes mask 0x0F, so all ports blink whatever port filter is
					// selected.
					bool blinkE11 = false;
					bool blinkD11 = false;
					bool blinkD110 = false;
					switch (inputSingleTypeSelect)
					{
						case TypeInputSingleType.Button:
							blinkE11 = true;
							break;
						case TypeInputSingleType.Movement:
							blinkD11 = true;
							break;
						case TypeInputSingleType.LightLevel:
							blinkD110 = true;
							break;
					}
					deviceManager.InverseBlinkingStart(0x0F, blinkE11, blinkD11, blinkD110,
						false, 0, new DeviceManager.InversBlinkingEventHandler(DlgInversBlinking));
                    deviceManager.InversBlinkingLoopStart();
                    // Marks blinking as started so FormClosed finishes it.
                    flagUseInversBlinking = true;
                }
            }
            else
            {
                // Resume path: the selection is cleared and the blink loop is restarted with the
                // existing device manager.
                baseListControl_Input.SelectElement = null;
                labelControl_SelectByEvent.Visible = true;
                deviceManager.InversBlinkingLoopStart();
            }
            // Both paths end here: auto mode stays on, the label's colour is saved, the dialog
            // waits for the next event, and the input list gets focus.
            flagAutoSelectByEvent = true;
            labelControl_SelectByEvent.SaveBackColor = Color.Green;
            flagWaitForEvent = true;
            baseListControl_Input.Focus();
        }

		/// <summary>
		/// The result flags are ignored; the list is simply rebuilt from the synced data.
		/// </summary>
		private void DlgDeviceManagerReadData(bool parOk, bool parFlagExistErrorData, byte parErrorId)
		{
			UpdateInputList();
		}

		/// <summary>
		/// Filter handed to the delay dialog. It maps a device title to what the input list shows
		/// (its input or control coupler in coupler mode, its AppInput in single mode) and applies
		/// that list's filter. Anything that is not a device title is rejected.
		/// </summary>
		private bool DlgFilterEventInput(Element parElement)
		{
			DeviceTitel deviceTitel = parElement as DeviceTitel;
			if (deviceTitel != null)
			{
				switch (modeUsedInList)
				{
					case TypeMode.Coupler:
						DeviceTitel deviceTitelCoupler = null;
						deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, deviceTitel, 0);
						if (deviceTitelCoupler == null)
						{
							deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, deviceTitel, 0);
						}
						return DlgBaseListControl_Input_Coupler_Filter(deviceTitelCoupler);
					case TypeMode.SingleInput:
						return DlgBaseListControl_Input_SingleInput_Filter(deviceTitel.AppInput);
				}
			}
			return false;
		}

        /// <summary>
        /// Spy handler, active only while waiting. The DALI item is turned into a monitor item and
        /// then into an AppInput. In coupler mode, light-sensor inputs are skipped and the owning
        /// coupler is tested instead. The first element that passes the list filter ends the wait
        /// and becomes the selection.
        /// </summary>
        private void DlgSelectionReceiveDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (flagWaitForEvent)
            {
                InputDeviceEventMonitorItem monitorItem = InputDeviceEventMonitor.MakeMonitorItem(daliItem, 
                    this.application.daliUnit, false);
                if (monitorItem != null)
                {
                    AppInput appInput = AppInputContainer.GetInputFromRealDevice(monitorItem.InputElement);
                    if (appInput != null)
                    {
						switch (modeUsedInList)
						{
							case TypeMode.Coupler:
                                if (appInput.XmlName != "AppInput_CouplerLightSensor")
                                {
                                    DeviceTitel deviceTitelCoupler = appInput.ConnectDeviceTitel;
                                    {
                                        DeviceTitel deviceTitel = null;
                                        deviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, deviceTitelCoupler, 0);
                                        if (deviceTitel == null)
                                        {
                                            deviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, deviceTitelCoupler, 0);
                                        }
                                        if (this.DlgBaseListControl_Input_Coupler_Filter(deviceTitel))
                                        {
                                            flagWaitForEvent = false;
                                            this.labelControl_SelectByEvent.SetVisible(false);
                                            baseListControl_Input.SelectElement = deviceTitel;
                                        }
                                    }
                                }
								break;
							case TypeMode.SingleInput:
                                if (DlgBaseListControl_Input_SingleInput_Filter(appInput))
                                {
                                    flagWaitForEvent = false;
                                    this.labelControl_SelectByEvent.SetVisible(false);
                                    baseListControl_Input.SelectElement = appInput;
                                }
								break;
						}
					}
                }
            }
        }

        /// <summary>
        /// Blinking callback. Only equipment blinking is handled: mode 0 looks up a control-device
        /// instance, any other mode looks up an input-device channel, each by port, short address
        /// and instance. A match that passes the list filter ends the wait, selects it and stops
        /// the blink loop.
        /// </summary>
        public void DlgInversBlinking(DeviceManager.TypeInversBlinking parTypeInversBlinking, 
            byte parSyrovioMode, byte parPort, byte parShortAddress, byte parInstance)
        {
            if (flagWaitForEvent)
            {
                AppInput appInput = null;
                switch (parTypeInversBlinking)
                {
                    case DeviceManager.TypeInversBlinking.EquiptmentBlinking:
                        if (parSyrovioMode == 0)
                        {
                            ControlInstance controlInstance = application.daliUnit.controlDeviceContainer.GetMakeControlDeviceInstance(parPort, parShortAddress, parInstance);
                            if (controlInstance != null)
                            {
                                appInput = controlInstance.DeviceTitel.AppInput;
                            }
                        }
                        else
                        {
                            InputChannel inputChannel = application.daliUnit.inputDeviceContainer.GetMakeInputDeviceChannel(parPort, parShortAddress, parInstance);
                            if (inputChannel != null)
                            {
                                appInput = inputChannel.DeviceTitel.AppInput;
                            }
                        }

                        if (appInput != null)
                        {
                            switch (modeUsedInList)
                            {
                                case TypeMode.Coupler:
                                    if (appInput.XmlName != "AppInput_CouplerLightSensor")
                                    {
                                        DeviceTitel deviceTitel = appInput.ConnectDeviceTitel;
                                        // Unlike the spy handler, this path looks only for an
                                        // input coupler and has no control-coupler fallback.
                                        DeviceTitel deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, deviceTitel, 0);
                                        if (this.DlgBaseListControl_Input_Coupler_Filter(deviceTitelCoupler))
                                        {
                                            flagWaitForEvent = false;
                                            this.labelControl_SelectByEvent.SetVisible(false);
                                            baseListControl_Input.SelectElement = deviceTitelCoupler;
                                            if (deviceManager != null)
                                            {
                                                deviceManager.InversBlinkingLoopStop();
                                            }
                                        }
                                    }
                                    break;
                                case TypeMode.SingleInput:
                                    if (DlgBaseListControl_Input_SingleInput_Filter(appInput))
                                    {
                                        flagWaitForEvent = false;
                                        this.labelControl_SelectByEvent.SetVisible(false);
                                        baseListControl_Input.SelectElement = appInput;
                                        if (deviceManager != null)
                                        {
                                            deviceManager.InversBlinkingLoopStop();
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        private delegate void TypeDlgUpdateBlinkChain();
        /// <summary>
        /// The shownd list has changed => Cleanup chain container.
        /// </summary>
        private void UpdateBlinkChain()
        {
            // Called from UpdateInputList; if it runs off the UI thread, the rebuild is marshalled
            // back with Invoke.
            if (InvokeRequired)
            {
                TypeDlgUpdateBlinkChain dlg = new TypeDlgUpdateBlinkChain(DlgUpdateBlinkChain);
                Invoke(dlg);
            }
            else
            {
                DlgUpdateBlinkChain();
            }
        }
        private void DlgUpdateBlinkChain()
        {
            // The chain is offered only for movement or light-level types with more than one shown
            // item. It reads inputSingleTypeSelect even in coupler mode.
            bool enable = false;
            if (inputSingleTypeSelect == TypeInputSingleType.LightLevel
                || inputSingleTypeSelect == TypeInputSingleType.Movement)
            {
                if (baseListControl_Input.GetShownItemCount() > 1)
                {
                    enable = true;
                }
            }

            // Any running chain is stopped on every rebuild, because the list it walked may have
            // changed.
            BlinkStop();
            groupBox_BlinkChain.Visible = enable;
            if (enable)
            {
                if (chainList == null)
                {
                    chainList = new ElementContainer();
                }
                else
                {
                    chainList.Clear();
                }

                AppInput appInput = null;

                // Only single-input mode fills the chain; in coupler mode it stays empty, so Start
                // only shows the message.
                switch (modeSelect)
                {
                    case TypeMode.Coupler:
                        break;
                    case TypeMode.SingleInput:
                        appInput = baseListControl_Input.SelectElement as AppInput;
                        // The walk starts at the selected input's index (0 if none), visits every
                        // container entry once and wraps at the end, keeping the entries the
                        // filter accepts. Example: 5 entries with index 3 selected are visited in
                        // the order 3, 4, 0, 1, 2.
                        int cnt = application.inputContainer.GetIndexOfElement(appInput);
                        if (cnt < 0)
                        {
                            cnt = 0;
                        }
                        int pos = cnt;
                        do
                        {
                            appInput = application.inputContainer.GetElement(pos) as AppInput;
                            if (appInput != null)
                            {
                                if (DlgBaseListControl_Input_SingleInput_Filter(appInput))
                                {
                                    chainList.Add(appInput);
                                }
                            }
                            pos++;
                            if (pos >= application.inputContainer.Count)
                            {
                                pos = 0;
                            }
                        }
                        while (pos != cnt);
                        break;
                }
                // The position is reset so the next forward step lands on the first chain entry,
                // which is the selected input if it passed the filter.
                this.chainPosition = -1;
                this.chainDirection = false;
            }
        }
        /// <summary>
        /// Stops the timer and resets the buttons. Run becomes Stop; Nothing stays Nothing.
        /// </summary>
        private void BlinkStop()
        {
            timer.Enabled = false;
            if (chainState == TypeChainState.Run)
            {
                chainState = TypeChainState.Stop;
            }
            btn_ChainStart.Enabled = true;
            btn_ChainStop.Enabled = false;
        }

        private void btn_ChainStart_Click(object sender, System.EventArgs e)
        {
            // An empty chain only shows a message, and the state and buttons stay unchanged.
            if (chainList.Count == 0)
            {
                MessageBox.Show("Text!! Zu wenig Geräte für eine Suchkette!");
            }
            else
            {
                // A position left over from a longer chain is reset so SelectNext stays in range.
                if (chainPosition >= chainList.Count)
                {
                    chainPosition = -1;
                }
                chainDirection = false;
                // Two or more entries run on the timer at the chosen interval. A failed read of
                // the interval is swallowed and leaves the state unchanged. A single entry only
                // sets Stop, and the step buttons stay disabled from load.
                if (chainList.Count > 1)
                {
                    try
                    {
                        int time = (int)comboBox_ChainSpeed.SelectedValue;
                        timer.Interval = time;
                        timer.Enabled = true;
                        chainState = TypeChainState.Run;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    chainState = TypeChainState.Stop;
                }

                if (chainState == TypeChainState.Run)
                {
                    btn_ChainStart.Enabled = false;
                    btn_ChainStop.Enabled = true;
                    btn_ChainBack.Enabled = true;
                    btn_ChainForward.Enabled = true;
                }
            }

        }

        private void btn_ChainStop_Click(object sender, System.EventArgs e)
        {
            BlinkStop();
        }

        /// <summary>
        /// While the timer runs, only the direction flips; when stopped, one step is taken by hand.
        /// </summary>
        private void btn_ChainBack_Click(object sender, System.EventArgs e)
        {
            chainDirection = true;
            if (chainState == TypeChainState.Stop)
            {
                SelectNext();
            }
        }

        private void btn_ChainForward_Click(object sender, System.EventArgs e)
        {
            chainDirection = false;
            if (chainState == TypeChainState.Stop)
            {
                SelectNext();
            }
        }

        /// <summary>
        /// A new speed is applied at once, even to a running timer; a failed cast is ignored.
        /// </summary>
        private void comboBox_ChainSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!self)
            {
                try
                {
                    int time = (int)comboBox_ChainSpeed.SelectedValue;
                    timer.Interval = time;
                }
                catch
                {
                }
            }
        }

        private void timer_Tick(object sender, System.EventArgs e)
		{
			SelectNext();
		}


		/// <summary>
        /// Select the next element in the chainlist.
        /// </summary>
        private void SelectNext()
        {
            // Forward wraps past the end to 0; backward from 0 or -1 wraps to the last entry.
            // Example with 3 entries: forward -1→0→1→2→0, and backward from -1 goes straight to 2.
            if (application == null)
            {
                return;
            }

            if (!chainDirection)
            {
                chainPosition++;
                if (chainPosition >= chainList.Count)
                {
                    chainPosition = 0;
                }
            }
            else
            {
                if (chainPosition <= 0)
                {
                    chainPosition = chainList.Count - 1;
                }
                else
                {
                    chainPosition--;
                }
            }
            baseListControl_Input.SelectElement = chainList[chainPosition];
        }

        //==========================================================================================
        //	Region Merge
        //==========================================================================================

        private void UpdateMergeList()
        {
            // The replace list is rebound only when the mode changed; otherwise its filter runs
            // again. On a rebind, the columns, the filter and the container (replace items of the
            // first merge item) are taken from the current mode's data.
            StringContainer collectedRegionContainer = null;
            DeviceMergeItem mergeItem = null;

            if (application != null)
            {
                if (this.modeUsedInMergeList != modeSelect)
                {
                    modeUsedInMergeList = modeSelect;

                    bool itemMergeExist = false;
                    switch (modeUsedInMergeList)
                    {
                        case TypeMode.Coupler:
                            if (this.dataItemList_ReplaceInput_Coupler == null)
                            {
                                this.dataItemList_ReplaceInput_Coupler = new DataItemDiscriptorList();
                                this.dataItemList_ReplaceInput_Coupler.AddItem(new DataItemDiscriptor("originalDevice", "IDS_L_OriginalDevice", 150));
                                this.dataItemList_ReplaceInput_Coupler.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UsedInRegion", 150));
                                this.dataItemList_ReplaceInput_Coupler.AddItem(new DataItemDiscriptor("replaceDevice", "IDS_L_ReplaceDevice", 150));
                            }
                            // Registers the ReplaceItem XML name as shown on every rebind.
                            baseListControl_Replace.AddShownXmlName("ReplaceItem");
                            this.baseListControl_Replace.DataItemList = this.dataItemList_ReplaceInput_Coupler;
                            baseListControl_Replace.SetFilter(new FilterActionHandler(BaseListControl_Replace_Filter));
                            itemMergeExist = this.existMergeCouplerItems;
                            collectedRegionContainer = this.regionCollectionMergeCoupler;

                            mergeItem = this.deviceMergeCouplerItemContainer.GetElement(0) as DeviceMergeItem;
                            if (mergeItem != null)
                            {
                                this.baseListControl_Replace.SetContainer(mergeItem.PropReplaceItemContainer);
                            }                            

                            break;
                        case TypeMode.SingleInput:
                            if (this.dataItemList_ReplaceInput_SingleInput == null)
                            {
                                this.dataItemList_ReplaceInput_SingleInput = new DataItemDiscriptorList();
                                this.dataItemList_ReplaceInput_SingleInput.AddItem(new DataItemDiscriptor("originalDevice", "IDS_L_OriginalDevice", 150));
                                this.dataItemList_ReplaceInput_SingleInput.AddItem(new DataItemDiscriptor("channel", "IDS_Channel", 40));
                                this.dataItemList_ReplaceInput_SingleInput.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UsedInRegion", 150));
                                this.dataItemList_ReplaceInput_SingleInput.AddItem(new DataItemDiscriptor("replaceDevice", "IDS_L_ReplaceDevice", 150));
                            }
                            baseListControl_Replace.AddShownXmlName("ReplaceItem");
                            this.baseListControl_Replace.DataItemList = this.dataItemList_ReplaceInput_SingleInput;
                            baseListControl_Replace.SetFilter(new FilterActionHandler(BaseListControl_Replace_Filter));
                            itemMergeExist = this.existMergeSingleItems;
                            collectedRegionContainer = this.regionCollectionMergeSingle;

                            mergeItem = this.deviceMergeSingleItemContainer.GetElement(0) as DeviceMergeItem;
                            if (mergeItem != null)
                            {
                                this.baseListControl_Replace.SetContainer(mergeItem.PropReplaceItemContainer);
                            }
                            break;
                    }

                    // With merge items present, the Merge tab is added if missing and the region
                    // combo is refilled: the all-regions entry first, then each collected region.
                    // Without merge items, the tab is removed.
                    if (itemMergeExist)
                    {
                        if (!tabControl1.Controls.Contains(tabPage_Merge))
                        {
                            tabControl1.Controls.Add(tabPage_Merge);
                        }

                        tabPage_Merge.Select();

                        comboBox_FilterRegions.Items.Clear();
                        this.allRegionItemString = "- Alle Regionen -";
                        comboBox_FilterRegions.Items.Add(allRegionItemString);
                        if (collectedRegionContainer != null)
                        {
                            for (int cnt = 0; cnt < collectedRegionContainer.Count; cnt++)
                            {
                                comboBox_FilterRegions.Items.Add(collectedRegionContainer[cnt]);
                            }
                        }

                        // Raised so the SelectedIndexChanged handler does not call back into this
                        // method while the default entry is set.
                        this.self = true;
                        comboBox_FilterRegions.Text = allRegionItemString;
                        this.self = false;
                    }
                    else
                    {
                        if (tabControl1.Controls.Contains(tabPage_Merge))
                        {
                            tabControl1.Controls.Remove(tabPage_Merge);
                        }
                    }
                }
                else
                {
                    baseListControl_Replace.UpdateList();
                }
            }
        }

        /// <summary>
        /// The mode is unchanged here, so UpdateMergeList only refilters with the new region.
        /// </summary>
        private void comboBox_FilterRegions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!self)
            {
                UpdateMergeList();
            }
        }

        private void checkBox_DummyDevice_Click(object sender, System.EventArgs e)
        {
            if (!self)
            {
                UpdateMergeList();
            }
        }

        /// <summary>
        /// Filter for showing only ReplaceItem's with replace candidates.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private bool BaseListControl_Replace_Filter(Element element)
        {
            // An item is shown only when both parts hold. The region part needs a matching dummy
            // state, usability for replacement (unless "only not merged" is off), and either the
            // all-regions entry or a listed region. The mode part checks the device type.
            bool showOnRegionFilter = false;
            bool showOnModeFilter = false;

			ReplaceItem replaceItem = element as ReplaceItem;
			if (replaceItem != null
                && replaceItem.deviceTitel != null
                && replaceItem.deviceTitel.IsDummyDevice == checkBox_DummyDevice.Checked)
			{
                if (replaceItem.IsUsableForReplacement() || !checkBox_FilterOnlyNotMerged.Checked)
                {
                    if (this.comboBox_FilterRegions.Text == this.allRegionItemString
                        || (replaceItem.connectedRegions != null && replaceItem.connectedRegions.Exist(this.comboBox_FilterRegions.Text)))
                    {
                        showOnRegionFilter = true;
                    }
                }
			}
            switch (modeUsedInMergeList)
            {
                case TypeMode.Coupler:
                    // For each index, the input-channel user is tried first, then the
                    // control-instance user at the same index. The loop ends when both are missing
                    // or at the first type match: Button needs value 1, Sensor accepts 2 or 3.
                    for(int cnt = 0; ; cnt++)
                    {
                        DeviceTitel deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel,
                            replaceItem.deviceTitel, cnt);
                        if (deviceTitel == null)
                        {
                            deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.ControlInstance,
                                replaceItem.deviceTitel, cnt);
                            if (deviceTitel == null)
                            {
                                break;
                            }
                        }
                        switch (inputCouplerTypeSelect)
                        {
                            case TypeInputCouplerType.Button:
                                if (deviceTitel.deviceType.Wert == 1)
                                {
                                    showOnModeFilter = true;
                                }
                                break;
                            case TypeInputCouplerType.Sensor:
                                if (deviceTitel.deviceType.Wert == 2
                                    || deviceTitel.deviceType.Wert == 3)
                                {
                                    showOnModeFilter = true;
                                }
                                break;
                        }
                        if (showOnModeFilter)
                        {
                            break;
                        }
                        
                    }
                    break;
                case TypeMode.SingleInput:
                    // Single items compare their own deviceType value: 1 for Button, 2 for
                    // Movement, 3 for LightLevel.
                    switch (inputSingleTypeSelect)
                    {
                        case TypeInputSingleType.Button:
                            if (replaceItem.deviceTitel.deviceType.Wert == 1)
                            {
                                showOnModeFilter = true;
                            }
                            break;
                        case TypeInputSingleType.Movement:
                            if (replaceItem.deviceTitel.deviceType.Wert == 2)
                            {
                                showOnModeFilter = true;
                            }
                            break;
                        case TypeInputSingleType.LightLevel:
                            if (replaceItem.deviceTitel.deviceType.Wert == 3)
                            {
                                showOnModeFilter = true;
                            }
                            break;
                    }
                    break;
            }

            return showOnRegionFilter && showOnModeFilter;
        }

        /// <summary>
        /// Selection changed.
        /// </summary>
        private void baseListControl_Replace_OnSelectionChange(Element element)
        {
            // A new replace selection changes both the Merge button state and whether the remove
            // menu is offered.
            this.CheckMergeButtonEnable();
            this.UpdateListeContextMenue();
        }

        /// <summary>
        /// The selected unused device, the coupler title or the input's connected title, is wrapped
        /// and offered as a replacement. Only on success are all lists, the menu and the button
        /// refreshed. Auto select-by-event restarts either way.
        /// </summary>
        private void btn_Merge_Click(object sender, System.EventArgs e)
        {
            ReplaceItem replaceItem = this.baseListControl_Replace.SelectElement as ReplaceItem;
            if (replaceItem != null)
            {
                switch (modeSelect)
                {
                    case TypeMode.Coupler:
                        if (selectDevice != null)
                        {
                            UnusedItem unusedItem = new UnusedItem(selectDevice);
                            if (replaceItem.AddReplacement(unusedItem, false))
                            {
                                this.UpdateMergeList();
                                this.UpdateInputList();
                                this.UpdateListeContextMenue();
                                this.CheckMergeButtonEnable();
                            }
                        }
                        break;
                    case TypeMode.SingleInput:
                        if (selectSingleInput != null)
                        {
                            UnusedItem unusedItem = new UnusedItem(selectSingleInput.ConnectDeviceTitel);
                            if (replaceItem.AddReplacement(unusedItem, false))
                            {
                                this.UpdateMergeList();
                                this.UpdateInputList();
                                this.UpdateListeContextMenue();
                                this.CheckMergeButtonEnable();
                            }
                        }
                        break;
                }
            }
            if (flagAutoSelectByEvent)
            {
                btn_StartSelectByEvent_Click(null, null);
            }
        }

        /// <summary>
        /// Merge is enabled only when a usable replace item and a device for the current mode are
        /// selected. It is then switched off if the device is already merged, if its coupler or any
        /// of its channels is merged, or if it is in use. Example: an unused input whose input
        /// coupler is merged keeps Merge disabled.
        /// </summary>
        private void CheckMergeButtonEnable()
        {
            bool enable = false;
            if (this.baseListControl_Replace.SelectElement != null)
            {
                if ((this.selectSingleInput != null
                        && this.modeSelect == TypeMode.SingleInput)
                    || (this.selectDevice != null
                        && this.modeSelect == TypeMode.Coupler))
                {
                    // Replace-Item selected with another selected unused device.
                    ReplaceItem replaceItem = this.baseListControl_Replace.SelectElement as ReplaceItem;
                    if (replaceItem != null
                        && replaceItem.IsUsableForReplacement())
                    {
                        enable = true;
                    }
                }
            }

            // Check unused device
            if (selectSingleInput != null 
                && this.modeSelect == TypeMode.SingleInput)
            {
                if (this.deviceMergeSingleItemContainer.IsDeviceMerged(this.selectSingleInput.ConnectDeviceTitel) == true)
                {
                    // de-select exist in other merge rule as original configration.
                    enable = false;
                }

                DeviceTitel deviceTitelCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler,
                    selectSingleInput.ConnectDeviceTitel, 0);
                if (this.deviceMergeCouplerItemContainer.IsDeviceMerged(deviceTitelCoupler) == true)
                {
                    // de-select exist in other merge rule as original configration.
                    enable = false;
                }

                // Check if selected device is used in other app.
                if (this.selectSingleInput.IsUsed)
                {
                    enable = false;
                }
            }


            if (this.selectDevice != null
                && this.modeSelect == TypeMode.Coupler)
            {
                if (this.deviceMergeCouplerItemContainer.IsDeviceMerged(this.selectDevice) == true)
                {
                    // de-select exist in other merge rule as original configration.
                    enable = false;
                }
                for (int cnt = 0; ; cnt++)
                {
                    DeviceTitel deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel,
                        this.selectDevice, cnt);
                    if (deviceTitel == null)
                    {
                        break;
                    }

                    if (this.deviceMergeSingleItemContainer.IsDeviceMerged(deviceTitel) == true)
                    {
                        // de-select exist in other merge rule as original configration.
                        enable = false;
                        break;
                    }
                }

                // Check if selected device is used in other app.
                if (this.selectDevice.IsUsedInAction)
                {
                    enable = false;
                }
            }

            // Set new state to list.
            btn_Merge.Enabled = enable;
        }

        /// <summary>
        /// Embed a context menu to the listview if all conditions are correct.
        /// </summary>
        private void UpdateListeContextMenue()
		{
			// The menu is built once, on first need, and reused. It is attached to the replace
			// list only while the selected item already has a replacement.
			bool enable = false;
			if (this.baseListControl_Replace.SelectElement != null)
			{
				ReplaceItem replaceItem = this.baseListControl_Replace.SelectElement as ReplaceItem;
				if (replaceItem != null)
				{
					if (replaceItem.ExistReplacement())
					{
						if (contextMenuMerge == null)
						{
							// ContextMenuStrip.
							contextMenuMerge = new System.Windows.Forms.ContextMenuStrip();
							contextMenuMerge.Name = "contextMenu";
							contextMenuMerge.BackColor = System.Drawing.Color.Transparent;
							contextMenuMerge.Size = new System.Drawing.Size(121, 70);
							// MenuItem-Delete.
							System.Windows.Forms.ToolStripMenuItem menuItem_Remove = new System.Windows.Forms.ToolStripMenuItem();
							menuItem_Remove.Name = "menuItem_Remove";
							menuItem_Remove.Size = new System.Drawing.Size(120, 22);
							menuItem_Remove.Text = Resource.GetString("IDS_M_Remove");
							menuItem_Remove.Click += new System.EventHandler(this.menuItem_Remove_Click);
							// Build the ContextMenuStrip.
							contextMenuMerge.Items.Add(menuItem_Remove);
						}
						enable = true;
					}
				}
			}

			if (enable)
			{
				baseListControl_Replace.ListContextMenuStrip = contextMenuMerge;
			}
			else
			{
				baseListControl_Replace.ListContextMenuStrip = null;
			}
		}

        /// <summary>
        /// Context Menu was selected for remove a merge item.
        /// </summary>
        private void menuItem_Remove_Click(object sender, System.EventArgs e)
		{
			if (this.baseListControl_Replace.SelectElement != null)
			{
				ReplaceItem replaceItem = this.baseListControl_Replace.SelectElement as ReplaceItem;
				if (replaceItem != null)
				{
					// After removal, UpdateInputList refreshes the input list and, through its own
					// call, the replace list.
					replaceItem.RemoveReplacement();
                    UpdateInputList();
                    this.CheckMergeButtonEnable();
				}
			}
		}

        /// <summary>
        /// Merges are written to the application only here, for both containers. FormClosed does
        /// not call DoMerge.
        /// </summary>
        private void btn_Ok_Click(object sender, System.EventArgs e)
		{
            if (deviceMergeSingleItemContainer != null)
            {
                this.deviceMergeSingleItemContainer.DoMerge(application);
            }
            if (deviceMergeCouplerItemContainer != null)
            {
                this.deviceMergeCouplerItemContainer.DoMerge(application);
            }
            this.Close();
        }


        /// <summary>
        /// Returns the input itself when it is a movement sensor, the movement part of a light
        /// sensor, and null for any other input or for null.
        /// </summary>
        AppInput_CouplerPir GetPirPartFromInput(AppInput parInput)
        {
            AppInput_CouplerPir pir = parInput as AppInput_CouplerPir;
            if (pir != null)
            {
                return pir;
            }

            AppInput_CouplerLightSensor lightSensor = parInput as AppInput_CouplerLightSensor;
            if (lightSensor != null)
            {
                return lightSensor.GetPirPartFromInput();
            }
            return null;
        }


        /// <summary>
        /// This is the filter in a DeviceTitelContainer and the InputContainer for using a 
        /// device as a merge candidate.
        /// </summary>
        /// <param name="parDeviceTitel"></param>
        /// <returns></returns>
        private bool DelegateUsedForMergingAsUnusedDevice(DeviceTitel parDeviceTitel)
        {
            // Answers the containers' question whether a device is already merged, in either the
            // coupler or the single-input merge list.
            if (deviceMergeCouplerItemContainer.IsDeviceMerged(parDeviceTitel))
            {
                return true;
            }
            if (deviceMergeSingleItemContainer.IsDeviceMerged(parDeviceTitel))
            {
                return true;
            }
            return false;
        }


        //==========================================================================================
        //	Windows Form Designer generated code
        //==========================================================================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: only managed components, and only when disposing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            Common.DataItemDiscriptorList dataItemDiscriptorList2 = new Common.DataItemDiscriptorList();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.checkBox_FilterOnlyUnused = new System.Windows.Forms.CheckBox();
            this.btn_ChainForward = new System.Windows.Forms.Button();
            this.checkBox_FilterNotRenamed = new System.Windows.Forms.CheckBox();
            this.label_ChainSpeed = new System.Windows.Forms.Label();
            this.comboBox_ChainSpeed = new System.Windows.Forms.ComboBox();
            this.radioButton_Filter_D = new System.Windows.Forms.RadioButton();
            this.radioButton_Filter_C = new System.Windows.Forms.RadioButton();
            this.radioButton_Filter_B = new System.Windows.Forms.RadioButton();
            this.radioButton_Filter_A = new System.Windows.Forms.RadioButton();
            this.radioButton_FilterAllPorts = new System.Windows.Forms.RadioButton();
            this.btn_ChainStart = new System.Windows.Forms.Button();
            this.btn_ChainBack = new System.Windows.Forms.Button();
            this.btn_ChainStop = new System.Windows.Forms.Button();
            this.groupBox_Filter = new System.Windows.Forms.GroupBox();
            this.checkBox_FilterOnlyNotMerged = new System.Windows.Forms.CheckBox();
            this.groupBox_BlinkChain = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Name = new System.Windows.Forms.TabPage();
            this.comboBox_SelectInput = new System.Windows.Forms.ComboBox();
            this.comboBox_SelectCoupler = new System.Windows.Forms.ComboBox();
            this.btn_Rename = new System.Windows.Forms.Button();
            this.labelControl_InputName = new Common.Controls.LabelControl();
            this.Label_CouplerName = new Common.Controls.LabelControl();
            this.Label_Rename = new Common.Controls.LabelControl();
            this.tabPage_Merge = new System.Windows.Forms.TabPage();
            this.checkBox_DummyDevice = new System.Windows.Forms.CheckBox();
            this.label_FilterZone = new System.Windows.Forms.Label();
            this.comboBox_FilterRegions = new System.Windows.Forms.ComboBox();
            this.btn_Merge = new System.Windows.Forms.Button();
            this.baseListControl_Replace = new Common.Controls.BaseListControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Mode_SingleInput = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode_Device = new System.Windows.Forms.RadioButton();
            this.groupBox_TypeSingleInput = new System.Windows.Forms.GroupBox();
            this.radioButton_Type_Movement = new System.Windows.Forms.RadioButton();
            this.radioButton_Type_LightSensor = new System.Windows.Forms.RadioButton();
            this.radioButton_Type_Button = new System.Windows.Forms.RadioButton();
            this.groupBox_TypeCouplerInput = new System.Windows.Forms.GroupBox();
            this.radioButton_Type_SensorCoupler = new System.Windows.Forms.RadioButton();
            this.radioButton_Type_ButtonCoupler = new System.Windows.Forms.RadioButton();
            this.groupBox_SelectByEvent = new System.Windows.Forms.GroupBox();
            this.labelControl_SelectByEvent = new Common.Controls.LabelControl();
            this.btn_StartSelectByEvent = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.labelControl_Action = new Common.Controls.LabelControl();
            this.labelControl_ListGear = new Common.Controls.LabelControl();
            this.baseListControl_Input = new Common.Controls.BaseListControl();
            this.groupBox_Filter.SuspendLayout();
            this.groupBox_BlinkChain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Name.SuspendLayout();
            this.tabPage_Merge.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_TypeSingleInput.SuspendLayout();
            this.groupBox_TypeCouplerInput.SuspendLayout();
            this.groupBox_SelectByEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(405, 597);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(221, 54);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // checkBox_FilterOnlyUnused
            // 
            this.checkBox_FilterOnlyUnused.AutoSize = true;
            this.checkBox_FilterOnlyUnused.Location = new System.Drawing.Point(17, 111);
            this.checkBox_FilterOnlyUnused.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_FilterOnlyUnused.Name = "checkBox_FilterOnlyUnused";
            this.checkBox_FilterOnlyUnused.Size = new System.Drawing.Size(110, 21);
            this.checkBox_FilterOnlyUnused.TabIndex = 41;
            this.checkBox_FilterOnlyUnused.Text = "Only unused";
            this.checkBox_FilterOnlyUnused.UseVisualStyleBackColor = true;
            this.checkBox_FilterOnlyUnused.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // btn_ChainForward
            // 
            this.btn_ChainForward.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainForward.Location = new System.Drawing.Point(185, 85);
            this.btn_ChainForward.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainForward.Name = "btn_ChainForward";
            this.btn_ChainForward.Size = new System.Drawing.Size(43, 54);
            this.btn_ChainForward.TabIndex = 40;
            this.btn_ChainForward.Text = ">>";
            this.btn_ChainForward.UseVisualStyleBackColor = false;
            this.btn_ChainForward.Click += new System.EventHandler(this.btn_ChainForward_Click);
            // 
            // checkBox_FilterNotRenamed
            // 
            this.checkBox_FilterNotRenamed.AutoSize = true;
            this.checkBox_FilterNotRenamed.Location = new System.Drawing.Point(17, 82);
            this.checkBox_FilterNotRenamed.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_FilterNotRenamed.Name = "checkBox_FilterNotRenamed";
            this.checkBox_FilterNotRenamed.Size = new System.Drawing.Size(143, 21);
            this.checkBox_FilterNotRenamed.TabIndex = 39;
            this.checkBox_FilterNotRenamed.Text = "Only not renamed";
            this.checkBox_FilterNotRenamed.UseVisualStyleBackColor = true;
            this.checkBox_FilterNotRenamed.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // label_ChainSpeed
            // 
            this.label_ChainSpeed.AutoSize = true;
            this.label_ChainSpeed.Location = new System.Drawing.Point(8, 159);
            this.label_ChainSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ChainSpeed.Name = "label_ChainSpeed";
            this.label_ChainSpeed.Size = new System.Drawing.Size(72, 17);
            this.label_ChainSpeed.TabIndex = 38;
            this.label_ChainSpeed.Text = "Speed [s]:";
            // 
            // comboBox_ChainSpeed
            // 
            this.comboBox_ChainSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChainSpeed.FormattingEnabled = true;
            this.comboBox_ChainSpeed.Location = new System.Drawing.Point(8, 178);
            this.comboBox_ChainSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_ChainSpeed.Name = "comboBox_ChainSpeed";
            this.comboBox_ChainSpeed.Size = new System.Drawing.Size(116, 24);
            this.comboBox_ChainSpeed.TabIndex = 37;
            this.comboBox_ChainSpeed.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChainSpeed_SelectedIndexChanged);
            // 
            // radioButton_Filter_D
            // 
            this.radioButton_Filter_D.AutoSize = true;
            this.radioButton_Filter_D.Location = new System.Drawing.Point(161, 48);
            this.radioButton_Filter_D.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_D.Name = "radioButton_Filter_D";
            this.radioButton_Filter_D.Size = new System.Drawing.Size(39, 21);
            this.radioButton_Filter_D.TabIndex = 36;
            this.radioButton_Filter_D.TabStop = true;
            this.radioButton_Filter_D.Text = "D";
            this.radioButton_Filter_D.UseVisualStyleBackColor = true;
            this.radioButton_Filter_D.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_Filter_C
            // 
            this.radioButton_Filter_C.AutoSize = true;
            this.radioButton_Filter_C.Location = new System.Drawing.Point(113, 48);
            this.radioButton_Filter_C.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_C.Name = "radioButton_Filter_C";
            this.radioButton_Filter_C.Size = new System.Drawing.Size(38, 21);
            this.radioButton_Filter_C.TabIndex = 35;
            this.radioButton_Filter_C.TabStop = true;
            this.radioButton_Filter_C.Text = "C";
            this.radioButton_Filter_C.UseVisualStyleBackColor = true;
            this.radioButton_Filter_C.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_Filter_B
            // 
            this.radioButton_Filter_B.AutoSize = true;
            this.radioButton_Filter_B.Location = new System.Drawing.Point(65, 48);
            this.radioButton_Filter_B.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_B.Name = "radioButton_Filter_B";
            this.radioButton_Filter_B.Size = new System.Drawing.Size(38, 21);
            this.radioButton_Filter_B.TabIndex = 34;
            this.radioButton_Filter_B.TabStop = true;
            this.radioButton_Filter_B.Text = "B";
            this.radioButton_Filter_B.UseVisualStyleBackColor = true;
            this.radioButton_Filter_B.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_Filter_A
            // 
            this.radioButton_Filter_A.AutoSize = true;
            this.radioButton_Filter_A.Location = new System.Drawing.Point(17, 48);
            this.radioButton_Filter_A.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_A.Name = "radioButton_Filter_A";
            this.radioButton_Filter_A.Size = new System.Drawing.Size(38, 21);
            this.radioButton_Filter_A.TabIndex = 33;
            this.radioButton_Filter_A.TabStop = true;
            this.radioButton_Filter_A.Text = "A";
            this.radioButton_Filter_A.UseVisualStyleBackColor = true;
            this.radioButton_Filter_A.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_FilterAllPorts
            // 
            this.radioButton_FilterAllPorts.AutoSize = true;
            this.radioButton_FilterAllPorts.Checked = true;
            this.radioButton_FilterAllPorts.Location = new System.Drawing.Point(17, 23);
            this.radioButton_FilterAllPorts.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_FilterAllPorts.Name = "radioButton_FilterAllPorts";
            this.radioButton_FilterAllPorts.Size = new System.Drawing.Size(81, 21);
            this.radioButton_FilterAllPorts.TabIndex = 32;
            this.radioButton_FilterAllPorts.TabStop = true;
            this.radioButton_FilterAllPorts.Text = "All Ports";
            this.radioButton_FilterAllPorts.UseVisualStyleBackColor = true;
            this.radioButton_FilterAllPorts.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // btn_ChainStart
            // 
            this.btn_ChainStart.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainStart.Location = new System.Drawing.Point(8, 23);
            this.btn_ChainStart.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainStart.Name = "btn_ChainStart";
            this.btn_ChainStart.Size = new System.Drawing.Size(221, 54);
            this.btn_ChainStart.TabIndex = 29;
            this.btn_ChainStart.Text = "Start";
            this.btn_ChainStart.UseVisualStyleBackColor = false;
            this.btn_ChainStart.Click += new System.EventHandler(this.btn_ChainStart_Click);
            // 
            // btn_ChainBack
            // 
            this.btn_ChainBack.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainBack.Location = new System.Drawing.Point(8, 85);
            this.btn_ChainBack.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainBack.Name = "btn_ChainBack";
            this.btn_ChainBack.Size = new System.Drawing.Size(43, 54);
            this.btn_ChainBack.TabIndex = 31;
            this.btn_ChainBack.Text = "<<";
            this.btn_ChainBack.UseVisualStyleBackColor = false;
            this.btn_ChainBack.Click += new System.EventHandler(this.btn_ChainBack_Click);
            // 
            // btn_ChainStop
            // 
            this.btn_ChainStop.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainStop.Location = new System.Drawing.Point(57, 85);
            this.btn_ChainStop.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainStop.Name = "btn_ChainStop";
            this.btn_ChainStop.Size = new System.Drawing.Size(120, 54);
            this.btn_ChainStop.TabIndex = 30;
            this.btn_ChainStop.Text = "Stop";
            this.btn_ChainStop.UseVisualStyleBackColor = false;
            this.btn_ChainStop.Click += new System.EventHandler(this.btn_ChainStop_Click);
            // 
            // groupBox_Filter
            // 
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterOnlyNotMerged);
            this.groupBox_Filter.Controls.Add(this.radioButton_FilterAllPorts);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_A);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterOnlyUnused);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_B);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_C);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterNotRenamed);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_D);
            this.groupBox_Filter.Location = new System.Drawing.Point(335, 134);
            this.groupBox_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Filter.Name = "groupBox_Filter";
            this.groupBox_Filter.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Filter.Size = new System.Drawing.Size(241, 191);
            this.groupBox_Filter.TabIndex = 43;
            this.groupBox_Filter.TabStop = false;
            this.groupBox_Filter.Text = "Filter";
            // 
            // checkBox_FilterOnlyNotMerged
            // 
            this.checkBox_FilterOnlyNotMerged.AutoSize = true;
            this.checkBox_FilterOnlyNotMerged.Location = new System.Drawing.Point(17, 139);
            this.checkBox_FilterOnlyNotMerged.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_FilterOnlyNotMerged.Name = "checkBox_FilterOnlyNotMerged";
            this.checkBox_FilterOnlyNotMerged.Size = new System.Drawing.Size(135, 21);
            this.checkBox_FilterOnlyNotMerged.TabIndex = 43;
            this.checkBox_FilterOnlyNotMerged.Text = "Only not merged";
            this.checkBox_FilterOnlyNotMerged.UseVisualStyleBackColor = true;
            this.checkBox_FilterOnlyNotMerged.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // groupBox_BlinkChain
            // 
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainStart);
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainStop);
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainBack);
            this.groupBox_BlinkChain.Controls.Add(this.comboBox_ChainSpeed);
            this.groupBox_BlinkChain.Controls.Add(this.label_ChainSpeed);
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainForward);
            this.groupBox_BlinkChain.Location = new System.Drawing.Point(335, 332);
            this.groupBox_BlinkChain.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_BlinkChain.Name = "groupBox_BlinkChain";
            this.groupBox_BlinkChain.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_BlinkChain.Size = new System.Drawing.Size(241, 225);
            this.groupBox_BlinkChain.TabIndex = 47;
            this.groupBox_BlinkChain.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_Name);
            this.tabControl1.Controls.Add(this.tabPage_Merge);
            this.tabControl1.Location = new System.Drawing.Point(604, 33);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(413, 529);
            this.tabControl1.TabIndex = 48;
            // 
            // tabPage_Name
            // 
            this.tabPage_Name.Controls.Add(this.comboBox_SelectInput);
            this.tabPage_Name.Controls.Add(this.comboBox_SelectCoupler);
            this.tabPage_Name.Controls.Add(this.btn_Rename);
            this.tabPage_Name.Controls.Add(this.labelControl_InputName);
            this.tabPage_Name.Controls.Add(this.Label_CouplerName);
            this.tabPage_Name.Controls.Add(this.Label_Rename);
            this.tabPage_Name.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Name.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Name.Name = "tabPage_Name";
            this.tabPage_Name.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Name.Size = new System.Drawing.Size(405, 500);
            this.tabPage_Name.TabIndex = 0;
            this.tabPage_Name.Text = "Device Name";
            this.tabPage_Name.UseVisualStyleBackColor = true;
            // 
            // comboBox_SelectInput
            // 
            this.comboBox_SelectInput.FormattingEnabled = true;
            this.comboBox_SelectInput.Location = new System.Drawing.Point(23, 124);
            this.comboBox_SelectInput.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_SelectInput.Name = "comboBox_SelectInput";
            this.comboBox_SelectInput.Size = new System.Drawing.Size(281, 24);
            this.comboBox_SelectInput.TabIndex = 56;
            this.comboBox_SelectInput.TextChanged += new System.EventHandler(this.text_SelectInput_TextChanged);
            this.comboBox_SelectInput.Enter += new System.EventHandler(this.comboBox_SelectInput_Enter);
            this.comboBox_SelectInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_SelectInput_KeyUp);
            // 
            // comboBox_SelectCoupler
            // 
            this.comboBox_SelectCoupler.FormattingEnabled = true;
            this.comboBox_SelectCoupler.Location = new System.Drawing.Point(23, 69);
            this.comboBox_SelectCoupler.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_SelectCoupler.Name = "comboBox_SelectCoupler";
            this.comboBox_SelectCoupler.Size = new System.Drawing.Size(281, 24);
            this.comboBox_SelectCoupler.TabIndex = 55;
            this.comboBox_SelectCoupler.TextChanged += new System.EventHandler(this.text_SelectCoupler_TextChanged);
            this.comboBox_SelectCoupler.Enter += new System.EventHandler(this.comboBox_SelectCoupler_Enter);
            this.comboBox_SelectCoupler.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_SelectCoupler_KeyUp);
            // 
            // btn_Rename
            // 
            this.btn_Rename.Enabled = false;
            this.btn_Rename.Location = new System.Drawing.Point(313, 66);
            this.btn_Rename.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Rename.Name = "btn_Rename";
            this.btn_Rename.Size = new System.Drawing.Size(53, 81);
            this.btn_Rename.TabIndex = 54;
            this.btn_Rename.Text = "OK";
            this.btn_Rename.UseVisualStyleBackColor = true;
            this.btn_Rename.Click += new System.EventHandler(this.btn_Rename_Click);
            // 
            // labelControl_InputName
            // 
            this.labelControl_InputName.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_InputName.Location = new System.Drawing.Point(23, 100);
            this.labelControl_InputName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_InputName.Name = "labelControl_InputName";
            this.labelControl_InputName.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_InputName.SaveEnabled = true;
            this.labelControl_InputName.Size = new System.Drawing.Size(133, 22);
            this.labelControl_InputName.TabIndex = 52;
            this.labelControl_InputName.Text = "Input:";
            this.labelControl_InputName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_CouplerName
            // 
            this.Label_CouplerName.BackColor = System.Drawing.Color.Transparent;
            this.Label_CouplerName.Location = new System.Drawing.Point(23, 44);
            this.Label_CouplerName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label_CouplerName.Name = "Label_CouplerName";
            this.Label_CouplerName.SaveBackColor = System.Drawing.Color.Transparent;
            this.Label_CouplerName.SaveEnabled = true;
            this.Label_CouplerName.Size = new System.Drawing.Size(133, 22);
            this.Label_CouplerName.TabIndex = 49;
            this.Label_CouplerName.Text = "Coupler:";
            this.Label_CouplerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Rename
            // 
            this.Label_Rename.AutoSize = true;
            this.Label_Rename.BackColor = System.Drawing.Color.Transparent;
            this.Label_Rename.Location = new System.Drawing.Point(23, 11);
            this.Label_Rename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label_Rename.Name = "Label_Rename";
            this.Label_Rename.SaveBackColor = System.Drawing.Color.Transparent;
            this.Label_Rename.SaveEnabled = true;
            this.Label_Rename.Size = new System.Drawing.Size(65, 17);
            this.Label_Rename.TabIndex = 45;
            this.Label_Rename.Text = "Rename:";
            this.Label_Rename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Merge
            // 
            this.tabPage_Merge.Controls.Add(this.checkBox_DummyDevice);
            this.tabPage_Merge.Controls.Add(this.label_FilterZone);
            this.tabPage_Merge.Controls.Add(this.comboBox_FilterRegions);
            this.tabPage_Merge.Controls.Add(this.btn_Merge);
            this.tabPage_Merge.Controls.Add(this.baseListControl_Replace);
            this.tabPage_Merge.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Merge.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Merge.Name = "tabPage_Merge";
            this.tabPage_Merge.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Merge.Size = new System.Drawing.Size(405, 500);
            this.tabPage_Merge.TabIndex = 1;
            this.tabPage_Merge.Text = "Merge";
            this.tabPage_Merge.UseVisualStyleBackColor = true;
            // 
            // checkBox_DummyDevice
            // 
            this.checkBox_DummyDevice.AutoSize = true;
            this.checkBox_DummyDevice.Location = new System.Drawing.Point(8, 24);
            this.checkBox_DummyDevice.Name = "checkBox_DummyDevice";
            this.checkBox_DummyDevice.Size = new System.Drawing.Size(132, 21);
            this.checkBox_DummyDevice.TabIndex = 18;
            this.checkBox_DummyDevice.Text = "Dummy-Devices";
            this.checkBox_DummyDevice.UseVisualStyleBackColor = true;
            this.checkBox_DummyDevice.Visible = false;
            this.checkBox_DummyDevice.Click += new System.EventHandler(this.checkBox_DummyDevice_Click);
            // 
            // label_FilterZone
            // 
            this.label_FilterZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_FilterZone.Location = new System.Drawing.Point(79, 18);
            this.label_FilterZone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_FilterZone.Name = "label_FilterZone";
            this.label_FilterZone.Size = new System.Drawing.Size(103, 26);
            this.label_FilterZone.TabIndex = 16;
            this.label_FilterZone.Text = "Filter Zonen:";
            this.label_FilterZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_FilterRegions
            // 
            this.comboBox_FilterRegions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_FilterRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FilterRegions.FormattingEnabled = true;
            this.comboBox_FilterRegions.Location = new System.Drawing.Point(189, 18);
            this.comboBox_FilterRegions.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_FilterRegions.Name = "comboBox_FilterRegions";
            this.comboBox_FilterRegions.Size = new System.Drawing.Size(204, 24);
            this.comboBox_FilterRegions.TabIndex = 15;
            this.comboBox_FilterRegions.SelectedIndexChanged += new System.EventHandler(this.comboBox_FilterRegions_SelectedIndexChanged);
            // 
            // btn_Merge
            // 
            this.btn_Merge.Location = new System.Drawing.Point(8, 54);
            this.btn_Merge.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Merge.Name = "btn_Merge";
            this.btn_Merge.Size = new System.Drawing.Size(40, 434);
            this.btn_Merge.TabIndex = 14;
            this.btn_Merge.Text = ">>";
            this.btn_Merge.UseVisualStyleBackColor = true;
            this.btn_Merge.Click += new System.EventHandler(this.btn_Merge_Click);
            // 
            // baseListControl_Replace
            // 
            this.baseListControl_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Replace.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Replace.BlockGoAutoToTheFirstLine = true;
            dataItemDiscriptorList1.AllReadOnly = false;
            this.baseListControl_Replace.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Replace.DiagnosticName = "NamingGearForm_Merge";
            this.baseListControl_Replace.DragEnabled = false;
            this.baseListControl_Replace.Element = null;
            this.baseListControl_Replace.FirstItemVisible = false;
            this.baseListControl_Replace.FixTextColor = false;
            this.baseListControl_Replace.IndexVisible = false;
            this.baseListControl_Replace.Location = new System.Drawing.Point(56, 54);
            this.baseListControl_Replace.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Replace.MenuVisible = true;
            this.baseListControl_Replace.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Replace.MultiSelect = false;
            this.baseListControl_Replace.Name = "baseListControl_Replace";
            this.baseListControl_Replace.SelectElement = null;
            this.baseListControl_Replace.Size = new System.Drawing.Size(339, 434);
            this.baseListControl_Replace.TabIndex = 10;
            this.baseListControl_Replace.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Replace.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Replace_OnSelectionChange);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.RoyalBlue;
            this.label3.Location = new System.Drawing.Point(591, -1);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 577);
            this.label3.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.RoyalBlue;
            this.label4.Location = new System.Drawing.Point(-1, 575);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1032, 1);
            this.label4.TabIndex = 52;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_Mode_SingleInput);
            this.groupBox1.Controls.Add(this.radioButton_Mode_Device);
            this.groupBox1.Location = new System.Drawing.Point(16, 36);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(307, 47);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_Mode_SingleInput
            // 
            this.radioButton_Mode_SingleInput.AutoSize = true;
            this.radioButton_Mode_SingleInput.Checked = true;
            this.radioButton_Mode_SingleInput.Location = new System.Drawing.Point(17, 17);
            this.radioButton_Mode_SingleInput.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Mode_SingleInput.Name = "radioButton_Mode_SingleInput";
            this.radioButton_Mode_SingleInput.Size = new System.Drawing.Size(103, 21);
            this.radioButton_Mode_SingleInput.TabIndex = 34;
            this.radioButton_Mode_SingleInput.TabStop = true;
            this.radioButton_Mode_SingleInput.Text = "Single Input";
            this.radioButton_Mode_SingleInput.UseVisualStyleBackColor = true;
            this.radioButton_Mode_SingleInput.Click += new System.EventHandler(this.radioButton_Mode_Click);
            // 
            // radioButton_Mode_Device
            // 
            this.radioButton_Mode_Device.AutoSize = true;
            this.radioButton_Mode_Device.Location = new System.Drawing.Point(148, 17);
            this.radioButton_Mode_Device.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Mode_Device.Name = "radioButton_Mode_Device";
            this.radioButton_Mode_Device.Size = new System.Drawing.Size(72, 21);
            this.radioButton_Mode_Device.TabIndex = 33;
            this.radioButton_Mode_Device.Text = "Device";
            this.radioButton_Mode_Device.UseVisualStyleBackColor = true;
            this.radioButton_Mode_Device.Click += new System.EventHandler(this.radioButton_Mode_Click);
            // 
            // groupBox_TypeSingleInput
            // 
            this.groupBox_TypeSingleInput.Controls.Add(this.radioButton_Type_Movement);
            this.groupBox_TypeSingleInput.Controls.Add(this.radioButton_Type_LightSensor);
            this.groupBox_TypeSingleInput.Controls.Add(this.radioButton_Type_Button);
            this.groupBox_TypeSingleInput.Location = new System.Drawing.Point(335, 6);
            this.groupBox_TypeSingleInput.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_TypeSingleInput.Name = "groupBox_TypeSingleInput";
            this.groupBox_TypeSingleInput.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_TypeSingleInput.Size = new System.Drawing.Size(241, 121);
            this.groupBox_TypeSingleInput.TabIndex = 54;
            this.groupBox_TypeSingleInput.TabStop = false;
            this.groupBox_TypeSingleInput.Text = "Type";
            // 
            // radioButton_Type_Movement
            // 
            this.radioButton_Type_Movement.AutoSize = true;
            this.radioButton_Type_Movement.Location = new System.Drawing.Point(17, 84);
            this.radioButton_Type_Movement.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Type_Movement.Name = "radioButton_Type_Movement";
            this.radioButton_Type_Movement.Size = new System.Drawing.Size(143, 21);
            this.radioButton_Type_Movement.TabIndex = 35;
            this.radioButton_Type_Movement.Text = "Movement Sensor";
            this.radioButton_Type_Movement.UseVisualStyleBackColor = true;
            this.radioButton_Type_Movement.Click += new System.EventHandler(this.radioButton_Type_Click);
            // 
            // radioButton_Type_LightSensor
            // 
            this.radioButton_Type_LightSensor.AutoSize = true;
            this.radioButton_Type_LightSensor.Location = new System.Drawing.Point(17, 52);
            this.radioButton_Type_LightSensor.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Type_LightSensor.Name = "radioButton_Type_LightSensor";
            this.radioButton_Type_LightSensor.Size = new System.Drawing.Size(102, 21);
            this.radioButton_Type_LightSensor.TabIndex = 34;
            this.radioButton_Type_LightSensor.Text = "Lichtsensor";
            this.radioButton_Type_LightSensor.UseVisualStyleBackColor = true;
            this.radioButton_Type_LightSensor.Click += new System.EventHandler(this.radioButton_Type_Click);
            // 
            // radioButton_Type_Button
            // 
            this.radioButton_Type_Button.AutoSize = true;
            this.radioButton_Type_Button.Checked = true;
            this.radioButton_Type_Button.Location = new System.Drawing.Point(17, 23);
            this.radioButton_Type_Button.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Type_Button.Name = "radioButton_Type_Button";
            this.radioButton_Type_Button.Size = new System.Drawing.Size(70, 21);
            this.radioButton_Type_Button.TabIndex = 33;
            this.radioButton_Type_Button.TabStop = true;
            this.radioButton_Type_Button.Text = "Button";
            this.radioButton_Type_Button.UseVisualStyleBackColor = true;
            this.radioButton_Type_Button.Click += new System.EventHandler(this.radioButton_Type_Click);
            // 
            // groupBox_TypeCouplerInput
            // 
            this.groupBox_TypeCouplerInput.Controls.Add(this.radioButton_Type_SensorCoupler);
            this.groupBox_TypeCouplerInput.Controls.Add(this.radioButton_Type_ButtonCoupler);
            this.groupBox_TypeCouplerInput.Location = new System.Drawing.Point(335, 6);
            this.groupBox_TypeCouplerInput.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_TypeCouplerInput.Name = "groupBox_TypeCouplerInput";
            this.groupBox_TypeCouplerInput.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_TypeCouplerInput.Size = new System.Drawing.Size(241, 121);
            this.groupBox_TypeCouplerInput.TabIndex = 56;
            this.groupBox_TypeCouplerInput.TabStop = false;
            this.groupBox_TypeCouplerInput.Text = "Type";
            this.groupBox_TypeCouplerInput.Visible = false;
            // 
            // radioButton_Type_SensorCoupler
            // 
            this.radioButton_Type_SensorCoupler.AutoSize = true;
            this.radioButton_Type_SensorCoupler.Location = new System.Drawing.Point(17, 52);
            this.radioButton_Type_SensorCoupler.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Type_SensorCoupler.Name = "radioButton_Type_SensorCoupler";
            this.radioButton_Type_SensorCoupler.Size = new System.Drawing.Size(125, 21);
            this.radioButton_Type_SensorCoupler.TabIndex = 34;
            this.radioButton_Type_SensorCoupler.Text = "Sensor coupler";
            this.radioButton_Type_SensorCoupler.UseVisualStyleBackColor = true;
            this.radioButton_Type_SensorCoupler.Click += new System.EventHandler(this.radioButton_Type_Coupler_Click);
            // 
            // radioButton_Type_ButtonCoupler
            // 
            this.radioButton_Type_ButtonCoupler.AutoSize = true;
            this.radioButton_Type_ButtonCoupler.Checked = true;
            this.radioButton_Type_ButtonCoupler.Location = new System.Drawing.Point(17, 23);
            this.radioButton_Type_ButtonCoupler.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Type_ButtonCoupler.Name = "radioButton_Type_ButtonCoupler";
            this.radioButton_Type_ButtonCoupler.Size = new System.Drawing.Size(121, 21);
            this.radioButton_Type_ButtonCoupler.TabIndex = 33;
            this.radioButton_Type_ButtonCoupler.TabStop = true;
            this.radioButton_Type_ButtonCoupler.Text = "Button coupler";
            this.radioButton_Type_ButtonCoupler.UseVisualStyleBackColor = true;
            this.radioButton_Type_ButtonCoupler.Click += new System.EventHandler(this.radioButton_Type_Coupler_Click);
            // 
            // groupBox_SelectByEvent
            // 
            this.groupBox_SelectByEvent.Controls.Add(this.labelControl_SelectByEvent);
            this.groupBox_SelectByEvent.Controls.Add(this.btn_StartSelectByEvent);
            this.groupBox_SelectByEvent.Location = new System.Drawing.Point(13, 511);
            this.groupBox_SelectByEvent.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_SelectByEvent.Name = "groupBox_SelectByEvent";
            this.groupBox_SelectByEvent.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_SelectByEvent.Size = new System.Drawing.Size(308, 50);
            this.groupBox_SelectByEvent.TabIndex = 55;
            this.groupBox_SelectByEvent.TabStop = false;
            // 
            // labelControl_SelectByEvent
            // 
            this.labelControl_SelectByEvent.BackColor = System.Drawing.Color.Red;
            this.labelControl_SelectByEvent.Location = new System.Drawing.Point(249, 15);
            this.labelControl_SelectByEvent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_SelectByEvent.Name = "labelControl_SelectByEvent";
            this.labelControl_SelectByEvent.SaveBackColor = System.Drawing.Color.Red;
            this.labelControl_SelectByEvent.SaveEnabled = true;
            this.labelControl_SelectByEvent.Size = new System.Drawing.Size(51, 28);
            this.labelControl_SelectByEvent.TabIndex = 32;
            this.labelControl_SelectByEvent.Visible = false;
            // 
            // btn_StartSelectByEvent
            // 
            this.btn_StartSelectByEvent.BackColor = System.Drawing.Color.Transparent;
            this.btn_StartSelectByEvent.Location = new System.Drawing.Point(20, 15);
            this.btn_StartSelectByEvent.Margin = new System.Windows.Forms.Padding(4);
            this.btn_StartSelectByEvent.Name = "btn_StartSelectByEvent";
            this.btn_StartSelectByEvent.Size = new System.Drawing.Size(209, 28);
            this.btn_StartSelectByEvent.TabIndex = 31;
            this.btn_StartSelectByEvent.Text = "Select by Event";
            this.btn_StartSelectByEvent.UseVisualStyleBackColor = false;
            this.btn_StartSelectByEvent.Click += new System.EventHandler(this.btn_StartSelectByEvent_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 68);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(111, 17);
            this.radioButton1.TabIndex = 35;
            this.radioButton1.Text = "Movement Sensor";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(13, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(79, 17);
            this.radioButton2.TabIndex = 34;
            this.radioButton2.Text = "Lichtsensor";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(13, 19);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(56, 17);
            this.radioButton3.TabIndex = 33;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Button";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // labelControl_Action
            // 
            this.labelControl_Action.AutoSize = true;
            this.labelControl_Action.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Action.Location = new System.Drawing.Point(600, 11);
            this.labelControl_Action.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Action.Name = "labelControl_Action";
            this.labelControl_Action.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_Action.SaveEnabled = true;
            this.labelControl_Action.Size = new System.Drawing.Size(51, 17);
            this.labelControl_Action.TabIndex = 50;
            this.labelControl_Action.Text = "Action:";
            // 
            // labelControl_ListGear
            // 
            this.labelControl_ListGear.AutoSize = true;
            this.labelControl_ListGear.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_ListGear.Location = new System.Drawing.Point(16, 11);
            this.labelControl_ListGear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_ListGear.Name = "labelControl_ListGear";
            this.labelControl_ListGear.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_ListGear.SaveEnabled = true;
            this.labelControl_ListGear.Size = new System.Drawing.Size(129, 17);
            this.labelControl_ListGear.TabIndex = 49;
            this.labelControl_ListGear.Text = "Devices to localise:";
            // 
            // baseListControl_Input
            // 
            this.baseListControl_Input.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.baseListControl_Input.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Input.BlockGoAutoToTheFirstLine = true;
            dataItemDiscriptorList2.AllReadOnly = false;
            this.baseListControl_Input.DataItemList = dataItemDiscriptorList2;
            this.baseListControl_Input.DiagnosticName = "NamingInputForm_Input";
            this.baseListControl_Input.DragEnabled = false;
            this.baseListControl_Input.Element = null;
            this.baseListControl_Input.FirstItemVisible = false;
            this.baseListControl_Input.FixTextColor = false;
            this.baseListControl_Input.IndexVisible = false;
            this.baseListControl_Input.ListContextMenuStrip = null;
            this.baseListControl_Input.Location = new System.Drawing.Point(16, 90);
            this.baseListControl_Input.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Input.MenuVisible = false;
            this.baseListControl_Input.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Input.MultiSelect = false;
            this.baseListControl_Input.Name = "baseListControl_Input";
            this.baseListControl_Input.SelectElement = null;
            this.baseListControl_Input.Size = new System.Drawing.Size(307, 414);
            this.baseListControl_Input.TabIndex = 10;
            this.baseListControl_Input.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Input.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Input_OnSelectionChange);
            // 
            // NamingInputForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1025, 666);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox_SelectByEvent);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox_TypeCouplerInput);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelControl_Action);
            this.Controls.Add(this.labelControl_ListGear);
            this.Controls.Add(this.groupBox_BlinkChain);
            this.Controls.Add(this.groupBox_Filter);
            this.Controls.Add(this.baseListControl_Input);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox_TypeSingleInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NamingInputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gear Lokalisation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NamingGearForm_FormClosed);
            this.Load += new System.EventHandler(this.NamingGearForm_Load);
            this.groupBox_Filter.ResumeLayout(false);
            this.groupBox_Filter.PerformLayout();
            this.groupBox_BlinkChain.ResumeLayout(false);
            this.groupBox_BlinkChain.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Name.ResumeLayout(false);
            this.tabPage_Name.PerformLayout();
            this.tabPage_Merge.ResumeLayout(false);
            this.tabPage_Merge.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_TypeSingleInput.ResumeLayout(false);
            this.groupBox_TypeSingleInput.PerformLayout();
            this.groupBox_TypeCouplerInput.ResumeLayout(false);
            this.groupBox_TypeCouplerInput.PerformLayout();
            this.groupBox_SelectByEvent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
