/*
 * Models a KNX input fed through a BAOS interface and generates the Bralatix script lines that
 * bind its channels to the connected actions. An input either addresses individual BAOS channels
 * (mode 0) or a function group (mode 1). In a function group, the 1-bit input is the group's first
 * channel, the 4-bit input is the first plus one, and the 1-bit status is the first plus four.
 * GenerateAddEventList registers receive channels and may emit its own event lists that pass one
 * value to several actions, while the feedback methods send relay or light-list states to the
 * status channel. UpdateFeedbackConnection must fill feedbackLightControlLists before light-list
 * feedback can find anything. Descriptors live in a static list that all instances share, built
 * once by InitClass.
 */
namespace DaliApplication
{
    using Common;
    using Bralatix;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;

    /// <summary>
    /// Child elements are the connected AppAction objects; each generation method walks them with
    /// GetElement over Count.
    /// </summary>
    public class AppInput_KnxInput : AppInput
    {
        /// <summary>
        /// Action XML names accepted for connection, filled once by InitClass and returned by
        /// ConnectXmlNameFilter; static, so shared by every instance.
        /// </summary>
        public static Common.XmlNameFilter connectXmlNameFilter;
        /// <summary>
        /// InitClass labels value 0 as Individual and value 1 as FunctionGroup.
        /// </summary>
        public Common.ValidByte mode;
        /// <summary>
        /// Function group number; 0 counts as not set, and SetDataItem resets it to 0 when mode is
        /// set to 0.
        /// </summary>
        public Common.ValidByte functionGroup;
        /// <summary>
        /// Individual BAOS channel numbers used outside function group mode; 0 counts as not set
        /// and makes the generators warn or skip. SetDataItem zeroes all three when mode is set to
        /// a non-zero value.
        /// </summary>
        public Common.ValidUInt16 knx1BitChannel;
        public Common.ValidUInt16 knx4BitChannel;
        public Common.ValidUInt16 knx1BitStatusChannel;
        public Common.ValidBool startUpSynchronize;
        /// <summary>
        /// Child actions that carry a light control list, rebuilt by UpdateFeedbackConnection;
        /// stays null until such an action is found.
        /// </summary>
        public Common.ElementContainer feedbackLightControlLists;

        /// <summary>
        /// Builds the static descriptor list on first use and applies the base defaults. It then
        /// creates each data item from its descriptor with a zero or false value and adds it to
        /// dataItems. The lookup names must match those used in InitClass exactly, including the
        /// capitalised "FunctionGroup".
        /// </summary>
        public AppInput_KnxInput()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            this.xmlName = "AppInput_KnxInput";
            this.name = "IDS_T_KnxInput";
            this.propertyGridColorStyleId = 1;
            this.InitDefault(dataItemList, true, true);
            this.mode = new Common.ValidByte(AppInput_KnxInput.dataItemList.GetDataItemByName("mode"), this);
            this.mode.ValidWert = 0;
            base.dataItems.Add(this.mode);
            this.functionGroup = new Common.ValidByte(AppInput_KnxInput.dataItemList.GetDataItemByName("FunctionGroup"), this);
            this.functionGroup.ValidWert = 0;
            base.dataItems.Add(this.functionGroup);
            this.knx1BitChannel = new Common.ValidUInt16(AppInput_KnxInput.dataItemList.GetDataItemByName("knx1BitChannel"), this);
            this.knx1BitChannel.ValidWert = 0;
            base.dataItems.Add(this.knx1BitChannel);
            this.knx4BitChannel = new Common.ValidUInt16(AppInput_KnxInput.dataItemList.GetDataItemByName("knx4BitChannel"), this);
            this.knx4BitChannel.ValidWert = 0;
            base.dataItems.Add(this.knx4BitChannel);
            this.knx1BitStatusChannel = new Common.ValidUInt16(AppInput_KnxInput.dataItemList.GetDataItemByName("knx1BitStatusChannel"), this);
            this.knx1BitStatusChannel.ValidWert = 0;
            base.dataItems.Add(this.knx1BitStatusChannel);
            this.startUpSynchronize = new Common.ValidBool(AppInput_KnxInput.dataItemList.GetDataItemByName("startUpSynchronize"), this);
            this.startUpSynchronize.ValidWert = false;
            base.dataItems.Add(this.startUpSynchronize);
        }

        /// <summary>
        /// Emits one KnxSendFeedbackRelay line that reports the combined relays of all child
        /// actions on the status channel. The mask is the OR of each action's HelperGetRelayMask,
        /// so masks 1 and 4 give 5. In mode 1 the status channel is the group's first channel plus
        /// four, so a first channel of 20 gives 24; otherwise it is knx1BitStatusChannel. Nothing
        /// is emitted when the mask or the channel is 0, and the result is true either way.
        /// </summary>
        public bool GenerateFeedbackAddToRelais(int parTab, BralatixData bralatixData, Common.ErrorContainer error)
        {
            ushort statusChannel;
            byte relayMask = 0;
            int i = 0;
            while (i < this.Count)
            {
                AppAction action = base.GetElement(i) as AppAction;
                if (action != null)
                {
                    relayMask |= action.HelperGetRelayMask();
                }
                i++;
            }
            statusChannel = 0;
            if (this.mode.Wert == 1)
            {
                if (this.functionGroup.Valid && (this.functionGroup.Wert > 0))
                {
                    statusChannel = (ushort) (KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(this.functionGroup.Wert) + 4);
                }
            }
            else
            {
                statusChannel = this.knx1BitStatusChannel.Wert;
            }
            if ((relayMask > 0) && (statusChannel > 0))
            {
                bralatixData.AddBralatixSourceLine(parTab, "KnxSendFeedbackRelay( " + relayMask.ToString() + ", " + statusChannel.ToString() + ", 1 )");
            }
            return true;
        }

        /// <summary>
        /// Runs two passes over the child actions, first for 1-bit and then for 4-bit signals, and
        /// each pass ends by registering a receive channel for one event list and variable. With
        /// exactly one interested action, that action's own list and variable are registered
        /// directly. With more, a wrapper EventList named after this input is emitted; it copies
        /// the input's variable into each action's variable and restarts each action's list.
        /// Missing channels or groups produce warnings rather than failure, and parFlagEvent is
        /// left unchanged.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, Common.ErrorContainer error, ref bool parFlagEvent)
        {
            string variableName = null;
            string eventListName = null;
            Common.StringContainer variableNames = new Common.StringContainer();
            Common.StringContainer eventListNames = new Common.StringContainer();
            Common.StringContainer switchEventListNames = new Common.StringContainer();
            bool forceEventList = false;
            AppApplication application = base.Application;
            if (application != null)
            {
                KNX_BAOS.KnxBaos knxBaos = application.knxBaos;
            }
            for (int i = 0; i < this.Count; i++)
            {
                AppAction action = base.GetElement(i) as AppAction;
                if (action != null)
                {
                    // An action supplies either a plain Knx1bit list, whose variable must also be
                    // copied, or failing that a Knx1bit_Switch list, which is only restarted.
                    string item = action.GenerateGetSignalEventListName("Knx1bit");
                    if (!string.IsNullOrEmpty(item))
                    {
                        eventListNames.Add(item);
                        variableNames.Add(action.GenerateGetVariableName("Knx1bit"));
                    }
                    else
                    {
                        item = action.GenerateGetSignalEventListName("Knx1bit_Switch");
                        if (!string.IsNullOrEmpty(item))
                        {
                            switchEventListNames.Add(item);
                        }
                    }
                    // These two action types force the wrapper list even when they are the only
                    // connected action.
                    if ((action.XmlName == "AppAction_Switch_Condition") || (action.XmlName == "AppAction_Switch_EnablePresence"))
                    {
                        forceEventList = true;
                    }
                }
            }
            // Example: one Knx1bit action alone skips the wrapper. One Knx1bit action plus one
            // switch action produces a wrapper with an assignment and restart for the first and a
            // bare restart for the second.
            if ((switchEventListNames.Count > 0) || (eventListNames.Count > 1) || forceEventList)
            {
                // This class's overload handles only "Knx4bit", so "Knx1bit" falls through to the
                // base implementation.
                variableName = this.GenerateGetVariableName("Knx1bit");
                eventListName = StringUtil.Cleanup("ev_" + this.TitelFull.Text + "_1bit");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//KNX Input: " + this.TitelFull.Text + " 1bit");
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                for (int j = 0; j < eventListNames.Count; j++)
                {
                    if (j < variableNames.Count)
                    {
                        bralatixData.AddBralatixSourceLine(2, variableNames[j] + " = " + variableName);
                    }
                    bralatixData.AddBralatixSourceLine(2, "ReStart( " + eventListNames[j] + " )");
                }
                for (int k = 0; k < switchEventListNames.Count; k++)
                {
                    bralatixData.AddBralatixSourceLine(2, "ReStart( " + switchEventListNames[k] + " )");
                }
                bralatixData.AddBralatixSourceLine("EndList");
            }
            else if (eventListNames.Count == 1)
            {
                // A single plain list is bound to the channel directly, with no wrapper; switch
                // lists always take the wrapper path above.
                variableName = variableNames[0];
                eventListName = eventListNames[0];
            }
            // Both names are still null when no action asked for 1-bit input, so nothing is
            // registered and no warning is raised.
            if ((variableName != null) && (eventListName != null))
            {
                if (this.mode.Wert == 1)
                {
                    if (this.functionGroup.Valid && (this.functionGroup.Wert != 0))
                    {
                        // In group mode the 1-bit input is the group's first channel.
                        ushort channel = KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(this.functionGroup.Wert);
                        bralatixData.knxReceiveConfigContainer.MakeNewItem(channel, eventListName, variableName);
                    }
                    else
                    {
                        error.AddWarning(Common.Resource.GetString("IDS_E_KnxFunctionGroupNotSet"), "BAOS function group not set", this, this.GetConnectedRegionsString(false), this.Titel.Text);
                    }
                }
                else if (this.knx1BitChannel.Valid && (this.knx1BitChannel.Wert != 0))
                {
                    bralatixData.knxReceiveConfigContainer.MakeNewItem(this.knx1BitChannel.Wert, eventListName, variableName);
                }
                else
                {
                    error.AddWarning(Common.Resource.GetString("IDS_P_Knx1BitBaosNotSet"), "BAOS channel for 1 bit not set", this, this.GetConnectedRegionsString(false), this.Titel.Text);
                }
            }
            // Reset the collections and names so the 4-bit pass starts empty; a name left from the
            // 1-bit pass would otherwise register a second channel.
            variableNames.Clear();
            eventListNames.Clear();
            variableName = null;
            eventListName = null;
            for (int m = 0; m < this.Count; m++)
            {
                AppAction action = base.GetElement(m) as AppAction;
                if (action != null)
                {
                    string item = action.GenerateGetSignalEventListName("Knx4bit");
                    if ((item != null) && (item != string.Empty))
                    {
                        eventListNames.Add(item);
                        variableNames.Add(action.GenerateGetVariableName("Knx4bit"));
                    }
                }
            }
            // Unlike the 1-bit pass there are no switch lists or forced wrappers: a wrapper needs
            // two or more 4-bit actions.
            if (eventListNames.Count > 1)
            {
                variableName = this.GenerateGetVariableName("Knx4bit");
                eventListName = StringUtil.Cleanup("ev_" + this.TitelFull.Text + "_4bit");
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//KNX Input: " + this.TitelFull.Text + " 4bit");
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                for (int n = 0; n < eventListNames.Count; n++)
                {
                    if (n < variableNames.Count)
                    {
                        bralatixData.AddBralatixSourceLine(2, variableNames[n] + " = " + variableName);
                    }
                    bralatixData.AddBralatixSourceLine(2, "ReStart( " + eventListNames[n] + " )");
                }
                bralatixData.AddBralatixSourceLine("EndList");
            }
            else if (eventListNames.Count == 1)
            {
                variableName = variableNames[0];
                eventListName = eventListNames[0];
            }
            if ((variableName != null) && (eventListName != null))
            {
                if (this.mode.Wert == 1)
                {
                    if (this.functionGroup.Valid && (this.functionGroup.Wert > 0))
                    {
                        ushort channel = KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(this.functionGroup.Wert);
                        // The 4-bit input sits one channel after the group's first, e.g. 21 when
                        // the first is 20.
                        channel = (ushort) (channel + 1);
                        bralatixData.knxReceiveConfigContainer.MakeNewItem(channel, eventListName, variableName);
                    }
                    else
                    {
                        error.AddWarning(Common.Resource.GetString("IDS_E_KnxFunctionGroupNotSet"), "BAOS function group not set", this, this.GetConnectedRegionsString(false), this.Titel.Text);
                    }
                }
                else if (this.knx4BitChannel.Valid && (this.knx4BitChannel.Wert != 0))
                {
                    bralatixData.knxReceiveConfigContainer.MakeNewItem(this.knx4BitChannel.Wert, eventListName, variableName);
                }
                else
                {
                    error.AddWarning(Common.Resource.GetString("IDS_P_Knx4BitBaosNotSet"), "BAOS channel for 4 bit not set", this, this.GetConnectedRegionsString(false), this.Titel.Text);
                }
            }
            return true;
        }

        /// <summary>
        /// Emits the feedback send for parLightControlList to this input's status channel. This
        /// happens only when a feedback action controls that list, either directly or through a
        /// Link-type list that contains it. The direct match is searched first, and in both
        /// searches the first hit wins. Nothing is emitted when knx1BitStatusChannel is not Valid,
        /// when feedbackLightControlLists is null or has no match, or when the status channel
        /// resolves to 0. The result is true in every case.
        /// </summary>
        public override bool GenerateFeedbackAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, ref string parVariableEffectChanged, string parVariableChangeFilter, Common.ErrorContainer error)
        {
            string arrayName = null;
            AppAction feedbackAction = null;
            if (!this.knx1BitStatusChannel.Valid)
            {
                return true;
            }
            if (this.feedbackLightControlLists != null)
            {
                for (int i = 0; i < this.feedbackLightControlLists.Count; i++)
                {
                    AppAction candidate = this.feedbackLightControlLists[i] as AppAction;
                    if ((candidate != null) && (candidate.lightControlList == parLightControlList))
                    {
                        arrayName = parLightControlList.GenerateGetArrayName();
                        feedbackAction = candidate;
                        break;
                    }
                }
                if (arrayName == null)
                {
                    for (int j = 0; j < this.feedbackLightControlLists.Count; j++)
                    {
                        AppAction candidate = this.feedbackLightControlLists[j] as AppAction;
                        // Fallback: a Link list that contains the requested list reports under its
                        // own array name.
                        if (((candidate != null) && (candidate.lightControlList != null)) && ((candidate.lightControlList.typeLightList == AppLightControlList.TypeLightList.Link) && candidate.lightControlList.ContainsAny(parLightControlList)))
                        {
                            arrayName = candidate.lightControlList.GenerateGetArrayName();
                            feedbackAction = candidate;
                            break;
                        }
                    }
                }
                if ((arrayName != null) && (feedbackAction != null))
                {
                    ushort statusChannel = 0;
                    // Same channel rule as GenerateFeedbackAddToRelais: the group's first channel
                    // plus four, or the individual status channel.
                    if (this.mode.Wert == 1)
                    {
                        if (this.functionGroup.Valid && (this.functionGroup.Wert > 0))
                        {
                            statusChannel = (ushort) (KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(this.functionGroup.Wert) + 4);
                        }
                    }
                    else
                    {
                        statusChannel = this.knx1BitStatusChannel.Wert;
                    }
                    if (statusChannel > 0)
                    {
                        bool useScene = false;
                        byte sceneNumber = 0;
                        // A button light-list action with a scene parameter, or a KNX light-list
                        // action with a scene-on parameter, switches the send to scene form. The
                        // scene number is looked up by title in that action's light control list.
                        AppAction_KnxButton_LightList buttonLightList = feedbackAction as AppAction_KnxButton_LightList;
                        if (buttonLightList != null)
                        {
                            if (buttonLightList.UseParameterScene())
                            {
                                useScene = true;
                                sceneNumber = buttonLightList.lightControlList.GetSceneNumber(buttonLightList.scene.TitelText);
                            }
                        }
                        else
                        {
                            AppAction_Knx_LightList knxLightList = feedbackAction as AppAction_Knx_LightList;
                            if ((knxLightList != null) && knxLightList.UseParameterSceneOn())
                            {
                                useScene = true;
                                sceneNumber = knxLightList.lightControlList.GetSceneNumber(knxLightList.sceneOn.TitelText);
                            }
                        }
                        // Scene feedback passes 6 followed by the scene number; otherwise 1 is
                        // passed with no scene.
                        if (useScene)
                        {
                            // With a change filter variable, the send is wrapped in a BitsCheck/If
                            // block so it runs only when the checked bit is set. The argument is 2
                            // for scene and 0 for on/off, as the emitted script comments label
                            // them.
                            if (!string.IsNullOrEmpty(parVariableChangeFilter))
                            {
                                bralatixData.AddBralatixSourceLine(parTab, "BitsCheck( " + parVariableChangeFilter + ", $global_Temp, 2 )       //Scene");
                                bralatixData.AddBralatixSourceLine(parTab, "If( $global_Temp > 0 )");
                                bralatixData.AddBralatixSourceLine(parTab + 2, "KnxBaosSendFeedbackLightControlList( " + arrayName + "[], " + statusChannel.ToString() + ", 6," + sceneNumber.ToString() + " )");
                                bralatixData.AddBralatixSourceLine(parTab, "EndIf");
                            }
                            else
                            {
                                bralatixData.AddBralatixSourceLine(parTab, "KnxBaosSendFeedbackLightControlList( " + arrayName + "[], " + statusChannel.ToString() + ", 6," + sceneNumber.ToString() + " )");
                            }
                        }
                        else if (!string.IsNullOrEmpty(parVariableChangeFilter))
                        {
                            bralatixData.AddBralatixSourceLine(parTab, "BitsCheck( " + parVariableChangeFilter + ", $global_Temp, 0 )       //On/Off");
                            bralatixData.AddBralatixSourceLine(parTab, "If( $global_Temp > 0 )");
                            bralatixData.AddBralatixSourceLine(parTab + 2, "KnxBaosSendFeedbackLightControlList( " + arrayName + "[], " + statusChannel.ToString() + ", 1 )");
                            bralatixData.AddBralatixSourceLine(parTab, "EndIf");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(parTab, "KnxBaosSendFeedbackLightControlList( " + arrayName + "[], " + statusChannel.ToString() + ", 1 )");
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Declares that GenerateFeedbackAddToLightControlList can use a change filter variable.
        /// </summary>
        public override bool GenerateFeedbackChangeFilterSupported()
        {
            return true;
        }

        /// <summary>
        /// Creates a fresh instance with a new GUID and copies only startUpSynchronize; mode,
        /// function group and all channels keep their constructor value of 0. A title is assigned
        /// only when parCopyExtension is non-null. It goes through the application's input
        /// container when parSystem is an AppApplication, else through this input's own container.
        /// A valid title template drives AutoTitel; otherwise the old title becomes a copy title
        /// with the extension.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppInput_KnxInput input = new AppInput_KnxInput();
            Guid guid = Guid.NewGuid();
            input.guid.ValidText = guid.ToString();
            input.startUpSynchronize.SetValidBool = this.startUpSynchronize;
            if (parCopyExtension != null)
            {
                AppInputContainer parMainContainer = null;
                AppApplication application = parSystem as AppApplication;
                if (application != null)
                {
                    parMainContainer = application.inputContainer;
                }
                else
                {
                    parMainContainer = base.InputContainer;
                }
                if (parMainContainer != null)
                {
                    if ((this.titleTemplate != null) && this.titleTemplate.Valid)
                    {
                        string parBaseTitel = StringUtil.Cleanup(this.titleTemplate.Text, false, true, true, true);
                        parMainContainer.AutoTitel(input, parBaseTitel, Common.Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        parMainContainer.ChangeTitel(input, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                    }
                }
            }
            return input;
        }

        /// <summary>
        /// Name of the 1-bit variable; a title "Hall" gives "$global_Knx_Hall_1bit" before
        /// StringUtil.Cleanup is applied.
        /// </summary>
        public override string GenerateGetVariableName()
        {
            return StringUtil.Cleanup("$global_Knx_" + this.TitelFull.Text + "_1bit");
        }

        /// <summary>
        /// Only "Knx4bit" is handled here, giving the _4bit variant; every other action string goes
        /// to the base implementation.
        /// </summary>
        public override string GenerateGetVariableName(string parAction)
        {
            if (parAction == "Knx4bit")
            {
                return StringUtil.Cleanup("$global_Knx_" + this.TitelFull.Text + "_4bit");
            }
            return base.GenerateGetVariableName(parAction);
        }

        public override void GenerateInit()
        {
            base.GenerateInit();
        }

        /// <summary>
        /// Adds a button that opens the BAOS search form through DlgButtonOpenKnxBaosDialog,
        /// creating the container when the base returns none.
        /// </summary>
        public override Common.ButtonParameterContainer GetButtonParameterContainer()
        {
            Common.ButtonParameterContainer container = base.GetButtonParameterContainer();
            if (container == null)
            {
                container = new Common.ButtonParameterContainer();
            }
            string text = Common.Resource.GetString("IDS_L_KnxBaos");
            Image bitmap = Common.Resource.GetBitmap("KNX_logo32", "LibrarySyrovio");
            container.Add(text, bitmap, new EventHandler(this.DlgButtonOpenKnxBaosDialog));
            return container;
        }

        /// <summary>
        /// Looks in this class's own descriptor list first and falls back to the base lookup when
        /// the name is not found there.
        /// </summary>
        public override Common.DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            Common.DataItemDiscriptor dataItemByName = dataItemList.GetDataItemByName(parName);
            if (dataItemByName != null)
            {
                return dataItemByName;
            }
            return base.GetDataItemDiscriptorByName(parName);
        }

        /// <summary>
        /// Does nothing when the input is not attached to an application.
        /// </summary>
        public void DlgButtonOpenKnxBaosDialog(object sender, EventArgs e)
        {
            AppApplication application = base.Application;
            if (application != null)
            {
                application.KnxOpenBaosSearchForm(this);
            }
        }

        /// <summary>
        /// Builds the static descriptor list and the connect filter once each; later calls leave
        /// them unchanged. The list starts from the AppInput defaults and then adds the start-up
        /// flag, the mode editor and the four BAOS selectors. The 1-bit and 4-bit inputs use In
        /// editors, and the status channel uses an Out editor.
        /// </summary>
        public static void InitClass()
        {
            if (AppInput_KnxInput.dataItemList == null)
            {
                Common.DataItemDiscriptor discriptor = null;
                AppInput_KnxInput.dataItemList = new Common.DataItemDiscriptorList();
                AppInput.InitClassDefault(AppInput_KnxInput.dataItemList);
                discriptor = new Common.DataItemDiscriptor("startUpSynchronize", "IDS_P_StartUpSynchronize", "IDS_C_Default", 0x4b);
                discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
                AppInput_KnxInput.dataItemList.list.Add(discriptor);
                discriptor = new Common.DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", Common.TypeTranslation.ByList);
                Common.DataItemEditor_ListToByte modeEditor = new Common.DataItemEditor_ListToByte();
                modeEditor.AddItem(0, Common.Resource.GetString("IDS_V_Individual"));
                modeEditor.AddItem(1, Common.Resource.GetString("IDS_V_FunctionGroup"));
                discriptor.DataItemEditor = modeEditor;
                AppInput_KnxInput.dataItemList.AddItem(discriptor);
                discriptor = new Common.DataItemDiscriptor("FunctionGroup", "IDS_P_KnxFunctionGroup", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new Common.DataItemEditor_KnxBaosFunctionGroup(1);
                AppInput_KnxInput.dataItemList.list.Add(discriptor);
                discriptor = new Common.DataItemDiscriptor("knx1BitChannel", "IDS_P_Knx1BitBaosChannel", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new Common.DataItemEditor_KnxBaosChannel(1, KNX_BAOS.KnxBaos.TypeDirection.In);
                AppInput_KnxInput.dataItemList.list.Add(discriptor);
                discriptor = new Common.DataItemDiscriptor("knx4BitChannel", "IDS_P_Knx4BitBaosChannel", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new Common.DataItemEditor_KnxBaosChannel(3, KNX_BAOS.KnxBaos.TypeDirection.In);
                AppInput_KnxInput.dataItemList.list.Add(discriptor);
                discriptor = new Common.DataItemDiscriptor("knx1BitStatusChannel", "IDS_P_Knx1BitStatusBaosChannel", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new Common.DataItemEditor_KnxBaosChannel(1, KNX_BAOS.KnxBaos.TypeDirection.Out);
                AppInput_KnxInput.dataItemList.list.Add(discriptor);
            }
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new Common.XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Knx_LightList");
                connectXmlNameFilter.Add("AppAction_KnxButton_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_Relay");
                connectXmlNameFilter.Add("AppAction_Switch_SequencerManager");
                connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
                connectXmlNameFilter.Add("AppAction_Switch_Condition");
                connectXmlNameFilter.Add("AppAction_Knx_StateVariableContol");
                connectXmlNameFilter.Add("AppAction_CaseDividingWall");
                connectXmlNameFilter.Add("AppAction_CaseSwitchLogicWall");
                connectXmlNameFilter.Add("AppAction_Negate");
            }
        }

        /// <summary>
        /// In mode 0 a channel counts as used when it equals any valid individual channel, and
        /// parUsingInfo names the title and the matching descriptor text. In any other mode only
        /// function group membership is checked: a group of 0 never matches, and parUsingInfo holds
        /// the title alone.
        /// </summary>
        public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
        {
            if (this.mode.Wert == 0)
            {
                if (this.knx1BitChannel.Valid && (this.knx1BitChannel.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + this.knx1BitChannel.DataItem.Text;
                    return true;
                }
                if (this.knx4BitChannel.Valid && (this.knx4BitChannel.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + this.knx4BitChannel.DataItem.Text;
                    return true;
                }
                if (this.knx1BitStatusChannel.Valid && (this.knx1BitStatusChannel.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + this.knx1BitStatusChannel.DataItem.Text;
                    return true;
                }
            }
            else if ((this.functionGroup.Valid && (this.functionGroup.Wert > 0)) && KNX_BAOS.KnxBaos.IfChannelPartOfFunctionGroup(this.functionGroup.Wert, parChannel))
            {
                parUsingInfo = this.Titel.Text;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches whenever the stored group is valid and equal, regardless of mode; SetDataItem
        /// resets it to 0 when mode is set to 0.
        /// </summary>
        public override bool IfBaosFunctionGroupUsed(byte parFunctionGroup, ref string parUsingInfo)
        {
            if (this.functionGroup.Valid && (this.functionGroup.Wert == parFunctionGroup))
            {
                parUsingInfo = this.Titel.Text;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports no errors; missing channels surface as warnings during GenerateAddEventList
        /// instead.
        /// </summary>
        public override bool Check(Common.ErrorContainer parError)
        {
            return true;
        }

        /// <summary>
        /// Builds the property grid. The mode selector appears only when the BAOS is in
        /// SyrovioMode. Otherwise the individual channels are always shown, whatever mode is
        /// stored. The base list is appended at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    if (base.IsTemplateProject)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("activated"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    AppApplication application = base.Application;
                    KNX_BAOS.KnxBaos knxBaos = null;
                    if (application != null)
                    {
                        knxBaos = application.knxBaos;
                    }
                    list.AddItem(dataItemList.GetDataItemByName("startUpSynchronize"));
                    bool showChannels = false;
                    // Without a BAOS object or outside SyrovioMode, function groups are not
                    // offered.
                    if ((knxBaos != null) && knxBaos.SyrovioMode)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("mode"));
                        if (this.mode.Wert == 0)
                        {
                            showChannels = true;
                        }
                        else
                        {
                            this.HelperAddKnxFunctionGroupDiscriptor(dataItemList, list, "FunctionGroup");
                        }
                    }
                    else
                    {
                        showChannels = true;
                    }
                    if (showChannels)
                    {
                        this.HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1BitChannel");
                        this.HelperAddKnxChannelDiscriptor(dataItemList, list, "knx4BitChannel");
                        this.HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1BitStatusChannel");
                    }
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    // Outside the default view every descriptor of this class is listed, mode and
                    // all channels included.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// After the base has applied the value, a mode change zeroes the settings of the other
        /// mode. Setting 0 clears the function group; any other value clears the three individual
        /// channels. This runs whenever the mode item is set, even to its current value. It keeps
        /// IfBaosFunctionGroupUsed, which ignores mode, from matching a group left over from mode
        /// 1.
        /// </summary>
        public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            bool result = base.SetDataItem(name, discriptor, ref valueString, ref parError);
            if (discriptor.Name == "mode")
            {
                if (this.mode.Wert == 0)
                {
                    this.functionGroup.ValidWert = 0;
                }
                else
                {
                    this.knx1BitChannel.ValidWert = 0;
                    this.knx4BitChannel.ValidWert = 0;
                    this.knx1BitStatusChannel.ValidWert = 0;
                }
            }
            return result;
        }

        public override string ToString()
        {
            return this.titel.Text;
        }

        /// <summary>
        /// Rebuilds feedbackLightControlLists from the child actions that have a light control list
        /// and registers this input on each such list's monitoring list. The container is created
        /// lazily, so it stays null when no child has a list. Registration is repeated on every
        /// call for every matching action.
        /// </summary>
        public override void UpdateFeedbackConnection()
        {
            if (this.feedbackLightControlLists != null)
            {
                this.feedbackLightControlLists.Clear();
            }
            for (int i = 0; i < this.Count; i++)
            {
                AppAction element = base.GetElement(i) as AppAction;
                if ((element != null) && (element.lightControlList != null))
                {
                    if (this.feedbackLightControlLists == null)
                    {
                        this.feedbackLightControlLists = new Common.ElementContainer();
                    }
                    this.feedbackLightControlLists.Add(element);
                    element.lightControlList.AddDeviceToMonitoringList(this);
                }
            }
        }

        /// <summary>
        /// Shared by all instances; filled by InitClass, which the constructor calls while it is
        /// still null.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList;

        public override AppInput.TypeInputFamily InputFamily
        {
            get
            {
                return AppInput.TypeInputFamily.Knx;
            }
        }        

        /// <summary>
        /// Always an empty string.
        /// </summary>
        public override string ConnectionInfoString
        {
            get
            {
                return new StringBuilder().ToString();
            }
        }

        [Browsable(false)]
        public override Common.XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }        

        public override string TitelBase
        {
            get
            {
                return Common.Resource.GetString("IDS_T_KnxInput");
            }
        }
    }
}
