/*
 * Loads a device's cloud record and shows its data in a dialog. SetData supplies the REST adapter
 * and the device guid, and it must run before the form loads, because Load starts a one-shot timer
 * that fetches the device list. Each REST call returns Wait, Ok or Error; an Ok result is handled
 * at once, while Wait leaves the work to the callback passed with the request. Each callback goes
 * through a Dlg wrapper that moves the call onto the UI thread before the DlgDlg method fills a
 * control. Clicking a property loads its history into the right-hand list, and the value button
 * fetches its current value.
 */
using Common;
using Common.Controls;
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public partial class DeviceIotPropertiesForm : Form
    {

        #region types
        /// <summary>
        /// Has the same signature as the DlgDlg handlers, so the Dlg wrappers can pass them to
        /// Control.Invoke with the result as the only argument.
        /// </summary>
        private delegate void TypeDlgStateResult(CloudEmma.RestDeviceResult parRestDeviceResult);

        #endregion
        #region members

        /// <summary>
        /// Set only by SetData; while it is null, the timer callback makes no request.
        /// </summary>
        private CloudEmma.RestDeviceAdapter restDeviceAdapter;
        /// <summary>
        /// Starts empty and is replaced by SetData; DlgDlgGetStateResult skips any device whose
        /// guid is empty, so an empty value here matches nothing.
        /// </summary>
        private string guid = String.Empty;
        /// <summary>
        /// Holds the device object that matched guid in the last device-list reply; it stays null
        /// until a match is found.
        /// </summary>
        private Common.JsonItem jsonItemDevice;
        private Common.JsonConverter jsonConverter = new JsonConverter();
        /// <summary>
        /// Each one-shot timer is stored here so DlgDelayTimer can dispose it once it has fired.
        /// </summary>
        private System.Threading.Timer delayTimer;

        #endregion

        #region dialog

        /// <summary>
        /// Builds the column headers in code, so the list views start with no columns from the
        /// designer: two for device data, one for property names and three for history rows.
        /// </summary>
        public DeviceIotPropertiesForm() 
        {
            InitializeComponent();
            listView_DeviceData.Columns.Add("Property", 200, HorizontalAlignment.Left);
            listView_DeviceData.Columns.Add("Value", 300, HorizontalAlignment.Left);

            listView_properties.Columns.Add("Property", 250, HorizontalAlignment.Left);

            listView2.Columns.Add("Date", 100, HorizontalAlignment.Left);
            listView2.Columns.Add("Time", 100, HorizontalAlignment.Left);
            listView2.Columns.Add("Value", 200, HorizontalAlignment.Left);

        }

        /// <summary>
        /// Runs after SetData, so the adapter and guid are set before the first request goes out.
        /// </summary>
        private void DeviceIotPropertiesForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's "Close" caption with the localized string.
            btn_Cancel.Text = Common.Resource.GetString("IDS_B_Close");

            // A due time of 200 ms and an infinite period make the timer fire exactly once. The
            // call runs on a thread-pool thread, which is why every result path marshals back to
            // the UI thread.
            delayTimer = new System.Threading.Timer(DlgDelayTimer, null, 200, Timeout.Infinite);
        }


        /// <summary>
        /// Must be called before the form is shown; otherwise the load timer finds no adapter and
        /// nothing is fetched.
        /// </summary>
        public void SetData(CloudEmma.RestDeviceAdapter parRestDeviceAdapter, string parGuid)
        {
            restDeviceAdapter = parRestDeviceAdapter;
            guid = parGuid;
        }

        /// <summary>
        /// Shows the activity indicator and schedules one more device-list fetch one second later.
        /// The new timer replaces the stored reference, which DlgDelayTimer then disposes when it
        /// fires.
        /// </summary>
        private void StartDelayScanNewState()
        {
            progressControl.StartShowDefaultActivity();
            delayTimer = new System.Threading.Timer(DlgDelayTimer, null, 1000, Timeout.Infinite);
        }
        /// <summary>
        /// Runs on a timer thread. It disposes the one-shot timer first so a later
        /// StartDelayScanNewState can store a fresh one.
        /// </summary>
        public void DlgDelayTimer(Object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }
            if (restDeviceAdapter != null)
            {
                // DlgGetStateResult is the callback for an answer that arrives later; the switch
                // below handles an answer that is already complete.
                CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/dali-devices", "gzip", DlgGetStateResult);

                switch (restDeviceResult.result)
                {
                    // A pending request is left to the callback, which stops the progress
                    // indicator itself.
                    case CloudEmma.RestDeviceResult.TypeResult.Wait:
                        {
                        }
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Ok:
                        {
                            // The result is already complete, so the handler runs directly; it
                            // marshals to the UI thread on its own.
                            DlgGetStateResult(restDeviceResult);
                            HelperStopProgress();
                        }
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Error:
                        {
                            // This branch runs on the timer thread, so the stop goes through
                            // HelperStopProgress, which marshals it.
                            HelperStopProgress();
                            MessageBox.Show("Connection to the device not possible");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Stops the indicator from any thread. Exceptions are swallowed, so a failed Invoke, for
        /// example after the form is closed, ends silently.
        /// </summary>
        private void HelperStopProgress()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => progressControl.StopShowDefaultActivity()));
                }
                else
                {
                    progressControl.StopShowDefaultActivity();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses a synchronous Invoke, so the calling thread waits until the UI thread has filled
        /// the lists. Any exception from the handler is swallowed here.
        /// </summary>
        private void DlgGetStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            try
            {
                if (InvokeRequired)
                {
                    var d = new TypeDlgStateResult(DlgDlgGetStateResult);
                    Invoke(d, new object[] { parRestDeviceResult });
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
        /// Fills the two left-hand lists from a device-list reply. Only an Ok result with HTTP 200
        /// and a parsed body does anything. Nothing clears the lists first, so each call adds rows
        /// after the ones already there.
        /// </summary>
        private void DlgDlgGetStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            progressControl.StopShowDefaultActivity();
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                    if (parRestDeviceResult.bodyAsJsonItem != null)
                    {
                        int deviceCount = 0;
                        // If the reply has no deviceList array, nothing is shown and no error is
                        // reported.
                        JsonItem jsonItemDeviceList = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceList");
                        if (jsonItemDeviceList != null)
                        {
                            deviceCount = jsonItemDeviceList.GetArrayCount();
                            for (int devIndex = 0; devIndex < deviceCount; devIndex++)
                            {
                                JsonItem jsonItemThisDevice = jsonItemDeviceList.GetArrayItemAsCollection(devIndex);
                                string propGuid = jsonItemThisDevice.GetPropertyString("guid");
                                // The guid must match exactly, case included; the non-empty test
                                // keeps devices with no guid from ever matching.
                                if (!string.IsNullOrEmpty(propGuid) && guid == propGuid)
                                {
                                    //found
                                    jsonItemDevice = jsonItemThisDevice;

                                    // The top-level scalar fields go in first, and the static
                                    // properties are added below them in the same list.
                                    HelperShowDeviceProperties(jsonItemDevice);

                                    JsonItem jsonItemStaticData = jsonItemDevice.GetPropertyArray("staticProperties");
                                    if (jsonItemStaticData != null)
                                    {
                                        int staticDataCount = jsonItemStaticData.Count;

                                        for (int staticIndex = 0; staticIndex < staticDataCount; staticIndex++)
                                        {
                                            JsonItem jsonItemStaticItem = jsonItemStaticData.GetItem(staticIndex);
                                            if (jsonItemStaticItem != null)
                                            {
                                                // Each static entry becomes one row. A non-empty
                                                // text field wins; otherwise the number and unit are
                                                // joined, e.g. value 230 and unit V give "230 V". A
                                                // missing value shows as 0.
                                                string propName = jsonItemStaticItem.GetPropertyString("property");
                                                ListViewItem item = new ListViewItem(propName);
                                                string text = jsonItemStaticItem.GetPropertyString("text");
                                                if (!String.IsNullOrEmpty(text))
                                                {
                                                    item.SubItems.Add(text);
                                                }
                                                else
                                                {
                                                    double doubleValue = jsonItemStaticItem.GetPropertyDouble("value", 0);
                                                    string propUnit = jsonItemStaticItem.GetPropertyString("unit");
                                                    item.SubItems.Add(doubleValue.ToString() + " " + propUnit);
                                                }
                                                listView_DeviceData.Items.Add(item);
                                            }
                                        }
                                    }

                                    JsonItem jsonItemProperty = jsonItemDevice.GetPropertyArray("properties");
                                    if (jsonItemProperty != null)
                                    {
                                        int propCount = jsonItemProperty.Count;

                                        for (int propIndex = 0; propIndex < propCount; propIndex++)
                                        {
                                            // properties is read as an array of plain strings;
                                            // these names later form the property part of the
                                            // history and active URLs.
                                            string text = jsonItemProperty.GetArrayItemAsString(propIndex);
                                            ListViewItem item = new ListViewItem(text);
                                            listView_properties.Items.Add(item);
                                        }
                                    }
                                    // Stops at the first device with a matching guid, so any later
                                    // duplicates are ignored.
                                    break;

                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Lists only the device's direct string, number and bool properties, each shown through
        /// valueString. Arrays, objects and any other item types are skipped, so nested data
        /// appears only through the static-property loop.
        /// </summary>
        private void HelperShowDeviceProperties(JsonItem parJsonItem)
        {
            int itemCount = parJsonItem.Count;

            for (int devIndex = 0; devIndex < itemCount; devIndex++)
            {
                JsonItem jsonItem = parJsonItem.GetItem(devIndex);
                if (jsonItem != null)
                {
                    ListViewItem item = null;
                    if (jsonItem.jsonItemType == JsonItem.JsonItemType.Property)
                    {
                        switch (jsonItem.propertyType)
                        {
                            case JsonItem.PropertyType.String:
                                item = new ListViewItem(jsonItem.name);
                                item.SubItems.Add(jsonItem.valueString);
                                listView_DeviceData.Items.Add(item);
                                break;
                            case JsonItem.PropertyType.Number:
                                item = new ListViewItem(jsonItem.name);
                                item.SubItems.Add(jsonItem.valueString);
                                listView_DeviceData.Items.Add(item);
                                break;
                            case JsonItem.PropertyType.Bool:
                                item = new ListViewItem(jsonItem.name);
                                item.SubItems.Add(jsonItem.valueString);
                                listView_DeviceData.Items.Add(item);
                                break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Loads the history of the clicked property into listView2. Only the first selected index
        /// is used, and the current-value box is cleared even if nothing is selected.
        /// </summary>
        private void listView_properties_Click(object sender, EventArgs e)
        {
            CloudEmma.RestDeviceResult restDeviceResult = null;

            string selection = null;


            textBox_ActualValue.Text = string.Empty;
            if (listView_properties.SelectedIndices.Count != 0)
            {
                var newSelectedIndex = listView_properties.SelectedIndices[0];
                if (newSelectedIndex >= 0)
                {
                    selection = listView_properties.Items[newSelectedIndex].Text;
                }
            }

            if (string.IsNullOrEmpty(selection))
                return;

            // The old history is cleared before the connection check, so a failed check leaves the
            // list empty.
            listView2.Items.Clear();
            progressControl.StartShowDefaultActivity();
            if (!restDeviceAdapter.CheckConnection())
            {
                progressControl.StopShowDefaultActivity();
                MessageBox.Show("Connection to the device not possible or disturbed.");
                return;
            }

            // guid and the selected name are joined into the path as they are; guid abc and
            // property power give /api/bmsapi/dali-devices/abc/property/power/history.
            string URL = "/api/bmsapi/dali-devices/" + guid + "/property/" + selection + "/history";

            // Runs on the UI thread, so an Ok result can update the list directly;
            // DlgGetPropertyResult finds InvokeRequired false and calls the handler at once.
            restDeviceResult = restDeviceAdapter.DoCallRestGet(URL, "gzip", DlgGetPropertyResult);
            if (restDeviceResult != null)
            {
                switch (restDeviceResult.result)
                {
                    case CloudEmma.RestDeviceResult.TypeResult.Wait:
                        {
                        }
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Ok:
                        {
                            DlgGetPropertyResult(restDeviceResult);
                            progressControl.StopShowDefaultActivity();
                        }
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Error:
                        {
                            progressControl.StopShowDefaultActivity();
                            MessageBox.Show("Connection to the device not possible.");
                        }
                        break;
                }
            }
            else
            {
                {
                    progressControl.StopShowDefaultActivity();
                }
            }
        }

        /// <summary>
        /// Same marshaling pattern as DlgGetStateResult: a synchronous Invoke when called from
        /// another thread, with exceptions swallowed.
        /// </summary>
        private void DlgGetPropertyResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            try
            {
                if (InvokeRequired)
                {
                    var d = new TypeDlgStateResult(DlgDlgGetPropertyResult);
                    Invoke(d, new object[] { parRestDeviceResult });
                }
                else
                {
                    DlgDlgGetPropertyResult(parRestDeviceResult);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a history reply into date, time and value rows. The unit is read once from the top
        /// level of the body and added to every row; if it is missing, the value is followed only
        /// by a trailing space.
        /// </summary>
        private void DlgDlgGetPropertyResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            string value;
            string unit = null;

            progressControl.StopShowDefaultActivity();
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                    if (parRestDeviceResult.bodyAsJsonItem != null)
                    {
                        JsonItem jsonItemStaticData = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("propertyData");
                        if (jsonItemStaticData != null)
                        {
                            unit = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("unit");
                            if (unit == null)
                            {
                                unit = string.Empty;
                            }
                            int staticDataCount = jsonItemStaticData.GetArrayCount();

                            for (int staticIndex = 0; staticIndex < staticDataCount; staticIndex++)
                            {
                                // Entries that are not objects come back null and are skipped, so
                                // they add no row.
                                JsonItem jsonItemStaticItem = jsonItemStaticData.GetArrayItemAsCollection(staticIndex);
                                if (jsonItemStaticItem != null)
                                {
                                    value = jsonItemStaticItem.GetPropertyString("date");
                                    ListViewItem item = new ListViewItem(value);

                                    value = jsonItemStaticItem.GetPropertyString("time");
                                    item.SubItems.Add(value);

                                    // A missing value shows as 0, so 0 in the list can mean either
                                    // a real zero or no value.
                                    double doubleValue = jsonItemStaticItem.GetPropertyDouble("value", 0);
                                    value = doubleValue.ToString() + " " + unit;
                                    item.SubItems.Add(value);

                                    listView2.Items.Add(item);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the current value of the selected property. It does nothing when no adapter is
        /// set and returns before the request when no property is selected.
        /// </summary>
        private void btn_GetValue_Click(object sender, EventArgs e)
        {
            if (restDeviceAdapter != null)
            {
                string selection = null;

                if (listView_properties.SelectedIndices.Count != 0)
                {
                    var newSelectedIndex = listView_properties.SelectedIndices[0];
                    if (newSelectedIndex >= 0)
                    {
                        selection = listView_properties.Items[newSelectedIndex].Text;
                    }
                }

                if (string.IsNullOrEmpty(selection))
                    return;

                textBox_ActualValue.Text = string.Empty;
                progressControl.StartShowDefaultActivity();

                // Same path scheme as the history request, but ending in /active.
                string URL = "/api/bmsapi/dali-devices/" + guid + "/property/" + selection + "/active";

                CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(URL, "gzip", DlgGetActualValue);

                switch (restDeviceResult.result)
                {
                    case CloudEmma.RestDeviceResult.TypeResult.Wait:
                        {
                        }
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Ok:
                        {
                            // The progress indicator is not stopped here, because
                            // DlgDlgGetActualValue stops it on every path.
                            DlgGetActualValue(restDeviceResult);
                        }
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Error:
                        {
                            progressControl.StopShowDefaultActivity();
                            MessageBox.Show("Connection to the device not possible");
                        }
                        break;
                }
            }

        }

        private void DlgGetActualValue(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            try
            {
                if (InvokeRequired)
                {
                    var d = new TypeDlgStateResult(DlgDlgGetActualValue);
                    Invoke(d, new object[] { parRestDeviceResult });
                }
                else
                {
                    DlgDlgGetActualValue(parRestDeviceResult);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the current value as number and unit, e.g. 12.5 and W give "12.5 W". A non-200
        /// status shows "Error" and the code, e.g. "Error 404". An Ok result with a null body
        /// leaves the box empty, since the click handler cleared it.
        /// </summary>
        private void DlgDlgGetActualValue(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            string unit;
            progressControl.StopShowDefaultActivity();
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                    if (parRestDeviceResult.bodyAsJsonItem != null)
                    {
                        unit = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("unit");
                        if (unit == null)
                        {
                            unit = string.Empty;
                        }

                        double value = parRestDeviceResult.bodyAsJsonItem.GetPropertyDouble("value", 0);

                        textBox_ActualValue.Text = value.ToString() + " " + unit;
                    }
                }
                else
                {
                    textBox_ActualValue.Text = "Error " + parRestDeviceResult.httpStatusCode.ToString();
                }
            }
        }

        /// <summary>
        /// The designer also sets this button as the form's CancelButton with DialogResult.Cancel,
        /// so Escape closes the form too.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

    }
}
