/*
 * Describes the layout of an input device's memory bank and supplies the bus commands a generic
 * scan uses to read it. The constructor registers named byte ranges for bank 0. Scan hands all
 * registered names, this bank and the device's port to a list scan manager, which builds its
 * sequences from the set-bank, set-address and query-content commands defined here. As bank 0 data
 * arrives, CheckForDeviceData refreshes the device title view and the GTIN record once the GTIN,
 * serial number or device index bytes are all valid.
 */
using System;
using System.Linq;
using DaliCommunication;
using Common;

namespace DaliInputDevice
{
    public class MemoryBank_InputDevice : MemoryBank
    {

        /// <summary>
        /// Middle byte of the query-content command, sent after the device's own high byte.
        /// </summary>
        public const byte constMidByte = 0xC0;

        public override DeviceDataProviderItem.DeviceClass DeviceClass { get { return DeviceDataProviderItem.DeviceClass.SyrovioCoupler; } }

        public MemoryBank_InputDevice(InputDevice inputDevice, byte bankNumber)
            : base()
        {
            this.device = inputDevice;
            this.bankNumber = bankNumber;
            this.xmlName = "MemoryBank_InputDevice";
            this.name = "InputDevice, Bank " + this.bankNumber.ToString();

            DataItemDiscriptor dataItemDiscriptor = null;
            // Only bank 0 gets descriptors, so for any other bank number the scan list is empty.
            switch (this.bankNumber)
            {
                case 0:
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress"), 0)); // lastAdress
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum"), 1)); // checksum
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastMemoryBank"), 2)); // lastMemoryBank
                    // Several entries share bytes on purpose: 3 to 8 are read both raw and as GTIN
                    // text, 9 to 10 as two numbers and as one version string, and 11 to 14 as raw
                    // serial and in DP serial format.
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gtinInfo"), 3, 8, TypeMemoryStringFormat.GtinText)); // gtinInfo
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gtin"), 3, 8)); // GTIN6Byte
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("versionMajor"), 9)); // versionMajor
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("versionMinor"), 10)); // versionMinor
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("firmwareVersion"), 9, 10, TypeMemoryStringFormat.Version)); // firmwareVersion
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("serialNumber"), 11, 14)); // serialNumberString
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("DPSerialNumber"), 11, 14, TypeMemoryStringFormat.DPSerial)); // DPSerialNumber
                    dataItemDiscriptor = new DataItemDiscriptor("currentConsumption");
                    dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 255, DataItemEditor_Number.TypeResolution.Decimals_0, "mA");
                    base.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 15, 15, TypeMemoryStringFormat.Current)); // currentConsumption
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("currentSupply"), 16, 16, TypeMemoryStringFormat.Current)); // currentSupply
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("deviceCount"), 17)); // deviceCount
                    base.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("deviceIndex"), 18)); // deviceIndex
                    break;
            }
        }

        public override void CheckForDeviceData(DaliCommunication.MemoryDescriptor parMemoryDescriptor)
        {
            if (bankNumber == 0)
            {
                // Only these three items trigger a refresh, so a GTIN or serial update waits until
                // its whole range is in.
                if ((parMemoryDescriptor.dataItem.Name == "gtin") || (parMemoryDescriptor.dataItem.Name == "serialNumber") || (parMemoryDescriptor.dataItem.Name == "deviceIndex"))
                {
                    DaliCommunication.DaliUnit_Base daliUnit_Base = null;
                    InputDevice inputDevice = this.device as InputDevice;
                    // Gives up on the first byte of the range that is either not yet stored or not
                    // valid; a later call retries once more bytes have arrived.
                    for (Int32 i=parMemoryDescriptor.StartAddress;i<= parMemoryDescriptor.EndAddress; i++)
                    {
                        if(this.dataArray.Count <= i)
                        {
                            return;
                        }
                        if(!this.dataArray[i].Valid)
                        {
                            return;
                        }
                    }
                    if (inputDevice != null)
                    {
                        if ((inputDevice.inputDeviceContainer != null) && (inputDevice.inputDeviceContainer.deviceTitelContainer != null))
                        {
                            daliUnit_Base = inputDevice.inputDeviceContainer.daliPortContainer.daliUnit;
                            Boolean configSingleCoupler = false;
                            if (daliUnit_Base != null)
                            {
                                // The local configSingleCoupler is false, so the refresh happens
                                // only when the unit is not an IoT board.
                                if ((!daliUnit_Base.IotBoard) || configSingleCoupler)
                                {
                                    inputDevice.inputDeviceContainer.deviceTitelContainer.UpdateInputDevice(inputDevice);
                                    DeviceDataProviderCenter.deviceDataProvider.UpdateGtin(inputDevice);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void Scan(DaliCommunication.ScanResultEventHandler dlgResult)
        {
            InputDevice inputDevice = this.device as InputDevice;
            if ((inputDevice != null) && (this.memoryDescriptorContainer != null))
            {
                Common.DataItemDiscriptorList dataItemDisriptorList = new Common.DataItemDiscriptorList();
                // Every registered descriptor name is scanned, including the overlapping ones,
                // which read the same bytes twice.
                foreach (DaliCommunication.MemoryDescriptor memoryDescriptor in this.memoryDescriptorContainer)
                {
                    dataItemDisriptorList.AddItem(memoryDescriptor.dataItem.Name);
                }
                DaliCommunication.ScanManager_List scanManager = new DaliCommunication.ScanManager_List(dataItemDisriptorList, this, inputDevice.DaliPort, null, dlgResult);
                scanManager.Start();
            }
        }

        public override System.Int32 Port
        {
            get 
            {
                InputDevice inputDevice = this.device as InputDevice;
                if (inputDevice == null)
                {
                    // -2 marks a device that is not an InputDevice.
                    return -2;
                }
                else
                {
                    return inputDevice.port.Wert;
                }
            }
        }

        public override void AddCommandSetBank(DaliSequence daliSequence)
        {
            daliSequence.AddThreeByteCommand(Convert.ToByte(0xC3), Convert.ToByte(0xFF), bankNumber, null);
        }

        public override void AddCommandSetAddress(DaliSequence daliSequence, Byte address)
        {
            daliSequence.AddThreeByteCommand(Convert.ToByte(0xA3), Convert.ToByte(0xFF), Convert.ToByte (address), null);
        }

        public override void AddCommandQueryContent(DaliSequence daliSequence, Object parTag)
        {
            // Exact type check, so a subclass of InputDevice also adds no command.
            if ((this.device != null) && (this.device.GetType() != typeof(InputDevice)))
            {
                return;
            }
            InputDevice inputDevice = (InputDevice)this.device;
            daliSequence.AddThreeByteCommand(inputDevice.HighByteEins, constMidByte, Convert.ToByte (0xC5), null, parTag);
        }

        public override Boolean ScanStep_IfBankExisting(ScanManager_Base scanManager)
        {
            if (this.device.GetType() != typeof (InputDevice))
            {
                return false;
            }
            InputDevice inputDevice = (InputDevice)this.device;
            // Bank existence is not asked on the bus: bank 0 is marked as existing straight away,
            // and false is returned just as it is for a non-InputDevice.
            UpdateBankExist(inputDevice);
            return false;
        }

        public override Boolean SetScanStepResult_IfBankExisting(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (this.device.GetType() != typeof(InputDevice))
            {
                return false;
            }
            InputDevice inputDevice = (InputDevice)this.device;
            UpdateBankExist(inputDevice);
            // Unlike ScanStep_IfBankExisting, this reports true after marking.
            return true;
        }

        private void UpdateBankExist(InputDevice inputDevice)
        {
            // Any bank other than 0 is never marked as existing here.
            switch (bankNumber)
            {
                case 0:
                    bankExisting.ValidWert = true;
                    break;
            }
        }
    }
}
