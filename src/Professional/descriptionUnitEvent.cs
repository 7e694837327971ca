/*
 * Names one coupler event that a unit type allows, stored as a single CouplerEvent attribute.
 */
namespace Professional
{
    public class descriptionUnitEvent
    {
        public CouplerEvent coupEvent;

        public void WriteXml(Common.XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("CouplerEvent", coupEvent.ToString());
        }

        public void ReadXml(Common.XmlTextReaderEx reader)
        {
            try
            {
                // A failed read is swallowed and leaves coupEvent unchanged.
                coupEvent = (CouplerEvent)reader.ReadAttrEnum("CouplerEvent", typeof(CouplerEvent), (int)coupEvent);
            }
            catch
            {
            }
        }
    }
}
