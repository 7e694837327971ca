/*
 * Uploads a compiled program to a DALI unit, then stores the project on the unit's disk, and
 * reports the outcome through a result delegate. StartUpload checks that the adapter is online.
 * When an application is given, it also rebuilds the unit's ConfigurationInfo and saves a
 * timestamped copy of the project locally. It then clears the disk, and the clear callback starts
 * either the parallel path (SendAllData) or the series path (SendAllDataSeries), which switches
 * the ports' DALI voltage off around the binary. The binary, persistent-variable and device-change
 * transfers answer asynchronously and mark their answers as bits in answerBitmap, sharing sendOk
 * and errorContainer. Once both bits are set, the finish step either reports failure or chains
 * WriteDisk, the configuration-info write and the project write, each started from the previous
 * callback.
 */
using Common;
using DaliApplication;
using DaliCommunication;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Bralatix
{
    /// <summary>
    /// Each instance carries the state of one upload. StartUpload overwrites the unit, data, flags
    /// and result delegate, so any pending callbacks of an earlier upload on the same instance
    /// would read the new values.
    /// </summary>
    public class BralatixDataUpload
    {

        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Upload BRALATIX data
        //
        // ---------------------------------------------------------------------------------------------------------------------------------



        public delegate void BralatixDataUploadResultEventHandler(bool ok, ErrorContainer parErrorContainer, object parTag);


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Members
        //


        DaliUnit_Base daliUnit = null;

        /// <summary>
        /// Set by StartUpload: either the application's data, or, without an application, a fresh
        /// object whose stream holds one byte. PropCompilerStatistics and ReadAndStart read it
        /// afterwards.
        /// </summary>
        BralatixData bralatixData = null;
        AppApplication application = null;

        bool flagAutoConfiguration = false;
        bool onlyReplace = false;
        bool switchOffDaliVoltage = false;
        /// <summary>
        /// Answer flags of the current send. Value 1 is set by the binary or persistent-variable
        /// answer. Value 4 is set by the device-change answer, or directly when no device change is
        /// sent. The send counts as complete at 5, when both are set.
        /// </summary>
        byte answerBitmap = 0;

        Progress progress = null;
        BralatixDataUploadResultEventHandler dlgResult = null;
        object tagResult = null;
        /// <summary>
        /// True only when StartUpload got an application. In that case a successful send continues
        /// with WriteDisk instead of reporting at once.
        /// </summary>
        bool flagStoreConfiguration = false;

        /// <summary>
        /// Collects the errors of every step and is handed to the result delegate. When the
        /// constructor got none, it is created on the first error, so a successful upload may
        /// report null.
        /// </summary>
        ErrorContainer errorContainer = null;

        ConfigurationInfo configurationInfo = null;

        /// <summary>
        /// One-shot timer for the delays after switching DALI voltage. Each timer callback disposes
        /// and clears it before continuing. System.Threading.Timer callbacks run on thread-pool
        /// threads, so in series mode the result delegate can be called off the UI thread.
        /// </summary>
        public System.Threading.Timer delayTimer = null;

        /// <summary>
        /// Returns null until an upload has set bralatixData. After StartUpload, its
        /// storedFileStatistic reads -1 until WriteDisk succeeds.
        /// </summary>
        public CompilerStatistics PropCompilerStatistics
        {
            get
            {
                if (bralatixData != null)
                {
                    return bralatixData.compilerStatistics;
                }

                return null;
            }
        }

        public byte AnswerBitmap
        {
            get { return answerBitmap; }
        }


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Constructor
        //

        public BralatixDataUpload()
        {
        }

        /// <summary>
        /// Errors of later uploads are appended to this container; nothing here empties it between
        /// uploads.
        /// </summary>
        public BralatixDataUpload(ErrorContainer parErrorContainer)
        {
            errorContainer = parErrorContainer;
        }


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Starting upload
        //

        public bool StartUpload(AppApplication parApplication, DaliUnit_Base parDaliUnit, Progress parProgress, bool parOnlyReplace,
                                       bool parSwitchOffDaliVoltage, BralatixDataUploadResultEventHandler parDlgResult, object parTagResult)
        {
            // With an application, the application's own unit must be complete and online, and
            // parDaliUnit is ignored.
            if (parApplication != null)
            {
                if (parApplication.bralatixData == null ||
                    parApplication.daliUnit == null ||
                    parApplication.daliUnit.adapter == null ||
                    parApplication.daliUnit.daliPortContainer == null ||
                    !parApplication.daliUnit.adapter.isOnline.Wert)
                {
                    return false;
                }
            }

            // Without an application, only parDaliUnit and its adapter are checked. Any failed
            // check returns false before a field is changed, so a rejected call leaves the
            // previous upload's state as it was.
            if (parApplication == null)
            {
                if (parDaliUnit == null ||
                    parDaliUnit.adapter == null ||
                    !parDaliUnit.adapter.isOnline.Wert)
                {
                    return false;
                }
            }
            application = parApplication;
            onlyReplace = parOnlyReplace;
            switchOffDaliVoltage = parSwitchOffDaliVoltage;

            // Resets the statistic on the BralatixData of the previous upload before it is replaced.
            // The -1 stands until WriteDisk stores the ratio reported by the disk manager.
            if (bralatixData != null && bralatixData.compilerStatistics != null)
            {
                bralatixData.compilerStatistics.storedFileStatistic = -1d;
            }

            if (application != null )
            {
                daliUnit = parApplication.daliUnit;
                bralatixData = parApplication.bralatixData;
            }
            else
            {
                daliUnit = parDaliUnit;
                // Without an application there is no compiled program, so a new BralatixData holding a
                // one-byte stream is sent as the binary.
                bralatixData = new BralatixData();
                bralatixData.stream = new System.IO.MemoryStream();
                bralatixData.stream.WriteByte(0xFF);
            }

            // Removes every ConfigurationInfo from the unit. The loop ends only when the lookup
            // returns null, so it relies on Destroy detaching the element from daliUnit.
            while (true)
            {
                configurationInfo = daliUnit.GetElementByXmlName("ConfigurationInfo") as ConfigurationInfo;
                if (configurationInfo == null)
                {
                    break;
                }
                configurationInfo.Destroy();
            }

            if (application != null)
            {
                // Straight after the removal loop this lookup finds nothing, so a new
                // ConfigurationInfo is created and added.
                configurationInfo = daliUnit.GetElementByXmlName("ConfigurationInfo") as ConfigurationInfo;
                if (configurationInfo == null)
                {
                    configurationInfo = new ConfigurationInfo();
                    daliUnit.Add(configurationInfo);
                }

                string fileName = string.Empty;
                if (application != null)
                {
                    fileName = application.fileName.Text;
                    // The project's file name is preferred; openUploadFileName is used only when
                    // that name is empty.
                    if (string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(application.openUploadFileName))
                    {
                        fileName = application.openUploadFileName;
                    }
                }
                configurationInfo.SetData(fileName, daliUnit.daliUnitProperties, application.simpleDesign.Wert);
                // Marks the binary as matching this configuration before anything is sent.
                bralatixData.SetConfigurationValid(configurationInfo);

                if (application != null)
                {
                    // Writes the local timestamped copy before the disk is cleared. An exception
                    // from the file access there propagates out of StartUpload before the disk is
                    // touched.
                    StoreConfiguration(application);
                }
            }

            progress = parProgress;
            dlgResult = parDlgResult;
            tagResult = parTagResult;

            if (progress != null)
            {
                // Progress size grows with the port count. For PortSize 2 it is 4 + 3 * 2 = 10
                // steps, and the value is cast to byte.
                progress.SetSize((byte)(4 + 3 * daliUnit.PortSize));
            }

            // Only an upload with an application stores the configuration and project files on the
            // disk afterwards. flagAutoConfiguration is always cleared here, so whether device
            // changes are sent depends only on the application and onlyReplace.
            if (application != null )
            {
                flagStoreConfiguration = true;
            }
            else
            {
                flagStoreConfiguration = false;
            }
            flagAutoConfiguration = false;

            DiskManager diskManager = daliUnit.diskManager;
            if (diskManager != null)
            {
                // The send starts only from DlgDiskClearResult. The return value says whether the
                // clear was started, not whether the upload succeeded. A unit without a
                // diskManager returns false without calling the result delegate.
                return diskManager.Clear(DlgDiskClearResult);
            }

            return false;
        }


        /// <summary>
        /// Continues after the disk clear. switchOffDaliVoltage selects the series path, which runs
        /// the steps one after another with the port voltage off. Otherwise SendAllData starts the
        /// transfers side by side.
        /// </summary>
        void DlgDiskClearResult(Disk parDisk, Boolean parOk, TypeDiskError parError)
        {
            if (parOk)
            {
                bool started;
                if (!switchOffDaliVoltage)
                {
                    started = SendAllData();
                }
                else
                {
                    started = SendAllDataSeries();
                }
                // A start that fails synchronously never reaches Finish, so the failure is
                // reported here and the progress is cleared.
                if (!started)
                {
                    sendOk = false;
                    if (errorContainer == null)
                    {
                        errorContainer = new ErrorContainer();
                    }
                    errorContainer.AddError("Error Binary", "Error Binary", null);
                    if (progress != null)
                    {
                        progress.Clear();
                    }
                    if (dlgResult != null)
                    {
                        dlgResult(false, errorContainer, tagResult);
                    }
                }
            }
            else
            {
                // A failed clear is reported at once. Nothing was sent, and the progress display
                // is left as it is.
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer();
                }
                errorContainer.AddError("Error Disk Clear", "Error Disk Clear", null);
                if (dlgResult != null)
                {
                    dlgResult(false, errorContainer, tagResult);
                }
            }
        }


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Sending all data
        //

        bool sendOk = true;
        /// <summary>
        /// True while the persistent-variable transfer chained by SendAllResult_Binary is
        /// outstanding, so the device-change answer does not finish the send before it.
        /// </summary>
        bool persistentPending = false;

        /// <summary>
        /// Starts the binary transfer and, when required, the device changes, without waiting for
        /// either. Each answer arrives in its own callback, and the last one to leave answerBitmap
        /// at 5 with nothing pending calls Finish. Returns false only when the binary could not be
        /// started; in that case the device changes were not started either.
        /// </summary>
        public bool SendAllData()
        {
            answerBitmap = 0;
            sendOk = true;
            persistentPending = false;

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start transmit binary data.");

            // Progress slots as this class passes them: 0 is the binary, 1 the persistent
            // variables, 2 the configuration info, 3 the project file and 4 the device changes.
            if ( bralatixData.Send(daliUnit.adapter, progress, 0, SendAllResult_Binary) != TypeConfigurationError.NoError)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Transmit binary data can not be started");
                return false;
            }

            // Device changes are sent only for a full upload with an application. With
            // onlyReplace, or without an application, bit 4 is set at once, so completion waits
            // only for the binary side.
            if (application != null && !flagAutoConfiguration && !onlyReplace)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start change DALI devices");
                bralatixData.SendDeviceConfigurationByChangeItems(daliUnit as DaliUnit_BaseExtended, progress, 4, errorContainer, SendAllResult_Ballast);
            }
            else
            {
                answerBitmap |= 4;
            }

            // When the files will be stored, slots 2 and 3 get step counts estimated from the
            // current XML sizes, so the progress covers the later disk writes. Both XMLs are
            // serialized here only for the estimate; slot 3 is set only with a progress object.
            if (flagStoreConfiguration)
            {
                Byte[] data = configurationInfo.WriteXmlByteStream();
                uint len;
                if (data != null)
                {
                    len = Disk.EstimateProgressStepCount(daliUnit.adapter, data.Length);
                    if (progress != null)
                    {
                        progress.SetStepCount(2, len);
                    }
                }
                if (application != null && progress != null)
                {
                    data = application.WriteXmlByteStream();
                    if (data != null)
                    {
                        len = Disk.EstimateProgressStepCount(daliUnit.adapter, data.Length);
                        if (progress != null)
                        {
                            progress.SetStepCount(3, len);
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Answer of the binary transfer in the parallel path. On success, and when no earlier
        /// answer has failed, it chains the persistent-variable transfer, whose answer then decides
        /// completion. On failure it only records the error.
        /// </summary>
        public void SendAllResult_Binary(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            if (!ok)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Finish transmit binary data with Error: " + error);
            }
            else
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish transmit binary data Ok");
            }

            answerBitmap |= 1;

            if (!ok)
            {
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer();
                }
                errorContainer.AddErrorContainer(parErrorContainer);
                errorContainer.AddError("Error Binary", "Error Binary", null);
                sendOk = false;
            }

            else
            {
                if (sendOk)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start transmit persistent variables.");
                    persistentPending = true;
                    if (!bralatixData.SendPersistenVariablen(daliUnit.adapter, progress, 1, SendAllResult_Persistent))
                    {
                        persistentPending = false;
                        sendOk = false;
                    }
                }
            }
            // Finishes from here only on failure once both bits are set. Trace: if the device
            // changes already answered (bitmap 4) and the binary fails, the bitmap becomes 5 and
            // Finish reports. If the devices are still running, the bitmap is 1 and
            // SendAllResult_Ballast finishes later.
            if (!sendOk && answerBitmap == 5)
            {
                Finish();
            }
        }


        /// <summary>
        /// Answer of the persistent-variable transfer. Bit 1 was already set by the binary answer,
        /// so setting it again changes nothing. It finishes when the device changes have answered
        /// too; otherwise SendAllResult_Ballast does.
        /// </summary>
        public void SendAllResult_Persistent(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            string tmp = "Ok";
            if (!ok)
            {
                tmp = "Error";
            }

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish transmit persistent variables: " + tmp );

            answerBitmap |= 1;
            persistentPending = false;

            if (!ok)
            {
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer();
                }
                errorContainer.AddErrorContainer(parErrorContainer);
                errorContainer.AddError("Error Persistent", "Error Persistent", null);
                sendOk = false;
            }

            if (answerBitmap == 5)
            {
                Finish();
            }
        }


        /// <summary>
        /// Answer of the device changes in the parallel path. It finishes only when the binary side
        /// has answered and no persistent transfer is pending; otherwise the persistent callback
        /// finishes.
        /// </summary>
        public void SendAllResult_Ballast(bool ok, TypeSequenceResult error)
        {
            string tmp = "Ok";
            if (!ok)
            {
                tmp = "Error";
            }

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish change DALI devices: " + tmp);

            answerBitmap |= 4;

            if (!ok)
            {
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer();
                }
                errorContainer.AddError("Error Ballast", "Error Ballast", null);

                sendOk = false;
            }

            // After every device-change answer, successful or not, a normal-priority two-byte
            // INITIALISE_NO_ADDRESS command goes out through the port container; nothing here
            // waits for its result.
            DaliSequence daliSequence = new DaliSequence((TypePriority)GuiPriority.Normal);
            daliSequence.AddTwoByteCommand((byte)TypeSpecialDaliCommand.SPECIFIC_COMMAND, (byte)TypeDaliFrameDefines.INITIALISE_NO_ADDRESS);
            daliUnit.daliPortContainer.SendDaliSequence(daliSequence);

            if (answerBitmap == 5 && !persistentPending)
            {
                Finish();
            }
        }


        /// <summary>
        /// Single exit of the parallel path. A failure clears the progress and reports. A success
        /// either continues with the disk writes, which report later, or reports at once when no
        /// files are stored.
        /// </summary>
        void Finish()
        {
            if (!sendOk)
            {
                if (progress != null)
                {
                    progress.Clear();
                }

                if (dlgResult != null)
                {
                    dlgResult(sendOk, errorContainer, tagResult);
                }
            }
            else
            {
                if (flagStoreConfiguration)
                {
                    WriteDisk();
                }
                else
                {
                    dlgResult(true, errorContainer, tagResult);
                }
            }
        }


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Sending all data without voltage (series)
        //

        public bool SendAllDataSeries()
        {
            // Series path: device changes first, then port voltage off, a one-second wait, the
            // binary, the persistent variables and the finish, each started from the previous
            // answer.
            answerBitmap = 0;
            sendOk = true;
            persistentPending = false;

            if (application != null && !flagAutoConfiguration && !onlyReplace)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start change DALI devices");
                bralatixData.SendDeviceConfigurationByChangeItems(daliUnit as DaliUnit_BaseExtended, progress, 4, errorContainer, SendAllSeriesResult_Ballast);
            }
            else
            {
                // Without device changes, the binary is started at once through the parallel
                // path's callbacks. The ports are then not switched off, and completion goes
                // through Finish. When files are stored, DlgWriteDiskConfiguration still sends
                // switch-on events and waits three seconds, because switchOffDaliVoltage is set.
                answerBitmap |= 4;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start transmit binary data.");

                if (bralatixData.Send(daliUnit.adapter, progress, 0, SendAllResult_Binary) != TypeConfigurationError.NoError)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Transmit binary data can not be started");
                    return false;
                }
            }

            // Same step-count estimate for the disk writes as in SendAllData.
            if (flagStoreConfiguration)
            {
                Byte[] data = configurationInfo.WriteXmlByteStream();
                uint len;
                if (data != null)
                {
                    len = Disk.EstimateProgressStepCount(daliUnit.adapter, data.Length);
                    if (progress != null)
                    {
                        progress.SetStepCount(2, len);
                    }
                }
                if (application != null && progress != null)
                {
                    data = application.WriteXmlByteStream();
                    if (data != null)
                    {
                        len = Disk.EstimateProgressStepCount(daliUnit.adapter, data.Length);
                        if (progress != null)
                        {
                            progress.SetStepCount(3, len);
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Answer of the device changes in the series path. On success, every port gets a
        /// switch-off event and the binary follows after one second. On failure, FinishForNoVoltage
        /// sends switch-on events to the ports, which were never switched off, and reports the
        /// failure three seconds later.
        /// </summary>
        public void SendAllSeriesResult_Ballast(bool ok, TypeSequenceResult error)
        {
            // Without device changes the answer comes twice (SendDeviceConfigurationByChangeItems);
            // a second one would switch off and send the binary again.
            if ((answerBitmap & 4) != 0)
            {
                return;
            }
            answerBitmap |= 4;

            if (ok)
            {
                // Ports are addressed by index 0 to PortSize - 1, and an index without a DaliPort
                // element is skipped. SendDaliEvent gets no callback, so nothing confirms the
                // switch-off.
                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    // Switch off DALI Voltage
                    DaliEvent daliEvent = new DaliEvent(TypeDaliEventType.PANEL_ENTWICKLUNG_DEVICE_PORT_MODUS_USER_SWITCHOFF);
                    daliEvent.FlagPort = i;

                    DaliPort daliPort = daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                    if (daliPort != null)
                    {
                        daliPort.SendDaliEvent(daliEvent, null);
                    }
                }

                // The binary is started one second after the switch-off events, from the timer's
                // thread.
                delayTimer = new System.Threading.Timer(DlgDelayTimer_DaliOff, null, 1000, System.Threading.Timeout.Infinite);
            }
            else
            {
                sendOk = false;
                FinishForNoVoltage();
            }
        }


        /// <summary>
        /// Runs once on the one-second timer: disposes it, then starts the binary with the series
        /// callbacks.
        /// </summary>
        private void DlgDelayTimer_DaliOff(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            if (bralatixData.Send(daliUnit.adapter, progress, 0, SendAllSeriesResult_Binary) != TypeConfigurationError.NoError)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Transmit binary data can not be started");
                // Feeding a failure through the callback records it in errorContainer, marks
                // the binary answer and finishes.
                SendAllSeriesResult_Binary(false, TypeConfigurationError.DiskStoreConfiguration, null, null);
            }
        }


        /// <summary>
        /// Series answer of the binary. Bit 4 was set before the binary started, so the bitmap is 5
        /// here and any failure finishes at once. On success the persistent transfer is chained,
        /// and its answer finishes.
        /// </summary>
        public void SendAllSeriesResult_Binary(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            if (!ok)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Finish transmit binary data with Error: " + error );
            }
            else
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish transmit binary data Ok");
            }

            answerBitmap |= 1;

            if (!ok)
            {
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer();
                }
                errorContainer.AddErrorContainer(parErrorContainer);
                errorContainer.AddError("Error Binary", "Error Binary", null);
                sendOk = false;

            }

            else
            {
                if (sendOk)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start transmit persistent variables.");
                    if (!bralatixData.SendPersistenVariablen(daliUnit.adapter, progress, 1, SendAllSeriesResult_Persistent))
                    {
                        sendOk = false;
                    }
                }
            }
            if (!sendOk && answerBitmap == 5)
            {
                FinishForNoVoltage();
            }
        }
        /// <summary>
        /// Series answer of the persistent variables. It always finishes, whatever the result,
        /// because nothing else is outstanding at this point.
        /// </summary>
        public void SendAllSeriesResult_Persistent(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            string tmp = "Ok";
            if (!ok)
            {
                tmp = "Error";
            }

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish transmit persistent variables: " + tmp);

            answerBitmap |= 1;

            if (!ok)
            {
                if (errorContainer == null)
                {
                    errorContainer = new ErrorContainer();
                }
                errorContainer.AddErrorContainer(parErrorContainer);
                errorContainer.AddError("Error Persistent", "Error Persistent", null);
                sendOk = false;
            }

            FinishForNoVoltage();
        }


        /// <summary>
        /// Exit of the series path. On success with files to store, the disk writes follow and
        /// switch the voltage on when done. In every other case, all ports get switch-on events and
        /// sendOk is reported after three seconds.
        /// </summary>
        void FinishForNoVoltage()
        {
            if (sendOk && flagStoreConfiguration)
            {
                WriteDisk();
            }
            else
            {
                // Switch on DALI Voltage
                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    DaliEvent daliEvent = new DaliEvent(TypeDaliEventType.PANEL_ENTWICKLUNG_DEVICE_PORT_MODUS_USER_SWITCHON);
                    daliEvent.FlagPort = i;

                    DaliPort daliPort = daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                    if (daliPort != null)
                    {
                        daliPort.SendDaliEvent(daliEvent, null);
                    }
                }
                delayTimer = new System.Threading.Timer(DlgDelayTimer_DaliOnFirstFinish, null, 3000, System.Threading.Timeout.Infinite);
            }
        }


        /// <summary>
        /// Runs once on the three-second timer after the switch-on: disposes it and reports the
        /// result collected in sendOk.
        /// </summary>
        private void DlgDelayTimer_DaliOnFirstFinish(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            if (dlgResult != null)
            {
                dlgResult(sendOk, errorContainer, tagResult);
            }
        }


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Switch on DALI voltage
        //

        private void SwitchDaliVoltageOn()
        {
            // Sends switch-on events to every port, but only in series mode. The disk-write steps
            // call it on both success and failure, so ports switched off earlier get their voltage
            // back.
            if (switchOffDaliVoltage)
            {
                for (byte i = 0; i < daliUnit.PortSize; i++)
                {
                    // Switch on DALI Voltage
                    DaliEvent daliEvent = new DaliEvent(TypeDaliEventType.PANEL_ENTWICKLUNG_DEVICE_PORT_MODUS_USER_SWITCHON);
                    daliEvent.FlagPort = i;

                    DaliPort daliPort = daliUnit.daliPortContainer.GetElement(i) as DaliPort;
                    if (daliPort != null)
                    {
                        daliPort.SendDaliEvent(daliEvent, null);
                    }
                }
            }
        }


        // ---------------------------------------------------------------------------------------------------------------------------------
        //
        //  Storing configuration in flash
        //


        public bool WriteDisk()
        {
            // Writes the configuration info first; on OK, DlgWriteDiskConfigurationInfo chains the
            // project write. A true result means only that the first write was accepted.
            if (daliUnit != null)
            {
                if (daliUnit.diskManager != null)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start store configuration info.");

                    Byte[] data = configurationInfo.WriteXmlByteStream();
                    double parTextFileBytesPerByteBinaryFile = -1.0d;
                    // Configuration info goes to INFO_PROJECT on the internal memory, using
                    // progress slot 2. Unlike the project write, it passes true and gets the ratio
                    // back through the ref argument.
                    DiskManager.TypeWriteResult returnValue = daliUnit.diskManager.WriteData((byte)TypeDrives.INTERNAL_MEMORY, (byte)(TypeFiles.INFO_PROJECT), data, progress, 2, true, DlgWriteDiskConfigurationInfo, ref parTextFileBytesPerByteBinaryFile);
                    if (returnValue == DiskManager.TypeWriteResult.OK)
                    {
                        if (bralatixData != null && bralatixData.compilerStatistics != null)
                        {
                            // The ratio from WriteData replaces the -1 set by StartUpload only
                            // when the write was accepted.
                            bralatixData.compilerStatistics.storedFileStatistic = parTextFileBytesPerByteBinaryFile;
                        }
                        return true;
                    }

                    // A rejected write restores the voltage and reports, with the write result in
                    // the message. No report is made without a result delegate.
                    SwitchDaliVoltageOn();

                    if (dlgResult != null)
                    {
                        if (errorContainer == null)
                        {
                            errorContainer = new ErrorContainer();
                        }
                        errorContainer.AddError("Error store project file", "Error store project file (" + returnValue + ")", null);
                        dlgResult(false, errorContainer, tagResult);
                    }
                }
            }
            else
            {
                SwitchDaliVoltageOn();

                if (dlgResult != null)
                {
                    dlgResult(false, errorContainer, tagResult);
                }
            }
            // When daliUnit exists but has no diskManager, neither branch reports, and false is
            // returned.
            return false;
        }


        /// <summary>
        /// Answer of the configuration-info write. On success it writes the project file with
        /// progress slot 3: the application's XML when there is an application, otherwise the
        /// minimal XML from MakePlugPlayApplication_v1. Either write answers in
        /// DlgWriteDiskConfiguration.
        /// </summary>
        private void DlgWriteDiskConfigurationInfo(Disk parDisk, Boolean parOk, TypeDiskError parError)
        {
            string tmp = "Ok";
            if (!parOk)
            {
                tmp = "Error";
            }

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish store configuration info: " + tmp);

            if (parOk && daliUnit != null && daliUnit.diskManager != null)
            {
                byte[] data = null;
                if (application != null)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start store project file.");

                    data = application.WriteXmlByteStream();
                    DiskManager.TypeWriteResult returnValue = daliUnit.diskManager.WriteData(2, (byte)TypeFiles.PROJECT, data, progress, 3, false, DlgWriteDiskConfiguration);
                    // A rejected project write restores the voltage and reports failure. Only
                    // ErrorNoSpace adds its own entry; other results report with the errors
                    // gathered so far.
                    if (returnValue != DiskManager.TypeWriteResult.OK)
                    {
                        if (returnValue == DiskManager.TypeWriteResult.ErrorNoSpace)
                        {
                            if (errorContainer == null)
                            {
                                errorContainer = new ErrorContainer();
                            }
                            errorContainer.AddError("No enougth space to store configuration file", null);
                        }

                        SwitchDaliVoltageOn();

                        if (dlgResult != null)
                        {
                            dlgResult(false, errorContainer, tagResult);
                        }
                    }
                }
                else
                {
                    // Within this class, WriteDisk runs only with flagStoreConfiguration set,
                    // which needs an application, so this branch is reached only by a direct call
                    // of the public WriteDisk.
                    data = MakePlugPlayApplication_v1();
                    Binary.BinaryArrayToStringDump(data);
                    daliUnit.diskManager.WriteData((byte)TypeDrives.INTERNAL_MEMORY, (byte)TypeFiles.PROJECT, data, progress, 3, false, DlgWriteDiskConfiguration);
                }
            }
            else
            {
                // A failed configuration-info write, or a missing disk manager, skips the project
                // file, restores the voltage and reports failure without adding an error entry.
                SwitchDaliVoltageOn();

                if (dlgResult != null)
                {
                    dlgResult(false, errorContainer, tagResult);
                }
            }
        }

        /// <summary>
        /// Last disk answer. In series mode the voltage goes back on whatever the result. Success
        /// is then reported, after a three-second delay in series mode; failure adds an entry and
        /// reports at once.
        /// </summary>
        private void DlgWriteDiskConfiguration(Disk parDisk, Boolean parOk, TypeDiskError parError)
        {
            string tmp = "Ok";
            if (!parOk)
            {
                tmp = "Error - " + parError;
            }

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Finish store project file: " + tmp);

            SwitchDaliVoltageOn();

            if (dlgResult != null)
            {
                if (parOk)
                {
                    if (switchOffDaliVoltage)
                    {
                        delayTimer = new System.Threading.Timer(DlgDelayTimer_DaliOnNormalFinish, null, 3000, System.Threading.Timeout.Infinite);
                    }
                    else
                    {
                        dlgResult(true, errorContainer, tagResult);
                    }
                }
                else
                {
                    if (errorContainer == null)
                    {
                        errorContainer = new ErrorContainer();
                    }
                    errorContainer.AddError("Error WriteDiskConfiguration", "Error WriteDiskConfiguration", null);
                    dlgResult(false, errorContainer, tagResult);
                }
            }
        }

        /// <summary>
        /// Runs once on the three-second timer after the final switch-on and reports sendOk, which
        /// is true on the normal path that leads here.
        /// </summary>
        private void DlgDelayTimer_DaliOnNormalFinish(object state)
        {
            if (delayTimer != null)
            {
                delayTimer.Dispose();
                delayTimer = null;
            }

            if (dlgResult != null)
            {
                dlgResult(sendOk, errorContainer, tagResult);
            }
        }

        /// <summary>
        /// Builds the project file stored when there is no application: a single empty Config
        /// element. Its attributes carry the type, version 1, the name NoName, the current local
        /// time, the program name and version, and the machine, user and domain names of the
        /// running session.
        /// </summary>
        private byte[] MakePlugPlayApplication_v1()
        {
            XmlWriter parOutput = new XmlWriter();
            XmlMode xmlMode = XmlMode.WINDOWS_1251 | XmlMode.BIG_ENDIAN;
            parOutput.OpenInternalMemoryStream(xmlMode, @"NothingToDo #230364", Encoding.UTF8);
            parOutput.Xml.WriteStartDocument();
            parOutput.Xml.WriteStartElement("Config");
            parOutput.Xml.WriteAttributeString("Type", @"DaliProfessionalConfig");
            parOutput.Xml.WriteAttributeString("Version", "1");
            parOutput.Xml.WriteAttributeString("Name", "NoName");
            // DateTime.Now.ToString() uses the current culture, so the format of the Date text
            // depends on the machine's settings.
            parOutput.Xml.WriteAttributeString("Date", DateTime.Now.ToString());
            parOutput.Xml.WriteAttributeString("Creator", Common.Version.GetApplicationName() + " v" + Common.Version.GetProgVersion(true, true));
            parOutput.Xml.WriteAttributeString("Computer", Environment.MachineName.ToString());
            parOutput.Xml.WriteAttributeString("User", Environment.UserName.ToString());
            parOutput.Xml.WriteAttributeString("Domain", Environment.UserDomainName.ToString());
         
            parOutput.Xml.WriteEndElement();

            parOutput.Xml.WriteEndDocument();
            parOutput.Xml.Close();
            // Close ends the writer before the memory stream is turned into the returned bytes.
            return parOutput.InternalMemoryStream2ByteArray();
        }

        /// <summary>
        /// Base path, then the directory separator, then Upload. For example, a base of /data gives
        /// /data/Upload where the separator is '/'.
        /// </summary>
        public static string GetUploadFolder()
        {
            var basePath = PathUtil.GetBasePath();
            return $"{basePath}{Path.DirectorySeparatorChar}Upload";
        }

        /// <summary>
        /// Saves the application XML, with a section list holding BralatixOutput, as
        /// name_timestamp.osrdpc2u in the Upload folder. When the project's file name is valid, it
        /// then copies that file next to the project.
        /// </summary>
        public void StoreConfiguration(AppApplication parApplication)
        {
            var folderName = GetUploadFolder();
            if(!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }

            var name = "noname";

            if ( parApplication != null &&
                parApplication.fileName.Valid)
            {
                name = Path.GetFileNameWithoutExtension(parApplication.fileName.Text);
            }

            // The doubled braces survive interpolation as {0}. For a project named Plant the
            // template is Plant_{0}.osrdpc2u, and string.Format inserts a timestamp in
            // yyyy_MM_dd-HH_mm_ss form.
            var fnt = $"{name}_{{0}}.osrdpc2u";
            var fullName = Path.Combine(folderName, string.Format(fnt, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss")));
            var section = new StringContainer();
            section.Add("BralatixOutput");
            parApplication.WriteXmlFile(fullName, true, false, true, section);

            if (parApplication != null &&
                parApplication.fileName.Valid)
            {
                // The copy takes its own timestamp, so its name can differ from the Upload file's
                // by a second. File.Copy without overwrite throws when a file of that name already
                // exists.
                var copyName = Path.Combine(Path.GetDirectoryName(parApplication.fileName.Text), string.Format(fnt, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss")));
                File.Copy(fullName, copyName);
            }
        }


        /// <summary>
        /// Hands the adapter to bralatixData.ReadAndStart. When no upload has set the data and
        /// unit, it does nothing, and dlgConfigResult is never called.
        /// </summary>
        public void ReadAndStart(ConfigurationResultEventHandler dlgConfigResult)
        {
            if (bralatixData != null && daliUnit != null && daliUnit.adapter != null)
            {
                bralatixData.ReadAndStart(daliUnit.adapter, dlgConfigResult);
            }
        }
    }
}
