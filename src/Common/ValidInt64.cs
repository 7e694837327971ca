/*
 * Holds a 64-bit signed value with a validity state and converts it to text, a double or an XML
 * attribute. ValidWert and SetValidInt64 set the state and notify on every call. Wert and the
 * public field change only the number. ReadXml tries an unsigned parse first and falls back to a
 * signed one, and either success marks the item Valid.
 */
using System;

namespace Common
{
    public class ValidInt64 : ValidBase
    {
        public Int64 wert;

        public Int64 Wert
        {
            get { return this.wert; }
            set { this.wert = value; }
        }
        public Int64 ValidWert
        {
            set
            {
                this.wert = value;
                this.validState = TypeValidState.Valid;
                // Notifies even when the same number is assigned again.
                SendChangeMessage();
            }
        }
        public ValidInt64 SetValidInt64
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
                // Clear, Invalid and Port all give 0.0; for Valid values the conversion to double
                // loses precision beyond 2^53, e.g. 9007199254740993 reads as 9007199254740992.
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
            // Items that are not Valid are left out of the XML and return false, so reading back
            // leaves them in whatever state they had.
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
                // The value is read as unsigned and then cast; otherwise it is read as signed. Values above Int64.MaxValue wrap to
                // negative, e.g. 18446744073709551615 becomes -1.
                UInt64 buffer = 0;
                Int64 signedBuffer = 0;
                if (reader.Xml.ReadAttrUInt64X(dataItem.Name, ref buffer))
                {
                    ValidWert = (Int64)buffer;
                }
                else if (Int64.TryParse(reader.Xml.GetAttribute(dataItem.Name), out signedBuffer))
                {
                    ValidWert = signedBuffer;
                }
            }

            // Returns true whether or not either parse succeeded; with neither, the item keeps its
            // previous state.
            return (true);
        }
        public ValidInt64(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }

        public ValidInt64(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }

        /// <summary>
        /// Takes a ushort, so this constructor only creates values from 0 to 65535, and they start
        /// Valid.
        /// </summary>
        public ValidInt64(ushort parValue)
        {
            ValidWert = parValue;
        }
        public ValidInt64()
        {
        }
    }
}
