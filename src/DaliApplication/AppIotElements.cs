/*
 * Defines five element types for IoT configuration data: controls, zones, static properties,
 * property ids and devices. Each type builds a static descriptor list once, on the first call to
 * its InitClass. Its Init then creates typed value wrappers, binds each one to its descriptor by
 * name and registers it in dataItems. FillDataItemDiscriptorList contributes either a short
 * default subset or the whole list when the depth is in range, and then always defers to the base
 * class. AppIotDevice also owns three child containers for zones, property ids and static
 * properties, fills them through its Add methods and writes them in its own XML order.
 */
using Common;
using System;

namespace DaliApplication
{
    /// <summary>
    /// An input or output control with a direction, a communication type, a numeric id and a free
    /// comment. All of its descriptors live in one static list shared by every instance.
    /// </summary>
    public class AppIotControl : ElementDataItems
    {
        /// <summary>
        /// Shared by every AppIotControl. It stays null until the first InitClass call, and after
        /// that the null check keeps it from being rebuilt.
        /// </summary>
        static DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Meant to hold one of the two direction constants below. The list editor attached in
        /// InitClass offers only these two values.
        /// </summary>
        public ValidByte direction;
        public const byte conTypeDirectionIn = 0;
        public const byte conTypeDirectionOut = 1;

        /// <summary>
        /// A 16-bit wrapper, but its editor in InitClass maps byte values. The type constants 1 to
        /// 4 fit in a byte, so the casts there keep them unchanged.
        /// </summary>
        public ValidUInt16 comType;
        public const ushort conTypeButton = 1;
        public const ushort conTypeSwitch = 2;
        public const ushort conTypePresence = 3;
        public const ushort conTypeLevel = 4;

        public ValidUInt16 id;
        public ValidString comment;

        /// <summary>
        /// Builds the descriptor list on first use only, so calling it from every constructor costs
        /// one null check after the first time. The order in which entries are added is the order
        /// that the full branch of FillDataItemDiscriptorList passes on through AddList.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor di = null;
                DataItemEditor_ListToByte listByte = null;

                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // The direction descriptor gets a list editor that maps byte values to labels, so
                // editing offers only In (0) and Out (1).
                di = new DataItemDiscriptor("direction", "Direction", "IDS_C_Default", true);
                listByte = new DataItemEditor_ListToByte();
                listByte.AddItem(conTypeDirectionIn, "In");
                listByte.AddItem(conTypeDirectionOut, "Out");
                di.DataItemEditor = listByte;
                dataItemList.AddItem(di);

                // Value 0 is offered as "Nothing" even though no constant names it, so a control
                // can be set to have no communication type at all.
                di = new DataItemDiscriptor("comType", "IDS_P_ComType", "IDS_C_Default", true);
                listByte = new DataItemEditor_ListToByte();
                listByte.AddItem(0, "Nothing");
                listByte.AddItem((byte)conTypeButton, "IDS_Button");
                listByte.AddItem((byte)conTypeSwitch, "IDS_Switch");
                listByte.AddItem((byte)conTypePresence, "IDS_L_Motion");
                listByte.AddItem((byte)conTypeLevel, "IDS_L_LeadingLevel");
                di.DataItemEditor = listByte;
                dataItemList.AddItem(di);

                dataItemList.list.Add(new DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));

                dataItemList.list.Add(new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false));
            }
        }

        /// <summary>
        /// Each wrapper is bound to the descriptor found under the same name that InitClass
        /// registered, so the names used here must match those in InitClass exactly. InitClass runs
        /// first so that the static list exists before any lookup.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "Control";
            name = "IoT Control";
            // The "toString" descriptor has no matching field. It exists only in the descriptor
            // list and never gets a wrapper in dataItems.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            direction = new ValidByte(dataItemList.GetDataItemByName("direction"), this);
            dataItems.Add(direction);


            comType = new ValidUInt16(dataItemList.GetDataItemByName("comType"), this);
            dataItems.Add(comType);

            id = new ValidUInt16(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);

            comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);
        }

        public AppIotControl()
        {
            Init();
        }

        /// <summary>
        /// When deep lies in 1..deepMax, this adds the four default descriptors, or the whole list
        /// if onlyDefault is false. For example, deep 2 with deepMax 2 adds them, while deep 0 or
        /// deep 3 adds nothing here. The base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("direction"));
                    list.AddItem(dataItemList.GetDataItemByName("comType"));
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            // Prints an indented line made of the direction, a dot, the communication type, a
            // space, the id and the title in angle brackets.
            System.Diagnostics.Debug.WriteLine("      " + direction.Wert.ToString() + "." + comType.Wert.ToString() + " " + id.Wert.ToString() + " <" + titel.Text + ">");

        }

        public override string ToString()
        {
            // Uses the same direction.type prefix as DebugOut but leaves out the id, then adds a
            // colon and the title.
            return direction.Wert.ToString() + "." + comType.Wert.ToString() + ": " + titel.Text;
        }

    }


    /// <summary>
    /// A named zone with only a guid and a title. The string constructor fills in the title.
    /// </summary>
    public class AppIotZone : ElementDataItems
    {
        /// <summary>
        /// Per-type descriptor list, separate from the lists of the other element types, and built
        /// once by InitClass.
        /// </summary>
        static DataItemDiscriptorList dataItemList = null;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        public void Init()
        {
            InitClass();

            xmlName = "Zone";
            name = "IoT Zone";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public AppIotZone()
        {
            Init();
        }

        /// <summary>
        /// Init has to run before the title is assigned, because titel is created inside Init and
        /// is null until then.
        /// </summary>
        public AppIotZone(string parTitle)
        {
            Init();
            titel.ValidText = parTitle;
        }

        /// <summary>
        /// The default subset is the title alone. The full branch also adds the guid and toString
        /// descriptors.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            System.Diagnostics.Debug.WriteLine("      " + titel.Text);
        }

        public override string ToString()
        {
            return titel.Text;
        }
    }


    /// <summary>
    /// A fixed device property: an id with either a text value or a numeric value plus a unit.
    /// </summary>
    public class AppIotStaticProperty : ElementDataItems
    {
        static DataItemDiscriptorList dataItemList = null;

        public ValidString propertyId;
        public ValidString propertyText;
        /// <summary>
        /// Numeric value, used by ToString only when propertyText is not valid.
        /// </summary>
        public ValidDouble propertyValue;
        public ValidString unit;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                // Registered in the order id, value, text, unit, which differs from the field
                // order but is the order AddList passes on.
                dataItemList.list.Add(new DataItemDiscriptor("propertyId", "Property Id", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("propertyValue", "Property Value", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("propertyText", "Property Text", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("unit", "Unit", "IDS_C_Default", true));
            }
        }

        public void Init()
        {
            InitClass();

            xmlName = "StaticProperty";
            name = "IoT Static Property";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            propertyId = new ValidString(dataItemList.GetDataItemByName("propertyId"), this);
            dataItems.Add(propertyId);

            propertyValue = new ValidDouble(dataItemList.GetDataItemByName("propertyValue"), this);
            dataItems.Add(propertyValue);

            propertyText = new ValidString(dataItemList.GetDataItemByName("propertyText"), this);
            dataItems.Add(propertyText);

            unit = new ValidString(dataItemList.GetDataItemByName("unit"), this);
            dataItems.Add(unit);
        }

        public AppIotStaticProperty()
        {
            Init();
        }

        /// <summary>
        /// The text form sets only the id and text, and leaves propertyValue and unit as Init
        /// created them.
        /// </summary>
        public AppIotStaticProperty(string parPropertyId, string parPropertyText)
        {
            Init();
            propertyId.ValidText = parPropertyId;
            propertyText.ValidText = parPropertyText;
        }

        /// <summary>
        /// The numeric form sets the id, value and unit, and leaves propertyText as Init created
        /// it. ToString decides between the two forms by checking which wrapper reports Valid.
        /// </summary>
        public AppIotStaticProperty(string parPropertyId, double parPropertyValue, string parUnit)
        {
            Init();
            propertyId.ValidText = parPropertyId;
            propertyValue.ValidWert = parPropertyValue;
            unit.ValidText = parUnit;
        }

        /// <summary>
        /// The default subset is id, value and unit. propertyText appears only when the full list
        /// is requested.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("propertyId"));
                    list.AddItem(dataItemList.GetDataItemByName("propertyValue"));
                    list.AddItem(dataItemList.GetDataItemByName("unit"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            System.Diagnostics.Debug.WriteLine("      " + propertyId.Text + " = " + propertyValue.Wert.ToString() + " " + unit.Text);
        }

        /// <summary>
        /// Text takes precedence over the number: a valid propertyText gives "id = text", otherwise
        /// a valid propertyValue gives "id = value", and if neither is valid the result is "?". The
        /// unit is never part of this string, though DebugOut prints it.
        /// </summary>
        public override string ToString()
        {
            if (propertyText.Valid == true)
            {
                return (propertyId.Text + " = " + propertyText.Text);
            }
            else if (propertyValue.Valid == true)
            {
                return (propertyId.Text + " = " + propertyValue.Wert.ToString());
            }
            return ("?");
        }
    }

    /// <summary>
    /// A reference to a property through an internal id string, stored under a device's property id
    /// container.
    /// </summary>
    public class AppIotPropertyId : ElementDataItems
    {
        static DataItemDiscriptorList dataItemList = null;

        public ValidString internPropertyId;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                dataItemList.list.Add(new DataItemDiscriptor("internPropertyId", "Intern Property Id", "IDS_C_Default", true));
            }
        }

        public void Init()
        {
            InitClass();

            xmlName = "PropertyId";
            name = "IoT Property Id";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            internPropertyId = new ValidString(dataItemList.GetDataItemByName("internPropertyId"), this);
            dataItems.Add(internPropertyId);
        }

        public AppIotPropertyId()
        {
            Init();
        }

        /// <summary>
        /// Sets the internal id after Init, which is what creates the internPropertyId wrapper.
        /// </summary>
        public AppIotPropertyId(string parInternPropertyId)
        {
            Init();
            internPropertyId.ValidText = parInternPropertyId;
        }

        /// <summary>
        /// The default subset is the title and the internal id.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("internPropertyId"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            System.Diagnostics.Debug.WriteLine("      " + titel.Text + ", " + internPropertyId.Text);
        }

        public override string ToString()
        {
            return (titel.Text + ", " + internPropertyId.Text);
        }

        /// <summary>
        /// Matches on the internal id text only, ignoring case because string.Compare is called
        /// with ignoreCase true. So "Level" and "level" are equal, and titles and guids are not
        /// compared. parPropertyId must be non-null, since its field is read directly.
        /// </summary>
        public bool ComparePropertyId(AppIotPropertyId parPropertyId)
        {
            if (string.Compare(internPropertyId.Text, parPropertyId.internPropertyId.Text, true) == 0)
            {
                return (true);
            }
            return (false);
        }
    }

    /// <summary>
    /// A device record holding identity, grouping, emergency, mix and colour fields, plus three
    /// child containers for zones, property ids and static properties.
    /// </summary>
    public class AppIotDevice : ElementDataItems
    {
        static DataItemDiscriptorList dataItemList = null;

        public ValidString deviceGuid;
        public ValidString type;
        public ValidByte deviceClass;

        public ValidString luminaireTitle;
        public ValidString area;
        public ValidUInt16 lightGroupId;
        public ValidUInt16 controlId;
        public ValidUInt16 propertyGroupId;
        public ValidBool emergencyLight;
        public ValidString emergencyLightProfilGuid;

        public ValidString mixType;
        public ValidString mixTitle;
        public ValidString mixPart;

        public ValidBool daliData;
        /// <summary>
        /// These start as null, but Init replaces them with wrappers before the constructor
        /// returns.
        /// </summary>
        public ValidString colorType = null;
        public ValidUInt16 twKelvinMin = null;
        public ValidUInt16 twKelvinMax = null;
        /// <summary>
        /// Child containers created in Init and attached with Add, so they belong to this device's
        /// element tree.
        /// </summary>
        public AppIotZoneContainer iotZoneContainer;
        public AppIotStaticPropertyContainer iotStaticPropertyContainer;
        public AppIotPropertyIdContainer iotPropertyIdContainer;

        /// <summary>
        /// Builds the device descriptors once. The type descriptor gets a string list editor with
        /// five choices, and the free-text fields get string editors.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor di = null;
                DataItemEditor_ListToString listString = null;

                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                dataItemList.list.Add(new DataItemDiscriptor("deviceGuid", "Device GUID", "IDS_C_Default", true));
                // deviceClass uses the two-argument descriptor form with 150, the same form as
                // guid and toString, instead of the titled form used for the other fields.
                dataItemList.list.Add(new DataItemDiscriptor("deviceClass", 150));

                // The editor is assigned before the items are added. Both calls act on the same
                // editor object, so the order does not change the result.
                di = new DataItemDiscriptor("type", "Type", "IDS_C_Default", true);
                listString = new DataItemEditor_ListToString(true);
                di.DataItemEditor = listString;
                listString.AddItem("gear", "Gear");
                listString.AddItem("sensor", "Sensor");

                listString.AddItem("twMix", "TW-Mix");
                listString.AddItem("rgbMix", "RGB-Mix");
                listString.AddItem("rgbwMix", "RGBW-Mix");

                dataItemList.list.Add(di);

                di = new DataItemDiscriptor("luminaireTitle", "IDS_P_LuminaireTitle", "IDS_C_Default", false);
                di.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(di);

                di = new DataItemDiscriptor("area", "Area", "IDS_C_Default", false);
                di.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(di);

                dataItemList.AddItem(new DataItemDiscriptor("lightGroupId", "Light Group ID", "IDS_C_Default", true));
                dataItemList.AddItem(new DataItemDiscriptor("controlId", "Control ID", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("propertyGroupId", "Property Group Id", "IDS_C_Default", true));
                dataItemList.AddItem(new DataItemDiscriptor("emergencyLight", "Emergency Light", "IDS_C_Default", true));
                dataItemList.AddItem(new DataItemDiscriptor("emergencyLightProfilGuid", "Emergency light profil guid", "IDS_C_Default", true));

                di = new DataItemDiscriptor("mixType", "Mix Type", "IDS_C_Default", false);
                di.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(di);

                di = new DataItemDiscriptor("mixTitle", "Mix Title", "IDS_C_Default", false);
                di.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(di);

                di = new DataItemDiscriptor("mixPart", "Mix Part", "IDS_C_Default", false);
                di.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(di);

                dataItemList.AddItem(new DataItemDiscriptor("daliData", "DALI Data", "IDS_C_Default", true));
                dataItemList.AddItem(new DataItemDiscriptor("colorType", "Color type", "IDS_C_Default", true));
                dataItemList.AddItem(new DataItemDiscriptor("twKelvinMin", "Kelvin min", "IDS_C_Default", true));
                dataItemList.AddItem(new DataItemDiscriptor("twKelvinMax", "Kelvin max", "IDS_C_Default", true));
            }
        }

        /// <summary>
        /// Besides the data items, Init creates the three containers. Calling Init a second time
        /// would add another set of wrappers and containers to the same object.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "Device";
            name = "IoT Device";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            deviceGuid = new ValidString(dataItemList.GetDataItemByName("deviceGuid"), this);
            dataItems.Add(deviceGuid);

            deviceClass = new ValidByte(dataItemList.GetDataItemByName("deviceClass"), this);
            dataItems.Add(deviceClass);

            type = new ValidString(dataItemList.GetDataItemByName("type"), this);
            dataItems.Add(type);

            luminaireTitle = new ValidString(dataItemList.GetDataItemByName("luminaireTitle"), this);
            dataItems.Add(luminaireTitle);

            area = new ValidString(dataItemList.GetDataItemByName("area"), this);
            dataItems.Add(area);

            lightGroupId = new ValidUInt16(dataItemList.GetDataItemByName("lightGroupId"), this);
            dataItems.Add(lightGroupId);

            controlId = new ValidUInt16(dataItemList.GetDataItemByName("controlId"), this);
            dataItems.Add(controlId);

            propertyGroupId = new ValidUInt16(dataItemList.GetDataItemByName("propertyGroupId"), this);
            dataItems.Add(propertyGroupId);

            emergencyLight = new ValidBool(dataItemList.GetDataItemByName("emergencyLight"), this);
            dataItems.Add(emergencyLight);

            emergencyLightProfilGuid = new ValidString(dataItemList.GetDataItemByName("emergencyLightProfilGuid"), this);
            dataItems.Add(emergencyLightProfilGuid);

            mixType = new ValidString(dataItemList.GetDataItemByName("mixType"), this);
            dataItems.Add(mixType);

            mixTitle = new ValidString(dataItemList.GetDataItemByName("mixTitle"), this);
            dataItems.Add(mixTitle);

            mixPart = new ValidString(dataItemList.GetDataItemByName("mixPart"), this);
            dataItems.Add(mixPart);

            daliData = new ValidBool(dataItemList.GetDataItemByName("daliData"), this);
            dataItems.Add(daliData);

            colorType = new ValidString(dataItemList.GetDataItemByName("colorType"), this);
            dataItems.Add(colorType);

            twKelvinMin = new ValidUInt16(dataItemList.GetDataItemByName("twKelvinMin"), this);
            dataItems.Add(twKelvinMin);

            twKelvinMax = new ValidUInt16(dataItemList.GetDataItemByName("twKelvinMax"), this);
            dataItems.Add(twKelvinMax);

            // The containers are attached in the order zone, property id, static property.
            // WriteXml ignores this order and writes them in its own sequence.
            iotZoneContainer = new AppIotZoneContainer();
            Add(iotZoneContainer);
            iotPropertyIdContainer = new AppIotPropertyIdContainer();
            Add(iotPropertyIdContainer);
            iotStaticPropertyContainer = new AppIotStaticPropertyContainer();
            Add(iotStaticPropertyContainer);
        }

        public AppIotDevice()
        {
            Init();
        }

        /// <summary>
        /// The default subset is the title and the device GUID. The full branch adds every
        /// descriptor from InitClass.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("deviceGuid"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            System.Diagnostics.Debug.WriteLine("      " + titel.Text + ", " + deviceGuid.Text);
        }

        /// <summary>
        /// Shows the title and the device GUID separated by a comma. DebugOut prints the same pair,
        /// indented.
        /// </summary>
        public override string ToString()
        {
            return (titel.Text + ", " + deviceGuid.Text);
        }

        /// <summary>
        /// Each Add helper builds a child through the matching constructor and appends it to its
        /// container. The containers exist because the constructor has already run Init.
        /// </summary>
        public void AddZone(string parZoneTitle)
        {
            iotZoneContainer.Add(new AppIotZone(parZoneTitle));
        }

        /// <summary>
        /// Text form of a static property. It goes through the two-string constructor, so no unit
        /// is set.
        /// </summary>
        public void AddStaticProperty(string parProperty, string parPropertyText)
        {
            iotStaticPropertyContainer.Add(new AppIotStaticProperty(parProperty, parPropertyText));
        }

        /// <summary>
        /// Numeric form of a static property, carrying a value and a unit.
        /// </summary>
        public void AddStaticProperty(string parProperty, double parPropertyValue, string parUnit)
        {
            iotStaticPropertyContainer.Add(new AppIotStaticProperty(parProperty, parPropertyValue, parUnit));
        }

        public void AddProperty(string parInternPropertyId)
        {
            iotPropertyIdContainer.Add(new AppIotPropertyId(parInternPropertyId));
        }

        /// <summary>
        /// The element is skipped entirely when WriteCheckAttributeXmlExisting returns false and
        /// the inherited container is null or empty. Otherwise it writes a Device element with its
        /// attributes, then static properties, then zones, then property ids if allowed, and closes
        /// the element.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            if (WriteCheckAttributeXmlExisting() == false)
            {
                // Null Ok, 
                if ((container == null) || (container.Count == 0))
                {
                    return;
                }
            }

            writer.Xml.WriteStartElement(xmlName);
            WriteAttributeXml(writer);

            iotStaticPropertyContainer.WriteXml(writer);
            iotZoneContainer.WriteXml(writer);
            // Property ids are written only while propertyGroupId holds no valid value. Once a
            // group id is set, the device's own property id list is left out of the XML.
            if (propertyGroupId.Valid == false)
            {
                iotPropertyIdContainer.WriteXml(writer);
            }

            writer.Xml.WriteEndElement();
        }

    }
}
