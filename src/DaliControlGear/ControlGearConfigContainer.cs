/*
 * Keeps one ControlGearConfig102 record per ballast, matched by port and short address, plus two
 * default levels for the whole container. Address lookups scan the child list linearly.
 * GetMakeGear and the GetGearPart2xx methods create a missing record or device-type sub-element on
 * demand, so callers always get an object to fill. Capture copies state from live ControlGear
 * objects into the matching records, and Compare hands live gears to records that already exist.
 * FillReport turns the records into a general parameter table, followed by optional tables for the
 * 207 and 209 sub-elements; address-based paths reject short addresses of 64 or more.
 */
using System.Xml;
using System.Windows.Forms;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    /// <summary>
    /// Children held in the inherited container are expected to be ControlGearConfig102 records;
    /// the address and title lookups cast every child to that type.
    /// </summary>
    public class ControlGearConfigContainer : Common.Element
    {
        /// <summary>
        /// Default power-on level for the container, exposed as data item "defaultLevelPowerOn"; it
        /// is created in Init.
        /// </summary>
        public Common.ValidByte defaultLevelPowerOn;
        /// <summary>
        /// Default system-failure level for the container, exposed as data item
        /// "defaultLevelSysFailure"; it is created in Init.
        /// </summary>
        public Common.ValidByte defaultLevelSysFailure;
        
        /// <summary>
        /// Group container passed to the second constructor; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        public ControlGearConfigurationGroupContainer controlGearConfigurationGroupContainer;

        /// <summary>
        /// Both constructors call this, so each instance gets the same XML name, display name and
        /// flags, plus fresh default-level values. The descriptor names given to the two ValidBytes
        /// must match the strings used in FillDataItemDiscriptorList and GetDataItemStringObject.
        /// </summary>
        public void Init()
        {
            xmlName = "ControlGearConfigContainer";
            name = "Ballast Confiuration";
            isOnlyContainer = true;
            isClearable = true;

            defaultLevelPowerOn = new Common.ValidByte(new Common.DataItemDiscriptor("defaultLevelPowerOn"),this );
            defaultLevelSysFailure = new Common.ValidByte(new Common.DataItemDiscriptor("defaultLevelSysFailure"), this);
        }


        public ControlGearConfigContainer()
        {
            Init();
        }
        /// <summary>
        /// Stores the group container before Init runs; Init does not touch that field, so the
        /// order does not matter today.
        /// </summary>
        public ControlGearConfigContainer(ControlGearConfigurationGroupContainer parControlGearConfigurationGroupContainer)
        {
            controlGearConfigurationGroupContainer = parControlGearConfigurationGroupContainer;
            Init();
        }
        

        /// <summary>
        /// Adds this container's two descriptors and then the base ones, but only while 0 &lt; deep
        /// &lt;= deepMax. For example, deep 2 with deepMax 1 adds nothing, and neither does deep 0;
        /// in those cases the base method is not called either.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                list.AddItem("defaultLevelPowerOn");
                list.AddItem("defaultLevelSysFailure");

                base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
            }
        }
        /// <summary>
        /// Resolves the two local descriptor names by exact, case-sensitive comparison. Any other
        /// name goes to the base class.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor.Name == "defaultLevelPowerOn") return defaultLevelPowerOn.ToStringObject();
            if (discriptor.Name == "defaultLevelSysFailure") return defaultLevelSysFailure.ToStringObject();

            return base.GetDataItemStringObject(discriptor);
        }





        /// <summary>
        /// Shows the child count when the inner list exists, for example "Number of ballasts: 3".
        /// When the list was never created it returns a fixed text instead of a count of zero.
        /// </summary>
        public override string ToString()
        {
            if (container != null) return "Number of ballasts: " + container.Count.ToString();
            return "No ballast existing";
        }


        

        /// <summary>
        /// Returns the first child whose port and short address are both valid and equal to the
        /// arguments, or null. Short addresses of 64 or more are rejected before the scan.
        /// </summary>
        public ControlGearConfig102 GetGear(byte port, byte shortAddress)
        {
            if (shortAddress >= 64) return null;
            if (container != null)
            {
                foreach (ControlGearConfig102 gearConfig in container)
                {
                    if ((gearConfig.port.Valid) && (gearConfig.shortAddress.Valid) && (gearConfig.port.Wert == port) && (gearConfig.shortAddress.Wert == shortAddress)) return gearConfig;
                }
            }
            return null;
        }
        /// <summary>
        /// Find-or-create: if no record matches, a new one is built with valid port and short
        /// address, given a generated title, and added. It returns null only when shortAddress is
        /// 64 or more.
        /// </summary>
        public ControlGearConfig102 GetMakeGear(byte port, byte shortAddress)
        {
            if (shortAddress >= 64) return null;
            if (container != null)
            {
                foreach (ControlGearConfig102 gearConfig in container)
                {
                    if ((gearConfig.port.Valid) && (gearConfig.shortAddress.Valid) && (gearConfig.port.Wert == port) && (gearConfig.shortAddress.Wert == shortAddress)) return gearConfig;
                }
            }
            ControlGearConfig102 re = new ControlGearConfig102();
            re.port.ValidWert = port;
            re.shortAddress.ValidWert = shortAddress;

            string newTitle = string.Empty;
            // The increment affects only the title number, because re.shortAddress was already
            // set. For example, with startWithOne set, address 5 is stored as 5 but titled as 6.
            // The guard above keeps the byte at 64 or below, so it cannot overflow.
            if (Options.PropOptionData.startWithOne.Wert) shortAddress++;
            // A registered title delegate takes priority and receives the port, the possibly
            // incremented address and 0. Without one, the title is the "IDS_Ballast" resource text
            // followed by the number.
            if (DeviceTitelCenter.dlgGenerateGearTitle != null) newTitle = DeviceTitelCenter.dlgGenerateGearTitle(re.port.Wert, shortAddress, 0);
            else newTitle = Common.Resource.GetString("IDS_Ballast") + shortAddress.ToString();
            AutoTitel(re, newTitle, true, false);

            // Adding with TypeMessageFilter.Nothing differs from the plain Add used by Capture.
            Add(re, Common.TypeMessageFilter.Nothing);
            return re;
        }
        /// <summary>
        /// Behaves the same as GetGear(port, shortAddress): it never creates a record.
        /// </summary>
        public ControlGearConfig102 GetGearOnly(byte port, byte shortAddress)
        {
            if (shortAddress >= 64) return null;
            if (container != null)
            {
                foreach (ControlGearConfig102 gearConfig in container)
                {
                    if ((gearConfig.port.Valid) && (gearConfig.shortAddress.Valid) && (gearConfig.port.Wert == port) && (gearConfig.shortAddress.Wert == shortAddress)) return gearConfig;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches titles without regard to case and skips records whose title is not valid. If
        /// several records share a title, the first one in list order is returned.
        /// </summary>
        public ControlGearConfig102 GetGearOnly(string titel)
        {
            if (container != null)
            {
                foreach (ControlGearConfig102 gearConfig in container)
                {
                    if ((gearConfig.titel.Valid) && (string.Compare(gearConfig.titel.Text,titel,true)==0)) return gearConfig;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets or creates the ballast record and then its ControlGearConfig202 child, found by XML
        /// name. The direct cast assumes any child with that XML name has this type. It returns
        /// null only when GetMakeGear does, that is when shortAddress is 64 or more.
        /// </summary>
        public ControlGearConfig202 GetGearPart202(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig202 part = (ControlGearConfig202)gear.GetElementByXmlName("ControlGearConfig202");
            if (part == null)
            {
                part = new ControlGearConfig202();
                gear.Add(part);
            }
            return part;
        }
        /// <summary>
        /// Same find-or-create pattern as GetGearPart202, applied to the ControlGearConfig203
        /// child.
        /// </summary>
        public ControlGearConfig203 GetGearPart203(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig203 part = (ControlGearConfig203)gear.GetElementByXmlName("ControlGearConfig203");
            if (part == null)
            {
                part = new ControlGearConfig203();
                gear.Add(part);
            }
            return part;
        }
        /// <summary>
        /// Same find-or-create pattern as GetGearPart202, applied to the ControlGearConfig204
        /// child.
        /// </summary>
        public ControlGearConfig204 GetGearPart204(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig204 part = (ControlGearConfig204)gear.GetElementByXmlName("ControlGearConfig204");
            if (part == null)
            {
                part = new ControlGearConfig204();
                gear.Add(part);
            }
            return part;
        }
        /// <summary>
        /// Same find-or-create pattern as GetGearPart202, applied to the ControlGearConfig205
        /// child.
        /// </summary>
        public ControlGearConfig205 GetGearPart205(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig205 part = (ControlGearConfig205)gear.GetElementByXmlName("ControlGearConfig205");
            if (part == null)
            {
                part = new ControlGearConfig205();
                gear.Add(part);
            }
            return part;
        }
        /// <summary>
        /// Same find-or-create pattern as GetGearPart202, applied to the ControlGearConfig206
        /// child.
        /// </summary>
        public ControlGearConfig206 GetGearPart206(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig206 part = (ControlGearConfig206)gear.GetElementByXmlName("ControlGearConfig206");
            if (part == null)
            {
                part = new ControlGearConfig206();
                gear.Add(part);
            }
            return part;
        }
        /// <summary>
        /// Same find-or-create pattern as GetGearPart202, applied to the ControlGearConfig207
        /// child. FillReport207 reports the element created here.
        /// </summary>
        public ControlGearConfig207 GetGearPart207(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig207 part = (ControlGearConfig207)gear.GetElementByXmlName("ControlGearConfig207");
            if (part == null)
            {
                part = new ControlGearConfig207();
                gear.Add(part);
            }
            return part;
        }
        /// <summary>
        /// Same find-or-create pattern as GetGearPart202, applied to the ControlGearConfig208
        /// child.
        /// </summary>
        public ControlGearConfig208 GetGearPart208(byte port, byte shortAddress)
        {
            ControlGearConfig102 gear = GetMakeGear(port, shortAddress);
            if (gear == null) return null;
            ControlGearConfig208 part = (ControlGearConfig208)gear.GetElementByXmlName("ControlGearConfig208");
            if (part == null)
            {
                part = new ControlGearConfig208();
                gear.Add(part);
            }
            return part;
        }




        /// <summary>
        /// True as soon as any record reports a configuration for the given device type. An empty
        /// or missing child list gives false.
        /// </summary>
        public bool ExistDeviceTypeConfig(byte deviceType)
        {
            if (container != null)
            {
                foreach (ControlGearConfig102 config in container)
                {
                    if (config.ExistDeviceTypeConfig(deviceType)) return true;
                }
            }
            return false;
        }
        


        /// <summary>
        /// Uses Count/GetElement with "as", so children of other types are skipped rather than
        /// cast. Returns true on the first record that uses the scene.
        /// </summary>
        public bool IsSceneUsed(byte parSceneNr)
        {
            for (int i = 0; i < Count; i++)
            {
                ControlGearConfig102 gear = GetElement(i) as ControlGearConfig102;
                if (gear != null)
                {
                    if (gear.IsSceneUsed(parSceneNr)) return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Looks up each record's device-type-8 configuration and asks it about colour scenes.
        /// Records without one, or whose element is not a ControlGearConfig209, are skipped.
        /// </summary>
        public bool IsColourSceneUsed(byte parSceneNr)
        {
            for (int i = 0; i < Count; i++)
            {
                ControlGearConfig102 gear = GetElement(i) as ControlGearConfig102;
                if (gear != null)
                {
                    ControlGearConfig209 colourConfig = gear.GetDeviceTypeConfig(8 /* colour control, device type 8 */) as ControlGearConfig209;
                    if (colourConfig != null)
                    {
                        if (colourConfig.IsColourSceneUsed(parSceneNr)) return true;
                    }
                }
            }
            return false;
        }

       


        /// <summary>
        /// Captures each ControlGear in the live container in order. A null container or
        /// non-ControlGear elements are ignored.
        /// </summary>
        public void Capture(ControlGearContainer gearContainer)
        {
            if (gearContainer != null)
            {
                for (int i = 0; i < gearContainer.Count; i++)
                {
                    ControlGear gear = gearContainer.GetElement(i) as ControlGear;
                    if (gear != null) Capture(gear);
                }
            }
        }
        /// <summary>
        /// Needs a valid port and short address below 64; otherwise nothing happens. An existing
        /// record is updated in place. A new one is filled by config.Capture before it is added, so
        /// it enters the list already populated. CheckGroup runs afterwards in both cases.
        /// </summary>
        public void Capture(ControlGear gear)
        {
            if (gear != null)
            {
                if ((gear.port.Valid) && (gear.shortAddress.Valid))
                {
                    if (gear.shortAddress.Wert < 64)
                    {
                        bool add = false;
                        ControlGearConfig102 config = GetGear(gear.port.Wert, gear.shortAddress.Wert);
                        if (config == null)
                        {
                            config = new ControlGearConfig102();
                            add = true;
                        }
                        config.Capture(gear);
                        if (add) Add(config);
                        config.CheckGroup();

                        gear.GetDeviceTypeElement(1);
                    }
                }
            }
        }
        /// <summary>
        /// True only when a record exists for the gear and has a parameter with that name whose
        /// value is valid. A missing record, an unknown name or an invalid value all give false.
        /// </summary>
        public bool ExistPropertyData(ControlGear parGear, string parPropertyName)
        {
            if (parGear != null)
            {
                if ((parGear.port.Valid) && (parGear.shortAddress.Valid))
                {
                    if (parGear.shortAddress.Wert < 64)
                    {
                        ControlGearConfig102 gearConfig = GetGear(parGear.port.Wert, parGear.shortAddress.Wert);
                        if (gearConfig != null)
                        {
                            ValidBase parConfig = gearConfig.GetParameterByName(parPropertyName);
                            if (parConfig != null) return parConfig.Valid;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Copies one named parameter from the live gear into its record and returns true only if
        /// the copy happened. The record is created and added with the gear's port and address
        /// before the parameter checks, so it stays in the list even when the method returns false.
        /// </summary>
        public bool Capture(ControlGear parGear,string parPropertyName)
        {
            if (parGear != null)
            {
                if ((parGear.port.Valid) && (parGear.shortAddress.Valid))
                {
                    if (parGear.shortAddress.Wert < 64)
                    {
                        ControlGearConfig102 gearConfig = GetGear(parGear.port.Wert, parGear.shortAddress.Wert);
                        if (gearConfig == null)
                        {
                            gearConfig = new ControlGearConfig102();
                            gearConfig.port.ValidWert = parGear.port.Wert;
                            gearConfig.shortAddress.ValidWert = parGear.shortAddress.Wert;
                            Add(gearConfig);
                        }
                        // The copy requires the parameter to exist and be valid on the gear and
                        // also to exist on the record. An invalid gear value never overwrites
                        // stored data.
                        ValidBase parConfig = parGear.GetParameterByName(parPropertyName);
                        if (parConfig != null)
                        {
                            if (parConfig.Valid)
                            {
                                ValidBase parGearConfig = gearConfig.GetParameterByName(parPropertyName);
                                if (parGearConfig != null)
                                {
                                    parGearConfig.Copy(parConfig);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true without copying when the record already holds a valid value, so known data
        /// is never overwritten. Otherwise the result of Capture is returned.
        /// </summary>
        public bool CaptureOnlyIfUnknown(ControlGear parGear, string parPropertyName)
        {
            if (ExistPropertyData(parGear, parPropertyName)) return true;
            return Capture(parGear, parPropertyName);
        }


        /// <summary>
        /// Compares each ControlGear in the live container against its record. A null container is
        /// ignored.
        /// </summary>
        public void Compare(ControlGearContainer gearContainer)
        {
            if (gearContainer != null)
            {
                for (int i = 0; i < gearContainer.Count; i++)
                {
                    ControlGear gear = gearContainer.GetElement(i) as ControlGear;
                    if (gear != null) Compare(gear);
                }
            }
        }
        /// <summary>
        /// Compares only gears that already have a record. Unlike Capture, it never creates one, so
        /// gears without a record are skipped silently.
        /// </summary>
        public void Compare(ControlGear gear)
        {
            if (gear != null)
            {
                if ((gear.port.Valid) && (gear.shortAddress.Valid))
                {
                    if (gear.shortAddress.Wert < 64)
                    {
                        ControlGearConfig102 config = GetGear(gear.port.Wert, gear.shortAddress.Wert);
                        if (config != null)
                        {
                            config.Compare(gear);
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// Builds the general parameter table under parSection, then appends the 207 and 209
        /// tables. If no ControlGearConfig102 child exists, it adds a chapter with a "no device"
        /// line instead of the table.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            bool exist = false;
            ReportSection section = null;
            ReportSectionRow row = null;
            string text;
            string chapter = Resource.GetString("IDS_L_GearParameter");
            for (int i = 0; i < Count; i++)
            {
                ControlGearConfig102 config = GetElement(i) as ControlGearConfig102;
                if (config != null)
                {
                    // The section and header row are created lazily for the first record, so no
                    // empty table is emitted. The header has 8 fixed columns and 16 scene columns,
                    // 24 in all, and each data row below must add entries in the same order.
                    if (!exist)
                    {
                        section = new ReportSection(ReportSection.SectionStyle.Table, true);
                        section.Title = chapter;
                        section.TableOfContents = true;
                        section.TitleWithNumber = true;
                        parSection.AddSubSection(section);
                        row = new ReportSectionRow();
                        row.AddText(Resource.GetString("IDS_Title"), true);
                        row.AddText(Resource.GetString("IDS_Port"), true);
                        row.AddText(Resource.GetString("IDS_Shortaddress"), true);
                        row.AddText(Resource.GetString("IDS_Groups"), true);
                        row.AddText(Resource.GetString("IDS_P_LevelMin"), true);
                        row.AddText(Resource.GetString("IDS_P_LevelMax"), true);
                        row.AddText(Resource.GetString("IDS_P_LevelPowerOn"), true);
                        row.AddText(Resource.GetString("IDS_P_LevelSysFailure"), true);
                        for (int s = 0; s < 16; s++)
                        {
                            row.AddText(Resource.GetString("IDS_Scene") + " " + s.ToString(), true);
                        }
                        section.AddRow(row);
                        exist = true;
                    }

                    row = new ReportSectionRow();
                    HelperTableAddText(row, config, "titel", ReportSectionRowEntry.TypeTableEntryAlignment.left);
                    HelperTableAddText(row, config, "port", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    
                    text = string.Empty;
                    // The displayed address follows the "startWithOne" option: stored 0 is shown
                    // as 1 when set, and as 0 otherwise. An invalid address leaves the cell empty
                    // so the columns stay aligned.
                    if (config.shortAddress.Valid)
                    {
                        if (Options.GetOptionBool("startWithOne")) text = (config.shortAddress.Wert + 1).ToString();
                        else text = config.shortAddress.Wert.ToString();
                    }
                    row.AddText(text, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);

                    HelperTableAddText(row, config, "groups", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    HelperTableAddText(row, config, "levelMin", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    HelperTableAddText(row, config, "levelMax", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    HelperTableAddText(row, config, "levelPowerOn", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    HelperTableAddText(row, config, "levelSysFailure", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    for (int s = 0; s < 16; s++)
                    {
                        // Builds parameter names "scene_0" through "scene_15" to match the 16
                        // scene header columns.
                        text = "scene_" + s.ToString();
                        HelperTableAddText(row, config, text, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    }

                    section.AddRow(row);
                }
            }

            // These run even when no general table was made; each adds its own section only if a
            // matching sub-element exists.
            FillReport207(parSection);
            FillReport209(parSection);

            // AddMakeChapter is used here instead of a new table section, so the message appears
            // under the same chapter title.
            if (!exist)
            {
                ReportSection noContentSection = parSection.AddMakeChapter(chapter);
                ReportSectionRow row2 = new ReportSectionRow();
                row2.AddText( Resource.GetString("IDS_L_NoDeviceExisting"));
                noContentSection.AddRow(row2);
            }
        }

        /// <summary>
        /// Lists only records that have a ControlGearConfig207 child, in four columns: title, port,
        /// displayed address and dimming curve. The section is created at the first match, so none
        /// is added when no record has this child.
        /// </summary>
        public void FillReport207(ReportSection parSection)
        {
            bool exist = false;
            ReportSection section = null;
            ReportSectionRow row = null;
            string chapter = Resource.GetString("IDS_L_GearDT207Parameter");
            for (int i = 0; i < Count; i++)
            {
                ControlGearConfig102 configHead = GetElement(i) as ControlGearConfig102;
                if (configHead != null)
                {
                    ControlGearConfig207 config = configHead.GetElementByXmlName("ControlGearConfig207") as ControlGearConfig207;
                    if (config != null)
                    {
                        if (!exist)
                        {
                            section = new ReportSection(ReportSection.SectionStyle.Table, true);
                            section.Title = chapter;
                            section.TableOfContents = true;
                            section.TitleWithNumber = true;
                            parSection.AddSubSection(section);
                            row = new ReportSectionRow();
                            row.AddText(Resource.GetString("IDS_Title"), true);
                            row.AddText(Resource.GetString("IDS_Port"), true);
                            row.AddText(Resource.GetString("IDS_Shortaddress"), true);
                            row.AddText(Resource.GetString("IDS_P_DimmingCurve"), true);
                            section.AddRow(row);
                            exist = true;
                        }

                        row = new ReportSectionRow();
                        HelperTableAddText(row, configHead, "titel", ReportSectionRowEntry.TypeTableEntryAlignment.left);
                        HelperTableAddText(row, configHead, "port", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        // The same one-based address rule as in FillReport applies, so all three
                        // tables show matching address numbers.
                        string text = string.Empty;
                        if (configHead.shortAddress.Valid)
                        {
                            if (Options.GetOptionBool("startWithOne")) text = (configHead.shortAddress.Wert + 1).ToString();
                            else text = configHead.shortAddress.Wert.ToString();
                        }
                        row.AddText(text, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        HelperTableAddText(row, config, "p207_DimmingCurve", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        section.AddRow(row);
                    }
                }
            }
        }

        /// <summary>
        /// Lists only records that have a ControlGearConfig209 child, with max and min mired
        /// followed by 16 colour-scene columns (21 columns). The section is created lazily, as in
        /// FillReport207.
        /// </summary>
        public void FillReport209(ReportSection parSection)
        {
            bool exist = false;
            ReportSection section = null;
            ReportSectionRow row = null;
            string chapter = Resource.GetString("IDS_L_GearDT209Parameter");
            for (int i = 0; i < Count; i++)
            {
                ControlGearConfig102 configHead = GetElement(i) as ControlGearConfig102;
                if (configHead != null)
                {
                    ControlGearConfig209 config = configHead.GetElementByXmlName("ControlGearConfig209") as ControlGearConfig209;
                    if (config != null)
                    {
                        if (!exist)
                        {
                            section = new ReportSection(ReportSection.SectionStyle.Table, true);
                            section.Title = chapter;
                            section.TableOfContents = true;
                            section.TitleWithNumber = true;
                            parSection.AddSubSection(section);
                            row = new ReportSectionRow();
                            row.AddText(Resource.GetString("IDS_Title"), true);
                            row.AddText(Resource.GetString("IDS_Port"), true);
                            row.AddText(Resource.GetString("IDS_Shortaddress"), true);
                            row.AddText(Resource.GetString("IDS_P_MaxMired"), true);
                            row.AddText(Resource.GetString("IDS_P_MinMired"), true);
                            for (int s = 0; s < 16; s++)
                            {
                                row.AddText(Resource.GetString("IDS_Scene") + " " + s.ToString(), true);
                            }
                            section.AddRow(row);
                            exist = true;
                        }

                        row = new ReportSectionRow();
                        HelperTableAddText(row, configHead, "titel", ReportSectionRowEntry.TypeTableEntryAlignment.left);
                        HelperTableAddText(row, configHead, "port", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        string addressText = string.Empty;
                        if (configHead.shortAddress.Valid)
                        {
                            if (Options.GetOptionBool("startWithOne")) addressText = (configHead.shortAddress.Wert + 1).ToString();
                            else addressText = configHead.shortAddress.Wert.ToString();
                        }
                        row.AddText(addressText, false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        HelperTableAddText(row, config, "p209_MaxMired", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        HelperTableAddText(row, config, "p209_MinMired", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        for (int s = 0; s < 16; s++)
                        {
                            // Builds parameter names "p209_ColourScene_0" through
                            // "p209_ColourScene_15" to match the header loop above.
                            string text = "p209_ColourScene_" + s.ToString();
                            HelperTableAddText(row, config, text, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                        }
                        section.AddRow(row);
                    }
                }
            }
        }
        

        /// <summary>
        /// Only "ControlGearConfig102" produces a child: a new empty record, added immediately and
        /// returned for the caller to fill. Any other XML name returns null.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            if (xmlName == "ControlGearConfig102")
            {
                ControlGearConfig102 config = new ControlGearConfig102();
                Add(config);
                return config;
            }
            return null;
        }
        public override void WriteXml(Common.XmlWriter writer)
        {
            base.WriteXml(writer);
        }
        public override bool ReadXml(Common.XmlReader reader)
        {
            return base.ReadXml(reader);
        }
    }
}
