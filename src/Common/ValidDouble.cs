
/*
 * Holds a double together with a validity state, and turns it into display text, a number, an XML
 * attribute or a JSON property. A value comes in through ValidWert, SetValidDouble or ReadXml, and
 * each of these can call SendChangeMessage. ValidWert does so only when the number actually
 * differs. The output methods check the state first, so only a Valid value reaches XML or JSON,
 * and other states become marker text or 0.0.
 */
namespace Common
{
    public class ValidDouble : ValidBase
    {
        public double wert;
        public double Wert
        {
            get { return this.wert; }
            // Writing Wert or the public wert field leaves the state alone and notifies nobody;
            // use ValidWert when listeners must see the change.
            set {  this.wert = value; }
        }
        public double ValidWert
        {
            set
            {
                // The state turns Valid even when the number is equal, but the message goes out
                // only on a real change; a cleared item holding 0.0 that receives 0.0 becomes
                // Valid silently.
                this.validState = TypeValidState.Valid;
                if (this.wert != value)
                {
                    this.wert = value;
                    SendChangeMessage();
                }
            }
        }
        public ValidDouble SetValidDouble
        {
            set
            {
                this.wert = value.wert;
                this.validState = value.validState;
                // Copies number and state from the other instance and notifies even when nothing
                // differs.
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
                // Clear, Invalid and Port all read as 0.0, so a caller that must tell them from a
                // real zero checks Valid first.
                return (0.0);
            }
        }

        public override void Clear()
        {

            this.wert = 0.0;

            base.Clear();
        }

        //
        // XML
        //

        public override bool WriteXml(XmlWriter writer)
        {
            // Items that are not Valid produce no attribute and return false, so after reading
            // back they keep whatever state they had before ReadXml.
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
                double buffer = 0;
                if (reader.Xml.ReadAttrDoubleX(dataItem.Name, ref buffer))
                {
                    ValidWert = buffer;
                }
            }

            // Returns true whether or not the attribute was found and parsed; a failed read leaves
            // number and state as they were.
            return (true);
        }

        public override bool WriteJson(JsonItem parJsonItem)
        {
            if ((parJsonItem != null) && (dataItem != null) && (validState == TypeValidState.Valid))
            {
                // The result is whatever BuildAddProperty reports; the number is handed over as
                // text.
                return (parJsonItem.BuildAddProperty(dataItem.Name, wert.ToString()));
            }
            else
            {
                return (false);
            }
        }

        public ValidDouble(DataItemDiscriptor dataItem, Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }

        public ValidDouble(DataItemDiscriptor dataItem, Element element, DataChangeLog dataChangeLog)
        {
            this.dataItem = dataItem;
            this.element = element;
            this.dataChangeLog = dataChangeLog;
        }

        public ValidDouble(double parValue)
        {
            // Goes through ValidWert, so an item built from a number starts Valid.
            ValidWert = parValue;
        }
        public ValidDouble()
        {
        }
    }
}
