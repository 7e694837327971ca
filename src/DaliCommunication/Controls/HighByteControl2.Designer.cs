namespace DaliCommunication.Controls
{
  partial class HighByteControl2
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
      this.groupBox_Port = new System.Windows.Forms.GroupBox();
      this.checkBox_3 = new Common.Controls.CheckBoxField();
      this.checkBox_2 = new Common.Controls.CheckBoxField();
      this.checkBox_1 = new Common.Controls.CheckBoxField();
      this.checkBox_0 = new Common.Controls.CheckBoxField();
      this.label1 = new System.Windows.Forms.Label();
      this.radio_AllAndUnadressed = new System.Windows.Forms.RadioButton();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.combo_Group = new System.Windows.Forms.ComboBox();
      this.combo_Address = new System.Windows.Forms.ComboBox();
      this.radio_Group = new System.Windows.Forms.RadioButton();
      this.radio_Adresse = new System.Windows.Forms.RadioButton();
      this.groupBox_property = new System.Windows.Forms.GroupBox();
      this.comboBox_Property = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.radio_AllSecond = new System.Windows.Forms.RadioButton();
      this.groupBox_Port.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox_property.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox_Port
      // 
      this.groupBox_Port.Controls.Add(this.checkBox_3);
      this.groupBox_Port.Controls.Add(this.checkBox_2);
      this.groupBox_Port.Controls.Add(this.checkBox_1);
      this.groupBox_Port.Controls.Add(this.checkBox_0);
      this.groupBox_Port.Controls.Add(this.label1);
      this.groupBox_Port.Location = new System.Drawing.Point(4, 0);
      this.groupBox_Port.Name = "groupBox_Port";
      this.groupBox_Port.Size = new System.Drawing.Size(85, 90);
      this.groupBox_Port.TabIndex = 12;
      this.groupBox_Port.TabStop = false;
      // 
      // checkBox_3
      // 
      this.checkBox_3.AutoSize = true;
      this.checkBox_3.CheckedSave = false;
      this.checkBox_3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
      this.checkBox_3.EnabledSave = true;
      this.checkBox_3.Location = new System.Drawing.Point(46, 67);
      this.checkBox_3.Name = "checkBox_3";
      this.checkBox_3.Size = new System.Drawing.Size(34, 17);
      this.checkBox_3.TabIndex = 14;
      this.checkBox_3.Text = "D";
      this.checkBox_3.UseVisualStyleBackColor = true;
      this.checkBox_3.Visible = false;
      // 
      // checkBox_2
      // 
      this.checkBox_2.AutoSize = true;
      this.checkBox_2.CheckedSave = false;
      this.checkBox_2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
      this.checkBox_2.EnabledSave = true;
      this.checkBox_2.Location = new System.Drawing.Point(46, 48);
      this.checkBox_2.Name = "checkBox_2";
      this.checkBox_2.Size = new System.Drawing.Size(33, 17);
      this.checkBox_2.TabIndex = 15;
      this.checkBox_2.Text = "C";
      this.checkBox_2.UseVisualStyleBackColor = true;
      this.checkBox_2.Visible = false;
      // 
      // checkBox_1
      // 
      this.checkBox_1.AutoSize = true;
      this.checkBox_1.CheckedSave = false;
      this.checkBox_1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
      this.checkBox_1.EnabledSave = true;
      this.checkBox_1.Location = new System.Drawing.Point(46, 29);
      this.checkBox_1.Name = "checkBox_1";
      this.checkBox_1.Size = new System.Drawing.Size(33, 17);
      this.checkBox_1.TabIndex = 14;
      this.checkBox_1.Text = "B";
      this.checkBox_1.UseVisualStyleBackColor = true;
      this.checkBox_1.Visible = false;
      // 
      // checkBox_0
      // 
      this.checkBox_0.AutoSize = true;
      this.checkBox_0.Checked = true;
      this.checkBox_0.CheckedSave = true;
      this.checkBox_0.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_0.CheckStateSave = System.Windows.Forms.CheckState.Checked;
      this.checkBox_0.EnabledSave = true;
      this.checkBox_0.Location = new System.Drawing.Point(46, 12);
      this.checkBox_0.Name = "checkBox_0";
      this.checkBox_0.Size = new System.Drawing.Size(33, 17);
      this.checkBox_0.TabIndex = 13;
      this.checkBox_0.Text = "A";
      this.checkBox_0.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 12);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(34, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "Ports:";
      // 
      // radio_AllAndUnadressed
      // 
      this.radio_AllAndUnadressed.AutoSize = true;
      this.radio_AllAndUnadressed.Location = new System.Drawing.Point(15, 8);
      this.radio_AllAndUnadressed.MinimumSize = new System.Drawing.Size(0, 21);
      this.radio_AllAndUnadressed.Name = "radio_AllAndUnadressed";
      this.radio_AllAndUnadressed.Size = new System.Drawing.Size(73, 21);
      this.radio_AllAndUnadressed.TabIndex = 13;
      this.radio_AllAndUnadressed.Text = "Broadcast";
      this.radio_AllAndUnadressed.Click += new System.EventHandler(this.radio_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.radio_AllSecond);
      this.groupBox2.Controls.Add(this.combo_Group);
      this.groupBox2.Controls.Add(this.combo_Address);
      this.groupBox2.Controls.Add(this.radio_Group);
      this.groupBox2.Controls.Add(this.radio_Adresse);
      this.groupBox2.Controls.Add(this.radio_AllAndUnadressed);
      this.groupBox2.Location = new System.Drawing.Point(95, 0);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(156, 90);
      this.groupBox2.TabIndex = 14;
      this.groupBox2.TabStop = false;
      // 
      // combo_Group
      // 
      this.combo_Group.Location = new System.Drawing.Point(87, 65);
      this.combo_Group.Name = "combo_Group";
      this.combo_Group.Size = new System.Drawing.Size(56, 21);
      this.combo_Group.TabIndex = 17;
      this.combo_Group.Click += new System.EventHandler(this.combo_Group_Click);
      // 
      // combo_Address
      // 
      this.combo_Address.Location = new System.Drawing.Point(87, 44);
      this.combo_Address.Name = "combo_Address";
      this.combo_Address.Size = new System.Drawing.Size(56, 21);
      this.combo_Address.TabIndex = 16;
      this.combo_Address.Click += new System.EventHandler(this.combo_Address_Click);
      // 
      // radio_Group
      // 
      this.radio_Group.AutoSize = true;
      this.radio_Group.Location = new System.Drawing.Point(15, 64);
      this.radio_Group.MinimumSize = new System.Drawing.Size(0, 21);
      this.radio_Group.Name = "radio_Group";
      this.radio_Group.Size = new System.Drawing.Size(57, 21);
      this.radio_Group.TabIndex = 15;
      this.radio_Group.Text = "Group:";
      this.radio_Group.Click += new System.EventHandler(this.radio_Click);
      // 
      // radio_Adresse
      // 
      this.radio_Adresse.AutoSize = true;
      this.radio_Adresse.Location = new System.Drawing.Point(15, 44);
      this.radio_Adresse.MinimumSize = new System.Drawing.Size(0, 21);
      this.radio_Adresse.Name = "radio_Adresse";
      this.radio_Adresse.Size = new System.Drawing.Size(66, 21);
      this.radio_Adresse.TabIndex = 14;
      this.radio_Adresse.Text = "Address:";
      this.radio_Adresse.Click += new System.EventHandler(this.radio_Click);
      // 
      // groupBox_property
      // 
      this.groupBox_property.Controls.Add(this.comboBox_Property);
      this.groupBox_property.Controls.Add(this.label2);
      this.groupBox_property.Location = new System.Drawing.Point(257, 0);
      this.groupBox_property.Name = "groupBox_property";
      this.groupBox_property.Size = new System.Drawing.Size(188, 90);
      this.groupBox_property.TabIndex = 15;
      this.groupBox_property.TabStop = false;
      // 
      // comboBox_Property
      // 
      this.comboBox_Property.Location = new System.Drawing.Point(56, 32);
      this.comboBox_Property.Name = "comboBox_Property";
      this.comboBox_Property.Size = new System.Drawing.Size(124, 21);
      this.comboBox_Property.TabIndex = 17;
      this.comboBox_Property.SelectedIndexChanged += new System.EventHandler(this.comboBox_Property_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(8, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "Priority:";
      // 
      // radio_AllSecond
      // 
      this.radio_AllSecond.AutoSize = true;
      this.radio_AllSecond.Location = new System.Drawing.Point(15, 26);
      this.radio_AllSecond.MinimumSize = new System.Drawing.Size(0, 21);
      this.radio_AllSecond.Name = "radio_AllSecond";
      this.radio_AllSecond.Size = new System.Drawing.Size(73, 21);
      this.radio_AllSecond.TabIndex = 18;
      this.radio_AllSecond.Text = "Broadcast";
      this.radio_AllSecond.Visible = false;
      // 
      // HighByteControl2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.groupBox_property);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox_Port);
      this.Name = "HighByteControl2";
      this.Size = new System.Drawing.Size(453, 94);
      this.groupBox_Port.ResumeLayout(false);
      this.groupBox_Port.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox_property.ResumeLayout(false);
      this.groupBox_property.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox_Port;
    private System.Windows.Forms.Label label1;
    private Common.Controls.CheckBoxField checkBox_3;
    private Common.Controls.CheckBoxField checkBox_2;
    private Common.Controls.CheckBoxField checkBox_1;
    private Common.Controls.CheckBoxField checkBox_0;
    private System.Windows.Forms.RadioButton radio_AllAndUnadressed;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton radio_Adresse;
    private System.Windows.Forms.RadioButton radio_Group;
    private System.Windows.Forms.ComboBox combo_Address;
    private System.Windows.Forms.ComboBox combo_Group;
    private System.Windows.Forms.GroupBox groupBox_property;
    private System.Windows.Forms.ComboBox comboBox_Property;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.RadioButton radio_AllSecond;
  }
}
