/*
 * Holds an unsigned 64-bit value with a validity state and converts it to text, a double or an XML
 * attribute. ValidWert and SetValidUInt64 set the state and notify on every call. Wert and the
 * public field change only the number. Clear zeroes the value after the inherited reset and then
 * notifies. WriteXml and ReadXml round-trip only Valid values.
 */
using System;

namespace Common
{
    public class ValidUInt64 : ValidBase
    {
        public System.UInt64 wert;

        public System.UInt64 Wert
        {
            get { return this.wert; }
            set { this.wert = value; }
        }
        public System.UInt64 ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                SendChangeMessage();
            }
        }
        public ValidUInt64 SetValidUInt64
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
                // Clear, Invalid and Port all give 0.0; large Valid values lose precision, e.g.
                // 18446744073709551615 becomes 1.8446744073709552E+19.
                return (0.0);
            }
        }
        public override void Clear()
        {
            base.Clear();

            this.wert = 0;

            // Sent after wert is zeroed, so listeners see 0 together with the reset state.
            SendChangeMessage();
        }
        public override bool WriteXml(XmlWriter writer)
        {
            if ((writer != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                writer.Xml.WriteAttributeString(dataItem.Name, wert.ToString());
                return (true);
            }
            else
            {
                // Items that are not Valid produce no attribute, so reading back leaves them in
                // their earlier state.
                return (false);
            }
        }

        public override bool ReadXml(XmlReader reader)
        {
            if ((reader != null) && (dataItem != null))
            {
                System.UInt64 buffer = 0;
                if (reader.Xml.ReadAttrUInt64X(dataItem.Name, ref buffer))
                {
                    ValidWert = buffer;
                }
            }

            // Returns true whether or not the attribute was read; on failure the item keeps its
            // prior state.
            return (true);
        }

        public ValidUInt64(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }

        public ValidUInt64(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }

        public ValidUInt64(ushort parValue)
        {
            // Takes a ushort, so this constructor only creates values from 0 to 65535, and they
            // start Valid.
            ValidWert = parValue;
        }
        public ValidUInt64()
        {
        }
    }
}
