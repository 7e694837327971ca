/*
 * Holds a reference from a room to one group; the readers keep only an id or name in grpId, and
 * ReadXmlFinalize turns it into the Group object.
 */
namespace Professional
{	
	public class UnitInRoomGroup
	{
		public Group grp;
		public string grpId = string.Empty;

        public void ReadXml_Flexcon(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            grpId = string.Empty;
            reader.ReadAttrString("IdRef", ref grpId, grpId);
        }

        public void WriteXml_Flexcon(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            writer.WriteStartElement("Group");
            writer.WriteAttributeString("IdRef", grp != null ? grp.id : "");
            writer.WriteEndElement();
        }
        
		
		public void ReadXmlFinalize(Configuration parConfig)
		{
			// Tries the id first and falls back to a lookup by name, which covers v1 entries read
			// from the Name attribute.
			grp = parConfig.GroupGetById(grpId);
            if (grp == null)
            {
                grp = parConfig.GroupGet(grpId);
            }
		}

        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader)
        {
            grpId = string.Empty;
            reader.ReadAttrString("Group", ref grpId, grpId);
            if (grpId.Length == 0)
            {
                reader.ReadAttrString("Name", ref grpId, grpId);
            }
        }

        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
            // The Group attribute carries the group's id and Name its name, matching the order in
            // which ReadXml_Professional_v1 tries them.
            writer.WriteAttributeString("Group", (grp != null ? grp.id : ""));
            writer.WriteAttributeString("Name", (grp != null ? grp.Name : ""));
        }	

	}
}
