/*
 * Turns each button of the coupler terminal into 24-bit frames. Every handler passes a flat byte
 * list, three bytes per frame, to SendFrames, which resets the info display and hands a sequence
 * built by CouplerFrames to selector.SendDaliSequence on daliPortContainer. Query handlers clear
 * their display control first and give a reply callback that writes the answer into it.
 * Configuration commands go out as two identical frames, and data values are first written into
 * DTR, DTR1 or DTR2 with a special frame. The auto search shares the search bytes, searchStelle
 * and the abort and active flags with DlgQueryCompareAutoSearch, and UpdateAuto brings its result
 * back to the UI thread.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliInputDevice.Controls
{
	/// <summary>
	/// The remaining coupler handlers (24-bit frames): addressed commands addr/0xC0/n and channel
	/// commands addr/0xC0+n/channel (the C10nnn / C11nnn numbers of Common.Const), special commands
	/// first/0xFF/data for DTR, addressing and the auto search.
	/// </summary>
	public partial class InputDeviceTerminalControl_v0 : UserControl
	{
		/// <summary>
		/// reply may be null, as every set and store handler passes it; DaliSequenceResult goes
		/// with every sequence alongside it.
		/// </summary>
		private void SendFrames(DaliSequenceReplyEventHandler reply, params byte[] frames)
		{
			UpdateInfo(false);
			selector.SendDaliSequence(daliPortContainer, CouplerFrames.Sequence(DaliSequenceResult, reply, frames));
		}

		/// <summary>Coupler configuration command, sent twice.</summary>
		private void SendTwice(byte command)
		{
			SendFrames(null, selector.HighByteEins, 0xC0, command, selector.HighByteEins, 0xC0, command);
		}

		/// <summary>
		/// Sends one addressed frame HighByteEins/0xC0/command and passes the reply type and value
		/// to SetReplay; the port and tag of the reply are ignored.
		/// </summary>
		private void QueryByte(byte command, ByteControl control)
		{
			control.Clear();
			SendFrames((port, type, value, tag) => control.SetReplay(type, value), selector.HighByteEins, 0xC0, command);
		}

		private void QueryYesNo(byte command, JaNeinControl control)
		{
			control.Clear();
			SendFrames((port, type, value, tag) => control.SetReplay(type, value), selector.HighByteEins, 0xC0, command);
		}

		/// <summary>
		/// For 16-bit answers CouplerFrames.Word builds the sequence and receives the control; done
		/// is passed along, and the configuration handlers give SetConfigurationID or
		/// SetConfigurationFeature for it.
		/// </summary>
		private void QueryWord(UShortControl control, byte b2, byte b3, Action done)
		{
			UpdateInfo(false);
			selector.SendDaliSequence(daliPortContainer, CouplerFrames.Word(DaliSequenceResult, selector.HighByteEins, b2, b3, control, done));
		}

		#region Status and device queries
		private void btn_StatusQueryStatus_Click(object sender, EventArgs e)
		{
			// Clears all eight status boxes first; a reply whose type is not Value also clears
			// them, because it falls back to 0.
			UpdateStatus(0);
			SendFrames((port, type, value, tag) => UpdateStatus(type == TypeReply.Value ? value : (byte)0), selector.HighByteEins, 0xC0, 0x90);
		}

		private void UpdateStatus(byte value)
		{
			// Hands the byte and the eight status checkboxes to CouplerFrames.SetBits.
			CouplerFrames.SetBits(value, check_Status0, check_Status1, check_Status2, check_Status3, check_Status4, check_Status5, check_Status6, check_Status7);
		}

		private void btn_StatusQueryFailure_Click(object sender, EventArgs e) { QueryYesNo(0x92, jaNein_StatusQueryFailure); }
		private void btn_StatusQuerySignalGeneration_Click(object sender, EventArgs e) { QueryYesNo(0x93, jaNein_StatusQuerySignalGeneration); }
		private void btn_StatusQuerySilenceMode_Click(object sender, EventArgs e) { QueryYesNo(0x94, jaNein_StatusQuerySilenceMode); }
		private void btn_StatusQueryInTheLoop_Click(object sender, EventArgs e) { QueryYesNo(0x95, jaNein_StatusQueryInTheLoop); }
		private void btn_StatusQueryMissingShortAddress_Click(object sender, EventArgs e) { QueryYesNo(0x96, jaNein_StatusQueryMissingShortAddress); }
		private void btn_QueryVersionNumber_Click(object sender, EventArgs e) { QueryByte(0x97, byteControl_VersionNumber); }
		private void btn_QueryChannelSize_Click(object sender, EventArgs e) { QueryByte(0x9A, byteControl_ChannelSize); }
		private void btn_QueryRandomAddH_Click(object sender, EventArgs e) { QueryByte(0xC2, byteControl_RandomAddH); }
		private void btn_QueryRandomAddM_Click(object sender, EventArgs e) { QueryByte(0xC3, byteControl_RandomAddM); }
		private void btn_QueryRandomAddL_Click(object sender, EventArgs e) { QueryByte(0xC4, byteControl_RandomAddL); }

		private void btn_QueryPlugAndPlayType_Click(object sender, EventArgs e)
		{
			byteControl_PlugAndPlayType.Clear();
			// UpdatePannelVisible runs after the type has been shown, so panel visibility is
			// recomputed from the new answer.
			SendFrames((port, type, value, tag) =>
			{
				byteControl_PlugAndPlayType.SetReplay(type, value);
				UpdatePannelVisible();
			}, selector.HighByteEins, 0xC0, 0x99);
		}

		/// <summary>
		/// Commands 32, 33, 41 and 42 go through SendTwice, while the identify commands 12 and 13
		/// are sent only once.
		/// </summary>
		private void btn_Reset_Click(object sender, EventArgs e) { SendTwice(32); }
		private void btn_DeliveryReset_Click(object sender, EventArgs e) { SendTwice(33); }
		private void btn_SilenceModeStart_Click(object sender, EventArgs e) { SendTwice(41); }
		private void btn_SilenceModeStop_Click(object sender, EventArgs e) { SendTwice(42); }
		private void btn_IdentifyDevice_Click(object sender, EventArgs e) { SendFrames(null, selector.HighByteEins, 0xC0, 12); }
		private void btn_IdentifySelectedDevice_Click(object sender, EventArgs e) { SendFrames(null, selector.HighByteEins, 0xC0, 13); }
		#endregion

		#region Configuration id and feature (channel commands 0xC5, 0xC6, 0xC9)
		private void btn_SetConfigurationID_Click(object sender, EventArgs e)
		{
			byte channel = byteControl_ChannelConfiguration.Wert;
			// The high byte goes into DTR1 (0xC3 frame) and the low byte into DTR (0xA3 frame).
			// Channel command 0xC5 is then sent twice for the channel. For example, id 0x1234
			// sends 0x12, then 0x34.
			SendFrames(null, 0xC3, 0xFF, (byte)(uShortControl_ConfigurationId.Wert >> 8), 0xA3, 0xFF, (byte)uShortControl_ConfigurationId.Wert,
				selector.HighByteEins, 0xC5, channel, selector.HighByteEins, 0xC5, channel);
		}

		private void btn_QueryConfigurationID_Click(object sender, EventArgs e)
		{
			// The display is emptied before the 0xC6 query, and the answer is passed on through
			// SetConfigurationID.
			ClearConfigurationID();
			QueryWord(uShortControl_ConfigurationId, 0xC6, byteControl_ChannelConfiguration.Wert, SetConfigurationID);
		}

		private void btn_QueryConfigFeature_Click(object sender, EventArgs e)
		{
			QueryWord(uShortControl_ConfigFeature, 0xC9, byteControl_ChannelConfiguration.Wert, SetConfigurationFeature);
		}
		#endregion

		#region DTR
		/// <summary>
		/// Special frames of the form first/0xFF/value: 0xA3 writes DTR, 0xC3 writes DTR1 and 0xC5
		/// writes DTR2. The queries below read them back with addressed commands 0x98, 0x9C and
		/// 0x9D.
		/// </summary>
		private void btn_StoreDtr_Click(object sender, EventArgs e) { SendFrames(null, 0xA3, 0xFF, byteControl_Dtr.Wert); }
		private void btn_StoreDtr1_Click(object sender, EventArgs e) { SendFrames(null, 0xC3, 0xFF, byteControl_Dtr1.Wert); }
		private void btn_StoreDtr2_Click(object sender, EventArgs e) { SendFrames(null, 0xC5, 0xFF, byteControl_Dtr2.Wert); }
		private void btn_QueryDTR_Click(object sender, EventArgs e) { QueryByte(0x98, byteControl_Dtr); }
		private void btn_QueryDTR1_Click(object sender, EventArgs e) { QueryByte(0x9C, byteControl_Dtr1); }
		private void btn_QueryDTR2_Click(object sender, EventArgs e) { QueryByte(0x9D, byteControl_Dtr2); }
		#endregion

		#region Addressing
		/// <summary>DTR = (address &lt;&lt; 1) | 1 or 0xFF, then STORE DTR AS SHORT ADDRESS (128) twice.</summary>
		private void StoreShortAddress(byte dtr)
		{
			// The byte is sent as given, so the caller supplies it already encoded; the delete
			// button passes 0xFF.
			SendFrames(null, 0xA3, 0xFF, dtr, selector.HighByteEins, 0xC0, 0x80, selector.HighByteEins, 0xC0, 0x80);
		}

		private void btn_StoreShortAddress_Click(object sender, EventArgs e) { StoreShortAddress(byteControl_ShortAddress.Wert); }
		private void btn_DeleteShortAddress_Click(object sender, EventArgs e) { StoreShortAddress(0xFF); }

		private void btn_Initialise_Click(object sender, EventArgs e)
		{
			// All devices (0x00), those without short address (0xFF) or the one with the address.
			byte data = 0x00;
			if (radio_InitialiseOhne.Checked) data = 0xFF;
			// For example, "5" gives (5 << 1) | 1 = 11 (0x0B). byte.Parse throws on empty or
			// non-numeric combo text. The frame is then sent twice.
			if (radio_InitialiseAddress.Checked) data = (byte)((byte.Parse(combo_Address.Text) << 1) | 0x01);
			SendFrames(null, 0xA5, 0xFF, data, 0xA5, 0xFF, data);
		}

		/// <summary>
		/// All three radios share this handler, so the address combo is visible only while Address
		/// is checked.
		/// </summary>
		private void radio_Initialise_Click(object sender, EventArgs e) { combo_Address.Visible = radio_InitialiseAddress.Checked; }
		private void btn_Terminate_Click(object sender, EventArgs e) { SendFrames(null, 0xA1, 0xFF, 0x00); }
		/// <summary>
		/// Random goes out as two identical frames; Terminate and Withdraw are sent once.
		/// </summary>
		private void btn_Random_Click(object sender, EventArgs e) { SendFrames(null, 0xA7, 0xFF, 0x00, 0xA7, 0xFF, 0x00); }
		private void btn_Withdraw_Click(object sender, EventArgs e) { SendFrames(null, 0xAB, 0xFF, 0x00); }
		private void btn_SearchHigh_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrHigh, 0xFF, byteControl_SearchAddH.Wert); }
		private void btn_SearchMid_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrMid, 0xFF, byteControl_SearchAddM.Wert); }
		private void btn_SearchLow_Click(object sender, EventArgs e) { SendFrames(null, (byte)DaliHigh.SearchAddrLow, 0xFF, byteControl_SearchAddL.Wert); }

		private void btn_Compare_Click(object sender, EventArgs e)
		{
			jaNein_Compare.Clear();
			SendFrames((port, type, value, tag) => jaNein_Compare.SetReplay(type, value), (byte)DaliHigh.Compare, 0xFF, 0x00);
		}

		private void btn_QueryShortAddressExist_Click(object sender, EventArgs e)
		{
			jaNein_ExistShortAddress.Clear();
			SendFrames((port, type, value, tag) => jaNein_ExistShortAddress.SetReplay(type, value), 0xB9, 0xFF, byteControl_ExistShortAddress.Wert);
		}

		/// <summary>Starts the search with FF-FF-FF; DlgQueryCompareAutoSearch walks bit 24 down to bit 1.</summary>
		private void btn_Auto_Click(object sender, EventArgs e)
		{
			label_Auto.Text = "";
			// Resets the shared search state before the first compare: all three search bytes
			// become 0xFF, searchStelle becomes 25, the abort flag is cleared and the search is
			// marked active.
			searchAddressHigh = searchAddressMid = searchAddressLow = 0xFF;
			searchStelle = 25;
			flagSearchAbbruch = false;
			searchAktiv = true;
			// The three search frames and a Compare go out as one sequence, and
			// DlgQueryCompareAutoSearch receives the compare answer to take the next step.
			SendFrames(DlgQueryCompareAutoSearch, (byte)DaliHigh.SearchAddrHigh, 0xFF, 0xFF, (byte)DaliHigh.SearchAddrMid, 0xFF, 0xFF,
				(byte)DaliHigh.SearchAddrLow, 0xFF, 0xFF, (byte)DaliHigh.Compare, 0xFF, 0x00);
			// Stop is shown only after the sequence is queued; DlgUpdateAuto hides it again when
			// the search reports.
			btn_AutoStop.Visible = true;
		}

		private void btn_AutoStop_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			// Only sets the flag that the search callback checks; nothing is sent here.
			flagSearchAbbruch = true;
			btn_AutoStop.Visible = false;
		}

		public void UpdateAuto(string s)
		{
			// The search reports from its reply path, which may run off the UI thread; in that
			// case Invoke marshals the update and blocks until the UI thread has run it.
			if (label_Auto.InvokeRequired)
				Invoke(new TypeDlgUpdateAuto(DlgUpdateAuto), new object[] { s });
			else
				DlgUpdateAuto(s);
		}

		private void DlgUpdateAuto(string s)
		{
			label_Auto.Text = s;
			// Copies the high and mid search bytes back into their boxes, so they show the address
			// the search reached.
			byteControl_SearchAddH.Wert = searchAddressHigh;
			byteControl_SearchAddM.Wert = searchAddressMid;
			btn_AutoStop.Visible = false;
		}
		#endregion
	}
}
