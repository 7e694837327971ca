/*
 * Holds the UdpSendConfig entries and copies them into a runtime send container. MakeNewItem
 * numbers each new entry by the current count and gives it one send string. MakeReady clears the
 * target and then adds one runtime record per entry, in container order, carrying that entry's
 * send strings. ReadXmlElement loads entries from XML children.
 */
using System;
using Common;

namespace Bralatix
{
    public class UdpSendConfigContainer : Element
    {

        public UdpSendConfigContainer()
        {
            xmlName = "UdpSendConfigContainer";
            name = "UdpSendConfigContainer";
            isOnlyContainer = true;
        }

        public override string ToString()
        {
            if (container != null)
            {
                return "Number of SendList Items: " + container.Count.ToString();
            }
            else
            {
                return "No SendList Item existing";
            }
        }

        public UdpSendConfig MakeNewItem(String parSendItem) 
        {
            // The id is the count before adding, so entries get 0, 1, 2 and so on. Example: with 3
            // entries the new one gets id 3, and from 255 entries on the method returns null
            // without adding anything.
            if (Count < 255)
            {
                UdpSendConfig sl = new UdpSendConfig((byte)Count);
                sl.AddSendItem(parSendItem);
                Add(sl);
                return sl;
            }
            return null;
        }

        /// <summary>
        /// Returns the given entry's own id, or -1 for null. The container is not searched.
        /// </summary>
        public int CheckForReuse(UdpSendConfig parUdpSendConfig)
        {
            if (parUdpSendConfig != null)
            {
                return parUdpSendConfig.id.Wert;
            }
            return -1;
        }

        public void MakeReady(Bralatix_UdpSendContainer parUdpSendContainer)
        {
            // The target is cleared first, so it ends up empty when there are no entries.
            parUdpSendContainer.Clear();
            if (container == null || container.Count == 0)
            {
                return;
            }
            // There is no sort here, so the runtime records follow the container's order. Only the
            // send strings are copied; the entry's id is not passed on.
            for (int i = 0; i < Count; i++)
            {
                UdpSendConfig d = GetElement(i) as UdpSendConfig;
                if (d != null)
                {
                    Bralatix_UdpSend udpSend = new Bralatix_UdpSend();
                    int count = d.GetSendListCount();
                    for (int x = 0; x < count; x++)
                    {
                        String s = d.GetSendListItem(x);
                        if (s != null)
                        {
                            udpSend.AddUdpSendFilter(s);
                        }
                    }

                    parUdpSendContainer.AddUdpSend(udpSend);
                }
            }
        }

        public override void ReadXmlElement(XmlReader reader)
        {
            // Any other child name is ignored. The parameterless constructor gives an id item with
            // no value, and the XML read fills it in.
            if (reader.Xml.Name == "UdpSendConfig")
            {
                UdpSendConfig ee = new UdpSendConfig();
                ee.ReadXml(reader);
                Add(ee);
            }
        }


    }
}
