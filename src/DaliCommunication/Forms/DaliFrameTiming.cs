/*
 * Holds and stores timing records for DALI frames. Each DaliFrameTiming carries a port, short
 * address, value, index and reply type as validated byte items, plus up to 20 frame durations
 * whose total is shown as a "frameTime" column. DaliFrameTimingContainer creates these records by
 * XML element name and writes or reads them through a file reader and writer that call back into
 * the element's own XML methods. When a record is shown, its reply type picks the colour of each
 * cell.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace DaliCommunication.Forms
{
    public class DaliFrameTiming : ElementDataItems
    {
        /// <summary>
        /// Fixed capacity of frameData, and the upper bound that every loop over it checks or
        /// assumes.
        /// </summary>
        public const int conMaxFrameItems = 20;
        /// <summary>
        /// Enum names for the reply codes defined as byte constants on DaliFrameTimingContainer, so
        /// both forms share the same numbers.
        /// </summary>
        public enum TypeReplyType : byte { Value = DaliFrameTimingContainer.ConReplyValue, Timeout = DaliFrameTimingContainer.ConReplyNoAnswer, Invalid = DaliFrameTimingContainer.ConReplyInvalid }

        /// <summary>
        /// Column descriptors shared by all instances, built once by InitClass on first use.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        public ValidByte port;
        public ValidByte shortAddress;
        public ValidByte value;
        public ValidByte index;
        public ValidByte replyType;
        public ValidByte size;

        /// <summary>
        /// Frame durations; only the first size.Wert entries are used when summing, writing or
        /// reading.
        /// </summary>
        public ushort[] frameData = new ushort[conMaxFrameItems];

        /// <summary>
        /// Builds the shared descriptor list on the first call only; later calls see it non-null
        /// and return. "frameTime" is listed here but has no data item, because its text is
        /// computed in GetDataItemStringObject.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add((new DataItemDiscriptor("guid", 150)));
                dataItemList.list.Add((new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("toString", 150)));
                dataItemList.list.Add((new DataItemDiscriptor("port", "IDS_Port", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("shortAddress", "IDS_P_ShortAddress", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("value", "Value", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("index", "Index", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("replyType", "Reply type", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("size", "Size", "IDS_C_Default", true)));
                dataItemList.list.Add((new DataItemDiscriptor("frameTime", "Frame time", "IDS_C_Default", true)));
            }
        }

        public DaliFrameTiming()
        {
            Init();
        }

        /// <summary>
        /// Calls InitClass first because every GetDataItemByName lookup below needs the shared
        /// list. Each item is created against this element and added to dataItems, which is how the
        /// base class finds them.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "DaliFrameTiming";
            name = "DaliFrameTiming";

            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);

            shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            dataItems.Add(shortAddress);

            value = new ValidByte(dataItemList.GetDataItemByName("value"), this);
            dataItems.Add(value);

            index = new ValidByte(dataItemList.GetDataItemByName("index"), this);
            dataItems.Add(index);

            replyType = new ValidByte(dataItemList.GetDataItemByName("replyType"), this);
            dataItems.Add(replyType);

            size = new ValidByte(dataItemList.GetDataItemByName("size"), this);
            dataItems.Add(size);
        }

        /// <summary>
        /// Adds columns only when deep is between 1 and deepMax; the default view gets a fixed
        /// subset in display order, otherwise the whole list. The base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                    list.AddItem(dataItemList.GetDataItemByName("index"));
                    list.AddItem(dataItemList.GetDataItemByName("value"));
                    list.AddItem(dataItemList.GetDataItemByName("replyType"));
                    list.AddItem(dataItemList.GetDataItemByName("frameTime"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Port returns at once, so its text never gets the reply-type colour applied further down.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            StringObject result = null;
            if (discriptor != null)
            {
                string x = discriptor.Name;

                if (x == "port")
                {
                    return (port.Valid) ? new StringObject(DaliHelper.PortToString(port.Wert), true) : null;
                }
                else if (x == "replyType")
                {
                    // A reply code other than the three constants leaves result null, so that cell
                    // stays empty.
                    switch (replyType.Wert)
                    {
                        case DaliFrameTimingContainer.ConReplyValue:
                            result = new StringObject("value");
                            break;

                        case DaliFrameTimingContainer.ConReplyInvalid:
                            result = new StringObject("Invalid");
                            break;

                        case DaliFrameTimingContainer.ConReplyNoAnswer:
                            result = new StringObject("No answer");
                            break;
                    }
                }
                else if (x == "frameTime")
                {
                    // Sums the first size.Wert durations and divides by 1000 before appending "
                    // ms", so each entry counts as a thousandth of a displayed millisecond. For
                    // example, 20 entries of 350 give 7000, shown as 7 ms.
                    double tot = 0;
                    for (int i = 0; i < size.Wert; i++)
                    {
                        tot += frameData[i];
                    }

                    tot /= 1000;
                    result = new StringObject(tot.ToString() + " ms");
                }
                else
                {
                    result = base.GetDataItemStringObject(discriptor);
                }
            }

            // The color for color-coding
            if (result != null)
            {
                // NoAnswer and Invalid replies get distinct colours; a Value reply keeps whatever
                // status the result already had.
                switch (replyType.Wert)
                {
                    case DaliFrameTimingContainer.ConReplyNoAnswer:
                        result.status = TypeStringObjcetState.Color_5;
                        break;

                    case DaliFrameTimingContainer.ConReplyInvalid:
                        result.status = TypeStringObjcetState.Color_9;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes entries as attributes t_0, t_1 and so on, after the base attributes, stopping at
        /// conMaxFrameItems even if size is larger. Returns size.Wert rather than the number of
        /// attributes written.
        /// </summary>
        public override int WriteAttributeXml(Common.XmlWriter writer)
        {
            base.WriteAttributeXml(writer);

            for (int ii = 0; ii < size.Wert; ii++)
            {
                if (ii < conMaxFrameItems)
                {
                    string attrib = "t_" + ii.ToString();
                    writer.Xml.WriteAttributeString(attrib, frameData[ii].ToString());
                }
            }
            return size.Wert;
        }

        /// <summary>
        /// The loop bound is size.Wert as it stands after the base read. An attribute that is
        /// missing or outside 0..0xffff leaves that entry unchanged rather than zeroing it.
        /// </summary>
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            base.ReadAttributeXml(reader);

            for (int ii = 0; ii < size.Wert; ii++)
            {
                if (ii < conMaxFrameItems)
                {
                    string attrib = "t_" + ii.ToString();
                    int value = 0;
                    if (reader.Xml.ReadAttrIntX(attrib, ref value) && value >= 0 && value <= 0xffff)
                    {
                        frameData[ii] = (ushort)value;
                    }
                }
            }
        }

        /// <summary>
        /// Gives title, port text and short address, e.g. "Test 3, &lt;port&gt;-3".
        /// </summary>
        public override string ToString()
        {
            return titel.Text + ", " + DaliHelper.PortToString(port.Wert) + "-" + shortAddress.ToString();
        }

        /// <summary>
        /// Sets size to the full capacity, so every entry gets parValue and all 20 count in the
        /// frame time.
        /// </summary>
        public void MakeTestData(ushort parValue)
        {
            size.ValidWert = conMaxFrameItems;
            for (byte ii = 0; ii < conMaxFrameItems; ii++)
            {
                frameData[ii] = parValue;
            }
        }
    }

    //  ,,,XX
    //  ,,XXXX
    //  ,XXXXXX
    //  X                                     
    //                      * DaliFrameTimingContainer *
    //  X                                      
    //  XXXXXXXXXXXXXXXXXXXXXXXXXXX

    public class DaliFrameTimingContainer : Element
    {
        /// <summary>
        /// Reply codes stored in DaliFrameTiming.replyType; TypeReplyType and the display switches
        /// use these values.
        /// </summary>
        public const byte ConReplyValue = 2;
        public const byte ConReplyNoAnswer = 3;
        public const byte ConReplyInvalid = 4;

        public DaliFrameTimingContainer()
        {
            xmlName = "DaliFrameTimingContainer";
            name = "DaliFrameTimingContainer";
            isClearable = true;
        }

        /// <summary>
        /// Factory used while reading XML: returns a new DaliFrameTiming for its element name, and
        /// null for any other name.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Element result = null;

            if (xmlName == "DaliFrameTiming")
            {
                result = new DaliFrameTiming();
            }
            return result;
        }

        ///<summary>
        ///    Write XML file
        ///</summary>
        /// <returns>true on success</returns>
        public bool WriteXmlFile(string parFileName)
        {
            // Any exception during writing is caught, so a failure shows only as a false return.
            bool erg = false;
            try
            {
                XmlFileSyrovioWrite writer = new XmlFileSyrovioWrite();
                string extension = Path.GetExtension(parFileName);
                writer.Password = "Nichts";
                writer.Mode = XmlMode.None;

                // Registers this container's WriteXml as the writer callback for the
                // "FileDaliFrameTiming" section.
                writer.AddItem(new XmlFileItemWrite(WriteXml, null, "FileDaliFrameTiming", 1));                   

                writer.WriteFile(parFileName);
                erg = true;
            }
            catch { }
            return erg;
        }

        public bool ReadXmlFile(string parFileName)
        {
            try
            {
                // The container is cleared before reading starts, so a read that fails leaves it
                // empty or partly filled. The method returns false then.
                ClearContainer();
                XmlFileSyrovioRead reader = new XmlFileSyrovioRead();
                reader.Password = "Nichts";
                reader.Mode = XmlMode.None;
                // The section and element names must match those used by WriteXmlFile for a
                // written file to be read back.
                reader.AddItem(new XmlFileItemRead(DlgReadXmlEventSimulator, null, "FileDaliFrameTiming", "DaliFrameTimingContainer", 1));
                reader.ReadFile(parFileName);
            }
            catch { return false; }
            return true;
        }

        //------------------------
        //  DlgReadXmlEventSimulator
        //
        private void DlgReadXmlEventSimulator(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
        {
            try
            {
                ReadXml(reader);
            }
            catch { }
        }

        /// <summary>
        /// Adds 10 records with short addresses 0 to 9. Odd ones get an Invalid reply and value 10
        /// + ii; even ones get a Value reply. Each entry of record ii is 350 + ii * 10, so record 3
        /// has 20 entries of 380, shown as 7.6 ms.
        /// </summary>
        public void MakeTestData()
        {
            for (int ii = 0; ii < 10; ii++)
            {
                DaliFrameTiming timing = new DaliFrameTiming();
                timing.Titel.ValidText = "Test " + ii.ToString();
                timing.port.ValidWert = 0;
                timing.shortAddress.ValidWert = (byte)ii;
                timing.index.ValidWert = 0;
                if ((ii & 1) != 0)
                {
                    timing.replyType.ValidWert = DaliFrameTimingContainer.ConReplyInvalid;
                    timing.value.ValidWert = (byte)(10 + ii);
                }
                else
                {
                    timing.replyType.ValidWert = DaliFrameTimingContainer.ConReplyValue;
                }
                timing.MakeTestData((ushort)(350 + ii * 10));

                // Records are added only after all their fields are set.
                Add(timing);
            }
        }
    }
}
