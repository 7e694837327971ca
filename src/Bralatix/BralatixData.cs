/*
 * Holds one unit's lighting configuration and turns it into the binary image a device runs.
 * Compile feeds the collected source lines to the compiler, and ToBinary then builds the
 * containers and writes them into one memory stream. Send uses that stream: it first asks the
 * device for its configuration memory size, and ConfigurationSizeResult writes the image once that
 * reply arrives. Persistent variables go one packet at a time, each packet sent only after the
 * previous reply, while change items go through a port agent. WriteXml, ReadAttributeXml,
 * ReadXmlElement and AfterXmlRead keep the configuration, its validity flag and its upload
 * metadata in project files. A field holding a callback or a nonzero index marks a transfer in
 * progress, and a second request is refused until that transfer finishes.
 */
using Common;
using DaliCommunication;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using XmlWriter = Common.XmlWriter;
using XmlReader = Common.XmlReader;
using Adapter = DaliCommunication.Adapter;

namespace Bralatix
{
    //**********************************************************************
    public class BralatixData: Common.Element
    {
        #region === Const ===
        public const int conExpectVersionMajor = 3;
        public const int conExpectVersionMinor = 72;
        public const int conExpectVersionMinorMax = 0;                      // Neue Version bei Minor = 0
        public const int conExpectVersionMinorMaxMin = 0;
        #endregion

        #region === Temporär ===
        public bool onlyReplace;
        #endregion

        private ValidString timeUpload;
        private ValidString creator;
        private ValidString userId;
        private ValidString computer;
        private ValidString domain;

        /// <summary>
        /// Descriptor list shared by all instances; the first constructed object fills it and later
        /// instances reuse it, so the item names registered there are the same for every object.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        // Config-Binary
        public Bralatix_EventListContainer eventListContainer;
        /// <summary>
        /// Compile-side containers for the binary image. ToBinary clears most of them, makes them
        /// ready from the config containers below and then writes them to the stream in a fixed
        /// order.
        /// </summary>
        public Bralatix_BallastContainer ballastContainer;
        public Bralatix_CouplerContainer couplerContainer;
        public Bralatix_JumpListContainer jumpListContainer;
        public Bralatix_UdpMesageContainer udpMesageContainer;
        public Bralatix_KnxReceiveContainer knxReceiveContainer;
        public Bralatix_UdpReceiveContainer udpReceiveContainer;

        public Bralatix_UdpSendContainer udpSendContainer;

        public Bralatix_ConstDataContainer constDataContainer;

        public Bralatix_LightControlListContainer lightControlListContainer;

        public UdpXmlDescription udpXmlDescription;

        public UdpXmlUnitDescription udpXmlUnitDescription;

        // AppDevices
        public DaliControlGear.ControlGearConfigContainer controlGearConfigContainer;

        public DaliInputDevice.InputDeviceChannelConfigContainer inputDeviceChannelConfigContainer;

        public DaliControlDevice.ControlDeviceInstanceConfigContainer controlDeviceInstanceConfigContainer;

        // Change Item Configuration
        public ChangeItemContainer changeItemContainer_Before;
        /// <summary>
        /// The three change item containers are handed to the port agent as slots 0, 1 and 2, so
        /// the Before items come first and the After items last.
        /// </summary>
        public ChangeItemContainer changeItemContainer_Main;
        public ChangeItemContainer changeItemContainer_After;


        // Persistente Variablen
        public PersistentVariablesConfigContainer persistentVariablesConfigContainer;

        // ConstData-Configuration
        public ConstDataConfigContainer constDataConfigContainer;

        // UDP-Meassage-Configuration
        public UdpMessageConfigContainer udpMessageConfigContainer;

        // KNX-Receive-Configuration
        public KnxReceiveConfigContainer knxReceiveConfigContainer;

        public UdpReceiveConfigContainer udpReceiveConfigContainer;

        public UdpSendConfigContainer udpSendConfigContainer;

        // Compile-Variablen
        public BralatixCompile_VariableContainer compileVariableContainer;

        /// <summary>
        /// Binary image built by ToBinary or restored from the OeBinareData element while reading
        /// XML. Send returns NoConfigurationData while this is null, and each rebuild disposes the
        /// old stream before creating a new one.
        /// </summary>
        public MemoryStream stream;

        /// <summary>
        /// Creates a ConfigurationBinary on first access, so callers never get null. GoOnline may
        /// later replace the instance with the one owned by the unit.
        /// </summary>
        public DaliCommunication.ConfigurationBinary PropConfigurationBinary
        {
            get
            {
                if (configurationBinary == null)
                {
                    configurationBinary = new ConfigurationBinary();
                }
                return configurationBinary;
            }
        }

        /// <summary>
        /// Looks up the AppApplication element by its XML name and returns its unit. Returns null
        /// when no such element is found or it is of another type.
        /// </summary>
        public DaliUnit_BaseExtended PropDaliUnit
        {
            get
            {
                DaliApplication.AppApplication tmpElement = UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
                if( tmpElement != null )
                {
                    return tmpElement.daliUnit;
                }
                return null;
            }
        }

        /// <summary>
        /// Created lazily by PropConfigurationBinary, Stop, Send, ReadAndStart and QueryGuid, or
        /// taken from the unit in GoOnline. All device transfers in this class go through this one
        /// object.
        /// </summary>
        public ConfigurationBinary configurationBinary = null;
        /// <summary>
        /// Callback for the configuration send. Send refuses with InUse while this is non-null, and
        /// ConfigurationSizeResult sets it back to null when it finishes.
        /// </summary>
        private ConfigurationResultEventHandler dlgConfigResult = null;
        public CompilerStatistics compilerStatistics = null;

        /// <summary>
        /// Adapter, progress and progress channel saved by Send. ConfigurationSizeResult uses them
        /// when the size reply arrives.
        /// </summary>
        private Adapter.Adapter_Base sendAdapter = null;
        private Progress sendConfigProgress = null;
        private byte sendConfigProgressChannel = 0;

        private Adapter.Adapter_Base sendPersistentVariablesAdapter = null;
        /// <summary>
        /// Index of the next persistent variable to look at. While it is nonzero a transfer is
        /// running and SendPersistenVariablen returns false; SendPersistVariableFinished sets it
        /// back to zero.
        /// </summary>
        private ushort sendPersistentVariablesIndex = 0;
        private ConfigurationResultEventHandler dlgPersistentVariablesResult = null;
        private Progress sendPersistentVariablesProgress = null;
        private byte sendPersistentVariablesProgressChannel = 0;

        /// <summary>
        /// Agent created anew for each change item send. It calls DlgChangeManagerAgentResult when
        /// it is done.
        /// </summary>
        private ChangeManagerAgentPorts changeManagerAgentPorts = null;
        private SendResultEventHandler dlgChangeItemResult = null;

        /// <summary>
        /// Holds a TypePlayState value (Stop or Play) set from the device's play state reply. It is
        /// cleared when going offline or when the query fails.
        /// </summary>
        public ValidByte playState;

        public ValidString appliedPassword;

        public ValidBool configurationValid;
        /// <summary>
        /// Validity flag taken from the XML attributes. AfterXmlRead applies it to
        /// configurationValid and then resets it to false.
        /// </summary>
        public bool configurationValidRead = false;

        public ValidString validGuid;
        /// <summary>
        /// Text of validGuid as it was read from XML, kept apart from validGuid, which
        /// MakeConfigurationGuid or Clear may change later.
        /// </summary>
        public string validGuidRead;

        #region === Bralatix-Management ===
        public List<string> bralatixSourceText = new List<string>();
        /// <summary>
        /// Number given to the next event list comment line. Clear resets it to 0.
        /// </summary>
        private int nextEventListNumber = 0;
        /// <summary>
        /// Byte count from the BinaryDataSize attribute, or -1 when that attribute is missing. The
        /// OeBinareData element is read only when this is positive, and a buffer of exactly this
        /// size is used.
        /// </summary>
        private int readBinarDataSize = -1;
        #endregion
        //-------------------------------------------------------------
        public BralatixData()
        {
            // Builds the shared descriptor list once, then binds each valid value to its
            // descriptor by name and creates every container. Only the three device config
            // containers are added as child elements with Add; the other containers live only in
            // fields.
            xmlName = "BralatixData";
            name = "Bralatix Data";

            if( dataItemList == null )
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.AddItem(new DataItemDiscriptor("guid", 150));
                dataItemList.AddItem("playState");
                dataItemList.AddItem("appliedPassword");
                dataItemList.AddItem("configurationValid");
                dataItemList.list.Add(new DataItemDiscriptor("timeUpload", "IDS_P_TimeUpload", 150));
                dataItemList.list.Add(new DataItemDiscriptor("creator", "IDS_P_Creator", 150));
                dataItemList.list.Add(new DataItemDiscriptor("user", "IDS_P_User", 150));
                dataItemList.list.Add(new DataItemDiscriptor("computer", "IDS_ComputerName", 150));
                dataItemList.list.Add(new DataItemDiscriptor("domain", "IDS_Domain", 150));
                dataItemList.list.Add(new DataItemDiscriptor("validGuid", "IDS_P_ValidGuid", 150));

            }
            // guid belongs to the base element and is bound here to the "guid" descriptor of the
            // shared list.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);

            // Compile-Config
            eventListContainer = new Bralatix_EventListContainer();
            ballastContainer = new Bralatix_BallastContainer();
            couplerContainer = new Bralatix_CouplerContainer();
            jumpListContainer = new Bralatix_JumpListContainer();
            udpMesageContainer = new Bralatix_UdpMesageContainer();
            knxReceiveContainer = new Bralatix_KnxReceiveContainer();
            udpReceiveContainer = new Bralatix_UdpReceiveContainer();
            udpSendContainer = new Bralatix_UdpSendContainer();
            udpXmlDescription = new UdpXmlDescription();
            constDataContainer = new Bralatix_ConstDataContainer();

            udpXmlUnitDescription = new UdpXmlUnitDescription();

            lightControlListContainer = new Bralatix_LightControlListContainer();


            controlGearConfigContainer = new DaliControlGear.ControlGearConfigContainer();
            Add(controlGearConfigContainer, TypeMessageFilter.Nothing);

            inputDeviceChannelConfigContainer = new DaliInputDevice.InputDeviceChannelConfigContainer();
            Add(inputDeviceChannelConfigContainer, TypeMessageFilter.Nothing);

            controlDeviceInstanceConfigContainer = new DaliControlDevice.ControlDeviceInstanceConfigContainer();
            Add(controlDeviceInstanceConfigContainer, TypeMessageFilter.Nothing);

            // ChangeItem Changes
            changeItemContainer_Before = new ChangeItemContainer();
            changeItemContainer_Main = new ChangeItemContainer();
            changeItemContainer_After = new ChangeItemContainer();


            // Persistente Variablen
            persistentVariablesConfigContainer = new PersistentVariablesConfigContainer();

            // Const-Data-Config
            constDataConfigContainer = new ConstDataConfigContainer();

            udpMessageConfigContainer = new UdpMessageConfigContainer();

            // KNX-Receive-Configuration
            knxReceiveConfigContainer = new KnxReceiveConfigContainer();

            udpReceiveConfigContainer = new UdpReceiveConfigContainer();
            udpSendConfigContainer = new UdpSendConfigContainer();

            // Compile-Variablen
            compileVariableContainer = new BralatixCompile_VariableContainer();

            // The names passed to GetDataItemByName must match the names registered above. An
            // unknown name would give the value whatever GetDataItemByName returns for a missing
            // entry.
            playState = new ValidByte( dataItemList.GetDataItemByName("playState"), this);
            appliedPassword = new ValidString(dataItemList.GetDataItemByName("appliedPassword"), this);
            configurationValid = new ValidBool(dataItemList.GetDataItemByName("configurationValid"), this);

            timeUpload = new ValidString(dataItemList.GetDataItemByName("timeUpload"), this);
            creator = new ValidString(dataItemList.GetDataItemByName("creator"), this);
            userId = new ValidString(dataItemList.GetDataItemByName("user"), this);
            computer = new ValidString(dataItemList.GetDataItemByName("computer"), this);
            domain = new ValidString(dataItemList.GetDataItemByName("domain"), this);

            validGuid = new ValidString(dataItemList.GetDataItemByName("validGuid"), this);
        }

        //---------------------------------------------------------------------
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            // Looks in this class's shared list first and falls back to the base element, so a
            // name registered here hides a base item with the same name.
            DataItemDiscriptor retVal;
            //*************
            retVal = dataItemList.GetDataItemByName(parName);
            if (retVal != null)
            {
                return retVal;
            }
            return base.GetDataItemDiscriptorByName(parName);
        }

        //---------------------------------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds items only when deep lies between 1 and deepMax. For example, deep 0 or deep 3
            // with deepMax 2 adds nothing, neither this list nor the sub-elements.
            if( deep<=deepMax && deep>0 )
            {
                // Vorlagen-Liste einfügen
                list.AddList(dataItemList);
                // Liste der Subelemente einfügen
                base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
            }
        }

        //---------------------------------------------------------------------
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Maps a descriptor name to the value that renders it. appliedPassword and
            // configurationValid have no case here and fall through to the base element.
            switch( discriptor.Name )
            {
                case "guid":
                    return( guid.ToStringObject(discriptor) );
                case "playState":
                    return(playState.ToStringObject(discriptor));
                case "validGuid":
                    return (validGuid.ToStringObject(discriptor));
                case "timeUpload":
                    return (timeUpload.ToStringObject(discriptor));
                case "creator":
                    return (creator.ToStringObject(discriptor));
                case "user":
                    return (userId.ToStringObject(discriptor));
                case "computer":
                    return (computer.ToStringObject(discriptor));
                case "domain":
                    return (domain.ToStringObject(discriptor));
            }
            return (base.GetDataItemStringObject(discriptor));
        }

        //---------------------------------------------------------------------
        public void GoOnline( DaliUnit_BaseExtended daliUnit)
        {
            // Queries the play state only when the unit exists, is not OnlyRest, has an adapter
            // and that adapter reports being online. It then adopts the unit's configurationBinary
            // in place of its own; the answer arrives later in DlgPlayStateResult.
            if (daliUnit != null)
            {
                if (!daliUnit.OnlyRest && daliUnit.adapter != null && daliUnit.adapter.isOnline.Wert)
                {
                    configurationBinary = daliUnit.configurationBinary;
                    if (configurationBinary != null)
                    {
                        configurationBinary.QueryPlayState(daliUnit.adapter, new PlayStateResultEventHandler(DlgPlayStateResult));
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        public void GoOffline()
        {
            // Only the play state is reset; the configuration and its validity stay as they are.
            playState.Clear();
        }

        //----------------------------------------------------------------------
        private void DlgPlayStateResult(bool ok, bool flagRunning, bool flagMode, bool flagVariableChangeExist, bool flagChange, TypeConfigurationError error)
        {
            // Only ok and flagRunning decide the state: running gives Play, otherwise Stop. A
            // failed query clears the value so it no longer counts as valid.
            if (ok)
            {
                if (flagRunning)
                {
                    playState.ValidWert = (int)BralatixData.TypePlayState.Play;
                }
                else
                {
                    playState.ValidWert = (int)BralatixData.TypePlayState.Stop;
                }
            }
            else
            {
                playState.Clear();
            }
        }

        #region === Konfigurations-Management ==
        //----------------------------------------------------------------------
        public void MakeConfigurationGuid()
        {
            // A fresh random GUID, stored in its standard text form, names the configuration about
            // to be uploaded.
            Guid guid = Guid.NewGuid();
            //***********************
            validGuid.ValidText = guid.ToString();
        }

        //----------------------------------------------------------------------
        public void SetConfigurationValid(ConfigurationInfo parConfigurationInfo)
        {
            // Copies the upload metadata from parConfigurationInfo into this object. The guid goes
            // the other way, from this object into the info object, and only then is the
            // configuration marked valid. A null argument changes nothing.
            if (parConfigurationInfo != null)
            {
                timeUpload.ValidText = parConfigurationInfo.timeUpload.Text;
                creator.ValidText = parConfigurationInfo.creator.Text;
                userId.ValidText = parConfigurationInfo.userId.Text;
                computer.ValidText = parConfigurationInfo.computer.Text;
                domain.ValidText = parConfigurationInfo.domain.Text;
                parConfigurationInfo.validGuid.ValidText = this.validGuid.Text;

                configurationValid.ValidWert = true;
            }
        }

        //----------------------------------------------------------------------
        public void SetConfigurationInValid()
        {
            // Does nothing when the configuration is not valid. Otherwise the guid and upload
            // metadata are cleared before the flag is set to false.
            if (configurationValid.Wert)
            {
                validGuid.Clear();
                timeUpload.Clear();
                creator.Clear();
                userId.Clear();
                computer.Clear();
                domain.Clear();

                configurationValid.ValidWert = false;
            }
        }
        #endregion

        #region === Bralatix-Management ===
        //----------------------------------------------------------------------
        public void SetBralatixSourcen(string[] lines)
        {
            // Replaces the stored source with copies of the given lines and sends one change
            // message at the end. lines must not be null, since its Length is read.
            bralatixSourceText.Clear();
            for (int lineCounter = 0; lineCounter < lines.Length; lineCounter++)
            {
                bralatixSourceText.Add(string.Copy(lines[lineCounter]));
            }
            SendChangeMessage("bralatixSourceText");
        }

        //----------------------------------------------------------------------
        public void UpdateBralatixSource()
        {
            // Sends the change message for the source text, which AddBralatixSourceLine and
            // AddBralatixSourceEventListe do not send themselves.
            SendChangeMessage("bralatixSourceText");
        }

        //----------------------------------------------------------------------
        public void AddBralatixSourceEventListe( string eventListTitle, string comment)
        {
            // Adds a numbered comment line followed by the EventList header. For example, on the
            // first call with title "Main" and comment "Start" it adds "// 0: Start" and
            // "EventList Main", and the next call uses number 1. A null comment gives "// 0: ".
            int listNumber = nextEventListNumber++;
            if (comment == null)
            {
                comment = "";
            }
            bralatixSourceText.Add("// " + listNumber.ToString() + ": " + comment);

            bralatixSourceText.Add("EventList " + eventListTitle);
        }

        //----------------------------------------------------------------------
        public void AddBralatixSourceLine(string text)
        {
            // Adding lines sends no change message. Callers call UpdateBralatixSource when they are
            // done.
            bralatixSourceText.Add(text);
        }

        //----------------------------------------------------------------------
        public void AddBralatixSourceLine(int tab, string text)
        {
            // tab is clamped to 0..100 before the byte cast, so -3 indents by 0 and 250 by 100.
            // Values above 255 therefore never wrap around in the cast.
            if (tab < 0)
                tab = 0;
            if (tab > 100)
                tab = 100;

            bralatixSourceText.Add(StringUtil.MakeSpace((byte)tab) + text);
        }

        //----------------------------------------------------------------------
        public bool Compile(DaliUnitProperties parDaliUnitProperties, ErrorContainer parError)
        {
            // Returns false without compiling when there are no unit properties or no source
            // lines. Otherwise it compiles a copy of the source within the unit's limits,
            // refreshes the compile variables and statistics, and on failure records the error and
            // writes an error file.
            if (parDaliUnitProperties == null)
            {
                return false;
            }
            bool ok = false;
            Compiler compiler = new Compiler();
            AnaylzeResult elementResult = new AnaylzeResult();

            string errorLine = "";
            string errorText = "";
            string stackTrace = "";

            #region === Source aufbereiten ===    
            string[] sourceText = null;

            if (bralatixSourceText == null || bralatixSourceText.Count == 0)
            {
                return false;
            }

            // The compiler works on a copy. Every uppercase 'I' becomes lowercase 'i' in the copy,
            // while bralatixSourceText keeps its lines unchanged.
            sourceText = new string[bralatixSourceText.Count];
            for (int lineCounter = 0; lineCounter < bralatixSourceText.Count; lineCounter++)
            {
                sourceText[lineCounter] = bralatixSourceText[lineCounter].Replace('I', 'i');
            }
            #endregion

            compiler.Mode = BRALATIX_Mode.None;
            // The compiler's variable, event list and step limits come from the unit properties.
            compiler.MaxVolatileVariableCount = parDaliUnitProperties.VolatileVariableCount;
            compiler.MaxPersitentVariableCount = parDaliUnitProperties.PersitentVariableCount;
            compiler.MaxEventListCount = parDaliUnitProperties.EventListCount;
            compiler.MaxStepCount = parDaliUnitProperties.StepCount;

            //************************
            ok = compiler.Compile(sourceText, ref elementResult, this, ref errorLine, ref errorText, ref stackTrace);

            // compileVariableContainer is made ready and the statistics are captured whether
            // compiling succeeded or not.
            compileVariableContainer.MakeReady();

            if (compilerStatistics == null)
            {
                compilerStatistics = new CompilerStatistics();
            }

            compilerStatistics.CaptureData(compiler);

            if (ok == false)
            {
                // An empty error text adds no entry, but the error file below is still written.
                if (!string.IsNullOrEmpty(errorText))
                {
                    parError.AddError(errorText, null);
                }

                #region === Debug Ausgabe ===
                // The error file holds the copied source lines, keyed by their index, and the
                // compiler output. It goes into an "Error" folder under the base path, which is
                // created if missing.
                string pathName = string.Empty;

                Dictionary<string, object> infoDic = new Dictionary<string, object>();

                DoubleStringContainer sourceContainer = new DoubleStringContainer();

                for( int i=0; i<sourceText.Length; i++ )
                {
                    sourceContainer.Add(i.ToString(), sourceText[i]);
                }

                infoDic.Add("Bralatix", sourceContainer);
                infoDic.Add("Output", errorText);

                pathName = PathUtil.GetBasePath();
                pathName = pathName + Path.DirectorySeparatorChar + "Error";
                if (!Directory.Exists(pathName))
                {
                    Directory.CreateDirectory(pathName);
                }
                // File name pattern: year_month_day-hour_minute_second, an underscore, the
                // application name, then "_Error.err", using local time.
                pathName = Path.Combine(pathName, string.Format("{0}_{1}_Error.err", DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"), Common.Version.GetApplicationName()));

                XmlFileSyrovioWrite xmlWriter = new XmlFileSyrovioWrite();
                xmlWriter.Mode = XmlMode.Decrypt;
                xmlWriter.Password = "<ERROR_FILE_PASSWORD>";
                // WriteErrorInfo writes the "Error" item from infoDic when the file is written.
                xmlWriter.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(WriteErrorInfo), infoDic, "Error", 1));
                xmlWriter.WriteFile(pathName);
                #endregion
            }
            return ok;
         }
    

        //-------------------------------------------------------------------------
        static public void WriteErrorInfo(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            // Writes a Bralatix element with one BralatixLineData per source line, holding the
            // line's key and text, and then an Output element with the compiler text. Either part
            // is left out when its entry is missing or has the wrong type. Any exception is caught
            // here, so a failure does not escape into the file writer.
            try
            {
                Dictionary<string, object> infoDic = parInfo.Data as Dictionary<string, object>;
                if (infoDic != null)
                {
                    if (infoDic.ContainsKey("Bralatix"))
                    {
                        DoubleStringContainer sourceContainer = infoDic["Bralatix"] as DoubleStringContainer;
                        if (sourceContainer != null)
                        {
                            writer.Xml.WriteStartElement("Bralatix");
                            for (int i = 0; i < sourceContainer.Count; i++)
                            {
                                writer.Xml.WriteStartElement("BralatixLineData");
                                string key = string.Empty;
                                string data = string.Empty;

                                sourceContainer.GetItem(i, ref key, ref data);
                                writer.Xml.WriteAttributeString("BralatixLine", key);
                                writer.Xml.WriteAttributeString("BralatixData", data);

                                writer.Xml.WriteEndElement();

                            }
                            writer.Xml.WriteEndElement();
                        }
                    }

                    if (infoDic.ContainsKey("Output"))
                    {
                        string ergebnis = infoDic["Output"] as string;
                        if (ergebnis != null)
                        {
                            writer.Xml.WriteStartElement("Output");
                            writer.Xml.WriteAttributeString("Data", ergebnis);
                            writer.Xml.WriteEndElement();
                        }
                    }
                }
            }
            catch
            {
                ;
            }
        }

        //-------------------------------------------------------------------------
        public void ClearEventList()
        {
            // Clears only the event list container; the source text and numbering stay as they
            // are.
            eventListContainer.Clear();
        }

        //-------------------------------------------------------------------------
        public void Clear()
        {
            // Resets numbering, guid and source text, and sends the source change message. It then
            // empties the config containers that feed the next compile. configurationValid and the
            // upload metadata are not touched here.
            nextEventListNumber = 0;
            validGuid.Clear();

            bralatixSourceText.Clear();
            UpdateBralatixSource();


            // Compile-Config
            couplerContainer.Clear();

            controlGearConfigContainer.ClearContainer();
            inputDeviceChannelConfigContainer.ClearContainer();
            controlDeviceInstanceConfigContainer.ClearContainer();

            persistentVariablesConfigContainer.ClearContainer();

            // ConstData-Configuration
            constDataConfigContainer.ClearContainer();
            // ChangeItem-Configuration
            changeItemContainer_Before.ClearContainer();
            changeItemContainer_Main.ClearContainer();
            changeItemContainer_After.ClearContainer();

            // UDP-Meassage-Configuration
            udpMessageConfigContainer.ClearContainer();

            // KNX-Receive-Configuration
            knxReceiveConfigContainer.ClearContainer();
            udpReceiveConfigContainer.ClearContainer();

            // UDP-Send-Configuration
            udpSendConfigContainer.ClearContainer();


            lightControlListContainer.Clear();
        
        }

        //----------------------------------------------------------------------
        public override string ToString()
        {
            // Returns a fixed name, whatever the object holds.
            return("Bralatix");
        }
        #endregion

        #region === Kommunikations-Management ===
        //----------------------------------------------------------------------
        public void ToBinary(DaliUnit_BaseExtended parDaliUnit)
        {
            // Rebuilds the binary image in three phases: empty the compile containers, make them
            // ready from the config containers, then write them to a new stream. The phases depend
            // on each other. Couplers need the event lists and jump lists, and the KNX and UDP
            // receive entries need the event lists and compile variables, so reordering would
            // write references that were not yet resolved.
            ballastContainer.Clear();
            couplerContainer.Clear();
            udpMesageContainer.Clear();
            knxReceiveContainer.Clear();
            udpReceiveContainer.Clear();
            udpSendContainer.Clear();
            constDataContainer.Clear();

            //--------------------
            eventListContainer.MakeReady();

            // Event lists are made ready first, since the coupler, KNX and UDP receive steps below
            // are given eventListContainer.
            ballastContainer.MakeReady(controlGearConfigContainer);

            // Couplers are collected twice, once from input device channels and once from control
            // device instances. Then the jump list is updated from all of them and finished.
            couplerContainer.MakeReady(jumpListContainer, inputDeviceChannelConfigContainer, eventListContainer);
            couplerContainer.MakeReady(jumpListContainer, controlDeviceInstanceConfigContainer, eventListContainer);
            couplerContainer.UpdateJumpListAndMakeAllReady(jumpListContainer);
            jumpListContainer.MakeReady();

            udpMesageContainer.MakeReady(udpMessageConfigContainer);

            knxReceiveConfigContainer.MakeReady(knxReceiveContainer, eventListContainer, compileVariableContainer);
            knxReceiveContainer.MakeReady();
            udpReceiveConfigContainer.MakeReady(udpReceiveContainer, eventListContainer, compileVariableContainer);
            udpSendConfigContainer.MakeReady(udpSendContainer);

            constDataConfigContainer.MakeReady(constDataContainer);

            lightControlListContainer.MakeReady(compileVariableContainer);

            // Gives the persistent variables their addresses from the compile variables.
            // SendPersistVariableNext skips entries whose address is not valid.
            persistentVariablesConfigContainer.UpdateAddress(compileVariableContainer);


            #region === Stream füllen ===
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
            stream = new MemoryStream();
            // The write order sets the layout of the image: event lists, steps, ballasts,
            // couplers, jump lists, UDP messages, UDP receive, KNX receive, UDP XML description,
            // UDP send, const data and the UDP XML unit description.
            eventListContainer.WriteToMemoryStream(stream);
            eventListContainer.WriteStepsToMemoryStream(stream);
            ballastContainer.WriteToMemoryStream(stream);
            couplerContainer.WriteToMemoryStream(stream);
            jumpListContainer.WriteToMemoryStream(stream);
            udpMesageContainer.WriteToMemoryStream(stream);
            udpReceiveContainer.WriteToMemoryStream(stream);
            knxReceiveContainer.WriteToMemoryStream(stream);
            udpXmlDescription.WriteToMemoryStream(stream);
            udpSendContainer.WriteToMemoryStream(stream);
            constDataContainer.WriteToMemoryStream(stream);
            udpXmlUnitDescription.WriteToMemoryStream(stream);

            // The light control list is written only for a unit that reports the CloudLightList
            // feature; with a null unit it is left out.
            if (parDaliUnit != null && parDaliUnit.CheckIfFeatureSupported(TypeFeatureSupported.CloudLightList))
            {
                lightControlListContainer.WriteToMemoryStream(stream);
            }

            // The image always ends with the guid block and then the end header byte.
            WriteGuid(stream);
            stream.WriteByte(BralatixConst.HeaderType_End);

            BralatixData_Debug.DebugBinarDataOut(stream.ToArray());
            #endregion
        }

        //----------------------------------------------------------------------
        public void WriteGuid( MemoryStream stream)
        {
            // Block layout: group byte, 4-byte size, 2-byte version 1, 2-byte size, then GuidSize
            // bytes of the guid text. The work buffer has one spare byte beyond what is written to
            // the stream.
            byte[] tmpBlock = new byte[4];

            stream.WriteByte((byte)TypeBinarGroup.Guid);
            Common.Binary.SetUInt32(tmpBlock, 0, BralatixConst.GuidSize);
            stream.Write(tmpBlock, 0, 4);
            Common.Binary.SetUInt16(tmpBlock, 0, 1);           // Versionsnummner = 1
            stream.Write(tmpBlock, 0, 2);
            Common.Binary.SetUInt16(tmpBlock, 0, BralatixConst.GuidSize);
            stream.Write(tmpBlock, 0, 2);

            byte[] tmpGuidBlock = new byte[BralatixConst.GuidSize + 1];
            Common.Binary.StringToBinary(validGuid.Text, tmpGuidBlock, 0);
            stream.Write(tmpGuidBlock, 0, BralatixConst.GuidSize);
        }

        //----------------------------------------------------------------------
        public bool Stop(Adapter.Adapter_Base adapter, ConfigurationResultEventHandler dlgConfigResult)
        {
            // Stops with an empty password.
            return Stop(adapter, "", dlgConfigResult);
        }

        //----------------------------------------------------------------------
        public bool Stop(Adapter.Adapter_Base adapter,string passwort, ConfigurationResultEventHandler dlgConfigResult)
        {
            // Passes null as the third argument to ConfigurationBinary.Stop and returns whether
            // the stop was started.
            if (configurationBinary == null)
            {
            	configurationBinary = new ConfigurationBinary();
            }
            return (configurationBinary.Stop(adapter, passwort, null, dlgConfigResult));
        }

        //----------------------------------------------------------------------
        public TypeConfigurationError Send(Adapter.Adapter_Base adapter, Progress progress, byte progressChannel, ConfigurationResultEventHandler dlgConfigResult)
        {
            // Starts an upload of the image built by ToBinary. The device's memory size is
            // requested first, and the actual write happens later in ConfigurationSizeResult.
            if (stream == null)
            {
                return TypeConfigurationError.NoConfigurationData;
            }

            if (configurationBinary == null)
            {
            	configurationBinary = new ConfigurationBinary();
            }

            // A busy ConfigurationBinary, or a callback still kept from an earlier send, makes the
            // request fail with InUse. The caller's callback is not stored in that case.
            if (configurationBinary.IsFree() == false ||
            this.dlgConfigResult != null)
            {
                return TypeConfigurationError.InUse;
            }

            // The callback is stored before the size request so that ConfigurationSizeResult can
            // report to it.
            this.dlgConfigResult = dlgConfigResult;

            if( configurationBinary.UpdataConfigurationSize( adapter, ConfigurationSizeResult) == true)
            {
                sendAdapter = adapter;
                sendConfigProgress = progress;
                sendConfigProgressChannel = progressChannel;
                return TypeConfigurationError.NoError;
            }
            else
            {
                // When the size request cannot be started, the stored callback is dropped so a
                // later Send is not refused with InUse.
                this.dlgConfigResult = null;
                return TypeConfigurationError.NoCommunication;
            }
        }

        //----------------------------------------------------------------------
        public void ConfigurationSizeResult(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
        	// Called with the device's configuration size reply. It checks that the image fits,
        	// writes it or reports the error to the stored callback, and then always clears that
        	// callback so the next Send can start.
        	byte[] data = null;
        	if( ok )
        	{
            	uint dataSize = (uint)stream.Length;
            	uint memorySize = configurationBinary.ConfigurationSize;
            	ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Binary data size: " + dataSize.ToString() + ", memory size: " + memorySize.ToString());
            	// The image must fit into the device memory. For example, 5000 bytes against 4096
            	// reports ToLessDeviceMemory, while 4096 against 4096 is written.
            	if( dataSize <= memorySize)
            	{
            		if (dataSize != 0)
            		{
                        data = stream.ToArray();
            		}
            		else
            		{
            			// An empty stream is sent as a 10-byte block whose first byte is 0xFF and
            			// whose other bytes are zero.
            			data = new byte[10];
            			data[0] = 0xFF;
            		}
            		configurationBinary.data = data;
					// If the write cannot be started, the callback gets NoCommunication; otherwise
					// Write reports to the callback passed to it.
					if(configurationBinary.Write(sendAdapter, this.sendConfigProgress, sendConfigProgressChannel, this.dlgConfigResult) == false)
					{
						if (dlgConfigResult != null)
	                    {
        	                dlgConfigResult(false, TypeConfigurationError.NoCommunication, null, null);
            	        }
					}
            	}
            	else
            	{
            		if( dlgConfigResult != null)
            		{
            			dlgConfigResult(false, TypeConfigurationError.ToLessDeviceMemory, null, null);
            		}
            	}
			}
			else
			{
				if (dlgConfigResult != null)
                {
                    dlgConfigResult(false, error, null, null);
                }
			}
            // Runs on every path, including after a Write that was started, so Send's InUse check
            // only covers the time until the size reply arrives.
            dlgConfigResult = null;
        }

        //**********************************************
        /// <summary>
        /// Die Configuration wird gestartet
        /// </summary>
        /// <returns> true bei Erfolg</returns> 
        public bool ReadAndStart(Adapter.Adapter_Base adapter, ConfigurationResultEventHandler dlgConfigResult)
        {
        	// Same as the three-argument overload with defaultLightOn false.
        	return ReadAndStart(adapter, dlgConfigResult, false);
        }

        //**********************************************
        /// <summary>
        /// Die Configuration wird gestartet
        /// </summary>
        /// <returns> true bei Erfolg</returns> 
        public bool ReadAndStart(Adapter.Adapter_Base adapter, ConfigurationResultEventHandler dlgConfigResult, bool defaultLightOn)
        {
            // With defaultLightOn, the default light flag is set on the adapter before the read
            // and start request is sent.
            if (configurationBinary == null)
            {
                configurationBinary = new ConfigurationBinary();
            }

            if (defaultLightOn)
            {
                configurationBinary.SetDefaultLightOnForNextInternalStorage(adapter);
            }

            return (configurationBinary.ReadAndStart( adapter, dlgConfigResult));
        }

        //**********************************************
        /// <summary>
        /// Die Guid der Configuration wird abgefragt
        /// </summary>
        /// <returns> true bei Erfolg</returns> 
        public bool QueryGuid(Adapter.Adapter_Base adapter, QueryGuidResultEventHandler dlgQueryGuidResult)
        {
            // Starts an asynchronous guid query; the result goes to dlgQueryGuidResult. The return
            // value only says whether the query was started.
            if (configurationBinary == null)
            {
                configurationBinary = new ConfigurationBinary();
            }
            return (configurationBinary.QueryGuid(adapter, dlgQueryGuidResult));
        }

        //**********************************************
        public bool SendPersistenVariablen(Adapter.Adapter_Base adapter, Progress progress, byte progressChannel, ConfigurationResultEventHandler dlgPersistentVariablesResult)
        {
            // Sends the persistent variables one packet at a time. It returns false when the
            // adapter is null or a transfer is already running, and true otherwise.
            if (sendPersistentVariablesIndex != 0 || adapter == null)
            {
                return false;
            }

            sendPersistentVariablesAdapter = adapter;
            sendPersistentVariablesProgress = progress;
            sendPersistentVariablesProgressChannel = progressChannel;
            this.dlgPersistentVariablesResult = dlgPersistentVariablesResult;
            // With no variables, the result callback is called right away with ok true and no
            // packet is sent.
            if (persistentVariablesConfigContainer.Count == 0)
            {
                SendPersistVariableFinished(true);
                return(true);
            }

            if (sendPersistentVariablesProgress != null)
            {
                // Step count is the number of entries, including ones that will be skipped for
                // being invalid.
                sendPersistentVariablesProgress.SetStepCount(sendPersistentVariablesProgressChannel, (uint)persistentVariablesConfigContainer.Count);
            }
            // A true return means nothing was sent, so the run ends here. Otherwise
            // SendPersistVariableResult continues the run when the reply arrives.
            if(SendPersistVariableNext())
            {
                SendPersistVariableFinished(true);
            }
            return (true);
        }

        //----------------------------------------------------------------------
        public bool SendPersistVariableNext()
        {
            // Moves the index past entries whose address or value is not valid and sends the first
            // complete one. It returns true when no entry is left or the buffered send is refused,
            // and false when a packet is out and a reply is awaited.
            PersistentVariablesConfig pvConfig;
            do
            {
                pvConfig = (PersistentVariablesConfig)persistentVariablesConfigContainer.GetElement(sendPersistentVariablesIndex);
                // The index is increased before the check, so it always points one past the entry
                // just read. The progress step is therefore 1 for the first entry.
                sendPersistentVariablesIndex++;

                // Keinen Eintrag mehr gefunden
                if (pvConfig == null)
                {
                    return (true);
                }
            } while (pvConfig.address.Valid == false || pvConfig.wert.Valid == false);

            // Packet size is one less than the adapter's package size. Address and value go in as
            // 16-bit little-endian; for example, address 0x1234 gives bytes 0x34, 0x12.
            byte[] packet = new byte[sendPersistentVariablesAdapter.PackageSize - 1];
            packet[0] = (byte)TypeBinarGroup.PersistentValue;
            packet[1] = (byte)((pvConfig.address.Wert) & 0xFF);
            packet[2] = (byte)(((pvConfig.address.Wert) & 0xFF00) >> 8);
            packet[3] = (byte)((pvConfig.wert.Wert) & 0xFF);
            packet[4] = (byte)(((pvConfig.wert.Wert) & 0xFF00) >> 8);

            if (sendPersistentVariablesProgress != null)
            {
                sendPersistentVariablesProgress.SetStep(sendPersistentVariablesProgressChannel, sendPersistentVariablesIndex);
            }

            // SendPersistVariableResult gets the reply for this packet.
            if (sendPersistentVariablesAdapter.ConfigurationSendBuffered(packet, SendPersistVariableResult, null) == false)
            {
                return (true);
            }
            return (false);
        }

        //----------------------------------------------------------------------
        public void SendPersistVariableResult(byte[] package, object parTag, bool timeOut)
        {
            // USB Error
            if (package[0] != (byte)TypeBinarGroup.PersistentValue)
            {
                // A reply whose first byte is not the PersistentValue group ends the run with ok
                // false.
                SendPersistVariableFinished(false);
                return;
            }
            else
            {
                // A matching reply sends the next entry, and the run ends once none is left.
                if (SendPersistVariableNext())
                {
                    SendPersistVariableFinished(true);
                }
            }

        }

        //----------------------------------------------------------------------
        public void SendPersistVariableFinished(bool ok)
        {
            // Closes the progress, reports to the callback with error Unknown, and resets the
            // index so a new transfer can start.
            if (sendPersistentVariablesProgress != null)
            {
                sendPersistentVariablesProgress.SetStepFinished(sendPersistentVariablesProgressChannel);
            }

            if (dlgPersistentVariablesResult != null)
            {
                dlgPersistentVariablesResult(ok, TypeConfigurationError.Unknown, null, null);
            }
            sendPersistentVariablesIndex = 0;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Send DeviceConfiguration by ChangeItems
        /// </summary>
        public bool SendDeviceConfigurationByChangeItems(DaliUnit_BaseExtended parDaliUnit, Progress parProgress, byte parProgessChannelStart, ErrorContainer parErrorContainer, SendResultEventHandler dlgResult)
        {
            // Sends the three change item containers through a port agent. It finds or creates the
            // unit's ConfigurationChangeManger and attaches a new one to the unit when it is
            // missing. Returns false for a null unit or when the action cannot be started.
            if (parDaliUnit == null)
            {
                return(false);
            }

            dlgChangeItemResult = dlgResult;

            ConfigurationChangeManger tmpConfigurationChangeManger = parDaliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
            if (tmpConfigurationChangeManger == null)
            {
                tmpConfigurationChangeManger = new ConfigurationChangeManger(parDaliUnit);
                parDaliUnit.Add(tmpConfigurationChangeManger);
            }

            ErrorContainer tmpError = new ErrorContainer();
            // A new agent is made for each call; the unit's port size and the caller's error
            // container go to it.
            changeManagerAgentPorts = new ChangeManagerAgentPorts(parDaliUnit.PortSize, parErrorContainer);
            changeManagerAgentPorts.AddChangeItemContainer(0, changeItemContainer_Before, true);
            changeManagerAgentPorts.AddChangeItemContainer(1, changeItemContainer_Main, true);
            changeManagerAgentPorts.AddChangeItemContainer(2, changeItemContainer_After, true);
            changeManagerAgentPorts.InitChangeAction(tmpConfigurationChangeManger, parProgress, parProgessChannelStart, DlgChangeManagerAgentResult);

            // When starting fails, the callback still receives true and Ok right away, while the
            // method returns false.
            bool ok = changeManagerAgentPorts.StartChangeAction();
            if (ok == false)
            {
                if (dlgResult != null)
                {
                    dlgResult(true, TypeSequenceResult.Ok);
                }
            }
            return ok;
        }

        //***************************************************
        public void DlgChangeManagerAgentResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            // The caller's callback gets true and Ok whatever parCancel and the error container
            // hold.
            if (dlgChangeItemResult != null)
            {
                dlgChangeItemResult(true, TypeSequenceResult.Ok);
            }
        }
        #endregion

        #region === IO-Management ===
        //-------------------------------------------------------------
        public void WriteXml_Guid(XmlWriter writer)
        {
            // Writes the element with only the guid inside, and only when the configuration is
            // valid; otherwise nothing at all is written.
            XmlTextWriter xml = writer.Xml;

            if (configurationValid.Wert)
            {

                xml.WriteStartElement(xmlName);
                validGuid.WriteXml(writer);
                xml.WriteEndElement();
            }
        }

        //-------------------------------------------------------------
        public override void WriteXml(XmlWriter writer)
        {
            // Nothing is written for an invalid configuration, so reading such a file leaves the
            // object's existing state in place. A valid one writes the flag, guid, upload metadata
            // and config containers; the BralatixOutput option adds the debug parts.
            if (configurationValid.Wert)
            {
                XmlTextWriter xml = writer.Xml;
                byte[] tmpBinaryData = null;
                bool debug = false;

                // The "BralatixOutput" option adds the binary size, persistent variables, compile
                // variables, source text and binary image.
                if (writer.Options != null && writer.Options.Exist("BralatixOutput"))
                {
                    debug = true;
                }

                xml.WriteStartElement(xmlName);

                if (debug)
                {
                    if (stream != null)
                    {
                        // The BinaryDataSize attribute must come before any child element;
                        // ReadAttributeXml uses it to size the buffer for OeBinareData.
                        tmpBinaryData = stream.ToArray();
                        if (tmpBinaryData != null && tmpBinaryData.Length != 0)
                        {
                            xml.WriteAttributeString("BinaryDataSize", tmpBinaryData.Length.ToString());
                        }
                    }
                }
                configurationValid.WriteXml(writer);
                validGuid.WriteXml(writer);
                timeUpload.WriteXml(writer);
                creator.WriteXml(writer);
                userId.WriteXml(writer);
                computer.WriteXml(writer);
                domain.WriteXml(writer);

                controlGearConfigContainer.WriteXml(writer);
                inputDeviceChannelConfigContainer.WriteXml(writer);
                controlDeviceInstanceConfigContainer.WriteXml(writer);

                if (debug)
                {
                    // Persistent variables are written only with the debug option, although
                    // ReadXmlElement accepts them either way.
                    persistentVariablesConfigContainer.WriteXml(writer);
                }

                udpMessageConfigContainer.WriteXml(writer);
                knxReceiveConfigContainer.WriteXml(writer);
                udpReceiveConfigContainer.WriteXml(writer);
                udpSendConfigContainer.WriteXml(writer);

                constDataConfigContainer.WriteXml(writer);

                if (debug)
                {
                    compileVariableContainer.WriteXml(writer);

                    if (bralatixSourceText != null && bralatixSourceText.Count > 0)
                    {
                        xml.WriteStartElement("BralatixSourceText");
                        for (int i = 0; i < bralatixSourceText.Count; i++)
                        {
                            xml.WriteStartElement("BralatixLine");
                            xml.WriteString(bralatixSourceText[i]);
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();
                    }
                    if (tmpBinaryData != null && tmpBinaryData.Length != 0)
                    {
                        xml.WriteStartElement("OeBinareData");
                        // The image is written as BinHex text, so reading it back needs
                        // BinaryDataSize to give the exact length.
                        xml.WriteBinHex(tmpBinaryData, 0, tmpBinaryData.Length);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
        }

        //-------------------------------------------------------------
        public void WriteXmlOnlyDeviceConfiguration(XmlWriter writer)
        {
            // Writes the three device config containers inside the element whatever the
            // configuration's validity.
            XmlTextWriter xml = writer.Xml;
            xml.WriteStartElement(xmlName);

            controlGearConfigContainer.WriteXml(writer);
            inputDeviceChannelConfigContainer.WriteXml(writer);
            controlDeviceInstanceConfigContainer.WriteXml(writer);

            xml.WriteEndElement();
        }

        //-------------------------------------------------------------
        public override void ReadAttributeXml(XmlReader reader)
        {
            // Reads the attributes in the order they were written and keeps copies of the guid
            // text and the validity flag. The flag takes effect only when AfterXmlRead is called.
            XmlTextReaderEx xml = reader.Xml;
            // Missing attribute gives -1, so an OeBinareData element is then skipped.
            xml.ReadAttrInt("BinaryDataSize", ref readBinarDataSize, -1);
            validGuid.ReadXml(reader);
            validGuidRead = validGuid.Text;
            configurationValid.ReadXml(reader);
            configurationValidRead = configurationValid.Wert;
            timeUpload.ReadXml(reader);
            creator.ReadXml(reader);
            userId.ReadXml(reader);
            computer.ReadXml(reader);
            domain.ReadXml(reader);
        }
        
        //-------------------------------------------------------------
        public override void ReadXmlElement(XmlReader reader)
        {
            // Each known child element replaces its container: an existing one is cleared and a
            // missing one is created before reading. Unknown names are skipped.
            XmlTextReader xml = reader.Xml;
            string name = xml.Name;

            switch (name)
            {
                case "ControlGearConfigContainer":
                    if (controlGearConfigContainer == null)
                    {
                        controlGearConfigContainer = new DaliControlGear.ControlGearConfigContainer();
                    }
                    else
                    {
                        controlGearConfigContainer.ClearContainer();
                    }
                    controlGearConfigContainer.ReadXml(reader);
                    break;
                case "InputDeviceChannelConfigContainer":
                    if (inputDeviceChannelConfigContainer == null)
                    {
                        inputDeviceChannelConfigContainer = new DaliInputDevice.InputDeviceChannelConfigContainer();
                    }
                    else
                    {
                        inputDeviceChannelConfigContainer.ClearContainer();
                    }
                    inputDeviceChannelConfigContainer.ReadXml(reader);
                    break;
                case "ControlDeviceInstanceConfigContainer":
                    if (controlDeviceInstanceConfigContainer == null)
                    {
                        controlDeviceInstanceConfigContainer = new DaliControlDevice.ControlDeviceInstanceConfigContainer();
                    }
                    else
                    {
                        controlDeviceInstanceConfigContainer.ClearContainer();
                    }
                    controlDeviceInstanceConfigContainer.ReadXml(reader);
                    break;
                case "PersistentVariablesConfigContainer":
                    if (persistentVariablesConfigContainer == null)
                    {
                        persistentVariablesConfigContainer = new PersistentVariablesConfigContainer();
                    }
                    else
                    {
                        persistentVariablesConfigContainer.ClearContainer();
                    }
                    persistentVariablesConfigContainer.ReadXml(reader);
                    break;
                case "ConstDataConfigContainer":
                    if (constDataConfigContainer == null)
                    {
                        constDataConfigContainer = new ConstDataConfigContainer();
                    }
                    else
                    {
                        constDataConfigContainer.ClearContainer();
                    }
                    constDataConfigContainer.ReadXml(reader);
                    break;
                case "UdpMessageConfigContainer":
                    if (udpMessageConfigContainer == null)
                    {
                        udpMessageConfigContainer = new UdpMessageConfigContainer();
                    }
                    else
                    {
                        udpMessageConfigContainer.ClearContainer();
                    }
                    udpMessageConfigContainer.ReadXml(reader);
                    break;
                case "KnxReceiveConfigContainer":
                    if (knxReceiveConfigContainer == null)
                    {
                        knxReceiveConfigContainer = new KnxReceiveConfigContainer();
                    }
                    else
                    {
                        knxReceiveConfigContainer.ClearContainer();
                    }
                    knxReceiveConfigContainer.ReadXml(reader);
                    break;
                case "UdpReceiveConfigContainer":
                    if (udpReceiveConfigContainer == null)
                    {
                        udpReceiveConfigContainer = new UdpReceiveConfigContainer();
                    }
                    else
                    {
                        udpReceiveConfigContainer.ClearContainer();
                    }
                    udpReceiveConfigContainer.ReadXml(reader);
                    break;
                case "UdpSendConfigContainer":
                    if (udpSendConfigContainer == null)
                    {
                        udpSendConfigContainer = new UdpSendConfigContainer();
                    }
                    else
                    {
                        udpSendConfigContainer.ClearContainer();
                    }
                    udpSendConfigContainer.ReadXml(reader);
                    break;
                case "BralatixSourceText":
                    // ReadXml_BralatixSourceText appends, so the old lines are removed first.
                    bralatixSourceText.Clear();
                    ReadXml_BralatixSourceText(reader);
                    break;
                case "OeBinareData":
                    // The image is restored only when exactly BinaryDataSize bytes can be read;
                    // otherwise the current stream stays as it is.
                    if (readBinarDataSize > 0)
                    {
                        byte[] readBuffer = new byte[readBinarDataSize];

                        if (xml.ReadBinHex(readBuffer, 0, readBuffer.Length) == readBuffer.Length)
                        {
                            if (stream != null)
                            {
                                stream.Dispose();
                                stream = null;
                            }
                            stream = new MemoryStream();
                            stream.Write(readBuffer, 0, readBuffer.Length);
                        }
                    }
                    break;
                case "BralatixVariableContainer":
                    if (compileVariableContainer == null)
                    {
                        compileVariableContainer = new BralatixCompile_VariableContainer();
                    }
                    else
                    {
                        compileVariableContainer.ClearContainer();
                    }
                    //*************
                    compileVariableContainer.ReadXml(reader);
                    break;
                default:
                    break;
            }

        }

        //-------------------------------------------------------------
        private bool ReadXml_BralatixSourceText(XmlReader reader)
        {
            // Adds the text of each BralatixLine element and returns after the BralatixSourceText
            // end tag or the end of input. It always returns true.
            bool finish = false;

            // An empty <BralatixSourceText/> element has no end tag, so reading stops right away.
            finish = reader.Xml.IsEmptyElement;


            while (!finish)
            {
                // Reading stops at the end of BralatixSourceText or at the end of the input. Elements
                // other than BralatixLine are skipped.
                finish = !reader.Xml.Read();
                if (!finish)
                {
                    switch (reader.Xml.NodeType)
                    {
                        case XmlNodeType.Element:
                            //***************
                            if (reader.Xml.Name == "BralatixLine")
                            {
                                // ReadString returns the text content of the BralatixLine element.
                                string line = reader.Xml.ReadString();
                                bralatixSourceText.Add(line);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            //***************
                            if (reader.Xml.Name == "BralatixSourceText")
                            {
                                finish = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return (true);
        }

        //*************************************************************
        public void AfterXmlRead()
        {
            // Applies the flag stashed by ReadAttributeXml and resets the stash to false. A second
            // call without a new read therefore marks the configuration invalid.
            configurationValid.ValidWert = configurationValidRead;
            configurationValidRead = false;
        }

        //-------------------------------------------------------------
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            // A valid configuration reports the guid and upload data table, the control gear, the
            // device combinations and the input devices. Otherwise it reports that no valid data
            // exist, giving the Upload folder path and creating that folder if missing.
            if (configurationValid.Wert)
            {
                // Wert des Dataitems soll manuell verteilt 
                string[] tableColumn = new string[] { "validGuid", "timeUpload", "creator", "user" };
                // These descriptor names fill the table columns.
                ReportFillParameter(string.Empty, false, parSection, tableColumn);

                if (controlGearConfigContainer != null)
                {
                    controlGearConfigContainer.FillReport(parSection, parFilterString);
                }
                FillReport_Dali_TableDeviceCombination(parSection);

                if (inputDeviceChannelConfigContainer != null)
                {
                    inputDeviceChannelConfigContainer.FillReport(parSection, parFilterString);
                }
            }
            else
            {
                ReportSectionRow tmpRow;
                tmpRow = new ReportSectionRow();

                // The resource text is used as a format string with the upload folder as argument
                // {0}.
                string line = Resource.GetString("IDS_I_NoValidConfigurationData");
                tmpRow.AddText(line);
                tmpRow.AddText("<BR>");
                line = Resource.GetString("IDS_I_ConfigurationDataFolder");
                string uploadFolder = PathUtil.GetBasePath();
                uploadFolder = uploadFolder + Path.DirectorySeparatorChar + "Upload";
				if(!Directory.Exists(uploadFolder))
				{
					Directory.CreateDirectory(uploadFolder);
				}
                line = string.Format(line, uploadFolder);
                tmpRow.AddText(line);

                parSection.AddRow(tmpRow);

            }
        }

        /// <summary>
        /// Adds one table for each used mix-light output of the AppApplication. The chapter is
        /// created only when the first such output is found, so no chapter appears without one.
        /// Each group of an action becomes a row with its title, the group numbers of its gears and
        /// the short addresses of gears that are in no group.
        /// </summary>
        public void FillReport_Dali_TableDeviceCombination(ReportSection parSection)
        {
            bool foundOneOrMoreChannel = false;
            ReportSection tmpTable = null;
            ReportSectionRow tmpRow;
            ReportSection reportBallast = null;
            #region === First Create Report ===
            StringContainer channelContainer = new StringContainer();
            StringContainer shortAddressContainer = new StringContainer();

            string tmpString;
            DaliApplication.AppOutputContainer outputContainer = null;
            DaliApplication.AppApplication appApplication = UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
            if (appApplication != null)
            {
                outputContainer = appApplication.outputContainer;

            }

            if (outputContainer != null)
            {
                for (int i = 0; i < outputContainer.Count; i++)
                {
                    // Outputs of other types, and mix-light outputs not marked as used, are
                    // skipped.
                    DaliApplication.AppOutput_BL appOutputBl = outputContainer.GetElement(i) as DaliApplication.AppOutput_BL;
                    if (appOutputBl != null)
                    {
                        if (appOutputBl.IsMixLight)
                        {
                            if (appOutputBl.IsUsed)
                            {
                                if (reportBallast == null)
                                {
                                    reportBallast = parSection.AddMakeChapter("Device combination (TW, RGB, RGBW)");
                                }
                                tmpTable = new ReportSection(ReportSection.SectionStyle.Table, true);
                                tmpTable.Title = "Device combination: " + appOutputBl.Titel.Text;
                                tmpTable.TableOfContents = true;
                                reportBallast.AddSubSection(tmpTable);

                                #region === Header der Tabelle===
                                tmpRow = new ReportSectionRow();
                                tmpString = Resource.GetString("IDS_Title");
                                tmpString = "Colour part";
                                tmpRow.AddText(tmpString, true);
                                tmpString = "Groups";
                                tmpRow.AddText(tmpString, true);
                                tmpString = "Short address";
                                tmpRow.AddText(tmpString, true);
                                tmpTable.AddRow(tmpRow);
                                #endregion
                                for (int j = 0; j < appOutputBl.Count; j++)                     // Alle Actions
                                {
                                    DaliApplication.AppAction appAction = appOutputBl.GetElement(j) as DaliApplication.AppAction;
                                    if (appAction != null)
                                    {
                                        for (int k = 0; k < appAction.Count; k++)               // Alle Gruppen
                                        {

                                            DaliApplication.AppOutput_BLGroup appOutputGroup = appAction.GetElement(k) as DaliApplication.AppOutput_BLGroup;
                                            if (appOutputGroup != null)
                                            {
                                                // Both lists start empty for each group, so a row
                                                // only shows the gears of its own group.
                                                channelContainer.Clear();
                                                shortAddressContainer.Clear();
                                                if (controlGearConfigContainer != null)
                                                {

                                                    for (int l = 0; l < appOutputGroup.Count; l++)          // Alle ControlGear
                                                    {
                                                        DaliApplication.AppOutput_BLGear appOutputGear = appOutputGroup.GetElement(l) as DaliApplication.AppOutput_BLGear;
                                                        if (appOutputGear != null)
                                                        {
                                                            // Gears are looked up by port and short address; a
                                                            // gear missing from the config container adds
                                                            // nothing to the row.
                                                            DaliControlGear.ControlGearConfig102 configGear = controlGearConfigContainer.GetGear(appOutputGear.Port, appOutputGear.ShortAddress);
                                                            if (configGear != null)
                                                            {
                                                                // Reset for each gear. A gear in groups 2 and 5 adds
                                                                // its port text with 2 and with 5, while a gear in
                                                                // no group adds its port text with its short address
                                                                // to the other column.
                                                                foundOneOrMoreChannel = false;
                                                                for (byte m = 0; m < 16; m++)           // Alle Gruppen in der Tabelle finden
                                                                {
                                                                    if (configGear.groups[m].Valid && configGear.groups[m].Wert)
                                                                    {

                                                                        tmpString = Common.DaliHelper.PortToString(appOutputGear.Port) + " " + m.ToString();
                                                                        channelContainer.Add(tmpString);
                                                                        foundOneOrMoreChannel = true;
                                                                    }
                                                                }
                                                                if (!foundOneOrMoreChannel)
                                                                {
                                                                    tmpString = Common.DaliHelper.PortToString(appOutputGear.Port) + " " + appOutputGear.ShortAddress.ToString();
                                                                    shortAddressContainer.Add(tmpString);
                                                                }
                                                            }

                                                        }
                                                    }
                                                }

                                                #region === Zeile erstellen ===
                                                // The row is added even when no gear was found, and
                                                // then both list columns are empty.
                                                tmpRow = new ReportSectionRow();
                                                tmpRow.AddText(appOutputGroup.Titel.Text);
                                                tmpRow.AddText(channelContainer.ToString());
                                                tmpRow.AddText(shortAddressContainer.ToString());
                                                tmpTable.AddRow(tmpRow);
                                                #endregion
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }
        #endregion



        /// <summary>
        /// Values stored into playState as int; DlgPlayStateResult sets Play when the device
        /// reports running and Stop otherwise.
        /// </summary>
        public enum TypePlayState:byte
        {
            Stop = 0,
            Play = 1

        }

    }
}
