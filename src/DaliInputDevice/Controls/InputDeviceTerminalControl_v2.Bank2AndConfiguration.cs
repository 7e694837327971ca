/*
 * Shows and edits memory bank 2 and the plug-and-play configuration fields of an input device
 * inside the terminal control. Bank2_Update refreshes the bank 2 labels and byte controls up to
 * the highest address read so far, works out an expected checksum and decodes two multi-byte
 * numbers. Each bank 2 button writes one byte back through SendMemoryBankByte, which builds a
 * DaliSequence and hands it to the selector together with daliPortContainer. The configuration
 * helpers switch on the plug-and-play type (1 button, 2 PIR, 3 sensor) to show a feature word and
 * a configuration ID as check boxes, a byte field or a single checkbox. The matching click and key
 * handlers write edits back into uShortControl_ConfigurationId.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

using Common;
using Common.Controls;
using Common.Forms;


using DaliCommunication;
using DaliCommunication.Controls;

#endregion

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v2 : System.Windows.Forms.UserControl
    {
        #region private void Bank2_Update(byte address)
        /// <summary>
        /// Refreshes the bank 2 view for every index from 0 up to address and leaves controls above
        /// address untouched, so it can be called again each time one more byte has been read.
        /// </summary>
        private void Bank2_Update(byte address)
        {
            int i;
            // Collects the negated sum of bytes 2 through address; indices 0 and 1 are left out
            // because they are shown as the maximum address and the stored checksum.
            int summe = 0;
            bool checksumValid = true;
            bool gtinValid = true;

            // When address is below 2 this loop does not run, summe stays 0 and the expected
            // checksum shown is 0.
            for (i = 2; i <= address; i++)
            {
                if (bank2.dataArray[i].Valid)
                {
                    summe -= bank2.dataArray[i].Wert;
                }
                else
                {
                    // A single invalid byte stops the expected checksum from being written, so the
                    // label keeps whatever it showed before.
                    checksumValid = false;
                }
            }

            if (checksumValid)
            {
                // Example: bytes 2 to 4 are 0x10, 0x20 and 0x30, so summe is -96. In C# -96 % 256
                // is still -96, and the cast wraps it to 160 in the default unchecked context. 160
                // + 96 = 256, so the bytes plus this value add up to 0 modulo 256.
                byte soll = (byte)(summe % 256);
                label_Bank2_ChecksumSoll.Text = soll.ToString();
            }

            // Indices 0 and 1 are shown as plain text through ToString, not as editable byte
            // controls, so they have no write buttons.
            if (address >= 1)
            {
                label_Bank2_MaxAddress.Text = bank2.dataArray[0].ToString();
                label_Bank2_Checksum.Text = bank2.dataArray[1].ToString();
            }
            if (address >= 2)
            {
                byteControl_Bank2_LockByte.SetValidByte = bank2.dataArray[2];
            }
            if (address >= 3)
            {
                byteControl_Bank2_Add3.SetValidByte = bank2.dataArray[3];
            }
            if (address >= 4)
            {
                byteControl_Bank2_Add4.SetValidByte = bank2.dataArray[4];
            }
            if (address >= 5)
            {
                byteControl_Bank2_Add5.SetValidByte = bank2.dataArray[5];
            }
            if (address >= 6)
            {
                byteControl_Bank2_Add6.SetValidByte = bank2.dataArray[6];
            }
            if (address >= 7)
            {
                byteControl_Bank2_Add7.SetValidByte = bank2.dataArray[7];
            }
            if (address >= 8)
            {
                byteControl_Bank2_Add8.SetValidByte = bank2.dataArray[8];

                // GTIN
                ulong gtin = 0;
                gtinValid = true;
                // Joins bytes 3 to 8 big-endian into one 48-bit number, each byte shifting the
                // earlier ones up by 8 bits. Example: bytes 00 00 00 00 01 02 give 1 * 256 + 2 =
                // 258.
                for (i = 3; i <= 8; i++)
                {
                    if (bank2.dataArray[i].Valid)
                    {
                        gtin <<= 8;
                        gtin |= bank2.dataArray[i].Wert;
                    }
                    else
                    {
                        // An invalid byte skips its shift, so the number would be wrong; the
                        // cleared flag makes sure it is never shown and the label is emptied
                        // instead.
                        gtinValid = false;
                    }
                }

                if (gtinValid)
                {
                    labelControl_Bank2Torverex_Gtin.Text = gtin.ToString();
                }
                else
                {
                    labelControl_Bank2Torverex_Gtin.Text = "";
                }


            }
            if (address >= 9)
            {
                byteControl_Bank2_Add9.SetValidByte = bank2.dataArray[9];
            }
            if (address >= 10)
            {
                byteControl_Bank2_Add10.SetValidByte = bank2.dataArray[10];
            }
            if (address >= 11)
            {
                byteControl_Bank2_Add11.SetValidByte = bank2.dataArray[11];
            }
            if (address >= 12)
            {
                byteControl_Bank2_Add12.SetValidByte = bank2.dataArray[12];
            }
            if (address >= 13)
            {
                byteControl_Bank2_Add13.SetValidByte = bank2.dataArray[13];
            }
            if (address >= 14)
            {
                byteControl_Bank2_Add14.SetValidByte = bank2.dataArray[14];
            }
            if (address >= 15)
            {
                byteControl_Bank2_Add15.SetValidByte = bank2.dataArray[15];
            }
            if (address >= 16)
            {
                byteControl_Bank2_Add16.SetValidByte = bank2.dataArray[16];

                // Serien-Nummer
                ulong serial = 0;
                // The serial number reuses the gtinValid flag, so it is reset here. Bytes 9 to 16
                // are eight bytes, which fill all 64 bits of the ulong exactly without overflow.
                gtinValid = true;
                for (i = 9; i <= 16; i++)
                {
                    if (bank2.dataArray[i].Valid)
                    {
                        serial <<= 8;
                        serial |= bank2.dataArray[i].Wert;
                    }
                    else
                    {
                        gtinValid = false;
                    }
                }

                if (gtinValid)
                {
                    labelControl_Bank2Torverex_Serial.Text = serial.ToString();
                }
                else
                {
                    labelControl_Bank2Torverex_Serial.Text = "";
                }

            }
            if (address >= 17)
            {
                byteControl_Bank2_Add17.SetValidByte = bank2.dataArray[17];

                // Channel Size
                if (bank2.dataArray[17].Valid)
                {
                    // Index 17 is also shown as its plain decimal value once it is valid.
                    labelControl_Bank2Torverex_ChannelSize.Text =  bank2.dataArray[17].Wert.ToString();
                }
                else
                {
                    labelControl_Bank2Torverex_ChannelSize.Text = "";
                }
            }
            if (address >= 18)
            {
                byteControl_Bank2_Add18.SetValidByte = bank2.dataArray[18];
            }
            if (address >= 19)
            {
                byteControl_Bank2_Add19.SetValidByte = bank2.dataArray[19];
            }
            if (address >= 20)
            {
                byteControl_Bank2_Add20.SetValidByte = bank2.dataArray[20];
            }
            if (address >= 21)
            {
                byteControl_Bank2_Add21.SetValidByte = bank2.dataArray[21];
            }
            if (address >= 22)
            {
                byteControl_Bank2_Add22.SetValidByte = bank2.dataArray[22];
            }
        }
        #endregion

        #region btn_bank2_LockByte_Click
        /// <summary>
        /// Each bank 2 button handler writes the current value of its own byte control to the
        /// matching index of bank 2. Nothing is read back here, so the display only changes on a
        /// later Bank2_Update.
        /// </summary>
        private void btn_bank2_LockByte_Click(object sender, EventArgs e)
        {
            byte wert = byteControl_Bank2_LockByte.Wert;
            SendMemoryBankByte(2, 2, wert);
        }
        #endregion

        #region btn_bank2_Add3_Click
        private void btn_bank2_Add3_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 3, byteControl_Bank2_Add3.Wert);
        }
        #endregion

        #region btn_bank2_Add4_Click
        private void btn_bank2_Add4_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 4, byteControl_Bank2_Add4.Wert);
        }
        #endregion


        #region btn_bank2_Add5_Click
        private void btn_bank2_Add5_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 5, byteControl_Bank2_Add5.Wert);
        }
        #endregion

        #region btn_bank2_Add6_Click
        private void btn_bank2_Add6_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 6, byteControl_Bank2_Add6.Wert);
        }
        #endregion

        #region btn_bank2_Add7_Click
        private void btn_bank2_Add7_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 7, byteControl_Bank2_Add7.Wert);
        }
        #endregion

        #region btn_bank2_Add8_Click
        private void btn_bank2_Add8_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 8, byteControl_Bank2_Add8.Wert);
        }
        #endregion

        #region btn_bank2_Add9_Click
        private void btn_bank2_Add9_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 9, byteControl_Bank2_Add9.Wert);
        }
        #endregion

        #region btn_bank2_Add10_Click
        private void btn_bank2_Add10_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 10, byteControl_Bank2_Add10.Wert);
        }
        #endregion

        #region btn_bank2_Add11_Click
        private void btn_bank2_Add11_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 11, byteControl_Bank2_Add11.Wert);
        }
        #endregion

        #region btn_bank2_Add12_Click
        private void btn_bank2_Add12_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 12, byteControl_Bank2_Add12.Wert);
        }
        #endregion

        #region btn_bank2_Add13_Click
        private void btn_bank2_Add13_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 13, byteControl_Bank2_Add13.Wert);
        }
        #endregion

        #region btn_bank2_Add14_Click
        private void btn_bank2_Add14_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 14, byteControl_Bank2_Add14.Wert);
        }
        #endregion

        #region btn_bank2_Add15_Click
        private void btn_bank2_Add15_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 15, byteControl_Bank2_Add15.Wert);
        }
        #endregion

        #region btn_bank2_Add16_Click
        private void btn_bank2_Add16_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 16, byteControl_Bank2_Add16.Wert);
        }
        #endregion

        #region btn_bank2_Add17_Click
        private void btn_bank2_Add17_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 17, byteControl_Bank2_Add17.Wert);
        }
        #endregion

        #region btn_bank2_Add18_Click
        private void btn_bank2_Add18_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 18, byteControl_Bank2_Add18.Wert);
        }
        #endregion

        #region btn_bank2_Add19_Click
        private void btn_bank2_Add19_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 19, byteControl_Bank2_Add19.Wert);
        }
        #endregion

        #region btn_bank2_Add20_Click
        private void btn_bank2_Add20_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 20, byteControl_Bank2_Add20.Wert);
        }
        #endregion

        #region btn_bank2_Add21_Click
        private void btn_bank2_Add21_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 21, byteControl_Bank2_Add21.Wert);
        }
        #endregion

        #region btn_bank2_Add22_Click
        private void btn_bank2_Add22_Click(object sender, EventArgs e)
        {
            SendMemoryBankByte(2, 22, byteControl_Bank2_Add22.Wert);
        }
        #endregion

        #region private void SendMemoryBankByte(byte bank, byte address, byte wert)
        /// <summary>
        /// Builds five frames in a fixed order: the bank number, then the address, then the
        /// selector frame twice, then the value. It passes them to the selector as one sequence, so
        /// they go out in the order they were added.
        /// </summary>
        private void SendMemoryBankByte(byte bank, byte address, byte wert)
        {
            // Unlike the test event sequence, this one is created without a result callback, so
            // the write reports nothing back to this control.
            DaliSequence s = new DaliSequence();
            s.AddThreeByteCommand(0xc3, 0xff, bank, null);
            s.AddThreeByteCommand(0xa3, 0xff, address, null);
            // The same frame is added twice in a row on purpose; removing one of them changes the
            // sequence that the device receives.
            s.AddThreeByteCommand(selector.HighByteEins, 0xc0,	0x81, null);
            s.AddThreeByteCommand(selector.HighByteEins, 0xc0,	0x81, null);
            s.AddThreeByteCommand(0xc7, 0xff, wert, null);

            // Goes through selector.SendDaliSequence directly and does not use the null check in
            // SendSequence.
            selector.SendDaliSequence(daliPortContainer, s);
        }
        #endregion


        #region btn_SetTestEvent_Click
        /// <summary>
        /// Sends one test event: a zero bank byte, the event number from byteControl_TestEvent, and
        /// then the channel frame twice.
        /// </summary>
        private void btn_SetTestEvent_Click(object sender, EventArgs e)
        {
            // The info display is updated with false before the sequence is built, so it is
            // refreshed before any reply to this sequence arrives.
            UpdateInfo(false);

            // Replies to this sequence are passed to DaliSequenceResult.
            DaliSequence s = new DaliSequence(DaliSequenceResult);
            s.AddThreeByteCommand(0xc3, 0xff, 0x00, null);
            s.AddThreeByteCommand(0xa3, 0xff, byteControl_TestEvent.Wert, null);
            s.AddThreeByteCommand(selector.HighByteEins, 0xd3, byteControl_TestEventChannel.Wert, null);
            s.AddThreeByteCommand(selector.HighByteEins, 0xd3, byteControl_TestEventChannel.Wert, null);
            selector.SendDaliSequence(daliPortContainer, s);
        }
        #endregion



        #region timerRepeatControl_OnAction()
        /// <summary>
        /// The repeat timer sends the test event again with each tick. It passes null for sender
        /// and args, which is fine because the click handler uses neither.
        /// </summary>
        private void timerRepeatControl_OnAction()
        {
            btn_SetTestEvent_Click(null, null);
        }
        #endregion

        #region public bool SendDali(byte port, byte highByte, byte lowByte)
        public bool SendDali(byte port, byte highByte, byte lowByte)
        {
            DaliEvent evu = MakeThreeByteCommand(port, highByte, 0xff, lowByte);
            return false;
        }
        #endregion

        #region public bool SendDali(byte port, byte highByte, byte lowByte, DelegateDaliInterfaceReply dlgReply)
        public bool SendDali(byte port, byte highByte, byte lowByte, DelegateDaliInterfaceReply dlgReply)
        {
            DaliEvent evu = MakeThreeByteCommand(port, highByte, 0xff, lowByte);
            return false;
        }
        #endregion

        #region public bool SendDali(byte port, byte highByte, byte lowByte, bool twice)
        public bool SendDali(byte port, byte highByte, byte lowByte, bool twice)
        {
            DaliEvent evu = MakeThreeByteCommand(port, highByte, 0xff, lowByte);
            evu.FlagTwice = true;
            return false;
        }
        #endregion

        #region public DaliEvent MakeThreeByteCommand(byte port, byte highByte, byte midByte, byte lowByte)
        /// <summary>
        /// Only builds the event and does not send it. The three bytes go into b0 to b2 from high
        /// to low, with a 24-bit size, the given port, the Flexi type and a stop bit.
        /// </summary>
        public DaliEvent MakeThreeByteCommand(byte port, byte highByte, byte midByte, byte lowByte)
        {
            DaliEvent evu = new DaliEvent();
            evu.FlagPort = port;
            evu.type = TypeDaliEventType.Flexi;
            evu.b0 = highByte;
            evu.b1 = midByte;
            evu.b2 = lowByte;
            evu.bitSize = 24;
            evu.FlagStopBit = true;
            return evu;
        }
        #endregion

        #region public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte, DelegateDaliInterfaceReply dlgReply)
        public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte, DelegateDaliInterfaceReply dlgReply)
        {
            return false;
        }
        #endregion

        #region public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte)
        public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte)
        {
            MakeThreeByteCommand(port, highByte, midByte, lowByte);
            return false;
        }
        #endregion

        #region  public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte, bool twice)
        public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte, bool twice)
        {
            DaliEvent evu = MakeThreeByteCommand(port, highByte, midByte, lowByte);
            evu.FlagTwice = true;
            return false;
        }
        #endregion


        // ====================================================================
        // UpdatePannelVisible
        // ====================================================================
        #region private void UpdatePannelVisible()
        private void UpdatePannelVisible()
        {
            // Calls from a non-UI thread are marshalled with Invoke, which waits until the panels
            // have been changed on the UI thread before it returns.
            if (panel_Button.InvokeRequired)
            {
                TypeDlgUpdatePannelVisible d = new TypeDlgUpdatePannelVisible(DlgUpdatePannelVisible);
                this.Invoke(d);
            }
            else
            {
                DlgUpdatePannelVisible();
            }
        }
        #endregion

        #region private void DlgUpdatePannelVisible()
        private void DlgUpdatePannelVisible()
        {
            // All three panels are hidden here and none is made visible.
            panel_Button	.Visible	= false;
            panel_Pir		.Visible	= false;
            panel_Sensor	.Visible	= false;
        }
        #endregion


        #region private void SetConfigurationFeature()
        /// <summary>
        /// BankSensor: Anzeige Feature
        /// </summary>
        private void SetConfigurationFeature()
        {
            // Leaves the feature display as it is when no plug-and-play type has been read.
            if (byteControl_PlugAndPlayType.IsClear)
            {
                return;
            }

            // Only the button and PIR types have a feature display; type 3 and any other value
            // change nothing.
            switch (byteControl_PlugAndPlayType.Wert)
            {
                case 1: // Button
                    SetConfigurationFeature_Button(uShortControl_ConfigFeature.Wert);
                    break;
                case 2: // PIR
                    SetConfigurationFeature_Pir(uShortControl_ConfigFeature.Wert);
                    break;
            }
        }
        #endregion

        #region private void ClearConfigurationID()
        /// <summary>
        /// BankSensor: Feld leeren
        /// </summary>
        private void ClearConfigurationID()
        {
            // This has no IsClear check, unlike SetConfigurationFeature. For buttons it writes 0,
            // which clears all eight select boxes.
            switch (byteControl_PlugAndPlayType.Wert)
            {
                case 1: // Button
                    SetConfigurationID_Button(0);
                    break;
                case 2: // PIR
                    ClearConfigurationID_Pir();
                    break;
                case 3: // Sensor
                    ClearConfigurationID_Sensor();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region private void SetConfigurationID()
        /// <summary>
        /// BankSensor: Feld beschreiben
        /// </summary>
        private void SetConfigurationID()
        {
            // Every type reads the same uShortControl_ConfigurationId value and only decodes it
            // differently.
            switch (byteControl_PlugAndPlayType.Wert)
            {
                case 1: // Button
                    SetConfigurationID_Button(uShortControl_ConfigurationId.Wert);
                    break;
                case 2: // PIR
                    SetConfigurationID_Pir(uShortControl_ConfigurationId.Wert);
                    break;
                case 3: // Sensor
                    SetConfigurationID_Sensor(uShortControl_ConfigurationId.Wert);
                    break;
                default:
                    break;
            }

            return;
        }
        #endregion


        // ====================================================================
        // Button
        // ====================================================================



        #region private void SetConfigurationFeature_Button(ushort wert)
        private void SetConfigurationFeature_Button(ushort wert)
        {
            // ungültig?
            if ((wert & 0x8000) != 0)
            {
                // Bit 15 marks the value as invalid. Example: 0x8005 clears every box instead of
                // checking boxes 0 and 2.
                wert = 0x0000;
            }

            // Each check box gets the word together with its own bit index 0 to 7. Bits 8 to 14
            // have no check box and are never shown.
            check_ButtonFeature_0.SetField(wert, 0);
            check_ButtonFeature_1.SetField(wert, 1);
            check_ButtonFeature_2.SetField(wert, 2);
            check_ButtonFeature_3.SetField(wert, 3);
            check_ButtonFeature_4.SetField(wert, 4);
            check_ButtonFeature_5.SetField(wert, 5);
            check_ButtonFeature_6.SetField(wert, 6);
            check_ButtonFeature_7.SetField(wert, 7);
        }
        #endregion

        #region private void SetConfigurationID_Button(ushort wert)
        private void SetConfigurationID_Button(ushort wert)
        {
            // ungültig?
            if ((wert & 0x8000) != 0)
            {
                wert = 0x0000;
            }

            // Uses the same bit layout as the feature boxes, with the select boxes mapped to bits
            // 0 to 7.
            check_ButtonSelect_0.SetField(wert, 0);
            check_ButtonSelect_1.SetField(wert, 1);
            check_ButtonSelect_2.SetField(wert, 2);
            check_ButtonSelect_3.SetField(wert, 3);
            check_ButtonSelect_4.SetField(wert, 4);
            check_ButtonSelect_5.SetField(wert, 5);
            check_ButtonSelect_6.SetField(wert, 6);
            check_ButtonSelect_7.SetField(wert, 7);
        }
        #endregion

        #region private void check_ButtonSelect_Click(object sender, EventArgs e)
        private void check_ButtonSelect_Click(object sender, EventArgs e)
        {
            // Starts at zero so an unchecked box leaves its bit clear. Each GetField call gets the
            // accumulator by ref along with its bit index.
            uint wert = 0;
            
            check_ButtonSelect_0.GetField(ref wert, 0);
            check_ButtonSelect_1.GetField(ref wert, 1);
            check_ButtonSelect_2.GetField(ref wert, 2);
            check_ButtonSelect_3.GetField(ref wert, 3);
            check_ButtonSelect_4.GetField(ref wert, 4);
            check_ButtonSelect_5.GetField(ref wert, 5);
            check_ButtonSelect_6.GetField(ref wert, 6);
            check_ButtonSelect_7.GetField(ref wert, 7);

            // This is the reverse of SetConfigurationID_Button, so a value with only bits 0 to 7
            // set survives a round trip unchanged.
            uShortControl_ConfigurationId.Wert = (ushort)wert;
        }
        #endregion



        // ====================================================================
        // PIR
        // ====================================================================


        #region private void SetConfigurationFeature_Pir(ushort wert)
        /// <summary>
        /// BankSensor/PIR Anzeige Feld Feature
        /// </summary>
        /// <param name="wert"></param>
        private void SetConfigurationFeature_Pir(ushort wert)
        {
            // Bit 15 means the feature word is invalid, and a question mark is shown instead of a
            // number.
            if ((wert & 0x8000) != 0)
            {
                labelControl_PirFeature.Text = "?";
                return;
            }

            // Drops bit 0 and keeps the next eight bits. Example: 0x0154 shifted right by one is
            // 0xAA, which is shown as 170.
            wert = (byte)((0xff) & (wert >> 1));
            labelControl_PirFeature.Text = wert.ToString();
        }
        #endregion



        #region private void ClearConfigurationID_Pir()
        /// <summary>
        /// BankSensor/PIR Feld Konfiguration ID leeren
        /// </summary>
        private void ClearConfigurationID_Pir()
        {
            byteControl_PirDeadTime.Clear();
        }
        #endregion






        #region private void SetConfigurationID_Pir(ushort wert)
        /// <summary>
        /// BankSensor/PIR
        /// </summary>
        /// <param name="wert"></param>
        private void SetConfigurationID_Pir(ushort wert)
        {
            // The field is cleared first, so a value of 0 or one with bit 15 set leaves it empty.
            byteControl_PirDeadTime.Clear();

            if (wert == 0 || (wert & 0x8000) != 0)
            { }
            else
            {
                // Keeps only the low byte. Example: 0x0123 becomes 0x23 and is shown as 35.
                wert = (byte)((0xFF) & (wert));
                byteControl_PirDeadTime.Wert = (byte)wert;
            }
        }
        #endregion

        #region private void byteControl_PirDeadTime_OnKeyEnter(object sender)
        private void byteControl_PirDeadTime_OnKeyEnter(object sender)
        {
            // Writes the byte back with a zero high byte, so the configuration ID ends up between
            // 0 and 255.
            uint wert = byteControl_PirDeadTime.Wert;
            uShortControl_ConfigurationId.Wert = (ushort)wert;
        }
        #endregion



        // ====================================================================
        // Sensor
        // ====================================================================




        #region private void ClearConfigurationID_Sensor()
        /// <summary>
        /// BankSensor/Sensor Feld Konfiguration ID leeren
        /// </summary>
        private void ClearConfigurationID_Sensor()
        {
            checkBox_SensorPlugPlay.CheckedSave = false;
        }
        #endregion

        #region private void SetConfigurationID_Sensor(ushort wert)
        /// <summary>
        /// BankSensor/Sensor
        /// </summary>
        /// <param name="wert"></param>
        private void SetConfigurationID_Sensor(ushort wert)
        {
            // Zero checks the box, and any non-zero value unchecks it, including values with bit
            // 15 set.
            if (wert == 0)
            {
                checkBox_SensorPlugPlay.CheckedSave = true;
            }
            else
            {
                checkBox_SensorPlugPlay.CheckedSave = false;
            }
        }
        #endregion

        #region private void checkBox_SensorPlugPlay_Click(object sender, EventArgs e)
        private void checkBox_SensorPlugPlay_Click(object sender, EventArgs e)
        {
            uint wert = 0;

            // This is the reverse of SetConfigurationID_Sensor: checked gives 0 and unchecked
            // gives 1, so clicking and redisplaying stay consistent.
            if (checkBox_SensorPlugPlay.Checked)
            {
                wert = 0x0000;
            }
            else
            {
                wert |= 0x0001;
            }

            uShortControl_ConfigurationId.Wert = (ushort)wert;
        }
        #endregion


        #region public void SendSequence(DaliSequence sequence)
        /// <summary>
        /// Eine Sequenz an das Interface schicken, wenn vorhanden
        /// </summary>
        /// <param name="sequence"></param>
        public void SendSequence(DaliSequence sequence)
        {
            // With no port container the sequence is dropped without sending anything and without
            // an error.
            if (daliPortContainer != null)
            {
                daliPortContainer.SendDaliSequence(sequence);
            }
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose, while base.Dispose
            // is called in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
