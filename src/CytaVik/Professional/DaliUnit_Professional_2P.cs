/*
 * Models a two-port DALI network device that the application reaches either through binary
 * device-info frames sent over its adapter or, when options and firmware version allow, through
 * REST calls on a child RestDeviceAdapter. GoOnline clears cached voltage and supply state and
 * then takes one of those two paths. Reply callbacks fill daliUnitProperties, the port container,
 * the title and the last-search fields. When the binary device-info query is sent, a 2000 ms
 * recall is armed that closes the unit if no reply has set the line voltage by then. Methods that
 * hand a result back to a caller keep that caller's handler in a single field before sending.
 * CheckIfFeatureSupported decides from the firmware version which features, rows and paths apply,
 * and the data-item methods turn the cached state into property rows.
 */
namespace CytaVik.Professional
{
    using CloudEmma;
    using Common;
    using Common.Controls;
    using Common.Forms;
    using static Common.LogbookTypes;
    using DaliApplication;
    using DaliCommunication;
    using DaliCommunication.Adapter;
    using DaliCommunication.Adapter.Lan;
    using DaliCommunication.Adapter.Lan.Forms;
    using CytaVik.Professional.Forms;
    using Bralatix;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for DaliUnit_Professional_2P.
    /// </summary>
    public class DaliUnit_Professional_2P : DaliUnit_BaseExtended
    {
        /// <summary>
        /// Shared by every instance and filled once by InitClass. The constructor,
        /// GetDataItemDiscriptorByName and FillDataItemDiscriptorList all look descriptors up in
        /// it, so InitClass must have run before any of them.
        /// </summary>
        protected static DataItemDiscriptorList dataItemList;
        public RelaisContainer relaisContainer;
        /// <summary>
        /// Created on the first ApplicationStop call and reused after that, so every stop request
        /// on this unit goes through the same ProcessHelper and its DlgApplicationStop work
        /// delegate.
        /// </summary>
        private ProcessHelper processHelperApplicationStop;
        public LanParameter lanParameter;
        /// <summary>
        /// DlgDeviceInfoResult sets this when the device clock in the device-info reply differs
        /// from the PC clock by more than two seconds either way. It keeps its previous value when
        /// the reply holds an impossible date.
        /// </summary>
        public bool goOnlineTimeDifferent;
        /// <summary>
        /// Gets the port size.
        /// </summary>
        /// <value>The size of the port.</value>
        public override byte PortSize
        {
            // Two ports: GoOnline and DlgDeviceInfoResult loop over this count, and
            // DlgDeviceInfoResult reads one supply-state byte per port, at offsets 24 and 25.
            get { return 2; }
        }

        /// <summary>
        /// Gets the default port mask.
        /// </summary>
        /// <value>The default port mask.</value>
        public override byte DefaultPortMask
        {
            get { return 3; }
        }

        /// <summary>
        /// Gets the size of the relay.
        /// </summary>
        /// <value>The size of the relay.</value>
        public override byte RelaySize
        {
            get { return 0; }
        }


        /// <summary>
        /// Gets or sets the rtc supported.
        /// </summary>
        /// <value>The rtc supported.</value>
        public override bool RtcSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the dali current.
        /// </summary>
        /// <value>The dali current.</value>
        public override int DaliCurrent
        {
            get { return 250; }
        }

        /// <summary>
        /// Gets a value indicating whether [iot board].
        /// </summary>
        /// <value>
        /// <c>true</c> if [iot board]; otherwise, <c>false</c>.
        /// </value>
        public override bool IotBoard
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether [identify supported].
        /// </summary>
        /// <value>
        /// <c>true</c> if [identify supported]; otherwise, <c>false</c>.
        /// </value>
        public override bool IdentifySupported
        {
            get
            {
                // Depends on the firmware version, so the answer only means something once
                // daliUnitProperties holds a version. The threshold is in the IdentifySupported
                // case of CheckIfFeatureSupported.
                return CheckIfFeatureSupported(TypeFeatureSupported.IdentifySupported);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [only rest].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [only rest]; otherwise, <c>false</c>.
        /// </value>
        public override bool OnlyRest
        {
            get
            {
                // REST-only mode needs three things at once: option data present with notOnlyRest
                // false, a valid version number, and a version at or above the OnlyRest threshold.
                // Missing options, an invalid version or older firmware each give false, and then
                // GoOnline and the setting methods use the binary device-info path.
                OptionData options = Options.PropOptionData;
                if (options != null && options.notOnlyRest.Wert == false)
                {
                    if (daliUnitProperties != null && daliUnitProperties.VersionNumberValid)
                    {
                        if (CheckIfFeatureSupported(TypeFeatureSupported.OnlyRest))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        private byte nextRequestId_DeviceInfo;

        /// <summary>
        /// Returns the counter's current value and then increments it, letting the byte wrap: at
        /// 255 the caller gets 255 and the counter becomes 0. Zero is never returned; a counter of
        /// 0 yields 1. The value goes into byte 1 of most outgoing device-info frames.
        /// </summary>
        private byte GetNextRequestId_DeviceInfo
        {
            get
            {
                byte retval;
                byte nextRequestId = this.nextRequestId_DeviceInfo;
                this.nextRequestId_DeviceInfo = (byte) (nextRequestId + 1);
                retval = nextRequestId;
                if (retval == 0)
                {
                    retval = 0x01;
                }
                return retval;
            }
        }

        /// <summary>
        /// Command codes placed in byte 0 of every device-info frame. Each request that has a reply
        /// uses an odd code, and the reply uses the next even code; for example, ReadClock 0x03 is
        /// answered by ReadClockAck 0x04. WriteSerialNumber and RestartDevice have no reply code.
        /// The reply handlers below check byte 0 against these values before parsing.
        /// </summary>
        public enum TypeDeviceInfoCommand : byte
        {
            QueryDeviceInfo = 0x01,
            DeviceInfo = 0x02,
            ReadClock = 0x03,
            ReadClockAck = 0x04,
            WriteClock = 0x05,
            WriteClockAck = 0x06,
            WriteClockParameter = 0x07,
            WriteClockParameterAck = 0x08,
            SetAstroParameter = 0x0B,
            SetAstroParameterAck = 0x0C,
            QueryAstroParameter = 0x0D,
            QueryAstroParameterAck = 0x0E,
            QueryAstroState = 0x0F,
            QueryAstroStateAck = 0x10,
            SetRtcDemoMode = 0x15,
            SetRtcDemoModeAck = 0x16,
            QueryRtcDemoMode = 0x17,
            QueryRtcDemoModeAck = 0x18,
            ReadDeviceName = 0x19,
            ReadDeviceNameAck = 0x1A,
            WriteDeviceName = 0x1B,
            WriteDeviceNameAck = 0x1C,
            DeviceBlinkStart = 0x1F,
            DeviceBlinkStartAck = 0x20,
            DeviceBlinkStop = 0x21,
            DeviceBlinkStopAck = 0x22,
            WriteSerialNumber = 0x29,
            RestartDevice = 0x2B,
            SetAutostartDisable = 0x2D,
            SetAutostartDisableAck = 0x2E,
            QueryAutostartDisable = 0x2F,
            QueryAutostartDisableAck = 0x30,
            SetLogSettings = 0x33,
            SetLogSettingsAck = 0x34,
            QueryLogSettings = 0x35,
            QueryLogSettingsAck = 0x36,
            ClearFeature = 0x3D,
            ClearFeatureAck = 0x3E,
            SetFeatureKey = 0x3F,
            SetFeatureKeyAck = 0x40,
            ManufactureReset = 0x47,
            ManufactureResetAck = 0x48,
        }

        /// <summary>
        /// Gets the PropAdapter_LAN_Http.
        /// </summary>
        /// <value>The PropAdapterLanHttp.</value>
        public Adapter_LAN_Http PropAdapter_LAN_Http
        {
            // Created on first read. CheckDeviceConnectionState can replace the backing field with
            // the Adapter_LAN_Http passed as its tag, and from then on this property returns that
            // instance.
            get
            {
                if (adapter_LAN_Http == null)
                {
                    adapter_LAN_Http = new Adapter_LAN_Http();
                }
                return adapter_LAN_Http;
            }
        }

        /// <summary>
        /// Gets or sets the expect version major.
        /// </summary>
        /// <value>The expect version major.</value>
        public override int ExpectVersionMajor
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets or sets the expect version minor.
        /// </summary>
        /// <value>The expect version minor.</value>
        public override int ExpectVersionMinor
        {
            get { return 1; }
        }

        /// <summary>
        /// Inits the class.
        /// </summary>
        public static void InitClass()
        {
            // Builds the shared list on the first call only. Later calls, including the one in
            // every further constructor, find it non-null and do nothing. Items added with
            // list.Add and with AddItem go into the same list that GetDataItemByName searches.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 350));

                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));
                dataItemList.list.Add(new DataItemDiscriptor("isOnline", "IDS_P_IsOnline", "IDS_C_State", true));
                dataItemList.list.Add(new DataItemDiscriptor("connectionType", "IDS_P_ConnectionTyp", "IDS_C_State", true));
                dataItemList.list.Add(new DataItemDiscriptor("lineVoltage", "IDS_P_LineVoltage", "IDS_C_State", true));

                dataItemList.AddItem(new DataItemDiscriptor("dateTimeLastSearch", "IDS_P_DateTimeLastSearch", "IDS_C_History", true));
                dataItemList.AddItem(new DataItemDiscriptor("dateLastSearch", 50));
                dataItemList.AddItem(new DataItemDiscriptor("timeLastSearch", 50));
                dataItemList.AddItem(new DataItemDiscriptor("timeLastSearch", 50));
                dataItemList.AddItem(new DataItemDiscriptor("deviceConnectionState", 50));
            }
        }

        /// <summary>
        /// Values used in this file: -1 before any check; 1 makes CheckForNewDevice open the
        /// first-login dialog; 2 is stored once that dialog ends with OK.
        /// DlgCheckDeviceConnection_DoWork overwrites it with the result of
        /// CheckDeviceExistAndIsNotNew.
        /// </summary>
        public int deviceConnectionState = -1; //// -1 = not checked
        public ValidString dateLastSearch;
        public ValidString timeLastSearch;


        /// <summary>
        /// Initializes the <see cref="DaliUnit_Professional_2P"/> class.
        /// </summary>
        public DaliUnit_Professional_2P()
        {
            // InitClass has to run first because the ValidString fields below are bound to
            // descriptors looked up by name in the static list.
            InitClass();
            xmlName = "DaliUnitProfessional_2P";
            name = "Professional IoT";
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dateLastSearch = new ValidString(dataItemList.GetDataItemByName("dateLastSearch"), this);
            timeLastSearch = new ValidString(dataItemList.GetDataItemByName("timeLastSearch"), this);

            // Sized from PortSize. GoOnline and DlgDeviceInfoResult later fetch its elements by
            // index 0 and 1 and skip any index whose element is not a DaliPort.
            daliPortContainer = new DaliPortContainer(this.PortSize, this);
            this.Add(daliPortContainer, TypeMessageFilter.All);
            this.BaseInit();

            flagDontStoreControlGearGroupContainer = true;


            lanParameter = new LanParameter(this);
            Add(lanParameter);
        }

        /// <summary>
        /// Checks if feature supported.
        /// </summary>
        /// <param name="parFeature">The par feature.</param>
        /// <returns></returns>
        public override bool CheckIfFeatureSupported(TypeFeatureSupported parFeature)
        {
            // Maps each feature to a minimum firmware version and compares
            // daliUnitProperties.VersionNumber with it as a plain unsigned integer, so any version
            // at or above the threshold enables the feature. Cases that share a threshold fall
            // through to one check. A feature without a case, or a version below its threshold,
            // returns false. daliUnitProperties must already be set, because its VersionNumber is
            // read without a check.
            uint version = daliUnitProperties.VersionNumber;
            switch (parFeature)
            {
                case TypeFeatureSupported.VirtualWiring:
                    if (version >= 0x01060000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.CloudLightList:
                    if (version >= 0x01060000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.CloudDevice:
                    if (version >= 0x01060000)
                    {
                        return true;
                    }
                    break;

                case TypeFeatureSupported.DaylightSimulationScenes:
                case TypeFeatureSupported.DaylightSimulationRegulation:
                case TypeFeatureSupported.DimSpeed:
                    if (version >= 0x01060004)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.RgbEffectTableFadeTime:
                    if (version >= 0x01090000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.InversBlinking:
                    if (version >= 0x01060004)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.DeviceHostName:
                    if (version >= 0x0102000C)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.Feature:
                    if (version >= 0x01090000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.Swarm:
                    if (version >= 0x01040001)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.InputSlider:
                    if (version >= 0x01090001)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.GearOperationMode:
                    if (version >= 0x01090000)
                    {
                        return true;
                    }
                    break;

                case TypeFeatureSupported.EmergencyLight:
                    if (version >= 0x010B0000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.EmergencyLightFeatuerTwo:
                    if (version >= 0x01120003)
                    {
                        return true;
                    }
                    break;

                case TypeFeatureSupported.InterconnectionMonitor:
                    if (version >= 0x01060002)
                    {
                        return true;
                    }
                    break;

                case TypeFeatureSupported.RecallLastScene:
                case TypeFeatureSupported.CentralEMail:
                    if (version >= 0x010D0002)
                    {
                        return true;
                    }
                    break;


                case TypeFeatureSupported.ServiceApi:
                    if (version >= 0x010C0001)
                    {
                        return true;
                    }
                    break;


                case TypeFeatureSupported.KnxIpAddressSearch:
                case TypeFeatureSupported.KnxMonior:
                    if (version >= 0x01060004)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.KnxCloud:
                    if (version >= 0x010C0001)
                    {
                        return true;
                    }
                    break;

                case TypeFeatureSupported.EffectControlRegulation:
                    if (version >= 0x010F0000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.AppTestFunctionIoT:
                    if (version >= 0x010E0003)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.PirLightCanBeOff:
                    if (version >= 0x01100000)
                    {
                        return true;
                    }
                    break;

                case TypeFeatureSupported.EffectChangeByApi:
                case TypeFeatureSupported.EffectFade:
                case TypeFeatureSupported.KnxMessageFiler:
                case TypeFeatureSupported.ZoneSeperatorExtension:
                case TypeFeatureSupported.KnxTwState:
                case TypeFeatureSupported.EffectScale:
                    if (version >= 0x01100000)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.EffectChangeByApiMaster:
                case TypeFeatureSupported.TriggerLinuxAction:
                    if (version >= 0x01100003)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.FastDimUp:
                    if (version >= 0x01100004)
                    {
                        return true;
                    }
                    break;
                case TypeFeatureSupported.ChangeScene:
                    if (version >= 0x01110001)
                    {
                        return true;
                    }
                    break;
                // This is the only feature that also depends on user rights: without Evaluation
                // access it is reported as unsupported whatever the firmware version.
                case TypeFeatureSupported.DaliFrameTiming:
                    if (GlobalAccessValue.CheckAccess(AccessRight.Evaluation))
                    {
                        if (version >= 0x01120006)
                        {
                            return true;
                        }
                    }
                    break;
                case TypeFeatureSupported.IdentifySupported:
                    if (version >= 0x01120006)
                    {
                        return true;
                    }
                    break;
                // OnlyRest shares this threshold, so any firmware at or above it also switches the
                // unit into REST-only mode unless the notOnlyRest option is set.
                case TypeFeatureSupported.KnxSceneState:
                case TypeFeatureSupported.ReuploadConfiguration:
                case TypeFeatureSupported.OnlyRest:
                    if (version >= 0x01130000)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Starts the event list player.
        /// </summary>
        public override bool StartEventListPlayer()
        {
            // Starts playback through the configuration binary of a fresh data object and blocks
            // for up to 1000 ms, waiting for DlgStartStopEventListPlayer to signal startStopDone.
            // The result is true only when the callback arrives in time and reports no error. A
            // missing configuration binary, a null adapter, a timeout or any exception each give
            // false.
            bool retval = false;
            try
            {
                BralatixData bralatixData = new BralatixData();
                if (bralatixData != null && bralatixData.PropConfigurationBinary != null && adapter != null)
                {
                    // Reset before sending so that a signal left over from an earlier start or
                    // stop cannot satisfy this wait. StartEventListPlayer and StopEventListPlayer
                    // share this event and startStopError, so one call should return before the
                    // other begins.
                    startStopDone.Reset();
                    startStopError = TypeConfigurationError.NoError;
                    bralatixData.PropConfigurationBinary.ReadAndStart(adapter, DlgStartStopEventListPlayer);
                    // If the callback arrives after 1000 ms, this method has already returned
                    // false. The late Set then leaves the event signalled until the next Reset.
                    if (startStopDone.WaitOne(1000, true))
                    {
                        retval = (startStopError == TypeConfigurationError.NoError);
                    }
                }
            }
            catch
            {
            }
            return retval;
        }


        /// <summary>
        /// Stops the event list player.
        /// </summary>
        public override bool StopEventListPlayer(string parPassword, ref bool parPasswordRequired)
        {
            // Uses the same wait pattern as StartEventListPlayer and passes parPassword to Stop.
            // parPasswordRequired is cleared first and set only when the device answers
            // StopWrongPasswort. That lets the caller tell a password rejection from a timeout or
            // other error; both of those return false with the flag still false.
            bool retval = false;
            parPasswordRequired = false;
            try
            {
                BralatixData bralatixData = new BralatixData();
                if (bralatixData != null && bralatixData.PropConfigurationBinary != null && adapter != null)
                {
                    startStopDone.Reset();
                    startStopError = TypeConfigurationError.NoError;
                    bralatixData.PropConfigurationBinary.Stop(adapter, parPassword, null, this.DlgStartStopEventListPlayer);
                    if (startStopDone.WaitOne(1000, true))
                    {
                        switch (startStopError)
                        {
                            case TypeConfigurationError.NoError:
                                retval = true;
                                break;
                            // Only this error sets parPasswordRequired. Every other non-success
                            // code falls to the default branch and returns false with the flag
                            // cleared.
                            case TypeConfigurationError.StopWrongPasswort:
                                retval = false;
                                parPasswordRequired = true;
                                break;
                            default:
                                retval = false;
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            return retval;
        }

        /// <summary>
        /// Dlgs the start stop event list player.
        /// </summary>
        /// <param name="ok">if set to <c>true</c> [ok].</param>
        /// <param name="error">The error.</param>
        /// <param name="parErrorContainer">The par error container.</param>
        /// <param name="parTag">The par tag.</param>
        public void DlgStartStopEventListPlayer(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            // Completion callback shared by start and stop. It records the error, or NoError when
            // ok is true. The finally block always signals startStopDone, so the waiting thread
            // wakes even if storing the result throws.
            try
            {
                if (ok)
                {
                    this.startStopError = TypeConfigurationError.NoError;
                }
                else
                {
                    this.startStopError = error;
                }
            }
            catch
            {
            }
            finally
            {
                startStopDone.Set();
            }
        }

        /// <summary>
        /// app stop
        /// </summary>
        public override void ApplicationStop(bool parPasswordDialogEnable, object parTag, UserProcessResultEventHandler dlgProcessResult)
        {
            // Schutz vor zwei Thread die zusammen vom PingHandler aus starten
            if (processHelperApplicationStop == null)
            {
                // The delegate is bound once; later calls reuse the same helper, which receives
                // each request's password-dialog flag, tag and result handler.
                processHelperApplicationStop = new ProcessHelper(this.DlgApplicationStop);
            }
            //// Schutz und Bearbeitung
            processHelperApplicationStop.HandleProcess(parPasswordDialogEnable, parTag, dlgProcessResult);
        }

        /// <summary>
        /// Work step run by the ProcessHelper. A configuration binary is created on demand. If it
        /// already knows the application is not playing, the process finishes Ok without contacting
        /// the device. Otherwise it asks the device to stop with the last applied password, and the
        /// outcome arrives in DlgApplicationStopResult with the ProcessItem as tag.
        /// </summary>
        private void DlgApplicationStop(ProcessItem processItem)
        {
            if (configurationBinary == null)
            {
                configurationBinary = new ConfigurationBinary(this);
            }
            // The play flag only short-circuits when it is valid. An unknown play state is treated
            // like a running application and leads to a stop request.
            if (configurationBinary.play.Valid && configurationBinary.play.Wert == false)
            {
                processItem.ProzessFinish(TypeResult.Ok);
                return;
            }
            else
            {
                // A false return means Stop did not start the request, so no callback will come
                // and the process is ended with Error here.
                if (!configurationBinary.Stop(configurationBinary.appliedPassword.Text, processItem, DlgApplicationStopResult))
                {
                    processItem.ProzessFinish(TypeResult.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Dlgs the application stop result.
        /// </summary>
        /// <param name="ok">if set to <c>true</c> [ok].</param>
        /// <param name="error">The error.</param>
        /// <param name="parTag">The par tag.</param>
        public void DlgApplicationStopResult(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            // Handles the reply to the first stop attempt. Success finishes the process Ok. On a
            // wrong password, and only when Data1 holds a boolean true, the user is prompted and a
            // second Stop is sent, whose reply goes to DlgApplicationStopPasswordResult. Any other
            // error, a non-bool Data1 or a false Data1 returns without finishing the ProcessItem
            // here.
            ProcessItem processItem = parTag as ProcessItem;
            if (processItem != null)
            {
                if (ok)
                {
                    processItem.ProzessFinish(TypeResult.Ok);
                    return;
                }
                else
                {
                    if (error == TypeConfigurationError.StopWrongPasswort)
                    {
                        if (processItem.Data1 is bool)
                        {
                            try
                            {
                                if ((bool)processItem.Data1)
                                {
                                    // The ProcessHelper timeout is cancelled while the modal
                                    // dialog waits for the user. It is restarted only after the
                                    // retry has been sent; a cancelled dialog or a refused retry
                                    // finishes the process with Error instead.
                                    processItem.processHelper.CancelTimeOut();
                                    PasswordForm frmPassword = new PasswordForm();
                                    frmPassword.PwdMode = PasswordForm.TypePwMode.Enter;
                                    if (frmPassword.ShowDialog() == DialogResult.OK)
                                    {
                                        // Storing the entered password in appliedPassword means
                                        // later DlgApplicationStop calls try it first, before any
                                        // prompt.
                                        configurationBinary.appliedPassword.ValidText = frmPassword.Password;
                                        if (!configurationBinary.Stop(configurationBinary.appliedPassword.Text, processItem, DlgApplicationStopPasswordResult))
                                        {
                                            processItem.ProzessFinish(TypeResult.Error);
                                        }
                                        else
                                        {
                                            processItem.processHelper.RestartTimeOut();
                                        }
                                    }
                                    else
                                    {
                                        processItem.ProzessFinish(TypeResult.Error);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dlgs the application stop result after password entry.
        /// </summary>
        /// <param name="ok">if set to <c>true</c> [ok].</param>
        /// <param name="error">The error.</param>
        /// <param name="parTag">The par tag.</param>
        public void DlgApplicationStopPasswordResult(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            // Second and last attempt. Unlike DlgApplicationStopResult, any failure here,
            // including another wrong password, finishes the process with Error and does not
            // prompt again.
            ProcessItem processItem = parTag as ProcessItem;
            if (processItem != null)
            {
                if (ok)
                {
                    processItem.ProzessFinish(TypeResult.Ok);
                    return;
                }
                else
                {
                    processItem.ProzessFinish(TypeResult.Error);
                }
            }
        }


        /// <summary>
        /// Applications the is stopped.
        /// </summary>
        public override bool ApplicationIsStopped()
        {
            // True only when the play flag is valid and false; an unknown play state counts as not
            // stopped. configurationBinary must already exist, because it is not created here.
            if (configurationBinary.play.Valid)
            {
                if (configurationBinary.play.Wert == false)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Gets the data item discriptor by name.
        /// </summary>
        /// <param name="parName">The name.</param>
        /// <returns></returns>
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            // Descriptors in this class's static list take precedence; only names missing from it
            // fall through to the base class.
            DataItemDiscriptor item = dataItemList.GetDataItemByName(parName);
            if (item != null)
            {
                return item;
            }
            return base.GetDataItemDiscriptorByName(parName);
        }

        /// <summary>
        /// Fills the data item discriptor list.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="onlyDefault">if set to <c>true</c> only default items.</param>
        /// <param name="deep">The deep.</param>
        /// <param name="deepMax">The deep max.</param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This class's own descriptors are added only for depths from 1 to deepMax; depth 0,
            // or a depth beyond deepMax, adds nothing here. The base class is asked to fill the
            // list in every case. With onlyDefault a fixed selection is added in display order;
            // otherwise the whole static list is added.
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    if (onlyDefault == true)
                    {
                        DataItemDiscriptor titelItem = dataItemList.GetDataItemByName("titel");
                        if (titelItem != null)
                        {
                            // The descriptor comes from the static list, so this ReadOnly value is
                            // set on the single object that all instances share. The title is
                            // editable only while the unit is online.
                            titelItem.ReadOnly = !IsOnline();
                            list.AddItem(titelItem);
                        }

                        list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("gtinInfo"));
                        list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("gtin"));
                        list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("serialNumber"));
                        list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("daliSerialNumber"));
                        // The MAC address row appears only in REST-only mode, and the
                        // microcontroller firmware row appears only for users with Service access.
                        if (OnlyRest)
                        {
                            list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("macAddress"));
                        }
                        list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("firmwareVersion"));
                        if (GlobalAccessValue.CheckAccess(AccessRight.Service))
                        {
                            list.AddItem(daliUnitProperties.GetDataItemDiscriptorByName("mcFirmwareVersion"));
                        }
                        list.AddItem(dataItemList.GetDataItemByName("connectionType"));
                        list.AddItem(dataItemList.GetDataItemByName("isOnline"));
                        // The supply rows and plug-and-play mode are listed only while online. The
                        // play row also needs the line-voltage flag to be true, which
                        // DlgDeviceInfoResult sets once a device-info reply has been parsed.
                        if (IsOnline())
                        {
                            list.AddItem(configurationBinary.GetDataItemDiscriptorByName("plugPlayMode"));
                            list.AddItem(daliPortContainer.GetDataItemDiscriptorByName("daliSupplyPortA"));
                            list.AddItem(daliPortContainer.GetDataItemDiscriptorByName("daliSupplyPortB"));
                            if ((daliUnitProperties.lineVoltage.Wert == true) && (IsOnline() == true) && (configurationBinary != null))
                            {
                                list.AddItem(configurationBinary.GetDataItemDiscriptorByName("play"));
                            }
                        }
                    }
                    else
                    {
                        list.AddList(dataItemList);
                    }
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Gets the data item string object.
        /// </summary>
        /// <param name="discriptor">The discriptor.</param>
        /// <returns></returns>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Values for this class's own names are computed here or delegated to the child that
            // holds them: the properties, the configuration binary, the port container or
            // LanPassword. Names not handled here fall through to the base class. null is returned
            // for the search date and time while the needed fields are invalid, and for
            // lanPasswordExist or ipAddress when their source is missing.
            switch (discriptor.Name)
            {
                case "connectionType":
                    // Maps the adapter's XmlName: "Adapter_USB" gives USB and "Adapter_LAN" gives
                    // LAN. A missing adapter and any other adapter name both give Virtual.
                    if (adapter != null)
                    {
                        switch (adapter.XmlName)
                        {
                            case "Adapter_USB":
                                return new StringObject("USB");
                            case "Adapter_LAN":
                                return new StringObject("LAN");
                        }
                    }
                    return new StringObject("Virtual");

                case "isOnline":
                    if (IsOnline())
                    {
                        return new StringObject(DataItemEditor_Bool.ConValueYes);
                    }
                    else
                    {
                        return new StringObject(DataItemEditor_Bool.ConValueNo);
                    }
                case "titel":
                    return this.Titel.ToStringObject();

                case "gtinInfo":
                case "gtin":
                case "serialNumber":
                case "macAddress":
                case "firmwareVersion":
                    return daliUnitProperties.GetDataItemStringObject(discriptor);

                case "play":
                case "plugPlayMode":
                    return configurationBinary.GetDataItemStringObject(discriptor);

                case "lanPasswordExist":
                    // The LanPassword child exists only after a binary GoOnline has created it, so
                    // before that this row has no value.
                    LanPassword lanPassword = this.GetElementByXmlName("LanPassword") as LanPassword;
                    if (lanPassword != null)
                    {
                        return lanPassword.GetDataItemStringObject(discriptor);
                    }
                    return null;

                case "lineVoltage":
                    return daliUnitProperties.GetDataItemStringObject(discriptor);

                case "daliSupplyPortA":
                case "daliSupplyPortB":
                    return daliPortContainer.GetDataItemStringObject(discriptor);

                case "dateTimeLastSearch":
                    // Shown only when both parts are valid, joined by one space. If either part is
                    // missing the row stays empty rather than showing half a timestamp.
                    if (dateLastSearch.Valid && timeLastSearch.Valid)
                    {
                        return new StringObject(dateLastSearch.Text + " " + timeLastSearch.Text);
                    }
                    else
                    {
                        return null;
                    }
                case "dateLastSearch":
                    if (dateLastSearch.Valid)
                    {
                        return new StringObject(dateLastSearch.Text);
                    }
                    else
                    {
                        return null;
                    }

                case "timeLastSearch":
                    if (timeLastSearch.Valid)
                    {
                        return new StringObject(timeLastSearch.Text);
                    }
                    else
                    {
                        return null;
                    }

                case "ipAddress":
                    // The IP address is known only for a LAN adapter; any other adapter, or none,
                    // gives null.
                    Adapter_LAN adapter_lan = this.adapter as Adapter_LAN;
                    if (adapter_lan != null)
                    {
                        return new StringObject(adapter_lan.IpAddress);
                    }
                    return null;
            }
            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// To the string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds the display label. With an available adapter it shows the title in brackets
            // (or [???] without a valid title), then the adapter text, then " - 230V" when the
            // adapter is online and line voltage is present. An adapter that is not available
            // gives "Professional - Not Available". Without an adapter and with title Hall, the
            // result is "Professional [Hall]: Virtual".
            StringBuilder s = new StringBuilder();
            s.Append("Professional ");

            if (adapter != null)
            {
                if (adapter.isAvailable.Valid && adapter.isAvailable.Wert)
                {
                    if (titel.Valid == true)
                    {
                        s.Append("[");
                        s.Append(titel.ToString());
                        s.Append("]: ");
                    }
                    else
                    {
                        s.Append("[???]: ");
                    }

                    s.Append(adapter.ToString());
                    if ((adapter.isOnline.Wert == true) && (daliUnitProperties.lineVoltage.Wert == true))
                    {
                        s.Append(" - 230V");
                    }
                }
                else
                {
                    s.Append("- Not Available");
                }
            }
            else
            {
                if (titel.Valid == true)
                {
                    s.Append("[");
                    s.Append(titel.ToString());
                    s.Append("]: ");
                }
                s.Append("Virtual");
            }
            return s.ToString();
        }



        /// <summary>
        /// Gets the image key.
        /// </summary>
        /// <param name="controlTyp">The control typ.</param>
        /// <param name="isExpanded">if set to <c>true</c> [is expanded].</param>
        /// <returns></returns>
        public override string GetImageKey(string controlTyp, bool isExpanded)
        {
            // Chooses the icon state. It is online when the adapter's online flag is valid and
            // true. It is unknown when the unit is not online and the adapter's availability has
            // never been determined. In every other case it is offline, including when there is no
            // adapter at all.
            if (adapter != null)
            {
                if ((adapter.isOnline.Valid == true) && (adapter.isOnline.Wert == true))
                {
                    return ImageKeyProvider.GetKey(controlTyp, xmlName, "online", isExpanded);
                }
                else if (adapter.isAvailable.Valid == false)
                {
                    return ImageKeyProvider.GetKey(controlTyp, xmlName, "unknown", isExpanded);
                }
            }
            return ImageKeyProvider.GetKey(controlTyp, xmlName, "offline", isExpanded);
        }

        /// <summary>
        /// Gets the text info.
        /// </summary>
        /// <param name="formatText">The format text.</param>
        /// <returns></returns>
        public override string GetTextInfo(string formatText)
        {
            // Known format names return specific texts, and any other name returns an empty
            // string. "Control" is returned only for "PropertyControl" when daliUnitProperties is
            // null.
            switch (formatText)
            {
                case "PropertyControl":
                    if (this.daliUnitProperties != null)
                    {
                        return this.daliUnitProperties.ProductTitle;
                    }
                    break;
                case "PropertyExpander":
                    return Resource.GetString("IDS_Property");
                case "StateImageName":
                    // LED colours: green when online; light gray without an adapter; yellow when
                    // the adapter's availability is unknown, or it is available but the unit is
                    // not online; red when the adapter is known to be unavailable.
                    if (IsOnline())
                    {
                        return "Ledgreen16";
                    }
                    else
                    {
                        if (adapter == null)
                        {
                            return "Ledlightgray16";
                        }
                        else if (adapter.isAvailable.Valid == false || adapter.isAvailable.Wert == true)
                        {
                            return "Ledyellow16";
                        }
                        else
                        {
                            return "Ledred16";
                        }
                    }
                case "StateText":
                    return string.Empty;
                default:
                    return string.Empty;
            }
            return "Control";
        }

        /// <summary>
        /// Gets the button parameter container.
        /// </summary>
        /// <returns></returns>
        public override ButtonParameterContainer GetButtonParameterContainer(uint parButtonFilter)
        {
            // A filter of 0 selects every group; otherwise each block runs only when its group bit
            // is set in parButtonFilter. The base container is the starting point, and a container
            // is created when the first button is added, so the result can be null if no button
            // applies. An exception in any block is swallowed and whatever was collected so far is
            // returned.
            ButtonParameterContainer retvalContainer = base.GetButtonParameterContainer();
            RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;

            try
            {
                //// System Settings
                if ((parButtonFilter == 0) || ((parButtonFilter & (uint)ButtonParameter.GroupIndex.Config) != 0))
                {
                    // The settings button needs a RestDeviceAdapter child that currently reports a
                    // connection.
                    if (restDeviceAdapter != null)
                    {
                        if (restDeviceAdapter.IsConnected())
                        {
                            if (retvalContainer == null)
                            {
                                retvalContainer = new ButtonParameterContainer();
                            }
                            string text = "System Settings";
                            Image image = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
                            retvalContainer.Add(text, image, DlgButtonOpenDeviceSettingsDialog);
                        }
                    }
                }

                //// Seriennummer Ändern
                if ((parButtonFilter == 0) || ((parButtonFilter & (uint)ButtonParameter.GroupIndex.Oem) != 0))
                {
                    // The project serial number can be changed only offline, only on a unit
                    // without a REST adapter child, and only for users with Experimental or
                    // Template access.
                    if ((GlobalAccessValue.CheckAccess(AccessRight.Experimental) == true) || (GlobalAccessValue.CheckAccess(AccessRight.Template) == true))
                    {
                        if (!IsOnline())
                        {
                            if (restDeviceAdapter == null)
                            {
                                if (retvalContainer == null)
                                {
                                    retvalContainer = new ButtonParameterContainer();
                                }
                                string text = "Change serial number of project";
                                Image image = Resource.GetBitmap("Method16", "LibrarySyrovio");
                                retvalContainer.Add(text, image, DlgButtonOpenSerialNumberDialog);
                            }
                        }
                    }
                }

                ////IoT: DeviceFeature
                if ((parButtonFilter == 0) || ((parButtonFilter & (uint)ButtonParameter.GroupIndex.Setup) != 0))
                {
                    // Offered whenever the unit is online, whether or not REST-only mode applies;
                    // the dialog is always opened in RestDeviceAdapter connection mode.
                    if (IsOnline())
                    {
                        if (retvalContainer == null)
                        {
                            retvalContainer = new ButtonParameterContainer();
                        }
                        string text = "Set device feature key";
                        Image image = Resource.GetBitmap("Button_Setup", "LibrarySyrovio");
                        retvalContainer.Add(text, image, DlgButtonOpenDeviceFeatureDialog);
                    }
                }
            }
            catch
            {
            }
            return retvalContainer;
        }

        /// <summary>
        /// Dlgs the button open serial number dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void DlgButtonOpenSerialNumberDialog(object sender, EventArgs e)
        {
            // Modal dialog bound to this unit; its result is not used here.
            ChangeOfflineSerialNumberForm dlg = new ChangeOfflineSerialNumberForm();
            dlg.SetData(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Dlgs the button open device feature dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void DlgButtonOpenDeviceFeatureDialog(object sender, EventArgs e)
        {
            IotDeviceFeatureForm dlg = new IotDeviceFeatureForm();
            dlg.SetData(this, AboutPage_DeviceFeatureIot.TypeConnectionMode.RestDeviceAdapter);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Dlgs the button open device settings dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void DlgButtonOpenDeviceSettingsDialog(object sender, EventArgs e)
        {
            // Looks up the REST adapter again at click time and does nothing if it is gone since
            // the button list was built.
            RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
            if (restDeviceAdapter != null)
            {
                IotDeviceSettingsForm dlg = new IotDeviceSettingsForm();
                dlg.SetData(restDeviceAdapter, this);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Determines whether [is dali voltage ok].
        /// </summary>
        /// <returns></returns>
        public override bool IsDaliVoltageOk()
        {
            // Requires an online unit whose line-voltage flag is both valid and true before the
            // base class decides. If any of these is missing the result is false.
            if (IsOnline() == false)
            {
                return false;
            }
            else
            {
                if (daliUnitProperties.lineVoltage.Valid == false || daliUnitProperties.lineVoltage.Wert == false)
                {
                    return false;
                }
            }
            return base.IsDaliVoltageOk();
        }

        /// <summary>
        /// Go the on line.
        /// </summary>
        public override void GoOnline()
        {
            // Clears cached supply, voltage, spy and daylight-saving values before requesting
            // anything, so values from an earlier session are not shown while new replies are
            // pending. Then exactly one of two paths runs: REST-only mode calls GoOnlineRest;
            // otherwise four requests go out (device info, clock, configuration file and password
            // state), and their replies come back through the callbacks below.
            if (daliPortContainer != null)
            {
                daliPortContainer.GoOnlineOnlyCleanUp();
            }

            daliUnitProperties.lineVoltage.Clear();
            daliUnitProperties.spy.Clear();
            daliUnitProperties.daylightSavingTimeEnabled.Clear();
            DaliPort daliPort;
            byte a;
            for (a = 0; a < PortSize; a++)
            {
                daliPort = daliPortContainer.GetElement(a) as DaliPort;
                if (daliPort != null)
                {
                    daliPort.daliSupply.Clear();
                    daliPort.daliVoltage.Clear();
                }
            }

            if (this.OnlyRest == true)
            {
                this.GoOnlineRest();
            }
            else
            {
                //// DEVICE_INFO
                byte[] data = new byte[2];
                // A two-byte query: command code and a fresh request id. The 2000 ms recall is
                // armed only when the send succeeded. If no reply has set the line voltage by
                // then, DlgDeviceInfoCheckTimeOut closes the unit.
                data[0] = (byte)TypeDeviceInfoCommand.QueryDeviceInfo;
                data[1] = GetNextRequestId_DeviceInfo;
                if (adapter.DeviceInfoSend(data, DlgDeviceInfoResult, null))
                {
                    ChangeMessageCenter.AddRecallHandler(2000, DlgDeviceInfoCheckTimeOut);
                }
                //// Clock
                DeviceManagerTcp deviceManagerTcp = this.GetElementByXmlName("DeviceManagerTcp") as DeviceManagerTcp;
                if (deviceManagerTcp == null)
                {
                    deviceManagerTcp = new DeviceManagerTcp(this);
                }
                // An existing DeviceManagerTcp child is reused; otherwise a new one is created for
                // this call. The reply fills dateLastSearch and timeLastSearch through
                // DlgDaliDeviceTimeInfo.
                deviceManagerTcp.ReadDaliDeviceDateTime(DlgDaliDeviceTimeInfo);
                //// ConfigInfo
                FileTransfer fileTransfer = this.GetElementByXmlName("FileTransfer") as FileTransfer;
                if (fileTransfer == null)
                {
                    fileTransfer = new FileTransfer(this);
                }
                // Requests ConfigInfo.xml from the device's active project. DlgFileTransferRead
                // replaces any ConfigurationInfo child with the parsed result.
                fileTransfer.ReadFileData("ActiveProject/ConfigInfo.xml", DlgFileTransferRead, null, 0);

                Thread.Sleep(10);
                //// LanPassword
                LanPassword lanPassword = this.GetElementByXmlName("LanPassword") as LanPassword;
                // The first binary GoOnline creates and adds a LanPassword child; later ones reset
                // the existing child with GoOffline. In both cases its password state is queried
                // again.
                if (lanPassword == null)
                {
                    lanPassword = new LanPassword(this);
                    Add(lanPassword);
                }
                else
                {
                    lanPassword.GoOffline();
                }
                lanPassword.QueryPasswordState(null);
            }
        }

        /// <summary>
        /// Dlgs the device information result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgDeviceInfoResult(byte[] data, object parTag)
        {
            // Parses the device-info reply; a reply with any other command code in byte 0 is
            // ignored. Fixed offsets: GTIN from 2, DALI serial from 8, firmware version 16 to 19,
            // microcontroller version 20 to 23, port states 24 to 25, spy 28, short title 30 to
            // 45, clock 46 to 52, daylight saving 53, play 55, plug-and-play 56, feature word from
            // 57.
            if (data[0] == (byte)TypeDeviceInfoCommand.DeviceInfo)
            {
                // These ids are constants, not values from the reply. Hardware id 20 is the value
                // that the variable, event-list and step counts below switch on.
                daliUnitProperties.hardwareId.ValidWert = 20;
                daliUnitProperties.productId.ValidWert = 2;

                // GTIN = bit48 / 6 Byte
                ulong gtin = Binary.GetUInt48(data, 2);
                // The 48-bit value read from byte 2 is stored as decimal text.
                daliUnitProperties.gtin.ValidText = gtin.ToString();

                // The full 64-bit value is kept as 16 hex digits, and its low 32 bits become the
                // serial number as 8 hex digits. For example, 0x0000000112345678 gives
                // "0000000112345678" and "12345678".
                ulong daliSerial = Binary.GetUInt64(data, 8);
                daliUnitProperties.daliSerialNumber.ValidText = daliSerial.ToString("X16");
                daliSerial = daliSerial & 0xFFFFFFFF;
                daliUnitProperties.serialNumber.ValidText = daliSerial.ToString("X8");

                // Major and minor are single bytes; the patch number is a 16-bit value read with
                // Binary.GetUInt16 at 18, and at 22 for the microcontroller.
                daliUnitProperties.versionMajor.ValidWert = data[16];
                daliUnitProperties.versionMinor.ValidWert = data[17];
                daliUnitProperties.versionPatch.ValidWert = Binary.GetUInt16(data, 18);

                daliUnitProperties.mcVersionMajor.ValidWert = data[20];
                daliUnitProperties.mcVersionMinor.ValidWert = data[21];
                daliUnitProperties.mcVersionPatch.ValidWert = Binary.GetUInt16(data, 22);

                // Marks that a device-info reply has arrived. DlgDeviceInfoCheckTimeOut tests this
                // flag and closes the unit if it is still false when the recall fires.
                daliUnitProperties.lineVoltage.ValidWert = true;


                DaliPort daliPort;
                for (byte a = 0; a < PortSize; a++)
                {
                    daliPort = daliPortContainer.GetElement(a) as DaliPort;
                    if (daliPort != null)
                    {
                        // Port a's state byte is at 24 + a. Codes 1 to 4 store a supply event with
                        // voltage false. Only code 5 stores SupplyOn with voltage true. Code 0 or
                        // any unknown code clears both values.
                        switch (data[24 + a])
                        {
                            case 1:
                                daliPort.daliSupply.ValidWert = TypeDaliEventType.SupplyGoOn;
                                daliPort.daliVoltage.ValidWert = false;
                                break;
                            case 2:
                                daliPort.daliSupply.ValidWert = TypeDaliEventType.SupplyExternalVoltage;
                                daliPort.daliVoltage.ValidWert = false;
                                break;
                            case 3:
                                daliPort.daliSupply.ValidWert = TypeDaliEventType.SupplyShortCircuit;
                                daliPort.daliVoltage.ValidWert = false;
                                break;
                            case 4:
                                daliPort.daliSupply.ValidWert = TypeDaliEventType.SupplyOff;
                                daliPort.daliVoltage.ValidWert = false;
                                break;
                            case 5:
                                daliPort.daliSupply.ValidWert = TypeDaliEventType.SupplyOn;
                                daliPort.daliVoltage.ValidWert = true;
                                break;
                            case 0:
                            default:
                                daliPort.daliSupply.Clear();
                                daliPort.daliVoltage.Clear();
                                break;
                        }
                    }
                }

                // Values 0, 1 and 2 are taken as they are; anything from 3 upward is stored as 0.
                if (data[28] < 3)
                {
                    daliUnitProperties.spy.ValidWert = data[28];
                }
                else
                {
                    daliUnitProperties.spy.ValidWert = 0;
                }

                // The title field holds 16 bytes. When the decoded text is longer than 15
                // characters and the firmware supports host names, the full name is requested with
                // ReadDeviceName, and DlgReadDeviceNameResult later overwrites the title with up
                // to 64 bytes.
                titel.ValidText = Binary.BinaryToString(data, 30, 16);
                if ((titel.Text.Length > 15) && (CheckIfFeatureSupported(TypeFeatureSupported.DeviceHostName)))
                {
                    //// Vollständigen Namen holen
                    byte[] buffer = new byte[2];
                    buffer[0] = (byte) TypeDeviceInfoCommand.ReadDeviceName;
                    buffer[1] = GetNextRequestId_DeviceInfo;
                    adapter.DeviceInfoSend(buffer, DlgReadDeviceNameResult, null);
                }

                try
                {
                    // Device clock bytes: second at 46, minute at 47, hour at 48, day at 50, month
                    // at 51, and year at 52 as an offset from 2000. A difference of more than two
                    // seconds either way sets goOnlineTimeDifferent; for example, device 12:00:05
                    // against PC 12:00:02 is +3 s. An impossible date makes the constructor throw,
                    // which is caught and leaves the flag unchanged.
                    DateTime dateTime = new DateTime(data[52] + 2000, data[51], data[50], data[48], data[47], data[46]);
                    TimeSpan dif = dateTime.Subtract(DateTime.Now);
                    if ((dif.TotalSeconds < (-2.0)) || (dif.TotalSeconds > 2.0))
                    {
                        goOnlineTimeDifferent = true;
                    }
                    else
                    {
                        goOnlineTimeDifferent = false;
                    }
                }
                catch
                {
                }

                if (data[53] == 0)
                {
                    daliUnitProperties.daylightSavingTimeEnabled.ValidWert = false;
                }
                else
                {
                    daliUnitProperties.daylightSavingTimeEnabled.ValidWert = true;
                }

                // Any nonzero byte counts as true, both for play at byte 55 and for plug-and-play
                // mode at byte 56.
                if (data[55] == 0)
                {
                    configurationBinary.play.ValidWert = false;
                }
                else
                {
                    configurationBinary.play.ValidWert = true;
                }
                if (data[56] == 0)
                {
                    configurationBinary.plugPlayMode.ValidWert = false;
                }
                else
                {
                    configurationBinary.plugPlayMode.ValidWert = true;
                }

                // The feature word is read only on firmware that supports it; otherwise
                // daliUnitProperties.feature keeps its previous value.
                if (CheckIfFeatureSupported(TypeFeatureSupported.Feature))
                {
                    daliUnitProperties.feature.ValidWert = Common.Binary.GetUInt32(data, 57);
                }
                // Called only after a device-info reply has been parsed; the REST path in this
                // file does not call it.
                this.InternOpenParameterReadFinished();
            }
        }

        /// <summary>
        /// Dlgs the read device name result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgReadDeviceNameResult(byte[] data, object parTag)
        {
            // Only a ReadDeviceNameAck replaces the title; the name starts at byte 2 and is read
            // over 64 bytes.
            if (data[0] == (byte)TypeDeviceInfoCommand.ReadDeviceNameAck)
            {
                titel.ValidText = Binary.BinaryToString(data, 2, 64);
            }
        }

        /// <summary>
        /// Dlgs the device information check time out.
        /// </summary>
        /// <param name="parTag1">The par tag1.</param>
        /// <param name="parTag2">The par tag2.</param>
        /// <param name="parTag3">The par tag3.</param>
        private void DlgDeviceInfoCheckTimeOut(object parTag1, object parTag2, object parTag3)
        {
            // Runs from the recall that GoOnline arms 2000 ms after sending the device-info query.
            // If DlgDeviceInfoResult has not set the line voltage to true by then, a connection
            // error is logged to the display and the unit is closed. GoOffline removes this
            // recall.
            if (daliUnitProperties.lineVoltage.Wert == false)
            {
                string s = Resource.GetString("IDS_E_NoConnectionPossible");
                ProtocolCenter.Add(RaiseCategory.ERROR, Logging.DISPLAY, s);
                this.Close();
            }
        }

        private void DlgDaliDeviceTimeInfo(string parDate, string parTime)
        {
            // Each part is stored only when it is non-empty; an empty or null value clears that
            // field, so the date and time can be valid independently of each other.
            if (string.IsNullOrEmpty(parDate) == false)
            {
                dateLastSearch.ValidText = parDate;
            }
            else
            {
                dateLastSearch.Clear();
            }

            if (string.IsNullOrEmpty(parTime) == false)
            {
                timeLastSearch.ValidText = parTime;
            }
            else
            {
                timeLastSearch.Clear();
            }
        }

        /// <summary>
        /// Dlgs the file transfer read.
        /// </summary>
        /// <param name="parOk">if set to <c>true</c> [par ok].</param>
        /// <param name="parFileTransferReadItem">The par file transfer read item.</param>
        /// <param name="parErrorId">The par error id.</param>
        private void DlgFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem, byte parErrorId)
        {
            ConfigurationInfo configurationInfo = null;
            // Removes every ConfigurationInfo child before a new one is added. The loop ends only
            // once Destroy has taken the child away, so that the next lookup returns null.
            while (true)
            {
                configurationInfo = this.GetElementByXmlName("ConfigurationInfo") as ConfigurationInfo;
                if (configurationInfo == null)
                {
                    break;
                }
                configurationInfo.Destroy();
               
            }
            // A new configuration is added only when the read succeeded and produced a stream, and
            // then an Update message is sent. On success the read item is closed whether or not it
            // carried a stream.
            if (parOk && (parFileTransferReadItem != null))
            {
                if (parFileTransferReadItem.memoryStream != null)
                {
                    configurationInfo = new ConfigurationInfo();
                    configurationInfo.ReadXmlMemoryStreamSimple(parFileTransferReadItem.memoryStream);
                    this.Add(configurationInfo);
                    this.SendMessage(new ChangeMessage(this, TypeMessage.Update));
                }
                parFileTransferReadItem.CloseItem();
            }
        }

        /// <summary>
        /// Go the off line.
        /// </summary>
        public override void GoOffline()
        {
            // The device-info timeout is removed first, so it cannot close the unit after the unit
            // has already gone offline.
            ChangeMessageCenter.RemoveRecallHandler(DlgDeviceInfoCheckTimeOut);
            base.GoOffline();
        }

        public void GoOnlineRest()
        {
            RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
            if (restDeviceAdapter != null)
            {
                // First of two chained GET calls: the info reply fills the title and device data,
                // and DlgGoOnlineInfoResult then asks for the state. An Ok result is handled at
                // once. For Wait, the handler passed as callback receives the later reply. Error
                // ends the sequence. No timeout is armed on this path.
                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/application-controller/info", "27020", "none", this.DlgGoOnlineInfoResult, this);
                switch (restDeviceResult.result)
                {
                    case RestDeviceResult.TypeResult.Ok:
                        this.DlgGoOnlineInfoResult(restDeviceResult);
                        break;
                    case RestDeviceResult.TypeResult.Wait:
                    case RestDeviceResult.TypeResult.Error:
                        //// R.T.U.
                        break;
                }
            }
        }

        private void DlgGoOnlineInfoResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.typeBody == RestDeviceResult.TypeBody.Json)
                {
                    JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
                    if (jsonItem != null)
                    {
                        // The title and device info come from the JSON body. The spy value is
                        // fixed at 0 because this path has no spy byte.
                        titel.ValidText = jsonItem.GetPropertyString("title");
                        daliUnitProperties.HelperSetDeviceInfoByJson(jsonItem);
                        daliUnitProperties.spy.ValidWert = 0;

                        RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                        if (restDeviceAdapter != null)
                        {
                            // The state request is sent only after a usable info body, so a failed
                            // info call leaves the state, the search time and the IP address
                            // untouched.
                            RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/application-controller/state", "27020", "none", this.DlgGoOnlineStateResult, this);
                            switch (restDeviceResult.result)
                            {
                                case RestDeviceResult.TypeResult.Ok:
                                    this.DlgGoOnlineStateResult(restDeviceResult);
                                    break;
                                case RestDeviceResult.TypeResult.Wait:
                                case RestDeviceResult.TypeResult.Error:
                                    //// R.T.U.
                                    break;
                            }
                        }
                    }
                }
            }
        }

        private void DlgGoOnlineStateResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.typeBody == RestDeviceResult.TypeBody.Json)
                {
                    JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
                    if (jsonItem != null)
                    {
                        daliUnitProperties.HelperSetDeviceStateByJson(jsonItem, false);

                        // The search date and time are stored as a pair: both must be non-empty,
                        // otherwise both fields are cleared.
                        string rest_dateSearch = jsonItem.GetPropertyString("dateSearch");
                        string rest_timeSearch = jsonItem.GetPropertyString("timeSearch");
                        if (string.IsNullOrEmpty(rest_dateSearch) == false && string.IsNullOrEmpty(rest_timeSearch) == false)
                        {
                            dateLastSearch.ValidText = rest_dateSearch;
                            timeLastSearch.ValidText = rest_timeSearch;
                        }
                        else
                        {
                            dateLastSearch.Clear();
                            timeLastSearch.Clear();
                        }

                        // The LanParameter child is looked up by XML name rather than through the
                        // field of the same name. An empty wiredIpAddress clears its value.
                        LanParameter lanParameter = this.GetElementByXmlName("LanParameter") as LanParameter;
                        if (lanParameter != null)
                        {
                            string rest_wiredIpAddress = jsonItem.GetPropertyString("wiredIpAddress");
                            if (string.IsNullOrEmpty(rest_wiredIpAddress) == false)
                            {
                                lanParameter.wiredIpAddress.ValidText = rest_wiredIpAddress;
                            }
                            else
                            {
                                lanParameter.wiredIpAddress.Clear();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the volatile variable count.
        /// </summary>
        /// <value>The volatile variable count.</value>
        public override int VolatileVariableCount
        {
            get
            {
                int retval = 0;
                // Counts depend on daliUnitProperties.hardwareId: volatile variables exist only
                // for ids 5, 7 and 10, at 2000 each. DlgDeviceInfoResult stores hardware id 20, so
                // a unit read over the binary path reports 0 here.
                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 5:
                    case 7:
                    case 10:
                        retval = 2000;
                        break;
                }
                return retval;
            }
        }

        /// <summary>
        /// Gets the persitent variable count.
        /// </summary>
        /// <value>The persitent variable count.</value>
        public override int PersitentVariableCount
        {
            get
            {
                int retval = 0;

                // Only hardware id 20 has persistent variables, 20 of them; every other id gives
                // 0. The event-list and step counts below follow the same pattern, with 40 and
                // 100.
                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 20:
                        retval = 20;
                        break;
                }
                return retval;
            }
        }

        /// <summary>
        /// Gets the size of the event list.
        /// </summary>
        /// <value>The size of the event list.</value>
        public override int EventListCount
        {
            get
            {
                int retval = 0;

                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 20:
                        retval = 40;
                        break;
                }
                return retval;
            }
        }

        /// <summary>
        /// Gets the size of the step.
        /// </summary>
        /// <value>The size of the step.</value>
        public override int StepCount
        {
            get
            {
                int retval = 0;

                switch (daliUnitProperties.hardwareId.Wert)
                {
                    case 20:
                        retval = 100;
                        break;
                }

                return retval;
            }
        }

        /// <summary>
        /// change Firmware dialog
        /// </summary>
        /// <param name="parFlagExtended">if set to <c>true</c> [par flag extended].</param>
        public override void OpenFirmwareDialog(bool parFlagExtended)
        {
            base.OpenFirmwareDialog(parFlagExtended);
        }

        /// <summary>
        /// Gets the date time.
        /// </summary>
        /// <param name="parDlgGetDateTime">The par DLG get date time.</param>
        public bool GetDateTime(GetDateTimeResultHandler parDlgGetDateTime)
        {
            // The handler stays in dlgGetDateTime after a reply, so any later ReadClock reply also
            // reaches it until another GetDateTime call replaces it. adapter must be set, because
            // it is used without a check.
            dlgGetDateTime = parDlgGetDateTime;
            byte[] data = new byte[2];
            data[0] = (byte)TypeDeviceInfoCommand.ReadClock;
            data[1] = GetNextRequestId_DeviceInfo;
            return adapter.DeviceInfoSend(data, DlgDeviceInfoDateTimeResult, null);
        }

        private GetDateTimeResultHandler dlgGetDateTime;
        public delegate void GetDateTimeResultHandler(bool parOk, DateTime parDateTime, byte parDayOfWeek, bool parDaylightSavingTime, bool parLinuxIsMaster);
        
        /// <summary>
        /// Dlgs the device information date time result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgDeviceInfoDateTimeResult(byte[] data, object parTag)
        {
            try
            {
                if (data[0] == (byte)TypeDeviceInfoCommand.ReadClockAck)
                {
                    // Reply layout: second at 2, minute at 3, hour at 4, day of week at 5, day at
                    // 6, month at 7, year at 8 as an offset from 2000, daylight saving at 9 and
                    // Linux master at 10. A nonzero flag byte means true. The daylight-saving flag
                    // is also cached in daliUnitProperties.
                    DateTime dateTime = new DateTime(data[8] + 2000, data[7], data[6], data[4], data[3], data[2]);
                    bool daylightSavingTime = false;
                    bool linuxIsMaster = false;
                    if (data[9] > 0)
                    {
                        daylightSavingTime = true;
                    }
                    if (data[10] > 0)
                    {
                        linuxIsMaster = true;
                    }

                    daliUnitProperties.daylightSavingTimeEnabled.ValidWert = daylightSavingTime;
                    if (dlgGetDateTime != null)
                    {
                        dlgGetDateTime(true, dateTime, data[5], daylightSavingTime, linuxIsMaster);
                    }
                    return;
                }
            }
            catch
            {
            }

            // Reached when byte 0 is not ReadClockAck or when parsing throws, for example on month
            // 0. The handler then gets false, DateTime.MinValue, and zero or false for the other
            // fields.
            if (dlgGetDateTime != null)
            {
                dlgGetDateTime(false, DateTime.MinValue, 0, false, false);
            }
        }

        /// <summary>
        /// Writes the date time to the device clock.
        /// </summary>
        /// <param name="parDateTime">The par date time.</param>
        /// <param name="parDaylightSavingTime">if set to <c>true</c> [par daylight saving time].</param>
        /// <returns></returns>
        public bool SetDateTime(DateTime parDateTime, bool parDaylightSavingTime, bool parFlagChangeLinuxIsMaster, bool parLinuxIsMaster)
        {
            // Thirteen-byte frame: command, request id, second, minute, hour, day of week, day,
            // month, year offset, a constant 1 in byte 9, daylight saving in 10, the change-master
            // flag in 11 and its value in 12. No reply handler is registered, so the return value
            // only says whether the send was accepted.
            byte[] data = new byte[13];
            data[0] = (byte)TypeDeviceInfoCommand.WriteClock;
            data[1] = GetNextRequestId_DeviceInfo;
            data[2] = (byte)parDateTime.Second;
            data[3] = (byte)parDateTime.Minute;
            data[4] = (byte)parDateTime.Hour;
            // DayOfWeek counts Sunday as 0. It is moved to 7, so the week runs from Monday 1 to
            // Sunday 7.
            byte dayOfWeek = (byte)parDateTime.DayOfWeek;
            if (dayOfWeek == 0)
            {
                dayOfWeek = 7;
            }
            data[5] = dayOfWeek;
            data[6] = (byte)parDateTime.Day;
            data[7] = (byte)parDateTime.Month;
            // Stored in one byte as an offset, so year 2000 + n becomes n; only years 2000 to 2255
            // fit.
            data[8] = (byte)(parDateTime.Year - 2000);
            data[9] = 1;
            if (parDaylightSavingTime == true)
            {
                data[10] = 1;
            }
            else
            {
                data[10] = 0;
            }
            // When the caller does not want to change the master setting, both bytes are sent as
            // zero.
            if (parFlagChangeLinuxIsMaster == true)
            {
                data[11] = 1;
                if (parLinuxIsMaster == true)
                {
                    data[12] = 1;
                }
                else
                {
                    data[12] = 0;
                }
            }
            else
            {
                data[11] = 0;
                data[12] = 0;
            }
                
            return adapter.DeviceInfoSend(data, null, null);
        }

        public bool SetTimeParameter(bool parFlagChangeEnableDaylightSavingTime, bool parEnableDaylightSavingTime, bool parFlagChangeLinuxIsMaster, bool parLinuxIsMaster, bool parTriggerSynchonization)
        {
            // Each flag becomes 0 or 1. Bytes 2 and 4 are change flags that go with the values in
            // bytes 3 and 5, byte 6 carries the synchronisation trigger, and bytes 7 to 12 stay
            // zero. As with SetDateTime, no reply is handled.
            byte[] data = new byte[13];
            data[0] = (byte)TypeDeviceInfoCommand.WriteClockParameter;
            data[1] = GetNextRequestId_DeviceInfo;
            data[2] = (byte)(parFlagChangeEnableDaylightSavingTime ? 1 : 0);
            data[3] = (byte)(parEnableDaylightSavingTime ? 1 : 0);
            data[4] = (byte)(parFlagChangeLinuxIsMaster ? 1 : 0);
            data[5] = (byte)(parLinuxIsMaster ? 1 : 0);
            data[6] = (byte)(parTriggerSynchonization ? 1 : 0);
            return adapter.DeviceInfoSend(data, null, null);
        }



        /// <summary>
        /// Gets the astro parameter.
        /// </summary>
        /// <param name="parDlgGetAstroParameter">The par DLG get astro parameter.</param>
        public bool GetAstroParameter(GetAstroParameterResultHandler parDlgGetAstroParameter)
        {
            // Sent only while online. Offline, the method returns false and keeps the previous
            // handler.
            if (IsOnline())
            {
                dlgGetAstroParameter = parDlgGetAstroParameter;
                byte[] data = new byte[2];
                data[0] = (byte)TypeDeviceInfoCommand.QueryAstroParameter;
                data[1] = GetNextRequestId_DeviceInfo;
                return adapter.DeviceInfoSend(data, DlgDeviceInfoAstroParameterResult, null);
            }
            return false;
        }

        private GetAstroParameterResultHandler dlgGetAstroParameter;
        public delegate void GetAstroParameterResultHandler(bool parOk, ushort parLatitudeSin, ushort parLatitudeCos, ushort parLongitudeCorrection);

        /// <summary>
        /// Dlgs the device information astro parameter result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgDeviceInfoAstroParameterResult(byte[] data, object parTag)
        {
            if (data[0] == (byte)TypeDeviceInfoCommand.QueryAstroParameterAck)
            {
                // Each value is little-endian, low byte first: bytes 0x34 then 0x12 give 0x1234.
                // Values written by SetAstroParameter as signed shorts come back here unsigned;
                // for example, -2 returns as 65534.
                ushort latitudeSin = (ushort)((data[3] << 8) | data[2]);
                ushort latitudeCos = (ushort)((data[5] << 8) | data[4]);
                ushort longitudeCorrection = (ushort)((data[7] << 8) | data[6]);
                if (dlgGetAstroParameter != null)
                {
                    dlgGetAstroParameter(true, latitudeSin, latitudeCos, longitudeCorrection);
                }
            }
            else
            {
                // Any other reply also reports success, with all three values zero.
                if (dlgGetAstroParameter != null)
                {
                    dlgGetAstroParameter(true, 0, 0, 0); //// so soll es sein
                }
            }
            // Cleared after every reply, so each GetAstroParameter call gets at most one callback.
            dlgGetAstroParameter = null;
        }

        /// <summary>
        /// Writes the astro parameter.
        /// </summary>
        /// <param name="parLatitudeSin">The par latitude sin.</param>
        /// <param name="parLatitudeCos">The par latitude cos.</param>
        /// <param name="parLongitudeCorrection">The par longitude correction.</param>
        /// <returns></returns>
        public bool SetAstroParameter(short parLatitudeSin, short parLatitudeCos, short parLongitudeCorrection)
        {
            if (IsOnline())
            {
                // Splits each signed value into a low byte and a high byte, low first; for
                // example, -2 (0xFFFE) is sent as 0xFE, 0xFF.
                byte[] data = new byte[8];
                data[0] = (byte)TypeDeviceInfoCommand.SetAstroParameter;
                data[1] = GetNextRequestId_DeviceInfo;
                data[2] = (byte)(parLatitudeSin & 0xFF);
                data[3] = (byte)((parLatitudeSin & 0xFF00) >> 8);
                data[4] = (byte)(parLatitudeCos & 0xFF);
                data[5] = (byte)((parLatitudeCos & 0xFF00) >> 8);
                data[6] = (byte)(parLongitudeCorrection & 0xFF);
                data[7] = (byte)((parLongitudeCorrection & 0xFF00) >> 8);

                return adapter.DeviceInfoSend(data, null, null);
            }
            return false;
        }

        /// <summary>
        /// Gets the state of the astro.
        /// </summary>
        /// <param name="parDlgGetAstroState">The par DLG get astro state.</param>
        public bool GetAstroState(GetAstroStateResultHandler parDlgGetAstroState)
        {
            if (IsOnline())
            {
                dlgGetAstroState = parDlgGetAstroState;
                // Three-byte frame whose last byte stays zero. Unlike dlgGetAstroParameter, this
                // handler is not cleared after a reply.
                byte[] data = new byte[3];
                data[0] = (byte)TypeDeviceInfoCommand.QueryAstroState;
                data[1] = GetNextRequestId_DeviceInfo;
                return adapter.DeviceInfoSend(data, DlgGetAstroStateResult, null);
            }
            return false;
        }

        private GetAstroStateResultHandler dlgGetAstroState;
        public delegate void GetAstroStateResultHandler(byte parCalcDate, byte parCalcMonth, byte sunriseMinute, byte sunriseHour, byte sundownMinute, byte sundownHour);

        /// <summary>
        /// Dlgs the get astro state result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgGetAstroStateResult(byte[] data, object parTag)
        {
            if (data[0] == (byte)TypeDeviceInfoCommand.QueryAstroStateAck)
            {
                if (dlgGetAstroState != null)
                {
                    // Bytes 2 to 7 are passed on unchanged, in the order of the delegate's
                    // parameters.
                    dlgGetAstroState(data[2], data[3], data[4], data[5], data[6], data[7]);
                }
            }
        }

        public bool SetRtcDemoMode(byte parDemoMode, RtcDemoModeResultHandler parDlgRtcDemoMode)
        {
            if (IsOnline())
            {
                RestDeviceAdapter restDeviceAdapter;
                JsonItem jsonItem;
                RestDeviceResult restDeviceResult;

                // In REST-only mode the mode is sent as JSON by PUT, and the method returns true
                // for Ok, Wait and Error alike; it returns false only when no RestDeviceAdapter
                // child exists. On the binary path the raw mode byte is sent, so a value above 2
                // reaches the device as it is, while the REST path turns it into "normal".
                if (this.OnlyRest == true)
                {
                    restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                    if (restDeviceAdapter != null)
                    {
                        jsonItem = new JsonItem();
                        switch (parDemoMode)
                        {
                            case 0:
                            default:
                                jsonItem.BuildAddProperty("demoMode", "normal");
                                break;
                            case 1:
                                jsonItem.BuildAddProperty("demoMode", "fast");
                                break;
                            case 2:
                                jsonItem.BuildAddProperty("demoMode", "veryFast");
                                break;
                        }
                        dlgRtcDemoMode = parDlgRtcDemoMode;
                        restDeviceResult = restDeviceAdapter.DoCallRestPut("/api/bmsapi/application-controller/rtc-demo-mode", jsonItem, this.DlgRtcDemoModeResult);
                        // An Ok result is handled synchronously; for Wait, the callback passed to
                        // DoCallRestPut receives the later reply.
                        switch (restDeviceResult.result)
                        {
                            case RestDeviceResult.TypeResult.Ok:
                                DlgRtcDemoModeResult(restDeviceResult);
                                return true;
                            case RestDeviceResult.TypeResult.Wait:
                                return true;
                            case RestDeviceResult.TypeResult.Error:
                            default:
                                return true;
                        }
                    }
                    return false;
                }

                dlgRtcDemoMode = parDlgRtcDemoMode;
                byte[] data = new byte[3];
                data[0] = (byte)TypeDeviceInfoCommand.SetRtcDemoMode;
                data[1] = GetNextRequestId_DeviceInfo;
                data[2] = parDemoMode;
                return adapter.DeviceInfoSend(data, DlgRtcDemoModeResult, null);
            }
            return false;
        }

        public bool QueryRtcDemoMode(RtcDemoModeResultHandler parDlgRtcDemoMode)
        {
            if (IsOnline())
            {
                dlgRtcDemoMode = parDlgRtcDemoMode;
                RestDeviceAdapter restDeviceAdapter;
                RestDeviceResult restDeviceResult;

                // Unlike SetRtcDemoMode, an Error result here returns false. The handler is stored
                // before either path runs, so it is replaced even when the query then fails.
                if (this.OnlyRest == true)
                {
                    restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                    if (restDeviceAdapter != null)
                    {
                        restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/application-controller/rtc-demo-mode", this.DlgRtcDemoModeResult);
                        switch (restDeviceResult.result)
                        {
                            case RestDeviceResult.TypeResult.Ok:
                                DlgRtcDemoModeResult(restDeviceResult);
                                return true;
                            case RestDeviceResult.TypeResult.Wait:
                                return true;
                            case RestDeviceResult.TypeResult.Error:
                            default:
                                /// rtu
                                break;
                        }
                    }
                    return false;
                }

                byte[] data = new byte[2];
                data[0] = (byte)TypeDeviceInfoCommand.QueryRtcDemoMode;
                data[1] = GetNextRequestId_DeviceInfo;
                return adapter.DeviceInfoSend(data, DlgRtcDemoModeResult, null);
            }
            return false;
        }

        private RtcDemoModeResultHandler dlgRtcDemoMode;
        public delegate void RtcDemoModeResultHandler(byte parDemoMode, DateTime parActualTime, bool parDaylightSavingTime);

        /// <summary>
        /// Dlgs the rtc demo mode result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgRtcDemoModeResult(byte[] data, object parTag)
        {
            // Set and query replies share one layout: mode at 2, second at 3, minute at 4, hour at
            // 5, day at 7, month at 8, year at 9 as an offset from 2000, and daylight saving at
            // 10; byte 6 is skipped. Replies with other command codes are ignored.
            if (data[0] == (byte)TypeDeviceInfoCommand.SetRtcDemoModeAck || data[0] == (byte)TypeDeviceInfoCommand.QueryRtcDemoModeAck)
            {
                if (dlgRtcDemoMode != null)
                {
                    bool daylightSavingTime = false;
                    if (data[10] != 0)
                    {
                        daylightSavingTime = true;
                    }

                    DateTime actualDateTime = new DateTime(2000 + data[9], data[8], data[7], data[5], data[4], data[3]);
                    dlgRtcDemoMode(data[2], actualDateTime, daylightSavingTime);
                }
            }
        }

        /// <summary>
        /// Dlgs the rtc demo mode result.
        /// </summary>
        /// <param name="parRestDeviceResult">The par rest device result.</param>
        private void DlgRtcDemoModeResult(RestDeviceResult parRestDeviceResult)
        {
            if (dlgRtcDemoMode != null)
            {
                if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
                {
                    if (parRestDeviceResult.typeBody == RestDeviceResult.TypeBody.Json)
                    {
                        JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
                        if (jsonItem != null)
                        {
                            string dateString = jsonItem.GetPropertyString("date");
                            string timeString = jsonItem.GetPropertyString("time");
                            bool summertime = jsonItem.GetPropertyBool("summer", false);
                            string demoModeString = jsonItem.GetPropertyString("demoMode");
                            byte demoModeValue = 0;
                            // The mode text is compared case-insensitively. "fast" gives 1,
                            // "veryFast" gives 2, and any other or missing text gives 0, matching
                            // the values SetRtcDemoMode sends.
                            if (string.Compare(demoModeString, "fast", true) == 0)
                            {
                                demoModeValue = 1;
                            }
                            else if (string.Compare(demoModeString, "veryFast", true) == 0)
                            {
                                demoModeValue = 2;
                            }
                            // The date and time strings come from the body unchanged; the handler
                            // receives whatever StringUtil.ParseNormalDateTime makes of them.
                            DateTime actualDateTime = StringUtil.ParseNormalDateTime(dateString, timeString, false);
                            dlgRtcDemoMode(demoModeValue, actualDateTime, summertime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the serial number.
        /// </summary>
        /// <param name="parSerialNumber">The par serial number.</param>
        public bool WriteSerialNumber(ulong parSerialNumber)
        {
            if (IsOnline())
            {
                // Ten-byte frame: command, request id, and the 64-bit serial number written from
                // offset 2. No reply is handled.
                byte[] data = new byte[10];
                data[0] = (byte)TypeDeviceInfoCommand.WriteSerialNumber;
                data[1] = GetNextRequestId_DeviceInfo;
                Binary.SetUInt64LittleEndian(data, 2, parSerialNumber);
                return adapter.DeviceInfoSend(data, null, null);
            }
            return false;
        }

        /// <summary>
        /// Restarts the device.
        /// </summary>
        /// <param name="parRestartDispatcher">if set to <c>true</c> [par restart dispatcher].</param>
        /// <param name="parRestartFw">if set to <c>true</c> [par restart fw].</param>
        public bool RestartDevice(bool parRestartDispatcher, byte parRestartFw)
        {
            if (IsOnline())
            {
                // Nothing is sent unless at least one part is asked to restart; with both off the
                // method returns false even while online.
                if (parRestartDispatcher || parRestartFw != 0)
                {
                    if (OnlyRest == true)
                    {
                        RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                        if (restDeviceAdapter != null)
                        {
                            JsonItem jsonItem = new JsonItem();
                            if (parRestartDispatcher == true)
                            {
                                jsonItem.BuildAddProperty("controlBoard", "restart");
                            }
                            else
                            {
                                jsonItem.BuildAddProperty("controlBoard", "nothing");
                            }

                            // parRestartFw 1 maps to "restartAndSave", 2 maps to "restart", and
                            // any other value to "nothing". The binary frame below instead copies
                            // the raw byte into byte 3.
                            switch (parRestartFw)
                            {
                                case 1:
                                    jsonItem.BuildAddProperty("powerBoard", "restartAndSave");
                                    break;
                                case 2:
                                    jsonItem.BuildAddProperty("powerBoard", "restart");
                                    break;
                                default:
                                    jsonItem.BuildAddProperty("powerBoard", "nothing");
                                    break;
                            }
                            switch (restDeviceAdapter.DoCallRestPut("/api/bmsapi/application-controller/restart", jsonItem, null).result)
                            {
                                case RestDeviceResult.TypeResult.Ok:
                                case RestDeviceResult.TypeResult.Wait:
                                    return true;
                                case RestDeviceResult.TypeResult.Error:
                                    /// rtu
                                    break;
                            }
                        }
                        return false;
                    }

                    // Five-byte frame: dispatcher flag in byte 2, firmware mode in byte 3, and
                    // byte 4 zero.
                    byte[] data = new byte[5];
                    data[0] = (byte)TypeDeviceInfoCommand.RestartDevice;
                    data[1] = GetNextRequestId_DeviceInfo;
                    if (parRestartDispatcher)
                    {
                        data[2] = 1;
                    }
                    else
                    {
                        data[2] = 0;
                    }
                    data[3] = parRestartFw;
                    return adapter.DeviceInfoSend(data, null, null);
                }
            }
            return false;
        }

        /// <summary>
        /// Resets the device to the manufacturer settings.
        /// </summary>
        public bool ManufactureReset()
        {
            if (IsOnline())
            {
                // Three-byte frame with byte 2 left zero. No reply is handled, so true only means
                // the frame was accepted for sending.
                byte[] data = new byte[3];
                data[0] = (byte)TypeDeviceInfoCommand.ManufactureReset;
                data[1] = GetNextRequestId_DeviceInfo;
                return adapter.DeviceInfoSend(data, null, null);
            }
            return false;
        }

        /// <summary>
        /// Sets the autostart disable.
        /// </summary>
        /// <param name="parDisable">The par disable.</param>
        public bool SetAutostartDisable(byte parDisable)
        {
            if (IsOnline())
            {
                // Autostart settings exist only on the binary path; in REST-only mode this returns
                // false without sending anything.
                if (OnlyRest == true)
                {
                    return false;
                }

                byte[] data = new byte[3];
                data[0] = (byte)TypeDeviceInfoCommand.SetAutostartDisable;
                // Byte 1 is 0 here rather than a request id from GetNextRequestId_DeviceInfo, as
                // in QueryAutostartDisable and QueryLogSettings.
                data[1] = 0;
                data[2] = parDisable;
                return adapter.DeviceInfoSend(data, null, null);
            }
            return false;
        }

        private GetAutostartDisableResultHandler dlgGetAutostartDisable;
        public delegate void GetAutostartDisableResultHandler(byte parDisable);

        /// <summary>
        /// Dlgs the autostart query result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgAutostartDisableResult(byte[] data, object parTag)
        {
            // Only a QueryAutostartDisableAck is passed on, with byte 2 as the setting. The
            // handler stays stored afterwards.
            if (data[0] == (byte)TypeDeviceInfoCommand.QueryAutostartDisableAck)
            {
                if (dlgGetAutostartDisable != null)
                {
                    dlgGetAutostartDisable(data[2]);
                }

            }
        }

        /// <summary>
        /// Queries the autostart.
        /// </summary>
        /// <param name="parDlgGetAutostartDisable">The par DLG autostart query.</param>
        public bool QueryAutostartDisable(GetAutostartDisableResultHandler parDlgGetAutostartDisable)
        {
            if (IsOnline())
            {
                if (OnlyRest == true)
                {
                    return false;
                }

                dlgGetAutostartDisable = parDlgGetAutostartDisable;

                byte[] data = new byte[2];
                data[0] = (byte)TypeDeviceInfoCommand.QueryAutostartDisable;
                data[1] = 0;
                return adapter.DeviceInfoSend(data, DlgAutostartDisableResult, null);
            }
            return false;
        }

        /// <summary>
        /// Writes the device titel.
        /// </summary>
        /// <param name="parDeviceName">The par text.</param>
        public override bool WriteDeviceName(string parDeviceName)
        {
            if (IsOnline())
            {
                // Without host-name support the adapter's WriteDeviceTitel is used instead. With
                // host-name support, REST-only mode sends the title as JSON by PUT after a
                // connection check; otherwise a 66-byte frame is sent with byte 2 set to 1 and the
                // name written from byte 3.
                if (CheckIfFeatureSupported(TypeFeatureSupported.DeviceHostName))
                {
                    if (OnlyRest == true)
                    {
                        RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                        if (restDeviceAdapter != null)
                        {
                            if (restDeviceAdapter.CheckConnection() == true)
                            {
                                JsonItem jsonItem = new JsonItem();
                                jsonItem.BuildAddProperty("title", parDeviceName);
                                // Ok updates the title from the reply at once, and Wait leaves
                                // that to the callback. An Error result or a failed connection
                                // check returns false.
                                RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut("/api/bmsapi/application-controller/device-title", jsonItem, "gzip", this.DlgWriteDeviceNameRestResult);
                                switch (restDeviceResult.result)
                                {
                                    case RestDeviceResult.TypeResult.Ok:
                                        DlgWriteDeviceNameRestResult(restDeviceResult);
                                        return true;
                                    case RestDeviceResult.TypeResult.Wait:
                                        return true;
                                    case RestDeviceResult.TypeResult.Error:
                                        /// rtu
                                        break;
                                }
                            }
                        }
                        return false;
                    }

                    byte[] data = new byte[66];
                    data[0] = (byte)TypeDeviceInfoCommand.WriteDeviceName;
                    data[1] = GetNextRequestId_DeviceInfo;
                    data[2] = 1;
                    Binary.StringToBinary(parDeviceName, data, 3);
                    return adapter.DeviceInfoSend(data, DlgWriteDeviceNameResult, null);
                }
                else
                {   //// Rückwärtskompatibilität
                    return adapter.WriteDeviceTitel(parDeviceName, false);
                }
            }
            return false;
        }

        /// <summary>
        /// Dlgs the write device name result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgWriteDeviceNameResult(byte[] data, object parTag)
        {
            if (data[0] == (byte)TypeDeviceInfoCommand.WriteDeviceNameAck)
            {
                // The acknowledged name, read from byte 3 over 64 bytes, replaces the local title.
                titel.ValidText = Binary.BinaryToString(data, 3, 64);
            }
        }

        public void DlgWriteDeviceNameRestResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult != null)
            {
                if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
                {
                    if (parRestDeviceResult.bodyAsJsonItem != null)
                    {
                        string deviceName = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("title");
                        // The title changes only when the reply carries a non-empty title, so a
                        // body without one keeps the current title.
                        if (string.IsNullOrEmpty(deviceName) == false)
                        {
                            titel.ValidText = deviceName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the log settings.
        /// </summary>
        /// <param name="parFilter">The par filter.</param>
        /// <param name="parSpyEnable">if set to <c>true</c> [par spy enable].</param>
        public bool SetLogSettings(ushort parFilter, bool parSpyEnable)
        {
            if (IsOnline())
            {
                if (OnlyRest == true)
                {
                    RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                    if (restDeviceAdapter != null)
                    {
                        if (restDeviceAdapter.CheckConnection() == true)
                        {
                            // The filter is sent as a number and the spy flag as spyFile. Ok and
                            // Wait both return true without waiting for the device's answer.
                            JsonItem jsonItem = new JsonItem();
                            jsonItem.BuildAddProperty("filter", parFilter);
                            jsonItem.BuildAddProperty("spyFile", parSpyEnable);
                            switch (restDeviceAdapter.DoCallRestPut("/api/bmsapi/service/log-settings", jsonItem, "gzip", null).result)
                            {
                                case RestDeviceResult.TypeResult.Ok:
                                    return true;
                                case RestDeviceResult.TypeResult.Wait:
                                    return true;
                                case RestDeviceResult.TypeResult.Error:
                                    /// rtu
                                    break;
                            }
                        }
                    }
                    return false;
                }

                // Five-byte frame with the filter written by Binary.SetUInt16 at byte 2 and the
                // spy flag at byte 4; byte 1 stays zero.
                byte[] data = new byte[5];
                data[0] = (byte)TypeDeviceInfoCommand.SetLogSettings;
                Binary.SetUInt16(data, 2, parFilter);
                if (parSpyEnable == true)
                {
                    data[4] = 1;
                }
                else
                {
                    data[4] = 0;
                }
                return adapter.DeviceInfoSend(data, null, null);
            }
            return false;
        }

        private GetLogSettingsResultHandler dlgGetLogSettings;
        public delegate void GetLogSettingsResultHandler(ushort parFilter, bool parSpyEnable);

        /// <summary>
        /// Dlgs the log settings result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgLogSettingsResult(byte[] data, object parTag)
        {
            // The filter is read back from byte 2 and the spy flag from byte 4, where any nonzero
            // value means enabled.
            if (data[0] == (byte)TypeDeviceInfoCommand.QueryLogSettingsAck)
            {
                if (dlgGetLogSettings != null)
                {
                    bool spyEnable = false;
                    if (data[4] != 0)
                    {
                        spyEnable = true;
                    }

                    dlgGetLogSettings(Binary.GetUInt16(data, 2), spyEnable);
                }
            }
        }

        public void DlgRestGetLogSettingsResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult != null)
            {
                if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
                {
                    if (parRestDeviceResult.bodyAsJsonItem != null)
                    {
                        if (dlgGetLogSettings != null)
                        {
                            // Missing properties fall back to filter 0 and spy disabled.
                            ushort filter = (ushort)parRestDeviceResult.bodyAsJsonItem.GetPropertyInt("filter", 0);
                            bool spyEnable = parRestDeviceResult.bodyAsJsonItem.GetPropertyBool("spyFile", false);
                            dlgGetLogSettings(filter, spyEnable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the log settings.
        /// </summary>
        /// <param name="parDlgGetLogSettings">The par DLG log settings query.</param>
        public bool QueryLogSettings(GetLogSettingsResultHandler parDlgGetLogSettings)
        {
            if (IsOnline())
            {
                if (OnlyRest == true)
                {
                    RestDeviceAdapter restDeviceAdapter = this.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                    if (restDeviceAdapter != null)
                    {
                        if (restDeviceAdapter.CheckConnection() == true)
                        {
                            // On the REST path the handler is stored only once the connection
                            // check passes, so a failed check keeps the previous handler. The
                            // binary path below stores it without that check.
                            dlgGetLogSettings = parDlgGetLogSettings;
                            RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/service/log-settings", "gzip", this.DlgRestGetLogSettingsResult);
                            switch (restDeviceResult.result)
                            {
                                case RestDeviceResult.TypeResult.Ok:
                                    DlgRestGetLogSettingsResult(restDeviceResult);
                                    return true;
                                case RestDeviceResult.TypeResult.Wait:
                                    return true;
                                case RestDeviceResult.TypeResult.Error:
                                    /// rtu
                                    break;
                            }
                        }
                    }
                    return false;
                }

                dlgGetLogSettings = parDlgGetLogSettings;
                byte[] data = new byte[2];
                data[0] = (byte)TypeDeviceInfoCommand.QueryLogSettings;
                data[1] = 0;
                return adapter.DeviceInfoSend(data, DlgLogSettingsResult, null);


            }
            return false;
        }


        /// <summary>
        /// change the Properties on base of DeviceInfo Reveice Paket(0x02) from Mc
        /// </summary>
        /// <param name="parPackage">The data.</param>
        public void DeviceInfoSetChangeMessage(byte[] parPackage)
        {
            if (parPackage != null)
            {
                // Accepts only packages of at least 25 bytes whose byte 0 is DeviceInfo. Only the
                // microcontroller version at bytes 20 to 23 is taken from them.
                if ((parPackage.Length >= 25) && (parPackage[0] == (int)TypeDeviceInfoCommand.DeviceInfo))
                {
                    bool flagMcFirmwareChanged = false;
                    // Compared before it is overwritten, so the change can be logged. For example,
                    // a stored 1.2.3 and a package carrying 1.2.4 log "Update µC firmware to
                    // 1.2.4" to both the file and the display.
                    if (daliUnitProperties.mcVersionMajor.Wert != parPackage[20] || daliUnitProperties.mcVersionMinor.Wert != parPackage[21] || daliUnitProperties.mcVersionPatch.Wert != Binary.GetUInt16(parPackage, 22))
                    {
                        flagMcFirmwareChanged = true;
                    }
                    daliUnitProperties.mcVersionMajor.ValidWert = parPackage[20];
                    daliUnitProperties.mcVersionMinor.ValidWert = parPackage[21];
                    daliUnitProperties.mcVersionPatch.ValidWert = Binary.GetUInt16(parPackage, 22);

                    if (flagMcFirmwareChanged == true)
                    {
                        string version = daliUnitProperties.mcVersionMajor.Wert.ToString() + "." + daliUnitProperties.mcVersionMinor.Wert.ToString() + "." + daliUnitProperties.mcVersionPatch.Wert.ToString();
                        ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Update µC firmware to " + version);
                        ProtocolCenter.Add(RaiseCategory.INFO, Logging.DISPLAY, "Update µC firmware to " + version);
                    }

                }
            }
        }

        /// <summary>
        /// Clears the device feature.
        /// </summary>
        public bool ClearDeviceFeature()
        {
            if (IsOnline())
            {
                byte[] data = new byte[2];
                data[0] = (byte)TypeDeviceInfoCommand.ClearFeature;
                data[1] = GetNextRequestId_DeviceInfo;

                // The local feature word is set to zero as soon as the frame is accepted for
                // sending, without waiting for the device's acknowledgement.
                if (adapter.DeviceInfoSend(data, null, null))
                {
                    daliUnitProperties.feature.ValidWert = 0;
                    return true;
                }
            }
            return false;
        }

        private SetDeviceFeatureKeyResultHandler dlgSetDeviceFeatureKey;
        public delegate void SetDeviceFeatureKeyResultHandler(byte parResult);

        /// <summary>
        /// Sets the device feature code.
        /// </summary>
        /// <param name="parCode">The par code.</param>
        public bool SetDeviceFeatureCode(byte[] parCode, SetDeviceFeatureKeyResultHandler parDlgSetDeviceFeatureKey)
        {
            if (IsOnline())
            {
                if ((parCode != null))
                {
                    dlgSetDeviceFeatureKey = parDlgSetDeviceFeatureKey;
                    // The frame is four bytes longer than the code: command, request id, code
                    // length, the code from byte 3, and one trailing zero byte. For example, a
                    // 16-byte code gives a 20-byte frame.
                    byte[] data = new byte[4 + parCode.Length];
                    data[0] = (byte)TypeDeviceInfoCommand.SetFeatureKey;
                    data[1] = GetNextRequestId_DeviceInfo;
                    data[2] = (byte)parCode.Length;
                    for (byte a = 0; a < parCode.Length; a++)
                    {
                        data[3 + a] = parCode[a];
                    }
                    return adapter.DeviceInfoSend(data, DlgSetDeviceFeatureCodeResult, null);
                }
            }
            return false;
        }

        /// <summary>
        /// Dlgs the set device feature code result.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parTag">The par tag.</param>
        private void DlgSetDeviceFeatureCodeResult(byte[] data, object parTag)
        {
            if (data[0] == (byte)TypeDeviceInfoCommand.SetFeatureKeyAck)
            {
                // Byte 2 is the device's result code. When it is 0 the new feature word is read
                // from byte 3; the caller's handler receives the result code whatever its value.
                if (data[2] == 0)
                {
                    daliUnitProperties.feature.ValidWert = Binary.GetUInt32(data, 3);
                    if (IotBoard)
                    {
                        AppApplication appApplication = this.UserGetElementByXmlName("AppApplication") as AppApplication;
                        if (appApplication != null)
                        {
                            // IotBoard always returns true in this class, so after a successful
                            // key the daylight-simulation data of the AppApplication element, if
                            // one is found, is updated from the feature flag checked here.
                            bool daylightSimulationEnabled = daliUnitProperties.IfFeatureEnabled(DaliUnitProperties.TypeFeatureEnabled.Biolux);
                            appApplication.defaultParameter.daylightSimulationContainer.UpdateBioluxData(daylightSimulationEnabled);
                        }
                    }
                }
                if (dlgSetDeviceFeatureKey != null)
                {
                    dlgSetDeviceFeatureKey(data[2]);
                }
            }
        }

        /// <summary>
        /// Shared by StartEventListPlayer, StopEventListPlayer and their common callback; the event
        /// starts unsignalled.
        /// </summary>
        private ManualResetEvent startStopDone = new ManualResetEvent(false);
        private TypeConfigurationError startStopError = TypeConfigurationError.NoError;

        /// <summary>
        /// Created at most once: CheckDeviceConnectionState starts a worker only while this field
        /// is null and never clears it, so each instance runs at most one background connection
        /// check.
        /// </summary>
        private BackgroundWorker workerCheckDeviceConnection = null;
        private Adapter_LAN_Http adapter_LAN_Http;

        /// <summary>
        /// Checks the state of the device connection.
        /// </summary>
        public override void CheckDeviceConnectionState(object parTag, bool parFlagThread)
        {
            // With parFlagThread false, the check runs on the caller's thread whenever the tag is
            // an Adapter_LAN_Http, even if a state is already known. With parFlagThread true, a
            // background check starts only while the state is still unchecked.
            Adapter_LAN_Http checkService = parTag as Adapter_LAN_Http;
            if (parFlagThread == false)
            {
                if (checkService != null)
                {
                    this.adapter_LAN_Http = checkService;
                    DlgCheckDeviceConnection_DoWork(null, null);
                }
                return;
            }
            else
            {
                if (deviceConnectionState < 0 && checkService != null)
                {
                    if (workerCheckDeviceConnection == null)
                    {
                        this.adapter_LAN_Http = checkService;
                        workerCheckDeviceConnection = new BackgroundWorker();
                        if (workerCheckDeviceConnection != null)
                        {
                            workerCheckDeviceConnection.DoWork += DlgCheckDeviceConnection_DoWork;
                            workerCheckDeviceConnection.WorkerSupportsCancellation = false;
                        }
                        workerCheckDeviceConnection.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// DLG do work
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void DlgCheckDeviceConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.adapter_LAN_Http != null)
            {
                Adapter_LAN adapter = this.adapter as Adapter_LAN;
                if (adapter != null)
                {
                    // The result becomes deviceConnectionState; the second argument is the
                    // negation of flagUseTLC. Without a LAN adapter the state stays unchanged.
                    // Afterwards a change of the toString item is announced.
                    this.deviceConnectionState = this.adapter_LAN_Http.CheckDeviceExistAndIsNotNew(adapter.IpAddress, !(this.flagUseTLC));
                    this.SendChangeMessage("toString");
                }
            }
        }

        public override bool CheckForNewDevice(IWin32Window parOwnerForm, object parTag)
        {
            // Only state 1 opens the first-login dialog. The method returns false when that dialog
            // ends with OK (the state becomes 2) or when the state is anything other than 1. It
            // returns true when the state is 1 but the dialog is cancelled, or the tag or the
            // adapter has the wrong type.
            if (this.deviceConnectionState == 1)
            {
                Adapter_LAN_Http checkService = parTag as Adapter_LAN_Http;
                Adapter_LAN adapter_LAN = this.adapter as Adapter_LAN;
                if (checkService != null && adapter_LAN != null)
                {
                    IotFirstLogInForm dlg = new IotFirstLogInForm();
                    dlg.SetData(checkService, adapter_LAN.IpAddress, this);
                    if (dlg.ShowDialog(parOwnerForm) == DialogResult.OK)
                    {
                        this.deviceConnectionState = 2;
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Holds a user name, a password and an auth header as three strings, with no logic of its
        /// own.
        /// </summary>
        public class FirstLogInData
        {
            public string userName;
            public string password;
            public string authHeader;
        }
    }
}
