/*
 * Wraps a 16-bit signed value with a valid state and can build it from two byte replies. A
 * high-byte reply sets the value to the byte shifted left by eight, and a later low-byte reply ORs
 * the low byte in. The change-log pair ClearSetReplayHighWithChangeLog and
 * SetReplayLowWithChangeLog shares the NonSerialized stored fields. The high step records the
 * time, the previous value and a provisional change kind, and logs a ReplyHighByte entry. The low
 * step completes the classification and logs the final entry. When a high step arrives while
 * storedNr is still nonzero, the earlier pending pair is logged as LostReplyLowByte.
 */
using System;



namespace Common
{
    ///<summary>
    ///<para>Holds a short together with a valid state. </para>
    ///</summary>    
    public class ValidInt16 : ValidBase
    {
        /// <summary>
        /// Number returned by the change log for the pending high-byte entry; zero means no high
        /// byte is awaiting its low byte, or that no log is attached.
        /// </summary>
        [NonSerialized]
        public uint storedNr;
        [NonSerialized]
        public DateTime storedAbsoluteTime;
        [NonSerialized]
        public uint storedTime;
        [NonSerialized]
        public short storedWert;
        [NonSerialized]
        public TypeDataChange storedChange;
        public short wert;

        ///<summary> The service value is set and the valid state is unchanged </summary>
        public short Wert
        {
            set
            {
                this.wert = value;
            }
            get
            {
                return this.wert;
            }
        }
        ///<summary> The value is set valid and a change message is sent </summary>
        public short ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                // The message is sent on every set, even when the value and the state are
                // unchanged.
                this.SendChangeMessage();
            }
        }
        ///<summary> Takes value and valid state from another ValidInt16 </summary>
        public ValidInt16 SetValidInt16
        {
            set
            {
                this.wert = value.wert;
                this.validState = value.validState;
                this.SendChangeMessage();
            }
        }
        public override StringObject ToStringObject()
        {
            return new StringObject(ToString(), Valid);
        }
        public override StringObject ToStringObject(DataItemDiscriptor discriptor)
        {
            // The special formats apply only to a valid value with a descriptor; otherwise the
            // call falls back to ToString, so an invalid value still shows "??".
            if (validState == TypeValidState.Valid && discriptor != null)
            {
                switch (discriptor.TypeDataItemFormat)
                {
                    case TypeDataItemFormat.Hex:
                        // X4 prints the 16-bit pattern, so 300 gives "0x012C" and -1 gives
                        // "0xFFFF".
                        return new StringObject("0x" + wert.ToString("X4"), Valid);
                    case TypeDataItemFormat.ColourTemperature:
                        return new StringObject(StringUtil.DoubleMiredToColourTemperaturString(wert), Valid);
                }
            }
            return new StringObject(ToString(), Valid);
        }
        ///<summary> Conversion to string.<br/>
        ///<remark>Better to use ToStringObject or ToString(format) </remark> </summary>
        public override string ToString()
        {
            switch (validState)
            {
                case TypeValidState.Clear:
                    return "";
                case TypeValidState.Valid:
                    return wert.ToString();
                case TypeValidState.Invalid:
                    return "??";
                case TypeValidState.Port:
                    return "Ports!";
            }
            return "";
        }
        public string ToString(string format)
        {
            switch (validState)
            {
                case TypeValidState.Clear:
                    return "";
                case TypeValidState.Valid:
                    return wert.ToString(format);
                case TypeValidState.Invalid:
                    return "??";
                case TypeValidState.Port:
                    return "Ports!";
            }
            return "";
        }
        public override double ToDouble()
        {
            // A value that is not valid returns 0, which cannot be told apart from a valid 0.
            if(validState == TypeValidState.Valid)
            {
                return wert;
            }
            return 0;
        }
        public void ClearSetReplayHigh(TypeReply replyType, byte replyValue, bool changeMessage)
        {
            // The reset comes before the switch, so a reply type not listed leaves the object
            // Clear with the value 0.
            this.validState = TypeValidState.Clear;
            this.wert = 0;
            switch (replyType)
            {
                case TypeReply.Value:
                    this.validState = TypeValidState.Valid;
                    // Example: replyValue 0x12 gives 0x1200 (4608); replyValue 0x80 gives 0x8000,
                    // which the cast turns into -32768.
                    this.wert = (Int16)(replyValue << 8);
                    if (changeMessage)
                    {
                        SendChangeMessage();
                    }
                    break;
                // These reply types leave the state Clear with the value 0, without a message.
                case TypeReply.Nothing:
                    break;
                case TypeReply.Invalid:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    if (changeMessage)
                    {
                        SendChangeMessage();
                    }
                    break;

            }
        }
        public void SetReplayLow(TypeReply replyType, byte replyValue)
        {
            // A low byte is applied only in the Clear or Valid state; Invalid and Port ignore it,
            // and a Nothing reply changes nothing and sends no message.
            switch (validState)
            {
                case TypeValidState.Clear:
                case TypeValidState.Valid:
                    switch (replyType)
                    {
                        case TypeReply.Value:
                            this.validState = TypeValidState.Valid;
                            // The OR relies on the low eight bits being zero after the high step;
                            // for example, 0x1200 with 0x34 gives 0x1234 (4660).
                            this.wert |= replyValue;
                            SendChangeMessage();
                            break;
                        case TypeReply.Invalid:
                            this.validState = TypeValidState.Invalid;
                            this.wert = 0;
                            SendChangeMessage();
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        public void SetReplayLow(ValidByte buffer)
        {
            switch (validState)
            {
                case TypeValidState.Clear:
                case TypeValidState.Valid:
                    // Any buffer that is not valid makes the whole value invalid, and a message is
                    // sent in both branches.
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
            }
        }
        public void SetByDtr(ValidByte dtr1, ValidByte dtr)
        {
            if (dtr != null && dtr.Valid && dtr1 != null && dtr1.Valid)
            {
                // With byte values, 0x01 and 0x2C give 0x012C (300), and 0xFF and 0xFF give 65535,
                // which the short cast turns into -1.
                this.ValidWert = (short)(((ushort)(dtr1.Wert << 8) | dtr.Wert));
            }
            else
            {
                // A missing or non-valid byte clears the object to the value 0 rather than marking
                // it Invalid.
                this.Clear();
            }
        }
        public override void Clear()
        {
            wert = 0;
            base.Clear();
        }
        public void ClearSetReplayHighWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            // A nonzero storedNr means the previous high byte never got its low byte, so that
            // entry is logged as LostReplyLowByte at its own stored time, with the value that has
            // only the high byte.
            if (this.storedNr != 0)
            {
                if (this.dataChangeLog != null)
                {
                    this.dataChangeLog.AddChange(this.storedAbsoluteTime,
                                     this.storedTime,
                                     this.element,
                                     this.dataItem,
                                     TypeDataChange.LostReplyLowByte,
                                     this.wert,
                                     triggerElement);
                }
                this.storedNr = 0;
            }
            this.storedAbsoluteTime = parAbsoluteTime;
            this.storedTime = time;
            // The value from before this reply is kept so that the low step can decide between
            // Change and Unchange.
            this.storedWert = this.wert;
            if (validState != TypeValidState.Valid)
            {
                this.storedChange = TypeDataChange.Set;
            }
            else
            {
                // Nothing is provisional here; SetReplayLowWithChangeLog replaces it once the full
                // value is known.
                this.storedChange = TypeDataChange.Nothing;
            }
            this.validState = TypeValidState.Clear;

            switch (replyType)
            {
                case TypeReply.Value:
                    this.validState = TypeValidState.Valid;
                    this.wert = (Int16)(replyValue << 8);
                    break;
                case TypeReply.Invalid:
                // Unlike ClearSetReplayHigh, a Nothing reply here marks the value Invalid.
                case TypeReply.Nothing:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    break;
            }
            // A message after the high byte goes out only when the HighByteSensitive16Bit option
            // is true; otherwise observers see only the combined value after the low step.
            if (Options.GetOptionBool("HighByteSensitive16Bit"))
            {
                this.SendChangeMessage();
            }
            if (dataChangeLog != null)
            {
                // The returned number is kept in storedNr so that the next high step can tell
                // whether a low byte followed.
                this.storedNr = this.dataChangeLog.AddChange(parAbsoluteTime,
                                                 time,
                                                 this.element,
                                                 this.dataItem,
                                                 TypeDataChange.ReplyHighByte,
                                                 this.wert,
                                                 triggerElement);
            }
        }
        public void SetReplayLowWithChangeLog(DateTime parAbsoluteTime, Element triggerElement,
                                                  TypeReply replyType, byte replyValue)
        {
            // A Clear state turns into Invalid, and a Value reply ORs only into a Valid state, so
            // a low byte without a valid high byte never yields a valid result.
            if (this.validState == TypeValidState.Clear)
            {
                this.validState = TypeValidState.Invalid;
            }
            switch (replyType)
            {
                case TypeReply.Value:
                    if (validState == TypeValidState.Valid)
                    {
                        this.wert |= replyValue;
                    }
                    break;
                case TypeReply.Invalid:
                case TypeReply.Nothing:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    break;
            }
            this.SendChangeMessage();
            if (validState == TypeValidState.Valid)
            {
                // Set from the high step is kept. Example: stored 0x1234, high 0x12 and low 0x34
                // give Unchange, while low 0x35 gives Change.
                if (this.storedChange == TypeDataChange.Nothing)
                {
                    if (this.wert != this.storedWert)
                    {
                        this.storedChange = TypeDataChange.Change;
                    }
                    else
                    {
                        this.storedChange = TypeDataChange.Unchange;
                    }
                }
            }
            else
            {
                this.storedChange = TypeDataChange.Invalid;
            }
            if (this.dataChangeLog != null)
            {
                // The final entry is logged under the absolute and relative time recorded by the
                // high-byte step.
                this.dataChangeLog.AddChange(this.storedAbsoluteTime,
                                            this.storedTime,
                                            this.element,
                                            this.dataItem,
                                            this.storedChange,
                                            this.wert,
                                            triggerElement);
            }
            // Resetting storedNr stops the next high step from logging LostReplyLowByte for this
            // completed pair.
            this.storedNr = 0;
        }
        public void SetWertWithChangeLog(DateTime parAbsoluteTime,uint time, Element triggerElement, short wert)
        {
            TypeDataChange typeDataChange;
            
            // The classification happens before ValidWert overwrites the value and the state; the
            // log entry then records the new value.
            if (validState != TypeValidState.Valid)
            {
                typeDataChange = TypeDataChange.Set;
            }
            else if (this.wert != wert)
            {
                typeDataChange = TypeDataChange.Change;
            }
            else
            {
                typeDataChange = TypeDataChange.Unchange;
            }
            this.ValidWert = wert;
            if (this.dataChangeLog != null)
            {
                this.dataChangeLog.AddChange(parAbsoluteTime, time, element, dataItem, typeDataChange, wert, triggerElement);
            }
        }

        // Attribut fehlt, wenn Wert nicht Valid ist.
        public override bool WriteXml(XmlWriter writer)
        {
            if (writer != null && dataItem != null && validState == TypeValidState.Valid)
            {
                // The attribute name is the descriptor's Name, and the text is the plain decimal
                // value; the result says whether anything was written.
                writer.Xml.WriteAttributeString(dataItem.Name, wert.ToString());
                return true;
            }
            return false;
        }
        public override bool ReadXml(XmlReader reader)
        {
            if (reader != null && dataItem != null)
            {
                int readValue = 0;
                // Values outside the short range are skipped. A successful read goes through
                // ValidWert, so it marks the value valid and sends a message, and the method
                // returns true either way.
                if (reader.Xml.ReadAttrIntX(dataItem.Name, ref readValue) && readValue >= short.MinValue && readValue <= short.MaxValue)
                {
                    ValidWert = (short)readValue;
                }
            }
            return true;
        }
        public override bool WriteJson(JsonItem parJsonItem)
        {
            // Short-circuit evaluation calls BuildAddProperty only for a valid value with both a
            // JSON item and a descriptor, and the result is that call's result.
            return parJsonItem != null && dataItem != null && validState == TypeValidState.Valid && parJsonItem.BuildAddProperty(dataItem.Name, wert.ToString());
        }

        public ValidInt16(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }
        public ValidInt16(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            // Only this constructor attaches a change log; without one, the change-log methods
            // still update the value and state but log nothing.
            this.dataChangeLog = dataChangeLog;
        }
        public ValidInt16(short parValue)
        {
            // The value constructor marks the value valid at once and sends a change message.
            this.ValidWert = parValue;
        }
        public ValidInt16()
        {

        }


    }

}
