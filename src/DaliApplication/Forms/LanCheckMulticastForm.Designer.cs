using Common;
using Common.Controls;
using DaliCommunication;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    public class LanCheckMulticastForm : Form
    {
        private delegate void TypeDlgString(string parText);
        private delegate void TypeDlgEnableOkButton();

        private DaliUnitCenterUdp udp = null;
        private ControlDeviceDataContainer controlDeviceDataContainer = null;
        private Common.StringContainer ownIpAddressList = null;

        private bool[,] resultArray = null;
        private int arrayDimension = 0;
        private System.Threading.Timer timerOutTimer = null;

        private uint ownIpAddressSend = 0;
        private string ownIpAddressShow = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public LanCheckMulticastForm()
        {
            InitializeComponent();
        }

        #region Form Load
        private void LanCheckMulticastForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString("IDS_L_CheckCheckMulticast");
            btn_Ok.Text = Common.Resource.GetString("IDS_B_Close");
            panel_Center.Visible = false;

            udp = DaliUnitCenter.GetUdp();
            if (udp != null)
            {
                udp.AddReceiver(new UdpReceiveEventHandler(DlgUdpReceive));
                this.ownIpAddressList = udp.GetOwnIpAddressAsString();

                CheckMulticastStart();
                Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Check multicast ", "Start check");
            }
            else
            {
                SetProgressTitle("Error - no LAN connection");
                EnableOkButton();
            }
        }

        private void LanCheckMulticastForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (udp != null)
            {
                udp.RemoveReceiver(new UdpReceiveEventHandler(DlgUdpReceive));
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void EnableOkButton()
        {
            if (this.InvokeRequired)
            {
                TypeDlgEnableOkButton a = new TypeDlgEnableOkButton(DlgEnableOkButton);
                this.Invoke(a);
            }
            else
            {
                btn_Ok.Enabled = true;
            }
        }

        private void DlgEnableOkButton()
        {
            btn_Ok.Enabled = true;
        }

        private void SetProgressTitle(string parText)
        {
            try
            {
                if (label_ProgressTitle.InvokeRequired)
                {
                    TypeDlgString a = new TypeDlgString(this.TypeDlgStringDlg);
                    this.Invoke(a, new object[] { parText });
                }
                else
                {
                    TypeDlgStringDlg(parText);
                }
            }
            catch
            { }
        }
        private void TypeDlgStringDlg(string parText)
        {
            label_ProgressTitle.Text = parText;
        }
        private void SetHtml(string parHtml)
        {
            try
            {
                if (webBrowser.InvokeRequired)
                {
                    TypeDlgString a = new TypeDlgString(SetHtmlDlg);
                    this.Invoke(a, new object[] { parHtml });
                }
                else
                {
                    SetHtmlDlg(parHtml);
                }
            }
            catch
            { }
        }
        private void SetHtmlDlg(string parHtml)
        {
            panel_Center.Visible = true;
            webBrowser.DocumentText = parHtml;
        }

        #endregion

        public void SetData(ControlDeviceDataContainer parControlDeviceDataContainer)
        {
            this.controlDeviceDataContainer = parControlDeviceDataContainer;
        }

        private void CheckMulticastStart()
        {
            string text;

            if ((controlDeviceDataContainer != null) && (controlDeviceDataContainer.Count > 1))
            {
                arrayDimension = controlDeviceDataContainer.Count + 1;
                resultArray = new bool[arrayDimension, arrayDimension];

                for (int i = 0; i < controlDeviceDataContainer.Count; i++)
                {
                    ControlDeviceData el = controlDeviceDataContainer.GetControlDeviceData(i);
                    text = "CheckMcA " + el.ConnectionIpAddress.ToString("X4") + " " + udp.UdpPort.ToString("X2");
                    this.udp.SendTextWithOwnName(el.ConnectionIpAddress, ref text, el.IpAddress, (int)el.IpPortUdp);

                    text = Resource.GetString("IDS_L_Check");
                    SetProgressTitle(text);

                    if (ownIpAddressSend == 0)
                    {
                        ownIpAddressSend = el.ConnectionIpAddress;
                        ownIpAddressShow = StringUtil.NumberToIpAddressString(ownIpAddressSend);
                    }
                }

                text = "CheckMcB " + ownIpAddressSend.ToString("X4") + " " + udp.UdpPort.ToString("X2") + " " + ownIpAddressSend.ToString("X4");
                this.udp.SendTextWithOwnName(ownIpAddressSend, ref text, null, 0);

                StartTimeOutTimer();
                progressControl.StartShowDefaultActivity();
            }
            else
            {
                text = Resource.GetString("IDS_E_CheckMulticastNotEnougtDevices");
                SetProgressTitle(text);
                ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Check multicast ", "Not enought devices");
                EnableOkButton();
            }


        }

        private void DlgUdpReceive(UdpChannel parSourceUdpChannel, String parSourceIpAddress, ushort parSourcePort, byte[] parData)
        {
            string sendIpAddress = string.Empty;
            string deviceIpAddress = string.Empty;
            string multicastSourceIp = string.Empty;

            string text = Common.Binary.BinaryToString(parData, 0);
            StringUtil.StringSpaceCut(ref text);
            string command = StringUtil.StringSpaceCut(ref text);

            if (string.Compare(command, "CheckMcR", true) == 0)
            {
                string deviceIpAddressNo = StringUtil.StringSpaceCut(ref text);
                string sendIpAddressNo = StringUtil.StringSpaceCut(ref text);
                deviceIpAddress = StringUtil.NumberToIpAddressString(deviceIpAddressNo);
                sendIpAddress = StringUtil.NumberToIpAddressString(sendIpAddressNo);
            }
            else if (string.Compare(command, "CheckMcB", true) == 0)
            {
                // Result
                string zwIp1;
                string zwIp2;
                zwIp1 = StringUtil.StringSpaceCut(ref text);
                zwIp2 = StringUtil.StringSpaceCut(ref text);
                deviceIpAddress = StringUtil.NumberToIpAddressString(StringUtil.StringSpaceCut(ref text));
                sendIpAddress = parSourceUdpChannel.OwnIpAddressString;
            }
            else
            {
                return;
            }

            int i = GetIndexOfIpAddress(deviceIpAddress);
            int j = GetIndexOfIpAddress(sendIpAddress);
            if ((i >= 0) && (j >= 0))
            {
                if (resultArray != null)
                {
                    resultArray[i, j] = true;
                }
            }
            else
            {
                if (i < 0)
                {
                    ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Check multicast ", "Unbekannte IP-Adresse Source: " + deviceIpAddress);
                }
                if (j < 0)
                {
                    ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Check multicast ", "Unbekannte IP-Adresse Device: " + sendIpAddress);
                }
            }

            StartTimeOutTimer();
        }

        private void StartTimeOutTimer()
        {
            if (this.timerOutTimer != null)
            {
                timerOutTimer.Dispose();
                timerOutTimer = null;
            }

            timerOutTimer = new System.Threading.Timer(DlgTimeOutTimer, null, 2000, -1);
        }

        public void DlgTimeOutTimer(object state)
        {
            if (this.timerOutTimer != null)
            {
                timerOutTimer.Dispose();
                timerOutTimer = null;
            }


            progressControl.StopShowDefaultActivity();
            ShowResult();
            EnableOkButton();
        }

        private void ShowResult()
        {
            string text;
            string deviceHeading = Resource.GetString("IDS_L_PC_Tool");
            ReportSection rootSection = null;
            ReportSection resultTable = null;
            ReportSectionRow sectionRow = null;

            SetProgressTitle(Resource.GetString("IDS_I_Finish"));

            rootSection = new ReportSection();
            resultTable = new ReportSection(ReportSection.SectionStyle.Table, true);
            resultTable.Title = string.Empty;
            resultTable.TableOfContents = true;
            rootSection.AddSubSection(resultTable);

            sectionRow = new ReportSectionRow();
            text = Resource.GetString("IDS_L_Send_Receive");
            sectionRow.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);

            for (int i = 0; i < controlDeviceDataContainer.Count; i++)
            {
                ControlDeviceData el = controlDeviceDataContainer.GetControlDeviceData(i);
                text = el.Name + Environment.NewLine + "(" + el.IpAddress + ")";
                sectionRow.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
            }

            text = deviceHeading + Environment.NewLine + "(" + ownIpAddressShow + ")";
            sectionRow.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);

            resultTable.AddRow(sectionRow);

            for (int devNrZeile = 0; devNrZeile < arrayDimension; devNrZeile++)
            {
                sectionRow = new ReportSectionRow();

                if (devNrZeile < controlDeviceDataContainer.Count)
                {
                    ControlDeviceData el = controlDeviceDataContainer.GetControlDeviceData(devNrZeile);
                    text = el.Name + Environment.NewLine + "(" + el.IpAddress + ")";
                    sectionRow.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }
                else
                {
                    text = deviceHeading + Environment.NewLine + "(" + ownIpAddressShow + ")";
                    sectionRow.AddText(text, true, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                }

                for (int devNrSpalte = 0; devNrSpalte < arrayDimension; devNrSpalte++)
                {
                    if ((devNrZeile == devNrSpalte) && (devNrZeile != (arrayDimension - 1)))
                    {
                        sectionRow.AddText("\\", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    }
                    else if (resultArray[devNrZeile, devNrSpalte])
                    {
                        sectionRow.AddText("X", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    }
                    else
                    {
                        sectionRow.AddText(".", false, ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    }
                }

                resultTable.AddRow(sectionRow);
            }

            if (rootSection != null)
            {
                ReportGeneratorHTML reportGenerator = new ReportGeneratorHTML();
                string generatedHtml = reportGenerator.GenerateHTML(rootSection);
                SetHtml(generatedHtml);
            }
        }

        private int GetIndexOfIpAddress(string parIpAddress)
        {
            if (controlDeviceDataContainer != null)
            {
                for (int i = 0; i < controlDeviceDataContainer.Count; i++)
                {
                    if (controlDeviceDataContainer.GetControlDeviceData(i).IpAddress == parIpAddress)
                    {
                        return i;
                    }
                }
            }

            if (ownIpAddressList != null)
            {
                if (ownIpAddressList.Exist(parIpAddress))
                {
                    return controlDeviceDataContainer.Count;
                }
            }

            return -1;
        }

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ProgressTitle = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.panel_Center = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.progressControl = new Common.Controls.ProgressControl();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.panel_Center.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ProgressTitle
            // 
            this.label_ProgressTitle.AutoSize = true;
            this.label_ProgressTitle.Location = new System.Drawing.Point(15, 15);
            this.label_ProgressTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ProgressTitle.Name = "label_ProgressTitle";
            this.label_ProgressTitle.Size = new System.Drawing.Size(20, 17);
            this.label_ProgressTitle.TabIndex = 1;
            this.label_ProgressTitle.Text = "...";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Ok.Enabled = false;
            this.btn_Ok.Location = new System.Drawing.Point(575, 18);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            //
            // webBrowser
            //
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(789, 414);
            this.webBrowser.TabIndex = 2;
            // 
            // panel_Center
            // 
            this.panel_Center.AutoSize = true;
            this.panel_Center.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Center.BackColor = System.Drawing.Color.Transparent;
            this.panel_Center.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Center.Controls.Add(this.webBrowser);
            this.panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Center.Location = new System.Drawing.Point(0, 97);
            this.panel_Center.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Center.MinimumSize = new System.Drawing.Size(791, 416);
            this.panel_Center.Name = "panel_Center";
            this.panel_Center.Size = new System.Drawing.Size(791, 416);
            this.panel_Center.TabIndex = 25;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.panel_Top.Controls.Add(this.label_ProgressTitle);
            this.panel_Top.Controls.Add(this.progressControl);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(776, 97);
            this.panel_Top.TabIndex = 26;
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(16, 44);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(744, 25);
            this.progressControl.TabIndex = 24;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            this.progressControl.Visible = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_Ok);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 493);
            this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(776, 73);
            this.panel_Bottom.TabIndex = 27;
            // 
            // LanCheckMulticastForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(776, 566);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Center);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(794, 606);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(794, 40);
            this.Name = "LanCheckMulticastForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check Multicast";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanCheckMulticastForm_FormClosed);
            this.Load += new System.EventHandler(this.LanCheckMulticastForm_Load);
            this.panel_Center.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label label_ProgressTitle;
        private System.Windows.Forms.Button btn_Ok;
        private Panel panel_Center;
        private Panel panel_Top;
        private Panel panel_Bottom;
        private WebBrowser webBrowser;
        private Common.Controls.ProgressControl progressControl;
        #endregion
    }
}
