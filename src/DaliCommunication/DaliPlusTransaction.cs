/*
 * Collects up to eight DALI commands of one width, two or three bytes, in public fields, along
 * with optional DTR0–DTR2 values, a device type and a priority. The first accepted add fixes the
 * width. Later adds of the other width, or past eight commands, are silently dropped. The helpers
 * set DTR values first and then append one or two two-byte commands for an address byte.
 * ReplaceAddressByte can rewrite that address byte afterwards.
 */
namespace DaliCommunication
{
    /// <summary>
    /// One command slot. Both add methods fill highByte and lowByte, only the three-byte add fills
    /// thirdByte, and enableDeviceType says whether the transaction's device type applies to this
    /// command.
    /// </summary>
    public class DaliPlusTransactionCommand
    {
        public byte highByte;
        public byte lowByte;
        public byte thirdByte;
        
        public bool enableDeviceType;
        public byte index;

        public DaliPlusTransactionCommand() { }
    }

    public class DaliPlusTransaction
    {
        //Transaction Types
        public const byte locConTypeNothing = 0;
        /// <summary>
        /// type starts at locConTypeNothing, and the first successful add sets it to two- or
        /// three-byte; after that, only adds of that same width are accepted.
        /// </summary>
        public const byte locConTypeTwoByte = 1;
        public const byte locConTypeThreeByte = 2;

        /// <summary>
        /// Both constructors fill all eight slots with empty commands; only the first commandCount
        /// entries hold added commands.
        /// </summary>
        public DaliPlusTransactionCommand[] commands = new DaliPlusTransactionCommand[8];
        public bool flagDeviceType;
        /// <summary>
        /// Stays -1 until an add passes a device type other than 0 or 255; flagDeviceType marks
        /// that it has been set.
        /// </summary>
        public int deviceType = -1;
        public bool flagDtr0;
        public bool flagDtr1;
        public bool flagDtr2;
        public byte type;
        public byte priority;
        public byte commandCount;
        public byte dtr0;
        public byte dtr1;
        public byte dtr2;

        public DaliPlusTransactionResultEventHandler dlgDaliPlusTransactionResult;

        /// <summary>
        /// Filling every slot lets the add methods write into commands[commandCount] without
        /// creating objects.
        /// </summary>
        public DaliPlusTransaction()
        {
            for (int i = 0; i < 8; i++)
            {
                commands[i] = new DaliPlusTransactionCommand();
            }
        }

        public DaliPlusTransaction(DaliPlusTransactionResultEventHandler parDlgDaliPlusTransactionResult)
        {
            dlgDaliPlusTransactionResult = parDlgDaliPlusTransactionResult;
            for (int i = 0; i < 8; i++)
            {
                commands[i] = new DaliPlusTransactionCommand();
            }
        }

        /// <summary>
        /// Values outside 2 to 5 are ignored and leave priority unchanged, so SetPriority(6) does
        /// nothing and priority stays 0 if never validly set.
        /// </summary>
        public void SetPriority(byte parPriority)
        {
            if ((parPriority >= 2) && (parPriority <= 5))
            {
                priority = parPriority;
            }
        }


        //Commands in the transaction para highByte and lowByte with Addr and data
        public void DaliPlusSendBufferAddTwoByte(byte parDeviceType, byte parHighByte, byte parLowByte, byte parPriority)
        {
            // A ninth add, or an add while type is three-byte, returns with no effect and no
            // error.
            if (commandCount < 8)
            {
                if ((type == locConTypeNothing) || (type == locConTypeTwoByte))
                {
                    type = locConTypeTwoByte;
                    // Device types 0 and 255 mark this command as not using a device type; any
                    // other value enables it.
                    if ((parDeviceType == 0) || (parDeviceType == 255))
                    {
                        commands[commandCount].enableDeviceType = false;
                    }
                    else
                    {
                        // Only the first such device type is stored: adding with 8 and then 6
                        // leaves deviceType at 8, while both commands get enableDeviceType true.
                        if (!flagDeviceType)
                        {
                            deviceType = parDeviceType;
                            flagDeviceType = true;
                        }
                        commands[commandCount].enableDeviceType = true;
                    }
                    commands[commandCount].highByte = parHighByte;
                    commands[commandCount].lowByte = parLowByte;
                    commandCount++;
                }
            }
        }

        public void DaliPlusSendBufferAddThreeByte(byte parDeviceType, byte parHighByte, byte parLowByte, byte parThirdByte, byte parPriority)
        {
            if ((commandCount < 8))
            {
                // Same rules as the two-byte add, but accepted only while no command or only
                // three-byte commands exist; thirdByte is also stored.
                if ((type == locConTypeNothing) || (type == locConTypeThreeByte))
                {
                    type = locConTypeThreeByte;

                    if ((parDeviceType == 0) || (parDeviceType == 255))
                    {
                        commands[commandCount].enableDeviceType = false;
                    }
                    else
                    {
                        if (!flagDeviceType)
                        {
                            deviceType = parDeviceType;
                            flagDeviceType = true;
                        }
                        commands[commandCount].enableDeviceType = true;
                    }

                    commands[commandCount].highByte = parHighByte;
                    commands[commandCount].lowByte = parLowByte;
                    commands[commandCount].thirdByte = parThirdByte;
                    commandCount++;
                }
            }
        }

        //Helper functions
        public void DaliPlusSendBufferAddDtr(byte parValue)
        {
            // Each DTR setter overwrites any earlier value, so only the last one is kept; the flag
            // records that the value was set.
            dtr0 = parValue;
            flagDtr0 = true;
        }

        public void DaliPlusSendBufferAddDtr1(byte parValue)
        {
            dtr1 = parValue;
            flagDtr1 = true;
        }

        public void DaliPlusSendBufferAddDtr2(byte parValue)
        {
            dtr2 = parValue;
            flagDtr2 = true;
        }

        /// <summary>
        /// Splits the mired value across two DTRs. For example, 370 (0x0172) gives DTR1 0x01 and
        /// DTR0 0x72, and then a device type 8 command with low byte 0xE7 is added for parHighByte.
        /// </summary>
        public void HelperChangeTw(byte parHighByte, ushort parMired, bool parFlagActivate)
        {
            //DTR1 = msb from mired value
            DaliPlusSendBufferAddDtr1((byte)((parMired & 0xFF00) >> 8));
            //DTR0 = lsb from mired value
            DaliPlusSendBufferAddDtr((byte)(parMired & 0xFF));
            //Set the colorcontrol high byte of the device
            DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xE7, 2);
            // With false, only the value-setting command is queued and the 0xE2 command is left
            // out.
            if (parFlagActivate)
            {
                //activate the mched dtr data
                DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xE2, 2);
            }
        }

        /// <summary>
        /// If three-byte commands are already present, this helper (like the others) still sets the
        /// DTRs but its commands are dropped.
        /// </summary>
        public void HelperChangeRgb(byte parHighByte, byte parRed, byte parGreen, byte parBlue, bool parFlagActivate)
        {
            //DTR0 = red
            DaliPlusSendBufferAddDtr(parRed);
            //DTR1 = green
            DaliPlusSendBufferAddDtr1(parGreen);
            //DTR2 = blue
            DaliPlusSendBufferAddDtr2(parBlue);
            //Set the colorcontrol high byte of the device
            DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xEB, 2);
            if (parFlagActivate)
            {
                //activate the mched dtr data
                DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xE2, 2);
            }
        }

        /// <summary>
        /// DTR1 and DTR2 are set to 0, so values left by an earlier RGB call in the same
        /// transaction are overwritten.
        /// </summary>
        public void HelperChangeWhite(byte parHighByte, byte parWhite, bool parFlagActivate)
        {
            //DTR0 = white
            DaliPlusSendBufferAddDtr(parWhite);
            //DTR1 = dont care
            DaliPlusSendBufferAddDtr1(0);
            //DTR2 = dont care
            DaliPlusSendBufferAddDtr2(0);
            //Set the colorcontrol high byte of the device
            DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xEC, 2);
            if (parFlagActivate)
            {
                //activate the mched dtr data
                DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xE2, 2);
            }
        }

        /// <summary>
        /// DTR0 becomes 0xC0 for extended or 0x80 for normal, followed by the 0xED command and
        /// optionally 0xE2.
        /// </summary>
        public void HelperChangeColorMode(byte parHighByte, bool parNormalExtended, bool parFlagActivate)
        {
            //DTR0 = type (bit0 to bit 1)
            if (parNormalExtended)
            {
                //Colortype Extended
                DaliPlusSendBufferAddDtr(0xC0);
            }
            else
            {
                //Colortype Normal
                DaliPlusSendBufferAddDtr(0x80);
            }
            //Set the colorcontrol high byte of the device
            DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xED, 2);
            if (parFlagActivate)
            {
                //activate the mched dtr data
                DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xE2, 2);
            }
        }

        /// <summary>
        /// Same DTR0 choice and commands as HelperChangeColorMode.
        /// </summary>
        public void HelperColorControl(byte parHighByte, bool parFlagExtended, bool parFlagActivate)
        {
            //DTR0 = type (bit0 to bit 1)
            if (parFlagExtended)
            {
                //Colortype Extended
                DaliPlusSendBufferAddDtr(0xC0);
            }
            else
            {
                //Colortype Normal
                DaliPlusSendBufferAddDtr(0x80);
            }
            //Set the colorcontrol high byte of the device
            DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xED, 2);
            if (parFlagActivate)
            {
                //activate the mched dtr data
                DaliPlusSendBufferAddTwoByte(8, parHighByte, 0xE2, 2);
            }
        }

        /// <summary>
        /// Rewrites the address of commands already added. The new address has bit0 cleared, and
        /// each matching command keeps its own bit0. For example, 0x05 becomes 0x04, so a command
        /// 0x03 becomes 0x05 and a command 0x02 becomes 0x04.
        /// </summary>
        public void ReplaceAddressByte(byte parAddressByte)
        {
            //only even addresses are valid
            parAddressByte &= 0xFE;
            //only short address or group address
            for (int i = 0; i < commandCount; i++)
            {
                // Only high bytes 0x00–0x9F or 0xFC–0xFF are rewritten; 0xA0–0xFB stay as they
                // are.
                if (((commands[i].highByte & 0xFC) == 0xFC) || ((commands[i].highByte & 0x80) == 0x0) || ((commands[i].highByte & 0xE0) == 0x80))
                {
                    //No special command
                    if ((commands[i].highByte & 0x01) == 1)
                    {
                        commands[i].highByte = (byte)(parAddressByte | 0x01); 
                    }
                    else
                    {
                        commands[i].highByte = parAddressByte;
                    }
                }
            }
        }
    }
}
