/*
 * Models a clock-triggered input element: a time of day or a sunrise/sundown offset with optional
 * min/max limits, a weekday mask, and an optional list of exception dates. A static descriptor
 * list and connect filter are built once by InitClass and shared by all instances. Each
 * constructor wraps every descriptor in a per-instance Valid* item. Editing flows through
 * SendMessage and FillDataItemDiscriptorList, which pick the visible properties from the current
 * mode and flags. The same values are saved to XML, cloned, rendered as display text by
 * HelperTimeString, and emitted as source lines by the Generate* methods.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Xml;
using Bralatix;

namespace DaliApplication
{
	public class AppInput_ClockEvent:AppInput
	{
		#region Class variables

		/// <summary>
		/// Shared by all instances and filled once by InitClass; the constructors look their items
		/// up here by name, so every name used there must be registered in InitClass.
		/// </summary>
		static private Common.DataItemDiscriptorList dataItemList;
		/// <summary>
		/// Built once in InitClass and returned by the ConnectXmlNameFilter property for every
		/// instance.
		/// </summary>
		public static Common.XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// Minutes since midnight, as HelperTimeString splits it into hours (Wert / 60) and minutes
        /// (Wert % 60); used only when mode is "absoluteTime".
        /// </summary>
        public Common.ValidUInt16 time;
        public Common.ValidByte weekMask;  // Bit0 = Monday,...
        /// <summary>
        /// Holds one of the keys registered in InitClass: "absoluteTime", "sunrise" or "sundown".
        /// Display, property lists and code generation branch on this text.
        /// </summary>
        public Common.ValidString mode;
        /// <summary>
        /// Signed minute offset from sunrise or sundown; ignored in "absoluteTime" mode.
        /// </summary>
        public Common.ValidInt16 offsetTime;
        public Common.ValidBool minLimit;
        /// <summary>
        /// Only emitted and shown when minLimit is true; the same holds for maxTime with maxLimit.
        /// </summary>
        public Common.ValidUInt16 minTime;
        public Common.ValidBool maxLimit;
        public Common.ValidUInt16 maxTime;

        public Common.ValidBool exceptionDaysEnable;
        protected Common.XmlNameFilter xmlNameFilter;
        /// <summary>
        /// Created lazily by HelperTimeString on first use and then reused.
        /// </summary>
        protected PropertyGridEx.WeekDayConverter weekDayConverter;
        #endregion

        
        #region Property
        /// <summary>
        /// Delegates to HelperTimeString, so the connection text matches the report and the display
        /// text.
        /// </summary>
        public override String ConnectionInfoString
        {
            get
            {
                return HelperTimeString();
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Common.XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return AppInput_ClockEvent.connectXmlNameFilter;
            }
        }
        #endregion

        #region Class methodes
        /// <summary>
        /// Safe to call more than once: each static is built only while it is still null, and the
        /// two are checked independently. The exceptionDays descriptor gets no editor; its value
        /// text comes from GetDataItemStringObject instead. In the non-default property view, list
        /// order here is the display order.
        /// </summary>
        static public void InitClass()
		{
			Common.DataItemDiscriptor d = null;

			if (AppInput_ClockEvent.dataItemList == null)
			{
				AppInput_ClockEvent.dataItemList = new Common.DataItemDiscriptorList();

				// Adds the base input descriptors before the clock-specific ones, so the shared
				// names looked up later (title, comment and others) live in this same list.
				AppInput.InitClassDefault(AppInput_ClockEvent.dataItemList);

				d = new Common.DataItemDiscriptor("exceptionDaysEnable", "IDS_P_ExceptionDaysEnable", "IDS_C_Default", false);
				d.DataItemEditor = new Common.DataItemEditor_Bool();
				AppInput_ClockEvent.dataItemList.list.Add(d);
                d = new Common.DataItemDiscriptor("exceptionDays", "IDS_P_ExceptionDays", "IDS_C_Default", false);
                AppInput_ClockEvent.dataItemList.list.Add(d);

                d = new Common.DataItemDiscriptor("time", "IDS_P_Time", "IDS_C_Default", false);
				d.DataItemEditor = new Common.DataItemEditor_StartTime();
				AppInput_ClockEvent.dataItemList.list.Add(d);

                d = new Common.DataItemDiscriptor("weekMask", "IDS_P_WeekMask", "IDS_C_Default", false);
				d.DataItemEditor = new Common.DataItemEditor_WeekDay();
				AppInput_ClockEvent.dataItemList.list.Add(d);

                d = new Common.DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", Common.TypeTranslation.ByList);
                // The keys passed to AddItem are the exact strings that mode.Text is compared
                // against throughout this class, so renaming one breaks those branches.
                Common.DataItemEditor_ListToString h = new Common.DataItemEditor_ListToString(true);
                d.DataItemEditor = h;
                h.AddItem("absoluteTime", "IDS_V_AbsoluteTime");
                h.AddItem("sunrise", "IDS_V_Sunrise");
                h.AddItem("sundown", "IDS_V_Sundown");
                AppInput_ClockEvent.dataItemList.list.Add(d);
                
                d = new Common.DataItemDiscriptor("offsetTime", "IDS_P_OffsetTime", "IDS_C_Default", false);
                d.DataItemEditor = new Common.DataItemEditor_OffsetTime();
                AppInput_ClockEvent.dataItemList.list.Add(d);

                d = new Common.DataItemDiscriptor("minLimit", "IDS_P_MinLimit", "IDS_C_Default", false);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                AppInput_ClockEvent.dataItemList.list.Add(d);
                d = new Common.DataItemDiscriptor("maxLimit", "IDS_P_MaxLimit", "IDS_C_Default", false);
                d.DataItemEditor = new Common.DataItemEditor_Bool();
                AppInput_ClockEvent.dataItemList.list.Add(d);

                d = new Common.DataItemDiscriptor("minTime", "IDS_P_MinTime", "IDS_C_Default", false);
                d.DataItemEditor = new Common.DataItemEditor_StartTime();
                AppInput_ClockEvent.dataItemList.list.Add(d);
                d = new Common.DataItemDiscriptor("maxTime", "IDS_P_MaxTime", "IDS_C_Default", false);
                d.DataItemEditor = new Common.DataItemEditor_StartTime();
                AppInput_ClockEvent.dataItemList.list.Add(d);
            }

			if (AppInput_ClockEvent.connectXmlNameFilter == null)
			{
				AppInput_ClockEvent.connectXmlNameFilter = new Common.XmlNameFilter();
                AppInput_ClockEvent.connectXmlNameFilter.Add("DeviceTitel");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Impuls_SequencerManager");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Impuls_LightList");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Impuls_Relay");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Message_Udp");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Sequencer");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Impuls_StateVariableContol");
                AppInput_ClockEvent.connectXmlNameFilter.Add("AppAction_Impuls_KnxBlind");
            }
		}
		#endregion

        /// <summary>
        /// Exception dates owned by this instance. The dialog edits a copy of it, the XML methods
        /// write and read it after the base attributes, and the generator emits it when the feature
        /// is enabled. It is not registered in dataItems.
        /// </summary>
        private BlakeDateList blakeDateList = new BlakeDateList();

		#region Constructors
		/// <summary>
		/// Runs InitClass if needed so the static list exists before any GetDataItemByName call.
		/// InitDefault comes first, and each clock item is then added to dataItems with its
		/// default.
		/// </summary>
		public AppInput_ClockEvent(): base()
		{
			if (AppInput_ClockEvent.dataItemList == null)
			{
				AppInput_ClockEvent.InitClass();
			}

			this.xmlName = "AppInput_ClockEvent";
			this.name = "IDS_L_RtcEvent";

			this.InitDefault(AppInput_ClockEvent.dataItemList, true, false);

            exceptionDaysEnable = new Common.ValidBool(dataItemList.GetDataItemByName("exceptionDaysEnable"), this);
            exceptionDaysEnable.ValidWert = false;
            dataItems.Add(exceptionDaysEnable);

            time = new Common.ValidUInt16(AppInput_ClockEvent.dataItemList.GetDataItemByName("time"), this);
            time.ValidWert = 0x2D0;		// 0x2D0 = 720 = 12:00
			this.dataItems.Add(time);

            weekMask = new Common.ValidByte(AppInput_ClockEvent.dataItemList.GetDataItemByName("weekMask"), this);
            weekMask.ValidWert = 0x1F;	// Mo-Fr = 0x1F
			this.dataItems.Add(weekMask);

            mode = new Common.ValidString(dataItemList.GetDataItemByName("mode"), this);
            mode.ValidText = "absoluteTime";
            dataItems.Add(mode);

            offsetTime = new Common.ValidInt16(dataItemList.GetDataItemByName("offsetTime"), this);
            offsetTime.ValidWert = 0;
            dataItems.Add(offsetTime);

            minLimit = new Common.ValidBool(dataItemList.GetDataItemByName("minLimit"), this);
            minLimit.ValidWert = false;
            dataItems.Add(minLimit);
            maxLimit = new Common.ValidBool(dataItemList.GetDataItemByName("maxLimit"), this);
            maxLimit.ValidWert = false;
            dataItems.Add(maxLimit);

            minTime = new Common.ValidUInt16(dataItemList.GetDataItemByName("minTime"), this);
            // 360 minutes is 6:00 and 8 * 60 = 480 is 8:00. Both limits start disabled, so these
            // defaults stay inactive until minLimit or maxLimit is set.
            minTime.ValidWert = 360;
            dataItems.Add(minTime);
            maxTime = new Common.ValidUInt16(dataItemList.GetDataItemByName("maxTime"), this);
            maxTime.ValidWert = 8 * 60;
            dataItems.Add(maxTime);
        }
        #endregion
        
        #region public virtual propertys
        public override string TitelBase
		{
			get
			{
				return Common.Resource.GetString("IDS_L_RtcEvent");
			}
		}
        #endregion

        #region public virtual methodes

       
        /// <summary>
        /// Only changes to time or weekMask on this element raise a "toString" change, because
        /// those two values feed the displayed text. Changes to mode, offset or limits raise
        /// nothing extra here. Every message is forwarded to the base afterwards in any case.
        /// </summary>
        public override void SendMessage(Common.ChangeMessage message)
		{
			// Is own send message
			if (message.element == this)
			{
				if (message.type == Common.TypeMessage.ChangeValue)
				{
					switch (message.name)
					{
						case "time":
                        case "weekMask":

                            this.SendChangeMessage("toString");
							break;
					}
				}
			}

			// send to base
			base.SendMessage(message);
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Skips this class's descriptors when deep is outside 1..deepMax, but always calls the
		/// base. The default view builds a conditional list: exceptionDays appears only when
		/// enabled. "absoluteTime" shows time, while the other modes show offset and limits, each
		/// limit time only when its flag is set. The full view adds the whole static list.
		/// </summary>
		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("titel"));
                    AppApplication app = this.Application;
                    if (app != null)
                    {
                        // titleTemplate is listed only when the owning application works in
                        // template mode; with no application it is left out.
                        if (app.onlyTemplate.Wert)
                        {
                            list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("titleTemplate"));
                        }
                    }
                    list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("comment"));

                    list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("exceptionDaysEnable"));
                    if (this.exceptionDaysEnable.Wert) {
                        list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("exceptionDays"));
                    }

                    list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("mode"));
                    if (mode.Text == "absoluteTime")
                    {
                        list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("time"));
                    }
                    else
                    {
                        list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("offsetTime"));
                        list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("minLimit"));
                        if (minLimit.Wert)
                        {
                            list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("minTime"));
                        }
                        list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("maxLimit"));
                        if (maxLimit.Wert)
                        { 
                            list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("maxTime")); 
                        }
                    }
                    list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("weekMask"));
                    list.AddItem(AppInput_ClockEvent.dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    list.AddList(AppInput_ClockEvent.dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// exceptionDays has no backing Valid* item, so its text is built from blakeDateList. Every
        /// other descriptor goes to the base, and a null descriptor yields null.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            if (discriptor == null)
                return null;
            if (discriptor.Name == "exceptionDays") {
                return new Common.StringObject(this.blakeDateList.GetAsString());
            }
            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// Appends the template in braces when one is valid. For example, title "Hall" with
        /// template "Light" gives "Hall {Light}".
        /// </summary>
        public override string ToString()
		{
			if ((this.titleTemplate != null) && (this.titleTemplate.Valid)) {
				return this.titel.Text + " {" + this.titleTemplate.Text + "}"; 
			}
			return this.titel.Text;
		}
        #endregion

        #region Button

        /// <summary>
        /// The base may return null, so a container is created only when a button must be added.
        /// The location button appears for any mode other than "absoluteTime", and the
        /// exception-days button appears when that feature is enabled. If neither applies, the base
        /// result, possibly null, is returned.
        /// </summary>
        public override Common.ButtonParameterContainer GetButtonParameterContainer()
        { 
            Common.ButtonParameterContainer para = base.GetButtonParameterContainer();
            String text;
            Image image = null;

            if (this.mode.Text != "absoluteTime")
            {
                if (para == null) {
                    para = new Common.ButtonParameterContainer();
                }
                text = Common.Resource.GetString("IDS_L_Location"); 
                image = Common.Resource.GetBitmap("Button_Config", "LibrarySyrovio");  
                para.Add(text, image, new EventHandler(this.DlgButtonOpenLocationDialog));
            }
            if (this.exceptionDaysEnable.Wert) {
                if (para == null) {
                    para = new Common.ButtonParameterContainer();
                }
                text = Common.Resource.GetString("IDS_P_ExceptionDays");
                image = Common.Resource.GetBitmap("Button_List1", "LibrarySyrovio");
                para.Add(text, image, new EventHandler(this.DlgButtonOpenBlackeDateListDialog));
            }

            return para;
        }
        /// <summary>
        /// Does nothing when the element has no owning application.
        /// </summary>
        public void DlgButtonOpenLocationDialog(object sender, EventArgs e)
        {
            AppApplication app = this.Application;
            if (app != null) {
                app.HandlingOpenLocationDialog();
            }
        }
        /// <summary>
        /// The form edits a copy, so Cancel leaves the stored dates untouched. Only on OK are they
        /// copied back and "exceptionDays" is announced as changed.
        /// </summary>
        public void DlgButtonOpenBlackeDateListDialog(object sender, EventArgs e)
        {
            DaliApplication.Forms.BlackDateListForm blackDateListForm = new DaliApplication.Forms.BlackDateListForm();

            BlakeDateList blakeDateList = new BlakeDateList(this.blakeDateList);
            blackDateListForm.SetData(blakeDateList);
            if (blackDateListForm.ShowDialog() == DialogResult.OK)
            {
                this.blakeDateList.Copy(blakeDateList);
                this.SendChangeMessage("exceptionDays");
            }
        }

        #endregion

        #region Report methodes
        /// <summary>
        /// Adds one row per element: the title followed by the same time text that HelperTimeString
        /// builds.
        /// </summary>
        public override void FillReport(Common.ReportSection parSection, string filterString)
		{
			string text;
			Common.ReportSectionRow row = null;

			// Titel-Zeile
			row = new Common.ReportSectionRow();
			row.AddText(this.Titel.Text);

			text = this.HelperTimeString();

			row.AddText(text);
			parSection.AddRow(row);
		}
		#endregion

		#region Clone Methodes

		/// <summary>
		/// The clone gets a fresh GUID. It copies the time, the week mask, the mode, offset and
		/// limits, and the exception dates with their flag from this element.
		/// </summary>
		public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
		{
			// Creating the element through the constructor gives it all defaults first; the copies
			// below then overwrite them.
			AppInput_ClockEvent element = new AppInput_ClockEvent();

            System.Guid guid = System.Guid.NewGuid();
            element.guid.ValidText = guid.ToString();
            
			// With a null extension the clone keeps the default title from the constructor.
			// Otherwise a valid template re-titles it through AutoTitel, and a plain title gets
			// the copy extension appended.
			if (parCopyExtension != null)
			{
				AppInputContainer container = null;

				// A system that is an AppApplication supplies its input container; otherwise the
				// container of this element is used.
				AppApplication app = parSystem as AppApplication;
				if (app != null)
				{
					container = app.inputContainer;
				}
				else
				{
					container = this.InputContainer;
				}

				if (container != null)
				{
					if ((this.titleTemplate != null) && this.titleTemplate.Valid)
					{
						string text;
                        text = Common.StringUtil.Cleanup(this.titleTemplate.Text, false, true, true);
						container.AutoTitel(element, text, Common.Element.TitleSeperator.Blank, true);
					}
					else
					{
						container.ChangeTitel(element, Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
					}
				}
            }

            element.time.ValidWert = this.time.Wert;
            element.weekMask.ValidWert = this.weekMask.Wert;
            element.mode.ValidText = this.mode.Text;
            element.offsetTime.ValidWert = this.offsetTime.Wert;
            element.minLimit.ValidWert = this.minLimit.Wert;
            element.minTime.ValidWert = this.minTime.Wert;
            element.maxLimit.ValidWert = this.maxLimit.Wert;
            element.maxTime.ValidWert = this.maxTime.Wert;
            element.exceptionDaysEnable.ValidWert = this.exceptionDaysEnable.Wert;
            element.blakeDateList.Copy(this.blakeDateList);
            return element;
        }

        #endregion

        #region Load and Save Methodes (tank and untank data)

        /// <summary>
        /// Returns the sum of the counts written by the base and by the date list. The dates are
        /// written after the base attributes, and ReadAttributeXml reads them in the same order.
        /// </summary>
        public override Int32 WriteAttributeXml(Common.XmlWriter writer)
        {
            return base.WriteAttributeXml(writer) + blakeDateList.WriteAttributeXml(writer);
        }

        /// <summary>
        /// Must keep the order used by WriteAttributeXml: base attributes first, then the date
        /// list.
        /// </summary>
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            base.ReadAttributeXml(reader);
            blakeDateList.ReadAttributeXml(reader);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The generated variable name comes from the cleaned-up title. GenerateAddEventList relies
        /// on it to point at the same array that GenerateAddInitBralatix_Declaration fills.
        /// </summary>
        public override string GenerateGetVariableName()
        {
            return "$global_" + Common.StringUtil.Cleanup(this.titel.Text);
        }
        /// <summary>
        /// "BlackDate" selects the exception-date array name, built from TitelFull rather than
        /// titel. Any other action string falls back to the plain variable name.
        /// </summary>
        public override string GenerateGetVariableName(string parAction)
        {
            if (parAction == "BlackDate")
            {
                return "$global_BD_" + Common.StringUtil.Cleanup(this.TitelFull.Text);
            }
            return this.GenerateGetVariableName();
        }

        public override void GenerateInit()
        {
            base.GenerateInit();
        }

        /// <summary>
        /// Fails with an error if time or weekMask is not valid. Otherwise it fills the array in
        /// slots 1..5: slot 1 is the mode code, slot 2 is the time or offset, slot 3 is the week
        /// mask, and slots 4 and 5 are the limits. For example, "sunrise" with offset -15, minLimit
        /// on at 360 and maxLimit off gives [1]=1, [2]=-15, [4]=360, [5]=-1.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
        {
            if (!this.time.Valid || !weekMask.Valid)
            {
                error.AddError("No clock data", this);
                return false;
            }

            string varName = this.GenerateGetVariableName();
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//" + this.ToString());
            if (mode.Text == "absoluteTime")
            {
                bralatixData.AddBralatixSourceLine(tab, varName + "[1] = 0");
                bralatixData.AddBralatixSourceLine(tab, varName + "[2] = " + this.time.Wert.ToString());
            }
            else
            {
                // Any mode other than "absoluteTime" and "sunrise" is written as 2.
                // HelperTimeString, by contrast, treats any text other than "sunrise" or "sundown"
                // as absolute time.
                if (mode.Text == "sunrise") {
                    bralatixData.AddBralatixSourceLine(tab, varName + "[1] = 1");
                }
                else {
                    bralatixData.AddBralatixSourceLine(tab, varName + "[1] = 2");
                }
                bralatixData.AddBralatixSourceLine(tab, varName + "[2] = " + offsetTime.Wert.ToString());
            }
            // The mask is written in hexadecimal through the item's ToString("X").
            bralatixData.AddBralatixSourceLine(tab, varName + "[3] = 0x" + weekMask.ToString("X"));
            if (minLimit.Wert) {
                bralatixData.AddBralatixSourceLine(tab, varName + "[4] = " + minTime.Wert.ToString());
            }
            else {
                // -1 marks a disabled limit in slots 4 and 5.
                bralatixData.AddBralatixSourceLine(tab, varName + "[4] = -1");
            }
            if (maxLimit.Wert) {
                bralatixData.AddBralatixSourceLine(tab, varName + "[5] = " + maxTime.Wert.ToString());
            }
            else {
                bralatixData.AddBralatixSourceLine(tab, varName + "[5] = -1");
            }


            // The date array is emitted only when the feature is enabled and has entries. Slot 0
            // holds the count and slots 1..Count hold the dates in hex; with two dates the lines
            // are [0]=2, [1] and [2]. GenerateAddEventList uses the same condition to pass this
            // array.
            if (exceptionDaysEnable.Wert && blakeDateList.Count > 0) {
                string varNameBD = this.GenerateGetVariableName("BlackDate");
                bralatixData.AddBralatixSourceLine(tab, varNameBD + "[0] = " + blakeDateList.Count.ToString());
                for (int i = 0; i < blakeDateList.Count; i++)
                {
                    ushort data = blakeDateList.GetItem(i);
                    bralatixData.AddBralatixSourceLine(tab, varNameBD + "[" + (1+i).ToString() + "] = 0x" + data.ToString("X"));
                }
            }

            return true;
        }

        /// <summary>
        /// Emits a Start for the event list. The name "ev_" plus the cleaned title must match the
        /// name GenerateAddEventList builds.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
        {
            string eventName;
            eventName = "ev_" + Common.StringUtil.Cleanup(this.titel.Text);

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "Start( " + eventName + " )         //" + this.ToString());

            return true;
        }

        /// <summary>
        /// An inactive element emits nothing and still returns true. Otherwise it writes an endless
        /// list: wait for the clock event, restart the signal event lists of all child actions, add
        /// their inline code, then jump back to "loop".
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, Common.ErrorContainer error, ref bool parFlagEvent)
        {
            int i;
            byte tab = 2;
            string eventName, dataVarName;

            eventName = "ev_" + Common.StringUtil.Cleanup(this.titel.Text);
            dataVarName = this.GenerateGetVariableName();

            if (this.activated.Wert != true)
            {
                return true;
            }

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//" + this.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + eventName);
            bralatixData.AddBralatixSourceLine(0, "loop:");
            // The variant with the date array must match the declaration condition, because the
            // array is declared only when enabled and non-empty.
            if (this.exceptionDaysEnable.Wert && blakeDateList.Count > 0)
            {
                string dataVarNameBD = this.GenerateGetVariableName("BlackDate");
                bralatixData.AddBralatixSourceLine(tab, "WaitForClockAstro( " + dataVarName + "[], " + dataVarNameBD + "[], 1 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "WaitForClockAstro( " + dataVarName + "[] )");
            }

            // The first pass emits every ReStart before the second pass writes any inline action
            // code. Children that are not AppAction, or that return a null event list name, are
            // skipped.
            for (i = 0; i < this.Count; i++)
            {
                AppAction action = this.GetElement(i) as AppAction;

                if (action != null)
                {
                    string eventName2 = action.GenerateGetSignalEventListName();
                    if (eventName2 != null)
                    {
                        bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventName2 + " )");
                    }
                }
            }

            for (i = 0; i < this.Count; i++)
            {
                AppAction action = this.GetElement(i) as AppAction;

                // The first inline action that fails stops generation with false. Lines already
                // added stay in bralatixData.
                if ((action != null) && action.GenerateExistInlineEventBralatix() && !action.GenerateAddInlineEventBralatix(bralatixData, ref tab, this, error, false))
                {
                    return false;
                }
            }

            // tab was passed by reference to the inline generators, so the jump is indented by
            // whatever value they left.
            bralatixData.AddBralatixSourceLine(tab, "Jump( loop )");
            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }
        #endregion

        #region own methodes
        /// <summary>
        /// Resets only time, weekMask and the date list; mode, offset and limits keep their current
        /// values.
        /// </summary>
        public void SetDefault()
        {
            this.time.ValidWert = 0x2D0;		// 0x2D0 = 720 = 12:00
            this.weekMask.ValidWert = 0x1F;	// Mo-Fr = 0x1F
            this.blakeDateList.MakeDefaultData();
        }
        /// <summary>
        /// In sunrise/sundown mode it shows the event name, any non-zero offset, and "( min | max
        /// )" with "-" for a disabled limit. Any other mode shows the time as H:MM; for example,
        /// 750 minutes gives "12:30". The weekday text from the mask always follows " - ".
        /// </summary>
        public string HelperTimeString()
        {
            StringBuilder sb = new StringBuilder();

            if ((mode.Text == "sunrise") || (mode.Text == "sundown"))
            {
                if (mode.Text == "sunrise")
                {
                    sb.Append(Common.Resource.GetString("IDS_V_Sunrise"));
                }
                else
                {
                    sb.Append(Common.Resource.GetString("IDS_V_Sundown"));
                }

                if (offsetTime.Wert != 0)
                {
                    sb.Append(" ");
                    sb.Append(Common.StringUtil.NumberMinutesToTimeString(offsetTime.Wert, true));
                }

                if (minLimit.Wert || maxLimit.Wert)
                {
                    sb.Append(" ( ");

                    if (minLimit.Wert) {
                        sb.Append(Common.StringUtil.NumberMinutesToTimeString(minTime.Wert, true, true));
                    }
                    else {
                        sb.Append( "-" );
                    }
                    sb.Append(" | ");
                    if (maxLimit.Wert) {
                        sb.Append(Common.StringUtil.NumberMinutesToTimeString(maxTime.Wert, true, true));
                    }
                    else {
                        sb.Append("-");
                    }
                    sb.Append(" ) ");
                }
            }
            else
            {
                int hr, min;
                hr = this.time.Wert / 60;
                min = this.time.Wert % 60;
                sb.Append(hr.ToString());
                sb.Append(":");
                sb.Append(min.ToString("00"));
            }

            sb.Append(" - ");

            if (this.weekDayConverter == null) {
                this.weekDayConverter = new PropertyGridEx.WeekDayConverter();
            }
            sb.Append(this.weekDayConverter.NumberToString(this.weekMask.Wert));

            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string while the feature is disabled, even if dates are stored.
        /// </summary>
        public string HelperExeptionDays()
        {
            if (this.exceptionDaysEnable.Wert)
            { 
                return this.blakeDateList.GetAsString();
            }
            return String.Empty;
        }
#endregion
    }

}
