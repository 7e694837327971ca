/*
 * Diagnostic window that sends single-byte commands to the unit's adapter and prints the replies
 * into a text log. Each button builds a zeroed buffer of the adapter's user package size, sets
 * only the first byte to a command code and passes it to KnxBaosSend together with a matching
 * result handler. The handler checks the reply's first byte against the code it expects, then
 * prints either the decoded fields or a wrong-answer message. SetData has to supply the unit
 * first, because every button does nothing while it is null.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using KNX_BAOS;

namespace KNX_BAOS.Forms
{
    /// <summary>
    /// class KnxDebugForm
    /// </summary>
    public partial class KnxDebugForm : Form
    {
        /// <summary>
        /// Null until SetData is called; all three send buttons check it before they touch the
        /// adapter.
        /// </summary>
        private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        private CloudEmma.RestDeviceAdapter restDeviceAdapter;

        /// <summary>
        /// TypeKnxBaosCommand
        /// </summary>
        private enum TypeKnxBaosCommand: byte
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
        /// Constructor
        /// </summary>
        public KnxDebugForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KnxDebugForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString("IDS_L_KnxBaosActualState");
            btn_Close.Text = Common.Resource.GetString("IDS_B_Close");
        }

        /// <summary>
        /// SetData
        /// </summary>
        /// <param name="parDaliUnit"></param>
        public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            daliUnit = parDaliUnit;
            if (daliUnit != null)
            {
                // The as cast leaves the field null when the element found is not a
                // RestDeviceAdapter.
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
            // Runs DlgCloseForm on the form's own thread. From another thread, Invoke blocks the
            // caller until the close has run there; a call already on that thread closes directly.
            // Any exception from either path is swallowed, so a caller gets no signal when closing
            // fails.
            try
            {
                if (this.InvokeRequired == true)
                {
                    TypeDlgCloseForm callback = new TypeDlgCloseForm(DlgCloseForm);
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
            // parShowNotSupported is not read here; the form simply closes.
            Close();
        }

        private void btn_Knx_StartSearch_Click(object sender, EventArgs e)
        {
            if (daliUnit != null)
            {
                // The buffer length comes from the adapter, so every byte after the command code
                // is sent as zero.
                byte[] SendBuffer = new byte[daliUnit.adapter.UserPackageSize];
                SendBuffer[0] = 0x0A;
                daliUnit.adapter.KnxBaosSend(SendBuffer, KnxBaosSearchStartResult, null);
            }
        }

        /// <summary>
        /// KnxBaosSearchStartResult
        /// </summary>
        /// <param name="package"></param>
        /// <param name="parTag"></param>
        public void KnxBaosSearchStartResult(byte[] package, object parTag)
        {
            // An empty line separates this reply from earlier output in the log.
            textOutControl_Knx.TextOut("");
            // Only a reply that starts with 0x0B counts as the answer to the 0x0A request; byte 1
            // is printed as a plain number.
            if (package[0] == 0x0B)
            {
                textOutControl_Knx.TextOut("KNX Search: " + package[1].ToString());
            }
            else
            {
                textOutControl_Knx.TextOut("Falsche Antwort");
            }
        }

        private void btn_Knx_QueryState_Click(object sender, EventArgs e)
        {
            if (daliUnit != null)
            {
                byte[] SendBuffer = new byte[daliUnit.adapter.UserPackageSize];
                SendBuffer[0] = 0x0C;
                daliUnit.adapter.KnxBaosSend(SendBuffer, KnxBaosStateResult, null);
            }
        }

        /// <summary>
        /// KnxBaosStateResult
        /// </summary>
        /// <param name="package"></param>
        /// <param name="parTag"></param>
        public void KnxBaosStateResult(byte[] package, object parTag)
        {
            UInt16 parameter = 0;
            textOutControl_Knx.TextOut("");
            // The reply to 0x0C must start with 0x0D. Byte 1 is the state and byte 2 the interface
            // count, followed by three 16-bit values in bytes 3-4, 5-6 and 7-8.
            if (package[0] == 0x0D)
            {
                textOutControl_Knx.TextOut("KNX State: " + package[1].ToString());
                textOutControl_Knx.TextOut("KNX Interface Count: " + package[2].ToString());
                // Low byte first: bytes 0x34 and 0x12 give 0x1234, printed as 4660. The shift
                // binds tighter than OR, so this reads as package[3] | (package[4] << 8).
                parameter = (UInt16) (package[3] | package[4] << 8);
                textOutControl_Knx.TextOut("KNX Interface CItems: " + parameter.ToString());
                parameter = (UInt16)(package[5] | package[6] << 8);
                textOutControl_Knx.TextOut("Time out: " + parameter.ToString());
                parameter = (UInt16)(package[7] | package[8] << 8);
                textOutControl_Knx.TextOut("Time counter: " + parameter.ToString());
            }
            else
            {
                textOutControl_Knx.TextOut("Falsche Antwort");
            }
        }

        private void btn_Knx_StopSearch_Click(object sender, EventArgs e)
        {
            if (daliUnit != null)
            {
                byte[] SendBuffer = new byte[daliUnit.adapter.UserPackageSize];
                SendBuffer[0] = 0x10;
                daliUnit.adapter.KnxBaosSend(SendBuffer, KnxBaosSearchStopResult, null);
            }
        }

        /// <summary>
        /// KnxBaosSearchStopResult
        /// </summary>
        /// <param name="package"></param>
        /// <param name="parTag"></param>
        public void KnxBaosSearchStopResult(byte[] package, object parTag)
        {
            textOutControl_Knx.TextOut("");
            // The 0x10 request is answered by a reply whose first byte is 0x11.
            if (package[0] == 0x11)
            {
                textOutControl_Knx.TextOut("KNX Search Stop: " + package[1].ToString());
            }
            else
            {
                textOutControl_Knx.TextOut("Falsche Antwort");
            }
        }
    }
}
