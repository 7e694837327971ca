using Common.Controls;

namespace DaliApplication.Controls
{
  partial class LanInputTestControl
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
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.trackBar_UniversalSlider = new System.Windows.Forms.TrackBar();
      this.btn_SimulateOff = new System.Windows.Forms.Button();
      this.btn_SimulateOn = new System.Windows.Forms.Button();
      this.btn_SimulateMovement = new System.Windows.Forms.Button();
      this.comboBox_GeometryFactor = new System.Windows.Forms.ComboBox();
      this.comboBox_regulationValue = new System.Windows.Forms.ComboBox();
      this.trackBar_SliderMired = new System.Windows.Forms.TrackBar();
      this.labelControl_SliderMiredValue = new Common.Controls.LabelControl();
      this.labelControl_RegulationValue = new Common.Controls.LabelControl();
      this.eventButtonControl = new JaldaRel.Controls.EventButtonControl();
      this.labelControl_SliderValue = new Common.Controls.LabelControl();
      this.eventSliderRgbControl = new JaldaRel.Controls.EventSliderRgbControl();
      this.labelControl_GeometryFactor = new Common.Controls.LabelControl();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_UniversalSlider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_SliderMired)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.labelControl_SliderMiredValue);
      this.groupBox1.Controls.Add(this.trackBar_SliderMired);
      this.groupBox1.Controls.Add(this.labelControl_RegulationValue);
      this.groupBox1.Controls.Add(this.trackBar_UniversalSlider);
      this.groupBox1.Controls.Add(this.btn_SimulateOff);
      this.groupBox1.Controls.Add(this.btn_SimulateOn);
      this.groupBox1.Controls.Add(this.btn_SimulateMovement);
      this.groupBox1.Controls.Add(this.eventButtonControl);
      this.groupBox1.Controls.Add(this.labelControl_SliderValue);
      this.groupBox1.Controls.Add(this.eventSliderRgbControl);
      this.groupBox1.Controls.Add(this.labelControl_GeometryFactor);
      this.groupBox1.Controls.Add(this.comboBox_GeometryFactor);
      this.groupBox1.Controls.Add(this.comboBox_regulationValue);
      this.groupBox1.Location = new System.Drawing.Point(3, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(497, 423);
      this.groupBox1.TabIndex = 0; 
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Input Test";
      // 
      // trackBar_UniversalSlider
      // 
      this.trackBar_UniversalSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.trackBar_UniversalSlider.LargeChange = 25;
      this.trackBar_UniversalSlider.Location = new System.Drawing.Point(24, 84);
      this.trackBar_UniversalSlider.Maximum = 255;
      this.trackBar_UniversalSlider.Name = "trackBar_UniversalSlider";
      this.trackBar_UniversalSlider.Size = new System.Drawing.Size(443, 45);
      this.trackBar_UniversalSlider.TabIndex = 41;
      this.trackBar_UniversalSlider.TickFrequency = 10;
      this.trackBar_UniversalSlider.Value = 255;
      this.trackBar_UniversalSlider.Visible = false;
      this.trackBar_UniversalSlider.ValueChanged += new System.EventHandler(this.trackBar_Slider_ValueChanged);
      // 
      // btn_SimulateOff
      // 
      this.btn_SimulateOff.Location = new System.Drawing.Point(215, 72);
      this.btn_SimulateOff.Name = "btn_SimulateOff";
      this.btn_SimulateOff.Size = new System.Drawing.Size(86, 27);
      this.btn_SimulateOff.TabIndex = 40;
      this.btn_SimulateOff.Text = "Simulate Off";
      this.btn_SimulateOff.UseVisualStyleBackColor = true;
      this.btn_SimulateOff.Visible = false;
      this.btn_SimulateOff.Click += new System.EventHandler(this.btn_SimulateOff_Click);
      // 
      // btn_SimulateOn
      // 
      this.btn_SimulateOn.Location = new System.Drawing.Point(123, 72);
      this.btn_SimulateOn.Name = "btn_SimulateOn";
      this.btn_SimulateOn.Size = new System.Drawing.Size(86, 27);
      this.btn_SimulateOn.TabIndex = 39;
      this.btn_SimulateOn.Text = "Simulate On";
      this.btn_SimulateOn.UseVisualStyleBackColor = true;
      this.btn_SimulateOn.Visible = false;
      this.btn_SimulateOn.Click += new System.EventHandler(this.btn_SimulateOn_Click);
      // 
      // btn_SimulateMovement
      // 
      this.btn_SimulateMovement.Location = new System.Drawing.Point(123, 38);
      this.btn_SimulateMovement.Name = "btn_SimulateMovement";
      this.btn_SimulateMovement.Size = new System.Drawing.Size(144, 28);
      this.btn_SimulateMovement.TabIndex = 37;
      this.btn_SimulateMovement.Text = "Simulate Movement";
      this.btn_SimulateMovement.UseVisualStyleBackColor = true;
      this.btn_SimulateMovement.Visible = false;
      this.btn_SimulateMovement.Click += new System.EventHandler(this.btn_SimulateMovement_Click);
      // 
      // comboBox_GeometryFactor
      // 
      this.comboBox_GeometryFactor.FormattingEnabled = true;
      this.comboBox_GeometryFactor.Location = new System.Drawing.Point(123, 46);
      this.comboBox_GeometryFactor.Name = "comboBox_GeometryFactor";
      this.comboBox_GeometryFactor.Size = new System.Drawing.Size(72, 21);
      this.comboBox_GeometryFactor.TabIndex = 47;
      this.comboBox_GeometryFactor.Visible = false;
      this.comboBox_GeometryFactor.SelectedIndexChanged += new System.EventHandler(this.comboBox_regulationParameter_SelectedIndexChanged);
      // 
      // comboBox_regulationValue
      // 
      this.comboBox_regulationValue.FormattingEnabled = true;
      this.comboBox_regulationValue.Location = new System.Drawing.Point(123, 19);
      this.comboBox_regulationValue.Name = "comboBox_regulationValue";
      this.comboBox_regulationValue.Size = new System.Drawing.Size(72, 21);
      this.comboBox_regulationValue.TabIndex = 46;
      this.comboBox_regulationValue.Visible = false;
      this.comboBox_regulationValue.SelectedIndexChanged += new System.EventHandler(this.comboBox_regulationParameter_SelectedIndexChanged);
      // 
      // trackBar_SliderMired
      // 
      this.trackBar_SliderMired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.trackBar_SliderMired.LargeChange = 25;
      this.trackBar_SliderMired.Location = new System.Drawing.Point(24, 150);
      this.trackBar_SliderMired.Maximum = 255;
      this.trackBar_SliderMired.Name = "trackBar_SliderMired";
      this.trackBar_SliderMired.Size = new System.Drawing.Size(443, 45);
      this.trackBar_SliderMired.TabIndex = 50;
      this.trackBar_SliderMired.TickFrequency = 10;
      this.trackBar_SliderMired.Value = 255;
      this.trackBar_SliderMired.Visible = false;
      this.trackBar_SliderMired.ValueChanged += new System.EventHandler(this.trackBar_SliderMired_ValueChanged);
      // 
      // labelControl_SliderMiredValue
      // 
      this.labelControl_SliderMiredValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelControl_SliderMiredValue.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_SliderMiredValue.Location = new System.Drawing.Point(372, 127);
      this.labelControl_SliderMiredValue.Name = "labelControl_SliderMiredValue";
      this.labelControl_SliderMiredValue.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_SliderMiredValue.SaveEnabled = true;
      this.labelControl_SliderMiredValue.Size = new System.Drawing.Size(86, 20);
      this.labelControl_SliderMiredValue.TabIndex = 51;
      this.labelControl_SliderMiredValue.Text = "...";
      this.labelControl_SliderMiredValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // labelControl_RegulationValue
      // 
      this.labelControl_RegulationValue.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_RegulationValue.Location = new System.Drawing.Point(30, 17);
      this.labelControl_RegulationValue.Name = "labelControl_RegulationValue";
      this.labelControl_RegulationValue.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_RegulationValue.SaveEnabled = true;
      this.labelControl_RegulationValue.Size = new System.Drawing.Size(87, 23);
      this.labelControl_RegulationValue.TabIndex = 48;
      this.labelControl_RegulationValue.Text = "Regelungswert:";
      this.labelControl_RegulationValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelControl_RegulationValue.Visible = false;
      // 
      // eventButtonControl
      // 
      this.eventButtonControl.ButtonText = "Simulate Button";
      this.eventButtonControl.Location = new System.Drawing.Point(24, 22);
      this.eventButtonControl.Name = "eventButtonControl";
      this.eventButtonControl.Size = new System.Drawing.Size(166, 80);
      this.eventButtonControl.TabIndex = 38;
      this.eventButtonControl.Visible = false;
      this.eventButtonControl.OnButtonEvent += new JaldaRel.Controls.ButtonEventHandler(this.eventButtonControl_OnEventByte);
      // 
      // labelControl_SliderValue
      // 
      this.labelControl_SliderValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelControl_SliderValue.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_SliderValue.Location = new System.Drawing.Point(372, 61);
      this.labelControl_SliderValue.Name = "labelControl_SliderValue";
      this.labelControl_SliderValue.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_SliderValue.SaveEnabled = true;
      this.labelControl_SliderValue.Size = new System.Drawing.Size(86, 20);
      this.labelControl_SliderValue.TabIndex = 44;
      this.labelControl_SliderValue.Text = "...";
      this.labelControl_SliderValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // eventSliderRgbControl
      // 
      this.eventSliderRgbControl.LabelText = "Label";
      this.eventSliderRgbControl.Location = new System.Drawing.Point(15, 19);
      this.eventSliderRgbControl.Name = "eventSliderRgbControl";
      this.eventSliderRgbControl.Size = new System.Drawing.Size(147, 190);
      this.eventSliderRgbControl.TabIndex = 42;
      this.eventSliderRgbControl.Visible = false;
      this.eventSliderRgbControl.OnSliderRgbEvent += new JaldaRel.Controls.SliderRgbEventHandler(this.eventSliderRgbControl_OnSliderRgbEvent);
      // 
      // labelControl_GeometryFactor
      // 
      this.labelControl_GeometryFactor.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_GeometryFactor.Location = new System.Drawing.Point(31, 44);
      this.labelControl_GeometryFactor.Name = "labelControl_GeometryFactor";
      this.labelControl_GeometryFactor.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_GeometryFactor.SaveEnabled = true;
      this.labelControl_GeometryFactor.Size = new System.Drawing.Size(87, 23);
      this.labelControl_GeometryFactor.TabIndex = 49;
      this.labelControl_GeometryFactor.Text = "Geometriefaktor:";
      this.labelControl_GeometryFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelControl_GeometryFactor.Visible = false;
      // 
      // LanInputTestControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.groupBox1);
      this.Name = "LanInputTestControl";
      this.Size = new System.Drawing.Size(503, 429);
      this.Load += new System.EventHandler(this.LanInputTestControl_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_UniversalSlider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_SliderMired)).EndInit();
      this.ResumeLayout(false);

    }
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btn_SimulateMovement;
    private JaldaRel.Controls.EventButtonControl eventButtonControl;
    private System.Windows.Forms.Button btn_SimulateOn;
    private System.Windows.Forms.Button btn_SimulateOff;
    private System.Windows.Forms.TrackBar trackBar_UniversalSlider;
    private JaldaRel.Controls.EventSliderRgbControl eventSliderRgbControl;
    private LabelControl labelControl_SliderValue;
    private System.Windows.Forms.ComboBox comboBox_regulationValue;
    private LabelControl labelControl_GeometryFactor;
    private LabelControl labelControl_RegulationValue;
    private System.Windows.Forms.ComboBox comboBox_GeometryFactor;
    private LabelControl labelControl_SliderMiredValue;
    private System.Windows.Forms.TrackBar trackBar_SliderMired;
  }
}
