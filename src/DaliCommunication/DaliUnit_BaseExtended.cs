/*
 * Extends the base unit with containers for control gear, groups, input devices and channels,
 * control devices and instances, device titles, a binary configuration and a protocol log.
 * BaseInit wires them together: each device container receives the shared title container, port
 * container and change log, and the channel and instance containers are linked back to their
 * device containers. WriteXml and ReadAttributeXml save and restore the tree. The search and
 * device-manager getters find or create a child object chosen by the unit's xml name, OnlyRest and
 * firmware version.
 */
using DaliControlDevice;
using DaliControlGear;
using DaliInputDevice;
using System;
using System.Windows.Forms;
using System.Xml;

namespace DaliCommunication
{
    public class DaliUnit_BaseExtended : DaliUnit_Base
    {
        public DeviceTitelContainer deviceTitelContainer;
        public ControlGearContainer controlGearContainer;
        public ControlGearGroupContainer controlGearGroupContainer;
        public InputDeviceContainer inputDeviceContainer;
        public InputChannelContainer inputChannelContainer;
        public ControlDeviceContainer controlDeviceContainer;
        public ControlInstanceContainer controlInstanceContainer;
        public ConfigurationBinary configurationBinary;
        public Common.ProtocolContainer protocolContainer;

        /// <summary>
        /// Defaults for the extended unit: no real-time clock, and 3.72 as the expected firmware
        /// version; derived units override them.
        /// </summary>
        public virtual bool RtcSupported
        {
            get { return false; }
        }

        public virtual int ExpectVersionMajor
        {
            get
            {
                return 3;
            }
        }

        public virtual int ExpectVersionMinor
        {
            get
            {
                return 72;
            }
        }

        /// <summary>
        /// When set, WriteXml leaves out the group container or the protocol container,
        /// respectively.
        /// </summary>
        public bool flagDontStoreControlGearGroupContainer;
        public bool flagDontProtocolContainer;

        public override void BaseInit()
        {
            // The base children come first because dataChangeLog, created there, is passed into
            // the device containers below.
            base.BaseInit();
            deviceTitelContainer = new DeviceTitelContainer();
            Add(deviceTitelContainer, Common.TypeMessageFilter.Nothing);

            // The group container is sized from the current port count, so daliPortContainer must
            // be assigned and filled before BaseInit runs.
            controlGearGroupContainer = new ControlGearGroupContainer((byte)daliPortContainer.Count);
            Add(controlGearGroupContainer, Common.TypeMessageFilter.Nothing);
            // Device containers are registered with OnlyChangeMessageFilterPositiv and a filter
            // list that holds only "toString".
            controlGearContainer = new ControlGearContainer(deviceTitelContainer, daliPortContainer, dataChangeLog, controlGearGroupContainer);

            Common.StringContainer stringContainers = new Common.StringContainer();
            stringContainers.Add("toString");
            Add(controlGearContainer, Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv, stringContainers);
            
            Common.StringContainer sc5 = new Common.StringContainer();
            sc5.Add("toString");
            // The channel container is built before its device container, which takes it in its
            // constructor. The back reference is set afterwards, and the title container is
            // initialised for input devices only once both exist.
            inputChannelContainer = new InputChannelContainer(daliPortContainer);
            Add(inputChannelContainer, Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv, sc5);
            inputDeviceContainer = new InputDeviceContainer(deviceTitelContainer, daliPortContainer, inputChannelContainer, dataChangeLog);
            Add(inputDeviceContainer, Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv, sc5);
            inputChannelContainer.inputDeviceContainer = inputDeviceContainer;
            deviceTitelContainer.InitInputDevice(this);

            Common.StringContainer sc7 = new Common.StringContainer();
            sc7.Add("toString");
            // Control instances and devices are linked in the same two steps.
            controlInstanceContainer = new ControlInstanceContainer(this.daliPortContainer);
            Add(controlInstanceContainer, Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv, sc7);
            controlDeviceContainer = new ControlDeviceContainer(deviceTitelContainer, daliPortContainer, controlInstanceContainer, dataChangeLog);
            Add(controlDeviceContainer, Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv, sc7);
            controlInstanceContainer.controlDeviceContainer = controlDeviceContainer;

            configurationBinary = new ConfigurationBinary(this);
            Add(configurationBinary);

            protocolContainer = new Common.ProtocolContainer();
            Add(protocolContainer, Common.TypeMessageFilter.Nothing);
        }

        /// <summary>
        /// The binary configuration follows the base children when going online and when going
        /// offline.
        /// </summary>
        public override void GoOnline()
        {
            base.GoOnline();
            if(configurationBinary != null)
            {
                configurationBinary.GoOnline();
            }
        }

        public override void GoOffline()
        {
            base.GoOffline();
            if(configurationBinary != null)
            {
                configurationBinary.GoOffline();
            }
        }
        // XML

        public override void WriteXml(Common.XmlWriter writer)
        {
            // Element order: the titel and guid attributes (each only when valid), properties,
            // titles, control gear, the optional groups, input devices, channels, control devices,
            // instances, the optional protocol, then the DeviceErrorContainer children. Unlike the
            // base version, this writes even when no adapter is attached.
            writer.Xml.WriteStartElement(xmlName);
            if (titel != null && titel.Valid)
            {
                writer.Xml.WriteAttributeString("titel", titel.Text);
            }
            if (guid != null && guid.Valid)
            {
                writer.Xml.WriteAttributeString("guid", guid.Text);
            }
            this.daliUnitProperties.WriteXml(writer);
            deviceTitelContainer.WriteXml(writer);
            controlGearContainer.WriteXml(writer);
            if (this.flagDontStoreControlGearGroupContainer == false)
            {
                controlGearGroupContainer.WriteXml(writer);
            }
            inputDeviceContainer.WriteXml(writer);
            inputChannelContainer.WriteXml(writer);
            controlDeviceContainer.WriteXml(writer);
            controlInstanceContainer.WriteXml(writer);
            if (this.flagDontProtocolContainer == false)
            {
                protocolContainer.WriteXml(writer);
            }
            // Error containers are fetched by xml name and index, stopping at the first index that
            // returns none.
            int i = 0;
            DeviceErrorContainer deviceErrorContainer;
            while ((deviceErrorContainer = GetElementByXmlName("DeviceErrorContainer", i) as DeviceErrorContainer) != null)
            {
                deviceErrorContainer.WriteXml(writer);
                i++;
            }
            writer.Xml.WriteEndElement();
        }

        /// <summary>
        /// Reads the titel and guid attributes, reusing s for both; a missing attribute leaves its
        /// field unchanged. Nothing is read when reader or titel is null.
        /// </summary>
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            if (reader != null && this.titel != null)
            {
                string s = string.Empty;
                if (reader.Xml.ReadAttrString("titel", ref s))
                {
                    this.titel.ValidText = s;
                }
                if (reader.Xml.ReadAttrString("guid", ref s))
                {
                    this.guid.ValidText = s;
                }
            }
            return;
        }

        /// <summary>
        /// Only the name "DeviceErrorContainer" creates a new child, so each such call adds another
        /// one, optionally with a fresh guid. Any other name returns the existing child with that
        /// xml name, or null.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Common.Element element = null;
            if (xmlName == "DeviceErrorContainer")
            {
                element = new DeviceErrorContainer();
            }
            if (element != null)
            {
                if (makeGuid)
                {
                    Guid guid = Guid.NewGuid();
                    element.guid.ValidText = guid.ToString();
                }

                Add(element);
                return element;
            }
            else
            {
                return GetElementByXmlName(xmlName);
            }
        }

        /// <summary>
        /// Returns the first of parElement's users that is a DaliUnit_BaseExtended, or null when
        /// there is none or parElement is null.
        /// </summary>
        public static DaliUnit_BaseExtended SearchDaliUnit(Common.Element parElement)
        {
            DaliUnit_BaseExtended daliUnit = null;
            if (parElement != null)
            {
                for (int i = 0; i < parElement.UserCount; i++)
                {
                    daliUnit = parElement.UserGetElement(i) as DaliUnit_BaseExtended;
                    if (daliUnit != null)
                    {
                        break;
                    }
                }
            }
            return daliUnit;
        }

        /// <summary>
        /// Shows the firmware form modally; the call blocks until the form closes.
        /// </summary>
        public virtual void OpenFirmwareDialog(bool parFlagExtended)
        {
            CytaVik.Professional.Forms.FirmwareUpdateForm dlg = new CytaVik.Professional.Forms.FirmwareUpdateForm();
            dlg.SetData(this, parFlagExtended);
            dlg.ShowDialog();
        }

        /// <summary>
        /// An existing search child is looked up as Local, then Remote, then Rest.
        /// DaliUnitProfessional_2P wants Rest when OnlyRest is set and Remote otherwise. Other
        /// units want Remote only for major version 3 with minor 75 or higher: 3.80 gives Remote,
        /// while 3.74 and 4.0 give Local. A child of the wrong kind is destroyed, and a new one is
        /// created and added only when flagOnlyIfExist is false.
        /// </summary>
        public virtual ControlGearSearch GetControlGearSearch(bool flagOnlyIfExist)
        {
            ControlGearSearch controlGearSearch = null;
            // Prüfe welcher Suchtyp benutzt werden sollte
            controlGearSearch = GetElementByXmlName("ControlGearSearch_Local") as ControlGearSearch;
            if (controlGearSearch == null)
            {
                controlGearSearch = GetElementByXmlName("ControlGearSearch_Remote") as ControlGearSearch;
            }
            if (controlGearSearch == null)
            {
                controlGearSearch = GetElementByXmlName("ControlGearSearch_Rest") as ControlGearSearch;
            }
            string newname = string.Empty;
            if (this.xmlName == "DaliUnitProfessional_2P")
            {
                if (OnlyRest)
                {
                    newname = "ControlGearSearch_Rest";
                }
                else
                {
                    newname = "ControlGearSearch_Remote";
                }
            }
            else
            {
                // The version values are read without checking Valid.
                if (daliUnitProperties.versionMajor.Wert == 3 && daliUnitProperties.versionMinor.Wert >= 75)
                {
                    newname = "ControlGearSearch_Remote";
                }
                else
                {
                    newname = "ControlGearSearch_Local";
                }
            }
            if (controlGearSearch != null && controlGearSearch.XmlName != newname)
            {
                controlGearSearch.Destroy();
                controlGearSearch = null;
            }
            if (controlGearSearch == null && flagOnlyIfExist == false)
            {
                switch (newname)
                {
                    case "ControlGearSearch_Local":
                        controlGearSearch = new ControlGearSearch_Local();
                        break;
                    case "ControlGearSearch_Remote":
                        controlGearSearch = new ControlGearSearch_Remote();
                        break;
                    case "ControlGearSearch_Rest":
                        controlGearSearch = new ControlGearSearch_Rest();
                        break;
                }
                if (controlGearSearch != null)
                {
                    controlGearSearch.SetDaliUnit(this);
                    Add(controlGearSearch);
                }
            }
            return controlGearSearch;
        }

        /// <summary>
        /// Finds an existing Local or Remote search child and keeps it whatever the version. A new
        /// one is made only when none exists and flagOnlyIfExist is false: DaliUnitProfessional_2P
        /// gets Local for firmware 1.0 to 1.3 and Remote for any other version, and every other
        /// unit gets Local.
        /// </summary>
        public virtual SensorCouplerSearch GetSensorCouplerSearch(bool flagOnlyIfExist)
        {
            SensorCouplerSearch sensorCouplerSerach = null;

            sensorCouplerSerach = GetElementByXmlName("SensorCouplerSearch_Local") as SensorCouplerSearch;
            if (sensorCouplerSerach == null)
            {
                sensorCouplerSerach = GetElementByXmlName("SensorCouplerSearch_Remote") as SensorCouplerSearch;
            }
            if (sensorCouplerSerach == null && flagOnlyIfExist == false)
            {
                if (this.xmlName == "DaliUnitProfessional_2P")
                {
                    if (this.daliUnitProperties.versionMajor.Wert == 1 && this.daliUnitProperties.versionMinor.Wert < 4)
                    {
                        sensorCouplerSerach = new SensorCouplerSearch_Local();
                    }
                    else
                    {
                        sensorCouplerSerach = new SensorCouplerSearch_Remote();
                    }
                }
                else
                {
                    sensorCouplerSerach = new SensorCouplerSearch_Local();
                }
                sensorCouplerSerach.SetDaliUnit(this);
                Add(sensorCouplerSerach);
            }
            return sensorCouplerSerach;

        }

        /// <summary>
        /// Returns the existing DeviceManagerRest or DeviceManagerTcp child, chosen by OnlyRest;
        /// when there is none, a new one of that kind is constructed with this unit and returned.
        /// </summary>
        public DeviceManager GetMakeDeviceManager()
        {
            DeviceManager r = null;

            if (r == null)
            {
                if (OnlyRest)
                {
                    r = GetElementByXmlName("DeviceManagerRest") as DeviceManager;
                }
                else
                {
                    r = GetElementByXmlName("DeviceManagerTcp") as DeviceManager;
                }
            }
            if (r == null)
            {
                if (OnlyRest)
                {
                    r = new DeviceManagerRest(this);
                }
                else
                {
                    r = new DeviceManagerTcp(this);
                }
            }
            return r;
        }
    }
}
