/*
 * Walks the user through the merge items of a container, one page per item, and shows for each a
 * list of replace items on the left and unused devices on the right. The user pairs the selected
 * unused device with the selected replace item, or undoes a pairing, and UpdateButtonEnable
 * decides which of these buttons are enabled. The byte filterValue is shared by both list filters
 * and narrows them by device type on input-channel pages. SetData must run before the form loads,
 * because Load opens the first page only when a non-empty container is present. On the last page
 * Ok calls DoMerge on the container. When the form closes, it resumes or reloads the unit if the
 * unit was playing and a gear was highlighted through the gear search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

using DaliControlGear;
using DeviceMerge;

namespace DeviceMerge.Forms
{
	public class DeviceMergeForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private Common.Controls.TextOutControl textOutControl;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;

        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Check;
        private System.Windows.Forms.Button btn_SetOk;
        private Common.Controls.ProgressControl progressControl;
        private BaseListControl baseListControl_Replace;
        private BaseListControl baseListControl_Unused;
        private Button btn_Replace;
        private Button btn_Unused;
        private DataItemDiscriptorList dataItemList_Replace_Gear;
        private DataItemDiscriptorList dataItemList_Replace_Coupler;
        private DataItemDiscriptorList dataItemList_Unused;
        private Button btn_Select;

        /// <summary>
        /// Set by SetData and may stay null; it supplies the play state, the gear search element
        /// and the change manager used when closing.
        /// </summary>
        DaliUnit_BaseExtended daliUnit;

        /// <summary>
        /// Stays null until SetData; Load and the page navigation read Count from it.
        /// </summary>
        DeviceMergeItemContainer deviceMergeItemContainer = null;
        private ComboBox comboBox_TypeFilter;
        private Label label74;
        private Button btn_ReplaceCoupler;
        private Button btn_UnusedCoupler;
        private Label label_Type;

        /// <summary>
        /// The page currently shown; the coupler buttons and the coupler check act through this
        /// item.
        /// </summary>
        private DeviceMergeItem actualMergeItem = null;

        /// <summary>
        /// 0xff means no type filter; any other value must equal deviceTitel.deviceType.Wert for an
        /// entry to pass either list filter. UpdateTypeFilter resets it on every page change.
        /// </summary>
        private byte filterValue = 0xff;
        /// <summary>
        /// Set while UpdateTypeFilter rebinds the combo box, so that the SelectedIndexChanged
        /// raised by that rebinding does not overwrite filterValue or refresh the lists.
        /// </summary>
        private bool self = false;
        private int actualIndex = 0;
        private Button btn_Back;
        /// <summary>
        /// Becomes true after the first gear highlight; from then on every selection change in the
        /// unused list repeats the highlight or clears it.
        /// </summary>
        private bool flagShow = false;
        private DeviceTitel lastSelectDevice = null;

        /// <summary>
        /// Snapshot of configurationBinary.play taken in SetData; together with deviceChange it
        /// decides whether FormClosing restores the unit.
        /// </summary>
        bool playState = false;
        bool deviceChange = false;

		public DeviceMergeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Builds three column-descriptor lists: gear pages use original and replacement, and
        /// coupler pages add replaceCouplerFlag between them. SetDeviceMergeItem later swaps the
        /// replace list between the two layouts.
        /// </summary>
        private void MakeForm_Load(object sender, EventArgs e)
        {
            #region DataItemList
            dataItemList_Replace_Gear = new DataItemDiscriptorList();
            dataItemList_Replace_Gear.AddItem(new DataItemDiscriptor("originalDevice", 250));
            dataItemList_Replace_Gear.AddItem(new DataItemDiscriptor("replaceDevice", 250));

            dataItemList_Replace_Coupler = new DataItemDiscriptorList();
            dataItemList_Replace_Coupler.AddItem(new DataItemDiscriptor("originalDevice", 250));
            dataItemList_Replace_Coupler.AddItem(new DataItemDiscriptor("replaceCouplerFlag", 50));
            dataItemList_Replace_Coupler.AddItem(new DataItemDiscriptor("replaceDevice", 250));

            baseListControl_Replace.AddShownXmlName("ReplaceItem");
            baseListControl_Replace.DataItemList= dataItemList_Replace_Gear;
            baseListControl_Replace.SetFilter(new FilterActionHandler(BaseListControl_Replace_Filter));

            dataItemList_Unused = new DataItemDiscriptorList();
            dataItemList_Unused.AddItem(new DataItemDiscriptor("unusedDevice", 250));

            baseListControl_Unused.DataItemList = dataItemList_Unused;
            baseListControl_Unused.SetFilter(new FilterActionHandler(BaseListControl_Unused_Filter));
            #endregion

            // Without SetData or with an empty container no page is selected, and both lists keep
            // no container.
            if (deviceMergeItemContainer != null && deviceMergeItemContainer.Count > 0)
            { 
                SelectMergeItem(0);
            }
        }

        /// <summary>
        /// Runs on every close, including Cancel, because both buttons call Close. If the change
        /// manager allows a revert, GoOn is used; otherwise the binary configuration is read and
        /// started only when the unit is online, has line voltage and is not already playing.
        /// </summary>
        private void DeviceMergeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (deviceChange && playState)
            {
                // Wiederherstellung mit dem letzten Programmstand ist möglich
                ConfigurationChangeManger confChangeManger = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (confChangeManger != null)
                {
                    if (confChangeManger.RevertPossible.Wert)
                    {
                        confChangeManger.GoOn(null, 0, null, null);
                    }
                    else
                    {
                        // Neu laden
                        if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert && !daliUnit.configurationBinary.play.Wert)
                        { 
                            daliUnit.configurationBinary.ReadAndStart(daliUnit.adapter, null);
                        }
                    }
                }
            }
        }

        #region public SetData(...)
        /// <summary>
        /// Stores the references only; playState is read once here, so a later change of the play
        /// state is not seen by FormClosing.
        /// </summary>
        public void SetData(DaliUnit_BaseExtended parDaliUnit, DeviceMergeItemContainer parDeviceMergeItemContainer)
        {
            daliUnit = parDaliUnit;
            deviceMergeItemContainer = parDeviceMergeItemContainer;
            if (daliUnit != null)
            {
                playState = daliUnit.configurationBinary.play.Wert;
            }
        }
        #endregion public SetData(...)

        /// <summary>
        /// The filter is reset first, so the lists that SetContainer fills are shown unfiltered.
        /// The column layout is switched only for ControlGear and InputChannel; any other class
        /// keeps the previous layout. The buttons are recomputed at the end because the selections
        /// belong to the new containers.
        /// </summary>
        private void SetDeviceMergeItem(DeviceMergeItem parMergeItem)
        {
            actualMergeItem = parMergeItem;

            UpdateTypeFilter(parMergeItem);
            // Lists
            switch (parMergeItem.PropDeviceTitelClass)
            {
                case TypeDeviceTitelClass.ControlGear:
                    baseListControl_Replace.DataItemList = dataItemList_Replace_Gear;
                    break;

                case TypeDeviceTitelClass.InputChannel:
                    baseListControl_Replace.DataItemList = dataItemList_Replace_Coupler;
                    break;
            }

            baseListControl_Replace.SetContainer(parMergeItem.PropReplaceItemContainer);
            baseListControl_Unused.SetContainer(parMergeItem.PropUnusedItemContainer);

            // Anzeige Type
            switch (actualMergeItem.PropDeviceTitelClass)
            {
                case TypeDeviceTitelClass.ControlGear:
                    label_Type.Text = "Merge EVG";
                    break;

                case TypeDeviceTitelClass.InputChannel:
                    label_Type.Text = "Merge Koppler";
                    break;

                default:
                    label_Type.Text = "??";
                    break;
            }


            switch (actualMergeItem.PropDeviceTitelClass)
            {
                case TypeDeviceTitelClass.InputChannel:
                    comboBox_TypeFilter.Visible = true;
                    label74.Visible = true;
                    break;

                default:
                    comboBox_TypeFilter.Visible = false;
                    label74.Visible = false;
                    break;
            }

            UpdateButtonEnable();
        }


        #region filter
        /// <summary>
        /// Entries pass unless a filter is active and the device type differs. Entries that are not
        /// a ReplaceItem, or have no deviceTitel, always pass. Example: with filterValue 2, a
        /// device of type 1 is hidden and a device of type 2 is shown.
        /// </summary>
        private bool BaseListControl_Replace_Filter(Element element)
        {
            bool found = true;

            ReplaceItem rep = element as ReplaceItem;

            if ((rep != null) && (rep.deviceTitel != null) &&
                (filterValue != 0xff) && (filterValue != rep.deviceTitel.deviceType.Wert))
            { 
                found = false;
            }

            return found;
        }

        /// <summary>
        /// Unlike the replace filter, this one defaults to hiding the entry. Only UnusedItems that
        /// no replacement uses are shown, so an assigned device disappears from the right list and
        /// comes back after the pairing is undone.
        /// </summary>
        private bool BaseListControl_Unused_Filter(Element element)
        {
            bool found = false;

            UnusedItem unu = element as UnusedItem;

            if (unu != null)
            {
                found = unu.IsUsedByReplacement() == false;

                if (found && (filterValue != 0xff) && (filterValue != unu.deviceTitel.deviceType.Wert))
                { 
                    found = false;
                }
            }  

            
            return found;
        }
        #endregion filter

        #region updateTypeFilter
        /// <summary>
        /// Input-channel pages get "Alle" with value 255, which equals 0xff and so disables
        /// filtering, plus types 1 to 4. For other classes the list stays empty, and
        /// SetDeviceMergeItem hides the combo box.
        /// </summary>
        public void UpdateTypeFilter(DeviceMergeItem parMergeItem)
        {
            self = true;
            filterValue = 0xff;
            BoxDataList comboBoxDataList = new BoxDataList();

            switch (parMergeItem.PropDeviceTitelClass)
            {
                case TypeDeviceTitelClass.InputChannel:
                    comboBoxDataList.Add("Alle", 255);
                    filterValue = 255;
                    comboBoxDataList.Add("Taster", 1);
                    comboBoxDataList.Add("Bewegung", 2);
                    comboBoxDataList.Add("Lichtsensor", 3);
                    comboBoxDataList.Add("Encoder", 4);
                    break;
            }

            // Combo:
            comboBox_TypeFilter.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_TypeFilter.DisplayMember = Common.Controls.BoxData.DisplayMember;
            // Assigning DataSource can raise SelectedIndexChanged; the self flag around this line
            // keeps that event from acting.
            comboBox_TypeFilter.DataSource = comboBoxDataList.lst;
            self = false;
        }
        #endregion updateTypeFilter

        private void comboBox_TypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self == false)
            {
                // SelectedValue holds the int passed to BoxDataList.Add, so this cast and the byte
                // cast keep the values 1 to 4 and 255 unchanged.
                Int32 intSelectValue = (int)comboBox_TypeFilter.SelectedValue;

                filterValue = (byte)intSelectValue;

                // Both lists are refreshed so that both filters run again with the new value.
                baseListControl_Replace.UpdateList();
                baseListControl_Unused.UpdateList();
            }
        }

        /// <summary>
        /// All four pairing buttons are disabled first and then enabled again by case. A replace
        /// item that already has a replacement enables only the undo button that matches its
        /// replaceCouplerFlag. Otherwise a free unused device must be selected: the plain replace
        /// needs equal device types, and the coupler replace needs CheckReplacementCoupler, so both
        /// can be enabled at once.
        /// </summary>
        private void UpdateButtonEnable()
        {
            btn_Unused.Enabled = false;
            btn_Replace.Enabled = false;
            btn_ReplaceCoupler.Enabled = false;
            btn_UnusedCoupler.Enabled = false;

            ReplaceItem repItem = baseListControl_Replace.SelectElement as ReplaceItem;
            UnusedItem unuItem = baseListControl_Unused.SelectElement as UnusedItem;

            if (repItem != null)
            {
                if (repItem.ExistReplacement())
                {
                    if (repItem.replaceCouplerFlag.Wert == false)
                    {
                        btn_Unused.Enabled = true;
                    }
                    else
                    { 
                        btn_UnusedCoupler.Enabled = true;
                    }
                }
                else if (unuItem != null && unuItem.IsUsedByReplacement() == false)
                {
                    if (repItem.deviceTitel.deviceType.Wert == unuItem.deviceTitel.deviceType.Wert)
                    {
                        btn_Replace.Enabled = true;
                    }

                    if (actualMergeItem != null && actualMergeItem.CheckReplacementCoupler(repItem, unuItem))
                    {
                        btn_ReplaceCoupler.Enabled = true;
                    }
                }
            }
        }

        #region SelectMergeItem
        /// <summary>
        /// Select MergeItem and build the List
        /// </summary>
        /// <param name="index"></param>
        private void SelectMergeItem(int index)
        {
            // An out-of-range index leaves the current page and actualIndex unchanged, but the
            // button texts below are still updated.
            if (index < deviceMergeItemContainer.Count)
            { 
                actualIndex = index;

                DeviceMergeItem deviceMergeItem = deviceMergeItemContainer.GetElement(index) as DeviceMergeItem;
                if (deviceMergeItem != null)
                {
                    SetDeviceMergeItem(deviceMergeItem);
                }
            }

            // Example: with a Count of 3, index 2 gives "Ok" and index 1 gives "Next".
            if (index + 1 >= deviceMergeItemContainer.Count)
            {
                btn_Ok.Text = "Ok";
            }
            else
            {
                btn_Ok.Text = "Next";
            }

            if (actualIndex > 0)
            {
                btn_Back.Visible = true;
            }
            else
            {
                btn_Back.Visible = false;
            }
        }
        #endregion SelectMergeItem

        private void btn_Back_Click(object sender, EventArgs e)
        {
            if (actualIndex > 0)
            { 
                SelectMergeItem(actualIndex - 1);
            }
        }

        /// <summary>
        /// Merge data is applied only here, on the last page, for all items at once through
        /// DoMerge. Closing with OK then raises FormClosing.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (actualIndex + 1 < deviceMergeItemContainer.Count)
            {
                SelectMergeItem(actualIndex + 1);
            }
            else
            { 
                // Daten übernehmen
                if (deviceMergeItemContainer != null)
                {
                    deviceMergeItemContainer.DoMerge(null);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #region Center Event

        /// <summary>
        /// Sets btn_Ok.Enabled on the UI thread: when called from another thread, the call is
        /// marshalled through Invoke with the private delegate below.
        /// </summary>
        private void EnableOkButton()
        {
            if (btn_Ok.InvokeRequired)
            {
                TypeDlgEnableOkButton f = new TypeDlgEnableOkButton(this.DlgEnableOkButton);
                this.btn_Ok.Invoke(f);
            }
            else
            {
                btn_Ok.Enabled = true;
            }
        }
        private delegate void TypeDlgEnableOkButton();

        private void DlgEnableOkButton()
        {
            btn_Ok.Enabled = true;
        }

        #endregion Center Event

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without DoMerge; FormClosing still runs its restore check.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void baseListControl_Replace_OnSelectionChange(Element element)
        {
            UpdateButtonEnable();
        }

        /// <summary>
        /// Also keeps the device of the selected unused entry, or null when nothing is selected,
        /// for the Show button. Once flagShow is set, this keeps the gear highlight in step with
        /// the selection.
        /// </summary>
        private void baseListControl_Unused_OnSelectionChange(Element element)
        {
            UpdateButtonEnable();

            UnusedItem unuItem = element as UnusedItem;
            if (unuItem != null)
            {
                lastSelectDevice = unuItem.deviceTitel;
            }
            else
            {
                lastSelectDevice = null;
            }


            if (flagShow)
            { 
                ShowSelectUnusedDevice();
            }
        }
        #region Replace
        /// <summary>
        /// The new pairing hides the unused entry through the unused filter once the lists are
        /// refreshed, and the replace list then moves on to the next row. Unlike the other pairing
        /// handlers, this one does not call UpdateButtonEnable directly.
        /// </summary>
        private void btn_Replace_Click(object sender, EventArgs e)
        {
            ReplaceItem repItem = baseListControl_Replace.SelectElement as ReplaceItem;
            UnusedItem unuItem = baseListControl_Unused.SelectElement as UnusedItem;

            if (repItem != null && unuItem != null)
            { 
                repItem.AddReplacement(unuItem, false);
                baseListControl_Replace.UpdateList();
                baseListControl_Unused.UpdateList();
                baseListControl_Replace.SelectNextRow();
            }
        }

        /// <summary>
        /// The coupler pairing goes through the current merge item instead of the ReplaceItem,
        /// unlike the plain replace.
        /// </summary>
        private void btn_ReplaceCoupler_Click(object sender, EventArgs e)
        {
            ReplaceItem repItem = baseListControl_Replace.SelectElement as ReplaceItem;
            UnusedItem unuItem = baseListControl_Unused.SelectElement as UnusedItem;

            if (repItem != null && unuItem != null && actualMergeItem != null)
            {
                actualMergeItem.AddReplacementCoupler(repItem, unuItem);
                baseListControl_Replace.UpdateList();
                baseListControl_Unused.UpdateList();
                UpdateButtonEnable();
            }
        }

        /// <summary>
        /// After RemoveReplacement the device counts as unused again, so the refresh shows it in
        /// the right list once more.
        /// </summary>
        private void btn_Unused_Click(object sender, EventArgs e)
        {
            ReplaceItem repItem = baseListControl_Replace.SelectElement as ReplaceItem;

            if (repItem != null)
            { 
                repItem.RemoveReplacement();
                baseListControl_Replace.UpdateList();
                baseListControl_Unused.UpdateList();
                UpdateButtonEnable();
            }
        }

        /// <summary>
        /// Undoes a coupler pairing through the merge item, matching how btn_ReplaceCoupler_Click
        /// created it.
        /// </summary>
        private void btn_UnusedCoupler_Click(object sender, EventArgs e)
        {
            ReplaceItem repItem = baseListControl_Replace.SelectElement as ReplaceItem;

            if (repItem != null && actualMergeItem != null)
            {
                actualMergeItem.RemoveReplacement(repItem);
                baseListControl_Replace.UpdateList();
                baseListControl_Unused.UpdateList();
                UpdateButtonEnable();
            }
        }
        #endregion Replace

        #region Select
        private void btn_Select_Click(object sender, EventArgs e)
        {
            ShowSelectUnusedDevice();
        }

        /// <summary>
        /// Only ControlGear devices are highlighted: their ControlGear child is looked up by XML
        /// name and passed to SelectGear, which also sets flagShow and deviceChange. For other
        /// device classes nothing happens. With no device selected, an active highlight is cleared
        /// with SelectGear(null).
        /// </summary>
        private void ShowSelectUnusedDevice()
        {
            if (daliUnit != null)
            {
                ControlGearSearch controlGearSearch = daliUnit.GetElementByXmlName("ControlGearSearch") as ControlGearSearch;
                if (controlGearSearch != null)
                { 
                    if (daliUnit != null && lastSelectDevice != null)
                    {
                        if (lastSelectDevice.deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                        {
                            ControlGear cg = lastSelectDevice.UserGetElementByXmlName("ControlGear") as ControlGear;
                            controlGearSearch.SelectGear(cg);
                            flagShow = true;
                            deviceChange = true;
                        }
                    }
                    else
                    {
                        if (flagShow)
                        {
                            controlGearSearch.SelectGear(null);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The two descriptor lists created here are replaced in Load. btn_Start,
        /// btn_Check and btn_SetOk are created hidden and have no Click handler attached. Load and
        /// FormClosing are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            Common.DataItemDiscriptorList dataItemDiscriptorList2 = new Common.DataItemDiscriptorList();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Check = new System.Windows.Forms.Button();
            this.btn_SetOk = new System.Windows.Forms.Button();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_Unused = new System.Windows.Forms.Button();
            this.btn_Select = new System.Windows.Forms.Button();
            this.comboBox_TypeFilter = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.btn_ReplaceCoupler = new System.Windows.Forms.Button();
            this.btn_UnusedCoupler = new System.Windows.Forms.Button();
            this.label_Type = new System.Windows.Forms.Label();
            this.baseListControl_Unused = new Common.Controls.BaseListControl();
            this.baseListControl_Replace = new Common.Controls.BaseListControl();
            this.progressControl = new Common.Controls.ProgressControl();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.btn_Back = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(28, 500);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(104, 44);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.Location = new System.Drawing.Point(732, 504);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(104, 44);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Start.Enabled = false;
            this.btn_Start.Location = new System.Drawing.Point(520, 362);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(104, 44);
            this.btn_Start.TabIndex = 3;
            this.btn_Start.Text = "Übertragen";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Visible = false;
            // 
            // btn_Check
            // 
            this.btn_Check.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Check.Enabled = false;
            this.btn_Check.Location = new System.Drawing.Point(404, 362);
            this.btn_Check.Name = "btn_Check";
            this.btn_Check.Size = new System.Drawing.Size(104, 44);
            this.btn_Check.TabIndex = 6;
            this.btn_Check.Text = "Check";
            this.btn_Check.UseVisualStyleBackColor = true;
            this.btn_Check.Visible = false;
            // 
            // btn_SetOk
            // 
            this.btn_SetOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SetOk.Location = new System.Drawing.Point(288, 362);
            this.btn_SetOk.Name = "btn_SetOk";
            this.btn_SetOk.Size = new System.Drawing.Size(104, 44);
            this.btn_SetOk.TabIndex = 7;
            this.btn_SetOk.Text = "Set Ok";
            this.btn_SetOk.UseVisualStyleBackColor = true;
            this.btn_SetOk.Visible = false;
            // 
            // btn_Replace
            // 
            this.btn_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Replace.Location = new System.Drawing.Point(549, 50);
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.Size = new System.Drawing.Size(76, 28);
            this.btn_Replace.TabIndex = 11;
            this.btn_Replace.Text = "<<";
            this.btn_Replace.UseVisualStyleBackColor = true;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_Unused
            // 
            this.btn_Unused.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Unused.Location = new System.Drawing.Point(548, 132);
            this.btn_Unused.Name = "btn_Unused";
            this.btn_Unused.Size = new System.Drawing.Size(76, 28);
            this.btn_Unused.TabIndex = 12;
            this.btn_Unused.Text = ">>";
            this.btn_Unused.UseVisualStyleBackColor = true;
            this.btn_Unused.Click += new System.EventHandler(this.btn_Unused_Click);
            // 
            // btn_Select
            // 
            this.btn_Select.Location = new System.Drawing.Point(636, 8);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(84, 24);
            this.btn_Select.TabIndex = 13;
            this.btn_Select.Text = "Show";
            this.btn_Select.UseVisualStyleBackColor = true;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // comboBox_TypeFilter
            // 
            this.comboBox_TypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TypeFilter.FormattingEnabled = true;
            this.comboBox_TypeFilter.Location = new System.Drawing.Point(64, 12);
            this.comboBox_TypeFilter.Name = "comboBox_TypeFilter";
            this.comboBox_TypeFilter.Size = new System.Drawing.Size(84, 21);
            this.comboBox_TypeFilter.TabIndex = 289;
            this.comboBox_TypeFilter.SelectedIndexChanged += new System.EventHandler(this.comboBox_TypeFilter_SelectedIndexChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(4, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(59, 13);
            this.label74.TabIndex = 290;
            this.label74.Text = "Type-Filter:";
            // 
            // btn_ReplaceCoupler
            // 
            this.btn_ReplaceCoupler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReplaceCoupler.Location = new System.Drawing.Point(549, 84);
            this.btn_ReplaceCoupler.Name = "btn_ReplaceCoupler";
            this.btn_ReplaceCoupler.Size = new System.Drawing.Size(76, 28);
            this.btn_ReplaceCoupler.TabIndex = 291;
            this.btn_ReplaceCoupler.Text = "[-|-] << [-|-]";
            this.btn_ReplaceCoupler.UseVisualStyleBackColor = true;
            this.btn_ReplaceCoupler.Click += new System.EventHandler(this.btn_ReplaceCoupler_Click);
            // 
            // btn_UnusedCoupler
            // 
            this.btn_UnusedCoupler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_UnusedCoupler.Location = new System.Drawing.Point(549, 166);
            this.btn_UnusedCoupler.Name = "btn_UnusedCoupler";
            this.btn_UnusedCoupler.Size = new System.Drawing.Size(76, 28);
            this.btn_UnusedCoupler.TabIndex = 292;
            this.btn_UnusedCoupler.Text = "[-|-] >> [-|-]";
            this.btn_UnusedCoupler.UseVisualStyleBackColor = true;
            this.btn_UnusedCoupler.Click += new System.EventHandler(this.btn_UnusedCoupler_Click);
            // 
            // label_Type
            // 
            this.label_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Type.ForeColor = System.Drawing.Color.SeaGreen;
            this.label_Type.Location = new System.Drawing.Point(307, 514);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(301, 23);
            this.label_Type.TabIndex = 293;
            this.label_Type.Text = "Type?";
            this.label_Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // baseListControl_Unused
            // 
            this.baseListControl_Unused.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Unused.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Unused.BlockGoAutoToTheFirstLine = true;
            this.baseListControl_Unused.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Unused.DiagnosticName = "ControlGearContainerList";
            this.baseListControl_Unused.DragEnabled = false;
            this.baseListControl_Unused.Element = null;
            this.baseListControl_Unused.IndexVisible = false;
            this.baseListControl_Unused.Location = new System.Drawing.Point(637, 36);
            this.baseListControl_Unused.MenuVisible = true;
            this.baseListControl_Unused.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Unused.MultiSelect = false;
            this.baseListControl_Unused.Name = "baseListControl_Unused";
            this.baseListControl_Unused.SelectElement = null;
            this.baseListControl_Unused.Size = new System.Drawing.Size(232, 348);
            this.baseListControl_Unused.TabIndex = 10;
            this.baseListControl_Unused.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Unused_OnSelectionChange);
            // 
            // baseListControl_Replace
            // 
            this.baseListControl_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Replace.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Replace.BlockGoAutoToTheFirstLine = true;
            this.baseListControl_Replace.DataItemList = dataItemDiscriptorList2;
            this.baseListControl_Replace.DiagnosticName = "ControlGearContainerList";
            this.baseListControl_Replace.DragEnabled = false;
            this.baseListControl_Replace.Element = null;
            this.baseListControl_Replace.IndexVisible = false;
            this.baseListControl_Replace.Location = new System.Drawing.Point(0, 36);
            this.baseListControl_Replace.MenuVisible = true;
            this.baseListControl_Replace.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Replace.MultiSelect = false;
            this.baseListControl_Replace.Name = "baseListControl_Replace";
            this.baseListControl_Replace.SelectElement = null;
            this.baseListControl_Replace.Size = new System.Drawing.Size(537, 348);
            this.baseListControl_Replace.TabIndex = 9;
            this.baseListControl_Replace.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Replace_OnSelectionChange);
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(16, 318);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(568, 19);
            this.progressControl.TabIndex = 8;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(0, 396);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(874, 88);
            this.textOutControl.TabIndex = 0;
            // 
            // btn_Back
            // 
            this.btn_Back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Back.Location = new System.Drawing.Point(149, 500);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(104, 44);
            this.btn_Back.TabIndex = 294;
            this.btn_Back.Text = "Back";
            this.btn_Back.UseVisualStyleBackColor = true;
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // DeviceMergeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(871, 570);
            this.Controls.Add(this.btn_Back);
            this.Controls.Add(this.label_Type);
            this.Controls.Add(this.btn_UnusedCoupler);
            this.Controls.Add(this.btn_ReplaceCoupler);
            this.Controls.Add(this.label74);
            this.Controls.Add(this.comboBox_TypeFilter);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.btn_Unused);
            this.Controls.Add(this.btn_Replace);
            this.Controls.Add(this.baseListControl_Unused);
            this.Controls.Add(this.baseListControl_Replace);
            this.Controls.Add(this.btn_SetOk);
            this.Controls.Add(this.btn_Check);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.textOutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DeviceMergeForm";
            this.Text = "Merge";
            this.Load += new System.EventHandler(this.MakeForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceMergeForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
