/*
 * Groups DALI control gear under one DALI address or group number on a port, and passes operations
 * on to each AppOutput_BLGear it contains. The scene helpers forward title and number work to each
 * gear. The sceneNumberUsage table records which scene title holds each of 16 scene numbers.
 * ExtendedSceneClearSceneNumberUsed resets the table, ExtendedSceneCheckIfSceneNumberUsed tests a
 * number against it, and ExtendedSceneSetSceneNumberUsed fills it and pushes the number into
 * matching AppScene children. GenerateConfigurateBallast writes group membership into the Bralatix
 * configuration for both usable and preselected gear.
 */
using Common;
using Bralatix;

using DaliControlGear;
using DaliCommunication;

namespace DaliApplication
{
    public class AppBallastListAddressGroup : ElementDataItems
    {
        /// <summary>
        /// Descriptor list shared by every instance; InitClass builds it once and the constructor
        /// uses it to create the data items.
        /// </summary>
        static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// When Wert is true, addressGroup holds a group number, otherwise a short address;
        /// ToString and GenerateConfigurateBallast branch on it.
        /// </summary>
        public ValidBool typeAddressGroup;
        public ValidByte addressGroup;
        public ValidByte port;
        /// <summary>
        /// One slot per scene number 0 to 15, holding the title that claims that number; null marks
        /// a free number.
        /// </summary>
        public DeviceTitel[] sceneNumberUsage = new DeviceTitel[16];
        /// <summary>
        /// Returns the first contained gear for which CheckUsable succeeds, or null when there is
        /// no such gear.
        /// </summary>
        public AppOutput_BLGear ReferenceBallast
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    AppOutput_BLGear ballast = GetElement(i) as AppOutput_BLGear;
                    if (ballast != null && ballast.CheckUsable())
                        return ballast;
                }
                return null;
            }
        }

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("typeAddressGroup", 100));
                dataItemList.list.Add(new DataItemDiscriptor("addressGroup", 100));
                dataItemList.list.Add(new DataItemDiscriptor("port", 100));
            }
        }

        /// <summary>
        /// The data items are registered in the order guid, titel, typeAddressGroup, addressGroup,
        /// port; the "toString" descriptor gets no item here.
        /// </summary>
        public AppBallastListAddressGroup()
        {
            if (dataItemList == null)
                InitClass();

            xmlName = "AppBallastListAddressGroup";
            name = "Ballast: Address/Group";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            typeAddressGroup = new ValidBool(dataItemList.GetDataItemByName("typeAddressGroup"), this);
            dataItems.Add(typeAddressGroup);

            addressGroup = new ValidByte(dataItemList.GetDataItemByName("addressGroup"), this);
            dataItems.Add(addressGroup);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This class's descriptors are added only for a depth from 1 to deepMax; the base call
            // runs in every case.
            if (deep <= deepMax && deep > 0)
                list.AddList(dataItemList);

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        // for listbox display
        public override string ToString()
        {
            // Example: group mode with addressGroup 5 gives "Ballast Group: " followed by the port
            // text from DaliHelper.PortToString and then "5".
            if (typeAddressGroup.Wert)
            {
                return "Ballast Group: " + DaliHelper.PortToString(port.Wert) + addressGroup.Wert.ToString();
            }
            else
            {
                return "Ballast Address: " + DaliHelper.PortToString(port.Wert) + addressGroup.Wert.ToString();
            }
        }

        /// <summary>
        /// Copies the mode, number and port values and adds each contained element to the copy;
        /// guid and titel keep whatever the new constructor gave them.
        /// </summary>
        public AppBallastListAddressGroup MakeCopy()
        {
            AppBallastListAddressGroup retValue = new AppBallastListAddressGroup();

            retValue.typeAddressGroup.SetValidBool = typeAddressGroup;
            retValue.addressGroup.SetValidByte = addressGroup;
            retValue.port.SetValidByte = port;

            if (container != null)
                foreach (Element elem in container)
                    retValue.Add(elem);

            return retValue;
        }

        public void SceneSetUse(string titel, bool changeable)
        {
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppOutput_BLGear ballast = e as AppOutput_BLGear;
                    if (ballast != null)
                        ballast.SceneSetUse(titel, changeable);
                }
            }
        }

        /// <summary>
        /// Stops at the first gear that reports failure and returns false; with no container or no
        /// gear children it returns true.
        /// </summary>
        public bool SceneCatchSceneTitel(SceneListContainer list, ErrorContainer error)
        {
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppOutput_BLGear ballast = e as AppOutput_BLGear;
                    if (ballast != null)
                    {
                        if (!ballast.SceneCatchSceneTitel(list, error))
                            return false;
                    }
                }
            }
            return true;
        }

        public void SetSceneNumber(SceneListContainer list)
        {
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppOutput_BLGear ballast = e as AppOutput_BLGear;
                    if (ballast != null)
                        ballast.SetSceneNumber(list);
                }
            }
        }

        /// <summary>
        /// Asks each gear in turn and returns the first code below 16. If none qualifies, the
        /// result is the last code a gear returned, or byte.MaxValue when there is no gear; e.g.
        /// gears returning 255 then 3 give 3.
        /// </summary>
        public byte GetSceneNumber(string titel)
        {
            byte sceneCode = byte.MaxValue;
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppOutput_BLGear ballast = e as AppOutput_BLGear;
                    if (ballast != null)
                    {
                        sceneCode = ballast.GetSceneNumber(titel);
                        if (sceneCode < 16)
                            return sceneCode;
                    }
                }
            }
            return sceneCode;
        }
        // extended Scene
        public void ExtendedSceneClearSceneNumberUsed()
        {
            for (int a = 0; a < sceneNumberUsage.Length; a++)
                sceneNumberUsage[a] = null;
        }

        /// <summary>
        /// Returns true when the slot for parSceneNumber already holds a different title. It also
        /// sets parErrorDifferentNumber when parSceneTitle is stored under another number; the flag
        /// is only ever set here, so a true value from an earlier call stays. Numbers of 16 or more
        /// return false without touching the flag. Example: with title T in slot 2, a call with 5
        /// and T sets the flag and returns false if slot 5 is empty.
        /// </summary>
        public bool ExtendedSceneCheckIfSceneNumberUsed(byte parSceneNumber, DeviceTitel parSceneTitle, ref bool parErrorDifferentNumber)
        {
            if (parSceneNumber < sceneNumberUsage.Length)
            {
                if (parSceneTitle != null)
                {
                    // find number of title
                    for (int a = 0; a < sceneNumberUsage.Length; a++)
                    {
                        if (sceneNumberUsage[a] == parSceneTitle && a != parSceneNumber)
                            parErrorDifferentNumber = true;
                    }
                }

                // check number
                if (sceneNumberUsage[parSceneNumber] != null && sceneNumberUsage[parSceneNumber] != parSceneTitle)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// The table is written only for numbers below 16, but the loop below runs for any number;
        /// in each gear only the first AppScene whose ConnectDeviceTitel equals the title receives
        /// the number.
        /// </summary>
        public void ExtendedSceneSetSceneNumberUsed(byte parSceneNumber, DeviceTitel parSceneTitle)
        {
            if (parSceneNumber < sceneNumberUsage.Length)
                sceneNumberUsage[parSceneNumber] = parSceneTitle;

            // esi scene -> set llh scene number
            for (int a = 0; a < Count; a++)
            {
                AppOutput_BLGear ballastGear = GetElement(a) as AppOutput_BLGear;
                if (ballastGear != null)
                {
                    for (int b = 0; b < ballastGear.Count; b++)
                    {
                        AppScene scene = ballastGear.GetElement(b) as AppScene;
                        if (scene != null && scene.ConnectDeviceTitel == parSceneTitle)
                        {
                            scene.sceneNumber.ValidWert = parSceneNumber;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Relay indexes are 1-based and map to bit index-1, so gear with relayIndex 3 and 1 give
        /// 0x5; an index of 0 or an invalid one adds nothing.
        /// </summary>
        public uint GetRelayMask()
        {
            uint retValue = 0;
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppOutput_BLGear ballast = e as AppOutput_BLGear;
                    if (ballast != null)
                    {
                        if (ballast.relayIndex.Valid && ballast.relayIndex.Wert > 0)
                            retValue |= (uint)(1 << (ballast.relayIndex.Wert - 1));
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Clamps to the range 0 to 100 before conversion, so 150 is treated as 100 and -5 as 0.
        /// </summary>
        public byte ProzentToDali(double prozent)
        {
            if (prozent > 100.0)
                prozent = 100.0;
            if (prozent < 0.0)
                prozent = 0.0;

            return DaliUtil.InverseDimmkurvePercentToDali(prozent);
        }

        /// <summary>
        /// value and valueSet are passed through every gear so each can update them; the return is
        /// valueSet as the last gear left it, so a true passed in stays true unless a gear clears
        /// it.
        /// </summary>
        public bool GetGearProperty(AppBallastList.TypeGearProperty parProperty, ref ushort value, ref bool valueSet)
        {
            for (int b = 0; b < Count; b++)
            {
                AppOutput_BLGear ballastGear = container[b] as AppOutput_BLGear;
                if (ballastGear != null)
                    ballastGear.GetGearProperty(parProperty, ref value, ref valueSet);
            }
            return valueSet;
        }

        /// <summary>
        /// Unlike the other loops, this accepts any AppOutput child and returns true at the first
        /// one that reports a list exists.
        /// </summary>
        public bool GenerateExistBallastListBralatix()
        {
            for (int a = 0; a < Count; a++)
            {
                AppOutput output = GetElement(a) as AppOutput;
                if (output != null && output.GenerateExistBallastListBralatix())
                    return true;
            }
            return false;
        }

        // configration
        public bool GenerateConfigurateBallast(BralatixData bralatixData, AppDefaultParameter defaultParameter, ErrorContainer error)
        {
            // Returns true in every case; this method raises no errors.
            for (int a = 0; a < Count; a++)
            {
                AppOutput_BLGear ballastGear = GetElement(a) as AppOutput_BLGear;
                if (ballastGear != null)
                {
                    // keep group settings
                    if (ballastGear.CheckUsable())
                    {
                        // Only group mode with a valid number adds the gear, keyed by its port and
                        // short address, to that group in the configuration.
                        if (typeAddressGroup.Wert && addressGroup.Valid)
                        {
                            ControlGearConfig102 controlGearConfig = bralatixData.controlGearConfigContainer.GetMakeGear(ballastGear.Port, ballastGear.ShortAddress);
                            controlGearConfig.AddToGroup(addressGroup.Wert);
                        }

                        ControlGear cg = ballastGear.RealControlGear;

                        ChangeItem item = null;
                        // set groups
                        for (byte g = 0; g < 16; g++)
                        {
                            // Over the 16 groups at most one change item is queued, for "group_N"
                            // where N equals addressGroup, with value 1 and
                            // FlagCheckValueBeforeChange set; address mode queues nothing.
                            string find = "group_" + g.ToString();

                            if (typeAddressGroup.Wert && addressGroup.Valid && g == addressGroup.Wert)
                            {
                                // group
                                item = new ChangeItem(cg, find, 1);
                                item.FlagCheckValueBeforeChange = true;
                                bralatixData.changeItemContainer_Main.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // Gear that is not usable is still added to the group when it has a valid
                        // preselected port other than 255 and a valid preselected short address.
                        if (ballastGear.preselectPort.Valid && ballastGear.preselectPort.Wert != 255 && ballastGear.preselectShortAddress.Valid && typeAddressGroup.Wert && addressGroup.Valid)
                        {
                            ControlGearConfig102 controlGearConfig = bralatixData.controlGearConfigContainer.GetMakeGear(ballastGear.preselectPort.Wert, ballastGear.preselectShortAddress.Wert);
                            controlGearConfig.AddToGroup(addressGroup.Wert);
                        }
                    }
                }
            }

            return true;
        }
    }
}
