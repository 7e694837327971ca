/*
 * Keeps a byte in wert together with a validity state (Clear, Valid, Invalid or Port) and reports
 * accepted updates through SendChangeMessage. Values arrive through direct setters, through
 * ClearSetReplay for a single expected reply, or through SetReplay, which collects replies after
 * Clear and turns a second one into Port. The WithChangeLog methods first work out whether the
 * update is a Set, Change, Unchange or Invalid, then assign the value and pass that kind and the
 * new byte to dataChangeLog. XML and JSON output is written only in the Valid state, and the
 * ToString forms follow the state and an optional display format.
 */
using System;

namespace Common
{
    /// <summary>
    /// Holds a byte and its validity state, e.g. the answer to a DALI query.
    /// </summary>
    public class ValidByte : ValidBase
    {
        /// <summary>
        /// SetValidByte and the constructors write this directly; a direct write neither changes
        /// the state nor sends a message.
        /// </summary>
        public byte wert;
        /// <summary>
        /// Setting Wert leaves the validity state untouched and raises no change message.
        /// </summary>
        public byte Wert
        {
            get { return this.wert; }
            set { this.wert = value; }
        }
        /// <summary>
        /// Marks the value valid and always sends a change message.
        /// </summary>
        public byte ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                SendChangeMessage();
            }
        }
        /// <summary>
        /// Marks the value valid and sends a change message only when value or state changed.
        /// </summary>
        public byte ValidUnchangedWert
        {
            get { return this.wert; }
            set
            {
                // Example: wert 5 and Valid, set to 5 again: nothing happens. Set to 6, or set to
                // 5 while Invalid: the value is stored, the state becomes Valid and one message is
                // sent.
                if ((this.wert != value) || (this.validState != TypeValidState.Valid))
                {
                    this.wert = value;
                    this.validState = TypeValidState.Valid;
                    SendChangeMessage();
                }
            }
        }
        /// <summary>
        /// Copies value and state from another holder; a null source is ignored.
        /// </summary>
        public ValidByte SetValidByte
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                // The source's state is copied as it is, so an Invalid or Port source makes this
                // holder Invalid or Port too; a message is sent in every case.
                this.wert = value.wert;
                this.validState = value.validState;
                SendChangeMessage();
            }
        }

        public bool CheckBit(int bit)
        {
            // bit counts from 0 at the least significant bit; e.g. wert 0x05 and bit 2: 0x05 &
            // 0x04 = 0x04, so the result is true.
            return ((this.wert & (1 << bit)) != 0);
        }
        public void SetBit(int bit)
        {
            // Sets the bit without touching the validity state; e.g. wert 0x01 with bit 3 gives
            // 0x09.
            this.wert |= (byte)(1 << bit);
            SendChangeMessage();
        }
        public void ClearBit(int bit)
        {
            // The inverted mask is cut down to a byte; e.g. wert 0x05 with bit 0: 0x05 & 0xFE =
            // 0x04.
            this.wert &= (byte)~(1 << bit);
            SendChangeMessage();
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
            // Only the Valid state shows the number; the other states give fixed markers, and
            // Clear or an unknown state gives an empty string.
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
            // The format string goes to byte.ToString, e.g. wert 10 with "X2" gives "0A"; a value
            // that is not valid shows its state marker instead.
            return (this.validState == TypeValidState.Valid) ? wert.ToString(format) : ToString();
        }
        public string ToString(DataItemDiscriptor discriptor)
        {
            // Without a descriptor the plain decimal form is used.
            return (discriptor != null) ? ToString(discriptor.TypeDataItemFormat) : ToString();
        }
        public string ToString(TypeDataItemFormat dataItemFormat)
        {
            if (this.validState != TypeValidState.Valid)
            {
                return (ToString());
            }
            // e.g. wert 10 as Hex gives "0x0A"; the DALI formats are converted by DaliUtil, and
            // any other format falls back to the decimal text.
            switch (dataItemFormat)
            {
                case TypeDataItemFormat.Hex:
                    return ("0x" + wert.ToString("X2"));
                case TypeDataItemFormat.DaliProcent:
                    return (DaliUtil.DimmkurveDaliToPercentString(wert));
                case TypeDataItemFormat.DaliFadeTime:
                    return (DaliUtil.FadeTimeToSecondsString(wert));
                case TypeDataItemFormat.DaliFadeRate:
                    return (DaliUtil.FadeRateToStepsString(wert));
                default:
                    return (ToString());
            }
        }

        public override double ToDouble()
        {
            // A holder that is not valid yields 0.0, so by this number alone it cannot be told
            // apart from a valid zero.
            return (this.validState == TypeValidState.Valid) ? this.wert : 0.0;
        }

        /// <summary>
        /// Takes a single DALI reply. Returns true (faulty) unless a value byte was taken; then a
        /// given error container gets an error for the source element.
        /// </summary>
        public bool ClearSetReplay(TypeReply replyType, byte replyValue)
        {
            // The state is reset first. A reply type other than Value or Invalid therefore leaves
            // the holder Clear with its old wert, reports faulty and still sends a message.
            this.validState = TypeValidState.Clear;
            switch (replyType)
            {
                case TypeReply.Value:
                    this.validState = TypeValidState.Valid;
                    this.wert = replyValue;
                    SendChangeMessage();
                    return (false);

                case TypeReply.Invalid:
                    this.validState = TypeValidState.Invalid;
                    this.wert = 0;
                    break;
            }
            SendChangeMessage();
            return (true);
        }
        public bool ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer errorContainer)
        {
            // The holder's own element is named as the error source, without extra source text.
            return ClearSetReplay(replyType, replyValue, errorContainer, this.element, null);
        }
        public bool ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer errorContainer, Element source, string sourceText)
        {
            bool faulty = ClearSetReplay(replyType, replyValue);
            if (faulty && (errorContainer != null))
            {
                string text = "Invalid DALI replay for " + Name + " (" + replyType.ToString() + ")";
                if (sourceText != null)
                {
                    errorContainer.AddError(text, source, sourceText);
                }
                else
                {
                    errorContainer.AddError(text, source);
                }
            }
            return (faulty);
        }

        /// <summary>
        /// The first reply after Clear is taken; a further reply means several answers (state
        /// Port, shown as "Ports!").
        /// </summary>
        public override void SetReplay(TypeReply replyType, byte replyValue)
        {
            // Example: after Clear, Value 5 gives Valid 5; a second Value 7 (or an Invalid) then
            // gives Port with wert 0; once in Port, further replies change nothing. Other reply
            // types are ignored in every state.
            switch (this.validState)
            {
                case TypeValidState.Clear:
                    switch (replyType)
                    {
                        case TypeReply.Value:
                            this.validState = TypeValidState.Valid;
                            this.wert = replyValue;
                            SendChangeMessage();
                            break;
                        case TypeReply.Invalid:
                            this.validState = TypeValidState.Invalid;
                            this.wert = 0;
                            SendChangeMessage();
                            break;
                    }
                    break;

                case TypeValidState.Valid:
                case TypeValidState.Invalid:
                    if ((replyType == TypeReply.Value) || (replyType == TypeReply.Invalid))
                    {
                        this.validState = TypeValidState.Port;
                        this.wert = 0;
                        SendChangeMessage();
                    }
                    break;
            }
        }

        public override void Clear()
        {
            // wert is zeroed here; the rest is left to base.Clear.
            this.wert = 0;
            base.Clear();
        }

        //
        // Änderungs ereignis mit protokollierung
        //

        private TypeDataChange GetDataChange(byte newWert)
        {
            // Must be called before wert and the state are overwritten. A holder that is not yet
            // Valid counts as Set; otherwise the old and new byte decide between Change and
            // Unchange, e.g. 5 to 5 is Unchange.
            if (validState != TypeValidState.Valid)
            {
                return TypeDataChange.Set;
            }
            return (this.wert != newWert) ? TypeDataChange.Change : TypeDataChange.Unchange;
        }

        private void AddChange(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeDataChange dataChange)
        {
            if (dataChangeLog != null)
            {
                // Logs this.wert as it is now, so callers assign the new value first; without a
                // change log nothing is recorded.
                dataChangeLog.AddChange(parAbsoluteTime, time, this.element, this.dataItem, dataChange, this.wert, triggerElement);
            }
        }

        /// <summary>
        /// A reply with change log: a value is logged Set/Change/Unchange, no reply or an invalid
        /// reply is logged Invalid.
        /// </summary>
        public void ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            // Unlike ClearSetReplay, every reply type other than Value is stored as Invalid with
            // wert 0, and a message is always sent.
            TypeDataChange dataChange;
            if (replyType == TypeReply.Value)
            {
                dataChange = GetDataChange(replyValue);
                this.validState = TypeValidState.Valid;
                this.wert = replyValue;
            }
            else
            {
                dataChange = TypeDataChange.Invalid;
                this.validState = TypeValidState.Invalid;
                this.wert = 0;
            }
            SendChangeMessage();
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        public void SetWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, byte wert)
        {
            TypeDataChange dataChange = GetDataChange(wert);
            // ValidWert always sends a message, even when the kind is Unchange.
            ValidWert = wert;
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        /// <summary>
        /// Like ValidUnchangedWert: a change message only when something changed; always logged.
        /// </summary>
        public void ValidUnchangedWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, byte wert)
        {
            TypeDataChange dataChange = GetDataChange(wert);
            // The log gets an entry even when ValidUnchangedWert sent no message, e.g. an Unchange
            // entry when 5 is written over a valid 5.
            ValidUnchangedWert = wert;
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        /// <summary>
        /// Copies value and state from another holder (e.g. the DTR); a non-valid source is logged
        /// Invalid.
        /// </summary>
        public void SetValidByteWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, ValidByte validByte)
        {
            if (validByte == null)
            {
                return;
            }
            // The kind is taken before copying. A source that is not Valid is logged as Invalid,
            // while its state (e.g. Port) is still copied.
            TypeDataChange dataChange = validByte.Valid ? GetDataChange(validByte.wert) : TypeDataChange.Invalid;
            SetValidByte = validByte;
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        //
        // XML
        //

        public override bool WriteXml(XmlWriter writer)
        {
            if ((writer != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                // The attribute is named after the data item and holds the decimal value; unless
                // the holder is Valid, nothing is written and false is returned.
                writer.Xml.WriteAttributeString(dataItem.Name, wert.ToString());
                return (true);
            }
            return (false);
        }

        public override bool ReadXml(XmlReader reader)
        {
            if ((reader != null) && (dataItem != null))
            {
                int buffer = 0;
                // Returns true even when the attribute is missing or out of range; value and state
                // then stay as they were. E.g. 300 is ignored, and 200 becomes Valid 200.
                if (reader.Xml.ReadAttrIntX(dataItem.Name, ref buffer))
                {
                    if ((buffer >= 0) && (buffer <= byte.MaxValue))
                    {
                        ValidWert = (byte)buffer;
                    }
                }
            }
            return (true);
        }

        public override bool ReadXml(System.Xml.XmlReader parXml)
        {
            if ((parXml != null) && (dataItem != null))
            {
                byte buffer;
                // GetAttribute returns null for a missing attribute, and TryParse rejects it. Text
                // such as "256" or "-1" also fails, and false is returned.
                if (byte.TryParse(parXml.GetAttribute(dataItem.Name), out buffer))
                {
                    ValidWert = buffer;
                    return (true);
                }
            }
            return (false);
        }

        public override bool WriteJson(JsonItem parJsonItem)
        {
            if ((parJsonItem != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                // The value is added as its decimal string, only in the Valid state.
                return (parJsonItem.BuildAddProperty(dataItem.Name, wert.ToString()));
            }
            return (false);
        }

        /// <summary>
        /// No data item or change log is set, so XML writing and change logging do nothing here.
        /// </summary>
        public ValidByte(bool valid, byte wert)
        {
            this.Valid = valid;
            this.wert = wert;
        }
        public ValidByte(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }
        /// <summary>
        /// Gives the holder a change log, which the WithChangeLog methods need before they can
        /// record entries.
        /// </summary>
        public ValidByte(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }
        public ValidByte(byte parValue)
        {
            // Goes through ValidWert, so the holder starts in the Valid state and sends a change
            // message.
            ValidWert = parValue;
        }
        public ValidByte()
        {
        }
    }
}
