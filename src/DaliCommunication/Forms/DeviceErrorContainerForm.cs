/*
 * Shows, in a tool window, the device error lists stored under a unit: one tab for the errors of a
 * device search and one for an upload, each with its date and time. SetData stores the unit before
 * the form is shown. Load walks the unit's DeviceErrorContainer children by index and keeps the
 * last container of each type. It fills a tab's list control from that container and removes each
 * tab whose type has no container. When neither type is found, the tab control is hidden and a
 * no-data label is shown instead. With no unit set, only the captions change and both tabs keep
 * their designer contents.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Common;

namespace DaliCommunication.Forms
{
    /// <summary>
    /// Summary description for DeviceErrorContainerForm.
    /// </summary>
    public class DeviceErrorContainerForm : System.Windows.Forms.Form
    {
      /// <summary>
      /// Set by SetData; when it is null, Load changes only the captions.
      /// </summary>
      private DaliUnit_Base daliUnit;
      /// <summary>
      /// The column layout shared by both list controls, built on the first Load that finds data.
      /// </summary>
      private DataItemDiscriptorList dataItemList;

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Search;
        private System.Windows.Forms.TabPage tabPage_Upload;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label_Time_Upload;
        private Label label_UploadTime;
        private Label label_date_Upload;
        private Label label_UploadDate;
        private Common.Controls.BaseListControl baseListControl_Upload;
        private Label label_Time_Search;
        private Label label_SearchTime;
        private Label label_date_Search;
        private Label label_SearchDate;
        private Common.Controls.BaseListControl baseListControl_Search;
        private Common.Controls.LabelControl labelControl_NoData;

        public DeviceErrorContainerForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        //**************************************************************************************

        private void DeviceErrorContainerForm_Load(object sender, System.EventArgs e)
        {
            // Captions come from resource keys; tabPage_Upload keeps its designer text.
            this.Text = Resource.GetString("IDS_L_DaliDeviceError");
            btn_Close.Text = Resource.GetString("IDS_B_Close");

            tabPage_Search.Text= Resource.GetString("IDS_LP_DeviceSearch");
            label_SearchDate.Text = Resource.GetString("IDS_Date");
            label_UploadDate.Text = Resource.GetString("IDS_Date");
            label_SearchTime.Text = Resource.GetString("IDS_RtcTime");
            label_UploadTime.Text = Resource.GetString("IDS_RtcTime");

            DeviceErrorContainer searchDeviceErrorContainer = null;
            DeviceErrorContainer uploadDeviceErrorContainer = null;

            if (daliUnit != null)
            {
              // The index passed to GetElementByXmlName; the loop ends at the first index that
              // yields no DeviceErrorContainer.
              int n = 0;
              for (; ;)
              {
                DeviceErrorContainer deviceErrorContainer = daliUnit.GetElementByXmlName("DeviceErrorContainer", n) as DeviceErrorContainer;
                if (deviceErrorContainer == null) break;

                // A later container of the same type replaces an earlier one, so the last of each
                // type is kept; other types are skipped.
                switch (deviceErrorContainer.errorContainerType)
                {
                  case "DeviceSearch":
                    searchDeviceErrorContainer = deviceErrorContainer;
                    break;
                  case "Upload":
                    uploadDeviceErrorContainer = deviceErrorContainer;
                    break;
                }
                n++;
              }

              // At least one type was found, so the tabs stay and only the page for a missing type
              // is removed.
              if (searchDeviceErrorContainer != null || uploadDeviceErrorContainer != null)
              {
                labelControl_NoData.Visible = false;
                // The null check keeps the columns from being built a second time.
                if (dataItemList == null)
                {
                  dataItemList = new DataItemDiscriptorList();
                  // Each descriptor gives a field name, a header and a column width; the six
                  // widths add up to 660.
                  dataItemList.AddItem(new DataItemDiscriptor("errorType", "Type", 60));
                  dataItemList.AddItem(new DataItemDiscriptor("deviceClass", "Device", 80));
                  dataItemList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 120));
                  dataItemList.AddItem(new DataItemDiscriptor("port", "IDS_Port", 50));
                  dataItemList.AddItem(new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", 80));
                  dataItemList.AddItem(new DataItemDiscriptor("comment", "IDS_P_Comment", 270));
                }

                if (searchDeviceErrorContainer != null)
                {
                  baseListControl_Search.DataItemList = dataItemList;
                  baseListControl_Search.SetContainer(searchDeviceErrorContainer);
                  // The stored date and time strings are shown in the local date and time formats.
                  label_date_Search.Text = StringUtil.NormalDateToLocalDateFormat(searchDeviceErrorContainer.date);
                  label_Time_Search.Text = StringUtil.NormalTimeToLocalTimeFormat(searchDeviceErrorContainer.time);
                }
                else
                  tabControl.Controls.Remove(tabPage_Search);

                // The upload container gets the same steps and the same column list as the search
                // container.
                if (uploadDeviceErrorContainer != null)
                {
                  baseListControl_Upload.DataItemList = dataItemList;
                  baseListControl_Upload.SetContainer(uploadDeviceErrorContainer);
                  label_date_Upload.Text = StringUtil.NormalDateToLocalDateFormat(uploadDeviceErrorContainer.date);
                  label_Time_Upload.Text = StringUtil.NormalTimeToLocalTimeFormat(uploadDeviceErrorContainer.time);
                }
                else
                  tabControl.Controls.Remove(tabPage_Upload);
              }
              else
              {
                // No container of either type was found: the tabs are hidden and only the no-data
                // label shows.
                tabControl.Visible = false;
                labelControl_NoData.Visible = true;
              }
            }
        }
        //**************************************************************************************
    
        public void SetData(DaliUnit_Base parDaliUnit)
        {
          // Must be called before the form loads, since Load reads the unit then.
          daliUnit = parDaliUnit;
        }
        //**************************************************************************************

        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // The Close button is also the form's AcceptButton, so pressing Enter closes the form
            // too.
            Close();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //**************************************************************************************

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
          Common.DataItemDiscriptorList dataItemDiscriptorList2 = new Common.DataItemDiscriptorList();
          this.components = new System.ComponentModel.Container();
          this.btn_Close = new System.Windows.Forms.Button();
          this.tabControl = new System.Windows.Forms.TabControl();
          this.tabPage_Search = new System.Windows.Forms.TabPage();
          this.label_Time_Search = new System.Windows.Forms.Label();
          this.label_SearchTime = new System.Windows.Forms.Label();
          this.label_date_Search = new System.Windows.Forms.Label();
          this.label_SearchDate = new System.Windows.Forms.Label();
          this.baseListControl_Search = new Common.Controls.BaseListControl();
          this.tabPage_Upload = new System.Windows.Forms.TabPage();
          this.label_Time_Upload = new System.Windows.Forms.Label();
          this.label_UploadTime = new System.Windows.Forms.Label();
          this.label_date_Upload = new System.Windows.Forms.Label();
          this.label_UploadDate = new System.Windows.Forms.Label();
          this.baseListControl_Upload = new Common.Controls.BaseListControl();
          this.labelControl_NoData = new Common.Controls.LabelControl();
          this.tabControl.SuspendLayout();
          this.tabPage_Search.SuspendLayout();
          this.tabPage_Upload.SuspendLayout();
          this.SuspendLayout();
          // 
          // btn_Close
          // 
          this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.btn_Close.Location = new System.Drawing.Point(205, 355);
          this.btn_Close.Name = "btn_Close";
          this.btn_Close.Size = new System.Drawing.Size(102, 34);
          this.btn_Close.TabIndex = 1;
          this.btn_Close.Text = "Close";
          this.btn_Close.UseVisualStyleBackColor = true;
          this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
          // 
          // tabControl
          // 
          this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
          | System.Windows.Forms.AnchorStyles.Left)
          | System.Windows.Forms.AnchorStyles.Right)));
          this.tabControl.Controls.Add(this.tabPage_Search);
          this.tabControl.Controls.Add(this.tabPage_Upload);
          this.tabControl.Location = new System.Drawing.Point(0, 0);
          this.tabControl.Name = "tabControl";
          this.tabControl.SelectedIndex = 0;
          this.tabControl.Size = new System.Drawing.Size(531, 346);
          this.tabControl.TabIndex = 2;
          // 
          // tabPage_Search
          // 
          this.tabPage_Search.Controls.Add(this.label_Time_Search);
          this.tabPage_Search.Controls.Add(this.label_SearchTime);
          this.tabPage_Search.Controls.Add(this.label_date_Search);
          this.tabPage_Search.Controls.Add(this.label_SearchDate);
          this.tabPage_Search.Controls.Add(this.baseListControl_Search);
          this.tabPage_Search.Location = new System.Drawing.Point(4, 22);
          this.tabPage_Search.Name = "tabPage_Search";
          this.tabPage_Search.Padding = new System.Windows.Forms.Padding(3);
          this.tabPage_Search.Size = new System.Drawing.Size(523, 320);
          this.tabPage_Search.TabIndex = 0;
          this.tabPage_Search.Text = "Search";
          this.tabPage_Search.UseVisualStyleBackColor = true;
          // 
          // label_Time_Search
          // 
          this.label_Time_Search.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.label_Time_Search.Location = new System.Drawing.Point(234, 3);
          this.label_Time_Search.Name = "label_Time_Search";
          this.label_Time_Search.Size = new System.Drawing.Size(60, 23);
          this.label_Time_Search.TabIndex = 9;
          this.label_Time_Search.Text = "13:12:10";
          this.label_Time_Search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // label_SearchTime
          // 
          this.label_SearchTime.Location = new System.Drawing.Point(165, 3);
          this.label_SearchTime.Name = "label_SearchTime";
          this.label_SearchTime.Size = new System.Drawing.Size(63, 23);
          this.label_SearchTime.TabIndex = 8;
          this.label_SearchTime.Text = "Time:";
          this.label_SearchTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // label_date_Search
          // 
          this.label_date_Search.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.label_date_Search.Location = new System.Drawing.Point(72, 3);
          this.label_date_Search.Name = "label_date_Search";
          this.label_date_Search.Size = new System.Drawing.Size(72, 23);
          this.label_date_Search.TabIndex = 7;
          this.label_date_Search.Text = "01.01.2020";
          this.label_date_Search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // label_SearchDate
          // 
          this.label_SearchDate.Location = new System.Drawing.Point(3, 3);
          this.label_SearchDate.Name = "label_SearchDate";
          this.label_SearchDate.Size = new System.Drawing.Size(63, 23);
          this.label_SearchDate.TabIndex = 6;
          this.label_SearchDate.Text = "Date:";
          this.label_SearchDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // baseListControl_Search
          // 
          this.baseListControl_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
          | System.Windows.Forms.AnchorStyles.Left)
          | System.Windows.Forms.AnchorStyles.Right)));
          this.baseListControl_Search.BackColor = System.Drawing.Color.Transparent;
          this.baseListControl_Search.BlockGoAutoToTheFirstLine = false;
          dataItemDiscriptorList1.AllReadOnly = false;
          this.baseListControl_Search.DataItemList = dataItemDiscriptorList1;
          this.baseListControl_Search.DiagnosticName = "BaseListControl";
          this.baseListControl_Search.DragEnabled = false;
          this.baseListControl_Search.Element = null;
          this.baseListControl_Search.FirstItemVisible = false;
          this.baseListControl_Search.FixTextColor = false;
          this.baseListControl_Search.IndexVisible = false;
          this.baseListControl_Search.Location = new System.Drawing.Point(0, 35);
          this.baseListControl_Search.MenuVisible = true;
          this.baseListControl_Search.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00.1500000");
          this.baseListControl_Search.MultiSelect = false;
          this.baseListControl_Search.Name = "baseListControl_Search";
          this.baseListControl_Search.SelectElement = null;
          this.baseListControl_Search.Size = new System.Drawing.Size(522, 284);
          this.baseListControl_Search.TabIndex = 5;
          this.baseListControl_Search.TextColor = System.Drawing.Color.Black;
          // 
          // tabPage_Upload
          // 
          this.tabPage_Upload.Controls.Add(this.label_Time_Upload);
          this.tabPage_Upload.Controls.Add(this.label_UploadTime);
          this.tabPage_Upload.Controls.Add(this.label_date_Upload);
          this.tabPage_Upload.Controls.Add(this.label_UploadDate);
          this.tabPage_Upload.Controls.Add(this.baseListControl_Upload);
          this.tabPage_Upload.Location = new System.Drawing.Point(4, 22);
          this.tabPage_Upload.Name = "tabPage_Upload";
          this.tabPage_Upload.Padding = new System.Windows.Forms.Padding(3);
          this.tabPage_Upload.Size = new System.Drawing.Size(523, 320);
          this.tabPage_Upload.TabIndex = 1;
          this.tabPage_Upload.Text = "Upload";
          this.tabPage_Upload.UseVisualStyleBackColor = true;
          // 
          // label_Time_Upload
          // 
          this.label_Time_Upload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.label_Time_Upload.Location = new System.Drawing.Point(234, 3);
          this.label_Time_Upload.Name = "label_Time_Upload";
          this.label_Time_Upload.Size = new System.Drawing.Size(60, 23);
          this.label_Time_Upload.TabIndex = 4;
          this.label_Time_Upload.Text = "13:12:10";
          this.label_Time_Upload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // label_UploadTime
          // 
          this.label_UploadTime.Location = new System.Drawing.Point(165, 3);
          this.label_UploadTime.Name = "label_UploadTime";
          this.label_UploadTime.Size = new System.Drawing.Size(63, 23);
          this.label_UploadTime.TabIndex = 3;
          this.label_UploadTime.Text = "Time:";
          this.label_UploadTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // label_date_Upload
          // 
          this.label_date_Upload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.label_date_Upload.Location = new System.Drawing.Point(72, 3);
          this.label_date_Upload.Name = "label_date_Upload";
          this.label_date_Upload.Size = new System.Drawing.Size(72, 23);
          this.label_date_Upload.TabIndex = 2;
          this.label_date_Upload.Text = "01.01.2020";
          this.label_date_Upload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // label_UploadDate
          // 
          this.label_UploadDate.Location = new System.Drawing.Point(3, 3);
          this.label_UploadDate.Name = "label_UploadDate";
          this.label_UploadDate.Size = new System.Drawing.Size(63, 23);
          this.label_UploadDate.TabIndex = 1;
          this.label_UploadDate.Text = "Date:";
          this.label_UploadDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // baseListControl_Upload
          // 
          this.baseListControl_Upload.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
          | System.Windows.Forms.AnchorStyles.Left)
          | System.Windows.Forms.AnchorStyles.Right)));
          this.baseListControl_Upload.BackColor = System.Drawing.Color.Transparent;
          this.baseListControl_Upload.BlockGoAutoToTheFirstLine = false;
          dataItemDiscriptorList2.AllReadOnly = false;
          this.baseListControl_Upload.DataItemList = dataItemDiscriptorList2;
          this.baseListControl_Upload.DiagnosticName = "BaseListControl";
          this.baseListControl_Upload.DragEnabled = false;
          this.baseListControl_Upload.Element = null;
          this.baseListControl_Upload.FirstItemVisible = false;
          this.baseListControl_Upload.FixTextColor = false;
          this.baseListControl_Upload.IndexVisible = false;
          this.baseListControl_Upload.Location = new System.Drawing.Point(0, 35);
          this.baseListControl_Upload.MenuVisible = true;
          this.baseListControl_Upload.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00.1500000");
          this.baseListControl_Upload.MultiSelect = false;
          this.baseListControl_Upload.Name = "baseListControl_Upload";
          this.baseListControl_Upload.SelectElement = null;
          this.baseListControl_Upload.Size = new System.Drawing.Size(514, 284);
          this.baseListControl_Upload.TabIndex = 0;
          this.baseListControl_Upload.TextColor = System.Drawing.Color.Black;
          // 
          // labelControl_NoData
          // 
          this.labelControl_NoData.BackColor = System.Drawing.SystemColors.Control;
          this.labelControl_NoData.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.labelControl_NoData.Location = new System.Drawing.Point(7, 9);
          this.labelControl_NoData.Name = "labelControl_NoData";
          this.labelControl_NoData.SaveBackColor = System.Drawing.SystemColors.Control;
          this.labelControl_NoData.SaveEnabled = true;
          this.labelControl_NoData.Size = new System.Drawing.Size(187, 38);
          this.labelControl_NoData.TabIndex = 10;
          this.labelControl_NoData.Text = "No Error";
          this.labelControl_NoData.Visible = false;
          // 
          // DeviceErrorContainerForm
          // 
          this.AcceptButton = this.btn_Close;
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.ClientSize = new System.Drawing.Size(526, 401);
          this.ControlBox = false;
          this.Controls.Add(this.tabControl);
          this.Controls.Add(this.btn_Close);
          this.Controls.Add(this.labelControl_NoData);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "DeviceErrorContainerForm";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Device Error Container";
          this.Load += new System.EventHandler(this.DeviceErrorContainerForm_Load);
          this.tabControl.ResumeLayout(false);
          this.tabPage_Search.ResumeLayout(false);
          this.tabPage_Upload.ResumeLayout(false);
          this.ResumeLayout(false);
        }
        #endregion
        //******************************************************************************************
    }
}
