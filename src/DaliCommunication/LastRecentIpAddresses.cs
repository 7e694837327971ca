/*
 * Keeps a bounded list of recently used IP address strings without duplicates and stores it as
 * XML. New entries go to the end, and the oldest are dropped once more than 20 are held. Loading
 * from XML goes through AddItem, so loaded data obeys the same rules.
 */
using System;
using Common;
using System.Xml;

namespace DaliCommunication
{
    public class LastRecentIpAddresses
    {
        private const int conMaxItem = 20;
        private StringContainer ipAddressList = new StringContainer();

        public int Count
        {
            get{ return ipAddressList.Count;}
        }
        /// <summary>
        /// Returns null for an index outside the list.
        /// </summary>
        public string GetItems(int parIndex)
        {
            if(parIndex>=0 && parIndex<ipAddressList.Count)
            {
                return ipAddressList[parIndex];
            }
            return null;
        }
        /// <summary>
        /// An address already present stays where it is and false is returned; otherwise it is
        /// appended and the front trimmed back to conMaxItem.
        /// </summary>
        public bool AddItem(string parText)
        {
            if(!ipAddressList.Exist(parText))
            {
                ipAddressList.Add(parText);
                while(ipAddressList.Count>conMaxItem)
                {
                    ipAddressList.RemoveAt(0);
                }
                return true;
            }
            return false;
        }

        public void WriteXml(Common.XmlWriter parXml)
        {
            for (int i = 0; i < ipAddressList.Count; i++)
            {
                parXml.Xml.WriteStartElement("RecentIpAddress");
                parXml.Xml.WriteAttributeString("IpAddress", ipAddressList[i]);
                parXml.Xml.WriteEndElement();
            }
        }
        /// <summary>
        /// Reads RecentIpAddress children until the end tag of any other element, normally the
        /// enclosing one, or the end of input; an empty enclosing element reads nothing. An
        /// exception on one node is swallowed and reading continues.
        /// </summary>
        public void ReadXml(Common.XmlReader parXml)
        {
            bool stop = false;
            stop = parXml.Xml.IsEmptyElement;

            while (!stop)
            {
                stop = !parXml.Xml.Read();
                if (!stop)
                {
                    try
                    {
                        switch (parXml.Xml.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (parXml.Xml.Name == "RecentIpAddress")
                                {
                                    string nIp = String.Empty;
                                    if(parXml.Xml.ReadAttrString("IpAddress", ref nIp))
                                    {
                                        this.AddItem(nIp);
                                    }
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (parXml.Xml.Name != "RecentIpAddress")
                                {
                                    stop = true;
                                }
                                break;
                        }
                    }
                    catch
                    { }
                }
            }
        }
    }
}
