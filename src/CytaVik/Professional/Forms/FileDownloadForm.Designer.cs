namespace CytaVik.Professional.Forms
{
    partial class FileDownloadForm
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

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_ActiveProject = new System.Windows.Forms.RadioButton();
            this.radioButton_DeviceSearch = new System.Windows.Forms.RadioButton();
            this.radioButton_ProjectFiles = new System.Windows.Forms.RadioButton();
            this.radioButton_SpyFile = new System.Windows.Forms.RadioButton();
            this.radioButton_LogFile = new System.Windows.Forms.RadioButton();
            this.btn_Download = new System.Windows.Forms.Button();
            this.checkBox_SpyEnable = new Common.Controls.CheckBoxField();
            this.progressControl = new Common.Controls.ProgressControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(268, 432);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(102, 34);
            this.btn_Close.TabIndex = 34;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(5, 62);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(623, 320);
            this.listView.TabIndex = 40;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_ActiveProject);
            this.groupBox1.Controls.Add(this.radioButton_DeviceSearch);
            this.groupBox1.Controls.Add(this.radioButton_ProjectFiles);
            this.groupBox1.Controls.Add(this.radioButton_SpyFile);
            this.groupBox1.Controls.Add(this.radioButton_LogFile);
            this.groupBox1.Location = new System.Drawing.Point(5, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 53);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_ActiveProject
            // 
            this.radioButton_ActiveProject.AutoSize = true;
            this.radioButton_ActiveProject.Location = new System.Drawing.Point(432, 19);
            this.radioButton_ActiveProject.Name = "radioButton_ActiveProject";
            this.radioButton_ActiveProject.Size = new System.Drawing.Size(90, 17);
            this.radioButton_ActiveProject.TabIndex = 43;
            this.radioButton_ActiveProject.TabStop = true;
            this.radioButton_ActiveProject.Text = "Active project";
            this.radioButton_ActiveProject.UseVisualStyleBackColor = true;
            this.radioButton_ActiveProject.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_DeviceSearch
            // 
            this.radioButton_DeviceSearch.AutoSize = true;
            this.radioButton_DeviceSearch.Location = new System.Drawing.Point(323, 19);
            this.radioButton_DeviceSearch.Name = "radioButton_DeviceSearch";
            this.radioButton_DeviceSearch.Size = new System.Drawing.Size(94, 17);
            this.radioButton_DeviceSearch.TabIndex = 42;
            this.radioButton_DeviceSearch.TabStop = true;
            this.radioButton_DeviceSearch.Text = "Device search";
            this.radioButton_DeviceSearch.UseVisualStyleBackColor = true;
            this.radioButton_DeviceSearch.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_ProjectFiles
            // 
            this.radioButton_ProjectFiles.AutoSize = true;
            this.radioButton_ProjectFiles.Location = new System.Drawing.Point(193, 19);
            this.radioButton_ProjectFiles.Name = "radioButton_ProjectFiles";
            this.radioButton_ProjectFiles.Size = new System.Drawing.Size(112, 17);
            this.radioButton_ProjectFiles.TabIndex = 2;
            this.radioButton_ProjectFiles.TabStop = true;
            this.radioButton_ProjectFiles.Text = "Project file archive";
            this.radioButton_ProjectFiles.UseVisualStyleBackColor = true;
            this.radioButton_ProjectFiles.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_SpyFile
            // 
            this.radioButton_SpyFile.AutoSize = true;
            this.radioButton_SpyFile.Location = new System.Drawing.Point(105, 19);
            this.radioButton_SpyFile.Name = "radioButton_SpyFile";
            this.radioButton_SpyFile.Size = new System.Drawing.Size(64, 17);
            this.radioButton_SpyFile.TabIndex = 1;
            this.radioButton_SpyFile.TabStop = true;
            this.radioButton_SpyFile.Text = "Spy files";
            this.radioButton_SpyFile.UseVisualStyleBackColor = true;
            this.radioButton_SpyFile.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_LogFile
            // 
            this.radioButton_LogFile.AutoSize = true;
            this.radioButton_LogFile.Checked = true;
            this.radioButton_LogFile.Location = new System.Drawing.Point(7, 19);
            this.radioButton_LogFile.Name = "radioButton_LogFile";
            this.radioButton_LogFile.Size = new System.Drawing.Size(64, 17);
            this.radioButton_LogFile.TabIndex = 0;
            this.radioButton_LogFile.TabStop = true;
            this.radioButton_LogFile.Text = "Log files";
            this.radioButton_LogFile.UseVisualStyleBackColor = true;
            this.radioButton_LogFile.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // btn_Download
            // 
            this.btn_Download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Download.Enabled = false;
            this.btn_Download.Location = new System.Drawing.Point(5, 389);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(102, 34);
            this.btn_Download.TabIndex = 42;
            this.btn_Download.Text = "Download";
            this.btn_Download.UseVisualStyleBackColor = true;
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            // 
            // checkBox_SpyEnable
            // 
            this.checkBox_SpyEnable.AutoSize = true;
            this.checkBox_SpyEnable.CheckedSave = false;
            this.checkBox_SpyEnable.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_SpyEnable.EnabledSave = true;
            this.checkBox_SpyEnable.Location = new System.Drawing.Point(442, 396);
            this.checkBox_SpyEnable.Name = "checkBox_SpyEnable";
            this.checkBox_SpyEnable.Size = new System.Drawing.Size(186, 17);
            this.checkBox_SpyEnable.TabIndex = 47;
            this.checkBox_SpyEnable.Text = "Save DALI spy files on the device";
            this.checkBox_SpyEnable.UseVisualStyleBackColor = true;
            this.checkBox_SpyEnable.Visible = false;
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(122, 396);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(213, 19);
            this.progressControl.TabIndex = 48;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // FileDownloadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(648, 478);
            this.ControlBox = false;
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.checkBox_SpyEnable);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 480);
            this.Name = "FileDownloadForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File download";
            this.Load += new System.EventHandler(this.FileDownloadForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_DeviceSearch;
        private System.Windows.Forms.RadioButton radioButton_ProjectFiles;
        private System.Windows.Forms.RadioButton radioButton_SpyFile;
        private System.Windows.Forms.RadioButton radioButton_LogFile;
        private System.Windows.Forms.Button btn_Download;
        private System.Windows.Forms.RadioButton radioButton_ActiveProject;
        private Common.Controls.CheckBoxField checkBox_SpyEnable;
        private Common.Controls.ProgressControl progressControl;
    }
}
