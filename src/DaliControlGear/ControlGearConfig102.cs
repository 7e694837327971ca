/*
 * Holds the stored settings of one lighting control gear and turns them into command sequences for
 * the bus. A descriptor list shared by every instance names each settable item, and the
 * constructor creates one typed value per item with its default. Edits come in as strings through
 * SetDataItem, and changes to group membership are passed on to the surrounding group container.
 * Before sending, GetSendDiscriptorList picks which items to send, and AddSendSequence builds the
 * command bytes for each one, addressed by port and short address. Device-type extension configs
 * are child elements that are looked up, or created when missing, by XML name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaliControlGear
{
    /// <summary>
    /// Configuration element for one control gear; titel, xmlName, name and dataItems come from the
    /// base class, and the typed fields below are also registered in dataItems so the base class
    /// can reach them by name.
    /// </summary>
    public class ControlGearConfig102 : Common.ElementDataItems
    {
        #region static DataItemDiscriptorList
        /// <summary>
        /// Shared by every instance and built at most once; each descriptor name here is the key
        /// used by GetDataItemByName, SetDataItem, CaptureValueRange and the send list, so renaming
        /// one means changing all those string cases too.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Fills the shared descriptor list; the order of Add calls is the order used when the
        /// whole list is copied out by FillDataItemDiscriptorList.
        /// </summary>
        public static void Init()
        {
            // Returns at once when the list already exists, so repeated calls from constructors do
            // not add duplicate descriptors.
            if (dataItemList != null) return;
            dataItemList = new Common.DataItemDiscriptorList();
            // "titel" and "toString" have descriptors but no typed field of their own in this
            // class; titel is an inherited field.
            dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
            dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));
            // The port descriptor is the only one built without a second argument.
            dataItemList.list.Add(new Common.DataItemDiscriptor("port"));
            dataItemList.list.Add(new Common.DataItemDiscriptor("shortAddress", 75));
            // One descriptor per group bit, named "group_0" to "group_15"; the constructor builds
            // the names by concatenating "group_" with the index, so these strings must match that
            // pattern exactly.
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_0", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_1", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_2", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_3", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_4", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_5", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_6", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_7", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_8", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_9", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_10", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_11", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_12", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_13", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_14", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("group_15", 75));
            // "groups" is a derived, display-only item: GetDataItemStringObject builds its text
            // from the sixteen group flags, and SetDataItem ignores writes to it.
            dataItemList.list.Add(new Common.DataItemDiscriptor("groups", 250));
            dataItemList.list.Add(new Common.DataItemDiscriptor("fadeTime", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("fadeRate", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("levelPhysMin", 100));
            dataItemList.list.Add(new Common.DataItemDiscriptor("levelMin", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("levelMax", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("levelPowerOn", 100));
            dataItemList.list.Add(new Common.DataItemDiscriptor("levelSysFailure", 150));
            // Scene descriptors follow the same "scene_" plus index pattern that the constructor
            // and GetSendDiscriptorList build at run time.
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_0", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_1", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_2", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_3", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_4", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_5", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_6", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_7", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_8", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_9", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_10", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_11", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_12", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_13", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_14", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("scene_15", 75));
            // The remaining descriptors are plain values with no special handling in this class;
            // SetDataItem passes their writes on to the base class.
            dataItemList.list.Add(new Common.DataItemDiscriptor("relayIndex", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("idRef", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("deviceTypeUseId", 75));
            dataItemList.list.Add(new Common.DataItemDiscriptor("gtin", 200));
            dataItemList.list.Add(new Common.DataItemDiscriptor("deviceGuid", 200));
        }
        #endregion

        #region elements + accessor
        /// <summary>
        /// Possible values for deviceTypeUseId; ResetGear sets it back to
        /// conDeviceTypeUseId_Nothing.
        /// </summary>
        public const byte conDeviceTypeUseId_Nothing = 0;
        public const byte conDeviceTypeUseId_Tw = 1;
        public const byte conDeviceTypeUseId_Rgb = 2;
        public const byte conDeviceTypeUseId_Rgbw = 3;

        public Common.ValidByte port;
        public Common.ValidByte shortAddress;
        /// <summary>
        /// Sixteen membership flags indexed by group number; every loop and range check in this
        /// class assumes exactly 16.
        /// </summary>
        public Common.ValidBool[] groups = new Common.ValidBool[16];
        public Common.ValidByte fadeTime;
        public Common.ValidByte fadeRate;
        public Common.ValidByte levelPhysMin;
        public Common.ValidByte levelMin;
        public Common.ValidByte levelMax;
        public Common.ValidByte levelPowerOn;
        public Common.ValidByte levelSysFailure;
        /// <summary>
        /// Filled with exactly 16 entries by the constructor, so scenes[n] matches descriptor
        /// "scene_n"; SetDataItem and other code index it directly without a bounds check.
        /// </summary>
        public List<Common.ValidByte> scenes = new List<Common.ValidByte>();
        public Common.ValidByte relayIndex;
        public Common.ValidString idRef;
        public Common.ValidByte deviceTypeUseId;
        public Common.ValidString gtin;
        public Common.ValidString deviceGuid;

        /// <summary>
        /// Creates every typed value against its shared descriptor, sets its default and registers
        /// it in dataItems, so the base class sees the same objects that the public fields point
        /// to.
        /// </summary>
        public ControlGearConfig102()
        {
            // Builds the shared descriptor list on first use, because every GetDataItemByName call
            // below needs it.
            if (dataItemList == null)
                Init();
            xmlName = "ControlGearConfig102";
            name = "Ballast";
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            port = new Common.ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);
            shortAddress = new Common.ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            // 255 marks the gear as having no short address: the display shows "MASK" and
            // AddSendSequence sends nothing for such a gear.
            shortAddress.Wert = 255;
            dataItems.Add(shortAddress);
            // Group flags get no explicit value here; GetDataItemStringObject, Group and
            // InAnyGroup only count flags that are both Valid and true.
            for (byte nr = 0; nr < 16; nr++)
            {
                groups[nr] = new Common.ValidBool(dataItemList.GetDataItemByName("group_" + nr), this);
                dataItems.Add(groups[nr]);
            }
            fadeTime = new Common.ValidByte(dataItemList.GetDataItemByName("fadeTime"), this);
            // Defaults of fade time 0 and fade rate 7 are the same values ResetGear sets and the
            // same values the reset sequence sends, so GetSendDiscriptorList can skip them after a
            // reset.
            fadeTime.Wert = 0;
            dataItems.Add(fadeTime);
            fadeRate = new Common.ValidByte(dataItemList.GetDataItemByName("fadeRate"), this);
            fadeRate.Wert = 7;
            dataItems.Add(fadeRate);
            levelPhysMin = new Common.ValidByte(dataItemList.GetDataItemByName("levelPhysMin"), this);
            // Both the physical minimum and the minimum level start from the "defaultLevelPhysMin"
            // option, which is read again by ResetGear, GetSendDiscriptorList and
            // AddSendResetSequence.
            levelPhysMin.Wert = Common.Options.GetOptionByte("defaultLevelPhysMin");
            dataItems.Add(levelPhysMin);
            levelMin = new Common.ValidByte(dataItemList.GetDataItemByName("levelMin"), this);
            levelMin.Wert = Common.Options.GetOptionByte("defaultLevelPhysMin");
            dataItems.Add(levelMin);
            levelMax = new Common.ValidByte(dataItemList.GetDataItemByName("levelMax"), this);
            levelMax.Wert = 254;
            dataItems.Add(levelMax);
            levelPowerOn = new Common.ValidByte(dataItemList.GetDataItemByName("levelPowerOn"), this);
            levelPowerOn.Wert = 254;
            dataItems.Add(levelPowerOn);
            levelSysFailure = new Common.ValidByte(dataItemList.GetDataItemByName("levelSysFailure"), this);
            levelSysFailure.Wert = 254;
            dataItems.Add(levelSysFailure);
            // Each scene value goes into both dataItems and the scenes list so it can be reached
            // by name or by index; scenes start at 254 here, while ResetGear sets them to 255.
            for (byte nr = 0; nr < 16; nr++)
            {
                Common.ValidByte scene = new Common.ValidByte(dataItemList.GetDataItemByName("scene_" + nr), this);
                // Scene level default of 254; GetSendDiscriptorList treats 255, not 254, as the
                // value a reset leaves in place.
                scene.Wert = 254;
                dataItems.Add(scene);
                scenes.Add(scene);
            }
            relayIndex = new Common.ValidByte(dataItemList.GetDataItemByName("relayIndex"), this);
            relayIndex.Wert = 0;
            dataItems.Add(relayIndex);
            idRef = new Common.ValidString(dataItemList.GetDataItemByName("idRef"), this);
            dataItems.Add(idRef);
            deviceTypeUseId = new Common.ValidByte(dataItemList.GetDataItemByName("deviceTypeUseId"), this);
            dataItems.Add(deviceTypeUseId);
            gtin = new Common.ValidString(dataItemList.GetDataItemByName("gtin"), this);
            dataItems.Add(gtin);
            deviceGuid = new Common.ValidString(dataItemList.GetDataItemByName("deviceGuid"), this);
            dataItems.Add(deviceGuid);
        }

        /// <summary>
        /// Packs groups 0 to 7 into one byte, bit n for group n, counting only flags that are Valid
        /// and true; for example groups 0 and 3 give 0b00001001 = 9.
        /// </summary>
        public Common.ValidByte Group0_7
        {
            get
            {
                byte parGroup = 0;
                // Invalid flags count as not set, so the returned ValidByte is always valid even
                // when no group flag is known.
                for (byte nr = 0; nr < 8; nr++)
                    if ((groups[nr].Valid) && (groups[nr].Wert))
                        parGroup |= (byte)(1 << nr);
                return new Common.ValidByte(true, parGroup);
            }
        }

        /// <summary>
        /// Packs groups 8 to 15 into one byte, with group 8 in bit 0; for example groups 8 and 10
        /// give 0b00000101 = 5.
        /// </summary>
        public Common.ValidByte Group8_15
        {
            get
            {
                byte parGroup = 0;
                // The shift reads as 1 << (nr - 8) because subtraction binds tighter than shift,
                // so group 15 sets bit 7.
                for (byte nr = 8; nr < 16; nr++)
                    if ((groups[nr].Valid) && (groups[nr].Wert))
                        parGroup |= (byte)(1 << nr - 8);
                return new Common.ValidByte(true, parGroup);
            }
        }

        /// <summary>
        /// All sixteen groups as one int with bit n for group n; for example groups 1 and 15 give 2
        /// + 32768 = 32770, and no valid set flag gives 0.
        /// </summary>
        public int Group
        {
            get
            {
                int parGroup = 0;
                for (byte nr = 0; nr < 16; nr++)
                    if ((groups[nr].Valid) && (groups[nr].Wert))
                        parGroup |= (1 << nr);
                return parGroup;
            }
        }

        /// <summary>
        /// Handles the two packed group names itself and sends every other name to the base class.
        /// </summary>
        public override Common.ValidBase GetParameterByName(string name)
        {
            byte parGroup = 0;
            switch (name)
            {
                case "group0_7":
                    // Unlike the Group0_7 and Group8_15 properties, these loops read Wert without
                    // checking Valid.
                    for (byte nr = 0; nr < 8; nr++)
                        if (groups[nr].Wert)
                            parGroup |= (byte)(1 << nr);
                    return new Common.ValidByte(true, parGroup);
                case "group8_15":
                    for (byte nr = 8; nr < 16; nr++)
                        if (groups[nr].Wert)
                            parGroup |= (byte)(1 << nr - 8);
                    return new Common.ValidByte(true, parGroup);
                default:
                    return base.GetParameterByName(name);
            }
        }
        #endregion

        #region SendMessage
        /// <summary>
        /// Reacts to change messages about this element's own group flags before the base class
        /// handles the message.
        /// </summary>
        public override void SendMessage(Common.ChangeMessage message)
        {
            bool flagchange = false;
            // Only ChangeValue messages whose element is this instance are looked at; messages
            // from other elements go straight to the base class.
            if ((message.element == this) && (message.type == Common.TypeMessage.ChangeValue))
                switch (message.name)
                {
                    case "group_0":
                    case "group_1":
                    case "group_2":
                    case "group_3":
                    case "group_4":
                    case "group_5":
                    case "group_6":
                    case "group_7":
                    case "group_8":
                    case "group_9":
                    case "group_10":
                    case "group_11":
                    case "group_12":
                    case "group_13":
                    case "group_14":
                    case "group_15":
                        flagchange = true;
                        CheckGroup();
                        break;
                }
            // The derived "groups" item is reported as changed once, after CheckGroup has updated
            // the group container, so any display of the group list is refreshed.
            if (flagchange)
                SendChangeMessage("groups");
            // The base class always gets the original message, whether or not a group flag was
            // involved.
            base.SendMessage(message);
        }
        #endregion

        #region  Configuration
        /// <summary>
        /// Adds this class's descriptors only for depths from 1 to deepMax, then always lets the
        /// base class add its own.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Depth 0 and depths above deepMax add nothing from this class.
            if ((deep <= deepMax) && (deep > 0))
            {
                // In the short form only the "toString", port and short address columns are
                // offered; otherwise the whole shared list is copied.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                }
                else
                    list.AddList(dataItemList);
            }
            // Runs for every depth, including those skipped above, so the base class can still add
            // its descriptors.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        #endregion

        #region GetDataItemStringObject
        /// <summary>
        /// Builds display text for the items that need formatting; every other descriptor is
        /// formatted by the base class.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "port":
                    return new Common.StringObject(Common.DaliHelper.PortToString(port.Wert), true);
                case "shortAddress":
                    // The no-address value 255 shows as "MASK" and is never shifted by the
                    // startWithOne option.
                    if (shortAddress.Wert == 255)
                        return new Common.StringObject("MASK", true);
                    else
                    {
                        byte added;
                        // With "startWithOne" set, addresses are shown counted from 1, so stored
                        // address 0 shows as "1" and 63 as "64".
                        if (Common.Options.GetOptionBool("startWithOne"))
                            added = (byte)(shortAddress.Wert + 1);
                        else
                            added = shortAddress.Wert;
                        return new Common.StringObject("" + added);
                    }
                // Lists the numbers of groups whose flag is Valid and true, separated by ", ";
                // with startWithOne, groups 0 and 2 show as "1, 3".
                case "groups":
                    StringBuilder sb = new StringBuilder();
                    for (byte nr = 0; nr < 16; nr++)
                    {
                        if ((groups[nr].Valid) && (groups[nr].Wert))
                        {
                            if (sb.Length > 0)
                                sb.Append(", ");
                            // The option is read again for each listed group rather than once
                            // before the loop.
                            if (Common.Options.GetOptionBool("startWithOne"))
                                sb.Append(nr + 1);
                            else
                                sb.Append(nr);
                        }
                    }
                    // An empty list shows as "-" so the cell is never blank.
                    if (sb.Length == 0)
                        sb.Append("-");
                    return new Common.StringObject(sb.ToString(), true);
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }
        #endregion

        #region ToString
        /// <summary>
        /// Produces "titel [address]", with the address as two digits or "MASK"; for example titel
        /// "Hall" with stored address 4 and startWithOne set gives "Hall [05]".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(titel.Text);
            sb.Append(" [");
            // 255 means no short address, the same rule GetDataItemStringObject follows.
            if (shortAddress.Wert == 255)
                sb.Append("MASK");
            else
                if (Common.Options.GetOptionBool("startWithOne"))
            {
                // Adds 1 for display only; the stored shortAddress is not changed.
                byte added = (byte)(shortAddress.Wert + 1);
                sb.Append(added.ToString("00"));
            }
            else
                sb.Append(shortAddress.ToString("00"));
            sb.Append("]");
            return sb.ToString();
        }
        #endregion

        #region CheckGroup
        /// <summary>
        /// Tells the group container that this gear's group membership has changed; it does nothing
        /// when no "ControlGearConfigContainer" element or no group container is found.
        /// </summary>
        public void CheckGroup()
        {
            // The container is found by XML name through UserGetElementByXmlName, and the as cast
            // gives null if the element is of another type.
            ControlGearConfigContainer controlGearConfigContainer = UserGetElementByXmlName("ControlGearConfigContainer") as ControlGearConfigContainer;
            if ((controlGearConfigContainer != null) && (controlGearConfigContainer.controlGearConfigurationGroupContainer != null))
                controlGearConfigContainer.controlGearConfigurationGroupContainer.ControlGearConfigurationUpdateInGroup(this);
        }
        #endregion

        #region  Variables
        /// <summary>
        /// Accepts every value for every name; checking is left to the parsing in SetDataItem and
        /// the base class.
        /// </summary>
        public override bool CheckDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            return true;
        }

        /// <summary>
        /// Writes one item from its string form; names handled here return true, and any other name
        /// goes to the base class and returns its result.
        /// </summary>
        public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // Each level, fade and scene case parses the string with StringUtil.StringToByte and
            // assigns it through ValidWert, so the value becomes valid when it is set.
            switch (name)
            {
                // scene_n writes scenes[n], which relies on the constructor having added exactly
                // 16 scenes in order.
                case "scene_0":
                    scenes[0].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_1":
                    scenes[1].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_2":
                    scenes[2].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_3":
                    scenes[3].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_4":
                    scenes[4].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_5":
                    scenes[5].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_6":
                    scenes[6].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_7":
                    scenes[7].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_8":
                    scenes[8].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_9":
                    scenes[9].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_10":
                    scenes[10].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_11":
                    scenes[11].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_12":
                    scenes[12].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_13":
                    scenes[13].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_14":
                    scenes[14].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "scene_15":
                    scenes[15].ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                // levelPhysMin has no case here, so a write to it falls through to the base class.
                case "levelMin":
                    levelMin.ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "levelMax":
                    levelMax.ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "levelPowerOn":
                    levelPowerOn.ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "levelSysFailure":
                    levelSysFailure.ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "fadeRate":
                    fadeRate.ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                case "fadeTime":
                    fadeTime.ValidWert = Common.StringUtil.StringToByte(valueString);
                    break;
                // Only the exact lowercase string "true" adds the gear to the group; any other
                // text, including "True" or "1", removes it.
                case "group_0":
                    if (valueString == "true")
                        AddToGroup(0);
                    else
                        RemoveFromGroup(0);
                    break;
                case "group_1":
                    if (valueString == "true")
                        AddToGroup(1);
                    else
                        RemoveFromGroup(1);
                    break;
                case "group_2":
                    if (valueString == "true")
                        AddToGroup(2);
                    else
                        RemoveFromGroup(2);
                    break;
                case "group_3":
                    if (valueString == "true")
                        AddToGroup(3);
                    else
                        RemoveFromGroup(3);
                    break;
                case "group_4":
                    if (valueString == "true")
                        AddToGroup(4);
                    else
                        RemoveFromGroup(4);
                    break;
                case "group_5":
                    if (valueString == "true")
                        AddToGroup(5);
                    else
                        RemoveFromGroup(5);
                    break;
                case "group_6":
                    if (valueString == "true")
                        AddToGroup(6);
                    else
                        RemoveFromGroup(6);
                    break;
                case "group_7":
                    if (valueString == "true")
                        AddToGroup(7);
                    else
                        RemoveFromGroup(7);
                    break;
                case "group_8":
                    if (valueString == "true")
                        AddToGroup(8);
                    else
                        RemoveFromGroup(8);
                    break;
                case "group_9":
                    if (valueString == "true")
                        AddToGroup(9);
                    else
                        RemoveFromGroup(9);
                    break;
                case "group_10":
                    if (valueString == "true")
                        AddToGroup(10);
                    else
                        RemoveFromGroup(10);
                    break;
                case "group_11":
                    if (valueString == "true")
                        AddToGroup(11);
                    else
                        RemoveFromGroup(11);
                    break;
                case "group_12":
                    if (valueString == "true")
                        AddToGroup(12);
                    else
                        RemoveFromGroup(12);
                    break;
                case "group_13":
                    if (valueString == "true")
                        AddToGroup(13);
                    else
                        RemoveFromGroup(13);
                    break;
                case "group_14":
                    if (valueString == "true")
                        AddToGroup(14);
                    else
                        RemoveFromGroup(14);
                    break;
                case "group_15":
                    if (valueString == "true")
                        AddToGroup(15);
                    else
                        RemoveFromGroup(15);
                    break;
                // The derived "groups" item is accepted and ignored, since its value is rebuilt
                // from the sixteen flags.
                case "groups":
                    break;
                default:
                    // Names not handled here, such as port, shortAddress, idRef, gtin or
                    // deviceGuid, are set by the base class.
                    return base.SetDataItem(name, discriptor, ref valueString, ref parError);
            }
            // Every name matched above reports success, even when parsing changed nothing.
            return true;
        }
        #endregion

        #region CaptureValueRange
        /// <summary>
        /// Adds the current value of one named item to a value range; for a real change it returns
        /// without capturing anything.
        /// </summary>
        public override void CaptureValueRange(string name, ref Common.ValueRange valueRange, bool parRealChanged)
        {
            // When parRealChanged is true, neither this switch nor the default overload runs.
            if (parRealChanged)
                return;
            switch (name)
            {
                case "group_0":
                    valueRange.CaptureValidBool(groups[0]);
                    break;
                case "group_1":
                    valueRange.CaptureValidBool(groups[1]);
                    break;
                case "group_2":
                    valueRange.CaptureValidBool(groups[2]);
                    break;
                case "group_3":
                    valueRange.CaptureValidBool(groups[3]);
                    break;
                case "group_4":
                    valueRange.CaptureValidBool(groups[4]);
                    break;
                case "group_5":
                    valueRange.CaptureValidBool(groups[5]);
                    break;
                case "group_6":
                    valueRange.CaptureValidBool(groups[6]);
                    break;
                case "group_7":
                    valueRange.CaptureValidBool(groups[7]);
                    break;
                case "group_8":
                    valueRange.CaptureValidBool(groups[8]);
                    break;
                case "group_9":
                    valueRange.CaptureValidBool(groups[9]);
                    break;
                case "group_10":
                    valueRange.CaptureValidBool(groups[10]);
                    break;
                case "group_11":
                    valueRange.CaptureValidBool(groups[11]);
                    break;
                case "group_12":
                    valueRange.CaptureValidBool(groups[12]);
                    break;
                case "group_13":
                    valueRange.CaptureValidBool(groups[13]);
                    break;
                case "group_14":
                    valueRange.CaptureValidBool(groups[14]);
                    break;
                case "group_15":
                    valueRange.CaptureValidBool(groups[15]);
                    break;
                case "levelMin":
                    valueRange.CaptureValidByte(levelMin);
                    break;
                case "levelMax":
                    valueRange.CaptureValidByte(levelMax);
                    break;
                case "levelPhysMin":
                    valueRange.CaptureValidByte(levelPhysMin);
                    break;
                case "levelPowerOn":
                    valueRange.CaptureValidByte(levelPowerOn);
                    break;
                case "levelSysFailure":
                    valueRange.CaptureValidByte(levelSysFailure);
                    break;
                case "fadeRate":
                    valueRange.CaptureValidByte(fadeRate);
                    break;
                case "fadeTime":
                    valueRange.CaptureValidByte(fadeTime);
                    break;
                case "scene_0":
                    valueRange.CaptureValidByte(scenes[0]);
                    break;
                case "scene_1":
                    valueRange.CaptureValidByte(scenes[1]);
                    break;
                case "scene_2":
                    valueRange.CaptureValidByte(scenes[2]);
                    break;
                case "scene_3":
                    valueRange.CaptureValidByte(scenes[3]);
                    break;
                case "scene_4":
                    valueRange.CaptureValidByte(scenes[4]);
                    break;
                case "scene_5":
                    valueRange.CaptureValidByte(scenes[5]);
                    break;
                case "scene_6":
                    valueRange.CaptureValidByte(scenes[6]);
                    break;
                case "scene_7":
                    valueRange.CaptureValidByte(scenes[7]);
                    break;
                case "scene_8":
                    valueRange.CaptureValidByte(scenes[8]);
                    break;
                case "scene_9":
                    valueRange.CaptureValidByte(scenes[9]);
                    break;
                case "scene_10":
                    valueRange.CaptureValidByte(scenes[10]);
                    break;
                case "scene_11":
                    valueRange.CaptureValidByte(scenes[11]);
                    break;
                case "scene_12":
                    valueRange.CaptureValidByte(scenes[12]);
                    break;
                case "scene_13":
                    valueRange.CaptureValidByte(scenes[13]);
                    break;
                case "scene_14":
                    valueRange.CaptureValidByte(scenes[14]);
                    break;
                case "scene_15":
                    valueRange.CaptureValidByte(scenes[15]);
                    break;
                default:
                    // Names not listed here, including port and shortAddress, go to the overload
                    // that has no parRealChanged argument.
                    CaptureValueRange(name, ref valueRange);
                    break;
            }
        }
        #endregion

        #region AddToGroup
        /// <summary>
        /// Group numbers 16 and above are ignored without error; valid numbers are set to true and
        /// marked valid.
        /// </summary>
        public void AddToGroup(byte groupNumber)
        {
            if (groupNumber < 16)
                groups[groupNumber].ValidWert = true;
        }
        #endregion

        #region RemoveFromGroup
        /// <summary>
        /// Same range rule as AddToGroup; the flag stays valid and becomes false, which InGroup and
        /// the send list treat differently from an unknown flag.
        /// </summary>
        public void RemoveFromGroup(byte groupNumber)
        {
            if (groupNumber < 16)
                groups[groupNumber].ValidWert = false;
        }
        #endregion

        #region GetFirstGroup
        /// <summary>
        /// Returns the lowest group index whose Wert is true, or -1 when there is none; for groups
        /// 3 and 7 it returns 3. Valid is not checked here.
        /// </summary>
        public int GetFirstGroup()
        {
            for (int n = 0; n < 16; n++)
                if (groups[n].Wert)
                    return n;
            return -1;
        }
        #endregion

        #region Device configuration
        #region ExistDeviceTypeConfig
        /// <summary>
        /// Device type n from 1 to 8 maps to child XML name "ControlGearConfig20" plus (n + 1), so
        /// 1 gives ControlGearConfig202 and 8 gives ControlGearConfig209; other values return
        /// false.
        /// </summary>
        public bool ExistDeviceTypeConfig(byte deviceType)
        {
            string parXmlName = null;
            switch (deviceType)
            {
                case 1:
                    parXmlName = "ControlGearConfig202";
                    break;
                case 2:
                    parXmlName = "ControlGearConfig203";
                    break;
                case 3:
                    parXmlName = "ControlGearConfig204";
                    break;
                case 4:
                    parXmlName = "ControlGearConfig205";
                    break;
                case 5:
                    parXmlName = "ControlGearConfig206";
                    break;
                case 6:
                    parXmlName = "ControlGearConfig207";
                    break;
                case 7:
                    parXmlName = "ControlGearConfig208";
                    break;
                case 8:
                    parXmlName = "ControlGearConfig209";
                    break;
                default:
                    return false;
            }
            // Only looks for an existing child element; unlike GetMakeDeviceTypeConfig it never
            // creates one.
            if (GetElementByXmlName(parXmlName) != null)
                return true;
            return false;
        }
        #endregion

        #region GetDeviceTypeConfig
        /// <summary>
        /// Same mapping as ExistDeviceTypeConfig, but returns the child element itself, or null for
        /// an unknown type or a missing child.
        /// </summary>
        public Common.Element GetDeviceTypeConfig(byte deviceType)
        {
            string parXmlName = null;
            switch (deviceType)
            {
                case 1:
                    parXmlName = "ControlGearConfig202";
                    break;
                case 2:
                    parXmlName = "ControlGearConfig203";
                    break;
                case 3:
                    parXmlName = "ControlGearConfig204";
                    break;
                case 4:
                    parXmlName = "ControlGearConfig205";
                    break;
                case 5:
                    parXmlName = "ControlGearConfig206";
                    break;
                case 6:
                    parXmlName = "ControlGearConfig207";
                    break;
                case 7:
                    parXmlName = "ControlGearConfig208";
                    break;
                case 8:
                    parXmlName = "ControlGearConfig209";
                    break;
                default:
                    return null;
            }
            return GetElementByXmlName(parXmlName);
        }
        #endregion

        #region GetMakeDeviceTypeConfig
        /// <summary>
        /// Maps device types 1 to 8 to the same XML names and fetches or creates that child; other
        /// types return null without creating anything.
        /// </summary>
        public Common.Element GetMakeDeviceTypeConfig(byte deviceType)
        {
            switch (deviceType)
            {
                case 1:
                    return GetMakeDeviceTypeConfig("ControlGearConfig202");
                case 2:
                    return GetMakeDeviceTypeConfig("ControlGearConfig203");
                case 3:
                    return GetMakeDeviceTypeConfig("ControlGearConfig204");
                case 4:
                    return GetMakeDeviceTypeConfig("ControlGearConfig205");
                case 5:
                    return GetMakeDeviceTypeConfig("ControlGearConfig206");
                case 6:
                    return GetMakeDeviceTypeConfig("ControlGearConfig207");
                case 7:
                    return GetMakeDeviceTypeConfig("ControlGearConfig208");
                case 8:
                    return GetMakeDeviceTypeConfig("ControlGearConfig209");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the child with the given XML name, creating and adding a new instance of the
        /// matching class when it is missing; a name not listed below returns null.
        /// </summary>
        public Common.Element GetMakeDeviceTypeConfig(string deviceTypeXmlName)
        {
            Common.Element parElement = null;
            parElement = GetElementByXmlName(deviceTypeXmlName);
            // The new child is added with Add right after it is created, so a second call finds it
            // instead of making a duplicate.
            if (parElement == null)
                switch (deviceTypeXmlName)
                {
                    case "ControlGearConfig202":
                        parElement = new ControlGearConfig202();
                        Add(parElement);
                        break;
                    case "ControlGearConfig203":
                        parElement = new ControlGearConfig203();
                        Add(parElement);
                        break;
                    case "ControlGearConfig204":
                        parElement = new ControlGearConfig204();
                        Add(parElement);
                        break;
                    case "ControlGearConfig205":
                        parElement = new ControlGearConfig205();
                        Add(parElement);
                        break;
                    case "ControlGearConfig206":
                        parElement = new ControlGearConfig206();
                        Add(parElement);
                        break;
                    case "ControlGearConfig207":
                        parElement = new ControlGearConfig207();
                        Add(parElement);
                        break;
                    case "ControlGearConfig208":
                        parElement = new ControlGearConfig208();
                        Add(parElement);
                        break;
                    case "ControlGearConfig209":
                        parElement = new ControlGearConfig209();
                        Add(parElement);
                        break;
                }
            return parElement;
        }
        #endregion
        #endregion

        #region Control gear
        #region ResetGear
        /// <summary>
        /// Puts the stored values into the state a bus reset leaves the gear in, matching the
        /// values sent by AddSendResetSequence; port, shortAddress, relayIndex and the string items
        /// are left as they are.
        /// </summary>
        public void ResetGear()
        {
            for (byte nr = 0; nr < 16; nr++)
                groups[nr].ValidWert = false;
            fadeTime.ValidWert = 0;
            fadeRate.ValidWert = 7;
            levelPhysMin.ValidWert = Common.Options.GetOptionByte("defaultLevelPhysMin");
            levelMin.ValidWert = Common.Options.GetOptionByte("defaultLevelPhysMin");
            levelMax.ValidWert = 254;
            levelPowerOn.ValidWert = 254;
            levelSysFailure.ValidWert = 254;
            // The device-type use marker is cleared together with the levels.
            deviceTypeUseId.ValidWert = conDeviceTypeUseId_Nothing;
            // Scenes are set to 255, the value GetSendDiscriptorList treats as unchanged by a
            // reset.
            for (byte nr = 0; nr < 16; nr++)
                scenes[nr].ValidWert = 255;
        }
        #endregion

        #region GetSendDiscriptorList
        /// <summary>
        /// Collects the descriptors of items to send; without flagReset every valid item is listed,
        /// and with flagReset only valid items that differ from what the reset sequence already
        /// set.
        /// </summary>
        public override Common.DataItemDiscriptorList GetSendDiscriptorList(Common.DataItemDiscriptorList list, bool flagReset)
        {
            // A null list is replaced by a new one, so callers may pass null or an existing list
            // to add to.
            if (list == null)
                list = new Common.DataItemDiscriptorList();
            // Read once here because the levelMin comparison below must use the same value the
            // reset sequence sends for levelMin.
            byte optionLevelPhysMin = Common.Options.GetOptionByte("defaultLevelPhysMin");
            // With a reset, groups that are false are skipped because the reset already removes
            // the gear from every group; true flags are always sent.
            for (byte nr = 0; nr < 16; nr++)
                if ((groups[nr].Valid) && (!flagReset || groups[nr].Wert)) // Wenn nicht Reset oder nicht bei Reset auf False, dann nehmen
                    list.AddItem(dataItemList.GetDataItemByName("group_" + nr));
            // Each comparison value matches the reset sequence: fade time 0, fade rate 7, levelMin
            // from the option, and 254 for the upper levels.
            if ((fadeTime.Valid) && (!flagReset || (fadeTime.Wert != 0)))
                list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
            if ((fadeRate.Valid) && (!flagReset || (fadeRate.Wert != 7)))
                list.AddItem(dataItemList.GetDataItemByName("fadeRate"));
            // nicht senden levelPhysMin.Wert, da nur Lesewert
            if ((levelMin.Valid) && (!flagReset || (levelMin.Wert != optionLevelPhysMin)))
                list.AddItem(dataItemList.GetDataItemByName("levelMin"));
            if ((levelMax.Valid) && (!flagReset || (levelMax.Wert != 254)))
                list.AddItem(dataItemList.GetDataItemByName("levelMax"));
            if ((levelPowerOn.Valid) && (!flagReset || (levelPowerOn.Wert != 254)))
                list.AddItem(dataItemList.GetDataItemByName("levelPowerOn"));
            if ((levelSysFailure.Valid) && (!flagReset || (levelSysFailure.Wert != 254)))
                list.AddItem(dataItemList.GetDataItemByName("levelSysFailure"));
            for (byte nr = 0; nr < 16; nr++) // Scene 0 .. 15 senden, wenn existiert
            {
                bool flag = false;
                // A scene is also sent when its own value is invalid or left at 255, if the colour
                // config has a valid colour scene at the same index in mode 1, because
                // AddSendSequence sends that colour data with the scene.
                if ((scenes[nr].Valid) && (!flagReset || (scenes[nr].Wert != 255))) // Wenn nicht Reset oder bei Reset nicht auf no change, dann nehmen
                    flag = true;
                else
                {
                    // Farbsteuerung
                    if (ExistDeviceTypeConfig(8)) // Gerät hat auch Farbkonfiguration
                    {
                        // ExistDeviceTypeConfig(8) has just found the child, so this call returns
                        // the existing element and does not create one.
                        ControlGearConfig209 controlGearConfig209 = GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
                        if ((controlGearConfig209 != null) && (controlGearConfig209.p209_ColourScenes[nr].Valid) && (controlGearConfig209.p209_ColourScenes[nr].ColourMode == 1)) // Farbtemperatur Modus
                            flag = true;
                    }
                }
                if (flag)
                    list.AddItem(dataItemList.GetDataItemByName("scene_" + nr));
            }
            return list;
        }
        #endregion

        #region AddSendSequence
        /// <summary>
        /// Adds the commands for the one item named by the container to that container, or returns
        /// false when this gear has no short address, belongs to another port, or the item has no
        /// command here.
        /// </summary>
        public override bool AddSendSequence(DaliCommunication.DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            // A gear with no valid address or with address 255 never gets commands from this
            // method.
            if (!shortAddress.Valid || (shortAddress.Wert == 255))
                return false;
            // In replace mode the given port replaces the stored port for the check, and the
            // stored port need not be valid.
            if (flagReplacePortAddress)
            {
                if (daliSequenceContainer.Port != replacePort)
                    return false;
            }
            else if (!port.Valid || (daliSequenceContainer.Port != port.Wert))
                return false;
            // The address byte is the short address shifted left with the low bit set; for example
            // short address 5 gives 11 and 63 gives 127.
            byte address;
            // In replace mode replaceAddress is used, and 255 is passed through unchanged, the
            // same value the reset sequence uses when addressing every gear on a port.
            if (flagReplacePortAddress)
            {
                if (replaceAddress == 255)
                    address = 255;
                else
                    address = (byte)((replaceAddress << 1) + 1);
            }
            else
            {
                if (shortAddress.Wert == 255)
                    address = 255;
                else
                    address = (byte)((shortAddress.Wert << 1) + 1);
            }

            // One sequence holds every command for the item, so the container gets them together
            // as a single unit.
            DaliCommunication.DaliSequence seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
            switch (daliSequenceContainer.GetItemName())
            {
                // Each level or fade item follows the same pattern: 163 with the stored value,
                // then the address with the item's own command, sent twice in a row.
                case "fadeTime":
                    seq.AddTwoByteCommand(163, fadeTime.Wert);
                    seq.AddTwoByteCommand(address, 46);
                    seq.AddTwoByteCommand(address, 46);
                    break;
                case "fadeRate":
                    seq.AddTwoByteCommand(163, fadeRate.Wert);
                    seq.AddTwoByteCommand(address, 47);
                    seq.AddTwoByteCommand(address, 47);
                    break;
                case "levelMin":
                    seq.AddTwoByteCommand(163, levelMin.Wert);
                    seq.AddTwoByteCommand(address, 43);
                    seq.AddTwoByteCommand(address, 43);
                    break;
                case "levelMax":
                    seq.AddTwoByteCommand(163, levelMax.Wert);
                    seq.AddTwoByteCommand(address, 42);
                    seq.AddTwoByteCommand(address, 42);
                    break;
                case "levelPowerOn":
                    seq.AddTwoByteCommand(163, levelPowerOn.Wert);
                    seq.AddTwoByteCommand(address, 45);
                    seq.AddTwoByteCommand(address, 45);
                    break;
                case "levelSysFailure":
                    seq.AddTwoByteCommand(163, levelSysFailure.Wert);
                    seq.AddTwoByteCommand(address, 44);
                    seq.AddTwoByteCommand(address, 44);
                    break;
                // Names not listed above are parsed as a group or scene number from 0 to 15 by
                // StringUtil.AnalyseConstDI.
                default:
                    byte nr = 0;
                    if (Common.StringUtil.AnalyseConstDI(daliSequenceContainer.GetItemName(), "Group", ref nr, 15)) // Add to / remove from group 0 .. 15
                    {
                        if (nr < 16) // Group
                            if (groups[nr].Wert) // add to group
                            {
                                // Joining group n uses command 96 + n, so group 4 gives 100, sent
                                // twice.
                                seq.AddTwoByteCommand(address, (byte)(96 + nr));
                                seq.AddTwoByteCommand(address, (byte)(96 + nr));
                            }
                            else // remove from group
                                if (!daliSequenceContainer.FlagReset)
                            {
                                // Leaving group n uses command 112 + n, the same commands the
                                // reset sequence sends to all gears; inside a reset it is skipped,
                                // and the empty sequence is still handed to Add.
                                seq.AddTwoByteCommand(address, (byte)(112 + nr));
                                seq.AddTwoByteCommand(address, (byte)(112 + nr));
                            }
                        break;
                    }
                    // The scene parse only runs when the name did not parse as a group, because
                    // the group branch ends in break.
                    if (Common.StringUtil.AnalyseConstDI(daliSequenceContainer.GetItemName(), "Scene", ref nr, 15)) // Scene
                    {
                        // When the colour config holds a valid mode-1 colour scene at this index,
                        // its colour data is sent before the scene level in the same sequence.
                        if (ExistDeviceTypeConfig(8)) // Gerät hat auch Farbkonfiguration
                        {
                            ControlGearConfig209 controlGearConfig209 = GetMakeDeviceTypeConfig(8) as ControlGearConfig209;
                            if ((controlGearConfig209 != null) && (controlGearConfig209.p209_ColourScenes[nr].Valid) && (controlGearConfig209.p209_ColourScenes[nr].ColourMode == 1)) // Farbtemperatur Modus
                            {
                                // The 16-bit mired value of the colour scene is split into its
                                // high byte, sent with 195, and its low byte, sent with 163.
                                seq.AddTwoByteCommand(195, controlGearConfig209.p209_ColourScenes[nr].mired.HighByte);
                                seq.AddTwoByteCommand(163, controlGearConfig209.p209_ColourScenes[nr].mired.LowByte);
                                seq.AddTwoByteCommand(193, 8);
                                seq.AddTwoByteCommand(address, 231);
                            }
                        }
                        // An invalid scene is sent as 255, the same value ResetGear stores for
                        // scenes.
                        byte parScene = 255;
                        if (scenes[nr].Valid)
                            parScene = scenes[nr].Wert;
                        // The scene level goes out with 163, then command 64 + n twice; for scene
                        // 3 at address 11 that is 163 with the level, then 11 with 67 twice.
                        seq.AddTwoByteCommand(163, parScene);
                        seq.AddTwoByteCommand(address, (byte)(64 + nr));
                        seq.AddTwoByteCommand(address, (byte)(64 + nr));
                        break;
                    }
                    // Unknown item names return false without adding anything to the container.
                    return false;
            }
            // The result reports whether the container took the sequence.
            return daliSequenceContainer.Add(seq);
        }
        #endregion

        #region AddSendResetSequence
        /// <summary>
        /// Adds reset sequences for every port whose bit is set in portMask, all addressed with
        /// 255; for example portMask 5 selects ports 0 and 2. It always returns true.
        /// </summary>
        public static bool AddSendResetSequence(DaliCommunication.DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask, Common.ValidByte defaultLevelPowerOn, Common.ValidByte defaultLevelSysFailure)
        {
            // Ports at or beyond the container count are never visited, even if their mask bit is
            // set.
            for (byte portNr = 0; portNr < daliSequenceContainerPorts.Count; portNr++)
                if ((portMask & (1 << portNr)) != 0)
                {
                    DaliCommunication.DaliSequence seq;
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    // Command 112 + nr for nr 0 to 7 covers 112 to 119, and the next loop uses 120
                    // to 127 for groups 8 to 15.
                    for (byte nr = 0; nr < 8; nr++)
                    {
                        seq.AddTwoByteCommand(255, (byte)(112 + nr));
                        seq.AddTwoByteCommand(255, (byte)(112 + nr));
                    }
                    daliSequenceContainerPorts.AddSequence(seq, portNr); // alle aus Gruppe 0-7 löschen
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    for (byte nr = 0; nr < 8; nr++)
                    {
                        seq.AddTwoByteCommand(255, (byte)(120 + nr));
                        seq.AddTwoByteCommand(255, (byte)(120 + nr));
                    }
                    daliSequenceContainerPorts.AddSequence(seq, portNr); // alle aus Gruppe 8-15 löschen
                    // The fade time and the fade rate each get their own 163 value right before
                    // their two store commands.
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    seq.AddTwoByteCommand(163, 0); // 0 Sekunden
                    seq.AddTwoByteCommand(255, 46);
                    seq.AddTwoByteCommand(255, 46); // Reset fadeTime
                    seq.AddTwoByteCommand(163, 7);
                    seq.AddTwoByteCommand(255, 47);
                    seq.AddTwoByteCommand(255, 47); // Reset fadeRate
                    daliSequenceContainerPorts.AddSequence(seq, portNr);
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    // The option is read once per selected port; it is the same value ResetGear
                    // and GetSendDiscriptorList use for levelMin.
                    byte optionLevelPhysMin = Common.Options.GetOptionByte("defaultLevelPhysMin");
                    seq.AddTwoByteCommand(163, optionLevelPhysMin);
                    seq.AddTwoByteCommand(255, 43);
                    seq.AddTwoByteCommand(255, 43); // Reset levelMin
                    daliSequenceContainerPorts.AddSequence(seq, portNr);
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    seq.AddTwoByteCommand(163, 254);
                    seq.AddTwoByteCommand(255, 42);
                    seq.AddTwoByteCommand(255, 42); // Reset levelMax
                    // When no default is given, no new 163 value is sent, so these two store
                    // commands follow the 254 sent at the start of this sequence for levelMax.
                    if (!defaultLevelPowerOn.Valid)
                    {
                        seq.AddTwoByteCommand(255, 45);
                        seq.AddTwoByteCommand(255, 45); // Reset levelPowerOn
                    }
                    if (!defaultLevelSysFailure.Valid)
                    {
                        seq.AddTwoByteCommand(255, 44);
                        seq.AddTwoByteCommand(255, 44); // Reset levelSysFailure
                    }
                    daliSequenceContainerPorts.AddSequence(seq, portNr);
                    // A valid default gets its own sequence with its value sent through 163, after
                    // the sequence that set levelMax.
                    if (defaultLevelPowerOn.Valid)
                    {
                        seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                        seq.AddTwoByteCommand(163, defaultLevelPowerOn.Wert);
                        seq.AddTwoByteCommand(255, 45);
                        seq.AddTwoByteCommand(255, 45); // defaultLevelPowerOn
                        daliSequenceContainerPorts.AddSequence(seq, portNr);
                    }
                    if (defaultLevelSysFailure.Valid)
                    {
                        seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                        seq.AddTwoByteCommand(163, defaultLevelSysFailure.Wert);
                        seq.AddTwoByteCommand(255, 44);
                        seq.AddTwoByteCommand(255, 44); // defaultLevelSysFailure
                        daliSequenceContainerPorts.AddSequence(seq, portNr);
                    }
                    // Commands 80 to 87 and then 88 to 95 are sent twice each, covering scenes 0
                    // to 15.
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    for (byte nr = 0; nr < 8; nr++) // alle aus Scene 0-7 löschen
                    {
                        seq.AddTwoByteCommand(255, (byte)(80 + nr));
                        seq.AddTwoByteCommand(255, (byte)(80 + nr));
                    }
                    daliSequenceContainerPorts.AddSequence(seq, portNr);
                    seq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority._4);
                    for (byte nr = 0; nr < 8; nr++) // alle aus Scene 8-15 löschen
                    {
                        seq.AddTwoByteCommand(255, (byte)(88 + nr));
                        seq.AddTwoByteCommand(255, (byte)(88 + nr));
                    }
                    daliSequenceContainerPorts.AddSequence(seq, portNr);
                }
            // Nothing here can fail, so the result is always true, even when no port is selected.
            return true;
        }
        #endregion
        #endregion

        #region Helper
        /// <summary>
        /// True only for an index below 16 whose flag is both Valid and true; invalid flags count
        /// as not a member.
        /// </summary>
        public bool InGroup(byte groupIndex)
        {
            if (groupIndex >= 16)
                return false;
            return (groups[groupIndex].Valid && groups[groupIndex].Wert);
        }

        /// <summary>
        /// Stops at the first flag that is Valid and true; returns false when there is none.
        /// </summary>
        public bool InAnyGroup()
        {
            for (byte groupIndex = 0; groupIndex < 16; groupIndex++)
                if (groups[groupIndex].Valid && groups[groupIndex].Wert)
                    return true;
            return false;
        }

        /// <summary>
        /// A scene counts as used when its value is valid, whatever the level, so a valid 255 still
        /// counts.
        /// </summary>
        public bool IsSceneUsed(byte parSceneNr)
        {
            return ((parSceneNr < 16) && scenes[parSceneNr].Valid);
        }
        #endregion

        #region Capture
        /// <summary>
        /// Copies the read values of a live gear into this config through the SetValid setters,
        /// then copies each device-type part the gear has, from ControlGear202 to ControlGear208,
        /// into a matching config child that is fetched or created.
        /// </summary>
        public void Capture(ControlGear gear)
        {
            titel.SetValidString = gear.Titel;
            port.SetValidByte = gear.port;
            shortAddress.SetValidByte = gear.shortAddress;
            // Group and scene copies rely on the gear having 16 entries in each, matching this
            // class.
            for (byte nr = 0; nr < 16; nr++)
                groups[nr].SetValidBool = gear.groups[nr];
            fadeTime.SetValidByte = gear.fadeTime;
            fadeRate.SetValidByte = gear.fadeRate;
            levelPhysMin.SetValidByte = gear.levelPhysMin;
            levelMin.SetValidByte = gear.levelMin;
            levelMax.SetValidByte = gear.levelMax;
            levelPowerOn.SetValidByte = gear.levelPowerOn;
            levelSysFailure.SetValidByte = gear.levelSysFailure;
            for (byte nr = 0; nr < 16; nr++)
                scenes[nr].SetValidByte = gear.scenes[nr];
            // A config child is only created when the gear actually has the matching device-type
            // element.
            ControlGear202 cg202 = gear.GetElementByXmlName("ControlGear202") as ControlGear202;
            if (cg202 != null)
            {
                ControlGearConfig202 cgc202 = GetMakeDeviceTypeConfig("ControlGearConfig202") as ControlGearConfig202;
                if (cgc202 != null)
                    cgc202.Capture(cg202);
            }
            ControlGear203 cg203 = gear.GetElementByXmlName("ControlGear203") as ControlGear203;
            if (cg203 != null)
            {
                ControlGearConfig203 cgc203 = GetMakeDeviceTypeConfig("ControlGearConfig203") as ControlGearConfig203;
                if (cgc203 != null)
                    cgc203.Capture(cg203);
            }
            ControlGear204 cg204 = gear.GetElementByXmlName("ControlGear204") as ControlGear204;
            if (cg204 != null)
            {
                ControlGearConfig204 cgc204 = GetMakeDeviceTypeConfig("ControlGearConfig204") as ControlGearConfig204;
                if (cgc204 != null)
                    cgc204.Capture(cg204);
            }
            ControlGear205 cg205 = gear.GetElementByXmlName("ControlGear205") as ControlGear205;
            if (cg205 != null)
            {
                ControlGearConfig205 cgc205 = GetMakeDeviceTypeConfig("ControlGearConfig205") as ControlGearConfig205;
                if (cgc205 != null)
                    cgc205.Capture(cg205);
            }
            ControlGear206 cg206 = gear.GetElementByXmlName("ControlGear206") as ControlGear206;
            if (cg206 != null)
            {
                ControlGearConfig206 cgc206 = GetMakeDeviceTypeConfig("ControlGearConfig206") as ControlGearConfig206;
                if (cgc206 != null)
                    cgc206.Capture(cg206);
            }
            ControlGear207 cg207 = gear.GetElementByXmlName("ControlGear207") as ControlGear207;
            if (cg207 != null)
            {
                ControlGearConfig207 cgc207 = GetMakeDeviceTypeConfig("ControlGearConfig207") as ControlGearConfig207;
                if (cgc207 != null)
                    cgc207.Capture(cg207);
            }
            ControlGear208 cg208 = gear.GetElementByXmlName("ControlGear208") as ControlGear208;
            if (cg208 != null)
            {
                ControlGearConfig208 cgc208 = GetMakeDeviceTypeConfig("ControlGearConfig208") as ControlGearConfig208;
                if (cgc208 != null)
                    cgc208.Capture(cg208);
            }
        }
        #endregion

        #region Compare
        /// <summary>
        /// Clears each item that is valid here and in the gear with an equal value, so afterwards
        /// only values that differ, or are known on one side only, stay valid.
        /// </summary>
        public void Compare(ControlGear gear)
        {
            // Port, short address and the string items are not compared and keep their values.
            for (byte nr = 0; nr < 16; nr++)
                if (((groups[nr].Valid) && (gear.groups[nr].Valid)) && (groups[nr].Wert == gear.groups[nr].Wert))
                    groups[nr].Clear();
            if ((fadeTime.Valid) && (gear.fadeTime.Valid) && (fadeTime.Wert == gear.fadeTime.Wert))
                fadeTime.Clear();
            if ((fadeRate.Valid) && (gear.fadeRate.Valid) && (fadeRate.Wert == gear.fadeRate.Wert))
                fadeRate.Clear();
            if ((levelPhysMin.Valid) && (gear.levelPhysMin.Valid) && (levelPhysMin.Wert == gear.levelPhysMin.Wert))
                levelPhysMin.Clear();
            if ((levelMin.Valid) && (gear.levelMin.Valid) && (levelMin.Wert == gear.levelMin.Wert))
                levelMin.Clear();
            if ((levelMax.Valid) && (gear.levelMax.Valid) && (levelMax.Wert == gear.levelMax.Wert))
                levelMax.Clear();
            if ((levelPowerOn.Valid) && (gear.levelPowerOn.Valid) && (levelPowerOn.Wert == gear.levelPowerOn.Wert))
                levelPowerOn.Clear();
            if ((levelSysFailure.Valid) && (gear.levelSysFailure.Valid) && (levelSysFailure.Wert == gear.levelSysFailure.Wert))
                levelSysFailure.Clear();
            for (byte nr = 0; nr < 16; nr++)
                if (((scenes[nr].Valid) && (gear.scenes[nr].Valid)) && (scenes[nr].Wert == gear.scenes[nr].Wert))
                    scenes[nr].Clear();
        }
        #endregion

        #region GetContainerElement
        /// <summary>
        /// Container children are always fetched or created through GetMakeDeviceTypeConfig;
        /// autoTitel and makeGuid are not used, and an unknown XML name gives null.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            return GetMakeDeviceTypeConfig(xmlName);
        }
        #endregion
    }
}
