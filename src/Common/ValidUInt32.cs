/*
 * Holds an unsigned 32-bit value with a validity state and converts it to text, a double or an XML
 * attribute. ValidWert and SetValidUInt32 set the state and notify on every call. Wert and the
 * public field change only the number. WriteXml writes nothing unless the value is Valid, and
 * ReadXml marks the item Valid only when the attribute is read.
 */
using System;

namespace Common
{
    public class ValidUInt32 : ValidBase
    {
        public uint wert;

        public uint Wert
        {
            get { return this.wert; }
            // No state change and no notification; use ValidWert when listeners must see the
            // value.
            set { this.wert = value; }
        }
        public uint ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                SendChangeMessage();
            }
        }
        public ValidUInt32 SetValidUInt32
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
                // Clear, Invalid and Port all give 0.0; every uint converts to double exactly.
                return (0.0);
            }
        }

        public override void Clear()
        {
            // Zeroed before the inherited reset runs; this method's own body sends no change
            // message.
            this.wert = 0;

            base.Clear(); 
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
                UInt32 buffer = 0;
                if (reader.Xml.ReadAttrUInt32X(dataItem.Name, ref buffer))
                {
                    ValidWert = buffer;
                }
            }

            // Returns true whether or not the attribute was read; on failure the item keeps its
            // prior state.
            return (true);
        }

        public ValidUInt32(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }

        public ValidUInt32(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }

        public ValidUInt32(uint parValue)
        {
            // Goes through ValidWert, so an item built from a number starts Valid.
            ValidWert = parValue;
        }
        public ValidUInt32()
        {
        }
    }
}
