/*
 * Shared building blocks for a Windows Forms application. String constants name images, per-state
 * LED images and broadcast message types. Small wrappers read and write semicolon-separated CSV
 * files. A static registry maps an element name plus a state to an image key. A reflection routine
 * forces early static setup of marked classes, a data holder describes item-creation choices, and
 * a message object can deliver itself to a handler on a control's UI thread. The CSV writer keeps
 * flags between calls, so a separator or line break is written before the next item and never
 * after the last one.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using Common;

using DaliCommunication;
using System.ComponentModel;

namespace Common {
    /// <summary>
    /// Image keys as string constants. Lookups see only the string value, not the constant's name,
    /// so Map16_3 gives the key "map16_3" and Warning16_2 gives "Warning16-2".
    /// </summary>
    public class ImageId {
        public const string about16 = "about16";
        public const string AboutImg = "AboutImg";
        public const string AddNoiseEffect = "AddNoiseEffect";
        public const string ActionMapping = "ActionMapping";
        public const string AntiAliasingEnabledIcon = "AntiAliasingEnabledIcon";
        public const string Area = "Area";
        public const string ArrowAround16 = "ArrowAround16";
        public const string ArrowDown16 = "ArrowDown16";
        public const string ArrowUp16 = "ArrowUp16";
        public const string BannerImg = "BannerImg";
        public const string binary = "binary";
        public const string binarydiff = "binarydiff";
        public const string Blocked16 = "Blocked16";
        public const string Bottom = "Bottom";
        public const string BrightnessAndContrastAdjustment = "BrightnessAndContrastAdjustment";
        public const string Button16 = "Button16";
        public const string Button_Close = "Button_Close";
        public const string Button_Close_Cross = "Button_Close_Cross";
        public const string Button_Color = "Button_Color";
        public const string Button_Column = "Button_Column";
        public const string Button_Config = "Button_Config";
        public const string Button_ConfigLight = "Button_ConfigLight";
        public const string Button_Connect = "Button_Connect";
        public const string Button_Copy1 = "Button_Copy1";
        public const string Button_Copy2 = "Button_Copy2";
        public const string Button_Copy2Frame = "Button_Copy2Frame";
        public const string Button_Cut = "Button_Cut";
        public const string Button_DataBase = "Button_DataBase";
        public const string Button_DataBaseFolder = "Button_DataBaseFolder";
        public const string Button_Disconnect = "Button_Disconnect";
        public const string Button_DocumentMap = "Button_DocumentMap";
        public const string Button_Find1 = "Button_Find1";
        public const string Button_Find2 = "Button_Find2";
        public const string Button_FindNext1 = "Button_FindNext1";
        public const string Button_FindNext2 = "Button_FindNext2";
        public const string Button_FormAdd = "Button_FormAdd";
        public const string Button_Help = "Button_Help";
        public const string Button_ItemAdd = "Button_ItemAdd";
        public const string Button_ItemDelete = "Button_ItemDelete";
        public const string Button_Lan1 = "Button_Lan1";
        public const string Button_Layout = "Button_Layout";
        public const string Button_List1 = "Button_List1";
        public const string Button_List2 = "Button_List2";
        public const string Button_Magnifier = "Button_Magnifier";
        public const string Button_Maximize16 = "Button_Maximize16";
        public const string Button_Maximize16_2 = "Button_Maximize16_2";
        public const string Button_Minimize16 = "Button_Minimize16";
        public const string Button_Minimize16_2 = "Button_Minimize16_2";
        public const string Button_MoveFirst = "Button_MoveFirst";
        public const string Button_MoveLast = "Button_MoveLast";
        public const string Button_MoveNext1 = "Button_MoveNext1";
        public const string Button_MoveNext2 = "Button_MoveNext2";
        public const string Button_MovePrevious1 = "Button_MovePrevious1";
        public const string Button_MovePrevious2 = "Button_MovePrevious2";
        public const string Button_Network = "Button_Network";
        public const string Button_New1 = "Button_New1";
        public const string Button_New2 = "Button_New2";
        public const string Button_Note = "Button_Note";
        public const string Button_Open = "Button_Open";
        public const string Button_Open2 = "Button_Open";
        public const string Button_Paste1 = "Button_Paste1";
        public const string Button_Paste2 = "Button_Paste2";
        public const string Button_PowerOff = "Button_PowerOff";
        public const string Button_PowerOn = "Button_PowerOn";
        public const string Button_Print = "Button_Print";
        public const string Button_PrintPreview = "Button_PrintPreview";
        public const string Button_Record = "Button_Record";
        public const string Button_Redo = "Button_Redo";
        public const string Button_Refresh = "Button_Refresh";
        public const string Button_Replace = "Button_Replace";
        public const string Button_Report = "Button_Report";
        public const string Button_Save = "Button_Save";
        public const string Button_Save2 = "Button_Save";
        public const string Button_Search = "Button_Search";
        public const string Button_Selection = "Button_Selection";
        public const string Button_Setup = "Button_Setup";
        public const string Button_Sound = "Button_Sound";
        public const string Button_Stop = "Button_Stop";
        public const string Button_Undo = "Button_Undo";
        public const string Button_UserFemale = "Button_UserFemale";
        public const string Button_UserMale = "Button_UserMale";
        public const string Button_X_Empty1 = "Button_X_Empty1";
        public const string Button_X1 = "Button_X1";
        public const string Button_X2 = "Button_X2";
        public const string Calendar_scheduleHS = "Calendar_scheduleHS";
        public const string ChangeOrder = "ChangeOrder";
        public const string CheckLampFailure = "CheckLampFailure";
        public const string Clock_16 = "Clock_16";
        public const string ClockEvent = "ClockEvent";
        public const string ClockSwitch = "ClockSwitch";
        public const string CloneStampToolIcon = "CloneStampToolIcon";
        public const string Collapse9 = "Collapse9";
        public const string Compare5 = "Compare5";
        public const string CouplerInput = "CouplerInput";
        public const string Coupler16 = "Coupler16";
        public const string Constructors16 = "Constructors16";
        public const string Crown16 = "Crown16";
        public const string DaliPro = "DaliPro";
        public const string DALI_PRO_CONT_4_16 = "DALI_PRO_CONT_4_16";
        public const string DataTable16 = "DataTable16";
        public const string DeletConnection = "DeletConnection";
        public const string diff_inline_btn = "diff_inline_btn";
        public const string DividingWall_Off = "DividingWall_Off";
        public const string DividingWall_On = "DividingWall_On";
        public const string Draw16 = "Draw16";
        public const string EcgTransSmall = "EcgTransSmall";
        public const string edging = "edging";
        public const string Effect_RGB = "Effect_RGB";
        public const string Effect_DaylightSimulation = "Effect_DaylightSimulation";
        public const string Equal = "Equal";
        public const string Encoder16 = "Encoder16";
        public const string Encoder16_2 = "Encoder16_2";
        public const string Encoder16_3 = "Encoder16_3";
        public const string Error16 = "Error16";
        public const string Events16 = "Events16";
        public const string Exit16 = "Exit16";
        public const string Expand9 = "Expand9";
        public const string Fields16 = "Fields16";
        public const string GearWheel16 = "GearWheel16";
        public const string Group16 = "Group16";
        public const string Groups16_1 = "Groups16_1";
        public const string Groups16_2 = "Groups16_2";
        public const string Flag_Bulgarian = "Flag_Bulgarian";
        public const string Flag_Chinese = "Flag_Chinese";
        public const string Flag_Croatian = "Flag_Croatian";
        public const string Flag_Czech = "Flag_Czech";
        public const string Flag_Dutch = "Flag_Dutch";
        public const string Flag_English = "Flag_English";
        public const string Flag_Estonian = "Flag_Estonian";
        public const string Flag_French = "Flag_French";
        public const string Flag_German = "Flag_German";
        public const string Flag_GermanBavarian = "Flag_GermanBavarian";
        public const string Flag_Hungarian = "Flag_Hungarian";
        public const string Flag_Italian = "Flag_Italian";
        public const string Flag_Latvian = "Flag_Latvian";
        public const string Flag_Lithuanian = "Flag_Lithuanian";
        public const string Flag_Polish = "Flag_Polish";
        public const string Flag_Portuguese = "Flag_Portuguese";
        public const string Flag_Romanian = "Flag_Romanian";
        public const string Flag_Russian = "Flag_Russian";
        public const string Flag_Serbian = "Flag_Serbian";
        public const string Flag_Slovacian = "Flag_Slovacian";
        public const string Flag_Slovenian = "Flag_Slovenian";
        public const string Flag_Spanish = "Flag_Spanish";
        public const string Flag_Swedish = "Flag_Swedish";
        public const string Flag_Turkish = "Flag_Turkish";
        public const string Flag_Ukrainian = "Flag_Ukrainian";
        public const string help16 = "help16";
        public const string HideTree = "HideTree";
        public const string HideTree16 = "HideTree16";
        public const string Home16 = "Home16";
        public const string Horizontal = "Horizontal";
        public const string KNX_logo32 = "KNX_logo32";
        public const string KNX_In = "KNX_In";
        public const string KNX_Out = "KNX_Out";
        public const string Interfaces16 = "Interfaces16";
        public const string lastdiff_btn = "lastdiff_btn";
        public const string LanApp = "LanApp";
        public const string LanImport = "LanImport";
        public const string LanTest = "LanTest";
        public const string Ledblue16 = "Ledblue16";
        public const string Leddarkgray16 = "Leddarkgray16";
        public const string Ledgreen16 = "Ledgreen16";
        public const string LedBlack16 = "LedBlack16";
        public const string LedBlack162 = "LedBlack16";
        public const string Ledlightblue16 = "Ledlightblue16";
        public const string Ledlightgray16 = "Ledlightgray16";
        public const string Ledlightgreen16 = "Ledlightgreen16";
        public const string Ledpurple16 = "Ledpurple16";
        public const string Ledorange16 = "Ledorange16";
        public const string Ledred16 = "Ledred16";
        public const string Ledyellow16 = "Ledyellow16";
        public const string LightBulb16 = "LightBulb16";
        public const string LightBulb161 = "LightBulb161";
        public const string LightBulb162 = "LightBulb162";
        public const string LightBulb163 = "LightBulb163";
        public const string LightLevel16 = "LightLevel16";
        public const string Left = "Left";
        public const string LevelMonitor = "LevelMonitor";
        public const string LevelMonitorIntern = "LevelMonitorIntern";
        public const string Lightning = "Lightning";
        public const string LocalisationDevice = "LocalisationDevice";
        public const string MainCollapse13 = "MainCollapse13";
        public const string MainExpand13 = "MainExpand13";
        public const string Map16_3 = "map16_3";
        public const string MenuHelpSendFeedbackIcon = "MenuHelpSendFeedbackIcon";
        public const string Method16 = "Method16";
        public const string NewGroupUnused = "NewGroupUnused";
        public const string ok16 = "ok16";
        public const string Object1 = "Object1";
        public const string Object2 = "Object2";
        public const string Object3 = "Object3";
        public const string Object4 = "Object4";
        public const string Object5 = "Object4";
        public const string Object1_16 = "Object1_16";
        public const string Object2_16 = "Object2_16";
        public const string Object3_16 = "Object3_16";
        public const string Object4_16 = "Object4_16";
        public const string Object5_16 = "Object5_16";
        public const string open16 = "open16";
        public const string Syrovio = "Syrovio";
        public const string Syrovio17 = "Syrovio17";
        public const string syrovio = "syrovio";
        public const string PencilToolIcon = "PencilToolIcon";
        public const string PencilSketchEffectIcon = "PencilSketchEffectIcon";
        public const string print16 = "print16";
        public const string Prop16 = "Prop16";
        public const string Relay16 = "Relay16";
        public const string RegulationSetUpLight = "RegulationSetUpLight";
        public const string RemoteConnect = "RemoteConnect";
        public const string RemoteConnectExtern = "RemoteConnectExtern";
        public const string Right = "Right";
        public const string Room16 = "Room16";
        public const string save16 = "save16";
        public const string SaveImg = "SaveImg";
        public const string Sensor16_1 = "Sensor16_1";
        public const string SeriousWarning16 = "SeriousWarning16";
        public const string Setting16 = "Setting16";
        public const string SettingImg = "SettingImg";
        public const string SettingsIcon = "SettingsIcon";
        public const string Sequence = "Sequence";
        public const string Sequences = "Sequences";
        public const string SetInactive = "SetInactive";
        public const string SingleInput = "SingleInput";
        public const string SinglePerson = "SinglePerson";
        public const string SharpenEffect = "SharpenEffect";
        public const string ShowTree = "ShowTree";
        public const string ShowTree16 = "ShowTree16";
        public const string SliderLevel = "SliderLevel";
        public const string SliderRgb = "SliderRgb";
        public const string SliderTunableWhite = "SliderTunableWhite";
        public const string Sun16 = "Sun16";
        public const string Switch16 = "Switch16";
        public const string Top = "Top";
        public const string Transparent16 = "Transparent16";
        public const string TreeCode = "TreeCode";
        public const string TreeLeaf = "TreeLeaf";
        public const string TreeRoot = "TreeRoot";
        public const string Vertical = "Vertical";
        public const string Units16 = "Units16";
        public const string UserDraw16 = "UserDraw16";
        public const string View16 = "View16";
        public const string XSDSchema_GoToGraphViewCmd2 = "XSDSchema_GoToGraphViewCmd2";
        public const string XSDSchema_GraphTopToBtm = "XSDSchema_GraphTopToBtm";
        public const string XSDSchema_GraphTopToBtm2 = "XSDSchema_GraphTopToBtm2";
        public const string ZoomBlurEffect = "ZoomBlurEffect";

        public const string Warning16 = "Warning16";
        public const string Warning16_2 = "Warning16-2";
        public const string ZoomHS = "ZoomHS";
    } // ImageId


    /// <summary>
    /// Maps display states onto the LED image keys of ImageId. Several states share one image: Ok
    /// and Ready both resolve to Ledyellow16, Error and ActionError to Ledred16, and NotUsed,
    /// ActionOk and DeviceOk to Ledgreen16. Changing one constant here changes every state that
    /// refers to the same ImageId entry only if that entry is edited, not this line.
    /// </summary>
    public class TypeStateImageName {
        public const string Nothing = "";
        public const string Ok = ImageId.Ledyellow16;
        public const string OkLight = ImageId.Ledorange16;
        public const string Error = ImageId.Ledred16;
        public const string ErrorLight = ImageId.Leddarkgray16;
        public const string Disabled = ImageId.Leddarkgray16;
        public const string DisabledUsed = ImageId.LedBlack16;
        public const string DisabledLight = ImageId.Ledlightgray16;
        public const string VirtualLight = ImageId.Ledpurple16;
        public const string SomeDisabled = ImageId.Ledlightgray16;
        public const string Info = ImageId.Ledblue16;
        public const string Ready = ImageId.Ledyellow16;
        public const string NotUsed = ImageId.Ledgreen16;
        public const string Broadcast = ImageId.Ledblue16;
        public const string ActionOk = ImageId.Ledgreen16;
        public const string ActionError  = ImageId.Ledred16;
        public const string DeviceOk = ImageId.Ledgreen16;
    } // TypeStateImageName


    // CSV-Files:
    public class ExcelCsvWriter {
        /// <summary>
        /// Underlying stream. Close sets it to null, so it is only usable while isOpen is true.
        /// </summary>
        private StreamWriter file;
        /// <summary>
        /// Set only by a successful Open and cleared by Close. WriteItem and NewLine do nothing
        /// while it is false.
        /// </summary>
        public bool isOpen = false;
        /// <summary>
        /// True from a successful Open until the first WriteItem. It decides that the first item
        /// gets neither a separator nor a line break in front of it.
        /// </summary>
        public bool empty = false;
        /// <summary>
        /// Pending row break. NewLine sets it and the next WriteItem after the first item consumes
        /// it, so the break is written only when another item follows.
        /// </summary>
        public bool newLine = false;

        /// <summary>
        /// Creates or overwrites the file, because append is false.
        /// </summary>
        public bool Open(string fileNamePath) {
            return Open(fileNamePath, false);
        }

        /// <summary>
        /// Close comes first, so a file already open in this writer is flushed and released before
        /// the field is replaced. Any exception from creating the stream (bad path, no access, file
        /// locked) is swallowed and reported only as a false return. empty is reset to true even
        /// when appending, so the first new item is written straight after the file's existing last
        /// character, with no separator or break.
        /// </summary>
        public bool Open(string fileNamePath, bool parAppend) {
            Close();
            try {
                file = new StreamWriter(fileNamePath, parAppend);
                isOpen = true;
                empty = true;
            }
            catch {
                isOpen = false;
            }
            return isOpen;
        }

        /// <summary>
        /// On Cancel it returns false and leaves the writer's current state untouched. A file that
        /// was already open stays open, because Open and its Close only run on OK.
        /// </summary>
        public bool OpenByDialog() {
            SaveFileDialog saveFileDialog;

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save as Excel-csv file";
            saveFileDialog.Filter = "Excel (*.csv)|*.csv";
            saveFileDialog.DefaultExt = "csv";
            if(saveFileDialog.ShowDialog() == DialogResult.OK) {
               return Open(saveFileDialog.FileName);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Can be called repeatedly or before any Open. Flush pushes buffered text to disk before
        /// closing. Errors during flush or close are swallowed, and isOpen still ends up false.
        /// </summary>
        public void Close() {
            try {
                if(isOpen) {
                    file.Flush();
                    file.Close();
                }
                file = null;
            }
            catch {}
            isOpen = false;
        }

        /// <summary>
        /// Writes one cell. The first item after Open is written bare. After that, each item is
        /// prefixed by a line break if NewLine was called since the previous item, otherwise by
        /// ";". Example: WriteItem("a"), WriteItem("b"), NewLine(), WriteItem("c") produces "a;b",
        /// a line break, then "c". Items are written as given, without quoting, so text containing
        /// ';' will be split into more columns by ExcelCsvReader.
        /// </summary>
        public void WriteItem(string s) {
            if(!isOpen) {
                return;
            }
            if(!empty) {
                if(newLine) {
                    file.Write(file.NewLine + s);
                    newLine = false;
                }
                else {
                    file.Write(";" + s);
                }
            }
            else {
                // A NewLine call made before the first item is dropped here, so the file never
                // starts with an empty row.
                file.Write(s);
                newLine = false;
            }
            empty = false;
        }

        /// <summary>
        /// Only records that the next item starts a new row. Calling it twice in a row still yields
        /// a single break, and a NewLine after the last item writes nothing at all.
        /// </summary>
        public void NewLine() {
            if(!isOpen) {
                return;
            }
            newLine = true;
        }
    } // ExcelCvs-Writer

    /// <summary>
    /// Reads a text file line by line and splits each line on a separator, the counterpart of
    /// ExcelCsvWriter's ';' format.
    /// </summary>
    public class ExcelCsvReader {
        private StreamReader file;
        public bool isOpen = false;

        public bool Open(string fileNamePath) {

            // Releases any file this reader already holds before opening a new one. On failure,
            // isOpen is false and the stream is null.
            Close();
            try {
                file = new StreamReader(fileNamePath, Encoding.UTF8);
                isOpen = true;
            }
            catch {
                isOpen = false;
            }
            return isOpen;
        }

        /// <summary>
        /// Cancel returns false and leaves an already open file open. OK replaces it through Open.
        /// </summary>
        public bool OpenByDialog() {
            OpenFileDialog openFileDialog;

            openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Load as Excel-csv file";
            openFileDialog.Filter = "Excel (*.csv)|*.csv";
            openFileDialog.DefaultExt = "csv";
            if(openFileDialog.ShowDialog() == DialogResult.OK) {
               return Open(openFileDialog.FileName);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Safe to call twice. Errors while closing are swallowed, and isOpen is reset regardless.
        /// </summary>
        public void Close() {
            try {
                if(isOpen) {
                    file.Close();
                }
                file = null;
            }
            catch {}
            isOpen = false;
        }

        /// <summary>
        /// Uses ';' to match what ExcelCsvWriter writes.
        /// </summary>
        public string[] ReadLine() {
            return ReadLine(';');
        }

        /// <summary>
        /// Returns null both at end of file and on any read error, including when no file is open:
        /// the null stream throws, and the exception is caught. A caller therefore cannot tell the
        /// end of the data from a failure. The split has no quote handling: "1;2;3" gives three
        /// fields, and a quoted value containing the separator is also cut apart.
        /// </summary>
        public string[] ReadLine(char parSeparator) {

            try {
                string s = file.ReadLine();
                if(s == null) {
                    return null;
                }
                else {
                    return s.Split(parSeparator);
                }
            }
            catch {}
            return null;
        }
    } // ExcelCsv-Reader


    /// <summary>
    /// Process-wide registry of image keys, shared through one static list with no locking. Before
    /// the first Add the list is null, and every GetKey returns null.
    /// </summary>
    public class ImageKeyProvider {
        protected static List<ImageKeyInfo> data;

        public static void Add(ImageKeyInfo info) {
            if(data == null) {
                data = new List<ImageKeyInfo>();
            }

            // The uniqueness check looks at elementXmlName and elementState together, so the first
            // registration for a pair wins and later Adds for the same pair are silently dropped.
            // The same name with a different state is stored as a separate entry.
            if(GetKey("", info.elementXmlName, info.elementState) == null) {
                data.Add(info);
            }
        }

        /// <summary>
        /// Linear search in insertion order. It returns the ImageKey of the first entry whose name
        /// and state both equal the arguments (string equality, case-sensitive), or null when
        /// nothing matches.
        /// </summary>
        public static string GetKey(string controlTyp, string elementXmlName, string elementState) {
            if(data != null) {
                foreach(ImageKeyInfo entry in data) {
                    if(entry.elementXmlName == elementXmlName && entry.elementState == elementState) {
                        return entry.ImageKey;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same matching as the other overload. When isExpanded is true and the entry has an
        /// expanded key, that key is returned; otherwise the normal key is. Example: an entry
        /// registered with ("Group", "ok", "A", "B") gives "B" for isExpanded true and "A" for
        /// false, while an entry without an expanded key gives its ImageKey either way.
        /// </summary>
        public static string GetKey(string controlTyp, string elementXmlName, string elementState, Boolean isExpanded) {
            if(data != null) {
                foreach(ImageKeyInfo entry in data) {
                    if(entry.elementXmlName == elementXmlName && entry.elementState == elementState) {
                        if(isExpanded && entry.ImageKeyIsExpanded != null) {
                            return entry.ImageKeyIsExpanded;
                        }
                        return entry.ImageKey;
                    }
                }
            }
            return null;
        }
    }



    /// <summary>
    /// One registry entry for ImageKeyProvider: the element name and state it matches on, plus the
    /// image keys to show.
    /// </summary>
    public class ImageKeyInfo {
        public string elementXmlName;
        public string elementState;
        public string ImageKey;
        /// <summary>
        /// Null means there is no separate image for the expanded state, and GetKey falls back to
        /// ImageKey.
        /// </summary>
        public string ImageKeyIsExpanded = null;

        public ImageKeyInfo(string elementXmlName, string elementState, string ImageKey) {
            this.elementXmlName = elementXmlName;
            this.elementState = elementState;
            this.ImageKey = ImageKey;
        }

        public ImageKeyInfo(string elementXmlName, string elementState, string ImageKey, string ImageKeyIsExpanded) {
            this.elementXmlName = elementXmlName;
            this.elementState = elementState;
            this.ImageKey = ImageKey;
            this.ImageKeyIsExpanded = ImageKeyIsExpanded;
        }

        public override string ToString()	{
            StringBuilder s = new StringBuilder();
            s.Append(ImageKey);
            if(elementState != null) {
                s.Append(" - ");
                s.Append(elementState);
            }
            s.Append(elementXmlName);
            if(elementState != null) {
                s.Append(" (");
                s.Append(elementXmlName);
                s.Append(")");
            }
            return ImageKey;
        }
    } // ImageKeyInfo




    /// <summary>
    /// Marks a class whose static fields of its own type should be read at startup by Initialise.
    /// It can only be applied to classes, and only once per class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class InitOnLoad : Attribute {
        /// <summary>
        /// Find all classes which have been marked as InitOnLoad, 
        /// then find all of the static fields in those classes 
        /// which are of the same type of the class containing them, 
        /// and initialise them. 
        /// </summary>
        public static void Initialise() {
            // Works in two passes: first it gathers every marked type from every assembly loaded
            // at the time of the call, then it walks their fields. Assemblies loaded later are not
            // scanned.
            List<Type> types = new List<Type>();
            foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                // GetTypes can throw, for example ReflectionTypeLoadException when an assembly has
                // types that cannot be loaded. Nothing here catches it, so the exception reaches
                // the caller and the remaining types are not processed.
                foreach(Type type in assembly.GetTypes()) {
                    // With inherit set to false, a subclass of a marked class is only picked up if
                    // it carries the attribute itself.
                    if(type.GetCustomAttributes(typeof(InitOnLoad), false).Length > 0) {
                        types.Add(type);
                    }
                }
            }

            foreach(Type type in types) {
                // Without DeclaredOnly or FlattenHierarchy, only static fields declared in the
                // marked class itself are returned, both public and private.
                FieldInfo [] fields = type.GetFields(BindingFlags.Static |
                    BindingFlags.Public       | BindingFlags.NonPublic);
                foreach(FieldInfo field in fields) {
                    // Only fields whose type is exactly the containing class qualify, not fields
                    // of a base or derived type. Reading such a field runs the class's static
                    // initialisation, so instances held in self-typed static fields are created
                    // now rather than on first use. The value itself is discarded.
                    if(field.FieldType == type) {
                        field.GetValue(null);
                    } 
                }
            }
        } // Initialise

    }  // InitOnLoad 




    /// <summary>
    /// Describes one entry of a creation choice: either a device with its class, identifier,
    /// display text and count limits, or a category heading that only carries text.
    /// </summary>
    public class InstanceCreateHelperItem {
        public enum TypeCreateHelperItem { 
                                           Device,
                                           Category
                                         }
        /// <summary>
        /// The device constructors never set this, so they leave it at the enum's first value,
        /// Device. Only the text-only constructor makes a Category.
        /// </summary>
        public TypeCreateHelperItem itemType;
        public string text;
        public string xmlName;
        public DeviceDataProviderItem.DeviceClass deviceClass;
        public string gtin;
        /// <summary>
        /// Used as given. The constructors don't check that defaultCount lies between 0 and
        /// maxCount, and the Category constructor keeps 1 and 10.
        /// </summary>
        public int defaultCount = 1;
        public int maxCount = 10;
        /// <summary>
        /// No constructor sets it, so it starts at 0.
        /// </summary>
        public int count;
        public string parameter = null;
        public object extraContainer;
        public InstanceCreateHelperItem(string parXmlName, DeviceDataProviderItem.DeviceClass parDeviceClass, string parGtin, string parText, int parDefaultCount, int parMaxCount) {
            xmlName = parXmlName;
            deviceClass = parDeviceClass;
            gtin = parGtin;
            text = parText;
            defaultCount = parDefaultCount;
            maxCount = parMaxCount;
        }

        public InstanceCreateHelperItem(string parXmlName, DeviceDataProviderItem.DeviceClass parDeviceClass, string parGtin, string parText, int parDefaultCount, int parMaxCount, object parExtraContainer) {
            xmlName = parXmlName;
            deviceClass = parDeviceClass;
            gtin = parGtin;
            text = parText;
            defaultCount = parDefaultCount;
            maxCount = parMaxCount;
            extraContainer = parExtraContainer;
        }

        /// <summary>
        /// Overload choice decides which field receives the last argument: a string lands in
        /// parameter, any other object in extraContainer. A literal null also picks this overload,
        /// because string is the more specific type.
        /// </summary>
        public InstanceCreateHelperItem(string parXmlName, DeviceDataProviderItem.DeviceClass parDeviceClass, string parGtin, string parText, int parDefaultCount, int parMaxCount, string parParameter) {
            xmlName = parXmlName;
            deviceClass = parDeviceClass;
            gtin = parGtin;
            text = parText;
            defaultCount = parDefaultCount;
            maxCount = parMaxCount;
            parameter = parParameter;
        }

        public InstanceCreateHelperItem(string parText) {
            itemType = TypeCreateHelperItem.Category;
            text = parText;
        }

    } // InstanceCreateHelperItem

    /// <summary>
    /// String codes naming kinds of broadcast message. The trailing comments describe what the Data
    /// slots carry for some of them.
    /// </summary>
    public class TypeBroadcastMessage {
        // BroadcastMessage-Type
        public const string Nothing = "nothing";   // no information

        public const string ActualDaliUnit = "actualDaliUnit";  // new actual daliUnit
        public const string SelectDaliUnit = "selectDaliUnit";  // select new daliUnit
        public const string SelectDaliUnit_Lan = "selectDaliUnit_Lan";  // select new daliUnit from LAN-Scan
        public const string SelectControlGearContainer = "selectControlGearContainer"; // selected ControlGear-Container Data1=Group/Config(string) Data2=GroupNr|ConfigNr (int) Data4=tree
        public const string SelectControlGearContainerPort = "selectControlGearContainerPort"; // selected ControlGear-Container Port 
        public const string SelectControlGearGroupContainer = "selectControlGearGroupContainer"; // selected ControlGear-Group-Container Data1=Group/Config(string) Data2=GroupNr|ConfigNr (int) Data4=tree
        public const string SelectControlGearConfigGroupContainer = "selectControlGearConfigGroupContainer"; // selected ControlGear-Config-Group-Container Data1=Group/Config(string) Data2=GroupNr|ConfigNr (int) Data4=tree
        public const string SelectControlGearGroup = "selectControlGearGroup"; 
        public const string SelectControlGearConfigGroup = "selectControlGearConfigGroup";
        public const string SelectControlGear = "selectControlGear"; 
        public const string SelectControlGearConfig = "selectControlGearConfig";
        public const string SelectDeviceTitel = "selectDeviceTitel"; 
        public const string SelectDaliItem = "selectDaliItem"; // Data1=XmlName, Data2=GroupNr|ConfigNr (int), Data3=device (Device), Data4=tree
        public const string SelectControlGearConfigContainer = "selectControlGearConfigContainer";
        public const string SelectInputChannel = "selectInputChannel";
        public const string SpyStartRecord = "spyStartRecord";
        public const string SpyStopRecord = "spyStopRecord";
        public const string GlobalAccessValueChange = "globalAccessValueChange";
        public const string UpdateRtc = "updateRtc";  // new global RTC value 
        public const string FirmwareUpdateDaliUnitStart = "firmwareUpdateDaliUnitStart";
        public const string FirmwareUpdateDaliUnitStop = "firmwareUpdateDaliUnitStop";
        // AppApplication-Input/Output-Container
        public const string ActualAppApplicationContainer = "actualAppApplicationContainer";
        public const string ActualAppApplication = "actualAppApplication";
        public const string SelectAppApplication = "selectAppApplication";
        public const string SelectAppApplication_Dali = "selectAppApplication_Dali";   // Data1=ID, Data2=Address
        public const string SelectAppApplication_Lan = "selectAppApplication_Lan";
        public const string SelectAppApplication_Knx = "selectAppApplication_Knx";
        public const string SelectAppApplication_Control = "selectAppApplication_Control";
        public const string SelectAppApplication_Option = "selectAppApplication_Option";
        public const string SelectAppApplication_Rtc = "selectAppApplication_Rtc"; 
        public const string SelectAppApplication_App = "selectAppApplication_App";
        public const string SelectAppInput = "selectAppInput";
        public const string SelectAppInputContainer = "selectAppInputContainer";
        public const string SelectAppInputContainer_Knx = "selectAppInputContainer_Knx"; 
        public const string SelectAppAction = "selectAppAction";
        public const string SelectAppOutput = "selectAppOutput";
        public const string SelectAppOutputContainer = "selectAppOutputContainer";
        public const string SelectAppOutputContainer_Gear = "selectAppOutputContainer_Gear";
        public const string SelectAppOutputContainer_Lan = "selectAppOutputContainer_Lan";
        public const string SelectAppOutputContainer_Knx = "selectAppOutputContainer_Knx";
        public const string SelectAppDeviceTitel = "selectAppDeviceTitel"; 
        public const string SelectArea = "selectArea";
        public const string SelectViewBoxRegion = "selectViewBoxRegion";
        public const string SelectViewBoxRegionContainer = "selectViewBoxRegionContainer";
        public const string SelectActionMapping = "selectActionMapping";
        public const string SelectActionMappingAction = "selectActionMappingAction";
        public const string SelectActionMappingActionDesignInput = "selectActionMappingActionDesignInput";
        public const string SelectActionMappingActionDesignOutput = "selectActionMappingActionDesignOutput";
        public const string SelectScene = "selectScene"; 
        public const string SelectAppLanAccessDataContainer= "selectAppLanAccessDataContainer";
        public const string SelectAppLanAccessData = "selectAppLanAccessData";
        public const string SelectAppLanInput = "selectAppLanInput";
        public const string SelectAppLanOutput = "selectAppLanOutput";
        public const string SelectAppLanAppView = "selectAppLanAppView";
        public const string SuspendStart = "suspendStart";
        public const string SuspendStop = "suspendStop";
        public const string GoOn = "goOn";
    } // TypeBroadcastMessage


    /// <summary>
    /// A message with a sender, a string type and four untyped payload slots. Receivers have to
    /// know from Type what each Data slot holds and cast it themselves.
    /// </summary>
    public class BroadcastMessage {
        private object sender;
        private string type;
        private object data1;
        private object data2;
        private object data3;
        private object data4;
        public object Sender {
            get { return sender; }
            set { sender = value; }
        }
        public string Type {
            get { return type; }
            set { type = value; }
        }
        public object Data1 {
            get { return data1; }
            set { data1 = value; }
        }
        /// <summary>
        /// Unboxing only succeeds when Data1 holds a boxed int. A null, a boxed long or the string
        /// "5" all fail, the exception is caught, and the result is 0. A genuine 0 and a failed
        /// read therefore look the same.
        /// </summary>
        public int Data1_Int {
            get {
                int ret = 0;
                try {
                    ret = (int)Data1;
                }
                catch {}
                return ret;
            }
        }
        public object Data2 {
            get { return data2; }
            set { data2 = value; }
        }
        public object Data3 {
            get { return data3; }
            set { data3 = value; }
        }
        public object Data4 {
            get { return data4; }
            set { data4 = value; }
        }
        /// <summary>
        /// For filling the message through its properties. Every slot starts as null.
        /// </summary>
        public BroadcastMessage() {}
        /// <summary>
        /// Leaves Data4 null.
        /// </summary>
        public BroadcastMessage(object sender, string type, object parData1, object parData2, object parData3) {
            this.sender = sender;
            this.type = type;
            data1 = parData1;
            data2 = parData2;
            data3 = parData3;
        }
        public BroadcastMessage(object sender, string type, object parData1, object parData2, object parData3, object parData4) {
            this.sender = sender;
            this.type = type;
            data1 = parData1;
            data2 = parData2;
            data3 = parData3;
            data4 = parData4;
        }
        /// <summary>
        /// Runs eventHandler with this message as its first argument, on the control's UI thread
        /// when called from another thread. Invoke is synchronous: the calling thread blocks until
        /// the handler has finished on the UI thread. With a null control, or when no marshalling
        /// is needed, the handler runs directly on the current thread. Every exception is
        /// swallowed, whether thrown by the handler or by Invoke itself (for example when the
        /// control's handle does not exist). In that case the handler may simply not run, and the
        /// caller is not told.
        /// </summary>
        public void InvokeHelper(Control control, BroadcastMessageInvokeHandler eventHandler, EventArgs e) {
            if(eventHandler != null) {
                try {
                    if(control != null && control.InvokeRequired) {
                        // Wraps the handler in a new delegate of the same type so that
                        // Control.Invoke can call it with the argument array { this, e }.
                        BroadcastMessageInvokeHandler handler = new BroadcastMessageInvokeHandler(eventHandler.Invoke);
                        control.Invoke(handler, new object[] { this, e });
                    }
                    else {
                        eventHandler.Invoke(this, e);
                    }
                }
                catch {}
            }
        }
    } // BroadcastMessage
}//namespace Common
