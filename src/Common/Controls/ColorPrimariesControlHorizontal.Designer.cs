namespace Common.Controls
{
    partial class ColorPrimariesControlHorizontal
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelControl6 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary5 = new Common.Controls.UShortControl();
            this.labelControl5 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary4 = new Common.Controls.UShortControl();
            this.labelControl4 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary3 = new Common.Controls.UShortControl();
            this.labelControl3 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary2 = new Common.Controls.UShortControl();
            this.labelControl2 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary1 = new Common.Controls.UShortControl();
            this.labelControl1 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary0 = new Common.Controls.UShortControl();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            this.labelControl6.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl6.Location = new System.Drawing.Point(300, 0);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl6.Size = new System.Drawing.Size(56, 13);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "Primary 5:";
            this.labelControl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uShortControl_Pirmary5
            // 
            this.uShortControl_Pirmary5.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary5.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary5.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary5.High = ((byte)(0));
            this.uShortControl_Pirmary5.InputMask = true;
            this.uShortControl_Pirmary5.InputMaskEnable = true;
            this.uShortControl_Pirmary5.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary5.Location = new System.Drawing.Point(300, 16);
            this.uShortControl_Pirmary5.Low = ((byte)(0));
            this.uShortControl_Pirmary5.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Pirmary5.MaxWert = ((ushort)(65535));
            this.uShortControl_Pirmary5.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Pirmary5.MinWert = ((ushort)(0));
            this.uShortControl_Pirmary5.Name = "uShortControl_Pirmary5";
            this.uShortControl_Pirmary5.ReadOnly = false;
            this.uShortControl_Pirmary5.Size = new System.Drawing.Size(56, 20);
            this.uShortControl_Pirmary5.TabIndex = 10;
            this.uShortControl_Pirmary5.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Pirmary5.Valid = false;
            this.uShortControl_Pirmary5.ValidEnable = false;
            this.uShortControl_Pirmary5.Wert = ((ushort)(0));
            // 
            // labelControl5
            // 
            this.labelControl5.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl5.Location = new System.Drawing.Point(240, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl5.Size = new System.Drawing.Size(56, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Primary 4:";
            this.labelControl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uShortControl_Pirmary4
            // 
            this.uShortControl_Pirmary4.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary4.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary4.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary4.High = ((byte)(0));
            this.uShortControl_Pirmary4.InputMask = true;
            this.uShortControl_Pirmary4.InputMaskEnable = true;
            this.uShortControl_Pirmary4.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary4.Location = new System.Drawing.Point(240, 16);
            this.uShortControl_Pirmary4.Low = ((byte)(0));
            this.uShortControl_Pirmary4.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Pirmary4.MaxWert = ((ushort)(65535));
            this.uShortControl_Pirmary4.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Pirmary4.MinWert = ((ushort)(0));
            this.uShortControl_Pirmary4.Name = "uShortControl_Pirmary4";
            this.uShortControl_Pirmary4.ReadOnly = false;
            this.uShortControl_Pirmary4.Size = new System.Drawing.Size(56, 20);
            this.uShortControl_Pirmary4.TabIndex = 8;
            this.uShortControl_Pirmary4.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Pirmary4.Valid = false;
            this.uShortControl_Pirmary4.ValidEnable = false;
            this.uShortControl_Pirmary4.Wert = ((ushort)(0));
            // 
            // labelControl4
            // 
            this.labelControl4.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl4.Location = new System.Drawing.Point(180, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl4.Size = new System.Drawing.Size(56, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Primary 3:";
            this.labelControl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uShortControl_Pirmary3
            // 
            this.uShortControl_Pirmary3.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary3.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary3.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary3.High = ((byte)(0));
            this.uShortControl_Pirmary3.InputMask = true;
            this.uShortControl_Pirmary3.InputMaskEnable = true;
            this.uShortControl_Pirmary3.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary3.Location = new System.Drawing.Point(180, 16);
            this.uShortControl_Pirmary3.Low = ((byte)(0));
            this.uShortControl_Pirmary3.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Pirmary3.MaxWert = ((ushort)(65535));
            this.uShortControl_Pirmary3.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Pirmary3.MinWert = ((ushort)(0));
            this.uShortControl_Pirmary3.Name = "uShortControl_Pirmary3";
            this.uShortControl_Pirmary3.ReadOnly = false;
            this.uShortControl_Pirmary3.Size = new System.Drawing.Size(56, 20);
            this.uShortControl_Pirmary3.TabIndex = 6;
            this.uShortControl_Pirmary3.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Pirmary3.Valid = false;
            this.uShortControl_Pirmary3.ValidEnable = false;
            this.uShortControl_Pirmary3.Wert = ((ushort)(0));
            // 
            // labelControl3
            // 
            this.labelControl3.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl3.Location = new System.Drawing.Point(120, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl3.Size = new System.Drawing.Size(56, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Primary 2:";
            this.labelControl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uShortControl_Pirmary2
            // 
            this.uShortControl_Pirmary2.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary2.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary2.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary2.High = ((byte)(0));
            this.uShortControl_Pirmary2.InputMask = true;
            this.uShortControl_Pirmary2.InputMaskEnable = true;
            this.uShortControl_Pirmary2.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary2.Location = new System.Drawing.Point(120, 16);
            this.uShortControl_Pirmary2.Low = ((byte)(0));
            this.uShortControl_Pirmary2.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Pirmary2.MaxWert = ((ushort)(65535));
            this.uShortControl_Pirmary2.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Pirmary2.MinWert = ((ushort)(0));
            this.uShortControl_Pirmary2.Name = "uShortControl_Pirmary2";
            this.uShortControl_Pirmary2.ReadOnly = false;
            this.uShortControl_Pirmary2.Size = new System.Drawing.Size(56, 20);
            this.uShortControl_Pirmary2.TabIndex = 4;
            this.uShortControl_Pirmary2.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Pirmary2.Valid = false;
            this.uShortControl_Pirmary2.ValidEnable = false;
            this.uShortControl_Pirmary2.Wert = ((ushort)(0));
            // 
            // labelControl2
            // 
            this.labelControl2.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl2.Location = new System.Drawing.Point(60, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Primary 1:";
            this.labelControl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uShortControl_Pirmary1
            // 
            this.uShortControl_Pirmary1.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary1.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary1.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary1.High = ((byte)(0));
            this.uShortControl_Pirmary1.InputMask = true;
            this.uShortControl_Pirmary1.InputMaskEnable = true;
            this.uShortControl_Pirmary1.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary1.Location = new System.Drawing.Point(60, 16);
            this.uShortControl_Pirmary1.Low = ((byte)(0));
            this.uShortControl_Pirmary1.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Pirmary1.MaxWert = ((ushort)(65535));
            this.uShortControl_Pirmary1.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Pirmary1.MinWert = ((ushort)(0));
            this.uShortControl_Pirmary1.Name = "uShortControl_Pirmary1";
            this.uShortControl_Pirmary1.ReadOnly = false;
            this.uShortControl_Pirmary1.Size = new System.Drawing.Size(56, 20);
            this.uShortControl_Pirmary1.TabIndex = 2;
            this.uShortControl_Pirmary1.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Pirmary1.Valid = false;
            this.uShortControl_Pirmary1.ValidEnable = false;
            this.uShortControl_Pirmary1.Wert = ((ushort)(0));
            // 
            // labelControl1
            // 
            this.labelControl1.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl1.Location = new System.Drawing.Point(0, 1);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Primary 0:";
            this.labelControl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uShortControl_Pirmary0
            // 
            this.uShortControl_Pirmary0.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary0.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary0.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary0.High = ((byte)(0));
            this.uShortControl_Pirmary0.InputMask = true;
            this.uShortControl_Pirmary0.InputMaskEnable = true;
            this.uShortControl_Pirmary0.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary0.Location = new System.Drawing.Point(0, 17);
            this.uShortControl_Pirmary0.Low = ((byte)(0));
            this.uShortControl_Pirmary0.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Pirmary0.MaxWert = ((ushort)(65535));
            this.uShortControl_Pirmary0.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Pirmary0.MinWert = ((ushort)(0));
            this.uShortControl_Pirmary0.Name = "uShortControl_Pirmary0";
            this.uShortControl_Pirmary0.ReadOnly = false;
            this.uShortControl_Pirmary0.Size = new System.Drawing.Size(56, 20);
            this.uShortControl_Pirmary0.TabIndex = 0;
            this.uShortControl_Pirmary0.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Pirmary0.Valid = false;
            this.uShortControl_Pirmary0.ValidEnable = false;
            this.uShortControl_Pirmary0.Wert = ((ushort)(0));
            // 
            // ColorPrimariesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.uShortControl_Pirmary5);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.uShortControl_Pirmary4);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.uShortControl_Pirmary3);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.uShortControl_Pirmary2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.uShortControl_Pirmary1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.uShortControl_Pirmary0);
            this.Name = "ColorPrimariesControl";
            this.Size = new System.Drawing.Size(357, 37);
            this.ResumeLayout(false);

        }

        #endregion

        private UShortControl uShortControl_Pirmary0;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private UShortControl uShortControl_Pirmary1;
        private LabelControl labelControl3;
        private UShortControl uShortControl_Pirmary2;
        private LabelControl labelControl4;
        private UShortControl uShortControl_Pirmary3;
        private LabelControl labelControl5;
        private UShortControl uShortControl_Pirmary4;
        private LabelControl labelControl6;
        private UShortControl uShortControl_Pirmary5;
    }
}
