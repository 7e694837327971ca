namespace Bralatix.Panels
{
  partial class Panel_BralatixData
  {
    /// <summary>
    /// Clean up used resources.
    /// </summary>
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
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
      Common.DataItemDiscriptorList dataItemDiscriptorList2 = new Common.DataItemDiscriptorList();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_BralatixData));
      this.bralatixTransmitTestControl = new Bralatix.Controls.BralatixTransmitTestControl();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.baseListControl = new Common.Controls.BaseListControl();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.radioButton_ControlDeviceInstance = new System.Windows.Forms.RadioButton();
      this.radioSelection_ConstData = new System.Windows.Forms.RadioButton();
      this.radioSelection_UdpSend = new System.Windows.Forms.RadioButton();
      this.radioSelection_UdpReceive = new System.Windows.Forms.RadioButton();
      this.radioSelection_KnxReceive = new System.Windows.Forms.RadioButton();
      this.radioSelection_ChangeItemAfter = new System.Windows.Forms.RadioButton();
      this.radioSelection_ChangeItemMain = new System.Windows.Forms.RadioButton();
      this.radioSelection_ChangeItemBefore = new System.Windows.Forms.RadioButton();
      this.radioButton_PersistentVariables = new System.Windows.Forms.RadioButton();
      this.radioSelection_Udp = new System.Windows.Forms.RadioButton();
      this.radioSelection_InputDeviceChannel = new System.Windows.Forms.RadioButton();
      this.radioSelection_Ballast = new System.Windows.Forms.RadioButton();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.btn_Test = new System.Windows.Forms.Button();
      this.btn_LoadAsXml = new System.Windows.Forms.Button();
      this.btn_SaveAsXml = new System.Windows.Forms.Button();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.btn_Analyse = new System.Windows.Forms.Button();
      this.btn_Capture = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.radioButton_Capture_PersistentVariables = new System.Windows.Forms.RadioButton();
      this.radioSelection_Capture_Ballast = new System.Windows.Forms.RadioButton();
      this.baseListControl_Capture = new Common.Controls.BaseListControl();
      this.tabControl.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // bralatixTransmitTestControl
      // 
      this.bralatixTransmitTestControl.DaliUnit = null;
      this.bralatixTransmitTestControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bralatixTransmitTestControl.Location = new System.Drawing.Point(3, 3);
      this.bralatixTransmitTestControl.Name = "bralatixTransmitTestControl";
      this.bralatixTransmitTestControl.BralatixData = null;
      this.bralatixTransmitTestControl.Size = new System.Drawing.Size(1011, 588);
      this.bralatixTransmitTestControl.TabIndex = 0;
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.tabPage1);
      this.tabControl.Controls.Add(this.tabPage2);
      this.tabControl.Controls.Add(this.tabPage3);
      this.tabControl.Controls.Add(this.tabPage4);
      this.tabControl.Location = new System.Drawing.Point(0, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(1025, 620);
      this.tabControl.TabIndex = 1;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.bralatixTransmitTestControl);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(1017, 594);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Bralatix";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.baseListControl);
      this.tabPage2.Controls.Add(this.groupBox1);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(1017, 594);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Configuration Data";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // baseListControl
      // 
      this.baseListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.baseListControl.BackColor = System.Drawing.Color.Transparent;
      this.baseListControl.BlockGoAutoToTheFirstLine = false;
      this.baseListControl.DataItemList = dataItemDiscriptorList1;
      this.baseListControl.DiagnosticName = "BaseListControl";
      this.baseListControl.DragEnabled = false;
      this.baseListControl.Element = null;
      this.baseListControl.FirstItemVisible = false;
      this.baseListControl.FixTextColor = false;
      this.baseListControl.IndexVisible = false;
      this.baseListControl.Location = new System.Drawing.Point(4, 71);
      this.baseListControl.MenuVisible = true;
      this.baseListControl.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
      this.baseListControl.MultiSelect = false;
      this.baseListControl.Name = "baseListControl";
      this.baseListControl.SelectElement = null;
      this.baseListControl.Size = new System.Drawing.Size(1009, 521);
      this.baseListControl.TabIndex = 1;
      this.baseListControl.TextColor = System.Drawing.Color.Black;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.radioButton_ControlDeviceInstance);
      this.groupBox1.Controls.Add(this.radioSelection_ConstData);
      this.groupBox1.Controls.Add(this.radioSelection_UdpSend);
      this.groupBox1.Controls.Add(this.radioSelection_UdpReceive);
      this.groupBox1.Controls.Add(this.radioSelection_KnxReceive);
      this.groupBox1.Controls.Add(this.radioSelection_ChangeItemAfter);
      this.groupBox1.Controls.Add(this.radioSelection_ChangeItemMain);
      this.groupBox1.Controls.Add(this.radioSelection_ChangeItemBefore);
      this.groupBox1.Controls.Add(this.radioButton_PersistentVariables);
      this.groupBox1.Controls.Add(this.radioSelection_Udp);
      this.groupBox1.Controls.Add(this.radioSelection_InputDeviceChannel);
      this.groupBox1.Controls.Add(this.radioSelection_Ballast);
      this.groupBox1.Location = new System.Drawing.Point(8, 4);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(986, 61);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Selection";
      // 
      // radioButton_ControlDeviceInstance
      // 
      this.radioButton_ControlDeviceInstance.AutoSize = true;
      this.radioButton_ControlDeviceInstance.Location = new System.Drawing.Point(96, 38);
      this.radioButton_ControlDeviceInstance.Name = "radioButton_ControlDeviceInstance";
      this.radioButton_ControlDeviceInstance.Size = new System.Drawing.Size(139, 17);
      this.radioButton_ControlDeviceInstance.TabIndex = 12;
      this.radioButton_ControlDeviceInstance.Text = "Control Device Instance";
      this.radioButton_ControlDeviceInstance.UseVisualStyleBackColor = true;
      this.radioButton_ControlDeviceInstance.Visible = false;
      this.radioButton_ControlDeviceInstance.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_ConstData
      // 
      this.radioSelection_ConstData.AutoSize = true;
      this.radioSelection_ConstData.Location = new System.Drawing.Point(12, 39);
      this.radioSelection_ConstData.Name = "radioSelection_ConstData";
      this.radioSelection_ConstData.Size = new System.Drawing.Size(78, 17);
      this.radioSelection_ConstData.TabIndex = 11;
      this.radioSelection_ConstData.Text = "Const Data";
      this.radioSelection_ConstData.UseVisualStyleBackColor = true;
      this.radioSelection_ConstData.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_UdpSend
      // 
      this.radioSelection_UdpSend.AutoSize = true;
      this.radioSelection_UdpSend.Location = new System.Drawing.Point(884, 16);
      this.radioSelection_UdpSend.Name = "radioSelection_UdpSend";
      this.radioSelection_UdpSend.Size = new System.Drawing.Size(73, 17);
      this.radioSelection_UdpSend.TabIndex = 10;
      this.radioSelection_UdpSend.Text = "Udp-Send";
      this.radioSelection_UdpSend.UseVisualStyleBackColor = true;
      this.radioSelection_UdpSend.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_UdpReceive
      // 
      this.radioSelection_UdpReceive.AutoSize = true;
      this.radioSelection_UdpReceive.Location = new System.Drawing.Point(790, 16);
      this.radioSelection_UdpReceive.Name = "radioSelection_UdpReceive";
      this.radioSelection_UdpReceive.Size = new System.Drawing.Size(88, 17);
      this.radioSelection_UdpReceive.TabIndex = 9;
      this.radioSelection_UdpReceive.Text = "Udp-Receive";
      this.radioSelection_UdpReceive.UseVisualStyleBackColor = true;
      this.radioSelection_UdpReceive.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_KnxReceive
      // 
      this.radioSelection_KnxReceive.AutoSize = true;
      this.radioSelection_KnxReceive.Location = new System.Drawing.Point(737, 16);
      this.radioSelection_KnxReceive.Name = "radioSelection_KnxReceive";
      this.radioSelection_KnxReceive.Size = new System.Drawing.Size(47, 17);
      this.radioSelection_KnxReceive.TabIndex = 8;
      this.radioSelection_KnxReceive.Text = "KNX";
      this.radioSelection_KnxReceive.UseVisualStyleBackColor = true;
      this.radioSelection_KnxReceive.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_ChangeItemAfter
      // 
      this.radioSelection_ChangeItemAfter.AutoSize = true;
      this.radioSelection_ChangeItemAfter.Location = new System.Drawing.Point(621, 16);
      this.radioSelection_ChangeItemAfter.Name = "radioSelection_ChangeItemAfter";
      this.radioSelection_ChangeItemAfter.Size = new System.Drawing.Size(110, 17);
      this.radioSelection_ChangeItemAfter.TabIndex = 7;
      this.radioSelection_ChangeItemAfter.Text = "Change Item After";
      this.radioSelection_ChangeItemAfter.UseVisualStyleBackColor = true;
      this.radioSelection_ChangeItemAfter.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_ChangeItemMain
      // 
      this.radioSelection_ChangeItemMain.AutoSize = true;
      this.radioSelection_ChangeItemMain.Location = new System.Drawing.Point(504, 16);
      this.radioSelection_ChangeItemMain.Name = "radioSelection_ChangeItemMain";
      this.radioSelection_ChangeItemMain.Size = new System.Drawing.Size(111, 17);
      this.radioSelection_ChangeItemMain.TabIndex = 6;
      this.radioSelection_ChangeItemMain.Text = "Change Item Main";
      this.radioSelection_ChangeItemMain.UseVisualStyleBackColor = true;
      this.radioSelection_ChangeItemMain.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_ChangeItemBefore
      // 
      this.radioSelection_ChangeItemBefore.AutoSize = true;
      this.radioSelection_ChangeItemBefore.Location = new System.Drawing.Point(379, 16);
      this.radioSelection_ChangeItemBefore.Name = "radioSelection_ChangeItemBefore";
      this.radioSelection_ChangeItemBefore.Size = new System.Drawing.Size(119, 17);
      this.radioSelection_ChangeItemBefore.TabIndex = 5;
      this.radioSelection_ChangeItemBefore.Text = "Change Item Before";
      this.radioSelection_ChangeItemBefore.UseVisualStyleBackColor = true;
      this.radioSelection_ChangeItemBefore.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioButton_PersistentVariables
      // 
      this.radioButton_PersistentVariables.AutoSize = true;
      this.radioButton_PersistentVariables.Location = new System.Drawing.Point(205, 16);
      this.radioButton_PersistentVariables.Name = "radioButton_PersistentVariables";
      this.radioButton_PersistentVariables.Size = new System.Drawing.Size(117, 17);
      this.radioButton_PersistentVariables.TabIndex = 4;
      this.radioButton_PersistentVariables.Text = "Persistent Variables";
      this.radioButton_PersistentVariables.UseVisualStyleBackColor = true;
      this.radioButton_PersistentVariables.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_Udp
      // 
      this.radioSelection_Udp.AutoSize = true;
      this.radioSelection_Udp.Location = new System.Drawing.Point(328, 16);
      this.radioSelection_Udp.Name = "radioSelection_Udp";
      this.radioSelection_Udp.Size = new System.Drawing.Size(45, 17);
      this.radioSelection_Udp.TabIndex = 3;
      this.radioSelection_Udp.Text = "Udp";
      this.radioSelection_Udp.UseVisualStyleBackColor = true;
      this.radioSelection_Udp.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_InputDeviceChannel
      // 
      this.radioSelection_InputDeviceChannel.AutoSize = true;
      this.radioSelection_InputDeviceChannel.Location = new System.Drawing.Point(74, 16);
      this.radioSelection_InputDeviceChannel.Name = "radioSelection_InputDeviceChannel";
      this.radioSelection_InputDeviceChannel.Size = new System.Drawing.Size(125, 17);
      this.radioSelection_InputDeviceChannel.TabIndex = 2;
      this.radioSelection_InputDeviceChannel.Text = "InputDevice-Channel";
      this.radioSelection_InputDeviceChannel.UseVisualStyleBackColor = true;
      this.radioSelection_InputDeviceChannel.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // radioSelection_Ballast
      // 
      this.radioSelection_Ballast.AutoSize = true;
      this.radioSelection_Ballast.Checked = true;
      this.radioSelection_Ballast.Location = new System.Drawing.Point(12, 16);
      this.radioSelection_Ballast.Name = "radioSelection_Ballast";
      this.radioSelection_Ballast.Size = new System.Drawing.Size(56, 17);
      this.radioSelection_Ballast.TabIndex = 0;
      this.radioSelection_Ballast.TabStop = true;
      this.radioSelection_Ballast.Text = "Ballast";
      this.radioSelection_Ballast.UseVisualStyleBackColor = true;
      this.radioSelection_Ballast.Click += new System.EventHandler(this.radioSelection_Click);
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.btn_Test);
      this.tabPage3.Controls.Add(this.btn_LoadAsXml);
      this.tabPage3.Controls.Add(this.btn_SaveAsXml);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(1017, 594);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Test";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // btn_Test
      // 
      this.btn_Test.Location = new System.Drawing.Point(36, 196);
      this.btn_Test.Name = "btn_Test";
      this.btn_Test.Size = new System.Drawing.Size(75, 23);
      this.btn_Test.TabIndex = 2;
      this.btn_Test.Text = "Test";
      this.btn_Test.UseVisualStyleBackColor = true;
      this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
      // 
      // btn_LoadAsXml
      // 
      this.btn_LoadAsXml.Location = new System.Drawing.Point(36, 76);
      this.btn_LoadAsXml.Name = "btn_LoadAsXml";
      this.btn_LoadAsXml.Size = new System.Drawing.Size(88, 28);
      this.btn_LoadAsXml.TabIndex = 1;
      this.btn_LoadAsXml.Text = "Load Xml";
      this.btn_LoadAsXml.UseVisualStyleBackColor = true;
      this.btn_LoadAsXml.Click += new System.EventHandler(this.btn_LoadAsXml_Click);
      // 
      // btn_SaveAsXml
      // 
      this.btn_SaveAsXml.Location = new System.Drawing.Point(36, 28);
      this.btn_SaveAsXml.Name = "btn_SaveAsXml";
      this.btn_SaveAsXml.Size = new System.Drawing.Size(88, 28);
      this.btn_SaveAsXml.TabIndex = 0;
      this.btn_SaveAsXml.Text = "Save Xml";
      this.btn_SaveAsXml.UseVisualStyleBackColor = true;
      this.btn_SaveAsXml.Click += new System.EventHandler(this.btn_SaveAsXml_Click);
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.btn_Analyse);
      this.tabPage4.Controls.Add(this.btn_Capture);
      this.tabPage4.Controls.Add(this.groupBox2);
      this.tabPage4.Controls.Add(this.baseListControl_Capture);
      this.tabPage4.Location = new System.Drawing.Point(4, 22);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage4.Size = new System.Drawing.Size(1017, 594);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "Capture";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // btn_Analyse
      // 
      this.btn_Analyse.Location = new System.Drawing.Point(336, 16);
      this.btn_Analyse.Name = "btn_Analyse";
      this.btn_Analyse.Size = new System.Drawing.Size(75, 23);
      this.btn_Analyse.TabIndex = 5;
      this.btn_Analyse.Text = "Analys";
      this.btn_Analyse.UseVisualStyleBackColor = true;
      this.btn_Analyse.Click += new System.EventHandler(this.btn_Analyse_Click);
      // 
      // btn_Capture
      // 
      this.btn_Capture.Location = new System.Drawing.Point(244, 16);
      this.btn_Capture.Name = "btn_Capture";
      this.btn_Capture.Size = new System.Drawing.Size(75, 23);
      this.btn_Capture.TabIndex = 4;
      this.btn_Capture.Text = "Capture";
      this.btn_Capture.UseVisualStyleBackColor = true;
      this.btn_Capture.Click += new System.EventHandler(this.btn_Capture_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.radioButton_Capture_PersistentVariables);
      this.groupBox2.Controls.Add(this.radioSelection_Capture_Ballast);
      this.groupBox2.Location = new System.Drawing.Point(8, 4);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(212, 44);
      this.groupBox2.TabIndex = 3;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Selection";
      // 
      // radioButton_Capture_PersistentVariables
      // 
      this.radioButton_Capture_PersistentVariables.AutoSize = true;
      this.radioButton_Capture_PersistentVariables.Location = new System.Drawing.Point(84, 16);
      this.radioButton_Capture_PersistentVariables.Name = "radioButton_Capture_PersistentVariables";
      this.radioButton_Capture_PersistentVariables.Size = new System.Drawing.Size(117, 17);
      this.radioButton_Capture_PersistentVariables.TabIndex = 4;
      this.radioButton_Capture_PersistentVariables.Text = "Persistent Variables";
      this.radioButton_Capture_PersistentVariables.UseVisualStyleBackColor = true;
      this.radioButton_Capture_PersistentVariables.Click += new System.EventHandler(this.radioSelection_Capture_Click);
      // 
      // radioSelection_Capture_Ballast
      // 
      this.radioSelection_Capture_Ballast.AutoSize = true;
      this.radioSelection_Capture_Ballast.Checked = true;
      this.radioSelection_Capture_Ballast.Location = new System.Drawing.Point(12, 16);
      this.radioSelection_Capture_Ballast.Name = "radioSelection_Capture_Ballast";
      this.radioSelection_Capture_Ballast.Size = new System.Drawing.Size(56, 17);
      this.radioSelection_Capture_Ballast.TabIndex = 0;
      this.radioSelection_Capture_Ballast.TabStop = true;
      this.radioSelection_Capture_Ballast.Text = "Ballast";
      this.radioSelection_Capture_Ballast.UseVisualStyleBackColor = true;
      this.radioSelection_Capture_Ballast.Click += new System.EventHandler(this.radioSelection_Capture_Click);
      // 
      // baseListControl_Capture
      // 
      this.baseListControl_Capture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.baseListControl_Capture.BackColor = System.Drawing.Color.Transparent;
      this.baseListControl_Capture.BlockGoAutoToTheFirstLine = false;
      this.baseListControl_Capture.DataItemList = dataItemDiscriptorList2;
      this.baseListControl_Capture.DiagnosticName = "BaseListControl";
      this.baseListControl_Capture.DragEnabled = false;
      this.baseListControl_Capture.Element = null;
      this.baseListControl_Capture.FirstItemVisible = false;
      this.baseListControl_Capture.FixTextColor = false;
      this.baseListControl_Capture.IndexVisible = false;
      this.baseListControl_Capture.Location = new System.Drawing.Point(4, 56);
      this.baseListControl_Capture.MenuVisible = true;
      this.baseListControl_Capture.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
      this.baseListControl_Capture.MultiSelect = false;
      this.baseListControl_Capture.Name = "baseListControl_Capture";
      this.baseListControl_Capture.SelectElement = null;
      this.baseListControl_Capture.Size = new System.Drawing.Size(1009, 536);
      this.baseListControl_Capture.TabIndex = 2;
      this.baseListControl_Capture.TextColor = System.Drawing.Color.Black;
      // 
      // Panel_BralatixData
      // 
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1024, 616);
      this.Controls.Add(this.tabControl);
      this.HideOnClose = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Panel_BralatixData";
      this.TabText = "Bralatix Data";
      this.Text = "Vorlage";
      this.Load += new System.EventHandler(this.Panel_BralatixData_Load);
      this.tabControl.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
