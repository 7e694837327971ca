/*
 * Base class for a device manager that searches, configures and uploads DALI devices. It holds the
 * shared state that subclasses update, such as the state id, the counters, the result callbacks,
 * the progress objects and the running flags. It turns that state and error codes into display
 * text. Most operations here are virtual hooks that return false or do nothing, and real behaviour
 * comes from overrides. It also runs two threading timers: a periodic timer that calls
 * DlgQueryStateTimer once a second, and a one-shot 10 second timeout. When the timeout expires,
 * DlgTimeOut reports TimeOut to any pending search or upload callback, finishes its progress steps
 * and clears the running flags.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DaliCommunication
{
    public class DeviceManager : Common.Element
    {

        #region Public Properties

        /// <summary>
        /// Returns the same object as the daliUnit field, typed only as DaliUnit_Base.
        /// </summary>
        public DaliUnit_Base PropDaliUnit
        {
            get { return daliUnit; }
        }

        #endregion Public Properties

        #region Public Variables

        /// <summary>
        /// Static, so the folders are shared by every DeviceManager instance.
        /// SetScanResultFileFolder changes the value for all of them.
        /// </summary>
        public static string scanResultFileFolder;
        public static string errorUploadFileFolder;
        public DaliUnit_BaseExtended daliUnit;

        #endregion Public Variables

        #region public data types
        // search state
        public enum TypeState : byte
        {
            /// <summary>
            /// Stored in stateId and turned into text by GetActualStateString. No member uses the
            /// value 0x07, so that value falls through to "?".
            /// </summary>
            Nothing = 0x00,
            AdressingBallast = 0x01,    // addressing ballast
            AdressingCouplerSyrovio = 0x02,    // addressing coupler SYROVIO
            AdressingCouplerIec = 0x03,    // addressing DALI 2 coupler (Input device)
            ScanBallast = 0x04,    // reading ballast data
            ScanCouplerSyrovio = 0x05,    // reading coupler SYROVIO data
            ScanCouplerIec = 0x06,    // reading DALI 2 coupler (Input device) data
            SearchFinish = 0x08,    // memorize result in file

            // configuration
            ConfigReadFile = 0x09,
            ConfigBlocking = 0x0A,    // waiting until derios are free
            ConfigBallast = 0x0B,    // config ballast
            ConfigCouplerSyrovio = 0x0C,    // config SYROVIO coupler
            ConfigCouplerIec = 0x0D,    // config DALI 2 coupler (Input device)
            ConfigFinish = 0x0E,

            ERROR_NoConnection = 0xFF,          // no connection
            /// <summary>
            /// Aliases share their values, so Off is shown with the no-action text and
            /// ConfigAdressing with the ballast configuration text.
            /// </summary>
            Off = Nothing, ConfigAdressing = ConfigBallast,
        };

        public enum TypeErrorId : byte
        {
            /// <summary>
            /// Each pair of error codes has port A and port B one apart. GetErrorIdText subtracts
            /// the A code to get port index 0 or 1; for example 41 - 40 = 1.
            /// </summary>
            DaliInvalidPortA = 30,
            DaliInvalidPortB = 31,
            DaliErrorPortA = 40,
            DaliErrorPortB = 41,

            ToManyCollisionsPortA = 50,
            ToManyCollisionsPortB = 51,

            DaliShortCircuitPortA = 60,
            DaliShortCircuitPortB = 61,

            CommunicationTimeOnPortA = 90,
            CommunicationTimeOnPortB = 91,

            StartNotPossible = 100,
            SearchCancel = 101,
            ResultFileTransfer = 102,
            TimeOut = 103,

            ResultFileNotStoed = 129,
            /// <summary>
            /// Aliases for existing codes, so FileNotFound, AlreadySearching and Cancel produce the
            /// same text as the codes they equal.
            /// </summary>
            FileNotFound = ResultFileTransfer, AlreadySearching = StartNotPossible, Cancel = SearchCancel,
        };

        public enum TypeInversBlinking
        {
            /// <summary>
            /// All three members have the value 0, so a handler cannot tell them apart by value.
            /// </summary>
            Event = 0,
            EquiptmentBlinking = Event, Instance = Event
        }

        /// <summary>
        /// Sub-state of a binary upload. GetActualStateBinaryUpload appends it to the text of the
        /// configuration states.
        /// </summary>
        public enum TypeStateUpload : byte
        {
            Nothing = 0x00,
            Files = 0x01,
            Transfer = 0x02,
            TransferFinish = 0x03,
            NothingTrigger = Nothing
        }
        #endregion public data types

        #region Public Delegates

        /// <summary>
        /// parErrorId carries a TypeErrorId value cast to byte, which GetErrorIdText can turn into
        /// text.
        /// </summary>
        public delegate void DeviceManagerResultHandler(bool parOk, bool parFlagExistErrorData, byte parErrorId);
        protected DeviceManagerResultHandler dlgDeviceSearchResult;
        public delegate void DeviceManagerProgressHandler(TypeState parStateId);
        protected DeviceManagerProgressHandler dlgDeviceManagerProgress;
        /// <summary>
        /// The progress object and its channel are kept so DlgTimeOut can mark the step finished if
        /// no result arrives in time.
        /// </summary>
        protected Common.Progress searchProgress;
        protected byte searchProgressChannnel;
        protected bool flagSearchNoProjectUpdate = false;
        /// <summary>
        /// When set, these flags tell DlgTimeOut which pending operation to abort and report.
        /// DlgTimeOut clears them again.
        /// </summary>
        protected bool flagSearchRunnding = false;
        protected bool flagUploadRunnding = false;

        /// <summary>
        /// Unlike the search handler, this one also receives a MemoryStream. DlgTimeOut passes null
        /// for it.
        /// </summary>
        public delegate void DeviceManagerUploadResultHandler(bool parOk, bool parFlagExistErrorData, MemoryStream parErrorFileMemStream, byte parErrorId);
        protected DeviceManagerUploadResultHandler dlgUploadResult;
        protected Common.Progress uploadProgress;
        protected byte uploadProgressChannnel;

        public delegate void DeviceManagerStateResultHandler(bool parOk, string parState);


        #endregion Public Delegates

        #region State Variables

        /// <summary>
        /// Null while no periodic query runs. StartQueryStateTimer checks for null to avoid
        /// starting a second timer.
        /// </summary>
        protected Timer queryStateTimer;
        protected const int conQueryStateInterval = 1000;
        /// <summary>
        /// Public fields that other code updates. The text methods read the counters that match the
        /// current state.
        /// </summary>
        public TypeState stateId;
        public TypeState lastStateId;
        /// <summary>
        /// Device counts are bytes, 0 to 255, while the running indices and the config and upload
        /// counts are ushort.
        /// </summary>
        public byte stateSearchGearCount;
        public byte stateSearchCouplerSyrovioCount;
        public byte stateSearchCouplerIecCount;
        public ushort stateSearchActualIndex;
        public ushort stateConfigActualIndex;
        public ushort stateConfigCount;
        public TypeStateUpload stateUploadId;
        public ushort stateUploadActualIndex;
        public ushort stateUploadCount;
        public bool stateUploadInternFlag;

        #endregion State Variables

        #region public Device Manager Event handler
        public delegate void DeviceManagerChangeDeviceResultHandler(bool parOk, byte parErrorId);

        public delegate void InversBlinkingEventHandler(TypeInversBlinking parTypeInversBlinking, byte parSyrovioMode, byte parPort, byte parShortAddress, byte parInstance);
        protected InversBlinkingEventHandler dlgInversBlinkingEvents;
  
        public delegate void DeviceManagerDaliDeviceTimeInfoEventHandler(string parDate, string parTime);
        #endregion

        #region File and Time Out Variables

        protected const string conScanResultFileName = "DaliDeviceSearch.xml";
        protected const string conUploadErrorFileName = "UploadError.xml";
        /// <summary>
        /// One-shot timer for the 10000 ms timeout. TriggerTimeOut and StopTimeOut replace or
        /// dispose it, and it is null when no timeout is pending.
        /// </summary>
        protected Timer timeOutTimer;
        protected const int conTimeOutValue = 10000;
        /// <summary>
        /// Cleared each time StartQueryStateTimer creates a new query timer.
        /// </summary>
        protected bool flagQueryStateTrigger;

        #endregion File and Time Out Variables

        #region Public Virtual Methods

        /// <summary>
        /// Sets the static folder, so every instance sees the new value.
        /// </summary>
        public void SetScanResultFileFolder(string parScanResultFileFolder)
        {
            scanResultFileFolder = parScanResultFileFolder;
        }
        /// <summary>
        /// The base version starts nothing and returns false. A subclass has to override it to run
        /// a search.
        /// </summary>
        public virtual bool StartSearch(bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask, byte portMaskCuplerSyrovio, byte portMaskCuplerIec, string couplerModePort_A, string couplerModePort_B, string couplerModePort_C, string couplerModePort_D, bool parDaliData, Common.Progress parProgress, byte parProgressChannel, DeviceManagerResultHandler parDlgDeviceSearchResult, DeviceManagerProgressHandler parDlgDeviceManagerProgress, bool parFlagStopPlayer, bool parFlagSearchNoProjectUpdate)
        {
            return false;
        }
        public virtual bool CancelSearch()
        {
            return false;
        }

        public virtual void StartDeviceSearchReadResult(bool parFlagActualDeviceData, DeviceManagerResultHandler parDlgDeviceSearchResult)
        {

        }
        /// <summary>
        /// The base version returns false, so no upload starts without an override.
        /// </summary>
        public virtual bool UploadStartRemoteAction(Common.Progress parProgress, byte parProgressChannel, DeviceManagerUploadResultHandler parDlgUploadResult)
        {
            return false;
        }
        public TypeState GetActualState()
        {
            return stateId;
        }

        public string GetActualStateString()
        {
            return GetActualStateString(stateId);
        }

        /// <summary>
        /// Builds the display text for a state, adding the counters that belong to it. The
        /// configuration states add the upload sub-state as well. For example, ScanBallast with
        /// stateSearchActualIndex 3 and stateSearchGearCount 10 gives the ECG-data text followed by
        /// " (3/10)". Values that match no member, such as 0x07, return "?".
        /// </summary>
        public string GetActualStateString(TypeState parStateId)
        {
            switch (parStateId)
            {
                case TypeState.Nothing:
                    return Common.Resource.GetString("IDS_L_NoAction");
                case TypeState.AdressingBallast:
                    return Common.Resource.GetString("IDS_SearchBallasts") + " (" + stateSearchGearCount.ToString() + ")";
                case TypeState.AdressingCouplerSyrovio:
                    return Common.Resource.GetString("IDS_SearchCouplers") + " - SYROVIO (" + stateSearchCouplerSyrovioCount.ToString() + ")";
                case TypeState.AdressingCouplerIec:
                    return Common.Resource.GetString("IDS_SearchCouplers") + " - DALI 2 (" + stateSearchCouplerIecCount.ToString() + ")";
                case TypeState.ScanBallast:
                    return Common.Resource.GetString("IDS_L_ReadEcgData") + " (" + stateSearchActualIndex.ToString() + "/" + stateSearchGearCount.ToString() + ")";
                case TypeState.ScanCouplerSyrovio:
                    return Common.Resource.GetString("IDS_L_ReadCouplerData") + " SYROVIO (" + stateSearchActualIndex.ToString() + "/" + stateSearchCouplerSyrovioCount.ToString() + ")";
                case TypeState.ScanCouplerIec:
                    return Common.Resource.GetString("IDS_L_ReadCouplerData") + " DALI 2 (" + stateSearchActualIndex.ToString() + "/" + stateSearchCouplerIecCount.ToString() + ")";
                case TypeState.SearchFinish:
                    return Common.Resource.GetString("IDS_I_SearchFinish");
                case TypeState.ConfigReadFile:
                    return "Device config start";
                case TypeState.ConfigBlocking:
                    return "Device config start";
                case TypeState.ConfigBallast:
                    return "Config device (ballast), " + stateConfigActualIndex.ToString() + "/" + stateConfigCount.ToString() + "  " + GetActualStateBinaryUpload();
                case TypeState.ConfigCouplerSyrovio:
                    return "Config device (coupler/SYROVIO), " + stateConfigActualIndex.ToString() + "/" + stateConfigCount.ToString() + "  " + GetActualStateBinaryUpload();
                case TypeState.ConfigCouplerIec:
                    return "Config device (coupler/DALI 2), " + stateConfigActualIndex.ToString() + "/" + stateConfigCount.ToString() + "  " + GetActualStateBinaryUpload();
                case TypeState.ConfigFinish:
                    return "Config finish";
                case TypeState.ERROR_NoConnection:
                    return "ERROR: connection lost";
                default:
                    return "?";
            }
        }

        /// <summary>
        /// For Nothing, or any value that is not listed, it returns an empty string. The
        /// configuration text then ends in its two trailing spaces.
        /// </summary>
        protected string GetActualStateBinaryUpload()
        {
            switch (stateUploadId)
            {
                case TypeStateUpload.Files:
                    return "Binary upload start";
                case TypeStateUpload.Transfer:
                    return "Binary upload running " + stateUploadActualIndex.ToString() + "/" + stateUploadCount.ToString();
                case TypeStateUpload.TransferFinish:
                    return "Binary upload finish";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Does nothing while a timer already exists. Otherwise the timer fires first after 1000 ms
        /// and then every 1000 ms. QueryStateTrigger is called at once so the first query does not
        /// wait for the first tick.
        /// </summary>
        protected void StartQueryStateTimer()
        {
            if (queryStateTimer == null)
            {
                flagQueryStateTrigger = false;
                queryStateTimer = new Timer(DlgQueryStateTimer, null, conQueryStateInterval, conQueryStateInterval);
                QueryStateTrigger();
            }
        }
        /// <summary>
        /// Disposes the timer and sets the field to null so a later StartQueryStateTimer can create
        /// a new one. With no timer it does nothing, and exceptions from Dispose are swallowed.
        /// </summary>
        protected void StopQueryStateTimer()
        {
            try
            {
                if (queryStateTimer != null)
                {
                    queryStateTimer.Dispose();
                    queryStateTimer = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called by the query timer on a thread-pool thread. The base version does nothing.
        /// </summary>
        protected virtual void DlgQueryStateTimer(Object state)
        {
        }
        protected virtual bool QueryStateTrigger()
        {
            return false;
        }
        /// <summary>
        /// DlgTimeOut calls this with all flags false after an upload times out. The base version
        /// does nothing and returns false.
        /// </summary>
        public virtual bool SetPlugAndPlayMode(bool parGearReset, bool parGearDeleteShortAddress, bool parCouplerDelete)
        {
            return false;
        }
        #endregion Public Virtual Methods

        #region Public Virtual Methods Inverse Blinking

        /// <summary>
        /// The base version returns false, so inverse blinking and sensor display need overrides.
        /// parDlgInversBlinkingEvents matches the handler field kept for the events.
        /// </summary>
        public virtual bool InverseBlinkingStart(byte parPortMask, bool parFlagButton, bool parFlagMotion, bool parFlagLightSensor, bool parFlagSwitch, byte parTimeOut, InversBlinkingEventHandler parDlgInversBlinkingEvents)
        {
            return false;
        }
        public virtual bool InverseBlinkingFinish()
        {
            return false;
        }
        public virtual void InversBlinkingLoopStart()
        {

        }
        public virtual void InversBlinkingLoopStop()
        {

        }
        public virtual bool ShowSensorStart(byte parPort, byte parShortAddress, ushort parTimeOut)
        {
            return false;
        }
        public virtual bool ShowSensorStop()
        {
            return false;
        }



        #endregion Public Virtual Methods Inverse Blinking

        #region Common DeviceManager

        #region Error code process
        /// <summary>
        /// Port-pair codes give a localized message, the localized "Port" word and the port name
        /// from PortToString of offset 0 or 1. For example, 61 gives the short-circuit text for
        /// offset 1. Codes outside the table give "Error " followed by the number.
        /// </summary>
        public static string GetErrorIdText(byte parErrorId)
        {
            string lString = string.Empty;
            switch (parErrorId)
            {
                case (byte)TypeErrorId.DaliInvalidPortA:
                case (byte)TypeErrorId.DaliInvalidPortB:
                    lString = Common.Resource.GetString("IDS_DaliError2")+ " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString((byte)(parErrorId - (byte)TypeErrorId.DaliInvalidPortA)); ;
                    break;
                case (byte)TypeErrorId.DaliErrorPortA:
                case (byte)TypeErrorId.DaliErrorPortB:
                    lString = Common.Resource.GetString("IDS_DaliError2") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString((byte)(parErrorId - (byte)TypeErrorId.DaliErrorPortA));
                    break;
                case (byte)TypeErrorId.ToManyCollisionsPortA:
                case (byte)TypeErrorId.ToManyCollisionsPortB:
                    lString = Common.Resource.GetString("IDS_E_ToManyCollisions") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString((byte)(parErrorId - (byte)TypeErrorId.ToManyCollisionsPortA));
                    break;
                case (byte)TypeErrorId.DaliShortCircuitPortA:
                case (byte)TypeErrorId.DaliShortCircuitPortB:
                    lString = Common.Resource.GetString("IDS_ShortCircuit") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString((byte)(parErrorId - (byte)TypeErrorId.DaliShortCircuitPortA));
                    break;
                case (byte)TypeErrorId.CommunicationTimeOnPortA:
                case (byte)TypeErrorId.CommunicationTimeOnPortB:
                    lString = Common.Resource.GetString("IDS_E_InternComError") + " " + Common.Resource.GetString("IDS_Port") + " " + Common.DaliHelper.PortToString((byte)(parErrorId - (byte)TypeErrorId.CommunicationTimeOnPortA));
                    break;
                case (byte)TypeErrorId.StartNotPossible:
                    lString = Common.Resource.GetString("IDS_I_SearchNotPossible");
                    break;
                case (byte)TypeErrorId.SearchCancel:
                    lString = Common.Resource.GetString("IDS_SearchCanceled");
                    break;
                case (byte)TypeErrorId.ResultFileTransfer:
                    lString = Common.Resource.GetString("IDS_E_FileTransfer");
                    break;
                case (byte)TypeErrorId.TimeOut:
                    lString = "No reaction by the device, please restart device";
                    break;

                case (byte)TypeErrorId.ResultFileNotStoed:
                    lString = "The search result file can not be stored inside of the controller";
                    break;


                default:
                    lString = "Error " + parErrorId.ToString();
                    break;
            }
            return lString;
        }
        #endregion Error code process

        #region Time Out 

        /// <summary>
        /// If a timeout is pending, it is disposed and replaced, which restarts the 10 second
        /// countdown. If none is pending, parRestart true returns without starting one, so it only
        /// extends a running timeout, while parRestart false always starts a fresh one.
        /// </summary>
        protected void TriggerTimeOut(bool parRestart)
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            else if (parRestart)
                return;
            // A period of Timeout.Infinite makes the timer fire only once, after conTimeOutValue
            // milliseconds.
            timeOutTimer = new Timer(DlgTimeOut, null, conTimeOutValue, Timeout.Infinite);
        }
        protected void StopTimeOut()
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread when the timeout fires. It disposes the timer first so a
        /// finished timeout leaves no timer behind. For a running search it finishes the progress
        /// step, reports TimeOut once and then clears the handler so no second report follows,
        /// calls CancelSearch and clears the flag. If both a search and an upload are flagged, both
        /// are reported.
        /// </summary>
        public void DlgTimeOut(Object state)
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            if (flagSearchRunnding)
            {
                if (searchProgress != null)
                {
                    searchProgress.SetStepFinished(searchProgressChannnel);
                    searchProgress = null;
                }
                if (dlgDeviceSearchResult != null)
                {
                    dlgDeviceSearchResult(false, false, (byte)TypeErrorId.TimeOut);
                    dlgDeviceSearchResult = null;
                }
                CancelSearch();
                flagSearchRunnding = false;
            }
            if (flagUploadRunnding)
            {
                if (uploadProgress != null)
                {
                    uploadProgress.SetStepFinished(uploadProgressChannnel);
                    // An upload uses two consecutive progress channels, and both are marked
                    // finished.
                    uploadProgress.SetStepFinished((byte)(uploadProgressChannnel + 1));
                }
                if (dlgUploadResult != null)
                {
                    dlgUploadResult(false, false, null, (byte)TypeErrorId.TimeOut);
                }
                dlgUploadResult = null;
                uploadProgress = null;
                // Called only after the failed upload has been reported and the handler and
                // progress have been cleared.
                SetPlugAndPlayMode(false, false, false);
                flagUploadRunnding = false;
            }
        }
        #endregion Time Out 

        #endregion common DeviceManager

    }

}
