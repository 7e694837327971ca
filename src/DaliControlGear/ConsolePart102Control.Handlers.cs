/*
 * Turns button clicks into DaliSequences sent through selector to daliPortContainer. Nearly every
 * handler goes through SendFrames, which takes a flat list of (high, low) bytes and hangs the
 * reply handler on the last frame only. SendCommand, StoreDtrAs, QueryByte and QueryYesNo wrap the
 * common patterns: one addressed command, a repeated command, DTR-then-store, and a query whose
 * answer lands in a field. The automatic search and the blink test keep state in fields shared
 * between the click handlers and the reply callback or timer tick. Those fields are
 * searchAddress*, searchStelle and flagSearchAbbruch for the search, and testState and
 * lastHighByte for the blink test.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliControlGear
{
  /// <summary>
  /// The remaining IEC 62386-102 handlers: status queries, DTR, scenes, groups, fade, addressing
  /// (special commands 0xA1..0xC5), universal frames, blink test and memory banks 0/1.
  /// </summary>
  public partial class ConsolePart102Control : UserControl
  {
    /// <summary>Sends the frames given as (high, low) pairs; the last one carries the reply handler.</summary>
    private void SendFrames(DaliSequenceReplyEventHandler reply, params byte[] frames)
    {
      UpdateInfo(false);
      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      // Pairs are taken while two bytes remain, so an odd trailing byte is dropped. With 4 bytes,
      // i=0 gets null (3 < 4) and i=2 gets the reply (5 < 4 is false). With 3 bytes, the only
      // pair, i=0, gets the reply.
      for (int i = 0; i + 1 < frames.Length; i += 2)
        sequence.AddTwoByteCommand(frames[i], frames[i + 1], (i + 3 < frames.Length) ? null : reply);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }

    /// <summary>Addressed command sent once, or twice as configuration commands must be.</summary>
    private void SendCommand(byte command, bool twice)
    {
      // Twice means two identical frames in the same sequence, so they go out back to back.
      if (twice)
        SendFrames(null, selector.HighByteEins, command, selector.HighByteEins, command);
      else
        SendFrames(null, selector.HighByteEins, command);
    }

    /// <summary>DTR0 = value, then the store command twice.</summary>
    private void StoreDtrAs(byte value, byte command)
    {
      // The 0xA3 frame carries the value; both store frames follow in the same sequence.
      SendFrames(null, 0xA3, value, selector.HighByteEins, command, selector.HighByteEins, command);
    }

    private void QueryByte(byte command, ByteControl control)
    {
      // Cleared before sending, so an old value is not mistaken for the answer.
      control.Clear();
      SendFrames((port, type, value, tag) => control.SetReplay(type, value), selector.HighByteEins, command);
    }

    private void QueryYesNo(byte command, JaNeinControl control)
    {
      control.Clear();
      SendFrames((port, type, value, tag) => control.SetReplay(type, value), selector.HighByteEins, command);
    }

    private byte ComboNumber(ComboBox combo)
    {
      byte number;
      // Non-numeric text gives 0. Text that does not fit a byte, such as "300", also fails
      // TryParse and gives 0. Values 16..255 are clamped to 15, so "20" becomes 15. The text is
      // written back so the box shows the number actually used.
      if (!byte.TryParse(combo.Text, out number)) number = 0;
      number = number > 15 ? (byte)15 : number;
      combo.Text = number.ToString();
      return number;
    }

    #region Light, scenes, fade, groups
    private void btn_LightUp_Click(object sender, EventArgs e) { SendCommand(0x01, false); }
    private void btn_LightDown_Click(object sender, EventArgs e) { SendCommand(0x02, false); }
    /// <summary>
    /// The 0x09 command goes to selector.HighByteEins. The level from byteControl_Level2 follows in
    /// a frame with selector.HighByte, not HighByteEins.
    /// </summary>
    private void btn_DapcSequenz_Click(object sender, EventArgs e) { SendFrames(null, selector.HighByteEins, 0x09, selector.HighByte, byteControl_Level2.Wert); }
    /// <summary>
    /// Scene n is added to the 0x10 base, so scene 3 sends 0x13. ComboNumber keeps n within 0..15.
    /// </summary>
    private void btn_GotoScene_Click(object sender, EventArgs e) { SendCommand((byte)(0x10 + ComboNumber(combo_Scene)), false); }
    private void btn_SetSceneLevel_Click(object sender, EventArgs e) { StoreDtrAs(byteControl_SceneLevel.Wert, (byte)(0x40 + ComboNumber(combo_Scene))); }
    /// <summary>
    /// Scene 5 queries 0xB5. The answer is written to the same field that Set Scene Level sends
    /// from.
    /// </summary>
    private void btn_Query_SceneLevel_Click(object sender, EventArgs e) { QueryByte((byte)(0xB0 + ComboNumber(combo_Scene)), byteControl_SceneLevel); }
    private void btn_StoreFadeTime_Click(object sender, EventArgs e) { StoreDtrAs(byteControl_FadeTime.Wert, 0x2E); }
    private void btn_SetFadeRate_Click(object sender, EventArgs e) { StoreDtrAs(byteControl_FadeRate.Wert, 0x2F); }
    /// <summary>
    /// Fade time and fade rate come back in one answer, so this reuses the fade rate query.
    /// </summary>
    private void btn_QueryFadeTime_Click(object sender, EventArgs e) { btn_QueryFadeRate_Click(sender, e); }

    private void btn_QueryFadeRate_Click(object sender, EventArgs e)
    {
      byteControl_FadeTime.Clear();
      byteControl_FadeRate.Clear();
      // One answer holds both: fade time in the high nibble, fade rate in the low one.
      SendFrames((port, type, value, tag) =>
      {
        // An answer of 0x73 gives fade time 7 and fade rate 3. Both fields receive the same reply
        // type, so a timeout shows in both.
        byteControl_FadeTime.SetReplay(type, (byte)(value >> 4));
        byteControl_FadeRate.SetReplay(type, (byte)(value & 0x0F));
      }, selector.HighByteEins, 0xA5);
    }

    /// <summary>Fade time is sqrt(2^n)/2 s; 0 is off.</summary>
    private void byteControl_FadeTime_OnWertChange(object sender, byte wert)
    {
      // For 4, sqrt(16)/2 gives "2s". For 1, sqrt(2)/2 gives "0.71s". Values above 15 show "!".
      label_FadeTimeInfo.Text = (wert == 0) ? "off" : (wert <= 15) ? Math.Round(Math.Sqrt(Math.Pow(2, wert)) / 2, 2).ToString() + "s" : "!";
    }

    /// <summary>Fade rate is 506/sqrt(2^n) steps per second.</summary>
    private void byteControl_FadeRate_OnWertChange(object sender, byte wert)
    {
      // For 1, 506/sqrt(2) gives "357.8/s". Both 0 and values above 15 show "!".
      label_FadeRateInfo.Text = (wert > 0 && wert <= 15) ? Math.Round(506 / Math.Sqrt(Math.Pow(2, wert)), 1).ToString() + "/s" : "!";
    }

    /// <summary>
    /// Group g is added with 0x60+g and removed with 0x70+g. Both commands are sent twice.
    /// </summary>
    private void btn_GroupAdd_Click(object sender, EventArgs e) { SendCommand((byte)(0x60 + ComboNumber(comboBox_Group)), true); }
    private void btn_GroupRemove_Click(object sender, EventArgs e) { SendCommand((byte)(0x70 + ComboNumber(comboBox_Group)), true); }
    private void btn_QueryGoup0_7_Click(object sender, EventArgs e) { QueryByte(0xC0, byteControl_Group0_7); }
    private void btn_QueryGoup8_15_Click(object sender, EventArgs e) { QueryByte(0xC1, byteControl_Group8_15); }
    private void btn_StoreGroup0_7_Click(object sender, EventArgs e) { StoreGroups(0, byteControl_Group0_7.Wert); }
    private void btn_StoreGroup8_15_Click(object sender, EventArgs e) { StoreGroups(8, byteControl_Group8_15.Wert); }

    /// <summary>Each bit set adds the gear to its group, each bit clear removes it (both sent twice).</summary>
    private void StoreGroups(int firstGroup, byte bits)
    {
      // 8 commands, each sent twice as a two-byte frame, need 32 bytes.
      byte[] frames = new byte[32];
      for (int i = 0; i < 8; i++)
      {
        // With bits 0x05 and firstGroup 8, bit 0 gives 0x68 (add), bit 1 gives 0x79 (remove) and
        // bit 2 gives 0x6A (add).
        byte command = (byte)((((bits >> i) & 1) != 0 ? 0x60 : 0x70) + firstGroup + i);
        // Each command fills two consecutive pairs, at i*4 and i*4+2, which makes the doubled
        // frames.
        frames[i * 4] = frames[i * 4 + 2] = selector.HighByteEins;
        frames[i * 4 + 1] = frames[i * 4 + 3] = command;
      }
      // The whole array is passed as the params list, so no answer is handled for these 16 frames.
      SendFrames(null, frames);
    }
    #endregion

    #region Levels, status and device queries
    private void btn_StorePowerOn_Click(object sender, EventArgs e) { StoreDtrAs(byteControl_PowerOnLevel.Wert, 0x2D); }
    private void btn_QueryPowerOnLevel_Click(object sender, EventArgs e) { QueryByte(0xA3, byteControl_PowerOnLevel); }
    private void btn_StoreFailureLevel_Click(object sender, EventArgs e) { StoreDtrAs(byteControl_FailureLevel.Wert, 0x2C); }
    private void btn_QueryFailureLevel_Click(object sender, EventArgs e) { QueryByte(0xA4, byteControl_FailureLevel); }
    private void btn_StatusQueryBallast_Click(object sender, EventArgs e) { QueryYesNo(0x91, jaNein_QueryBallast); }
    private void btn_StatusQueryLampFailure_Click(object sender, EventArgs e) { QueryYesNo(0x92, jaNein_QueryLampFailure); }
    private void btn_StatusQueryLampPower_Click(object sender, EventArgs e) { QueryYesNo(0x93, jaNein_QueryLampPowerOn); }
    private void btn_StatusQueryLimitError_Click(object sender, EventArgs e) { QueryYesNo(0x94, jaNein_QueryLimitError); }
    private void btn_StatusQueryResetState_Click(object sender, EventArgs e) { QueryYesNo(0x95, jaNein_QueryResetState); }
    private void btn_StatusQueryMissingShortAddr_Click(object sender, EventArgs e) { QueryYesNo(0x96, jaNein_QueryMissingAddr); }
    private void btn_StatusQueryPowerFailure_Click(object sender, EventArgs e) { QueryYesNo(0x9B, jaNein_QueryPowerFailure); }
    private void btn_QueryVersionNumber_Click(object sender, EventArgs e) { QueryByte(0x97, byteControl_VersionNumber); }
    private void btn_QueryDeviceType_Click(object sender, EventArgs e) { QueryByte(0x99, byteControl_DeviceTyp); }
    private void btn_QueryRandomAddH_Click(object sender, EventArgs e) { QueryByte(0xC2, byteControl_RandomAddH); }
    private void btn_QueryRandomAddM_Click(object sender, EventArgs e) { QueryByte(0xC3, byteControl_RandomAddM); }
    private void btn_QueryRandomAddL_Click(object sender, EventArgs e) { QueryByte(0xC4, byteControl_RandomAddL); }
    private void btn_Reset_Click(object sender, EventArgs e) { SendCommand(0x20, true); }
    /// <summary>
    /// Only this 0xC1 frame with the device type is sent; no addressed command follows in the same
    /// sequence.
    /// </summary>
    private void btn_EnableDeviceType_Click(object sender, EventArgs e) { SendFrames(null, 0xC1, byteControl_DeviceType.Wert); }

    private void btn_StatusQueryStatus_Click(object sender, EventArgs e)
    {
      // The boxes are cleared first, so they stay cleared if no value comes back.
      UpdateStatus(0);
      // A timeout or any other non-value reply shows as status 0, with all bits cleared, the same
      // as a real status of 0.
      SendFrames((port, type, value, tag) => UpdateStatus(type == TypeReply.Value ? value : (byte)0), selector.HighByteEins, 0x90);
    }

    private void UpdateStatus(byte value)
    {
      // check_StatusN shows bit N of the status byte.
      CheckBoxField[] bits = { check_Status0, check_Status1, check_Status2, check_Status3, check_Status4, check_Status5, check_Status6, check_Status7 };
      for (int i = 0; i < 8; i++)
        bits[i].SetField(value, (byte)i);
    }
    #endregion

    #region DTR
    /// <summary>
    /// DTR writes use only their own frame and do not depend on the selected address.
    /// </summary>
    private void btn_StoreDtr_Click(object sender, EventArgs e) { SendFrames(null, 0xA3, byteControl_Dtr.Wert); }
    private void btn_StoreDtr1_Click(object sender, EventArgs e) { SendFrames(null, 0xC3, byteControl_Dtr1.Wert); }
    private void btn_StoreDtr2_Click(object sender, EventArgs e) { SendFrames(null, 0xC5, byteControl_Dtr2.Wert); }
    private void btn_QueryDTR_Click(object sender, EventArgs e) { QueryByte(0x98, byteControl_Dtr); }
    private void btn_QueryDTR1_Click(object sender, EventArgs e) { QueryByte(0x9C, byteControl_Dtr1); }
    private void btn_QueryDTR2_Click(object sender, EventArgs e) { QueryByte(0x9D, byteControl_Dtr2); }
    /// <summary>
    /// These DTR-based configuration commands go out twice through SendCommand.
    /// </summary>
    private void btn_StoreLevelAsDtr_Click(object sender, EventArgs e) { SendCommand(0x21, true); }
    private void btn_DtrToMaxLevel_Click(object sender, EventArgs e) { SendCommand(0x2A, true); }
    private void btn_DtrToMinLevel_Click(object sender, EventArgs e) { SendCommand(0x2B, true); }
    private void btn_DtrToSysFailLevel_Click(object sender, EventArgs e) { SendCommand(0x2C, true); }
    private void btn_DtrToPowerOnLevel_Click(object sender, EventArgs e) { SendCommand(0x2D, true); }
    private void btn_DtrToFadeTime_Click(object sender, EventArgs e) { SendCommand(0x2E, true); }
    private void btn_DtrToFadeRate_Click(object sender, EventArgs e) { SendCommand(0x2F, true); }
    private void btn_SetSceneDtr_Click(object sender, EventArgs e) { SendCommand((byte)(0x40 + ComboNumber(combo_SceneDtr)), true); }
    private void btn_DtrToShortAddress_Click(object sender, EventArgs e) { SendCommand(0x80, true); }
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
      // One handler fills both the byte field and the yes/no field, so either reading of the
      // answer is visible.
      DaliSequenceReplyEventHandler reply = (port, type, value, tag) =>
      {
        byteControl_Antwort.SetReplay(type, value);
        jaNein_Antwort.SetReplay(type, value);
      };
      byte bitSize;
      // An empty or non-numeric bit size falls back to 16.
      if (!byte.TryParse(comboBox_UniversalBitSize.Text, out bitSize)) bitSize = 16;
      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      // With twice, the loop runs for i=0 and i=1; otherwise it runs only for i=1. The reply is
      // attached only when i==1, so it always sits on the last frame.
      for (int i = twice ? 0 : 1; i < 2; i++)
      {
        if (flex)
          sequence.AddFlexCommand(bitSize, true, (uint)long_UniversalData.Wert, i == 1 ? reply : null, null);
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
      // The checks run in order, so the address radio wins over the others. The address is sent as
      // (address << 1) | 1, so address 5 sends 0x0B.
      if (radio_InitialiseOhne.Checked) data = 0xFF;
      if (radio_InitialiseAddress.Checked) data = (byte)((byte.Parse(combo_Address.Text) << 1) | 0x01);
      // The frame is repeated within the same sequence, as is the randomise frame below.
      SendFrames(null, 0xA5, data, 0xA5, data);
    }

    private void radio_Initialise_Click(object sender, EventArgs e) { combo_Address.Visible = radio_InitialiseAddress.Checked; }
    private void btn_Terminate_Click(object sender, EventArgs e) { SendFrames(null, 0xA1, 0x00); }
    private void btn_Random_Click(object sender, EventArgs e) { SendFrames(null, 0xA7, 0x00, 0xA7, 0x00); }
    private void btn_Withdraw_Click(object sender, EventArgs e) { SendFrames(null, 0xAB, 0x00); }
    private void btn_SearchHigh_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrHigh, byteControl_SearchAddH.Wert); }
    private void btn_SearchMid_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrMid, byteControl_SearchAddM.Wert); }
    private void btn_SearchLow_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrLow, byteControl_SearchAddL.Wert); }
    /// <summary>
    /// These only copy the queried random address into the search fields; nothing is sent until a
    /// search button is used.
    /// </summary>
    private void btn_SearchHighFromRandom_Click(object sender, EventArgs e) { byteControl_SearchAddH.Wert = byteControl_RandomAddH.Wert; }
    private void btn_SearchMidhFromRandom_Click(object sender, EventArgs e) { byteControl_SearchAddM.Wert = byteControl_RandomAddM.Wert; }
    private void btn_SearchLowFromRandom_Click(object sender, EventArgs e) { byteControl_SearchAddL.Wert = byteControl_RandomAddL.Wert; }
    private void btn_PhysicalSelection_Click(object sender, EventArgs e) { SendFrames(null, 0xBD, 0x00); }
    private void btn_AddSetShortAddress_Click(object sender, EventArgs e) { SendFrames(null, 0xB7, byteControl_SpezShortAddress.Wert); }
    private void btn_AddressDel_Click(object sender, EventArgs e) { SendFrames(null, 0xB7, 0xFF); }
    private void btn_StoreShortAddress_Click(object sender, EventArgs e) { StoreDtrAs(byteControl_ShortAddress.Wert, 0x80); }
    private void btn_DeleteShortAddress_Click(object sender, EventArgs e) { StoreDtrAs(0xFF, 0x80); }

    private void btn_Compare_Click(object sender, EventArgs e)
    {
      jaNein_Compare.Clear();
      SendFrames((port, type, value, tag) => jaNein_Compare.SetReplay(type, value), (byte)DaliHigh.Compare, 0x00);
    }

    private void btn_QueryShortAddressExist_Click(object sender, EventArgs e)
    {
      jaNein_ExistShortAddress.Clear();
      SendFrames((port, type, value, tag) => jaNein_ExistShortAddress.SetReplay(type, value), 0xB9, byteControl_ExistShortAddress.Wert);
    }

    /// <summary>The answer is the short address in the form (address &lt;&lt; 1) | 1.</summary>
    private void btn_AddQueryShortAddress_Click(object sender, EventArgs e)
    {
      byteControl_SpezShortAddress.Clear();
      // The shift recovers the address, so an answer of 0x0B shows 5.
      SendFrames((port, type, value, tag) => byteControl_SpezShortAddress.SetReplay(type, (byte)(value >> 1)), 0xBB, 0x00);
    }

    private void btn_Auto_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      label_Auto.Text = "";
      // Every search starts from FF-FF-FF with searchStelle 24, so the first compare asks whether
      // any gear is present at all.
      flagSearchAbbruch = false;
      searchAktiv = true;
      searchAddressHigh = searchAddressMid = searchAddressLow = 0xFF;
      searchStelle = 24;
      SendSearchCompare();
      btn_AutoStop.Visible = true;
    }

    private void btn_AutoStop_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // The flag makes the next reply callback return at once, so no further compare is sent.
      flagSearchAbbruch = true;
      searchAktiv = false;
      btn_AutoStop.Visible = false;
    }

    private void SendSearchCompare()
    {
      // The three search bytes are sent before the compare in one sequence. The reply callback
      // sits only on the compare frame, the last pair.
      SendFrames(DlgQueryCompareAutoSearch, (byte)DaliHigh.SearchAddrHigh, searchAddressHigh, (byte)DaliHigh.SearchAddrMid, searchAddressMid, (byte)DaliHigh.SearchAddrLow, searchAddressLow, (byte)DaliHigh.Compare, 0x00);
    }

    /// <summary>
    /// Successive approximation from bit 23 down to bit 0 (searchStelle 24 is the first compare
    /// with FF-FF-FF): a bit stays cleared while some gear still answers the compare.
    /// </summary>
    public void DlgQueryCompareAutoSearch(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      // Any reply that arrives after Stop is ignored, and the search bytes keep their last values.
      if (flagSearchAbbruch)
        return;
      uint address = ((uint)searchAddressHigh << 16) | ((uint)searchAddressMid << 8) | searchAddressLow;
      // No answer even to the all-FF compare means no gear is left to find.
      if (searchStelle == 24 && replyType == TypeReply.Timeout)
      {
        searchAktiv = false;
        UpdateAuto("Kein Gerät");
        return;
      }
      // A timeout means no gear lies at or below the address with that bit cleared, so the bit is
      // set again.
      if (searchStelle < 24 && replyType == TypeReply.Timeout)
        address |= 1u << searchStelle;
      // As a trace, FF-FF-FF answered moves to 7F-FF-FF. If that then times out, bit 23 is
      // restored and bit 22 cleared, giving BF-FF-FF. The shift is skipped at -1, so 1u << -1
      // never occurs. In all, 25 compares are made.
      searchStelle--;
      if (searchStelle >= 0)
        address &= ~(1u << searchStelle);
      searchAddressHigh = (byte)(address >> 16);
      searchAddressMid = (byte)(address >> 8);
      searchAddressLow = (byte)address;
      if (searchStelle >= 0)
      {
        SendSearchCompare();
        return;
      }
      // The found address stays set as search address, so the gear can be given a short address.
      SendFrames(null, (byte)DaliHigh.SearchAddrHigh, searchAddressHigh, (byte)DaliHigh.SearchAddrMid, searchAddressMid, (byte)DaliHigh.SearchAddrLow, searchAddressLow);
      searchAktiv = false;
      UpdateAuto(searchAddressHigh.ToString() + "-" + searchAddressMid.ToString() + "-" + searchAddressLow.ToString());
    }

    public void UpdateAuto(string s)
    {
      // The search finishes inside the reply callback, so the label update is marshalled to its
      // thread when InvokeRequired says so.
      if (label_Auto.InvokeRequired)
        Invoke(new TypeDlgUpdateAuto(DlgUpdateAuto), new object[] { s });
      else
        DlgUpdateAuto(s);
    }

    private void DlgUpdateAuto(string s)
    {
      label_Auto.Text = s;
      // The found address is copied into the search fields, so the addressing buttons use it
      // directly.
      byteControl_SearchAddH.Wert = searchAddressHigh;
      byteControl_SearchAddM.Wert = searchAddressMid;
      byteControl_SearchAddL.Wert = searchAddressLow;
      btn_AutoStop.Visible = false;
    }
    #endregion

    #region Blink test (light on/off of the selected address, all others the opposite)
    private void btn_Start_Click(object sender, EventArgs e)
    {
      // The check stops a second Start from resetting the state of a running test.
      if (!testTimer.Enabled)
      {
        UpdateInfo(false);
        btn_Stop.Enabled = true;
        btn_Start.Enabled = false;
        testState = false;
        // int.MaxValue never equals a byte, so the first tick always sends the 0xFF frame.
        lastHighByte = int.MaxValue;
        testTimer.Start();
      }
    }

    private void btn_Stop_Click(object sender, EventArgs e)
    {
      if (testTimer.Enabled)
      {
        testTimer.Stop();
        // After the timer stops, a 0xFF frame with low byte 6 is sent, the value a tick uses when
        // testState is true.
        SendFrames(null, 0xFF, 0x06);
        btn_Stop.Enabled = false;
        btn_Start.Enabled = true;
      }
    }

    private void testTimerTick(object sender, EventArgs e)
    {
      byte high = selector.HighByteEins;
      // The low byte alternates between 5 and 6 on each tick.
      byte low = (byte)(testState ? 6 : 5);
      // A 0xFF frame with the current low byte goes out before the addressed frame only on the
      // first tick and when the selected address has changed.
      if (high != lastHighByte)
        SendFrames(null, 0xFF, low);
      lastHighByte = high;
      testState = !testState;
      SendFrames(null, high, low);
    }

    /// <summary>
    /// Changing tabs ends any running test. btn_Stop_Click does nothing when the timer is not
    /// enabled.
    /// </summary>
    private void TabSelectedIndexChanged(object sender, EventArgs e) { btn_Stop_Click(this, EventArgs.Empty); }
    #endregion

    #region Memory bank 0 / 1
    private void btn_ReadBank0_Click(object sender, EventArgs e)
    {
      // Labels are cleared first, so values from an earlier read are not mixed with the new one.
      foreach (Control label in new Control[] { label_Bank0_MaxAddress, label_Bank0_Checksum, label_Bank0_ChecksumSoll, label_Bank0_MaxBank,
        label_Bank0_GTIN, label_Bank0_Version, label_Bank0_SerialNumber, label_Bank0_ExtendedSerialNumber })
        label.Text = "";
      // Bank0_Update receives an address. Each field in it is guarded by that address, so a
      // partial read fills only the fields already present.
      bank0.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank0_Update);
    }

    private void check_Hex_Click(object sender, EventArgs e)
    {
      // The display is redrawn from the last byte already read, so toggling Hex needs no new read.
      if (bank0.dataArray.Count > 0) Bank0_Update((byte)(bank0.dataArray.Count - 1));
    }

    /// <summary>Bytes from..to as one big-endian number, or as hex pairs with the Hex box.</summary>
    private string BankNumber(int from, int to)
    {
      ulong value = 0;
      string text = "";
      for (int i = from; i <= to; i++)
      {
        // Bytes 0x01 and 0x02 give 258, or "01-02" with Hex checked.
        value = (value << 8) + bank0.dataArray[i].Wert;
        text += (i > from ? "-" : "") + bank0.dataArray[i].ToString("X2");
      }
      return check_Hex.Checked ? text : value.ToString();
    }

    /// <summary>Bank 0: GTIN 3..8, firmware 9/10, serial 11..14, extended serial 15..18; checksum over 2..address.</summary>
    private void Bank0_Update(byte address)
    {
      int checksum = 0;
      bool valid = true;
      // Each valid byte is subtracted from 0. One invalid byte leaves the expected-checksum label
      // unchanged. With bytes 0x10 and 0x20 the sum is -48; C# % keeps the sign, and the unchecked
      // byte cast wraps it to 208.
      for (int i = 2; i <= address; i++)
      {
        if (bank0.dataArray[i].Valid) checksum -= bank0.dataArray[i].Wert;
        else valid = false;
      }
      if (valid) label_Bank0_ChecksumSoll.Text = ((byte)(checksum % 256)).ToString();
      // Each label is filled only once the read has reached its last byte.
      if (address >= 1)
      {
        label_Bank0_MaxAddress.Text = bank0.dataArray[0].ToString();
        label_Bank0_Checksum.Text = bank0.dataArray[1].ToString();
      }
      if (address >= 2) label_Bank0_MaxBank.Text = bank0.dataArray[2].ToString();
      if (address >= 8) label_Bank0_GTIN.Text = BankNumber(3, 8);
      if (address >= 10) label_Bank0_Version.Text = bank0.dataArray[9].ToString() + "." + bank0.dataArray[10].ToString();
      if (address >= 14) label_Bank0_SerialNumber.Text = BankNumber(11, 14);
      if (address >= 18) label_Bank0_ExtendedSerialNumber.Text = BankNumber(15, 18);
    }

    private void btn_ReadBank1_Click(object sender, EventArgs e)
    {
      label_Bank1_MaxAddress.Text = "";
      label_Bank1_Checksum.Text = "";
      label_Bank1_ChecksumSoll.Text = "";
      // The fields are cleared before bank 1 is read, so old values are not shown with the new
      // read.
      byteControl_Bank1_LockByte.Clear();
      text_Bank1_GTIN.Text = "";
      text_Bank1_SerialNumber.Text = "";
      bank1.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank1_Update);
    }
    #endregion
  }
}
