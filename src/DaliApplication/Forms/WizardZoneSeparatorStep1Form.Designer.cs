namespace DaliApplication.Forms
{
    partial class WizardZoneSeparatorStep1Form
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.comboBox_Door_1 = new System.Windows.Forms.ComboBox();
            this.label_Door_1 = new System.Windows.Forms.Label();
            this.label_Door_2 = new System.Windows.Forms.Label();
            this.comboBox_Door_2 = new System.Windows.Forms.ComboBox();
            this.label_Door_3 = new System.Windows.Forms.Label();
            this.comboBox_Door_3 = new System.Windows.Forms.ComboBox();
            this.comboBox_DoorSize = new System.Windows.Forms.ComboBox();
            this.label_NumberOfDoors = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(258, 195);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(104, 32);
            this.btn_Cancel.TabIndex = 35;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(12, 195);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(104, 32);
            this.btn_Ok.TabIndex = 34;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // comboBox_Door_1
            // 
            this.comboBox_Door_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Door_1.FormattingEnabled = true;
            this.comboBox_Door_1.Location = new System.Drawing.Point(122, 60);
            this.comboBox_Door_1.Name = "comboBox_Door_1";
            this.comboBox_Door_1.Size = new System.Drawing.Size(157, 21);
            this.comboBox_Door_1.TabIndex = 36;
            this.comboBox_Door_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Door_1_SelectedIndexChanged);
            // 
            // label_Door_1
            // 
            this.label_Door_1.Location = new System.Drawing.Point(16, 60);
            this.label_Door_1.Name = "label_Door_1";
            this.label_Door_1.Size = new System.Drawing.Size(100, 21);
            this.label_Door_1.TabIndex = 37;
            this.label_Door_1.Text = "Switch door 1:";
            this.label_Door_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Door_2
            // 
            this.label_Door_2.Location = new System.Drawing.Point(16, 99);
            this.label_Door_2.Name = "label_Door_2";
            this.label_Door_2.Size = new System.Drawing.Size(100, 21);
            this.label_Door_2.TabIndex = 39;
            this.label_Door_2.Text = "Switch door 2:";
            this.label_Door_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Door_2
            // 
            this.comboBox_Door_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Door_2.FormattingEnabled = true;
            this.comboBox_Door_2.Location = new System.Drawing.Point(122, 99);
            this.comboBox_Door_2.Name = "comboBox_Door_2";
            this.comboBox_Door_2.Size = new System.Drawing.Size(157, 21);
            this.comboBox_Door_2.TabIndex = 38;
            this.comboBox_Door_2.SelectedIndexChanged += new System.EventHandler(this.comboBox_Door_2_SelectedIndexChanged);
            // 
            // label_Door_3
            // 
            this.label_Door_3.Location = new System.Drawing.Point(16, 139);
            this.label_Door_3.Name = "label_Door_3";
            this.label_Door_3.Size = new System.Drawing.Size(100, 21);
            this.label_Door_3.TabIndex = 41;
            this.label_Door_3.Text = "Switch door 3:";
            this.label_Door_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Door_3
            // 
            this.comboBox_Door_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Door_3.FormattingEnabled = true;
            this.comboBox_Door_3.Location = new System.Drawing.Point(122, 139);
            this.comboBox_Door_3.Name = "comboBox_Door_3";
            this.comboBox_Door_3.Size = new System.Drawing.Size(157, 21);
            this.comboBox_Door_3.TabIndex = 40;
            this.comboBox_Door_3.SelectedIndexChanged += new System.EventHandler(this.comboBox_Door_3_SelectedIndexChanged);
            // 
            // comboBox_DoorSize
            // 
            this.comboBox_DoorSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DoorSize.FormattingEnabled = true;
            this.comboBox_DoorSize.Location = new System.Drawing.Point(122, 24);
            this.comboBox_DoorSize.Name = "comboBox_DoorSize";
            this.comboBox_DoorSize.Size = new System.Drawing.Size(121, 21);
            this.comboBox_DoorSize.TabIndex = 42;
            this.comboBox_DoorSize.SelectedIndexChanged += new System.EventHandler(this.comboBox_DoorSize_SelectedIndexChanged);
            // 
            // label_NumberOfDoors
            // 
            this.label_NumberOfDoors.Location = new System.Drawing.Point(16, 24);
            this.label_NumberOfDoors.Name = "label_NumberOfDoors";
            this.label_NumberOfDoors.Size = new System.Drawing.Size(100, 21);
            this.label_NumberOfDoors.TabIndex = 43;
            this.label_NumberOfDoors.Text = "Number off doors:";
            this.label_NumberOfDoors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WizardZoneSeparatorStep1Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(374, 239);
            this.ControlBox = false;
            this.Controls.Add(this.label_NumberOfDoors);
            this.Controls.Add(this.comboBox_DoorSize);
            this.Controls.Add(this.label_Door_3);
            this.Controls.Add(this.comboBox_Door_3);
            this.Controls.Add(this.label_Door_2);
            this.Controls.Add(this.comboBox_Door_2);
            this.Controls.Add(this.label_Door_1);
            this.Controls.Add(this.comboBox_Door_1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardZoneSeparatorStep1Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zone separator wizard";
            this.Load += new System.EventHandler(this.WizardZoneSeparatorStep1Form_Load);
            this.Shown += new System.EventHandler(this.WizardZoneSeparatorStep1Form_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.ComboBox comboBox_Door_1;
        private System.Windows.Forms.Label label_Door_1;
        private System.Windows.Forms.Label label_Door_2;
        private System.Windows.Forms.ComboBox comboBox_Door_2;
        private System.Windows.Forms.Label label_Door_3;
        private System.Windows.Forms.ComboBox comboBox_Door_3;
        private System.Windows.Forms.ComboBox comboBox_DoorSize;
        private System.Windows.Forms.Label label_NumberOfDoors;
    }
}
