/*
 * Keeps the open project applications (AppApplication elements) and creates, reads, replaces and
 * closes them for the rest of the program. Every read path builds an XmlFileSyrovioRead and
 * registers DlgReadXmlAppApplication as the per-element callback. After reading, it resolves GUID
 * links through a GuidConnectionContainer and calls AppApplicationCenter.CheckChangeCombination.
 * Some paths then reactivate controller connections and rescan devices. The "actual" application
 * is the first element whose own flagOpenAsTemplate is false, and most Handling* commands forward
 * to it. Device downloads finish in callbacks that read the handler, transfer and target file name
 * from fields, so a second download started before the first one completes overwrites that state.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Reflection;

using DaliCommunication;
using DaliCommunication.Forms;
using Common;
using Common.Forms;
using DaliApplication.Forms;
using ViewBoxes;
using Common.Controls;
using DaliCommunication.Adapter;
using Adapter = DaliCommunication.Adapter;
using CytaVik.Professional;
using System.Security.Policy;
using CloudEmma;

namespace DaliApplication
{
    public class AppApplicationContainer: Element
    {
        /// <summary>
        /// Built lazily by AddWithFilter with seven property names. The same instance is passed for
        /// every application added through it, so each application forwards change messages only
        /// for these names.
        /// </summary>
        public StringContainer          changeMessageFilterApplication;
        public const int                conMaxApplicationCount = 4;

        /// <summary>
        /// Saved when HandlingSearch starts and restored when it returns, so the wait cursor is
        /// shown only while that method runs synchronously.
        /// </summary>
        private Cursor                  actualCursor = Cursor.Current;

        /// <summary>
        /// Result handler of the running device download, set by ReadXmlConfigurationFromDevice or
        /// ReadXmlConfigurationFromIotDevice. DlgReadDiskResult, the file-transfer callbacks and
        /// the timeout check call it. The timeout check also sets it to null, so a late reply
        /// reports nothing.
        /// </summary>
        private ApplicationReadFromDeviceResultHandler dlgApplicationReadFromDevice;
        /// <summary>
        /// Written by DlgReadXmlAppApplicationTemplateInfos while ProjectFileReadTemplateInfo reads
        /// a file. It is reset to false first, so a file without the onlyTemplate attribute counts
        /// as not a template.
        /// </summary>
        private bool                    tempOnlyTemplate;
        /// <summary>
        /// Progress sink and channel for the IoT file read, stored so DlgFileTransferFileNameResult
        /// can pass them on when it starts the data read.
        /// </summary>
        Progress                        downloadFileProgress;
        byte                            downloadFileProgressChannel;
        /// <summary>
        /// The transfer object of the running IoT download. DlgFileNameCheckTimeOut sets it to
        /// null, and DlgFileTransferFileNameResult then treats any late file-name reply as a
        /// failure.
        /// </summary>
        FileTransfer                    downloadFileTransfer;
        /// <summary>
        /// Set to false when the file-name request is sent and to true when any reply arrives.
        /// DlgFileNameCheckTimeOut reports a timeout only while it is still false.
        /// </summary>
        bool                            downloadFileTransferCheckTimeOut;
        /// <summary>
        /// Target path of a device download. When it is non-empty, the downloaded bytes are written
        /// to this path as they are and are not imported. When it is null or empty, the data is
        /// read into this container.
        /// </summary>
        string                          dwonloadFIleToFielName;
        /// <summary>
        /// Read by DlgReadXmlAppApplication during a read, so every read method must set it before
        /// the reader starts calling back.
        /// </summary>
        private bool                    flagOpenAsTemplate;
        /// <summary>
        /// When true, DlgReadXmlAppApplication clears the application's fileName and derives
        /// openUploadFileName from the source file name instead.
        /// </summary>
        private bool                    flagOpenUpload;
        /// <summary>
        /// Filled by DlgReadXmlAppApplicationInfos and returned by WebProjectFileReadInfo once the
        /// read reports a valid file.
        /// </summary>
        TypeProjectInfo                 tempProjectInfoRead;

        /// <summary>
        /// GUID-to-file-name table. It stays null until the first GuidFileTableAddFileName call,
        /// and while it is null every lookup returns an empty string.
        /// </summary>
        List<TypeGuidFileItem>          guidFileTableList;
        /// <summary>
        /// Created once by WebAutoRecconnectStart. It is never recreated while it is non-null.
        /// </summary>
        System.Threading.Timer          webAutoRecconnectTimer;

        /// <summary>
        /// Serialized copy of the actual application made by StoreActualState and replayed by
        /// RecoverStoredState. It is kept after recovery, so the same snapshot can be restored
        /// again.
        /// </summary>
        byte[]                          tempArrayFile;
        /// <summary>
        /// Created only in Init. Until Init has run, StoreActualState skips saving the selection
        /// state.
        /// </summary>
        StoreLastBroadcastMessage       storeLastBroadcastMessage;
        StoreLastBroadcastMessage.SelectState selectState;
        /// <summary>
        /// Target path chosen in HandlingOpenFromDevice when the user asks to save the downloaded
        /// file. DlgGetProjectFile writes to this path instead of the Temp folder and then stops
        /// without importing.
        /// </summary>
        string                          tempDeviceDownloadFile;

        /// <summary>
        /// Marks the container as clearable, container-only and stored in XML, and makes its
        /// ToString change message depend on the element count. It then subscribes to the global
        /// DALI unit container so that DlgDirectMessageDaliUnitContainer runs on online-state
        /// changes.
        /// </summary>
        public AppApplicationContainer()
        {
 	        xmlName                         = "AppApplicationContainer";
            name                            = "ApplicationContainer";
            isOnlyContainer                 = true;
            isClearable                     = true;

            generateToStringMessageWithCountChange = true;
            storeContainerInXml = true;

            // With ChangeMessageFilterPositiv, only direct messages whose name is in this list,
            // here only "isOnline", reach the handler.
            StringContainer ca = new StringContainer();
            ca.Add("isOnline");
            DaliCommunication.DaliUnitCenter.daliUnitContainer.AddDirectMessageListener(new ChangeMessageEventHandler(DlgDirectMessageDaliUnitContainer), TypeMessageFilter.ChangeMessageFilterPositiv, ca);
        }

        /// <summary>
        /// Example: three applications give "Application count: 3". A null or empty container gives
        /// "No Application".
        /// </summary>
        public override string ToString()
        {
            if (container == null || container.Count == 0) return "No Application";
            return "Application count: " + container.Count.ToString();
        }
        /// <summary>
        /// Rejects null and any element whose XmlName is "DeviceTitel" by returning -1, so those
        /// never become children of this container. Every other element goes to the base Add, which
        /// returns the index.
        /// </summary>
        public override int Add(Element item)
        {
            if (item == null || item.XmlName == "DeviceTitel")
            {
                return -1;
            }
            else
            {
                return base.Add(item);
            }
        }
        /// <summary>
        /// Factory used while XML is read into the container. Only the name "AppApplication"
        /// creates an element, and that element is added through AddWithFilter before it is
        /// returned. Any other name returns null and adds nothing.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            AppApplication  newElement = null;

            if (xmlName == "AppApplication")
            {
                newElement = new AppApplication(true);
            }
            if (newElement != null)
            {
                AddWithFilter(newElement);
            }
            return newElement;
        }
        /// <summary>
        /// Loads a project or template file and appends the applications it contains. It returns
        /// true only when the reader reports the MirolorXmlFile state, and false on any exception,
        /// which is reported to errorOut. When it is not opening a template and reconnecting is
        /// requested, it also reactivates the new applications, rescans controllers and schedules
        /// DlgApplicationOpenDaliUnit.
        /// </summary>
        public bool     ReadXmlFile(string parFileName, bool parFlagOpenAsTemplate, bool flagReconnect, bool parFlagOpenUpload)
        {
            bool            result = false;
            AppApplication  newApplication = null;
            GuidConnectionContainer guidConnectionContainer = new GuidConnectionContainer();
            // Index of the first element this read will add. Example: with two applications
            // already loaded and one in the file, the new one lands at index 2, and the later
            // loops start there so older projects are not touched.
            int             firstNewIndex = Count;
            XmlFileSyrovioRead        xmlFileSyrovioRead;

            // These fields must be set before ReadFile, because DlgReadXmlAppApplication reads
            // them during the callbacks.
            flagOpenAsTemplate      = parFlagOpenAsTemplate;
            flagOpenUpload = parFlagOpenUpload;
            
            try
            {
                xmlFileSyrovioRead        = new XmlFileSyrovioRead();

                // The extension is compared case-insensitively. Files ending in ".xml" or ".XML"
                // are read as plain XML, and every other extension is read compacted and
                // password-decrypted.
                if (string.Compare(Path.GetExtension(parFileName), ".xml", true) == 0)
                {
                    xmlFileSyrovioRead.Password               = "Nichts";
                    xmlFileSyrovioRead.Mode                   = XmlMode.None;
                }
                else
                {
                    xmlFileSyrovioRead.Password               = "FILE_PASSWORD_PLACEHOLDER";
                    xmlFileSyrovioRead.Mode                   = XmlMode.CompactedDecryptPassword;
 
                }
                // Each "AppApplication" element under a "FileAppApplication" root is handed to
                // DlgReadXmlAppApplication. The shared guidConnectionContainer collects GUID
                // references so they can be linked after every element exists.
                xmlFileSyrovioRead.AddItem(new XmlFileItemRead(new XmlFileItemReadDelegate(DlgReadXmlAppApplication), guidConnectionContainer, "FileAppApplication", "AppApplication", 1));

                // The suspendStop broadcast sits in the outer finally, so listeners are always
                // released, even when reading throws. It passes ChangeMessage.IndexCounter as its
                // value.
                BroadcastMessageCenter.Send(this, "suspendStart");
                try
                {
                    // Change messages are blocked during the raw read, and the inner finally turns
                    // the blocking off again even if ReadFile throws.
                    ChangeMessageCenter.StartBlockMessages();
                    try
                    {
                        xmlFileSyrovioRead.ReadFile(parFileName);
                    }
                    finally
                    {
                        ChangeMessageCenter.StopBlockMessages();
                    }
                    // Links are resolved only after the whole file is read, so references between
                    // elements work in any order. The combination check follows, because each
                    // application suspended it in DlgReadXmlAppApplication.
                    guidConnectionContainer.Reconnect();
                    AppApplicationCenter.CheckChangeCombination();
                }
                finally
                {
                    BroadcastMessageCenter.Send(this, "suspendStop", ChangeMessage.IndexCounter);
                }

                // The result reflects only the MirolorXmlFile state flag. The post-processing
                // below still runs when the flag is missing.
                if ((xmlFileSyrovioRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    result          = true;
                }

                // Templates are never connected to hardware, so every device step is skipped for
                // them.
                if (!flagOpenAsTemplate)
                {
                    if (flagReconnect)
                    {
                        // After this loop, newApplication holds the cast of the last element in
                        // the new range. That value is null if the last element is not an
                        // AppApplication.
                        for (int i = firstNewIndex; i < Count; i++)
                        {
                            newApplication = GetElement(i) as AppApplication;
                            if (newApplication != null)
                            {
                                newApplication.ReaktivateConnection();
                            }
                        }
                        // The scan filter follows the last loaded application's unit: Iot2 for an
                        // IoT board, Con4 otherwise, and All when there is no unit.
                        TypeFilterDaliPro filterDaliPro = TypeFilterDaliPro.All;
                        if (newApplication != null && newApplication.daliUnit != null)
                        {
                            if (newApplication.daliUnit.IotBoard) filterDaliPro = TypeFilterDaliPro.Iot2;
                            else filterDaliPro = TypeFilterDaliPro.Con4;
                        }
                        DaliUnitCenter.ReadDevices(Adapter.AdapterDevice.Professional, true, true, true, filterDaliPro);

                        // A bit test, so it passes for Iot2 and for any filter value that contains
                        // the Iot2 bits. The direct IP lookup runs only when the stored address is
                        // marked valid.
                        if ((filterDaliPro & TypeFilterDaliPro.Iot2) == TypeFilterDaliPro.Iot2)
                        {
                            // IoT 
                            if (newApplication != null && newApplication.daliUnit != null && newApplication.daliUnit.daliUnitProperties != null
                                && newApplication.daliUnit.daliUnitProperties.ipAddress.Valid)
                            {
                                DaliCommunication.DaliUnitCenter.ReadDeviceByIpAddress(newApplication.daliUnit.daliUnitProperties.ipAddress.Text);
                            }
                        }
                        // DlgApplicationOpenDaliUnit is scheduled twice, with delays 200 and 600.
                        // Both runs receive firstNewIndex as tag1 and walk the newly added
                        // applications again.
                        ChangeMessageCenter.AddRecallHandler(200, DlgApplicationOpenDaliUnit, firstNewIndex, null, null);
                        ChangeMessageCenter.AddRecallHandler(600, DlgApplicationOpenDaliUnit, firstNewIndex, null, null);
                    }
                }

                // When the reconnect branch did not run, the first newly added element is
                // post-processed instead of the last one.
                if (newApplication == null)
                {
                    newApplication = GetElement(firstNewIndex) as AppApplication;
                }
                if (newApplication != null)
                {
                    // Marks the project as unchanged, so the fixes applied below do not count as
                    // user edits.
                    newApplication.changed.ValidWert = false;
                    if (newApplication.bralatixData != null)
                    {
                        newApplication.bralatixData.AfterXmlRead();
                    }
                    newApplication.outputContainer.UpdateSupportDeviceTypeAfterFileLoad();
                    newApplication.applicationOptions.SetDefaultOptions();
                    if (newApplication.daliUnit != null)
                    {
                        // Marks the level and fadeTime values of all control gear as invalid, so
                        // those values from the file are not taken as the current device state.
                        DataItemDiscriptorList dataItemDiscriptorList = new DataItemDiscriptorList();
                        dataItemDiscriptorList.AddItem(new DataItemDiscriptor("level"));
                        dataItemDiscriptorList.AddItem(new DataItemDiscriptor("fadeTime"));
                        newApplication.daliUnit.controlGearContainer.SetInvalid(dataItemDiscriptorList, null);
                    }
                }
   
            }
            catch(Exception exp)
            {
                result              = false;
                errorOut.Report(exp);
            }
            return result;
        }
        /// <summary>
        /// Delayed handler scheduled by ReadXmlFile. tag1 must be a boxed int holding the first
        /// index to visit. It opens LAN-connected units, logs whether each one is connected, and
        /// then closes every global unit that no application references. Any exception, including a
        /// bad tag1 cast, is swallowed.
        /// </summary>
        void DlgApplicationOpenDaliUnit(Object tag1, Object tag2, Object tag3)
        {
            try
            {
                AppApplication application;
                bool reconnect;
                string info;
                for (int i = (int)tag1; i < Count; i++)
                {
                    application = GetElement(i) as AppApplication;
                    if (application != null)
                    {
                        reconnect = false;
                        if (application.daliUnit != null)
                        {
                            // Only LAN adapters are opened here. The 4P_4R model also gets its LAN
                            // password checked, and reconnect records that an open was attempted,
                            // which selects the log text below.
                            if (application.daliUnit.adapter != null && application.daliUnit.adapter.XmlName == "Adapter_LAN")
                            {
                                application.daliUnit.Open();
                                if (application.daliUnit.XmlName == "DaliUnitProfessional_4P_4R")
                                {
                                    application.CheckLanPassword(application.daliUnit);
                                }
                                reconnect = true;
                            }
                            // Whether the unit counts as connected depends on the adapter's
                            // isOnline value after the open attempt. A unit whose adapter is not
                            // online gets the "not possible" log entry.
                            if (application.daliUnit.adapter != null && application.daliUnit.adapter.isOnline.Wert)
                            {
                                if (reconnect)
                                {
                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, 
                                        "Reconnect to Device, GTIN: " + application.daliUnit.daliUnitProperties.gtin.Text
                                        + ", Serial " + application.daliUnit.daliUnitProperties.serialNumber.Text);
                                }
                                else
                                {
                                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE,
                                        "Is connected to Device, GTIN: " + application.daliUnit.daliUnitProperties.gtin.Text
                                        + ", Serial " + application.daliUnit.daliUnitProperties.serialNumber.Text);
                                }
                                // The display log shows the product title inserted into the
                                // localized format, followed by the unit's title.
                                info = String.Format(Resource.GetString("IDS_I_ConnectedTo"), application.daliUnit.daliUnitProperties.ProductTitle) + ": " + application.daliUnit.Titel.Text;
                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, info);
                            }
                            else
                            {
                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Reconnect to Device not possible");
                            }
                        }
                    }
                }

                // Units found by a scan but not linked to any application are closed, so only
                // project-bound controllers stay open.
                for (int i = 0; i < DaliUnitCenter.daliUnitContainer.Count; i++)
                {
                    DaliUnit_BaseExtended daliUnit = DaliUnitCenter.daliUnitContainer.GetElement(i) as DaliUnit_BaseExtended;
                    if (daliUnit != null && daliUnit.UserGetElementByXmlName("AppApplication") == null)
                    {
                        daliUnit.Close();
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Per-element callback for every read path. It creates an application, reads its XML,
        /// fills in default devices, and adjusts descriptions and file names according to
        /// flagOpenAsTemplate and flagOpenUpload before adding it with the change filter. If any
        /// step throws, the element is silently not added.
        /// </summary>
        void    DlgReadXmlAppApplication(XmlReader reader, XmlFileItemRead parItemRead)
        {
            try
            {
                if (parItemRead != null)
                {
                    AppApplication  application;

                    application         = new AppApplication();
                    // Suspends the per-application combination check during the read. The reading
                    // method calls AppApplicationCenter.CheckChangeCombination once after all
                    // elements are in.
                    application.CheckChangeCombinationSuspend();
                    application.ReadXml(reader, flagOpenAsTemplate);
                    if (application.daliUnit != null)
                    {
                        // Default devices are sized from the unit's port and relay counts, so a
                        // unit with 4 ports and 4 relays gets devices for all 8.
                        application.AddDefaultDevices(application.daliUnit.PortSize, application.daliUnit.RelaySize);
                    }
                    application.changed.ValidWert = false;
                    // When a template is opened, device descriptions are cleared. ControlGear
                    // titles get ClearDescription(false), InputCoupler and InputChannel get
                    // ClearDescription(true), and any other class is left unchanged.
                    if (flagOpenAsTemplate)
                    {
                        DeviceTitel item;
                        for (int i = 0; i < application.DeviceTitelContainer.Count; i++)
                        {
                            item = application.DeviceTitelContainer.GetElement(i) as DeviceTitel;
                            if (item != null)
                            {
                                switch (item.deviceTitelClass)
                                {
                                    case TypeDeviceTitelClass.ControlGear:
                                        item.ClearDescription(false);
                                        break;
                                    case TypeDeviceTitelClass.InputCoupler:
                                        item.ClearDescription(true);
                                        break;
                                    case TypeDeviceTitelClass.InputChannel:
                                        item.ClearDescription(true);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // sourceFile always records where the project came from, whenever the reader
                    // knows a file name, including template and upload opens.
                    if (reader.FileName != null)
                    {
                        application.sourceFile.ValidText    = reader.FileName;
                    }
                    // fileName is kept only for normal opens. For an upload open, or when no name
                    // is known, it is cleared, so saving will not reuse the source path.
                    if (reader.FileName != null && !flagOpenUpload)
                    {
                        application.fileName.ValidText      = reader.FileName;
                    }
                    else
                    {
                        application.fileName.Clear();
                        if (reader.FileName != null && flagOpenUpload)
                        {
                            // The last five underscore-separated parts are dropped. Example:
                            // "Hall_A_1_2_3_4_5.osrdpc2u" splits into 7 parts, the loop keeps
                            // parts 0 to 1, and the result is "Hall_A.osrdpc2". With fewer than 6
                            // parts, openUploadFileName is not set.
                            string[] tempNames = reader.FileName.Split('_');
                            if (tempNames != null && tempNames.Length >= 6)
                            {
                                StringBuilder sb = new StringBuilder();
                                for (int i = 0; i <= tempNames.Length - 6; i++)
                                {
                                    if (sb.Length > 0) sb.Append('_');
                                    sb.Append(tempNames[i]);

                                }
                                application.openUploadFileName = sb.ToString() + ".osrdpc2";
                            }
                        }
                    }
                    AddWithFilter(application);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads applications from an in-memory file. Plain XML is detected by its header, and
        /// anything else is decrypted. Unlike ReadXmlFile, there is no suspend broadcast, no
        /// message blocking, no post-processing of the loaded application and no delayed
        /// DlgApplicationOpenDaliUnit. Null or empty input returns false at once.
        /// </summary>
        public bool     ReadXmlByteStream(byte[] parData, bool flagReconnect)
        {
            bool            result      = false;
            int             firstNewIndex = Count;

            if (parData == null || parData.Length == 0) return false;
            GuidConnectionContainer guidConnectionContainer = new GuidConnectionContainer();

            flagOpenAsTemplate          = false;
            try
            {
                XmlFileSyrovioRead        xmlFileSyrovioRead;

                xmlFileSyrovioRead        = new XmlFileSyrovioRead();

                // The first five bytes are compared case-sensitively with the XML declaration
                // start. Only a match selects plain mode, and everything else goes through
                // compacted decryption.
                if (string.Compare(Binary.BinaryToString(parData, 0, 5), "<?xml") == 0)
                {
                    xmlFileSyrovioRead.Password               = "Nichts";
                    xmlFileSyrovioRead.Mode                   = XmlMode.None;
                }
                else
                {
                    xmlFileSyrovioRead.Password               = "FILE_PASSWORD_PLACEHOLDER";
                    xmlFileSyrovioRead.Mode                   = XmlMode.CompactedDecryptPassword;
                }
                xmlFileSyrovioRead.AddItem(new XmlFileItemRead(new XmlFileItemReadDelegate(DlgReadXmlAppApplication), guidConnectionContainer, "FileAppApplication", "AppApplication", 1));
                xmlFileSyrovioRead.ReadByteArray(parData);
                guidConnectionContainer.Reconnect();
                AppApplicationCenter.CheckChangeCombination();
                if ((xmlFileSyrovioRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    result          = true;
                }
                // Same reconnect sequence as in ReadXmlFile: reactivate the new applications, pick
                // a scan filter from the last one's unit, rescan, and read an IoT board directly
                // by IP when that address is valid.
                if (flagReconnect)
                {
                    AppApplication  newApplication = null;
                    for (int i = firstNewIndex; i < Count; i++)
                    {
                        newApplication      = GetElement(i) as AppApplication;
                        if (newApplication != null)
                        {
                            newApplication.ReaktivateConnection();
                        }
                    }
                    TypeFilterDaliPro filterDaliPro = TypeFilterDaliPro.All;
                    if (newApplication != null && newApplication.daliUnit != null)
                    {
                        if (newApplication.daliUnit.IotBoard) filterDaliPro = TypeFilterDaliPro.Iot2;
                        else filterDaliPro = TypeFilterDaliPro.Con4;
                    }
                    DaliUnitCenter.ReadDevices(Adapter.AdapterDevice.Professional, true, true, true, filterDaliPro);

                    if ((filterDaliPro & TypeFilterDaliPro.Iot2) == TypeFilterDaliPro.Iot2)
                    {
                        // Iot
                        if (newApplication != null && newApplication.daliUnit != null && newApplication.daliUnit.daliUnitProperties != null
                            && newApplication.daliUnit.daliUnitProperties.ipAddress.Valid)
                        {
                            DaliCommunication.DaliUnitCenter.ReadDeviceByIpAddress(newApplication.daliUnit.daliUnitProperties.ipAddress.Text);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                result = false;
                errorOut.Report(exp);
            }
            return result;
        }
        /// <summary>
        /// Imports a legacy version 1 configuration. The bytes are loaded into a
        /// Professional.Configuration with fast compacted decryption and the required file version.
        /// A fresh application is then captured from that configuration. It returns the capture
        /// result and adds the application only when capture succeeded.
        /// </summary>
        public bool     ReadAndImportXmlByteStream_v1(byte[] parData)
        {
           // old version v1
            XmlMode xmlMode = XmlMode.FastCompactedDecrypt;
            Professional.Configuration configurationReaded = new Professional.Configuration();
            string password = "LEGACY_PASSWORD_PLACEHOLDER";
            int fileVersionRequired = Const.xmlFileVersionRequired;
            configurationReaded.LoadConfiguration_Professional_v1(null, parData, xmlMode, password, fileVersionRequired);
            ErrorContainer errorContainer = new ErrorContainer();
            AppApplication application;
            bool result;
            application = new AppApplication();
            // The new application is pre-filled with 4 ports and 4 relays before capture,
            // regardless of the data.
            application.AddDefaultDevices(4, 4);
            result = application.CaptureFromJalvono(errorContainer, configurationReaded);

            if (result)
            {
                 // Uses the plain Add, not AddWithFilter, so this application is added without the
                 // container's change-message filter list.
                 Add(application);
            }

            return result;
        }
        /// <summary>
        /// Same flow as ReadXmlByteStream, but the stream is always read compacted and
        /// password-decrypted, with no plain-XML detection. A null stream returns false.
        /// </summary>
        public bool     ReadXmlMemoryStream(MemoryStream parMemoryStream, bool flagReconnect)
        {
            bool            result      = false;
            int             firstNewIndex = Count;

            if (parMemoryStream == null) return false;
            GuidConnectionContainer guidConnectionContainer = new GuidConnectionContainer();

            flagOpenAsTemplate          = false;
            try
            {
                XmlFileSyrovioRead        xmlFileSyrovioRead;

                xmlFileSyrovioRead        = new XmlFileSyrovioRead();

                // No header check is made, so a plain XML stream is still read in decrypt mode.
                xmlFileSyrovioRead.Password               = "FILE_PASSWORD_PLACEHOLDER";
                xmlFileSyrovioRead.Mode                   = XmlMode.CompactedDecryptPassword;

                xmlFileSyrovioRead.AddItem(new XmlFileItemRead(new XmlFileItemReadDelegate(DlgReadXmlAppApplication), guidConnectionContainer, "FileAppApplication", "AppApplication", 1));
                xmlFileSyrovioRead.ReadMemoryStream(parMemoryStream);
                guidConnectionContainer.Reconnect();
                AppApplicationCenter.CheckChangeCombination();
                if ((xmlFileSyrovioRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    result          = true;
                }
                if (flagReconnect)
                {
                    AppApplication newApplication = null;
                    for (int i = firstNewIndex; i < Count; i++)
                    {
                        newApplication = GetElement(i) as AppApplication;
                        if (newApplication != null)
                        {
                            newApplication.ReaktivateConnection();
                        }
                    }
                    TypeFilterDaliPro filterDaliPro = TypeFilterDaliPro.All;
                    if (newApplication != null && newApplication.daliUnit != null)
                    {
                        if (newApplication.daliUnit.IotBoard) filterDaliPro = TypeFilterDaliPro.Iot2;
                        else filterDaliPro = TypeFilterDaliPro.Con4;
                    }
                    DaliUnitCenter.ReadDevices(Adapter.AdapterDevice.Professional, true, true, true, filterDaliPro);

                    if ((filterDaliPro & TypeFilterDaliPro.Iot2) == TypeFilterDaliPro.Iot2)
                    {
                        // Iot
                        if (newApplication != null && newApplication.daliUnit != null && newApplication.daliUnit.daliUnitProperties != null 
                            && newApplication.daliUnit.daliUnitProperties.ipAddress.Valid)
                        {
                            DaliCommunication.DaliUnitCenter.ReadDeviceByIpAddress(newApplication.daliUnit.daliUnitProperties.ipAddress.Text);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                result = false;
                errorOut.Report(exp);
            }
            return result;
        }
        /// <summary>
        /// Minimal stream import: it reads, links GUIDs and checks change combinations, but does no
        /// reconnect or device scan. It returns true only on the MirolorXmlFile state, and false on
        /// null input or on any exception.
        /// </summary>
        public bool     ReadXmlFromStream(Stream parStream)
        {
            bool result = false;

            if (parStream == null) return false;
            GuidConnectionContainer guidConnectionContainer = new GuidConnectionContainer();

            flagOpenAsTemplate = false;
            try
            {
                XmlFileSyrovioRead xmlFileSyrovioRead;

                xmlFileSyrovioRead = new XmlFileSyrovioRead();

                xmlFileSyrovioRead.Password = "FILE_PASSWORD_PLACEHOLDER";
                xmlFileSyrovioRead.Mode = XmlMode.CompactedDecryptPassword;

                xmlFileSyrovioRead.AddItem(new XmlFileItemRead(new XmlFileItemReadDelegate(DlgReadXmlAppApplication), guidConnectionContainer, "FileAppApplication", "AppApplication", 1));
                xmlFileSyrovioRead.ReadStream(parStream);
                guidConnectionContainer.Reconnect();
                AppApplicationCenter.CheckChangeCombination();
                if ((xmlFileSyrovioRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    result = true;
                }
            }
            catch (Exception exp)
            {
                result = false;
                errorOut.Report(exp);
            }
            return result;
        }
        /// <summary>
        /// Starts importing or saving the configuration stored on a controller disk. It acts only
        /// on disks with id 2 and a valid version of 1 or 2, and stores the handler and target name
        /// for DlgReadDiskResult. It returns false on every path, and the outcome arrives through
        /// the handler. For any other disk the handler is never called.
        /// </summary>
        public bool     ReadXmlConfigurationFromDevice(Disk parDisk, string parFileName, Progress parProgress, byte parProgressChannel, ApplicationReadFromDeviceResultHandler parDlgApplicationReadFromDevice)
        {
            if (parDisk != null)
            {
                if (parDisk.id.Wert == 2 && parDisk.version.Valid)
                {
                    // DaliPro
                    if (parDisk.version.Wert == 1 || parDisk.version.Wert == 2)
                    {
                        dlgApplicationReadFromDevice        = parDlgApplicationReadFromDevice;
                        dwonloadFIleToFielName              = parFileName;
                        // If the disk data is already present, the result is processed
                        // synchronously. Otherwise an asynchronous read is started, and it calls
                        // DlgReadDiskResult when it finishes.
                        if (parDisk.dataOk.Wert)
                        {
                            DlgReadDiskResult(parDisk, true, TypeDiskError.NoError);
                        }
                        else
                        {
                            parDisk.Read(parProgress, parProgressChannel, DlgReadDiskResult);
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Completion of a disk read. It frees the disk's temporary unit while keeping its adapter,
        /// then writes the data to a file or imports it. After an import it gives the actual
        /// application a live connection. The stored handler is called on every path, with
        /// flagNoData false.
        /// </summary>
        void DlgReadDiskResult(Disk parDisk, bool parOk, TypeDiskError parError)
        {
            bool        result = false;

            if (parOk && parDisk.dataOk.Wert)
            {
                DaliCommunication.Adapter.Adapter_Base  adapter = null;
                
                // The temporary unit's adapter is removed before the unit is closed and destroyed,
                // so the adapter survives. A LAN adapter's ping loop is stopped while the adapter
                // has no owner.
                DaliUnit_Base   daliUnit                    = parDisk.ProDaliUnit;
                if (daliUnit != null)
                {
                    adapter = daliUnit.RemoveAdapterForReuse();
                    Adapter_LAN adapterLan = adapter as Adapter_LAN;
                    if (adapterLan != null)
                    {
                        adapterLan.PingLoopStop();
                    }
                    daliUnit.Close();
                    daliUnit.Destroy();
                }


                // With a target file, version 1 and version 2 data are both written byte for byte,
                // and nothing is imported. Empty or null data, or any other version, leaves result
                // false.
                if (!string.IsNullOrEmpty(dwonloadFIleToFielName))
                {
                    result                                   = false;
                    switch (parDisk.version.Wert)
                    {
                        case 1:
                            if (parDisk.data != null && parDisk.data.Length > 0)
                            {
                                System.IO.File.WriteAllBytes(dwonloadFIleToFielName, parDisk.data);
                                result = true;
                            }
                            break;
                        case 2:
                            if (parDisk.data != null && parDisk.data.Length > 0)
                            {
                                System.IO.File.WriteAllBytes(dwonloadFIleToFielName, parDisk.data);
                                result = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Without a target file, version 1 goes through the legacy importer and
                    // version 2 through ReadXmlByteStream with reconnect. Other versions leave
                    // result false.
                    switch (parDisk.version.Wert)
                    {
                        case 1:
                            result                                   = ReadAndImportXmlByteStream_v1(parDisk.data);
                            break;
                        case 2:
                            result                                   = ReadXmlByteStream(parDisk.data, true);
                            break;
                        default:
                            break;
                    }
                    if (result)
                    {

                        AppApplication actualApplication = GetActualApplication();
                        if (actualApplication != null)
                        {

                            // A USB adapter that is already online needs only an online
                            // announcement. In every other case the adapter taken from the
                            // temporary unit is attached to the actual application's unit, which
                            // then goes online, and a LAN ping loop is restarted.
                            if (actualApplication.daliUnit != null && actualApplication.daliUnit.adapter != null
                                && actualApplication.daliUnit.adapter.XmlName == "Adapter_USB" && actualApplication.daliUnit.IsOnline())
                            {
                                actualApplication.daliUnit.adapter.SendChangeMessage("isOnline");
                                actualApplication.daliUnit.GoOnline();
                            }
                            else
                            {
                                actualApplication.daliUnit.SetAdapter(adapter);
                                actualApplication.daliUnit.adapter.SendChangeMessage("isOnline");
                                actualApplication.daliUnit.GoOnline();

                                Adapter_LAN adapterLan = adapter as Adapter_LAN;
                                if (adapterLan != null)
                                {
                                    adapterLan.PingLoopStart();
                                }
                            }
                        }
                    }
                }
            }
            if (dlgApplicationReadFromDevice != null)
            {
                dlgApplicationReadFromDevice(parDisk, result, false);
            }
        }
        /// <summary>
        /// Starts reading the active project from an IoT controller over FileTransfer. It stores
        /// the progress target, handler and optional target file in fields, then requests the first
        /// "osrdpc2u" file name in "ActiveProject/". If the request is accepted, it arms a timeout
        /// check with delay 2000 and returns true. Otherwise it returns false, and the handler is
        /// not called.
        /// </summary>
        public bool     ReadXmlConfigurationFromIotDevice(FileTransfer parFileTransfer, Progress parProgress, byte parProgressChannel, ApplicationReadFromDeviceResultHandler parDlgApplicationReadFromDevice, string parDwonloadFIleToFielName)
        {
            if (parFileTransfer != null)
            {
                downloadFileTransfer                        = parFileTransfer;
                downloadFileProgress                        = parProgress;
                downloadFileProgressChannel                 = parProgressChannel;
                dlgApplicationReadFromDevice                = parDlgApplicationReadFromDevice;
                dwonloadFIleToFielName                      = parDwonloadFIleToFielName;
                if (downloadFileTransfer.GetFileName("ActiveProject/", "osrdpc2u", 0, DlgFileTransferFileNameResult)) 
                {
                    downloadFileTransferCheckTimeOut            = false;
                    ChangeMessageCenter.AddRecallHandler(2000, DlgFileNameCheckTimeOut);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reply to the file-name request. It first marks that a reply arrived, which disables the
        /// timeout. An empty name reports (null, false, true), meaning the controller holds no
        /// project. A started data read returns here and DlgFileTransferRead reports later. Every
        /// other case reports (null, false, false).
        /// </summary>
        void DlgFileTransferFileNameResult(bool parOk, int parIndex, string parFileName, uint parFileSize)
        {
            downloadFileTransferCheckTimeOut = true;
            if (parOk && downloadFileTransfer != null)
            {
                if (string.IsNullOrEmpty(parFileName))
                {
                    if (dlgApplicationReadFromDevice != null)
                    {
                        dlgApplicationReadFromDevice(null, false, true);
                    }
                    return;
                }
                if (downloadFileTransfer.ReadFileData("ActiveProject/" + parFileName, DlgFileTransferRead, downloadFileProgress, downloadFileProgressChannel))
                {
                    return;
                }
            }
            if (dlgApplicationReadFromDevice != null)
            {
                dlgApplicationReadFromDevice(null, false, false);
            }
        }
        /// <summary>
        /// Runs once after the delay given in ReadXmlConfigurationFromIotDevice. It acts only if no
        /// file-name reply has arrived: it logs an error, reports failure, and clears the transfer,
        /// progress and handler fields. A reply that comes later then finds these fields empty.
        /// </summary>
        void DlgFileNameCheckTimeOut(Object tag1, Object tag2, Object tag3)
        {
            if (!downloadFileTransferCheckTimeOut)
            {
                string info = Resource.GetString("IDS_E_NoConnectionPossible");
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.DISPLAY, info);
                if (dlgApplicationReadFromDevice != null)
                {
                    dlgApplicationReadFromDevice(null, false, false);
                }
                downloadFileTransfer = null;
                downloadFileProgress = null;
                dlgApplicationReadFromDevice = null;
            }
        }
        /// <summary>
        /// Completion of the file data read. On success the stream is imported with reconnect, or
        /// written to dwonloadFIleToFielName when that is set. The item is closed whenever it
        /// exists, and the handler gets the result. On failure the handler gets false. parErrorId
        /// is not used.
        /// </summary>
        void DlgFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem, byte parErrorId)
        {
            if (parOk)
            {
                // Ok
                bool result = false;
                if (parFileTransferReadItem != null)
                {
                    if (parFileTransferReadItem.memoryStream != null)
                    {
                        if (string.IsNullOrEmpty(dwonloadFIleToFielName))
                        {
                            result = ReadXmlMemoryStream(parFileTransferReadItem.memoryStream, true);
                        }
                        else
                        {
                            result = parFileTransferReadItem.WriteIntoFile(dwonloadFIleToFielName);
                        }
                    }
                    parFileTransferReadItem.CloseItem();
                }
                if (dlgApplicationReadFromDevice != null)
                {
                    dlgApplicationReadFromDevice(null, result, false);
                }
            }
            else
            {
                // Error
                if (dlgApplicationReadFromDevice != null)
                {
                    dlgApplicationReadFromDevice(null, false, false);
                }
            }
        }
        /// <summary>
        /// Handler for direct messages from the global unit container. When an isOnline value
        /// changes on an adapter whose unit is a DaliUnitProfessional_4P_4R, every application
        /// reactivates its connection. Unless auto-connection is disabled by option, an online unit
        /// with no linked application gets a new application.
        /// </summary>
        public void DlgDirectMessageDaliUnitContainer(ChangeMessage message)
        {
            AppApplication application = null;
            if (message.type == TypeMessage.ChangeValue && message.name == "isOnline")
            {
                Adapter_Base adapter = message.element as Adapter_Base;
                if (adapter != null)
                {
                    DaliUnit_BaseExtended daliUnit = adapter.daliUnit as DaliUnit_BaseExtended;
                    if (daliUnit != null && daliUnit.XmlName == "DaliUnitProfessional_4P_4R")
                    {
                        for (int i = 0; i < Count; i++)
                        {
                            application = this.GetElement(i) as AppApplication;
                            if (application != null)
                            {
                                application.ReaktivateConnection();
                            }
                        }

                        if (!Options.GetOptionBool("disableApplicationAutoConnection"))
                        {
                            // A unit links to at most the application found by its user lookup. A
                            // new one is created only when that lookup is empty and the adapter
                            // reports online.
                            application = daliUnit.UserGetElementByXmlName("AppApplication") as AppApplication;

                            if (application == null && daliUnit.adapter != null && daliUnit.adapter.isOnline.Wert)
                            {
                                application = new AppApplication(daliUnit);
                                AddWithFilter(application);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Makes sure every unit in the global container has an application. It creates one for
        /// each unit whose user lookup finds none. The 'as' cast gives null for units that are not
        /// DaliUnit_Professional_4P_4R, and that null is passed to the constructor.
        /// </summary>
        public void     CaptureDaliUnits()
        {
            foreach (DaliUnit_Base b in DaliUnitCenter.daliUnitContainer)
            {
                AppApplication application = b.UserGetElementByXmlName("AppApplication") as AppApplication;
                if (application == null)
                {
                    application = new AppApplication(b as DaliUnit_Professional_4P_4R);
                    AddWithFilter(application);
                }
            }
        }
        /// <summary>
        /// Adds an application so that only changes to the listed properties, such as titel,
        /// isOnline, changed or fileName, are forwarded from it to this container. The filter list
        /// is built once and shared. Null is ignored.
        /// </summary>
        public void     AddWithFilter(AppApplication application)
        {
            if (application != null)
            {
                if (changeMessageFilterApplication == null)
                {
                    changeMessageFilterApplication      = new StringContainer();
                    changeMessageFilterApplication.Add("titel");
                    changeMessageFilterApplication.Add("toString");
                    changeMessageFilterApplication.Add("isOnline");
                    changeMessageFilterApplication.Add("isAvailable");
                    changeMessageFilterApplication.Add("lineVoltage");
                    changeMessageFilterApplication.Add("changed");
                    changeMessageFilterApplication.Add("fileName");
                }
                Add(application, TypeMessageFilter.ChangeMessageFilterPositiv, changeMessageFilterApplication);
            }
        }

        /// <summary>
        /// Returns the first element, by index order, whose flagOpenAsTemplate is false, or null.
        /// Templates loaded with ReadXmlFile(..., true, ...) therefore never become the actual
        /// application.
        /// </summary>
        public AppApplication GetActualApplication()
        {
            for (int i = 0; i < Count; i++)
            {
                AppApplication test = GetElement(i) as AppApplication;
                if (test != null && !test.flagOpenAsTemplate)
                {
                    return test;
                }
            }
            return null;
        }
        /// <summary>
        /// Counts only applications marked onlyTemplate. Example: templates at positions 1 and 3
        /// give position 3 for parIndex 1. A negative or too-large index returns null.
        /// </summary>
        public AppApplication GetTemplateApplication(int parIndex)
        {
            int counter = 0;
            for (int i = 0; i < Count; i++)
            {
                AppApplication test = GetElement(i) as AppApplication;
                if (test != null && test.onlyTemplate.Wert)
                {
                    if (counter == parIndex)
                    {
                        return test;
                    }
                    counter++;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches the region containers of all onlyTemplate applications except
        /// parNotThisApplication, and returns the first region with that GUID, or null.
        /// </summary>
        public ViewBoxRegion GetTemplateByGuid(string parGuid, AppApplication parNotThisApplication)
        {
            for (int i = 0; i < Count; i++)
            {
                AppApplication test = GetElement(i) as AppApplication;
                if (test != null && test.onlyTemplate.Wert && test != parNotThisApplication)
                {
                    ViewBoxRegion region = test.viewBoxRegionContainer.GetElementByGuid(parGuid) as ViewBoxRegion;
                    if (region != null) return region;
                }
            }
            return null;
        }
        /// <summary>
        /// Project templates will be loaded from the executables folder \\Profile
        /// Missing templates or outdated version will be loaded and old once deleted.
        /// </summary>
        public void     UpdateLoadTemplate()
        {
            UpdateLoadTemplate(null);
        }
        /// <summary>
        /// Project templates will be loaded from the executables folder \\Profile
        /// Missing templates or outdated version will be loaded and old once deleted.
        /// For parameter (parLoadFileName != null) a special version will be loaded even for the same date time information
        /// and not deleted.
        /// </summary>
        /// <param name="parLoadFileName"></param>
        public bool     UpdateLoadTemplate(string parLoadFileName)
        {
            bool        changed = false;
            try
            {
                string  path;
                bool    flagProfile = false;
                StringContainer pathContainer       = new StringContainer();
                string[]        tempParts;
                string      languagePart             = "xx";
                // If a Profile folder exists, Profile and an optional ProfileUser folder are
                // scanned with language filtering. Otherwise only the Template folder is scanned,
                // and every file in it matches.
                path = System.IO.Path.Combine(PathUtil.GetBasePath(), "Profile");
                if (System.IO.Directory.Exists(path))
                {
                    pathContainer.Add(path);
                    flagProfile         = true;
                    // Learn actual language
                    tempParts = ResourceManager.Language.Split('-');
                    if (tempParts != null && tempParts.Length > 0)
                    {
                        languagePart = tempParts[0];
                    }
                    path = System.IO.Path.Combine(PathUtil.GetBasePath(), "ProfileUser");
                    if (System.IO.Directory.Exists(path))
                    {
                        pathContainer.Add(path);
                    }
                }
                else
                {
                    path = System.IO.Path.Combine(PathUtil.GetBasePath(), "Template");
                    pathContainer.Add(path);
                }
                StringContainer fileNames = new StringContainer();
                for (int si = 0; si < pathContainer.Count; si++)
                {
                    path = pathContainer[si];
                    if (System.IO.Directory.Exists(path))
                    {
                        string[] tempFileNames = System.IO.Directory.GetFiles(path, "*.osrdpc2p", System.IO.SearchOption.TopDirectoryOnly);
                        bool matchLanguage;
                        foreach (string fileName in tempFileNames)
                        {
                            matchLanguage = false;
                            if (flagProfile)
                            {
                                // Language check on the second-to-last dot-separated part of the
                                // full path, split at '_'. Example: "Office_de.osrdpc2p" gives
                                // "Office" and "de", which matches language "de" only. A name with
                                // no '_' or with two or more, such as "Big_Office_de", always
                                // matches. Dots or underscores in folder names change the split.
                                tempParts = fileName.Split('.');
                                if (tempParts != null && tempParts.Length >= 2)
                                {
                                    tempParts = tempParts[tempParts.Length - 2].Split('_');
                                    if (tempParts != null && tempParts.Length == 2)
                                    {
                                        if (string.Compare(languagePart, tempParts[tempParts.Length - 1], true) == 0)
                                        {
                                            matchLanguage = true;
                                        }
                                    }
                                    else
                                    {
                                        matchLanguage = true;
                                    }
                                }
                            }
                            else
                            {
                                matchLanguage = true;
                            }
                            if (matchLanguage)
                            {
                                fileNames.Add(fileName);
                            }
                        }
                    }
                }
                // Delete not more used templates
                for (int i = Count - 1; i >= 0; i--)
                {
                    AppApplication application = GetElement(i) as AppApplication;
                    if (application != null && application.onlyTemplate.Wert)
                    {
                        // A loaded template whose file is still on disk stays loaded, and that
                        // file is removed from the load list so it is not read twice. A loaded
                        // template whose file is no longer listed is destroyed.
                        if (fileNames.Exist(application.fileName.Text))
                        {
                            fileNames.Remove(application.fileName.Text);
                        }
                        else
                        {
                            application.Destroy();
                        }
                    }
                }
                // Load presents
                for (int i = 0; i < fileNames.Count; i++)
                {
                    // Each candidate is first probed for the onlyTemplate attribute, and only real
                    // templates are opened. The new application is taken to be the last element,
                    // because ReadXmlFile appends.
                    if (ProjectFileReadTemplateInfo(fileNames[i]))
                    {
                        if (ReadXmlFile(fileNames[i], true, false, false))
                        {
                            AppApplication application = GetElement(Count - 1) as AppApplication;
                            if (application != null)
                            {
                                // The file named by the caller is forced in, so a same-GUID copy
                                // that is already loaded is replaced even if it is newer.
                                bool forceNotDelete = false;
                                if (string.Compare(fileNames[i], parLoadFileName) == 0)
                                {
                                    // This not must earseased
                                    forceNotDelete = true;
                                }
                                changed |= SynchronizeTemplateVersion(application, forceNotDelete);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return changed;
        }
        /// <summary>
        /// Resolves loaded applications that share a non-empty GUID with the newly loaded one.
        /// Forced mode always drops the existing copy. Otherwise the save timestamps decide which
        /// copy is destroyed and has its file deleted. It then gives colliding view regions a fresh
        /// GUID. It returns true only if a file delete succeeded.
        /// </summary>
        private bool    SynchronizeTemplateVersion(AppApplication parLoadApplication, bool parForceNotDelete)
        {
            bool    result = false;
            if (parLoadApplication != null)
            {
                int     check;
                string  tempFileName;
                for (int index = 0; index < Count; index++)
                {
                    AppApplication existsApplication = GetElement(index) as AppApplication;
                    if (existsApplication != null && existsApplication != parLoadApplication && !string.IsNullOrEmpty(existsApplication.guid.Text) && existsApplication.guid.Text == parLoadApplication.guid.Text)
                    {
                        try
                        {
                            if (parForceNotDelete)
                            {
                                // Delete exists and use the loaded
                                tempFileName            = existsApplication.fileName.Text;
                                existsApplication.Destroy();
                                try
                                {
                                    System.IO.File.Delete(tempFileName);
                                    result              = true;
                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                // Per the two branches, a negative value treats the loaded copy as
                                // older than the existing one, and zero or positive treats the
                                // existing copy as older. Exactly one branch runs for each match.
                                check = parLoadApplication.CompareLastSaveDateTime(existsApplication.dateLastSave.Text, existsApplication.timeLastSave.Text);
                                if (check < 0)
                                {
                                    // The loaded is out of version - very strange but maybe ok - delete it
                                    tempFileName        = parLoadApplication.fileName.Text;
                                    parLoadApplication.Destroy();
                                    try
                                    {
                                        System.IO.File.Delete(tempFileName);
                                        result          = true;
                                    }
                                    catch
                                    {

                                    }
                                }
                                if (check >= 0)
                                {
                                    // The actual can delete
                                    tempFileName        = existsApplication.fileName.Text;
                                    existsApplication.Destroy();
                                    try
                                    {
                                        System.IO.File.Delete(tempFileName);
                                        result          = true;
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                // With more than one application loaded, any region of the loaded template whose
                // GUID already exists in another template gets a new random GUID, so
                // GetTemplateByGuid stays unambiguous.
                if (Count > 1)
                {
                    for (int regionIndex = 0; regionIndex < parLoadApplication.viewBoxRegionContainer.Count; regionIndex++)
                    {
                        ViewBoxRegion region = parLoadApplication.viewBoxRegionContainer.GetElement(regionIndex) as ViewBoxRegion;
                        if (region != null && GetTemplateByGuid(region.guid.Text, parLoadApplication) != null)
                        {
                            Guid newGuid = Guid.NewGuid();
                            region.guid.ValidText = newGuid.ToString();
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Reads a file only to learn whether it is marked as a template, using the callback below
        /// and no GUID container. It returns the onlyTemplate attribute when the reader reports
        /// MirolorXmlFile. It returns false for non-templates, for files without the attribute and
        /// on any exception.
        /// </summary>
        public bool     ProjectFileReadTemplateInfo(string parFileName)
        {
            tempOnlyTemplate            = false;
            try
            {
                XmlFileSyrovioRead xmlFileSyrovioRead;
                xmlFileSyrovioRead = new XmlFileSyrovioRead();
                xmlFileSyrovioRead.Password = "FILE_PASSWORD_PLACEHOLDER";
                xmlFileSyrovioRead.Mode = XmlMode.CompactedDecryptPassword;
                xmlFileSyrovioRead.AddItem(new XmlFileItemRead(new XmlFileItemReadDelegate(DlgReadXmlAppApplicationTemplateInfos), null, "FileAppApplication", "AppApplication", 1));
                xmlFileSyrovioRead.ReadFile(parFileName);
                if ((xmlFileSyrovioRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    return tempOnlyTemplate;
                }
            }
            catch
            {
            }
            return false;
        }
        void DlgReadXmlAppApplicationTemplateInfos(XmlReader reader, XmlFileItemRead parItemRead)
        {
            try
            {
                if (parItemRead != null)
                {
                    bool temp = false;
                    // tempOnlyTemplate changes only when the attribute parses. With several
                    // elements in one file, the last one that has the attribute decides.
                    if (reader.Xml.ReadAttrBoolX("onlyTemplate", ref temp))
                    {
                        tempOnlyTemplate = temp;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes all projects that are not templates from the container
        /// and creates a new project as for user starting.
        /// </summary>
        public void WebProjectNew(ref AppApplication parApplication)
        {
            for (int index = Count - 1; index >= 0; index--)
            {
                AppApplication test = GetElement(index) as AppApplication;
                if (test != null)
                {
                    if (test.onlyTemplate == null || !test.onlyTemplate.Wert)
                    {
                        // The first internal LAN adapter from a destroyed project is kept in the
                        // static reuseAdapter, and only when no adapter is stored there yet.
                        // Adapters that are not internal are dropped with their project.
                        if (AppApplication.reuseAdapter == null && test.daliUnit != null)
                        {
                            Adapter_LAN adapter = test.daliUnit.RemoveAdapterForReuse() as Adapter_LAN;
                            if (adapter != null && adapter.flagInternalAdapter)
                            {
                                AppApplication.reuseAdapter = adapter;
                            }
                        }
                        test.Destroy();
                    }
                }
            }
            // Selection is cleared before the new project exists, so listeners do not keep
            // pointing at destroyed applications.
            BroadcastMessageCenter.Send(this, "selectAppApplication", null);
            parApplication                                      = new AppApplication();
            parApplication.ClearApplication();
            // The web project starts with 2 ports and no relays. The default configuration is
            // built with the arguments false, true.
            parApplication.AddDefaultDevices(2, 0);
            parApplication.defaultParameter.MakeDefaultConfiguration(false, true);
            parApplication.applicationOptions.SetDefaultOptions();

            DateTime date                                       = DateTime.Now;
            // Local creation date as year.MM.dd and time as HH:mm:ss. The UTC stamp below uses
            // dots and a space with a trailing Z, unlike the ISO form with dashes and T in
            // HandlingNew.
            parApplication.dateCreate.ValidText                 = date.Year.ToString() + "." + date.Month.ToString("00") + "." + date.Day.ToString("00");
            parApplication.timeCreate.ValidText                 = date.Hour.ToString("00") + ":" + date.Minute.ToString("00") + ":" + date.Second.ToString("00");
            date = date.ToUniversalTime();
            parApplication.dateTimeUtcCreate.ValidText                 = date.ToString("yyyy'.'MM'.'dd' 'HH':'mm':'ss'Z'");

            Guid newGuid                                        = Guid.NewGuid();
            parApplication.guid.ValidText                       = newGuid.ToString();

            // AutoTitel names the project from the base "App". The project is then added with the
            // change filter, connects to its fixed IP address and starts the reconnect timer.
            AutoTitel(parApplication, "App", true, true);
            AddWithFilter(parApplication);
            parApplication.AutoConnectToFixIpAddress(true);
            WebAutoRecconnectStart();
            parApplication.simpleDesign.ValidWert = true;

            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start new Projekt");
            BroadcastMessageCenter.Send(this, "actualAppApplication", parApplication, parApplication);
        }
        /// <summary>
        /// Replaces all non-template projects with the one in parFileName. If the read fails, it
        /// falls back to WebProjectNew, which repeats the teardown and broadcast. It returns true
        /// only when the file was read. On success the loaded project is taken to be the last
        /// element.
        /// </summary>
        public bool WebProjectFileLoad(string parFileName, ref AppApplication parApplication)
        {
            bool result = false;
            for (int index = Count - 1; index >= 0; index--)
            {
                AppApplication test = GetElement(index) as AppApplication;
                if (test != null)
                {
                    if (test.onlyTemplate == null || !test.onlyTemplate.Wert)
                    {
                        if (AppApplication.reuseAdapter == null && test.daliUnit != null)
                        {
                            Adapter_LAN adapter = test.daliUnit.RemoveAdapterForReuse() as Adapter_LAN;
                            if (adapter != null && adapter.flagInternalAdapter)
                            {
                                AppApplication.reuseAdapter = adapter;
                            }
                        }
                        test.Destroy();
                    }
                }
            }
            if (ReadXmlFile(parFileName, false, false, false))
            {
                parApplication      = GetElement(Count - 1) as AppApplication;
                result              = true;
            }
            else
            {
                WebProjectNew(ref parApplication);
            }
            // Runs on both paths, so after the fallback the new project gets a second auto-connect
            // and a second actualAppApplication broadcast.
            parApplication.AutoConnectToFixIpAddress(true);
            WebAutoRecconnectStart();
            BroadcastMessageCenter.Send(this, "actualAppApplication", parApplication, parApplication);
            return result;
        }

        /// <summary>
        /// Reads only the header attributes of a project file into a TypeProjectInfo, without
        /// adding anything to the container. It returns null on any exception or when the reader
        /// does not report MirolorXmlFile.
        /// </summary>
        public TypeProjectInfo WebProjectFileReadInfo(string parFileName)
        {
            try
            {
                XmlFileSyrovioRead xmlFileSyrovioRead;
                xmlFileSyrovioRead = new XmlFileSyrovioRead();
                xmlFileSyrovioRead.Password = "FILE_PASSWORD_PLACEHOLDER";
                xmlFileSyrovioRead.Mode = XmlMode.CompactedDecryptPassword;
                xmlFileSyrovioRead.AddItem(new XmlFileItemRead(new XmlFileItemReadDelegate(DlgReadXmlAppApplicationInfos), null, "FileAppApplication", "AppApplication", 1));
                xmlFileSyrovioRead.ReadFile(parFileName);
                if ((xmlFileSyrovioRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) == XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                {
                    return tempProjectInfoRead;
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Creates a fresh info object for each element and copies attributes that are present. It
        /// renames some of them: titel becomes name, lastUsedVersion becomes swVersion,
        /// simpleDesign becomes webUiCompatible, onlyTemplate becomes isProfileProject and fileName
        /// becomes lastFileName. Missing attributes keep their empty or false defaults.
        /// </summary>
        void    DlgReadXmlAppApplicationInfos(XmlReader reader, XmlFileItemRead parItemRead)
        {
            try
            {
                if (parItemRead != null)
                {
                    string text = string.Empty;
                    tempProjectInfoRead = new TypeProjectInfo();
                    if (reader.Xml.ReadAttrString("guid", ref text)) tempProjectInfoRead.guid = text;
                    if (reader.Xml.ReadAttrString("titel", ref text)) tempProjectInfoRead.name = text;
                    if (reader.Xml.ReadAttrString("comment", ref text)) tempProjectInfoRead.comment = text;
                    if (reader.Xml.ReadAttrString("lastUsedVersion", ref text)) tempProjectInfoRead.swVersion = text;

                    bool flag = false;
                    if (reader.Xml.ReadAttrBoolX("simpleDesign", ref flag)) tempProjectInfoRead.webUiCompatible = flag;
                    if (reader.Xml.ReadAttrBoolX("onlyTemplate", ref flag)) tempProjectInfoRead.isProfileProject = flag;

                    if (reader.Xml.ReadAttrString("dateCreate", ref text)) tempProjectInfoRead.dateCreate = text;
                    if (reader.Xml.ReadAttrString("timeCreate", ref text)) tempProjectInfoRead.timeCreate = text;
                    if (reader.Xml.ReadAttrString("dateLastSave", ref text)) tempProjectInfoRead.dateLastSave = text;
                    if (reader.Xml.ReadAttrString("timeLastSave", ref text)) tempProjectInfoRead.timeLastSave = text;
                    if (reader.Xml.ReadAttrString("dateUpload", ref text)) tempProjectInfoRead.dateUpload = text;
                    if (reader.Xml.ReadAttrString("timeUpload", ref text)) tempProjectInfoRead.timeUpload = text;
                    if (reader.Xml.ReadAttrString("guidUpload", ref text)) tempProjectInfoRead.guidUpload = text;
                    if (reader.Xml.ReadAttrString("fileName", ref text)) tempProjectInfoRead.lastFileName = text;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Add the filename to the file table with guid.
        /// </summary>
        /// <param name="parFileName">Filename with all file extensions</param>
        /// <returns>guid of the file name</returns>
        public string  GuidFileTableAddFileName(string parFileName)
        {
            if (string.IsNullOrEmpty(parFileName)) return null;
            // An existing name returns its stored GUID, so one file name never gets two entries.
            // Null or empty names return null.
            string result = GuidFileTableGetGuid(parFileName);
            if (string.IsNullOrEmpty(result))
            {
                if (guidFileTableList == null) guidFileTableList = new List<TypeGuidFileItem>();
                result = System.Guid.NewGuid().ToString();
                TypeGuidFileItem test = new TypeGuidFileItem(result, parFileName);
                guidFileTableList.Add(test);
            }
            return result;
        }
        /// <summary>
        /// Rename the file name in the file table
        /// </summary>
        /// <param name="parGuid"></param>
        /// <param name="parNewFileName"></param>
        public void     GuidFileTableRenameFileName(string parGuid, string parNewFileName)
        {
            // Every entry with that GUID is renamed. Nothing happens when either argument is empty
            // or the table is missing.
            if (string.IsNullOrEmpty(parGuid) || string.IsNullOrEmpty(parNewFileName)) return;

            if (guidFileTableList != null)
            {
                for (int i = 0; i < guidFileTableList.Count; i++)
                {
                    if (guidFileTableList[i].guid == parGuid)
                    {
                        guidFileTableList[i].fileName = parNewFileName;
                    }
                }
            }
        }
        /// <summary>
        /// Gets the corresponding guid for the filename or an empty string if not exists
        /// </summary>
        /// <param name="parFileName">Filename with extentions</param>
        /// <returns>guid or empty string</returns>
        public string GuidFileTableGetGuid(string parFileName)
        {
            if (guidFileTableList == null) return string.Empty;
            for (int i = 0; i < guidFileTableList.Count; i++)
            {
                // Exact, case-sensitive match on the stored name. The first matching entry wins.
                if (guidFileTableList[i].fileName == parFileName) return guidFileTableList[i].guid;
            }
            return string.Empty;
        }
        /// <summary>
        /// Reverse lookup of GuidFileTableGetGuid. It returns an empty string when the table is
        /// missing or no entry has that GUID.
        /// </summary>
        public string GuidFileTableGetFileName(string parGuid)
        {
            if (guidFileTableList == null) return string.Empty;
            for (int i = 0; i < guidFileTableList.Count; i++)
            {
                if (guidFileTableList[i].guid == parGuid) return guidFileTableList[i].fileName;
            }
            return string.Empty;
        }
        /// <summary>
        /// Delete entry with guid
        /// </summary>
        /// <param name="parGuid"></param>
        public void     GuidFileTableDeleteItem(string parGuid)
        {
            // Removes only the first entry with that GUID and stops there.
            if (guidFileTableList != null)
            {
                for (int i = 0; i < guidFileTableList.Count; i++)
                {
                    if (guidFileTableList[i].guid == parGuid)
                    {
                        guidFileTableList.RemoveAt(i);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Header data filled by DlgReadXmlAppApplicationInfos. Every string defaults to empty, so
        /// callers do not need null checks for missing attributes.
        /// </summary>
        public class TypeProjectInfo
        {
            public bool webUiCompatible;
            public bool isProfileProject;
            public string guid = string.Empty;
            public string name = string.Empty;
            public string comment = string.Empty;
            public string swVersion = string.Empty;
            public string lastFileName = string.Empty;
            public string dateCreate = string.Empty;
            public string timeCreate = string.Empty;
            public string dateLastSave = string.Empty;
            public string timeLastSave = string.Empty;
            public string dateUpload = string.Empty;
            public string timeUpload = string.Empty;
            public string guidUpload = string.Empty;
        }
        public class TypeGuidFileItem
        {
            public string guid = string.Empty;
            public string fileName = string.Empty;
            public TypeGuidFileItem(string parGuid, string parFileName)
            {
                guid = parGuid;
                fileName = parFileName;
            }
        }
        /// <summary>
        /// Completion callback for device downloads. parDisk is null for IoT file transfers, and
        /// flagNoData is true only when the controller reports no project file name.
        /// </summary>
        public delegate void ApplicationReadFromDeviceResultHandler(Disk parDisk, bool parResult, bool flagNoData);
        /// <summary>
        /// After language change all templates have to be newly loaded
        /// </summary>
        /// <param name="parLanguage"></param>
        public void     SetLanguage(string parLanguage)
        {
            ResourceManager.Language = parLanguage;
            // Reloading also destroys loaded templates whose file no longer passes the new
            // language filter.
            UpdateLoadTemplate();
        }
        public void     WebAutoRecconnectStart()
        {
            if (webAutoRecconnectTimer == null)
            {
                // First tick after 10000 and then every 10000. Because the field is checked for
                // null, repeated calls never create a second timer.
                webAutoRecconnectTimer = new System.Threading.Timer(DlgWebAutoRecconnect, null, 10000, 10000);
            }
        }
        /// <summary>
        /// Timer callback. System.Threading.Timer runs it on a thread-pool thread, not the UI
        /// thread. It asks the actual application, if there is one, to reconnect to its fixed IP
        /// address with the argument false.
        /// </summary>
        void DlgWebAutoRecconnect(object state)
        {
            AppApplication application = GetActualApplication();
            if (application != null)
            {
                application.AutoConnectToFixIpAddress(false);
            }
        }
        #region Cloud
        /// <summary>
        /// Opens a zip archive: it extracts it into parTempFolder and picks a project file and an
        /// optional device list. It replaces the non-template projects of the global container with
        /// the project, or creates a new project when the archive has none or parNewProject is set.
        /// It returns the resulting actual application, or null when extraction or reading fails.
        /// </summary>
        public AppApplication ReadCloudDataFile(string parTempFolder, string parPathFileName, bool parImportLastDeviceSearch, bool parNewProject, bool parFlagReconnect)
        {
            bool                            flagNewActualFile = parNewProject;
            string                          actualFileName = null;
            string                          deviceFileName = null;

            AppApplication resultApplication;
            AppApplicationContainer         appApplicationContainer = AppApplicationCenter.applicationContainer;

            try
            {
                // ZipFile.ExtractToDirectory throws when a target file already exists, so the
                // folder should be empty. Any failure shows a message and returns null.
                ZipFile.ExtractToDirectory(parPathFileName, parTempFolder);
            }
            catch
            {
                MessageBox.Show("Read data not possible");
                return null;
            }

            try
            {
                System.IO.DirectoryInfo di = new DirectoryInfo(parTempFolder);
                foreach (FileInfo fi in di.GetFiles())
                {
                    if (!flagNewActualFile)
                    {
                        // Extensions are compared case-sensitively. If several project files are
                        // present, the last one enumerated wins.
                        if (fi.Extension == ".osrdpc2u" || fi.Extension == ".osrdpc2")
                        {
                            actualFileName = fi.FullName;
                        }
                    }
                    if (parImportLastDeviceSearch)
                    {
                        if (string.Compare(fi.Name, "DaliDevice.xml", true) == 0)
                        {
                            deviceFileName = fi.FullName;
                        }
                    }
                }
            }
            catch
            {
            }
            if (actualFileName != null)
            {
                // Works on the global AppApplicationCenter.applicationContainer. Templates
                // survive, and every other project is destroyed before the archive's project is
                // read.
                for (int index = appApplicationContainer.Count - 1; index >= 0; index--)
                {
                    AppApplication test = appApplicationContainer.GetElement(index) as AppApplication;
                    if (test != null)
                    {
                        if (test.onlyTemplate == null || !test.onlyTemplate.Wert)
                        {
                            test.Destroy();
                        }
                    }
                }
                if (!appApplicationContainer.ReadXmlFile(actualFileName, false, parFlagReconnect, false))
                {
                    return null;
                }
            }
            else
            {
                // With no project file, a new project is created without dialogs, with the IoT
                // default argument set to true.
                appApplicationContainer.HandlingNew(false, false, true);
            }
            resultApplication = appApplicationContainer.GetActualApplication();
            if (resultApplication != null)
            {
                // The file name is cleared, so the project from the archive is not saved back over
                // any path.
                resultApplication.fileName.Clear();
                BroadcastMessageCenter.Send(this, "actualAppApplication", resultApplication, resultApplication);
            }
            if (deviceFileName != null && resultApplication != null)
            {
                bool ok = false;
                // Device data is imported only when a "DaliDevice.xml" was found
                // (case-insensitive) and parImportLastDeviceSearch was set. The ok flag it returns
                // is not checked.
                resultApplication.ImportDeviceDataFromFile(deviceFileName, ref ok, true);
            }
            return resultApplication;
        }
        #endregion
        public void     Init()
        {
            storeLastBroadcastMessage       = new StoreLastBroadcastMessage();
        }

        /// <summary>
        /// Convenience overload without the download checkbox. The checkbox result is discarded.
        /// </summary>
        public static DaliUnit_BaseExtended       SelectDaliUnit(AppApplication parActualApplication, ValidString parPreferSerialNumber, bool parIgnoreExistingConnection, TypeFilterDaliPro parFilterDaliPro)
        {
            bool check = false;
            return SelectDaliUnit(parActualApplication, parPreferSerialNumber, parIgnoreExistingConnection, parFilterDaliPro, false, ref check);
        }
        /// <summary>
        /// Lets the user choose a controller. Offline units that no application uses are destroyed,
        /// and the devices are rescanned. The actual application's unit is returned at once if it
        /// is online. Otherwise the preferred serial number is tried, and then the selection dialog
        /// is shown. It returns null on cancel.
        /// </summary>
        public static DaliUnit_BaseExtended      SelectDaliUnit(AppApplication parActualApplication, ValidString parPreferSerialNumber, bool parIgnoreExistingConnection, TypeFilterDaliPro parFilterDaliPro, bool parDownloadFileVisible, ref bool parDownloadFileChecked)
        {
            DaliUnit_BaseExtended result            = null;
            // Unless the existing connection is ignored, the scan filter is replaced by the actual
            // application's controller type.
            if (!parIgnoreExistingConnection && parActualApplication != null)
            {
                parFilterDaliPro                    = parActualApplication.DaliProType;
            }
            SelectDaliUnitForm  selectDialog;
            
            if (DaliUnitCenter.daliUnitContainer != null)
            {
                // Runs backward because Destroy may remove the unit from the global container.
                // Only units that are offline and have no linked application are dropped.
                for (int i = DaliUnitCenter.daliUnitContainer.Count - 1; i >= 0; i--)
                {
                    DaliUnit_BaseExtended daliUnit = DaliUnitCenter.daliUnitContainer.GetElement(i) as DaliUnit_BaseExtended;
                    if (daliUnit != null && !daliUnit.IsOnline() && daliUnit.UserGetElementByXmlName("AppApplication") == null)
                    {
                        daliUnit.Destroy();
                    }
                }
            }

            DaliUnitCenter.ReadDevices(Adapter.AdapterDevice.Professional, true, true, true, parFilterDaliPro);

            if (parActualApplication != null && parActualApplication.daliUnit != null && parActualApplication.daliUnit.IsOnline()) return parActualApplication.daliUnit;

            // A modal delay dialog runs before any unit list is used.
            SelectDaliUnitDelayForm         selectDaliDelayDialog;
            selectDaliDelayDialog = new SelectDaliUnitDelayForm();
            selectDaliDelayDialog.ShowDialog();
            // The first unit whose serial text matches is opened and returned. If the open fails,
            // the search stops and the selection dialog is shown instead.
            if (parPreferSerialNumber != null && parPreferSerialNumber.Valid)
            {
                if (DaliUnitCenter.daliUnitContainer != null)
                {
                    for (int i = 0; i < DaliUnitCenter.daliUnitContainer.Count; i++)
                    {
                        DaliUnit_BaseExtended daliUnit = DaliUnitCenter.daliUnitContainer.GetElement(i) as DaliUnit_BaseExtended;
                        if (daliUnit.DaliUnitSerialNumber.Text == parPreferSerialNumber.Text)
                        {
                            if (daliUnit.Open()) return daliUnit;
                            break;
                        }
                    }
                }
            }
            selectDialog = new SelectDaliUnitForm();
            selectDialog.SetData(parActualApplication, parFilterDaliPro);
            selectDialog.CheckboxDownloadFileVisible = parDownloadFileVisible;
            // parDownloadFileChecked is written only when the dialog ends with OK, so a cancel
            // leaves the caller's value unchanged.
            if (selectDialog.ShowDialog() == DialogResult.OK)
            {
                result                              = selectDialog.resultSelectDaliUnit;
                parDownloadFileChecked              = selectDialog.CheckboxDownloadFileChecked;
            }
            selectDialog.Dispose();
            return result;
        }

        /// <summary>
        /// Unit of the actual application, or null when there is no actual application. The unit
        /// itself may also be null.
        /// </summary>
        public DaliUnit_BaseExtended ActualDalilUnit
        {
            get
            {
                AppApplication application          = GetActualApplication();
                if (application != null)
                {
                    return application.daliUnit;
                }
                return null;
            }
        }

        /// <summary>
        /// Forwards to the actual application. It returns false when the container is empty or only
        /// holds templates.
        /// </summary>
        public bool             HandlingDisconnect()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null) return app.HandlingDisconnect();
            }
            return false;
        }
        /// <summary>
        /// An empty container first gets a new default project, so Connect always has an
        /// application to act on.
        /// </summary>
        public bool             HandlingConnect()
        {
            if (Count == 0)
            {
                HandlingNew(false, false, false);
            }
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null) return app.HandlingConnect();
            }
            return false;
        }
        /// <summary>
        /// Creates a default project when the container is empty, then opens the modal replace
        /// dialog for the actual application.
        /// </summary>
        public void             HandlingReplaceDaliUnit()
        {
            if (Count == 0)
            {
                HandlingNew(false, false, false);
            }
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                   ReplaceControllerForm    replace = new ReplaceControllerForm();
                   replace.SetData(app);
                   replace.ShowDialog();
                }
            }
        }
        /// <summary>
        /// parFileName is cleared first and then receives whatever the actual application reports.
        /// It returns false only when that application refuses to close, and callers then abort.
        /// </summary>
        public bool             HandlingClose(ref string parFileName)
        {
            parFileName = string.Empty;
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    if (!app.HandlingClose(ref parFileName)) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Creates a new project after closing the current one. Defaults are 2 ports, no relays and
        /// DALI-2. It returns the closed file name, or null when the type dialog is cancelled or
        /// the close is refused. Selection of the new project is deferred through
        /// DlgSelectFirstApplication.
        /// </summary>
        public string           HandlingNew(bool parShowDialogOptions, bool parShowDialogType, bool parDefaultDaliProIoT)
        {
            string                  result = string.Empty;
            bool                    flagTemplate = false;
            bool                    flagMaster = false;
            byte                    defualtPortCount = 2;
            byte                    defualtRelayCount = 0;
            bool                    defaultDali2 = true;

            if (parShowDialogType)
            {
                byte                    defaultProjectIndex = 2;
                NewProjectForm          newProjectDialog = new NewProjectForm();
                // While the stored default project type is 0, the dialog asks the user to set it
                // and cannot be cancelled. The choice is then saved: index 1 for IoT, 2 otherwise.
                if (Options.GetOptionByte("defaultProjectType") == 0)
                {
                    newProjectDialog.SetFormTitle(Resource.GetString("IDS_L_SetDefaultProjectType"));
                    newProjectDialog.SetCancelEnable(false);
                }
                if (newProjectDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return null;
                }
                // IoT gives 2 ports, 0 relays and DALI-2. Any other type gives 4 ports, 4 relays
                // and no DALI-2.
                if (newProjectDialog.IsDaliProIoT())
                {
                    defualtPortCount     = 2;
                    defualtRelayCount    = 0;
                    defaultDali2         = true;
                    defaultProjectIndex  = 1;
                }
                else
                {
                    defualtPortCount     = 4;
                    defualtRelayCount    = 4;
                    defaultDali2         = false;
                    defaultProjectIndex  = 2;
                }
                if (newProjectDialog.IsMasterProject())
                {
                    flagMaster           = true;
                }
                if (Options.GetOptionByte("defaultProjectType") == 0)
                {
                    Options.PropOptionData.defaultProjectType.ValidWert = defaultProjectIndex;
                }
                if (newProjectDialog.IsTemplate())
                {
                    flagTemplate        = true;
                }

            }
            else
            {
                // Without the dialog, a stored default of 2 selects the 4-port, 4-relay layout
                // without DALI-2. Any other value keeps the IoT defaults.
                if (Options.GetOptionByte("defaultProjectType") == 2)
                {
                    defualtPortCount = 4;
                    defualtRelayCount = 4;
                    defaultDali2 = false;
                }
            }


            // The current project is closed only after the dialog, so a cancelled dialog leaves it
            // open.
            if (!HandlingClose(ref result)) return null;

            AppApplication          newApplication = new AppApplication();

            newApplication.ClearApplication();
            newApplication.onlyTemplate.ValidWert       = flagTemplate;
            newApplication.AddDefaultDevices(defualtPortCount, defualtRelayCount);
            newApplication.defaultParameter.MakeDefaultConfiguration(true, defaultDali2);
            // Shared application options are copied into the project when they exist, and then
            // SetDefaultOptions runs on the result.
            if (AppApplicationCenter.ExistApplicationOptions)
            {
                newApplication.applicationOptions.CopyContent(AppApplicationCenter.ApplicationOptions);
            }
            newApplication.applicationOptions.SetDefaultOptions();

            DateTime date                               = DateTime.Now;
            newApplication.dateCreate.ValidText         = date.Year.ToString() + "." + date.Month.ToString("00") + "." + date.Day.ToString("00");
            newApplication.timeCreate.ValidText         = date.Hour.ToString("00") + ":" + date.Minute.ToString("00") + ":" + date.Second.ToString("00");
            date = date.ToUniversalTime();
            newApplication.dateTimeUtcCreate.ValidText         = date.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'");

            Guid newGuid                                = Guid.NewGuid();
            newApplication.guid.ValidText               = newGuid.ToString();

            // Master projects are titled from "Master", all others from "App".
            if (flagMaster)
            {
                AutoTitel(newApplication, "Master", true, true);
            }
            else
            {
                AutoTitel(newApplication, "App", true, true);
            }

            AddWithFilter(newApplication);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start new Projekt");
            ChangeMessageCenter.AddRecallHandler(50, DlgSelectFirstApplication);

            if (parShowDialogOptions)
            {
                newApplication.OpenApplicationOptionDialog();
            }
            return result;
        }
        /// <summary>
        /// Opens a given path after closing the current project. A ".osrrd" file goes to the
        /// device-search dialog. Any other file is opened later through DlgOpenFile with the
        /// template flag false. The returned array lists the closed file, if any, followed by the
        /// opened one. It returns null when the file is missing, the close is refused or the dialog
        /// is cancelled.
        /// </summary>
        public string[]         HandlingOpen(string fileName)
        {
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, string.Empty);

            string closeFileName = string.Empty;
            if (System.IO.File.Exists(fileName))
            {
                if (!HandlingClose(ref closeFileName)) return null;
                BroadcastMessageCenter.Send(this, "selectViewBoxRegion", null, null);
                string fileExtension = System.IO.Path.GetExtension(fileName);
                if (string.Compare(fileExtension, ".osrrd", true) == 0)
                {
                    DeviceSearchFromFileForm form = new DeviceSearchFromFileForm();
                    form.SetData(fileName);
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK)
                    {
                        if (closeFileName != null && closeFileName != string.Empty) return new string[] { closeFileName, fileName };
                        return new string[] { fileName };
                    }
                    else return null;
                }
                else
                {
                    ChangeMessageCenter.AddRecallHandler(50, DlgOpenFile, fileName, false);
                    if (closeFileName != null && closeFileName != string.Empty) return new string[] { closeFileName, fileName };
                    return new string[] { fileName };
                }
            }
            else
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.DISPLAY, "File " + fileName + " not exist.");
            }
            return null;
        }
        /// <summary>
        /// Same as the path overload, but the file comes from an open dialog, and both ".osrrd" and
        /// ".osrsd" go to device search. Template files (".osrdpc2p") can be chosen only with the
        /// Template access right. If the dialog is cancelled, a new default project is created.
        /// </summary>
        public string[]         HandlingOpen(bool parFlagOpenAsTemplate, bool parUploadPath)
        {
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, string.Empty);

            string closeFileName    = string.Empty;
            if (!HandlingClose(ref closeFileName)) return null;
            BroadcastMessageCenter.Send(this, "selectViewBoxRegion", null, null);

            OpenFileDialog openDialog = new OpenFileDialog();
            if (!parFlagOpenAsTemplate)
            {
                openDialog.Title = "Load project file";
            }
            else
            {
                openDialog.Title = "Load as Template";
            }
            if (GlobalAccessValue.CheckAccess(AccessRight.Template))
            {
                openDialog.Filter = "osrdpc2 (*.osrdpc;*.osrdpc2;*.osrdpc2u;*.osrdpc2p;*.osrrd;*.osrsd)|*.osrdpc;*.osrdpc2;*.osrdpc2u;*.osrdpc2p;*.osrrd;*.osrsd";
            }
            else
            {
                openDialog.Filter = "osrdpc2 (*.osrdpc;*.osrdpc2;*.osrdpc2u;*.osrrd;*.osrsd)|*.osrdpc;*.osrdpc2;*.osrdpc2u;*.osrrd;*.osrsd";
            }
            openDialog.DefaultExt = "osrdpc2";
            // Upload opens start in the upload folder.
            if (parUploadPath)
            {
                openDialog.InitialDirectory = Bralatix.BralatixDataUpload.GetUploadFolder();
            }
            if (openDialog.ShowDialog() == DialogResult.OK && System.IO.File.Exists(openDialog.FileName))
            {
                string fileExtension = System.IO.Path.GetExtension(openDialog.FileName);
                if (string.Compare(fileExtension, ".osrrd", true) == 0
                    || string.Compare(fileExtension, ".osrsd", true) == 0)
                {
                    DeviceSearchFromFileForm form = new DeviceSearchFromFileForm();
                    form.SetData(openDialog.FileName);
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK)
                    {
                        if (closeFileName != null && closeFileName != string.Empty) return new string[] { closeFileName, openDialog.FileName };
                        return new string[] { openDialog.FileName };
                        
                    }
                    else return null;
                }
                else
                {
                    ChangeMessageCenter.AddRecallHandler(50, DlgOpenFile, openDialog.FileName, parFlagOpenAsTemplate);
                    if (closeFileName != null && closeFileName != string.Empty) return new string[] { closeFileName, openDialog.FileName };
                    return new string[] { openDialog.FileName };
                }
            }
            else
            {
                HandlingNew(false, false, false);
            }
            // After a cancel, the closed name is returned together with the dialog's FileName, or
            // null when nothing was closed.
            if (closeFileName != null && closeFileName != string.Empty) return new string[] { closeFileName, openDialog.FileName };
            return null;
        }
        /// <summary>
        /// Deferred open. tag1 must be the file name and tag2 a bool template flag. The modal delay
        /// form performs the load and reports a file type, which DlgSelectFirstApplication uses as
        /// its tag1. Cast errors are swallowed.
        /// </summary>
        void DlgOpenFile(Object tag1, Object tag2, Object tag3)
        {
            try
            {
                string fileType = null;
                string fileName = (string)tag1;
                bool openTemplate = (bool)tag2;
                OpenProjectDelayForm    delayForm = new OpenProjectDelayForm();
                delayForm.SetData(this, fileName, openTemplate);
                delayForm.ShowDialog();
                fileType = delayForm.FileType;
                ChangeMessageCenter.AddRecallHandler(50, DlgSelectFirstApplication, fileType);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads the configuration stored on a user-chosen controller and opens it as the new
        /// project. Depending on the device it uses REST, FileTransfer or a disk. The downloaded
        /// file may instead be saved to a chosen path. If nothing usable arrives, it logs that and
        /// creates a new project. It returns the closed file name, or null when the close or the
        /// save dialog is cancelled.
        /// </summary>
        public string           HandlingOpenFromDevice()
        {
            string                  result = string.Empty;
            string                  tempFileName = string.Empty;
            bool                    ok = false;
            ValidString             preferSerialNumber = null;
            OpenConfigurationFromDeviceForm form = null;
            Disk                    disk = null;
            bool                    flagOpenOnline = false;
            DaliUnit_Base          daliUnitCurrent = null;
            DaliUnit_BaseExtended   device = null;
            bool                    downloadFileChecked = false;
            RestDeviceAdapter restDeviceAdapter = null;

            tempDeviceDownloadFile = null;
            if (!HandlingClose(ref result)) return null;

            SelectApplicationByBroadcastMessage(null);
            // The existing connection is ignored and all controller types are offered, with the
            // download-to-file checkbox shown.
            device = SelectDaliUnit(null, preferSerialNumber, true, TypeFilterDaliPro.All, true, ref downloadFileChecked);
            if (device != null)
            {
                restDeviceAdapter = device.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                Bralatix.ConfigurationInfo tmp = device.GetElementByXmlName("ConfigurationInfo") as Bralatix.ConfigurationInfo;
                // The suggested name comes from the device's stored configuration path, with
                // "Download_" plus the device title as fallback.
                if (tmp != null) tempFileName = System.IO.Path.GetFileName(tmp.fullFileName.Text);
                if (string.IsNullOrEmpty(tempFileName))
                {
                    tempFileName = "Download_" + device.Titel.Text;
                }
                if (downloadFileChecked == true)
                {
                    // Save name is the base name without extension, then "_Download_", then year,
                    // month and day joined by '_' without zero padding, then the extension chosen
                    // below.
                    tempDeviceDownloadFile = System.IO.Path.GetFileNameWithoutExtension(tempFileName);
                    DateTime time = DateTime.Now;
                    tempDeviceDownloadFile += "_Download_" 
                        + time.Year.ToString()
                        + "_" + time.Month.ToString()
                        + "_" + time.Day.ToString();
                    SaveFileDialog  fileDialog = new SaveFileDialog();
                    fileDialog.Title        = "Save project file";
                    // REST-capable 2P controllers at or above this version number, with a working
                    // REST connection, deliver a state file (.osrsd). Others deliver a project
                    // file (.osrdpc2u).
                    if (device.XmlName == "DaliUnitProfessional_2P" && device.daliUnitProperties.VersionNumber >= 17956864 
                        && restDeviceAdapter != null
                        && restDeviceAdapter.CheckConnection())
                    {
                        fileDialog.Filter   = "osrsd (*.osrsd)|*.osrsd";
                        fileDialog.DefaultExt = "osrsd";
                    }
                    else
                    {
                        fileDialog.Filter   = "osrdpc2u (*.osrdpc2u)|*.osrdpc2u";
                        fileDialog.DefaultExt = "osrdpc2u";
                    }
                    tempDeviceDownloadFile += "." + fileDialog.DefaultExt;
                    fileDialog.FileName     = tempDeviceDownloadFile;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        tempDeviceDownloadFile = fileDialog.FileName;
                    }
                    else return null;
                }
                if (device.XmlName == "DaliUnitProfessional_2P")
                {
                    if (device.daliUnitProperties.VersionNumber >= 17956864
                        && restDeviceAdapter != null
                        && restDeviceAdapter.CheckConnection())
                    {
                        string address = "/api/bmsapi/service/state/state-file";
                        string password = "REST_PASSWORD_PLACEHOLDER";
                        string debugMask = "none";
                        // Ok processes the body at once through DlgGetProjectFile. Wait means the
                        // same callback runs later. Both count as ok, so the no-configuration
                        // fallback below is skipped. Error shows a message.
                        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(address, password, debugMask, DlgGetProjectFile, device);
                        switch (restDeviceResult.result)
                        {
                            case RestDeviceResult.TypeResult.Ok:
                                DlgGetProjectFile(restDeviceResult);
                                ok = true;
                                break;
                            case RestDeviceResult.TypeResult.Wait:
                                ok = true;
                                break;
                            case RestDeviceResult.TypeResult.Error:
                                MessageBox.Show("Connection to the device not possible");
                                break;
                            default:
                                break;
                        }
                        if (!ok && form != null)
                        {
                            flagOpenOnline = form.NoData;
                        }
                    }
                    else
                    {
                        // The device's FileTransfer is reused when it has one. The modal form runs
                        // the transfer, and a non-OK result with NoData set selects the "no stored
                        // configuration" message.
                        FileTransfer fileTransfer = device.GetElementByXmlName("FileTransfer") as FileTransfer;
                        if (fileTransfer == null) fileTransfer = new FileTransfer(device);
                        form = new OpenConfigurationFromDeviceForm();
                        form.SetData(fileTransfer, tempDeviceDownloadFile);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            ok = true;
                        }
                        else
                        {
                            flagOpenOnline = form.NoData;
                        }
                    }
                }
                else
                {
                    // Other controllers keep the configuration on disk id 2. The form is shown
                    // only when the device has ConfigurationInfo and the disk has a valid version.
                    disk = device.diskManager.SearchDisk(2, 0, 0);
                    if (tmp != null && disk != null && disk.version.Valid)
                    {
                        switch (disk.version.Wert)
                        {
                            case 1:
                                form = new OpenConfigurationFromDeviceForm();
                                form.SetData(disk, tempDeviceDownloadFile);
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    ok = true;
                                }
                                break;
                            case 2:
                                form = new OpenConfigurationFromDeviceForm();
                                form.SetData(disk, tempDeviceDownloadFile);
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    ok = true;
                                }
                                break;
                            default:
                                // Unsupported disk versions return immediately, which skips both
                                // the no-configuration fallback and closing devices.
                                MessageBox.Show("Configuration version " + disk.version.Wert.ToString() + " will not be supported.");
                                return result;
                        }
                    }
                }
                if (ok)
                {
                    if (disk != null)
                    {
                        switch (disk.version.Wert)
                        {
                            // Version 1 data is merged through the legacy importer, so the next
                            // save name gets the ".osrdpc2" extension and the user is told about
                            // the merge.
                            case 1:
                                if (!string.IsNullOrEmpty(tempFileName))
                                {
                                    tempFileName = System.IO.Path.GetFileNameWithoutExtension(tempFileName) + ".osrdpc2";
                                }
                                MessageBox.Show(Resource.GetString("IDS_I_DownloadFinishMerge"));
                                break;
                            case 2:
                                break;
                            default:
                                break;
                        }
                    }
                    if (AppApplicationCenter.applicationContainer.Count > 0)
                    {
                        AppApplication application = GetActualApplication();
                        if (application != null)
                        {
                            // The device's file name, or else the project's original file name,
                            // becomes the suggested save name.
                            if (!string.IsNullOrEmpty(tempFileName))
                            {
                                application.nextFileName = tempFileName;
                            }
                            else 
                                if (application.originalFileName.Valid)
                            {
                                application.nextFileName = application.originalFileName.Text;
                            }
                            application.flagOpenFromDevice = true;
                            daliUnitCurrent = application.daliUnit;
                        }
                        SelectApplicationByBroadcastMessage(application);
                        if (application != null && application.OldAppControlsCheckExist())
                        {
                            if (MessageBox.Show("Merge smartphone App controls to new design?", string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                application.OldAppControlsRepair();
                            }
                        }
                        // For IoT boards the live adapter moves from the temporary device to the
                        // project's unit. TLS use is the inverse of the LAN adapter's NoTls, and
                        // the REST adapter element moves over too.
                        if (application != null && application.daliUnit != null && application.daliUnit.IotBoard)
                        {
                            Adapter_Base adapterReuse = device.RemoveAdapterForReuse();

                            if (adapterReuse != null)
                            {
                                application.daliUnit.SetAdapter(adapterReuse);
                                Adapter_LAN lan = adapterReuse as Adapter_LAN;
                                if (lan != null)
                                {
                                    application.daliUnit.flagUseTLC = !lan.NoTls;
                                }
                                application.daliUnit.GoOnline();
                                daliUnitCurrent = application.daliUnit;
                            }
                            // Replace new cloud element from the temporary device
                            restDeviceAdapter = device.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                            if (restDeviceAdapter != null)
                            {
                                device.Delete(restDeviceAdapter);
                                application.daliUnit.Add(restDeviceAdapter);
                            }
                        }
                        // The temporary device is destroyed only when a project took over its
                        // role.
                        if (application != null) device.Destroy();
                    }
                }
                else
                {
                    if (flagOpenOnline)
                    {
                        MessageBox.Show(Resource.GetString("IDS_I_NoStoredConfiguration"));
                    }
                    else
                    {
                        MessageBox.Show(Resource.GetString("IDS_E_ConfigErrorDownload"));
                    }
                }
                // Closes every unit except the one the project now uses. This runs after both
                // success and failure.
                DaliUnitCenter.daliUnitContainer.CloseAllDevices(daliUnitCurrent);
            }

            if (!ok)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, "IDS_NoConfigurationOnController");
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "No stored configuration");

                HandlingNew(false, false, false);
            }
            return result;
        }
        /// <summary>
        /// Handles the state file returned by the REST call. Without a target path, the body is
        /// written to a fresh "ReadDeviceState.osrsd" in the emptied Temp folder and imported as a
        /// cloud archive. With a target path it is only written there. After the import, the
        /// device's adapter and REST element move to the project, and scene and ballast mapping
        /// files from the archive are imported.
        /// </summary>
        void DlgGetProjectFile(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            AppApplication resultApplication = null;
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok && parRestDeviceResult.typeBody == RestDeviceResult.TypeBody.File && parRestDeviceResult.bodyAsBinary != null && parRestDeviceResult.bodyAsBinary.Length > 0)
            {
                string  filePathName        = string.Empty;
                string  tempFolder          = string.Empty;
                // Every file already in Temp is deleted first, because the archive is extracted
                // into the same folder and extraction fails on existing files.
                if (string.IsNullOrEmpty(tempDeviceDownloadFile))
                {
                    tempFolder = Common.PathUtil.GetBasePath();
                    tempFolder = System.IO.Path.Combine(tempFolder, "Temp");
                    if (!System.IO.Directory.Exists(tempFolder))
                    {
                        System.IO.Directory.CreateDirectory(tempFolder);
                    }
                    try
                    {
                        System.IO.DirectoryInfo di = new DirectoryInfo(tempFolder);
                        foreach (FileInfo fi in di.GetFiles())
                        {
                            fi.Delete();
                        }
                    }
                    catch
                    {

                    }
                    filePathName = System.IO.Path.Combine(tempFolder, "ReadDeviceState.osrsd");
                }
                else
                {
                    filePathName = tempDeviceDownloadFile;
                }
                // Write the file
                try
                {
                    System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(System.IO.File.Create(filePathName));

                    binaryWriter.Write(parRestDeviceResult.bodyAsBinary);
                    binaryWriter.Flush();
                    binaryWriter.Close();
                }
                catch
                {

                }
                // A user-chosen target means save only. Nothing is imported, and the
                // no-configuration fallback is skipped.
                if (!string.IsNullOrEmpty(tempDeviceDownloadFile)) return;
                try
                {
                    resultApplication = ReadCloudDataFile(tempFolder, filePathName, false, false, true);
                    if (resultApplication != null && resultApplication.daliUnit != null)
                    {
                        DaliUnit_BaseExtended device = parRestDeviceResult.tag as DaliUnit_BaseExtended;
                        if (device != null)
                        {
                            Adapter_Base adapter = device.RemoveAdapterForReuse();
                            if (adapter != null)
                            {
                                resultApplication.daliUnit.SetAdapter(adapter);
                                Adapter_LAN lan = adapter as Adapter_LAN;
                                if (lan != null)
                                {
                                    resultApplication.daliUnit.flagUseTLC = !lan.NoTls;
                                }
                                resultApplication.daliUnit.GoOnline();
                            }
                            // Replace new cloud element from the temporary device
                            RestDeviceAdapter devAdapter = device.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                            if (devAdapter != null)
                            {
                                device.Delete(devAdapter);
                                resultApplication.daliUnit.Add(devAdapter);
                            }

                            device.Destroy();
                        }

                        // The project is marked changed, because it came from a device and has no
                        // file on disk yet.
                        resultApplication.flagOpenFromDevice = true;
                        resultApplication.changed.ValidWert = true;
                        if (resultApplication != null)
                        {
                            resultApplication.openFromOsrsdFileName = filePathName;
                            int importCount = 0;
                            // Try to import balast configuration and scene change data
                            string fileName = string.Empty;
                            fileName = System.IO.Path.Combine(tempFolder, "SceneChange.txt");
                            // The import count adds up changed scenes from "SceneChange.txt" and
                            // one for a ballast mapping file that imports successfully. Any
                            // non-zero count is logged.
                            importCount += resultApplication.ImportSceneChangeFile(fileName);
                            fileName = System.IO.Path.Combine(tempFolder, "DaliDeviceFastMapping_Ballast.txt");
                            if (resultApplication.ImportFastMappingBallastFile(fileName))
                            {
                                importCount++;
                            }
                            if (importCount > 0)
                            {
                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, "Import changed scene values");
                            }
                        }
                        return;
                    }
                }
                catch
                {
                }
            }
            // Reached on a failed or non-file result, or when the import gave no unit. A new
            // project is created only when no application resulted at all.
            if (resultApplication == null || resultApplication.daliUnit == null)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, "IDS_NoConfigurationOnController");
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "No stored configuration");
                if (resultApplication == null)
                {
                    HandlingNew(false, false, false);
                }
            }
        }
        /// <summary>
        /// Saves the actual application with the argument false. It returns that call's result, or
        /// null when there is no actual application.
        /// </summary>
        public string           HandlingSave()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    return app.HandlingSave(false);
                }
            }
            return null;
        }
        public string           HandlingSaveAs()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    return app.HandlingSaveAs();
                }
            }
            return null;
        }
        /// <summary>
        /// Empty string unless an actual application exists with a valid file name.
        /// </summary>
        public string           GetActualApplicationFileName()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null && app.fileName.Valid)
                {
                    return app.fileName.Text;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Device search with a wait cursor. With projects loaded it forwards to the actual
        /// application. With none, the user picks a powered controller, and the search starts
        /// directly when the controller is known to have no password. Otherwise it starts after an
        /// asynchronous password check. The cursor is restored when this method returns, which may
        /// be before the password result.
        /// </summary>
        public void HandlingSearch()
        {
            AppApplication  app     = null;

            actualCursor            = Cursor.Current;
            Cursor.Current          = Cursors.WaitCursor;

            if (Count > 0)
            {
                app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingSearch();
                }
            }
            else
            {
                DaliUnit_BaseExtended     selectAdapter = SelectDaliUnit(null, null, true, TypeFilterDaliPro.All);

                if (selectAdapter != null)
                {
                    // Searching requires line voltage on the selected controller. Without it, only
                    // an error message is shown.
                    if (selectAdapter.daliUnitProperties.lineVoltage.Wert)
                    {
                        // Only a valid "not supported" value skips the password. An unknown value
                        // also asks for one.
                        if (selectAdapter.configurationBinary.passwordSupported.Valid && !selectAdapter.configurationBinary.passwordSupported.Wert)
                        {
                            GoOnNewAppAndSearch(selectAdapter);
                        }
                        else
                        {
                            PasswordForm        pwform          = new PasswordForm();
                            pwform.PwdMode = PasswordForm.TypePwMode.Enter;
                            if (pwform.ShowDialog() == DialogResult.OK)
                            {
                                selectAdapter.configurationBinary.CheckPassword(pwform.Password, DlgPasswordStateResult);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resource.GetString("IDS_E_NoPowerSearch"));
                    }
                }
            }
            Cursor.Current = actualCursor;
        }

            /// <summary>
            /// Result of the asynchronous password check. Unlocked and New continue with a new
            /// project and a search. A wrong password and every other state or failure only show a
            /// message.
            /// </summary>
            private void DlgPasswordStateResult(DaliUnit_BaseExtended parDaliUnit, bool ok, TypePasswordState codeState, TypeConfigurationError error)
        {
            if (ok)
            {
                switch (codeState)
                {
                    case TypePasswordState.Unlocked:
                    case TypePasswordState.New:
                        GoOnNewAppAndSearch(parDaliUnit);
                        break;
                    case TypePasswordState.WrongPassword:
                        MessageBox.Show("Text!! Ungültiges Passwort");
                        break;
                    default:
                        MessageBox.Show("Text!! Ein Fehler ist aufgetreten");
                        break;
                }
            }
            else
            {
                MessageBox.Show("Text!! Ein Fehler ist aufgetreten");
            }
        }
        /// <summary>
        /// Uses the plain Add, not AddWithFilter, so this project is added without the filter list.
        /// After the search dialog, the first application is selected with a delay of 50.
        /// </summary>
        void GoOnNewAppAndSearch(DaliUnit_BaseExtended parSelectDaliUnit)
        {
            AppApplication          newApplication;
            newApplication = new AppApplication(parSelectDaliUnit);
            Add(newApplication);
            newApplication.OpenDeviceSearchDialog();
            ChangeMessageCenter.AddRecallHandler(50, DlgSelectFirstApplication);
        }
        public void HandlingCompare()
        {
            AppApplication  app = null;
            if (Count > 0)
            {
                app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingCompare();
                }
            }
        }
        /// <summary>
        /// An IoT board that is offline is uploaded through the cloud. Every other case uses the
        /// direct upload.
        /// </summary>
        public void HandlingUpload()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    if (app.daliUnit != null && app.daliUnit.IotBoard && !app.daliUnit.IsOnline())
                    {
                        app.HandlingUploadCloud();
                    }
                    else
                    {
                        app.HandlingUpload();
                    }
                }
            }
        }
        public void HandlingResetToPlugPlay()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingResetToPlugPlay();
                }
            }
        }
        public void HandlingSimulateUpload()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingSimulateUpload();
                }
            }
        }
        public void HandlingUploadOnlyBinaryConfiguration()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingUploadOnlyBinaryConfiguration();
                }
            }
        }
        public void HandlingPasswordSet()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingPasswordSet();
                }
            }
        }
        public void     HandlingLanPasswordSet()
        {
            if (Count > 0)
            {
                AppApplication  app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingLanPasswordSet();
                }
            }
        }

        public void HandlingClockChange()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingClockChange();
                }
            }
        }
        public void FirmwareUpdate()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null && app.daliUnit != null)
                {
                    app.daliUnit.OpenFirmwareDialog(true);
                }
            }
        }
        /// <summary>
        /// Needs an online actual application. REST-only units get the REST stability form for
        /// their RestDeviceAdapter, and all others get the unit stability form.
        /// </summary>
        public void CheckCommunication()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null && app.daliUnit != null && app.daliUnit.IsOnline())
                {
                    if (app.daliUnit.OnlyRest)
                    {
                        RestDeviceAdapter restDeviceAdapter = app.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
                        CheckRestCommunicationStabilityForm  form = new CheckRestCommunicationStabilityForm();
                        form.SetData(restDeviceAdapter);
                        form.ShowDialog();
                    }
                    else
                    {
                        CheckCommunicationStabilityForm form = new CheckCommunicationStabilityForm();
                        form.SetData(app.daliUnit);
                        form.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// 2P controllers at or above this version number get the frame-timing form, and other
        /// online units get the stability form. Without an online actual application, an empty
        /// frame-timing form is shown.
        /// </summary>
        public void CheckDaliCommunication()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null && app.daliUnit != null && app.daliUnit.IsOnline())
                {
                    bool dali2Supported = false;
                    if (app.daliUnit.XmlName == "DaliUnitProfessional_2P" && app.daliUnit.daliUnitProperties.VersionNumber >= 17956864) dali2Supported = true;
                    if (dali2Supported)
                    {
                        CheckDaliFrameTimingForm        checkDaliFrameTimingForm = new CheckDaliFrameTimingForm();
                        checkDaliFrameTimingForm.SetData(app.daliUnit);
                        checkDaliFrameTimingForm.ShowDialog();
                    }
                    else
                    {
                        CheckDaliCommunicationStabilityForm form = new CheckDaliCommunicationStabilityForm();
                        form.SetData(app.daliUnit);
                        form.ShowDialog();
                    }
                    return;
                }
            }
            CheckDaliFrameTimingForm        frameTimingForm = new CheckDaliFrameTimingForm();
            frameTimingForm.ShowDialog();
        }
        public void HandlingCleanUpProject()
        {
            if (Count > 0)
            {
                AppApplication app = GetActualApplication();
                if (app != null)
                {
                    app.HandlingCleanUpProject(false);
                }
            }
        }
        /// <summary>
        /// Snapshots the actual application as bytes, plus the current selection when Init has
        /// created the broadcast store. An earlier snapshot is overwritten.
        /// </summary>
        public void StoreActualState()
        {
            if (AppApplicationCenter.applicationContainer.Count > 0)
            {
                AppApplication application = GetActualApplication();
                if (application != null)
                {
                    tempArrayFile = application.WriteXmlByteStream();
                    if (storeLastBroadcastMessage != null) selectState = storeLastBroadcastMessage.GetLastSelectState();
                }
            }
        }
        /// <summary>
        /// Clears the global container, replays the snapshot with reconnect, and reselects the
        /// stored selection on the new actual application. Nothing happens before the first
        /// StoreActualState.
        /// </summary>
        public void RecoverStoredState()
        {
            if (tempArrayFile != null)
            {
                AppApplicationCenter.applicationContainer.ClearContainer();
                if (AppApplicationCenter.applicationContainer.ReadXmlByteStream(tempArrayFile, true))
                {
                    if (AppApplicationCenter.applicationContainer.Count > 0)
                    {
                        AppApplication application = GetActualApplication();
                        if (application != null && selectState != null)
                        {
                            selectState.Select(application);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Deferred selection of the actual application. A string tag1 of "v1" shows the
        /// legacy-capture warning, and "v2_upload" marks the project as opened from an upload file.
        /// </summary>
        private void DlgSelectFirstApplication(Object tag1, Object tag2, Object tag3)
        {
            if (AppApplicationCenter.applicationContainer.Count > 0)
            {
                AppApplication application = GetActualApplication();
                SelectApplicationByBroadcastMessage(application);
                if (tag1 is string)
                {
                    try
                    {
                        string info = (string)tag1;
                        if (info == "v1")
                        {
                            string textMessage = Resource.GetString("IDS_M_CaptureFromJalvono");
                            string textCaption = Resource.GetString("IDS_Warning");
                            MessageBoxOnTop.Show(textMessage, textCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (info == "v2_upload" && application != null) application.flagOpenAsUploadFile = true;
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Sends three broadcasts: the selected application, its unit (null when there is no
        /// application) and, when the application has regions, its first view region.
        /// </summary>
        private void SelectApplicationByBroadcastMessage(AppApplication parApplication)
        {

            BroadcastMessageCenter.Send(this, "selectAppApplication", parApplication, parApplication);
            DaliUnit_BaseExtended daliUnit = null;
            if (parApplication != null) daliUnit = parApplication.daliUnit;
            BroadcastMessageCenter.Send(this, "actualDaliUnit", daliUnit);
            if (parApplication != null && parApplication.viewBoxRegionContainer.Count > 0)
            {
                BroadcastMessageCenter.Send(this, "selectViewBoxRegion", parApplication, parApplication.viewBoxRegionContainer[0], null, null);
            }
        }
    }
}
