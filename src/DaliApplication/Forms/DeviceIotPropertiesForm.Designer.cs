namespace DaliApplication.Forms
{
    partial class DeviceIotPropertiesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Common.Controls.ProgressControl progressControl;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listView_DeviceData = new System.Windows.Forms.ListView();
            this.listView_properties = new System.Windows.Forms.ListView();
            this.listView2 = new System.Windows.Forms.ListView();
            this.btn_GetValue = new System.Windows.Forms.Button();
            this.textBox_ActualValue = new System.Windows.Forms.TextBox();
            this.progressControl = new Common.Controls.ProgressControl();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(674, 638);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 17);
            this.label1.TabIndex = 47;
            this.label1.Text = "Device data:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 263);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 17);
            this.label2.TabIndex = 48;
            this.label2.Text = "Properties:";
            // 
            // listView_DeviceData
            // 
            this.listView_DeviceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_DeviceData.FullRowSelect = true;
            this.listView_DeviceData.HideSelection = false;
            this.listView_DeviceData.Location = new System.Drawing.Point(15, 61);
            this.listView_DeviceData.Margin = new System.Windows.Forms.Padding(4);
            this.listView_DeviceData.Name = "listView_DeviceData";
            this.listView_DeviceData.Size = new System.Drawing.Size(779, 186);
            this.listView_DeviceData.TabIndex = 50;
            this.listView_DeviceData.UseCompatibleStateImageBehavior = false;
            this.listView_DeviceData.View = System.Windows.Forms.View.Details;
            // 
            // listView_properties
            // 
            this.listView_properties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listView_properties.FullRowSelect = true;
            this.listView_properties.HideSelection = false;
            this.listView_properties.Location = new System.Drawing.Point(15, 284);
            this.listView_properties.Margin = new System.Windows.Forms.Padding(4);
            this.listView_properties.Name = "listView_properties";
            this.listView_properties.Size = new System.Drawing.Size(258, 302);
            this.listView_properties.TabIndex = 51;
            this.listView_properties.UseCompatibleStateImageBehavior = false;
            this.listView_properties.View = System.Windows.Forms.View.Details;
            this.listView_properties.Click += new System.EventHandler(this.listView_properties_Click);
            // 
            // listView2
            // 
            this.listView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView2.FullRowSelect = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(281, 284);
            this.listView2.Margin = new System.Windows.Forms.Padding(4);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(514, 304);
            this.listView2.TabIndex = 52;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // btn_GetValue
            // 
            this.btn_GetValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_GetValue.Image = global::DaliProfessional_v3.Properties.Resources.Compare5;
            this.btn_GetValue.Location = new System.Drawing.Point(237, 594);
            this.btn_GetValue.Margin = new System.Windows.Forms.Padding(4);
            this.btn_GetValue.Name = "btn_GetValue";
            this.btn_GetValue.Size = new System.Drawing.Size(36, 23);
            this.btn_GetValue.TabIndex = 53;
            this.btn_GetValue.UseVisualStyleBackColor = true;
            this.btn_GetValue.Click += new System.EventHandler(this.btn_GetValue_Click);
            // 
            // textBox_ActualValue
            // 
            this.textBox_ActualValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ActualValue.Location = new System.Drawing.Point(281, 595);
            this.textBox_ActualValue.Name = "textBox_ActualValue";
            this.textBox_ActualValue.Size = new System.Drawing.Size(514, 22);
            this.textBox_ActualValue.TabIndex = 54;
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(12, 12);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(533, 20);
            this.progressControl.TabIndex = 40;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // DeviceIotPropertiesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(807, 697);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_ActualValue);
            this.Controls.Add(this.btn_GetValue);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.listView_properties);
            this.Controls.Add(this.listView_DeviceData);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceIotPropertiesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device IoT Properties";
            this.Load += new System.EventHandler(this.DeviceIotPropertiesForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView_DeviceData;
        private System.Windows.Forms.ListView listView_properties;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.Button btn_GetValue;
        private System.Windows.Forms.TextBox textBox_ActualValue;
    }
}
