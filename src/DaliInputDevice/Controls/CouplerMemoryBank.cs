/*
 * Reads one memory bank of a bus device block by block and keeps the replies by byte address.
 * ReadBank resets the entries and sends the first block. Each block is a sequence that selects the
 * bank, sets the start address and queues up to five content queries. When the lowest port in the
 * mask reports its result, ResultEventHandler stores each reply through SetData, which calls the
 * result delegate with the address. It then asks for the next block until the end of the bank is
 * reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DaliCommunication;

namespace DaliInputDevice.Controls
{
    public class CouplerMemoryBank
    {
        /// <summary>
        /// Indexed by bank address. Gaps below a reply's address are filled with fresh entries, so
        /// Count is one past the highest address answered, and Clear keeps that length.
        /// </summary>
        public List<ValidByte> dataArray = new List<ValidByte>(); // Die gelesenden Daten
        Byte bank = 0;
        Byte highByteEins = 0;
        /// <summary>
        /// Non-null while a read is running. ReadBank refuses to start another read until the last
        /// block has been sent and this is reset to null.
        /// </summary>
        DaliPortContainer daliPortContainer = null;
        UInt32 portMask = 0;

        DelegateMemoryBankResult memoryBankResult = null;

        Byte addressOffset = 0;
        private Byte defaultMaxAddress = 255;

        public CouplerMemoryBank(Byte bank, Byte defaultMaxAddress)
        {
            this.bank = bank;
            this.defaultMaxAddress = defaultMaxAddress;
        }

        public Byte ReadPos
        {
            get { return Convert.ToByte(this.dataArray.Count); }
        }

        public void Clear()
        {
            for (Int32 i = 0; i < this.dataArray.Count; i++)
            {
                this.dataArray[i].Clear();
            }
        }

        public void ReadBank(DaliPortContainer daliPortContainer, UInt32 portMask, Byte highByteEins, DelegateMemoryBankResult memoryBankResult)
        {
            // Also rejects a zero mask, which the port search in ResultEventHandler depends on to
            // end.
            if ((this.daliPortContainer != null) || (daliPortContainer == null) || (portMask == 0x00))
            {
                return;
            }
            this.Clear();
            this.daliPortContainer = daliPortContainer;
            this.portMask = portMask;
            this.highByteEins = highByteEins;
            this.memoryBankResult = memoryBankResult;

            this.addressOffset = 0;
            this.ReadBlock();
        }

        private void ReadBlock()
        {
            Byte maxAddress = this.defaultMaxAddress;
            Byte last = 0;
            Boolean endOfBank = false;

            // After the first block, a valid byte 0 of the bank gives the last address to read. A
            // zero there leaves only the 255 limit.
            if (this.addressOffset > 0)
            {
                if (dataArray[0].ValidState == TypeValidState.Valid)
                {
                    maxAddress = this.dataArray[0].Wert;
                }
            }


            DaliSequence daliSequence = new DaliSequence(TypePriority.PriorityLow, this.ResultEventHandler);
            daliSequence.AddThreeByteCommand(Convert.ToByte(0xC3), Convert.ToByte(0xFF), bank);
            daliSequence.AddThreeByteCommand(Convert.ToByte(0xA3), Convert.ToByte(0xFF), this.addressOffset);

            last = 0;
            while (last < 5)
            {
                // Example: with maxAddress 18 and offset 15, addresses 15 to 18 are queued, 19
                // ends the bank, and the next offset is 19. With offset 14, five queries fill 14
                // to 18; only the following block finds the end, and it sends no query.
                if ((last + this.addressOffset >= 255) || ((last + this.addressOffset > maxAddress) && (maxAddress != 0)))
                {
                    endOfBank = true;
                    break;
                }
                daliSequence.AddThreeByteCommand(highByteEins, Convert.ToByte(0xC0), Convert.ToByte(0xC5));
                last++;
            }
            this.addressOffset += last;

            daliPortContainer.SendDaliSequence(daliSequence, portMask);

            if (endOfBank)
            {
                this.daliPortContainer = null;
            }

        }

        public void ResultEventHandler(Byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            Byte i = 0;
            // Step 1 is the set-address command, so its third byte is the address of the first
            // reply; replies start at step 2.
            Byte address = sequence.sequence[1].sequenceStep.param_3;

            for (i = 0; i < (sequence.Count - 2); i++)
            {
                this.SetData(Convert.ToByte (address + i), sequence.GetReplyType(Convert.ToByte (i + 2)), sequence.GetReplyValue(Convert.ToByte (i + 2)));
            }

            i = 0;
            // Only the lowest port set in the mask drives the next block, so a multi-port read
            // advances once per block.
            while ((this.portMask & (1UL << i)) == 0)
            {
                ++i;
            }
            if (i == port)
            {
                if (this.daliPortContainer != null)
                {
                    this.ReadBlock();
                }
            }
        }

        private void SetData(Byte address, TypeReply replyType, Byte replyValue)
        {
            while (this.dataArray.Count <= address)
            {
                this.dataArray.Add(new ValidByte());
            }
            this.dataArray[address].SetReplay(replyType, replyValue);
            if (this.memoryBankResult != null)
            {
                this.memoryBankResult(address);
            }
        }
    }
}
