/*
 * Shows the selected unit's data change log in a filterable list and lets the user switch its
 * recording on and off. A "selectDaliUnit" or "actualDaliUnit" broadcast reaches SetDaliUnit,
 * which binds the list to the unit's dataChangeLog and connects a message listener to it, or
 * clears both when there is no unit or no log. The listener's change messages go to
 * DoChangeMessageEventHandler, which keeps the checkbox in step with the log's recordEnabled flag.
 * Clicking the checkbox writes the flag back and may switch the unit's spy on. Double-clicking a
 * row broadcasts "selectDaliItem".
 */
using Common;
using Common.Controls;
using static DaliCommunication.DaliItem;
using DaliCommunication.Panels;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliCommunication.Panels
{
    public class Panel_DataChangeLog : ToolWindow
    {
        #region Member

        /// <summary>
        /// Unit shown by the panel; SetDaliUnit compares against it to skip repeated selections,
        /// and the handlers do nothing while it is null.
        /// </summary>
        DaliUnit_Base daliUnit;
        /// <summary>
        /// Built in the constructor with messageFilterList and DoChangeMessageEventHandler;
        /// SetDaliUnit connects it to one dataChangeLog at a time or disconnects it.
        /// </summary>
        public MessageListenerHelper messageListener;

        private StringContainer messageFilterList;

        #endregion Member
        #region UserInterface

        private System.ComponentModel.IContainer components;
        private BaseListControl baseListControl_Changes;
        private Button btn_FilterOn;
        private Button btn_FilterOff;
        private CheckBox checkBox_RecordEnabled;
        private Button btn_CaptureSpyData;
        private CheckBox checkBox_AnalyseSpyFile;

        #endregion UserInterface
        #region Constructor

        public Panel_DataChangeLog()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            TabText = "Data Change Log";
            Text =    "Data Change Log";

            // "recordEnabled" is the one name DoChangeMessageEventHandler reacts to.
            messageFilterList = new StringContainer();
            messageFilterList.Add("recordEnabled");

            messageListener = new MessageListenerHelper(this, DoChangeMessageEventHandler, TypeMessageFilter.OnlyChangeMessageFilterPositiv, messageFilterList, "Panel_ChangeLog");

            SetDaliUnit(null);

            BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;
        }

        #endregion Constructor
        #region  Receive Messages
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage transmitMessage = sender as BroadcastMessage;

            if (transmitMessage != null)
            {
                transmitMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
            }
        }
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            DaliUnit_Base daliUnit;

            // Only unit selections are handled; application selections leave this panel unchanged.
            switch (message.Type)
            {
                case "actualDaliUnit":
                case "selectDaliUnit":
                    daliUnit = message.Data1 as DaliUnit_Base;
                    SetDaliUnit(daliUnit);
                    break;
            }
        }
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            // Mirrors the log's flag into the checkbox so a change made elsewhere shows here.
            if (message.type == TypeMessage.ChangeValue && message.name == "recordEnabled")
            {
                checkBox_RecordEnabled.Checked = daliUnit.dataChangeLog.recordEnabled.Wert;
            }
        }
        private void checkBox_RecordEnabled_Click(object sender, EventArgs e)
        {
            if (daliUnit != null)
            {
                daliUnit.daliItemContainer.recordEnabled.ValidWert = checkBox_RecordEnabled.Checked;
            }
        }
        public bool ChangeFilterAction(Element element)
        {
            // The direct cast requires every list element to be a DataChangeItem; any other
            // element throws InvalidCastException.
            DataChangeItem dataChangeItem = (DataChangeItem)element;

            // Keeps Set and Change rows and hides every other kind while Filter On is active.
            if (dataChangeItem.change == TypeDataChange.Set || dataChangeItem.change == TypeDataChange.Change)
            {
                return true;
            }
            return false;
        }


        #endregion  Receive Messages

        private void btn_FilterOn_Click(object sender, EventArgs e)
        {
            baseListControl_Changes.SetFilter(ChangeFilterAction);
        }

        private void btn_FilterOff_Click(object sender, EventArgs e)
        {
            baseListControl_Changes.RemoveFilter();
        }

        public override void SetDaliUnit(DaliUnit_Base daliUnit)
        {
            if (this.daliUnit != daliUnit)
            {
                this.daliUnit = daliUnit;

                // A unit without a change log is treated like no unit: empty list, disconnected
                // listener, cleared checkbox.
                if (daliUnit == null || daliUnit.dataChangeLog == null)
                {
                    baseListControl_Changes.SetContainer(null);
                    messageListener.Disconnect();
                    checkBox_RecordEnabled.Checked = false;
                }
                else
                {
                    baseListControl_Changes.SetContainer(daliUnit.dataChangeLog);
                    // The checkbox then takes the log's current flag.
                    messageListener.SingleConnect(daliUnit.dataChangeLog);
                    checkBox_RecordEnabled.Checked = daliUnit.dataChangeLog.recordEnabled.Wert;
                }
            }
        }

        private void baseListControl_Changes_OnDoubleClickSelectionChange(Element element)
        {
            if (daliUnit != null)
            {
                if (element != null)
                {
                    DataChangeItem dataChangeItem = (object)element as DataChangeItem;
                    if (dataChangeItem != null)
                    {
                        // Sends the unit and the element that triggered the change; rows that are
                        // not DataChangeItem are ignored.
                        BroadcastMessageCenter.Send(this, "selectDaliItem", daliUnit, dataChangeItem.triggerElement);
                    }
                }
            }
        }

        /// <summary>
        /// Handler wired to the Record Enabled checkbox: writes its state through ValidWert, then
        /// reads the flag back.
        /// </summary>
        private void checkBox_RecordEnabled_Click_1(object sender, EventArgs e)
        {
            if (daliUnit != null && daliUnit.dataChangeLog != null)
            {
                daliUnit.dataChangeLog.recordEnabled.ValidWert = checkBox_RecordEnabled.Checked;

                if (daliUnit.dataChangeLog.recordEnabled.Wert == true)
                {
                    // Once recording is on, SpyOn is called when spy is invalid or below 2; with
                    // spy.Wert 1 it is called, with 2 or more it is not.
                    if (!daliUnit.daliUnitProperties.spy.Valid || daliUnit.daliUnitProperties.spy.Wert < 2)
                    {
                        daliUnit.daliUnitProperties.SpyOn();
                    }
                }
            }
        }

        private void checkBox_AnalyseSpyFile_Click(object sender, EventArgs e)
        {
            if (daliUnit != null && daliUnit.dataChangeLog != null)
            {
                daliUnit.dataChangeLog.recordEnabled.ValidWert = checkBox_RecordEnabled.Checked;
            }
        }

        #region User Interface

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_DataChangeLog));
            this.baseListControl_Changes = new Common.Controls.BaseListControl();
            this.btn_FilterOn = new System.Windows.Forms.Button();
            this.btn_FilterOff = new System.Windows.Forms.Button();
            this.checkBox_RecordEnabled = new System.Windows.Forms.CheckBox();
            this.btn_CaptureSpyData = new System.Windows.Forms.Button();
            this.checkBox_AnalyseSpyFile = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // baseListControl_Changes
            // 
            this.baseListControl_Changes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Changes.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Changes.BlockGoAutoToTheFirstLine = false;
            this.baseListControl_Changes.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Changes.DiagnosticName = "ChangeLog";
            this.baseListControl_Changes.DragEnabled = false;
            this.baseListControl_Changes.Element = null;
            this.baseListControl_Changes.FirstItemVisible = false;
            this.baseListControl_Changes.FixTextColor = false;
            this.baseListControl_Changes.IndexVisible = false;
            this.baseListControl_Changes.Location = new System.Drawing.Point(0, 32);
            this.baseListControl_Changes.MenuVisible = true;
            this.baseListControl_Changes.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00.1500000");
            this.baseListControl_Changes.MultiSelect = false;
            this.baseListControl_Changes.Name = "baseListControl_Changes";
            this.baseListControl_Changes.SelectElement = null;
            this.baseListControl_Changes.Size = new System.Drawing.Size(705, 488);
            this.baseListControl_Changes.TabIndex = 3;
            this.baseListControl_Changes.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Changes.OnDoubleClickSelectionChange += new Common.Controls.DoubleClickSelectionChangeEventHandler(this.baseListControl_Changes_OnDoubleClickSelectionChange);
            // 
            // btn_FilterOn
            // 
            this.btn_FilterOn.Location = new System.Drawing.Point(29, 4);
            this.btn_FilterOn.Name = "btn_FilterOn";
            this.btn_FilterOn.Size = new System.Drawing.Size(75, 23);
            this.btn_FilterOn.TabIndex = 4;
            this.btn_FilterOn.Text = "Filter On";
            this.btn_FilterOn.UseVisualStyleBackColor = true;
            this.btn_FilterOn.Click += new System.EventHandler(this.btn_FilterOn_Click);
            // 
            // btn_FilterOff
            // 
            this.btn_FilterOff.Location = new System.Drawing.Point(109, 4);
            this.btn_FilterOff.Name = "btn_FilterOff";
            this.btn_FilterOff.Size = new System.Drawing.Size(75, 23);
            this.btn_FilterOff.TabIndex = 5;
            this.btn_FilterOff.Text = "Filter Off";
            this.btn_FilterOff.UseVisualStyleBackColor = true;
            this.btn_FilterOff.Click += new System.EventHandler(this.btn_FilterOff_Click);
            // 
            // checkBox_RecordEnabled
            // 
            this.checkBox_RecordEnabled.AutoSize = true;
            this.checkBox_RecordEnabled.Location = new System.Drawing.Point(208, 8);
            this.checkBox_RecordEnabled.Name = "checkBox_RecordEnabled";
            this.checkBox_RecordEnabled.Size = new System.Drawing.Size(103, 17);
            this.checkBox_RecordEnabled.TabIndex = 68;
            this.checkBox_RecordEnabled.Text = "Record Enabled";
            this.checkBox_RecordEnabled.UseVisualStyleBackColor = true;
            this.checkBox_RecordEnabled.Click += new System.EventHandler(this.checkBox_RecordEnabled_Click_1);
            // 
            // btn_CaptureSpyData
            // 
            this.btn_CaptureSpyData.Location = new System.Drawing.Point(529, 2);
            this.btn_CaptureSpyData.Name = "btn_CaptureSpyData";
            this.btn_CaptureSpyData.Size = new System.Drawing.Size(111, 23);
            this.btn_CaptureSpyData.TabIndex = 69;
            this.btn_CaptureSpyData.Text = "Capture Spy Data";
            this.btn_CaptureSpyData.UseVisualStyleBackColor = true;
            this.btn_CaptureSpyData.Visible = false;
            // 
            // checkBox_AnalyseSpyFile
            // 
            this.checkBox_AnalyseSpyFile.AutoSize = true;
            this.checkBox_AnalyseSpyFile.Location = new System.Drawing.Point(317, 6);
            this.checkBox_AnalyseSpyFile.Name = "checkBox_AnalyseSpyFile";
            this.checkBox_AnalyseSpyFile.Size = new System.Drawing.Size(98, 17);
            this.checkBox_AnalyseSpyFile.TabIndex = 70;
            this.checkBox_AnalyseSpyFile.Text = "Analyse spy file";
            this.checkBox_AnalyseSpyFile.UseVisualStyleBackColor = true;
            this.checkBox_AnalyseSpyFile.Click += new System.EventHandler(this.checkBox_AnalyseSpyFile_Click);
            // 
            // Panel_DataChangeLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(702, 518);
            this.Controls.Add(this.checkBox_AnalyseSpyFile);
            this.Controls.Add(this.btn_CaptureSpyData);
            this.Controls.Add(this.checkBox_RecordEnabled);
            this.Controls.Add(this.btn_FilterOff);
            this.Controls.Add(this.btn_FilterOn);
            this.Controls.Add(this.baseListControl_Changes);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_DataChangeLog";
            this.TabText = "Data Change Log";
            this.Text = "Vorlage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion User Interface
    }
}
