/*
 * Holds the interface list parsed from one result file, along with the file's date and time
 * attributes. Input can be a byte array, a MemoryStream or a file path. Each path opens an
 * XmlReader and hands it to ReadXmlFile(XmlReader), which searches for the root element and lets
 * ReadXml collect each KnxInterfaceData child. Parsing appends to list without clearing it, so
 * callers call Clear first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Xml;
using System.Windows.Forms;

using Common;

namespace KNX_BAOS
{
    public class KnxInterfaceDataList
    {
        public string date = string.Empty;
        public string time = string.Empty;
        public List<KnxInterfaceData> list = new List<KnxInterfaceData>();

        public KnxInterfaceDataList()
        {
        }
        public int Count
        {
            get { return list.Count; }
        }
        /// <summary>
        /// Returns the guids in list order.
        /// </summary>
        public StringContainer GetInterfaceList()
        {
            StringContainer stringContainer = new StringContainer();
            for (int n = 0; n < list.Count; n++)
            {
                stringContainer.Add(list[n].guid);
            }
            return stringContainer;
        }
        public KnxInterfaceData GetInterfaceByGuid(string parGuid)
        {
            // A linear scan: the first match wins, and an unknown guid gives null.
            for (int n = 0; n < list.Count; n++)
            {
                if (list[n].guid == parGuid)
                {
                    return list[n];
                }
            }
            return null;
        }
        public KnxInterfaceData GetInterface(int parIndex)
        {
            // Out-of-range indexes, negative ones included, give null instead of throwing.
            if ((parIndex >= 0) && (parIndex < list.Count))
            {
                return list[parIndex];
            }
            return null;
        }
        public void Clear()
        {
            // Each interface's channel list is emptied before the outer list is dropped.
            for(int n = 0; n < list.Count; n++)
            {
                list[n].Clear();
            }
            list.Clear();
        }
        public bool ReadXmlBinary(byte[] parData)
        {
            // The MemoryStream constructor never returns null, so the false branch does not run; a
            // null array throws from the constructor.
            Stream stream = new MemoryStream(parData);
            if (stream != null)
            {
                return ReadXmlMemoryStream(stream as MemoryStream);
            }
            return false;
        }
        public bool ReadXmlMemoryStream(MemoryStream parMemoryStream)
        {
            if (parMemoryStream != null)
            {
                System.Xml.XmlReader Xml = null;
                // Rewinds to the start, so a stream left positioned at its end, for example after
                // being written, is still read from its first byte.
                parMemoryStream.Position = 0;
                Xml = System.Xml.XmlReader.Create(parMemoryStream);
                bool result = ReadXmlFile(Xml);
                Xml.Close();
                return result;
            }
            return false;
        }
        public bool ReadXmlFile(string parFileName)
        {
            System.Xml.XmlReader Xml = null;
            // A missing file returns false without touching the list.
            if (File.Exists(parFileName))
            {
                // FileShare.ReadWrite lets the file be opened while another process still holds it
                // open for writing.
                FileStream fileStream = new FileStream(parFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                Xml = System.Xml.XmlReader.Create(fileStream);
                bool result = ReadXmlFile(Xml);
                Xml.Close();
                fileStream.Close();
                fileStream.Dispose();
                return result;
            }
            return false;
        }
        public bool ReadXmlFile(System.Xml.XmlReader parXmlReader)
        {
            if (parXmlReader != null)
            {
                // Returns true whenever a reader is given, even if no root element was found or
                // nothing was parsed.
                bool flag = parXmlReader.IsEmptyElement;
                while (flag == false)
                {
                    flag = (parXmlReader.Read() == false);
                    if (flag == false)
                    {
                        try
                        {
                            switch (parXmlReader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    {
                                        // Only the first root element is read, and the loop ends
                                        // right after it.
                                        if (parXmlReader.Name == XmlConstants.XmlKnxInterfaceDataList)
                                        {
                                            ReadXml(parXmlReader);
                                            flag = true;
                                        }
                                        break;
                                    }
                                case XmlNodeType.EndElement:
                                    {
                                        if (parXmlReader.Name == XmlConstants.XmlKnxInterfaceDataList)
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
                return true;
            }
            return false;
        }
        public void ReadXml(System.Xml.XmlReader parXml)
        {
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlDate, ref date);
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlTime, ref time);
            bool flag = parXml.IsEmptyElement;
            while (flag == false)
            {
                flag = (parXml.Read() == false);
                if (flag == false)
                {
                    // An exception from one node is swallowed, and parsing continues with the next
                    // node.
                    try
                    {
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element:
                                {
                                    // Each KnxInterfaceData element becomes a new entry appended
                                    // at the end.
                                    if (parXml.Name == XmlConstants.XmlKnxInterfaceData)
                                    {
                                        KnxInterfaceData knxInterfaceData = new KnxInterfaceData();
                                        knxInterfaceData.ReadXml(parXml);
                                        list.Add(knxInterfaceData);
                                    }
                                    break;
                                }
                            case XmlNodeType.EndElement:
                                {
                                    if (parXml.Name == XmlConstants.XmlKnxInterfaceDataList)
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
    }
}
