/*
 * Holds the UdpMessageConfig entries. MakeNewItem appends a message and sets its index to the
 * position that Add returned. MakeReady sorts the entries by that index and sends a ChangeOrder
 * message, and ReadXmlElement builds entries from XML children.
 */
using System;
using Common;

namespace Bralatix
{
    public class UdpMessageConfigContainer : Element
    {

        public UdpMessageConfigContainer()
        {
            xmlName = "UdpMessageConfigContainer";
            name = "UdpMessageConfigContainer";
            isOnlyContainer = true;
        }

        public override string ToString()
        {
            if (container != null)
            {
                return "Number of UDP-messages: " + container.Count.ToString();
            }
            else
            {
                return "No UDP-messages existing";
            }
        }

        /// <summary>
        /// Example: if Add returns 3, the new message gets index 3. If the position is outside 0 to
        /// 999, the message stays in the container but its index is not set and null is returned.
        /// </summary>
        public UdpMessageConfig MakeNewItem() 
        { 
            UdpMessageConfig m = new UdpMessageConfig();
            int idx = Add(m);
            if (idx >= 0 && idx < 1000)
            {
                m.index.ValidWert = (UInt16)idx;
                return m;
            }
            return null;
        }

        public void MakeReady()
        { 
            if (container != null)
            {
                if (container.Count == 0)
                {
                    return;
                }
                // The sort runs before the ChangeOrder message so that listeners see the new
                // order.
                container.Sort(CompareByIndex);
                SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));
            }
        }

        static private int CompareByIndex(Element ex, Element ey)
        {
            // The check is on the exact type, so a pair that is not both exactly UdpMessageConfig
            // counts as equal and keeps no defined relative order.
            if (ex.GetType() != typeof(UdpMessageConfig) || ey.GetType() != typeof(UdpMessageConfig))
            {
                return 0;
            }
            UdpMessageConfig x = (UdpMessageConfig)ex;
            UdpMessageConfig y = (UdpMessageConfig)ey;
            if (x.index.Wert < y.index.Wert)
            {
                return -1;
            }
            else
            if (x.index.Wert > y.index.Wert)
            {
                return 1;
            }
            return 0;
        }

        public override void ReadXmlElement(XmlReader reader)
        {
            // Any other child name is ignored. A matching entry reads its own XML before it is
            // added.
            if (reader.Xml.Name == "UdpMessageConfig")
            {
                UdpMessageConfig ee = new UdpMessageConfig();
                ee.ReadXml(reader);
                Add(ee);
            }
        }


    }
}
