/*
 * Describes one unit of a catalogue device: its index and channel, plug-and-play code, type,
 * resource ids for a name prefix and suffix, and a feature id. The type read from XML does not
 * last, because description.CalcData replaces it from plugandPlayType after loading.
 * GetFormatDescription turns the naming parts into a format string with a {0} slot.
 */
using System;
using System.Text;

namespace Professional
{
    public class descriptionDeviceUnit
    {
        /// <summary>
        /// This is a flags enum, so values combine: displayNotAllowed | namingNotAllowed is 3. It
        /// is not part of the XML.
        /// </summary>
        [Flags()]
        public enum Mode : int
        {
            none = 0,
            displayNotAllowed = 1,
            namingNotAllowed = 2,
            identifyNotAllowed = 4,
            fmtAddDaliAddress = 8
        }

        public Mode mode = Mode.none;
        public int deviceIndex = -1;    //if ==0: whole device .... if !=-1 && !=0 subunit eg. 4-way switch .. the specified port..
        public int channel = 1;    //if ==0: whole device .... if !=-1 && !=0 subunit eg. 4-way switch .. the specified port..
        public DataType unitType = DataType.None;
        public int plugandPlayType = 0;
        public string postFix = string.Empty;
        public string preFix = string.Empty;
        public DataType initialType = DataType.None;
        public int featureId = 0;

        /// <summary>
        /// preFix and postFix are resource ids, not text, and an empty preFix falls back to the
        /// type's text id. Port and address names must not be null, because their Length is read.
        /// For example, type text T, port P1, address 3 and no postFix give T P1 3 {0} followed by
        /// a space, and the result always ends with that space.
        /// </summary>
        public string GetFormatDescription(string parPortName, string parAdrName, DataType parType)
        {
            string strReturn = string.Empty;

            if (this.preFix.Length != 0)
            {
                strReturn += Common.Resource.GetString(this.preFix);
            }
            else
            {
                strReturn += Common.Resource.GetString(Unit.GetTxtIdByType(parType));
            }
            if (parPortName.Length != 0)
            {
                strReturn += " ";
                strReturn += parPortName;
            }
            if (parAdrName.Length != 0)
            {
                strReturn += " ";
                strReturn += parAdrName;
            }
            strReturn += " ";
            strReturn += "{0}";
            strReturn += " ";
            if (this.postFix.Length != 0)
            {
                strReturn += Common.Resource.GetString(this.postFix);
            }

            return strReturn;
        }

        public void WriteXml(Common.XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("DeviceIndex", deviceIndex.ToString());
            writer.WriteAttributeString("ChannelIndex", channel.ToString());
            writer.WriteAttributeString("PlugAndPlayType", plugandPlayType.ToString());
            writer.WriteAttributeString("PostFix", postFix.ToString());
            writer.WriteAttributeString("PreFix", preFix.ToString());
            writer.WriteAttributeString("Type", unitType.ToString());
            writer.WriteAttributeString("FeatureId", featureId.ToString());
        }

        public void ReadXml(Common.XmlTextReaderEx reader)
        {
            // Any exception is swallowed: attributes read before the failure keep their new
            // values, and the rest keep their old ones.
            try
            {
                reader.ReadAttrInt("DeviceIndex", ref deviceIndex, deviceIndex);
                reader.ReadAttrInt("ChannelIndex", ref channel, channel);
                reader.ReadAttrInt("PlugAndPlayType", ref plugandPlayType, plugandPlayType);
                reader.ReadAttrString("PostFix", ref postFix, postFix);
                reader.ReadAttrString("PreFix", ref preFix, preFix);
                unitType = (DataType)reader.ReadAttrEnum("Type", typeof(DataType), (int)unitType);
                reader.ReadAttrInt("FeatureId", ref featureId, featureId);
            }
            catch
            {
            }
        }
    }
}
