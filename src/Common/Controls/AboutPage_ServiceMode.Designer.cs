namespace Common.Controls
{
  partial class AboutPage_ServiceMode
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
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.button_Unlock = new System.Windows.Forms.Button();
            this.label_Result = new System.Windows.Forms.Label();
            this.label_AccessRights = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(16, 24);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(120, 20);
            this.label_Password.TabIndex = 0;
            this.label_Password.Text = "IDS_Password";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(140, 24);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(180, 20);
            this.textBox_Password.TabIndex = 1;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // button_Unlock
            // 
            this.button_Unlock.Location = new System.Drawing.Point(330, 22);
            this.button_Unlock.Name = "button_Unlock";
            this.button_Unlock.Size = new System.Drawing.Size(75, 24);
            this.button_Unlock.TabIndex = 2;
            this.button_Unlock.Text = "IDS_OK";
            this.button_Unlock.UseVisualStyleBackColor = true;
            this.button_Unlock.Click += new System.EventHandler(this.button_Unlock_Click);
            // 
            // label_Result
            // 
            this.label_Result.Location = new System.Drawing.Point(140, 52);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(400, 20);
            this.label_Result.TabIndex = 3;
            // 
            // label_AccessRights
            // 
            this.label_AccessRights.Location = new System.Drawing.Point(16, 84);
            this.label_AccessRights.Name = "label_AccessRights";
            this.label_AccessRights.Size = new System.Drawing.Size(600, 40);
            this.label_AccessRights.TabIndex = 4;
            // 
            // AboutPage_ServiceMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.button_Unlock);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.label_AccessRights);
            this.Name = "AboutPage_ServiceMode";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_ServiceMode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    private System.Windows.Forms.Label label_Password;
    private System.Windows.Forms.TextBox textBox_Password;
    private System.Windows.Forms.Button button_Unlock;
    private System.Windows.Forms.Label label_Result;
    private System.Windows.Forms.Label label_AccessRights;
  }
}
