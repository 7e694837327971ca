/*
 * Handles the terminal control's memory bank and test buttons: each handler builds a DaliSequence
 * of frames and passes it with daliPortContainer to selector.SendDaliSequence, many of them
 * reporting to DaliSequenceResult. The bank writes all follow one order: the selector register is
 * set to the start location, then the bank register, then the unlock frame twice, then one write
 * frame per byte. Reading goes through bank2, whose callback Bank2_Update fills the labels, the
 * lock byte control and memoryBankArrayControl and works out an expected checksum. The
 * communication test is a send, reply, wait loop driven by one-shot System.Threading.Timer
 * callbacks that share timerRunning, communicationTest, testDelay, testRelayDelay and two timer
 * fields. The Twice buttons send one frame several times, sometimes with other frames between or
 * with a delayed resend held in delayedCommand.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using System.Threading;
using Common.Controls;
using Timer = System.Threading.Timer;

namespace DaliControlDevice.Controls
{
    public partial class ControlDeviceTerminalControl : UserControl
    {
        private void btn_Bank1_SetGTIN_Click(object sender, EventArgs e)
        {
            UInt64 gtin = 0;
            // If parsing fails (empty, non-numeric, negative or above UInt64.MaxValue), gtin stays
            // 0 and the text box is rewritten to "0", and the method then goes on to write six
            // zero bytes.
            try
            {
                gtin = UInt64.Parse(text_Bank1_GTIN.Text);
            }
            catch
            {
                text_Bank1_GTIN.Text = gtin.ToString();
            }

            DaliSequence sequence = new DaliSequence(TypePriority.Priority4);

            // The third byte, 3, is the start location given to the selector; the six writes below
            // carry no location of their own, so their order alone decides which byte lands where.
            sequence.AddThreeByteCommand(0xC1, 48, 3); // 0xC130 selector on

            sequence.AddThreeByteCommand(0xc1, 49, 1); // bank 1

            // The unlock frame is queued twice and comes before every write in the sequence;
            // SendMemoryBankByte keeps the same order.
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15); // unlock 
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15); // unlock 

            // Only bits 0 to 47 are sent, so a value of 2^48 or more loses its upper bits.
            // Example: gtin 4294967296 (0x100000000) gives the bytes 0, 1, 0, 0, 0, 0 in that
            // order.
            byte serial;
            // Byte 40 
            serial = (byte)((0xff0000000000UL & gtin) >> 40);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 32 
            serial = (byte)((0xff00000000UL & gtin) >> 32);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 24 
            serial = (byte)((0xff000000 & gtin) >> 24);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 16 
            serial = (byte)((0xff0000 & gtin) >> 16);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 8 
            serial = (byte)((0xff00 & gtin) >> 8);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 0 
            serial = (byte)((0xff & gtin));
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Sent at Priority4, as set in the constructor above, and with no result callback.
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
		
		/// <summary>
		/// Writes text_Bank1_SerialNumber into bank 1 as eight bytes, highest first, starting at
		/// location 9, so all 64 bits are kept. A parse failure is handled as in the GTIN write:
		/// zero is shown and written. Example: 258 (0x102) gives 0, 0, 0, 0, 0, 0, 1, 2.
		/// </summary>
		private void btn_Bank1_Serial_Click(object sender, EventArgs e)
        {
            UInt64 serialNumber = 0;
            try
            {
                serialNumber = UInt64.Parse(text_Bank1_SerialNumber.Text);
            }
            catch
            {
                text_Bank1_SerialNumber.Text = serialNumber.ToString();
            }

            DaliSequence sequence = new DaliSequence(TypePriority.Priority4);

            sequence.AddThreeByteCommand(0xC1, 48, 9); // 0xC130 selector on

            sequence.AddThreeByteCommand(0xc1, 49, 1); // bank 1

            sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15); // unlock 
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15); // unlock 

            // Byte 56 
            byte serial = (byte)((0xff00000000000000UL & serialNumber) >> 56);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 48 
            serial = (byte)((0xff000000000000UL & serialNumber) >> 48);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 40 
            serial = (byte)((0xff0000000000UL & serialNumber) >> 40);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 32 
            serial = (byte)((0xff00000000UL & serialNumber) >> 32);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 24 
            serial = (byte)((0xff000000 & serialNumber) >> 24);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 16 
            serial = (byte)((0xff0000 & serialNumber) >> 16);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 8 
            serial = (byte)((0xff00 & serialNumber) >> 8);
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            // Byte 0 
            serial = (byte)((0xff & serialNumber));
            sequence.AddThreeByteCommand(0xc1, 32, serial); // write memory bank location 

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Blanks the max address and checksum labels and the lock byte control before a new read,
        /// so they don't show values from an earlier read; label_Bank2_ChecksumSoll is left as it
        /// was.
        /// </summary>
        private void ClearBank2()
        {
			// set value to nothing because of valid flag 
			label_Bank2_MaxAddress.Text = "";
 			label_Bank2_Checksum.Text = "";

 			// clear also the valid flag
			byteControl_Bank2_LockByte.Clear();
         }

         /// <summary>
         /// Reads the bank number set in byteControl_BunkNumber through the bank2 object, with
         /// Bank2_Update as the callback that refreshes the display from bank2.dataArray.
         /// </summary>
         private void btn_ReadBank2_Click(object sender, EventArgs e)
        {
			ClearBank2();
			
			bank2.Bank = byteControl_BunkNumber.Wert;
			bank2.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, Bank2_Update);
        }

        /// <summary>
        /// address is the highest dataArray index this call reads; entries 0, 1 and 2 feed the max
        /// address label, the checksum label and the lock byte, and entries from 3 on go to
        /// memoryBankArrayControl.
        /// </summary>
        private void Bank2_Update(byte address)
        {
            int i;
            // The expected checksum is the negated sum of entries 2 to address, reduced to one
            // byte.
            int checkSum = 0;
            // One invalid entry anywhere in 2 to address leaves label_Bank2_ChecksumSoll showing
            // its old text. If address is below 2, the loop doesn't run and the label shows 0.
            bool valid = true;

            for (i=2;i<=address;i++)
            {
                if (bank2.dataArray[i].Valid)
                {
                    checkSum -= bank2.dataArray[i].Wert;
                }
                else
                {
                    valid = false;
                }
            }

            if (valid)
            {
                // Example: entries 2 and 3 hold 10 and 20, so checkSum is -30; in C# -30 % 256 is
                // -30, and the unchecked cast to byte gives 226, so that 10 + 20 + 226 = 256,
                // which is 0 modulo 256.
                byte sum = (byte)(checkSum % 256);
                label_Bank2_ChecksumSoll.Text = sum.ToString();
            }

            if (address >= 1)
            {
                // These labels show the entries through their own ToString, not through Wert.
                label_Bank2_MaxAddress.Text = bank2.dataArray[0].ToString();
                label_Bank2_Checksum.Text = bank2.dataArray[1].ToString();
            }
            if (address >= 2)
            {
                byteControl_Bank2_LockByte.SetValidByte = bank2.dataArray[2];
            }
            // An invalid max address entry is passed on to the array control as 0.
            if (address >= 1)
            {
                if (bank2.dataArray[0].Valid)
                {
                    memoryBankArrayControl.UpdateMaxAddress(bank2.dataArray[0].Wert);
                }
                else
                {
                    memoryBankArrayControl.UpdateMaxAddress(0);
                }
            }

            if (address >= 3)
            {
                // Each location from 3 to address is refreshed one at a time; the array control
                // gets the whole dataArray and picks its entry by lAddress.
                for (byte lAddress = 3; lAddress <= address; lAddress++)
                {
                    memoryBankArrayControl.UpdateAddress(lAddress, bank2.dataArray);
                }
            }
        }

        /// <summary>
        /// Writes the lock byte control's value to location 2 of bank 2. The bank number is fixed
        /// here, while reading and memoryBankArrayControl_OnSend use byteControl_BunkNumber.
        /// </summary>
        private void btn_bank2_LockByte_Click(object sender, EventArgs e)
        {
			byte data = byteControl_Bank2_LockByte.Wert;
			SendMemoryBankByte(2, 2, data);
        }

        /// <summary>
        /// Raised by memoryBankArrayControl with a location and a value; writes them to the bank
        /// currently set in byteControl_BunkNumber.
        /// </summary>
        private void memoryBankArrayControl_OnSend(byte parAddress, byte parValue)
        {
            SendMemoryBankByte(byteControl_BunkNumber.Wert, parAddress, parValue);
        }

		/// <summary>
		/// Writes one byte by setting the selector to the location, then the bank register, then
		/// sending the unlock frame twice and the write. Unlike the bank 1 writes, it uses the
		/// parameterless DaliSequence constructor and has no result callback.
		/// </summary>
		private void SendMemoryBankByte(byte bank, byte address, byte wert)
        {
			DaliSequence sequence = new DaliSequence();
			sequence.AddThreeByteCommand(0xC1, 48, address); // 0xC130 selector on

			sequence.AddThreeByteCommand(0xc1, 49, bank); // bank

			sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15); // unlock 
			sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15); // unlock 

			sequence.AddThreeByteCommand(0xc1, 32, wert); // write memory bank location 

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Packs the test command byte: priority in the low bits, repeat from bit 3, 0x20 for
        /// 16-bit and 0x40 for transaction. The values are ORed in unmasked, so a priority above 7
        /// or a repeat above 3 spills into the neighbouring flags. Example: priority 2, repeat 1
        /// and 16-bit checked give 2 | 8 | 0x20 = 0x2A.
        /// </summary>
        private void btn_TestComSend_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            byte command = 0;

            command = byteControl_TestCom_Priority.Wert;
            command |= (byte)(byteControl_TestCom_Repeat.Wert << 3);

            if (checkBox_TestCom_16Bit.Checked)
            {
                command |= 0x20;
            }

            if (checkBox_TestCom_Transaction.Checked)
            {
                command |= 0x40;
            }

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // Registers 0 to 2 are sent only when their check boxes are ticked; the command byte
            // for register 51 is always sent, and always last.
            if (checkBox_TestComD0_Send.Checked)
            {
                sequence.AddThreeByteCommand(0xc1, 48, byteControl_TestComD0.Wert); // set register 0 
            }

            if (checkBox_TestComD1_Send.Checked)
            {
                sequence.AddThreeByteCommand(0xc1, 49, byteControl_TestComD1.Wert); // set register 1 
            }

            if (checkBox_TestComD2_Send.Checked)
            {
                sequence.AddThreeByteCommand(0xc1, 50, byteControl_TestComD2.Wert); // set register 2 
            }

            sequence.AddThreeByteCommand(0xC1, 51, command);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Sends the filter frame, then the event channel frame, then the event message frame
        /// twice, with results going to DaliSequenceResult. timerRepeatControl_OnAction reuses it
        /// with null arguments, which this body never reads.
        /// </summary>
        private void btn_SetTestEvent_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(0xc3, 0xff, 0); // define filter 1 channel

            sequence.AddThreeByteCommand(0xA3, 0xff, byteControl_TestEvent.Wert); // specifiy event channel

            sequence.AddThreeByteCommand(selector.HighByteEins, 0xD3, byteControl_TestEventChannel.Wert); // set event message
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xD3, byteControl_TestEventChannel.Wert); // set event message

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        private void timerRepeatControl_OnAction()
        {
            btn_SetTestEvent_Click(null,null);
        }

        /// <summary>
        /// testDelay and testRelayDelay are later cast to int and used as milliseconds for one-shot
        /// timers, so any fraction is cut off: "12.7" gives 12 ms.
        /// </summary>
        private void comboBox_CommunicationTest_Interval_SelectedIndexChanged(object sender, EventArgs e)
        {
            testDelay = StringUtil.StringToDouble(comboBox_CommunicationTest_Interval.Text);
        }

        private void comboBox_CommunicationTest_RelayInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            testRelayDelay = StringUtil.StringToDouble(comboBox_CommunicationTest_RelayInterval.Text);
        }

        /// <summary>
        /// Resets the counter, sets timerRunning and reads both delays, then runs the first cycle
        /// directly on the UI thread; later cycles run from System.Threading.Timer callbacks on
        /// pool threads.
        /// </summary>
        private void btn_CommunicationTest_Start_Click(object sender, EventArgs e)
        {
            btn_CommunicationTest_Stop.Enabled = true;
            btn_CommunicationTest_Start.Enabled = false;

            communicationTest= 0;
            labelControl_CommunicationTest_Trials.Text = communicationTest.ToString();

            timerRunning = true;
            testDelay = StringUtil.StringToDouble(comboBox_CommunicationTest_Interval.Text);
            testRelayDelay = StringUtil.StringToDouble(comboBox_CommunicationTest_RelayInterval.Text);

            DlgCommunicationTestAction(null);
        }
        /// <summary>
        /// Only clears timerRunning and swaps the buttons. Pending timers aren't cancelled here,
        /// but when one fires, DlgCommunicationTestActionSend disposes both and returns before
        /// sending, which ends the chain.
        /// </summary>
        private void btn_CommunicationTest_Stop_Click(object sender, EventArgs e)
        {
            timerRunning = false;
            btn_CommunicationTest_Stop.Enabled = false;
            btn_CommunicationTest_Start.Enabled = true;
        }

        /// <summary>
        /// Can be reached from timer or result callback threads; Invoke runs DlgStop on the
        /// control's UI thread and blocks until it has finished.
        /// </summary>
        public void Stop()
        {
            if (this.InvokeRequired)
            {
                TypeDlgStop lInvoke = new TypeDlgStop(DlgStop);
                this.Invoke(lInvoke);
            }
            else
            {
                DlgStop();
            }
        }

        private void DlgStop()
        {
            btn_CommunicationTest_Stop_Click(null, null);
         }

        /// <summary>
        /// With the relay test off, it sends at once. With it on, any pending relay timer is
        /// replaced by a one-shot timer that calls DlgCommunicationTestActionSend after
        /// testRelayDelay ms.
        /// </summary>
        private void DlgCommunicationTestAction(object state)
        {
            if (checkBox_TestRelais.Checked == false)
            {

                DlgCommunicationTestActionSend(state);
            }
            else
            {
                if (relayOnTestTimer != null)
                {
                    relayOnTestTimer.Dispose();
                    relayOnTestTimer = null;
                }
                relayOnTestTimer = new Timer(DlgCommunicationTestActionSend, null, (int)(testRelayDelay), Timeout.Infinite);

            }
            
        }

        /// <summary>
        /// Disposes both timers first, including the one whose callback may be running now, then
        /// checks timerRunning, so a stopped test sends nothing.
        /// </summary>
        private void DlgCommunicationTestActionSend(object state)
        {
            if (relayOnTestTimer != null)
            {
                relayOnTestTimer.Dispose();
                relayOnTestTimer = null;
            }
            if (communicationTestTimer != null)
            {
                communicationTestTimer.Dispose();
                communicationTestTimer = null;
            }

            if (timerRunning == false)
            {
                return;
            }

            DaliSequence sequence = new DaliSequence(DlgCommunicationTestResult);

            byte high;
            byte middle;
            byte low;

            // Only the low 24 bits of the command control are used, split from high to low:
            // 0xFF0102 gives 0xFF, 0x01 and 0x02, and any bits above 23 are dropped.
            high = (byte)((intControl_CommandTest_Command.Wert & 0xff0000) >> 16);
            middle = (byte)((intControl_CommandTest_Command.Wert & 0x00ff00) >> 8);
            low = (byte)((intControl_CommandTest_Command.Wert & 0x0000ff));

            sequence.AddThreeByteCommand(high, middle, low);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// A cycle counts as passed when reply 0 is a value equal to the expected result byte, or
        /// always when checking is off. A pass schedules the next cycle testDelay ms later; a fail
        /// ends the test through Stop.
        /// </summary>
        public void DlgCommunicationTestResult(byte port,TypeSequenceResult result, DaliSequence sequence)
        {
            bool ok = false;
            if ((sequence.GetReplyType(0) == TypeReply.Value) && (sequence.GetReplyValue(0) == byteControl_CommunicationTest_Result.Wert))
            {
                ok = true;
            }

            if (checkBox_TestCheck.Checked == false)
            {
                ok = true;
            }

            if (ok == true)
            {
                communicationTest++;
                labelControl_CommunicationTest_Trials.Text = communicationTest.ToString();

                communicationTestTimer = new Timer(DlgCommunicationTestActionNext, null, (int)(testDelay), Timeout.Infinite);
            }
            else
            {
                Stop();
            }

        }
        /// <summary>
        /// With the relay test on, it waits a fixed 2000 ms, and DlgCommunicationTestAction then
        /// waits testRelayDelay more. So testDelay 100 and a relay delay of 500 give 100 + 2000 +
        /// 500 = 2600 ms from a reply to the next send; with the relay test off, only testDelay
        /// applies.
        /// </summary>
        public void DlgCommunicationTestActionNext(object state)
        {
            if (checkBox_TestRelais.Checked == false)
            {

                DlgCommunicationTestAction(state);
            }
            else
            {
                if (relayOnTestTimer != null)
                {
                    relayOnTestTimer.Dispose();
                    relayOnTestTimer = null;
                }
                relayOnTestTimer = new Timer(DlgCommunicationTestAction, null, 2000, Timeout.Infinite);
            }
        }

        private void btn_DaliProStop_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The Twice handlers send the 0x1D frame in different patterns; this one sends it once,
        /// with results going to DaliSequenceResult.
        /// </summary>
        private void button_TwiceSingle_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Sends the frame once with DlgTwiceDelayAnswer as the reply callback, which sends it
        /// again later. The dispose after sending cancels a delayed send still pending from an
        /// earlier click.
        /// </summary>
        private void button_TwiceDelay_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D, DlgTwiceDelayAnswer); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);

            if (delayedCommand != null)
            {
                delayedCommand.Dispose();
                delayedCommand = null;
            }
        }
        /// <summary>
        /// The delay from byteControl_TwiceDelay counts from the reply to the first frame, in
        /// milliseconds, and fires only once.
        /// </summary>
        public void DlgTwiceDelayAnswer(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            int delay = byteControl_TwiceDelay.Wert;
            delayedCommand = new Timer(DlgTwiceDelay, null, delay, Timeout.Infinite);
        }

        private void DlgTwiceDelay(object state)
        {
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }


        /// <summary>
        /// Sends the same frame twice with the 0x36 frame between them, all in one sequence.
        /// </summary>
        private void button_TwiceOtherCom_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x36); // enable device type channel
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// As in button_TwiceOtherCom_Click, but the middle frame uses 0x7F as its first byte
        /// instead of selector.HighByteEins.
        /// </summary>
        private void button_TwiceOtherDevice_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddThreeByteCommand(0x7F, 0xFE, 0x46); // enable device type channel
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        /// <summary>
        /// Sends the same three frames as button_TwiceOtherCom_Click; the reply to the last one
        /// starts a 40 ms timer that sends one more 0x1D frame.
        /// </summary>
        private void button_TwiceOtherComDelay_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence (DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x36); // enable device type channel
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D,DlgTwiceOtherComAnswer); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);

            if (delayedCommand != null)
            {
                delayedCommand.Dispose();
                delayedCommand = null;
            }
        }
        public void DlgTwiceOtherComAnswer(byte port, TypeReply replyType, byte replyValue, object tag)
        {
             delayedCommand = new Timer(DlgTwiceOtherComDelay, null, 40, Timeout.Infinite);
        }

        private void DlgTwiceOtherComDelay(object state)
        {
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Sends 0x1D, then 0x36, then 0x1D twice back to back, all in one sequence.
        /// </summary>
        private void button_TwiceOtherComTwice_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x36); // enable device type channel
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Adds one frame through AddFlexCommand with the arguments 6, true and 52 and no
        /// callbacks, instead of a three-byte command.
        /// </summary>
        private void button_TwiceSingleWrong_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddFlexCommand(6, true, 52, null, null);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Sends the 0x1D frame twice with that flex frame between them; the next handler adds a
        /// third 0x1D at the end.
        /// </summary>
        private void button_TwiceWrongCom_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddFlexCommand(6, true, 52, null, null);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        private void button_TwiceWrongComTwice_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddFlexCommand(6, true, 52, null, null);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1D); // disabled device type

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Sets register 48 to 0x02 and sends a single unlock. Its reply callback waits
        /// byteControl_TwiceDelayWriteMemory ms and then sends the second unlock and the write of
        /// 0x09, so that control sets the gap between the two unlocks.
        /// </summary>
        private void btn_TestWriteMemoryDelay_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(0xC1, 48, 0x02); // write memory selector 
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xfe, 0x15, DlgTwiceWriteMemoryDelayAnswer); // unlock 

            selector.SendDaliSequence(daliPortContainer, sequence);

            if (delayedCommand != null)
            {
                delayedCommand.Dispose();
                delayedCommand = null;
            }
        }
        public void DlgTwiceWriteMemoryDelayAnswer(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            int delay = byteControl_TwiceDelayWriteMemory.Wert;
            delayedCommand = new Timer(DlgTwiceWriteMemoryDelay, null, delay, Timeout.Infinite);
        }
        private void DlgTwiceWriteMemoryDelay(object state)
        {
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x15); // unlock 
            // The reply to the write goes to DlgWriteMemoryBank.
            sequence.AddThreeByteCommand(0xc1, 32, 0x09,DlgWriteMemoryBank); // write memory bank location 

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        private void btn_StatusQueryQuiescentMode_Twice_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);

            // Cleared first, so the indicator shows only the answer to this query, which
            // DlgQueryQuiescentMode_Twice passes on with its reply type and value.
            jaNein_StatusQueryQuiescentMode_Twice.Clear();
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x40, DlgQueryQuiescentMode_Twice); // statuts query quiescent mode

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        public void DlgQueryQuiescentMode_Twice(byte port, TypeReply replyType, byte replyValue, object tag)
        {
            jaNein_StatusQueryQuiescentMode_Twice.SetReplay(replyType, replyValue);
        }

        private void btn_SilenceModeStop_Twice_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);

            // Sends the same frame twice in one sequence.
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1e); // silence mode stop
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xFE, 0x1e); // silence mode stop

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary>
        /// Hands a ready sequence straight to daliPortContainer, bypassing selector, and does
        /// nothing when no port container is set.
        /// </summary>
        public void SendSequence(DaliSequence sequence)
        {
            if (daliPortContainer != null)
            {
                daliPortContainer.SendDaliSequence(sequence);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization; the
            // base class then disposes the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
