/*
 * Reads and shows memory bank 0 and writes a new serial number into it. btn_ReadBank0_Click clears
 * the labels and starts bank0.ReadBank with Bank0_Update as the callback. Bank0_Update receives
 * the highest address read so far and fills only the fields whose bytes fall within it. check_Hex
 * redraws everything read, in hex or decimal. The serial write first sends a query, and its reply
 * handler then sends one sequence per serial byte.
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
		private void ClearBank0()
		{
			label_Bank0_MaxAddress.Text = "";
			label_Bank0_Checksum.Text = "";
			label_Bank0_ChecksumSoll.Text = "";
			label_Bank0_MaxBank.Text = "";
			label_Bank0_GTIN.Text = "";
			label_Bank0_Version.Text = "";
			label_Bank0_SerialNumber.Text = "";
			label_Bank0_CurrentConsumtion.Text = "";
			label_Bank0_CurrentSupplied.Text = "";
			label_Bank0_NumberDevices.Text = "";
			label_Bank0_IndexInputDevice.Text = "";

		}
		private void btn_ReadBank0_Click(object sender, EventArgs e)
		{
			ClearBank0();

			bank0.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, new DelegateMemoryBankResult(Bank0_Update));

		}
		private void Bank0_Update(byte address)
		{
			#region Checksumme

			// The expected checksum is the negated sum of bytes 2 to address, modulo 256. For
			// bytes summing to 10, cs is -10, -10 % 256 stays -10, and the byte cast wraps it to
			// 246. It is shown only when every byte in that range is valid.
			int cs = 0;
			bool flagFertig = true;
			for (int i = 2; i <= address; i++)
			{
				if (bank0.dataArray[i].Valid == true)
				{
					cs -= bank0.dataArray[i].Wert;
				}
				else
				{
					flagFertig = false;
				}
			}
			if (flagFertig == true)
			{
				byte soll = (byte)(cs % 256);
				label_Bank0_ChecksumSoll.Text = soll.ToString();
			}
			#endregion

			// Each field waits until its last byte index is within address, so a partial read
			// leaves the later labels empty.
			if (address >= 1)
			{
				label_Bank0_MaxAddress.Text = bank0.dataArray[0].ToString();
				label_Bank0_Checksum.Text = bank0.dataArray[1].ToString();
			}
			if (address >= 2)
			{
				label_Bank0_MaxBank.Text = bank0.dataArray[2].ToString();
			}
			#region GTIN
			if (address >= 8)
			{
				if(check_Hex.Checked)
				{
					label_Bank0_GTIN.Text = bank0.dataArray[3].ToString("X2") + "-" +
					bank0.dataArray[4].ToString("X2") + "-" +
					bank0.dataArray[5].ToString("X2") + "-" +
					bank0.dataArray[6].ToString("X2") + "-" +
					bank0.dataArray[7].ToString("X2") + "-" +
					bank0.dataArray[8].ToString("X2");
				}
				else
				{
					// Indices 3 to 8 are combined most significant first; for example, 00 00 00 00
					// 01 02 gives 258.
					Int64 lGTIN = 0;
					for (int i = 0; i < 6; i++)
					{
						lGTIN <<= 8;
						lGTIN += bank0.dataArray[3 + i].Wert;
					}
					label_Bank0_GTIN.Text = lGTIN.ToString();
				}
			}
			#endregion
			if (address >= 10)
			{
				label_Bank0_Version.Text = bank0.dataArray[9].ToString() + "." + bank0.dataArray[10].ToString(); 
			}
			#region SerialNumber
			if (address >= 14)
			{
				// Indices 11 to 14 form a big-endian 32-bit value. It is also copied into
				// text_SerialNumber, so a following write uses the serial just read unless it is
				// edited.
				UInt32 uiSerial = (UInt32)bank0.dataArray[11].Wert << 24;
				uiSerial |= (UInt32)bank0.dataArray[12].Wert << 16;
				uiSerial |= (UInt32)bank0.dataArray[13].Wert << 8;
				uiSerial |= (UInt32)bank0.dataArray[14].Wert << 0;
				text_SerialNumber.Text = uiSerial.ToString();
				if (check_Hex.Checked)
				{
					label_Bank0_SerialNumber.Text = bank0.dataArray[11].ToString("X2") + "-" +
						bank0.dataArray[12].ToString("X2") + "-" +
						bank0.dataArray[13].ToString("X2") + "-" +
						bank0.dataArray[14].ToString("X2");
				}
				else
				{
					label_Bank0_SerialNumber.Text = uiSerial.ToString();
				}
			}
			#endregion
			if (address >= 15)
			{
				label_Bank0_CurrentConsumtion.Text = bank0.dataArray[15].ToString();
			}
			if (address >= 16)
			{
				label_Bank0_CurrentSupplied.Text = bank0.dataArray[16].ToString();
			}
			if (address >= 17)
			{
				label_Bank0_NumberDevices.Text = bank0.dataArray[17].ToString();
			}
			if (address >= 18)
			{
				label_Bank0_IndexInputDevice.Text = bank0.dataArray[18].ToString();
			}
		}

		private void check_Hex_Click(object sender, EventArgs e)
		{
			// Redraws from the last index held in dataArray, so switching the hex option needs no
			// new read; before any read, nothing happens.
			if (bank0.dataArray.Count > 0)
			{
				Bank0_Update((byte)(bank0.dataArray.Count - 1));
			}
		}

		/// <summary>
		/// Die SerialNummer soll bewogen werden.
		/// Es muss ein andere Wert als Memory Bank 1 eingeschrieben werden.
		/// Gewählt wurde die aktuelle Zeit
		/// 4 Sekunden
		/// 4 Minuten
		/// 8 Stunden
		/// 8 Tage
		/// Summe von 1. bis 8. MSB
		/// 
		/// Bevor der Wert überschrieben wird muss ein beliebiger Befehl gesendet werden.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_MakeSerial_Click(object sender, EventArgs e)
		{
			// Example: at 12:34:56 on day 7, the bytes from low to high are 224, 136, 96 and 56,
			// giving 945850592.
			UInt32 umStreu = 0;
			byte bWert;
			DateTime Datum = DateTime.Now;

			umStreu = (UInt32)(4 * Datum.Second);
			bWert = (byte)(4 * Datum.Minute);
			umStreu |= (UInt32)bWert << 8;

			bWert = (byte)(8 * Datum.Hour);
			umStreu |= (UInt32)bWert << 16;
			bWert = (byte)(8 * Datum.Day);
			umStreu |= (UInt32)bWert << 24;

			text_SerialNumber.Text = umStreu.ToString();

			// The write handler does not use its arguments, so null is passed.
			btn_WriteSerialNumber_Click(null, null);
		}

		private void btn_WriteSerialNumber_Click(object sender, EventArgs e)
		{
            // The current HighByteEins is stored because the reply handler uses it later; changing
            // the selector after the click does not change the write.
            membankHighByteEins = selector.HighByteEins;

			DaliSequence seq = new DaliSequence(DaliSequenceResult);

			// Five character commands and then a query whose reply triggers
			// DlgQuerySyrovioModeResult; the byte writes are sent only from that handler.
			seq.AddSyrovioCommand(selector.HighByte, (byte)'o', false);
			seq.AddSyrovioCommand(selector.HighByte, (byte)'s', false);
			seq.AddSyrovioCommand(selector.HighByte, (byte)'r', false);
			seq.AddSyrovioCommand(selector.HighByte, (byte)'a', false);
			seq.AddSyrovioCommand(selector.HighByte, (byte)'m', false);

			seq.AddSyrovioCommand(selector.HighByteEins, 0x04, false, new DaliCommunication.DaliSequenceReplyEventHandler(DlgQuerySyrovioModeResult));

			selector.SendDaliSequence(daliPortContainer, seq);
		}
       
        public void DlgQuerySyrovioModeResult(byte port, TypeReply replyType, byte replyValue, object tag)
		{
			DaliSequence seq = null;
			UInt32 tempValue = 0;
			byte[] tempValue2 = new byte[4];
			// The serial is written from bank 0 offset 11 onward, most significant byte first.
			byte address = 11;

			// Only a value reply starts the write; a timeout or other reply type writes nothing.
			if (replyType == TypeReply.Value)
			{
				try
				{
					// If the text is not a valid UInt32, the exception is swallowed and tempValue
					// stays 0, so zeros are written.
					tempValue = UInt32.Parse(text_SerialNumber.Text);
				}
				catch
				{
				}

				// Splits into four bytes, most significant first; for example, 945850592 becomes
				// 56, 96, 136, 224.
				tempValue2[0] = (byte)((tempValue & 0xff000000) >> 24);
				tempValue2[1] = (byte)((tempValue & 0x00ff0000) >> 16);
				tempValue2[2] = (byte)((tempValue & 0x0000ff00) >> 8);
				tempValue2[3] = (byte)((tempValue & 0x000000ff) >> 0);


				// Each byte goes out in its own sequence of the same five commands, with only the
				// offset (address to address + 3) and the data byte changing. The four sequences
				// are handed to SendDaliSequence one after another.
				seq = new DaliSequence(DaliSequenceResult);

				seq.AddSyrovioCommand(0xa3, 0x00, true);
				seq.AddSyrovioCommand(0xa5, address, true);
				seq.AddSyrovioCommand(0xa1, tempValue2[0], true);

				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);
				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);

				selector.SendDaliSequence(daliPortContainer, seq);


				seq = new DaliSequence(DaliSequenceResult);

				seq.AddSyrovioCommand(0xa3, 0x00, true);
				seq.AddSyrovioCommand(0xa5, (byte)(address + 1), true);
				seq.AddSyrovioCommand(0xa1, tempValue2[1], true);

				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);
				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);

				selector.SendDaliSequence(daliPortContainer, seq);


				seq = new DaliSequence(DaliSequenceResult);

				seq.AddSyrovioCommand(0xa3, 0x00, true);
				seq.AddSyrovioCommand(0xa5, (byte)(address + 2), true);
				seq.AddSyrovioCommand(0xa1, tempValue2[2], true);

				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);
				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);

				selector.SendDaliSequence(daliPortContainer, seq);


				seq = new DaliSequence(DaliSequenceResult);

				seq.AddSyrovioCommand(0xa3, 0x00, true);
				seq.AddSyrovioCommand(0xa5, (byte)(address + 3), true);
				seq.AddSyrovioCommand(0xa1, tempValue2[3], true);

				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);
				seq.AddSyrovioCommand(this.membankHighByteEins, 0x06, true);
				
				selector.SendDaliSequence(daliPortContainer, seq);
			}
		}
	}
}
