/*
 * Fetches the unit's DALI device list over REST when the form loads and shows the guid of each
 * device that has test results. The answer may come at once or later through the callback, so both
 * paths end in DlgDeviceListResult. That method fills the list box and the devices list side by
 * side. The Results button or a double-click on an entry opens the results of the selected device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CloudEmma;
using Common;

namespace CytaVik.Professional.Forms
{
    /// <summary>
    /// Lists the emergency lights of an IoT unit: the entries of its DALI device list
    /// ("/api/bmsapi/dali-devices") that carry a "testResultList". Their test results open in
    /// IotEmergencyLightResultsForm.
    /// </summary>
    public partial class IotEmergencyLightForm : Form
    {
        private RestDeviceAdapter restDeviceAdapter;
        /// <summary>
        /// Kept in the same order as the items of listBox_Devices, so a list-box index is also an
        /// index into this list.
        /// </summary>
        private List<JsonItem> devices = new List<JsonItem>();

        public IotEmergencyLightForm()
        {
            InitializeComponent();
        }

        public void SetData(RestDeviceAdapter parRestDeviceAdapter)
        {
            restDeviceAdapter = parRestDeviceAdapter;
        }

        private void IotEmergencyLightForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_EmergencyLight");
            button_Close.Text = Resource.GetString("IDS_B_Close");
            CancelButton = button_Close;
            if (restDeviceAdapter == null)
            {
                MessageBox.Show("Connection to the device not possible");
                return;
            }
            RestDeviceResult result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/dali-devices", "gzip", DlgDeviceListResult);
            // Wait means the callback will come later; any other result is already final and is
            // handled right away.
            if (result.result != RestDeviceResult.TypeResult.Wait) DlgDeviceListResult(result);
        }

        private void DlgDeviceListResult(RestDeviceResult parRestDeviceResult)
        {
            // The callback may run off the UI thread, so it is posted back to the form's thread
            // before any control is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new RestDeviceResultHandler(DlgDeviceListResult), parRestDeviceResult);
                return;
            }
            if (parRestDeviceResult.result != RestDeviceResult.TypeResult.Ok || parRestDeviceResult.bodyAsJsonItem == null)
            {
                MessageBox.Show("Connection to the device not possible");
                return;
            }
            JsonItem deviceList = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("deviceList");
            int count = deviceList != null ? deviceList.GetArrayCount() : 0;
            for (int i = 0; i < count; i++)
            {
                JsonItem device = deviceList.GetArrayItemAsCollection(i);
                // Devices without a testResultList array are skipped in both lists, which keeps
                // their indexes aligned.
                if (device == null || device.GetPropertyArray("testResultList") == null) continue;
                devices.Add(device);
                listBox_Devices.Items.Add(device.GetPropertyString("guid"));
            }
        }

        private void button_Results_Click(object sender, EventArgs e)
        {
            // With no entry selected, the button and the double-click do nothing.
            if (listBox_Devices.SelectedIndex < 0) return;
            IotEmergencyLightResultsForm form = new IotEmergencyLightResultsForm();
            form.SetData(devices[listBox_Devices.SelectedIndex]);
            form.ShowDialog(this);
        }
    }
}
