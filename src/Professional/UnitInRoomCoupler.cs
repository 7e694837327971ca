/*
 * Holds a reference from a room to one coupler unit: the readers store only an id or name in
 * couplerId, and ReadXmlFinalize later resolves it against the configuration's units.
 */
namespace Professional
{	
	public class UnitInRoomCoupler
	{
		public Unit coupler;
		public string couplerId = string.Empty;

		public void ReadXmlFinalize(Configuration parConfig)
		{
			// Looks up by id first and then by name, so an entry read from a v1 Name attribute
			// still resolves; a failed or throwing name lookup leaves coupler null.
			coupler = parConfig.UnitGetById(couplerId);
            if (coupler == null)
            {
                try
                {
                    coupler = parConfig.UnitGet(couplerId);
                }
                catch
                {
                }
            }
		}

        public void ReadXml_Flexcon(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {            
            couplerId = string.Empty;
            reader.ReadAttrString("IdRef", ref couplerId, couplerId);            
        }

        public void WriteXml_Flexcon(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            writer.WriteStartElement("Coupler");
			// An unresolved coupler is written with an empty IdRef.
			writer.WriteAttributeString("IdRef", coupler != null ? coupler.id : "");
			writer.WriteEndElement();
        }

        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader, Configuration parConfig)
        {
            couplerId = string.Empty;
            reader.ReadAttrString("Id", ref couplerId, couplerId);
            if (couplerId.Length == 0)
            {
                reader.ReadAttrString("Name", ref couplerId, couplerId);

            }
        }

        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
                writer.WriteAttributeString("Id", (coupler != null ? coupler.Id : ""));
                writer.WriteAttributeString("Name", (coupler != null ? coupler.Name : ""));
        }         
	}
}
