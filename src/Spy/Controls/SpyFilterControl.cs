/*
 * Builds a WinForms panel for editing the filter of a DALI bus monitor: address and group
 * selection, command selection split into categories, a port mask, a time range and an answer
 * check. Command categories come from DaliItemDescriptionCenter as lists of
 * DaliItemDescriptionItem. Only one category at a time is shown in chkdListBoxCmd, and commandList
 * points at that list so its checks can be saved into filter.Command before another category
 * replaces it. The enable checkboxes write their flag into the filter at once, then reload or save
 * their section. Most check states reach the filter only through the Recover methods.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using System.Collections;
using System.Drawing;

namespace Spy.Controls
{
	/// <summary>
	/// Keeps a DaliSpyFilter in step with the panel's controls. UpdateFilter copies the filter into
	/// the controls, and the Recover methods copy the controls into the filter. Set StartCounting
	/// and SyrovioSpecific, then call FilterInit, before SetFilter or RecoverFilter, because these
	/// index list boxes that FilterInit fills.
	/// </summary>
	public class SpyFilterControl :	UserControl
	{
        /// <summary>
        /// Number of entries in the address list box, and of filter.Address slots that
        /// RecoverAddressFilter and UpdateFilter read and write (indices 0 to 63).
        /// </summary>
        const short addressMaxCount = 64;
        /// <summary>
        /// Number of entries in the group list box, and of filter.Group slots (indices 0 to 15).
        /// </summary>
        const short groupMaxCount = 16;

        /// <summary>
        /// Command category lists, filled once by FillCommandFilterLists. chkdListBoxCmd_ItemCheck
        /// compares commandList against these by reference to find which radio label to update.
        /// </summary>
        ArrayList gearArcPwrCtrl;
        ArrayList gearConfig;
        ArrayList gearQuery;
        ArrayList gearDeviceType;
        ArrayList gearSpecial;
        ArrayList deviceEvent;
        ArrayList deviceControl;
        ArrayList deviceConfig;
        ArrayList deviceQuery;
        ArrayList deviceExchange;
        ArrayList deviceSpecial;
        ArrayList syrovioCoupler;
        ArrayList syrovioSpecific;
        /// <summary>
        /// The category currently shown in chkdListBoxCmd, or null until a radio handler first
        /// runs. Position i in the list box is item i of this list.
        /// </summary>
        ArrayList commandList;

        /// <summary>
        /// Display offset (0 or 1) added to every address and group label. Filter indices stay
        /// 0-based either way: with 1, list entry "1" is filter.Address[0].
        /// </summary>
        int startCounting;
        bool startCount;
        /// <summary>
        /// Stored separately from the radio's Visible so that FilterInit can apply it again after
        /// the lists are built.
        /// </summary>
        bool syrovioVisible;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts as a default filter, so UpdateFilter in FilterInit has values to show even if
        /// SetFilter was never called.
        /// </summary>
        DaliSpyFilter filter = new DaliSpyFilter();
        private System.Windows.Forms.GroupBox groupBoxCmdFilter;
        private System.Windows.Forms.Button buttonCmdNone;
        private System.Windows.Forms.Button buttonCmdAll;
        private System.Windows.Forms.CheckedListBox chkdListBoxCmd;
        private System.Windows.Forms.RadioButton radioButtonGearSpecial;
        private System.Windows.Forms.RadioButton radioButtonDeviceTyp;
        private System.Windows.Forms.RadioButton radioButtonGearQuery;
        private System.Windows.Forms.RadioButton radioButtonGearConfig;
        private System.Windows.Forms.RadioButton radioButtonArcPwrCtrl;
        private System.Windows.Forms.CheckBox checkBoxCmdFilter;
        private System.Windows.Forms.CheckBox checkBoxAddressFilter;
        private System.Windows.Forms.GroupBox groupBoxAddressFilter;
        private System.Windows.Forms.CheckBox checkBoxAddessSpecial;
        private System.Windows.Forms.Button buttonGroupNone;
        private System.Windows.Forms.Button buttonGroupAll;
        private System.Windows.Forms.Button buttonAddressNone;
        private System.Windows.Forms.Button buttonAddressAll;
        private System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.CheckedListBox chkdListBoxGroup;
        private System.Windows.Forms.CheckBox checkBoxAddessBroadcast;
        private System.Windows.Forms.Label label_Address;
        private System.Windows.Forms.CheckedListBox chkdListBoxAddress;
        private System.Windows.Forms.RadioButton radioButtonExchange;
        private System.Windows.Forms.RadioButton radioButtonDeviceQuery;
        private System.Windows.Forms.RadioButton radioButtonDeviceConfig;
        private System.Windows.Forms.RadioButton radioButtonControl;
        private System.Windows.Forms.RadioButton radioButtonEvent;
        private System.Windows.Forms.RadioButton radioButtonDeviceSpecial;
        private System.Windows.Forms.Label label_ControlDeviceCmd;
        private System.Windows.Forms.Label label_ControlGearCmd;
        private System.Windows.Forms.RadioButton radioButtonSyrovioSpecific;
        private System.Windows.Forms.RadioButton radioButtonSyrovioCoupler;
        private System.Windows.Forms.CheckBox checkBoxPortFilter;
        private GroupBox groupBoxPort;
        private CheckBox checkBox_PortD;
        private CheckBox checkBox_PortC;
        private CheckBox checkBox_PortB;
        private CheckBox checkBox_PortA;
        private GroupBox groupBox2;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox_CheckAnswerAgainZero;
        private GroupBox groupBoxTime;
        private CheckBox checkBox_TimeFilter;
        private Label label2;
        private Label label1;
        private System.Windows.Forms.TextBox textBox_TimeFrom;
        private System.Windows.Forms.TextBox textBox_TimeUntil;


		/// <summary>
		/// Constructor
		/// </summary>
		public SpyFilterControl()
		{
            // Builds the controls and wires the handlers. Their texts are resource keys until the
            // Load event runs UpdateText.
            this.InitializeComponent();
		}

        private void SpyFilterControl_Load(object sender, System.EventArgs e)
        {
            // Replaces the designer's resource-key placeholders with localized strings once the
            // control is loaded.
            this.UpdateText();
        }

        /// <summary>
        /// Sets every category radio to its plain label, without the " (n)" count suffix that the
        /// UpdateRadio…Text methods add.
        /// </summary>
        private void UpdateText()
        {
            // address filter
            this.checkBoxAddressFilter.Text = Common.Resource.GetString("IDS_AddressFilter");
            this.checkBoxAddessSpecial.Text = Common.Resource.GetString("IDS_Special");
            this.checkBoxAddessBroadcast.Text = Common.Resource.GetString("IDS_Broadcast");
            this.label_Address.Text = Common.Resource.GetString("IDS_Address");
            this.buttonAddressAll.Text = Common.Resource.GetString("IDS_All");
            this.buttonAddressNone.Text = Common.Resource.GetString("IDS_none");
            this.label_Group.Text = Common.Resource.GetString("IDS_Group");
            this.buttonGroupAll.Text = Common.Resource.GetString("IDS_All");
            this.buttonGroupNone.Text = Common.Resource.GetString("IDS_none");

            // command filter
            this.checkBoxCmdFilter.Text = Common.Resource.GetString("IDS_CommandFilter");
            this.label_ControlGearCmd.Text = Common.Resource.GetString("IDS_ControlGearCmd");
            this.radioButtonArcPwrCtrl.Text = Common.Resource.GetString("IDS_ArcPwrCtrlCmd");
            this.radioButtonGearConfig.Text = Common.Resource.GetString("IDS_ConfigCmd");
            this.radioButtonGearQuery.Text = Common.Resource.GetString("IDS_QueryCmd");
            this.radioButtonDeviceTyp.Text = Common.Resource.GetString("IDS_DeviceTypeCmd");
            this.radioButtonGearSpecial.Text = Common.Resource.GetString("IDS_SpecialCmd");
            this.radioButtonSyrovioSpecific.Text = Common.Resource.GetString("IDS_SyrovioCmd");
            this.label_ControlDeviceCmd.Text = Common.Resource.GetString("IDS_ControlDeviceCmd");
            this.radioButtonEvent.Text = Common.Resource.GetString("IDS_EventCmd");
            this.radioButtonControl.Text = Common.Resource.GetString("IDS_ControlCmd");
            this.radioButtonDeviceConfig.Text = Common.Resource.GetString("IDS_ConfigCmd");
            this.radioButtonDeviceQuery.Text = Common.Resource.GetString("IDS_QueryCmd");
            this.radioButtonExchange.Text = Common.Resource.GetString("IDS_ExchangeCmd");
            this.radioButtonDeviceSpecial.Text = Common.Resource.GetString("IDS_SpecialCmd");
            this.radioButtonSyrovioCoupler.Text = Common.Resource.GetString("IDS_SyrovioCouplerCmd");
            
            this.buttonCmdAll.Text = Common.Resource.GetString("IDS_All");
            this.buttonCmdNone.Text = Common.Resource.GetString("IDS_none");

            // port filter
            this.checkBoxPortFilter.Text = Common.Resource.GetString("IDS_PortFilter");
        }

        #region Properties

        /// <summary>
        /// this property enables and disables the start counting
        /// </summary>
        public bool StartCounting
        {
            // Reports the stored flag; startCounting is the numeric form used by
            // FillAddressFilterLists.
            get
            {
                return this.startCount;
            }
            // Only affects labels built after this point: the list entries are created in
            // FilterInit, so a change made later does not relabel them.
            set
            {
                this.startCount = value;

                if (startCount)
                    this.startCounting = 1;
                else 
                    this.startCounting = 0;
            }
        }

        /// <summary>
        /// this property shows and hides the manufacturer specific command category
        /// </summary>
        public bool SyrovioSpecific
        {
            get
            {
                return this.syrovioVisible;
            }
            set
            {
                // Takes effect at once if the controls already exist. FilterInit copies
                // syrovioVisible onto the radio again.
                this.radioButtonSyrovioSpecific.Visible = value;

                this.syrovioVisible = value;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Replaces the filter and pushes its address, port, time and flag values into the
        /// controls. It then re-checks the visible command list from filter.Command.
        /// </summary>
        public void SetFilter(DaliSpyFilter parFilter)
        {
            this.filter = parFilter;
            UpdateFilter();

            // fill in string values into selected commands label
            this.UpdateCmdList(this.commandList);

            // gearArcPwrCtrl is null until FilterInit has run FillCommandFilterLists. In that case
            // there are no category lists to count against, so the count suffixes are skipped.
            if (this.gearArcPwrCtrl != null)
            {
                // Each category label gets the number of its items found in filter.Command. For
                // example, if two ArcPowerControl items are in the filter, that radio shows its
                // label followed by " (2)".
                this.UpdateRadioButtonArcPwrCtrlText(this.CalculateSelectedItemCount(this.gearArcPwrCtrl));
                this.UpdateRadioGearConfigText(this.CalculateSelectedItemCount(this.gearConfig));
                this.UpdateRadioGearQueryText(this.CalculateSelectedItemCount(this.gearQuery));
                this.UpdateRadioDeviceTypText(this.CalculateSelectedItemCount(this.gearDeviceType));
                this.UpdateRadioGearSpecialText(this.CalculateSelectedItemCount(this.gearSpecial));
                this.UpdateRadioSyrovioSpecificText(this.CalculateSelectedItemCount(this.syrovioSpecific));
                this.UpdateRadioSyrovioCouplerText(this.CalculateSelectedItemCount(this.syrovioCoupler));
            }
        }

        /// <summary>
        /// Returns the filter field as it stands. Check states not yet saved by a Recover call or
        /// by a category switch are not included, so RecoverFilter must run first for the returned
        /// filter to match the screen.
        /// </summary>
        public DaliSpyFilter GetFilter()
        {
            return this.filter;
        }

        /// <summary>
        /// Saves only the visible command category here. Categories shown earlier were already
        /// saved when the user switched away from them, in the radio handlers.
        /// </summary>
        public void RecoverFilter()
        {
            this.RecoverCmdFilter(this.commandList);
            this.RecoverAddressFilter();
            this.RecoverPortFilter();
            this.RecoverTimeFilter();
        }
        
        /// <summary>
        /// Items are appended rather than replaced, so the address and group lists hold exactly 64
        /// and 16 entries only if this runs once.
        /// </summary>
        public void FilterInit()
        {
            this.FillAddressFilterLists();
            // Must come before the default radio selection below. Checking radioButtonArcPwrCtrl
            // raises its CheckedChanged handler, which loads gearArcPwrCtrl into the command list.
            // commandList is still null then, so that first RecoverCmdFilter call saves nothing.
            this.FillCommandFilterLists();

            // ArcPowerControl is default
            this.radioButtonArcPwrCtrl.Checked = true;
            // Reapplies a SyrovioSpecific value that was set before this call.
            this.radioButtonSyrovioSpecific.Visible = this.syrovioVisible;

            // Disable non-existing Devicecontrol filters
            this.radioButtonDeviceConfig.Enabled = false;
            // Their category lists are still loaded by FillCommandFilterLists. Only the radios are
            // made unselectable.
            this.radioButtonDeviceQuery.Enabled = false;
            this.radioButtonDeviceSpecial.Enabled = false;
            this.radioButtonEvent.Enabled = false;
            this.radioButtonExchange.Enabled = false;
            this.radioButtonControl.Enabled = false;

            // Shows the current filter now that the address and group lists have entries.
            // UpdateFilter indexes them up to addressMaxCount and groupMaxCount.
            this.UpdateFilter();
        }


        #endregion

        /// <summary>
        /// Returns a fixed name instead of the default type-based text.
        /// </summary>
        public override string ToString()
        {
            return "SpyFilterControl";
        }

        #region Event handling

        #region Filter
        //filter port
        private void checkBoxPortFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            // On enable, UpdateFilter rewrites every section of the panel from the filter.
            // Address, port and time boxes changed since the last save are reset to the stored
            // values.
            if (this.checkBoxPortFilter.Checked)
            {
                this.groupBoxPort.Enabled = true;

                // set the filter value
                this.filter.FilterPort = true;
                this.UpdateFilter();
            }
            else
            {
                // On disable, the port boxes are saved into the bitmap first, so the selection is
                // kept while the group box is greyed out.
                this.groupBoxPort.Enabled = false;
                this.filter.FilterPort = false;
                this.RecoverPortFilter();
            }
        }

        // address filter
        private void checkBoxAddressFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the port filter. UpdateFilter fills the address and group lists only
            // while FilterAddressByte is true, which is why the flag is set just before the call.
            if (this.checkBoxAddressFilter.Checked)
            {
                this.groupBoxAddressFilter.Enabled = true;

                // set the filter value
                this.filter.FilterAddressByte = true;
                this.UpdateFilter();
            }
            else
            {
                // RecoverAddressFilter also copies the now-unchecked box into FilterAddressByte
                // and saves the current address and group ticks.
                this.groupBoxAddressFilter.Enabled = false;
                this.filter.FilterAddressByte = false;
                this.RecoverAddressFilter();
            }
        }

        // command filter
        private void checkBoxCmdFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxCmdFilter.Checked)
            {
                // The address boxes are saved before UpdateFilter below reloads them from the
                // filter; without this step, unsaved address edits would be lost when the command
                // filter is turned on.
                this.RecoverAddressFilter();
                this.groupBoxCmdFilter.Enabled = true;

                // set the filter value
                this.filter.FilterCommand = true;
                this.UpdateFilter();
            }
            else
            {
                // Only the flag is cleared. The command checks stay in filter.Command and in the
                // list box, so turning the filter back on restores them.
                this.groupBoxCmdFilter.Enabled = false;
                this.filter.FilterCommand = false;
            }
        }
        #endregion

        #region ControlButtons
        #region address filter
        /// <summary>
        /// The address and group lists have no ItemCheck handler. These buttons change only the
        /// boxes; the filter sees the result at the next RecoverAddressFilter.
        /// </summary>
        private void buttonAddressAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkdListBoxAddress.Items.Count; i++)
                this.chkdListBoxAddress.SetItemChecked(i, true);
        }

        private void buttonAddressNone_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkdListBoxAddress.Items.Count; i++)
                this.chkdListBoxAddress.SetItemChecked(i, false);
        }
        #endregion
        #region group filter
        private void buttonGroupAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkdListBoxGroup.Items.Count; i++)
                this.chkdListBoxGroup.SetItemChecked(i, true);
        }

        private void buttonGroupNone_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkdListBoxGroup.Items.Count; i++)
                this.chkdListBoxGroup.SetItemChecked(i, false);
        }
        #endregion
        #region command filter
        /// <summary>
        /// Each SetItemChecked here raises chkdListBoxCmd_ItemCheck, so the category label count is
        /// updated once per item. It ends equal to the list length.
        /// </summary>
        private void buttonCmdAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkdListBoxCmd.Items.Count; i++)
                this.chkdListBoxCmd.SetItemChecked(i, true);
        }

        private void buttonCmdNone_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.chkdListBoxCmd.Items.Count; i++)
                this.chkdListBoxCmd.SetItemChecked(i, false);
        }
        #endregion
        #endregion

        #region radio buttons
        /// <summary>
        /// CheckedChanged fires for both the radio being cleared and the one being set. The Checked
        /// guard runs the body only for the newly selected category.
        /// </summary>
        private void radioButtonArcPwrCtrl_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonArcPwrCtrl.Checked)
            {
                // Must run before Items.Clear. RecoverCmdFilter reads check states from the list
                // box by index, and once the items are gone that state for the old category would
                // be lost.
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();
                
                this.commandList = this.gearArcPwrCtrl;
                foreach (DaliItemDescriptionItem item in this.gearArcPwrCtrl)
                {
                    // Each {0} in the description is replaced by the item's groupSceneIndex. For
                    // example, groupSceneIndex 3 shows as "3" in that spot. The foreach casts each
                    // ArrayList element to DaliItemDescriptionItem.
                    this.chkdListBoxCmd.Items.Add(item.description.Replace("{0}", Convert.ToString(item.groupSceneIndex)));
                }

                // Re-checks the new items from filter.Command, which restores earlier selections
                // in this category.
                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonGearConfig_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonGearConfig.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.gearConfig;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description.Replace("{0}", Convert.ToString(item.groupSceneIndex)));
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonGearQuery_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonGearQuery.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();
                
                this.commandList = this.gearQuery;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    // Two placeholders are filled: {1} gets groupSceneIndex + 7 and {0} gets
                    // groupSceneIndex. With groupSceneIndex 8, {0} becomes "8" and {1} becomes
                    // "15".
                    string parsedString = item.description.Replace("{1}", Convert.ToString(item.groupSceneIndex + 7));
                    parsedString = parsedString.Replace("{0}", Convert.ToString(item.groupSceneIndex));
                    this.chkdListBoxCmd.Items.Add(parsedString);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonDeviceTyp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonDeviceTyp.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.gearDeviceType;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    // Descriptions are shown unchanged, so any placeholder in them stays as
                    // literal text.
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonGearSpecial_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonGearSpecial.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.gearSpecial;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        /// <summary>
        /// Same sequence as the other categories: save the old list, clear it, switch commandList,
        /// add the descriptions, then re-check from the filter.
        /// </summary>
        private void radioButtonSyrovioSpecific_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonSyrovioSpecific.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.syrovioSpecific;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonSyrovioCoupler_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonSyrovioCoupler.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.syrovioCoupler;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }


        /// <summary>
        /// Device categories follow the same pattern. chkdListBoxCmd_ItemCheck has no branch for
        /// their lists, so their radio labels never get a count suffix.
        /// </summary>
        private void radioButtonEvent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonEvent.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.deviceEvent;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonControl_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonControl.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.deviceControl;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonDeviceConfig_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonDeviceConfig.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.deviceConfig;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }
        
        private void radioButtonDeviceQuery_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonDeviceQuery.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.deviceQuery;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonExchange_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonExchange.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.deviceExchange;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        private void radioButtonDeviceSpecial_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonDeviceSpecial.Checked)
            {
                this.RecoverCmdFilter(this.commandList);
                this.chkdListBoxCmd.Items.Clear();

                this.commandList = this.deviceSpecial;
                foreach (DaliItemDescriptionItem item in this.commandList)
                {
                    this.chkdListBoxCmd.Items.Add(item.description);
                }

                this.UpdateCmdList(this.commandList);
            }
        }

        #endregion // radio

        /// <summary>
        /// ItemCheck fires before the new state is applied, so CheckedItems.Count still holds the
        /// old count and is adjusted by NewValue. For example, with 3 items checked, ticking a
        /// fourth gives 3 + 1 = 4.
        /// </summary>
        private void chkdListBoxCmd_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            CheckState check = e.NewValue;
            int count = chkdListBoxCmd.CheckedItems.Count;

            // Selecting a new item or deselecting a previously selected item...
            if (check == CheckState.Checked)
            {
                count++;    // New item selected
            }
            else
            {
                // Any NewValue other than Checked counts as a removal. The guard keeps the count
                // from dropping below zero.
                if (count > 0)
                {
                    count--;    // Previously selected item deselected
                }
            }

            //...update the category description of the control
            if (this.commandList == this.gearArcPwrCtrl)
                this.UpdateRadioButtonArcPwrCtrlText(count);
            else if (this.commandList == this.gearConfig)
                this.UpdateRadioGearConfigText(count);
            else if (this.commandList == this.gearQuery)
                this.UpdateRadioGearQueryText(count);
            else if (this.commandList == this.gearDeviceType)
                this.UpdateRadioDeviceTypText(count);
            else if (this.commandList == this.gearSpecial)
                this.UpdateRadioGearSpecialText(count);
            else if (this.commandList == this.syrovioSpecific)
                this.UpdateRadioSyrovioSpecificText(count);
            else if (this.commandList == this.syrovioCoupler)
                this.UpdateRadioSyrovioCouplerText(count);
                
        }

        /// <summary>
        /// Counts how many items of one category are present in filter.Command, matched through
        /// ArrayList.Contains. A null list, meaning FilterInit has not run yet, gives 0.
        /// </summary>
        private int CalculateSelectedItemCount(ArrayList parCategoryList)
        {
            int count = 0;

            if (parCategoryList != null)
            {
                for (int i = 0; i < parCategoryList.Count; i++)
                {
                    if (this.filter.Command.Contains(parCategoryList[i]))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// A count of 0 shows the plain resource label; any other count is appended in parentheses,
        /// so 5 gives the label followed by " (5)". The other UpdateRadio…Text methods below follow
        /// the same rule for their own radio and resource key.
        /// </summary>
        private void UpdateRadioButtonArcPwrCtrlText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_ArcPwrCtrlCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonArcPwrCtrl.Text = labelText;
            }
            else
            {
                this.radioButtonArcPwrCtrl.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        private void UpdateRadioGearConfigText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_ConfigCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonGearConfig.Text = labelText;
            }
            else
            {
                this.radioButtonGearConfig.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        private void UpdateRadioGearQueryText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_QueryCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonGearQuery.Text = labelText;
            }
            else
            {
                this.radioButtonGearQuery.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        private void UpdateRadioDeviceTypText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_DeviceTypeCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonDeviceTyp.Text = labelText;
            }
            else
            {
                this.radioButtonDeviceTyp.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        private void UpdateRadioGearSpecialText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_SpecialCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonGearSpecial.Text = labelText;
            }
            else
            {
                this.radioButtonGearSpecial.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        private void UpdateRadioSyrovioSpecificText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_SyrovioCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonSyrovioSpecific.Text = labelText;
            }
            else
            {
                this.radioButtonSyrovioSpecific.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        private void UpdateRadioSyrovioCouplerText(int parCount)
        {
            string labelText = Common.Resource.GetString("IDS_SyrovioCouplerCmd");
            if (parCount == 0) //no item selected
            {
                this.radioButtonSyrovioCoupler.Text = labelText;
            }
            else
            {
                this.radioButtonSyrovioCoupler.Text = labelText + " (" + parCount.ToString() + ")";
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// List index i is labelled startCounting + i. With StartCounting true, the addresses read
        /// "1" to "64" and the groups "1" to "16".
        /// </summary>
        private void FillAddressFilterLists()
        {
            for (int i = 0; i < addressMaxCount; i++)
            {
                this.chkdListBoxAddress.Items.Add((this.startCounting + i).ToString());
            }

            for (int j = 0; j < groupMaxCount; j++)
            {
                this.chkdListBoxGroup.Items.Add((this.startCounting + j).ToString());
            }
        }

        /// <summary>
        /// Fills all 13 category lists. The same group value, such as Configuration, Query or
        /// Special, gives different lists for the gear and device sides because of the frame type
        /// passed with it.
        /// </summary>
        private void FillCommandFilterLists()
        {
            this.gearArcPwrCtrl = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.ArcPowerControl, ForwardFrameType.DaliTwoByte);
            this.gearConfig = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Configuration, ForwardFrameType.DaliTwoByte);
            this.gearQuery = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Query, ForwardFrameType.DaliTwoByte);
            this.gearDeviceType = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.DeviceType, ForwardFrameType.DaliTwoByte);
            this.gearSpecial = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Special, ForwardFrameType.DaliTwoByte);

            this.deviceEvent = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Event, ForwardFrameType.DaliThreeByte);
            this.deviceControl = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Control, ForwardFrameType.DaliThreeByte);
            this.deviceConfig = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Configuration, ForwardFrameType.DaliThreeByte);
            this.deviceQuery = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Query, ForwardFrameType.DaliThreeByte);
            this.deviceExchange = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Exchange, ForwardFrameType.DaliThreeByte);
            this.deviceSpecial = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Special, ForwardFrameType.DaliThreeByte);

            this.syrovioCoupler = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Coupler, ForwardFrameType.DaliThreeByte);
            // The only list requested with the Syrovio frame type; the coupler list above uses the
            // three-byte frame type.
            this.syrovioSpecific = DaliItemDescriptionCenter.GetDescriptionByGroup(TypeCmdGroup.Syrovio, ForwardFrameType.Syrovio);
        }

        /// <summary>
        /// Writes all 64 address and 16 group states whether or not the address filter is on. It
        /// needs the list boxes filled by FilterInit, because GetItemChecked throws for an index
        /// past the end of the list.
        /// </summary>
        private void RecoverAddressFilter()
        {
            filter.FilterAddressByte = this.checkBoxAddressFilter.Checked;
            filter.Broadcast = this.checkBoxAddessBroadcast.Checked;
            filter.Special = this.checkBoxAddessSpecial.Checked;

            for (int i = 0; i < addressMaxCount; i++)
            {
                filter.Address[i] = this.chkdListBoxAddress.GetItemChecked(i);
            }

            for (int j = 0; j < groupMaxCount; j++)
            {
                filter.Group[j] = this.chkdListBoxGroup.GetItemChecked(j);
            }
        }

        /// <summary>
        /// Saves check states for one category only and leaves commands from other categories in
        /// filter.Command untouched. List box index i must match cmdList[i], which holds because
        /// the radio handlers add items in list order.
        /// </summary>
        private void RecoverCmdFilter(ArrayList cmdList)
        {
            if (cmdList != null)
            {
                // Inside the null check, so FilterCommand is not updated from the checkbox while
                // no category has been shown yet.
                filter.FilterCommand = this.checkBoxCmdFilter.Checked;

                for (int i = 0; i < cmdList.Count; i++)
                {
                    if (this.chkdListBoxCmd.GetItemChecked(i))
                    {
                        // The Contains checks keep filter.Command free of duplicates, and make
                        // saving the same category twice give the same result.
                        if (!filter.Command.Contains(cmdList[i]))
                        {
                            filter.Command.Add(cmdList[i]);
                        }
                    }
                    else
                    {
                        if (filter.Command.Contains(cmdList[i]))
                        {
                            filter.Command.Remove(cmdList[i]);
                        }
                    }

                }
            }
        }

        private void RecoverPortFilter()
        {
            filter.FilterPort = this.checkBoxPortFilter.Checked;

            // Packs the four port boxes into bits 0 to 3: A = 0x01, B = 0x02, C = 0x04, D = 0x08.
            // For example, A and C checked give 0x05.
            int bitMap = 0;
            if (checkBox_PortA.Checked)
            {
                bitMap |= 0x01;
            }
            if (checkBox_PortB.Checked)
            {
                bitMap |= 0x02;
            }
            if (checkBox_PortC.Checked)
            {
                bitMap |= 0x04;
            }
            if (checkBox_PortD.Checked)
            {
                bitMap |= 0x08;
            }

            filter.FilterPortBitMap = bitMap;
        }

        /// <summary>
        /// Both times are parsed from the text boxes each time this runs, even while the time
        /// filter is off.
        /// </summary>
        private void RecoverTimeFilter()
        {
            filter.FilterTime = this.checkBox_TimeFilter.Checked;
            filter.FilterTimeBegin = Common.StringUtil.TimeStringToDateTime(this.textBox_TimeFrom.Text);
            filter.FilterTimeEnd = Common.StringUtil.TimeStringToDateTime(this.textBox_TimeUntil.Text);
        }

        /// <summary>
        /// Assigning Checked raises CheckedChanged whenever the value changes, so the section
        /// handlers above can run in the middle of this method. Some of them call UpdateFilter or a
        /// Recover method in turn.
        /// </summary>
        private void UpdateFilter()
        {
            this.checkBoxAddressFilter.Checked = filter.FilterAddressByte;
            // With the address filter off, the address and group lists are left as they are, not
            // cleared, and only the group box is disabled.
            if (filter.FilterAddressByte == true)
            {
                this.checkBoxAddessBroadcast.Checked = filter.Broadcast;
                this.checkBoxAddessSpecial.Checked = filter.Special;

                for (int i = 0; i < addressMaxCount; i++)
                {
                    this.chkdListBoxAddress.SetItemChecked(i, filter.Address[i]);
                }

                for (int j = 0; j < groupMaxCount; j++)
                {
                    this.chkdListBoxGroup.SetItemChecked(j, filter.Group[j]);
                }
            }
            else
            {
                this.groupBoxAddressFilter.Enabled = false;
            }

            this.checkBoxCmdFilter.Checked = filter.FilterCommand;
            this.groupBoxCmdFilter.Enabled = filter.FilterCommand;

            this.checkBoxPortFilter.Checked = filter.FilterPort;
            this.groupBoxPort.Enabled = filter.FilterPort;
            // Each port box is set from its bit of the bitmap: 0x01 for A, 0x02 for B, 0x04 for C
            // and 0x08 for D. For example, 0x0A checks B and D.
            this.checkBox_PortA.Checked = ((filter.FilterPortBitMap & 0x01) != 0);
            this.checkBox_PortB.Checked = ((filter.FilterPortBitMap & 0x02) != 0);
            this.checkBox_PortC.Checked = ((filter.FilterPortBitMap & 0x04) != 0);
            this.checkBox_PortD.Checked = ((filter.FilterPortBitMap & 0x08) != 0);

            this.checkBox_TimeFilter.Checked = filter.FilterTime;
            this.groupBoxTime.Enabled = filter.FilterTime;
            // ToLongTimeString follows the current culture, so the text shown matches what the
            // Leave handlers write back after parsing.
            this.textBox_TimeFrom.Text = filter.FilterTimeBegin.ToLongTimeString();
            this.textBox_TimeUntil.Text = filter.FilterTimeEnd.ToLongTimeString();

            this.checkBox_CheckAnswerAgainZero.Checked = filter.FilterAnswerNoZero;
        }

        /// <summary>
        /// Sets every item's check state from filter.Command by index. Each change raises
        /// chkdListBoxCmd_ItemCheck, which keeps the category's count label current.
        /// </summary>
        private void UpdateCmdList(ArrayList cmdList)
        {
            if (cmdList != null)
            {
                for (int i = 0; i < cmdList.Count; i++)
                {
                    if (this.filter.Command.Contains(cmdList[i]))
                    {
                        this.chkdListBoxCmd.SetItemChecked(i, true);
                    }
                    else
                    {
                        this.chkdListBoxCmd.SetItemChecked(i, false);
                    }
                }

                // Selecting index 0 and then deselecting it leaves no item highlighted after a
                // category change. The Count check avoids an out-of-range index on an empty
                // category.
                if (this.chkdListBoxCmd.Items.Count > 0)
                {
                    this.chkdListBoxCmd.SelectedIndex = 0;
                    this.chkdListBoxCmd.SetSelected(0, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes straight into the filter with no Recover step. The checkbox sits in groupBox2,
        /// which the designer hides.
        /// </summary>
        private void checkBox_CheckAnswerAgainZero_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_CheckAnswerAgainZero.Checked)
            {
                // set the filter value
                this.filter.FilterAnswerNoZero = true;
            }
            else
            {
                this.filter.FilterAnswerNoZero = false;
            }
        }

        /// <summary>
        /// Same pattern as the port filter: enabling reloads the whole panel from the filter, and
        /// disabling first saves the typed times.
        /// </summary>
        private void checkBox_TimeFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_TimeFilter.Checked)
            {
                groupBoxTime.Enabled = true;

                // set the filter value
                this.filter.FilterTime = true;
                this.UpdateFilter();
            }
            else
            {
                groupBoxTime.Enabled = false;
                this.filter.FilterTime = false;
                this.RecoverTimeFilter();
            }
        }

        /// <summary>
        /// Parses the typed text and writes it back in long time format, so the box always holds
        /// what RecoverTimeFilter will read and parse again.
        /// </summary>
        private void textBox_TimeFrom_Leave(object sender, EventArgs e)
        {
            DateTime tmpTextBox_Time = Common.StringUtil.TimeStringToDateTime(this.textBox_TimeFrom.Text);
            this.textBox_TimeFrom.Text = tmpTextBox_Time.ToLongTimeString();
        }

        private void textBox_TimeUntil_Leave(object sender, EventArgs e)
        {
            this.textBox_TimeUntil.Text = Common.StringUtil.TimeStringToDateTime(this.textBox_TimeUntil.Text).ToLongTimeString();
        }

        /// <summary>
        /// Disposes the components container if the designer created one; the child controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Texts are set to resource-key placeholders that UpdateText replaces at
        /// Load. Only some of the command radios get a CheckedChanged handler here, and the address
        /// and group lists get no ItemCheck handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxCmdFilter = new System.Windows.Forms.GroupBox();
            this.radioButtonSyrovioCoupler = new System.Windows.Forms.RadioButton();
            this.radioButtonSyrovioSpecific = new System.Windows.Forms.RadioButton();
            this.label_ControlDeviceCmd = new System.Windows.Forms.Label();
            this.label_ControlGearCmd = new System.Windows.Forms.Label();
            this.radioButtonDeviceSpecial = new System.Windows.Forms.RadioButton();
            this.radioButtonExchange = new System.Windows.Forms.RadioButton();
            this.buttonCmdNone = new System.Windows.Forms.Button();
            this.radioButtonDeviceQuery = new System.Windows.Forms.RadioButton();
            this.buttonCmdAll = new System.Windows.Forms.Button();
            this.radioButtonDeviceConfig = new System.Windows.Forms.RadioButton();
            this.chkdListBoxCmd = new System.Windows.Forms.CheckedListBox();
            this.radioButtonControl = new System.Windows.Forms.RadioButton();
            this.radioButtonGearSpecial = new System.Windows.Forms.RadioButton();
            this.radioButtonEvent = new System.Windows.Forms.RadioButton();
            this.radioButtonDeviceTyp = new System.Windows.Forms.RadioButton();
            this.radioButtonGearQuery = new System.Windows.Forms.RadioButton();
            this.radioButtonGearConfig = new System.Windows.Forms.RadioButton();
            this.radioButtonArcPwrCtrl = new System.Windows.Forms.RadioButton();
            this.checkBoxCmdFilter = new System.Windows.Forms.CheckBox();
            this.checkBoxAddressFilter = new System.Windows.Forms.CheckBox();
            this.groupBoxAddressFilter = new System.Windows.Forms.GroupBox();
            this.checkBoxAddessSpecial = new System.Windows.Forms.CheckBox();
            this.buttonGroupNone = new System.Windows.Forms.Button();
            this.buttonGroupAll = new System.Windows.Forms.Button();
            this.buttonAddressNone = new System.Windows.Forms.Button();
            this.buttonAddressAll = new System.Windows.Forms.Button();
            this.label_Group = new System.Windows.Forms.Label();
            this.chkdListBoxGroup = new System.Windows.Forms.CheckedListBox();
            this.checkBoxAddessBroadcast = new System.Windows.Forms.CheckBox();
            this.label_Address = new System.Windows.Forms.Label();
            this.chkdListBoxAddress = new System.Windows.Forms.CheckedListBox();
            this.checkBoxPortFilter = new System.Windows.Forms.CheckBox();
            this.groupBoxPort = new System.Windows.Forms.GroupBox();
            this.checkBox_PortD = new System.Windows.Forms.CheckBox();
            this.checkBox_PortC = new System.Windows.Forms.CheckBox();
            this.checkBox_PortB = new System.Windows.Forms.CheckBox();
            this.checkBox_PortA = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox_CheckAnswerAgainZero = new System.Windows.Forms.CheckBox();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_TimeFrom = new System.Windows.Forms.TextBox();
            this.textBox_TimeUntil = new System.Windows.Forms.TextBox();
            this.checkBox_TimeFilter = new System.Windows.Forms.CheckBox();
            this.groupBoxCmdFilter.SuspendLayout();
            this.groupBoxAddressFilter.SuspendLayout();
            this.groupBoxPort.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCmdFilter
            // 
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonSyrovioCoupler);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonSyrovioSpecific);
            this.groupBoxCmdFilter.Controls.Add(this.label_ControlDeviceCmd);
            this.groupBoxCmdFilter.Controls.Add(this.label_ControlGearCmd);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonDeviceSpecial);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonExchange);
            this.groupBoxCmdFilter.Controls.Add(this.buttonCmdNone);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonDeviceQuery);
            this.groupBoxCmdFilter.Controls.Add(this.buttonCmdAll);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonDeviceConfig);
            this.groupBoxCmdFilter.Controls.Add(this.chkdListBoxCmd);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonControl);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonGearSpecial);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonEvent);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonDeviceTyp);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonGearQuery);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonGearConfig);
            this.groupBoxCmdFilter.Controls.Add(this.radioButtonArcPwrCtrl);
            this.groupBoxCmdFilter.Location = new System.Drawing.Point(226, 35);
            this.groupBoxCmdFilter.Name = "groupBoxCmdFilter";
            this.groupBoxCmdFilter.Size = new System.Drawing.Size(458, 353);
            this.groupBoxCmdFilter.TabIndex = 19;
            this.groupBoxCmdFilter.TabStop = false;
            // 
            // radioButtonSyrovioCoupler
            // 
            this.radioButtonSyrovioCoupler.AutoSize = true;
            this.radioButtonSyrovioCoupler.Location = new System.Drawing.Point(247, 163);
            this.radioButtonSyrovioCoupler.Name = "radioButtonSyrovioCoupler";
            this.radioButtonSyrovioCoupler.Size = new System.Drawing.Size(136, 17);
            this.radioButtonSyrovioCoupler.TabIndex = 22;
            this.radioButtonSyrovioCoupler.TabStop = true;
            this.radioButtonSyrovioCoupler.Text = "IDS_SyrovioCouplerCmd";
            this.radioButtonSyrovioCoupler.UseVisualStyleBackColor = true;
            this.radioButtonSyrovioCoupler.CheckedChanged += new System.EventHandler(this.radioButtonSyrovioCoupler_CheckedChanged);
            // 
            // radioButtonSyrovioSpecific
            // 
            this.radioButtonSyrovioSpecific.AutoSize = true;
            this.radioButtonSyrovioSpecific.Location = new System.Drawing.Point(29, 142);
            this.radioButtonSyrovioSpecific.Name = "radioButtonSyrovioSpecific";
            this.radioButtonSyrovioSpecific.Size = new System.Drawing.Size(100, 17);
            this.radioButtonSyrovioSpecific.TabIndex = 21;
            this.radioButtonSyrovioSpecific.TabStop = true;
            this.radioButtonSyrovioSpecific.Text = "IDS_SyrovioCmd";
            this.radioButtonSyrovioSpecific.UseVisualStyleBackColor = true;
            this.radioButtonSyrovioSpecific.CheckedChanged += new System.EventHandler(this.radioButtonSyrovioSpecific_CheckedChanged);
            // 
            // label_ControlDeviceCmd
            // 
            this.label_ControlDeviceCmd.AutoSize = true;
            this.label_ControlDeviceCmd.Location = new System.Drawing.Point(226, 15);
            this.label_ControlDeviceCmd.Name = "label_ControlDeviceCmd";
            this.label_ControlDeviceCmd.Size = new System.Drawing.Size(119, 13);
            this.label_ControlDeviceCmd.TabIndex = 20;
            this.label_ControlDeviceCmd.Text = "IDS_ControlDeviceCmd";
            // 
            // label_ControlGearCmd
            // 
            this.label_ControlGearCmd.AutoSize = true;
            this.label_ControlGearCmd.Location = new System.Drawing.Point(7, 16);
            this.label_ControlGearCmd.Name = "label_ControlGearCmd";
            this.label_ControlGearCmd.Size = new System.Drawing.Size(108, 13);
            this.label_ControlGearCmd.TabIndex = 19;
            this.label_ControlGearCmd.Text = "IDS_ControlGearCmd";
            // 
            // radioButtonDeviceSpecial
            // 
            this.radioButtonDeviceSpecial.AutoSize = true;
            this.radioButtonDeviceSpecial.Location = new System.Drawing.Point(247, 142);
            this.radioButtonDeviceSpecial.Name = "radioButtonDeviceSpecial";
            this.radioButtonDeviceSpecial.Size = new System.Drawing.Size(105, 17);
            this.radioButtonDeviceSpecial.TabIndex = 18;
            this.radioButtonDeviceSpecial.TabStop = true;
            this.radioButtonDeviceSpecial.Text = "IDS_SpecialCmd";
            this.radioButtonDeviceSpecial.UseVisualStyleBackColor = true;
            // 
            // radioButtonExchange
            // 
            this.radioButtonExchange.AutoSize = true;
            this.radioButtonExchange.Location = new System.Drawing.Point(247, 121);
            this.radioButtonExchange.Name = "radioButtonExchange";
            this.radioButtonExchange.Size = new System.Drawing.Size(118, 17);
            this.radioButtonExchange.TabIndex = 4;
            this.radioButtonExchange.TabStop = true;
            this.radioButtonExchange.Text = "IDS_ExchangeCmd";
            this.radioButtonExchange.UseVisualStyleBackColor = true;
            // 
            // buttonCmdNone
            // 
            this.buttonCmdNone.Location = new System.Drawing.Point(19, 284);
            this.buttonCmdNone.Name = "buttonCmdNone";
            this.buttonCmdNone.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdNone.TabIndex = 17;
            this.buttonCmdNone.Text = "IDS_none";
            this.buttonCmdNone.UseVisualStyleBackColor = true;
            this.buttonCmdNone.Click += new System.EventHandler(this.buttonCmdNone_Click);
            // 
            // radioButtonDeviceQuery
            // 
            this.radioButtonDeviceQuery.AutoSize = true;
            this.radioButtonDeviceQuery.Location = new System.Drawing.Point(247, 100);
            this.radioButtonDeviceQuery.Name = "radioButtonDeviceQuery";
            this.radioButtonDeviceQuery.Size = new System.Drawing.Size(98, 17);
            this.radioButtonDeviceQuery.TabIndex = 3;
            this.radioButtonDeviceQuery.TabStop = true;
            this.radioButtonDeviceQuery.Text = "IDS_QueryCmd";
            this.radioButtonDeviceQuery.UseVisualStyleBackColor = true;
            // 
            // buttonCmdAll
            // 
            this.buttonCmdAll.Location = new System.Drawing.Point(19, 255);
            this.buttonCmdAll.Name = "buttonCmdAll";
            this.buttonCmdAll.Size = new System.Drawing.Size(75, 23);
            this.buttonCmdAll.TabIndex = 16;
            this.buttonCmdAll.Text = "IDS_All";
            this.buttonCmdAll.UseVisualStyleBackColor = true;
            this.buttonCmdAll.Click += new System.EventHandler(this.buttonCmdAll_Click);
            // 
            // radioButtonDeviceConfig
            // 
            this.radioButtonDeviceConfig.AutoSize = true;
            this.radioButtonDeviceConfig.Location = new System.Drawing.Point(247, 79);
            this.radioButtonDeviceConfig.Name = "radioButtonDeviceConfig";
            this.radioButtonDeviceConfig.Size = new System.Drawing.Size(100, 17);
            this.radioButtonDeviceConfig.TabIndex = 2;
            this.radioButtonDeviceConfig.TabStop = true;
            this.radioButtonDeviceConfig.Text = "IDS_ConfigCmd";
            this.radioButtonDeviceConfig.UseVisualStyleBackColor = true;
            // 
            // chkdListBoxCmd
            // 
            this.chkdListBoxCmd.CheckOnClick = true;
            this.chkdListBoxCmd.FormattingEnabled = true;
            this.chkdListBoxCmd.Location = new System.Drawing.Point(108, 191);
            this.chkdListBoxCmd.Name = "chkdListBoxCmd";
            this.chkdListBoxCmd.Size = new System.Drawing.Size(340, 154);
            this.chkdListBoxCmd.TabIndex = 5;
            this.chkdListBoxCmd.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkdListBoxCmd_ItemCheck);
            // 
            // radioButtonControl
            // 
            this.radioButtonControl.AutoSize = true;
            this.radioButtonControl.Location = new System.Drawing.Point(247, 58);
            this.radioButtonControl.Name = "radioButtonControl";
            this.radioButtonControl.Size = new System.Drawing.Size(103, 17);
            this.radioButtonControl.TabIndex = 1;
            this.radioButtonControl.TabStop = true;
            this.radioButtonControl.Text = "IDS_ControlCmd";
            this.radioButtonControl.UseVisualStyleBackColor = true;
            this.radioButtonControl.CheckedChanged += new System.EventHandler(this.radioButtonControl_CheckedChanged);
            // 
            // radioButtonGearSpecial
            // 
            this.radioButtonGearSpecial.AutoSize = true;
            this.radioButtonGearSpecial.Location = new System.Drawing.Point(29, 121);
            this.radioButtonGearSpecial.Name = "radioButtonGearSpecial";
            this.radioButtonGearSpecial.Size = new System.Drawing.Size(105, 17);
            this.radioButtonGearSpecial.TabIndex = 4;
            this.radioButtonGearSpecial.TabStop = true;
            this.radioButtonGearSpecial.Text = "IDS_SpecialCmd";
            this.radioButtonGearSpecial.UseVisualStyleBackColor = true;
            this.radioButtonGearSpecial.CheckedChanged += new System.EventHandler(this.radioButtonGearSpecial_CheckedChanged);
            // 
            // radioButtonEvent
            // 
            this.radioButtonEvent.AutoSize = true;
            this.radioButtonEvent.Location = new System.Drawing.Point(247, 37);
            this.radioButtonEvent.Name = "radioButtonEvent";
            this.radioButtonEvent.Size = new System.Drawing.Size(98, 17);
            this.radioButtonEvent.TabIndex = 0;
            this.radioButtonEvent.TabStop = true;
            this.radioButtonEvent.Text = "IDS_EventCmd";
            this.radioButtonEvent.UseVisualStyleBackColor = true;
            this.radioButtonEvent.CheckedChanged += new System.EventHandler(this.radioButtonEvent_CheckedChanged);
            // 
            // radioButtonDeviceTyp
            // 
            this.radioButtonDeviceTyp.AutoSize = true;
            this.radioButtonDeviceTyp.Location = new System.Drawing.Point(29, 100);
            this.radioButtonDeviceTyp.Name = "radioButtonDeviceTyp";
            this.radioButtonDeviceTyp.Size = new System.Drawing.Size(128, 17);
            this.radioButtonDeviceTyp.TabIndex = 3;
            this.radioButtonDeviceTyp.TabStop = true;
            this.radioButtonDeviceTyp.Text = "IDS_DeviceTypeCmd";
            this.radioButtonDeviceTyp.UseVisualStyleBackColor = true;
            this.radioButtonDeviceTyp.CheckedChanged += new System.EventHandler(this.radioButtonDeviceTyp_CheckedChanged);
            // 
            // radioButtonGearQuery
            // 
            this.radioButtonGearQuery.AutoSize = true;
            this.radioButtonGearQuery.Location = new System.Drawing.Point(29, 79);
            this.radioButtonGearQuery.Name = "radioButtonGearQuery";
            this.radioButtonGearQuery.Size = new System.Drawing.Size(98, 17);
            this.radioButtonGearQuery.TabIndex = 2;
            this.radioButtonGearQuery.TabStop = true;
            this.radioButtonGearQuery.Text = "IDS_QueryCmd";
            this.radioButtonGearQuery.UseVisualStyleBackColor = true;
            this.radioButtonGearQuery.CheckedChanged += new System.EventHandler(this.radioButtonGearQuery_CheckedChanged);
            // 
            // radioButtonGearConfig
            // 
            this.radioButtonGearConfig.AutoSize = true;
            this.radioButtonGearConfig.Location = new System.Drawing.Point(29, 58);
            this.radioButtonGearConfig.Name = "radioButtonGearConfig";
            this.radioButtonGearConfig.Size = new System.Drawing.Size(100, 17);
            this.radioButtonGearConfig.TabIndex = 1;
            this.radioButtonGearConfig.TabStop = true;
            this.radioButtonGearConfig.Text = "IDS_ConfigCmd";
            this.radioButtonGearConfig.UseVisualStyleBackColor = true;
            this.radioButtonGearConfig.CheckedChanged += new System.EventHandler(this.radioButtonGearConfig_CheckedChanged);
            // 
            // radioButtonArcPwrCtrl
            // 
            this.radioButtonArcPwrCtrl.AutoSize = true;
            this.radioButtonArcPwrCtrl.Location = new System.Drawing.Point(29, 37);
            this.radioButtonArcPwrCtrl.Name = "radioButtonArcPwrCtrl";
            this.radioButtonArcPwrCtrl.Size = new System.Drawing.Size(119, 17);
            this.radioButtonArcPwrCtrl.TabIndex = 0;
            this.radioButtonArcPwrCtrl.TabStop = true;
            this.radioButtonArcPwrCtrl.Text = "IDS_ArcPwrCtrlCmd";
            this.radioButtonArcPwrCtrl.UseVisualStyleBackColor = true;
            this.radioButtonArcPwrCtrl.CheckedChanged += new System.EventHandler(this.radioButtonArcPwrCtrl_CheckedChanged);
            // 
            // checkBoxCmdFilter
            // 
            this.checkBoxCmdFilter.AutoSize = true;
            this.checkBoxCmdFilter.Location = new System.Drawing.Point(226, 12);
            this.checkBoxCmdFilter.Name = "checkBoxCmdFilter";
            this.checkBoxCmdFilter.Size = new System.Drawing.Size(119, 17);
            this.checkBoxCmdFilter.TabIndex = 18;
            this.checkBoxCmdFilter.Text = "IDS_CommandFilter";
            this.checkBoxCmdFilter.UseVisualStyleBackColor = true;
            this.checkBoxCmdFilter.CheckedChanged += new System.EventHandler(this.checkBoxCmdFilter_CheckedChanged);
            // 
            // checkBoxAddressFilter
            // 
            this.checkBoxAddressFilter.AutoSize = true;
            this.checkBoxAddressFilter.Location = new System.Drawing.Point(11, 12);
            this.checkBoxAddressFilter.Name = "checkBoxAddressFilter";
            this.checkBoxAddressFilter.Size = new System.Drawing.Size(110, 17);
            this.checkBoxAddressFilter.TabIndex = 17;
            this.checkBoxAddressFilter.Text = "IDS_AddressFilter";
            this.checkBoxAddressFilter.UseVisualStyleBackColor = true;
            this.checkBoxAddressFilter.CheckedChanged += new System.EventHandler(this.checkBoxAddressFilter_CheckedChanged);
            // 
            // groupBoxAddressFilter
            // 
            this.groupBoxAddressFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxAddressFilter.Controls.Add(this.checkBoxAddessSpecial);
            this.groupBoxAddressFilter.Controls.Add(this.buttonGroupNone);
            this.groupBoxAddressFilter.Controls.Add(this.buttonGroupAll);
            this.groupBoxAddressFilter.Controls.Add(this.buttonAddressNone);
            this.groupBoxAddressFilter.Controls.Add(this.buttonAddressAll);
            this.groupBoxAddressFilter.Controls.Add(this.label_Group);
            this.groupBoxAddressFilter.Controls.Add(this.chkdListBoxGroup);
            this.groupBoxAddressFilter.Controls.Add(this.checkBoxAddessBroadcast);
            this.groupBoxAddressFilter.Controls.Add(this.label_Address);
            this.groupBoxAddressFilter.Controls.Add(this.chkdListBoxAddress);
            this.groupBoxAddressFilter.Location = new System.Drawing.Point(11, 35);
            this.groupBoxAddressFilter.Name = "groupBoxAddressFilter";
            this.groupBoxAddressFilter.Size = new System.Drawing.Size(200, 353);
            this.groupBoxAddressFilter.TabIndex = 16;
            this.groupBoxAddressFilter.TabStop = false;
            // 
            // checkBoxAddessSpecial
            // 
            this.checkBoxAddessSpecial.Location = new System.Drawing.Point(5, 10);
            this.checkBoxAddessSpecial.Name = "checkBoxAddessSpecial";
            this.checkBoxAddessSpecial.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxAddessSpecial.Size = new System.Drawing.Size(119, 24);
            this.checkBoxAddessSpecial.TabIndex = 23;
            this.checkBoxAddessSpecial.Text = "IDS_Special";
            this.checkBoxAddessSpecial.UseVisualStyleBackColor = true;
            // 
            // buttonGroupNone
            // 
            this.buttonGroupNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonGroupNone.Location = new System.Drawing.Point(19, 284);
            this.buttonGroupNone.Name = "buttonGroupNone";
            this.buttonGroupNone.Size = new System.Drawing.Size(75, 23);
            this.buttonGroupNone.TabIndex = 21;
            this.buttonGroupNone.Text = "IDS_none";
            this.buttonGroupNone.UseVisualStyleBackColor = true;
            this.buttonGroupNone.Click += new System.EventHandler(this.buttonGroupNone_Click);
            // 
            // buttonGroupAll
            // 
            this.buttonGroupAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonGroupAll.Location = new System.Drawing.Point(19, 255);
            this.buttonGroupAll.Name = "buttonGroupAll";
            this.buttonGroupAll.Size = new System.Drawing.Size(75, 23);
            this.buttonGroupAll.TabIndex = 20;
            this.buttonGroupAll.Text = "IDS_All";
            this.buttonGroupAll.UseVisualStyleBackColor = true;
            this.buttonGroupAll.Click += new System.EventHandler(this.buttonGroupAll_Click);
            // 
            // buttonAddressNone
            // 
            this.buttonAddressNone.Location = new System.Drawing.Point(19, 129);
            this.buttonAddressNone.Name = "buttonAddressNone";
            this.buttonAddressNone.Size = new System.Drawing.Size(75, 23);
            this.buttonAddressNone.TabIndex = 19;
            this.buttonAddressNone.Text = "IDS_none";
            this.buttonAddressNone.UseVisualStyleBackColor = true;
            this.buttonAddressNone.Click += new System.EventHandler(this.buttonAddressNone_Click);
            // 
            // buttonAddressAll
            // 
            this.buttonAddressAll.Location = new System.Drawing.Point(19, 100);
            this.buttonAddressAll.Name = "buttonAddressAll";
            this.buttonAddressAll.Size = new System.Drawing.Size(75, 23);
            this.buttonAddressAll.TabIndex = 18;
            this.buttonAddressAll.Text = "IDS_All";
            this.buttonAddressAll.UseVisualStyleBackColor = true;
            this.buttonAddressAll.Click += new System.EventHandler(this.buttonAddressAll_Click);
            // 
            // label_Group
            // 
            this.label_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Group.Location = new System.Drawing.Point(11, 221);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(91, 17);
            this.label_Group.TabIndex = 11;
            this.label_Group.Text = "IDS_Group";
            this.label_Group.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkdListBoxGroup
            // 
            this.chkdListBoxGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkdListBoxGroup.CheckOnClick = true;
            this.chkdListBoxGroup.FormattingEnabled = true;
            this.chkdListBoxGroup.Location = new System.Drawing.Point(108, 221);
            this.chkdListBoxGroup.Name = "chkdListBoxGroup";
            this.chkdListBoxGroup.Size = new System.Drawing.Size(79, 124);
            this.chkdListBoxGroup.TabIndex = 10;
            // 
            // checkBoxAddessBroadcast
            // 
            this.checkBoxAddessBroadcast.Location = new System.Drawing.Point(5, 35);
            this.checkBoxAddessBroadcast.Name = "checkBoxAddessBroadcast";
            this.checkBoxAddessBroadcast.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxAddessBroadcast.Size = new System.Drawing.Size(119, 22);
            this.checkBoxAddessBroadcast.TabIndex = 3;
            this.checkBoxAddessBroadcast.Text = "IDS_Broadcast";
            this.checkBoxAddessBroadcast.UseVisualStyleBackColor = true;
            // 
            // label_Address
            // 
            this.label_Address.Location = new System.Drawing.Point(11, 62);
            this.label_Address.Name = "label_Address";
            this.label_Address.Size = new System.Drawing.Size(91, 13);
            this.label_Address.TabIndex = 1;
            this.label_Address.Text = "IDS_Address";
            this.label_Address.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkdListBoxAddress
            // 
            this.chkdListBoxAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chkdListBoxAddress.CheckOnClick = true;
            this.chkdListBoxAddress.FormattingEnabled = true;
            this.chkdListBoxAddress.Location = new System.Drawing.Point(108, 62);
            this.chkdListBoxAddress.Name = "chkdListBoxAddress";
            this.chkdListBoxAddress.Size = new System.Drawing.Size(79, 139);
            this.chkdListBoxAddress.TabIndex = 0;
            // 
            // checkBoxPortFilter
            // 
            this.checkBoxPortFilter.AutoSize = true;
            this.checkBoxPortFilter.Location = new System.Drawing.Point(867, 12);
            this.checkBoxPortFilter.Name = "checkBoxPortFilter";
            this.checkBoxPortFilter.Size = new System.Drawing.Size(91, 17);
            this.checkBoxPortFilter.TabIndex = 20;
            this.checkBoxPortFilter.Text = "IDS_PortFilter";
            this.checkBoxPortFilter.UseVisualStyleBackColor = true;
            this.checkBoxPortFilter.CheckedChanged += new System.EventHandler(this.checkBoxPortFilter_CheckedChanged);
            // 
            // groupBoxPort
            // 
            this.groupBoxPort.Controls.Add(this.checkBox_PortD);
            this.groupBoxPort.Controls.Add(this.checkBox_PortC);
            this.groupBoxPort.Controls.Add(this.checkBox_PortB);
            this.groupBoxPort.Controls.Add(this.checkBox_PortA);
            this.groupBoxPort.Location = new System.Drawing.Point(867, 35);
            this.groupBoxPort.Name = "groupBoxPort";
            this.groupBoxPort.Size = new System.Drawing.Size(92, 353);
            this.groupBoxPort.TabIndex = 21;
            this.groupBoxPort.TabStop = false;
            // 
            // checkBox_PortD
            // 
            this.checkBox_PortD.Location = new System.Drawing.Point(16, 84);
            this.checkBox_PortD.Name = "checkBox_PortD";
            this.checkBox_PortD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_PortD.Size = new System.Drawing.Size(39, 24);
            this.checkBox_PortD.TabIndex = 28;
            this.checkBox_PortD.Text = "D";
            this.checkBox_PortD.UseVisualStyleBackColor = true;
            // 
            // checkBox_PortC
            // 
            this.checkBox_PortC.Location = new System.Drawing.Point(16, 60);
            this.checkBox_PortC.Name = "checkBox_PortC";
            this.checkBox_PortC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_PortC.Size = new System.Drawing.Size(39, 24);
            this.checkBox_PortC.TabIndex = 27;
            this.checkBox_PortC.Text = "C";
            this.checkBox_PortC.UseVisualStyleBackColor = true;
            // 
            // checkBox_PortB
            // 
            this.checkBox_PortB.Location = new System.Drawing.Point(16, 36);
            this.checkBox_PortB.Name = "checkBox_PortB";
            this.checkBox_PortB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_PortB.Size = new System.Drawing.Size(39, 24);
            this.checkBox_PortB.TabIndex = 26;
            this.checkBox_PortB.Text = "B";
            this.checkBox_PortB.UseVisualStyleBackColor = true;
            // 
            // checkBox_PortA
            // 
            this.checkBox_PortA.Location = new System.Drawing.Point(16, 12);
            this.checkBox_PortA.Name = "checkBox_PortA";
            this.checkBox_PortA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_PortA.Size = new System.Drawing.Size(39, 24);
            this.checkBox_PortA.TabIndex = 25;
            this.checkBox_PortA.Text = "A";
            this.checkBox_PortA.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.checkBox_CheckAnswerAgainZero);
            this.groupBox2.Location = new System.Drawing.Point(984, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(160, 348);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(16, 84);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(39, 24);
            this.checkBox2.TabIndex = 28;
            this.checkBox2.Text = "D";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(16, 60);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(39, 24);
            this.checkBox3.TabIndex = 27;
            this.checkBox3.Text = "C";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(16, 36);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox4.Size = new System.Drawing.Size(39, 24);
            this.checkBox4.TabIndex = 26;
            this.checkBox4.Text = "B";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Visible = false;
            // 
            // checkBox_CheckAnswerAgainZero
            // 
            this.checkBox_CheckAnswerAgainZero.Location = new System.Drawing.Point(16, 8);
            this.checkBox_CheckAnswerAgainZero.Name = "checkBox_CheckAnswerAgainZero";
            this.checkBox_CheckAnswerAgainZero.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox_CheckAnswerAgainZero.Size = new System.Drawing.Size(127, 24);
            this.checkBox_CheckAnswerAgainZero.TabIndex = 25;
            this.checkBox_CheckAnswerAgainZero.Text = "Cheeck Answer > 0";
            this.checkBox_CheckAnswerAgainZero.UseVisualStyleBackColor = true;
            this.checkBox_CheckAnswerAgainZero.CheckedChanged += new System.EventHandler(this.checkBox_CheckAnswerAgainZero_CheckedChanged);
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.label2);
            this.groupBoxTime.Controls.Add(this.label1);
            this.groupBoxTime.Controls.Add(this.textBox_TimeFrom);
            this.groupBoxTime.Controls.Add(this.textBox_TimeUntil);
            this.groupBoxTime.Location = new System.Drawing.Point(694, 35);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(160, 353);
            this.groupBoxTime.TabIndex = 23;
            this.groupBoxTime.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 304;
            this.label2.Text = "until::";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 303;
            this.label1.Text = "Range from:";
            // 
            // textBox_TimeFrom
            // 
            this.textBox_TimeFrom.Location = new System.Drawing.Point(19, 38);
            this.textBox_TimeFrom.Name = "textBox_TimeFrom";
            this.textBox_TimeFrom.Size = new System.Drawing.Size(92, 20);
            this.textBox_TimeFrom.TabIndex = 302;
            this.textBox_TimeFrom.Leave += new System.EventHandler(this.textBox_TimeFrom_Leave);
            // 
            // textBox_TimeUntil
            // 
            this.textBox_TimeUntil.Location = new System.Drawing.Point(19, 96);
            this.textBox_TimeUntil.Name = "textBox_TimeUntil";
            this.textBox_TimeUntil.Size = new System.Drawing.Size(92, 20);
            this.textBox_TimeUntil.TabIndex = 301;
            this.textBox_TimeUntil.Leave += new System.EventHandler(this.textBox_TimeUntil_Leave);
            // 
            // checkBox_TimeFilter
            // 
            this.checkBox_TimeFilter.AutoSize = true;
            this.checkBox_TimeFilter.Location = new System.Drawing.Point(694, 12);
            this.checkBox_TimeFilter.Name = "checkBox_TimeFilter";
            this.checkBox_TimeFilter.Size = new System.Drawing.Size(74, 17);
            this.checkBox_TimeFilter.TabIndex = 24;
            this.checkBox_TimeFilter.Text = "Time Filter";
            this.checkBox_TimeFilter.UseVisualStyleBackColor = true;
            this.checkBox_TimeFilter.CheckedChanged += new System.EventHandler(this.checkBox_TimeFilter_CheckedChanged);
            // 
            // SpyFilterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.checkBox_TimeFilter);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxPort);
            this.Controls.Add(this.checkBoxPortFilter);
            this.Controls.Add(this.groupBoxCmdFilter);
            this.Controls.Add(this.checkBoxCmdFilter);
            this.Controls.Add(this.checkBoxAddressFilter);
            this.Controls.Add(this.groupBoxAddressFilter);
            this.Name = "SpyFilterControl";
            this.Size = new System.Drawing.Size(1130, 400);
            this.Load += new System.EventHandler(this.SpyFilterControl_Load);
            this.groupBoxCmdFilter.ResumeLayout(false);
            this.groupBoxCmdFilter.PerformLayout();
            this.groupBoxAddressFilter.ResumeLayout(false);
            this.groupBoxPort.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
