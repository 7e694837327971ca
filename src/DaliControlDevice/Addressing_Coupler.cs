/*
 * Builds and sends the addressing command sequences for control devices on one DALI port, filling
 * in the hooks that Addressing_Base declares. Every Send method creates a medium-priority
 * DaliSequence that reports through DaliSequenceResult, appends three-byte frames in a fixed
 * order, and returns what daliPort.SendSequence returns. The other hooks check found short
 * addresses against the unit's InputDeviceContainer and copy addressing results into its
 * ControlDeviceContainer. Both containers are reached through daliPort.adapter.daliUnit and looked
 * up by XML name.
 */
using System;
using DaliCommunication;

namespace DaliControlDevice
{
    public class Addressing_Coupler : Addressing_Base
    {
        /// <summary>
        /// Registers the port with the base class and tags this addresser with the ControlInstance
        /// title class.
        /// </summary>
        public Addressing_Coupler(DaliPort daliPort)
        {
            Init(daliPort, TypeDeviceTitelClass.ControlInstance);
        }

        /// <summary>
        /// Sends one fixed frame. Any reply goes to DaliSequenceResult, which every sequence in
        /// this class is built with.
        /// </summary>
        protected override bool SendAnyExistSequence()
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            tmpSequence.AddThreeByteCommand(0xFF, 0xFE, 0x30, null);

            return daliPort.SendSequence(tmpSequence);

        }

        /// <summary>
        /// Address bytes are formed as (short &lt;&lt; 1) | 1. For address 10 with queryMore set,
        /// two frames first go to the previous address 9 (byte 0x13), then one frame goes to
        /// address 10 (byte 0x15).
        /// </summary>
        protected override bool SendQueryRandomAddressSequence(byte address, bool queryMore)
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            if (queryMore == true)
            {
                tmpSequence.AddThreeByteCommand((byte)(((address - 1) << 1) | 0x01), 0xFE, 0x3A, null);
                tmpSequence.AddThreeByteCommand((byte)(((address - 1) << 1) | 0x01), 0xFE, 0x3B, null);
            }
            // Address 64 is past the last short address, so its own query is skipped. With
            // queryMore, 64 queries only 63; without queryMore, 64 sends an empty sequence.
            if (address < 64)
            {
                tmpSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xFE, 0x39, null);
            }
            return daliPort.SendSequence(tmpSequence);

        }

        protected override bool SendInitialiseSequence(byte address)
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            // 0x7F is the default data byte, and only addresses 0 to 63 replace it. So any address
            // of 64 or more, e.g. 255, sends 0x7F.
            byte broadcast = 0x7F;
            if (address < 64)
            {
                broadcast = address;
            }
            // The opening frame is the same one SendTerminateSequence sends, and the 0x01 frame
            // that follows is repeated back to back.
            tmpSequence.AddThreeByteCommand(0xC1, 0x00, 0x00, null);
            tmpSequence.AddThreeByteCommand(0xC1, 0x01, broadcast, null);
            tmpSequence.AddThreeByteCommand(0xC1, 0x01, broadcast, null);

            return daliPort.SendSequence(tmpSequence);
        }

        /// <summary>
        /// Sends the same 0x02 frame twice and nothing else.
        /// </summary>
        public override bool SendRandomSequence()
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            tmpSequence.AddThreeByteCommand(0xC1, 0x02, 0x00, null);
            tmpSequence.AddThreeByteCommand(0xC1, 0x02, 0x00, null);

            return daliPort.SendSequence(tmpSequence);
        }

        /// <summary>
        /// Combines SendRandomSequence's doubled frame with three queries to one short address. The
        /// address is not range-checked here: values of 128 or more wrap when cast to byte, e.g.
        /// 128 gives 0x01.
        /// </summary>
        public override bool SendRandomAndQueryRandomAddressSequence(byte address)
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            tmpSequence.AddThreeByteCommand(0xC1, 0x02, 0x00, null);
            tmpSequence.AddThreeByteCommand(0xC1, 0x02, 0x00, null);
            tmpSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xFE, 0x39, null);
            tmpSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xFE, 0x3A, null);
            tmpSequence.AddThreeByteCommand((byte)((address << 1) | 0x01), 0xFE, 0x3B, null);

            return daliPort.SendSequence(tmpSequence);
        }
        protected override bool SendSearchStepSequence()
        {
            // tmpValue is shared by the three getters, and each getter overwrites it. A frame is
            // added only when its getter returns true, so one step carries zero to three of the
            // 0x05, 0x06 and 0x07 frames.
            byte tmpValue = 0;
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            if (GetNextSearchAddressHigh(ref tmpValue) == true)
            {
                tmpSequence.AddThreeByteCommand(0XC1, 0x05, tmpValue, null);
            }
            if (GetNextSearchAddressMid(ref tmpValue) == true)
            {
                tmpSequence.AddThreeByteCommand(0xC1, 0x06, tmpValue, null);
            }
            if (GetNextSearchAddressLow(ref tmpValue) == true)
            {
                tmpSequence.AddThreeByteCommand(0xC1, 0x07, tmpValue, null);
            }
            // Always appended after whichever search-address frames were added, so even a step
            // with none still sends this one frame.
            tmpSequence.AddThreeByteCommand(0xC1, 0x03, 0x00, null);

            return daliPort.SendSequence(tmpSequence);
        }

        protected override bool SendQueryShortAddressSequence()
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            tmpSequence.AddThreeByteCommand(0xC1, 0x0A, 0x00, null);
            return daliPort.SendSequence(tmpSequence);
        }

        /// <summary>
        /// The reply byte is returned unchanged as the short address.
        /// </summary>
        protected override byte AnalyseAnswerQueryShortAddress(byte parReplayValue)
        {
            return parReplayValue;
        }

        protected override bool SendSetShortAddressSequence(byte shortAddress)
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            // The data byte always equals shortAddress, and 255 is sent as 255.
            byte param = 0;
            if (shortAddress == 255)
            {
                param = 255;
            }
            else
            {
                param = shortAddress;
            }
            tmpSequence.AddThreeByteCommand(0xC1, 0x08, param, null);
            return daliPort.SendSequence(tmpSequence);
        }

        protected override bool SendWithdrawSequence()
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            tmpSequence.AddThreeByteCommand(0xC1, 0x04, 0x00, null);
            return daliPort.SendSequence(tmpSequence);
        }

        /// <summary>
        /// Sends the same frame that SendInitialiseSequence opens with.
        /// </summary>
        protected override bool SendTerminateSequence()
        {
            DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

            tmpSequence.AddThreeByteCommand(0xC1, 0x00, 0x00, null);
            return daliPort.SendSequence(tmpSequence);
        }


        /// <summary>
        /// Label this addresser gives the base class as its source text.
        /// </summary>
        protected override string GetSourceString()
        {
            return "Addressing Coupler";
        }

        /// <summary>
        /// Handles at most one match per call. It scans container from the last entry, and for the
        /// first short address the unit's InputDeviceContainer knows on this port it sends three
        /// frames, removes that entry and returns true. It returns false when nothing matches or a
        /// lookup is missing.
        /// </summary>
        protected override bool AddressSynchronisation()
        {
            DaliInputDevice.InputDeviceContainer unitInputDevice = null;

            if ((daliPort == null) || (daliPort.adapter == null) || (daliPort.adapter.daliUnit == null))
            {
                return false;
            }
            // Looked up by XML name on every call, so a unit without this container makes
            // synchronisation return false.
            unitInputDevice = daliPort.adapter.daliUnit.GetElementByXmlName("InputDeviceContainer") as DaliInputDevice.InputDeviceContainer;
            if (unitInputDevice == null)
            {
                return false;
            }
            if (container != null)
            {
                // Scanning from the end means the last matching entry is handled first.
                for (Int32 i = container.Count - 1; i >= 0; i--)
                {

                    if (unitInputDevice.GetDevice(daliPort.port, container[i].shortAddress) != null)
                    {
                        DaliSequence tmpSequence = new DaliSequence(TypePriority.Medium, DaliSequenceResult, true);

                        // Uses the same address byte rule as the queries: short address 3 gives
                        // 0x07.
                        byte Address = (byte)((container[i].shortAddress << 1) | 1);

                        // One 0xC1 0x30 frame carrying 255 is followed by the same device frame
                        // sent twice. These calls use the overload without the trailing argument.
                        tmpSequence.AddThreeByteCommand(0xC1, 0x30, 255);
                        tmpSequence.AddThreeByteCommand(Address, 0xFE, 0x14);
                        tmpSequence.AddThreeByteCommand(Address, 0xFE, 0x14);
                        daliPort.SendSequence(tmpSequence);

                        container.RemoveAt(i);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only checks whether the short address is registered for this port in the unit's
        /// InputDeviceContainer. A missing port, adapter, unit or container also gives false.
        /// </summary>
        protected override bool AddressExistInSynchronisation(byte parShortAddress)
        {
            DaliInputDevice.InputDeviceContainer unitInputDevice = null;

            if ((daliPort == null) || (daliPort.adapter == null) || (daliPort.adapter.daliUnit == null))
            {
                return false;
            }
            unitInputDevice = daliPort.adapter.daliUnit.GetElementByXmlName("InputDeviceContainer") as DaliInputDevice.InputDeviceContainer;
            if (unitInputDevice == null)
            {
                return false;
            }
            if (unitInputDevice.GetDevice(daliPort.port, parShortAddress) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies one addressing result into the unit's ControlDeviceContainer, but only while
        /// synchroniseContainer is set and the short address is 0 to 63. GetMakeDevice supplies the
        /// entry for that port and address.
        /// </summary>
        protected override void UpdateDevice(AddressingDeviceTitel device)
        {
            ControlDeviceContainer unitControlDevice = null;

            if (synchroniseContainer == false)
            {
                return;
            }
            if ((device == null) || (daliPort == null) || (daliPort.adapter == null) || (daliPort.adapter.daliUnit == null))
            {
                return;
            }
            unitControlDevice = daliPort.adapter.daliUnit.GetElementByXmlName("ControlDeviceContainer") as ControlDeviceContainer;
            if (unitControlDevice == null)
            {
                return;
            }
            if (device.shortAddress < 64)
            {
                ControlDevice controlDevice = unitControlDevice.GetMakeDevice(daliPort.port, device.shortAddress);
                // A multi result marks the device invalid, clears missingReply, sets invalidReply
                // and leaves the random address untouched. Otherwise the three random-address
                // bytes are stored and both reply flags are cleared.
                if (device.multi == true)
                {
                    controlDevice.SetInvalid();
                    controlDevice.missingReply.Clear();
                    controlDevice.invalidReply.ValidWert = true;
                    return;
                }
                controlDevice.randomHigh.ValidWert = device.randomHigh;
                controlDevice.randomMid.ValidWert = device.randomMid;
                controlDevice.randomLow.ValidWert = device.randomLow;
                controlDevice.missingReply.Clear();
                controlDevice.invalidReply.Clear();
            }
        }

        /// <summary>
        /// Takes three kinds of shortAddress. 0 to 63 or 255 removes that one device, 65535 removes
        /// every device on this port, and any other value, e.g. 100, does nothing.
        /// </summary>
        protected override void ClearDevice(int shortAddress)
        {
            ControlDeviceContainer unitControlDevice = null;

            if (synchroniseContainer == false)
            {
                return;
            }
            if ((daliPort == null) || (daliPort.adapter == null) || (daliPort.adapter.daliUnit == null))
            {
                return;
            }
            unitControlDevice = daliPort.adapter.daliUnit.GetElementByXmlName("ControlDeviceContainer") as ControlDeviceContainer;
            if (unitControlDevice == null)
            {
                return;
            }
            if ((shortAddress < 64) || (shortAddress == 255))
            {
                ControlDevice controlDevice = unitControlDevice.GetDevice(daliPort.port, (byte)shortAddress);

                if (controlDevice != null)
                {
                    // Each instance's title is marked not existing before the device's Destroy is
                    // called.
                    for (Int32 i = 0; i < controlDevice.controlInstanceContainer.Count; i++)
                    {
                        ControlInstance inst = controlDevice.controlInstanceContainer.GetElement(i) as ControlInstance;
                        if (inst != null)
                        {
                            DeviceTitel titel = inst.DeviceTitel;
                            if (titel != null)
                            {
                                titel.existing.ValidWert = false;
                            }
                        }
                    }
                    controlDevice.Destroy();
                }
            }
            else if (shortAddress == 65535)
            {
                unitControlDevice.DestroyAllDeviceOnPort(daliPort.port);
            }
        }
    }
}
