namespace DaliApplication.Forms
{
    partial class SceneNameForm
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
            this.label_ExistingNames = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.comboBox_ExistingNames = new System.Windows.Forms.ComboBox();
            this.radioButton_ExistingTitel = new System.Windows.Forms.RadioButton();
            this.radioButton_NewName = new System.Windows.Forms.RadioButton();
            this.label_NewName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxControl_Comment = new Common.Controls.TextBoxControl();
            this.textBoxControl_NewName = new Common.Controls.TextBoxControl();
            this.SuspendLayout();
            // 
            // label_ExistingNames
            // 
            this.label_ExistingNames.AutoSize = true;
            this.label_ExistingNames.Location = new System.Drawing.Point(59, 30);
            this.label_ExistingNames.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ExistingNames.Name = "label_ExistingNames";
            this.label_ExistingNames.Size = new System.Drawing.Size(104, 17);
            this.label_ExistingNames.TabIndex = 1;
            this.label_ExistingNames.Text = "Existing Names";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Enabled = false;
            this.btn_Ok.Location = new System.Drawing.Point(27, 272);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 54);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(352, 272);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(139, 54);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // comboBox_ExistingNames
            // 
            this.comboBox_ExistingNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExistingNames.FormattingEnabled = true;
            this.comboBox_ExistingNames.Location = new System.Drawing.Point(53, 54);
            this.comboBox_ExistingNames.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox_ExistingNames.Name = "comboBox_ExistingNames";
            this.comboBox_ExistingNames.Size = new System.Drawing.Size(281, 24);
            this.comboBox_ExistingNames.TabIndex = 289;
            this.comboBox_ExistingNames.SelectedIndexChanged += new System.EventHandler(this.comboBox_ExistingNames_SelectedIndexChanged);
            // 
            // radioButton_ExistingTitel
            // 
            this.radioButton_ExistingTitel.AutoSize = true;
            this.radioButton_ExistingTitel.Location = new System.Drawing.Point(21, 58);
            this.radioButton_ExistingTitel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_ExistingTitel.Name = "radioButton_ExistingTitel";
            this.radioButton_ExistingTitel.Size = new System.Drawing.Size(17, 16);
            this.radioButton_ExistingTitel.TabIndex = 290;
            this.radioButton_ExistingTitel.TabStop = true;
            this.radioButton_ExistingTitel.UseVisualStyleBackColor = true;
            this.radioButton_ExistingTitel.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_NewName
            // 
            this.radioButton_NewName.AutoSize = true;
            this.radioButton_NewName.Location = new System.Drawing.Point(21, 122);
            this.radioButton_NewName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_NewName.Name = "radioButton_NewName";
            this.radioButton_NewName.Size = new System.Drawing.Size(17, 16);
            this.radioButton_NewName.TabIndex = 291;
            this.radioButton_NewName.TabStop = true;
            this.radioButton_NewName.UseVisualStyleBackColor = true;
            this.radioButton_NewName.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // label_NewName
            // 
            this.label_NewName.AutoSize = true;
            this.label_NewName.Location = new System.Drawing.Point(59, 94);
            this.label_NewName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_NewName.Name = "label_NewName";
            this.label_NewName.Size = new System.Drawing.Size(76, 17);
            this.label_NewName.TabIndex = 292;
            this.label_NewName.Text = "New Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 192);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 17);
            this.label3.TabIndex = 294;
            this.label3.Text = "Comment";
            // 
            // textBoxControl_Comment
            // 
            this.textBoxControl_Comment.EnabledSave = true;
            this.textBoxControl_Comment.Location = new System.Drawing.Point(16, 217);
            this.textBoxControl_Comment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxControl_Comment.Name = "textBoxControl_Comment";
            this.textBoxControl_Comment.Size = new System.Drawing.Size(473, 22);
            this.textBoxControl_Comment.TabIndex = 295;
            this.textBoxControl_Comment.VisibleSave = true;
            this.textBoxControl_Comment.TextChanged += new System.EventHandler(this.textBoxControl_Comment_TextChanged);
            // 
            // textBoxControl_NewName
            // 
            this.textBoxControl_NewName.EnabledSave = true;
            this.textBoxControl_NewName.Location = new System.Drawing.Point(53, 118);
            this.textBoxControl_NewName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxControl_NewName.Name = "textBoxControl_NewName";
            this.textBoxControl_NewName.Size = new System.Drawing.Size(292, 22);
            this.textBoxControl_NewName.TabIndex = 293;
            this.textBoxControl_NewName.VisibleSave = true;
            this.textBoxControl_NewName.TextChanged += new System.EventHandler(this.textBoxControl_NewName_TextChanged);
            // 
            // SceneNameForm
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(519, 352);
            this.Controls.Add(this.textBoxControl_Comment);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxControl_NewName);
            this.Controls.Add(this.label_NewName);
            this.Controls.Add(this.radioButton_NewName);
            this.Controls.Add(this.radioButton_ExistingTitel);
            this.Controls.Add(this.comboBox_ExistingNames);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.label_ExistingNames);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "SceneNameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scene Name";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CheckDeviceForm_FormClosed);
            this.Load += new System.EventHandler(this.CheckDeviceForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_ExistingNames;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ComboBox comboBox_ExistingNames;
        private System.Windows.Forms.RadioButton radioButton_ExistingTitel;
        private System.Windows.Forms.RadioButton radioButton_NewName;
        private System.Windows.Forms.Label label_NewName;
        private Common.Controls.TextBoxControl textBoxControl_NewName;
        private System.Windows.Forms.Label label3;
        private Common.Controls.TextBoxControl textBoxControl_Comment;
    }
}
