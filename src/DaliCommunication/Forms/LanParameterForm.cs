/*
 * Shows a dialog that collects the IP address of a LAN device and, where the caller allows it, a
 * device type, and can test that address with UDP pings. SetData has to be called before the form
 * is shown, because the Load handler reads its filter and IoT-only flag to hide or enable the type
 * radio buttons and to resize the form. Load also fills the address box from the global
 * recent-address list. OK parses the address and records it. The check buttons share one lazily
 * created UDP channel, a 2000 ms timeout timer and DlgUdpReceive, and each outcome is reported
 * through UpdateText, which re-enables the buttons.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Common;

namespace DaliCommunication.Forms
{
    public partial class LanParameterForm : Form
    {
        /// <summary>
        /// Broadcast target built by the broadcast check; the timeout and reply messages reuse it.
        /// </summary>
        private string tempIpBroadcast = string.Empty;
        /// <summary>
        /// Taken from DaliUnitCenter.GetUdp on the first check click and registered with
        /// DlgUdpReceive; FormClosed unregisters the receiver only if this was set.
        /// </summary>
        private DaliUnitCenterUdp udp;
        /// <summary>
        /// Chooses which text the timeout and reply messages show: directed ping or subnet
        /// broadcast.
        /// </summary>
        private bool flagCheckBroadcast;
        /// <summary>
        /// Makes only the first reply to a broadcast produce a message box, since several devices
        /// may answer.
        /// </summary>
        private bool flagReceivedBroadcastAnswer;
        /// <summary>
        /// Both set by SetData and read only in the Load handler.
        /// </summary>
        private bool flagOnlyIot;
        private TypeFilterDaliPro filterDaliPro = TypeFilterDaliPro.All;
        private LastRecentIpAddresses lastRecentIpAddresses;

        private System.Net.IPAddress ipAdr = new IPAddress(0);
        public System.Net.IPAddress IpAdr
        {
            set
            {
                this.ipAdr = value;
            }
            get
            {
                return this.ipAdr;
            }
        }

        /// <summary>
        /// Stays at its previous value unless the port box holds a number from 1 to 65534; the port
        /// box and its label start hidden.
        /// </summary>
        private int ipPort;
        public int IpPort
        {
            set
            {
                this.ipPort = value;
            }
            get
            {
                return this.ipPort;
            }
        }

        /// <summary>
        /// Read from the radio buttons at the moment of the call: Con4 when the RTC button is
        /// checked, otherwise Iot2, even when the group box is hidden.
        /// </summary>
        public TypeFilterDaliPro SelectDaliProType
        {
            get
            {
                if (this.radioButton_DaliProRtc.Checked)
                {
                    return TypeFilterDaliPro.Con4;
                }
                else
                {
                    return TypeFilterDaliPro.Iot2;
                }
            }
        }

        public bool ShowNoEncryptCheckBox
        {
            set
            {
                this.checkBox_NoEncrypt.Visible = value;
            }
            get
            {
                return this.checkBox_NoEncrypt.Visible;
            }
        }

        public bool FlagNoEncrypt
        {
            set
            {
                this.checkBox_NoEncrypt.Checked = value;
            }
            get
            {
                return this.checkBox_NoEncrypt.Checked;
            }
        }

        public LanParameterForm() : base()
        {
            InitializeComponent();

            // Style bits to double buffering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Load the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmProgress_Load(object sender, EventArgs e)
        {
            // Center the form in the main window.
            CenterToParent();

            // Set language resources.
            this.Text = Common.Resource.GetString("IDS_ConnectToLanDevice");
            this.button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            this.button_OK.Text = Common.Resource.GetString("IDS_OK");
            this.label_IpAddress.Text = Common.Resource.GetString("IDS_P_IpAddress");

            // IoT-only mode hides the type group and moves the address and port rows up by the
            // group's bottom edge; with the designer layout that is 12 + 86 = 98, so the address
            // label goes from Y 115 to 17 and the form shrinks by 98.
            if (this.flagOnlyIot == true)
            {
                // Correct locations of some fields
                int diffY = this.groupBox1.Location.Y + this.groupBox1.Size.Height;
                this.groupBox1.Visible = false;
                this.label_IpAddress.Location = new System.Drawing.Point(this.label_IpAddress.Location.X, this.label_IpAddress.Location.Y - diffY);
                this.comboBox_IpAddress.Location = new System.Drawing.Point(this.comboBox_IpAddress.Location.X, this.comboBox_IpAddress.Location.Y - diffY);
                this.label_Port.Location = new System.Drawing.Point(this.label_Port.Location.X, this.label_Port.Location.Y - diffY);
                this.textBox_Port.Location = new System.Drawing.Point(this.textBox_Port.Location.X, this.textBox_Port.Location.Y - diffY);
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - diffY);
            }
            else
            {
                // IoT is the default; if the filter lacks the Iot2 bits, that button is disabled
                // and RTC is checked instead.
                this.radioButton_DaliProIoT.Checked = true;
                if ((this.filterDaliPro & TypeFilterDaliPro.Iot2) != TypeFilterDaliPro.Iot2)
                {
                    this.radioButton_DaliProIoT.Enabled = false;
                    this.radioButton_DaliProRtc.Checked = true;
                }
                else
                {
                    this.radioButton_DaliProIoT.Enabled = true;
                }

                // Without the Con4 bits the RTC button is disabled and the form is made shorter
                // (270 instead of 337), which leaves less room at the bottom of the form.
                if ((this.filterDaliPro & TypeFilterDaliPro.Con4) != TypeFilterDaliPro.Con4)
                {
                    this.radioButton_DaliProRtc.Enabled = false;
                    this.Size = new System.Drawing.Size(550, 270);
                }
                else
                {
                    this.radioButton_DaliProRtc.Enabled = true;
                    this.Size = new System.Drawing.Size(550, 337);
                }
            }
            // Runs after the radio states are final, so the three check buttons show only for RTC.
            this.UpdateCheckUdpVisibility();

            this.lastRecentIpAddresses = LastRecentIpAddressesCenter.GlobalLastRecentIpAddresses;
            // Items are added from the highest index down, so the box lists them in the reverse of
            // the list's order; null entries are skipped, and the first box item becomes the
            // initial text.
            for (int i = lastRecentIpAddresses.Count - 1; i >= 0; i--)
            {
                string s = lastRecentIpAddresses.GetItems(i);
                if (s != null)
                {
                    comboBox_IpAddress.Items.Add(s);
                }
            }
            if (comboBox_IpAddress.Items.Count > 0)
            {
                comboBox_IpAddress.Text = comboBox_IpAddress.Items[0] as string;
            }
        }

        private void LanParameterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.udp != null)
            {
                this.udp.RemoveReceiver(this.DlgUdpReceive);
            }
            this.timer_TimeOut.Enabled = false;
        }

        /// <summary>
        /// Must be called before the form loads; IoT-only mode overrides the given filter with Iot2
        /// alone.
        /// </summary>
        public void SetData(TypeFilterDaliPro parFilterDaliPro, bool parFlagOnlyIot)
        {
            this.filterDaliPro = parFilterDaliPro;
            this.flagOnlyIot = parFlagOnlyIot;
            if (this.flagOnlyIot)
            {
                this.filterDaliPro = TypeFilterDaliPro.Iot2;
            }
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            this.UpdateCheckUdpVisibility();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // An address that cannot be parsed leaves IpAdr unchanged and the dialog open.
                ipAdr = IPAddress.Parse(this.comboBox_IpAddress.Text);
                string s = this.ipAdr.ToString();
                // Only when AddItem reports true is the address also inserted at the top of the
                // box.
                if (lastRecentIpAddresses.AddItem(s))
                {
                    this.comboBox_IpAddress.Items.Insert(0, s);
                }
            }
            catch
            {
                // Resetting DialogResult to None stops the close that the OK button's
                // DialogResult.OK would cause.
                this.DialogResult = DialogResult.None;
                return;
            }

            try
            {
                // An empty, non-numeric or out-of-range port is ignored without a message, and the
                // dialog still closes with OK.
                if (string.IsNullOrEmpty(this.textBox_Port.Text) == false)
                {
                    int p = int.Parse(this.textBox_Port.Text);
                    if ((p > 0) && (p < 65535))
                    {
                        ipPort = p;
                    }
                }
            }
            catch
            {
            }
        }

        private void UpdateCheckUdpVisibility()
        {
            if (this.radioButton_DaliProRtc.Checked == true)
            {
                this.btn_CheckUdp.Visible = true;
                this.btn_CheckUdpBroadcast.Visible = true;
                this.btn_CheckStability.Visible = true;
            }
            else
            {
                this.btn_CheckUdp.Visible = false;
                this.btn_CheckUdpBroadcast.Visible = false;
                this.btn_CheckStability.Visible = false;
            }
        }

        /// <summary>
        /// Pings the typed address directly on the channel's own port; both ping buttons stay
        /// disabled until DlgUpdate shows a result.
        /// </summary>
        private void btn_CheckUdp_Click(object sender, EventArgs e)
        {
            if (this.udp == null)
            {
                this.udp = DaliUnitCenter.GetUdp();
                this.udp.AddReceiver(this.DlgUdpReceive);
            }
            this.flagCheckBroadcast = false;
            this.udp.SendText("ping", this.comboBox_IpAddress.Text, this.udp.UdpPort);
            this.timer_TimeOut.Enabled = true;
            this.btn_CheckUdp.Enabled = false;
            this.btn_CheckUdpBroadcast.Enabled = false;
        }

        private void btn_CheckUdpBroadcast_Click(object sender, EventArgs e)
        {
            if (this.udp == null)
            {
                this.udp = DaliUnitCenter.GetUdp();
                this.udp.AddReceiver(this.DlgUdpReceive);
            }
            try
            {
                byte[] adr = (System.Net.IPAddress.Parse(this.comboBox_IpAddress.Text)).GetAddressBytes();
                tempIpBroadcast = adr[0].ToString() + "." + adr[1].ToString() + "." + adr[2].ToString() + ".255";
                this.flagCheckBroadcast = true;
                this.flagReceivedBroadcastAnswer = false;
                this.udp.SendText("ping", tempIpBroadcast, this.udp.UdpPort);
                this.timer_TimeOut.Enabled = true;
                this.btn_CheckUdp.Enabled = false;
                this.btn_CheckUdpBroadcast.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// One-shot: it disables itself so a 2000 ms silence produces one message, naming the
        /// broadcast target in broadcast mode.
        /// </summary>
        private void timer_TimeOut_Tick(object sender, EventArgs e)
        {
            this.timer_TimeOut.Enabled = false;
            if (this.flagCheckBroadcast == false)
            {
                UpdateText("Time out - no answer");
            }
            else
            {
                UpdateText("Time out - no answer for " + this.tempIpBroadcast);
            }
        }

        /// <summary>
        /// Reply text is split on spaces: first token is the sender's address, second the command,
        /// the next two are skipped, the fifth is a hexadecimal address; only replies whose command
        /// is "ping", compared without case, count.
        /// </summary>
        private void DlgUdpReceive(UdpChannel parSourceUdpChannel, string parSourceIpAddress, ushort parSourcePort, byte[] parData)
        {
            string s = Common.Binary.BinaryToString(parData, 0);
            string ip = StringUtil.StringSpaceCut(ref s);
            string cmd = StringUtil.StringSpaceCut(ref s);
            StringUtil.StringSpaceCut(ref s);
            StringUtil.StringSpaceCut(ref s);
            string hexIp = StringUtil.StringSpaceCut(ref s);
            if (string.Compare(cmd, "ping", true) == 0)
            {
                // Stops the timeout first so no timeout message follows a reply.
                this.timer_TimeOut.Enabled = false;
                if (this.flagCheckBroadcast == false)
                {
                    UpdateText("Answer from device >" + ip + "<");
                }
                else
                {
                    string s1 = "?";
                    if (string.IsNullOrEmpty(hexIp) == false)
                    {
                        uint v = StringUtil.HexStringToUInt32(hexIp);
                        byte[] b = new byte[4];
                        b[0] = (Byte)((v & 0xFF000000) >> 24);
                        b[1] = (byte)((v & 0x00FF0000) >> 16);
                        b[2] = (byte)((v & 0x0000FF00) >> 8);
                        b[3] = (byte)(v & 0x000000FF);
                        s1 = b[0].ToString() + "." + b[1].ToString() + "." + b[2].ToString() + "." + b[3].ToString();
                    }
                    if (this.flagReceivedBroadcastAnswer == false)
                    {
                        UpdateText("Answer from device >" + ip + "< (" + s1 + ") for local broadcast " + tempIpBroadcast);
                        this.flagReceivedBroadcastAnswer = true;
                    }
                }
            }
        }

        private void btn_CheckStability_Click(object sender, EventArgs e)
        {
            // Opens the stability test modally for the typed address text, unparsed.
            LanCheckUdpStabilityForm form = new LanCheckUdpStabilityForm();
            form.SetData(this.comboBox_IpAddress.Text);
            form.ShowDialog();
        }

        #region == multithreading ==

        delegate void TypeDlgUpdate(string s);
        /// <summary>
        /// The receive callback may run off the UI thread, so the message is marshalled with a
        /// blocking Invoke when the address box's handle belongs to another thread.
        /// </summary>
        private void UpdateText(string s)
        {
            // InvokeRequired is thread save and monitor the Handle
            if (this.comboBox_IpAddress.InvokeRequired == true)
            {
                TypeDlgUpdate dlg = new TypeDlgUpdate(DlgUpdate);
                System.Object[] parametersArray = new System.Object[1];
                parametersArray[0] = s;
                this.Invoke(dlg, parametersArray);
            }
            else
            {
                DlgUpdate(s);
            }
        }

        /// <summary>
        /// Shows the result modally and then re-enables both ping buttons, ending the disabled
        /// state set when the ping was sent.
        /// </summary>
        private void DlgUpdate(string s)
        {
            MessageBox.Show(s);
            this.btn_CheckUdp.Enabled = true;
            this.btn_CheckUdpBroadcast.Enabled = true;
        }

        #endregion
    }
}
