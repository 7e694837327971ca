/*
 * Reads and edits a device's MQTT interface settings and which scheduler profiles are active,
 * using REST calls through the adapter passed to SetData. On load a one-shot timer fires
 * DlgDelayTimer, which GETs the MQTT state; a good result fills the fields and then chains to
 * QueryExistingProfiles and QueryActiveProfiles, whose results fill the list view. Each call
 * either finishes at once (Ok, handled inline) or later through its callback (Wait), so result
 * handlers marshal onto the UI thread with Invoke. After each MQTT read another delayed read is
 * scheduled, and repeatCount limits these follow-up polls; applying MQTT or profile changes resets
 * the count so the next read refreshes every field.
 */
using CloudEmma;
using Common;
using Common.Controls;
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace CytaVik.Professional.Forms
{
    public partial class IotCloudConfig : Form
    {
        /// <summary>
        /// Profile ids shared by the combo box items, the device's "profile" JSON property and the
        /// switch in comboBox_MqttProfil_SelectedIndexChanged.
        /// </summary>
        const int conProfileFree = 0;
        const int conProfileHooc = 1;
        /// <summary>
        /// Lets DlgGetStateResult marshal a result from a background thread onto the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void TypeDlgStateResult(RestDeviceResult parRestDeviceResult);

        /// <summary>
        /// Assigned by SetData; every REST method checks it for null and does nothing without it,
        /// so SetData must run before the load timer fires 200 ms after Load.
        /// </summary>
        private RestDeviceAdapter restDeviceAdapter;
        /// <summary>
        /// Holds the pending one-shot timer; DlgDelayTimer disposes and clears it when it fires.
        /// </summary>
        private Timer delayTimer = null;
        /// <summary>
        /// Counts follow-up polls since the last full read; zero means the next MQTT read fills
        /// every field, above zero means only the connected flag is refreshed.
        /// </summary>
        private byte repeatCount = 0;

        /// <summary>
        /// With this limit of 3 the first read and then three polls run; a fourth call with
        /// parFlagConnect true pushes repeatCount to 4 and schedules nothing.
        /// </summary>
        private byte conRepeatCountMax = 3;

        public IotCloudConfig()
        {
            InitializeComponent();

            // Column 0 holds the profile title and column 1 the text from
            // ProfileItem.GetSourceIdString.
            listView_Profiles.Columns.Add("Profiles", 200, HorizontalAlignment.Left);
            listView_Profiles.Columns.Add("Activation", 100, HorizontalAlignment.Left);
        }

        private void IotCloudConfig_Load(object sender, EventArgs e)
        {
            // Replaces the designer text with the localized resource string.
            btn_Cancel.Text = Resource.GetString("IDS_B_Close");

            // Binding the list as DataSource makes SelectedValue return the Int32 ids, which the
            // change handler and btn_MqttApply_Click test with "is Int32".
            BoxDataList boxDataListProfile = new BoxDataList();
            boxDataListProfile.Add("Free Settings", conProfileFree);
            boxDataListProfile.Add("HOOC", conProfileHooc);
            comboBox_MqttProfil.ValueMember = BoxData.ValueMember;
            comboBox_MqttProfil.DisplayMember = BoxData.DisplayMember;
            comboBox_MqttProfil.DataSource = boxDataListProfile.lst;
            Int32 profile = conProfileFree;
            // Selecting Free Settings fires the change handler, which enables the port, TLS, user
            // and password inputs and sets the defaults 1883 and no TLS until the device reply
            // arrives.
            comboBox_MqttProfil.SelectedValue = profile;

            progressControl.StartShowDefaultActivity();
            // A due time of 200 ms with an infinite period gives a single callback on a
            // thread-pool thread, so the first read runs after the form has been shown.
            delayTimer = new Timer(DlgDelayTimer, null, 200, Timeout.Infinite);
        }

        public void SetData(RestDeviceAdapter parRestDeviceAdapter)
        {
            restDeviceAdapter = parRestDeviceAdapter;
        }

        /// <summary>
        /// Schedules the next MQTT read in 500 ms. True counts a poll and stops once the limit is
        /// passed; false resets the count so the coming read is a full refresh.
        /// </summary>
        private void StartDelayScanNewState(bool parFlagConnect)
        {
            if (parFlagConnect)
            {
                repeatCount++;
                if (repeatCount > conRepeatCountMax)
                {
                    return;
                }
            }
            else
            {
                repeatCount = 0;
            }

            progressControl.StartShowDefaultActivity();
            delayTimer = new Timer(DlgDelayTimer, null, 500, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on the timer thread or directly from btn_Scan_Click with a null state. The adapter
        /// either answers now (Ok), has queued the call and will invoke DlgGetStateResult later
        /// (Wait), or fails (Error).
        /// </summary>
        public void DlgDelayTimer(Object state)
        {
            // Frees the one-shot timer before the request so StartDelayScanNewState can store a
            // new one from within the result handling.
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/mqtt-interface", "gzip", DlgGetStateResult);
                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        return;
                    case RestDeviceResult.TypeResult.Ok:
                        // The inline Ok result goes through the same marshalling handler as a
                        // later callback would.
                        DlgGetStateResult(restDeviceResult);
                        progressControl.StopShowDefaultActivity();
                        return;
                    case RestDeviceResult.TypeResult.Error:
                        progressControl.StopShowDefaultActivity();
                        MessageBox.Show("Connection to the device not possible");
                        return;
                }
            }
        }

        /// <summary>
        /// Both the Ok path and the adapter's callback land here; Invoke blocks the calling thread
        /// until the UI thread has run the update, and any exception raised on the way is
        /// discarded.
        /// </summary>
        private void DlgGetStateResult(RestDeviceResult parRestDeviceResult)
        {
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgStateResult dlgTestResult = new TypeDlgStateResult(DlgDlgGetStateResult);
                    Invoke(dlgTestResult, new object[] { parRestDeviceResult });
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
        /// Handles the MQTT state reply, runs on the UI thread, and is the first link of the chain
        /// MQTT state, profile list, active profiles. A failed or empty reply only stops the
        /// progress display, so no poll or profile query follows.
        /// </summary>
        private void DlgDlgGetStateResult(RestDeviceResult parRestDeviceResult)
        {
            if ((parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.bodyAsJsonItem != null))
            {
                try
                {
                    // The profile is set before the other fields because changing the selection
                    // fires the change handler, which overwrites port and TLS with profile
                    // defaults; the full refresh below then restores the device's own values.
                    Int32 profile = parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("profile", 0);
                    comboBox_MqttProfil.SelectedValue = profile;
                }
                catch
                {
                }

                if (repeatCount == 0)
                {
                    textBox_MqttBroker.Text = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("brokerAddress");
                    textBox_MqttPort.Text = parRestDeviceResult.bodyAsJsonItem.GetPropertyUInt32("port", 0).ToString();
                    textBox_UserName.Text = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("username");
                    // The password is never read back from the device; the box is emptied so an
                    // Apply sends a password only when the user types one.
                    textBox_Password.Text = string.Empty;
                    checkBox_MqttTls.Checked = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("encrypted", false);


                    checkBoxField_MqttConnected.Checked = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("connected", false);
                    textBox_MqttClientId.Text = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("clientId");
                    textBox_MqttDeviceName.Text = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("title");
                }
                else
                {
                    checkBoxField_MqttConnected.Checked = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("connected", false);
                }

                // Every successful reply schedules the next poll, so after a full read the
                // connected flag is refreshed up to three times at 500 ms intervals.
                StartDelayScanNewState(true);

                // The scheduler profiles are re-read after each MQTT reply, including poll
                // replies.
                QueryExistingProfiles();
            }
            else
            {
                progressControl.StopShowDefaultActivity();
                return;
            }
        }


        /// <summary>
        /// Fetches the names of all scheduler profiles; its result feeds DlgExistingProfilesResult,
        /// which then asks for the active ones.
        /// </summary>
        public void QueryExistingProfiles()
        {
            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/property-scheduler-profiles/data", "gzip", DlgExistingProfilesResult);
                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        return;
                    case RestDeviceResult.TypeResult.Ok:
                        DlgExistingProfilesResult(restDeviceResult);
                        return;
                    case RestDeviceResult.TypeResult.Error:
                        progressControl.StopShowDefaultActivity();
                        MessageBox.Show("Connection to the device not possible");
                        return;
                }
            }
        }

        /// <summary>
        /// Shared between the two profile queries: filled with titles by DlgExistingProfilesResult,
        /// then marked by DlgActiveProfilesResult, and referenced from the list view items' Tag.
        /// </summary>
        List<ProfileItem> profileList = new List<ProfileItem>();

        private void DlgExistingProfilesResult(RestDeviceResult parRestDeviceResult)
        {
            if ((parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.bodyAsJsonItem != null))
            {
                // The list is rebuilt on each query so profiles removed on the device disappear; a
                // missing "profiles" array leaves it empty.
                profileList.Clear();
                JsonItem profiles = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("profiles");
                if (profiles != null)
                {
                    int count = profiles.GetArrayCount();
                    for (int index = 0; index < count; index++)
                    {
                        ProfileItem profileItem = new ProfileItem(profiles.GetArrayItemAsString(index));
                        profileList.Add(profileItem);
                    }
                }
                QueryActiveProfiles();
            }
            else
            {
                progressControl.StopShowDefaultActivity();
                return;
            }
        }
        /// <summary>
        /// Fetches the active profiles with their source bits; the result is matched against
        /// profileList by title.
        /// </summary>
        public void QueryActiveProfiles()
        {
            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/property-scheduler-profiles/active-full", "gzip", DlgActiveProfilesResult);
                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        return;
                    case RestDeviceResult.TypeResult.Ok:
                        DlgActiveProfilesResult(restDeviceResult);
                        return;
                    case RestDeviceResult.TypeResult.Error:
                        progressControl.StopShowDefaultActivity();
                        MessageBox.Show("Connection to the device not possible");
                        return;
                }
            }
        }

        private void DlgActiveProfilesResult(RestDeviceResult parRestDeviceResult)
        {
            if ((parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.bodyAsJsonItem != null))
            {
                // Clears all flags first so a profile absent from the active list is shown
                // unchecked with an empty activation text.
                for (int index = 0; index < profileList.Count; index++)
                {
                    profileList[index].sourceId_Rest = false;
                    profileList[index].sourceId_DataInterface = false;
                    profileList[index].sourceId_Internal = false;
                    profileList[index].enabled = false;
                }

                JsonItem profiles = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("profiles");
                if (profiles != null)
                {
                    int count = profiles.GetArrayCount();
                    for (int index = 0; index < count; index++)
                    {
                        JsonItem profileItem = profiles.GetArrayItemAsCollection(index);
                        string title = profileItem.GetPropertyString("title");
                        Int32 sourceId = profileItem.GetPropertyInt("sourceId", 0);

                        for (int index1 = 0; index1 < profileList.Count; index1++)
                        {
                            // Titles match case-insensitively and only the first match is updated;
                            // active entries with no listed profile are ignored.
                            if (string.Compare(profileList[index1].title, title, true) == 0)
                            {
                                // A sourceId of 0 counts as user activation. Otherwise bit 0 is
                                // user, bit 1 data interface and bit 2 internal, e.g. 5 gives user
                                // and internal, shown as "User, Internal".
                                if (sourceId == 0)
                                {
                                    profileList[index1].sourceId_Rest = true;
                                }
                                else
                                {
                                    profileList[index1].sourceId_Rest = (sourceId & (1 << 0)) != 0;
                                    profileList[index1].sourceId_DataInterface = (sourceId & (1 << 1)) != 0;
                                    profileList[index1].sourceId_Internal = (sourceId & (1 << 2)) != 0;
                                }
                                // Only user activation sets the check box, so a profile active
                                // solely through bit 1 (sourceId 2) is listed as active by "Data
                                // Interface" yet unchecked.
                                profileList[index1].enabled = profileList[index1].sourceId_Rest;
                                break;
                            }
                        }
                    }
                }

                DlgUpdateProfile();
            }
            // Runs on both success and failure so the progress display ends once the chain is
            // done.
            progressControl.StopShowDefaultActivity();

        }

        delegate void TypeDlgUpdateProfile();
        private void DlgUpdateProfile()
        {
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgUpdateProfile dlgUpdateProfile = new TypeDlgUpdateProfile(UpdateProfile);
                    Invoke(dlgUpdateProfile);
                }
                else
                {
                    UpdateProfile();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the list view from profileList; each item keeps its ProfileItem in Tag so
        /// btn_SchedulerApply_Click can compare the check box with the device state.
        /// </summary>
        private void UpdateProfile()
        {
            listView_Profiles.Items.Clear();
            for (int index = 0; index < profileList.Count; index++)
            {
                ListViewItem item = new ListViewItem(profileList[index].title);
                item.SubItems.Add(profileList[index].GetSourceIdString());
                item.Tag = profileList[index];

                item.Checked = profileList[index].enabled;

                listView_Profiles.Items.Add(item);
            }
        }

        private void btn_Scan_Click(object sender, EventArgs e)
        {
            // Starts a read at once on the UI thread; once polling has used up the count,
            // repeatCount stays above zero and this read refreshes only the connected flag and the
            // profiles.
            DlgDelayTimer(null);
        }

        /// <summary>
        /// Free Settings lets the user edit port, TLS and credentials and resets to 1883 without
        /// TLS; HOOC locks them to port 443 with TLS. Any other value changes nothing.
        /// </summary>
        private void comboBox_MqttProfil_SelectedIndexChanged(object sender, EventArgs e)
        {
            object _objCbValue = comboBox_MqttProfil.SelectedValue;
            if (_objCbValue is Int32)
            {
                switch ((Int32)_objCbValue)
                {
                    case conProfileFree:
                        textBox_MqttPort.Enabled = true;
                        textBox_MqttPort.Text = "1883";
                        checkBox_MqttTls.Enabled = true;
                        checkBox_MqttTls.Checked = false;
                        textBox_UserName.Enabled = true;
                        textBox_Password.Enabled = true;
                        break;
                    case conProfileHooc:
                        textBox_MqttPort.Enabled = false;
                        textBox_MqttPort.Text = "443";
                        checkBox_MqttTls.Enabled = false;
                        checkBox_MqttTls.Checked = true;
                        textBox_UserName.Enabled = false;
                        textBox_Password.Enabled = false;
                        break;
                }
            }
        }

        private void btn_MqttApply_Click(object sender, EventArgs e)
        {
            String url = "/api/bmsapi/mqtt-interface";
            JsonItem body = new JsonItem();
            UInt16 port;

            object _objCbValue = comboBox_MqttProfil.SelectedValue;
            // For the HOOC profile a "host:port" entry keeps only the host part, e.g.
            // "broker:8883" becomes "broker", since that profile's port is fixed.
            if ((_objCbValue is Int32) && ((Int32)_objCbValue == conProfileHooc))
            {
                if (textBox_MqttBroker.Text.Length > 0)
                {
                    String[] addr = textBox_MqttBroker.Text.Split(':');
                    if (addr.Length > 1)
                    {
                        textBox_MqttBroker.Text = addr[0];
                    }
                }
            }


            try
            {
                // The cast is inside try so a missing or non-Int32 selection just leaves "profile"
                // out of the body.
                Int32 profile = (Int32)comboBox_MqttProfil.SelectedValue;
                body.BuildAddProperty("profile", profile);
            }
            catch
            {
            }
            body.BuildAddPropertyAlsoEmpty("brokerAddress", textBox_MqttBroker.Text);

            // The port text is converted and cast to UInt16, then written back so the box shows
            // exactly the value that is sent.
            port = (UInt16)StringUtil.StringToInt(textBox_MqttPort.Text);
            textBox_MqttPort.Text = port.ToString();
            body.BuildAddProperty("port", port);

            body.BuildAddProperty("username", textBox_UserName.Text);
            // An empty password is left out of the body, so applying without typing one sends no
            // password.
            if (!String.IsNullOrEmpty(textBox_Password.Text))
            {
                body.BuildAddProperty("password", textBox_Password.Text);
            }

            body.BuildAddProperty("encrypted", checkBox_MqttTls.Checked);

            if (restDeviceAdapter != null)
            {
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut(url, body, "gzip", DlgSetResult);
                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Wait:
                        return;
                    case RestDeviceResult.TypeResult.Ok:
                        DlgSetResult(restDeviceResult);
                        return;
                    case RestDeviceResult.TypeResult.Error:
                        MessageBox.Show("Connection to the device not possible");
                        return;
                }
            }
        }

        /// <summary>
        /// On success the count is reset and a full read follows 500 ms later, so the fields show
        /// what the device stored.
        /// </summary>
        private void DlgSetResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                StartDelayScanNewState(false);
            }
        }

        /// <summary>
        /// Sends one request per row whose check box differs from the device state: PUT to activate
        /// or DELETE to deactivate, addressed by the profile title, with no result handling. A full
        /// rescan then reloads the actual state.
        /// </summary>
        private void btn_SchedulerApply_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < listView_Profiles.Items.Count; index++)
            {
                ProfileItem profileItem = listView_Profiles.Items[index].Tag as ProfileItem;
                if (profileItem != null)
                {
                    if (listView_Profiles.Items[index].Checked != profileItem.enabled)
                    {
                        string url = "/api/bmsapi/property-scheduler-profiles/active/" + profileItem.title;
                        if (listView_Profiles.Items[index].Checked)
                        {
                            restDeviceAdapter.DoCallRestPut(url, null, "gzip", null);
                        }
                        else
                        {
                            restDeviceAdapter.DoCallRestDelete(url, null);
                        }
                    }
                }
            }
            StartDelayScanNewState(false);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Per-profile state: title from the profile list, three source flags from the active
        /// list's sourceId bits, and enabled mirroring the user flag.
        /// </summary>
        private class ProfileItem
        {
            public bool enabled;
            public bool sourceId_Rest;
            public bool sourceId_DataInterface;
            public bool sourceId_Internal;
            public string title = string.Empty;

            public ProfileItem(string parTitle)
            {
                title = parTitle;
            }

            /// <summary>
            /// Joins the set sources in fixed order User, Data Interface, Internal with ", "; no
            /// flag set gives an empty string.
            /// </summary>
            public string GetSourceIdString()
            {
                StringBuilder sourceIdString = new StringBuilder();
                if (sourceId_Rest)
                {
                    sourceIdString.Append("User");
                }
                if (sourceId_DataInterface)
                {
                    if (sourceIdString.Length > 0)
                    {
                        sourceIdString.Append(", ");
                    }
                    sourceIdString.Append("Data Interface");
                }
                if (sourceId_Internal)
                {
                    if (sourceIdString.Length > 0)
                    {
                        sourceIdString.Append(", ");
                    }
                    sourceIdString.Append("Internal");
                }
                return sourceIdString.ToString();
            }
        }
    }
}
