/*
 * Keeps an ordered list of view titles in a StringContainer that is created only on the first add.
 * It writes the list to XML as RDL with one RD element per title in attribute T, and to JSON as
 * the viewDataList array. Empty lists write nothing in either format. Both readers append to
 * titles already held rather than replacing them.
 */
using System;

using System.Xml;
using System.Security.Cryptography;
 
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class ViewDataList
    {
        private StringContainer _data;

        public ViewDataList()
        {
        }

        /// <summary>
        /// Zero until the first title creates the container.
        /// </summary>
        public int Count
        {
            get {
                if (_data != null)
                    return _data.Count;
                return 0;
            }
        }

        public  void Add(String parViewTitle)
        {
            if (_data == null)
                _data = new StringContainer();
            _data.Add(parViewTitle);
        }
        /// <summary>
        /// An index at or past Count, or a list with no container yet, gives String.Empty instead
        /// of throwing.
        /// </summary>
        public  String GetItem(int parIndex)
        {
            if (_data != null && parIndex < _data.Count)
                return _data[parIndex];
            return String.Empty;

        }
        /// <summary>
        /// Nothing at all is written for an empty list, so a reader may find no RDL element.
        /// </summary>
        public  void WriteToXml(XmlWriter parXml)
        {
            if (_data != null && _data.Count > 0)
            {
                parXml.WriteStartElement("RDL");
                {
                    for (int i = 0; i < _data.Count; i++)
                    {
                        parXml.WriteStartElement("RD");
                        {
                            parXml.WriteAttributeString("T", _data[i]);
                        }
                        parXml.WriteEndElement();
                    }
                }
                parXml.WriteEndElement();
            }
        }
        /// <summary>
        /// Expects the reader on RDL; every RD start is passed to ReadXmlItem, which consumes up to
        /// its own closing tag. Stops at the closing RDL or at end of input, and swallows
        /// exceptions per node.
        /// </summary>
        public  void ReadXml(XmlReader parXml)
        {
            Boolean endOfData = parXml.IsEmptyElement;
            while (!endOfData)
            {
                endOfData = !parXml.Read();
                if (endOfData == false)
                {
                    try
                    {
                        // parXml.NodeType oder parXml.Name / parXml.Value Auswertung
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element: // Element name
                                if (parXml.Name == "RD")
                                {
                                    ReadXmlItem(parXml);
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (parXml.Name == "RDL")
                                    endOfData = true;
                                break;
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// viewTitle starts as String.Empty and is passed by ref to ReadAttrString for attribute T,
        /// and the result is added before the reader moves on. For a non-empty RD, child content is
        /// skipped up to the closing RD so the outer loop continues after it.
        /// </summary>
        public  void ReadXmlItem(XmlReader parXml)
        {
            String viewTitle = String.Empty;
            if (_data == null)
                _data = new StringContainer();

            XmlRead.ReadAttrString(parXml, "T", ref viewTitle);
            _data.Add(viewTitle);

            Boolean endOfData = parXml.IsEmptyElement;
            while (!endOfData)
            {
                endOfData = !parXml.Read();
                if (endOfData == false)
                {
                    try
                    {
                        // parXml.NodeType oder parXml.Name / parXml.Value Auswertung
                        if (parXml.NodeType == XmlNodeType.EndElement && parXml.Name == "RD")
                        {
                            endOfData = true;
                        }
                    }
                    catch { }
                }
            }
        }


        /// <summary>
        /// Each title becomes one element of the viewDataList array.
        /// </summary>
        public  void WriteToJson(JsonItem parJsonItem)
        {
            if (_data != null && _data.Count > 0)
            {
                for (int i = 0; i < _data.Count; i++)
                {
                    parJsonItem.BuildAddArrayItem("viewDataList", _data[i]);
                }
            }
        }

        /// <summary>
        /// Does not clear first, so reading twice duplicates titles; a missing array leaves the
        /// list unchanged.
        /// </summary>
        public  void ReadJson(JsonItem parJsonItem)
        {
            JsonItem jsonItemViewDataList = parJsonItem.GetPropertyArray("viewDataList");
            if (jsonItemViewDataList != null)
            {
                for (int i = 0; i < jsonItemViewDataList.GetArrayCount(); i++)
                {
                    String viewTitle = jsonItemViewDataList.GetArrayItemAsString(i);
                    if (_data == null)
                        _data = new StringContainer();
                    _data.Add(viewTitle);
                }
            }
        }

    }
}
