/*
 * Handles the auto-search, short-address, memory-bank and configuration parts of the input-device
 * terminal control by turning clicks into DALI three-byte command sequences and replies into
 * display fields. The auto search is a callback chain. Each Compare reply re-enters
 * DlgQueryCompareAutoSearch, which walks a 24-bit search address one bit at a time from the top
 * using the shared fields searchStelle, searchAddressHigh/Mid/Low, searchAktiv and
 * flagSearchAbbruch, then queues the next Compare with itself as handler. Bank reads call back
 * Bank0_Update or Bank1_Update with an index, and only fields whose bytes lie at or below that
 * index are drawn. Bank write handlers make a fixed order of SendDali3Byte calls: cell index, the
 * 0xC3 value, a command flagged twice, then the data bytes. The configuration section maps 16-bit
 * configuration values to and from the button, PIR and sensor panels by plug-and-play type.
 */
using System;
using System.Windows.Forms;
using Common.Controls;
using DaliCommunication.Controls;
using DaliCommunication;

namespace DaliInputDevice.Controls
{
	public partial class InputDeviceTerminalControl_v0 : UserControl
	{
		/// <summary>
		/// Reply handler for every Compare sent during the auto search; it decides the next search
		/// bit from whether a device answered and re-queues itself, so the search only advances
		/// when a reply or timeout arrives.
		/// </summary>
		public void DlgQueryCompareAutoSearch(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			// portCount is incremented, tested and then reset to zero within this call.
			portCount++;
			if(portCount > 1)
			{
				searchAktiv = false;
				UpdateAuto("Ports!");
			}
			portCount = 0;

			// Set from elsewhere to stop the chain: returning here sends no further Compare, so
			// the search ends.
			if(flagSearchAbbruch)
			{
				return;
			}
			// Collects the commands for the next step; it is sent at most once at the end of this
			// call.
			DaliSequence reply = new DaliSequence(DaliSequenceResult);
			
			// A timeout means no device answered the last Compare, so the bit cleared in the
			// previous step is set back to 1. searchStelle 25 lies above the highest bit position
			// (24), so a timeout there means no device answered at all.
			if(replyType == Common.TypeReply.Timeout)
			{	// Im Moment ist alles bestätigt
				if(searchStelle == 25)
				{	// Keine weitere Adresse griffbereit
					searchAktiv = false;
					UpdateAuto("Kein Gerät");
					byteControl_SearchAddH.Wert = searchAddressHigh;
					byteControl_SearchAddM.Wert = searchAddressMid;
					byteControl_SearchAddL.Wert = searchAddressLow;
					return;
				}
				else if(searchStelle >= 17)
				{	// eine weitere Stelle hohe Bits anbieten;
					// Example: searchStelle 20 gives SetStelle(4, ...), which sets 0x08 in the
					// high byte. The byte is queued only at 17 because the next step moves on to
					// the mid byte; for 18 to 24 the next step sends this same byte again anyway.
					searchAddressHigh = SetStelle(searchStelle-16, searchAddressHigh, true);
					if(searchStelle == 17)
					{
						reply.AddThreeByteCommand((byte)DaliHigh.SearchAddrHigh, 255, searchAddressHigh);
					}
				}
				else if(searchStelle <= 16 && searchStelle >= 9)
				{	// eine weitere Stelle mittlere Bits anbieten;
					searchAddressMid = SetStelle(searchStelle-8, searchAddressMid, true);
					if(searchStelle == 9)
					{
						reply.AddThreeByteCommand((byte)DaliHigh.SearchAddrMid, 255, searchAddressMid);
					}
				}
				else
				{	// eine weitere Stelle niedrige Bits anbieten;
					searchAddressLow  = SetStelle(searchStelle, searchAddressLow, true);
					if(searchStelle == 1)
					{	// letzte Stelle verifizieren
						reply.AddThreeByteCommand ((byte)DaliHigh.SearchAddrLow, 255, searchAddressLow);
						// Verifies the finished address. A non-timeout reply to this Compare
						// reaches the searchStelle <= 1 branch below and ends the search.
						reply.AddThreeByteCommand ((byte)DaliHigh.Compare, 255,     0, DlgQueryCompareAutoSearch); 
						selector.SendDaliSequence(daliPortContainer, reply);
						return;
					}
				}
			}
			// Reached after a device answered, in which case the cleared bit stays cleared, or
			// after a bit was restored at positions 2 to 25.
			if(searchStelle <= 1)
			{	// Kein weiter Test ist aktiv, aber keine Rückmeldung bekommen
				UpdateAuto(searchAddressHigh.ToString() + "-" + searchAddressMid.ToString() + "-" + searchAddressLow.ToString());
				byteControl_SearchAddL.Wert = searchAddressLow;
				searchAktiv = false;
				return;
			}

			// Nun muss die nächste Stelle getestet werden
			searchStelle--;
			// Positions 17 to 24 map to high-byte bits 0 to 7, 9 to 16 to the mid byte, and 1 to 8
			// to the low byte. Example: 24 gives SetStelle(8, ...), which clears 0x80 in the high
			// byte.
			if(searchStelle >= 17)
			{	// eine weitere Stelle hohe Bits testen;
				searchAddressHigh = SetStelle(searchStelle-16, searchAddressHigh, false);
				reply.AddThreeByteCommand((byte)DaliHigh.SearchAddrHigh, 255, searchAddressHigh);
			}
			else if(searchStelle <= 16 && searchStelle >= 9)
			{	// eine weitere Stelle mittlere Bits testen;
				searchAddressMid  = SetStelle(searchStelle-8, searchAddressMid, false);
				reply.AddThreeByteCommand((byte)DaliHigh.SearchAddrMid, 255, searchAddressMid);
			}
			else
			{	// eine weitere Stelle niedrige Bits testen;
				searchAddressLow  = SetStelle(searchStelle, searchAddressLow, false);
				reply.AddThreeByteCommand((byte)DaliHigh.SearchAddrLow, 255, searchAddressLow);
			}
			// Shows the current search address after every step so the search can be followed on
			// screen.
			byteControl_SearchAddH.Wert = searchAddressHigh;
			byteControl_SearchAddM.Wert = searchAddressMid;
			byteControl_SearchAddL.Wert = searchAddressLow;
			// Handing this method back as the reply handler is what keeps the chain going.
			reply.AddThreeByteCommand((byte)DaliHigh.Compare, 255,     0, DlgQueryCompareAutoSearch); 
			selector.SendDaliSequence(daliPortContainer, reply);
		}
		
		/// <summary>
		/// Sets (flag true) or clears (flag false) bit stelle-1 of wert; callers pass stelle 1 to
		/// 8.
		/// </summary>
		private byte SetStelle(int stelle, byte wert, bool flag)
		{
			// Example: stelle 3 gives mask 0x04, so clearing 0xFF returns 0xFB and setting 0x00
			// returns 0x04.
			byte andWert = (byte)(1 << (stelle-1));
			if(flag)
			{
				return (byte)(wert | andWert);
			}
			else
			{
				return (byte)(wert & ~andWert);
			}
		}

		/// <summary>
		/// Clears the short-address field first so an old value is not mistaken for this query's
		/// reply.
		/// </summary>
		void btn_AddQueryShortAddress_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			byteControl_SpezShortAddress.Clear();

			DaliSequence dali = new DaliSequence(DaliSequenceResult);
			// DlgQueryShortAddress receives the reply and fills the field, including the timeout
			// case.
			dali.AddThreeByteCommand(0xBB, 0xFF, 0x00, DlgQueryShortAddress);
			selector.SendDaliSequence(daliPortContainer, dali);
		}

		public void DlgQueryShortAddress(byte port, Common.TypeReply replyType, byte replyValue, object tag)
		{
			byteControl_SpezShortAddress.SetReplay(replyType, replyValue);
		}

		void btn_AddSetShortAddress_Click(object sender, EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence dali = new DaliSequence(DaliSequenceResult);
			// Sends whatever value the short-address field holds at click time.
			dali.AddThreeByteCommand(0xB7, 0xFF, byteControl_SpezShortAddress.Wert);
			selector.SendDaliSequence(daliPortContainer, dali);
		}

		void btn_AddressDel_Click(object sender, System.EventArgs e)
		{
			UpdateInfo(false);
			DaliSequence dali = new DaliSequence(DaliSequenceResult);
			// Uses the same command as setting a short address, but with the fixed value 0xFF.
			dali.AddThreeByteCommand(0xB7, 0xFF, 0xFF);
			selector.SendDaliSequence(daliPortContainer, dali);
		}

		void btn_PhysicalSelection_Click(object sender, System.EventArgs e)
		{
			// Unlike the other handlers, this sequence has no result callback and UpdateInfo is
			// not called.
			DaliSequence dali = new DaliSequence();
			dali.AddThreeByteCommand(0xBD, 0xFF, 0x00);
			selector.SendDaliSequence(daliPortContainer, dali);
		}

		// ****************************************************************
		// **************** Bank 0 ****************************************
		// ****************************************************************

		private void ClearBank0()
		{
			// Blanks every bank-0 label so that a new read shows only freshly received values.
			label_Bank0_MaxAddress.Text		= "";
			label_Bank0_Checksum.Text		= "";
			label_Bank0_ChecksumSoll.Text	= "";
			label_Bank0_MaxBank.Text		= "";
			label_Bank0_GTIN.Text			= "";
			label_Bank0_Version.Text		= "";
			label_Bank0_SerialNumber.Text	= "";
			label_Bank0_CurrentConsumtion.Text = "";
			label_Bank0_CurrentSupplied.Text  = "";
			label_Bank0_NumberDevices.Text	= "";
			label_Bank0_IndexInputDevice.Text = "";
		}

		private void btn_ReadBank0_Click(object sender, EventArgs e) 
		{
			ClearBank0();
			// Bank0_Update is called back during the read with the index up to which data is to be
			// shown.
			bank0.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank0_Update);
		}

		/// <summary>
		/// Draws each bank-0 field once its highest byte index is covered by address, so a partial
		/// read shows only complete fields.
		/// </summary>
		private void Bank0_Update(byte address)
		{
			int sum = 0;
			bool flagValid = true;
			// The checksum covers indices 2 to address; one invalid cell suppresses the
			// expected-checksum label, which then keeps its previous text.
			for(int i=2; i <= address; i++)
			{
				if(bank0.dataArray[i].Valid)
				{
					sum -= bank0.dataArray[i].Wert;
				}
				else
				{	// die Summe kann nur berechtnet werden, wenn alle Werte i.O. sind (Fehler vermeiden bei der Berechnung des Verlusts)
					flagValid = false;
				}
			}
			if(flagValid)
			{	// hier kann die Summe berechnet und angezeigt werden
				// The sum is negative, and the cast keeps its low eight bits. Example: cells 1, 2,
				// 3 give -6, shown as 250. With address below 2 the loop does not run and 0 is
				// shown.
				byte tmpByte = (byte)(sum % 256);
				label_Bank0_ChecksumSoll.Text = tmpByte.ToString();
			}
			// Index 0 is shown as the highest address and index 1 as the stored checksum, for
			// comparison with the computed one.
			if(address >= 1)
			{
				label_Bank0_MaxAddress.Text = bank0.dataArray[0].ToString();
				label_Bank0_Checksum.Text   = bank0.dataArray[1].ToString();
			}
			if(address >= 2)
			{
				label_Bank0_MaxBank.Text = bank0.dataArray[2].ToString();
			}
			// The GTIN uses cells 3 to 8, so it needs address 8 or more.
			if(address >= 8)
			{
				if(check_Hex.Checked)
				{
					label_Bank0_GTIN.Text = bank0.dataArray[3].ToString("X2")  + "-" +
											bank0.dataArray[4].ToString("X2")  + "-" +
											bank0.dataArray[5].ToString("X2")  + "-" +
											bank0.dataArray[6].ToString("X2")  + "-" +
											bank0.dataArray[7].ToString("X2")  + "-" +
											bank0.dataArray[8].ToString("X2");
				}
				else
				{
					// Builds a big-endian 48-bit number. Example: bytes 00 00 00 00 01 02 give
					// 258.
					ulong temp = 0;
					for(int i=0; i < 6; i++)
					{
						temp = temp << 8;
						temp += bank0.dataArray[3+i].Wert;
					}
					label_Bank0_GTIN.Text =  temp.ToString();
				}
			}
			if(address >= 10)
			{
				// Cells 9 and 10 are joined as major.minor.
				label_Bank0_Version.Text    = bank0.dataArray[9].ToString() + "." + bank0.dataArray[10].ToString();
			}
			if(address >= 14)
			{
				if(check_Hex.Checked)
				{
					label_Bank0_SerialNumber.Text = bank0.dataArray[11].ToString("X2") + "-" +
													bank0.dataArray[12].ToString("X2") + "-" +
													bank0.dataArray[13].ToString("X2") + "-" +
													bank0.dataArray[14].ToString("X2");
				}
				else
				{	
					uint temp;
					
					// Cells 11 to 14 form a big-endian 32-bit serial. Example: 00 00 01 00 gives
					// 256.
					temp = ((uint)bank0.dataArray[11].Wert<<24);
					temp |= ((uint)bank0.dataArray[12].Wert<<16);
					temp |= ((uint)bank0.dataArray[13].Wert<< 8);
					temp |= bank0.dataArray[14].Wert;
					label_Bank0_SerialNumber.Text = temp.ToString();
				}
			}
			if(address >= 15)
			{
				label_Bank0_CurrentConsumtion.Text = bank0.dataArray[15].ToString();
			}
			if(address >= 16)
			{
				label_Bank0_CurrentSupplied.Text = bank0.dataArray[16].ToString();
			}
			if(address >= 17)
			{
				label_Bank0_NumberDevices.Text = bank0.dataArray[17].ToString();
			}
			if(address >= 18)
			{
				label_Bank0_IndexInputDevice.Text = bank0.dataArray[18].ToString();
			}
		}

		private void check_Hex_Click(object sender, EventArgs e) 
		{
			// Redraws the bank-0 fields in the newly chosen format from data already read, passing
			// the last stored index; nothing is drawn before a read.
			if(bank0.dataArray.Count > 0)
			{
				Bank0_Update((byte)(bank0.dataArray.Count-1));
			}
		}

		// ****************************************************************
		// **************** Bank 1 ****************************************
		// ****************************************************************

		private void ClearBank1()
		{
			// label_Bank1_ChecksumSoll is not blanked here.
			label_Bank1_MaxAddress.Text		= "";
			label_Bank1_Checksum.Text		= "";
			byteControl_Bank1_LockByte.Clear();
			text_Bank1_GTIN.Text			= "";
			text_Bank1_SerialNumber.Text	= "";
		}

		private void btn_ReadBank1_Click(object sender, EventArgs e) 
		{
			ClearBank1();
			// Same callback pattern as bank 0, with Bank1_Update as receiver.
			bank1.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank1_Update);
		}
		
		/// <summary>
		/// Bank 1 uses the same checksum rule as bank 0, but its serial comes from cells 9 to 12
		/// rather than 11 to 14.
		/// </summary>
		private void Bank1_Update(byte address)
		{
			int sum = 0;
			bool flagValid = true;
			for(int i=2; i <= address; i++)
			{
				if(bank1.dataArray[i].Valid)
				{
					sum -= bank1.dataArray[i].Wert;
				}
				else
				{	// die Summe kann nur berechtnet werden, wenn alle Werte i.O. sind 
					// und Fehler vermeiden bei der Berechnung des Verlusts
					flagValid = false;
				}
			}
			if(flagValid)
			{	// hier kann die Summe berechnet und angezeigt werden
				byte tmpByte = (byte)(sum % 256);
				label_Bank1_ChecksumSoll.Text = tmpByte.ToString();
			}

			if(address >= 1)
			{
				label_Bank1_MaxAddress.Text = bank1.dataArray[0].ToString();
				label_Bank1_Checksum.Text   = bank1.dataArray[1].ToString();
			}
			if(address >= 2)
			{
				// Cell 2 goes into an editable byte control, so btn_bank1_LockByte_Click can write
				// it back.
				byteControl_Bank1_LockByte.Wert = bank1.dataArray[2].Wert;
			}
			if(address >= 8)
			{
				// Big-endian 48-bit GTIN from cells 3 to 8, always in decimal regardless of
				// check_Hex.
				ulong temp = 0;
				for(int i=0; i < 6; i++)
				{
					temp = temp << 8;
					temp += bank1.dataArray[3+i].Wert;
				}
				text_Bank1_GTIN.Text =  temp.ToString();
			}
			if(address >= 12)
			{
				// Big-endian serial from cells 9 to 12.
				ulong temp = 0;
				for(int i=0; i < 4; i++)
				{
					temp = temp << 8;
					temp += bank1.dataArray[9+i].Wert;
				}
				text_Bank1_SerialNumber.Text = temp.ToString();
			}
		}

		void btn_bank1_LockByte_Click(object sender, EventArgs e)
		{
			// The first call passes 0x02, matching the lock byte's index in Bank1_Update.
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x02, null);

			// The bank-1 handlers pass 0x01 here and the bank-2 handlers 0x02; the rest of the
			// pattern is the same.
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x01, null);		// Daten
			byte tmpByte =   byteControl_Bank1_LockByte.Wert;
			// This command is given the twice flag and is issued between the setup calls and the
			// data byte.
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);      // LockType

		}

		void btn_Bank1_SetGTIN_Click(object sender, EventArgs e)
		{
			UInt64 tmpValue = 0;
			try
			{
				// If the text cannot be parsed, for example when it is empty, negative or too
				// large, tmpValue stays 0, the box is reset to "0" and zero is written.
				tmpValue = Convert.ToUInt64(text_Bank1_GTIN.Text);
			}
			catch {text_Bank1_GTIN.Text = tmpValue.ToString(); }

			// Index 0x03 matches the GTIN's first cell (3) in Bank1_Update; the six data bytes
			// follow in order.
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x03, null);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x01, null);		// Daten
			// Only the low 48 bits are written, most significant byte first. Example: 258 gives 00
			// 00 00 00 01 02.
			byte tmpByte = (byte)((0xFF0000000000&tmpValue) >> 40)  ;	// MSB
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)((0x00FF00000000&tmpValue) >> 32)  ;
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)((0x0000FF000000&tmpValue) >> 24)  ;
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)((0x000000FF0000&tmpValue) >> 16)  ;
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)((0x00000000FF00&tmpValue) >> 8)  ;
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)(0x0000000000FF&tmpValue) ;	// LSB
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);
		}		

		void btn_Bank1_Serial_Click(object sender, EventArgs e)
		{
			UInt64 tmpValue = 0;
			try
			{
				tmpValue = Convert.ToUInt64(text_Bank1_SerialNumber.Text);
			}
			catch {text_Bank1_SerialNumber.Text = tmpValue.ToString(); }

			// Index 0x09 matches the serial's first cell in Bank1_Update.
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x09, null);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x01, null);		// Daten
			// Only the low 32 bits are written, most significant byte first.
			byte tmpByte = (byte)((tmpValue>>24) & 0xff);	// MSB
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)((tmpValue>>16) & 0xff)  ;
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)((tmpValue>>8) & 0xff)  ;
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);

			tmpByte = (byte)(tmpValue  & 0xff) ;	// LSB
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte, null);
		}

		// ****************************************************************
		// **************** Bank 2 ****************************************
		// ****************************************************************

		void btn_ReadBank2_Click(object sender, EventArgs e)
		{
			// Clears all bank-2 fields and the bank2 data.
			label_Bank2_MaxAddress.Text		= "";
			label_Bank2_Checksum.Text		= "";
			byteControl_Bank2_LockByte.Clear();
			byteControl_Bank2_Add3.Clear();
			byteControl_Bank2_Add4.Clear();
			byteControl_Bank2_Add5.Clear();
			byteControl_Bank2_Add6.Clear();
			byteControl_Bank2_Add7.Clear();
			byteControl_Bank2_Add8.Clear();
			byteControl_Bank2_Add9.Clear();
			byteControl_Bank2_Add10.Clear();
			byteControl_Bank2_Add11.Clear();
			bank2.Clear();
		}

		private void Bank2_Update()
		{
		}

		private void btn_bank2_LockByte_Click(object sender, EventArgs e)
		{
			// Each bank-2 handler writes one cell: index 0x02 for the lock byte, then 0x03 to 0x0B
			// for Add3 to Add11, with the value taken from its byte control.
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x02);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);		// Daten
			byte tmpByte =   byteControl_Bank2_LockByte.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);      							// LockType
		}

		private void btn_bank2_Add3_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x03);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);				// Daten
			byte tmpByte = byteControl_Bank2_Add3.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add4_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x04);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add4.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add5_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x05);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add5.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add6_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x06);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add6.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add7_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x07);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add7.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add8_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x08);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add8.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add9_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x09);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add9.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add10_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x0A);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add10.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		private void btn_bank2_Add11_Click(object sender, EventArgs e)
		{
			SendDali3Byte(selector.Port, 0xA3, 0xFF, 0x0B);
			SendDali3Byte(selector.Port, 0xC3, 0xFF, 0x02);      		// Daten
			byte tmpByte = byteControl_Bank2_Add11.Wert;
			SendDali3Byte(selector.Port, selector.HighByteEins, 0xC0, 0x81, true);
			SendDali3Byte(selector.Port, 0xC7, 0xFF, tmpByte);
		}

		void btn_Signal_Send_Click(object sender, EventArgs e)
		{
			// Any text other than the three listed leaves the low byte at 1.
			byte lowByte = 1;
			switch(comboBox_SignalMode.Text)
			{
				case "Button" :		lowByte = 0x81; break;
				case "Pir" :		lowByte = 0x82; break;
				case "Light Sensor" :	lowByte = 0x83; break;
			}
			DaliSequence dali = new DaliSequence(DaliSequenceResult);
			// Uses selector.HighByte, not HighByteEins as the bank writes do.
			dali.AddThreeByteCommand(selector.HighByte, lowByte, byteControl_Signal_Value.Wert);
			selector.SendDaliSequence(daliPortContainer, dali);
		}

		public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte, DelegateDaliInterfaceReply dlgReply)
		{
			return false;
		}
		public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte)
		{
			return false;
		}
		public bool SendDali3Byte(byte port, byte highByte, byte midByte, byte lowByte, bool twice)
		{
			return false;
		}

		private void UpdatePannelVisible()
		{
			// Controls may only be changed on the thread that created them, so calls from other
			// threads are routed through Invoke, which waits until the update has run.
			if(panel_Button.InvokeRequired)
			{
				TypeDlgUpdatePannelVisible dlgUpdatePannelVisible = new TypeDlgUpdatePannelVisible(DlgUpdatePannelVisible);
				this.Invoke(dlgUpdatePannelVisible);
			}
			else
			{
				DlgUpdatePannelVisible();
			}
		}

		private void DlgUpdatePannelVisible()
		{
			// All three panels are hidden first, so at most one is visible; type values other than
			// 1 to 3 leave all of them hidden.
			panel_Button.Visible = false;
			panel_Pir.Visible = false;
			panel_Sensor.Visible = false;

			// Reads WertIntern, while the configuration methods below switch on Wert.
			switch(byteControl_PlugAndPlayType.WertIntern)
			{
				case 1 :	panel_Button.Visible = true;	break;
				case 2 :	panel_Pir.Visible    = true;	break;
				case 3 :	panel_Sensor.Visible = true;	break;
			}	
		}

		private void SetConfigurationFeature()
		{
			// Type 3 (sensor) has no feature display, and unknown types do nothing.
			switch(byteControl_PlugAndPlayType.Wert)
			{
				case 1 :	SetConfigurationFeature_Button(uShortControl_ConfigFeature.Wert);	break;
				case 2 :	SetConfigurationFeature_Pir(uShortControl_ConfigFeature.Wert);		break;
				case 3 :	break;
			}
		}

		private void ClearConfigurationID()
		{
			switch(byteControl_PlugAndPlayType.Wert)
			{
				// For buttons, clearing means passing 0, which resets all eight select boxes.
				case 1 :	SetConfigurationID_Button(0);		break;
				case 2 :	ClearConfigurationID_Pir();			break;
				case 3 :	ClearConfigurationID_Sensor();		break;
			}
		}

		private void SetConfigurationID()
		{
			switch(byteControl_PlugAndPlayType.Wert)
			{
				case 1 :	SetConfigurationID_Button(uShortControl_ConfigurationId.Wert);		break;
				case 2 :	SetConfigurationID_Pir(uShortControl_ConfigurationId.Wert);			break;
				case 3 :	SetConfigurationID_Sensor(uShortControl_ConfigurationId.Wert);		break;
			}
		}

		// ---------------- Button ------------------
		private void SetConfigurationFeature_Button(UInt16 wert)
		{
			// A value with bit 15 set is shown as 0, so every feature box is reset.
			if((wert&0x8000) != 0) 
			{
				wert = 0;
			}
			// Each box gets the whole value together with its own bit index 0 to 7; bits 8 to 14
			// are not shown.
			check_ButtonFeature_0.SetField(wert, 0x00);
			check_ButtonFeature_1.SetField(wert, 0x01);
			check_ButtonFeature_2.SetField(wert, 0x02);
			check_ButtonFeature_3.SetField(wert, 0x03);
			check_ButtonFeature_4.SetField(wert, 0x04);
			check_ButtonFeature_5.SetField(wert, 0x05);
			check_ButtonFeature_6.SetField(wert, 0x06);
			check_ButtonFeature_7.SetField(wert, 0x07);
		}
		private void SetConfigurationID_Button(UInt16 wert)
		{
			if((wert&0x8000) != 0) 
			{
				wert = 0;
			}
			check_ButtonSelect_0.SetField(wert, 0x00);
			check_ButtonSelect_1.SetField(wert, 0x01);
			check_ButtonSelect_2.SetField(wert, 0x02);
			check_ButtonSelect_3.SetField(wert, 0x03);
			check_ButtonSelect_4.SetField(wert, 0x04);
			check_ButtonSelect_5.SetField(wert, 0x05);
			check_ButtonSelect_6.SetField(wert, 0x06);
			check_ButtonSelect_7.SetField(wert, 0x07);
		}

		private void check_ButtonSelect_Click(object sender, EventArgs e)
		{
			// Rebuilds the configuration ID from the eight select boxes, starting at 0, so the
			// high byte of the result is always 0.
			uint wert = 0;
			check_ButtonSelect_0.GetField(ref wert, 0);
			check_ButtonSelect_1.GetField(ref wert, 1);
			check_ButtonSelect_2.GetField(ref wert, 2);
			check_ButtonSelect_3.GetField(ref wert, 3);
			check_ButtonSelect_4.GetField(ref wert, 4);
			check_ButtonSelect_5.GetField(ref wert, 5);
			check_ButtonSelect_6.GetField(ref wert, 6);
			check_ButtonSelect_7.GetField(ref wert, 7);

			uShortControl_ConfigurationId.Wert = (UInt16) wert;
		}

		// ------------------ PIR ------------------
		private void SetConfigurationFeature_Pir(UInt16 wert)
		{
			if((wert&0x8000) != 0) 
			{
				labelControl_PirFeature.Text = "?";
			}

			// The feature is bits 1 to 8 of the value. Example: 0x0006 shows 3.
			wert = (byte)((wert>>1) & 0xFF);
			labelControl_PirFeature.Text = wert.ToString();
		}

		private void ClearConfigurationID_Pir()
		{
			byteControl_PirDeadTime.Clear();
		}

		private void SetConfigurationID_Pir(UInt16 wert)
		{
			// Clearing first means a 0 value or one with bit 15 set leaves the field empty.
			byteControl_PirDeadTime.Clear();
			if(wert == 0)
			{	// ungeschützter Wert ungewollt
				return;
			}
			if((wert&0x8000) != 0) 
			{
				return;
			}

			// Only the low byte is shown as the dead time. Example: 0x0123 shows 35.
			wert = (byte)(wert & 0xFF);
			byteControl_PirDeadTime.Wert  = (byte) wert;
		}

		private void byteControl_PirDeadTime_OnKeyEnter(object sender)
		{
			// Copies the dead time into the configuration ID, with the high byte 0.
			uint wert = byteControl_PirDeadTime.Wert;
			uShortControl_ConfigurationId.Wert  = (UInt16) wert;
		}

		// ------------------ Sensor ------------------
		private void ClearConfigurationID_Sensor()
		{
			checkBox_SensorPlugPlay.CheckedSave = false;
		}

		private void SetConfigurationID_Sensor(UInt16 wert)
		{	// value = 0; 1 wird vom Gerät ignoriert, immer PlugPlay
			// 0 is shown as checked; any other value is shown as unchecked.
			if(wert == 0)
			{
				checkBox_SensorPlugPlay.CheckedSave = true;
			}
			else
			{
				checkBox_SensorPlugPlay.CheckedSave = false;
			}
		}

		private void checkBox_SensorPlugPlay_Click(object sender, EventArgs e)
		{
			// The reverse of SetConfigurationID_Sensor: checked gives 0 and unchecked gives 1.
			uint wert = 0;
			if(checkBox_SensorPlugPlay.Checked)
			{
				wert &= 0xFFFE;
			}
			else
			{
				wert |= 0x0001;
			}
			uShortControl_ConfigurationId.Wert  = (UInt16) wert;
		}

		public void SendSequence(DaliCommunication.DaliSequence sequence)
		{
			// With no port container nothing is sent and the caller gets no indication.
			if(daliPortContainer != null)
			{
				daliPortContainer.SendDaliSequence(sequence);
			}
		}
	}
}
