namespace VirtualWiring.Forms
{
    partial class JsonTestForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_SendText_3 = new System.Windows.Forms.Button();
            this.textBox_Send_3 = new System.Windows.Forms.TextBox();
            this.btn_SendText_2 = new System.Windows.Forms.Button();
            this.textBox_Send_2 = new System.Windows.Forms.TextBox();
            this.btn_SendText_1 = new System.Windows.Forms.Button();
            this.textBox_Send_1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Controller = new System.Windows.Forms.ComboBox();
            this.textOutControl_Send = new Common.Controls.TextOutControl();
            this.textOutControl_Receive = new Common.Controls.TextOutControl();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(302, 657);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(351, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Receive Log:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(351, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "Send Log:";
            // 
            // btn_SendText_3
            // 
            this.btn_SendText_3.Location = new System.Drawing.Point(12, 463);
            this.btn_SendText_3.Name = "btn_SendText_3";
            this.btn_SendText_3.Size = new System.Drawing.Size(75, 23);
            this.btn_SendText_3.TabIndex = 41;
            this.btn_SendText_3.Text = "Send";
            this.btn_SendText_3.UseVisualStyleBackColor = true;
            this.btn_SendText_3.Click += new System.EventHandler(this.btn_SendText_3_Click);
            // 
            // textBox_Send_3
            // 
            this.textBox_Send_3.Location = new System.Drawing.Point(12, 352);
            this.textBox_Send_3.Multiline = true;
            this.textBox_Send_3.Name = "textBox_Send_3";
            this.textBox_Send_3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Send_3.Size = new System.Drawing.Size(327, 105);
            this.textBox_Send_3.TabIndex = 40;
            // 
            // btn_SendText_2
            // 
            this.btn_SendText_2.Location = new System.Drawing.Point(12, 311);
            this.btn_SendText_2.Name = "btn_SendText_2";
            this.btn_SendText_2.Size = new System.Drawing.Size(75, 23);
            this.btn_SendText_2.TabIndex = 39;
            this.btn_SendText_2.Text = "Send";
            this.btn_SendText_2.UseVisualStyleBackColor = true;
            this.btn_SendText_2.Click += new System.EventHandler(this.btn_SendText_2_Click);
            // 
            // textBox_Send_2
            // 
            this.textBox_Send_2.Location = new System.Drawing.Point(12, 200);
            this.textBox_Send_2.Multiline = true;
            this.textBox_Send_2.Name = "textBox_Send_2";
            this.textBox_Send_2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Send_2.Size = new System.Drawing.Size(327, 105);
            this.textBox_Send_2.TabIndex = 38;
            // 
            // btn_SendText_1
            // 
            this.btn_SendText_1.Location = new System.Drawing.Point(12, 160);
            this.btn_SendText_1.Name = "btn_SendText_1";
            this.btn_SendText_1.Size = new System.Drawing.Size(75, 23);
            this.btn_SendText_1.TabIndex = 37;
            this.btn_SendText_1.Text = "Send";
            this.btn_SendText_1.UseVisualStyleBackColor = true;
            this.btn_SendText_1.Click += new System.EventHandler(this.btn_SendText_1_Click);
            // 
            // textBox_Send_1
            // 
            this.textBox_Send_1.Location = new System.Drawing.Point(12, 49);
            this.textBox_Send_1.Multiline = true;
            this.textBox_Send_1.Name = "textBox_Send_1";
            this.textBox_Send_1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Send_1.Size = new System.Drawing.Size(327, 105);
            this.textBox_Send_1.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 21);
            this.label1.TabIndex = 46;
            this.label1.Text = "Controller:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Controller
            // 
            this.comboBox_Controller.FormattingEnabled = true;
            this.comboBox_Controller.Location = new System.Drawing.Point(82, 9);
            this.comboBox_Controller.Name = "comboBox_Controller";
            this.comboBox_Controller.Size = new System.Drawing.Size(142, 21);
            this.comboBox_Controller.TabIndex = 45;
            this.comboBox_Controller.SelectedIndexChanged += new System.EventHandler(this.comboBox_Controller_SelectedIndexChanged);
            // 
            // textOutControl_Send
            // 
            this.textOutControl_Send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl_Send.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl_Send.ClearByClick = true;
            this.textOutControl_Send.Location = new System.Drawing.Point(354, 49);
            this.textOutControl_Send.MaxCharakter = 32000;
            this.textOutControl_Send.Name = "textOutControl_Send";
            this.textOutControl_Send.Size = new System.Drawing.Size(369, 118);
            this.textOutControl_Send.TabIndex = 42;
            // 
            // textOutControl_Receive
            // 
            this.textOutControl_Receive.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl_Receive.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl_Receive.ClearByClick = true;
            this.textOutControl_Receive.Location = new System.Drawing.Point(354, 200);
            this.textOutControl_Receive.MaxCharakter = 32000;
            this.textOutControl_Receive.Name = "textOutControl_Receive";
            this.textOutControl_Receive.Size = new System.Drawing.Size(369, 435);
            this.textOutControl_Receive.TabIndex = 35;
            // 
            // JsonTestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(735, 703);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Controller);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textOutControl_Send);
            this.Controls.Add(this.btn_SendText_3);
            this.Controls.Add(this.textBox_Send_3);
            this.Controls.Add(this.btn_SendText_2);
            this.Controls.Add(this.textBox_Send_2);
            this.Controls.Add(this.btn_SendText_1);
            this.Controls.Add(this.textBox_Send_1);
            this.Controls.Add(this.textOutControl_Receive);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JsonTestForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Json Test";
            this.Load += new System.EventHandler(this.JsonTestForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Common.Controls.TextOutControl textOutControl_Send;
        private System.Windows.Forms.Button btn_SendText_3;
        private System.Windows.Forms.TextBox textBox_Send_3;
        private System.Windows.Forms.Button btn_SendText_2;
        private System.Windows.Forms.TextBox textBox_Send_2;
        private System.Windows.Forms.Button btn_SendText_1;
        private System.Windows.Forms.TextBox textBox_Send_1;
        private Common.Controls.TextOutControl textOutControl_Receive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Controller;
    }
}
