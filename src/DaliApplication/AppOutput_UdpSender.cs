/*
 * Base for UDP sender outputs: it holds a label, two source switches and a 32-bit mask of access
 * entries, and exposes them as data items for property grids and reports. A subclass builds its
 * static descriptor list once through InitClassDefault, and each instance then calls InitDefault
 * to wrap those descriptors in value objects; MakeCloneDefault copies the user-set values onto a
 * clone. SendMessage chains change notices so that derived items (the access-entry text, the full
 * title) refresh when the panel switch, the flags or the label change. Child elements that are
 * AppLanInput are checked by CheckCanLanDeviceConnected and CheckForConnection, and
 * GenerateAddInitBralatix_Declaration turns the non-external ones into one UDP send config whose
 * index it keeps in generationSendListIndex.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Common;
using Bralatix;
using ViewBoxes;
using DaliApplication.Forms;
using System.Drawing;

namespace DaliApplication
{
    public class AppOutput_UdpSender : AppOutput
    {
        public ValidByte idName;
        public ValidString label;
        public ValidBool usePanel;
        public ValidBool useDaliUnit;
        public ValidInt16 order;
        public ValidUInt32 lanAccessDataLanAccessFlags;

        /// <summary>
        /// Stays -1 unless GenerateAddInitBralatix_Declaration finds at least one non-external
        /// input; otherwise it holds the index returned by CheckForReuse.
        /// </summary>
        public int generationSendListIndex = -1;

        /// <summary>
        /// Subclasses return their own type word. CheckCanLanDeviceConnected compares this word,
        /// ignoring case, with an input's comType, and FillReport prints it.
        /// </summary>
        public virtual String ComType
        {
            get
            {
                return "Nothing".ToString();
            }
        }

        /// <summary>
        /// Bit 0 comes from useDaliUnit, and the stored panel flags are ORed in only while usePanel
        /// is true. Example: useDaliUnit true, usePanel false, flags 0x6 gives 0x1; with both true
        /// it gives 0x7.
        /// </summary>
        public UInt32 LanAccessDataLanAccessFlags
        {
            get
            {
                UInt32 retVal = 0;
                if (useDaliUnit.Wert == true)
                    retVal |= 1u;
                if (usePanel.Wert == true)
                    retVal |= lanAccessDataLanAccessFlags.Wert;

                return retVal;
            }
        }
 
        /// <summary>
        /// Both texts must be valid to combine, e.g. title "Hall" and label "Door" give "Hall
        /// (Door)"; otherwise the plain title object is returned.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                if ((titel.Valid == true) && (label.Valid == true))
                    return new ValidString { ValidText = titel.Text + " (" + label.Text + ")" };
                else
                    return titel;
            }
        }
        /// <summary>
        /// -1 means no value monitoring, so GenerateValueLanUpdateBralatixExist reports false.
        /// </summary>
        protected virtual int ValueMonitoringType { get { return -1; } }
        public virtual string TypeName { get { return "Unknown"; } }
        /// <summary>
        /// Looks up a user element by the AppLanAppView xml name and returns an empty string when
        /// there is none or when it is of another type.
        /// </summary>
        public string ConnectAppViewTitle
        {
            get
            {
                AppLanAppView appLanAppView = UserGetElementByXmlName(AppLanAppView.cXmlName) as AppLanAppView;
                if (appLanAppView != null)
                    return appLanAppView.Titel.Text;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Fills the shared static descriptor list. Each subclass's InitClass calls it once, and
        /// the base AppOutput descriptors are added first. InitDefault later finds these entries by
        /// name, so every name used there must be registered here.
        /// </summary>
        protected static void InitClassDefault(DataItemDiscriptorList dataItemList)
        {
            AppOutput.InitClassDefault(dataItemList);

            DataItemDiscriptor dataItem = null;

            dataItem = new DataItemDiscriptor(DefApplicationOutput.cIdName, "IDS_P_IdName", DefLanguageCategory.IDS_Category_IOT, false);
            dataItem.ReadOnly = true;
            dataItemList.list.Add(dataItem);

            dataItem = new DataItemDiscriptor(DefApplicationOutput.cLabel, "IDS_P_Label", DefLanguageCategory.IDS_Category_Default, false);
            dataItem.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(dataItem);
 
            dataItem = new DataItemDiscriptor(DefApplicationOutput.cRegion, "IDS_P_Regions", DefLanguageCategory.IDS_Category_Default, false);
            dataItem.ReadOnly = true;
            dataItemList.AddItem(dataItem);

            dataItem = new DataItemDiscriptor(DefApplicationOutput.cInRegionVisible, "IDS_P_InRegionVisible", DefLanguageCategory.IDS_Category_Visibility, false);
            dataItem.ReadOnly = true;
            dataItemList.AddItem(dataItem);
            dataItem = new DataItemDiscriptor(DefApplicationOutput.cViewVisible, "IDS_P_ViewVisible", DefLanguageCategory.IDS_Category_Default, false);
            dataItem.ReadOnly = true;
            dataItemList.AddItem(dataItem);

            dataItem = new DataItemDiscriptor(DefApplicationOutput.cUseDaliUnit, "IDS_P_UseDaliUnit", DefLanguageCategory.IDS_Category_Visibility, false);
            dataItem.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(dataItem);
 
            dataItem = new DataItemDiscriptor(DefApplicationOutput.cUsePanel, "IDS_P_UsePanel", DefLanguageCategory.IDS_Category_Visibility, false);
            dataItem.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(dataItem);

            // The editor allows the full UInt32 range, one bit per access entry.
            dataItem = new DataItemDiscriptor(DefApplicationOutput.cLanAccessDataLanAccessFlags, 150);
            dataItem.DataItemEditor = new DataItemEditor_Number(0, 0xFFFFFFFF);
            dataItemList.list.Add(dataItem);

            // This item has no stored value; GetDataItemStringObject builds its text from the
            // flags on each request.
            dataItem = new DataItemDiscriptor(DefApplicationOutputUdpSender.cLanAccessText, "IDS_P_AppLanAccessDataText", DefLanguageCategory.IDS_Category_Default, true);
            dataItem.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(dataItem);

            dataItem = new DataItemDiscriptor(DefBaseElement.cOrder, "IDS_P_Order", DefLanguageCategory.IDS_Category_Debug, true);
            dataItemList.list.Add(dataItem);
            dataItem = new DataItemDiscriptor(DefBaseElement.cTypeName, "IDS_P_Type", DefLanguageCategory.IDS_Category_Debug, true);
            dataItemList.list.Add(dataItem);

        }
        /// <summary>
        /// Each wrapper finds its descriptor by name in the list filled by InitClassDefault, so
        /// that list must be built first. Every wrapper is added to dataItems.
        /// </summary>
        protected override void InitDefault(DataItemDiscriptorList dataItemList)
        {
            base.InitDefault(dataItemList);

            idName = new ValidByte(dataItemList.GetDataItemByName(DefApplicationOutput.cIdName), this);
            dataItems.Add(idName);

            label = new ValidString(dataItemList.GetDataItemByName(DefApplicationOutput.cLabel), this);
            dataItems.Add(label);

            usePanel = new ValidBool(dataItemList.GetDataItemByName(DefApplicationOutput.cUsePanel), this);
            // New outputs start with both sources on, no access entries and order -1. The subclass
            // constructors then switch usePanel off again.
            usePanel.ValidWert = true;
            dataItems.Add(usePanel);

            useDaliUnit = new ValidBool(dataItemList.GetDataItemByName(DefApplicationOutput.cUseDaliUnit), this);
            useDaliUnit.ValidWert = true;
            dataItems.Add(useDaliUnit);

            lanAccessDataLanAccessFlags = new ValidUInt32(dataItemList.GetDataItemByName(DefApplicationOutput.cLanAccessDataLanAccessFlags), this);
            lanAccessDataLanAccessFlags.ValidWert = 0;
            dataItems.Add(lanAccessDataLanAccessFlags);

            order = new ValidInt16(dataItemList.GetDataItemByName(DefBaseElement.cOrder), this);
            order.ValidWert = -1;
            dataItems.Add(order);

        }
        /// <summary>
        /// Copies label, source options and access flags. The id, title and order are not copied here.
        /// </summary>
        protected void MakeCloneDefault(AppOutput_UdpSender parOutput)
        {
            parOutput.label.SetValidString = this.label;
            parOutput.useDaliUnit.SetValidBool = this.useDaliUnit;
            parOutput.usePanel.SetValidBool = this.usePanel;
            parOutput.lanAccessDataLanAccessFlags.SetValidUInt32 = this.lanAccessDataLanAccessFlags;
        }
        public override void SendMessage(ChangeMessage message)
        {
            // Only value changes on this element trigger the follow-up notices below.
            if (message.element == this && message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    // Flipping usePanel changes the computed LanAccessDataLanAccessFlags and
                    // whether the access text is listed, so views must re-read them.
                    case DefApplicationOutput.cUsePanel:
                        SendChangeMessage(DefApplicationOutput.cLanAccessDataLanAccessFlags);
                        break;

                    case DefApplicationOutput.cLanAccessDataLanAccessFlags:
                        SendChangeMessage(DefApplicationOutputUdpSender.cLanAccessText);
                        break;

                    // TitelFull includes the label, so a label edit has to refresh it too.
                    case DefApplicationOutput.cLabel:
                        SendChangeMessage(DefBaseElement.cTitelFull);
                        break;
                }
            }
            // The base handler runs for every message, after the dependent notices have been sent.
            base.SendMessage(message);
        }
        /// <summary>
        /// Builds the shown property list in a fixed order. The access text appears only while
        /// usePanel is on, the id only when the application shows valuable data or the LAN net, and
        /// index and order only with developer access.
        /// </summary>
        public void FillDataItemDiscriptorList_Base(DataItemDiscriptorList list, DataItemDiscriptorList dataItemList)
        {
            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cTitel));
            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cLabel));
            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cActivated));
            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cComment));

            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cRegion));
            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cInRegionVisible));

            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cUseDaliUnit));
            list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cUsePanel));
            if (usePanel.Wert == true)
                list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutputUdpSender.cLanAccessText));

            AppApplication app = Application;
            if (app != null)
            {
                if ((app.applicationOptions.visibleValuableData.Wert == true) ||
                    (app.applicationOptions.visibleLanNet.Wert == true))
                {
                    list.AddItem(dataItemList.GetDataItemByName(DefApplicationOutput.cIdName));
                }
            }
            if (GlobalAccessValue.CheckAccess(AccessRight.Developer) == true)
            {
                list.AddItem(dataItemList.GetDataItemByName(DefBaseElement.cIndex));
                list.AddItem(dataItemList.GetDataItemByName(DefBaseElement.cOrder));
            }
        }
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            string name = discriptor.Name;
            switch (name)
            {
                // The text is produced only when usePanel is on and the flags are valid and
                // nonzero; in every other case the method returns null.
                case DefApplicationOutputUdpSender.cLanAccessText:
                    if ((usePanel.Wert == true) && (lanAccessDataLanAccessFlags.Valid == true))
                    {
                        if (lanAccessDataLanAccessFlags.Wert > 0)
                        {
                            AppApplication app = Application;
                            StringBuilder sb = new StringBuilder();
                            // Each set bit i selects access entry i of the application's
                            // container, and the titles are joined with ", ". Example: flags 0x5
                            // lists the titles of entries 0 and 2.
                            for (Byte i = 0; i < 32; i++)
                            {
                                if (((1 << i) & lanAccessDataLanAccessFlags.Wert) != 0)
                                {
                                    AppLanAccessData lanAccessData = app.lanAccessContainer.GetAppLanAccessDataByIndex(i);

                                    if (sb.Length > 0)
                                        sb.Append(", ");
                                    sb.Append(lanAccessData.Titel.Text);
                                }
                            }
                            return new StringObject(sb.ToString(), true);
                        }
                    }
                    return null;

                case DefApplicationOutput.cLabel:
                    // When no valid label is set, the title is shown in its place.
                    if (label.Valid == false)
                        return titel.ToStringObject();
                    else
                        return label.ToStringObject();

                case DefApplicationOutput.cRegion:
                    // The false argument lists all connected regions; the true argument for
                    // cInRegionVisible limits them to visible ones.
                    return new StringObject(GetConnectedRegionsString(false), true);

                case DefApplicationOutput.cInRegionVisible:
                    return new StringObject(GetConnectedRegionsString(true), true);

                case DefBaseElement.cTypeName:
                    return new StringObject(TypeName);

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }
        public override string ToString()
        {
            return TitelFull.Text;
        }

        /// <summary>
        /// Adds one report row with the columns title, "X" when useDaliUnit is on (empty
        /// otherwise), ComType, comment and the access bit numbers.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            ReportSectionRow row = null;

            row = new ReportSectionRow();

            row.AddText(titel.Text, false);
            if (useDaliUnit.Wert == true)
                row.AddText("X", false);
            else
                row.AddText("", false);
            row.AddText(ComType.ToString(), false);
            row.AddText(comment.Text, false);
            StringBuilder sb = new StringBuilder();
            // Starts at bit 1, so bit 0 is never listed, and writes bit numbers rather than
            // titles. Example: flags 0x6 gives "1, 2".
            for (int i = 1; i < 32; i++)
            {
                if ((((UInt32)(1) << i) & lanAccessDataLanAccessFlags.Wert) != 0)
                {
                    if (sb.Length > 0)
                        sb.Append(", ");
                    sb.Append(i.ToString());
                }
            }
            row.AddText(sb.ToString(), false);

            parSection.AddRow(row);
        }

        /// <summary>
        /// The container holds a single delete button, which is wired to DlgButtonRemoveAction.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer bpc = new ButtonParameterContainer();

            string buttonText;
            Image buttonImage = null;

            buttonText = Resource.GetString("IDS_M_Delete");
            buttonImage = Resource.GetBitmap("Button_ItemDelete", "LibrarySyrovio");
            bpc.Add(buttonText, buttonImage, new EventHandler(DlgButtonRemoveAction));

            return bpc;
        }
        public void DlgButtonRemoveAction(object sender, EventArgs e)
        {
            Destroy();
        }
        /// <summary>
        /// SetData runs before ShowDialog so that the modal region editor opens with this output
        /// loaded.
        /// </summary>
        public void DlgButtonOpenRegionDialog(object sender, EventArgs e)
        {
            AppLanRegionDataEditorForm dlg = new AppLanRegionDataEditorForm();
            dlg.SetData(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Rejects a null input, one already among this output's children and one already connected
        /// elsewhere. It accepts only an input whose valid comType equals ComType, ignoring case.
        /// With the base ComType "Nothing", a match needs an input whose comType is literally that
        /// word.
        /// </summary>
        public bool CheckCanLanDeviceConnected(AppLanInput lanInput)
        {
            if (lanInput == null)
                return false;

            if (Contains(lanInput) == true)
                return false;

            if (lanInput.CheckIsAlreadyConnected() == true)
                return false;

            if ((lanInput.comType.Valid == true) &&
                (string.Compare(this.ComType, lanInput.comType.Text.ToString(), true) == 0))
                return true;

            return false;
        }

        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref Byte tab, ErrorContainer error)
        {
            UdpSendConfig config = null;

            // Reset first, so that an output without non-external inputs never keeps an index from
            // an earlier generation.
            this.generationSendListIndex = -1;

            for (int i = 0; i < this.Count; i++)
            {
                AppLanInput lanInput = GetElement(i) as AppLanInput;
                if ((lanInput != null) && (lanInput.external.Wert == false))
                {
                    // The first qualifying input creates the config, and each later one adds its
                    // filter string to that same config.
                    if (config == null)
                        config = bralatixData.udpSendConfigContainer.MakeNewItem(lanInput.GetFilterString());
                    else
                        config.AddSendItem(lanInput.GetFilterString());
                }
            }
            if (config != null)
            {
                // CheckForReuse may return the index of an existing equal config rather than of
                // the new one; that index is stored.
                this.generationSendListIndex = bralatixData.udpSendConfigContainer.CheckForReuse(config);
            }
            return true;
        }
        public override bool GenerateValueLanUpdateBralatixExist()
        {
            // Subclasses that override ValueMonitoringType with 0 or more report a value update.
            if (this.ValueMonitoringType >= 0)
            {
                return (true);
            }
            return (false);
        }
        public override bool GenerateValueLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
        {
            return true;
        }
        /// <summary>
        /// Searches the ViewBox users, and only externally visible ones when onlyIfVisible is true,
        /// for a ViewBoxRegion user whose title matches exactly and case-sensitively. Non-ViewBox
        /// users are skipped.
        /// </summary>
        public bool IsInRegion(string parRegionTitle, bool onlyIfVisible)
        {
            for (int i = 0; i < UserCount; i++)
            {
                ViewBox viewBox = UserGetElement(i) as ViewBox;
                if (viewBox != null)
                {
                    if ((onlyIfVisible == false) || (viewBox.externVisible.Wert == true))
                    {
                        for (int j = 0; j < viewBox.UserCount; j++)
                        {
                            ViewBoxRegion viewBoxRegion = viewBox.UserGetElement(j) as ViewBoxRegion;
                            if (viewBoxRegion != null)
                            {
                                if (viewBoxRegion.Titel.Text == parRegionTitle)
                                    return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when a child input sits on a device with the same title and has the same id text. A
        /// null input, or an input without a device, gives false.
        /// </summary>
        public bool CheckForConnection(AppLanInput parLanInput)
        {
            if (parLanInput != null)
            {
                AppLanDevice parLanDevice = parLanInput.PropLanDevice;
                if (parLanDevice != null)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        AppLanInput lanInput = this.GetElement(i) as AppLanInput;
                        if (lanInput != null)
                        {
                            AppLanDevice lanDevice = lanInput.PropLanDevice;
                            if (lanDevice != null)
                            {
                                if (
                                    (parLanDevice.Titel.Text == lanDevice.Titel.Text) &&
                                    (parLanInput.id.Text == lanInput.id.Text))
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
        public void SetDefaultAccessData(AppLanAccessDataContainer parLanAccessDataContainer)
        {
            // Overwrites any existing flags with bit 1 alone, selecting access entry 1.
            lanAccessDataLanAccessFlags.Wert = 2u;
        }

    }
}
