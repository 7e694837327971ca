/*
 * Reads a LAN adapter's network settings over the adapter's option channel, shows them in a
 * dialog, and writes back only the values the user changed. On load, the DHCP flag is queried
 * first. Its reply handler then chains queries for the active address (only when DHCP is on), IP
 * address, subnet mask, gateway, TCP port, UDP port, multicast address and password. Each reply
 * has its own callback, which stores the value in a read* field, copies it into the optional
 * LanParameter and fills a control. On OK, the controls are compared with those read* fields, each
 * difference is validated and sent as a set message, and a final command follows when DHCP,
 * address or port values were written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using SetParameterOption = DaliCommunication.Adapter.LanParameterOption;

namespace DaliCommunication.Adapter.Lan.Forms
{
  public partial class LanConfigurationForm : Form
  {

    #region Private member

    /// <summary>
    /// Channel for every query and write. btn_Ok_Click uses it without a null check, so the dialog
    /// relies on it being set by one of the parameterised constructors.
    /// </summary>
    private Adapter_Base adapter;
    /// <summary>
    /// Optional model kept in step with the device. Each reply callback and each successful write
    /// assigns its Valid value, and OK ends with SendChangeMessage on it.
    /// </summary>
    private LanParameter lanParameter;
    /// <summary>
    /// The read* fields hold the device values last received. btn_Ok_Click compares the edited
    /// controls against them, so a setting is sent only when it differs from these values.
    /// </summary>
    private bool readDhcp;
    /// <summary>
    /// Filled both by DlgActualIpAddressResult and by DlgIpAddressResult, so OK compares against
    /// whichever of the two replies stored its value last.
    /// </summary>
    private string readIpAddress = "";
    private string readSubNetMask = "";
    private string readGateway = "";
    private UInt16 readPortTcp;
    private UInt16 readPortUdp;
    private string readIpAddressMulticast = "";
    private bool readIpPasswordEnabled;
    private string readIpPassword = "";

    #endregion

    #region Construction and Destructor

    public LanConfigurationForm()
    {
    }

    public LanConfigurationForm(Adapter_Base parAdapter)
    {
      this.InitializeComponent();
      this.adapter = parAdapter;
    }

    public LanConfigurationForm(LanParameter parLanParameter, Adapter_Base parAdapter)
    {
      this.InitializeComponent();
      this.lanParameter = parLanParameter;
      this.adapter = parAdapter;
    }

    #endregion

    #region Event-Log

    private void LanConfigurationForm_Load(object sender, EventArgs e)
    {

      // The UDP port, multicast address and password controls are hidden on every load. The form
      // has no path that shows them again.
      label_UdpPort.Visible = false;
      uShortControl_PortUdp.Visible = false;
      btn_DefaultUdpPort.Visible = false;

      label_MulticastAddress.Visible = false;
      textBoxControl_IpAddresssMulticast.Visible = false;
      btn_DefaultIpMutlicastAddress.Visible = false;

      groupBox_IpPasswort.Visible = false;

      // Users with Service rights get the taller form with the port group visible. Everyone else
      // gets the short form, and the port group is hidden with it.
      if (GlobalAccessValue.CheckAccess(AccessRight.Service))
      {
        SeVisibilityTcpPort(true);

        this.Size = new Size(338, 482);
      }
      else
      {
        SeVisibilityTcpPort(false);

        this.Size = new Size(338, 294);
      }

      // Replaces the placeholder texts set in InitializeComponent with localized resource strings.
      this.Text = Resource.GetString("IDS_L_LanProperies");
      this.label_DeviceName.Text = Resource.GetString("IDS_L_DeviceName");
      this.radioButton_DhcpOn.Text = Resource.GetString("IDS_L_DhcpEnable");
      this.radioButton_DhcpOff.Text = Resource.GetString("IDS_L_DhcpDisable");
      this.label_IpAddress.Text = Resource.GetString("IDS_P_IpAddress");
      this.label_SubnetMask.Text = Resource.GetString("IDS_P_SubnetMask");
      this.label_Gateway.Text = Resource.GetString("IDS_P_GatewayIpAddress");
      this.label_TcpIpPort.Text = Resource.GetString("IDS_P_PortTcp");
      this.groupBox_IpPasswort.Text = Resource.GetString("IDS_P_LanPassword");
      this.label_PasswordEnable.Text = Resource.GetString("IDS_P_LanPasswordExist");
      this.label_Password.Text = Resource.GetString("IDS_P_LanPassword");

      this.btn_Ok.Text = Resource.GetString("IDS_B_Ok");
      this.btn_Cancel.Text = Resource.GetString("IDS_B_Cancel");

      if (adapter != null)
      {
        // Marks the model invalid before querying. The reply callbacks then restore each value as
        // it arrives.
        if (lanParameter != null) lanParameter.SetInvalid();

        // Only the DHCP query is sent here. DlgDhcpResult sends all the other queries, so nothing
        // more is read if that first reply carries no DHCP option.
        Byte[] Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanDhcp);
        adapter.OptionSendBuffered(Data, DlgDhcpResult);

        if (adapter.daliUnit != null) this.textBoxControl_Titel.Text = adapter.daliUnit.Titel.Text;

        // For an adapter whose XmlName is exactly "Adapter_LAN", the settings are shown but OK
        // stays disabled, so nothing can be written from this dialog.
        if(adapter.XmlName == "Adapter_LAN") btn_Ok.Enabled = false;
      }
    }

    #endregion

    #region Dialog result

    private void DlgDhcpResult(byte[] data, Object tag, bool timeOut)
    {
      // When the helper returns null, the handler does nothing at all, including sending no
      // follow-up queries.
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanDhcp, data);

      if (LanData != null)
      {
        // Any nonzero first byte counts as DHCP enabled.
        if (LanData[0] != 0) readDhcp = true;

        if (lanParameter != null) lanParameter.dhcpEnable.ValidWert = readDhcp;

        Byte[] Data;
        if (readDhcp)
        {
          radioButton_DhcpOn.CheckedSave = true;

          // Raw three-byte command whose first byte is 5, sent without the parameter helper.
          // DlgActualIpAddressResult accepts only a reply whose first byte is 6.
          Data = new Byte[3];
          Data[0] = 5;
          adapter.OptionSendBuffered(Data, DlgActualIpAddressResult);
        }
        else
        {
          radioButton_DhcpOff.CheckedSave = true;
        }

        // Runs after the radio button is set, so the address fields are enabled or disabled to
        // match the device state.
        this.UpdateVisible();

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanIpAddress);
        adapter.OptionSendBuffered(Data, DlgIpAddressResult);

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanSubnetMask);
        adapter.OptionSendBuffered(Data, DlgSubNetMaskResult);

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanGateway);
        adapter.OptionSendBuffered(Data, DlgGatewayResult);

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanPortTcp);
        adapter.OptionSendBuffered(Data, DlgPortTcpResult);

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanPortUdp);
        adapter.OptionSendBuffered(Data, DlgPortUdpResult);

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanIpAddressMulticast);
        adapter.OptionSendBuffered(Data, DlgIpAddressMulticastResult);

        Data = Adapter_Base.HelperQueryParameterOption((byte)LanParameterOption.LanPassword);
        adapter.OptionSendBuffered(Data, DlgIpPasswordResult);
      }
    }

    private void DlgActualIpAddressResult(byte[] data, Object tag, bool timeOut)
    {
      // Needs the marker byte plus four address bytes. A shorter or missing reply is ignored.
      if (data == null || data.Length < 5) return;

      if (data[0] != 6) return;

      Byte[] LanData = new Byte[4];
      for (int i = 0; i < LanData.Length; i++)
        LanData[i] = data[i + 1];

      readIpAddress = LanData[0].ToString() + "." + LanData[1].ToString() + "." + LanData[2].ToString() + "." + LanData[3].ToString();

      this.textBoxControl_ActualIpAddresss.Text = "(" + readIpAddress + ")";

      if (lanParameter != null) lanParameter.ipAddressActual.ValidText = readIpAddress;

    }

    private void DlgIpAddressResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanIpAddress, data);

      if (LanData != null)
      {
        readIpAddress = LanData[0].ToString() + "." + LanData[1].ToString() + "." + LanData[2].ToString() + "." + LanData[3].ToString();

        if (lanParameter != null) lanParameter.ipAddress.ValidText = readIpAddress;
      }

      // Assigned even when the reply carried no option, in which case the field shows the previous
      // read value (empty at first).
      this.textBoxControl_IpAddresss.Text = readIpAddress;

    }

    private void DlgSubNetMaskResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanSubnetMask, data);

      if (LanData != null)
      {
        readSubNetMask = LanData[0].ToString() + "." + LanData[1].ToString() + "." + LanData[2].ToString() + "." + LanData[3].ToString();

        if (lanParameter != null) lanParameter.subnetMask.ValidText = readSubNetMask;
      }

      this.textBoxControl_SubNetMask.Text = readSubNetMask;
    }

    private void DlgGatewayResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanGateway, data);

      if (LanData != null)
      {
        readGateway = LanData[0].ToString() + "." + LanData[1].ToString() + "." + LanData[2].ToString() + "." + LanData[3].ToString();

        if (lanParameter != null) lanParameter.gatewayIpAddress.ValidText = readGateway;
      }

      this.textBoxControl_Gateway.Text = readGateway;

    }

    private void DlgPortTcpResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanPortTcp, data);

      if (LanData != null)
      {
        // Little-endian pair: bytes 0x58 and 0x0D give 0x0D58 = 3416.
        readPortTcp = (UInt16)((LanData[0]) | (LanData[1] << 8));

        if (lanParameter != null) lanParameter.portTcp.ValidWert = readPortTcp;

      }

      this.uShortControl_PortTcp.Wert = readPortTcp;
    }

    private void DlgPortUdpResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanPortUdp, data);

      if (LanData != null)
      {
        readPortUdp = (UInt16)((LanData[0]) | (LanData[1] << 8));

        if (lanParameter != null) lanParameter.portUdp.ValidWert = readPortUdp;

      }

      this.uShortControl_PortUdp.Wert = readPortUdp;
    }

    private void DlgIpAddressMulticastResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanIpAddressMulticast, data);

      if (LanData != null)
      {
        readIpAddressMulticast = LanData[0].ToString() + "." + LanData[1].ToString() + "." + LanData[2].ToString() + "." + LanData[3].ToString();

        if (lanParameter != null) lanParameter.multicastIpAddress.ValidText = readIpAddressMulticast;
      }

      this.textBoxControl_IpAddresssMulticast.Text = readIpAddressMulticast;

    }

    private void DlgIpPasswordResult(byte[] data, Object tag, bool timeOut)
    {
      Byte[] LanData = Adapter_Base.HelperGetParameterOption((byte)LanParameterOption.LanPassword, data);

      if (LanData != null)
      {
        // A first byte of 0x00, 0xFF or 0x20 means no password is set. This also matches the 0xFF
        // that btn_Ok_Click sends when the password is disabled.
        if (LanData[0] == 0x00 || LanData[0] == 0xff || LanData[0]==0x20)
        {
          // Ungültig
          readIpPassword = string.Empty;
          readIpPasswordEnabled = false;

          this.checkBox_Enable.CheckedSave = false;
          this.textBoxControl_Password.Text = readIpPassword;
          this.textBoxControl_Password.EnabledSave = false;
        }
        else
        {
          // Passwort vorhanden
          readIpPassword = Binary.BinaryToString(LanData, 0);
          readIpPasswordEnabled = true;

          this.checkBox_Enable.CheckedSave = true;
          this.textBoxControl_Password.Text = readIpPassword;
          this.textBoxControl_Password.EnabledSave = true;
        }
      }
      else
      {
        // With no usable reply, the read fields keep their defaults (empty, not enabled), and the
        // controls are set to match.
        this.checkBox_Enable.CheckedSave = false;
        this.textBoxControl_Password.Text = "";
        this.textBoxControl_Password.EnabledSave = false;
      }
    }

    #endregion

    #region Event logik

    private void radioButton_Click(object sender, EventArgs e)
    {
      this.UpdateVisible();
    }

    #endregion

    #region functions

    /// <summary>
    /// Driven only by radioButton_DhcpOff. With DHCP off, the static address fields are editable
    /// and the active-address box is hidden. With DHCP on, the fields are locked and the box is
    /// shown.
    /// </summary>
    private void UpdateVisible()
    {
      bool dhcpOff = false;
      if (radioButton_DhcpOff.Checked) dhcpOff = true;


      textBoxControl_IpAddresss.EnabledSave = dhcpOff;
      textBoxControl_SubNetMask.EnabledSave = dhcpOff;
      textBoxControl_Gateway.EnabledSave = dhcpOff;
      textBoxControl_ActualIpAddresss.VisibleSave = !dhcpOff;
    }

    /// <summary>
    /// Hiding groupBox_Port also hides every control inside it, including the multicast and UDP
    /// controls.
    /// </summary>
    private void SeVisibilityTcpPort(bool parVisible)
    {
      label_TcpIpPort.Visible = parVisible;
      uShortControl_PortTcp.Visible = parVisible;
      btn_DefaultTcpPort.Visible = parVisible;
      groupBox_Port.Visible = parVisible;
    }

    #endregion

    #region textbox titel

    private void textBoxControl_Titel_Leave(object sender, EventArgs e)
    {
      // Uses the same arguments as btn_Ok_Click, so the box shows the title exactly as it will be
      // written.
      textBoxControl_Titel.Text = StringUtil.CleanUpDaliUnitTitle(textBoxControl_Titel.Text, "Syrovio", 16);
    }

    private void textBoxControl_Titel_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        textBoxControl_Titel.Text = StringUtil.CleanUpDaliUnitTitle(textBoxControl_Titel.Text, "Syrovio", 16);
      }
    }

    #endregion

    #region buttons Cancal / Ok

    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      // Closes without sending anything. Only btn_Ok_Click writes to the device.
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void btn_Ok_Click(object sender, EventArgs e)
    {
      // LanData is reused for every address and later for the final command. LanData16 carries the
      // ports, and LanData32 (16 bytes) carries the password.
      Byte[] LanData = new Byte[4];
      Byte[] LanData16 = new Byte[2];
      Byte[] LanData32 = new Byte[16];
      Byte[] Data;
      string newTitle = "";
      bool newDhcp = false;
      string newIpAddress = "";
      string newSubNetMask = "";
      string newGateway = "";
      UInt16 newPortTcp = 0;
      UInt16 newPortUdp = 0;
      string newIpAddressMulticast = "";
      bool newIpPasswordEnable = false;
      string newIpPassword = "";

      newTitle = StringUtil.CleanUpDaliUnitTitle(this.textBoxControl_Titel.Text, "Syrovio", 16);

      if (radioButton_DhcpOn.Checked) newDhcp = true;
      newIpAddress = this.textBoxControl_IpAddresss.Text;
      newSubNetMask = this.textBoxControl_SubNetMask.Text;
      newGateway = this.textBoxControl_Gateway.Text;
      newPortTcp = this.uShortControl_PortTcp.Wert;
      newPortUdp = this.uShortControl_PortUdp.Wert;
      newIpAddressMulticast = this.textBoxControl_IpAddresssMulticast.Text;
      if (checkBox_Enable.Checked) newIpPasswordEnable = true;
      newIpPassword = this.textBoxControl_Password.Text;

      if (!newDhcp)
      {
        // In static mode, all three address fields must be filled. Otherwise the method returns
        // silently, before any message is sent, and the dialog stays open.
        if (newIpAddress == "" || newSubNetMask == "" || newGateway == "") return;
      }

      // A control showing 65535 is replaced by the default port. That value then differs from a
      // read 0xFFFF, so the default is written to the device.
      if (newPortTcp == 0xffff) newPortTcp = 23;
      if (newPortUdp == 0xffff) newPortUdp = 3416;

      // The all-ones address is swapped for the same default that
      // btn_DefaultIpMutlicastAddress_Click inserts.
      if (newIpAddressMulticast == "255.255.255.255") newIpAddressMulticast = "225.1.1.1"; ;

      bool writeSeting = false;

      // The title is written before any validation. A later validation failure returns with the
      // title, and any earlier setting, already sent and the dialog still open.
      if (adapter.daliUnit != null)
        if (adapter.daliUnit.Titel.Text != newTitle) adapter.WriteDeviceTitel(newTitle, false);

      // DHCP
      if (newDhcp != readDhcp)
      {
        // The DHCP flag goes in the first byte. The other three bytes are still zero from
        // allocation at this point.
        if (newDhcp)
          LanData[0] = 1;
        else
          LanData[0] = 0;

        Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanDhcp, LanData);
        adapter.OptionSendBuffered(Data);

        writeSeting = true;

        if (lanParameter != null) lanParameter.dhcpEnable.ValidWert = newDhcp;
      }

      // Static address fields are compared and written only when DHCP is off. With DHCP on, their
      // contents are ignored.
      if (!newDhcp)
      {
        if (newIpAddress != readIpAddress)
        {
          // StringToIpAddress fills LanData in place. A false result shows a message and stops the
          // method, leaving the dialog open.
          if (StringUtil.StringToIpAddress(newIpAddress, ref LanData))
          {
            Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanIpAddress, LanData);
            adapter.OptionSendBuffered(Data);

            writeSeting = true;

            if (lanParameter != null) lanParameter.ipAddress.ValidText = newIpAddress;

          }
          else
          {
            // Ungültige IP Adresse
            MessageBox.Show("Ungültige IP-Adresse");
            return;
          }
        }

        if (newSubNetMask != readSubNetMask)
        {
          if (StringUtil.StringToIpAddress(newSubNetMask, ref LanData))
          {
            Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanSubnetMask, LanData);
            adapter.OptionSendBuffered(Data);

            writeSeting = true;

            if (lanParameter != null) lanParameter.subnetMask.ValidText = newSubNetMask;

          }
          else
          {
            MessageBox.Show("Ungültige Subnet Mask");
            return;
          }
        }

        if (newGateway != readGateway)
        {
          if (StringUtil.StringToIpAddress(newGateway, ref LanData))
          {
            Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanGateway, LanData);
            adapter.OptionSendBuffered(Data);

            writeSeting = true;

            if (lanParameter != null) lanParameter.gatewayIpAddress.ValidText = newGateway;

          }
          else
          {
            // Ungültige IP Adresse
            MessageBox.Show("Ungültige Gateway Adresse");
            return;
          }
        }
      }

      if (newPortTcp != readPortTcp)
      {
        // Splits the port low byte first, the reverse of DlgPortTcpResult. For example, 3416
        // becomes 0x58 followed by 0x0D.
        LanData16[0] = (byte)(newPortTcp & 0xff);
        LanData16[1] = (byte)((newPortTcp & 0xff00) >> 8);

        Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanPortTcp, LanData16);
        adapter.OptionSendBuffered(Data);

        writeSeting = true;

        if (lanParameter != null) lanParameter.portTcp.ValidWert = newPortTcp;

      }

      if (newPortUdp != readPortUdp)
      {
        LanData16[0] = (byte)(newPortUdp & 0xff);
        LanData16[1] = (byte)((newPortUdp & 0xff00) >> 8);

        Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanPortUdp, LanData16);
        adapter.OptionSendBuffered(Data);

        writeSeting = true;

        if (lanParameter != null) lanParameter.portUdp.ValidWert = newPortUdp;

      }

      if (newIpAddressMulticast != readIpAddressMulticast)
      {
        if (StringUtil.StringToIpAddress(newIpAddressMulticast, ref LanData))
        {
          if (LanData[0] < 224 || LanData[0] > 239)
          {
            MessageBox.Show("Ungültige Multicast Adresse");
            return;
          }

          Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanIpAddressMulticast, LanData);
          adapter.OptionSendBuffered(Data);

          // Im Tunnel Mode wird dieser Wert nicht parametriert
          if (lanParameter != null) lanParameter.multicastIpAddress.ValidText = newIpAddressMulticast;

        }
        else
        {
          // Ungültige IP Adresse
          MessageBox.Show("Ungültige Multicast Adresse");
          return;
        }
      }

      // Sent when the enable state changed, or when the password stays enabled and its text
      // changed. For example, read disabled and now enabled with "abc" triggers a write.
      if (newIpPasswordEnable != readIpPasswordEnabled || (newIpPasswordEnable && (newIpPassword != readIpPassword)))
      {
        // The 1 to 16 character check runs before the enable branch, so it also applies when the
        // password is being switched off.
        if (newIpPassword.Length == 0 || newIpPassword.Length > 16)
        {
          MessageBox.Show("Ungültiger Text");
          return;
        }

        if (newIpPasswordEnable)
        {
          // Replaces the 16-byte buffer with the converted text bytes.
          LanData32 = Binary.StringToBinary(newIpPassword);
        }
        else
        {
          // Disabling sends the zeroed 16-byte buffer with 0xFF as its first byte.
          LanData32[0] = 0xFF;
        }

        Data = Adapter_Base.HelperSetParameterOption((byte)SetParameterOption.LanPassword, LanData32);
        adapter.OptionSendBuffered(Data);

      }

      // Only DHCP, address and port writes set writeSeting. A change to the title, multicast
      // address or password alone does not send this command.
      if (writeSeting)
      {
        // 4 = Daten der Schnittstelle strom loss sicher speichern 
        LanData[0] = 4;
        // Reuses LanData with its first byte set to 4 and sends it directly, without the parameter
        // helper. Its reply is routed to DlgUpdateResult.
        adapter.OptionSendBuffered(LanData, DlgUpdateResult);
      }

      // Raised on every accepted OK, whether or not any value was sent.
      if (this.lanParameter != null) this.lanParameter.SendChangeMessage(null);

      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Receives the reply to the final command but ignores its content and any timeout.
    /// </summary>
    private void DlgUpdateResult(byte[] data, Object tag, bool timeOut)
    {
    }

    #endregion

    #region buttons DefaultMmulticast / Default Port TCP / Default Port UDP

    /// <summary>
    /// Default values match the ones btn_Ok_Click substitutes for the all-ones multicast address
    /// and for port 65535.
    /// </summary>
    private void btn_DefaultIpMutlicastAddress_Click(object sender, EventArgs e)
    {
      this.textBoxControl_IpAddresssMulticast.Text = "225.1.1.1";
    }

    private void btn_DefaultTcpPort_Click(object sender, EventArgs e)
    {
      this.uShortControl_PortTcp.Wert = 23;
    }

    private void btn_DefaultUdpPort_Click(object sender, EventArgs e)
    {
      this.uShortControl_PortUdp.Wert = 3416;
    }

    #endregion


    /// <summary>
    /// Sets Enabled directly, unlike the reply handlers, which use EnabledSave on the same box.
    /// </summary>
    private void checkBox_Enable_Click(object sender, EventArgs e)
    {
      if (this.checkBox_Enable.Checked)
        this.textBoxControl_Password.Enabled = true;
      else
        this.textBoxControl_Password.Enabled = false;
    }

    #region Windows-Forms Control

    IContainer components;

    /// <summary>
    /// Disposes the designer component container when it exists, then lets the base Form release
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout with fixed positions. The UDP, multicast and password controls start
    /// hidden, and their captions are placeholders until the Load handler runs.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaliCommunication.Adapter.Lan.Forms.LanConfigurationForm));
      this.btn_Ok = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.label_IpAddress = new System.Windows.Forms.Label();
      this.label_SubnetMask = new System.Windows.Forms.Label();
      this.label_Gateway = new System.Windows.Forms.Label();
      this.groupBox_IP = new System.Windows.Forms.GroupBox();
      this.textBoxControl_Gateway = new Common.Controls.TextBoxControl();
      this.textBoxControl_SubNetMask = new Common.Controls.TextBoxControl();
      this.textBoxControl_IpAddresss = new Common.Controls.TextBoxControl();
      this.label_TcpIpPort = new System.Windows.Forms.Label();
      this.label_UdpPort = new System.Windows.Forms.Label();
      this.label_MulticastAddress = new System.Windows.Forms.Label();
      this.label_Password = new System.Windows.Forms.Label();
      this.groupBox_IpPasswort = new System.Windows.Forms.GroupBox();
      this.checkBox_Enable = new Common.Controls.CheckBoxField();
      this.label_PasswordEnable = new System.Windows.Forms.Label();
      this.textBoxControl_Password = new Common.Controls.TextBoxControl();
      this.btn_DefaultIpMutlicastAddress = new System.Windows.Forms.Button();
      this.label_DeviceName = new System.Windows.Forms.Label();
      this.groupBox_Port = new System.Windows.Forms.GroupBox();
      this.btn_DefaultTcpPort = new System.Windows.Forms.Button();
      this.btn_DefaultUdpPort = new System.Windows.Forms.Button();
      this.textBoxControl_IpAddresssMulticast = new Common.Controls.TextBoxControl();
      this.uShortControl_PortUdp = new Common.Controls.UShortControl();
      this.uShortControl_PortTcp = new Common.Controls.UShortControl();
      this.textBoxControl_Titel = new Common.Controls.TextBoxControl();
      this.textBoxControl_ActualIpAddresss = new Common.Controls.TextBoxControl();
      this.radioButton_DhcpOn = new Common.Controls.RadioButton();
      this.radioButton_DhcpOff = new Common.Controls.RadioButton();
      this.groupBox_IP.SuspendLayout();
      this.groupBox_IpPasswort.SuspendLayout();
      this.groupBox_Port.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_Ok
      // 
      this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Ok.Location = new System.Drawing.Point(21, 410);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(88, 36);
      this.btn_Ok.TabIndex = 4;
      this.btn_Ok.Text = "IDS_OK";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(225, 410);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(88, 36);
      this.btn_Cancel.TabIndex = 5;
      this.btn_Cancel.Text = "IDS_Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // label_IpAddress
      // 
      this.label_IpAddress.AutoSize = true;
      this.label_IpAddress.Location = new System.Drawing.Point(12, 28);
      this.label_IpAddress.Name = "label_IpAddress";
      this.label_IpAddress.Size = new System.Drawing.Size(61, 13);
      this.label_IpAddress.TabIndex = 8;
      this.label_IpAddress.Text = "IP-Address:";
      // 
      // label_SubnetMask
      // 
      this.label_SubnetMask.AutoSize = true;
      this.label_SubnetMask.Location = new System.Drawing.Point(12, 54);
      this.label_SubnetMask.Name = "label_SubnetMask";
      this.label_SubnetMask.Size = new System.Drawing.Size(80, 13);
      this.label_SubnetMask.TabIndex = 9;
      this.label_SubnetMask.Text = "Subnetzmaske:";
      // 
      // label_Gateway
      // 
      this.label_Gateway.AutoSize = true;
      this.label_Gateway.Location = new System.Drawing.Point(12, 80);
      this.label_Gateway.Name = "label_Gateway";
      this.label_Gateway.Size = new System.Drawing.Size(93, 13);
      this.label_Gateway.TabIndex = 10;
      this.label_Gateway.Text = "Standardgateway:";
      // 
      // groupBox_IP
      // 
      this.groupBox_IP.Controls.Add(this.textBoxControl_Gateway);
      this.groupBox_IP.Controls.Add(this.textBoxControl_SubNetMask);
      this.groupBox_IP.Controls.Add(this.textBoxControl_IpAddresss);
      this.groupBox_IP.Controls.Add(this.label_IpAddress);
      this.groupBox_IP.Controls.Add(this.label_SubnetMask);
      this.groupBox_IP.Controls.Add(this.label_Gateway);
      this.groupBox_IP.Location = new System.Drawing.Point(10, 90);
      this.groupBox_IP.Name = "groupBox_IP";
      this.groupBox_IP.Size = new System.Drawing.Size(312, 110);
      this.groupBox_IP.TabIndex = 12;
      this.groupBox_IP.TabStop = false;
      // 
      // textBoxControl_Gateway
      // 
      this.textBoxControl_Gateway.EnabledSave = true;
      this.textBoxControl_Gateway.Location = new System.Drawing.Point(140, 76);
      this.textBoxControl_Gateway.Name = "textBoxControl_Gateway";
      this.textBoxControl_Gateway.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_Gateway.TabIndex = 14;
      this.textBoxControl_Gateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_Gateway.VisibleSave = true;
      // 
      // textBoxControl_SubNetMask
      // 
      this.textBoxControl_SubNetMask.EnabledSave = true;
      this.textBoxControl_SubNetMask.Location = new System.Drawing.Point(140, 50);
      this.textBoxControl_SubNetMask.Name = "textBoxControl_SubNetMask";
      this.textBoxControl_SubNetMask.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_SubNetMask.TabIndex = 13;
      this.textBoxControl_SubNetMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_SubNetMask.VisibleSave = true;
      // 
      // textBoxControl_IpAddresss
      // 
      this.textBoxControl_IpAddresss.EnabledSave = true;
      this.textBoxControl_IpAddresss.Location = new System.Drawing.Point(140, 24);
      this.textBoxControl_IpAddresss.Name = "textBoxControl_IpAddresss";
      this.textBoxControl_IpAddresss.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_IpAddresss.TabIndex = 12;
      this.textBoxControl_IpAddresss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_IpAddresss.VisibleSave = true;
      // 
      // label_TcpIpPort
      // 
      this.label_TcpIpPort.AutoSize = true;
      this.label_TcpIpPort.Location = new System.Drawing.Point(9, 25);
      this.label_TcpIpPort.Name = "label_TcpIpPort";
      this.label_TcpIpPort.Size = new System.Drawing.Size(89, 13);
      this.label_TcpIpPort.TabIndex = 15;
      this.label_TcpIpPort.Text = "Port TCP/IP (23):";
      // 
      // label_UdpPort
      // 
      this.label_UdpPort.AutoSize = true;
      this.label_UdpPort.Location = new System.Drawing.Point(9, 51);
      this.label_UdpPort.Name = "label_UdpPort";
      this.label_UdpPort.Size = new System.Drawing.Size(88, 13);
      this.label_UdpPort.TabIndex = 17;
      this.label_UdpPort.Text = "Port UDP (3416):";
      this.label_UdpPort.Visible = false;
      // 
      // label_MulticastAddress
      // 
      this.label_MulticastAddress.AutoSize = true;
      this.label_MulticastAddress.Location = new System.Drawing.Point(9, 75);
      this.label_MulticastAddress.Name = "label_MulticastAddress";
      this.label_MulticastAddress.Size = new System.Drawing.Size(93, 13);
      this.label_MulticastAddress.TabIndex = 21;
      this.label_MulticastAddress.Text = "Multicast-Address:";
      this.label_MulticastAddress.Visible = false;
      // 
      // label_Password
      // 
      this.label_Password.AutoSize = true;
      this.label_Password.Location = new System.Drawing.Point(9, 47);
      this.label_Password.Name = "label_Password";
      this.label_Password.Size = new System.Drawing.Size(56, 13);
      this.label_Password.TabIndex = 23;
      this.label_Password.Text = "Password:";
      // 
      // groupBox_IpPasswort
      // 
      this.groupBox_IpPasswort.Controls.Add(this.checkBox_Enable);
      this.groupBox_IpPasswort.Controls.Add(this.label_PasswordEnable);
      this.groupBox_IpPasswort.Controls.Add(this.textBoxControl_Password);
      this.groupBox_IpPasswort.Controls.Add(this.label_Password);
      this.groupBox_IpPasswort.Location = new System.Drawing.Point(10, 315);
      this.groupBox_IpPasswort.Name = "groupBox_IpPasswort";
      this.groupBox_IpPasswort.Size = new System.Drawing.Size(310, 75);
      this.groupBox_IpPasswort.TabIndex = 25;
      this.groupBox_IpPasswort.TabStop = false;
      this.groupBox_IpPasswort.Text = "IP Connect Password";
      this.groupBox_IpPasswort.Visible = false;
      // 
      // checkBox_Enable
      // 
      this.checkBox_Enable.AutoSize = true;
      this.checkBox_Enable.CheckedSave = false;
      this.checkBox_Enable.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
      this.checkBox_Enable.EnabledSave = true;
      this.checkBox_Enable.Location = new System.Drawing.Point(140, 21);
      this.checkBox_Enable.Name = "checkBox_Enable";
      this.checkBox_Enable.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Enable.TabIndex = 27;
      this.checkBox_Enable.UseVisualStyleBackColor = true;
      this.checkBox_Enable.Click += new System.EventHandler(this.checkBox_Enable_Click);
      // 
      // label_PasswordEnable
      // 
      this.label_PasswordEnable.AutoSize = true;
      this.label_PasswordEnable.Location = new System.Drawing.Point(9, 21);
      this.label_PasswordEnable.Name = "label_PasswordEnable";
      this.label_PasswordEnable.Size = new System.Drawing.Size(92, 13);
      this.label_PasswordEnable.TabIndex = 26;
      this.label_PasswordEnable.Text = "Password Enable:";
      // 
      // textBoxControl_Password
      // 
      this.textBoxControl_Password.EnabledSave = true;
      this.textBoxControl_Password.Location = new System.Drawing.Point(140, 44);
      this.textBoxControl_Password.Name = "textBoxControl_Password";
      this.textBoxControl_Password.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_Password.TabIndex = 24;
      this.textBoxControl_Password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_Password.VisibleSave = true;
      // 
      // btn_DefaultIpMutlicastAddress
      // 
      this.btn_DefaultIpMutlicastAddress.Image = ((System.Drawing.Image)(resources.GetObject("btn_DefaultIpMutlicastAddress.Image")));
      this.btn_DefaultIpMutlicastAddress.Location = new System.Drawing.Point(260, 70);
      this.btn_DefaultIpMutlicastAddress.Name = "btn_DefaultIpMutlicastAddress";
      this.btn_DefaultIpMutlicastAddress.Size = new System.Drawing.Size(23, 20);
      this.btn_DefaultIpMutlicastAddress.TabIndex = 26;
      this.btn_DefaultIpMutlicastAddress.Text = "<<";
      this.btn_DefaultIpMutlicastAddress.UseVisualStyleBackColor = true;
      this.btn_DefaultIpMutlicastAddress.Visible = false;
      this.btn_DefaultIpMutlicastAddress.Click += new System.EventHandler(this.btn_DefaultIpMutlicastAddress_Click);
      // 
      // label_DeviceName
      // 
      this.label_DeviceName.AutoSize = true;
      this.label_DeviceName.Location = new System.Drawing.Point(22, 12);
      this.label_DeviceName.Name = "label_DeviceName";
      this.label_DeviceName.Size = new System.Drawing.Size(38, 13);
      this.label_DeviceName.TabIndex = 27;
      this.label_DeviceName.Text = "Name:";
      // 
      // groupBox_Port
      // 
      this.groupBox_Port.Controls.Add(this.btn_DefaultTcpPort);
      this.groupBox_Port.Controls.Add(this.btn_DefaultUdpPort);
      this.groupBox_Port.Controls.Add(this.btn_DefaultIpMutlicastAddress);
      this.groupBox_Port.Controls.Add(this.textBoxControl_IpAddresssMulticast);
      this.groupBox_Port.Controls.Add(this.label_MulticastAddress);
      this.groupBox_Port.Controls.Add(this.uShortControl_PortUdp);
      this.groupBox_Port.Controls.Add(this.uShortControl_PortTcp);
      this.groupBox_Port.Controls.Add(this.label_UdpPort);
      this.groupBox_Port.Controls.Add(this.label_TcpIpPort);
      this.groupBox_Port.Location = new System.Drawing.Point(10, 206);
      this.groupBox_Port.Name = "groupBox_Port";
      this.groupBox_Port.Size = new System.Drawing.Size(312, 103);
      this.groupBox_Port.TabIndex = 29;
      this.groupBox_Port.TabStop = false;
      // 
      // btn_DefaultTcpPort
      // 
      this.btn_DefaultTcpPort.Image = ((System.Drawing.Image)(resources.GetObject("btn_DefaultTcpPort.Image")));
      this.btn_DefaultTcpPort.Location = new System.Drawing.Point(260, 18);
      this.btn_DefaultTcpPort.Name = "btn_DefaultTcpPort";
      this.btn_DefaultTcpPort.Size = new System.Drawing.Size(23, 20);
      this.btn_DefaultTcpPort.TabIndex = 28;
      this.btn_DefaultTcpPort.Text = "<<";
      this.btn_DefaultTcpPort.UseVisualStyleBackColor = true;
      this.btn_DefaultTcpPort.Click += new System.EventHandler(this.btn_DefaultTcpPort_Click);
      // 
      // btn_DefaultUdpPort
      // 
      this.btn_DefaultUdpPort.Image = ((System.Drawing.Image)(resources.GetObject("btn_DefaultUdpPort.Image")));
      this.btn_DefaultUdpPort.Location = new System.Drawing.Point(260, 44);
      this.btn_DefaultUdpPort.Name = "btn_DefaultUdpPort";
      this.btn_DefaultUdpPort.Size = new System.Drawing.Size(23, 20);
      this.btn_DefaultUdpPort.TabIndex = 27;
      this.btn_DefaultUdpPort.Text = "<<";
      this.btn_DefaultUdpPort.UseVisualStyleBackColor = true;
      this.btn_DefaultUdpPort.Visible = false;
      this.btn_DefaultUdpPort.Click += new System.EventHandler(this.btn_DefaultUdpPort_Click);
      // 
      // textBoxControl_IpAddresssMulticast
      // 
      this.textBoxControl_IpAddresssMulticast.EnabledSave = true;
      this.textBoxControl_IpAddresssMulticast.Location = new System.Drawing.Point(140, 70);
      this.textBoxControl_IpAddresssMulticast.Name = "textBoxControl_IpAddresssMulticast";
      this.textBoxControl_IpAddresssMulticast.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_IpAddresssMulticast.TabIndex = 22;
      this.textBoxControl_IpAddresssMulticast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_IpAddresssMulticast.Visible = false;
      this.textBoxControl_IpAddresssMulticast.VisibleSave = true;
      // 
      // uShortControl_PortUdp
      // 
      this.uShortControl_PortUdp.DefaultWert = ((ushort)(0));
      this.uShortControl_PortUdp.Dtr1 = ((byte)(0));
      this.uShortControl_PortUdp.Dtr2 = ((byte)(0));
      this.uShortControl_PortUdp.High = ((byte)(0));
      this.uShortControl_PortUdp.InputMask = false;
      this.uShortControl_PortUdp.InputMaskEnable = false;
      this.uShortControl_PortUdp.InputMode = Common.Controls.TypUShortFormatInputMode.Decimal;
      this.uShortControl_PortUdp.Location = new System.Drawing.Point(140, 44);
      this.uShortControl_PortUdp.Low = ((byte)(0));
      this.uShortControl_PortUdp.MaximumSize = new System.Drawing.Size(150, 20);
      this.uShortControl_PortUdp.MaxWert = ((ushort)(65535));
      this.uShortControl_PortUdp.MinimumSize = new System.Drawing.Size(20, 20);
      this.uShortControl_PortUdp.MinWert = ((ushort)(0));
      this.uShortControl_PortUdp.Name = "uShortControl_PortUdp";
      this.uShortControl_PortUdp.ReadOnly = false;
      this.uShortControl_PortUdp.Size = new System.Drawing.Size(116, 20);
      this.uShortControl_PortUdp.TabIndex = 20;
      this.uShortControl_PortUdp.TextBackColor = System.Drawing.Color.White;
      this.uShortControl_PortUdp.Valid = false;
      this.uShortControl_PortUdp.ValidEnable = false;
      this.uShortControl_PortUdp.Visible = false;
      this.uShortControl_PortUdp.Wert = 0;
      // 
      // uShortControl_PortTcp
      // 
      this.uShortControl_PortTcp.DefaultWert = ((ushort)(0));
      this.uShortControl_PortTcp.Dtr1 = ((byte)(0));
      this.uShortControl_PortTcp.Dtr2 = ((byte)(0));
      this.uShortControl_PortTcp.High = ((byte)(0));
      this.uShortControl_PortTcp.InputMask = false;
      this.uShortControl_PortTcp.InputMaskEnable = false;
      this.uShortControl_PortTcp.InputMode = Common.Controls.TypUShortFormatInputMode.Decimal;
      this.uShortControl_PortTcp.Location = new System.Drawing.Point(140, 18);
      this.uShortControl_PortTcp.Low = ((byte)(0));
      this.uShortControl_PortTcp.MaximumSize = new System.Drawing.Size(150, 20);
      this.uShortControl_PortTcp.MaxWert = ((ushort)(65535));
      this.uShortControl_PortTcp.MinimumSize = new System.Drawing.Size(20, 20);
      this.uShortControl_PortTcp.MinWert = ((ushort)(0));
      this.uShortControl_PortTcp.Name = "uShortControl_PortTcp";
      this.uShortControl_PortTcp.ReadOnly = false;
      this.uShortControl_PortTcp.Size = new System.Drawing.Size(116, 20);
      this.uShortControl_PortTcp.TabIndex = 19;
      this.uShortControl_PortTcp.TextBackColor = System.Drawing.Color.White;
      this.uShortControl_PortTcp.Valid = false;
      this.uShortControl_PortTcp.ValidEnable = false;
      this.uShortControl_PortTcp.Wert = 0;
      // 
      // textBoxControl_Titel
      // 
      this.textBoxControl_Titel.EnabledSave = true;
      this.textBoxControl_Titel.Location = new System.Drawing.Point(150, 12);
      this.textBoxControl_Titel.Name = "textBoxControl_Titel";
      this.textBoxControl_Titel.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_Titel.TabIndex = 28;
      this.textBoxControl_Titel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_Titel.VisibleSave = true;
      this.textBoxControl_Titel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxControl_Titel_KeyDown);
      this.textBoxControl_Titel.Leave += new System.EventHandler(this.textBoxControl_Titel_Leave);
      // 
      // textBoxControl_ActualIpAddresss
      // 
      this.textBoxControl_ActualIpAddresss.BackColor = System.Drawing.SystemColors.Control;
      this.textBoxControl_ActualIpAddresss.Enabled = false;
      this.textBoxControl_ActualIpAddresss.EnabledSave = true;
      this.textBoxControl_ActualIpAddresss.Location = new System.Drawing.Point(204, 41);
      this.textBoxControl_ActualIpAddresss.Name = "textBoxControl_ActualIpAddresss";
      this.textBoxControl_ActualIpAddresss.Size = new System.Drawing.Size(116, 20);
      this.textBoxControl_ActualIpAddresss.TabIndex = 13;
      this.textBoxControl_ActualIpAddresss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxControl_ActualIpAddresss.VisibleSave = true;
      // 
      // radioButton_DhcpOn
      // 
      this.radioButton_DhcpOn.AutoSize = true;
      this.radioButton_DhcpOn.CheckedSave = false;
      this.radioButton_DhcpOn.EnabledSave = true;
      this.radioButton_DhcpOn.Location = new System.Drawing.Point(22, 42);
      this.radioButton_DhcpOn.Name = "radioButton_DhcpOn";
      this.radioButton_DhcpOn.Size = new System.Drawing.Size(182, 17);
      this.radioButton_DhcpOn.TabIndex = 6;
      this.radioButton_DhcpOn.TabStop = true;
      this.radioButton_DhcpOn.Text = "IP-Adresse automatisch beziehen";
      this.radioButton_DhcpOn.UseVisualStyleBackColor = true;
      this.radioButton_DhcpOn.Click += new System.EventHandler(this.radioButton_Click);
      // 
      // radioButton_DhcpOff
      // 
      this.radioButton_DhcpOff.AutoSize = true;
      this.radioButton_DhcpOff.CheckedSave = false;
      this.radioButton_DhcpOff.EnabledSave = true;
      this.radioButton_DhcpOff.Location = new System.Drawing.Point(22, 70);
      this.radioButton_DhcpOff.Name = "radioButton_DhcpOff";
      this.radioButton_DhcpOff.Size = new System.Drawing.Size(182, 17);
      this.radioButton_DhcpOff.TabIndex = 7;
      this.radioButton_DhcpOff.TabStop = true;
      this.radioButton_DhcpOff.Text = "Folgende IP-Adresse verwenden:";
      this.radioButton_DhcpOff.UseVisualStyleBackColor = true;
      this.radioButton_DhcpOff.Click += new System.EventHandler(this.radioButton_Click);
      // 
      // LanConfigurationForm
      // 
      this.AcceptButton = this.btn_Ok;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(332, 458);
      this.ControlBox = false;
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.btn_Ok);
      this.Controls.Add(this.groupBox_Port);
      this.Controls.Add(this.textBoxControl_Titel);
      this.Controls.Add(this.label_DeviceName);
      this.Controls.Add(this.groupBox_IpPasswort);
      this.Controls.Add(this.textBoxControl_ActualIpAddresss);
      this.Controls.Add(this.groupBox_IP);
      this.Controls.Add(this.radioButton_DhcpOn);
      this.Controls.Add(this.radioButton_DhcpOff);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "LanConfigurationForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Lan Configuration";
      this.Load += new System.EventHandler(this.LanConfigurationForm_Load);
      this.groupBox_IP.ResumeLayout(false);
      this.groupBox_IP.PerformLayout();
      this.groupBox_IpPasswort.ResumeLayout(false);
      this.groupBox_IpPasswort.PerformLayout();
      this.groupBox_Port.ResumeLayout(false);
      this.groupBox_Port.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    Button btn_Ok;
    Button btn_Cancel;
    /// <summary>
    /// Which of the two radio buttons is checked decides the DHCP value, both for UpdateVisible and
    /// for btn_Ok_Click.
    /// </summary>
    Common.Controls.RadioButton radioButton_DhcpOn;
    Common.Controls.RadioButton radioButton_DhcpOff;
    Label label_IpAddress;
    Label label_SubnetMask;
    Label label_Gateway;
    GroupBox groupBox_IP;
    TextBoxControl textBoxControl_IpAddresss;
    TextBoxControl textBoxControl_Gateway;
    TextBoxControl textBoxControl_SubNetMask;
    TextBoxControl textBoxControl_ActualIpAddresss;
    Label label_TcpIpPort;
    Label label_UdpPort;
    UShortControl uShortControl_PortTcp;
    UShortControl uShortControl_PortUdp;
    TextBoxControl textBoxControl_IpAddresssMulticast;
    Label label_MulticastAddress;
    TextBoxControl textBoxControl_Password;
    Label label_Password;
    GroupBox groupBox_IpPasswort;
    private Label label_PasswordEnable;
    private Button btn_DefaultIpMutlicastAddress;
    private CheckBoxField checkBox_Enable;
    private TextBoxControl textBoxControl_Titel;
    private Label label_DeviceName;
    private GroupBox groupBox_Port;
    private Button btn_DefaultTcpPort;
    private Button btn_DefaultUdpPort;

    #endregion

  }
}
