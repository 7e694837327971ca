/*
 * Shows and edits one selected DALI input device in a tabbed WinForms panel: a Data tab for device
 * bytes and memory-bank info, an Address tab for short address, title, random address and
 * identify, and a Util tab that is removed on load. A host passes the selected element to
 * Container_OnSelectionChange, and the InputDevice setter then caches memory banks 0 and 2,
 * refreshes every field and reconnects the message listener. Later ChangeMessage notifications
 * arrive through DoChangeMessageEventHandler and refresh only the named field through
 * UpdateElement. Buttons either start scans through scan managers or build DaliSequence frames and
 * send them through the device. flagSendIdentify records whether an identify was sent, so that
 * switching device or Terminate can stop it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using DaliCommunication.Controls;
using Common.Controls;

namespace DaliInputDevice.Controls
{
    /// <summary>
    /// The host must call Container_OnSelectionChange to give the control a device. It must also
    /// set DaliPortContainer before btn_SendShortAddress_Click can update the local short address.
    /// </summary>
    public class InputDeviceControl:System.Windows.Forms.UserControl
    {
        #region Attribute
        const byte locConMidByte = 0xff;
        /// <summary>
        /// Bank 0 of the current device. It supplies the seven info labels and is the target of the
        /// bank-0 scans. It is null when no device is selected or the device has no bank 0.
        /// </summary>
        MemoryBank_InputDevice memoryBank_0;
        /// <summary>
        /// Bank 2, displayed by memoryBankControl_2. It is assigned both by the InputDevice setter
        /// and by an AddElement message whose bank number is 2.
        /// </summary>
        MemoryBank_InputDevice memoryBank_2;
        /// <summary>
        /// Connected to the selected device with SingleConnect, and disconnected before the
        /// selection moves to another element.
        /// </summary>
        public MessageListenerHelper messageListener;
        /// <summary>
        /// Set when an identify sequence is sent and cleared by StopIdentify or Terminate. It lets
        /// StopIdentify skip sending when no identify was started.
        /// </summary>
        bool flagSendIdentify;

        InputDevice inputDevice;
        /// <summary>
        /// Only read by btn_SendShortAddress_Click, to check the spy setting. While it is null, a
        /// successful short-address send leaves the local model unchanged.
        /// </summary>
        DaliPortContainer daliPortContainer;
        /// <summary>
        /// Collects errors from single bank-0 scans. It is cleared before each such scan and shown
        /// by DlgScanResult.
        /// </summary>
        ErrorContainer errorContainer = new ErrorContainer(true);
        #endregion

        #region Konstruktoren
        public InputDeviceControl()
        {
            InitializeComponent();
            // With no device yet, this clears every field and sets the header to "No Coupler". It
            // runs before messageListener exists, which works because the null-device branch never
            // uses the listener.
            UpdateElement(null);
            UpdateOptions();

            messageListener = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler), "InputChannelControl");
        }


        #endregion

        #region Helfer
        private void InputDeviceControl_Load(object sender, EventArgs e)
        {
            // The Util tab is taken out of the tab control on load, so its firmware controls never
            // reach the user.
            tabControl.Controls.Remove(tabPage_Util);
        }
        public void UpdateOptions()
        {
        }

        /// <summary>
        /// Entry point for selection changes. Selecting the element already shown does nothing.
        /// Otherwise the old listener connection is dropped first, then the element is cast and
        /// connected. If the cast or SingleConnect throws, the control stays visible but holds no
        /// device and shows cleared fields.
        /// </summary>
        public void Container_OnSelectionChange(Element element)
        {
            if (inputDevice == element)
                return;

            if (inputDevice != null)
                messageListener.Disconnect();
            if (element != null)
            {
                Visible = true;
                try
                {
                    // The setter stops any running identify on the previous device before the
                    // field is replaced.
                    InputDevice = (InputDevice)element;
                    messageListener.SingleConnect(inputDevice);
                }
                catch { InputDevice = null; }
            }
            else
            {
                Visible = false;
                InputDevice= null;
            }
            UpdateElement(null);
        }

        /// <summary>
        /// Called by messageListener for changes on the connected device. ChangeValue carries a
        /// property name, which UpdateElement maps to one control; names it does not know are
        /// ignored.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {

            switch (message.type)
            {
                case TypeMessage.ChangeValue:
                    UpdateElement(message.name);
                    break;

                case TypeMessage.AddElement:
                    if (message.element is MemoryBank_InputDevice)
                    {
                        MemoryBank_InputDevice parMemoryBank = (MemoryBank_InputDevice)message.element;
                        // Only bank 2 is taken from AddElement; bank 0 is read only in the
                        // InputDevice setter.
                        if (parMemoryBank.bankNumber == 2)
                        {
                            memoryBank_2 = parMemoryBank;
                            memoryBankControl_2.MemoryBank = memoryBank_2;
                        }
                    }
                    break;

                case TypeMessage.RemoveElement:
                    // The XmlName comparison ignores case, so any casing of "InputDevice" drops
                    // the device and hides the control.
                    if (String.Compare(message.element.XmlName, "InputDevice", true) == 0)
                    {
                        InputDevice = null;
                        // SetVisible marshals to the UI thread when needed, which a direct Visible
                        // assignment would not.
                        SetVisible(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the caller waits until the UI thread has changed Visible.
        /// </summary>
        public void SetVisible(bool visible)
        {
            if (InvokeRequired)
            {
                TypeDlgVisible eh = new TypeDlgVisible(DlgVisible);
                Invoke(eh, new object[] { visible });
            }
            else
                Visible = visible;
        }

        delegate void TypeDlgVisible(bool flag);
        void DlgVisible(bool flag)
        {
            Visible = flag;
        }

        public InputDevice InputDevice
        {
            get { return inputDevice; }
            // The order matters. StopIdentify must run while inputDevice still points to the old
            // device, so the stop frame reaches that device. CheckAutoIdentify runs last, so a
            // ticked Auto Identify box starts identify on the newly selected device.
            set 
            {
                if (inputDevice != null)
                    StopIdentify();

                inputDevice = value;
                // On null, only memoryBank_0 is reset; memoryBank_2 and memoryBankControl_2 keep
                // the last bank.
                if (inputDevice == null) 
                {
                    memoryBank_0 = null;
                }
                else
                {
                    memoryBank_0 = inputDevice.GetMemoryBank(0);
                    memoryBank_2 = inputDevice.GetMemoryBank(2);

                    memoryBankControl_2.MemoryBank = memoryBank_2;
                }
                UpdateElement(null); 
                CheckAutoIdentify();
            }
        }

        public DaliCommunication.DaliPortContainer DaliPortContainer
        {
            get { return daliPortContainer; }
            set { daliPortContainer = value; }
        }


        /// <summary>
        /// A null name refreshes all fields, and a property name refreshes only its control. With
        /// no device, every control is cleared whatever the name.
        /// </summary>
        public void UpdateElement(string name)
        {
            if (inputDevice == null)
            {
                UpdateTitel();
                byteControl_ShortAddress.Clear();
                jaNeinControl_SignalQuiescent.Clear();
                byteControl_Version.Clear();
                byteControl_RandomHigh.Clear();
                byteControl_RandomMid.Clear();
                byteControl_RandomLow.Clear();
                label_Gtin.Text = "";
                label_SerialNumber.Text = "";
                label_DeviceIndex.Text = "";
                label_FirmwareVersion.Text = "";
                label_Count.Text = "";
                label_Consumption.Text = "";
                label_Supply.Text = "";
                textBox_Titel.Text = "";
            }
            else
            {
                if (name == null)
                {
                    UpdateTitel();
                    byteControl_ShortAddress.Wert = inputDevice.shortAddress.Wert;
                    byteControl_ShortAddress.Valid = true;
                    byteControl_ChannelSize.SetValidByte = inputDevice.channelSize;
                    jaNeinControl_SignalQuiescent.SetValidBool = inputDevice.quiescentMode;
                    byteControl_Version.SetValidByte = inputDevice.version;
                    byteControl_RandomHigh.SetValidByte = inputDevice.randomHigh;
                    byteControl_RandomMid.SetValidByte = inputDevice.randomMid;
                    byteControl_RandomLow.SetValidByte = inputDevice.randomLow;

                    DeviceTitel titel = inputDevice.DeviceTitel;
                    // A title is shown only when its titel part is marked Valid; otherwise the box
                    // is emptied.
                    if ((titel != null) && (titel.titel.Valid == true))
                        textBox_Titel.Text = titel.titel.Text;
                    else
                        textBox_Titel.Text = "";

                    // The bank-0 labels read the text the bank currently holds through
                    // GetDataItemText, so they show whatever was last stored. They are all emptied
                    // when the device has no bank 0.
                    if (memoryBank_0 != null)
                    {
                        label_Gtin.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("gtin"));
                        label_SerialNumber.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("serialNumber"));
                        label_DeviceIndex.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("deviceIndex"));
                        label_FirmwareVersion.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("firmwareVersion"));
                        label_Count.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("deviceCount"));
                        label_Consumption.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("currentConsumption"));
                        label_Supply.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("currentSupply"));
                    }
                    else
                    {
                        label_Gtin.Text = "";
                        label_SerialNumber.Text = "";
                        label_DeviceIndex.Text = "";
                        label_FirmwareVersion.Text = "";
                        label_Count.Text = "";
                        label_Consumption.Text = "";
                        label_Supply.Text = "";
                    }
                }
                else
                {
                    // The case labels use the same strings as the query buttons' Tag values and
                    // the bank-0 item names.
                    switch (name)
                    {
                        // The header line contains the short address, so it is rebuilt as well.
                        case "shortAddress":
                            UpdateTitel();
                            byteControl_ShortAddress.Wert = inputDevice.shortAddress.Wert;
                            byteControl_ShortAddress.Valid = true;
                            break;

                        // The header line contains the port text, so a port change only needs the
                        // header rebuilt.
                        case "port":
                            UpdateTitel();
                            break;

                        case "channelSize":
                            byteControl_ChannelSize.SetValidByte = inputDevice.channelSize;
                            break;

                        case "quiescentMode":
                            jaNeinControl_SignalQuiescent.SetValidBool = inputDevice.quiescentMode;
                            break;

                        case "version":
                            byteControl_Version.SetValidByte = inputDevice.version;
                            break;

                        case "randomHigh":
                            byteControl_RandomHigh.SetValidByte = inputDevice.randomHigh;
                            break;

                        case "randomMid":
                            byteControl_RandomMid.SetValidByte = inputDevice.randomMid;
                            break;

                        case "randomLow":
                            byteControl_RandomLow.SetValidByte = inputDevice.randomLow;
                            break;
                        // Only this case decides whether the bank-2 controls are shown, by
                        // comparing the label text with a fixed GTIN string. If memoryBank_0 is
                        // null, the label keeps its previous text and that text decides.
                        case "gtin":
                            if (memoryBank_0 != null)
                                label_Gtin.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("gtin"));
                            if (label_Gtin.Text == "4008321957085")
                                MemoryBank2VisibleText(true);
                            else
                                MemoryBank2VisibleText(false);
                            break;

                        case "serialNumber":
                            if (memoryBank_0 != null)
                                label_SerialNumber.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("serialNumber"));
                            else
                                label_SerialNumber.Text = "";
                            break;

                        case "deviceIndex":
                            if (memoryBank_0 != null)
                                label_DeviceIndex.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("deviceIndex"));
                            else
                                label_DeviceIndex.Text = "";
                            break;

                        case "firmwareVersion":
                            if (memoryBank_0 != null)
                                label_FirmwareVersion.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("firmwareVersion"));
                            else
                                label_FirmwareVersion.Text = "";
                            break;

                        case "deviceCount":
                            if (memoryBank_0 != null)
                                label_Count.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("deviceCount"));
                            else
                                label_Count.Text = "";
                            break;

                        case "currentConsumption":
                            if (memoryBank_0 != null)
                                label_Consumption.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("currentConsumption"));
                            else
                                label_Consumption.Text = "";
                            break;

                        case "currentSupply":
                            if (memoryBank_0 != null)
                                label_Supply.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("currentSupply"));
                            else
                                label_Supply.Text = "";
                            break;

                        // A title change updates both the edit box and the header line.
                        case "titel":
                            DeviceTitel titel = inputDevice.DeviceTitel;
                            if ((titel != null) && (titel.titel.Valid == true))
                                textBox_Titel.Text = titel.titel.Text;
                            else
                                textBox_Titel.Text = "";
                            UpdateTitel();
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the header as "&lt;title&gt; : &lt;port&gt; &lt;address&gt;", with the title part
        /// included only when it is valid. For example, a valid title "Hall", port text P and short
        /// address 12 give "Hall : P 12"; without a valid title the result is "P 12".
        /// </summary>
        private void UpdateTitel()
        {
            if (inputDevice != null)
            {
                 StringBuilder line = new StringBuilder();
                DeviceTitel titel = inputDevice.DeviceTitel;
                if ((titel != null) && (titel.titel.Valid == true))
                {
                    line.Append(titel.Titel.Text);
                    line.Append(" : ");
                }
                line.Append(DaliHelper.PortToString(inputDevice.port.Wert));
                line.Append(" ");
                line.Append(inputDevice.shortAddress.Wert.ToString());

                label_Titel.Text = line.ToString();
            }
            else
                label_Titel.Text = "No Coupler";
        }

        #endregion

        #region Buttons
        /// <summary>
        /// Shared by the "?" buttons whose Tag holds a property name such as version, channelSize,
        /// quiescentMode or randomHigh. The name is passed to a ScanManager_Base that queries the
        /// device. Any exception, including one from a Tag that is not a string, is caught and
        /// dropped.
        /// </summary>
        private void btn_Query_Click(object sender, System.EventArgs e)
        {
            try
            {
                string name = (string)((Control)sender).Tag;

                if (inputDevice != null)
                {
                    ScanManager_Base parScanManager = new ScanManager_Base(inputDevice, inputDevice.DaliPort, name);
                    parScanManager.Start();
                }

            }
            catch { }
        }


        /// <summary>
        /// Shared by the bank-0 "?" buttons, whose Tag names the single item to read.
        /// errorContainer is cleared first, so the dialog opened by DlgScanResult lists only this
        /// scan's errors.
        /// </summary>
        private void btn_QueryMemoryBank0_Click(object sender, System.EventArgs e)
        {
            try
            {
                string name = (string)((Control)sender).Tag;

                if ((memoryBank_0 != null) && (inputDevice != null))
                {
                    errorContainer.Clear();
                    ScanManager_Base test = new ScanManager_Base(memoryBank_0, inputDevice.DaliPort, name, errorContainer, new ScanResultEventHandler(DlgScanResult));
                    test.Start();
                }

            }
            catch { }
        }
        /// <summary>
        /// Opens the error container's result dialog after each single bank-0 scan, whatever ok and
        /// tag hold.
        /// </summary>
        void DlgScanResult(bool ok, object tag)
        {
            errorContainer.OpenResultDialog(this, true);
        }

        /// <summary>
        /// Reads all seven bank-0 items in one ScanManager_List run. Unlike the single-item query,
        /// it passes no error container or result handler and has no try/catch.
        /// </summary>
        private void btn_QueryMemoryBank_Click(object sender, System.EventArgs e)
        {
           if ((memoryBank_0 != null) && (inputDevice != null))
            {
                DataItemDiscriptorList list = new DataItemDiscriptorList();

                list.AddItem("gtin");
                list.AddItem("serialNumber");
                list.AddItem("deviceIndex");
                list.AddItem("firmwareVersion");
                list.AddItem("deviceCount");
                list.AddItem("currentConsumption");
                list.AddItem("currentSupply");

                ScanManager_Base parScanManager = new ScanManager_List(list, memoryBank_0, inputDevice.DaliPort, null, null);
                parScanManager.Start();
            }
        }

        private void btn_SendShortAddress_Click(object sender, EventArgs e)
        {
 
            if (inputDevice != null)
            {
                Byte shortAddress = byteControl_ShortAddress.Wert;
                // Values from 64 to 254 are folded to 255, so only 0 to 63 or 255 are sent. For
                // example, 70 becomes 255.
                if ((shortAddress > 63)&&(shortAddress != 255))
                    shortAddress = 255;
                 
                DaliSequence sequence = new DaliSequence(TypePriority.highPriority);
                // For 255 the payload is 0xff. Any other address is shifted left and gets bit 0
                // set, so 10 becomes (10 << 1) | 1 = 21 = 0x15.
                if (shortAddress == 255)
                    sequence.AddThreeByteCommand(0xa3, 0xff, 0xff, null);
                else
                    sequence.AddThreeByteCommand(0xa3, 0xff, (byte)((shortAddress << 1) | 0x01), null);

                // The same frame is added twice, one after the other, within the same
                // high-priority sequence.
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x80, null); 
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x80, null);
       
                // The local model changes only when SendSequence returns true.
                if(inputDevice.SendSequence(sequence))
                {
                    // Every link of this chain must be non-null and spy mode must be off.
                    // Otherwise the device keeps its old shortAddress even after a successful
                    // send.
                    if ((daliPortContainer != null) &&
                        (daliPortContainer.daliUnit != null) &&
                        (daliPortContainer.daliUnit.daliUnitProperties != null) &&
                        (daliPortContainer.daliUnit.daliUnitProperties.SpyEnabled == false))
                    {
                        inputDevice.shortAddress.ValidWert = shortAddress;

                        // Only for 255 is the container also told through UpdateShortAddress, in
                        // addition to the ValidWert change.
                        if (shortAddress > 63)
                        {
                            inputDevice.inputDeviceContainer.UpdateShortAddress(inputDevice, shortAddress);
                        }                      
                    }
      
                }
        
            }
                
        }
        #endregion

        #region Helfer

        /// <summary>
        /// Passes the edited text to DeviceTitel.ChangeTitel, and does nothing when the device has
        /// no title object. This handler updates no controls itself.
        /// </summary>
        private void btn_UpdateTitel_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DeviceTitel titel = inputDevice.DeviceTitel;
                if (titel != null)
                    titel.ChangeTitel(textBox_Titel.Text);
            }


        }
        /// <summary>
        /// The four signal and quiescent handlers differ only in the last byte. Each sends one
        /// high-priority sequence that holds its frame twice, and each ignores the SendSequence
        /// result.
        /// </summary>
        private void btn_SignalEnable_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DaliSequence sequence = new DaliSequence(TypePriority.highPriority);

                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x27, null);
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x27, null);

                inputDevice.SendSequence(sequence);
            }
        }

        private void btn_SignalDisable_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DaliSequence sequence = new DaliSequence(TypePriority.highPriority);

                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x28, null);
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x28, null);

                inputDevice.SendSequence(sequence);
            }
        }

        private void btn_QuiescentEnable_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DaliSequence sequence = new DaliSequence(TypePriority.highPriority);

                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x29, null);
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x29, null);

                inputDevice.SendSequence(sequence);
            }
        }

        private void btn_QuiescentDisable_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DaliSequence sequence = new DaliSequence(TypePriority.highPriority);

                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x2a, null);
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x2a, null);

                inputDevice.SendSequence(sequence);
            }
        }

        /// <summary>
        /// Sends the same frame Terminate sends, but only while flagSendIdentify is set, so a
        /// device switch sends nothing when no identify was started. This sequence uses
        /// DaliSequence's default priority, unlike the configuration buttons.
        /// </summary>
        private void StopIdentify()
        {
            if (inputDevice != null)
            {
                if (flagSendIdentify == true)
                {
                    DaliSequence sequence = new DaliSequence();

                    sequence.AddThreeByteCommand(0xa1, 0xff, 0x00, null);
                    inputDevice.SendSequence(sequence);

                    flagSendIdentify = false;
                }
            }
        }
        /// <summary>
        /// The terminating frame goes out first, then the identify frame. Afterwards the flag marks
        /// identify as running, whatever SendSequence returned.
        /// </summary>
        private void btn_IdentifyDevice_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DaliSequence sequence = new DaliSequence();

                sequence.AddThreeByteCommand(0xa1, 0xff, 0x00, null);
                sequence.AddThreeByteCommand(inputDevice.HighByteEins, 0xc0, 0x0c, null);

                inputDevice.SendSequence(sequence);

                flagSendIdentify = true;
            }
        }

        /// <summary>
        /// Sends the terminating frame and clears the flag unconditionally, even if no identify was
        /// ever started.
        /// </summary>
        private void btn_Terminate_Click(object sender, System.EventArgs e)
        {
            if (inputDevice != null)
            {
                DaliSequence sequence = new DaliSequence();

                sequence.AddThreeByteCommand(0xa1, 0xff, 0x00, null);
                inputDevice.SendSequence(sequence);

                flagSendIdentify = false;
            }
        }

        /// <summary>
        /// Reuses the button handlers with null arguments; both handlers ignore sender and e.
        /// </summary>
        private void checkBox_AutoIdentify_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_AutoIdentify.Checked == true)
                btn_IdentifyDevice_Click(null, null);
            else
                btn_Terminate_Click(null, null);
        }
        /// <summary>
        /// Only ever starts identify. Unlike the checkbox handler, it never sends Terminate, so an
        /// unticked box leaves the newly selected device alone.
        /// </summary>
        private void CheckAutoIdentify()
        {
            if (checkBox_AutoIdentify.Checked == true)
                btn_IdentifyDevice_Click(null, null);
        }
        private delegate void TypeDlgMemoryBank2Visible(bool parVisible);
        /// <summary>
        /// InvokeRequired is checked on memoryBankControl_2 but the call goes through this control.
        /// Both are created in the same constructor, so the delegate runs on the thread that owns
        /// the child controls.
        /// </summary>
        private void MemoryBank2VisibleText(bool parVisible)
        {
            if (memoryBankControl_2.InvokeRequired == true)
            {
                TypeDlgMemoryBank2Visible parDlgVariable = new TypeDlgMemoryBank2Visible(DlgMemoryBank2Visible);
                this.Invoke(parDlgVariable, new object[] { parVisible });
            }
            else
                DlgMemoryBank2Visible(parVisible);
        }
        /// <summary>
        /// Shows or hides the bank-2 view and its query button together; the designer starts both
        /// hidden.
        /// </summary>
        private void DlgMemoryBank2Visible(bool parVisible)
        {
            memoryBankControl_2.Visible = parVisible;
            btn_QueryMemoryBank_2.Visible = parVisible;
        }


        /// <summary>
        /// Scans bank 2 through the bank itself, with DlgScanMemoryBank2Result as the result
        /// handler.
        /// </summary>
        private void btn_QueryMemoryBank_2_Click(object sender, System.EventArgs e)
        {
            if (memoryBank_2 != null)
            {
                memoryBank_2.Scan(new ScanResultEventHandler(DlgScanMemoryBank2Result));

            }

        }
        public void DlgScanMemoryBank2Result(bool ok, object tag)
        {
            
        }
      
        #endregion

        #region Update Firmware
        private void btn_FirmwareUpdate_Click(object sender, EventArgs e)
        {
        }
        #endregion
 
        private void btn_Test_Click(object sender, EventArgs e)
        {

        }

        #region Designer
        /// <summary>
        /// Child controls created by InitializeComponent. Each "?" button carries its property name
        /// or bank-0 item name in Tag, and the shared query handlers read that Tag.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button btn_QueryRandomAddressHigh;
        private System.Windows.Forms.Button btn_QueryRandomAddressMid;
        private System.Windows.Forms.Button btn_QueryRandomAddressLow;
        private System.Windows.Forms.Label label31;
        private ByteControl byteControl_RandomLow;
        private ByteControl byteControl_RandomMid;
        private System.Windows.Forms.Label label32;
        private ByteControl byteControl_RandomHigh;
        private System.Windows.Forms.Label label33;
        private ByteControl byteControl_Version;
        private System.Windows.Forms.Button btn_QueryVersion;
        private System.Windows.Forms.Label label5;
        private ByteControl byteControl_ChannelSize;
        private System.Windows.Forms.Button btn_QueryChannelSize;
        private System.Windows.Forms.Label label8;
        private LabelControl label_Titel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Data;
        private System.Windows.Forms.TabPage tabPage_Configuration;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_QuerySignalQuiescent;
        private JaNeinControl jaNeinControl_SignalQuiescent;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btn_QuiescentDisable;
        private System.Windows.Forms.Button btn_QuiescentEnable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_IdentifyDevice;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label26;
        private LabelControl label_Gtin;
        private LabelControl label_FirmwareVersion;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label36;
        private LabelControl label_SerialNumber;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label35;
        private ByteControl byteControl_ShortAddress;
        private System.Windows.Forms.Button btn_SendShortAddress;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btn_Terminate;
        private LabelControl label_DeviceIndex;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private LabelControl label_Supply;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label6;
        private LabelControl label_Consumption;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label3;
        private LabelControl label_Count;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_QueryRandomAddress;
        private System.Windows.Forms.Button btn_QueryMemoryBank;
        private MemoryBankControl memoryBankControl_2;
        private System.Windows.Forms.Button btn_QueryMemoryBank_2;
        private System.Windows.Forms.Button btn_UpdateTitel;
        private System.Windows.Forms.Label label7;
        private TextBoxControl textBox_Titel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPage_Util;
        private System.Windows.Forms.Panel panel3;
        private TextBoxControl textBoxControl1;
        private System.Windows.Forms.Button btn_FirmwareUpdate;
        private System.Windows.Forms.CheckBox checkBox_AutoIdentify;

        /// <summary>
        /// Disposes the designer components when disposing is true, then releases the base
        /// control's resources.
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
        /// Builds the three tab pages and wires the events. Layout is suspended on every container
        /// first and resumed at the end, so positions are applied in one pass. The query buttons
        /// share handlers: btn_Query_Click for device properties and btn_QueryMemoryBank0_Click for
        /// single bank-0 items. The Tag string set on each button is the only thing that tells them
        /// apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.label55 = new System.Windows.Forms.Label();
            this.btn_QueryRandomAddressHigh = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddressMid = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddressLow = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.btn_QueryVersion = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_QueryChannelSize = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Data = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_QueryMemoryBank_2 = new System.Windows.Forms.Button();
            this.memoryBankControl_2 = new MemoryBankControl();
            this.btn_QueryMemoryBank = new System.Windows.Forms.Button();
            this.label_Supply = new LabelControl();
            this.button7 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Consumption = new LabelControl();
            this.button6 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Count = new LabelControl();
            this.button5 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label_DeviceIndex = new LabelControl();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_FirmwareVersion = new LabelControl();
            this.btn_QuerySignalQuiescent = new System.Windows.Forms.Button();
            this.jaNeinControl_SignalQuiescent = new JaNeinControl();
            this.button4 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_SerialNumber = new LabelControl();
            this.byteControl_Version = new ByteControl();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_QuiescentDisable = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btn_QuiescentEnable = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Gtin = new LabelControl();
            this.byteControl_ChannelSize = new ByteControl();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage_Configuration = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btn_UpdateTitel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_Titel = new TextBoxControl();
            this.btn_QueryRandomAddress = new System.Windows.Forms.Button();
            this.btn_Terminate = new System.Windows.Forms.Button();
            this.btn_Test = new System.Windows.Forms.Button();
            this.byteControl_ShortAddress = new ByteControl();
            this.btn_SendShortAddress = new System.Windows.Forms.Button();
            this.btn_IdentifyDevice = new System.Windows.Forms.Button();
            this.byteControl_RandomHigh = new ByteControl();
            this.label37 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.byteControl_RandomMid = new ByteControl();
            this.byteControl_RandomLow = new ByteControl();
            this.tabPage_Util = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBoxControl1 = new TextBoxControl();
            this.btn_FirmwareUpdate = new System.Windows.Forms.Button();
            this.label_Titel = new LabelControl();
            this.checkBox_AutoIdentify = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabPage_Data.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_Configuration.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage_Util.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label55.Location = new System.Drawing.Point(0, 210);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(200, 1);
            this.label55.TabIndex = 153;
            // 
            // btn_QueryRandomAddressHigh
            // 
            this.btn_QueryRandomAddressHigh.Location = new System.Drawing.Point(177, 125);
            this.btn_QueryRandomAddressHigh.Name = "btn_QueryRandomAddressHigh";
            this.btn_QueryRandomAddressHigh.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryRandomAddressHigh.TabIndex = 152;
            this.btn_QueryRandomAddressHigh.Tag = "randomHigh";
            this.btn_QueryRandomAddressHigh.Text = "?";
            this.btn_QueryRandomAddressHigh.UseVisualStyleBackColor = true;
            this.btn_QueryRandomAddressHigh.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_QueryRandomAddressMid
            // 
            this.btn_QueryRandomAddressMid.Location = new System.Drawing.Point(177, 151);
            this.btn_QueryRandomAddressMid.Name = "btn_QueryRandomAddressMid";
            this.btn_QueryRandomAddressMid.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryRandomAddressMid.TabIndex = 151;
            this.btn_QueryRandomAddressMid.Tag = "randomMid";
            this.btn_QueryRandomAddressMid.Text = "?";
            this.btn_QueryRandomAddressMid.UseVisualStyleBackColor = true;
            this.btn_QueryRandomAddressMid.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_QueryRandomAddressLow
            // 
            this.btn_QueryRandomAddressLow.Location = new System.Drawing.Point(177, 177);
            this.btn_QueryRandomAddressLow.Name = "btn_QueryRandomAddressLow";
            this.btn_QueryRandomAddressLow.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryRandomAddressLow.TabIndex = 150;
            this.btn_QueryRandomAddressLow.Tag = "randomLow";
            this.btn_QueryRandomAddressLow.Text = "?";
            this.btn_QueryRandomAddressLow.UseVisualStyleBackColor = true;
            this.btn_QueryRandomAddressLow.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(1, 177);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 19);
            this.label31.TabIndex = 145;
            this.label31.Text = "Random Add. Low:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(5, 151);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(96, 19);
            this.label32.TabIndex = 147;
            this.label32.Text = "Random Add. Mid:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(1, 125);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 19);
            this.label33.TabIndex = 149;
            this.label33.Text = "Random Add. High:";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_QueryVersion
            // 
            this.btn_QueryVersion.Location = new System.Drawing.Point(176, 12);
            this.btn_QueryVersion.Name = "btn_QueryVersion";
            this.btn_QueryVersion.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryVersion.TabIndex = 166;
            this.btn_QueryVersion.Tag = "version";
            this.btn_QueryVersion.Text = "?";
            this.btn_QueryVersion.UseVisualStyleBackColor = true;
            this.btn_QueryVersion.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 19);
            this.label5.TabIndex = 167;
            this.label5.Text = "Version";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_QueryChannelSize
            // 
            this.btn_QueryChannelSize.Location = new System.Drawing.Point(176, 38);
            this.btn_QueryChannelSize.Name = "btn_QueryChannelSize";
            this.btn_QueryChannelSize.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryChannelSize.TabIndex = 175;
            this.btn_QueryChannelSize.Tag = "channelSize";
            this.btn_QueryChannelSize.Text = "?";
            this.btn_QueryChannelSize.UseVisualStyleBackColor = true;
            this.btn_QueryChannelSize.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 19);
            this.label8.TabIndex = 176;
            this.label8.Text = "Channel Size:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl.Controls.Add(this.tabPage_Data);
            this.tabControl.Controls.Add(this.tabPage_Configuration);
            this.tabControl.Controls.Add(this.tabPage_Util);
            this.tabControl.Location = new System.Drawing.Point(0, 20);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(252, 708);
            this.tabControl.TabIndex = 187;
            // 
            // tabPage_Data
            // 
            this.tabPage_Data.Controls.Add(this.panel1);
            this.tabPage_Data.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Data.Name = "tabPage_Data";
            this.tabPage_Data.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Data.Size = new System.Drawing.Size(244, 682);
            this.tabPage_Data.TabIndex = 0;
            this.tabPage_Data.Text = "Data";
            this.tabPage_Data.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btn_QueryMemoryBank_2);
            this.panel1.Controls.Add(this.memoryBankControl_2);
            this.panel1.Controls.Add(this.btn_QueryMemoryBank);
            this.panel1.Controls.Add(this.label_Supply);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label_Consumption);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label_Count);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_DeviceIndex);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label_FirmwareVersion);
            this.panel1.Controls.Add(this.btn_QuerySignalQuiescent);
            this.panel1.Controls.Add(this.jaNeinControl_SignalQuiescent);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btn_QueryVersion);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label_SerialNumber);
            this.panel1.Controls.Add(this.byteControl_Version);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.btn_QuiescentDisable);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.btn_QuiescentEnable);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label_Gtin);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.byteControl_ChannelSize);
            this.panel1.Controls.Add(this.btn_QueryChannelSize);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 676);
            this.panel1.TabIndex = 0;
            // 
            // btn_QueryMemoryBank_2
            // 
            this.btn_QueryMemoryBank_2.Location = new System.Drawing.Point(176, 396);
            this.btn_QueryMemoryBank_2.Name = "btn_QueryMemoryBank_2";
            this.btn_QueryMemoryBank_2.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryMemoryBank_2.TabIndex = 229;
            this.btn_QueryMemoryBank_2.Tag = "gtin";
            this.btn_QueryMemoryBank_2.Text = "?";
            this.btn_QueryMemoryBank_2.UseVisualStyleBackColor = true;
            this.btn_QueryMemoryBank_2.Visible = false;
            this.btn_QueryMemoryBank_2.Click += new System.EventHandler(this.btn_QueryMemoryBank_2_Click);
            // 
            // memoryBankControl_2
            // 
            this.memoryBankControl_2.Location = new System.Drawing.Point(0, 416);
            this.memoryBankControl_2.MemoryBank = null;
            this.memoryBankControl_2.Name = "memoryBankControl_2";
            this.memoryBankControl_2.Size = new System.Drawing.Size(192, 199);
            this.memoryBankControl_2.TabIndex = 228;
            this.memoryBankControl_2.Visible = false;
            // 
            // btn_QueryMemoryBank
            // 
            this.btn_QueryMemoryBank.Location = new System.Drawing.Point(176, 156);
            this.btn_QueryMemoryBank.Name = "btn_QueryMemoryBank";
            this.btn_QueryMemoryBank.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryMemoryBank.TabIndex = 227;
            this.btn_QueryMemoryBank.Tag = "gtin";
            this.btn_QueryMemoryBank.Text = "?";
            this.btn_QueryMemoryBank.UseVisualStyleBackColor = true;
            this.btn_QueryMemoryBank.Click += new System.EventHandler(this.btn_QueryMemoryBank_Click);
            // 
            // label_Supply
            // 
            this.label_Supply.BackColor = System.Drawing.SystemColors.Control;
            this.label_Supply.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Supply.Location = new System.Drawing.Point(76, 368);
            this.label_Supply.Name = "label_Supply";
            this.label_Supply.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_Supply.SaveEnabled = true;
            this.label_Supply.Size = new System.Drawing.Size(100, 20);
            this.label_Supply.TabIndex = 226;
            this.label_Supply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(176, 368);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(16, 20);
            this.button7.TabIndex = 224;
            this.button7.Tag = "currentSupply";
            this.button7.Text = "?";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 368);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 19);
            this.label6.TabIndex = 225;
            this.label6.Text = "Supply:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Consumption
            // 
            this.label_Consumption.BackColor = System.Drawing.SystemColors.Control;
            this.label_Consumption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Consumption.Location = new System.Drawing.Point(76, 340);
            this.label_Consumption.Name = "label_Consumption";
            this.label_Consumption.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_Consumption.SaveEnabled = true;
            this.label_Consumption.Size = new System.Drawing.Size(100, 20);
            this.label_Consumption.TabIndex = 223;
            this.label_Consumption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(176, 340);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(16, 20);
            this.button6.TabIndex = 221;
            this.button6.Tag = "currentConsumption";
            this.button6.Text = "?";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 19);
            this.label3.TabIndex = 222;
            this.label3.Text = "Consumption:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Count
            // 
            this.label_Count.BackColor = System.Drawing.SystemColors.Control;
            this.label_Count.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Count.Location = new System.Drawing.Point(76, 312);
            this.label_Count.Name = "label_Count";
            this.label_Count.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_Count.SaveEnabled = true;
            this.label_Count.Size = new System.Drawing.Size(100, 20);
            this.label_Count.TabIndex = 220;
            this.label_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(176, 312);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(16, 20);
            this.button5.TabIndex = 218;
            this.button5.Tag = "deviceCount";
            this.button5.Text = "?";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 312);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 19);
            this.label2.TabIndex = 219;
            this.label2.Text = "Count:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DeviceIndex
            // 
            this.label_DeviceIndex.BackColor = System.Drawing.SystemColors.Control;
            this.label_DeviceIndex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_DeviceIndex.Location = new System.Drawing.Point(76, 244);
            this.label_DeviceIndex.Name = "label_DeviceIndex";
            this.label_DeviceIndex.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_DeviceIndex.SaveEnabled = true;
            this.label_DeviceIndex.Size = new System.Drawing.Size(100, 20);
            this.label_DeviceIndex.TabIndex = 217;
            this.label_DeviceIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(176, 244);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(16, 20);
            this.button1.TabIndex = 215;
            this.button1.Tag = "deviceIndex";
            this.button1.Text = "?";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 244);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 19);
            this.label1.TabIndex = 216;
            this.label1.Text = "Index:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label27.Location = new System.Drawing.Point(128, 156);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 19);
            this.label27.TabIndex = 207;
            this.label27.Text = "Infos";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_FirmwareVersion
            // 
            this.label_FirmwareVersion.BackColor = System.Drawing.SystemColors.Control;
            this.label_FirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_FirmwareVersion.Location = new System.Drawing.Point(76, 284);
            this.label_FirmwareVersion.Name = "label_FirmwareVersion";
            this.label_FirmwareVersion.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_FirmwareVersion.SaveEnabled = true;
            this.label_FirmwareVersion.Size = new System.Drawing.Size(100, 20);
            this.label_FirmwareVersion.TabIndex = 214;
            this.label_FirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_QuerySignalQuiescent
            // 
            this.btn_QuerySignalQuiescent.Location = new System.Drawing.Point(176, 92);
            this.btn_QuerySignalQuiescent.Name = "btn_QuerySignalQuiescent";
            this.btn_QuerySignalQuiescent.Size = new System.Drawing.Size(16, 20);
            this.btn_QuerySignalQuiescent.TabIndex = 203;
            this.btn_QuerySignalQuiescent.Tag = "quiescentMode";
            this.btn_QuerySignalQuiescent.Text = "?";
            this.btn_QuerySignalQuiescent.UseVisualStyleBackColor = true;
            this.btn_QuerySignalQuiescent.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // jaNeinControl_SignalQuiescent
            // 
            this.jaNeinControl_SignalQuiescent.Location = new System.Drawing.Point(100, 92);
            this.jaNeinControl_SignalQuiescent.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNeinControl_SignalQuiescent.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNeinControl_SignalQuiescent.Name = "jaNeinControl_SignalQuiescent";
            this.jaNeinControl_SignalQuiescent.Size = new System.Drawing.Size(72, 21);
            this.jaNeinControl_SignalQuiescent.TabIndex = 202;
            this.jaNeinControl_SignalQuiescent.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.jaNeinControl_SignalQuiescent.Valid = false;
            this.jaNeinControl_SignalQuiescent.ValidEnable = false;
            this.jaNeinControl_SignalQuiescent.Wert = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(176, 284);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(16, 20);
            this.button4.TabIndex = 212;
            this.button4.Tag = "firmwareVersion";
            this.button4.Text = "?";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(4, 284);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(72, 19);
            this.label36.TabIndex = 213;
            this.label36.Text = "Firmware:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(4, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(92, 19);
            this.label15.TabIndex = 201;
            this.label15.Text = "Signal Quiescent:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(4, 188);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 19);
            this.label26.TabIndex = 204;
            this.label26.Text = "GTIN (EAN):";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SerialNumber
            // 
            this.label_SerialNumber.BackColor = System.Drawing.SystemColors.Control;
            this.label_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_SerialNumber.Location = new System.Drawing.Point(76, 216);
            this.label_SerialNumber.Name = "label_SerialNumber";
            this.label_SerialNumber.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_SerialNumber.SaveEnabled = true;
            this.label_SerialNumber.Size = new System.Drawing.Size(100, 20);
            this.label_SerialNumber.TabIndex = 211;
            this.label_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_Version
            // 
            this.byteControl_Version.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Version.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Version.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Version.DefaultWert = ((byte)(0));
            this.byteControl_Version.IgnoreInvalidValues = false;
            this.byteControl_Version.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Version.InputMask = true;
            this.byteControl_Version.InputMaskEnable = true;
            this.byteControl_Version.InputMode = TypByteFormatInputMode.Decimal;
            this.byteControl_Version.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Version.Location = new System.Drawing.Point(100, 12);
            this.byteControl_Version.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Version.MaxWert = ((byte)(255));
            this.byteControl_Version.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Version.MinWert = ((byte)(0));
            this.byteControl_Version.Name = "byteControl_Version";
            this.byteControl_Version.ReadOnly = false;
            this.byteControl_Version.ShowDisableForMask = false;
            this.byteControl_Version.ShowInvalid = false;
            this.byteControl_Version.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Version.StartWithOne = false;
            this.byteControl_Version.TabIndex = 168;
            this.byteControl_Version.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Version.Valid = false;
            this.byteControl_Version.ValidEnable = true;
            this.byteControl_Version.Wert = ((byte)(0));
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(176, 188);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(16, 20);
            this.button2.TabIndex = 203;
            this.button2.Tag = "gtin";
            this.button2.Text = "?";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // btn_QuiescentDisable
            // 
            this.btn_QuiescentDisable.Location = new System.Drawing.Point(148, 120);
            this.btn_QuiescentDisable.Name = "btn_QuiescentDisable";
            this.btn_QuiescentDisable.Size = new System.Drawing.Size(52, 21);
            this.btn_QuiescentDisable.TabIndex = 200;
            this.btn_QuiescentDisable.Text = "Disable";
            this.btn_QuiescentDisable.Click += new System.EventHandler(this.btn_QuiescentDisable_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(176, 216);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(16, 20);
            this.button3.TabIndex = 209;
            this.button3.Tag = "serialNumber";
            this.button3.Text = "?";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btn_QueryMemoryBank0_Click);
            // 
            // btn_QuiescentEnable
            // 
            this.btn_QuiescentEnable.Location = new System.Drawing.Point(92, 120);
            this.btn_QuiescentEnable.Name = "btn_QuiescentEnable";
            this.btn_QuiescentEnable.Size = new System.Drawing.Size(52, 21);
            this.btn_QuiescentEnable.TabIndex = 199;
            this.btn_QuiescentEnable.Text = "Enable";
            this.btn_QuiescentEnable.Click += new System.EventHandler(this.btn_QuiescentEnable_Click);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label34.Location = new System.Drawing.Point(0, 164);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(200, 1);
            this.label34.TabIndex = 206;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(4, 216);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(72, 19);
            this.label35.TabIndex = 210;
            this.label35.Text = "Serien-Nr.:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label4.Location = new System.Drawing.Point(117, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 19);
            this.label4.TabIndex = 195;
            this.label4.Text = "Signal";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Gtin
            // 
            this.label_Gtin.BackColor = System.Drawing.SystemColors.Control;
            this.label_Gtin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Gtin.Location = new System.Drawing.Point(76, 188);
            this.label_Gtin.Name = "label_Gtin";
            this.label_Gtin.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_Gtin.SaveEnabled = true;
            this.label_Gtin.Size = new System.Drawing.Size(100, 20);
            this.label_Gtin.TabIndex = 208;
            this.label_Gtin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_ChannelSize
            // 
            this.byteControl_ChannelSize.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ChannelSize.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ChannelSize.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ChannelSize.DefaultWert = ((byte)(0));
            this.byteControl_ChannelSize.IgnoreInvalidValues = false;
            this.byteControl_ChannelSize.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_ChannelSize.InputMask = true;
            this.byteControl_ChannelSize.InputMaskEnable = true;
            this.byteControl_ChannelSize.InputMode = TypByteFormatInputMode.Decimal;
            this.byteControl_ChannelSize.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ChannelSize.Location = new System.Drawing.Point(100, 38);
            this.byteControl_ChannelSize.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ChannelSize.MaxWert = ((byte)(255));
            this.byteControl_ChannelSize.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ChannelSize.MinWert = ((byte)(0));
            this.byteControl_ChannelSize.Name = "byteControl_ChannelSize";
            this.byteControl_ChannelSize.ReadOnly = true;
            this.byteControl_ChannelSize.ShowDisableForMask = false;
            this.byteControl_ChannelSize.ShowInvalid = false;
            this.byteControl_ChannelSize.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ChannelSize.StartWithOne = false;
            this.byteControl_ChannelSize.TabIndex = 177;
            this.byteControl_ChannelSize.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ChannelSize.Valid = false;
            this.byteControl_ChannelSize.ValidEnable = true;
            this.byteControl_ChannelSize.Wert = ((byte)(0));
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label11.Location = new System.Drawing.Point(1, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 1);
            this.label11.TabIndex = 194;
            // 
            // tabPage_Configuration
            // 
            this.tabPage_Configuration.Controls.Add(this.panel2);
            this.tabPage_Configuration.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Configuration.Name = "tabPage_Configuration";
            this.tabPage_Configuration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Configuration.Size = new System.Drawing.Size(244, 682);
            this.tabPage_Configuration.TabIndex = 1;
            this.tabPage_Configuration.Text = "Address";
            this.tabPage_Configuration.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.checkBox_AutoIdentify);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.btn_UpdateTitel);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.textBox_Titel);
            this.panel2.Controls.Add(this.btn_QueryRandomAddress);
            this.panel2.Controls.Add(this.btn_Terminate);
            this.panel2.Controls.Add(this.btn_Test);
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.byteControl_ShortAddress);
            this.panel2.Controls.Add(this.btn_SendShortAddress);
            this.panel2.Controls.Add(this.btn_IdentifyDevice);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.byteControl_RandomHigh);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.btn_QueryRandomAddressMid);
            this.panel2.Controls.Add(this.btn_QueryRandomAddressLow);
            this.panel2.Controls.Add(this.btn_QueryRandomAddressHigh);
            this.panel2.Controls.Add(this.byteControl_RandomMid);
            this.panel2.Controls.Add(this.byteControl_RandomLow);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 676);
            this.panel2.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label9.Location = new System.Drawing.Point(64, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 19);
            this.label9.TabIndex = 221;
            this.label9.Text = "Random Address";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label28.Location = new System.Drawing.Point(113, 40);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(52, 19);
            this.label28.TabIndex = 220;
            this.label28.Text = "Type";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label29.Location = new System.Drawing.Point(1, 48);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(200, 1);
            this.label29.TabIndex = 219;
            // 
            // btn_UpdateTitel
            // 
            this.btn_UpdateTitel.Location = new System.Drawing.Point(176, 61);
            this.btn_UpdateTitel.Name = "btn_UpdateTitel";
            this.btn_UpdateTitel.Size = new System.Drawing.Size(18, 20);
            this.btn_UpdateTitel.TabIndex = 218;
            this.btn_UpdateTitel.Tag = "160";
            this.btn_UpdateTitel.Text = ">";
            this.btn_UpdateTitel.UseVisualStyleBackColor = true;
            this.btn_UpdateTitel.Click += new System.EventHandler(this.btn_UpdateTitel_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(50, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 19);
            this.label7.TabIndex = 217;
            this.label7.Text = "Titel:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Titel
            // 
            this.textBox_Titel.EnabledSave = true;
            this.textBox_Titel.Location = new System.Drawing.Point(100, 62);
            this.textBox_Titel.Name = "textBox_Titel";
            this.textBox_Titel.Size = new System.Drawing.Size(76, 20);
            this.textBox_Titel.TabIndex = 216;
            this.textBox_Titel.VisibleSave = false;
            // 
            // btn_QueryRandomAddress
            // 
            this.btn_QueryRandomAddress.Location = new System.Drawing.Point(176, 94);
            this.btn_QueryRandomAddress.Name = "btn_QueryRandomAddress";
            this.btn_QueryRandomAddress.Size = new System.Drawing.Size(16, 20);
            this.btn_QueryRandomAddress.TabIndex = 210;
            this.btn_QueryRandomAddress.Tag = "randomAddress";
            this.btn_QueryRandomAddress.Text = "?";
            this.btn_QueryRandomAddress.UseVisualStyleBackColor = true;
            this.btn_QueryRandomAddress.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_Terminate
            // 
            this.btn_Terminate.Location = new System.Drawing.Point(116, 234);
            this.btn_Terminate.Name = "btn_Terminate";
            this.btn_Terminate.Size = new System.Drawing.Size(76, 36);
            this.btn_Terminate.TabIndex = 209;
            this.btn_Terminate.Text = "Terminate";
            this.btn_Terminate.Click += new System.EventHandler(this.btn_Terminate_Click);
            // 
            // btn_Test
            // 
            this.btn_Test.Location = new System.Drawing.Point(67, 355);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(60, 24);
            this.btn_Test.TabIndex = 202;
            this.btn_Test.Text = "Test";
            this.btn_Test.Visible = false;
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // byteControl_ShortAddress
            // 
            this.byteControl_ShortAddress.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ShortAddress.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ShortAddress.DefaultWert = ((byte)(0));
            this.byteControl_ShortAddress.IgnoreInvalidValues = false;
            this.byteControl_ShortAddress.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_ShortAddress.InputMask = true;
            this.byteControl_ShortAddress.InputMaskEnable = true;
            this.byteControl_ShortAddress.InputMode = TypByteFormatInputMode.Decimal;
            this.byteControl_ShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ShortAddress.Location = new System.Drawing.Point(100, 12);
            this.byteControl_ShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ShortAddress.MaxWert = ((byte)(255));
            this.byteControl_ShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ShortAddress.MinWert = ((byte)(0));
            this.byteControl_ShortAddress.Name = "byteControl_ShortAddress";
            this.byteControl_ShortAddress.ReadOnly = false;
            this.byteControl_ShortAddress.ShowDisableForMask = false;
            this.byteControl_ShortAddress.ShowInvalid = false;
            this.byteControl_ShortAddress.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ShortAddress.StartWithOne = false;
            this.byteControl_ShortAddress.TabIndex = 208;
            this.byteControl_ShortAddress.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ShortAddress.Valid = false;
            this.byteControl_ShortAddress.ValidEnable = true;
            this.byteControl_ShortAddress.Wert = ((byte)(0));
            // 
            // btn_SendShortAddress
            // 
            this.btn_SendShortAddress.Location = new System.Drawing.Point(176, 12);
            this.btn_SendShortAddress.Name = "btn_SendShortAddress";
            this.btn_SendShortAddress.Size = new System.Drawing.Size(18, 20);
            this.btn_SendShortAddress.TabIndex = 207;
            this.btn_SendShortAddress.Tag = "160";
            this.btn_SendShortAddress.Text = ">";
            this.btn_SendShortAddress.UseVisualStyleBackColor = true;
            this.btn_SendShortAddress.Click += new System.EventHandler(this.btn_SendShortAddress_Click);
            // 
            // btn_IdentifyDevice
            // 
            this.btn_IdentifyDevice.Location = new System.Drawing.Point(28, 234);
            this.btn_IdentifyDevice.Name = "btn_IdentifyDevice";
            this.btn_IdentifyDevice.Size = new System.Drawing.Size(76, 36);
            this.btn_IdentifyDevice.TabIndex = 194;
            this.btn_IdentifyDevice.Text = "Identify Device";
            this.btn_IdentifyDevice.Click += new System.EventHandler(this.btn_IdentifyDevice_Click);
            // 
            // byteControl_RandomHigh
            // 
            this.byteControl_RandomHigh.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomHigh.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomHigh.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomHigh.DefaultWert = ((byte)(254));
            this.byteControl_RandomHigh.IgnoreInvalidValues = false;
            this.byteControl_RandomHigh.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomHigh.InputMask = false;
            this.byteControl_RandomHigh.InputMaskEnable = true;
            this.byteControl_RandomHigh.InputMode = TypByteFormatInputMode.Decimal;
            this.byteControl_RandomHigh.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomHigh.Location = new System.Drawing.Point(101, 125);
            this.byteControl_RandomHigh.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomHigh.MaxWert = ((byte)(255));
            this.byteControl_RandomHigh.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomHigh.MinWert = ((byte)(0));
            this.byteControl_RandomHigh.Name = "byteControl_RandomHigh";
            this.byteControl_RandomHigh.ReadOnly = true;
            this.byteControl_RandomHigh.ShowDisableForMask = false;
            this.byteControl_RandomHigh.ShowInvalid = false;
            this.byteControl_RandomHigh.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RandomHigh.StartWithOne = false;
            this.byteControl_RandomHigh.TabIndex = 148;
            this.byteControl_RandomHigh.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RandomHigh.Valid = false;
            this.byteControl_RandomHigh.ValidEnable = true;
            this.byteControl_RandomHigh.Wert = ((byte)(0));
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(20, 12);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 19);
            this.label37.TabIndex = 206;
            this.label37.Text = "Short Address:";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label12.Location = new System.Drawing.Point(0, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(200, 1);
            this.label12.TabIndex = 190;
            // 
            // byteControl_RandomMid
            // 
            this.byteControl_RandomMid.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomMid.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomMid.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomMid.DefaultWert = ((byte)(254));
            this.byteControl_RandomMid.IgnoreInvalidValues = false;
            this.byteControl_RandomMid.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomMid.InputMask = false;
            this.byteControl_RandomMid.InputMaskEnable = true;
            this.byteControl_RandomMid.InputMode = TypByteFormatInputMode.Decimal;
            this.byteControl_RandomMid.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomMid.Location = new System.Drawing.Point(101, 151);
            this.byteControl_RandomMid.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomMid.MaxWert = ((byte)(255));
            this.byteControl_RandomMid.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomMid.MinWert = ((byte)(0));
            this.byteControl_RandomMid.Name = "byteControl_RandomMid";
            this.byteControl_RandomMid.ReadOnly = true;
            this.byteControl_RandomMid.ShowDisableForMask = false;
            this.byteControl_RandomMid.ShowInvalid = false;
            this.byteControl_RandomMid.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RandomMid.StartWithOne = false;
            this.byteControl_RandomMid.TabIndex = 146;
            this.byteControl_RandomMid.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RandomMid.Valid = false;
            this.byteControl_RandomMid.ValidEnable = true;
            this.byteControl_RandomMid.Wert = ((byte)(0));
            // 
            // byteControl_RandomLow
            // 
            this.byteControl_RandomLow.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomLow.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomLow.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomLow.DefaultWert = ((byte)(254));
            this.byteControl_RandomLow.IgnoreInvalidValues = false;
            this.byteControl_RandomLow.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomLow.InputMask = false;
            this.byteControl_RandomLow.InputMaskEnable = true;
            this.byteControl_RandomLow.InputMode = TypByteFormatInputMode.Decimal;
            this.byteControl_RandomLow.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomLow.Location = new System.Drawing.Point(101, 177);
            this.byteControl_RandomLow.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomLow.MaxWert = ((byte)(255));
            this.byteControl_RandomLow.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomLow.MinWert = ((byte)(0));
            this.byteControl_RandomLow.Name = "byteControl_RandomLow";
            this.byteControl_RandomLow.ReadOnly = true;
            this.byteControl_RandomLow.ShowDisableForMask = false;
            this.byteControl_RandomLow.ShowInvalid = false;
            this.byteControl_RandomLow.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RandomLow.StartWithOne = false;
            this.byteControl_RandomLow.TabIndex = 144;
            this.byteControl_RandomLow.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RandomLow.Valid = false;
            this.byteControl_RandomLow.ValidEnable = true;
            this.byteControl_RandomLow.Wert = ((byte)(0));
            // 
            // tabPage_Util
            // 
            this.tabPage_Util.Controls.Add(this.panel3);
            this.tabPage_Util.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Util.Name = "tabPage_Util";
            this.tabPage_Util.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Util.Size = new System.Drawing.Size(244, 682);
            this.tabPage_Util.TabIndex = 2;
            this.tabPage_Util.Text = "Util";
            this.tabPage_Util.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.textBoxControl1);
            this.panel3.Controls.Add(this.btn_FirmwareUpdate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(238, 676);
            this.panel3.TabIndex = 1;
            // 
            // textBoxControl1
            // 
            this.textBoxControl1.EnabledSave = true;
            this.textBoxControl1.Location = new System.Drawing.Point(100, 62);
            this.textBoxControl1.Name = "textBoxControl1";
            this.textBoxControl1.Size = new System.Drawing.Size(76, 20);
            this.textBoxControl1.TabIndex = 216;
            this.textBoxControl1.VisibleSave = false;
            // 
            // btn_FirmwareUpdate
            // 
            this.btn_FirmwareUpdate.Location = new System.Drawing.Point(65, 20);
            this.btn_FirmwareUpdate.Name = "btn_FirmwareUpdate";
            this.btn_FirmwareUpdate.Size = new System.Drawing.Size(108, 36);
            this.btn_FirmwareUpdate.TabIndex = 194;
            this.btn_FirmwareUpdate.Text = "Firmware Update";
            this.btn_FirmwareUpdate.Visible = false;
            this.btn_FirmwareUpdate.Click += new System.EventHandler(this.btn_FirmwareUpdate_Click);
            // 
            // label_Titel
            // 
            this.label_Titel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Titel.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label_Titel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Titel.Location = new System.Drawing.Point(0, 0);
            this.label_Titel.Name = "label_Titel";
            this.label_Titel.SaveBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.label_Titel.SaveEnabled = true;
            this.label_Titel.Size = new System.Drawing.Size(252, 17);
            this.label_Titel.TabIndex = 186;
            this.label_Titel.Text = "Input - Addresse: 0";
            this.label_Titel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_AutoIdentify
            // 
            this.checkBox_AutoIdentify.AutoSize = true;
            this.checkBox_AutoIdentify.Location = new System.Drawing.Point(28, 289);
            this.checkBox_AutoIdentify.Name = "checkBox_AutoIdentify";
            this.checkBox_AutoIdentify.Size = new System.Drawing.Size(85, 17);
            this.checkBox_AutoIdentify.TabIndex = 222;
            this.checkBox_AutoIdentify.Text = "Auto Identify";
            this.checkBox_AutoIdentify.UseVisualStyleBackColor = true;
            this.checkBox_AutoIdentify.CheckedChanged += new System.EventHandler(this.checkBox_AutoIdentify_CheckedChanged);
            // 
            // InputDeviceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label_Titel);
            this.Name = "InputDeviceControl";
            this.Size = new System.Drawing.Size(252, 728);
            this.Load += new System.EventHandler(this.InputDeviceControl_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Data.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage_Configuration.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage_Util.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
