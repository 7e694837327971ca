/*
 * Shows DALI device errors and lets a user replace, fast-map, revert and convert devices on a
 * controller reached through a RestDeviceAdapter. Load starts an error loop: a PUT trigger, then
 * reads of the error list and the trigger state on one-shot timers while the trigger count stays
 * positive. With the Evaluation right the loop then starts a replace scan, a chain of GET calls
 * that fills per-family found, missing, history, group and fast-mapping lists. The radio buttons
 * choose which family every view shows, and results that arrive off the UI thread reach the
 * controls through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Common;
using CloudEmma;
using DaliCommunication;
using Timer = System.Threading.Timer;

namespace CytaVik.Professional.Forms
{
	/// <summary>
	/// The list views are display copies. Each Update method clears its view and rebuilds it from
	/// the field lists, and each row's Tag points back to the list entry it came from. The button
	/// handlers read that Tag, so they always act on the entry object and never on the text shown
	/// in the row.
	/// </summary>
	public class IotDeviceReplaceForm : Form
	{
        /// <summary>
        /// Set by SetData. Every REST call in this form checks it for null and does nothing when it
        /// is unset, so SetData has to run before Load for the first error scan to reach the
        /// device.
        /// </summary>
        private RestDeviceAdapter restDeviceAdapter = null;
        /// <summary>
        /// One-shot timer that drives the error loop. Its callback disposes it and clears the field
        /// before making the next call, and StartDelayedErrorScan assigns a fresh timer for each
        /// round.
        /// </summary>
        private Timer delayErrorTimer = null;

        /// <summary>
        /// One row of the error list. deviceFamily is 1 for gear, 2 for coupler-syrovio, 3 for
        /// coupler-dali2 and 0 for anything else. Family 0 matches no radio button, so such rows
        /// never appear in the list.
        /// </summary>
        public class DeviceItem_Error
        {
            public byte deviceFamily = 0;            // ballast, coupler syrovio
            public string title;
            public string zone;
            public string type;
            public int port;
            public int shortAddress;
            public string gtin;
            public bool error;
            /// <summary>
            /// Stays -1 when the JSON has no errorBits. The view does not show these bits; it shows
            /// only the strings collected in errors.
            /// </summary>
            public int errorBits = -1;
            /// <summary>
            /// Holds the non-empty strings of the errors array. ListErrorUpdate turns known keys
            /// into display text and drops any other key.
            /// </summary>
            public StringContainer errors = new StringContainer();
            public int emergencyErrorBits = -1;
            public StringContainer emergencyErrors = new StringContainer();

            /// <summary>
            /// Maps deviceFamily to the data provider's class, which the product-name lookup in
            /// ListErrorUpdate needs. Family 0 maps to Nothing.
            /// </summary>
            public DeviceDataProviderItem.DeviceClass DeviceClass
            {
                get
                {
                    switch (deviceFamily)
                    {
                        case 1: return DeviceDataProviderItem.DeviceClass.Ballast;
                        case 2: return DeviceDataProviderItem.DeviceClass.SyrovioCoupler;
                        case 3: return DeviceDataProviderItem.DeviceClass.IecCoupler;
                    }
                    return DeviceDataProviderItem.DeviceClass.Nothing;
                }
            }

            /// <summary>
            /// Fills the fields from one deviceList entry, and a null entry leaves every field at
            /// its default. The class string is matched case-sensitively. An absent class reads as
            /// null, which differs from all four names and gives family 0. Missing numbers fall
            /// back to -1 and a missing error flag falls back to false.
            /// </summary>
            public void ReadJsonItem(JsonItem parJsonItem)
            {
                if (parJsonItem != null)
                {
                    JsonItem jsonArray = null;
                    title = parJsonItem.GetPropertyString("title");
                    zone = parJsonItem.GetPropertyString("zone");
                    type = parJsonItem.GetPropertyString("type");
                    deviceFamily = 0;
                    string s = parJsonItem.GetPropertyString("class");
                    if ((String.Compare(s, "gear") == 0) || (String.Compare(s, "ballast") == 0))
                    {
                        deviceFamily = 1;
                    }
                    else if (String.Compare(s, "coupler-syrovio") == 0)
                    {
                        deviceFamily = 2;
                    }
                    else if (String.Compare(s, "coupler-dali2") == 0)
                    {
                        deviceFamily = 3;
                    }
                    port = parJsonItem.GetPropertyInt("port", -1);
                    shortAddress = parJsonItem.GetPropertyInt("shortAddress", -1);
                    gtin = parJsonItem.GetPropertyString("gtin");
                    error = parJsonItem.GetPropertyBool("error", false);
                    errorBits = parJsonItem.GetPropertyInt("errorBits", -1);
                    jsonArray = parJsonItem.GetPropertyArray("errors");
                    if (jsonArray != null)
                    {
                        // Array entries that are null or empty are skipped, so only real keys
                        // reach the display mapping.
                        for (int i = 0; i < jsonArray.GetArrayCount(); i++)
                        {
                            string s0 = jsonArray.GetArrayItemAsString(i);
                            if (!String.IsNullOrEmpty(s0))
                            {
                                errors.Add(s0);
                            }
                        }
                    }
                    emergencyErrorBits = parJsonItem.GetPropertyInt("emergencyErrorBits", -1);
                    jsonArray = parJsonItem.GetPropertyArray("emergencyErrors");
                    if (jsonArray != null)
                    {
                        for (int i = 0; i < jsonArray.GetArrayCount(); i++)
                        {
                            string s1 = jsonArray.GetArrayItemAsString(i);
                            if (!String.IsNullOrEmpty(s1))
                            {
                                emergencyErrors.Add(s1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Latest error list from the device, with all families mixed together.
        /// DlgDeviceErrorResult clears and refills it, and ListErrorUpdate filters it by the
        /// selected family.
        /// </summary>
        List<DeviceItem_Error> listDevies_Error = new List<DeviceItem_Error>();

        /// <summary>
        /// One device entry from the replace, history or fast-mapping responses. Only the
        /// two-argument ReadJsonItem sets deviceFamily. Entries built with the one-argument
        /// overload keep family 0, so their DeviceClass is Nothing, and the list views pass the
        /// class explicitly instead.
        /// </summary>
        public class DeviceItem_Replace
        {
            public byte deviceFamily = 0;            // ballast, coupler syrovio
            public string title;
            public string zone;
            public int port;
            public int shortAddress;
            public string gtin;
            public string serialNumber;
            public string date;
            public string time;
            public int groupId = -1;
            public string guid;
            public int deviceIndex = -1;
            public int deviceCount = -1;
            public bool flagDeviceTypeTw;
            public bool flagDeviceTypeRgb;
            public bool flagDeviceTypeRgbw;
            public string couplerGuid;
            public string couplerTitle;

            /// <summary>
            /// Uses the same family-to-class mapping as DeviceItem_Error.DeviceClass.
            /// </summary>
            public DeviceDataProviderItem.DeviceClass DeviceClass
            {
                get
                {
                    switch (deviceFamily)
                    {
                        case 1: return DeviceDataProviderItem.DeviceClass.Ballast;
                        case 2: return DeviceDataProviderItem.DeviceClass.SyrovioCoupler;
                        case 3: return DeviceDataProviderItem.DeviceClass.IecCoupler;
                    }
                    return DeviceDataProviderItem.DeviceClass.Nothing;
                }
            }

            /// <summary>
            /// Used for fast-mapping entries. deviceFamily is set even when the JSON is null. The
            /// JSON keys are the same as in the one-argument overload, so both overloads read the
            /// same fields.
            /// </summary>
            public void ReadJsonItem(JsonItem parJsonItem, byte parDeviceFamily)
            {
                deviceFamily = parDeviceFamily;
                if (parJsonItem != null)
                {
                    date = parJsonItem.GetPropertyString("date");
                    time = parJsonItem.GetPropertyString("time");
                    title = parJsonItem.GetPropertyString("title");
                    zone = parJsonItem.GetPropertyString("zone");
                    port = parJsonItem.GetPropertyInt("port", -1);
                    shortAddress = parJsonItem.GetPropertyInt("shortAddress", -1);
                    gtin = parJsonItem.GetPropertyString("gtin");
                    // The JSON key is serial. ListFoundUpdate skips any entry whose serial number
                    // is null or empty.
                    serialNumber = parJsonItem.GetPropertyString("serial");
                    groupId = parJsonItem.GetPropertyInt("groupId", -1);
                    guid = parJsonItem.GetPropertyString("guid");
                    deviceIndex = parJsonItem.GetPropertyInt("deviceIndex", -1);
                    deviceCount = parJsonItem.GetPropertyInt("deviceCount", -1);
                    couplerGuid = parJsonItem.GetPropertyString("couplerGuid");
                    couplerTitle = parJsonItem.GetPropertyString("couplerTitle");
                }
            }

            /// <summary>
            /// Used for found, missing and history entries. It leaves deviceFamily at 0, because
            /// each of these lists is already kept per family.
            /// </summary>
            public void ReadJsonItem(JsonItem parJsonItem)
            {
                if (parJsonItem != null)
                {
                    date = parJsonItem.GetPropertyString("date");
                    time = parJsonItem.GetPropertyString("time");
                    title = parJsonItem.GetPropertyString("title");
                    zone = parJsonItem.GetPropertyString("zone");
                    port = parJsonItem.GetPropertyInt("port", -1);
                    shortAddress = parJsonItem.GetPropertyInt("shortAddress", -1);
                    gtin = parJsonItem.GetPropertyString("gtin");
                    serialNumber = parJsonItem.GetPropertyString("serial");
                    groupId = parJsonItem.GetPropertyInt("groupId", -1);
                    guid = parJsonItem.GetPropertyString("guid");
                    deviceIndex = parJsonItem.GetPropertyInt("deviceIndex", -1);
                    deviceCount = parJsonItem.GetPropertyInt("deviceCount", -1);
                    couplerGuid = parJsonItem.GetPropertyString("couplerGuid");
                    couplerTitle = parJsonItem.GetPropertyString("couplerTitle");
                }
            }

            /// <summary>
            /// True when at least one of port or shortAddress was present. For example, port -1
            /// with shortAddress 7 passes, while both at -1 fails. It gates the replace and
            /// fast-mapping selections.
            /// </summary>
            public bool IsValidAsFound()
            {
                if ((port >= 0) || (shortAddress >= 0))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Runs the same test as IsValidAsFound. The missing, history and fast-mapping views
            /// drop entries for which it is false, so an entry with neither field never gets a row.
            /// </summary>
            public bool IsValidAsMissing()
            {
                if ((port >= 0) || (shortAddress >= 0))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A light group from the gear response's lightGroupList. Bit 0 of portMask stands for port
        /// 0, shown as Port A, and bit 1 stands for port 1, shown as Port B.
        /// </summary>
        public class GroupItem
        {
            public string title;
            public int groupId = -1;
            public string colorType;
            public int portMask = -1;

            /// <summary>
            /// A missing groupId or portMask falls back to -1. CheckGroup and ListGroupsUpdate both
            /// reject a mask that is not positive, so such a group covers no port.
            /// </summary>
            public void ReadJsonItem(JsonItem parJsonItem)
            {
                if (parJsonItem != null)
                {
                    groupId = parJsonItem.GetPropertyInt("groupId", -1);
                    title = parJsonItem.GetPropertyString("title");
                    title = parJsonItem.GetPropertyString("title");
                    portMask = parJsonItem.GetPropertyInt("portMask", -1);
                }
            }

            /// <summary>
            /// Tells whether the group covers a device port, and the fast-mapping button depends on
            /// it. portMask 3 accepts ports 0 and 1, and portMask 2 accepts only port 1. A mask of
            /// 0 or -1, a negative port, or any port above 1 gives false.
            /// </summary>
            public bool CheckGroup(int parPort)
            {
                if ((portMask > 0) && (parPort >= 0))
                {
                    if ((parPort == 0) && ((portMask & 1) != 0))
                    {
                        return true;
                    }
                    else if ((parPort == 1) && ((portMask & 2) != 0))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Per-family lists for the replace tabs: found holds new devices, missing holds absent
        /// ones, and replace holds the history. GetReplacementData and GetReplacementHistoryData
        /// clear and refill them, and the views pick one set by the selected family.
        /// </summary>
        List<DeviceItem_Replace> listFoundDevies_Gear = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listMissingDevies_Gear = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listReplaceDevies_Gear = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listFoundDevies_CouplerSyrovio = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listMissingDevies_CouplerSyrovio = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listReplaceDevies_CouplerSyrovio = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listFoundDevies_CouplerIec = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listMissingDevies_CouplerIec = new List<DeviceItem_Replace>();
        List<DeviceItem_Replace> listReplaceDevies_CouplerIec = new List<DeviceItem_Replace>();
        /// <summary>
        /// Light groups. They are filled only from the gear replace response, because the coupler
        /// steps pass null for the group list.
        /// </summary>
        List<GroupItem> listGroups = new List<GroupItem>();

        /// <summary>
        /// Trigger progress from the controller: count is the total and send is how many are done,
        /// with -1 meaning not read yet. StartDelayedErrorScan(false) keeps polling while count is
        /// above 0.
        /// </summary>
        private int errorTriggerCount = -1;
        private int errorTriggerSend = -1;
        /// <summary>
        /// Created on the first trigger response with a positive count and attached to
        /// progressControl. Later responses reuse the same object.
        /// </summary>
        private Progress progress = null;

        /// <summary>
        /// True between a blink start and StopBlinking. Both blink buttons toggle on this one flag,
        /// so a blink started on one tab can be stopped from the other.
        /// </summary>
        bool flagBlinking = false;

        /// <summary>
        /// These values match deviceFamily in DeviceItem_Error and DeviceItem_Replace, so a family
        /// byte read from JSON compares directly with them.
        /// </summary>
        private const byte conDeviceClass_Gear = 1;
        private const byte conDeviceClass_CouplerSyrovio = 2;
        private const byte conDeviceClass_CouplerIec = 3;

        /// <summary>
        /// Fast-mapping history for gear. DlgDeviceFastMappingResult rebuilds it at the end of each
        /// replace scan.
        /// </summary>
        List<DeviceItem_Replace> listFastMappingDevice = new List<DeviceItem_Replace>();

        // für Convert
        bool flagShowConvertDialog = true;
        /// <summary>
        /// The coupler picked for conversion. It is kept until its result arrives so
        /// DlgDlgConvertCouplerResult can remove it from its former found list, and it is cleared
        /// only on a connection error.
        /// </summary>
        DeviceItem_Replace convertItem;
        /// <summary>
        /// True when the target mode is coupler-syrovio.
        /// </summary>
        bool convertTypeSyrovio_Iec = true;

        // für Replace
        int tempReplacePort = -1;
        int tempReplaceShortAddress = -1;
        int tempReplaceScanCounter = -1;

        /// <summary>
        /// Set at Load from the Evaluation access right. Without that right, the replace, history
        /// and fast-mapping tabs are removed and the error loop ends without a replace scan.
        /// </summary>
        bool flagEvalution = false;

        /// <summary>
        /// Builds the controls only. Loading data starts in Load, once SetData has supplied the
        /// adapter.
        /// </summary>
        public IotDeviceReplaceForm()
        {
            InitializeComponent();
        }

        #region main

        /// <summary>
        /// Runs once when the form is shown. The headers are built before the error loop starts, so
        /// the first refresh fills views that already have their columns.
        /// </summary>
        private void IotDeviceReplaceForm_Load(object sender, EventArgs e)
        {
            flagEvalution = GlobalAccessValue.CheckAccess(AccessRight.Evaluation);
            btn_Cancel.Text = Resource.GetString("IDS_B_Close");
            tabPage_Errors.Text = Resource.GetString("IDS_Error");
            if (!flagEvalution)
            {
                // Any exception from removing the tabs is ignored, and Load goes on.
                try
                {
                    tabControl.Controls.Remove(tabPage_Replace);
                    tabControl.Controls.Remove(tabPage_History);
                    tabControl.Controls.Remove(tabPage_FastMapping);
                    tabControl.Controls.Remove(tabPage_FastMappingHistory);
                }
                catch
                {
                }
            }
            // The designer has already checked this button, so assigning true changes nothing and
            // raises no CheckedChanged refresh.
            radioButton_Ballast.Checked = true;
            ListErrorMakeHeader();
            ListFoundMakeHeader();
            ListMissingMakeHeader();
            ListReplaceMakeHeader();
            ListGroupsMakeHeader();
            ListFastMappingMakeHeader();
            UpdateReplaceRevertButton();
            // Passing true sends the trigger first. The rest of the loop runs from timer callbacks
            // and REST result handlers.
            StartDelayedErrorScan(true);
        }

        /// <summary>
        /// Sends the stop message for any running blink. The background timer then posts finish on
        /// its own after 20 s.
        /// </summary>
        private void IotDeviceReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopBlinking();
        }

        /// <summary>
        /// Must be called before the form is shown. The adapter is only held here; Dispose does not
        /// touch it.
        /// </summary>
        public void SetData(RestDeviceAdapter parRestDeviceAdapter)
        {
            restDeviceAdapter = parRestDeviceAdapter;
        }

        /// <summary>
        /// Starts a new trigger and error loop and ends any running blink.
        /// </summary>
        private void btn_Scan_Click(object sender, EventArgs e)
        {
            StartDelayedErrorScan(true);
            StopBlinking();
        }

        /// <summary>
        /// Only the Ballast and CouplerSyrovio buttons are wired to this handler. CheckedChanged also
        /// fires on the button that gets unchecked, so choosing CouplerDali2 still reaches this
        /// handler through the button it unchecks. A switch between two wired buttons runs all five
        /// refreshes twice.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Fast-mapping history is not rebuilt here. It changes only when a fast-mapping result
            // arrives.
            ListErrorUpdate();
            ListFoundUpdate();
            ListMissingUpdate();
            ListReplaceUpdate();
            ListGroupsUpdate();            
        }

        /// <summary>
        /// Falls back to gear when neither coupler button is checked. The result is therefore 1 to
        /// 3, which is a valid index into the count array of ListErrorAutoSelectionDeviceFamily.
        /// </summary>
        private byte GetDeviceFamilySelection()
        {
            if (radioButton_CouplerSyrovio.Checked)
            {
                return conDeviceClass_CouplerSyrovio;
            }
            else if (radioButton_CouplerDali2.Checked)
            {
                return conDeviceClass_CouplerIec;
            }
            return conDeviceClass_Gear;
        }

        /// <summary>
        /// True only when the family equals the code of the checked button. With no button checked,
        /// every family gives false.
        /// </summary>
        private bool CheckFilter(byte parDeviceFamily)
        {
            if (radioButton_Ballast.Checked)
            {
                if (parDeviceFamily == conDeviceClass_Gear)
                {
                    return true;
                }
            }
            else if (radioButton_CouplerSyrovio.Checked)
            {
                if (parDeviceFamily == conDeviceClass_CouplerSyrovio)
                {
                    return true;
                }
            }
            else if (radioButton_CouplerDali2.Checked)
            {
                if (parDeviceFamily == conDeviceClass_CouplerIec)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works like GetDeviceFamilySelection but returns 0 when no button is checked. The Update
        /// methods switch on it to pick their lists.
        /// </summary>
        private byte GetDeviceClass()
        {
            if (radioButton_Ballast.Checked)
            {
                return conDeviceClass_Gear;
            }
            else if (radioButton_CouplerSyrovio.Checked)
            {
                return conDeviceClass_CouplerSyrovio;
            }
            else if (radioButton_CouplerDali2.Checked)
            {
                return conDeviceClass_CouplerIec;
            }
            return 0;
        }
        #endregion main

        #region errors
        // errors
        private void StartDelayedErrorScan(bool parStartLoop)
        {
            // Runs one round of the error loop. With parStartLoop, the trigger is sent and the
            // error list is read after 600 ms. Otherwise, while the stored trigger count is above
            // 0, the trigger state is read and the list is read again after 1000 ms. Once the
            // count is 0 or -1 the loop ends: it hands over to the replace scan with evaluation
            // access, or just stops the activity display.
            int delay = 600;

            if (parStartLoop)
            {
                TriggerCheckError();
            }
            else
            {
                if (errorTriggerCount > 0)
                {
                    TriggerCheckErrorState();
                    delay = 1000;
                }
                else
                {
                    // The replace scan is chained only with evaluation access, because its tabs
                    // exist only then.
                    if (flagEvalution)
                    {
                        StartDelayedReplaceScan();
                    }
                    else
                    {
                        // Without evaluation access, the loop ends here after stopping the
                        // activity indicator.
                        progressControl.StopShowDefaultActivity();
                    }
                    return;
                }
            }

            // A period of -1 makes the timer fire once. Its callback runs on a thread-pool thread,
            // not on the UI thread.
            delayErrorTimer = new Timer(new TimerCallback(DlgDelayErrorTimer), null, delay, -1);
        }

        /// <summary>
        /// Reads the full error list. The Ok case handles an immediate reply here. On Wait, only
        /// the handler passed to DoCallRestGet can continue the loop. Without a connection nothing
        /// is sent and the loop stops, leaving the activity display as it was.
        /// </summary>
        private void DlgDelayErrorTimer(object state)
        {
            // The timer is disposed and cleared first, so no fired timer stays referenced when
            // StartDelayedErrorScan assigns the next one.
            if (delayErrorTimer != null)
            {
                delayErrorTimer.Dispose();
                delayErrorTimer = null;
            }

            if ((restDeviceAdapter != null) && restDeviceAdapter.CheckConnection())
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/dali-devices/error", "gzip", DlgDeviceErrorResult);

                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        break;

                    case RestDeviceResult.TypeResult.Ok:
                        DlgDeviceErrorResult(restDeviceResult);
                        progressControl.StopShowDefaultActivity();
                        break;

                    case RestDeviceResult.TypeResult.Error:
                        progressControl.StopShowDefaultActivity();
                        MessageBox.Show("Connection to the device not possible");
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces listDevies_Error with the response's deviceList, refreshes the view on the UI
        /// thread, and then schedules the next round. A non-Ok result ends the loop. An Ok reply
        /// without a body keeps the old list, but the loop still continues.
        /// </summary>
        private void DlgDeviceErrorResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    JsonItem jsonArray = null;
                    listDevies_Error.Clear();
                    jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceList");
                    if (jsonArray != null)
                    {
                        int count = jsonArray.GetArrayCount();
                        for (int i = 0; i < count; i++)
                        {
                            JsonItem jsonItem = jsonArray.GetArrayItemAsCollection(i);
                            if (jsonItem != null)
                            {
                                DeviceItem_Error d = new DeviceItem_Error();
                                d.ReadJsonItem(jsonItem);
                                listDevies_Error.Add(d);
                            }
                        }
                    }
                    SetErrorResult();
                }
                // This is scheduled even when the body is null, so the loop keeps polling after a
                // body-less Ok.
                StartDelayedErrorScan(false);
            }
        }

        /// <summary>
        /// Moves the refresh onto the UI thread, because the result may arrive on a timer or
        /// adapter thread. Invoke blocks until the refresh is done. Exceptions from Invoke or from
        /// the refresh are swallowed.
        /// </summary>
        private void SetErrorResult()
        {
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgSetErrorResult invoker = new TypeDlgSetErrorResult(DlgSetErrorResult);
                    this.Invoke(invoker);
                }
                else
                {
                    DlgSetErrorResult();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Auto-selection runs first. If it checks another radio button, CheckedChanged has already
        /// rebuilt all views, and ListErrorUpdate then rebuilds the error view once more for the
        /// final selection.
        /// </summary>
        private void DlgSetErrorResult()
        {
            ListErrorAutoSelectionDeviceFamily();
            ListErrorUpdate();
        }

        /// <summary>
        /// Asks the controller to start a device-error check. The response's triggerCount and
        /// triggerSend set up the progress bar, and the count decides in StartDelayedErrorScan
        /// whether polling goes on.
        /// </summary>
        private void TriggerCheckError()
        {
            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut("/api/bmsapi/property-scheduler-profiles/trigger/DeviceError", null, "gzip", DlgTriggerCheckErrorResult);

                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        break;

                    case RestDeviceResult.TypeResult.Ok:
                        DlgTriggerCheckErrorResult(restDeviceResult);
                        break;

                    case RestDeviceResult.TypeResult.Error:
                        MessageBox.Show("Connection to the device not possible");
                        break;
                }
            }
        }

        /// <summary>
        /// A missing triggerCount reads as -1 here, so the loop then makes one error read and
        /// stops. Example: triggerCount 5 and triggerSend 2 create the Progress if needed and pass
        /// 5 and 2 for step 0.
        /// </summary>
        private void DlgTriggerCheckErrorResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    errorTriggerCount = parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("triggerCount", -1);
                    errorTriggerSend = parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("triggerSend", -1);
                    if (errorTriggerCount > 0)
                    {
                        if (progress == null)
                        {
                            progress = new Progress();
                            // Attaching the Progress once is enough; later SetStep calls update
                            // the same object.
                            progressControl.Progress = progress;
                        }
                        progress.SetStepCount(0, (uint)errorTriggerCount);
                        progress.SetStep(0, (uint)errorTriggerSend);
                    }
                }
            }
        }

        /// <summary>
        /// Polls the trigger status between error reads. Its handler updates errorTriggerCount, and
        /// the next loop round reads that value.
        /// </summary>
        private void TriggerCheckErrorState()
        {
            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/property-scheduler-profiles/trigger", "gzip", DlgTriggerCheckErrorStateResult);

                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        break;

                    case RestDeviceResult.TypeResult.Ok:
                        DlgTriggerCheckErrorStateResult(restDeviceResult);
                        break;

                    case RestDeviceResult.TypeResult.Error:
                        MessageBox.Show("Connection to the device not possible");
                        break;
                }
            }
        }

        /// <summary>
        /// Here a missing triggerCount reads as 1, so polling goes on instead of stopping on a
        /// short reply. A count of 0 marks step 0 finished. Otherwise a non-negative triggerSend
        /// moves the bar. Without a Progress, only the counters are stored.
        /// </summary>
        private void DlgTriggerCheckErrorStateResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    errorTriggerCount = parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("triggerCount", 1);
                    errorTriggerSend = parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("triggerSend", -1);
                    if (progress != null)
                    {
                        if (errorTriggerCount == 0)
                        {
                            progress.SetStepFinished(0);
                        }
                        else
                        {
                            if (errorTriggerSend >= 0)
                            {
                                progress.SetStep(0, (uint)errorTriggerSend);
                            }
                        }
                    }
                }
            }
        }
        #endregion errors

        #region replace
        /// <summary>
        /// Shows the activity indicator and starts the replace chain after 600 ms. CallRestGet,
        /// FastMappingHData or DlgDeviceFastMappingResult stop the indicator again.
        /// </summary>
        private void StartDelayedReplaceScan()
        {
            progressControl.StartShowDefaultActivity();
            delayTimer = new Timer(new TimerCallback(DlgDelayReplaceTimer), null, 600, -1);
        }

        /// <summary>
        /// One-shot timer for the replace chain. DlgDelayReplaceTimer disposes and clears it before
        /// making the first call.
        /// </summary>
        private Timer delayTimer = null;

        /// <summary>
        /// Chain order: found and missing for gear, coupler-syrovio and coupler-dali2, then history
        /// for the same three, then fast mapping. Each step starts from the previous step's result
        /// handler, so steps never overlap, and an Error on any call ends the chain there.
        /// </summary>
        private void DlgDelayReplaceTimer(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            // Gear
            string url = "/api/bmsapi/service/device-replace/gear";
            CallRestGet(url, DlgDeviceReplacementResult_Gear);
        }

        /// <summary>
        /// The gear step is the only one that passes listGroups, so the light groups come from the
        /// gear response.
        /// </summary>
        private void DlgDeviceReplacementResult_Gear(RestDeviceResult parRestDeviceResult)
        {
            GetReplacementData(parRestDeviceResult, listFoundDevies_Gear, listMissingDevies_Gear, listGroups);
            // Coupler SYROVIO
            string url = "/api/bmsapi/service/device-replace/coupler-syrovio";
            CallRestGet(url, DlgDeviceReplacementResult_CouplerSyrovio);
        }

        private void DlgDeviceReplacementResult_CouplerSyrovio(RestDeviceResult parRestDeviceResult)
        {
            // The coupler steps pass null for groups, so listGroups stays as the gear step filled
            // it.
            GetReplacementData(parRestDeviceResult, listFoundDevies_CouplerSyrovio, listMissingDevies_CouplerSyrovio, null);
            // Coupler Iec
            string url = "/api/bmsapi/service/device-replace/coupler-dali2";
            CallRestGet(url, DlgDeviceReplacementResult_CouplerIec);
        }

        private void DlgDeviceReplacementResult_CouplerIec(RestDeviceResult parRestDeviceResult)
        {
            GetReplacementData(parRestDeviceResult, listFoundDevies_CouplerIec, listMissingDevies_CouplerIec, null);
            // Found and missing views are refreshed here, before the history calls, so they
            // already show while the history still loads.
            SetResult();
            string url = "/api/bmsapi/service/device-replace/gear/history";
            CallRestGet(url, DlgDeviceReplacementHistoryResult_Gear);
        }

        private void DlgDeviceReplacementHistoryResult_Gear(RestDeviceResult parRestDeviceResult)
        {
            GetReplacementHistoryData(parRestDeviceResult, listReplaceDevies_Gear);
            // Coupler SYROVIO
            string url = "/api/bmsapi/service/device-replace/coupler-syrovio/history";
            CallRestGet(url, DlgDeviceReplacementHistoryResult_CouplerSyrovio);
        }

        private void DlgDeviceReplacementHistoryResult_CouplerSyrovio(RestDeviceResult parRestDeviceResult)
        {
            GetReplacementHistoryData(parRestDeviceResult, listReplaceDevies_CouplerSyrovio);
            // Coupler Iec
            string url = "/api/bmsapi/service/device-replace/coupler-dali2/history";
            CallRestGet(url, DlgDeviceReplacementHistoryResult_CouplerIec);
        }

        private void DlgDeviceReplacementHistoryResult_CouplerIec(RestDeviceResult parRestDeviceResult)
        {
            GetReplacementHistoryData(parRestDeviceResult, listReplaceDevies_CouplerIec);
            // This second refresh runs once the history lists are filled. The fast-mapping read
            // that follows ends the chain.
            SetResult();

            // FastMapping
            FastMappingHData();
        }

        /// <summary>
        /// Uses the same marshalling as SetErrorResult, for the replace views. Exceptions are
        /// swallowed.
        /// </summary>
        private void SetResult()
        {
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgSetResult invoker = new TypeDlgSetResult(DlgSetResult);
                    this.Invoke(invoker);
                }
                else
                {
                    DlgSetResult();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the four replace-related views for the current family. Fast-mapping history has
        /// its own refresh.
        /// </summary>
        private void DlgSetResult()
        {
            ListFoundUpdate();
            ListMissingUpdate();
            ListReplaceUpdate();
            ListGroupsUpdate();
        }

        /// <summary>
        /// Shared GET helper for the replace chain. An Ok reply calls the handler at once, so the
        /// next chain step starts inside this call. Wait leaves the work to the handler passed in.
        /// Error stops the indicator, shows a message and ends the chain. A null adapter sends
        /// nothing and ends the chain without a message.
        /// </summary>
        public void CallRestGet(string parUrl, RestDeviceResultHandler parDlgRestDeviceResult)
        {
            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(parUrl, "gzip", parDlgRestDeviceResult);

                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        break;

                    case RestDeviceResult.TypeResult.Ok:
                        parDlgRestDeviceResult(restDeviceResult);
                        progressControl.StopShowDefaultActivity();
                        break;

                    case RestDeviceResult.TypeResult.Error:
                        progressControl.StopShowDefaultActivity();
                        MessageBox.Show("Connection to the device not possible");
                        break;
                }
            }
        }

        /// <summary>
        /// Clears and refills the found and missing lists from deviceNewList and deviceMissingList,
        /// plus the groups from lightGroupList when a group list is passed. Null array entries are
        /// skipped. A non-Ok result leaves all lists untouched, while an Ok reply without a body
        /// empties them.
        /// </summary>
        private void GetReplacementData(RestDeviceResult parRestDeviceResult, List<DeviceItem_Replace> parListFoundDevies, List<DeviceItem_Replace> parListMissingDevies, List<GroupItem> parListGroups)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    JsonItem jsonArray = null;

                    parListFoundDevies.Clear();
                    parListMissingDevies.Clear();
                    if (parListGroups != null)
                    {
                        parListGroups.Clear();
                    }

                    jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceNewList");
                    if (jsonArray != null)
                    {
                        int count = jsonArray.GetArrayCount();
                        for (int i = 0; i < count; i++)
                        {
                            JsonItem jsonItem = jsonArray.GetArrayItemAsCollection(i);
                            if (jsonItem != null)
                            {
                                DeviceItem_Replace info = new DeviceItem_Replace();
                                info.ReadJsonItem(jsonItem);
                                parListFoundDevies.Add(info);
                            }
                        }
                    }

                    jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceMissingList");
                    if (jsonArray != null)
                    {
                        int count = jsonArray.GetArrayCount();
                        for (int i = 0; i < count; i++)
                        {
                            JsonItem jsonItem = jsonArray.GetArrayItemAsCollection(i);
                            if (jsonItem != null)
                            {
                                DeviceItem_Replace info = new DeviceItem_Replace();
                                info.ReadJsonItem(jsonItem);
                                parListMissingDevies.Add(info);
                            }
                        }
                    }

                    if (parListGroups != null)
                    {
                        jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("lightGroupList");
                        if (jsonArray != null)
                        {
                            int count = jsonArray.GetArrayCount();
                            for (int i = 0; i < count; i++)
                            {
                                JsonItem jsonItem = jsonArray.GetArrayItemAsCollection(i);
                                if (jsonItem != null)
                                {
                                    GroupItem info = new GroupItem();
                                    info.ReadJsonItem(jsonItem);
                                    parListGroups.Add(info);
                                }
                            }
                        }
                    }
                }
                else
                {
                    parListFoundDevies.Clear();
                    parListMissingDevies.Clear();
                    if (parListGroups != null)
                    {
                        parListGroups.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for one history list, read from deviceList. A non-Ok result
        /// keeps the old entries, and an Ok reply without a body empties the list.
        /// </summary>
        private void GetReplacementHistoryData(RestDeviceResult parRestDeviceResult, List<DeviceItem_Replace> parListReplaceDevies)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    JsonItem jsonArray = null;

                    parListReplaceDevies.Clear();
                    jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceList");
                    if (jsonArray != null)
                    {
                        int count = jsonArray.GetArrayCount();
                        for (int i = 0; i < count; i++)
                        {
                            JsonItem jsonItem = jsonArray.GetArrayItemAsCollection(i);
                            if (jsonItem != null)
                            {
                                DeviceItem_Replace info = new DeviceItem_Replace();
                                info.ReadJsonItem(jsonItem);
                                parListReplaceDevies.Add(info);
                            }
                        }
                    }
                }
                else
                {
                    parListReplaceDevies.Clear();
                }
            }
        }
        #endregion replace

        #region fastmapping

        // FastMapping
        private void FastMappingHData()
        {
            // Last step of the replace chain, reading the gear fast-mapping history. Unlike
            // CallRestGet, the Ok case here does not stop the indicator itself, because
            // DlgDeviceFastMappingResult does that.
            if (restDeviceAdapter != null)
            {
                string url = "/api/bmsapi/service/device-replace/gear/fast-mapping";
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(url, "gzip", DlgDeviceFastMappingResult);

                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        break;

                    case RestDeviceResult.TypeResult.Ok:
                        DlgDeviceFastMappingResult(restDeviceResult);
                        break;

                    case RestDeviceResult.TypeResult.Error:
                        progressControl.StopShowDefaultActivity();
                        MessageBox.Show("Connection to the device not possible");
                        break;
                }
            }
        }

        /// <summary>
        /// Stops the indicator first, on whichever thread the result arrives, and then rebuilds
        /// listFastMappingDevice. A non-Ok result leaves the list and views unchanged and skips
        /// CheckForConvert.
        /// </summary>
        private void DlgDeviceFastMappingResult(RestDeviceResult parRestDeviceResult)
        {
            progressControl.StopShowDefaultActivity();
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    JsonItem jsonArray = null;
                    listFastMappingDevice.Clear();
                    jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceList");
                    if (jsonArray != null)
                    {
                        int count = jsonArray.GetArrayCount();
                        for (int i = 0; i < count; i++)
                        {
                            JsonItem jsonItem = jsonArray.GetArrayItemAsCollection(i);
                            if (jsonItem != null)
                            {
                                DeviceItem_Replace info = new DeviceItem_Replace();
                                // The family is forced to gear, matching the gear-only endpoint.
                                info.ReadJsonItem(jsonItem, conDeviceClass_Gear);
                                listFastMappingDevice.Add(info);
                            }
                        }
                    }
                    SetResultFastMapping();
                }
                else
                {
                    listFastMappingDevice.Clear();
                    SetResultFastMapping();
                }
            }
        }

        /// <summary>
        /// Reuses TypeDlgSetResult, which fits any refresh without parameters.
        /// </summary>
        private void SetResultFastMapping()
        {
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgSetResult invoker = new TypeDlgSetResult(DlgSetResultFastMapping);
                    this.Invoke(invoker);
                }
                else
                {
                    DlgSetResultFastMapping();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// CheckForConvert runs here because this is the end of the replace chain, after both
        /// coupler families' found and missing lists have been read.
        /// </summary>
        private void DlgSetResultFastMapping()
        {
            ListFastMappingUpdate();
            CheckForConvert();
        }

        #endregion

        #region devicesearch

        // device search
        private void btn_DeviceSearch_Click(object sender, EventArgs e)
        {
            // Shared by both search buttons, and also called with nulls after a coupler
            // conversion. Gear selection searches gear only, and either coupler family searches
            // couplers. The indicator runs and the progress label shows until
            // DlgDeviceSearchProgress reports the end.
            try
            {
                if (restDeviceAdapter != null)
                {
                    bool flagDeviceSearchGear = false;
                    bool flagDeviceSearchCoupler = false;
                    // Both buttons are disabled because both call this same handler.
                    btn_DeviceSearch.Enabled = false;
                    btn_DeviceSearch2.Enabled = false;
                    progressControl.StartShowDefaultActivity();
                    label_Progress.Visible = true;
                    StopBlinking();
                    switch (GetDeviceClass())
                    {
                        case conDeviceClass_Gear:
                            flagDeviceSearchGear = true;
                            break;

                        case conDeviceClass_CouplerSyrovio:
                            flagDeviceSearchCoupler = true;
                            break;

                        case conDeviceClass_CouplerIec:
                            flagDeviceSearchCoupler = true;
                            break;

                        default:
                            return;
                    }
                    restDeviceAdapter.DeviceSearchStart(3, flagDeviceSearchGear, flagDeviceSearchCoupler, false, DlgDeviceSearchResult, DlgDeviceSearchProgress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only an Error result is handled here. Progress and completion come through
        /// DlgDeviceSearchProgress.
        /// </summary>
        private void DlgDeviceSearchResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Error)
            {
                progressControl.StopShowDefaultActivity();
                MessageBox.Show("Device search not possible");
            }
        }

        /// <summary>
        /// Called from the adapter while the search runs. Invoke carries both arguments to the UI
        /// thread and returns after the update.
        /// </summary>
        private void DlgDeviceSearchProgress(bool parRunning, string parText)
        {
            if (InvokeRequired)
            {
                TypeDlgDeviceSearchProgress invoker = new TypeDlgDeviceSearchProgress(DlgDlgDeviceSearchProgress);
                this.Invoke(invoker, new object[] { parRunning, parText });
                return;
            }

            DlgDlgDeviceSearchProgress(parRunning, parText);
        }

        /// <summary>
        /// While the search runs, the label shows the adapter's text. When it ends, the label is
        /// hidden, both search buttons are enabled again, and a replace scan follows.
        /// </summary>
        private void DlgDlgDeviceSearchProgress(bool parRunning, string parText)
        {
            if (parRunning)
            {
                label_Progress.Text = parText;
            }
            else
            {
                progressControl.StopShowDefaultActivity();
                label_Progress.SetVisible(false);
                btn_DeviceSearch.Enabled = true;
                btn_DeviceSearch2.Enabled = true;
                // The replace scan that follows each finished search reloads the found, missing,
                // history, group and fast-mapping lists.
                StartDelayedReplaceScan();
            }
        }
        #endregion devicesearch

        #region Convert

        /// <summary>
        /// Delegates for Invoke, one per signature marshalled to the UI thread.
        /// </summary>
        private delegate void TypeDlgDeviceSearchProgress(bool parRunning, string parText);

        private delegate void TypeDlgSetErrorResult();

        private delegate void TypeDlgSetResult();

        private delegate void TypeDlgStateResult(RestDeviceResult parRestDeviceResult);

        /// <summary>
        /// Enables Convert only when the first selected found device has a GTIN on the convertible
        /// list. ListReplaceUpdate sets the button's visibility separately, per family.
        /// </summary>
        private void UpdateConvertButton()
        {
            try
            {
                bool flag = false;
                DeviceItem_Replace deviceItem = null;

                if (listView_Found.SelectedIndices.Count != 0)
                {
                    int index = listView_Found.SelectedIndices[0];
                    if (index >= 0)
                    {
                        // ListViewItem zur Auswahl finden
                        deviceItem = listView_Found.Items[index].Tag as DeviceItem_Replace;
                        if (deviceItem != null)
                        {
                            flag = CanSensorBeConverted(deviceItem.gtin);
                        }
                    }
                }

                btn_Convert.Enabled = flag;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches the protocol mode of the first selected found coupler after a yes/no
        /// confirmation. CouplerSyrovio selected sends target coupler-dali2 and CouplerDali2 sends
        /// coupler-syrovio. With Ballast selected nothing is sent. convertItem and
        /// convertTypeSyrovio_Iec carry the request to the result handler.
        /// </summary>
        private void btn_Convert_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;

                if (listView_Found.SelectedIndices.Count != 0)
                {
                    int index = listView_Found.SelectedIndices[0];
                    if (index >= 0)
                    {
                        // ListViewItem zur Auswahl finden
                        convertItem = listView_Found.Items[index].Tag as DeviceItem_Replace;
                        if ((convertItem != null) && (restDeviceAdapter != null))
                        {
                            if (MessageBox.Show("Change protocol type of the select coupler? After change, a new device search will be startet", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                return;
                            }
                            // This indicator is stopped on a failed or rejected change, or else by
                            // the device search that follows a successful one.
                            progressControl.StartShowDefaultActivity();
                            JsonItem jsonItem = new JsonItem();
                            if (radioButton_CouplerSyrovio.Checked)
                            {
                                jsonItem.BuildAddProperty("target", "coupler-dali2");
                                // False records that the item currently sits in the coupler-syrovio
                                // found list.
                                convertTypeSyrovio_Iec = false;
                            }
                            else if (radioButton_CouplerDali2.Checked)
                            {
                                jsonItem.BuildAddProperty("target", "coupler-syrovio");
                                convertTypeSyrovio_Iec = true;
                            }
                            else
                            {
                                return;
                            }
                            // The coupler is addressed by the port and shortAddress read from the
                            // found list.
                            jsonItem.BuildAddProperty("port", convertItem.port);
                            jsonItem.BuildAddProperty("shortAddress", convertItem.shortAddress);
                            RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/device-replace/convert-coupler", jsonItem, "gzip", DlgConvertCouplerResult);
                            switch (restDeviceResult.result)
                            {
                                case RestDeviceResult.TypeResult.Ok:
                                    DlgConvertCouplerResult(restDeviceResult);
                                    break;

                                case RestDeviceResult.TypeResult.Error:
                                    convertItem = null;
                                    progressControl.StopShowDefaultActivity();
                                    MessageBox.Show("Connection to the device not possible");
                                    break;
                            }
                        }
                    }
                }
                // flag stays false here, so the button is disabled after each attempt until a new
                // selection runs UpdateConvertButton.
                btn_Convert.Enabled = flag;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marshals the convert result to the UI thread, passing the result as the argument.
        /// </summary>
        private void DlgConvertCouplerResult(RestDeviceResult parRestDeviceResult)
        {
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgStateResult invoker = new TypeDlgStateResult(DlgDlgConvertCouplerResult);
                    this.Invoke(invoker, new object[] { parRestDeviceResult });
                }
                else
                {
                    DlgDlgConvertCouplerResult(parRestDeviceResult);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On HTTP 200, the converted coupler leaves its former found list, the found view is
        /// rebuilt, and a new device search starts, as the confirmation message announced. Other
        /// status codes and non-Ok results only stop the indicator and report the failure.
        /// </summary>
        private void DlgDlgConvertCouplerResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                // An Ok transport result can still carry a non-200 status, which counts as a
                // failed change.
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                    List<DeviceItem_Replace> list = null;

                    if (convertItem != null)
                    {
                        // True means the target was coupler-syrovio, so the entry leaves the IEC
                        // found list, its former mode. False removes it from the coupler-syrovio
                        // list.
                        if (convertTypeSyrovio_Iec)
                        {
                            list = listFoundDevies_CouplerIec;
                        }
                        else
                        {
                            list = listFoundDevies_CouplerSyrovio;
                        }

                        try
                        {
                            if (list != null)
                            {
                                // Walks backwards so that RemoveAt does not shift entries still to
                                // be checked. Every entry that matches port, GTIN and serial is
                                // removed, not just the first.
                                for (int i = list.Count - 1; i >= 0; i--)
                                {
                                    if ((list[i].port == convertItem.port) && (list[i].gtin == convertItem.gtin) && (list[i].serialNumber == convertItem.serialNumber))
                                    {
                                        list.RemoveAt(i);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    ListFoundUpdate();

                    // Nulls are fine because the handler ignores sender and e. The search disables
                    // both search buttons until it ends.
                    btn_DeviceSearch_Click(null, null);
                }
                else
                {
                    progressControl.StopShowDefaultActivity();
                    MessageBox.Show("Protocol change was not possible", "Error");
                }
            }
            else
            {
                progressControl.StopShowDefaultActivity();
                MessageBox.Show("Connection to the device not possible");
            }
        }
        #endregion

        #region errors - view

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears old columns first, so calling it again does not duplicate them. The headers use
        /// localized resource strings.
        /// </summary>
        private void ListErrorMakeHeader()
        {
            listView_Error.Columns.Clear();
            listView_Error.Columns.Add(Resource.GetString("IDS_Title"), 100, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_Zone"), 50, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_Port"), 50, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_Shortaddress"), 70, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_P_Gtin"), 120, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_P_GtinText"), 200, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_Error"), 200, HorizontalAlignment.Center);
            listView_Error.Columns.Add(Resource.GetString("IDS_L_EmergencyError"), 200, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Acts only while the error tab is shown. If the selected family has no error rows, it
        /// switches to the lowest family that has some: with Ballast selected and errors only in
        /// families 2 and 3, CouplerSyrovio gets checked. Any row of family 0 drives min to 0, which
        /// matches no case, so the selection stays. No rows at all leaves min at 4 and changes
        /// nothing.
        /// </summary>
        private void ListErrorAutoSelectionDeviceFamily()
        {
            if (tabControl.SelectedTab == tabPage_Errors)
            {
                try
                {
                    // deviceFamily comes only as 0 to 3 from ReadJsonItem, which keeps every
                    // count[] index in range.
                    byte min = 4;
                    int[] count = new int[4];

                    for (int i = 0; i < listDevies_Error.Count; i++)
                    {
                        if (min > listDevies_Error[i].deviceFamily)
                        {
                            min = listDevies_Error[i].deviceFamily;
                        }
                        count[listDevies_Error[i].deviceFamily]++;
                    }

                    if (min < 4)
                    {
                        if (count[GetDeviceFamilySelection()] == 0)
                        {
                            switch (min)
                            {
                                case conDeviceClass_Gear:
                                    radioButton_Ballast.Checked = true;
                                    break;

                                case conDeviceClass_CouplerSyrovio:
                                    radioButton_CouplerSyrovio.Checked = true;
                                    break;

                                case conDeviceClass_CouplerIec:
                                    radioButton_CouplerDali2.Checked = true;
                                    break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Rebuilds the error view for the selected family. Known error keys become readable text,
        /// some localized and some fixed English. Unknown keys are dropped, so a row can show an
        /// empty error cell even when errors is not empty.
        /// </summary>
        private void ListErrorUpdate()
        {
            listView_Error.Items.Clear();

            for (int i = 0; i < listDevies_Error.Count; i++)
            {
                DeviceItem_Error error = listDevies_Error[i];
                if (CheckFilter(error.deviceFamily))
                {
                    ListViewItem itemNew = new ListViewItem(error.title);
                    itemNew.Tag = error;
                    itemNew.SubItems.Add(error.zone);
                    string s;
                    // A port of -1 from a missing field becomes byte 255 in the default unchecked
                    // context before it is formatted.
                    s = DaliHelper.PortToString((byte)error.port);
                    itemNew.SubItems.Add(s);
                    s = error.shortAddress.ToString();
                    itemNew.SubItems.Add(s);
                    itemNew.SubItems.Add(error.gtin);
                    s = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", error.DeviceClass, error.gtin);
                    itemNew.SubItems.Add(s);
                    StringContainer sc = new StringContainer();
                    for (int j = 0; j < error.errors.Count; j++)
                    {
                        switch (error.errors[j])
                        {
                            case "errorMissing": sc.Add(Resource.GetString("IDS_L_DeviceNotReachable")); break;
                            case "errorControlGear": sc.Add(Resource.GetString("IDS_ControlGearFailure")); break;
                            case "errorLamp": sc.Add(Resource.GetString("IDS_AdjRegState_BallastLampFailure")); break;
                            case "errorUndervoltage": sc.Add("Undervoltage"); break;
                            case "errorOvervoltage": sc.Add("Overvoltage"); break;
                            case "errorOutputPowerLimit": sc.Add("Output power limit"); break;
                            case "errorThermalDerating": sc.Add("Thermal derating"); break;
                            case "errorThermalShutDown": sc.Add("Thermal shut down"); break;
                            case "errorLampShortCircuit": sc.Add("Lamp short circuit"); break;
                            case "errorLampOpenCircuit": sc.Add("lamp open circuit"); break;
                            case "errorLampThermalDerating": sc.Add("lamp thermal derating"); break;
                            case "errorLampThermalShutDown": sc.Add("Lamp thermal shut down"); break;
                        }
                    }
                    itemNew.SubItems.Add(sc.ToString());
                    sc = new StringContainer();
                    for (int j = 0; j < error.emergencyErrors.Count; j++)
                    {
                        // The emergency list has its own key set, and errorLamp maps to different
                        // text here than in the gear error list.
                        switch (error.emergencyErrors[j])
                        {
                            case "errorCommunication": sc.Add("Communication error"); break;
                            case "errorFunctionTestFailed": sc.Add("Function test failed"); break;
                            case "errorDurationTestFailed": sc.Add("Duration test failed"); break;
                            case "errorFunctionTestOutdated": sc.Add("Function test outdated"); break;
                            case "errorDurationTestOutdated": sc.Add("Duration test outdated"); break;
                            case "errorCircuit": sc.Add("Circuit fault"); break;
                            case "errorBatteryDuration": sc.Add("Battery duration fault"); break;
                            case "errorBattery": sc.Add("Battery fault"); break;
                            case "errorLamp": sc.Add("Lamp failure"); break;
                            case "errorBatteryUnknown": sc.Add("Battery unknown state"); break;
                        }
                    }
                    itemNew.SubItems.Add(sc.ToString());
                    listView_Error.Items.Add(itemNew);
                }
            }
        }
        #endregion errors - view

        #region replace - view

        /// <summary>
        /// Builds the columns for both found views. ListFoundUpdate adds the same subitems to both
        /// views in this column order.
        /// </summary>
        private void ListFoundMakeHeader()
        {
            // replace
            listView_Found.Columns.Add("Port", 50, HorizontalAlignment.Center);
            listView_Found.Columns.Add("Address", 70, HorizontalAlignment.Center);
            listView_Found.Columns.Add("GTIN", 120, HorizontalAlignment.Center);
            listView_Found.Columns.Add("Description", 200, HorizontalAlignment.Center);
            // fastmapping
            listView_FoundFastMapping.Columns.Add("Port", 50, HorizontalAlignment.Center);
            listView_FoundFastMapping.Columns.Add("Address", 70, HorizontalAlignment.Center);
            listView_FoundFastMapping.Columns.Add("GTIN", 120, HorizontalAlignment.Center);
            listView_FoundFastMapping.Columns.Add("Description", 120, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Rebuilds listView_Found and listView_FoundFastMapping with the same rows for the
        /// selected family. Each row gets its own ListViewItem, because one item cannot belong to
        /// two views. Entries without a serial number are skipped. For couplers, only the first
        /// entry per serial is shown, and its address cell lists its own short address plus those
        /// of later entries with the same couplerTitle.
        /// </summary>
        private void ListFoundUpdate()
        {
            string s = null;
            List<DeviceItem_Replace> list = null;
            DeviceDataProviderItem.DeviceClass deviceClass = DeviceDataProviderItem.DeviceClass.Nothing;
            bool flagCoupler = false;

            listView_Found.Items.Clear();
            // fastmapping
            listView_FoundFastMapping.Items.Clear();

            byte s0 = GetDeviceClass();
            switch (s0)
            {
                case conDeviceClass_Gear:
                    list = listFoundDevies_Gear;
                    deviceClass = DeviceDataProviderItem.DeviceClass.Ballast;
                    break;

                case conDeviceClass_CouplerSyrovio:
                    list = listFoundDevies_CouplerSyrovio;
                    deviceClass = DeviceDataProviderItem.DeviceClass.SyrovioCoupler;
                    flagCoupler = true;
                    break;

                case conDeviceClass_CouplerIec:
                    list = listFoundDevies_CouplerIec;
                    deviceClass = DeviceDataProviderItem.DeviceClass.IecCoupler;
                    flagCoupler = true;
                    break;
            }

            for (int i = 0; i < list.Count; i++)
            {
                DeviceItem_Replace item = list[i];
                // An entry with no serial gets no row, for gear as well as for couplers.
                if (!String.IsNullOrEmpty(item.serialNumber))
                {
                    if (flagCoupler)
                    {
                        // check for duplicate
                        bool flag = false;
                        // Only earlier entries are checked, so the first entry of each serial is
                        // the one shown.
                        for (int j = 0; j < i; j++)
                        {
                            if (list[j].serialNumber == item.serialNumber)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            continue;
                        }
                    }
                    s = DaliHelper.PortToString((byte)item.port);
                    ListViewItem itemNew = new ListViewItem(s);
                    ListViewItem itemNew0 = new ListViewItem(s);
                    itemNew.Tag = item;
                    itemNew0.Tag = item;
                    if (!flagCoupler)
                    {
                        s = item.shortAddress.ToString();
                    }
                    else
                    {
                        // Example: entries with one couplerTitle at addresses 4, 5 and 4 give the
                        // first row the cell "4, 5". Repeated addresses are dropped, and the order
                        // of first appearance is kept. Only later entries are scanned, so a row
                        // lists nothing from entries before it.
                        List<int> lAdr = new List<int>();
                        lAdr.Add(item.shortAddress);

                        for (int j = i + 1; j < list.Count; j++)
                        {
                            if ((!String.IsNullOrEmpty(item.couplerTitle)) && (item.couplerTitle == list[j].couplerTitle))
                            {
                                if (!lAdr.Contains(list[j].shortAddress))
                                {
                                    lAdr.Add(list[j].shortAddress);
                                }
                            }
                        }
                        StringBuilder sb = new StringBuilder();
                        for (int j = 0; j < lAdr.Count; j++)
                        {
                            if (j > 0)
                            {
                                sb.Append(", ");
                            }
                            sb.Append(lAdr[j].ToString());
                        }
                        s = sb.ToString();
                    }
                    itemNew.SubItems.Add(s);
                    itemNew0.SubItems.Add(s);
                    itemNew.SubItems.Add(item.gtin);
                    itemNew0.SubItems.Add(item.gtin);
                    s = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", deviceClass, item.gtin);
                    itemNew.SubItems.Add(s);
                    itemNew0.SubItems.Add(s);
                    listView_Found.Items.Add(itemNew);
                    listView_FoundFastMapping.Items.Add(itemNew0);
                }
            }
        }

        /// <summary>
        /// Any selection change re-checks Replace and Convert. When nothing usable is selected, it
        /// also disables Blink and ends a running blink.
        /// </summary>
        private void listView_Found_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateReplaceButton();
            UpdateConvertButton();

            if (CheckCanBlink())
            {
                btn_Blink.Enabled = true;
            }
            else
            {
                btn_Blink.Enabled = false;
                StopBlinking();
            }
        }

        /// <summary>
        /// The fast-mapping counterpart: only the fast-mapping button and Blink2 depend on this
        /// selection.
        /// </summary>
        private void listView_FoundFastMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFastMappingButton();

            if (CheckCanBlink_FastMapping())
            {
                btn_Blink2.Enabled = true;
            }
            else
            {
                btn_Blink2.Enabled = false;
                StopBlinking();
            }
        }

        private void ListMissingMakeHeader()
        {
            listView_Missing.Columns.Add("Title", 150, HorizontalAlignment.Center);
            listView_Missing.Columns.Add("Port", 50, HorizontalAlignment.Center);
            listView_Missing.Columns.Add("Address", 70, HorizontalAlignment.Center);
            listView_Missing.Columns.Add("GTIN", 120, HorizontalAlignment.Center);
            listView_Missing.Columns.Add("Description", 200, HorizontalAlignment.Center);
        }


        /// <summary>
        /// Rebuilds the missing view. Coupler entries are collapsed by couplerGuid, keeping the
        /// first. Entries whose couplerGuid is null all compare equal, so only the first of them
        /// shows. A coupler row is titled by couplerTitle, or "?" when that is empty, and gets the
        /// same joined address cell as in the found view.
        /// </summary>
        private void ListMissingUpdate()
        {
            string s = null;
            List<DeviceItem_Replace> list = null;
            DeviceDataProviderItem.DeviceClass deviceClass = DeviceDataProviderItem.DeviceClass.Nothing;
            bool flagCoupler = false;

            listView_Missing.Items.Clear();

            byte s0 = GetDeviceClass();
            switch (s0)
            {
                case conDeviceClass_Gear:
                    list = listMissingDevies_Gear;
                    deviceClass = DeviceDataProviderItem.DeviceClass.Ballast;
                    break;

                case conDeviceClass_CouplerSyrovio:
                    list = listMissingDevies_CouplerSyrovio;
                    deviceClass = DeviceDataProviderItem.DeviceClass.SyrovioCoupler;
                    flagCoupler = true;
                    break;

                case conDeviceClass_CouplerIec:
                    list = listMissingDevies_CouplerIec;
                    deviceClass = DeviceDataProviderItem.DeviceClass.IecCoupler;
                    flagCoupler = true;
                    break;
            }

            for (int i = 0; i < list.Count; i++)
            {
                DeviceItem_Replace item = list[i];
                // Entries with both port and shortAddress at -1 are left out.
                if (item.IsValidAsMissing())
                {
                    if (flagCoupler)
                    {
                        // check for duplicate
                        bool flag = false;
                        for (int j = 0; j < i; j++)
                        {
                            if (list[j].couplerGuid == item.couplerGuid)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            continue;
                        }
                    }
                    ListViewItem itemNew = null;
                    if (!flagCoupler)
                    {
                        itemNew = new ListViewItem(item.title);
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(item.couplerTitle))
                        {
                            itemNew = new ListViewItem(item.couplerTitle);
                        }
                        else
                        {
                            itemNew = new ListViewItem("?");
                        }
                    }
                    itemNew.Tag = item;
                    s = DaliHelper.PortToString((byte)item.port);
                    itemNew.SubItems.Add(s);
                    if (!flagCoupler)
                    {
                        s = item.shortAddress.ToString();
                    }
                    else
                    {
                        List<int> lAdr = new List<int>();
                        lAdr.Add(item.shortAddress);

                        for (int j = i + 1; j < list.Count; j++)
                        {
                            if ((!String.IsNullOrEmpty(item.couplerTitle)) && (item.couplerTitle == list[j].couplerTitle))
                            {
                                if (!lAdr.Contains(list[j].shortAddress))
                                {
                                    lAdr.Add(list[j].shortAddress);
                                }
                            }
                        }
                        StringBuilder sb = new StringBuilder();
                        for (int j = 0; j < lAdr.Count; j++)
                        {
                            if (j > 0)
                            {
                                sb.Append(", ");
                            }
                            sb.Append(lAdr[j].ToString());
                        }
                        s = sb.ToString();
                    }
                    itemNew.SubItems.Add(s);
                    itemNew.SubItems.Add(item.gtin);
                    s = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", deviceClass, item.gtin);
                    itemNew.SubItems.Add(s);
                    listView_Missing.Items.Add(itemNew);
                }
            }
        }

        /// <summary>
        /// A change on the missing side affects only the Replace button.
        /// </summary>
        private void listView_Missing_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateReplaceButton();
        }

        private void ListReplaceMakeHeader()
        {
            listView_Replace.Columns.Add("Title", 150, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("Zone", 150, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("Date", 100, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("Time", 100, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("Port", 50, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("Address", 70, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("GTIN", 100, HorizontalAlignment.Center);
            listView_Replace.Columns.Add("Serial", 100, HorizontalAlignment.Center);
        }


        /// <summary>
        /// Rebuilds the history view and sets Convert's visibility: hidden for gear, shown for
        /// either coupler family. Duplicates are not collapsed here. A null title shows "?" and a
        /// null zone shows an empty cell.
        /// </summary>
        private void ListReplaceUpdate()
        {
            string s = null;
            List<DeviceItem_Replace> list = null;

            listView_Replace.Items.Clear();

            byte s0 = GetDeviceClass();
            switch (s0)
            {
                case conDeviceClass_Gear:
                    list = listReplaceDevies_Gear;
                    btn_Convert.Visible = false;
                    break;

                case conDeviceClass_CouplerSyrovio:
                    list = listReplaceDevies_CouplerSyrovio;
                    btn_Convert.Visible = true;
                    break;

                case conDeviceClass_CouplerIec:
                    list = listReplaceDevies_CouplerIec;
                    btn_Convert.Visible = true;
                    break;
            }

            for (int i = 0; i < list.Count; i++)
            {
                DeviceItem_Replace item = list[i];
                // Entries with neither port nor address are hidden.
                if (item.IsValidAsMissing())
                {
                    if (item.title != null)
                    {
                        s = item.title;
                    }
                    else
                    {
                        s = "?";
                    }
                    ListViewItem itemNew = new ListViewItem(s);
                    itemNew.Tag = item;
                    if (item.zone != null)
                    {
                        itemNew.SubItems.Add(item.zone);
                    }
                    else
                    {
                        itemNew.SubItems.Add(string.Empty);
                    }
                    itemNew.SubItems.Add(item.date);
                    itemNew.SubItems.Add(item.time);
                    s = DaliHelper.PortToString((byte)item.port);
                    itemNew.SubItems.Add(s);
                    s = item.shortAddress.ToString();
                    itemNew.SubItems.Add(s);
                    itemNew.SubItems.Add(item.gtin);
                    itemNew.SubItems.Add(item.serialNumber);
                    listView_Replace.Items.Add(itemNew);
                }
            }
        }
        #endregion replace - view

        #region groups - view 

        private void ListGroupsMakeHeader()
        {
            listView_Groups.Columns.Add("Title", 150, HorizontalAlignment.Center);
            listView_Groups.Columns.Add("Port A", 50, HorizontalAlignment.Center);
            listView_Groups.Columns.Add("Port B", 50, HorizontalAlignment.Center);
        }

        /// <summary>
        /// The group view is enabled and filled only for gear. For the coupler families it is left
        /// empty and disabled. Example: portMask 2 shows an empty Port A and an X under Port B.
        /// </summary>
        private void ListGroupsUpdate()
        {
            listView_Groups.Items.Clear();
            if (GetDeviceClass() == conDeviceClass_Gear)
            {
                listView_Groups.Enabled = true;
            }
            else
            {
                listView_Groups.Enabled = false;
                return;
            }

            for (int i = 0; i < listGroups.Count; i++)
            {
                GroupItem item = listGroups[i];

                ListViewItem itemNew = new ListViewItem(item.title);
                itemNew.Tag = item;
                // The portMask > 0 test filters out the -1 default, whose bits are all set and
                // would otherwise mark both ports.
                if ((item.portMask > 0) && ((item.portMask & 1) != 0))
                {
                    itemNew.SubItems.Add("X");
                }
                else
                {
                    itemNew.SubItems.Add(string.Empty);
                }
                if ((item.portMask > 0) && ((item.portMask & 2) != 0))
                {
                    itemNew.SubItems.Add("X");
                }
                else
                {
                    itemNew.SubItems.Add(string.Empty);
                }
                listView_Groups.Items.Add(itemNew);
            }
        }

        /// <summary>
        /// A group selection changes only the fast-mapping button.
        /// </summary>
        private void listView_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFastMappingButton();
        }
        #endregion groups - view

        #region fastmapping - view

        private void ListFastMappingMakeHeader()
        {
            listView_FastMapping.Columns.Add("Date", 100, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("Time", 100, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("Port", 50, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("Address", 70, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("GroupId", 70, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("GTIN", 100, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("Serial", 100, HorizontalAlignment.Center);
            listView_FastMapping.Columns.Add("Guid", 100, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Follows the same gear-only rule as the group view. Only the fast-mapping result refresh
        /// calls this, so switching families does not rebuild it until the next fast-mapping result
        /// arrives.
        /// </summary>
        private void ListFastMappingUpdate()
        {
            listView_FastMapping.Items.Clear();
            if (GetDeviceClass() == conDeviceClass_Gear)
            {
                listView_FastMapping.Enabled = true;
            }
            else
            {
                listView_FastMapping.Enabled = false;
                return;
            }

            string s;
            for (int i = 0; i < listFastMappingDevice.Count; i++)
            {
                DeviceItem_Replace item = listFastMappingDevice[i];
                if (item.IsValidAsMissing())
                {
                    ListViewItem itemNew = new ListViewItem(item.date);
                    itemNew.Tag = item;
                    itemNew.SubItems.Add(item.time);
                    s = DaliHelper.PortToString((byte)item.port);
                    itemNew.SubItems.Add(s);
                    s = item.shortAddress.ToString();
                    itemNew.SubItems.Add(s);
                    s = item.groupId.ToString();
                    itemNew.SubItems.Add(s);
                    itemNew.SubItems.Add(item.gtin);
                    itemNew.SubItems.Add(item.serialNumber);
                    itemNew.SubItems.Add(item.guid);
                    listView_FastMapping.Items.Add(itemNew);
                }
            }
        }
        #endregion fastmapping - view

        #region blink

        // blink
        private bool CheckCanBlink()
        {
            // True when the first selected found row carries a DeviceItem_Replace. Any exception
            // counts as false.
            try
            {
                if (listView_Found.SelectedIndices.Count != 0)
                {
                    int index = listView_Found.SelectedIndices[0];
                    if (index >= 0)
                    {
                        DeviceItem_Replace deviceItem = listView_Found.Items[index].Tag as DeviceItem_Replace;
                        if (deviceItem != null)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        private bool CheckCanBlink_FastMapping()
        {
            try
            {
                if (listView_FoundFastMapping.SelectedIndices.Count != 0)
                {
                    int index = listView_FoundFastMapping.SelectedIndices[0];
                    if (index >= 0)
                    {
                        DeviceItem_Replace deviceItem = listView_FoundFastMapping.Items[index].Tag as DeviceItem_Replace;
                        if (deviceItem != null)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Toggles on the shared flag, so a press while a blink runs stops it, whichever button
        /// started it.
        /// </summary>
        private void btn_Blink_Click(object sender, EventArgs e)
        {
            if (!flagBlinking)
            {
                StartBlinking();
            }
            else
            {
                StopBlinking();
            }
        }

        private void btn_Blink2_Click(object sender, EventArgs e)
        {
            if (!flagBlinking)
            {
                StartBlinking2();
            }
            else
            {
                StopBlinking();
            }
        }

        /// <summary>
        /// Starts the background mode first, which posts a request only once per background cycle,
        /// and then posts a min-max blink for the selected device. flagBlinking and the button
        /// texts change right after the post is sent, without waiting for its result.
        /// </summary>
        private void StartBlinking()
        {
            try
            {
                DeviceItem_Replace deviceItem = null;

                if (listView_Found.SelectedIndices.Count != 0)
                {
                    int index = listView_Found.SelectedIndices[0];
                    if (index >= 0)
                    {
                        StartBackground();

                        deviceItem = listView_Found.Items[index].Tag as DeviceItem_Replace;
                        if (deviceItem != null)
                        {
                            JsonItem jsonItem = new JsonItem();
                            jsonItem.BuildAddProperty("port", deviceItem.port);
                            jsonItem.BuildAddProperty("shortAddress", deviceItem.shortAddress);
                            jsonItem.BuildAddProperty("blinkingMode", "minMax");

                            SendSimplePostMessage("/api/bmsapi/service/blinking/gear/start", jsonItem);

                            flagBlinking = true;
                            // Both texts change, so the two tabs show the same toggle state.
                            btn_Blink.Text = "Stop";
                            btn_Blink2.Text = "Stop";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the same blink for the fast-mapping found view. It posts only the start message
        /// and does not call StartBackground.
        /// </summary>
        private void StartBlinking2()
        {
            try
            {
                DeviceItem_Replace deviceItem = null;

                if (listView_FoundFastMapping.SelectedIndices.Count != 0)
                {
                    int index = listView_FoundFastMapping.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItem = listView_FoundFastMapping.Items[index].Tag as DeviceItem_Replace;
                        if (deviceItem != null)
                        {
                            JsonItem jsonItem = new JsonItem();
                            jsonItem.BuildAddProperty("port", deviceItem.port);
                            jsonItem.BuildAddProperty("shortAddress", deviceItem.shortAddress);
                            jsonItem.BuildAddProperty("blinkingMode", "minMax");

                            SendSimplePostMessage("/api/bmsapi/service/blinking/gear/start", jsonItem);

                            flagBlinking = true;
                            btn_Blink.Text = "Stop";
                            btn_Blink2.Text = "Stop";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing when no blink is running, so close, scan, search, replace and selection
        /// changes can all call it. The background is not ended here; StopBackground schedules that
        /// 20 s later.
        /// </summary>
        private void StopBlinking()
        {
            if (flagBlinking)
            {
                // The background stop is scheduled before the stop request is sent.
                StopBackground();

                flagBlinking = false;
                btn_Blink.Text = "Blink";
                btn_Blink2.Text = "Blink";
                JsonItem jsonItem = new JsonItem();
                jsonItem.BuildAddProperty("mode", "background");
                SendSimplePostMessage("/api/bmsapi/service/blinking/gear/stop", jsonItem);
            }
        }

        /// <summary>
        /// Background state shared by StartBackground, StopBackground and the timer callback. The
        /// start flag is true from the background post until finish. The stop flag is true while
        /// the 20 s finish delay runs.
        /// </summary>
        bool startBlinkBackgroundFlag = false;
        bool stopBlinkBackgroundFlag = false;
        /// <summary>
        /// Holds one timer at a time: either the repeating 90 s retrigger timer or the one-shot 20
        /// s finish timer.
        /// </summary>
        Timer blinkBackgroundTimer;

        /// <summary>
        /// Posts the background request only on the first start of a cycle. A start during the 20 s
        /// finish delay cancels the finish timer, so the background carries on, and a fresh 90 s
        /// retrigger timer is made. Example: a stop at t=0 and a new start at t=10 s give no finish
        /// post, and retriggers follow from t=100 s.
        /// </summary>
        private void StartBackground()
        {
            if (startBlinkBackgroundFlag == false)
            {
                startBlinkBackgroundFlag = true;
                JsonItem jsonItem = new JsonItem();
                jsonItem.BuildAddProperty("mode", "off");
                jsonItem.BuildAddProperty("portMask", 3);
                jsonItem.BuildAddProperty("localizedDevices", false);
                jsonItem.BuildAddProperty("autoRestart", true);
                jsonItem.BuildAddProperty("timeoutTime", 100);
                SendSimplePostMessage("/api/bmsapi/service/blinking/gear/background", jsonItem);
            }

            if (stopBlinkBackgroundFlag)
            {
                if (blinkBackgroundTimer != null)
                {
                    blinkBackgroundTimer.Dispose();
                    blinkBackgroundTimer = null;
                }
                stopBlinkBackgroundFlag = false;
            }

            if (blinkBackgroundTimer == null)
            {
                // Retriggers every 90 s, with the first call 90 s after the start.
                blinkBackgroundTimer = new Timer(new TimerCallback(DlgBlinkBackgroundTimer), null, 90000, 90000);
            }
        }

        /// <summary>
        /// Runs once per stop. It replaces the retrigger timer with a one-shot timer whose callback
        /// posts finish. A second StopBackground within those 20 s does nothing.
        /// </summary>
        private void StopBackground()
        {
            if (stopBlinkBackgroundFlag == false)
            {
                stopBlinkBackgroundFlag = true;

                if (blinkBackgroundTimer != null)
                {
                    blinkBackgroundTimer.Dispose();
                    blinkBackgroundTimer = null;
                }

                // Fires once, after 20 s.
                blinkBackgroundTimer = new Timer(new TimerCallback(DlgBlinkBackgroundTimer), null, 20000, -1);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. While no stop is pending, it retriggers the background
        /// timeout. After a stop, it posts finish, drops the timer and resets both flags, so the
        /// next StartBackground posts the background request again.
        /// </summary>
        private void DlgBlinkBackgroundTimer(object state)
        {
            if (stopBlinkBackgroundFlag == false)
            {
                // retrigger
                SendSimplePostMessage("/api/bmsapi/service/blinking/gear/retrigger-timeout", null);
            }
            else
            {
                // finish
                JsonItem jsonItem = new JsonItem();
                jsonItem.BuildAddProperty("noRestart", false);
                SendSimplePostMessage("/api/bmsapi/service/blinking/gear/finish", jsonItem);
                if (blinkBackgroundTimer != null)
                {
                    blinkBackgroundTimer.Dispose();
                    blinkBackgroundTimer = null;
                }
                stopBlinkBackgroundFlag = false;
                startBlinkBackgroundFlag = false;
            }
        }

        #endregion blink

        #region replace

        /// <summary>
        /// Replace needs a found selection and a missing selection on the same port, each with a
        /// port or an address. Gear needs nothing more, while couplers also need equal, non-empty
        /// GTINs. Example: found port 1 and missing port 1 with the same GTIN pass for a coupler,
        /// but a missing entry on port 0 fails for any family.
        /// </summary>
        private bool CheckCanBeReplaced()
        {
            try
            {
                DeviceItem_Replace deviceItemSelFound = null;
                DeviceItem_Replace deviceItemSelMissing = null;

                if (listView_Found.SelectedIndices.Count != 0)
                {
                    int index = listView_Found.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItemSelFound = listView_Found.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if (listView_Missing.SelectedIndices.Count != 0)
                {
                    int index = listView_Missing.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItemSelMissing = listView_Missing.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if ((deviceItemSelFound != null) && (deviceItemSelMissing != null) && deviceItemSelFound.IsValidAsFound() && deviceItemSelMissing.IsValidAsMissing() && (deviceItemSelFound.port == deviceItemSelMissing.port))
                {
                    byte s = GetDeviceFamilySelection();

                    switch (s)
                    {
                        case conDeviceClass_Gear:
                            {
                                return true;
                            }

                        case conDeviceClass_CouplerSyrovio:
                        case conDeviceClass_CouplerIec:
                            {
                                if (!String.IsNullOrEmpty(deviceItemSelFound.gtin) && (deviceItemSelFound.gtin == deviceItemSelMissing.gtin))
                                {
                                    return true;
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        private void UpdateReplaceButton()
        {
            btn_Replace.Enabled = CheckCanBeReplaced();
        }

        /// <summary>
        /// The found device takes over the missing device's address. Port comes from the found
        /// entry, shortAddress from the missing one, and replaceShortAddress from the found one.
        /// Example: found port 0 address 5 and missing port 0 address 12 send port 0, shortAddress
        /// 12 and replaceShortAddress 5. The endpoint follows the selected family.
        /// </summary>
        private void btn_Replace_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceItem_Replace deviceItemSelFound = null;
                DeviceItem_Replace deviceItemSelMissing = null;

                // Any running blink ends before the replace is sent.
                StopBlinking();

                string url;

                if (listView_Found.SelectedIndices.Count != 0)
                {
                    int index = listView_Found.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItemSelFound = listView_Found.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if (listView_Missing.SelectedIndices.Count != 0)
                {
                    int index = listView_Missing.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItemSelMissing = listView_Missing.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if ((deviceItemSelFound != null) && (deviceItemSelMissing != null) && deviceItemSelFound.IsValidAsFound() && deviceItemSelMissing.IsValidAsMissing() && (deviceItemSelFound.port == deviceItemSelMissing.port))
                {
                    JsonItem jsonItem = new JsonItem();
                    jsonItem.BuildAddProperty("port", deviceItemSelFound.port);
                    jsonItem.BuildAddProperty("shortAddress", deviceItemSelMissing.shortAddress);
                    jsonItem.BuildAddProperty("replaceShortAddress", deviceItemSelFound.shortAddress);
                    tempReplacePort = deviceItemSelFound.port;
                    tempReplaceShortAddress = deviceItemSelMissing.shortAddress;
                    tempReplaceScanCounter = 0;

                    if (radioButton_Ballast.Checked)
                    {
                        url = "/api/bmsapi/service/device-replace/gear";
                    }
                    else if (radioButton_CouplerSyrovio.Checked)
                    {
                        url = "/api/bmsapi/service/device-replace/coupler-syrovio";
                    }
                    else if (radioButton_CouplerDali2.Checked)
                    {
                        url = "/api/bmsapi/service/device-replace/coupler-dali2";
                    }
                    else
                    {
                        return;
                    }

                    if (restDeviceAdapter != null)
                    {
                        // A successful reply restarts the error loop.
                        RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost(url, jsonItem, "gzip", DlgDeviceReplaceDeviceResult);

                        switch (restDeviceResult.result)
                        {
                            case RestDeviceResult.TypeResult.Ok:
                                DlgDeviceReplaceDeviceResult(restDeviceResult);
                                progressControl.StopShowDefaultActivity();
                                break;

                            case RestDeviceResult.TypeResult.Error:
                                progressControl.StopShowDefaultActivity();
                                MessageBox.Show("Connection to the device not possible");
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restarts the full error loop, trigger included. With evaluation access the loop then
        /// ends in a new replace scan that reloads every list.
        /// </summary>
        private void DlgDeviceReplaceDeviceResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                StartDelayedErrorScan(true);
            }
        }
        #endregion Replace

        #region Replace - Revert

        private void listView_Replace_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateReplaceRevertButton();
        }

        /// <summary>
        /// Revert is enabled by any history selection; the selected entry itself is not checked
        /// here.
        /// </summary>
        private void UpdateReplaceRevertButton()
        {
            bool flag = false;

            if (listView_Replace.SelectedIndices.Count != 0)
            {
                int index = listView_Replace.SelectedIndices[0];
                if (index >= 0)
                {
                    flag = true;
                }
            }

            btn_ReplaceRevert.Enabled = flag;
        }

        private void btn_ReplaceRevert_Click(object sender, EventArgs e)
        {
            ReplaceDevice(false);
        }

        /// <summary>
        /// This button is created hidden in InitializeComponent.
        /// </summary>
        private void btn_ReplaceRevertAndReset_Click(object sender, EventArgs e)
        {
            ReplaceDevice(true);
        }

        /// <summary>
        /// Posts a revert for the selected history entry, with removeShortAddress taken from the
        /// button pressed. Only the gear endpoint is used, so with a coupler family nothing is
        /// sent. The replace scan is scheduled right after the post call, not from the post's
        /// result.
        /// </summary>
        private void ReplaceDevice(bool parRemoveShortAddress)
        {
            try
            {
                DeviceItem_Replace deviceItem = null;

                if (listView_Replace.SelectedIndices.Count != 0)
                {
                    int index = listView_Replace.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItem = listView_Replace.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if (deviceItem != null)
                {
                    JsonItem jsonItem = new JsonItem();
                    jsonItem.BuildAddProperty("port", deviceItem.port);
                    jsonItem.BuildAddProperty("shortAddress", deviceItem.shortAddress);
                    jsonItem.BuildAddProperty("removeShortAddress", parRemoveShortAddress);

                    if (radioButton_Ballast.Checked)
                    {
                        SendSimplePostMessage("/api/bmsapi/service/device-replace/gear/revert", jsonItem);
                        StartDelayedReplaceScan();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion Replace - Revert

        #region FastMapping

        /// <summary>
        /// Fast mapping needs a found device with a port or an address, and a selected group whose
        /// portMask covers that device's port.
        /// </summary>
        private bool CheckCanBeFastMappingd()
        {
            try
            {
                DeviceItem_Replace deviceItemSelFound = null;
                GroupItem groupItemSelected = null;

                if (listView_FoundFastMapping.SelectedIndices.Count != 0)
                {
                    int index = listView_FoundFastMapping.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItemSelFound = listView_FoundFastMapping.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if (listView_Groups.SelectedIndices.Count != 0)
                {
                    int index = listView_Groups.SelectedIndices[0];
                    if (index >= 0)
                    {
                        groupItemSelected = listView_Groups.Items[index].Tag as GroupItem;
                    }
                }

                if ((deviceItemSelFound != null) && (groupItemSelected != null) && deviceItemSelFound.IsValidAsFound() && groupItemSelected.CheckGroup(deviceItemSelFound.port))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        private void UpdateFastMappingButton()
        {
            btn_FastMapping.Enabled = CheckCanBeFastMappingd();
        }

        /// <summary>
        /// Posts the device's port and address together with the group's id. An Ok result schedules
        /// a replace scan, which reloads the fast-mapping history at its end.
        /// </summary>
        private void btn_FastMapping_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceItem_Replace deviceItemSelFound = null;
                GroupItem groupItemSelected = null;

                StopBlinking();

                if (listView_FoundFastMapping.SelectedIndices.Count != 0)
                {
                    int index = listView_FoundFastMapping.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItemSelFound = listView_FoundFastMapping.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if (listView_Groups.SelectedIndices.Count != 0)
                {
                    int index = listView_Groups.SelectedIndices[0];
                    if (index >= 0)
                    {
                        groupItemSelected = listView_Groups.Items[index].Tag as GroupItem;
                    }
                }


                if ((deviceItemSelFound != null) && (groupItemSelected != null) && groupItemSelected.CheckGroup(deviceItemSelFound.port))
                {
                    JsonItem jsonItem = new JsonItem();
                    jsonItem.BuildAddProperty("port", deviceItemSelFound.port);
                    jsonItem.BuildAddProperty("shortAddress", deviceItemSelFound.shortAddress);
                    jsonItem.BuildAddProperty("groupId", groupItemSelected.groupId);

                    if (restDeviceAdapter != null)
                    {
                        RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/device-replace/gear/fast-mapping", "27020", jsonItem, "gzip", DlgFastMappingGearResult);

                        switch (restDeviceResult.result)
                        {
                            case RestDeviceResult.TypeResult.Ok:
                                DlgFastMappingGearResult(restDeviceResult);
                                progressControl.StopShowDefaultActivity();
                                break;

                            case RestDeviceResult.TypeResult.Error:
                                progressControl.StopShowDefaultActivity();
                                MessageBox.Show("Connection to the device not possible");
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void DlgFastMappingGearResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                // The replace scan re-reads found devices, groups and fast-mapping history after
                // the mapping.
                StartDelayedReplaceScan();
            }
        }

        /// <summary>
        /// Follows the same pattern as ReplaceDevice for the fast-mapping history: gear only, and
        /// the replace scan starts without waiting for the revert result.
        /// </summary>
        private void btn_FastMappingRevert_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceItem_Replace deviceItem = null;

                if (listView_FastMapping.SelectedIndices.Count != 0)
                {
                    int index = listView_FastMapping.SelectedIndices[0];
                    if (index >= 0)
                    {
                        deviceItem = listView_FastMapping.Items[index].Tag as DeviceItem_Replace;
                    }
                }

                if (deviceItem != null)
                {
                    JsonItem jsonItem = new JsonItem();
                    jsonItem.BuildAddProperty("port", deviceItem.port);
                    jsonItem.BuildAddProperty("shortAddress", deviceItem.shortAddress);

                    if (radioButton_Ballast.Checked)
                    {
                        SendSimplePostMessage("/api/bmsapi/service/device-replace/gear/fast-mapping/revert", jsonItem);
                        StartDelayedReplaceScan();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion fastmapping 

        #region Convert

        /// <summary>
        /// Shows at most one hint per form instance. It fires when a missing coupler in one mode
        /// has a convertible GTIN and a found coupler with that same GTIN exists in the other mode.
        /// For example, a missing coupler-syrovio entry and a found coupler-dali2 entry sharing a
        /// listed GTIN trigger it.
        /// </summary>
        private void CheckForConvert()
        {
            // check for convert 
            bool flag = false;
            // Missing SYROVIO couplers are matched against found DALI 2 couplers first. The
            // reverse check runs only when no pair was found.
            for (int i = 0; i < listMissingDevies_CouplerSyrovio.Count; i++)
            {
                if (CanSensorBeConverted(listMissingDevies_CouplerSyrovio[i].gtin) &&
                    ExistGtin(listMissingDevies_CouplerSyrovio[i].gtin, listFoundDevies_CouplerIec))
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                for (int i = 0; i < listMissingDevies_CouplerIec.Count; i++)
                {
                    if (CanSensorBeConverted(listMissingDevies_CouplerIec[i].gtin) &&
                        ExistGtin(listMissingDevies_CouplerIec[i].gtin, listFoundDevies_CouplerSyrovio))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            if (flag && flagShowConvertDialog)
            {
                flagShowConvertDialog = false;
                MessageBox.Show("There are matching couplers in the opposite protocol mode (SYROVIO versus DALI 2).");
            }
        }

        /// <summary>
        /// Compares GTIN strings with plain equality. A null GTIN matches an entry whose GTIN is
        /// also null, and a null list gives false.
        /// </summary>
        private bool ExistGtin(string parGtin, List<DeviceItem_Replace> parList)
        {
            if (parList != null)
            {
                for (int i = 0; i < parList.Count; i++)
                {
                    if (parList[i].gtin == parGtin)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Exact string match against a fixed list of seven GTINs; null or any other value gives
        /// false. Both the Convert button and the conversion hint use it.
        /// </summary>
        private bool CanSensorBeConverted(string parGtin)
        {
            if ((parGtin == "4062172087575") ||
                (parGtin == "4062172072113") ||
                (parGtin == "4062172072069") ||
                (parGtin == "4062172072137") ||
                (parGtin == "4062172072212") ||
                (parGtin == "4062172072199") ||
                (parGtin == "4062172072045"))
            {
                return true;
            }
            return false;
        }

        #endregion convert

        #region misc
        /// <summary>
        /// Overload for POSTs that carry no body.
        /// </summary>
        private void SendSimplePostMessage(string parUrl)
        {
            SendSimplePostMessage(parUrl, null);
        }

        /// <summary>
        /// POST used by the blink and revert actions. Its result goes to
        /// DlgSendSimplePostMessageResult, and only a connection Error is reported to the user.
        /// </summary>
        private void SendSimplePostMessage(string parUrl, JsonItem parJsonItem)
        {
            if (parJsonItem != null)
            {
                parJsonItem.ToJsonString();
            }

            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost(parUrl, "27020", parJsonItem, "gzip", DlgSendSimplePostMessageResult);

                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        break;

                    case RestDeviceResult.TypeResult.Ok:
                        DlgSendSimplePostMessageResult(restDeviceResult);
                        break;

                    case RestDeviceResult.TypeResult.Error:
                        MessageBox.Show("Connection to the device not possible");
                        break;
                }
            }
        }

        private void DlgSendSimplePostMessageResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult != null)
            {
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                }
                else
                {
                }
            }
        }
        #endregion misc

        #region Form constructor-computer generated code

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private IContainer components;
		private Button btn_Cancel;
		private Common.Controls.ProgressControl progressControl;
		private ListView listView_Found;
		private TabControl tabControl;
		private TabPage tabPage_Replace;
		private TabPage tabPage_History;
		private Button btn_Scan;
		private Button btn_DeviceSearch;
		private Common.Controls.LabelControl label_Progress;
		private ListView listView_Missing;
		private Button btn_Replace;
		private ListView listView_Replace;
        private Button btn_ReplaceRevertAndReset;
        private Button btn_ReplaceRevert;
		private TabPage tabPage_Errors;
		private ListView listView_Error;
        private GroupBox groupBox1;
		private RadioButton radioButton_CouplerSyrovio;
		private RadioButton radioButton_Ballast;
		private Label label2;
		private Label label1;
		private Label label3;
		private Button btn_Blink;
        private TabPage tabPage_FastMapping;
		private Label label4;
		private Label label5;
		private Button btn_FastMapping;
		private ListView listView_Groups;
		private ListView listView_FoundFastMapping;
		private Button btn_Blink2;
		private Button btn_DeviceSearch2;
		private TabPage tabPage_FastMappingHistory;
		private Label label6;
		private Button btn_FastMappingRevert;
		private ListView listView_FastMapping;
        private RadioButton radioButton_CouplerDali2;
        private Button btn_Convert;

		/// <summary>
		/// Designer layout and event wiring. Both search buttons share btn_DeviceSearch_Click.
		/// btn_Cancel is also the form's CancelButton, so Escape closes the form through it.
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.listView_Found = new System.Windows.Forms.ListView();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Errors = new System.Windows.Forms.TabPage();
			this.listView_Error = new System.Windows.Forms.ListView();
			this.tabPage_Replace = new System.Windows.Forms.TabPage();
			this.btn_Convert = new System.Windows.Forms.Button();
			this.btn_Blink = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_Replace = new System.Windows.Forms.Button();
			this.listView_Missing = new System.Windows.Forms.ListView();
			this.btn_DeviceSearch = new System.Windows.Forms.Button();
			this.tabPage_History = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_ReplaceRevertAndReset = new System.Windows.Forms.Button();
			this.btn_ReplaceRevert = new System.Windows.Forms.Button();
			this.listView_Replace = new System.Windows.Forms.ListView();
			this.tabPage_FastMapping = new System.Windows.Forms.TabPage();
			this.btn_Blink2 = new System.Windows.Forms.Button();
			this.btn_DeviceSearch2 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btn_FastMapping = new System.Windows.Forms.Button();
			this.listView_Groups = new System.Windows.Forms.ListView();
			this.listView_FoundFastMapping = new System.Windows.Forms.ListView();
			this.tabPage_FastMappingHistory = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.btn_FastMappingRevert = new System.Windows.Forms.Button();
			this.listView_FastMapping = new System.Windows.Forms.ListView();
			this.btn_Scan = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton_CouplerDali2 = new System.Windows.Forms.RadioButton();
			this.radioButton_CouplerSyrovio = new System.Windows.Forms.RadioButton();
			this.radioButton_Ballast = new System.Windows.Forms.RadioButton();
			this.label_Progress = new Common.Controls.LabelControl();
			this.progressControl = new Common.Controls.ProgressControl();
			this.tabControl.SuspendLayout();
			this.tabPage_Errors.SuspendLayout();
			this.tabPage_Replace.SuspendLayout();
			this.tabPage_History.SuspendLayout();
			this.tabPage_FastMapping.SuspendLayout();
			this.tabPage_FastMappingHistory.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(796, 562);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
			this.btn_Cancel.TabIndex = 34;
			this.btn_Cancel.Text = "Close";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// listView_Found
			// 
			this.listView_Found.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.listView_Found.FullRowSelect = true;
			this.listView_Found.HideSelection = false;
			this.listView_Found.Location = new System.Drawing.Point(7, 28);
			this.listView_Found.Margin = new System.Windows.Forms.Padding(4);
			this.listView_Found.Name = "listView_Found";
			this.listView_Found.Size = new System.Drawing.Size(377, 344);
			this.listView_Found.TabIndex = 41;
			this.listView_Found.UseCompatibleStateImageBehavior = false;
			this.listView_Found.View = System.Windows.Forms.View.Details;
			this.listView_Found.SelectedIndexChanged += new System.EventHandler(this.listView_Found_SelectedIndexChanged);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPage_Errors);
			this.tabControl.Controls.Add(this.tabPage_Replace);
			this.tabControl.Controls.Add(this.tabPage_History);
			this.tabControl.Controls.Add(this.tabPage_FastMapping);
			this.tabControl.Controls.Add(this.tabPage_FastMappingHistory);
			this.tabControl.Location = new System.Drawing.Point(8, 82);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(942, 464);
			this.tabControl.TabIndex = 42;
			// 
			// tabPage_Errors
			// 
			this.tabPage_Errors.Controls.Add(this.listView_Error);
			this.tabPage_Errors.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Errors.Name = "tabPage_Errors";
			this.tabPage_Errors.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Errors.Size = new System.Drawing.Size(934, 438);
			this.tabPage_Errors.TabIndex = 2;
			this.tabPage_Errors.Text = "Errors";
			this.tabPage_Errors.UseVisualStyleBackColor = true;
			// 
			// listView_Error
			// 
			this.listView_Error.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Error.FullRowSelect = true;
			this.listView_Error.HideSelection = false;
			this.listView_Error.Location = new System.Drawing.Point(4, 7);
			this.listView_Error.Margin = new System.Windows.Forms.Padding(4);
			this.listView_Error.Name = "listView_Error";
			this.listView_Error.Size = new System.Drawing.Size(923, 424);
			this.listView_Error.TabIndex = 42;
			this.listView_Error.UseCompatibleStateImageBehavior = false;
			this.listView_Error.View = System.Windows.Forms.View.Details;
			// 
			// tabPage_Replace
			// 
			this.tabPage_Replace.Controls.Add(this.btn_Convert);
			this.tabPage_Replace.Controls.Add(this.btn_Blink);
			this.tabPage_Replace.Controls.Add(this.label2);
			this.tabPage_Replace.Controls.Add(this.label1);
			this.tabPage_Replace.Controls.Add(this.btn_Replace);
			this.tabPage_Replace.Controls.Add(this.listView_Missing);
			this.tabPage_Replace.Controls.Add(this.btn_DeviceSearch);
			this.tabPage_Replace.Controls.Add(this.listView_Found);
			this.tabPage_Replace.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Replace.Name = "tabPage_Replace";
			this.tabPage_Replace.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Replace.Size = new System.Drawing.Size(934, 438);
			this.tabPage_Replace.TabIndex = 0;
			this.tabPage_Replace.Text = "Replace";
			this.tabPage_Replace.UseVisualStyleBackColor = true;
			// 
			// btn_Convert
			// 
			this.btn_Convert.Enabled = false;
			this.btn_Convert.Location = new System.Drawing.Point(152, 385);
			this.btn_Convert.Name = "btn_Convert";
			this.btn_Convert.Size = new System.Drawing.Size(113, 28);
			this.btn_Convert.TabIndex = 54;
			this.btn_Convert.Text = "Convert";
			this.btn_Convert.UseVisualStyleBackColor = true;
			this.btn_Convert.Click += new System.EventHandler(this.btn_Convert_Click);
			// 
			// btn_Blink
			// 
			this.btn_Blink.Enabled = false;
			this.btn_Blink.Location = new System.Drawing.Point(271, 385);
			this.btn_Blink.Name = "btn_Blink";
			this.btn_Blink.Size = new System.Drawing.Size(113, 28);
			this.btn_Blink.TabIndex = 53;
			this.btn_Blink.Text = "Blink";
			this.btn_Blink.UseVisualStyleBackColor = true;
			this.btn_Blink.Click += new System.EventHandler(this.btn_Blink_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(487, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 13);
			this.label2.TabIndex = 52;
			this.label2.Text = "Missing devices";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 13);
			this.label1.TabIndex = 51;
			this.label1.Text = "New found devices";
			// 
			// btn_Replace
			// 
			this.btn_Replace.Enabled = false;
			this.btn_Replace.Location = new System.Drawing.Point(403, 41);
			this.btn_Replace.Name = "btn_Replace";
			this.btn_Replace.Size = new System.Drawing.Size(69, 34);
			this.btn_Replace.TabIndex = 50;
			this.btn_Replace.Text = ">>";
			this.btn_Replace.UseVisualStyleBackColor = true;
			this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
			// 
			// listView_Missing
			// 
			this.listView_Missing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Missing.FullRowSelect = true;
			this.listView_Missing.HideSelection = false;
			this.listView_Missing.Location = new System.Drawing.Point(490, 28);
			this.listView_Missing.Margin = new System.Windows.Forms.Padding(4);
			this.listView_Missing.Name = "listView_Missing";
			this.listView_Missing.Size = new System.Drawing.Size(437, 344);
			this.listView_Missing.TabIndex = 49;
			this.listView_Missing.UseCompatibleStateImageBehavior = false;
			this.listView_Missing.View = System.Windows.Forms.View.Details;
			this.listView_Missing.SelectedIndexChanged += new System.EventHandler(this.listView_Missing_SelectedIndexChanged);
			// 
			// btn_DeviceSearch
			// 
			this.btn_DeviceSearch.Location = new System.Drawing.Point(10, 385);
			this.btn_DeviceSearch.Name = "btn_DeviceSearch";
			this.btn_DeviceSearch.Size = new System.Drawing.Size(136, 28);
			this.btn_DeviceSearch.TabIndex = 48;
			this.btn_DeviceSearch.Text = "Search";
			this.btn_DeviceSearch.UseVisualStyleBackColor = true;
			this.btn_DeviceSearch.Click += new System.EventHandler(this.btn_DeviceSearch_Click);
			// 
			// tabPage_History
			// 
			this.tabPage_History.Controls.Add(this.label3);
			this.tabPage_History.Controls.Add(this.btn_ReplaceRevertAndReset);
			this.tabPage_History.Controls.Add(this.btn_ReplaceRevert);
			this.tabPage_History.Controls.Add(this.listView_Replace);
			this.tabPage_History.Location = new System.Drawing.Point(4, 22);
			this.tabPage_History.Name = "tabPage_History";
			this.tabPage_History.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_History.Size = new System.Drawing.Size(934, 438);
			this.tabPage_History.TabIndex = 1;
			this.tabPage_History.Text = "Replace - History";
			this.tabPage_History.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 13);
			this.label3.TabIndex = 52;
			this.label3.Text = "Replaced devices";
			// 
			// btn_ReplaceRevertAndReset
			// 
			this.btn_ReplaceRevertAndReset.Location = new System.Drawing.Point(217, 388);
			this.btn_ReplaceRevertAndReset.Name = "btn_ReplaceRevertAndReset";
			this.btn_ReplaceRevertAndReset.Size = new System.Drawing.Size(201, 28);
			this.btn_ReplaceRevertAndReset.TabIndex = 50;
			this.btn_ReplaceRevertAndReset.Text = "Revert and Reset";
			this.btn_ReplaceRevertAndReset.UseVisualStyleBackColor = true;
			this.btn_ReplaceRevertAndReset.Visible = false;
			this.btn_ReplaceRevertAndReset.Click += new System.EventHandler(this.btn_ReplaceRevertAndReset_Click);
			// 
			// btn_ReplaceRevert
			// 
			this.btn_ReplaceRevert.Location = new System.Drawing.Point(10, 388);
			this.btn_ReplaceRevert.Name = "btn_ReplaceRevert";
			this.btn_ReplaceRevert.Size = new System.Drawing.Size(201, 28);
			this.btn_ReplaceRevert.TabIndex = 49;
			this.btn_ReplaceRevert.Text = "Revert";
			this.btn_ReplaceRevert.UseVisualStyleBackColor = true;
			this.btn_ReplaceRevert.Click += new System.EventHandler(this.btn_ReplaceRevert_Click);
			// 
			// listView_Replace
			// 
			this.listView_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Replace.FullRowSelect = true;
			this.listView_Replace.HideSelection = false;
			this.listView_Replace.Location = new System.Drawing.Point(7, 34);
			this.listView_Replace.Margin = new System.Windows.Forms.Padding(4);
			this.listView_Replace.Name = "listView_Replace";
			this.listView_Replace.Size = new System.Drawing.Size(920, 336);
			this.listView_Replace.TabIndex = 42;
			this.listView_Replace.UseCompatibleStateImageBehavior = false;
			this.listView_Replace.View = System.Windows.Forms.View.Details;
			this.listView_Replace.SelectedIndexChanged += new System.EventHandler(this.listView_Replace_SelectedIndexChanged);
			// 
			// tabPage_FastMapping
			// 
			this.tabPage_FastMapping.Controls.Add(this.btn_Blink2);
			this.tabPage_FastMapping.Controls.Add(this.btn_DeviceSearch2);
			this.tabPage_FastMapping.Controls.Add(this.label4);
			this.tabPage_FastMapping.Controls.Add(this.label5);
			this.tabPage_FastMapping.Controls.Add(this.btn_FastMapping);
			this.tabPage_FastMapping.Controls.Add(this.listView_Groups);
			this.tabPage_FastMapping.Controls.Add(this.listView_FoundFastMapping);
			this.tabPage_FastMapping.Location = new System.Drawing.Point(4, 22);
			this.tabPage_FastMapping.Name = "tabPage_FastMapping";
			this.tabPage_FastMapping.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_FastMapping.Size = new System.Drawing.Size(934, 438);
			this.tabPage_FastMapping.TabIndex = 3;
			this.tabPage_FastMapping.Text = "Fast Mapping";
			this.tabPage_FastMapping.UseVisualStyleBackColor = true;
			// 
			// btn_Blink2
			// 
			this.btn_Blink2.Enabled = false;
			this.btn_Blink2.Location = new System.Drawing.Point(271, 385);
			this.btn_Blink2.Name = "btn_Blink2";
			this.btn_Blink2.Size = new System.Drawing.Size(113, 28);
			this.btn_Blink2.TabIndex = 59;
			this.btn_Blink2.Text = "Blink";
			this.btn_Blink2.UseVisualStyleBackColor = true;
			this.btn_Blink2.Click += new System.EventHandler(this.btn_Blink2_Click);
			// 
			// btn_DeviceSearch2
			// 
			this.btn_DeviceSearch2.Location = new System.Drawing.Point(10, 385);
			this.btn_DeviceSearch2.Name = "btn_DeviceSearch2";
			this.btn_DeviceSearch2.Size = new System.Drawing.Size(201, 28);
			this.btn_DeviceSearch2.TabIndex = 58;
			this.btn_DeviceSearch2.Text = "Device search";
			this.btn_DeviceSearch2.UseVisualStyleBackColor = true;
			this.btn_DeviceSearch2.Click += new System.EventHandler(this.btn_DeviceSearch_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(487, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 13);
			this.label4.TabIndex = 57;
			this.label4.Text = "Light groups";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 7);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(99, 13);
			this.label5.TabIndex = 56;
			this.label5.Text = "New found devices";
			// 
			// btn_FastMapping
			// 
			this.btn_FastMapping.Enabled = false;
			this.btn_FastMapping.Location = new System.Drawing.Point(403, 41);
			this.btn_FastMapping.Name = "btn_FastMapping";
			this.btn_FastMapping.Size = new System.Drawing.Size(69, 34);
			this.btn_FastMapping.TabIndex = 55;
			this.btn_FastMapping.Text = ">>";
			this.btn_FastMapping.UseVisualStyleBackColor = true;
			this.btn_FastMapping.Click += new System.EventHandler(this.btn_FastMapping_Click);
			// 
			// listView_Groups
			// 
			this.listView_Groups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_Groups.FullRowSelect = true;
			this.listView_Groups.HideSelection = false;
			this.listView_Groups.Location = new System.Drawing.Point(490, 28);
			this.listView_Groups.Margin = new System.Windows.Forms.Padding(4);
			this.listView_Groups.Name = "listView_Groups";
			this.listView_Groups.Size = new System.Drawing.Size(437, 344);
			this.listView_Groups.TabIndex = 54;
			this.listView_Groups.UseCompatibleStateImageBehavior = false;
			this.listView_Groups.View = System.Windows.Forms.View.Details;
			this.listView_Groups.SelectedIndexChanged += new System.EventHandler(this.listView_Groups_SelectedIndexChanged);
			// 
			// listView_FoundFastMapping
			// 
			this.listView_FoundFastMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.listView_FoundFastMapping.FullRowSelect = true;
			this.listView_FoundFastMapping.HideSelection = false;
			this.listView_FoundFastMapping.Location = new System.Drawing.Point(7, 28);
			this.listView_FoundFastMapping.Margin = new System.Windows.Forms.Padding(4);
			this.listView_FoundFastMapping.Name = "listView_FoundFastMapping";
			this.listView_FoundFastMapping.Size = new System.Drawing.Size(377, 344);
			this.listView_FoundFastMapping.TabIndex = 53;
			this.listView_FoundFastMapping.UseCompatibleStateImageBehavior = false;
			this.listView_FoundFastMapping.View = System.Windows.Forms.View.Details;
			this.listView_FoundFastMapping.SelectedIndexChanged += new System.EventHandler(this.listView_FoundFastMapping_SelectedIndexChanged);
			// 
			// tabPage_FastMappingHistory
			// 
			this.tabPage_FastMappingHistory.Controls.Add(this.label6);
			this.tabPage_FastMappingHistory.Controls.Add(this.btn_FastMappingRevert);
			this.tabPage_FastMappingHistory.Controls.Add(this.listView_FastMapping);
			this.tabPage_FastMappingHistory.Location = new System.Drawing.Point(4, 22);
			this.tabPage_FastMappingHistory.Name = "tabPage_FastMappingHistory";
			this.tabPage_FastMappingHistory.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_FastMappingHistory.Size = new System.Drawing.Size(934, 438);
			this.tabPage_FastMappingHistory.TabIndex = 4;
			this.tabPage_FastMappingHistory.Text = "Fast Mapping - History";
			this.tabPage_FastMappingHistory.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 13);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(93, 13);
			this.label6.TabIndex = 55;
			this.label6.Text = "Replaced devices";
			// 
			// btn_FastMappingRevert
			// 
			this.btn_FastMappingRevert.Location = new System.Drawing.Point(10, 388);
			this.btn_FastMappingRevert.Name = "btn_FastMappingRevert";
			this.btn_FastMappingRevert.Size = new System.Drawing.Size(201, 28);
			this.btn_FastMappingRevert.TabIndex = 54;
			this.btn_FastMappingRevert.Text = "Revert";
			this.btn_FastMappingRevert.UseVisualStyleBackColor = true;
			this.btn_FastMappingRevert.Click += new System.EventHandler(this.btn_FastMappingRevert_Click);
			// 
			// listView_FastMapping
			// 
			this.listView_FastMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView_FastMapping.FullRowSelect = true;
			this.listView_FastMapping.HideSelection = false;
			this.listView_FastMapping.Location = new System.Drawing.Point(7, 34);
			this.listView_FastMapping.Margin = new System.Windows.Forms.Padding(4);
			this.listView_FastMapping.Name = "listView_FastMapping";
			this.listView_FastMapping.Size = new System.Drawing.Size(920, 336);
			this.listView_FastMapping.TabIndex = 53;
			this.listView_FastMapping.UseCompatibleStateImageBehavior = false;
			this.listView_FastMapping.View = System.Windows.Forms.View.Details;
			// 
			// btn_Scan
			// 
			this.btn_Scan.Image = global::DaliProfessional_v3.Properties.Resources.Compare5;
			this.btn_Scan.Location = new System.Drawing.Point(8, 11);
			this.btn_Scan.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Scan.Name = "btn_Scan";
			this.btn_Scan.Size = new System.Drawing.Size(36, 23);
			this.btn_Scan.TabIndex = 43;
			this.btn_Scan.UseVisualStyleBackColor = true;
			this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton_CouplerDali2);
			this.groupBox1.Controls.Add(this.radioButton_CouplerSyrovio);
			this.groupBox1.Controls.Add(this.radioButton_Ballast);
			this.groupBox1.Location = new System.Drawing.Point(12, 39);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(502, 37);
			this.groupBox1.TabIndex = 45;
			this.groupBox1.TabStop = false;
			// 
			// radioButton_CouplerDali2
			// 
			this.radioButton_CouplerDali2.AutoSize = true;
			this.radioButton_CouplerDali2.Location = new System.Drawing.Point(331, 10);
			this.radioButton_CouplerDali2.Name = "radioButton_CouplerDali2";
			this.radioButton_CouplerDali2.Size = new System.Drawing.Size(97, 17);
			this.radioButton_CouplerDali2.TabIndex = 2;
			this.radioButton_CouplerDali2.TabStop = true;
			this.radioButton_CouplerDali2.Text = "Coupler DALI 2";
			this.radioButton_CouplerDali2.UseVisualStyleBackColor = true;
			// 
			// radioButton_CouplerSyrovio
			// 
			this.radioButton_CouplerSyrovio.AutoSize = true;
			this.radioButton_CouplerSyrovio.Location = new System.Drawing.Point(144, 10);
			this.radioButton_CouplerSyrovio.Name = "radioButton_CouplerSyrovio";
			this.radioButton_CouplerSyrovio.Size = new System.Drawing.Size(103, 17);
			this.radioButton_CouplerSyrovio.TabIndex = 1;
			this.radioButton_CouplerSyrovio.TabStop = true;
			this.radioButton_CouplerSyrovio.Text = "Coupler SYROVIO";
			this.radioButton_CouplerSyrovio.UseVisualStyleBackColor = true;
			this.radioButton_CouplerSyrovio.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton_Ballast
			// 
			this.radioButton_Ballast.AutoSize = true;
			this.radioButton_Ballast.Checked = true;
			this.radioButton_Ballast.Location = new System.Drawing.Point(6, 10);
			this.radioButton_Ballast.Name = "radioButton_Ballast";
			this.radioButton_Ballast.Size = new System.Drawing.Size(56, 17);
			this.radioButton_Ballast.TabIndex = 0;
			this.radioButton_Ballast.TabStop = true;
			this.radioButton_Ballast.Text = "Ballast";
			this.radioButton_Ballast.UseVisualStyleBackColor = true;
			this.radioButton_Ballast.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// label_Progress
			// 
			this.label_Progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms. AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Progress.BackColor = System.Drawing.Color.Transparent;
			this.label_Progress.Location = new System.Drawing.Point(520, 49);
			this.label_Progress.Name = "label_Progress";
			this.label_Progress.SaveBackColor = System.Drawing.Color.Transparent;
			this.label_Progress.SaveEnabled = true;
			this.label_Progress.Size = new System.Drawing.Size(387, 17);
			this.label_Progress.TabIndex = 44;
			this.label_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_Progress.Visible = false;
			// 
			// progressControl
			// 
			this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progressControl.AutoUpdate = false;
			this.progressControl.BackColor = System.Drawing.Color.Transparent;
			this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.progressControl.HideCancelButton = false;
			this.progressControl.Location = new System.Drawing.Point(53, 12);
			this.progressControl.Name = "progressControl";
			this.progressControl.Progress = null;
			this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
			this.progressControl.Size = new System.Drawing.Size(884, 20);
			this.progressControl.TabIndex = 40;
			this.progressControl.ValueColor = System.Drawing.Color.Lime;
			// 
			// IotDeviceReplaceForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(949, 618);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label_Progress);
			this.Controls.Add(this.btn_Scan);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.progressControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IotDeviceReplaceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Device Service Functions";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IotDeviceReplaceForm_FormClosing);
			this.Load += new System.EventHandler(this.IotDeviceReplaceForm_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPage_Errors.ResumeLayout(false);
			this.tabPage_Replace.ResumeLayout(false);
			this.tabPage_Replace.PerformLayout();
			this.tabPage_History.ResumeLayout(false);
			this.tabPage_History.PerformLayout();
			this.tabPage_FastMapping.ResumeLayout(false);
			this.tabPage_FastMapping.PerformLayout();
			this.tabPage_FastMappingHistory.ResumeLayout(false);
			this.tabPage_FastMappingHistory.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Form constructor-computer generated code
	}
}
