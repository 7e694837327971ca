namespace DaliApplication.Forms
{
    partial class NewProjectForm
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
            this.radioButton_Iot = new System.Windows.Forms.RadioButton();
            this.radioButton_Con4 = new System.Windows.Forms.RadioButton();
            this.checkBox_Master = new System.Windows.Forms.CheckBox();
            this.checkBox_Template = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton_Iot
            // 
            this.radioButton_Iot.Location = new System.Drawing.Point(16, 16);
            this.radioButton_Iot.Name = "radioButton_Iot";
            this.radioButton_Iot.Size = new System.Drawing.Size(320, 24);
            this.radioButton_Iot.TabIndex = 0;
            this.radioButton_Iot.Text = "DALI PRO IoT (2 ports)";
            // 
            // radioButton_Con4
            // 
            this.radioButton_Con4.Location = new System.Drawing.Point(16, 44);
            this.radioButton_Con4.Name = "radioButton_Con4";
            this.radioButton_Con4.Size = new System.Drawing.Size(320, 24);
            this.radioButton_Con4.TabIndex = 1;
            this.radioButton_Con4.Text = "DALI PRO (4 ports, 4 relays)";
            // 
            // checkBox_Master
            // 
            this.checkBox_Master.Location = new System.Drawing.Point(16, 80);
            this.checkBox_Master.Name = "checkBox_Master";
            this.checkBox_Master.Size = new System.Drawing.Size(320, 24);
            this.checkBox_Master.TabIndex = 2;
            this.checkBox_Master.Text = "Master project";
            // 
            // checkBox_Template
            // 
            this.checkBox_Template.Location = new System.Drawing.Point(16, 108);
            this.checkBox_Template.Name = "checkBox_Template";
            this.checkBox_Template.Size = new System.Drawing.Size(320, 24);
            this.checkBox_Template.TabIndex = 3;
            this.checkBox_Template.Text = "Template";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 150);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(150, 32);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(190, 150);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(150, 32);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // NewProjectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.radioButton_Iot);
            this.Controls.Add(this.radioButton_Con4);
            this.Controls.Add(this.checkBox_Master);
            this.Controls.Add(this.checkBox_Template);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New project";
            this.Load += new System.EventHandler(this.NewProjectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButton_Iot;
        private System.Windows.Forms.RadioButton radioButton_Con4;
        private System.Windows.Forms.CheckBox checkBox_Master;
        private System.Windows.Forms.CheckBox checkBox_Template;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
