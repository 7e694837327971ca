namespace Common.Controls
{
    partial class AboutPage_FirmwareUpdate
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textOutControl_Update = new Common.Controls.TextOutControl();
            this.progressBar_Update = new System.Windows.Forms.ProgressBar();
            this.label_UpdateSize = new System.Windows.Forms.Label();
            this.textBox_UpdateSize = new System.Windows.Forms.TextBox();
            this.textBox_UpdateProduct = new System.Windows.Forms.TextBox();
            this.textBox_UpdateHardware = new System.Windows.Forms.TextBox();
            this.textBox_UpdateDate = new System.Windows.Forms.TextBox();
            this.textBox_UpdateVersion = new System.Windows.Forms.TextBox();
            this.textBox_UpdateFilename = new System.Windows.Forms.TextBox();
            this.label_UpdateProduct = new System.Windows.Forms.Label();
            this.label_UpdateHardware = new System.Windows.Forms.Label();
            this.button_Update = new System.Windows.Forms.Button();
            this.label_UpdateDate = new System.Windows.Forms.Label();
            this.Label_UpdateVersion = new System.Windows.Forms.Label();
            this.button_UpdateBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textOutControl_Update
            // 
            this.textOutControl_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl_Update.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl_Update.ClearByClick = true;
            this.textOutControl_Update.Location = new System.Drawing.Point(21, 193);
            this.textOutControl_Update.MaxCharakter = 32000;
            this.textOutControl_Update.Name = "textOutControl_Update";
            this.textOutControl_Update.Size = new System.Drawing.Size(652, 94);
            this.textOutControl_Update.TabIndex = 31;
            // 
            // progressBar_Update
            // 
            this.progressBar_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_Update.Location = new System.Drawing.Point(21, 164);
            this.progressBar_Update.Name = "progressBar_Update";
            this.progressBar_Update.Size = new System.Drawing.Size(652, 23);
            this.progressBar_Update.TabIndex = 30;
            // 
            // label_UpdateSize
            // 
            this.label_UpdateSize.AutoSize = true;
            this.label_UpdateSize.Location = new System.Drawing.Point(18, 95);
            this.label_UpdateSize.Name = "label_UpdateSize";
            this.label_UpdateSize.Size = new System.Drawing.Size(62, 13);
            this.label_UpdateSize.TabIndex = 23;
            this.label_UpdateSize.Text = "Size (Bytes)";
            // 
            // textBox_UpdateSize
            // 
            this.textBox_UpdateSize.Location = new System.Drawing.Point(109, 92);
            this.textBox_UpdateSize.Name = "textBox_UpdateSize";
            this.textBox_UpdateSize.ReadOnly = true;
            this.textBox_UpdateSize.Size = new System.Drawing.Size(270, 20);
            this.textBox_UpdateSize.TabIndex = 24;
            // 
            // textBox_UpdateProduct
            // 
            this.textBox_UpdateProduct.Location = new System.Drawing.Point(478, 66);
            this.textBox_UpdateProduct.Name = "textBox_UpdateProduct";
            this.textBox_UpdateProduct.ReadOnly = true;
            this.textBox_UpdateProduct.Size = new System.Drawing.Size(195, 20);
            this.textBox_UpdateProduct.TabIndex = 28;
            // 
            // textBox_UpdateHardware
            // 
            this.textBox_UpdateHardware.Location = new System.Drawing.Point(109, 66);
            this.textBox_UpdateHardware.Name = "textBox_UpdateHardware";
            this.textBox_UpdateHardware.ReadOnly = true;
            this.textBox_UpdateHardware.Size = new System.Drawing.Size(270, 20);
            this.textBox_UpdateHardware.TabIndex = 26;
            // 
            // textBox_UpdateDate
            // 
            this.textBox_UpdateDate.Location = new System.Drawing.Point(478, 40);
            this.textBox_UpdateDate.Name = "textBox_UpdateDate";
            this.textBox_UpdateDate.ReadOnly = true;
            this.textBox_UpdateDate.Size = new System.Drawing.Size(195, 20);
            this.textBox_UpdateDate.TabIndex = 22;
            // 
            // textBox_UpdateVersion
            // 
            this.textBox_UpdateVersion.Location = new System.Drawing.Point(109, 40);
            this.textBox_UpdateVersion.Name = "textBox_UpdateVersion";
            this.textBox_UpdateVersion.ReadOnly = true;
            this.textBox_UpdateVersion.Size = new System.Drawing.Size(270, 20);
            this.textBox_UpdateVersion.TabIndex = 20;
            // 
            // textBox_UpdateFilename
            // 
            this.textBox_UpdateFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_UpdateFilename.Location = new System.Drawing.Point(21, 14);
            this.textBox_UpdateFilename.Name = "textBox_UpdateFilename";
            this.textBox_UpdateFilename.ReadOnly = true;
            this.textBox_UpdateFilename.Size = new System.Drawing.Size(532, 20);
            this.textBox_UpdateFilename.TabIndex = 17;
            // 
            // label_UpdateProduct
            // 
            this.label_UpdateProduct.AutoSize = true;
            this.label_UpdateProduct.Location = new System.Drawing.Point(402, 69);
            this.label_UpdateProduct.Name = "label_UpdateProduct";
            this.label_UpdateProduct.Size = new System.Drawing.Size(44, 13);
            this.label_UpdateProduct.TabIndex = 27;
            this.label_UpdateProduct.Text = "Product";
            // 
            // label_UpdateHardware
            // 
            this.label_UpdateHardware.AutoSize = true;
            this.label_UpdateHardware.Location = new System.Drawing.Point(18, 69);
            this.label_UpdateHardware.Name = "label_UpdateHardware";
            this.label_UpdateHardware.Size = new System.Drawing.Size(53, 13);
            this.label_UpdateHardware.TabIndex = 25;
            this.label_UpdateHardware.Text = "Hardware";
            // 
            // button_Update
            // 
            this.button_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Update.Location = new System.Drawing.Point(19, 121);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(654, 23);
            this.button_Update.TabIndex = 29;
            this.button_Update.Text = "Update";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // label_UpdateDate
            // 
            this.label_UpdateDate.AutoSize = true;
            this.label_UpdateDate.Location = new System.Drawing.Point(402, 43);
            this.label_UpdateDate.Name = "label_UpdateDate";
            this.label_UpdateDate.Size = new System.Drawing.Size(30, 13);
            this.label_UpdateDate.TabIndex = 21;
            this.label_UpdateDate.Text = "Date";
            // 
            // Label_UpdateVersion
            // 
            this.Label_UpdateVersion.AutoSize = true;
            this.Label_UpdateVersion.Location = new System.Drawing.Point(18, 43);
            this.Label_UpdateVersion.Name = "Label_UpdateVersion";
            this.Label_UpdateVersion.Size = new System.Drawing.Size(42, 13);
            this.Label_UpdateVersion.TabIndex = 19;
            this.Label_UpdateVersion.Text = "Version";
            // 
            // button_UpdateBrowse
            // 
            this.button_UpdateBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_UpdateBrowse.Location = new System.Drawing.Point(559, 12);
            this.button_UpdateBrowse.Name = "button_UpdateBrowse";
            this.button_UpdateBrowse.Size = new System.Drawing.Size(114, 23);
            this.button_UpdateBrowse.TabIndex = 18;
            this.button_UpdateBrowse.Text = "Browse";
            this.button_UpdateBrowse.UseVisualStyleBackColor = true;
            this.button_UpdateBrowse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // AboutPage_FirmwareUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textOutControl_Update);
            this.Controls.Add(this.progressBar_Update);
            this.Controls.Add(this.label_UpdateSize);
            this.Controls.Add(this.textBox_UpdateSize);
            this.Controls.Add(this.textBox_UpdateProduct);
            this.Controls.Add(this.textBox_UpdateHardware);
            this.Controls.Add(this.textBox_UpdateDate);
            this.Controls.Add(this.textBox_UpdateVersion);
            this.Controls.Add(this.textBox_UpdateFilename);
            this.Controls.Add(this.label_UpdateProduct);
            this.Controls.Add(this.label_UpdateHardware);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.label_UpdateDate);
            this.Controls.Add(this.Label_UpdateVersion);
            this.Controls.Add(this.button_UpdateBrowse);
            this.Name = "AboutPage_FirmwareUpdate";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_FirmwareUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ValidByte spyMode = new ValidByte();
        private string fileUpdate = string.Empty;
        private string controllerPassword = string.Empty;
        private bool firmwareUpdateToDo = true;
        private string directoryOfwUpdate = string.Empty;
        private string directoryOfwu = string.Empty;
        private string directoryBinUpdate = string.Empty;
        private string GTIN = string.Empty;
        private string serial = string.Empty;
        private bool writeUpdateInfo = false;
        private int passwordRetryCount = 0;
        private System.Collections.Generic.List<string> deviceList = new System.Collections.Generic.List<string>();
        public void AddFirmwareUpdateDevice(string parDevice)
        {
            try
            {
                if (!deviceList.Contains(parDevice))
                {
                    deviceList.Add(parDevice);
                }
            }
            catch { }
        }

        private DaliCommunication.DaliUnit_Base daliUnitFirmwareUpdate = null;
        public DaliCommunication.DaliUnit_Base DaliUnitFirmwareUpdate
        {
            set
            {
                daliUnitFirmwareUpdate = value;
            }
        }

        public string ControllerPassword
        { set { controllerPassword = value; } }
        public string DirectoryOfwUpdate
        {
            get { return directoryOfwUpdate; }
            set { directoryOfwUpdate = value; }
        }
        public string DirectoryOfwu
        {
            get { return directoryOfwu; }
            set { directoryOfwu = value; }
        }
        public bool WriteUpdateInfo
        {
            get { return writeUpdateInfo; }
            set { writeUpdateInfo = value; }
        }
        public string DirectoryBinUpdate
        {
            get { return directoryBinUpdate; }
            set { directoryBinUpdate = value; }
        }

        private System.Windows.Forms.Label label_UpdateSize;
        private System.Windows.Forms.TextBox textBox_UpdateSize;
        private System.Windows.Forms.TextBox textBox_UpdateProduct;
        private System.Windows.Forms.TextBox textBox_UpdateHardware;
        private System.Windows.Forms.TextBox textBox_UpdateDate;
        private System.Windows.Forms.TextBox textBox_UpdateVersion;
        private System.Windows.Forms.TextBox textBox_UpdateFilename;
        private System.Windows.Forms.Label label_UpdateProduct;
        private System.Windows.Forms.Label label_UpdateHardware;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Label label_UpdateDate;
        private System.Windows.Forms.Label Label_UpdateVersion;
        private System.Windows.Forms.Button button_UpdateBrowse;
        private TextOutControl textOutControl_Update;
        private System.Windows.Forms.ProgressBar progressBar_Update;

    }
}
