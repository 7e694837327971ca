/*
 * Reads a preset device list from JSON and applies it to a project. ReadJsonFile fills the entry
 * list, which is the shared state, so it must run before AutoConfigGear or AutoConfigInputDevice.
 * Those two walk the project's gear and the controller's input devices and match each one against
 * the entries through the entry's Compare, using GTIN, serial and, for gear only, the OEM GTIN. A
 * match sets titles, groups and zones, creating missing groups and zones on the way, and every
 * change is counted in the passed result object.
 */
using System;
using System.Collections.Generic;
using Common;
using DaliCommunication;
using DaliInputDevice;
using ViewBoxes;

namespace DaliApplication
{
    /// <summary>
    /// Devices of a preset file (JSON: an array of device objects, or an object with the array
    /// "devices"; each with gtin, serial, oemGtin, oemSerial, title, group and zone). The gear and
    /// input devices of the project that match an entry get its title, group and zone.
    /// </summary>
    public class AppCapturedDeviceContainer
    {
        /// <summary>
        /// Entries kept in file order; Find returns the first matching entry, so when two entries
        /// match, the earlier one wins.
        /// </summary>
        private readonly List<AppCapturedDeviceItem> list = new List<AppCapturedDeviceItem>();

        /// <summary>
        /// Replaces the entries by those of the file; false when the file gives no device array.
        /// </summary>
        public bool ReadJsonFile(string parFileName)
        {
            // Clearing first means a failed read leaves the container empty instead of keeping the
            // previous file's entries.
            ClearData();
            JsonItem root = new JsonFileReader().ReadFile(parFileName);
            if (root == null)
                return false;
            // A root array is used as it is, otherwise the "devices" property is used; for
            // example, an object without "devices" makes the method return false.
            JsonItem array = root.jsonType == JsonItem.JsonType.Array ? root : root.GetPropertyArray("devices");
            if (array == null)
                return false;
            for (int i = 0; i < array.GetArrayCount(); i++)
            {
                AppCapturedDeviceItem item = new AppCapturedDeviceItem();
                item.ReadJson(array.GetArrayItemAsCollection(i));
                // Stores the entry's position in the file array, which ToStringOut passes on when
                // logging the entry.
                item.deviceIndex = i;
                list.Add(item);
            }
            return true;
        }

        /// <summary>Writes the read entries to the log file.</summary>
        public void ToStringOut()
        {
            foreach (AppCapturedDeviceItem item in list)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, item.ToStringOut(item.deviceIndex));
            }
        }

        public void ClearData()
        {
            list.Clear();
        }

        /// <summary>
        /// Each gear of the project that matches an entry takes its title, joins its group (made
        /// when missing) and its zone (made when missing). With parUseMemoryBank a gear without
        /// a title from the file takes the luminaire identification of its memory bank.
        /// </summary>
        public void AutoConfigGear(AppApplication parApplication, bool parUseMemoryBank, AppCapturedDeviceResult parResult)
        {
            if (parApplication == null)
                return;
            for (int i = 0; i < parApplication.outputContainer.Count; i++)
            {
                // Only AppOutput_BLGear outputs with a connected DeviceTitel are handled; groups
                // and other outputs are skipped.
                AppOutput_BLGear gear = parApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
                DeviceTitel deviceTitel = gear == null ? null : gear.ConnectDeviceTitel;
                if (deviceTitel == null)
                    continue;
                // The OEM GTIN is passed only when it is valid, otherwise null goes to the entry's
                // Compare.
                AppCapturedDeviceItem item = Find(deviceTitel, gear.localOemGtin.Valid ? gear.localOemGtin.Text : null);
                string title = item != null ? item.title : null;
                // The memory-bank fallback applies when no entry matched or the matched entry has
                // an empty title; for example, no match with luminaire identification "L1" gives
                // the title "L1".
                if (parUseMemoryBank && string.IsNullOrEmpty(title) && gear.localPmdLuminaireIdentification.Valid)
                {
                    title = gear.localPmdLuminaireIdentification.Text;
                }
                // The title is set only when it differs ignoring case ("Lamp" against "LAMP" is no
                // change), and it is counted only when ChangeTitel reports success.
                if (!string.IsNullOrEmpty(title) && string.Compare(title, deviceTitel.Titel.Text, true) != 0
                    && parApplication.DeviceTitelContainer.ChangeTitel(deviceTitel, title))
                {
                    parResult.countGearSetTitle++;
                }
                // Without a matching entry there is no group or zone, so a gear titled only from
                // its memory bank stops here.
                if (item == null)
                    continue;
                if (!string.IsNullOrEmpty(item.group))
                {
                    AppOutput_BLGroup group = GetMakeGroup(parApplication, item.group, parResult);
                    // The Contains check keeps a gear that is already in the group from being
                    // added or counted a second time.
                    if (group != null && !group.Contains(gear))
                    {
                        group.Add(gear);
                        parResult.countGearSetToGroup++;
                    }
                }
                if (!string.IsNullOrEmpty(item.zone))
                {
                    // A zone made for an earlier gear is found again by its title, so gear with
                    // the same zone name share one zone.
                    AppApplication.RegionCheckAddDevice(GetMakeZone(parApplication, item.zone, parResult), gear);
                }
            }
        }

        /// <summary>
        /// Each input device of the connected controller that matches an entry gets an input per
        /// channel (button, motion or light sensor), placed in the entry's zone.
        /// </summary>
        public void AutoConfigInputDevice(AppApplication parApplication, AppCapturedDeviceResult parResult)
        {
            if (parApplication == null || parApplication.daliUnit == null)
                return;
            InputDeviceContainer devices = parApplication.daliUnit.inputDeviceContainer;
            for (int i = 0; i < devices.Count; i++)
            {
                InputDevice inputDevice = devices.GetElement(i) as InputDevice;
                // Input devices are matched on GTIN and serial alone, with null given for the OEM
                // GTIN.
                AppCapturedDeviceItem item = inputDevice == null || inputDevice.DeviceTitel == null ? null : Find(inputDevice.DeviceTitel, null);
                if (item == null)
                    continue;
                for (int c = 0; c < inputDevice.inputChannelContainer.Count; c++)
                {
                    InputChannel channel = inputDevice.inputChannelContainer.GetElement(c) as InputChannel;
                    if (channel == null)
                        continue;
                    // Whether the channel already had an input is taken before
                    // GetMakeInput_Coupler, so the counters only count inputs that did not exist
                    // before the call.
                    bool exists = channel.DeviceTitel != null && channel.DeviceTitel.AppInput != null;
                    AppInput input = parApplication.GetMakeInput_Coupler(channel);
                    if (input == null)
                        continue;
                    if (!exists)
                    {
                        // Input types other than these four names are still placed in the zone but
                        // are not counted.
                        switch (input.XmlName)
                        {
                            case "AppInput_CouplerButton":
                            case "AppInput_CouplerSwitch":
                                parResult.countAddButtonCoupler++;
                                break;
                            case "AppInput_CouplerPir":
                                parResult.countAddMotionSensors++;
                                break;
                            case "AppInput_CouplerLightSensor":
                                parResult.countAddLightSensors++;
                                break;
                        }
                    }
                    if (!string.IsNullOrEmpty(item.zone))
                    {
                        AppApplication.RegionCheckAddDevice(GetMakeZone(parApplication, item.zone, parResult), input);
                    }
                }
            }
        }

        private AppCapturedDeviceItem Find(DeviceTitel parDeviceTitel, string parOemGtin)
        {
            // An invalid GTIN or serial is passed to Compare as null.
            string gtin = parDeviceTitel.xGtin.Valid ? parDeviceTitel.xGtin.Text : null;
            string serial = parDeviceTitel.xSerialNumber.Valid ? parDeviceTitel.xSerialNumber.Text : null;
            return list.Find(item => item.Compare(gtin, serial, parOemGtin, null));
        }

        private static AppOutput_BLGroup GetMakeGroup(AppApplication parApplication, string parTitle, AppCapturedDeviceResult parResult)
        {
            for (int i = 0; i < parApplication.outputContainer.Count; i++)
            {
                AppOutput_BLGroup group = parApplication.outputContainer.GetElement(i) as AppOutput_BLGroup;
                // Group titles are compared ignoring case, so "Hall" finds a group titled "hall";
                // the first such group is returned.
                if (group != null && string.Compare(group.Titel.Text, parTitle, true) == 0)
                    return group;
            }
            // When MakeNewOutput gives no AppOutput_BLGroup, nothing is counted and null is
            // returned, so the caller skips adding the gear.
            AppOutput_BLGroup newGroup = parApplication.MakeNewOutput("AppOutput_BLGroup", parTitle) as AppOutput_BLGroup;
            if (newGroup != null)
                parResult.countMakeGroups++;
            return newGroup;
        }

        private static ViewBoxRegion GetMakeZone(AppApplication parApplication, string parTitle, AppCapturedDeviceResult parResult)
        {
            ViewBoxRegion zone = parApplication.viewBoxRegionContainer.GetElementByTitle(parTitle);
            if (zone == null)
            {
                // A new zone is made first and then given the title, so later lookups by title in
                // GetElementByTitle find it.
                zone = parApplication.RegionMakeNew();
                parApplication.viewBoxRegionContainer.ChangeTitel(zone, parTitle);
                parResult.countMakeZones++;
            }
            return zone;
        }
    }
}
