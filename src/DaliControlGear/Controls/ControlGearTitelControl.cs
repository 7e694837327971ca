/*
 * Lets the user pick a control-gear title from a combo box and assign it. The combo box is filled
 * from the title container of the DALI unit that owns the current gear. Setting ControlGear finds
 * that unit through the gear's container chain, which refills the list, and then shows the gear's
 * current title. The All and Unused radio buttons rebuild the list with or without titles that are
 * flagged as existing. A message listener sends container changes to DlgChangeMessage so the list
 * stays current. The arrow button asks the container to assign the typed title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DaliCommunication;
using Common;

namespace DaliControlGear.Controls
{
    public class ControlGearTitelControl : UserControl
    {
        /// <summary>
        /// Created in the constructor and bound to this control, so container change messages reach
        /// DlgChangeMessage.
        /// </summary>
        public MessageListenerHelper messageListener;

        private IContainer components;
        private Button btn_UpdateTitel;
        private Label label5;
        private ComboBox comboBox_Titel;
        private RadioButton radioButton_Unused;
        private RadioButton radioButton_All;

        DaliUnit_BaseExtended daliUnit;
        /// <summary>
        /// Acts only when the value changes: a non-null unit rebuilds the list, and null empties
        /// both the items and the text.
        /// </summary>
        public DaliUnit_BaseExtended DaliUnit
        {
            get
            {
                return daliUnit;
            }
            set
            {
                if (daliUnit != value)
                {
                    daliUnit = value;
                    if (daliUnit != null)
                    {
                        UpdateCombo();
                    }
                    else
                    {
                        comboBox_Titel.Items.Clear();
                        comboBox_Titel.Text = "";
                    }
                }
            }
        }
        public ControlGear controlGear;
        /// <summary>
        /// The unit is assigned before the title text is set, so the list is rebuilt first. If the
        /// container chain is incomplete, the previous unit stays in place. If the gear's title is
        /// invalid, the combo text is left unchanged.
        /// </summary>
        public ControlGear ControlGear
        {
            get
            {
                return controlGear;
            }
            set
            {
                if (controlGear != value)
                {
                    controlGear = value;
                    if (controlGear != null)
                    {
                        if (controlGear.controlGearContainer != null
                        && controlGear.controlGearContainer.daliPortContainer != null)
                        {
                            // A unit that is not DaliUnit_BaseExtended becomes null here, which
                            // clears the combo box.
                            DaliUnit = controlGear.controlGearContainer.daliPortContainer.daliUnit as DaliUnit_BaseExtended;
                        }
                        if (controlGear.Titel != null && controlGear.Titel.Valid)
                        {
                            comboBox_Titel.Text = controlGear.Titel.Text;
                            return;
                        }
                    }
                    else
                    {
                        DaliUnit = null;
                    }
                }
            }
        }

        public ControlGearTitelControl()
        {
            InitializeComponent();
            messageListener = new MessageListenerHelper(this, new ChangeMessageEventHandler(DlgChangeMessage));
        }

        private void DeviceTitelTitelControl_Load(object sender, EventArgs e)
        {
            // Rebuilds from whichever unit is set when the control loads; with no unit set, the
            // list simply stays empty.
            UpdateCombo();
        }


        TypeDeviceTitelClass typeDeviceTitelClass;
        public TypeDeviceTitelClass TypeDeviceTitelClass
        {
            get
            {
                return typeDeviceTitelClass;
            }
            set
            {
                typeDeviceTitelClass = value;
            }
        }

        Element element;
        /// <summary>
        /// Shows the element's DeviceTitel child when it passes CheckTitel and clears the text
        /// otherwise. A null element leaves the text as it is.
        /// </summary>
        public Element Element
        {
            get
            {
                return element;
            }
            set
            {
                element = value;
                if (element != null)
                {
                    DeviceTitel deviceTitel = element.GetElementByXmlName("DeviceTitel") as DeviceTitel;
                    if (deviceTitel != null && deviceTitel.CheckTitel())
                    {
                        comboBox_Titel.Text = deviceTitel.titel.Text;
                        return;
                    }
                    comboBox_Titel.Text = "";
                }
            }
        }

        /// <summary>
        /// Goes through AddComboItem so the class filter and the Unused filter apply. A null
        /// container leaves the list empty.
        /// </summary>
        public void UpdateCombo()
        {
            comboBox_Titel.Items.Clear();
            if (daliUnit != null && daliUnit.deviceTitelContainer.container != null)
            {
                foreach (DeviceTitel deviceTitel in daliUnit.deviceTitelContainer.container)
                {
                    AddComboItem(deviceTitel);
                }
            }
        }

        /// <summary>
        /// Also used for single AddElement messages, and it does not check for duplicates. The
        /// title object is added rather than a string, and ClearMissingItems reads its display text
        /// back with GetItemText.
        /// </summary>
        public void AddComboItem(DeviceTitel deviceTitel)
        {
            if (deviceTitel == null || deviceTitel.deviceTitelClass != TypeDeviceTitelClass.ControlGear)
            {
                return;
            }
            if (deviceTitel.titel == null || !deviceTitel.titel.Valid || deviceTitel.titel.Text.Length == 0)
            {
                return;
            }
            // In Unused mode, titles whose existing flag is valid and true are skipped.
            if (radioButton_Unused.Checked && deviceTitel.existing.Valid && deviceTitel.existing.Wert)
            {
                return;
            }
            comboBox_Titel.Items.Add(deviceTitel.titel);
        }

        /// <summary>
        /// Walks backward so that RemoveAt does not shift items not yet visited: with three items,
        /// index 2 is removed before indexes 1 and 0 are checked. An item is dropped when the
        /// container no longer finds a control-gear title with that text.
        /// </summary>
        public void ClearMissingItems()
        {
            if (daliUnit != null)
            {
                for (int i = comboBox_Titel.Items.Count - 1; i >= 0; i--)
                {
                    string titel = comboBox_Titel.GetItemText(comboBox_Titel.Items[i]);
                    if (titel != null
                    && daliUnit.deviceTitelContainer.GetDevice(TypeDeviceTitelClass.ControlGear, titel, 0) == null)
                    {
                        comboBox_Titel.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Message types not listed here are ignored.
        /// </summary>
        public void DlgChangeMessage(ChangeMessage message)
        {
            switch (message.type)
            {
                case TypeMessage.ChangeValue:
                    ClearMissingItems();
                    break;
                case TypeMessage.AddElement:
                    AddComboItem(message.element as DeviceTitel);
                    break;
                case TypeMessage.RemoveElement:
                case TypeMessage.ClearContainer:
                    UpdateCombo();
                    break;
            }
        }

        private void btn_UpdateTitel_Click(object sender, EventArgs e)
        {
            bool changed = false;
            string titel = comboBox_Titel.Text;
            // With no gear or no unit, changed stays false and the typed text is cleared.
            if (controlGear != null && daliUnit != null)
            {
                changed = daliUnit.deviceTitelContainer.SetTitel(controlGear, titel);
            }
            if (!changed)
            {
                comboBox_Titel.Text = "";
            }
        }

        /// <summary>
        /// Shared by both radio buttons. By the time Click fires the clicked button is already
        /// checked, so the rebuild uses the new mode.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            UpdateCombo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btn_UpdateTitel = new Button();
            label5 = new Label();
            comboBox_Titel = new ComboBox();
            radioButton_Unused = new RadioButton();
            radioButton_All = new RadioButton();
            SuspendLayout();
            // 
            // btn_UpdateTitel
            // 
            btn_UpdateTitel.Location = new Point(164, 4);
            btn_UpdateTitel.Name = "btn_UpdateTitel";
            btn_UpdateTitel.Size = new Size(25, 20);
            btn_UpdateTitel.TabIndex = 162;
            btn_UpdateTitel.Tag = "160";
            btn_UpdateTitel.Text = "->";
            btn_UpdateTitel.UseVisualStyleBackColor = true;
            btn_UpdateTitel.Click += new EventHandler(btn_UpdateTitel_Click);
            // 
            // label5
            // 
            label5.Location = new Point(4, 4);
            label5.Name = "label5";
            label5.Size = new Size(32, 19);
            label5.TabIndex = 161;
            label5.Text = "Titel:";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox_Titel
            // 
            comboBox_Titel.FormattingEnabled = true;
            comboBox_Titel.Location = new Point(40, 4);
            comboBox_Titel.Name = "comboBox_Titel";
            comboBox_Titel.Size = new Size(121, 21);
            comboBox_Titel.TabIndex = 163;
            // 
            // radioButton_Unused
            // 
            radioButton_Unused.AutoSize = true;
            radioButton_Unused.Location = new Point(12, 32);
            radioButton_Unused.Name = "radioButton_Unused";
            radioButton_Unused.Size = new Size(62, 17);
            radioButton_Unused.TabIndex = 164;
            radioButton_Unused.Text = "Unused";
            radioButton_Unused.UseVisualStyleBackColor = true;
            radioButton_Unused.Click += new EventHandler(radioButton_Click);
            // 
            // radioButton_All
            // 
            radioButton_All.AutoSize = true;
            radioButton_All.Checked = true;
            radioButton_All.Location = new Point(84, 32);
            radioButton_All.Name = "radioButton_All";
            radioButton_All.Size = new Size(36, 17);
            radioButton_All.TabIndex = 165;
            radioButton_All.TabStop = true;
            radioButton_All.Text = "All";
            radioButton_All.UseVisualStyleBackColor = true;
            radioButton_All.Click += new EventHandler(radioButton_Click);
            // 
            // DeviceTitelTitelControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(radioButton_All);
            Controls.Add(radioButton_Unused);
            Controls.Add(comboBox_Titel);
            Controls.Add(btn_UpdateTitel);
            Controls.Add(label5);
            Name = "DeviceTitelTitelControl";
            Size = new Size(194, 54);
            Load += new EventHandler(DeviceTitelTitelControl_Load);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
