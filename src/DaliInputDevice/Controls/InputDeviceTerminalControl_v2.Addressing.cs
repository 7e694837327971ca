/*
 * Button handlers for addressing an input device. Each one builds a DaliSequence of three-byte
 * commands and hands it to selector.SendDaliSequence with daliPortContainer, and handlers that
 * expect an answer attach a reply callback that writes into a display control. The automatic
 * search narrows a 24-bit address held in searchAddressHigh, searchAddressMid and searchAddressLow
 * one bit at a time, with searchStelle as the current bit position. StartSearchAddress sends all
 * ones and a compare, and each compare reply to DlgQueryCompareAutoSearch clears the next bit or
 * restores the last one and sends the next compare. The chain ends when a result is shown through
 * UpdateAuto, when nothing answers the first compare, or when AbbruchSearchAddress sets
 * flagSearchAbbruch.
 */
#region using

using System;
using System.Windows.Forms;

using DaliCommunication;
using Common;
using DaliCommunication.Controls;
#endregion

namespace DaliInputDevice.Controls
{
	public partial class InputDeviceTerminalControl_v2 : UserControl
	{
		#region button_Events

		/// <summary>
		/// The same three-byte command is put into the sequence twice, so both go out in a single
		/// SendDaliSequence call.
		/// </summary>
		private void btn_Random_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand(167, 0xff, 0);
			seq.AddThreeByteCommand(167, 0xff, 0);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		/// <summary>
		/// Sends the high byte of the search address as typed in byteControl_SearchAddH. The Mid
		/// and Low buttons below do the same for their bytes, so a manual search sets the three
		/// bytes one at a time and then checks them with Compare.
		/// </summary>
		private void btn_SearchHigh_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrHigh, 0xff, byteControl_SearchAddH.Wert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		
		private void btn_SearchMid_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrMid, 0xff, byteControl_SearchAddM.Wert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		private void btn_SearchLow_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrLow, 0xff, byteControl_SearchAddL.Wert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		/// <summary>
		/// Public setters for the three search-address controls; the automatic search also writes
		/// these controls directly as it narrows the address.
		/// </summary>
		public void UpdateSearchHigh(byte b)
		{
			byteControl_SearchAddH.Wert = b;
		}
		public void UpdateSearchMid(byte b)
		{
			byteControl_SearchAddM.Wert = b;
		}
		public void UpdateSearchLow(byte b)
		{
			byteControl_SearchAddL.Wert = b;
		}
		/// <summary>
		/// Empties the result label and shows the stop button; DlgUpdateAuto hides the button again
		/// when the search reports.
		/// </summary>
		private void btn_Auto_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			label_Auto.Text = "";
			StartSearchAddress();
			btn_AutoStop.Visible = true;
		}
		/// <summary>
		/// Only sets the abort flag; the next compare reply returns early in
		/// DlgQueryCompareAutoSearch instead of sending another sequence.
		/// </summary>
		private void btn_AutoStop_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			AbbruchSearchAddress();
			btn_AutoStop.Visible = false;
		}


		/// <summary>
		/// The previous answer is cleared first, so the control shows only the reply that
		/// DlgQueryCompare delivers for this compare.
		/// </summary>
		private void btn_Compare_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			jaNein_Compare.Clear();

			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand((byte)DaliHigh.Compare, 0xff, 0, DlgQueryCompare);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryCompare(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			jaNein_Compare.SetReplay(replyType, replyValue);
		}

		private void btn_Withdraw_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand(171, 0xff, 0);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		/// <summary>
		/// Callable from any thread: when label_Auto reports InvokeRequired, the update is
		/// marshalled onto the control's thread with Invoke, which blocks until DlgUpdateAuto has
		/// run.
		/// </summary>
		public void UpdateAuto(string s)
		{
			if (label_Auto.InvokeRequired)
			{
				TypeDlgUpdateAuto d = new TypeDlgUpdateAuto(DlgUpdateAuto);
				this.Invoke(d, new object[] { s });
			}
			else
			{
				DlgUpdateAuto(s);
			}
		}
		private void DlgUpdateAuto(string s)
		{
			label_Auto.Text = s;
			btn_AutoStop.Visible = false;
		}

		public void AbbruchSearchAddress()
		{
			flagSearchAbbruch = true;
		}
		/// <summary>
		/// Starts with all 24 bits set (255-255-255) and searchStelle at 25, one above the highest
		/// bit, then sends all three bytes and a compare whose reply drives
		/// DlgQueryCompareAutoSearch.
		/// </summary>
		public void StartSearchAddress()
		{
			searchAddressHigh = 255;
			searchAddressMid = 255;
			searchAddressLow = 255;
			searchStelle = 25;
			flagSearchAbbruch = false;

			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrHigh, 0xff, searchAddressHigh);
			seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrMid, 0xff, searchAddressMid);
			seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrLow, 0xff, searchAddressLow);
			seq.AddThreeByteCommand((byte)DaliHigh.Compare, 0xff, 0, DlgQueryCompareAutoSearch);

			selector.SendDaliSequence(daliPortContainer, seq);

			searchAktiv = true;
		}

		public void DlgQueryCompareAutoSearch(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			portCount++;
			if (portCount > 1)
			{				
				this.searchAktiv = false;
				this.UpdateAuto("Ports!");
			}
			portCount = 0;
			
			
			// After an abort no new sequence is sent, so no further compare reply arrives here and
			// the search stops.
			if (flagSearchAbbruch)
			{
				return;
			}

			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			// A timeout means nothing answered the compare at the current search address.
			if (replyType == TypeReply.Timeout)
			{
				// A timeout on the very first compare, with all bits set, ends the search with
				// "Kein Gerät", and the controls show 255-255-255.
				if (searchStelle == 25)
				{
					searchAktiv = false;
					UpdateAuto("Kein Gerät");
					byteControl_SearchAddH.Wert = searchAddressHigh;
					byteControl_SearchAddM.Wert = searchAddressMid;
					byteControl_SearchAddL.Wert = searchAddressLow;
					return;
				}
				
				// Otherwise the bit cleared on the previous step is set again. It is normally sent
				// along with the next cleared bit of the same byte below. At positions 17 and 9
				// the next step moves to a different byte, so the restored byte has to be sent
				// here.
				if (searchStelle >= 17)
				{
					searchAddressHigh = SetStelle(searchStelle - 16, searchAddressHigh, true);
					if (searchStelle == 17)
					{
						seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrHigh, 0xff, searchAddressHigh);
					}
				}
				else if (searchStelle <= 16 && searchStelle >= 9)
				{
					searchAddressMid = SetStelle(searchStelle - 8, searchAddressMid, true);
					if (searchStelle == 9)
					{
						seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrMid, 0xff, searchAddressMid);
					}
				}
				else
				{
					// At position 1 there is no lower bit left to try. The restored low byte is
					// sent with a fresh compare, and the method returns without decrementing, so
					// the next reply again arrives at position 1.
					searchAddressLow = SetStelle(searchStelle, searchAddressLow, true);
					if (searchStelle == 1)
					{
						seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrLow, 0xff, searchAddressLow);
						seq.AddThreeByteCommand((byte)DaliHigh.Compare, 0xff, 0, DlgQueryCompareAutoSearch);
						selector.SendDaliSequence(daliPortContainer, seq);
						return;
					}
				}
			}

			// An answer at position 1 means every bit is decided, and the three bytes are shown as
			// High-Mid-Low.
			if (searchStelle <= 1)
			{
				UpdateAuto(searchAddressHigh.ToString() + "-" + 
					searchAddressMid.ToString() + "-" + 
					searchAddressLow.ToString());
				
				byteControl_SearchAddL.Wert = searchAddressLow;
				searchAktiv = false;
				return;
			}

			// Steps to the next lower bit and clears it. Positions 24 to 17 map to bits 8 to 1 of
			// the high byte, 16 to 9 to the mid byte and 8 to 1 to the low byte. Example: the
			// first answer at 255-255-255 moves to position 24, and SetStelle(8, 255, false) gives
			// 127.
			searchStelle--;

			if (searchStelle >= 17)
			{
				searchAddressHigh = SetStelle(searchStelle - 16, searchAddressHigh, false);
				seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrHigh, 0xff, searchAddressHigh);
			}
			else if (searchStelle <= 16 && searchStelle >= 9)
			{
				searchAddressMid = SetStelle(searchStelle - 8, searchAddressMid, false);
				seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrMid, 0xff, searchAddressMid);
			}
			else
			{
				searchAddressLow = SetStelle(searchStelle, searchAddressLow, false);
				seq.AddThreeByteCommand((byte)DaliHigh.SearchAddrLow, 0xff, searchAddressLow);
			}
			// The working address is mirrored into the byte controls so progress is visible; the
			// compare reply re-enters this method.
			byteControl_SearchAddH.Wert = searchAddressHigh;
			byteControl_SearchAddM.Wert = searchAddressMid;
			byteControl_SearchAddL.Wert = searchAddressLow;
			seq.AddThreeByteCommand((byte)DaliHigh.Compare, 0xff, 0, DlgQueryCompareAutoSearch);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		/// <summary>
		/// Turns position stelle (1 to 8) into the mask 1 &lt;&lt; (stelle - 1) and sets or clears
		/// that bit. Example: stelle 3, wert 255 and flag false give 255 &amp; ~4 = 251.
		/// </summary>
		private byte SetStelle(int stelle, byte wert, bool flag)
		{
			byte b = 1;
			b = (byte)(b << (stelle - 1));
			if (flag)
			{
				return (byte)(wert | b);
			}
			else
			{
				return (byte)(wert & ~b);
			}
		}


		/// <summary>
		/// The control is cleared before the query, so only the reply routed to
		/// DlgQueryShortAddress is shown.
		/// </summary>
		private void btn_AddQueryShortAddress_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_SpezShortAddress.Clear();

			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand(187, 0xff, 0, DlgQueryShortAddress);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		public void DlgQueryShortAddress(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_SpezShortAddress.SetReplay(replyType, replyValue);
		}


		private void btn_AddSetShortAddress_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand(183, 0xff, byteControl_SpezShortAddress.Wert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		/// <summary>
		/// Same command as the set-short-address button, but with 0xff as the value instead of the
		/// typed address.
		/// </summary>
		private void btn_AddressDel_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand(183, 0xff, 0xff);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		/// <summary>
		/// Unlike most handlers here, this builds the sequence without a result callback and does
		/// not call UpdateInfo(false).
		/// </summary>
		private void btn_PhysicalSelection_Click(object sender, EventArgs e)
		{
			DaliSequence seq = new DaliSequence();

			seq.AddThreeByteCommand(189, 0xff, 0);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		private void btn_CmdRead_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0xc5);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		/// <summary>
		/// Two identical commands on selector.HighByteEins come before the command carrying
		/// byteControl_WriteValue; the Bank 1 write buttons use the same pattern. No result
		/// callback is attached.
		/// </summary>
		private void btn_CmdWrite_Click(object sender, EventArgs e)
		{
			DaliSequence seq = new DaliSequence();

			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(199, 0xff, byteControl_WriteValue.Wert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
		
		#endregion
	}
}
