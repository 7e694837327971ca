/*
 * Models a real-time-clock switch input with two date ranges, each holding an on time, an off time
 * and a weekday bitmask for each of the two edges, and writes them out as Bralatix source lines.
 * InitClass builds the static descriptor list and connection filter once, and all instances share
 * them; the constructor creates the ten value items from that list with defaults. Generation has
 * two parts. The declaration fills a global array with both ranges ordered by date, each expanded
 * by FillSwitchPointList into alternating on/off points for one week; the event list emits a loop
 * that waits on that array and restarts the child actions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Bralatix;
using Common;
using PropertyGridEx;

namespace DaliApplication
{
    public class AppInput_Clock2DateRange : AppInput
    {
        /// <summary>
        /// Switch point within one week: day is a weekday index 0 to 6 taken from a week mask bit,
        /// minutes counts from midnight, and state is true for an on edge and false for an off
        /// edge.
        /// </summary>
        public class TypeSwitchPoint
        {
            public bool state;
            public int minutes;
            public byte day;
            public bool existAction;

            public TypeSwitchPoint()
            { }

            public TypeSwitchPoint(byte parDay, int parMinutes)
            {
                day = parDay;
                minutes = parMinutes;
            }

            /// <summary>
            /// Orders by day first, then by minutes, and returns -1, 0 or 1 when this point is
            /// before, equal to or after the given one; e.g. (1, 480) against (0, 1080) gives 1
            /// because the day decides before minutes are compared.
            /// </summary>
            public int Compare(byte parDay, int parMinutes)
            {
                if (day < parDay)
                    return -1;
                if (day > parDay)
                    return 1;
                if (minutes < parMinutes)
                    return -1;
                if (minutes > parMinutes)
                    return 1;

                return 0;
            }

            /// <summary>
            /// A null point counts as earlier than any point, so the result is 1.
            /// </summary>
            public int Compare(TypeSwitchPoint parStartTime)
            {
                if (parStartTime == null)
                    return 1;

                return Compare(parStartTime.day, parStartTime.minutes);
            }
        }

        /// <summary>
        /// Shared by every instance and built once in InitClass; the constructor and
        /// FillDataItemDiscriptorList look items up in it by name, so the names here must match
        /// those lookups.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        public static XmlNameFilter connectXmlNameFilter;

        public ValidUInt16 date;
        public ValidUInt16 onTime;
        public ValidByte onWeekMask;
        public ValidUInt16 offTime;
        public ValidByte offWeekMask;
        public ValidUInt16 date2;
        public ValidUInt16 onTime2;
        public ValidByte onWeekMask2;
        public ValidUInt16 offTime2;
        public ValidByte offWeekMask2;

        private Random rnd;
        protected XmlNameFilter xmlNameFilter;
        protected WeekDayConverter weekDayConverter;

        /// <summary>
        /// Shows only range 1: the on line and the off line, joined by an HTML line break, each
        /// formatted through HelperTimeString.
        /// </summary>
        public override string ConnectionInfoString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Resource.GetString("IDS_On"));
                sb.Append(": ");
                sb.Append(HelperTimeString(onTime.Wert, onWeekMask.Wert));
                sb.Append("<br />");
                sb.Append(Resource.GetString("IDS_Off"));
                sb.Append(": ");
                sb.Append(HelperTimeString(offTime.Wert, offWeekMask.Wert));


                return sb.ToString();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter { get { return connectXmlNameFilter; } }

        /// <summary>
        /// The null checks make repeated calls keep the first lists; items are grouped under the
        /// Range1 and Range2 categories, and both ranges use the same kinds of date, start time and
        /// week day editors.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor dataItemDiscriptor = null;

                dataItemList = new DataItemDiscriptorList();

                InitClassDefault(dataItemList);

                dataItemDiscriptor = new DataItemDiscriptor("date", "IDS_P_DateStart", "IDS_C_Range1", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Date();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("onTime", "IDS_P_TimeOn", "IDS_C_Range1", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_StartTime();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("onWeekMask", "IDS_P_WeekMaskOn", "IDS_C_Range1", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_WeekDay();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("offTime", "IDS_P_TimeOff", "IDS_C_Range1", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_StartTime();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("offWeekMask", "IDS_P_WeekMaskOff", "IDS_C_Range1", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_WeekDay();
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("date2", "IDS_P_DateStart", "IDS_C_Range2", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Date();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("onTime2", "IDS_P_TimeOn", "IDS_C_Range2", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_StartTime();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("onWeekMask2", "IDS_P_WeekMaskOn", "IDS_C_Range2", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_WeekDay();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("offTime2", "IDS_P_TimeOff", "IDS_C_Range2", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_StartTime();
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("offWeekMask2", "IDS_P_WeekMaskOff", "IDS_C_Range2", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_WeekDay();
                dataItemList.list.Add(dataItemDiscriptor);
            }
            // Names of elements this input accepts as connections, returned through
            // ConnectXmlNameFilter for all instances.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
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

        /// <summary>
        /// Builds the static lists on first use, because InitDefault and the name lookups below
        /// need them.
        /// </summary>
        public AppInput_Clock2DateRange()
        {
            if (dataItemList == null)
                InitClass();

            xmlName = "AppInput_Clock2DateRange";
            name = "IDS_L_RtcSwitch";

            InitDefault(dataItemList, true, false);
            date = new ValidUInt16(dataItemList.GetDataItemByName("date"), this);
            // The two default dates differ, so Check passes for a freshly created element.
            date.ValidWert = 789;
            dataItems.Add(date);
            onTime = new ValidUInt16(dataItemList.GetDataItemByName("onTime"), this);
            // 8 * 60 = 480 minutes, i.e. 08:00; the off time 18 * 60 = 1080 is 18:00.
            onTime.ValidWert = 8 * 60;
            dataItems.Add(onTime);
            onWeekMask = new ValidByte(dataItemList.GetDataItemByName("onWeekMask"), this);
            // 31 sets bits 0 to 4, so switch points fall on weekday indices 0 through 4.
            onWeekMask.ValidWert = 31;
            dataItems.Add(onWeekMask);
            offTime = new ValidUInt16(dataItemList.GetDataItemByName("offTime"), this);
            offTime.ValidWert = 18 * 60;
            dataItems.Add(offTime);
            offWeekMask = new ValidByte(dataItemList.GetDataItemByName("offWeekMask"), this);
            offWeekMask.ValidWert = 31;
            dataItems.Add(offWeekMask);

            date2 = new ValidUInt16(dataItemList.GetDataItemByName("date2"), this);
            date2.ValidWert = 2325;
            dataItems.Add(date2);

            onTime2 = new ValidUInt16(dataItemList.GetDataItemByName("onTime2"), this);
            onTime2.ValidWert = 8 * 60;
            dataItems.Add(onTime2);

            onWeekMask2 = new ValidByte(dataItemList.GetDataItemByName("onWeekMask2"), this);
            onWeekMask2.ValidWert = 31;
            dataItems.Add(onWeekMask2);

            offTime2 = new ValidUInt16(dataItemList.GetDataItemByName("offTime2"), this);
            offTime2.ValidWert = 18 * 60;
            dataItems.Add(offTime2);

            offWeekMask2 = new ValidByte(dataItemList.GetDataItemByName("offWeekMask2"), this);
            offWeekMask2.ValidWert = 31;
            dataItems.Add(offWeekMask2);
        }

        public override string TitelBase { get { return Resource.GetString("IDS_L_RtcSwitch"); } }

        /// <summary>
        /// Only changes to the range 1 on/off items re-announce "toString", which matches
        /// ConnectionInfoString showing range 1 only; every message still goes on to the base.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if (message.element == this)
            {
                if (message.type == TypeMessage.ChangeValue)
                {
                    switch (message.name)
                    {
                        case "onTime":
                        case "onWeekMask":
                        case "offTime":
                        case "offWeekMask":
                            SendChangeMessage("toString");
                            break;
                    }
                }
            }

            base.SendMessage(message);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds items only when deep lies in 1..deepMax. With onlyDefault it adds a chosen set,
            // where titleTemplate appears only if the owning application is in template mode;
            // otherwise it adds the whole list. The base call runs in every case.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));

                    AppApplication app = Application;
                    if ((app != null) && app.onlyTemplate.Wert)
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));

                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("date"));
                    list.AddItem(dataItemList.GetDataItemByName("onTime"));
                    list.AddItem(dataItemList.GetDataItemByName("onWeekMask"));
                    list.AddItem(dataItemList.GetDataItemByName("offTime"));
                    list.AddItem(dataItemList.GetDataItemByName("offWeekMask"));
                    list.AddItem(dataItemList.GetDataItemByName("date2"));
                    list.AddItem(dataItemList.GetDataItemByName("onTime2"));
                    list.AddItem(dataItemList.GetDataItemByName("onWeekMask2"));
                    list.AddItem(dataItemList.GetDataItemByName("offTime2"));
                    list.AddItem(dataItemList.GetDataItemByName("offWeekMask2"));
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                    list.AddList(dataItemList);
            }


            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            if (titleTemplate != null && titleTemplate.Valid)
                return titel.Text + " {" + titleTemplate.Text + "}";

            return titel.Text;
        }

        /// <summary>
        /// Adds one row holding the title and the range 1 on and off strings.
        /// </summary>
        public override void FillReport(ReportSection parSection, string filterString)
        {
            ReportSectionRow row = null;
            string str;

            row = new ReportSectionRow();
            row.AddText(Titel.Text, false);
            str = HelperTimeString(onTime.Wert, onWeekMask.Wert);
            row.AddText(str, false);
            str = HelperTimeString(offTime.Wert, offWeekMask.Wert);
            row.AddText(str, false);
            parSection.AddRow(row);
        }

        /// <summary>
        /// The clone always gets a fresh GUID. A title is assigned only when parCopyExtension is
        /// non-null; the input container comes from parSystem when it is an application and from
        /// this element's own container otherwise.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppInput_Clock2DateRange newItem = new AppInput_Clock2DateRange();
            // Neue GUID
            Guid guid = Guid.NewGuid();
            newItem.guid.ValidText = guid.ToString();
            if (parCopyExtension != null)
            {
                AppInputContainer inputContainer = null;

                if (parSystem is AppApplication)
                    inputContainer = ((AppApplication)parSystem).inputContainer;
                else
                    inputContainer = InputContainer;

                if (inputContainer != null)
                {
                    // With a valid template the clone is auto-titled from the cleaned template
                    // text; otherwise its title is the copy string built from this title and the
                    // extension.
                    if (titleTemplate != null && titleTemplate.Valid)
                    {
                        string newBase = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);

                        inputContainer.AutoTitel(newItem, newBase, TitleSeperator.Blank, true, null);
                    }
                    else
                        inputContainer.ChangeTitel(newItem, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }

            // All ten range values are copied after titling, so they overwrite the defaults set by
            // the new item's constructor.
            newItem.date.ValidWert = date.Wert;
            newItem.onTime.ValidWert = onTime.Wert;
            newItem.onWeekMask.ValidWert = onWeekMask.Wert;
            newItem.offTime.ValidWert = offTime.Wert;
            newItem.offWeekMask.ValidWert = offWeekMask.Wert;
            newItem.date2.ValidWert = date2.Wert;
            newItem.onTime2.ValidWert = onTime2.Wert;
            newItem.onWeekMask2.ValidWert = onWeekMask2.Wert;
            newItem.offTime2.ValidWert = offTime2.Wert;
            newItem.offWeekMask2.ValidWert = offWeekMask2.Wert;

            return newItem;
        }

        /// <summary>
        /// Rejects two ranges with the same date; parError may be null, in which case only false is
        /// returned.
        /// </summary>
        public override bool Check(ErrorContainer parError)
        {
            if (date.Wert == date2.Wert)
            {
                parError?.AddError("The date parameter must be different", "The date parameter must be different", this, GetConnectedRegionsString(false), Titel.Text);
                return false;
            }

            return true;
        }

        public override void GenerateInit()
        {
            base.GenerateInit();
        }

        /// <summary>
        /// Element 0 of the global array; the declaration fills elements from index 1 upward.
        /// </summary>
        public override string GenerateGetVariableName()
        {
            return GenerationHelperGetArrayName() + "[0]";
        }

        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer parError)
        {
            List<TypeSwitchPoint> switchPointList = new List<TypeSwitchPoint>();

            // Ranges are written in ascending date order: when date2 is smaller, range 2's date
            // and points go first. Equal dates keep range 1 first, though Check rejects that case.
            byte range1 = 1;//Range 2 depends of date
            byte range2 = 2;
            ValidUInt16 range1Date = date;
            ValidUInt16 range2Date = date2;
            if (date2.Wert < date.Wert)
            {
                range1 = 2;
                range2 = 1;
                range1Date = date2;
                range2Date = date;
            }

            // Arraylänge + Data
            string arrayName = GenerationHelperGetArrayName();
            // Layout: [1] = 2 ranges, [2] = first date in hex, [3] = count of its points, then the
            // points, then the second date, its count and its points. With the default masks each
            // range yields 10 points, so [4]..[13] hold range one, index = 4 + 10 = 14 holds the
            // second date, [15] its count and [16]..[25] its points.
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//" + ToString());
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = 2");
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = 0x" + range1Date.Wert.ToString("X2"));
            if (!FillSwitchPointList(switchPointList, range1, parError))
                return false;

            if (!GenrationHelperAddSwitchPointToArrayBralatix(switchPointList, arrayName, 3, bralatixData, ref tab, parError))
                return false;

            int index = 4 + switchPointList.Count;
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + index.ToString() + "] = 0x" + range2Date.Wert.ToString("X2"));
            // The list is reused, so it must be cleared before the second range is expanded;
            // otherwise its count and points would include the first range.
            switchPointList.Clear();
            if (!FillSwitchPointList(switchPointList, range2, parError))
                return false;

            if (!GenrationHelperAddSwitchPointToArrayBralatix(switchPointList, arrayName, index + 1, bralatixData, ref tab, parError))
                return false;



            return true;
        }

        /// <summary>
        /// Writes the count at parArrayIndex and each packed point after it; every path returns
        /// true.
        /// </summary>
        bool GenrationHelperAddSwitchPointToArrayBralatix(List<TypeSwitchPoint> parSwitchPointList, string parArrayName, int parArrayIndex, BralatixData bralatixData, ref byte tab, ErrorContainer parError)
        {
            bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + parArrayIndex.ToString() + "] = " + parSwitchPointList.Count.ToString());
            for (int i = 0; i < parSwitchPointList.Count; ++i)
            {
                // Packs a point into 16 bits: day + 1 in bits 11 to 13, minutes in bits 0 to 10,
                // state in bit 14. Day 0 at 480 minutes, on, gives 0x800 | 0x1E0 | 0x4000 =
                // 0x49E0; the off edge at 1080 gives 0x800 | 0x438 = 0xC38. Minutes must stay
                // below 2048 to keep clear of the day bits.
                UInt16 value = (UInt16)((parSwitchPointList[i].day + 1) << 11);
                value |= (UInt16)parSwitchPointList[i].minutes;

                if (parSwitchPointList[i].state)
                    value |= 1 << 14;
                bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + (parArrayIndex + i + 1).ToString() + "] = 0x" + value.ToString("X"));
            }

            return true;
        }

        /// <summary>
        /// Starts the event list emitted by GenerateAddEventList; both names come from the title,
        /// so they match as long as the title is unchanged between the two calls.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string eventListName = GenerationHelperGetEventListName();
            bralatixData.AddBralatixSourceLine(tab, "Start( " + eventListName + " )         //" + ToString());

            return true;
        }


        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            byte tab = 2;
            string eventListName = GenerationHelperGetEventListName();
            string arrayName = GenerationHelperGetArrayName();

            // A deactivated input emits no event list at all and still reports success.
            if (!activated.Wert)
                return true;

            // EventList anlegen
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//" + ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);

            // Random Delay generieren
            if (rnd == null)
                rnd = new Random();
            // Next(1, 100) returns 1..99, so the delay is 10..990 in steps of 10; each generation
            // run draws a new value from the Random kept by this instance.
            int delay = rnd.Next(1, 100) * 10;
            bralatixData.AddBralatixSourceLine(tab, "Delay( " + delay.ToString() + " )");

            // The state is checked once and the actions run. The loop below then waits for each
            // following change and runs them again.
            bralatixData.AddBralatixSourceLine(tab, "CheckClockRangeSwitchState( " + arrayName + "[], 1 )");

            if (!GenerationHelperAddBralatixCallAction(tab, bralatixData, error))
                return false;

            bralatixData.AddBralatixSourceLine(0, "loop:");
            bralatixData.AddBralatixSourceLine(tab, "WaitForClockRangeSwitchState( " + arrayName + "[], 1 )");

            if (!GenerationHelperAddBralatixCallAction(tab, bralatixData, error))
                return false;

            bralatixData.AddBralatixSourceLine(tab, "Jump( loop )");

            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }

        /// <summary>
        /// Makes two passes over the children: first a ReStart line for each action that has a
        /// signal event list, then the inline code of actions that provide it, so all restarts come
        /// before any inline code. Returns false at the first inline failure.
        /// </summary>
        bool GenerationHelperAddBralatixCallAction(byte tab, BralatixData bralatixData, ErrorContainer error)
        {
            for (int n = 0; n < this.Count; ++n)
            {
                AppAction action = GetElement(n) as AppAction;
                if (action != null)
                {
                    string actionEventName = action.GenerateGetSignalEventListName();
                    if (actionEventName != null)
                        bralatixData.AddBralatixSourceLine(tab, "ReStart( " + actionEventName + " )");
                }
            }

            for (int n = 0; n < this.Count; ++n)
            {
                AppAction action = GetElement(n) as AppAction;
                if (action != null)
                {
                    if (action.GenerateExistInlineEventBralatix())
                        if (!action.GenerateAddInlineEventBralatix(bralatixData, ref tab, this, error, false))
                            return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Both identifiers are built from the title and passed through StringUtil.Cleanup, so
        /// elements whose titles clean to the same text get the same names.
        /// </summary>
        string GenerationHelperGetArrayName()
        {
            return StringUtil.Cleanup("$global_i" + titel.Text);
        }

        string GenerationHelperGetEventListName()
        {
            return StringUtil.Cleanup("ev_i" + titel.Text);
        }

        /// <summary>
        /// Resets all ten values; unlike the constructor, range 2 gets 9 * 60 = 540 and 17 * 60 =
        /// 1020.
        /// </summary>
        public void SetDefault()
        {
            date.ValidWert = 789;
            onTime.ValidWert = 8 * 60;
            onWeekMask.ValidWert = 31;
            offTime.ValidWert = 18 * 60;
            offWeekMask.ValidWert = 31;
            date2.ValidWert = 2325;
            onTime2.ValidWert = 9 * 60;
            onWeekMask2.ValidWert = 31;
            offTime2.ValidWert = 17 * 60;
            offWeekMask2.ValidWert = 31;
        }

        /// <summary>
        /// Returns the first on point of the range that lies strictly after parStartTime in the
        /// same week, scanning weekday bits 0 to 6 in order; a null start returns the first set
        /// day. Returns null for an index other than 1 or 2, an invalid value, an empty mask or no
        /// later point, since the scan never wraps past day 6. E.g. mask 31, on time 480, start (1,
        /// 1080): day 1 at 480 is not later, so (2, 480) is returned.
        /// </summary>
        TypeSwitchPoint GetNextOnSwitchPoint(TypeSwitchPoint parStartTime, byte parRangeIndex)
        {
            ValidUInt16 onTimeP = null;
            ValidByte onWeekMaskP = null;

            switch (parRangeIndex)
            {
                case 1:
                    onTimeP = onTime;
                    onWeekMaskP = onWeekMask;
                    break;
                case 2:
                    onTimeP = onTime2;
                    onWeekMaskP = onWeekMask2;
                    break;
            }

            if (onTimeP == null || onWeekMaskP == null || !onTimeP.Valid || !onWeekMaskP.Valid)
                return null;

            for (byte i = 0; i < 7; ++i)
            {
                if ((onWeekMaskP.Wert & (1 << i)) != 0)
                {

                    if (parStartTime == null)
                        return new TypeSwitchPoint(i, onTimeP.Wert);

                    if (parStartTime.Compare(i, onTimeP.Wert) < 0)
                        return new TypeSwitchPoint(i, onTimeP.Wert);
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as GetNextOnSwitchPoint, using the off time and off week mask of the range.
        /// </summary>
        TypeSwitchPoint GetNextOffSwitchPoint(TypeSwitchPoint parStartTime, byte parRangeIndex)
        {
            ValidUInt16 offTimeP = null;
            ValidByte offWeekMaskP = null;

            switch (parRangeIndex)
            {
                case 1:
                    offTimeP = offTime;
                    offWeekMaskP = offWeekMask;
                    break;
                case 2:
                    offTimeP = offTime2;
                    offWeekMaskP = offWeekMask2;
                    break;
            }

            if (offTimeP == null || offWeekMaskP == null || !offTimeP.Valid || !offWeekMaskP.Valid)
                return null;

            for (byte i = 0; i < 7; ++i)
            {
                if ((offWeekMaskP.Wert & (1 << i)) != 0)
                {
                    if (parStartTime == null)
                        return new TypeSwitchPoint(i, offTimeP.Wert);

                    if (parStartTime.Compare(i, offTimeP.Wert) < 0)
                        return new TypeSwitchPoint(i, offTimeP.Wert);
                }
            }

            return null;
        }

        /// <summary>
        /// Builds one week of alternating points. It starts with whichever of the first on and
        /// first off point comes earlier (on wins a tie), then keeps asking for the next point of
        /// the opposite kind after the last one until none is left. Defaults give on at 480 and off
        /// at 1080 for days 0 to 4: ten points, ending with off. parError must be non-null when
        /// either check fails.
        /// </summary>
        public bool FillSwitchPointList(List<TypeSwitchPoint> parList, byte parRangeIndex, ErrorContainer parError)
        {
            TypeSwitchPoint state = null;
            TypeSwitchPoint newOnTime = null;
            TypeSwitchPoint newOffTime = null;
            bool setState;

            newOnTime = GetNextOnSwitchPoint(null, parRangeIndex);
            newOffTime = GetNextOffSwitchPoint(null, parRangeIndex);
            // A missing first on or off point, e.g. from an empty mask or an invalid value, fails
            // the whole range.
            if (newOnTime == null || newOffTime == null)
            {
                parError.AddError("Invalid Time", this);
                return false;
            }

            if (newOnTime.Compare(newOffTime) <= 0)
            {
                state = newOnTime;
                setState = true;
            }
            else
            {
                state = newOffTime;
                setState = false;
            }

            bool orgSetState = setState;
            for (; ; )
            {
                state.state = setState;
                parList.Add(state);

                if (setState)
                    state = GetNextOffSwitchPoint(state, parRangeIndex);
                else
                    state = GetNextOnSwitchPoint(state, parRangeIndex);

                if (state == null)
                    break;

                setState = !setState;
            }

            // setState still holds the state of the last point added, so this rejects a week that
            // starts and ends on the same kind of edge. E.g. on mask 31 and off mask 1: on (0,
            // 480), off (0, 1080), on (1, 480), then no later off, so the list ends on on like it
            // began and fails.
            if (setState == orgSetState)
            {
                parError.AddError("End state equal to start state.", this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hours and minutes are not zero-padded: 485 minutes gives "8:5 - " followed by the
        /// converter's text for the mask. The converter is created once per instance on first use.
        /// </summary>
        public string HelperTimeString(ushort parTime, byte parWeekMask)
        {
            StringBuilder sb = new StringBuilder();
            int h = parTime / 60;
            int m = parTime % 60;

            sb.Append(h.ToString());
            sb.Append(":");
            sb.Append(m.ToString());
            sb.Append(" - ");

            if (weekDayConverter == null)
                weekDayConverter = new WeekDayConverter();

            sb.Append(weekDayConverter.NumberToString(parWeekMask));

            return sb.ToString();
        }

        public override bool BralatixStateSupported() { return true; }

        /// <summary>
        /// Queries element 0 of the variable named for "SwitchPointArray".
        /// </summary>
        public override AppCheckBralatixStateHelper BralatixStateQuery()
        {
            AppCheckBralatixStateHelper ret = new AppCheckBralatixStateHelper();
            string variableName = GenerateGetVariableName("SwitchPointArray");
            ret.AddVariable(variableName, 0);
            return ret;
        }

        public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
        {
            string ret = string.Empty;

            string variableName = GenerateGetVariableName("SwitchPointArray");

            // A value of 0 is shown as open/off, any other value as closed/on.
            if (parBralatixStateHelper.GetValue(variableName, 0) == 0)
                ret = Resource.GetString("IDS_State_Open") + " (" + Resource.GetString("IDS_Off") + ")";
            else
                ret = Resource.GetString("IDS_State_Closed") + " (" + Resource.GetString("IDS_On") + ")";

            return ret;
        }
    }
}
