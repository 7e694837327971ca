/*
 * Lists the entries of one DeviceErrorContainer in a list control, with the container's date and
 * time above it. SetData must come before the form is shown, because Load reads the container only
 * once. With no container, the list and the date label stay empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Forms
{
    /// <summary>
    /// Shows the errors of one device error container (the result of a search or an upload).
    /// </summary>
    public class DeviceErrorContainerResultForm : System.Windows.Forms.Form
    {
        private DeviceErrorContainer deviceErrorContainer;

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label label_Date;
        private Common.Controls.BaseListControl baseListControl;

        public DeviceErrorContainerResultForm()
        {
            InitializeComponent();
        }

        public void SetData(DeviceErrorContainer parDeviceErrorContainer)
        {
            deviceErrorContainer = parDeviceErrorContainer;
        }

        private void DeviceErrorContainerResultForm_Load(object sender, EventArgs e)
        {
            this.Text = Resource.GetString("IDS_L_DaliDeviceError");
            btn_Close.Text = Resource.GetString("IDS_B_Close");
            if (deviceErrorContainer != null)
            {
                // Each descriptor gives a field name, a caption and a width. The list needs these
                // before SetContainer can show the entries.
                DataItemDiscriptorList dataItemList = new DataItemDiscriptorList();
                dataItemList.AddItem(new DataItemDiscriptor("errorType", "Type", 60));
                dataItemList.AddItem(new DataItemDiscriptor("deviceClass", "Device", 80));
                dataItemList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 120));
                dataItemList.AddItem(new DataItemDiscriptor("port", "IDS_Port", 50));
                dataItemList.AddItem(new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", 80));
                dataItemList.AddItem(new DataItemDiscriptor("comment", "IDS_P_Comment", 270));
                baseListControl.DataItemList = dataItemList;
                baseListControl.SetContainer(deviceErrorContainer);
                // The date and time are converted to the local format separately, then joined with
                // two spaces.
                label_Date.Text = StringUtil.NormalDateToLocalDateFormat(deviceErrorContainer.date) + "  " + StringUtil.NormalTimeToLocalTimeFormat(deviceErrorContainer.time);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The anchors let the list grow with the form and keep Close at the bottom right.
        /// AcceptButton lets Enter close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.label_Date = new System.Windows.Forms.Label();
            this.baseListControl = new Common.Controls.BaseListControl();
            this.SuspendLayout();
            this.label_Date.Location = new System.Drawing.Point(12, 9);
            this.label_Date.Size = new System.Drawing.Size(400, 18);
            this.baseListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.baseListControl.Location = new System.Drawing.Point(12, 30);
            this.baseListControl.Size = new System.Drawing.Size(660, 300);
            this.btn_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Close.Location = new System.Drawing.Point(597, 340);
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.AcceptButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(684, 375);
            this.Controls.Add(this.baseListControl);
            this.Controls.Add(this.label_Date);
            this.Controls.Add(this.btn_Close);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DeviceErrorContainerResultForm_Load);
            this.ResumeLayout(false);
        }
    }
}
