using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Spy.Panels
{
  partial class Panel_Spy
  {
    #region --- Declarations ---
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TabControl tabControlSpy;
    private System.Windows.Forms.TabPage tabPageOnlineSpy;
    private System.Windows.Forms.TabPage tabPageOfflineSpy;
    private System.Windows.Forms.ToolStrip toolStripButtonsSpyPanel;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyRecord;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyStop;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyFilter;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyExport;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyClear;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStrip toolStripOthersSpyPanel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSpySource;
    private System.Windows.Forms.ToolStripLabel toolStripLabelFileName;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyPlay;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Clear;
    private System.Windows.Forms.ToolStripLabel toolStripTextFileName;
    private System.Windows.Forms.ToolStripButton toolStripButtonSpyFileOpen;
    private Common.Controls.BaseListControl baseListControlOnlineSpy;
    
    private System.Windows.Forms.ToolStripButton toolStripButtonSequenceEditor;
    private System.Windows.Forms.ToolStripButton toolStripButtonRecordOptions;
    private System.Windows.Forms.ToolTip toolTipFileName;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    public System.Windows.Forms.ToolStrip toolStripPagingOfflineSpy;
    public System.Windows.Forms.ToolStripButton toolStripPageDown;
    public System.Windows.Forms.ToolStripButton toolStripPageUp;
    public System.Windows.Forms.ToolStripLabel toolStripPageNumber;
    public Common.Controls.BaseListControl baseListControlOfflineSpy;
    private ToolStripButton toolStripButton_SpyModeDisable;
    private ToolStripButton toolStripButton_SpyModeEnable;
    private ToolStripButton toolStripButton_SpyModeOnlySignal;
    private ToolStripProgressBar toolStripProgressBar;
    public ToolStripButton toolStripPageUp10;
    public ToolStripButton toolStripPageDown10;
    private ToolStripLabel toolStripLabel_PositionInfo;
    private ToolStripProgressBar toolStripProgressBarFileRead;
    private ToolStripDropDownButton toolStripDropDownButton_Spy;
    private ToolStripMenuItem toolStripMenuItem_SpyDisable;
    private ToolStripMenuItem toolStripMenuItem_SpyDisableEnable;
    private ToolStripMenuItem toolStripMenuItem_SpyOnlySignal;
    private ToolStripLabel toolStripLabel_SpyMode;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton toolStripButton_RealTime;
    private ToolStripDropDownButton toolStripDropDownButton_CouplerMode;
    private ToolStripMenuItem toolStripMenuItem_ControlDevice;
    private ToolStripMenuItem toolStripMenuItem_InputDevice;
    private ToolStripLabel toolStripLabel_CouplerMode;
    private ToolStripButton toolStripButton_Analyse;
    private ToolStripMenuItem toolStripMenuItem_Auto;
    #endregion 

    /// <summary>
    /// Clean up any resources being used.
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Common.DataItemDiscriptorList dataItemDiscriptorList7 = new Common.DataItemDiscriptorList();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_Spy));
      Common.DataItemDiscriptorList dataItemDiscriptorList8 = new Common.DataItemDiscriptorList();
      this.tabControlSpy = new System.Windows.Forms.TabControl();
      this.tabPageOnlineSpy = new System.Windows.Forms.TabPage();
      this.baseListControlOnlineSpy = new Common.Controls.BaseListControl();
      this.tabPageOfflineSpy = new System.Windows.Forms.TabPage();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.toolStripPagingOfflineSpy = new System.Windows.Forms.ToolStrip();
      this.toolStripPageUp = new System.Windows.Forms.ToolStripButton();
      this.toolStripPageUp10 = new System.Windows.Forms.ToolStripButton();
      this.toolStripPageDown = new System.Windows.Forms.ToolStripButton();
      this.toolStripPageNumber = new System.Windows.Forms.ToolStripLabel();
      this.toolStripPageDown10 = new System.Windows.Forms.ToolStripButton();
      this.toolStripLabel_PositionInfo = new System.Windows.Forms.ToolStripLabel();
      this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
      this.baseListControlOfflineSpy = new Common.Controls.BaseListControl();
      this.toolStripButtonsSpyPanel = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonSpyRecord = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSpyPlay = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSpyStop = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRecordOptions = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSequenceEditor = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonSpyFilter = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSpyFileOpen = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonSpyClear = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator_Clear = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonSpyExport = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripDropDownButton_Spy = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolStripMenuItem_SpyDisable = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_SpyDisableEnable = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_SpyOnlySignal = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripLabel_SpyMode = new System.Windows.Forms.ToolStripLabel();
      this.toolStripDropDownButton_CouplerMode = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolStripMenuItem_Auto = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_ControlDevice = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_InputDevice = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripLabel_CouplerMode = new System.Windows.Forms.ToolStripLabel();
      this.toolStripButton_RealTime = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_Analyse = new System.Windows.Forms.ToolStripButton();
      this.toolStripOthersSpyPanel = new System.Windows.Forms.ToolStrip();
      this.toolStripButton_SpyModeDisable = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_SpyModeEnable = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_SpyModeOnlySignal = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparatorSpySource = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabelFileName = new System.Windows.Forms.ToolStripLabel();
      this.toolStripTextFileName = new System.Windows.Forms.ToolStripLabel();
      this.toolStripProgressBarFileRead = new System.Windows.Forms.ToolStripProgressBar();
      this.toolTipFileName = new System.Windows.Forms.ToolTip(this.components);
      this.tabControlSpy.SuspendLayout();
      this.tabPageOnlineSpy.SuspendLayout();
      this.tabPageOfflineSpy.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.toolStripPagingOfflineSpy.SuspendLayout();
      this.toolStripButtonsSpyPanel.SuspendLayout();
      this.toolStripOthersSpyPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControlSpy
      // 
      this.tabControlSpy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControlSpy.Controls.Add(this.tabPageOnlineSpy);
      this.tabControlSpy.Controls.Add(this.tabPageOfflineSpy);
      this.tabControlSpy.Location = new System.Drawing.Point(0, 28);
      this.tabControlSpy.Name = "tabControlSpy";
      this.tabControlSpy.SelectedIndex = 0;
      this.tabControlSpy.Size = new System.Drawing.Size(1335, 462);
      this.tabControlSpy.TabIndex = 0;
      // 
      // tabPageOnlineSpy
      // 
      this.tabPageOnlineSpy.AutoScroll = true;
      this.tabPageOnlineSpy.BackColor = System.Drawing.Color.Transparent;
      this.tabPageOnlineSpy.Controls.Add(this.baseListControlOnlineSpy);
      this.tabPageOnlineSpy.Location = new System.Drawing.Point(4, 22);
      this.tabPageOnlineSpy.Name = "tabPageOnlineSpy";
      this.tabPageOnlineSpy.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageOnlineSpy.Size = new System.Drawing.Size(1327, 436);
      this.tabPageOnlineSpy.TabIndex = 0;
      this.tabPageOnlineSpy.Text = "IDS_OnlineSpy";
      this.tabPageOnlineSpy.UseVisualStyleBackColor = true;
      this.tabPageOnlineSpy.Enter += new System.EventHandler(this.tabPageOnlineSpy_Enter);
      // 
      // baseListControlOnlineSpy
      // 
      this.baseListControlOnlineSpy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.baseListControlOnlineSpy.BackColor = System.Drawing.Color.Transparent;
      this.baseListControlOnlineSpy.BlockGoAutoToTheFirstLine = false;
      dataItemDiscriptorList7.AllReadOnly = false;
      this.baseListControlOnlineSpy.DataItemList = dataItemDiscriptorList7;
      this.baseListControlOnlineSpy.DiagnosticName = "BaseListControl";
      this.baseListControlOnlineSpy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.baseListControlOnlineSpy.DragEnabled = false;
      this.baseListControlOnlineSpy.Element = null;
      this.baseListControlOnlineSpy.FirstItemVisible = false;
      this.baseListControlOnlineSpy.FixTextColor = false;
      this.baseListControlOnlineSpy.IndexVisible = false;
      this.baseListControlOnlineSpy.Location = new System.Drawing.Point(3, 3);
      this.baseListControlOnlineSpy.MenuVisible = true;
      this.baseListControlOnlineSpy.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
      this.baseListControlOnlineSpy.MultiSelect = false;
      this.baseListControlOnlineSpy.Name = "baseListControlOnlineSpy";
      this.baseListControlOnlineSpy.SelectElement = null;
      this.baseListControlOnlineSpy.Size = new System.Drawing.Size(1321, 430);
      this.baseListControlOnlineSpy.TabIndex = 0;
      this.baseListControlOnlineSpy.TextColor = System.Drawing.Color.Black;
      // 
      // tabPageOfflineSpy
      // 
      this.tabPageOfflineSpy.BackColor = System.Drawing.Color.Transparent;
      this.tabPageOfflineSpy.Controls.Add(this.tableLayoutPanel1);
      this.tabPageOfflineSpy.Location = new System.Drawing.Point(4, 22);
      this.tabPageOfflineSpy.Name = "tabPageOfflineSpy";
      this.tabPageOfflineSpy.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageOfflineSpy.Size = new System.Drawing.Size(1327, 436);
      this.tabPageOfflineSpy.TabIndex = 1;
      this.tabPageOfflineSpy.Text = "IDS_FileSpy";
      this.tabPageOfflineSpy.UseVisualStyleBackColor = true;
      this.tabPageOfflineSpy.Enter += new System.EventHandler(this.tabPageFileSpy_Enter);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.toolStripPagingOfflineSpy, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.baseListControlOfflineSpy, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(1321, 430);
      this.tableLayoutPanel1.TabIndex = 4;
      // 
      // toolStripPagingOfflineSpy
      // 
      this.toolStripPagingOfflineSpy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripPagingOfflineSpy.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStripPagingOfflineSpy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPageUp,
            this.toolStripPageUp10,
            this.toolStripPageDown,
            this.toolStripPageNumber,
            this.toolStripPageDown10,
            this.toolStripLabel_PositionInfo,
            this.toolStripProgressBar});
      this.toolStripPagingOfflineSpy.Location = new System.Drawing.Point(0, 0);
      this.toolStripPagingOfflineSpy.Name = "toolStripPagingOfflineSpy";
      this.toolStripPagingOfflineSpy.Size = new System.Drawing.Size(1043, 25);
      this.toolStripPagingOfflineSpy.TabIndex = 4;
      this.toolStripPagingOfflineSpy.Text = "toolStrip1";
      this.toolStripPagingOfflineSpy.Visible = false;
      // 
      // toolStripPageUp
      // 
      this.toolStripPageUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPageUp.Image")));
      this.toolStripPageUp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripPageUp.Name = "toolStripPageUp";
      this.toolStripPageUp.Size = new System.Drawing.Size(94, 22);
      this.toolStripPageUp.Text = "IDS_PageUp";
      this.toolStripPageUp.Click += new System.EventHandler(this.toolStripPageUp_Click);
      // 
      // toolStripPageUp10
      // 
      this.toolStripPageUp10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPageUp10.Image")));
      this.toolStripPageUp10.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripPageUp10.Name = "toolStripPageUp10";
      this.toolStripPageUp10.Size = new System.Drawing.Size(106, 22);
      this.toolStripPageUp10.Text = "IDS_PageUp10";
      this.toolStripPageUp10.Click += new System.EventHandler(this.toolStripPageUp10_Click);
      // 
      // toolStripPageDown
      // 
      this.toolStripPageDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPageDown.Image")));
      this.toolStripPageDown.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripPageDown.Name = "toolStripPageDown";
      this.toolStripPageDown.Size = new System.Drawing.Size(110, 22);
      this.toolStripPageDown.Text = "IDS_PageDown";
      this.toolStripPageDown.Click += new System.EventHandler(this.toolStripPageDown_Click);
      // 
      // toolStripPageNumber
      // 
      this.toolStripPageNumber.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripPageNumber.Name = "toolStripPageNumber";
      this.toolStripPageNumber.Size = new System.Drawing.Size(24, 22);
      this.toolStripPageNumber.Text = "1/1";
      // 
      // toolStripPageDown10
      // 
      this.toolStripPageDown10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPageDown10.Image")));
      this.toolStripPageDown10.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripPageDown10.Name = "toolStripPageDown10";
      this.toolStripPageDown10.Size = new System.Drawing.Size(122, 22);
      this.toolStripPageDown10.Text = "IDS_PageDown10";
      this.toolStripPageDown10.Click += new System.EventHandler(this.toolStripPageDown10_Click);
      // 
      // toolStripLabel_PositionInfo
      // 
      this.toolStripLabel_PositionInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabel_PositionInfo.Name = "toolStripLabel_PositionInfo";
      this.toolStripLabel_PositionInfo.Size = new System.Drawing.Size(12, 22);
      this.toolStripLabel_PositionInfo.Text = "-";
      // 
      // toolStripProgressBar
      // 
      this.toolStripProgressBar.Name = "toolStripProgressBar";
      this.toolStripProgressBar.Size = new System.Drawing.Size(100, 22);
      this.toolStripProgressBar.Visible = false;
      // 
      // baseListControlOfflineSpy
      // 
      this.baseListControlOfflineSpy.AutoSize = true;
      this.baseListControlOfflineSpy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.baseListControlOfflineSpy.BackColor = System.Drawing.Color.Transparent;
      this.baseListControlOfflineSpy.BlockGoAutoToTheFirstLine = false;
      dataItemDiscriptorList8.AllReadOnly = false;
      this.baseListControlOfflineSpy.DataItemList = dataItemDiscriptorList8;
      this.baseListControlOfflineSpy.DiagnosticName = "BaseListControl";
      this.baseListControlOfflineSpy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.baseListControlOfflineSpy.DragEnabled = false;
      this.baseListControlOfflineSpy.Element = null;
      this.baseListControlOfflineSpy.FirstItemVisible = false;
      this.baseListControlOfflineSpy.FixTextColor = false;
      this.baseListControlOfflineSpy.IndexVisible = false;
      this.baseListControlOfflineSpy.Location = new System.Drawing.Point(3, 3);
      this.baseListControlOfflineSpy.MenuVisible = true;
      this.baseListControlOfflineSpy.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
      this.baseListControlOfflineSpy.MultiSelect = false;
      this.baseListControlOfflineSpy.Name = "baseListControlOfflineSpy";
      this.baseListControlOfflineSpy.SelectElement = null;
      this.baseListControlOfflineSpy.Size = new System.Drawing.Size(1315, 424);
      this.baseListControlOfflineSpy.TabIndex = 2;
      this.baseListControlOfflineSpy.TabStop = false;
      this.baseListControlOfflineSpy.TextColor = System.Drawing.Color.Black;
      // 
      // toolStripButtonsSpyPanel
      // 
      this.toolStripButtonsSpyPanel.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonsSpyPanel.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStripButtonsSpyPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSpyRecord,
            this.toolStripButtonSpyPlay,
            this.toolStripButtonSpyStop,
            this.toolStripButtonRecordOptions,
            this.toolStripButtonSequenceEditor,
            this.toolStripSeparator1,
            this.toolStripButtonSpyFilter,
            this.toolStripButtonSpyFileOpen,
            this.toolStripSeparator3,
            this.toolStripButtonSpyClear,
            this.toolStripSeparator_Clear,
            this.toolStripButtonSpyExport,
            this.toolStripSeparator2,
            this.toolStripDropDownButton_Spy,
            this.toolStripLabel_SpyMode,
            this.toolStripDropDownButton_CouplerMode,
            this.toolStripLabel_CouplerMode,
            this.toolStripButton_RealTime,
            this.toolStripButton_Analyse});
      this.toolStripButtonsSpyPanel.Location = new System.Drawing.Point(0, 0);
      this.toolStripButtonsSpyPanel.Name = "toolStripButtonsSpyPanel";
      this.toolStripButtonsSpyPanel.ShowItemToolTips = false;
      this.toolStripButtonsSpyPanel.Size = new System.Drawing.Size(1335, 27);
      this.toolStripButtonsSpyPanel.TabIndex = 13;
      // 
      // toolStripButtonSpyRecord
      // 
      this.toolStripButtonSpyRecord.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyRecord.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpyRecord.Image")));
      this.toolStripButtonSpyRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyRecord.Name = "toolStripButtonSpyRecord";
      this.toolStripButtonSpyRecord.Size = new System.Drawing.Size(90, 24);
      this.toolStripButtonSpyRecord.Text = "IDS_Record";
      this.toolStripButtonSpyRecord.Click += new System.EventHandler(this.toolStripButtonSpyRecord_Click);
      // 
      // toolStripButtonSpyPlay
      // 
      this.toolStripButtonSpyPlay.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyPlay.Name = "toolStripButtonSpyPlay";
      this.toolStripButtonSpyPlay.Size = new System.Drawing.Size(55, 24);
      this.toolStripButtonSpyPlay.Text = "IDS_Play";
      this.toolStripButtonSpyPlay.Visible = false;
      // 
      // toolStripButtonSpyStop
      // 
      this.toolStripButtonSpyStop.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpyStop.Image")));
      this.toolStripButtonSpyStop.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyStop.Name = "toolStripButtonSpyStop";
      this.toolStripButtonSpyStop.Size = new System.Drawing.Size(113, 24);
      this.toolStripButtonSpyStop.Text = "IDS_WizardStop";
      this.toolStripButtonSpyStop.Click += new System.EventHandler(this.toolStripButtonSpyStop_Click);
      // 
      // toolStripButtonRecordOptions
      // 
      this.toolStripButtonRecordOptions.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonRecordOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRecordOptions.Image")));
      this.toolStripButtonRecordOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonRecordOptions.Name = "toolStripButtonRecordOptions";
      this.toolStripButtonRecordOptions.Size = new System.Drawing.Size(132, 24);
      this.toolStripButtonRecordOptions.Text = "IDS_RecordOptions";
      this.toolStripButtonRecordOptions.Click += new System.EventHandler(this.toolStripButtonFileOptions_Click);
      // 
      // toolStripButtonSequenceEditor
      // 
      this.toolStripButtonSequenceEditor.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSequenceEditor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSequenceEditor.Image")));
      this.toolStripButtonSequenceEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSequenceEditor.Name = "toolStripButtonSequenceEditor";
      this.toolStripButtonSequenceEditor.Size = new System.Drawing.Size(84, 24);
      this.toolStripButtonSequenceEditor.Text = "IDS_Editor";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripButtonSpyFilter
      // 
      this.toolStripButtonSpyFilter.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpyFilter.Image")));
      this.toolStripButtonSpyFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyFilter.Name = "toolStripButtonSpyFilter";
      this.toolStripButtonSpyFilter.Size = new System.Drawing.Size(114, 24);
      this.toolStripButtonSpyFilter.Text = "IDS_SpyOptions";
      this.toolStripButtonSpyFilter.Click += new System.EventHandler(this.toolStripButtonSpyFilter_Click);
      // 
      // toolStripButtonSpyFileOpen
      // 
      this.toolStripButtonSpyFileOpen.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpyFileOpen.Image")));
      this.toolStripButtonSpyFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyFileOpen.Name = "toolStripButtonSpyFileOpen";
      this.toolStripButtonSpyFileOpen.Size = new System.Drawing.Size(100, 24);
      this.toolStripButtonSpyFileOpen.Text = "IDS_FileOpen";
      this.toolStripButtonSpyFileOpen.Click += new System.EventHandler(this.toolStripButtonSpyFileOpen_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripButtonSpyClear
      // 
      this.toolStripButtonSpyClear.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpyClear.Image")));
      this.toolStripButtonSpyClear.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyClear.Name = "toolStripButtonSpyClear";
      this.toolStripButtonSpyClear.Size = new System.Drawing.Size(80, 24);
      this.toolStripButtonSpyClear.Text = "IDS_Clear";
      this.toolStripButtonSpyClear.Click += new System.EventHandler(this.toolStripButtonSpyClear_Click);
      // 
      // toolStripSeparator_Clear
      // 
      this.toolStripSeparator_Clear.BackColor = System.Drawing.Color.Transparent;
      this.toolStripSeparator_Clear.Name = "toolStripSeparator_Clear";
      this.toolStripSeparator_Clear.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripButtonSpyExport
      // 
      this.toolStripButtonSpyExport.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButtonSpyExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSpyExport.Image")));
      this.toolStripButtonSpyExport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSpyExport.Name = "toolStripButtonSpyExport";
      this.toolStripButtonSpyExport.Size = new System.Drawing.Size(87, 24);
      this.toolStripButtonSpyExport.Text = "IDS_Export";
      this.toolStripButtonSpyExport.Click += new System.EventHandler(this.toolStripButtonSpyExport_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
      // 
      // toolStripDropDownButton_Spy
      // 
      this.toolStripDropDownButton_Spy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripDropDownButton_Spy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SpyDisable,
            this.toolStripMenuItem_SpyDisableEnable,
            this.toolStripMenuItem_SpyOnlySignal});
      this.toolStripDropDownButton_Spy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton_Spy.Image")));
      this.toolStripDropDownButton_Spy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripDropDownButton_Spy.Name = "toolStripDropDownButton_Spy";
      this.toolStripDropDownButton_Spy.Size = new System.Drawing.Size(33, 24);
      this.toolStripDropDownButton_Spy.Text = "toolStripDropDownButton_Spy";
      // 
      // toolStripMenuItem_SpyDisable
      // 
      this.toolStripMenuItem_SpyDisable.Name = "toolStripMenuItem_SpyDisable";
      this.toolStripMenuItem_SpyDisable.Size = new System.Drawing.Size(134, 22);
      this.toolStripMenuItem_SpyDisable.Text = "Disable";
      this.toolStripMenuItem_SpyDisable.Click += new System.EventHandler(this.toolStripMenuItem_SpyDisable_Click);
      // 
      // toolStripMenuItem_SpyDisableEnable
      // 
      this.toolStripMenuItem_SpyDisableEnable.Name = "toolStripMenuItem_SpyDisableEnable";
      this.toolStripMenuItem_SpyDisableEnable.Size = new System.Drawing.Size(134, 22);
      this.toolStripMenuItem_SpyDisableEnable.Text = "Enable";
      this.toolStripMenuItem_SpyDisableEnable.Click += new System.EventHandler(this.toolStripMenuItem_SpyDisableEnable_Click);
      // 
      // toolStripMenuItem_SpyOnlySignal
      // 
      this.toolStripMenuItem_SpyOnlySignal.Name = "toolStripMenuItem_SpyOnlySignal";
      this.toolStripMenuItem_SpyOnlySignal.Size = new System.Drawing.Size(134, 22);
      this.toolStripMenuItem_SpyOnlySignal.Text = "Only Signal";
      this.toolStripMenuItem_SpyOnlySignal.Click += new System.EventHandler(this.toolStripMenuItem_SpyOnlySignal_Click);
      // 
      // toolStripLabel_SpyMode
      // 
      this.toolStripLabel_SpyMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.toolStripLabel_SpyMode.Name = "toolStripLabel_SpyMode";
      this.toolStripLabel_SpyMode.Size = new System.Drawing.Size(83, 24);
      this.toolStripLabel_SpyMode.Text = "Spy Disable";
      // 
      // toolStripDropDownButton_CouplerMode
      // 
      this.toolStripDropDownButton_CouplerMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripDropDownButton_CouplerMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Auto,
            this.toolStripMenuItem_ControlDevice,
            this.toolStripMenuItem_InputDevice});
      this.toolStripDropDownButton_CouplerMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton_CouplerMode.Image")));
      this.toolStripDropDownButton_CouplerMode.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripDropDownButton_CouplerMode.Name = "toolStripDropDownButton_CouplerMode";
      this.toolStripDropDownButton_CouplerMode.Size = new System.Drawing.Size(33, 24);
      this.toolStripDropDownButton_CouplerMode.Text = "Mode";
      // 
      // toolStripMenuItem_Auto
      // 
      this.toolStripMenuItem_Auto.Name = "toolStripMenuItem_Auto";
      this.toolStripMenuItem_Auto.Size = new System.Drawing.Size(180, 22);
      this.toolStripMenuItem_Auto.Text = "Auto";
      this.toolStripMenuItem_Auto.Click += new System.EventHandler(this.toolStripMenuItem_Auto_Click);
      // 
      // toolStripMenuItem_ControlDevice
      // 
      this.toolStripMenuItem_ControlDevice.Name = "toolStripMenuItem_ControlDevice";
      this.toolStripMenuItem_ControlDevice.Size = new System.Drawing.Size(180, 22);
      this.toolStripMenuItem_ControlDevice.Text = "DALI 2";
      this.toolStripMenuItem_ControlDevice.Click += new System.EventHandler(this.toolStripMenuItem_ControlDevice_Click);
      // 
      // toolStripMenuItem_InputDevice
      // 
      this.toolStripMenuItem_InputDevice.Name = "toolStripMenuItem_InputDevice";
      this.toolStripMenuItem_InputDevice.Size = new System.Drawing.Size(180, 22);
      this.toolStripMenuItem_InputDevice.Text = "SYROVIO";
      this.toolStripMenuItem_InputDevice.Click += new System.EventHandler(this.toolStripMenuItem_InputDevice_Click);
      // 
      // toolStripLabel_CouplerMode
      // 
      this.toolStripLabel_CouplerMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
      this.toolStripLabel_CouplerMode.Name = "toolStripLabel_CouplerMode";
      this.toolStripLabel_CouplerMode.Size = new System.Drawing.Size(96, 24);
      this.toolStripLabel_CouplerMode.Text = "3 Byte: DALI 2";
      // 
      // toolStripButton_RealTime
      // 
      this.toolStripButton_RealTime.BackColor = System.Drawing.Color.Transparent;
      this.toolStripButton_RealTime.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RealTime.Image")));
      this.toolStripButton_RealTime.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_RealTime.Name = "toolStripButton_RealTime";
      this.toolStripButton_RealTime.Size = new System.Drawing.Size(79, 24);
      this.toolStripButton_RealTime.Text = "RealTime";
      this.toolStripButton_RealTime.Visible = false;
      this.toolStripButton_RealTime.Click += new System.EventHandler(this.toolStripButton_RealTime_Click);
      // 
      // toolStripButton_Analyse
      // 
      this.toolStripButton_Analyse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Analyse.Image")));
      this.toolStripButton_Analyse.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_Analyse.Name = "toolStripButton_Analyse";
      this.toolStripButton_Analyse.Size = new System.Drawing.Size(72, 24);
      this.toolStripButton_Analyse.Text = "Analyse";
      this.toolStripButton_Analyse.Visible = false;
      this.toolStripButton_Analyse.Click += new System.EventHandler(this.toolStripButton_Analyse_Click);
      // 
      // toolStripOthersSpyPanel
      // 
      this.toolStripOthersSpyPanel.AutoSize = false;
      this.toolStripOthersSpyPanel.BackColor = System.Drawing.Color.Transparent;
      this.toolStripOthersSpyPanel.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStripOthersSpyPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_SpyModeDisable,
            this.toolStripButton_SpyModeEnable,
            this.toolStripButton_SpyModeOnlySignal,
            this.toolStripSeparatorSpySource,
            this.toolStripLabelFileName,
            this.toolStripTextFileName,
            this.toolStripProgressBarFileRead});
      this.toolStripOthersSpyPanel.Location = new System.Drawing.Point(0, 25);
      this.toolStripOthersSpyPanel.Name = "toolStripOthersSpyPanel";
      this.toolStripOthersSpyPanel.Size = new System.Drawing.Size(1159, 25);
      this.toolStripOthersSpyPanel.TabIndex = 14;
      this.toolStripOthersSpyPanel.Visible = false;
      // 
      // toolStripButton_SpyModeDisable
      // 
      this.toolStripButton_SpyModeDisable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SpyModeDisable.Image")));
      this.toolStripButton_SpyModeDisable.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_SpyModeDisable.Name = "toolStripButton_SpyModeDisable";
      this.toolStripButton_SpyModeDisable.Size = new System.Drawing.Size(88, 22);
      this.toolStripButton_SpyModeDisable.Text = "SpyDisable";
      this.toolStripButton_SpyModeDisable.Click += new System.EventHandler(this.toolStripButton_SpyModeDisable_Click);
      // 
      // toolStripButton_SpyModeEnable
      // 
      this.toolStripButton_SpyModeEnable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SpyModeEnable.Image")));
      this.toolStripButton_SpyModeEnable.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_SpyModeEnable.Name = "toolStripButton_SpyModeEnable";
      this.toolStripButton_SpyModeEnable.Size = new System.Drawing.Size(85, 22);
      this.toolStripButton_SpyModeEnable.Text = "SpyEnable";
      this.toolStripButton_SpyModeEnable.Click += new System.EventHandler(this.toolStripButton_SpyModeEnable_Click);
      // 
      // toolStripButton_SpyModeOnlySignal
      // 
      this.toolStripButton_SpyModeOnlySignal.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SpyModeOnlySignal.Image")));
      this.toolStripButton_SpyModeOnlySignal.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_SpyModeOnlySignal.Name = "toolStripButton_SpyModeOnlySignal";
      this.toolStripButton_SpyModeOnlySignal.Size = new System.Drawing.Size(107, 22);
      this.toolStripButton_SpyModeOnlySignal.Text = "SpyOnlySignal";
      this.toolStripButton_SpyModeOnlySignal.Click += new System.EventHandler(this.toolStripButton_SpyModeOnlySignal_Click);
      // 
      // toolStripSeparatorSpySource
      // 
      this.toolStripSeparatorSpySource.Name = "toolStripSeparatorSpySource";
      this.toolStripSeparatorSpySource.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripLabelFileName
      // 
      this.toolStripLabelFileName.BackColor = System.Drawing.Color.Transparent;
      this.toolStripLabelFileName.Name = "toolStripLabelFileName";
      this.toolStripLabelFileName.Size = new System.Drawing.Size(79, 22);
      this.toolStripLabelFileName.Text = "IDS_FileName";
      this.toolStripLabelFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.toolStripLabelFileName.Visible = false;
      // 
      // toolStripTextFileName
      // 
      this.toolStripTextFileName.Name = "toolStripTextFileName";
      this.toolStripTextFileName.Size = new System.Drawing.Size(0, 22);
      this.toolStripTextFileName.MouseHover += new System.EventHandler(this.toolStripTextFileName_MouseHover);
      // 
      // toolStripProgressBarFileRead
      // 
      this.toolStripProgressBarFileRead.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripProgressBarFileRead.Name = "toolStripProgressBarFileRead";
      this.toolStripProgressBarFileRead.Size = new System.Drawing.Size(100, 22);
      this.toolStripProgressBarFileRead.Visible = false;
      // 
      // Panel_Spy
      // 
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(1335, 490);
      this.Controls.Add(this.toolStripOthersSpyPanel);
      this.Controls.Add(this.toolStripButtonsSpyPanel);
      this.Controls.Add(this.tabControlSpy);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.HideOnClose = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(50, 34);
      this.Name = "Panel_Spy";
      this.TabText = "IDS_Spy";
      this.Text = "IDS_Spy";
      this.Load += new System.EventHandler(this.Panel_Spy_Load);
      this.tabControlSpy.ResumeLayout(false);
      this.tabPageOnlineSpy.ResumeLayout(false);
      this.tabPageOfflineSpy.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.toolStripPagingOfflineSpy.ResumeLayout(false);
      this.toolStripPagingOfflineSpy.PerformLayout();
      this.toolStripButtonsSpyPanel.ResumeLayout(false);
      this.toolStripButtonsSpyPanel.PerformLayout();
      this.toolStripOthersSpyPanel.ResumeLayout(false);
      this.toolStripOthersSpyPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  } // Panel_Spy
}
