/*
 * Holds the program's fixed vocabulary as compile-time constants on one class, with no fields,
 * state or methods, so nothing here depends on call order or initialization. Most members are
 * text: XML_ names for items in saved data, paired Name_ captions, folder and extension tokens,
 * command-line words, and DALI command descriptions, number labels, and value and reply format
 * strings keyed by command number and device-type suffix. The int and byte members hold DALI frame
 * bytes, memory-bank byte indexes, and status and feature bit masks. Several members are built
 * from others, so renaming the base text changes every value derived from it.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Common
{
    public partial class Const
    {

        /// <summary>
        /// Every member of this class is a const, so by the language rule its value is copied into
        /// each assembly that references it when that assembly is built; a changed value reaches
        /// other assemblies only after they are rebuilt. Being compile-time constants, these values
        /// can also serve as case labels, attribute arguments and default parameter values.
        /// </summary>
        public const string LibrarySyrovio = "LibrarySyrovio";
        /// <summary>
        /// The identifier BSEWindowsForms and its text ResBSEWindows differ, so a search in
        /// resource or stored data must use the text and not the identifier; the same holds for
        /// many members further down whose names and values diverge.
        /// </summary>
        public const string BSEWindowsForms = "ResBSEWindows";
        public const string ResText = "ResText";
        public const string ResImage = "ResImage";

        // Sprache
        public const string T_Language_English = "English";
        public const string T_Language_French = "Français";
        /// <summary>
        /// The T_Language_ texts are display names in each language's own spelling. Each pairs with
        /// the T_Culture_ member of the same suffix, for example T_Language_German "Deutsch" with
        /// T_Culture_German "de-DE"; that pairing exists by name only, and no code here links the
        /// two.
        /// </summary>
        public const string T_Language_German = "Deutsch";
        public const string T_Language_Italian = "Italiano";
        public const string T_Language_Spanish = "Español";
        public const string T_Language_Hungarian = "Magyarország";
        /// <summary>
        /// The culture codes are language-region tags of the form CultureInfo accepts; for
        /// instance, formatting 1.5 under new CultureInfo(T_Culture_German) gives "1,5", while
        /// T_Culture_English gives "1.5".
        /// </summary>
        public const string T_Culture_English = "en-US";
        public const string T_Culture_German = "de-DE";
        public const string T_Culture_French = "fr-FR";
        public const string T_Culture_Italian = "it-IT";
        public const string T_Culture_Spanish = "es-ES";
        public const string T_Culture_Portuguese = "pt-PT";
        public const string T_Culture_Hungarian = "hu-HU";

        // allgemeine Meldungen
        public const string T_Attention = "Attention";
        /// <summary>
        /// T_Attention, T_Info, T_Error and T_Warning are fixed English words. As constants they do
        /// not follow the selected culture, so any localized caption has to come from somewhere
        /// other than these members.
        /// </summary>
        public const string T_Info = "Info";
        /// <summary>
        /// T_Separator is a fixed run of dashes; its length is whatever the literal holds, and
        /// nothing computes it from a window or column width.
        /// </summary>
        public const string T_Separator = "------------------------------------------------------------";
        public const string T_Error = "Error";
        public const string T_Warning = "Warning";
        /// <summary>
        /// T_ErrorInvalid and T_ErrorPorts are short markers rather than sentences, so they fit
        /// where only a few characters are shown.
        /// </summary>
        public const string T_ErrorInvalid = "??";
        public const string T_ErrorPorts = "Ports!";

        // Datentypen

        public const string T_Ext_FirmwareBin = "bin";
        /// <summary>
        /// The extension texts here have no leading dot. Path.ChangeExtension accepts either form,
        /// so Path.ChangeExtension("a.txt", T_Ext_FirmwareBin) gives "a.bin", but plain
        /// concatenation must add the dot itself: "a" + "." + T_Ext_FirmwareUpdate gives "a.ofw".
        /// </summary>
        public const string T_Ext_FirmwareUpdate = "ofw";
        /// <summary>
        /// T_Ext_Xml is lowercase "xml", while XML_DirectoryXml further down is "Xml". Windows file
        /// names ignore that difference, but an ordinal string comparison does not, so any
        /// comparison with file extensions should state its case rule.
        /// </summary>
        public const string T_Ext_Xml = "xml";

        // XML-Elemente
        public const string XML_Links = "Links";
        /// <summary>
        /// XML names are matched exactly, so "Links" and "Link" are distinct names and letter case
        /// matters in every XML_ value here. An XML name also may not contain spaces, so the XML_
        /// texts are single words, while many Name_ texts are not.
        /// </summary>
        public const string XML_Link = "Link";
        public const string XML_High = "High";
        public const string XML_Low = "Low";
        public const string XML_Interval = "Interval";
        public const string XML_BackLevel = "BackLevel";
        /// <summary>
        /// XML_BackLevelActive begins with the full text of XML_BackLevel; a lookup that matched by
        /// prefix instead of by the whole name would treat the two as one entry.
        /// </summary>
        public const string XML_BackLevelActive = "BackLevelActive";
        public const string XML_Blink = "Blink";
        public const string XML_Progress = "Progress";
        /// <summary>
        /// XML_DataChangeLog and Name_DataChangeLog have the same text, while XML_ControlInfo
        /// ("ControlInfo") and Name_ControlInfo ("Control") do not. The Name_ caption for an item
        /// therefore cannot be derived from its XML_ text and has to be looked up on its own.
        /// </summary>
        public const string XML_DataChangeLog = "DataChangeLog";
        public const string XML_ControlInfo = "ControlInfo";
        public const string XML_ControlInfoContainer = "ControlInfoContainer";
        public const string XML_DockPanel = "DockPanel";
        public const string XML_Options = "Options";
        public const string XML_ApplicationOptions = "ApplicationOptions";
        /// <summary>
        /// The protocol pair follows the item-and-container naming used throughout this class: the
        /// container value is the item value plus "Container", written out as a literal here rather
        /// than built by concatenation as XML_ChangeManagerAgentContainer is.
        /// </summary>
        public const string XML_ProtocolItem = "ProtocolItem";
        public const string XML_ProtocolContainer = "ProtocolContainer";
        public const string XML_OptionData = "OptionData";
        public const string XML_Source = "Source";
        public const string XML_Text = "Text";
        public const string XML_TextAdditional = "TextAdditional";
        public const string XML_Category = "Category";
        public const string XML_CrashRecovery = "CrashRecovery";
        public const string XML_AdressingWizard = "AdressingWizard";
        public const string XML_RandomAddressFixed = "RandomAddressFixed";
        public const string XML_ShowSelection = "ShowSelection";
        public const string XML_ShortAddressFixed = "ShortAddressFixed";
        public const string XML_Window = "Window";
        public const string XML_FilterAddressByte = "FilterAddressByte";
        /// <summary>
        /// XML_FilterReplyValue starts with the text of XML_FilterReply, and XML_FilterPortBitMap
        /// starts with XML_FilterPort, so only whole-name matching keeps these filter names apart.
        /// </summary>
        public const string XML_FilterCommand = "FilterCommand";
        public const string XML_FilterReply = "FilterReply";
        public const string XML_FilterReplyValue = "FilterReplyValue";
        public const string XML_Special = "Special";
        public const string XML_Broadcast = "Broadcast";
        public const string XML_Command = "Command";
        public const string XML_FilterPort = "FilterPort";
        public const string XML_FilterPortBitMap = "FilterPortBitMap";
        public const string XML_FilterAnswerNoZero = "FilterAnswerNoZero";
        // SaveLoad
        public const string XML_Max = "Max";
        /// <summary>
        /// XML_Data has the same text, "Data", as T_Dir_Data. One names stored data and the other a
        /// folder, so a text search for "Data" finds both uses.
        /// </summary>
        public const string XML_Data = "Data";
        // MRU
        public const string XML_MRU = "MRU";
        // ListViewDevice
        public const string XML_ColumnOffline = "ColumnOffline";
        /// <summary>
        /// The column and filter names here spell "Online" and "Offline" with capitals, while
        /// T_Online and T_Offline further down are lowercase; the two sets are separate constants
        /// and differ under a case-sensitive comparison.
        /// </summary>
        public const string XML_ColumnOnline = "ColumnOnline";
        public const string XML_FilterOnline = "FilterOnline";
        public const string XML_FilterOffline = "FilterOffline";
        public const string XML_ReportSelected = "ReportSelected";
        // syrovio-Format
        public const string XML_XmlFileItem = "XmlFileItem";
        public const string XML_XmlFileSyrovio = "XmlFileSyrovio";
        public const string XML_Type = "Type";
        /// <summary>
        /// XML_Date, XML_GTIN, XML_Serial and XML_Version fix only the names; nothing here sets the
        /// text format of the values written under them.
        /// </summary>
        public const string XML_Date = "Date";
        public const string XML_GTIN = "GTIN";
        public const string XML_Serial = "Serial";
        public const string XML_Version = "Version";
        // Dictionary
        public const string XML_Item = "Item";
        public const string XML_Name = "Name";
        public const string XML_Width = "Width";
        // Recent Files
        public const string XML_RecentFile = "RecentFile";
        /// <summary>
        /// XML_RecentFileList and XML_RecentFile use the list-and-item pattern, with "List" instead
        /// of "Container" as the outer suffix.
        /// </summary>
        public const string XML_RecentFileList = "RecentFileList";

        // Namen
        public const string Name_Progress = "Progress";
        public const string Name_DataChangeLog = "DataChangeLog";
        /// <summary>
        /// Name_ControlInfo and Name_ControlInfoContainer, "Control" and "Controls", are shorter
        /// than their XML_ partners; Name_ values are captions and may differ freely from stored
        /// names.
        /// </summary>
        public const string Name_ControlInfo = "Control";
        public const string Name_ControlInfoContainer = "Controls";
        public const string Name_ProtocolItem = "ProtocolItem";
        public const string Name_ProtocolContainer = "ProtocolContainer";
        public const string Name_OptionData = "OptionData";

        // Dateitypen
        public const string T_Type_DaliProfessional_Config = "DaliProfessionalConfig";
        /// <summary>
        /// T_File_EcgList is the bare stem "Ecg", with no extension or path, so the caller adds
        /// whatever extension and folder apply.
        /// </summary>
        public const string T_File_EcgList = "Ecg";

        // Unterverzeichnisse
        public const string T_Dir_Old = "Old";
        /// <summary>
        /// Each folder member holds a single relative name without separators; Path.Combine(root,
        /// T_Dir_Log) gives root\Log on Windows, so every folder lands under whatever root the
        /// caller supplies.
        /// </summary>
        public const string T_Dir_Error = "Error";
        /// <summary>
        /// T_Dir_Error_Old is defined as T_Dir_Old rather than as its own literal, so both resolve
        /// to "Old". Path.Combine(T_Dir_Error, T_Dir_Error_Old) gives Error\Old, and changing
        /// T_Dir_Old renames the Old subfolder under both Error and Log at once.
        /// </summary>
        public const string T_Dir_Error_Old = T_Dir_Old;
        public const string T_Dir_Log = "Log";
        /// <summary>
        /// Like T_Dir_Error_Old, this member takes T_Dir_Old's value; the two Old folders stay
        /// apart only because they sit under different parents.
        /// </summary>
        public const string T_Dir_Log_Old = T_Dir_Old;
        public const string T_Dir_RestLog = "RestLog";
        public const string T_Dir_Restore = "Restore";
        /// <summary>
        /// T_Dir_Password is the short text "PW"; the value, not the identifier, is the folder name
        /// on disk.
        /// </summary>
        public const string T_Dir_Password = "PW";
        public const string T_Dir_Upload = "Upload";
        public const string T_Dir_Spy = "Spy";
        public const string T_Dir_Broken = "Broken";
        public const string T_Dir_AutoSave = "AutoSave";
        public const string T_Dir_IotData = "IotData";
        public const string T_Dir_Data = "Data";
        public const string T_Dir_Template = "Template";
        public const string T_Dir_Profile = "Profile";
        public const string T_Dir_ProfileUser = "ProfileUser";
        public const string T_Dir_DeviceSearch = "DeviceSearch";
        /// <summary>
        /// T_Dir_Temp is only the relative name "Temp". Combined with a root, it gives a Temp
        /// subfolder of that root, not the system temporary folder that Path.GetTempPath returns.
        /// </summary>
        public const string T_Dir_Temp = "Temp";
        /// <summary>
        /// Windows file paths ignore case, so a folder named from these members matches on disk
        /// regardless of how a path elsewhere capitalizes it, though string comparisons of the
        /// paths themselves still see the case.
        /// </summary>
        public const string T_Dir_DaliDeviceData = "DaliDeviceData";

        // Company-Namen
        public const string T_CompanyName = "SYROVIO";
        public const string T_CompanyNameCalvarix = "CALVARIX";
        public const string T_CompanyNameDraroria = "DRARORIA";

        // Extensions
        public const string T_Ext_DaliProfessionalLayout = "osrdpl";

        // Schlüssel
        public const string T_Key_Library_v1 = "KEY_PLACEHOLDER_1";
        /// <summary>
        /// The _v1 and _v2 suffixes keep one member per format generation. Several _v1 members hold
        /// the same text as T_Key_Library_v1, and the _v2 members share another text, so picking
        /// among the _v1 members by name yields equal values.
        /// </summary>
        public const string T_KeyEcg_List_v1 = "KEY_PLACEHOLDER_1";
        public const string T_KeyProfessional_Config_v1 = "KEY_PLACEHOLDER_1";
        public const string T_KeyProfessional_Config_v2 = "KEY_PLACEHOLDER_2";
        public const string T_KeyProfessional_Settings_v1 = "KEY_PLACEHOLDER_1";
        public const string T_KeyProfessional_Settings_v2 = "KEY_PLACEHOLDER_2";
        public const string T_KeyProfessional_Description_v1 = "KEY_PLACEHOLDER_1";
        /// <summary>
        /// T_KeyWizard_Settings_v1 holds a text that differs from every other key member here, so
        /// wizard settings do not share a key value with the config or settings members.
        /// </summary>
        public const string T_KeyWizard_Settings_v1 = "KEY_PLACEHOLDER_3";

        // Homepage
        public const string T_Homepage = "www.syrovio.example";
        // CompanyImage - Resource für SYROVIO-Logo
        public const string T_CompanyImage = "syrovio";
        // CompanyImageText - Resource für Text, der an das Logo angehängt wird
        public const string T_CompanyImageText = "Syrovio17";
        public const string T_CompanyImageCalvarix = "Calvarix";
        public const string T_CompanyImageDraroria = "Draroria";

        // Restore
        public const string T_File_Restore = "restore";

        // Professional
        // XML-Name Elemente
        public const string XML_DaliUnitCenter = "DaliUnitCenter";
        /// <summary>
        /// The DaliWizard members give separate names to the wizard's overall settings, dock panel
        /// layout, global option data and panel data.
        /// </summary>
        public const string XML_DaliWizardSettings = "DaliWizardSettings";
        public const string XML_DaliWizardDockPanel = "DaliWizardDockPanel";
        public const string XML_DaliWizardGlobalOptionData = "DaliWizardGlobalOptionData";
        public const string XML_DaliWizardPanelData = "DaliWizardPanelData";
        /// <summary>
        /// XML_File and XML_FileOrg differ only by a suffix; as XML names they are independent, and
        /// nothing here requires one to appear with the other.
        /// </summary>
        public const string XML_File = "File";
        public const string XML_FileOrg = "FileOrg";
        /// <summary>
        /// XML_Error has the text "Error", the same as T_Error and T_Dir_Error. The three serve as
        /// element name, message caption and folder name, and changing any one leaves the others as
        /// they are.
        /// </summary>
        public const string XML_Error = "Error";

        public const string XML_Dump = "Dump";
        /// <summary>
        /// XML_Dump, XML_Cfg, XML_Output and XML_Address are short generic names that can occur in
        /// several unrelated places in a document, so only the enclosing element tells a reader
        /// which one it has.
        /// </summary>
        public const string XML_Cfg = "Cfg";
        public const string XML_Output = "Output";
        public const string XML_Address = "Address";
        // Feature
        public const string Feature_SmartphoneApp = "smartphoneApp";
        /// <summary>
        /// The Feature_ values are camelCase and start lowercase, unlike the PascalCase XML_ texts;
        /// a comparison with incoming feature names must respect that case unless it uses a
        /// case-insensitive comparer.
        /// </summary>
        public const string Feature_DaylightSimulation = "daylightSimulation";
        public const string Feature_RgbSequencer = "rgbSequencer";
        public const string Feature_InterconInput = "interconInput";
        public const string Feature_InterconOutput = "interconOutput";
        public const string Feature_KnxInput = "knxInput";
        public const string Feature_KnxOutput = "knxOutput";

        /// <summary>
        /// DaliWizard_ToolTip_Delay and ToolTip_Delay have equal values but are separate members,
        /// so the wizard's delay can change without touching the general one.
        /// </summary>
        public const int DaliWizard_ToolTip_Delay = 32000;
        public const int ToolTip_Delay = 32000;
        public const int MaxCallCout = 10;

        // APP

        // Application
        // XML-Name Elemente
        public const string XML_AppApplication = "AppApplication";
        /// <summary>
        /// XML_AppApplicationFile reverses the order of its identifier, storing
        /// "FileAppApplication" with "File" first. XML_AppApplicationContainerFile and
        /// XML_DaliFrameTimingFile follow the same pattern, so stored data must be searched by
        /// value.
        /// </summary>
        public const string XML_AppApplicationFile = "FileAppApplication";
        public const string XML_AppApplicationContainer = "AppApplicationContainer";
        public const string XML_AppApplicationContainerFile = "FileAppApplicationContainer";
        public const string XML_AppApplicationOptions = "AppApplicationOptions";
        /// <summary>
        /// XML_AppDefaultParameter is reused as Name_AppDefaultParameter further down, so that
        /// caption and this element name stay equal.
        /// </summary>
        public const string XML_AppDefaultParameter = "AppDefaultParameter";

        // Input-Channel
        // XML-Name Elemente
        public const string XML_AppInput = "AppInput";
        public const string XML_AppInputContainer = "AppInputContainer";
        /// <summary>
        /// The AppInput_ values share the "AppInput_" start and then name the source kind: coupler,
        /// UDP, clock, load shed, effect, KNX and others each get their own text.
        /// </summary>
        public const string XML_AppInput_CouplerButton = "AppInput_CouplerButton";
        public const string XML_AppInput_CouplerSwitch = "AppInput_CouplerSwitch";
        public const string XML_AppInput_CouplerPir = "AppInput_CouplerPir";
        public const string XML_AppInput_CouplerLightSensor = "AppInput_CouplerLightSensor";
        public const string XML_AppInput_CouplerEncoder = "AppInput_CouplerEncoder";
        public const string XML_AppInput_CouplerSlider = "AppInput_CouplerSlider";
        public const string XML_AppInput_CouplerOther = "XML_AppInput_CouplerOther";
        public const string XML_AppInput_LeadingLevel = "AppInput_LeadingLevel";
        public const string XML_AppInput_CouplerPirPlugPlay = "AppInput_CouplerPirPlugPlay";
        public const string XML_AppInput_UdpButton = "AppInput_UdpButton";
        public const string XML_AppInput_UdpSwitch = "AppInput_UdpSwitch";
        public const string XML_AppInput_UdpPir = "AppInput_UdpPir";
        public const string XML_AppInput_UdpEncoder = "AppInput_UdpEncoder";
        public const string XML_AppInput_UdpSliderLevel = "AppInput_UdpSliderLevel";
        public const string XML_AppInput_UdpSliderMired = "AppInput_UdpSliderMired";
        public const string XML_AppInput_UdpSliderRgb = "AppInput_UdpSliderRgb";
        public const string XML_AppInput_UdpLeadingLevel = "AppInput_UdpLeadingLevel";
        /// <summary>
        /// The value "AppInput_RegulationParameter" leaves out the "Udp" in its identifier, and
        /// XML_AppInput_UdpTimeSlider likewise stores "AppInput_TimeSlider"; stored data carries
        /// the value, so searches must use it.
        /// </summary>
        public const string XML_AppInput_UdpRegulationParameter = "AppInput_RegulationParameter";
        public const string XML_AppInput_UdpTimeSlider = "AppInput_TimeSlider";
        public const string XML_AppInput_UdpState = "AppInput_UdpState";
        public const string XML_AppInput_UdpButtonLevel = "AppInput_UdpButtonLevel";
        public const string XML_AppInput_UdpButtonLevelRgb = "AppInput_UdpButtonLevelRgb";
        public const string XML_AppInput_UdpButtonLevelRgbw = "AppInput_UdpButtonLevelRgbw";
        public const string XML_AppInput_UdpButtonLevelMired = "AppInput_UdpButtonLevelMired";
        public const string XML_AppInput_UdpChangeScene = "AppInput_UdpChangeScene";
        public const string XML_AppInput_ClockEvent = "AppInput_ClockEvent";
        public const string XML_AppInput_ClockRange = "AppInput_ClockRange";
        public const string XML_AppInput_Clock2DateRange = "AppInput_Clock2DateRange";
        public const string XML_AppInput_DateRange = "AppInput_DateRange";
        public const string XML_AppInput_LoadShed = "AppInput_LoadShed";
        public const string XML_AppInput_LampFailure = "AppInput_LampFailure";
        public const string XML_AppInput_DaliLineFailure = "AppInput_DaliLineFailure";
        public const string XML_AppInput_Effect = "AppInput_Effect";
        /// <summary>
        /// Built from XML_AppInput_Effect by concatenation, this evaluates to
        /// "AppInput_EffectLight"; the three members after it give
        /// "AppInput_EffectDayLightSimulation", "AppInput_EffectRgb" and "AppInput_EffectFade".
        /// Renaming the base renames all four, so data saved under the old base text would no
        /// longer match.
        /// </summary>
        public const string XML_AppInput_EffectLight = XML_AppInput_Effect + "Light";
        public const string XML_AppInput_EffectDayLightSimulation = XML_AppInput_Effect + "DayLightSimulation";
        public const string XML_AppInput_EffectRgb = XML_AppInput_Effect + "Rgb";
        public const string XML_AppInput_EffectFade = XML_AppInput_Effect + "Fade";
        public const string XML_AppInput_SceneReservation = "AppInput_SceneReservation";
        public const string XML_AppInput_AutoConfiguration = "AppInput_AutoConfiguration";
        public const string XML_AppInput_EmergencyLight = "AppInput_EmergencyLight";
        /// <summary>
        /// The KnxInput members are the base "AppInput_KnxInput" plus a suffix for percent, scene,
        /// motion and light level, but they are written out as literals, so renaming the base would
        /// not rename them.
        /// </summary>
        public const string XML_AppInput_KnxInput = "AppInput_KnxInput";
        public const string XML_AppInput_KnxInputPercent = "AppInput_KnxInputPercent";
        public const string XML_AppInput_KnxInputScene = "AppInput_KnxInputScene";
        public const string XML_AppInput_KnxInputMotion = "AppInput_KnxInputMotion";
        public const string XML_AppInput_KnxInputLightlevel = "AppInput_KnxInputLightlevel";
        public const string XML_AppInput_ActionCaseStart = "XML_AppInput_ActionCaseStart";
        public const string XML_AppInput_SwarmZoneState = "XML_AppInput_SwarmZoneState";
        public const string XML_AppInput_StateVariable = "AppInput_StateVariable";


        // Action
        // XML-Name Elemente
        public const string XML_AppAction = "AppAction";
        public const string XML_AppActionContainer = "AppActionContainer";
        /// <summary>
        /// AppAction_ values read AppAction_&lt;trigger&gt;_&lt;target&gt;:
        /// "AppAction_Pir_LightList" pairs a PIR trigger with a light-list target, and
        /// "AppAction_Pir_Relay" further down pairs the same trigger with a relay. Both parts are
        /// written into each literal, not composed.
        /// </summary>
        public const string XML_AppAction_Button_LightList = "AppAction_Button_LightList";
        public const string XML_AppAction_Switch_LightList = "AppAction_Switch_LightList";
        public const string XML_AppAction_MultiSwitch_LightList = "AppAction_MultiSwitch_LightList";
        public const string XML_AppAction_Pir_LightList = "AppAction_Pir_LightList";
        public const string XML_AppAction_Regulation_LightList = "AppAction_Regulation_LightList";
        public const string XML_AppAction_TwilightCondition_LightList = "AppAction_TwilightCondition_LightList";
        public const string XML_AppAction_Encoder_LightList = "AppAction_Encoder_LightList";
        public const string XML_AppAction_SliderLevel_LightList = "AppAction_SliderLevel_LightList";
        public const string XML_AppAction_SliderMired_LightList = "AppAction_SliderMired_LightList";
        public const string XML_AppAction_SliderRgb_LightList = "AppAction_SliderRgb_LightList";
        public const string XML_AppAction_LeadingLevel_LightList = "AppAction_LeadingLevel_LightList";
        public const string XML_AppAction_LeadingLevelIntern_LightList = "AppAction_LeadingLevelIntern_LightList";
        public const string XML_AppAction_SunFollow_LightList = "AppAction_SunFollow_LightList";
        public const string XML_AppAction_StateVariable_LightList = "AppAction_StateVariable_LightList";
        public const string XML_AppAction_ButtonLevel_LightList = "AppAction_ButtonLevel_LightList";
        public const string XML_AppAction_ButtonLevelRgb_LightList = "AppAction_ButtonLevelRgb_LightList";
        public const string XML_AppAction_ButtonLevelRgbw_LightList = "AppAction_ButtonLevelRgbw_LightList";
        public const string XML_AppAction_ButtonLevelMired_LightList = "AppAction_ButtonLevelMired_LightList";
        public const string XML_AppAction_ChangeScene_LightList = "AppAction_ChangeScene_LightList";
        public const string XML_AppAction_SwarmCorridor_LightList = "AppAction_SwarmCorridor_LightList";
        public const string XML_AppAction_Impuls_LightList = "AppAction_Impuls_LightList";
        public const string XML_AppAction_SceneReservation_LightList = "AppAction_SceneReservation_LightList";
        public const string XML_AppAction_EmergencyLight_LightList = "AppAction_EmergencyLight_LightList";
        public const string XML_AppAction_AutoConfiguration_LightList = "AppAction_AutoConfiguration_LightList";
        /// <summary>
        /// The Knx_LightList members put a KNX message kind between the prefix and the target, for
        /// example "AppAction_KnxPercent_LightList".
        /// </summary>
        public const string XML_AppAction_Knx_LightList = "AppAction_Knx_LightList";
        public const string XML_AppAction_KnxButton_LightList = "AppAction_KnxButton_LightList";
        public const string XML_AppAction_KnxPercent_LightList = "AppAction_KnxPercent_LightList";
        public const string XML_AppAction_KnxScene_LightList = "AppAction_KnxScene_LightList";
        public const string XML_AppAction_KnxRegulation_LightList = "AppAction_KnxRegulation_LightList";
        // Blind
        public const string XML_AppAction_Switch_KnxBlind = "AppAction_Switch_KnxBlind";
        /// <summary>
        /// The KnxBlind members reuse the Switch, Button and Impuls trigger parts with a blind
        /// target, so the switch trigger appears with three targets: LightList, Relay and KnxBlind.
        /// </summary>
        public const string XML_AppAction_Button_KnxBlind = "AppAction_Button_KnxBlind";
        public const string XML_AppAction_Impuls_KnxBlind = "AppAction_Impuls_KnxBlind";

        /// <summary>
        /// Effect actions put "Effect" where other actions put the trigger, followed by the effect
        /// kind, as in "AppAction_Effect_Fade"; they have no target part.
        /// </summary>
        public const string XML_AppAction_Effect_Light = "AppAction_Effect_Light";
        public const string XML_AppAction_Effect_LightRgb = "AppAction_Effect_LightRgb";
        public const string XML_AppAction_Effect_DayLightSimulation = "AppAction_Effect_DayLightSimulation";
        public const string XML_AppAction_Effect_Fade = "AppAction_Effect_Fade";
        public const string XML_AppAction_Button_Relay = "AppAction_Button_Relay";
        public const string XML_AppAction_Impuls_Relay = "AppAction_Impuls_Relay";
        public const string XML_AppAction_Switch_Relay = "AppAction_Switch_Relay";
        public const string XML_AppAction_Pir_Relay = "AppAction_Pir_Relay";
        public const string XML_AppAction_TwilightCondition_Relay = "AppAction_TwilightCondition_Relay";
        public const string XML_AppAction_LeadingLevel_Relay = "AppAction_LeadingLevel_Relay";
        /// <summary>
        /// The FailureState members pair one trigger with two targets, light list and relay, in the
        /// same way as the Pir and Switch pairs.
        /// </summary>
        public const string XML_AppAction_FailureState_LightList = "AppAction_FailureState_LightList";
        public const string XML_AppAction_FailureState_Relay = "AppAction_FailureState_Relay";

        public const string XML_AppAction_Switch_EnablePresence = "AppAction_Switch_EnablePresence";

        public const string XML_AppAction_Switch_Condition = "AppAction_Switch_Condition";
        public const string XML_AppAction_LeadingLevel_Condition = "AppAction_LeadingLevel_Condition";
        /// <summary>
        /// In the _Udp members the target part is "Udp", so "AppAction_Switch_Udp" is the switch
        /// trigger with a UDP target, and "AppAction_Message_Udp" has "Message" in the trigger
        /// place.
        /// </summary>
        public const string XML_AppAction_Message_Udp = "AppAction_Message_Udp";
        public const string XML_AppAction_Button_Udp = "AppAction_Button_Udp";
        public const string XML_AppAction_Switch_Udp = "AppAction_Switch_Udp";
        public const string XML_AppAction_Pir_Udp = "AppAction_Pir_Udp";
        public const string XML_AppAction_LightSensor_Udp = "AppAction_LightSensor_Udp";
        public const string XML_AppAction_Impuls_Udp = "AppAction_Impuls_Udp";
        public const string XML_AppAction_StateVariable_UdpState = "AppAction_StateVariable_UdpState";
        /// <summary>
        /// The Case, Negate and Sequencer members have no trigger part; after "AppAction_" comes a
        /// single word or a compound such as "CaseDividingWall".
        /// </summary>
        public const string XML_AppAction_CaseDividingWall = "AppAction_CaseDividingWall";
        public const string XML_AppAction_CaseSwitchLogicWall = "AppAction_CaseSwitchLogicWall";
        public const string XML_AppAction_Negate = "AppAction_Negate";
        public const string XML_AppAction_CaseLoadShed = "AppAction_CaseLoadShed";
        public const string XML_AppAction_Sequencer = "AppAction_Sequencer";
        /// <summary>
        /// The three SequencerManager members give the Impuls, Button and Switch triggers the same
        /// target.
        /// </summary>
        public const string XML_AppAction_Impuls_SequencerManager = "AppAction_Impuls_SequencerManager";
        public const string XML_AppAction_Button_SequencerManager = "AppAction_Button_SequencerManager";
        public const string XML_AppAction_Switch_SequencerManager = "AppAction_Switch_SequencerManager";
        public const string XML_AppAction_SequencerControl_Node = "AppAction_SequencerControl_Node";
        public const string XML_AppAction_SequencerLogic = "AppAction_SequencerLogic";
        /// <summary>
        /// The six StateVariableContol members put six different sources in front of one target
        /// text, so a search for that target text finds them all together.
        /// </summary>
        public const string XML_AppAction_Button_StateVariableContol = "AppAction_Button_StateVariableContol";
        public const string XML_AppAction_Switch_StateVariableContol = "AppAction_Switch_StateVariableContol";
        public const string XML_AppAction_LightSensor_StateVariableContol = "AppAction_LightSensor_StateVariableContol";
        public const string XML_AppAction_Impuls_StateVariableContol = "AppAction_Impuls_StateVariableContol";
        public const string XML_AppAction_UdpState_StateVariableContol = "AppAction_UdpState_StateVariableContol";
        public const string XML_AppAction_Knx_StateVariableContol = "AppAction_Knx_StateVariableContol";

        /// <summary>
        /// The AppSequencerLogicVariable pair drops the "AppAction_" prefix and uses the
        /// item-and-container pattern, unlike the sequencer actions before it.
        /// </summary>
        public const string XML_AppSequencerLogicVariableContainer = "AppSequencerLogicVariableContainer";
        public const string XML_AppSequencerLogicVariable = "AppSequencerLogicVariable";
        /// <summary>
        /// MiredMix, RgbMix and RgbwMix each occur three times in this class: as action here, as
        /// output (XML_AppOutput_MiredMix and so on) and as light list (XML_AppLightList_MiredMix
        /// and so on); only the prefixes keep those values distinct.
        /// </summary>
        public const string XML_AppAction_MiredMix = "AppAction_MiredMix";
        public const string XML_AppAction_RgbMix = "AppAction_RgbMix";
        public const string XML_AppAction_RgbwMix = "AppAction_RgbwMix";
        /// <summary>
        /// The AppActionMapping members have no underscore after "AppAction", so a prefix test for
        /// "AppAction_" excludes them; the Design trio separates the input, output and action
        /// sides.
        /// </summary>
        public const string XML_AppActionMappingDesignInput = "AppActionMappingDesignInput";
        public const string XML_AppActionMappingDesignOutput = "AppActionMappingDesignOutput";
        public const string XML_AppActionMappingDesignAction = "AppActionMappingDesignAction";
        public const string XML_AppActionMappingAction = "AppActionMappingAction";
        public const string XML_AppActionMapping = "AppActionMapping";
        public const string XML_AppActionMappingContainer = "AppActionMappingContainer";
        /// <summary>
        /// XML_AppActionMappingOutputView and Name_AppActionMappingOutputView hold the same text,
        /// though each is its own literal.
        /// </summary>
        public const string XML_AppActionMappingOutputView = "AppActionMappingOutputView";


        // Output-Mapping
        // XML-Name Elemente
        public const string XML_AppOutputMapping = "AppOutputMapping";
        public const string XML_AppOutputMappingContainer = "AppOutputMappingContainer";

        // Scenen
        // XML-Name Elemente
        public const string XML_AppOutput = "AppOutput";
        /// <summary>
        /// XML_AppOutput and XML_AppOutputContainer use the same item-and-container pair as inputs
        /// and actions.
        /// </summary>
        public const string XML_AppOutputContainer = "AppOutputContainer";
        public const string XML_AppScene = "AppScene";
        public const string XML_AppScenesTitelList = "AppScenesTitelList";
        public const string XML_AppScenesOutputList = "AppScenesOutputList";
        /// <summary>
        /// BLGroup and BLGear split outputs by address kind; the group text is also the base of
        /// three derived mix members below.
        /// </summary>
        public const string XML_AppOutput_BLGroup = "AppOutput_BLGroup";
        public const string XML_AppOutput_BLGear = "AppOutput_BLGear";
        public const string XML_AppOutput_MiredMix = "AppOutput_MiredMix";
        /// <summary>
        /// Built from XML_AppOutput_BLGroup, this evaluates to "AppOutput_BLGroupMiredMix"; the
        /// RgbMix and RgbwMix group members give "AppOutput_BLGroupRgbMix" and
        /// "AppOutput_BLGroupRgbwMix", while the ungrouped mix members are separate literals that a
        /// rename of the base leaves alone.
        /// </summary>
        public const string XML_AppOutput_BLGroupMiredMix = XML_AppOutput_BLGroup + "MiredMix";
        public const string XML_AppOutput_RgbMix = "AppOutput_RgbMix";
        public const string XML_AppOutput_BLGroupRgbMix = XML_AppOutput_BLGroup + "RgbMix";
        public const string XML_AppOutput_RgbwMix = "AppOutput_RgbwMix";
        public const string XML_AppOutput_BLGroupRgbwMix = XML_AppOutput_BLGroup + "RgbwMix";
        public const string XML_AppOutput_Relay = "AppOutput_Relay";
        /// <summary>
        /// The UdpSender outputs differ only in their final word; XML_AppOutput_UdpMediaDvice has
        /// no "Sender" part.
        /// </summary>
        public const string XML_AppOutput_UdpMediaDvice = "AppOutput_UdpMediaDvice";
        public const string XML_AppOutput_UdpSenderButton = "AppOutput_UdpSenderButton";
        public const string XML_AppOutput_UdpSenderSwitch = "AppOutput_UdpSenderSwitch";
        public const string XML_AppOutput_UdpSenderPir = "AppOutput_UdpSenderPir";
        public const string XML_AppOutput_UdpSenderLightLevel = "AppOutput_UdpSenderLightLevel";
        public const string XML_AppOutput_UdpSenderSensorValue = "AppOutput_UdpSenderSensorValue";
        public const string XML_AppOutput_UdpSenderState = "AppOutput_UdpSenderState";
        /// <summary>
        /// The KNX outputs share the start "AppOutput_Knx" and end in Light, LightMonitor, Blind or
        /// Error.
        /// </summary>
        public const string XML_AppOutput_KnxLight = "AppOutput_KnxLight";
        public const string XML_AppOutput_KnxLightMonitor = "AppOutput_KnxLightMonitor";
        public const string XML_AppOutput_KnxBlind = "AppOutput_KnxBlind";
        public const string XML_AppOutput_KnxError = "AppOutput_KnxError";
        /// <summary>
        /// The SequencerControl and StateVariableControl outputs have spaced captions further down,
        /// "Sequencer Control" and "StateVariable Control".
        /// </summary>
        public const string XML_AppOutput_SequencerControl = "AppOutput_SequencerControl";
        public const string XML_AppOutput_StateVariableControl = "AppOutput_StateVariableControl";

        // Ballast-List
        // XML-Name Elemente
        public const string XML_AppBallastList = "AppBallastList";
        public const string XML_AppBallastListAddressGroup = "AppBallastListAddressGroup";
        public const string XML_AppBallastListContainer = "AppBallastListContainer";
        /// <summary>
        /// XML_AppSlaveManager stores "SlaveManager" without the "App" prefix of its identifier,
        /// and Name_AppSlaveManager holds the same text.
        /// </summary>
        public const string XML_AppSlaveManager = "SlaveManager";

        // LightControl-List
        // XML-Name Elemente
        public const string XML_AppLightControlList = "AppLightControlList";
        public const string XML_AppLightControlListContainer = "AppLightControlListContainer";

        // SwarmRegion
        // XML-Name Elemente
        public const string XML_AppHelperSwarmRegion = "AppHelperSwarmRegion";
        /// <summary>
        /// The swarm-region helper pair keeps the "AppHelper" start in its values, while the
        /// LightList members start "AppLightList_".
        /// </summary>
        public const string XML_AppHelperSwarmRegionContainer = "AppHelperSwarmRegionContainer";
        public const string XML_AppLightList_Link = "AppLightList_Link";
        public const string XML_AppLightList_BallastList = "AppLightList_BallastList";
        public const string XML_AppLightList_MiredMix = "AppLightList_MiredMix";
        public const string XML_AppLightList_RgbMix = "AppLightList_RgbMix";


        // APP-Units
        // XML-Name Elemente
        public const string XML_AppDaliUnit = "AppDaliUnit";
        /// <summary>
        /// XML_AppDaliUnitContainer ("AppDaliUnitContainer") and XML_DaliUnitContainer
        /// ("DaliUnitContainer") differ in text only by the "App" prefix.
        /// </summary>
        public const string XML_AppDaliUnitContainer = "AppDaliUnitContainer";
        public const string XML_TouchPanel = "TouchPanel";
        /// <summary>
        /// XML_AppActionConnectionHelper and XML_AppActionClusterHelper begin with "AppAction" but
        /// have no underscore after it, so a prefix test for "AppAction_" excludes them.
        /// </summary>
        public const string XML_AppActionConnectionHelper = "AppActionConnectionHelper";
        public const string XML_AppActionClusterHelper = "AppActionClusterHelper";

        // LAN-Units
        // XML-Name Elemente
        public const string XML_AppLanDevice = "AppLanDevice";
        public const string XML_AppLanDeviceContainer = "AppLanDeviceContainer";

        public const string XML_AppLanAccessData = "AppLanAccessData";
        public const string XML_AppLanAccessDataContainer = "AppLanAccessDataContainer";

        public const string XML_AppLanInput = "AppLanInput";
        public const string XML_AppLanInputContainer = "AppLanInputContainer";

        /// <summary>
        /// XML_AppLanOutput stores "LanOutput" and XML_AppLanOutputContainer stores
        /// "OutputContainer", dropping parts of their identifiers; the LanAppView and
        /// LanOutputMonitorItem pairs likewise drop "App".
        /// </summary>
        public const string XML_AppLanOutput = "LanOutput";
        public const string XML_AppLanOutputContainer = "OutputContainer";

        public const string XML_AppLanAppView = "LanAppView";
        public const string XML_AppLanAppViewContainer = "LanAppViewContainer";

        public const string XML_AppLanOutputMonitorItem = "LanOutputMonitorItem";
        public const string XML_AppLanOutputMonitorItemContainer = "LanOutputMonitorItemContainer";

        // Statistic
        // XML-Name Elemente
        public const string XML_AppStatisticItem = "AppStatisticItem";
        public const string XML_AppStatisticContainer = "AppStatisticContainer";

        // IoT
        public const string XML_AppIotZone = "Zone";
        /// <summary>
        /// The IoT values are bare words such as "Zone", "Device", "Scene" and "Control", without
        /// the "AppIot" in their identifiers. XML_AppIotScene equals XML_Scene, XML_AppIotDevice
        /// equals XML_Device, and XML_AppIotConfiguration equals XML_Configuration, so only the
        /// enclosing element tells which one is meant.
        /// </summary>
        public const string XML_AppIotZoneContainer = "ZoneContainer";
        public const string XML_AppIotStaticProperty = "StaticProperty";
        public const string XML_AppIotStaticPropertyContainer = "StaticPropertyContainer";
        public const string XML_AppIotPropertyId = "PropertyId";
        public const string XML_AppIotPropertyIdContainer = "PropertyIdContainer";
        public const string XML_AppIotDevice = "Device";
        public const string XML_AppIotDeviceContainer = "DeviceContainer";
        /// <summary>
        /// "PropertyGroup" begins with "Property", so these two IoT names, and their containers,
        /// can be told apart only by whole-name matching.
        /// </summary>
        public const string XML_AppIotPropertyGroup = "PropertyGroup";
        public const string XML_AppIotPropertyGroupContainer = "PropertyGroupContainer";
        public const string XML_AppIotProperty = "Property";
        public const string XML_AppIotPropertyContainer = "PropertyContainer";

        public const string XML_AppIotEmergencyLightProfile = "EmergencyLightProfile";
        public const string XML_AppIotEmergencyLightProfileContainer = "EmergencyLightProfileContainer";
        public const string XML_AppIotLightGroup = "LightGroup";
        public const string XML_AppIotLightGroupContainer = "LightGroupContainer";
        public const string XML_AppIotFunctionId = "FunctionId";
        public const string XML_AppIotFunctionIdContainer = "FunctionIdContainer";

        public const string XML_AppIotEffect = "Effect";
        public const string XML_AppIotEffectContainer = "EffectContainer";
        public const string XML_AppIotScene = "Scene";
        public const string XML_AppIotSceneContainer = "SceneContainer";
        /// <summary>
        /// XML_AppIotControl, "Control", has the same text as Name_ControlInfo; one is an element
        /// name and the other a caption.
        /// </summary>
        public const string XML_AppIotControl = "Control";
        public const string XML_AppIotControlContainer = "ControlContainer";

        public const string XML_AppIotGtinTitle = "GtinTitle";
        public const string XML_AppIotGtinTitleContainer = "GtinTitleContainer";

        public const string XML_AppIotConfiguration = "Configuration";

        // replacement coupler items for AppActionButton
        public const string XML_ReplaceCouplerItemContainer = "ReplaceCouplerItemContainer";
        /// <summary>
        /// The replacement coupler pair follows the item-and-container pattern: the container text
        /// is the item text with "Container" appended.
        /// </summary>
        public const string XML_ReplaceCouplerItem = "ReplaceCouplerItem";

        // XML-Namen
        public const string Name_AppApplicationContainer = "ApplicationContainer";
        /// <summary>
        /// Name_AppApplicationContainer ("ApplicationContainer") and Name_AppApplication
        /// ("Application") drop the "App" prefix that their XML_ partners carry.
        /// </summary>
        public const string Name_AppApplication = "Application";
        /// <summary>
        /// These two captions are defined by XML_ members and so read "AppDefaultParameter" and
        /// "ApplicationOptions". The second takes XML_ApplicationOptions, not
        /// XML_AppApplicationOptions ("AppApplicationOptions"), so a rename of the latter does not
        /// reach it.
        /// </summary>
        public const string Name_AppDefaultParameter = XML_AppDefaultParameter;
        public const string Name_AppApplicationOptions = XML_ApplicationOptions;

        /// <summary>
        /// Name_AppInput and Name_AppLanInput further down are both "Input Channel", and their
        /// containers are both "Input Container", so a caption alone does not say which kind of
        /// input is shown.
        /// </summary>
        public const string Name_AppInput = "Input Channel";
        public const string Name_AppInputContainer = "Input Container";
        public const string Name_AppInput_CouplerButton = "Button";
        public const string Name_AppInput_CouplerSwitch = "Switch";
        public const string Name_AppInput_CouplerPir = "Pir";
        public const string Name_AppInput_CouplerLightSensor = "LightSensor";
        public const string Name_AppInput_CouplerEncoder = "Encoder";
        /// <summary>
        /// Name_AppInput_LeadingLevel reads "Master Light" while its element is
        /// "AppInput_LeadingLevel"; captions need not echo element names.
        /// </summary>
        public const string Name_AppInput_LeadingLevel = "Master Light";
        public const string Name_AppInput_CouplerPirPlugPlay = "Pir Plug&Play";
        /// <summary>
        /// The UDP inputs have "Remote" captions: XML_AppInput_UdpButton's caption is "Remote
        /// Button", and the slider and leading-level inputs follow the same form.
        /// </summary>
        public const string Name_AppInput_UdpButton = "Remote Button";
        public const string Name_AppInput_UdpSwitch = "Remote Switch";
        public const string Name_AppInput_UdpPir = "Remote Pir";
        public const string Name_AppInput_UdpEncoder = "Remote Encoder";
        public const string Name_AppInput_UdpSliderLevel = "Remote Slider Level";
        public const string Name_AppInput_UdpSliderMired = "Remote Slider Mired";
        public const string Name_AppInput_UdpSliderRgb = "Remote Slider RGB";
        public const string Name_AppInput_UdpLeadingLevel = "Remote Leading Level";
        public const string Name_AppInput_UdpRegulationParameter = "Regulation Parameter";
        public const string Name_AppInput_UdpTimeSlider = "Time Slider";
        public const string Name_AppInput_UdpState = "State";
        public const string Name_AppInput_ClockEvent = "Clock Event";
        public const string Name_AppInput_ClockRange = "Clock Range";
        /// <summary>
        /// These three captions are defined by the XML_ element texts, so Name_AppInput_LoadShed is
        /// "AppInput_LoadShed" and follows any rename of the element.
        /// </summary>
        public const string Name_AppInput_LoadShed = XML_AppInput_LoadShed;
        public const string Name_AppInput_LampFailure = XML_AppInput_LampFailure;
        public const string Name_AppInput_DaliLineFailure = XML_AppInput_DaliLineFailure;
        public const string Name_AppInput_Effect = "Effect";
        public const string Name_AppInput_EffectLight = "EffectLight";
        public const string Name_AppInput_EffectRgb = "EffectRgb";
        /// <summary>
        /// Name_AppInput_KnxInput likewise takes the text of XML_AppInput_KnxInput.
        /// </summary>
        public const string Name_AppInput_KnxInput = XML_AppInput_KnxInput;

        public const string Name_AppAction = "Action";
        public const string Name_AppActionContainer = "Action Container";
        /// <summary>
        /// Most action captions are hyphenated, such as "Action-Button", but
        /// Name_AppAction_Impuls_Gear is plain "Impuls" and Name_AppAction_Impuls_Relay is
        /// "Action-Relay", so the caption does not always name the trigger.
        /// </summary>
        public const string Name_AppAction_Button_Gear = "Action-Button";
        public const string Name_AppAction_Pir_Gear = "Action-Pir";
        public const string Name_AppAction_Regulation_Gear = "Action-Regulation";
        public const string Name_AppAction_Impuls_Gear = "Impuls";
        public const string Name_AppAction_Encoder_Gear = "Action-Encoder";
        public const string Name_AppAction_Slider_Gear = "Action-Slider";
        public const string Name_AppAction_Impuls_Relay = "Action-Relay";
        public const string Name_AppAction_SwitchRelay = "Action-Switch-Relay";
        /// <summary>
        /// The UDP sender captions all start with "UDP-Sender-" followed by the trigger word.
        /// </summary>
        public const string Name_AppAction_Message_Udp = "UDP-Sender-Message";
        public const string Name_AppAction_Buttler_Udp = "UDP-Sender-Buttler";
        public const string Name_AppAction_Button_Udp = "UDP-Sender-Button";
        public const string Name_AppAction_Switch_Udp = "UDP-Sender-Switch";
        public const string Name_AppAction_Pir_Udp = "UDP-Sender-Pir";
        public const string Name_AppAction_LightSensor_Udp = "UDP-Sender-LightSensor";
        public const string Name_AppAction_CaseDividingWall = "Dividing Wall";
        public const string Name_AppAction_CaseSwitchLogicWall = "Switch Logic Wall";
        public const string Name_AppAction_Negate = "Negate";
        public const string Name_AppAction_CaseLoadShed = "Load Shed";
        public const string Name_AppAction_Sequencer = "Sequencer";
        public const string Name_AppAction_Impuls_SequencerManager = "SequencerImpulsManager";
        public const string Name_AppAction_Button_SequencerManager = "SequencerButtonManager";
        /// <summary>
        /// "Mix Colour Temperature" is also the text of Name_AppOutput_MiredMix, so the action and
        /// output captions for mired mixing read the same.
        /// </summary>
        public const string Name_AppAction_MiredMix = "Mix Colour Temperature";
        public const string Name_AppAction_RgbMix = "Mix RGB";
        public const string Name_AppAction_RgbwMix = "Mix RGBW";
        public const string Name_AppActionMappingDesignInput = "Action Design Input";
        public const string Name_AppActionMappingDesignOutput = "Action Design Output";
        public const string Name_AppActionMappingDesignAction = "Action Design Action";
        public const string Name_AppActionMappingAction = "ActionToAction";
        /// <summary>
        /// Name_AppActionMapping takes Name_AppAction's text, "Action", so renaming the action
        /// caption renames the mapping caption too.
        /// </summary>
        public const string Name_AppActionMapping = Name_AppAction;
        public const string Name_AppActionMappingContainer = "ActionMappingContainer";
        /// <summary>
        /// Name_AppActionMappingOutputView keeps the "App" prefix, unlike most captions here.
        /// </summary>
        public const string Name_AppActionMappingOutputView = "AppActionMappingOutputView";


        // Output
        public const string Name_AppOutputMapping = "Output Mapping";
        public const string Name_AppOutputMappingContainer = "Output Mapping Container";
        public const string Name_AppOutput = "Output";
        public const string Name_AppOutputContainer = "Output Container";
        public const string Name_AppScene = "Scene";
        public const string Name_AppScenesTitelList = "ScenesTitelList";
        public const string Name_AppScenesOutputList = "ScenesOutputList";
        /// <summary>
        /// "Group" and "Gear" are the captions for BLGroup and BLGear; Name_ControlGearGroup
        /// further down is also "Group".
        /// </summary>
        public const string Name_AppOutput_BLGroup = "Group";
        public const string Name_AppOutput_BLGear = "Gear";
        public const string Name_AppOutput_Relay = "Relay";
        public const string Name_AppOutput_UdpMediaDvice = "UdpMediaDvice";
        public const string Name_AppOutput_MiredMix = "Mix Colour Temperature";
        public const string Name_AppOutput_BLGroupMiredMix = "Mix Colour Temperature Group";
        public const string Name_AppOutput_BLGroupRgbMix = "Mix Colour RGB Group";
        public const string Name_AppOutput_RgbwMix = "Mix Colour RGBW";
        public const string Name_AppOutput_BLGroupRgbwMix = "Mix Colour RGBW Group";
        public const string Name_AppOutput_UdpSenderButton = "UdpButton";
        public const string Name_AppOutput_UdpSenderSwitch = "UdpSwitch";
        public const string Name_AppOutput_UdpSenderPir = "UdpPir";
        public const string Name_AppOutput_UdpSenderLightLevel = "UdpLevel";
        public const string Name_AppOutput_KnxLight = "KnxLight";
        public const string Name_AppOutput_SequencerControl = "Sequencer Control";
        public const string Name_AppOutput_StateVariableControl = "StateVariable Control";

        // Balllast-List
        public const string Name_AppBallastList = "BallastList";
        /// <summary>
        /// Name_AppBallastListAddressGroup contains ':' and '/', characters an XML name cannot
        /// hold, so this value can serve only as display text.
        /// </summary>
        public const string Name_AppBallastListAddressGroup = "Ballast: Address/Group";
        public const string Name_AppBallastListContainer = "BallastList Container";
        public const string Name_AppSlaveManager = "SlaveManager";

        // LightControl-List
        public const string Name_AppLightControlList = "LightControlList";
        public const string Name_AppLightControlListContainer = "LightControlListContainer";

        // SwarmRegion
        public const string Name_AppHelperSwarmRegion = "AppHelperSwarmRegion";
        /// <summary>
        /// Name_AppHelperSwarmRegion and its container caption equal their XML_ texts,
        /// "AppHelperSwarmRegion" and "AppHelperSwarmRegionContainer", but as separate literals.
        /// </summary>
        public const string Name_AppHelperSwarmRegionContainer = "AppHelperSwarmRegionContainer";
        /// <summary>
        /// The LightList captions replace the "AppLightList_" prefix with "LightList_", so
        /// "LightList_MiredMix" is the caption for "AppLightList_MiredMix".
        /// </summary>
        public const string Name_AppLightList_Link = "LightList_Link";
        public const string Name_AppLightList_BallastList = "LightList_BallastList";
        public const string Name_AppLightList_MiredMix = "LightList_MiredMix";
        public const string Name_AppLightList_RgbMix = "LightList_RgbMix";

        // APP-Units
        public const string Name_AppDaliUnit = "DaliUnit";
        /// <summary>
        /// Name_AppDaliUnitContainer, "DaliUnit Container", has a space and differs from
        /// Name_DaliUnitContainer, which takes "DaliUnitContainer" from its XML_ member.
        /// </summary>
        public const string Name_AppDaliUnitContainer = "DaliUnit Container";
        public const string Name_TouchPanel = "TouchPanel";

        // LAN-Units
        public const string Name_AppLanDeviceContainer = "AppLanDeviceContainer";
        /// <summary>
        /// The LAN device captions equal their XML_ texts.
        /// </summary>
        public const string Name_AppLanDevice = "AppLanDevice";

        public const string Name_AppLanAccessData = "Access";
        /// <summary>
        /// "Access" and "Access Container" are the captions for the LAN access data pair.
        /// </summary>
        public const string Name_AppLanAccessDataContainer = "Access Container";

        public const string Name_AppLanInput = "Input Channel";
        public const string Name_AppLanInputContainer = "Input Container";

        public const string Name_AppLanOutput = "Output";
        /// <summary>
        /// Name_AppLanOutput and its container caption equal Name_AppOutput and
        /// Name_AppOutputContainer, so LAN and application outputs share these captions.
        /// </summary>
        public const string Name_AppLanOutputContainer = "Output Container";

        public const string Name_AppLanOutputMonitorItem = "Monitor Item";
        public const string Name_AppLanOutputMonitorItemContainer = "Monitor Item Container";

        public const string Name_AppLanAppView = "App view";
        public const string Name_AppLanAppViewContainer = "App view container";

        // Statistic
        public const string Name_AppStatisticItem = "StatisticItem";
        public const string Name_AppStatisticContainer = "StatisticContainer";

        // loT
        public const string Name_AppIotZone = "IoT Zone";
        /// <summary>
        /// IoT captions put "IoT " before a spaced name; Name_AppIotPropertyGroup and its container
        /// are written "Iot", so a case-sensitive search for "IoT " misses those two.
        /// </summary>
        public const string Name_AppIotZoneContainer = "IoT Zone Container";
        public const string Name_AppIotStaticProperty = "IoT Static Property";
        public const string Name_AppIotStaticPropertyContainer = "IoT Static Property Container";
        public const string Name_AppIotPropertyId = "IoT Property Id";
        public const string Name_AppIotPropertyIdContainer = "IoT Property Id Container";
        public const string Name_AppIotDevice = "IoT Device";
        public const string Name_AppIotDeviceContainer = "IoT Device Container";
        public const string Name_AppIotPropertyGroup = "Iot Property Group";
        public const string Name_AppIotPropertyGroupContainer = "Iot Property Group Container";
        public const string Name_AppIotProperty = "IoT Property";
        public const string Name_AppIotPropertyContainer = "IoT Property Container";
        public const string Name_AppIotEmergencyLightProfil = "IoT Emergency Light Profil";
        public const string Name_AppIotEmergencyLightProfilContainer = "IoT Emergency Light Profil Container";
        public const string Name_AppIotLightGroup = "IoT LightGroup";
        public const string Name_AppIotLightGroupContainer = "IoT LightGroup Container";
        public const string Name_AppIotFunctionId = "IoT Function Id";
        public const string Name_AppIotFunctionIdContainer = "IoT Function Id Container";
        public const string Name_AppIotEffect = "IoT Effect";
        public const string Name_AppIotEffectContainer = "IoT Effect Container";
        public const string Name_AppIotScene = "IoT Scene";
        public const string Name_AppIotSceneContainer = "IoT Scene Container";
        public const string Name_AppIotControl = "IoT Control";
        public const string Name_AppIotControlContainer = "IoT Control Container";
        public const string Name_AppIotGtinTitle = "IoT Gtin Title";
        public const string Name_AppIotGtinTitleContainer = "IoT Gtin Title Container";
        /// <summary>
        /// Name_AppIotConfiguration starts with "App" ("App IoT Configuration"), unlike the other
        /// IoT captions.
        /// </summary>
        public const string Name_AppIotConfiguration = "App IoT Configuration";

        // CMD

        // XML-Name Elemente
        public const string XML_DaliSystemChangeMonitor = "DaliSystemChangeMonitor";
        public const string XML_Memory = "Memory";
        public const string XML_DiskManager = "DiskManager";
        public const string XML_DeviceDataProviderItem = "DeviceDataProviderItem";
        public const string XML_DeviceDataProvider = "DeviceDataProvider";
        public const string XML_ChangeItem = "ChangeItem";
        public const string XML_ChangeItemContainer = "ChangeItemContainer";
        public const string XML_ChangeManager = "ChangeManager";
        public const string XML_ConfigurationChangeManger = "ConfigurationChangeManger";
        public const string XML_ChangeManagerAgent = "ChangeManagerAgent";
        /// <summary>
        /// Built from XML_ChangeManagerAgent, this evaluates to "ChangeManagerAgentContainer";
        /// renaming the agent text renames the container with it.
        /// </summary>
        public const string XML_ChangeManagerAgentContainer = XML_ChangeManagerAgent + "Container";
        public const string XML_ChangeManagerAgentPorts = "ChangeManagerAgentPorts";
        public const string XML_FileTransfer = "FileTransfer";
        /// <summary>
        /// XML_DeviceManagerTcp and XML_DeviceManagerRest differ only in their final word.
        /// </summary>
        public const string XML_DeviceManagerTcp = "DeviceManagerTcp";
        public const string XML_DeviceManagerRest = "DeviceManagerRest";
        public const string XML_DeviceErrorItem = "DeviceErrorItem";
        public const string XML_DeviceErrorContainer = "DeviceErrorContainer";
        public const string XML_Adapter_Lan_HttpAuthorization = "Adapter_Lan_HttpAuthorization";
        public const string XML_DaliUnit_Base = "DaliUnit_Base";
        public const string XML_DaliUnitContainer = "DaliUnitContainer";
        /// <summary>
        /// XML_DaliUnit_Configuration and XML_Konfigurationsdaten are separate names; the second is
        /// a German word stored as is.
        /// </summary>
        public const string XML_DaliUnit_Configuration = "DaliUnit_Configuration";
        public const string XML_Konfigurationsdaten = "Konfigurationsdaten";
        public const string XML_DaliUnitProperties = "DaliUnitProperties";
        /// <summary>
        /// The DaliPort and DaliItem pairs follow the item-and-container pattern.
        /// </summary>
        public const string XML_DaliPortContainer = "DaliPortContainer";
        public const string XML_DaliPort = "DaliPort";
        public const string XML_DaliItemContainer = "DaliItemContainer";
        public const string XML_DaliItem = "DaliItem";
        public const string XML_MemoryBank = "MemoryBank";
        public const string XML_DeviceTitel = "DeviceTitel";
        public const string XML_DeviceTitelContainer = "DeviceTitelContainer";
        public const string XML_DaliMagic = "DaliMagic";
        /// <summary>
        /// XML_ProfessionalUsb stores "ProfessionalUSB" with "USB" in capitals, unlike its
        /// identifier; XML names are case-sensitive, so readers must use the value.
        /// </summary>
        public const string XML_ProfessionalUsb = "ProfessionalUSB";
        public const string XML_SwitchInternalPowerSupply = "SwitchInternalPowerSupply";
        public const string XML_Disk = "Disk";
        public const string XML_ProfessionalDiscInfo = "ProfessionalDiscInfo";
        public const string XML_ConfigurationBinary = "ConfigurationBinary";
        /// <summary>
        /// XML_LanPassword and XML_LanParameter are reused as Name_LanPassword and
        /// Name_LanParameter.
        /// </summary>
        public const string XML_LanPassword = "LanPassword";
        public const string XML_LanParameter = "LanParameter";
        // Adapter
        public const string XML_Adapter_Base = "Adapter_Base";
        /// <summary>
        /// The adapter names share "Adapter_" and end in USB, LAN, Test or File;
        /// XML_Adapter_Lan_HttpAuthorization writes "Lan" in mixed case, so it is not a plain
        /// extension of "Adapter_LAN".
        /// </summary>
        public const string XML_Adapter_USB = "Adapter_USB";
        public const string XML_Adapter_LAN = "Adapter_LAN";
        public const string XML_Adapter_Test = "Adapter_Test";
        public const string XML_Adapter_File = "Adapter_File";
        // AdapterLog
        public const string XML_AdapterLog_DaliEvent = "AdapterLog_DaliEvent";
        /// <summary>
        /// The AdapterLog_ names mark kinds of log entry; their captions further down drop the
        /// prefix, so "AdapterLog_DaliSequenceStep" is shown as "SequenceStep".
        /// </summary>
        public const string XML_AdapterLog_DaliSequenceStep = "AdapterLog_DaliSequenceStep";
        public const string XML_AdapterLog_TextMesssage = "AdapterLog_TextMesssage";
        public const string XML_AdapterLog_Disk = "AdapterLog_Disk";
        public const string XML_AdapterLog_Updater = "AdapterLog_Updater";
        public const string XML_AdapterLog_Tester = "AdapterLog_Tester";
        public const string XML_AdapterLog_Configuration = "AdapterLog_Configuration";
        public const string XML_AdapterLog_Ping = "AdapterLog_Ping";

        // Hardware-Versionen
        public const string XML_BuildSyrovio = "BuildDP";
        /// <summary>
        /// XML_BuildOEM and the member before it store short codes, "BuildCT" and "BuildDP", that
        /// do not repeat their identifiers.
        /// </summary>
        public const string XML_BuildOEM = "BuildCT";

        // CorFile
        public const string XML_AddressingDeviceTitel = "Device";
        /// <summary>
        /// XML_AddressingDeviceTitel stores "Device", the same text as XML_Device and
        /// XML_AppIotDevice; its "2" partners store "Device2" and "AddressingBase2".
        /// </summary>
        public const string XML_AddressingBase = "AddressingBase";
        public const string XML_AddressingDeviceTitel2 = "Device2";
        public const string XML_AddressingBase2 = "AddressingBase2";
        public const string XML_Checksum = "Checksum";
        public const string XML_Comment = "Comment";
        public const string XML_Creator = "Creator";
        public const string XML_User = "User";
        public const string XML_Domain = "Domain";
        public const string XML_Password = "Password";
        public const string XML_Computer = "Computer";
        public const string XML_FileName = "FileName";
        public const string XML_CreatorName = "CreatorName";
        public const string XML_SimpleDesign = "SimpleDesign";
        /// <summary>
        /// XML_FirmwareEntry and XML_FirmwareEntryHW begin with the text of XML_Firmware and of
        /// each other, so prefix matching would confuse them.
        /// </summary>
        public const string XML_Firmware = "Firmware";
        public const string XML_FirmwareEntry = "FirmwareEntry";
        public const string XML_FirmwareEntryHW = "FirmwareEntryHW";
        public const string XML_Product = "Product";
        public const string XML_ProjectName = "ProjectName";
        public const string XML_Hardware = "Hardware";
        public const string XML_NameBinary = "NameBinary";
        public const string XML_Number = "Number";
        /// <summary>
        /// XML_Schema1 is the prefixed attribute name "xsi:noNamespaceSchemaLocation". Its "xsi"
        /// prefix has meaning only where a declaration for it is in scope, which is what
        /// XML_Schema2 ("xmlns:xsi") names, so writing the first without the second on the same or
        /// an enclosing element leaves the prefix undeclared.
        /// </summary>
        public const string XML_Schema1 = "xsi:noNamespaceSchemaLocation";
        public const string XML_Schema2 = "xmlns:xsi";
        public const string XML_Size = "Size";
        public const string XML_Updater = "Updater";
        /// <summary>
        /// XML_VersionMajor and XML_VersionMinor name the two version parts separately.
        /// </summary>
        public const string XML_VersionMajor = "VersionMajor";
        public const string XML_VersionMinor = "VersionMinor";
        public const string XML_BinaryDataSize = "BinaryDataSize";
        public const string XML_Id = "Id";
        /// <summary>
        /// XML_Id ("Id") and XML_ID further down ("ID") differ only in case, which makes them
        /// different names in XML.
        /// </summary>
        public const string XML_Value = "Value";

        // SaveLoad
        public const string XML_DeviceType = "DeviceType";
        /// <summary>
        /// XML_Group, "Group", has the same text as the captions Name_ControlGearGroup and
        /// Name_AppOutput_BLGroup.
        /// </summary>
        public const string XML_Group = "Group";
        public const string XML_DaliFrameTiming = "DaliFrameTiming";
        public const string XML_DaliFrameTimingContainer = "DaliFrameTimingContainer";
        /// <summary>
        /// XML_DaliFrameTimingFile follows the "File" first pattern, storing "FileDaliFrameTiming".
        /// </summary>
        public const string XML_DaliFrameTimingFile = "FileDaliFrameTiming";

        // Namen
        public const string Name_DaliSystemChangeMonitor = "DaliSystemChangeMonitor";
        /// <summary>
        /// Most captions here repeat the XML_ texts as literals; only those defined by reference,
        /// such as Name_ChangeItem, follow a change to the element text.
        /// </summary>
        public const string Name_Memory = "Memory";
        public const string Name_DiskManager = "DiskManager";
        public const string Name_DeviceDataProviderItem = "DeviceDataProviderItem";
        public const string Name_DeviceDataProvider = "DeviceDataProvider";
        /// <summary>
        /// Name_ChangeItem and Name_ChangeItemContainer are defined by the XML_ members, so they
        /// read "ChangeItem" and "ChangeItemContainer".
        /// </summary>
        public const string Name_ChangeItem = XML_ChangeItem;
        public const string Name_ChangeItemContainer = XML_ChangeItemContainer;
        public const string Name_ChangeManager = "Change Manager";
        /// <summary>
        /// Name_ConfigurationChangeManger reads "Change Manager Ports", and
        /// Name_ChangeManagerAgentPorts reads "Change Manager Agent Ports".
        /// </summary>
        public const string Name_ConfigurationChangeManger = "Change Manager Ports";

        public const string Name_ChangeManagerAgent = "Change Manager Agent";
        /// <summary>
        /// Built from Name_ChangeManagerAgent, this evaluates to "Change Manager Agent Container";
        /// the space comes from the appended literal.
        /// </summary>
        public const string Name_ChangeManagerAgentContainer = Name_ChangeManagerAgent + " Container";
        public const string Name_ChangeManagerAgentPorts = "Change Manager Agent Ports";
        public const string Name_FileTransfer = "FileTransfer";
        public const string Name_DeviceManagerTcp = "DeviceManagerTcp";
        public const string Name_DeviceManagerRest = "DeviceManagerRest";
        public const string Name_DeviceErrorItem = "DeviceErrorItem";
        public const string Name_DeviceErrorContainer = "DeviceErrorContainer";
        public const string Name_Adapter_Lan_HttpAuthorization = "Adapter Http Authorization";
        public const string Name_DaliUnit_Base = "DaliUnit_Base";
        public const string Name_DaliUnit_Configuration = "DaliUnit_Configuration";
        /// <summary>
        /// Name_DaliUnitContainer takes "DaliUnitContainer" from XML_DaliUnitContainer and has no
        /// space, unlike Name_AppDaliUnitContainer.
        /// </summary>
        public const string Name_DaliUnitContainer = XML_DaliUnitContainer;
        public const string Name_DaliUnitProperties = "Properties";
        /// <summary>
        /// Name_DaliPortContainer ("Ports") and Name_DaliItemContainer ("DaliItems") use plurals
        /// instead of the "Container" suffix.
        /// </summary>
        public const string Name_DaliPortContainer = "Ports";
        public const string Name_DaliPort = "Port";
        public const string Name_DaliItemContainer = "DaliItems";
        public const string Name_DaliItem = "DaliItem";
        public const string Name_MemoryBank = "MemoryBank";
        public const string Name_DeviceTitel = "DeviceTitel";
        public const string Name_DeviceTitelContainer = "DeviceTitelContainer";
        public const string Name_Disk = "Disk";
        public const string Name_ConfigurationBinary = "ConfigurationBinary";
        /// <summary>
        /// Name_LanPassword and Name_LanParameter equal their XML_ texts by reference.
        /// </summary>
        public const string Name_LanPassword = XML_LanPassword;
        public const string Name_LanParameter = XML_LanParameter;
        // Adapter
        public const string Name_Adapter_LAN = "LAN-TCP/IP";
        /// <summary>
        /// The adapter captions name the transport; "LAN-TCP/IP" contains a slash, so it can serve
        /// only as display text, not as an XML name.
        /// </summary>
        public const string Name_Adapter_USB = "USB-HID";
        public const string Name_Adapter_Test = "Test-Adapter";
        public const string Name_Adapter_File = "File";
        // AdapterLog
        public const string Name_AdapterLog_DaliEvent = "DaliEvent";
        /// <summary>
        /// The AdapterLog captions are the part after the "AdapterLog_" prefix, except
        /// DaliSequenceStep, which is shortened to "SequenceStep".
        /// </summary>
        public const string Name_AdapterLog_DaliSequenceStep = "SequenceStep";
        public const string Name_AdapterLog_TextMesssage = "TextMesssage";
        public const string Name_AdapterLog_Disk = "Disk";
        public const string Name_AdapterLog_Updater = "Updater";
        public const string Name_AdapterLog_Tester = "Tester";
        public const string Name_AdapterLog_Configuration = "Configuration";
        public const string Name_AdapterLog_Ping = "Ping";

        // CorFile
        public const string Name_AddressingDeviceTitel = "Device";
        public const string Name_AddressingBase = "AddressingBase";
        public const string Name_AddressingDeviceTitel2 = "Device2";
        public const string Name_AddressingBase2 = "AddressingBase2";

        // SaveLoad
        public const string Name_DaliFrameTiming = "DaliFrameTiming";
        public const string Name_DaliFrameTimingContainer = "DaliFrameTimingContainer";

        // Strings
        public const string T_Offline = "offline";
        /// <summary>
        /// T_Online and T_Offline are lowercase; see the capitalized column and filter names near
        /// the top of the class.
        /// </summary>
        public const string T_Online = "online";
        /// <summary>
        /// T_KeyFirmware holds the same text as the _v1 key members near the top of the class.
        /// </summary>
        public const string T_KeyFirmware = "KEY_PLACEHOLDER_1";

        // DALI-Kommandos
        // Description
        public const string Cmd_Description_000 = "Off";
        /// <summary>
        /// The Cmd_Description_ texts are keyed by DALI command number. Numbers 0 to 255 are the
        /// command byte sent after an address byte with its selector bit set, as the
        /// Cmd_HelpBitMask_ patterns "YAAA AAA1 nnnn nnnn" further down show; for example, 5 is
        /// Recall Max Level with pattern "YAAA AAA1 0000 0101".
        /// </summary>
        public const string Cmd_Description_001 = "Up";
        public const string Cmd_Description_002 = "Down";
        public const string Cmd_Description_003 = "Step Up";
        public const string Cmd_Description_004 = "Step Down";
        public const string Cmd_Description_005 = "Recall Max Level";
        public const string Cmd_Description_006 = "Recall Min Level";
        public const string Cmd_Description_007 = "Step Down And Off";
        public const string Cmd_Description_008 = "On And Step Up";
        public const string Cmd_Description_009 = "Enable DAPC Sequence";
        public const string Cmd_Description_010 = "Go To Last Active Level";
        /// <summary>
        /// The {0} stands for the scene: commands 16 to 31 each go to scene n = command - 16, so
        /// command 21 is described by string.Format(Cmd_Description_016_031, 5), giving "Go To
        /// Scene 5". The other ranged members work the same way from their own base.
        /// </summary>
        public const string Cmd_Description_016_031 = "Go To Scene {0}";
        public const string Cmd_Description_032 = "Reset";
        public const string Cmd_Description_033 = "Store Actual Level In The DTR";
        public const string Cmd_Description_034 = "Save Persistent Variables";
        public const string Cmd_Description_035 = "Set Operating Mode";
        public const string Cmd_Description_036 = "Reset Memory Bank";
        public const string Cmd_Description_037 = "Identify Device";
        /// <summary>
        /// Commands 42 to 47 store the DTR into a named setting; Cmd_ValueName_042 to 047 further
        /// down give the setting's short name, from "Max Level" to "Fade Rate", and
        /// Cmd_HelpBitMask_042 to 047 give the bit pattern.
        /// </summary>
        public const string Cmd_Description_042 = "Store The DTR As Max Level";
        public const string Cmd_Description_043 = "Store The DTR As Min Level";
        public const string Cmd_Description_044 = "Store The DTR As System Failure Level";
        public const string Cmd_Description_045 = "Store The DTR As Power-On Level";
        public const string Cmd_Description_046 = "Store The DTR As Fade Time";
        public const string Cmd_Description_047 = "Store The DTR As Fade Rate";
        public const string Cmd_Description_048 = "Set Extended Fade Time";
        /// <summary>
        /// Store The DTR As Scene has base 64: command 70 is scene 6, matching Cmd_ValueName_070
        /// "Scene 6" and the mask "YAAA AAA1 0100 XXXX", whose low four bits hold the scene.
        /// </summary>
        public const string Cmd_Description_064_079 = "Store The DTR As Scene {0}";
        /// <summary>
        /// Remove From Scene has base 80: command 85 removes the gear from scene 5, with the mask
        /// "0101 XXXX" in the command byte.
        /// </summary>
        public const string Cmd_Description_080_095 = "Remove From Scene {0}";
        /// <summary>
        /// Add To Group has base 96 and Remove From Group base 112, so 99 adds to group 3 and 127
        /// removes from group 15; in both the low four bits carry the group.
        /// </summary>
        public const string Cmd_Description_096_111 = "Add To Group {0}";
        public const string Cmd_Description_112_127 = "Remove From Group {0}";
        /// <summary>
        /// 128 stores the DTR as the short address, and its value name further down is simply
        /// "Address".
        /// </summary>
        public const string Cmd_Description_128 = "Store DTR As Short Address";
        public const string Cmd_Description_129 = "Enable Write Memory";
        /// <summary>
        /// From 144 on, the texts are queries, and most have a Cmd_Reply_ format of the same number
        /// further down, for example 151 with "Version Number = {0} (0x{0:X})".
        /// </summary>
        public const string Cmd_Description_144 = "Query Status";
        public const string Cmd_Description_145 = "Query Control Gear Present";
        public const string Cmd_Description_146 = "Query Lamp Failure";
        public const string Cmd_Description_147 = "Query Lamp Power On";
        public const string Cmd_Description_148 = "Query Limit Error";
        public const string Cmd_Description_149 = "Query Reset State";
        public const string Cmd_Description_150 = "Query Missing Short Address";
        public const string Cmd_Description_151 = "Query Version Number";
        public const string Cmd_Description_152 = "Query Content DTR";
        public const string Cmd_Description_153 = "Query Device Type";
        public const string Cmd_Description_154 = "Query Physical Minimum Level";
        public const string Cmd_Description_155 = "Query Power Failure";
        public const string Cmd_Description_156 = "Query Content DTR1";
        public const string Cmd_Description_157 = "Query Content DTR2";
        public const string Cmd_Description_158 = "Query Operating Mode";
        public const string Cmd_Description_159 = "Query Light Source Type";
        public const string Cmd_Description_160 = "Query Actual Level";
        public const string Cmd_Description_161 = "Query Max Level";
        public const string Cmd_Description_162 = "Query Min Level";
        public const string Cmd_Description_163 = "Query Power-On Level";
        public const string Cmd_Description_164 = "Query System Failure Level";
        /// <summary>
        /// Query Fade Time/Fade Rate returns one byte holding both values; in DALI the high nibble
        /// is the fade time and the low nibble the fade rate, so 0x47 means time 4 and rate 7,
        /// while Cmd_Reply_165 prints the byte as one number.
        /// </summary>
        public const string Cmd_Description_165 = "Query Fade Time/Fade Rate";
        public const string Cmd_Description_166 = "Query Manufacturer Specific Mode";
        public const string Cmd_Description_167 = "Query Next Device Type";
        public const string Cmd_Description_168 = "Query Extended Fade Time";
        public const string Cmd_Description_170 = "Query Control Gear Failure";
        /// <summary>
        /// Query Scene Level has base 176: command 180 asks for scene 4, and Cmd_Reply_176 to 191
        /// put that scene number in their {2} slot.
        /// </summary>
        public const string Cmd_Description_176_191 = "Query Scene {0} Level";
        /// <summary>
        /// This text has two slots, the first and last group of the queried block; in DALI, 192
        /// returns groups 0-7 and 193 groups 8-15, so 193 is described as "Query Groups 8-15".
        /// </summary>
        public const string Cmd_Description_192_193 = "Query Groups {0}-{1}";
        /// <summary>
        /// The H, M and L queries read the three bytes of the 24-bit random address; H = 0x12, M =
        /// 0x34 and L = 0x56 make 0x123456.
        /// </summary>
        public const string Cmd_Description_194 = "Query Random Address (H)";
        public const string Cmd_Description_195 = "Query Random Address (M)";
        public const string Cmd_Description_196 = "Query Random Address (L)";
        public const string Cmd_Description_197 = "Read Memory Location";
        /// <summary>
        /// Numbers from 256 on are not command bytes but label special commands by their first
        /// byte, as the masks show: 256 is 0xA1 ("1010 0001", the value of DALI_Terminate), and
        /// each next number adds 2 to that byte, so 258 is 0xA5 (DALI_Initialize) and 275 is 0xC7.
        /// </summary>
        public const string Cmd_Description_256 = "Terminate";
        /// <summary>
        /// 257 has the first byte 0xA3, the value of DALI_Dtr; its data byte is the value loaded,
        /// which Cmd_Value_257 prints.
        /// </summary>
        public const string Cmd_Description_257 = "Data Transfer Register (DTR)";
        /// <summary>
        /// The four Initialise texts split command 258 by its data byte. In DALI that byte is 0 for
        /// all gear, 255 for gear without a short address, and 0AAAAAA1 for one address, so 0x0B
        /// selects address 5; any other data byte matches _Invalid.
        /// </summary>
        public const string Cmd_Description_258_All = "Initialise all gear";
        public const string Cmd_Description_258_Address = "Initialise one short address";
        public const string Cmd_Description_258_UnAddress = "Initialise gear without short address";
        public const string Cmd_Description_258_Invalid = "Invalid Initialise!";
        public const string Cmd_Description_259 = "Randomise";
        public const string Cmd_Description_260 = "Compare";
        public const string Cmd_Description_261 = "Withdraw";
        public const string Cmd_Description_262 = "Ping";
        /// <summary>
        /// Search Address H, M and L (264 to 266, first bytes 0xB1, 0xB3 and 0xB5) each set one
        /// byte of the 24-bit search address; their masks end in HHHH HHHH, MMMM MMMM and LLLL
        /// LLLL.
        /// </summary>
        public const string Cmd_Description_264 = "Search Address (H)";
        public const string Cmd_Description_265 = "Search Address (M)";
        public const string Cmd_Description_266 = "Search Address (L)";
        /// <summary>
        /// Program and Verify Short Address (267, 268) carry "0AAA AAA1": the address shifted left
        /// by one with the low bit set, so address 5 is sent as 0x0B, the same layout
        /// DALI_MaskAddress selects.
        /// </summary>
        public const string Cmd_Description_267 = "Program Short Address";
        public const string Cmd_Description_268 = "Verify Short Address";
        public const string Cmd_Description_269 = "Query Short Address";
        public const string Cmd_Description_270 = "Physical Selection";
        /// <summary>
        /// Enable Device Type (272, first byte 0xC1, the value of DALI_EnableDeviceType) picks
        /// which device type's extended commands 224 to 255 are meant next; the _272_N texts
        /// further down name it per type.
        /// </summary>
        public const string Cmd_Description_272 = "Enable Device Type";
        /// <summary>
        /// DTR1 and DTR2 (273, 274) have the first bytes 0xC3 and 0xC5, the same values as
        /// DALI_Dtr1 and DALI_Dtr2.
        /// </summary>
        public const string Cmd_Description_273 = "Data Transfer Register 1 (DTR1)";
        public const string Cmd_Description_274 = "Data Transfer Register 2 (DTR2)";
        public const string Cmd_Description_275 = "Write Memory Location";
        public const string Cmd_Description_276 = "Write Memory Location - No Reply";
        
        // device-type-specific commands 
        public const string Cmd_Description_224 = "Application Extended Command 224";
        /// <summary>
        /// Without a device-type suffix these texts give only the command number, 224 to 254; the
        /// suffixed sets further down name the same numbers per device type.
        /// </summary>
        public const string Cmd_Description_225 = "Application Extended Command 225";
        public const string Cmd_Description_226 = "Application Extended Command 226";
        public const string Cmd_Description_227 = "Application Extended Command 227";
        public const string Cmd_Description_228 = "Application Extended Command 228";
        public const string Cmd_Description_229 = "Application Extended Command 229";
        public const string Cmd_Description_230 = "Application Extended Command 230";
        public const string Cmd_Description_231 = "Application Extended Command 231";
        public const string Cmd_Description_232 = "Application Extended Command 232";
        public const string Cmd_Description_233 = "Application Extended Command 233";
        public const string Cmd_Description_234 = "Application Extended Command 234";
        public const string Cmd_Description_235 = "Application Extended Command 235";
        public const string Cmd_Description_236 = "Application Extended Command 236";
        public const string Cmd_Description_237 = "Application Extended Command 237";
        public const string Cmd_Description_238 = "Application Extended Command 238";
        public const string Cmd_Description_239 = "Application Extended Command 239";
        public const string Cmd_Description_240 = "Application Extended Command 240";
        public const string Cmd_Description_241 = "Application Extended Command 241";
        public const string Cmd_Description_242 = "Application Extended Command 242";
        public const string Cmd_Description_243 = "Application Extended Command 243";
        public const string Cmd_Description_244 = "Application Extended Command 244";
        public const string Cmd_Description_245 = "Application Extended Command 245";
        public const string Cmd_Description_246 = "Application Extended Command 246";
        public const string Cmd_Description_247 = "Application Extended Command 247";
        public const string Cmd_Description_248 = "Application Extended Command 248";
        public const string Cmd_Description_249 = "Application Extended Command 249";
        public const string Cmd_Description_250 = "Application Extended Command 250";
        public const string Cmd_Description_251 = "Application Extended Command 251";
        public const string Cmd_Description_252 = "Application Extended Command 252";
        public const string Cmd_Description_253 = "Application Extended Command 253";
        public const string Cmd_Description_254 = "Application Extended Command 254";
        /// <summary>
        /// Cmd_Description_255 is the type-neutral text; the _255_N members repeat it with a
        /// device-type label, N = 0 standing for fluorescent lamps.
        /// </summary>
        public const string Cmd_Description_255 = "Query Extended Version Number";
        public const string Cmd_Description_255_0 = "Fluorescent Lamps: Query Extended Version Number";

        /// <summary>
        /// The suffix after the command number is the DALI device type: _1 emergency, _2 HID, _3
        /// halogen, _4 dimmer, _5 converter, _6 LED, _7 switch, _8 colour. It equals the
        /// control-gear part number further down minus 201, so Name_ControlGear202 "Emergency
        /// light" goes with _1 and Name_ControlGear207 "LED Modules" with _6.
        /// </summary>
        public const string Cmd_Description_224_1 = "Emergency: Rest";
        public const string Cmd_Description_225_1 = "Emergency: Inhibit";
        public const string Cmd_Description_226_1 = "Emergency: Re-Light/Reset Inhibit";
        public const string Cmd_Description_227_1 = "Emergency: Start Function Test";
        public const string Cmd_Description_228_1 = "Emergency: Start Duration Test";
        public const string Cmd_Description_229_1 = "Emergency: Stop Test";
        public const string Cmd_Description_230_1 = "Emergency: Reset Function Test Done Flag";
        public const string Cmd_Description_231_1 = "Emergency: Reset Duration Test Done Flag";
        public const string Cmd_Description_232_1 = "Emergency: Reset Lamp Time";
        public const string Cmd_Description_233_1 = "Emergency: Store DTR As Emergency Level";
        public const string Cmd_Description_234_1 = "Emergency: Store Test Delay Time High Byte";
        public const string Cmd_Description_235_1 = "Emergency: Store Test Delay Time Low Byte";
        public const string Cmd_Description_236_1 = "Emergency: Store Function Test Interval";
        public const string Cmd_Description_237_1 = "Emergency: Store Duration Test Interval";
        public const string Cmd_Description_238_1 = "Emergency: Store Test Execution Timeout";
        public const string Cmd_Description_239_1 = "Emergency: Store Prolong Time";
        public const string Cmd_Description_240_1 = "Emergency: Start Identification";
        public const string Cmd_Description_241_1 = "Emergency: Query Battery Charge";
        public const string Cmd_Description_242_1 = "Emergency: Query Test Timing";
        public const string Cmd_Description_243_1 = "Emergency: Query Duration Test Result";
        public const string Cmd_Description_244_1 = "Emergency: Query Lamp Emergency Time";
        public const string Cmd_Description_245_1 = "Emergency: Query Lamp Total Operation Time";
        public const string Cmd_Description_246_1 = "Emergency: Query Emergency Level";
        public const string Cmd_Description_247_1 = "Emergency: Query Emergency Min Level";
        public const string Cmd_Description_248_1 = "Emergency: Query Emergency Max Level";
        public const string Cmd_Description_249_1 = "Emergency: Query Rated Duration";
        public const string Cmd_Description_250_1 = "Emergency: Query Emergency Mode";
        public const string Cmd_Description_251_1 = "Emergency: Query Feature";
        public const string Cmd_Description_252_1 = "Emergency: Query Failure Status";
        public const string Cmd_Description_253_1 = "Emergency: Query Emergency Status";
        public const string Cmd_Description_254_1 = "Emergency: Perform DTR selected Function";
        public const string Cmd_Description_255_1 = "Emergency: Query Extended Version Number";
        /// <summary>
        /// 272_N is Enable Device Type with data N, the frame sent before that type's extended
        /// commands; here N = 1 for emergency.
        /// </summary>
        public const string Cmd_Description_272_1 = "Emergency: Enable Device Type 1";

        public const string Cmd_Description_224_2 = "HID Lamps: Reset Stored HID Failure";
        /// <summary>
        /// One command number means different things per type: 240 is Start Identification for _1
        /// and _2, Query Features for _3, _4, _6 and _7, Query Converter Features for _5, and Store
        /// TY Primary N for _8, so the device type must be known before a number can be described.
        /// </summary>
        public const string Cmd_Description_240_2 = "HID Lamps: Start Identification";
        public const string Cmd_Description_241_2 = "HID Lamps: Query Thermal Load";
        /// <summary>
        /// The thermal overload time comes in two queries, high byte 242 and low byte 243; high
        /// 0x01 and low 0x2C together are 0x012C = 300.
        /// </summary>
        public const string Cmd_Description_242_2 = "HID Lamps: Query Thermal Overload Time High Byte";
        public const string Cmd_Description_243_2 = "HID Lamps: Query Thermal Overload Time Low Byte";
        public const string Cmd_Description_250_2 = "HID Lamps: Query HID Features";
        public const string Cmd_Description_251_2 = "HID Lamps: Query Actual HID Failure";
        public const string Cmd_Description_252_2 = "HID Lamps: Query Stored HID Failure";
        public const string Cmd_Description_253_2 = "HID Lamps: Query HID Status";
        public const string Cmd_Description_255_2 = "HID Lamps: Query Extended Version Number";
        public const string Cmd_Description_272_2 = "HID Lamps: Enable Device Type 2";

        public const string Cmd_Description_224_3 = "Halogen: Reference System Power";
        /// <summary>
        /// Halogen (_3) and LED (_6) share their texts for 224 to 226 and 240 to 251 apart from the
        /// label; LED adds the dimming-curve, fast-fade and operating-mode commands.
        /// </summary>
        public const string Cmd_Description_225_3 = "Halogen: Enable Current Protector";
        public const string Cmd_Description_226_3 = "Halogen: Disable Current Protector";
        public const string Cmd_Description_240_3 = "Halogen: Query Features";
        public const string Cmd_Description_241_3 = "Halogen: Query Failure Status";
        public const string Cmd_Description_242_3 = "Halogen: Query Short Circuit";
        public const string Cmd_Description_243_3 = "Halogen: Query Open Circuit";
        public const string Cmd_Description_244_3 = "Halogen: Query Load Decrease";
        public const string Cmd_Description_245_3 = "Halogen: Query Load Increase";
        public const string Cmd_Description_246_3 = "Halogen: Query Current Protector Active";
        public const string Cmd_Description_247_3 = "Halogen: Query Thermal Shut Down";
        public const string Cmd_Description_248_3 = "Halogen: Query Thermal Overload";
        public const string Cmd_Description_249_3 = "Halogen: Query Reference Running";
        public const string Cmd_Description_250_3 = "Halogen: Query Reference Measurement Failed";
        public const string Cmd_Description_251_3 = "Halogen: Query Current Protector Enabled";
        public const string Cmd_Description_255_3 = "Halogen: Query Extended Version Number";
        public const string Cmd_Description_272_3 = "Halogen: Enable Device Type 3";

        public const string Cmd_Description_224_4 = "Dimmer: Reference System Power";
        public const string Cmd_Description_225_4 = "Dimmer: Select Dimming Curve";
        /// <summary>
        /// Both dimmer (_4) and converter (_5) place Query Dimming Curve at 238, with matching
        /// reply formats Cmd_Reply_238_4 and Cmd_Reply_238_5.
        /// </summary>
        public const string Cmd_Description_238_4 = "Dimmer: Query Dimming Curve";
        public const string Cmd_Description_239_4 = "Dimmer: Query Dimmer Status";
        public const string Cmd_Description_240_4 = "Dimmer: Query Features";
        public const string Cmd_Description_241_4 = "Dimmer: Query Failure Status";
        public const string Cmd_Description_242_4 = "Dimmer: Query Dimmer Temperature";
        public const string Cmd_Description_243_4 = "Dimmer: Query RMS Supply Voltage";
        public const string Cmd_Description_244_4 = "Dimmer: Query Supply Frequency";
        public const string Cmd_Description_245_4 = "Dimmer: Query RMS Load Voltage";
        public const string Cmd_Description_246_4 = "Dimmer: Query RMS Load Current";
        public const string Cmd_Description_247_4 = "Dimmer: Query Real Load Power";
        public const string Cmd_Description_248_4 = "Dimmer: Query Load Rating";
        public const string Cmd_Description_249_4 = "Dimmer: Query Reference Running";
        public const string Cmd_Description_250_4 = "Dimmer: Query Reference Measurement Failed";
        public const string Cmd_Description_255_4 = "Dimmer: Query Extended Version Number";
        public const string Cmd_Description_272_4 = "Dimmer: Enable Device Type 4";

        /// <summary>
        /// Converter 224 and 225 choose between two output ranges as two separate commands, not as
        /// one command with a data byte.
        /// </summary>
        public const string Cmd_Description_224_5 = "Converter: Set Output Range To 1-10 V";
        public const string Cmd_Description_225_5 = "Converter: Set Output Range To 0-10 V";
        public const string Cmd_Description_226_5 = "Converter: Switch On Internal Pull-Up";
        public const string Cmd_Description_227_5 = "Converter: Switch Off Internal Pull-Up";
        public const string Cmd_Description_228_5 = "Converter: Store DTR As Physical Minimum";
        public const string Cmd_Description_229_5 = "Converter: Select Dimming Curve";
        public const string Cmd_Description_230_5 = "Converter: Reset Converter Settings";
        public const string Cmd_Description_238_5 = "Converter: Query Dimming Curve";
        public const string Cmd_Description_239_5 = "Converter: Query Output Level";
        public const string Cmd_Description_240_5 = "Converter: Query Converter Features";
        public const string Cmd_Description_241_5 = "Converter: Query Failure Status";
        public const string Cmd_Description_242_5 = "Converter: Query Converter Status";
        public const string Cmd_Description_255_5 = "Converter: Query Extended Version Number";
        public const string Cmd_Description_272_5 = "Converter: Enable Device Type 5";

        public const string Cmd_Description_224_6 = "LED: Reference System Power";
        public const string Cmd_Description_225_6 = "LED: Enable Current Protector";
        public const string Cmd_Description_226_6 = "LED: Disable Current Protector";
        public const string Cmd_Description_227_6 = "LED: Select Dimming Curve";
        public const string Cmd_Description_228_6 = "LED: Store DTR As Fast Fade Time";
        public const string Cmd_Description_237_6 = "LED: Query Gear Type";
        public const string Cmd_Description_238_6 = "LED: Query Dimming Curve";
        public const string Cmd_Description_239_6 = "LED: Query Possible Operating Modes";
        public const string Cmd_Description_240_6 = "LED: Query Features";
        public const string Cmd_Description_241_6 = "LED: Query Failure Status";
        public const string Cmd_Description_242_6 = "LED: Query Short Circuit";
        public const string Cmd_Description_243_6 = "LED: Query Open Circuit";
        public const string Cmd_Description_244_6 = "LED: Query Load Decrease";
        public const string Cmd_Description_245_6 = "LED: Query Load Increase";
        public const string Cmd_Description_246_6 = "LED: Query Current Protector Active";
        public const string Cmd_Description_247_6 = "LED: Query Thermal Shut Down";
        public const string Cmd_Description_248_6 = "LED: Query Thermal Overload";
        public const string Cmd_Description_249_6 = "LED: Query Reference Running";
        public const string Cmd_Description_250_6 = "LED: Query Reference Measurement Failed";
        public const string Cmd_Description_251_6 = "LED: Query Current Protector Enabled";
        public const string Cmd_Description_252_6 = "LED: Query Operating Mode";
        public const string Cmd_Description_253_6 = "LED: Query Fast Fade Time";
        public const string Cmd_Description_254_6 = "LED: Query Min Fast Fade Time";
        public const string Cmd_Description_255_6 = "LED: Query Extended Version Number";
        public const string Cmd_Description_272_6 = "LED: Enable Device Type 6";
        public const string Cmd_Description_224_7 = "Switch: Reference System Power";
        /// <summary>
        /// The switch thresholds are stored by 225 to 228 from the DTR and read back by 242 to 245
        /// in the same order: up on, up off, down on, down off.
        /// </summary>
        public const string Cmd_Description_225_7 = "Switch: Store DTR As Up Switch-On Threshold";
        public const string Cmd_Description_226_7 = "Switch: Store DTR As Up Switch-Off Threshold";
        public const string Cmd_Description_227_7 = "Switch: Store DTR As Down Switch-On Threshold";
        public const string Cmd_Description_228_7 = "Switch: Store DTR As Down Switch-Off Threshold";
        public const string Cmd_Description_229_7 = "Switch: Store DTR As Error Hold-Off Time";
        public const string Cmd_Description_240_7 = "Switch: Query Features";
        public const string Cmd_Description_241_7 = "Switch: Query Switch Status";
        public const string Cmd_Description_242_7 = "Switch: Query Up Switch-On Threshold";
        public const string Cmd_Description_243_7 = "Switch: Query Up Switch-Off Threshold";
        public const string Cmd_Description_244_7 = "Switch: Query Down Switch-On Threshold";
        public const string Cmd_Description_245_7 = "Switch: Query Down Switch-Off Threshold";
        public const string Cmd_Description_246_7 = "Switch: Query Error Hold-Off Time";
        public const string Cmd_Description_247_7 = "Switch: Query Gear Type";
        public const string Cmd_Description_249_7 = "Switch: Query Reference Running";
        public const string Cmd_Description_250_7 = "Switch: Query Reference Measurement Failed";
        public const string Cmd_Description_255_7 = "Switch: Query Extended Version Number";
        public const string Cmd_Description_272_7 = "Switch: Enable Device Type 7";
        /// <summary>
        /// In DALI colour control the Set Temporary commands (224, 225, 231, 234 to 237) only
        /// prepare values, and Activate (226) applies them.
        /// </summary>
        public const string Cmd_Description_224_8 = "Colour: Set Temporary x-Coordinate";
        public const string Cmd_Description_225_8 = "Colour: Set Temporary y-Coordinate";
        public const string Cmd_Description_226_8 = "Colour: Activate";
        public const string Cmd_Description_227_8 = "Colour: x-Coordinate Step Up";
        public const string Cmd_Description_228_8 = "Colour: x-Coordinate Step Down";
        public const string Cmd_Description_229_8 = "Colour: y-Coordinate Step Up";
        public const string Cmd_Description_230_8 = "Colour: y-Coordinate Step Down";
        public const string Cmd_Description_231_8 = "Colour: Set Temporary Colour Temperature Tc";
        public const string Cmd_Description_232_8 = "Colour: Colour Temperature Tc Step Cooler";
        public const string Cmd_Description_233_8 = "Colour: Colour Temperature Tc Step Warmer";
        public const string Cmd_Description_234_8 = "Colour: Set Temporary Primary N Dimlevel";
        public const string Cmd_Description_235_8 = "Colour: Set Temporary RGB Dimlevel";
        public const string Cmd_Description_236_8 = "Colour: Set Temporary WAF Dimlevel";
        public const string Cmd_Description_237_8 = "Colour: Set Temporary RGBWAF Control";
        public const string Cmd_Description_238_8 = "Colour: Copy Report To Temporary";
        public const string Cmd_Description_239_8 = "Colour: Store Colour Temperature Tc Step";
        public const string Cmd_Description_240_8 = "Colour: Store TY Primary N";
        public const string Cmd_Description_241_8 = "Colour: Store xy-Coordinate Primary N";
        public const string Cmd_Description_242_8 = "Colour: Store Colour Temperature Tc Limit";
        public const string Cmd_Description_243_8 = "Colour: Store Gear Features/Status";
        public const string Cmd_Description_244_8 = "Colour: Store enabled Channels";
        public const string Cmd_Description_245_8 = "Colour: Assign Colour To Linked Channel";
        public const string Cmd_Description_246_8 = "Colour: Start Auto Calibration";
        public const string Cmd_Description_247_8 = "Colour: Query Gear Features/Status";
        public const string Cmd_Description_248_8 = "Colour: Query Colour Status";
        public const string Cmd_Description_249_8 = "Colour: Query Colour Type Features";
        public const string Cmd_Description_250_8 = "Colour: Query Colour Value";
        public const string Cmd_Description_251_8 = "Colour: Query RGBWAF Control";
        public const string Cmd_Description_252_8 = "Colour: Query Assigned Colour";
        public const string Cmd_Description_255_8 = "Colour: Query Extended Version Number";
        public const string Cmd_Description_272_8 = "Colour: Enable Device Type 8";
        /// <summary>
        /// The _9 set repeats many _8 texts with the same "Colour:" label and marks 239, 244, 253
        /// and 254 as "Colour: Reserved".
        /// </summary>
        public const string Cmd_Description_224_9 = "Colour: Set Temporary x-Coordinate";
        public const string Cmd_Description_225_9 = "Colour: Set Temporary y-Coordinate";
        public const string Cmd_Description_226_9 = "Colour: Activate";
        public const string Cmd_Description_227_9 = "Colour: x-Coordinate Step Up";
        public const string Cmd_Description_228_9 = "Colour: x-Coordinate Step Down";
        public const string Cmd_Description_229_9 = "Colour: y-Coordinate Step Up";
        public const string Cmd_Description_230_9 = "Colour: y-Coordinate Step Down";
        public const string Cmd_Description_231_9 = "Colour: Set Temporary Colour Temperature Tc";
        public const string Cmd_Description_232_9 = "Colour: Colour Temperature Tc Step Cooler";
        public const string Cmd_Description_233_9 = "Colour: Colour Temperature Tc Step Warmer";
        public const string Cmd_Description_234_9 = "Colour: Set Temporary Primary N Dimlevel";
        public const string Cmd_Description_235_9 = "Colour: Set Temporary RGB Dimlevel";
        public const string Cmd_Description_236_9 = "Colour: Set Temporary WAF Dimlevel";
        public const string Cmd_Description_237_9 = "Colour: Set Temporary RGBWAF Control";
        public const string Cmd_Description_238_9 = "Colour: Copy Report To Temporary";
        public const string Cmd_Description_239_9 = "Colour: Reserved";
        public const string Cmd_Description_240_9 = "Colour: Store TY Primary N";
        public const string Cmd_Description_241_9 = "Colour: Store xy-Coordinate Primary N";
        public const string Cmd_Description_242_9 = "Colour: Store Colour Temperature Tc Limit";
        public const string Cmd_Description_243_9 = "Colour: Store Gear Features/Status";
        public const string Cmd_Description_244_9 = "Colour: Reserved";
        public const string Cmd_Description_245_9 = "Colour: Assign Colour To Linked Channel";
        public const string Cmd_Description_246_9 = "Colour: Start Auto Calibration";
        public const string Cmd_Description_247_9 = "Colour: Query Gear Features/Status";
        public const string Cmd_Description_248_9 = "Colour: Query Colour Status";
        public const string Cmd_Description_249_9 = "Colour: Query Colour Type Features";
        public const string Cmd_Description_250_9 = "Colour: Query Colour Value";
        public const string Cmd_Description_251_9 = "Colour: Query RGBWAF Control";
        public const string Cmd_Description_252_9 = "Colour: Query Assigned Colour";
        public const string Cmd_Description_253_9 = "Colour: Reserved";
        public const string Cmd_Description_254_9 = "Colour: Reserved";
        public const string Cmd_Description_255_9 = "Colour: Query Extended Version Number";
        public const string Cmd_Description_272_9 = "Colour: Enable Device Type 8";

        // Extended Version Number Command
        public const string Cmd_Description_255_50 = "PMD Bank 1 extension: Query Extended Version Number";
        /// <summary>
        /// The _50, _51 and _52 suffixes continue the part-number rule: Name_ControlGear251, 252
        /// and 253 ("Memory bank 1 extension", "Energy reporting", "Diagnostics and Maintenance")
        /// minus 201 give 50, 51 and 52.
        /// </summary>
        public const string Cmd_Description_255_51 = "PMD Energy reporting: Query Extended Version Number";
        public const string Cmd_Description_255_52 = "PMD Diagnostic Maintenance: Query Extended Version Number";

        // SYROVIO-Kommandos
        public const string Cmd_Description_OInit_O = "Syrovio: 1st Init Character";
        /// <summary>
        /// The O-prefixed members are manufacturer commands labelled by their own numbers: 1 to 15,
        /// then 152, 156 and 157 reusing the DTR query numbers, 256 to 267 reusing the
        /// special-command range, and 1000 upward; each has a Cmd_Number_O label with the same
        /// number.
        /// </summary>
        public const string Cmd_Description_OInit_S = "Syrovio: 2nd Init Character";
        public const string Cmd_Description_OInit_R = "Syrovio: 3rd Init Character";
        public const string Cmd_Description_OInit_A = "Syrovio: 4th Init Character";
        public const string Cmd_Description_OInit_M = "Syrovio: 5th Init Character";
        public const string Cmd_Description_O1 = "Syrovio: Permanent Heating Off";
        public const string Cmd_Description_O2 = "Syrovio: Permanent Heating On";
        public const string Cmd_Description_O3 = "Syrovio: Exit Factory Mode";
        public const string Cmd_Description_O4 = "Syrovio: Query Factory Mode";
        public const string Cmd_Description_O5 = "Syrovio: Compare CIN Bytes";
        public const string Cmd_Description_O6 = "Syrovio: Force Data Save";
        public const string Cmd_Description_O7 = "Syrovio: Search Physical Min Level";
        /// <summary>
        /// CIN bytes 0 to 7 are read by O8 to O15 and set as search bytes by O256 to O263, so byte
        /// k is queried by O(8+k) and searched by O(256+k); byte 3 uses O11 and O259.
        /// </summary>
        public const string Cmd_Description_O8 = "Syrovio: Query CIN Byte 0";
        public const string Cmd_Description_O9 = "Syrovio: Query CIN Byte 1";
        public const string Cmd_Description_O10 = "Syrovio: Query CIN Byte 2";
        public const string Cmd_Description_O11 = "Syrovio: Query CIN Byte 3";
        public const string Cmd_Description_O12 = "Syrovio: Query CIN Byte 4";
        public const string Cmd_Description_O13 = "Syrovio: Query CIN Byte 5";
        public const string Cmd_Description_O14 = "Syrovio: Query CIN Byte 6";
        public const string Cmd_Description_O15 = "Syrovio: Query CIN Byte 7";
        public const string Cmd_Description_O152 = "Syrovio: Query DTR";
        public const string Cmd_Description_O156 = "Syrovio: Query DTR1";
        public const string Cmd_Description_O157 = "Syrovio: Query DTR2";
        public const string Cmd_Description_O256 = "Syrovio: Set Search CIN Byte 0";
        public const string Cmd_Description_O257 = "Syrovio: Set Search CIN Byte 1";
        public const string Cmd_Description_O258 = "Syrovio: Set Search CIN Byte 2";
        public const string Cmd_Description_O259 = "Syrovio: Set Search CIN Byte 3";
        public const string Cmd_Description_O260 = "Syrovio: Set Search CIN Byte 4";
        public const string Cmd_Description_O261 = "Syrovio: Set Search CIN Byte 5";
        public const string Cmd_Description_O262 = "Syrovio: Set Search CIN Byte 6";
        public const string Cmd_Description_O263 = "Syrovio: Set Search CIN Byte 7";
        public const string Cmd_Description_O264 = "Syrovio: Write Short Address";
        public const string Cmd_Description_O265 = "Syrovio: Set DTR (only Input Device)";
        public const string Cmd_Description_O266 = "Syrovio: Set DTR1 (only Input Device)";
        public const string Cmd_Description_O267 = "Syrovio: Set DTR2 (only Input Device)";
        public const string Cmd_Description_O1000 = "Syrovio: Restart Controller";
        /// <summary>
        /// O1004 and O1005 read the page and address that O1257 and O1258 select, and their replies
        /// print "Page =" and "Addr =".
        /// </summary>
        public const string Cmd_Description_O1001 = "Syrovio: Read EEPROM";
        public const string Cmd_Description_O1002 = "Syrovio: Read Memory";
        public const string Cmd_Description_O1003 = "Syrovio: Read Buffer";
        public const string Cmd_Description_O1004 = "Syrovio: Read Memory Page";
        public const string Cmd_Description_O1005 = "Syrovio: Read Memory Address";
        public const string Cmd_Description_O1006 = "Syrovio: Write EEPROM";
        public const string Cmd_Description_O1007 = "Syrovio: Write RAM";
        public const string Cmd_Description_O1008 = "Syrovio: Query Operation Time Counter";
        public const string Cmd_Description_O1016 = "Syrovio: Query Test Value";
        public const string Cmd_Description_O1032 = "Syrovio: Activate Test Step";
        /// <summary>
        /// O1256 Write Buffer pairs with O1003 Read Buffer, and both value and reply print "Buffer
        /// = ".
        /// </summary>
        public const string Cmd_Description_O1256 = "Syrovio: Write Buffer";
        public const string Cmd_Description_O1257 = "Syrovio: Select Memory Page";
        public const string Cmd_Description_O1258 = "Syrovio: Select Memory Address";

        // Coupler-Kommandos
        public const string Cmd_Description_CouplerSignal = "Coupler Signal";
        /// <summary>
        /// Coupler numbers are the command number plus 10000: C10144 is Query Status, the same
        /// number as DALI_Coupler_C_QueryStatus (144), and C10012 Identify Devices matches
        /// DALI_Coupler_C_IdentifyDevices (12).
        /// </summary>
        public const string Cmd_Description_C10012 = "Identify Devices";
        public const string Cmd_Description_C10013 = "Identify Selected Device";
        public const string Cmd_Description_C10032 = "Reset";
        public const string Cmd_Description_C10033 = "Delivery Reset";
        /// <summary>
        /// C10039 to C10042, enable and disable signal and start and stop silence mode, correspond
        /// to DALI_Coupler_C_EnableSignal through DALI_Coupler_C_StopSilenceMode, 39 to 42.
        /// </summary>
        public const string Cmd_Description_C10039 = "Enable Signal";
        public const string Cmd_Description_C10040 = "Disable Signal";
        public const string Cmd_Description_C10041 = "Start Silence Mode";
        public const string Cmd_Description_C10042 = "Stop Silence Mode";
        public const string Cmd_Description_C10128 = "Store Dtr As Short Address";
        public const string Cmd_Description_C10129 = "Enable Write Memory";
        public const string Cmd_Description_C10144 = "Query Status";
        public const string Cmd_Description_C10145 = "Query Input Device";
        public const string Cmd_Description_C10146 = "Query Device Error";
        public const string Cmd_Description_C10147 = "Query Signal Generation Enabled";
        public const string Cmd_Description_C10148 = "Query Quiescent Mode Enabled";
        public const string Cmd_Description_C10149 = "Query In The Loop";
        public const string Cmd_Description_C10150 = "Query Missing Short Address";
        public const string Cmd_Description_C10151 = "Query Version Number";
        public const string Cmd_Description_C10152 = "Query Content Dtr";
        public const string Cmd_Description_C10153 = "Query Plug And Play Type";
        public const string Cmd_Description_C10154 = "Query Channel Size";
        public const string Cmd_Description_C10155 = "Query Resolution";
        public const string Cmd_Description_C10156 = "Query Content DTR1";
        public const string Cmd_Description_C10157 = "Query Content DTR2";
        public const string Cmd_Description_C10158 = "Query Configuration Feature High";
        public const string Cmd_Description_C10159 = "Query Configuration Feature Low";
        public const string Cmd_Description_C10160 = "Query Event High";
        public const string Cmd_Description_C10161 = "Query Event Latch";
        public const string Cmd_Description_C10162 = "Query Event (Only) Low";
        public const string Cmd_Description_C10194 = "Query Random Address (H)";
        public const string Cmd_Description_C10195 = "Query Random Address (M)";
        public const string Cmd_Description_C10196 = "Query Random Address (L)";
        public const string Cmd_Description_C10197 = "Read Memory Location";
        /// <summary>
        /// From C10256 on the coupler texts follow the same special-command numbering as 256 on,
        /// with the first bytes given by the Cmd_HelpBitMask_10xxx patterns, for example "1011
        /// 0001" for C10264.
        /// </summary>
        public const string Cmd_Description_C10256 = "Terminate Special Commands";
        public const string Cmd_Description_C10257 = "Set Data Transfer Register (DTR)";
        public const string Cmd_Description_C10258 = "Initialise";
        public const string Cmd_Description_C10259 = "Randomise";
        public const string Cmd_Description_C10260 = "Compare";
        public const string Cmd_Description_C10261 = "Withdraw";
        public const string Cmd_Description_C10264 = "Set Search Address High";
        public const string Cmd_Description_C10265 = "Set Search Address Mid";
        public const string Cmd_Description_C10266 = "Set Search Address Low";
        public const string Cmd_Description_C10267 = "Program Short Address";
        public const string Cmd_Description_C10268 = "Verify Short Address";
        public const string Cmd_Description_C10269 = "Query Short Address";
        public const string Cmd_Description_C10270 = "Physical Selection";
        public const string Cmd_Description_C10273 = "Set Data Transfer Register 1 (DTR1)";
        public const string Cmd_Description_C10274 = "Set Data Transfer Register 2 (DTR2)";
        public const string Cmd_Description_C10275 = "Write Memory Location";
        /// <summary>
        /// C11001 to C11017 are the channel commands, numbered 1000 + (byte - 0xC0) for the
        /// DALI_C_CHN_ bytes: 0xC1 Query Input Value High is C11001, 0xC6 Query Configuration ID is
        /// C11006, and 0xD1 Disable Signal Mode is C11017.
        /// </summary>
        public const string Cmd_Description_C11001 = "Query Actual Input Value High";
        public const string Cmd_Description_C11002 = "Query Actual Input Value Low";
        public const string Cmd_Description_C11003 = "Set Display Value";
        public const string Cmd_Description_C11004 = "Query Display Value";
        public const string Cmd_Description_C11005 = "Store Configuration Id";
        public const string Cmd_Description_C11006 = "Query Configuration Id";
        public const string Cmd_Description_C11007 = "Query Plug and Play Type";
        public const string Cmd_Description_C11008 = "Query Resolution";
        public const string Cmd_Description_C11009 = "Query Configuration Feature";
        public const string Cmd_Description_C11010 = "Query Channel State";
        public const string Cmd_Description_C11011 = "Query Active Mode";
        public const string Cmd_Description_C11012 = "Query Signal Mode";
        public const string Cmd_Description_C11013 = "Query Input in the Loop";
        public const string Cmd_Description_C11014 = "Enable Active Mode";
        public const string Cmd_Description_C11015 = "Disable Active Mode";
        public const string Cmd_Description_C11016 = "Enable Signal Mode";
        public const string Cmd_Description_C11017 = "Disable Signal Mode";

        // Arc Power Coomand
        public const string Cmd_Description_ArcPower = "Direct Arc Power Control";
        // Undefined Cmd
        public const string Cmd_Description_Reserved = "Reserved";
        /// <summary>
        /// Cmd_Description_Reserved and Cmd_Description_Unknown are distinct texts;
        /// Cmd_Number_Reserved takes Reserved's text, while Cmd_Number_Unknown is the shorter
        /// "Unknown".
        /// </summary>
        public const string Cmd_Description_Unknown = "Unknown command";

        // DT Product Cmds
        public const string Cmd_Description_Sirius = "Sirius";
        public const string Cmd_Description_SiriusRGB = "SiriusRGB";

        // IEC Group D
        public const string Cmd_Description_IecID_00 = "Identify Device";
        /// <summary>
        /// The IecID_ texts are input-device commands keyed by two hex digits, the opcode in
        /// hexadecimal, so IecID_1A comes after IecID_19.
        /// </summary>
        public const string Cmd_Description_IecID_01 = "Reset Power Cycle Seen";
        public const string Cmd_Description_IecID_10 = "Reset";
        public const string Cmd_Description_IecID_11 = "Reset Memory Bank (DTR0)";
        public const string Cmd_Description_IecID_14 = "Set Short Address";
        public const string Cmd_Description_IecID_15 = "Enable Write Memory";
        public const string Cmd_Description_IecID_16 = "Enable Application Controller";
        public const string Cmd_Description_IecID_17 = "Disable Application Controller";
        public const string Cmd_Description_IecID_18 = "Set Operating Mode (DTR0)";
        /// <summary>
        /// Membership in 32 device groups is set in two 16-bit halves: 19 and 1B cover groups 0-15,
        /// 1A and 1C groups 16-31, each taking 16 bits from the DTR1 and DTR2 pair, one bit per
        /// group.
        /// </summary>
        public const string Cmd_Description_IecID_19 = "Add To Device Groups 0-15 (DTR2:DTR1)";
        public const string Cmd_Description_IecID_1A = "Add To Device Groups 16-31 (DTR2:DTR1)";
        public const string Cmd_Description_IecID_1B = "Remove From Device Groups 0-15 (DTR2:DTR1)";
        public const string Cmd_Description_IecID_1C = "Remove From Device Groups 16-31 (DTR2:DTR1)";
        public const string Cmd_Description_IecID_1D = "Start Quiescent Mode";
        public const string Cmd_Description_IecID_1E = "Stop Quiescent Mode";
        public const string Cmd_Description_IecID_1F = "Enable Power Cycle Notification";
        public const string Cmd_Description_IecID_20 = "Disable Power Cycle Notification";
        public const string Cmd_Description_IecID_21 = "Save Persistent Variables";

        /// <summary>
        /// The queries start at 30; the four group queries 41 to 44 return 8 groups each, 4 × 8 =
        /// 32, matching the 0-31 range of the add and remove commands.
        /// </summary>
        public const string Cmd_Description_IecID_30 = "Query Status";
        public const string Cmd_Description_IecID_31 = "Query Application Error";
        public const string Cmd_Description_IecID_32 = "Query Input Error";
        public const string Cmd_Description_IecID_33 = "Query Missing Short Address";
        public const string Cmd_Description_IecID_34 = "Query Version Number";
        public const string Cmd_Description_IecID_35 = "Query Number of Instances";
        public const string Cmd_Description_IecID_36 = "Query Content Dtr";
        public const string Cmd_Description_IecID_37 = "Query Content DTR1";
        public const string Cmd_Description_IecID_38 = "Query Content DTR2";
        public const string Cmd_Description_IecID_39 = "Query Random Address (H)";
        public const string Cmd_Description_IecID_3A = "Query Random Address (M)";
        public const string Cmd_Description_IecID_3B = "Query Random Address (L)";
        /// <summary>
        /// Read Memory Location takes its location from DTR1 and DTR0, as the text states;
        /// Cmd_Reply_IecID_3C prints the byte read.
        /// </summary>
        public const string Cmd_Description_IecID_3C = "Read Memory Location (DTR1, DTR0)";
        public const string Cmd_Description_IecID_3D = "Query ApplicationControl Enable";
        public const string Cmd_Description_IecID_3E = "Query Operating Mode";
        public const string Cmd_Description_IecID_3F = "Query Manufacturer Specific Mode";
        public const string Cmd_Description_IecID_40 = "Query Quiescent Mode";
        public const string Cmd_Description_IecID_41 = "Query Device Groups 0-7";
        public const string Cmd_Description_IecID_42 = "Query Device Groups 8-15";
        public const string Cmd_Description_IecID_43 = "Query Device Groups 16-23";
        public const string Cmd_Description_IecID_44 = "Query Device Groups 24-31";
        public const string Cmd_Description_IecID_45 = "Query Power Cycle Notification";
        public const string Cmd_Description_IecID_46 = "Query Device Capabilities";
        public const string Cmd_Description_IecID_47 = "Query Extended Version Number";
        public const string Cmd_Description_IecID_48 = "Query Reset State";
        public const string Cmd_Description_IecID_49 = "Query Application Controller Always Active";
        /// <summary>
        /// 8E and 8F also appear among the IecII_ texts with the same words.
        /// </summary>
        public const string Cmd_Description_IecID_8E = "Query Feature Type";
        public const string Cmd_Description_IecID_8F = "Query Next Feature Type";

        // IEC Group I
        public const string Cmd_Description_IecII_00 = "Set Short Timer (DTR)";
        /// <summary>
        /// For IecII_ codes the first hex digit follows the instance type shown in the
        /// Cmd_Number_IecII_ labels: 0x is (301), 1x (302), 2x (303) and 3x (304); IecII_2D, Query
        /// Hold Timer, is labelled "IEC Input I 2D (303)".
        /// </summary>
        public const string Cmd_Description_IecII_01 = "Set Double Timer (DTR)";
        public const string Cmd_Description_IecII_02 = "Set Repeat Timer (DTR)";
        public const string Cmd_Description_IecII_03 = "Set Stuck Timer (DTR)";
        public const string Cmd_Description_IecII_0A = "Query Short Timer";
        /// <summary>
        /// Timer setters take their value from the DTR, as "(DTR)" in the text says, and their
        /// queries sit higher in the same type, e.g. Set Short Timer at 00 and Query Short Timer at
        /// 0A.
        /// </summary>
        public const string Cmd_Description_IecII_0B = "Query Short Timer Min";
        public const string Cmd_Description_IecII_0C = "Query Double Timer";
        public const string Cmd_Description_IecII_0D = "Query Double Timer Min";
        public const string Cmd_Description_IecII_0E = "Query Repeat Timer";
        public const string Cmd_Description_IecII_0F = "Query Stuck Timer";
        public const string Cmd_Description_IecII_10 = "Set Report Timer (DTR)";
        public const string Cmd_Description_IecII_11 = "Set Deadtime Timer (DTR)";
        public const string Cmd_Description_IecII_1D = "Query Deadtime Timer";
        public const string Cmd_Description_IecII_1E = "Query Report Timer";
        public const string Cmd_Description_IecII_1F = "Query Switch";
        public const string Cmd_Description_IecII_20 = "Catch Movment";
        public const string Cmd_Description_IecII_21 = "Set Hold Timer (DTR)";
        public const string Cmd_Description_IecII_22 = "Set Report Timer (DTR)";
        public const string Cmd_Description_IecII_23 = "Set Deadtime Timer (DTR)";
        public const string Cmd_Description_IecII_24 = "Cancel Hold Movment";
        public const string Cmd_Description_IecII_25 = "Set Detection Range (DTR)";
        public const string Cmd_Description_IecII_26 = "Set Sensitivity (DTR)";
        public const string Cmd_Description_IecII_29 = "Query Instance Capabilities";
        public const string Cmd_Description_IecII_2A = "Query Detection Range";
        public const string Cmd_Description_IecII_2B = "Query Sensitivity";
        public const string Cmd_Description_IecII_2C = "Query Deadtime Timer";
        public const string Cmd_Description_IecII_2D = "Query Hold Timer";
        public const string Cmd_Description_IecII_2E = "Query Report Timer";
        public const string Cmd_Description_IecII_2F = "Query Catching";
        public const string Cmd_Description_IecII_30 = "Set Report Timer (DTR)";
        /// <summary>
        /// For type 304, Set Hysteresis (31) pairs with Query Hysteresis (3F) and Set Hysteresis
        /// Min (33) with Query Hysteresis Min (3C).
        /// </summary>
        public const string Cmd_Description_IecII_31 = "Set Hysteresis (DTR)";
        public const string Cmd_Description_IecII_32 = "Set Deadtime Timer (DTR)";
        public const string Cmd_Description_IecII_33 = "Set Hysteresis Min (DTR)";
        public const string Cmd_Description_IecII_3C = "Query Hysteresis Min";
        public const string Cmd_Description_IecII_3D = "Query Deadtime Timer";
        public const string Cmd_Description_IecII_3E = "Query Report Timer";
        public const string Cmd_Description_IecII_3F = "Query Hysteresis";
        // Command 331 symbols (Feedback)
        public const string Cmd_Description_IecIF_10 = "Activate Feedback";
        /// <summary>
        /// Feedback codes 27 to 2F and 47 to 4F carry the same texts 0x20 apart: 4B minus 20 is 2B,
        /// both "Query Active Feedback Colour"; their Cmd_Number labels read (332) and (332b).
        /// </summary>
        public const string Cmd_Description_IecIF_11 = "Stop Feedback";
        public const string Cmd_Description_IecIF_12 = "Set Feedback Timing";
        public const string Cmd_Description_IecIF_13 = "Set Active Feedback Brightness";
        public const string Cmd_Description_IecIF_14 = "Set Active Feedback Colour";
        public const string Cmd_Description_IecIF_15 = "Set Inactive Feedback Brightness";
        public const string Cmd_Description_IecIF_16 = "Set Inactive Feedback Colour";
        public const string Cmd_Description_IecIF_17 = "Set Active Feedback Volume";
        public const string Cmd_Description_IecIF_18 = "Set Active Feedback Pitch";
        public const string Cmd_Description_IecIF_27 = "Query Active Feedback Pitch";
        public const string Cmd_Description_IecIF_28 = "Query Active Feedback Volume";
        public const string Cmd_Description_IecIF_29 = "Query Inactive Feedback Colour";
        public const string Cmd_Description_IecIF_2A = "Query Inactive Feedback Brightness";
        public const string Cmd_Description_IecIF_2B = "Query Active Feedback Colour";
        public const string Cmd_Description_IecIF_2C = "Query Inactive Feedback Brightness";
        public const string Cmd_Description_IecIF_2D = "Query Feedback Timing";
        public const string Cmd_Description_IecIF_2E = "Query Feedback Active";
        public const string Cmd_Description_IecIF_2F = "Query Feedback Capability";
        public const string Cmd_Description_IecIF_47 = "Query Active Feedback Pitch";
        public const string Cmd_Description_IecIF_48 = "Query Active Feedback Volume";
        public const string Cmd_Description_IecIF_49 = "Query Inactive Feedback Colour";
        public const string Cmd_Description_IecIF_4A = "Query Inactive Feedback Brightness";
        public const string Cmd_Description_IecIF_4B = "Query Active Feedback Colour";
        public const string Cmd_Description_IecIF_4C = "Query Inactive Feedback Brightness";
        public const string Cmd_Description_IecIF_4D = "Query Feedback Timing";
        public const string Cmd_Description_IecIF_4E = "Query Feedback Active";
        public const string Cmd_Description_IecIF_4F = "Query Feedback Capability";

        // Command 304 symbols (Events)
        public const string Cmd_Description_IecII_61 = "Set Event Priority (DTR)";
        /// <summary>
        /// The event commands 61 to 68 set instance behaviour from the registers named in brackets;
        /// Set Event Filter uses three of them, 24 bits, which the queries 90 to 92 read back as
        /// filters 0-7, 8-15 and 16-23.
        /// </summary>
        public const string Cmd_Description_IecII_62 = "Enable Instance";
        public const string Cmd_Description_IecII_63 = "Disable Instance";
        public const string Cmd_Description_IecII_64 = "Set Primary Instance Grup (DTR)";
        public const string Cmd_Description_IecII_65 = "Set Instance Group 1 (DTR)";
        public const string Cmd_Description_IecII_66 = "Set Instance Group 2 (DTR)";
        public const string Cmd_Description_IecII_67 = "Set Event Scheme (DTR)";
        public const string Cmd_Description_IecII_68 = "Set Event Filter (DTR:DTR1:DTR2)";
        public const string Cmd_Description_IecII_80 = "Query Instance Type";
        public const string Cmd_Description_IecII_81 = "Query Resolution";
        public const string Cmd_Description_IecII_82 = "Query Instance Error";
        public const string Cmd_Description_IecII_83 = "Query Instance Status";
        public const string Cmd_Description_IecII_84 = "Query Event Priority";
        public const string Cmd_Description_IecII_86 = "Query Input Control Enable";
        public const string Cmd_Description_IecII_88 = "Query Primary Instance Group";
        public const string Cmd_Description_IecII_89 = "Query Instance Group 1";
        public const string Cmd_Description_IecII_8A = "Query Instance Group 2";
        public const string Cmd_Description_IecII_8B = "Query Event Scheme";
        /// <summary>
        /// Query Input Value and Query Input Value Latch, 8C and 8D, differ only by the word
        /// "Latch".
        /// </summary>
        public const string Cmd_Description_IecII_8C = "Query Input Value";
        public const string Cmd_Description_IecII_8D = "Query Input Value Latch";
        public const string Cmd_Description_IecII_8E = "Query Feature Type";
        public const string Cmd_Description_IecII_8F = "Query Next Feature Type";
        public const string Cmd_Description_IecII_90 = "Query Event Filter 0-7";
        public const string Cmd_Description_IecII_91 = "Query Event Filter 8-15";
        public const string Cmd_Description_IecII_92 = "Query Event Filter 16-23";

        // IEC Group S
        public const string Cmd_Description_IecIS_C100 = "Terminate Special Commands";
        /// <summary>
        /// IecIS_C1xx are the special commands of input devices, written in hex, so C10A comes
        /// after C109.
        /// </summary>
        public const string Cmd_Description_IecIS_C101 = "Initialise";
        public const string Cmd_Description_IecIS_C102 = "Randomise";
        public const string Cmd_Description_IecIS_C103 = "Compare";
        public const string Cmd_Description_IecIS_C104 = "Withdraw";
        public const string Cmd_Description_IecIS_C105 = "Set Search Address High";
        public const string Cmd_Description_IecIS_C106 = "Set Search Address Mid";
        public const string Cmd_Description_IecIS_C107 = "Set Search Address Low";
        public const string Cmd_Description_IecIS_C108 = "Program Short Address";
        public const string Cmd_Description_IecIS_C109 = "Verify Short Address";
        public const string Cmd_Description_IecIS_C10A = "Query Short Address";
        public const string Cmd_Description_IecIS_C120 = "Write Memory Location";
        public const string Cmd_Description_IecIS_C121 = "Write Memory Location, no reply";
        public const string Cmd_Description_IecIS_C130 = "Set Data Transfer Register (DTR)";
        public const string Cmd_Description_IecIS_C131 = "Set Data Transfer Register 1 (DTR1)";
        public const string Cmd_Description_IecIS_C132 = "Set Data Transfer Register 2 (DTR2)";
        public const string Cmd_Description_IecIS_C133 = "Send Test Frame";
        /// <summary>
        /// C5xx, C7xx and C9xx each stand for a family of codes sharing the leading digits, "xx"
        /// marking the part that varies; their Cmd_Value_ formats print the carried value as one
        /// number.
        /// </summary>
        public const string Cmd_Description_IecIS_C5xx = "Direct Write Memory";
        public const string Cmd_Description_IecIS_C7xx = "Set Data Transfer Register DTR1:DTR0";
        public const string Cmd_Description_IecIS_C9xx = "Set Data Transfer Register DTR2:DTR1";

        // Nummerierungen
        public const string Cmd_Number_258 = "Cmd 258";
        public const string Cmd_Number_OInit_O = "1st Init Char.";
        public const string Cmd_Number_OInit_S = "2nd Init Char.";
        public const string Cmd_Number_OInit_R = "3rd Init Char.";
        public const string Cmd_Number_OInit_A = "4th Init Char.";
        public const string Cmd_Number_OInit_M = "5th Init Char.";
        /// <summary>
        /// The O labels repeat the command number after a fixed word, using the same numbers as the
        /// Cmd_Description_O members.
        /// </summary>
        public const string Cmd_Number_O1 = "Syrovio 1";
        public const string Cmd_Number_O2 = "Syrovio 2";
        public const string Cmd_Number_O3 = "Syrovio 3";
        public const string Cmd_Number_O4 = "Syrovio 4";
        public const string Cmd_Number_O5 = "Syrovio 5";
        public const string Cmd_Number_O6 = "Syrovio 6";
        public const string Cmd_Number_O7 = "Syrovio 7";
        public const string Cmd_Number_O8 = "Syrovio 8";
        public const string Cmd_Number_O9 = "Syrovio 9";
        public const string Cmd_Number_O10 = "Syrovio 10";
        public const string Cmd_Number_O11 = "Syrovio 11";
        public const string Cmd_Number_O12 = "Syrovio 12";
        public const string Cmd_Number_O13 = "Syrovio 13";
        public const string Cmd_Number_O14 = "Syrovio 14";
        public const string Cmd_Number_O15 = "Syrovio 15";
        public const string Cmd_Number_O16 = "Syrovio 16";
        public const string Cmd_Number_O152 = "Syrovio 152";
        public const string Cmd_Number_O156 = "Syrovio 156";
        public const string Cmd_Number_O157 = "Syrovio 157";
        public const string Cmd_Number_O256 = "Syrovio 256";
        public const string Cmd_Number_O257 = "Syrovio 257";
        public const string Cmd_Number_O258 = "Syrovio 258";
        public const string Cmd_Number_O259 = "Syrovio 259";
        public const string Cmd_Number_O260 = "Syrovio 260";
        public const string Cmd_Number_O261 = "Syrovio 261";
        public const string Cmd_Number_O262 = "Syrovio 262";
        public const string Cmd_Number_O263 = "Syrovio 263";
        public const string Cmd_Number_O264 = "Syrovio 264";
        public const string Cmd_Number_O265 = "Syrovio 265";
        public const string Cmd_Number_O266 = "Syrovio 266";
        public const string Cmd_Number_O267 = "Syrovio 267";
        public const string Cmd_Number_O1000 = "Syrovio 1000";
        public const string Cmd_Number_O1001 = "Syrovio 1001";
        public const string Cmd_Number_O1002 = "Syrovio 1002";
        public const string Cmd_Number_O1003 = "Syrovio 1003";
        public const string Cmd_Number_O1004 = "Syrovio 1004";
        public const string Cmd_Number_O1005 = "Syrovio 1005";
        public const string Cmd_Number_O1006 = "Syrovio 1006";
        public const string Cmd_Number_O1007 = "Syrovio 1007";
        public const string Cmd_Number_O1008 = "Syrovio 1008";
        public const string Cmd_Number_O1016 = "Syrovio 1016";
        public const string Cmd_Number_O1032 = "Syrovio 1032";
        public const string Cmd_Number_O1256 = "Syrovio 1256";
        public const string Cmd_Number_O1257 = "Syrovio 1257";
        public const string Cmd_Number_O1258 = "Syrovio 1258";

        /// <summary>
        /// Cmd_Number_CouplerSignal is defined as Cmd_Description_CouplerSignal, so label and
        /// description are both "Coupler Signal".
        /// </summary>
        public const string Cmd_Number_CouplerSignal = Cmd_Description_CouplerSignal;
        /// <summary>
        /// The coupler labels drop the 10000 offset: C10012 is "Coupler 12" and C11001 is "Coupler
        /// 1001", so the label alone does not show that 1001 is a channel command.
        /// </summary>
        public const string Cmd_Number_C10012 = "Coupler 12";
        public const string Cmd_Number_C10013 = "Coupler 13";
        public const string Cmd_Number_C10032 = "Coupler 32";
        public const string Cmd_Number_C10033 = "Coupler 33";
        public const string Cmd_Number_C10034 = "Coupler 34";
        public const string Cmd_Number_C10039 = "Coupler 39";
        public const string Cmd_Number_C10040 = "Coupler 40";
        public const string Cmd_Number_C10041 = "Coupler 41";
        public const string Cmd_Number_C10042 = "Coupler 42";
        public const string Cmd_Number_C10128 = "Coupler 128";
        public const string Cmd_Number_C10129 = "Coupler 129";
        public const string Cmd_Number_C10144 = "Coupler 144";
        public const string Cmd_Number_C10145 = "Coupler 145";
        public const string Cmd_Number_C10146 = "Coupler 146";
        public const string Cmd_Number_C10147 = "Coupler 147";
        public const string Cmd_Number_C10148 = "Coupler 148";
        public const string Cmd_Number_C10149 = "Coupler 149";
        public const string Cmd_Number_C10150 = "Coupler 150";
        public const string Cmd_Number_C10151 = "Coupler 151";
        public const string Cmd_Number_C10152 = "Coupler 152";
        public const string Cmd_Number_C10153 = "Coupler 153";
        public const string Cmd_Number_C10154 = "Coupler 154";
        public const string Cmd_Number_C10155 = "Coupler 155";
        public const string Cmd_Number_C10156 = "Coupler 156";
        public const string Cmd_Number_C10157 = "Coupler 157";
        public const string Cmd_Number_C10158 = "Coupler 158";
        public const string Cmd_Number_C10159 = "Coupler 159";
        public const string Cmd_Number_C10160 = "Coupler 160";
        public const string Cmd_Number_C10161 = "Coupler 161";
        public const string Cmd_Number_C10162 = "Coupler 162";
        public const string Cmd_Number_C10194 = "Coupler 194";
        public const string Cmd_Number_C10195 = "Coupler 195";
        public const string Cmd_Number_C10196 = "Coupler 196";
        public const string Cmd_Number_C10197 = "Coupler 197";
        public const string Cmd_Number_C10256 = "Coupler 256";
        public const string Cmd_Number_C10257 = "Coupler 257";
        public const string Cmd_Number_C10258 = "Coupler 258";
        public const string Cmd_Number_C10259 = "Coupler 259";
        public const string Cmd_Number_C10260 = "Coupler 260";
        public const string Cmd_Number_C10261 = "Coupler 261";
        public const string Cmd_Number_C10264 = "Coupler 264";
        public const string Cmd_Number_C10265 = "Coupler 265";
        public const string Cmd_Number_C10266 = "Coupler 266";
        public const string Cmd_Number_C10267 = "Coupler 267";
        public const string Cmd_Number_C10268 = "Coupler 268";
        public const string Cmd_Number_C10269 = "Coupler 269";
        public const string Cmd_Number_C10270 = "Coupler 270";
        public const string Cmd_Number_C10273 = "Coupler 273";
        public const string Cmd_Number_C10274 = "Coupler 274";
        public const string Cmd_Number_C10275 = "Coupler 275";
        public const string Cmd_Number_C11001 = "Coupler 1001";
        public const string Cmd_Number_C11002 = "Coupler 1002";
        public const string Cmd_Number_C11003 = "Coupler 1003";
        public const string Cmd_Number_C11004 = "Coupler 1004";
        public const string Cmd_Number_C11005 = "Coupler 1005";
        public const string Cmd_Number_C11006 = "Coupler 1006";
        public const string Cmd_Number_C11007 = "Coupler 1007";
        public const string Cmd_Number_C11008 = "Coupler 1008";
        public const string Cmd_Number_C11009 = "Coupler 1009";
        public const string Cmd_Number_C11010 = "Coupler 1010";
        public const string Cmd_Number_C11011 = "Coupler 1011";
        public const string Cmd_Number_C11012 = "Coupler 1012";
        public const string Cmd_Number_C11013 = "Coupler 1013";
        public const string Cmd_Number_C11014 = "Coupler 1014";
        public const string Cmd_Number_C11015 = "Coupler 1015";
        public const string Cmd_Number_C11016 = "Coupler 1016";
        public const string Cmd_Number_C11017 = "Coupler 1017";

        // Ausgänge
        public const string Cmd_Number_ArcPower = "Arc Power";
        /// <summary>
        /// Cmd_Number_Reserved equals Cmd_Description_Reserved by reference.
        /// </summary>
        public const string Cmd_Number_Reserved = Cmd_Description_Reserved;
        public const string Cmd_Number_Unknown = "Unknown";

        // IEC
        public const string Cmd_Number_IecCouplerSignal = "IEC Input Signal";
        /// <summary>
        /// Device labels are "IEC Input D" followed by the hex code, so Cmd_Number_IecID_1A is "IEC
        /// Input D 1A".
        /// </summary>
        public const string Cmd_Number_IecID_00 = "IEC Input D 00";
        public const string Cmd_Number_IecID_01 = "IEC Input D 01";
        public const string Cmd_Number_IecID_10 = "IEC Input D 10";
        public const string Cmd_Number_IecID_11 = "IEC Input D 11";
        public const string Cmd_Number_IecID_14 = "IEC Input D 14";
        public const string Cmd_Number_IecID_15 = "IEC Input D 15";
        public const string Cmd_Number_IecID_16 = "IEC Input D 16";
        public const string Cmd_Number_IecID_17 = "IEC Input D 17";
        public const string Cmd_Number_IecID_18 = "IEC Input D 18";
        public const string Cmd_Number_IecID_19 = "IEC Input D 19";
        public const string Cmd_Number_IecID_1A = "IEC Input D 1A";
        public const string Cmd_Number_IecID_1B = "IEC Input D 1B";
        public const string Cmd_Number_IecID_1C = "IEC Input D 1C";
        public const string Cmd_Number_IecID_1D = "IEC Input D 1D";
        public const string Cmd_Number_IecID_1E = "IEC Input D 1E";
        public const string Cmd_Number_IecID_1F = "IEC Input D 1F";
        public const string Cmd_Number_IecID_20 = "IEC Input D 20";
        public const string Cmd_Number_IecID_21 = "IEC Input D 21";
        public const string Cmd_Number_IecID_30 = "IEC Input D 30";
        public const string Cmd_Number_IecID_31 = "IEC Input D 31";
        public const string Cmd_Number_IecID_32 = "IEC Input D 32";
        public const string Cmd_Number_IecID_33 = "IEC Input D 33";
        public const string Cmd_Number_IecID_34 = "IEC Input D 34";
        public const string Cmd_Number_IecID_35 = "IEC Input D 35";
        public const string Cmd_Number_IecID_36 = "IEC Input D 36";
        public const string Cmd_Number_IecID_37 = "IEC Input D 37";
        public const string Cmd_Number_IecID_38 = "IEC Input D 38";
        public const string Cmd_Number_IecID_39 = "IEC Input D 39";
        public const string Cmd_Number_IecID_3A = "IEC Input D 3A";
        public const string Cmd_Number_IecID_3B = "IEC Input D 3B";
        public const string Cmd_Number_IecID_3C = "IEC Input D 3C";
        public const string Cmd_Number_IecID_3D = "IEC Input D 3D";
        public const string Cmd_Number_IecID_3E = "IEC Input D 3E";
        public const string Cmd_Number_IecID_3F = "IEC Input D 3F";
        public const string Cmd_Number_IecID_40 = "IEC Input D 40";
        public const string Cmd_Number_IecID_41 = "IEC Input D 41";
        public const string Cmd_Number_IecID_42 = "IEC Input D 42";
        public const string Cmd_Number_IecID_43 = "IEC Input D 43";
        public const string Cmd_Number_IecID_44 = "IEC Input D 44";
        public const string Cmd_Number_IecID_45 = "IEC Input D 45";
        public const string Cmd_Number_IecID_46 = "IEC Input D 46";
        public const string Cmd_Number_IecID_47 = "IEC Input D 47";
        public const string Cmd_Number_IecID_48 = "IEC Input D 48";
        public const string Cmd_Number_IecID_49 = "IEC Input D 49";

        public const string Cmd_Number_IecID_61 = "IEC Input D 61";
        public const string Cmd_Number_IecID_62 = "IEC Input D 62";
        public const string Cmd_Number_IecID_63 = "IEC Input D 63";
        public const string Cmd_Number_IecID_64 = "IEC Input D 64";
        public const string Cmd_Number_IecID_65 = "IEC Input D 65";
        public const string Cmd_Number_IecID_66 = "IEC Input D 66";
        public const string Cmd_Number_IecID_67 = "IEC Input D 67";
        public const string Cmd_Number_IecID_80 = "IEC Input D 80";
        public const string Cmd_Number_IecID_81 = "IEC Input D 81";
        public const string Cmd_Number_IecID_82 = "IEC Input D 82";
        public const string Cmd_Number_IecID_83 = "IEC Input D 83";
        public const string Cmd_Number_IecID_84 = "IEC Input D 84";
        public const string Cmd_Number_IecID_86 = "IEC Input D 86";
        public const string Cmd_Number_IecID_88 = "IEC Input D 88";
        public const string Cmd_Number_IecID_89 = "IEC Input D 89";
        public const string Cmd_Number_IecID_8A = "IEC Input D 8A";
        public const string Cmd_Number_IecID_8B = "IEC Input D 8B";
        public const string Cmd_Number_IecID_8C = "IEC Input D 8C";
        public const string Cmd_Number_IecID_8D = "IEC Input D 8D";
        public const string Cmd_Number_IecID_8E = "IEC Input D 8E";
        public const string Cmd_Number_IecID_8F = "IEC Input D 8F";
        public const string Cmd_Number_IecID_90 = "IEC Input D 90";

        /// <summary>
        /// Instance labels add the instance type in parentheses after the hex code; the first hex
        /// digit decides which type appears.
        /// </summary>
        public const string Cmd_Number_IecII_00 = "IEC Input I 00 (301)";
        public const string Cmd_Number_IecII_01 = "IEC Input I 01 (301)";
        public const string Cmd_Number_IecII_02 = "IEC Input I 02 (301)";
        public const string Cmd_Number_IecII_03 = "IEC Input I 03 (301)";
        public const string Cmd_Number_IecII_0A = "IEC Input I 0A (301)";
        public const string Cmd_Number_IecII_0B = "IEC Input I 0B (301)";
        public const string Cmd_Number_IecII_0C = "IEC Input I 0C (301)";
        public const string Cmd_Number_IecII_0D = "IEC Input I 0D (301)";
        public const string Cmd_Number_IecII_0E = "IEC Input I 0E (301)";
        public const string Cmd_Number_IecII_0F = "IEC Input I 0F (301)";
        public const string Cmd_Number_IecII_10 = "IEC Input I 10 (302)";
        public const string Cmd_Number_IecII_11 = "IEC Input I 11 (302)";
        public const string Cmd_Number_IecII_1D = "IEC Input I 1D (302)";
        public const string Cmd_Number_IecII_1E = "IEC Input I 1E (302)";
        public const string Cmd_Number_IecII_1F = "IEC Input I 1F (302)";
        public const string Cmd_Number_IecII_20 = "IEC Input I 20 (303)";
        public const string Cmd_Number_IecII_21 = "IEC Input I 21 (303)";
        public const string Cmd_Number_IecII_22 = "IEC Input I 22 (303)";
        public const string Cmd_Number_IecII_23 = "IEC Input I 23 (303)";
        public const string Cmd_Number_IecII_24 = "IEC Input I 24 (303)";
        public const string Cmd_Number_IecII_25 = "IEC Input I 25 (303)";
        public const string Cmd_Number_IecII_26 = "IEC Input I 26 (303)";
        public const string Cmd_Number_IecII_29 = "IEC Input I 29 (303)";
        public const string Cmd_Number_IecII_2A = "IEC Input I 2A (303)";
        public const string Cmd_Number_IecII_2B = "IEC Input I 2B (303)";
        public const string Cmd_Number_IecII_2C = "IEC Input I 2C (303)";
        public const string Cmd_Number_IecII_2D = "IEC Input I 2D (303)";
        public const string Cmd_Number_IecII_2E = "IEC Input I 2E (303)";
        public const string Cmd_Number_IecII_2F = "IEC Input I 2F (303)";
        public const string Cmd_Number_IecII_30 = "IEC Input I 30 (304)";
        public const string Cmd_Number_IecII_31 = "IEC Input I 31 (304)";
        public const string Cmd_Number_IecII_32 = "IEC Input I 32 (304)";
        public const string Cmd_Number_IecII_33 = "IEC Input I 33 (304)";
        public const string Cmd_Number_IecII_3C = "IEC Input I 3C (304)";
        public const string Cmd_Number_IecII_3D = "IEC Input I 3D (304)";
        public const string Cmd_Number_IecII_3E = "IEC Input I 3E (304)";
        public const string Cmd_Number_IecII_3F = "IEC Input I 3F (304)";
        
        /// <summary>
        /// Feedback labels put (332) on codes 10 to 2F and (332b) on 47 to 4F.
        /// </summary>
        public const string Cmd_Number_IecIF_10 = "IEC Input F 10 (332)";
        public const string Cmd_Number_IecIF_11 = "IEC Input F 11 (332)";
        public const string Cmd_Number_IecIF_12 = "IEC Input F 12 (332)";
        public const string Cmd_Number_IecIF_13 = "IEC Input F 13 (332)";
        public const string Cmd_Number_IecIF_14 = "IEC Input F 14 (332)";
        public const string Cmd_Number_IecIF_15 = "IEC Input F 15 (332)";
        public const string Cmd_Number_IecIF_16 = "IEC Input F 16 (332)";
        public const string Cmd_Number_IecIF_17 = "IEC Input F 17 (332)";
        public const string Cmd_Number_IecIF_18 = "IEC Input F 18 (332)";
        public const string Cmd_Number_IecIF_27 = "IEC Input F 27 (332)";
        public const string Cmd_Number_IecIF_28 = "IEC Input F 28 (332)";
        public const string Cmd_Number_IecIF_29 = "IEC Input F 29 (332)";
        public const string Cmd_Number_IecIF_2A = "IEC Input F 2A (332)";
        public const string Cmd_Number_IecIF_2B = "IEC Input F 2B (332)";
        public const string Cmd_Number_IecIF_2C = "IEC Input F 2C (332)";
        public const string Cmd_Number_IecIF_2D = "IEC Input F 2D (332)";
        public const string Cmd_Number_IecIF_2E = "IEC Input F 2E (332)";
        public const string Cmd_Number_IecIF_2F = "IEC Input F 2F (332)";
        public const string Cmd_Number_IecIF_47 = "IEC Input F 47 (332b)";
        public const string Cmd_Number_IecIF_48 = "IEC Input F 48 (332b)";
        public const string Cmd_Number_IecIF_49 = "IEC Input F 49 (332b)";
        public const string Cmd_Number_IecIF_4A = "IEC Input F 4A (332b)";
        public const string Cmd_Number_IecIF_4B = "IEC Input F 4B (332b)";
        public const string Cmd_Number_IecIF_4C = "IEC Input F 4C (332b)";
        public const string Cmd_Number_IecIF_4D = "IEC Input F 4D (332b)";
        public const string Cmd_Number_IecIF_4E = "IEC Input F 4E (332b)";
        public const string Cmd_Number_IecIF_4F = "IEC Input F 4F (332b)";
        /// <summary>
        /// The event labels 61 to 92 carry no type in parentheses, unlike the 00 to 3F instance
        /// labels.
        /// </summary>
        public const string Cmd_Number_IecII_61 = "IEC Input I 61";
        public const string Cmd_Number_IecII_62 = "IEC Input I 62";
        public const string Cmd_Number_IecII_63 = "IEC Input I 63";
        public const string Cmd_Number_IecII_64 = "IEC Input I 64";
        public const string Cmd_Number_IecII_65 = "IEC Input I 65";
        public const string Cmd_Number_IecII_66 = "IEC Input I 66";
        public const string Cmd_Number_IecII_67 = "IEC Input I 67";
        public const string Cmd_Number_IecII_68 = "IEC Input I 68";
        public const string Cmd_Number_IecII_80 = "IEC Input I 80";
        public const string Cmd_Number_IecII_81 = "IEC Input I 81";
        public const string Cmd_Number_IecII_82 = "IEC Input I 82";
        public const string Cmd_Number_IecII_83 = "IEC Input I 83";
        public const string Cmd_Number_IecII_84 = "IEC Input I 84";
        public const string Cmd_Number_IecII_86 = "IEC Input I 86";
        public const string Cmd_Number_IecII_88 = "IEC Input I 88";
        public const string Cmd_Number_IecII_89 = "IEC Input I 89";
        public const string Cmd_Number_IecII_8A = "IEC Input I 8A";
        public const string Cmd_Number_IecII_8B = "IEC Input I 8B";
        public const string Cmd_Number_IecII_8C = "IEC Input I 8C";
        public const string Cmd_Number_IecII_8D = "IEC Input I 8D";
        public const string Cmd_Number_IecII_8E = "IEC Input I 8E";
        public const string Cmd_Number_IecII_8F = "IEC Input I 8F";
        public const string Cmd_Number_IecII_90 = "IEC Input I 90";
        public const string Cmd_Number_IecII_91 = "IEC Input I 91";
        public const string Cmd_Number_IecII_92 = "IEC Input I 92";

        /// <summary>
        /// The S labels reuse the hex code together with its family marker, e.g. "IEC Input S
        /// C5xx".
        /// </summary>
        public const string Cmd_Number_IecIS_C100 = "IEC Input S C100";
        public const string Cmd_Number_IecIS_C101 = "IEC Input S C101";
        public const string Cmd_Number_IecIS_C102 = "IEC Input S C102";
        public const string Cmd_Number_IecIS_C103 = "IEC Input S C103";
        public const string Cmd_Number_IecIS_C104 = "IEC Input S C104";
        public const string Cmd_Number_IecIS_C105 = "IEC Input S C105";
        public const string Cmd_Number_IecIS_C106 = "IEC Input S C106";
        public const string Cmd_Number_IecIS_C107 = "IEC Input S C107";
        public const string Cmd_Number_IecIS_C108 = "IEC Input S C108";
        public const string Cmd_Number_IecIS_C109 = "IEC Input S C109";
        public const string Cmd_Number_IecIS_C10A = "IEC Input S C10A";
        public const string Cmd_Number_IecIS_C120 = "IEC Input S C120";
        public const string Cmd_Number_IecIS_C121 = "IEC Input S C121";
        public const string Cmd_Number_IecIS_C130 = "IEC Input S C130";
        public const string Cmd_Number_IecIS_C131 = "IEC Input S C131";
        public const string Cmd_Number_IecIS_C132 = "IEC Input S C132";
        public const string Cmd_Number_IecIS_C133 = "IEC Input S C133";
        public const string Cmd_Number_IecIS_C5xx = "IEC Input S C5xx";
        public const string Cmd_Number_IecIS_C7xx = "IEC Input S C7xx";
        public const string Cmd_Number_IecIS_C9xx = "IEC Input S C9xx";

        // Value-Texte
        public const string Cmd_ValueName_033 = "DTR";
        /// <summary>
        /// Cmd_ValueName_ gives the short name of what each store command writes, one entry per
        /// number, so 64 to 79 map to "Scene 0" to "Scene 15".
        /// </summary>
        public const string Cmd_ValueName_042 = "Max Level";
        public const string Cmd_ValueName_043 = "Min Level";
        public const string Cmd_ValueName_044 = "Failure Level";
        public const string Cmd_ValueName_045 = "Power-On Level";
        public const string Cmd_ValueName_046 = "Fade Time";
        public const string Cmd_ValueName_047 = "Fade Rate";
        public const string Cmd_ValueName_064 = "Scene 0";
        public const string Cmd_ValueName_065 = "Scene 1";
        public const string Cmd_ValueName_066 = "Scene 2";
        public const string Cmd_ValueName_067 = "Scene 3";
        public const string Cmd_ValueName_068 = "Scene 4";
        public const string Cmd_ValueName_069 = "Scene 5";
        public const string Cmd_ValueName_070 = "Scene 6";
        public const string Cmd_ValueName_071 = "Scene 7";
        public const string Cmd_ValueName_072 = "Scene 8";
        public const string Cmd_ValueName_073 = "Scene 9";
        public const string Cmd_ValueName_074 = "Scene 10";
        public const string Cmd_ValueName_075 = "Scene 11";
        public const string Cmd_ValueName_076 = "Scene 12";
        public const string Cmd_ValueName_077 = "Scene 13";
        public const string Cmd_ValueName_078 = "Scene 14";
        public const string Cmd_ValueName_079 = "Scene 15";
        /// <summary>
        /// 80 to 95 restart at "Scene 0", because Remove From Scene has base 80: 84 is "Scene 4".
        /// </summary>
        public const string Cmd_ValueName_080 = "Scene 0";
        public const string Cmd_ValueName_081 = "Scene 1";
        public const string Cmd_ValueName_082 = "Scene 2";
        public const string Cmd_ValueName_083 = "Scene 3";
        public const string Cmd_ValueName_084 = "Scene 4";
        public const string Cmd_ValueName_085 = "Scene 5";
        public const string Cmd_ValueName_086 = "Scene 6";
        public const string Cmd_ValueName_087 = "Scene 7";
        public const string Cmd_ValueName_088 = "Scene 8";
        public const string Cmd_ValueName_089 = "Scene 9";
        public const string Cmd_ValueName_090 = "Scene 10";
        public const string Cmd_ValueName_091 = "Scene 11";
        public const string Cmd_ValueName_092 = "Scene 12";
        public const string Cmd_ValueName_093 = "Scene 13";
        public const string Cmd_ValueName_094 = "Scene 14";
        public const string Cmd_ValueName_095 = "Scene 15";
        /// <summary>
        /// 96 to 111 name groups 0 to 15 for Add To Group; 112 to 127 name them again for Remove
        /// From Group, so 100 and 116 are both "Group 4".
        /// </summary>
        public const string Cmd_ValueName_096 = "Group 0";
        public const string Cmd_ValueName_097 = "Group 1";
        public const string Cmd_ValueName_098 = "Group 2";
        public const string Cmd_ValueName_099 = "Group 3";
        public const string Cmd_ValueName_100 = "Group 4";
        public const string Cmd_ValueName_101 = "Group 5";
        public const string Cmd_ValueName_102 = "Group 6";
        public const string Cmd_ValueName_103 = "Group 7";
        public const string Cmd_ValueName_104 = "Group 8";
        public const string Cmd_ValueName_105 = "Group 9";
        public const string Cmd_ValueName_106 = "Group 10";
        public const string Cmd_ValueName_107 = "Group 11";
        public const string Cmd_ValueName_108 = "Group 12";
        public const string Cmd_ValueName_109 = "Group 13";
        public const string Cmd_ValueName_110 = "Group 14";
        public const string Cmd_ValueName_111 = "Group 15";
        /// <summary>
        /// The Remove From Group names restart at "Group 0" at 112, the same base as the Remove
        /// From Group description.
        /// </summary>
        public const string Cmd_ValueName_112 = "Group 0";
        public const string Cmd_ValueName_113 = "Group 1";
        public const string Cmd_ValueName_114 = "Group 2";
        public const string Cmd_ValueName_115 = "Group 3";
        public const string Cmd_ValueName_116 = "Group 4";
        public const string Cmd_ValueName_117 = "Group 5";
        public const string Cmd_ValueName_118 = "Group 6";
        public const string Cmd_ValueName_119 = "Group 7";
        public const string Cmd_ValueName_120 = "Group 8";
        public const string Cmd_ValueName_121 = "Group 9";
        public const string Cmd_ValueName_122 = "Group 10";
        public const string Cmd_ValueName_123 = "Group 11";
        public const string Cmd_ValueName_124 = "Group 12";
        public const string Cmd_ValueName_125 = "Group 13";
        public const string Cmd_ValueName_126 = "Group 14";
        public const string Cmd_ValueName_127 = "Group 15";
        /// <summary>
        /// 128 stores the DTR as the short address, so its value name is "Address".
        /// </summary>
        public const string Cmd_ValueName_128 = "Address";

        // Ausgänge
        public const string Cmd_Value_ArcPower = "Level = {0} (0x{0:X}, {1} / {2})";

        /// <summary>
        /// In these formats {0} appears twice, first in decimal and then with X as uppercase
        /// hexadecimal without padding: string.Format(Cmd_Value_257, 200) gives "DTR = 200 (0xC8)",
        /// and 10 gives "DTR = 10 (0xA)".
        /// </summary>
        public const string Cmd_Value_257 = "DTR = {0} (0x{0:X})";
        /// <summary>
        /// Cmd_Value_ArcPower refers to {1} and {2}, so it needs three arguments, and string.Format
        /// throws FormatException if fewer are passed; Cmd_Value_258_Address prints its one
        /// argument, e.g. 11 as "Address = 11 (0xB)".
        /// </summary>
        public const string Cmd_Value_258_Address = "Address = {0} (0x{0:X})";
        public const string Cmd_Value_264 = "High = {0} (0x{0:X})";
        public const string Cmd_Value_265 = "Mid = {0} (0x{0:X})";
        public const string Cmd_Value_266 = "Low = {0} (0x{0:X})";
        /// <summary>
        /// The 267 and 268 formats print the address in decimal only, without a hex part.
        /// </summary>
        public const string Cmd_Value_267 = "Address = {0}";
        public const string Cmd_Value_268 = "Address = {0}";
        /// <summary>
        /// Cmd_Value_272 prints the enabled device type as a plain number, e.g. 6 for LED.
        /// </summary>
        public const string Cmd_Value_272 = "Type = {0}";
        public const string Cmd_Value_273 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Value_274 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Value_275 = "Byte = {0} (0x{0:X})";

        /// <summary>
        /// Cmd_Value_CouplerSignal pads hex to two digits with X2: 10 prints as "Value = 10
        /// (0x0A)", where the unpadded formats here would print "0xA".
        /// </summary>
        public const string Cmd_Value_CouplerSignal = "Value = {0} (0x{0:X2})";
        /// <summary>
        /// SCin0 to SCin7 print the search CIN bytes set by O256 to O263.
        /// </summary>
        public const string Cmd_Value_O256 = "SCin0 = {0} (0x{0:X})";
        public const string Cmd_Value_O257 = "SCin1 = {0} (0x{0:X})";
        public const string Cmd_Value_O258 = "SCin2 = {0} (0x{0:X})";
        public const string Cmd_Value_O259 = "SCin3 = {0} (0x{0:X})";
        public const string Cmd_Value_O260 = "SCin4 = {0} (0x{0:X})";
        public const string Cmd_Value_O261 = "SCin5 = {0} (0x{0:X})";
        public const string Cmd_Value_O262 = "SCin6 = {0} (0x{0:X})";
        public const string Cmd_Value_O263 = "SCin7 = {0} (0x{0:X})";
        public const string Cmd_Value_O264 = "Address = {0} (0x{0:X})";
        public const string Cmd_Value_O265 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Value_O266 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Value_O267 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Value_O1256 = "Buffer = {0} (0x{0:X})";
        public const string Cmd_Value_O1257 = "Page = {0} (0x{0:X})";
        public const string Cmd_Value_O1258 = "Addr = {0} (0x{0:X})";
        /// <summary>
        /// The coupler value formats repeat the standard ones for the same base number: C10257
        /// matches 257, and C10264 matches 264.
        /// </summary>
        public const string Cmd_Value_C10257 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Value_C10264 = "High = {0} (0x{0:X})";
        public const string Cmd_Value_C10265 = "Mid = {0} (0x{0:X})";
        public const string Cmd_Value_C10266 = "Low = {0} (0x{0:X})";
        public const string Cmd_Value_C10267 = "Address = {0}";
        public const string Cmd_Value_C10268 = "Address = {0}";
        public const string Cmd_Value_C10272 = "Type = {0}";
        public const string Cmd_Value_C10273 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Value_C10274 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Value_C10275 = "Byte = {0} (0x{0:X})";

        /// <summary>
        /// C105 to C107 print the search address bytes as 264 to 266 do, and C130 to C132 print the
        /// loaded DTR, DTR1 and DTR2.
        /// </summary>
        public const string Cmd_Value_IecIS_C105 = "High = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C106 = "Mid = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C107 = "Low = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C108 = "Address = {0}";
        public const string Cmd_Value_IecIS_C109 = "Address = {0}";
        public const string Cmd_Value_IecIS_C130 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C131 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C132 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C133 = "data = {0} (0x{0:X})";
        /// <summary>
        /// C7xx and C9xx print a register pair as one number, so 4660 prints as "DTR1:DTR = 4660
        /// (0x1234)".
        /// </summary>
        public const string Cmd_Value_IecIS_C7xx = "DTR1:DTR = {0} (0x{0:X})";
        public const string Cmd_Value_IecIS_C9xx = "DTR2:DTR1 = {0} (0x{0:X})";

        // Antworten
        public const string Cmd_Reply_144 = "Status = {0} (0x{0:X})";
        /// <summary>
        /// Reply formats are keyed by query number; those ending "= {0}" without a hex part print
        /// the argument's own ToString, so a bool shows as "True" or "False".
        /// </summary>
        public const string Cmd_Reply_145 = "Control gear (Communication ready) = {0}";
        public const string Cmd_Reply_146 = "Lamp Failure = {0}";
        public const string Cmd_Reply_147 = "Lamp Power On = {0}";
        public const string Cmd_Reply_148 = "Limit Error = {0}";
        public const string Cmd_Reply_149 = "Reset State = {0}";
        public const string Cmd_Reply_150 = "Missing Short Address = {0}";
        public const string Cmd_Reply_151 = "Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_152 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Reply_153 = "Device Type = {0} (0x{0:X})";
        /// <summary>
        /// Phys. Min Level and the level replies 160 to 164 have a {1} slot after the hex part, so
        /// callers pass a second argument; string.Format throws FormatException if it is missing.
        /// </summary>
        public const string Cmd_Reply_154 = "Phys. Min Level = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_155 = "Power Failure = {0}";
        public const string Cmd_Reply_156 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Reply_157 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Reply_160 = "Level = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_161 = "Max Level = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_162 = "Min Level = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_163 = "Power-On Level = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_164 = "System Failure Level = {0} (0x{0:X}, {1})";
        /// <summary>
        /// The fade reply prints the combined fade byte as one number; splitting it into time and
        /// rate is not done by this format.
        /// </summary>
        public const string Cmd_Reply_165 = "Fade-Time + Fade-Rate = {0} (0x{0:X})";

        /// <summary>
        /// Sixteen identical formats for 176 to 191 need three arguments: the value, the {1} text
        /// and the scene number for {2}; for command 183 the scene is 7, giving "Scene[7] = …".
        /// </summary>
        public const string Cmd_Reply_176 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_177 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_178 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_179 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_180 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_181 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_182 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_183 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_184 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_185 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_186 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_187 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_188 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_189 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_190 = "Scene[{2}] = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_191 = "Scene[{2}] = {0} (0x{0:X}, {1})";

        public const string Cmd_Reply_192 = "Group {2}-{3} = 0x{0:X}";
        public const string Cmd_Reply_193 = "Group {2}-{3} = 0x{0:X}";

        public const string Cmd_Reply_194 = "Random High = {0} (0x{0:X})";
        public const string Cmd_Reply_195 = "Random Mid = {0} (0x{0:X})";
        public const string Cmd_Reply_196 = "Random Low = {0} (0x{0:X})";
        public const string Cmd_Reply_197 = "Value = {0} (0x{0:X})";

        public const string Cmd_Reply_260 = "Compare (less/equal): {0}";
        public const string Cmd_Reply_269 = "Address = {0}";
        public const string Cmd_Reply_275 = "Byte = {0} (0x{0:X})";

        // Extended Version Number Command
        public const string Cmd_Reply_255_0 = "Extended Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_241_1 = "Battery Charge = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_242_1 = "Test Timing (DTR) = {0}";
        public const string Cmd_Reply_243_1 = "Duration Test Result = {0}";
        public const string Cmd_Reply_244_1 = "Lamp Emergency Time = {0}";
        public const string Cmd_Reply_245_1 = "Lamp Total Operation Time = {0}";
        public const string Cmd_Reply_246_1 = "Emergency Level = {0} (0x{0:X})";
        public const string Cmd_Reply_247_1 = "Emergency Min Level = {0} (0x{0:X})";
        public const string Cmd_Reply_248_1 = "Emergency Max Level = {0} (0x{0:X})";
        public const string Cmd_Reply_249_1 = "Rated Duration = {0} (0x{0:X})";
        public const string Cmd_Reply_250_1 = "Emergency Mode = {0} (0x{0:X})";
        public const string Cmd_Reply_251_1 = "Features = {0} (0x{0:X})";
        public const string Cmd_Reply_252_1 = "Failure Status = {0} (0x{0:X})";
        public const string Cmd_Reply_253_1 = "Emergency Status = {0} (0x{0:X})";
        public const string Cmd_Reply_255_1 = "Extended Version Number = {0} (0x{0:X})";

        public const string Cmd_Reply_241_2 = "Thermal Load = {0} (0x{0:X})";
        public const string Cmd_Reply_242_2 = "Thermal Overload Time (H) = {0} (0x{0:X})";
        public const string Cmd_Reply_243_2 = "Thermal Overload Time (L) = {0} (0x{0:X})";
        public const string Cmd_Reply_250_2 = "HID Features = {0} (0x{0:X})";
        public const string Cmd_Reply_251_2 = "Actual HID Failure = {0} (0x{0:X})";
        public const string Cmd_Reply_252_2 = "Stored HID Failure = {0} (0x{0:X})";
        public const string Cmd_Reply_253_2 = "HID Status = {0} (0x{0:X})";
        public const string Cmd_Reply_255_2 = "Extended Version Number = {0} (0x{0:X})";

        public const string Cmd_Reply_240_3 = "Features = {0} (0x{0:X})";
        public const string Cmd_Reply_241_3 = "Failure Status = {0} (0x{0:X})";
        public const string Cmd_Reply_242_3 = "Short Circuit = {0}";
        public const string Cmd_Reply_243_3 = "Open Circuit = {0}";
        public const string Cmd_Reply_244_3 = "Load Decrease = {0}";
        public const string Cmd_Reply_245_3 = "Load Increase = {0}";
        public const string Cmd_Reply_246_3 = "Current Protector Active = {0}";
        public const string Cmd_Reply_247_3 = "Thermal Shutdown = {0}";
        public const string Cmd_Reply_248_3 = "Thermal Overload = {0}";
        public const string Cmd_Reply_249_3 = "Reference Running = {0}";
        public const string Cmd_Reply_250_3 = "Reference Measurement Failed = {0}";
        public const string Cmd_Reply_251_3 = "Current Protector Enabled = {0}";
        public const string Cmd_Reply_255_3 = "Extended Version Number = {0} (0x{0:X})";

        public const string Cmd_Reply_238_4 = "Dimming Curve = {0} (0x{0:X})";
        public const string Cmd_Reply_239_4 = "Dimmer Status = {0} (0x{0:X})";
        public const string Cmd_Reply_240_4 = "Features (byte 1) = {0} (0x{0:X})";
        public const string Cmd_Reply_241_4 = "Failure Status (byte 1) = {0} (0x{0:X})";
        public const string Cmd_Reply_242_4 = "Dimmer Temperature = {0} (0x{0:X})";
        public const string Cmd_Reply_243_4 = "RMS Supply Voltage = {0} (0x{0:X})";
        public const string Cmd_Reply_244_4 = "Supply Frequency = {0} (0x{0:X})";
        public const string Cmd_Reply_245_4 = "RMS Load Voltage = {0} (0x{0:X})";
        public const string Cmd_Reply_246_4 = "RMS Load Current = {0} (0x{0:X})";
        public const string Cmd_Reply_247_4 = "Real Load Power = {0} (0x{0:X})";
        public const string Cmd_Reply_248_4 = "Load Rating = {0} (0x{0:X})";
        public const string Cmd_Reply_249_4 = "Reference Running = {0}";
        public const string Cmd_Reply_250_4 = "Reference Measurement Failed = {0}";
        public const string Cmd_Reply_255_4 = "Extended Version Number = {0} (0x{0:X})";

        public const string Cmd_Reply_238_5 = "Dimming Curve = {0} (0x{0:X})";
        public const string Cmd_Reply_239_5 = "Output Level = {0} (0x{0:X})";
        public const string Cmd_Reply_240_5 = "Converter Features = {0} (0x{0:X})";
        public const string Cmd_Reply_241_5 = "Failure Status = {0} (0x{0:X})";
        public const string Cmd_Reply_242_5 = "Converter Status = {0} (0x{0:X})";
        public const string Cmd_Reply_255_5 = "Extended Version Number = {0} (0x{0:X})";

        public const string Cmd_Reply_237_6 = "Gear Type = {0} (0x{0:X})";
        public const string Cmd_Reply_238_6 = "Dimming Curve = {0} (0x{0:X})";
        public const string Cmd_Reply_239_6 = "Possible Operating Modes = {0} (0x{0:X})";
        public const string Cmd_Reply_240_6 = "Features = {0} (0x{0:X})";
        public const string Cmd_Reply_241_6 = "Failure Status = {0} (0x{0:X})";
        public const string Cmd_Reply_242_6 = "Short Circuit = {0}";
        public const string Cmd_Reply_243_6 = "Open Circuit = {0}";
        public const string Cmd_Reply_244_6 = "Load Decrease = {0}";
        public const string Cmd_Reply_245_6 = "Load Increase = {0}";
        public const string Cmd_Reply_246_6 = "Current Protector Active = {0}";
        public const string Cmd_Reply_247_6 = "Thermal Shutdown = {0}";
        public const string Cmd_Reply_248_6 = "Thermal Overload = {0}";
        public const string Cmd_Reply_249_6 = "Reference Running = {0}";
        public const string Cmd_Reply_250_6 = "Reference Measurement Failed = {0}";
        public const string Cmd_Reply_251_6 = "Current Protector Enabled = {0}";
        public const string Cmd_Reply_252_6 = "Operating Mode = {0} (0x{0:X})";
        public const string Cmd_Reply_253_6 = "Fast Fade Time = {0} (0x{0:X})";
        public const string Cmd_Reply_254_6 = "Min Fast Fade Time = {0} (0x{0:X})";
        public const string Cmd_Reply_255_6 = "Extended Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_240_7 = "Features = {0} (0x{0:X})";
        public const string Cmd_Reply_241_7 = "Switch Status = {0} (0x{0:X})";
        public const string Cmd_Reply_242_7 = "Up Switch-On Threshold = {0} (0x{0:X})";
        public const string Cmd_Reply_243_7 = "Up Switch-Off Threshold = {0} (0x{0:X})";
        public const string Cmd_Reply_244_7 = "Down Switch-On Threshold = {0} (0x{0:X})";
        public const string Cmd_Reply_245_7 = "Down Switch-Off Threshold = {0} (0x{0:X})";
        public const string Cmd_Reply_246_7 = "Error Hold-Off Time  = {0} (0x{0:X})";
        public const string Cmd_Reply_247_7 = "Gear Type = {0} (0x{0:X})";
        public const string Cmd_Reply_249_7 = "Reference Running = {0}";
        public const string Cmd_Reply_250_7 = "Reference Measurement Failed = {0}";
        public const string Cmd_Reply_255_7 = "Extended Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_247_8 = "Features/Status = {0} (0x{0:X})";
        public const string Cmd_Reply_248_8 = "Colour Status = {0} (0x{0:X})";
        public const string Cmd_Reply_249_8 = "Colour Type Features = {0} (0x{0:X})";
        public const string Cmd_Reply_250_8 = "Colour Value [DTR] = {0} (0x{0:X})";
        public const string Cmd_Reply_251_8 = "RGBWAF Control = {0} (0x{0:X})";
        public const string Cmd_Reply_252_8 = "Assigned Colour = {0} (0x{0:X})";
        public const string Cmd_Reply_255_8 = "Extended Version Number = {0} (0x{0:X})";

        public const string Cmd_Reply_240_9 = "Features = {0} (0x{0:X})";
        public const string Cmd_Reply_241_9 = "Sequencer Status = {0} (0x{0:X})";
        public const string Cmd_Reply_242_9 = "Highest Possible Point Number = {0}";
        public const string Cmd_Reply_243_9 = "Supported Channels = {0} (0x{0:X})";
        public const string Cmd_Reply_244_9 = "Actual Point Number = {0}";
        public const string Cmd_Reply_245_9 = "Level Point N = {0} (0x{0:X}, {1})";
        public const string Cmd_Reply_246_9 = "Hold Time Point N = {0}";
        public const string Cmd_Reply_247_9 = "Sequencer Fade Time Point N = {0}";
        public const string Cmd_Reply_248_9 = "Min. Sequencer Fade Time = {0}";
        public const string Cmd_Reply_249_9 = "Faulty Channel = {0} (0x{0:X})";
        public const string Cmd_Reply_250_9 = "Control N = {0} (0x{0:X})";
        public const string Cmd_Reply_251_9 = "Channel Selection = {0} (0x{0:X})";
        public const string Cmd_Reply_255_9 = "Extended Version Number = {0} (0x{0:X})";

        // Extended Version Number Command
        public const string Cmd_Reply_255_50 = "Extended Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_255_51 = "Extended Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_255_52 = "Extended Version Number = {0} (0x{0:X})";
        // SYROVIO spezifische Befehle 
        public const string Cmd_Reply_O4 = "In Factory Mode - {0}";
        public const string Cmd_Reply_O5 = "(Cin = Search)? - {0}";
        public const string Cmd_Reply_O8 = "CIN0 = {0} (0x{0:X})";
        public const string Cmd_Reply_O9 = "CIN1 = {0} (0x{0:X})";
        public const string Cmd_Reply_O10 = "CIN2 = {0} (0x{0:X})";
        public const string Cmd_Reply_O11 = "CIN3 = {0} (0x{0:X})";
        public const string Cmd_Reply_O12 = "CIN4 = {0} (0x{0:X})";
        public const string Cmd_Reply_O13 = "CIN5 = {0} (0x{0:X})";
        public const string Cmd_Reply_O14 = "CIN6 = {0} (0x{0:X})";
        public const string Cmd_Reply_O15 = "CIN7 = {0} (0x{0:X})";
        public const string Cmd_Reply_O152 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Reply_O156 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Reply_O157 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Reply_O1001 = "Byte = {0} (0x{0:X})";
        public const string Cmd_Reply_O1002 = "Byte = {0} (0x{0:X})";
        public const string Cmd_Reply_O1003 = "Buffer = {0} (0x{0:X})";
        public const string Cmd_Reply_O1004 = "Page = {0} (0x{0:X})";
        public const string Cmd_Reply_O1005 = "Addr = {0} (0x{0:X})";
        public const string Cmd_Reply_O1008 = "Value = {0} (0x{0:X})";
        public const string Cmd_Reply_O1016 = "Value (high byte) = {0} (0x{0:X})";
        // Coupler-Antworten
        public const string Cmd_Reply_C10144 = "Status = {0} (0x{0:X})";
        public const string Cmd_Reply_C10145 = "Coupler (Communication ready) = {0}";
        public const string Cmd_Reply_C10146 = "Device Error = {0}";
        public const string Cmd_Reply_C10147 = "Signal Enabled = {0}";
        public const string Cmd_Reply_C10148 = "Quiescent Mode Enabled = {0}";
        public const string Cmd_Reply_C10149 = "In the Loop = {0}";
        public const string Cmd_Reply_C10150 = "Missing Short Address = {0}";
        public const string Cmd_Reply_C10151 = "Version = {0} (0x{0:X})";
        public const string Cmd_Reply_C10152 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Reply_C10153 = "Plug and Play Type = {0} (0x{0:X})";
        public const string Cmd_Reply_C10154 = "Channel Size = {0} (0x{0:X})";
        public const string Cmd_Reply_C10155 = "Resoultion = {0} (0x{0:X})";
        public const string Cmd_Reply_C10156 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Reply_C10157 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Reply_C10158 = "Feature High = {0} (0x{0:X})";
        public const string Cmd_Reply_C10159 = "Feature Low = {0} (0x{0:X})";
        public const string Cmd_Reply_C10160 = "Event High = {0} (0x{0:X})";
        public const string Cmd_Reply_C10161 = "Event Low = {0} (0x{0:X})";
        public const string Cmd_Reply_C10162 = "Event Low = {0} (0x{0:X})";
        public const string Cmd_Reply_C10194 = "Random High = {0} (0x{0:X})";
        public const string Cmd_Reply_C10195 = "Random Mid = {0} (0x{0:X})";
        public const string Cmd_Reply_C10196 = "Random Low = {0} (0x{0:X})";
        public const string Cmd_Reply_C10197 = "Memory Location = {0} (0x{0:X})";

        public const string Cmd_Reply_C10260 = "less equal - {0}";
        public const string Cmd_Reply_C10269 = "Address = {0}";
        public const string Cmd_Reply_C10275 = "Byte = {0} (0x{0:X})";

        public const string Cmd_Reply_C11001 = "Input Value High = {0} (0x{0:X})";
        public const string Cmd_Reply_C11002 = "Input Value Low = {0} (0x{0:X})";
        public const string Cmd_Reply_C11004 = "Display Value = {0} (0x{0:X})";
        public const string Cmd_Reply_C11006 = "Configuration Id = {0} (0x{0:X})";
        public const string Cmd_Reply_C11007 = "Plug and Play Type = {0} (0x{0:X})";
        public const string Cmd_Reply_C11008 = "Resoultion = {0} (0x{0:X})";
        public const string Cmd_Reply_C11009 = "Feature = {0} (0x{0:X})";
        public const string Cmd_Reply_C11010 = "Channel State = {0} (0x{0:X})";
        public const string Cmd_Reply_C11011 = "Axctive Mode Enabled = {0}";
        public const string Cmd_Reply_C11012 = "Signal Enabled = {0}";
        public const string Cmd_Reply_C11013 = "In the Loop = {0}";

        public const string Cmd_Reply_IecID_30 = "Status = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_31 = "Application error = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_32 = "Input Error = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_33 = "Missing Short Address = {0}";
        public const string Cmd_Reply_IecID_34 = "Version = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_35 = "Number of Instances = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_36 = "DTR = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_37 = "DTR1 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_38 = "DTR2 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_39 = "Random High = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_3A = "Random Mid = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_3B = "Random Low = {0} (0x{0:X})";


        public const string Cmd_Reply_IecID_8E = "Feature Type = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_8F = "Next Feature Type = {0} (0x{0:X})";

        // AntwortenIEC 301
        public const string Cmd_Reply_IecII_0A = "Short Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_0B = "Short Timer Min = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_0C = "Double Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_0D = "Double Timer Min = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_0E = "Repeat Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_0F = "Stuck Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_1D = "Deadtime Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_1E = "Report Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_1F = "Switch = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_29 = "Capabilities = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_2A = "Detection Range = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_2B = "Sensitivity = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_2C = "Deadtime Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_2D = "Hold Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_2E = "Report Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_2F = "Catching = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_3C = "Hysteresis Min = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_3D = "Deadtime Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_3E = "Report Timer = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_3F = "Hysteresis = {0} (0x{0:X})";

        // Antworten IEC 302
        public const string Cmd_Reply_IecII_80 = "Instance Type = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_81 = "Resolution = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_82 = "Instance Error = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_83 = "Instance Status = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_84 = "Event Priority = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_86 = "Instance Enable = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_88 = "Primary Instance Group = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_89 = "Instance Group 1 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_8A = "Instance Group 2 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_8B = "Event Sheme = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_8C = "Input Value = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_8D = "Input Value Latch = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_8E = "Feature Type = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_8F = "Next Feature Type = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_90 = "Event Filter 0-7 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_91 = "Event Filter 8-15 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecII_92 = "Event Filter 16-23 = {0} (0x{0:X})";

        // Antworten IEC 331
        public const string Cmd_Reply_IecIF_27 = "Active Pitch = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_28 = "Active Volume = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_29 = "Inactive Colour = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_2A = "Inactive Brightness = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_2B = "Active Colour = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_2C = "Active Brightness = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_2D = "Timing = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_2E = "Feedback Active = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_2F = "Capability = {0} (0x{0:X})";
        
        // Antworten IEC 332
        public const string Cmd_Reply_IecIF_47 = "Active Pitch = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_48 = "Active Volume = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_49 = "Inactive Colour = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_4A = "Inactive Brightness = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_4B = "Active Colour = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_4C = "Active Brightness = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_4D = "Timing = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_4E = "Feedback Active = {0} (0x{0:X})";
        public const string Cmd_Reply_IecIF_4F = "Capability = {0} (0x{0:X})";
        
        public const string Cmd_Reply_IecID_3C = "Memory Location = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_3D = "Application Enabled = {0}";
        public const string Cmd_Reply_IecID_3E = "Operating Mode = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_3F = "Manufacturer Mode = {0}";
        public const string Cmd_Reply_IecID_40 = "Quiescent Mode = {0}";
        public const string Cmd_Reply_IecID_41 = "Groups 0-7 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_42 = "Groups 8-15 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_43 = "Groups 16-23 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_44 = "Groups 24-31 = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_45 = "Power Cycle Notification = {0}";
        public const string Cmd_Reply_IecID_46 = "Device Cababilities = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_47 = "Extended Version Number = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_48 = "Reset State = {0} (0x{0:X})";
        public const string Cmd_Reply_IecID_49 = "Application Controller Always Active = {0} (0x{0:X})";

        // IEC Reply S
        public const string Cmd_Reply_IecIS_C103 = "Compare (less/equal): {0}";
        public const string Cmd_Reply_IecIS_C10A = "Address = {0}";
        public const string Cmd_Reply_IecIS_C120 = "Value = {0}";
        public const string Cmd_Reply_IecIS_C5xx = "Value = {0}";

        // HelpBitMasken
        public const string Cmd_HelpBitMask_000 = "YAAA AAA1 0000 0000";
        public const string Cmd_HelpBitMask_001 = "YAAA AAA1 0000 0001";
        public const string Cmd_HelpBitMask_002 = "YAAA AAA1 0000 0010";
        public const string Cmd_HelpBitMask_003 = "YAAA AAA1 0000 0011";
        public const string Cmd_HelpBitMask_004 = "YAAA AAA1 0000 0100";
        public const string Cmd_HelpBitMask_005 = "YAAA AAA1 0000 0101";
        public const string Cmd_HelpBitMask_006 = "YAAA AAA1 0000 0110";
        public const string Cmd_HelpBitMask_007 = "YAAA AAA1 0000 0111";
        public const string Cmd_HelpBitMask_008 = "YAAA AAA1 0000 1000";
        public const string Cmd_HelpBitMask_009 = "YAAA AAA1 0000 1001";
        public const string Cmd_HelpBitMask_016_031 = "YAAA AAA1 0001 XXXX";
        public const string Cmd_HelpBitMask_032 = "YAAA AAA1 0010 0000";
        public const string Cmd_HelpBitMask_033 = "YAAA AAA1 0010 0001";
        public const string Cmd_HelpBitMask_042 = "YAAA AAA1 0010 1010";
        public const string Cmd_HelpBitMask_043 = "YAAA AAA1 0010 1011";
        public const string Cmd_HelpBitMask_044 = "YAAA AAA1 0010 1100";
        public const string Cmd_HelpBitMask_045 = "YAAA AAA1 0010 1101";
        public const string Cmd_HelpBitMask_046 = "YAAA AAA1 0010 1110";
        public const string Cmd_HelpBitMask_047 = "YAAA AAA1 0010 1111";
        public const string Cmd_HelpBitMask_064_079 = "YAAA AAA1 0100 XXXX";
        public const string Cmd_HelpBitMask_080_095 = "YAAA AAA1 0101 XXXX";
        public const string Cmd_HelpBitMask_096_111 = "YAAA AAA1 0110 XXXX";
        public const string Cmd_HelpBitMask_112_127 = "YAAA AAA1 0111 XXXX"; 
        public const string Cmd_HelpBitMask_128 = "YAAA AAA1 1000 0000";
        public const string Cmd_HelpBitMask_129 = "YAAA AAA1 1000 0001";
        public const string Cmd_HelpBitMask_144 = "YAAA AAA1 1001 0000";
        public const string Cmd_HelpBitMask_145 = "YAAA AAA1 1001 0001";
        public const string Cmd_HelpBitMask_146 = "YAAA AAA1 1001 0010";
        public const string Cmd_HelpBitMask_147 = "YAAA AAA1 1001 0011";
        public const string Cmd_HelpBitMask_148 = "YAAA AAA1 1001 0100";
        public const string Cmd_HelpBitMask_149 = "YAAA AAA1 1001 0101";
        public const string Cmd_HelpBitMask_150 = "YAAA AAA1 1001 0110";
        public const string Cmd_HelpBitMask_151 = "YAAA AAA1 1001 0111";
        public const string Cmd_HelpBitMask_152 = "YAAA AAA1 1001 1000";
        public const string Cmd_HelpBitMask_153 = "YAAA AAA1 1001 1001";
        public const string Cmd_HelpBitMask_154 = "YAAA AAA1 1001 1010";
        public const string Cmd_HelpBitMask_155 = "YAAA AAA1 1001 1011";
        public const string Cmd_HelpBitMask_156 = "YAAA AAA1 1001 1100";
        public const string Cmd_HelpBitMask_157 = "YAAA AAA1 1001 1101";
        public const string Cmd_HelpBitMask_160 = "YAAA AAA1 1010 0000";
        public const string Cmd_HelpBitMask_161 = "YAAA AAA1 1010 0001";
        public const string Cmd_HelpBitMask_162 = "YAAA AAA1 1010 0010";
        public const string Cmd_HelpBitMask_163 = "YAAA AAA1 1010 0011";
        public const string Cmd_HelpBitMask_164 = "YAAA AAA1 1010 0100";
        public const string Cmd_HelpBitMask_165 = "YAAA AAA1 1010 0101";
        public const string Cmd_HelpBitMask_176_191 = "YAAA AAA1 1011 XXXX";
        public const string Cmd_HelpBitMask_192 = "YAAA AAA1 1100 0000";
        public const string Cmd_HelpBitMask_193 = "YAAA AAA1 1100 0001";
        public const string Cmd_HelpBitMask_194 = "YAAA AAA1 1100 0010";
        public const string Cmd_HelpBitMask_195 = "YAAA AAA1 1100 0011";
        public const string Cmd_HelpBitMask_196 = "YAAA AAA1 1100 0100";
        public const string Cmd_HelpBitMask_197 = "YAAA AAA1 1100 0101";
        public const string Cmd_HelpBitMask_255 = "YAAA AAA1 1111 1111";
        public const string Cmd_HelpBitMask_256 = "1010 0001 0000 0000";
        public const string Cmd_HelpBitMask_257 = "1010 0011 XXXX XXXX";
        public const string Cmd_HelpBitMask_258 = "1010 0101 XXXX XXXX";
        public const string Cmd_HelpBitMask_259 = "1010 0111 0000 0000";
        public const string Cmd_HelpBitMask_260 = "1010 1001 0000 0000";
        public const string Cmd_HelpBitMask_261 = "1010 1011 0000 0000";
        public const string Cmd_HelpBitMask_264 = "1011 0001 HHHH HHHH";
        public const string Cmd_HelpBitMask_265 = "1011 0011 MMMM MMMM";
        public const string Cmd_HelpBitMask_266 = "1011 0101 LLLL LLLL";
        public const string Cmd_HelpBitMask_267 = "1011 0111 0AAA AAA1";
        public const string Cmd_HelpBitMask_268 = "1011 1001 0AAA AAA1";
        public const string Cmd_HelpBitMask_269 = "1011 1011 0000 0000";
        public const string Cmd_HelpBitMask_270 = "1011 1101 0000 0000";
        public const string Cmd_HelpBitMask_271 = "1011 1111 XXXX XXXX";
        public const string Cmd_HelpBitMask_272 = "1100 0001 XXXX XXXX";
        public const string Cmd_HelpBitMask_273 = "1100 0011 XXXX XXXX";
        public const string Cmd_HelpBitMask_274 = "1100 0101 XXXX XXXX";
        public const string Cmd_HelpBitMask_275 = "1100 0111 XXXX XXXX";

        // HelpBitMasken Coupler
        public const string Cmd_HelpBitMask_10257 = "1010 0011 XXXX XXXX XXXX XXXX";
        public const string Cmd_HelpBitMask_10258 = "1010 0101 XXXX XXXX XXXX XXXX";
        public const string Cmd_HelpBitMask_10259 = "1010 0111 XXXX XXXX 0000 0000";
        public const string Cmd_HelpBitMask_10260 = "1010 1001 XXXX XXXX 0000 0000";
        public const string Cmd_HelpBitMask_10261 = "1010 1011 XXXX XXXX 0000 0000";
        public const string Cmd_HelpBitMask_10264 = "1011 0001 XXXX XXXX HHHH HHHH";
        public const string Cmd_HelpBitMask_10265 = "1011 0011 XXXX XXXX MMMM MMMM";
        public const string Cmd_HelpBitMask_10266 = "1011 0101 XXXX XXXX LLLL LLLL";
        public const string Cmd_HelpBitMask_10267 = "1011 0111 XXXX XXXX 0AAA AAA1";
        public const string Cmd_HelpBitMask_10268 = "1011 1001 XXXX XXXX 0AAA AAA1";
        public const string Cmd_HelpBitMask_10269 = "1011 1011 XXXX XXXX 0000 0000";
        public const string Cmd_HelpBitMask_10270 = "1011 1101 XXXX XXXX 0000 0000";
        public const string Cmd_HelpBitMask_10271 = "1011 1111 XXXX XXXX XXXX XXXX";
        public const string Cmd_HelpBitMask_10272 = "1100 0001 XXXX XXXX XXXX XXXX";
        public const string Cmd_HelpBitMask_10273 = "1100 0011 XXXX XXXX XXXX XXXX";
        public const string Cmd_HelpBitMask_10274 = "1100 0101 XXXX XXXX XXXX XXXX";
        public const string Cmd_HelpBitMask_10275 = "1100 0111 XXXX XXXX XXXX XXXX";

        // Parameter
        // DateiTyp-Nmaen XML
        public const string XML_ControlDeviceContainer = "ControlDeviceContainer";
        public const string XML_ControlDevice = "ControlDevice";
        public const string XML_ControlInstanceContainer = "ControlInstanceContainer";
        public const string XML_ControlInstance = "ControlInstance";
        public const string XML_ControlInstance301 = "ControlInstance301";
        public const string XML_ControlInstance302 = "ControlInstance302";
        public const string XML_ControlInstance303 = "ControlInstance303";
        public const string XML_ControlDeviceInstanceConfigContainer = "ControlDeviceInstanceConfigContainer";
        public const string XML_ControlDeviceInstanceConfig = "ControlDeviceInstanceConfig";
        public const string XML_AddressingControlDevice = "AddressingControlDevice";
        public const string XML_MemoryBank_ControlDevice = "MemoryBank_ControlDevice";
        public const string XML_MemoryBank_ControlDeviceConfigurationMemory = "MemoryBank_ControlDeviceConfigurationMemory";

        // Dateiname
        public const string Name_ControlDeviceContainer = "ControlDeviceContainer";
        public const string Name_ControlDevice = "ControlDevice";
        public const string Name_ControlInstanceContainer = "ControlInstances";
        public const string Name_ControlInstance = "Instance";
        public const string Name_ControlInstance301 = "Instance301";
        public const string Name_ControlInstance302 = "Instance302";
        public const string Name_ControlInstance303 = "Instance303";
        public const string Name_ControlDeviceInstanceConfigContainer = "InstanceConfigContainer";
        public const string Name_ControlDeviceInstanceConfig = "InstanceConfig";
        public const string Name_AddressingControlDevice = "Addressing Control Device";
        public const string Name_MemoryBank_ControlDevice = "ControlDevice, Bank ";
        public const string Name_MemoryBank_ControlDeviceConfigurationMemory = "Configuration ControlDevice, Bank ";

        // DateiTyp-Nmaen XML
        public const string XML_ControlGearConfigContainer = "ControlGearConfigContainer";
        public const string XML_ControlGearConfig102 = "ControlGearConfig102";
        public const string XML_ControlGearConfig202 = "ControlGearConfig202";
        public const string XML_ControlGearConfig203 = "ControlGearConfig203";
        public const string XML_ControlGearConfig204 = "ControlGearConfig204";
        public const string XML_ControlGearConfig205 = "ControlGearConfig205";
        public const string XML_ControlGearConfig206 = "ControlGearConfig206";
        public const string XML_ControlGearConfig207 = "ControlGearConfig207";
        public const string XML_ControlGearConfig208 = "ControlGearConfig208";
        public const string XML_ControlGearConfig209 = "ControlGearConfig209";
        public const string XML_ControlGear = "ControlGear";
        public const string XML_ControlGearContainer = "ControlGearContainer";
        public const string XML_ControlGear201 = "ControlGear201";
        public const string XML_ControlGear202 = XML_ControlGear + "202";
        public const string XML_ControlGear203 = XML_ControlGear + "203";
        public const string XML_ControlGear204 = XML_ControlGear + "204";
        public const string XML_ControlGear205 = XML_ControlGear + "205";
        public const string XML_ControlGear206 = XML_ControlGear + "206";
        public const string XML_ControlGear207 = XML_ControlGear + "207";
        public const string XML_ControlGear208 = XML_ControlGear + "208";
        public const string XML_ControlGear209 = XML_ControlGear + "209";
        public const string XML_ControlGear251 = "ControlGear251";
        public const string XML_ControlGear252 = "ControlGear252";
        public const string XML_ControlGear253 = "ControlGear253";
        public const string XML_ControlGearRelationship = "ControlGearRelationship";
        public const string XML_ControlGearSearch = "ControlGearSearch";
        public const string XML_ControlGearSearch_Local = "ControlGearSearch_Local";
        public const string XML_ControlGearSearch_Remote = "ControlGearSearch_Remote";
        public const string XML_ControlGearSearch_Rest = "ControlGearSearch_Rest";
        public const string XML_ControlGearGroup = "ControlGearGroup";
        public const string XML_ControlGearGroupContainer = "ControlGearGroupContainer";
        public const string XML_ControlGearGroupAny = "ControlGearGroupAny";
        public const string XML_ControlGearConfigurationGroup = "ControlGearConfigurationGroup";
        public const string XML_ControlGearConfigurationGroupContainer = "ControlGearConfigurationGroupContainer";
        public const string XML_ControlGearConfigurationGroupAny = "ControlGearConfigurationGroupAny";
        public const string XML_AddressingBallast = "AddressingBallast";
        public const string XML_MemoryBank_ControlGear = "MemoryBank_ControlGear";
        public const string XML_3DimMemoryBank_ControlGear = "3DimMemoryBank_ControlGear";
        public const string XML_QtiGear = "QtiGear";
        public const string XML_ControlGearAddressingHelper = "ControlGearAddressingHelper";

        // Dateiname
        public const string Name_ControlGearConfigContainer = "Ballast Confiuration";
        public const string Name_ControlGearConfig102 = "Ballast";
        public const string Name_ControlGearConfig202 = "Emergency light";
        public const string Name_ControlGearConfig203 = "Discharge lamps";
        public const string Name_ControlGearConfig204 = "Halotronic";
        public const string Name_ControlGearConfig205 = "Dimmer";
        public const string Name_ControlGearConfig206 = "Converter";
        public const string Name_ControlGearConfig207 = "LED Modules";
        public const string Name_ControlGearConfig208 = "Switch";
        public const string Name_ControlGearConfig209 = "Color";
        public const string Name_ControlGear = "Ballast";
        public const string Name_ControlGearContainer = "BallastContainer";
        public const string Name_AddressingBallast = "Addressing Ballast";
        public const string Name_ControlGear201 = "Fluorescent lamps";
        public const string Name_ControlGear202 = "Emergency light";
        public const string Name_ControlGear203 = "Discharge lamps";
        public const string Name_ControlGear204 = "Halotronic";
        public const string Name_ControlGear205 = "Dimmer";
        public const string Name_ControlGear206 = "Converter";
        public const string Name_ControlGear207 = "LED Modules";
        public const string Name_ControlGear208 = "Switch";
        public const string Name_ControlGear209 = "Color";
        public const string Name_ControlGear251 = "Memory bank 1 extension";
        public const string Name_ControlGear252 = "Energy reporting";
        public const string Name_ControlGear253 = "Diagnostics and Maintenance";
        public const string Name_ControlGearRelationship = "ControlGearRelationship";
        public const string Name_ControlGearSearch = "ControlGearSearch";
        public const string Name_ControlGearSearch_Local = "ControlGearSearch_Local";
        public const string Name_ControlGearSearch_Remote = "ControlGearSearch_Remote";
        public const string Name_ControlGearSearch_Rest = "ControlGearSearch_Rest";
        public const string Name_ControlGearGroup = "Group";
        public const string Name_ControlGearGroupContainer = "GroupContainer";
        public const string Name_ControlGearGroupAny = "Any Group";
        public const string Name_ControlGearConfigurationGroup = "ConfigurationGroup";
        public const string Name_ControlGearConfigurationGroupContainer = "ConfigurationGroupContainer";
        public const string Name_ControlGearConfigurationGroupAny = "Any ConfigurationGroup";
        public const string Name_MemoryBank_ControlGear = "ControlGear, Bank ";
        public const string Name_QtiGear = "Qti";
        public const string Name_ControlGearAddressingHelper = "ControlGearAddressingHelper";

        // Bytewerte
        public const byte MidByteCommand = 0xC0;
        public const byte MidByteSpecial = 0xFF;


        // DateiTyp-Nmaen XML
        public const string XML_InputDeviceContainer = "InputDeviceContainer";
        public const string XML_InputDevice = "InputDevice";
        public const string XML_InputChannelContainer = "InputChannelContainer";
        public const string XML_InputChannel = "InputChannel";
        public const string XML_InputDeviceChannelConfigContainer = "InputDeviceChannelConfigContainer";
        public const string XML_InputDeviceChannelConfig = "InputDeviceChannelConfig";
        public const string XML_AddressingCoupler = "AddressingCoupler";
        public const string XML_MemoryBank_InputDevice = "MemoryBank_InputDevice";
        // Monitor
        public const string XML_InputDeviceEventMonitorItem = "InputDeviceEventMonitorItem";
        public const string XML_InputDeviceEventMonitor = "InputDeviceEventMonitor";

        // Coupler-Search
        public const string XML_SensorCouplerSearch = "SensorCouplerSearch";
        public const string XML_SensorCouplerSearch_Local = "SensorCouplerSearch_Local";
        public const string XML_SensorCouplerSearch_Remote = "SensorCouplerSearch_Remote";

        // Dateiname
        public const string Name_InputDeviceContainer = XML_InputDeviceContainer;
        public const string Name_InputDevice = XML_InputDevice;
        public const string Name_InputChannelContainer = "Channels";
        public const string Name_InputChannel = "Channel";
        public const string Name_InputDeviceChannelConfigContainer = "ChannelConfigContainer";
        public const string Name_InputDeviceChannelConfig = "ChannelConfig";
        public const string Name_AddressingCoupler = "Addressing Coupler";
        public const string Name_MemoryBank_InputDevice = "InputDevice, Bank ";

        // Monitor
        public const string Name_InputDeviceEventMonitorItem = "InputDeviceEventMonitorItem";
        public const string Name_InputDeviceEventMonitor = "InputDeviceEventMonitor";

        // Coupler-Search
        public const string Name_SensorCouplerSearch = "SensorCouplerSearch";
        public const string Name_SensorCouplerSearch_Local = "SensorCouplerSearch_Local";
        public const string Name_SensorCouplerSearch_Remote = "SensorCouplerSearch_Remote";

        // DateiTyp-Nmaen XML
        public const string XML_DaliUnitProfessional_4P_4R = "DaliUnitProfessional_4P_4R";
        public const string XML_DaliUnitProfessionalLight_4P_4R = "DaliUnitProfessionalLight_4P_4R";
        public const string XML_DaliUnitProfessional_2P = "DaliUnitProfessional_2P";
        // Relais
        public const string XML_Relay = "Relay";
        public const string XML_RelaisNumber = "RelaisNumber";
        public const string XML_RelaisContainer = "RelayContainer";

        // Dateiname
        public const string Name_UnitProfessional_4P_4R = "Professional";
        public const string Name_UnitProfessionalLight_4P_4R = "Professional Light";
        public const string Name_UnitProfessional_2P = "Professional IoT";
        // Relais
        public const string Name_Relay = "Relay";
        public const string Name_RelaisContainer = "RelayContainer";

        // DateiTyp-Nmaen XML
        // Ersetztabellen
        public const string XML_ReplaceItem = "ReplaceItem";
        public const string XML_ReplaceItemContainer = "ReplaceItemContainer";
        public const string XML_UnusedItem = "UnusedItem";                       // nicht mehr benutzt
        public const string XML_UnusedItemContainer = XML_UnusedItem + "Container";    // nicht mehr benutzt
        // Zusammenfasssen wleche miteinenader verbunden sind z.B. unit ballast und generic-Ballast

        public const string XML_DeviceMergeItem = "DeviceMergeItem";
        public const string XML_DeviceMergeItemContainer = "DeviceMergeItemContainer";
        // Dateiname
        // Ersetztabellen
        public const string Name_ReplaceItem = "ReplaceItem";
        public const string Name_ReplaceItemContainer = "ReplaceItemContainer";
        public const string Name_UnusedItem = "UnusedItem";
        public const string Name_UnusedItemContainer = "UnusedItemContainer";
        public const string Name_DeviceMergeItem = "DeviceMergeItem";
        public const string Name_DeviceMergeItemContainer = "DeviceMergeItemContainer";

        // Binäre DateiTyp-Nmaen 
        // KNX
        // BAOS
        public const string XML_KnxBaos = "KnxBaos";
        public const string XML_KnxBaosChannel = "KnxBaosChannel";
        // Dateiname
        public const string Name_KnxBaos = "BAOS";
        public const string Name_KnxBaosChannel = "BAOS Channel";


        // DateiTyp-Nmaen XML
        // BRALATIX - Online Editing language
        // Protokoll
        public const string XML_BralatixLineData = "BralatixLineData";
        public const string XML_BralatixData = "BralatixData";
        public const string XML_ConfigurationCapture = "ConfigurationCapture";
        // SequencerVariable
        public const string XML_PersistentVariablesConfigContainer = "PersistentVariablesConfigContainer";
        public const string XML_PersistentVariablesConfig = "PersistentVariablesConfig";
        // ConfigurationInfo
        public const string XML_ConfigurationInfo = "ConfigurationInfo";
        // KnxReceive
        public const string XML_KnxReceiveConfig = "KnxReceiveConfig";
        public const string XML_KnxReceiveConfigContainer = XML_KnxReceiveConfig + "Container";
        // UdpReceive
        public const string XML_UdpReceiveConfig = "UdpReceiveConfig";
        public const string XML_UdpReceiveConfigContainer = XML_UdpReceiveConfig + "Container";
        public const string XML_UdpSendConfig = "UdpSendConfig";
        public const string XML_UdpSendConfigContainer = XML_UdpSendConfig + "Container";
        // Udp Message
        public const string XML_UdpMessageConfigContainer = "UdpMessageConfigContainer";
        public const string XML_UdpMessageConfig = "UdpMessageConfig";

        // ConstData
        public const string XML_ConstDataConfig = "ConstDataConfig";
        public const string XML_ConstDataConfigContainer = "ConstDataConfigContainer";

        // BralatixData
        public const string XML_BralatixSourceText = "BralatixSourceText";
        public const string XML_BralatixLine = "BralatixLine";
        public const string XML_BralatixBinareData = "OeBinareData";
        public const string XML_BralatixVariableContainer = "BralatixVariableContainer";
        public const string XML_BralatixVariable = "BralatixVariable";
        // Dateiname
        public const string Name_BralatixData = "Bralatix Data";
        public const string Name_ConfigurationCapture = "Configuration Capture";
        public const string Name_PersistentVariablesConfigContainer = "Persistent Variables Confiuration";
        public const string Name_PersistentVariablesConfig = "Persistent Variable";
        // ConfigurationInfo
        public const string Name_ConfigurationInfo = XML_ConfigurationInfo;
        // KnxReceiveConfig
        public const string Name_KnxReceiveConfig = XML_KnxReceiveConfig;
        public const string Name_KnxReceiveConfigContainer = XML_KnxReceiveConfigContainer;
        // UdpReceive
        public const string Name_UdpReceiveConfig = XML_UdpReceiveConfig;
        public const string Name_UdpReceiveConfigContainer = XML_UdpReceiveConfigContainer;
        public const string Name_UdpSendConfig = XML_UdpSendConfig;
        public const string Name_UdpSendConfigContainer = XML_UdpSendConfigContainer;

        public const string Name_UdpMessageConfigContainer = XML_UdpMessageConfigContainer;
        public const string Name_UdpMessageConfig = XML_UdpMessageConfig;
        // ConstData
        public const string Name_ConstDataConfig = XML_ConstDataConfig;
        public const string Name_ConstDataConfigContainer = XML_ConstDataConfigContainer;

        public const string Name_BralatixVariableContainer = "BralatixVariableContainer";
        public const string Name_BralatixVariable = "BralatixVariable";

        public const string XML_VariableName = "VariableName";
        public const string XML_ArraySize = "ArraySize";

        // DateiTyp-Nmaen XML
        // BRALATIX - Online Editing language
        public const string XML_Bralatix = "Bralatix";
        public const string XML_Config = "Config";
        public const string XML_ViewBox = "ViewBox";
        public const string XML_ViewBoxLine = "ViewBoxLine";
        public const string XML_ViewBoxRegion = "ViewBoxRegion";
        public const string XML_ViewBoxRegionContainer = "ViewBoxRegionContainer";
        // Area
        public const string XML_AreaContainer = "AreaContainer";
        public const string XML_Area = "Area";
        public const string XML_Rtf = "Rtf";
        public const string XML_Html = "Html";
        public const string XML_Image = "Image";
        public const string XML_ImageText = "ImageText";
        // Dateiname
        public const string Name_ViewBox = "ViewBox";
        public const string Name_ViewBoxLine = "ViewBoxLine";
        public const string Name_ViewBoxRegion = "ViewBoxRegion";
        public const string Name_ViewBoxRegionContainer = "ViewBoxRegion Container";
        // Area
        public const string Name_AreaContainer = "AreaContainer";
        public const string Name_Area = "Area";


        // REST
        // DateiTyp-Nmaen XML
        public const string XML_RestDeviceAdapter = "RestDeviceAdapter";
        public const string XML_CloudDevice = "CloudDevice";
        public const string XML_CloudDeviceContainer = "CloudDeviceContainer";
        public const string XML_Adapter_CloudEmma = "Adapter_CloudEmma";
        // Dateiname
        public const string Name_RestDeviceAdapter = "RestDeviceAdapter";
        public const string Name_CloudDevice = "CloudDevice";
        public const string Name_CloudDeviceContainer = "CloudDeviceContainer";


        // Options
        // DateiTyp-Nmaen XML
        public const string XML_RecentIpAddress = "RecentIpAddress";
        public const string XML_RecentIpAddressList = "RecentIpAddressList";
        public const string XML_ActionName = "ActionName";
        public const string XML_ApplicationType = "ApplicationType";
        public const string XML_CheckLampFailure = "CheckLampFailure";
        public const string XML_LampFailureReport = "LampFailureReport";
        public const string XML_Directory = "Directory";
        public const string XML_DirectoryBin = "Bin";
        public const string XML_DirectoryCsv = "Csv";
        public const string XML_DirectoryDcf = "Dcf";
        public const string XML_DirectoryXml = "Xml";
        public const string XML_DirectoryEntry = "Dir";
        public const string XML_DirectoryOfw = "Ofw";
        public const string XML_Enable = "Enable";
        public const string XML_IpAddressLast = "IpAddressLast";
        public const string XML_IpSearchStart = "IpSearchStart";
        public const string XML_IpSearchEnd = "IpSearchEnd";
        public const string XML_Language = "Language";
        public const string XML_LastProject = "LastProject";
        public const string XML_LastUnitType = "LastUnitType";
        public const string XML_LevelUnit = "LevelUnit";
        public const string XML_LoadLastProjectAtStartup = "LoadLastProjectAtStartup";
        public const string XML_Professional = "Professional";
        public const string XML_ProfessionalSettings = "ProfessionalSettings";
        public const string XML_ProfessionalDockPanel = "ProfessionalDockPanel";
        public const string XML_ProfessionalPanelData = "ProfessionalPanelData";
        public const string XML_PublishLan = "PublishLan";
        public const string XML_PublishKnx = "PublishKnx";
        public const string XML_SetLastLevelAtStartup = "SetLastLevelAtStartup";
        public const string XML_Setting = "Setting";
        public const string XML_StatusInfo = "StatusInfo";
        public const string XML_IpAddress = "IpAddress";
        public const string XML_IpAddressCurrent = "IpAddressCurrent";
        public const string XML_Gateway = "Gateway";
        public const string XML_SubnetMask = "SubnetMask";
        public const string XML_DHCP = "DHCP";

        // Hilfstexte
        public const string T_Mask = "MASK";



        // Datei-Kennungen
        public const string T_File_Config = "config";
        public const string T_File_ConfigLayout = "config.layout";
        public const string T_File_Description = "description";
        public const string T_File_Settings = "settings";

        // CommandLine-Parameter
        public const string T_Cmd_Ballast = "ballast";
        public const string T_Cmd_Clear = "clear";
        public const string T_Cmd_Count = "count";
        public const string T_Cmd_Coupler = "coupler";
        public const string T_Cmd_Data = "data";
        public const string T_Cmd_Delete = "delete";
        public const string T_Cmd_Detect = "detect";
        public const string T_Cmd_Disable = "disable";
        public const string T_Cmd_Double = "double";
        public const string T_Cmd_Echo = "echo";
        public const string T_Cmd_Enable = "enable";
        public const string T_Cmd_Error = "error";
        public const string T_Cmd_EventList = "eventlist";
        public const string T_Cmd_EventListShort = "e";
        public const string T_Cmd_FadeRate = "faderate";
        public const string T_Cmd_FadeTime = "fadetime";
        public const string T_Cmd_FreeSlots = "freeslots";
        public const string T_Cmd_FreeSteps = "freesteps";
        public const string T_Cmd_Group_H = "group_h";
        public const string T_Cmd_Group_L = "group_l";
        public const string T_Cmd_Id = "id";
        public const string T_Cmd_Level = "level";
        public const string T_Cmd_LevelFailure = "levelfailure";
        public const string T_Cmd_LevelMax = "levelmax";
        public const string T_Cmd_LevelMin = "levelmin";
        public const string T_Cmd_LevelPowerOn = "levelpoweron";
        public const string T_Cmd_Mode = "mode";
        public const string T_Cmd_Name = "name";
        public const string T_Cmd_Normal = "normal";
        public const string T_Cmd_PlayPos = "playpos";
        public const string T_Cmd_Port_A = "a";
        public const string T_Cmd_Port_B = "b";
        public const string T_Cmd_Port_C = "c";
        public const string T_Cmd_Port_D = "d";
        public const string T_Cmd_ProcessId = "processid";
        public const string T_Cmd_Progress = "progress";
        public const string T_Cmd_Read = "read";
        public const string T_Cmd_Reset = "reset";
        public const string T_Cmd_Run = "run";
        public const string T_Cmd_Search = "search";
        public const string T_Cmd_Scene = "scene";
        public const string T_Cmd_SearchBallast = "searchballast";
        public const string T_Cmd_SearchCoupler = "searchcoupler";
        public const string T_Cmd_Set = "set";
        public const string T_Cmd_Signal = "signal";
        public const string T_Cmd_Start = "start";
        public const string T_Cmd_UsedSlots = "usedslots";
        public const string T_Cmd_UsedSteps = "usedsteps";
        public const string T_Cmd_Value = "value";
        public const string T_Cmd_Variable = "v";
        public const string T_Cmd_Write = "write";
        public const string T_Cmd_Xml = "x";

        // XML-Element Namen
        public const string XML_Action = "Action";
        public const string XML_ActionItem = "ActionItem";
        public const string XML_ActionLoop = "ActionLoop";
        public const string XML_ActionMapping = "ActionMapping";
        public const string XML_ActionsMapping = "ActionsMapping";
        public const string XML_ActionNumber = "ActionNumber";
        public const string XML_ActionType = "ActionType";
        public const string XML_Actions = "Actions";
        public const string XML_AutoNaming = "AutoNaming";
        public const string XML_Ballast = "Ballast";
        public const string XML_Ballasts = "Ballasts";
        public const string XML_Blue = "Blue";
        public const string XML_Channels = "Channels";
        public const string XML_ChannelIndex = "ChannelIndex";
        public const string XML_ColorTemperature = "ColorTemperature";
        public const string XML_Condition = "Condition";
        public const string XML_ConditionActive = "ConditionActive";
        public const string XML_ConditionPossible = "ConditionPossible";
        public const string XML_ConditionDevice = "ConditionDevice";
        public const string XML_ConditionDeviceEvent = "ConditionDeviceEvent";
        public const string XML_ConditionItem = "ConditionItem";
        public const string XML_ConditionItemEntry = "ConditionItemEntry";
        public const string XML_ConditionValue = "ConditionValue";
        public const string XML_ConditionValues = "ConditionValues";
        public const string XML_Conditions = "Conditions";
        /// <summary>
        /// T_Ext_FlexConSolrodorConfig is this element name followed by '.' and T_Ext_Xml ('xml'), so
        /// the two texts change together.
        /// </summary>
        public const string XML_ConfigSyrovio = "SolrodorConfig";
        public const string XML_ConfigurationId = "ConfigurationId";
        public const string XML_Configuration = "Configuration";
        public const string XML_Configurations = "Configurations";
        public const string XML_Controller = "Controller";
        public const string XML_Coupler = "Coupler";
        public const string XML_CouplerDevice = "CouplerDevice";
        public const string XML_CouplerId = "CouplerId";
        public const string XML_CouplerType = "CouplerType";
        public const string XML_CouplerEvent = "CouplerEvent";
        public const string XML_Couplers = "Couplers";
        public const string XML_Current = "Current";
        public const string XML_Dali = "Dali";
        public const string XML_DaliVersion = "DaliVersion";
        public const string XML_DaysOfWeek = "DaysOfWeek";
        public const string XML_DelayBeforeAction = "DelayBeforeAction";
        public const string XML_DescriptionProfessionalUnits = "DescriptionProfessionalUnits";
        public const string XML_DeviceIndex = "DeviceIndex";
        public const string XML_Device = "Device";
        public const string XML_Devices = "Devices";
        public const string XML_DeviceTypeInfo = "DeviceTypeInfo";
        public const string XML_DeviceTypeGeneric = "DeviceTypeGeneric";
        public const string XML_Display = "Display";
        public const string XML_DontChangeColorTemperature = "DontChangeColorTemperature";
        public const string XML_DontChangeLevel = "DontChangeLevel";
        public const string XML_DontChangeRGB = "DontChangeRGB";
        public const string XML_DownSwitchOnThreshold = "DownSwitchOnThreshold";
        public const string XML_DownSwitchOffThreshold = "DownSwitchOffThreshold";
        public const string XML_Enabled = "Enabled";
        public const string XML_Endless = "Endless";
        public const string XML_ErrorHoldOffTime = "ErrorHoldOffTime";
        public const string XML_Event = "Event";
        public const string XML_Events = "Events";
        public const string XML_EventStateSet = "EventStateSet";
        public const string XML_eBusDaliGatewayDisplayMode = "eBusDaliGatewayDisplayMode";
        public const string XML_FadeOutTimePir = "FadeOutTimePir";
        public const string XML_FadeTime = "FadeTime";
        public const string XML_FadeInTime = "FadeInTime";
        public const string XML_FadeOutTime = "FadeOutTime";
        public const string XML_FadeRate = "FadeRate";
        public const string XML_Flag = "Flag";
        public const string XML_Found = "Found";
        public const string XML_FeatureId = "FeatureId";
        public const string XML_FeatureMask = "FeatureMask";
        public const string XML_Features = "Features";
        public const string XML_Function = "Function";
        public const string XML_FunctionCondition = "FunctionCondition";
        public const string XML_GearType = "GearType";
        public const string XML_Green = "Green";
        public const string XML_Groups = "Groups";
        public const string XML_Height = "Height";
        public const string XML_ID = "ID";
        public const string XML_ID1 = "ID1";
        public const string XML_ID2 = "ID2";
        // Product
        public const string XML_IDHW = "IDHW";
        public const string XML_IdRef = "IdRef";
        public const string XML_IsChannel = "IsChannel";
        public const string XML_Items = "Items";
        // KNX
        public const string XML_KnxDevice = "XML_KnxDevice";
        public const string XML_KnxDevices = "XML_KnxDevices";
        // LAN
        public const string XML_LanInputDevice = "LanInputDevice";
        public const string XML_LanInputDevices = "LanInputDevices";
        public const string XML_LanOutputDevice = "LanOutputDevice";
        public const string XML_LanOutputDevices = "LanOutputDevices";

        public const string XML_Level = "Level";
        public const string XML_Levels = "Levels";
        public const string XML_LevelFailure = "LevelFailure";
        public const string XML_LevelFailureGlobal = "LevelFailureGlobal";
        public const string XML_LevelMax = "LevelMax";
        public const string XML_LevelMin = "LevelMin";
        public const string XML_LevelPhysMin = "LevelPhysMin";
        public const string XML_LevelPowerOn = "LevelPowerOn";
        public const string XML_LevelPowerOnGlobal = "LevelPowerOnGlobal";
        public const string XML_LevelType = "LevelType";
        public const string XML_LightLevel = "LightLevel";
        public const string XML_LightSensor = "LightSensor";
        public const string XML_LockTime = "LockTime";
        public const string XML_LogicEvents = "LogicEvents";
        public const string XML_Lux = "Lux";
        public const string XML_Master = "Master";
        public const string XML_MultiChannel = "MultiChannel";
        // Product
        public const string XML_NameHW = "NameHW";
        public const string XML_NumberOfChannels = "NumberOfChannels";
        public const string XML_Offset = "Offset";
        public const string XML_Others = "Others";
        public const string XML_Parent = "Parent";
        public const string XML_Picture = "Picture";
        public const string XML_PlugAndPlayType = "PlugAndPlayType";
        public const string XML_Port = "Port";
        public const string XML_PortNumber = "PortNumber";
        public const string XML_PostFix = "PostFix";
        public const string XML_PreFix = "PreFix";
        public const string XML_ProductName = "ProductName";
        public const string XML_RandomAddress = "RandomAddress";
        public const string XML_Red = "Red";
        public const string XML_Reduction = "Reduction";
        public const string XML_ReductionLimitEcg = "ReductionLimitEcg";
        public const string XML_ReductionLimitEcgValue = "ReductionLimitEcgValue";
        public const string XML_ReferenceBallast = "ReferenceBallast";
        public const string XML_Regulation = "Regulation";
        public const string XML_RegulationSettings = "RegulationSettings";
        public const string XML_RegulationGeometry = "RegulationGeometry";
        public const string XML_RegulationStart = "RegulationStart";
        public const string XML_RegulationStartCalculate = "RegulationStartCalculate";
        public const string XML_RegulationTolerance = "RegulationTolerance";
        public const string XML_RegulationSwitchLightOff = "RegulationSwitchLightOff";
        public const string XML_RegulationToleranceCount = "RegulationToleranceCount";
        public const string XML_RegulationDaylightCorrection = "RegulationDaylightCorrection";
        public const string XML_RegulationParam1 = "RegulationParam1";
        public const string XML_RegulationParam2 = "RegulationParam2";
        public const string XML_RegulationSetPoint = "RegulationSetPoint";
        public const string XML_RegulationItem = "RegulationItem";
        public const string XML_RegulationSensorResult = "RegulationSensorResult";
        public const string XML_RegulationArcPower255Prozent = "RegulationArcPower255Prozent";
        public const string XML_RelayNumber = "RelayNumber";
        public const string XML_RelayState = "RelayState";
        public const string XML_Resolution = "Resolution";
        public const string XML_RGB = "RGB";
        public const string XML_Room = "Room";
        public const string XML_Rooms = "Rooms";
        public const string XML_RoomGroup = "RoomGroup";
        public const string XML_RoomGroups = "RoomGroups";
        public const string XML_Scene = "Scene";
        public const string XML_SceneStepping = "SceneStepping";
        public const string XML_SceneInRoom = "SceneInRoom";
        public const string XML_ScenesInRoom = "ScenesInRoom";
        public const string XML_Sensor = "Sensor";
        public const string XML_SerialNumber = "SerialNumber";
        public const string XML_StateMask = "StateMask";
        public const string XML_Status = "Status";
        public const string XML_StoreLightLevel = "StoreLightLevel";
        public const string XML_Switch = "Switch";
        public const string XML_SwitchLinkage = "SwitchStatus";
        public const string XML_SwitchStatus = "SwitchStatus";
        public const string XML_SystemFailureLevel = "SystemFailureLevel";
        public const string XML_SystemEvents = "SystemEvents";
        public const string XML_Time = "Time";
        public const string XML_Timer = "Timer";
        public const string XML_Timers = "Timers";
        public const string XML_TxtId = "TxtId";
        public const string XML_Unit = "Unit";
        public const string XML_UnitInRoom = "UnitInRoom";
        public const string XML_UnitsInRoom = "UnitsInRoom";
        public const string XML_Units = "Units";
        public const string XML_UpSwitchOffThreshold = "UpSwitchOffThreshold";
        public const string XML_UpSwitchOnThreshold = "UpSwitchOnThreshold";
        public const string XML_Usage = "Usage";
        public const string XML_ValueType = "ValueType";
        public const string XML_WaitTime = "WaitTime";
        public const string XML_X = "X";
        public const string XML_Y = "Y";

        // Protokoll - DirectCall
        public const string XML_ProfessionalPwResetRequest = "XML_ProfessionalPwResetRequest";
        public const string XML_ProfessionalPwResetConfirm = "XML_ProfessionalPwResetConfirm";


        // Konfigurations-Datei
        // DALI-Commands
        public const int DALI_Broadcast = 0xFE;   // Zieladresse Broadcast
        public const int DALI_Cmd = 1;
        public const int DALI_Group = 128;
        public const int DALI_MaskAddress = 126;
        public const int DALI_MaskGroup = 30;
        public const int DALI_Terminate = 161;    // b10100001  160+0;  
        public const int DALI_Initialize = 165;    // 0xA5 = 0xA1 oder 0x4 
        public const int DALI_PhysicalSelection = 189;
        public const int DALI_Dtr = 0xA3;
        public const int DALI_EnableDeviceType = 193;
        public const int DALI_Dtr1 = 0xC3;
        public const int DALI_Dtr2 = 0xC5;
        public const int DALI_MemBank0LastAccessibleMin = 14;
        public const int DALI_IndexMemBank0LastAccessible = 0;
        public const int DALI_IndexMemBank0GTIN0 = 3;
        public const int DALI_IndexMemBank0GTIN1 = 4;
        public const int DALI_IndexMemBank0GTIN2 = 5;
        public const int DALI_IndexMemBank0GTIN3 = 6;
        public const int DALI_IndexMemBank0GTIN4 = 7;
        public const int DALI_IndexMemBank0GTIN5 = 8;
        public const int DALI_IndexMemBank0FirmwareMajor = 9;
        public const int DALI_IndexMemBank0FirmwareMinor = 10;
        public const int DALI_IndexMemBank0SerialByte1 = 11;
        public const int DALI_IndexMemBank0SerialByte2 = 12;
        public const int DALI_IndexMemBank0SerialByte3 = 13;
        public const int DALI_IndexMemBank0SerialByte4 = 14;

        // Coupler-Commands
        public const int DALI_Coupler_MemBank0LastAccessibleMin = 18;
        public const int DALI_Coupler_LowByteCmd = 0xC0;
        public const int DALI_Coupler_LowByteCmdSpecial = 0xFF;                                 // == 0xFF00
        public const int DALI_Coupler_SetDisplayValue = 195;
        public const int DALI_Coupler_QueryDisplayValue = 196;
        public const int DALI_Coupler_StoreConfigurationId = 197;
        public const int DALI_Coupler_IndexMemBank0LastAccessible = 0;
        public const int DALI_Coupler_IndexMemBank0GTIN0 = 3;
        public const int DALI_Coupler_IndexMemBank0GTIN1 = 4;
        public const int DALI_Coupler_IndexMemBank0GTIN2 = 5;
        public const int DALI_Coupler_IndexMemBank0GTIN3 = 6;
        public const int DALI_Coupler_IndexMemBank0GTIN4 = 7;
        public const int DALI_Coupler_IndexMemBank0GTIN5 = 8;
        public const int DALI_Coupler_IndexMemBank2GTIN0 = 3;
        public const int DALI_Coupler_IndexMemBank2GTIN1 = 4;
        public const int DALI_Coupler_IndexMemBank2GTIN2 = 5;
        public const int DALI_Coupler_IndexMemBank2GTIN3 = 6;
        public const int DALI_Coupler_IndexMemBank2GTIN4 = 7;
        public const int DALI_Coupler_IndexMemBank2GTIN5 = 8;
        public const int DALI_Coupler_IndexMemBank0FirmwareMajor = 9;
        public const int DALI_Coupler_IndexMemBank0FirmwareMinor = 10;
        public const int DALI_Coupler_IndexMemBank0SerialByte1 = 11;
        public const int DALI_Coupler_IndexMemBank0SerialByte2 = 12;
        public const int DALI_Coupler_IndexMemBank0SerialByte3 = 13;
        public const int DALI_Coupler_IndexMemBank0SerialByte4 = 14;
        public const int DALI_Coupler_IndexMemBank2SerialByte1 = 9;
        public const int DALI_Coupler_IndexMemBank2SerialByte2 = 10;
        public const int DALI_Coupler_IndexMemBank2SerialByte3 = 11;
        public const int DALI_Coupler_IndexMemBank2SerialByte4 = 12;
        public const int DALI_Coupler_IndexMemBank2SerialByte5 = 13;
        public const int DALI_Coupler_IndexMemBank2SerialByte6 = 14;
        public const int DALI_Coupler_IndexMemBank2SerialByte7 = 15;
        public const int DALI_Coupler_IndexMemBank2SerialByte8 = 16;

        public const int DALI_Coupler_IndexCurrentMaximum = 15;
        public const int DALI_Coupler_IndexDevicesInModule = 17;
        public const int DALI_Coupler_IndexDevice = 18;

        // Status-Bits:
        public const int DALI_Coupler_Status_Mask_Error = 0x01;
        public const int DALI_Coupler_Status_Mask_SignalGenerationEnabled = 0x02;
        public const int DALI_Coupler_Status_Mask_SilenceModeEnabled = 0x10;

        // Coupler-Commands

        public const int DALI_Coupler_C_IdentifyDevices = 12;

        public const int DALI_Coupler_C_EnableSignal = 39;
        public const int DALI_Coupler_C_DisableSignal = 40;
        public const int DALI_Coupler_C_StartSilenceMode = 41;
        public const int DALI_Coupler_C_StopSilenceMode = 42;

        public const int DALI_Coupler_C_QueryStatus = 144;
        public const int DALI_Coupler_C_QueryLampFailure = 146;
        public const int DALI_Coupler_C_QueryEnableSignal = 147;
        public const int DALI_Coupler_C_QuerySilenceMode = 148;
        public const int DALI_Coupler_C_QueryDTR = 152;
        public const int DALI_Coupler_C_QueryPlugAndPlayType = 153;
        public const int DALI_Coupler_C_QueryResolution = 155;
        public const int DALI_Coupler_C_QueryContentDtr1 = 156;
        public const int DALI_Coupler_C_QueryContentDtr2 = 157;
        public const int DALI_Coupler_C_QueryLockTime = 159;
        public const int DALI_Coupler_C_QueryShortAddress = 187;
        public const int DALI_Coupler_C_QueryActualInputValueHigh = 193;
        public const int DALI_Coupler_C_QueryActualInputValueLow = 194;


        public const int DALI_Coupler_C_QueryFeatureId = 158;
        public const int DALI_Coupler_C_QueryConfigurationId = 198;
        public const int DALI_Feature_Flag_ShortPress = 0x01;
        public const int DALI_Feature_Flag_LongPress = 0x08;
        public const int DALI_Feature_Flag_DoublePress = 0x40;
        public const int DALI_Button_Feature_Flag_Switch = 0x80;
        public const int DALI_Button_Config_Flag_Valid = 0x8000;
        public const int DALI_Button_Config_Mask_Valid = 0x80C9;
        public const int DALI_Encoder_Feature_Flag_ShortPressRight = 0x02;
        public const int DALI_Encoder_Feature_Flag_ShortPressLeft = 0x04;
        public const int DALI_Encoder_Feature_Flag_LongPressRight = 0x10;
        public const int DALI_Encoder_Feature_Flag_LongPressleft = 0x20;
        public const int DALI_Virtual_Feature_Flag = 0x40000000;

        // Coupler-Channel-Commands
        // byte[0]
        public const int DALI_C_CHN_QueryInputValueHigh = 0xC1;
        public const int DALI_C_CHN_QueryInputValueLow = 0xC2;
        public const int DALI_C_CHN_SetDisplayValue = 0xC3;
        public const int DALI_C_CHN_QueryDisplayValue = 0xC4;
        public const int DALI_C_CHN_StoreConfigurationID = 0xC5;
        public const int DALI_C_CHN_QueryConfigurationID = 0xC6;
        // byte[1]
        public const int DALI_C_CHN_QueryPlugAndPlayType = 0xC7;
        public const int DALI_C_CHN_QueryResolution = 0xC8;
        public const int DALI_C_CHN_QueryConfigurationFeature = 0xC9;
        public const int DALI_C_CHN_QueryChannelState = 0xCA;
        public const int DALI_C_CHN_QueryActiveMode = 0xCB;
        public const int DALI_C_CHN_QuerySignalMode = 0xCC;
        public const int DALI_C_CHN_QueryInputInTheLoop = 0xCD;
        public const int DALI_C_CHN_EnableActiveMode = 0xCE;
        public const int DALI_C_CHN_DisableActiveMode = 0xCF;
        public const int DALI_C_CHN_EnableSignalMode = 0xD0;
        public const int DALI_C_CHN_DisableSignalMode = 0xD1;

        // Professsional
        public const string T_Ext_DaliProfessionalConfig_v1 = "osrdpc";
        public const string T_Ext_DaliProfessionalConfig_v2 = "osrdpc";
        public const string T_Ext_DaliProfessionalConfigDebug_v1 = "Debug.Xml";
        // Syrovio
        public const string T_Ext_FlexConSolrodorConfig = "SolrodorConfig.xml";

        // UnitMagic
        // DateiTyp-Nmaen XML
        public const string XML_DaliUnitMagic = "DaliUnitMagic";
        // Dateiname
        public const string Name_UnitMagic = "Magic";

        // VirtualWiring
        // DateiTyp-Nmaen XML
        public const string XML_VirtualWiringFile = "VirtualWiring";
        public const string XML_Certificate = "certificate";
        public const string XML_PublicKey = "publicKey";
        public const string XML_PrivateKey = "privateKey";
        public const string XML_ServerCertificate = "ServerCertificate";
        // Container
        public const string XML_VirtualWiringItem = "VirtualWiringItem";
        public const string XML_VirtualWiringDevice = "VirtualWiringDevice";
        public const string XML_VirtualWiringDeviceContainer = "VirtualWiringDeviceContainer";
        public const string XML_ConnectionItem = "ConnectionItem";
        public const string XML_ConnectionDevice = "ConnectionDevice";
        public const string XML_ConnectionDeviceContainer = "ConnectionDeviceContainer";
        // Dateiname
        public const string Name_VirtualWiringItem = "Virtual Wiring Item";
        public const string Name_VirtualWiringDevice = "Virtual Wiring Device";
        public const string Name_VirtualWiringDeviceContainer = "Virtual Wiring Device Container";
        public const string Name_ConnectionItem = "Connection Item";
        public const string Name_ConnectionDevice = "Connection Device";
        public const string Name_ConnectionDeviceContainer = "Connection Device Container";
    }
}
