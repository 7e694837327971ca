/*
 * Organises control gear into DALI groups: one ControlGearGroup per port and group number 0..15,
 * all held by a ControlGearGroupContainer, plus a ControlGearGroupAny listing gear that belongs to
 * at least one group. ControlGearUpdateInGroup keeps membership in step, and the container fans it
 * out to the groups of the gear's port. Group-wide values such as levels or scenes are not stored.
 * They are derived on demand from the member gear and are valid only when every member agrees.
 * GetParameterInformation works at both levels, giving a common value when all agree and the
 * min/max range across the members.
 */
using Common;
using DaliCommunication;
using System;
using System.Text;

namespace DaliControlGear
{
    /// <summary>
    /// Holds the ControlGear members of one port/group pair. Apart from title, port and group, its
    /// values are computed from those members.
    /// </summary>
    public class ControlGearGroup : ElementDataItems
    {
        public static DataItemDiscriptorList dataItemList;

        public ValidByte port = null;
        public ValidByte group = null;

        public ControlGearGroupContainer ControlGearGroupContainer
        {
            get
            {
                // Returns the first user that is a ControlGearGroupContainer, or null if there are
                // no users or none matches.
                ControlGearGroupContainer re = null;
                if (user != null)
                {
                    foreach (UserItem i in user)
                    {
                        re = i.user as ControlGearGroupContainer;
                        if (re != null)
                            break;
                    }
                }
                return re;
            }
        }


        public bool StartWithOne
        {
            // When this option is set, group numbers are shown one higher than the stored number,
            // so stored group 0 appears as "01".
            get
            {
                return Options.PropOptionData.GetOptionBool("startWithOne");
            }
        }


        public ValidByte level
        {
            get
            {
                // Each of these level properties builds a new ValidByte on every read, so writing
                // to the returned object does not change any gear.
                return GetValidByteParameterByName("level");
            }
        }
        public ValidByte levelPhysMin
        {
            get
            {
                return GetValidByteParameterByName("levelPhysMin");
            }
        }
        public ValidByte levelMin
        {
            get
            {
                return GetValidByteParameterByName("levelMin");
            }
        }
        public ValidByte levelMax
        {
            get
            {
                return GetValidByteParameterByName("levelMax");
            }
        }
        public ValidByte levelPowerOn
        {
            get
            {
                return GetValidByteParameterByName("levelPowerOn");
            }
        }
        public ValidByte levelSysFailure
        {
            get
            {
                return GetValidByteParameterByName("levelSysFailure");
            }
        }
        public ValidByte fadeTime
        {
            get
            {
                return GetValidByteParameterByName("fadeTime");
            }
        }
        public ValidByte fadeRate
        {
            get
            {
                return GetValidByteParameterByName("fadeRate");
            }
        }
        public ValidByte status
        {
            get
            {
                return GetValidByteParameterByName("status");
            }
        }
        public ValidByte version
        {
            get
            {
                return GetValidByteParameterByName("version");
            }
        }
        public ValidByte deviceType
        {
            get
            {
                return GetValidByteParameterByName("deviceType");
            }
        }

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                // The shared descriptor list is built once for all groups.
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("titel"));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("port"));
                dataItemList.list.Add(new DataItemDiscriptor("group", 75));
            }
        }

        public ControlGearGroup(byte setPort, byte setGroup, bool flagAddPortToTitel) : base()
        {
            InitClass();

            xmlName = "ControlGearGroup";
            name = "Group";
            bool startWithOne = StartWithOne;

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            // Titles combine the resource text, an optional port text and a two-digit number. For
            // example, group 3 with startWithOne gives the "IDS_Group" text followed by "04", or
            // by the port string, a space and "04" when the port is included.
            if (flagAddPortToTitel)
            {
                if (startWithOne)
                {
                    titel.ValidText = Common.Resource.GetString("IDS_Group") + DaliHelper.PortToString(setPort) + " " + (setGroup + 1).ToString("00");
                }
                else
                {
                    titel.ValidText = Common.Resource.GetString("IDS_Group") + DaliHelper.PortToString(setPort) + " " + setGroup.ToString("00");
                }
            }
            else
            {
                if (startWithOne)
                {
                    titel.ValidText = Common.Resource.GetString("IDS_Group") + (setGroup + 1).ToString("00");
                }
                else
                {
                    titel.ValidText = Common.Resource.GetString("IDS_Group") + (setGroup).ToString("00");
                }
            }
            dataItems.Add(titel);
            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            port.ValidWert = setPort;
            dataItems.Add(port);
            group = new ValidByte(dataItemList.GetDataItemByName("group"), this);
            group.ValidWert = setGroup;
            dataItems.Add(group);

            // Set because ToString includes the member count, so views need a change message when
            // gear is added or removed.
            generateToStringMessageWithCountChange = true;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                // onlyDefault selects four named items. Otherwise the whole shared list is added.
                // The base is asked in every case.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("group"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "port":
                    return (new StringObject(DaliHelper.PortToString(port.Wert), true));
                case "GearCount":
                    {
                        return (new StringObject(Count.ToString()));
                    }
                case "gearShortAddresses":
                    {
                        StringBuilder stb = new StringBuilder();
                        // Lists member short addresses separated by commas, for example "3, 7,
                        // 12". Members that are not ControlGear are skipped.
                        for (byte i = 0; i < Count; i++)
                        {
                            ControlGear gear = GetElement(i) as ControlGear;
                            if (gear != null)
                            {
                                if (stb.Length > 0)
                                    stb.Append(", ");
                                stb.Append((gear.shortAddress.Wert).ToString());
                            }
                        }
                        return (new StringObject(stb.ToString())); ;
                    }
                case "gearTitel":
                    {
                        StringBuilder stb = new StringBuilder();
                        for (byte i = 0; i < Count; i++)
                        {
                            ControlGear gear = GetElement(i) as ControlGear;
                            if (gear != null)
                            {
                                if (stb.Length > 0)
                                    stb.Append(", ");
                                DeviceTitel devTitel = gear.DeviceTitel;
                                // A member without a valid device title contributes "?", so the
                                // list keeps one entry per gear.
                                if ((devTitel != null) && devTitel.titel.Valid)
                                    stb.Append(devTitel.titel.Text);
                                else
                                    stb.Append("?");
                            }
                        }
                        return (new StringObject(stb.ToString())); ;
                    }
                case "level":
                    return (level.ToStringObject());
                case "levelPhysMin":
                    return (levelPhysMin.ToStringObject());
                case "levelMin":
                    return (levelMin.ToStringObject());
                case "levelMax":
                    return (levelMax.ToStringObject());
                case "levelPowerOn":
                    return (levelPowerOn.ToStringObject());
                case "levelSysFailure":
                    return (levelSysFailure.ToStringObject());
                // Scene values 0..15 are derived the same way as the levels, through GetScene.
                case "scene_0":
                    return (GetScene(0).ToStringObject());
                case "scene_1":
                    return (GetScene(1).ToStringObject());
                case "scene_2":
                    return (GetScene(2).ToStringObject());
                case "scene_3":
                    return (GetScene(3).ToStringObject());
                case "scene_4":
                    return (GetScene(4).ToStringObject());
                case "scene_5":
                    return (GetScene(5).ToStringObject());
                case "scene_6":
                    return (GetScene(6).ToStringObject());
                case "scene_7":
                    return (GetScene(7).ToStringObject());
                case "scene_8":
                    return (GetScene(8).ToStringObject());
                case "scene_9":
                    return (GetScene(9).ToStringObject());
                case "scene_10":
                    return (GetScene(10).ToStringObject());
                case "scene_11":
                    return (GetScene(11).ToStringObject());
                case "scene_12":
                    return (GetScene(12).ToStringObject());
                case "scene_13":
                    return (GetScene(13).ToStringObject());
                case "scene_14":
                    return (GetScene(14).ToStringObject());
                case "scene_15":
                    return (GetScene(15).ToStringObject());
                case "fadeTime":
                    return (fadeTime.ToStringObject());
                case "fadeRate":
                    return (fadeRate.ToStringObject());
                case "status":
                    return (status.ToStringObject());
                case "version":
                    return (version.ToStringObject());
                case "deviceType":
                    return (deviceType.ToStringObject());
                default:
                    return (base.GetDataItemStringObject(discriptor));
            }
        }
        public override string ToString()
        {
            // Shows the title with the member count, for example "title (3)", or "title (-)" for
            // an empty group.
            if (Count == 0)
                return (titel.Text + " (-)");
            else
                return (titel.Text + " ("+Count.ToString() + ")");
        }

        /// <summary>
        /// Names of gear changes that are not passed on to the group. It is built on the first Add
        /// and reused afterwards.
        /// </summary>
        private StringContainer gearChangeMessageFilterNegative = null;
        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            if (gearChangeMessageFilterNegative == null)
            {
                gearChangeMessageFilterNegative = new StringContainer();
                gearChangeMessageFilterNegative.Add("dtr");
                gearChangeMessageFilterNegative.Add("dtr1");
                gearChangeMessageFilterNegative.Add("dtr2");
                gearChangeMessageFilterNegative.Add("mem");
                gearChangeMessageFilterNegative.Add("gtin");
                gearChangeMessageFilterNegative.Add("gtinInfo");
                gearChangeMessageFilterNegative.Add("xGtin");
                gearChangeMessageFilterNegative.Add("xGtinInfo");
                gearChangeMessageFilterNegative.Add("serialNumber");
                gearChangeMessageFilterNegative.Add("xSerialNumber");
                gearChangeMessageFilterNegative.Add("version");
                gearChangeMessageFilterNegative.Add("versionMajor");
                gearChangeMessageFilterNegative.Add("versionMinor");
            }

            // A request for all messages is replaced by the negative filter. Changes such as dtr,
            // mem, GTIN, serial number or version on a member then do not reach the group, while
            // level and similar changes still do.
            if (messageFilter == TypeMessageFilter.All)
            {
                return (base.Add(item, TypeMessageFilter.ChangeMessageFilterNegativ, gearChangeMessageFilterNegative));
            }
            else
            {
                return (base.Add(item, messageFilter, changeMessageFilter));
            }
        }

        public override bool WriteCheckAttributeXmlExisting()
        {
            // The title is always set in the constructor, so this normally allows the XML
            // attribute to be written.
            return (titel.Valid);
        }


        public bool GetParameterInformation(string name, ref ValidByte wert, ref ValidByte rangeStart, ref ValidByte rangeEnd)
        {
            bool wertChecked = false;
            ValidByte gearParameter = null;

            // Outputs are cleared first, so an empty group or a failure leaves no stale values. A
            // later failure can still leave values filled from members checked before it.
            wert.Clear();
            rangeStart.Clear();
            rangeEnd.Clear();
            if ((container == null) || (container.Count == 0))
            {
                return (false);
            }
            // Members are treated as ControlGear. Only "level", "levelMin" and "levelMax" are
            // supported, and any other name clears the outputs and returns false.
            foreach (ControlGear gear in container)
            {
                switch (name)
                {
                    case "level":
                        gearParameter = gear.level;
                        break;
                    case "levelMin":
                        gearParameter = gear.levelMin;
                        break;
                    case "levelMax":
                        gearParameter = gear.levelMax;
                        break;
                    default:
                        wert.Clear();
                        rangeStart.Clear();
                        rangeEnd.Clear();
                        return (false);
                }
                // One member with an invalid value makes the whole result false.
                if (!gearParameter.Valid)
                {
                    return (false);
                }
                else
                {
                    // The first member seeds the value and both range ends. Later members widen
                    // the range and clear the common value when they differ. For example, levels
                    // 80, 100 and 90 give an invalid value, a range of 80..100, and true.
                    if (!wertChecked)
                    {
                        wert.ValidWert = gearParameter.Wert;
                        rangeStart.ValidWert = gearParameter.Wert;
                        rangeEnd.ValidWert = gearParameter.Wert;
                        wertChecked = true;
                    }
                    if (wert.Valid && (wert.Wert != gearParameter.Wert))
                    {
                        wert.Clear();
                    }
                    if (rangeStart.Wert > gearParameter.Wert)
                    {
                        rangeStart.Wert = gearParameter.Wert;
                    }
                    if (rangeEnd.Wert < gearParameter.Wert)
                    {
                        rangeEnd.Wert = gearParameter.Wert;
                    }
                }
            }
            return (true);
        }

        public ValidByte GetValidByteParameterByName(string name)
        {
            // Result starts invalid, so an empty group or a missing parameter gives an invalid
            // ValidByte.
            ValidByte re = new ValidByte();
            ControlGear gear = null;
            ValidByte parameterByte = null;
            bool valid = false;
            byte v = 0;
            if (Count > 0)
            {
                gear = GetElement(0) as ControlGear;
                if (gear != null)
                {
                    parameterByte = gear.GetParameterByName(name) as ValidByte;
                    if (parameterByte != null)
                    {
                        valid = parameterByte.Valid;
                        v = parameterByte.Wert;
                        // Each further member is compared with the first. Once one is invalid or
                        // different, valid stays false for good. For example, 100, 100, 100 gives
                        // valid 100, while 100, 120 gives invalid. A member lacking the parameter
                        // ends the loop early, keeping the outcome of the members before it.
                        for (int i = 1; i < Count; i++)
                        {
                            gear = GetElement(i) as ControlGear;
                            parameterByte = gear.GetParameterByName(name) as ValidByte;
                            if (parameterByte == null)
                                break;
                            if (!parameterByte.Valid)
                            {
                                valid = false;
                                v = 0;
                            }
                            else
                            {
                                if (v != parameterByte.Wert)
                                {
                                    valid = false;
                                    v = 0;
                                }
                            }
                        }
                        if (valid)
                        {
                            re.ValidWert = v;
                        }
                    }
                }
            }
            return (re);
        }

        public ValidByte GetScene(byte index)
        {
            // Only scenes 0..15 exist. A higher index returns null rather than an invalid value.
            if (index < 16)
            {
                return (GetValidByteParameterByName("scene_" + index.ToString()));
            }
            else
            {
                return (null);
            }
        }

        /// <summary>
        /// Linear search by port and short address. Returns null when no member matches or the
        /// group is empty.
        /// </summary>
        public ControlGear GetDevice(byte port, byte shortAddress)
        {
            if (container != null)
            {
                foreach (ControlGear gear in container)
                {
                    if ((gear.port.Wert == port) && (gear.shortAddress.Wert == shortAddress))
                        return (gear);
                }
            }

            return (null);
        }

        public bool ControlGearInGroup(ControlGear gear)
        {
            return ((container != null) && container.Contains(gear));
        }

        /// <summary>
        /// Brings membership in line with the gear's own group setting: it adds the gear when it is
        /// in this group number and missing, and removes it when it is present but no longer in the
        /// group. The port is not compared here. The container only calls this for groups on the
        /// gear's port.
        /// </summary>
        public void ControlGearUpdateInGroup(ControlGear gear)
        {
            if (gear != null)
            {
                if (gear.InGroup(group.Wert))
                {
                    if ((container == null) || (!container.Contains(gear)))
                    {
                        Add(gear);
                    }
                }
                else
                {
                    if ((container != null) && container.Contains(gear))
                    {
                        Delete(gear);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Owns every ControlGearGroup of a DALI unit and the ControlGearGroupAny. It routes gear
    /// membership updates and XML reading to the matching group.
    /// </summary>
    public class ControlGearGroupContainer : Element
    {
        public DaliUnit_Base DaliUnit
        {
            get
            {
                DaliUnit_Base re = null;
                // Returns the first user that is a DaliUnit_Base, or null if none matches.
                foreach( UserItem i in user)
                {
                    re = i.user as DaliUnit_Base;
                    if (re != null)
                        break;
                }
                return (re);
            }
        }

        /// <summary>
        /// Kept in this field and not added to the container's own list. It collects gear that is
        /// in at least one group.
        /// </summary>
        private ControlGearGroupAny controlGearGroupAny = new ControlGearGroupAny();

        public ControlGearGroupAny ControlGearGroupAny
        {
            get
            {
                return (controlGearGroupAny);
            }
        }

        public ControlGearGroupContainer(byte portCount) : base()
        {
            xmlName = "ControlGearGroupContainer";
            name = "GroupContainer";
            isOnlyContainer = true;

            generateToStringMessageWithCountChange = true;
            bool flagAddPortToTitel = false;
            // The port appears in titles only when there is more than one port, so single-port
            // titles stay short.
            if (portCount > 1)
                flagAddPortToTitel = true;

            // Creates portCount × 16 groups in port-major order. Two ports give port 0 groups
            // 0..15, then port 1 groups 0..15. A portCount of 0 creates none.
            for (byte i = 0; i < portCount; i++)
            {
                for (byte j = 0; j < 16; j++)
                {
                    ControlGearGroup group = new ControlGearGroup(i, j, flagAddPortToTitel);
                    Add(group);
                }
            }
        }

        public override string ToString()
        {
            return (Resource.GetString("IDS_Groups"));
        }

        public override void ReadXmlElement(XmlReader reader)
        {
            Element addElement = null;
            byte port = 0;
            byte addr = 0;

            // XML never creates groups. A ControlGearGroup element is matched to an existing group
            // by its port and group attributes, and that group reads the rest.
            if (reader.Xml.Name == "ControlGearGroup")
            {
                if (reader.Xml.ReadAttrByteX("port", ref port) && reader.Xml.ReadAttrByteX("group", ref addr))
                {
                    addElement = GetControlGearGroup(port, addr);
                }
                else
                {
                    // Without both attributes the element is skipped. An unknown port/group pair
                    // or another element name also reads nothing, because addElement stays null.
                    return;
                }
            }
            if (addElement != null)
                addElement.ReadXml(reader);
        }

        public bool GetParameterInformation(string name, ref ValidByte wert, ref ValidByte rangeStart, ref ValidByte rangeEnd)
        {
            bool wertChecked = false;
            ValidByte gearParameter = new ValidByte();
            ValidByte gearStart = new ValidByte();
            ValidByte gearEnd = new ValidByte();

            wert.Clear();
            rangeStart.Clear();
            rangeEnd.Clear();
            if ((container == null) || (container.Count == 0))
            {
                return (false);
            }
            // Empty groups are skipped. Any non-empty group that fails makes the whole call fail
            // with cleared outputs. If every group is empty, the call returns true with the
            // outputs still cleared.
            foreach (ControlGearGroup group in container)
            {
                if (group.Count > 0)
                {
                    if (!group.GetParameterInformation(name, ref gearParameter, ref gearStart, ref gearEnd))
                    {
                        wert.Clear();
                        rangeStart.Clear();
                        rangeEnd.Clear();
                        return (false);
                    }
                    else
                    {
                        // The first non-empty group seeds the outputs. Later groups widen the
                        // range and clear the common value on any difference. For example, one
                        // group spanning 50..80 and another all at 60 give an invalid value and a
                        // range of 50..80.
                        if (!wertChecked)
                        {
                            wert.SetValidByte = gearParameter;
                            rangeStart.SetValidByte = gearStart;
                            rangeEnd.SetValidByte = gearEnd;
                            wertChecked = true;
                        }
                        else
                        {
                            if (wert.Valid)
                            {
                                if ((!gearParameter.Valid) || (wert.Wert != gearParameter.Wert))
                                {
                                    wert.Clear();
                                }
                            }
                            if (rangeStart.Wert > gearStart.Wert)
                            {
                                rangeStart.Wert = gearStart.Wert;
                            }
                            if (rangeEnd.Wert < gearEnd.Wert)
                            {
                                rangeEnd.Wert = gearEnd.Wert;
                            }
                        }
                    }
                }
            }
            return (true);
        }

        public ControlGearGroup GetControlGearGroup(byte port, byte group)
        {
            // Linear search over the groups. Returns null for a port or group number that was
            // never created.
            foreach (ControlGearGroup i in container)
            {
                if ((i.group.Wert == group) && (i.port.Wert == port))
                    return (i);
            }
            return (null);
        }

        public void ControlGearUpdateInGroup(ControlGear gear)
        {
            foreach (ControlGearGroup group in container )
            {
                // Only groups on the gear's port are updated, because group numbers repeat on each
                // port.
                if (group.port.Wert == gear.port.Wert)
                {
                    group.ControlGearUpdateInGroup(gear);
                }
            }
            // After the per-group update, the Any list follows InAnyGroup: the gear is added when
            // it is in some group and removed when it is in none.
            if (gear.InAnyGroup())
            {
                if (!controlGearGroupAny.Contains(gear))
                {
                    controlGearGroupAny.Add(gear);
                }
            }
            else
            {
                if (controlGearGroupAny.Contains(gear))
                {
                    controlGearGroupAny.Delete(gear);
                }
            }
        }
    }


    /// <summary>
    /// Lists control gear that is in at least one group. It is maintained by
    /// ControlGearGroupContainer.ControlGearUpdateInGroup.
    /// </summary>
    public class ControlGearGroupAny : Element
    {
        public ControlGearGroupAny() : base()
        {
            xmlName = "ControlGearGroupAny";
            name = "Any Group";
            isOnlyContainer = true;
        }

        public override string ToString()
        {
            // Shows the member count when there is gear, otherwise a fixed text.
            if ((container != null) && (container.Count > 0))
            {
                return ("Anzahl der EVG: " + Count.ToString());
            }
            else
            {
                return ("Keine Geräte");
            }
        }
    }
}
