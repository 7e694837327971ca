/*
 * Models one input that receives over UDP, either from a smartphone panel, from a DALI unit, or
 * both, depending on two flags. The flags decide which access bits it reports, which properties
 * the editor shows and which buttons it offers. Property values without their own field, such as
 * region or lanAccessText, are computed on request in GetDataItemStringObject. During generation
 * the input builds or reuses a Bralatix event list and registers a UDP receive configuration keyed
 * by idName. It then emits feedback send lines for the light control lists and sequencers found
 * among its children; UpdateFeedbackConnection must run first to collect those lists.
 */
using System;
using System.Linq;
using System.Text;
using Common;
using DaliApplication.Forms;
using DaliCommunication;
using Bralatix;
using System.Drawing;
using System.Windows.Forms;
using ViewBoxes;


namespace DaliApplication
{
    public class AppInput_Udp : AppInput
    {
        #region fields
        /// <summary>
        /// Byte identifier used as the UDP receive key and in feedback lines; outside Iot2 projects
        /// it is displayed as "i" plus two hex digits.
        /// </summary>
        public ValidByte idName;
        public ValidString label;
        public ValidBool usePanel;              // receive from smartphone app
        public ValidBool useDaliUnit;           // receive from DALI device
        /// <summary>
        /// Defaults to -1 in InitDefaultPanel and is only listed in the editor for developer
        /// access.
        /// </summary>
        public ValidInt16 order;

        /// <summary>
        /// Bit mask, where bit n selects the entry at index n of the application's
        /// lanAccessContainer; editable over the full UInt32 range.
        /// </summary>
        public ValidUInt32 lanAccessDataLanAccessFlags;     // referenc to lanAccessData          

        public ValidBool feedbackEnable;
        /// <summary>
        /// Rebuilt by UpdateFeedbackConnection from the children's light control lists; stays null
        /// until a child with a list is found.
        /// </summary>
        public ElementContainer feedbackLightControlLists;
        public ValidUInt32 testRgb;
        #endregion

        #region matches
        /// <summary>
        /// The panel flag takes precedence, so an input with both flags set counts as
        /// SmartphoneApp.
        /// </summary>
        public override AppInput.TypeInputFamily InputFamily { get { return usePanel.Wert ? AppInput.TypeInputFamily.SmartphoneApp : AppInput.TypeInputFamily.Interconnection; } }
        public virtual string ComType { get { return "Nothing".ToString(); } }
        public virtual int FeedbackType { get { return -1; } }
        public virtual int FeedbackParameter { get { return 0; } }

        /// <summary>
        /// Combines the two sources into one mask: bit 0 comes from useDaliUnit and the stored mask
        /// is merged in only when usePanel is set; e.g. both flags set with stored 6 gives 1 | 6 =
        /// 7, only useDaliUnit gives 1.
        /// </summary>
        public uint LanAccessDataLanAccessFlags
        {
            get
            {
                uint access = 0;
                if (this.useDaliUnit.Wert == true) access |= 1u;
                if (this.usePanel.Wert == true) access |= this.lanAccessDataLanAccessFlags.Wert;
                return access;
            }
        }

        /// <summary>
        /// In template projects the title is the template text in braces, or "{___}" when none is
        /// valid, with " (label)" appended when a label is valid. Otherwise it becomes "Kitchen
        /// (North)" for titel "Kitchen" and label "North", or just a copy of titel when either is
        /// invalid.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                if (this.IsTemplateProject == true)
                {
                    ValidString templateTitel = new ValidString();
                    if ((this.titleTemplate != null) && (this.titleTemplate.Valid == true))
                    {
                        templateTitel.ValidText = "{" + this.titleTemplate.Text + "}";
                    }
                    else
                    {
                        templateTitel.ValidText = "{___}";
                    }

                    if (this.label.Valid == true)
                    {
                        templateTitel.ValidText = templateTitel.Text + " (" + this.label.Text + ")";
                    }
                    return templateTitel;
                }
                ValidString titel = new ValidString();
                if ((this.titel.Valid == true) && (this.label.Valid == true))
                {
                    titel.ValidText = this.titel.Text + " (" + this.label.Text + ")";
                }
                else
                {
                    titel.SetValidString = this.titel;
                }
                return titel;
            }
        }
        public virtual string TypeName { get { return "Unknown"; } }
        /// <summary>
        /// Reads the title of the attached LanAppView user element; returns an empty string when
        /// there is none.
        /// </summary>
        public string ConnectAppViewTitle
        {
            get
            {
                AppLanAppView appLanAppView = this.UserGetElementByXmlName("LanAppView") as AppLanAppView;

                if (appLanAppView != null)
                {
                    return appLanAppView.Titel.Text;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Registers the property descriptors shared by UDP inputs on top of the AppInput ones.
        /// InitDefaultPanel looks its fields up here by name, so this list must be filled first.
        /// Several entries (region, inRegionVisible, viewVisible, lanAccessText, index, typeName)
        /// have no backing field and are answered by GetDataItemStringObject.
        /// </summary>
        protected static void InitClassDefault(DataItemDiscriptorList dataItemList)
        {
            AppInput.InitClassDefault(dataItemList);
            DataItemDiscriptor discriptor = null;
            discriptor = new DataItemDiscriptor("idName", "IDS_P_IdName", "IDS_C_IOT", false);
            discriptor.ReadOnly = true;
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("label", "IDS_P_Label", "IDS_C_Default", false);
            discriptor.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("region", "IDS_P_Regions", "IDS_C_Default", false);
            discriptor.ReadOnly = true;
            dataItemList.AddItem(discriptor);
            discriptor = new DataItemDiscriptor("inRegionVisible", "IDS_P_InRegionVisible", "IDS_C_Visibility", false);
            discriptor.ReadOnly = true;
            dataItemList.AddItem(discriptor);
            discriptor = new DataItemDiscriptor("viewVisible", "IDS_P_ViewVisible", "IDS_C_Default", false);
            discriptor.ReadOnly = true;
            dataItemList.AddItem(discriptor);
            discriptor = new DataItemDiscriptor("useDaliUnit", "IDS_P_UseDaliUnit", "IDS_C_Visibility", false);
            discriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("usePanel", "IDS_P_UsePanel", "IDS_C_Visibility", false);
            discriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("lanAccessDataLanAccessFlags", 150);
            discriptor.DataItemEditor = new DataItemEditor_Number(0, UInt32.MaxValue);
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("lanAccessText", "IDS_P_AppLanAccessDataText", "IDS_C_Default", true);
            discriptor.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("feedbackEnable", "IDS_P_FeedbackEnable", "IDS_C_Default", false);
            discriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("index", "IDS_P_Index", "IDS_C_Debug", true);
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("order", "IDS_P_Order", "IDS_C_Debug", true);
            dataItemList.list.Add(discriptor);
            discriptor = new DataItemDiscriptor("typeName", "IDS_P_Type", "IDS_C_Default", true);
            dataItemList.list.Add(discriptor);
        }

        /// <summary>
        /// Creates the data items bound to the descriptors registered in InitClassDefault and sets
        /// their starting values; the two flags come from the caller, the access mask starts at 0,
        /// feedback off, order -1.
        /// </summary>
        protected void InitDefaultPanel(DataItemDiscriptorList dataItemList, bool parUsableDaliUnit, bool parUsablePanel)
        {
            base.InitDefault(dataItemList, true, false);

            this.idName = new ValidByte(dataItemList.GetDataItemByName("idName"), this); this.dataItems.Add(this.idName);
            this.label = new ValidString(dataItemList.GetDataItemByName("label"), this); this.dataItems.Add(this.label);
            this.useDaliUnit = new ValidBool(dataItemList.GetDataItemByName("useDaliUnit"), this); this.useDaliUnit.ValidWert = parUsableDaliUnit; this.dataItems.Add(this.useDaliUnit);
            this.usePanel = new ValidBool(dataItemList.GetDataItemByName("usePanel"), this); this.usePanel.ValidWert = parUsablePanel; this.dataItems.Add(this.usePanel);
            this.lanAccessDataLanAccessFlags = new ValidUInt32(dataItemList.GetDataItemByName("lanAccessDataLanAccessFlags"), this); this.lanAccessDataLanAccessFlags.ValidWert = 0; this.dataItems.Add(this.lanAccessDataLanAccessFlags);
            this.feedbackEnable = new ValidBool(dataItemList.GetDataItemByName("feedbackEnable"), this); this.feedbackEnable.ValidWert = false; this.dataItems.Add(this.feedbackEnable);
            this.order = new ValidInt16(dataItemList.GetDataItemByName("order"), this); this.order.ValidWert = -1; this.dataItems.Add(this.order);
        }

        public override void SendMessage(ChangeMessage message)
        {
            // Only value changes on this element itself are handled here; every message is still
            // passed on to the base at the end.
            if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
            {
                switch (message.name)
                {
                    case "usePanel":
                        // Turning the panel on with a mask below 2 sets bit 1, e.g. 0 becomes 2
                        // and 1 becomes 3; a mask of 2 or more is left as is, and turning the
                        // panel off keeps the mask.
                        if (this.usePanel.Wert == true)
                        {
                            if ((this.lanAccessDataLanAccessFlags != null) && (this.lanAccessDataLanAccessFlags.Wert < 2u))
                            {
                                this.lanAccessDataLanAccessFlags.Wert |= 2u;
                            }
                        }
                        // The mask change notice is sent whether or not the mask was changed,
                        // followed by an update of the container so its list text follows the new
                        // input family.
                        this.SendChangeMessage("lanAccessDataLanAccessFlags");

                        AppInputContainer inputContainer = this.InputContainer;
                        if (inputContainer != null)
                        {
                            inputContainer.SendMessage(new ChangeMessage(this.InputContainer, TypeMessage.Update));
                            inputContainer.SendChangeMessage("toString");
                        }
                        break;

                    case "lanAccessDataLanAccessFlags":
                        // The displayed access text is derived from the mask, so it is refreshed
                        // whenever the mask changes.
                        SendChangeMessage("lanAccessText");
                        break;

                    case "label":
                        // The label is part of TitelFull, so the full title is refreshed too.
                        SendChangeMessage("titelFull");
                        break;

                    case "useDaliUnit":
                        inputContainer = this.InputContainer;
                        if (inputContainer != null)
                        {
                            inputContainer.SendMessage(new ChangeMessage(this.InputContainer, TypeMessage.Update));
                            inputContainer.SendChangeMessage("toString");
                        }
                        break;
                }
            }

            base.SendMessage(message);
        }

        /// <summary>
        /// Picks the editor properties by state: titleTemplate in template-only applications, titel
        /// otherwise; label, viewVisible and lanAccessText only when the panel is used. idName
        /// appears when valuable data or LAN net view is enabled, and index and order only with
        /// developer rights.
        /// </summary>
        public void FillDataItemDiscriptorList_Base(DataItemDiscriptorList list, DataItemDiscriptorList dataItemList, bool parUsableDaliUnit, bool parUsablePanel)
        {
            AppApplication application = this.Application;

            if (application != null && application.onlyTemplate.Wert)
            {
                list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));

            }
            else
            {
                list.AddItem(dataItemList.GetDataItemByName("titel"));
            }
            if (this.usePanel.Wert == true) list.AddItem(dataItemList.GetDataItemByName("label"));
            list.AddItem(dataItemList.GetDataItemByName("comment"));
            list.AddItem(dataItemList.GetDataItemByName("region"));
            if (parUsablePanel && this.usePanel.Wert) list.AddItem(dataItemList.GetDataItemByName("viewVisible"));
            if (parUsablePanel && this.usePanel.Wert) list.AddItem(dataItemList.GetDataItemByName("lanAccessText"));

            if (application != null)
            {
                if ((application.applicationOptions.visibleValuableData.Wert == true) || (application.applicationOptions.visibleLanNet.Wert == true))
                {
                    list.AddItem(dataItemList.GetDataItemByName("idName"));
                }
            }

            if (GlobalAccessValue.CheckAccess(AccessRight.Developer))
            {
                list.AddItem(dataItemList.GetDataItemByName("index"));
                list.AddItem(dataItemList.GetDataItemByName("order"));
            }
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            string name = discriptor.Name;
            if (name == "lanAccessText")
            {
                // Text is produced only for a panel input with a valid, non-zero mask; otherwise
                // null is returned.
                if (this.usePanel.Wert && this.lanAccessDataLanAccessFlags.Valid && (this.lanAccessDataLanAccessFlags.Wert > 0))
                {
                  
                    AppApplication application = this.Application;
                    StringBuilder stringBuilder = new StringBuilder();
                    if (application != null)
                    {
                        // Walks all 32 bits and joins the titles of the matching access entries,
                        // e.g. mask 6 lists the titles at indices 1 and 2 as "A, B"; set bits with
                        // no entry are skipped, and without an application the text is empty.
                        for (byte i = 0; i < 32; i++)
                        {
                            if ((this.lanAccessDataLanAccessFlags.Wert & (1 << i)) != 0)
                            {
                                AppLanAccessData accessData = application.lanAccessContainer.GetAppLanAccessDataByIndex(i);
                                if (accessData != null)
                                {
                                    if (stringBuilder.Length > 0)
                                    {
                                        stringBuilder.Append(", ");
                                    }
                                    stringBuilder.Append(accessData.Titel.Text);
                                }
                            }
                        }
                    }
                    return new StringObject(stringBuilder.ToString(), true);
                }
                return null;
            }
            else if (name == "label")
            {
                // Falls back to the title when no label is set, so the label field never shows
                // blank.
                if (this.label.Valid == false)
                {
                    return this.titel.ToStringObject();
                }
                return this.label.ToStringObject();
            }
            else if (name == "region")
            {
                // Region and inRegionVisible differ only in whether invisible view boxes count.
                return new StringObject(GetConnectedRegionsString(false), true);
            }
            else if (name == "inRegionVisible")
            {
                return new StringObject(GetConnectedRegionsString(true), true);
            }
            else if (name == "viewVisible")
            {
                AppLanAppView appLanAppView = this.UserGetElementByXmlName("LanAppView") as AppLanAppView;

                if (appLanAppView != null)
                {
                    return appLanAppView.titel.ToStringObject();
                }
                return null;
            }
            else if (name == "index")
            {
                // Any exception from the container lookup leaves the shown index at 0.
                int index = 0;
                try
                {
                    if (this.InputContainer != null)
                    {
                        index = this.InputContainer.GetRemoteInputIndex(this);
                    }
                }
                catch(Exception e)
                {

                }
                return new StringObject(index.ToString());
            }
            else if (name == "typeName")
            {
                return new StringObject(this.TypeName);
            }
            else if (name == "idName")
            {
                if ((this.idName.Valid == false))
                {

                    return null;
                }
                AppApplication application = this.Application;
                // Iot2 projects show the plain value; others show it as hex, e.g. 26 becomes
                // "i1A".
                if (application != null && application.DaliProType == TypeFilterDaliPro.Iot2)
                {
                    return this.idName.ToStringObject();
                }
                else
                {
                    return new StringObject("i" + this.idName.Wert.ToString("X2")); // show number as hex value
                }

            }
            return base.GetDataItemStringObject(discriptor);
        }

        public override string ToString()
        {
            return this.TitelFull.Text;
        }

        #endregion
        #region virtuals

        /// <summary>
        /// Copies the user-set settings into a clone; idName and order are not copied.
        /// </summary>
        protected void MakeCloneDefault(AppInput_Udp parInput)
        {
            parInput.label.SetValidString = this.label;
            parInput.useDaliUnit.SetValidBool = this.useDaliUnit;
            parInput.usePanel.SetValidBool = this.usePanel;
            parInput.lanAccessDataLanAccessFlags.SetValidUInt32 = this.lanAccessDataLanAccessFlags;
            parInput.feedbackEnable.SetValidBool = this.feedbackEnable;
        }

        /// <summary>
        /// Adds one report row: title, "X" when a DALI unit is used, the communication type, the
        /// comment, and the numbers of the set access bits. Bit 0 is not listed, so mask 7 gives
        /// "1, 2".
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            ReportSectionRow row = null;

            row = new ReportSectionRow();
            row.AddText(this.titel.Text, false);
            if (this.useDaliUnit.Wert == true)
            {
                row.AddText("X", false);
            }
            else
            {
                row.AddText("", false);
            }
            row.AddText(this.ComType.ToString(), false);
            row.AddText(this.comment.Text, false);

            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < 32; i++)
            {
                if ((this.lanAccessDataLanAccessFlags.Wert & (1 << i)) != 0)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(i.ToString());
                }
            }
            row.AddText(sb.ToString(), false);

            parSection.AddRow(row);
        }

        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer parameterContainer = new ButtonParameterContainer();
            string name;
            Image image = null;

            name = Resource.GetString("IDS_M_Delete");
            image = Resource.GetBitmap("Button_ItemDelete", "LibrarySyrovio");
            parameterContainer.Add(name, image, DlgButtonRemoveAction);
            
            // The access dialog button is offered only for panel inputs that belong to an
            // application.
            if(this.usePanel.Wert == true && this.Application != null)
            {
                name = Resource.GetString("IDS_Tt_AccessDialog");
                image = Resource.GetBitmap("AboutImg", "LibrarySyrovio");
                parameterContainer.Add(name, image, DlgButtonOpenAccessDialog);
            }

            return parameterContainer;
        }


        /// <summary>
        /// Removes the input itself when the delete button is pressed.
        /// </summary>
        public void DlgButtonRemoveAction(Object sender, EventArgs e)
        {
            this.Destroy();
        }

        /// <summary>
        /// Opens the access editor for the application's access entries and this input's
        /// LanAppView, which may be null.
        /// </summary>
        public void DlgButtonOpenAccessDialog(Object sender, EventArgs e)
        {
            AppApplication application = this.Application;
            if (application != null)
            {
                LanAccessViewEditorForm form = new LanAccessViewEditorForm();
                AppLanAppView view = this.UserGetElementByXmlName("LanAppView") as AppLanAppView;
                form.SetData(application.lanAccessContainer, view);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the region editor with this input as its data.
        /// </summary>
        public void DlgButtonOpenRegionDialog(Object sender, EventArgs e)
        {
            AppLanRegionDataEditorForm form = new AppLanRegionDataEditorForm();
            form.SetData(this);
            form.ShowDialog();
        }

        #endregion

        #region other functions

        /// <summary>
        /// Accepts an output only if it is not null, not already a child here and not connected
        /// elsewhere. Its comType must also be valid and equal ComType ignoring case.
        /// </summary>
        public bool CheckCanLanDeviceConnected(AppLanOutput lanOutput)
        {
            if (lanOutput == null)
                return false;
            if (this.Contains(lanOutput))
                return false;
            if (lanOutput.CheckIsAlreadyConnected())
                return false;
            if (lanOutput.comType.Valid && String.Compare(this.ComType, lanOutput.comType.Text.ToString(), true) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Rebuilds the feedback list from scratch: every child action with a light control list
        /// contributes that list and registers this input for monitoring on it.
        /// </summary>
        public override void UpdateFeedbackConnection()
        {
            if (this.feedbackLightControlLists != null)
            {
                this.feedbackLightControlLists.Clear();
            }

            for (int i = 0; i < this.Count; i++)
            {
                AppAction input = this.GetElement(i) as AppAction;
                if (input != null && input.lightControlList != null)
                {
                    if (this.feedbackLightControlLists == null)
                    {
                        this.feedbackLightControlLists = new ElementContainer();
                    }
                    this.feedbackLightControlLists.Add(input.lightControlList);
                    input.lightControlList.AddDeviceToMonitoringList(this);
                }
            }
        }

        /// <summary>
        /// Feedback is switched off at the start of each generation run after the base reset.
        /// </summary>
        public override void GenerateInit()
        {
            base.GenerateInit();
            this.feedbackEnable.ValidWert = false;
        }

        /// <summary>
        /// After the base step, a receive configuration is made only when an event list name has
        /// been set. Each non-external LanOutput child adds its filter string to it, and null
        /// strings are skipped.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            if (base.GenerateAddEventList(bralatixData, error, ref parFlagEvent) == false)
                return false;
            if (this.generateEventListTitel != null)
            {
                string parUdpRegionGarray = this.GenerateGetVariableName();
                UdpReceiveConfig udpReceiveConfig = bralatixData.udpReceiveConfigContainer.MakeNewItem(this.idName.Wert, this.generateEventListTitel, parUdpRegionGarray);
                if (udpReceiveConfig != null)
                {
                    for (int index = 0; index < this.Count; index++)
                    {
                        AppLanOutput lanOutput = this.GetElement(index) as AppLanOutput;
                        if (lanOutput != null)
                        {
                            if (lanOutput.external.Wert == false)
                            {
                                String lanOutputFilterString = lanOutput.GetFilterString();
                                if (lanOutputFilterString != null)
                                {
                                    udpReceiveConfig.AddFilterItem(lanOutputFilterString);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        public override bool GenerateFeedbackLanUpdateBralatixExist()
        {
            // Feedback is needed when a non-negative feedback type has at least one collected
            // list, or when the type is 16 regardless of lists; the base type -1 never qualifies.
            if (((this.FeedbackType >= 0) && (this.feedbackLightControlLists != null) && this.feedbackLightControlLists.Count > 0) || (this.FeedbackType == 16))
                return true;
            return false;
        }

        public override bool GenerateFeedbackLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
        {
            if ((this.FeedbackType >= 0) && (this.feedbackLightControlLists != null))
            {
                // listIndex counts emitted lists so that Delay(10) goes only between sends, e.g.
                // three lists give send, delay, send, delay, send.
                int listIndex = 0;
                for (int i = 0; i < this.feedbackLightControlLists.Count; i++)
                {
                    AppLightControlList lightControlList = this.feedbackLightControlLists[i] as AppLightControlList;
                    if (lightControlList != null)
                    {
                        string parNameList = lightControlList.GenerateGetArrayName();
                        if (listIndex > 0)
                        {
                            bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
                        }
                        listIndex++;
                        bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parNameList + "[], " + this.idName.ToString() + ", " + this.FeedbackType.ToString() + ", " + this.FeedbackParameter.ToString() + " )");
                    }
                }
            }

            // Each sequencer manager child with a sequencer adds a state feedback: value 1 is sent
            // when the watched state is 0, value 0 otherwise.
            for (int index = 0; index < this.Count; index++)
            {
                AppAction_Button_SequencerManager sequenceInput = this.GetElement(index) as AppAction_Button_SequencerManager;
                if (sequenceInput != null)
                {
                    AppAction_Sequencer sequence = sequenceInput.GetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                    if (sequence != null)
                    {
                        // With the PIR state parameter the sequencer's PirLook variable is tested,
                        // and nothing is emitted if it has no name. Otherwise the sequencer's
                        // event list state is read into the global temporary variables first.
                        if(sequenceInput.UseParameterPirState() == true)
                        {
                            String variableName = sequence.GenerateGetVariableName("PirLook");
                            if (!String.IsNullOrEmpty(variableName))
                            {
                                bralatixData.AddBralatixSourceLine(parTab, "If( " + variableName + " == 0 )");
                                bralatixData.AddBralatixSourceLine(parTab + 2, "UdpSendFeedback( " + this.idName.Wert.ToString() + ", 1, -1 )");
                                bralatixData.AddBralatixSourceLine(parTab, "Else");
                                bralatixData.AddBralatixSourceLine(parTab + 2, "UdpSendFeedback( " + this.idName.Wert.ToString() + ", 0, -1 )");
                                bralatixData.AddBralatixSourceLine(parTab, "Endif");
                            }
                        }
                        else
                        {
                            String evName = sequence.GenerateGetSignalEventListName();
                            bralatixData.AddBralatixSourceLine(parTab, "SetEventListId( $global_TempEvId, " + evName + " )");
                            bralatixData.AddBralatixSourceLine(parTab, "EventListGetState( $global_TempState, $global_TempEvId )");
                            bralatixData.AddBralatixSourceLine(parTab, "If( $global_TempState == 0 )");
                            bralatixData.AddBralatixSourceLine(parTab + 2, "UdpSendFeedback( " + this.idName.Wert.ToString() + ", 1, -1 )");
                            bralatixData.AddBralatixSourceLine(parTab, "Else");
                            bralatixData.AddBralatixSourceLine(parTab + 2, "UdpSendFeedback( " + this.idName.Wert.ToString() + ", 0, -1 )");
                            bralatixData.AddBralatixSourceLine(parTab, "EndIf");
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Called per light control list during generation. Feedback is sent when that list was
        /// collected directly, or when a collected Link list contains it, in which case the Link
        /// list's array is used.
        /// </summary>
        public override bool GenerateFeedbackAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, String parVariableLevelChanged, ref String parVariableEffectChanged, String parChangeFilterVariable, ErrorContainer error)
        {
            String usedLightListArray = null;

            if ((this.feedbackLightControlLists != null) && (this.feedbackLightControlLists.Contains(parLightControlList) == true))
            {
                usedLightListArray = parLightControlList.GenerateGetArrayName();
            }
            else if (this.feedbackLightControlLists != null)
            {
                for (int i = 0; i < this.feedbackLightControlLists.Count; i++)
                {
                    AppLightControlList checkList = this.feedbackLightControlLists[i] as AppLightControlList;
                    if (checkList != null && (checkList.typeLightList == AppLightControlList.TypeLightList.Link) && checkList.ContainsAny(parLightControlList))
                    {
                        usedLightListArray = checkList.GenerateGetArrayName();
                        break;
                    }
                }
            }

            if (usedLightListArray != null)
            {
                // The channel hook runs before the feedback type check, so subclasses emit their
                // channel lines even for negative types.
                this.GenerateFeedbackLanUpdateAddBralatix_Channels(bralatixData, parTab, usedLightListArray, error);

                if (this.FeedbackType >= 0)
                {
                    Boolean flagAddIf = false;
                    // Types 0 and 1 wrap the send in a level-change test only when a level
                    // variable is given. Type 4 always wraps it in an effect-change test; other
                    // types send without a test.
                    switch (this.FeedbackType)
                    {
                        case 0:
                        case 1:
                            if (String.IsNullOrEmpty(parVariableLevelChanged) == false)
                            {
                                bralatixData.AddBralatixSourceLine(parTab, "If( " + parVariableLevelChanged + " != 0 )");
                                parTab += 2;
                                flagAddIf = true;
                            }
                            break;

                        case 4:
                            // The effect-change variable is computed once and handed back through
                            // the ref parameter, so later calls for the same list reuse it instead
                            // of emitting another check.
                            if (String.IsNullOrEmpty(parVariableEffectChanged) == true)
                            {
                                parVariableEffectChanged = usedLightListArray + "_EffectChange";
                                bralatixData.AddBralatixSourceLine(parTab, "LightControlListEffectIsStateChanged( " + usedLightListArray + "[], " + parVariableEffectChanged + " )");
                            }
                            bralatixData.AddBralatixSourceLine(parTab, "If( " + parVariableEffectChanged + " != 0 )");
                            parTab += 2;
                            flagAddIf = true;
                            break;
                    }

                    bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + usedLightListArray + "[], " + this.idName.ToString() + ", " + this.FeedbackType.ToString() + ", " + this.FeedbackParameter.ToString() + " )");
                    bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");

                    // parTab is a local copy, so undoing the indentation here only matters for the
                    // closing EndIf line.
                    if (flagAddIf == true)
                    {
                        parTab -= 2;
                        bralatixData.AddBralatixSourceLine(parTab, "EndIf");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Hook for subclasses to emit per-channel feedback lines; returns true to let generation
        /// continue.
        /// </summary>
        public virtual bool GenerateFeedbackLanUpdateAddBralatix_Channels(BralatixData bralatixData, byte parTab, String parLightListArray, ErrorContainer error)
        {
            return true;
        }

        /// <summary>
        /// Sets generateEventListTitel for one action kind and registers it under parSubId. A
        /// single child with a named event list is reused directly. Otherwise a new EventList
        /// restarts every child's list, e.g. two children with button lists give one list of two
        /// ReStart lines. Inactive inputs skip all of this and report success.
        /// </summary>
        public bool GenerateAddEventList_HelperMultiChannel(BralatixData bralatixData, ErrorContainer error, byte parSubId, String parActionName)
        {
            bool existEvent = false;
            bool forceToggleVariable = false;
            byte tab = 2;
            byte cntEventAction = 0;
            AppAction singleAction = null;

            if (this.activated.Wert == false) return true;

            for (int i = 0; i < this.Count; i++)
            {
                AppAction action = this.GetElement(i) as AppAction;
                if (action != null && action.GenerateHelper_ExistSignalEventBralatix(parActionName) == true)
                {
                    existEvent = true;
                    if (action.GenerateGetSignalEventListName(parActionName) != null)
                    {
                        cntEventAction += 1;
                        singleAction = action;
                    }
                }
            }

            if (existEvent == true)
            {
                if ((forceToggleVariable == false) && (cntEventAction == 1))
                {
                    this.generateEventListTitel = singleAction.GenerateGetSignalEventListName(parActionName);
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "//Input: " + this.TitelFull.Text);
                    this.generateEventListTitel = this.HelperGenerateGetSignalEventListName(parActionName);
                    bralatixData.AddBralatixSourceLine(0, "EventList " + this.generateEventListTitel);

                    // Button lists also get the connected toggle variables; a failure there aborts
                    // generation.
                    if (parActionName == "button")
                    {
                        if (this.AddAllConnectedToggleVariableBralatix(bralatixData, tab, error) == false) return false;
                    }

                    for (int i = 0; i < this.Count; i++)
                    {
                        AppAction action = this.GetElement(i) as AppAction;
                        if (action != null)
                        {
                            String actionEventListName = action.GenerateGetSignalEventListName(parActionName);
                            if (actionEventListName != null)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + actionEventListName + " )");
                            }
                        }
                    }
                    bralatixData.AddBralatixSourceLine(0, "EndList");
                }
            }
            // The receive registration uses the name chosen above or one left from earlier.
            if (this.generateEventListTitel != null)
            {
                bralatixData.udpReceiveConfigContainer.MakeNewItem(this.idName.Wert, parSubId, this.generateEventListTitel, null);
            }
            return true;
        }

        #endregion
        #region Copy

        protected void UpdateClone(AppInput_Udp parCopyInput)
        {

        }

        #endregion
        #region via presentation layout

        /// <summary>
        /// Looks through the ViewBox users of this input and their ViewBoxRegion users for an exact
        /// title match. When onlyIfVisible is set, view boxes that are not externally visible are
        /// skipped.
        /// </summary>
        public bool IsInRegion(String parRegionTitle, bool onlyIfVisible)
        {
            for (int uc = 0; uc < this.UserCount; uc++)
            {
                ViewBox viewBox = this.UserGetElement(uc) as ViewBox;
                if (viewBox != null)
                {
                    if ((onlyIfVisible == false) || (viewBox.externVisible.Wert == true))
                    {
                        for (int index = 0; index < viewBox.UserCount; index++)
                        {
                            ViewBoxRegion viewBoxRegion = viewBox.UserGetElement(index) as ViewBoxRegion;
                            if (viewBoxRegion != null)
                            {
                                if (viewBoxRegion.Titel.Text == parRegionTitle)
                                {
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
        /// Builds the input's own event list name from the cleaned title, e.g. "level" gives
        /// "ev_I_&lt;title&gt;_Level"; unknown action names fall back to the button suffix.
        /// </summary>
        public String HelperGenerateGetSignalEventListName(String parAction)
        {
            switch (parAction)
            {
                case "button": return "ev_I_" + StringUtil.Cleanup(titel.Text) + "_Button";
                case "level": return "ev_I_" + StringUtil.Cleanup(titel.Text) + "_Level";
                case "rgb": return "ev_I_" + StringUtil.Cleanup(titel.Text) + "_Rgb";
                case "mired": return "ev_I_" + StringUtil.Cleanup(titel.Text) + "_Mired";
            }
            return "ev_I_" + StringUtil.Cleanup(titel.Text) + "_Button";
        }

        /// <summary>
        /// Matches by content, not reference: true when a child LanOutput sits on a device with the
        /// same title and has the same id text as the given output.
        /// </summary>
        public bool CheckForConnection(AppLanOutput parLanOutput)
        {
            if (parLanOutput != null)
            {
                AppLanDevice deviceOutout = parLanOutput.PropLanDevice;
                if (deviceOutout != null)
                {
                    for (int cl = 0; cl < this.Count; cl++)
                    {
                        AppLanOutput input = this.GetElement(cl) as AppLanOutput;
                        if (input != null)
                        {
                            AppLanDevice deviceInput = input.PropLanDevice;
                            if (deviceInput != null)
                            {
                                if (deviceOutout.Titel.Text == deviceInput.Titel.Text)
                                {
                                    if (parLanOutput.id.Text == input.id.Text)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public void SetDefaultAccessData()
        {
            // Replaces the whole mask with bit 1 only, the same bit SendMessage adds when the
            // panel is switched on.
            this.lanAccessDataLanAccessFlags.Wert = 2u;
        }
        #endregion
    }


}
