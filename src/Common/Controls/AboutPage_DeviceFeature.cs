/*
 * Shows a connected unit's serial number and its decoded feature flags, and sends an activation
 * code to the unit. SetData must supply the unit before the Load event runs. Load either removes
 * the page or fills the labels and, when the feature value is valid, subscribes to change messages
 * so the feature text refreshes when "feature" changes. The Set button turns the typed hex code
 * into two activation-code events and then a DoActivate event, all sent through the unit's
 * adapter. Terminate drops the subscription if one was made.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using DaliCommunication;

namespace Common.Controls
{
  public class AboutPage_DeviceFeature : Common.Controls.AboutPage_Base
  {
    private System.ComponentModel.IContainer components;
    private Label label_Key;
    private Button btn_Set;
    /// <summary>
    /// Supplied by SetData; if it is still null when Load runs, the page removes itself.
    /// </summary>
    private DaliUnit_Base daliUnit;
    private TextBoxControl textBox_Code;
    private Label label_Feature;
    private TextBoxControl textBoxControl_Feature;
    private Label label_SerialNumber;
    private TextBoxControl textBoxControl_SerialNumber;
    /// <summary>
    /// Created only when the feature value is valid at load time, so Terminate must check it for
    /// null.
    /// </summary>
    private MessageListenerHelper messageListenerHelper;

    public AboutPage_DeviceFeature()
    {
      try
      {
        InitializeComponent();
      }
      catch
      {
      }
    }

    /// <summary>
    /// The page is dropped for a missing or offline unit and for an IotBoard unit. If the feature
    /// value is invalid at load time, no listener is set up and both text boxes keep their designer
    /// state.
    /// </summary>
    private void AboutPage_Empty_Load(object sender, EventArgs e)
    {
      try
      {
        if ((daliUnit == null) || !daliUnit.IsOnline() || daliUnit.IotBoard)
          RemovePage();
        else
        {
          label_SerialNumber.Text = Resource.GetString("IDS_Serial");
          label_Feature.Text = Resource.GetString("IDS_L_Feature");
          label_Key.Text = Resource.GetString("IDS_L_Registrykey");
          btn_Set.Text = Resource.GetString("IDS_L_DoActivate");
          // Labels are localized before this check, so they are set even when the feature data is
          // missing.
          if (daliUnit.daliUnitProperties.feature.Valid)
          {
            //----------------------------
            // Listener einrichten
            //----------------------------
            messageListenerHelper = new MessageListenerHelper(
              this,
              new ChangeMessageEventHandler(
                this.DoChangeMessageEventHandler
                ),
                "AboutPage_DeviceFeature"
              );
            //------------------
            // Verbinden
            //------------------
            messageListenerHelper.SingleConnect(daliUnit.daliUnitProperties);
            //----------------------------
            // Daten aktualisieren
            //----------------------------
            if (daliUnit.daliUnitProperties.serialNumber.Valid)
            {
              // The serial number is filled once here; the listener only reacts to "feature"
              // changes.
              textBoxControl_SerialNumber.Text = daliUnit.daliUnitProperties.serialNumber.Text;
            }
            this.UpdateFeatureTextbox();
          }
        }
      }
      catch
      {
      }
    }

    public override void Terminate()
    {
      //--------------------
      // Verbindung trennen
      //--------------------
      if (messageListenerHelper != null)
        messageListenerHelper.Disconnect();
    }

    /// <summary>
    /// Every other message type or property name is ignored, so only feature changes rebuild the
    /// text.
    /// </summary>
    public void DoChangeMessageEventHandler(ChangeMessage message)
    {
      if ((message.type == TypeMessage.ChangeValue) && (message.name== "feature"))
        this.UpdateFeatureTextbox();
    }

    /// <summary>
    /// Each set bit adds one line: bit 0 adds the zone line, bit 1 the swarm line and bit 20 the
    /// curve line. For example, 0x00100003 gives three lines and 0x00000004 gives an empty box,
    /// because no known bit is set. A value of zero shows "&lt;no feature&gt;" and invalid data
    /// shows "&lt;no data&gt;".
    /// </summary>
    private void UpdateFeatureTextbox()
    {
      if (daliUnit.daliUnitProperties.feature.Valid)
      {
        if (daliUnit.daliUnitProperties.feature.Wert == 0)
          textBoxControl_Feature.Text = "<no feature>";
        else
        {
          StringBuilder b = new StringBuilder();
          if ((daliUnit.daliUnitProperties.feature.Wert & 0x00000001) != 0)
          {
            // A line break is added only before the second and later lines, so the text never
            // starts with a blank line.
            if (b.Length != 0)
              b.Append(Environment.NewLine);
            b.Append("- Zone Separator");
          }
          if ((daliUnit.daliUnitProperties.feature.Wert & 0x00000002) != 0)
          {
            if (b.Length != 0)
              b.Append(Environment.NewLine);
            b.Append("- Swarm function");
          }
          //-----------------------------------------------------
          // Flag ergänzen wenn das TW Ledvance protokoll aktiv
          //-----------------------------------------------------
          if ((daliUnit.daliUnitProperties.feature.Wert & 0x00100000) != 0)
          {
            if (b.Length != 0)
              b.Append(Environment.NewLine);
            b.Append("- Ledvance TW curve");
          }
          textBoxControl_Feature.Text = b.ToString();
        }
      }
      else
        textBoxControl_Feature.Text = "<no data>";
    }

    public override String GetTabText()
    {
      return Resource.GetString("IDS_L_DeviceFeature");
    }


    public void SetData(DaliUnit_Base parDaliUnit)
    {
      daliUnit = parDaliUnit;
    }

    /// <summary>
    /// Case is ignored and every character that is not a hex digit is dropped, so spaces and dashes
    /// can separate groups. For example, "ab-12 cd" becomes "AB12CD".
    /// </summary>
    private void btn_Set_Click(object sender, EventArgs e)
    {
      String s = textBox_Code.Text;
      String text = "";

      s = s.ToUpper();
      for (int j = 0; j < s.Length; j++) 
      {
        if ((((s[j] >= '0') && (s[j] <= '9')) || ((s[j] >= 'A') && (s[j] <= 'F'))))
        {
          text += s[j].ToString();
        }
      }
      
      // 36 hex digits make 18 bytes. Any other count does nothing and gives the user no message.
      if (text.Length == 36)
      {
        DaliEvent daliEvent1 = new DaliEvent();
        DaliEvent daliEvent2 = new DaliEvent();
        daliEvent1.type = TypeDaliEventType.SetActivateCode1;
        daliEvent2.type = TypeDaliEventType.SetActivateCode2;
        // Both time values start at zero because the bytes are added into them with +=.
        daliEvent1.time = 0;
        daliEvent2.time = 0;


        // Even-numbered bytes (0, 2 … 16) go to the first event and odd-numbered bytes to the
        // second. Within each time value every byte gets its own shift, so the adds never carry.
        // For example, bytes 0, 2, 6 and 14 equal to 0x11, 0x22, 0x33 and 0x44 give the first time
        // value 0x33114422.
        s = text.Substring(0,2);
        UInt32 tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent1.time += tmp << 16;

        s = text.Substring(2,2);
        daliEvent2.b1 = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(4,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent1.time += tmp;

        s = text.Substring(6,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent2.time += tmp;

        s = text.Substring(8,2);
        daliEvent1.b0 = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(10,2);
        daliEvent2.b0 = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(12,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent1.time += tmp << 24;


        s = text.Substring(14,2);
        daliEvent2.b2 = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(16,2);
        daliEvent1.b1 = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(18,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent2.time += tmp << 24;

        s = text.Substring(20,2);
        daliEvent1.delta = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(22,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent2.time += tmp << 8;

        s = text.Substring(24,2);
        daliEvent1.b2 = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(26,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent2.time += tmp << 16;

        s = text.Substring(28,2);
        tmp = UInt32.Parse(s, NumberStyles.HexNumber);
        daliEvent1.time += tmp << 8;

        s = text.Substring(30,2);
        daliEvent2.delta = Byte.Parse(s, NumberStyles.HexNumber);

        s = text.Substring(32,2);
        daliEvent1.bitSize = Byte.Parse(s, NumberStyles.HexNumber);


        s = text.Substring(34,2);
        daliEvent2.bitSize = Byte.Parse(s, NumberStyles.HexNumber);

        // Both code events are sent before DoActivate, in this order.
        daliUnit.adapter.SendDaliEvent(daliEvent1);
        daliUnit.adapter.SendDaliEvent(daliEvent2);

        DaliEvent daliEvent3 = new DaliEvent(TypeDaliEventType.DoActivate);
        daliUnit.adapter.SendDaliEvent(daliEvent3);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Component Designer generierter Code

    /// <summary> 
    /// Die vom Designer benötigte Methode - nicht mit dem Code-Editor aendern.
    /// </summary>
    private void InitializeComponent()
    {
      this.btn_Set = new System.Windows.Forms.Button();
      this.label_Key = new System.Windows.Forms.Label();
      this.textBox_Code = new Common.Controls.TextBoxControl();
      this.label_Feature = new System.Windows.Forms.Label();
      this.textBoxControl_Feature = new Common.Controls.TextBoxControl();
      this.label_SerialNumber = new System.Windows.Forms.Label();
      this.textBoxControl_SerialNumber = new Common.Controls.TextBoxControl();
      this.SuspendLayout();
      // 
      // btn_Set
      // 
      this.btn_Set.Location = new System.Drawing.Point(434, 278);
      this.btn_Set.Name = "btn_Set";
      this.btn_Set.Size = new System.Drawing.Size(90, 22);
      this.btn_Set.TabIndex = 12;
      this.btn_Set.Text = "Set";
      this.btn_Set.UseVisualStyleBackColor = true;
      this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
      // 
      // label_Key
      // 
      this.label_Key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_Key.ForeColor = System.Drawing.Color.Black;
      this.label_Key.Location = new System.Drawing.Point(13, 281);
      this.label_Key.Name = "label_Key";
      this.label_Key.Size = new System.Drawing.Size(100, 16);
      this.label_Key.TabIndex = 11;
      this.label_Key.Text = "Freischaltcode";
      this.label_Key.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_Code
      // 
      this.textBox_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox_Code.EnabledSave = true;
      this.textBox_Code.Location = new System.Drawing.Point(119, 280);
      this.textBox_Code.Name = "textBox_Code";
      this.textBox_Code.Size = new System.Drawing.Size(298, 20);
      this.textBox_Code.TabIndex = 10;
      this.textBox_Code.VisibleSave = true;
      // 
      // label_Feature
      // 
      this.label_Feature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_Feature.ForeColor = System.Drawing.Color.Black;
      this.label_Feature.Location = new System.Drawing.Point(13, 66);
      this.label_Feature.Name = "label_Feature";
      this.label_Feature.Size = new System.Drawing.Size(100, 16);
      this.label_Feature.TabIndex = 13;
      this.label_Feature.Text = "Feature";
      this.label_Feature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBoxControl_Feature
      // 
      this.textBoxControl_Feature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxControl_Feature.EnabledSave = true;
      this.textBoxControl_Feature.Location = new System.Drawing.Point(119, 65);
      this.textBoxControl_Feature.Multiline = true;
      this.textBoxControl_Feature.Name = "textBoxControl_Feature";
      this.textBoxControl_Feature.ReadOnly = true;
      this.textBoxControl_Feature.Size = new System.Drawing.Size(185, 153);
      this.textBoxControl_Feature.TabIndex = 14;
      this.textBoxControl_Feature.VisibleSave = true;
      // 
      // label_SerialNumber
      // 
      this.label_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_SerialNumber.ForeColor = System.Drawing.Color.Black;
      this.label_SerialNumber.Location = new System.Drawing.Point(13, 32);
      this.label_SerialNumber.Name = "label_SerialNumber";
      this.label_SerialNumber.Size = new System.Drawing.Size(100, 16);
      this.label_SerialNumber.TabIndex = 15;
      this.label_SerialNumber.Text = "Serial Number";
      this.label_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBoxControl_SerialNumber
      // 
      this.textBoxControl_SerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxControl_SerialNumber.EnabledSave = true;
      this.textBoxControl_SerialNumber.Location = new System.Drawing.Point(119, 32);
      this.textBoxControl_SerialNumber.Name = "textBoxControl_SerialNumber";
      this.textBoxControl_SerialNumber.ReadOnly = true;
      this.textBoxControl_SerialNumber.Size = new System.Drawing.Size(185, 20);
      this.textBoxControl_SerialNumber.TabIndex = 16;
      this.textBoxControl_SerialNumber.VisibleSave = true;
      // 
      // AboutPage_DeviceFeature
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.textBoxControl_SerialNumber);
      this.Controls.Add(this.label_SerialNumber);
      this.Controls.Add(this.textBoxControl_Feature);
      this.Controls.Add(this.label_Feature);
      this.Controls.Add(this.btn_Set);
      this.Controls.Add(this.label_Key);
      this.Controls.Add(this.textBox_Code);
      this.Name = "AboutPage_DeviceFeature";
      this.Size = new System.Drawing.Size(690, 373);
      this.Load += new System.EventHandler(this.AboutPage_Empty_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
   
  }
}
