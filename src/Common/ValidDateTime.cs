/*
 * Wraps a DateTime with a valid state taken from ValidBase, and offers setters that differ in
 * whether they mark the value valid and whether they call SendChangeMessage. The reply-driven
 * methods map a TypeReply to a state. Value stores the replied date as valid, while Invalid and
 * Nothing store DateTime.MinValue as invalid. The change-log variants also return a TypeDataChange
 * that classifies the update: Set when the previous state was not valid, Change or Unchange by
 * comparing the old and new dates, and Invalid when the result is not valid. The string
 * conversions show the date only in the Valid state and fixed markers otherwise.
 */
using System;

namespace Common
{
    ///<summary>
    ///<para>Holds a DateTime together with a valid state. </para>
    ///</summary>  
    public class ValidDateTime : ValidBase
    {
        /// <summary>
        /// Writing this field directly changes neither the valid state nor sends a message; the
        /// properties below differ in exactly those two effects.
        /// </summary>
        public DateTime wert;

        ///<summary> The service value is set and the valid state is unchanged </summary>
        public DateTime Wert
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
        ///<summary> The DateTime is set valid </summary>
        public DateTime ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                // The message is sent on every set, even when the date and the state were already
                // the same.
                this.SendChangeMessage();
            }
        }
        ///<summary> The DateTime is set and a change message is sent; the valid state is unchanged </summary>
        public DateTime ValidUnchangedWert
        {
            set
            {
                // The state is left as it is, so a Clear or Invalid object can hold a date and
                // still render as empty or "??".
                wert = value;
                this.SendChangeMessage();
            }
            get
            {
                return this.wert;
            }
        }

        public ValidDateTime SetValidDateTime
        {
            set
            {
                // Reading value.wert throws on a null argument; the message is sent without
                // comparing old and new contents.
                this.wert = value.wert;
                this.validState = value.validState;
                SendChangeMessage();
            }
        }
        public override StringObject ToStringObject()
        {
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
                    // Uses the current culture's default DateTime format; any state not listed
                    // falls through to the empty string.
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
                    // The format reaches DateTime.ToString only in the Valid state, so
                    // "yyyy-MM-dd" gives text such as "2000-01-31" only then.
                    return wert.ToString(format);
                case TypeValidState.Invalid:
                    return "??";
                case TypeValidState.Port:
                    return "Ports!";
            }
            return "";
        }
        public void ClearSetReplay(TypeReply replyType, DateTime replyValue)
        {
            // The state is reset to Clear first, so a reply type not listed returns through the
            // default branch with the object Clear and without a message.
            this.validState = TypeValidState.Clear;
            switch (replyType)
            {
                case TypeReply.Value:
                    this.validState = TypeValidState.Valid;
                    this.wert = replyValue;
                    break;
                case TypeReply.Invalid:
                case TypeReply.Nothing:
                    this.validState = TypeValidState.Invalid;
                    this.wert = DateTime.MinValue;
                    break;
                default:
                    return;
            }
            SendChangeMessage();
        }
        public override void Clear()
        {
            // Clear resets the date to DateTime.MinValue, the same value an invalid reply stores,
            // before the base class clears the rest.
            wert = DateTime.MinValue;
            base.Clear();
        }
        public TypeDataChange ClearSetReplayWithChangeLog(uint time, TypeReply replyType, DateTime replyValue)
        {
            TypeDataChange typeDataChange = TypeDataChange.Nothing;
            // The previous state must be read before it is overwritten with Clear below, because
            // it alone decides Set.
            if (this.validState != TypeValidState.Valid)
            {
                typeDataChange = TypeDataChange.Set;
            }
            this.validState = TypeValidState.Clear;
            switch (replyType)
            {
                case TypeReply.Value:
                    // Example: Valid holding 10:00 and a reply of 10:00 gives Unchange, a reply of
                    // 11:00 gives Change, and a previously Invalid object stays Set whatever the
                    // date.
                    if (typeDataChange == TypeDataChange.Nothing)
                    {
                        if (this.wert != replyValue)
                        {
                            typeDataChange = TypeDataChange.Change;
                        }
                        else
                        {
                            typeDataChange = TypeDataChange.Unchange;
                        }
                    }
                    this.validState = TypeValidState.Valid;
                    this.wert = replyValue;
                    break;
                case TypeReply.Invalid:
                case TypeReply.Nothing:
                    // An invalid or empty reply overrides any Set found above.
                    typeDataChange = TypeDataChange.Invalid;
                    this.validState = TypeValidState.Invalid;
                    this.wert = DateTime.MinValue;
                    break;
                default:
                    // The state has already been set to Clear here, yet no message is sent.
                    return TypeDataChange.Nothing;
            }
            SendChangeMessage();
            return typeDataChange;
        }
        public TypeDataChange SetWertWithChangeLog(uint time, DateTime wert)
        {
            TypeDataChange typeDataChange;            
            // The classification happens before ValidWert overwrites the value and the state;
            // ValidWert then always sends a message.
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
            return typeDataChange;
        }    
        public TypeDataChange SetValidByteWithChangeLog(uint time, ValidDateTime validByte)
        {
            TypeDataChange typeDataChange = TypeDataChange.Nothing;

            if (validByte.Valid)
            {
                if (validState != TypeValidState.Valid)
                {
                    typeDataChange = TypeDataChange.Set;
                }
                else if (this.wert != validByte.wert)
                {
                    typeDataChange = TypeDataChange.Change;
                }
                else
                {
                    typeDataChange = TypeDataChange.Unchange;
                }
            }
            else
            {
                // Any incoming object whose Valid is false is classified Invalid, but its state is
                // copied as it stands below.
                typeDataChange = TypeDataChange.Invalid;
            }
            wert = validByte.wert;
            validState = validByte.validState;
            SendChangeMessage();
            return typeDataChange;
        }
        public void ValidUnchangedWertWithChangeLog(uint time, DateTime wert)
        {
            // Forwards to ValidUnchangedWert without any classification or state change.
            this.ValidUnchangedWert = wert;
        }
        public ValidDateTime(DataItemDiscriptor dataItem, Element element)
        {
            // The parameterless constructor below leaves both the descriptor and the element
            // unset.
            this.dataItem = dataItem;
            this.element = element;
        }
        public ValidDateTime()
        {

        }



    }

}
