/*
 * Holds a 16-bit value with a validity state that is often assembled from two reply bytes, high
 * byte first and low byte second. ClearSetReplayHigh and the SetReplayLow overloads do this
 * without history. ClearSetReplayHighWithChangeLog and SetReplayLowWithChangeLog do it with
 * history: the stored fields carry the earlier value, the time and the pending change kind from
 * the high-byte call to the low-byte call, which logs one entry for the whole value. The high call
 * must come first, because it resets the value so the low byte can be ORed in.
 */
using System;

namespace Common
{
    public class ValidUInt16 : ValidBase
    {
        /// <summary>
        /// Log entry number of a high-byte reply whose low byte has not arrived yet; 0 means
        /// nothing is pending.
        /// </summary>
        public uint storedNr;
        public DateTime storedAbsoluteTime;
        public uint storedTime;
        /// <summary>
        /// Value before the high-byte reply, compared after the low byte to choose Change or
        /// Unchange.
        /// </summary>
        public UInt16 storedWert;
        /// <summary>
        /// Set when the item was not Valid before the high byte, otherwise Nothing until the low
        /// byte resolves it.
        /// </summary>
        public TypeDataChange storedChange;

        public UInt16 wert;
        public UInt16 Wert
        {
            get { return this.wert; }
            set { this.wert = value; }
        }
        public UInt16 ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                SendChangeMessage();
            }
        }
        public ValidUInt16 SetValidUInt16
        {
            set
            {
                this.wert = value.wert;
                this.validState = value.validState;
                SendChangeMessage();
            }
        }

        public byte HighByte
        {
            // E.g. 0x1234 gives 0x12 here and 0x34 from LowByte.
            get { return (byte) ((wert & 0xFF00) >> 8); }
        }

        public byte LowByte
        {
            get { return (byte) (wert & 0xFF); }
        }

        public override StringObject ToStringObject()
        {
            return (new StringObject(ToString(), Valid));
        }
        public override StringObject ToStringObject(DataItemDiscriptor discriptor)
        {
            return (new StringObject(ToString(discriptor), Valid));
        }
        public override string ToString()
        {
            switch (this.validState)
            {
                case TypeValidState.Valid:
                    return wert.ToString();

                case TypeValidState.Invalid:
                    return "??";

                case TypeValidState.Port:
                    return "Ports!";

                case TypeValidState.Clear:
                default:
                    return "";
            }
        }

        public string ToString(string format)
        {
            switch (this.validState)
            {
                case TypeValidState.Valid:
                    return wert.ToString(format);

                case TypeValidState.Invalid:
                    return "??";

                case TypeValidState.Port:
                    return "Ports!";

                case TypeValidState.Clear:
                default:
                    return "";
            }
        }

        public string ToString(DataItemDiscriptor discriptor)
        {
            return (ToString(discriptor.TypeDataItemFormat));
        }

       public string ToString(TypeDataItemFormat dataItemFormat)
        {
            if (this.validState == TypeValidState.Valid)
            {
                switch (dataItemFormat)
                {
                    case TypeDataItemFormat.Hex:
                        // X4 pads to four hex digits, e.g. 255 gives "0x00FF".
                        return (("0x" + wert.ToString("X4")));

                    case TypeDataItemFormat.DaliFadeRate:
                        return (wert.ToString("D"));

                    case TypeDataItemFormat.ColourTemperature:
                        return (StringUtil.DoubleMiredToColourTemperaturString(wert));

                    case TypeDataItemFormat.Mired:
                        return (wert.ToString() + " Mired");

                    case TypeDataItemFormat.XY:
                        // The all-ones value 65535 is shown as "MASK" instead of a fraction.
                        if (wert == UInt16.MaxValue)
                        {
                            return ("MASK");
                        }
                        else
                        {
                            // Scales into [0, 1) and rounds to three places, e.g. 32768 gives 0.5
                            // and 21845 gives 0.333.
                            double dValue = wert / 65536.0;
                            dValue = Math.Round(dValue, 3);
                            return (dValue.ToString());
                        }

                    default:
                        return (ToString());
                }
            }
            else
            {
                // Non-valid states fall back to the marker text of ToString().
                return (ToString());
            }
        }


        public override double ToDouble()
        {
            if (this.validState == TypeValidState.Valid)
            {
                return (this.wert);
            }
            else
            {
                return (0.0);
            }
        }

        public bool ClearSetReplayHigh(TypeReply replyType, byte replyValue, bool parCheckRange)
        {
            // Returns false only when a Value reply was stored; Invalid and any other reply type
            // return true.
            bool handled = true;

            // The reset comes first, so a reply type other than Value or Invalid leaves the item
            // Clear with 0.
            validState = TypeValidState.Clear;
            this.wert = 0;

            switch (replyType)
            {
                case TypeReply.Value:
                    this.validState = TypeValidState.Valid;
                    // The low eight bits stay zero so SetReplayLow can OR its byte in; e.g. 0x12
                    // gives 0x1200.
                    this.wert = (UInt16)(replyValue << 8);
                    // parCheckRange here only decides whether listeners hear about the half-built
                    // value.
                    if (parCheckRange)
                    {
                        SendChangeMessage();
                    }
                    handled = false;
                    break;

                case TypeReply.Invalid:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    if (parCheckRange)
                    {
                        SendChangeMessage();
                    }
                    break;
            }

            return (handled);
        }

        public bool SetReplayLow(TypeReply replyType, byte replyValue)
        {
            bool handled = true;

            // Port has no case and, like Invalid, leaves the item untouched and returns true.
            switch (this.validState)
            {
                case TypeValidState.Clear:
                case TypeValidState.Valid:
                    switch (replyType)
                    {
                        case TypeReply.Value:
                            this.validState = TypeValidState.Valid;
                            // E.g. 0x1200 | 0x34 gives 0x1234; on a Clear item holding 0 the
                            // result is just the low byte.
                            this.wert |= replyValue;
                            SendChangeMessage();
                            handled = false;
                            break;

                        case TypeReply.Invalid:
                            this.validState = TypeValidState.Invalid;
                            this.wert = 0;
                            SendChangeMessage();
                            break;
                    }
                    break;

                case TypeValidState.Invalid:
                    break;
            }

            return (handled);
        }

        /// <summary>
        /// Same rules as the byte overload, but validity comes from the ValidByte and a change
        /// message follows either outcome in the Clear and Valid states.
        /// </summary>
        public void SetReplayLow(ValidByte buffer)
        {
            switch (this.validState)
            {
                case TypeValidState.Clear:
                case TypeValidState.Valid:
                    if (buffer.Valid)
                    {
                        this.validState = TypeValidState.Valid;
                        this.wert |= buffer.Wert;
                    }
                    else
                    {
                        this.validState = TypeValidState.Invalid;
                        this.wert = 0;
                    }
                    SendChangeMessage();
                    break;

                case TypeValidState.Invalid:
                    break;
            }
        }

        public void SetByDtr(ValidByte dtr1, ValidByte dtr)
        {
            if ((dtr != null) && dtr.Valid && (dtr1 != null) && dtr1.Valid)
            {
                // E.g. dtr1 0x01 and dtr 0x2C give 0x012C (300); a null or non-valid byte clears
                // the item instead.
                ValidWert = (UInt16)((dtr1.Wert << 8) | dtr.Wert);
            }
            else
            {
                Clear();
            }
        }

        public override void Clear()
        {
            this.wert = 0;

            base.Clear();
        }

        // 
        // Änderungs ereignis mit protokollierung
        //

        public void ClearSetReplayHighWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            // A high-byte reply still waiting for its low byte is logged as LostReplyLowByte at
            // its own stored time before the new pair starts; the logged value is the current
            // wert, the earlier high-byte result.
            if (storedNr != 0)
            {
                if (dataChangeLog != null)
                {
                    dataChangeLog.AddChange(storedAbsoluteTime, storedTime, this.element, this.dataItem, TypeDataChange.LostReplyLowByte, this.wert, triggerElement);
                 }
                storedNr = 0;
            }

            storedAbsoluteTime = parAbsoluteTime;
            storedTime = time;
            // Snapshot taken before the value is overwritten, so the low-byte call compares
            // against the value from before this reply pair.
            storedWert = wert;
            if (validState != TypeValidState.Valid)
            {
                storedChange = TypeDataChange.Set;
            }
            else
            {
                storedChange = TypeDataChange.Nothing;
            }

            // Reply types other than Value, Nothing and Invalid leave the item Clear, which
            // SetReplayLowWithChangeLog then turns Invalid.
            validState = TypeValidState.Clear;

            switch (replyType)
            {
                case TypeReply.Value:
                    this.validState = TypeValidState.Valid;
                    this.wert = (UInt16)(replyValue << 8);
                    break;

                case TypeReply.Nothing:
                case TypeReply.Invalid:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    break;
            }

            // With this option off, listeners hear nothing until the low byte arrives.
            if (Options.GetOptionBool("HighByteSensitive16Bit"))
            {
                SendChangeMessage();
            }

            if (dataChangeLog != null)
            {
                // The returned number marks the pair as pending until the low-byte call resets
                // storedNr.
                storedNr = dataChangeLog.AddChange(parAbsoluteTime, time, this.element, this.dataItem, TypeDataChange.ReplyHighByte, this.wert, triggerElement);
            }
        }

        public void SetReplayLowWithChangeLog(Element triggerElement, TypeReply replyType, byte replyValue)
        {
            // A low byte without an accepted high byte cannot form a value, so a Clear item
            // becomes Invalid and a Value reply is then ignored.
            if (validState == TypeValidState.Clear)
            {
                validState = TypeValidState.Invalid;
            }

            switch (replyType)
            {
                case TypeReply.Value:
                    if (validState == TypeValidState.Valid)
                    {
                        this.wert |= replyValue;
                    }
                    break;

                case TypeReply.Nothing:
                case TypeReply.Invalid:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    break;
            }

            SendChangeMessage();

            // E.g. Valid 0x1234, high 0x12, then low 0x35 gives 0x1235 and Change, low 0x34 gives
            // Unchange; a Set from the high-byte call stays Set.
            if (validState == TypeValidState.Valid)
            {
                if (storedChange == TypeDataChange.Nothing)
                {
                    if (wert != storedWert)
                    {
                        storedChange = TypeDataChange.Change;
                    }
                    else
                    {
                        storedChange = TypeDataChange.Unchange;
                    }
                }
            }
            else
            {
                storedChange = TypeDataChange.Invalid;
            }

            if (dataChangeLog != null)
            {
                // The entry carries the high-byte call's time, not the time of this reply.
                dataChangeLog.AddChange(storedAbsoluteTime, storedTime, this.element, this.dataItem, storedChange, this.wert, triggerElement);
            }

            storedNr = 0;
        }


        public void SetWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, ushort wert)
        {
            TypeDataChange dataChange = TypeDataChange.Nothing;

            // Classified before ValidWert overwrites state and value; e.g. Valid 10 receiving 10
            // logs Unchange, receiving 11 logs Change.
            if (validState != TypeValidState.Valid)
            {
                dataChange = TypeDataChange.Set;
            }
            else if (this.wert != wert)
            {
                dataChange = TypeDataChange.Change;
            }
            else
            {
                dataChange = TypeDataChange.Unchange;
            }

            ValidWert = wert;

            if (dataChangeLog != null)
            {
                dataChangeLog.AddChange(parAbsoluteTime , time, this.element, this.dataItem, dataChange, this.wert, triggerElement);
            }
        }

        //
        // XML
        //

        public override bool WriteXml(XmlWriter writer)
        {
            if ((writer != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                writer.Xml.WriteAttributeString(dataItem.Name, wert.ToString());
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Accepts 0 to 65535 only; out-of-range numbers such as 70000 or -1 are ignored, and true
        /// is returned either way.
        /// </summary>
        public override bool ReadXml(XmlReader reader)
        {
            if ((reader != null) && (dataItem != null))
            {
                int buffer = 0;
                if (reader.Xml.ReadAttrIntX(dataItem.Name, ref buffer))
                {
                    if ((buffer >= 0) && (buffer <=  UInt16.MaxValue))
                    {
                        ValidWert = (UInt16)buffer;
                    }
                }
            }

            return (true);
        }
        /// <summary>
        /// Returns true only when a number in range was stored; absent, empty, non-numeric or
        /// out-of-range text leaves the item unchanged and returns false, since int.Parse failures
        /// are caught here.
        /// </summary>
        public override bool ReadXml(System.Xml.XmlReader parXml)
        {
            if (parXml != null && dataItem != null)
            {
                string buffer = parXml.GetAttribute(dataItem.Name);
                if (!string.IsNullOrEmpty(buffer))
                {
                    try
                    {
                        int ibuffer = int.Parse(buffer);
                        if ((ibuffer >= 0) && (ibuffer <= UInt16.MaxValue))
                        {
                            ValidWert = (UInt16)ibuffer;
                            return (true);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Sets Valid through the inherited property and the number directly, without going through
        /// ValidWert.
        /// </summary>
        public ValidUInt16(bool valid, UInt16 wert)
        {
            this.Valid = valid;
            this.wert = wert;
        }

        public ValidUInt16(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }

        public ValidUInt16(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }

        public ValidUInt16(UInt16 parValue)
        {
            ValidWert = parValue;
        }
        public ValidUInt16()
        {
        }
    }
}
