/*
 * Drives DALI addressing and memory-bank work from the console's UI controls. Each button builds a
 * DaliSequence of two-byte commands and passes it to selector.SendDaliSequence; when a command
 * expects an answer, a callback writes the reply into a UI control. The automatic address search
 * is a chain of such callbacks: each Compare reply moves one bit of the 24-bit search address and
 * queues the next step, using fields the whole partial class shares. Memory banks 0, 1 and a
 * selectable bank are read through bank objects that call an update method with the highest
 * address read so far, and single bytes are written back through an enable, address and write
 * sequence.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;
using Common;

namespace DaliControlGear
{
    public partial class ConsolePart102Ed2Control : UserControl
	{
        /// <summary>
        /// Sets the abort flag, so the search chain stops at the next Compare reply instead of
        /// queuing another step; the search already on the bus is not recalled.
        /// </summary>
        private void btn_AutoStop_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            AbbruchSearchAddress();
            btn_AutoStop.Visible = false;
        }

        /// <summary>
        /// Clears the yes/no indicator first, so a missing reply leaves it empty instead of showing
        /// an old result.
        /// </summary>
        private void btn_Compare_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            jaNein_Compare.Clear();
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand((byte)DaliHigh.Compare, 0, DlgQueryCompare);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Reply callback for the manual Compare; the indicator shows both the reply type, such as
        /// a timeout, and the value.
        /// </summary>
        public void DlgQueryCompare(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_Compare.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Sends command 171 with data 0 and attaches no reply callback, so only DaliSequenceResult
        /// sees the outcome.
        /// </summary>
        private void btn_Withdraw_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(171, 0);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Reply callbacks can run off the UI thread, so this marshals the label update through
        /// Invoke when InvokeRequired is true.
        /// </summary>
        public void UpdateAuto(string s)
        {
            if (label_Auto.InvokeRequired)
            {
                TypeDlgUpdateAuto DlgS = new TypeDlgUpdateAuto(DlgUpdateAuto);
                Invoke(DlgS, new object[] { s });
            }
            else
            {
                DlgUpdateAuto(s);
            }
        }

        /// <summary>
        /// Also hides the stop button, because every call through UpdateAuto ends or reports on the
        /// search.
        /// </summary>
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
        /// Starts the search at 0xFFFFFF in all three search-address bytes and sends one Compare;
        /// DlgQueryCompareAutoSearch then carries the search on, one reply at a time.
        /// </summary>
        public void StartSearchAddress()
        {
            searchAddressHigh = 0xff;
            searchAddressMid = 0xff;
            searchAddressLow = 0xff;
            // searchStelle numbers the bit being worked on: 25 means no bit changed yet, 24 to 17
            // are bits 8 to 1 of the high byte, 16 to 9 are the middle byte, and 8 to 1 are the
            // low byte.
            searchStelle = 25;
            flagSearchAbbruch = false;
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrHigh, searchAddressHigh);     //Search Address High
            sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrMid, searchAddressMid);     //Search Address Middle
            sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrLow, searchAddressLow);   //Search Address Low
            sequence.AddTwoByteCommand((byte)DaliHigh.Compare, 0, DlgQueryCompareAutoSearch);       //Query: Compare
            selector.SendDaliSequence(daliPortContainer, sequence);
            searchAktiv = true;
        }

        /// <summary>
        /// One step of the bit-by-bit search. On a timeout, the bit cleared in the previous step is
        /// set again. Then searchStelle drops by one, the next bit is cleared, only the changed
        /// byte is sent, and Compare follows with this method as its callback again. Example: the
        /// first reply is an answer at 25, so bit 8 of the high byte is cleared (0xFF becomes
        /// 0x7F). If that Compare times out, 0xFF is restored and bit 7 is cleared instead (0xBF).
        /// </summary>
        public void DlgQueryCompareAutoSearch(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            // Shared counter; if it exceeds 1, the search is marked inactive and "Ports!" is
            // shown. The counter is set back to zero before the step goes on.
            portCount++;
            if (portCount > 1)
            {
                searchAktiv = false;
                UpdateAuto("Ports!");
            }
            portCount = 0;
            // After an abort, returning here without sending anything breaks the callback chain.
            if (flagSearchAbbruch == true) return;
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            if (replyType == Common.TypeReply.Timeout)
            {
                // A timeout on the very first Compare, with all bits still set, ends the search
                // with "Kein Gerät" and shows the unchanged 0xFF bytes.
                if (searchStelle == 25)
                {
                    searchAktiv = false;
                    UpdateAuto("Kein Gerät");
                    byteControl_SearchAddH.Wert = searchAddressHigh;
                    byteControl_SearchAddM.Wert = searchAddressMid;
                    byteControl_SearchAddL.Wert = searchAddressLow;
                    return;
                }
                if (searchStelle >= 17)
                {
                    searchAddressHigh = SetStelle(searchStelle - 16, searchAddressHigh, true);
                    // At 17 the restored high byte has to be sent now, because the steps below
                    // only send the middle or low byte and the bus would keep the cleared bit.
                    if (searchStelle == 17)
                    {
                        sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrHigh, searchAddressHigh);     //Search Address High
                    }
                }
                else if (searchStelle <= 16 && searchStelle >= 9)
                {
                    // Same as the high byte: at 9 the restored middle byte is sent now, because
                    // later steps only send the low byte.
                    searchAddressMid = SetStelle(searchStelle - 8, searchAddressMid, true);
                    if (searchStelle == 9)
                    {
                        sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrMid, searchAddressMid);     //Search Address Middle
                    }
                }
                else
                {
                    searchAddressLow = SetStelle(searchStelle, searchAddressLow, true);
                    // Bit 1 is the last bit, so the restored low byte is sent with a fresh Compare
                    // and no bit is decremented. The next reply then reaches the result branch
                    // below.
                    if (searchStelle == 1)
                    {
                        sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrLow, searchAddressLow);   //Search Address Low
                        sequence.AddTwoByteCommand((byte)DaliHigh.Compare, 0, DlgQueryCompareAutoSearch);       //Query: Compare
                        selector.SendDaliSequence(daliPortContainer, sequence);
                        return;
                    }
                }
            }
            // Every bit has been decided, so the three bytes are shown in decimal, for example
            // "18-52-86". The search then stops.
            if (searchStelle <= 1)
            {
                UpdateAuto(searchAddressHigh.ToString() + "-" + searchAddressMid.ToString() + "-" + searchAddressLow.ToString());
                byteControl_SearchAddL.Wert = searchAddressLow;
                searchAktiv = false;
                return;
            }
            // Clears the next lower bit and sends only the byte that holds it, plus Compare. The
            // three byte controls mirror the search address at every step.
            searchStelle--;
            if (searchStelle >= 17)
            {
                searchAddressHigh = SetStelle(searchStelle - 16, searchAddressHigh, false);
                sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrHigh, searchAddressHigh);     //Search Address High
            }
            else if (searchStelle <= 16 && searchStelle >= 9)
            {
                searchAddressMid = SetStelle(searchStelle - 8, searchAddressMid, false);
                sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrMid, searchAddressMid);     //Search Address Middle
            }
            else
            {
                searchAddressLow = SetStelle(searchStelle, searchAddressLow, false);
                sequence.AddTwoByteCommand((byte)DaliHigh.SearchAddrLow, searchAddressLow);   //Search Address Low
            }
            byteControl_SearchAddH.Wert = searchAddressHigh;
            byteControl_SearchAddM.Wert = searchAddressMid;
            byteControl_SearchAddL.Wert = searchAddressLow;
            sequence.AddTwoByteCommand((byte)DaliHigh.Compare, 0, DlgQueryCompareAutoSearch);       //Query: Compare
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Returns wert with bit (stelle - 1) set or cleared; stelle runs from 1 to 8. Example:
        /// stelle 8 with flag false turns 0xFF into 0x7F.
        /// </summary>
        private byte SetStelle(int stelle, byte wert, bool flag)
        {
            byte bit = (byte)(0x01 << (stelle - 1));
            if (flag)
            {
                return (byte)(wert | bit);
            }
            else
            {
                return (byte)(wert & ~bit);
            }
        }

        /// <summary>
        /// Clears the short-address control, then sends command 187 with data 0;
        /// DlgQueryShortAddress fills the control with the reply.
        /// </summary>
        private void btn_AddQueryShortAddress_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            byteControl_SpezShortAddress.Clear();
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(187, 0, DlgQueryShortAddress);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryShortAddress(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_SpezShortAddress.SetReplay(replyType, replyValue);
        }

        /// <summary>
        /// Sends command 183 with the value currently in the short-address control as data.
        /// </summary>
        private void btn_AddSetShortAddress_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(183, byteControl_SpezShortAddress.Wert);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Same command as the set button, but with data 0xFF instead of the control's value.
        /// </summary>
        private void btn_AddressDel_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(183, 0xff);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Sends command 0xBD with data 0x00, with no reply callback.
        /// </summary>
        private void btn_PhysicalSelection_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(0xBD, 0x00);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// The Enabled check stops a second start while the timer runs. lastHighByte is set to
        /// int.MaxValue, which no byte can equal, so the first tick always sends the extra 255
        /// command.
        /// </summary>
        private void btn_Start_Click(object sender, System.EventArgs e)
        {
            if (!testTimer.Enabled)
            {
                UpdateInfo(false);
                btn_Stop.Enabled = true;
                btn_Start.Enabled = false;
                testState = false;
                lastHighByte = int.MaxValue;
                testTimer.Start();
            }
        }

        /// <summary>
        /// Public, so the tab-change handler can call it too. On stop it sends 255 with data 6 once
        /// and swaps the buttons back; it does nothing if the timer is not running.
        /// </summary>
        public void btn_Stop_Click(object sender, System.EventArgs e)
        {
            if (testTimer.Enabled)
            {
                testTimer.Stop();
                DaliSequence sequence = new DaliSequence(DaliSequenceResult);
                sequence.AddTwoByteCommand(255, 6);
                selector.SendDaliSequence(daliPortContainer, sequence);
                btn_Stop.Enabled = false;
                btn_Start.Enabled = true;
            }
        }

        /// <summary>
        /// Each tick sends the selected address byte with data 5 or 6, alternating. When the
        /// selected address has changed since the last tick, the same data is also sent with 255
        /// first.
        /// </summary>
        private void testTimerTick(object sender, System.EventArgs e)
        {
            byte high = selector.HighByteEins;
            byte low;

            if (testState)
                low = 6;
            else
                low = 5;

            if (high != lastHighByte)
            {
                DaliSequence sequence = new DaliSequence(DaliSequenceResult);
                sequence.AddTwoByteCommand(255, low);
                selector.SendDaliSequence(daliPortContainer, sequence);
            }
            lastHighByte = high;
            testState = !testState;

            DaliSequence sequence2 = new DaliSequence(DaliSequenceResult);
            sequence2.AddTwoByteCommand(high, low);
            selector.SendDaliSequence(daliPortContainer, sequence2);
        }

        /// <summary>
        /// Leaving the tab stops the toggle test, so the timer does not keep sending after its
        /// controls are hidden.
        /// </summary>
        private void TabSelectedIndexChanged(object sender, System.EventArgs e)
        {
            btn_Stop_Click(this, System.EventArgs.Empty);
        }

        void ClearBank0()
        {
            label_Bank0_MaxAddress.Text = "";
            label_Bank0_Checksum.Text = "";
            label_Bank0_ChecksumSoll.Text = "";
            label_Bank0_MaxBank.Text = "";
            label_Bank0_GTIN.Text = "";
            label_Bank0_Version.Text = "";
            label_Bank0_SerialNumber.Text = "";
            label_Bank0_ExtendedSerialNumber.Text = "";
            label_Bank0_Ed2_SerialNumber.Text = "";
            label_Bank0_Ed2_HardwareMajor.Text = "";
            label_Bank0_Ed2_HardwareMinor.Text = "";
            label_Bank0_Ed2_Part101.Text = "";
            label_Bank0_Ed2_Part102.Text = "";
            label_Bank0_Ed2_Part103.Text = "";
            label_Bank0_Ed2_CountControlDevice.Text = "";
            label_Bank0_Ed2_CountControlGear.Text = "";
            label_Bank0_Ed2_DeviceIndex.Text = "";
            label_Bank0_Ed2_BusUnitConfiguration.Text = "";
        }

        /// <summary>
        /// Clears the labels first, then reads bank 0 from the selected ports and address;
        /// Bank0_Update runs as bytes arrive.
        /// </summary>
        private void btn_ReadBank0_Click(object sender, System.EventArgs e)
        {
            ClearBank0();
            bank0.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank0_Update);
        }


        /// <summary>
        /// Called with the highest address read so far, and rebuilds every label that address
        /// covers. Each field is shown only once its last byte is in, so partial reads fill the
        /// labels step by step.
        /// </summary>
        private void Bank0_Update(byte address)
        {
            int checksum = 0;
            bool soll = true;
            // The expected checksum is the negated sum of bytes 2 to address, and is shown only if
            // all of them are valid. Otherwise the label stays as ClearBank0 left it.
            for (int i = 2; i <= address; i++)
            {
                if (bank0.dataArray[i].Valid == true)
                {
                    checksum -= bank0.dataArray[i].Wert;
                }
                else
                {
                    soll = false;
                }
            }
            if (soll == true)
            {
                // The C# remainder of a negative int is negative, and the byte cast wraps it.
                // Example: bytes 0x10 and 0x20 give -48, and (byte)(-48) is 208.
                byte b = (byte)(checksum % 256);
                label_Bank0_ChecksumSoll.Text = b.ToString();
            }
            if (address >= 0x01)
            {
                label_Bank0_MaxAddress.Text = bank0.dataArray[0x00].ToString();
                label_Bank0_Checksum.Text = bank0.dataArray[0x01].ToString();
            }
            if (address >= 0x02) label_Bank0_MaxBank.Text = bank0.dataArray[0x02].ToString();
            // The GTIN is bytes 0x03 to 0x08. In hex mode they are joined with dashes; otherwise
            // they form a big-endian number, so 00 00 00 00 01 02 shows as 258.
            if (address >= 0x08)
            {
                if (check_Hex.Checked == true)
                {
                    label_Bank0_GTIN.Text = bank0.dataArray[0x03].ToString("X2") + "-" + bank0.dataArray[0x04].ToString("X2") +
                        "-" + bank0.dataArray[0x05].ToString("X2") + "-" + bank0.dataArray[0x06].ToString("X2") +
                        "-" + bank0.dataArray[0x07].ToString("X2") + "-" + bank0.dataArray[0x08].ToString("X2");

                }
                else
                {
                    long f = 0;
                    for (int i = 0; i < 6; i++)
                    {
                        f = f << 8;
                        f = f + bank0.dataArray[0x03 + i].Wert;
                    }
                    label_Bank0_GTIN.Text = f.ToString();
                }
            }
            if (address >= 0x0A) label_Bank0_Version.Text = bank0.dataArray[0x09].ToString() + "." + bank0.dataArray[0x0A].ToString();

            if (address >= 0x0e)
            {
                if (check_Hex.Checked == true)
                {
                    label_Bank0_SerialNumber.Text = bank0.dataArray[0x0b].ToString("X2") + "-" + bank0.dataArray[0x0c].ToString("X2") +
                        "-" + bank0.dataArray[0x0d].ToString("X2") + "-" + bank0.dataArray[0x0e].ToString("X2");
                }
                else
                {
                    // Bytes 0x0B to 0x0E form a big-endian 32-bit serial number; uint keeps the
                    // top byte from going negative.
                    uint serial = (uint)bank0.dataArray[0x0b].Wert << 24;
                    serial |= (uint)bank0.dataArray[0x0c].Wert << 16;
                    serial |= (uint)bank0.dataArray[0x0d].Wert << 8;
                    serial |= bank0.dataArray[0x0e].Wert;
                    label_Bank0_SerialNumber.Text = serial.ToString();
                }
            }

            // Bytes 15 to 18 are always shown byte by byte, in hex or decimal, never as one
            // number.
            if (address >= 18)
            {
                if (check_Hex.Checked == true)
                {
                    label_Bank0_ExtendedSerialNumber.Text = bank0.dataArray[15].ToString("X2") + "-" + bank0.dataArray[16].ToString("X2") +
                        "-" + bank0.dataArray[17].ToString("X2") + "-" + bank0.dataArray[18].ToString("X2");
                }
                else
                {
                    label_Bank0_ExtendedSerialNumber.Text = bank0.dataArray[15].ToString() + "-" + bank0.dataArray[16].ToString() +
                        "-" + bank0.dataArray[17].ToString() + "-" + bank0.dataArray[18].ToString();
                }
            }

            // Bytes 11 to 18 form one 8-byte serial number.
            if (address >= 18)
            {
                if (check_Hex.Checked == true)
                {
                    label_Bank0_Ed2_SerialNumber.Text = bank0.dataArray[11].ToString("X2") + "-" + bank0.dataArray[12].ToString("X2") +
                        "-" + bank0.dataArray[13].ToString("X2") + "-" + bank0.dataArray[14].ToString("X2") + " - " +
                        bank0.dataArray[15].ToString("X2") + "-" + bank0.dataArray[16].ToString("X2") +
                        "-" + bank0.dataArray[17].ToString("X2") + "-" + bank0.dataArray[18].ToString("X2");
                }
                else
                {
                    // The chained shifts add up to 56, 48, 40, 32, 24, 16, 8 and 0 bits for bytes
                    // 11 to 18, so the result is a big-endian ulong.
                    ulong res = 0;
                    ulong hh = 0;
                    hh = (ulong)bank0.dataArray[11].Wert << 8;
                    hh = hh << 16;
                    hh = hh << 16;
                    res = hh << 16;
                    hh = (ulong)bank0.dataArray[12].Wert << 16;
                    hh = hh << 16;
                    res += hh << 16;
                    hh = (ulong)bank0.dataArray[13].Wert << 8;
                    hh = hh << 16;
                    res += hh << 16;
                    hh = (ulong)bank0.dataArray[14].Wert << 16;
                    res += hh << 16;
                    hh = (ulong)bank0.dataArray[15].Wert << 8;
                    res += hh << 16;
                    res += (ulong)bank0.dataArray[16].Wert << 16;
                    res += (ulong)bank0.dataArray[17].Wert << 8;
                    res += bank0.dataArray[18].Wert;
                    label_Bank0_Ed2_SerialNumber.Text = res.ToString();
                }
            }
            if (address >= 19)
            {
                label_Bank0_Ed2_HardwareMajor.Text = bank0.dataArray[19].Wert.ToString();
            }
            if (address >= 20)
            {
                label_Bank0_Ed2_HardwareMinor.Text = bank0.dataArray[20].Wert.ToString();
            }
            byte _major = 0;
            byte _minor = 0;

            // The value 255 shows as "-". Any other value is split into its upper six bits as
            // major and its lower two bits as minor, so 0x09 shows as "2.1".
            if (address >= 21)
            {
                if (bank0.dataArray[21].Wert == 255)
                {
                    label_Bank0_Ed2_Part101.Text = "-";
                }
                else
                {
                    _major = (byte)(bank0.dataArray[21].Wert >> 2);
                    _minor = (byte)(bank0.dataArray[21].Wert & 0x03);
                    label_Bank0_Ed2_Part101.Text = _major.ToString() + "." + _minor.ToString();
                }
            }
            if (address >= 22)
            {
                if (bank0.dataArray[22].Wert == 255)
                {
                    label_Bank0_Ed2_Part102.Text = "-";
                }
                else
                {
                    _major = (byte)(bank0.dataArray[22].Wert >> 2);
                    _minor = (byte)(bank0.dataArray[22].Wert & 0x03);
                    label_Bank0_Ed2_Part102.Text = _major.ToString() + "." + _minor.ToString();
                }
            }

            if (address >= 23)
            {
                if (bank0.dataArray[23].Wert == 255)
                {
                    label_Bank0_Ed2_Part103.Text = "-";
                }
                else
                {
                    _major = (byte)(bank0.dataArray[23].Wert >> 2);
                    _minor = (byte)(bank0.dataArray[23].Wert & 0x03);
                    label_Bank0_Ed2_Part103.Text = _major.ToString() + "." + _minor.ToString();
                }
            }
            if (address >= 24)
            {
                label_Bank0_Ed2_CountControlDevice.Text = bank0.dataArray[24].Wert.ToString();
            }
            if (address >= 25)
            {
                label_Bank0_Ed2_CountControlGear.Text = bank0.dataArray[25].Wert.ToString();
            }
            if (address >= 26)
            {
                label_Bank0_Ed2_DeviceIndex.Text = bank0.dataArray[26].Wert.ToString();
            }
            if (address >= 27)
            {
                if (check_Hex.Checked == true)
                {
                    label_Bank0_Ed2_BusUnitConfiguration.Text = bank0.dataArray[27].Wert.ToString("X2");
                }
                else
                {
                    label_Bank0_Ed2_BusUnitConfiguration.Text = bank0.dataArray[27].Wert.ToString();
                }
            }
        }

        /// <summary>
        /// Redraws bank 0 in the new number format from the bytes already read, without reading
        /// again; Count - 1 stands for the highest address read.
        /// </summary>
        private void check_Hex_Click(object sender, System.EventArgs e)
        {
            if (bank0.dataArray.Count > 0) Bank0_Update((byte)(bank0.dataArray.Count - 1));
        }

        void ClearBank1()
        {
            label_Bank1_MaxAddress.Text = "";
            label_Bank1_Checksum.Text = "";
            byteControl_Bank1_LockByte.Clear();
            text_Bank1_GTIN.Text = "";
            text_Bank1_SerialNumber.Text = "";
            byteControl_Bank1_Subsystem.Clear();
            byteControl_Bank1_DeviceNumber.Clear();
            byteControl_Bank1_LampType_1.Clear();
            byteControl_Bank1_LampType_2.Clear();
        }

        /// <summary>
        /// Clears the fields, then reads bank 1; Bank1_Update fills them as bytes arrive.
        /// </summary>
        private void btn_ReadBank1_Click(object sender, System.EventArgs e)
        {
            ClearBank1();
            bank1.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank1_Update);
        }

        /// <summary>
        /// Same progressive update and checksum rule as bank 0, but it fills editable controls so
        /// values can be changed and written back.
        /// </summary>
        private void Bank1_Update(byte address)
        {
            int checksum = 0;
            bool soll = true;
            for (int i = 2; i <= address; i++)
            {
                if (bank1.dataArray[i].Valid == true)
                {
                    checksum -= bank1.dataArray[i].Wert;
                }
                else
                {
                    soll = false;
                }
            }
            if (soll == true)
            {
                byte b = (byte)(checksum % 256);
                label_Bank1_ChecksumSoll.Text = b.ToString();
            }
            if (address >= 0x01)
            {
                label_Bank1_MaxAddress.Text = bank1.dataArray[0x00].ToString();
                string c = bank1.dataArray[0x01].ToString();
                label_Bank1_Checksum.Text = c;
            }
            if (address >= 0x02) byteControl_Bank1_LockByte.Wert = bank1.dataArray[0x02].Wert;

            if (address >= 0x08)
            {
                long f = 0;
                for (int i = 0; i < 6; i++)
                {
                    f = f << 8;
                    f = f + bank1.dataArray[0x03 + i].Wert;
                }
                text_Bank1_GTIN.Text = f.ToString();
            }
            // Bytes 0x09 to 0x0C form a big-endian serial number.
            if (address >= 0x0C)
            {
                long f = 0;
                for (int i = 0; i < 4; i++)
                {
                    f = f << 8;
                    f = f + bank1.dataArray[0x09 + i].Wert;
                }
                text_Bank1_SerialNumber.Text = f.ToString();
            }
            // Byte 0x0D holds two values: its upper nibble goes to the subsystem control and its
            // lower nibble to the device number.
            if (address >= 0x0D)
            {
                byte b = bank1.dataArray[0x0D].Wert;
                b = (byte)(b >> 4);
                byteControl_Bank1_Subsystem.Wert = b;
            }
            if (address >= 0x0D)
            {
                byte b = bank1.dataArray[0x0D].Wert;
                b = (byte)(b & 0x0f);
                byteControl_Bank1_DeviceNumber.Wert = b;
            }
            if (address >= 0x0E) byteControl_Bank1_LampType_1.Wert = bank1.dataArray[0x0E].Wert;
            if (address >= 0x0F) byteControl_Bank1_LampType_2.Wert = bank1.dataArray[0x0F].Wert;
        }

        /// <summary>
        /// Sets the data transfer register to 0x02, enables writing to bank 1, sends 0x81 twice to
        /// the selected address, then writes the lock byte with 0xC7.
        /// </summary>
        private void btn_bank1_LockByte_Click(object sender, System.EventArgs e)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.TwoSend);
            sequence.AddTwoByteCommand(0xA3, 0x02, null);
            sequence.AddTwoByteCommand(0xC3, 0x01, null);
            byte data = byteControl_Bank1_LockByte.Wert;
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81, null);
            sequence.AddTwoByteCommand(0xC7, data);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// On a parse failure, v stays 0, the box is reset to "0", and zeros are still written.
        /// </summary>
        private void btn_Bank1_SetGTIN_Click(object sender, System.EventArgs e)
        {
            ulong v = 0;
            try
            {
                v = ulong.Parse(text_Bank1_GTIN.Text);
            }
            catch
            {
                text_Bank1_GTIN.Text = v.ToString();
            }
            DaliSequence sequence = new DaliSequence(TypePriority.TwoSend);
            sequence.AddTwoByteCommand(0xA3, 0x03, null);
            sequence.AddTwoByteCommand(0xC3, 0x01, null);
            // Only the low 48 bits of v are used. They are sent most significant byte first, as
            // six 0xC7 commands after address 0x03 is set.
            byte b = (byte)((0xff0000000000 & v) >> 40);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81, null);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff00000000 & v) >> 32);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff000000 & v) >> 24);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff0000 & v) >> 16);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff00 & v) >> 8);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff & v));
            sequence.AddTwoByteCommand(0xC7, b);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Like the GTIN write, but it starts at address 0x09 and sends only the low 32 bits, most
        /// significant byte first.
        /// </summary>
        private void btn_Bank1_Serial_Click(object sender, System.EventArgs e)
        {
            ulong v = 0;
            try
            {
                v = ulong.Parse(text_Bank1_SerialNumber.Text);
            }
            catch
            {
                text_Bank1_SerialNumber.Text = v.ToString();
            }
            DaliSequence sequence = new DaliSequence(TypePriority.TwoSend);
            sequence.AddTwoByteCommand(0xA3, 0x09, null);
            sequence.AddTwoByteCommand(0xC3, 0x01, null);
            byte b = (byte)((0xff000000 & v) >> 24);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81, null);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff0000 & v) >> 16);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff00 & v) >> 8);
            sequence.AddTwoByteCommand(0xC7, b);
            b = (byte)((0xff & v));
            sequence.AddTwoByteCommand(0xC7, b);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Packs the two controls back into byte 0x0D. Example: subsystem 3 and device number 5
        /// give 0x35.
        /// </summary>
        private void btn_Bank1_Subsystem_Click(object sender, System.EventArgs e)
        {
            byte data = byteControl_Bank1_Subsystem.Wert;
            data = (byte)(data << 4);
            data |= byteControl_Bank1_DeviceNumber.Wert;
            bank1.WriteByte(selector, daliPortContainer, 0x0D, data);
        }

        private void btn_Bank1_LampType_1_Click(object sender, System.EventArgs e)
        {
            bank1.WriteByte(selector, daliPortContainer, 0x0E, byteControl_Bank1_LampType_1.Wert);
        }

        private void btn_Bank1_LampType_2_Click(object sender, System.EventArgs e)
        {
            bank1.WriteByte(selector, daliPortContainer, 0x0F, byteControl_Bank1_LampType_2.Wert);
        }

        void ClearBank2()
        {
            label_Bank2_MaxAddress.Text = "";
            label_Bank2_Checksum.Text = "";
            byteControl_Bank2_LockByte.Clear();
        }

        /// <summary>
        /// The bank number comes from byteControl_BunkNumber and must be set on bank2 before
        /// ReadBank starts.
        /// </summary>
        private void btn_ReadBank2_Click(object sender, System.EventArgs e)
        {
            ClearBank2();
            bank2.Bank = byteControl_BunkNumber.Wert;
            bank2.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank2_Update);
        }

        /// <summary>
        /// Shows the header bytes, then passes the max address and each byte from 3 on to the array
        /// control. The control is updated as far as the read has come.
        /// </summary>
        private void Bank2_Update(byte address)
        {
            int checksum = 0;
            bool soll = true;
            for (int i = 2; i <= address; i++)
            {
                if (bank2.dataArray[i].Valid == true)
                {
                    checksum -= bank2.dataArray[i].Wert;
                }
                else
                {
                    soll = false;
                }
            }
            if (soll == true)
            {
                byte b = (byte)(checksum % 256);
                label_Bank2_ChecksumSoll.Text = b.ToString();
            }
            if (address >= 0x01)
            {
                label_Bank2_MaxAddress.Text = bank2.dataArray[0x00].ToString();
                label_Bank2_Checksum.Text = bank2.dataArray[0x01].ToString();
            }
            if (address >= 0x02) byteControl_Bank2_LockByte.SetValidByte = bank2.dataArray[0x02];
            // An invalid max-address byte is passed on as 0.
            if (address >= 0x01)
            {
                if (bank2.dataArray[0x00].Valid == true)
                {
                    memoryBankArrayControl.UpdateMaxAddress(bank2.dataArray[0x00].Wert);
                }
                else
                {
                    memoryBankArrayControl.UpdateMaxAddress(0);
                }
            }
            if (address >= 0x03)
            {
                for (byte i = 3; i <= address; i++)
                {
                    memoryBankArrayControl.UpdateAddress(i, bank2.dataArray);
                }
            }
        }

        /// <summary>
        /// Writes the lock byte at address 0x02 of the bank chosen in byteControl_BunkNumber.
        /// </summary>
        private void btn_bank2_LockByte_Click(object sender, System.EventArgs e)
        {
            byte data = byteControl_Bank2_LockByte.Wert;
            SendMemoryBankByte(byteControl_BunkNumber.Wert, 0x02, data);
        }

        /// <summary>
        /// Edits made in the array control are written to the bank currently chosen in
        /// byteControl_BunkNumber.
        /// </summary>
        private void memoryBankArrayControl_OnSend(byte parAddress, byte parValue)
        {
            SendMemoryBankByte(byteControl_BunkNumber.Wert, parAddress, parValue);
        }

        /// <summary>
        /// Writes one byte in this order: enable the bank, set the address, send the write command
        /// twice, then send the value with 0xC7. This sequence has no result callback.
        /// </summary>
        private void SendMemoryBankByte(byte bank, byte address, byte wert)
        {
            DaliSequence sequence = new DaliSequence();
            sequence.AddTwoByteCommand(0xc3, bank);     // Write enable Memorybank number N
            sequence.AddTwoByteCommand(0xa3, address);  // Set data transfer register to address
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81);  // Write Memorybank memory
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x81);  // Write Memorybank memory
            sequence.AddTwoByteCommand(0xc7, wert);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Puts the chosen bank number in the data transfer register, then sends the memory reset
        /// command twice.
        /// </summary>
        private void btn_ResetThisBank_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(0xa3, byteControl_BunkNumber.Wert);  // Set data transfer register to bank number
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x24);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x24);  // Memory Reset
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Same as the single-bank reset, but with 0x00 in the data transfer register.
        /// </summary>
        private void btn_ResetAllBanks_Click(object sender, System.EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddTwoByteCommand(0xa3, 0x00);  // Set data transfer register to 0x00
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x24);
            sequence.AddTwoByteCommand(selector.HighByteEins, 0x24);  // Memory Reset
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        #region Vom Designer  Designer

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
