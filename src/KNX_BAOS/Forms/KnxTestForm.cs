/*
 * Read-only status window that shows whether the unit's interface is enabled, whether it is
 * connected, and its IP address. On load it queries the unit in one of two ways: through the REST
 * adapter when SetData found one and its connection check succeeds, otherwise by sending a
 * one-byte query command through the unit's adapter and arming a 300 ms one-shot timer. Whichever
 * reply arrives fills the two check boxes and the address label. If the timer fires first, the
 * form closes and reports that the firmware lacks the feature. SetData must run before the form is
 * shown, because Load starts the query.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using KNX_BAOS;
using DaliCommunication;
using System.Threading;
using CloudEmma;

namespace KNX_BAOS.Forms
{
    /// <summary>
    /// class KnxTestForm
    /// </summary>
    public partial class KnxTestForm : Form
    {
        private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        private CloudEmma.RestDeviceAdapter restDeviceAdapter;

        /// <summary>
        /// TypeKnxBaosCommand
        /// </summary>
        private enum TypeKnxBaosCommand : byte
        {
            /// <summary>
            /// State
            /// </summary>
            State = 0,
            /// <summary>
            /// Query State
            /// </summary>
            QueryState = 1
        }


        /// <summary>
        /// One-shot guard for the byte query. The reply handler disposes it, which cancels a
        /// timeout that has not fired yet, and both places clear the field after disposing it.
        /// </summary>
        private System.Threading.Timer searchTimeOut = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public KnxTestForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationOptionForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString("IDS_L_KnxBaosActualState");
            btn_Close.Text = Common.Resource.GetString("IDS_B_Close");
            label_BaosEnabled.Text = Common.Resource.GetString("IDS_V_Enabled");
            label_BaosConnected.Text = Common.Resource.GetString("IDS_Online");
            label_BaosIpAddress.Text = Common.Resource.GetString("IDS_P_Address");
            ReadOutState();
        }

        private void ReadOutState()
        {
            if (daliUnit != null)
            {
                // REST is chosen only when SetData found the adapter (which happens only if the
                // unit supports the cloud feature) and CheckConnection succeeds; otherwise the
                // byte path below is used.
                if (restDeviceAdapter != null && restDeviceAdapter.CheckConnection() == true)
                {
                    CloudEmma.RestDeviceResult result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/service/knx", "27020", "gzip", DlgKnxBaosStateResult);
                    // Wait means the reply comes later through the callback given to
                    // DoCallRestGet. Ok already carries the reply, so it is handled at once. Error
                    // shows a message and leaves the fields empty. No timer is armed on this path.
                    switch (result.result)
                    {
                        case RestDeviceResult.TypeResult.Wait:
                            {
                                break;
                            }
                        case RestDeviceResult.TypeResult.Ok:
                            {
                                DlgKnxBaosStateResult(result);
                                break;
                            }
                        case RestDeviceResult.TypeResult.Error:
                            {
                                MessageBox.Show("Connection to the device not possible");
                                break;
                            }
                    }
                }
                else
                {
                    byte[] SendBuffer = new byte[daliUnit.adapter.UserPackageSize];
                    // QueryState is 1; the rest of the buffer stays zero.
                    SendBuffer[0] = (byte)TypeKnxBaosCommand.QueryState;
                    daliUnit.adapter.KnxBaosSend(SendBuffer, DlgKnxBaosStateResult, null);

                    // The due time is 300 ms and the period is -1, so the callback fires at most
                    // once. It runs on a thread-pool thread, which is why it closes the form
                    // through CloseForm.
                    searchTimeOut = new System.Threading.Timer(DlgSearchTimeOut, null, 300, -1);
                }
            }
        }

        /// <summary>
        /// DlgKnxBaosStateResult
        /// </summary>
        /// <param name="package"></param>
        /// <param name="parTag"></param>
        public void DlgKnxBaosStateResult(byte[] package, object parTag)
        {
            if(searchTimeOut != null)
            { 
                searchTimeOut.Dispose();
                searchTimeOut = null;
            }

            // Reply layout: byte 0 must be State (0), a nonzero byte 1 means enabled, a nonzero
            // byte 2 means connected, and bytes 3 to 6 are the address octets in order. This code
            // only sets the boxes to true; it never clears them.
            if (package[0] == (byte)TypeKnxBaosCommand.State)
            {
                if (package[1] != 0) checkBoxField_BaosEnabled.CheckedSave = true;
                if (package[2] != 0) checkBoxField_BaosConnected.CheckedSave = true;

                // An all-zero address is shown as a dash instead of the dotted form.
                if (package[3] == 0 && package[4] == 0 && package[5] == 0 && package[6] == 0)
                {
                    this.labelControl_BaosIpAddress.Text = "-";
                }
                else
                {
                    string ipAddress = package[3].ToString() + "." + package[4].ToString() + "." + package[5].ToString() + "." + package[6].ToString();
                    this.labelControl_BaosIpAddress.Text = ipAddress;
                }
            }
        }

        private void DlgKnxBaosStateResult(RestDeviceResult parRestDeviceResult)
        {
            // Only an HTTP 200 reply with a parsed JSON body updates the controls; anything else
            // leaves them unchanged. Missing doConnection or connect properties read as false.
            if (parRestDeviceResult != null && parRestDeviceResult.httpStatusCode == 200 && parRestDeviceResult.bodyAsJsonItem != null)
            {
                bool baosEnabled = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("doConnection", false);
                bool baosConnected  = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("connect", false);
                string baosIpAddress = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("ipAddress");

                checkBoxField_BaosEnabled.CheckedSave = baosEnabled;
                checkBoxField_BaosConnected.CheckedSave = baosConnected;
                this.labelControl_BaosIpAddress.Text = baosIpAddress;
            }
        }

        private void DlgSearchTimeOut(object state)
        {
            // Clearing the field means a reply arriving after the timeout finds it null and does
            // not dispose it again.
            if (searchTimeOut != null)
            {
                searchTimeOut.Dispose();
                searchTimeOut = null;
            }

            CloseForm(true);
        }

        /// <summary>
        /// SetData
        /// </summary>
        /// <param name="parDaliUnit"></param>
        public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            daliUnit = parDaliUnit;
            // Without the KnxCloud feature the REST adapter stays null, which sends ReadOutState
            // down the byte command path.
            if (daliUnit != null && daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.KnxCloud) == true)
            {
                restDeviceAdapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CloseForm
        /// </summary>
        /// <param name="parShowNotSupported"></param>
        public void CloseForm(bool parShowNotSupported)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    TypeDlgCloseForm callback = new TypeDlgCloseForm(DlgCloseForm);
                    // Invoke marshals the close onto the UI thread and waits for it to finish;
                    // exceptions from either path are swallowed.
                    this.Invoke(callback, new object[] { parShowNotSupported });
                }
                else
                {
                    DlgCloseForm(parShowNotSupported);
                }
            }
            catch { }
        }
        delegate void TypeDlgCloseForm(bool parShowNotSupported);
        private void DlgCloseForm(bool parShowNotSupported)
        {
            // Within this form only the timeout passes true, so the message appears only when the
            // byte query got no reply in time.
            if (parShowNotSupported == true)
            {
                MessageBox.Show("KNX-BAOS feature from the firmware not supported");
            }

            Close();
        }
    }
}
