namespace CytaVik.Professional.Forms
{
	partial class IotCloudConfig
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Mqtt = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_MqttDeviceName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxField_MqttConnected = new Common.Controls.CheckBoxField();
            this.label_Line = new System.Windows.Forms.Label();
            this.textBox_MqttClientId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_MqttApply = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_MqttTls = new System.Windows.Forms.CheckBox();
            this.textBox_MqttPort = new System.Windows.Forms.TextBox();
            this.textBox_MqttBroker = new System.Windows.Forms.TextBox();
            this.comboBox_MqttProfil = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btn_SchedulerApply = new System.Windows.Forms.Button();
            this.listView_Profiles = new System.Windows.Forms.ListView();
            this.btn_Scan = new System.Windows.Forms.Button();
            this.progressControl = new Common.Controls.ProgressControl();
            this.tabControl.SuspendLayout();
            this.tabPage_Mqtt.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(376, 435);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Mqtt);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Location = new System.Drawing.Point(8, 41);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(860, 358);
            this.tabControl.TabIndex = 48;
            // 
            // tabPage_Mqtt
            // 
            this.tabPage_Mqtt.Controls.Add(this.label10);
            this.tabPage_Mqtt.Controls.Add(this.label9);
            this.tabPage_Mqtt.Controls.Add(this.textBox_Password);
            this.tabPage_Mqtt.Controls.Add(this.label8);
            this.tabPage_Mqtt.Controls.Add(this.textBox_UserName);
            this.tabPage_Mqtt.Controls.Add(this.label7);
            this.tabPage_Mqtt.Controls.Add(this.textBox_MqttDeviceName);
            this.tabPage_Mqtt.Controls.Add(this.label6);
            this.tabPage_Mqtt.Controls.Add(this.checkBoxField_MqttConnected);
            this.tabPage_Mqtt.Controls.Add(this.label_Line);
            this.tabPage_Mqtt.Controls.Add(this.textBox_MqttClientId);
            this.tabPage_Mqtt.Controls.Add(this.label5);
            this.tabPage_Mqtt.Controls.Add(this.btn_MqttApply);
            this.tabPage_Mqtt.Controls.Add(this.label4);
            this.tabPage_Mqtt.Controls.Add(this.label3);
            this.tabPage_Mqtt.Controls.Add(this.label1);
            this.tabPage_Mqtt.Controls.Add(this.label2);
            this.tabPage_Mqtt.Controls.Add(this.checkBox_MqttTls);
            this.tabPage_Mqtt.Controls.Add(this.textBox_MqttPort);
            this.tabPage_Mqtt.Controls.Add(this.textBox_MqttBroker);
            this.tabPage_Mqtt.Controls.Add(this.comboBox_MqttProfil);
            this.tabPage_Mqtt.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Mqtt.Name = "tabPage_Mqtt";
            this.tabPage_Mqtt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Mqtt.Size = new System.Drawing.Size(852, 329);
            this.tabPage_Mqtt.TabIndex = 0;
            this.tabPage_Mqtt.Text = "MQTT";
            this.tabPage_Mqtt.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(617, 141);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(167, 23);
            this.label10.TabIndex = 65;
            this.label10.Text = "(write only)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(331, 141);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(128, 23);
            this.label9.TabIndex = 64;
            this.label9.Text = "Password:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Enabled = false;
            this.textBox_Password.Location = new System.Drawing.Point(462, 142);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(149, 22);
            this.textBox_Password.TabIndex = 63;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 142);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 23);
            this.label8.TabIndex = 62;
            this.label8.Text = "User name:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Enabled = false;
            this.textBox_UserName.Location = new System.Drawing.Point(137, 143);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(149, 22);
            this.textBox_UserName.TabIndex = 61;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(200, 272);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 23);
            this.label7.TabIndex = 60;
            this.label7.Text = "Device Name:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MqttDeviceName
            // 
            this.textBox_MqttDeviceName.Location = new System.Drawing.Point(334, 274);
            this.textBox_MqttDeviceName.Name = "textBox_MqttDeviceName";
            this.textBox_MqttDeviceName.ReadOnly = true;
            this.textBox_MqttDeviceName.Size = new System.Drawing.Size(183, 22);
            this.textBox_MqttDeviceName.TabIndex = 59;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(502, 272);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 23);
            this.label6.TabIndex = 58;
            this.label6.Text = "Client ID:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxField_MqttConnected
            // 
            this.checkBoxField_MqttConnected.AutoCheck = false;
            this.checkBoxField_MqttConnected.AutoSize = true;
            this.checkBoxField_MqttConnected.CheckedSave = false;
            this.checkBoxField_MqttConnected.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_MqttConnected.Enabled = false;
            this.checkBoxField_MqttConnected.EnabledSave = true;
            this.checkBoxField_MqttConnected.Location = new System.Drawing.Point(137, 276);
            this.checkBoxField_MqttConnected.Name = "checkBoxField_MqttConnected";
            this.checkBoxField_MqttConnected.Size = new System.Drawing.Size(18, 17);
            this.checkBoxField_MqttConnected.TabIndex = 57;
            this.checkBoxField_MqttConnected.UseVisualStyleBackColor = true;
            // 
            // label_Line
            // 
            this.label_Line.BackColor = System.Drawing.Color.Black;
            this.label_Line.Location = new System.Drawing.Point(3, 256);
            this.label_Line.Name = "label_Line";
            this.label_Line.Size = new System.Drawing.Size(853, 2);
            this.label_Line.TabIndex = 56;
            this.label_Line.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MqttClientId
            // 
            this.textBox_MqttClientId.Location = new System.Drawing.Point(636, 273);
            this.textBox_MqttClientId.Name = "textBox_MqttClientId";
            this.textBox_MqttClientId.ReadOnly = true;
            this.textBox_MqttClientId.Size = new System.Drawing.Size(183, 22);
            this.textBox_MqttClientId.TabIndex = 55;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 272);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 23);
            this.label5.TabIndex = 54;
            this.label5.Text = "Connected:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_MqttApply
            // 
            this.btn_MqttApply.Location = new System.Drawing.Point(717, 212);
            this.btn_MqttApply.Name = "btn_MqttApply";
            this.btn_MqttApply.Size = new System.Drawing.Size(102, 29);
            this.btn_MqttApply.TabIndex = 53;
            this.btn_MqttApply.Text = "Apply";
            this.btn_MqttApply.UseVisualStyleBackColor = true;
            this.btn_MqttApply.Click += new System.EventHandler(this.btn_MqttApply_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 23);
            this.label4.TabIndex = 52;
            this.label4.Text = "Profile:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 23);
            this.label3.TabIndex = 51;
            this.label3.Text = "TLS:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 23);
            this.label1.TabIndex = 50;
            this.label1.Text = "Broker Port:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 23);
            this.label2.TabIndex = 49;
            this.label2.Text = "Broker Address:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_MqttTls
            // 
            this.checkBox_MqttTls.AutoSize = true;
            this.checkBox_MqttTls.Location = new System.Drawing.Point(137, 181);
            this.checkBox_MqttTls.Name = "checkBox_MqttTls";
            this.checkBox_MqttTls.Size = new System.Drawing.Size(18, 17);
            this.checkBox_MqttTls.TabIndex = 48;
            this.checkBox_MqttTls.UseVisualStyleBackColor = true;
            // 
            // textBox_MqttPort
            // 
            this.textBox_MqttPort.Enabled = false;
            this.textBox_MqttPort.Location = new System.Drawing.Point(137, 101);
            this.textBox_MqttPort.Name = "textBox_MqttPort";
            this.textBox_MqttPort.Size = new System.Drawing.Size(67, 22);
            this.textBox_MqttPort.TabIndex = 47;
            // 
            // textBox_MqttBroker
            // 
            this.textBox_MqttBroker.Location = new System.Drawing.Point(137, 63);
            this.textBox_MqttBroker.Name = "textBox_MqttBroker";
            this.textBox_MqttBroker.Size = new System.Drawing.Size(682, 22);
            this.textBox_MqttBroker.TabIndex = 46;
            // 
            // comboBox_MqttProfil
            // 
            this.comboBox_MqttProfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MqttProfil.FormattingEnabled = true;
            this.comboBox_MqttProfil.Location = new System.Drawing.Point(137, 20);
            this.comboBox_MqttProfil.Name = "comboBox_MqttProfil";
            this.comboBox_MqttProfil.Size = new System.Drawing.Size(126, 24);
            this.comboBox_MqttProfil.TabIndex = 0;
            this.comboBox_MqttProfil.SelectedIndexChanged += new System.EventHandler(this.comboBox_MqttProfil_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_SchedulerApply);
            this.tabPage1.Controls.Add(this.listView_Profiles);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(852, 329);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Scheduler";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btn_SchedulerApply
            // 
            this.btn_SchedulerApply.Location = new System.Drawing.Point(717, 274);
            this.btn_SchedulerApply.Name = "btn_SchedulerApply";
            this.btn_SchedulerApply.Size = new System.Drawing.Size(102, 29);
            this.btn_SchedulerApply.TabIndex = 54;
            this.btn_SchedulerApply.Text = "Apply";
            this.btn_SchedulerApply.UseVisualStyleBackColor = true;
            this.btn_SchedulerApply.Click += new System.EventHandler(this.btn_SchedulerApply_Click);
            // 
            // listView_Profiles
            // 
            this.listView_Profiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listView_Profiles.CheckBoxes = true;
            this.listView_Profiles.FullRowSelect = true;
            this.listView_Profiles.HideSelection = false;
            this.listView_Profiles.Location = new System.Drawing.Point(22, 23);
            this.listView_Profiles.Margin = new System.Windows.Forms.Padding(4);
            this.listView_Profiles.Name = "listView_Profiles";
            this.listView_Profiles.Size = new System.Drawing.Size(360, 280);
            this.listView_Profiles.TabIndex = 42;
            this.listView_Profiles.UseCompatibleStateImageBehavior = false;
            this.listView_Profiles.View = System.Windows.Forms.View.Details;
            // 
            // btn_Scan
            // 
            this.btn_Scan.Image = global::DaliProfessional_v3.Properties.Resources.Compare5;
            this.btn_Scan.Location = new System.Drawing.Point(8, 11);
            this.btn_Scan.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(36, 23);
            this.btn_Scan.TabIndex = 49;
            this.btn_Scan.UseVisualStyleBackColor = true;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(48, 12);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(795, 20);
            this.progressControl.TabIndex = 40;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // IotCloudConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(859, 492);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Scan);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IotCloudConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MQTT Settings";
            this.Load += new System.EventHandler(this.IotCloudConfig_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Mqtt.ResumeLayout(false);
            this.tabPage_Mqtt.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Button btn_Cancel;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Mqtt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_MqttTls;
        private System.Windows.Forms.TextBox textBox_MqttPort;
        private System.Windows.Forms.TextBox textBox_MqttBroker;
        private System.Windows.Forms.ComboBox comboBox_MqttProfil;
        private System.Windows.Forms.Button btn_MqttApply;
        private System.Windows.Forms.TextBox textBox_MqttClientId;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label_Line;
		private System.Windows.Forms.Label label6;
		private Common.Controls.CheckBoxField checkBoxField_MqttConnected;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox_MqttDeviceName;
		private System.Windows.Forms.Button btn_Scan;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.ListView listView_Profiles;
		private System.Windows.Forms.Button btn_SchedulerApply;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBox_Password;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBox_UserName;
	}
}
