/*
 * Defines a KNX blind output that is set up in a property grid and that can be connected to
 * actions named AppAction_Switch_KnxBlind, AppAction_Button_KnxBlind and
 * AppAction_Impuls_KnxBlind. A static descriptor list is shared by every instance: InitClass
 * builds the common part once, and the first constructor call appends the channel descriptors.
 * Each instance then wraps those descriptors in its own Valid* values with defaults. The mode
 * value chooses between individually picked BAOS channels (0) and a function group (1).
 * FillDataItemDiscriptorList shows only the active mode's fields, SetDataItem clears the other
 * mode's values when mode changes, and the channel lookups read from whichever source mode
 * selects.
 */
using Common;
using System;
using System.ComponentModel;
using System.Drawing;

namespace DaliApplication
{
    public class AppOutput_KnxBlind : AppOutput
    {
        /// <summary>
        /// Shared by all instances and null until InitClass runs; that null is what makes InitClass
        /// and the constructor build the list only once.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Set by the first constructor call so the six channel descriptors are appended to the
        /// shared list once; without it every new instance would add another copy of each.
        /// </summary>
        private static bool channelItemsAdded = false;
        /// <summary>
        /// Names of the action types allowed to connect to this output; filled once by InitClass
        /// and returned by ConnectXmlNameFilter.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter = null;

        /// <summary>
        /// 0 means individual channels and 1 means function group; the list editor built in
        /// InitClass stores exactly these two bytes.
        /// </summary>
        public ValidByte mode = null;
        /// <summary>
        /// Function group number, read by the channel getters and IfBaosChannelUsed when mode is
        /// not 0.
        /// </summary>
        public ValidByte functionGroup = null;
        public ValidUInt16 knx1BitUpDownChannel = null;
        public ValidUInt16 knx1BitStopChannel = null;
        public ValidUInt16 knx8BitPosition = null;
        public ValidUInt16 knx8BitLamella = null;
        public ValidUInt16 knx8BitPositionFeedback = null;
        public ValidUInt16 knx8BitLamellaFeedback = null;
        public ValidBool lamellaEnable = null;
        /// <summary>
        /// Run time in seconds; the editor limits it to 10 through 300, and the constructor
        /// defaults it to 40.
        /// </summary>
        public ValidUInt16 timeRunning = null;

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        /// <summary>
        /// In function-group mode the up/down channel is the group's first channel. Otherwise the
        /// stored number is returned without a Valid check.
        /// </summary>
        public uint Knx1BitUpDownChannel
        {
            get
            {
                uint number = 0;

                if (mode.Wert == 1)
                {
                    number = KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(functionGroup.Wert);
                }
                else
                {
                    number = knx1BitUpDownChannel.Wert;
                }

                return number;
            }
        }

        /// <summary>
        /// In function-group mode the stop channel follows the group's first channel, so a first
        /// channel of 20 gives 21. Otherwise the stored number is returned only when it is Valid,
        /// else 0.
        /// </summary>
        public uint Knx1BitStopChannel
        {
            get
            {
                uint number = 0;

                if (mode.Wert == 1)
                {
                    number = (uint)(KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(functionGroup.Wert) + 1);
                }
                else
                {
                    if (knx1BitStopChannel.Valid)
                    {
                        number = knx1BitStopChannel.Wert;
                    }
                }

                return number;
            }
        }

        public uint Knx8BitPosition
        {
            get
            {
                if (mode.Wert == 1)
                {
                    KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(functionGroup.Wert);
                }
                else
                {
                    if (knx8BitPosition.Valid)
                    {
                        uint number = knx8BitPosition.Wert;
                    }
                }
                return 0;
            }
        }

        public uint Knx8BitLamella
        {
            get
            {
                if (mode.Wert == 1)
                {
                    KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(functionGroup.Wert);
                }
                else
                {
                    if (knx8BitLamella.Valid)
                    {
                        uint number = knx8BitLamella.Wert;
                    }
                }
                return 0;
            }
        }

        public uint Knx8BitPositionFeedback
        {
            get
            {
                if (mode.Wert == 1)
                {
                    KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(functionGroup.Wert);
                }
                else
                {
                    if (knx8BitPositionFeedback.Valid)
                    {
                        uint number = knx8BitPositionFeedback.Wert;
                    }
                }
                return 0;
            }
        }

        public uint Knx8BitLamellaFeedback
        {
            get
            {
                if (mode.Wert == 1)
                {
                    KNX_BAOS.KnxBaos.GetFirstChannelOfFunctionGroup(functionGroup.Wert);
                }
                else
                {
                    if (knx8BitLamellaFeedback.Valid)
                    {
                        uint number = knx8BitLamellaFeedback.Wert;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Adds the common items from InitClassDefault, then mode, lamellaEnable, FunctionGroup and
        /// timeRunning, and builds the connect filter. Each part has its own null guard, so later
        /// calls change nothing. The channel descriptors are not added here but by the constructor.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                InitClassDefault(dataItemList);

                DataItemDiscriptor item = null;

                // The two displayed choices map to stored bytes 0 and 1, the values the rest of
                // the class compares mode against.
                item = new DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList);
                DataItemEditor_ListToByte editor = new DataItemEditor_ListToByte();
                editor.AddItem(0, Common.Resource.GetString("IDS_V_Individual"));
                editor.AddItem(1, Common.Resource.GetString("IDS_V_FunctionGroup"));
                item.DataItemEditor = editor;
                dataItemList.AddItem(item);

                item = new DataItemDiscriptor("lamellaEnable", "IDS_P_LamellaEnable", "IDS_C_Default", 75);
                item.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(item);

                // Registered as "FunctionGroup" with a capital F, so every lookup by name must use
                // that spelling rather than the field name.
                item = new DataItemDiscriptor("FunctionGroup", "IDS_P_KnxFunctionGroup", "IDS_C_Default", 150);
                item.DataItemEditor = new DataItemEditor_KnxBaosFunctionGroup(3);
                dataItemList.list.Add(item);

                item = new DataItemDiscriptor("timeRunning", "IDS_P_TimeRunning", "IDS_C_Default", false);
                // Accepts 10 to 300 with no decimals, shown with the unit s.
                item.DataItemEditor = new DataItemEditor_Number(10, 300, DataItemEditor_Number.TypeResolution.Decimals_0, "s");
                dataItemList.list.Add(item);
            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Switch_KnxBlind");
                connectXmlNameFilter.Add("AppAction_Button_KnxBlind");
                connectXmlNameFilter.Add("AppAction_Impuls_KnxBlind");
            }
        }

        /// <summary>
        /// The shared list must be complete before GetDataItemByName is called below, so InitClass
        /// and the one-time channel setup run first. Every value is then created from its named
        /// descriptor, given a default and registered in dataItems.
        /// </summary>
        public AppOutput_KnxBlind()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            DataItemDiscriptor item = null;

            // Appended only on the first construction, after the items from InitClass, so these
            // six come last in the shared list.
            if (!channelItemsAdded)
            {
            channelItemsAdded = true;
            item = new DataItemDiscriptor("knx1BitUpDownChannel", "IDS_P_Knx1BitUpDownBaosChannel", "IDS_C_Default", 150);
            // Up/down and stop are outgoing channels; the two feedback channels further down are
            // the only incoming ones.
            item.DataItemEditor = new DataItemEditor_KnxBaosChannel(1, KNX_BAOS.KnxBaos.TypeDirection.Out);
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("knx1BitStopChannel", "IDS_P_Knx1BitStopBaosChannel", "IDS_C_Default", 150);
            item.DataItemEditor = new DataItemEditor_KnxBaosChannel(1, KNX_BAOS.KnxBaos.TypeDirection.Out);
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("knx8BitPosition", "IDS_P_Knx8BitPositionBaosChannel", "IDS_C_Default", 150);
            item.DataItemEditor = new DataItemEditor_KnxBaosChannel(5, KNX_BAOS.KnxBaos.TypeDirection.Out);
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("knx8BitLamella", "IDS_P_Knx8BitLamelleBaosChannel", "IDS_C_Default", 150);
            item.DataItemEditor = new DataItemEditor_KnxBaosChannel(5, KNX_BAOS.KnxBaos.TypeDirection.Out);
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("knx8BitPositionFeedback", "IDS_P_Knx8BitPositionFeedbackBaosChannel", "IDS_C_Default", 150);
            item.DataItemEditor = new DataItemEditor_KnxBaosChannel(5, KNX_BAOS.KnxBaos.TypeDirection.In);
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("knx8BitLamellaFeedback", "IDS_P_Knx8BitLamelleFeedbackBaosChannel", "IDS_C_Default", 150);
            item.DataItemEditor = new DataItemEditor_KnxBaosChannel(5, KNX_BAOS.KnxBaos.TypeDirection.In);
            dataItemList.list.Add(item);
            }

            this.xmlName = "AppOutput_KnxBlind";
            this.name = "IDS_T_KnxOutputBlind";
            this.propertyGridColorStyleId = 1;

            base.InitDefault(dataItemList);
            this.lamellaEnable = new ValidBool(dataItemList.GetDataItemByName("lamellaEnable"), this);
            this.lamellaEnable.ValidWert = false;
            dataItems.Add(lamellaEnable);

            mode = new ValidByte(dataItemList.GetDataItemByName("mode"), this);
            // A new output starts in individual-channel mode with function group 0.
            mode.ValidWert = 0;
            dataItems.Add(mode);

            functionGroup = new ValidByte(dataItemList.GetDataItemByName("FunctionGroup"), this);
            functionGroup.ValidWert = 0;
            dataItems.Add(functionGroup);

            knx1BitUpDownChannel = new ValidUInt16(dataItemList.GetDataItemByName("knx1BitUpDownChannel"), this);
            // Every channel number starts at 0.
            knx1BitUpDownChannel.ValidWert = 0;
            dataItems.Add(knx1BitUpDownChannel);

            knx1BitStopChannel = new ValidUInt16(dataItemList.GetDataItemByName("knx1BitStopChannel"), this);
            knx1BitStopChannel.ValidWert = 0;
            dataItems.Add(knx1BitStopChannel);

            knx8BitPosition = new ValidUInt16(dataItemList.GetDataItemByName("knx8BitPosition"), this);
            knx8BitPosition.ValidWert = 0;
            dataItems.Add(knx8BitPosition);

            knx8BitLamella = new ValidUInt16(dataItemList.GetDataItemByName("knx8BitLamella"), this);
            knx8BitLamella.ValidWert = 0;
            dataItems.Add(knx8BitLamella);

            knx8BitPositionFeedback = new ValidUInt16(dataItemList.GetDataItemByName("knx8BitPositionFeedback"), this);
            knx8BitPositionFeedback.ValidWert = 0;
            dataItems.Add(knx8BitPositionFeedback);

            knx8BitLamellaFeedback = new ValidUInt16(dataItemList.GetDataItemByName("knx8BitLamellaFeedback"), this);
            knx8BitLamellaFeedback.ValidWert = 0;
            dataItems.Add(knx8BitLamellaFeedback);

            timeRunning = new ValidUInt16(dataItemList.GetDataItemByName("timeRunning"), this);
            timeRunning.ValidWert = 40;
            dataItems.Add(timeRunning);
        }

        public override string TitelBase
        {
            get
            {
                return Common.Resource.GetString("IDS_T_KnxOutputBlind");
            }
        }

        /// <summary>
        /// This class adds its own descriptors only when deep is between 1 and deepMax; the base
        /// call at the end runs at every depth, so with deep 0 only the base adds items. With
        /// onlyDefault the visible set is built in display order: title, template title (template
        /// projects only), comment, lamella switch, run time, mode-dependent fields, then
        /// useInRegion.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    if (IsTemplateProject)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("lamellaEnable"));
                    list.AddItem(dataItemList.GetDataItemByName("timeRunning"));

                    // When there is no application or gateway, knxBaos stays null and the else
                    // branch lists the channels without a mode selector.
                    KNX_BAOS.KnxBaos knxBaos = null;
                    AppApplication app = Application;
                    if (app != null)
                    {
                        knxBaos = app.knxBaos;
                    }
                    // Channels are listed when the gateway is not in SyrovioMode, or in that mode
                    // with mode 0; the mode selector and the function group are offered only in
                    // SyrovioMode.
                    bool addChannels = false;
                    if (knxBaos != null && knxBaos.SyrovioMode == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("mode"));

                        if (mode.Wert == 0)
                        {
                            addChannels = true;
                        }
                        else
                        {
                            HelperAddKnxFunctionGroupDiscriptor(dataItemList, list, "FunctionGroup");
                        }
                    }
                    else
                    {
                        addChannels = true;
                    }
                    if (addChannels)
                    {
                        HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1BitUpDownChannel");
                        HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1BitStopChannel");
                        HelperAddKnxChannelDiscriptor(dataItemList, list, "knx8BitPosition");
                        // The lamella channel and its feedback appear only when lamellaEnable is
                        // set; the up/down, stop, position and position feedback channels are
                        // listed whenever channels are.
                        if (lamellaEnable.Wert)
                        {
                            HelperAddKnxChannelDiscriptor(dataItemList, list, "knx8BitLamella");
                        }
                        HelperAddKnxChannelDiscriptor(dataItemList, list, "knx8BitPositionFeedback");
                        if (lamellaEnable.Wert)
                        {
                            HelperAddKnxChannelDiscriptor(dataItemList, list, "knx8BitLamellaFeedback");
                        }
                    }
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    // Without onlyDefault every shared descriptor is added, whatever mode or
                    // lamellaEnable hold.
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// For "PropertyExpander" returns the output-device label followed by the full title; any
        /// other value, null included, is passed to the base.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                if (formatText == "PropertyExpander")
                {
                    return Common.Resource.GetString("IDS_N_OutputDevice") + ": " + this.TitelFull.Text;
                }
            }

            return base.GetTextInfo(formatText);
        }

        public override string ToString()
        {
            return titel.Text;
        }

        /// <summary>
        /// After the base stores the value, a change to mode clears the settings of the other mode.
        /// Setting 0 resets the function group to 0, and any other value resets all six channels to
        /// 0. The reset runs even when the base returns false, and the base result is returned
        /// unchanged.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            bool ok = base.SetDataItem(name, discriptor, ref valueString, ref parError);

            if (discriptor.Name == "mode")
            {
                if (mode.Wert == 0)
                {
                    functionGroup.ValidWert = 0;
                }
                else
                {
                    knx1BitUpDownChannel.ValidWert = 0;
                    knx1BitStopChannel.ValidWert = 0;
                    knx8BitPosition.ValidWert = 0;
                    knx8BitLamella.ValidWert = 0;
                    knx8BitPositionFeedback.ValidWert = 0;
                    knx8BitLamellaFeedback.ValidWert = 0;
                }
            }
            return ok;
        }

        /// <summary>
        /// Keeps the base buttons, or starts a new container when the base returns none, and
        /// appends one button that calls DlgButtonOpenKnxBaosDialog.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer cont = base.GetButtonParameterContainer();
            if (cont == null)
            {
                cont = new ButtonParameterContainer();
            }

            string text = Common.Resource.GetString("IDS_L_KnxBaos");
            Image image = Common.Resource.GetBitmap("KNX_logo32", "LibrarySyrovio");
            cont.Add(text, image, DlgButtonOpenKnxBaosDialog);

            return cont;
        }

        /// <summary>
        /// Opens the BAOS search form for this output; does nothing when the element has no
        /// application.
        /// </summary>
        public void DlgButtonOpenKnxBaosDialog(object sender, EventArgs e)
        {
            AppApplication app = Application;
            if (app != null)
            {
                app.KnxOpenBaosSearchForm(this);
            }
        }

        /// <summary>
        /// The clone is a new instance with constructor defaults and a fresh GUID. Only its title
        /// is taken from this object, and only when parCopyExtension is non-null. A valid title
        /// template is cleaned and passed to AutoTitel. Otherwise the clone gets this title
        /// combined with parCopyExtension by MakeCopyString.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppOutput_KnxBlind newObj = new AppOutput_KnxBlind();
            Guid newGuid = System.Guid.NewGuid();
            newObj.guid.ValidText = newGuid.ToString();

            if (parCopyExtension != null)
            {
                AppOutputContainer cont = null;

                // The application's output container is used when parSystem is an AppApplication,
                // otherwise this output's own container. With no container the clone keeps its
                // default title.
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                {
                    cont = app.outputContainer;
                }
                else
                {
                    cont = this.OutputContainer;
                }
                if (cont != null)
                {
                    if ((titleTemplate != null) &&  titleTemplate.Valid)
                    {
                        string newTitel = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
                        cont.AutoTitel(newObj, newTitel, Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        cont.ChangeTitel(newObj, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                    }
                }
            }

            return newObj;
        }

        public override bool Check(ErrorContainer parError)
        {
            bool ok = true;

            return ok;
        }

        /// <summary>
        /// Builds the variable name from the title after the "$global_flag_" prefix, passed through
        /// StringUtil.Cleanup.
        /// </summary>
        public override string GenerateGetVariableName()
        {
            return StringUtil.Cleanup("$global_flag_" + this.titel.Text);
        }

        /// <summary>
        /// In mode 0 the six channels are tested in this order, and the first valid match wins. If
        /// two fields hold the same number, only the earlier one is named in parUsingInfo. In any
        /// other mode, a group of 0 counts as unset, and the channel matches only if it belongs to
        /// the chosen group. On false, parUsingInfo is left unchanged.
        /// </summary>
        public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
        {
            if (mode.Wert == 0)
            {
                if (knx1BitUpDownChannel.Valid && (knx1BitUpDownChannel.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + knx1BitUpDownChannel.DataItem.Text;
                    return true;
                }
                else if (knx1BitStopChannel.Valid && (knx1BitStopChannel.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + knx1BitStopChannel.DataItem.Text;
                    return true;
                }
                else if (knx8BitPosition.Valid && (knx8BitPosition.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + knx8BitPosition.DataItem.Text;
                    return true;
                }
                else if (knx8BitLamella.Valid && (knx8BitLamella.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + knx8BitLamella.DataItem.Text;
                    return true;
                }
                else if (knx8BitPositionFeedback.Valid && (knx8BitPositionFeedback.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + knx8BitPositionFeedback.DataItem.Text;
                    return true;
                }
                else if (knx8BitLamellaFeedback.Valid && (knx8BitLamellaFeedback.Wert == parChannel))
                {
                    parUsingInfo = this.Titel.Text + "  :  " + knx8BitLamellaFeedback.DataItem.Text;
                    return true;
                }
            }
            else
            {
                if (functionGroup.Valid && (functionGroup.Wert > 0) && KNX_BAOS.KnxBaos.IfChannelPartOfFunctionGroup(functionGroup.Wert, parChannel))
                {
                    parUsingInfo = this.Titel.Text;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checked in either mode, so a group value left over from mode 1 still counts until
        /// SetDataItem resets it to 0 on a switch back to mode 0.
        /// </summary>
        public override bool IfBaosFunctionGroupUsed(byte parFunctionGroup, ref string parUsingInfo)
        {
            if (functionGroup.Valid && (functionGroup.Wert == parFunctionGroup))
            {
                parUsingInfo = this.Titel.Text;
                return true;
            }

            return false;
        }
    }
}
