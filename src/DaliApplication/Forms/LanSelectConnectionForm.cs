/*
 * Runs a LAN search and, on OK, acts on the result in one of three modes, which must be set
 * through SetDataNet, SetDataApp or SetData before the form is shown. Load starts the shared UDP
 * server if needed, then wraps it and this form's device container in a ControlDeviceUdp and
 * starts a search. Each reply raises a content-changed event on the UDP thread, which is passed to
 * the UI thread to rebuild the list from the container. The search button empties the container
 * and searches again. FormClosed unhooks the event and destroys the search object.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;
using DaliCommunication.Forms;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Searches the other controllers on the LAN (UDP search of the remote library) and lists
    /// them. Net mode checks multicast between all found units (LanCheckMulticastForm), app mode
    /// the UDP link to the chosen unit (LanCheckUdpStabilityForm). Import mode takes the found
    /// units, without the project's own unit, into the project's LAN devices.
    /// </summary>
    public partial class LanSelectConnectionForm : Form
    {
        private enum TypeMode { Net, App, Import }

        /// <summary>
        /// Net is the default, so a form shown without any SetData call behaves as the multicast
        /// check.
        /// </summary>
        private TypeMode mode = TypeMode.Net;
        private AppApplication application;
        /// <summary>
        /// The one store of search results: ControlDeviceUdp fills it, UpdateList reads it, and OK
        /// hands it on. It lives as long as the form and is emptied only by the search button.
        /// </summary>
        private ControlDeviceDataContainer controlDeviceDataContainer = new ControlDeviceDataContainer();
        private ControlDeviceUdp controlDeviceUdp;

        public LanSelectConnectionForm()
        {
            InitializeComponent();
        }

        public void SetDataNet()
        {
            mode = TypeMode.Net;
        }

        public void SetDataApp()
        {
            mode = TypeMode.App;
        }

        /// <summary>
        /// application may be null; Import then closes with OK without importing anything.
        /// </summary>
        public void SetData(AppApplication parApplication)
        {
            mode = TypeMode.Import;
            application = parApplication;
        }

        private void LanSelectConnectionForm_Load(object sender, EventArgs e)
        {
            // The title is picked from the mode here, so the mode must be set before Load runs.
            Text = Resource.GetString(mode == TypeMode.Import ? "IDS_M_ImportFromLan" : "IDS_M_CheckLanFunction");
            button_Search.Text = Resource.GetString("IDS_M_SearchDevices");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            CancelButton = button_Cancel;
            listView_Devices.Columns.Add(Resource.GetString("IDS_Title"), 240);
            listView_Devices.Columns.Add("IP", 170);

            UdpServer udpServer = DaliUnitCenter.GetUdp().GetUdpServer();
            // The server comes from DaliUnitCenter and is started only if not already open;
            // closing this form does not stop it.
            if (!udpServer.IsOpen) udpServer.Start();
            controlDeviceUdp = new ControlDeviceUdp(controlDeviceDataContainer, udpServer, false, false);
            controlDeviceUdp.OnContentChangedEventHandler += DlgContentChanged;
            controlDeviceUdp.StartSearch(2000);
        }

        private void LanSelectConnectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check covers a close before Load created the search object, and a second
            // close.
            if (controlDeviceUdp != null)
            {
                // Unhooking first means no later event can reach DlgContentChanged once this form
                // is gone.
                controlDeviceUdp.OnContentChangedEventHandler -= DlgContentChanged;
                controlDeviceUdp.Destructor();
                controlDeviceUdp = null;
            }
        }

        /// <summary>Comes from the UDP thread.</summary>
        private void DlgContentChanged()
        {
            // UpdateList touches controls, so it must run on the UI thread; BeginInvoke queues it
            // without holding up the UDP thread.
            if (InvokeRequired) BeginInvoke(new Action(UpdateList));
            else UpdateList();
        }

        private void UpdateList()
        {
            // The whole list is rebuilt on every change, so any selection is lost each time a
            // reply arrives.
            listView_Devices.Items.Clear();
            for (int i = 0; i < controlDeviceDataContainer.Count; i++)
            {
                ControlDeviceData cdd = controlDeviceDataContainer.GetControlDeviceData(i);
                if (cdd == null) continue;
                ListViewItem item = new ListViewItem(cdd.Name);
                item.SubItems.Add(cdd.IpAddress);
                // The App case reads the IP address back from this Tag.
                item.Tag = cdd;
                listView_Devices.Items.Add(item);
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            // Clearing first leaves the list empty until the new search gets replies.
            controlDeviceDataContainer.Clear();
            UpdateList();
            controlDeviceUdp.StartSearch(2000);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            switch (mode)
            {
                // Net uses every found unit and needs no selection; this form stays open after the
                // check dialog closes.
                case TypeMode.Net:
                    LanCheckMulticastForm multicastForm = new LanCheckMulticastForm();
                    multicastForm.SetData(controlDeviceDataContainer);
                    multicastForm.ShowDialog(this);
                    return;
                case TypeMode.App:
                    // MultiSelect is off, so when an item is selected it is at index 0.
                    if (listView_Devices.SelectedItems.Count == 0)
                    {
                        MessageBox.Show(Resource.GetString("IDS_E_NoDeviceSelected"));
                        return;
                    }
                    LanCheckUdpStabilityForm udpForm = new LanCheckUdpStabilityForm();
                    udpForm.SetData(((ControlDeviceData)listView_Devices.SelectedItems[0].Tag).IpAddress);
                    udpForm.ShowDialog(this);
                    return;
                case TypeMode.Import:
                    if (application != null)
                    {
                        // Both stay empty when the project has no unit of its own.
                        string gtin = string.Empty, serial = string.Empty;
                        if (application.daliUnit != null)
                        {
                            gtin = application.daliUnit.daliUnitProperties.gtin.Text;
                            serial = application.daliUnit.daliUnitProperties.serialNumber.Text;
                        }
                        application.lanDeviceContainer.UpdateToControlDeviceContainer(controlDeviceDataContainer, gtin, serial);
                    }
                    // Import always ends with OK, whether or not anything was imported.
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
            }
        }
    }
}
