using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;

namespace DaliControlDevice.Controls
{
  public partial class ControlDeviceTerminalControl : UserControl
  {
		/// <summary>
		/// Beim Klicken auf den Button zum Abschalten der Mitteilung b&#246;ser Netzspannung
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_PowerCycleNotificationDisable_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // 0xFE in the instance byte addresses the device as a whole rather than the selected
      // instance. This command and the other device-level commands therefore ignore the instance
      // selection.
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI configuration commands only take effect when the same frame arrives twice in
      // immediate succession. This frame and the identical one below must therefore stay together
      // in one sequence.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x20);
      // DALI-Kommando 10: "OFF" zum Ausschalten der Mitteilung des Netzunterbruchs
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x20);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zur Anzeige, ob ein b&#246;ser Netzausfall aufgetreten ist.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusQueryPowerCycleNotification_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // The field is cleared before sending, so a reply that never arrives leaves it empty instead
      // of showing the previous answer.
      jaNein_QueryPowerCycleNotification.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 11: "QUERY POWER CYCLE NOTIFICATION" zur Anzeige eines aufgetretenen Netzunterbruchs
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x45, DlgQueryPowerCycleNotification);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet Status zur&#252;ck, ob ein B&#246;ser Netzausfall aufgetreten ist.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryPowerCycleNotification(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNein_QueryPowerCycleNotification.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum L&#246;schen der Statusinformation "Power cycle seen"
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ResetPowerCycleSeen_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 12: "RESET POWER CYCLE SEEN" zum L&#246;schen der Statusinformation "Power cycle seen"
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x01);
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x01);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Aufl&#246;sung des aktuellen
 		/// Instanztyps
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryResolution_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_Resolution.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 13: "QUERY RESOLUTION" zum Ermitteln der Anzahl der Bits, aus denen sich die Instanz zusammensetzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x81, DlgQueryResolution);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Aufl&#246;sung zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryResolution(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      // The stored resolution is reused by the 16-bit read to scale its result. Query it before
      // the 16-bit value, or the scaled label is not updated.
      byteControl_Resolution.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des bis zu 8 Bit langen Messwerts
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Query8bitValue_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_8bitValue.Clear();
      // This uses the same opcode as the high-byte query of the 16-bit read, but stops after the
      // first byte.
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 14: "QUERY FUZZY VALUE" zum Ermitteln des bis zu 8 Bit langen Messwerts
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8C, DlgQuery8bitValue);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum 8-Bit-Wert zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQuery8bitValue(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_8bitValue.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des bis zu 16 Bit langen Messwerts
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Query16bitValue_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      uShortControl_16bitValue.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 15+16: "QUERY FUZZY VALUE>>8" und "QUERY FUZZY VALUE" zum Ermitteln des bis zu 16 Bit langen Messwerts
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8C, DlgQuery16bitValue_High);  // High-Byte
      // The low byte has its own query, sent after the high-byte query. In DALI the second query
      // returns the part latched by the first, so these two frames must not be swapped or split
      // into separate sequences.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8D, DlgQuery16bitValue_Low);   // Low-Byte
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum High-Byte des 16-Bit-Wert zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQuery16bitValue_High(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      // Only the high half is stored here. The displayed value is derived once the low byte
      // arrives.
      uShortControl_16bitValue.SetReplayHigh(replyType, replyValue);        // High-Byte
    }
		/// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Low-Byte des 16-Bit-Wert zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQuery16bitValue_Low(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      // The scaled value is computed here and not in the high-byte callback. The low-byte frame is
      // queued after the high-byte frame, so both halves have been stored by the time this reply
      // arrives.
      uShortControl_16bitValue.SetReplayLow(replyType, replyValue);   // Low-Byte
      // This rescales the 16-bit reading to the instance's resolution by dropping the unused low
      // bits. For example, a resolution of 10 and a raw value of 0xFFC0 give 0xFFC0 >> 6 = 1023.
      // The guard skips a resolution of 0 or one above 16. Above 16 the shift count goes negative,
      // and C# would mask it to 5 bits and quietly return a wrong number. While no resolution has
      // been queried, the label keeps its old text.
      if (uShortControl_16bitValue.Valid  &&  byteControl_Resolution.WertIntern != 0  &&  byteControl_Resolution.WertIntern <= 16)
        labelControl_16bitValue.Text = ((uShortControl_16bitValue.Wert) >> (16 - byteControl_Resolution.WertIntern)).ToString();
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Aktivieren der Signal"eingange
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SignalEnable_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 17: "ENABLE INSTANCE" zum Aktivieren der Signal"eingange
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x62);
      // This is the second copy of the enable frame. Configuration commands are ignored unless
      // repeated, so without it the button has no effect on the device.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x62);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Deaktivieren der Signal"eingange
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SignalDisable_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 18: "DISABLE INSTANCE" zum Deaktivieren der Signal"eingange
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x63);
      // This second copy is required for the same reason as in the enable handler.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x63);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Anzahl der Signal"eing&#228;nge, die der Ger&#228;t zur Verf&#252;gung stehen
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryChannelSize_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_ChannelSize.Clear();
      // This is a device-level query (0xFE), so the count does not depend on which instance is
      // selected.
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 19: "QUERY NUMBER OF INSTANCES" zum Ermitteln der Anzahl der Signal"eing&#228;nge
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x35, DlgQueryChannelSize);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Anzahl der Signal"eing&#228;nge zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryChannelSize(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_ChannelSize.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Typs der aktuellen Instanz
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryInstanceType_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_InstanceType.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 20: "QUERY INSTANCE TYPE" zum Ermitteln des Typs der aktuellen Instanz
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x80, DlgQueryInstanceType);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Instanz-Typ zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInstanceType(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_InstanceType.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Instanzversion
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryInstanceVersion_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_InstanceVersion.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 21: zum Ermitteln der Instanzversion
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8E, DlgQueryInstanceVersion);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Instanzversion zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInstanceVersion(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_InstanceVersion.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Ereignispriorit&#228;t
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryEventPriority_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_EventPriority.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 22: "QUERY EVENT PRIORITY" zum Ermitteln der Ereignispriorit&#228;t
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x84, DlgQueryEventPriority);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Ereignispriorit&#228;t zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryEventPriority(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_EventPriority.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Setzen der Ereignispriorit&#228;t
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SetEventPriority_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // The same field shows the query reply and supplies the value to set. A query therefore
      // overwrites whatever was typed there before.
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 23: "SET EVENT PRIORITY" zum Setzen der Ereignispriorit&#228;t
      daliCommandList.AddThreeByteCommand(0xC1, 0x30, byteControl_EventPriority.Wert);    // Priorit&#228;t
      // The value frame above must come first, because the set command takes its parameter from
      // the value loaded by that frame. Like every configuration command, the set frame is then
      // sent twice.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x61);    // setzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x61);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Ereignisschemas
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryEventSheme_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_EventSheme.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 24: "QUERY EVENT | SCHEME" zum Ermitteln des Ereignisschemas
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8B, DlgQueryEventSheme);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Ereignisschema zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryEventSheme(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_EventSheme.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Setzen des Ereignisschemas
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SetEventSheme_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 25: "SET EVENT SCHEME" zum Setzen des Ereignisschemas
      daliCommandList.AddThreeByteCommand(0xC1, 0x30, byteControl_EventSheme.Wert);       // Ereignisschema
      // As with the priority, the loaded value comes first and the set frame goes out twice.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x67);    // setzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x67);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Ereignisfilter 0-23
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryEventFilter_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // All three filter fields are cleared, because this button re-reads every range in one
      // sequence.
      byteControl_EventFilter_0.Clear();
      byteControl_EventFilter_1.Clear();
      byteControl_EventFilter_2.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 26...28: "QUERY EVENT FILTER_0-7", "QUERY EVENT FILTER_8-15" und "QUERY EVENT FILTER_16-23" zum Ermitteln der Ereignisfilter
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x90, DlgQueryEventFilter_0);  // Event filter 0-7
      // These are three separate one-byte queries, each with its own callback writing its own
      // field. A missing reply for one range leaves only that field empty.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x91, DlgQueryEventFilter_1);  // Event filter 8-15
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x92, DlgQueryEventFilter_2);  // Event filter 16-23
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Ereignisfilter 16-23
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryEventFilter16_23_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // Only the 16–23 field is cleared. The other two keep their values, and the set-filter
      // button sends them together with this one.
      byteControl_EventFilter_2.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 26...28: "QUERY EVENT FILTER_0-7", "QUERY EVENT FILTER_8-15" und "QUERY EVENT FILTER_16-23" zum Ermitteln der Ereignisfilter
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x92, DlgQueryEventFilter_2);  // Event filter 16-23
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Ereignisfilter 8-15
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryEventFilter8_15_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // Only the 8–15 field is cleared. The other two keep their values for the combined set
      // command.
      byteControl_EventFilter_1.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 26...28: "QUERY EVENT FILTER_0-7", "QUERY EVENT FILTER_8-15" und "QUERY EVENT FILTER_16-23" zum Ermitteln der Ereignisfilter
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x91, DlgQueryEventFilter_1);  // Event filter 8-15
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Ereignisfilter 0-7
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryEventFilter0_7_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // Only the 0–7 field is cleared. The other two keep their values for the combined set
      // command.
      byteControl_EventFilter_0.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 26...28: "QUERY EVENT FILTER_0-7", "QUERY EVENT FILTER_8-15" und "QUERY EVENT FILTER_16-23" zum Ermitteln der Ereignisfilter
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x90, DlgQueryEventFilter_0);  // Event filter 0-7
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Ereignisfilter 0-7 zur&#252;ck
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryEventFilter_0(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_EventFilter_0.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Ereignisfilter 8-15 zur&#252;ck
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryEventFilter_1(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_EventFilter_1.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Ereignisfilter 16-23 zur&#252;ck
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryEventFilter_2(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_EventFilter_2.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Setzen der Ereignisfilter 0-23
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SetEventFilter_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 29...31: "SET EVENT FILTER_0-7", "SET EVENT FILTER_8-15" und "SET EVENT FILTER_16-23" zum Setzen der Ereignisfilter
      daliCommandList.AddThreeByteCommand(0xC1, 0x30, byteControl_EventFilter_0.Wert);   // Ereignisfilter 0-7
      // The three value frames load separate registers, one per filter byte. All three must
      // precede the set frames.
      daliCommandList.AddThreeByteCommand(0xC1, 0x31, byteControl_EventFilter_1.Wert);   // Ereignisfilter 8-15
      daliCommandList.AddThreeByteCommand(0xC1, 0x32, byteControl_EventFilter_2.Wert);   // Ereignisfilter 16-23
      // The set command takes all three loaded bytes at once, so every filter range is written
      // together. All three fields must hold the intended values, even when only one range is
      // meant to change.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x68);   // setzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x68);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Prim&#228;ren Instanzgruppe
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryPrimaryInstanceGroup_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_PrimaryInstanceGroup.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      //DALI-Kommando 32: "QUERY PRIMARY INSTANCE GROUP" zum Ermitteln der Instanzgruppe, welcher diese Instanz zugeordnet ist
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x88, DlgQueryPrimaryInstanceGroup);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Prim&#228;ren Instanzgruppe zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryPrimaryInstanceGroup(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_PrimaryInstanceGroup.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Setzen der Instanzgruppe
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SetPrimaryInstanceGroup_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      //DALI-Kommando 33: "SET PRIMARY INSTANCE GROUP" zum Setzen der Instanzgruppe, welcher diese Instanz zugeordnet ist
      daliCommandList.AddThreeByteCommand(0xC1, 0x30, byteControl_PrimaryInstanceGroup.Wert);    // Instanzgruppe
      // The value frame comes first and the set frame is sent twice, as with the other set
      // commands.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x64);    // setzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x64);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Instanzgruppe 1
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryInstanceGroup1_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_InstanceGroup1.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 34: "QUERY INSTANCE GROUP_1" zum Ermitteln der Instanzgruppe, welcher diese Instanz zugeordnet ist
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x89, DlgQueryInstanceGroup1);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Instanzgruppe 1 zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInstanceGroup1(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_InstanceGroup1.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Setzen der Instanzgruppe 1
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SetInstanceGroup1_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 35: "SET INSTANCE GROUP_1" zum Setzen der Instanzgruppe, welcher diese Instanz zugeordnet ist
      daliCommandList.AddThreeByteCommand(0xC1, 0x30, byteControl_InstanceGroup1.Wert);    // Instanzgruppe
      // The order is the same as for the primary group: load the value, then send the set frame
      // twice.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x65);    // setzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x65);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Instanzgruppe 2
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryInstanceGroup2_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_InstanceGroup2.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 36: "*QUERY INSTANCE GROUP_2*" zum Ermitteln der Instanzgruppe, welcher diese Instanz zugeordnet ist
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8A, DlgQueryInstanceGroup2);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur Instanzgruppe 2 zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInstanceGroup2(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_InstanceGroup2.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Setzen der Instanzgruppe 2
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_SetInstanceGroup2_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 37: "SET INSTANCE GROUP_2" zum Setzen der Instanzgruppe, welcher diese Instanz zugeordnet ist
      daliCommandList.AddThreeByteCommand(0xC1, 0x30, byteControl_InstanceGroup2.Wert);    // Instanzgruppe
      // The order is the same as for group 1: load the value, then send the set frame twice.
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x66);    // setzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x66);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Funktionstyps
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryFeatureType_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_FeatureType.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 38: "QUERY FEATURE TYPE" zum Ermitteln des Funktionstyps
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8E, DlgQueryFeatureType);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Funktionstyp zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryFeatureType(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_FeatureType.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des n&#228;chsten Funktionstyps
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bnt_QueryNextFeatureType_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_NextFeatureType.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 38: "QUERY NEXT FEATURE TYPE" zum Ermitteln des n&#228;chsten Funktionstyps in der Instanz
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x8F, DlgQueryNextFeatureType);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum n&#228;chsten Funktionstyp zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryNextFeatureType(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_NextFeatureType.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Status der Status der Instanzen
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusQueryStatus_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // All eight flags are cleared before sending, so the panel does not show bits from an
      // earlier reply while waiting or after no answer.
      UpdateStatus(0);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 40: "QUERY DEVICE STATUS" zum Ermitteln des Status der Status der Instanzen
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x30, DlgQueryStatus);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet den Status der Status der Instanzen zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryStatus(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      // Any reply type other than a value clears every flag. A missing answer and a status byte of
      // 0 therefore look the same in the panel.
      if (replyType == TypeReply.Value)
        UpdateStatus(replyValue);
      else
        UpdateStatus(0);
    }
		/// <summary>
		/// Aktualisiert die Stautusflags im Masken einer Hardware-Verbindung
 		/// </summary>
		/// <param name="value"></param>
		private void UpdateStatus(byte value)
    {
      // Each check box receives the whole status byte and its own bit position, from 0 through 7.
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
		/// Beim Klicken auf den Button zum Ermitteln der Eingangsfehler des Ger&#228;ts
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryInputError_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_InputError.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 41: "QUERY INPUT ERRORS" zum Ermitteln der Eingangsfehler des Ger&#228;ts
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x32, DlgQueryInputError);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zu den Eingangsfehlern zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInputError(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_InputError.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln, ob das Ger&#228;t im Stand-by-Modus ist
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusQueryQuiescentMode_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      jaNein_StatusQueryQuiescentMode.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 42: "QUERY QUIESCENT MODE" zum Ermitteln, ob das Ger&#228;t im Stand-by-Modus ist
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x40, DlgQueryQuiescentMode);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Stand-by-Modus des Ger&#228;ts zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryQuiescentMode(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNein_StatusQueryQuiescentMode.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln, ob dem Ger&#228;t die Kurzadresse fehlt
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusQueryMissingShortAddress_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      jaNein_StatusQueryMissingShortAddress.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 43: "QUERY MISSING SHORT ADDRESS" zum Ermitteln, ob dem Ger&#228;t die Kurzadresse fehlt
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x33, DlgQueryMissingShortAddress);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur fehlenden Kurzadresse des Ger&#228;ts zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryMissingShortAddress(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNein_StatusQueryMissingShortAddress.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln, dass das Ger&#228;t aktiv ist
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusQueryApplicationActive_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      jaNein_StatusQueryApplicationActive.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 44: "QUERY APPLICATION ACTIVE" zum Ermitteln, dass das Ger&#228;t aktiv ist
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x3D, DlgQueryApplicationActive);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zur App-Aktivit&#228;t des Ger&#228;ts zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryApplicationActive(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNein_StatusQueryApplicationActive.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des von der Applikation festgestellen Fehler
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryApplicationError_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      byteControl_ApplicationError.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 45: "QUERY APP ERRORS" zum Ermitteln des von der Applikation festgestellen Fehler
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x31, DlgQueryApplicationError);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum von der Applikation festgestellen Fehler zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryApplicationError(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_ApplicationError.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Resetzustands
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_QueryResetState_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      jaNeinControl_ResetState.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 46: "QUERY RESET STATE" zum Ermitteln des Resetzustands
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x48, DlgQueryResetState);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Resetzustand zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryResetState(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNeinControl_ResetState.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln der Status der Status der Instanz
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusQueryStatusChannel_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      // Both instance flags are cleared before the query, as in the device status query.
      UpdateStatusChannel(0);
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 47: "QUERY INSTANCE STATUS" zum Ermitteln der Status der Status der Instanz
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x83, DlgQueryStatusChannel);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Status der Status der Instanz zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryStatusChannel(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      // As with the device status, any reply type other than a value clears both flags.
      if (replyType == TypeReply.Value)
        UpdateStatusChannel(replyValue);
      else
        UpdateStatusChannel(0);
    }
		/// <summary>
		/// Aktualisiert die Stautusflags im Masken einer Instanz
 		/// </summary>
		/// <param name="value"></param>
		private void UpdateStatusChannel(byte value)
    {
      // Only bits 0 and 1 of the instance status are shown; the remaining bits of the reply are
      // not displayed.
      check_StatusChannel0.SetField(value, 0);
      check_StatusChannel1.SetField(value, 1);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Fehlerstatus der Instanz
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusInstanceQueryInstanceError_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      jaNein_StatusInstanceQueryInstanceError.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 48: "QUERY INSTANCE ERROR" zum Ermitteln des Fehlerstatus der Instanz
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x82, DlgQueryInstanceError);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Fehlerstatus der Instanz zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInstanceError(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNein_StatusInstanceQueryInstanceError.SetReplay(replyType, replyValue);
    }
		/// <summary>
		/// Beim Klicken auf den Button zum Ermitteln des Aktivit&#228;tsstatus der Instanz
 		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_StatusInstanceQueryInstanceActive_Click(object sender, EventArgs e)
    {
      UpdateInfo(false);
      jaNein_StatusInstanceQueryInstanceActive.Clear();
      DaliSequence daliCommandList = new DaliSequence(DaliSequenceResult);
      // DALI-Kommando 49: "QUERY INSTANCE ACTIVE" zum Ermitteln des Aktivit&#228;tsstatus der Instanz
      daliCommandList.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x86, DlgQueryInstanceActive);
      selector.SendDaliSequence(daliPortContainer, daliCommandList);
    }
    /// <summary>
		/// R&#252;ckmeldedelegat: Sendet die Antwort zum Aktivit&#228;tsstatus der Instanz zur&#252;ck.
		/// </summary>
		/// <param name="port"></param>
		/// <param name="replyType"></param>
		/// <param name="replyValue"></param>
		/// <param name="tag"></param>
		public void DlgQueryInstanceActive(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      jaNein_StatusInstanceQueryInstanceActive.SetReplay(replyType, replyValue);
    }
  }
}
