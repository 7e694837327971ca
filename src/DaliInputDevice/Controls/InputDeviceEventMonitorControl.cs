/*
 * Shows input-device events in a list with three columns and lets radio buttons (All, Button,
 * motion) choose which event types pass the filter. The constructor sets up the columns and
 * registers DlgFilter with the list. SetInputDeviceEventMonitor hands the list the monitor whose
 * items it shows. Load and every radio-button click call UpdateList after the checked state has
 * changed, and DlgFilter reads that state. Dragging a row turns its source into the first AppInput
 * user of the source's device title.
 */
using Common;
using Common.Controls;
using DaliApplication;
using DaliCommunication;
using DaliControlDevice;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public class InputDeviceEventMonitorControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Common.Controls.BaseListControl baseListControl;
        private System.Windows.Forms.RadioButton radioButton_All;
        private System.Windows.Forms.RadioButton radioButton_Button;
        private System.Windows.Forms.RadioButton radioButton_Pir;

        public InputDeviceEventMonitorControl()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which sets DragEnabled to false and assigns an
            // empty descriptor list; both are overwritten here.
            baseListControl.DragEnabled = true;
            DataItemDiscriptorList dataItemDiscriptorList = new DataItemDiscriptorList();
            dataItemDiscriptorList.list.Add(new DataItemDiscriptor("absoluteTime", "IDS_AbsoluteTime", 80));
            dataItemDiscriptorList.list.Add(new DataItemDiscriptor("source", "IDS_Title", 120));
            dataItemDiscriptorList.list.Add(new DataItemDiscriptor("eventTitel", "IDS_Event", 100));
            baseListControl.DataItemList = dataItemDiscriptorList;
            // DlgFilter reads the radio buttons directly, so the filter result depends on which
            // button is checked when the list is updated.
            baseListControl.SetFilter(new FilterActionHandler(this.DlgFilter));
            baseListControl.ShowOnlyClearMenu();
        }

        private void InputDeviceEventMonitorControl_Load(object sender, EventArgs e)
        {
            // These resource strings replace the designer's placeholder texts.
            radioButton_All.Text = Common.Resource.GetString("IDS_All");
            radioButton_Button.Text = Common.Resource.GetString("IDS_Button");
            radioButton_Pir.Text = Common.Resource.GetString("IDS_L_InputMovement");
            this.radioButton_All.Checked = true;
            baseListControl.UpdateList();
        }

        public void SetInputDeviceEventMonitor(InputDeviceEventMonitor inputDeviceEventMonitor)
        {
            baseListControl.SetContainer(inputDeviceEventMonitor);
        }

        /// <summary>
        /// Picks a device title from the item's source kind, then returns the first user of that
        /// title that is an AppInput. Returns null when the element is not a monitor item, the
        /// source reference is null, the title is null, or no user is an AppInput.
        /// </summary>
        private Element baseListControl_OnDragGetElementEventHandler(Element element)
        {
            Element ret = null;
            InputDeviceEventMonitorItem item = element as InputDeviceEventMonitorItem;
            if (item != null)
            {
                switch (item.typeSurce)
                {
                    case InputDeviceEventMonitorItem.TypeSource.InputChannel:
                        InputChannel inputChannel = item.inputChannel;
                        if (inputChannel != null)
                        {
                            ret = inputChannel.DeviceTitel;
                        }
                        break;
                    case InputDeviceEventMonitorItem.TypeSource.InputDevice:
                        InputDevice inputDevice = item.inputDevice;
                        if (inputDevice != null)
                        {
                            ret = inputDevice.DeviceTitel;
                            if (ret != null)
                            {
                                // A device's title is converted to the input-channel title class
                                // before the user lookup, with 0 passed as the last argument.
                                ret = DaliCommunication.DeviceTitel.GetDeviceTitelByDeviceClass(DaliCommunication.TypeDeviceTitelClass.InputChannel, ret, 0);
                            }
                        }
                        break;
                    case InputDeviceEventMonitorItem.TypeSource.ControlInstance:
                        DaliControlDevice.ControlInstance controlInstance = item.controlInstance;
                        if (controlInstance != null)
                        {
                            ret = controlInstance.DeviceTitel;
                        }
                        break;
                }
            }
            if (ret != null)
            {
                // Users are scanned in index order, so the lowest-indexed AppInput wins even if
                // later users also match.
                for (int i = 0; i < ret.UserCount; i++)
                {
                    AppInput userElement = ret.UserGetElement(i) as AppInput;
                    if (userElement != null)
                    {
                        return userElement;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A true result lets the item pass. Button events pass under All or Button, and Motion
        /// events pass under All or Pir. Any other event type, and any element that is not a
        /// monitor item, returns false whatever is selected.
        /// </summary>
        bool DlgFilter(Element element)
        {
            InputDeviceEventMonitorItem item = element as InputDeviceEventMonitorItem;
            if (item != null)
            {
                switch (item.eventType)
                {
                    case InputDeviceEventMonitorItem.TypeEventType.Button:
                        if (this.radioButton_Button.Checked || this.radioButton_All.Checked)
                            return true;
                        break;
                    case InputDeviceEventMonitorItem.TypeEventType.Motion:
                        if (this.radioButton_Pir.Checked || this.radioButton_All.Checked)
                            return true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Wired to Click, so it runs after Checked has changed. Setting Checked in code does not
        /// raise it, so Load refreshes the list itself.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            baseListControl.UpdateList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list is anchored on all four sides so it resizes with the control,
        /// and the radio buttons sit in a row above it. Each button's Click, not CheckedChanged, is
        /// wired to the refresh handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.radioButton_Button = new System.Windows.Forms.RadioButton();
            this.radioButton_Pir = new System.Windows.Forms.RadioButton();
            this.baseListControl = new Common.Controls.BaseListControl();
            this.SuspendLayout();
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Location = new System.Drawing.Point(14, 3);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(36, 17);
            this.radioButton_All.TabIndex = 1;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "All";
            this.radioButton_All.UseVisualStyleBackColor = true;
            this.radioButton_All.Click += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Button
            // 
            this.radioButton_Button.AutoSize = true;
            this.radioButton_Button.Location = new System.Drawing.Point(73, 3);
            this.radioButton_Button.Name = "radioButton_Button";
            this.radioButton_Button.Size = new System.Drawing.Size(56, 17);
            this.radioButton_Button.TabIndex = 2;
            this.radioButton_Button.TabStop = true;
            this.radioButton_Button.Text = "Button";
            this.radioButton_Button.UseVisualStyleBackColor = true;
            this.radioButton_Button.Click += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Pir
            // 
            this.radioButton_Pir.AutoSize = true;
            this.radioButton_Pir.Location = new System.Drawing.Point(142, 3);
            this.radioButton_Pir.Name = "radioButton_Pir";
            this.radioButton_Pir.Size = new System.Drawing.Size(37, 17);
            this.radioButton_Pir.TabIndex = 3;
            this.radioButton_Pir.TabStop = true;
            this.radioButton_Pir.Text = "Pir";
            this.radioButton_Pir.UseVisualStyleBackColor = true;
            this.radioButton_Pir.Click += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // baseListControl
            // 
            this.baseListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl.BlockGoAutoToTheFirstLine = false;
            this.baseListControl.DataItemList = dataItemDiscriptorList1;
            this.baseListControl.DiagnosticName = "BaseListControl";
            this.baseListControl.DragEnabled = false;
            this.baseListControl.Element = null;
            this.baseListControl.FirstItemVisible = false;
            this.baseListControl.FixTextColor = false;
            this.baseListControl.IndexVisible = false;
            this.baseListControl.Location = new System.Drawing.Point(4, 26);
            this.baseListControl.MenuVisible = true;
            this.baseListControl.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl.MultiSelect = false;
            this.baseListControl.Name = "baseListControl";
            this.baseListControl.SelectElement = null;
            this.baseListControl.Size = new System.Drawing.Size(432, 494);
            this.baseListControl.TabIndex = 0;
            this.baseListControl.TextColor = System.Drawing.Color.Black;
            this.baseListControl.OnDragGetElementEventHandler += new Common.Controls.DragGetElementEventHandler(this.baseListControl_OnDragGetElementEventHandler);
            // 
            // InputDeviceEventMonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radioButton_Pir);
            this.Controls.Add(this.radioButton_Button);
            this.Controls.Add(this.radioButton_All);
            this.Controls.Add(this.baseListControl);
            this.Name = "InputDeviceEventMonitorControl";
            this.Size = new System.Drawing.Size(440, 525);
            this.Load += new System.EventHandler(this.InputDeviceEventMonitorControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
