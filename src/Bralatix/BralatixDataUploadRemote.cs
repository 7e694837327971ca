/*
 * Checks a project for upload readiness, writes the upload files into a local folder and sends
 * them to the controller, either one by one through a FileTransfer or as a single zip through a
 * REST adapter. Callers run it in steps. Check or CheckConfiguration generates and compiles,
 * MakeProjectFiles fills transferFileList, TransferProjetFiles sends that list, and
 * StartRemoteUpload asks the device to apply the data. Completion arrives through callbacks
 * (DlgFileTransferWriteFinish, DlgUploadRestTransferFile, DlgUploadActionResult) that read the
 * progress, callback and manager fields set by the step that started them. A returned error file
 * ends up in the unit's "Upload" DeviceErrorContainer.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using XmlReader = System.Xml.XmlReader;

using Common;
using DaliApplication;
using DaliCommunication;
using CytaVik.Professional;

namespace Bralatix
{
    /// <summary>
    /// Die Klasse ist für die Prüfung, die Erzeugung und die Übertragung der Uploaddaten verantwortlich.
    /// </summary>
    public class BralatixDataUploadRemote
    {
        #region Member

        /// <summary>
        /// Set only on the non-REST path of TransferProjetFiles and reset to null when the file
        /// chain ends or fails, so a non-null value means a chained transfer is running.
        /// </summary>
        private FileTransfer fileTransfer = null;
        /// <summary>
        /// Pairs of full local path (column 0) and short file name (column 1), filled by
        /// MakeProjectFiles in a fixed order: ConfigData.xml, BinaryData.bin, DaliDevice.xml,
        /// ConfigInfo.xml, the project file, AppData.json, IotData.xml. Entries are left out when
        /// their file is not produced. The transfer sends them in this order.
        /// </summary>
        private Common.DoubleStringContainer transferFileList = new Common.DoubleStringContainer();
        /// <summary>
        /// Index of the next entry to send. It is incremented before each write starts, so the file
        /// currently in flight is always at index minus one.
        /// </summary>
        private int transferFileListIndex = 0;
        /// <summary>
        /// Remote directory that each short file name is appended to with "/" during the chained
        /// transfer.
        /// </summary>
        private string remoteDataFolder = string.Empty;
        private string localDataFolder = string.Empty;
        /// <summary>
        /// Caller's completion callback for either transfer path. It is called once when all files
        /// are sent, or at the first failure.
        /// </summary>
        private FileTransfer.FileTransferResultEventHandler dlgFileTransferResult;

        /// <summary>
        /// Shared by the REST transfer path and StartRemoteUpload. DlgUploadActionResult reads its
        /// unit and then clears it, so a new upload must call StartRemoteUpload again.
        /// </summary>
        private DeviceManager deviceManager = null;
        private DeviceManager.DeviceManagerResultHandler dlgUploadResult;

        /// <summary>
        /// Progress object and base channel from the last transfer or upload start. Callbacks use
        /// these stored values, so starting another operation before the previous one reports back
        /// redirects its progress.
        /// </summary>
        private Common.Progress progress = null;
        private byte progressChannel = 0;

        /// <summary>
        /// Looked up on the unit the first time the REST path has data to send and kept afterwards.
        /// It is only looked up again while it is still null.
        /// </summary>
        private CloudEmma.RestDeviceAdapter restDeviceAdapter = null;
        /// <summary>
        /// True only while Check has put a temporary unit on an application that had none. It tells
        /// Check to destroy that unit again.
        /// </summary>
        private bool flagDummyDaliUart = false;

        #endregion

        /// <summary>
        /// Creates the folder if it is missing, then deletes the files directly inside it;
        /// subfolders are not touched. Any exception during deletion is swallowed, so some files
        /// may remain. Only the folder creation can throw to the caller.
        /// </summary>
        public void DeleteUploadFolder(string parDataFolder)
        {
            if (!Directory.Exists(parDataFolder))
            {
                Directory.CreateDirectory(parDataFolder);
            }
            try
            {
                DirectoryInfo di = new DirectoryInfo(parDataFolder);
                FileInfo[] fileInfoList = di.GetFiles();
                foreach (FileInfo fi in fileInfoList)
                {
                    fi.Delete();
                }
            }
            catch { }
        }

        #region Check

        // true = Version ist okay
        public bool CheckFirmwareVersion(AppApplication parApplication, ref string parResultString)
        {
            // Each failure writes its own reason into parResultString. Only the missing-project
            // case uses a fixed English text; the others come from resources. Example with an
            // expected version of 3.2: 3.1 fails as too old because the minor is lower, 4.3 fails
            // as too new, and 3.7 passes because a higher minor on the same major is accepted.
            if (parApplication == null || parApplication.daliUnit == null)
            {
                parResultString = "No controller or project";
                return false;
            }

            if (!parApplication.daliUnit.daliUnitProperties.versionMajor.Valid || !parApplication.daliUnit.daliUnitProperties.versionMinor.Valid)
            {
                parResultString = Resource.GetString("IDS_E_CancelVersion");
                return false;
            }
            else if (parApplication.daliUnit.daliUnitProperties.versionMajor.Wert < parApplication.daliUnit.ExpectVersionMajor ||
                     parApplication.daliUnit.daliUnitProperties.versionMinor.Wert < parApplication.daliUnit.ExpectVersionMinor)
            {
                parResultString = Resource.GetString("IDS_FirmwareVersionTooOld");
                return false;
            }
            else if (parApplication.daliUnit.daliUnitProperties.versionMajor.Wert > parApplication.daliUnit.ExpectVersionMajor)
            {
                parResultString = Resource.GetString("IDS_FirmwareVersionTooNew");
                return false;
            }
            return true;
        }

        public bool Check(AppApplication parApplication, ref ReportSection parResultHtml, ref string parStateInfo)
        {
            // A null data folder makes CheckConfiguration generate into a temporary location, with
            // no compile and no binary.
            return Check(parApplication, null, ref parResultHtml, ref parStateInfo);
        }

        public bool Check(AppApplication parApplication, string parDataFolder, ref ReportSection parResultHtml, ref string parStateInfo)
        {
            bool retval = false;
            // Cleared first so that callers never see a stale status. With a null application the
            // method returns false and leaves parResultHtml unchanged.
            parStateInfo = string.Empty;
            if (parApplication != null)
            {
                flagDummyDaliUart = false;
                // CheckConfiguration reads daliUnit.DaliCurrent and the unit properties, so a
                // project without a controller gets a temporary unit with preset feature, GTIN and
                // major version values. This lets the check run offline.
                if (parApplication.daliUnit == null)
                {
                    flagDummyDaliUart = true;
                    parApplication.daliUnit = new DaliUnit_Professional_4P_4R();

                    parApplication.daliUnit.daliUnitProperties.feature.ValidWert = 1048579ul;
                    parApplication.daliUnit.daliUnitProperties.gtin.ValidText = "4008321710871";
                    parApplication.daliUnit.daliUnitProperties.versionMajor.ValidWert = 3;
                }

                retval = CheckConfiguration(parApplication, parDataFolder, ref parResultHtml, ref parStateInfo);

                // Only the temporary unit is destroyed and detached, so a real controller assigned
                // by the caller stays in place.
                if (flagDummyDaliUart)
                {
                    parApplication.daliUnit.Destroy();
                    parApplication.daliUnit = null;
                }
            }
            return retval;
        }

        /// <summary>
        /// Works in three stages that share one report root, resultHtml. The first stage checks
        /// port currents. The second runs only when the currents are fine and looks for virtual
        /// gear and couplers. The third generates the project only when both earlier stages passed.
        /// Each stage opens its own sub-table the first time it finds a problem. The method returns
        /// true only when generation, and compile on the non-temp path, succeeded.
        /// </summary>
        private bool CheckConfiguration(AppApplication parApplication, string parDataFolder, ref ReportSection parResultHtml, ref string parStateInfo)
        {
            bool flagOk_device = true;
            bool flagOk_current = true;
            bool flagOk_browsing = false;
            bool flagMissingDevice = false;
            byte portNr;

            parStateInfo = string.Empty;

            ReportSection resultHtml = null;
            ReportSection subResultHtml = null;
            ReportSectionRow reportRow = null;

            #region check DALI current
            // Users with the Experimental access right skip the current check completely, so
            // flagOk_current stays true for them.
            bool flagExperimental = false;
            if (GlobalAccessValue.CheckAccess(AccessRight.Experimental))
            {
                flagExperimental = true;
            }
            if (!flagExperimental)
            {
                AppStatisticContainer statisticContainer = parApplication.GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
                if (statisticContainer != null)
                {
                    // Checks the four ports 0 to 3. Any port whose summed current is above the
                    // unit's DaliCurrent adds a row and blocks all later stages.
                    for (portNr = 0; portNr < 4; portNr++)
                    {
                        double current = statisticContainer.GetCurrentPort(portNr);
                        if (current > parApplication.daliUnit.DaliCurrent)
                        {
                            flagOk_current = false;
                            if (resultHtml == null)
                            {
                                resultHtml = new ReportSection();
                            }
                            if (subResultHtml == null)
                            {
                                subResultHtml = new ReportSection(ReportSection.SectionStyle.Table, true);
                                subResultHtml.Title = Resource.GetString("IDS_L_DaliCurrent");
                                subResultHtml.TableOfContents = true;
                                resultHtml.AddSubSection(subResultHtml);

                                reportRow = new ReportSectionRow();
                                reportRow.AddText(Resource.GetString("IDS_Port"), true);
                                reportRow.AddText(Resource.GetString("IDS_L_Rroblem"), true);
                                reportRow.AddText(Resource.GetString("IDS_Value"), true);
                                subResultHtml.AddRow(reportRow);
                            }
                            reportRow = new ReportSectionRow();
                            reportRow.AddText(DaliHelper.PortToString(portNr));
                            reportRow.AddText(Resource.GetString("IDS_L_DaliCurrentToHigh"));
                            // The row shows the measured current next to a fixed limit text.
                            reportRow.AddText(current.ToString() + " mA/200 mA");
                            subResultHtml.AddRow(reportRow);
                        }
                    }
                    // Resetting here makes the gear stage open its own table instead of appending
                    // to the current table. This only happens when a statistic container exists;
                    // otherwise the variable was never set.
                    subResultHtml = null;
                }
            }
            #endregion

            #region check device gear
            // The device checks run only when the current check passed. Because flagOk_device can
            // only become false in here, at most one of the two flags is false afterwards.
            if (flagOk_current)
            {
                for (int outputNr = 0; outputNr < parApplication.outputContainer.Count; outputNr++)
                {
                    AppOutput appOutput = parApplication.outputContainer.GetElement(outputNr) as AppOutput;
                    if (appOutput != null)
                    {
                        bool flagUsed = false;
                        bool flagPreselect = false;

                        AppOutput_BLGear appOutput_BLGear = appOutput as AppOutput_BLGear;
                        if (appOutput_BLGear != null)
                        {
                            // A valid broadcast port below 0xff counts as used. A valid preselect
                            // port other than 0xff counts as preselected. Either one exempts a
                            // virtual gear from the report.
                            if (appOutput_BLGear.broadcastPort.Valid && appOutput_BLGear.broadcastPort.Wert < 0xff)
                            {
                                flagUsed = true;
                            }
                            if (appOutput_BLGear.preselectPort.Valid && appOutput_BLGear.preselectPort.Wert != 0xff)
                            {
                                flagPreselect = true;
                            }
                        }

                        // An output is reported only when all of these hold: it is external,
                        // activated and virtual, and it has neither a broadcast use nor a
                        // preselect. Outputs that are not AppOutput_BLGear have both flags false.
                        if (appOutput.IsExternDevice && appOutput.activated.Wert && appOutput.IsVirtual && !flagUsed && !flagPreselect)
                        {
                            flagOk_device = false;
                            if (resultHtml == null)
                            {
                                resultHtml = new ReportSection();
                            }
                            if (subResultHtml == null)
                            {
                                subResultHtml = new ReportSection(ReportSection.SectionStyle.Table, true);
                                subResultHtml.Title = Resource.GetString("IDS_L_RroblemGear");
                                subResultHtml.TableOfContents = true;
                                resultHtml.AddSubSection(subResultHtml);

                                reportRow = new ReportSectionRow();
                                reportRow.AddText(Resource.GetString("IDS_Title"), true);
                                reportRow.AddText(Resource.GetString("IDS_L_Rroblem"), true);
                                reportRow.AddText(Resource.GetString("IDS_L_Used"), true);
                                subResultHtml.AddRow(reportRow);
                            }
                            reportRow = new ReportSectionRow();
                            reportRow.AddText(appOutput.Titel.Text);

                            DeviceTitel devTitel = appOutput.ConnectDeviceTitel;
                            // A linked device title with a valid short address and port means the
                            // device was once assigned and is now absent, so it is shown as
                            // "Missing". Otherwise it was never assigned and is shown as
                            // "Virtual".
                            if (devTitel != null && devTitel.shortAddress.Valid && devTitel.port.Valid)
                            {
                                reportRow.AddText(Resource.GetString("IDS_L_Missing"));
                            }
                            else
                            {
                                reportRow.AddText(Resource.GetString("IDS_L_Virtual"));
                            }

                            // The third column gets "X" only for outputs that the project actually
                            // uses, so the user can see which reported devices matter.
                            if (appOutput.IsUsed)
                            {
                                reportRow.AddText("X");
                            }
                            else
                            {
                                reportRow.AddText("");
                            }
                            subResultHtml.AddRow(reportRow);
                        }
                    }
                }
                // Cleared so that the coupler stage opens its own table.
                subResultHtml = null;
                #endregion
                #region check device coupler
                for (int inputNr = 0; inputNr < parApplication.inputContainer.Count; inputNr++)
                {
                    AppInput appInput = parApplication.inputContainer.GetElement(inputNr) as AppInput;
                    if (appInput != null)
                    {
                        bool flagPreselect = false;
                        // Unlike the gear check, preselectPort is null-checked here. There is no
                        // broadcast exemption for inputs.
                        if (appInput.preselectPort != null && appInput.preselectPort.Valid && appInput.preselectPort.Wert != 0xff)
                        {
                            flagPreselect = true;
                        }

                        if (appInput.IsExternDevice && appInput.activated.Wert && appInput.IsVirtual && !flagPreselect)
                        {
                            flagOk_device = false;
                            if (resultHtml == null)
                            {
                                resultHtml = new ReportSection();
                            }
                            if (subResultHtml == null)
                            {
                                subResultHtml = new ReportSection(ReportSection.SectionStyle.Table, true);
                                subResultHtml.Title = Resource.GetString("IDS_L_RroblemCoupler");
                                subResultHtml.TableOfContents = true;
                                resultHtml.AddSubSection(subResultHtml);

                                reportRow = new ReportSectionRow();
                                reportRow.AddText(Resource.GetString("IDS_Title"), true);
                                reportRow.AddText(Resource.GetString("IDS_L_Rroblem"), true);
                                reportRow.AddText(Resource.GetString("IDS_L_Used"), true);
                                subResultHtml.AddRow(reportRow);
                            }
                            reportRow = new ReportSectionRow();
                            reportRow.AddText(appInput.TitelFull.Text);


                            // Reset for every input so that a result from the previous row does
                            // not carry over.
                            flagMissingDevice = false;
                            DeviceTitel devTitel = appInput.ConnectDeviceTitel;
                            if (devTitel != null)
                            {
                                // For inputs, "Missing" is decided on the coupler title behind the
                                // linked device, not on the linked title itself.
                                DeviceTitel devTitelOnInput = devTitel.PropInputCoupler;
                                if (devTitelOnInput != null && devTitelOnInput.shortAddress.Valid && devTitelOnInput.port.Valid)
                                {
                                    flagMissingDevice = true;
                                }
                            }
                            if (flagMissingDevice)
                            {
                                reportRow.AddText(Resource.GetString("IDS_L_Missing"));
                            }
                            else
                            {
                                reportRow.AddText(Resource.GetString("IDS_L_Virtual"));
                            }

                            if (appInput.IsUsed)
                            {
                                reportRow.AddText("X");
                            }
                            else
                            {
                                reportRow.AddText("");
                            }
                            subResultHtml.AddRow(reportRow);
                        }
                    }
                }
                #endregion
            }

            // Only one status text applies, because the device checks are skipped whenever the
            // current check fails.
            if (!flagOk_current || !flagOk_device)
            {
                if (!flagOk_current)
                {
                    parStateInfo = Resource.GetString("IDS_I_DoCheckCurrent");
                }
                if (!flagOk_device)
                {
                    parStateInfo = Resource.GetString("IDS_I_DoCheckDevice");
                }
            }
            else
            {
                // This branch runs only when no earlier table was opened, so subResultHtml is
                // still null and the configuration problem table below is always new.
                ErrorContainer errorContainer = new ErrorContainer();
                DaliUnitProperties daliUnitProperties = null;
                if (parApplication.daliUnit == null)
                {
                    // A fallback for a project without a unit. Through Check this cannot happen,
                    // because Check installs a temporary unit first.
                    daliUnitProperties = new DaliUnitProperties("4008321478948", 3, 72);
                }
                else
                {
                    daliUnitProperties = parApplication.daliUnit.daliUnitProperties;
                }

                // Forces a full configuration rather than a replace-only one before generating.
                parApplication.bralatixData.onlyReplace = false;

                // Write xml-files to temp folder
                flagOk_browsing = false;
                bool flagToTemp = false;
                if (parDataFolder == null)
                {
                    flagToTemp = true;
                }
                // A null data folder selects generation into a temporary location. That path skips
                // compile and binary creation.
                bool flagGenerated = parApplication.Generate(errorContainer, true, parDataFolder, flagToTemp, true);
                // The real-folder path goes through Generate, Compile, GenerateAfterCompile and
                // ToBinary in that order. Each failure stops the chain and sets its own status
                // text, and only full success sets flagOk_browsing.
                if (!flagToTemp)
                {
                    if (flagGenerated)
                    {
                        if (parApplication.bralatixData.Compile(daliUnitProperties, errorContainer))
                        {
                            if (parApplication.GenerateAfterCompile(errorContainer, parDataFolder))
                            {
                                parStateInfo = Resource.GetString("IDS_I_ConnectionOkStartUpload");
                                // The binary is built only after a successful compile.
                                // MakeProjectFiles writes BinaryData.bin only when
                                // bralatixData.stream is set.
                                parApplication.bralatixData.ToBinary(parApplication.daliUnit);

                                flagOk_browsing = true;
                            }
                            else
                            {
                                parStateInfo = Resource.GetString("IDS_E_CancelMake");
                            }
                        }
                        else
                        {
                            parStateInfo = Resource.GetString("IDS_E_CancelCompile");
                        }
                    }
                    else
                    {
                        parStateInfo = Resource.GetString("IDS_E_CancelMake");
                    }
                }
                else
                {
                    // On the temp path GenerateAfterCompile is called even when Generate failed.
                    // Either failure leads to the same IDS_E_CancelMake status.
                    if (!parApplication.GenerateAfterCompile(errorContainer, parDataFolder))
                    {
                        flagGenerated = false;
                    }

                    if (flagGenerated)
                    {
                        flagOk_browsing = true;
                        parStateInfo = Resource.GetString("IDS_I_ConnectionOkStartUpload");
                    }
                    else
                    {
                        parStateInfo = Resource.GetString("IDS_E_CancelMake");
                    }
                }

                // Errors collected during generation are reported even when generation succeeded,
                // so warnings reach the report as well. A non-null but empty list still produces a
                // table with only its header row.
                if (errorContainer.daten != null)
                {
                    if (resultHtml == null)
                    {
                        resultHtml = new ReportSection();
                    }
                    #region Config-Problems
                    if (subResultHtml == null)
                    {
                        subResultHtml = new ReportSection(ReportSection.SectionStyle.Table, true);
                        subResultHtml.Title = Resource.GetString("IDS_L_ProblemConfig");
                        subResultHtml.TableOfContents = true;
                        resultHtml.AddSubSection(subResultHtml);

                        reportRow = new ReportSectionRow();
                        reportRow.AddText(Resource.GetString("IDS_Type"), true);
                        reportRow.AddText(Resource.GetString("IDS_Description"), true);
                        reportRow.AddText(Resource.GetString("IDS_Zone"), true);
                        reportRow.AddText(Resource.GetString("IDS_L_RelatedDevices"), true);
                        subResultHtml.AddRow(reportRow);
                    }
                    foreach (ErrorItem errorItem in errorContainer.daten)
                    {
                        // Builds a log line from the English text and adds the zone and device
                        // only when present. For example, an item with text "T" and room "R" but
                        // no device logs "T | Zone: R". The report row shows the localized text
                        // instead.
                        StringBuilder messageBuilder = new StringBuilder();
                        reportRow = new ReportSectionRow();
                        reportRow.AddText(errorItem.errorClass.ToString());
                        reportRow.AddText(errorItem.GetErrorText());
                        messageBuilder.Append(errorItem.textEng);
                        if (string.IsNullOrEmpty(errorItem.room))
                        {
                            reportRow.AddText(string.Empty);
                        }
                        else
                        {
                            reportRow.AddText(errorItem.room);
                            messageBuilder.Append(" | Zone: ");
                            messageBuilder.Append(errorItem.room);
                        }
                        if (string.IsNullOrEmpty(errorItem.relatedDevice))
                        {
                            reportRow.AddText(string.Empty);
                        }
                        else
                        {
                            reportRow.AddText(errorItem.relatedDevice);
                            messageBuilder.Append(" | Related device: ");
                            messageBuilder.Append(errorItem.relatedDevice);
                        }
                        subResultHtml.AddRow(reportRow);

                        ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Build project error", messageBuilder.ToString());
                    }
                    #endregion
                }
            }
            // Stays null when no stage found anything, so a null report together with a true
            // result means a clean build.
            parResultHtml = resultHtml;
            return flagOk_browsing;
        }

        #endregion

        #region Download,...

        public bool MakeProjectFiles(AppApplication parApplication, string parDataFolder, bool parUploadOffline)
        {
            // A normal upload: DaliDevice.xml is not exported, and the project file is written
            // fresh instead of copied.
            return MakeProjectFiles(parApplication, parDataFolder, parUploadOffline, false);
        }

        /// <summary>
        /// Rebuilds transferFileList from scratch and writes each file into parDataFolder. Apart
        /// from the online or offline precondition it returns true, even when some optional files
        /// are missing. Online mode needs a connected adapter; offline mode needs only a project
        /// with a unit. With parReUpload the project data comes from the loaded source file and the
        /// LAN and IoT descriptions are regenerated here.
        /// </summary>
        public bool MakeProjectFiles(AppApplication parApplication, string parDataFolder, bool parUploadOffline, bool parReUpload)
        {
            string fileName = null;
            string shortFileName = null;
            XmlFileSyrovioWrite xmlFileSyrovioWrite;

            if (!parUploadOffline)
            {
                if (parApplication == null || parApplication.daliUnit == null || parApplication.daliUnit.adapter == null || !parApplication.daliUnit.IsOnline())
                {
                    return false;
                }
            }
            else
            {
                if (parApplication == null || parApplication.daliUnit == null)
                {
                    return false;
                }
            }

            // The list is cleared before anything is written, so entries from an earlier call
            // never get sent again.
            transferFileList.Clear();
            if (!Directory.Exists(parDataFolder))
            {
                Directory.CreateDirectory(parDataFolder);
            }
            localDataFolder = parDataFolder;

            xmlFileSyrovioWrite = new XmlFileSyrovioWrite();
            // BralatixData is looked up by its XML name; if it is missing, no config or binary
            // file is produced.
            xmlFileSyrovioWrite.Mode = XmlMode.None;

            // Config-File
            BralatixData bralatixData = parApplication.GetElementByXmlName("BralatixData") as BralatixData;
            if (bralatixData != null)
            {
                // Config-File
                if (bralatixData.controlGearConfigContainer != null)
                {
                    // Each non-null container adds its own writer. ConfigData.xml is written with
                    // root "DeviceConfigData" and listed even when none of the four containers
                    // exists.
                    xmlFileSyrovioWrite.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(bralatixData.controlGearConfigContainer.WriteXml)));
                }
                if (bralatixData.inputDeviceChannelConfigContainer != null)
                {
                    xmlFileSyrovioWrite.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(bralatixData.inputDeviceChannelConfigContainer.WriteXml)));
                }
                if (bralatixData.controlDeviceInstanceConfigContainer != null)
                {
                    xmlFileSyrovioWrite.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(bralatixData.controlDeviceInstanceConfigContainer.WriteXml)));
                }
                if (bralatixData.persistentVariablesConfigContainer != null)
                {
                    xmlFileSyrovioWrite.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(bralatixData.persistentVariablesConfigContainer.WriteXml)));
                }
                shortFileName = "ConfigData.xml";
                fileName = parDataFolder + "/" + shortFileName;
                xmlFileSyrovioWrite.WriteFileSimple(fileName, "DeviceConfigData");
                transferFileList.Add(fileName, shortFileName);

                #region Binary-File
                // The stream is only set after ToBinary in a successful non-temp
                // CheckConfiguration, so a temp-only check produces no BinaryData.bin.
                if (bralatixData.stream != null)
                {
                    shortFileName = "BinaryData.bin";
                    fileName = parDataFolder + "/" + shortFileName;
                    FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                    bralatixData.stream.WriteTo(fileStream);
                    fileStream.Close();

                    transferFileList.Add(fileName, shortFileName);
                }
                #endregion
            }

            if (parReUpload)
            {
                shortFileName = "DaliDevice.xml";
                fileName = parDataFolder + "/" + shortFileName;

                // Added only when the export succeeds, so a failed export silently leaves the file
                // out of the transfer.
                if (parApplication.ExportDeviceDataToFile(fileName))
                {
                    transferFileList.Add(fileName, shortFileName);
                }
            }

            #region Make configuration info
            ConfigurationInfo configurationInfo;

            // GetElementByXmlName returns the first match, so the loop destroys every existing
            // ConfigurationInfo one at a time. It depends on Destroy detaching each one; it ends
            // when no match is left.
            do
            {
                configurationInfo = parApplication.daliUnit.GetElementByXmlName("ConfigurationInfo") as ConfigurationInfo;
                if (configurationInfo != null)
                {
                    configurationInfo.Destroy();
                }
            } while (configurationInfo != null);

            configurationInfo = new ConfigurationInfo();
            parApplication.daliUnit.Add(configurationInfo);

            if (parReUpload)
            {
                // A reupload describes the source file it came from. It keeps a GUID that was read
                // from the device when one exists, and records the version that last used the
                // project as creator.
                configurationInfo.SetData(parApplication.sourceFile.Text, parApplication.daliUnit.daliUnitProperties, parApplication.simpleDesign.Wert);
                if (!string.IsNullOrEmpty(bralatixData.validGuidRead))
                {
                    configurationInfo.validGuid.ValidText = bralatixData.validGuidRead;
                }
                configurationInfo.creator.SetValidString = parApplication.lastUsedVersion;
            }
            else
            {
                configurationInfo.SetData(parApplication.fileName.Text, parApplication.daliUnit.daliUnitProperties, parApplication.simpleDesign.Wert);
            }
            // Called after SetData so bralatixData gets the finished info.
            bralatixData.SetConfigurationValid(configurationInfo);

            shortFileName = "ConfigInfo.xml";
            fileName = parDataFolder + "/" + shortFileName;
            configurationInfo.WriteXmlFileSimple(fileName);
            transferFileList.Add(fileName, shortFileName);
            #endregion

            #region Write DRW
            StringContainer bralatixOutputNeededParts = new StringContainer();
            bralatixOutputNeededParts.Add("BralatixOutput");

            // The timestamp has second resolution (year_month_day-hour_minute_second), so two
            // calls within the same second produce the same name.
            shortFileName = string.Format("Project_{0}.osrdpc2u", DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
            fileName = Path.Combine(parDataFolder, shortFileName);
            if (!parReUpload)
            {
                // Only the "BralatixOutput" part is requested as extra content in the written
                // project file.
                parApplication.WriteXmlFile(fileName, true, false, true, bralatixOutputNeededParts);
            }
            else
            {
                // Copy failures are swallowed, for example a missing source or an existing target.
                // The File.Exists check below then keeps the entry out of the list.
                try
                {
                    if (parApplication.sourceFile.Valid)
                    {
                        File.Copy(parApplication.sourceFile.Text, fileName);
                    }
                }
                catch { }
            }
            if (!parReUpload || File.Exists(fileName))
            {
                transferFileList.Add(fileName, shortFileName);
            }
            #endregion

            #region Write LAN-Config if needed
            // Normal uploads expect AppData.json to be in the folder already; reuploads regenerate
            // it first. Either way it is listed only if the file exists.
            if (parApplication.applicationOptions.visibleLan.Wert)
            {
                if (parReUpload)
                {
                    parApplication.GenerateLanXmlDescription(bralatixData, null, parDataFolder);
                }
                shortFileName = "AppData.json";
                fileName = Path.Combine(parDataFolder, shortFileName);
                if (File.Exists(fileName))
                {
                    transferFileList.Add(fileName, shortFileName);
                }
            }
            #endregion
            #region Write Cloud-Config if needed
            if (parApplication.daliUnit != null)
            {
                // Either cloud feature is enough to include IotData.xml, which is handled like
                // AppData.json.
                if (parApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.CloudLightList) || parApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.VirtualWiring))
                {
                    if (parReUpload)
                    {
                        parApplication.GenerateIotDescription(bralatixData, null, parDataFolder);
                    }
                    shortFileName = "IotData.xml";
                    fileName = Path.Combine(parDataFolder, shortFileName);
                    if (File.Exists(fileName))
                    {
                        transferFileList.Add(fileName, shortFileName);
                    }
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Zips the whole folder, not just the listed files. It returns false only when the source
        /// folder does not exist. Zip failures are swallowed and still return true, so callers must
        /// check that the result file exists. An empty parResultFile is replaced with
        /// Temp/UploadData.osrud under the base path and returned through the ref.
        /// </summary>
        public bool MakeZipOfProjectFiles(string parDataFolder, ref string parResultFile)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(parDataFolder);

                if (!dirInfo.Exists)
                {
                    return false;
                }

                string tempFolder = PathUtil.GetBasePath();
                tempFolder = Path.Combine(tempFolder, "Temp");

                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }

                // Empties the shared Temp folder first, which also removes any zip left from
                // earlier calls. Failures here are ignored.
                try
                {
                    DirectoryInfo di = new DirectoryInfo(tempFolder);
                    FileInfo[] fileInfoList = di.GetFiles();
                    foreach (FileInfo fi in fileInfoList)
                    {
                        fi.Delete();
                    }
                }
                catch { }

                if (string.IsNullOrEmpty(parResultFile))
                {
                    parResultFile = Path.Combine(tempFolder, "UploadData.osrud");
                }
                try
                {
                    // ZipFile.CreateFromDirectory throws when the target file already exists, so
                    // an explicitly named result file is deleted first.
                    if (File.Exists(parResultFile))
                    {
                        File.Delete(parResultFile);
                    }

                    System.IO.Compression.ZipFile.CreateFromDirectory(parDataFolder, parResultFile);
                }
                catch { }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Needs a connected unit and a non-empty list from MakeProjectFiles. REST-only units
        /// branch off to a single zip upload, which ignores parRemoteDataFolder. All other units
        /// use a chained per-file write. A true return means the transfer started; the real outcome
        /// arrives through parDlgFileTransferResult.
        /// </summary>
        public bool TransferProjetFiles(AppApplication parApplication, string parRemoteDataFolder, string parDataFolder, FileTransfer.FileTransferResultEventHandler parDlgFileTransferResult, Progress parProgress, byte parProgressChannel)
        {
            if (parApplication == null || parApplication.daliUnit == null || parApplication.daliUnit.adapter == null || !parApplication.daliUnit.IsOnline())
            {
                return false;
            }
            if (transferFileList == null)
            {
                return false;
            }
            if (transferFileList.Count == 0)
            {
                return false;
            }

            if (parApplication.daliUnit != null && parApplication.daliUnit.OnlyRest)
            {
                // A manager cached for a different unit is dropped. The unit's own
                // DeviceManagerRest is preferred, and a new one is created only when the unit has
                // none.
                if (deviceManager != null && deviceManager.daliUnit != parApplication.daliUnit)
                {
                    deviceManager = null;
                }
                if (deviceManager == null)
                {
                    deviceManager = parApplication.daliUnit.GetElementByXmlName("DeviceManagerRest") as DeviceManagerRest;
                }

                if (deviceManager == null)
                {
                    deviceManager = new DeviceManagerRest(parApplication.daliUnit);
                }

                return TransferProjetFilesRest(parApplication, parDataFolder, parDlgFileTransferResult, parProgress, parProgressChannel);
            }
            else
            {
                if (fileTransfer != null && fileTransfer.daliUnit != parApplication.daliUnit)
                {
                    fileTransfer = null;
                }
                // The unit's existing FileTransfer is reused after CleanUp clears leftover state;
                // a new one is created only if none is attached.
                fileTransfer = parApplication.daliUnit.GetElementByXmlName("FileTransfer") as FileTransfer;
                if (fileTransfer == null)
                {
                    fileTransfer = new FileTransfer(parApplication.daliUnit);
                }
                else
                {
                    fileTransfer.CleanUp();
                }
            }
            remoteDataFolder = parRemoteDataFolder;
            dlgFileTransferResult = parDlgFileTransferResult;
            progress = parProgress;
            progressChannel = parProgressChannel;
            transferFileListIndex = 0;

            if (progress != null)
            {
                // Adds one progress slot per file and precomputes each file's share on its own
                // channel, progressChannel + index. The casts to byte wrap when the total goes
                // above 255.
                progress.SetSize((byte)(progress.Size + transferFileList.Count));
                for (byte idx = 0; idx < transferFileList.Count; idx++)
                {
                    fileTransfer.WriteFileCalculateProgress(transferFileList.GetItem(idx, 0), progress, (byte)(progressChannel + idx));
                }
            }

            // Starts the chain by simulating a successful completion, which makes the handler send
            // entry 0. Each later write completion calls the same handler again.
            DlgFileTransferWriteFinish(true, 0);
            return true;
        }

        /// <summary>
        /// Called once to start the transfer and then once per finished write. Example with three
        /// files: the start call sends file 0 on channel +0 and the index becomes 1. The next
        /// completions send file 1 on +1 and file 2 on +2, and the index reaches 3. The final
        /// completion finds 3 == Count, reports success and drops fileTransfer.
        /// </summary>
        private void DlgFileTransferWriteFinish(bool parOk, byte parErrorId)
        {
            if (parOk && fileTransfer != null)
            {
                if (transferFileListIndex < transferFileList.Count)
                {
                    string fileName = string.Empty;
                    string fileNameShort = string.Empty;
                    // The index is incremented before the write starts, so the channel expression
                    // subtracts one to match the channel that TransferProjetFiles precomputed for
                    // this file.
                    if (transferFileList.GetItem(transferFileListIndex, ref fileName, ref fileNameShort))
                    {
                        transferFileListIndex++;
                        string remoteFileName = remoteDataFolder + "/" + fileNameShort;
                        fileTransfer.WriteFileMemoryStreamFromFile(remoteFileName, fileName, new FileTransfer.FileTransferResultEventHandler(DlgFileTransferWriteFinish), progress, (byte)(progressChannel + transferFileListIndex - 1));
                    }
                }
                else
                {
                    if (dlgFileTransferResult != null)
                    {
                        dlgFileTransferResult(parOk, parErrorId);
                    }
                    fileTransfer = null;
                }
            }
            else
            {
                // The first failed write ends the chain at once. The caller gets the failing error
                // id, and the remaining files are not sent.
                if (dlgFileTransferResult != null)
                {
                    dlgFileTransferResult(parOk, parErrorId);
                }
                fileTransfer = null;
            }
        }

        /// <summary>
        /// Zips parDataFolder into the default temp file and posts its bytes in one REST call.
        /// Progress starts before zipping and finishes on every reported outcome. A Wait result
        /// returns true and completes later in DlgUploadRestTransferFile; an Ok result completes
        /// synchronously. Empty data, a missing adapter or any other result returns false without
        /// calling the callback.
        /// </summary>
        public bool TransferProjetFilesRest(AppApplication parApplication, string parDataFolder, FileTransfer.FileTransferResultEventHandler parDlgFileTransferResult, Progress parProgress, byte parProgressChannel)
        {
            if (parApplication == null || parApplication.daliUnit == null || parApplication.daliUnit.adapter == null || !parApplication.daliUnit.IsOnline())
            {
                return false;
            }

            dlgFileTransferResult = parDlgFileTransferResult;
            progress = parProgress;
            progressChannel = parProgressChannel;

            if (progress != null)
            {
                progress.ActionStart(null);
            }
            string localFileName = string.Empty;

            // localFileName is empty, so MakeZipOfProjectFiles picks and returns the default temp
            // path. The existence check catches zip failures that the zip method swallowed.
            if (!MakeZipOfProjectFiles(parDataFolder, ref localFileName) || !File.Exists(localFileName))
            {
                if (dlgFileTransferResult != null)
                {
                    dlgFileTransferResult(false, 0);
                }
                if (progress != null)
                {
                    progress.ActionFinish();
                }
                return false;
            }
            byte[] b = File.ReadAllBytes(localFileName);

            if (b != null && b.Length > 0)
            {
                if (restDeviceAdapter == null)
                {
                    restDeviceAdapter = parApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                }

                if (restDeviceAdapter != null)
                {
                    CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPostBinary("/api/bmsapi/service/upload/upload-file", b, "gzip", new CloudEmma.RestDeviceResultHandler(DlgUploadRestTransferFile), null);

                    if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Wait)
                    {
                        return true;
                    }
                    else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Error)
                    {
                        if (dlgFileTransferResult != null)
                        {
                            dlgFileTransferResult(false, 0);
                        }
                        if (progress != null)
                        {
                            progress.ActionFinish();
                        }
                        return false;
                    }
                    else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
                    {
                        DlgUploadRestTransferFile(restDeviceResult);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shared by the asynchronous and the synchronous REST outcome. It ends progress and maps
        /// Ok to true and everything else to false, always with error id 0.
        /// </summary>
        private void DlgUploadRestTransferFile(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            if(progress != null)
            {
                progress.ActionFinish();
            }
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                if(dlgFileTransferResult != null)
                {
                    dlgFileTransferResult(true, 0);
                }
            } 
            else {
                if (dlgFileTransferResult != null)
                {
                    dlgFileTransferResult(false, 0);
                }
            }
        }

        /// <summary>
        /// Tells the device to apply the transferred data. GetMakeDeviceManager replaces any
        /// manager cached by the REST transfer path. Exceptions while starting return false and do
        /// not call the callback; otherwise the return value comes from UploadStartRemoteAction.
        /// </summary>
        public bool StartRemoteUpload(AppApplication parApplication, Progress parProgress, byte parProgressChannel, DeviceManager.DeviceManagerResultHandler parDlgUploadResult)
        {
            if (parApplication == null || parApplication.daliUnit == null || parApplication.daliUnit.adapter == null || !parApplication.daliUnit.IsOnline())
            {
                return false;
            }
            deviceManager = parApplication.daliUnit.GetMakeDeviceManager();

            try
            {
                progress = parProgress;
                progressChannel = parProgressChannel;
                dlgUploadResult = parDlgUploadResult;
                return deviceManager.UploadStartRemoteAction(progress, parProgressChannel, new DeviceManager.DeviceManagerUploadResultHandler(DlgUploadActionResult));
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Completes the remote upload. If the device returned error data, it is parsed into the
        /// unit's "Upload" error container; otherwise that container is removed, so stale errors do
        /// not survive a clean upload. Then the caller is notified and the manager reference is
        /// released.
        /// </summary>
        private void DlgUploadActionResult(bool parOk, bool parFlagExistErrorData, MemoryStream parErrorFileMemStream, byte parErrorId)
        {
            if (progress != null)
            {
                progress.Finished();
            }

            if (parFlagExistErrorData)
            {
                ReadUploadErrorFile(deviceManager.PropDaliUnit, parErrorFileMemStream);
            }
            else
            {
                ClearUploadError(deviceManager.PropDaliUnit);
            }

            if (dlgUploadResult != null)
            {
                dlgUploadResult(parOk, parFlagExistErrorData, parErrorId);
            }
            deviceManager = null;
        }

        public void ReadUploadErrorFile(DaliUnit_Base parDaliUnit, string parFileName)
        {
            XmlReader xmlReader = null;

            if (parDaliUnit != null && !string.IsNullOrEmpty(parFileName) && File.Exists(parFileName))
            {
                // FileShare.ReadWrite lets the file be read while another writer still has it
                // open. A null unit, an empty name or a missing file returns without any effect.
                FileStream stream = new FileStream(parFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                xmlReader = XmlReader.Create(stream);
                ReadUploadErrorFile(parDaliUnit, xmlReader);
                stream.Close();
                stream.Dispose();
            }
        }

        public void ReadUploadErrorFile(DaliUnit_Base parDaliUnit, MemoryStream parErrorFileMemStream)
        {
            XmlReader xmlReader = null;

            if (parErrorFileMemStream != null)
            {
                // The stream may still be positioned at the end after being filled, and XmlReader
                // starts at the current position, so it is rewound first.
                parErrorFileMemStream.Position = 0;
                xmlReader = XmlReader.Create(parErrorFileMemStream);
                ReadUploadErrorFile(parDaliUnit, xmlReader);
            }
        }

        /// <summary>
        /// Parses the first ErrorContainer element into the unit's "Upload" DeviceErrorContainer,
        /// reusing the container after clearing it or adding a new one. Reading stops after that
        /// element, at its end tag or at the end of input. Any exception is swallowed and leaves
        /// whatever was read so far.
        /// </summary>
        public void ReadUploadErrorFile(DaliUnit_Base parDaliUnit, System.Xml.XmlReader parXmlReader)
        {
            if (parDaliUnit != null)
            {
                DeviceErrorContainer deviceErrorContainer = null;

                int loopCounter = 0;
                // Walks the unit's DeviceErrorContainer children by index until it finds one of
                // type "Upload" or runs out. Other error container types are left alone.
                do
                {
                    deviceErrorContainer = parDaliUnit.GetElementByXmlName("DeviceErrorContainer", loopCounter) as DeviceErrorContainer;
                    loopCounter++;
                }
                while (deviceErrorContainer != null && deviceErrorContainer.errorContainerType != "Upload");

                if (deviceErrorContainer == null)
                {
                    deviceErrorContainer = new DeviceErrorContainer();
                    deviceErrorContainer.errorContainerType = "Upload";
                    parDaliUnit.Add(deviceErrorContainer);
                }
                else
                {
                    // DestroyContainer empties the existing container but keeps it attached, so
                    // earlier upload errors are replaced rather than added to.
                    deviceErrorContainer.DestroyContainer();
                }

                try
                {
                    // A fresh reader sits before its first node, where IsEmptyElement is false, so
                    // the loop normally runs. The check only matters for a reader already placed
                    // on an empty element.
                    bool flagQuit = parXmlReader.IsEmptyElement;

                    while (!flagQuit)
                    {
                        flagQuit = !parXmlReader.Read();
                        if (!flagQuit)
                        {

                            switch (parXmlReader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (parXmlReader.Name == XmlConstants.XmlErrorContainer)
                                    {
                                        deviceErrorContainer.ReadXml_ErrorContainer(parXmlReader);
                                        // ReadXml_ErrorContainer moves the reader forward. If it
                                        // stops on the closing ErrorContainer tag, reading ends
                                        // here rather than going on to later content.
                                        if (parXmlReader.NodeType == XmlNodeType.EndElement && parXmlReader.Name == XmlConstants.XmlErrorContainer)
                                        {
                                            flagQuit = true;
                                        }
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    if (parXmlReader.Name == XmlConstants.XmlErrorContainer)
                                    {
                                        flagQuit = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }


                }
                catch { }
            }
        }

        /// <summary>
        /// Uses the same index search as ReadUploadErrorFile, but destroys the whole "Upload"
        /// container instead of emptying it. Without a unit or without such a container nothing
        /// happens.
        /// </summary>
        private void ClearUploadError(DaliUnit_Base parDaliUnit)
        {
            if (parDaliUnit != null)
            {
                DeviceErrorContainer deviceErrorContainer = null;

                int loopCounter = 0;
                do
                {
                    deviceErrorContainer = parDaliUnit.GetElementByXmlName("DeviceErrorContainer", loopCounter) as DeviceErrorContainer;
                    loopCounter++;
                }
                while (deviceErrorContainer != null && deviceErrorContainer.errorContainerType != "Upload");

                if (deviceErrorContainer != null)
                {
                    deviceErrorContainer.Destroy();
                }
            }
        }

        /// <summary>
        /// Saves a timestamped copy of the project into the Upload folder under the base path. It
        /// is named after the project file, or "noname" when the project has no valid file name. As
        /// in MakeProjectFiles, only the "BralatixOutput" part is requested.
        /// </summary>
        public void StoreConfigurationArchive(AppApplication parApplication)
        {
            string tempFolder = PathUtil.GetBasePath();
            tempFolder += Path.DirectorySeparatorChar + "Upload";

            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }
            string orgFileName = "noname";
            if (parApplication != null && parApplication.fileName.Valid)
            {
                orgFileName = Path.GetFileNameWithoutExtension(parApplication.fileName.Text);
            }

            string shortFileName = orgFileName + "_{0}.osrdpc2u";
            string fileName = Path.Combine(tempFolder, string.Format(shortFileName, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss")));

            StringContainer bralatixOutputNeededParts = new StringContainer();
            bralatixOutputNeededParts.Add("BralatixOutput");
            parApplication.WriteXmlFile(fileName, true, false, true, bralatixOutputNeededParts);
        }

        /// <summary>
        /// Copies the given zip into the Upload archive folder with a timestamped .osrsd name.
        /// File.Copy throws if a file with that name already exists, for example from a second call
        /// within the same second.
        /// </summary>
        public void CopyToConfigurationArchive(AppApplication parApplication, string parZipFileName)
        {
            string tempFolder = PathUtil.GetBasePath();
            tempFolder += Path.DirectorySeparatorChar + "Upload";

            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }
            string orgFileName = "noname";
            if (parApplication != null && parApplication.fileName.Valid)
            {
                orgFileName = Path.GetFileNameWithoutExtension(parApplication.fileName.Text);
            }

            string shortFileName = orgFileName + "_{0}.osrsd";
            string fileName = Path.Combine(tempFolder, string.Format(shortFileName, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss")));

            File.Copy(parZipFileName, fileName);
        }

        /// <summary>
        /// Puts the timestamped .osrsd copy next to the project file. Without a valid file name,
        /// the folder stays empty and Path.Combine yields a bare name, which resolves against the
        /// process's current directory.
        /// </summary>
        public void CopyToProjectFolder(AppApplication parApplication, string parZipFileName)
        {
            string orgFileName = "noname";
            string orgFolder = string.Empty;
            if (parApplication != null && parApplication.fileName.Valid)
            {
                orgFileName = Path.GetFileNameWithoutExtension(parApplication.fileName.Text);
                orgFolder = Path.GetDirectoryName(parApplication.fileName.Text);
            }

            string shortFileName = orgFileName + "_{0}.osrsd";
            string fileName = Path.Combine(orgFolder, string.Format(shortFileName, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss")));

            File.Copy(parZipFileName, fileName);
        }

        #endregion

        #region ErrorList
        /// <summary>
        /// Element and attribute names used in the upload error XML. This class reads only
        /// XmlErrorContainer directly; the item-level names are left to the container's reader.
        /// </summary>
        public class XmlConstants
        {
            public const string XmlErrorContainer = "ErrorContainer";
            public const string XmlErrorItem = "ErrorItem";
            public const string XmlType = "type";
            public const string XmlId = "id";
            public const string XmlParam_0 = "param_0";
            public const string XmlParam_1 = "param_1";
            public const string XmlParam_2 = "param_2";
            public const string XmlParam_3 = "param_3";
        }

        /// <summary>
        /// Groups 0 to 15 map to 1 to 16 and scenes 0 to 15 map to 22 to 37. Some values in between
        /// are unassigned, and CheckGroup is listed last although its value lies between SyncGroup
        /// and ConfigurationId.
        /// </summary>
        private enum ConfigData
        {
            Nothing = 0,
            Group_0 = 1,
            Group_1 = 2,
            Group_2 = 3,
            Group_3 = 4,
            Group_4 = 5,
            Group_5 = 6,
            Group_6 = 7,
            Group_7 = 8,
            Group_8 = 9,
            Group_9 = 10,
            Group_10 = 11,
            Group_11 = 12,
            Group_12 = 13,
            Group_13 = 14,
            Group_14 = 15,
            Group_15 = 16,
            LevelMin = 18,
            LevelMax = 19,
            LevelPowerOn = 20,
            LevelSysFailure = 21,
            Scene_0 = 22,
            Scene_1 = 23,
            Scene_2 = 24,
            Scene_3 = 25,
            Scene_4 = 26,
            Scene_5 = 27,
            Scene_6 = 28,
            Scene_7 = 29,
            Scene_8 = 30,
            Scene_9 = 31,
            Scene_10 = 32,
            Scene_11 = 33,
            Scene_12 = 34,
            Scene_13 = 35,
            Scene_14 = 36,
            Scene_15 = 37,

            SyncGroup = 40,

            ConfigurationId = 50,
            SignalEnable = 51,
            EventScheme = 52,
            EventFilter = 53,

            // part 301 intern
            P301_tShort = 54,
            P301_tDouble = 55,

            // part 303 intern
            P303_TimerDeadtime = 56,
            P303_TimerHold = 57,
            P303_TimerReport = 58,

            CheckGroup = 41
        }


        #endregion

        #region Delegate
        /// <summary>
        /// ResultHandler: gibt das Ergebnis als Bool, String und ErrorContainer zurück.
        /// </summary>
        /// <param name="parOk">true: Erfolg, false: fehlgeschlagen</param>
        /// <param name="parStatusText">Text.</param>
        /// <param name="parErrorContainer">ErrorContainer.</param>
        public delegate void UploadResultHandler(bool parOk, string parStatusText, ErrorContainer parErrorContainer);
        #endregion

    }
}
