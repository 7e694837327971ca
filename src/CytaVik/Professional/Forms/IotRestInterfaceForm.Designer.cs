namespace CytaVik.Professional.Forms
{
	partial class IotRestInterfaceForm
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
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.textBox_Response = new System.Windows.Forms.TextBox();
			this.btn_Send = new System.Windows.Forms.Button();
			this.comboBox_URL = new System.Windows.Forms.ComboBox();
			this.comboBox_Method = new System.Windows.Forms.ComboBox();
			this.textBox_Payload = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label_Result = new System.Windows.Forms.Label();
			this.checkBox_Repeat = new System.Windows.Forms.CheckBox();
			this.radioButton_Json = new System.Windows.Forms.RadioButton();
			this.radioButton_File = new System.Windows.Forms.RadioButton();
			this.label_File = new System.Windows.Forms.Label();
			this.label_SelectFile = new System.Windows.Forms.Label();
			this.btn_SelectFile = new System.Windows.Forms.Button();
			this.progressControl = new Common.Controls.ProgressControl();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(835, 638);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
			this.btn_Cancel.TabIndex = 34;
			this.btn_Cancel.Text = "Close";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// textBox_Response
			// 
			this.textBox_Response.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Response.BackColor = System.Drawing.Color.White;
			this.textBox_Response.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Response.Location = new System.Drawing.Point(12, 263);
			this.textBox_Response.Multiline = true;
			this.textBox_Response.Name = "textBox_Response";
			this.textBox_Response.ReadOnly = true;
			this.textBox_Response.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Response.Size = new System.Drawing.Size(944, 344);
			this.textBox_Response.TabIndex = 42;
			// 
			// btn_Send
			// 
			this.btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Send.Location = new System.Drawing.Point(865, 38);
			this.btn_Send.Name = "btn_Send";
			this.btn_Send.Size = new System.Drawing.Size(91, 36);
			this.btn_Send.TabIndex = 43;
			this.btn_Send.Text = "Send";
			this.btn_Send.UseVisualStyleBackColor = true;
			this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
			// 
			// comboBox_URL
			// 
			this.comboBox_URL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_URL.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox_URL.FormattingEnabled = true;
			this.comboBox_URL.Location = new System.Drawing.Point(109, 45);
			this.comboBox_URL.Name = "comboBox_URL";
			this.comboBox_URL.Size = new System.Drawing.Size(750, 25);
			this.comboBox_URL.TabIndex = 44;
			// 
			// comboBox_Method
			// 
			this.comboBox_Method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Method.FormattingEnabled = true;
			this.comboBox_Method.Location = new System.Drawing.Point(12, 45);
			this.comboBox_Method.Name = "comboBox_Method";
			this.comboBox_Method.Size = new System.Drawing.Size(91, 24);
			this.comboBox_Method.TabIndex = 45;
			this.comboBox_Method.SelectedIndexChanged += new System.EventHandler(this.comboBox_Method_SelectedIndexChanged);
			// 
			// textBox_Payload
			// 
			this.textBox_Payload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Payload.BackColor = System.Drawing.Color.White;
			this.textBox_Payload.Enabled = false;
			this.textBox_Payload.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Payload.Location = new System.Drawing.Point(12, 110);
			this.textBox_Payload.Multiline = true;
			this.textBox_Payload.Name = "textBox_Payload";
			this.textBox_Payload.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Payload.Size = new System.Drawing.Size(944, 96);
			this.textBox_Payload.TabIndex = 46;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 17);
			this.label1.TabIndex = 47;
			this.label1.Text = "Payload:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 218);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 17);
			this.label2.TabIndex = 48;
			this.label2.Text = "Result:";
			// 
			// label_Result
			// 
			this.label_Result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label_Result.BackColor = System.Drawing.Color.White;
			this.label_Result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Result.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_Result.Location = new System.Drawing.Point(12, 238);
			this.label_Result.Name = "label_Result";
			this.label_Result.Size = new System.Drawing.Size(944, 23);
			this.label_Result.TabIndex = 49;
			this.label_Result.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_Repeat
			// 
			this.checkBox_Repeat.AutoSize = true;
			this.checkBox_Repeat.Location = new System.Drawing.Point(865, 76);
			this.checkBox_Repeat.Name = "checkBox_Repeat";
			this.checkBox_Repeat.Size = new System.Drawing.Size(76, 21);
			this.checkBox_Repeat.TabIndex = 50;
			this.checkBox_Repeat.Text = "Repeat";
			this.checkBox_Repeat.UseVisualStyleBackColor = true;
			this.checkBox_Repeat.Visible = false;
			// 
			// radioButton_Json
			// 
			this.radioButton_Json.AutoSize = true;
			this.radioButton_Json.Checked = true;
			this.radioButton_Json.Location = new System.Drawing.Point(91, 83);
			this.radioButton_Json.Name = "radioButton_Json";
			this.radioButton_Json.Size = new System.Drawing.Size(59, 21);
			this.radioButton_Json.TabIndex = 51;
			this.radioButton_Json.TabStop = true;
			this.radioButton_Json.Text = "Json";
			this.radioButton_Json.UseVisualStyleBackColor = true;
			this.radioButton_Json.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton_File
			// 
			this.radioButton_File.AutoSize = true;
			this.radioButton_File.Location = new System.Drawing.Point(156, 83);
			this.radioButton_File.Name = "radioButton_File";
			this.radioButton_File.Size = new System.Drawing.Size(51, 21);
			this.radioButton_File.TabIndex = 52;
			this.radioButton_File.TabStop = true;
			this.radioButton_File.Text = "File";
			this.radioButton_File.UseVisualStyleBackColor = true;
			this.radioButton_File.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// label_File
			// 
			this.label_File.Location = new System.Drawing.Point(12, 110);
			this.label_File.Name = "label_File";
			this.label_File.Size = new System.Drawing.Size(41, 24);
			this.label_File.TabIndex = 53;
			this.label_File.Text = "File:";
			this.label_File.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_File.Visible = false;
			// 
			// label_SelectFile
			// 
			this.label_SelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label_SelectFile.BackColor = System.Drawing.Color.White;
			this.label_SelectFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_SelectFile.Location = new System.Drawing.Point(59, 110);
			this.label_SelectFile.Name = "label_SelectFile";
			this.label_SelectFile.Size = new System.Drawing.Size(785, 25);
			this.label_SelectFile.TabIndex = 54;
			this.label_SelectFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_SelectFile.Visible = false;
			// 
			// btn_SelectFile
			// 
			this.btn_SelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_SelectFile.Location = new System.Drawing.Point(865, 105);
			this.btn_SelectFile.Name = "btn_SelectFile";
			this.btn_SelectFile.Size = new System.Drawing.Size(91, 34);
			this.btn_SelectFile.TabIndex = 55;
			this.btn_SelectFile.Text = "Select";
			this.btn_SelectFile.UseVisualStyleBackColor = true;
			this.btn_SelectFile.Visible = false;
			this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
			// 
			// progressControl
			// 
			this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressControl.AutoUpdate = false;
			this.progressControl.BackColor = System.Drawing.Color.Transparent;
			this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.progressControl.HideCancelButton = false;
			this.progressControl.Location = new System.Drawing.Point(12, 12);
			this.progressControl.Name = "progressControl";
			this.progressControl.Progress = null;
			this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
			this.progressControl.Size = new System.Drawing.Size(944, 20);
			this.progressControl.TabIndex = 40;
			this.progressControl.ValueColor = System.Drawing.Color.Lime;
			// 
			// IotRestInterfaceForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(968, 697);
			this.ControlBox = false;
			this.Controls.Add(this.btn_SelectFile);
			this.Controls.Add(this.label_SelectFile);
			this.Controls.Add(this.label_File);
			this.Controls.Add(this.radioButton_File);
			this.Controls.Add(this.radioButton_Json);
			this.Controls.Add(this.checkBox_Repeat);
			this.Controls.Add(this.label_Result);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_Payload);
			this.Controls.Add(this.comboBox_Method);
			this.Controls.Add(this.comboBox_URL);
			this.Controls.Add(this.btn_Send);
			this.Controls.Add(this.textBox_Response);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.progressControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IotRestInterfaceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "REST Interface";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IotRestInterfaceForm_FormClosing);
			this.Load += new System.EventHandler(this.RestInterfaceForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btn_Cancel;
		private Common.Controls.ProgressControl progressControl;
		private System.Windows.Forms.TextBox textBox_Response;
		private System.Windows.Forms.Button btn_Send;
		private System.Windows.Forms.ComboBox comboBox_URL;
		private System.Windows.Forms.ComboBox comboBox_Method;
		private System.Windows.Forms.TextBox textBox_Payload;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_Result;
		private System.Windows.Forms.CheckBox checkBox_Repeat;
		private System.Windows.Forms.RadioButton radioButton_Json;
		private System.Windows.Forms.RadioButton radioButton_File;
		private System.Windows.Forms.Label label_File;
		private System.Windows.Forms.Label label_SelectFile;
		private System.Windows.Forms.Button btn_SelectFile;
	}
}
