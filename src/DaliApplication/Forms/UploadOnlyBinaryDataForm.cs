/*
 * A dialog that re-uploads a controller configuration to the connected unit and reports each step
 * in the info label. SetData decides whether Start is offered. Start then takes one of two paths,
 * chosen by the unit's IotBoard flag. For a classic unit, the running application may be stopped
 * first, then BralatixDataUpload sends the data and restarts the unit. For an IoT board, a gzip
 * file is posted over REST, followed by a start-replace call. The steps chain through result
 * callbacks, and button changes go through Invoke wrappers so those callbacks can update them from
 * another thread.
 */
namespace DaliApplication.Forms {
    using Common;
    using Bralatix;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UploadOnlyBinaryDataForm : Form {
        /// <summary>
        /// Set only by SetData; the Start path dereferences daliUnit from it without checks, which
        /// holds because btn_Start starts disabled and only SetData enables it.
        /// </summary>
        private AppApplication application;
        /// <summary>
        /// Created lazily in DlgStopResult and kept so DlgSendAllResult can call ReadAndStart on
        /// the same instance that ran the upload.
        /// </summary>
        private BralatixDataUpload bralatixDataUpload;
        /// <summary>
        /// Looked up from the unit on each IoT re-upload and kept in a field because
        /// DlgRestTransferFile sends the follow-up start-replace request through it.
        /// </summary>
        private CloudEmma.RestDeviceAdapter restDeviceAdapter;
        /// <summary>
        /// Shared between progressControl and StartUpload, so the bar reflects the classic upload;
        /// it is created once on Load and reused if the form loads again.
        /// </summary>
        private Progress progress;
        private IContainer components;
        private Button btn_Ok;
        private Button btn_Cancel;
        private Common.Controls.ProgressControl progressControl;
        private Common.Controls.LabelControl labelControl_Info;
        private Button btn_Start;

        public UploadOnlyBinaryDataForm() {
            this.InitializeComponent();
        }

        private void UploadOnlyBinaryDataForm_Load(object sender, EventArgs e) {
            this.btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            if (this.progress == null) {
                this.progress = new Progress();
                this.progressControl.Progress = this.progress;
            }
        }

        /// <summary>
        /// Start becomes enabled and visible only when the unit is online and
        /// CheckCompatibleForReUpload passes; OK is enabled but stays hidden. If the unit is online
        /// but incompatible, no button or label changes, so Start stays disabled. A null argument
        /// leaves the form untouched.
        /// </summary>
        public void SetData(AppApplication parApplication) {
            if (parApplication != null) {
                this.application = parApplication;
                if (this.application != null) {
                    if ((this.application.daliUnit != null) && this.application.daliUnit.IsOnline()) {
                        if (this.application.CheckCompatibleForReUpload()) {
                            this.EnableStartButton(true, true);
                            this.EnableOkButton(true, false);
                            this.labelControl_Info.Text = Resource.GetString("IDS_I_ReuploadPossible");
                        }
                    }
                    else {
                        this.labelControl_Info.Text = Resource.GetString("IDS_Notconnected");
                    }
                }
                else {
                    this.labelControl_Info.Text = Resource.GetString("IDS_L_ProjectReload");
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally; the designer removes the
        /// control box, so the buttons are the only way out.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Start is hidden for good, and OK and Cancel stay visible but disabled while the upload
        /// runs. Every failure branch further down re-enables Cancel so the dialog can still be
        /// closed.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e) {
            this.EnableStartButton(false, false);
            this.EnableOkButton(false, true);
            this.EnableCancelButton(false, true);
            this.labelControl_Info.Text = "Upload...";
            // IoT boards take the REST file transfer; all other units take the classic upload
            // path.
            if (this.application.daliUnit.IotBoard) {
                this.ReuploadIot();
            }
            else {
                this.UploadBinaryData();
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Invoke runs the delegate synchronously on the UI thread, so the button state is applied
        /// before the caller continues. The same pattern is repeated for OK and Cancel.
        /// </summary>
        private void EnableStartButton(bool parEnable, bool parVisible) {
            if (this.InvokeRequired) {
                TypeDlgEnableStartButton method = new TypeDlgEnableStartButton(this.DlgEnableStartButton);
                this.Invoke(method, new object[] { parEnable, parVisible });
            }
            else {
                this.DlgEnableStartButton(parEnable, parVisible);
            }
        }

        private void DlgEnableStartButton(bool parEnable, bool parVisible) {
            this.btn_Start.Enabled = parEnable;
            this.btn_Start.Visible = parVisible;
        }

        private void EnableOkButton(bool parEnable, bool parVisible) {
            if (this.InvokeRequired) {
                TypeDlgEnableOkButton method = new TypeDlgEnableOkButton(this.DlgEnableOkButton);
                this.Invoke(method, new object[] { parEnable, parVisible });
            }
            else {
                this.DlgEnableOkButton(parEnable, parVisible);
            }
        }

        private void DlgEnableOkButton(bool parEnable, bool parVisible) {
            this.btn_Ok.Enabled = parEnable;
            this.btn_Ok.Visible = parVisible;
        }

        private void EnableCancelButton(bool parEnable, bool parVisible) {
            if (this.InvokeRequired) {
                TypeDlgEnableCancelButton method = new TypeDlgEnableCancelButton(this.DlgEnableCancelButton);
                this.Invoke(method, new object[] { parEnable, parVisible });
            }
            else {
                this.DlgEnableCancelButton(parEnable, parVisible);
            }
        }

        private void DlgEnableCancelButton(bool parEnable, bool parVisible) {
            this.btn_Cancel.Enabled = parEnable;
            this.btn_Cancel.Visible = parVisible;
        }

        /// <summary>
        /// If lineVoltage.Wert is set, the running application is stopped first and the flow
        /// continues in DlgStopResult when the stop completes. Otherwise DlgStopResult is called at
        /// once with Ok, so both cases reach the upload through the same method. An offline unit
        /// leads to no further step.
        /// </summary>
        private void UploadBinaryData() {
            if ((this.application != null) && ((this.application.daliUnit != null) && this.application.daliUnit.IsOnline())) {
                if (this.application.daliUnit.daliUnitProperties.lineVoltage.Wert) {
                    this.application.daliUnit.ApplicationStop(true, null, new DaliCommunication.UserProcessResultEventHandler(this.DlgStopResult));
                }
                else {
                    this.DlgStopResult(DaliCommunication.TypeResult.Ok, null);
                }
            }
        }

        /// <summary>
        /// Acts as the continuation after ApplicationStop, or as a direct call when no stop was
        /// needed.
        /// </summary>
        private void DlgStopResult(DaliCommunication.TypeResult parTypeResult, object parTag) {
            if (this.bralatixDataUpload == null) {
                this.bralatixDataUpload = new BralatixDataUpload();
            }
            if (parTypeResult == DaliCommunication.TypeResult.Ok) {
                // Completion is reported to DlgSendAllResult together with the shared progress
                // object.
                this.bralatixDataUpload.StartUpload(this.application, null, this.progress, true, false, new BralatixDataUpload.BralatixDataUploadResultEventHandler(this.DlgSendAllResult), null);
            }
            else {
                this.labelControl_Info.Text = "Error with stop running configuration";
                this.EnableOkButton(false, false);
                this.EnableStartButton(false, true);
                this.EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// On success, OK is shown and Start is hidden, while Cancel stays visible but disabled, so
        /// OK is the only exit. On failure, Start is shown but disabled and Cancel is re-enabled.
        /// </summary>
        public void DlgSendAllResult(bool ok, Common.ErrorContainer parErrorContainer, object parTag) {
            if (ok) {
                this.labelControl_Info.Text = "Successfully finished";
                this.EnableOkButton(true, true);
                this.EnableStartButton(false, false);
                this.EnableCancelButton(false, true);
                // Called only after the buttons are updated, on the same upload object that just
                // finished sending.
                this.bralatixDataUpload.ReadAndStart(null);
            }
            else {
                this.labelControl_Info.Text = "Error";
                this.EnableOkButton(false, false);
                this.EnableStartButton(false, true);
                this.EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// An opened osrsd file takes precedence and is sent unchanged. Otherwise
        /// flagOpenAsUploadFile must be set and the upload stream non-empty. If neither applies,
        /// nothing is sent and Cancel is enabled so the dialog can be closed.
        /// </summary>
        private void ReuploadIot() {
            if (this.application.openFromOsrsdFileName != null) {
                this.ReuploadIotFromOsrsdFile();
            }
            else if (this.application.flagOpenAsUploadFile && ((this.application.bralatixData.stream != null) && (this.application.bralatixData.stream.Length > 0L))) {
                this.ReuploadIotFromUploadFile();
            }
            else {
                this.labelControl_Info.Text = "No upload data available";
                this.EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// Builds the upload folder, clears it, and writes the project files into it. These files
        /// are then zipped, and the zip's bytes are posted to the device. Each failing stage sets
        /// its own message and re-enables Cancel.
        /// </summary>
        private void ReuploadIotFromUploadFile() {
            string uploadFolder = null;
            string fileName = null;
            BralatixDataUploadRemote bralatixDataUploadRemote = null;
            // Gives, for example, <Personal>\CALVARIX\<ProductName>\Data, where Personal is the
            // user's documents folder.
            uploadFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CALVARIX");
            uploadFolder = System.IO.Path.Combine(uploadFolder, System.Windows.Forms.Application.ProductName);
            uploadFolder = System.IO.Path.Combine(uploadFolder, "Data");
            bralatixDataUploadRemote = new BralatixDataUploadRemote();
            // The folder is cleared before MakeProjectFiles writes into the same folder.
            bralatixDataUploadRemote.DeleteUploadFolder(uploadFolder);
            if (bralatixDataUploadRemote.MakeProjectFiles(this.application, uploadFolder, false, true)) {
                // fileName is filled through ref with the path of the created zip, which is read
                // back on the next line.
                if (bralatixDataUploadRemote.MakeZipOfProjectFiles(uploadFolder, ref fileName)) {
                    byte[] contentFile = System.IO.File.ReadAllBytes(fileName);
                    // The adapter is found by its XML element name on the unit; if the cast fails,
                    // it is null and the "Communication" message is shown.
                    this.restDeviceAdapter = this.application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                    if (this.restDeviceAdapter != null) {
                        // Only Ok and Error are handled; with Ok, the next step runs at once by
                        // calling DlgRestTransferFile directly with the returned result.
                        CloudEmma.RestDeviceResult restDeviceResult = this.restDeviceAdapter.DoCallRestPostBinary("/api/bmsapi/service/upload/upload-file", contentFile, "gzip", new CloudEmma.RestDeviceResultHandler(this.DlgRestTransferFile), null);
                        switch (restDeviceResult.result) {
                            case CloudEmma.RestDeviceResult.TypeResult.Ok:
                                this.DlgRestTransferFile(restDeviceResult);
                                break;
                            case CloudEmma.RestDeviceResult.TypeResult.Error:
                                this.labelControl_Info.Text = "File transfer not possible";
                                this.EnableCancelButton(true, true);
                                break;
                        }
                    }
                    else {
                        this.labelControl_Info.Text = "Communication to the device not possible";
                        this.EnableCancelButton(true, true);
                    }
                }
                else {
                    this.labelControl_Info.Text = "Data generation not possible";
                    this.EnableCancelButton(true, true);
                }
            }
            else {
                this.labelControl_Info.Text = "Data generation not possible";
                this.EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// The whole osrsd file is read into memory and posted as is, using the same upload
        /// endpoint and gzip encoding as the generated zip.
        /// </summary>
        private void ReuploadIotFromOsrsdFile() {
            if (application != null) {
                byte[] contentFile = System.IO.File.ReadAllBytes(application.openFromOsrsdFileName);
                if (contentFile != null) {
                    this.restDeviceAdapter = this.application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                    if (this.restDeviceAdapter != null) {
                        CloudEmma.RestDeviceResult restDeviceResult = this.restDeviceAdapter.DoCallRestPostBinary("/api/bmsapi/service/upload/upload-file", contentFile, "gzip", new CloudEmma.RestDeviceResultHandler(this.DlgRestTransferFile), null);
                        switch (restDeviceResult.result) {
                            case CloudEmma.RestDeviceResult.TypeResult.Ok:
                                this.DlgRestTransferFile(restDeviceResult);
                                break;
                            case CloudEmma.RestDeviceResult.TypeResult.Error:
                                this.labelControl_Info.Text = "File transfer not possible";
                                this.EnableCancelButton(true, true);
                                break;
                        }
                    }
                    else {
                        this.labelControl_Info.Text = "Communication to the device not possible";
                        this.EnableCancelButton(true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Second step of the IoT path: only after the file transfer reports Ok is start-replace
        /// posted through the same adapter kept in restDeviceAdapter.
        /// </summary>
        public void DlgRestTransferFile(CloudEmma.RestDeviceResult parRestDeviceResult) {
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) {
                CloudEmma.RestDeviceResult restDeviceResult = this.restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/upload/start-replace", new CloudEmma.RestDeviceResultHandler(this.DlgRestStartRepleace));
                switch (restDeviceResult.result) {
                    case CloudEmma.RestDeviceResult.TypeResult.Ok:
                        this.DlgRestStartRepleace(restDeviceResult);
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Error:
                        this.labelControl_Info.Text = "Device replace action not possible";
                        this.EnableCancelButton(true, true);
                        break;
                }
            }
            else {
                this.labelControl_Info.Text = "File transfer not possible";
                this.EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// Final step: on Ok, OK is shown; Cancel stays disabled from Start, so OK is then the only
        /// way to close. On any other result, Cancel is re-enabled instead.
        /// </summary>
        public void DlgRestStartRepleace(CloudEmma.RestDeviceResult parRestDeviceResult) {
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) {
                this.labelControl_Info.Text = "Replace finish";
                this.EnableOkButton(true, true);
            }
            else {
                this.labelControl_Info.Text = "Device replace action not possible";
                this.EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_Ok and btn_Start share one location, so the visibility changes decide which of the
        /// two is seen. OK starts hidden and Start starts disabled. The progress control has no
        /// Progress until Load assigns one.
        /// </summary>
        private void InitializeComponent() {
            this.btn_Ok = new Button();
            this.btn_Cancel = new Button();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.progressControl = new Common.Controls.ProgressControl();
            this.btn_Start = new Button();
            base.SuspendLayout();
            this.btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Ok.Location = new Point(0x25, 0x84);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(0x8b, 0x36);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Cancel.Location = new Point(320, 0x89);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(0x8b, 0x36);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.labelControl_Info.AutoSize = true;
            this.labelControl_Info.BackColor = SystemColors.Control;
            this.labelControl_Info.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl_Info.Location = new Point(0x2b, 0x19);
            this.labelControl_Info.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = SystemColors.Control;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new Size(0x24, 20);
            this.labelControl_Info.TabIndex = 11;
            this.labelControl_Info.Text = "Info";
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = Color.Transparent;
            this.progressControl.BorderColor = SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = true;
            this.progressControl.Location = new Point(0x15, 0x40);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = Color.Transparent;
            this.progressControl.Size = new Size(0x1d8, 0x1f);
            this.progressControl.TabIndex = 8;
            this.progressControl.ValueColor = Color.Lime;
            this.btn_Start.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Start.Enabled = false;
            this.btn_Start.Location = new Point(0x25, 0x84);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new Size(0x8b, 0x36);
            this.btn_Start.TabIndex = 12;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new EventHandler(this.btn_Start_Click);
            this.AutoScaleDimensions = new SizeF(120f, 120f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(0x1fd, 0xdb);
            base.ControlBox = false;
            base.Controls.Add(this.btn_Start);
            base.Controls.Add(this.labelControl_Info);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.btn_Ok);
            base.Controls.Add(this.progressControl);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            base.Name = "UploadOnlyBinaryDataForm";
            base.ShowInTaskbar = false;
            this.Text = "Re-upload controller configuration";
            base.Load += new EventHandler(this.UploadOnlyBinaryDataForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Delegate types let the Enable*Button wrappers marshal their calls through Invoke.
        /// </summary>
        private delegate void TypeDlgEnableCancelButton(bool parEnable, bool parVisible);

        private delegate void TypeDlgEnableOkButton(bool parEnable, bool parVisible);

        private delegate void TypeDlgEnableStartButton(bool parEnable, bool parVisible);
    }
}
