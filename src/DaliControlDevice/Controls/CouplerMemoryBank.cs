/*
 * Reads one memory bank of a DALI device in blocks of up to five addresses. Each reply is stored
 * in dataArray at its address, and each stored address is reported through a callback. ReadBank
 * starts a read. ReadBlock queues a sequence that selects the bank, sets the start address and
 * queries the locations. ResultEventHandler stores the replies and calls ReadBlock for the next
 * block. A non-null daliPortContainer marks a read in progress. It is cleared when the last block
 * has been sent, or by a 10-second timer when no result arrives.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using DaliCommunication;

namespace DaliControlDevice.Controls
{
    public class CouplerMemoryBank
    {
        byte bank;
        public byte Bank
        {
            get
            {
                return (bank);
            }
            set
            {
                bank = value;
            }
        }

        /// <summary>
        /// The number of entries in dataArray, which is the highest address stored since the list
        /// last grew, plus one. Clear does not shorten the list.
        /// </summary>
        public byte ReadPos
        {
            get
            {
                return((byte)dataArray.Count) ;
            }
        }

        byte highByteEins;
        DaliPortContainer daliPortContainer;
        uint portMask;
        DelegateMemoryBankResult memoryBankResult;
        Timer timeOut;
        /// <summary>
        /// Limits the read until address 0 has been read as valid; ReadBlock then takes the limit
        /// from that byte.
        /// </summary>
        byte defaultMaxAddress = 255;
        byte addressOffset = 0;
        byte limitMaxAddress = 255;

        public List<ValidByte> dataArray = new List<ValidByte>();

        public CouplerMemoryBank(byte bank, byte defaultMaxAddress)
        {
            this.bank = bank;
            this.defaultMaxAddress = defaultMaxAddress;
        }

        /// <summary>
        /// Resets each entry but keeps the list length.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < dataArray.Count; i ++)
            {
                dataArray[i].Clear();
            }
        }

        /// <summary>
        /// The limit is stored in a field, so later calls through the other overload keep using it.
        /// </summary>
        public void ReadBank(DaliPortContainer daliPortContainer, uint portMask, byte highByteEins, DelegateMemoryBankResult memoryBankResult, byte parLimitMaxAddress)
        {
            limitMaxAddress = parLimitMaxAddress;
            ReadBank(daliPortContainer, portMask, highByteEins, memoryBankResult);
        }

        public void ReadBank(DaliPortContainer daliPortContainer, uint portMask, byte highByteEins, DelegateMemoryBankResult memoryBankResult)
        {
            // The call is ignored while a read is in progress, when no port container is given, or
            // when the port mask is zero.
            if ((this.daliPortContainer != null) || (daliPortContainer == null) || (portMask == 0))
            {
                return;
            }

            Clear();

            this.daliPortContainer = daliPortContainer;
            this.portMask = portMask;
            this.highByteEins = highByteEins;
            this.memoryBankResult = memoryBankResult;

            if (timeOut != null)
            {
                timeOut.Dispose();
                timeOut = null;
            }

            // A 10-second one-shot timer. If it fires, DlgTimeOut clears daliPortContainer, which
            // stops the chain and allows a new ReadBank.
            timeOut = new Timer(DlgTimeOut, null, 10000, Timeout.Infinite);

            addressOffset = 0;
            ReadBlock();
        }

        public void DlgTimeOut(Object state)
        {
            if (timeOut != null)
            {
                timeOut.Dispose();
                timeOut = null;
            }
            daliPortContainer = null;
        }

        private void ReadBlock()
        {
            byte maxAddress = defaultMaxAddress;
            byte addressCount = 0;
            bool completed = false;

            // From the second block on, a valid byte at address 0 replaces the default limit,
            // capped by limitMaxAddress. For example, if address 0 reads 0x1A and the limit is
            // 255, reading stops after address 0x1A.
            if ((addressOffset > 0) && (dataArray[0].ValidState == TypeValidState.Valid))
            {
                maxAddress = dataArray[0].Wert;
                if (maxAddress > limitMaxAddress)
                {
                    maxAddress = limitMaxAddress;
                }
            }

            DaliSequence daliSequence = new DaliSequence(TypePriority.Low, ResultEventHandler, true);

            // The first two commands select the bank and the start address. Each further command
            // is one query, and ResultEventHandler maps its reply to the next address in turn.
            daliSequence.AddThreeByteCommand(0xc1, 0x31, bank, null);
            daliSequence.AddThreeByteCommand(0xc1, 0x30, addressOffset, null);

            for (addressCount = 0; addressCount < 5; addressCount ++)
            {
                // Stops at address 0xff, or past maxAddress unless maxAddress is 0. For example,
                // with offset 25 and max 26, the addresses 25 and 26 are queued, and at 27 the
                // read is completed.
                if ((addressCount + addressOffset >= 0xff) || ((addressCount + addressOffset > maxAddress) && (maxAddress != 0x00)))
                {
                    completed = true;
                    break;
                }
                daliSequence.AddThreeByteCommand(highByteEins, 0xfe, 0x3c, null);
            }

            addressOffset += addressCount;
            // The final block is still sent. Because daliPortContainer is cleared just after, its
            // result does not start another block.
            daliPortContainer.SendDaliSequence(daliSequence, portMask);

            if (completed)
            {
                daliPortContainer = null;
                if (timeOut != null)
                {
                    timeOut.Dispose();
                    timeOut = null;
                }
            }
        }

        public void ResultEventHandler(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            byte addressCount;
            if (timeOut != null)
            {
                // Re-arm the one-shot so that every following block is covered as well.
                timeOut.Change(10000, Timeout.Infinite);
            }

            // The start address is read back from the set-address step, so replies land at the
            // addresses the sequence actually used.
            byte readAddress = sequence.sequence[1].sequenceStep.param_3;
            for (addressCount = 0; addressCount < sequence.Count - 2; addressCount++)
            {
                SetData((byte)(readAddress + addressCount), sequence.GetReplyType((byte)(addressCount + 2)), sequence.GetReplyValue((byte)(addressCount + 2)));
            }

            addressCount = 0;
            // Finds the lowest port set in portMask. Only the result from that port calls
            // ReadBlock, so a mask with several ports still moves forward one block at a time.
            while (true)
            {
                if ((portMask & (uint)(1 << addressCount)) != 0)
                {
                    break;
                }
                addressCount++;
            }

            if ((addressCount == port) && (daliPortContainer != null))
            {
                ReadBlock();
            }
        }

        /// <summary>
        /// Grows the list with empty entries up to the address, so gaps stay unset. The callback is
        /// called once for every stored reply.
        /// </summary>
        private void SetData(byte address, TypeReply replyType, byte replyValue)
        {
            while (dataArray.Count <= address)
            {
                dataArray.Add(new ValidByte());
            }

            dataArray[address].SetReplay(replyType, replyValue);

            if (memoryBankResult != null)
            {
                memoryBankResult(address);
            }
        }
    }
}
