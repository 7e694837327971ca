namespace Common.Controls {
    partial class AboutPage_DeviceFeatureIot {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.btn_Set = new System.Windows.Forms.Button();
            this.label_Key = new System.Windows.Forms.Label();
            this.textBox_Code = new Common.Controls.TextBoxControl();
            this.label_Feature = new System.Windows.Forms.Label();
            this.textBoxControl_Feature = new Common.Controls.TextBoxControl();
            this.label_SerialNumber = new System.Windows.Forms.Label();
            this.textBoxControl_SerialNumber = new Common.Controls.TextBoxControl();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(142, 307);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(90, 22);
            this.btn_Set.TabIndex = 12;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // label_Key
            // 
            this.label_Key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Key.ForeColor = System.Drawing.Color.Black;
            this.label_Key.Location = new System.Drawing.Point(0, 281);
            this.label_Key.Name = "label_Key";
            this.label_Key.Size = new System.Drawing.Size(136, 22);
            this.label_Key.TabIndex = 11;
            this.label_Key.Text = "Freischaltcode";
            this.label_Key.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Code.EnabledSave = true;
            this.textBox_Code.Location = new System.Drawing.Point(142, 281);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(450, 22);
            this.textBox_Code.TabIndex = 10;
            this.textBox_Code.VisibleSave = true;
            // 
            // label_Feature
            // 
            this.label_Feature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Feature.ForeColor = System.Drawing.Color.Black;
            this.label_Feature.Location = new System.Drawing.Point(36, 67);
            this.label_Feature.Name = "label_Feature";
            this.label_Feature.Size = new System.Drawing.Size(100, 16);
            this.label_Feature.TabIndex = 13;
            this.label_Feature.Text = "Feature";
            this.label_Feature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxControl_Feature
            // 
            this.textBoxControl_Feature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxControl_Feature.EnabledSave = true;
            this.textBoxControl_Feature.Location = new System.Drawing.Point(142, 66);
            this.textBoxControl_Feature.Multiline = true;
            this.textBoxControl_Feature.Name = "textBoxControl_Feature";
            this.textBoxControl_Feature.ReadOnly = true;
            this.textBoxControl_Feature.Size = new System.Drawing.Size(185, 153);
            this.textBoxControl_Feature.TabIndex = 14;
            this.textBoxControl_Feature.VisibleSave = true;
            // 
            // label_SerialNumber
            // 
            this.label_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SerialNumber.ForeColor = System.Drawing.Color.Black;
            this.label_SerialNumber.Location = new System.Drawing.Point(36, 33);
            this.label_SerialNumber.Name = "label_SerialNumber";
            this.label_SerialNumber.Size = new System.Drawing.Size(100, 16);
            this.label_SerialNumber.TabIndex = 15;
            this.label_SerialNumber.Text = "Serial Number";
            this.label_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxControl_SerialNumber
            // 
            this.textBoxControl_SerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxControl_SerialNumber.EnabledSave = true;
            this.textBoxControl_SerialNumber.Location = new System.Drawing.Point(142, 33);
            this.textBoxControl_SerialNumber.Name = "textBoxControl_SerialNumber";
            this.textBoxControl_SerialNumber.ReadOnly = true;
            this.textBoxControl_SerialNumber.Size = new System.Drawing.Size(185, 22);
            this.textBoxControl_SerialNumber.TabIndex = 16;
            this.textBoxControl_SerialNumber.VisibleSave = true;
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(142, 225);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(90, 22);
            this.btn_Clear.TabIndex = 17;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Visible = false;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // AboutPage_DeviceFeatureIot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.textBoxControl_SerialNumber);
            this.Controls.Add(this.label_SerialNumber);
            this.Controls.Add(this.textBoxControl_Feature);
            this.Controls.Add(this.label_Feature);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.label_Key);
            this.Controls.Add(this.textBox_Code);
            this.Name = "AboutPage_DeviceFeatureIot";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_Empty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Label label_Key;
        private TextBoxControl textBox_Code;
        private System.Windows.Forms.Label label_Feature;
        private TextBoxControl textBoxControl_Feature;
        private System.Windows.Forms.Label label_SerialNumber;
        private TextBoxControl textBoxControl_SerialNumber;
        private System.Windows.Forms.Button btn_Clear;
    }
}
