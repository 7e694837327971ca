/*
 * Holds one catalogue event and round-trips five of its values through XML attributes.
 */
using System.Text;

namespace Professional
{
    /// <summary>
    /// Catalogue event definition. evntBralatix is not part of the XML; description.CalcData sets it
    /// after loading.
    /// </summary>
    public class descriptionEvent
    {
        public enum DeviceType : int
        {
            PushButton = 1,
            PushButtonControl = 2,
            LightSensor = 3,
            PirSensor = 5,
            Slider = 6,
            Encoder = 10,
            Buzzer = 11
        }

        public string txtId = string.Empty;
        public DataType couplerType = DataType.None;
        public int evntValue;
        public int evntBralatix = 0;
        /// <summary>
        /// Lists the features a device needs for this event: in description.GetPossibleEvents, 0
        /// means none, and exactly 128 marks switch-only events.
        /// </summary>
        public int featureMask = 0;
        /// <summary>
        /// Has no initializer, so it holds the enum's default value until ReadXml sets it.
        /// </summary>
        public CouplerEvent coupEvent;

        public void WriteXml(Common.XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("CouplerEvent", coupEvent.ToString());
            writer.WriteAttributeString("TxtId", txtId);
            writer.WriteAttributeString("Value", evntValue.ToString());
            writer.WriteAttributeString("FeatureMask", featureMask.ToString());
            writer.WriteAttributeString("CouplerType", couplerType.ToString());
        }

        public void ReadXml(Common.XmlTextReaderEx reader)
        {
            // Any exception is swallowed, so fields after the failing read keep their previous
            // values; coupEvent is read last, so it is the first value a failure leaves unread.
            try
            {
                reader.ReadAttrString("TxtId", ref txtId, txtId);
                reader.ReadAttrInt("Value", ref evntValue, evntValue);
                reader.ReadAttrInt("FeatureMask", ref featureMask, featureMask);
                couplerType = (DataType)reader.ReadAttrEnum("CouplerType", typeof(DataType), (int)couplerType);
                coupEvent = (CouplerEvent)reader.ReadAttrEnum("CouplerEvent", typeof(CouplerEvent), (int)coupEvent);
            }
            catch
            {
            }
        }
    }
}
