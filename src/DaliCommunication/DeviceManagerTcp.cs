/*
 * Drives a controller's device-manager functions (device search, project upload, plug and play,
 * property changes, inverse blinking, show sensor) over a byte-framed protocol sent through
 * daliUnit.adapter.DeviceManagerSend. Outgoing frames put the command code at byte 0 and a rolling
 * request id at byte 1, while SetReceivedData reads the reply code from byte 1 and dispatches on
 * it. Search and upload start a polling timer whose ticks send GetState; each State reply
 * refreshes the shared counters and progress channels, and the finish replies start a FileTransfer
 * read whose callback reports to the caller. Result delegates kept in fields are set by the
 * starting method and cleared once they have fired, so each start reports at most once per
 * delegate call path. Property changes are split into frames and their acks are matched back to
 * the caller through HelperRequest by request id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaliCommunication
{
    /// <summary>
    /// This class handle the async tcp communication with the Dali controller for device manager settings
    /// </summary>
    public class DeviceManagerTcp : DeviceManager
    {
        #region public types

        /// <summary>
        /// Types of commands between app and controller
        /// </summary>
        public enum TypeDeviceManagerCommand : byte
        {
            /// <summary>
            /// Device manager is requesting the state from the controller
            /// </summary>
            GetState = 1,

            /// <summary>
            /// Controller send the current state to the app.
            /// Also send search/config counters and name of last single Device for App progress.
            /// Also send file transfer state from controller to app.
            /// </summary>
            State,

            /// <summary>
            /// Device manager start scan
            /// </summary>
            DeviceSearchStart,

            /// <summary>
            /// Controller return that the scan has started
            /// </summary>
            DeviceSearchStartAck,

            /// <summary>
            /// Controller send scan end as part of state return
            /// </summary>
            DeviceSearchFinish,

            /// <summary>
            /// Device managar cancel scan
            /// </summary>
            DeviceSearchCancel,

            /// <summary>
            /// Controller return ack that the scan cance has stated
            /// </summary>
            DeviceSearchCancelAck,

            /// <summary>
            /// Device manager start upload
            /// </summary>
            UploadStart,

            /// <summary>
            /// Controller return ack that the upload has stated
            /// </summary>
            UploadStartAck,

            /// <summary>
            /// Controller upload finish, see state return value
            /// </summary>
            UploadFinish,

            /// <summary>
            /// Device manager request, that the controller set gears in plug and play mode
            /// </summary>
            SetPlugPlayMode,

            /// <summary>
            /// Controller return the ack for plug and play mode
            /// </summary>
            SetPlugPlayModeAck,

            /// <summary>
            /// Device manager request, that the controller reset hostname and ip-address
            /// </summary>
            SetDefaultHostname,

            /// <summary>
            /// Controller return ack for hostname and ip-address reset
            /// </summary>
            SetDefaultHostnameAck,

            /// <summary>
            /// Device manager request, that the controller send free text of the actual Dali-Device and Dali-Device documentation
            /// </summary>
            GetDaliDeviceTimeInfo = 21,

            /// <summary>
            /// Controller send the ack and the free data
            /// </summary>
            GetDaliDeviceTimeInfoAck,

            /// <summary>
            /// Device manager change device property
            /// </summary>
            ChangeDeviceProperty,

            /// <summary>
            /// Controller return ack for change device property
            /// </summary>
            ChangeDevicePropertyAck,

            /// <summary>
            /// Device manager request, that the controller start the reverse state blinking function
            /// </summary>
            InversBlinkingStart = 31,

            /// <summary>
            /// Controller return the ack for the reverse state blinking start
            /// </summary>
            InversBlinkingStartAck,

            /// <summary>
            /// Controller send progress of reverse state blinking. configuration part
            /// </summary>
            InversBlinkingProgress,

            /// <summary>
            /// Controller send ready of reverse state blinking after configuration part. Ready for input from sensors
            /// </summary>
            InversBlinkingStartReady,

            /// <summary>
            /// Controller send informations about reverse state blinking events from all sensors. After last event ready is set
            /// </summary>
            InversBlinkingEvent,

            /// <summary>
            /// Device manager request, that the controller stop the reverse state blinking function
            /// </summary>
            InversBlinkingFinish = 37,

            /// <summary>
            /// Controller return the ack for the reverse state blinking stop
            /// </summary>
            InversBlinkingFinishAck,

            /// <summary>
            /// Device manager request, that the controller start the show sensor mode
            /// </summary>
            ShowSensorStart = 51,

            /// <summary>
            /// Controller return the ack for show sensor start
            /// </summary>
            ShowSensorStartAck,

            /// <summary>
            /// Device manager request, that the controller stop the show sensor mode
            /// </summary>
            ShowSensorStop,

            /// <summary>
            /// Controller return the ack for show sensor stop
            /// </summary>
            ShowSensorStopAck,
        }
        /// <summary>
        /// Property selector written into byte 3 of a ChangeDeviceProperty frame; the explicit
        /// numbers are the codes the controller receives, so changing them changes what is sent.
        /// </summary>
        public enum TypeChangeDevice : byte
        {
            /// <summary>
            /// Change physical maximum level of Dali device. Value can be from 0 to 254
            /// </summary>
            MaxLevel = 1,

            /// <summary>
            /// Change Coupler Syrovio signal enable
            /// </summary>
            SyrovioSignalEnable = 2,

            /// <summary>
            /// Change Coupler Syrovio button config
            /// </summary>
            SyrovioButtonConfig = 3,
        }

        /// <summary>
        /// One addressed device in a ChangeDeviceProperty frame: each entry is packed as three
        /// consecutive bytes in the order port, short address, instance.
        /// </summary>
        public struct TypeSingleDevice
        {
            public byte port;
            public byte shortAddress;
            public byte instance;
        }
        /// <summary>
        /// Null until the first result or error file read, which reuses a FileTransfer element
        /// registered on the unit or creates a new one.
        /// </summary>
        public FileTransfer PropFileTransfer => fileTransfer;
        #endregion

        /// <summary>
        /// One-shot delegate: QueryActualState stores it, and the next State frame calls it with
        /// the state text and then clears it.
        /// </summary>
        private DeviceManagerStateResultHandler dlgDeviceManagerState = null;
        /// <summary>
        /// Stays set after use, so it is called again on every later GetDaliDeviceTimeInfoAck until
        /// it is replaced.
        /// </summary>
        private DeviceManagerDaliDeviceTimeInfoEventHandler dlgDeviceManagerDaliDeviceTimeInfo = null;

        /// <summary>
        /// File name of the current device data inside conScanResultFolder, chosen when the caller
        /// asks for the actual data instead of the search result.
        /// </summary>
        private const string conActualDeiveFileName = "DaliDevice.xml";
        private FileTransfer fileTransfer = null;

        private byte nextRequestId = 1;
        /// <summary>
        /// Post-increments the byte counter, which wraps from 255 to 0; a result of 0 is replaced
        /// by 1, so a request id of 0 is never returned.
        /// </summary>
        private byte GetNextRequestId { get { byte result; result = nextRequestId++; if(result==0) { result = 1; } return result; } }
        /// <summary>
        /// Number of DALI ports still running the plug-and-play sequence; each port's completion
        /// callback counts it down, and the SetPlugPlayMode frame is sent when it reaches zero.
        /// </summary>
        private byte setPlugAndPlayUsedPortsCount = 0;

        private const string conScanResultFolder = "DeviceSearch/";
        private const string conUploadErrorFolder = "ActiveProject/";

        /// <summary>
        /// Most devices packed into one ChangeDeviceProperty frame: 30 entries of 3 bytes from byte
        /// 7 end at byte 96, which fits the 98-byte frame.
        /// </summary>
        private const int conDeviceChangeSingleDeviceMax = 30;

        /// <summary>
        /// Holds the pending ChangeDeviceProperty request ids with their result delegates until the
        /// matching ack arrives.
        /// </summary>
        private HelperRequest helperRequest = new HelperRequest();

        /// <summary>
        /// Registers itself with the unit when one is given; a null unit leaves the object
        /// unregistered, and the online checks in the send methods then return false.
        /// </summary>
        public DeviceManagerTcp(DaliUnit_BaseExtended parDaliUnit)
        {
            xmlName = "DeviceManagerTcp";
            name = "DeviceManagerTcp";
            daliUnit = parDaliUnit;
            if (daliUnit != null) { daliUnit.Add(this); }
        }
        #region Device Search
        public override bool StartSearch(bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask, byte portMaskCuplerSyrovio, byte portMaskCuplerIec, string couplerModePort_A, string couplerModePort_B, string couplerModePort_C, string couplerModePort_D, bool parDaliData, Common.Progress parProgress, byte parProgressChannel, DeviceManagerResultHandler parDlgDeviceSearchResult, DeviceManagerProgressHandler parDlgDeviceManagerProgress, bool parFlagStopPlayer, bool parFlagSearchNoProjectUpdate)
        {
            // Nothing is sent and false is returned when the unit is missing or offline; the
            // delegates and counters are then left as they were.
            bool result = false;

            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                // These delegates are read later by the ack, finish and file-read callbacks, so
                // they must be set before the start frame goes out.
                dlgDeviceSearchResult = parDlgDeviceSearchResult;
                dlgDeviceManagerProgress = parDlgDeviceManagerProgress;
                flagSearchNoProjectUpdate = parFlagSearchNoProjectUpdate;

                // Counters from an earlier search are cleared so the first State frame of this
                // search is compared against zeros.
                stateId = TypeState.Nothing;
                stateSearchGearCount = 0;
                stateSearchCouplerSyrovioCount = 0;
                stateSearchCouplerIecCount = 0;
                stateSearchActualIndex = 0;
                stateConfigActualIndex = 0;
                stateConfigCount = 0;

                searchProgress = parProgress;
                searchProgressChannnel = parProgressChannel;
                // The search uses two channels, its own and the next one, which DeviceSearchFinish
                // hands to the result file read; e.g. channel 2 needs Size 4.
                if ((searchProgress!=null) && (searchProgress.Size < parProgressChannel+2)) { searchProgress.Size = (byte)(parProgressChannel+2); }

                // Frame: 0 = command, 1 = request id, 2 = port mask, 3 = gear flag, 4 =
                // input-device flag, 5 = Syrovio coupler mask, 6 = IEC coupler mask, 7 = Dali data
                // flag, 8 = stop-player flag. Flags are sent as 0 or 1.
                byte[] data = new byte[9];

                data[0] = (byte)TypeDeviceManagerCommand.DeviceSearchStart;
                data[1] = GetNextRequestId;
                data[2] = parSelectPortMask;

                if (parFlagControlGear == true) { data[3] = 1; } else { data[3] = 0; }
                if (parFlagInputDevice == true) { data[4] = 1; } else { data[4] = 0; }
                
                data[5] = portMaskCuplerSyrovio;
                data[6] = portMaskCuplerIec;

                if (parDaliData == true) { data[7] = 1; } else { data[7] = 0; }
                if (parFlagStopPlayer == true) { data[8] = 1; } else { data[8] = 0; }

                // The return value only tells whether the frame could be sent; the controller's
                // acceptance arrives later as DeviceSearchStartAck.
                result = daliUnit.adapter.DeviceManagerSend(data, null, null);

                // The poll timer starts whatever the send returned, but flagSearchRunnding follows
                // the send result, and the start, finish and cancel ack handlers ignore their
                // frames while it is false.
                StartQueryStateTimer();
                flagSearchRunnding = result;
                TriggerTimeOut(false);
            }

            return result;
        }

        /// <summary>
        /// Polling is stopped before the cancel frame goes out, and unlike the other senders there
        /// is no online check; the outcome arrives as DeviceSearchCancelAck.
        /// </summary>
        public override bool CancelSearch()
        {
            StopQueryStateTimer();

            // Three-byte frame: byte 2 stays zero, as in the other short command frames.
            byte[] data = new byte[3];

            data[0] = (byte)TypeDeviceManagerCommand.DeviceSearchCancel;
            data[1] = GetNextRequestId;

            return daliUnit.adapter.DeviceManagerSend(data, null, null);
        }

        /// <summary>
        /// Reads a search result already stored on the controller, without a new scan; the result
        /// goes to the given delegate through DlgDeviceManagerFileTransferRead.
        /// </summary>
        public override void StartDeviceSearchReadResult(bool parFlagActualDeviceData, DeviceManager.DeviceManagerResultHandler parDlgDeviceSearchResult)
        {
            dlgDeviceSearchResult = parDlgDeviceSearchResult;

            // The FileTransfer is looked up on the unit first and only created when none is
            // registered, then kept for later reads.
            if (fileTransfer == null) { fileTransfer = daliUnit.GetElementByXmlName("FileTransfer") as FileTransfer; }
            if (fileTransfer == null) { fileTransfer = new FileTransfer(daliUnit); }

            string actualFileName = string.Empty;
            // false selects the search result file, true the file with the actual device data;
            // both sit in the DeviceSearch folder.
            if (parFlagActualDeviceData == false) { actualFileName = conScanResultFolder + "DaliDeviceSearch.xml"; }
            else { actualFileName = conScanResultFolder + conActualDeiveFileName;  }
            
            // Progress channel 0 is used here; when the read cannot start, FileNotFound is
            // reported at once and the delegate and the progress are dropped.
            if (!fileTransfer.ReadFileData(actualFileName, DlgDeviceManagerFileTransferRead, searchProgress, 0))
            {
                if (dlgDeviceSearchResult != null)
                {
                    dlgDeviceSearchResult(false, false, (byte)TypeErrorId.FileNotFound);
                    dlgDeviceSearchResult = null;
                }
                searchProgress = null;
            }
        }

        /// <summary>
        /// Completion callback of the result file read: it ends the search and hands the file
        /// contents to AnalyseScanResult, or reports FileNotFound when the read failed.
        /// </summary>
        private void DlgDeviceManagerFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem, byte parErrorId)
        {
            // Cleared first so that finish or cancel acks arriving after the read no longer act on
            // this search.
            flagSearchRunnding = false;

            if (parOk == true)
            {
                // Any exception from the import is caught here, so the file-transfer callback
                // returns normally; the progress delegate is still cleared below.
                try
                {
                    if (parFileTransferReadItem != null) { AnalyseScanResult(parFileTransferReadItem, false); }
                }
                catch
                {
                }
            }
            else
            {
                if (dlgDeviceSearchResult != null)
                {
                    dlgDeviceSearchResult(false, false, (byte)TypeErrorId.FileNotFound);
                    dlgDeviceSearchResult = null;
                }
                searchProgress = null;
            }

            // The progress delegate is dropped in both branches; a new search must pass it in
            // again.
            dlgDeviceManagerProgress = null;
        }

        /// <summary>
        /// Imports the device data into the AppApplication element and reports the outcome through
        /// dlgDeviceSearchResult. If that element is not found, neither branch runs and the
        /// delegate stays set.
        /// </summary>
        private void AnalyseScanResult(FileTransfer.FileTransferReadItem parFileTransferReadItem, bool parFlagActualDeviceData)
        {
            DaliApplication.AppApplication app = daliUnit.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
            
            if (app != null)
            {
                bool ret = false;
                bool flagMultipleSingleDevice = false;

                // Without a transferred item the data is imported from a local file path built
                // from the same folder and file names used on the controller.
                if (parFileTransferReadItem == null)
                {
                    string importFullFileName = string.Empty;
                    if (parFlagActualDeviceData == false) { importFullFileName = conScanResultFolder + "DaliDeviceSearch.xml"; }
                    else { importFullFileName = conScanResultFolder + conActualDeiveFileName; }

                    // The configured folder is prefixed with a slash; e.g. folder "D:/x" gives
                    // "D:/x/DeviceSearch/DaliDeviceSearch.xml", otherwise the fixed folder is
                    // used.
                    if (!string.IsNullOrEmpty(DeviceManager.scanResultFileFolder)) { importFullFileName = DeviceManager.scanResultFileFolder + "/" + importFullFileName; }
                    else { importFullFileName = "C:\\Temp\\Data\\DeviceSearch\\" + importFullFileName; }

                    // The import fills flagMultipleSingleDevice by reference, and its value is
                    // passed as the second argument of the success callback.
                    ret = app.ImportDeviceDataFromFile(importFullFileName, ref flagMultipleSingleDevice, false);
                }
                else
                {
                    ret = app.ImportDeviceDataFromFileTransfer(parFileTransferReadItem, ref flagMultipleSingleDevice);
                }

                

                // The delegate is cleared after the call so a late second result cannot report
                // twice; the progress is dropped on both outcomes.
                if (ret == true)
                {
                    if (dlgDeviceSearchResult != null)
                    {
                        dlgDeviceSearchResult(true, flagMultipleSingleDevice, (byte)TypeErrorId.FileNotFound);
                        dlgDeviceSearchResult = null;
                    }
                }
                else
                {
                    if (dlgDeviceSearchResult != null)
                    {
                        dlgDeviceSearchResult(false, false, (byte)TypeErrorId.FileNotFound);
                        dlgDeviceSearchResult = null;
                    }
                    searchProgress = null;
                }
                searchProgress = null;
            }
        }
        #endregion

        #region Upload
        /// <summary>
        /// Starts a project upload on the controller. Three progress channels are used: the given
        /// one counts configuration steps, the next one counts file transfer in tenths, and the one
        /// after it ticks while waiting for the transfer to begin.
        /// </summary>
        public override bool UploadStartRemoteAction(Common.Progress parProgress, byte parProgressChannel, DeviceManagerUploadResultHandler parDlgUploadResult)
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                uploadProgress = parProgress;
                uploadProgressChannnel = parProgressChannel;
                dlgUploadResult = parDlgUploadResult;


                if (uploadProgress != null)
                {
                    // Size is the channel plus the three channels used; e.g. channel 1 gives 4.
                    uploadProgress.SetSize((byte)(uploadProgressChannnel+3));


                    // A temporary count of 3 with one step made shows activity until
                    // UploadStartAck replaces it with the real configuration count.
                    uploadProgress.SetStepCount(uploadProgressChannnel, 3);
                    uploadProgress.SetStepNext(uploadProgressChannnel);
                }

                byte[] data = new byte[3];

                data[0] = (byte)TypeDeviceManagerCommand.UploadStart;
                data[1] = GetNextRequestId;

                // Like the search, polling starts regardless of the send result, while
                // flagUploadRunnding follows it and gates the UploadStartAck and UploadFinish
                // handlers.
                bool result = daliUnit.adapter.DeviceManagerSend(data, null, null);

                StartQueryStateTimer();
                flagUploadRunnding = result;
                TriggerTimeOut(false);

                return result;
            }

            return false;
        }
        #endregion


        /// <summary>
        /// Timer tick: sends a GetState request and stops the timer when it cannot be sent. While
        /// an upload is active and no transfer progress has been seen yet, it also moves the
        /// waiting channel one step per tick.
        /// </summary>
        protected override void DlgQueryStateTimer(object state)
        {
            bool ok = QueryStateTrigger();

            if (ok == false) { StopQueryStateTimer(); }
            
            // stateUploadInternFlag is set in the State handler once the transfer index first
            // rises above zero, which ends these waiting steps.
            if ((stateUploadId != TypeStateUpload.NothingTrigger) && (stateUploadInternFlag == false) && (uploadProgress != null))
            {
                uploadProgress.SetStepNext((byte)(uploadProgressChannnel + 2));
            }
        }

        /// <summary>
        /// Sends a three-byte GetState frame; the reply is processed as a State frame in
        /// SetReceivedData. It returns false without sending when the unit or adapter is missing.
        /// </summary>
        protected override bool QueryStateTrigger()
        {
            if ((daliUnit == null) || (daliUnit.adapter == null)) { return false; }

            byte[] data = new byte[3];

            data[0] = (byte)TypeDeviceManagerCommand.GetState;
            data[1] = GetNextRequestId;

            return daliUnit.adapter.DeviceManagerSend(data, null, null);
        }

        /// <summary>
        /// The delegate is stored only after the request went out, so a failed send leaves any
        /// earlier waiting delegate unchanged.
        /// </summary>
        public bool QueryActualState(DeviceManagerStateResultHandler parDlgDeviceManagerState)
        {
            bool ok = QueryStateTrigger();
            if(ok==true)
            {
                dlgDeviceManagerState = parDlgDeviceManagerState;
                return true;
            }
            return false;
        }

        #region Change Device
        /// <summary>
        /// Sends the property change in frames of at most 30 devices. The list must hold at least
        /// one entry, since the first element is read before the loop checks the count; e.g. 65
        /// devices go out as 30, 30 and 5, and only the last frame's request id is registered with
        /// the result delegate. It stops and returns false at the first frame that cannot be sent,
        /// leaving the remaining devices unsent.
        /// </summary>
        public bool DeviceChange(List<TypeSingleDevice> parSingleDeviceList, TypeChangeDevice parChangePropertyId, ushort parValue, DeviceManagerChangeDeviceResultHandler parDlgDeviceManagerChangeDevice)
        {
            int singleDeviceIndex = 0;
            byte singleDeviceCount;
            byte requestId;

            do
            {
                byte[] data = new byte[98];

                data[0] = (byte)TypeDeviceManagerCommand.ChangeDeviceProperty;
                // Each frame gets its own request id, which ChangeDevicePropertyAck echoes back at
                // byte 2.
                data[1] = requestId = GetNextRequestId;
                //reserve 2 byte for Crc
                data[3] = (byte)parChangePropertyId;
                data[4] = 0xfe;
                data[5] = 0;
                singleDeviceCount = 0;
                // Devices are packed from byte 7 in steps of 3, so entry n uses bytes 7+3n to
                // 9+3n.
                do
                {
                    data[7 + (singleDeviceCount * 3)] = parSingleDeviceList[singleDeviceIndex].port;
                    data[8 + (singleDeviceCount * 3)] = parSingleDeviceList[singleDeviceIndex].shortAddress;
                    data[9 + (singleDeviceCount * 3)] = parSingleDeviceList[singleDeviceIndex].instance;
                    singleDeviceIndex++;
                    singleDeviceCount++;
                }
                while ((singleDeviceIndex < parSingleDeviceList.Count) && (singleDeviceCount < conDeviceChangeSingleDeviceMax));

                // Registered only once the list is used up, before the last frame is sent, so its
                // ack can be matched as soon as it arrives.
                if ((singleDeviceIndex >= parSingleDeviceList.Count) && (parDlgDeviceManagerChangeDevice != null))
                {
                    helperRequest.AddRequest(requestId, parDlgDeviceManagerChangeDevice, null);
                }

                // The device count goes into byte 6 after the packing loop, because only then is
                // it known how many entries this frame holds.
                data[6] = singleDeviceCount;
                if (daliUnit.adapter.DeviceManagerSend(data, null, null) == false) { return false; }
            }
            while (singleDeviceIndex < parSingleDeviceList.Count);
            return true;
        }
        #endregion

        /// <summary>
        /// Requests the time and data texts of the current device; the answer arrives as
        /// GetDaliDeviceTimeInfoAck and is passed to the stored delegate.
        /// </summary>
        public bool ReadDaliDeviceDateTime(DeviceManagerDaliDeviceTimeInfoEventHandler parDlgDeviceManagerDaliDeviceTimeInfo)
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                dlgDeviceManagerDaliDeviceTimeInfo = parDlgDeviceManagerDaliDeviceTimeInfo;

                byte[] data = new byte[3];
                data[0] = (byte)TypeDeviceManagerCommand.GetDaliDeviceTimeInfo;
                data[1] = GetNextRequestId;

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }

        #region Plug And Play
        /// <summary>
        /// With any reset or delete option, the chosen DALI commands are first sent as one sequence
        /// to the ports, and the SetPlugPlayMode frame follows from
        /// DlgSetPlugAndPlayModeSequenceResult after the last port has finished. Without options
        /// the frame is sent at once.
        /// </summary>
        public override bool SetPlugAndPlayMode(bool parGearReset, bool parGearDeleteShortAddress, bool parCouplerDelete)
        {
            if ((parGearReset == true) || (parGearDeleteShortAddress == true) || (parCouplerDelete == true))
            {
                // Commands run in the order they are added: coupler deletion first, then short
                // address deletion, then reset. Several commands are added twice in a row, so keep
                // each pair together when editing.
                DaliSequence seq = new DaliSequence(DlgSetPlugAndPlayModeSequenceResult);

                if (parCouplerDelete == true)
                {
                    seq.AddThreeByteCommand(0xC1, 0x30, 0xFF);
                    
                    seq.AddThreeByteCommand(0xFF, 0xFE, 0x14);
                    seq.AddThreeByteCommand(0xFF, 0xFE, 0x14);
                    seq.AddThreeByteCommand(0xFF, 0xFE, 0x10);
                    seq.AddThreeByteCommand(0xFF, 0xFE, 0x10);
                    seq.AddThreeByteCommand(0xFF, 0xC0, 0x21);
                    seq.AddThreeByteCommand(0xFF, 0xC0, 0x21);
                }

                if (parGearDeleteShortAddress == true)
                {
                    seq.AddTwoByteCommand(Common.Const.DALI_Dtr, 0xFF);

                    seq.AddTwoByteCommand(0xFF, 0x80);
                    seq.AddTwoByteCommand(0xFF, 0x80);
                }
                if (parGearReset == true)
                {
                    seq.AddTwoByteCommand(0xFF, 0x20);
                    seq.AddTwoByteCommand(0xFF, 0x20);
                }

                // The returned port count is the number of completion callbacks expected; 0 means
                // the sequence was not sent, and then no SetPlugPlayMode frame will follow.
                setPlugAndPlayUsedPortsCount = daliUnit.daliPortContainer.SendDaliSequence(seq);
                if (setPlugAndPlayUsedPortsCount == 0) { return false; } //internal error
                //state return in DlgSetPlugAndPlayModeSequenceResult
                return true;
            }
            else
            {
                // Cleared so that no sequence callback from an earlier call can reach zero and
                // send the command a second time.
                setPlugAndPlayUsedPortsCount = 0;
                return SetPlugAndPlayModeSendCommand();
            }
        }

        /// <summary>
        /// Called once per port when its sequence ends; the port and result are not checked. E.g.
        /// with 4 ports the command is sent after the fourth call.
        /// </summary>
        private void DlgSetPlugAndPlayModeSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            setPlugAndPlayUsedPortsCount--;

            if (setPlugAndPlayUsedPortsCount == 0) { SetPlugAndPlayModeSendCommand(); } //send command only when all Dali ports are finish
        }

        /// <summary>
        /// Three-byte SetPlugPlayMode frame, sent only while the unit is online; its ack is not
        /// handled in SetReceivedData.
        /// </summary>
        private bool SetPlugAndPlayModeSendCommand()
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                byte[] data = new byte[3];
                data[0] = (byte)TypeDeviceManagerCommand.SetPlugPlayMode;
                data[1] = GetNextRequestId;

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Asks the controller to reset its hostname and IP address; only the send result is
        /// returned, since the ack is not handled here.
        /// </summary>
        public bool SetDefaultHostname()
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                byte[] data = new byte[3];

                data[0] = (byte)TypeDeviceManagerCommand.SetDefaultHostname;
                data[1] = GetNextRequestId;

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }

        #region InverseBlinking
        /// <summary>
        /// Frame: byte 2 port mask, bytes 3 to 6 the button, motion, light sensor and switch flags
        /// as 0 or 1, byte 7 the timeout. Events arrive as InversBlinkingEvent frames and go to the
        /// stored delegate.
        /// </summary>
        public override bool InverseBlinkingStart(byte parPortMask, bool parFlagButton, bool parFlagMotion, bool parFlagLightSensor, bool parFlagSwitch, byte parTimeOut, InversBlinkingEventHandler parDlgInversBlinkingEvents)
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                dlgInversBlinkingEvents = parDlgInversBlinkingEvents;

                byte[] data = new byte[8];

                data[0] = (byte)TypeDeviceManagerCommand.InversBlinkingStart;
                data[1] = GetNextRequestId;
                data[2] = parPortMask;
                data[3] = (byte)((parFlagButton == true) ? 1: 0);
                data[4] = (byte)((parFlagMotion == true) ? 1 : 0);
                data[5] = (byte)((parFlagLightSensor == true) ? 1 : 0);
                data[6] = (byte)((parFlagSwitch == true) ? 1 : 0);
                data[7] = parTimeOut;

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }

        /// <summary>
        /// The event delegate is cleared before the online check, so events stop reaching the
        /// caller even when the stop frame cannot be sent.
        /// </summary>
        public override bool InverseBlinkingFinish()
        {
            dlgInversBlinkingEvents = null;
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                byte[] data = new byte[3];

                data[0] = (byte)TypeDeviceManagerCommand.InversBlinkingFinish;
                data[1] = GetNextRequestId;

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }
        #endregion

        #region Show Sensor
        /// <summary>
        /// The 16-bit timeout is split low byte first into bytes 6 and 7; e.g. 300 (0x012C) gives
        /// 0x2C then 0x01. Bytes 4 and 5 hold fixed values.
        /// </summary>
        public override bool ShowSensorStart(byte parPort, byte parShortAddress, ushort parTimeOut)
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                byte[] data = new byte[8];

                data[0] = (byte)TypeDeviceManagerCommand.ShowSensorStart;
                data[1] = GetNextRequestId;
                data[2] = parPort;
                data[3] = parShortAddress;
                data[4] = 0;
                data[5] = 1;
                data[6] = (byte)(parTimeOut & 0x00FF);
                data[7] = (byte)((parTimeOut & 0xFF00) >> 8);

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }

        /// <summary>
        /// Shortest frame in this class: only the command and request id, two bytes.
        /// </summary>
        public override bool ShowSensorStop()
        {
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                byte[] data = new byte[2];

                data[0] = (byte)TypeDeviceManagerCommand.ShowSensorStop;
                data[1] = GetNextRequestId;

                return daliUnit.adapter.DeviceManagerSend(data, null, null);
            }
            return false;
        }
        #endregion

        #region Receive Data
        /// <summary>
        /// Dispatches one reply frame: the command code is at byte 1, the echoed request id at byte
        /// 2, and the status or data from byte 3. Codes of enum members without an explicit value
        /// count up from the last explicit one, e.g. ChangeDevicePropertyAck is 24. Codes not
        /// listed in the switch are ignored.
        /// </summary>
        public void SetReceivedData(byte[] data)
        {
            switch ((TypeDeviceManagerCommand)data[1])
            {
                case TypeDeviceManagerCommand.State:
                    {
                        // State frame layout: 3 = state id, 4/5/6 = gear, Syrovio and IEC coupler
                        // counts, 7 = current search index, 8-9 = config index, 10-11 = config
                        // count, 12 = upload state, 13-14 = upload index, 15-16 = upload count.
                        // The 16-bit values are read with Common.Binary.GetUInt16.
                        bool update = false;
                        // The state is always taken over, but only the counters and the upload
                        // values below set update.
                        stateId = (TypeState)data[3];

                        if (stateSearchGearCount != data[4]) { stateSearchGearCount = data[4]; update = true; }
                        if (stateSearchCouplerSyrovioCount != data[5]) { stateSearchCouplerSyrovioCount = data[5]; update = true; }
                        if (stateSearchCouplerIecCount != data[6]) { stateSearchCouplerIecCount = data[6]; update = true; }
                        if (stateSearchActualIndex != data[7]) { stateSearchActualIndex = data[7]; update = true; }

                        // Progress is updated only during a search; the scanning states show step
                        // index+1 of count+1, e.g. 5 gears at index 2 gives step 3 of 6.
                        if (searchProgress != null)
                        {
                            switch (stateId)
                            {
                                case TypeState.AdressingBallast:
                                case TypeState.AdressingCouplerSyrovio:
                                case TypeState.AdressingCouplerIec:
                                    {
                                        // The addressing phases work on channel 0 rather than on
                                        // searchProgressChannnel, with one step that is not yet
                                        // made.
                                        searchProgress.SetStepCount(0, 1);
                                        searchProgress.SetStep(0, 0);
                                    }
                                    break;
                                case TypeState.ScanBallast:
                                    {
                                        searchProgress.SetStepCountUpdate(searchProgressChannnel, (uint)(stateSearchGearCount + 1));
                                        searchProgress.SetStep(searchProgressChannnel, (uint)(stateSearchActualIndex + 1));
                                    }
                                    break;
                                case TypeState.ScanCouplerSyrovio:
                                    {
                                        searchProgress.SetStepCountUpdate(searchProgressChannnel, (uint)(stateSearchCouplerSyrovioCount + 1));
                                        searchProgress.SetStep(searchProgressChannnel, (uint)(stateSearchActualIndex + 1));
                                    }
                                    break;
                                case TypeState.ScanCouplerIec:
                                    {
                                        searchProgress.SetStepCountUpdate(searchProgressChannnel, (uint)(stateSearchCouplerIecCount + 1));
                                        searchProgress.SetStep(searchProgressChannnel, (uint)(stateSearchActualIndex + 1));
                                    }
                                    break;
                                case TypeState.SearchFinish:
                                    {
                                        searchProgress.SetStepFinished(searchProgressChannnel);
                                    }
                                    break;
                            }
                        }

                        // The config progress is updated only for states whose numeric value lies
                        // between ConfigAdressing and ConfigFinish, so it relies on the order of
                        // the TypeState values.
                        if (stateConfigActualIndex != Common.Binary.GetUInt16(data, 8)) { stateConfigActualIndex = Common.Binary.GetUInt16(data, 8); update = true; }
                        stateConfigCount = Common.Binary.GetUInt16(data, 10);
                        if ((uploadProgress != null) && ((byte)stateId >= (byte)TypeState.ConfigAdressing) && ((byte)stateId <= (byte)TypeState.ConfigFinish))
                        {
                            uploadProgress.SetStep(uploadProgressChannnel, stateConfigActualIndex);
                        }

                        // The index is stored before the upload state check below, which uses it
                        // to set the transfer step.
                        if (stateUploadActualIndex != Common.Binary.GetUInt16(data, 13)) { stateUploadActualIndex = Common.Binary.GetUInt16(data, 13); update = true; }
                        stateUploadCount = Common.Binary.GetUInt16(data, 15);
                        // The code below runs only when the upload state changes, and it still
                        // sees the previous state in stateUploadId until the assignment at its
                        // end.
                        if (stateUploadId != (TypeStateUpload)data[12])
                        {
                            if (uploadProgress != null)
                            {
                                if (stateUploadId != TypeStateUpload.NothingTrigger)
                                {
                                    if (stateUploadId == TypeStateUpload.TransferFinish)
                                    {
                                        uploadProgress.SetStepFinished((byte)(uploadProgressChannnel + 1));
                                    }
                                    else
                                    {
                                        // The transfer channel counts in tenths, matching the step
                                        // count set in UploadStartAck; e.g. index 47 gives step 4.
                                        uploadProgress.SetStep((byte)(uploadProgressChannnel + 1), (uint)(stateUploadActualIndex / 10));
                                    }
                                }
                                // Set once per upload, at the first state change with a transfer
                                // index above zero; it ends the waiting channel and stops the
                                // timer ticks from stepping it.
                                if ((stateUploadInternFlag == false) && (stateUploadActualIndex > 0))
                                {
                                    stateUploadInternFlag = true;
                                    uploadProgress.SetStepFinished((byte)(uploadProgressChannnel + 2));
                                }
                            }

                            stateUploadId = (TypeStateUpload)data[12];
                            update = true;
                        }

                        if (queryStateTimer != null)
                        {
                            // Polling stops only when both the main state and the upload state are
                            // idle or finished; the plain GetState started by QueryActualState has
                            // no timer, so this does not apply.
                            if (((stateId == TypeState.Nothing) || (stateId == TypeState.SearchFinish) || (stateId == TypeState.ConfigFinish)) && (stateUploadId == TypeStateUpload.NothingTrigger))
                            {
                                StopQueryStateTimer();
                            }
                        }

                        // The one-shot state delegate is answered from the first State frame that
                        // arrives after the request.
                        if (dlgDeviceManagerState != null) { dlgDeviceManagerState(true, GetActualStateString()); dlgDeviceManagerState = null; }

                        // The progress delegate is told only about state changes, not about every
                        // State frame.
                        if (lastStateId != stateId)
                        {
                            if (dlgDeviceManagerProgress != null)
                            {
                                dlgDeviceManagerProgress(stateId);
                            }

                            lastStateId = stateId;
                        }

                        // return and break both leave the switch; the only difference is that
                        // TriggerTimeOut(true) is called when a counter or the upload state
                        // changed.
                        if (update == true) { TriggerTimeOut(true); return; }
                    }
                    break;

                // Byte 3 is 0 when the controller refused the start; this ends the local search
                // with AlreadySearching and stops polling. Other values leave the search running.
                case TypeDeviceManagerCommand.DeviceSearchStartAck:
                    {
                        stateId = (TypeState)data[4];
                        if (data[3] == 0)
                        {
                            if (flagSearchRunnding == true)
                            {
                                flagSearchRunnding = false;

                                StopTimeOut();
                                StopQueryStateTimer();
                                if (dlgDeviceSearchResult != null)
                                {
                                    dlgDeviceSearchResult(false, false, (byte)TypeErrorId.AlreadySearching);
                                    dlgDeviceSearchResult = null;
                                }
                                searchProgress = null;
                            }
                        }
                    }
                    break;

                // Byte 3 equal to 1 means the scan succeeded, and the result file is read into the
                // channel after the search channel; any other value forwards the error id from
                // byte 5.
                case TypeDeviceManagerCommand.DeviceSearchFinish:
                    {
                        stateId = (TypeState)data[4];
                        // flagSearchRunnding is not cleared here, so the search counts as running
                        // until the result file read completes.
                        if (flagSearchRunnding == true)
                        {
                            StopTimeOut();
                            if (data[3] == 1)
                            {
                                if (fileTransfer == null) { fileTransfer = daliUnit.GetElementByXmlName("FileTransfer") as FileTransfer; }
                                if (fileTransfer == null) { fileTransfer = new FileTransfer(daliUnit); }
                                if (!fileTransfer.ReadFileData(conScanResultFolder + "DaliDeviceSearch.xml", DlgDeviceManagerFileTransferRead, searchProgress, (byte)(searchProgressChannnel+1)))
                                {
                                    if (dlgDeviceSearchResult != null)
                                    {
                                        dlgDeviceSearchResult(false, false, (byte)TypeErrorId.FileNotFound);
                                        dlgDeviceSearchResult = null;
                                    }
                                    searchProgress = null;
                                }
                            }
                            else
                            {
                                if (dlgDeviceSearchResult != null)
                                {
                                    dlgDeviceSearchResult(false, false, data[5]);
                                    dlgDeviceSearchResult = null;
                                }
                                dlgDeviceManagerProgress = null;
                            }
                        }
                    }
                    break;

                // Byte 3 equal to 1 confirms the cancel: polling stops, the counters reset and the
                // caller gets Cancel. With another value only the running flag and the timeout
                // stop.
                case TypeDeviceManagerCommand.DeviceSearchCancelAck:
                    {
                        stateId = (TypeState)data[4];
                        if (flagSearchRunnding == true)
                        {
                            flagSearchRunnding = false;

                            StopTimeOut();
                            if (data[3] == 1)
                            {
                                StopQueryStateTimer();

                                stateSearchGearCount = 0;
                                stateSearchCouplerSyrovioCount = 0;
                                stateSearchCouplerIecCount = 0;
                                stateSearchActualIndex = 0;

                                if (searchProgress != null)
                                {
                                    searchProgress.SetStepFinished(searchProgressChannnel);
                                    searchProgress = null;
                                }

                                if (dlgDeviceSearchResult != null)
                                {
                                    dlgDeviceSearchResult(false, false, (byte)TypeErrorId.Cancel);
                                    dlgDeviceSearchResult = null;
                                }
                            }
                        }
                    }
                    break;

                // Byte 3 above zero means the upload was refused; the caller gets a failure with
                // error id 0. Otherwise the configuration count is read at byte 4 and the file
                // count at byte 6.
                case TypeDeviceManagerCommand.UploadStartAck:
                    {
                        if (flagUploadRunnding == true)
                        {
                            if (data[3] > 0)
                            {
                                StopQueryStateTimer();

                                if (dlgUploadResult != null) { dlgUploadResult(false, false, null, 0); dlgUploadResult = null; }
                                uploadProgress = null;
                                flagUploadRunnding = false;
                                StopTimeOut();
                            }
                            else
                            {
                                stateConfigActualIndex = 0;
                                stateConfigCount = Common.Binary.GetUInt16(data, 4);
                                stateUploadId = TypeStateUpload.Files;
                                stateUploadActualIndex = 0;
                                stateUploadCount = Common.Binary.GetUInt16(data, 6);
                                stateUploadInternFlag = false;

                                if (uploadProgress != null)
                                {
                                    uploadProgress.SetStepCount(uploadProgressChannnel, stateConfigCount);
                                    // The transfer channel counts tenths of the file count, at
                                    // least one step; e.g. 250 files give 25 steps, 8 files give
                                    // 1.
                                    if (stateUploadCount > 10) { uploadProgress.SetStepCount((byte)(uploadProgressChannnel+1), (uint)(stateUploadCount / 10)); }
                                    else { uploadProgress.SetStepCount((byte)(uploadProgressChannnel+1), 1); }
                                    uploadProgress.SetStep(uploadProgressChannnel, 0);
                                    uploadProgress.SetStep((byte)(uploadProgressChannnel + 1), 0);
                                    // The waiting channel gets 10 steps with one made; the timer
                                    // ticks add more until the first transfer progress arrives.
                                    uploadProgress.SetStepCount((byte)(uploadProgressChannnel + 2), 10);
                                    uploadProgress.SetStepNext((byte)(uploadProgressChannnel + 2));
                                }
                            }
                        }
                    }
                    break;

                // Byte 3 equal to 1 means success; then byte 5 tells whether an error file exists.
                // On failure the error id from byte 4 goes to the caller.
                case TypeDeviceManagerCommand.UploadFinish:
                    {
                        if (flagUploadRunnding == true)
                        {
                            flagUploadRunnding = false;
                            StopTimeOut();

                            if (data[3] == 1)
                            {
                                if (uploadProgress != null)
                                {
                                    uploadProgress.SetStepFinished(uploadProgressChannnel);
                                    uploadProgress.SetStepFinished((byte)(uploadProgressChannnel + 1));
                                }

                                // With no error file the result is reported at once; otherwise
                                // ActiveProject/UploadError.xml is read and
                                // DlgUploadErrorFileTransferRead reports.
                                if (data[5] == 0)
                                {
                                    AnalyseUpdateResult(false, null);
                                }
                                else
                                {
                                    if (fileTransfer == null) { fileTransfer = daliUnit.GetElementByXmlName("FileTransfer") as FileTransfer; }
                                    if (fileTransfer == null) { fileTransfer = new FileTransfer(daliUnit); }
                                    if (!fileTransfer.ReadFileData("ActiveProject/UploadError.xml", DlgUploadErrorFileTransferRead, uploadProgress, uploadProgressChannnel))
                                    {
                                        if (dlgUploadResult != null) dlgUploadResult(false, false, null, 0);
                                        dlgUploadResult = null;
                                        uploadProgress = null;
                                    }
                                }
                            }
                            else
                            {
                                if (uploadProgress != null)
                                {
                                    uploadProgress.SetStepFinished(uploadProgressChannnel);
                                    uploadProgress.SetStepFinished((byte)(uploadProgressChannnel + 1));
                                }

                                if (dlgUploadResult != null) dlgUploadResult(false, false,null, data[4]);
                                dlgUploadResult = null;
                                uploadProgress = null;
                            }
                        }
                    }
                    break;

                // Byte 3 starts a 12-byte text and byte 15 a 10-byte text, both converted by
                // Common.Binary.BinaryToString.
                case TypeDeviceManagerCommand.GetDaliDeviceTimeInfoAck:
                    {
                        if (dlgDeviceManagerDaliDeviceTimeInfo != null)
                        {
                            string timeInfo = Common.Binary.BinaryToString(data, 3, 12);
                            string dataInfo = Common.Binary.BinaryToString(data, 15, 10);

                            dlgDeviceManagerDaliDeviceTimeInfo(timeInfo, dataInfo);
                        }
                    }
                    break;

                // The request id at byte 2 finds and removes the registered delegate; acks for ids
                // that are not registered, such as non-final frames, are ignored. Status 0 means
                // success.
                case TypeDeviceManagerCommand.ChangeDevicePropertyAck:
                    {
                        HelperRequest.HelperRequestItem helperRequestItem = helperRequest.GetRequestId(data[2]);
                        if (helperRequestItem != null)
                        {
                            DeviceManagerChangeDeviceResultHandler dlgRequest = helperRequestItem.requestDelegate as DeviceManagerChangeDeviceResultHandler;
                            if (dlgRequest != null)
                            {
                                bool okFlag = (data[3] == 0) ? true : false;
                                dlgRequest(okFlag, data[3]);
                            }
                        }
                    }
                    break;

                // Bytes 3 to 6 are passed to the event delegate unchanged, in frame order.
                case TypeDeviceManagerCommand.InversBlinkingEvent:
                    {
                        if (dlgInversBlinkingEvents != null)
                        {
                            dlgInversBlinkingEvents(TypeInversBlinking.Event, data[3], data[4], data[5], data[6]);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Completion of the error file read: success reports the upload as done with error data
        /// attached, a failed read reports a plain failure with error id 0.
        /// </summary>
        private void DlgUploadErrorFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem, byte parErrorId)
        {
            if (parOk == true)
            {
                AnalyseUpdateResult(true, parFileTransferReadItem);
            }
            else
            {
                if (dlgUploadResult != null) dlgUploadResult(false, false, null, 0);
                dlgUploadResult = null;
                uploadProgress = null;
            }
        }

        /// <summary>
        /// A clean upload, one without error data, removes the stored upload error list, after
        /// which the result delegate gets success together with the error file stream when there is
        /// one.
        /// </summary>
        private void AnalyseUpdateResult(bool parFlagExistErrorData, FileTransfer.FileTransferReadItem parFileTransferReadItem)
        {
            if ((parFlagExistErrorData == false) && (daliUnit != null))
            {
                DeviceErrorContainer deviceErrorContainer = null;
                int index = 0;
                // Elements are fetched by increasing index until none is returned; only the first
                // container of type "Upload" is destroyed, then the loop ends.
                do
                {
                    deviceErrorContainer = daliUnit.GetElementByXmlName("DeviceErrorContainer", index) as DeviceErrorContainer;
                    if (deviceErrorContainer != null)
                    {
                        if (deviceErrorContainer.errorContainerType == "Upload")
                        {
                            deviceErrorContainer.Destroy();
                            break;
                        }
                    }
                    index++;
                }
                    while (deviceErrorContainer != null);
            }

            if (dlgUploadResult != null)
            {
                if (parFileTransferReadItem != null) { dlgUploadResult(true, parFlagExistErrorData, parFileTransferReadItem.memoryStream, 0); }
                else { dlgUploadResult(true, parFlagExistErrorData, null, 0); }
            }
            // Cleared after reporting so a repeated finish frame cannot call the caller again.
            dlgUploadResult = null;
            uploadProgress = null;
        }
        #endregion

        #region HelperRequest
        /// <summary>
        /// List of pending requests keyed by a byte request id; each entry can be taken out once,
        /// so every ack is delivered at most once.
        /// </summary>
        public class HelperRequest
        {
            private List<HelperRequestItem> list = new List<HelperRequestItem>();

            /// <summary>
            /// The lookup first removes any entry with the same id, so at most one entry per id
            /// stays in the list after an id has wrapped around.
            /// </summary>
            public void AddRequest(byte parRequestId, object parRequestDelegate, object parTag)
            {
                GetRequestId(parRequestId);

                list.Add(new HelperRequestItem(parRequestId, parRequestDelegate, parTag));
            }

            /// <summary>
            /// Linear search that removes the first entry with this id and returns it, or returns
            /// null when there is none; a second call with the same id then returns null.
            /// </summary>
            public HelperRequestItem GetRequestId(byte parRequestId)
            {
                HelperRequestItem result = null;

                for (int index = 0; index < list.Count; index++)
                {
                    if (list[index].requestId == parRequestId)
                    {
                        result = list[index];
                        list.Remove(result);
                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// Pending entry: the request id, the delegate to call (stored as object and cast by
            /// the reader) and an optional tag.
            /// </summary>
            public class HelperRequestItem
            {
                public byte requestId;
                public object requestDelegate;
                public object tag;

                public HelperRequestItem(byte parRequestId, object parRequestDelegate, object parTag)
                {
                    requestId = parRequestId;
                    requestDelegate = parRequestDelegate;
                    tag = parTag;
                }
            }
        }
        #endregion
    }
}
