/*
 * Reads and shows memory bank 1 and writes its lock byte, GTIN and serial number. Reading works as
 * for bank 0: bank1.ReadBank calls Bank1_Update with the highest address read, and each field is
 * filled once its bytes are in range. Each write button builds one sequence: command 163 with the
 * start index, 195 with 1, two commands on selector.HighByteEins, then one 199 command per byte.
 * The bytes are sent highest first, the order Bank1_Update reads them back.
 */
using System;

using DaliCommunication.Controls;
using DaliCommunication;
using Common;
using Common.Controls;


namespace DaliInputDevice.Controls
{
	public partial class InputDeviceTerminalControl_v2 : System.Windows.Forms.UserControl
	{
		private void ClearBank1()
		{
			label_Bank1_MaxAddress.Text = "";
			label_Bank1_Checksum.Text = "";

			byteControl_Bank1_LockByte.Clear();
			text_Bank1_GTIN.Text = "";
			text_Bank1_SerialNumber.Text = "";


		}
		private void btn_ReadBank1_Click(object sender, EventArgs e)
		{
			ClearBank1();
						
			bank1.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, new DelegateMemoryBankResult(Bank1_Update));

		}
		private void Bank1_Update(byte address)
		{
			#region Checksumme

			// Same checksum rule as bank 0: the negated sum of indices 2 to address, modulo 256,
			// shown only if all are valid.
			int cs = 0;
			bool flagFertig = true;
			for (int i = 2; i <= address; i++)
			{
				if (bank1.dataArray[i].Valid == true)
				{
					cs -= bank1.dataArray[i].Wert;
				}
				else
				{
					flagFertig = false;
				}
			}
			if (flagFertig == true)
			{
				byte soll = (byte)(cs % 256);
				label_Bank1_ChecksumSoll.Text = soll.ToString();
			}
			#endregion

			if (address >= 1)
			{
				label_Bank1_MaxAddress.Text = bank1.dataArray[0].ToString();
				String st = bank1.dataArray[1].ToString();
				label_Bank1_Checksum.Text = st;
			}
			if (address >= 2)
			{
				// The lock byte goes into an editable control, so it can be changed and written
				// back with btn_bank1_LockByte_Click.
				byteControl_Bank1_LockByte.Wert = bank1.dataArray[2].Wert;
			}
			#region GTIN
			if (address >= 8)
			{
				Int64 lGTIN = 0;
				for (int i = 0; i < 6; i++)
				{
					lGTIN <<= 8;
					lGTIN += bank1.dataArray[3 + i].Wert;
				}
				text_Bank1_GTIN.Text = lGTIN.ToString();
			}
			#endregion
			#region SerialNumber
			if (address >= 12)
			{
				// The serial is four bytes at indices 9 to 12, big-endian, directly after the
				// GTIN.
				Int64 lSerial = 0;
				for (int i = 0; i < 4; i++)
				{
					lSerial <<= 8;
					lSerial += bank1.dataArray[9 + i].Wert;
				}
				text_Bank1_SerialNumber.Text = lSerial.ToString();
			}
			#endregion




		}

		private void btn_bank1_LockByte_Click(object sender, EventArgs e)
		{
			// Lock Bank 1(02 01) Wert x
			DaliSequence seq = new DaliSequence(TypePriority.LedSongle);

			// The 2 here is the same index Bank1_Update reads the lock byte from.
			seq.AddThreeByteCommand(163, 0xff, 2);
			seq.AddThreeByteCommand(195, 0xff, 1);
			byte bWert = byteControl_Bank1_LockByte.Wert;
			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(199, 0xff, bWert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}

		private void btn_Bank1_SetGTIN_Click(object sender, EventArgs e)
		{
			// If parsing fails, the box is reset to 0 and zeros are still written. Only the low 48
			// bits are used, so the GTIN 258 is written as 0, 0, 0, 0, 1, 2.
			UInt64 value = 0;
			try
			{
				value = UInt64.Parse(text_Bank1_GTIN.Text);
			}
			catch
			{
				text_Bank1_GTIN.Text = value.ToString();
			}

			DaliSequence seq = new DaliSequence(TypePriority.LedSongle);

			// Start index 3 matches where Bank1_Update begins the GTIN.
			seq.AddThreeByteCommand(163, 0xff, 3);
			seq.AddThreeByteCommand(195, 0xff, 1);

			byte wert = (byte)((value & 0x0000ff0000000000) >> 40);

			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x000000ff00000000) >> 32);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x00000000ff000000) >> 24);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x0000000000ff0000) >> 16);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x000000000000ff00) >> 8);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x00000000000000ff) >> 0);
			seq.AddThreeByteCommand(199, 0xff, wert);

			selector.SendDaliSequence(daliPortContainer, seq);

		}

		private void btn_Bank1_Serial_Click(object sender, EventArgs e)
		{
			// Only the low 32 bits are written, starting at index 9, so higher digits of a larger
			// number are dropped; a parse failure writes zeros.
			UInt64 value = 0;
			try
			{
				value = UInt64.Parse(text_Bank1_SerialNumber.Text);
			}
			catch
			{
				text_Bank1_SerialNumber.Text = value.ToString();
			}

			DaliSequence seq = new DaliSequence(TypePriority.LedSongle);

			seq.AddThreeByteCommand(163, 0xff, 9);
			seq.AddThreeByteCommand(195, 0xff, 1);

			byte wert = (byte)((value & 0x00000000ff000000) >> 24);

			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(selector.HighByteEins, 0xc0, 0x81);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x0000000000ff0000) >> 16);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x000000000000ff00) >> 8);
			seq.AddThreeByteCommand(199, 0xff, wert);

			wert = (byte)((value & 0x00000000000000ff) >> 0);
			seq.AddThreeByteCommand(199, 0xff, wert);

			selector.SendDaliSequence(daliPortContainer, seq);
		}
	}
}
