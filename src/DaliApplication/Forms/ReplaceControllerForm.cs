/*
 * Runs a modal dialog that replaces a project's controller or uploads the project to a controller
 * again, in steps held in actionStep and driven by the Ok button. SetData must be called before
 * the form loads, because Load and every later step read the stored application. The first click
 * reads the chosen radio button. Exchange and re-upload to another controller go through
 * SelectDaliUnit to connect a different controller, while re-upload to the current controller goes
 * straight to the upload step. The upload either stops and rewrites the controller through
 * BralatixDataUpload or, for IoT boards, posts a file over REST and then starts the replace
 * action, with callbacks that report into the labels and buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public class ReplaceControllerForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Null until SetData runs; Load copes with null, but SelectDaliUnit and the upload step
        /// dereference it without a check.
        /// </summary>
        AppApplication application;
        /// <summary>
        /// Created on first use in DlgStopResult and kept, so DlgSendAllResult can call
        /// ReadAndStart on the same instance that did the upload.
        /// </summary>
        private Bralatix.BralatixDataUpload bralatixDataUpload;
        /// <summary>
        /// Stored as a field so DlgRestTransferFile can send the start-replace call through the
        /// same adapter that received the file.
        /// </summary>
        private CloudEmma.RestDeviceAdapter restDeviceAdapter;
        /// <summary>
        /// Snapshot of the project's unit taken in SetData; SelectDaliUnit compares its serial
        /// number with the newly connected unit to reject the same controller.
        /// </summary>
        DaliCommunication.DaliUnit_BaseExtended daliUnit;

        /// <summary>
        /// Shared between progressControl and the binary upload, so StartUpload reports into the
        /// bar on this form.
        /// </summary>
        private Common.Progress progress;
        /// <summary>
        /// True while an online controller is connected; it decides whether ReUploadCurrent can be
        /// picked and whether Ok is enabled after the first step.
        /// </summary>
        private bool currentControllerExist = false;

        /// <summary>
        /// Starts at 0, the radio-button step, because an int field defaults to zero; it moves to
        /// Upload either in SelectDaliUnit or for ReUploadCurrent, then to Close just before the
        /// upload begins.
        /// </summary>
        private int actionStep;

        private const int conActionStep_RadioButton = 0;
        private const int conActionStep_SelectDaliUnit = 1;
        private const int conActionStep_Upload = 2;
        private const int conActionStep_Close = 3;

        /// <summary>
        /// Passed to HandlingConnect; it stays true unless Exchange is chosen with the wiring
        /// checkbox cleared.
        /// </summary>
        bool moveDaliDevices = true;

        public ReplaceControllerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the choice page; the progress object is created only once, so loading the form
        /// again keeps the same one.
        /// </summary>
        private void ReplaceControllerForm_Load(object sender, EventArgs e)
        {
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");

            if (progress == null)
            {
                progress = new Common.Progress();
                progressControl.Progress = progress;
            }

            // Exchange needs only an application. Both re-upload options also need
            // CheckCompatibleForReUpload, and re-upload to the current controller needs an online
            // controller as well.
            if (application != null)
            {
                if (application.daliUnit != null)
                {
                    if (application.daliUnit.IsOnline())
                    {
                        currentControllerExist = true;
                        labelControl_SelectController.Text = application.daliUnit.Titel.Text + " (" + application.daliUnit.daliUnitProperties.serialNumber.Text + ")";
                    }
                }

                radioButton_Exchange.Enabled = true;

                if (application.CheckCompatibleForReUpload())
                {
                    radioButton_ReUploadCurrent.Enabled = currentControllerExist;
                    radioButton_ReUploadAnother.Enabled = true;
                }
            }

            // Exchange is checked by the designer, so this enables Ok at once only when Exchange
            // was enabled above, that is when an application is set.
            UpdateRadioButtons();

        }

        public void SetData(AppApplication parApplication)
        {
            application = parApplication;

            if (application != null)
            {
                daliUnit = application.daliUnit;
            }
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            UpdateRadioButtons();
        }

        /// <summary>
        /// Ok is enabled only when the checked radio button is also enabled, because a checked but
        /// disabled Exchange from the designer must not count. The wiring checkbox applies to
        /// Exchange alone.
        /// </summary>
        private void UpdateRadioButtons()
        {
            if (radioButton_Exchange.Enabled && radioButton_Exchange.Checked ||
                radioButton_ReUploadCurrent.Enabled && radioButton_ReUploadCurrent.Checked ||
                radioButton_ReUploadAnother.Enabled && radioButton_ReUploadAnother.Checked)
            {
                btn_Ok.Enabled = true;
            }
            else
            {
                btn_Ok.Enabled = false;
            }

            if (radioButton_Exchange.Checked)
            {
                checkBox_WiringUnchanged.Enabled = true;
            }
            else
            {
                checkBox_WiringUnchanged.Enabled = false;
            }

        }

        private void btn_DeviceSearch_Click(object sender, EventArgs e)
        {
            SelectDaliUnit();
        }


        /// <summary>
        /// Closes any online controller first and clears currentControllerExist, so a failed or
        /// cancelled connect leaves no controller marked usable.
        /// </summary>
        private void SelectDaliUnit()
        {
            DaliCommunication.TypeFilterDaliPro typeFilterDaliPro = application.DaliProType;

            if (application.daliUnit != null)
            {
                if (application.daliUnit.IsOnline())
                {
                    application.daliUnit.Close();
                }
            }

            currentControllerExist = false;

            // Exchange widens the search to all DALI PRO gateways; the other choices keep the
            // application's own type filter.
            if (radioButton_Exchange.Checked)
            {
                typeFilterDaliPro = DaliCommunication.TypeFilterDaliPro.AllGatewayDaliPro;
            }

            // HandlingConnect runs while the busy animation shows; its result and
            // application.daliUnit decide which branch follows.
            progressControl.StartShowDefaultActivity();
            bool ok = application.HandlingConnect(true, typeFilterDaliPro, moveDaliDevices);
            progressControl.StopShowDefaultActivity();

            if (ok)
            {
                if (application.daliUnit != null)
                {
                    if (application.daliUnit.IsOnline())
                    {
                        labelControl_SelectController.Text = application.daliUnit.Titel.Text + " (" + application.daliUnit.daliUnitProperties.serialNumber.Text + ")";

                        // Only a different controller is accepted: for example, if the project
                        // unit had the same serial as the newly connected unit, this is the same
                        // controller and the else branch shows a message and closes. With no unit
                        // at SetData, any online unit passes.
                        if (daliUnit == null ||
                            daliUnit.daliUnitProperties.serialNumber.Text != application.daliUnit.daliUnitProperties.serialNumber.Text)
                        {
                            currentControllerExist = true;
                            actionStep = conActionStep_Upload;
                            btn_Ok.Enabled = true;
                            // Exchange ends the dialog as soon as a new controller is connected,
                            // with no upload from this form; re-upload to another controller
                            // relabels Ok as Upload for the next click.
                            if (radioButton_Exchange.Enabled && radioButton_Exchange.Checked)
                            {
                                Close();
                            }
                            if (radioButton_ReUploadAnother.Enabled && radioButton_ReUploadAnother.Checked)
                            {
                                EnableOkButton(true, true, "Upload");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Controller not usable");
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Controller not usable");
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("Controller not usable");
                    Close();
                }
            }
            else
            {
                // A false result from HandlingConnect closes the dialog without a message.
                Close();
            }
        }

        /// <summary>
        /// Each click runs the case for the current actionStep, and some cases advance actionStep
        /// so the next click does the next task.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            switch (actionStep)
            {

                case conActionStep_RadioButton:

                    // The choice controls are hidden first, so the same area can show the
                    // controller label and status text for the later steps.
                    radioButton_Exchange.Visible = false;
                    checkBox_WiringUnchanged.Visible = false;
                    radioButton_ReUploadCurrent.Visible = false;
                    radioButton_ReUploadAnother.Visible = false;
                    labelControl_InfoReUpload.Visible = false;

                    bool nextStep = false;

                    // nextStep marks the choices that need a new controller. ReUploadCurrent
                    // leaves it false and uses the controller already connected.
                    if (radioButton_Exchange.Enabled && radioButton_Exchange.Checked)
                    {
                        nextStep = true;
                        moveDaliDevices = checkBox_WiringUnchanged.Checked;

                    }
                    else if (radioButton_ReUploadCurrent.Enabled && radioButton_ReUploadCurrent.Checked)
                    {
                        moveDaliDevices = true;
                    }
                    else if (radioButton_ReUploadAnother.Enabled && radioButton_ReUploadAnother.Checked)
                    {
                        nextStep = true;

                        moveDaliDevices = true;
                    }
                    else
                    {
                        break;
                    }

                    if (nextStep)
                    {
                        SelectDaliUnit();
                        label_Replacement.Visible = true;
                        labelControl_SelectController.Visible = true;
                    }
                    else
                    {
                        // ReUploadCurrent skips selection: the next Ok click, now labelled Start,
                        // runs the upload step directly.
                        actionStep = conActionStep_Upload;
                        labelControl_Info.Visible = true;
                        labelControl_Info.Text = "Ready for upload";
                        btn_Ok.Text = "Start";
                    }

                    // After SelectDaliUnit this reflects the connect result; for ReUploadCurrent
                    // it keeps the value set in Load.
                    btn_Ok.Enabled = currentControllerExist;
                    break;

                case conActionStep_SelectDaliUnit:

                    if (currentControllerExist && radioButton_ReUploadCurrent.Enabled && radioButton_ReUploadCurrent.Checked)
                    {
                        break;
                    }
                    else
                    {
                        btn_Ok.Enabled = false;
                    }
                    break;

                // Exchange closes here without uploading. Every other choice first moves
                // actionStep to Close, so once the callbacks enable Ok again, a click closes the
                // form.
                case conActionStep_Upload:

                    if (radioButton_Exchange.Enabled && radioButton_Exchange.Checked)
                    {
                        Close();
                        break;
                    }

                    actionStep = conActionStep_Close;

                    EnableOkButton(false, true, "Close");

                    label_Replacement.Visible = true;
                    labelControl_SelectController.Visible = false;
                    btn_DeviceSearch.Visible = false;

                    progressControl.StartShowDefaultActivity();
                    labelControl_Info.Visible = true;

                    // Cancel is hidden during the transfer, and only the result callbacks bring it
                    // back.
                    btn_Cancel.Enabled = false;
                    btn_Cancel.Visible = false;

                    // The IoT board flag on the connected unit chooses between the REST transfer
                    // and the binary upload.
                    if (application.daliUnit.IotBoard)
                    {
                        ReuploadIot();
                    }
                    else
                    {
                        UploadBinaryData();
                    }
                    break;

                case conActionStep_Close:

                    Close();
                    break;

            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it; the designer also gives this button the
        /// Cancel result and makes it the form's CancelButton, so Esc does the same.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private delegate void TypeDlgEnableOkButton(bool parEnable, bool parVisible, string parText);

        /// <summary>
        /// The upload and REST callbacks call this, so it marshals to the UI thread with Invoke
        /// when needed and otherwise sets the button directly.
        /// </summary>
        private void EnableOkButton(bool parEnable, bool parVisible, string parText)
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButton d = new TypeDlgEnableOkButton(DlgEnableOkButton);
                this.Invoke(d, new object[] { parEnable, parVisible, parText });
            }
            else
            {
                DlgEnableOkButton(parEnable, parVisible, parText);
            }
        }

        private void DlgEnableOkButton(bool parEnable, bool parVisible, string parText)
        {
            btn_Ok.Enabled = parEnable;
            btn_Ok.Visible = parVisible;
            // A null or empty text leaves the button's current caption in place.
            if (!String.IsNullOrEmpty(parText))
            {
                btn_Ok.Text = parText;
            }
        }

        /// <summary>
        /// Works like EnableOkButton, for the Cancel button.
        /// </summary>
        private void EnableCancelButton(bool parEnable, bool parVisible)
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableCancelButton d = new TypeDlgEnableCancelButton(DlgEnableCancelButton);
                this.Invoke(d, new object[] { parEnable, parVisible });
            }
            else
            {
                DlgEnableCancelButton(parEnable, parVisible);
            }
        }

        private delegate void TypeDlgEnableCancelButton(bool parEnable, bool parVisible);

        private void DlgEnableCancelButton(bool parEnable, bool parVisible)
        {
            btn_Cancel.Enabled = parEnable;
            btn_Cancel.Visible = parVisible;
        }

        /// <summary>
        /// Does nothing unless an application and an online unit exist. Both branches end in
        /// DlgStopResult: through the stop callback, or with a direct Ok result when no stop is
        /// needed.
        /// </summary>
        private void UploadBinaryData()
        {
            if (application != null && application.daliUnit != null)
            {
                if (application.daliUnit.IsOnline())
                {

                    // Wenn Applikation läuft, muss sie gestoppt werden
                    if (application.daliUnit.daliUnitProperties.lineVoltage.Wert)
                    {
                        application.daliUnit.ApplicationStop(true, null, DlgStopResult);
                    }
                    else
                    {
                        DlgStopResult(DaliCommunication.TypeResult.Ok, null);
                    }
                }
            }
        }

        /// <summary>
        /// Any result other than Ok stops the chain here and shows Cancel again so the user can
        /// leave.
        /// </summary>
        private void DlgStopResult(DaliCommunication.TypeResult parTypeResult, object parTag)
        {
            if (bralatixDataUpload == null)
            {
                bralatixDataUpload = new Bralatix.BralatixDataUpload();
            }

            if (parTypeResult == DaliCommunication.TypeResult.Ok)
            {
                // DlgSendAllResult receives the outcome of the upload.
                bralatixDataUpload.StartUpload(application, null, progress, true, false, DlgSendAllResult, null);
            }
            else
            {
                labelControl_Info.Text = "Error with stop running configuration";
                EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// On success Ok becomes Close, Cancel stays visible but disabled, and ReadAndStart runs on
        /// the same uploader. On failure Ok is hidden and Cancel is the only way out.
        /// </summary>
        public void DlgSendAllResult(bool ok, Common.ErrorContainer parErrorContainer, object parTag)
        {
            if (ok)
            {
                labelControl_Info.Text = "Successfully finished";
                EnableOkButton(true, true, "Close");
                EnableCancelButton(false, true);

                bralatixDataUpload.ReadAndStart(null);
            }
            else
            {
                labelControl_Info.Text = "Error";
                EnableOkButton(false, false, "Close");
                EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// The osrsd file takes priority over an opened upload file. The upload file is used only
        /// if its stream holds at least one byte. If neither applies, nothing is sent and Cancel is
        /// shown again so the dialog can be closed.
        /// </summary>
        private void ReuploadIot()
        {
            if (application.openFromOsrsdFileName != null)
            {
                ReuploadIotFromOsrsdFile();
            }
            else if (application.flagOpenAsUploadFile && application.bralatixData.stream != null && application.bralatixData.stream.Length > 0)
            {
                ReuploadIotFromUploadFile();
            }
            else
            {
                labelControl_Info.Text = "No upload data available";
                EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// The work folder is emptied first, so the zip holds only the project files written now.
        /// MakeZipOfProjectFiles returns the archive path through fileName, and that file is read
        /// whole and posted to the device.
        /// </summary>
        private void ReuploadIotFromUploadFile()
        {
            string path;
            string fileName = null;
            Bralatix.BralatixDataUploadRemote bralatixDataUploadRemote;

            labelControl_Info.Text = "Prepare data";

            // The work folder sits under the user's Personal folder, in CALVARIX, then the product
            // name, then Data.
            path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"CALVARIX");
            path = System.IO.Path.Combine(path, Application.ProductName);
            path = System.IO.Path.Combine(path, "Data");

            bralatixDataUploadRemote = new Bralatix.BralatixDataUploadRemote();

            bralatixDataUploadRemote.DeleteUploadFolder(path);

            if (bralatixDataUploadRemote.MakeProjectFiles(application, path, false, true))
            {
                if (bralatixDataUploadRemote.MakeZipOfProjectFiles(path, ref fileName))
                {
                    byte[] buffer = File.ReadAllBytes(fileName);

                    // REST-API
                    restDeviceAdapter = application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;

                    if (restDeviceAdapter != null)
                    {
                        labelControl_Info.Text = "Transfer data";
                        // Wait does nothing here and leaves the passed DlgRestTransferFile to
                        // report later. Ok is handed to that same callback at once, so both paths
                        // continue in one place.
                        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPostBinary("/api/bmsapi/service/upload/upload-file", buffer, "gzip", DlgRestTransferFile, null);

                        if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Wait)
                        {
                        }
                        else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Error)
                        {
                            labelControl_Info.Text = "File transfer not possible";
                            EnableCancelButton(true, true);
                        }
                        else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
                        {
                            DlgRestTransferFile(restDeviceResult);
                        }

                    }
                    else
                    {
                        labelControl_Info.Text = "Communication to the device not possible";
                        EnableCancelButton(true, true);
                    }
                }
                else
                {
                    labelControl_Info.Text = "Data generation not possible";
                    EnableCancelButton(true, true);
                }
            }
            else
            {
                labelControl_Info.Text = "Data generation not possible";
                EnableCancelButton(true, true);
            }
        }

        /// <summary>
        /// Sends the osrsd file's bytes as they are, labelled gzip, with no project files built;
        /// the adapter lookup and result handling match the upload-file path.
        /// </summary>
        private void ReuploadIotFromOsrsdFile()
        {
            if (application != null)
            {
                byte[] buffer = File.ReadAllBytes(application.openFromOsrsdFileName);
                if (buffer != null)
                {

                    // REST-API
                    restDeviceAdapter = application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;

                    if (restDeviceAdapter != null)
                    {

                        labelControl_Info.Text = "Transfer data";
                        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPostBinary("/api/bmsapi/service/upload/upload-file", buffer, "gzip", DlgRestTransferFile, null);

                        if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Wait)
                        {
                        }
                        else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Error)
                        {
                            labelControl_Info.Text = "File transfer not possible";
                            EnableCancelButton(true, true);
                        }
                        else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
                        {
                            DlgRestTransferFile(restDeviceResult);
                        }
                    }
                    else
                    {
                        labelControl_Info.Text = "Communication to the device not possible";
                        EnableCancelButton(true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Second REST step: only after a successful file transfer does it call start-replace, with
        /// the same Wait, Error and Ok handling that ends in DlgRestStartRepleace.
        /// </summary>
        public void DlgRestTransferFile(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                labelControl_Info.Text = "Updae controller";
                CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/upload/start-replace", DlgRestStartRepleace);

                if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Wait)
                {
                }
                else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Error)
                {
                    labelControl_Info.Text = "Device replace action not possible";
                    EnableCancelButton(true, true);
                }
                else if (restDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
                {
                    DlgRestStartRepleace(restDeviceResult);
                }
            }
            else
            {
                labelControl_Info.Text = "File transfer not possible";
                EnableCancelButton(true, true);
            }
        }


        /// <summary>
        /// Last step of the IoT path. It stops the busy animation on both outcomes; on success
        /// actionStep is already Close, so the enabled Ok button closes the form.
        /// </summary>
        public void DlgRestStartRepleace(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                labelControl_Info.Text = "Replace finish";
                EnableOkButton(true, true, "Close");
            }
            else
            {
                labelControl_Info.Text = "Device replace action not possible";
                EnableCancelButton(true, true);
            }
            progressControl.StopShowDefaultActivity();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_DeviceSearch;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.RadioButton radioButton_ReUploadAnother;
        private System.Windows.Forms.RadioButton radioButton_ReUploadCurrent;
        private System.Windows.Forms.RadioButton radioButton_Exchange;
        private Common.Controls.BaseListControl baseListControl_Gear;
        private Common.Controls.LabelControl labelControl_InfoReUpload;
        private Common.Controls.LabelControl labelControl_SelectController;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.CheckBox checkBox_WiringUnchanged;
        private Common.Controls.LabelControl labelControl_Info;
        private System.Windows.Forms.Label label_Replacement;

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The defaults matter to the code above: Exchange is checked but
        /// disabled, the other two choices and Ok are disabled, Ok reads Go On, and the device
        /// search button, controller label and info label start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_DeviceSearch = new System.Windows.Forms.Button();
            this.radioButton_ReUploadAnother = new System.Windows.Forms.RadioButton();
            this.radioButton_ReUploadCurrent = new System.Windows.Forms.RadioButton();
            this.radioButton_Exchange = new System.Windows.Forms.RadioButton();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.labelControl_InfoReUpload = new Common.Controls.LabelControl();
            this.labelControl_SelectController = new Common.Controls.LabelControl();
            this.progressControl = new Common.Controls.ProgressControl();
            this.baseListControl_Gear = new Common.Controls.BaseListControl();
            this.checkBox_WiringUnchanged = new System.Windows.Forms.CheckBox();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.label_Replacement = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(289, 153);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(131, 36);
            this.btn_Cancel.TabIndex = 35;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_DeviceSearch
            // 
            this.btn_DeviceSearch.Location = new System.Drawing.Point(290, 15);
            this.btn_DeviceSearch.Name = "btn_DeviceSearch";
            this.btn_DeviceSearch.Size = new System.Drawing.Size(131, 36);
            this.btn_DeviceSearch.TabIndex = 36;
            this.btn_DeviceSearch.Text = "Select controller";
            this.btn_DeviceSearch.UseVisualStyleBackColor = true;
            this.btn_DeviceSearch.Visible = false;
            this.btn_DeviceSearch.Click += new System.EventHandler(this.btn_DeviceSearch_Click);
            // 
            // radioButton_ReUploadAnother
            // 
            this.radioButton_ReUploadAnother.AutoSize = true;
            this.radioButton_ReUploadAnother.Enabled = false;
            this.radioButton_ReUploadAnother.Location = new System.Drawing.Point(24, 68);
            this.radioButton_ReUploadAnother.Name = "radioButton_ReUploadAnother";
            this.radioButton_ReUploadAnother.Size = new System.Drawing.Size(185, 17);
            this.radioButton_ReUploadAnother.TabIndex = 2;
            this.radioButton_ReUploadAnother.Text = "Re-uploading to another controller";
            this.radioButton_ReUploadAnother.UseVisualStyleBackColor = true;
            this.radioButton_ReUploadAnother.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_ReUploadCurrent
            // 
            this.radioButton_ReUploadCurrent.AutoSize = true;
            this.radioButton_ReUploadCurrent.Enabled = false;
            this.radioButton_ReUploadCurrent.Location = new System.Drawing.Point(24, 45);
            this.radioButton_ReUploadCurrent.Name = "radioButton_ReUploadCurrent";
            this.radioButton_ReUploadCurrent.Size = new System.Drawing.Size(188, 17);
            this.radioButton_ReUploadCurrent.TabIndex = 1;
            this.radioButton_ReUploadCurrent.Text = "Re-Upload to the current controller";
            this.radioButton_ReUploadCurrent.UseVisualStyleBackColor = true;
            this.radioButton_ReUploadCurrent.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_Exchange
            // 
            this.radioButton_Exchange.AutoSize = true;
            this.radioButton_Exchange.Checked = true;
            this.radioButton_Exchange.Enabled = false;
            this.radioButton_Exchange.Location = new System.Drawing.Point(24, 22);
            this.radioButton_Exchange.Name = "radioButton_Exchange";
            this.radioButton_Exchange.Size = new System.Drawing.Size(185, 17);
            this.radioButton_Exchange.TabIndex = 0;
            this.radioButton_Exchange.TabStop = true;
            this.radioButton_Exchange.Text = "Exchange controller of this project";
            this.radioButton_Exchange.UseVisualStyleBackColor = true;
            this.radioButton_Exchange.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Enabled = false;
            this.btn_Ok.Location = new System.Drawing.Point(13, 153);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(131, 36);
            this.btn_Ok.TabIndex = 41;
            this.btn_Ok.Text = "Go On";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // labelControl_InfoReUpload
            // 
            this.labelControl_InfoReUpload.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_InfoReUpload.Location = new System.Drawing.Point(42, 88);
            this.labelControl_InfoReUpload.Name = "labelControl_InfoReUpload";
            this.labelControl_InfoReUpload.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_InfoReUpload.SaveEnabled = true;
            this.labelControl_InfoReUpload.Size = new System.Drawing.Size(335, 29);
            this.labelControl_InfoReUpload.TabIndex = 3;
            this.labelControl_InfoReUpload.Text = "(Re-Upload is only possoble from *.osrdpc2u or  *.osrsd file";
            this.labelControl_InfoReUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControl_SelectController
            // 
            this.labelControl_SelectController.BackColor = System.Drawing.Color.White;
            this.labelControl_SelectController.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_SelectController.Location = new System.Drawing.Point(12, 42);
            this.labelControl_SelectController.Name = "labelControl_SelectController";
            this.labelControl_SelectController.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_SelectController.SaveEnabled = true;
            this.labelControl_SelectController.Size = new System.Drawing.Size(260, 23);
            this.labelControl_SelectController.TabIndex = 40;
            this.labelControl_SelectController.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_SelectController.Visible = false;
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(12, 80);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(408, 21);
            this.progressControl.TabIndex = 38;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // baseListControl_Gear
            // 
            this.baseListControl_Gear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.baseListControl_Gear.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Gear.BlockGoAutoToTheFirstLine = false;
            this.baseListControl_Gear.CheckBoxes = false;
            dataItemDiscriptorList1.AllReadOnly = false;
            this.baseListControl_Gear.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Gear.DiagnosticName = "NamingGearForm_Gear";
            this.baseListControl_Gear.DragEnabled = false;
            this.baseListControl_Gear.Element = null;
            this.baseListControl_Gear.FirstItemVisible = true;
            this.baseListControl_Gear.FixTextColor = false;
            this.baseListControl_Gear.IndexVisible = false;
            this.baseListControl_Gear.Location = new System.Drawing.Point(363, 164);
            this.baseListControl_Gear.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Gear.MenuVisible = true;
            this.baseListControl_Gear.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Gear.MultiSelect = false;
            this.baseListControl_Gear.Name = "baseListControl_Gear";
            this.baseListControl_Gear.SelectElement = null;
            this.baseListControl_Gear.Size = new System.Drawing.Size(307, 358);
            this.baseListControl_Gear.TabIndex = 41;
            this.baseListControl_Gear.TextColor = System.Drawing.Color.Black;
            // 
            // checkBox_WiringUnchanged
            // 
            this.checkBox_WiringUnchanged.AutoSize = true;
            this.checkBox_WiringUnchanged.Location = new System.Drawing.Point(253, 22);
            this.checkBox_WiringUnchanged.Name = "checkBox_WiringUnchanged";
            this.checkBox_WiringUnchanged.Size = new System.Drawing.Size(113, 17);
            this.checkBox_WiringUnchanged.TabIndex = 42;
            this.checkBox_WiringUnchanged.Text = "Wiring unchanged";
            this.checkBox_WiringUnchanged.UseVisualStyleBackColor = true;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.Location = new System.Drawing.Point(12, 9);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new System.Drawing.Size(408, 29);
            this.labelControl_Info.TabIndex = 43;
            this.labelControl_Info.Text = "...";
            this.labelControl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControl_Info.Visible = false;
            // 
            // label_Replacement
            // 
            this.label_Replacement.Location = new System.Drawing.Point(10, 15);
            this.label_Replacement.Name = "label_Replacement";
            this.label_Replacement.Size = new System.Drawing.Size(171, 22);
            this.label_Replacement.TabIndex = 44;
            this.label_Replacement.Text = "Controller for replacement";
            this.label_Replacement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Replacement.Visible = false;
            // 
            // ReplaceControllerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(435, 218);
            this.ControlBox = false;
            this.Controls.Add(this.label_Replacement);
            this.Controls.Add(this.checkBox_WiringUnchanged);
            this.Controls.Add(this.radioButton_ReUploadAnother);
            this.Controls.Add(this.labelControl_InfoReUpload);
            this.Controls.Add(this.radioButton_ReUploadCurrent);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.radioButton_Exchange);
            this.Controls.Add(this.labelControl_SelectController);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_DeviceSearch);
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceControllerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replace Controller";
            this.Load += new System.EventHandler(this.ReplaceControllerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
