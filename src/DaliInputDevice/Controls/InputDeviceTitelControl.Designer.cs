namespace DaliInputDevice.Controls {
  partial class InputDeviceTitelControl {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.btn_UpdateTitel = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.comboBox_Titel = new System.Windows.Forms.ComboBox();
      this.radioButton_Unused = new System.Windows.Forms.RadioButton();
      this.radioButton_All = new System.Windows.Forms.RadioButton();
      this.checkBox_AutoCleanUp = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // btn_UpdateTitel
      // 
      this.btn_UpdateTitel.Location = new System.Drawing.Point( 164, 4 );
      this.btn_UpdateTitel.Name = "btn_UpdateTitel";
      this.btn_UpdateTitel.Size = new System.Drawing.Size( 25, 20 );
      this.btn_UpdateTitel.TabIndex = 162;
      this.btn_UpdateTitel.Tag = "160";
      this.btn_UpdateTitel.Text = "->";
      this.btn_UpdateTitel.UseVisualStyleBackColor = true;
      this.btn_UpdateTitel.Click += new System.EventHandler( this.btn_UpdateTitel_Click );
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point( 4, 4 );
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size( 32, 19 );
      this.label5.TabIndex = 161;
      this.label5.Text = "Titel:";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBox_Titel
      // 
      this.comboBox_Titel.FormattingEnabled = true;
      this.comboBox_Titel.Location = new System.Drawing.Point( 40, 4 );
      this.comboBox_Titel.Name = "comboBox_Titel";
      this.comboBox_Titel.Size = new System.Drawing.Size( 121, 21 );
      this.comboBox_Titel.TabIndex = 163;
      // 
      // radioButton_Unused
      // 
      this.radioButton_Unused.AutoSize = true;
      this.radioButton_Unused.Location = new System.Drawing.Point( 12, 32 );
      this.radioButton_Unused.Name = "radioButton_Unused";
      this.radioButton_Unused.Size = new System.Drawing.Size( 62, 17 );
      this.radioButton_Unused.TabIndex = 164;
      this.radioButton_Unused.Text = "Unused";
      this.radioButton_Unused.UseVisualStyleBackColor = true;
      this.radioButton_Unused.Click += new System.EventHandler( this.radioButton_Click );
      // 
      // radioButton_All
      // 
      this.radioButton_All.AutoSize = true;
      this.radioButton_All.Checked = true;
      this.radioButton_All.Location = new System.Drawing.Point( 84, 32 );
      this.radioButton_All.Name = "radioButton_All";
      this.radioButton_All.Size = new System.Drawing.Size( 36, 17 );
      this.radioButton_All.TabIndex = 165;
      this.radioButton_All.TabStop = true;
      this.radioButton_All.Text = "All";
      this.radioButton_All.UseVisualStyleBackColor = true;
      this.radioButton_All.Click += new System.EventHandler( this.radioButton_Click );
      // 
      // checkBox_AutoCleanUp
      // 
      this.checkBox_AutoCleanUp.AutoSize = true;
      this.checkBox_AutoCleanUp.Location = new System.Drawing.Point( 12, 59 );
      this.checkBox_AutoCleanUp.Name = "checkBox_AutoCleanUp";
      this.checkBox_AutoCleanUp.Size = new System.Drawing.Size( 129, 17 );
      this.checkBox_AutoCleanUp.TabIndex = 166;
      this.checkBox_AutoCleanUp.Text = "Remove Unused Titel";
      this.checkBox_AutoCleanUp.UseVisualStyleBackColor = true;
      // 
      // InputDeviceTitelControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add( this.checkBox_AutoCleanUp );
      this.Controls.Add( this.radioButton_All );
      this.Controls.Add( this.radioButton_Unused );
      this.Controls.Add( this.comboBox_Titel );
      this.Controls.Add( this.btn_UpdateTitel );
      this.Controls.Add( this.label5 );
      this.Name = "InputDeviceTitelControl";
      this.Size = new System.Drawing.Size( 194, 79 );
      this.Load += new System.EventHandler( this.DeviceTitelTitelControl_Load );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    private System.Windows.Forms.Button btn_UpdateTitel;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox comboBox_Titel;
    private System.Windows.Forms.RadioButton radioButton_Unused;
    private System.Windows.Forms.RadioButton radioButton_All;
    private System.Windows.Forms.CheckBox checkBox_AutoCleanUp;
  }
}
