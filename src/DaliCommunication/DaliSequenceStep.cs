/*
 * Models one six-byte step exchanged with the adapter (type, port and four parameter bytes) and
 * pairs a step with the reply callback that receives its result. Block steps also carry up to 19
 * packed four-byte data steps. Steps are built by the constructors, which encode a DALI frame as a
 * bit-size/flag byte followed by left-aligned frame bytes, or are read from a buffer by
 * FromUsbBinary. ToBinary writes them back out with the same layout. AddBlockStep packs
 * consecutive Data steps into one block step, and DaliSequenceItem.SetAnswer picks the two-byte
 * answer for a given index out of an answer block and hands it to the callback.
 */
using System;
using System.Text;
using Common;

namespace DaliCommunication
{
    public class DaliSequenceStep
    {
        public TypeDaliSequenceStepType type;
        /// <summary>
        /// ToString shows ports 0 to 3 as A to D.
        /// </summary>
        public byte port = 0;
        public byte param_0 = 0;
        public byte param_1 = 0;
        public byte param_2 = 0;
        public byte param_3 = 0;
        /// <summary>
        /// Used only by block steps: 19 four-byte slots when built by AddBlockStep, or raw answer
        /// bytes when read by FromUsbBinary; null otherwise.
        /// </summary>
        public byte[] param_data = null;

        public DaliSequenceStep()
        {
        }

        public DaliSequenceStep(byte[] data, byte offset)
        {
            FromUsbBinary(data, offset);
        }

        public DaliSequenceStep(byte port, TypeDaliSequenceStepType type, byte param_0)
        {
            this.port = port;
            this.type = type;
            this.param_0 = param_0;
        }

        public DaliSequenceStep(byte port, TypeDaliSequenceStepType type, byte param_0, byte param_1)
        {
            this.port = port;
            this.type = type;
            this.param_0 = param_0;
            this.param_1 = param_1;
        }

        public DaliSequenceStep(byte port, TypeDaliSequenceStepType type, byte param_0, byte param_1, byte param_2)
        {
            this.port = port;
            this.type = type;
            this.param_0 = param_0;
            this.param_1 = param_1;
            this.param_2 = param_2;
        }

        /// <summary>
        /// Builds a Data step: param_0 holds the bit count, plus 0x20 when a stop bit is wanted,
        /// and the frame is left-aligned into the 24 bits of param_1 to param_3. Example: 16 bits,
        /// stop bit, data 0xFF05 gives param_0 0x30 and, after a shift by 8, 0xFF0500, so param_1
        /// 0xFF, param_2 0x05, param_3 0. Bits that end up above bit 23 are dropped by the masks.
        /// </summary>
        public DaliSequenceStep(byte bitSize, bool stopbit, UInt32 data)
        {
            type = TypeDaliSequenceStepType.Data;
            param_0 = bitSize;
            if (stopbit == true)
                param_0 |= 0x20;
            if (bitSize < 24)
            {
                data <<= (24 - bitSize);
            }
            param_1 = (byte)((data & 0x00FF0000) >> 16);
            param_2 = (byte)((data & 0x0000FF00) >> 8);
            param_3 = (byte)((data & 0x000000FF) >> 0);
        }

        /// <summary>
        /// Same layout as the bit-size constructor for 16 bits with the 0x20 flag (0x30), with the
        /// bytes already left-aligned.
        /// </summary>
        public DaliSequenceStep(byte highByte, byte lowByte)
        {
            type = TypeDaliSequenceStepType.Data;
            param_0 = 0x30;
            param_1 = highByte;
            param_2 = lowByte;
        }

        /// <summary>
        /// Same layout for 24 bits with the 0x20 flag (0x38).
        /// </summary>
        public DaliSequenceStep(byte highByte, byte lowByte, byte thirdbyte)
        {
            type = TypeDaliSequenceStepType.Data;
            param_0 = 0x38;
            param_1 = highByte;
            param_2 = lowByte;
            param_3 = thirdbyte;
        }

        /// <summary>
        /// 17 bits without the 0x20 flag (0x11). The seventeenth bit is the top bit of param_3, so
        /// vendor sets 0x80 and leaves the rest of that byte zero.
        /// </summary>
        public DaliSequenceStep(byte highByte, byte lowByte, bool vendor)
        {
            type = TypeDaliSequenceStepType.Data;
            param_0 = 0x11;
            param_1 = highByte;
            param_2 = lowByte;
            if (vendor == true)
                param_3 = 0x80;
            else
                param_3 = 0x00;
        }

        /// <summary>
        /// Eight bits with flag 0x40 (0x48), which no other constructor here sets. The byte is
        /// stored through ReverseByte, as SetAnswer also does for values of answer code 11.
        /// </summary>
        public DaliSequenceStep(byte dataByte)
        {
            type = TypeDaliSequenceStepType.Data;
            param_0 = 0x48;
            param_1 = Common.Binary.ReverseByte(dataByte);
        }


        /// <summary>
        /// Kopie anlegen für zusätzliche Stricke
        /// (nur Adresse) + Antwortcallback hat jeder seine eigene / 07.03.16 muss bei Menge geändert werden, da Index und Prio an 4. und 5. Stelle steht
        /// </summary>
        public DaliSequenceStep MakeCopy()
        {
            // Copies the six header fields only; param_data stays null in the copy, so a copied
            // block step carries no packed data.
            DaliSequenceStep daliSequenceStepCopy = new DaliSequenceStep();
            daliSequenceStepCopy.type = type;
            daliSequenceStepCopy.port = port;
            daliSequenceStepCopy.param_0 = param_0;
            daliSequenceStepCopy.param_1 = param_1;
            daliSequenceStepCopy.param_2 = param_2;
            daliSequenceStepCopy.param_3 = param_3;
            return daliSequenceStepCopy;
        }

        public override string ToString()
        {
            StringBuilder r = new StringBuilder();
            switch (port)
            {
                case 0:
                    r.Append("A: ");
                    break;
                case 1:
                    r.Append("B: ");
                    break;
                case 2:
                    r.Append("C: ");
                    break;
                case 3:
                    r.Append("D: ");
                    break;
                default:
                    r.Append("?: ");
                    break;
            }
            r.Append(type.ToString());
            switch (type)
            {
                // For a block start, param_1 holds the priority in its low nibble and bit 0x80
                // marks it as sent. param_2 is the step count and param_3 the first index, as
                // AddBlockStep fills them.
                case TypeDaliSequenceStepType.StartDataBlock:
                    r.Append(", Nr = ");
                    r.Append(param_0);
                    r.Append(", Priorität = ");
                    r.Append(param_1 & 0x0F);
                    r.Append(", Size = ");
                    r.Append(param_2);
                    r.Append(", Index = ");
                    r.Append(param_3);
                    if ((param_1 & 0x80) != 0)
                        r.Append(", Send");
                    break;
                case TypeDaliSequenceStepType.Data_Ack:
                    r.Append(", Index=");
                    r.Append(param_0);
                    break;
                case TypeDaliSequenceStepType.Start_Cancel:
                    r.Append(", Index=");
                    r.Append(param_0);
                    r.Append(", Error=");
                    r.Append(param_1);
                    break;
                case TypeDaliSequenceStepType.Finish:
                    r.Append(", n=");
                    r.Append(param_0);
                    r.Append(", trials=");
                    r.Append(param_1);
                    r.Append(", Free Buffer=");
                    r.Append(param_2);
                    break;
                case TypeDaliSequenceStepType.Cancel:
                    r.Append(", n=");
                    r.Append(param_0);
                    r.Append(", error=");
                    r.Append(param_1);
                    break;
                case TypeDaliSequenceStepType.AnswerBlock:
                    r.Append(", Size = ");
                    r.Append(param_0.ToString());
                    r.Append(", Index = ");
                    r.Append(param_1.ToString());
                    break;
            }
            return r.ToString();
        }

        /// <summary>
        /// Appends a Data step's four bytes to this block step at slot param_2 and counts it. The
        /// first call allocates 19 slots and records index in param_3 as the block's first index.
        /// Later calls accept only the next index in order: with first index 5 and two steps
        /// stored, only 7 is accepted. param_2 must be zero before the first call, and a block
        /// holds at most 19 steps. Returns false, changing nothing, for null, non-Data or
        /// out-of-order steps.
        /// </summary>
        public bool AddBlockStep(byte index, DaliSequenceStep step)
        {
            if (step == null || step.type != TypeDaliSequenceStepType.Data)
                return false;
            if (param_data == null)
            {
                param_data = new byte[4 * 19];
                param_3 = index;
            }
            else
            {
                if(param_3 + param_2 != index)
                    return false;
            }
            param_data[4 * param_2 + 0] = step.param_0;
            param_data[4 * param_2 + 1] = step.param_1;
            param_data[4 * param_2 + 2] = step.param_2;
            param_data[4 * param_2 + 3] = step.param_3;
            param_2++;
            return true;
        }

        /// <summary>
        /// Reads the six-byte header at offset; parameter bytes past the end of the buffer read as
        /// 0. For an AnswerBlock the bytes after the header go into 76 answer bytes, stopping early
        /// at the end of the buffer, so the rest stay zero.
        /// </summary>
        public void FromUsbBinary(byte[] data, byte offset)
        {
            byte cnt;

            try
            {
                type = (TypeDaliSequenceStepType)(data[offset + 0]);
            }
            catch
            {
                type = TypeDaliSequenceStepType.Nothing;
            }
            port = data[offset + 1];
            if (data.Length > 2 + offset)
                param_0 = data[offset + 2];
            else
                param_0 = 0;
            if (data.Length > 3 + offset)
                param_1 = data[offset + 3];
            else
                param_1 = 0;
            if (data.Length > 4 + offset)
                param_2 = data[offset + 4];
            else
                param_2 = 0;
            if (data.Length > 5 + offset)
                param_3 = data[offset + 5];
            else
                param_3 = 0;
            if (type == TypeDaliSequenceStepType.AnswerBlock)
            {
                param_data = new byte[19 * 4];
                for (cnt = 0; cnt < param_data.Length; cnt++)
                {
                    if (6 + offset + cnt >= data.Length)
                        break;
                    param_data[cnt] = data[6 + offset + cnt];
                }
            }
        }

        /// <summary>
        /// Writes the header at offset, then as many param_data bytes as both the buffer and
        /// param_data allow. Returns false, writing nothing, when the buffer is null or shorter
        /// than offset plus 6.
        /// </summary>
        public bool ToBinary(byte[] data, byte offset)
        {
            if (data == null || data.Length < 6 + offset)
                return false;
            data[offset + 0] = (byte)type;
            data[offset + 1] = port;
            data[offset + 2] = param_0;
            data[offset + 3] = param_1;
            data[offset + 4] = param_2;
            data[offset + 5] = param_3;
            if (param_data != null)
            {
                for (int i = 0; i < data.Length - 6 - offset; i++)
                {
                    if (i >= param_data.Length)
                        break;
                    data[6 + offset + i] = param_data[i];
                }
            }
            return true;
        }
    }


    /// <summary>
    /// Ties a step to the callback that receives its reply and to a caller-chosen tag passed back
    /// with it; replyType and replyValue keep the last answer.
    /// </summary>
    public class DaliSequenceItem
    {
        public DaliSequenceStep sequenceStep;
        public DaliSequenceReplyEventHandler dlgReply;
        public Common.TypeReply replyType;
        public byte replyValue;
        public object tag;

        public DaliSequenceItem()
        {
        }

        public DaliSequenceItem(DaliSequenceStep sequenceStep, DaliSequenceReplyEventHandler dlgReply)
        {
            this.sequenceStep = sequenceStep;
            this.dlgReply = dlgReply;
            this.tag = null;
        }

        public DaliSequenceItem(DaliSequenceStep sequenceStep, DaliSequenceReplyEventHandler dlgReply, object tag)
        {
            this.sequenceStep = sequenceStep;
            this.dlgReply = dlgReply;
            this.tag = tag;
        }

        /// <summary>
        /// The copy shares the callback but not the tag or the last reply, and its step is copied
        /// without param_data.
        /// </summary>
        public DaliSequenceItem MakeCopy()
        {
            DaliSequenceItem daliSequenceItemCopy = new DaliSequenceItem();
            daliSequenceItemCopy.sequenceStep = sequenceStep.MakeCopy();
            daliSequenceItemCopy.dlgReply = dlgReply;
            return daliSequenceItemCopy;
        }

        public void SetAnswer(DaliSequenceStep daliSequenceStep)           //  vom Adapter kommt nach der Data-Ausführung ein Ergebnis zurück
        {
            // A single answer carries the reply type in param_1 and the value in param_2. Both are
            // stored before the callback runs, so they hold the answer even when the callback
            // throws.
            replyType = (Common.TypeReply)(daliSequenceStep.param_1);
            replyValue = daliSequenceStep.param_2;
            try
            {
                if (dlgReply != null)
                {
                    dlgReply(daliSequenceStep.port, replyType, replyValue, tag);
                }
            }
            catch
            {
                // Wir wollen hier nichts machen, was zum Absturz führen würde
            }
        }

        /// <summary>
        /// Handles one item of an answer block. param_1 is the block's first index, param_0 its
        /// count, and each answer takes two bytes (code, value). Example: first index 5, count 3
        /// and index 6 give offset 2, so bytes 2 and 3 are read. An index outside the block, or a
        /// block without data, leaves the item unchanged and calls nothing.
        /// </summary>
        public void SetAnswer(byte index, DaliSequenceStep daliSequenceStep)           //  vom Adapter kommt nach der Data-Ausführung ein Ergebnis zurück
        {
            if (daliSequenceStep.param_data != null && 
                daliSequenceStep.param_1 <= index && 
                daliSequenceStep.param_1 + daliSequenceStep.param_0 > index)
            {
                byte offset = (byte)((index - daliSequenceStep.param_1) *2);
                if (daliSequenceStep.param_data.Length > offset + 1)
                {
                    // Codes up to 4 map directly onto TypeReply. Code 11 is a value passed through
                    // ReverseByte, 12 is a timeout, and any other code gives Nothing with value 0.
                    if (daliSequenceStep.param_data[offset + 0] <= 4)
                    {
                        replyType = (Common.TypeReply)(daliSequenceStep.param_data[offset + 0]);
                        replyValue = daliSequenceStep.param_data[offset + 1];
                    }
                    else
                    {
                        switch (daliSequenceStep.param_data[offset + 0])
                        {
                            case 11:
                                replyType = Common.TypeReply.Value;
                                replyValue = Common.Binary.ReverseByte(daliSequenceStep.param_data[offset + 1]);
                                break;
                            case 12:
                                replyType = Common.TypeReply.Timeout;
                                replyValue = 0;
                                break;
                            default:
                                replyType = Common.TypeReply.Nothing;
                                replyValue = 0;
                                break;
                        }
                    }
                    try
                    {
                        if (dlgReply != null)
                        {
                            dlgReply(daliSequenceStep.port, replyType, replyValue, tag);
                        }
                    }
                    catch
                    {
                        // Wir wollen hier nichts machen, was zum Absturz führen würde
                    }
                }
            }
        }

        /// <summary>
        /// Turns a Data step back into an event by its format byte: 0x30 as two bytes, 0x38 as
        /// three, 0x11 as the 17-bit form with its vendor byte. Non-Data steps give null; a Data
        /// step with any other format gives an event with only delta set.
        /// </summary>
        public DaliEvent ToDaliEvent()
        {
            DaliEvent result = null;
            if (this.sequenceStep.type == TypeDaliSequenceStepType.Data)
            {
                result = new DaliEvent();
                result.delta = 50;                
                switch (this.sequenceStep.param_0)
                {
                    case 0x30:
                        result.type = TypeDaliEventType.TwoByte;
                        result.b0 = this.sequenceStep.param_1;
                        result.b1 = this.sequenceStep.param_2;
                        break;
                    case 0x38:
                        result.type = TypeDaliEventType.ThreeByte;
                        result.b0 = this.sequenceStep.param_1;
                        result.b1 = this.sequenceStep.param_2;
                        result.b2 = this.sequenceStep.param_3;
                        break;
                    case 0x11:
                        result.type = TypeDaliEventType.Syrovio;
                        result.b0 = this.sequenceStep.param_1;
                        result.b1 = this.sequenceStep.param_2;
                        result.b2 = this.sequenceStep.param_3;
                        break;

                }
            }
            return result;
        }
    }

}
