/*
 * Builds the coupler table that maps each input or control device either to an event list or to a
 * jump list, then writes it as one coupler section. The input-device MakeReady has to run before
 * the control-device one, because only it clears the shared jump list container.
 * UpdateJumpListAndMakeAllReady comes last: it finalises the jump lists, adds one coupler per jump
 * list and sorts everything. A device with one configured channel gets a coupler pointing straight
 * at its event list; each channel of a multi-channel device becomes a jump in that device's jump
 * list instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_CouplerContainer
    {
        private const byte locConMaxPortSize = 4;           // maximale Anzahl Port 0..3

        public List<Bralatix_Coupler> container;

        public Bralatix_CouplerContainer()
        {
            this.container = new List<Bralatix_Coupler>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        public bool AddCoupler(Bralatix_Coupler coupler)
        {
            this.container.Add(coupler);
            return (true);
        }

        // Port 255 means Udp
        public Bralatix_Coupler GetCoupler(byte port, byte shortAddress)
        {
            // no valid call
            if (((port >= locConMaxPortSize) && (port != 255)) || (((shortAddress >= 64)) || ((port == 255) && ((shortAddress >= 16)))))
                return null;

            // search for available
            foreach (Bralatix_Coupler bralatixCoupler in this.container)
            {
                // Get-or-create lookup: ports 0..3 accept short addresses 0..63, port 255 (UDP)
                // accepts 0..15, and anything else returns null. The MakeReady methods add
                // couplers through AddCoupler directly rather than through this lookup.
                if ((bralatixCoupler.port == port) && (bralatixCoupler.shortAddress == shortAddress))
                    return (bralatixCoupler);
            }

            // not found, create new element and return
            Bralatix_Coupler coupler = new Bralatix_Coupler(port, shortAddress);
            AddCoupler(coupler);
            return (coupler);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine("Coupler Container");
            foreach (Bralatix.Bralatix_Coupler element in this.container)
            {
                str.Append(element.ToString());
            }
            str.AppendLine("<-");
            
            return str.ToString();
        }

        /// <summary>
        /// Resolves each input channel's event list, then turns the channel into a direct coupler
        /// or a jump, and fills in a missing version: 2 for channels that became jumps, 1 for
        /// single-channel couplers.
        /// </summary>
        public void MakeReady(Bralatix_JumpListContainer jumpListContainer, DaliInputDevice.InputDeviceChannelConfigContainer channelConfigContainer, Bralatix_EventListContainer eventListContainer)
        {
            int loop;
            int count;
            DaliInputDevice.InputDeviceChannelConfig channelConfig = null;
            // Holds the entry from the previous pass and is updated for every entry, including
            // skipped ones, so each comparison is against the entry directly before.
            DaliInputDevice.InputDeviceChannelConfig channelConfigOld = null;
            Bralatix_Coupler bralatixCoupler = null;

            // Clearing here drops jumps left from any earlier run; the control-device overload
            // adds to the same container without clearing.
            jumpListContainer.Clear();


            // Each entry is compared only with the one before it, so entries of one device count
            // as one device only when they sit next to each other in the container's order after
            // MakeReady.
            channelConfigContainer.MakeReady();
            count = channelConfigContainer.Count;
            for (loop = 0; loop < count; loop++)
            {
                // set pointer
                channelConfig = (DaliInputDevice.InputDeviceChannelConfig)channelConfigContainer.GetElement(loop);

                // event name available, event number not set => read from container
                if (!channelConfig.eventListId.Valid && channelConfig.eventListName.Valid)
                {
                    // GetEventListId compares names case-insensitively; a result of 65535 means no
                    // match, so the id stays invalid and the entry is skipped below.
                    ushort index = eventListContainer.GetEventListId(channelConfig.eventListName.Text);
                    if (index != 65535)
                    {
                        channelConfig.eventListId.ValidWert = index;
                    }
                }

                // evaluate new data (not old!) with 0..32767 
                if (channelConfig.eventListId.Valid && (channelConfig.eventListId.Wert < 32768))
                {
                    // Only ids 0..32767 get here, since in a coupler higher values denote jump
                    // lists. Matching the previous entry means another channel of the same device.
                    if (channelConfig.IsInputDeviceEqual(channelConfigOld))
                    {
                        // jump only, always the same parent coupler
                        jumpListContainer.AddJump(channelConfig.port.Wert, channelConfig.shortAddress.Wert, 
                            channelConfig.channel.Wert, channelConfig.eventListId.Wert);
                        // old software generates missing version information
                        if (!channelConfig.version.Valid)
                            channelConfig.version.ValidWert = 2;
                    }
                    else
                    {
                        // new device only and multi device (e.g.thermo)
                        if (channelConfigContainer.GetInputDeviceChannelCount(channelConfig.port.Wert, channelConfig.shortAddress.Wert) > 1)
                        {
                            // The first channel of a device with more than one channel also
                            // becomes a jump, so every channel of that device is reached through
                            // the same jump list.
                            jumpListContainer.AddJump(channelConfig.port.Wert, channelConfig.shortAddress.Wert, 
                                channelConfig.channel.Wert, channelConfig.eventListId.Wert);

                            // old software generates missing version information
                            if (!channelConfig.version.Valid)
                                channelConfig.version.ValidWert = 2;
                        }
                        // new device and single device (e.g. panic, pir)
                        else
                        {
                            // need a coupler
                            bralatixCoupler = new Bralatix_Coupler(channelConfig.port.Wert, channelConfig.shortAddress.Wert);
                            // A single-channel device gets its own coupler holding the event list
                            // id itself, with no jump list in between.
                            bralatixCoupler.eventListId = channelConfig.eventListId.Wert;
                            AddCoupler(bralatixCoupler);

                            // measn old software, generates missing version information
                            if (!channelConfig.version.Valid)
                                channelConfig.version.ValidWert = 1;
                        }
                    }
                }

                // save old channel
                channelConfigOld = channelConfig;
            }
        }

        /// <summary>
        /// Same flow as the input-device overload, but for control device instances. Jump lists it
        /// creates carry the IEC flag, and a direct coupler gets bit 14 set. No version is filled
        /// in, and the jump list container is not cleared.
        /// </summary>
        public void MakeReady(Bralatix_JumpListContainer jumpListContainer, DaliControlDevice.ControlDeviceInstanceConfigContainer instanceConfigContainer, Bralatix_EventListContainer eventListContainer)
        {
            int loop;
            int count;
            DaliControlDevice.ControlDeviceInstanceConfig instanceConfig = null;
            DaliControlDevice.ControlDeviceInstanceConfig instanceConfigOld = null;
            Bralatix_Coupler bralatixCoupler = null;

            instanceConfigContainer.MakeReady();
            count = instanceConfigContainer.Count;
            for (loop = 0; loop < count; loop++)
            {
                // set pointer
                instanceConfig = (DaliControlDevice.ControlDeviceInstanceConfig)instanceConfigContainer.GetElement(loop);

                // event name available, event number not set => read from container
                if (!instanceConfig.eventListId.Valid && instanceConfig.eventListName.Valid)
                {
                    ushort index = eventListContainer.GetEventListId(instanceConfig.eventListName.Text);
                    if (index != 65535)
                    {
                        instanceConfig.eventListId.ValidWert = index;
                    }
                }

                // evaluate new data (not old!) only with 0..32767 
                if (instanceConfig.eventListId.Valid && (instanceConfig.eventListId.Wert < 32768))
                {
                    // The IEC flag passed to AddJump only takes effect when AddJump creates a new
                    // jump list; an existing list for the same port and address keeps its flag.
                    if (instanceConfig.IsInputDeviceEqual(instanceConfigOld))
                    {
                        // jump only, less flag set, always the same parent coupler
                        jumpListContainer.AddJump(instanceConfig.port.Wert, instanceConfig.shortAddress.Wert, instanceConfig.channel.Wert, instanceConfig.eventListId.Wert, true);
                    }
                    else
                    {
                        // new device only and multi device (e.g.thermo)
                        if (instanceConfigContainer.GetInputDeviceChannelCount(instanceConfig.port.Wert, instanceConfig.shortAddress.Wert) > 1)
                        {
                            // jump only, less flag set
                            jumpListContainer.AddJump(instanceConfig.port.Wert, instanceConfig.shortAddress.Wert, instanceConfig.channel.Wert, instanceConfig.eventListId.Wert, true);
                        }
                        // new device and single device (e.g. panic, pir)
                        else
                        {
                            // need a coupler, less flag set
                            bralatixCoupler = new Bralatix_Coupler(instanceConfig.port.Wert, instanceConfig.shortAddress.Wert);
                            bralatixCoupler.eventListId = instanceConfig.eventListId.Wert;
                            // Bit 14 marks this coupler the same way flagIecDevice marks jump-list
                            // couplers; e.g. event list 5 becomes 5 | 16384 = 16389, still below
                            // 32768 and so still an event list reference.
                            bralatixCoupler.eventListId |= 16384;         // 2^14;
                            AddCoupler(bralatixCoupler);
                        }
                    }
                }

                // save old channel
                instanceConfigOld = instanceConfig;
            }
        }

        /// <summary>
        /// Finalises the jump lists and gives each one a coupler whose id is 32768 plus the list's
        /// position, with bit 14 added for IEC lists; e.g. an IEC jump list at position 2 yields
        /// 32768 | 16384 | 2 = 49154 (0xC002).
        /// </summary>
        public void UpdateJumpListAndMakeAllReady(Bralatix_JumpListContainer jumpListContainer)
        {
            // sort and put the hidden channels behind
            jumpListContainer.MakeReady();

            // Positions are taken after jumpListContainer.MakeReady has sorted the lists, so each
            // coupler's index matches where its list sits in the written jump list section as long
            // as nothing reorders the jump lists afterwards.
            for (int loop = 0, max = jumpListContainer.Count; loop < max; loop++)
            {
                // one short address may have more then one jump list
                Bralatix_JumpList jumpList = jumpListContainer.GetJumpList(loop);
                Bralatix_Coupler bralatixCouper = new Bralatix_Coupler(jumpList.port, jumpList.shortAddress);
                bralatixCouper.eventListId = (UInt16)(32768 | loop);
                if (jumpList.flagIecDevice == true)
                    bralatixCouper.eventListId |= 16384;
                AddCoupler(bralatixCouper);
            }

            // sort the couplers
            this.container.Sort(CompareByIndex);
        }

        /// <summary>
        /// Uses the same ordering as the ballast sort, port then short address, so UDP couplers
        /// with port 255 come after those on ports 0..3.
        /// </summary>
        private static int CompareByIndex(Bralatix_Coupler x, Bralatix_Coupler y)
        {
            if (x.port < y.port)
            {
                return -1;
            }
            if (x.port == y.port)
            {
                if (x.shortAddress < y.shortAddress)
                {
                    return -1;
                }
                else if (x.shortAddress > y.shortAddress)
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }

            return 0;
        }

        public void WriteToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 len;

            // no data
            if (this.container.Count == 0)
            {
                // nothing to do
                return;
            }

            // 4 Byte (2 Byte + 2 Byte = 4)
            len = (UInt32)this.container.Count * BralatixConst.CouplerSize;

            // Couplers
            stream.WriteByte(Bralatix.BralatixConst.HeaderType_Coupler);
            // The payload is 4 bytes per coupler; e.g. 5 couplers give a length of 20, followed by
            // the count 5 and the element size 4.
            Common.Binary.SetUInt32(buffer, 0, len);
            stream.Write(buffer, 0, 4);
            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);
            Common.Binary.SetUInt16(buffer, 0, BralatixConst.CouplerSize);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_Coupler eventList in this.container)
            {
                eventList.WriteToMemoryStream(stream);
            }
        }
    }
}
