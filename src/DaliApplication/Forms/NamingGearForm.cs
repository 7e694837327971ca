/*
 * Drives an interactive localisation dialog for DALI control gear: the user picks gear from a
 * filtered list, the picked gear is made identifiable through the search object, and it can then
 * be renamed, readdressed, merged with a replacement entry or put into a group or colour mix.
 * SetData must run before the form loads, because the Load handler and every list update read the
 * application object it stores. Most user actions end in UpdateGearList, which re-runs the filter,
 * rebuilds the gear and blink-chain lists and refreshes the merge list. A shared self flag mutes
 * combo box change handlers while code sets their values, and merges collected on the Merge tab
 * are only applied when the close button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;

using DaliCommunication;
using DaliControlGear;

namespace DaliApplication.Forms
{
    public partial class NamingGearForm : Form
    {
        /// <summary>
        /// Set only by SetData; while it is null the list setup methods do nothing.
        /// </summary>
        AppApplication application = null;

        /// <summary>
        /// When true, the close button may read "go on" and closing does not call GoOn on the
        /// search object.
        /// </summary>
        bool flagInputDevice = false;

        /// <summary>
        /// Taken from the DALI unit in SetData; stays null when the application has no DALI unit,
        /// and every blinking or selection call is skipped then.
        /// </summary>
        ControlGearSearch controlGearSearch = null;

        /// <summary>
        /// Created on the first UpdateMergeList call; until then the gear filter treats no device
        /// as merged, and btn_Ok_Click only applies merges when it exists.
        /// </summary>
        private DeviceMerge.DeviceMergeItemContainer deviceMergeItemContainer = null;

        /// <summary>
        /// Built once on first need and then reused, so the Remove item's click handler is wired a
        /// single time.
        /// </summary>
        private ContextMenuStrip contextMenuMerge = null;

        /// <summary>
        /// Text of the "all regions" entry; the replace filter compares the region combo text
        /// against it to decide whether to skip region matching.
        /// </summary>
        private string allRegionItemString = null;

        /// <summary>
        /// Each of these column lists stays null until its list control is set up, which lets the
        /// update methods tell the first call (full setup) from later calls (refresh only).
        /// </summary>
        private DataItemDiscriptorList dataItemList_Gear = null;
        private DataItemDiscriptorList dataItemList_Group = null;
        private DataItemDiscriptorList dataItemList_Replace_Gear = null;

        /// <summary>
        /// Holds the RealControlGear objects of every output that passes the gear filter; it is
        /// passed to the search object so selection works on the gear currently shown.
        /// </summary>
        private ElementContainer gearList = new ElementContainer();

        #region NamingGearForm

        public NamingGearForm()
        {
            InitializeComponent();
        }

        private void NamingGearForm_Load(object sender, EventArgs e)
        {
            // All visible texts are replaced by resource strings, so the designer texts only apply
            // at design time.
            this.Text = Resource.GetString("IDS_LP_LocalisationGear");

            btn_ChainStart.Text = Resource.GetString("IDS_B_BlinkStart");
            btn_ChainStop.Text = Resource.GetString("IDS_B_Stop");

            btn_Rename.Text = Resource.GetString("IDS_B_Ok");

            // The close button offers to continue only in input-device mode and only while the
            // application still reports inputs that have not been located.
            if (flagInputDevice && application.CheckExistingNotLocatedInputs())
                btn_Ok.Text = Resource.GetString("IDS_B_GoOn");
            else
                btn_Ok.Text = Resource.GetString("IDS_B_Close");

            labelControl_ListGear.Text = Resource.GetString("IDS_L_DeviceToLocate");
            labelControl_Action.Text = Resource.GetString("IDS_L_DeviceToAction");

            groupBox_Filter.Text = Resource.GetString("IDS_L_Filter");

            radioButton_FilterAllPorts.Text = Resource.GetString("IDS_L_AllPorts");

            checkBox_FilterNotRenamed.Text = Resource.GetString("IDS_L_FilterNotRenamed");
            checkBox_FilterNotGrouped.Text = Resource.GetString("IDS_L_FilterNotGrouped");
            checkBox_FilterOnlyNotMerged.Text = Resource.GetString("IDS_L_FilterNotMerged");

            label_ChainSpeed.Text = Resource.GetString("IDS_L_BlinkSpeed") + " [" + Resource.GetString("IDS_L_SecondsUnits") + "]";

            tabPage_Name.Text = Resource.GetString("IDS_L_DeviceName");
            tabPage_Merge.Text = Resource.GetString("IDS_L_Merge");
            tabPage_Groups.Text = Resource.GetString("IDS_L_Group");

            Label_Rename.Text = Resource.GetString("IDS_L_Rename");

            label_FilterZone.Text = Resource.GetString("IDS_L_FilterZone");

            radioButton_Group.Text = Resource.GetString("IDS_L_Group");
            radioButton_MiredMix.Text = Resource.GetString("IDS_L_TunableWhite");
            radioButton_RgbMix.Text = Resource.GetString("IDS_L_Rgb");

            labelControl_DaliShortAddress.Text = Resource.GetString("IDS_L_BallastAddress");
            labelControl_Gtin.Text = Resource.GetString("IDS_L_GtinAndTitle");

            // Setting DataSource and SelectedValue raises SelectedIndexChanged; self makes
            // comboBox_ChainSpeed_SelectedIndexChanged return early meanwhile.
            self = true;

            Common.Controls.BoxDataList boxList = null;

            boxList = new Common.Controls.BoxDataList();
            // Each entry pairs a display text with an interval in milliseconds, which becomes the
            // timer interval when the chain runs.
            boxList.Add("0.3 s", 300);
            boxList.Add("0.5 s", 500);
            boxList.Add("0.8 s", 800);
            boxList.Add("1.0 s", 1000);
            boxList.Add("1.5 s", 1500);
            boxList.Add("2.0 s", 2000);
            boxList.Add("3.0 s", 3000);
            boxList.Add("4.0 s", 4000);
            boxList.Add("5.0 s", 5000);

            comboBox_ChainSpeed.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_ChainSpeed.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_ChainSpeed.DataSource = boxList.lst;
            // 800 ms is the preselected blink speed.
            comboBox_ChainSpeed.SelectedValue = 800;

            self = false;

            // These Checked assignments do not raise the Click handlers, so the filter is first
            // applied by the UpdateGearList call below.
            radioButton_FilterAllPorts.Checked = true;
            checkBox_FilterNotRenamed.Checked = true;
            checkBox_FilterNotGrouped.Checked = true;
            checkBox_FilterOnlyNotMerged.Checked = true;

            btn_ChainBack.Enabled = false;
            btn_ChainForward.Enabled = false;

            if (application !=null)
            {
                // At this point deviceMergeItemContainer is still null, so the "only not merged"
                // condition lets every device through until UpdateMergeList creates it.
                UpdateGearList();

                // Alle werte die beim letzten Zugriff gestezt wurden löschen, so werden vorgaben auch wirklich abgeholt
                if (application.daliUnit != null)
                {
                    // Only the level and fade time items are marked invalid on the control gear
                    // container.
                    DataItemDiscriptorList dataItemDiscriptorListTest = new DataItemDiscriptorList();
                    dataItemDiscriptorListTest.AddItem(new DataItemDiscriptor("level"));
                    dataItemDiscriptorListTest.AddItem(new DataItemDiscriptor("fadeTime"));
                    application.daliUnit.controlGearContainer.SetInvalid(dataItemDiscriptorListTest, null);
                }
            }

            Label_Rename.Visible = true;
            comboBox_SelectGear.Visible = true;

            // UpdateGearList already called UpdateMergeList, so on this call the merge list is
            // only refreshed.
            UpdateMergeList();

            radioButton_Group.Checked = true;
            btn_MoveToGroup.Enabled = false;
            UpdateGroupList();

            UInt32 userFeatureLevel = Options.GetOptionUInt32("userFeatureLevel");


            // The option value is read as a bit set of TypeUserFeatureLevel flags.
            TypeUserFeatureLevel active = (TypeUserFeatureLevel)(int)userFeatureLevel;

            bool visibletunableWhite = false;
            // Because && binds tighter than ||, tunable white is shown either when such a
            // configuration already exists or when the option is on and the feature level includes
            // the TunableWhite bit.
            if (application.ExistConfigurationToTunableWhite() || (application.applicationOptions.visibleTunableWhite.Wert) && ((active & TypeUserFeatureLevel.TunableWhite) != 0))
                visibletunableWhite = true;

            bool visibleRgb = false;
            // Same rule for RGB: an existing RGB configuration, or the option plus the Rgb feature
            // bit.
            if (application.ExistConfigurationToRgb() || (application.applicationOptions.visibleRgb.Wert) && ((active & TypeUserFeatureLevel.Rgb) != 0))
                visibleRgb = true;

            // The plain group choice is only offered when at least one mix type is offered, since
            // otherwise it would be the only radio button.
            radioButton_Group.Visible = (visibletunableWhite || visibleRgb);
            radioButton_MiredMix.Visible = visibletunableWhite;
            radioButton_RgbMix.Visible = visibleRgb;

            btn_Add.Image = Resource.GetBitmap("Button_ItemAdd", "LibrarySyrovio");

            Size = new System.Drawing.Size(1031, 694);

            // With the startWithOne option the addresses 0 to 63 are shown as 1 to 64; the
            // selection and change handlers add or subtract the same offset.
            byte addOffset = 0;

            if (Options.GetOptionBool("startWithOne"))
                addOffset = 1;

            // A byte loop counter stops correctly here because the bound 63 is below the byte
            // maximum.
            for (byte i = 0; i <= 63; i++)
            {
                comboBox_ShortAddress.Items.Add((i + addOffset).ToString());
            }

            self = true;

            Common.Controls.BoxDataList titleBoxList = new Common.Controls.BoxDataList();
            Common.StringContainer nameList = new Common.StringContainer();

            // The first entry has the value "%", which DlgBaseListControl_Gear_Filter treats as no
            // GTIN filtering.
            string all = "--- " + Resource.GetString("IDS_L_AllGtin") + " ---";
            titleBoxList.Add(all, "%");

            // Without a DALI unit no statistic exists and the loop below adds nothing, leaving
            // only the "all" entry.
            DeviceDataStatisticContainer deviceDataStatisticContainer = (this.application.daliUnit != null) ? DeviceDataStatistic_Gear.CalculateStatistic(this.application.daliUnit.controlGearContainer, false) : null;

            bool existZeroGtin = false;
            for (int i = 0; (deviceDataStatisticContainer != null) && (i < deviceDataStatisticContainer.Count); i++)
            {
                DeviceDataStatisticItem deviceDataStatisticItem = deviceDataStatisticContainer.GetItemByIndex(i);
                // Titled entries are added once per GTIN, tracked through nameList; untitled
                // entries with a GTIN show the GTIN itself, with a manufacturer suffix for one
                // manufacturer type.
                if (deviceDataStatisticItem.ExistTitle)
                {
                    if (!nameList.Exist(deviceDataStatisticItem.Gtin))
                    {
                        titleBoxList.Add(deviceDataStatisticItem.Title, deviceDataStatisticItem.Gtin);
                        nameList.Add(deviceDataStatisticItem.Gtin);
                    }
                }
                else if (!string.IsNullOrEmpty(deviceDataStatisticItem.Gtin))
                {
                    if (deviceDataStatisticItem.Manufacture == TypeManufacture.SYROVIO)
                        titleBoxList.Add(deviceDataStatisticItem.Gtin + " (SYROVIO)", deviceDataStatisticItem.Gtin);
                    else
                        titleBoxList.Add(deviceDataStatisticItem.Gtin, deviceDataStatisticItem.Gtin);
                }
                else
                {
                    // Entries without any GTIN are not listed one by one; they only cause the
                    // single "no valid GTIN" entry below.
                    existZeroGtin = true;
                }
            }
            if (existZeroGtin)
            {
                string noValid = "--- " + Resource.GetString("IDS_L_NoValidGtin") + " ---";

                // The value "#" makes the gear filter keep devices whose GTIN is invalid, missing
                // or "0".
                titleBoxList.Add(noValid, "#");
            }

            comboBox_GTIN.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_GTIN.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_GTIN.DataSource = titleBoxList.lst;
            comboBox_GTIN.SelectedValue = "%";

            this.self = false;
        }


        #endregion

        private void NamingGearForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so no tick can select gear while the form is torn down.
            timer.Enabled = false;

            // Detaching the containers keeps the list controls from holding or updating the
            // application's containers after the form is closed.
            baseListControl_Gear.SetContainer(null);
            baseListControl_Replace.SetContainer(null);
            baseListControl_Group.SetContainer(null);

            if (controlGearSearch != null)
            {

                // Eventuell blinkende und selectierte Geräte wieder beruhingen
                controlGearSearch.StopBlinking();

                // The short sleep gives the stop and clear commands time before the search object
                // continues with GoOn.
                controlGearSearch.ClearSendCommandActionContainer();

                System.Threading.Thread.Sleep(250);

                if (!flagInputDevice)
                    controlGearSearch.GoOn();

            }
        }

        /// <summary>
        /// Must be called before the form is shown. A null application leaves the form without
        /// data, and the port mask is ignored in that case as well.
        /// </summary>
        public void SetData(AppApplication parApplication, bool parFlagInputDevice, uint parPortMask)
        {
            if (parApplication != null)
            {
                application = parApplication;
                flagInputDevice = parFlagInputDevice;

                if (application.daliUnit !=null)
                {
                    controlGearSearch = application.daliUnit.GetControlGearSearch(false);
                    // The search state is reset every time the form receives new data.
                    controlGearSearch.StateReset();
                }

                // Bit 0 to bit 3 of the mask stand for ports A to D; a cleared bit disables that
                // port's filter button, e.g. mask 0x05 leaves only A and C selectable.
                if ((parPortMask & 0x01) == 0x00)
                    radioButton_Filter_A.Enabled = false;

                if ((parPortMask & 0x02) == 0x00)
                    radioButton_Filter_B.Enabled = false;

                if ((parPortMask & 0x04) == 0x00)
                    radioButton_Filter_C.Enabled = false;

                if ((parPortMask & 0x08) == 0x00)
                    radioButton_Filter_D.Enabled = false;

            }
        }

        #region Filter

        /// <summary>
        /// Shared by the port radio buttons and all three filter check boxes, so any filter change
        /// rebuilds the gear list, the blink chain and the merge list.
        /// </summary>
        private void checkBox_Filter_Click(object sender, EventArgs e)
        {
            UpdateGearList();
        }

        private void comboBox_GTIN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while Load fills the GTIN combo.
            if (self) return;

            UpdateGearList();
        }

        #endregion 

        #region Gear-Liste

        /// <summary>
        /// On the first call it creates the columns, installs the filter delegate and binds the
        /// output container; later calls only ask the control to refresh so the filter runs again.
        /// It then collects the filtered gear into gearList, rebuilds the blink chain (which also
        /// stops any running chain) and refreshes the merge list.
        /// </summary>
        private void UpdateGearList()
        {

            if (application != null)
            {
                if (dataItemList_Gear == null)
                {
                    dataItemList_Gear = new DataItemDiscriptorList();
                    dataItemList_Gear.AddItem(new DataItemDiscriptor("titel", "IDS_P_Title", 100));
                    dataItemList_Gear.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UsedInRegion", 150));
                    dataItemList_Gear.AddItem(new DataItemDiscriptor("useInGroup", "IDS_P_UsedInGroup", 150));
                    dataItemList_Gear.AddItem(new DataItemDiscriptor("port", "IDS_Port", 50));
                    dataItemList_Gear.AddItem(new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", 80));

                    baseListControl_Gear.BlockGoAutoToTheFirstLine = true;
                    baseListControl_Gear.DataItemList = dataItemList_Gear;
                    baseListControl_Gear.SetFilter(new Common.Controls.FilterActionHandler(DlgBaseListControl_Gear_Filter));
                    baseListControl_Gear.SetContainer(application.outputContainer);

                }
                else
                    baseListControl_Gear.UpdateList();

                gearList.Clear();

                // The same filter used by the list control decides membership here, so gearList
                // matches the rows shown.
                for (int i = 0; i < application.outputContainer.Count; i++)
                {
                    AppOutput_BLGear appOutput_BLGear = application.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (appOutput_BLGear != null)
                    {
                        if (DlgBaseListControl_Gear_Filter(appOutput_BLGear))
                            gearList.Add(appOutput_BLGear.RealControlGear);
                    }
                }

            }

            UpdateBlinkChain();

            UpdateMergeList();


        }

        /// <summary>
        /// Returns true for an AppOutput_BLGear whose gear matches the port choice, the rename,
        /// merge and group check boxes, and finally the GTIN combo; any other element is rejected.
        /// </summary>
        private bool DlgBaseListControl_Gear_Filter(Element element) 
        {
            bool retVal = false;

            // 0xff stands for all ports; the port buttons map A to D onto port numbers 0 to 3.
            byte port = 0xff;

            if (radioButton_Filter_A.Checked)
                port = 0x00;
            if (radioButton_Filter_B.Checked)
                port = 0x01;
            if (radioButton_Filter_C.Checked)
                port = 0x02;
            if (radioButton_Filter_D.Checked)
                port = 0x03;

            AppOutput_BLGear appOutput_BLGear = element as AppOutput_BLGear;

            if (appOutput_BLGear != null)
            {
                ControlGear controlGear = appOutput_BLGear.RealControlGear;
                if (controlGear != null)
                {
                    if (port == 0xff || port == controlGear.port.Wert)
                    {
                        // With "only not renamed" checked, a gear whose titleChanged flag is set
                        // is dropped.
                        if ((!checkBox_FilterNotRenamed.Checked) || (!appOutput_BLGear.titleChanged.Wert))
                        {
                            // With "only not merged" checked, a gear is dropped if its device
                            // title is already merged; before the merge container exists, nothing
                            // counts as merged.
                            if ((!checkBox_FilterOnlyNotMerged.Checked) || (deviceMergeItemContainer == null) || (!deviceMergeItemContainer.IsDeviceMerged(appOutput_BLGear.ConnectDeviceTitel)))
                            {
                                bool bGruop = false;
                                if (!checkBox_FilterNotGrouped.Checked)
                                    bGruop = true;
                                else  
                                {
                                    // A gear counts as ungrouped only if it is in no
                                    // AppOutput_BLGroup and not part of a colour mix.
                                    if  ((appOutput_BLGear.UserGetElementByXmlName("AppOutput_BLGroup") == null) &&
                                         (!appOutput_BLGear.IsUsedInMixLight))
                                        bGruop = true;
                                }

                                if (bGruop)
                                    retVal = true;
                             }
                        }
                        if (retVal)
                        {
                            // The GTIN test only narrows a result that already passed the other
                            // tests; "%" or a non-string value skips it.
                            string gtinText = comboBox_GTIN.SelectedValue as string;

                            if ((gtinText != null) && (gtinText != "%"))
                            {

                                Common.StringObject gtin = appOutput_BLGear.GetDataItemStringObject("gtin");
                                if ((gtin != null) && (gtin.IsValid))
                                {
                                    // For "#": a valid GTIN is kept only when its text is "0";
                                    // e.g. "0" passes, any other valid GTIN fails.
                                    if (gtinText == "#")
                                    {
                                        if (gtin.Text != "0")
                                            retVal = false;
                                    }
                                    else if (gtinText != gtin.Text)
                                        retVal = false;
                                }
                                else
                                {
                                    // A gear without a valid GTIN is only kept by the "#" entry;
                                    // for a concrete GTIN value the texts must match exactly.
                                    if (gtinText != "#")
                                        retVal = false;
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The gear currently picked in the gear list, or null; rename, short address, merge and
        /// group actions all act on it.
        /// </summary>
        private AppOutput_BLGear actualSelectGear = null;

        private void baseListControl_Gear_OnSelectionChange(Element element)
        {
            actualSelectGear = element as AppOutput_BLGear;

            if (actualSelectGear != null)
            {
                // Setting the text fires TextChanged, which may enable the rename button; it is
                // disabled again further down so only a user edit enables it.
                comboBox_SelectGear.Text = actualSelectGear.Titel.Text;
                comboBox_SelectGear.Enabled = true;
                // self keeps comboBox_ShortAddress_SelectedIndexChanged from reacting while the
                // displayed address is set.
                self = true;

                ControlGear controlGear = actualSelectGear.RealControlGear;
                if ((controlGear != null) && controlGear.shortAddress.Valid)
                {
                    // Example: stored address 5 is shown as "6" when startWithOne is set.
                    if (Options.GetOptionBool("startWithOne"))
                        comboBox_ShortAddress.Text = (controlGear.shortAddress.Wert + 1).ToString();
                    else
                        comboBox_ShortAddress.Text = controlGear.shortAddress.Wert.ToString();
                }
                else
                {
                    comboBox_ShortAddress.Text = string.Empty;
                }
                self = false;

            }
            else
            {
                comboBox_SelectGear.Text = string.Empty;
                comboBox_SelectGear.Enabled = false;
                self = true;
                comboBox_ShortAddress.Text = string.Empty;
                self = false;
            }

            // Both buttons start disabled after every selection change; edits to the name or the
            // address enable them again.
            btn_Rename.Enabled = false;
            btn_ChangeShortAddress.Enabled = false;

            if (controlGearSearch != null)
            {

                if (actualSelectGear != null)
                {
                    // Selections made by the blink chain set selectNowNoBlink beforehand; it is
                    // consumed here and makes SelectGear receive false instead of true as its
                    // second argument.
                    if (selectNowNoBlink)
                    {
                        selectNowNoBlink = false;
                        controlGearSearch.SelectGear(actualSelectGear.RealControlGear, false, gearList);
                    }
                    else
                        controlGearSearch.SelectGear(actualSelectGear.RealControlGear, true, gearList);
                }
                else
                {
                    // Clearing the selection also stops a running chain and deselects gear in the
                    // search object.
                    selectNowNoBlink = false;
                    BlinkStop();
                    controlGearSearch.SelectGear(null, true, null);
                }
            }

            CheckMergeButtonEnable();
            CheckAddToGroupButtonEnable();
        }

        private void comboBox_SelectGear_TextChanged(object sender, EventArgs e)
        {
            bool bEnable = false;
            // The rename button doubles as the "pending edit" flag that Rename checks.
            if (comboBox_SelectGear.Text.Length > 0)
                bEnable = true;

            if (btn_Rename.Enabled != bEnable)
                btn_Rename.Enabled = bEnable;
        }

        private void comboBox_SelectGear_KeyUp(object sender, KeyEventArgs e)
        {
            // Return commits the name immediately; Handled stops further processing of the key.
            if (e.KeyCode == Keys.Return)
            {
                Rename();
                e.Handled = true;
            }
        }

        private void comboBox_SelectGear_Enter(object sender, EventArgs e)
        {
            comboBox_SelectGear.Select();
        }

        private void comboBox_SelectGear_Leave(object sender, EventArgs e)
        {
            // Leaving the name box commits a pending edit, so switching to another control does
            // not lose it.
            Rename();
        }


        private void btn_Rename_Click(object sender, EventArgs e)
        {
            Rename();
        }

        /// <summary>
        /// Commits the typed name to the selected gear, but only while the rename button is
        /// enabled, i.e. after an edit. The button is disabled first, so the several callers
        /// (click, Return, leaving the box, blink chain buttons) cannot apply the same edit twice.
        /// </summary>
        private void Rename()
        {
            if (btn_Rename.Enabled)
            {
                btn_Rename.Enabled = false;
                if (actualSelectGear != null)
                {

                    if (application != null)
                    {
                        application.outputContainer.ChangeTitel(actualSelectGear, comboBox_SelectGear.Text);

                        // Titel vom Gear holen.
                        string sTitel = actualSelectGear.Titel.Text;

                        comboBox_SelectGear.Text = sTitel;

                        if (actualSelectGear.titleChanged != null)
                        {
                            // Marking the title as changed lets the "only not renamed" filter drop
                            // this gear on the refresh below.
                            actualSelectGear.titleChanged.ValidWert = true;
                        }

                        if (!string.IsNullOrEmpty(sTitel))
                        {
                            // Each new title is put at the top of the drop-down once, forming a
                            // list of recently used names.
                            if (!comboBox_SelectGear.Items.Contains(sTitel))
                            {
                                comboBox_SelectGear.Items.Insert(0, sTitel);
                            }
                        }

                        UpdateGearList();
                    }
                }
            }
        }

        private void comboBox_ShortAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only user changes count; while self is set the value was written by code.
            if (self == false)
            {
                if (actualSelectGear != null)
                {
                    ControlGear controlGear = actualSelectGear.RealControlGear;
                    if ((controlGear != null) && controlGear.shortAddress.Valid)
                    {

                        byte sA = controlGear.shortAddress.Wert;


                        // The stored address is shifted the same way as the display, so e.g.
                        // stored 5 and shown "6" compare equal with startWithOne on.
                        if (Options.GetOptionBool("startWithOne"))
                            sA++;

                        byte sA2 = StringUtil.StringToByte(comboBox_ShortAddress.Text);

                        // The change button is enabled only when the shown address differs from
                        // the gear's current one; a gear without a valid address never enables it.
                        if (sA != sA2)
                        {
                            btn_ChangeShortAddress.Enabled = true;
                            return;
                        }
                    }
                    btn_ChangeShortAddress.Enabled = false;
                }
            }

        }

        private void btn_ChangeShortAddress_Click(object sender, EventArgs e)
        {
            ControlGear controlGear = actualSelectGear.RealControlGear;
            if ((controlGear != null) && controlGear.shortAddress.Valid)
            {

                byte sAbefore = controlGear.shortAddress.Wert;

                // The shown text is turned back into a stored address, e.g. "6" becomes 5 with
                // startWithOne on.
                byte sAnew = StringUtil.StringToByte(comboBox_ShortAddress.Text);

                if (Options.GetOptionBool("startWithOne"))
                    sAnew--;

                // The actual readdressing is done by the separate dialog, given the DALI unit, the
                // port and the old and new address.
                NamingGearAddressingChangeForm namingGearAddressingChangeForm = new NamingGearAddressingChangeForm();
                namingGearAddressingChangeForm.SetData(application.daliUnit, controlGear.port.Wert, sAbefore, sAnew);

                // Only a Yes result counts as success; any other result keeps the button enabled
                // and shows a message.
                if (namingGearAddressingChangeForm.ShowDialog() == DialogResult.Yes)
                {
                    btn_ChangeShortAddress.Enabled = false;
                }
                else
                    MessageBox.Show("It was not possible to change the short address");
            }
        }

        #endregion

        #region Gerät Blinken lassen

        /// <summary>
        /// Nothing is the state before the first start, Run means the timer steps through the
        /// chain, Stop means stepping is manual with the back and forward buttons.
        /// </summary>
        enum TypeChainState
        {
            Nothing,
            Stop,
            Run
        }

        /// <summary>
        /// Chain of filtered outputs, ordered so that it starts at the gear selected when the chain
        /// was built.
        /// </summary>
        private ElementContainer chainGearList = null;
        /// <summary>
        /// Index of the last chain entry selected; -1 makes the next forward step land on entry 0.
        /// </summary>
        private int chainPosition = -1;
        private TypeChainState chainState = TypeChainState.Nothing;
        /// <summary>
        /// false steps forward, true steps backward.
        /// </summary>
        private bool chainDirection = false;
        private bool selectNowNoBlink = false;
        /// <summary>
        /// Shared mute flag for combo box change handlers while code sets their values.
        /// </summary>
        private bool self = false;

        /// <summary>
        /// Stops any running chain, shows the chain box only when the gear list shows more than one
        /// row, and rebuilds chainGearList. Returns whether a usable chain exists.
        /// </summary>
        private bool UpdateBlinkChain()
        {
            bool bVisible = false;

            if (baseListControl_Gear.GetShownItemCount() > 1)
                bVisible = true;

            BlinkStop();

            groupBox_BlinkChain.Visible = bVisible;

            if (bVisible)
            {
                if (chainGearList == null)
                    chainGearList = new ElementContainer();
                else
                    chainGearList.Clear();

                AppOutput_BLGear appOutput_BLGear = baseListControl_Gear.SelectElement as AppOutput_BLGear;

                // The walk starts at the selected gear's position in the output container and
                // wraps around to end just before it; e.g. with 5 outputs and selection at 3 it
                // visits 3, 4, 0, 1, 2.
                int selectPos = application.outputContainer.GetIndexOfElement(appOutput_BLGear, 0);

                int i = selectPos;
                do
                {
                    appOutput_BLGear = application.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (appOutput_BLGear != null)
                    {
                        // The gear list filter is applied again so the chain contains the same
                        // gear as the visible list.
                        if (DlgBaseListControl_Gear_Filter(appOutput_BLGear))
                            chainGearList.Add(appOutput_BLGear);
                    }

                    i += 1;
                    if (i >= application.outputContainer.Count)
                        i = 0;

                } while (i != selectPos);

                if (chainGearList.Count == 0)
                    bVisible = false;

                // Resetting to -1 means the first forward step selects the first chain entry,
                // normally the gear that was selected.
                chainPosition = -1;
                chainDirection = false;
            }
            return bVisible;
        }

        /// <summary>
        /// Always disables the timer and resets the start and stop buttons, but only a running
        /// chain switches to Stop and tells the search object to stop blinking.
        /// </summary>
        private void BlinkStop()
        {
            timer.Enabled = false;

            if (chainState == TypeChainState.Run)
            {
                chainState = TypeChainState.Stop;
                comboBox_ChainSpeed.Enabled = true;
                if (controlGearSearch != null)
                {
                    controlGearSearch.StopBlinking(true);
                }
            }

            btn_ChainStart.Enabled = true;
            btn_ChainStop.Enabled = false;
        }

        /// <summary>
        /// Das Blinken im Kette starten
        /// </summary>
        private void btn_ChainStart_Click(object sender, EventArgs e)
        {
            // A pending name edit is committed before the chain changes the selection.
            Rename();
            UpdateBlinkChain();

            if (chainGearList.Count == 0)
            {
                MessageBox.Show("To less ");

                return;
            }
            // Keeps the position inside the rebuilt chain if it became shorter.
            if (chainPosition >= chainGearList.Count)
                chainPosition = -1;

            chainDirection = false;

            // A single entry never runs the timer; it only sets the Stop state.
            if (chainGearList.Count > 1)
            {
                try
                {
                    // If SelectedValue is not an int the cast throws, the exception is ignored and
                    // the chain does not enter Run.
                    int time = (int)comboBox_ChainSpeed.SelectedValue;
                    timer.Interval = time;
                    timer.Enabled = true;
                    chainState = TypeChainState.Run;
                    comboBox_ChainSpeed.Enabled = false;
                }
                catch { }
            }
            else
            {

                chainState = TypeChainState.Stop;
                comboBox_ChainSpeed.Enabled = true;
            }

            if (chainState == TypeChainState.Run)
            {
                btn_ChainStart.Enabled = false;
                btn_ChainStop.Enabled = true;
                btn_ChainBack.Enabled = true;
                btn_ChainForward.Enabled = true;
                // The first step is taken at once rather than waiting for the first tick, with
                // selectNowNoBlink set as for timer steps.
                selectNowNoBlink = true;
                SelectNext();
            }
        }

        private void btn_ChainStop_Click(object sender, EventArgs e)
        {
            // After stopping, the selected gear is passed back to the search object with true as
            // the blink argument and no gear list.
            BlinkStop();
            // Wenn ein Gerät Selektiert ist lass es Blinken
            controlGearSearch.SelectGear(actualSelectGear.RealControlGear, true, null);
        }

        private void btn_ChainBack_Click(object sender, EventArgs e)
        {
            Rename();
            // While the chain runs, the new direction is picked up by the next tick; in the Stop
            // state one step is taken at once.
            chainDirection = true;
            if (chainState == TypeChainState.Stop)
                SelectNext();
        }

        private void btn_ChainForward_Click(object sender, EventArgs e)
        {
            Rename();
            chainDirection = false;
            if (chainState == TypeChainState.Stop)
                SelectNext();
        }

        private void comboBox_ChainSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while Load fills the combo; otherwise a new speed applies to a running timer
            // immediately.
            if (self)
                return;

            try
            {
                int time = (int)comboBox_ChainSpeed.SelectedValue;
                timer.Interval = time;
            }
            catch { }

        }

        #endregion

        private void btn_OpenOptionDialog_Click(object sender, System.EventArgs e)
        {
            NamingGearOptionForm namingGearOptionForm = new NamingGearOptionForm();
            // After the options change with OK, the search object is updated with the current
            // gearList.
            if (namingGearOptionForm.ShowDialog() == DialogResult.OK)
            {
                controlGearSearch.UpdatsSelectGear(gearList, false);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Each tick moves one step in the current direction, marked as a chain selection for
            // the selection handler.
            selectNowNoBlink = true;
            SelectNext();
        }


        /// <summary>
        /// Moves chainPosition one step with wrap-around and selects that entry in the gear list.
        /// Example with 4 entries: forward from 3 goes to 0; backward from 0 or from -1 goes to 3.
        /// </summary>
        private void SelectNext()
        {
            if (application == null)
                return;

            if (!chainDirection)
            {
                chainPosition++;
                if (chainPosition >= chainGearList.Count)
                    chainPosition = 0;
            }
            else
            {
                if (chainPosition <= 0)
                    chainPosition = chainGearList.Count - 1;
                else
                    chainPosition--;
            }

            baseListControl_Gear.SelectElement = chainGearList[chainPosition];
        }

        /// <summary>
        /// On the first call it builds the merge list: columns, filter, merge container from the
        /// application's device titles, region list and bound replace items. If the first merge
        /// item has no replace items, the Merge tab and the "only not merged" check box are removed
        /// instead. Later calls only refresh the list, which re-runs
        /// BaseListControl_Replace_Filter.
        /// </summary>
        private void UpdateMergeList()
        {
            DeviceMerge.DeviceMergeItem deviceMergeItem = null;

            Common.StringContainer replaceRegionList = null;

            if (application != null)
            {
                if (dataItemList_Replace_Gear == null)
                {

                    #region Spalten einrichten

                    dataItemList_Replace_Gear = new DataItemDiscriptorList();
                    dataItemList_Replace_Gear.AddItem(new DataItemDiscriptor("originalDevice", "IDS_L_OriginalDevice", 150));
                    dataItemList_Replace_Gear.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UsedInRegion", 150));
                    dataItemList_Replace_Gear.AddItem(new DataItemDiscriptor("replaceDevice", "IDS_L_ReplaceDevice", 300));

                    #endregion

                    baseListControl_Replace.AddShownXmlName("ReplaceItem");
                    baseListControl_Replace.DataItemList = dataItemList_Replace_Gear;
                    baseListControl_Replace.SetFilter(new Common.Controls.FilterActionHandler(BaseListControl_Replace_Filter));

                    deviceMergeItemContainer = new DeviceMerge.DeviceMergeItemContainer();
                    deviceMergeItemContainer.MakeMergeItem(application.DeviceTitelContainer, TypeDeviceTitelClass.ControlGear, TypeDeviceTitelClass.Nothing);

                    // Only the first merge item of the container is used by this form.
                    deviceMergeItem = deviceMergeItemContainer.GetElement(0) as DeviceMerge.DeviceMergeItem;
                    if (deviceMergeItem != null)
                    {
                        if ((deviceMergeItem.PropReplaceItemContainer == null) || (deviceMergeItem.PropReplaceItemContainer.Count == 0))
                        {
                            tabControl1.Controls.Remove(tabPage_Merge);
                            checkBox_FilterOnlyNotMerged.Visible = false;
                        }
                        else
                        {
                            tabPage_Merge.Select();

                            DeviceMerge.ReplaceItemContainer replaceItemContainer = deviceMergeItem.PropReplaceItemContainer;

                            if (replaceItemContainer != null)
                            {
                                for (int i = 0; i < replaceItemContainer.Count; i++)
                                {
                                    DeviceMerge.ReplaceItem actionReplaceItem = replaceItemContainer.GetElement(i) as DeviceMerge.ReplaceItem;
                                    if (actionReplaceItem != null)
                                    {
                                        AppOutput_BLGear appOutput_BLGear = actionReplaceItem.deviceTitel.UserGetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
                                        if (appOutput_BLGear != null)
                                        {
                                            // The regions connected to each replace item's gear
                                            // are stored on the item for filtering and also
                                            // gathered for the region combo.
                                            Common.StringContainer connectedRegions = appOutput_BLGear.GetConnectedRegions();

                                            if (replaceRegionList == null)
                                                replaceRegionList = new Common.StringContainer();
                                            replaceRegionList.Add(connectedRegions);

                                            actionReplaceItem.SetConnectedRegions(connectedRegions);
                                        }
                                    }
                                }
                            }

                            allRegionItemString = "- " + Resource.GetString("IDS_L_AllRegions") + " -";
                            // The "all regions" entry is added first so it sits at the top of the
                            // combo.
                            comboBox_FilterRegions.Items.Add(allRegionItemString);

                            if (replaceRegionList != null)
                            {
                                for (int i = 0; i < replaceRegionList.Count; i++)
                                    comboBox_FilterRegions.Items.Add(replaceRegionList[i]);
                            }

                            // self keeps comboBox_FilterRegions_SelectedIndexChanged from calling
                            // back into this method while the combo is initialised.
                            self = true;
                            comboBox_FilterRegions.Text = allRegionItemString;
                            self = false;

                            baseListControl_Replace.SetContainer(deviceMergeItem.PropReplaceItemContainer);
                        }
                    }

                }
                else
                    baseListControl_Replace.UpdateList();

            }
        }

        private void comboBox_FilterRegions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self)
                return;

            UpdateMergeList();
        }

        private void checkBox_DummyDevice_Click(object sender, EventArgs e)
        {
            if (self)
                return;

            UpdateMergeList();
        }


        /// <summary>
        /// Keeps a replace item whose dummy state matches the dummy check box, which is usable for
        /// replacement unless "only not merged" is off, and whose connected regions contain the
        /// chosen region unless "all regions" is chosen.
        /// </summary>
        bool BaseListControl_Replace_Filter(Element element)
        {
            bool retVal = false;

            DeviceMerge.ReplaceItem replaceItem = element as DeviceMerge.ReplaceItem;

            if (replaceItem != null)
            {
                if (replaceItem.deviceTitel != null)
                {
                    if (replaceItem.deviceTitel.IsDummyDevice == checkBox_DummyDevice.Checked)
                    {
                        if ((replaceItem.IsUsableForReplacement()) || (!checkBox_FilterOnlyNotMerged.Checked))
                        {
                            if ((comboBox_FilterRegions.Text == allRegionItemString) || ((replaceItem.connectedRegions != null) && replaceItem.connectedRegions.Exist(comboBox_FilterRegions.Text)))
                            {
                                retVal = true;
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        private void baseListControl_Replace_OnSelectionChange(Common.Element element)
        {
            // A new replace item selection can change both the merge button and whether the Remove
            // menu is offered.
            CheckMergeButtonEnable();
            UpdateListeContextMenue();
        }


        private void btn_Merge_Click(object sender, EventArgs e)
        { 
            DeviceMerge.ReplaceItem replaceItem = baseListControl_Replace.SelectElement as DeviceMerge.ReplaceItem;

            // The selected gear's device title is added as a replacement only if the replace item
            // does not already hold it.
            if ((replaceItem != null) && (actualSelectGear != null) && (!replaceItem.ExistReplacement(actualSelectGear.ConnectDeviceTitel)))
            {
                DeviceMerge.UnusedItem unusedItem = new DeviceMerge.UnusedItem(actualSelectGear.ConnectDeviceTitel);

                if (replaceItem.AddReplacement(unusedItem, false))
                {
                    // Refreshing lets the "only not merged" filter hide the gear just merged; the
                    // merge itself is applied later by btn_Ok_Click.
                    UpdateGearList();
                }
            }
        }

        /// <summary>
        /// Merge is allowed only with a gear and a usable replace item selected and when both sides
        /// agree on the warm temperature parameter.
        /// </summary>
        private void CheckMergeButtonEnable()
        {
            bool bEnable = false;
            DeviceMerge.ReplaceItem replaceItem = null;

            if ((baseListControl_Replace.SelectElement != null) && (actualSelectGear != null))
            {
                replaceItem = baseListControl_Replace.SelectElement as DeviceMerge.ReplaceItem;
                if (replaceItem != null)
                {
                    if (replaceItem.IsUsableForReplacement())
                    {
                        bool compatible = true;

                        DaliCommunication.DeviceTitel deviceTitelUsedToReplace = replaceItem.deviceTitel;

                        if (deviceTitelUsedToReplace != null)
                        {
                            // If the replace item already holds its own device title as a
                            // replacement, the temperature check is skipped and the items stay
                            // compatible.
                            bool existReplacement = replaceItem.ExistReplacement(deviceTitelUsedToReplace);

                            if (!existReplacement)
                            {

                                AppOutput_BLGear appOutput_BLGearDownloaded = deviceTitelUsedToReplace.AppOutput as AppOutput_BLGear;
                                AppOutput_BLGear appOutput_BLGearEditor = actualSelectGear;

                                if (appOutput_BLGearDownloaded != null && appOutput_BLGearEditor != null)
                                {
                                    bool hasWarmTemperatureDownLoad = false;
                                    bool hasWarmTemperatureEditor = false;

                                    if (appOutput_BLGearDownloaded.ParGroupWarmTemperature > 0.0)
                                        hasWarmTemperatureDownLoad = true;

                                    if (appOutput_BLGearEditor.ParGroupWarmTemperature > 0.0)
                                        hasWarmTemperatureEditor = true;


                                    // Example: a positive warm temperature on the downloaded gear
                                    // but 0.0 on the selected gear makes them incompatible, as
                                    // does the reverse.
                                    if (hasWarmTemperatureDownLoad != hasWarmTemperatureEditor)
                                        compatible = false; // in dem Fall soll nicht gemerged werden
                                }
                            }
                        }

						if (compatible)
							bEnable = true;
					}
                }
            }

            btn_Merge.Enabled = bEnable;
        }

        /// <summary>
        /// Offers the Remove menu only for a selected replace item that already has a replacement;
        /// otherwise the list gets no context menu.
        /// </summary>
        private void UpdateListeContextMenue()
        {
            bool bChange = false;

            if (baseListControl_Replace.SelectElement != null)
            {

                DeviceMerge.ReplaceItem replaceItem = baseListControl_Replace.SelectElement as DeviceMerge.ReplaceItem;

                if (replaceItem != null)
                {
                    if (replaceItem.ExistReplacement())
                    {
                        if (contextMenuMerge == null)
                        {
                            contextMenuMerge = new ContextMenuStrip();
                            contextMenuMerge.Name = "contextMenu";
                            contextMenuMerge.BackColor = System.Drawing.Color.Transparent;
                            contextMenuMerge.Size = new System.Drawing.Size(121, 70);

                            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();

                            toolStripMenuItem.Name = "menuItem_Remove";
                            toolStripMenuItem.Size = new System.Drawing.Size(120, 22);
                            toolStripMenuItem.Text = Resource.GetString("IDS_M_Remove");

                            toolStripMenuItem.Click += new System.EventHandler(this.menuItem_Remove_Click);

                            contextMenuMerge.Items.Add(toolStripMenuItem);
                        }
                        bChange = true;
                    }
                }
            }

            if (bChange)
                baseListControl_Replace.ListContextMenuStrip = contextMenuMerge;
            else
                baseListControl_Replace.ListContextMenuStrip = null;
        }

        private void menuItem_Remove_Click(object sender, EventArgs e)
        {
            if (baseListControl_Replace.SelectElement != null)
            {
                DeviceMerge.ReplaceItem replaceItem = baseListControl_Replace.SelectElement as DeviceMerge.ReplaceItem;

                if (replaceItem != null)
                {
                    // After removal the gear list is refreshed so the gear can show up again under
                    // the "only not merged" filter.
                    replaceItem.RemoveReplacement();
                    UpdateGearList();
                }
            }
        }

        /// <summary>
        /// Same lazy setup as the other lists: columns, filter and container are set on the first
        /// call, later calls refresh so the group type radio buttons take effect.
        /// </summary>
        private void UpdateGroupList()
        {
            if (application != null)
            {
                if (dataItemList_Group == null)
                {
                    dataItemList_Group = new DataItemDiscriptorList();

                    dataItemList_Group.AddItem(new DataItemDiscriptor("titelFull", "IDS_P_Title", 150));
                    dataItemList_Group.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UsedInRegion", 150));
                    dataItemList_Group.AddItem(new DataItemDiscriptor("useGears", "IDS_Ballast", 300));

                    baseListControl_Group.DataItemList = dataItemList_Group;
                    baseListControl_Group.SetFilter(new Common.Controls.FilterActionHandler(DlgBaseListControl_Group_Filter));
                    baseListControl_Group.SetContainer(application.outputContainer);
                }
                else
                    baseListControl_Group.UpdateList();

            }
        }

        /// <summary>
        /// Shows only the group elements whose XmlName fits the checked group type radio button.
        /// </summary>
        bool DlgBaseListControl_Group_Filter(Element element)
        {
            bool retVal = false;

            if (element != null)
            {
                if (radioButton_Group.Checked && element.XmlName == "AppOutput_BLGroup")
                    retVal = true;

                if (!retVal && radioButton_MiredMix.Checked && element.XmlName == "AppOutput_BLGroupMiredMix")
                    retVal = true;

                if (!retVal && radioButton_RgbMix.Checked && element.XmlName == "AppOutput_BLGroupRgbMix")
                    retVal = true;
            }

            return retVal;
        }

        private void baseListControl_Group_OnSelectionChange(Element element)
        {
            CheckAddToGroupButtonEnable();
        }

        /// <summary>
        /// A plain group accepts the gear only if it is not in a colour mix; a mix group accepts it
        /// only if it does not already contain the gear.
        /// </summary>
        private void CheckAddToGroupButtonEnable()
        {
            bool bEnable = false;

            Element elementGroup = baseListControl_Group.SelectElement;

            if ((actualSelectGear != null) && (elementGroup != null))
            {
                if (elementGroup.XmlName == "AppOutput_BLGroup")
                {
                    if (!actualSelectGear.IsUsedInMixLight)
                        bEnable = true;
                }
                else
                {
                    if (!elementGroup.Contains(actualSelectGear))
                        bEnable = true;
                }
            }
            btn_MoveToGroup.Enabled = bEnable;
        }

        /// <summary>
        /// Shared by the three group type buttons; refreshing re-runs the group filter for the new
        /// type.
        /// </summary>
        private void radioButton_Group_Click(object sender, EventArgs e)
        {
            UpdateGroupList();
        }

        private void btn_MoveToGroup_Click(object sender, EventArgs e)
        {
            Element elementGroup = baseListControl_Group.SelectElement;

            if ((actualSelectGear != null) && (elementGroup != null))
            {

                // Adding to a plain group is refused for gear in a colour mix, matching
                // CheckAddToGroupButtonEnable.
                if (elementGroup.XmlName == "AppOutput_BLGroup")
                {
                    if (actualSelectGear.IsUsedInMixLight)
                        return;
                }
                else if (elementGroup.XmlName == "AppOutput_BLGroupMiredMix" || elementGroup.XmlName == "AppOutput_BLGroupRgbMix")
				{
                    // A gear belongs to at most one mix here: it is first removed from any other
                    // mix it is found in, a mired mix being looked for before an RGB mix.
                    Element subelement = actualSelectGear.UserGetElementByXmlName("AppOutput_BLGroupMiredMix");
                    if (subelement == null)
                        subelement = actualSelectGear.UserGetElementByXmlName("AppOutput_BLGroupRgbMix");
                    if (subelement != null)
                    {
                        if (subelement != elementGroup)
                        {
                            subelement.Delete(actualSelectGear);
                        }
                    }
                }


                elementGroup.Add(actualSelectGear);

                // Refreshing lets the "only ungrouped" filter hide the gear just grouped.
                UpdateGearList();

            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
           Element element = null;
            string titel = null;
            string baseTitle = null;

            // The base title comes from the checked group type and is passed to SimulateTitel to
            // propose a title, which the user may edit in the dialog.
            if (radioButton_Group.Checked)
                baseTitle = Resource.GetString("IDS_Group");

            if (baseTitle == null && radioButton_MiredMix.Checked)
				baseTitle = Resource.GetString("IDS_T_BallastColourMix");

           if (baseTitle == null && radioButton_RgbMix.Checked)
				baseTitle = Resource.GetString("IDS_RGB");

            titel = this.application.outputContainer.SimulateTitel(baseTitle);

            GroupTitleForm groupTitleForm = new GroupTitleForm();

            groupTitleForm.SetTitle(titel);
            if (groupTitleForm.ShowDialog() != DialogResult.OK)
                return;

			titel = groupTitleForm.GetTitle();

			try
			{
				// The output type follows the checked radio button; both mix types also get
				// UpdateActionAndOutput called after creation.
				if (radioButton_Group.Checked)
				{
					element = this.application.MakeNewOutput("AppOutput_BLGroup", titel, null);
				}
				if (element == null &&  radioButton_MiredMix.Checked)
				{
					AppOutput_MiredMix appOutput_MiredMix = this.application.MakeNewOutput("AppOutput_MiredMix", titel, null) as AppOutput_MiredMix;
					if (appOutput_MiredMix != null)
					{
						appOutput_MiredMix.UpdateActionAndOutput(null);
						element = appOutput_MiredMix;
					}
				}
				if (element == null && radioButton_RgbMix.Checked)
				{
					AppOutput_RgbMix appOutput_RgbMix = this.application.MakeNewOutput("AppOutput_RgbMix", titel, null) as AppOutput_RgbMix;
					if (appOutput_RgbMix != null)
					{
						appOutput_RgbMix.UpdateActionAndOutput(null);
						element = appOutput_RgbMix;
					}
				}
			}
			catch { }

			if (element != null)
				baseListControl_Group.SelectElement = element;
        }

        private void baseListControl_Group_OnDoubleClickSelectionChange(Common.Element element)
        {
            // Double-click renaming is offered only while plain groups are listed.
            if (radioButton_Group.Checked && element !=null)
            {
                GroupTitleForm groupTitleForm = new GroupTitleForm();
                groupTitleForm.SetTitle(element.Titel.Text);

                if (groupTitleForm.ShowDialog() == DialogResult.OK)
                    application.outputContainer.ChangeTitel(element, groupTitleForm.GetTitle());

            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Collected merges are applied to the application only here, right before the form
            // closes; closing the form leads to the FormClosed cleanup.
            if (deviceMergeItemContainer != null)
                deviceMergeItemContainer.DoMerge(this.application);

            Close();
        }

    }
}
