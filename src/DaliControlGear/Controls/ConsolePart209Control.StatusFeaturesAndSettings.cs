/*
 * Builds DALI command sequences from button clicks for a control gear's colour features and writes
 * the replies back into the form's controls. Each handler creates a DaliSequence bound to
 * DaliSequenceResult, adds two-byte commands in the order they must go out, and passes it to
 * selector.SendDaliSequence together with daliPortContainer. Parameter bytes go out first with
 * leading byte 163 (and 195 or 197 for extra bytes). A 193 command carrying conDeviceType then
 * comes directly before the group's first addressed command, whose first byte is
 * selector.HighByteEins. Queries attach a reply handler only to the command whose answer they
 * want. Two-byte values arrive as a high byte from a 250 command and a low byte from the 152
 * command that follows it.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;

namespace DaliControlGear.Controls
{
    public partial class ConsolePart209Control : UserControl
    {
        /// <summary>
        /// Sends the byte from colorRgbwafColourControl.Wert with 163, then 193 with conDeviceType,
        /// then the addressed 237 command. The same 237 store is used by
        /// btn_StoreTemporaryRgbwafControl_Click with a byte built from checkboxes instead. No
        /// reply handler is attached, so only DaliSequenceResult sees the outcome.
        /// </summary>
        private void btn_StoreRgbwafTemporaryColourControl_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(163, colorRgbwafColourControl.Wert);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 237);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_QueryColourStatus_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            // Clears all eight status boxes before sending, so an earlier reading does not stay on
            // screen while the answer is pending or when none arrives.
            UpdateColourStatusBits(0x00);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(193, conDeviceType);
            // Only this 248 command has a reply handler. The preceding 193 command produces no
            // displayed value.
            ds.AddTwoByteCommand(selector.HighByteEins, 248, new DaliSequenceReplyEventHandler(DlgColourStatus));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        /// <summary>
        /// Any reply type other than Value is shown as 0x00. A missing answer therefore looks the
        /// same in these boxes as a real reply of zero.
        /// </summary>
        public void DlgColourStatus(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value) UpdateColourStatusBits(replyValue);
            else UpdateColourStatusBits(0x00);
        }

        /// <summary>
        /// Each checkbox receives the whole byte plus its bit position 0 to 7. With value 0x05, the
        /// boxes at positions 0 and 2 are the ones whose bits are set.
        /// </summary>
        private void UpdateColourStatusBits(byte value)
        {
            check_Status0.SetField(value, 0);
            check_Status1.SetField(value, 1);
            check_Status2.SetField(value, 2);
            check_Status3.SetField(value, 3);
            check_Status4.SetField(value, 4);
            check_Status5.SetField(value, 5);
            check_Status6.SetField(value, 6);
            check_Status7.SetField(value, 7);
        }

        /// <summary>
        /// Passes 208 as the parameter sent with 163. The report button below passes 240 to the
        /// same QueryColourType, and both results are shown through DlgColorType.
        /// </summary>
        private void btn_QueryColorType_Temporary_Click(object sender, EventArgs e)
        {
            QueryColourType(208);
        }

        private void btn_QueryColorType_Report_Click(object sender, EventArgs e)
        {
            QueryColourType(240);
        }

        /// <summary>
        /// Clears the byte display and the text label first. If no Value reply comes back, the
        /// label stays empty.
        /// </summary>
        public void QueryColourType(byte queryId)
        {
            UpdateInfo(false);
            byteControl_ColorType.Clear();
            labelControl_ColorTypeText.Text = "";
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(163, queryId);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgColorType));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgColorType(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            // SetReplay is called for every reply type, so the byte display also reflects failed
            // answers. The label is only written for a Value reply.
            byteControl_ColorType.SetReplay(replyType, replyValue);
            if (replyType == Common.TypeReply.Value)
            {
                // Codes 0x00 to 0x03 and 0xff get plain labels, and the single-bit codes 0x10,
                // 0x20, 0x40 and 0x80 get the same names with a "?" suffix. Any other byte shows
                // "Error". For example, 0x30 has two of those bits set and matches no case, so it
                // shows "Error".
                switch (replyValue)
                {
                    case 0x00:
                        labelControl_ColorTypeText.Text = "xy-coordinate";
                        break;
                    case 0x01:
                        labelControl_ColorTypeText.Text = "colour temperature Tc";
                        break;
                    case 0x02:
                        labelControl_ColorTypeText.Text = "primary N";
                        break;
                    case 0x03:
                        labelControl_ColorTypeText.Text = "RGBWAF";
                        break;
                    case 0xff:
                        labelControl_ColorTypeText.Text = "MASK";
                        break;
                    case 0x10:
                        labelControl_ColorTypeText.Text = "xy-coordinate ?";
                        break;
                    case 0x20:
                        labelControl_ColorTypeText.Text = "colour temperature Tc ?";
                        break;
                    case 0x40:
                        labelControl_ColorTypeText.Text = "primary N ?";
                        break;
                    case 0x80:
                        labelControl_ColorTypeText.Text = "RGBWAF ?";
                        break;
                    default:
                        labelControl_ColorTypeText.Text = "Error";
                        break;
                }
            }
        }

        /// <summary>
        /// Sends only 193 and the addressed 238 command, with no parameter byte and no reply
        /// handler.
        /// </summary>
        private void btn_CopyReportToTemorary_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 238);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_QueryGearFeatures_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            // Gear feature boxes are cleared before the query for the same reason as the colour
            // status boxes.
            UpdateGearFeatureBits(0x00);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 247, new DaliSequenceReplyEventHandler(DlgGearFeature));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgGearFeature(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value) UpdateGearFeatureBits(replyValue);
            else UpdateGearFeatureBits(0x00);
        }

        private void UpdateGearFeatureBits(byte value)
        {
            check_GearFeature0.SetField(value, 0);
            check_GearFeature1.SetField(value, 1);
            check_GearFeature2.SetField(value, 2);
            check_GearFeature3.SetField(value, 3);
            check_GearFeature4.SetField(value, 4);
            check_GearFeature5.SetField(value, 5);
            check_GearFeature6.SetField(value, 6);
            check_GearFeature7.SetField(value, 7);
        }

        /// <summary>
        /// Sends 0x01 with 163, then the addressed 243 command twice in a row. The Off handler
        /// below differs only in sending 0x00.
        /// </summary>
        private void btn_AutomaticActivationOn_Click(object sender, EventArgs e)
        {
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(163, 0x01);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 243);
            ds.AddTwoByteCommand(selector.HighByteEins, 243);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        /// <summary>
        /// Identical to the On handler except that the 163 byte is 0x00.
        /// </summary>
        private void btn_AutomaticActivationOff_Click(object sender, EventArgs e)
        {
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(163, 0x00);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 243);
            ds.AddTwoByteCommand(selector.HighByteEins, 243);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_StartAutocalibration_Click(object sender, EventArgs e)
        {
            // The 246 command is added twice, and both copies use DlgGearFeature. Each reply that
            // arrives is written to the gear feature boxes, replacing what the previous one
            // showed. Unlike the query buttons, the boxes are not cleared beforehand.
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 246, new DaliSequenceReplyEventHandler(DlgGearFeature));
            ds.AddTwoByteCommand(selector.HighByteEins, 246, new DaliSequenceReplyEventHandler(DlgGearFeature));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_QueryColorTypeFeatures_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            // Colour type feature boxes are zeroed first, so stale bits cannot survive a missing
            // reply.
            UpdateColourTypeFeatureBits(0x00);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 249, new DaliSequenceReplyEventHandler(DlgColourTypeFeature));
            selector.SendDaliSequence(daliPortContainer, ds);
        }


        /// <summary>
        /// A non-Value reply clears all eight feature boxes, the same as a reply of zero.
        /// </summary>
        public void DlgColourTypeFeature(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value) UpdateColourTypeFeatureBits(replyValue);
            else UpdateColourTypeFeatureBits(0x00);
        }

        private void UpdateColourTypeFeatureBits(byte value)
        {
            check_ColourTypeFeature0.SetField(value, 0);
            check_ColourTypeFeature1.SetField(value, 1);
            check_ColourTypeFeature2.SetField(value, 2);
            check_ColourTypeFeature3.SetField(value, 3);
            check_ColourTypeFeature4.SetField(value, 4);
            check_ColourTypeFeature5.SetField(value, 5);
            check_ColourTypeFeature6.SetField(value, 6);
            check_ColourTypeFeature7.SetField(value, 7);
        }

        private void btn_QueryPrimaryConfig_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            colorXYControl_Primary_X.Clear();
            colorXYControl_Primary_Y.Clear();
            uShortControl_PirmaryTY.Clear();
            byte index;
            // byte.Parse throws for empty, non-numeric, negative or above-255 text, and the catch
            // falls back to 0. Values 6 to 255 are clamped to 5, so the index always ends in the
            // range 0 to 5.
            try
            {
                index = byte.Parse(combo_Index.Text);
                if (index > 5) index = 5;
            }
            catch
            {
                index = 0;
            }
            // Writes the normalised index back, so the combo shows the index the sequence actually
            // uses.
            combo_Index.Text = index.ToString();
            // Each index owns three consecutive query numbers starting at 64. Index 0 gives 64, 65
            // and 66; index 2 gives 70, 71 and 72; index 5 gives 79, 80 and 81. The result
            // therefore always fits in a byte.
            index = (byte)(3 * index + 64);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

            // Three groups follow, one each for X, Y and TY. In each group, the 250 reply fills
            // the high half and the following 152 reply fills the low half of the same display
            // control, so both commands must stay adjacent and in this order.
            ds.AddTwoByteCommand(163, index);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryPrimary_X));
            ds.AddTwoByteCommand(selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryPrimary_X_Dtr));

            // index + 1 selects the Y value of the same primary.
            ds.AddTwoByteCommand(163, (byte)(index + 1));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryPrimary_Y));
            ds.AddTwoByteCommand(selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryPrimary_Y_Dtr));

            // index + 2 selects the TY value of the same primary.
            ds.AddTwoByteCommand(163, (byte)(index + 2));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryPrimary_TY));
            ds.AddTwoByteCommand(selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryPrimary_TY_Dtr));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        /// <summary>
        /// The six handlers below only route each reply to the matching control. The plain handlers
        /// feed SetReplayHigh and the _Dtr handlers feed SetReplayLow.
        /// </summary>
        public void DlgQueryPrimary_X(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            colorXYControl_Primary_X.SetReplayHigh(replyType, replyValue);
        }

        public void DlgQueryPrimary_X_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            colorXYControl_Primary_X.SetReplayLow(replyType, replyValue);
        }

        public void DlgQueryPrimary_Y(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            colorXYControl_Primary_Y.SetReplayHigh(replyType, replyValue);
        }

        public void DlgQueryPrimary_Y_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            colorXYControl_Primary_Y.SetReplayLow(replyType, replyValue);
        }

        public void DlgQueryPrimary_TY(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_PirmaryTY.SetReplayHigh(replyType, replyValue);
        }

        public void DlgQueryPrimary_TY_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_PirmaryTY.SetReplayLow(replyType, replyValue);
        }

        private void btn_StorePrimaryConfig_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byte index;
            // Uses the same parsing and clamping as the query. Invalid text gives 0, and anything
            // above 5 gives 5.
            try
            {
                index = byte.Parse(combo_Index.Text);
                if (index > 5) index = 5;
            }
            catch
            {
                index = 0;
            }
            combo_Index.Text = index.ToString();

            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));

            // Each value is loaded as a high byte with 195 and a low byte with 163 before its
            // addressed store command. X is stored with 224 and Y with 225.
            ds.AddTwoByteCommand(195, colorXYControl_Primary_X.High);
            ds.AddTwoByteCommand(163, colorXYControl_Primary_X.Low);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 224);

            ds.AddTwoByteCommand(195, colorXYControl_Primary_Y.High);
            ds.AddTwoByteCommand(163, colorXYControl_Primary_Y.Low);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 225);

            // Here the plain index 0 to 5 goes out with 197, not the 3*index+64 form the query
            // uses. The addressed 241 command is sent twice back to back.
            ds.AddTwoByteCommand(197, index);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 241);
            ds.AddTwoByteCommand(selector.HighByteEins, 241);

            // TY is loaded the same high/low way and stored with 240, also sent twice. It comes
            // after the 241 group.
            ds.AddTwoByteCommand(195, uShortControl_PirmaryTY.High);
            ds.AddTwoByteCommand(163, uShortControl_PirmaryTY.Low);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 240);
            ds.AddTwoByteCommand(selector.HighByteEins, 240);

            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_QueryVersion_Click(object sender, EventArgs e)
        {
            // The version display is cleared first, and DlgVersion later fills it from the 255
            // reply, including non-Value reply types.
            UpdateInfo(false);
            byteControl_Version.Clear();
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 255, new DaliSequenceReplyEventHandler(DlgVersion));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgVersion(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_Version.SetReplay(replyType, replyValue);
        }

        private void btn_QueryTemporaryRgbwafControl_Click(object sender, EventArgs e)
        {
            QueryRgbwafControl(207);
        }

        private void btn_QueryReportRgbwafControl_Click(object sender, EventArgs e)
        {
            QueryRgbwafControl(239);
        }

        private void btn_QueryActualRgbwafControl_Click(object sender, EventArgs e)
        {
            QueryRgbwafControl(0x0F);
        }

        /// <summary>
        /// Shared by three buttons that differ only in the parameter sent with 163: 207, 239 or
        /// 0x0F. The result is split by UpdateRgbwafControlBits.
        /// </summary>
        private void QueryRgbwafControl(byte queryIndex)
        {
            UpdateInfo(false);
            UpdateRgbwafControlBits(0x00);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(163, queryIndex);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgRgbwafControl));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgRgbwafControl(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value) UpdateRgbwafControlBits(replyValue);
            else UpdateRgbwafControlBits(0x00);
        }

        /// <summary>
        /// Bits 0 to 5 go to the six checkboxes. Bits 6 and 7 together select one of four radio
        /// buttons.
        /// </summary>
        private void UpdateRgbwafControlBits(byte value)
        {
            checkBoxField_RgbwafControl0.SetField(value, 0);
            checkBoxField_RgbwafControl1.SetField(value, 1);
            checkBoxField_RgbwafControl2.SetField(value, 2);
            checkBoxField_RgbwafControl3.SetField(value, 3);
            checkBoxField_RgbwafControl4.SetField(value, 4);
            checkBoxField_RgbwafControl5.SetField(value, 5);

            // After the shift only the former bits 6 and 7 remain, as a number from 0 to 3. For
            // example, 0x85 sets checkboxes 0 and 2 and leaves 2, which selects Wert10.
            value >>= 6;

            // All four radio buttons are cleared first. Because the shifted value is always 0 to
            // 3, the switch then checks exactly one of them.
            radioButton_RgbwafControl_Wert00.CheckedSave = false;
            radioButton_RgbwafControl_Wert01.CheckedSave = false;
            radioButton_RgbwafControl_Wert10.CheckedSave = false;
            radioButton_RgbwafControl_Wert11.CheckedSave = false;

            switch (value)
            {
                case 0x00: radioButton_RgbwafControl_Wert00.CheckedSave = true; break;
                case 0x01: radioButton_RgbwafControl_Wert01.CheckedSave = true; break;
                case 0x02: radioButton_RgbwafControl_Wert10.CheckedSave = true; break;
                case 0x03: radioButton_RgbwafControl_Wert11.CheckedSave = true; break;
            }
        }

        private void btn_StoreTemporaryRgbwafControl_Click(object sender, EventArgs e)
        {
            // Rebuilds the byte that UpdateRgbwafControlBits splits. Each checkbox is handed val
            // and its bit position 0 to 5 through GetField. The selected radio button then adds
            // bits 6 and 7; Wert00, or no selection, leaves them 0. For example, boxes 0 and 2
            // with Wert10 selected give 0x85.
            uint val = 0x00;
            checkBoxField_RgbwafControl0.GetField(ref val, 0);
            checkBoxField_RgbwafControl1.GetField(ref val, 1);
            checkBoxField_RgbwafControl2.GetField(ref val, 2);
            checkBoxField_RgbwafControl3.GetField(ref val, 3);
            checkBoxField_RgbwafControl4.GetField(ref val, 4);
            checkBoxField_RgbwafControl5.GetField(ref val, 5);
            if (radioButton_RgbwafControl_Wert01.Checked) val |= 0x40;
            else if (radioButton_RgbwafControl_Wert10.Checked) val |= 0x80;
            else if (radioButton_RgbwafControl_Wert11.Checked) val |= 0xC0;

            UpdateInfo(false);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Sends the rebuilt byte with 163, then the same addressed 237 store used by the
            // RGBWAF colour-control button.
            ds.AddTwoByteCommand(163, (byte)val);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 237);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        /// <summary>
        /// Shows the numeric byte input when the Value radio is checked and the combo otherwise, so
        /// exactly one of the two is visible.
        /// </summary>
        private void radioButton_ColorValue_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ColorValue_Value.Checked)
            {
                byteControl_ColorValue_Dtr.Visible = true;
                comboBox_ColorValue_Dtr.Visible = false;
            }
            else
            {
                byteControl_ColorValue_Dtr.Visible = false;
                comboBox_ColorValue_Dtr.Visible = true;
            }
        }

        private void btn_QueryColorValue_8bit_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_ColorValue_8bit.Clear();

            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            int parValue = 0x00;
            // With the Value radio checked, the byte control's Wert is used. Otherwise the combo's
            // SelectedValue is unboxed as an int; a null or non-int value throws, and the empty
            // catch leaves parValue at 0, so 0 is sent.
            try
            {
                if (radioButton_ColorValue_Value.Checked) parValue = byteControl_ColorValue_Dtr.Wert;
                else parValue = (int)comboBox_ColorValue_Dtr.SelectedValue;
            }
            catch { }

            // The cast keeps only the low eight bits of parValue. For example, 0x1A3 would go out
            // as 0xA3.
            ds.AddTwoByteCommand(163, (byte)parValue);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryColorValue_8bit));
            selector.SendDaliSequence(daliPortContainer, ds);

        }

        public void DlgQueryColorValue_8bit(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ColorValue_8bit.SetReplay(replyType, replyValue);
        }

        private void btn_QueryColorValue_16bit_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_ColorValue_16bit.Clear();
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            int parValue = 0x00;
            // Picks the parameter the same way as the 8-bit query, with 0 sent when the combo
            // value cannot be read as an int.
            try
            {
                if (radioButton_ColorValue_Value.Checked) parValue = byteControl_ColorValue_Dtr.Wert;
                else parValue = (int)comboBox_ColorValue_Dtr.SelectedValue;
            }
            catch { }

            ds.AddTwoByteCommand(163, (byte)parValue);
            ds.AddTwoByteCommand(193, conDeviceType);
            // The 250 reply becomes the high byte and the directly following 152 reply the low
            // byte of byteControl_ColorValue_16bit.
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryColorValue_16bit));
            ds.AddTwoByteCommand(selector.HighByteEins, 152, new DaliSequenceReplyEventHandler(DlgQueryColorValue_16bit_Dtr));
            selector.SendDaliSequence(daliPortContainer, ds);

        }

        public void DlgQueryColorValue_16bit(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ColorValue_16bit.SetReplayHigh(replyType, replyValue);
        }
        public void DlgQueryColorValue_16bit_Dtr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ColorValue_16bit.SetReplayLow(replyType, replyValue);
        }

        private void btn_QueryMiredStep_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_MiredStep.Clear();
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Uses the fixed parameter 0x84 with the shared 250 query. The single reply byte goes
            // to byteControl_MiredStep.
            ds.AddTwoByteCommand(163, 0x84);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryMiredStep));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgQueryMiredStep(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_MiredStep.SetReplay(replyType, replyValue);
        }

        private void btn_StoreMiredStep_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Sends the value currently shown in byteControl_MiredStep, which may be a value read
            // back earlier or one typed in. The addressed 239 command follows twice.
            ds.AddTwoByteCommand(163, byteControl_MiredStep.Wert);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 239);
            ds.AddTwoByteCommand(selector.HighByteEins, 239);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_QueryEnabledChannels_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_EnabledChannels.Clear();
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Fixed parameter 0x55 with the shared 250 query. The reply is shown in
            // byteControl_EnabledChannels, which the Set button below reads back.
            ds.AddTwoByteCommand(163, 0x55);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryEnabledChannels));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgQueryEnabledChannels(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_EnabledChannels.SetReplay(replyType, replyValue);
        }

        private void btn_SetEnabledChannels_Click(object sender, EventArgs e)
        {
            // Stores whatever byte is currently in the enabled channels display.
            SetEnabledChannels(byteControl_EnabledChannels.Wert);
        }

        private void btn_SetEnabledChannels_0x07_Click(object sender, EventArgs e)
        {
            // Preset that stores 7, which is bits 0 to 2 set.
            SetEnabledChannels(7);
        }

        private void btn_SetEnabledChannels_0x0F_Click(object sender, EventArgs e)
        {
            // Preset that stores 15, which is bits 0 to 3 set.
            SetEnabledChannels(15);
        }

        /// <summary>
        /// Shared by the three Set buttons. The parameter goes out with 163, then 193, then the
        /// addressed 244 command twice in a row, with no reply handler.
        /// </summary>
        private void SetEnabledChannels(byte parValue)
        {
            UpdateInfo(false);
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            ds.AddTwoByteCommand(163, parValue);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 244);
            ds.AddTwoByteCommand(selector.HighByteEins, 244);
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        private void btn_QueryPowerRatio_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_PowerRatio.Clear();
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Fixed parameter 0x53 with the shared 250 query, shown in byteControl_PowerRatio.
            ds.AddTwoByteCommand(163, 0x53);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryPowerRatio));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgQueryPowerRatio(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_PowerRatio.SetReplay(replyType, replyValue);
        }

        private void btn_QueryDeratingFactor_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_DeratingFactor.Clear();
            DaliSequence ds = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Fixed parameter 0x54 with the shared 250 query, shown in byteControl_DeratingFactor.
            ds.AddTwoByteCommand(163, 0x54);
            ds.AddTwoByteCommand(193, conDeviceType);
            ds.AddTwoByteCommand(selector.HighByteEins, 250, new DaliSequenceReplyEventHandler(DlgQueryDeratingFactor));
            selector.SendDaliSequence(daliPortContainer, ds);
        }

        public void DlgQueryDeratingFactor(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_DeratingFactor.SetReplay(replyType, replyValue);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not when called
            // from a finalizer (disposing false). The base UserControl is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
} 
