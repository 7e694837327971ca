/*
 * Models a weekly clock input that switches its connected actions on and off, either at fixed on
 * and off times on selected weekdays or, in minute mode, at an on minute and an off minute.
 * Settings live in Valid* data items. Their shared descriptor table is built once in InitClass,
 * which the constructor calls first when needed. Exception days sit in a separate date list that
 * is edited through a dialog and written after the base attributes. For script generation,
 * FillSwitchPointList expands the time and weekday settings into an alternating on/off sequence,
 * GenerateAddInitBralatix_Declaration packs it into the switch point array, and
 * GenerateAddEventList emits an event list that checks and then waits for clock state changes,
 * calling the connected actions each time. The runtime state is read back from element 0 of that
 * same array by BralatixStateQuery and BralatixStateResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace DaliApplication
{
    /// <summary>
    /// All instances share the static descriptor list, target filter and random generator; each
    /// instance owns its own data items, exception date list and weekday converter.
    /// </summary>
    public class AppInput_ClockRange : AppInput
    {
        // -----------------------------------------------------------------------------------
        // DataItemDiscriptorList - Statics
        // -----------------------------------------------------------------------------------
        private static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Type names of the actions this input may be connected to, plus "DeviceTitel"; built once
        /// in InitClass and returned by ConnectXmlNameFilter for every instance.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// When true, the input uses onMinute and offMinute instead of the time and weekday
        /// settings; this choice changes the editor fields, the dialog buttons and the generated
        /// script calls.
        /// </summary>
        public ValidBool onlyMinutes;

        /// <summary>
        /// Minute of the hour, 0 to 59 in the editor, used only in minute mode, where it is written
        /// as element 1 of the switch point array.
        /// </summary>
        public ValidByte onMinute;

        /// <summary>
        /// Off minute for minute mode, 0 to 59 in the editor and 15 by default; written as element
        /// 2 of the switch point array.
        /// </summary>
        public ValidByte offMinute;

        /// <summary>
        /// Switch-on time as minutes since midnight, so the default 480 is 8:00; HelperTimeString
        /// splits it by 60 for display.
        /// </summary>
        public ValidUInt16 onTime;

        /// <summary>
        /// Bit i enables switching on for day index i, as scanned by GetNextOnSwitchPoint; the
        /// default 0x1F sets bits 0 to 4.
        /// </summary>
        public ValidByte onWeekMask;

        /// <summary>
        /// Switch-off time as minutes since midnight; the default 1080 is 18:00.
        /// </summary>
        public ValidUInt16 offTime;

        /// <summary>
        /// Day bit mask for switching off, read the same way as onWeekMask.
        /// </summary>
        public ValidByte offWeekMask;

        /// <summary>
        /// In the default field list, the dialog buttons and the generated script, the exception
        /// dates are used only when this is set; the script also needs the list to be non-empty.
        /// </summary>
        public ValidBool exceptionDaysEnable;

        /// <summary>
        /// Not one of the data items, so its text comes from GetDataItemStringObject, and MakeClone
        /// and the XML attribute methods handle it explicitly.
        /// </summary>
        private BlakeDateList blakeDateList = new BlakeDateList(); // 00.23.01

        /// <summary>
        /// Created on first use in GenerateAddEventList and then reused by every instance to pick
        /// the start delay of each event list.
        /// </summary>
        private static Random rnd;

        /// <summary>
        /// Two parts, on and off, each as time and weekday text from HelperTimeString, joined by an
        /// HTML line break. SendMessage raises "toString" when any of the four underlying values
        /// changes, so this text gets refreshed.
        /// </summary>
        public override string ConnectionInfoString
        {
            get
            {
                // 00.23.01

                StringBuilder buffer = new StringBuilder();

                buffer.Append(Resource.GetString("IDS_On"));
                buffer.Append(": ");
                buffer.Append(HelperTimeString(onTime.Wert, onWeekMask.Wert));
                buffer.Append("<br />");

                buffer.Append(Resource.GetString("IDS_Off"));
                buffer.Append(": ");
                buffer.Append(HelperTimeString(offTime.Wert, offWeekMask.Wert));

                return buffer.ToString();
            }
        }

        /// <summary>
        /// Hidden from the property grid; it returns the shared static filter, which is null until
        /// InitClass has run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        /// <summary>
        /// Static Konstruktor
        /// </summary>
        public static new void InitClass()
        {
            // Builds the shared descriptors only once; the constructor relies on this list being
            // complete before it looks up items by name.
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                dataItemList = new DataItemDiscriptorList();
                AppInput.InitClassDefault(dataItemList);

                discriptor = new DataItemDiscriptor("onlyMinutes", "IDS_P_OnlyMinutes", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("onMinute", "IDS_P_Minute", "IDS_C_SwitchOn", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(0, 59, DataItemEditor_Number.TypeResolution.Decimals_0, "min");
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("offMinute", "IDS_P_Minute", "IDS_C_SwitchOff", false);
                discriptor.DataItemEditor = new DataItemEditor_Number(0, 59, DataItemEditor_Number.TypeResolution.Decimals_0, "min");
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("exceptionDaysEnable", "IDS_P_ExceptionDaysEnable", "IDS_C_Default", false); // 00.23.07
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);

                // This descriptor gets no editor; its value is displayed through
                // GetDataItemStringObject and changed only through the exception day dialog.
                discriptor = new DataItemDiscriptor("exceptionDays", "IDS_P_ExceptionDays", "IDS_C_Default", false); // 00.23.01
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("onTime", "IDS_P_Time", "IDS_C_SwitchOn", false);
                discriptor.DataItemEditor = new DataItemEditor_StartTime();
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("onWeekMask", "IDS_P_WeekMask", "IDS_C_SwitchOn", false);
                discriptor.DataItemEditor = new DataItemEditor_WeekDay();
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("offTime", "IDS_P_Time", "IDS_C_SwitchOff", false);
                discriptor.DataItemEditor = new DataItemEditor_StartTime();
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("offWeekMask", "IDS_P_WeekMask", "IDS_C_SwitchOff", false);
                discriptor.DataItemEditor = new DataItemEditor_WeekDay();
                dataItemList.list.Add(discriptor);
            }

            // Checked separately from the descriptor list, so each static is initialised at most
            // once even if InitClass is called repeatedly.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");

                // Add all possible targets to connect
                connectXmlNameFilter.Add(typeof(AppAction_CaseDividingWall).Name);
                connectXmlNameFilter.Add(typeof(AppAction_Switch_LightList).Name);
                connectXmlNameFilter.Add(typeof(AppAction_MultiSwitch_LightList).Name);
                connectXmlNameFilter.Add(typeof(AppAction_Switch_Relay).Name);
                connectXmlNameFilter.Add(typeof(AppAction_Switch_EnablePresence).Name);
                connectXmlNameFilter.Add(typeof(AppAction_Switch_Condition).Name);
                connectXmlNameFilter.Add(typeof(AppAction_Switch_Udp).Name);
                connectXmlNameFilter.Add(typeof(AppAction_Switch_SequencerManager).Name);
            }
        }

        protected XmlNameFilter xmlNameFilter;

        /// <summary>
        /// Created lazily by HelperTimeString and then reused to turn weekday masks into text.
        /// </summary>
        protected PropertyGridEx.WeekDayConverter weekDayConverter;

        /// <summary>
        /// The shared descriptors must exist before InitDefault and the GetDataItemByName lookups
        /// below, hence the InitClass call. Each setting is created against its descriptor, given
        /// its default and added to dataItems.
        /// </summary>
        public AppInput_ClockRange()
            : base()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_ClockRange";
            name = "IDS_L_RtcSwitch";

            InitDefault(dataItemList, true, false);

            onlyMinutes = new ValidBool(dataItemList.GetDataItemByName("onlyMinutes"), this);
            onlyMinutes.ValidWert = false;
            dataItems.Add(onlyMinutes);

            onMinute = new ValidByte(dataItemList.GetDataItemByName("onMinute"), this);
            onMinute.ValidWert = 0;
            dataItems.Add(onMinute);

            offMinute = new ValidByte(dataItemList.GetDataItemByName("offMinute"), this);
            offMinute.ValidWert = 15;
            dataItems.Add(offMinute);

            exceptionDaysEnable = new ValidBool(dataItemList.GetDataItemByName("exceptionDaysEnable"), this); // 00.23.00
            exceptionDaysEnable.ValidWert = false; // 00.23.00
            dataItems.Add(exceptionDaysEnable); // 00.23.00

            onTime = new ValidUInt16(dataItemList.GetDataItemByName("onTime"), this);
            onTime.ValidWert = 480;
            dataItems.Add(onTime);

            onWeekMask = new ValidByte(dataItemList.GetDataItemByName("onWeekMask"), this);
            onWeekMask.ValidWert = 0x1F;
            dataItems.Add(onWeekMask);

            offTime = new ValidUInt16(dataItemList.GetDataItemByName("offTime"), this);
            offTime.ValidWert = 1080;
            dataItems.Add(offTime);

            offWeekMask = new ValidByte(dataItemList.GetDataItemByName("offWeekMask"), this);
            offWeekMask.ValidWert = 0x1F;
            dataItems.Add(offWeekMask);
        }

        public override string TitelBase
        {
            get
            {
                return Resource.GetString("IDS_L_RtcSwitch");
            }
        }

        /// <summary>
        /// Changes to the on or off time or weekday mask alter ConnectionInfoString and the report,
        /// so a "toString" change is sent before the message goes on to the base class; other
        /// messages pass straight through.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            // Hier wird eine neue Nachricht generiert
            if (message.element == this && message.type == TypeMessage.ChangeValue)
            {
                switch (message.name) // 00.23.01
                {
                    case "onTime":
                    case "onWeekMask":
                    case "offTime":
                    case "offWeekMask":
                        //  Nachricht: 'Seite muss aktualisiert werden'
                        SendChangeMessage("toString");
                        break;
                }
            }

            base.SendMessage(message);
        }

        /// <summary>
        /// Adds descriptors only when deep lies within 1 to deepMax, and always delegates to the
        /// base class afterwards. With onlyDefault the visible set depends on current values:
        /// minute settings and time settings exclude each other, and the exception day entry
        /// appears only when enabled.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));

                    AppApplication app = Application;
                    if (app != null)
                    {
                        if (app.onlyTemplate.Wert == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                        }
                    }

                    list.AddItem(dataItemList.GetDataItemByName("comment"));

                    // The mode switch stays visible while it is set, even without expert access,
                    // so a set minute mode can still be seen and turned off.
                    if ((onlyMinutes.Wert == true)
                        || GlobalAccessValue.CheckAccess(AccessRight.ExpertI)
                    )
                    {
                        list.AddItem(dataItemList.GetDataItemByName("onlyMinutes"));
                    }

                    if (onlyMinutes.Wert == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("onMinute"));
                        list.AddItem(dataItemList.GetDataItemByName("offMinute"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("exceptionDaysEnable")); // 00.23.07
                        if (exceptionDaysEnable.Wert == true) // 00.23.07
                        {
                            list.AddItem(dataItemList.GetDataItemByName("exceptionDays"));
                        }

                        list.AddItem(dataItemList.GetDataItemByName("onTime"));
                        list.AddItem(dataItemList.GetDataItemByName("onWeekMask"));
                        list.AddItem(dataItemList.GetDataItemByName("offTime"));
                        list.AddItem(dataItemList.GetDataItemByName("offWeekMask"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Null yields null. Exception days have no Valid* item, so their text comes from the date
        /// list; every other descriptor is handled by the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
            {
                return null;
            }

            if (discriptor.Name == "exceptionDays")
            {
                return new StringObject(blakeDateList.GetAsString());
            }

            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// Title, followed by the title template in braces when one is set and valid, e.g. "Clock1
        /// {Clock}".
        /// </summary>
        public override string ToString()
        {
            if ((titleTemplate != null) && (titleTemplate.Valid))
            {
                return titel.Text + " {" + titleTemplate.Text + "}";
            }

            return titel.Text;
        }

        /// <summary>
        /// Adds one row holding the title, the on text and the off text, each from
        /// HelperTimeString, e.g. "8:00 - " followed by the weekday text.
        /// </summary>
        public override void FillReport(ReportSection parSection, string filterString)
        {
            string help;
            ReportSectionRow row = null;

            row = new ReportSectionRow();

            row.AddText(Titel.Text, false);

            help = HelperTimeString(onTime.Wert, onWeekMask.Wert);
            row.AddText(help, false);

            help = HelperTimeString(offTime.Wert, offWeekMask.Wert);
            row.AddText(help, false);

            parSection.AddRow(row);
        }

        /// <summary>
        /// Builds a fresh instance with a new GUID and copies every setting and the exception dates
        /// into it. The title changes only when parCopyExtension is not null: through the template
        /// when one is valid, otherwise as a copy string of the current title.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppInput_ClockRange result = new AppInput_ClockRange();

            Guid guid = Guid.NewGuid();
            result.guid.ValidText = guid.ToString();

            // Titel neu erzeugen 
            if (parCopyExtension != null)
            {
                AppInputContainer container = null;

                // An application passed as parSystem supplies its input container; otherwise the
                // container this input belongs to is used, and without any container the title is
                // left untouched.
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                {
                    container = application.inputContainer;
                }
                else
                {
                    container = InputContainer;
                }

                if (container != null)
                {
                    if (titleTemplate != null && titleTemplate.Valid)
                    {
                        string _titleTemplate = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
                        container.AutoTitel(result, _titleTemplate, TitleSeperator.Blank, true);
                    }
                    else
                    {
                        container.ChangeTitel(result, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                    }
                }
            }

            result.onlyMinutes.ValidWert = onlyMinutes.Wert;
            result.onMinute.ValidWert = onMinute.Wert;
            result.offMinute.ValidWert = offMinute.Wert;
            result.exceptionDaysEnable.ValidWert = exceptionDaysEnable.Wert;

            result.onTime.ValidWert = onTime.Wert;
            result.onWeekMask.ValidWert = onWeekMask.Wert;

            result.offTime.ValidWert = offTime.Wert;
            result.offWeekMask.ValidWert = offWeekMask.Wert;

            // The clone has its own list object, so the dates are transferred with Copy instead of
            // assigning the field.
            result.blakeDateList.Copy(this.blakeDateList); // 00.23.01

            return result;
        }

        /// <summary>
        /// Adds the overview button only in time mode, and the exception day button only when
        /// exception days are also enabled; in minute mode the base container is returned
        /// unchanged, which may be null.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer parameter = base.GetButtonParameterContainer();

            if (onlyMinutes.Wert == false)
            {
                if (parameter == null)
                {
                    parameter = new ButtonParameterContainer();
                }

                string button_Text = Resource.GetString("IDS_L_SwitchPointOverview");
                System.Drawing.Image button_Image = Resource.GetBitmap("Button_Report", "LibrarySyrovio");
                parameter.Add(button_Text, button_Image, new EventHandler(DlgButtonOpenInfoDialog));

                // blakeDateList 
                if (exceptionDaysEnable.Wert)
                {
                    button_Text = Resource.GetString("IDS_P_ExceptionDays");
                    button_Image = Resource.GetBitmap("Button_List1", "LibrarySyrovio");
                    parameter.Add(button_Text, button_Image, new EventHandler(DlgButtonOpenBlackeDateListDialog));
                }
            }

            return parameter;
        }

        /// <summary>
        /// Opens a modal overview dialog filled from this input's settings.
        /// </summary>
        public void DlgButtonOpenInfoDialog(object sender, EventArgs e)
        {
            DaliApplication.Forms.ClockRangeInfoForm form = new DaliApplication.Forms.ClockRangeInfoForm();

            form.SetData(this);
            form.ShowDialog();
        }

        /// <summary>
        /// The dialog works on a second list built from the current one. Only OK copies the edited
        /// dates back and sends an "exceptionDays" change message; cancelling leaves the stored
        /// dates as they were.
        /// </summary>
        public void DlgButtonOpenBlackeDateListDialog(object sender, EventArgs e) // 00.23.01
        {
            DaliApplication.Forms.BlackDateListForm form = new DaliApplication.Forms.BlackDateListForm();

            BlakeDateList shadowData = new BlakeDateList(blakeDateList);
            form.SetData(shadowData);

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.blakeDateList.Copy(shadowData);

                SendChangeMessage("exceptionDays");
            }
        }

        /// <summary>
        /// Returns the base count plus the count written by the date list; the date attributes
        /// follow the base attributes, matching the order in ReadAttributeXml.
        /// </summary>
        public override int WriteAttributeXml(XmlWriter writer)
        {
            int cnt = base.WriteAttributeXml(writer);

            cnt += blakeDateList.WriteAttributeXml(writer); // 00.23.01

            return cnt;
        }

        public override void ReadAttributeXml(XmlReader reader)
        {
            base.ReadAttributeXml(reader);

            blakeDateList.ReadAttributeXml(reader); // 00.23.01
        }

        public override void GenerateInit()
        {
            base.GenerateInit();

            // Nothing
        }

        /// <summary>
        /// Refers to element 0 of the switch point array, the slot that BralatixStateQuery reads as
        /// the runtime state.
        /// </summary>
        public override string GenerateGetVariableName() // 00.23.01	 
        {
            return GenerateGetVariableName("SwitchPointArray") + "[0]";
        }

        /// <summary>
        /// Both array names are derived from the title, so renaming the input renames the script
        /// arrays. The exception day name cleans only the title, while the switch point name cleans
        /// the whole string including the prefix. Any other action name returns the element-0
        /// reference.
        /// </summary>
        public override string GenerateGetVariableName(string parAction)
        {
            switch (parAction)
            {
                case "BlackDate":
                    return "$global_BD_" + StringUtil.Cleanup(titel.Text);

                case "SwitchPointArray":
                    return StringUtil.Cleanup("$global_SP_" + titel.Text);

                default:
                    return GenerateGetVariableName();
            }
        }

        /// <summary>
        /// The switch point list is built and checked before the mode is looked at, so an invalid
        /// or unbalanced on/off setup stops generation with an error in minute mode too.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer parError)
        {
            List<TypeSwitchPoint> switchPointList = new List<TypeSwitchPoint>();
            if (!FillSwitchPointList(switchPointList, parError))
            {
                return false;
            }

            string arrayName = GenerateGetVariableName("SwitchPointArray");
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//" + ToString());

            if (onlyMinutes.Wert == false)
            {
                // Layout of the switch point array: [0] is the runtime state (see
                // GenerateGetVariableName() and BralatixStateQuery), [1] is the number of points, and
                // the points start at [2]. The loop index is therefore offset by 2.
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = " + switchPointList.Count);

                // Each point is packed into 16 bits: minutes in bits 0 to 10, day index plus one
                // in bits 11 to 13, and bit 14 set for an on point. For an on point on day 0 at
                // 480: 1 << 11 is 0x800, OR 480 (0x1E0) gives 0x9E0, OR 0x4000 gives 0x49E0.
                for (int i = 0; i < switchPointList.Count; i++)
                {
                    // Day indices 0 to 6 become 1 to 7, so no packed point has zero in bits 11 to
                    // 13.
                    ushort t = (ushort)((switchPointList[i].day + 1) << 11);
                    t |= (ushort)(switchPointList[i].minutes);
                    if (switchPointList[i].state == true)
                    {
                        t |= 0x4000;
                    }

                    // Written in hex; an off point on day 0 at 1080 (0x438) becomes 0xC38.
                    bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + (i + 2) + "] = 0x" + t.ToString("X")); // 00.23.01
                }

                // 00.23.01 
                if (exceptionDaysEnable.Wert == true && blakeDateList.Count > 0)
                {
                    // Unlike the switch point array, the exception array keeps its count at
                    // element 0 and the dates from element 1.
                    string arrayName2 = GenerateGetVariableName("BlackDate");
                    bralatixData.AddBralatixSourceLine(tab, arrayName2 + "[0] = " + blakeDateList.Count);

                    for (int i = 0; i < blakeDateList.Count; i++)
                    {
                        ushort bd = blakeDateList.GetItem(i);
                        bralatixData.AddBralatixSourceLine(tab, arrayName2 + "[" + (1 + i) + "] = 0x" + bd.ToString("X"));
                    }
                }
            }
            else
            {
                // In minute mode the array holds only the two minutes at elements 1 and 2, with no
                // count and no exception days.
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = " + onMinute.Wert);
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = " + offMinute.Wert);
            }

            return true;
        }

        /// <summary>
        /// Starts this input's event list at initialisation; both this call and
        /// GenerateAddEventList take the name from GenerationHelperGetEventListName, so they always
        /// name the same list.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string shortEventListName = GenerationHelperGetEventListName();
            bralatixData.AddBralatixSourceLine(tab, "Start( " + shortEventListName + " )         //" + ToString()); // 00.23.14, (Streamline)

            return true;
        }

        /// <summary>
        /// Emits an event list only for an activated input; otherwise it writes nothing and still
        /// reports success. The list delays, checks the clock state and calls the actions, then
        /// loops forever, waiting for the next state change and calling the actions again.
        /// </summary>
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            byte tab = 2;

            string eventName = GenerationHelperGetEventListName();
            string arrayName = GenerateGetVariableName("SwitchPointArray");


            if (activated.Wert == false)
            {
                return true;
            }

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//" + ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + eventName);

            // 00.23.01, streamlined
            if (rnd == null)
            {
                rnd = new Random();
            }
            // Random.Next(1, 100) yields 1 to 99, so the delay argument is 10 to 990 in steps of
            // 10, drawn anew for each list.
            int mili = rnd.Next(1, 100) * 10;
            bralatixData.AddBralatixSourceLine(tab, "Delay( " + mili + " )");
            
            // The initial check and the wait in the loop take the same arguments in each mode, so
            // a change to one call has to be made to its counterpart as well.
            if (!onlyMinutes.Wert)
            {
                // The exception day arguments are emitted only under the same condition used for
                // declaring that array in GenerateAddInitBralatix_Declaration. Both places must change
                // together, or the script references an array that was never filled.
                if (exceptionDaysEnable.Wert == true && blakeDateList.Count > 0)
                {
                    string blackeDateName = GenerateGetVariableName("BlackDate");
                    bralatixData.AddBralatixSourceLine(tab, "CheckClockSwitchState( " + arrayName + "[], "
                                                    + "1, " + blackeDateName + "[], 1 )");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(tab, "CheckClockSwitchState( " + arrayName + "[], "
                                                    + "1 )");
                }
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "CheckClockMinuteSwitchState( " + arrayName + "[] )");
            }
            // Called once after the initial check and again after every wait; a failure from any
            // inline action aborts the whole event list.
            if (!GenerationHelperAddBralatixCallAction(tab, bralatixData, error))
            {
                return false;
            }

            bralatixData.AddBralatixSourceLine(0, "loop:");
            if (!onlyMinutes.Wert)
            // 00.23.01 
            {
                if (exceptionDaysEnable.Wert == true && blakeDateList.Count > 0)
                {
                    string blackeDateName = GenerateGetVariableName("BlackDate");
                    bralatixData.AddBralatixSourceLine(tab, "WaitForClockSwitchState( " + arrayName + "[], " 
                                                    + "1, " + blackeDateName + "[], 1 )");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(tab, "WaitForClockSwitchState( " + arrayName + "[], "
                                                    + "1 )");
                }
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "WaitForClockMinuteSwitchState( " + arrayName + "[] )");
            }

            if (!GenerationHelperAddBralatixCallAction(tab, bralatixData, error))
            {
                return false;
            }

            bralatixData.AddBralatixSourceLine(tab, "Jump( loop )");

            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }

        /// <summary>
        /// First restarts the signal event list of every child action that has one, then lets each
        /// action with inline code emit it, both in child order. tab is passed by reference, so an
        /// action can change the indent used for later actions in this call.
        /// </summary>
        private bool GenerationHelperAddBralatixCallAction(byte tab, Bralatix.BralatixData bralatixData, ErrorContainer error)
        {
            for (int i = 0; i < Count; i++)
            {
                AppAction action = this.GetElement(i) as AppAction;
                if (action != null)
                {
                    string eventName = action.GenerateGetSignalEventListName();
                    if (eventName != null)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventName + " )");
                    }
                }
            }

            for (int i = 0; i < Count; i++)
            {
                AppAction action = this.GetElement(i) as AppAction;
                if (action != null && action.GenerateExistInlineEventBralatix())
                {
                    if (!action.GenerateAddInlineEventBralatix(bralatixData, ref tab, this, error, false))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // -----------------------------------------------------------------------------------
        // Hilffsfunktionen für die BRALATIX-Generierung // 00.23.01
        // -----------------------------------------------------------------------------------
        private string GenerationHelperGetEventListName()
        {
            // The "ev_i" prefix plus the title, cleaned as a whole.
            string result = "ev_i" + titel.Text;

            return StringUtil.Cleanup(result);
        }

        /// <summary>
        /// Restores the default times and weekday masks (31 equals 0x1F) and the default exception
        /// dates; minute mode and the two minute values are not reset.
        /// </summary>
        public void SetDefault()
        {
            onTime.ValidWert = 480;
            onWeekMask.ValidWert = 31;
            offTime.ValidWert = 1080;
            offWeekMask.ValidWert = 31;

            blakeDateList.MakeDefaultData(); // 00.23.01
        }

        /// <summary>
        /// Scans day indices 0 to 6 and returns the first enabled day whose on point lies strictly
        /// after parStartTime, or null when none is left in the week or the settings are invalid.
        /// With a null start the first enabled day is returned. Since the time is the same on every
        /// day, the first match in day order is also the earliest.
        /// </summary>
        private TypeSwitchPoint GetNextOnSwitchPoint(TypeSwitchPoint parStartTime)
        {
            if (!onTime.Valid || !onWeekMask.Valid)
            {
                return null;
            }

            for (byte i = 0; i < 7; i++)
            {
                if (((onWeekMask.Wert >> i) & 0x01) != 0)
                {
                    if (parStartTime == null)
                    {
                        return new TypeSwitchPoint(i, onTime.Wert);
                    }

                    // Compare is negative only when the start is earlier, so a point equal to the
                    // start is skipped and the same point is never returned twice.
                    if (parStartTime.Compare(i, onTime.Wert) < 0)
                    {
                        return new TypeSwitchPoint(i, onTime.Wert);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as GetNextOnSwitchPoint, using the off time and off mask.
        /// </summary>
        private TypeSwitchPoint GetNextOffSwitchPoint(TypeSwitchPoint parStartTime)
        {
            if (!offTime.Valid || !offWeekMask.Valid)
            {
                return null;
            }

            for (byte i = 0; i < 7; i++)
            {
                if (((offWeekMask.Wert >> i) & 0x01) != 0)
                {
                    if (parStartTime == null)
                    {
                        return new TypeSwitchPoint(i, offTime.Wert);
                    }

                    if (parStartTime.Compare(i, offTime.Wert) < 0)
                    {
                        return new TypeSwitchPoint(i, offTime.Wert);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Starts from the earliest point and alternates, each time taking the next opposite point
        /// after the current one, until none is left in the week. With the defaults the list runs
        /// on (0,480), off (0,1080), on (1,480) and so on to off (4,1080), ten points. Returns
        /// false with an error when either mask has no day set or a value is invalid, or when the
        /// sequence ends in its start state.
        /// </summary>
        public bool FillSwitchPointList(List<TypeSwitchPoint> parList, ErrorContainer parError)
        {
            TypeSwitchPoint updatetItem = null;
            TypeSwitchPoint onTimeItem = null;
            TypeSwitchPoint offTimeItem = null;

            bool state = false;

            onTimeItem = GetNextOnSwitchPoint(null);
            offTimeItem = GetNextOffSwitchPoint(null);

            if (onTimeItem == null || offTimeItem == null)
            {
                parError.AddError("Invalid Time", this);
                return false;
            }

            // On wins a tie, so when the first on and off points coincide the list starts with an
            // on point.
            if (onTimeItem.Compare(offTimeItem) <= 0)
            {
                updatetItem = onTimeItem;
                state = true;
            }
            else
            {
                updatetItem = offTimeItem;
                state = false;
            }

            bool startState = state;

            // Alle Punkte aufnehmen
            while (true)
            {
                // The state is stored in the point itself, and the packing in
                // GenerateAddInitBralatix_Declaration turns it into bit 14.
                updatetItem.state = state;
                parList.Add(updatetItem);

                // Because of the alternation, extra points of one kind are dropped; e.g. on mask
                // 0x01 with off mask 0x03, both at their default times, yields only on (0,480) and
                // off (0,1080), and off (1,1080) is never reached.
                if (state)
                {
                    updatetItem = GetNextOffSwitchPoint(updatetItem);
                }
                else
                {
                    updatetItem = GetNextOnSwitchPoint(updatetItem);
                }

                if (updatetItem == null)
                {
                    // Am Ende der Liste angekommen
                    break;
                }

                state = !state;
            }

            // state still holds the last added point's state. Example: on mask 0x03 and off mask
            // 0x01 give on (0,480), off (0,1080), on (1,480), then no later off, so the list ends
            // in its start state and is rejected.
            if (state == startState)
            {
                parError.AddError("End state equal to start state.", this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Formats minutes since midnight as the hour, unpadded, and two-digit minutes, then the
        /// weekday text; e.g. 480 gives "8:00 - " and 65 gives "1:05 - " before the mask text.
        /// </summary>
        public string HelperTimeString(ushort parTime, byte parWeekMask)
        {
            StringBuilder buffer = new StringBuilder();

            int hour = parTime / 60;
            int minute = parTime % 60;
            buffer.Append(hour);
            buffer.Append(":");
            buffer.Append(minute.ToString("00"));
            buffer.Append(" - ");

            if (weekDayConverter == null)
            {
                weekDayConverter = new PropertyGridEx.WeekDayConverter();
            }

            buffer.Append(weekDayConverter.NumberToString(parWeekMask));
            return buffer.ToString();
        }

        /// <summary>
        /// Returns the exception dates as text only when enabled, otherwise an empty string.
        /// </summary>
        public string HelperExeptionDays() // 00.23.02
        {
            if (exceptionDaysEnable.Wert == true)
            {
                return blakeDateList.GetAsString();
            }

            return string.Empty;
        }

        public override bool BralatixStateSupported()
        {
            return true;
        }


        /// <summary>
        /// Requests only element 0 of the switch point array, the runtime state slot.
        /// </summary>
        public override AppCheckBralatixStateHelper BralatixStateQuery()
        {
            AppCheckBralatixStateHelper result = new AppCheckBralatixStateHelper();

            string strSP = GenerateGetVariableName("SwitchPointArray");

            result.AddVariable(strSP, 0);

            return result;
        }

        public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
        {
            string result = "";

            string strSP = GenerateGetVariableName("SwitchPointArray");
            int valSP = parBralatixStateHelper.GetValue(strSP, 0);

            // Zero is shown as open (off), and any other value as closed (on).
            if (valSP == 0)
            {
                result = Resource.GetString("IDS_State_Open") + " (" + Resource.GetString("IDS_Off") + ")";
            }
            else
            {
                result = Resource.GetString("IDS_State_Closed") + " (" + Resource.GetString("IDS_On") + ")";
            }

            return result;
        }

        /// <summary>
        /// One point in the week: a day index 0 to 6, minutes since midnight, and the on or off
        /// state that FillSwitchPointList assigns.
        /// </summary>
        public class TypeSwitchPoint
        {
            public bool state;

            public int minutes;

            public byte day;

            public bool existAction;

            public TypeSwitchPoint()
            {
                // Nothing
            }

            public TypeSwitchPoint(byte parDay, int parMinutes)
            {
                day = parDay;
                minutes = parMinutes;
            }

            /// <summary>
            /// Orders points by day first, then by minutes, returning -1, 0 or +1; e.g. (1,480)
            /// compared with (0,1080) gives +1 because the day decides first.
            /// </summary>
            public int Compare(byte parDay, int parMinutes)
            {
                if (day < parDay)
                {
                    return (-1);
                }

                if (day > parDay)
                {
                    return (+1);
                }

                if (minutes < parMinutes)
                {
                    return (-1);
                }

                if (minutes > parMinutes)
                {
                    return (+1);
                }

                return (0);
            }

            public int Compare(TypeSwitchPoint parStartTime)
            {
                // A null argument counts as earlier, so every point compares as later than no
                // point.
                if (parStartTime == null)
                {
                    return (+1);
                }

                return Compare(parStartTime.day, parStartTime.minutes);
            }
        }
    }
}
