/*
 * Imports a coupler's device list from XML into the DALI unit. ReadXml_DeviceItemListCouplerIec
 * walks the list and hands each DeviceItemCouplerIec element to ReadXml_DeviceItemCouplerIec. That
 * method rebuilds the device's instances and memory bank 0, then reports back the port and short
 * address it filled. Afterwards, on the ports chosen by the mask, devices whose address was not
 * listed are destroyed and the listed ones get their titles refreshed.
 * ReadXml_DeviceErrorContainer separately finds or creates the unit's DeviceSearch error container
 * and refills it from XML. Both reading loops expect the reader on the start element and stop at
 * its matching end tag.
 */
using System;
using System.Xml;

using Common;
using DaliCommunication;
using DaliControlDevice;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// Reads a DeviceItemCouplerIec list from the reader, which must be positioned on the
        /// list's start element. It then makes the device container of each selected port match the
        /// list: unlisted devices are destroyed and listed ones are refreshed. parPortMask is a bit
        /// mask of port indices.
        /// </summary>
        private void ReadXml_DeviceItemListCouplerIec(System.Xml.XmlReader parXml, byte parPortMask)
        {
            ControlDevice tmpControlDevice         = null;
            // One flag per (port, short address) pair that the XML listed; short addresses span 0
            // to 63.
            bool[,] flagShortAdress = new bool[daliUnit.PortSize, 64];
            daliUnit.controlDeviceContainer.SetInvalid(null, null, parPortMask);

            if (parXml != null)
            {
                // An empty list element has no children, so the loop is skipped and every device
                // on the selected ports counts as unlisted below.
                bool flagEnd = parXml.IsEmptyElement;

                while (!flagEnd)
                {
                    // Read returning false means the stream ended, which stops the loop just like
                    // the closing tag does.
                    flagEnd = !parXml.Read();
                    if (!flagEnd)
                    {
                        // An exception from one node is swallowed and the next node is read. An
                        // example is a port of PortSize or more, or an address above 63, indexing
                        // the flag array.
                        try
                        {
                            switch (parXml.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (parXml.Name == "DeviceItemCouplerIec")
                                    {
                                        int port              = 0;
                                        int shortAdress       = 0;
                                        ReadXml_DeviceItemCouplerIec(parXml, ref port, ref shortAdress);
                                        // The item reader sets both values to -1 when it rejects
                                        // an entry, so rejected entries leave no flag.
                                        if(port >=0 && shortAdress >= 0)
                                        {
                                           flagShortAdress[port, shortAdress] = true;
                                        }
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    if (parXml.Name == "DeviceItemListCouplerIec")
                                    {
                                        // Only the list's own closing tag ends the loop; the
                                        // closing tags of nested items are passed over.
                                        flagEnd = true;
                                    }
                                    break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            try
            {
                // Counts listed addresses per port; at most 64, so a byte cannot overflow.
                byte[] flagCount = new byte[daliUnit.PortSize];

                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    for (byte j = 0; j < 64; j++)
                    {
                        if (flagShortAdress[i, j])
                        {
                            flagCount[i]++;
                        }
                    }
                }

                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    // Bit i of the mask selects port i; for example 0x05 selects ports 0 and 2,
                    // and the other ports are left alone.
                    if ((parPortMask & (1 << i)) != 0)
                    {
                        for (byte j = 0; j < 64; j++)
                        {
                            // An address the XML did not list on a selected port loses its device,
                            // if one exists in the container.
                            if (flagShortAdress[i, j] == false)
                            {
                                tmpControlDevice = daliUnit.controlDeviceContainer.GetDevice(i, j);
                                if (tmpControlDevice != null)
                                {
                                    for (int k = 0; k < tmpControlDevice.controlInstanceContainer.Count; k++)
                                    {
                                        ControlInstance tmpControlInstance = tmpControlDevice.controlInstanceContainer.GetElement(k) as ControlInstance;
                                        if (tmpControlInstance != null)
                                        {
                                            // Each instance's title is marked as no longer
                                            // existing before the device is destroyed, while the
                                            // instances are still reachable.
                                            DeviceTitel tmpDeviceTitel = tmpControlInstance.DeviceTitel;
                                            if (tmpDeviceTitel != null)
                                            {
                                                tmpDeviceTitel.existing.ValidWert = false;
                                            }
                                        }
                                    }

                                    tmpControlDevice.Destroy();


                                }
                            }
                        }
                    }
                }


                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    // Ports with no listed device are skipped, so an empty port gets no title
                    // refresh.
                    if ((parPortMask & (1 << i)) != 0 && flagCount[i] > 0)
                    {
                        for (byte j = 0; j < 64; j++)
                        {
                            if (flagShortAdress[i, j])
                            {
                                tmpControlDevice = daliUnit.controlDeviceContainer.GetDevice(i, j);
                                if (tmpControlDevice != null)
                                {
                                    // Only devices still in the container after reading are passed
                                    // to the title container.
                                    daliUnit.deviceTitelContainer.UpdateControlDevice(tmpControlDevice);                                  
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Reads one DeviceItemCouplerIec element into the device at its port and short address and
        /// returns both through the ref parameters. It first takes the attributes of the element
        /// and then its Instance children. A missing or invalid port, address or instance size
        /// gives -1 for both, and nothing is read.
        /// </summary>
        private void ReadXml_DeviceItemCouplerIec(System.Xml.XmlReader parXml, ref int parPort, ref int parShortAddress)
        {
            int tmpInt32;
            UInt64 tmpUInt64;

            string tmpString       = null;
            string tmpString_gtin  = null;
            byte[] tmpDataByte     = new byte[8];

            ControlInstance tmpControlInstance = null;
            ControlDevice tmpControlDevice     = null;
            MemoryBank_ControlDevice tmpMemoryBank1;

            parPort                = XmlRead.ReadAttrInt(parXml, "port", -1);
            parShortAddress        = XmlRead.ReadAttrInt(parXml, "shortAddress", -1);
            int tmpInstanceSize    = XmlRead.ReadAttrInt(parXml, "instanceSize", -1);
            // The size is narrowed to a byte, so 256 becomes 0 and is rejected, while 257 becomes
            // 1.
            byte instanceSize = (byte)tmpInstanceSize;

            if (parPort < 0 || parShortAddress < 0 || tmpInstanceSize <= 0 || instanceSize <=0)
            {
                parPort                = -1;
                parShortAddress        = -1;
                return;
            }

              
            for (byte i = 0; i < instanceSize; i++)
            {
                // Each instance is fetched or created. The first one supplies the device, and that
                // device's instance size is set once from the attribute.
                tmpControlInstance = daliUnit.controlDeviceContainer.GetMakeControlDeviceInstance((byte)parPort, (byte)parShortAddress, i);
                if(tmpControlDevice == null)
                {
                    tmpControlDevice = tmpControlInstance.controlDevice;
                    tmpControlDevice.SetInstanceSize(instanceSize);
                }
                if (tmpControlInstance != null)
                {
                    // Earlier 301, 302 and 303 sub-elements are removed so the Instance children
                    // below can add fresh ones. The walk goes from the last index down, so entries
                    // not yet visited keep their indices if Destroy takes an element out of the
                    // instance.
                    for (int j = tmpControlInstance.Count - 1; j >= 0; j--)
                    {
                        Element tmpElement = tmpControlInstance.GetElement(j);
                        if (tmpElement != null)
                        {
                            if (tmpElement.XmlName == "ControlInstance301" || tmpElement.XmlName == "ControlInstance302" || tmpElement.XmlName == "ControlInstance303")
                            {
                                tmpElement.Destroy();
                            }
                        }
                    }
                }
            }

            // Without a device nothing can be filled, so the entry is reported as rejected.
            if (tmpControlDevice == null)
            {
                parPort = -1;
                parShortAddress = -1;
                return;
            }

            // The random address parts and version come from attributes of this same element,
            // before the reader moves on to the children.
            tmpControlDevice.randomHigh.ReadXml(parXml);
            tmpControlDevice.randomMid.ReadXml(parXml);
            tmpControlDevice.randomLow.ReadXml(parXml);
            tmpControlDevice.version.ReadXml(parXml);


            tmpMemoryBank1 = tmpControlDevice.GetMemoryBank(0);
            

            XmlRead.ReadAttrString(parXml, "gtin", ref tmpString_gtin);
            // The GTIN is parsed as a decimal number and laid out big-endian in eight bytes. Bytes
            // 2 to 7, its low 48 bits, go to memory bank 0 from address 3. A value that does not
            // parse is ignored.
            if(!string.IsNullOrEmpty(tmpString_gtin)) {  try { tmpUInt64 = UInt64.Parse(tmpString_gtin); Binary.SetUInt64BigEndian(tmpDataByte, 0, tmpUInt64); tmpMemoryBank1.SetMemoryValue(3, tmpDataByte, 2, 6); } catch { } }
            tmpInt32 = XmlRead.ReadAttrInt(parXml, "versionMajor", -1);
            // Each of these attributes is written only when present and not negative, and it is
            // cast to a byte, so 300 would be stored as 44.
            if (tmpInt32 >= 0) { tmpMemoryBank1.SetMemoryValue(9, (byte)tmpInt32); }
            tmpInt32 = XmlRead.ReadAttrInt(parXml, "versionMinor", -1);
            if (tmpInt32 >= 0) { tmpMemoryBank1.SetMemoryValue(10, (byte)tmpInt32); }
            tmpInt32 = XmlRead.ReadAttrInt(parXml, "deviceCount", -1);
            if (tmpInt32 >= 0) { tmpMemoryBank1.SetMemoryValue(24, (byte)tmpInt32); }
            tmpInt32 = XmlRead.ReadAttrInt(parXml, "deviceIndex", -1);
            if (tmpInt32 >= 0) { tmpMemoryBank1.SetMemoryValue(26, (byte)tmpInt32); }
          
           
            XmlRead.ReadAttrString(parXml, "serialNumber", ref tmpString);
            // The serial number is stored as all eight big-endian bytes from address 11; the
            // buffer is reused after the GTIN write.
            if (!string.IsNullOrEmpty(tmpString)) { try { tmpUInt64 = UInt64.Parse(tmpString); Binary.SetUInt64BigEndian(tmpDataByte, 0, tmpUInt64); tmpMemoryBank1.SetMemoryValue(11, tmpDataByte, 0, 8); } catch { } }

           
            // An empty element has no Instance children, so only the attributes above apply.
            bool flagEnd = parXml.IsEmptyElement;

            bool flagIgnoreFullDevice = false;
            bool flagDeviceShortNameFound = false;

            // look up, in order to assess if a shortname exists. In this case - no full device deletion - even if -> Option
            tmpString = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceDataProviderItem.DeviceClass.SensorInputDevice, tmpString_gtin);
            // A GTIN known to the data provider with a short name keeps the device whole, whatever
            // the option says.
            if (!string.IsNullOrEmpty(tmpString))
            {
                flagDeviceShortNameFound = true;
            }



            try
            {
                while (!flagEnd)
                {
                    flagEnd = !parXml.Read();
                    if (!flagEnd)
                    {
                        try
                        {


                            switch (parXml.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (parXml.Name == "Instance")
                                    {
                                        // Instance elements missing either attribute are skipped.
                                        int instanceNumber = XmlRead.ReadAttrInt(parXml, "instanceNumber", -1);                                
                                        int deviceType     = XmlRead.ReadAttrInt(parXml, "deviceType", -1);

                                        if (instanceNumber >= 0 && deviceType >=0) 
                                        {
                                            // Instance numbers with no instance on the device give
                                            // null and are skipped.
                                            tmpControlInstance = tmpControlDevice.GetControlInstance((byte)instanceNumber, false);
                                            if (tmpControlInstance != null)
                                            {
                                                tmpControlInstance.deviceType.ValidWert = (byte)deviceType;

                                                switch (deviceType)
                                                {
                                                    case 1:
                                                        // The ignore flag only blocks type-1 instances read
                                                        // after it is set, so instances listed before
                                                        // instance 0 are not affected.
                                                        if (!flagIgnoreFullDevice)
                                                        {
                                                            ControlInstance301 tmpControlInstance301 = new ControlInstance301(tmpControlInstance);
                                                            tmpControlInstance301.p301_tShortMin.ReadXml(parXml);
                                                            tmpControlInstance301.p301_tDoubleMin.ReadXml(parXml);
                                                            tmpControlInstance301.p332_Capability.ReadXml(parXml);
                                                            tmpControlInstance301.p332b_Capability.ReadXml(parXml);
                                                            tmpControlInstance.Add(tmpControlInstance301);
                                                        }
                                                        break;
                                                    case 2:
                                                        // For type 2 the instance's resolution and the
                                                        // switch value are both read from the Instance
                                                        // element's attributes.
                                                        tmpControlInstance.resolution.ReadXml(parXml);
                                                        ControlInstance302 tmpControlInstance302 = new ControlInstance302(tmpControlInstance);
                                                        tmpControlInstance302.p302_Switch.ReadXml(parXml);
                                                        tmpControlInstance.Add(tmpControlInstance302);
                                                        break;
                                                    case 3:
                                                        ControlInstance303 tmpControlInstance303 = new ControlInstance303(tmpControlInstance);
                                                        tmpControlInstance.Add(tmpControlInstance303);
                                                        // Type 3 and type 4 on instance 0 set the flag only
                                                        // if the ignoreButtonsInSensors option is on and no
                                                        // short name was found.
                                                        if (instanceNumber == 0 && applicationOptions.ignoreButtonsInSensors.Wert && !flagDeviceShortNameFound)
                                                        {
                                                            flagIgnoreFullDevice = true;
                                                        }
                                                        break;
                                                    case 4:
                                                        if (instanceNumber == 0 && applicationOptions.ignoreButtonsInSensors.Wert && !flagDeviceShortNameFound)
                                                        {
                                                            flagIgnoreFullDevice = true;
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    if (parXml.Name == "DeviceItemCouplerIec")
                                    {
                                        flagEnd = true;
                                    }
                                    break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }


            // When the flag is set, the device is cut down to the run of type 3 and 4 instances at
            // its start. For types [3, 4, 1, 2] the instance size becomes 2; if every instance is
            // type 3 or 4, nothing changes.
            if (flagIgnoreFullDevice)
            {
                for (byte i = 0; i < tmpControlDevice.instanceSize.Wert; i++)
                {
                    tmpControlInstance = tmpControlDevice.GetControlInstance(i, false);
                    if (tmpControlInstance != null)
                    {
                        if (tmpControlInstance.deviceType.Wert != 3 && tmpControlInstance.deviceType.Wert != 4)
                        {
                            tmpControlDevice.SetInstanceSize(i);
                            return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Finds or creates the DeviceSearch error container of the unit, cleans it for the
        /// selected device kinds and ports, then reads error data into it. parFlagExistErrorData
        /// reports whether the container holds any entries afterwards, and it stays false when
        /// there is no unit.
        /// </summary>
        public void ReadXml_DeviceErrorContainer(System.Xml.XmlReader parXml, bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask, ref bool parFlagExistErrorData)
        {
            parFlagExistErrorData = false;
            if(daliUnit != null)
            {
                DeviceErrorContainer tmpDeviceErrorContainer = null;
                int count = 0;
                // Steps through the unit's DeviceErrorContainer elements by index until one has
                // type DeviceSearch or the index runs past the last one.
                while(true)
                {
                    tmpDeviceErrorContainer = daliUnit.GetElementByXmlName("DeviceErrorContainer", count) as DeviceErrorContainer;
                    if(tmpDeviceErrorContainer == null || tmpDeviceErrorContainer.errorContainerType == "DeviceSearch")
                    {
                        break;
                    }
                    count++;
                }

                // A null result means none of the existing containers was of type DeviceSearch, so
                // a new one is added to the unit.
                if (tmpDeviceErrorContainer == null)
                {
                    tmpDeviceErrorContainer = new DeviceErrorContainer();
                    tmpDeviceErrorContainer.errorContainerType = "DeviceSearch";
                    daliUnit.Add(tmpDeviceErrorContainer);
                }

                // Cleanup comes before reading, so the new data is added to whatever the cleanup
                // keeps.
                tmpDeviceErrorContainer.CleanUpErrorData(parFlagControlGear, parFlagInputDevice, parSelectPortMask);

                tmpDeviceErrorContainer.ReadXml_ErrorContainer(parXml);

                // The count is taken after cleanup and reading, so entries kept by the cleanup
                // also set the flag.
                if (tmpDeviceErrorContainer.Count > 0)
                {
                    parFlagExistErrorData = true;
                }
            }

        }

    }

}
