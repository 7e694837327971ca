/*
 * Keeps the list of disks stored back to back in a unit's disk memory, together with the next free
 * address after them. GoOnline clears the list, requests the total disk size and starts a header
 * scan at address 0. Each 7-byte header read creates a Disk child, moves firstFreeAddress past
 * that header and payload, and reads the next header. The scan continues until an end marker, a
 * bad header or a range overflow sets dataOk. Disks with id 3 are read in full and parsed into the
 * unit's ConfigurationInfo. WriteData appends a new Disk at firstFreeAddress, and Clear writes an
 * empty header at address 0.
 */
using System;
using Common;
using DaliCommunication.Adapter;

namespace DaliCommunication
{
    public class DiskManager: ElementDataItems
    {
        public static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Unit given to the constructor; the scan, Clear and id-3 reads use it, while GoOnline and
        /// WriteData use ProDaliUnit.
        /// </summary>
        private DaliUnit_Base daliUnit;

        /// <summary>
        /// Total disk size reported by the device; the scan's range check and WriteData's space
        /// check both depend on it.
        /// </summary>
        public ValidUInt32 diskSize;       // Disk-Size
        /// <summary>
        /// Address just past the last known disk: its header address + 7 + payload size.
        /// </summary>
        public ValidUInt32 firstFreeAddress;
        /// <summary>
        /// True once the header scan has ended at a marker or an invalid header, or after a
        /// successful Clear.
        /// </summary>
        public ValidBool dataOk;

        /// <summary>
        /// Returns the first user element that is a DaliUnit_Base, or null.
        /// </summary>
        public DaliUnit_Base ProDaliUnit
        {
            get
            {
                DaliUnit_Base daliUnit = null;
                for (int i = 0; i < this.UserCount; i++)
                {
                    daliUnit = this.UserGetElement(i) as DaliUnit_Base;
                    if (daliUnit != null)
                    {
                        return (daliUnit);
                    }
                }
                return (null);
            }
        }

        public static void InitClass()
        {
            if (DiskManager.dataItemList == null)
            {
                DiskManager.dataItemList = new DataItemDiscriptorList();

                DiskManager.dataItemList.list.Add(new DataItemDiscriptor("diskSpace", 75));
                DiskManager.dataItemList.list.Add(new DataItemDiscriptor("firstFreeAddress", 75));
                DiskManager.dataItemList.list.Add(new DataItemDiscriptor("dataOk", 75));
            }
        }

        public DiskManager(DaliUnit_Base parDaliUnit)
        {
            // Xml
            this.xmlName = "DiskManager";
            this.name = "DiskManager";

            this.daliUnit = parDaliUnit;

            if (DiskManager.dataItemList == null)
            {
                InitClass();
            }

            // DiskSpace
            this.diskSize = new ValidUInt32(DiskManager.dataItemList.GetDataItemByName("diskSpace"), this);
            this.dataItems.Add(this.diskSize);

            // firstFreeAddress
            this.firstFreeAddress = new ValidUInt32(DiskManager.dataItemList.GetDataItemByName("firstFreeAddress"), this);
            this.dataItems.Add(this.firstFreeAddress);

            // dataOk
            this.dataOk = new ValidBool(DiskManager.dataItemList.GetDataItemByName("dataOk"), this);
            this.dataOk.ValidWert = false;
            this.dataItems.Add(this.dataOk);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(DiskManager.dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Both requests are sent without waiting for each other, so the scan's range check uses
        /// diskSize as it stands when each header reply arrives. Returns false on every path.
        /// </summary>
        public bool GoOnline()
        {
            DaliUnit_Base daliUnit = this.ProDaliUnit;
            if (daliUnit != null && daliUnit.IsOnline() == true)
            {
                this.ClearData();
                this.UpdataDiskSize(daliUnit.adapter);

                this.SearchNextDiskState();
            }
            return (false);
        }

        /// <summary>
        /// Disk-Size brifrt ausselsen und speichern
        /// </summary>
        private bool UpdataDiskSize(Adapter_Base parAdapter)
        {
            if (parAdapter != null)
            {
                byte[] package = new byte[parAdapter.PackageSize - 1];

                // Command: Update Disk Size
                package[0] = 4;

                return (parAdapter.DiskSendBuffered(package, this.DlgReadDiskSize, null));
            }
            return (false);
        }
        /// <summary>
        /// A timeout clears diskSize; a reply without status 3 leaves it unchanged.
        /// </summary>
        private void DlgReadDiskSize(byte[] package, object parTag, bool timeOut)
        {
            if (timeOut == true)
            {
                this.diskSize.Clear();
                return;
            }

            if (package[0] == 3)
            {
                this.diskSize.ValidWert = Binary.GetUInt32(package, 1);
                return;
            }
        }

        /// <summary>
        /// ausselsen und speichern des Disk-States
        /// </summary>
        private void SearchNextDiskState()
        {
            if (this.daliUnit == null || this.daliUnit.IsOnline() == false || this.daliUnit.adapter == null)
            {
                return;
            }

            byte[] package = new byte[this.daliUnit.adapter.PackageSize - 1];

            // Command Disk-Read
            package[0] = 1;

            // Adresse
            Binary.SetUInt32(package, 1, this.firstFreeAddress.Wert);

            // Länge
            Binary.SetUInt16(package, 5, 7);

            this.daliUnit.adapter.DiskSendBuffered(package, this.DlgReadDiskState, null);
        }
        /// <summary>
        /// Header fields in the reply: version at 7, id at 8, size at 9. A timeout clears dataOk,
        /// and a non-zero status stops the scan without setting it.
        /// </summary>
        private void DlgReadDiskState(byte[] package, object parTag, bool timeOut)
        {
            byte diskId;
            byte version;
            uint diskSize;
            ushort blockSize = Binary.GetUInt16(package, 5);

            if (timeOut == true)
            {
                this.dataOk.Clear();
                return;
            }

            if (package[0] == 0)
            {
                version = package[7];
                diskId = package[8];

                if (diskId == 1)
                {
                    // Gefundene Disk ID: Ende
                    dataOk.ValidWert = true;
                    return;
                }

                // A version or id of 0 or 255 ends the scan in the same way as the id-1 marker;
                // the empty header written by Clear has id 0.
                if (version == 0 || version == 255 || diskId == 0 || diskId == 255)
                {
                    // Fehlerhafte Daten: Ende
                    dataOk.ValidWert = true;
                    return;
                }

                diskSize = Binary.GetUInt32(package, 9);

                if( diskId >= 4)
                {
                    ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Cancel read disk, invalid id: " + diskId.ToString());
                    this.dataOk.ValidWert = true;
                    return;
                }
                // Range check example: firstFreeAddress 0, size 50 and diskSize 1024 give 57 <=
                // 1024, so the disk is accepted and the next header is read at 57.
                if (this.firstFreeAddress.Wert + Disk.locConDiskHeaderSize + diskSize > this.diskSize.Wert)
                {
                    // Größe außerhalb des Gültigen Bereiches
                    uint sizeLimit = this.firstFreeAddress.Wert + Disk.locConDiskHeaderSize + diskSize;
                    ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Cancel read disk, outside range: " + sizeLimit.ToString() + " > " + this.diskSize.Wert.ToString());
                    this.dataOk.ValidWert = true;
                    return;
                }

                Disk disk = new Disk(this.firstFreeAddress.Wert, version, diskId, diskSize);
                this.Add(disk);
                // For an id-3 disk, its full read and the next header read are both sent without
                // waiting for each other.
                this.CheckForUsableDiskItem(disk);

                this.firstFreeAddress.ValidWert = this.firstFreeAddress.Wert + Disk.locConDiskHeaderSize + diskSize;

                this.SearchNextDiskState();
            }
        }

        /// <summary>
        /// Only disks with id 3 are read completely, without progress, and handled by
        /// DlgReadUsableDiskItems.
        /// </summary>
        private void CheckForUsableDiskItem(Disk disk)
        {
            if (this.daliUnit != null && this.daliUnit.IsOnline() == true && this.daliUnit.adapter != null && disk != null)
            {
                if (disk.id.Wert == 3)
                {
                    disk.Read(this.daliUnit.adapter, null, 0, this.DlgReadUsableDiskItems);
                }
            }
        }
        public void DlgReadUsableDiskItems(Disk parDisk, bool parOk, TypeDiskError error)
        {
            Bralatix.ConfigurationInfo configInfo = null;

            if (parDisk == null)
            {
                return;
            }
            if (parOk == false || this.daliUnit == null)
            {
                return;
            }

            // Removes every existing ConfigurationInfo under the unit; the loop repeats until the
            // lookup finds none.
            do
            {
                configInfo = this.daliUnit.GetElementByXmlName("ConfigurationInfo") as Bralatix.ConfigurationInfo;
                if (configInfo != null)
                {
                    configInfo.Destroy();
                }
            }
            while (configInfo != null);

            // Only a complete read leads to the payload being parsed as an XML byte stream,
            // attached to the unit and announced with an Update message.
            if (parDisk.dataOk.Wert && parDisk.Data != null)
            {
                configInfo = new Bralatix.ConfigurationInfo();
                configInfo.ReadXmlByteStream(parDisk.Data);
                this.daliUnit.Add(configInfo);

                this.daliUnit.SendMessage(new ChangeMessage(this.daliUnit, TypeMessage.Update));
            }
        }

        /// <summary>
        /// Returns the parIndex-th matching disk, counting from 0; a version or id of 0 or 255
        /// matches any value. For example, with ids 2, 3, 2 and parId 2, parIndex 1 returns the
        /// third child.
        /// </summary>
        public Disk SearchDisk(byte parId, byte parVersion, byte parIndex)
        {
            int foundIndex = 0;

            for (int i = 0; i < this.Count; i++)
            {
                Disk disk = this.container[i] as Disk;
                if (disk != null)
                {
                    if (parVersion != 0 && parVersion != 255)
                    {
                        if (disk.version.Valid == false || disk.version.Wert != parVersion)
                        {
                            continue;
                        }
                    }
                    if (parId != 0 && parId != 255)
                    {
                        if (disk.id.Valid == false || disk.id.Wert != parId)
                        {
                            continue;
                        }
                    }

                    // Gültige Disk gefunden
                    if (foundIndex == parIndex)
                    {
                        return (disk);
                    }
                    foundIndex++;
                }
            }
            return (null);
        }

        //--- Status -------------------------
        public enum TypeWriteResult
        {
            Ok = 0,
            ErrorOffline,
            ErrorUnknownState,
            ErrorNoSpace,
            ErrorInvalidParameter,
            ErrorAny,
            /// <summary>
            /// Alias of Ok with the same value.
            /// </summary>
            OK = Ok,
        }

        /// <summary>
        /// Drops the local disk list, then writes an empty header (version 0, id 0, size 0) at
        /// address 0. parDlgResult travels as the tag and receives the outcome with a null disk.
        /// </summary>
        public bool Clear(DlgDiskResult parDlgResult)
        {
            if (this.daliUnit != null && this.daliUnit.IsOnline() == true && this.daliUnit.adapter != null)
            {
                this.ClearData();

                byte[] package = new byte[daliUnit.adapter.PackageSize - 1];

                // Command: Disk Write
                package[0] = 0;

                // Adresse = 0: Alle Einträge sowie Programm löschen
                Binary.SetUInt32(package, 1, 0);

                // Block size: Minimum --> Disk header
                Binary.SetUInt16(package, 5, Disk.locConDiskHeaderSize);

                // Header: Version
                package[7] = 0;

                // Header: id
                package[8] = 0;

                // Header: Size
                Binary.SetUInt32(package, 9, 0);

                return (this.daliUnit.adapter.DiskSendBuffered(package, this.DlgClearResult, parDlgResult));
            }
            return (false);
        }

        /// <summary>
        /// Success requires status 0 and sets dataOk; a timeout or any other status reports
        /// failure.
        /// </summary>
        private void DlgClearResult(byte[] package, object parTag, bool timeOut)
        {
            TypeDiskError error = TypeDiskError.NoError;
            bool state = true;

            if (timeOut == false)
            {
                if (package[0] == 0)
                {
                    this.dataOk.ValidWert = true;
                }
                else
                {
                    error = TypeDiskError.WriteWrongAnswer;
                    state = false;
                }
            }
            else
            {
                error = TypeDiskError.TimeOut_5;
                state = false;
            }

            DlgDiskResult dlgDiskResult = parTag as DlgDiskResult;
            if (dlgDiskResult != null)
            {
                dlgDiskResult(null, state, error);
            }
        }

        public TypeWriteResult WriteData(byte parVersion, byte parId, byte[] parData, Progress parProgress, byte parProgressChannel, bool parDeleteOld, DlgDiskResult parDlgDiskResult)
        {
            double statistic = 0;
            return (this.WriteData(parVersion, parId, parData, parProgress, parProgressChannel, parDeleteOld, parDlgDiskResult, ref statistic));
        }
        /// <summary>
        /// Refuses when the unit is offline, when version or id is 0, or when both diskSize and
        /// firstFreeAddress are unknown.
        /// </summary>
        public TypeWriteResult WriteData(byte parVersion, byte parId, byte[] parData, Progress parProgress, byte parProgressChannel, bool parDeleteOld, DlgDiskResult parDlgDiskResult, ref double parStatisticUsage)
        {
            // Eigene Daliunit suchen
            DaliUnit_Base daliUnit = this.ProDaliUnit;
            if (daliUnit == null || daliUnit.IsOnline() == false)
            {
                return (TypeWriteResult.ErrorOffline);
            }

            // Parameter prüfen
            if (parVersion == 0 || parId == 0)
            {
                return (TypeWriteResult.ErrorInvalidParameter);
            }

            // Nicht genügend Informationen vorliegend
            if (this.diskSize.Valid == false && this.firstFreeAddress.Valid == false)
            {
                return (TypeWriteResult.ErrorUnknownState);
            }

            uint completeSize;
            // With parDeleteOld only the local list is reset: firstFreeAddress goes to 0 and the
            // whole disk counts as free, but nothing on the device is erased here.
            if (parDeleteOld == true)
            {
                completeSize = this.diskSize.Wert;
                // Alle alten Disk Einträge vergessen
                this.ClearData();
            }
            else
            {
                completeSize = this.diskSize.Wert - this.firstFreeAddress.Wert;
            }

            // Daten passen nicht
            int completeInheadSize;
            if (parData != null)
            {
                completeInheadSize = parData.Length;
            }
            else
            {
                completeInheadSize = 0;
            }
            // The space needed is the new header, the payload and a second header for the end
            // marker that Disk writes after it. For example, diskSize 1024, firstFreeAddress 200
            // and 100 bytes give 824 free and 114 needed, so usage is 11400 / 824 = 13.83 %.
            if (completeSize < Disk.locConDiskHeaderSize + completeInheadSize + Disk.locConDiskHeaderSize)
            {
                return (TypeWriteResult.ErrorNoSpace);
            }

            // Statistics
            parStatisticUsage = ((Disk.locConDiskHeaderSize + completeInheadSize + Disk.locConDiskHeaderSize) * 100.0) / completeSize;
            parStatisticUsage = Math.Round(parStatisticUsage, 2);
            Disk disk = new Disk(this.firstFreeAddress.Wert, parVersion, parId, parData);
            // Ok means only that the first package was sent. The disk is listed and
            // firstFreeAddress moves past header and payload at once, while the real result
            // arrives through parDlgDiskResult.
            if (disk.Write(daliUnit.adapter, parProgress, parProgressChannel, parDlgDiskResult) == true)
            {
                this.Add(disk);
                this.firstFreeAddress.ValidWert = (uint)(this.firstFreeAddress.Wert + completeInheadSize + Disk.locConDiskHeaderSize);
                return (TypeWriteResult.Ok);
            }
            else
            {
                return (TypeWriteResult.ErrorAny);
            }
        }

        /// <summary>
        /// Resets dataOk and firstFreeAddress to 0 and destroys every child named Disk; iterating
        /// from the end keeps unvisited indices stable if Destroy removes the entry.
        /// </summary>
        private void ClearData()
        {
            this.dataOk.ValidWert = false;
            this.firstFreeAddress.ValidWert = 0;

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this.container[i].XmlName == "Disk")
                {
                    this.container[i].Destroy();
                }
            }
        }
    }
}
