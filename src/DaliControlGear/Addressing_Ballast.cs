/*
 * Runs DALI addressing for control gear on one port. Each Send method builds a DaliSequence at
 * address priority, passing DaliSequenceResult, and returns what daliPort.SendSequence returns.
 * The sequences use the standard DALI special commands: terminate, initialise, randomise, compare,
 * withdraw, the search address bytes, program and query short address, and query random address.
 * The Addressing_Base overrides are driven through these steps. UpdateDevice and ClearDevice copy
 * addressing results into the unit's ControlGearContainer, but only when synchroniseContainer is
 * set and the port, adapter, unit and container are all present.
 */
using DaliCommunication;

namespace DaliControlGear
{
    public class Addressing_Ballast : Addressing_Base
    {
        public Addressing_Ballast(DaliPort daliPort) 
        {
            // Init ties this instance to the port and marks it as handling control gear.
            Init(daliPort, TypeDeviceTitelClass.ControlGear);
        }

        #region SendSequence

        /// <summary>
        /// Uses a broadcast address byte (0xFF), so a reply from any gear shows that at least one
        /// device is on the bus.
        /// </summary>
        protected override bool SendAnyExistSequence()
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);
            sequence.AddTwoByteCommand(0xFF, 0x90);     // ask for any exist device
            return daliPort.SendSequence(sequence);
        }

        /// <summary>
        /// Pipelines the reads: the middle and low random bytes of the previous short address go in
        /// the same sequence as the high byte of the current one.
        /// </summary>
        protected override bool SendQueryRandomAddressSequence(byte address, bool queryMore)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            if (queryMore)
            {
                // Example: address 5 with queryMore sends 0x09 (short address 4) for the middle
                // and low bytes, then 0x0B (short address 5) for the high byte.
                sequence.AddTwoByteCommand((byte)(((address - 1) << 1) | 1), 0xC3); // middle
                sequence.AddTwoByteCommand((byte)(((address - 1) << 1) | 1), 0xC4); // low
            }

            // Short addresses run only from 0 to 63. A call with 64 only finishes reading address
            // 63 and asks for no new high byte.
            if (address < 64)
            {
                sequence.AddTwoByteCommand((byte)((address << 1) | 1), 0xC2);   // high
            }

            return daliPort.SendSequence(sequence);
        }

        protected override bool SendInitialiseSequence(byte address)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);
            // 0xFF in INITIALISE selects all gear. A short address below 64 narrows it to that
            // device, so 3 becomes 0x07.
            byte searchAddress = 0xFF;

            if (address < 64)
            {
                searchAddress = (byte)((address << 1) | 1);
            }

            // TERMINATE is sent first so the devices leave any earlier addressing state before
            // they are initialised again.
            sequence.AddTwoByteCommand(0xA1, 0);
            // DALI accepts INITIALISE only when it is received twice, so the duplicate is
            // required.
            sequence.AddTwoByteCommand(0xA5, searchAddress);
            sequence.AddTwoByteCommand(0xA5, searchAddress);

            return daliPort.SendSequence(sequence);
        }

        public override bool SendRandomSequence()
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            // RANDOMISE, like INITIALISE, takes effect only when it is sent twice.
            sequence.AddTwoByteCommand(0xA7, 0);
            sequence.AddTwoByteCommand(0xA7, 0);
 
            return daliPort.SendSequence(sequence);
        }

        public override bool SendRandomAndQueryRandomAddressSequence(byte address)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            sequence.AddTwoByteCommand(0xA7, 0);
            sequence.AddTwoByteCommand(0xA7, 0);
            // Reads back the new high, middle and low random bytes of the given short address in
            // the same sequence. Address 2 gives 0x05.
            sequence.AddTwoByteCommand((byte)((address << 1) | 1), 0xC2);
            sequence.AddTwoByteCommand((byte)((address << 1) | 1), 0xC3);
            sequence.AddTwoByteCommand((byte)((address << 1) | 1), 0xC4);

            return daliPort.SendSequence(sequence);
        }

        protected override bool SendSearchStepSequence()
        {
            byte targetByte = 0;
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            // Each search address byte is sent only when its getter returns true, and targetByte
            // is reused for all three. COMPARE is always appended, so gear whose random address is
            // at or below the search address answers.
            if (GetNextSearchAddressHigh(ref targetByte))
            {
                sequence.AddTwoByteCommand(0xB1, targetByte);   // send search address high
            }

            if (GetNextSearchAddressMid(ref targetByte))
            {
                sequence.AddTwoByteCommand(0xB3, targetByte);   // send search address middle
            }

            if (GetNextSearchAddressLow(ref targetByte))
            {
                sequence.AddTwoByteCommand(0xB5, targetByte);   // send search address low
            }

            sequence.AddTwoByteCommand(0xA9, 0);                // send compare command

            return daliPort.SendSequence(sequence);
        }

        protected override bool SendQueryShortAddressSequence()
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            // Asks the currently selected gear for its short address.
            sequence.AddTwoByteCommand(0xBB, 0);

            return daliPort.SendSequence(sequence);
        }

        protected override bool SendSetShortAddressSequence(byte shortAddress)
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);
            byte tmp = 0;

            // 0xFF is passed through unchanged, which DALI treats as deleting the short address.
            // Any other value is encoded, so 10 becomes 0x15.
            if (shortAddress == 0xFF)
            {
                tmp = 0xFF;
            }
            else
            {
                tmp = (byte)((shortAddress << 1) | 1);
            }

            sequence.AddTwoByteCommand(0xB7, tmp);

            return daliPort.SendSequence(sequence);
        }

        protected override bool SendWithdrawSequence()
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            // WITHDRAW takes the gear that matched the compare out of the remaining search.
            sequence.AddTwoByteCommand(0xAB, 0);

            return daliPort.SendSequence(sequence);
        }

        protected override bool SendTerminateSequence()
        {
            DaliSequence sequence = new DaliSequence(TypePriority.Address, DaliSequenceResult);

            // TERMINATE ends the addressing mode.
            sequence.AddTwoByteCommand(0xA1, 0);

            return daliPort.SendSequence(sequence);
        }

        #endregion

        #region Device

        protected override string GetSourceString()
        {
            return "Addressing Gear";
        }

        /// <summary>
        /// Stores a found device in the container under this port and its short address. Devices at
        /// 64 or above are ignored.
        /// </summary>
        protected override void UpdateDevice(AddressingDeviceTitel device)
        {
            ControlGearContainer controlGearContainer = null;

            if (!synchroniseContainer)
            {
                return;
            }

            if (device == null || daliPort == null || daliPort.adapter == null || daliPort.adapter.daliUnit == null)
            {
                return;
            }

            controlGearContainer = daliPort.adapter.daliUnit.GetElementByXmlName("ControlGearContainer") as ControlGearContainer;

            if (controlGearContainer == null)
            {
                return;
            }

            if (device.shortAddress < 64)
            {
                ChangedDeviceInfoItem.TypeChangeState type = ChangedDeviceInfoItem.TypeChangeState.Nothing;

                // Checked before GetMakeControlGear, so New is reported only when no entry existed
                // before that call.
                if (controlGearContainer.GetDevice(daliPort.port, device.shortAddress) == null)
                {
                    type = ChangedDeviceInfoItem.TypeChangeState.New;
                }

                ControlGear controlGear = controlGearContainer.GetMakeControlGear(daliPort.port, device.shortAddress);

                // A multi device means several gear share the short address. Its entry is marked
                // invalid and the change becomes DoubleAddress instead of New.
                if (device.multi)
                {
                    controlGear.SetInvalid();
                    controlGear.missingReply.Clear();
                    controlGear.invalidReply.ValidWert = true;

                    type = ChangedDeviceInfoItem.TypeChangeState.DoubleAddress;
                }
                else
                {
                    // A single device has its random bytes stored and its missing and invalid
                    // reply states cleared.
                    controlGear.randomHigh.ValidWert = device.randomHigh;
                    controlGear.randomMid.ValidWert = device.randomMid;
                    controlGear.randomLow.ValidWert = device.randomLow;
                    controlGear.missingReply.Clear();
                    controlGear.invalidReply.Clear();
                }

                // Only new devices and double addresses are reported. An existing single device is
                // updated without a change entry.
                if (changedDeviceInfoContainer != null && type != ChangedDeviceInfoItem.TypeChangeState.Nothing)
                {
                    changedDeviceInfoContainer.AddChange(type, controlGear);
                }
            }
        }

        /// <summary>
        /// Removes container entries: one device for a short address below 64 or for 0xFF, and
        /// every device on this port for 0xFFFF. Other values do nothing.
        /// </summary>
        protected override void ClearDevice(int shortAddress)
        {
            ControlGearContainer controlGearContainer = null;

            if (!synchroniseContainer)
            {
                return;
            }

            if (daliPort == null || daliPort.adapter == null || daliPort.adapter.daliUnit == null)
            {
                return;
            }

            controlGearContainer = daliPort.adapter.daliUnit.GetElementByXmlName("ControlGearContainer") as ControlGearContainer;

            if (controlGearContainer == null)
            {
                return;
            }

            if ((shortAddress < 64) || (shortAddress == 0xFF))
            {
                ControlGear controlGear = controlGearContainer.GetDevice(daliPort.port, (byte)shortAddress);

                if (controlGear != null)
                {
                    // The device's DeviceTitel is marked as not existing and reported Missing
                    // before Destroy is called on the gear.
                    DeviceTitel deviceTitel = controlGear.DeviceTitel;

                    if (deviceTitel != null)
                    {
                        deviceTitel.SetExisting(false);

                        if (changedDeviceInfoContainer != null)
                        {
                            changedDeviceInfoContainer.AddChange(ChangedDeviceInfoItem.TypeChangeState.Missing, deviceTitel);
                        }
                    }

                    controlGear.Destroy();
                }
            }
            else if (shortAddress == 0xFFFF)
            {
                // 0xFFFF removes every device on this port.
                controlGearContainer.DestroyAllDeviceOnPort(daliPort.port);
            }
        }

        #endregion
    }
}
