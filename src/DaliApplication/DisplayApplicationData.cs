/*
 * Models an input that switches on and off at set times on chosen weekdays, and turns those
 * settings into Bralatix source lines. InitClass builds the descriptor metadata and a connection
 * name filter once into static fields, and the constructor calls it before binding nine data items
 * to those descriptors. FillSwitchPointList expands the on and off times and weekday masks into an
 * alternating, week-ordered list of TypeSwitchPoint objects. GenerateAddInitBralatix_Declaration
 * encodes that list into a global array, and GenerateAddEventList emits an event list that checks
 * and waits on the array and starts the child actions. TimeRangeCollection builds the same kind of
 * list from an AppInput_ClockRange and compares action ranges between two collections.
 */
using System;

namespace DaliApplication
{
    public class AppInput_DateRange : AppInput
    {
        /// <summary>
        /// Shared descriptor list for every instance. It is null until InitClass first runs;
        /// afterwards each data item and FillDataItemDiscriptorList look descriptors up in it by
        /// name.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Built once by InitClass and returned by ConnectXmlNameFilter for every instance.
        /// </summary>
        public static Common.XmlNameFilter connectXmlNameFilter = null;

        /// <summary>
        /// Nine switching settings. The constructor binds each one to the descriptor of the same
        /// name and registers it in dataItems.
        /// </summary>
        public Common.ValidUInt16 onDate;
        public Common.ValidUInt16 onTime;
        public Common.ValidUInt16 offDate;
        public Common.ValidUInt16 offTime;
        public Common.ValidBool onlyMinutes;
        public Common.ValidByte onMinute;
        public Common.ValidByte offMinute;
        public Common.ValidByte onWeekMask;
        public Common.ValidByte offWeekMask;

        /// <summary>
        /// Created on the first GenerateAddEventList call and reused for later calls on the same
        /// instance.
        /// </summary>
        private Random rnd;
        /// <summary>
        /// Created lazily in HelperTimeString to turn a weekday mask into text.
        /// </summary>
        protected PropertyGridEx.WeekDayConverter weekDayConverter;
        protected Common.XmlNameFilter xmlNameFilter = null;

        /// <summary>
        /// Two parts, on and off, each formatted by HelperTimeString and joined with an HTML line
        /// break. The date fields and minute fields do not appear here.
        /// </summary>
        public override string ConnectionInfoString
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(Common.Resource.GetString("IDS_On"));
                sb.Append(": ");
                sb.Append(HelperTimeString(onTime.Wert, onWeekMask.Wert));
                sb.Append("<br />");
                sb.Append(Common.Resource.GetString("IDS_Off"));
                sb.Append(": ");
                sb.Append(HelperTimeString(offTime.Wert, offWeekMask.Wert));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Browsable(false) keeps this filter out of property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Common.XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        #region Init Class
        /// <summary>
        /// Initialization of the static constant data.
        /// </summary>
        public static void InitClass()
        {
            // DataItemDiscritorList
            if (dataItemList == null)
            {
                // Each block below creates a descriptor for one field by its field name, attaches
                // an editor and appends it after whatever InitClassDefault put in the list. The
                // constructor and FillDataItemDiscriptorList find these descriptors again by
                // exactly these names.
                Common.DataItemDiscriptor diD = null;
                dataItemList = new Common.DataItemDiscriptorList();
                InitClassDefault(dataItemList);

                // ValidUInt16 onDate
                diD = new Common.DataItemDiscriptor("onDate", "IDS_Date", "IDS_C_SwitchOn", false);
                diD.DataItemEditor = new Common.DataItemEditor_Date();
                dataItemList.list.Add(diD);

                // ValidUInt16 onTime
                diD = new Common.DataItemDiscriptor("onTime", "IDS_P_Time", "IDS_C_SwitchOn", false);
                diD.DataItemEditor = new Common.DataItemEditor_StartTime();
                dataItemList.list.Add(diD);

                // ValidUInt16 offDate
                diD = new Common.DataItemDiscriptor("offDate", "IDS_Date", "IDS_C_SwitchOff", false);
                diD.DataItemEditor = new Common.DataItemEditor_Date();
                dataItemList.list.Add(diD);

                // ValidUInt16 offTime
                diD = new Common.DataItemDiscriptor("offTime", "IDS_P_Time", "IDS_C_SwitchOff", false);
                diD.DataItemEditor = new Common.DataItemEditor_StartTime();
                dataItemList.list.Add(diD);

                // ValidBool onlyMinutes
                diD = new Common.DataItemDiscriptor("onlyMinutes", "IDS_P_OnlyMinutes", "IDS_C_Default", false);
                diD.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.list.Add(diD);

                // ValidByte onMinute
                diD = new Common.DataItemDiscriptor("onMinute", "IDS_P_Minute", "IDS_C_SwitchOn", false);
                // Minute editors accept 0 to 59 with no decimals, for the minute values used when
                // onlyMinutes is set.
                diD.DataItemEditor = new Common.DataItemEditor_Number(0, 59, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "min");
                dataItemList.list.Add(diD);

                // ValidByte offMinute
                diD = new Common.DataItemDiscriptor("offMinute", "IDS_P_Minute", "IDS_C_SwitchOff", false);
                diD.DataItemEditor = new Common.DataItemEditor_Number(0, 59, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "min");
                dataItemList.list.Add(diD);

                // ValidByte onWeekMask
                diD = new Common.DataItemDiscriptor("onWeekMask", "IDS_P_WeekMask", "IDS_C_SwitchOn", false);
                diD.DataItemEditor = new Common.DataItemEditor_WeekDay();
                dataItemList.list.Add(diD);

                // ValidByte offWeekMask
                diD = new Common.DataItemDiscriptor("offWeekMask", "IDS_P_WeekMask", "IDS_C_SwitchOff", false);
                diD.DataItemEditor = new Common.DataItemEditor_WeekDay();
                dataItemList.list.Add(diD);
            }

            // Connect-;XmlNameFilter
            if (connectXmlNameFilter == null)
            {
                // The filter is filled only while the static field is still null, so repeated
                // InitClass calls do not add the names twice.
                connectXmlNameFilter = new Common.XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_CaseDividingWall");
                connectXmlNameFilter.Add("AppAction_Switch_LightList");
                connectXmlNameFilter.Add("AppAction_MultiSwitch_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_Relay");
                connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
                connectXmlNameFilter.Add("AppAction_Switch_Condition");
                connectXmlNameFilter.Add("AppAction_Switch_Udp");
                connectXmlNameFilter.Add("AppAction_Switch_SequencerManager");
            }
        }
        #endregion

        /// <summary>
        /// Ensures the static descriptors exist before any lookup by name, then creates each data
        /// item bound to its descriptor and registers it in dataItems.
        /// </summary>
        public AppInput_DateRange()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_DateRange";
            name = "IDS_L_RtcSwitchDate";
            InitDefault(dataItemList, true, false);

            // ValidUInt16 onDate
            onDate = new Common.ValidUInt16(dataItemList.GetDataItemByName("onDate"), this);
            onDate.ValidWert = 0x0101;
            dataItems.Add(onDate);

            // ValidUInt16 onTime
            onTime = new Common.ValidUInt16(dataItemList.GetDataItemByName("onTime"), this);
            // Times are minutes from midnight, as HelperTimeString splits them with /60 and %60: 8
            // * 60 = 480 is 8:00, and 18 * 60 = 1080 below is 18:00.
            onTime.ValidWert = 8 * 60;
            dataItems.Add(onTime);

            // ValidUInt16 offDate
            offDate = new Common.ValidUInt16(dataItemList.GetDataItemByName("offDate"), this);
            offDate.ValidWert = 7 * 256 + 7;
            dataItems.Add(offDate);

            // ValidUInt16 offTime
            offTime = new Common.ValidUInt16(dataItemList.GetDataItemByName("offTime"), this);
            offTime.ValidWert = 18 * 60;
            dataItems.Add(offTime);

            // ValidBool onlyMinutes;
            onlyMinutes = new Common.ValidBool(dataItemList.GetDataItemByName("onlyMinutes"), this);
            onlyMinutes.ValidWert = false;
            dataItems.Add(onlyMinutes);

            // ValidByte onMinute;
            onMinute = new Common.ValidByte(dataItemList.GetDataItemByName("onMinute"), this);
            onMinute.ValidWert = 0;
            dataItems.Add(onMinute);

            // ValidByte offMinute;
            offMinute = new Common.ValidByte(dataItemList.GetDataItemByName("offMinute"), this);
            offMinute.ValidWert = 15;
            dataItems.Add(offMinute);

            // ValidByte onWeekMask;
            onWeekMask = new Common.ValidByte(dataItemList.GetDataItemByName("onWeekMask"), this);
            // 31 is binary 11111, so weekday bits 0 through 4 are set for both the on and off
            // masks.
            onWeekMask.ValidWert = 31;
            dataItems.Add(onWeekMask);

            // ValidByte offWeekMask;
            offWeekMask = new Common.ValidByte(dataItemList.GetDataItemByName("offWeekMask"), this);
            offWeekMask.ValidWert = 31;
            dataItems.Add(offWeekMask);
        }
        public override string TitelBase
        {
            get
            {
                return Common.Resource.GetString("IDS_L_RtcSwitchDate");
            }
        }

        /// <summary>
        /// Only value changes to this element's own on and off times and weekday masks raise a
        /// further "toString" change message, because those four values feed the text from
        /// HelperTimeString. Every message, matching or not, is then passed to the base class.
        /// </summary>
        public override void SendMessage(Common.ChangeMessage message)
        {
            if (message.element == this)
            {
                if (message.type == Common.TypeMessage.ChangeValue)
                {
                    switch (message.name)
                    {
                        case "onTime":
                        case "onWeekMask":
                        case "offTime":
                        case "offWeekMask":
                            {
                                SendChangeMessage("toString");
                            }
                            break;
                    }
                }
            }

            base.SendMessage(message);
        }

        /// <summary>
        /// Adds descriptors only when deep lies between 1 and deepMax inclusive. With onlyDefault
        /// it adds the short set (title, optional title template, comment, dates, times,
        /// useInRegion); otherwise it adds the whole shared list. The base class is called in every
        /// case.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    AppApplication appApplication = Application;
                    if (appApplication != null)
                    {
                        // The title template descriptor is offered only when an owning application
                        // exists and its onlyTemplate flag is set.
                        if (appApplication.onlyTemplate.Wert)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                        }
                    }
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("onDate"));
                    list.AddItem(dataItemList.GetDataItemByName("onTime"));
                    list.AddItem(dataItemList.GetDataItemByName("offDate"));
                    list.AddItem(dataItemList.GetDataItemByName("offTime"));
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            // The title is followed by the template in braces only when the template exists and is
            // valid, for example "Hall {Floor}".
            if ((titleTemplate != null) && titleTemplate.Valid)
            {
                return titel.Text + " {" + titleTemplate.Text + "}";
            }
            return titel.Text;
        }

        /// <summary>
        /// Adds a single report row with the title, the on text and the off text. filterString is
        /// not used here.
        /// </summary>
        public override void FillReport(Common.ReportSection parSection, string filterString)
        {
            string str;
            Common.ReportSectionRow row = null;

            row = new Common.ReportSectionRow();
            row.AddText(Titel.Text, false);

            str = HelperTimeString(onTime.Wert, onWeekMask.Wert);
            row.AddText(str, false);

            str = HelperTimeString(offTime.Wert, offWeekMask.Wert);
            row.AddText(str, false);

            parSection.AddRow(row);
        }

        #region Element Clone
        /// <summary>
        /// Builds a fresh instance and gives it a new GUID. When parCopyExtension is given it
        /// retitles the copy inside an input container, then copies all nine switching values
        /// across.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppInput_DateRange inputElement = new AppInput_DateRange();

            {
                System.Guid guid = System.Guid.NewGuid();
                inputElement.guid.ValidText = guid.ToString();
            }

            // Change Titel
            if (parCopyExtension != null)
            {
                // The container comes from parSystem when that is an AppApplication, otherwise
                // from this element's own InputContainer. If neither gives one, the title is not
                // changed.
                AppInputContainer clone_inputContainer = null;
                AppApplication appApplication = parSystem as AppApplication;
                if (appApplication != null)
                {
                    clone_inputContainer = appApplication.inputContainer;
                }
                else
                {
                    clone_inputContainer = InputContainer; 
                }

                if (clone_inputContainer != null)
                {
                    if ((titleTemplate != null) && titleTemplate.Valid)
                    {
                        // With a valid title template, the clone receives an automatic title built
                        // from the cleaned template. Otherwise the current title is combined with
                        // parCopyExtension through MakeCopyString.
                        string template = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
                        clone_inputContainer.AutoTitel(inputElement, template, Common.Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        clone_inputContainer.ChangeTitel(inputElement, Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                    }
                }
            }

            // Every switching setting is copied, including the dates and minute fields that the
            // report and connection text do not show.
            inputElement.onDate.ValidWert = this.onDate.Wert;
            inputElement.offDate.ValidWert = this.offDate.Wert;
            inputElement.onlyMinutes.ValidWert = this.onlyMinutes.Wert;
            inputElement.onMinute.ValidWert = this.onMinute.Wert;
            inputElement.offMinute.ValidWert = this.offMinute.Wert;
            inputElement.onTime.ValidWert = this.onTime.Wert;
            inputElement.onWeekMask.ValidWert = this.onWeekMask.Wert;
            inputElement.offTime.ValidWert = this.offTime.Wert;
            inputElement.offWeekMask.ValidWert = this.offWeekMask.Wert;
            return inputElement;
        }
        #endregion Element Clone 

        public override void GenerateInit()
        {
            // Adds nothing beyond the base initialisation.
            base.GenerateInit();
            
        }

        public override string GenerateGetVariableName()
        {
            // Element 0 of the generated array. The declaration fills element 1 onwards: element 1
            // holds the point count or the on minute, and the elements from 2 hold the switch
            // points or the off minute.
            return this.GenerationHelperGetArrayName() + "[0]";
        }

        /// <summary>
        /// Returns false without writing anything if the switch point list cannot be built.
        /// Otherwise it writes a blank line and a comment with the element text before the array
        /// values.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer parError)
        {
            System.Collections.Generic.List<TypeSwitchPoint> switchPointList = new System.Collections.Generic.List<TypeSwitchPoint>();
            
            if (!this.FillSwitchPointList(switchPointList, parError))
            {
                return false;
            }

            string arrayName = GenerationHelperGetArrayName();

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//" + ToString());

            // In the normal mode, element 1 receives the point count and each point follows as a
            // 16-bit value from element 2. With onlyMinutes, only the on and off minutes are
            // written.
            if (!this.onlyMinutes.Wert)
            {
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = " + switchPointList.Count.ToString());
                for (int i = 0; i < switchPointList.Count; i++)
                {
                    // Each value packs (day + 1) shifted left by 11, the minute of day in the low
                    // bits, and 0x4000 for an on point. Example: day 0, 480 minutes, on gives
                    // 0x800 | 0x1E0 | 0x4000 = 0x49E0. Minutes below 2048 and a day + 1 of at most
                    // 7 keep these fields apart.
                    ushort wert = (ushort)((switchPointList[i].day + 1) << 11);
                    wert |= (ushort)switchPointList[i].minutes;
                    if (switchPointList[i].state)
                    {
                        wert |= 0x4000;
                    }

                    // Written as hex without leading zeros, for example "[2] = 0x49E0".
                    bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + (i + 2).ToString() + "] = 0x" + wert.ToString("X"));
                }
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = " + this.onMinute.Wert.ToString());
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = " + this.offMinute.Wert.ToString());
            }

            return true;
        }

        /// <summary>
        /// Starts the event list that GenerateAddEventList writes. Both get the name from
        /// GenerationHelperGetEventListName, so the two stay in step.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
        {
            string eventListName = this.GenerationHelperGetEventListName();
            bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )         //" + ToString());
            return true;
        }

        /// <summary>
        /// Writes nothing for an input that is not activated. Otherwise it emits an event list that
        /// waits a random delay, checks the clock state once and runs the actions, then repeatedly
        /// waits for the next state change and runs the actions again.
        /// </summary>
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error, ref bool parFlagEvent)
        {
            byte actionConditionTabDeep = 2;
            string eventListName = this.GenerationHelperGetEventListName();
            string arrayName = GenerationHelperGetArrayName();

            if (!this.activated.Wert)
            {
                return true;
            }

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//" + ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);

            // First start random Delay
            if (rnd == null)
            {
                rnd = new Random();
            }
            // Next(1, 100) yields 1 to 99, so the delay is 10 to 990 in steps of 10.
            int i = rnd.Next(1, 100) * 10;
            bralatixData.AddBralatixSourceLine(actionConditionTabDeep, "Delay( " + i.ToString() + " )");

            if (!this.onlyMinutes.Wert)
            {
                // The check call must match the array layout from
                // GenerateAddInitBralatix_Declaration: the switch point form when onlyMinutes is
                // false, the minute form otherwise.
                bralatixData.AddBralatixSourceLine(actionConditionTabDeep, "CheckClockSwitchState( " + arrayName + "[], 1 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(actionConditionTabDeep, "CheckClockMinuteSwitchState( " + arrayName + "[] )");
            }

            // add all existing actions.
            if (!GenerationHelperAddBralatixCallAction(actionConditionTabDeep, bralatixData, error))
            {
                return false;
            }

            // The label follows the first action block, so the start-up check and its actions are
            // emitted outside the repeated part.
            bralatixData.AddBralatixSourceLine(0, "loop:");
            if (!this.onlyMinutes.Wert)
            {
                bralatixData.AddBralatixSourceLine(actionConditionTabDeep, "WaitForClockSwitchState( " + arrayName + "[], 1 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(actionConditionTabDeep, "WaitForClockMinuteSwitchState( " + arrayName + "[] )");
            }

            // add all existing actions.
            if (!GenerationHelperAddBralatixCallAction(actionConditionTabDeep, bralatixData, error))
            {
                return false;
            }

            bralatixData.AddBralatixSourceLine(actionConditionTabDeep, "Jump( loop )");
            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }

        // Helper
        private bool GenerationHelperAddBralatixCallAction(byte tab, Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
        {
            // Makes two passes over the child elements and skips any that are not an AppAction.
            // The first pass writes a ReStart line for each action that reports a signal event
            // list name; the second writes each action's inline event code. It returns false as
            // soon as one inline event fails.
            int i;
            AppAction appAction;

            // Restart all eventList
            for (i = 0; i < this.Count; i++)
            {
                appAction = this.GetElement(i) as AppAction;
                if (appAction != null)
                {
                    string eventListName = appAction.GenerateGetSignalEventListName();
                    if (eventListName != null)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventListName + " )");
                    }
                }
            }

            // Add all inline event. 
            for (i = 0; i < this.Count; i++)
            {
                appAction = this.GetElement(i) as AppAction;
                if (appAction != null)
                {
                    if (appAction.GenerateExistInlineEventBralatix())
                    {
                        // tab is passed by reference, so an indent change made by one action
                        // carries into the later actions of this call, but not back to the caller.
                        if (!appAction.GenerateAddInlineEventBralatix(bralatixData, ref tab, this, error, false))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private string GenerationHelperGetArrayName()
        {
            // Derived only from the title, so renaming the input changes every generated reference
            // to the array.
            string str = "$global_i" + titel.Text;
            return Common.StringUtil.Cleanup(str);
        }

        private string GenerationHelperGetEventListName()
        {
            // Uses the same title as the array name but a different prefix.
            string str = "ev_i" + titel.Text;
            return Common.StringUtil.Cleanup(str);
        }

        public void SetDefault()
        {
            // Resets only the on and off times and weekday masks to the constructor defaults.
            // Dates, minute fields and onlyMinutes keep their values.
            this.onTime.ValidWert = 8 * 60;
            this.onWeekMask.ValidWert = 31;
            this.offTime.ValidWert = 18 * 60;
            this.offWeekMask.ValidWert = 31;
        }

        private TypeSwitchPoint GetNextOnSwitchPoint(TypeSwitchPoint parStartTime)
        {
            // Returns the earliest on point after parStartTime in week order, scanning bits 0 to 6
            // of onWeekMask, or the first enabled day when parStartTime is null. Null means an
            // invalid time or mask, or no later enabled day. Example: mask 31, time 480 and start
            // (0, 1080) skip day 0 and return (1, 480).
            if (!onTime.Valid || !onWeekMask.Valid)
            {
                return null;
            }
            for (byte i = 0; i < 7; i++)
            {
                if ((onWeekMask.Wert & (1 << i)) != 0)
                {
                    if (parStartTime == null)
                    {
                        return new TypeSwitchPoint(i, onTime.Wert);
                    }
                    // A point equal to parStartTime is not returned, because Compare must be
                    // negative. This keeps the search moving forward even when the on and off
                    // times are equal.
                    if (parStartTime.Compare(i, onTime.Wert) < 0)
                    {
                        return new TypeSwitchPoint(i, onTime.Wert);
                    }
                }
            }
            return null;
        }
        private TypeSwitchPoint GetNextOffSwitchPoint(TypeSwitchPoint parStartTime)
        {
            // Same search as GetNextOnSwitchPoint, using offTime and offWeekMask.
            if (!offTime.Valid || !offWeekMask.Valid)
            {
                return null;
            }
            for (byte i = 0; i < 7; i++)
            {
                if ((offWeekMask.Wert & (1 << i)) != 0)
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
        /// Starts from the earliest point, then alternates between the next off point and the next
        /// on point after the previous one until none remains, setting state true for on points. It
        /// adds an error and returns false when either side has no valid point, or when the last
        /// point has the same state as the first. Example: the defaults give (0,480) on, (0,1080)
        /// off, up to (4,1080) off, which is ten points.
        /// </summary>
        public bool FillSwitchPointList(System.Collections.Generic.List<TypeSwitchPoint> parList, Common.ErrorContainer parError)
        {
            TypeSwitchPoint switchPoint = null;
            TypeSwitchPoint onSwitchPoint = null;
            TypeSwitchPoint offSwitchPoint = null;
            bool useOn = false;

            onSwitchPoint = this.GetNextOnSwitchPoint(null);
            offSwitchPoint = this.GetNextOffSwitchPoint(null);

            if ((onSwitchPoint == null) || (offSwitchPoint == null))
            {
                parError.AddError("Invalid Time", this);
                return false;
            }

            // On wins a tie, so equal first on and off points start the list with an on point.
            if (onSwitchPoint.Compare(offSwitchPoint) <= 0)
            {
                switchPoint = onSwitchPoint;
                useOn = true;
            }
            else
            {
                switchPoint = offSwitchPoint;
                useOn = false;
            }

            bool firstUseOn = useOn;
            
            for(;;)
            {
                switchPoint.state = useOn;
                parList.Add(switchPoint);

                if (useOn)
                {
                    switchPoint = GetNextOffSwitchPoint(switchPoint);
                }
                else
                {
                    switchPoint = GetNextOnSwitchPoint(switchPoint);
                }
                if (switchPoint == null)
                {
                    break;
                }
                // useOn is flipped only after a further point is found, so at the break it equals
                // the state of the last point added; the check below therefore compares the first
                // and last states.
                useOn = !useOn;
            }

            if (firstUseOn == useOn)
            {
                parError.AddError("End state equal to start state.", this);
                return false;
            }

            return true;
        }

        public string HelperTimeString(UInt16 parTime, byte parWeekMask)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Minutes of day are split into hours and minutes without zero padding. For example,
            // 485 gives "8:5", followed by " - " and the weekday text of the mask.
            int h = parTime / 60;
            int m = parTime % 60;
            sb.Append(h.ToString());
            sb.Append(":");
            sb.Append(m.ToString());
            sb.Append(" - ");
            if (weekDayConverter == null)
            {
                weekDayConverter = new PropertyGridEx.WeekDayConverter();
            }

            sb.Append(weekDayConverter.NumberToString(parWeekMask));

            return sb.ToString();
        }

        /// TypeSwitchPoint
        public class TypeSwitchPoint
        {
            /// <summary>
            /// true marks an on point, false an off point.
            /// </summary>
            public bool state;
            public int minutes;
            public byte day;
            public bool existAction;

            public TypeSwitchPoint()
            {
            }

            public TypeSwitchPoint(byte parDay, int parMinutes)
            {
                day = parDay;
                minutes = parMinutes;
            }

            public int Compare(byte parDay, int parMinutes)
            {
                // Orders by day first, then by minutes. The result is negative when this point is
                // earlier than the given day and minutes, zero when equal and positive when later.
                if (day < parDay)
                {
                    return -1;
                }
                if (day > parDay)
                {
                    return 1;
                }
                if (minutes < parMinutes)
                {
                    return -1;
                }
                if (minutes > parMinutes)
                {
                    return 1;
                }
                return 0;
            }

            public int Compare(TypeSwitchPoint parStartTime)
            {
                // A null argument counts as earlier than any point, so the result is 1.
                if (parStartTime == null)
                {
                    return 1;
                }

                return this.Compare(parStartTime.day, parStartTime.minutes);
            }
        }
    }
}

namespace DaliApplication
{
    /// <summary>
    /// Holds the switch point list of one AppInput_ClockRange so that its action ranges can be
    /// compared with those of another collection.
    /// </summary>
    public class TimeRangeCollection
    {
        public System.Collections.Generic.List<AppInput_ClockRange.TypeSwitchPoint> switchPointList;

        public TimeRangeCollection(AppInput_ClockRange parClockRange)
        {
            switchPointList = new System.Collections.Generic.List<AppInput_ClockRange.TypeSwitchPoint>();
            Common.ErrorContainer errorContainer = new Common.ErrorContainer();
            // The return value and the error container are not kept, so the list holds whatever
            // FillSwitchPointList added.
            parClockRange.FillSwitchPointList(switchPointList, errorContainer);
        }

        // Adapt ExistAction state of switch point
        public void SetActionState(bool parExistActionOn, bool parExistActionOff)
        {
            // On points take the first flag and off points the second. A null list is left
            // untouched.
            if (switchPointList != null)
            {
                foreach (var switchPoint in switchPointList)
                {
                    if (switchPoint.state)
                    {
                        switchPoint.existAction = parExistActionOn;
                    }
                    else
                    {
                        switchPoint.existAction = parExistActionOff;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether this collection has a point with an action either in effect at
        /// parSwitchPoint or lying between it and parSwitchPointNext. A null list or a null
        /// argument gives false.
        /// </summary>
        public bool CheckExistAction(AppInput_ClockRange.TypeSwitchPoint parSwitchPoint, AppInput_ClockRange.TypeSwitchPoint parSwitchPointNext)
        {
            bool firstAction = false;
            int i = 0;

            if ((switchPointList != null)
                && (parSwitchPoint != null)
                && (parSwitchPointNext != null))
            {
                // search first switch point
                for (i = 0; i < switchPointList.Count; i++)                
                {
                    // Stops at the first point that compares after parSwitchPoint. firstAction
                    // then holds the flag of the last point at or before it, or stays false if
                    // there is none.
                    if (switchPointList[i].Compare(parSwitchPoint) > 0)
                    {
                        break;
                    }
                    firstAction = switchPointList[i].existAction;
                }
                if (firstAction)
                {
                    return true;
                }

                // check which action exist
                for (; i < switchPointList.Count; i++)
                {
                    // Points are ordered, so reaching one at or after parSwitchPointNext ends the
                    // range without an action, unless the range wraps past the end of the week.
                    if ((parSwitchPointNext.Compare(parSwitchPoint) > 0)
                        && (switchPointList[i].Compare(parSwitchPointNext) >= 0))
                    {
                        // switch point is not exist.
                        return false;
                    }
                    // Reached only for points inside the range, or for any remaining point when
                    // the range wraps.
                    if (switchPointList[i].existAction)
                    {
                        return true;
                    }
                }

                // This loop is reached only when no remaining point ended the range. It scans
                // again from the start of the list, up to
                // parSwitchPointNext.
                for (i = 0; i < switchPointList.Count; i++)
                {
                    if (switchPointList[i].Compare(parSwitchPointNext) >= 0)
                    {
                        // switch point is not exist.
                        return false;
                    }
                    if (switchPointList[i].existAction)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Treats each point and the next one, with the last paired with the first, as a range. A
        /// range whose start point has an action is checked against parTimeRangeCollection, and the
        /// first overlap found returns true. An empty list gives false, and a single point forms a
        /// range from itself to itself.
        /// </summary>
        public bool CheckForDoubleAction(TimeRangeCollection parTimeRangeCollection)
        {
            AppInput_ClockRange.TypeSwitchPoint firstSwitchPoint = null;
            AppInput_ClockRange.TypeSwitchPoint secondSwitchPoint = null;

            if (switchPointList != null)
            {
                // check all range. Last with first.
                for(int i = 0; i < switchPointList.Count; i++)
                {
                    firstSwitchPoint = switchPointList[i];
                    if ((i + 1) < switchPointList.Count)
                    {
                        secondSwitchPoint = switchPointList[i + 1];
                    }
                    else
                    {
                        secondSwitchPoint = switchPointList[0];
                    }

                    // Check range
                    if (firstSwitchPoint.existAction)
                    {
                        if (parTimeRangeCollection.CheckExistAction(firstSwitchPoint, secondSwitchPoint))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
