/*
 * Maps KNX BAOS channels to an event list and a variable, both referred to by title.
 * KnxReceiveConfig holds one mapping and reads its channel from either of two XML attribute names.
 * KnxReceiveConfigContainer creates and loads mappings. In MakeReady it sorts them by channel and
 * resolves the titles into an event list index and a variable address written to a
 * Bralatix_KnxReceiveContainer.
 */
using System;
using System.Linq;
using System.Text;

using Common;
using _bool = System.Boolean;
using _uint16 = System.UInt16;



namespace Bralatix
{
    public class KnxReceiveConfig : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and built once by Init.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16 baosChannel;
        public ValidString eventListTitle;
        public ValidString variableTitle;


        /// <summary>
        /// Builds the shared descriptor list only while it is still missing, so repeated calls
        /// change nothing.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                // in der Liste sollten alle IDS Werte vorkommen, die irgendwie anzuzeigen sind und bearbeitet werden können
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("baosChannel", "BAOS Channel", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventListTitle", 100));
                dataItemList.list.Add(new DataItemDiscriptor("variableTitle", 100));
            }
        }   // Init



        public KnxReceiveConfig()
        {
            if (dataItemList == null) Init();

            xmlName = "KnxReceiveConfig";
            name = "KnxReceiveConfig";

            baosChannel = new ValidUInt16(dataItemList.GetDataItemByName("baosChannel"), this);
            dataItems.Add(baosChannel);

            eventListTitle = new ValidString(dataItemList.GetDataItemByName("eventListTitle"), this);
            dataItems.Add(eventListTitle);

            variableTitle = new ValidString(dataItemList.GetDataItemByName("variableTitle"), this);
            dataItems.Add(variableTitle);

        }   // KnxReceiveConfig


        /// <summary>
        /// Items are added only for depths from 1 to deepMax; both the default and the full view
        /// list the same three items, and the base class is always called.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                // OnlyDefault:  baosChannel, eventListTitle, variableTitle
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("baosChannel"));
                    list.AddItem(dataItemList.GetDataItemByName("eventListTitle"));
                    list.AddItem(dataItemList.GetDataItemByName("variableTitle"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }   // FillDataItemDiscriptorList


        /// <summary>
        /// Shows channel, event list and variable, for example 3 -&gt; Lights (Level).
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(baosChannel.Wert.ToString());
            sb.Append(" -> ");
            sb.Append(eventListTitle.Text);
            sb.Append(" (");
            sb.Append(variableTitle.Text);
            sb.Append(")");

            return sb.ToString();
        }   // ToString


        /// <summary>
        /// Reads the channel from baosChannel, or from groupAddress when baosChannel is absent.
        /// Values outside 0 to 65535 leave the channel unchanged, and the base class then reads the
        /// remaining attributes.
        /// </summary>
        public override void ReadAttributeXml(XmlReader reader)
        {
            if (reader != null)
            {
                Int32 value = 0;

                if (reader.Xml.ReadAttrIntX("baosChannel", ref value) == true)
                {
                    if (value >= 0 && value <= _uint16.MaxValue) baosChannel.ValidWert = (_uint16)value;
                }
                else if (reader.Xml.ReadAttrIntX("groupAddress", ref value) == true)
                {
                    if (value >= 0 && value <= _uint16.MaxValue) baosChannel.ValidWert = (_uint16)value;
                }
            }

            base.ReadAttributeXml(reader);
        }   // ReadAttributeXml


    }   // class KnxReceiveConfig




    public class KnxReceiveConfigContainer : Element
    {
        public KnxReceiveConfigContainer() : base()
        {
            xmlName = "KnxReceiveConfigContainer";
            name = "KnxReceiveConfigContainer";
            this.isOnlyContainer = true;
        }   // KnxReceiveConfigContainer


        public override string ToString()
        {
            if (container != null)
            {
                return "Number of KNX Receive: " + container.Count.ToString();
            }
            return "No KNX Receive existing";
        }   // ToString


        /// <summary>
        /// Creates and adds one mapping; a null or empty title leaves that title invalid, which
        /// MakeReady turns into 0xFFFF.
        /// </summary>
        public KnxReceiveConfig MakeNewItem(_uint16 parBaosChannel, string parEventListTitle, string parVariableTitle)
        {
            KnxReceiveConfig knxV = new KnxReceiveConfig();

            knxV.baosChannel.ValidWert = parBaosChannel;
            if (parEventListTitle != null && parEventListTitle != string.Empty) knxV.eventListTitle.ValidText = parEventListTitle;
            if (parVariableTitle != null && parVariableTitle != string.Empty) knxV.variableTitle.ValidText = parVariableTitle;

            Add(knxV);

            return knxV;
        }   // MakeNewItem


        /// <summary>
        /// Rebuilds parKnxReceiveContainer from the mappings in ascending channel order.
        /// </summary>
        public void MakeReady(Bralatix_KnxReceiveContainer parKnxReceiveContainer, Bralatix_EventListContainer parEventListContainer, BralatixCompile_VariableContainer parVariableContainer)
        {
            parKnxReceiveContainer.Clear();

            if (container != null)
            {
                if (container.Count == 0) return;

                // Sorting reorders this container itself, so a ChangeOrder message tells listeners
                // about it.
                container.Sort(CompareByIndex);             // Container neu sortieren
                SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));

                for (int i = 0; i < Count; i++)
                {
                    KnxReceiveConfig knxR = GetElement(i) as KnxReceiveConfig;
                    if (knxR != null)
                    {
                        // 0xFFFF is passed when a title is not set, so the entry then refers to no
                        // event list or no variable.
                        _uint16 eventListIndex = 0xFFFF;
                        _uint16 variableAddress = 0xFFFF;

                        if (knxR.eventListTitle.Valid == true)
                        {
                            // Titles are looked up by text at this point, so a mapping's title
                            // must match the current event list or variable name.
                            eventListIndex = parEventListContainer.GetEventListId(knxR.eventListTitle.Text);
                        }

                        if (knxR.variableTitle.Valid == true)
                        {
                            // The address returned by the lookup is narrowed to 16 bits.
                            variableAddress = (_uint16)parVariableContainer.GetAddressByName(knxR.variableTitle.Text);
                        }

                        parKnxReceiveContainer.AddKnxReceive(knxR.baosChannel.Wert, eventListIndex, variableAddress);
                    }
                }   // for i
            }   // if container
        }   // MakeReady


        /// <summary>
        /// Orders by channel only; equal channels, and elements that are not mappings, compare as
        /// equal.
        /// </summary>
        static private int CompareByIndex(Element ex, Element ey)
        {
            KnxReceiveConfig rx = ex as KnxReceiveConfig;
            KnxReceiveConfig ry = ey as KnxReceiveConfig;
            if (rx == null || ry == null) return 0;

            if (rx.baosChannel.Wert < ry.baosChannel.Wert) return -1;
            if (rx.baosChannel.Wert > ry.baosChannel.Wert) return 1;

            return 0;
        }   // CompareByIndex



        /// <summary>
        /// Only KnxReceiveConfig elements are loaded, each read completely and then added; other
        /// element names are skipped.
        /// </summary>
        public override void ReadXmlElement(XmlReader reader)
        {
            if (reader.Xml.Name == "KnxReceiveConfig")
            {
                KnxReceiveConfig unit = new KnxReceiveConfig();
                unit.ReadXml(reader);
                this.Add(unit);
            }
        }   // ReadXmlElement



    }   // class KnxReceiveConfigContainer



}   // namespace Bralatix
