/*
 * Models a KNX input that receives a 1-byte value on a single BAOS channel and generates the
 * Bralatix lines that hand it to the connected light-list actions. The constructor completes the
 * static descriptor list on first use, and GenerateAddEventList registers the receive channel or
 * warns when it is unset. IfBaosChannelUsed answers whether a given channel is taken by this
 * input. Unlike the 1-bit/4-bit input there is no function group mode, so the channel is always
 * set individually.
 */
namespace DaliApplication
{
    using Common;
    using Bralatix;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;

    public class AppInput_KnxInputPercent : AppInput
    {
        /// <summary>
        /// Allows only AppAction_KnxPercent_LightList connections; filled once by InitClass.
        /// </summary>
        public static Common.XmlNameFilter connectXmlNameFilter;
        /// <summary>
        /// BAOS channel carrying the 1-byte value; 0 counts as not set.
        /// </summary>
        public Common.ValidUInt16 knx1ByteChannel;
        public Common.ValidBool startUpSynchronize;
        public Common.ElementContainer feedbackLightControlLists;

        /// <summary>
        /// InitClass builds only the shared defaults and the start-up flag. The 1-byte channel
        /// descriptor is appended here, inside the same null check, so it is added once, on the
        /// first construction. Each data item is then created from its descriptor with a zero or
        /// false value and added to dataItems.
        /// </summary>
        public AppInput_KnxInputPercent()
        {
            if (dataItemList == null)
            {
                InitClass();
                Common.DataItemDiscriptor discriptor = null;
                discriptor = new Common.DataItemDiscriptor("knx1ByteChannel", "IDS_P_Knx1ByteBaosChannel", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new Common.DataItemEditor_KnxBaosChannel(5, KNX_BAOS.KnxBaos.TypeDirection.In);
                dataItemList.list.Add(discriptor);
            }
            this.xmlName = "AppInput_KnxInputPercent";
            this.name = "IDS_T_KnxInputPercent";
            this.propertyGridColorStyleId = 1;
            this.InitDefault(dataItemList, true, true);
            this.knx1ByteChannel = new Common.ValidUInt16(dataItemList.GetDataItemByName("knx1ByteChannel"), this);
            this.knx1ByteChannel.ValidWert = 0;
            base.dataItems.Add(this.knx1ByteChannel);
            this.startUpSynchronize = new Common.ValidBool(dataItemList.GetDataItemByName("startUpSynchronize"), this);
            this.startUpSynchronize.ValidWert = false;
            base.dataItems.Add(this.startUpSynchronize);
        }

        /// <summary>
        /// Collects every child action that offers a Knx1byte event list. One such action is bound
        /// to the channel directly with its own list and variable. Two or more get a wrapper
        /// EventList that copies this input's variable into each action's variable and restarts
        /// each list. With none, nothing is registered. An unset channel yields a warning, and the
        /// result is true in every case.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, Common.ErrorContainer error, ref bool parFlagEvent)
        {
            string variableName = null;
            string eventListName = null;
            Common.StringContainer variableNames = new Common.StringContainer();
            Common.StringContainer eventListNames = new Common.StringContainer();
            for (int i = 0; i < this.Count; i++)
            {
                AppAction element = base.GetElement(i) as AppAction;
                if (element != null)
                {
                    string item = element.GenerateGetSignalEventListName("Knx1byte");
                    if (!string.IsNullOrEmpty(item))
                    {
                        eventListNames.Add(item);
                        variableNames.Add(element.GenerateGetVariableName("Knx1byte"));
                    }
                }
            }
            if (eventListNames.Count > 1)
            {
                variableName = this.GenerateGetVariableName();
                // Here Cleanup is applied only to the title, and the names carry no bit-width
                // suffix; a title that Cleanup leaves as Hall gives ev_Hall and $global_Knx_Hall.
                eventListName = "ev_" + StringUtil.Cleanup(this.TitelFull.Text);
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//KNX Input: " + this.TitelFull.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                for (int j = 0; j < eventListNames.Count; j++)
                {
                    if (j < variableNames.Count)
                    {
                        bralatixData.AddBralatixSourceLine(2, variableNames[j] + " = " + variableName);
                    }
                    bralatixData.AddBralatixSourceLine(2, "ReStart( " + eventListNames[j] + " )");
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
                if (this.knx1ByteChannel.Valid && (this.knx1ByteChannel.Wert != 0))
                {
                    bralatixData.knxReceiveConfigContainer.MakeNewItem(this.knx1ByteChannel.Wert, eventListName, variableName);
                    return true;
                }
                error.AddWarning(Common.Resource.GetString("IDS_P_Knx1ByteBaosNotSet"), "BAOS channel for 1 byte not set", this, this.GetConnectedRegionsString(false), this.Titel.Text);
            }
            return true;
        }

        /// <summary>
        /// Copies only startUpSynchronize into a new instance with a fresh GUID; the channel keeps
        /// its constructor value of 0. Titles follow the same rules as the 1-bit input: set only
        /// with a copy extension, via the application's or its own input container, from the
        /// template or as a copy string.
        /// </summary>
        public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            AppInput_KnxInputPercent percent = new AppInput_KnxInputPercent();
            Guid guid = Guid.NewGuid();
            percent.guid.ValidText = guid.ToString();
            percent.startUpSynchronize.SetValidBool = this.startUpSynchronize;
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
                        parMainContainer.AutoTitel(percent, parBaseTitel, Common.Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        parMainContainer.ChangeTitel(percent, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                    }
                }
            }
            return percent;
        }

        /// <summary>
        /// Reports no errors; a missing channel only becomes a warning in GenerateAddEventList.
        /// </summary>
        public override bool Check(Common.ErrorContainer parError)
        {
            return true;
        }

        /// <summary>
        /// No suffix is added, and Cleanup runs on the title rather than on the whole string.
        /// </summary>
        public override string GenerateGetVariableName()
        {
            return ("$global_Knx_" + StringUtil.Cleanup(this.TitelFull.Text));
        }

        public override void GenerateInit()
        {
            base.GenerateInit();
        }

        /// <summary>
        /// Adds the BAOS dialog button, creating the container when the base returns none.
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
        /// No effect when the input has no application.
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
        /// Creates the shared list, holding the AppInput defaults plus the start-up flag, and the
        /// connect filter, each only while still null. The knx1ByteChannel descriptor is added by
        /// the constructor, not here.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor discriptor = null;
                dataItemList = new Common.DataItemDiscriptorList();
                AppInput.InitClassDefault(dataItemList);
                discriptor = new Common.DataItemDiscriptor("startUpSynchronize", "IDS_P_StartUpSynchronize", "IDS_C_Default", 0x4b);
                discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
            }
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new Common.XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_KnxPercent_LightList");
            }
        }

        /// <summary>
        /// Only the one channel is compared; a valid channel equal to parChannel fills parUsingInfo
        /// with the title and the descriptor text.
        /// </summary>
        public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
        {
            if (this.knx1ByteChannel.Valid && (this.knx1ByteChannel.Wert == parChannel))
            {
                parUsingInfo = this.Titel.Text + "  :  " + this.knx1ByteChannel.DataItem.Text;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Own entries appear only for depths 1 to deepMax. The default view always shows the
        /// channel selector, with no mode choice, and the full view adds the whole class list; the
        /// base list is appended at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    if (IsTemplateProject)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("activated"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    AppApplication application = Application;
                    if (application != null)
                    {
                        KNX_BAOS.KnxBaos knxBaos = application.knxBaos;
                    }
                    list.AddItem(dataItemList.GetDataItemByName("startUpSynchronize"));
                    this.HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1ByteChannel");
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
            return this.titel.Text;
        }

        /// <summary>
        /// Shared by all instances; completed by the first constructor call.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList;

        public override AppInput.TypeInputFamily InputFamily
        {
            get
            {
                return AppInput.TypeInputFamily.Knx;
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
                return Common.Resource.GetString("IDS_T_KnxInputPercent");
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
    }
}
