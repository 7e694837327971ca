/*
 * Turns button clicks into DALI three-byte frames. SendCommand builds each DaliSequence: any
 * prefix frames first, then the command, which is doubled when requested, with the reply handler
 * only on the last frame. Replies go to the byte and yes/no controls. The auto search keeps its
 * state in searchAddress, searchBit and flagSearchAbbruch between reply callbacks, and each reply
 * sends the next compare. Bank reads call back with the highest address read so far, and the
 * update methods fill only the fields that address already covers.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;

namespace DaliControlDevice.Controls
{
	/// <summary>
	/// Addressing, DTR, low-level memory and bank 0/1 handlers (IEC 62386-103 special commands
	/// 0xC1 xx yy and device commands addr/0xFE/op).
	/// </summary>
	public partial class ControlDeviceTerminalControl : UserControl
	{
		private delegate void TypeDlgUpdateAuto(string s);
		private uint searchAddress;
		private int searchBit;
		private bool flagSearchAbbruch;

		/// <summary>Sends b1/b2/b3 (twice for configuration commands) after the given frames.</summary>
		private void SendCommand(byte b1, byte b2, byte b3, bool twice, DaliSequenceReplyEventHandler reply, params byte[] before)
		{
			UpdateInfo(false);
			DaliSequence sequence = new DaliSequence(DaliSequenceResult);
			// The prefix bytes are read in groups of three. Example: nine bytes give three frames,
			// and a leftover one or two bytes are dropped.
			for (int i = 0; i + 2 < before.Length; i += 3)
			{
				sequence.AddThreeByteCommand(before[i], before[i + 1], before[i + 2]);
			}
			// The first copy carries no reply handler, so only the second copy's answer is
			// reported.
			if (twice)
			{
				sequence.AddThreeByteCommand(b1, b2, b3);
			}
			sequence.AddThreeByteCommand(b1, b2, b3, reply);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_Initialise_Click(object sender, EventArgs e)
		{
			// All devices (0xFF), those without short address (0x7F) or the one with the address.
			byte device = 0xFF;
			if (radio_InitialiseOhne.Checked) device = 0x7F;
			// The address radio wins over the "without" radio. byte.Parse throws if the combo text
			// is not a number from 0 to 255.
			if (radio_InitialiseAddress.Checked) device = byte.Parse(combo_Address.Text);
			SendCommand(0xC1, 0x01, device, true, null);
		}

		private void radio_Initialise_Click(object sender, EventArgs e)
		{
			combo_Address.Visible = radio_InitialiseAddress.Checked;
		}

		private void btn_Terminate_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x00, 0x00, false, null); }
		private void btn_Random_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x02, 0x00, true, null); }
		private void btn_Withdraw_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x04, 0x00, false, null); }
		private void btn_SearchHigh_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x05, byteControl_SearchAddH.Wert, false, null); }
		private void btn_SearchMid_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x06, byteControl_SearchAddM.Wert, false, null); }
		private void btn_SearchLow_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x07, byteControl_SearchAddL.Wert, false, null); }
		private void btn_AddSetShortAddress_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x08, byteControl_SpezShortAddress.Wert, false, null); }
		/// <summary>
		/// This is the same opcode as setting a short address, but with the value 0xFF.
		/// </summary>
		private void btn_AddressDel_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x08, 0xFF, false, null); }

		private void btn_Compare_Click(object sender, EventArgs e)
		{
			// Clearing first keeps an old answer from standing in for a missing new one.
			jaNein_Compare.Clear();
			SendCommand(0xC1, 0x03, 0x00, false, (port, type, value, tag) => jaNein_Compare.SetReplay(type, value));
		}

		private void btn_QueryShortAddressExist_Click(object sender, EventArgs e)
		{
			jaNein_ExistShortAddress.Clear();
			SendCommand(0xC1, 0x09, byteControl_ExistShortAddress.Wert, false, (port, type, value, tag) => jaNein_ExistShortAddress.SetReplay(type, value));
		}

		private void btn_AddQueryShortAddress_Click(object sender, EventArgs e)
		{
			byteControl_SpezShortAddress.Clear();
			SendCommand(0xC1, 0x0A, 0x00, false, (port, type, value, tag) => byteControl_SpezShortAddress.SetReplay(type, value));
		}

		#region Auto search
		private void btn_Auto_Click(object sender, EventArgs e)
		{
			label_Auto.Text = "";
			flagSearchAbbruch = false;
			// All 24 bits start set, so the first compare checks whether any device answers at all
			// (searchBit 24).
			searchAddress = 0xFFFFFF;
			searchBit = 24;
			SendSearchCompare();
			btn_AutoStop.Visible = true;
		}

		private void btn_AutoStop_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			flagSearchAbbruch = true;
			btn_AutoStop.Visible = false;
		}

		private void SendSearchCompare()
		{
			// Three frames load the search address as high, middle and low bytes, and only the
			// compare frame that follows carries the reply.
			SendCommand(0xC1, 0x03, 0x00, false, DlgQueryCompareAutoSearch,
				0xC1, 0x05, (byte)(searchAddress >> 16), 0xC1, 0x06, (byte)(searchAddress >> 8), 0xC1, 0x07, (byte)searchAddress);
		}

		/// <summary>
		/// Successive approximation from bit 23 down to bit 0: a bit stays cleared while some device
		/// still answers the compare (random address &lt;= search address).
		/// </summary>
		public void DlgQueryCompareAutoSearch(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			// Once stopped, the reply chain ends here, because no further compare is sent.
			if (flagSearchAbbruch)
			{
				return;
			}
			if (searchBit == 24 && replyType == TypeReply.Timeout)
			{
				UpdateAuto("Kein Gerät");
				return;
			}
			// searchBit still names the bit cleared in the previous round. A timeout means no
			// device is at or below that address, so the bit is set again.
			if (searchBit < 24 && replyType == TypeReply.Timeout)
			{
				searchAddress |= 1u << searchBit;
			}
			searchBit--;
			// After bit 0, searchAddress is the lowest random address that answers. Example: a
			// single device at 0x800000 causes a timeout only on bit 23, so that bit is restored
			// and every lower bit stays cleared.
			if (searchBit < 0)
			{
				// The found address is set as search address, so the device can be addressed.
				SendCommand(0xC1, 0x07, (byte)searchAddress, false, null, 0xC1, 0x05, (byte)(searchAddress >> 16), 0xC1, 0x06, (byte)(searchAddress >> 8));
				// Shown as three decimal bytes, high-middle-low. Example: 0x800000 gives
				// "128-0-0".
				UpdateAuto((searchAddress >> 16).ToString() + "-" + ((searchAddress >> 8) & 0xFF).ToString() + "-" + (searchAddress & 0xFF).ToString());
				return;
			}
			searchAddress &= ~(1u << searchBit);
			SendSearchCompare();
		}

		public void UpdateAuto(string s)
		{
			// Invoke waits until the UI thread has run DlgUpdateAuto.
			if (label_Auto.InvokeRequired)
			{
				Invoke(new TypeDlgUpdateAuto(DlgUpdateAuto), new object[] { s });
			}
			else
			{
				DlgUpdateAuto(s);
			}
		}

		private void DlgUpdateAuto(string s)
		{
			label_Auto.Text = s;
			// The result is copied into the manual search byte controls, so the search buttons
			// send this address again.
			byteControl_SearchAddH.Wert = (byte)(searchAddress >> 16);
			byteControl_SearchAddM.Wert = (byte)(searchAddress >> 8);
			byteControl_SearchAddL.Wert = (byte)searchAddress;
			btn_AutoStop.Visible = false;
		}
		#endregion

		#region DTR
		private void btn_StoreDtr_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x30, byteControl_Dtr.Wert, false, null); }
		private void btn_StoreDtr1_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x31, byteControl_Dtr1.Wert, false, null); }
		private void btn_StoreDtr2_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x32, byteControl_Dtr2.Wert, false, null); }
		/// <summary>
		/// These frames take a 16-bit value, split into a high and a low byte.
		/// </summary>
		private void btn_StoreDtr1_Dtr_Click(object sender, EventArgs e) { SendCommand(0xC9, uShortControl_Dtr1_Dtr.High, uShortControl_Dtr1_Dtr.Low, false, null); }
		private void btn_StoreDtr2_Dtr1_Click(object sender, EventArgs e) { SendCommand(0xCB, uShortControl_Dtr2_Dtr1.High, uShortControl_Dtr2_Dtr1.Low, false, null); }

		private void QueryDeviceByte(byte op, Common.Controls.ByteControl control)
		{
			control.Clear();
			// The frame is addressed with selector.HighByteEins, then 0xFE, then the query opcode.
			// Clearing the control first means a timeout will not leave an old value showing.
			SendCommand(selector.HighByteEins, 0xFE, op, false, (port, type, value, tag) => control.SetReplay(type, value));
		}

		private void btn_QueryDTR_Click(object sender, EventArgs e) { QueryDeviceByte(0x36, byteControl_Dtr); }
		private void btn_QueryDTR1_Click(object sender, EventArgs e) { QueryDeviceByte(0x37, byteControl_Dtr1); }
		private void btn_QueryDTR2_Click(object sender, EventArgs e) { QueryDeviceByte(0x38, byteControl_Dtr2); }
		#endregion

		#region Memory bank low level
		private void btn_CmdRead_Click(object sender, EventArgs e) { QueryDeviceByte(0x3C, byteControl_QueryMemoryBank); }
		private void btn_CmdEnableWrite_Click(object sender, EventArgs e) { SendCommand(selector.HighByteEins, 0xFE, 0x15, true, null); }

		private void btn_CmdWrite_Click(object sender, EventArgs e)
		{
			byteControl_WriteValueResult.Clear();
			SendCommand(0xC1, 0x20, byteControl_WriteValue.Wert, false, DlgWriteMemoryBank);
		}

		public void DlgWriteMemoryBank(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_WriteValueResult.SetReplay(replyType, replyValue);
		}

		private void btn_CmdWriteDtr_Click(object sender, EventArgs e)
		{
			byteControl_WriteValueResult2.Clear();
			// The DTR is stored first (0xC1 0x30), so the write that follows uses that location.
			SendCommand(0xC1, 0x20, byteControl_WriteValue2.Wert, false, (port, type, value, tag) => byteControl_WriteValueResult2.SetReplay(type, value),
				0xC1, 0x30, byteControl_WriteDtr.Wert);
		}

		private void btn_CmdWriteDirect_Click(object sender, EventArgs e)
		{
			byteControl_WriteValueResult3.Clear();
			SendCommand(0xC7, byteControl_WriteOffset.Wert, byteControl_WriteValue3.Wert, false, (port, type, value, tag) => byteControl_WriteValueResult3.SetReplay(type, value));
		}

		private void btn_CmdWriteNoReply_Click(object sender, EventArgs e) { SendCommand(0xC1, 0x21, byteControl_WriteValue4.Wert, false, null); }
		#endregion

		#region Bank 0 / 1
		private void ClearBank0()
		{
			foreach (Control label in new Control[] { label_Bank0_MaxAddress, label_Bank0_Checksum, label_Bank0_ChecksumSoll, label_Bank0_MaxBank, label_Bank0_GTIN,
				label_Bank0_Version, label_Bank0_SerialNumber, label_Bank0_HwVersion, label_Bank0_Part101, label_Bank0_Part102, label_Bank0_Part103,
				label_Bank0_NumberControlDevices, label_Bank0_NumberGearDevices, label_Bank0_IndexInputDevice })
			{
				label.Text = "";
			}
		}

		private void btn_ReadBank0_Click(object sender, EventArgs e)
		{
			ClearBank0();
			// Bank0_Update receives the highest address read so far.
			bank0.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank0_Update);
		}

		private void check_Hex_Click(object sender, EventArgs e)
		{
			// Redraws the data already read, with the new hex setting, instead of reading again.
			// Nothing is drawn when no data has been read.
			if (bank0.dataArray.Count > 0) Bank0_Update((byte)(bank0.dataArray.Count - 1));
		}

		/// <summary>The expected checksum: minus the sum of bytes 2..address, modulo 256 (empty while one is invalid).</summary>
		private static string ChecksumSoll(CouplerMemoryBank bank, byte address)
		{
			// C# keeps the sign of the remainder, so the byte cast does the wrap. Example: bytes
			// summing to 3 give -3, shown as 253 in the default unchecked context.
			int checksum = 0;
			for (int i = 2; i <= address; i++)
			{
				if (!bank.dataArray[i].Valid) return "";
				// A single invalid byte from 2 to the given address empties the result.
				checksum -= bank.dataArray[i].Wert;
			}
			return ((byte)(checksum % 256)).ToString();
		}

		/// <summary>Bytes from..to as one big-endian number, or as hex pairs with the Hex box.</summary>
		private string BankNumber(CouplerMemoryBank bank, int from, int to, bool hex)
		{
			// Shifting left by 8 bits per byte lets the ulong hold up to eight bytes, exactly the
			// width of the serial number. Example: bytes 01 02 give 258, or "01-02" in hex.
			ulong value = 0;
			string text = "";
			for (int i = from; i <= to; i++)
			{
				value = (value << 8) + bank.dataArray[i].Wert;
				text += (i > from ? "-" : "") + bank.dataArray[i].ToString("X2");
			}
			return hex ? text : value.ToString();
		}

		/// <summary>Version byte: major in the upper six bits, minor in the lower two; 255 is "-".</summary>
		private string PartVersion(byte b)
		{
			// Example: 9 (binary 000010 01) shows "2.1".
			return (b == 255) ? "-" : (b >> 2).ToString() + "." + (b & 0x03).ToString();
		}

		/// <summary>Bank 0 layout of part 103: GTIN 3..8, firmware 9/10, serial 11..18, hardware 19/20, parts 21..23, counts 24..26.</summary>
		private void Bank0_Update(byte address)
		{
			// Each field is filled only once the read has reached its last byte, so fields appear
			// as the address grows.
			label_Bank0_ChecksumSoll.Text = ChecksumSoll(bank0, address);
			if (address >= 1)
			{
				label_Bank0_MaxAddress.Text = bank0.dataArray[0].ToString();
				label_Bank0_Checksum.Text = bank0.dataArray[1].ToString();
			}
			if (address >= 2) label_Bank0_MaxBank.Text = bank0.dataArray[2].ToString();
			if (address >= 8) label_Bank0_GTIN.Text = BankNumber(bank0, 3, 8, check_Hex.Checked);
			if (address >= 10) label_Bank0_Version.Text = bank0.dataArray[9].ToString() + "." + bank0.dataArray[10].ToString();
			if (address >= 18)
			{
				label_Bank0_SerialNumber.Text = BankNumber(bank0, 11, 18, check_Hex.Checked);
				// The text box always gets the decimal value, whatever the hex setting.
				text_SerialNumber.Text = BankNumber(bank0, 11, 18, false);
			}
			if (address >= 20) label_Bank0_HwVersion.Text = bank0.dataArray[19].ToString() + "." + bank0.dataArray[20].ToString();
			if (address >= 21) label_Bank0_Part101.Text = PartVersion(bank0.dataArray[21].Wert);
			if (address >= 22) label_Bank0_Part102.Text = PartVersion(bank0.dataArray[22].Wert);
			if (address >= 23) label_Bank0_Part103.Text = PartVersion(bank0.dataArray[23].Wert);
			if (address >= 24) label_Bank0_NumberControlDevices.Text = bank0.dataArray[24].ToString();
			if (address >= 25) label_Bank0_NumberGearDevices.Text = bank0.dataArray[25].ToString();
			if (address >= 26) label_Bank0_IndexInputDevice.Text = bank0.dataArray[26].ToString();
		}

		private void btn_ReadBank1_Click(object sender, EventArgs e)
		{
			label_Bank1_MaxAddress.Text = "";
			label_Bank1_Checksum.Text = "";
			label_Bank1_ChecksumSoll.Text = "";
			byteControl_Bank1_LockByte.Clear();
			text_Bank1_GTIN.Text = "";
			text_Bank1_SerialNumber.Text = "";
			bank1.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank1_Update);
		}

		/// <summary>Bank 1 as the GTIN and serial buttons write it: lock byte 2, GTIN 3..8, serial 9..16.</summary>
		private void Bank1_Update(byte address)
		{
			label_Bank1_ChecksumSoll.Text = ChecksumSoll(bank1, address);
			if (address >= 1)
			{
				label_Bank1_MaxAddress.Text = bank1.dataArray[0].ToString();
				label_Bank1_Checksum.Text = bank1.dataArray[1].ToString();
			}
			// The lock byte keeps its valid flag, so an unread or failed byte stays marked.
			if (address >= 2) byteControl_Bank1_LockByte.SetValidByte = bank1.dataArray[2];
			if (address >= 8) text_Bank1_GTIN.Text = BankNumber(bank1, 3, 8, false);
			if (address >= 16) text_Bank1_SerialNumber.Text = BankNumber(bank1, 9, 16, false);
		}

		private void btn_bank1_LockByte_Click(object sender, EventArgs e)
		{
			// Location 2 of bank 1 is the lock byte.
			SendMemoryBankByte(1, 2, byteControl_Bank1_LockByte.Wert);
		}
		#endregion
	}
}
