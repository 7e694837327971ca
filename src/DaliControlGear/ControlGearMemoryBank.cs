/*
 * Reads a control gear memory bank over a DaliPortContainer in blocks of up to five bytes, and
 * writes single bytes into it. ReadBank stores the target and the callback, arms a ten-second
 * timer and sends the first block. Each reply arrives in ResultEventHandler, which files the bytes
 * into dataArray, reports the last address to the callback and sends the next block. The
 * daliPortContainer field doubles as the busy flag: ReadBank refuses to start while it is set, and
 * reaching the end of the bank or the timer clearing it stops the chain.
 */
using Common;
using DaliCommunication;
using System;
using System.Collections.Generic;
using System.Threading;

namespace DaliControlGear
{
    public class ControlGearMemoryBank
    {
        byte bank;
        byte highByteEins;
        /// <summary>
        /// Set only while a read is running; null means idle, and both ReadBank and
        /// ResultEventHandler check it.
        /// </summary>
        DaliPortContainer daliPortContainer;
        UInt32 portMask;
        DelegateMemoryBankResult memoryBankResult;
        /// <summary>
        /// One-shot watchdog that is restarted on each reply; if ten seconds pass without one,
        /// DlgTimeOut ends the read.
        /// </summary>
        Timer timeOut;
        /// <summary>
        /// Address of the next byte to query, advanced by the number of queries in each block.
        /// </summary>
        byte addressOffset;

        public byte Bank
        {
            get
            {
                return bank;
            }
            set
            {
                bank = value;
            }
        }

		/// <summary>
		/// One past the highest address filed so far, because SetData pads the list up to each
		/// address it stores.
		/// </summary>
		public byte ReadPos
		{
			get
			{
				return (byte)this.dataArray.Count;
			}
		}


        /// <summary>
        /// The index is the memory bank address; entries are created by SetData and are cleared by
        /// Clear, not removed.
        /// </summary>
        public List<ValidByte> dataArray = new List<ValidByte>();
        /// <summary>
        /// Upper address limit, used until byte 0 of the bank has been read with a valid reply.
        /// </summary>
        byte defaultMaxAddress = 255;

        public ControlGearMemoryBank(byte bank, byte defaultMaxAddress)
        {
            this.bank = bank;
            this.defaultMaxAddress = defaultMaxAddress;
        }

        /// <summary>
        /// Keeps the list length, so ReadPos keeps its value.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < dataArray.Count; i++)
                dataArray[i].Clear();
        }

        public void ReadBank(DaliPortContainer daliPortContainer, UInt32 portMask, byte highByteEins, DelegateMemoryBankResult memoryBankResult)
        {
            // Ignores the call while another read is active, without a container, or without
            // ports; the non-zero mask also lets the bit search in ResultEventHandler end.
            if (this.daliPortContainer != null || daliPortContainer == null || portMask == 0)
                return;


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

            timeOut = new Timer(new TimerCallback(DlgTimeOut), null, 10000, Timeout.Infinite);
            this.addressOffset = 0;
            ReadBlock();
        }

        public void DlgTimeOut(object state)
        {
            if (timeOut != null)
            {
                timeOut.Dispose();
                timeOut = null;
            }
            // Clearing the container stops ResultEventHandler from sending more blocks and lets
            // ReadBank start again.
            this.daliPortContainer = null;
        }

        void ReadBlock()
        {
            byte max = this.defaultMaxAddress;
            byte count = 0;
            bool end = false;

            // On later blocks, the value stored at address 0 becomes the last address to read.
            if (this.addressOffset > 0 && this.dataArray[0].ValidState == TypeValidState.Valid)
                max = this.dataArray[0].Wert;

            DaliSequence sequence = new DaliSequence(TypePriority.Low, ResultEventHandler);
            sequence.AddTwoByteCommand(0xc3, bank);
            sequence.AddTwoByteCommand(0xa3, addressOffset);


            // Example: addressOffset 5, max 7 adds queries for 5, 6 and 7, then breaks at 8 with
            // end set, and addressOffset becomes 8.
            for (count = 0; count < 5; count++)
            {
                // By operator precedence, the loop always stops at 0xFF, and stops past max only
                // when max is non-zero.
                if (count + addressOffset >= 0xFF || count + addressOffset > max && max != 0)
                {
                    end = true;
                    break;
                }

                sequence.AddTwoByteCommand(highByteEins, 0xc5);
            }

            this.addressOffset += count;
            // The block is sent even when end is set, with whatever queries were added before the
            // break.
            this.daliPortContainer.SendDaliSequence(sequence, portMask);

            // Releasing the busy state here means the reply to this last block does not trigger
            // another block.
            if (end == true)
            {
                this.daliPortContainer = null;

                if (timeOut != null)
                {
                    timeOut.Dispose();
                    timeOut = null;
                }
            }
        }
        

        public void ResultEventHandler(byte port,  TypeSequenceResult result, DaliSequence sequence)
        {
            byte i = 0;
            byte count;
            byte endAddress = 0;

            if (timeOut != null)
            {
                timeOut.Dispose();
                timeOut = new Timer(new TimerCallback(DlgTimeOut), null, 10000, Timeout.Infinite);
            }


            // The start address comes from the second step, which carried addressOffset.
            count = sequence.sequence[1].sequenceStep.param_2;

            // Steps 0 and 1 are the set-up commands; replies from step 2 on are the bank bytes in
            // address order.
            for (i=0; i< sequence.Count - 2; i++)
            {
                SetData((byte)(count + i), sequence.GetReplyType((byte)(i + 2)), sequence.GetReplyValue((byte)(i + 2)));
                endAddress = (byte)(count + i);
            }


            // endAddress stays 0 when the block held no query steps.
            if (memoryBankResult != null)
                memoryBankResult(endAddress);

            // Finds the lowest set bit of portMask (0b0110 gives 1); only replies from that port
            // drive the next block, so a multi-port read advances once per block.
            i = 0;
            while ((portMask & (1u << i)) == 0)
                i++;

            if (i == port && this.daliPortContainer != null)
                ReadBlock();
        }

        void SetData(byte address, TypeReply replyType, byte replyValue)
        {
            while(dataArray.Count <= address)
                dataArray.Add(new ValidByte());

            dataArray[address].SetReplay(replyType, replyValue);
        }

		/// <summary>
		/// Sends the address and bank set-up, the selector command twice, then the value; the
		/// selector performs the sending.
		/// </summary>
		public void WriteByte(DaliCommunication.Controls.HighByteControl2 selector, DaliPortContainer daliPortContainer, byte address, byte wert)
		{
            DaliSequence sequence = new DaliSequence(TypePriority.Low);


            sequence.AddTwoByteCommand(0xA3, address);
			sequence.AddTwoByteCommand(0xc3, bank);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x81);
			sequence.AddTwoByteCommand(selector.HighByteEins, 0x81);
			sequence.AddTwoByteCommand(0xc7, wert);

            selector.SendDaliSequence(daliPortContainer, sequence);
        }

		/// <summary>
		/// Looks the port up by number; nothing is sent when the container is null or the element
		/// is not a DaliPort.
		/// </summary>
		public void WriteByte(byte parPort, byte parHighByteEins, DaliPortContainer daliPortContainer, byte address, byte wert)
		{
			if (daliPortContainer != null)
			{
				DaliSequence sequence = new DaliSequence(TypePriority.Low);


				sequence.AddTwoByteCommand(0xA3, address);
				sequence.AddTwoByteCommand(0xc3, bank);
				sequence.AddTwoByteCommand(parHighByteEins, 0x81);
				sequence.AddTwoByteCommand(parHighByteEins, 0x81);
				sequence.AddTwoByteCommand(0xc7, wert);

				DaliPort port = daliPortContainer.GetElement(parPort) as DaliPort;

				if (port != null)
					port.SendSequence(sequence);
			}
		}
	}
}
