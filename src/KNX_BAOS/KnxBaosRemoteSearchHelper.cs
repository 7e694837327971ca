/*
 * Runs a device-side KNX interface search over a DALI unit's adapter and reports the outcome
 * through two callbacks. A start method sends the start command and starts a one-second
 * System.Threading.Timer, whose ticks run on thread-pool threads. Each tick either sends a state
 * query or counts down a ten-tick timeout. KnxBaosStateResult forwards progress or, once the
 * search is finished, fetches an XML result file through FileTransfer and parses it into
 * knxInterfaceDataList. The timer, timeOutCounter, searchRunning and the stored callbacks are
 * shared by these steps, while SendValue and a monitor handler separately send values and write
 * incoming updates into the selected KnxBaos channels.
 */
using System;
using System.Linq;
using System.Threading;

using DaliCommunication;
using DaliCommunication.Adapter;

using Common;
using System.Windows.Forms;

namespace KNX_BAOS
{
    public class KnxBaosRemoteSearchHelper
    {
        /// <summary>
        /// Command codes go in byte 0 of every package sent, and replies are recognized by
        /// comparing their byte 0 against these codes.
        /// </summary>
        enum TypeKnxBaosCommand : byte
        {
            StartSearch = 0x0A,
            StartSearchAck = 0x0B,
            QuerySearchState = 0x0C,
            SearchState = 0x0D,
            StartSearchByIpAddress = 0x0E,
            StartSearchByIpAddressAck = 0x0F,
            StopSearch = 0x10,
            StopSearchAck = 0x11,
            SendValue = 0x15,
            SendValueAck = 0x16,
            UpdateValue = 0x19,
            SetKnxMonitorState = 0x1b,
            SetKnxMonitorStateAck = 0x1b
        }
        /// <summary>
        /// Result callback with a success flag and an interface count; timeouts, failed reads and
        /// stops report false with 0.
        /// </summary>
        public delegate void KnxBaosSearchResultEventHandler(bool parOk, int parInterfaceCount);
        /// <summary>
        /// Progress callback, fed from bytes 2 to 4 of a state reply that says the search is still
        /// running.
        /// </summary>
        public delegate void KnxBaosSearchActionEventHandler(int parInterfaceCount, int parInterfaceItemCount);

        private DaliUnit_BaseExtended daliUnit;
        private System.Threading.Timer searchStateTimer = null;
        private bool timeOutFlag = false;
        /// <summary>
        /// Zero means no state query is outstanding. After a query it is set to conTimeOutCounter
        /// and each tick lowers it, so a missing reply ends the search after about ten seconds at
        /// the one-second period.
        /// </summary>
        private int timeOutCounter = 0;
        private const int conTimeOutCounter = 10;
        private bool flagQueryRunning = false;
        private KnxBaosSearchResultEventHandler dlgKnxBaosSearchResult;
        private KnxBaosSearchActionEventHandler dlgKnxBaosSearchAction;
        /// <summary>
        /// Becomes true only when a start acknowledgement arrives, not when the start command is
        /// sent. It turns false again on finish, timeout or stop, and both start methods refuse to
        /// start while it is true.
        /// </summary>
        public bool searchRunning = false;
        /// <summary>
        /// This class fills it only from the result file of a finished search and empties it at
        /// each start.
        /// </summary>
        private KnxInterfaceDataList knxInterfaceDataList = new KnxInterfaceDataList();
        private FileTransfer fileTransfer = null;
        /// <summary>
        /// Target for monitor updates. It stays null with the parameterless constructor, in which
        /// case monitor updates are dropped and UpdateValues returns false.
        /// </summary>
        private KnxBaos selectKnxBaos = null;
       
        public KnxBaosRemoteSearchHelper()
        {
        }
        public KnxBaosRemoteSearchHelper(DaliUnit_BaseExtended parDaliUnit, KnxBaos parSelectKnxBaos)
        {
            daliUnit = parDaliUnit;
            selectKnxBaos = parSelectKnxBaos;
        }
        public int InterfaceCount
        {
            get { return knxInterfaceDataList.Count; }
        }
        public KnxInterfaceDataList KnxInterfaceDataList
        {
            get { return knxInterfaceDataList; }
        }
        public bool SearchStart(DaliUnit_BaseExtended parDaliUnit, KnxBaosSearchResultEventHandler parDlgKnxBaosSearchResult, KnxBaosSearchActionEventHandler parDlgKnxBaosSearchAction)
        {
            // A null unit keeps the one passed earlier, so later calls may omit it.
            if (parDaliUnit != null)
            {
                daliUnit = parDaliUnit;
            }
            if ((daliUnit != null) && daliUnit.IsOnline() && !searchRunning)
            {
                dlgKnxBaosSearchResult = parDlgKnxBaosSearchResult;
                dlgKnxBaosSearchAction = parDlgKnxBaosSearchAction;
                // The list is emptied before the command goes out, so callers never see results of
                // an earlier search mixed in.
                knxInterfaceDataList.Clear();
                byte[] package = new byte[daliUnit.adapter.UserPackageSize];
                package[0] = (byte)TypeKnxBaosCommand.StartSearch;
                // Sending does not wait: the acknowledgement arrives later in
                // KnxBaosSearchStartResult, and this method returns true as soon as the command is
                // sent.
                daliUnit.adapter.KnxBaosSend(package, new DlgSetKnxBaosData(KnxBaosSearchStartResult), null);
                // The old timer is disposed first so that only one timer polls the state.
                if (searchStateTimer != null)
                {
                    searchStateTimer.Dispose();
                }
                searchStateTimer = new System.Threading.Timer(DlgSearchStateTimer, null, 1000, 1000);
                return true;
            }
            return false;
        }
        public void KnxBaosSearchStartResult(byte[] package, object parTag)
        {
            // Any other reply byte is ignored, and the timer keeps polling either way.
            if(package[0] == (byte)TypeKnxBaosCommand.StartSearchAck)
            {
                searchRunning = true;
            }
        }
        public bool SearchStartByIpAddress(DaliUnit_BaseExtended parDaliUnit, string parIpAddress, KnxBaosSearchResultEventHandler parDlgKnxBaosSearchResult, KnxBaosSearchActionEventHandler parDlgKnxBaosSearchAction)
        {
            if (parDaliUnit != null)
            {
                daliUnit = parDaliUnit;
            }
            if ((daliUnit != null) && daliUnit.IsOnline() && !searchRunning)
            {
                dlgKnxBaosSearchResult = parDlgKnxBaosSearchResult;
                dlgKnxBaosSearchAction = parDlgKnxBaosSearchAction;
                knxInterfaceDataList.Clear();
                byte[] package = new byte[daliUnit.adapter.UserPackageSize];
                package[0] = (byte)TypeKnxBaosCommand.StartSearchByIpAddress;
                // The target address is written into the package from byte 1 on.
                StringUtil.StringToIpAddress(parIpAddress, package, 1);
                daliUnit.adapter.KnxBaosSend(package, new DlgSetKnxBaosData(KnxBaosSearchStartByIpAddressResult), null);
                if (searchStateTimer != null)
                {
                    searchStateTimer.Dispose();
                }
                searchStateTimer = new System.Threading.Timer(DlgSearchStateTimer, null, 1000, 1000);
                return true;
            }
            return false;
        }
        public void KnxBaosSearchStartByIpAddressResult(byte[] package, object parTag)
        {
            if (package[0] == (byte)TypeKnxBaosCommand.StartSearchByIpAddressAck)
            {
                // Byte 1 is a status: zero marks the search as running. Any other value stops
                // polling without calling the result callback, and searchRunning stays false.
                if (package[1] == 0)
                {
                    searchRunning = true;
                }
                else
                {
                    if (searchStateTimer != null)
                    {
                        searchStateTimer.Dispose();
                        searchStateTimer = null;
                    }
                }
            }
        }
        private void DlgSearchStateTimer(object state)
        {
            // While this flag is set, ticks do nothing, neither querying nor counting down.
            if (flagQueryRunning)
            {
                return;
            }
            // Trace: a tick with the counter at 0 sends a query and sets it to 10, and a reply
            // resets it to 0 so the next tick queries again. Without a reply, ten ticks bring it
            // from 10 to 0 and the search ends with a failed result.
            if (timeOutCounter > 0)
            {
                timeOutCounter--;
                if (timeOutCounter == 0)
                {
                    if (searchStateTimer != null)
                    {
                        searchStateTimer.Dispose();
                        searchStateTimer = null;
                    }
                    searchRunning = false;
                    if (dlgKnxBaosSearchResult != null)
                    {
                        dlgKnxBaosSearchResult(false, 0);
                    }
                }
            }
            else
            {
                if (timeOutCounter == 0)
                {
                    byte[] package = new byte[daliUnit.adapter.UserPackageSize];
                    package[0] = (byte)TypeKnxBaosCommand.QuerySearchState;
                    daliUnit.adapter.KnxBaosSend(package, new DlgSetKnxBaosData(KnxBaosStateResult), null);
                    timeOutCounter = conTimeOutCounter;
                }
            }
        }
        public void KnxBaosStateResult(byte[] package, object parTag)
        {
            // Any state reply clears the timeout, so the next tick sends a fresh query.
            if (package[0] == (byte)TypeKnxBaosCommand.SearchState)
            {
                timeOutCounter = 0;
                // Byte 1 zero means finished, and byte 2 then holds the interface count.
                if (package[1] == 0)
                {
                    searchRunning = false;
                    if (searchStateTimer != null)
                    {
                        searchStateTimer.Dispose();
                        searchStateTimer = null;
                    }
                    if (package[2] > 0)
                    {
                        // A FileTransfer found on the unit under that name is reused; otherwise a
                        // new one is created for this unit.
                        fileTransfer = (daliUnit.GetElementByXmlName("FileTransfer") as FileTransfer);
                        if (fileTransfer == null)
                        {
                            fileTransfer = new FileTransfer(daliUnit);
                        }
                        // The read ends later in DlgKnxBaosFileTransferRead. If ReadFileData
                        // returns false, the count from the reply is reported as success, although
                        // knxInterfaceDataList stays empty.
                        if (fileTransfer.ReadFileData("DeviceSearch/KnxInterface.xml", DlgKnxBaosFileTransferRead, null, 0) == false)
                        {
                            if (dlgKnxBaosSearchResult != null)
                            {
                                dlgKnxBaosSearchResult(true, package[2]);
                            }
                        }
                    }
                    else
                    {
                        if (dlgKnxBaosSearchResult != null)
                        {
                            dlgKnxBaosSearchResult(true, 0);
                        }
                    }
                }
                else
                {
                    if (dlgKnxBaosSearchAction != null)
                    {
                        // Progress: byte 2 is passed as is, and bytes 3 and 4 form a little-endian
                        // value, e.g. 0x2C, 0x01 give 0x012C = 300.
                        dlgKnxBaosSearchAction(package[2], (package[4] << 8) | package[3]);
                    }
                }
            }
        }
        public void KnxBaosSearchStop()
        {
            // Gated on the KnxCloud feature rather than on being online. The stop command is sent
            // without a reply handler, and the local state is cleared at once.
            if ((daliUnit != null) && daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.KnxCloud))
            {
                byte[] package = new byte[daliUnit.adapter.UserPackageSize];
                package[0] = (byte)TypeKnxBaosCommand.StopSearch;
                daliUnit.adapter.KnxBaosSend(package, null, null);
                if (searchStateTimer != null)
                {
                    searchStateTimer.Dispose();
                    searchStateTimer = null;
                }
                searchRunning = false;
                if (dlgKnxBaosSearchResult != null)
                {
                    dlgKnxBaosSearchResult(false, 0);
                }
            }
        }
        private void DlgKnxBaosFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem, byte parErrorId)
        {
            // A successful read that delivers a null item calls no callback.
            if (parOk)
            {
                if (parFileTransferReadItem != null)
                {
                    // Parsing appends to the list emptied at start, and the item is closed only
                    // after its stream has been read.
                    knxInterfaceDataList.ReadXmlMemoryStream(parFileTransferReadItem.memoryStream);
                    parFileTransferReadItem.CloseItem();
                    if (dlgKnxBaosSearchResult != null)
                    {
                        dlgKnxBaosSearchResult(true, knxInterfaceDataList.Count);
                    }
                }
            }
            else
            {
                if (dlgKnxBaosSearchResult != null)
                {
                    dlgKnxBaosSearchResult(false, 0);
                }
            }
        }
        public void SendValue(string parIpAddress, UInt16 parChannel, byte parValue, DlgSetKnxBaosData parDlgSetKnxBaosData)
        {
            if ((daliUnit != null) && daliUnit.IsOnline())
            {
                byte []ipAddressBytes = new byte[4];
                // An address string that does not convert sends nothing, and the callback is never
                // called.
                if (StringUtil.StringToIpAddress(parIpAddress, ref ipAddressBytes))
                {
                    // Layout: byte 0 command, byte 1 value count, bytes 2 to 5 address, bytes 6
                    // and 7 channel, byte 8 value size, value from byte 9. The caller's callback
                    // receives the reply.
                    byte[] frame = new byte[daliUnit.adapter.UserPackageSize];
                    frame[0] = (byte)TypeKnxBaosCommand.SendValue;
                    frame[1] = 0x01;    // only one value

                    frame[2] = ipAddressBytes[0];
                    frame[3] = ipAddressBytes[1];
                    frame[4] = ipAddressBytes[2];
                    frame[5] = ipAddressBytes[3];
                    Binary.SetUInt16(frame, 6, parChannel);
                    frame[8] = 0x01;   // 1-Byte
                    Binary.SetUInt16(frame, 9, parValue);
                    daliUnit.adapter.KnxBaosSend(frame, parDlgSetKnxBaosData, null);
                }
            }
        }
        public void SetKnxMonitorEnableState(bool parFlagEnable)
        {
            if ((daliUnit != null) && daliUnit.IsOnline())
            {
                byte[] frame = new byte[daliUnit.adapter.UserPackageSize];
                frame[0] = (byte)TypeKnxBaosCommand.SetKnxMonitorState;
                // The handler is registered before the enable command is sent and removed on
                // disable, so updates are handled only while the monitor is enabled.
                if (parFlagEnable)
                {
                    frame[1] = 0x01;
                    daliUnit.adapter.KnxBaosSetMonitorDelegate(DlgSetKnxBaosDataMonitor);
                }
                else
                {
                    frame[1] = 0x00;
                    daliUnit.adapter.KnxBaosSetMonitorDelegate(null);
                }
                daliUnit.adapter.KnxBaosSend(frame, null, null);
            }
        }
        public void ClearKnxMonitor()
        {
            if ((daliUnit != null) && daliUnit.IsOnline())
            {
                // Registers the monitor handler again without sending any command.
                daliUnit.adapter.KnxBaosSetMonitorDelegate(DlgSetKnxBaosDataMonitor);
            }
        }
        private void DlgSetKnxBaosDataMonitor(byte []data, object parTag)
        {
            // Update layout: byte 0 command, bytes 2 to 5 sender address, byte 6 entry count, then
            // five-byte entries from byte 7. Updates from any address other than the selected
            // interface's are dropped.
            if ((data != null) && (data.Length > 6) && (data[0] == (byte)TypeKnxBaosCommand.UpdateValue))
            {
                string receiveIpAddress = data[2].ToString() + "." + data[3].ToString() + "." + data[4].ToString() + "." + data[5].ToString();
                if((selectKnxBaos != null) && (selectKnxBaos.ipAddress.Text == receiveIpAddress))
                {
                    for (byte i = 0; i < data[6]; i++)
                    {
                        // The loop stops when an entry's first value byte lies beyond the data, so
                        // a short package yields only its complete leading entries.
                        if (10 + 5 * i >= data.Length)
                        {
                            break;
                        }
                        // Entry i has its channel little-endian at 7+5i and 8+5i, its size at 9+5i
                        // and its value from 10+5i; for i = 1 that is channel at 12 and 13, size
                        // at 14, value at 15.
                        UInt16 channel = (UInt16)((data[8 + 5 * i] << 8) | data[7 + 5 * i]);
                        KnxBaosChannel knxBaosChannel = selectKnxBaos.GetKnxBaosChannel(channel);
                        if (knxBaosChannel != null)
                        {
                            // Size 1 takes one byte. Any other size takes two bytes little-endian
                            // and is skipped if the second byte is missing. Unknown channels are
                            // skipped too.
                            if (data[9 + 5 * i] == 0x01)
                            {
                                knxBaosChannel.value.ValidWert = data[10 + 5 * i];
                            }
                            else if (11 + 5 * i < data.Length)
                            {
                                knxBaosChannel.value.ValidWert = (UInt16)((data[11 + 5 * i] << 8) | data[10 + 5 * i]);
                            }
                        }
                    }
                }
            }
        }
        public bool UpdateValues(string parIpAddress)
        {
            // Sends nothing; it only checks that the address matches the selected interface's
            // address text.
            if(selectKnxBaos == null)
            {
                return false;
            }
            if(selectKnxBaos.ipAddress.Text != parIpAddress)
            {
                return false;
            }
            return true;
        }
    }
}
