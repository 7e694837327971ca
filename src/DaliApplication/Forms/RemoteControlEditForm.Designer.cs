namespace DaliApplication.Forms
{
    partial class RemoteControlEditForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.label_User = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_User = new System.Windows.Forms.ComboBox();
            this.comboBox_Region = new System.Windows.Forms.ComboBox();
            this.baseListControl = new Common.Controls.BaseListControl();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_Up = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(251, 544);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 54);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // label_User
            // 
            this.label_User.Location = new System.Drawing.Point(20, 14);
            this.label_User.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_User.Name = "label_User";
            this.label_User.Size = new System.Drawing.Size(67, 28);
            this.label_User.TabIndex = 62;
            this.label_User.Text = "Profil";
            this.label_User.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 49);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 28);
            this.label1.TabIndex = 63;
            this.label1.Text = "Region";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_User
            // 
            this.comboBox_User.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_User.FormattingEnabled = true;
            this.comboBox_User.Location = new System.Drawing.Point(95, 15);
            this.comboBox_User.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox_User.Name = "comboBox_User";
            this.comboBox_User.Size = new System.Drawing.Size(160, 24);
            this.comboBox_User.TabIndex = 67;
            this.comboBox_User.SelectedIndexChanged += new System.EventHandler(this.comboBox_User_SelectedIndexChanged);
            // 
            // comboBox_Region
            // 
            this.comboBox_Region.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Region.FormattingEnabled = true;
            this.comboBox_Region.Location = new System.Drawing.Point(95, 52);
            this.comboBox_Region.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox_Region.Name = "comboBox_Region";
            this.comboBox_Region.Size = new System.Drawing.Size(160, 24);
            this.comboBox_Region.TabIndex = 68;
            this.comboBox_Region.SelectedIndexChanged += new System.EventHandler(this.comboBox_Region_SelectedIndexChanged);
            // 
            // baseListControl
            // 
            this.baseListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl.BlockGoAutoToTheFirstLine = true;
            this.baseListControl.DataItemList = dataItemDiscriptorList1;
            this.baseListControl.DiagnosticName = "LightSensorTest";
            this.baseListControl.DragEnabled = false;
            this.baseListControl.Element = null;
            this.baseListControl.FirstItemVisible = false;
            this.baseListControl.FixTextColor = false;
            this.baseListControl.IndexVisible = false;
            this.baseListControl.ListContextMenuStrip = null;
            this.baseListControl.Location = new System.Drawing.Point(16, 84);
            this.baseListControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.baseListControl.MenuVisible = false;
            this.baseListControl.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl.MultiSelect = false;
            this.baseListControl.Name = "baseListControl";
            this.baseListControl.SelectElement = null;
            this.baseListControl.Size = new System.Drawing.Size(532, 436);
            this.baseListControl.TabIndex = 64;
            this.baseListControl.TextColor = System.Drawing.Color.Black;
            this.baseListControl.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_OnSelectionChange);
            // 
            // btn_Down
            // 
            this.btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Down.Enabled = false;
            this.btn_Down.Image = global::DaliProfessional_v3.Properties.Resources.ArrowDown16;
            this.btn_Down.Location = new System.Drawing.Point(569, 135);
            this.btn_Down.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(92, 44);
            this.btn_Down.TabIndex = 66;
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_Up
            // 
            this.btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Up.Enabled = false;
            this.btn_Up.Image = global::DaliProfessional_v3.Properties.Resources.ArrowUp16;
            this.btn_Up.Location = new System.Drawing.Point(569, 84);
            this.btn_Up.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(92, 44);
            this.btn_Up.TabIndex = 65;
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // RemoteControlEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(677, 620);
            this.ControlBox = false;
            this.Controls.Add(this.comboBox_Region);
            this.Controls.Add(this.comboBox_User);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.btn_Up);
            this.Controls.Add(this.baseListControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_User);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteControlEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Control Order";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RemoteControlEditForm_FormClosed);
            this.Load += new System.EventHandler(this.DeviceSearchForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
