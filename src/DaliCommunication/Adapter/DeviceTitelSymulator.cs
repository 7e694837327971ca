/*
 * Simulates one bus device that keeps its own address, level, data registers, a 24-bit random
 * address and a search address, and answers two- and three-byte frames. Both entry methods first
 * note whether the frame exactly repeats the previous one. They then route it by its first byte:
 * to the addressed handlers when it is broadcast or carries this device's address, to a level
 * store (two-byte only), or to SpecialCommand when its high nibble is 0xA, 0xB or 0xC. Handlers
 * return a SimulatorAnswer, or null for no reply. State carries across calls: a register written
 * by one frame is used by a later one, and the search steps only act once select is set.
 */
using System;

namespace DaliCommunication.Adapter
{
    public class DeviceTitelSymulator
    {
        /// <summary>
        /// 0xFF marks no assigned address. A matched address is the high byte shifted right with
        /// bit 7 clear, so it is at most 63, and a device at 0xFF only reacts to broadcast frames
        /// and to the 0xFF cases in SpecialCommand.
        /// </summary>
        private Byte address = 0xFF;

        /// <summary>
        /// Together these form the random address, high byte first. The constructor and 0xA7 fill
        /// them with Random.Next(0xFF), so each byte lies in 0..254.
        /// </summary>
        private Byte randomHigh = 0xFF;
        private Byte randomMid = 0xFF;
        private Byte randomLow = 0xFF;

        /// <summary>
        /// select is required by 0xA7, 0xA9, 0xAB, 0xB7 and 0xBB. withdraw, set by 0xAB, blocks
        /// only the 0xA9 answer. 0xA1 clears both flags.
        /// </summary>
        private Boolean select = false;
        private Boolean withdraw = false;

        /// <summary>
        /// Starting at 0xFFFFFF, the search address lies above every possible random address (at
        /// most 0xFEFEFE), so 0xA9 answers from every selected, not withdrawn device until these
        /// bytes are lowered.
        /// </summary>
        private Byte searchHigh = 0xFF;
        private Byte searchMid = 0xFF;
        private Byte searchLow = 0xFF;

        private Byte level = 0xFE;
        private Byte storeHighByte;
        private Byte storeLowByte;
        private Byte storeThirdByte;
        /// <summary>
        /// dtr is written by 0xA3 and becomes the new address on a repeated 0x80; dtr1 and dtr2 are
        /// written by 0xC3 and 0xC5 and read back by 0x9C and 0x9D.
        /// </summary>
        private Byte dtr;
        private Byte dtr1;
        private Byte dtr2;

        /// <summary>
        /// A single generator shared by all instances is created by the first constructor, so
        /// devices made in a row take successive draws from it.
        /// </summary>
        private static Random random;

        /// <summary>
        /// Holds the last value drawn by channel command 0xC1; 0xC2 returns its low byte.
        /// </summary>
        private UInt16 inputValue;

        public DeviceTitelSymulator(Byte address)
        {
            if (random == null)  random = new Random();

            this.address = address;

            randomHigh = (Byte)random.Next(0xFF);
            randomMid = (Byte)random.Next(0xFF);
            randomLow = (Byte)random.Next(0xFF);
        }
#region 2tes Byte
        public SimulatorAnswer TwoByteCommand(byte highByte, byte lowByte)
        {
            Boolean twice = false;

            // The stored bytes are shared with TreeByteCommand and overwritten on every call, so
            // only the immediately preceding frame counts; for example, 0xFF, 0x80 sent twice
            // makes twice true on the second call.
            if (highByte == storeHighByte && lowByte == storeLowByte) twice = true;

            storeHighByte = highByte;
            storeLowByte = lowByte;

            // && binds tighter than ||, so 0xFF matches alone. Otherwise bit 0 must be set, bit 7
            // clear and bits 1–6 equal to the address; for example, 0x0B addresses device 5.
            if (highByte == 0xFF || (highByte & 0x81) == 0x01 && (highByte >> 1) == address)
            {
                return TwoByteAddressedCommands(lowByte, twice);
            }
            // This is the same test with bit 0 clear, for example 0x0A for device 5, or 0xFE for
            // every device. The low byte becomes the level and no answer is given.
            if (highByte == 0xFE || (highByte & 0x81) == 0x00 && (highByte >> 1) == address)
            {
                level = lowByte;
                return null;
            }

            // High bytes 0xA0–0xCF have bit 7 set and so never match the tests above; any other
            // unmatched frame gets no answer.
            if ((highByte & 0xF0) == 0xA0 || (highByte & 0xF0) == 0xB0 || (highByte & 0xF0) == 0xC0)
            {
                return SpecialCommand(highByte, lowByte, twice);
            }

            return null;
        }

        /// <summary>
        /// Answers fixed bytes or register contents for the listed second bytes, and null for all
        /// others.
        /// </summary>
        private SimulatorAnswer TwoByteAddressedCommands(byte lastByte, Boolean twice)
        {
            switch (lastByte)
            {
                case 0x80:
                    // Only a repeated 0x80 acts. dtr 0xFF clears the address, an odd dtr with bit
                    // 7 clear sets it to dtr >> 1 (0x0B gives 5), and any other dtr leaves it
                    // unchanged. No answer is sent.
                    if (twice)
                    {
                        if (dtr == 0xFF)
                        {
                            address = 0xFF;
                        }
                        else if ((dtr & 0x81) == 0x01)
                        {
                            address = (Byte)(dtr >> 1);
                        }
                    }
                    break;

                case 0x90:
                    return new SimulatorAnswer(0x14);

                case 0x92:
                    return new SimulatorAnswer(0xFF);

                case 0x98:
                    return new SimulatorAnswer(dtr);

                case 0x9C:
                    return new SimulatorAnswer(dtr1);

                case 0x9D:
                    return new SimulatorAnswer(dtr2);

                case 0xA0:
                    // Returns the level last stored by a level frame, or 0xFE before any has
                    // arrived.
                    return new SimulatorAnswer(level);

                case 0xA1:
                    return new SimulatorAnswer(0xFA);

                case 0xA2:
                    return new SimulatorAnswer(0x59);

                case 0xA3:
                    return new SimulatorAnswer(0x78);

                case 0xA4:
                    return new SimulatorAnswer(0xDC);

                case 0xA5:
                    return new SimulatorAnswer(0x27);

                case 0xC0:
		            return new SimulatorAnswer(0x13);
                   
                case 0xC1:
                    return new SimulatorAnswer(0x85);
                 
                case 0xC2:
                    return new SimulatorAnswer(0x16);
                   
                case 0xC3:
                    return new SimulatorAnswer(0x21);
                   
                case 0xC4:
                    return new SimulatorAnswer(0x2C);

                default:
                    break;
            }

            return null;
        }

        #endregion

        #region 3tes Byte

        /// <summary>
        /// Works like TwoByteCommand but has no level branch. An addressed frame goes to
        /// ThreeByteAddressedCommands when the middle byte is 0xC0 and to the channel handler
        /// otherwise. A repeat needs all three bytes to match.
        /// </summary>
        public SimulatorAnswer TreeByteCommand(byte highByte, byte lowByte, byte thirdByte)
        {
            Boolean twice = false;

            if (highByte == storeHighByte && 
                lowByte == storeLowByte &&
                thirdByte == storeThirdByte) twice = true;

            storeHighByte = highByte;
            storeLowByte = lowByte;
            storeThirdByte = thirdByte;

            if (highByte == 0xFF || (highByte & 0x81) == 0x01 && (highByte >> 1) == address)
            {
                if (lowByte == 0xC0)
                {
                    return ThreeByteAddressedCommands(thirdByte, twice);
                }
                else
                {
                    return TreeByteCommandChannel(lowByte, thirdByte);
                }
            }

            if ((highByte & 0xF0) == 0xA0 || (highByte & 0xF0) == 0xB0 || (highByte & 0xF0) == 0xC0)
            {
                // The third byte, not the middle one, is the operand passed to SpecialCommand.
                return SpecialCommand(highByte, thirdByte, twice);
            }

            return null;
        }

        private SimulatorAnswer ThreeByteAddressedCommands(byte lastByte, Boolean twice)
        {
            switch (lastByte)
            {
                case 0x80:
                    if (twice)
                    {
                        if (dtr == 0xFF)
                        {
                            address = 0xFF;
                        }
                        else if ((dtr & 0x81) == 0x01)
                        {
                            address = (Byte)(dtr >> 1);
                        }
                    }
                    break;

                case 0x97:
                    return new SimulatorAnswer((byte)0x00);

                case 0x98:
                    return new SimulatorAnswer(dtr);

                case 0x99:
                    return new SimulatorAnswer(0x01);

                case 0x9A:
                    return new SimulatorAnswer(0x02);

                case 0x9B:
                    return new SimulatorAnswer(0x0A);

                case 0x9E:
                    // Overwrites dtr, so a following 0x98 answers this value.
                    dtr =0x49;
                    return new SimulatorAnswer(0x01);
                
                case 0xC2:
                    return new SimulatorAnswer(randomHigh);

                case 0xC3:
                    return new SimulatorAnswer(randomMid);
                
                case 0xC4:
                    return new SimulatorAnswer(randomLow);
                
                default:
                    break;
            }
            return null;
        }

        private SimulatorAnswer TreeByteCommandChannel(byte lowByte, byte thirdByte)
        {
            // Only third bytes below 0x80 can get an answer; other third bytes and unlisted middle
            // bytes return null.
            if (thirdByte < 0x80)
            {
                switch (lowByte)
                {
                    case 0xC1:
                        // Draws 0..1023 and shifts it into the top 10 of 16 bits. For example,
                        // 1023 gives 0xFFC0, answered as 0xFF here and as 0xC0 by a later 0xC2, so
                        // the low byte's bottom six bits are always zero.
                        inputValue = (UInt16)random.Next(1024);
                        inputValue = (UInt16)(inputValue << 6);
                        return new SimulatorAnswer((Byte)(inputValue >> 8));

                    case 0xC2:
                        return new SimulatorAnswer((Byte)(inputValue & 0xFF));
                    
                    case 0xC4:
                        // This is an explicit timeout answer. SystemSimulator counts it as a
                        // reply, so together with another answering device it becomes a collision.
                        return new SimulatorAnswer(Common.TypeReply.Timeout);

                    case 0xC6:
                        dtr = 0x09;
                        return new SimulatorAnswer(0x01);

                    default:
                        break;
                }
            }
            return null;
        }
#endregion

        /// <summary>
        /// The first byte selects the command and lastByte is its operand; most cases change state
        /// and return null.
        /// </summary>
        private SimulatorAnswer SpecialCommand(byte highByte, byte lastByte, Boolean twice)
        {
            switch (highByte)
            {
                case 0xA1:
                    select = false;
                    withdraw = false;
                    break;

                case 0xA3:
                    dtr = lastByte;
                    break;

                case 0xA5:
                    // Needs a repeat. 0x00 selects every device, 0xFF only devices without an
                    // address, and an encoded address such as 0x0B only device 5.
                    if (twice && lastByte == 0x00)
                    {
                        select = true;
                    }
                    else if (twice && lastByte == 0xFF && address == 0xFF)
                    {
                        select = true;
                    }
                    else if (twice && (lastByte & 0x81) == 0x01 && (lastByte >> 1) == address)
                    {
                        select = true;
                    }
                    break;

                case 0xA7:
                    if (select && twice)
                    {
                        randomHigh = (Byte)random.Next(0xFF);
                        randomMid = (Byte)random.Next(0xFF);
                        randomLow = (Byte)random.Next(0xFF);
                    }
                    break;

                // Answers while this device's random address is at or below the search address,
                // compared as one 24-bit value.
                case 0xA9:
                    if (select && !withdraw &&
                        ((randomHigh << 16) | (randomMid << 8) | randomLow) <=
                        ((searchHigh << 16) | (searchMid << 8) | searchLow))
                    {
                        return new SimulatorAnswer(0xFF);
                    }
                    break;

                case 0xAB:
                    // A match only sets withdraw; the device still acts on 0xB7 and 0xBB.
                    if (select && randomHigh == searchHigh &&
                        randomMid == searchMid && randomLow == searchLow)
                    {
                        withdraw = true;
                    }
                    break;

                case 0xB1:
                    searchHigh = lastByte;
                    break;

                case 0xB3:
                    searchMid = lastByte;
                    break;

                case 0xB5:
                    searchLow = lastByte;
                    break;

                case 0xB7:
                    if (select && randomHigh == searchHigh &&
                        randomMid == searchMid && randomLow == searchLow)
                    {
                        // Uses the same encoding as dtr for 0x80: 0xFF clears the address, an odd
                        // byte with bit 7 clear gives lastByte >> 1, and anything else is ignored.
                        // Unlike 0x80, no repeat is needed.
                        if (lastByte == 0xFF)
                        {
                            address = 0xFF;
                        }
                        else if ((lastByte & 0x81) == 0x01) 
                        {
                            address = (Byte)(lastByte >> 1);
                        }
                    }
                    break;

                case 0xBB:
                    if (select && randomHigh == searchHigh &&
                        randomMid == searchMid && randomLow == searchLow)
                    {
                        if (address == 0xFF)
                        {
                            return new SimulatorAnswer(0xFF);
                        }
                        else
                        {
                            // Answers the address in frame form; for example, address 5 gives
                            // 0x0B.
                            return new SimulatorAnswer((Byte)((address << 1) | 1));
                        }
                    }
                    break;

                case 0xC3:
                    dtr1 = lastByte;
                    break;

                case 0xC5:
                    dtr2 = lastByte;
                    break;

                default:
                    break;
            }


            return null;
        }
    }
}
