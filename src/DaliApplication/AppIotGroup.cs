/*
 * Defines the IoT element types: emergency light profile, GTIN title, function id, effect, scene,
 * light group and property group, each built on ElementDataItems. Each class keeps one static
 * descriptor list, which its InitClass builds only while it is still null. Each constructor calls
 * Init, which looks descriptors up in that list by name, wraps them in typed Valid* values bound
 * to the instance and appends them to dataItems. FillDataItemDiscriptorList adds either a short
 * default set or the whole static list when the depth is in range, then always calls the base
 * class. AppIotLightGroup also holds scene, effect and function-id containers as children, and
 * AppIotPropertyGroup can compare itself with a property id container and copy from one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Common;

namespace DaliApplication
{
    /// <summary>
    /// Mirrors an AppEmergencyLightProfil as validated data items: test intervals, test flags, the
    /// test window start, and start date, time and auto settings for the function and duration
    /// tests.
    /// </summary>
    public class AppIotEmergencyLightProfil : ElementDataItems
    {
        /// <summary>
        /// One descriptor list is shared by all instances of this class. It is filled on first use
        /// by InitClass and read by Init and FillDataItemDiscriptorList.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16          id;
        public ValidByte            functionTestInterval;
        public ValidByte            durationTestIntervalMonth;
        public ValidByte            durationTestIntervalDays;
        public ValidBool            functionTest;
        public ValidBool            durationTest;
        public ValidInt16           testWindowStartHour;
        public ValidInt16           testWindowStartMinute;
        public ValidBool            functionTestStartTimeEnabled;
        public ValidBool            functionTestStartFirstAuto;
        public ValidString          functionTestStartDate;
        public ValidString          functionTestStartTime;
        public ValidBool            durationTestStartTimeEnabled;
        public ValidBool            durationTestStartFirstAuto;
        public ValidString          durationTestStartDate;
        public ValidString          durationTestStartTime;

        /// <summary>
        /// The null check means only the first call builds the list, so the call that every
        /// constructor makes through Init does not add entries twice. Init finds descriptors here
        /// by name, so a new data item needs an entry in this list.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("functionTestInterval", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTestIntervalMonth", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTestIntervalDays", 150));
                dataItemList.list.Add(new DataItemDiscriptor("functionTest", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTest", 150));
                dataItemList.list.Add(new DataItemDiscriptor("testWindowStartHour", 150));
                dataItemList.list.Add(new DataItemDiscriptor("testWindowStartMinute", 150));
                dataItemList.list.Add(new DataItemDiscriptor("testWindowEndHour", 150));
                dataItemList.list.Add(new DataItemDiscriptor("testWindowEndMinute", 150));
                dataItemList.list.Add(new DataItemDiscriptor("functionTestStartTimeEnabled", 150));
                dataItemList.list.Add(new DataItemDiscriptor("functionTestStartFirstAuto", 150));
                dataItemList.list.Add(new DataItemDiscriptor("functionTestStartDate", 150));
                dataItemList.list.Add(new DataItemDiscriptor("functionTestStartTime", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTestStartTimeEnabled", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTestStartFirstAuto", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTestStartDate", 150));
                dataItemList.list.Add(new DataItemDiscriptor("durationTestStartTime", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        /// <summary>
        /// InitClass must run first because every lookup below reads the static list. Each value is
        /// created bound to this element and appended to dataItems in the order of these calls.
        /// Each new instance gets its own set of value objects.
        /// </summary>
        public void Init()
        {
            InitClass();

            // xmlName and name are inherited fields. Each class in this file assigns its own pair
            // in Init.
            xmlName = "EmergencyLightProfile";
            name = "IoT Emergency Light Profil";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            functionTestInterval = new ValidByte(dataItemList.GetDataItemByName("functionTestInterval"), this);
            dataItems.Add(functionTestInterval);
            durationTestIntervalMonth = new ValidByte(dataItemList.GetDataItemByName("durationTestIntervalMonth"), this);
            dataItems.Add(durationTestIntervalMonth);
            durationTestIntervalDays = new ValidByte(dataItemList.GetDataItemByName("durationTestIntervalDays"), this);
            dataItems.Add(durationTestIntervalDays);
            functionTest = new ValidBool(dataItemList.GetDataItemByName("functionTest"), this);
            dataItems.Add(functionTest);
            durationTest = new ValidBool(dataItemList.GetDataItemByName("durationTest"), this);
            dataItems.Add(durationTest);
            testWindowStartHour = new ValidInt16(dataItemList.GetDataItemByName("testWindowStartHour"), this);
            dataItems.Add(testWindowStartHour);
            testWindowStartMinute = new ValidInt16(dataItemList.GetDataItemByName("testWindowStartMinute"), this);
            dataItems.Add(testWindowStartMinute);
            functionTestStartTimeEnabled = new ValidBool(dataItemList.GetDataItemByName("functionTestStartTimeEnabled"), this);
            dataItems.Add(functionTestStartTimeEnabled);
            functionTestStartFirstAuto = new ValidBool(dataItemList.GetDataItemByName("functionTestStartFirstAuto"), this);
            dataItems.Add(functionTestStartFirstAuto);
            functionTestStartDate = new ValidString(dataItemList.GetDataItemByName("functionTestStartDate"), this);
            dataItems.Add(functionTestStartDate);
            functionTestStartTime = new ValidString(dataItemList.GetDataItemByName("functionTestStartTime"), this);
            dataItems.Add(functionTestStartTime);
            durationTestStartTimeEnabled = new ValidBool(dataItemList.GetDataItemByName("durationTestStartTimeEnabled"), this);
            dataItems.Add(durationTestStartTimeEnabled);
            durationTestStartFirstAuto = new ValidBool(dataItemList.GetDataItemByName("durationTestStartFirstAuto"), this);
            dataItems.Add(durationTestStartFirstAuto);
            durationTestStartDate = new ValidString(dataItemList.GetDataItemByName("durationTestStartDate"), this);
            dataItems.Add(durationTestStartDate);
            durationTestStartTime = new ValidString(dataItemList.GetDataItemByName("durationTestStartTime"), this);
            dataItems.Add(durationTestStartTime);
        }

        public AppIotEmergencyLightProfil() : base()
        {
            Init();
        }

        /// <summary>
        /// Adds this class's descriptors to the caller's list, then passes the same arguments to
        /// the base class. It is called with the current depth and a limit.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Only depths 1 through deepMax add anything. With deepMax 2, deep 1 and 2 add
            // descriptors, while deep 0 or 3 add none but still reach the base call.
            if ((deep <= deepMax) && (deep > 0))
            {
                // In default mode only the names looked up here are added, in this order.
                // Otherwise the whole static list is appended at once.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            // The base call sits outside the depth check, so it runs for every depth with
            // unchanged arguments.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Copies every setting from a plain AppEmergencyLightProfil into the validated values: the
        /// profile's title goes into titel, and guid into guid. A null profile leaves all current
        /// values untouched.
        /// </summary>
        public void SetByProfil(AppEmergencyLightProfil parProfile)
        {
            if (parProfile != null)
            {
                // Strings are assigned through ValidText, while numbers and flags go through
                // ValidWert. Each target keeps the type chosen in Init.
                guid.ValidText                      = parProfile.guid;
                titel.ValidText                     = parProfile.title;
                functionTestInterval.ValidWert      = parProfile.functionTestInterval;
                durationTestIntervalMonth.ValidWert = parProfile.durationTestIntervalMonth;
                durationTestIntervalDays.ValidWert  = parProfile.durationTestIntervalDays;
                functionTest.ValidWert              = parProfile.functionTest;
                durationTest.ValidWert              = parProfile.durationTest;
                testWindowStartHour.ValidWert       = parProfile.testWindowStartHour;
                testWindowStartMinute.ValidWert     = parProfile.testWindowStartMinute;
                functionTestStartTimeEnabled.ValidWert = parProfile.functionTestStartTimeEnabled;
                functionTestStartFirstAuto.ValidWert = parProfile.functionTestStartFirstAuto;
                functionTestStartDate.ValidText     = parProfile.functionTestStartDate;
                functionTestStartTime.ValidText     = parProfile.functionTestStartTime;
                durationTestStartTimeEnabled.ValidWert = parProfile.durationTestStartTimeEnabled;
                durationTestStartFirstAuto.ValidWert = parProfile.durationTestStartFirstAuto;
                durationTestStartDate.ValidText     = parProfile.durationTestStartDate;
                durationTestStartTime.ValidText     = parProfile.durationTestStartTime;
            }
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + titel.Text;
        }

        /// <summary>
        /// The display text is just the title.
        /// </summary>
        public override string ToString()
        {
            return titel.Text;
        }
    }

    /// <summary>
    /// Pairs a GTIN string with a title.
    /// </summary>
    public class AppIotGtinTitle : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList;

        public ValidString gtin;

        /// <summary>
        /// Same once-only build as the other classes. Here the list holds guid, titel, toString and
        /// gtin.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", false));
            }
        }

        /// <summary>
        /// Creates guid, titel and gtin, each bound to this element, after InitClass has made sure
        /// the descriptors exist.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "GtinTitle";
            name = "IoT Gtin Title";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            gtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
            dataItems.Add(gtin);
        }

        public AppIotGtinTitle() : base()
        {
            Init();
        }

        /// <summary>
        /// Same depth rule as the other classes: descriptors are added only for deep from 1 to
        /// deepMax, and the base call always follows.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                // Default mode lists gtin ahead of the title, so the GTIN comes first.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("gtin"));
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + gtin.ToString() + " - " + titel.Text + ">" ;
        }

        /// <summary>
        /// Joins the GTIN text and title with " - ". For example, gtin "123" and titel "Lamp" give
        /// "123 - Lamp".
        /// </summary>
        public override string ToString()
        {
            return gtin.Text + " - " + titel.Text;
        }
    }

    /// <summary>
    /// Registers only guid and titel as data items.
    /// </summary>
    public class AppIotFunctionId : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16 id;
        
        /// <summary>
        /// Builds the shared list once, with guid, titel and toString.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        /// <summary>
        /// Only guid and titel are created and added to dataItems here.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "FunctionId";
            name = "IoT Function Id";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public AppIotFunctionId() : base()
        {
            Init();
        }

        /// <summary>
        /// Same depth rule: adds descriptors only when deep is between 1 and deepMax, then always
        /// calls the base class.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + titel.Text;
        }

        /// <summary>
        /// The display text is just the title.
        /// </summary>
        public override string ToString()
        {
            return titel.Text;
        }
    }

    /// <summary>
    /// Describes an effect with a 16-bit unsigned id, apiId and variableId and a one-byte size,
    /// plus guid and titel.
    /// </summary>
    public class AppIotEffect : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16 id;
        public ValidUInt16 apiId;
        public ValidUInt16 variableId;
        public ValidByte   size;

        /// <summary>
        /// Builds the shared list once. Every field created in Init has a matching entry here.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("apiId", "API ID", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("variableId", "IDS_P_VariableId", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("size", "IDS_P_Size", "IDS_C_Default", true));
            }
        }

        /// <summary>
        /// Creates each value from its descriptor and registers it in dataItems. id, apiId and
        /// variableId are ValidUInt16 values and size is a ValidByte.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "Effect";
            name = "IoT Effect";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            id    = new ValidUInt16(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);
            apiId = new ValidUInt16(dataItemList.GetDataItemByName("apiId"), this);
            dataItems.Add(apiId);
            variableId = new ValidUInt16(dataItemList.GetDataItemByName("variableId"), this);
            dataItems.Add(variableId);
            size  = new ValidByte(dataItemList.GetDataItemByName("size"), this);
            dataItems.Add(size);
        }

        public AppIotEffect() : base()
        {
            Init();
        }

        /// <summary>
        /// Default mode contributes titel and id. Otherwise all seven descriptors are added when
        /// deep is within 1..deepMax, and the base call always follows.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + titel.Text + ", " + id.Wert.ToString();
        }

        /// <summary>
        /// Title and numeric id separated by ", ". For example, titel "Fade" with id 7 gives "Fade,
        /// 7".
        /// </summary>
        public override string ToString()
        {
            return titel.Text + ", " + id.Wert.ToString();
        }
    }

    /// <summary>
    /// A scene identified by a 16-bit unsigned id and a title.
    /// </summary>
    public class AppIotScene : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16 id;

        /// <summary>
        /// Builds the shared list once, with guid, titel, toString and id.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));
            }
        }

        /// <summary>
        /// Creates guid, titel and id bound to this element and appends them to dataItems.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "Scene";
            name = "IoT Scene";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            id = new ValidUInt16(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);
        }

        public AppIotScene() : base()
        {
            Init();
        }

        /// <summary>
        /// Default mode adds titel and id, and full mode adds the whole list. Both apply only when
        /// deep is within 1..deepMax, and the base call always runs.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + titel.Text + ", " + id.Wert.ToString();
        }

        /// <summary>
        /// For example, titel "Evening" with id 2 gives "Evening, 2".
        /// </summary>
        public override string ToString()
        {
            return titel.Text + ", " + id.Wert.ToString();
        }
    }

    /// <summary>
    /// A light group with id, zone, sub-zone, colour type, tunable-white Kelvin limits and port
    /// groups A and B. It also holds child containers for scenes, effects and function ids.
    /// </summary>
    public class AppIotLightGroup : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16 id;
        public ValidString zone;
        public ValidString subZone;
        public ValidString colorType;
        public ValidUInt16 twKelvinMin;
        public ValidUInt16 twKelvinMax;
        public ValidInt16 groupPortA;
        public ValidInt16 groupPortB;
        public ValidInt16 groupPortA_0;
        public ValidInt16 groupPortA_1;
        public ValidInt16 groupPortA_2;
        public ValidInt16 groupPortA_3;
        public ValidInt16 groupPortB_0;
        public ValidInt16 groupPortB_1;
        public ValidInt16 groupPortB_2;
        public ValidInt16 groupPortB_3;

        /// <summary>
        /// These three containers are created per instance in Init and attached as children with
        /// Add, not stored in dataItems.
        /// </summary>
        public AppIotSceneContainer iotSceneContainer;
        public AppIotEffectContainer iotEffectContainer;
        public AppIotFunctionIdContainer iotFunctionIdContainer;

        /// <summary>
        /// Builds the shared list once. The colorType descriptor is assembled with its editor
        /// before it is added, so the list only ever holds the configured descriptor.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor       l_DataItemDiscriptor       = null;
                DataItemEditor_ListToString l_DataItemEditor_ListToString = null;

                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("zone", "IDS_Zone", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("subZone", "SubZone", "IDS_C_Default", true));

                // colorType gets a DataItemEditor_ListToString with four key and label pairs:
                // nothing/Nothing, tw/TW, rgb/RGB and rgbw/RGBW.
                l_DataItemDiscriptor       = new DataItemDiscriptor("colorType", "ColorType", "IDS_C_Default", true);
                l_DataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                l_DataItemDiscriptor.DataItemEditor = l_DataItemEditor_ListToString;
                l_DataItemEditor_ListToString.AddItem("nothing", "Nothing");
                l_DataItemEditor_ListToString.AddItem("tw", "TW");
                l_DataItemEditor_ListToString.AddItem("rgb", "RGB");
                l_DataItemEditor_ListToString.AddItem("rgbw", "RGBW");

                dataItemList.list.Add(l_DataItemDiscriptor);
                    
                dataItemList.list.Add(new DataItemDiscriptor("twKelvinMin", "Min TW", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("twKelvinMax", "Max TW", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("groupPortA", "Group A", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("groupPortB", "Group B", "IDS_C_Default", true));
            }
        }

        /// <summary>
        /// Creates the data items, then the child containers. The order of appends to dataItems
        /// differs from the descriptor list, because colorType is appended before id.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "LightGroup";
            name = "IoT LightGroup";

            guid        = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel       = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            colorType   = new ValidString(dataItemList.GetDataItemByName("colorType"), this);
            dataItems.Add(colorType);
            id          = new ValidUInt16(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);
            zone        = new ValidString(dataItemList.GetDataItemByName("zone"), this);
            dataItems.Add(zone);
            subZone = new ValidString(dataItemList.GetDataItemByName("subZone"), this);
            dataItems.Add(subZone);
            twKelvinMin = new ValidUInt16(dataItemList.GetDataItemByName("twKelvinMin"), this);
            dataItems.Add(twKelvinMin);
            twKelvinMax = new ValidUInt16(dataItemList.GetDataItemByName("twKelvinMax"), this);
            dataItems.Add(twKelvinMax);
            groupPortA = new ValidInt16(dataItemList.GetDataItemByName("groupPortA"), this);
            dataItems.Add(groupPortA);
            groupPortB = new ValidInt16(dataItemList.GetDataItemByName("groupPortB"), this);
            dataItems.Add(groupPortB);

            // Each group gets its own fresh scene, effect and function-id containers, added as
            // children in this order.
            iotSceneContainer = new AppIotSceneContainer();
            Add(iotSceneContainer);
            iotEffectContainer = new AppIotEffectContainer();
            Add(iotEffectContainer);
            iotFunctionIdContainer = new AppIotFunctionIdContainer();
            Add(iotFunctionIdContainer);

        }

        public AppIotLightGroup() : base()
        {
            Init();
        }

        /// <summary>
        /// Default mode adds titel, id, zone and colorType. Full mode appends the whole list. Both
        /// apply only when deep is within 1..deepMax, and the base call always follows.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                    list.AddItem(dataItemList.GetDataItemByName("zone"));
                    list.AddItem(dataItemList.GetDataItemByName("colorType"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + titel.Text + ", " + colorType.Text + ", " + id.Wert.ToString();
        }

        /// <summary>
        /// Joins title, colour type text and id with ", ". For example, titel "Hall", colorType
        /// "tw" and id 3 give "Hall, tw, 3".
        /// </summary>
        public override string ToString()
        {
            return titel.Text + ", " + colorType.Text + ", " + id.Wert.ToString();
        }

        /// <summary>
        /// Writes this group's own attributes to parJsonItem first. The scene container and then
        /// the effect container write into the same item afterwards.
        /// </summary>
        public override void WriteToJson(JsonItem parJsonItem)
        {
            WritekAttributeToJson(parJsonItem);

            iotSceneContainer.WriteToJson(parJsonItem);
            iotEffectContainer.WriteToJson(parJsonItem);
        }

    }

    /// <summary>
    /// Groups AppIotPropertyId children under a 16-bit unsigned propertyGroupId. Children are
    /// reached through Count and GetElement.
    /// </summary>
    public class AppIotPropertyGroup : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList;

        public ValidUInt16 propertyGroupId;

        /// <summary>
        /// Builds the shared list once, with guid, titel, toString and propertyGroupId.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("propertyGroupId", "Property Group Id", "IDS_C_Default", true));
            }
        }

        /// <summary>
        /// Creates guid, titel and propertyGroupId bound to this element and registers them in
        /// dataItems.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "PropertyGroup";
            name = "Iot Property Group";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            propertyGroupId = new ValidUInt16(dataItemList.GetDataItemByName("propertyGroupId"), this);
            dataItems.Add(propertyGroupId);
        }

        public AppIotPropertyGroup() : base()
        {
            Init();
        }

        /// <summary>
        /// Default mode adds titel and propertyGroupId. Full mode adds the whole list. Both apply
        /// only when deep is within 1..deepMax, and the base call always runs.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("propertyGroupId"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            String l_st;

            l_st = "      " + propertyGroupId.Wert.ToString();
        }

        /// <summary>
        /// Shows the group id and the number of children. For example, id 12 with three children
        /// gives "12 - (3)".
        /// </summary>
        public override string ToString()
        {
            return propertyGroupId.Wert.ToString() + " - (" + Count.ToString() + ")";
        }

        /// <summary>
        /// Returns true only for a non-null container with the same Count in which
        /// ContainsInternPropertyId succeeds for each AppIotPropertyId child of this group. A null
        /// container or a different count gives false.
        /// </summary>
        public bool Compare(AppIotPropertyIdContainer parIotPropertyIdContainer)
        {
            AppIotPropertyId      l_IotPropertyId;

            if (parIotPropertyIdContainer != null)
            {
                // The counts must match first. For example, a group with 2 children against a
                // container with 3 returns false without checking any entries.
                if (Count == parIotPropertyIdContainer.Count)
                {
                    for (int l_X = 0; l_X < Count; l_X++)
                    {
                        // A child that is not an AppIotPropertyId is skipped, so it neither passes
                        // nor fails the comparison.
                        l_IotPropertyId = GetElement(l_X) as AppIotPropertyId;
                        if (l_IotPropertyId != null)
                        {
                            // The check runs only in one direction, from this group into the
                            // container. Children [A, A] against a container [A, B] therefore
                            // pass, because each A is found.
                            if (!parIotPropertyIdContainer.ContainsInternPropertyId(l_IotPropertyId))
                            {
                                return false;
                            }
                        }
                    }
                    // Reached only when no child failed the check, which includes the case where
                    // both counts are zero.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a new AppIotPropertyId for each AppIotPropertyId in the container. Existing
        /// children are kept, so calling it twice adds each entry twice.
        /// </summary>
        public void CopyProperties(AppIotPropertyIdContainer parIotPropertyIdContainer)
        {
            AppIotPropertyId l_IotPropertyId;
            AppIotPropertyId l_IotPropertyIdCopy;
            
            // The container must not be null. Unlike Compare, its Count is read without a check.
            for (int l_X = 0; l_X < parIotPropertyIdContainer.Count; l_X++)
            {
                l_IotPropertyId = parIotPropertyIdContainer.GetElement(l_X) as AppIotPropertyId;
                if (l_IotPropertyId != null)
                {
                    // Each copy is a new element, and only the internPropertyId text is carried
                    // over from the source entry.
                    l_IotPropertyIdCopy = new AppIotPropertyId();
                    l_IotPropertyIdCopy.internPropertyId.ValidText = l_IotPropertyId.internPropertyId.Text;
                    // The copy becomes a child of this group, so Count grows by one for each
                    // AppIotPropertyId in the container.
                    Add(l_IotPropertyIdCopy);
                }
            }
        }
    }
}
