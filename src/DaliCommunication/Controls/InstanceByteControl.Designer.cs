namespace DaliCommunication.Controls
{
  partial class InstanceByteControl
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
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.combo_Type = new System.Windows.Forms.ComboBox();
      this.combo_Number = new System.Windows.Forms.ComboBox();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.combo_Type);
      this.groupBox2.Controls.Add(this.combo_Number);
      this.groupBox2.Location = new System.Drawing.Point(3, 0);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(504, 90);
      this.groupBox2.TabIndex = 14;
      this.groupBox2.TabStop = false;
      // 
      // combo_Type
      // 
      this.combo_Type.Location = new System.Drawing.Point(6, 32);
      this.combo_Type.Name = "combo_Type";
      this.combo_Type.Size = new System.Drawing.Size(214, 21);
      this.combo_Type.TabIndex = 19;
      this.combo_Type.SelectedIndexChanged += new System.EventHandler(this.combo_Type_SelectedIndexChanged);
      // 
      // combo_Number
      // 
      this.combo_Number.Location = new System.Drawing.Point(226, 32);
      this.combo_Number.Name = "combo_Number";
      this.combo_Number.Size = new System.Drawing.Size(56, 21);
      this.combo_Number.TabIndex = 16;
      // 
      // InstanceByteControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox2);
      this.Name = "InstanceByteControl";
      this.Size = new System.Drawing.Size(582, 94);
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.ComboBox combo_Number;
    private System.Windows.Forms.ComboBox combo_Type;
  }
}
