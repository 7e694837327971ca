namespace CytaVik.Professional.Forms
{
    partial class IotGroupStateForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelˆscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode f¸r die Designerunterstuetzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geaendert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.btn_Scan = new System.Windows.Forms.Button();
            this.sliderRGBCircle_ValueRGB = new Common.Controls.SliderRGBWCircle2();
            this.SliderTuneableWhite_ValueColorTemperature = new Common.Controls.SliderTuneableWhite2();
            this.SliderEdit_ValueBrightness = new Common.Controls.SliderEdit2();
            this.progressControl = new Common.Controls.ProgressControl();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(960, 465);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(23, 44);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(620, 415);
            this.listView.TabIndex = 44;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // btn_Scan
            // 
            this.btn_Scan.Image = global::DaliProfessional_v3.Properties.Resources.Compare5;
            this.btn_Scan.Location = new System.Drawing.Point(23, 13);
            this.btn_Scan.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(36, 23);
            this.btn_Scan.TabIndex = 46;
            this.btn_Scan.UseVisualStyleBackColor = true;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            // 
            // sliderRGBCircle_ValueRGB
            // 
            this.sliderRGBCircle_ValueRGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderRGBCircle_ValueRGB.BackColor = System.Drawing.Color.Transparent;
            this.sliderRGBCircle_ValueRGB.EventTimerInterval = 180;
            this.sliderRGBCircle_ValueRGB.FlagTitleExist = true;
            this.sliderRGBCircle_ValueRGB.Location = new System.Drawing.Point(766, 41);
            this.sliderRGBCircle_ValueRGB.Mode254 = false;
            this.sliderRGBCircle_ValueRGB.Name = "sliderRGBCircle_ValueRGB";
            this.sliderRGBCircle_ValueRGB.RgbwMode = false;
            this.sliderRGBCircle_ValueRGB.ShowTextEdit = true;
            this.sliderRGBCircle_ValueRGB.Size = new System.Drawing.Size(315, 366);
            this.sliderRGBCircle_ValueRGB.TabIndex = 67;
            this.sliderRGBCircle_ValueRGB.TextEditInColor = false;
            this.sliderRGBCircle_ValueRGB.TextInColor = false;
            this.sliderRGBCircle_ValueRGB.Title = "";
            this.sliderRGBCircle_ValueRGB.OnRgbChangeEventHandler += new Common.Controls.SliderRGBWCircle2.RgbChangeEventHandler(this.sliderRGBCircle_ValueRGB_OnRgbChangeEventHandler);
            // 
            // SliderTuneableWhite_ValueColorTemperature
            // 
            this.SliderTuneableWhite_ValueColorTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SliderTuneableWhite_ValueColorTemperature.AutoSize = true;
            this.SliderTuneableWhite_ValueColorTemperature.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SliderTuneableWhite_ValueColorTemperature.BackColor = System.Drawing.Color.Transparent;
            this.SliderTuneableWhite_ValueColorTemperature.Location = new System.Drawing.Point(766, 41);
            this.SliderTuneableWhite_ValueColorTemperature.MinimumSize = new System.Drawing.Size(110, 100);
            this.SliderTuneableWhite_ValueColorTemperature.Name = "SliderTuneableWhite_ValueColorTemperature";
            this.SliderTuneableWhite_ValueColorTemperature.Selected = false;
            this.SliderTuneableWhite_ValueColorTemperature.Size = new System.Drawing.Size(110, 344);
            this.SliderTuneableWhite_ValueColorTemperature.TabIndex = 66;
            this.SliderTuneableWhite_ValueColorTemperature.TimerInterval = 180;
            this.SliderTuneableWhite_ValueColorTemperature.Title = "";
            // 
            // SliderEdit_ValueBrightness
            // 
            this.SliderEdit_ValueBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SliderEdit_ValueBrightness.AutoSize = true;
            this.SliderEdit_ValueBrightness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SliderEdit_ValueBrightness.BackColor = System.Drawing.Color.Transparent;
            this.SliderEdit_ValueBrightness.Decimals = 2;
            this.SliderEdit_ValueBrightness.FlagDynamicLevelDecimals = true;
            this.SliderEdit_ValueBrightness.Location = new System.Drawing.Point(650, 41);
            this.SliderEdit_ValueBrightness.Maximum = 100D;
            this.SliderEdit_ValueBrightness.MinimumSize = new System.Drawing.Size(110, 100);
            this.SliderEdit_ValueBrightness.Name = "SliderEdit_ValueBrightness";
            this.SliderEdit_ValueBrightness.Selected = false;
            this.SliderEdit_ValueBrightness.Size = new System.Drawing.Size(110, 344);
            this.SliderEdit_ValueBrightness.TabIndex = 65;
            this.SliderEdit_ValueBrightness.Title = "";
            this.SliderEdit_ValueBrightness.ValueNoEvent = 0D;
            this.SliderEdit_ValueBrightness.OnValueChange += new Common.Controls.SliderEdit2.SliderValueEventHandler(this.SliderEdit_ValueBrightness_OnValueChange);
            // 
            // progressControl
            // 
            this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(66, 12);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(1015, 20);
            this.progressControl.TabIndex = 40;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // IotGroupStateForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(1093, 524);
            this.ControlBox = false;
            this.Controls.Add(this.sliderRGBCircle_ValueRGB);
            this.Controls.Add(this.SliderTuneableWhite_ValueColorTemperature);
            this.Controls.Add(this.SliderEdit_ValueBrightness);
            this.Controls.Add(this.btn_Scan);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IotGroupStateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group light status";
            this.Load += new System.EventHandler(this.IotGroupStateForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IotGroupStateForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button btn_Scan;
        private Common.Controls.SliderEdit2 SliderEdit_ValueBrightness;
        private Common.Controls.SliderTuneableWhite2 SliderTuneableWhite_ValueColorTemperature;
        private Common.Controls.SliderRGBWCircle2 sliderRGBCircle_ValueRGB;
    }
}
