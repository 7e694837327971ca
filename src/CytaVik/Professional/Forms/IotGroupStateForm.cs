/*
 * Shows the light groups of a device reached through a RestDeviceAdapter in a list and lets the
 * user change the level and colour of the selected group. Loading starts a scan chained over
 * one-shot thread-pool timers: one GET for the group list, then one state GET per list position,
 * after which the list is redrawn on the UI thread. Selecting a row sets selectGroupId and shows
 * the sliders that fit the group's colour type. Slider changes are collected in the send fields
 * and PUT as one state body, at most once per 300 ms. A second chain, started by DlgRepeatAction,
 * rereads the selected group's state every 31 s and shares scanTimer with the first scan step;
 * without SetData the adapter stays null and the scan and repeat steps do nothing.
 */
using CloudEmma;
using Common;
using NewLib.Controls;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace CytaVik.Professional.Forms
{
    public partial class IotGroupStateForm : Form
    {
        private JsonConverter jsonConverter = new JsonConverter();

        /// <summary>
        /// Set only through SetData; the scan and repeat steps return without a request while it is
        /// null.
        /// </summary>
        private RestDeviceAdapter restDeviceAdapter;

        /// <summary>
        /// One-shot timer for the first scan step, reused by StartRepeatTimer for the 31 s reread;
        /// FormClosing disposes it, which cancels whichever of the two is still pending.
        /// </summary>
        private Timer scanTimer;
        /// <summary>
        /// One-shot 10 ms timer that schedules each per-group state read; each callback disposes it
        /// before the next one is created.
        /// </summary>
        private Timer groupScanTimer;
        /// <summary>
        /// Throttle for sending: while it is non-null, SendTrigger does not send, so new slider
        /// values wait for its 300 ms callback.
        /// </summary>
        private Timer sendTimer;

        /// <summary>
        /// Position in listGroups whose state is being read; it is also the group number written
        /// into the state URL.
        /// </summary>
        private int scanIndex;

        /// <summary>
        /// Groups in the order the device listed them; DlgListUpdate builds the rows of listView in
        /// the same order, so a row index equals a list index.
        /// </summary>
        List<GroupState> listGroups = new List<GroupState>();

        /// <summary>
        /// Tag of the selected row, that is the groupId of that group, or -1 when nothing is
        /// selected; it is used as an index into listGroups and as the group number of the repeat
        /// URL.
        /// </summary>
        private int selectGroupId = -1;
        /// <summary>
        /// Group that the pending send values belong to; each send field below holds -1 when it has
        /// no value waiting.
        /// </summary>
        private int sendGroupId = -1;
        private double sendLevel = -1;
        private int sendTwKelvin = -1;
        private int sendRgb = -1;
        private int sendWhite = -1;

        /// <summary>
        /// Counts repeat reads; btn_Send_Click resets it and DlgRepeatAction only increases it.
        /// </summary>
        private int repeatCount = 0;

        /// <summary>
        /// Sub-item indexes of the Level and Colour columns, matching the order in
        /// ListErrorMakeHeader (Title 0, Zone 1, ID 2, Type 3, Active 4, Level 5, Colour 6); used
        /// to rewrite a single cell after a send.
        /// </summary>
        private int conColumn_Level = 5;
        private int conColumn_Colour = 6;

        /// <summary>
        /// Model of one light group: ReadJsonItem fills the description from the group list,
        /// ReadJsonItemState fills the current state from a state read, and -1 marks a number the
        /// device did not report.
        /// </summary>
        public class GroupState
        {
            public string title = string.Empty;
            public string zone = string.Empty;
            public string subZone = string.Empty;
            /// <summary>
            /// Shown in the ID column and stored in the row Tag, from where UpdateProperties reads
            /// it back.
            /// </summary>
            public int groupId = -1;

            public string colorType = string.Empty;
            public bool active = false;
            public double level = -1;
            public int twMired = -1;
            public int twKelvin = -1;
            public int twKelvinMin = -1;
            public int twKelvinMax = -1;
            public int rgb = -1;
            public int white = -1;
            /// <summary>
            /// Channels split from rgb and scaled by ReadJsonItemState so that the brightest one is
            /// 255; they stay 0 until an rgb value arrives.
            /// </summary>
            public byte red = 0;
            public byte green = 0;
            public byte blue = 0;
            public string scene = string.Empty;
            public string effect = string.Empty;

            /// <summary>
            /// Does nothing on a null item; missing numbers become -1, so later checks such as
            /// twKelvinMin &gt; 0 fall back to the defaults in UpdateProperties.
            /// </summary>
            public void ReadJsonItem(JsonItem parJsonItem)
            {
                if (parJsonItem != null)
                {
                    title = parJsonItem.GetPropertyString("title");
                    zone = parJsonItem.GetPropertyString("zone");
                    subZone = parJsonItem.GetPropertyString("subZone");
                    groupId = parJsonItem.GetPropertyInt("groupId", -1);

                    colorType = parJsonItem.GetPropertyString("colorType");
                    twKelvinMin = parJsonItem.GetPropertyInt("twKelvinMin", -1);
                    twKelvinMax = parJsonItem.GetPropertyInt("twKelvinMax", -1);
                }

            }

            /// <summary>
            /// Overwrites the state fields from a state read; a missing active flag counts as true
            /// and missing numbers count as -1.
            /// </summary>
            public void ReadJsonItemState(JsonItem parJsonItem)
            {
                if (parJsonItem != null)
                {
                    active = parJsonItem.GetPropertyBool("active", true);
                    level = parJsonItem.GetPropertyDouble("level", -1);
                    twMired = parJsonItem.GetPropertyInt("twMired", -1);
                    twKelvin = parJsonItem.GetPropertyInt("twKelvin", -1);
                    rgb = parJsonItem.GetPropertyInt("rgb", -1);
                    white = parJsonItem.GetPropertyInt("white", -1);

                    scene = parJsonItem.GetPropertyString("scene");
                    effect = parJsonItem.GetPropertyString("effect");
                   
                    // A negative rgb means no colour was reported, so red, green and blue keep
                    // their previous values.
                    if (rgb >= 0)
                    {
                        // Splits the packed 0xRRGGBB value; e.g. rgb 0x402010 gives red 64, green
                        // 32, blue 16.
                        red = (byte)((rgb & 0x00ff0000) >> 16);
                        green = (byte)((rgb & 0x0000ff00) >> 8);
                        blue = (byte)(rgb & 0x000000ff);

                        // Scales the channels so the largest becomes 255 while keeping their
                        // ratio; in the example the maximum is 64, so with integer division red =
                        // 64*255/64 = 255, green = 32*255/64 = 127 and blue = 16*255/64 = 63.
                        int maxColor = red;
                        if (maxColor < green) maxColor = green;
                        if (maxColor < blue) maxColor = blue;
                        // An all-black value (maximum 0) is left as it is, which also avoids
                        // dividing by zero; a maximum of 255 needs no scaling.
                        if (maxColor > 0)
                        {
                            if (maxColor < 255)
                            {
                                red = (byte)(red * 255 / maxColor);
                                green = (byte)(green * 255 / maxColor);
                                blue = (byte)(blue * 255 / maxColor);
                            }
                        }
                    }
                }

            }

            /// <summary>
            /// Builds the Colour cell text after a send; an unknown colour type, or a tw or rgb
            /// group without a value, gives an empty string.
            /// </summary>
            public string GetColorString()
            {
                string stringColor = string.Empty;

                switch (colorType)
                {
                    case "tw":
                        if (twKelvin > 0)
                        {
                            stringColor = twKelvin.ToString() + " K";
                        }
                        break;

                    case "rgb":
                        if (rgb >= 0)
                        {
                            stringColor = red.ToString() + ":" + green.ToString() + ":" + blue.ToString();
                        }
                        break;

                    case "rgbw":
                        // Copies into ints because RgbNormToValue takes its channels by ref, so
                        // the stored bytes stay unchanged.
                        int colorRed = red;
                        int colorGreen = green;
                        int colorBlue = blue;
                        // White values up to 255 are shown as they are, and 255 is passed as the
                        // last argument of RgbNormToValue.
                        if (white <= 0xff)
                        {
                            ColorUtil.RgbNormToValue(ref colorRed, ref colorGreen, ref colorBlue, 0xff);

                            stringColor = colorRed.ToString() + ":" + colorGreen.ToString() + ":" + colorBlue.ToString() + ":" + white.ToString();
                        }
                        else
                        {
                            // Above 255 the white is turned into 510 - white, clamped to 0..255,
                            // and passed as the last argument, while the white shown is fixed at
                            // 255; e.g. white 400 gives 110, and white 600 gives -90, clamped to
                            // 0.
                            int colorWhite = 510 - white;
                            if (colorWhite > 0xff) colorWhite = 0xff;
                            if (colorWhite < 0) colorWhite = 0;

                            ColorUtil.RgbNormToValue(ref colorRed, ref colorGreen, ref colorBlue, (byte)colorWhite);
                            stringColor = colorRed.ToString() + ":" + colorGreen.ToString() + ":" + colorBlue.ToString() + ":" + 0xff;
                        }
                        break;

                    default:
                        break;
                }
                return stringColor;
            }

        }

        // *********************************************************************
        // Konstruktor
        // *********************************************************************
        #region Konstruktor

        public IotGroupStateForm()
        {
            InitializeComponent();
        }

        private void IotGroupStateForm_Load(object sender, EventArgs e)
        {
            btn_Cancel.Text = Resource.GetString("IDS_B_Close");

            // listGroups is still empty at this point, so this call only hides the three sliders.
            UpdateProperties();

            ListErrorMakeHeader();

            // The columns must exist before the scan ends, because DlgListUpdate adds sub-items in
            // the header order.
            StartScan();
        }

        private void IotGroupStateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing the pending one-shot timer cancels a first scan step that has not run yet,
            // or the next 31 s reread.
            if (scanTimer != null)
            {
                scanTimer.Dispose();
                scanTimer = null;
            }
        }

        /// <summary>
        /// Must receive the adapter before Load for the automatic scan to reach the device;
        /// otherwise the scan steps return without a request.
        /// </summary>
        public void SetData(RestDeviceAdapter parRestDeviceAdapter)
        {
            restDeviceAdapter = parRestDeviceAdapter;
        }

        #endregion

        private void btn_Scan_Click(object sender, EventArgs e)
        {
            // Runs the whole scan again: group list, then every state, then the list redraw.
            StartScan();
        }

        // *********************************************************************
        //  Scan
        // *********************************************************************
        #region Scan

        private void StartScan()
        {
            // Shows activity at once; the request itself is made 100 ms later on a thread-pool
            // timer thread.
            progressControl.StartShowDefaultActivity();

            // Timeout.Infinite as the period makes the timer fire exactly once.
            scanTimer = new Timer(this.DlgScanTimer, null, 100, Timeout.Infinite);
        }

        /// <summary>
        /// Timer callback: disposes its own timer first so scanTimer is free, then requests the
        /// group list if the adapter reports a connection.
        /// </summary>
        private void DlgScanTimer(Object state)
        {
            if (scanTimer != null)
            {
                scanTimer.Dispose();
                scanTimer = null;
            }

            if (restDeviceAdapter != null)
            {
                if (restDeviceAdapter.CheckConnection())
                {
                    progressControl.StartShowDefaultActivity();

                    RestDeviceResult result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/groups", "gzip", DlgGroupListResult);
                    // On Wait nothing more happens here, and the result is left to
                    // DlgGroupListResult, which was passed as the callback; on Ok the result came
                    // back at once and the handler is called directly; on Error the activity is
                    // stopped and a message is shown.
                    switch (result.result)
                    {
                        case RestDeviceResult.TypeResult.Wait:
                            break;

                        case RestDeviceResult.TypeResult.Ok:
                            DlgGroupListResult(result);
                            break;

                        case RestDeviceResult.TypeResult.Error:
                            progressControl.StopShowDefaultActivity();
                            MessageBox.Show("Connection to the device not possible");
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds listGroups from the lightGroupList array, then either draws the empty list or
        /// starts reading states from position 0; a result other than Ok only stops the activity
        /// and keeps the old list.
        /// </summary>
        private void DlgGroupListResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    JsonItem itemArray = null;

                    // Cleared only when there is a body, so an Ok result without a body keeps the
                    // previous groups and goes on to rescan their states.
                    listGroups.Clear();

                    itemArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("lightGroupList");
                    if (itemArray != null)
                    {
                        int arrayCount = itemArray.GetArrayCount();
                        for (int lp = 0; lp < arrayCount; lp++)
                        {
                            // Entries that come back null are skipped, so list positions can
                            // differ from array positions.
                            JsonItem jsonItem = itemArray.GetArrayItemAsCollection(lp);
                            if (jsonItem != null)
                            {
                                GroupState groupState = new GroupState();
                                groupState.ReadJsonItem(jsonItem);

                                listGroups.Add(groupState);
                            }
                        }
                    }
                }

                // With no group there is nothing to read, so the empty list is drawn and the chain
                // ends here.
                if (listGroups.Count == 0)
                {
                    // List has no group
                    DlgGetListUpdate();

                    progressControl.StopShowDefaultActivity();
                }
                else
                {
                    // Starts the per-group reads at the first list position; the result overload
                    // of DlgScanGroupId advances scanIndex.
                    scanIndex = 0;
                    ScanGroupId();
                }
            }
            else
            {
                progressControl.StopShowDefaultActivity();
            }
        }

        private void ScanGroupId()
        {
            // Schedules the next state read 10 ms later on a thread-pool thread instead of calling
            // it directly, so each step starts from the timer and not from inside the previous
            // callback.
            groupScanTimer = new Timer(this.DlgScanGroupId, null, 10, Timeout.Infinite);
        }

        /// <summary>
        /// Timer overload: requests the state of position scanIndex; passing DlgScanGroupId as the
        /// callback selects the overload that takes a RestDeviceResult.
        /// </summary>
        private void DlgScanGroupId(Object state)
        {
            if (groupScanTimer != null)
            {
                groupScanTimer.Dispose();
                groupScanTimer = null;
            }

            if (restDeviceAdapter != null)
            {
                if (restDeviceAdapter.CheckConnection())
                {
                    progressControl.StartShowDefaultActivity();

                    // The group number in the URL is the list position scanIndex; e.g. the third
                    // listed group is read from /api/bmsapi/groups/2/state.
                    string url = "/api/bmsapi/groups/" + scanIndex.ToString() + "/state";

                    RestDeviceResult result = restDeviceAdapter.DoCallRestGet(url, "gzip", DlgScanGroupId);
                    switch (result.result)
                    {
                        case RestDeviceResult.TypeResult.Wait:
                            break;

                        case RestDeviceResult.TypeResult.Ok:
                            DlgScanGroupId(result);
                            break;

                        case RestDeviceResult.TypeResult.Error:
                            progressControl.StopShowDefaultActivity();
                            MessageBox.Show("Connection to the device not possible");
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Result overload: stores the state at position scanIndex, then either schedules the next
        /// position or, after the last one, redraws the list and stops the activity. Only an Ok
        /// result with a body advances the chain; any other result leaves scanIndex unchanged and
        /// schedules nothing further.
        /// </summary>
        private void DlgScanGroupId(RestDeviceResult parRestDeviceResult)
        {
            if ((parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.bodyAsJsonItem != null))
            {
                // The range check keeps a list that a rescan cleared in the meantime from being
                // indexed out of range; scanIndex still advances.
                if ((scanIndex >= 0) && (scanIndex < listGroups.Count))
                {
                    listGroups[scanIndex].ReadJsonItemState(parRestDeviceResult.bodyAsJsonItem);
                }

                // e.g. with 3 groups the reads go to positions 0, 1 and 2, and the list is drawn
                // when scanIndex reaches 3.
                scanIndex = scanIndex + 1;
                if (scanIndex < listGroups.Count)
                {
                    ScanGroupId();
                }
                else
                {
                    DlgGetListUpdate();

                    progressControl.StopShowDefaultActivity();
                }
            }
        }

        private void ListErrorMakeHeader()
        {
            // The column order set here fixes the sub-item order in DlgListUpdate and the values
            // of conColumn_Level and conColumn_Colour.
            listView.Columns.Clear();
            listView.Columns.Add(Resource.GetString("IDS_Title"), 100, HorizontalAlignment.Center);
            listView.Columns.Add(Resource.GetString("IDS_Zone"), 100, HorizontalAlignment.Center);
            listView.Columns.Add("ID", 50, HorizontalAlignment.Center);
            listView.Columns.Add("Type", 50, HorizontalAlignment.Center);
            listView.Columns.Add("Active", 50, HorizontalAlignment.Center);
            listView.Columns.Add("Level", 80, HorizontalAlignment.Center);
            listView.Columns.Add("Colour", 100, HorizontalAlignment.Center);
            listView.Columns.Add("Scene", 100, HorizontalAlignment.Center);
            listView.Columns.Add("Effect", 100, HorizontalAlignment.Center);
        }

        private delegate void TypeDlgUpdate();

        /// <summary>
        /// Called from timer and callback threads: Invoke runs DlgListUpdate on the UI thread and
        /// blocks until it has finished; any exception, such as one from invoking on a disposed
        /// form, is swallowed.
        /// </summary>
        private void DlgGetListUpdate()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgUpdate dele = new TypeDlgUpdate(this.DlgListUpdate);
                    this.Invoke(dele, new Object[] { });
                }
                else
                {
                    DlgListUpdate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds every row from listGroups in list order, adding sub-items in the column order
        /// of ListErrorMakeHeader; must run on the UI thread.
        /// </summary>
        private void DlgListUpdate()
        {
            string stringType = string.Empty;
            string stringColor = string.Empty;

            listView.Items.Clear();


            for (int index = 0; index < listGroups.Count; index++)
            {
                GroupState group = listGroups[index];

                ListViewItem itemGroup = new ListViewItem(group.title);
                itemGroup.Tag = group.groupId;
                if (String.IsNullOrEmpty(group.subZone))
                    itemGroup.SubItems.Add(group.zone);
                else
                    itemGroup.SubItems.Add(group.zone + "/" + group.subZone);
                itemGroup.SubItems.Add(group.groupId.ToString());

                // Fills the Type cell and the Colour cell: a tw group without a temperature shows
                // ?, and an unknown type shows - with no colour.
                switch (group.colorType)
                {
                    case "tw":
                        stringType = "TW";
                        if (group.twKelvin > 0)
                        {
                            stringColor = group.twKelvin.ToString() + " K";
                        }
                        else
                        {
                            stringColor = "?";
                        }
                        break;

                    case "rgb":
                        stringType = "RGB";
                        if (group.rgb >= 0)
                        {
                            stringColor = group.red.ToString() + ":" + group.green.ToString() + ":" + group.blue.ToString();
                        }
                        break;

                    case "rgbw":
                        stringType = "RGBW";
                        if ((group.rgb >= 0) && (group.white >= 0))
                        {
                            stringColor = group.red.ToString() + ":" + group.green.ToString() + ":" + group.blue.ToString() + ":" + group.white.ToString();
                        }
                        break;

                    default:
                    case "nothing":
                        stringType = "-";
                        stringColor = "";
                        break;
                }
                itemGroup.SubItems.Add(stringType);

                if (group.active)
                    itemGroup.SubItems.Add("X");
                else
                    itemGroup.SubItems.Add("-");

                // A level of -1 means none was reported and gives an empty cell; e.g. a level of
                // 50 is shown as 50 %.
                if (group.level >= 0.0)
                    itemGroup.SubItems.Add(group.level.ToString() + " %");
                else
                    itemGroup.SubItems.Add(string.Empty);

                itemGroup.SubItems.Add(stringColor);

                if (String.IsNullOrEmpty(group.scene))
                    itemGroup.SubItems.Add(string.Empty);
                else
                    itemGroup.SubItems.Add(group.scene);
                if (String.IsNullOrEmpty(group.effect))
                    itemGroup.SubItems.Add(string.Empty);
                else
                    itemGroup.SubItems.Add(group.effect);

                listView.Items.Add(itemGroup);
            }
        }

        #endregion

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProperties();
        }

        /// <summary>
        /// Reads the selected row's Tag into selectGroupId (-1 when nothing is selected or the Tag
        /// is not an int) and shows only the sliders that the group's colour type needs; an
        /// inactive or out-of-range group hides all three.
        /// </summary>
        private void UpdateProperties()
        {
            int deviceId = -1;
            try
            {
                if (listView.SelectedIndices.Count > 0)
                {
                    int index = listView.SelectedIndices[0];
                    if (index >= 0)
                    {
                        // Unboxing throws if the Tag is not an int; the catch then leaves deviceId
                        // at -1.
                        deviceId = (int)(listView.Items[index].Tag);
                    }
                }
            }
            catch
            {

            }
            selectGroupId = deviceId;

            bool activ = false;
            // The Tag value is used directly as an index into listGroups, so it must lie in
            // 0..Count-1 for any slider to be shown.
            if ((deviceId < 0) || (deviceId >= listGroups.Count))
            {
                activ = false;
            }
            else
            {
                activ = listGroups[deviceId].active;
            }

            if (!activ)
            {
                SliderEdit_ValueBrightness.Visible = false;
                SliderTuneableWhite_ValueColorTemperature.Visible = false;
                sliderRGBCircle_ValueRGB.Visible = false;
            }
            else
            {
                GroupState group = listGroups[deviceId];

                SliderEdit_ValueBrightness.Visible = true;
                // When no level was reported (-1), the slider is set to 100.
                if (group.level >= 0.0)
                {
                    SliderEdit_ValueBrightness.ValueNoEvent = group.level;
                }
                else
                {
                    SliderEdit_ValueBrightness.ValueNoEvent = 100;
                }

                switch (group.colorType)
                {
                    case "tw":
                        SliderTuneableWhite_ValueColorTemperature.Visible = true;

                        // Defaults when the device gave no values: 3000 K, within a range of 1300
                        // to 8000 K.
                        if (group.twKelvin > 0)
                        {
                            SliderTuneableWhite_ValueColorTemperature.SetValueKelvin(group.twKelvin);
                        }
                        else
                        {
                            SliderTuneableWhite_ValueColorTemperature.SetValueKelvin(3000);
                        }
                        if (group.twKelvinMax > 0)
                        {
                            SliderTuneableWhite_ValueColorTemperature.Maximum = group.twKelvinMax;
                        }
                        else
                        {
                            SliderTuneableWhite_ValueColorTemperature.Maximum = 8000;
                        }
                        if (group.twKelvinMin > 0)
                        {
                            SliderTuneableWhite_ValueColorTemperature.Minimum = group.twKelvinMin;
                        }
                        else
                        {
                            SliderTuneableWhite_ValueColorTemperature.Minimum = 1300;
                        }
                        break;

                    case "rgb":
                        // RgbwMode is set before the values so the circle matches the type; rgb
                        // uses three channels and rgbw adds white.
                        sliderRGBCircle_ValueRGB.RgbwMode = false;
                        sliderRGBCircle_ValueRGB.Visible = true;
                        sliderRGBCircle_ValueRGB.SetRGB(group.red, group.green, group.blue);
                        break;

                    case "rgbw":
                        sliderRGBCircle_ValueRGB.RgbwMode = true;
                        sliderRGBCircle_ValueRGB.Visible = true;
                        sliderRGBCircle_ValueRGB.SetRGBW(group.red, group.green, group.blue, group.white);
                        break;

                    default:
                        break;
                }
            }
        }

        private void SliderEdit_ValueBrightness_ValueChanged(object sender, SliderEditValueChangedEventArgs e)
        {
            // Both brightness handlers forward to SendLevel for the group that is currently
            // selected.
            SendLevel(selectGroupId, e.sliderValue);
        }

        private void SliderEdit_ValueBrightness_OnValueChange(double parValue)
        {
            SendLevel(selectGroupId, parValue);
        }

        private void SliderTuneableWhite_ValueColorTemperature_ValueChanged(object sender, SliderTuneableWhiteValueChangedEventArgs e)
        {
            SendTwKelvin(selectGroupId, (int)e.sliderValue);
        }

        private bool sliderRGBCircle_ValueRGB_OnRgbChangeEventHandler(uint parRgb, double parCalculatedLevel)
        {
            // Reads the packed colour and the white from the control, not from the parameters; a
            // colour of 0 is not sent, and the handler always returns false.
            int rgb = sliderRGBCircle_ValueRGB.Rgb;
            int white = sliderRGBCircle_ValueRGB.White;
            if (rgb > 0)
            {
                SendRgb(selectGroupId, rgb, white);
            }

            return (false);
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            // Reads the selected group's state now and again every 31 s until the form closes.
            repeatCount = 0;
            DlgRepeatAction();
        }

        private delegate void TypeDlgStateResult(RestDeviceResult parRestDeviceResult);

        /// <summary>
        /// Result callback of the repeat read: moves to the UI thread in the same way as
        /// DlgGetListUpdate and swallows exceptions.
        /// </summary>
        private void DlgGetStateResult(RestDeviceResult parRestDeviceResult)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgStateResult dele = new TypeDlgStateResult(this.DlgDlgGetStateResult);
                    this.Invoke(dele, new Object[] { parRestDeviceResult });
                }
                else
                {
                    DlgDlgGetStateResult(parRestDeviceResult);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the new state of the selected group and redraws the list and the sliders; the
        /// next read is scheduled 31 s later even when this read failed.
        /// </summary>
        private void DlgDlgGetStateResult(RestDeviceResult parRestDeviceResult)
        {
            progressControl.StopShowDefaultActivity();
            if ((parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.bodyAsJsonItem != null)
                && (selectGroupId >= 0) && (selectGroupId < listGroups.Count))
            {
                // Stored at index selectGroupId, the same index that UpdateProperties uses.
                listGroups[selectGroupId].ReadJsonItemState(parRestDeviceResult.bodyAsJsonItem);
                DlgListUpdate();
                UpdateProperties();
            }
            StartRepeatTimer();
        }


        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes any pending scanTimer so that only one reread is scheduled; the new timer fires
        /// once after 31000 ms.
        /// </summary>
        private void StartRepeatTimer()
        {
            if (scanTimer != null)
            {
                scanTimer.Dispose();
                scanTimer = null;
            }
            scanTimer = new Timer(this.DlgRepeatTimer, null, 31000, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread; frees scanTimer and hands over to DlgRepeat, which moves
        /// to the UI thread.
        /// </summary>
        public void DlgRepeatTimer(Object state)
        {
            if (scanTimer != null)
            {
                scanTimer.Dispose();
                scanTimer = null;
            }

            DlgRepeat();
        }

        private delegate void TypeDlgRepeat();

        private void DlgRepeat()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgRepeat dele = new TypeDlgRepeat(this.DlgRepeatAction);
                    this.Invoke(dele, new Object[] { });
                }
                else
                {
                    DlgRepeatAction();
                }
            }
            catch
            {
            }
        }

        private void DlgRepeatAction()
        {
            // Without an adapter, a selection or a connection no request is made and no new timer
            // is started, so the repeat chain ends. On Ok the handler is called directly; on Wait
            // the result is left to DlgGetStateResult as the callback.
            if ((restDeviceAdapter != null) && (selectGroupId >= 0) && restDeviceAdapter.CheckConnection())
            {
                repeatCount++;
                progressControl.StartShowDefaultActivity();
                RestDeviceResult result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/groups/" + selectGroupId.ToString() + "/state", "gzip", DlgGetStateResult);
                if (result.result == RestDeviceResult.TypeResult.Ok)
                    DlgGetStateResult(result);
                else if (result.result == RestDeviceResult.TypeResult.Error)
                    progressControl.StopShowDefaultActivity();
            }
        }

        /// <summary>
        /// Each Send method first drops all pending values when the group changes, so values meant
        /// for the previous group are never PUT to the new one, then stores its own value and
        /// triggers a send.
        /// </summary>
        private void SendLevel(int parGroupId, double parLevel)
        {
            if (sendGroupId != parGroupId)
            {
                sendGroupId = parGroupId;
                sendLevel = -1;
                sendTwKelvin = -1;
                sendRgb = -1;
                sendWhite = -1;
            }

            sendLevel = parLevel;
            SendTrigger();
        }

        private void SendTwKelvin(int parGroupId, int parTwKelvin)
        {
            if (sendGroupId != parGroupId)
            {
                sendGroupId = parGroupId;
                sendLevel = -1;
                sendTwKelvin = -1;
                sendRgb = -1;
                sendWhite = -1;
            }

            sendTwKelvin = parTwKelvin;
            SendTrigger();
        }

        /// <summary>
        /// rgb and white are always stored together; a white of -1 from the control is not sent.
        /// </summary>
        private void SendRgb(int parGroupId, int parRgb, int parWhite)
        {
            if (sendGroupId != parGroupId)
            {
                sendGroupId = parGroupId;
                sendLevel = -1;
                sendTwKelvin = -1;
                sendRgb = -1;
                sendWhite = -1;
            }

            sendRgb = parRgb;
            sendWhite = parWhite;
            SendTrigger();
        }

        /// <summary>
        /// Sends at once when no throttle timer is running; otherwise the value waits in its field
        /// and DlgSendAction picks it up when the timer fires, so during fast slider moves only the
        /// latest value is sent.
        /// </summary>
        private void SendTrigger()
        {
            if (sendTimer == null)
            {
                DlgSendAction(null);
            }
        }

        /// <summary>
        /// Called directly by SendTrigger and as the 300 ms timer callback; runs DlgDlgSendAction
        /// on the UI thread because that method touches listView and sendTimer.
        /// </summary>
        private void DlgSendAction(Object state)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeDlgUpdate dele = new TypeDlgUpdate(this.DlgDlgSendAction);
                    this.Invoke(dele, new Object[] { });
                }
                else
                {
                    DlgDlgSendAction();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one JSON body from every pending value, updates the local model and the row at
        /// once, PUTs the body without waiting for a reply and restarts the 300 ms throttle. When
        /// nothing is pending, sendTimer stays null, so the next slider change is sent immediately.
        /// </summary>
        private void DlgDlgSendAction()
        {
            if (sendTimer != null)
            {
                sendTimer.Dispose();
                sendTimer = null;
            }

            bool flagSend = false;
            JsonItem jsonItemProperty = null;

            ListViewItem itemGroup = null;
            GroupState group = null;
            try
            {
                // sendGroupId is used as an index into both the rows and listGroups; if it is out
                // of range, the catch leaves itemGroup and group null and only the PUT is made.
                itemGroup = listView.Items[sendGroupId];
                group = listGroups[sendGroupId];
            }
            catch
            {
            }

            // Each pending value is added to the body and reset to -1 so it is sent only once;
            // e.g. a level of 40 and a twKelvin of 2700 pending together give one body carrying
            // both properties.
            if (sendLevel >= 0)
            {
                if (jsonItemProperty == null)
                {
                    jsonItemProperty = new JsonItem();
                }

                jsonItemProperty.BuildAddProperty("level", sendLevel);

                if (group != null) group.level = sendLevel;
                if (itemGroup != null)
                {
                    itemGroup.SubItems[conColumn_Level].Text = sendLevel.ToString() + " %";
                }
                sendLevel = -1;
                flagSend = true;
            }
            if (sendTwKelvin >= 0)
            {
                if (jsonItemProperty == null)
                {
                    jsonItemProperty = new JsonItem();
                }

                jsonItemProperty.BuildAddProperty("twKelvin", sendTwKelvin);

                if (group != null) group.twKelvin = sendTwKelvin;
                if (itemGroup != null)
                {
                    itemGroup.SubItems[conColumn_Colour].Text = group.GetColorString();
                }

                sendTwKelvin = -1;
                flagSend = true;
            }
            if (sendRgb >= 0)
            {
                if (jsonItemProperty == null)
                {
                    jsonItemProperty = new JsonItem();
                }

                jsonItemProperty.BuildAddProperty("rgb", sendRgb);

                if (group != null)
                {
                    group.rgb = sendRgb;
                    group.red = (byte)((sendRgb & 0x00ff0000) >> 16);
                    group.green = (byte)((sendRgb & 0x0000ff00) >> 8);
                    group.blue = (byte)(sendRgb & 0x000000ff);

                    if (itemGroup != null)
                    {
                        itemGroup.SubItems[conColumn_Colour].Text = group.GetColorString();
                    }
                }

                sendRgb = -1;
                flagSend = true;
            }
            if (sendWhite >= 0)
            {
                if (jsonItemProperty == null)
                {
                    jsonItemProperty = new JsonItem();
                }

                jsonItemProperty.BuildAddProperty("white", sendWhite);

                if (group != null)
                {
                    group.white = sendWhite;

                    if (itemGroup != null)
                    {
                        itemGroup.SubItems[conColumn_Colour].Text = group.GetColorString();
                    }
                }


                sendWhite = -1;
                flagSend = true;
            }

            if (flagSend)
            {
                string url = "/api/bmsapi/groups/" + sendGroupId.ToString() + "/state";

                // No callback is passed, so the reply is not examined; the local model was already
                // updated above.
                restDeviceAdapter.DoCallRestPut(url, jsonItemProperty, "gzip", null);

                // Values that arrive within the next 300 ms only update the fields and are sent
                // together when this timer fires.
                sendTimer = new Timer(this.DlgSendAction, null, 300, Timeout.Infinite);
            }
        }
    }
}
