/*
 * Holds one bool with a validity state and fills it from DALI replies, XML attributes, JSON output
 * or another holder. Each setter that changes the value calls SendChangeMessage, which reaches the
 * owning Element only when one was given to the constructor. The WithChangeLog methods first work
 * out the kind of change by comparing the new value with the stored one, then store it, then log
 * it. That order matters: once the value is stored, GetDataChange can no longer see the old value.
 */
using System;

namespace Common
{
    /// <summary>
    /// Holds a bool and its validity state, e.g. the answer to a DALI yes/no query or one bit of
    /// a status byte.
    /// </summary>
    public class ValidBool : ValidBase
    {
        /// <summary>
        /// Public field; ValidBase.Copy copies it by reflection together with the state.
        /// </summary>
        public bool wert;
        public bool Wert
        {
            get { return this.wert; }
            set { this.wert = value; }
        }
        /// <summary>
        /// Sends a change message on every set, even when value and state are unchanged.
        /// </summary>
        public bool ValidWert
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
        public bool ValidUnchangedWert
        {
            get { return this.wert; }
            set
            {
                // Example: after Clear (state Clear, wert false), setting false still counts as a
                // change because the state differs. A valid true set to true sends nothing.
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
        public ValidBool SetValidBool
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                // The state is copied as it is, so an Invalid or Clear source leaves this holder
                // Invalid or Clear. Data item, element and change log stay this holder's own.
                this.wert = value.wert;
                this.validState = value.validState;
                SendChangeMessage();
            }
        }

        public override StringObject ToStringObject()
        {
            return (new StringObject(ToString(), Valid));
        }
        public override string ToString()
        {
            // Only a Valid value gives a localized yes/no; the other states give fixed marker
            // strings.
            switch (this.validState)
            {
                case TypeValidState.Valid:
                    return Resource.GetString(wert ? "IDS_Yes" : "IDS_No");
                case TypeValidState.Invalid:
                    return "??";
                case TypeValidState.Port:
                    return "Ports!";
                case TypeValidState.Clear:
                default:
                    return "";
            }
        }

        public override double ToDouble()
        {
            // Invalid and cleared values give 0.0, the same as a valid false.
            return ((this.validState == TypeValidState.Valid) && wert) ? 1.0 : 0.0;
        }

        /// <summary>
        /// A DALI yes/no query: any answer byte is yes, no answer (Timeout) is no, a collision is
        /// Invalid. Returns true (faulty) only for an invalid reply.
        /// </summary>
        public bool ClearSetReplay(TypeReply replyType, byte replyValue)
        {
            switch (replyType)
            {
                // The answer byte itself is ignored; any received byte means yes.
                case TypeReply.Value:
                    ValidWert = true;
                    return (false);
                case TypeReply.Nothing:
                case TypeReply.Timeout:
                    ValidWert = false;
                    return (false);
                default:
                    // The state is set directly rather than through ValidWert, because that setter
                    // would mark the value Valid.
                    this.validState = TypeValidState.Invalid;
                    this.wert = false;
                    SendChangeMessage();
                    return (true);
            }
        }
        /// <summary>
        /// One bit (0..7) of an answer byte, e.g. of the DALI status byte.
        /// </summary>
        public bool ClearSetReplay(TypeReply replyType, byte replyValue, byte bit)
        {
            if (replyType == TypeReply.Value)
            {
                // Example: replyValue 0x05, bit 2 gives 0x05 & 0x04 = 4, so true; bit 1 gives 0,
                // so false. For bit 8 and up the mask lies outside the byte, so the result is
                // false.
                ValidWert = ((replyValue & (1 << bit)) != 0);
                return (false);
            }
            // Unlike the yes/no overload, Nothing and Timeout count as invalid here.
            this.validState = TypeValidState.Invalid;
            this.wert = false;
            SendChangeMessage();
            return (true);
        }
        public bool ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer errorContainer)
        {
            // Without an error container the error is not recorded, but faulty is still returned.
            bool faulty = ClearSetReplay(replyType, replyValue);
            if (faulty && (errorContainer != null))
            {
                errorContainer.AddError("Invalid DALI replay for " + Name + " (" + replyType.ToString() + ")", this.element);
            }
            return (faulty);
        }

        public override void Clear()
        {
            // The value is reset before base.Clear, so receivers of its change message already see
            // false.
            this.wert = false;
            base.Clear();
        }

        //
        // Änderungs ereignis mit protokollierung
        //

        private TypeDataChange GetDataChange(bool newWert)
        {
            // A value that is not Valid is logged as Set whatever it held, so the first reply
            // after Clear or Invalid is always a Set.
            if (validState != TypeValidState.Valid)
            {
                return TypeDataChange.Set;
            }
            return (this.wert != newWert) ? TypeDataChange.Change : TypeDataChange.Unchange;
        }

        private void AddChange(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeDataChange dataChange)
        {
            // Without a change log this is a no-op; the change message has already been sent by
            // the caller.
            if (dataChangeLog != null)
            {
                dataChangeLog.AddChange(parAbsoluteTime, time, this.element, this.dataItem, dataChange, this.wert, triggerElement);
            }
        }

        /// <summary>
        /// A yes/no reply with change log: an answer byte is yes, no answer is no, an invalid
        /// reply is logged Invalid.
        /// </summary>
        public void ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            if ((replyType == TypeReply.Nothing) || (replyType == TypeReply.Timeout))
            {
                // No answer is a valid no, logged as Set, Change or Unchange.
                SetWertWithChangeLog(parAbsoluteTime, time, triggerElement, false);
            }
            else
            {
                // Passes true as the value; for a Value reply that means yes, and any other reply
                // type is handled by the invalid branch of the overload.
                ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, true, false);
            }
        }

        /// <summary>
        /// A reply whose meaning the caller already worked out (e.g. one bit of the answer); it
        /// counts only when a value was received.
        /// </summary>
        public void ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, bool wert)
        {
            ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, wert, false);
        }

        /// <summary>
        /// As above; noChangeMessage holds back the change message when the caller sends one
        /// message for several values.
        /// </summary>
        public void ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, bool wert, bool noChangeMessage)
        {
            TypeDataChange dataChange;
            if (replyType == TypeReply.Value)
            {
                // Computed before wert is overwritten, because it compares against the old value.
                dataChange = GetDataChange(wert);
                this.validState = TypeValidState.Valid;
                this.wert = wert;
            }
            else
            {
                // Logged as Invalid whatever the previous state was.
                dataChange = TypeDataChange.Invalid;
                this.validState = TypeValidState.Invalid;
                this.wert = false;
            }
            if (!noChangeMessage)
            {
                SendChangeMessage();
            }
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        public void SetWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, bool wert)
        {
            // ValidWert sends a message even when the log entry is Unchange.
            TypeDataChange dataChange = GetDataChange(wert);
            ValidWert = wert;
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        public void ValidUnchangedWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, bool wert)
        {
            // A log entry is added even when ValidUnchangedWert sends no message.
            TypeDataChange dataChange = GetDataChange(wert);
            ValidUnchangedWert = wert;
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        public void SetValidBoolWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, ValidBool validBool)
        {
            if (validBool == null)
            {
                return;
            }
            // Any source that is not Valid, including a cleared one, is logged as Invalid, even
            // though SetValidBool copies a Clear state unchanged.
            TypeDataChange dataChange = validBool.Valid ? GetDataChange(validBool.wert) : TypeDataChange.Invalid;
            SetValidBool = validBool;
            AddChange(parAbsoluteTime, time, triggerElement, dataChange);
        }

        //
        // XML
        //

        public override bool WriteXml(XmlWriter writer)
        {
            // Invalid and cleared values write no attribute; reading the file back then leaves the
            // holder as it was.
            if ((writer != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                writer.Xml.WriteAttributeString(dataItem.Name, wert ? "true" : "false");
                return (true);
            }
            return (false);
        }

        public override bool ReadXml(XmlReader reader)
        {
            if ((reader != null) && (dataItem != null))
            {
                bool buffer = false;
                // Only a successful read makes the holder Valid; a missing attribute leaves it as
                // it was. The method returns true either way.
                if (reader.Xml.ReadAttrBoolX(dataItem.Name, ref buffer))
                {
                    ValidWert = buffer;
                }
            }
            return (true);
        }

        public override bool ReadXml(System.Xml.XmlReader parXml)
        {
            if ((parXml != null) && (dataItem != null))
            {
                // A missing attribute gives null, which matches neither branch, so false is
                // returned and the value is untouched. "true" and "false" are compared
                // case-insensitively; other spellings are rejected.
                string buffer = parXml.GetAttribute(dataItem.Name);
                if ((string.Compare(buffer, "true", true) == 0) || (buffer == "1"))
                {
                    ValidWert = true;
                    return (true);
                }
                if ((string.Compare(buffer, "false", true) == 0) || (buffer == "0"))
                {
                    ValidWert = false;
                    return (true);
                }
            }
            return (false);
        }

        public override bool WriteJson(JsonItem parJsonItem)
        {
            // As with XML, only a Valid value is written.
            if ((parJsonItem != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                return (parJsonItem.BuildAddProperty(dataItem.Name, wert ? "true" : "false"));
            }
            return (false);
        }

        /// <summary>
        /// No data item or change log is set, so XML writing and change logging do nothing here.
        /// </summary>
        public ValidBool(bool valid, bool wert)
        {
            // The Valid setter gives Valid or Invalid, never Clear, and sends no message.
            this.Valid = valid;
            this.wert = wert;
        }
        public ValidBool(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }
        public ValidBool(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }
        public ValidBool(bool parValue)
        {
            // Becomes Valid; the change message goes nowhere because no element is set.
            ValidWert = parValue;
        }
        public ValidBool()
        {
        }
    }
}
