/*
 * Holds the app's IoT project configuration: two encryption flags plus child containers for
 * controls, light groups, properties, property groups, devices, GTIN titles and emergency light
 * profiles, all created in the constructor. Before the XML file is written, property groups are
 * rebuilt from the devices' property id lists, so devices with matching property sets share one
 * group id. The JSON export walks the child containers in a fixed order. The small container
 * classes at the end only set their XML, display and JSON names.
 */
using Common;

namespace DaliApplication
{
    // Konfiguration des IoT-Projekts der App
    class AppIotConfiguration : ElementDataItems
    {
        /// <summary>
        /// Descriptor list shared by all instances and built once by InitClass; the constructor
        /// reads the two flag descriptors from it by name.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;
        public ValidBool controlNoEncryption;
        public ValidBool appNoEncryption;
        public AppIotControlContainer iotControlContainer;
        public AppIotLightGroupContainer iotLightGroupContainer;
        public AppIotPropertyContainer iotPropertyContainer;
        public AppIotPropertyGroupContainer iotPropertyGroupContainer;
        public AppIotDeviceContainer iotDeviceContainer;
        public AppIotGtinTitleContainer iotGtinTitleContainer;
        public AppIotEmergencyLightProfilContainer iotEmergencyLightProfilContainer;

        /// <summary>
        /// Builds the shared descriptor list only on the first call. Later calls leave it
        /// unchanged, so each descriptor is added once.
        /// </summary>
        static public void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("controlNoEncryption", "Control no encryption", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("appNoEncryption", "App no encryption", "IDS_C_Default", true));
            }
        }

        public AppIotConfiguration() : base()
        {
            // Must run before the GetDataItemByName calls below, because dataItemList stays null
            // until InitClass has filled it.
            InitClass();
            xmlName = "Configuration";
            name = "App IoT Configuration";
            controlNoEncryption = new ValidBool(dataItemList.GetDataItemByName("controlNoEncryption"), this);
            dataItems.Add(controlNoEncryption);

            appNoEncryption = new ValidBool(dataItemList.GetDataItemByName("appNoEncryption"), this);
            dataItems.Add(appNoEncryption);

            iotControlContainer = new AppIotControlContainer();
            Add(iotControlContainer);
            iotLightGroupContainer = new AppIotLightGroupContainer();
            Add(iotLightGroupContainer);
            iotPropertyContainer = new AppIotPropertyContainer();
            Add(iotPropertyContainer);
            iotPropertyGroupContainer = new AppIotPropertyGroupContainer();
            Add(iotPropertyGroupContainer);
            iotDeviceContainer = new AppIotDeviceContainer();
            Add(iotDeviceContainer);
            iotGtinTitleContainer = new AppIotGtinTitleContainer();
            Add(iotGtinTitleContainer);
            iotEmergencyLightProfilContainer = new AppIotEmergencyLightProfilContainer();
            Add(iotEmergencyLightProfilContainer);
            // store container in Xml file yes
            storeContainerInXml = true;
        }

        /// <summary>
        /// Returns false for a null or empty name and whenever writing throws, because the
        /// exception is swallowed. Returns true only after WriteFileSimple has finished.
        /// </summary>
        public bool WriteXmlFile(string parFileName)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(parFileName))
                return false;

            // Rebuilds the property groups first so that the file holds groups that match the
            // current devices.
            UpdatePropertyGroupContainer();
            try
            {
                Common.XmlFileSyrovioWrite fileWriter = new XmlFileSyrovioWrite() { Mode = XmlMode.None };
                fileWriter.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(WriteXml), null, "IotData", 1));
                fileWriter.WriteFileSimple(parFileName, "IotData");

                ret = true;
            }
            catch
            {

            }
            return ret;
        }

        /// <summary>
        /// Writes six containers into the same JSON item in this order. The emergency light profile
        /// container and the two encryption flags are not written here.
        /// </summary>
        public override void WriteToJson(JsonItem parJsonItem)
        {
            iotControlContainer.WriteToJson(parJsonItem);
            iotLightGroupContainer.WriteToJson(parJsonItem);
            iotPropertyContainer.WriteToJson(parJsonItem);
            iotPropertyGroupContainer.WriteToJson(parJsonItem);
            iotDeviceContainer.WriteToJson(parJsonItem);
            iotGtinTitleContainer.WriteToJson(parJsonItem);
        }

        /// <summary>
        /// Clears the group container and gives every device a group id again. New groups are
        /// numbered from 1 upward in the order they are created.
        /// </summary>
        public void UpdatePropertyGroupContainer()
        {
            int index;
            ushort idxPropGroup = 1;
            iotPropertyGroupContainer.ClearContainer();
            // im Device Container alle Deivces in der PropertyGroup-Id eintragen
            for (int i = 0; i < iotDeviceContainer.Count; i++)
            {
                AppIotDevice appIotDevice = iotDeviceContainer.GetElement(i) as AppIotDevice;
                if (appIotDevice != null)
                {
                    appIotDevice.propertyGroupId.Clear();
                }

                // Searches for an existing group with the same property ids as this device. If one
                // is found, the value the search returns becomes the device's group id.
                index = iotPropertyGroupContainer.SearchPropertyGroupId(appIotDevice.iotPropertyIdContainer);
                if (index >= 0)
                {
                    appIotDevice.propertyGroupId.ValidWert = (ushort)index;
                }
                else
                {
                    // No matching group yet, so a new one gets the next id. Example: devices with
                    // property sets A, B, A create groups 1 and 2, and the third device matches
                    // the group made for A.
                    AppIotPropertyGroup propGroup = new AppIotPropertyGroup();
                    propGroup.propertyGroupId.ValidWert = idxPropGroup++;
                    appIotDevice.propertyGroupId.ValidWert = propGroup.propertyGroupId.Wert;

                    // Copies the device's property ids into the group, so later devices with the
                    // same set find this group.
                    propGroup.CopyProperties(appIotDevice.iotPropertyIdContainer);
                    iotPropertyGroupContainer.Add(propGroup);
                }
            }
        }
    }

    // Container fuer Steuer Devices
    public class AppIotControlContainer : Element
    {
        public AppIotControlContainer() : base()
        {
            xmlName = "ControlContainer";
            name = "IoT Control Container";
            storeContainerInXml = true;
        }
    }

    // Container fuer Zones
    public class AppIotZoneContainer : Element
    {
        /// <summary>
        /// Sets a JSON name but, unlike the control and device containers, leaves
        /// storeContainerInXml unset.
        /// </summary>
        public AppIotZoneContainer() : base()
        {
            xmlName = "ZoneContainer";
            name = "IoT Zone Container";
            jsonName = "zones";
        }
    }

    // Container fuer Statische Properties
    public class AppIotStaticPropertyContainer : Element
    {
        public AppIotStaticPropertyContainer() : base()
        {
            xmlName = "StaticPropertyContainer";
            name = "IoT Static Property Container";
            jsonName = "staticProperties";
        }
    }

    // Container fuer Property Id
    public class AppIotPropertyIdContainer : Element
    {
        public AppIotPropertyIdContainer() : base()
        {
            xmlName = "PropertyIdContainer";
            name = "IoT Property Id Container";
            jsonName = "properties";
        }

        /// <summary>
        /// Adds the text of each valid intern property id as an item of the array named by
        /// JsonName. Elements that are not AppIotPropertyId or are invalid are skipped, and an
        /// empty container adds nothing.
        /// </summary>
        public override void WriteToJson(JsonItem parJsonItem)
        {
            for (int GroupContainerIndex = 0; GroupContainerIndex < Count; GroupContainerIndex++)
            {
                AppIotPropertyId propertyId = GetElement(GroupContainerIndex) as AppIotPropertyId;
                if (propertyId != null && propertyId.internPropertyId.Valid)
                {
                    parJsonItem.BuildAddArrayItem(JsonName, propertyId.internPropertyId.Text);
                }
            }
        }

        /// <summary>
        /// Scans the elements in order and returns true at the first one for which
        /// ComparePropertyId matches. Returns false when the container is empty.
        /// </summary>
        public bool ContainsInternPropertyId(AppIotPropertyId parPropertyId)
        {
            for (int PropertyIdContainerIndex = 0; PropertyIdContainerIndex < Count; PropertyIdContainerIndex++)
            {
                AppIotPropertyId propertyId = GetElement(PropertyIdContainerIndex) as  AppIotPropertyId;
                if (propertyId != null && propertyId.ComparePropertyId(parPropertyId))
                {
                    return true;
                }
            }
            return false;
        }
    }

    // Container fuer Device
    public class AppIotDeviceContainer : Element
    {
        public AppIotDeviceContainer() : base()
        {
            xmlName = "DeviceContainer";
            name = "IoT Device Container";
            jsonName = "deviceList";
            storeContainerInXml = true;
        }
    }
}
