/*
 * Pairs a planned control gear from the application (source list) with a device found on the DALI
 * bus (target list), then writes the planned gear's stored configuration onto that device or reads
 * the device back and counts where it differs. Load prepares both lists and empties the unit's
 * device containers, and Device Search addresses and scans the bus to fill the target list.
 * Replace and Compare copy the selected pair's ports and short addresses into fields that their
 * asynchronous callbacks read later. One error container is shared by all operations, and
 * StartAction and FinishAction bracket them by disabling and re-enabling the buttons.
 */
using DaliApplication.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    /// <summary>
    /// SetData has to be called before the form loads, because Load calls UpdateDeviceClass, which
    /// reads daliUnit and application without checking them for null.
    /// </summary>
    public class ReplaceDeviceConfigForm : Form
    {
        #region DynamicEvent_Delegates
        /// <summary>
        /// Signature handed to Control.Invoke so that a button change requested from a
        /// communication callback runs on the thread that owns the form.
        /// </summary>
        private delegate void TypeDlgSetEnableControl(Control parControl, bool parEnable);
        /// <summary>
        /// Parameterless counterpart used by UpdateButtonReplace for the same marshalling onto the
        /// form's thread.
        /// </summary>
        private delegate void TypeDlgUpdateButtonReplace();
        #endregion
        /// <summary>
        /// Supplied by SetData: application provides the planned outputs, inputs and stored
        /// configuration data, and daliUnit provides the bus device containers that addressing and
        /// scanning fill.
        /// </summary>
        AppApplication application;
        DaliCommunication.DaliUnit_BaseExtended daliUnit;
        /// <summary>
        /// Created lazily by whichever operation first needs it, and cleared before each scan and
        /// on a device-class change. The configuration write reuses it as it is.
        /// </summary>
        Common.ErrorContainer errorContainer;

        /// <summary>
        /// Parameters read from each device after addressing; each list is built on its first use
        /// and then reused unchanged.
        /// </summary>
        Common.DataItemDiscriptorList scanList_ControlGear;
        Common.DataItemDiscriptorList scanList_InputDevice;
        Common.DataItemDiscriptorList scanList_ControlDevice;

        /// <summary>
        /// Rebuilt on every Compare because its entries depend on the device types the selected
        /// target reports.
        /// </summary>
        Common.DataItemDiscriptorList scanListCompare_ControlGear;
        Common.DataItemDiscriptorList scanListCompare_InputDevice;
        Common.DataItemDiscriptorList scanListCompare_ControlDevice;

        /// <summary>
        /// Column sets for the target (bus) list, one per device class; MakeList fills each of them
        /// once.
        /// </summary>
        Common.DataItemDiscriptorList dataItemList_Target_ControlGear;
        Common.DataItemDiscriptorList dataItemList_Target_InputDevice;
        Common.DataItemDiscriptorList dataItemList_Target_ControlDevice;

        /// <summary>
        /// Column sets for the source (planned) list; the gear set puts a title column ahead of the
        /// columns it shares with the target list.
        /// </summary>
        Common.DataItemDiscriptorList dataItemList_Source_ControlGear;
        Common.DataItemDiscriptorList dataItemList_Source_InputDevice;
        Common.DataItemDiscriptorList dataItemList_Source_ControlDevice;

        /// <summary>
        /// Progress object owned by the form and used only for the compare scan; the other
        /// operations bind the progress bar to their container's own progress.
        /// </summary>
        Common.Progress progress = new Common.Progress();

        /// <summary>
        /// Copied from the selected pair when Replace or Compare is clicked and read later by the
        /// callbacks, so these keep working on that pair even if the list selection changes
        /// meanwhile. The source address is the planned one: the target is moved to it and its
        /// stored configuration is the one written or compared.
        /// </summary>
        byte sourcePort = 0;
        byte sourceShortAddress;
        byte targetPort = 0;
        byte targetShortAddress;

        /// <summary>
        /// Passed unchanged to every addressing and scan call that Device Search starts.
        /// </summary>
        byte portMask = 0x01;

        /// <summary>
        /// The pair captured by the last Replace or Compare click. The short-address sequence, the
        /// config writer and the compare evaluation all use these fields rather than the current
        /// list selection.
        /// </summary>
        DaliControlGear.ControlGear target_ControlGear;
        AppOutput_BLGear sourceItem_ControlGear;

        /// <summary>
        /// Remembers each coupler title FilterTarget has accepted, so a coupler shared by several
        /// inputs produces a single source row.
        /// </summary>
        Common.ElementContainer filterContainer = new Common.ElementContainer();

        /// <summary>
        /// Held in a field so the compare scan manager stays referenced after
        /// StartCompare_ControlGear returns.
        /// </summary>
        DaliCommunication.ScanManager_List scanManager_List;

        public ReplaceDeviceConfigForm()
        {
            InitializeComponent();
        }
        #region FormLoadSave
        /// <summary>
        /// Order matters here: MakeList must run before UpdateDeviceClass, which assigns the column
        /// lists MakeList builds, and the source filter is installed before the containers are
        /// bound to the lists.
        /// </summary>
        private void DevicePreconfigurationForm_Load(object sender, EventArgs e)
        {
            MakeList();

            baseListControl_Source.SetFilter(FilterTarget);

            UpdateDeviceClass();

            if (daliUnit != null)
            {
                daliUnit.daliUnitProperties.SpyOff();

                // The three device containers are emptied so the target list starts blank and only
                // shows what the next Device Search finds.
                daliUnit.controlGearContainer.ClearContainer();
                daliUnit.inputDeviceContainer.ClearContainer();
                daliUnit.controlDeviceContainer.ClearContainer();

                // Only on a unit whose XmlName is "DaliUnitMagic" is the supply of port 0 switched
                // on, and only when its voltage flag reads false, so a supply that is already on
                // is left alone.
                if (daliUnit.XmlName == "DaliUnitMagic")
                {
                    DaliCommunication.DaliPort temp_port = daliUnit.daliPortContainer.GetElement(0) as DaliCommunication.DaliPort;
                    if (temp_port.daliVoltage.Wert == false)
                    {
                        temp_port.SupplyOn();
                    }
                }
            }




        }
        #endregion
        /// <summary>
        /// Stores the two references only; nothing is bound to the lists until Load runs.
        /// </summary>
        public void SetData(AppApplication parApplication, DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            application = parApplication;
            daliUnit = parDaliUnit;
        }
        /// <summary>
        /// Starts discovery of the devices on the bus. The control-gear chain runs addressing, then
        /// a parameter scan, then FinishAction from the scan callback.
        /// </summary>
        private void btn_DeviceSearch_Click(object sender, EventArgs e)
        {
            StartAction();

            // A running event-list player on either professional unit type is stopped before
            // addressing. For any other unit type both casts give null and this step is skipped.
            CytaVik.Professional.DaliUnit_Professional_4P_4R unit_4p4r = daliUnit as CytaVik.Professional.DaliUnit_Professional_4P_4R;
            if (unit_4p4r != null)
            {
                bool pFlagImmediatelyStopping = false;
                unit_4p4r.StopEventListPlayer(null, ref pFlagImmediatelyStopping);
            }
            CytaVik.Professional.DaliUnit_Professional_2P unit_2p = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
            if (unit_2p != null)
            {
                bool pFlagImmediatelyStopping = false;
                unit_2p.StopEventListPlayer(null, ref pFlagImmediatelyStopping);
            }


            // With the designer settings (radio group hidden, ECG checked) the control-gear branch
            // is the one taken. Each branch binds the progress bar to its container's progress
            // before addressing starts.
            if (radioButton_TypeEcg.Checked == true)
            {
                if (daliUnit.controlGearContainer != null)
                {
                    labelControl_State.Text = "Adressing...";
                    progressControl.Progress = daliUnit.controlGearContainer.Progress;

                    // DlgGearAdressingResult continues with the parameter scan once addressing
                    // reports back.
                    daliUnit.controlGearContainer.AddressingStart(portMask, true, new Common.ResultEventHandler(DlgGearAdressingResult));
                }
            }
            else
            if (radioButton_TypeCouplerSyrovio.Checked == true)
            {
                if (daliUnit.inputDeviceContainer != null)
                {
                    labelControl_State.Text = "Adressing...";
                    progressControl.Progress = daliUnit.inputDeviceContainer.Progress;

                    daliUnit.inputDeviceContainer.AddressingStart(portMask, true, new Common.ResultEventHandler(DlgGearAdressingResult));
                }
            }
            else
            {
                if ((daliUnit.controlDeviceContainer != null) && (daliUnit.controlDeviceContainer != null))
                {
                    labelControl_State.Text = "Adressing...";
                    progressControl.Progress = daliUnit.controlDeviceContainer.Progress;

                    daliUnit.controlDeviceContainer.AddressingStart(portMask, true, new Common.ResultEventHandler(DlgGearAdressingResult));
                }
            }

        }
        /// <summary>
        /// Runs after addressing and starts the scan whatever ok reports. The scan list is built on
        /// the first call and reused afterwards, and the error container is created or cleared so
        /// the scan begins without errors left from earlier operations.
        /// </summary>
        void DlgGearAdressingResult(bool ok, object tag, Common.ErrorContainer parErrorContainer)
        {
            if (scanList_ControlGear == null)
            {
                scanList_ControlGear = new Common.DataItemDiscriptorList();

                // These are the values read from each gear after addressing; the target list shows
                // some of them through its columns.
                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("deviceType"));
                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("levelPhysMin"));

                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("xGtin"));
                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("xSerialNumber"));

                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("randomAddress"));
                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("firmwareVersion"));

                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("deviceIndex"));
                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("p209_Version"));
                scanList_ControlGear.AddItem(new Common.DataItemDiscriptor("p209_ColourTypeFeature"));
            }
            if (errorContainer == null)
            {
                errorContainer = new Common.ErrorContainer(true);
            }
            else
            {
                errorContainer.Clear();
            }
            labelControl_State.Text = "Read parameter...";
            // DlgGearScanResult ends the Device Search chain once all gear have been read.
            daliUnit.controlGearContainer.Scan(portMask, scanList_ControlGear, errorContainer, new DaliCommunication.ScanResultEventHandler(DlgGearScanResult));
        }

        /// <summary>
        /// Ends Device Search for control gear: search comes back and Replace and Compare are
        /// recomputed for whatever is selected now.
        /// </summary>
        public void DlgGearScanResult(bool ok, object tag)
        {
            FinishAction();
        }
        /// <summary>
        /// Input-device counterpart of DlgGearAdressingResult: builds its own three-entry scan list
        /// once, resets the error container and scans inputDeviceContainer, ending in
        /// DlgInputDeviceScanResult.
        /// </summary>
        public void DlgCouplerSyrovioSearchResult(bool ok, object tag)
        {

            if (scanList_InputDevice == null)
            {
                scanList_InputDevice = new Common.DataItemDiscriptorList();

                scanList_InputDevice.AddItem(new Common.DataItemDiscriptor("gtin"));
                scanList_InputDevice.AddItem(new Common.DataItemDiscriptor("serialNumber"));

                scanList_InputDevice.AddItem(new Common.DataItemDiscriptor("firmwareVersion"));
            }
            if (errorContainer == null)
            {
                errorContainer = new Common.ErrorContainer(true);
            }
            else
            {
                errorContainer.Clear();
            }
            labelControl_State.Text = "Read parameter...";
            daliUnit.inputDeviceContainer.Scan(portMask, scanList_InputDevice, errorContainer, new DaliCommunication.ScanResultEventHandler(DlgInputDeviceScanResult));
        }
        /// <summary>
        /// Shows the collected errors and re-enables only the search button; Replace and Compare
        /// keep the state StartAction left them in.
        /// </summary>
        public void DlgInputDeviceScanResult(bool ok, object tag)
        {
            if (errorContainer != null)
            {
                errorContainer.OpenResultDialog(this, true);
            }
            btn_DeviceSearch.Enabled = true;
        }

        /// <summary>
        /// Control-device counterpart of the same pattern: a three-entry scan list built once, an
        /// error reset, then a scan of controlDeviceContainer ending in DlgControlDeviceScanResult.
        /// </summary>
        public void DlgCouplerDali2SearchResult(bool ok, object tag)
        {
            
            if (scanList_ControlDevice == null)
            {
                scanList_ControlDevice = new Common.DataItemDiscriptorList();

                scanList_ControlDevice.AddItem(new Common.DataItemDiscriptor("gtin"));
                scanList_ControlDevice.AddItem(new Common.DataItemDiscriptor("serialNumber"));

                scanList_ControlDevice.AddItem(new Common.DataItemDiscriptor("firmwareVersion"));
            }
            if (errorContainer == null)
            {
                errorContainer = new Common.ErrorContainer(true);
            }
            else
            {
                errorContainer.Clear();
            }
            labelControl_State.Text = "Read parameter...";
            daliUnit.controlDeviceContainer.Scan(portMask, scanList_ControlDevice, errorContainer, new DaliCommunication.ScanResultEventHandler(DlgControlDeviceScanResult));
        }
        /// <summary>
        /// Shows the errors, clears the status text and re-enables search through SetEnableControl,
        /// so this callback may run off the UI thread for that step.
        /// </summary>
        public void DlgControlDeviceScanResult(bool ok, object tag)
        {
            if (errorContainer != null)
            {
                errorContainer.OpenResultDialog(this, true);
            }
            labelControl_State.Text = "";
            SetEnableControl(btn_DeviceSearch, true);
        }



        /// <summary>
        /// Each column list is created only while its field is null, so calling this again keeps
        /// the existing instances and any changes made on them.
        /// </summary>
        public void MakeList()
        {
            if (dataItemList_Target_ControlGear == null)
            {
                // einstellbare Spalten
                dataItemList_Target_ControlGear = new Common.DataItemDiscriptorList();

                // Target gear columns: port and short address first, then the GTIN and its text,
                // device type, version and device index.
                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("shortAddress", "IDS_Shortaddress", "IDS_C_Default", 85, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("xGtin", "IDS_P_Gtin", "IDS_C_Default", 100, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("xGtinInfo", "IDS_P_GtinText", "IDS_C_Default", 250, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("deviceType", "IDS_DeviceType", "IDS_C_Default", 100, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("version", "IDS_DaliVersion", "IDS_C_Default", 150, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Target_ControlGear.list.Add(new Common.DataItemDiscriptor("deviceIndex", "IDS_DeviceIndex", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

            }
            if (dataItemList_Source_ControlGear == null)
            {
                // einstellbare Spalten
                dataItemList_Source_ControlGear = new Common.DataItemDiscriptorList();

                // A title column comes first; the rest repeats the target keys, so planned and
                // found gear show the same values side by side.
                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("shortAddress", "IDS_Shortaddress", "IDS_C_Default", 85, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("xGtin", "IDS_P_Gtin", "IDS_C_Default", 100, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("xGtinInfo", "IDS_P_GtinText", "IDS_C_Default", 250, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("deviceType", "IDS_DeviceType", "IDS_C_Default", 100, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("version", "IDS_DaliVersion", "IDS_C_Default", 150, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Source_ControlGear.list.Add(new Common.DataItemDiscriptor("deviceIndex", "IDS_DeviceIndex", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
            }

            if (dataItemList_Target_InputDevice == null)
            {
                // einstellbare Spalten
                dataItemList_Target_InputDevice = new Common.DataItemDiscriptorList();

                // Coupler target lists show port, short address and the GTIN with its text only.
                dataItemList_Target_InputDevice.list.Add(new Common.DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_InputDevice.list.Add(new Common.DataItemDiscriptor("shortAddress", "IDS_Shortaddress", "IDS_C_Default", 85, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Target_InputDevice.list.Add(new Common.DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", 100, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_InputDevice.list.Add(new Common.DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", "IDS_C_Default", 250, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
            }
            if (dataItemList_Source_InputDevice == null)
            {
                // einstellbare Spalten
                dataItemList_Source_InputDevice = new Common.DataItemDiscriptorList();

                // Coupler source lists show the coupler title and its GTIN instead of a port and
                // address.
                dataItemList_Source_InputDevice.list.Add(new Common.DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Source_InputDevice.list.Add(new Common.DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", 100, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Source_InputDevice.list.Add(new Common.DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", "IDS_C_Default", 250, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
            }

            if (dataItemList_Target_ControlDevice == null)
            {
                // einstellbare Spalten
                dataItemList_Target_ControlDevice = new Common.DataItemDiscriptorList();

                dataItemList_Target_ControlDevice.list.Add(new Common.DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_ControlDevice.list.Add(new Common.DataItemDiscriptor("shortAddress", "IDS_Shortaddress", "IDS_C_Default", 85, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Target_ControlDevice.list.Add(new Common.DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Target_ControlDevice.list.Add(new Common.DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", "IDS_C_Default", 250, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
            }
            if (dataItemList_Source_ControlDevice == null)
            {
                // einstellbare Spalten
                dataItemList_Source_ControlDevice = new Common.DataItemDiscriptorList();

                dataItemList_Source_ControlDevice.list.Add(new Common.DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));

                dataItemList_Source_ControlDevice.list.Add(new Common.DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", 75, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
                dataItemList_Source_ControlDevice.list.Add(new Common.DataItemDiscriptor("gtinInfo", "IDS_P_GtinText", "IDS_C_Default", 250, Common.TypeDataItemDescriptorFlags.ViewDefault, false));
            }

        }

        /// <summary>
        /// Wired to the Click of all three radio buttons; any of them rebinds both lists.
        /// </summary>
        private void radioButton_Type(object sender, EventArgs e)
        {
            UpdateDeviceClass();
        }
        /// <summary>
        /// Clears errors, then points both lists at the container and column set of the chosen
        /// class. ClearShownXmlName runs before each new column set is assigned. If no radio button
        /// is checked, both lists keep their previous binding.
        /// </summary>
        private void UpdateDeviceClass()
        {
            if (errorContainer != null)
            {
                errorContainer.Clear();
            }
            if (radioButton_TypeEcg.Checked == true)
            {
                // Found gear on the bus feed the target list; the unit's gear container is what
                // Device Search fills.
                baseListControl_Target.SetContainer(daliUnit.controlGearContainer);
                baseListControl_Target.ClearShownXmlName();
                baseListControl_Target.DataItemList = dataItemList_Target_ControlGear;

                // Planned gear come from the application's outputs; the filter from Load narrows
                // them to AppOutput_BLGear entries.
                baseListControl_Source.SetContainer(application.outputContainer);
                baseListControl_Source.ClearShownXmlName();
                baseListControl_Source.DataItemList = dataItemList_Source_ControlGear;
            }
            else if (radioButton_TypeCouplerSyrovio.Checked == true)
            {
                baseListControl_Target.SetContainer(daliUnit.inputDeviceContainer);
                baseListControl_Target.ClearShownXmlName();
                baseListControl_Target.DataItemList = dataItemList_Target_InputDevice;

                // Both coupler classes read the application's inputs; only FilterTarget tells them
                // apart by the class of the connected coupler title.
                baseListControl_Source.SetContainer(application.inputContainer);
                baseListControl_Source.ClearShownXmlName();
                baseListControl_Source.DataItemList = dataItemList_Source_InputDevice;
            }
            else if (radioButton_TypeCouplerDali2.Checked == true)
            {
                baseListControl_Target.SetContainer(daliUnit.controlDeviceContainer);
                baseListControl_Target.ClearShownXmlName();
                baseListControl_Target.DataItemList = dataItemList_Target_ControlDevice;

                baseListControl_Source.SetContainer(application.inputContainer);
                baseListControl_Source.ClearShownXmlName();
                baseListControl_Source.DataItemList = dataItemList_Source_ControlDevice;
            }

        }
        /// <summary>
        /// Decides which source elements are listed. ECG mode accepts only elements whose XmlName
        /// is "AppOutput_BLGear". The coupler modes accept an AppInput whose connected coupler
        /// title has the matching class, and only the first time that title is seen: two inputs on
        /// coupler C give true for the first (C is recorded) and false for the second. A null
        /// element, or no checked mode, gives false.
        /// </summary>
        bool FilterTarget(Common.Element element)
        {
            if (element != null)
            {
                if (radioButton_TypeEcg.Checked == true)
                {
                    if (element.XmlName == "AppOutput_BLGear")
                    {
                        return true;
                    }
                    return false;
                }
                if (radioButton_TypeCouplerSyrovio.Checked == true)
                {
                    AppInput appinput = element as AppInput;
                    if (appinput != null)
                    {
                        if (appinput.ConnectDeviceTitelCoupler != null)
                        {
                            if (appinput.ConnectDeviceTitelCoupler.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.InputChannel)
                            {
                                // Checking and adding in one step gives the filter a side effect,
                                // so its answer for a coupler depends on what it was asked before.
                                if (filterContainer.Exist(appinput.ConnectDeviceTitelCoupler) == false)
                                {
                                    filterContainer.Add(appinput.ConnectDeviceTitelCoupler);
                                    return true;
                                }
                            }
                        }
                    }
                    return false;
                }
                if (radioButton_TypeCouplerDali2.Checked == true)
                {
                    AppInput appinput = element as AppInput;
                    if (appinput != null)
                    {
                        if (appinput.ConnectDeviceTitelCoupler != null)
                        {
                            // Same rule as the branch above, with the control-coupler title class
                            // instead of the input-channel class.
                            if (appinput.ConnectDeviceTitelCoupler.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.ControlCoupler)
                            {
                                if (filterContainer.Exist(appinput.ConnectDeviceTitelCoupler) == false)
                                {
                                    filterContainer.Add(appinput.ConnectDeviceTitelCoupler);
                                    return true;
                                }
                            }
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it with that result.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// The designer also gives the Close button a Cancel DialogResult and makes it the form's
        /// CancelButton, so Escape leads to the same result.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }



        /// <summary>
        /// Disables all three action buttons while an operation runs. The calls go through
        /// SetEnableControl, so StartAction can also be called from a non-UI thread.
        /// </summary>
        void StartAction()
        {
            SetEnableControl(btn_DeviceSearch, false);

            SetEnableControl(btn_Replace, false);
            SetEnableControl(btn_Compare, false);
        }
        /// <summary>
        /// Search comes back unconditionally, but Replace and Compare are re-evaluated from the
        /// current selection rather than simply re-enabled.
        /// </summary>
        void FinishAction()
        {
            SetEnableControl(btn_DeviceSearch, true);
            UpdateButtonReplace();
        }
        /// <summary>
        /// Any selection change on either side re-evaluates the Replace and Compare buttons.
        /// </summary>
        private void baseListControl_Source_OnSelectionChange(Common.Element element)
        {
            UpdateButtonReplace();
        }

        private void baseListControl_Target_OnSelectionChange(Common.Element element)
        {
            UpdateButtonReplace();
        }
        /// <summary>
        /// When called from another thread, Invoke blocks the caller until the evaluation has run
        /// on the UI thread.
        /// </summary>
        void UpdateButtonReplace()
        {
            if (this.InvokeRequired == true)
            {
                TypeDlgUpdateButtonReplace del = new TypeDlgUpdateButtonReplace(DlgUpdateButtonReplace);
                this.Invoke(del);
            }
            else
            {
                DlgUpdateButtonReplace();
            }
        }

        /// <summary>
        /// Replace needs a planned AppOutput_BLGear whose RealControlGear is set and a selected
        /// ControlGear on the bus, with both agreeing on whether device types 1, 7 and 8 are
        /// present; any mismatch disables it. Compare additionally needs the planned short address
        /// to equal the device's current one. Example: planned address 5 with the device at 12
        /// enables Replace only; once the device reports 5, Compare is enabled as well.
        /// </summary>
        private void DlgUpdateButtonReplace()
        {
            bool enable = false;
            bool enableCompare = false;
            if ((baseListControl_Target.SelectElement != null) && (baseListControl_Source.SelectElement != null))
            {
                AppOutput_BLGear appoutput = baseListControl_Source.SelectElement as AppOutput_BLGear;
                DaliControlGear.ControlGear cg = baseListControl_Target.SelectElement as DaliControlGear.ControlGear;
                if (appoutput != null && cg != null)
                {
                    // The planned output's RealControlGear supplies the device types the plan
                    // expects; without it neither button is enabled.
                    DaliControlGear.ControlGear cga = appoutput.RealControlGear;
                    if (cga != null)
                    {
                        enable = true;
                        bool state_a = false;
                        bool state_b = false;

                        // Presence is compared, not values: if both lack type 1 that still counts
                        // as a match.
                        state_a = cga.ExistDeviceType(1);
                        state_b = cg.ExistDeviceType(1);
                        if (state_a != state_b)
                        {
                            enable = false;
                        }
                        state_a = cga.ExistDeviceType(7);
                        state_b = cg.ExistDeviceType(7);
                        if (state_a != state_b)
                        {
                            enable = false;
                        }
                        state_a = cga.ExistDeviceType(8);
                        state_b = cg.ExistDeviceType(8);
                        if (state_a != state_b)
                        {
                            enable = false;
                        }
                        if (enable == true)
                        {
                            // Compare is only offered when the device already sits at the planned
                            // address, as it does after a completed Replace.
                            if (appoutput.ShortAddress == cg.shortAddress.Wert)
                            {
                                enableCompare = true;
                            }
                        }
                    }
                }
            }
            // Both buttons are set on every call, so a selection that no longer qualifies switches
            // them off again.
            SetEnableControl(btn_Replace, enable);
            SetEnableControl(btn_Compare, enableCompare);
        }

        /// <summary>
        /// Sets Enabled directly on the UI thread; otherwise the same change is sent through
        /// Invoke, which waits until it has been applied.
        /// </summary>
        private void SetEnableControl(Control parControl, bool parEnable)
        {
            if (this.InvokeRequired == true)
            {
                TypeDlgSetEnableControl del = new TypeDlgSetEnableControl(DlgSetEnableControl);
                this.Invoke(del, parControl, parEnable);
            }
            else
            {
                parControl.Enabled = parEnable;
            }
        }
        private void DlgSetEnableControl(Control parControl, bool parEnable)
        {
            parControl.Enabled = parEnable;
        }
        /// <summary>
        /// Captures the pair into fields before the asynchronous chain starts; nothing happens
        /// unless both selections have the expected types.
        /// </summary>
        private void btn_Replace_Click(object sender, EventArgs e)
        {
            sourceItem_ControlGear = baseListControl_Source.SelectElement as AppOutput_BLGear;
            if (sourceItem_ControlGear != null)
            {
                target_ControlGear = baseListControl_Target.SelectElement as DaliControlGear.ControlGear;
                if (target_ControlGear != null)
                {
                    // The planned port and address come from the application's output, the
                    // target's from the values last read from the device.
                    sourcePort = sourceItem_ControlGear.Port;
                    sourceShortAddress = sourceItem_ControlGear.ShortAddress;

                    targetPort = target_ControlGear.port.Wert;
                    targetShortAddress = target_ControlGear.shortAddress.Wert;

                    ChangeShortAddress_ControlGear();
                }
            }
        }
        /// <summary>
        /// When the addresses already match, the device goes straight to the configuration write.
        /// Otherwise one sequence is built: every other gear on the target's port that holds the
        /// planned address is first moved to a free address, then the target gets the planned
        /// address, and DlgChangeShortAddressResult_ControlGear continues once the sequence is
        /// done.
        /// </summary>
        public void ChangeShortAddress_ControlGear()
        {
            StartAction();

            if (sourceShortAddress != targetShortAddress)
            {
                // Change Short Address
                DaliCommunication.DaliSequence daliSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Priority4, new DaliCommunication.DaliSequenceResultEventHandler(DlgChangeShortAddressResult_ControlGear));
                labelControl_State.Text = "Change short address ...";
                progressControl.StartShowDefaultActivity();

                // Walks the whole gear container; only other gear on the same port as the target
                // that hold the planned address are moved away.
                for (int i = 0; i < daliUnit.controlGearContainer.Count; i++)
                {
                    DaliControlGear.ControlGear cg = daliUnit.controlGearContainer.GetElement(i) as DaliControlGear.ControlGear;
                    if (cg != null)
                    {
                        if ((cg != target_ControlGear) && (cg.port.Wert == target_ControlGear.port.Wert) && (cg.shortAddress.Wert == sourceShortAddress))
                        {
                            // find new free ShortAdress
                            int newShortAddress = -1;
                            // Picks the lowest address from 0 to 63 for which the container knows
                            // no device on that port; with 0, 1 and 2 in use, for example, the
                            // gear moves to 3.
                            for (byte newAdr = 0; newAdr < 64; newAdr++)
                            {
                                if (daliUnit.controlGearContainer.GetDevice(target_ControlGear.port.Wert, newAdr) == null)
                                {
                                    newShortAddress = newAdr;
                                    break;
                                }
                            }
                            // All 64 addresses are taken: nothing is sent, the error is printed
                            // and the buttons are restored by FinishAction.
                            if (newShortAddress < 0)
                            {
                                textOutControl.TextOut("");
                                textOutControl.TextOut("Error, to many driver connected. It is not possible to find a free short address.");
                                FinishAction();
                                return;
                            }
                            // The address byte is the address shifted left one bit with the low
                            // bit set: address 3 gives (3 << 1) | 1 = 7. The command that follows
                            // is addressed with the moved gear's HighByteEins and queued twice.
                            daliSequence.AddTwoByteCommand(163, (byte)((newShortAddress << 1) | 0x01));
                            daliSequence.AddTwoByteCommand(cg.HighByteEins, 128);
                            daliSequence.AddTwoByteCommand(cg.HighByteEins, 128);
                        }
                    }
                }
                // The target's move is queued after all other moves, so the planned address has
                // been vacated when the target takes it. A planned address of 5 gives the byte (5
                // << 1) | 1 = 11.
                daliSequence.AddTwoByteCommand(163, (byte)((sourceShortAddress << 1) | 0x01));
                daliSequence.AddTwoByteCommand(target_ControlGear.HighByteEins, 128);
                daliSequence.AddTwoByteCommand(target_ControlGear.HighByteEins, 128);

                // The whole sequence goes out in one send; its result arrives in
                // DlgChangeShortAddressResult_ControlGear.
                target_ControlGear.SendSequence(daliSequence);
            }
            else
            {
                StartSendingDeviceConfig_ControlGear();
            }
        }
        /// <summary>
        /// Only a Finish result goes on to write the settings. Any other result stops the activity
        /// indicator and re-enables the buttons.
        /// </summary>
        public void DlgChangeShortAddressResult_ControlGear(byte parPort, DaliCommunication.TypeSequenceResult parResult, DaliCommunication.DaliSequence parSequence)
        {
            labelControl_State.Text = "";
            progressControl.StopShowDefaultActivity();

            if (parResult == DaliCommunication.TypeSequenceResult.Finish)
            {
                StartSendingDeviceConfig_ControlGear();
            }
            else
            {
                FinishAction();
            }
        }

        /// <summary>
        /// Builds the write list from the stored configuration of the planned address (sourcePort,
        /// sourceShortAddress) and hands it to a change agent aimed at the found gear. Every item
        /// targets target_ControlGear, is marked FlagChangeInAnyCase and goes into the 16-bit
        /// container; the 8-bit and 24-bit containers are registered empty. Missing BralatixData,
        /// or no stored gear for that address, prints an error and ends the operation without
        /// writing.
        /// </summary>
        private void StartSendingDeviceConfig_ControlGear()
        {
            Bralatix.BralatixData bralatixData = null;
            bralatixData = application.GetElementByXmlName("BralatixData") as Bralatix.BralatixData;
            if (bralatixData != null)
            {
                DaliCommunication.ChangeItem ci;
                string name;
                DaliControlGear.ControlGearConfig102 configGear = bralatixData.controlGearConfigContainer.GetGear(sourcePort, sourceShortAddress);
                if (configGear == null)
                {
                    textOutControl.TextOut("");
                    textOutControl.TextOut("Error: no valid configuration data present");
                    FinishAction();
                    return;
                }
                // Device-type configurations are fetched by the indexes 1, 6, 7 and 8; each is
                // null when not stored or not of the expected class, and a null one skips its
                // section below.
                DaliControlGear.ControlGearConfig202 configDT201 = configGear.GetDeviceTypeConfig(1) as DaliControlGear.ControlGearConfig202;
                DaliControlGear.ControlGearConfig207 configDT207 = configGear.GetDeviceTypeConfig(6) as DaliControlGear.ControlGearConfig207;
                DaliControlGear.ControlGearConfig208 configDT208 = configGear.GetDeviceTypeConfig(7) as DaliControlGear.ControlGearConfig208;
                DaliControlGear.ControlGearConfig209 configDT209 = configGear.GetDeviceTypeConfig(8) as DaliControlGear.ControlGearConfig209;

                DaliCommunication.ChangeItemContainer container8Bit = new DaliCommunication.ChangeItemContainer();
                DaliCommunication.ChangeItemContainer container16Bit = new DaliCommunication.ChangeItemContainer();
                DaliCommunication.ChangeItemContainer container24Bit = new DaliCommunication.ChangeItemContainer();

                // All 16 group memberships are written as 1 or 0 without a validity check, so the
                // target's groups end up exactly as stored.
                for (byte lpg = 0; lpg < 16; lpg++)
                {
                    name = "group_" + lpg.ToString();
                    if (configGear.groups[lpg].Wert == true)
                    {
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, 1);
                    }
                    else
                    {
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, 0);
                    }
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }


                // From here on a parameter is only written when its stored value is Valid; an
                // invalid one leaves the target's current setting untouched.
                if (configGear.fadeTime.Valid == true)
                {
                    name = "fadeTime";
                    ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.fadeTime.Wert);
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }
                if (configGear.fadeRate.Valid == true)
                {
                    name = "fadeRate";
                    ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.fadeRate.Wert);
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }
                if (configGear.levelMin.Valid == true)
                {
                    name = "levelMin";
                    ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.levelMin.Wert);
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }
                if (configGear.levelMax.Valid == true)
                {
                    name = "levelMax";
                    ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.levelMax.Wert);
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }
                // With a valid power-on level and valid stored colour data, the colour item is
                // queued ahead of the level item: colour mode 1 writes the mired value, mode 3 the
                // RGBW value cast to int, and other modes write no colour.
                if (configGear.levelPowerOn.Valid == true)
                {
                    if ((configDT209 != null) && (configDT209.p209_ColourPowerOn.Valid == true))
                    {
                        if (configDT209.p209_ColourPowerOn.ColourMode == 1)
                        {
                            name = "p209_MiredPowerOn";
                            ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT209.p209_ColourPowerOn.mired.Wert);
                            ci.FlagChangeInAnyCase = true;
                            container16Bit.Add(ci);
                        }
                        else if (configDT209.p209_ColourPowerOn.ColourMode == 3)
                        {
                            name = "p209_RgbwPowerOn";
                            ci = new DaliCommunication.ChangeItem(target_ControlGear, name, (int)configDT209.p209_ColourPowerOn.RgbwValue);
                            ci.FlagChangeInAnyCase = true;
                            container16Bit.Add(ci);
                        }
                    }
                    name = "levelPowerOn";
                    ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.levelPowerOn.Wert);
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }
                if (configGear.levelSysFailure.Valid == true)
                {
                    name = "levelSysFailure";
                    ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.levelSysFailure.Wert);
                    ci.FlagChangeInAnyCase = true;
                    container16Bit.Add(ci);
                }
                // Scenes follow the same rule per scene index: only valid scenes are written, each
                // optionally preceded by its colour item, e.g. "p209_MiredScene_4" followed by
                // "scene_4".
                for (byte scene = 0; scene < 16; scene++)
                {
                    if (configGear.scenes[scene].Valid == true)
                    {
                        if ((configDT209 != null) && (configDT209.p209_ColourScenes[scene].Valid == true))
                        {
                            if (configDT209.p209_ColourScenes[scene].ColourMode == 1)
                            {
                                name = "p209_MiredScene_" + scene.ToString();
                                ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT209.p209_ColourScenes[scene].mired.Wert);
                                ci.FlagChangeInAnyCase = true;
                                container16Bit.Add(ci);
                            }
                            else if (configDT209.p209_ColourScenes[scene].ColourMode == 3)
                            {
                                name = "p209_RgbwScene_" + scene.ToString();
                                ci = new DaliCommunication.ChangeItem(target_ControlGear, name, (int)configDT209.p209_ColourScenes[scene].RgbwValue);
                                ci.FlagChangeInAnyCase = true;
                                container16Bit.Add(ci);

                            }

                        }

                        name = "scene_" + scene.ToString();
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configGear.scenes[scene].Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                }


                // Each type-specific section writes only the stored parameters that are Valid,
                // into the same 16-bit container as the general ones.
                if (configDT201 != null)
                {
                    if (configDT201.p202_EmergencyLevel.Valid == true)
                    {
                        name = "p202_EmergencyLevel";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT201.p202_EmergencyLevel.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT201.p202_FunctionTestInterval.Valid == true)
                    {
                        name = "p202_FunctionTestInterval";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT201.p202_FunctionTestInterval.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT201.p202_DurationTestInterval.Valid == true)
                    {
                        name = "p202_DurationTestInterval";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT201.p202_DurationTestInterval.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT201.p202_TestExecutionTimeout.Valid == true)
                    {
                        name = "p202_TestExecutionTimeout";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT201.p202_TestExecutionTimeout.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT201.p202_ProlongTime.Valid == true)
                    {
                        name = "p202_ProlongTime";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT201.p202_ProlongTime.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                }

                if (configDT207 != null)
                {
                    if (configDT207.P207_DimmingCurve.Valid == true)
                    {
                        name = "p207_DimmingCurve";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT207.P207_DimmingCurve.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                }


                if (configDT208 != null)
                {
                    if (configDT208.p208_UpSwitchOnThreshold.Valid == true)
                    {
                        name = "p208_UpSwitchOnThreshold";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT208.p208_UpSwitchOnThreshold.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT208.p208_UpSwitchOffThreshold.Valid == true)
                    {
                        name = "p208_UpSwitchOffThreshold";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT208.p208_UpSwitchOffThreshold.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT208.p208_DownSwitchOnThreshold.Valid == true)
                    {
                        name = "p208_DownSwitchOnThreshold";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT208.p208_DownSwitchOnThreshold.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT208.p208_DownSwitchOffThreshold.Valid == true)
                    {
                        name = "p208_DownSwitchOffThreshold";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT208.p208_DownSwitchOffThreshold.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT208.p208_ErrorHoldOffTime.Valid == true)
                    {
                        name = "p208_ErrorHoldOffTime";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT208.p208_ErrorHoldOffTime.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }

                }


                if (configDT209 != null)
                {
                    if (configDT209.p209_MinMired.Valid == true)
                    {
                        name = "p209_MinMired";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT209.p209_MinMired.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                    if (configDT209.p209_MaxMired.Valid == true)
                    {
                        name = "p209_MaxMired";
                        ci = new DaliCommunication.ChangeItem(target_ControlGear, name, configDT209.p209_MaxMired.Wert);
                        ci.FlagChangeInAnyCase = true;
                        container16Bit.Add(ci);
                    }
                }


                // The change manager is looked up on the unit, and created and added only when
                // absent, so later runs reuse the same instance.
                DaliCommunication.ConfigurationChangeManger configChangeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger;
                if (configChangeManager == null)
                {
                    configChangeManager = new DaliCommunication.ConfigurationChangeManger(daliUnit);
                    daliUnit.Add(configChangeManager);
                }
                // The container is created here with the parameterless constructor when none
                // exists; an existing one is reused without clearing, so it can still hold errors
                // from an earlier operation.
                if (errorContainer == null)
                {
                    errorContainer = new Common.ErrorContainer();
                }
                // A new agent is made for each run, sized by the unit's port count; the three
                // containers are registered at indexes 0, 1 and 2.
                DaliCommunication.ChangeManagerAgentPorts changeAgent = new DaliCommunication.ChangeManagerAgentPorts(daliUnit.PortSize, errorContainer);
                changeAgent.AddChangeItemContainer(0, container8Bit, true);
                changeAgent.AddChangeItemContainer(1, container16Bit, true);
                changeAgent.AddChangeItemContainer(2, container24Bit, true);

                // InitChangeAction binds the manager, the gear container's progress and the
                // DlgSendResult callback before StartChangeAction begins the writes.
                changeAgent.InitChangeAction(configChangeManager, daliUnit.controlGearContainer.Progress, 0, DlgSendResult);
                labelControl_State.Text = "Config device ...";
                changeAgent.StartChangeAction();
            }
            else
            {
                textOutControl.TextOut("");
                textOutControl.TextOut("Error: no valid configuration data present");
                FinishAction();
            }
        }

        /// <summary>
        /// Shows the dialog of the shared error container rather than the one passed in (the agent
        /// was given the same instance), prints a completion line for the planned output and
        /// restores the buttons. The line is printed for a cancelled run too, and the address
        /// digits follow PortToString's text directly.
        /// </summary>
        public void DlgSendResult(bool parCancel, Common.ErrorContainer parErrorContainer)
        {
            if (errorContainer != null)
            {
                errorContainer.OpenResultDialog(this, true);
            }
            if (sourceItem_ControlGear != null)
            {
                textOutControl.TextOut("");
                textOutControl.TextOut("Device configuration completed for - " + sourceItem_ControlGear.Titel.Text + " (" + Common.DaliHelper.PortToString(sourcePort) + sourceShortAddress.ToString() + ")");
            }
            FinishAction();
        }
        /// <summary>
        /// Same capture as Replace, then the read-back starts instead of a write.
        /// </summary>
        private void btn_Compare_Click(object sender, EventArgs e)
        {
            sourceItem_ControlGear = baseListControl_Source.SelectElement as AppOutput_BLGear;
            if (sourceItem_ControlGear != null)
            {
                target_ControlGear = baseListControl_Target.SelectElement as DaliControlGear.ControlGear;
                if (target_ControlGear != null)
                {
                    sourcePort = sourceItem_ControlGear.Port;
                    sourceShortAddress = sourceItem_ControlGear.ShortAddress;
                    targetPort = target_ControlGear.port.Wert;
                    targetShortAddress = target_ControlGear.shortAddress.Wert;
                    StartCompare_ControlGear();
                }
            }
        }
        /// <summary>
        /// Reads the target's parameters back for comparison. The device types 1, 6, 7 and 8
        /// reported by the target decide which type-specific entries join the list. With type 8
        /// present, the 16 colour-scene entries replace the plain scene entries and the colour
        /// power-on entry replaces levelPowerOn. The list is cleared and refilled each time, and
        /// DlgGearScanCompareResult evaluates the result.
        /// </summary>
        private void StartCompare_ControlGear()
        {
            bool dt201 = false;
            bool dt207 = false;
            bool dt208 = false;
            bool dt209 = false;
            if (target_ControlGear.ExistDeviceType(1) == true)
            {
                dt201 = true;
            }
            if (target_ControlGear.ExistDeviceType(6) == true)
            {
                dt207 = true;
            }
            if (target_ControlGear.ExistDeviceType(7) == true)
            {
                dt208 = true;
            }
            if (target_ControlGear.ExistDeviceType(8) == true)
            {
                dt209 = true;
            }
            StartAction();
            if (scanListCompare_ControlGear == null)
            {
                scanListCompare_ControlGear = new Common.DataItemDiscriptorList();
            }
            else
            {
                scanListCompare_ControlGear.Clear();
            }

            scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("groups"));
            scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("fadeTime"));
            scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("fadeRate"));
            scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("levelMin"));
            scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("levelMax"));
            scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("levelSysFailure"));
            if (dt209 == false)
            {
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("levelPowerOn"));
            }
            string name;
            for (int i = 0; i < 16; i++)
            {
                if (dt209 == true)
                {
                    name = "p209_ColourScene_" + i.ToString();
                    scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor(name));
                }
                else
                {
                    name = "scene_" + i.ToString();
                    scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor(name));
                }
            }
            if (dt201 == true)
            {
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p202_EmergencyLevel"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p202_FunctionTestInterval"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p202_DurationTestInterval"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p202_TestExecutionTimeout"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p202_ProlongTime"));

            }

            if (dt207 == true)
            {
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p207_DimmingCurve"));
            }
            if (dt208 == true)
            {
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p208_UpSwitchOnThreshold"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p208_UpSwitchOffThreshold"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p208_DownSwitchOnThreshold"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p208_DownSwitchOffThreshold"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p208_ErrorHoldOffTime"));
            }
            if (dt209 == true)
            {
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p209_MinMired"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p209_MaxMired"));
                scanListCompare_ControlGear.AddItem(new Common.DataItemDiscriptor("p209_ColorPowerOn"));
            }


            // The error container is reset so the dialog shown after the scan only lists errors
            // from this read.
            if (errorContainer == null)
            {
                errorContainer = new Common.ErrorContainer(true);
            }
            else
            {
                errorContainer.Clear();
            }
            labelControl_State.Text = "Read parameter...";
            // The progress bar follows the form's own progress object, which the scan manager
            // receives below.
            progressControl.Progress = progress;

            // The scan covers only the selected target, on its own port, with the list built
            // above.
            scanManager_List = new DaliCommunication.ScanManager_List(
                scanListCompare_ControlGear,
                target_ControlGear,
                target_ControlGear.DaliPort,
                errorContainer,
                new DaliCommunication.ScanResultEventHandler(DlgGearScanCompareResult),
                progress,
                0,
                false,
                null);
            scanManager_List.Start();

        }
        /// <summary>
        /// Evaluates the read-back: shows scan errors first, then compares the target against the
        /// stored configuration of the planned address, prints the count and names of the
        /// differences and restores the buttons. A target value that was not read (Valid false)
        /// counts as a difference, while a stored value that is not Valid is skipped.
        /// </summary>
        public void DlgGearScanCompareResult(bool ok, object tag)
        {
            if (errorContainer != null)
            {
                errorContainer.OpenResultDialog(this, true);
            }
            Bralatix.BralatixData bralatixData = null;
            bralatixData = application.GetElementByXmlName("BralatixData") as Bralatix.BralatixData;
            // Without BralatixData, or without a stored configuration for the planned address, the
            // method reports an error and returns before anything is compared.
            if (bralatixData == null)
            {
                labelControl_State.Text = "";
                textOutControl.TextOut("");
                textOutControl.TextOut("Error: no valid configuration data present");
                FinishAction();
                return;
            }
            DaliControlGear.ControlGearConfig102 configGear = bralatixData.controlGearConfigContainer.GetGear(sourcePort, sourceShortAddress);

            if (configGear == null)
            {
                labelControl_State.Text = "";
                textOutControl.TextOut("");
                textOutControl.TextOut("Error: no valid configuration data present");
                FinishAction();
                return;
            }
            DaliControlGear.ControlGearConfig202 configDT201 = configGear.GetDeviceTypeConfig(1) as DaliControlGear.ControlGearConfig202;
            DaliControlGear.ControlGearConfig207 configDT207 = configGear.GetDeviceTypeConfig(6) as DaliControlGear.ControlGearConfig207;
            DaliControlGear.ControlGearConfig208 configDT208 = configGear.GetDeviceTypeConfig(7) as DaliControlGear.ControlGearConfig208;
            DaliControlGear.ControlGearConfig209 configDT209 = configGear.GetDeviceTypeConfig(8) as DaliControlGear.ControlGearConfig209;

            // The type-specific views of the target stay null when the target lacks that type;
            // each later section then records a single "not supported" difference instead of
            // comparing its parameters.
            DaliControlGear.ControlGear202 target_ControlGear201 = null;
            DaliControlGear.ControlGear207 target_ControlGear207 = null;
            DaliControlGear.ControlGear208 target_ControlGear208 = null;
            DaliControlGear.ControlGear209 target_ControlGear209 = null;

            if (target_ControlGear.ExistDeviceType(1) == true)
            {
                target_ControlGear201 = target_ControlGear.GetDeviceTypeElement(1) as DaliControlGear.ControlGear202;
            }
            if (target_ControlGear.ExistDeviceType(6) == true)
            {
                target_ControlGear207 = target_ControlGear.GetDeviceTypeElement(6) as DaliControlGear.ControlGear207;
            }
            if (target_ControlGear.ExistDeviceType(7) == true)
            {
                target_ControlGear208 = target_ControlGear.GetDeviceTypeElement(7) as DaliControlGear.ControlGear208;
            }
            if (target_ControlGear.ExistDeviceType(8) == true)
            {
                target_ControlGear209 = target_ControlGear.GetDeviceTypeElement(8) as DaliControlGear.ControlGear209;
            }


            // count always equals the number of names added to diffContainer: each difference
            // increments it and adds one name.
            int count = 0;

            Common.StringContainer diffContainer = new Common.StringContainer();


            // Groups are compared for all 16 indexes without checking the stored validity,
            // matching the write path that writes them unconditionally.
            for (byte lpg = 0; lpg < 16; lpg++)
            {
                if ((target_ControlGear.groups[lpg].Valid == false) || (target_ControlGear.groups[lpg].Wert != configGear.groups[lpg].Wert))
                {
                    count++;
                    diffContainer.Add(("group " + lpg.ToString()));
                }
            }
            if (configGear.fadeTime.Valid == true)
            {
                if ((target_ControlGear.fadeTime.Valid == false) || (target_ControlGear.fadeTime.Wert != configGear.fadeTime.Wert))
                {
                    count++;
                    diffContainer.Add("fade time");
                }
            }
            if (configGear.fadeRate.Valid == true)
            {
                if ((target_ControlGear.fadeRate.Valid == false) || (target_ControlGear.fadeRate.Wert != configGear.fadeRate.Wert))
                {
                    count++;
                    diffContainer.Add("fade rate");
                }
            }
            if (configGear.levelMin.Valid == true)
            {
                if ((target_ControlGear.levelMin.Valid == false) || (target_ControlGear.levelMin.Wert != configGear.levelMin.Wert))
                {
                    count++;
                    diffContainer.Add("min level");
                }
            }
            if (configGear.levelMax.Valid == true)
            {
                if ((target_ControlGear.levelMax.Valid == false) || (target_ControlGear.levelMax.Wert != configGear.levelMax.Wert))
                {
                    count++;
                    diffContainer.Add("max level");
                }
            }
            if (configGear.levelPowerOn.Valid == true)
            {
                if ((target_ControlGear.levelPowerOn.Valid == false) || (target_ControlGear.levelPowerOn.Wert != configGear.levelPowerOn.Wert))
                {
                    count++;
                    diffContainer.Add("power on level");
                }
            }
            if (configGear.levelSysFailure.Valid == true)
            {
                if ((target_ControlGear.levelSysFailure.Valid == false) || (target_ControlGear.levelSysFailure.Wert != configGear.levelSysFailure.Wert))
                {
                    count++;
                    diffContainer.Add("system failure level");
                }
            }
            for (byte scene = 0; scene < 16; scene++)
            {
                if (configGear.scenes[scene].Valid == true)
                {
                    if ((target_ControlGear.scenes[scene].Valid == false) || (target_ControlGear.scenes[scene].Wert != configGear.scenes[scene].Wert))
                    {
                        count++;
                        diffContainer.Add("scene " + scene.ToString());
                    }
                    // A scene's colour is only checked when its level is stored as valid. A target
                    // without the colour type counts as a difference; otherwise the stored mired
                    // or RGBW value is compared directly with the target's.
                    if ((configDT209 != null) && (configDT209.p209_ColourScenes[scene].Valid == true))
                    {   
                        if (configDT209.p209_ColourScenes[scene].ColourMode == 1)
                        {
                            if ((target_ControlGear209 == null) || (configDT209.p209_ColourScenes[scene].mired.Wert != target_ControlGear209.p209_ColourScenes[scene].mired.Wert))
                            {
                                count++;
                                diffContainer.Add("scene " + scene.ToString() + " color temperature");
                            }
                        }
                        else if (configDT209.p209_ColourScenes[scene].ColourMode == 3)
                        {
                            if ((target_ControlGear209 == null) || (configDT209.p209_ColourScenes[scene].RgbwValue != target_ControlGear209.p209_ColourScenes[scene].RgbwValue))
                            {
                                count++;
                                diffContainer.Add("scene " + scene.ToString() + "RGB");
                            }
                        }
                    }
                }
            }

            // A stored section for a type the target does not offer counts as exactly one
            // difference, however many parameters it holds.
            if (configDT201 != null)
            {
                if (target_ControlGear201 == null)
                {
                    count++;
                    diffContainer.Add("no emergency light device type supported");
                }
                else
                {
                    if (configDT201.p202_EmergencyLevel.Valid == true)
                    {
                        if ((target_ControlGear201.p202_EmergencyLevel.Valid == false) || (target_ControlGear201.p202_EmergencyLevel.Wert != configDT201.p202_EmergencyLevel.Wert))
                        {
                            count++;
                            diffContainer.Add("202: emergency level");
                        }
                    }
                    if (configDT201.p202_FunctionTestInterval.Valid == true)
                    {
                        if ((target_ControlGear201.p202_FunctionTestInterval.Valid == false) || (target_ControlGear201.p202_FunctionTestInterval.Wert != configDT201.p202_FunctionTestInterval.Wert))
                        {
                            count++;
                            diffContainer.Add("202: function test interval");
                        }
                    }
                    if (configDT201.p202_DurationTestInterval.Valid == true)
                    {
                        if ((target_ControlGear201.p202_DurationTestInterval.Valid == false) || (target_ControlGear201.p202_DurationTestInterval.Wert != configDT201.p202_DurationTestInterval.Wert))
                        {
                            count++;
                            diffContainer.Add("202: duration test interval");
                        }
                    }
                    if (configDT201.p202_TestExecutionTimeout.Valid == true)
                    {
                        if ((target_ControlGear201.p202_TestExecutionTimeout.Valid == false) || (target_ControlGear201.p202_TestExecutionTimeout.Wert != configDT201.p202_TestExecutionTimeout.Wert))
                        {
                            count++;
                            diffContainer.Add("202: test execution timeout");
                        }
                    }
                    if (configDT201.p202_ProlongTime.Valid == true)
                    {
                        if ((target_ControlGear201.p202_ProlongTime.Valid == false) || (target_ControlGear201.p202_ProlongTime.Wert != configDT201.p202_ProlongTime.Wert))
                        {
                            count++;
                            diffContainer.Add("202: prolong time");
                        }
                    }
                }
            }

            if (configDT207 != null)
            {
                if (target_ControlGear207 == null)
                {
                    count++;
                    diffContainer.Add("no LED device type supported");
                }
                else
                {
                    if (configDT207.P207_DimmingCurve.Valid == true)
                    {
                        if ((target_ControlGear207.p207_DimmingCurve.Valid == false) || (target_ControlGear207.p207_DimmingCurve.Wert != configDT207.P207_DimmingCurve.Wert))
                        {
                            count++;
                            diffContainer.Add("207: dimming curve");
                        }
                    }
                }
            }

            if (configDT208 != null)
            {
                if (target_ControlGear208 == null)
                {
                    count++;
                    diffContainer.Add("no emergency light device type supported");
                }
                else
                {
                    if (configDT208.p208_UpSwitchOnThreshold.Valid == true)
                    {
                        if ((target_ControlGear208.p208_UpSwitchOnThreshold.Valid == false) || (target_ControlGear208.p208_UpSwitchOnThreshold.Wert != configDT208.p208_UpSwitchOnThreshold.Wert))
                        {
                            count++;
                            diffContainer.Add("208: up switch on threshold");
                        }
                    }
                    if (configDT208.p208_UpSwitchOffThreshold.Valid == true)
                    {
                        if ((target_ControlGear208.p208_UpSwitchOffThreshold.Valid == false) || (target_ControlGear208.p208_UpSwitchOffThreshold.Wert != configDT208.p208_UpSwitchOffThreshold.Wert))
                        {
                            count++;
                            diffContainer.Add("208: up switch off threshold");
                        }
                    }
                    if (configDT208.p208_DownSwitchOnThreshold.Valid == true)
                    {
                        if ((target_ControlGear208.p208_DownSwitchOnThreshold.Valid == false) || (target_ControlGear208.p208_DownSwitchOnThreshold.Wert != configDT208.p208_DownSwitchOnThreshold.Wert))
                        {
                            count++;
                            diffContainer.Add("208: down switch on threshold");
                        }
                    }
                    if (configDT208.p208_DownSwitchOffThreshold.Valid == true)
                    {
                        if ((target_ControlGear208.p208_DownSwitchOffThreshold.Valid == false) || (target_ControlGear208.p208_DownSwitchOffThreshold.Wert != configDT208.p208_DownSwitchOffThreshold.Wert))
                        {
                            count++;
                            diffContainer.Add("208: down switch off threshold");
                        }
                    }
                    if (configDT208.p208_ErrorHoldOffTime.Valid == true)
                    {
                        if ((target_ControlGear208.p208_ErrorHoldOffTime.Valid == false) || (target_ControlGear208.p208_ErrorHoldOffTime.Wert != configDT208.p208_ErrorHoldOffTime.Wert))
                        {
                            count++;
                            diffContainer.Add("208: error hold off time");
                        }
                    }
                }
            }


            if (configDT209 != null)
            {
                if (target_ControlGear209 == null)
                {
                    count++;
                    diffContainer.Add("no color device type supported");
                }
                else
                {
                    if (configDT209.p209_MinMired.Valid == true)
                    {
                        if ((target_ControlGear209.p209_MinMired.Valid == false) || (target_ControlGear209.p209_MinMired.Wert != configDT209.p209_MinMired.Wert))
                        {
                            count++;
                            diffContainer.Add("209: min mired");
                        }
                    }
                    if (configDT209.p209_MaxMired.Valid == true)
                    {
                        if ((target_ControlGear209.p209_MaxMired.Valid == false) || (target_ControlGear209.p209_MaxMired.Wert != configDT209.p209_MaxMired.Wert))
                        {
                            count++;
                            diffContainer.Add("209: max mired");
                        }
                    }
                    // The power-on colour uses the same mode rule as the scenes: mode 1 compares
                    // mired, mode 3 compares RGBW, and other modes compare nothing.
                    if (configDT209.p209_ColourPowerOn.Valid == true)
                    {
                        if (configDT209.p209_ColourPowerOn.ColourMode == 1)
                        {
                            if ((target_ControlGear209 == null) || (configDT209.p209_ColourPowerOn.mired.Wert != target_ControlGear209.p209_ColourPowerOn.mired.Wert))
                            {
                                count++;
                                diffContainer.Add("power on color temperature");
                            }
                        }
                        else if (configDT209.p209_ColourPowerOn.ColourMode == 3)
                        {
                            if ((target_ControlGear209 == null) || (configDT209.p209_ColourPowerOn.RgbwValue != target_ControlGear209.p209_ColourPowerOn.RgbwValue))
                            {
                                count++;
                                diffContainer.Add("power on color RGB");
                            }
                        }
                    }
                }
            }



            // Example: if only group 3 and the fade time differ, the count is 2 and the printed
            // list holds "group 3" and "fade time".
            labelControl_State.Text = "";
            textOutControl.TextOut(string.Empty);

            if (count == 0)
            {
                textOutControl.TextOut("Configuration is equal");
            }
            else
            {
                textOutControl.TextOut("Configuration is not the equal. Count of differences: " + count.ToString());
                textOutControl.TextOut("( " + diffContainer.ToString() + " )");
            }

            // Restores the buttons; Compare stays available while the pair still qualifies, so the
            // check can be repeated.
            FinishAction();


        }


        private void btn_Test_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container together with the form when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer-created components so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button btn_DeviceSearch;
        private Common.Controls.TextOutControl textOutControl;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_TypeCouplerDali2;
        private System.Windows.Forms.RadioButton radioButton_TypeCouplerSyrovio;
        private System.Windows.Forms.RadioButton radioButton_TypeEcg;
        private Common.Controls.BaseListControl baseListControl_Gear;
        private Common.Controls.BaseListControl baseListControl_Target;
        private Common.Controls.BaseListControl baseListControl_Source;
        private System.Windows.Forms.Button btn_Replace;
        private Common.Controls.LabelControl labelControl_State;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Button btn_Compare;

        /// <summary>
        /// Designer layout and event wiring. Replace and Compare start disabled until a selection
        /// enables them, the device-class radio group is hidden with ECG checked, and the state
        /// label is hidden although its Text is still updated. The radio buttons rebind the lists
        /// on Click, and Close returns Cancel both through its DialogResult and as the form's
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            Common.DataItemDiscriptorList dataItemDiscriptorList2 = new Common.DataItemDiscriptorList();
            Common.DataItemDiscriptorList dataItemDiscriptorList3 = new Common.DataItemDiscriptorList();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.btn_DeviceSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_TypeCouplerDali2 = new System.Windows.Forms.RadioButton();
            this.radioButton_TypeCouplerSyrovio = new System.Windows.Forms.RadioButton();
            this.radioButton_TypeEcg = new System.Windows.Forms.RadioButton();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_Test = new System.Windows.Forms.Button();
            this.btn_Compare = new System.Windows.Forms.Button();
            this.labelControl_State = new Common.Controls.LabelControl();
            this.baseListControl_Source = new Common.Controls.BaseListControl();
            this.baseListControl_Target = new Common.Controls.BaseListControl();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.progressControl = new Common.Controls.ProgressControl();
            this.baseListControl_Gear = new Common.Controls.BaseListControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(856, 640);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(201, 39);
            this.button_Cancel.TabIndex = 35;
            this.button_Cancel.Text = "Close";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // btn_DeviceSearch
            // 
            this.btn_DeviceSearch.Location = new System.Drawing.Point(12, 22);
            this.btn_DeviceSearch.Name = "btn_DeviceSearch";
            this.btn_DeviceSearch.Size = new System.Drawing.Size(131, 36);
            this.btn_DeviceSearch.TabIndex = 36;
            this.btn_DeviceSearch.Text = "Device Search";
            this.btn_DeviceSearch.UseVisualStyleBackColor = true;
            this.btn_DeviceSearch.Click += new System.EventHandler(this.btn_DeviceSearch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_TypeCouplerDali2);
            this.groupBox1.Controls.Add(this.radioButton_TypeCouplerSyrovio);
            this.groupBox1.Controls.Add(this.radioButton_TypeEcg);
            this.groupBox1.Location = new System.Drawing.Point(168, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 54);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device";
            this.groupBox1.Visible = false;
            // 
            // radioButton_TypeCouplerDali2
            // 
            this.radioButton_TypeCouplerDali2.AutoSize = true;
            this.radioButton_TypeCouplerDali2.Location = new System.Drawing.Point(213, 19);
            this.radioButton_TypeCouplerDali2.Name = "radioButton_TypeCouplerDali2";
            this.radioButton_TypeCouplerDali2.Size = new System.Drawing.Size(97, 17);
            this.radioButton_TypeCouplerDali2.TabIndex = 2;
            this.radioButton_TypeCouplerDali2.Text = "Coupler DALI 2";
            this.radioButton_TypeCouplerDali2.UseVisualStyleBackColor = true;
            this.radioButton_TypeCouplerDali2.Click += new System.EventHandler(this.radioButton_Type);
            // 
            // radioButton_TypeCouplerSyrovio
            // 
            this.radioButton_TypeCouplerSyrovio.AutoSize = true;
            this.radioButton_TypeCouplerSyrovio.Location = new System.Drawing.Point(88, 20);
            this.radioButton_TypeCouplerSyrovio.Name = "radioButton_TypeCouplerSyrovio";
            this.radioButton_TypeCouplerSyrovio.Size = new System.Drawing.Size(103, 17);
            this.radioButton_TypeCouplerSyrovio.TabIndex = 1;
            this.radioButton_TypeCouplerSyrovio.Text = "Coupler SYROVIO";
            this.radioButton_TypeCouplerSyrovio.UseVisualStyleBackColor = true;
            this.radioButton_TypeCouplerSyrovio.Click += new System.EventHandler(this.radioButton_Type);
            // 
            // radioButton_TypeEcg
            // 
            this.radioButton_TypeEcg.AutoSize = true;
            this.radioButton_TypeEcg.Checked = true;
            this.radioButton_TypeEcg.Location = new System.Drawing.Point(20, 20);
            this.radioButton_TypeEcg.Name = "radioButton_TypeEcg";
            this.radioButton_TypeEcg.Size = new System.Drawing.Size(47, 17);
            this.radioButton_TypeEcg.TabIndex = 0;
            this.radioButton_TypeEcg.TabStop = true;
            this.radioButton_TypeEcg.Text = "ECG";
            this.radioButton_TypeEcg.UseVisualStyleBackColor = true;
            this.radioButton_TypeEcg.Click += new System.EventHandler(this.radioButton_Type);
            // 
            // btn_Replace
            // 
            this.btn_Replace.Enabled = false;
            this.btn_Replace.Location = new System.Drawing.Point(504, 103);
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.Size = new System.Drawing.Size(69, 34);
            this.btn_Replace.TabIndex = 51;
            this.btn_Replace.Text = ">>";
            this.btn_Replace.UseVisualStyleBackColor = true;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_Test
            // 
            this.btn_Test.Location = new System.Drawing.Point(504, 407);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(69, 34);
            this.btn_Test.TabIndex = 53;
            this.btn_Test.Text = "Test";
            this.btn_Test.UseVisualStyleBackColor = true;
            this.btn_Test.Visible = false;
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // btn_Compare
            // 
            this.btn_Compare.Enabled = false;
            this.btn_Compare.Location = new System.Drawing.Point(504, 156);
            this.btn_Compare.Name = "btn_Compare";
            this.btn_Compare.Size = new System.Drawing.Size(69, 34);
            this.btn_Compare.TabIndex = 54;
            this.btn_Compare.Text = "== ?";
            this.btn_Compare.UseVisualStyleBackColor = true;
            this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
            // 
            // labelControl_State
            // 
            this.labelControl_State.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_State.Location = new System.Drawing.Point(535, 28);
            this.labelControl_State.Name = "labelControl_State";
            this.labelControl_State.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_State.SaveEnabled = true;
            this.labelControl_State.Size = new System.Drawing.Size(527, 23);
            this.labelControl_State.TabIndex = 52;
            this.labelControl_State.Text = "xxx";
            this.labelControl_State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_State.Visible = false;
            // 
            // baseListControl_Source
            // 
            this.baseListControl_Source.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Source.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Source.BlockGoAutoToTheFirstLine = false;
            this.baseListControl_Source.CheckBoxes = false;
            dataItemDiscriptorList1.AllReadOnly = false;
            this.baseListControl_Source.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Source.DiagnosticName = "BaseListControl";
            this.baseListControl_Source.DragEnabled = false;
            this.baseListControl_Source.Element = null;
            this.baseListControl_Source.FirstItemVisible = false;
            this.baseListControl_Source.FixTextColor = false;
            this.baseListControl_Source.IndexVisible = false;
            this.baseListControl_Source.Location = new System.Drawing.Point(12, 103);
            this.baseListControl_Source.MenuVisible = true;
            this.baseListControl_Source.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Source.MultiSelect = false;
            this.baseListControl_Source.Name = "baseListControl_Source";
            this.baseListControl_Source.SelectElement = null;
            this.baseListControl_Source.Size = new System.Drawing.Size(486, 338);
            this.baseListControl_Source.TabIndex = 42;
            this.baseListControl_Source.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Source.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Source_OnSelectionChange);
            // 
            // baseListControl_Target
            // 
            this.baseListControl_Target.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.baseListControl_Target.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Target.BlockGoAutoToTheFirstLine = false;
            this.baseListControl_Target.CheckBoxes = false;
            dataItemDiscriptorList2.AllReadOnly = false;
            this.baseListControl_Target.DataItemList = dataItemDiscriptorList2;
            this.baseListControl_Target.DiagnosticName = "BaseListControl";
            this.baseListControl_Target.DragEnabled = false;
            this.baseListControl_Target.Element = null;
            this.baseListControl_Target.FirstItemVisible = false;
            this.baseListControl_Target.FixTextColor = false;
            this.baseListControl_Target.IndexVisible = false;
            this.baseListControl_Target.Location = new System.Drawing.Point(579, 103);
            this.baseListControl_Target.MenuVisible = true;
            this.baseListControl_Target.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Target.MultiSelect = false;
            this.baseListControl_Target.Name = "baseListControl_Target";
            this.baseListControl_Target.SelectElement = null;
            this.baseListControl_Target.Size = new System.Drawing.Size(486, 338);
            this.baseListControl_Target.TabIndex = 41;
            this.baseListControl_Target.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Target.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Target_OnSelectionChange);
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(12, 483);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(1053, 139);
            this.textOutControl.TabIndex = 37;
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(12, 70);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(1050, 21);
            this.progressControl.TabIndex = 38;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // baseListControl_Gear
            // 
            this.baseListControl_Gear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.baseListControl_Gear.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Gear.BlockGoAutoToTheFirstLine = false;
            this.baseListControl_Gear.CheckBoxes = false;
            dataItemDiscriptorList3.AllReadOnly = false;
            this.baseListControl_Gear.DataItemList = dataItemDiscriptorList3;
            this.baseListControl_Gear.DiagnosticName = "NamingGearForm_Gear";
            this.baseListControl_Gear.DragEnabled = false;
            this.baseListControl_Gear.Element = null;
            this.baseListControl_Gear.FirstItemVisible = true;
            this.baseListControl_Gear.FixTextColor = false;
            this.baseListControl_Gear.IndexVisible = false;
            this.baseListControl_Gear.Location = new System.Drawing.Point(363, 164);
            this.baseListControl_Gear.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Gear.MenuVisible = true;
            this.baseListControl_Gear.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Gear.MultiSelect = false;
            this.baseListControl_Gear.Name = "baseListControl_Gear";
            this.baseListControl_Gear.SelectElement = null;
            this.baseListControl_Gear.Size = new System.Drawing.Size(307, 358);
            this.baseListControl_Gear.TabIndex = 41;
            this.baseListControl_Gear.TextColor = System.Drawing.Color.Black;
            // 
            // ReplaceDeviceConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(1074, 697);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Compare);
            this.Controls.Add(this.btn_Test);
            this.Controls.Add(this.labelControl_State);
            this.Controls.Add(this.btn_Replace);
            this.Controls.Add(this.baseListControl_Source);
            this.Controls.Add(this.baseListControl_Target);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textOutControl);
            this.Controls.Add(this.btn_DeviceSearch);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceDeviceConfigForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replace Device Configuration";
            this.Load += new System.EventHandler(this.DevicePreconfigurationForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
