/*
 * Turns button clicks on the DALI-2 console page into two-byte bus frames and shows the replies in
 * the page's controls. Nearly every handler goes through SendFrames, which wraps (high, low) byte
 * pairs into one DaliSequence and hands it to selector for the port in daliPortContainer.
 * SendTwice and QueryByte are shorthands for a repeated configuration command and for a single
 * query. Replies come back through a DaliSequenceReplyEventHandler that is attached only to the
 * final frame. Earlier frames, such as DTR writes or ENABLE DEVICE TYPE, therefore only prepare
 * the frame that follows them. SendUniversal builds its own sequence so it can also send frames of
 * other bit sizes.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliControlGear
{
    /// <summary>
    /// The remaining IEC 62386-102 (DALI-2) handlers: device queries, DTR0/1/2, device type commands,
    /// groups, addressing (special commands 0xA1..0xC5), ping, identify and universal frames.
    /// </summary>
    public partial class ConsolePart102Ed2Control : UserControl
    {
        /// <summary>Sends the frames given as (high, low) pairs; the last one carries the reply handler.</summary>
        private void SendFrames(DaliSequenceReplyEventHandler reply, params byte[] frames)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            // Walks the bytes in pairs, so a trailing odd byte is dropped and an empty array sends
            // an empty sequence.
            for (int i = 0; i + 1 < frames.Length; i += 2)
                sequence.AddTwoByteCommand(frames[i], frames[i + 1], (i + 3 < frames.Length) ? null : reply);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>Configuration command (0x20..0x81), sent twice as the standard asks.</summary>
        private void SendTwice(byte command)
        {
            SendFrames(null, selector.HighByteEins, command, selector.HighByteEins, command);
        }

        private void QueryByte(byte command, ByteControl control)
        {
            control.Clear();
            // The reply lambda passes both the reply type and the value to control.SetReplay, so
            // non-value replies reach the control too.
            SendFrames((port, type, value, tag) => control.SetReplay(type, value), selector.HighByteEins, command);
        }

        /// <summary>Shows a reply in a label from the reply thread.</summary>
        private void SetLabel(Label label, TypeReply type, string text)
        {
            // BeginInvoke queues the update on the control's UI thread without waiting; any reply
            // type other than Value shows the type's name instead of text.
            BeginInvoke((MethodInvoker)(() => label.Text = (type == TypeReply.Value) ? text : type.ToString()));
        }

        #region Device queries
        private void btn_Reset_Click(object sender, EventArgs e) { SendTwice(0x20); }
        private void btn_SavePersistentVariables_Click(object sender, EventArgs e) { SendTwice(0x22); }
        private void btn_IdentifyDevice_Click(object sender, EventArgs e) { SendTwice(0x25); }
        /// <summary>
        /// Writes the chosen mode into DTR0 (0xA3, as btn_StoreDtr_Click does) before the two 0x23
        /// frames, so the repeated command reads the new value; reversing the order would apply
        /// whatever DTR0 held before.
        /// </summary>
        private void btn_OperationMode_Click(object sender, EventArgs e) { SendFrames(null, 0xA3, byteControl_OperationMode.Wert, selector.HighByteEins, 0x23, selector.HighByteEins, 0x23); }
        private void btn_QueryOperationMode_Click(object sender, EventArgs e) { QueryByte(0x9E, byteControl_OperationMode); }
        private void btn_QueryDeviceType_Click(object sender, EventArgs e) { QueryByte(0x99, byteControl_DeviceTyp); }
        private void btn_QueryNextDeviceType_Click(object sender, EventArgs e) { QueryByte(0xA7, byteControl_NextDeviceTyp); }
        private void btn_QueryRandomAddH_Click(object sender, EventArgs e) { QueryByte(0xC2, byteControl_RandomAddH); }
        private void btn_QueryRandomAddM_Click(object sender, EventArgs e) { QueryByte(0xC3, byteControl_RandomAddM); }
        private void btn_QueryRandomAddL_Click(object sender, EventArgs e) { QueryByte(0xC4, byteControl_RandomAddL); }
        private void btn_QueryGoup0_7_Click(object sender, EventArgs e) { QueryByte(0xC0, byteControl_Group0_7); }
        private void btn_QueryGoup8_15_Click(object sender, EventArgs e) { QueryByte(0xC1, byteControl_Group8_15); }
        private void btn_StoreGroup0_7_Click(object sender, EventArgs e) { StoreGroups(0, byteControl_Group0_7.Wert); }
        private void btn_StoreGroup8_15_Click(object sender, EventArgs e) { StoreGroups(8, byteControl_Group8_15.Wert); }

        /// <summary>Each bit set adds the gear to its group, each bit clear removes it (both sent twice).</summary>
        private void StoreGroups(int firstGroup, byte bits)
        {
            // Eight groups, each one command sent twice, at two bytes per frame: 8 × 2 × 2 = 32
            // bytes.
            byte[] frames = new byte[32];
            for (int i = 0; i < 8; i++)
            {
                // Example: firstGroup 8 and bits 0x05 give 0x68 for group 8 (bit 0 set), 0x79 for
                // group 9 (bit 1 clear) and 0x6A for group 10 (bit 2 set).
                byte command = (byte)((((bits >> i) & 1) != 0 ? 0x60 : 0x70) + firstGroup + i);
                // Each command fills two consecutive frames, so it goes out twice in a row before
                // the next group's command.
                frames[i * 4] = frames[i * 4 + 2] = selector.HighByteEins;
                frames[i * 4 + 1] = frames[i * 4 + 3] = command;
            }
            SendFrames(null, frames);
        }

        /// <summary>Version byte: major in the upper six bits, minor in the lower two.</summary>
        private void btn_QueryVersionNumber_Click(object sender, EventArgs e)
        {
            labelControl_VersionNumber.Text = "";
            // Example: a reply of 9 (binary 1001) shows "2.1", and 8 shows "2.0".
            SendFrames((port, type, value, tag) => SetLabel(labelControl_VersionNumber, type, (value >> 2).ToString() + "." + (value & 0x03).ToString()),
                selector.HighByteEins, 0x97);
        }

        /// <summary>
        /// Indexed by the reply value 0..7; the empty entries give an empty label for 1 and 5.
        /// </summary>
        private static readonly string[] lightSourceTypes = { "Fluorescent", "", "HID", "Low voltage halogen", "Incandescent", "", "LED", "OLED" };

        private void btn_QueryLightSourceType_Click(object sender, EventArgs e)
        {
            byteControl_LightSourceType.Clear();
            labelControl_LightSourceType.Text = "";
            SendFrames((port, type, value, tag) =>
            {
                byteControl_LightSourceType.SetReplay(type, value);
                // Values 8..251 fall through to an empty label; for example 6 shows "LED" and 254
                // shows "None".
                SetLabel(labelControl_LightSourceType, type, value < lightSourceTypes.Length ? lightSourceTypes[value]
                    : value == 252 ? "Other" : value == 253 ? "Unknown" : value == 254 ? "None" : value == 255 ? "Multiple" : "");
            }, selector.HighByteEins, 0x9F);
        }
        #endregion

        #region DTR, memory byte and device type commands
        /// <summary>
        /// 0xA3, 0xC3 and 0xC5 are the high bytes that load DTR0, DTR1 and DTR2 with the entered
        /// byte; these are single frames with no reply.
        /// </summary>
        private void btn_StoreDtr_Click(object sender, EventArgs e) { SendFrames(null, 0xA3, byteControl_Dtr.Wert); }
        private void btn_StoreDtr1_Click(object sender, EventArgs e) { SendFrames(null, 0xC3, byteControl_Dtr1.Wert); }
        private void btn_StoreDtr2_Click(object sender, EventArgs e) { SendFrames(null, 0xC5, byteControl_Dtr2.Wert); }
        private void btn_QueryDTR_Click(object sender, EventArgs e) { QueryByte(0x98, byteControl_Dtr); }
        private void btn_QueryDTR1_Click(object sender, EventArgs e) { QueryByte(0x9C, byteControl_Dtr1); }
        private void btn_QueryDTR2_Click(object sender, EventArgs e) { QueryByte(0x9D, byteControl_Dtr2); }
        private void btn_StoreLevelAsDtr_Click(object sender, EventArgs e) { SendTwice(0x21); }
        /// <summary>READ MEMORY LOCATION: bank in DTR1, location in DTR0 (as set on this page).</summary>
        private void btn_ReadBankByte_Click(object sender, EventArgs e) { QueryByte(0xC5, byteControl_MemoryBankByte); }
        private void btn_EnableDeviceType_Click(object sender, EventArgs e) { SendFrames(null, 0xC1, byteControl_DeviceType.Wert); }
        private void btn_Dtr_DeviceTypeSend_Click(object sender, EventArgs e) { SendDeviceTypeCommand(false); }
        private void btn_Dtr_DeviceTypeSendTwice_Click(object sender, EventArgs e) { SendDeviceTypeCommand(true); }

        /// <summary>ENABLE DEVICE TYPE before each application extended command (224..254).</summary>
        private void SendDeviceTypeCommand(bool twice)
        {
            byteControl_Dtr_DeviceTypeResult.Clear();
            // All three values are read once here, so both repetitions of the twice variant send
            // the same bytes.
            byte high = selector.HighByteEins, command = byteControl_Dtr_Command.Wert, deviceType = byteControl_Dtr_DeviceType.Wert;
            DaliSequenceReplyEventHandler reply = (port, type, value, tag) => byteControl_Dtr_DeviceTypeResult.SetReplay(type, value);
            // In the twice case the 0xC1 enable frame is repeated before the second command as
            // well, and only the last command frame carries reply.
            if (twice)
                SendFrames(reply, 0xC1, deviceType, high, command, 0xC1, deviceType, high, command);
            else
                SendFrames(reply, 0xC1, deviceType, high, command);
        }
        #endregion

        #region Universal frames
        private void btn_BitAktion_Click(object sender, EventArgs e) { SendUniversal(false, false); }
        private void btn_BitAktionTwice_Click(object sender, EventArgs e) { SendUniversal(false, true); }
        private void btn_UniversalSend_Click(object sender, EventArgs e) { SendUniversal(true, false); }
        private void btn_UniversalSendTwice_Click(object sender, EventArgs e) { SendUniversal(true, true); }

        /// <summary>Sends the high/low byte frame, or a frame of the chosen bit size; the answer goes to the answer fields.</summary>
        private void SendUniversal(bool flex, bool twice)
        {
            UpdateInfo(false);
            byteControl_Antwort.Clear();
            jaNein_Antwort.Clear();
            DaliSequenceReplyEventHandler reply = (port, type, value, tag) =>
            {
                byteControl_Antwort.SetReplay(type, value);
                jaNein_Antwort.SetReplay(type, value);
            };
            byte bitSize;
            // Empty or non-numeric text falls back to a 16-bit frame.
            if (!byte.TryParse(comboBox_UniversalBitSize.Text, out bitSize)) bitSize = 16;
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            // Starting at 1 runs the loop once and starting at 0 runs it twice. Only the i == 1
            // pass attaches reply, so the answer fields are filled from the last frame.
            for (int i = twice ? 0 : 1; i < 2; i++)
            {
                if (flex)
                    sequence.AddFlexCommand(bitSize, long_UniversalStopbitHigh.Checked, (uint)long_UniversalData.Wert, i == 1 ? reply : null, null);
                else
                    sequence.AddTwoByteCommand(byteControl_HighByte.Wert, byteControl_LowByte.Wert, i == 1 ? reply : null);
            }
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        #endregion

        #region Addressing
        private void btn_Initialise_Click(object sender, EventArgs e)
        {
            // All gear (0x00), gear without short address (0xFF) or the gear with the chosen address.
            byte data = 0x00;
            if (radio_InitialiseOhne.Checked) data = 0xFF;
            // A later check overrides an earlier one. With the Address radio, the address sits in
            // bits 1..6 with bit 0 set, so address 5 gives (5 << 1) | 1 = 0x0B. combo_Address.Text
            // must parse as a byte, since byte.Parse throws otherwise.
            if (radio_InitialiseAddress.Checked) data = (byte)((byte.Parse(combo_Address.Text) << 1) | 0x01);
            // Sent as two identical 0xA5 frames.
            SendFrames(null, 0xA5, data, 0xA5, data);
        }

        /// <summary>
        /// Shared by all three initialise radios, so the address box is visible only while the
        /// Address radio is checked.
        /// </summary>
        private void radio_Initialise_Click(object sender, EventArgs e) { combo_Address.Visible = radio_InitialiseAddress.Checked; }
        private void btn_Terminate_Click(object sender, EventArgs e) { SendFrames(null, 0xA1, 0x00); }
        /// <summary>
        /// Random goes out twice, while Terminate and Ping go out once.
        /// </summary>
        private void btn_Random_Click(object sender, EventArgs e) { SendFrames(null, 0xA7, 0x00, 0xA7, 0x00); }
        private void btn_Ping_Click(object sender, EventArgs e) { SendFrames(null, 0xAD, 0x00); }
        /// <summary>
        /// The search address is written one byte at a time through the DaliHigh high bytes; none
        /// of these frames expects a reply.
        /// </summary>
        private void btn_SearchHigh_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrHigh, byteControl_SearchAddH.Wert); }
        private void btn_SearchMid_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrMid, byteControl_SearchAddM.Wert); }
        private void btn_SearchLow_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrLow, byteControl_SearchAddL.Wert); }
        /// <summary>
        /// Copies the last queried random address byte into the search field locally; nothing is
        /// sent until the matching Search button is pressed.
        /// </summary>
        private void btn_SearchHighFromRandom_Click(object sender, EventArgs e) { byteControl_SearchAddH.Wert = byteControl_RandomAddH.Wert; }
        private void btn_SearchMidhFromRandom_Click(object sender, EventArgs e) { byteControl_SearchAddM.Wert = byteControl_RandomAddM.Wert; }
        private void btn_SearchLowFromRandom_Click(object sender, EventArgs e) { byteControl_SearchAddL.Wert = byteControl_RandomAddL.Wert; }

        private void btn_QueryShortAddressExist_Click(object sender, EventArgs e)
        {
            jaNein_ExistShortAddress.Clear();
            // 0xB9 carries the short address to check, and the yes/no control shows the reply.
            SendFrames((port, type, value, tag) => jaNein_ExistShortAddress.SetReplay(type, value), 0xB9, byteControl_ExistShortAddress.Wert);
        }

        private void btn_Auto_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            label_Auto.Text = "";
            StartSearchAddress();
            // The Stop button becomes visible only after StartSearchAddress has been called.
            btn_AutoStop.Visible = true;
        }
        #endregion
    }
}
