/*
 * Shows a read-only dialog that lists emergency light test results taken from a JSON item. The
 * caller passes the JSON with SetData before the form is shown. When the form loads, it builds
 * five columns and turns each entry of the "testResultList" array into one row. Closing happens
 * through the Close button or the Escape key.
 */
namespace CytaVik.Professional.Forms {
    using Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public class IotEmergencyLightResultsForm : Form {
        /// <summary>
        /// Holds the data from SetData and is read only in the Load handler. If it is still null at
        /// load time, the list shows only its headers.
        /// </summary>
        private JsonItem json = null;
        private IContainer components;
        private Button btn_Cancel;
        private ListView listView;


        public IotEmergencyLightResultsForm() {
            this.InitializeComponent();
        }
        private void IotEmergencyLightResultsForm_Load(Object sender, EventArgs e) {
            this.listView.Columns.Add("Date/Time", 120, HorizontalAlignment.Center);
            this.listView.Columns.Add("Test", 100, HorizontalAlignment.Center);
            this.listView.Columns.Add("Result", 70, HorizontalAlignment.Center);
            this.listView.Columns.Add("Battery time", 100, HorizontalAlignment.Center);
            this.listView.Columns.Add("Battery", 100, HorizontalAlignment.Center);

            if (this.json != null) {

                // If the "testResultList" array is absent, the grid stays empty and no error is
                // raised.
                JsonItem testResultList = this.json.GetPropertyArray("testResultList");
                if (testResultList != null) {
                    Int32 testResultCount = testResultList.GetArrayCount();
                    for (Int32 i = 0; i < testResultCount; i++) {
                        JsonItem testResult = testResultList.GetArrayItemAsCollection(i);
                        if (testResult != null) {
                            // The first cell is the date text from StringUtil. The four SubItems
                            // below must be added in column order, or the values end up under the
                            // wrong headers.
                            ListViewItem li = new ListViewItem(
                                StringUtil.TransferDateTimeToDateTimeString(
                                    testResult.GetPropertyString("dateTime")));

                            String type = testResult.GetPropertyString("type");
                            // A missing (null) or unrecognized type falls through to default and
                            // shows "?".
                            switch (type) {
                                case "function":
                                    li.SubItems.Add("Function test");
                                    break;
                                case "duration":
                                    li.SubItems.Add("Duration test");
                                    break;
                                default:
                                    li.SubItems.Add("?");
                                    break;
                            }

                            String durationTestResult = testResult.GetPropertyString("testResult");
                            // This cell is added without the null check used for the two cells
                            // that follow.
                            li.SubItems.Add(durationTestResult);

                            String durationTestResultTime = testResult.GetPropertyString("durationTestResultTime");
                            // A missing value becomes an empty cell, so every row still fills all
                            // five columns.
                            if (durationTestResultTime != null) {
                                li.SubItems.Add(durationTestResultTime);
                            } else {
                                li.SubItems.Add(String.Empty);
                            }

                            String durationTestResultBattery = testResult.GetPropertyString("durationTestResultBattery");
                            if (durationTestResultBattery != null) {
                                li.SubItems.Add(durationTestResultBattery);
                            } else {
                                li.SubItems.Add(String.Empty);
                            }

                            this.listView.Items.Add(li);
                        }
                    }
                }

            }

        }


        // ========== Other events ==========


        public void SetData(JsonItem parJson) {
            // Call this before the form is shown, because rows are built only once, on Load.
            this.json = parJson;
        }
        private void btn_Cancel_Click(Object sender, EventArgs e) {
            this.Close();
        }


        protected override void Dispose(Boolean disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.btn_Cancel = new Button();
            this.listView = new ListView();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(179, 311);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // listView
            // 
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(0, -1);
            this.listView.Margin = new Padding(4);
            this.listView.Name = "listView";
            this.listView.Size = new Size(453, 286);
            this.listView.TabIndex = 42;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.Details;
            // 
            // IotEmergencyLightResultsForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(454, 357);
            this.ControlBox = false;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IotEmergencyLightResultsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Emergency light test results";
            this.Load += new EventHandler(this.IotEmergencyLightResultsForm_Load);
            this.ResumeLayout(false);
        }

    }
}
