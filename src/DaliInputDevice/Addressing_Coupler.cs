/*
 * Runs the address assignment of DALI input devices on one DaliPort. Each method builds a
 * high-priority DaliSequence of three-byte frames and hands it to the port, and every sequence
 * sends its result to the inherited DaliSequenceResult handler. Many frames put the constant 255
 * in the middle byte, and short addresses are encoded as (address << 1) | 1. When
 * synchroniseContainer is set, UpdateDevice and ClearDevice copy addressing results into the
 * unit's InputDeviceContainer. AddressSynchronisation reads the ControlDeviceContainer and copies
 * control addresses onto input channels, one device per call.
 */
namespace DaliInputDevice
{
    public class Addressing_Coupler : DaliCommunication.Addressing_Base
    {
        /// <summary>
        /// Middle byte of the special frames below. SendInitialiseSequence also uses it as the
        /// third byte when the address is 64 or above.
        /// </summary>
        private const byte locConMidByte = 255;

        /// <summary>
        /// Hands the port and the InputChannel device class to the base Init.
        /// </summary>
        public Addressing_Coupler(DaliCommunication.DaliPort daliPort)
        {
            Init(daliPort, DaliCommunication.TypeDeviceTitelClass.InputChannel);
        }

        /// <summary>
        /// Sends one query frame to the fixed first byte 255 rather than to an encoded short
        /// address. Its reply is delivered to DaliSequenceResult.
        /// </summary>
        protected override bool SendAnyExistSequence()
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));
            locSequence.AddThreeByteCommand(locConMidByte, 0xC0, 0x90, null);
            return daliPort.SendSequence(locSequence);
        }


        /// <summary>
        /// Queries run across calls: with queryMore set, the C3 and C4 queries go to the previous
        /// address and C2 goes to the current one. Example: address 5 sends C3 and C4 to (4
        /// &lt;&lt; 1) | 1 = 0x09 and C2 to (5 &lt;&lt; 1) | 1 = 0x0B. Address 64 sends only C3 and
        /// C4 for 63 (0x7F), which ends the run.
        /// </summary>
        protected override bool SendQueryRandomAddressSequence(byte address, bool queryMore)
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            if (queryMore)
            {
                locSequence.AddThreeByteCommand((byte)(((address - 1) << 1) | 0x01), 0xC0, 0xC3, null);
                locSequence.AddThreeByteCommand((byte)(((address - 1) << 1) | 0x01), 0xC0, 0xC4, null);
            }

            if (address < 64)
            {
                locSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xC0, 0xC2, null);
            }

            return daliPort.SendSequence(locSequence);
        }

        /// <summary>
        /// Addresses 0 to 63 become (address &lt;&lt; 1) | 1, so 10 gives 0x15. Addresses of 64 or
        /// above keep the constant 255 in the third byte.
        /// </summary>
        protected override bool SendInitialiseSequence(byte address)
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            byte locChange = locConMidByte;

            if (address < 64)
            {
                locChange = (byte)((address << 1) | 0x01);
            }

            // Starts with the same 0xA1 frame that SendTerminateSequence sends, and only then adds
            // the initialise frames.
            locSequence.AddThreeByteCommand(0xA1, locConMidByte, 0x00, null);

            //initialise
            locSequence.AddThreeByteCommand(0xA5, locConMidByte, locChange, null);

            //send second time in order to get it work
            locSequence.AddThreeByteCommand(0xA5, locConMidByte, locChange, null);

            return daliPort.SendSequence(locSequence);
        }


        /// <summary>
        /// Sends the 0xA7 frame twice within one sequence. SendRandomAndQueryRandomAddressSequence
        /// starts with the same pair.
        /// </summary>
        public override bool SendRandomSequence()
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            locSequence.AddThreeByteCommand(0xA7, locConMidByte, 0x00, null);
            locSequence.AddThreeByteCommand(0xA7, locConMidByte, 0x00, null);

            return daliPort.SendSequence(locSequence);
        }

        /// <summary>
        /// Unlike SendQueryRandomAddressSequence, this method does not check that the address is
        /// below 64. All three queries go to the same address: 3 gives 0x07 for C2, C3 and C4.
        /// </summary>
        public override bool SendRandomAndQueryRandomAddressSequence(byte address)
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            locSequence.AddThreeByteCommand(0xA7, locConMidByte, 0x00, null);
            locSequence.AddThreeByteCommand(0xA7, locConMidByte, 0x00, null);

            locSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xC0, 0xC2, null);
            locSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xC0, 0xC3, null);
            locSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xC0, 0xC4, null);

            return daliPort.SendSequence(locSequence);
        }

        /// <summary>
        /// The three base getters share searchByte by ref. Each byte frame is added only when its
        /// getter returns true, so one step may send none, one, two or all three bytes. The closing
        /// 0xA9 frame is always appended.
        /// </summary>
        protected override bool SendSearchStepSequence()
        {
            byte searchByte = 0;
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            if (GetNextSearchAddressHigh(ref searchByte) == true)
            {
                locSequence.AddThreeByteCommand(0xB1, locConMidByte, searchByte, null);
            }

            if (GetNextSearchAddressMid(ref searchByte) == true)
            {
                locSequence.AddThreeByteCommand(0xB3, locConMidByte, searchByte, null);
            }

            if (GetNextSearchAddressLow(ref searchByte) == true)
            {
                locSequence.AddThreeByteCommand(0xB5, locConMidByte, searchByte, null);
            }

            locSequence.AddThreeByteCommand(0xA9, locConMidByte, 0x00, null);

            return daliPort.SendSequence(locSequence);
        }

        protected override bool SendQueryShortAddressSequence()
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            locSequence.AddThreeByteCommand(0xBB, locConMidByte, 0x00, null);
            return daliPort.SendSequence(locSequence);
        }

        protected override bool SendSetShortAddressSequence(byte shortAddress)
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            byte sendByte = 0;

            // 0xFF is passed on unchanged instead of encoded. Any other value is shifted, so 20
            // becomes (20 << 1) | 1 = 0x29.
            if (shortAddress == 0xFF) sendByte = 0xFF;
            else sendByte = (byte)((shortAddress << 1) | 0x01);

            locSequence.AddThreeByteCommand(0xB7, locConMidByte, sendByte, null);


            return daliPort.SendSequence(locSequence);
        }

        protected override bool SendWithdrawSequence()
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            locSequence.AddThreeByteCommand(0xAB, locConMidByte, 0x00, null);

            return daliPort.SendSequence(locSequence);
        }

        protected override bool SendTerminateSequence()
        {
            DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult));

            locSequence.AddThreeByteCommand(0xA1, locConMidByte, 0x00, null);

            return daliPort.SendSequence(locSequence);
        }

        protected override string GetSourceString()
        {
            return "Addressing Coupler";
        }

        /// <summary>
        /// Handles one entry per call. It scans the base container from the last entry down. For
        /// the first short address that also exists as a control device on this port, it sends a
        /// copy sequence, removes that entry and returns true. The caller repeats the call until it
        /// returns false. That happens when no entry matches, the container is null, or any link
        /// from the port to ControlDeviceContainer is missing.
        /// </summary>
        protected override bool AddressSynchronisation()
        {
            DaliControlDevice.ControlDeviceContainer locControlContainer = null;

            if (daliPort == null) return false;
            if (daliPort.adapter == null) return false; if (daliPort.adapter.daliUnit == null) return false;
            locControlContainer = daliPort.adapter.daliUnit.GetElementByXmlName("ControlDeviceContainer") as DaliControlDevice.ControlDeviceContainer;
            if (locControlContainer == null) return false;

            if (container != null)
            {
                for (int i = (container.Count - 1); i >= 0; i--)
                {
                    if (locControlContainer.GetDevice(daliPort.port, container[i].shortAddress) != null)
                    {
                        DaliCommunication.DaliSequence locSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.High, new DaliCommunication.DaliSequenceResultEventHandler(DaliSequenceResult), true);

                        // Same encoding as the other methods: short address 7 gives 0x0F.
                        byte sendByte = (byte)((container[i].shortAddress << 1) | 0x01);

                        // Copy
                        locSequence.AddThreeByteCommand(0xA3, locConMidByte, locConMidByte);
                        // copy ControlAddress to the same InputChannelAddress
                        locSequence.AddThreeByteCommand(sendByte, 0xC0, 0x80);
                        locSequence.AddThreeByteCommand(sendByte, 0xC0, 0x80);

                        // The entry is removed whatever SendSequence returns, so each matching
                        // address is attempted once.
                        daliPort.SendSequence(locSequence);

                        container.RemoveAt(i);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true only when the whole chain down to ControlDeviceContainer is present and it
        /// holds a device at parShortAddress on this port. Any null along the way gives false.
        /// </summary>
        protected override bool AddressExistInSynchronisation(byte parShortAddress)
        {
            DaliControlDevice.ControlDeviceContainer locControlContainer = null;

            if (daliPort == null) return false;
            if (daliPort.adapter == null) return false; if (daliPort.adapter.daliUnit == null) return false;
            locControlContainer = daliPort.adapter.daliUnit.GetElementByXmlName("ControlDeviceContainer") as DaliControlDevice.ControlDeviceContainer;
            if (locControlContainer == null) return false;

            if (locControlContainer.GetDevice(daliPort.port, parShortAddress) != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies one addressing result into the InputDeviceContainer. It acts only when
        /// synchroniseContainer is set and the short address is 0 to 63.
        /// </summary>
        protected override void UpdateDevice(DaliCommunication.AddressingDeviceTitel device)
        {
            if (synchroniseContainer == false) return;
            InputDeviceContainer locInputContainer = null;
            if (device == null) return;
            if (daliPort == null) return;

            if (daliPort.adapter == null) return;
            if (daliPort.adapter.daliUnit == null) return;

            locInputContainer = daliPort.adapter.daliUnit.GetElementByXmlName("InputDeviceContainer") as InputDeviceContainer;
            if (locInputContainer == null) return;

            if (device.shortAddress < 64)
            {
                InputDevice inputDevice = locInputContainer.GetMakeDevice(daliPort.port, device.shortAddress);

                // A multi result marks the entry invalid, clears missingReply and sets
                // invalidReply. It then returns before the random address bytes are copied.
                if (device.multi == true)
                {
                    inputDevice.SetInvalid();
                    inputDevice.missingReply.Clear();
                    inputDevice.invalidReply.ValidWert = true;
                    return;
                }
                
                // Otherwise the three random address bytes are stored and both reply error flags
                // are cleared.
                inputDevice.randomHigh.ValidWert = device.randomHigh;
                inputDevice.randomMid.ValidWert = device.randomMid;
                inputDevice.randomLow.ValidWert = device.randomLow;

                inputDevice.missingReply.Clear();
                inputDevice.invalidReply.Clear();
            }
        }

        /// <summary>
        /// Handles three cases. A value of 0 to 63 or 0xFF removes that single device, 0xFFFF
        /// removes every device on this port, and any other value does nothing.
        /// </summary>
        protected override void ClearDevice(int shortAddress)
        {
            if (synchroniseContainer == false) return;
            InputDeviceContainer locInputContainer = null;

            if (daliPort == null) return;

            if (daliPort.adapter == null) return;
            if (daliPort.adapter.daliUnit == null) return;

            locInputContainer = daliPort.adapter.daliUnit.GetElementByXmlName("InputDeviceContainer") as InputDeviceContainer;
            if (locInputContainer == null) return;

            if (shortAddress < 64 || shortAddress == 0xFF)
            {
                InputDevice device = locInputContainer.GetDevice(daliPort.port, (byte)shortAddress);
                if (device != null)
                {
                    // Each channel's DeviceTitel is flagged as no longer existing before Destroy
                    // runs, while the device's channels can still be reached.
                    for (int i = 0; i < device.inputChannelContainer.Count; i++)
                    {
                        InputChannel channel = device.inputChannelContainer.GetElement(i) as InputChannel;
                        if (channel != null)
                        {
                            DaliCommunication.DeviceTitel deviceTitel = channel.DeviceTitel;
                            if (deviceTitel != null) deviceTitel.existing.ValidWert = false;
                        }
                    }

                    device.Destroy();
                }
            }
            else if (shortAddress == 0xFFFF)
            {
                locInputContainer.DestroyAllDeviceOnPort(daliPort.port);
            }
        }

    }
}
