/*
 * Provides a WinForms panel for querying and setting DALI gear of device type 0x06. Each button
 * handler builds a new DaliSequence that first sends 0xC1 with conDeviceType, then one
 * device-specific command addressed through selector.HighByteEins, and passes it to
 * selector.SendDaliSequence together with daliPortContainer. Query commands attach a reply
 * delegate that writes the answer into a display control, either directly through SetReplay or
 * Wert, or, for the bit-field answers, through an Update method that hands off to the UI thread
 * with Invoke before a Dlg method maps each bit to a checkbox. Store commands put the value in a
 * 0xA3 frame ahead of the device-type frame and send the command twice. The host must assign
 * Selector and DaliPortContainer before any button is used, since every handler reads both.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using DaliCommunication.Controls;


namespace Dali.Tools
{
	public partial class ConsolePart207Control : System.Windows.Forms.UserControl
	{
		#region Membervariable
		/// <summary>
		/// Backing value for HighByte and HighByteEins; the button handlers address the gear
		/// through selector.HighByteEins, not through this field.
		/// </summary>
		private byte highByte;
		/// <summary>
		/// Second byte of the 0xC1 frame that opens every sequence in this control, so all commands
		/// sent here are preceded by device type 0x06.
		/// </summary>
		private const byte conDeviceType = 0x06;
		/// <summary>
		/// Port container handed to selector.SendDaliSequence on every click; it is only set
		/// through the DaliPortContainer property.
		/// </summary>
		private DaliPortContainer daliPortContainer;
		#endregion Membervariable

		#region Eigenschaften
		public byte HighByte
		{
			get
			{
				return highByte;
			}
			set
			{
				highByte = value;
			}
		}
		
		/// <summary>
		/// Reads highByte with bit 0 forced on and stores a written value with bit 0 forced off, so
		/// highByte 0x04 reads back as 0x05, and writing 0x07 stores 0x06; HighByte keeps exposing
		/// the stored even value.
		/// </summary>
		public byte HighByteEins
		{
			get
			{
				return (byte)(highByte | 0x01);
			}
			set
			{
				highByte = (byte)(value & 0xFE);
			}
		}
		
		/// <summary>
		/// Wraps the selector field, which InitializeComponent never creates; the host must assign
		/// it, because every button handler calls selector.HighByteEins and
		/// selector.SendDaliSequence.
		/// </summary>
		public HighByteControl2 Selector
		{
			get
			{
				return selector;
			}
			set
			{
				selector = value;
			}
		}
		
		public DaliPortContainer DaliPortContainer
		{
			get
			{
				return daliPortContainer;
			}
			set
			{
				daliPortContainer = value;
			}
		}
		#endregion Eigenschaften





		public ConsolePart207Control()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			// Every reply display is cleared after InitializeComponent, so before the first query
			// none shows its designer-set Wert (27 on the fade-time fields, false on the yes/no
			// fields, 0 on the byte fields) as if it were a device answer.
			jaNein_ShortCircuit.Clear();
			jaNein_OpenCircuit.Clear();
			jaNein_LoadDecrease.Clear();
			jaNein_LoadIncrease.Clear();
			jaNein_ProtectorActive.Clear();
			jaNein_ThermalShut.Clear();
			jaNein_ThermalOverload.Clear();
			jaNein_ReferenceFailed.Clear();
			jaNein_ReferenceRunning.Clear();
			jaNein_ProtectorEnabled.Clear();
			dec_FastFadeTime.Clear();
			dec_MinFastFadeTime.Clear();
			byte_DimmingCurve.Clear();
			byte_Version.Clear();
		}





		/// <summary>
		/// Result handler given to every DaliSequence built in this control.
		/// </summary>
		public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
		{
		}


		/// <summary>
		/// Each button handler calls this with false before it builds its sequence.
		/// </summary>
		private void UpdateInfo(bool replyError)
		{
		}

		#region Allgemein
		private void btn_Reference_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);

			// The 0xC1 frame with conDeviceType is added ahead of the command it goes with; its
			// null reply handler means no answer is processed for that frame.
			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// Command 0xE0 goes to the address from selector.HighByteEins and is added twice,
			// without a reply handler; the second copy has no fresh 0xC1 frame before it.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE0);
			// Wiederholung wegen Bug in der ECG
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE0);
			selector.SendDaliSequence(daliPortContainer, seq);
		}

		private void btn_QueryReferenceRunning_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			// Clearing before sending keeps the previous answer from standing while this query is
			// pending.
			jaNein_ReferenceRunning.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF9 is the query; its reply is routed to DlgQueryReferenceRunning.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF9, new DaliSequenceReplyEventHandler(DlgQueryReferenceRunning));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		/// <summary>
		/// Passes the reply kind and byte unchanged to the yes/no display; unlike the fade-time
		/// delegates, no check of replyType is made here.
		/// </summary>
		public void DlgQueryReferenceRunning(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ReferenceRunning.SetReplay(replyType, replyValue);
		}

		private void btn_EnableCurrentProtector_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// Same shape as the reference handler, with 0xE1 added twice after a single
			// device-type frame.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE1);
			// Wiederholung wegen Bug in der ECG
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE1);
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		private void btn_DisableCurrentProtector_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xE2 is added twice after one device-type frame, mirroring the enable handler.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE2);
			// Wiederholung wegen Bug in der ECG
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE2);
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		private void btn_QueryProtectorEnabled_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_ProtectorEnabled.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xFB is the query; the answer lands in jaNein_ProtectorEnabled through
			// DlgQueryProtectorEnabled.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xFB, new DaliSequenceReplyEventHandler(DlgQueryProtectorEnabled));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryProtectorEnabled(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ProtectorEnabled.SetReplay(replyType, replyValue);
		}

		private void btn_QueryFastFadeTime_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			dec_FastFadeTime.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xFD is the query; DlgQueryFastFadeTime receives the answer.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xFD, new DaliSequenceReplyEventHandler(DlgQueryFastFadeTime));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryFastFadeTime(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			// Only a TypeReply.Value answer is shown; any other reply kind clears the field.
			// label_FastFadeTimeInfo is not written here, only by
			// ByteControl_dec_FastFadeTime_OnWertChange, which is wired to this control's
			// OnWertChange.
			if(replyType == TypeReply.Value) 
			{
				dec_FastFadeTime.Wert = replyValue;
			}
			else
			{
				dec_FastFadeTime.Clear(); ;
			}
		}

		/// <summary>
		/// Values 0 to 27 map to steps of 25 ms, with 0 shown as "&lt; 25 ms": 4 gives "100 ms",
		/// and 27 gives "675 ms". Anything outside 0..27 shows "!".
		/// </summary>
		private void ByteControl_dec_FastFadeTime_OnWertChange(object sender, int wert)
		{
			if ((wert >= 0) && (wert <= 27))
			{
				label_FastFadeTimeInfo.Text = ((wert == 0)? "< 25": (wert * 25).ToString()) + " ms";
			}
			else
			{
				label_FastFadeTimeInfo.Text = "!";
			}
		}

		private void btn_StoreFastFadeTime_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// The value goes first in a 0xA3 frame, ahead of the device-type frame and the store
			// command 0xE4. The int Wert is cast to byte, keeping only its low 8 bits, so 27 is
			// sent as 27.
			seq.AddTwoByteCommand(0xA3, (byte)dec_FastFadeTime.Wert);
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE4);
			// Wiederholung wegen Bug in der ECG
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE4);
			selector.SendDaliSequence(daliPortContainer, seq);
		}


		private void btn_QueryMinFastFadeTime_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			dec_MinFastFadeTime.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xFE is the query; DlgQueryMinFastFadeTime receives the answer.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xFE, new DaliSequenceReplyEventHandler(DlgQueryMinFastFadeTime));
			selector.SendDaliSequence(daliPortContainer, seq);
		}

		public void DlgQueryMinFastFadeTime(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			// dec_MinFastFadeTime has no OnWertChange handler wired, so the info label is set here
			// through UpdateMinFastFadeTimeInfo before Wert. A non-value reply clears the field
			// but leaves the label text as it was.
			if(replyType == TypeReply.Value) 
			{
				UpdateMinFastFadeTimeInfo(replyValue);
				dec_MinFastFadeTime.Wert = replyValue;
			}
			else
			{
				dec_MinFastFadeTime.Clear(); ;
			}
		}

		/// <summary>
		/// Delegate type used to hand the label update to the UI thread.
		/// </summary>
		private delegate void TypeDlgUpdateMinFastFadeTimeInfo(int time);
		/// <summary>
		/// Checks InvokeRequired on the label. When called from another thread, it runs
		/// DlgUpdateMinFastFadeTimeInfo through Invoke, which returns only after the UI thread has
		/// run it. Otherwise it calls it directly.
		/// </summary>
		private void UpdateMinFastFadeTimeInfo(int time)
		{
			if (label_MinFastFadeTimeInfo.InvokeRequired == true)
			{	// Aufruf aus einem anderen Thread (z.B. LAB-Thread) innerhalb InvokRequired  
				TypeDlgUpdateMinFastFadeTimeInfo d = new TypeDlgUpdateMinFastFadeTimeInfo(DlgUpdateMinFastFadeTimeInfo);
				this.Invoke(d, new object[] {time});	// asynchron nicht möglich
			} 
			else
			{	// Aufruf aus GUI-Thread
				DlgUpdateMinFastFadeTimeInfo(time);
			}
		}
		/// <summary>
		/// Uses the same mapping as the fast-fade handler: 0 shows "&lt; 25 ms", 10 shows "250 ms",
		/// and values above 27 show "!".
		/// </summary>
		private void DlgUpdateMinFastFadeTimeInfo(int time)
		{
			if ((time >= 0) && (time <= 27))
			{
				label_MinFastFadeTimeInfo.Text = ((time == 0)? "< 25": (time * 25).ToString()) + " ms";
			}
			else
			{
				label_MinFastFadeTimeInfo.Text = "!";
			}
		}

		private void btn_QueryDimmingCurve_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			byte_DimmingCurve.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xEE is the query; SetReplay on byte_DimmingCurve shows the answer.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xEE, new DaliSequenceReplyEventHandler(DlgQueryDimmingCurve));
			selector.SendDaliSequence(daliPortContainer, seq);
		}

		public void DlgQueryDimmingCurve(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byte_DimmingCurve.SetReplay(replyType, replyValue);
		}

		private void btn_StoreDimmingCurve_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Stores the byte from byte_DimmingCurve: a 0xA3 frame carries it, then the
			// device-type frame, then 0xE3 twice. No range check is made here, so any value from 0
			// to 255 in the field is sent.
			seq.AddTwoByteCommand(0xA3, byte_DimmingCurve.Wert);
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE3);
			// Wiederholung wegen Bug in der ECG
			seq.AddTwoByteCommand(selector.HighByteEins, 0xE3);
			selector.SendDaliSequence(daliPortContainer, seq);
		}


		private void btn_QueryVersion_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			byte_Version.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xFF is the query; the answer is shown in byte_Version, which the designer sets
			// read-only.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xFF, new DaliSequenceReplyEventHandler(DlgQueryVersion));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryVersion(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byte_Version.SetReplay(replyType, replyValue);
		}
		#endregion Allgemein

		#region Failure Status
		private void btn_QueryFailure_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			// UpdateError(0) unchecks all eight failure boxes before the query is sent, so stale
			// bits never mix with a new answer.
			UpdateError(0);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF1 returns the failure status as one byte, decoded bit by bit through
			// DlgQueryFailure.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF1, new DaliSequenceReplyEventHandler(DlgQueryFailure));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryFailure(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			// A non-value reply is treated as 0, which leaves every failure box unchecked.
			if(replyType == TypeReply.Value) UpdateError(replyValue);
			else                             UpdateError(0);
		}

		/// <summary>
		/// Runs both from the click handler on the UI thread and from the reply delegate, possibly
		/// on another thread. InvokeRequired on check_Error0 decides whether to go through Invoke.
		/// </summary>
		public void UpdateError(byte wert)
		{
			if (check_Error0.InvokeRequired == true)
			{	// Aufruf aus einem anderen Thread (z.B. LAB-Thread) innerhalb InvokRequired  
				TypeDlgUpdateError d = new TypeDlgUpdateError(DlgUpdateError);
				this.Invoke(d, new object[] {wert});	// asynchron nicht möglich
			} 
			else
			{	// Aufruf aus GUI-Thread
				DlgUpdateError(wert);
			}
		}

		private delegate void TypeDlgUpdateError(byte wert);
		public void DlgUpdateError(byte wert)
		{
			// Bit n of the byte sets check_Errorn. For example, 0x05 checks check_Error0 ("short
			// circuit") and check_Error2 ("load decrease") and unchecks the other six.
			check_Error0.Checked = ((wert & (1 << 0)) == 0)? false : true;
			check_Error1.Checked = ((wert & (1 << 1)) == 0)? false : true;
			check_Error2.Checked = ((wert & (1 << 2)) == 0)? false : true;
			check_Error3.Checked = ((wert & (1 << 3)) == 0)? false : true;
			check_Error4.Checked = ((wert & (1 << 4)) == 0)? false : true;
			check_Error5.Checked = ((wert & (1 << 5)) == 0)? false : true;
			check_Error6.Checked = ((wert & (1 << 6)) == 0)? false : true;
			check_Error7.Checked = ((wert & (1 << 7)) == 0)? false : true;
		}

		private void btn_QueryShortCircuit_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_ShortCircuit.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF2 asks for the single short-circuit flag; the answer goes to jaNein_ShortCircuit.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF2, new DaliSequenceReplyEventHandler(DlgQueryShortCircuit));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryShortCircuit(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ShortCircuit.SetReplay(replyType, replyValue);
		}
		private void btn_QueryOpenCircuit_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_OpenCircuit.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF3 asks for the open-circuit flag, answered into jaNein_OpenCircuit.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF3, new DaliSequenceReplyEventHandler(DlgQueryOpenCircuit));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryOpenCircuit(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_OpenCircuit.SetReplay(replyType, replyValue);
		}

		private void btn_QueryLoadDecrease_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_LoadDecrease.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF4 asks for the load-decrease flag, answered into jaNein_LoadDecrease.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF4, new DaliSequenceReplyEventHandler(DlgQueryLoadDecrease));
			selector.SendDaliSequence(daliPortContainer,seq);
		}
		public void DlgQueryLoadDecrease(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_LoadDecrease.SetReplay(replyType, replyValue);
		}
		private void btn_QueryLoadIncrease_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_LoadIncrease.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF5 asks for the load-increase flag, answered into jaNein_LoadIncrease.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF5, new DaliSequenceReplyEventHandler(DlgQueryLoadIncrease));
			selector.SendDaliSequence(daliPortContainer,seq);
		}
		public void DlgQueryLoadIncrease(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_LoadIncrease.SetReplay(replyType, replyValue);
		}

		private void btn_QueryProtectorActive_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_ProtectorActive.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF6 asks whether the current protector is active, answered into
			// jaNein_ProtectorActive.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF6, new DaliSequenceReplyEventHandler(DlgQueryProtectorActive));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryProtectorActive(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ProtectorActive.SetReplay(replyType, replyValue);
		}
		
		private void btn_QueryThermalShut_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_ThermalShut.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF7 asks for the thermal shut-down flag, answered into jaNein_ThermalShut.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF7, new DaliSequenceReplyEventHandler(DlgQueryThermalShut));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryThermalShut(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ThermalShut.SetReplay(replyType, replyValue);
		}

		private void btn_QueryThermalOverload_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_ThermalOverload.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF8 asks for the thermal overload flag, answered into jaNein_ThermalOverload.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF8, new DaliSequenceReplyEventHandler(DlgQueryThermalOverload));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryThermalOverload(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ThermalOverload.SetReplay(replyType, replyValue);
		}

		private void btn_QueryReferenceFailed_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			jaNein_ReferenceFailed.Clear();

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xFA asks whether the reference measurement failed, answered into
			// jaNein_ReferenceFailed.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xFA, new DaliSequenceReplyEventHandler(DlgQueryReferenceFailed));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryReferenceFailed(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_ReferenceFailed.SetReplay(replyType, replyValue);
		}
		#endregion Failure Status

		#region Features
		private void btn_QueryFeatures_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			// Clears all eight feature boxes before the query; a non-value reply later also yields
			// 0.
			UpdateFeature(0);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xF0 returns the feature byte that DlgQueryFeature hands to UpdateFeature.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xF0, new DaliSequenceReplyEventHandler(DlgQueryFeature));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryFeature(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			if(replyType == TypeReply.Value) UpdateFeature(replyValue);
			else                             UpdateFeature(0);
		}

		/// <summary>
		/// Goes through Invoke when check_Feature0 reports InvokeRequired; otherwise it updates
		/// directly.
		/// </summary>
		private void UpdateFeature(byte wert)
		{
			if (check_Feature0.InvokeRequired == true)
			{	// Aufruf aus einem anderen Thread (z.B. LAB-Thread) innerhalb InvokRequired  
				TypeDlgUpdateFeature d = new TypeDlgUpdateFeature(DlgUpdateFeature);
				this.Invoke(d, new object[] {wert});	// asynchron nicht möglich
			} 
			else
			{	// Aufruf aus GUI-Thread
				DlgUpdateFeature(wert);
			}
		}

		private delegate void TypeDlgUpdateFeature(byte wert);
		public void DlgUpdateFeature(byte wert)
		{
			// Bit n sets check_Featuren. For example, 0x11 checks check_Feature0 ("short circuit
			// detection can be queried") and check_Feature4 only.
			check_Feature0.Checked = ((wert & (1 << 0)) == 0)? false : true;
			check_Feature1.Checked = ((wert & (1 << 1)) == 0)? false : true;
			check_Feature2.Checked = ((wert & (1 << 2)) == 0)? false : true;
			check_Feature3.Checked = ((wert & (1 << 3)) == 0)? false : true;
			check_Feature4.Checked = ((wert & (1 << 4)) == 0)? false : true;
			check_Feature5.Checked = ((wert & (1 << 5)) == 0)? false : true;
			check_Feature6.Checked = ((wert & (1 << 6)) == 0)? false : true;
			check_Feature7.Checked = ((wert & (1 << 7)) == 0)? false : true;
		}
		#endregion Features

		#region Gear Type
		private void btn_GearType_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			// Clears the eight gear-type boxes before the query is sent.
			UpdateGearType(0);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xED returns the gear-type byte.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xED, new DaliSequenceReplyEventHandler(DlgQueryGearType));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryGearType(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			if(replyType == TypeReply.Value) UpdateGearType(replyValue);
			else                             UpdateGearType(0);
		}

		/// <summary>
		/// Same pattern as UpdateError: it goes through Invoke when required and ends in
		/// DlgUpdateGearType.
		/// </summary>
		private void UpdateGearType(byte wert)
		{
			if (check_Error0.InvokeRequired == true)
			{	// Aufruf aus einem anderen Thread (z.B. LAB-Thread) innerhalb InvokRequired  
				TypeDlgUpdateGearType d = new TypeDlgUpdateGearType(DlgUpdateGearType);
				this.Invoke(d, new object[] {wert});	// asynchron nicht möglich
			} 
			else
			{	// Aufruf aus GUI-Thread
				DlgUpdateGearType(wert);
			}
		}

		private delegate void TypeDlgUpdateGearType(byte wert);
		public void DlgUpdateGearType(byte wert)
		{
			// Bit n sets check_Typen. For example, 0x06 checks check_Type1 ("LED module
			// integrated") and check_Type2 ("AC supply possible").
			check_Type0.Checked = ((wert & (1 << 0)) == 0)? false : true;
			check_Type1.Checked = ((wert & (1 << 1)) == 0)? false : true;
			check_Type2.Checked = ((wert & (1 << 2)) == 0)? false : true;
			check_Type3.Checked = ((wert & (1 << 3)) == 0)? false : true;
			check_Type4.Checked = ((wert & (1 << 4)) == 0)? false : true;
			check_Type5.Checked = ((wert & (1 << 5)) == 0)? false : true;
			check_Type6.Checked = ((wert & (1 << 6)) == 0)? false : true;
			check_Type7.Checked = ((wert & (1 << 7)) == 0)? false : true;
		}
		#endregion Gear Type

		#region Possible Operating Modes
		private void btn_PossibleOperatingModes_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			UpdatePossibleOperatingModes(0);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xEF returns the possible-modes byte, shown in the upper group of the "Operation
			// Modes" tab.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xEF, new DaliSequenceReplyEventHandler(DlgQueryPossibleOperatingModes));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryPossibleOperatingModes(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			if(replyType == TypeReply.Value) UpdatePossibleOperatingModes(replyValue);
			else                             UpdatePossibleOperatingModes(0);
		}

		/// <summary>
		/// Goes through Invoke when check_Modes0 reports InvokeRequired, then runs
		/// DlgUpdatePossibleOperatingModes.
		/// </summary>
		private void UpdatePossibleOperatingModes(byte wert)
		{
			if (check_Modes0.InvokeRequired == true)
			{	// Aufruf aus einem anderen Thread (z.B. LAB-Thread) innerhalb InvokRequired  
				TypeDlgUpdatePossibleOperatingModes d = new TypeDlgUpdatePossibleOperatingModes(DlgUpdatePossibleOperatingModes);
				this.Invoke(d, new object[] {wert});	// asynchron nicht möglich
			} 
			else
			{	// Aufruf aus GUI-Thread
				DlgUpdatePossibleOperatingModes(wert);
			}
		}

		private delegate void TypeDlgUpdatePossibleOperatingModes(byte wert);
		public void DlgUpdatePossibleOperatingModes(byte wert)
		{
			// Bit n sets check_PossibleModesn. For example, 0x05 checks "PWM mode is possible" and
			// "output is current controlled".
			check_PossibleModes0.Checked = ((wert & (1 << 0)) == 0)? false : true;
			check_PossibleModes1.Checked = ((wert & (1 << 1)) == 0)? false : true;
			check_PossibleModes2.Checked = ((wert & (1 << 2)) == 0)? false : true;
			check_PossibleModes3.Checked = ((wert & (1 << 3)) == 0)? false : true;
			check_PossibleModes4.Checked = ((wert & (1 << 4)) == 0)? false : true;
			check_PossibleModes5.Checked = ((wert & (1 << 5)) == 0)? false : true;
			check_PossibleModes6.Checked = ((wert & (1 << 6)) == 0)? false : true;
			check_PossibleModes7.Checked = ((wert & (1 << 7)) == 0)? false : true;
		}
		#endregion Possible Operating Modes

		#region Operating Modes
		private void btn_QueryOperatingModes_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			UpdateOperatingModes(0);

			DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			seq.AddTwoByteCommand(0xC1, conDeviceType, null);
			// 0xFC returns the currently active modes, shown in the lower group of the same tab.
			seq.AddTwoByteCommand(selector.HighByteEins, 0xFC, new DaliSequenceReplyEventHandler(DlgQueryOperatingModes));
			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryOperatingModes(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			if(replyType == TypeReply.Value) UpdateOperatingModes(replyValue);
			else                             UpdateOperatingModes(0);
		}

		/// <summary>
		/// Goes through Invoke when required and ends in DlgUpdateOperatingModes.
		/// </summary>
		private void UpdateOperatingModes(byte wert)
		{
			if (check_Modes0.InvokeRequired == true)
			{	// Aufruf aus einem anderen Thread (z.B. LAB-Thread) innerhalb InvokRequired  
				TypeDlgUpdateOperatingModes d = new TypeDlgUpdateOperatingModes(DlgUpdateOperatingModes);
				this.Invoke(d, new object[] {wert});	// asynchron nicht möglich
			} 
			else
			{	// Aufruf aus GUI-Thread
				DlgUpdateOperatingModes(wert);
			}
		}

		private delegate void TypeDlgUpdateOperatingModes(byte wert);
		public void DlgUpdateOperatingModes(byte wert)
		{
			// Bit n sets check_Modesn. For example, 0x11 checks "PWM mode active" and
			// "Non-logarithmic dimming curve active".
			check_Modes0.Checked = ((wert & (1 << 0)) == 0)? false : true;
			check_Modes1.Checked = ((wert & (1 << 1)) == 0)? false : true;
			check_Modes2.Checked = ((wert & (1 << 2)) == 0)? false : true;
			check_Modes3.Checked = ((wert & (1 << 3)) == 0)? false : true;
			check_Modes4.Checked = ((wert & (1 << 4)) == 0)? false : true;
			check_Modes5.Checked = ((wert & (1 << 5)) == 0)? false : true;
			check_Modes6.Checked = ((wert & (1 << 6)) == 0)? false : true;
			check_Modes7.Checked = ((wert & (1 << 7)) == 0)? false : true;
		}
		#endregion Operating Modes
	}
}
