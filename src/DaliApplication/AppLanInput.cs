/*
 * Models one LAN input channel as an editable element: a set of typed, validity-tracked values
 * (title, label, regions, type, access flags, limits and feedback readings), each bound to a
 * shared static descriptor table. InitClass builds that table once, and each instance's Init binds
 * every field to its descriptor by name and adds it to dataItems, so the table must exist before
 * any field is created. A channel can be built empty or copied from a remote control item, and
 * SetType turns the item's data type into a text stored in comType. That comType text, together
 * with accessFlag and buttonMode, decides which properties FillDataItemDiscriptorList shows and
 * how GetDataItemStringObject formats the computed and feedback values. The owning device is
 * looked up through the input container, and it supplies the device title and address used in full
 * titles, filter strings and displayed values.
 */
using System;
using System.Text;

namespace DaliApplication
{
    // -------------------------------------------------------------------------------------------
    public class AppLanInput : Common.ElementDataItems
    {
        // ==========================================================================================

        static Common.DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Every value field below is created and added to dataItems in Init, and each is bound to
        /// the descriptor with its own name, so none of them exists before Init has run.
        /// </summary>
        public Common.ValidString label;
        public Common.ValidString regionList;
        public Common.ValidString viewVisible;
        public Common.ValidString id;
        public Common.ValidString comType;
        public Common.ValidBool obsolete;
        /// <summary>
        /// Bit 0 drives the useDaliUnit item and hides label and viewVisible from the default view,
        /// while any value above 1 drives usePanel and unlocks the feedback items. For example, 1
        /// gives useDaliUnit Yes and usePanel No, and 3 gives Yes for both.
        /// </summary>
        public Common.ValidUInt32 accessFlag;
        /// <summary>
        /// Shown only when comType is SliderLevel, and its editor allows 0 to 100 with one decimal
        /// and a percent unit.
        /// </summary>
        public Common.ValidByte levelMin;
        /// <summary>
        /// miredMin and miredMax are shown only for SliderMired, and they also bound the feedback_2
        /// range that GetDataItemStringObject accepts for ButtonLevelMired.
        /// </summary>
        public Common.ValidUInt16 miredMin;
        public Common.ValidUInt16 miredMax;
        public Common.ValidString connectionList;
        /// <summary>
        /// Starts as a valid false in Init, and the external item appears in the default view only
        /// when this is true.
        /// </summary>
        public Common.ValidBool external;

        /// <summary>
        /// Mode number 0 to 5 for Button and ButtonLevel, shown by name. For other types only zero
        /// versus non-zero matters, and for button types a non-zero value enables the feedback
        /// item.
        /// </summary>
        public Common.ValidByte buttonMode;
        /// <summary>
        /// Raw feedback value whose meaning depends on comType and, for button types, on
        /// buttonMode. GetDataItemStringObject decodes it.
        /// </summary>
        public Common.ValidInt32 feedback;
        /// <summary>
        /// Level reading on a 0 to 255 scale, shown as a percentage for ButtonLevel and
        /// ButtonLevelMired.
        /// </summary>
        public Common.ValidInt32 feedback_1;
        /// <summary>
        /// Mired reading, shown for ButtonLevelMired only when it lies between miredMin and
        /// miredMax.
        /// </summary>
        public Common.ValidInt32 feedback_2;

        // ==========================================================================================
        #region properties

        public override Common.ValidString TitelFull
        {
            get
            {
                // With a device, the device title is put in front with a dot; for example, device
                // 'Hall' and input 'Btn1' give 'Hall.Btn1'. Without a device only the own title is
                // returned.
                AppLanDevice lanDevice = PropLanDevice;
                if (lanDevice != null)
                {
                    Common.ValidString full = new Common.ValidString()
                    {
                        ValidText = lanDevice.Titel.Text + "." + Titel.Text
                    };
                    return full;
                }
                else
                {
                    return Titel;
                }
            }
        }

        public AppLanDevice PropLanDevice
        {
            get
            {
                // The device is found in two steps: first the AppLanInputContainer is looked up by
                // XML name from this element, then the AppLanDevice is looked up from that
                // container. The result is null if either step finds nothing.
                AppLanInputContainer inputContainer = UserGetElementByXmlName("AppLanInputContainer") as AppLanInputContainer;
                if (inputContainer != null)
                {
                    return inputContainer.UserGetElementByXmlName("AppLanDevice") as AppLanDevice;
                }
                return null;
            }
        }

        public String AccessList
        {
            get
            {
                // Turns accessFlag into text through the device's access data container. It
                // returns an empty string when there is no device or container, and that empty
                // string is what the accessList item then shows.
                AppLanDevice lanDevice = PropLanDevice;
                if (lanDevice != null)
                {
                    AppLanAccessDataContainer container = lanDevice.AccessDataContainer;
                    if (container != null)
                    {
                        return container.GetAccessString(accessFlag.Wert);
                    }
                }
                return String.Empty;
            }
        }


        #endregion
        // ==========================================================================================
        #region construktors, init

        public static void InitClass()
        {
            // The descriptor table is static and is filled only on the first call, so later calls,
            // including the one in every Init, return at once.
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor di = null;

                dataItemList = new Common.DataItemDiscriptorList();

                // The names given here are the keys that Init, FillDataItemDiscriptorList and
                // GetDataItemStringObject look up, so a rename must be made in all of them. guid,
                // titel and toString reach the base class's formatting through the default case.
                dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

                // daliPro and ipAddress have no field of their own, and their text is read from
                // the owning device in GetDataItemStringObject.
                di = new Common.DataItemDiscriptor("daliPro", "IDS_P_DaliPro", "IDS_C_Default", true);
                dataItemList.list.Add(di);

                dataItemList.list.Add(new Common.DataItemDiscriptor("ipAddress", "IDS_P_Address", "IDS_C_Default", true));

                dataItemList.list.Add(new Common.DataItemDiscriptor("label", "IDS_P_Label", "IDS_C_Default", true));
                dataItemList.list.Add(new Common.DataItemDiscriptor("regionList", "IDS_P_Regions", "IDS_C_Default", true));
                dataItemList.list.Add(new Common.DataItemDiscriptor("viewVisible", "IDS_P_ViewVisible", "IDS_C_Default", true));

                di = new Common.DataItemDiscriptor("levelMin", "IDS_P_LevelMin", "IDS_C_Default", true);
                // The editor shows 0 to 100 percent with one decimal, while the value itself is
                // held in the byte field levelMin.
                di.DataItemEditor = new Common.DataItemEditor_Number(0d, 100d, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "%");
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("miredMin", "IDS_P_MiredMin", "IDS_C_Default", true);
                // Both mired limits use the same editor range of 1 to 500 with mired resolution.
                di.DataItemEditor = new Common.DataItemEditor_Number(1d, 500d, Common.DataItemEditor_Number.TypeResolution.Mired);
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("miredMax", "IDS_P_MiredMax", "IDS_C_Default", true);
                di.DataItemEditor = new Common.DataItemEditor_Number(1d, 500d, Common.DataItemEditor_Number.TypeResolution.Mired);
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("comType", "IDS_P_ComType", "IDS_C_Default", true);
                // The comType editor maps each stored text to a resource string for display, and
                // GetTextInfo uses it for the PropertyControl caption. The stored texts are the
                // same literals that the rest of this class compares against.
                Common.DataItemEditor_ListToString editor = new Common.DataItemEditor_ListToString(true);
                di.DataItemEditor = editor;
                editor.AddItem("Button", "IDS_Button");
                editor.AddItem("Switch", "IDS_Switch");
                editor.AddItem("Encoder", "IDS_T_ComTypeEncoder");
                editor.AddItem("SliderLevel", "IDS_T_ComTypeSliderLevel");
                editor.AddItem("SliderMired", "IDS_T_ComTypeSliderMired");
                editor.AddItem("SliderRgb", "IDS_T_ComTypeSliderRgb");
                editor.AddItem("Presence", "IDS_L_Motion");
                editor.AddItem("Level", "IDS_L_LeadingLevel");
                dataItemList.list.Add(di);

                dataItemList.list.Add(new Common.DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));
                dataItemList.list.Add(new Common.DataItemDiscriptor("obsolete", "IDS_P_Obsolete", "IDS_C_Default", true));

                di = new Common.DataItemDiscriptor("accessFlag", "IDS_P_AccessFlag", "IDS_C_Default", true);
                // Full UInt32 range, because accessFlag is read both bitwise for bit 0 and as a
                // whole number above 1.
                di.DataItemEditor = new Common.DataItemEditor_Number(0d, UInt32.MaxValue);
                dataItemList.list.Add(di);

                // useDaliUnit, usePanel and accessList are computed from accessFlag in
                // GetDataItemStringObject and have no field behind them.
                di = new Common.DataItemDiscriptor("useDaliUnit", "IDS_P_UseDaliUnit", "IDS_Usage", false);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("usePanel", "IDS_P_UsePanel", "IDS_Usage", false);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                dataItemList.list.Add(new Common.DataItemDiscriptor("accessList", "IDS_P_AccessFlag", "IDS_Usage", true));

                // From here on every item is marked read-only, so connections, the external flag,
                // the button mode and all feedback values cannot be edited through these
                // descriptors.
                di = new Common.DataItemDiscriptor("connectionList", "IDS_P_ConnectionList", "IDS_Usage", true);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("external", "IDS_P_External", "IDS_C_Connection", true);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("buttonMode", "IDS_P_ButtonMode", "IDS_C_Feedback", true);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("feedback", "IDS_P_Feedback", "IDS_C_Feedback", true);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("feedback_1", "IDS_P_Feedback_1", "IDS_C_Feedback", true);
                di.ReadOnly = true;
                dataItemList.list.Add(di);

                di = new Common.DataItemDiscriptor("feedback_2", "IDS_P_Feedback_2", "IDS_C_Feedback", true);
                di.ReadOnly = true;
                dataItemList.list.Add(di);
            }
        }

        public void Init()
        {
            // Makes sure the shared descriptor table exists before the fields below look up their
            // descriptors by name.
            InitClass();

            xmlName = "AppLanInput";
            name = "Input Channel";

            // The order of registration here sets the order of dataItems, which differs from the
            // order of the descriptor table.
            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            label = new Common.ValidString(dataItemList.GetDataItemByName("label"), this);
            dataItems.Add(label);
            comType = new Common.ValidString(dataItemList.GetDataItemByName("comType"), this);
            dataItems.Add(comType);
            viewVisible = new Common.ValidString(dataItemList.GetDataItemByName("viewVisible"), this);
            dataItems.Add(viewVisible);
            id = new Common.ValidString(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);
            levelMin = new Common.ValidByte(dataItemList.GetDataItemByName("levelMin"), this);
            dataItems.Add(levelMin);
            miredMin = new Common.ValidUInt16(dataItemList.GetDataItemByName("miredMin"), this);
            dataItems.Add(miredMin);
            miredMax = new Common.ValidUInt16(dataItemList.GetDataItemByName("miredMax"), this);
            dataItems.Add(miredMax);
            accessFlag = new Common.ValidUInt32(dataItemList.GetDataItemByName("accessFlag"), this);
            dataItems.Add(accessFlag);
            regionList = new Common.ValidString(dataItemList.GetDataItemByName("regionList"), this);
            dataItems.Add(regionList);
            external = new Common.ValidBool(dataItemList.GetDataItemByName("external"), this);
            // external and obsolete start as a valid false, while the other fields are left as
            // their constructors create them.
            external.ValidWert = false;
            dataItems.Add(external);
            connectionList = new Common.ValidString(dataItemList.GetDataItemByName("connectionList"), this);
            dataItems.Add(connectionList);

            obsolete = new Common.ValidBool(dataItemList.GetDataItemByName("obsolete"), this);
            obsolete.ValidWert = false;
            dataItems.Add(obsolete);
            buttonMode = new Common.ValidByte(dataItemList.GetDataItemByName("buttonMode"), this);
            dataItems.Add(buttonMode); 
            feedback = new Common.ValidInt32(dataItemList.GetDataItemByName("feedback"), this);
            dataItems.Add(feedback);
            feedback_1 = new Common.ValidInt32(dataItemList.GetDataItemByName("feedback_1"), this);
            dataItems.Add(feedback_1);
            feedback_2 = new Common.ValidInt32(dataItemList.GetDataItemByName("feedback_2"), this);
            dataItems.Add(feedback_2);
        }

        public AppLanInput()
        {
            // Only Init runs here, so no GUID is assigned; MakeClone assigns one itself after
            // calling this constructor.
            Init();
        }

        public AppLanInput(Syrovio.DaliProControl.RemoteLibrary.Model.ControlItem parControlItem)
        {
            Init();

            // A fresh GUID is generated on every import, so importing the same control item twice
            // gives two distinct elements.
            Guid id = Guid.NewGuid();
            guid.ValidText = id.ToString();
            titel.ValidText = parControlItem.Title;

            label.ValidText = parControlItem.Label;
            // The control item's Name goes into id, which GetFilterString joins with the device
            // title.
            this.id.ValidText = parControlItem.Name;
            this.viewVisible.ValidText = parControlItem.View;

            // SetType turns the item's data type into the comType text that drives display and
            // connectability.
            this.SetType(parControlItem.Type);
            this.accessFlag.ValidWert = parControlItem.AccessFlags;
            this.regionList.ValidText = parControlItem.RegionListString;
            this.connectionList.ValidText = parControlItem.ConnectionListString;
            this.levelMin.ValidWert = (byte)parControlItem.LevelMin;
            this.miredMin.ValidWert = (ushort)parControlItem.MiredMin;
            this.miredMax.ValidWert = (ushort)parControlItem.MiredMax;
            // A negative ButtonMode leaves buttonMode as Init created it.
            if (parControlItem.ButtonMode >= 0)
            {
                buttonMode.ValidWert = (byte)parControlItem.ButtonMode;
            }
        }

        #endregion
        // ==========================================================================================
        #region public methods

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list,
                                                        bool onlyDefault,
                                                        int deep,
                                                        int deepMax)
        {
            // Only depths 1 through deepMax add this element's own items, but the base call at the
            // end runs for every depth.
            if (deep <= deepMax && deep > 0)
            {
                // onlyDefault builds the short property view from the rules below; otherwise the
                // complete descriptor table is added.
                if (onlyDefault)
                {
                    Common.Options.GetOptionUInt32("userFeatureLevel");

                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    // When bit 0 of accessFlag is set, label and viewVisible are left out.
                    if ((accessFlag.Wert & 1) == 0)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("label"));
                        list.AddItem(dataItemList.GetDataItemByName("viewVisible"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("daliPro"));

                    // The address is shown only when some user of this input is an
                    // AppOutput_UdpSender.
                    if (IsUsedForInterconnection())
                    {
                        list.AddItem(dataItemList.GetDataItemByName("ipAddress"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("regionList"));
                    // The id is shown only with the experimental access right.
                    if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.Experimental))
                    {
                        list.AddItem(dataItemList.GetDataItemByName("id"));
                    }

                    if(comType.Text == "SliderMired")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("miredMin"));
                        list.AddItem(dataItemList.GetDataItemByName("miredMax"));
                    }

                    if (comType.Text == "SliderLevel")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("levelMin"));
                    }

                    // -----
                    if (accessFlag.Valid == true  &&  accessFlag.Wert > 1)
                    {
                        // buttonMode is shown only to users with the ExpertI right, and only for
                        // Button and ButtonLevel.
                        if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertI))
                        {
                            if (comType.Text == "Button" || comType.Text == "ButtonLevel")
                            {
                                list.AddItem(dataItemList.GetDataItemByName("buttonMode"));
                            }
                        }
                        
                        // Button types show feedback only when a button mode is set. For example,
                        // ButtonLevel with buttonMode 5 adds feedback and, further down,
                        // feedback_1, while with buttonMode 0 it adds only feedback_1.
                        if (comType.Text == "Button" || comType.Text == "ButtonLevel" || comType.Text == "ButtonLevelMired")
                        {
                            if (buttonMode.Wert != 0)
                            {
                                // Das Flag ist da, also muss auch eine Rückmeldung da sein.
                                list.AddItem(dataItemList.GetDataItemByName("feedback"));
                            }
                        }
                        else if(comType.Text == "Button" || comType.Text == "SliderLevel" ||
                                comType.Text == "SliderMired" || comType.Text == "SliderRgb" ||
                                comType.Text == "RegulationValue" || comType.Text == "RegulationParameter")
                        {
                            // Slider and regulation types show feedback whenever the accessFlag
                            // test above passes.
                            list.AddItem(dataItemList.GetDataItemByName("feedback"));
                        }

                        if (comType.Text == "ButtonLevel" || comType.Text == "ButtonLevelMired")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("feedback_1"));
                        }
                        // ButtonLevelMired gets all three feedback items when buttonMode is
                        // non-zero, and feedback_1 and feedback_2 otherwise.
                        if (comType.Text == "ButtonLevelMired")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("feedback_2"));
                        }
                    }

                    // The external item is added only when the flag is true, so channels that are
                    // not external do not show it in the default view.
                    if (external.Wert == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("external"));
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            // The base class receives the same arguments, whether or not this element added items.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            // temp holds the rounded percent or Kelvin value for whichever case formats a number.
            double temp = 0;
            AppLanDevice device = null;

            switch (discriptor.Name)
            {
                // Values taken from the device return null when no device is found.
                case "daliPro":
                    {
                        device = PropLanDevice;
                        if (device != null)
                        {
                            return device.Titel.ToStringObject();
                        }
                        return null;
                    }
                case "ipAddress":
                    {
                        device = PropLanDevice;
                        if (device != null)
                        {
                            return device.ipAddress.ToStringObject();
                        }
                        return null;
                    }
                case "useDaliUnit":
                    {
                        // useDaliUnit and usePanel pass accessFlag.Valid along with the Yes or No
                        // text.
                        if ((accessFlag.Wert & 1) != 0)
                        {
                            return new Common.StringObject(Common.Resource.GetString("IDS_Yes"), accessFlag.Valid);
                        }
                        return new Common.StringObject(Common.Resource.GetString("IDS_No"), accessFlag.Valid);
                    }
                case "usePanel":
                    {
                        // usePanel is Yes for any value above 1, such as 2 or 3, and No for 0 or
                        // 1.
                        if (accessFlag.Wert > 1)
                        {
                            return new Common.StringObject(Common.Resource.GetString("IDS_Yes"), accessFlag.Valid);
                        }
                        return new Common.StringObject(Common.Resource.GetString("IDS_No"), accessFlag.Valid);
                    }
                case "accessList":
                    {
                        return new Common.StringObject(AccessList, accessFlag.Valid);
                    }
                case "connectionList":
                    {
                        return connectionList.ToStringObject();
                    }
                case "buttonMode":
                    {
                        // Mode names are spelled out only for Button and ButtonLevel, and any
                        // value above 5 shows Invalid. Other types show No for 0 and Yes for
                        // anything else.
                        if (comType.Text == "Button" || comType.Text == "ButtonLevel")
                        {
                            switch (buttonMode.Wert)
                            {
                                case 0:
                                    return new Common.StringObject("Disabled");
                                case 1:
                                    return new Common.StringObject("On/Off");
                                case 2:
                                    return new Common.StringObject("Enable State");
                                case 3:
                                    return new Common.StringObject("Scene select");
                                case 4:
                                    return new Common.StringObject("Sequence running");
                                case 5:
                                    return new Common.StringObject("Level percent");
                                default:
                                    return new Common.StringObject("Invalid");
                            }
                        }
                        else
                        {
                            if (buttonMode.Wert == 0) return new Common.StringObject(Common.Resource.GetString("IDS_No"));
                            return new Common.StringObject(Common.Resource.GetString("IDS_Yes"));
                        }
                    }
                case "feedback":
                    {
                        switch (comType.Text)
                        {
                            case "Button":
                            case "ButtonLevel":
                            case "ButtonLevelMired":
                                {
                                    // Button types decode feedback by button mode, and mode 0 or
                                    // any unlisted mode leaves the switch and ends in the null
                                    // return. Modes 1 to 4 treat zero as the inactive state and
                                    // any other value as active.
                                    switch (buttonMode.Wert)
                                    {
                                        case 1:
                                            // On/Off
                                            if (feedback.Wert == 0)
                                            {
                                                return new Common.StringObject("Off");
                                            }
                                            return new Common.StringObject("On");
                                        case 2:
                                            // Enable State
                                            if (feedback.Wert == 0)
                                            {
                                                return new Common.StringObject("Disable");
                                            }
                                            return new Common.StringObject("Enable");
                                        case 3:
                                            // Scene select
                                            if (feedback.Wert == 0)
                                            {
                                                return new Common.StringObject("Not select");
                                            }
                                            return new Common.StringObject("Scene select");
                                        case 4:
                                            // Sequence running
                                            if (feedback.Wert == 0) return new Common.StringObject("Not running");
                                            return new Common.StringObject("Sequence running");
                                        case 5:
                                            // Level percent
                                            temp = Math.Round((feedback.Wert * 100.0) / 255.0, 0);
                                            return new Common.StringObject(temp.ToString() + " %");
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case "SliderLevel":
                                temp = Math.Round((feedback.Wert * 100.0) / 255.0, 0);
                                return new Common.StringObject(temp.ToString() + " %");
                            case "SliderMired":
                                // Converts mired to Kelvin by rounding 100000/mired and
                                // multiplying by 10, which gives a result in steps of 10 K. For
                                // example, 370 gives 270.27, which rounds to 270, and times 10
                                // that is 2700 K.
                                temp = Math.Round(100000.0 / feedback.Wert) * 10.0;
                                return new Common.StringObject(temp.ToString() + " K");
                            case "SliderRgb":
                                // The high byte is r, the low byte is g, and the third part is 255
                                // minus both; for example, 0x3C50 gives 60:80:115.
                                byte r = (byte)((feedback.Wert & 0xFF00) >> 8);
                                byte g = (byte)(feedback.Wert & 0x00FF);
                                byte y = (byte)(255 - r - g);
                                return new Common.StringObject(r.ToString() + ":" + g.ToString() + ":" + y.ToString());
                            case "RegulationValue":
                                // Regulation values of zero or below fall through to the null
                                // return.
                                if (feedback.Wert > 0)
                                {
                                    return new Common.StringObject(feedback.Wert.ToString() + " %");
                                }
                                break;
                            case "RegulationParameter":
                                if (feedback.Wert > 0)
                                {
                                    // The low byte is the percentage, and the high byte divided by
                                    // 16 gives G to one decimal. For example, 0x2832 gives '50 %
                                    // (G = 2.5)'.
                                    byte p = (byte)((feedback.Wert & 0xFF));
                                    double g_1 = (((feedback.Wert & 0xFF00) >> 8));
                                    g_1 = Math.Round(g_1 / 16, 1);
                                    return new Common.StringObject(p.ToString() + " % (G = " + g_1.ToString() + ")");
                                }
                                break;
                        }
                        // Reached for button types without a decodable mode, for regulation values
                        // of zero or below, and for any comType not listed above.
                        return null;
                    }
                case "feedback_1":
                    {
                        // Only valid readings from 0 to 255 are formatted, so 255 gives 100 % and
                        // anything outside that range returns null.
                        if (feedback_1.Valid && feedback_1.Wert >= 0 && feedback_1.Wert <= 255)
                        {
                            temp = Math.Round((feedback_1.Wert * 100.0) / 255.0, 0);
                            return new Common.StringObject(temp.ToString() + " %");
                        }
                        else
                        {
                            return null;
                        }
                    }
                case "feedback_2":
                    {
                        // Shown as mired plus Kelvin only for ButtonLevelMired and only within the
                        // miredMin to miredMax range. For example, 250 with limits 153 and 370
                        // gives '250 mired (4000 K)'.
                        if (comType.Text == "ButtonLevelMired" && feedback_2.Valid && feedback_2.Wert >= miredMin.Wert && feedback_2.Wert <= miredMax.Wert)
                        {
                            temp = Math.Round(100000.0 / feedback_2.Wert) * 10.0;
                            return new Common.StringObject(feedback_2.Wert.ToString() + " mired (" + temp.ToString() + " K)");
                        }
                        else
                        {
                            return null;
                        }
                    }
                default:
                    // Every other name, including guid, titel and the plain value fields, is
                    // formatted by the base class.
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        public override String ToString()
        {
            String result;
            // The label is added in brackets only when both values are valid and differ, and
            // regions follow after ' : '. For example, 'Kitchen', 'K1' and 'Floor 1' give 'Kitchen
            // (K1) : Floor 1'.
            if (titel.Valid == true && label.Valid == true && titel.Text != label.Text)
            {
                result = titel.Text + " (" + label.Text + ")";
            }
            else
            {
                result = titel.Text;
            }
            if (String.IsNullOrEmpty(regionList.Text) == false)
            {
                return result + " : " + regionList.Text;
            }
            return result;
        }

        public override Common.Element MakeClone(String parCopyExtension, Common.Element parSystem)
        {
            // The clone gets a new GUID and a title with the copy extension. Only label, regions,
            // view, id, type, obsolete and access flags carry over. Level and mired limits,
            // connections, external and all feedback values start as Init sets them.
            AppLanInput result = new AppLanInput();
            Guid xmlParentId = Guid.NewGuid();
            result.guid.ValidText = xmlParentId.ToString();
            if (titel.Valid == true) result.titel.ValidText = Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension);
            if (label.Valid == true) result.label.ValidText = label.Text;
            if (regionList.Valid == true) result.regionList.ValidText = regionList.Text;
            if (viewVisible.Valid == true) result.viewVisible.ValidText = viewVisible.Text;
            if (id.Valid == true) result.id.ValidText = id.Text;
            if (comType.Valid == true) result.comType.ValidText = comType.Text;
            if (obsolete.Valid == true) result.obsolete.ValidWert = obsolete.Wert;
            if (accessFlag.Valid == true) result.accessFlag.ValidWert = accessFlag.Wert;
            return result;
        }
        public override String GetTextInfo(String formatText)
        {
            switch (formatText)
            {
                case "PropertyControl":
                    // The caption uses comType's editor to turn the stored text into its display
                    // text.
                    Common.StringObject temp = comType.DataItem.DataItemEditor.ToStringObject(comType);
                    return Common.Resource.GetString("IDS_L_LanIn") + " - " + temp.Text;
                case "PropertyExpander":
                    return label.Text;
                case "StateImageName":
                    // Connectable types get the yellow image, while the others break out of the
                    // switch and get the dark gray one. Unknown format texts return null.
                    if (CheckCanTypeBeConnected() == true)
                    {
                        return "Ledyellow16";
                    }
                    break;
                default:
                    return null;
            }

            return "Leddarkgray16";
        }

        public override String GetImageKey(String controlTyp, Boolean isExpanded)
        {
            // The image key ignores both arguments and reuses the state image from GetTextInfo.
            return GetTextInfo("StateImageName");
        }

        public Boolean CheckCanTypeBeConnected()
        {
            // Only Button, Switch, Presence and Level count as connectable; sliders, Encoder and
            // the ButtonLevel variants do not.
            if (comType.Text == "Button" || comType.Text == "Switch" || comType.Text == "Presence" || comType.Text == "Level")
            {
                return true;
            }
            return false;
        }

        public Boolean CheckIsAlreadyConnected()
        {
            // Counts as connected when any user of this input is an AppOutput_UdpSender, which is
            // the same test that IsUsedForInterconnection makes.
            for (int index = 0; index < UserCount; index++)
            {
                Common.Element element = UserGetElement(index);
                if ((element is AppOutput_UdpSender) == true)
                {
                    return true;
                }
            }

            return false;
        }

        public String GetFilterString(Byte parSubId)
        {
            AppLanDevice lanDevice = PropLanDevice;
            // Needs a device with a valid title and a valid id, and returns null otherwise.
            if ((lanDevice != null) && (lanDevice.Titel.Valid == true) && (id.Valid == true))
            {
                String maskTitel = Common.StringUtil.Cleanup(lanDevice.Titel.Text) + "." + Common.StringUtil.Cleanup(id.Text);
                if (parSubId == 0)
                {
                    return maskTitel;
                }
                // A non-zero sub id is appended in hexadecimal. For example, device 'Hall', id
                // 'In1' and sub id 10 give 'Hall.In1.A' when Cleanup leaves both parts unchanged.
                return maskTitel + "." + parSubId.ToString("X");
            }
            return null;
        }

        public String GetFilterString()
        {
            // Sub id 0 gives the plain device.id form with no suffix.
            return GetFilterString(0);
        }

        public void SetType(Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType itemDataType)
        {
            // Six data types map to fixed texts. Any other type is stored under its enum member
            // name, and it is recognised by the rest of this class only if that name matches one
            // of the compared literals.
            switch (itemDataType)
            {
                case Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.InButton:
                    this.comType.ValidText = "Button";
                    return;
                case Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.InButtonLevel:
                    this.comType.ValidText = "ButtonLevel";
                    return;
                case Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.InButtonLevelMired:
                    this.comType.ValidText = "ButtonLevelMired";
                    return;
                case Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.InPresence:
                    this.comType.ValidText = "Presence";
                    return;
                case Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.InSwitch:
                    this.comType.ValidText = "Switch";
                    return;
                case Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.InLevel:
                    this.comType.ValidText = "Level";
                    return;
            }
            this.comType.ValidText = itemDataType.ToString();
        }

        #endregion
        // ==========================================================================================
        #region private methods

        private Boolean IsUsedForInterconnection()
        {
            // Scans every user, and any AppOutput_UdpSender among them makes the ipAddress item
            // visible in the default view.
            for (int index = 0; index < UserCount; index++)
            {
                Common.Element element = UserGetElement(index);
                if ((element is AppOutput_UdpSender) == true)
                {
                    return true;
                }
            }
            return false;
        }

        # endregion
        // ==========================================================================================
    }
    // -------------------------------------------------------------------------------------------
}
