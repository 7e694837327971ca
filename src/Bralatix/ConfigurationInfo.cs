/*
 * Holds descriptive data about the configuration last uploaded to a device: its name, upload time,
 * creating program, user, computer, domain, file name, simple-design flag, serial number and GTIN.
 * SetData fills these values at upload time from the environment. Display code reads them through
 * the descriptor list, GetDataItemStringObject and GetTextInfo, which show a plug-and-play
 * placeholder whenever configName is invalid or fullFileName is empty. The values are stored
 * either as a plain XML file through the inherited WriteXml and ReadXml, or as one attribute-only
 * element in a byte array that is password-protected, BZip-compressed and checksummed. The writer
 * and reader of each form must use the same mode, item name and attribute names.
 */
using System;
using System.Text;
using System.IO;

using Common;
using _bool = System.Boolean;

using DaliCommunication;


namespace Bralatix
{
    public class ConfigurationInfo : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and built once. It also holds the fileName item, which has no
        /// field of its own and is derived from fullFileName.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidString    configName;             // Name der Konfiguration
        public ValidString    timeUpload;             // Zeitpunkt des Uploads
        public ValidString    creator;                // Creator (Version der Software)
        public ValidString    userId;                 // UserInfo
        public ValidString    computer;               // Computer
        public ValidString    domain;                 // Domain
        public ValidString    fullFileName;           // Complete Path of Configuration
        public ValidString    validGuid;              // Date and Time of Validation of Configuration
        public ValidBool      simpleDesign;           // True: erzeugt im Einstiegsmodus (Simple Design)
        public ValidString    serialNumber;           // Factory Data
        public ValidString    gtin;                   // Factory Data



        /// <summary>
        /// Builds the shared descriptor list on first use; the constructor calls it so that every
        /// value can look up its descriptor by name.
        /// </summary>
        public void InitClass()
        {
            if (dataItemList == null)
            {
                // in der Liste sollten alle IDS Werte vorkommen, die irgendwie anzuzeigen sind und bearbeitet werden können
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.list.Add(new DataItemDiscriptor("configName", "IDS_P_ConfigName", 150));
                dataItemList.list.Add(new DataItemDiscriptor("timeUpload", "IDS_P_TimeUpload", 150));
                dataItemList.list.Add(new DataItemDiscriptor("creator", "IDS_P_Creator", 150));
                dataItemList.list.Add(new DataItemDiscriptor("user", "IDS_P_User", 150));
                dataItemList.list.Add(new DataItemDiscriptor("computer", "IDS_ComputerName", 150));
                dataItemList.list.Add(new DataItemDiscriptor("domain", "IDS_Domain", 150));
                dataItemList.list.Add(new DataItemDiscriptor("fullFileName", "IDS_File", 150));
                dataItemList.list.Add(new DataItemDiscriptor("fileName", "IDS_P_FileName", 150));
                dataItemList.list.Add(new DataItemDiscriptor("validGuid", "IDS_P_ValidGuid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("simpleDesign", "IDS_P_SimpleDesign", 150));
                dataItemList.list.Add(new DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", 150));
                dataItemList.list.Add(new DataItemDiscriptor("gtin", "IDS_P_Gtin", 150));
            }
        }   // InitClass


       
        /// <summary>
        /// Creates each value bound to its descriptor and registers it in dataItems; the names
        /// passed here must match those added in InitClass.
        /// </summary>
        public ConfigurationInfo()
        {
            InitClass();

            xmlName = "ConfigurationInfo";
            name = "ConfigurationInfo";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            configName = new ValidString(dataItemList.GetDataItemByName("configName"), this);
            dataItems.Add(configName);

            timeUpload = new ValidString(dataItemList.GetDataItemByName("timeUpload"), this);
            dataItems.Add(timeUpload);

            creator = new ValidString(dataItemList.GetDataItemByName("creator"), this);
            dataItems.Add(creator);

            userId = new ValidString(dataItemList.GetDataItemByName("user"), this);
            dataItems.Add(userId);

            computer = new ValidString(dataItemList.GetDataItemByName("computer"), this);
            dataItems.Add(computer);

            domain = new ValidString(dataItemList.GetDataItemByName("domain"), this);
            dataItems.Add(domain);

            fullFileName = new ValidString(dataItemList.GetDataItemByName("fullFileName"), this);
            dataItems.Add(fullFileName);

            validGuid = new ValidString(dataItemList.GetDataItemByName("validGuid"), this);
            dataItems.Add(validGuid);

            simpleDesign = new ValidBool(dataItemList.GetDataItemByName("simpleDesign"), this);
            dataItems.Add(simpleDesign);

            serialNumber = new ValidString(dataItemList.GetDataItemByName("serialNumber"), this);
            dataItems.Add(serialNumber);

            gtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
            dataItems.Add(gtin);
        }   // ConfigurationInfo



        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Items are added only for depths from 1 to deepMax; the base class is called in every
            // case.
            if (deep <= deepMax && deep > 0)
            {
                // The default view shows name, upload time and creator; user and file name are
                // added only under the condition checked below.
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("configName"));
                    list.AddItem(dataItemList.GetDataItemByName("timeUpload"));
                    list.AddItem(dataItemList.GetDataItemByName("creator"));

                    // Es gibt zwei Fälle:
                    _bool hasNewGen = false;

                    // Looks through the users of this element for a DALI unit whose OnlyRest is
                    // false; one such unit is enough.
                    DaliCommunication.DaliUnit_Base daliUnit = null;
                    // 1: eines der Elemente ist ein Neugerät... (OnlyRest bedeutet SimpleRead)
                    for (int i = 0; i < UserCount; i++)
                    {
                        daliUnit = UserGetElement(i) as DaliCommunication.DaliUnit_Base;
                        if (daliUnit != null)
                        {
                            if (daliUnit.OnlyRest == false)
                            {
                                hasNewGen = true;
                            }
                        }
                    }

                    // User and file name are listed only when such a unit exists and the value is
                    // valid; fileName is shown from fullFileName.
                    if (hasNewGen == true)
                    {
                        if (userId.Valid == true) list.AddItem(dataItemList.GetDataItemByName("user"));
                        if (fullFileName.Valid == true) list.AddItem(dataItemList.GetDataItemByName("fileName"));
                    }

                }
                else
                {
                    // The full view adds every descriptor in the shared list.
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }   // FillDataItemDiscriptorList


        /// <summary>
        /// Overrides the display text for three names; all other items use the base behaviour.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor.Name == "configName")
            {
                // Without a valid name or a stored file name, the configuration counts as
                // plug-and-play, and the name column shows the localized mode text in angle
                // brackets.
                if (configName.Valid == false || fullFileName.Text == string.Empty)
                {
                    return new StringObject("<" + Resource.GetString("IDS_P_PlugPlayMode") + ">");
                }
            }

            if (discriptor.Name == "fullFileName")
            {
                if (configName.Valid == false || fullFileName.Text == string.Empty)
                {
                    // No file text is shown in plug-and-play mode.
                    return null;
                }
            }

            if (discriptor.Name == "fileName")
            {
                if (configName.Valid == false || fullFileName.Text == string.Empty)
                {
                    return null;
                }
                // Strips any directory part; a value stored by SetData already has none and comes
                // back unchanged.
                return new StringObject(Path.GetFileName(fullFileName.Text));
            }

            return base.GetDataItemStringObject(discriptor);

        }   // GetDataItemStringObject


        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged == true) return;         // keine Einschränkungen bei Eingabe zu irgendwelchen anderen Texten

            // Each named text field contributes its current string to the range; other names,
            // including simpleDesign, serialNumber and gtin, go to the base class.
            switch (name)
            {
                case "configName": valueRange.CaptureValidString(configName); break;
                case "timeUpload": valueRange.CaptureValidString(timeUpload); break;
                case "creator": valueRange.CaptureValidString(creator); break;
                case "user": valueRange.CaptureValidString(userId); break;
                case "computer": valueRange.CaptureValidString(computer); break;
                case "domain": valueRange.CaptureValidString(domain); break;
                case "fullFileName": valueRange.CaptureValidString(fullFileName); break;
                default: base.CaptureValueRange(name, ref valueRange, parRealChanged); break;
            }

        }   // CaptureValueRange


        /// <summary>
        /// Returns the expander caption for PropertyExpander, null for StateImageName and a fixed
        /// English label for any other format text.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            switch (formatText)
            {
                case "PropertyExpander":
                    string text = Resource.GetString("IDS_L_LastConfiguration");

                    // Same plug-and-play rule as in GetDataItemStringObject, appended here as a
                    // suffix.
                    if (configName.Valid == false || fullFileName.Text == string.Empty)
                    {
                        text += " - " + Resource.GetString("IDS_P_PlugPlayMode");
                    }

                    return text;

                case "StateImageName":
                    return null;

            }

            return "Last Configuration";
        }   // GetTextInfo



        /// <summary>
        /// Overwrites every value except validGuid with data for the upload of parFullFileName.
        /// </summary>
        public void SetData(string parFullFileName, DaliCommunication.DaliUnitProperties parDaliUnitProperties, _bool parSimpleDesign)
        {
            // The name is the file name without directory or extension, so a file Office.xml gives
            // Office.
            configName.ValidText = Path.GetFileNameWithoutExtension(parFullFileName);

            // timeUpload
            DateTime now = DateTime.Now;
            // Local time written as day.month.year hour:minute:second; every part except the year
            // is padded to two digits, and the hour uses a 24-hour clock.
            timeUpload.ValidText = now.Day.ToString("00") + "." + now.Month.ToString("00") + "." + now.Year.ToString() + " " + now.Hour.ToString("00") + ":" + now.Minute.ToString("00") + ":" + now.Second.ToString("00");
                    
            // user Id          Environment.UserName
            userId.ValidText = Environment.UserName;                

            // User Computer Name     
            computer.ValidText = Environment.MachineName;          

            // Environment Domain     
            domain.ValidText = Environment.UserDomainName;          

            // Creator
            creator.ValidText = Common.Version.GetApplicationName() + " v" + Common.Version.GetProgVersion(true, true);

            // Only the file name is kept, without its directory, even though the field is named
            // fullFileName.
            fullFileName.ValidText = Path.GetFileName(parFullFileName);


            // Without unit properties, serial number and GTIN are cleared, so no values from an
            // earlier device remain.
            if (parDaliUnitProperties != null)
            {
                serialNumber.SetValidString = parDaliUnitProperties.serialNumber;
                gtin.SetValidString = parDaliUnitProperties.gtin;
            }
            else
            {
                serialNumber.Clear();
                gtin.Clear();
            }

            simpleDesign.ValidWert = parSimpleDesign;

        }   // SetData


        //
        // Datei Read Write
        //
        //
        // intern: muss wegen der Reihenfolge bei CopyOut stimmen
        //
        public void WriteXmlFileSimple(string parFileName)
        {
            // Writes a plain XML file without password, compression or checksum. ConfigInfoData is
            // passed as the root name, and the content comes from the inherited WriteXml.
            XmlFileSyrovioWrite write = new XmlFileSyrovioWrite();
            write.Mode = XmlMode.None;
            write.AddItem(new XmlFileItemWrite(this.WriteXml));
            write.WriteFileSimple(parFileName, "ConfigInfoData");
        }   // WriteXmlFileSimple


        //
        // intern: muss wegen der Reihenfolge bei CopyOut stimmen
        // "LastConfigInfo"
        public void ReadXmlFileSimple(string parFileName)
        {
            // Counterpart of WriteXmlFileSimple; the root name passed here must match the one used
            // there.
            XmlFileSyrovioRead read = new XmlFileSyrovioRead();
            read.Mode = XmlMode.None;
            read.ReadFileSimple(parFileName, "ConfigInfoData", this.ReadXml);
        }   // ReadXmlFileSimple

        /// <summary>
        /// Same as ReadXmlFileSimple, but reads from a stream already in memory.
        /// </summary>
        public void ReadXmlMemoryStreamSimple(MemoryStream parMemoryStream)
        {
            XmlFileSyrovioRead read = new XmlFileSyrovioRead();
            read.Mode = XmlMode.None;
            read.ReadMemoryStreamSimple(parMemoryStream, "ConfigInfoData", this.ReadXml);
        }   // ReadXmlMemoryStreamSimple


        /// <summary>
        /// Serializes only the attributes written by WriteXmlOnlyAttribute into one
        /// ProfessionalDiscInfo item and returns the protected bytes, or null when any step throws.
        /// </summary>
        public byte[] WriteXmlByteStream()
        {
            byte[] data = null;
            try
            {
                XmlFileSyrovioWrite write = new XmlFileSyrovioWrite();
                // Protected, compressed and checksummed; ReadXmlByteStream must use the same mode
                // and password to read the result back.
                write.Mode = XmlMode.Password | XmlMode.CompressBZip | XmlMode.CheckSum;
                write.Password = "XML_FILE_PASSWORD";
                write.AddItem(new XmlFileItemWrite(this.WriteXmlOnlyAttribute, null, "ProfessionalDiscInfo", 1));
                data = write.WriteArray();
            }
            catch
            {
            }

            return data;

        }   // WriteXmlByteStream



        /// <summary>
        /// Produces the same item as WriteXmlByteStream, but in None mode, so the bytes stay
        /// unprotected and uncompressed; this matches the mode and item used by ReadMemoryStream.
        /// </summary>
        public byte[] WriteXmlByteStreamDebug()
        {
            byte[] data = null;
            try
            {
                XmlFileSyrovioWrite write = new XmlFileSyrovioWrite();
                write.Mode = XmlMode.None;
                write.Password = "XML_FILE_PASSWORD";
                write.AddItem(new XmlFileItemWrite(this.WriteXmlOnlyAttribute, null, "ProfessionalDiscInfo", 1));
                data = write.WriteArray();
            }
            catch
            {
            }
            return data;

        }   // WriteXmlByteStreamDebug



        /// <summary>
        /// Reads data produced by WriteXmlByteStream into the fields. Any error is swallowed,
        /// leaving each field with whatever had been read before the failure.
        /// </summary>
        public void ReadXmlByteStream(byte[] parData)
        {
            try
            {
                XmlMode mode = XmlMode.Password | XmlMode.CompressBZip | XmlMode.CheckSum;

                XmlFileSyrovioRead read = new XmlFileSyrovioRead();
                read.AddItem(new XmlFileItemRead(this.ReadXmlOnlyAttribute, null, "ProfessionalDiscInfo", 1));
                read.Password = "XML_FILE_PASSWORD";
                read.Mode = mode;
                read.ReadByteArray(parData);
            }
            catch
            {
            }

        }   // ReadXmlByteStream



        /// <summary>
        /// Unprotected counterpart of ReadXmlByteStream, matching the mode and item used by
        /// WriteXmlByteStreamDebug; errors are swallowed here as well.
        /// </summary>
        public void ReadMemoryStream(MemoryStream parMemoryStream)
        {
            try
            {
                XmlMode mode = XmlMode.None;

                XmlFileSyrovioRead read = new XmlFileSyrovioRead();
                read.AddItem(new XmlFileItemRead(this.ReadXmlOnlyAttribute, null, "ProfessionalDiscInfo", 1));
                read.Password = "XML_FILE_PASSWORD";
                read.Mode = mode;
                read.ReadMemoryStream(parMemoryStream);
            }
            catch
            {
            }
        }   // ReadMemoryStream


        
        /// <summary>
        /// Each attribute overwrites its value only when present, so a missing attribute keeps the
        /// current value; SimpleDesign instead falls back to false.
        /// </summary>
        private void ReadXmlOnlyAttribute(XmlReader parReader, XmlFileItemRead parItemRead)
        {
            string text = "";

            if (parReader.Xml.ReadAttrString("Name", ref text) == true) configName.ValidText = text;
            if (parReader.Xml.ReadAttrString("Date", ref text) == true) timeUpload.ValidText = text;
            if (parReader.Xml.ReadAttrString("Creator", ref text) == true) creator.ValidText = text;
            if (parReader.Xml.ReadAttrString("User", ref text) == true) userId.ValidText = text;
            if (parReader.Xml.ReadAttrString("Computer", ref text) == true) computer.ValidText = text;
            if (parReader.Xml.ReadAttrString("Domain", ref text) == true) domain.ValidText = text;
            if (parReader.Xml.ReadAttrString("FileName", ref text) == true) fullFileName.ValidText = text;

            simpleDesign.ValidWert = parReader.Xml.ReadAttrBool("SimpleDesign", false);
        }   // ReadXmlOnlyAttribute


        /// <summary>
        /// Writes the attribute set read by ReadXmlOnlyAttribute, and the names must stay identical
        /// on both sides. Text is written whether or not a value is valid, and serial number, GTIN
        /// and validGuid are not included.
        /// </summary>
        private void WriteXmlOnlyAttribute(XmlWriter parWriter, XmlFileItemWrite parInfo)
        {
            try
            {
                parWriter.Xml.WriteAttributeString("Name", configName.Text);
                parWriter.Xml.WriteAttributeString("Date", timeUpload.Text);
                parWriter.Xml.WriteAttributeString("Creator", creator.Text);
                parWriter.Xml.WriteAttributeString("User", userId.Text);
                parWriter.Xml.WriteAttributeString("Computer", computer.Text);
                parWriter.Xml.WriteAttributeString("Domain", domain.Text);
                parWriter.Xml.WriteAttributeString("FileName", fullFileName.Text);
                parWriter.Xml.WriteAttrBool("SimpleDesign", simpleDesign.Wert);
            }
            catch
            {
            }

        }   // WriteXmlOnlyAttribute

    }   // class ConfigurationInfo

}   // namespace Bralatix
