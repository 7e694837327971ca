namespace Common.Controls
{
    partial class ColorPrimariesControl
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
            this.uShortControl_Pirmary5 = new Common.Controls.UShortControl();
            this.uShortControl_Pirmary4 = new Common.Controls.UShortControl();
            this.uShortControl_Pirmary3 = new Common.Controls.UShortControl();
            this.uShortControl_Pirmary2 = new Common.Controls.UShortControl();
            this.uShortControl_Pirmary1 = new Common.Controls.UShortControl();
            this.labelControl1 = new Common.Controls.LabelControl();
            this.uShortControl_Pirmary0 = new Common.Controls.UShortControl();
            this.SuspendLayout();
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
            this.uShortControl_Pirmary5.Location = new System.Drawing.Point(0, 227);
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
            // uShortControl_Pirmary4
            // 
            this.uShortControl_Pirmary4.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary4.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary4.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary4.High = ((byte)(0));
            this.uShortControl_Pirmary4.InputMask = true;
            this.uShortControl_Pirmary4.InputMaskEnable = true;
            this.uShortControl_Pirmary4.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary4.Location = new System.Drawing.Point(0, 185);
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
            // uShortControl_Pirmary3
            // 
            this.uShortControl_Pirmary3.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary3.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary3.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary3.High = ((byte)(0));
            this.uShortControl_Pirmary3.InputMask = true;
            this.uShortControl_Pirmary3.InputMaskEnable = true;
            this.uShortControl_Pirmary3.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary3.Location = new System.Drawing.Point(0, 143);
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
            // uShortControl_Pirmary2
            // 
            this.uShortControl_Pirmary2.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary2.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary2.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary2.High = ((byte)(0));
            this.uShortControl_Pirmary2.InputMask = true;
            this.uShortControl_Pirmary2.InputMaskEnable = true;
            this.uShortControl_Pirmary2.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary2.Location = new System.Drawing.Point(0, 101);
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
            // uShortControl_Pirmary1
            // 
            this.uShortControl_Pirmary1.DefaultWert = ((ushort)(0));
            this.uShortControl_Pirmary1.Dtr1 = ((byte)(0));
            this.uShortControl_Pirmary1.Dtr2 = ((byte)(0));
            this.uShortControl_Pirmary1.High = ((byte)(0));
            this.uShortControl_Pirmary1.InputMask = true;
            this.uShortControl_Pirmary1.InputMaskEnable = true;
            this.uShortControl_Pirmary1.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Pirmary1.Location = new System.Drawing.Point(0, 59);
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
            this.labelControl1.SaveEnabled = true;
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Primary:";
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.uShortControl_Pirmary5);
            this.Controls.Add(this.uShortControl_Pirmary4);
            this.Controls.Add(this.uShortControl_Pirmary3);
            this.Controls.Add(this.uShortControl_Pirmary2);
            this.Controls.Add(this.uShortControl_Pirmary1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.uShortControl_Pirmary0);
            this.Name = "ColorPrimariesControl";
            this.Size = new System.Drawing.Size(59, 257);
            this.ResumeLayout(false);

        }

        #endregion

        private UShortControl uShortControl_Pirmary0;
        private LabelControl labelControl1;
        private UShortControl uShortControl_Pirmary1;
        private UShortControl uShortControl_Pirmary2;
        private UShortControl uShortControl_Pirmary3;
        private UShortControl uShortControl_Pirmary4;
        private UShortControl uShortControl_Pirmary5;
    }
}
