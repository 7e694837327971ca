namespace CytaVik.Professional.Forms
{
    partial class DaliTestForm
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
            this.label_Port = new System.Windows.Forms.Label();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.listBox_Result = new System.Windows.Forms.ListBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.Location = new System.Drawing.Point(16, 18);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(120, 24);
            this.label_Port.TabIndex = 0;
            this.label_Port.Text = "Port";
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.Location = new System.Drawing.Point(140, 16);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(120, 24);
            this.comboBox_Port.TabIndex = 1;
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label_Frame
            // 
            this.label_Frame.Location = new System.Drawing.Point(16, 52);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(120, 24);
            this.label_Frame.TabIndex = 2;
            this.label_Frame.Text = "Frame (hex)";
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(140, 50);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(120, 22);
            this.textBox_Frame.TabIndex = 3;
            this.textBox_Frame.Text = "FF 91";
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(280, 48);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(120, 28);
            this.button_Send.TabIndex = 4;
            this.button_Send.Text = "Send";
            // 
            // listBox_Result
            // 
            this.listBox_Result.Location = new System.Drawing.Point(16, 90);
            this.listBox_Result.Name = "listBox_Result";
            this.listBox_Result.Size = new System.Drawing.Size(384, 150);
            this.listBox_Result.TabIndex = 5;
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(250, 254);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(150, 32);
            this.button_Close.TabIndex = 6;
            this.button_Close.Text = "Close";
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // DaliTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_Frame);
            this.Controls.Add(this.textBox_Frame);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.listBox_Result);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DaliTestForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DALI test";
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            this.Load += new System.EventHandler(this.DaliTestForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.ListBox listBox_Result;
        private System.Windows.Forms.Button button_Close;
    }
}
