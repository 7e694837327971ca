/*
 * Holds the control instances (channels) of either one control device or, in scanning mode, of all
 * devices across the DALI ports. It forwards values read once for the whole device, such as
 * plug-and-play type, resolution and signal mode, to every instance it holds. The constructor
 * picks the role. The device constructor stores the device and change log and enables XML storage.
 * The port constructor sets up Progress and enables Scan. Scan sizes the progress per port, runs a
 * device search first if no instances are present, and then hands off to ScanManagerPorts. Other
 * code also reads the shared progress object through the Progress property.
 */
using System;
using Common;
using DaliCommunication;



namespace DaliControlDevice
{
    public class ControlInstanceContainer : Element
    {
        private ControlDevice controlDevice;
        public DaliPortContainer daliPortContainer;
        public ControlDeviceContainer controlDeviceContainer;

        private DataChangeLog dataChangeLog;

        private Progress progress;
        /// <summary>
        /// Only the port-container constructor creates this object, and Scan refuses to run while
        /// it is null.
        /// </summary>
        public Progress Progress { get { return progress; } }

        private uint scanPortMask;
        private DataItemDiscriptorList scanDataItemListList;
        private ScanResultEventHandler scanResult;
        private bool scanDontScanPlugPlayTypeZero;

        /// <summary>
        /// Common setup shared by all three constructors. It marks the object as a pure container
        /// whose contents can be cleared.
        /// </summary>
        public void Init()
        {
            xmlName = "ControlInstanceContainer";
            name = "ControlInstances";
            isOnlyContainer = true;
            isClearable = true;
        }

        /// <summary>
        /// Device-level values. When a reply arrives, the Master_* methods copy them into each
        /// instance.
        /// </summary>
        public ValidByte plugAndPlayType = new ValidByte(); // replay 255
        public ValidByte resolution = new ValidByte();
        public ValidUInt16 configurationFeature = new ValidUInt16();
        public ValidUInt16 configurationId = new ValidUInt16();
        public ValidByte displayValue = new ValidByte();
        public ValidBool signalMode = new ValidBool();


        public ControlInstanceContainer()
        {
            Init();
            storeContainerInXml = false;
        }

        public ControlInstanceContainer(ControlDevice controlDevice, DataChangeLog dataChangeLog)
        {
            Init();
            this.storeContainerInXml = true;

            this.controlDevice = controlDevice;
            this.dataChangeLog = dataChangeLog;
        }

        // for scanning
        public ControlInstanceContainer(DaliPortContainer parDaliPortContainer)
        {
            Init();
            storeContainerInXml = false;
            daliPortContainer = parDaliPortContainer;
            progress = new Progress();
        }

        /// <summary>
        /// Resizes to channelSize instances. When shrinking, it destroys elements from the highest
        /// index down, and exceptions from a single Destroy are swallowed so the loop still
        /// finishes. When growing, the target is capped at 127 and the new channels are numbered
        /// from the current Count. For example, Count 3 with channelSize 5 adds channels 3 and 4,
        /// and 200 is treated as 127.
        /// </summary>
        public void SetInstanceSize(byte channelSize)
        {
            if (channelSize < Count)
            {
                for (int i = Count - 1; i >= channelSize; i--)
                {
                    try
                    {
                        Element element = GetElement(i);
                        if (element != null) element.Destroy();
                    }
                    catch { }
                    ;

                }
            }
            if (channelSize > Count)
            {
                if (channelSize > 127) channelSize = 127;
                // The byte loop variable cannot wrap because channelSize is at most 127 here.
                for (byte i = (byte)Count; i < channelSize; i++)
                {
                    ControlInstance controlInstance = new ControlInstance(controlDevice, i, dataChangeLog, true);
                    Add(controlInstance);
                }
            }
        }

        /// <summary>
        /// Syncs this aggregate with one device. It first deletes that device's instances whose
        /// channel number is at or above the device's instanceSize, then adds any of the device's
        /// own instances not yet present. The delete loop runs from the end so removals do not
        /// shift indexes still to be visited.
        /// </summary>
        public void UpdateInstanceSize(ControlDevice controlDevice)
        {
            if (container != null && container.Count > 0)
            {
                for (int i = container.Count - 1; i >= 0; i--)
                {
                    ControlInstance channel = (ControlInstance)GetElement(i);
                    if (channel.controlDevice == controlDevice)
                    {
                        if (channel.channel.Wert >= controlDevice.instanceSize.Wert)
                        {
                            Delete(channel);
                        }
                    }
                }
            }

            for (int i = 0; i < controlDevice.controlInstanceContainer.Count; i++)
            {
                ControlInstance controlInstance = controlDevice.controlInstanceContainer.GetElement(i) as ControlInstance;
                if (controlInstance != null)
                {
                    if (container != null)
                    {
                        if (!container.Contains(controlInstance))
                        {
                            Add(controlInstance, TypeMessageFilter.All);
                        }
                    }
                    else
                    {
                        Add(controlInstance, TypeMessageFilter.All);
                    }
                }
            }
        }

        /// <summary>
        /// Also clears the linked device container through its base routine, so both containers are
        /// emptied together.
        /// </summary>
        public override void DestroyContainer(bool blockToStringMessage)
        {

            DestroyContainerBase(blockToStringMessage);

            if (controlDeviceContainer != null)
            {
                controlDeviceContainer.DestroyContainerBase(blockToStringMessage);
            }
        }

        /// <summary>
        /// Marks each instance's DeviceTitel as no longer existing before the base destroy removes
        /// the instances.
        /// </summary>
        public void DestroyContainerBase(bool blockToStringMessage)
        {
            for (int i = 0; i < Count; i++)
            {

                ControlInstance instance = GetElement(i) as ControlInstance;
                if (instance != null)
                {
                    DeviceTitel deviceTitel = instance.DeviceTitel;
                    if (deviceTitel != null) deviceTitel.existing.ValidWert = false;
                }


            }

            base.DestroyContainer(blockToStringMessage);
        }

        public override string ToString()
        {
            if (container == null || container.Count == 0) return "No Channels";
            return "Channel count: " + container.Count.ToString();
        }

        /// <summary>
        /// Same as the five-argument overload, except instances whose plug-and-play type is zero
        /// are still scanned.
        /// </summary>
        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult)
        {
            return Scan(portMask, scanDataItemListList, scanResult, false);
        }

        /// <summary>
        /// Returns false, and starts nothing, unless the progress is free, the device container is
        /// linked, the adapter is online and at least one item is requested. It sets one progress
        /// slot per port plus one. Slot 1+i for each selected port i gets (items × instances on
        /// that port) steps. For example, 4 items and 3 instances on port 0 give slot 1 twelve
        /// steps.
        /// </summary>
        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult, bool propDontScanPlugPlayTypeZero)
        {
            if (progress == null || !progress.IsFree()) return false;

            if (controlDeviceContainer == null) return false;

            if (daliPortContainer == null || daliPortContainer.daliUnit == null || daliPortContainer.daliUnit.adapter == null || !daliPortContainer.daliUnit.adapter.isOnline.Wert) return false;

            if (scanDataItemListList == null || scanDataItemListList.Count == 0) return false;

            scanPortMask = portMask;
            this.scanDataItemListList = scanDataItemListList;
            this.scanResult = scanResult;

            progress.SetSize((byte)(daliPortContainer.Count + 1));
            progress.Clear();
            byte activePortCount = 0;
            for (byte i = 0; i < daliPortContainer.Count; i++)
            {
                // Bit i of portMask selects port i.
                if ((portMask & (1 << i)) != 0)
                {
                    activePortCount++;
                    int DeviceCount = GetPortControlInstanceCount(i);

                    progress.SetStepCount((byte)(1 + i), (uint)((this.scanDataItemListList.Count) * DeviceCount));

                }
            }

            // No selected port matched an existing port, so the progress is reset and nothing
            // starts.
            if (activePortCount == 0)
            {
                progress.Clear();
                return false;
            }

            // With no instances known yet, a device search runs first, and StartScanAfterSearch
            // continues the scan from its callback.
            if (Count == 0)
            {
                if (controlDeviceContainer.Search(scanPortMask, new ScanResultEventHandler(StartScanAfterSearch)))
                {

                    scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
                    return true;
                }
                else return false; ;
            }

            scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
            StartScan();
            return true;
        }




        /// <summary>
        /// Search callback. On success the scan proceeds. On failure the progress is finished so
        /// the next Scan call finds it free.
        /// </summary>
        private void StartScanAfterSearch(bool ok, object tag)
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


        //***********************************************************************
        public void StartScan()
        {
            // If the search found no instances, it returns without starting, and progress is left
            // as it is.
            if (Count == 0) return;
            ScanManagerPorts scanManagerPorts = new ScanManagerPorts(scanDataItemListList, this, daliPortContainer, scanPortMask, null, scanResult, progress, 1, scanDontScanPlugPlayTypeZero, new GetProgressChannelItemCountEventHandler(DlgGetProgressChannelItemCount));
            scanManagerPorts.Start();
        }

        /// <summary>
        /// Progress slot indexes are port + 1, matching the slots set in Scan. It counts the
        /// instances whose device port is valid and maps to the given slot. For example, slot 2
        /// counts instances on port 1.
        /// </summary>
        private int DlgGetProgressChannelItemCount(int parProgressChannelIndex)
        {
            int count = 0;
            for (int i = 0; i < Count; i++)
            {
                ControlInstance instance = GetElement(i) as ControlInstance;
                if (instance != null)
                {
                    if (instance.controlDevice != null)
                    {
                        if (instance.controlDevice.port.Valid)
                        {
                            if ((instance.controlDevice.port.Wert + 1) == parProgressChannelIndex)
                            {
                                count++;
                            }
                        }
                    }
                }
            }
            return count;
        }

        public void RemoveChannelsWithoutPlugAndPlayType()
        {
        }


        /// <summary>
        /// Writes the same signal-mode value, with change log, into every instance.
        /// </summary>
        public void SetMaster_SignalEnabled_SetWertWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, bool wert)
        {
            foreach (Element element in container)
            {
                ControlInstance channel = element as ControlInstance;
                channel.signalMode.SetWertWithChangeLog(parAbsoluteTime, time, triggerElement, wert);
            }
        }


        /// <summary>
        /// Stores the reply, then copies a valid value other than 255 to every instance. For
        /// devices whose version value is 1 or lower, it also refreshes each instance's title
        /// entry, when the title container is reachable.
        /// </summary>
        public void Master_PlugAndPlayType_ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            plugAndPlayType.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (plugAndPlayType.Valid && plugAndPlayType.Wert != 255)
            {
                foreach (ControlInstance element in container)
                {
                    element.plugPlayType.ValidWert = plugAndPlayType.Wert;

                    if (controlDevice != null && controlDevice.controlDeviceContainer != null && controlDevice.controlDeviceContainer.deviceTitelContainer != null)
                    {
                        if (controlDevice.version.Wert <= 1)
                        {
                            controlDevice.controlDeviceContainer.deviceTitelContainer.UpdateControlDeviceInstance(element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A valid resolution other than 255 is copied into every instance.
        /// </summary>
        public void Master_Resolution_ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            resolution.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (resolution.Valid && resolution.Wert != 255)
            {
                foreach (Element element in container)
                {
                    ControlInstance channel = element as ControlInstance;
                    channel.resolution.ValidWert = resolution.Wert;
                }
            }
        }

        /// <summary>
        /// A valid true sets every instance's signalMode to true. A valid false clears each
        /// instance's value, leaving it invalid rather than false.
        /// </summary>
        public void Master_SignalMode_ClearSetReplayWithChangeLog(DateTime parAbsoluteTime, uint time, Element triggerElement, TypeReply replyType, byte replyValue)
        {
            signalMode.ClearSetReplayWithChangeLog(parAbsoluteTime, time, triggerElement, replyType, replyValue);
            if (signalMode.Valid)
            {
                foreach (ControlInstance element in container)
                {

                    if (signalMode.Wert)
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
        /// Non-logging variant used during scans. Timeout and invalid replies are recorded once per
        /// device in the error container, if one is given. The instances are updated under the same
        /// rule as the logging variant, but without the title refresh.
        /// </summary>
        public void Master_PlugAndPlayType_ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer parErrorContainer)
        {
            plugAndPlayType.ClearSetReplay(replyType, replyValue);
            switch (replyType)
            {
                case TypeReply.Timeout: if (parErrorContainer != null) parErrorContainer.AddErrorIfNotExist("Missing DALI replay for device type", controlDevice); break;
                case TypeReply.Invalid: if (parErrorContainer != null) parErrorContainer.AddErrorIfNotExist("Invalid DALI replay for device type", controlDevice); break;
            }

            if (plugAndPlayType.Valid && plugAndPlayType.Wert != 255)
            {
                foreach (Element element in container)
                {
                    ControlInstance instance = element as ControlInstance;
                    instance.plugPlayType.ValidWert = plugAndPlayType.Wert;
                }
            }
        }







        /// <summary>
        /// Same pattern as the plug-and-play variant, applied to resolution. Here the error
        /// container is also passed on to ClearSetReplay.
        /// </summary>
        public void Master_Resolution_ClearSetReplay(TypeReply replyType, byte replyValue, ErrorContainer parErrorContainer)
        {
            resolution.ClearSetReplay(replyType, replyValue, parErrorContainer);
            switch (replyType)
            {
                case TypeReply.Timeout: if (parErrorContainer != null) parErrorContainer.AddErrorIfNotExist("Missing DALI replay for resolution", controlDevice); break;
                case TypeReply.Invalid: if (parErrorContainer != null) parErrorContainer.AddErrorIfNotExist("Invalid DALI replay for resolution", controlDevice); break;
            }

            if (resolution.Valid && resolution.Wert != 255)
            {
                foreach (Element element in container)
                {
                    ControlInstance instance = element as ControlInstance;
                    instance.resolution.ValidWert = resolution.Wert;
                }
            }
        }



        /// <summary>
        /// Counts the instances whose device is on the given port, compared by raw port value
        /// without checking its validity.
        /// </summary>
        public int GetPortControlInstanceCount(byte port)
        {
            int count = 0;
            if (container != null)
            {
                foreach (Element element in container)
                {
                    ControlInstance device = element as ControlInstance;
                    if (device.controlDevice.port.Wert == port)
                    {
                        count++;
                    }
                }
            }
            return count;
        }



        /// <summary>
        /// Only "ControlInstance" entries that carry a channel attribute are read, and they go into
        /// the existing element at that index. Entries for channels not yet present are skipped,
        /// since GetContainerElement never creates elements. Elements with a valid guid are
        /// registered in the reader's GuidConnectionContainer when the reader carries one.
        /// </summary>
        public override void ReadXmlElement(XmlReader reader)
        {
            Element element = null;
            if (reader.Xml.Name == "ControlInstance")
            {
                byte channel = 0;
                if (reader.Xml.ReadAttrByteX("channel", ref channel))
                {
                    element = GetElement(channel);
                }
            }
            if (element != null)
            {
                element.ReadXml(reader);

                if (element.guid != null && element.guid.Valid)
                {
                    GuidConnectionContainer guidContainer = reader.Tag as GuidConnectionContainer;
                    if (guidContainer != null) guidContainer.Add(element);
                }
            }
        }

        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            return null;
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.All;
        }
    }
}
