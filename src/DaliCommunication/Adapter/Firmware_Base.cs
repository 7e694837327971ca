/*
 * Holds firmware images and drives their transfer and verification over a packet protocol.
 * FirmwareEntryHardware keeps one binary image for one hardware id, with its size and additive
 * checksum. FirmwareEntry groups those images under a product and version, and Firmware loads and
 * saves an entry as XML in two layouts. For a transfer, set PackageMaxSize to allocate sendBuffer
 * and call SelectFirmwareEntry to pick the image. FillSendData builds each outgoing packet, and
 * FillReceiveData parses each reply and compares echoed data with the image. SendMode moves
 * through Info, Data, Checksum and ChecksumReceived, or to Error with a message kept for
 * GetLastError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;

namespace DaliCommunication.Adapter
{
    /// <summary>
    /// Holds one firmware image for one hardware id. size and checksum follow buffer when it is set
    /// through BufferFromData or BufferFromFile. ReadXml takes both from stored attributes instead.
    /// </summary>
    public class FirmwareEntryHardware
    {
        public string fileNameBin;
        public Firmware.Hardware idHw;
        public int size;
        public byte[] buffer;
        public uint checksum;

        public uint Checksum { get {  return checksum; } }

        /// <summary>
        /// Image date: Reset sets it to the current time, BufferFromFile to the file's last write
        /// time and ReadXml to the stored Date attribute.
        /// </summary>
        public DateTime dt = DateTime.Today;

        public FirmwareEntryHardware()
        {
            Reset();
        }
        public void Reset()
        {
            fileNameBin = "";
            checksum = 0;
            size = 0;
            buffer = null;
            idHw = Firmware.Hardware.None;
            dt = DateTime.Now;
        }

        /// <summary>
        /// Adds all bytes as unsigned 32-bit values, wrapping modulo 2^32 in the default unchecked
        /// context; e.g. bytes 0x10, 0xF0, 0x01 give 0x101 = 257. buffer must not be null; every
        /// caller here either checks it or has just allocated it.
        /// </summary>
        private uint CalcChecksum()
        {
            Int32 i;
            UInt32 sum;

            sum = 0;
            for (i = 0; i < buffer.Length; i++)
            {
                sum += buffer[i];
            }
            return sum;
        }

        /// <summary>
        /// Drops the image and, through SetBufferData, sets size and checksum to 0.
        /// </summary>
        private void ResetBufferData()
        {
            buffer = null;
            SetBufferData();
        }
        /// <summary>
        /// Keeps size and checksum in step with buffer; a null buffer gives 0 for both.
        /// </summary>
        private void SetBufferData()
        {
            checksum = 0;
            size = 0;
            if (buffer != null)
            {
                size = buffer.Length;
                checksum = CalcChecksum();
            }
        }
        /// <summary>
        /// Stores the caller's array reference as the image and derives size and checksum from it;
        /// a null array clears the image.
        /// </summary>
        public void BufferFromData(byte[] parData)
        {
            try
            {
                buffer = parData;
                SetBufferData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the whole file as the image. An empty file changes nothing, and a short read or
        /// any exception clears the image. The date and the name (file name without extension) are
        /// taken only after a complete read.
        /// </summary>
        public void BufferFromFile(string fileName)
        {
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader binReader = new BinaryReader(fs);
                if (fs.Length > 0)
                {
                    ResetBufferData();
                    buffer = new byte[fs.Length];
                    if (buffer != null)
                    {
                        if (binReader.Read(buffer, 0, (Int32)fs.Length) != fs.Length)
                        {
                            ResetBufferData();
                        }
                        else
                        {
                            SetBufferData();
                            dt = File.GetLastWriteTime(fileName);
                            fileNameBin = Path.GetFileNameWithoutExtension(fileName);
                        }
                    }
                }
                binReader.Close();
            }
            catch
            {
                ResetBufferData();
            }
        }

        /// <summary>
        /// Writes the raw image bytes to a new file, creating its folder first. FileMode.CreateNew
        /// makes an existing file raise an exception, which is swallowed, so an existing file is
        /// never overwritten and every failure is silent.
        /// </summary>
        public void Buffer2File(string fileName)
        {
            try
            {
                string path = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                FileStream fs = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write, FileShare.Write);
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(buffer);
                writer.Flush();
                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Valid only if the image is non-empty, size and checksum are non-zero and a hardware id
        /// is set. An image made only of zero bytes therefore has checksum 0 and counts as invalid.
        /// </summary>
        public bool isValid()
        {
            bool val = true;
            val = val && (buffer != null && (buffer.Length != 0));
            val = val && size != 0;
            val = val && checksum != 0;
            val = val && (idHw != 0);
            return val;
        }

        /// <summary>
        /// The attributes go onto the element the caller has just opened (FirmwareEntryHW), so they
        /// must be written before the Firmware child is started. The image is stored as BinHex text
        /// inside Firmware; a null buffer gives an empty element.
        /// </summary>
        public void WriteXml(Common.XmlWriter writer)
        {
            writer.Xml.WriteAttributeString("Checksum", checksum.ToString());
            writer.Xml.WriteAttributeString("Size", size.ToString());
            writer.Xml.WriteAttributeString("Hardware", idHw.ToString());
            writer.Xml.WriteAttributeString("Date", dt.ToString());
            writer.Xml.WriteAttributeString("NameBinary", fileNameBin);
            writer.Xml.WriteStartElement("Firmware");
            if (buffer != null)
            {
                writer.Xml.WriteBinHex(buffer, 0, buffer.Length);
            }
            writer.Xml.WriteEndElement();
        }
        /// <summary>
        /// Expects the reader on the FirmwareEntryHW start element. Attributes are read first, then
        /// child nodes are read until the matching end element or the end of input. A missing
        /// attribute keeps the current value, and a Date that fails to parse leaves dt unchanged.
        /// </summary>
        public void ReadXml(Common.XmlReader reader)
        {
            bool ex = false;
            UInt32 cs;

            String sdt = "";

            checksum = reader.Xml.ReadAttrUInt("Checksum", checksum);
            reader.Xml.ReadAttrInt("Size", ref size, size);
            idHw = (Firmware.Hardware)reader.Xml.ReadAttrEnum("Hardware", typeof(Firmware.Hardware), (Int32)idHw);
            reader.Xml.ReadAttrString("Date", ref sdt, sdt);
            try
            {
                dt = DateTime.Parse(sdt);
            }
            catch
            {

            }
            reader.Xml.ReadAttrString("NameBinary", ref fileNameBin, fileNameBin);

            while (!ex)
            {
                ex = !reader.Xml.Read();
                if (!ex)
                {
                    switch (reader.Xml.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (reader.Xml.Name == "Firmware")
                            {
                                // The array is sized from the Size attribute read above, so Size
                                // must be present for the content to be loaded; only that many
                                // bytes of the BinHex content are read.
                                buffer = new byte[size];
                                if (reader.Xml.ReadBinHex(buffer, 0, buffer.Length) != 0)
                                {
                                    cs = CalcChecksum();
                                    if (cs != Checksum)
                                    {
                                        // Error !!!!
                                    }
                                }
                            }
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            if (reader.Xml.Name == "FirmwareEntryHW")
                            {
                                ex = true;
                            }
                            break;
                    }
                }
            }
            // If the loop ends with the reader still on a Firmware start element, its content is
            // read into a fresh buffer in the same way.
            if (reader.Xml.Name == "Firmware" && reader.Xml.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                buffer = new byte[size];
                if (reader.Xml.ReadBinHex(buffer, 0, buffer.Length) != 0)
                {
                    cs = CalcChecksum();
                    if (cs != Checksum)
                    {
                        // Error !!!!
                    }
                }
            }
        }
    }
    /// <summary>
    /// Holds one product release: version, comment and the images for each supported hardware id.
    /// </summary>
    public class FirmwareEntry
    {
        /// <summary>
        /// Holds the images per hardware id. SelectFirmwareEntry takes the first one with a
        /// matching id, so a later duplicate is never selected.
        /// </summary>
        public List<FirmwareEntryHardware> entryHW;

        public string comment;

        public int versionMajor;
        public int versionMinor;

        public Firmware.Product idProduct;

        public FirmwareEntry()
        {
            entryHW = new List<FirmwareEntryHardware>();
            Reset();
        }
        public void Reset()
        {
            entryHW.Clear();
            comment = "";
            versionMajor = 0;
            versionMinor = 0;
            idProduct = Firmware.Product.None;
        }
        /// <summary>
        /// Requires a product, a version other than 0.0 and at least one valid image; e.g. version
        /// 0.5 with one complete image passes.
        /// </summary>
        public bool isValid()
        {
            bool val = true;
            bool vFw = false;

            val = val && (idProduct != 0);
            val = val && ((versionMajor != 0) || (versionMinor != 0));
            foreach (FirmwareEntryHardware feHW in entryHW)
            {
                vFw = vFw || feHW.isValid();
            }
            val = val && vFw;
            return val;
        }
        public void WriteXml(Common.XmlWriter writer)
        {
            string strProduct = string.Empty;

            // MagicG3 is stored under the Magic name. Any product other than Magic, Professional
            // or MagicG3 writes an empty Product attribute.
            if (idProduct == Firmware.Product.Magic || idProduct == Firmware.Product.Professional)
            {
                strProduct = idProduct.ToString();
            }
            else if (idProduct == Firmware.Product.MagicG3)
            {
                strProduct = Firmware.Product.Magic.ToString();
            }

            writer.Xml.WriteAttributeString("Product", strProduct.ToString());
            writer.Xml.WriteAttributeString("VersionMajor", versionMajor.ToString());
            writer.Xml.WriteAttributeString("VersionMinor", versionMinor.ToString());
            writer.Xml.WriteAttributeString("Comment", comment);
            foreach (FirmwareEntryHardware feHW in entryHW)
            {
                writer.Xml.WriteStartElement("FirmwareEntryHW");
                feHW.WriteXml(writer);
                writer.Xml.WriteEndElement();
            }
        }
        /// <summary>
        /// Reads the attributes of the FirmwareEntry start element, then appends each
        /// FirmwareEntryHW child until &lt;/FirmwareEntry&gt;. entryHW is not cleared here, so
        /// images add to those already held unless Reset was called first.
        /// </summary>
        public void ReadXml(Common.XmlReader reader)
        {
            bool ex = false;
            reader.Xml.ReadAttrInt("VersionMinor", ref versionMinor, versionMinor);
            reader.Xml.ReadAttrInt("VersionMajor", ref versionMajor, versionMajor);
            idProduct = (Firmware.Product)reader.Xml.ReadAttrEnum("Product", typeof(Firmware.Product), (Int32)idProduct);
            reader.Xml.ReadAttrString("Comment", ref comment, comment);

            while (!ex)
            {
                ex = !reader.Xml.Read();
                if (!ex)
                {
                    switch (reader.Xml.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (reader.Xml.Name == "FirmwareEntryHW")
                            {
                                FirmwareEntryHardware feHW = new FirmwareEntryHardware();
                                feHW.ReadXml(reader);
                                entryHW.Add(feHW);
                            }
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            if (reader.Xml.Name == "FirmwareEntry")
                            {
                                ex = true;
                            }
                            break;
                    }
                }
            }
        }
    }


    public class Firmware
    {
        #region Enums
        public enum Command : byte
        {
            FlashRead = 19,         // play state frame of the configuration channel (ConfigurationBinary.PlayStateReceived)
        }
        /// <summary>
        /// The first byte of every packet that FillSendData builds and FillReceiveData parses.
        /// </summary>
        public enum UpdaterCommand : byte
        {
            Info = 0x00,
            Data = 0x01,
            Checksum = 0x02,
            Error = 0x03,
            QueryInfo = 0x04,
            QueryData = 0x05,
            StartUpdate = 0x06,
            Nothing = 0x63
        }
        /// <summary>
        /// Tracks the transfer state. FillSendData(Info) sets Info, a matching Info reply moves it
        /// to Data and the end of the image to Checksum. A matching checksum reply sets
        /// ChecksumReceived, and any mismatch or device error sets Error.
        /// </summary>
        public enum UpdaterSendMode : int
        {
            None = 0,
            Info,
            Error,
            Data,
            Checksum,
            ChecksumReceived,
            WaitUntilRestart
        }
        public enum Hardware : int
        {
            None = 0,
            Magic = 3,
            Professional_4_Ports_256MB = 0x04,
            Professional_4_Ports_512MB = 0x05,
            Magic_v2 = 0x06,
            Professional_4_Ports_512MB_RTC = 0x07,
            Magic_v3 = 0x08,
            Magic_v4 = 0x09,
            Professional_4_Ports_512MB_RTC_nF = 0x0a,
            Magic_v5 = 0x0b,
            MagicInv_v6 = 0x0c,
            Professional_2_Ports_IoT = 0x14,
            MagicG3_v1 = 0x1e
        }
        public enum Product : int
        {
            None = 0,
            Magic = 1,
            Professional = 2,
            MagicG3 = 101
        }       
        #endregion

        /// <summary>
        /// Written least significant byte first into bytes 1 to 4 of each data packet;
        /// FillSendData(Info) and a matching Info reply reset it to 0.
        /// </summary>
        private Int32 sendIndex;        // Aktulle Send-Paketnummer
        /// <summary>
        /// Offset into the selected image of the next byte to send; once it reaches size, the data
        /// phase ends.
        /// </summary>
        private Int32 sendAddress;      // Aktuelle Send-Speicheradresse
        private UInt32 sendSum;         // Prüfsumme der gesendeten Datensätze

        /// <summary>
        /// Summed from the echoed data bytes in FillReceiveData; reset by an Info reply or
        /// ResetCounter.
        /// </summary>
        private UInt32 receiveSum;      // Prüfsumme der erhaltenen Datensätze

        /// <summary>
        /// The image chosen by SelectFirmwareEntry; both Fill methods skip all packet handling
        /// while it is null.
        /// </summary>
        private FirmwareEntryHardware currentFirmwareEntry;

        private UpdaterSendMode sendMode;

        /// <summary>
        /// Written as the Version attribute of the Updater element and overwritten on read, where a
        /// missing attribute gives 0.
        /// </summary>
        private int fileVersion = 1;
        private UInt32 receiveChecksum;

        /// <summary>
        /// Image size announced in the device's Info reply.
        /// </summary>
        private UInt32 receiveSize;
        private UInt32 receiveAddress;
        private UInt32 receiveIndex;

        private Int32 receiveVersionMajor;
        private Int32 receiveVersionMinor;

        /// <summary>
        /// Holds the echoed image bytes so each one can be compared with the selected image.
        /// </summary>
        private byte[] receiveBuffer;
        private byte[] sendBuffer;
        private int packageMaxSize;
        /// <summary>
        /// Bytes before the payload in a data packet: the command byte plus the 4-byte index, so
        /// the payload starts at offset 5.
        /// </summary>
        private int packageHeaderSize = 5;

        /// <summary>
        /// Date of the loaded file, taken from the Date attribute of the Updater element.
        /// </summary>
        public DateTime dt = DateTime.Today;
        public FirmwareEntry firmwareEntry = new FirmwareEntry();
        public FirmwareEntryHardware CurrentFirmwareEntry { get { return currentFirmwareEntry; } }
        public UpdaterSendMode SendMode { get { return sendMode; } set { sendMode = value; } }
        /// <summary>
        /// Last checksum reported by the device; it is 0 after an Info reply or ResetCounter.
        /// </summary>
        public UInt32 ReceiveChecksum { get { return receiveChecksum; } }

        private string lastError = "";

        public Firmware()
        {
            Reset();
        }
        public void Reset()
        {
            firmwareEntry.Reset();
        }
        /// <summary>
        /// Clears only the receive side; the send counters are reset by FillSendData(Info) instead.
        /// </summary>
        public void ResetCounter()
        {
            receiveSum = 0;
            receiveChecksum = 0;
            receiveSize = 0;
            receiveAddress = 0;
            receiveIndex = 0;
            receiveVersionMajor = 0;
            receiveVersionMinor = 0;
        }

        /// <summary>
        /// Known ids map to resource strings or fixed names, and Professional_4_Ports_512MB_RTC_nF
        /// reuses the RTC string with a suffix. Any other id falls back to the enum name, or to its
        /// number if the value is undefined.
        /// </summary>
        public static string GetNameHW(Firmware.Hardware parHW)
        {
            string val = "";
            switch (parHW)
            {
                case Firmware.Hardware.Magic:
                    val = Resource.GetString("IDS_HardwareMagic");
                    break;
                case Firmware.Hardware.Magic_v2:
                    val = Resource.GetString("IDS_HardwareMagicv2");
                    break;
                case Firmware.Hardware.Professional_4_Ports_512MB:
                    val = Resource.GetString("IDS_HardwareProfessional4Ports512MB");
                    break;
                case Firmware.Hardware.Professional_4_Ports_512MB_RTC:
                    val = Resource.GetString("IDS_HardwareProfessional4Ports512RTC");
                    break;
                case Firmware.Hardware.Professional_4_Ports_512MB_RTC_nF:
                    val = Resource.GetString("IDS_HardwareProfessional4Ports512RTC") + " (new Flash)";
                    break;
                case Firmware.Hardware.Professional_2_Ports_IoT:
                    val = "DALI PRO 2 IoT";
                    break;
                default:
                    val = parHW.ToString();
                    break;
            }
            return val;
        }

        /// <summary>
        /// Falls back to the enum name, so MagicG3 is shown as "MagicG3".
        /// </summary>
        public static string GetNameProduct(Firmware.Product parProduct)
        {
            string val = "";
            switch (parProduct)
            {
                case Firmware.Product.Magic:
                    val = "DALI Magic";
                    break;
                case Firmware.Product.Professional:
                    val = "DALI Professional";
                    break;
                default:
                    val = parProduct.ToString();
                    break;
            }
            return val;
        }

        /// <summary>
        /// Reading has side effects: the message is cleared and SendMode returns to None, so a
        /// second read gives an empty string.
        /// </summary>
        public string GetLastError
        {
            get
            {
                string err = lastError;
                lastError = "";
                SendMode = UpdaterSendMode.None;
                return err;
            }
        }

        /// <summary>
        /// The product must equal the loaded entry's product; then the first image with the given
        /// hardware id is chosen. Any failure leaves nothing selected, so check the result before
        /// starting a transfer.
        /// </summary>
        public bool SelectFirmwareEntry(Firmware.Product parProduct, Firmware.Hardware parHardware)
        {
            currentFirmwareEntry = null;
            if (firmwareEntry.idProduct == parProduct)
            {
                foreach (FirmwareEntryHardware feHW in firmwareEntry.entryHW)
                {
                    if (feHW.idHw == parHardware)
                    {
                        currentFirmwareEntry = feHW;
                        break;
                    }
                }
            }
            return (currentFirmwareEntry != null);
        }

        /// <summary>
        /// With parCheckSelected, an image must also have been selected through
        /// SelectFirmwareEntry.
        /// </summary>
        public bool isValid(bool parCheckSelected)
        {
            bool val = true;

            val = firmwareEntry.isValid();
            if (parCheckSelected)
            {
                val = val && currentFirmwareEntry != null;
            }
            return val;
        }

        #region Properties
        public byte[] SendBuffer
        {
            get
            {
                return sendBuffer;
            }
        }
        /// <summary>
        /// Reports None while no image is selected, just as Dt and Size then report MinValue and 0.
        /// </summary>
        public Firmware.Hardware IdHw
        {
            get
            {
                if (currentFirmwareEntry != null)
                {
                    return currentFirmwareEntry.idHw;
                }
                else
                {
                    return Firmware.Hardware.None;
                }
            }
        }
        public Firmware.Product IdProduct
        {
            get
            {
                return firmwareEntry.idProduct;
            }
            set
            {
                firmwareEntry.idProduct = value;
            }
        }
        public DateTime Dt
        {
            get
            {
                if (currentFirmwareEntry != null)
                {
                    return currentFirmwareEntry.dt;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            // Ignored while no image is selected.
            set
            {
                if (currentFirmwareEntry != null)
                {
                    currentFirmwareEntry.dt = value;
                }
            }
        }
        public string Comment
        {
            get
            {
                return firmwareEntry.comment;
            }
            set
            {
                firmwareEntry.comment = value;
            }
        }

        /// <summary>
        /// Setting it allocates a new zeroed sendBuffer of that size, which FillSendData needs.
        /// With the default header of 5 and 56 payload bytes, it must be at least 61; an Info
        /// packet needs 7.
        /// </summary>
        public int PackageMaxSize
        {
            get
            {
                return packageMaxSize;
            }
            set
            {
                sendBuffer = new byte[value];
                packageMaxSize = value;
            }
        }
        public int PackageHeaderSize
        {
            get
            {
                return packageHeaderSize;
            }
            set
            {
                packageHeaderSize = value;
            }
        }
        /// <summary>
        /// Fixed number of payload bytes per data packet, independent of PackageMaxSize.
        /// </summary>
        public int PackageDataSize
        {
            get
            {
                return 56;
            }
        }
        public int VersionMinor
        {
            get
            {
                return firmwareEntry.versionMinor;
            }
            set
            {
                firmwareEntry.versionMinor = value;
            }
        }
        public int VersionMajor
        {
            get
            {
                return firmwareEntry.versionMajor;
            }
            set
            {
                firmwareEntry.versionMajor = value;
            }
        }
        /// <summary>
        /// The minor version is padded to two digits: major 2 and minor 5 give "2.05".
        /// </summary>
        public string Version
        {
            get
            {
                return firmwareEntry.versionMajor.ToString() + "." + firmwareEntry.versionMinor.ToString("00");
            }
        }
        public Int32 Size
        {
            get
            {
                if (currentFirmwareEntry != null)
                {
                    return currentFirmwareEntry.size;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion       

        /// <summary>
        /// Clears the entry and reads the Updater layout; when parDataArray is set, those bytes are
        /// read instead of the file. Exceptions are rethrown to the caller.
        /// </summary>
        public void ReadFromFile(String fileName, byte[] parDataArray)
        {
            try
            {
                this.Reset();

                this.ReadFromFile_Old(fileName, parDataArray);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the error text from Write2File_Old, or an empty string on success or on an
        /// exception raised outside it.
        /// </summary>
        public String Write2File(String filename, bool parCrypt)
        {
            String result = "";
            try
            {
                result = this.Write2File_Old(filename, parCrypt);
            }
            catch
            {
            }
            return result;
        }
        #region Netzwerk, FixtureCenter Firmwaredateien
        /// <summary>
        /// parCrypt selects Base64Encoding | Encoding; otherwise plain XML is written. On failure,
        /// the writer is closed if still open, the exception is passed to ProtocolCenter and its
        /// message is returned. An empty result means success.
        /// </summary>
        public String Write2File_Old(String filename, bool parCrypt)
        {
            Common.XmlWriter writer = new Common.XmlWriter();
            Common.XmlMode mode = XmlMode.None;
            String result = "";

            if (parCrypt)
            {
                mode = XmlMode.Base64Encoding | XmlMode.Encoding;
            }
            try
            {
                writer.Open(filename, mode, "<FILE_PASSWORD>", System.Text.Encoding.UTF8);
                writer.Xml.WriteStartDocument();
                writer.Xml.WriteStartElement("Updater");
                this.WriteXml_Old(writer);

                writer.Xml.WriteEndElement();

                writer.Xml.WriteEndDocument();
                writer.Xml.Close();
            }
            catch (Exception err)
            {
                if (writer != null)
                {
                    if (writer.Xml != null)
                    {
                        if (writer.Xml.WriteState != System.Xml.WriteState.Closed)
                        {
                            writer.Xml.Close();
                        }
                    }
                }
                result = err.Message;
                ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, err);
            }
            return result;
        }
        private void ReadFromFile_Old(String fileName)
        {
            ReadFromFile_Old(fileName, null);
        }
        /// <summary>
        /// dataArray takes precedence over fileName. Without it, a missing file reads nothing and
        /// leaves the entry reset. The decoding mode is the same no matter how the data was
        /// written.
        /// </summary>
        private void ReadFromFile_Old(String fileName, byte[] dataArray)
        {
            try
            {
                Reset();

                Common.XmlReader reader = new Common.XmlReader();

                Common.XmlMode mode = XmlMode.Encoding | XmlMode.Base64Encoding;

                if ((dataArray != null) || System.IO.File.Exists(fileName))
                {
                    if (dataArray == null)
                    {
                        reader.Open(fileName, mode, "<FILE_PASSWORD>");
                    }
                    else
                    {
                        reader.OpenByteArray(dataArray, mode, "<FILE_PASSWORD>");
                    }
                    // Reading GetLastError here clears any old message and sets SendMode to None
                    // before loading.
                    string errmsg = GetLastError;
                    // Every Updater element found is parsed; an exception from one node is passed
                    // to ProtocolCenter and reading continues with the next node.
                    while (reader.Xml.Read())
                    {
                        try
                        {
                            switch (reader.Xml.NodeType)
                            {
                                case System.Xml.XmlNodeType.Element:
                                    if (reader.Xml.Name == "Updater")
                                    {
                                        this.ReadXml_Old(reader);
                                    }
                                    break;
                                case System.Xml.XmlNodeType.EndElement:
                                    break;
                            }
                        }
                        catch (Exception err)
                        {
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, err);
                        }

                    }
                    reader.Xml.Close();
                }

            }

            catch (Exception e)
            {
                throw e;
            }
            if (lastError.Length != 0)
            {
                Reset();                
            }
        }

        /// <summary>
        /// The Date attribute records the time of writing, not the image dates.
        /// </summary>
        private void WriteXml_Old(Common.XmlWriter writer)
        {
            writer.Xml.WriteAttributeString("Version", this.fileVersion.ToString());
            writer.Xml.WriteAttributeString("Date", System.DateTime.Now.ToString());
            writer.Xml.WriteStartElement("FirmwareEntry");
            this.firmwareEntry.WriteXml(writer);
            writer.Xml.WriteEndElement();
        }
        /// <summary>
        /// Clears the entry so the file replaces it, then reads the attributes and the
        /// FirmwareEntry child until &lt;/Updater&gt;. A Date that fails to parse keeps the
        /// previous dt.
        /// </summary>
        public void ReadXml_Old(Common.XmlReader reader)
        {
            string tmpDt = "";
            bool ex = false;

            Reset();
            reader.Xml.ReadAttrInt("Version", ref fileVersion, 0);
            reader.Xml.ReadAttrString("Date", ref tmpDt, tmpDt);
            try
            {
                dt = DateTime.Parse(tmpDt);
            }
            catch
            {
            }
            while (!ex)
            {
                ex = !reader.Xml.Read();
                if (!ex)
                {
                    switch (reader.Xml.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (reader.Xml.Name == "FirmwareEntry")
                            {
                                firmwareEntry.ReadXml(reader);
                            }
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            if (reader.Xml.Name == "Updater")
                            {
                                ex = true;
                            }
                            break;
                    }
                }
            }
        }
        #endregion
        #region Logset
        /// <summary>
        /// Registers ReadFirmware_v1 for the Firmware item and reads the file. Returns true
        /// whenever no exception occurred, not whether an entry was found. The entry is not reset
        /// first, so the images read are appended to those already held.
        /// </summary>
        public bool ReadFromFile_New(String fileName, bool parCrypt)
        {
            bool result = false;
            try
            {
                XmlMode xmlMode = XmlMode.None;
                if (parCrypt)
                {
                    xmlMode = XmlMode.Base64Encoding | XmlMode.Encoding;
                }
                Common.XmlFileSyrovioRead xmlRead = new XmlFileSyrovioRead();
                xmlRead.AddItem(new Common.XmlFileItemRead(new XmlFileItemReadDelegate(ReadFirmware_v1), null, "Firmware", 1));
                xmlRead.Password = "<FILE_PASSWORD>";
                xmlRead.Mode = xmlMode;
                xmlRead.ReadFile(fileName);
                result = true;
            }
            catch (Exception e)
            {
                result = false;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, e);
            }
            return result;
        }
        /// <summary>
        /// Writes the entry through WriteFirmware_v1 under a Firmware item. Errors are only passed
        /// to ProtocolCenter, so the caller gets no failure signal.
        /// </summary>
        public void Write2File_New(String parFileName, bool parCrypt)
        {
            try
            {
                XmlMode xmlMode = XmlMode.None;
                if (parCrypt)
                {
                    xmlMode = XmlMode.Base64Encoding | XmlMode.Encoding;
                }
                XmlFileSyrovioWrite xmlLS = new XmlFileSyrovioWrite();
                xmlLS.Mode = xmlMode;
                xmlLS.Password = "<FILE_PASSWORD>";
                xmlLS.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(WriteFirmware_v1), null, "Firmware", 1));
                xmlLS.WriteFile(parFileName);
            }
            catch (Exception e)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, e);
            }
        }

        /// <summary>
        /// Does nothing without parItemRead. Otherwise reads nodes until the end of input or until
        /// reader.isItemEnd() reports the end of the item, loading each FirmwareEntry. Exceptions
        /// from a single node are swallowed.
        /// </summary>
        public void ReadFirmware_v1(Common.XmlReader reader, XmlFileItemRead parItemRead)
        {
            bool end = false;

            try
            {
                if (parItemRead != null)
                {
                    while (!end)
                    {
                        end = !reader.Xml.Read();
                        if (!end)
                        {
                            try
                            {
                                if ((reader.Xml.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if (reader.Xml.Name == "FirmwareEntry")
                                    {
                                        this.firmwareEntry.ReadXml(reader);
                                    }
                                }
                                end |= reader.isItemEnd();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Exceptions are swallowed, leaving whatever was already written.
        /// </summary>
        private void WriteFirmware_v1(Common.XmlWriter writer, XmlFileItemWrite parInfo)
        {
            try
            {
                writer.Xml.WriteStartElement("FirmwareEntry");
                this.firmwareEntry.WriteXml(writer);
                writer.Xml.WriteEndElement();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Parses one device packet by its command byte and updates the transfer state. Returns
        /// false only when a Data reply leads FillSendData to find no data left, in which case
        /// sendBuffer holds the checksum packet. Short packets, unknown commands, empty input or no
        /// selected image are ignored and return true.
        /// </summary>
        public bool FillReceiveData(byte[] data)
        {
            bool ret = true;

            if (currentFirmwareEntry != null && data != null && data.Length > 0)
            {
                UpdaterCommand uc = (UpdaterCommand)data[0];
                switch (uc)
                {
                    case UpdaterCommand.Info:
                        if (data.Length < 7)
                        {
                            break;
                        }
                        // Bytes 1 to 4 hold the size, least significant byte first; e.g. 00 78 00
                        // 00 00 02 05 announces 120 bytes and version 2.5.
                        receiveSize = data[1];
                        receiveSize |= ((uint)data[2] << 8);
                        receiveSize |= ((uint)data[3] << 16);
                        receiveSize |= ((uint)data[4] << 24);
                        // A zero size, or one larger than the selected image, leaves receiveBuffer
                        // null, so later data bytes are neither stored nor compared.
                        if (receiveSize > 0 && currentFirmwareEntry.size > 0 && receiveSize <= (uint)currentFirmwareEntry.size)
                        {
                            receiveBuffer = new byte[receiveSize];
                        }
                        else
                        {
                            receiveBuffer = null;
                        }
                        receiveVersionMajor = data[5];
                        receiveVersionMinor = data[6];
                        receiveAddress = 0;
                        receiveIndex = 0;
                        receiveSum = 0;
                        receiveChecksum = 0;
                        // The transfer starts only if the device echoes the image size and version
                        // while our Info request is pending. Otherwise the receive counters are
                        // reset but SendMode stays unchanged.
                        if (receiveSize == currentFirmwareEntry.size &&
                            receiveVersionMajor == VersionMajor &&
                            receiveVersionMinor == VersionMinor &&
                            SendMode == UpdaterSendMode.Info)
                        {
                            SendMode = UpdaterSendMode.Data;
                            sendAddress = 0;
                            sendIndex = 0;
                            sendSum = 0;
                            ret = FillSendData(UpdaterCommand.Data);
                        }
                        break;
                    case UpdaterCommand.Data:
                        if (data.Length < 5)
                        {
                            break;
                        }
                        UInt32 rIndex;
                        rIndex = data[1];
                        rIndex |= ((uint)data[2] << 8);
                        rIndex |= ((uint)data[3] << 16);
                        rIndex |= ((uint)data[4] << 24);

                        // Packets must arrive in order starting at index 0; a gap or a repeat sets
                        // Error and skips the payload.
                        if (receiveIndex != rIndex)
                        {
                            lastError = "-> Receive wrong index (Soll: " + receiveIndex.ToString() + " Ist: " + rIndex.ToString() + " )";
                            SendMode = UpdaterSendMode.Error;
                            break;
                        }
                        receiveIndex++;
                        for (byte i = 0; i < PackageDataSize; i++)
                        {
                            // Each byte is stored and compared only while it lies within the
                            // announced size, both buffers and the packet. For example, the last
                            // packet of a 120-byte image carries 8 real bytes, and the remaining
                            // 48 iterations are skipped.
                            if (receiveAddress < receiveSize &&
                                receiveBuffer != null && receiveAddress < receiveBuffer.Length &&
                                PackageHeaderSize + i < data.Length &&
                                currentFirmwareEntry.buffer != null && receiveAddress < currentFirmwareEntry.buffer.Length)
                            {
                                receiveBuffer[receiveAddress] = data[PackageHeaderSize + i];
                                // A mismatch sets Error but copying continues, so lastError ends
                                // up describing the last differing byte in this packet.
                                if (receiveBuffer[receiveAddress] != currentFirmwareEntry.buffer[receiveAddress])
                                {
                                    lastError = "Data[" + receiveAddress.ToString() + " different: R:" + receiveBuffer[receiveAddress].ToString() + " S:" + currentFirmwareEntry.buffer[receiveAddress].ToString();
                                    SendMode = UpdaterSendMode.Error;
                                }
                                receiveSum += receiveBuffer[receiveAddress];
                                receiveAddress++;
                            }
                        }
                        // The next data packet is built only while no error occurred; this is also
                        // where the checksum packet is built once the image is used up.
                        if (SendMode == UpdaterSendMode.Data)
                        {
                            ret = FillSendData(UpdaterCommand.Data);
                        }
                        break;
                    case UpdaterCommand.Checksum:
                        if (data.Length < 5)
                        {
                            break;
                        }
                        receiveChecksum = data[1];
                        receiveChecksum |= ((uint)data[2] << 8);
                        receiveChecksum |= ((uint)data[3] << 16);
                        receiveChecksum |= ((uint)data[4] << 24);
                        // The device's checksum must equal the additive checksum of the selected
                        // image.
                        if (currentFirmwareEntry.checksum != receiveChecksum)
                        {
                            SendMode = UpdaterSendMode.Error;
                            lastError = "Checksum error (R:" + receiveChecksum.ToString() + " S:" + currentFirmwareEntry.checksum.ToString() + ")";
                        }
                        else
                        {
                            SendMode = UpdaterSendMode.ChecksumReceived;
                        }
                        break;
                    case UpdaterCommand.Error:
                        if (data.Length < 2)
                        {
                            break;
                        }
                        // Keeps the device's error code as a decimal string.
                        lastError = data[1].ToString();
                        SendMode = UpdaterSendMode.Error;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds one outgoing packet in sendBuffer, zeroing it first so unused bytes are 0;
        /// PackageMaxSize must have been set or the clear throws. Byte 0 is the command, and
        /// multi-byte values follow least significant byte first. Without a selected image, the
        /// buffer stays all zero.
        /// </summary>
        public bool FillSendData(UpdaterCommand uc)
        {
            int i, l;
            bool ret = true;

            Array.Clear(sendBuffer, 0, sendBuffer.Length);

            if (currentFirmwareEntry != null)
            {
                sendBuffer[0] = (byte)uc;
                switch (uc)
                {
                    // These commands carry only the command byte.
                    case UpdaterCommand.Error:
                        break;
                    case UpdaterCommand.QueryInfo:
                        break;
                    case UpdaterCommand.QueryData:
                        break;
                    case UpdaterCommand.StartUpdate:
                        break;
                    case UpdaterCommand.Checksum:
                        // The image checksum, least significant byte first, in bytes 1 to 4.
                        sendBuffer[1] = (byte)(currentFirmwareEntry.checksum & 0x000000ff);
                        sendBuffer[2] = (byte)((currentFirmwareEntry.checksum & 0x0000ff00) >> 8);
                        sendBuffer[3] = (byte)((currentFirmwareEntry.checksum & 0x00ff0000) >> 16);
                        sendBuffer[4] = (byte)((currentFirmwareEntry.checksum & 0xff000000) >> 24);
                        break;
                    // Starts a transfer: the send counters are reset and the packet carries size
                    // and version. A version above 255 keeps only its low byte.
                    case UpdaterCommand.Info:
                        sendAddress = 0;
                        sendIndex = 0;
                        sendSum = 0;
                        sendBuffer[1] = (byte)((currentFirmwareEntry.size & 0x000000ff));
                        sendBuffer[2] = (byte)((currentFirmwareEntry.size & 0x0000ff00) >> 8);
                        sendBuffer[3] = (byte)((currentFirmwareEntry.size & 0x00ff0000) >> 16);
                        sendBuffer[4] = (byte)((currentFirmwareEntry.size & 0xff000000) >> 24);
                        sendBuffer[5] = (byte)firmwareEntry.versionMajor;
                        sendBuffer[6] = (byte)firmwareEntry.versionMinor;
                        SendMode = UpdaterSendMode.Info;
                        break;
                    case UpdaterCommand.Data:
                        // Example for a 120-byte image: successive calls send index 0 with 56
                        // bytes, index 1 with 56 and index 2 with 8 bytes followed by zeros. The
                        // fourth call finds sendAddress at 120 and builds the checksum packet
                        // instead.
                        ret = false;
                        if (sendAddress < currentFirmwareEntry.size)
                        {
                            // Payload length is a full 56 bytes, or whatever remains at the end of
                            // the image.
                            if ((currentFirmwareEntry.size - sendAddress) > PackageDataSize)
                            {
                                l = PackageDataSize;
                            }
                            else
                            {
                                l = currentFirmwareEntry.size - sendAddress;
                            }
                            ret = true;
                            sendBuffer[1] = (byte)(sendIndex & 0x000000ff);
                            sendBuffer[2] = (byte)((sendIndex & 0x0000ff00) >> 8);
                            sendBuffer[3] = (byte)((sendIndex & 0x00ff0000) >> 16);
                            sendBuffer[4] = (byte)((sendIndex & 0xff000000) >> 24);
                            // FillReceiveData expects the echoed data packets in this same order,
                            // starting at index 0.
                            sendIndex++;

                            for (i = 0; i < l; i++)
                            {
                                sendBuffer[PackageHeaderSize + i] = currentFirmwareEntry.buffer[sendAddress];
                                sendSum += currentFirmwareEntry.buffer[sendAddress];
                                sendAddress++;
                            }
                        }
                        else
                        {
                            // Replaces the buffer content with the checksum packet; ret stays
                            // false to signal that no data is left.
                            FillSendData(UpdaterCommand.Checksum);
                            SendMode = UpdaterSendMode.Checksum;
                        }
                        break;
                }
            }
            return ret;
        }
    }
}
