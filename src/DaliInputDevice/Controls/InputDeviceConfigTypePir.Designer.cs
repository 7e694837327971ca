namespace DaliInputDevice.Controls
{
    partial class InputDeviceConfigTypePir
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.byteControl_PirDeadTime = new Common.Controls.ByteControl();
            this.label74 = new System.Windows.Forms.Label();
            this.label_PirDeadTimeRange = new Common.Controls.LabelControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_PirDeadTimeRange);
            this.groupBox1.Controls.Add(this.byteControl_PirDeadTime);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 192);
            this.groupBox1.TabIndex = 287;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PIR";
            // 
            // byteControl_PirDeadTime
            // 
            this.byteControl_PirDeadTime.DefaultWert = ((byte)(0));
            this.byteControl_PirDeadTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_PirDeadTime.InputMask = true;
            this.byteControl_PirDeadTime.InputMaskEnable = true;
            this.byteControl_PirDeadTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_PirDeadTime.Location = new System.Drawing.Point(28, 44);
            this.byteControl_PirDeadTime.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_PirDeadTime.MaxWert = ((byte)(255));
            this.byteControl_PirDeadTime.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_PirDeadTime.MinWert = ((byte)(0));
            this.byteControl_PirDeadTime.Name = "byteControl_PirDeadTime";
            this.byteControl_PirDeadTime.ReadOnly = false;
            this.byteControl_PirDeadTime.Size = new System.Drawing.Size(76, 20);
            this.byteControl_PirDeadTime.TabIndex = 285;
            this.byteControl_PirDeadTime.TextBackColor = System.Drawing.Color.White;
            this.byteControl_PirDeadTime.Valid = false;
            this.byteControl_PirDeadTime.ValidEnable = false;
            this.byteControl_PirDeadTime.Wert = ((byte)(0));
            this.byteControl_PirDeadTime.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_PirDeadTime_OnWertChange);
            this.byteControl_PirDeadTime.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_PirDeadTime_OnKeyEnter);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(28, 28);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(76, 13);
            this.label74.TabIndex = 284;
            this.label74.Text = "Dead Time [s]:";
            // 
            // label_PirDeadTimeRange
            // 
            this.label_PirDeadTimeRange.Location = new System.Drawing.Point(28, 72);
            this.label_PirDeadTimeRange.Name = "label_PirDeadTimeRange";
            this.label_PirDeadTimeRange.Size = new System.Drawing.Size(76, 19);
            this.label_PirDeadTimeRange.TabIndex = 287;
            this.label_PirDeadTimeRange.Text = "1 - 255 s";
            this.label_PirDeadTimeRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InputDeviceConfigTypePir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputDeviceConfigTypePir";
            this.Size = new System.Drawing.Size(141, 197);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Common.Controls.ByteControl byteControl_PirDeadTime;
        private System.Windows.Forms.Label label74;
        private Common.Controls.LabelControl label_PirDeadTimeRange;
    }
}
