/*
 * Shows, in a dockable tool window, the configuration change list of the selected
 * DaliUnit_BaseExtended for one of its ports. Unit and application selection broadcasts reach
 * DlgBroadcastMessageInvoke through InvokeHelper and end in SetDaliUnit. SetDaliUnit finds or
 * creates the unit's ConfigurationChangeManger, sets the tab text and port choice, and then
 * ConnectListByPort binds the list to the chosen port's change manager. The fields daliUnit and
 * configurationChangeManger carry this state between the handlers, and the Clear button works on
 * the same manager.
 */
using Common;
using Common.Controls;
using RadioButton = System.Windows.Forms.RadioButton;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using DaliApplication;

namespace DaliCommunication.Panels
{
    public class Panel_ConfigurationChangeManger : ToolWindow
    {
        #region Member

        /// <summary>
        /// Column layout for the list: device, propertyId and propertyValue, at widths 130, 100 and
        /// 75.
        /// </summary>
        private DataItemDiscriptorList dataItemDiscriptorList;
        /// <summary>
        /// Set by SetDaliUnit and null while no unit is selected; ConnectListByPort and
        /// btn_Clear_Click check it before use.
        /// </summary>
        private ConfigurationChangeManger configurationChangeManger;
        /// <summary>
        /// Last unit passed to SetDaliUnit; comparing against it turns repeated selections of the
        /// same unit into no-ops.
        /// </summary>
        private DaliUnit_BaseExtended daliUnit;

        #endregion Member
        #region UserInterface

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer;
        private BaseListControl baseListControl;
        private GroupBox groupBox_Port;
        private RadioButton radioButton_Port_D;
        private RadioButton radioButton_Port_C;
        private RadioButton radioButton_Port_B;
        private RadioButton radioButton_Port_A;
        private Button btn_Clear;

        #endregion UserInterface
        #region Constructor

        public Panel_ConfigurationChangeManger()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;

            dataItemDiscriptorList = new DataItemDiscriptorList();
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("device", 130));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("propertyId", 100));
            dataItemDiscriptorList.AddItem(new DataItemDiscriptor("propertyValue", 75));

            // Must follow InitializeComponent, which gave this control an empty descriptor list.
            baseListControl.DataItemList = dataItemDiscriptorList;
        }

        #endregion Constructor
        #region  Receive Messages
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            // Senders that are not a BroadcastMessage are ignored.
            BroadcastMessage transmitMessage = sender as BroadcastMessage;

            if (transmitMessage != null)
            {
                transmitMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
            }
        }
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            DaliUnit_BaseExtended daliUnit;
            AppApplication appApplication;

            switch (message.Type)
            {
                case "actualDaliUnit":
                case "selectDaliUnit":
                    // A Data1 of another type becomes null here, which SetDaliUnit shows as no
                    // connection.
                    daliUnit = message.Data1 as DaliUnit_BaseExtended;
                    SetDaliUnit(daliUnit);
                    break;

                case "actualAppApplication":
                case "selectAppApplication":
                    // For an application the panel follows the unit it holds, and a missing
                    // application also clears the panel.
                    appApplication = message.Data1 as AppApplication;
                    if (appApplication != null)
                    {
                        SetDaliUnit(appApplication.daliUnit);
                    }
                    else
                    {
                        SetDaliUnit(null);
                    }
                    break;
            }
        }

        #endregion  Receive Messages

        public void SetDaliUnit(DaliUnit_BaseExtended parDaliUnit)
        {
            // Selecting the same unit again rebinds nothing, so the checked port is kept.
            if (daliUnit != parDaliUnit)
            {
                daliUnit = parDaliUnit;

                if (parDaliUnit != null)
                {
                    // The manager is looked up as a child element by its XML name; when none
                    // exists, a new one is built for the unit and added to it.
                    configurationChangeManger = (object)parDaliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;

                    if (configurationChangeManger == null)
                    {
                        configurationChangeManger = new ConfigurationChangeManger(parDaliUnit);
                        parDaliUnit.Add(configurationChangeManger);
                    }

                    if (configurationChangeManger != null)
                    {
                        TabText = "Change Manager - " + parDaliUnit.Name;
                    }
                    else
                    {
                        TabText = "Change Manager - no Data - " + parDaliUnit.Name;
                    }

                    // With one port or none, the choice is hidden and forced to A, so
                    // ConnectListByPort below reads port 0.
                    if (parDaliUnit.PortSize <= 1)
                    {
                        groupBox_Port.Visible = false;
                        radioButton_Port_A.Checked = true;
                    }
                    else
                    {
                        groupBox_Port.Visible = true;
                    }
                }
                else
                {
                    configurationChangeManger = null;
                    TabText = "Change Manager - No Connection";
                    groupBox_Port.Visible = false;
                }

                ConnectListByPort();
            }
        }

        /// <summary>
        /// Handles Click of all four port buttons and of the panel itself.
        /// </summary>
        private void radioButton_Port_Click(object sender, EventArgs e)
        {
            ConnectListByPort();
        }

        private void ConnectListByPort()
        {
            // Unbinds first, so the list stays empty when there is no manager or the port has no
            // change manager.
            baseListControl.SetContainer(null);

            if (configurationChangeManger != null)
            {
                // Maps A, B, C, D to 0 to 3. With C checked, the B and D tests fail and port ends
                // as 2.
                byte port = 0;

                if (radioButton_Port_B.Checked)
                {
                    port = 1;
                }
                if (radioButton_Port_C.Checked)
                {
                    port = 2;
                }
                if (radioButton_Port_D.Checked)
                {
                    port = 3;
                }

                ChangeManager changeManager = configurationChangeManger.GetChangeManager(port);

                if (changeManager != null)
                {
                    baseListControl.SetContainer(changeManager.lastStateContainer);
                }
            }
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // CleanUp runs on the whole configuration change manager, not only on the selected
            // port's change manager; without a unit nothing happens.
            if (configurationChangeManger != null)
            {
                configurationChangeManger.CleanUp();
            }
        }

        #region User Interface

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_ConfigurationChangeManger));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.baseListControl = new Common.Controls.BaseListControl();
            this.groupBox_Port = new System.Windows.Forms.GroupBox();
            this.radioButton_Port_D = new System.Windows.Forms.RadioButton();
            this.radioButton_Port_C = new System.Windows.Forms.RadioButton();
            this.radioButton_Port_B = new System.Windows.Forms.RadioButton();
            this.radioButton_Port_A = new System.Windows.Forms.RadioButton();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.groupBox_Port.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 10000;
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
            this.baseListControl.Location = new System.Drawing.Point(1, 53);
            this.baseListControl.MenuVisible = true;
            this.baseListControl.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl.MultiSelect = false;
            this.baseListControl.Name = "baseListControl";
            this.baseListControl.SelectElement = null;
            this.baseListControl.Size = new System.Drawing.Size(1055, 464);
            this.baseListControl.TabIndex = 2;
            this.baseListControl.TextColor = System.Drawing.Color.Black;
            // 
            // groupBox_Port
            // 
            this.groupBox_Port.Controls.Add(this.radioButton_Port_D);
            this.groupBox_Port.Controls.Add(this.radioButton_Port_C);
            this.groupBox_Port.Controls.Add(this.radioButton_Port_B);
            this.groupBox_Port.Controls.Add(this.radioButton_Port_A);
            this.groupBox_Port.Location = new System.Drawing.Point(4, 4);
            this.groupBox_Port.Name = "groupBox_Port";
            this.groupBox_Port.Size = new System.Drawing.Size(168, 44);
            this.groupBox_Port.TabIndex = 4;
            this.groupBox_Port.TabStop = false;
            this.groupBox_Port.Text = "Port";
            // 
            // radioButton_Port_D
            // 
            this.radioButton_Port_D.AutoSize = true;
            this.radioButton_Port_D.Location = new System.Drawing.Point(126, 16);
            this.radioButton_Port_D.Name = "radioButton_Port_D";
            this.radioButton_Port_D.Size = new System.Drawing.Size(33, 17);
            this.radioButton_Port_D.TabIndex = 4;
            this.radioButton_Port_D.Text = "D";
            this.radioButton_Port_D.UseVisualStyleBackColor = true;
            this.radioButton_Port_D.Click += new System.EventHandler(this.radioButton_Port_Click);
            // 
            // radioButton_Port_C
            // 
            this.radioButton_Port_C.AutoSize = true;
            this.radioButton_Port_C.Location = new System.Drawing.Point(88, 16);
            this.radioButton_Port_C.Name = "radioButton_Port_C";
            this.radioButton_Port_C.Size = new System.Drawing.Size(32, 17);
            this.radioButton_Port_C.TabIndex = 3;
            this.radioButton_Port_C.Text = "C";
            this.radioButton_Port_C.UseVisualStyleBackColor = true;
            this.radioButton_Port_C.Click += new System.EventHandler(this.radioButton_Port_Click);
            // 
            // radioButton_Port_B
            // 
            this.radioButton_Port_B.AutoSize = true;
            this.radioButton_Port_B.Location = new System.Drawing.Point(50, 16);
            this.radioButton_Port_B.Name = "radioButton_Port_B";
            this.radioButton_Port_B.Size = new System.Drawing.Size(32, 17);
            this.radioButton_Port_B.TabIndex = 2;
            this.radioButton_Port_B.Text = "B";
            this.radioButton_Port_B.UseVisualStyleBackColor = true;
            this.radioButton_Port_B.Click += new System.EventHandler(this.radioButton_Port_Click);
            // 
            // radioButton_Port_A
            // 
            this.radioButton_Port_A.AutoSize = true;
            this.radioButton_Port_A.Checked = true;
            this.radioButton_Port_A.Location = new System.Drawing.Point(12, 16);
            this.radioButton_Port_A.Name = "radioButton_Port_A";
            this.radioButton_Port_A.Size = new System.Drawing.Size(32, 17);
            this.radioButton_Port_A.TabIndex = 0;
            this.radioButton_Port_A.TabStop = true;
            this.radioButton_Port_A.Text = "A";
            this.radioButton_Port_A.UseVisualStyleBackColor = true;
            this.radioButton_Port_A.Click += new System.EventHandler(this.radioButton_Port_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(193, 12);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(65, 28);
            this.btn_Clear.TabIndex = 5;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // Panel_ConfigurationChangeManger
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1055, 516);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.groupBox_Port);
            this.Controls.Add(this.baseListControl);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_ConfigurationChangeManger";
            this.TabText = "DALI - Spy";
            this.Text = "Protocol";
            this.Click += new System.EventHandler(this.radioButton_Port_Click);
            this.groupBox_Port.ResumeLayout(false);
            this.groupBox_Port.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion User Interface
    }
}
