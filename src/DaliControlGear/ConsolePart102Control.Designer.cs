using DaliCommunication;

namespace DaliControlGear
{
    partial class ConsolePart102Control
    {
        private void Bank1_Update(byte address)
        {
            int sum = 0;
            bool allValid = true;
            byte value;
            for (int index = 2; index <= address; index++)
            {
                if (bank1.dataArray[index].Valid)
                {
                    sum -= bank1.dataArray[index].Wert;
                }
                else
                {
                    allValid = false;
                }
            }
            if (allValid)
            {
                value = (byte)(sum % 256);
                label_Bank1_ChecksumSoll.Text = value.ToString();
            }
            if (address >= 1)
            {
                label_Bank1_MaxAddress.Text = bank1.dataArray[0].ToString();
                string checksum = bank1.dataArray[1].ToString();
                label_Bank1_Checksum.Text = checksum;
            }
            if (address >= 2)
            {
                byteControl_Bank1_LockByte.Wert = bank1.dataArray[2].Wert;
            }
            if (address >= 8)
            {
                long gtin = 0L;
                for (int i = 0; i < 6; i++)
                {
                    gtin <<= 8;
                    gtin += bank1.dataArray[3 + i].Wert;
                }
                text_Bank1_GTIN.Text = gtin.ToString();
            }
            if (address >= 12)
            {
                long serial = 0L;
                for (int i = 0; i < 4; i++)
                {
                    serial <<= 8;
                    serial += bank1.dataArray[9 + i].Wert;
                }
                text_Bank1_SerialNumber.Text = serial.ToString();
            }
            if (address >= 13)
            {
                value = bank1.dataArray[13].Wert;
                value >>= 4;
                byteControl_Bank1_Subsystem.Wert = value;
            }
            if (address >= 13)
            {
                value = bank1.dataArray[13].Wert;
                value &= 15;
                byteControl_Bank1_DeviceNumber.Wert = value;
            }
            if (address >= 14)
            {
                byteControl_Bank1_LampType_1.Wert = bank1.dataArray[14].Wert;
            }
            if (address >= 15)
            {
                byteControl_Bank1_LampType_2.Wert = bank1.dataArray[15].Wert;
            }
        }

        private void btn_bank1_LockByte_Click(object sender, System.EventArgs e)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Low);
            sequence.AddTwoByteCommand(163, 2, null);
            sequence.AddTwoByteCommand(195, 1, null);
            byte lockByte = byteControl_Bank1_LockByte.Wert;
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(199, lockByte, null);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        private void btn_Bank1_SetGTIN_Click(object sender, System.EventArgs e)
        {
            ulong gtin = 0ul;
            try
            {
                gtin = ulong.Parse(text_Bank1_GTIN.Text);
            }
            catch
            {
                text_Bank1_GTIN.Text = gtin.ToString();
            }
            DaliSequence sequence = new DaliSequence(TypePriority.Low);
            sequence.AddTwoByteCommand(163, 3, null);
            sequence.AddTwoByteCommand(195, 1, null);
            byte value = (byte)((0xFF0000000000ul & gtin) >> 40);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)((0xFF00000000ul & gtin) >> 32);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)((0xFF000000ul & gtin) >> 24);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)((0xFF0000ul & gtin) >> 16);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)((0xFF00ul & gtin) >> 8);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)(0xFFul & gtin);
            sequence.AddTwoByteCommand(199, value, null);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        private void btn_Bank1_Serial_Click(object sender, System.EventArgs e)
        {
            ulong serial = 0ul;
            try
            {
                serial = ulong.Parse(text_Bank1_SerialNumber.Text);
            }
            catch
            {
                text_Bank1_SerialNumber.Text = serial.ToString();
            }
            DaliSequence sequence = new DaliSequence(TypePriority.Low);
            sequence.AddTwoByteCommand(163, 9, null);
            sequence.AddTwoByteCommand(195, 1, null);
            byte value = (byte)((0xFF000000ul & serial) >> 24);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)((0xFF0000ul & serial) >> 16);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)((0xFF00ul & serial) >> 8);
            sequence.AddTwoByteCommand(199, value, null);
            value = (byte)(0xFFul & serial);
            sequence.AddTwoByteCommand(199, value, null);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        private void btn_Bank1_Subsystem_Click(object sender, System.EventArgs e)
        {
            byte value = byteControl_Bank1_Subsystem.Wert;
            value <<= 4;
            value |= byteControl_Bank1_DeviceNumber.Wert;
            bank1.WriteByte(selector, daliPortContainer, 13, value);
        }

        private void btn_Bank1_LampType_1_Click(object sender, System.EventArgs e)
        {
            bank1.WriteByte(selector, daliPortContainer, 14, byteControl_Bank1_LampType_1.Wert);
        }

        private void btn_Bank1_LampType_2_Click(object sender, System.EventArgs e)
        {
            bank1.WriteByte(selector, daliPortContainer, 15, byteControl_Bank1_LampType_2.Wert);
        }

        private void ClearBank2()
        {
            label_Bank2_MaxAddress.Text = "";
            label_Bank2_Checksum.Text = "";
            byteControl_Bank2_LockByte.Clear();
        }

        private void btn_ReadBank2_Click(object sender, System.EventArgs e)
        {
            ClearBank2();
            bank2.Bank = byteControl_BunkNumber.Wert;
            bank2.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, new DelegateMemoryBankResult(Bank2_Update));
        }

        private void Bank2_Update(byte address)
        {
            int index;
            int sum = 0;
            bool allValid = true;
            for (index = 2; index <= address; index++)
            {
                if (bank2.dataArray[index].Valid)
                {
                    sum -= bank2.dataArray[index].Wert;
                }
                else
                {
                    allValid = false;
                }
            }
            if (allValid)
            {
                byte checksum = (byte)(sum % 256);
                label_Bank2_ChecksumSoll.Text = checksum.ToString();
            }
            if (address >= 1)
            {
                label_Bank2_MaxAddress.Text = bank2.dataArray[0].ToString();
                label_Bank2_Checksum.Text = bank2.dataArray[1].ToString();
            }
            if (address >= 2)
            {
                byteControl_Bank2_LockByte.SetValidByte = bank2.dataArray[2];
            }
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
                for (int location = 3; location <= address; location++)
                {
                    memoryBankArrayControl.UpdateAddress((byte)location, bank2.dataArray);
                }
            }
        }

        private void btn_bank2_LockByte_Click(object sender, System.EventArgs e)
        {
            byte lockByte = byteControl_Bank2_LockByte.Wert;
            SendMemoryBankByte(byteControl_BunkNumber.Wert, 2, lockByte);
        }

        private void memoryBankArrayControl_OnSend(byte parAddress, byte parValue)
        {
            SendMemoryBankByte(byteControl_BunkNumber.Wert, parAddress, parValue);
        }

        private void SendMemoryBankByte(byte bank, byte address, byte wert)
        {
            DaliSequence sequence = new DaliSequence();
            sequence.AddTwoByteCommand(195, bank, null);
            sequence.AddTwoByteCommand(163, address, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(selector.HighByteEins, 129, null);
            sequence.AddTwoByteCommand(199, wert, null);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
