/*
 * Keeps the device catalogue in three lists and answers lookups on them: event definitions, unit
 * type definitions with their allowed events, and devices by GTIN with their units. ReadXml clears
 * the lists, fills them from Event, Unit and Device elements, then runs CalcData, which derives
 * event values and replaces every device unit's type with one taken from its plug-and-play code;
 * the lookups assume this has happened. The static helpers getUnitType and hasValidFirmware work
 * on the shared catalogue in Global.data.Descr. Event lookups return positions in the events list,
 * and eventSortOrder fixes the display order that AddSorted keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Professional
{
    public class description
    {
        /// <summary>
        /// The constructor fills this fixed order and Clear never empties it; AddSorted ranks
        /// events by their position here, and an event not in it ranks as -1.
        /// </summary>
        private List<CouplerEvent> eventSortOrder = new List<CouplerEvent>();
        /// <summary>
        /// Only ReadXml fills these lists and Clear empties them. Lookups scan them linearly, so
        /// list order decides which duplicate a lookup finds.
        /// </summary>
        private List<descriptionUnit> units = new List<descriptionUnit>();
        private List<descriptionEvent> events = new List<descriptionEvent>();
        private List<descriptionDevice> devices = new List<descriptionDevice>();

        public description()
        {
            eventSortOrder.Add(CouplerEvent.ShortPress);
            eventSortOrder.Add(CouplerEvent.ShortPressUp);
            eventSortOrder.Add(CouplerEvent.ShortPressDown);
            eventSortOrder.Add(CouplerEvent.LongPress);
            eventSortOrder.Add(CouplerEvent.LeftLongPress);
            eventSortOrder.Add(CouplerEvent.RightLongPress);
            eventSortOrder.Add(CouplerEvent.LongPressEnd);
            eventSortOrder.Add(CouplerEvent.DoublePress);
            eventSortOrder.Add(CouplerEvent.Off);
            eventSortOrder.Add(CouplerEvent.On);
            eventSortOrder.Add(CouplerEvent.Movement);
            eventSortOrder.Add(CouplerEvent.Timer);
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that add or remove entries change the
        /// catalogue itself.
        /// </summary>
        public List<descriptionUnit> Units
        {
            get
            {
                return units;
            }
        }

        public List<descriptionEvent> Events
        {
            get
            {
                return this.events;
            }
        }

        public List<descriptionDevice> Devices
        {
            get
            {
                return this.devices;
            }
        }

        /// <summary>
        /// Maps a unit reported by a device to a catalogue type. With a known GTIN, a gateway
        /// device gives EBusDaliGateway for every unit. Otherwise the first device unit with the
        /// same plug-and-play code gives the type, or None if there is no such unit.
        /// </summary>
        public static DataType getUnitType(int parPlugAndPlayType, string parGTIN, int parConfigurationId)
        {
            DataType eType = DataType.None;
            int tempCount = Professional.Global.data.Descr.GetDeviceIndex(parGTIN);
            if (tempCount != -1)
            {
                if (Global.data.Descr.Devices[tempCount].type == DataType.EBusDaliGateway)
                {
                    eType = DataType.EBusDaliGateway;
                }
                else
                {
                    foreach (descriptionDeviceUnit tempUnit in Professional.Global.data.Descr.Devices[tempCount].Units)
                    {
                        if (tempUnit.plugandPlayType == parPlugAndPlayType)
                        {
                            eType = tempUnit.unitType;
                            break;
                        }
                    }
                    // After CalcData no device unit holds Switch, so a switch is told apart only
                    // by bit 0x80 of the configuration id: 0x81 gives Switch, while 0x01 stays
                    // PushButton.
                    if (eType == DataType.PushButton)
                    {
                        if ((parConfigurationId & 0x80) == 0x80)
                        {
                            eType = DataType.Switch;
                        }
                    }
                }
            }
            else
            {
                // With an unknown GTIN the type comes from the plug-and-play code alone. Code 4
                // has no case here, so it gives None, although CalcData maps it to Slider.
                switch (parPlugAndPlayType)
                {
                    case 1:
                        // The mask keeps bits 15, 7, 6, 5, 3 and 0, which is 0x80E9. Bit 15 wins
                        // over bit 7, so 0x8080 gives PushButton while 0x0080 gives Switch.
                        parConfigurationId = parConfigurationId & (32768 + 128 + 64 + 32 + 8 + 1); //mask out not needed bits
                        if (32768 == (parConfigurationId & 32768))
                        {
                            eType = DataType.PushButton;
                        }
                        else if ((parConfigurationId & 128) == 128)
                        {
                            eType = DataType.Switch;
                        }
                        else
                        {
                            eType = DataType.PushButton;
                        }
                        break;
                    case 2:
                        eType = DataType.PirSensor;
                        break;
                    case 3:
                        eType = DataType.BrightnessSensor;
                        break;
                    case 6:
                        eType = DataType.Buzzer;
                        break;
                    case 5:
                        eType = DataType.Encoder;
                        break;
                    case 0:
                    default:
                        break;
                }
            }
            return eType;
        }
        /// <summary>
        /// Returns false only when the device is in the catalogue, has a required version, and the
        /// given version is lower. Versions are compared as major * 1000 + minor: required 2.5
        /// gives 2005, so 2.4 (2004) fails and 2.10 (2010) passes. A given major or minor of 0 or
        /// -1 skips the check, so 3.0 always counts as valid.
        /// </summary>
        public static bool hasValidFirmware(string parGTIN, int parVersionMajor, int parVersionMinor)
        {
            bool bReturn = true;
            int temp = 0;
            int tempRequiredVersion = 0;

            temp = Professional.Global.data.Descr.GetDeviceIndex(parGTIN);
            if (temp != -1
                && Professional.Global.data.Descr.Devices[temp].requiredVersionMajor != -1
                && Professional.Global.data.Descr.Devices[temp].requiredVersionMinor != -1
                && parVersionMajor != 0
                && parVersionMinor != 0
                && parVersionMajor != -1
                && parVersionMinor != -1
                )
            {
                tempRequiredVersion = Professional.Global.data.Descr.Devices[temp].requiredVersionMajor * 1000 + Professional.Global.data.Descr.Devices[temp].requiredVersionMinor;
                if (parVersionMajor * 1000 + parVersionMinor < tempRequiredVersion)
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Returns the text id of the first event definition for the coupler event, or
        /// IDS_EventUnknown if there is none.
        /// </summary>
        public string GetTxtIdFromCouplerEvent(CouplerEvent parCouplerEvent)
        {
            string strReturn = "IDS_EventUnknown";
            descriptionEvent tempEvent = GetEvent(parCouplerEvent);
            if (tempEvent != null)
            {
                strReturn = tempEvent.txtId;
            }
            return strReturn;
        }

        /// <summary>
        /// Counts the catalogue events whose couplerType equals the given type; the result is 0
        /// when none match or the catalogue is empty.
        /// </summary>
        public int GetEventCount(DataType parType)
        {
            int nReturn = 0;
            foreach (descriptionEvent descrEvent in events)
            {
                if (descrEvent.couplerType == parType)
                {
                    nReturn++;
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Works the other way from GetTxtIdFromCouplerEvent: returns the first event with exactly
        /// this text id (the match is case-sensitive), else CouplerEvent.None.
        /// </summary>
        public CouplerEvent GetCouplerEventFromTxtId(string parTxtId)
        {
            CouplerEvent tempReturn = CouplerEvent.None;

            descriptionEvent tempEvent = GetEventByTxtId(parTxtId);
            if (tempEvent != null)
            {
                tempReturn = tempEvent.coupEvent;
            }
            return tempReturn;
        }

        /// <summary>
        /// Derives values that are not taken from the XML, so it must run after loading. evntBralatix is
        /// neither read nor written. Every device unit's unitType read from XML is replaced by the
        /// type implied by its plug-and-play code.
        /// </summary>
        public void CalcData()
        {
            foreach (descriptionEvent tempEvent in this.events)
            {
                // Events not listed keep their current evntBralatix, which is 0 for freshly read
                // events. DoublePress, LongPressEnd and ShortPress share 768.
                switch (tempEvent.coupEvent)
                {
                    case CouplerEvent.DoublePress:
                        tempEvent.evntBralatix = 768;
                        break;
                    case CouplerEvent.LeftLongPress:
                        tempEvent.evntBralatix = 1024;
                        break;
                    case CouplerEvent.RightLongPress:
                        tempEvent.evntBralatix = 1280;
                        break;
                    case CouplerEvent.LongPress:
                        tempEvent.evntBralatix = 512;
                        break;
                    case CouplerEvent.LongPressEnd:
                        tempEvent.evntBralatix = 768;
                        break;
                    case CouplerEvent.ShortPress:
                        tempEvent.evntBralatix = 768;
                        break;
                }
            }

            // This replaces the Type read from XML, so no device unit ends up as Switch;
            // getUnitType and GetPossibleEvents make up for that.
            foreach (descriptionDevice tempDev in Devices)
            {
                foreach (descriptionDeviceUnit tempUnit in tempDev.Units)
                {
                    switch (tempUnit.plugandPlayType)
                    {
                        case 1:
                            tempUnit.unitType = DataType.PushButton;
                            break;
                        case 2:
                            tempUnit.unitType = DataType.PirSensor;
                            break;
                        case 3:
                            tempUnit.unitType = DataType.BrightnessSensor;
                            break;
                        case 4:
                            tempUnit.unitType = DataType.Slider;
                            break;
                        case 5:
                            tempUnit.unitType = DataType.Encoder;
                            break;
                        case 6:
                            tempUnit.unitType = DataType.Buzzer;
                            break;
                        default:
                            tempUnit.unitType = DataType.None;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A linear search that returns the first definition for the event, or null; a later
        /// duplicate is never returned.
        /// </summary>
        public descriptionEvent GetEvent(CouplerEvent parEvent)
        {
            descriptionEvent tempReturn = null;
            foreach (descriptionEvent tempEvent in Events)
            {
                if (tempEvent.coupEvent == parEvent)
                {
                    tempReturn = tempEvent;
                    break;
                }
            }
            return tempReturn;
        }

        public descriptionEvent GetEventByTxtId(string parTxtId)
        {
            descriptionEvent tempReturn = null;
            foreach (descriptionEvent tempEvent in Events)
            {
                if (tempEvent.txtId == parTxtId)
                {
                    tempReturn = tempEvent;
                    break;
                }
            }
            return tempReturn;
        }

        /// <summary>
        /// Does the same search as GetEvent but returns the position in events, or -1. The lists
        /// that GetPossibleEvents returns hold these positions.
        /// </summary>
        private int GetEventIndex(CouplerEvent parEvent)
        {
            int nReturn = -1;
            int i = -1;
            for (i = 0; i < this.events.Count; i++)
            {
                if (this.events[i].coupEvent == parEvent)
                {
                    nReturn = i;
                    break;
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Serves as the fallback for button types whose unit description gave no events. Returns
        /// positions in events, not the events themselves.
        /// </summary>
        public List<int> GetPossibleEventsByFeatureMask(DataType parType, int featureMask, string parGTIN, bool parLongPressEnd)
        {
            List<int> tempReturn = new List<int>();
            int i = 0;
            bool add = false;
            for (i = 0; i < this.events.Count; i++)
            {
                if (parType == this.events[i].couplerType)
                {
                    add = false;
                    switch (parType)
                    {
                        case DataType.PushButton:
                            // A push button event qualifies only if it needs features (mask
                            // neither 0 nor 128) and the device has all of them. Event mask 0x06
                            // qualifies with device mask 0x07 but not with 0x05.
                            if (this.events[i].featureMask != 0
                                && this.events[i].featureMask != 128    // not Switch
                                )
                            {
                                if ((this.events[i].featureMask & featureMask) == this.events[i].featureMask
                                    )
                                {
                                    add = true;
                                }
                            }
                            break;
                        case DataType.Switch:
                            // Switch events are those with a mask of exactly 128, whatever the
                            // device's mask is; any other type yields an empty list.
                            if (this.events[i].featureMask == 128   // only Switch
                                )
                            {
                                add = true;
                            }
                            break;
                        default:
                            break;
                    }
                    if (add)
                    {
                        tempReturn.Add(i);
                    }
                }
            }
            return tempReturn;
        }

        /// <summary>
        /// Inserts the event in front of the first list entry that ranks later in eventSortOrder,
        /// or appends it; an event already in the list is ignored. For [ShortPress, LongPress],
        /// adding ShortPressDown (rank 2) lands before LongPress (rank 3). An event missing from
        /// eventSortOrder ranks -1 and goes before the first ranked entry.
        /// </summary>
        public void AddSorted(List<CouplerEvent> list2Add, CouplerEvent event2Add)
        {
            if (!list2Add.Contains(event2Add))
            {
                int sortindex = this.eventSortOrder.IndexOf(event2Add);
                bool added = false;
                for (int i = 0; i < list2Add.Count; i++)
                {
                    if (this.eventSortOrder.IndexOf(list2Add[i]) > sortindex)
                    {
                        list2Add.Insert(i, event2Add);
                        added = true;
                        break;
                    }
                }
                if (!added)
                {
                    list2Add.Add(event2Add);
                }
            }
        }
        /// <summary>
        /// Returns the positions in events that a unit of this type on this device may be
        /// configured with, in the order its unit description lists them.
        /// </summary>
        public List<int> GetPossibleEvents(DataType parType, int parFeatureMask, string parGTIN, bool parLongPressEnd)
        {
            List<int> tempReturn = new List<int>();

            //If no Events found so far ...
            if ( tempReturn.Count == 0 )
            {
                // After CalcData no device unit carries Switch, so a switch falls back to the
                // device's push button unit, and through it to the PushButton unit description.
                descriptionDeviceUnit tempDevUnit = GetDeviceUnit( parGTIN, parType );
                if ( tempDevUnit == null && parType == DataType.Switch)
                {
                    tempDevUnit = GetDeviceUnit( parGTIN, DataType.PushButton );
                }

                descriptionUnit tempDescUnit = null;
                if (tempDevUnit != null)
                {
                    tempDescUnit = GetUnit(tempDevUnit.unitType);
                }
                // When there is no matching device unit, or its type has no description, the
                // requested type's own description is used.
                if (tempDescUnit == null)
                {
                    tempDescUnit = GetUnit( parType );
                }
                if ( tempDescUnit != null )
                {
                    bool lpAllowed;
                    int eventindex;
                    foreach ( descriptionUnitEvent tempUnitEvents in tempDescUnit.Events )
                    {
                        eventindex = GetEventIndex( tempUnitEvents.coupEvent );
                        lpAllowed = false;
                        if ( eventindex != -1 )
                        {
                            // An event passes if it needs no features, if the caller gives no
                            // mask, or if the caller's mask contains all of the event's bits.
                            if ( Events[ eventindex ].featureMask == 0
                                 || parFeatureMask == 0
                                 || ( this.events[ eventindex].featureMask & parFeatureMask ) == this.events[ eventindex ].featureMask
                                )
                            {
                                // LongPressEnd and all other events exclude each other: with
                                // parLongPressEnd true the result holds at most LongPressEnd,
                                // otherwise everything except it.
                                if ( this.events[ eventindex ].coupEvent == CouplerEvent.LongPressEnd )
                                {
                                    lpAllowed = parLongPressEnd;
                                }
                                else
                                {
                                    lpAllowed = !parLongPressEnd;
                                }
                                if ( lpAllowed  )
                                {
                                    tempReturn.Add( eventindex );
                                }
                            }
                        }
                    }
                }
            }
            // The feature mask alone decides only when the unit description produced nothing, for
            // example for a type that has no description.
            if ( tempReturn.Count == 0 && Unit.IsButton( parType ) && parFeatureMask != 0 )
            {
                tempReturn = this.GetPossibleEventsByFeatureMask( parType, parFeatureMask, parGTIN, parLongPressEnd );
            }

            return tempReturn;
        }

        /// <summary>
        /// Unlike the other lookups this keeps scanning, so with duplicate GTINs it returns the
        /// last match; a null or unknown GTIN gives -1.
        /// </summary>
        private int GetDeviceIndex(string parGTIN)
        {
            int nReturn = -1;
            int i = -1;
            if (parGTIN != null)
            {
                for (i = 0; i < this.Devices.Count; i++)
                {
                    if (parGTIN == this.Devices[i].GTIN)
                    {
                        nReturn = i;
                    }
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Returns the last unit description of the type, while GetUnit returns the first; the two
        /// differ only when there are duplicates.
        /// </summary>
        public descriptionUnit GetUnitDesc(DataType parType)
        {
            descriptionUnit tempReturn = null;

            foreach (descriptionUnit tempUnit in units)
            {
                if (tempUnit.unitType == parType)
                {
                    tempReturn = tempUnit;
                }
            }

            return tempReturn;
        }

        public descriptionUnit GetUnit(DataType parType)
        {
            descriptionUnit tempReturn = null;
            foreach (descriptionUnit tempUnit in units)
            {
                if (tempUnit.unitType == parType)
                {
                    tempReturn = tempUnit;
                    break;
                }
            }
            return tempReturn;
        }

        /// <summary>
        /// Searches every device with this GTIN, not just the first one, and returns the first unit
        /// of the given type, or null if there is none.
        /// </summary>
        public descriptionDeviceUnit GetDeviceUnit(string parGTIN, DataType parUnitType)
        {
            descriptionDeviceUnit tempReturn = null;
            foreach (descriptionDevice tempDev in Devices)
            {
                if (tempDev.GTIN == parGTIN)
                {
                    foreach (descriptionDeviceUnit tempUnit in tempDev.Units)
                    {
                        if (tempUnit.unitType == parUnitType)
                        {
                            tempReturn = tempUnit;
                            break;
                        }
                    }
                    if (tempReturn != null)
                    {
                        break;
                    }
                }
            }
            return tempReturn;
        }

        /// <summary>
        /// Empties the three catalogue lists but keeps eventSortOrder.
        /// </summary>
        public void Clear()
        {
            units.Clear();
            events.Clear();
            Devices.Clear();
        }

        /// <summary>
        /// Writes the three lists as Events, Units and Devices sections. Each item writes its own
        /// attributes and children inside its element. ReadXml accepts the sections in any order.
        /// </summary>
        public void WriteXml(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
        {
            writer.Xml.WriteStartElement("Events");
            foreach (descriptionEvent tempEvent in this.events)
            {
                writer.Xml.WriteStartElement("Event");
                tempEvent.WriteXml(writer.Xml);
                writer.Xml.WriteEndElement();
            }
            writer.Xml.WriteEndElement();

            writer.Xml.WriteStartElement("Units");
            foreach (descriptionUnit tempUnit in this.units)
            {
                writer.Xml.WriteStartElement("Unit");
                tempUnit.WriteXml(writer.Xml);
                writer.Xml.WriteEndElement();
            }
            writer.Xml.WriteEndElement();

            writer.Xml.WriteStartElement("Devices");
            foreach (descriptionDevice tempDevice in this.Devices)
            {
                writer.Xml.WriteStartElement("Device");
                tempDevice.WriteXml(writer.Xml);
                writer.Xml.WriteEndElement();
            }
            writer.Xml.WriteEndElement();
        }

        /// <summary>
        /// With a null item the catalogue is left as it is and CalcData does not run. Otherwise the
        /// lists are cleared even when the element is empty, so an empty element yields an empty
        /// catalogue.
        /// </summary>
        public void ReadXml(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
        {
            bool done = false;
            if (parItemRead != null)
            {
                Clear();
                done = reader.Xml.IsEmptyElement;
                while (!done)
                {
                    done = !reader.Xml.Read(); //no more to read return
                    if (!done)
                    {
                        switch (reader.Xml.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                {
                                    // Section elements are skipped, and only item elements create
                                    // objects. The Unit and Device readers consume their own
                                    // children up to their end tag, so events nested in a unit are
                                    // not added to the catalogue event list.
                                    switch (reader.Xml.Name)
                                    {
                                        case "Events":
                                        case "Units":
                                        case "Devices":
                                        default:
                                            break;
                                        case "Unit":
                                            {
                                                descriptionUnit tempUnit = new descriptionUnit();
                                                tempUnit.ReadXml(reader.Xml);
                                                this.units.Add(tempUnit);
                                            }
                                            break;
                                        case "Event":
                                            {
                                                descriptionEvent tempEvent = new descriptionEvent();
                                                tempEvent.ReadXml(reader.Xml);
                                                this.events.Add(tempEvent);
                                            }
                                            break;
                                        case "Device":
                                            {
                                                descriptionDevice tempDevice = new descriptionDevice();
                                                tempDevice.ReadXml(reader.Xml);
                                                this.Devices.Add(tempDevice);
                                            }
                                            break;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        // Besides the end of input, the loop also stops as soon as
                        // reader.isItemEnd returns true.
                        done |= reader.isItemEnd();
                    }
                }
                // Must follow the read loop, because getUnitType and GetPossibleEvents rely on the
                // device unit types and evntBralatix set here.
                this.CalcData();
            }
        }

        /// <summary>
        /// Lists the action ids offered for a coupler event. GotoAction is added only when
        /// itemindex is not 0, for the double press, movement, timer and short press/on/off groups.
        /// LongPressEnd, LightLevel and any unlisted event get an empty list.
        /// </summary>
        public static List<action.ActionId> GetPossibleActions(CouplerEvent parCouplerEvent, int itemindex, ActionMapping parAm)
        {
            List<action.ActionId> templist = new List<action.ActionId>();

            switch (parCouplerEvent)
            {
                // A value event allows only going to a light level.
                case CouplerEvent.Value:
                    templist.Add(action.ActionId.GotoLightLevelByCoupler);
                    break;
                case CouplerEvent.DoublePress:
                    templist.Add(action.ActionId.Off);
                    templist.Add(action.ActionId.On);
                    templist.Add(action.ActionId.StoreScene);
                    templist.Add(action.ActionId.StoreSetPointValue);
                    templist.Add(action.ActionId.ReductionTo);
                    templist.Add(action.ActionId.PirDisable);
                    templist.Add(action.ActionId.PirEnable);
                    templist.Add(action.ActionId.StoreLightLevel);
                    if (itemindex != 0)
                    {
                        templist.Add(action.ActionId.GotoAction);
                    }
                    break;
                case CouplerEvent.LongPress:
                    templist.Add(action.ActionId.DimmDown);
                    templist.Add(action.ActionId.DimmUp);
                    templist.Add(action.ActionId.DimmUpDown);
                    templist.Add(action.ActionId.StoreScene);
                    break;
                case CouplerEvent.LeftLongPress:
                    templist.Add(action.ActionId.DimmDown);
                    templist.Add(action.ActionId.DimmUp);
                    break;
                case CouplerEvent.RightLongPress:
                    templist.Add(action.ActionId.DimmDown);
                    templist.Add(action.ActionId.DimmUp);
                    break;
                case CouplerEvent.Movement:
                    templist.Add(action.ActionId.Off);
                    templist.Add(action.ActionId.On);
                    templist.Add(action.ActionId.Relay);
                    templist.Add(action.ActionId.ReductionTo);
                    templist.Add(action.ActionId.StoreLightLevel);
                    if (itemindex != 0)
                    {
                        templist.Add(action.ActionId.GotoAction);
                    }
                    break;
                case CouplerEvent.Timer:
                    templist.Add(action.ActionId.Off);
                    templist.Add(action.ActionId.On);
                    templist.Add(action.ActionId.Relay);
                    templist.Add(action.ActionId.ReductionTo);
                    templist.Add(action.ActionId.PirDisable);
                    templist.Add(action.ActionId.PirEnable);
                    templist.Add(action.ActionId.StoreLightLevel);
                    if (itemindex != 0)
                    {
                        templist.Add(action.ActionId.GotoAction);
                    }
                    break;
                case CouplerEvent.ShortPress:
                case CouplerEvent.ShortPressUp:
                case CouplerEvent.ShortPressDown:
                case CouplerEvent.Off:
                case CouplerEvent.On:
                    templist.Add(action.ActionId.Off);
                    templist.Add(action.ActionId.On);
                    templist.Add(action.ActionId.Toggle);
                    templist.Add(action.ActionId.Relay);
                    templist.Add(action.ActionId.ReductionTo);
                    templist.Add(action.ActionId.PirDisable);
                    templist.Add(action.ActionId.PirEnable);
                    templist.Add(action.ActionId.StoreLightLevel);
                    if (itemindex != 0)
                    {
                        templist.Add(action.ActionId.GotoAction);
                    }
                    break;
                case CouplerEvent.LongPressEnd:
                    break;
                case CouplerEvent.LightLevel:
                    break;
                default:
                    break;
            }

            return templist;
        }


    }
}
