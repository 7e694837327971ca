/*
 * Keeps the input channels of DALI input devices and drives the bus search and the data scan over
 * them. A per-device instance holds that device's channels and stores them in XML, while a
 * port-level instance built from a DaliPortContainer collects channels across devices and owns the
 * Progress. Search sends one eight-command sequence per block of eight addresses, and
 * DlgSearchDevicesSequenceResult handles each reply, creates, resizes or deletes devices and
 * chains the next block until SearchFinished fires the result callback. Scan may run Search first
 * with StartScanAfterSearch as its callback, then hands the work to ScanManagerPorts. The Master_
 * methods store a device-wide reply and copy it to every channel.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace DaliInputDevice
{
    public class InputChannelContainer : Element
    {
        /// <summary>
        /// Set only by the per-device constructor; SetChannelSize and the Master_ methods use it
        /// for new channels, error entries and device-title updates.
        /// </summary>
        InputDevice inputDevice;

        /// <summary>
        /// Set only by the port-level constructor; Search and Scan return false while it or
        /// inputDeviceContainer is null, and inputDeviceContainer must be assigned from outside
        /// after construction.
        /// </summary>
        public DaliPortContainer daliPortContainer;
        public InputDeviceContainer inputDeviceContainer;
        DataChangeLog dataChangeLog;

        /// <summary>
        /// Device-wide values filled from DALI replies by the Master_ methods; once a reply is
        /// valid, its value is also written into each channel's matching field.
        /// </summary>
        public ValidByte plugAndPlayType = new ValidByte();
        public ValidByte resolution = new ValidByte();

        public ValidUInt16 configurationFeature = new ValidUInt16();
        public ValidUInt16 configurationId = new ValidUInt16();
        public ValidByte displayValue = new ValidByte();
        public ValidBool signalMode = new ValidBool();

        /// <summary>
        /// Created only by the port-level constructor, so only that instance can search or scan;
        /// the per-device instance leaves it null.
        /// </summary>
        Progress progress;
        public Progress Progress { get { return progress; } }

        /// <summary>
        /// Set by SearchCancel(false) and read at the next sequence result, which then ends the
        /// search with a failed result instead of sending the next block.
        /// </summary>
        bool searchCancel;
        /// <summary>
        /// Counts handled sequence results over all ports; the search ends once it reaches
        /// searchStepCount, which is eight per selected port.
        /// </summary>
        uint searchActualStep;
        uint searchStepCount;
        /// <summary>
        /// Called by SearchFinished with the outcome; Scan sets it to StartScanAfterSearch so that
        /// a completed search leads into the scan.
        /// </summary>
        ScanResultEventHandler searchResult;

        /// <summary>
        /// The same delegate instance is kept across searches so that the unsubscribe in
        /// SearchFinished removes exactly the handler Search added.
        /// </summary>
        public CancelProgressEventHandler dlgSearchCancelProgressEventHandler;

        /// <summary>
        /// True while Search runs as the first stage of Scan; Search then keeps the progress layout
        /// that Scan has set up, with slot 0 for the search and one slot per port after it.
        /// </summary>
        bool scanAfterSearch;
        /// <summary>
        /// Scan parameters are kept in fields because StartScan may run later, from the search
        /// callback, instead of straight from Scan.
        /// </summary>
        uint scanPortMask;
        DataItemDiscriptorList scanDataItemListList;
        ScanResultEventHandler scanResult;
        bool scanDontScanPlugPlayTypeZero;

        /// <summary>
        /// Sets the identity flags shared by both constructors; storeContainerInXml is set
        /// separately by each of them.
        /// </summary>
        public void Init()
        {
            this.xmlName = "InputChannelContainer";
            this.name = "Channels";
            this.isOnlyContainer = true;
            this.isClearable = true;
        }

        /// <summary>
        /// Per-device form: it starts with channel 1 already present, because SetChannelSize never
        /// shrinks below one channel.
        /// </summary>
        public InputChannelContainer(InputDevice inputDevice, DataChangeLog dataChangeLog)
        {
            Init();
            this.storeContainerInXml = true;
            this.inputDevice = inputDevice;
            this.dataChangeLog = dataChangeLog;

            InputChannel inputChannel;
            inputChannel = new InputChannel(inputDevice, 1, dataChangeLog, true);
            this.Add(inputChannel, TypeMessageFilter.All);
        }

        /// <summary>
        /// Port-level form: it is not stored in XML and starts empty; it gets a Progress so it can
        /// run Search and Scan.
        /// </summary>
        public InputChannelContainer(DaliPortContainer daliPortContainer)
        {
            Init();
            this.storeContainerInXml = false;
            this.daliPortContainer = daliPortContainer;
            this.progress = new Progress();
        }

        /// <summary>
        /// Resizes to channelSize channels, numbered from 1. Shrinking to 0 still keeps one
        /// channel. Growing stops at 127. Example: with 4 channels, size 2 deletes indexes 3 and
        /// then 2; with 1 channel, size 3 adds channels 2 and 3.
        /// </summary>
        public void SetChannelSize(byte channelSize)
        {
            if (channelSize < container.Count)
            {
                if (channelSize == 0)
                {
                    channelSize = 1; //channel 0 ist wegen der Broadcastelemente (SetSceneValues, ...) immer vorhanden
                }

                // The loop counts down from the end so deletions do not shift indexes still to be
                // visited; channelSize is at least 1 here, so the byte counter never wraps below
                // zero.
                for (byte i = (byte)(container.Count - 1); i >= channelSize; i--)
                {
                    Delete(this.container[i]);
                }
            }

            if (channelSize > container.Count)
            {
                if (channelSize > 127)
                {
                    channelSize = 127;
                }

                for (byte i = (byte)container.Count; i < channelSize; i++)
                {
                    InputChannel inputChannel;

                    // A new channel number is its index plus one, so index 1 becomes channel 2.
                    inputChannel = new InputChannel(inputDevice, (byte)(i + 1), this.dataChangeLog, true);
                    this.Add(inputChannel);
                }
            }
        }

        /// <summary>
        /// Syncs this port-level collection with one device: it first drops that device's channels
        /// whose number exceeds the device's channelSize, then adds each of the device's channels
        /// not yet present, so the same channel object sits in both containers.
        /// </summary>
        public void UpdateChannelSize(InputDevice inputDevice)
        {
            if (this.container != null && this.container.Count > 0)
            {
                // Walking backwards keeps indexes valid while Delete removes entries.
                for (int i = this.container.Count - 1; i >= 0; i--)
                {
                    InputChannel inputChannel = (InputChannel)this.GetElement(i);
                    if (inputChannel.inputDevice == inputDevice)
                    {
                        if (inputChannel.channel.Wert > inputDevice.channelSize.Wert)
                        {
                            Delete(inputChannel);
                        }
                    }
                }
            }

            for (int i = 0; i < inputDevice.inputChannelContainer.Count; i++)
            {
                InputChannel inputChannel = inputDevice.inputChannelContainer.GetElement(i) as InputChannel;
                if (inputChannel != null)
                {
                    if (container != null)
                    {
                        if (!container.Contains(inputChannel))
                        {
                            this.Add(inputChannel, TypeMessageFilter.All);
                        }
                    }
                    else
                    {
                        this.Add(inputChannel, TypeMessageFilter.All);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the channel titles as no longer existing and empties this container, then does the
        /// same for the linked device container if there is one.
        /// </summary>
        public override void DestroyContainer(bool blockToStringMessage)
        {
            DestroyContainerBase(blockToStringMessage);
            if (inputDeviceContainer != null)
            {
                inputDeviceContainer.DestroyContainerBase(blockToStringMessage);
            }
        }

        /// <summary>
        /// Each channel's DeviceTitel is flagged as not existing before the base destroy removes
        /// the channels, so the titles reflect that the channels are gone.
        /// </summary>
        public void DestroyContainerBase(bool blockToStringMessage)
        {
            for (int i = 0; i < Count; i++)
            {
                InputChannel inputChannel = GetElement(i) as InputChannel;

                if (inputChannel != null)
                {
                    DeviceTitel deviceTitel = inputChannel.DeviceTitel;
                    if (deviceTitel != null)
                    {
                        deviceTitel.existing.ValidWert = false;
                    }
                }
            }

            base.DestroyContainer(blockToStringMessage);
        }

        public override string ToString()
        {
            if (container == null || container.Count == 0)
            {
                return "No Channels";
            }
            else
            {
                return "Channel count: " + container.Count.ToString();
            }
        }

        /// <summary>
        /// Entry point for a plain search: it refuses to start without both containers and a
        /// Progress, or while the Progress is busy, and clears scanAfterSearch so the progress is
        /// reset to one slot.
        /// </summary>
        public bool Search(uint portMask, ScanResultEventHandler searchResult)
        {
            if (this.inputDeviceContainer == null || this.daliPortContainer == null || this.progress == null)
            {
                return false;
            }

            if (!this.progress.IsFree())
            {
                return false;
            }

            this.searchResult = searchResult;
            this.scanAfterSearch = false;
            return Search(portMask);
        }

        /// <summary>
        /// Counts the selected ports among the low 16 mask bits and allows eight sequence results
        /// per port. Example: mask 0b101 selects ports 0 and 2, giving 16 steps. A mask with none
        /// of those bits set returns false before anything is sent.
        /// </summary>
        public bool Search(uint portMask)
        {
            searchStepCount = 0;
            for (byte i = 0; i < 16; i++)
            {
                if ((portMask & (1 << i)) != 0)
                {
                    searchStepCount++;
                }
            }

            if (searchStepCount == 0)
            {
                return false;
            }

            searchStepCount *= 8;

            this.searchActualStep = 0;

            if (dlgSearchCancelProgressEventHandler == null)
            {
                dlgSearchCancelProgressEventHandler = this.SearchCancel;
            }

            // Subscribed here and unsubscribed in SearchFinished, so each search that is started
            // must end through SearchFinished.
            this.progress.OnCancelProgress += dlgSearchCancelProgressEventHandler;

            if (!scanAfterSearch)
            {
                this.progress.SetSize(1);
            }
            this.progress.SetStepCount(0, this.searchStepCount);
            this.progress.Start(this.SearchCancel);

            this.searchCancel = false;

            // The first block covers addresses 0 to 7. The tag records the block's start address
            // for the result handler. Each first byte is address << 1 | 1, so address 5 gives 11.
            byte address = 0;
            DaliSequence daliSequence = new DaliSequence(this.DlgSearchDevicesSequenceResult);
            daliSequence.tag = address;
            for (byte i = 0; i < 8; i++)
            {
                daliSequence.AddThreeByteCommand((byte)(address << 1 | 1), 192, 154, null);
                address++;
            }

            // The same first sequence goes to each port in the mask; a return of 0 is treated as
            // failure, and the progress is released.
            if (this.daliPortContainer.SendDaliSequence(daliSequence, portMask) == 0)
            {
                this.progress.Finished();
                return false;
            }

            return true;
        }

        /// <summary>
        /// With inAnyCase the search ends at once with a failed result; otherwise only the flag is
        /// set, and the pending sequence result stops the search.
        /// </summary>
        public void SearchCancel(bool inAnyCase)
        {
            if (inAnyCase)
            {
                SearchFinished(false);
                return;
            }

            this.searchCancel = true;
        }

        /// <summary>
        /// Runs once per finished eight-command sequence on one port. A bad result or a pending
        /// cancel ends the whole search as failed. Otherwise the step advances and each of the
        /// eight replies is applied to the device at tag + i.
        /// </summary>
        public void DlgSearchDevicesSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            if (result != TypeSequenceResult.Ok || searchCancel)
            {
                SearchFinished(false);
                return;
            }

            InputDevice inputDevice;

            byte address = 0;
            try
            {
                // If the tag is not a byte, the cast throws and the result is dropped without
                // advancing the step.
                address = (byte)sequence.tag;
            }
            catch
            {
                return;
            }

            this.searchActualStep++;
            if (this.progress != null)
            {
                this.progress.SetStep(0, this.searchActualStep);
            }

            for (byte i = 0; i < 8; i++)
            {
                // A Value reply gets or creates the device and uses the reply as its channel
                // count. An Invalid reply creates the device only if it is missing. Any other
                // reply deletes an existing device at that address. Inside the switch, continue
                // moves straight on to the next reply.
                switch (sequence.GetReplyType(i))
                {
                    case TypeReply.Value:
                        inputDevice = inputDeviceContainer.GetDevice(port, (byte)(address + i));
                        if (inputDevice == null)
                        {
                            inputDevice = inputDeviceContainer.GetMakeDevice(port, (byte)(address + i));
                        }

                        if (inputDevice == null)
                        {
                            continue;
                        }
                        inputDevice.SetChannelSize(sequence.GetReplyValue(i));
                        break;

                    case TypeReply.Invalid:
                        inputDevice = inputDeviceContainer.GetDevice(port, (byte)(address + i));
                        if (inputDevice != null)
                        {
                            continue;
                        }

                        inputDevice = inputDeviceContainer.GetMakeDevice(port, (byte)(address + i));
                        break;

                    default:
                        inputDevice = inputDeviceContainer.GetDevice(port, (byte)(address + i));
                        if (inputDevice != null)
                        {
                            this.inputDeviceContainer.Delete(inputDevice);
                        }
                        break;
                }
            }

            // Blocks start at 0, 8 and so on up to 56; a tag of 48 is below 55 and chains the
            // block 56 to 63, while 56 ends this port after eight blocks. Only the port that
            // answered gets the next sequence.
            if (address < 55)
            {
                address += 8;

                DaliSequence daliSequence = new DaliSequence(this.DlgSearchDevicesSequenceResult);
                daliSequence.tag = address;
                for (byte i = 0; i < 8; i++)
                {
                    daliSequence.AddThreeByteCommand((byte)(address << 1 | 1), 192, 154, null);
                    address++;
                }

                DaliPort daliPort = (DaliPort)this.daliPortContainer.GetElement(port);
                if (daliPort != null)
                {
                    daliPort.SendSequence(daliSequence);
                }
            }
            else
            {
                // Ports run in parallel, so the search ends only when the last port has delivered
                // its eighth result.
                if (this.searchActualStep >= this.searchStepCount)
                {
                    this.SearchFinished(true);
                }
            }
        }

        /// <summary>
        /// Releases the progress, reports the outcome with this element's own tag, and removes the
        /// cancel handler added by Search.
        /// </summary>
        void SearchFinished(bool ok)
        {
            this.progress.Finished();

            if (searchResult != null)
            {
                searchResult(ok, tag);
            }

            this.progress.OnCancelProgress -= dlgSearchCancelProgressEventHandler;
        }

        /// <summary>
        /// Callback used by Scan after its search stage: success starts the scan, and failure
        /// releases the progress.
        /// </summary>
        void StartScanAfterSearch(bool ok, object tag)
        {
            if (ok)
            {
                StartScan();
            }
            else
            {
                progress.Finished();
            }
        }

        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult)
        {
            return Scan(portMask, scanDataItemListList, scanResult, false);
        }

        /// <summary>
        /// Refuses to start while the progress is busy, without a device container, without an
        /// online adapter, or with no data items. The progress gets one slot per port plus slot 0.
        /// Port i uses slot 1 + i with items × channels steps, so 3 items and 4 channels on port 0
        /// give 12 steps.
        /// </summary>
        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult, bool propDontScanPlugPlayTypeZero)
        {
            if (progress == null || !progress.IsFree())
            {
                return false;
            }

            if (inputDeviceContainer == null)
            {
                return false;
            }

            if (daliPortContainer == null || daliPortContainer.daliUnit == null || daliPortContainer.daliUnit.adapter == null || !daliPortContainer.daliUnit.adapter.isOnline.Wert)
            {
                return false;
            }

            if (scanDataItemListList == null || scanDataItemListList.Count == 0)
            {
                return false;
            }

            this.scanPortMask = portMask;
            this.scanDataItemListList = scanDataItemListList;
            this.scanResult = scanResult;

            //Progress reset
            progress.SetSize((byte)(daliPortContainer.Count + 1));
            progress.Clear();

            byte portCount = 0;
            for (byte i = 0; i < daliPortContainer.Count; i++)
            {
                if ((portMask & (1 << i)) != 0)
                {
                    portCount++;
                    int inputChannelCount = GetPortInputChannelCount(i);
                    progress.SetStepCount((byte)(1 + i), (uint)(this.scanDataItemListList.Count * inputChannelCount));
                }
            }
            if (portCount == 0)
            {
                progress.Clear();
                return false;
            }

            // An empty collection means the devices have not been found yet, so the scan waits for
            // a search to finish.
            if (this.Count == 0)
            {
                //Die Adapater-Ports werden vor dem Scan nach DALI-Geräten durchsucht.

                this.scanAfterSearch = true;
                // The handler is assigned before Search sends its first sequences. It must be
                // in place before the first sequence result calls SearchFinished.
                searchResult = StartScanAfterSearch;
                scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
                if (Search(this.scanPortMask))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Channels are already known, so the search is skipped and the scan starts at
                // once.
                this.scanAfterSearch = false;
                this.scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;

                StartScan();
                return true;
            }
        }

        /// <summary>
        /// Still does nothing if the search found no channels. ScanManagerPorts receives the stored
        /// parameters and DlgGetProgressChannelItemCount so it can size the per-port progress
        /// slots.
        /// </summary>
        public void StartScan()
        {
            if (Count == 0)
            {
                return;
            }

            ScanManagerPorts scanManagerPorts;
            scanManagerPorts = new ScanManagerPorts(scanDataItemListList, this, daliPortContainer, scanPortMask, null, scanResult, progress, 1, scanDontScanPlugPlayTypeZero, DlgGetProgressChannelItemCount);
            scanManagerPorts.Start();
        }

        /// <summary>
        /// Counts the channels whose device has a valid port equal to the slot index minus one,
        /// which matches Scan's layout where port i uses slot 1 + i.
        /// </summary>
        int DlgGetProgressChannelItemCount(int parProgressChannelIndex)
        {
            int itemCount = 0;
            for (int i = 0; i < Count; i++)
            {
                InputChannel inputChannel = GetElement(i) as InputChannel;
                if (inputChannel != null && inputChannel.inputDevice != null && inputChannel.inputDevice.port.Valid && (inputChannel.inputDevice.port.Wert + 1 == parProgressChannelIndex))
                {
                    itemCount++;
                }
            }
            return itemCount;
        }

        public void RemoveChannelsWithoutPlugAndPlayType()
        {
        }

        /// <summary>
        /// Writes the same display value, with a change-log entry, into each channel; every element
        /// must be an InputChannel, or the cast throws.
        /// </summary>
        public void SetMaster_DisplayValue_SetWertWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, byte wert)
        {
            foreach (Element element in container)
            {
                ((InputChannel)element).displayValue.SetWertWithChangeLog(parAbsoluteTime, time, triggerElement, wert);
            }
        }

        public void SetMaster_ConfigurationId_SetWertWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, ushort wert)
        {
            foreach (Element element in container)
            {
                ((InputChannel)element).configurationId.SetWertWithChangeLog(parAbsoluteTime, time, triggerElement, wert);
            }
        }

        public void SetMaster_SignalEnabled_SetWertWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, bool wert)
        {
            foreach (Element element in container)
            {
                ((InputChannel)element).signalMode.SetWertWithChangeLog(parAbsoluteTime, time, triggerElement, wert);
            }
        }

        /// <summary>
        /// Stores the reply, and if it is valid and not 255, copies the type into each channel. On
        /// units without IotBoard, the device titles of device versions up to 1 are also refreshed
        /// per channel.
        /// </summary>
        public void Master_PlugAndPlayType_ClearSetReplayWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            plugAndPlayType.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (plugAndPlayType.Valid && plugAndPlayType.Wert != 255)
            {
                foreach (InputChannel inputChannel in container)
                {
                    inputChannel.plugPlayType.ValidWert = plugAndPlayType.Wert;

                    // The unit is reached through this device's inputDeviceContainer, so this
                    // method belongs to the per-device instance.
                    DaliCommunication.DaliUnit_Base daliUnitBase = this.inputDevice.inputDeviceContainer.daliPortContainer.daliUnit;
                    bool onlyPlugPlayTypeMediaMode = false;
                    if (daliUnitBase != null)
                    {
                        if (!daliUnitBase.IotBoard || onlyPlugPlayTypeMediaMode)
                        {
                            if (inputDevice != null && inputDevice.inputDeviceContainer != null && inputDevice.inputDeviceContainer.deviceTitelContainer != null && inputDevice.version.Wert <= 1)
                            {
                                inputDevice.inputDeviceContainer.deviceTitelContainer.UpdateInputDeviceChannel(inputChannel);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A valid reply other than 255 overwrites each channel's resolution; an invalid reply
        /// leaves the channels unchanged.
        /// </summary>
        public void Master_Resolution_ClearSetReplayWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            resolution.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (resolution.Valid && resolution.Wert != 255)
            {
                foreach (Element element in container)
                {
                    ((InputChannel)element).resolution.ValidWert = resolution.Wert;
                }
            }
        }

        /// <summary>
        /// Only the high byte is stored here; channels are updated by the low-byte call, so the
        /// high call must come first.
        /// </summary>
        public void Master_ConfigurationFeature_ClearSetReplayHighWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            configurationFeature.ClearSetReplayHighWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
        }

        /// <summary>
        /// Completes the 16-bit value and, if it is valid and not 65535, copies it into each
        /// channel.
        /// </summary>
        public void Master_ConfigurationFeature_ClearSetReplayLowWithChangeLog(Element triggerElement, TypeReply replyType, byte replyValue)
        {
            configurationFeature.SetReplayLowWithChangeLog(triggerElement, replyType, replyValue);
            if (configurationFeature.Valid && configurationFeature.Wert != 65535)
            {
                foreach (Element element in container)
                {
                    ((InputChannel)element).configurationFeature.ValidWert = configurationFeature.Wert;
                }
            }
        }

        /// <summary>
        /// High byte only, stored without touching the channels; the matching low-byte call
        /// finishes the value.
        /// </summary>
        public void Master_ConfigurationId_ClearSetReplayHighWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            configurationId.ClearSetReplayHighWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
        }

        /// <summary>
        /// Same two-step rule as the configuration feature: after the low byte, a valid value other
        /// than 65535 goes to each channel.
        /// </summary>
        public void Master_ConfigurationId_ClearSetReplayLowWithChangeLog(Element triggerElement, TypeReply replyType, byte replyValue)
        {
            configurationId.SetReplayLowWithChangeLog(triggerElement, replyType, replyValue);
            if (configurationId.Valid && configurationId.Wert != 65535)
            {
                foreach (Element element in container)
                {
                    ((InputChannel)element).configurationId.ValidWert = configurationId.Wert;
                }
            }
        }

        /// <summary>
        /// A valid display value other than 255 is copied to each channel.
        /// </summary>
        public void Master_DisplayValue_ClearSetReplayWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            displayValue.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (displayValue.Valid && displayValue.Wert != 255)
            {
                foreach (Element element in container)
                {
                    ((InputChannel)element).displayValue.ValidWert = displayValue.Wert;
                }
            }
        }

        /// <summary>
        /// True enables signal mode on each channel; false clears each channel's value instead of
        /// storing false.
        /// </summary>
        public void Master_SignalMode_ClearSetReplayWithChangeLog(System.DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            signalMode.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (signalMode.Valid)
            {
                foreach (InputChannel element in container)
                {
                    if (signalMode.Wert == true)
                    {
                        element.signalMode.ValidWert = true;
                    }
                    else
                    {
                        element.signalMode.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Like the change-log variant but without device titles: a timeout or invalid reply adds
        /// one error per device, because AddErrorIfNotExist skips a repeat, and valid types other
        /// than 255 go to each channel.
        /// </summary>
        public void Master_PlugAndPlayType_ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer parErrorContainer)
        {
            plugAndPlayType.ClearSetReplay(replyType, replyValue);
            switch (replyType)
            {
                case (TypeReply.Timeout):
                    if (parErrorContainer != null)
                    {
                        parErrorContainer.AddErrorIfNotExist("Missing DALI replay for device type", inputDevice);
                    }
                    break;
                case (TypeReply.Invalid):
                    if (parErrorContainer != null)
                    {
                        parErrorContainer.AddErrorIfNotExist("Invalid DALI replay for device type", inputDevice);
                    }
                    break;
            }
            if (plugAndPlayType.Valid && plugAndPlayType.Wert != 255)
            {
                foreach (InputChannel element in container)
                {
                    element.plugPlayType.ValidWert = plugAndPlayType.Wert;
                }
            }
        }

        /// <summary>
        /// The error container is also passed to ClearSetReplay. Timeout and invalid replies add a
        /// resolution error once per device before valid values are copied to the channels.
        /// </summary>
        public void Master_Resolution_ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer parErrorContainer)
        {
            resolution.ClearSetReplay(replyType, replyValue, parErrorContainer);
            switch (replyType)
            {
                case (TypeReply.Timeout):
                    if (parErrorContainer != null)
                    {
                        parErrorContainer.AddErrorIfNotExist("Missing DALI replay for resolution", inputDevice);
                    }
                    break;
                case (TypeReply.Invalid):
                    if (parErrorContainer != null)
                    {
                        parErrorContainer.AddErrorIfNotExist("Invalid DALI replay for resolution", inputDevice);
                    }
                    break;
            }
            if (resolution.Valid && resolution.Wert != 255)
            {
                foreach (InputChannel element in container)
                {
                    element.resolution.ValidWert = resolution.Wert;
                }
            }
        }

        /// <summary>
        /// Stores only the high byte; no channel is updated until SetReplayLow.
        /// </summary>
        public void Master_ConfigurationFeature_ClearSetReplayHigh(TypeReply replyType, byte replyValue, bool changeMessage)
        {
            configurationFeature.ClearSetReplayHigh(replyType, replyValue, changeMessage);
        }

        /// <summary>
        /// Unlike the change-log variant, this copies any valid value, 65535 included, into each
        /// channel.
        /// </summary>
        public void Master_ConfigurationFeature_SetReplayLow(TypeReply replyType, byte replyValue)
        {
            configurationFeature.SetReplayLow(replyType, replyValue);
            if (configurationFeature.Valid)
            {
                foreach (InputChannel element in container)
                {
                    element.configurationFeature.ValidWert = configurationFeature.Wert;
                }
            }
        }

        /// <summary>
        /// Port numbers here are zero-based, so Scan passes its loop index directly; each channel's
        /// device must be set, or the lookup throws.
        /// </summary>
        public int GetPortInputChannelCount(byte port)
        {
            int inputChannelCount = 0;
            if (container != null)
            {
                foreach (InputChannel inputChannel in container)
                {
                    if (inputChannel.inputDevice.port.Wert == port)
                    {
                        inputChannelCount++;
                    }
                }
            }
            return inputChannelCount;
        }

        /// <summary>
        /// Only InputChannel entries with a channel attribute above 0 are read, into the existing
        /// channel at index channel − 1; entries for channels not yet created are skipped, since
        /// nothing is created from XML.
        /// </summary>
        public override void ReadXmlElement(XmlReader reader)
        {
            Element element = null;

            if (reader.Xml.Name == "InputChannel")
            {
                byte channel = 0;
                if (reader.Xml.ReadAttrByteX("channel", ref channel) && channel > 0)
                {
                    element = GetElement(channel-1);
                }
            }

            if(element != null)
            {
                element.ReadXml(reader);
                // Channels with a valid guid are registered with the GuidConnectionContainer
                // carried in reader.Tag, if there is one.
                if (element.guid != null && element.guid.Valid)
                {
                    GuidConnectionContainer guidConnectionContainer = reader.Tag as GuidConnectionContainer;
                    if (guidConnectionContainer != null)
                    {
                        guidConnectionContainer.Add(element);
                    }
                }
            }
        }

        /// <summary>
        /// Returning null means the XML reader cannot create new child elements; channels come only
        /// from the constructors and SetChannelSize.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            return null;
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
        }

        /// <summary>
        /// Returns Nothing for every element; this is the default filter of this container.
        /// </summary>
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.Nothing;
        }
    }
}
