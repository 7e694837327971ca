/*
 * Transfers one disk between this object and the device through an adapter, one buffered package
 * at a time. A disk is a payload stored at a device address behind a 7-byte header. Write, Read
 * and UpdataDiskSize each set mode, send the first package and return. Each reply callback checks
 * timeout, cancel and status, advances actualAdressOffset and calls the next step, so the whole
 * transfer runs as a chain of callbacks. A new transfer is refused while mode is not Nothing.
 * Finished closes a transfer: it resets the state, releases the progress and reports the outcome
 * through the stored DlgDiskResult.
 */
using System;
using Common;
using DaliCommunication.Adapter;

namespace DaliCommunication
{
    public class Disk : ElementDataItems
    {
        /// <summary>
        /// Descriptors shared by all Disk instances; InitClass builds them once and Init looks them
        /// up by name.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Device address of the disk's 7-byte header; the payload follows it at address + 7.
        /// </summary>
        public ValidUInt32 address;
        public ValidByte version;
        public ValidByte id;
        /// <summary>
        /// Payload length in bytes, header excluded. For Write it comes from the data length, for
        /// Read it must be valid and non-zero, and UpdataDiskSize overwrites it with the size the
        /// device reports.
        /// </summary>
        public ValidUInt32 size;
        /// <summary>
        /// True once data holds a complete payload: set when the disk is constructed with data, or
        /// when a read finishes.
        /// </summary>
        public ValidBool dataOk;
        /// <summary>
        /// Payload only, without the header. Write sends it, and ReadDiskResult fills it from the
        /// first reply with an array of size bytes.
        /// </summary>
        public byte[] data; // start at adress

        private Adapter_Base adapter;
        /// <summary>
        /// Optional progress sink and channel; they are kept after a transfer, so the short Write
        /// overload can reuse them.
        /// </summary>
        private Progress progress;
        private byte progressChannel;

        private TypeMode mode;

        /// <summary>
        /// Result callback of the running transfer, invoked by Finished.
        /// </summary>
        private DlgDiskResult dlgDiskResult;
        /// <summary>
        /// Created on first use from CancelProgress and then kept, so that Finished can remove the
        /// same delegate instance from OnCancelProgress.
        /// </summary>
        public CancelProgressEventHandler dlgCancelProgressEventHandler;
        /// <summary>
        /// Set by CancelProgress and checked only when the next reply arrives, so the package
        /// already in flight completes before the transfer stops.
        /// </summary>
        private bool flagCancel;
        /// <summary>
        /// Payload bytes already transferred; 0 marks the first block, which also carries the disk
        /// header.
        /// </summary>
        private uint actualAdressOffset;

        /// <summary>
        /// Command package layout: byte 0 is the command, bytes 1..4 the address, bytes 5..6 the
        /// block size, and user bytes start at 7.
        /// </summary>
        public const byte locConComHeaderSize = 7;
        public const byte locConDiskHeaderSize = 7;
        public const byte locConIndexCommand = 0;
        public const byte locConIndexAddress = 1;
        public const byte locConIndexBlockSize = 5;
        public const byte locConIndexUser = 7;
             
        /// <summary>
        /// First-block layout inside the package: version at 7, id at 8, 32-bit size at 9, checksum
        /// at 13, payload from 14.
        /// </summary>
        public const byte  locConIndexHeaderVersion = 0 + locConComHeaderSize;
        public const byte  locConIndexHeaderId = 1 + locConComHeaderSize;
        public const byte  locConIndexHeaderSize = 2 + locConComHeaderSize;
        public const byte  locConIndexHeaderChecksum = 6 + locConComHeaderSize;
        public const byte  locConIndexHeaderData = 7 + locConComHeaderSize;

        /// <summary>
        /// Which transfer is running; a new one may start only in Nothing.
        /// </summary>
        private enum TypeMode
        {
            Nothing,
            Write,
            Read,
            UpdateSize,
        }

        public Byte[] Data
        {
            get { return( this.data ); }
        }



        /// <summary>
        /// Reaches the unit through the DiskManager found by XML name; when there is none it
        /// returns null, which makes the short Read overload fail.
        /// </summary>
        public DaliUnit_Base ProDaliUnit
        {
            get{
                DiskManager xDiskMgr = this.UserGetElementByXmlName("DiskManager") as DiskManager;
                if( xDiskMgr != null )
                {
                    return( xDiskMgr.ProDaliUnit );
                }
                return( null );
            }
        }

        /// <summary>
        /// Fills the shared descriptor list once; later calls do nothing while it is non-null.
        /// </summary>
        public static void InitClass()
        {
            if( Disk.dataItemList == null )
            {
                Disk.dataItemList = new DataItemDiscriptorList();

                Disk.dataItemList.list.Add(new DataItemDiscriptor("address", 75));
                Disk.dataItemList.list.Add(new DataItemDiscriptor("size", 75));
                Disk.dataItemList.list.Add(new DataItemDiscriptor("version", 75));
                Disk.dataItemList.list.Add(new DataItemDiscriptor("id", 75));
                Disk.dataItemList.list.Add(new DataItemDiscriptor("dataOk", 75));
           }
        }

        /// <summary>
        /// Creates the five data items, registers them in dataItems and sets dataOk to false, so
        /// every constructor starts from the same state.
        /// </summary>
        public void Init()
        {
	        if( Disk.dataItemList == null ) 
            {
		        InitClass();
	        }

            this.xmlName = "Disk";
            this.name = "Disk";

            this.address = new ValidUInt32(Disk.dataItemList.GetDataItemByName("address"), this);
            this.dataItems.Add(this.address);

            this.version = new ValidByte(Disk.dataItemList.GetDataItemByName("version"), this);
            this.dataItems.Add(this.version);

            this.id = new ValidByte(Disk.dataItemList.GetDataItemByName("id"), this);
            this.dataItems.Add(this.id);

            this.size = new ValidUInt32(Disk.dataItemList.GetDataItemByName("size"), this);
            this.dataItems.Add(this.size);

            this.dataOk = new ValidBool(Disk.dataItemList.GetDataItemByName("dataOk"), this);
            this.dataOk.ValidWert = false;
            this.dataItems.Add(this.dataOk);
        }

        public Disk()
        {
            Init();
        }

        /// <summary>
        /// Disk to be written: size follows the array length (0 for null), and dataOk is true only
        /// when an array was given.
        /// </summary>
        public Disk(uint parAddress, byte parVersion, byte parId, byte[] parData)
        {
            Init();

            this.address.ValidWert = parAddress;
            this.version.ValidWert = parVersion;
            this.id.ValidWert = parId;
            if (parData != null)
            {
                this.size.ValidWert = (uint)parData.Length;
            }
            else
            {
                this.size.ValidWert = 0;
            }
            this.data = parData;

            if (this.data != null)
            {
                this.dataOk.ValidWert = true;
            }
        }

        /// <summary>
        /// Disk to be read: data stays null and dataOk stays false until a read completes.
        /// </summary>
        public Disk(uint parAddress, byte parVersion, byte parId, uint parSize)
        {
            Init();

            this.address.ValidWert = parAddress;
            this.version.ValidWert = parVersion;
            this.id.ValidWert = parId;

            this.size.ValidWert = parSize;
        }

        /// <summary>
        /// Adds this class's descriptors only for depths 1..deepMax, then always defers to the base
        /// class.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if( deep <= deepMax && deep > 0 )
            {
                list.AddList(Disk.dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Resets offset and mode before the callback runs, so the callback may start a new
        /// transfer on this disk. It also tells the progress the step is finished and detaches the
        /// cancel handler.
        /// </summary>
        private void Finished(bool ok, TypeDiskError error)
        {
            this.actualAdressOffset = 0;
            this.mode = TypeMode.Nothing;
            if (this.progress != null)
            {
                this.progress.SetStepFinished(0);
                this.progress.OnCancelProgress -= this.dlgCancelProgressEventHandler;
            }
            if (this.dlgDiskResult != null)
            {
                this.dlgDiskResult(this, ok, error);
            }
        }

        /// <summary>
        /// Only raises flagCancel; inAnyCase is not read, and the stop takes effect in the next
        /// reply callback.
        /// </summary>
        public void CancelProgress(bool inAnyCase)
        {
            this.flagCancel = true;
        }


        /// <summary>
        /// Reuses the progress and channel left from the previous transfer, or none if no progress
        /// was ever given.
        /// </summary>
        public bool Write(Adapter_Base parAdapter, DlgDiskResult parDlgDiskResult)
        {
            return (Write(parAdapter, this.progress, this.progressChannel, parDlgDiskResult));
        }

        /// <summary>
        /// Returns false without side effects when a transfer is running or when there is no
        /// adapter or no data.
        /// </summary>
        public bool Write(Adapter_Base parAdapter, Progress parProgress, byte parProgressChannel, DlgDiskResult parDlgDiskResult)
        {
            if (this.mode != TypeMode.Nothing)
            {
                return (false);
            }
            if (parAdapter == null || this.data == null || this.data.Length == 0)
            {
                return (false);
            }
            if (parProgress != null)
            {
                this.progress = parProgress;
                this.progressChannel = parProgressChannel;

                int nrPackages;
                // Step count is ceil(size / (PackageSize - 7)). For example, size 120 with
                // PackageSize 64 gives 120 / 57 = 2; 2 * 57 = 114 < 120, so 3 steps.
                nrPackages = (int)this.size.Wert / (parAdapter.PackageSize - Disk.locConComHeaderSize);
                if (nrPackages * (parAdapter.PackageSize - Disk.locConComHeaderSize) < this.size.Wert)
                {
                    nrPackages++;
                }

                this.progress.SetStepCount(this.progressChannel, (uint)nrPackages);
                this.progress.SetStep(this.progressChannel, 0);

                if (this.dlgCancelProgressEventHandler == null)
                {
                    this.dlgCancelProgressEventHandler = this.CancelProgress;
                }
                this.progress.OnCancelProgress += this.dlgCancelProgressEventHandler;
            }

            this.mode = TypeMode.Write;
            this.actualAdressOffset = 0;
            this.flagCancel = false;

            this.adapter = parAdapter;
            this.dlgDiskResult = parDlgDiskResult;

            // If the first package cannot be sent, the callback is dropped before Finished, so the
            // caller learns of the failure only from the false return.
            if (!this.WriteStep())
            {
                this.dlgDiskResult = null;
                this.Finished(false, TypeDiskError.WriteWrongAnswer);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Builds and sends the next write package; returns true without sending once the mode is
        /// no longer Write.
        /// </summary>
        private bool WriteStep()
        {
            if (this.mode != TypeMode.Write)
            {
                return true;
            }

            ushort packageDataSize;
            uint diskAddress;
            int maxPackageDataSize;

            // The first block must also carry the 7-byte disk header, so it holds 7 fewer payload
            // bytes: with UserPackageSize 64 that is 50 bytes first, then 57 per block. Later
            // blocks go to address + 7 + offset, e.g. address 100 after 50 bytes gives 157.
            if (this.actualAdressOffset == 0)
            {
                maxPackageDataSize = this.adapter.UserPackageSize - Disk.locConComHeaderSize - Disk.locConDiskHeaderSize;
                diskAddress = this.address.Wert;
            }
            else
            {
                maxPackageDataSize = this.adapter.UserPackageSize - Disk.locConComHeaderSize;
                diskAddress = this.actualAdressOffset + Disk.locConDiskHeaderSize + this.address.Wert;
            }

            if (this.size.Wert > this.actualAdressOffset)
            {
                if (this.size.Wert - this.actualAdressOffset > maxPackageDataSize)
                {
                    packageDataSize = (ushort)maxPackageDataSize;
                }
                else
                {
                    packageDataSize = (ushort)(this.size.Wert - this.actualAdressOffset);
                }
            }
            else
            {
                packageDataSize = 0;
            }

            // All payload has been sent, so the end marker follows instead of another data
            // package.
            if (packageDataSize <= 0)
            {
                this.WriteEndStep();
                return true;
            }

            byte[] package = new byte[this.adapter.PackageSize - 1];

            // Command
            package[Disk.locConIndexCommand] = 0;

            // Adresse
            Binary.SetUInt32(package, Disk.locConIndexAddress, diskAddress);

            // dataSize
            int offset = 0;

            if (this.actualAdressOffset == 0)
            {
                // Block size including disk header-size
                Binary.SetUInt16(package, Disk.locConIndexBlockSize, (ushort)(packageDataSize + Disk.locConDiskHeaderSize));
                offset = Disk.locConDiskHeaderSize;

                // Header: Version
                package[Disk.locConIndexHeaderVersion] = this.version.Wert;

                // Header: id
                package[Disk.locConIndexHeaderId] = this.id.Wert;

                // Header: Checksum
                byte checksum = 0;
                // The checksum is the negated byte sum modulo 256, so payload plus checksum sums
                // to 0; e.g. data {1, 2} gives 0 - 1 - 2 = 253. It covers the whole payload, not
                // just this block.
                for (int i = 0; i < this.data.Length; i++)
                {
                    checksum -= this.data[i];
                }
                package[Disk.locConIndexHeaderChecksum] = checksum;

                // Header: Size
                Binary.SetUInt32(package, Disk.locConIndexHeaderSize, this.size.Wert);
            }
            else
            {
                // Later blocks carry no header, so the block size is the payload count alone.
                Binary.SetUInt16(package, Disk.locConIndexBlockSize, packageDataSize);
            }

            // Data
            if (this.data != null)
            {
                // offset shifts the payload behind the header in the first block; the source index
                // follows actualAdressOffset.
                for (ushort i = 0; i < packageDataSize; i++)
                {
                    package[Disk.locConIndexUser + offset + i] = this.data[this.actualAdressOffset + i];
                }
            }

            if (this.progress != null)
            {
                // One progress step per package sent.
                this.progress.SetStepNext(this.progressChannel);
            }

            // The reply goes to WriteDiskResult, which continues the chain; false here means the
            // package was not accepted for sending.
            return (this.adapter.DiskSendBuffered(package, this.WriteDiskResult, null));
        }

        /// <summary>
        /// The device echoes the written block. Timeout, cancel, a non-zero status and any byte
        /// mismatch each end the transfer with their own error; only a full match advances the
        /// offset.
        /// </summary>
        public void WriteDiskResult(byte[] package, object parTag, bool timeOut)
        {
            // Fehler
            if (timeOut == true)
            {
                this.Finished(false, TypeDiskError.TimeOut_1);
                return;
            }

            // Abbruch
            if (this.flagCancel == true)
            {
                this.Finished(false, TypeDiskError.WriteCancel);
                this.flagCancel = false;
                return;
            }

            // Falsche Antwort erhalten
            if (package[0] != 0)
            {
                this.Finished(false, TypeDiskError.WriteWrongAnswer);
                return;
            }

            // block size bytes verglichen
            ushort blockSize = Binary.GetUInt16(package, 5);
            int offset = 0;
            if (this.actualAdressOffset == 0)
            {
                offset = Disk.locConDiskHeaderSize;
            }
            // On the first block, blockSize from the reply includes the 7 header bytes, so they
            // are subtracted before comparing and advancing. For example, blockSize 57 on the
            // first block advances the offset by 50.
            for (int i = 0; i < blockSize - offset; i++)
            {
                if (this.data[this.actualAdressOffset + i] != package[Disk.locConIndexUser + offset + i])
                {
                    this.Finished(false, TypeDiskError.InvalidData);
                    return;
                }
            }

            this.actualAdressOffset += (uint)(blockSize - offset);

            if (!this.WriteStep())
            {
                this.Finished(false, TypeDiskError.WriteWrongAnswer);
            }
        }

        /// <summary>
        /// Writes an empty header right after this disk's payload: version 0, id 1, size 0.
        /// DiskManager's header scan treats this as the end of the chain. The checksum byte stays
        /// 0, and address 100 with size 120 puts the header at 227.
        /// </summary>
        private void WriteEndStep()
        {
            if (this.mode != TypeMode.Write)
            {
                return;
            }

            byte[] package = new byte[this.adapter.PackageSize - 1];

            // Command
            package[0] = 0;

            // Adresse auf letztes Byte setzen --> Programm Update
            uint adr = this.address.Wert + this.size.Wert + Disk.locConDiskHeaderSize;
            Binary.SetUInt32(package, Disk.locConIndexAddress, adr);

            // Block size
            Binary.SetUInt16(package, Disk.locConIndexBlockSize, Disk.locConDiskHeaderSize);

            // Header: Version
            package[Disk.locConIndexUser + 0] = 0;

            // Header: id
            package[Disk.locConIndexUser + 1] = 1;

            // Header: Size = 0
            Binary.SetUInt32(package, Disk.locConIndexUser + 2, 0);

            this.adapter.DiskSendBuffered(package, this.DlgWriteEndResult, null);
        }
        /// <summary>
        /// Any reply that is not a timeout completes the write successfully.
        /// </summary>
        public void DlgWriteEndResult(byte[] package, object parTag, bool timeOut)
        {
            if (timeOut == true)
            {
                this.Finished(false, TypeDiskError.TimeOut_2);
                return;
            }

            this.Finished(true, TypeDiskError.NoError);
        }


        /// <summary>
        /// Uses the adapter of the unit reached through ProDaliUnit; returns false when there is
        /// none.
        /// </summary>
        public bool Read(Progress parProgress, byte parProgressChannel, DlgDiskResult parDlgDiskResult)
        {
            DaliUnit_Base proDaliUnit = this.ProDaliUnit;
            return (proDaliUnit != null && this.Read(proDaliUnit.adapter, parProgress, parProgressChannel, parDlgDiskResult));
        }
        /// <summary>
        /// Also refuses when size is unknown or zero, or when a given progress is not free; the
        /// step count is computed as in Write.
        /// </summary>
        public bool Read(Adapter_Base parAdapter, Progress parProgress, byte parProgressChannel, DlgDiskResult parDlgDiskResult)
        {
            if (this.mode != TypeMode.Nothing)
            {
                return (false);
            }
            if (parAdapter == null || !this.size.Valid || this.size.Wert == 0)
            {
                return (false);
            }

            if (parProgress != null)
            {
                if( parProgress.IsFree() == false)
                {
                    return false;
                }
                this.progress = parProgress;
                this.progressChannel = parProgressChannel;

                int nrPackages;
                nrPackages = (int)(this.size.Wert / (parAdapter.PackageSize - Disk.locConComHeaderSize));
                if (nrPackages * (parAdapter.PackageSize - Disk.locConComHeaderSize) < this.size.Wert)
                {
                    nrPackages++;
                }

                this.progress.SetStepCount(this.progressChannel, (uint)nrPackages);
                this.progress.SetStep(this.progressChannel, 0);

                if (this.dlgCancelProgressEventHandler == null)
                {
                    this.dlgCancelProgressEventHandler = this.CancelProgress;
                }
                this.progress.OnCancelProgress += this.dlgCancelProgressEventHandler;
            }

            this.mode = TypeMode.Read;
            this.actualAdressOffset = 0;
            this.flagCancel = false;

            this.adapter = parAdapter;
            this.dlgDiskResult = parDlgDiskResult;

            if (!this.ReadStep())
            {
                this.dlgDiskResult = null;
                this.Finished(false, TypeDiskError.ReadWrongAnswer);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Requests the next block; once the offset reaches size it marks dataOk and finishes
        /// successfully instead of sending.
        /// </summary>
        private bool ReadStep()
        {
            if (this.mode != TypeMode.Read)
            {
                return (true);
            }

            int packageSize;
            if (this.size.Wert > this.actualAdressOffset)
            {
                if (this.size.Wert - this.actualAdressOffset > this.adapter.UserPackageSize - Disk.locConComHeaderSize)
                {
                    packageSize = this.adapter.UserPackageSize - Disk.locConComHeaderSize;
                }
                else
                {
                    packageSize = (int)(this.size.Wert - this.actualAdressOffset);
                }
            }
            else
            {
                packageSize = 0;
            }

            uint diskAddress;
            if (this.actualAdressOffset == 0)
            {
                diskAddress = this.address.Wert;
            }
            else
            {
                diskAddress = this.actualAdressOffset + Disk.locConDiskHeaderSize + this.address.Wert;
            }

            if (packageSize <= 0)
            {
                this.dataOk.ValidWert = true;
                this.Finished(true, TypeDiskError.NoError);
                return (true);
            }

            byte[] package = new byte[this.adapter.PackageSize - 1];

            // Command
            package[Disk.locConIndexCommand] = 1;

            // Adresse
            Binary.SetUInt32(package, Disk.locConIndexAddress, diskAddress);

            // block size
            if (this.actualAdressOffset == 0)
            {
                // The first request adds the 7 header bytes, capped at one package. Size 10 asks
                // for 17 bytes; size 100 with UserPackageSize 64 asks for 57, of which 50 are
                // payload.
                packageSize = Math.Min(packageSize + Disk.locConDiskHeaderSize, this.adapter.UserPackageSize - Disk.locConComHeaderSize);
            }
            Binary.SetUInt16(package, Disk.locConIndexBlockSize, (ushort)packageSize);

            if (this.progress != null)
            {
                this.progress.SetStepNext(this.progressChannel);
            }

            // The reply goes to ReadDiskResult, which requests the following block.
            return (this.adapter.DiskSendBuffered(package, this.ReadDiskResult, null));
        }
        /// <summary>
        /// Copies the reply payload into data, advances the offset by the payload count and
        /// requests the next block.
        /// </summary>
        public void ReadDiskResult(byte[] package, object parTag, bool timeOut)
        {
            int blockSize;
            int offset = 0;

            // Fehler
            if (timeOut)
            {
                this.Finished(false, TypeDiskError.TimeOut_3);
                return;
            }

            // Abbruch
            if (this.flagCancel)
            {
                this.Finished(false, TypeDiskError.ReadCancel);
                this.flagCancel = false;
                return;
            }

            // Falsche Antwort erhalten
            if (package[0] != 0)
            {
                this.Finished(false, TypeDiskError.ReadWrongAnswer);
                return;
            }

            // Alle Nutzdatenbytes
            blockSize = Binary.GetUInt16(package, 5);

                // ReadSize, bei erstem Block
            if (this.actualAdressOffset == 0)
            {
                // On the first reply, an existing array of exactly size bytes is reused and any
                // other length is replaced. The 7 header bytes in the reply are skipped, not
                // checked against version or id.
                offset = Disk.locConDiskHeaderSize;

                // Header verwendung
                if (this.data != null)
                {
                    // Block darf bei erstem Block nicht bereits mit Daten gefüllt sein
                    if( this.data.Length != this.size.Wert)
                    {
                        this.data = null;
                    }
                }

                if (this.data == null)
                {
                    this.data = new byte[this.size.Wert];
                }
            }
            // Nutzdaten
            for (int i = 0; i < blockSize - offset; i++)
            {
                // Bytes beyond the end of data are dropped, so a reply longer than the remaining
                // payload does not write past the array.
                if (this.data.Length > this.actualAdressOffset + i)
                {
                    try
                    {
                        this.data[this.actualAdressOffset + i] = package[Disk.locConIndexUser + offset + i];
                    }
                    catch
                    {

                    }
                }
            }

            this.actualAdressOffset += (uint)(blockSize - offset);
            // This is only logged; the next ReadStep still sees offset >= size and finishes
            // successfully.
            if (this.actualAdressOffset > this.size.Wert)
            {
                ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Disk internal error, current address outside of size: " +
                        this.actualAdressOffset.ToString() + " - " + this.size.ToString());
            }

            if (!this.ReadStep())
            {
                this.Finished(false, TypeDiskError.ReadWrongAnswer);
            }
        }

        /// <summary>
        /// Asks the device for its disk size with command 4 and stores the answer in this disk's
        /// size; the mode is restored at once if the package cannot be sent.
        /// </summary>
        public bool UpdataDiskSize(Adapter_Base adapter, DlgDiskResult dlgDiskResult)
        {
            if (this.mode != TypeMode.Nothing || adapter == null)
            {
                return (false);
            }

            this.mode = TypeMode.UpdateSize;
            this.adapter = adapter;
            this.dlgDiskResult = dlgDiskResult;

            byte[] package = new byte[adapter.PackageSize - 1];

            // Command: Update Disk Size
            package[0] = 4;

            bool sent = adapter.DiskSendBuffered(package, this.ReadDiskSize, null);
            if (!sent)
            {
                this.mode = TypeMode.Nothing;
            }
            return (sent);
        }

        /// <summary>
        /// Expects status 3 and a 32-bit size at byte 1; the mode is already Nothing when Finished
        /// reports.
        /// </summary>
        public void ReadDiskSize(byte[] package, object parTag, bool timeOut)
        {
            this.mode = TypeMode.Nothing;

            if (timeOut)
            {
                this.Finished(false, TypeDiskError.TimeOut_4);
                return;
            }

            if (package[0] != 3)
            {
                this.Finished(false, TypeDiskError.SizeWrongAnswer);
                return;
            }

            this.size.ValidWert = Binary.GetUInt32(package, 1);

            this.Finished(true, TypeDiskError.NoError);
        }


        //--- Hilfsoperationen ---------------------------------------------
        public static uint EstimateProgressStepCount(Adapter_Base parAdapter, int parDataSize)
        {
            uint nrDalCommands = 0;
            if (parAdapter != null)
            {
                nrDalCommands = (uint)(parDataSize / (parAdapter.PackageSize - Disk.locConComHeaderSize));
                nrDalCommands++;
            }
            return (nrDalCommands);
        }
    }
}
