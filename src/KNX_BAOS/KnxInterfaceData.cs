/*
 * Holds one interface found by a search: its address, identifiers and a list of channel items, all
 * read from one KnxInterfaceData XML element. ReadXml takes the attributes first and then walks
 * child elements until the element ends. MakeKnxBaos converts the result, channels included, into
 * a KnxBaos.
 */
using System;
using System.Collections.Generic;

using System.Xml;

namespace KNX_BAOS
{
    public class KnxInterfaceData
    {
        /// <summary>
        /// Made fresh in the constructor and never read from XML, so parsing the same file twice
        /// gives different identifiers; a guid only finds entries in the list it came from.
        /// </summary>
        public string guid = string.Empty;
        public string title = string.Empty;
        public string ipAddress = string.Empty;
        public ushort ipPort = 0;
        public string macAddress = string.Empty;
        public string serialNumber = string.Empty;
        public ushort manufactorId = 0;
        public ushort applicationId = 0;
        public bool functionGroupMode = false;
        public List<KnxInterfaceDataItem> list = new List<KnxInterfaceDataItem>();

        public KnxInterfaceData()
        {
            guid = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Clears channel items only; the scalar fields keep their values.
        /// </summary>
        public void Clear()
        {
            list.Clear();
        }

        public void ReadXml(XmlReader parXml)
        {
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlTitle, ref title);
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlIpAddress, ref ipAddress);
            ipPort = (ushort)Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlIpPort, 0);

            ulong value = 0;
            if(!Common.XmlRead.ReadAttrUInt64(parXml, XmlConstants.XmlMacAddress, ref value, 0) && (value != 0))
            {
                // The low 48 bits are split into six hex pairs, most significant first, e.g.
                // 0x001A2B3C4D5E gives "00-1A-2B-3C-4D-5E".
                macAddress = ((value & 0x0000ff0000000000) >> 40).ToString("X2");
                macAddress += "-" + ((value & 0x000000ff00000000) >> 32).ToString("X2");
                macAddress += "-" + ((value & 0x00000000ff000000) >> 24).ToString("X2");
                macAddress += "-" + ((value & 0x0000000000ff0000) >> 16).ToString("X2");
                macAddress += "-" + ((value & 0x000000000000ff00) >> 8).ToString("X2");
                macAddress += "-" + ((value & 0x00000000000000ff)).ToString("X2");
            }
            else
            {
                macAddress = string.Empty;
            }
            if (!Common.XmlRead.ReadAttrUInt64(parXml, XmlConstants.XmlSerialNumber, ref value, 0) && (value != 0))
            {
                serialNumber = ((value & 0x0000ff0000000000) >> 40).ToString("X2");
                serialNumber += "-" + ((value & 0x000000ff00000000) >> 32).ToString("X2");
                serialNumber += "-" + ((value & 0x00000000ff000000) >> 24).ToString("X2");
                serialNumber += "-" + ((value & 0x0000000000ff0000) >> 16).ToString("X2");
                serialNumber += "-" + ((value & 0x000000000000ff00) >> 8).ToString("X2");
                serialNumber += "-" + ((value & 0x00000000000000ff)).ToString("X2");
            }
            else
            {
                serialNumber = string.Empty;
            }
            manufactorId = (ushort)(Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlManufactorId, 0));
            applicationId = (ushort)(Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlApplicationId, 0));
            string stringFunctionGroupMode = string.Empty;
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlFunctionGroupMode, ref stringFunctionGroupMode);
            // Only the exact, case-sensitive string "true" sets the flag; anything else, including
            // "True" or a missing attribute, clears it.
            if(stringFunctionGroupMode == "true")
            {
                functionGroupMode = true;
            }
            else
            {
                functionGroupMode = false;
            }
            // A self-closing element has no children, so reading stops right after the attributes.
            bool flag = parXml.IsEmptyElement;
            while (flag == false)
            {
                // End of input also ends the loop, so a truncated file yields the items read so
                // far.
                flag = (parXml.Read() == false);
                if (flag == false)
                {
                    // An exception from a single node is swallowed, and the loop moves on to the
                    // next node.
                    try
                    {
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element:
                                {
                                    // Item parsing reads attributes only and leaves the reader on
                                    // that element, so the loop continues with the next node.
                                    if (parXml.Name == XmlConstants.XmlKnxInterfaceDataItem)
                                    {
                                        KnxInterfaceDataItem knxInterfaceDataItem = new KnxInterfaceDataItem();
                                        knxInterfaceDataItem.ReadXml(parXml);
                                        list.Add(knxInterfaceDataItem);
                                    }
                                    break;
                                }
                            case XmlNodeType.EndElement:
                                {
                                    // This literal must stay equal to
                                    // XmlConstants.XmlKnxInterfaceData; otherwise the loop runs on
                                    // past this element's end.
                                    if (parXml.Name == "KnxInterfaceData")
                                    {
                                        flag = true;
                                    }
                                    break;
                                }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        public KnxBaos MakeKnxBaos()
        {
            KnxBaos knxBaos = new KnxBaos();
            knxBaos.titel.ValidText = title;
            knxBaos.ipAddress.ValidText = ipAddress;
            // An empty MAC leaves the KnxBaos default in place, while the other text fields are
            // copied even when empty.
            if (!string.IsNullOrEmpty(macAddress))
            {
                knxBaos.macAddress.ValidText = macAddress;
            }
            knxBaos.serialNumber.ValidText = serialNumber;
            knxBaos.manufactorId.ValidWert = manufactorId;
            knxBaos.applicationId.ValidWert = applicationId;
            // Channels are added in list order.
            for(int i = 0; i < list.Count; i++)
            {
                KnxBaosChannel knxBaosChannel = list[i].MakeKnxBaosChannel();
                knxBaos.Add(knxBaosChannel);
            }
            return knxBaos;
        }
    }
}
