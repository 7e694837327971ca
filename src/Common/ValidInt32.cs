/*
 * Holds an int with a validity state and offers the usual text, number and XML conversions, plus
 * two update paths. SetReplay fills the value from a single reply byte, and it moves the item to
 * the Port state when another reply reaches an item that already has an answer.
 * SetWertWithChangeLog stores a value and hands a Set, Change or Unchange entry to the attached
 * DataChangeLog. Unlike the double holder, ValidWert here notifies on every assignment, even when
 * the number is unchanged.
 */
using System;

namespace Common
{
    public class ValidInt32 : ValidBase
    {
        public int wert;
        public int Wert
        {
            get { return this.wert; }
            set { this.wert = value; }
        }
        public int ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                SendChangeMessage();
            }
        }
        public ValidInt32 SetValidInt32
        {
            set
            {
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
        /// <summary>
        /// Only a Clear item takes the reply as its value: a Value reply stores the byte shifted
        /// into the high byte, e.g. 0x12 becomes 0x1200 (4608), and an Invalid reply stores 0 as
        /// Invalid.
        /// </summary>
        public override void SetReplay(TypeReply replyType, byte replyValue)
        {
            switch (this.validState)
            {
                case TypeValidState.Clear:
                    switch (replyType)
                    {
                        case TypeReply.Value:
                            this.validState = TypeValidState.Valid;
                            this.wert = (replyValue << 8);
                            SendChangeMessage();
                            break;

                        case TypeReply.Invalid:
                            this.validState = TypeValidState.Invalid;
                            this.wert = 0;
                            SendChangeMessage();
                            break;
                    }
                    break;

                // Any Value or Invalid reply to an item already Valid or Invalid turns it into
                // Port with 0, shown as "Ports!"; Port has no case, so later replies are ignored
                // until Clear.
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
            base.Clear();

            this.wert = 0;

            // Sent after wert is zeroed, so listeners see 0 together with the reset state.
            SendChangeMessage();
        }

        public void SetWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, int wert)
        {
            // The kind of change is decided before ValidWert overwrites wert and the state: not
            // Valid gives Set, a different number Change, the same number Unchange; e.g. Valid 5
            // receiving 7 logs Change, receiving 5 logs Unchange.
            TypeDataChange dataChange = TypeDataChange.Nothing;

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

            // Without a log the value is still stored; the entry records the new value along with
            // this item's element and descriptor.
            if (dataChangeLog != null)
            {
                dataChangeLog.AddChange(parAbsoluteTime, time, this.element, this.dataItem, dataChange, this.wert, triggerElement);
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

        public override bool ReadXml(XmlReader reader)
        {
            if ((reader != null) && (dataItem != null))
            {
                int buffer = 0;
                if (reader.Xml.ReadAttrIntX(dataItem.Name, ref buffer))
                {
                    ValidWert = buffer;
                }
            }

            // Returns true whether or not the attribute was read; a failed read leaves the item
            // untouched.
            return (true);
        }

        public ValidInt32(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }

        public ValidInt32(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }

        /// <summary>
        /// Takes a UInt16, so this constructor only creates values from 0 to 65535, and they start
        /// Valid.
        /// </summary>
        public ValidInt32(UInt16 parValue)
        {
            ValidWert = parValue;
        }
        public ValidInt32()
        {
        }
    }
}
