/*
 * Drives DALI control gear from Windows Forms buttons: each click handler reads values from the
 * form's controls, queues two-byte forward frames in a new DaliSequence, and hands it to
 * selector.SendDaliSequence together with daliPortContainer. Queries pass a reply delegate to
 * AddTwoByteCommand, and that delegate writes the answer back into a display control, which the
 * click handler cleared beforehand. Writes to a setting first load DTR0 with the value and then
 * queue the matching store command, since the store reads DTR0. Display controls raise
 * OnWertChange handlers that turn raw fade codes into readable times and rates.
 */
using DaliCommunication;
using System;
using System.Windows.Forms;
namespace DaliControlGear
{
    public partial class ConsolePart102Ed2Control : UserControl
    {
        /// <summary>
        /// Stores the minimum level: DTR0 is loaded with the value from byteControl_MinLevel, then
        /// the store command reads DTR0 on the addressed gear.
        /// </summary>
        private void btn_StoreMin_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // DTR0 must be queued before the store command; if the order is swapped, the gear
            // stores whatever DTR0 held before.
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_MinLevel.Wert);
            // DALI configuration commands only take effect when the same frame is received twice
            // in a row, so the store command is queued twice.
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_MIN_LEVEL);    // set min power
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_MIN_LEVEL);    // set min power
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Clears the display before sending, so an old value is not taken for the new answer while
        /// the reply is pending or if none arrives.
        /// </summary>
        private void btn_QueryPhysMinLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_PhysMinLevel.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // The third argument is the reply callback; DlgGetPhysMinLevel receives the answer
            // with its reply type.
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_PHYSICAL_MINIMUM_LEVEL, DlgGetPhysMinLevel);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Reply callback for the physical minimum query; SetReplay gets the reply type as well, so
        /// the control can tell a real value apart from other reply outcomes.
        /// </summary>
        public void DlgGetPhysMinLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_PhysMinLevel.SetReplay(replyType, replyValue);
        }
        private void btn_LightOnAndStepUp_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_ON_AND_STEP_UP);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        private void btn_LightStepUp_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, 3);    // step up
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        private void btn_LightStepDown_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, 4);    // step down
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        private void btn_LightStepDownAndOff_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STEP_DOWN_AND_OFF);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Queries the actual level and shows it in both level controls, so the direct arc power
        /// and the DAPC sequence buttons both start from the gear's present level.
        /// </summary>
        private void btn_QueryArcPower_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_Level.Clear();
            byteControl_Level2.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_ACTUAL_LEVEL, DlgGetLevel);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Copies the same reply into both level controls that btn_QueryArcPower_Click cleared.
        /// </summary>
        public void DlgGetLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_Level.SetReplay(replyType, replyValue);
            byteControl_Level2.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Sends a direct arc power frame: unlike the command buttons, the first byte comes from
        /// selector.HighByte instead of HighByteEins, and the second byte is the level value
        /// itself, not a command code.
        /// </summary>
        private void btn_SetDirectArcPower_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByte, byteControl_Level.Wert);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Recalls a scene, using the scene number typed or chosen in combo_Scene.
        /// </summary>
        private void btn_GotoScene_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byte scene;
            try
            {
                // byte.Parse throws on empty text, non-numbers, negatives and values above 255;
                // the catch below turns all of these into scene 0.
                scene = byte.Parse(combo_Scene.Text);
                // Values 16 to 255 are clamped to 15; for example "20" becomes scene 15, because
                // only scenes 0 to 15 have commands.
                scene = scene > 15 ? (byte)15 : scene;
            }
            catch
            {
                scene = 0;
            }
            // Writes the scene actually used back into the combo box, so the user sees the
            // corrected number after clamping or a parse failure.
            combo_Scene.Text = scene.ToString();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // The scene commands are consecutive codes, so the command is the scene 0 code plus
            // the scene number; scene 3 gives CMD_GO_TO_SCENE_0 + 3.
            seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_GO_TO_SCENE_0 + scene));
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Queries the stored level of one scene; the scene number is parsed and clamped to 0 to 15
        /// the same way as in btn_GotoScene_Click.
        /// </summary>
        private void btn_Query_SceneLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_SceneLevel.Clear();
            byte scene;
            try
            {
                scene = byte.Parse(combo_Scene.Text);
                scene = scene > 15 ? (byte)15 : scene;
            }
            catch
            {
                scene = 0;
            }
            combo_Scene.Text = scene.ToString();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_QUERY_SCENE_LEVEL_0 + scene), DlgQuerySceneLevel);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Reply callback that shows the scene level in byteControl_SceneLevel.
        /// </summary>
        public void DlgQuerySceneLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_SceneLevel.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Stores the value of byteControl_SceneLevel as the level of the chosen scene, with the
        /// same scene parsing and clamping as the other scene buttons.
        /// </summary>
        private void btn_SetSceneLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byte scene;
            try
            {
                scene = byte.Parse(combo_Scene.Text);
                scene = scene > 15 ? (byte)15 : scene;
            }
            catch
            {
                scene = 0;
            }
            combo_Scene.Text = scene.ToString();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Loads DTR0 first, because the store-scene command takes the level from DTR0.
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_SceneLevel.Wert);
            // Offset from the scene 0 store code, queued twice so the gear accepts the
            // configuration command.
            seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_STORE_DTR_AS_SCENE_0_ + scene));
            seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_STORE_DTR_AS_SCENE_0_ + scene));
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Queries fade time and fade rate; both come back in one reply byte, so both display
        /// controls are cleared and both are filled by the callback.
        /// </summary>
        private void btn_QueryFadeTime_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_FadeTime.Clear();
            byteControl_FadeRate.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_FADE_TIME_FADE_RATE, DlgQueryFadeTime);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Splits the reply byte into two nibbles: the high nibble is the fade time and the low
        /// nibble the fade rate; for example a reply of 0x47 gives fade time 4 and fade rate 7.
        /// </summary>
        public void DlgQueryFadeTime(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_FadeTime.SetReplay(replyType, (byte)((replyValue & 0xF0) >> 4));
            byteControl_FadeRate.SetReplay(replyType, (byte)(replyValue & 0x0F));
        }
        /// <summary>
        /// Turns a fade time code into seconds for label_FadeTimeInfo: 0 shows "off", 1 to 15 are
        /// converted, and any other value shows "!".
        /// </summary>
        private void byteControl_FadeTime_OnWertChange(object sender, byte wert)
        {
            if (wert == 0)
            {
                label_FadeTimeInfo.Text = "off";
            }
            else if (wert > 0 && wert <= 15)
            {
                // t = sqrt(2^wert) / 2; for example wert 4 gives sqrt(16)/2 = 2 s, wert 1 gives
                // 0.707, shown as 0.71 s, and wert 15 gives about 90.51 s.
                double t = Math.Sqrt(Math.Pow(2, wert)) / 2;
                t = Math.Round(t, 2);
                label_FadeTimeInfo.Text = t.ToString() + "s";
            }
            else
            {
                label_FadeTimeInfo.Text = "!";
            }
        }
        /// <summary>
        /// Stores the fade time code from byteControl_FadeTime through DTR0; the store command is
        /// sent twice as a configuration command.
        /// </summary>
        private void btn_StoreFadeTime_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_FadeTime.Wert);
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_FADE_TIME);    // store dtr as fade time
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_FADE_TIME);    // store dtr as fade time
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Sends the up command to the addressed gear once; it has no reply.
        /// </summary>
        private void btn_LightUp_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_UP);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        private void btn_LightDown_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_DOWN);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Uses the same combined query as btn_QueryFadeTime_Click, so both fade controls are
        /// cleared and both are refreshed by the reply.
        /// </summary>
        private void btn_QueryFadeRate_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_FadeRate.Clear();
            byteControl_FadeTime.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_FADE_TIME_FADE_RATE, DlgQueryFadeRate);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Same nibble split as DlgQueryFadeTime: high nibble to fade time, low nibble to fade
        /// rate.
        /// </summary>
        public void DlgQueryFadeRate(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_FadeTime.SetReplay(replyType, (byte)((replyValue & 0xF0) >> 4));
            byteControl_FadeRate.SetReplay(replyType, (byte)(replyValue & 0x0F));
        }
        /// <summary>
        /// Turns a fade rate code into steps per second for label_FadeRateInfo; only 1 to 15 are
        /// converted, while 0 and values above 15 show "!".
        /// </summary>
        private void byteControl_FadeRate_OnWertChange(object sender, byte wert)
        {
            if (wert > 0 && wert <= 15)
            {
                // t = 506 / sqrt(2^wert), rounded to one decimal; for example wert 1 gives 357.8/s
                // and wert 7 gives 506 / 11.31 = 44.7/s.
                double t = 506 / Math.Sqrt(Math.Pow(2, wert));
                t = Math.Round(t, 1);
                label_FadeRateInfo.Text = t.ToString() + "/s";
            }
            else
            {
                label_FadeRateInfo.Text = "!";
            }
        }
        /// <summary>
        /// Stores the fade rate code through DTR0, with the store command repeated so the gear
        /// accepts it.
        /// </summary>
        private void btn_SetFadeRate_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_FadeRate.Wert);
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_FADE_RATE);    // store dtr as fade rate
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_FADE_RATE);    // store dtr as fade rate
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Enables DAPC and then sends the level from byteControl_Level2 as a direct arc power
        /// frame in the same sequence, so the level frame follows the enable command.
        /// </summary>
        private void btn_DapcSequenz_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_ENABLE_DAPC);
            seq.AddTwoByteCommand(selector.HighByte, byteControl_Level2.Wert);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Sends a single go-to-last-active-level command; no reply is requested.
        /// </summary>
        private void btn_GoToLastActiveLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_GO_TO_LAST_ACTIVE_LEVEL);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Queries the extended fade time; the combo box is set to 8 while the answer is pending,
        /// which ExFadeTimeChange shows as an empty label.
        /// </summary>
        private void btn_QueryExtFadeTime_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_ExtFadeTime.Clear();
            comboBox_ExtFadeTime.SelectedValue = 8; //invalid
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_EXTENDED_FADE_TIME, DlgQueryExtFadeTime);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Decodes the extended fade time reply: the low nibble is the base value and bits 4 to 6
        /// are the multiplier, while bit 7 is ignored.
        /// </summary>
        public void DlgQueryExtFadeTime(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_ExtFadeTime.SetReplay(replyType, (byte)(replyValue & 0x0F));
            // The multiplier combo is only updated for a real value reply; otherwise it keeps the
            // pending marker 8.
            if (replyType == Common.TypeReply.Value)
            {
                // For example a reply of 0x34 gives multiplier 3 and base 4.
                int xFTM = (replyValue & 0x70) >> 4;
                SetExtFadeTimeMultiplier(xFTM);
            }
        }
        /// <summary>
        /// The reply callback may run outside the UI thread, so the combo box is changed through
        /// Invoke when the control requires it and directly otherwise.
        /// </summary>
        private void SetExtFadeTimeMultiplier(int parMultiplier)
        {
            if (comboBox_ExtFadeTime.InvokeRequired)
            {
                TypeDlgSetExtFadeTimeMultiplier dlg = new TypeDlgSetExtFadeTimeMultiplier(DlgSetExtFadeTimeMultiplier);
                comboBox_ExtFadeTime.Invoke(dlg, new object[] { parMultiplier });
            }
            else
            {
                DlgSetExtFadeTimeMultiplier(parMultiplier);
            }
        }
        private void DlgSetExtFadeTimeMultiplier(int parMultiplier)
        {
            comboBox_ExtFadeTime.SelectedValue = parMultiplier;
        }
        /// <summary>
        /// Any change to the base value recomputes the extended fade time text, as does a change of
        /// the multiplier below.
        /// </summary>
        private void byteControl_ExtFadeTime_OnWertChange(object sender, byte wert)
        {
            ExFadeTimeChange();
        }
        private void comboBox_ExtFadeTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExFadeTimeChange();
        }
        /// <summary>
        /// Builds the extended fade time text from the base value plus one and the multiplier
        /// chosen in the combo box; exceptions, for example when SelectedValue is null and cannot
        /// be unboxed to int, leave the label as it was.
        /// </summary>
        private void ExFadeTimeChange()
        {
            try
            {
                string info = string.Empty;
                double t;
                // The base is shown one higher than the stored code, so code 4 counts as 5 units.
                byte xtm_time = (byte)(byteControl_ExtFadeTime.WertIntern + 1);
                int xtm = (int)comboBox_ExtFadeTime.SelectedValue;
                switch (xtm)
                {
                    // Multiplier 0 means no fade whatever the base.
                    case 0:
                        info = "0 ms";
                        break;
                    case 1:
                        // Multiplier 1 counts in 100 ms steps; base code 4 gives 5 × 0.1 = 0.5 s.
                        t = xtm_time * 0.1;
                        info = t.ToString() + " s";
                        break;
                    case 2:
                        // Multiplier 2 counts whole seconds, multiplier 3 below tens of seconds;
                        // base code 4 with multiplier 3 gives 50 s.
                        info = xtm_time.ToString() + " s";
                        break;
                    case 3:
                        t = xtm_time * 10;
                        info = t.ToString() + " s";
                        break;
                    case 4:
                        // Multiplier 4 counts minutes and is shown as minutes:seconds; base code
                        // 15 gives 16 × 60 = 960 s, shown as "16:0" because the seconds are not
                        // padded.
                        t = xtm_time * 60;
                        int m = ((int)t) / 60;
                        int s = ((int)t) % 60;
                        info = m.ToString() + ":" + s.ToString();
                        break;
                    case 5:
                    case 6:
                    case 7:
                        info = "Reserved";
                        break;
                    // 8 is the pending marker set while a query runs, so the label is blanked;
                    // values outside 0 to 8 also leave the text empty.
                    case 8:
                        info = "";
                        break;
                }
                label_ExtFadeTimeInfo.Text = info;
            }
            catch { }
        }
        /// <summary>
        /// Packs multiplier and base into one byte for DTR0 and stores it as the extended fade
        /// time; the try/catch drops the click silently if the combo box has no integer value.
        /// </summary>
        private void btn_StoreExtFadeTime_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            try
            {
                byte value = (byte)((int)comboBox_ExtFadeTime.SelectedValue);
                // A multiplier above 7, such as the pending marker 8, is replaced by 0 both in the
                // value sent and in the combo box.
                if (value > 7)
                {
                    value = 0;
                    comboBox_ExtFadeTime.SelectedValue = 0;
                }
                // Multiplier goes to bits 4 to 6 and the base to the low nibble; multiplier 3 and
                // base 4 give 0x34, the same layout that DlgQueryExtFadeTime decodes.
                value <<= 4;
                value |= (byte)(byteControl_ExtFadeTime.Wert & 0x0F);
                DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
                // DTR0 must hold the packed byte before the store command, which is repeated so it
                // is accepted.
                seq.AddTwoByteCommand(Common.Const.CMD_DTR0, value);
                seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_EXTENDED_FADE_TIME);    // store XFTM
                seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_EXTENDED_FADE_TIME);    // store XFTM
                selector.SendDaliSequence(daliPortContainer, seq);
            }
            catch { }
        }
        /// <summary>
        /// Clears all status check boxes before the query, so only a fresh reply sets bits.
        /// </summary>
        private void btn_StatusQueryStatus_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            UpdateStatus(0);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_STATUS, DlgQueryStatus);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Only a real value reply is shown; any other reply type leaves all status bits cleared.
        /// </summary>
        public void DlgQueryStatus(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            if (replyType == Common.TypeReply.Value)
            {
                UpdateStatus(replyValue);
            }
            else
            {
                UpdateStatus(0);
            }
        }
        /// <summary>
        /// Spreads the status byte over eight check boxes, one per bit from bit 0 to bit 7; a value
        /// of 0x05 checks bits 0 and 2.
        /// </summary>
        private void UpdateStatus(byte value)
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
        /// Yes/no queries below follow one pattern: clear the control, send one query with its own
        /// reply callback, and let SetReplay show the result together with its reply type.
        /// </summary>
        private void btn_StatusQueryBallast_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryBallast.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_BALLAST, DlgQueryBallast);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Reply callback for the ballast query.
        /// </summary>
        public void DlgQueryBallast(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryBallast.SetReplay(replyType, replyValue);
        }
        private void btn_StatusQueryLampFailure_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryLampFailure.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_LAMP_FAILURE, DlgQueryLampFailure);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryLampFailure(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryLampFailure.SetReplay(replyType, replyValue);
        }
        private void btn_StatusQueryLampPower_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryLampPowerOn.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_LAMP_POWER_ON, DlgQueryLampPowerOn);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryLampPowerOn(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryLampPowerOn.SetReplay(replyType, replyValue);
        }
        private void btn_StatusQueryLimitError_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryLimitError.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_LIMIT_ERROR, DlgQueryLimitError);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryLimitError(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryLimitError.SetReplay(replyType, replyValue);
        }
        private void btn_StatusQueryResetState_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryResetState.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_RESET_STATE, DlgQueryResetState);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryResetState(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryResetState.SetReplay(replyType, replyValue);
        }
        private void btn_StatusQueryMissingShortAddr_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryMissingAddr.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_MISSING_SHORT_ADDRESS, DlgQueryMissingAddr);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryMissingAddr(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryMissingAddr.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Sends its query as a raw code instead of a named constant, with the same clear-and-reply
        /// pattern as the other status queries.
        /// </summary>
        private void btn_StatusQueryPowerFailure_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNein_QueryPowerFailure.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, 155, DlgQueryPowerFailure);    // query power failure
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryPowerFailure(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_QueryPowerFailure.SetReplay(replyType, replyValue);
        }
        private void btn_QueryManufactureSpecificMode_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNeinControl_ManufactureSpecificMode.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_MANUFACTURER_SPECIFIC_MODE, DlgQueryManufactureSpecificMode);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryManufactureSpecificMode(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNeinControl_ManufactureSpecificMode.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Sends its query as a raw code, like btn_StatusQueryPowerFailure_Click; the reply fills
        /// the yes/no control for gear failure.
        /// </summary>
        private void btn_QueryControlGearFailure_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            jaNeinControl_Ed2QueryGearFailure.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, 170, DlgQueryControlGearFailure);    // query control gear failure
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgQueryControlGearFailure(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNeinControl_Ed2QueryGearFailure.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Queries the power-on level; DlgPowerOnLevel shows the answer in
        /// byteControl_PowerOnLevel, which btn_StorePowerOn_Click also reads.
        /// </summary>
        private void btn_QueryPowerOnLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_PowerOnLevel.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_POWER_ON_LEVEL, DlgPowerOnLevel);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgPowerOnLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_PowerOnLevel.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Stores byteControl_PowerOnLevel as the power-on level through DTR0, with the store frame
        /// sent twice.
        /// </summary>
        private void btn_StorePowerOn_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_PowerOnLevel.Wert);
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_POWER_LEVEL);    // store dtr as power level
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_POWER_LEVEL);    // store dtr as power level
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Queries the failure level; the same control is used as the source when storing it.
        /// </summary>
        private void btn_QueryFailureLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_FailureLevel.Clear();
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_QUERY_FAILURE_LEVEL, DlgFailureLevel);
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        public void DlgFailureLevel(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_FailureLevel.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Stores byteControl_FailureLevel as the failure level through DTR0, with the store frame
        /// sent twice.
        /// </summary>
        private void btn_StoreFailureLevel_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_FailureLevel.Wert);
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_FAILURE_LEVEL);    // store dtr as failure level
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_STORE_THE_DTR_AS_FAILURE_LEVEL);    // store dtr as failure level
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Gives the addressed gear the short address held in byteControl_ShortAddress, loaded into
        /// DTR0 before the repeated set-short-address command.
        /// </summary>
        private void btn_StoreShortAddress_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, byteControl_ShortAddress.Wert);
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_SET_SHORT_ADDRESS);    // set short address
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_SET_SHORT_ADDRESS);    // set short address
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Loads DTR0 with CMD_MASK instead of an address before the repeated set-short-address
        /// command, so the gear's short address is removed.
        /// </summary>
        private void btn_DeleteShortAddress_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            seq.AddTwoByteCommand(Common.Const.CMD_DTR0, Common.Const.CMD_MASK);
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_SET_SHORT_ADDRESS);    // set short address
            seq.AddTwoByteCommand(selector.HighByteEins, Common.Const.CMD_SET_SHORT_ADDRESS);    // set short address
            selector.SendDaliSequence(daliPortContainer, seq);
        }
        /// <summary>
        /// Adds the addressed gear to the group typed in comboBox_Group; text that does not parse,
        /// or a group of 16 or more, sends nothing and gives no message.
        /// </summary>
        private void btn_GroupAdd_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            try
            {
                byte group = byte.Parse(comboBox_Group.Text);
                if (group < 16)
                {
                    DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
                    // Group commands are consecutive codes from the group 0 code, so group 5 gives
                    // CMD_ADD_TO_GROUP_0 + 5; queued twice as a configuration command.
                    seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_ADD_TO_GROUP_0 + group));
                    seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_ADD_TO_GROUP_0 + group));
                    selector.SendDaliSequence(daliPortContainer, seq);
                }
            }
            catch { }
        }
        /// <summary>
        /// Removes the gear from the chosen group, with the same parsing and 0 to 15 range check as
        /// btn_GroupAdd_Click.
        /// </summary>
        private void btn_GroupRemove_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            try
            {
                byte group = byte.Parse(comboBox_Group.Text);
                if (group < 16)
                {
                    DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
                    // Offset from the remove-from-group-0 code and repeated, so the gear accepts
                    // the configuration command.
                    seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_REMOVE_FROM_GROUP_0 + group));
                    seq.AddTwoByteCommand(selector.HighByteEins, (byte)(Common.Const.CMD_REMOVE_FROM_GROUP_0 + group));
                    selector.SendDaliSequence(daliPortContainer, seq);
                }
            }
            catch { }
        }
    }
}
