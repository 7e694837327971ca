/*
 * Runs a plug-and-play reset of the connected DALI unit from a modal dialog whose three checkboxes
 * choose which gear and coupler data to clear. SetData must supply the application before OK is
 * pressed. OK then starts a chain of asynchronous callbacks: an optional application stop,
 * DlgStopResult starting a data upload, DlgSendAllResult sending a DALI command sequence,
 * DaliSequenceResult counting finished ports, and DlgConfigurationReadAndStart after the
 * configuration is read back. The chain ends in Finish, which logs the outcome and closes the
 * dialog. One unit type skips this chain and is reset by a single application call.
 */
using System;
using System.Windows.Forms;

using Common;
using Common.Controls;
using DaliCommunication;
using Bralatix;

namespace DaliApplication.Forms
{
    public partial class ResetToPlugPlayForm : Form
    {
        #region Private delegates

        /// <summary>
        /// EnableOkButton uses this signature to move the button update onto the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void TypeDlgEnableOkButton(bool parEnable);
        #endregion

        #region private members

        /// <summary>
        /// Only SetData sets this, and only with a non-null argument. The reset path reads
        /// daliUnit, adapter and bralatixData from it.
        /// </summary>
        AppApplication application = null;

        /// <summary>
        /// Created on the first stop result and reused by later attempts within the same dialog.
        /// </summary>
        BralatixDataUpload bralatixDataUpload = null;

        /// <summary>
        /// Number of ports that accepted the DALI sequence. Each DaliSequenceResult callback lowers
        /// it by one, and the configuration read-back starts when it reaches zero.
        /// </summary>
        byte usedChannelCount = 0;
        #endregion

        #region Constructors
        public ResetToPlugPlayForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Load Form
        private void MakeForm_Load(object sender, EventArgs e)
        {
            // The title bar shows text literally rather than treating & as a mnemonic marker, so a
            // doubled ampersand in the resource string is collapsed to one.
            string text = Common.Resource.GetString("IDS_PlugAndPlay");
            text = text.Replace("&&", "&");
            this.Text = text;
            this.labelControl_PlugPlay.Text = Common.Resource.GetString("IDS_M_PlugPlayMode");
            this.checkBox_ResetGear.Text = Common.Resource.GetString("IDS_L_ResetGearParameter");
            this.checkBox_ResetGearShortAddress.Text = Common.Resource.GetString("IDS_L_ResetGearAddress");
            this.checkBox_ResetCoupler.Text = Common.Resource.GetString("IDS_L_ResetCoupler");
            this.btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            this.btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
        }
        #endregion
        #region Init form with data
        public void SetData(AppApplication application)
        {
            // save Aplication
            if (application != null)
            {
                this.application = application;
            }
            // The checkboxes are enabled only when a unit is present and reports DALI voltage.
            // With all three unchecked, OK performs only the upload and the configuration
            // read-back.
            if ((application != null) && (application.daliUnit != null) && (application.daliUnit.IsDaliVoltageOk() == true))
            {
                this.checkBox_ResetGear.Enabled = true;
                this.checkBox_ResetGearShortAddress.Enabled = true;
                this.checkBox_ResetCoupler.Enabled = true;
            }
            else
            {
                this.checkBox_ResetGear.Enabled = false;
                this.checkBox_ResetGearShortAddress.Enabled = false;
                this.checkBox_ResetCoupler.Enabled = false;
            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Setting DialogResult on a modal form closes it, and no device command is sent.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Ok Button
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            ResetToPlugPlay();
        }

        /// <summary>
        /// Callbacks may call this from another thread. InvokeRequired then routes the change
        /// through the delegate, so the button is only touched on the thread that owns it.
        /// </summary>
        private void EnableOkButton(bool parEnable)
        {
            if (InvokeRequired == true)
            {
                TypeDlgEnableOkButton dlg = new TypeDlgEnableOkButton(DlgEnableOkButton);
                Invoke(dlg, new object[]{parEnable});
            }
            else
            {
                this.btn_Ok.Enabled = parEnable;
            }
        }

        private void DlgEnableOkButton(bool parEnable)
        {
            this.btn_Ok.Enabled = parEnable;
        }
        #endregion

        #region Reset to plug and play
        private void ResetToPlugPlay()
        {
            // When there is no application or no unit, or the unit is offline, nothing happens and
            // the dialog stays open.
            if ((this.application != null) && (this.application.daliUnit != null) && (this.application.daliUnit.IsOnline() == true))
            {
                // The application resets this unit type in one call instead of the stop, upload
                // and sequence chain below.
                if (application.daliUnit.XmlName == "DaliUnitProfessional_2P") 
                {
                    SetPlugAndPlayDaliProIoT();
                    return;
                }
                else
                {
                    // When line voltage is reported, the application is stopped first and
                    // DlgStopResult runs as its completion callback. Otherwise that callback is
                    // called directly with Ok.
                    if (this.application.daliUnit.daliUnitProperties.lineVoltage.Wert == true)
                    {
                        this.application.daliUnit.ApplicationStop(true, null, new UserProcessResultEventHandler(DlgStopResult));
                    }
                    else
                    {
                        DlgStopResult(TypeResult.Ok, null);
                    }
                }
            }
        }

        private void DlgStopResult(TypeResult parTypeResult, object parTag)
        {
            if (this.bralatixDataUpload == null)
            {
                this.bralatixDataUpload = new BralatixDataUpload();
            }
            // A failed stop skips the upload and the sequence and finishes as failed.
            if (parTypeResult == TypeResult.Ok)
            {
                // The upload reports through DlgSendAllResult, and the reset commands are sent
                // only after it succeeds.
                this.bralatixDataUpload.StartUpload(null, this.application.daliUnit, null, false, false, new BralatixDataUpload.BralatixDataUploadResultEventHandler(DlgSendAllResult), null);
            }
            else
            {
                Finish(false);
            }
        }

        public void DlgSendAllResult(bool ok, ErrorContainer parErrorContainer, object parTag)
        {
            if (ok)
            {
                // With no box checked, no DALI sequence is sent and the configuration read-back
                // starts at once.
                if ((this.checkBox_ResetGear.Checked == true) || (this.checkBox_ResetGearShortAddress.Checked == true) || (this.checkBox_ResetCoupler.Checked == true))
                {
                    DaliSequence seq = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
                    if (this.checkBox_ResetGear.Checked == true)
                    {
                        // reset
                        seq.AddTwoByteCommand(0xff, 0x20); 
                        // reset
                        seq.AddTwoByteCommand(0xff, 0x20);
                    }
                    if (this.checkBox_ResetGearShortAddress.Checked == true)
                    {
                        // Commands are queued in checkbox order (gear parameters, then gear short
                        // addresses, then couplers), and the whole sequence is handed to the port
                        // container in one call.
                        seq.AddTwoByteCommand(0xA3, 0xff);
                        // delete all short addresses
                        seq.AddTwoByteCommand(0xff, 0x80);
                        // delete all short addresses
                        seq.AddTwoByteCommand(0xff, 0x80);
                    }
                    if (this.checkBox_ResetCoupler.Checked == true)
                    {
                        // reset
                        seq.AddThreeByteCommand(0xff, 0xc0, 0x21);
                        // reset
                        seq.AddThreeByteCommand(0xff, 0xc0, 0x21);
                        seq.AddThreeByteCommand(0xff, 0xfe, 0x10);
                        seq.AddThreeByteCommand(0xff, 0xfe, 0x10);
                        seq.AddThreeByteCommand(0xc1, 0x30, 0xff);
                        seq.AddThreeByteCommand(0xff, 0xfe, 0x14);
                        seq.AddThreeByteCommand(0xff, 0xfe, 0x14);
                    }
                    // SendDaliSequence returns how many ports took the sequence, and each of them
                    // later calls DaliSequenceResult. A return of zero means no callback will
                    // arrive, so the reset finishes as failed here. A return of 2 means two
                    // callbacks are needed before the read-back starts.
                    this.usedChannelCount = this.application.daliUnit.daliPortContainer.SendDaliSequence(seq);
                    if (this.usedChannelCount == 0)
                    {
                        Finish(false);
                    }
                }
                else
                {
                    this.application.bralatixData.ReadAndStart(this.application.daliUnit.adapter, new ConfigurationResultEventHandler(DlgConfigurationReadAndStart));
                }
            }
            else
            {
                Finish(false);
            }
        }

        public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            // The per-port result is not examined; only the count decides when all ports are done.
            // With a starting count of 2, the first callback leaves 1 and the second reaches 0 and
            // starts ReadAndStart.
            this.usedChannelCount--;
            if (this.usedChannelCount == 0)
            {
                this.application.bralatixData.ReadAndStart(this.application.daliUnit.adapter, new ConfigurationResultEventHandler(DlgConfigurationReadAndStart));
            }
        }

        public void DlgConfigurationReadAndStart(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
        {
            if (ok)
            {
                Finish(true);
            }
            else
            {
                Finish(false);
            }
        }

        private void Finish(bool parOk)
        {
            // The outcome goes to the logbook as a file entry with GTIN and serial number and as a
            // localized display message.
            DaliUnit_BaseExtended deviceUnt = this.application.daliUnit;
            if (deviceUnt != null)
            {
                if (parOk == true)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Set device to Plug&Play mode, GTIN: " + deviceUnt.daliUnitProperties.gtin.Text + ", Serial " + deviceUnt.daliUnitProperties.serialNumber.Text);
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_SetPlugPlay"));
                }
                else
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Set device to Plug&Play mode not possible, GTIN: " + deviceUnt.daliUnitProperties.gtin.Text + ", Serial " + deviceUnt.daliUnitProperties.serialNumber.Text);
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_SetPlugPlayMotPossible"));
                }
            }
            // The dialog closes with OK on success and on failure alike, so callers learn the
            // outcome only from the logbook entries.
            DialogResult = DialogResult.OK;
        }

        #endregion

        public void SetPlugAndPlayDaliProIoT() 
        {
            // The three checkbox states are passed straight through, and the returned bool decides
            // which outcome is logged.
            if (application.SetDeviceIntoPlugPlayMode(checkBox_ResetGear.Checked, checkBox_ResetGearShortAddress.Checked, checkBox_ResetCoupler.Checked) == true)
            {
                Finish(true);
            }
            else 
            {
                Finish(false);
            }
        }

    }
}
