/*
 * Holds the UdpReceiveConfig entries and turns them into a runtime receive container. The two
 * MakeNewItem overloads build an entry, set its id (and in one overload its subId), copy the
 * titles only when they are non-empty, and add it. MakeReady clears the target, sorts the entries
 * by id and then subId, and sends ChangeOrder. It then resolves each entry's event list id and
 * variable address, adds a runtime receive record and copies that entry's filters onto it.
 * ReadXmlElement loads entries from XML children.
 */
using System;
using Common;

namespace Bralatix
{
    public class UdpReceiveConfigContainer : Element
    {

        public UdpReceiveConfigContainer()
        {
            xmlName = "UdpReceiveConfigContainer";
            name = "UdpReceiveConfigContainer";
            isOnlyContainer = true;
        }

        public override string ToString()
        {
            if (container != null)
            {
                return "Number of UDP Receive: " + container.Count.ToString();
            }
            else
            {
                return "No UDP Receive existing";
            }
        }

        /// <summary>
        /// This overload leaves subId at the constructor's 0. A null or empty title leaves that
        /// title item untouched.
        /// </summary>
        public UdpReceiveConfig MakeNewItem(byte parId, String parEventListTitle, 
                                                        String parVariableTitle) 
        {
            UdpReceiveConfig receiveConfig = new UdpReceiveConfig();
            receiveConfig.id.ValidWert = parId;
            if (parEventListTitle != null && parEventListTitle != string.Empty)
            {
                receiveConfig.eventListTitle.ValidText = parEventListTitle;
            }
            if (parVariableTitle != null && parVariableTitle != string.Empty)
            {
                receiveConfig.variableTitle.ValidText = parVariableTitle;
            }
            Add(receiveConfig);
            return receiveConfig;
        }
        public UdpReceiveConfig MakeNewItem(byte parId, byte parSubId, String parEventListTitle,
                                                        String parVariableTitle)
        {
            UdpReceiveConfig receiveConfig = new UdpReceiveConfig();
            receiveConfig.id.ValidWert = parId;
            receiveConfig.subId.ValidWert = parSubId;
            if (parEventListTitle != null && parEventListTitle != string.Empty)
            {
                receiveConfig.eventListTitle.ValidText = parEventListTitle;
            }
            if (parVariableTitle != null && parVariableTitle != string.Empty)
            {
                receiveConfig.variableTitle.ValidText = parVariableTitle;
            }
            Add(receiveConfig);
            return receiveConfig;
        }


        

        public void MakeReady(Bralatix_UdpReceiveContainer parUdpReceiveContainer, Bralatix_EventListContainer parEventListContainer, BralatixCompile_VariableContainer parVariableContainer)
        {
            // The target is cleared before anything else, so it ends up empty when this container
            // has no entries.
            parUdpReceiveContainer.Clear();
            if (container != null)
            {
                if (container.Count == 0)
                {
                    return;
                }
                // The entries are sorted before the loop, so runtime records are added in
                // ascending (id, subId) order.
                container.Sort(CompareByIndex);
                SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));
                for (int i = 0; i < Count; i++)
                {
                    UdpReceiveConfig d = GetElement(i) as UdpReceiveConfig;
                    if (d != null)
                    {
                        // Each resolved value stays 0xFFFF when the matching title item is not
                        // valid.
                        UInt16 addressEventList = 0xFFFF;
                        UInt16 address = 0xFFFF;

                        if (d.eventListTitle.Valid == true)
                        {
                            addressEventList = parEventListContainer.GetEventListId(d.eventListTitle.Text);
                        }

                        if (d.variableTitle.Valid == true)
                        {
                            // The result of GetAddressByName is cast to UInt16 before it is passed
                            // on.
                            address = (UInt16)parVariableContainer.GetAddressByName(d.variableTitle.Text);
                        }
                        Bralatix_UdpReceive udpReceive = parUdpReceiveContainer.AddUdpReceive(d.id.Wert, d.subId.Wert, addressEventList, address);
                        // Filters are copied only when AddUdpReceive returned a record. Null
                        // filter strings are skipped.
                        if(udpReceive != null)
                        {
                            int count = d.GetFilterListCount();
                            for(int x = 0; x < count; x++)
                            {
                                String s = d.GetFilterListItem(x);
                                if(s != null)
                                {
                                    udpReceive.AddJUdpReceiveFilter(s);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders by id first and then by subId. Example: (1,2) against (1,5) gives -1, and (2,0)
        /// against (1,9) gives 1. If either element is not a UdpReceiveConfig the pair counts as
        /// equal.
        /// </summary>
        static private int CompareByIndex(Element ex, Element ey)
        {
            UdpReceiveConfig x = ex as UdpReceiveConfig;
            UdpReceiveConfig y = ey as UdpReceiveConfig;
            if (x == null || y == null )
            {
                return 0;
            }
            if (x.id.Wert < y.id.Wert || (x.id.Wert == y.id.Wert && x.subId.Wert < y.subId.Wert))
            {
                return -1;
            }
            else
            if (x.id.Wert > y.id.Wert || (x.id.Wert == y.id.Wert && x.subId.Wert > y.subId.Wert))
            {
                return 1;
            }
            return 0;
        }

        public override void ReadXmlElement(XmlReader reader)
        {
            // Any other child name is ignored. A matching entry reads its own XML before it is
            // added.
            if (reader.Xml.Name == "UdpReceiveConfig")
            {
                UdpReceiveConfig ee = new UdpReceiveConfig();
                ee.ReadXml(reader);
                Add(ee);
            }
        }


    }
}
