/*
 * Holds one channel's attributes read from a KnxInterfaceDataItem XML element and turns them into
 * a KnxBaosChannel.
 */
using System.Xml;

namespace KNX_BAOS
{
    public class KnxInterfaceDataItem
    {
        public ushort channel = 0;
        public string title = string.Empty;
        public byte valueType = 0;
        public byte configFlags = 0;
        public byte dpType = 0;
        public byte status = 0;
        public byte functionCode = 0;
        public string functionDescription = string.Empty;
        public string individualDescription = string.Empty;
        /// <summary>
        /// Reads only the current element's attributes and does not move the reader, which the
        /// enclosing loop in KnxInterfaceData relies on. Numeric reads pass 0 as their default.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            // The ushort cast keeps only the low 16 bits of the integer read.
            channel = (ushort)Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlChannel, 0);
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlTitle, ref title);
            valueType = Common.XmlRead.ReadAttrByte(parXml, XmlConstants.XmlValueType, 0);
            configFlags = Common.XmlRead.ReadAttrByte(parXml, XmlConstants.XmlConfigFlags, 0);
            dpType = Common.XmlRead.ReadAttrByte(parXml, XmlConstants.XmlDpType, 0);
            status = Common.XmlRead.ReadAttrByte(parXml, XmlConstants.XmlStatus, 0);
            functionCode = Common.XmlRead.ReadAttrByte(parXml, XmlConstants.XmlFunctionCode, 0);
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlFunctionDescription, ref functionDescription);
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlIndividualDescription, ref individualDescription);
        }
        /// <summary>
        /// Numeric fields are always copied. Empty text fields are skipped, so the new channel
        /// keeps its own defaults for them.
        /// </summary>
        public KnxBaosChannel MakeKnxBaosChannel()
        {
            KnxBaosChannel knxBaosChannel = new KnxBaosChannel();
            knxBaosChannel.channel.ValidWert = channel;
            if(!string.IsNullOrEmpty(title))
            {
                knxBaosChannel.titel.ValidText = title;
            }
            knxBaosChannel.valueType.ValidWert = valueType;
            knxBaosChannel.configFlags.ValidWert = configFlags;
            knxBaosChannel.dpType.ValidWert = dpType;
            knxBaosChannel.status.ValidWert = status;
            knxBaosChannel.functionCode.ValidWert = functionCode;
            if(!string.IsNullOrEmpty(functionDescription))
            {
                knxBaosChannel.functionDescription.ValidText = functionDescription;
            }
            if(!string.IsNullOrEmpty(individualDescription))
            {
                knxBaosChannel.individualDescription.ValidText = individualDescription;
            }
            return knxBaosChannel;
        }
    }
}
