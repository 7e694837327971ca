/*
 * Represents one numbered group on one port as an element whose container holds the
 * ControlGearConfig102 devices that belong to that group. Group-wide values such as levels, scenes
 * and fade settings are not stored. They are computed each time by comparing the same-named
 * parameter across all member devices, and a value counts only when every member agrees.
 * Membership is kept current by ControlGearConfigurationUpdateInGroup, which adds or removes a
 * device according to its own group flags. Add swaps the all-messages filter for a fixed list of
 * names, so those device changes are reported through a negative change-message filter. Display
 * text comes from GetDataItemStringObject and ToString; titel is built once in the constructor.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfigurationGroup : ElementDataItems
    {
        #region Datenbereich

        /// <summary>
        /// Static and filled once by InitClass, then shared by every group instance.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        // Port
        public ValidByte port;

        // Gruppennummer
         public ValidByte group;

        /// <summary>
        /// Built lazily on the first Add and then reused for every later Add on this instance.
        /// </summary>
        StringContainer gearChangeMessageFilterNegative;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Walks the user list and returns the first user that is a
        /// ControlGearConfigurationGroupContainer. Returns null when there are no users or none of
        /// them is of that type.
        /// </summary>
        public ControlGearConfigurationGroupContainer ControlGearConfigurationGroupContainer
        {
            get
            {
                ControlGearConfigurationGroupContainer result = null;
                if (user != null)
                {
                    foreach (UserItem item in user)
                    {
                        result = item.user as ControlGearConfigurationGroupContainer;
                        if (result != null)
                        {
                            break;
                        }
                    }
                }
                return result;
            }
        }

        // Beginn der Zählung der Gruppen bei 1? 
        public bool StartWithOne
        {
            get
            {
                // Read from the global options on every access. The constructor reads it once, so
                // changing the option later does not retitle groups that already exist.
                return Options.PropOptionData.GetOptionBool("startWithOne");
            }
        }

        /// <summary>
        /// Like the other ValidByte properties below, this builds a fresh object on every access
        /// from the member devices. Assigning to the returned object does not change any device.
        /// </summary>
        public ValidByte level
        {
            get
            {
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

        #endregion

        /// <summary>
        /// Safe to call repeatedly; the constructor calls it every time, but only the first call
        /// creates the descriptors.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("titel"));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("port"));
                dataItemList.list.Add(new DataItemDiscriptor("group", 75));
            }
        }

        #region Konstruktoren

        public ControlGearConfigurationGroup(byte setPort, byte setGroup, bool flagAddPortToTitel)
        {
            bool flagStartWithOne;

            InitClass();

            xmlName = "ControlGearConfigurationGroup";
            name = "ConfigurationGroup";
            // Example titles for group 3 on port 1, where R is the resource text
            // "IDS_ConfigurationGroup" and P is the output of DaliHelper.PortToString for port 1.
            // With the option on and the port flag set: R + P + " 04". With the option on and no
            // port flag: R + "04". With the option off, the number stays "03". Only the shown
            // number changes; the stored group value is setGroup either way.
            flagStartWithOne = StartWithOne;

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            if (flagAddPortToTitel)//subgroups mit Port
            {
                if (flagStartWithOne)
                {
                    titel.ValidText = Common.Resource.GetString("IDS_ConfigurationGroup") + DaliHelper.PortToString(setPort) + " " + (setGroup + 1).ToString("00");
                }
                else
                {
                    titel.ValidText = Common.Resource.GetString("IDS_ConfigurationGroup") + DaliHelper.PortToString(setPort) + " " + setGroup.ToString("00");
                }
            }
            else //subgroups ohne Port
            {
                if (flagStartWithOne)
                {
                    titel.ValidText = Common.Resource.GetString("IDS_ConfigurationGroup") + (setGroup + 1).ToString("00");
                }
                else
                {
                    titel.ValidText = Common.Resource.GetString("IDS_ConfigurationGroup") + setGroup.ToString("00");

                }
            }
            dataItems.Add(titel);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            port.ValidWert = setPort;
            dataItems.Add(port);

            group = new ValidByte(dataItemList.GetDataItemByName("group"), this);
            group.ValidWert = setGroup;
            dataItems.Add(group);

            // Set so that a change in the number of member devices also produces a message, which
            // matters because ToString shows that count.
            generateToStringMessageWithCountChange = true;
        }


        #endregion

        #region Methoden

        #region überschribene Methoden

        /// <summary>
        /// Same depth rule as other elements: descriptors are added only when deep is between 1 and
        /// deepMax, and the base implementation is called in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault == true)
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

        /// <summary>
        /// Names not handled here fall through to the base implementation. Several names come from
        /// the computed properties, so their text reflects agreement across all member devices at
        /// the moment of the call.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "port":
                    return new StringObject(DaliHelper.PortToString(port.Wert), true);

                case "GearCount":
                    {
                        int anzahl;

                        anzahl = Count;
                        return new StringObject(anzahl.ToString());
                    }


                // Builds a comma-separated list in container order, e.g. "3, 7, 12". Elements that
                // are not ControlGearConfig102 are skipped, and an empty group gives an empty
                // string. The gearTitel case below builds the same kind of list from device
                // titles.
                case "gearShortAddresses":
                    {
                        StringBuilder sb = new StringBuilder();

                        for (byte index = 0; index < Count; index++)
                        {
                            ControlGearConfig102 gear;

                            gear = GetElement(index) as ControlGearConfig102;
                            if (gear != null)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append(", ");
                                }
                                sb.Append(gear.shortAddress.Wert.ToString());
                            }
                        }
                        return new StringObject(sb.ToString());
                    }

                case "gearTitel":
                    {
                        StringBuilder sb = new StringBuilder();

                        for (byte index = 0; index < Count; index++)
                        {
                            ControlGearConfig102 gear;

                            gear = GetElement(index) as ControlGearConfig102;
                            if (gear != null)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append(", ");
                                }
                                sb.Append(gear.Titel.Text);
                            }
                        }
                        return new StringObject(sb.ToString());
                    }

                case "level":
                    return level.ToStringObject();
                case "levelPhysMin":
                    return levelPhysMin.ToStringObject();
                case "levelMin":
                    return levelMin.ToStringObject();
                case "levelMax":
                    return levelMax.ToStringObject();
                case "levelPowerOn":
                    return levelPowerOn.ToStringObject();
                case "levelSysFailure":
                    return levelSysFailure.ToStringObject();

                // Each scene name maps to the matching GetScene index, so only scene_0 to scene_15
                // are handled here.
                case "scene_0":
                    return GetScene(0).ToStringObject();
                case "scene_1":
                    return GetScene(1).ToStringObject();
                case "scene_2":
                    return GetScene(2).ToStringObject();
                case "scene_3":
                    return GetScene(3).ToStringObject();
                case "scene_4":
                    return GetScene(4).ToStringObject();
                case "scene_5":
                    return GetScene(5).ToStringObject();
                case "scene_6":
                    return GetScene(6).ToStringObject();
                case "scene_7":
                    return GetScene(7).ToStringObject();
                case "scene_8":
                    return GetScene(8).ToStringObject();
                case "scene_9":
                    return GetScene(9).ToStringObject();
                case "scene_10":
                    return GetScene(10).ToStringObject();
                case "scene_11":
                    return GetScene(11).ToStringObject();
                case "scene_12":
                    return GetScene(12).ToStringObject();
                case "scene_13":
                    return GetScene(13).ToStringObject();
                case "scene_14":
                    return GetScene(14).ToStringObject();
                case "scene_15":
                    return GetScene(15).ToStringObject();

                case "fadeTime":
                    return fadeTime.ToStringObject();
                case "fadeRate":
                    return fadeRate.ToStringObject();
                case "status":
                    return status.ToStringObject();
                case "version":
                    return version.ToStringObject();
                case "deviceType":
                    return deviceType.ToStringObject();

            }
            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// Shows the title followed by the member count, e.g. "Title (3)", or "(-)" when the group
        /// is empty.
        /// </summary>
        public override string ToString()
        {
            if (Count == 0)
            {
                return titel.Text + " (-)";
            }
            return titel.Text + " (" + Count.ToString() + ")";
        }

        /// <summary>
        /// Only the All filter is replaced. Any other filter and its changeMessageFilter argument
        /// are passed to the base Add unchanged.
        /// </summary>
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
            // With All, the caller's changeMessageFilter is ignored and the fixed name list is
            // used instead.
            if (messageFilter == TypeMessageFilter.All)
            {
                return base.Add(item, TypeMessageFilter.ChangeMessageFilterNegativ, gearChangeMessageFilterNegative);
            }
            return base.Add(item, messageFilter, changeMessageFilter);
        }

        /// <summary>
        /// Whether this group is written as an XML element depends only on whether its title holds
        /// a value.
        /// </summary>
        public override bool WriteCheckAttributeXmlExisting()
        {
            return titel.Valid;
        }



        #endregion

        // Ermittelt Wert und Bereich für levelMin und levelMax über alle Geräte der Gruppe
        // Wird verwendet um Parameter von Geraetegruppen auszulesen
        public bool GetParameterInformation(string name, ref ValidByte wert, ref ValidByte rangeStart, ref ValidByte rangeEnd)
        {
            bool flagFirst = false;
            ValidByte parameter = null;

            // The outputs are cleared first, so an empty group or an unsupported name leaves them
            // cleared. Every container element must be a ControlGearConfig102, because the foreach
            // casts each one.
            wert.Clear();
            rangeStart.Clear();
            rangeEnd.Clear();

            if (container == null || container.Count == 0)
            {
                return false;
            }

            foreach (ControlGearConfig102 config in container)
            {
                switch (name)
                {
                    case "levelMin":
                        parameter = config.levelMin;
                        break;

                    case "levelMax":
                        parameter = config.levelMax;
                        break;

                    // Any name other than levelMin or levelMax ends the call with cleared outputs
                    // on the first device checked.
                    default://level, fadeTime, fadeRate, status, version, deviceType
                        wert.Clear();
                        rangeStart.Clear();
                        rangeEnd.Clear();
                        return false;
                }

                // A device whose value has not been read ends the call with false. Outputs set
                // from earlier devices are not cleared at this point.
                if (parameter.Valid == false) // Wert noch nicht ausgelesen
                {
                    return false;
                }

                // The first device seeds all three outputs, so its own comparisons below change
                // nothing.
                if (flagFirst == false) // erster Aufruf
                {
                    wert.ValidWert = parameter.Wert;
                    rangeStart.ValidWert = parameter.Wert;
                    rangeEnd.ValidWert = parameter.Wert;
                    flagFirst = true;
                }

                // Worked example for levelMin values 10, 20, 10: wert starts at 10 and is cleared
                // at the second device. rangeStart stays 10 and rangeEnd rises to 20. Once
                // cleared, wert stays cleared for the remaining devices.
                if (wert.Valid && wert.Wert != parameter.Wert)
                {
                    wert.Clear();
                }

                if (rangeStart.Wert > parameter.Wert)
                {
                    rangeStart.Wert = parameter.Wert;
                }
                if (rangeEnd.Wert < parameter.Wert)
                {
                    rangeEnd.Wert = parameter.Wert;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a valid byte only when the group has at least one member, the first member has a
        /// ValidByte parameter of that name, and every checked member holds the same valid value.
        /// Example: levels 100 and 100 give a valid 100, while 100 and 120 give a result with no
        /// value assigned. Every element must be a ControlGearConfig102, otherwise the casts throw.
        /// </summary>
        public ValidByte GetValidByteParameterByName(string name)
        {
            ValidByte result = new ValidByte();


            if (Count > 0)
            {
                // If the first device's parameter is missing or is not a ValidByte, the whole
                // result stays without a value.
                ValidByte parameter = ((ControlGearConfig102)GetElement(0)).GetParameterByName(name) as ValidByte;

                if (parameter != null)
                {
                    bool valid = parameter.Valid;
                    byte value = parameter.Wert;

                    for (int index = 1; index < Count; index++)
                    {
                        ControlGearConfig102 gear = (ControlGearConfig102)GetElement(index);

                        parameter = gear.GetParameterByName(name) as ValidByte;
                        // A later device whose parameter is missing or not a ValidByte stops the
                        // scan. The result then depends only on the devices checked before it.
                        if (parameter == null)
                        {
                            break;
                        }
                        else if (parameter.Valid == false)
                        {
                            // Once valid is false, no later device can set it back, so any single
                            // mismatch or unread value is final.
                            valid = false;
                            value = 0;
                        }
                        else if (value != parameter.Wert)
                        {
                            valid = false;
                            value = 0;
                        }
                    }

                    if (valid)
                    {
                        result.ValidWert = value;
                    }
                }
            }
            return result;
        }

        // Gruppenwert scene von index (0-15), bei allen Geräten in der Gruppe müssen die scenes identisch sein
        public ValidByte GetScene(byte index)
        {
            // Indexes 0 to 15 map to the device parameters "scene_0" to "scene_15". Any other
            // index returns null rather than an empty ValidByte, so callers must check for null.
            if (index < 16)
            {
                string name;

                name = "scene_" + index.ToString();
                return GetValidByteParameterByName(name);
            }

            return null;
        }

        /// <summary>
        /// Returns the first member whose port and short address both match, or null when the
        /// container is missing or nothing matches. The values are compared even if they are not
        /// marked valid.
        /// </summary>
        public ControlGearConfig102 GetDevice(byte port, byte shortAddress)
        {
            if (container != null)
            {
                foreach (ControlGearConfig102 gear in container)
                {
                    if (gear.port.Wert == port && gear.shortAddress.Wert == shortAddress)
                    {
                        return gear;
                    }
                }
            }
            return null;
        }

        //--------------------
        // Gerät in diese Gruppe eingetragen ?
        public bool ControlGearConfigurationInGroup(ControlGearConfig102 gear)
        {
            // Only tests membership; it does not look at the device's own group flags.
            return container != null && container.Contains(gear);
        }

        //-------------------
        // Gerät je nach Status hinzufügen oder entfernen
        public void ControlGearConfigurationUpdateInGroup(ControlGearConfig102 gear)
        {
            // The device's own group flags are the source of truth. The container is adjusted to
            // match them, so calling this repeatedly for the same device is harmless.
            if (gear == null)
            {
                return;
            }
            // group.Wert is the zero-based number set in the constructor, independent of the
            // start-with-one display option.
            if (gear.InGroup(group.Wert))
            {// EVG muss in Container enthalten sein
                if (container == null || container.Contains(gear) == false)
                {// Ist nicht enthalten --> hinzufügen
                    Add(gear);
                }
            }
            else
            {// EVG darf nicht in Container enthalten sein 
                if (container != null && container.Contains(gear) == true)
                {// Ist enthalten --> entfernen
                    Delete(gear);
                }
            }
        }
        #endregion
    }
}
