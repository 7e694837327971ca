/*
 * Builds simulated DALI devices inside the application's DALI unit and turns virtual application
 * elements into device entries. It creates control gear of a chosen colour or feature type, input
 * devices where each coupler input has its own short address, and control devices that hold
 * several instances under one address. Batch methods send "suspendStart" first, then create
 * devices one at a time through private helpers, then call CaptureInputAndOutput and send
 * "suspendStop". The helpers share the nextPort/nextShortAddress cursor, which either an address
 * search or the input-device counter sets. Methods without an application parameter need one from
 * the constructor or from an earlier MakeControlGear or MakeInputDevice call.
 */
using DaliApplication;
using DaliCommunication;
using DaliControlGear;
using DaliInputDevice;
using System;

namespace WebUi
{
    public class DaliUnitSimulator
    {
        #region mebers

        /// <summary>
        /// Port part of the shared address cursor. The address searches set it before each control
        /// gear or control device is created, and MakeSingleInputDevice moves it forward when it
        /// wraps past address 63.
        /// </summary>
        private byte nextPort;

        /// <summary>
        /// Short address part of the shared cursor, kept in 0..63 by the searches.
        /// MakeSingleInputDevice advances it by one for every input device it creates.
        /// </summary>
        private byte nextShortAddress;

        /// <summary>
        /// Created on first use in MakeRandomByte and reused after that.
        /// </summary>
        private Random rnd;

        /// <summary>
        /// Target application. It stays null with the parameterless constructor until a method that
        /// takes an application assigns it; methods without that parameter then return false or do
        /// nothing.
        /// </summary>
        private AppApplication application;

        #endregion

        #region Konstruktor

        public DaliUnitSimulator()
        {
        }

        /// <summary>
        /// Stores the application so later calls without an application parameter, such as the
        /// first MakeControlGear overload or MakeInputDevice_Dali2, have a target.
        /// </summary>
        public DaliUnitSimulator(AppApplication parApplication)
        {
            this.application = parApplication;
        }

        #endregion

        #region Create out devices

        /// <summary>
        /// Creates parCount control gear of one type. With parPort below zero each one gets the
        /// first free address found by MakeSingleControlGear, and parShortAddress is ignored.
        /// Otherwise addresses run upward from parShortAddress on that port. Returns true if at
        /// least one device was made.
        /// </summary>
        public bool MakeControlGear(AppOutput_BLGear.TypeGearDT8Property parGearType, byte parCount, bool parFlagDaliData, string parEmergencyType, int parPort, byte parShortAddress)
        {
            byte createCount = 0;

            // Without a DALI unit nothing can be created, so the suspend messages are never sent.
            if ((application == null) || (application.daliUnit == null))
                return false;
            if (parCount == 0)
                return false;

            // Every suspendStart on this path is matched by the suspendStop below, because the
            // loop only breaks and does not return early.
            Common.BroadcastMessageCenter.Send(this, "suspendStart");
            // Stops at the first failure. Example: parCount 3, parPort 0, parShortAddress 62
            // creates devices at 62 and 63, then the call for 64 fails and the loop ends with
            // createCount 2, so the method returns true.
            for (int i = 0; i < parCount; i++)
            {
                // Post-increment passes the current address and then moves it on for the next
                // pass.
                if (MakeSingleControlGear(parGearType, parFlagDaliData, parEmergencyType, parPort, parShortAddress++) == true)
                    createCount++;
                else
                    break;
            }
            // Runs after all devices exist so the application picks up the new gear in one pass.
            application.CaptureInputAndOutput(application.daliUnit);
            Common.BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
            if (createCount > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Fills the first free addresses with gear in a fixed order: normal, TW, RGB, RGBW,
        /// TW+RGB, TW+RGBW, then the counted-by-parCountPmd gear, which is plain type with the DALI
        /// data flag. Every single call passes port -1, so addresses are searched rather than
        /// given.
        /// </summary>
        public bool MakeControlGear(AppApplication parApplication, byte parCountNormal, byte parCountTw, byte parCountRgb, byte parCountRgbw, byte parCountTwRgb, byte parCountTwRgbw, byte parCountPmd)
        {
            int i;
            byte createCount = 0;

            if ((parApplication == null) || (parApplication.daliUnit == null))
                return false;
            // The byte counts are promoted to int before adding, so the sum cannot wrap back to
            // zero. Seven counts of 255 still give 1785.
            if ((parCountNormal + parCountTw + parCountRgb + parCountRgbw + parCountTwRgb + parCountTwRgbw + parCountPmd) == 0)
                return false;

            Common.BroadcastMessageCenter.Send(this, "suspendStart");
            // Replaces the stored application, so later calls without an application parameter
            // also use this one.
            application = parApplication;
            this.nextPort = 0;
            this.nextShortAddress = 0;
            // A break only leaves the loop for the current type. The following types are still
            // tried, and each of them stops at its own first failure.
            for (i = 0; i < parCountNormal; i++)
            {
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.Nothing, false, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            for (i = 0; i < parCountTw; i++)
            {
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.TW, false, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            for (i = 0; i < parCountRgb; i++)
            {
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.RGB, false, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            for (i = 0; i < parCountRgbw; i++)
            {
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.RGBW, false, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            for (i = 0; i < parCountTwRgb; i++)
            {
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.TW_RGB, false, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            for (i = 0; i < parCountTwRgbw; i++)
            {
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.TW_RGBW, false, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            for (i = 0; i < parCountPmd; i++)
            {
                // Plain gear type with the DALI data flag set. MakeSingleControlGear then
                // overrides the device type to 255 and enables the extended elements.
                if (MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property.Nothing, true, string.Empty, -1, 0) == true)
                    createCount++;
                else
                    break;
            }
            application.CaptureInputAndOutput(application.daliUnit);
            Common.BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
            if (createCount > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Creates one control gear and fills its registers. Returns false if the requested address
        /// is taken or above 63, or if no free address exists on any port. Values are applied in
        /// order: colour type, then the DALI data flag, then the emergency type. A later step
        /// overwrites deviceType, so with an emergency type set, deviceType ends as 1 whatever came
        /// before.
        /// </summary>
        private bool MakeSingleControlGear(AppOutput_BLGear.TypeGearDT8Property parGearType, bool parFlagDaliData, string parEmergencyType, int parPort, byte parShortAddress)
        {
            byte i;
            bool isAdressFree = false;
            MemoryBank_ControlGear memoryBankControlGear = null;
            ControlGear controlGear;
            ControlGear209 controlGearColor = null;
            byte[] gtin;

            // Automatic mode scans port 0 addresses 0..63, then port 1, and so on, and takes the
            // first slot where GetDevice returns null.
            if (parPort < 0)
            {
                for (i = 0; i < application.daliUnit.PortSize; i++)
                {
                    for (byte shortAdress = 0; shortAdress < 64; shortAdress++)
                    {
                        if (application.daliUnit.controlGearContainer.GetDevice(i, shortAdress) == null)
                        {
                            nextShortAddress = shortAdress;
                            nextPort = i;
                            isAdressFree = true;
                            break;
                        }
                    }
                    // The inner break only leaves the address loop, so this flag ends the port
                    // loop as well.
                    if (isAdressFree == true)
                        break;
                }
            }
            else
            {
                // Short addresses run 0..63, so 64 and above are rejected before the container is
                // queried.
                if (parShortAddress >= 64)
                    return false;
                if (application.daliUnit.controlGearContainer.GetDevice((byte)parPort, parShortAddress) == null)
                {
                    nextShortAddress = parShortAddress;
                    nextPort = (byte)parPort;
                    isAdressFree = true;
                }
                else
                {
                    return false;
                }
            }

            if (isAdressFree == false)
                return false;

            // Creates the gear at the chosen slot. The lookup above found it empty, so a new
            // device is obtained here.
            controlGear = application.daliUnit.controlGearContainer.GetMakeControlGear(nextPort, nextShortAddress);
            // Three random bytes in 0..253 form the random address of the simulated gear.
            controlGear.randomHigh.ValidWert = MakeRandomByte();
            controlGear.randomMid.ValidWert = MakeRandomByte();
            controlGear.randomLow.ValidWert = MakeRandomByte();
            controlGear.levelPhysMin.ValidWert = 85;
            controlGear.levelMin.ValidWert = 85;
            controlGear.levelMax.ValidWert = 254;
            // Random bytes 0..127 pick version 1 and 128..253 pick version 2, which is slightly
            // more often version 1 (128 against 126 of 254 values). The version later decides how
            // many bytes go into memory bank 0 at offset 11.
            if (MakeRandomByte() < 128)
                controlGear.version.ValidWert = 1;
            else
                controlGear.version.ValidWert = 2;
            // Sets deviceType before fetching the type-8 element. A type other than those listed
            // leaves deviceType as it was.
            switch (parGearType)
            {
                case AppOutput_BLGear.TypeGearDT8Property.Nothing:
                    {
                        controlGear.deviceType.ValidWert = 6;
                        break;
                    }
                case AppOutput_BLGear.TypeGearDT8Property.TW:
                    {
                        controlGear.deviceType.ValidWert = 8;
                        // The cast yields null if element 8 is missing or of another class, in
                        // which case the colour values are skipped.
                        controlGearColor = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                        if (controlGearColor != null)
                        {
                            controlGearColor.p209_ColourTypeFeature.ValidWert = 2;
                            // Mired values are reciprocal megakelvin, so 400 to 200 mired
                            // corresponds to about 2500 K to 5000 K.
                            controlGearColor.p209_PhysMaxMired.ValidWert = 400;
                            controlGearColor.p209_PhysMinMired.ValidWert = 200;
                        }
                        break;
                    }
                case AppOutput_BLGear.TypeGearDT8Property.RGB:
                    {
                        controlGear.deviceType.ValidWert = 8;
                        controlGearColor = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                        if (controlGearColor != null)
                        {
                            // RGB uses 96, RGBW 128, and the TW combinations add 2 to these (98
                            // and 130), the same 2 used for TW alone.
                            controlGearColor.p209_ColourTypeFeature.ValidWert = 96;
                        }
                        break;
                    }
                case AppOutput_BLGear.TypeGearDT8Property.RGBW:
                    {
                        controlGear.deviceType.ValidWert = 8;
                        controlGearColor = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                        if (controlGearColor != null)
                        {
                            controlGearColor.p209_ColourTypeFeature.ValidWert = 128;
                        }
                        break;
                    }
                case AppOutput_BLGear.TypeGearDT8Property.TW_RGB:
                    {
                        controlGear.deviceType.ValidWert = 8;
                        controlGearColor = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                        if (controlGearColor != null)
                        {
                            controlGearColor.p209_ColourTypeFeature.ValidWert = 98;
                            controlGearColor.p209_PhysMaxMired.ValidWert = 400;
                            controlGearColor.p209_PhysMinMired.ValidWert = 200;
                        }
                        break;
                    }
                case AppOutput_BLGear.TypeGearDT8Property.TW_RGBW:
                    {
                        controlGear.deviceType.ValidWert = 8;
                        controlGearColor = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                        if (controlGearColor != null)
                        {
                            controlGearColor.p209_ColourTypeFeature.ValidWert = 130;
                            controlGearColor.p209_PhysMaxMired.ValidWert = 400;
                            controlGearColor.p209_PhysMinMired.ValidWert = 200;
                        }
                        break;
                    }
            }
            if (parFlagDaliData == true)
            {
                // Overrides the device type chosen above with 255. Elements 50, 51 and 52 are each
                // filled only if the cast to the expected class succeeds.
                controlGear.deviceType.ValidWert = 255;
                ControlGear251 element251 = controlGear.GetDeviceTypeElement(50) as ControlGear251;
                if (element251 != null)
                {
                    element251.p251_Detected.ValidWert = true;
                    element251.p251_ExtendedVersionNumber.ValidWert = 1;
                    element251.CheckMemoryBankConnection(33025, true); // Min.Level 0
                }
                ControlGear252 element252 = controlGear.GetDeviceTypeElement(51) as ControlGear252;
                if (element252 != null)
                {
                    element252.p252_Detected.ValidWert = true;
                    element252.p252_ExtendedVersionNumber.ValidWert = 1;
                    element252.p252_Bank203Exist.ValidWert = true;
                    element252.p252_Bank204Exist.ValidWert = true;
                    element252.CheckMemoryBankConnection(33226, true);   // EmergencyOverallDuration
                    // Runs after the bank flags and the memory-bank connection are set, so those
                    // settings are in place when the bank is updated.
                    element252.UpdateMemoryBank();
                }
                ControlGear253 element253 = controlGear.GetDeviceTypeElement(52) as ControlGear253;
                if (element253 != null)
                {
                    element253.p253_Detected.ValidWert = true;
                    element253.p253_ExtendedVersionNumber.ValidWert = 1;
                    element253.p253_Bank207Exist.ValidWert = true;
                    element253.CheckMemoryBankConnection(33229, true);  // MaintenanceDateDay
                    element253.CheckMemoryBankConnection(33230, true);  // MaintenanceDateMonth
                    element253.CheckMemoryBankConnection(33231, true);  // MaintenanceDateYear
                    element253.UpdateMemoryBank();

                    // Offsets 4 and 11 of banks 202, 203 and 204 are set to 0. This is done only
                    // inside the element-52 branch, and each bank is skipped if it does not exist.
                    memoryBankControlGear = controlGear.GetMemoryBank(202);
                    if (memoryBankControlGear != null)
                    {
                        memoryBankControlGear.SetMemoryValue(4, 0, false);
                        memoryBankControlGear.SetMemoryValue(11, 0, false);
                    }
                    memoryBankControlGear = controlGear.GetMemoryBank(203);
                    if (memoryBankControlGear != null)
                    {
                        memoryBankControlGear.SetMemoryValue(4, 0, false);
                        memoryBankControlGear.SetMemoryValue(11, 0, false);
                    }
                    memoryBankControlGear = controlGear.GetMemoryBank(204);
                    if (memoryBankControlGear != null)
                    {
                        memoryBankControlGear.SetMemoryValue(4, 0, false);
                        memoryBankControlGear.SetMemoryValue(11, 0, false);
                    }
                }
            }
            // Comes after the DALI data block, so an emergency type replaces deviceType 255 or 8
            // with 1.
            if (string.IsNullOrEmpty(parEmergencyType) == false)
                controlGear.deviceType.ValidWert = 1;
            // Runs once the final device type is known, before memory bank 0 and element 1 are
            // read below.
            controlGear.CheckDeviceType();

            // Bank 0 receives random identity data: a 6-byte GTIN at offset 3, single bytes at 9
            // and 10, and at 11 a random block of 8 bytes for version 2 or 4 bytes otherwise.
            memoryBankControlGear = controlGear.GetMemoryBank(0);
            gtin = new byte[6];
            for (i = 0; i < 6; i++)
                gtin[i] = MakeRandomByte();
            memoryBankControlGear.SetMemoryValue(3, gtin);
            memoryBankControlGear.SetMemoryValue(9, MakeRandomByte(), false);           // identificationNumber
            memoryBankControlGear.SetMemoryValue(10, MakeRandomByte(), false);          // hardwareVersion
            // Reads Wert, the value just written through ValidWert above.
            if (controlGear.version.Wert == 2)
            {
                byte[] versionNumbers = new byte[8];
                for (int j = 0; j < versionNumbers.Length; j++)
                    versionNumbers[j] = MakeRandomByte();
                memoryBankControlGear.SetMemoryValue(11, versionNumbers);
            }
            else
            {
                byte[] versionNumbers = new byte[4];
                for (int j = 0; j < versionNumbers.Length; j++)
                    versionNumbers[j] = MakeRandomByte();
                memoryBankControlGear.SetMemoryValue(11, versionNumbers);
            }
            // Element 1 exists only when the cast to ControlGear202 succeeds. Features 0 and rated
            // duration 90 are the defaults, and any string other than A to D keeps them unchanged.
            if (string.IsNullOrEmpty(parEmergencyType) == false)
            {
                ControlGear202 controlGear202 = controlGear.GetDeviceTypeElement(1) as ControlGear202;
                if (controlGear202 != null)
                {
                    controlGear202.p202_Features.ValidWert = 0;
                    controlGear202.p202_RatedDuration.ValidWert = 90;
                    switch (parEmergencyType)
                    {
                        case "A":
                            // Type A keeps the lowest physical level at 1 with an emergency range
                            // of 1..100. Types B, C and D raise levelPhysMin to 254, and among
                            // them only B sets both emergency levels to 100.
                            controlGear202.p202_Features.ValidWert = 4;
                            controlGear.levelPhysMin.ValidWert = 1;
                            controlGear202.p202_EmergencyMinLevel.ValidWert = 1;
                            controlGear202.p202_EmergencyMaxLevel.ValidWert = 100;
                            break;
                        case "B":
                            controlGear202.p202_Features.ValidWert = 4;
                            controlGear.levelPhysMin.ValidWert = 254;
                            controlGear202.p202_EmergencyMinLevel.ValidWert = 100;
                            controlGear202.p202_EmergencyMaxLevel.ValidWert = 100;
                            break;
                        case "C":
                            controlGear202.p202_Features.ValidWert = 2;
                            controlGear.levelPhysMin.ValidWert = 254;
                            break;
                        case "D":
                            controlGear.levelPhysMin.ValidWert = 254;
                            break;
                    }
                }
            }
            // Copies the gear's DALI data state to its title so the title matches the flag set
            // above.
            DaliCommunication.DeviceTitel deviceTitel = controlGear.DeviceTitel;
            if (deviceTitel != null)
                deviceTitel.daliData.ValidWert = controlGear.IsDaliData;
            // Registers the finished gear in the title container. This is the last step, so every
            // value above is set before the title is updated.
            this.application.daliUnit.deviceTitelContainer.UpdateControlGear(controlGear);
            return true;
        }

        /// <summary>
        /// Clears all input devices and rebuilds them from address 0 of port 0, with each coupler
        /// input on its own short address. Returns true whenever the unit exists, even when both
        /// counts are zero, in which case only the clear runs.
        /// </summary>
        public bool MakeInputDevice(AppApplication parApplication, byte parButtonCouplerCount, byte parSensorCouplerCount)
        {
            byte countInput = 0;

            if ((parApplication == null) || (parApplication.daliUnit == null))
                return false;

            Common.BroadcastMessageCenter.Send(this, "suspendStart");

            application = parApplication;
            // Clearing first keeps the cursor from landing on slots that still hold input devices,
            // because MakeSingleInputDevice does not check whether an address is in use.
            this.application.daliUnit.inputDeviceContainer.ClearContainer();
            this.nextPort = 0;
            this.nextShortAddress = 0;

            // countInput counts created inputs, 4 per button coupler and 2 per sensor coupler, up
            // to a limit of 120. Example: 25 button couplers use 100, and then sensor couplers are
            // made while the count is below 120, so 10 of 20 fit (100 + 10*2 = 120).
            for (byte i = 0; i < parButtonCouplerCount; i++)
            {
                // Extra loop passes after the limit are skipped instead of breaking out, so the
                // loop still runs to parButtonCouplerCount.
                if (countInput < 120)
                {
                    MakeSingleButtonCoupler();
                    countInput += 4;
                }
            }
            for (byte i = 0; i < parSensorCouplerCount; i++)
            {
                if (countInput < 120)
                {
                    MakeSingleSensorCoupler();
                    countInput += 2;
                }
            }
            application.CaptureInputAndOutput(application.daliUnit);
            Common.BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
            return true;
        }

        /// <summary>
        /// One button coupler is four input devices on consecutive addresses. They share the fixed
        /// GTIN and one random serial number, and device index 0..3 tells them apart. All four use
        /// type 1 and configuration 201.
        /// </summary>
        private void MakeSingleButtonCoupler()
        {
            byte[] gtin = new byte[6] { 0x03, 0xA5, 0x42, 0x94, 0x35, 0x8D };
            byte[] serialNumberArray = new byte[4];

            for (int j = 0; j < serialNumberArray.Length; j++)
                serialNumberArray[j] = MakeRandomByte();

            MakeSingleInputDevice(gtin, serialNumberArray, 0, 1, 201);
            MakeSingleInputDevice(gtin, serialNumberArray, 1, 1, 201);
            MakeSingleInputDevice(gtin, serialNumberArray, 2, 1, 201);
            MakeSingleInputDevice(gtin, serialNumberArray, 3, 1, 201);
        }

        /// <summary>
        /// One sensor coupler is two input devices that share the fixed GTIN and one random serial
        /// number: index 0 with type 2 and index 1 with type 3, both with configuration 0.
        /// </summary>
        private void MakeSingleSensorCoupler()
        {
            byte[] gtin = new byte[6] { 0x03, 0xAF, 0x43, 0x9B, 0x9A, 0x72 };
            byte[] serialNumberArray = new byte[4];

            for (int j = 0; j < serialNumberArray.Length; j++)
                serialNumberArray[j] = MakeRandomByte();

            MakeSingleInputDevice(gtin, serialNumberArray, 0, 2, 0);
            MakeSingleInputDevice(gtin, serialNumberArray, 1, 3, 0);
        }

        /// <summary>
        /// Creates the input device at the cursor and advances the cursor. The device goes in
        /// first, then its random address, version, channel count and memory bank 0 identity are
        /// set, and last its title entries are updated.
        /// </summary>
        private void MakeSingleInputDevice(byte[] parGtinArray, byte[] parSerialNumberArray, byte parDeviceIndex, byte parType, ushort parConfigurationFeature)
        {
            InputChannel inputChannel = application.daliUnit.inputDeviceContainer.GetMakeInputDeviceChannel(nextPort, nextShortAddress, 1);
            InputDevice inputDevice = inputChannel.inputDevice;

            // Cursor advance with wrap. Example: port 0, address 63 becomes address 0 on port 1,
            // so the next device starts the next port.
            this.nextShortAddress++;
            if (this.nextShortAddress >= 64)
            {
                this.nextShortAddress = 0;
                this.nextPort++;
            }
            // The cursor has already moved on, but these writes go to the device fetched above,
            // which holds the address used at creation.
            inputDevice.randomHigh.ValidWert = MakeRandomByte();
            inputDevice.randomMid.ValidWert = MakeRandomByte();
            inputDevice.randomLow.ValidWert = MakeRandomByte();
            inputDevice.version.ValidWert = 1;
            inputDevice.channelSize.ValidWert = 1;

            MemoryBank_InputDevice memoryBank = inputDevice.GetMemoryBank(0);
            memoryBank.SetMemoryValue(3, parGtinArray);                 // gtin
            memoryBank.SetMemoryValue(9, 1, false);               // identificationNumber
            memoryBank.SetMemoryValue(10, 2, false);              // hardwareVersion
            memoryBank.SetMemoryValue(17, 4, false);              // socket type
            memoryBank.SetMemoryValue(18, parDeviceIndex, false);               // index
            memoryBank.SetMemoryValue(11, parSerialNumberArray);        // serialNumber

            // Per-channel settings. Button inputs pass 201 here; sensor inputs pass 0 and get
            // their type from plugPlayType.
            inputChannel.configurationFeature.ValidWert = parConfigurationFeature;
            inputChannel.plugPlayType.ValidWert = parType;

            application.daliUnit.deviceTitelContainer.UpdateInputDevice(inputDevice);
            application.daliUnit.deviceTitelContainer.UpdateInputDeviceChannel(inputChannel);
        }

        /// <summary>
        /// Creates DALI-2 style control devices: button couplers with 4 instances and sensor
        /// couplers with 2, each at one short address. parPort below zero picks the first free
        /// address for each device. Uses the same limit of 120 counted inputs as MakeInputDevice,
        /// but does not clear existing control devices.
        /// </summary>
        public bool MakeInputDevice_Dali2(byte parButtonCouplerCount, byte parSensorCouplerCount, int parPort, byte parShortAddress)
        {
            byte countInput = 0;

            if ((application == null) || (application.daliUnit == null))
                return false;

            Common.BroadcastMessageCenter.Send(this, "suspendStart");

            // This reset has no effect on the addresses chosen, because MakeSingleInputDevic_Dali2
            // sets the cursor itself.
            this.nextPort = 0;
            this.nextShortAddress = 0;

            for (byte i = 0; i < parButtonCouplerCount; i++)
            {
                if (countInput < 120)
                {
                    // The address advances even if the coupler cannot be created. Example: start
                    // 10 with address 11 taken gives couplers at 10 and 12, while 11 is left as it
                    // was.
                    MakeSingleButtonCoupler_Dali2(parPort, parShortAddress++);
                    countInput += 4;
                }
            }
            for (byte i = 0; i < parSensorCouplerCount; i++)
            {
                if (countInput < 120)
                {
                    MakeSingleSensorCoupler_Dali2(parPort, parShortAddress++);
                    countInput += 2;
                }
            }
            application.CaptureInputAndOutput(application.daliUnit);
            Common.BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
            return true;
        }

        /// <summary>
        /// Picks an address the same way MakeSingleControlGear does, but in the control-device
        /// container, and creates parInstanceSize instances there. Any ControlInstance301/302/303
        /// elements are removed from them, then the random address, version and memory bank 0 are
        /// filled. Returns null if the address is taken or invalid, or if parInstanceSize is 0.
        /// </summary>
        private DaliControlDevice.ControlDevice MakeSingleInputDevic_Dali2(ulong parGtin, byte parInstanceSize, int parPort, byte parShortAddress)
        {
            bool isAdressFree = false;
            byte[] gtin = new byte[8];
            DaliControlDevice.ControlInstance controlInstance;
            DaliControlDevice.ControlDevice controlDevice = null;
            DaliControlDevice.MemoryBank_ControlDevice memoryBank;

            if (parPort < 0)
            {
                for (byte i = 0; i < application.daliUnit.PortSize; i++)
                {
                    for (byte shortAdress = 0; shortAdress < 64; shortAdress++)
                    {
                        if (application.daliUnit.controlDeviceContainer.GetDevice(i, shortAdress) == null)
                        {
                            nextShortAddress = shortAdress;
                            nextPort = i;
                            isAdressFree = true;
                            break;
                        }
                    }
                    if (isAdressFree == true)
                        break;
                }
            }
            else
            {
                if (parShortAddress >= 64)
                    return null;
                if (application.daliUnit.controlDeviceContainer.GetDevice((byte)parPort, parShortAddress) == null)
                {
                    nextShortAddress = parShortAddress;
                    nextPort = (byte)parPort;
                    isAdressFree = true;
                }
                else
                {
                    return null;
                }
            }

            if (isAdressFree == false)
                return null;

            controlInstance = null;
            for (byte i = 0; i < parInstanceSize; i++)
            {
                // The first instance made gives the device. Its instance count is set once, right
                // after it is created.
                controlInstance = application.daliUnit.controlDeviceContainer.GetMakeControlDeviceInstance(nextPort, nextShortAddress, i);
                if (controlDevice == null)
                {
                    controlDevice = controlInstance.controlDevice;
                    controlDevice.SetInstanceSize(parInstanceSize);
                }

                if (controlInstance != null)
                {
                    // Walks the elements from the end, so if Destroy removes an element from the
                    // instance, the indices still to visit stay valid. The callers then add the
                    // wanted elements back.
                    for (int j = controlInstance.Count - 1; j >= 0; j--)
                    {
                        Common.Element element = controlInstance.GetElement(j);
                        if (element != null)
                        {
                            if (((element.XmlName == "ControlInstance301") || (element.XmlName == "ControlInstance302") || (element.XmlName == "ControlInstance303")))
                                element.Destroy();
                        }
                    }
                }
            }

            // Reached when parInstanceSize is 0: the loop never runs and no device exists.
            if (controlDevice == null)
                return null;

            controlDevice.randomHigh.ValidWert = MakeRandomByte();
            controlDevice.randomMid.ValidWert = MakeRandomByte();
            controlDevice.randomLow.ValidWert = MakeRandomByte();
            controlDevice.version.ValidWert = 8;

            memoryBank = controlDevice.GetMemoryBank(0);
            // Writes the GTIN big-endian into 8 bytes, and offset 2 with length 6 stores only the
            // low six. Example: 0x0000112233445566 becomes 00 00 11 22 33 44 55 66, and bank
            // offset 3 receives 11 22 33 44 55 66.
            Common.Binary.SetUInt64BigEndian(gtin, 0, parGtin);
            memoryBank.SetMemoryValue(3, gtin, 2, 6);                     // gtin
            memoryBank.SetMemoryValue(9, 2, false);                 // identificationNumber
            memoryBank.SetMemoryValue(10, 3, false);                // hardwareVersion
            memoryBank.SetMemoryValue(24, 1, false);                // isActiv
            memoryBank.SetMemoryValue(26, 0, false);                // active Index

            // Reuses the same buffer to hold eight random serial-number bytes.
            for (int j = 0; j < 8; j++)
                gtin[j] = MakeRandomByte();
            memoryBank.SetMemoryValue(11, gtin, 0, 8);               // serialNumber

            return controlDevice;
        }

        /// <summary>
        /// Turns a new 4-instance device into a button coupler. Every instance gets device type 1
        /// and a new ControlInstance301 element, and the title container is updated afterwards.
        /// Does nothing if the address could not be taken.
        /// </summary>
        private void MakeSingleButtonCoupler_Dali2(int parPort, byte parShortAddress)
        {
            DaliControlDevice.ControlDevice controlDevice = MakeSingleInputDevic_Dali2(0x03B1CC530517ul, 4, parPort, parShortAddress);
            if (controlDevice == null)
                return;

            for (byte i = 0; i < 4; i++)
            {
                DaliControlDevice.ControlInstance controlInstance = controlDevice.GetControlInstance(i, false);
                if (controlInstance != null)
                {
                    controlInstance.deviceType.ValidWert = 1;

                    DaliControlDevice.ControlInstance301 controlInstance301 = new DaliControlDevice.ControlInstance301(controlInstance);
                    controlInstance.Add(controlInstance301);
                }
            }
            application.daliUnit.deviceTitelContainer.UpdateControlDevice(controlDevice);
        }

        /// <summary>
        /// Turns a new 2-instance device into a sensor coupler. Instance 0 gets type 3 plus a
        /// ControlInstance303 element, and instance 1 gets type 4 with no extra element.
        /// </summary>
        private void MakeSingleSensorCoupler_Dali2(int parPort, byte parShortAddress)
        {
            DaliControlDevice.ControlInstance controlInstance;
            DaliControlDevice.ControlDevice controlDevice = MakeSingleInputDevic_Dali2(0x03B1CC52C885ul, 2, parPort, parShortAddress);
            if (controlDevice == null)
                return;

            controlInstance = controlDevice.GetControlInstance(0, false);
            if (controlInstance != null)
            {
                controlInstance.deviceType.ValidWert = 3;
                DaliControlDevice.ControlInstance303 controlInstance303 = new DaliControlDevice.ControlInstance303(controlInstance);
                controlInstance.Add(controlInstance303);
            }
            controlInstance = controlDevice.GetControlInstance(1, false);
            if (controlInstance != null)
            {
                controlInstance.deviceType.ValidWert = 4;
            }
            application.daliUnit.deviceTitelContainer.UpdateControlDevice(controlDevice);
        }

        #endregion

        /// <summary>
        /// Für alle virtuellen Elemente wird ein reales DALI-Device angelegt. 
        /// </summary>
        public void MakeAllVirtualDevicesToReal()
        {
            // Goes through outputs first and inputs second. Elements of other classes are skipped
            // by the as-casts, and nothing happens without an application.
            int i;

            if (application != null)
            {
                for (i = 0; i < application.outputContainer.Count; i++)
                {
                    AppOutput_BLGear appOutput = this.application.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (appOutput != null)
                    {
                        MakeVirtualControlGearToReal(appOutput);
                    }
                }
                for (i = 0; i < application.inputContainer.Count; i++)
                {
                    AppInput appInput = this.application.inputContainer.GetElement(i) as AppInput;
                    if (appInput != null)
                    {
                        MakeVirtualCouplerToReal(appInput);
                    }
                }
            }
        }

        /// <summary>
        /// Makes real control gear for a virtual output with a usable title. It creates gear at the
        /// title's port and short address with default levels, version 2 and device type 6,
        /// attaches the title, and writes the title's GTIN and serial number text into memory bank
        /// 0. The change message is sent whenever the output is virtual, even if nothing was
        /// created.
        /// </summary>
        public void MakeVirtualControlGearToReal(AppOutput_BLGear parAppOutput)
        {
            DeviceTitel deviceTitel;
            string gtinTxt;
            string serialTxt;

            if (parAppOutput != null)
            {
                if (parAppOutput.IsVirtual == true)
                {
                    deviceTitel = parAppOutput.ConnectDeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.CheckUsable() == true)
                        {
                            // The texts are saved and cleared before the gear is created. They are
                            // written back through ValidText further down only when memory bank 0
                            // exists and the text is not empty.
                            gtinTxt = deviceTitel.xGtin.Text;
                            serialTxt = deviceTitel.xSerialNumber.Text;
                            deviceTitel.xGtin.Clear();
                            deviceTitel.xSerialNumber.Clear();
                            ControlGear controlGear = this.application.daliUnit.controlGearContainer.GetMakeControlGear(deviceTitel.port.Wert, deviceTitel.shortAddress.Wert);
                            if (controlGear != null)
                            {
                                controlGear.randomHigh.ValidWert = MakeRandomByte();
                                controlGear.randomMid.ValidWert = MakeRandomByte();
                                controlGear.randomLow.ValidWert = MakeRandomByte();
                                controlGear.levelPhysMin.ValidWert = 85;
                                controlGear.levelMin.ValidWert = 85;
                                controlGear.levelMax.ValidWert = 254;
                                controlGear.version.ValidWert = 2;
                                controlGear.deviceType.ValidWert = 6;
                                controlGear.CheckDeviceType();                  // Damit die DeviceType-Element angelegt werden

                                if (controlGear.DeviceTitel != deviceTitel)     // Im älteren Rmn-Format ist das DeviceTitel in der letzten Versionen eingetragen
                                {
                                    // Das DeviceTitel vom TypeGear ändern, in alten Version kann das Titel bereits als anderes Device vergeben sein
                                    DeviceTitel oldDeviceTitel = controlGear.DeviceTitel;
                                    if (oldDeviceTitel != null)
                                    {
                                        // Removes the title the gear already carried and destroys
                                        // it, so the gear holds only the output's title.
                                        controlGear.Delete(oldDeviceTitel);
                                        oldDeviceTitel.Destroy();
                                    }
                                    controlGear.Add(deviceTitel);
                                }
                                MemoryBank_ControlGear memoryBankControlGear = controlGear.GetMemoryBank(0);
                                if (memoryBankControlGear != null)
                                {
                                    if (string.IsNullOrEmpty(gtinTxt) == false)
                                    {
                                        // The text is restored before parsing, so it stays even if
                                        // parsing fails and the bank is left unchanged.
                                        deviceTitel.xGtin.ValidText = gtinTxt;
                                        try
                                        {
                                            ulong gtin = ulong.Parse(gtinTxt);
                                            byte[] gtinArray = new byte[6];
                                            // Fills the 6-byte array from the last byte backwards,
                                            // giving big-endian order and dropping anything above
                                            // 48 bits. Example: 0x010203040506 gives 01 02 03 04
                                            // 05 06.
                                            for (int i = 5; i >= 0; i--)
                                            {
                                                gtinArray[i] = (byte)(gtin & 0xFF);
                                                gtin >>= 8;
                                            }
                                            memoryBankControlGear.SetMemoryValue(3, gtinArray);     // gtin
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    if (string.IsNullOrEmpty(serialTxt) == false)
                                    {
                                        deviceTitel.xSerialNumber.ValidText = serialTxt;
                                        // Only the text before the first '-' is parsed. Example:
                                        // "1234-5" parses 1234 = 0x04D2 and stores 00 00 00 00 00
                                        // 00 04 D2 at offset 11; a non-numeric part falls into the
                                        // catch and writes nothing.
                                        string[] serialTxtTab = serialTxt.Split(new char[] { '-' });
                                        if ((serialTxtTab != null) && (serialTxtTab.Length > 0))
                                        {
                                            try
                                            {
                                                ulong serial = ulong.Parse(serialTxtTab[0]);
                                                byte[] serialArray = new byte[8];
                                                for (int i = 7; i >= 0; i--)
                                                {
                                                    serialArray[i] = (byte)(serial & 0xFF);
                                                    serial >>= 8;
                                                }
                                                memoryBankControlGear.SetMemoryValue(11, serialArray);     // serialNumber
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    parAppOutput.SendChangeMessage("titel");
                }
            }
        }

        /// <summary>
        /// Makes a real control device instance for a virtual external input with a usable title.
        /// Only titles of the ControlInstance class are handled. Others just have their GTIN and
        /// serial number text cleared, and the change message is sent in every virtual case.
        /// </summary>
        public void MakeVirtualCouplerToReal(AppInput parAppInput)
        {
            DeviceTitel deviceTitel;
            string gtinTxt;
            string serialTxt;

            if (parAppInput != null)
            {
                if (parAppInput.IsExternDevice == true)
                {
                    if (parAppInput.IsVirtual == true)
                    {
                        deviceTitel = parAppInput.ConnectDeviceTitel;
                        if (deviceTitel != null)
                        {
                            if (deviceTitel.CheckUsable() == true)
                            {
                                gtinTxt = deviceTitel.xGtin.Text;
                                serialTxt = deviceTitel.xSerialNumber.Text;
                                deviceTitel.xGtin.Clear();
                                deviceTitel.xSerialNumber.Clear();

                                // For titles of any other class the texts stay cleared and nothing
                                // is created.
                                if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                                {
                                    DaliControlDevice.ControlInstance controlInstance = null;

                                    // neue Instanz, wenn notwendige auch neuen Master
                                    DaliControlDevice.ControlDevice controlDevice = null;
                                    controlDevice = this.application.daliUnit.controlDeviceContainer.GetDevice(deviceTitel.port.Wert, deviceTitel.shortAddress.Wert);
                                    // Makes the existing device large enough for the title's
                                    // channel. Example: channel 3 on a device with 2 instances
                                    // sets the size to 4 before that instance is fetched.
                                    if ((controlDevice != null) && (deviceTitel.channel.Wert >= controlDevice.instanceSize.Wert))
                                        controlDevice.SetInstanceSize((byte)(deviceTitel.channel.Wert + 1));

                                    controlInstance = this.application.daliUnit.controlDeviceContainer.GetMakeControlDeviceInstance(deviceTitel.port.Wert, deviceTitel.shortAddress.Wert, deviceTitel.channel.Wert);
                                    if (controlInstance != null)
                                    {
                                        controlDevice = controlInstance.controlDevice;
                                        if (controlDevice != null)
                                        {
                                            controlDevice.randomHigh.ValidWert = MakeRandomByte();
                                            controlDevice.randomMid.ValidWert = MakeRandomByte();
                                            controlDevice.randomLow.ValidWert = MakeRandomByte();

                                            // Adds a coupler title built from the instance's
                                            // title, and marks bank 0 offset 24 as 1 and offset 26
                                            // as 0, the same values MakeSingleInputDevic_Dali2
                                            // writes.
                                            DeviceTitel couplerTitel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, deviceTitel, 0);
                                            controlDevice.Add(couplerTitel);
                                            DaliControlDevice.MemoryBank_ControlDevice memoryBankControlDevice = controlDevice.GetMemoryBank(0);
                                            if (memoryBankControlDevice != null)
                                            {
                                                memoryBankControlDevice.SetMemoryValue(24, 1, false);             // IsActiv setzen
                                                memoryBankControlDevice.SetMemoryValue(26, 0, false);             // activ Index
                                            }
                                        }
                                        controlInstance.Add(deviceTitel);
                                        // The instance type comes from the input's class name. Any
                                        // other name leaves deviceType unchanged.
                                        switch (parAppInput.XmlName)
                                        {
                                            case "AppInput_CouplerButton":
                                                controlInstance.deviceType.ValidWert = 1;
                                                break;
                                            case "AppInput_CouplerPir":
                                                controlInstance.deviceType.ValidWert = 3;
                                                break;
                                            case "AppInput_CouplerLightSensor":
                                                controlInstance.deviceType.ValidWert = 4;
                                                break;

                                        }

                                        // Restores the texts only after the instance exists. If
                                        // GetMakeControlDeviceInstance returns null, they stay
                                        // cleared.
                                        deviceTitel.xGtin.ValidText = gtinTxt;
                                        deviceTitel.xSerialNumber.ValidText = serialTxt;
                                    }
                                }
                            }
                        }
                        parAppInput.SendChangeMessage("titel");
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugen einer Zufallszahl von 0-253.
        /// </summary>
        private byte MakeRandomByte()
        {
            // One generator is kept, so successive calls continue the same sequence instead of
            // creating a new instance on every call.
            if (this.rnd == null)
                this.rnd = new Random();
            return (byte)rnd.Next(0, 254);
        }
    }
}
