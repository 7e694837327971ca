namespace DaliApplication.Controls {
    partial class DeviceCheck_LanInput_Control {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.button_SimulateButton = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_TestMode = new System.Windows.Forms.GroupBox();
            this.labelControl_IpAddress = new global::Common.Controls.LabelControl();
            this.radioButton_Simulation = new System.Windows.Forms.RadioButton();
            this.radioButton_Lan = new System.Windows.Forms.RadioButton();
            this.button_SimulatePresence = new System.Windows.Forms.Button();
            this.button_Simulate_SwitchOff = new System.Windows.Forms.Button();
            this.button_Simulate_SwitchOn = new System.Windows.Forms.Button();
            this.deviceCheck_StateBralatixVariable_Control = new DeviceCheck_StateBralatixVariable_Control();
            this.SliderEdit_ValueBrightness = new global::Common.Controls.SliderEdit2();
            this.labelControl_SelectInput = new global::Common.Controls.LabelControl();
            this.labelControl_InputName = new global::Common.Controls.LabelControl();
            this.SliderTuneableWhite_ValueColorTemperature = new global::Common.Controls.SliderTuneableWhite2();
            this.sliderRGBCircle_ValueRGB = new global::Common.Controls.SliderRGBWCircle2();
            this.groupBox_TestMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_SimulateButton
            // 
            this.button_SimulateButton.Location = new System.Drawing.Point(13, 156);
            this.button_SimulateButton.Name = "button_SimulateButton";
            this.button_SimulateButton.Size = new System.Drawing.Size(166, 44);
            this.button_SimulateButton.TabIndex = 23;
            this.button_SimulateButton.Text = "Simulate Button";
            this.button_SimulateButton.UseVisualStyleBackColor = true;
            this.button_SimulateButton.Visible = false;
            this.button_SimulateButton.Click += new System.EventHandler(this.button_SimulateButton_Click);
            // 
            // groupBox_TestMode
            // 
            this.groupBox_TestMode.Controls.Add(this.labelControl_IpAddress);
            this.groupBox_TestMode.Controls.Add(this.radioButton_Simulation);
            this.groupBox_TestMode.Controls.Add(this.radioButton_Lan);
            this.groupBox_TestMode.Location = new System.Drawing.Point(13, 63);
            this.groupBox_TestMode.Name = "groupBox_TestMode";
            this.groupBox_TestMode.Size = new System.Drawing.Size(244, 72);
            this.groupBox_TestMode.TabIndex = 55;
            this.groupBox_TestMode.TabStop = false;
            this.groupBox_TestMode.Text = "Test Mode";
            // 
            // labelControl_IpAddress
            // 
            this.labelControl_IpAddress.AutoSize = true;
            this.labelControl_IpAddress.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_IpAddress.Location = new System.Drawing.Point(147, 21);
            this.labelControl_IpAddress.Name = "labelControl_IpAddress";
            this.labelControl_IpAddress.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_IpAddress.SaveEnabled = true;
            this.labelControl_IpAddress.Size = new System.Drawing.Size(102, 17);
            this.labelControl_IpAddress.TabIndex = 2;
            this.labelControl_IpAddress.Text = "(xxx.xxx.xxx.xxx)";
            // 
            // radioButton_Simulation
            // 
            this.radioButton_Simulation.AutoSize = true;
            this.radioButton_Simulation.Location = new System.Drawing.Point(12, 42);
            this.radioButton_Simulation.Name = "radioButton_Simulation";
            this.radioButton_Simulation.Size = new System.Drawing.Size(236, 21);
            this.radioButton_Simulation.TabIndex = 1;
            this.radioButton_Simulation.Text = "Simulation ( no LAN connection )";
            this.radioButton_Simulation.UseVisualStyleBackColor = true;
            // 
            // radioButton_Lan
            // 
            this.radioButton_Lan.AutoSize = true;
            this.radioButton_Lan.Checked = true;
            this.radioButton_Lan.Location = new System.Drawing.Point(12, 19);
            this.radioButton_Lan.Name = "radioButton_Lan";
            this.radioButton_Lan.Size = new System.Drawing.Size(91, 21);
            this.radioButton_Lan.TabIndex = 0;
            this.radioButton_Lan.TabStop = true;
            this.radioButton_Lan.Text = "Over LAN";
            this.radioButton_Lan.UseVisualStyleBackColor = true;
            // 
            // button_SimulatePresence
            // 
            this.button_SimulatePresence.Location = new System.Drawing.Point(13, 156);
            this.button_SimulatePresence.Name = "button_SimulatePresence";
            this.button_SimulatePresence.Size = new System.Drawing.Size(166, 44);
            this.button_SimulatePresence.TabIndex = 56;
            this.button_SimulatePresence.Text = "Simulate Presence";
            this.button_SimulatePresence.UseVisualStyleBackColor = true;
            this.button_SimulatePresence.Visible = false;
            this.button_SimulatePresence.Click += new System.EventHandler(this.button_SimulatePresence_Click);
            // 
            // button_Simulate_SwitchOff
            // 
            this.button_Simulate_SwitchOff.Location = new System.Drawing.Point(13, 217);
            this.button_Simulate_SwitchOff.Name = "button_Simulate_SwitchOff";
            this.button_Simulate_SwitchOff.Size = new System.Drawing.Size(166, 44);
            this.button_Simulate_SwitchOff.TabIndex = 57;
            this.button_Simulate_SwitchOff.Text = "Simulate Switch Off";
            this.button_Simulate_SwitchOff.UseVisualStyleBackColor = true;
            this.button_Simulate_SwitchOff.Visible = false;
            this.button_Simulate_SwitchOff.Click += new System.EventHandler(this.button_Simulate_SwitchOff_Click);
            // 
            // button_Simulate_SwitchOn
            // 
            this.button_Simulate_SwitchOn.Location = new System.Drawing.Point(13, 156);
            this.button_Simulate_SwitchOn.Name = "button_Simulate_SwitchOn";
            this.button_Simulate_SwitchOn.Size = new System.Drawing.Size(166, 44);
            this.button_Simulate_SwitchOn.TabIndex = 58;
            this.button_Simulate_SwitchOn.Text = "Simulate Switch On";
            this.button_Simulate_SwitchOn.UseVisualStyleBackColor = true;
            this.button_Simulate_SwitchOn.Visible = false;
            this.button_Simulate_SwitchOn.Click += new System.EventHandler(this.button_Simulate_SwitchOn_Click);
            // 
            // deviceCheck_StateBralatixVariable_Control
            // 
            this.deviceCheck_StateBralatixVariable_Control.Location = new System.Drawing.Point(13, 278);
            this.deviceCheck_StateBralatixVariable_Control.Name = "deviceCheck_StateBralatixVariable_Control";
            this.deviceCheck_StateBralatixVariable_Control.Size = new System.Drawing.Size(180, 183);
            this.deviceCheck_StateBralatixVariable_Control.TabIndex = 67;
            this.deviceCheck_StateBralatixVariable_Control.Visible = false;
            // 
            // SliderEdit_ValueBrightness
            // 
            this.SliderEdit_ValueBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SliderEdit_ValueBrightness.AutoSize = true;
            this.SliderEdit_ValueBrightness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SliderEdit_ValueBrightness.BackColor = System.Drawing.Color.Transparent;
            this.SliderEdit_ValueBrightness.Decimals = 2;
            this.SliderEdit_ValueBrightness.FlagDynamicLevelDecimals = true;
            this.SliderEdit_ValueBrightness.Location = new System.Drawing.Point(13, 206);
            this.SliderEdit_ValueBrightness.Maximum = 100D;
            this.SliderEdit_ValueBrightness.MinimumSize = new System.Drawing.Size(110, 100);
            this.SliderEdit_ValueBrightness.Name = "SliderEdit_ValueBrightness";
            this.SliderEdit_ValueBrightness.Selected = false;
            this.SliderEdit_ValueBrightness.Size = new System.Drawing.Size(110, 344);
            this.SliderEdit_ValueBrightness.TabIndex = 59;
            this.SliderEdit_ValueBrightness.Title = "";
            this.SliderEdit_ValueBrightness.ValueNoEvent = 0D;
            this.SliderEdit_ValueBrightness.Visible = false;
            this.SliderEdit_ValueBrightness.OnValueChange += new global::Common.Controls.SliderEdit2.SliderValueEventHandler(this.SliderEdit_ValueBrightness_OnValueChange);
            // 
            // labelControl_SelectInput
            // 
            this.labelControl_SelectInput.BackColor = System.Drawing.Color.White;
            this.labelControl_SelectInput.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_SelectInput.Location = new System.Drawing.Point(13, 32);
            this.labelControl_SelectInput.Name = "labelControl_SelectInput";
            this.labelControl_SelectInput.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_SelectInput.SaveEnabled = true;
            this.labelControl_SelectInput.Size = new System.Drawing.Size(166, 17);
            this.labelControl_SelectInput.TabIndex = 54;
            this.labelControl_SelectInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControl_InputName
            // 
            this.labelControl_InputName.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_InputName.Location = new System.Drawing.Point(13, 15);
            this.labelControl_InputName.Name = "labelControl_InputName";
            this.labelControl_InputName.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_InputName.SaveEnabled = true;
            this.labelControl_InputName.Size = new System.Drawing.Size(100, 17);
            this.labelControl_InputName.TabIndex = 53;
            this.labelControl_InputName.Text = "Input:";
            this.labelControl_InputName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SliderTuneableWhite_ValueColorTemperature
            // 
            this.SliderTuneableWhite_ValueColorTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SliderTuneableWhite_ValueColorTemperature.AutoSize = true;
            this.SliderTuneableWhite_ValueColorTemperature.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SliderTuneableWhite_ValueColorTemperature.BackColor = System.Drawing.Color.Transparent;
            this.SliderTuneableWhite_ValueColorTemperature.Decimals = 1;
            this.SliderTuneableWhite_ValueColorTemperature.Location = new System.Drawing.Point(132, 206);
            this.SliderTuneableWhite_ValueColorTemperature.MinimumSize = new System.Drawing.Size(110, 100);
            this.SliderTuneableWhite_ValueColorTemperature.Name = "SliderTuneableWhite_ValueColorTemperature";
            this.SliderTuneableWhite_ValueColorTemperature.Selected = false;
            this.SliderTuneableWhite_ValueColorTemperature.Size = new System.Drawing.Size(110, 344);
            this.SliderTuneableWhite_ValueColorTemperature.TabIndex = 66;
            this.SliderTuneableWhite_ValueColorTemperature.TimerInterval = 180;
            this.SliderTuneableWhite_ValueColorTemperature.Title = "";
            this.SliderTuneableWhite_ValueColorTemperature.Visible = false;
            this.SliderTuneableWhite_ValueColorTemperature.OnTwChange += new global::Common.Controls.SliderTuneableWhite2.TwChangeEventHandler(this.SliderTuneableWhite_ValueColorTemperature_OnTwChange);
            // 
            // sliderRGBCircle_ValueRGB
            // 
            this.sliderRGBCircle_ValueRGB.BackColor = System.Drawing.Color.Transparent;
            this.sliderRGBCircle_ValueRGB.FlagTitleExist = true;
            this.sliderRGBCircle_ValueRGB.Location = new System.Drawing.Point(129, 206);
            this.sliderRGBCircle_ValueRGB.Name = "sliderRGBCircle_ValueRGB";
            this.sliderRGBCircle_ValueRGB.RgbwMode = true;
            this.sliderRGBCircle_ValueRGB.ShowTextEdit = true;
            this.sliderRGBCircle_ValueRGB.Size = new System.Drawing.Size(327, 344);
            this.sliderRGBCircle_ValueRGB.TabIndex = 65;
            this.sliderRGBCircle_ValueRGB.TextEditInColor = false;
            this.sliderRGBCircle_ValueRGB.TextInColor = false;
            this.sliderRGBCircle_ValueRGB.Title = "";
            this.sliderRGBCircle_ValueRGB.Visible = false;
            this.sliderRGBCircle_ValueRGB.OnRgbWChangeEventHandler += new global::Common.Controls.SliderRGBWCircle2.RgbWChangeEventHandler(this.sliderRGBCircle_ValueRGB_OnRgbWChangeEventHandler);
            // 
            // DeviceCheck_LanInput_Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.deviceCheck_StateBralatixVariable_Control);
            this.Controls.Add(this.SliderEdit_ValueBrightness);
            this.Controls.Add(this.button_Simulate_SwitchOff);
            this.Controls.Add(this.groupBox_TestMode);
            this.Controls.Add(this.labelControl_SelectInput);
            this.Controls.Add(this.labelControl_InputName);
            this.Controls.Add(this.button_SimulatePresence);
            this.Controls.Add(this.button_SimulateButton);
            this.Controls.Add(this.button_Simulate_SwitchOn);
            this.Controls.Add(this.SliderTuneableWhite_ValueColorTemperature);
            this.Controls.Add(this.sliderRGBCircle_ValueRGB);
            this.Name = "DeviceCheck_LanInput_Control";
            this.Size = new System.Drawing.Size(563, 668);
            this.Load += new System.EventHandler(this.DeviceCheck_LanInput_Control_Load);
            this.groupBox_TestMode.ResumeLayout(false);
            this.groupBox_TestMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_SimulateButton;
        private System.Windows.Forms.Timer timer;
        private Common.Controls.LabelControl labelControl_InputName;
        private Common.Controls.LabelControl labelControl_SelectInput;
        private System.Windows.Forms.GroupBox groupBox_TestMode;
        private System.Windows.Forms.RadioButton radioButton_Lan;
        private System.Windows.Forms.RadioButton radioButton_Simulation;
        private Common.Controls.LabelControl labelControl_IpAddress;
        private System.Windows.Forms.Button button_SimulatePresence;
        private System.Windows.Forms.Button button_Simulate_SwitchOff;
        private System.Windows.Forms.Button button_Simulate_SwitchOn;
        private Common.Controls.SliderEdit2 SliderEdit_ValueBrightness;
        private Common.Controls.SliderRGBWCircle2 sliderRGBCircle_ValueRGB;
        private Common.Controls.SliderTuneableWhite2 SliderTuneableWhite_ValueColorTemperature;
        private DeviceCheck_StateBralatixVariable_Control deviceCheck_StateBralatixVariable_Control;
    }
}
