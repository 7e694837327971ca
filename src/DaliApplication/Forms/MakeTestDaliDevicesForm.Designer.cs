namespace DaliApplication.Forms
{
    partial class MakeTestDaliDevicesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_Normal = new System.Windows.Forms.Label();
            this.numericUpDown_Normal = new System.Windows.Forms.NumericUpDown();
            this.label_Tw = new System.Windows.Forms.Label();
            this.numericUpDown_Tw = new System.Windows.Forms.NumericUpDown();
            this.label_Rgb = new System.Windows.Forms.Label();
            this.numericUpDown_Rgb = new System.Windows.Forms.NumericUpDown();
            this.label_Rgbw = new System.Windows.Forms.Label();
            this.numericUpDown_Rgbw = new System.Windows.Forms.NumericUpDown();
            this.label_TwRgb = new System.Windows.Forms.Label();
            this.numericUpDown_TwRgb = new System.Windows.Forms.NumericUpDown();
            this.label_TwRgbw = new System.Windows.Forms.Label();
            this.numericUpDown_TwRgbw = new System.Windows.Forms.NumericUpDown();
            this.label_Pmd = new System.Windows.Forms.Label();
            this.numericUpDown_Pmd = new System.Windows.Forms.NumericUpDown();
            this.label_Button = new System.Windows.Forms.Label();
            this.numericUpDown_Button = new System.Windows.Forms.NumericUpDown();
            this.label_Sensor = new System.Windows.Forms.Label();
            this.numericUpDown_Sensor = new System.Windows.Forms.NumericUpDown();
            this.checkBox_VirtualToReal = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Normal
            // 
            this.label_Normal.Location = new System.Drawing.Point(16, 18);
            this.label_Normal.Name = "label_Normal";
            this.label_Normal.Size = new System.Drawing.Size(220, 22);
            this.label_Normal.TabIndex = 0;
            this.label_Normal.Text = "Control gear";
            // 
            // numericUpDown_Normal
            // 
            this.numericUpDown_Normal.Location = new System.Drawing.Point(250, 16);
            this.numericUpDown_Normal.Name = "numericUpDown_Normal";
            this.numericUpDown_Normal.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Normal.TabIndex = 1;
            this.numericUpDown_Normal.Maximum = 64M;
            // 
            // label_Tw
            // 
            this.label_Tw.Location = new System.Drawing.Point(16, 48);
            this.label_Tw.Name = "label_Tw";
            this.label_Tw.Size = new System.Drawing.Size(220, 22);
            this.label_Tw.TabIndex = 2;
            this.label_Tw.Text = "Tunable white";
            // 
            // numericUpDown_Tw
            // 
            this.numericUpDown_Tw.Location = new System.Drawing.Point(250, 46);
            this.numericUpDown_Tw.Name = "numericUpDown_Tw";
            this.numericUpDown_Tw.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Tw.TabIndex = 3;
            this.numericUpDown_Tw.Maximum = 64M;
            // 
            // label_Rgb
            // 
            this.label_Rgb.Location = new System.Drawing.Point(16, 78);
            this.label_Rgb.Name = "label_Rgb";
            this.label_Rgb.Size = new System.Drawing.Size(220, 22);
            this.label_Rgb.TabIndex = 4;
            this.label_Rgb.Text = "RGB";
            // 
            // numericUpDown_Rgb
            // 
            this.numericUpDown_Rgb.Location = new System.Drawing.Point(250, 76);
            this.numericUpDown_Rgb.Name = "numericUpDown_Rgb";
            this.numericUpDown_Rgb.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Rgb.TabIndex = 5;
            this.numericUpDown_Rgb.Maximum = 64M;
            // 
            // label_Rgbw
            // 
            this.label_Rgbw.Location = new System.Drawing.Point(16, 108);
            this.label_Rgbw.Name = "label_Rgbw";
            this.label_Rgbw.Size = new System.Drawing.Size(220, 22);
            this.label_Rgbw.TabIndex = 6;
            this.label_Rgbw.Text = "RGBW";
            // 
            // numericUpDown_Rgbw
            // 
            this.numericUpDown_Rgbw.Location = new System.Drawing.Point(250, 106);
            this.numericUpDown_Rgbw.Name = "numericUpDown_Rgbw";
            this.numericUpDown_Rgbw.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Rgbw.TabIndex = 7;
            this.numericUpDown_Rgbw.Maximum = 64M;
            // 
            // label_TwRgb
            // 
            this.label_TwRgb.Location = new System.Drawing.Point(16, 138);
            this.label_TwRgb.Name = "label_TwRgb";
            this.label_TwRgb.Size = new System.Drawing.Size(220, 22);
            this.label_TwRgb.TabIndex = 8;
            this.label_TwRgb.Text = "TW + RGB";
            // 
            // numericUpDown_TwRgb
            // 
            this.numericUpDown_TwRgb.Location = new System.Drawing.Point(250, 136);
            this.numericUpDown_TwRgb.Name = "numericUpDown_TwRgb";
            this.numericUpDown_TwRgb.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_TwRgb.TabIndex = 9;
            this.numericUpDown_TwRgb.Maximum = 64M;
            // 
            // label_TwRgbw
            // 
            this.label_TwRgbw.Location = new System.Drawing.Point(16, 168);
            this.label_TwRgbw.Name = "label_TwRgbw";
            this.label_TwRgbw.Size = new System.Drawing.Size(220, 22);
            this.label_TwRgbw.TabIndex = 10;
            this.label_TwRgbw.Text = "TW + RGBW";
            // 
            // numericUpDown_TwRgbw
            // 
            this.numericUpDown_TwRgbw.Location = new System.Drawing.Point(250, 166);
            this.numericUpDown_TwRgbw.Name = "numericUpDown_TwRgbw";
            this.numericUpDown_TwRgbw.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_TwRgbw.TabIndex = 11;
            this.numericUpDown_TwRgbw.Maximum = 64M;
            // 
            // label_Pmd
            // 
            this.label_Pmd.Location = new System.Drawing.Point(16, 198);
            this.label_Pmd.Name = "label_Pmd";
            this.label_Pmd.Size = new System.Drawing.Size(220, 22);
            this.label_Pmd.TabIndex = 12;
            this.label_Pmd.Text = "Data gear (PMD)";
            // 
            // numericUpDown_Pmd
            // 
            this.numericUpDown_Pmd.Location = new System.Drawing.Point(250, 196);
            this.numericUpDown_Pmd.Name = "numericUpDown_Pmd";
            this.numericUpDown_Pmd.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Pmd.TabIndex = 13;
            this.numericUpDown_Pmd.Maximum = 64M;
            // 
            // label_Button
            // 
            this.label_Button.Location = new System.Drawing.Point(16, 228);
            this.label_Button.Name = "label_Button";
            this.label_Button.Size = new System.Drawing.Size(220, 22);
            this.label_Button.TabIndex = 14;
            this.label_Button.Text = "Button couplers";
            // 
            // numericUpDown_Button
            // 
            this.numericUpDown_Button.Location = new System.Drawing.Point(250, 226);
            this.numericUpDown_Button.Name = "numericUpDown_Button";
            this.numericUpDown_Button.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Button.TabIndex = 15;
            this.numericUpDown_Button.Maximum = 64M;
            // 
            // label_Sensor
            // 
            this.label_Sensor.Location = new System.Drawing.Point(16, 258);
            this.label_Sensor.Name = "label_Sensor";
            this.label_Sensor.Size = new System.Drawing.Size(220, 22);
            this.label_Sensor.TabIndex = 16;
            this.label_Sensor.Text = "Sensor couplers";
            // 
            // numericUpDown_Sensor
            // 
            this.numericUpDown_Sensor.Location = new System.Drawing.Point(250, 256);
            this.numericUpDown_Sensor.Name = "numericUpDown_Sensor";
            this.numericUpDown_Sensor.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Sensor.TabIndex = 17;
            this.numericUpDown_Sensor.Maximum = 64M;
            // 
            // checkBox_VirtualToReal
            // 
            this.checkBox_VirtualToReal.Location = new System.Drawing.Point(16, 290);
            this.checkBox_VirtualToReal.Name = "checkBox_VirtualToReal";
            this.checkBox_VirtualToReal.Size = new System.Drawing.Size(320, 24);
            this.checkBox_VirtualToReal.TabIndex = 18;
            this.checkBox_VirtualToReal.Text = "Make all virtual devices real";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 330);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(150, 32);
            this.button_OK.TabIndex = 19;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(194, 330);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(150, 32);
            this.button_Cancel.TabIndex = 20;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // MakeTestDaliDevicesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 376);
            this.Controls.Add(this.label_Normal);
            this.Controls.Add(this.numericUpDown_Normal);
            this.Controls.Add(this.label_Tw);
            this.Controls.Add(this.numericUpDown_Tw);
            this.Controls.Add(this.label_Rgb);
            this.Controls.Add(this.numericUpDown_Rgb);
            this.Controls.Add(this.label_Rgbw);
            this.Controls.Add(this.numericUpDown_Rgbw);
            this.Controls.Add(this.label_TwRgb);
            this.Controls.Add(this.numericUpDown_TwRgb);
            this.Controls.Add(this.label_TwRgbw);
            this.Controls.Add(this.numericUpDown_TwRgbw);
            this.Controls.Add(this.label_Pmd);
            this.Controls.Add(this.numericUpDown_Pmd);
            this.Controls.Add(this.label_Button);
            this.Controls.Add(this.numericUpDown_Button);
            this.Controls.Add(this.label_Sensor);
            this.Controls.Add(this.numericUpDown_Sensor);
            this.Controls.Add(this.checkBox_VirtualToReal);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeTestDaliDevicesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Make test DALI devices";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.Load += new System.EventHandler(this.MakeTestDaliDevicesForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_Normal;
        private System.Windows.Forms.Label label_Tw;
        private System.Windows.Forms.NumericUpDown numericUpDown_Tw;
        private System.Windows.Forms.Label label_Rgb;
        private System.Windows.Forms.NumericUpDown numericUpDown_Rgb;
        private System.Windows.Forms.Label label_Rgbw;
        private System.Windows.Forms.NumericUpDown numericUpDown_Rgbw;
        private System.Windows.Forms.Label label_TwRgb;
        private System.Windows.Forms.NumericUpDown numericUpDown_TwRgb;
        private System.Windows.Forms.Label label_TwRgbw;
        private System.Windows.Forms.NumericUpDown numericUpDown_TwRgbw;
        private System.Windows.Forms.Label label_Pmd;
        private System.Windows.Forms.NumericUpDown numericUpDown_Pmd;
        private System.Windows.Forms.Label label_Button;
        private System.Windows.Forms.NumericUpDown numericUpDown_Button;
        private System.Windows.Forms.Label label_Sensor;
        private System.Windows.Forms.NumericUpDown numericUpDown_Sensor;
        private System.Windows.Forms.CheckBox checkBox_VirtualToReal;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
