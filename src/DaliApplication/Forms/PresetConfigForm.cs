/*
 * Runs a predefined configuration on the application's devices and shows a summary. SetData
 * supplies the application and reveals Start, which the designer keeps hidden until then. The
 * check boxes choose the sources: memory bank, a JSON device file, or both. Start feeds
 * capturedDeviceContainer into the auto-configuration calls, which fill capturedDeviceResult.
 * ShowResult turns those counts into an HTML table in the web browser panel, and the bottom
 * buttons are then swapped for Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace DaliApplication.Forms
{
	public class PresetConfigForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
    /// <summary>
    /// ShowResult reads this container and reports each distinct source of an Error-class item
    /// once.
    /// </summary>
    private ErrorContainer errorContainer = new ErrorContainer(true);
		private AppApplication application = null;
    private System.Windows.Forms.Button btn_Ok;
    private ProgressControl progressControl;
    private Panel panel_Center;
    private Panel panel_Top;
    /// <summary>
    /// Applied to panel_Center on Load; SetHtmlDlg sets it once results are shown.
    /// </summary>
    private bool flagCenterPageVisible = false;
    private Panel panel_Bottom;
    private WebBrowser webBrowser;
    private Button btn_Start;
    private Button btn_Cancel;
    private Button btn_OpenFile;
    private LabelControl labelControl_FileName;
    private CheckBox checkBox_DataFile;
    private CheckBox checkBox_MemoryBank;
    private DoubleStringContainer transferFileList = new DoubleStringContainer();
    /// <summary>
    /// When true, closing the form broadcasts "suspendStop".
    /// </summary>
    private bool flagSendSuspend = false;

    private const string conRemoteUploadFolder = "Upload";

    /// <summary>
    /// Holds the device data read from the JSON file. Start passes it to both auto-configuration
    /// calls.
    /// </summary>
    AppCapturedDeviceContainer capturedDeviceContainer = new AppCapturedDeviceContainer();
    /// <summary>
    /// Gathers the counters filled by the auto-configuration calls; ShowResult reads them.
    /// </summary>
    AppCapturedDeviceResult capturedDeviceResult = new AppCapturedDeviceResult();

    public PresetConfigForm()
		{
      InitializeComponent();
		}

    private void PresetConfigForm_Load(object sender, EventArgs e)
    {
      // These texts replace the designer texts, including the hard-coded Start caption.
      btn_Cancel.Text = Resource.GetString("IDS_Cancel");
      btn_Ok.Text = Resource.GetString("IDS_B_Close");
      btn_Start.Text = "Start";

      this.progressControl.HideCancelButton = true;
      // Hidden at first, so the results area appears only after a run.
      panel_Center.Visible = flagCenterPageVisible;
      UpdateCheckBox();
    }

    private void PresetConfigForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (this.flagSendSuspend)
      {
        BroadcastMessageCenter.Send(this, "suspendStop", Common.ChangeMessage.IndexCounter);
      }
      // Clears the progress control's timeout trigger so nothing fires after the form is gone.
      progressControl.SetTimeOutTrigger(null);
    }

    /// <summary>
    /// Always returns false. Start is enabled and shown only when a non-null application is given.
    /// </summary>
    public bool SetData(AppApplication application)
    {
      if (application != null)
      {
        this.application = application;

        btn_Start.Enabled = true;
        btn_Start.Visible = true;
      }
      return false;
    }

    private void btn_OpenFile_Click(object sender, EventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog

      {
        Title = "Load device file",
        Filter = "json (*.json)|*.json",
        DefaultExt = "json"
      };

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        // The path is shown only on success. After a failed read the label keeps the previous
        // file, and Start reads that file again.
        if (this.capturedDeviceContainer.ReadJsonFile(dialog.FileName))
        {
          this.labelControl_FileName.Text = dialog.FileName;
          this.capturedDeviceContainer.ToStringOut();
        }
        else
        {
          MessageBox.Show("Invalid file");
        }
      }
    }

    private void checkBox_Click(object sender, EventArgs e)
    {
      UpdateCheckBox();
    }

    /// <summary>
    /// Start is enabled when at least one box is checked. Unchecking Data file also clears the path
    /// and the loaded data, so checking it again needs a new Open file.
    /// </summary>
    private void UpdateCheckBox()
    {
      bool flagShowStart = false;
      if (this.checkBox_MemoryBank.Checked)
      {
        flagShowStart = true;
      }
      if (this.checkBox_DataFile.Checked)
      {
        this.btn_OpenFile.Enabled = true;
        flagShowStart = true;
      }
      else
      {
        this.btn_OpenFile.Enabled = false;
        this.labelControl_FileName.Text = string.Empty;
        this.capturedDeviceContainer.ClearData();
      }
      btn_Start.Enabled = flagShowStart;
    }

    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      // The click handler sets OK, so the caller gets OK from this button too.
      this.DialogResult = DialogResult.OK;
      Close();
    }

    private void btn_Ok_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      Close();
    }


    /// <summary>
    /// Marshals onto the UI thread with Invoke when called from another thread.
    /// </summary>
    private void EnableOkButton()
    {
      if (InvokeRequired)
      {
        TypeDlgEnableOkButton dlg = new TypeDlgEnableOkButton(DlgEnableOkButton);
        this.Invoke(dlg);
      }
      else
      {
        DlgEnableOkButton();
      }
    }

    private delegate void TypeDlgEnableOkButton();
    /// <summary>
    /// Ends the progress display and leaves only the Close button, so a run cannot be started
    /// twice.
    /// </summary>
    private void DlgEnableOkButton()
    {
      progressControl.StopShowDefaultActivity();
      btn_Ok.Enabled = true;
      btn_Ok.Visible = true;
      btn_Start.Visible = false;
      btn_Cancel.Visible = false;
    }

    /// <summary>
    /// Runs synchronously on the UI thread: read the file, configure the gear, configure the input
    /// devices if chosen, then show the report and switch the buttons.
    /// </summary>
    private void btn_Start_Click(object sender, EventArgs e)
    {
      progressControl.StartShowDefaultActivity();

      // With no file chosen, Data file is unchecked so AutoConfigInputDevice is skipped. Setting
      // Checked in code raises no Click, so UpdateCheckBox does not run here.
      if (string.IsNullOrEmpty(this.labelControl_FileName.Text))
      {
        this.checkBox_DataFile.Checked = false;
      }

      if (this.checkBox_DataFile.Checked)
      {
        // Reads the file again so the data matches the path on screen. On failure a message is
        // shown, but the configuration still goes ahead.
        if (this.capturedDeviceContainer.ReadJsonFile(this.labelControl_FileName.Text))
        {
          this.capturedDeviceContainer.ToStringOut();
        }
        else
        {
          MessageBox.Show("Invalid file format");
        }
      }

      // Always runs. The Memory bank box only sets the flag passed in.
      this.capturedDeviceContainer.AutoConfigGear(application, checkBox_MemoryBank.Checked, this.capturedDeviceResult);

      if (this.checkBox_DataFile.Checked)
      {
        this.capturedDeviceContainer.AutoConfigInputDevice(application, capturedDeviceResult);
      }

      ShowResult();
      EnableOkButton();
      progressControl.StopShowDefaultActivity();
    }
    //-----------------------------------------------------------
    private void SetHtml(string parHtml)
    {
      // Exceptions from Invoke or from the browser are swallowed, so a failed display does not
      // stop the run.
      try
      {
        if (webBrowser.InvokeRequired)
        {
          TypeDlgString dlgSetHtml = new TypeDlgString(SetHtmlDlg);
          this.Invoke(dlgSetHtml, new object[] { parHtml });
        }
        else
        {
          SetHtmlDlg(parHtml);
        }
      }
      catch
      {
      }
    }

    private void SetHtmlDlg(string parHtml)
    {
      this.panel_Center.Visible = true;
      flagCenterPageVisible = true;
      this.webBrowser.DocumentText = parHtml;
    }



    private delegate void TypeDlgString(string parText);

    //-----------------------------------------------------------
    private void ShowResult()
    {
      int countOfDevices = 0;
      double percentageValue;
      ReportSection reportBase = null;
      ReportSection reportSection = null;
      ReportSection reportSectionTable = null;
      ReportSectionRow reportRow = null;

      reportBase = new ReportSection();

      reportSection = new ReportSection(ReportSection.SectionStyle.none, false);
      reportSection.Title = "Results";
      reportSection.TableOfContents = false;
      reportBase.AddSubSection(reportSection);

      reportSectionTable = new ReportSection(ReportSection.SectionStyle.Table, true);
      reportSectionTable.Title = string.Empty;
      reportSectionTable.TableOfContents = true;
      reportSection.AddSubSection(reportSectionTable);

      //---------------------------------------------------------

      // Summary
      reportRow = new ReportSectionRow();
      reportRow.AddText(Resource.GetString("IDS_Property"), true);
      reportRow.AddText("Count", true);
      reportRow.AddText("Percentage", true);
      reportSectionTable.AddRow(reportRow);

      // The number of gear elements is the denominator for both percentage rows.
      countOfDevices = this.application.outputContainer.CountOfXmlName("AppOutput_BLGear");
      reportRow = new ReportSectionRow();
      reportRow.AddText("Renamed ECG");
      reportRow.AddText(this.capturedDeviceResult.countGearSetTitle.ToString());
      // A zero count would make the division give NaN, so 0 % is shown instead.
      if (countOfDevices > 0)
      {
        // Example: 7 renamed out of 9 gives 7 * 100.0 / 9 = 77.77…, which rounds to 77.8.
        percentageValue = Math.Round((this.capturedDeviceResult.countGearSetTitle * 100.0 / countOfDevices), 1);
      }
      else
      {
        percentageValue = 0;
      }
      reportRow.AddText(percentageValue.ToString() + " %");
      reportSectionTable.AddRow(reportRow);

      reportRow = new ReportSectionRow();
      reportRow.AddText("Grouped ECG");
      reportRow.AddText(this.capturedDeviceResult.countGearSetToGroup.ToString());
      if (countOfDevices > 0)
      {
        percentageValue = Math.Round((this.capturedDeviceResult.countGearSetToGroup * 100.0 / countOfDevices), 1);
      }
      else
      {
        percentageValue = 0;
      }
      reportRow.AddText(percentageValue.ToString() + " %");
      reportSectionTable.AddRow(reportRow);

      reportRow = new ReportSectionRow();
      reportRow.AddText("New zones");
      reportRow.AddText(this.capturedDeviceResult.countMakeZones.ToString());
      // Rows with counts only get an empty third cell, which keeps all rows at three columns.
      reportRow.AddText(string.Empty);
      reportSectionTable.AddRow(reportRow);

      reportRow = new ReportSectionRow();
      reportRow.AddText("New groups");
      reportRow.AddText(this.capturedDeviceResult.countMakeGroups.ToString());
      reportRow.AddText(string.Empty);
      reportSectionTable.AddRow(reportRow);

      reportRow = new ReportSectionRow();
      reportRow.AddText("Add button inputs");
      reportRow.AddText(this.capturedDeviceResult.countAddButtonCoupler.ToString());
      reportRow.AddText(string.Empty);
      reportSectionTable.AddRow(reportRow);

      reportRow = new ReportSectionRow();
      reportRow.AddText("Add motion sensors");
      reportRow.AddText(this.capturedDeviceResult.countAddMotionSensors.ToString());
      reportRow.AddText(string.Empty);
      reportSectionTable.AddRow(reportRow);

      reportRow = new ReportSectionRow();
      reportRow.AddText("Add light sensors");
      reportRow.AddText(this.capturedDeviceResult.countAddLightSensors.ToString());
      reportRow.AddText(string.Empty);
      reportSectionTable.AddRow(reportRow);

      // reportBase is always assigned above, so the HTML is always generated.
      if (reportBase != null)
      {
        ReportGeneratorHTML reportGenerator = new ReportGeneratorHTML();
        string outputHtml = reportGenerator.GenerateHTML(reportBase);
        SetHtml(outputHtml);
      }

      // Error-class items are reduced to one entry per source. Example: errors from sources A, A
      // and B give two entries, and the dialog opens only if at least one is left.
      if (this.errorContainer != null && this.errorContainer.Count > 0)
      {
        ErrorContainer printContainer = new ErrorContainer();
        ElementContainer printedElement = new ElementContainer();

        for (int i = 0; i < this.errorContainer.Count; i++)
        {
          ErrorItem errorItem = this.errorContainer.GetItem(i);
          if (errorItem != null && errorItem.errorClass == ErrorItem.TypeErrorClass.Error && !printedElement.Contains(errorItem.source))
          {
            printedElement.Add(errorItem.source);
            printContainer.AddError(Resource.GetString("IDS_E_DeviceConfiguration"), "Problems during device configuration", errorItem.source);
          }
        }
        if (printContainer.Count > 0)
        {
          printContainer.OpenResultDialog(this, true);
        }
      }
    }


    #region stop programming
    //-----------------------------------------------------------
    private void CloseDialog(string parText)
    {
      try
      {
        if (webBrowser.InvokeRequired)
        {
          TypeDlgString dlgSetHtml = new TypeDlgString(CloseDialogDlg);
          this.webBrowser.Invoke(dlgSetHtml, new object[] { parText });
        }
        else
        {
          CloseDialogDlg(parText);
        }
      }
      catch
      {
      }
    }

    private void CloseDialogDlg(string parText)
    {
      try
      {
        Close();
      }
      catch
      {
      }
    }

    #endregion

    /// <summary>
    /// Frees the designer components before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Designer layout. Both check boxes start checked, Start starts hidden and disabled, and Ok
    /// starts hidden. With no control box, the form can only be closed through its buttons.
    /// </summary>
    private void InitializeComponent()
    {
      this.btn_Ok = new System.Windows.Forms.Button();
      this.panel_Center = new System.Windows.Forms.Panel();
      this.webBrowser = new System.Windows.Forms.WebBrowser();
      this.panel_Top = new System.Windows.Forms.Panel();
      this.checkBox_MemoryBank = new System.Windows.Forms.CheckBox();
      this.checkBox_DataFile = new System.Windows.Forms.CheckBox();
      this.labelControl_FileName = new Common.Controls.LabelControl();
      this.btn_OpenFile = new System.Windows.Forms.Button();
      this.progressControl = new Common.Controls.ProgressControl();
      this.panel_Bottom = new System.Windows.Forms.Panel();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.btn_Start = new System.Windows.Forms.Button();
      this.panel_Center.SuspendLayout();
      this.panel_Top.SuspendLayout();
      this.panel_Bottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_Ok
      // 
      this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_Ok.Location = new System.Drawing.Point(295, 43);
      this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(201, 39);
      this.btn_Ok.TabIndex = 4;
      this.btn_Ok.Text = "IDS_OK";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Visible = false;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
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
      this.panel_Center.MinimumSize = new System.Drawing.Size(773, 369);
      this.panel_Center.Name = "panel_Center";
      this.panel_Center.Size = new System.Drawing.Size(788, 372);
      this.panel_Center.TabIndex = 25;
      // 
      // webBrowser
      // 
      this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser.Location = new System.Drawing.Point(0, 0);
      this.webBrowser.Margin = new System.Windows.Forms.Padding(4);
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.Size = new System.Drawing.Size(786, 370);
      this.webBrowser.TabIndex = 2;
      // 
      // panel_Top
      // 
      this.panel_Top.BackColor = System.Drawing.Color.Transparent;
      this.panel_Top.Controls.Add(this.checkBox_MemoryBank);
      this.panel_Top.Controls.Add(this.checkBox_DataFile);
      this.panel_Top.Controls.Add(this.labelControl_FileName);
      this.panel_Top.Controls.Add(this.btn_OpenFile);
      this.panel_Top.Controls.Add(this.progressControl);
      this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel_Top.Location = new System.Drawing.Point(0, 0);
      this.panel_Top.Margin = new System.Windows.Forms.Padding(4);
      this.panel_Top.Name = "panel_Top";
      this.panel_Top.Size = new System.Drawing.Size(788, 97);
      this.panel_Top.TabIndex = 26;
      // 
      // checkBox_MemoryBank
      // 
      this.checkBox_MemoryBank.AutoSize = true;
      this.checkBox_MemoryBank.Checked = true;
      this.checkBox_MemoryBank.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_MemoryBank.Location = new System.Drawing.Point(26, 15);
      this.checkBox_MemoryBank.Name = "checkBox_MemoryBank";
      this.checkBox_MemoryBank.Size = new System.Drawing.Size(90, 17);
      this.checkBox_MemoryBank.TabIndex = 40;
      this.checkBox_MemoryBank.Text = "Memory bank";
      this.checkBox_MemoryBank.UseVisualStyleBackColor = true;
      this.checkBox_MemoryBank.Click += new System.EventHandler(this.checkBox_Click);
      // 
      // checkBox_DataFile
      // 
      this.checkBox_DataFile.AutoSize = true;
      this.checkBox_DataFile.Checked = true;
      this.checkBox_DataFile.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_DataFile.Location = new System.Drawing.Point(26, 38);
      this.checkBox_DataFile.Name = "checkBox_DataFile";
      this.checkBox_DataFile.Size = new System.Drawing.Size(65, 17);
      this.checkBox_DataFile.TabIndex = 39;
      this.checkBox_DataFile.Text = "Data file";
      this.checkBox_DataFile.UseVisualStyleBackColor = true;
      this.checkBox_DataFile.Click += new System.EventHandler(this.checkBox_Click);
      // 
      // labelControl_FileName
      // 
      this.labelControl_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelControl_FileName.BackColor = System.Drawing.Color.Transparent;
      this.labelControl_FileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.labelControl_FileName.Location = new System.Drawing.Point(225, 36);
      this.labelControl_FileName.Name = "labelControl_FileName";
      this.labelControl_FileName.SaveBackColor = System.Drawing.Color.Transparent;
      this.labelControl_FileName.SaveEnabled = true;
      this.labelControl_FileName.Size = new System.Drawing.Size(539, 19);
      this.labelControl_FileName.TabIndex = 38;
      this.labelControl_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btn_OpenFile
      // 
      this.btn_OpenFile.Location = new System.Drawing.Point(120, 33);
      this.btn_OpenFile.Name = "btn_OpenFile";
      this.btn_OpenFile.Size = new System.Drawing.Size(97, 25);
      this.btn_OpenFile.TabIndex = 37;
      this.btn_OpenFile.Text = "Open file";
      this.btn_OpenFile.UseVisualStyleBackColor = true;
      this.btn_OpenFile.Click += new System.EventHandler(this.btn_OpenFile_Click);
      // 
      // progressControl
      // 
      this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.progressControl.AutoUpdate = false;
      this.progressControl.BackColor = System.Drawing.Color.Transparent;
      this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
      this.progressControl.HideCancelButton = false;
      this.progressControl.Location = new System.Drawing.Point(19, 65);
      this.progressControl.Margin = new System.Windows.Forms.Padding(4);
      this.progressControl.Name = "progressControl";
      this.progressControl.Progress = null;
      this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
      this.progressControl.Size = new System.Drawing.Size(753, 25);
      this.progressControl.TabIndex = 24;
      this.progressControl.ValueColor = System.Drawing.Color.Lime;
      this.progressControl.Visible = false;
      // 
      // panel_Bottom
      // 
      this.panel_Bottom.Controls.Add(this.btn_Cancel);
      this.panel_Bottom.Controls.Add(this.btn_Start);
      this.panel_Bottom.Controls.Add(this.btn_Ok);
      this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Bottom.Location = new System.Drawing.Point(0, 469);
      this.panel_Bottom.Margin = new System.Windows.Forms.Padding(4);
      this.panel_Bottom.Name = "panel_Bottom";
      this.panel_Bottom.Size = new System.Drawing.Size(788, 97);
      this.panel_Bottom.TabIndex = 27;
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(568, 43);
      this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(196, 39);
      this.btn_Cancel.TabIndex = 14;
      this.btn_Cancel.Text = "IDS_Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // btn_Start
      // 
      this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Start.Enabled = false;
      this.btn_Start.Location = new System.Drawing.Point(16, 43);
      this.btn_Start.Margin = new System.Windows.Forms.Padding(4);
      this.btn_Start.Name = "btn_Start";
      this.btn_Start.Size = new System.Drawing.Size(201, 39);
      this.btn_Start.TabIndex = 13;
      this.btn_Start.Text = "Übertragen";
      this.btn_Start.UseVisualStyleBackColor = true;
      this.btn_Start.Visible = false;
      this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
      // 
      // PresetConfigForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = false;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(788, 566);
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
      this.Name = "PresetConfigForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Predefined configuration";
      this.Load += new System.EventHandler(this.PresetConfigForm_Load);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PresetConfigForm_FormClosed);
      this.panel_Center.ResumeLayout(false);
      this.panel_Top.ResumeLayout(false);
      this.panel_Top.PerformLayout();
      this.panel_Bottom.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
	}
}
