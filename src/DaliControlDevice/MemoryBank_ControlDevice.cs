/*
 * Describes the memory layout of bank 0 of a control device as named data items at byte addresses.
 * It also supplies the DALI commands the MemoryBank base uses to select the bank, set the address
 * and query content. CheckForDeviceData passes the device to the title container once the whole
 * gtin, serialNumber or deviceIndex range holds valid bytes. Scan collects the names of all
 * descriptors and runs a ScanManager_List over them. Banks other than 0 get no descriptors, so a
 * scan of them has no items.
 */
using System;
using System.Xml.Serialization;

using Common;
using DaliCommunication;

namespace DaliControlDevice
{
    public class MemoryBank_ControlDevice : MemoryBank
    {
        public override DeviceDataProviderItem.DeviceClass DeviceClass
        {
            get
            {
                return (DeviceDataProviderItem.DeviceClass.IecCoupler);
            }
        }

        public MemoryBank_ControlDevice(ControlDevice controlDevice, byte bankNumber)
        {
            device = controlDevice;
            this.bankNumber = bankNumber;

            xmlName = "MemoryBank_ControlDevice";
            name = "ControlDevice, Bank " + this.bankNumber.ToString();

            switch (this.bankNumber)
            {
                case 0:
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress"), 0x00));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastMemoryBank"), 0x02));
                    // gtinInfo and gtin cover the same bytes, 0x03 to 0x08: once formatted as GTIN
                    // text and once raw. The version and hardwareVersion items also overlay their
                    // major and minor bytes in the same way.
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gtinInfo"), 0x03, 0x08, TypeMemoryStringFormat.GtinText));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gtin"), 0x03, 0x08));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("versionMajor"), 0x09));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("versionMinor"), 0x0a));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("firmwareVersion"), 0x09, 0x0a, TypeMemoryStringFormat.Version));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("serialNumber"), 0x0b, 0x12));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("hardwareVersionMajor"), 0x13));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("hardwareVersionMinor"), 0x14));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("hardwareVersion"), 0x13, 0x14, TypeMemoryStringFormat.Version));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("deviceCount"), 0x18));
                    AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("deviceIndex"), 0x1a));
                    break;
            }
        }

        /// <summary>
        /// Acts only for bank 0 and these three items. It returns quietly while any byte in the
        /// item's range is missing or invalid. For example, serialNumber needs all eight bytes from
        /// 0x0b to 0x12 before the title container is updated.
        /// </summary>
        public override void CheckForDeviceData(MemoryDescriptor parMemoryDescriptor)
        {
            if (bankNumber == 0x00)
            {
                if ((parMemoryDescriptor.dataItem.Name == "gtin") || (parMemoryDescriptor.dataItem.Name == "serialNumber") || (parMemoryDescriptor.dataItem.Name == "deviceIndex"))
                {
                    for (int i = parMemoryDescriptor.StartAddress; i <= parMemoryDescriptor.EndAddress; i++)
                    {
                        if (dataArray.Count <= i)
                        {
                            return;
                        }
                        if (dataArray[i].Valid == false)
                        {
                            return;
                        }
                    }

                    ControlDevice controlDevice = device as ControlDevice;
                    if ((controlDevice != null) && (controlDevice.controlDeviceContainer != null) && (controlDevice.controlDeviceContainer.deviceTitelContainer != null))
                    {
                        controlDevice.controlDeviceContainer.deviceTitelContainer.UpdateControlDevice(controlDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the device is not a ControlDevice or when there are no descriptors.
        /// The scan runs on the device's DaliPort.
        /// </summary>
        public void Scan(ScanResultEventHandler dlgResult)
        {
            ControlDevice controlDevice = device as ControlDevice;
            if ((controlDevice != null) && (memoryDescriptorContainer != null))
            {
                DataItemDiscriptorList dataItemList = new DataItemDiscriptorList();

                foreach (MemoryDescriptor memoryDescriptor in memoryDescriptorContainer)
                {
                    dataItemList.AddItem(memoryDescriptor.dataItem.Name);
                }

                ScanManager_List scanManager = new ScanManager_List(dataItemList, this, controlDevice.DaliPort, null, dlgResult);
                scanManager.Start();
            }
        }

        /// <summary>
        /// Returns -2 when the device is not a ControlDevice; otherwise it returns the device's
        /// port value.
        /// </summary>
        public override int Port
        {
            get
            {
                ControlDevice controlDevice = device as ControlDevice;
                if (controlDevice == null)
                {
                    return (-2);
                }
                return (controlDevice.port.Wert);
            }
        }


        public override void AddCommandSetBank(DaliSequence daliSequence)
        {
            // Sets the sequence's iecInputDeviceMode flag, then adds the same bank-select command
            // that CouplerMemoryBank sends.
            daliSequence.iecInputDeviceMode = true;
            daliSequence.AddThreeByteCommand(0xc1, 0x31, bankNumber, null);
        }

        public override void AddCommandSetAddress(DaliSequence daliSequence, byte address)
        {
            daliSequence.AddThreeByteCommand(0xc1, 0x30, address, null);
        }

        public override void AddCommandQueryContent(DaliSequence daliSequence, object parTag)
        {
            if ((device != null) && (device.GetType() == typeof(ControlDevice)))
            {
                ControlDevice controlDevice = (ControlDevice)device;
                // The query uses the device's HighByteEins. If the device is null or not exactly a
                // ControlDevice, no query step is added.
                daliSequence.AddThreeByteCommand(controlDevice.HighByteEins, 0xfe, 0x3c, null, parTag);
            }
        }

        /// <summary>
        /// Marks bank 0 as existing without sending anything, and returns false even for a
        /// ControlDevice. The result setter below returns true in that case.
        /// </summary>
        public override bool ScanStep_IfBankExisting(ScanManager_Base scanManager)
        {
            if (device.GetType() == typeof(ControlDevice))
            {
                ControlDevice controlDevice = (ControlDevice)device;
                UpdateBankExist(controlDevice);
            }
            return (false);
        }

        public override bool SetScanStepResult_IfBankExisting(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (device.GetType() == typeof(ControlDevice))
            {
                ControlDevice controlDevice = (ControlDevice)device;
                UpdateBankExist(controlDevice);
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Only bank 0 is marked; the bankExisting value of other banks is left unchanged.
        /// </summary>
        private void UpdateBankExist(ControlDevice controlDevice)
        {
            if (bankNumber == 0x00)
            {
                bankExisting.ValidWert = true;
            }
        }
    }
}
