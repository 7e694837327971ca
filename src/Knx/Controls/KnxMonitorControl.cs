/*
 * A Windows Forms user control that monitors KNX traffic and sends values through the static
 * KnxCommunication class. The constructor subscribes to KnxCommunication's receive events, and
 * Dispose unsubscribes from them. Each received telegram is appended to textOutControl as one
 * timestamped line. Raw UDP dumps are added only while checkBox_RawData is checked, and that
 * checkbox is created hidden. Buttons send to the group address typed in textBox_GroupAddress,
 * while the radio buttons and the IP text box write static settings that every user of
 * KnxCommunication shares.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Knx;


namespace Knx.Controls
{
	public class KnxMonitorControl : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;

        public KnxMonitorControl()
        {
            InitializeComponent();
            // The static events keep a reference to this control until Dispose removes these
            // handlers.
            KnxCommunication.OnKnxReceive += DlgKnxReceive;
            KnxCommunication.OnUdpReceive += DlgUdpReceive;
        }

        /// <summary>
        /// Setting Checked from code does not raise Click, so useIpAddress is not written here.
        /// Because TextChanged is attached after the designer sets this same text, ipAddress is
        /// only written once the user edits the box.
        /// </summary>
        private void KnxMonitorControl_Load(object sender, EventArgs e)
        {
            radioButton_Multicast.Checked = true;
            textBox_IpAddress.Text = "192.168.178.29";
        }

        /// <summary>
        /// Formats a line such as "12:00:00  :  1.1.5 -&gt; 0/0/11 : 1 byte - (128)". Any message
        /// type other than Byte is labelled "1 bit / 4 bit".
        /// </summary>
        private void DlgKnxReceive(string parSourceAddress,string parGroupAddress, KnxCommunication.KnxMessageType parType, byte parValue)
        {
            string type;
            switch (parType)
            {
                case KnxCommunication.KnxMessageType.BoolDimm:
                    type = "1 bit / 4 bit";
                    break;
                case KnxCommunication.KnxMessageType.Byte:
                    type = "1 byte";
                    break;
                default:
                    type = "1 bit / 4 bit";
                    break;
            }
            DateTime actualTime =System.DateTime.Now;
            textOutControl.TextOut(actualTime.ToLongTimeString() + "  :  " +parSourceAddress+" -> " +parGroupAddress + " : " + type + " - (" + parValue + ")");
        }

        private void DlgUdpReceive(byte[] data)
        {
    	    // Null data is skipped, and nothing is printed unless the hidden checkbox has been
    	    // checked.
    	    if(checkBox_RawData.Checked && (data != null))
    	    {
		        textOutControl.TextOut(Binary.BinaryArrayToStringDump(data));
            }
         }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            KnxCommunication.Start();
            // The indicator turns green once Start returns, whatever the outcome of the start.
            labelControl_State.SaveBackColor = Color.Green;
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            KnxCommunication.Stop();
            labelControl_State.SaveBackColor = Color.Red;
        }



        private void btn_On_Click(object sender, EventArgs e)
        {
			// SendBoolDimm returns a string that replaces the typed group address, so a send can
			// rewrite the text box.
			textBox_GroupAddress.Text = KnxCommunication.SendBoolDimm(textBox_GroupAddress.Text, 1);
        }

        private void btn_Off_Click(object sender, EventArgs e)
        {
			textBox_GroupAddress.Text = KnxCommunication.SendBoolDimm(textBox_GroupAddress.Text, 0);
        }

        private void btn_DimmUp_Click(object sender, EventArgs e)
        {
			textBox_GroupAddress.Text = KnxCommunication.SendBoolDimm(textBox_GroupAddress.Text, 9);
        }

		private void btn_DimmDown_Click(object sender, EventArgs e)
        {
			textBox_GroupAddress.Text = KnxCommunication.SendBoolDimm(textBox_GroupAddress.Text, 1);
        }
		
        private void btn_DimmStop_Click(object sender, EventArgs e)
        {
			textBox_GroupAddress.Text = KnxCommunication.SendBoolDimm(textBox_GroupAddress.Text, 0);
        }
		
		     
		private void btn_DimmWert_Click(object sender, EventArgs e)
        {
 		    // The byte is limited to 0–255 by the ByteControl's MinWert and MaxWert. Unlike the
 		    // other send buttons, the result is not written back to the address box.
 		    KnxCommunication.SendByteValue(textBox_GroupAddress.Text, byteControl_DimmWert.Wert);
        }
        
        /// <summary>
        /// Both radio buttons share this handler, which reads only the Multicast state to choose
        /// between multicast and a direct address.
        /// </summary>
        private void radioButton_Click(object sender, System.EventArgs e)
        {
            if (radioButton_Multicast.Checked)
            {
                KnxCommunication.useIpAddress = false;
            }
            else
            {
                KnxCommunication.useIpAddress = true;
            }
        }

        private void textBox_IpAddress_TextChanged(object sender, System.EventArgs e)
        {
            KnxCommunication.ipAddress = textBox_IpAddress.Text;
        }
    
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are removed before the components are disposed, so the static
                // events no longer call into this control.
                KnxCommunication.OnKnxReceive -= DlgKnxReceive;
                KnxCommunication.OnUdpReceive -= DlgUdpReceive;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the designer layout, the bottom row is anchored Bottom|Left, while textOutControl is
        /// anchored on all four sides so it grows with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.textBox_GroupAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_On = new System.Windows.Forms.Button();
            this.btn_Off = new System.Windows.Forms.Button();
            this.btn_DimmDown = new System.Windows.Forms.Button();
            this.btn_DimmUp = new System.Windows.Forms.Button();
            this.btn_DimmStop = new System.Windows.Forms.Button();
            this.btn_DimmWert = new System.Windows.Forms.Button();
            this.checkBox_RawData = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_IpAddress = new System.Windows.Forms.TextBox();
            this.radioButton_Address = new System.Windows.Forms.RadioButton();
            this.radioButton_Multicast = new System.Windows.Forms.RadioButton();
            this.labelControl_State = new Common.Controls.LabelControl();
            this.byteControl_DimmWert = new Common.Controls.ByteControl();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(8, 4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_Start.TabIndex = 1;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(88, 4);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(75, 23);
            this.btn_Stop.TabIndex = 2;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // textBox_GroupAddress
            // 
            this.textBox_GroupAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_GroupAddress.Location = new System.Drawing.Point(84, 161);
            this.textBox_GroupAddress.Name = "textBox_GroupAddress";
            this.textBox_GroupAddress.Size = new System.Drawing.Size(77, 20);
            this.textBox_GroupAddress.TabIndex = 3;
            this.textBox_GroupAddress.Text = "0/0/11";
            this.textBox_GroupAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Group-Address:";
            // 
            // btn_On
            // 
            this.btn_On.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_On.Location = new System.Drawing.Point(168, 161);
            this.btn_On.Name = "btn_On";
            this.btn_On.Size = new System.Drawing.Size(72, 23);
            this.btn_On.TabIndex = 7;
            this.btn_On.Text = "On";
            this.btn_On.UseVisualStyleBackColor = true;
            this.btn_On.Click += new System.EventHandler(this.btn_On_Click);
            // 
            // btn_Off
            // 
            this.btn_Off.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Off.Location = new System.Drawing.Point(244, 161);
            this.btn_Off.Name = "btn_Off";
            this.btn_Off.Size = new System.Drawing.Size(72, 23);
            this.btn_Off.TabIndex = 8;
            this.btn_Off.Text = "Off";
            this.btn_Off.UseVisualStyleBackColor = true;
            this.btn_Off.Click += new System.EventHandler(this.btn_Off_Click);
            // 
            // btn_DimmDown
            // 
            this.btn_DimmDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DimmDown.Location = new System.Drawing.Point(404, 161);
            this.btn_DimmDown.Name = "btn_DimmDown";
            this.btn_DimmDown.Size = new System.Drawing.Size(72, 23);
            this.btn_DimmDown.TabIndex = 10;
            this.btn_DimmDown.Text = "Dimm down";
            this.btn_DimmDown.UseVisualStyleBackColor = true;
            this.btn_DimmDown.Click += new System.EventHandler(this.btn_DimmDown_Click);
            // 
            // btn_DimmUp
            // 
            this.btn_DimmUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DimmUp.Location = new System.Drawing.Point(328, 161);
            this.btn_DimmUp.Name = "btn_DimmUp";
            this.btn_DimmUp.Size = new System.Drawing.Size(72, 23);
            this.btn_DimmUp.TabIndex = 9;
            this.btn_DimmUp.Text = "Dimm Up";
            this.btn_DimmUp.UseVisualStyleBackColor = true;
            this.btn_DimmUp.Click += new System.EventHandler(this.btn_DimmUp_Click);
            // 
            // btn_DimmStop
            // 
            this.btn_DimmStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DimmStop.Location = new System.Drawing.Point(480, 161);
            this.btn_DimmStop.Name = "btn_DimmStop";
            this.btn_DimmStop.Size = new System.Drawing.Size(72, 23);
            this.btn_DimmStop.TabIndex = 11;
            this.btn_DimmStop.Text = "Dimm stop";
            this.btn_DimmStop.UseVisualStyleBackColor = true;
            this.btn_DimmStop.Click += new System.EventHandler(this.btn_DimmStop_Click);
            // 
            // btn_DimmWert
            // 
            this.btn_DimmWert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DimmWert.Location = new System.Drawing.Point(564, 161);
            this.btn_DimmWert.Name = "btn_DimmWert";
            this.btn_DimmWert.Size = new System.Drawing.Size(72, 23);
            this.btn_DimmWert.TabIndex = 13;
            this.btn_DimmWert.Text = "Dimm-Wert";
            this.btn_DimmWert.UseVisualStyleBackColor = true;
            this.btn_DimmWert.Click += new System.EventHandler(this.btn_DimmWert_Click);
            // 
            // checkBox_RawData
            // 
            this.checkBox_RawData.AutoSize = true;
            this.checkBox_RawData.Location = new System.Drawing.Point(229, 8);
            this.checkBox_RawData.Name = "checkBox_RawData";
            this.checkBox_RawData.Size = new System.Drawing.Size(74, 17);
            this.checkBox_RawData.TabIndex = 14;
            this.checkBox_RawData.Text = "Raw Data";
            this.checkBox_RawData.UseVisualStyleBackColor = true;
            this.checkBox_RawData.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_IpAddress);
            this.groupBox1.Controls.Add(this.radioButton_Address);
            this.groupBox1.Controls.Add(this.radioButton_Multicast);
            this.groupBox1.Location = new System.Drawing.Point(309, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 36);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // textBox_IpAddress
            // 
            this.textBox_IpAddress.Location = new System.Drawing.Point(148, 12);
            this.textBox_IpAddress.Name = "textBox_IpAddress";
            this.textBox_IpAddress.Size = new System.Drawing.Size(104, 20);
            this.textBox_IpAddress.TabIndex = 2;
            this.textBox_IpAddress.Text = "192.168.178.29";
            this.textBox_IpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_IpAddress.TextChanged += new System.EventHandler(this.textBox_IpAddress_TextChanged);
            // 
            // radioButton_Address
            // 
            this.radioButton_Address.AutoSize = true;
            this.radioButton_Address.Location = new System.Drawing.Point(80, 12);
            this.radioButton_Address.Name = "radioButton_Address";
            this.radioButton_Address.Size = new System.Drawing.Size(63, 17);
            this.radioButton_Address.TabIndex = 1;
            this.radioButton_Address.TabStop = true;
            this.radioButton_Address.Text = "Address";
            this.radioButton_Address.UseVisualStyleBackColor = true;
            this.radioButton_Address.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_Multicast
            // 
            this.radioButton_Multicast.AutoSize = true;
            this.radioButton_Multicast.Location = new System.Drawing.Point(8, 12);
            this.radioButton_Multicast.Name = "radioButton_Multicast";
            this.radioButton_Multicast.Size = new System.Drawing.Size(67, 17);
            this.radioButton_Multicast.TabIndex = 0;
            this.radioButton_Multicast.TabStop = true;
            this.radioButton_Multicast.Text = "Multicast";
            this.radioButton_Multicast.UseVisualStyleBackColor = true;
            this.radioButton_Multicast.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // labelControl_State
            // 
            this.labelControl_State.BackColor = System.Drawing.Color.Red;
            this.labelControl_State.Location = new System.Drawing.Point(168, 8);
            this.labelControl_State.Name = "labelControl_State";
            this.labelControl_State.SaveBackColor = System.Drawing.Color.Red;
            this.labelControl_State.SaveEnabled = true;
            this.labelControl_State.Size = new System.Drawing.Size(44, 17);
            this.labelControl_State.TabIndex = 15;
            // 
            // byteControl_DimmWert
            // 
            this.byteControl_DimmWert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.byteControl_DimmWert.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_DimmWert.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_DimmWert.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_DimmWert.DefaultWert = ((byte)(128));
            this.byteControl_DimmWert.IgnoreInvalidValues = false;
            this.byteControl_DimmWert.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
            this.byteControl_DimmWert.InputMask = false;
            this.byteControl_DimmWert.InputMaskEnable = false;
            this.byteControl_DimmWert.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_DimmWert.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_DimmWert.Location = new System.Drawing.Point(640, 161);
            this.byteControl_DimmWert.MaxWert = ((byte)(255));
            this.byteControl_DimmWert.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_DimmWert.MinWert = ((byte)(0));
            this.byteControl_DimmWert.Name = "byteControl_DimmWert";
            this.byteControl_DimmWert.ReadOnly = false;
            this.byteControl_DimmWert.ShowDisableForMask = false;
            this.byteControl_DimmWert.ShowInvalid = false;
            this.byteControl_DimmWert.Size = new System.Drawing.Size(75, 20);
            this.byteControl_DimmWert.StartWithOne = false;
            this.byteControl_DimmWert.TabIndex = 12;
            this.byteControl_DimmWert.TextBackColor = System.Drawing.Color.White;
            this.byteControl_DimmWert.Valid = false;
            this.byteControl_DimmWert.ValidEnable = false;
            this.byteControl_DimmWert.Wert = 0;
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(4, 38);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(764, 115);
            this.textOutControl.TabIndex = 0;
            // 
            // KnxMonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl_State);
            this.Controls.Add(this.checkBox_RawData);
            this.Controls.Add(this.btn_DimmWert);
            this.Controls.Add(this.byteControl_DimmWert);
            this.Controls.Add(this.btn_DimmStop);
            this.Controls.Add(this.btn_DimmDown);
            this.Controls.Add(this.btn_DimmUp);
            this.Controls.Add(this.btn_Off);
            this.Controls.Add(this.btn_On);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_GroupAddress);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.textOutControl);
            this.MinimumSize = new System.Drawing.Size(723, 115);
            this.Name = "KnxMonitorControl";
            this.Size = new System.Drawing.Size(772, 192);
            this.Load += new System.EventHandler(this.KnxMonitorControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		private Common.Controls.TextOutControl textOutControl;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.TextBox textBox_GroupAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_On;
        private System.Windows.Forms.Button btn_Off;
        private System.Windows.Forms.Button btn_DimmDown;
        private System.Windows.Forms.Button btn_DimmUp;
        private System.Windows.Forms.Button btn_DimmStop;
        private Common.Controls.ByteControl byteControl_DimmWert;
        private System.Windows.Forms.Button btn_DimmWert;
        private System.Windows.Forms.CheckBox checkBox_RawData;
        private Common.Controls.LabelControl labelControl_State;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_IpAddress;
        private System.Windows.Forms.RadioButton radioButton_Address;
        private System.Windows.Forms.RadioButton radioButton_Multicast;
    }
}
