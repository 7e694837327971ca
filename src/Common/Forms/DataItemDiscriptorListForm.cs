/*
 * A modal dialog hosting a DataItemDescriptorListControl, into which the caller passes a full list
 * and a selected list, plus an optional third list. Each constructor first builds the controls,
 * then hands the lists to the control and subscribes to its AvailableItemsEvent, which turns the
 * OK button on or off. OK and Cancel set DialogResult and close, so the caller reads the outcome
 * from ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Forms
{
    public class DataItemDiscriptorListForm : Form
    {
        IContainer components;
        Button btn_Ok;
        Button btn_Cancel;
        Controls.DataItemDescriptorListControl dataItemDescriptorListControl;

        DataItemDiscriptorList dataSpecialItemDiscriptorList = new DataItemDiscriptorList();

        /// <summary>
        /// InitializeComponent must run first, because it creates the control that SetLists and the
        /// event subscription use.
        /// </summary>
        public DataItemDiscriptorListForm(DataItemDiscriptorList allItems, DataItemDiscriptorList selectedItems)
        {
            InitializeComponent();

            dataItemDescriptorListControl.SetLists(allItems, selectedItems);
            dataItemDescriptorListControl.AvailableItemsEvent += new Controls.DataItemDescriptorListControl.AvailableItemsEventHandler(HandleAvailableItemsEvent);
        }
        /// <summary>
        /// Follows the same order as the two-list constructor, and passes the third list to the
        /// three-argument SetLists overload.
        /// </summary>
        public DataItemDiscriptorListForm(DataItemDiscriptorList allItems, DataItemDiscriptorList selectedItems, DataItemDiscriptorList specialItems)
        {
            InitializeComponent();

            dataItemDescriptorListControl.SetLists(allItems, selectedItems, specialItems);
            dataItemDescriptorListControl.AvailableItemsEvent += new Controls.DataItemDescriptorListControl.AvailableItemsEventHandler(HandleAvailableItemsEvent);
        }

        /// <summary>
        /// Raised by the control, this makes the flag OK's Enabled state, so while it is false the
        /// dialog can only be left through Cancel.
        /// </summary>
        public void HandleAvailableItemsEvent(bool buttonOK)
        {
            if (buttonOK)
            {
                btn_Ok.Enabled = true;
            }
            else
            {
                btn_Ok.Enabled = false;
            }
        }

        /// <summary>
        /// Setting DialogResult before Close makes ShowDialog return OK to the caller.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.dataItemDescriptorListControl = new Common.Controls.DataItemDescriptorListControl();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btn_Ok.Location = new System.Drawing.Point(538, 412);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btn_Cancel.Location = new System.Drawing.Point(619, 412);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // dataItemDescriptorListControl
            // 
            this.dataItemDescriptorListControl.AllItems = null;
            this.dataItemDescriptorListControl.Location = new System.Drawing.Point(8, 4);
            this.dataItemDescriptorListControl.Name = "dataItemDescriptorListControl";
            this.dataItemDescriptorListControl.SelectedItems = null;
            this.dataItemDescriptorListControl.Size = new System.Drawing.Size(704, 408);
            this.dataItemDescriptorListControl.TabIndex = 6;
            // 
            // DataItemDiscriptorListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(716, 450);
            this.Controls.Add(this.dataItemDescriptorListControl);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Name = "DataItemDiscriptorListForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ToDo: Titel";
            this.ResumeLayout(false);
        }
    }
}
