namespace Common.Controls
{
    partial class AboutPage_AboutDaliUnit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_AboutDaliUnitUserName;
        private System.Windows.Forms.Label label_AboutDaliUnitUserNameTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitWindowsVersion;
        private System.Windows.Forms.Label label_AboutDaliUnitWindowsVersionTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitGTIN;
        private System.Windows.Forms.Label label_AboutDaliUnitGTIN_Title;
        private System.Windows.Forms.Label label_AboutDaliUnitInstalledDotNetVersion;
        private System.Windows.Forms.Label label_AboutDaliUnitInstalledDotNetVersionTitle;
        private System.Windows.Forms.PictureBox pic_AboutDaliUnitCompany;
        private System.Windows.Forms.Label label_AboutDaliUnitFirmwareVersion;
        private System.Windows.Forms.Label label_AboutDaliUnitFirmwareVersionTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitSoftwareVersion;
        private System.Windows.Forms.Label label_AboutDaliUnitSoftwareVersionTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitCopyright;
        private System.Windows.Forms.Label label_AboutDaliUnitCopyrightTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitHomepageTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitSerial;
        private System.Windows.Forms.Label label_AboutDaliUnitSerialTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitProduct;
        private System.Windows.Forms.Label label_AboutDaliUnitProductTitle;
        private System.Windows.Forms.Label label_AboutDaliUnitHardware;
        private System.Windows.Forms.Label label_AboutDaliUnitName;
        private System.Windows.Forms.LinkLabel label_AboutDaliUnitHomepage;
        private System.Windows.Forms.Label label_AboutDaliUnitHardwareTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.label_AboutDaliUnitUserName = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitUserNameTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitWindowsVersion = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitWindowsVersionTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitGTIN = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitGTIN_Title = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitInstalledDotNetVersion = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitInstalledDotNetVersionTitle = new System.Windows.Forms.Label();
            this.pic_AboutDaliUnitCompany = new System.Windows.Forms.PictureBox();
            this.label_AboutDaliUnitFirmwareVersion = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitFirmwareVersionTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitSoftwareVersion = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitSoftwareVersionTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitCopyright = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitCopyrightTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitHomepageTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitSerial = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitSerialTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitProduct = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitProductTitle = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitHardware = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitName = new System.Windows.Forms.Label();
            this.label_AboutDaliUnitHomepage = new System.Windows.Forms.LinkLabel();
            this.label_AboutDaliUnitHardwareTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AboutDaliUnitCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // label_AboutDaliUnitUserName
            // 
            this.label_AboutDaliUnitUserName.AutoSize = true;
            this.label_AboutDaliUnitUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitUserName.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitUserName.Location = new System.Drawing.Point(223, 325);
            this.label_AboutDaliUnitUserName.Name = "label_AboutDaliUnitUserName";
            this.label_AboutDaliUnitUserName.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitUserName.TabIndex = 64;
            this.label_AboutDaliUnitUserName.Text = "xx";
            // 
            // label_AboutDaliUnitUserNameTitle
            // 
            this.label_AboutDaliUnitUserNameTitle.AutoSize = true;
            this.label_AboutDaliUnitUserNameTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitUserNameTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitUserNameTitle.Location = new System.Drawing.Point(50, 325);
            this.label_AboutDaliUnitUserNameTitle.Name = "label_AboutDaliUnitUserNameTitle";
            this.label_AboutDaliUnitUserNameTitle.Size = new System.Drawing.Size(63, 13);
            this.label_AboutDaliUnitUserNameTitle.TabIndex = 63;
            this.label_AboutDaliUnitUserNameTitle.Text = "Username";
            // 
            // label_AboutDaliUnitWindowsVersion
            // 
            this.label_AboutDaliUnitWindowsVersion.AutoSize = true;
            this.label_AboutDaliUnitWindowsVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitWindowsVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitWindowsVersion.Location = new System.Drawing.Point(223, 281);
            this.label_AboutDaliUnitWindowsVersion.Name = "label_AboutDaliUnitWindowsVersion";
            this.label_AboutDaliUnitWindowsVersion.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitWindowsVersion.TabIndex = 62;
            this.label_AboutDaliUnitWindowsVersion.Text = "xx";
            // 
            // label_AboutDaliUnitWindowsVersionTitle
            // 
            this.label_AboutDaliUnitWindowsVersionTitle.AutoSize = true;
            this.label_AboutDaliUnitWindowsVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitWindowsVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitWindowsVersionTitle.Location = new System.Drawing.Point(50, 281);
            this.label_AboutDaliUnitWindowsVersionTitle.Name = "label_AboutDaliUnitWindowsVersionTitle";
            this.label_AboutDaliUnitWindowsVersionTitle.Size = new System.Drawing.Size(103, 13);
            this.label_AboutDaliUnitWindowsVersionTitle.TabIndex = 61;
            this.label_AboutDaliUnitWindowsVersionTitle.Text = "Windows version";
            // 
            // label_AboutDaliUnitGTIN
            // 
            this.label_AboutDaliUnitGTIN.AutoSize = true;
            this.label_AboutDaliUnitGTIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitGTIN.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitGTIN.Location = new System.Drawing.Point(223, 149);
            this.label_AboutDaliUnitGTIN.Name = "label_AboutDaliUnitGTIN";
            this.label_AboutDaliUnitGTIN.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitGTIN.TabIndex = 60;
            this.label_AboutDaliUnitGTIN.Text = "xx";
            // 
            // label_AboutDaliUnitGTIN_Title
            // 
            this.label_AboutDaliUnitGTIN_Title.AutoSize = true;
            this.label_AboutDaliUnitGTIN_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitGTIN_Title.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitGTIN_Title.Location = new System.Drawing.Point(50, 149);
            this.label_AboutDaliUnitGTIN_Title.Name = "label_AboutDaliUnitGTIN_Title";
            this.label_AboutDaliUnitGTIN_Title.Size = new System.Drawing.Size(37, 13);
            this.label_AboutDaliUnitGTIN_Title.TabIndex = 59;
            this.label_AboutDaliUnitGTIN_Title.Text = "GTIN";
            // 
            // label_AboutDaliUnitInstalledDotNetVersion
            // 
            this.label_AboutDaliUnitInstalledDotNetVersion.AutoSize = true;
            this.label_AboutDaliUnitInstalledDotNetVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitInstalledDotNetVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitInstalledDotNetVersion.Location = new System.Drawing.Point(223, 303);
            this.label_AboutDaliUnitInstalledDotNetVersion.Name = "label_AboutDaliUnitInstalledDotNetVersion";
            this.label_AboutDaliUnitInstalledDotNetVersion.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitInstalledDotNetVersion.TabIndex = 58;
            this.label_AboutDaliUnitInstalledDotNetVersion.Text = "xx";
            // 
            // label_AboutDaliUnitInstalledDotNetVersionTitle
            // 
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.AutoSize = true;
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.Location = new System.Drawing.Point(50, 303);
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.Name = "label_AboutDaliUnitInstalledDotNetVersionTitle";
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.Size = new System.Drawing.Size(134, 13);
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.TabIndex = 57;
            this.label_AboutDaliUnitInstalledDotNetVersionTitle.Text = "Installed .Net versions";
            // 
            // pic_AboutDaliUnitCompany
            // 
            this.pic_AboutDaliUnitCompany.Location = new System.Drawing.Point(53, 27);
            this.pic_AboutDaliUnitCompany.Name = "pic_AboutDaliUnitCompany";
            this.pic_AboutDaliUnitCompany.Size = new System.Drawing.Size(149, 50);
            this.pic_AboutDaliUnitCompany.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_AboutDaliUnitCompany.TabIndex = 56;
            this.pic_AboutDaliUnitCompany.TabStop = false;
            // 
            // label_AboutDaliUnitFirmwareVersion
            // 
            this.label_AboutDaliUnitFirmwareVersion.AutoSize = true;
            this.label_AboutDaliUnitFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitFirmwareVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitFirmwareVersion.Location = new System.Drawing.Point(223, 193);
            this.label_AboutDaliUnitFirmwareVersion.Name = "label_AboutDaliUnitFirmwareVersion";
            this.label_AboutDaliUnitFirmwareVersion.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitFirmwareVersion.TabIndex = 49;
            this.label_AboutDaliUnitFirmwareVersion.Text = "xx";
            // 
            // label_AboutDaliUnitFirmwareVersionTitle
            // 
            this.label_AboutDaliUnitFirmwareVersionTitle.AutoSize = true;
            this.label_AboutDaliUnitFirmwareVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitFirmwareVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitFirmwareVersionTitle.Location = new System.Drawing.Point(50, 193);
            this.label_AboutDaliUnitFirmwareVersionTitle.Name = "label_AboutDaliUnitFirmwareVersionTitle";
            this.label_AboutDaliUnitFirmwareVersionTitle.Size = new System.Drawing.Size(102, 13);
            this.label_AboutDaliUnitFirmwareVersionTitle.TabIndex = 48;
            this.label_AboutDaliUnitFirmwareVersionTitle.Text = "Firmware version";
            // 
            // label_AboutDaliUnitSoftwareVersion
            // 
            this.label_AboutDaliUnitSoftwareVersion.AutoSize = true;
            this.label_AboutDaliUnitSoftwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitSoftwareVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitSoftwareVersion.Location = new System.Drawing.Point(223, 105);
            this.label_AboutDaliUnitSoftwareVersion.Name = "label_AboutDaliUnitSoftwareVersion";
            this.label_AboutDaliUnitSoftwareVersion.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitSoftwareVersion.TabIndex = 43;
            this.label_AboutDaliUnitSoftwareVersion.Text = "xx";
            // 
            // label_AboutDaliUnitSoftwareVersionTitle
            // 
            this.label_AboutDaliUnitSoftwareVersionTitle.AutoSize = true;
            this.label_AboutDaliUnitSoftwareVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitSoftwareVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitSoftwareVersionTitle.Location = new System.Drawing.Point(50, 105);
            this.label_AboutDaliUnitSoftwareVersionTitle.Name = "label_AboutDaliUnitSoftwareVersionTitle";
            this.label_AboutDaliUnitSoftwareVersionTitle.Size = new System.Drawing.Size(102, 13);
            this.label_AboutDaliUnitSoftwareVersionTitle.TabIndex = 42;
            this.label_AboutDaliUnitSoftwareVersionTitle.Text = "Software version";
            // 
            // label_AboutDaliUnitCopyright
            // 
            this.label_AboutDaliUnitCopyright.AutoSize = true;
            this.label_AboutDaliUnitCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitCopyright.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitCopyright.Location = new System.Drawing.Point(223, 259);
            this.label_AboutDaliUnitCopyright.Name = "label_AboutDaliUnitCopyright";
            this.label_AboutDaliUnitCopyright.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitCopyright.TabIndex = 55;
            this.label_AboutDaliUnitCopyright.Text = "xx";
            // 
            // label_AboutDaliUnitCopyrightTitle
            // 
            this.label_AboutDaliUnitCopyrightTitle.AutoSize = true;
            this.label_AboutDaliUnitCopyrightTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitCopyrightTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitCopyrightTitle.Location = new System.Drawing.Point(50, 259);
            this.label_AboutDaliUnitCopyrightTitle.Name = "label_AboutDaliUnitCopyrightTitle";
            this.label_AboutDaliUnitCopyrightTitle.Size = new System.Drawing.Size(60, 13);
            this.label_AboutDaliUnitCopyrightTitle.TabIndex = 54;
            this.label_AboutDaliUnitCopyrightTitle.Text = "Copyright";
            // 
            // label_AboutDaliUnitHomepageTitle
            // 
            this.label_AboutDaliUnitHomepageTitle.AutoSize = true;
            this.label_AboutDaliUnitHomepageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitHomepageTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitHomepageTitle.Location = new System.Drawing.Point(50, 237);
            this.label_AboutDaliUnitHomepageTitle.Name = "label_AboutDaliUnitHomepageTitle";
            this.label_AboutDaliUnitHomepageTitle.Size = new System.Drawing.Size(67, 13);
            this.label_AboutDaliUnitHomepageTitle.TabIndex = 52;
            this.label_AboutDaliUnitHomepageTitle.Text = "Homepage";
            // 
            // label_AboutDaliUnitSerial
            // 
            this.label_AboutDaliUnitSerial.AutoSize = true;
            this.label_AboutDaliUnitSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitSerial.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitSerial.Location = new System.Drawing.Point(223, 215);
            this.label_AboutDaliUnitSerial.Name = "label_AboutDaliUnitSerial";
            this.label_AboutDaliUnitSerial.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitSerial.TabIndex = 51;
            this.label_AboutDaliUnitSerial.Text = "xx";
            // 
            // label_AboutDaliUnitSerialTitle
            // 
            this.label_AboutDaliUnitSerialTitle.AutoSize = true;
            this.label_AboutDaliUnitSerialTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitSerialTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitSerialTitle.Location = new System.Drawing.Point(50, 215);
            this.label_AboutDaliUnitSerialTitle.Name = "label_AboutDaliUnitSerialTitle";
            this.label_AboutDaliUnitSerialTitle.Size = new System.Drawing.Size(39, 13);
            this.label_AboutDaliUnitSerialTitle.TabIndex = 50;
            this.label_AboutDaliUnitSerialTitle.Text = "Serial";
            // 
            // label_AboutDaliUnitProduct
            // 
            this.label_AboutDaliUnitProduct.AutoSize = true;
            this.label_AboutDaliUnitProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitProduct.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitProduct.Location = new System.Drawing.Point(223, 127);
            this.label_AboutDaliUnitProduct.Name = "label_AboutDaliUnitProduct";
            this.label_AboutDaliUnitProduct.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitProduct.TabIndex = 45;
            this.label_AboutDaliUnitProduct.Text = "xx";
            // 
            // label_AboutDaliUnitProductTitle
            // 
            this.label_AboutDaliUnitProductTitle.AutoSize = true;
            this.label_AboutDaliUnitProductTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitProductTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitProductTitle.Location = new System.Drawing.Point(50, 127);
            this.label_AboutDaliUnitProductTitle.Name = "label_AboutDaliUnitProductTitle";
            this.label_AboutDaliUnitProductTitle.Size = new System.Drawing.Size(51, 13);
            this.label_AboutDaliUnitProductTitle.TabIndex = 44;
            this.label_AboutDaliUnitProductTitle.Text = "Product";
            // 
            // label_AboutDaliUnitHardware
            // 
            this.label_AboutDaliUnitHardware.AutoSize = true;
            this.label_AboutDaliUnitHardware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitHardware.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitHardware.Location = new System.Drawing.Point(223, 171);
            this.label_AboutDaliUnitHardware.Name = "label_AboutDaliUnitHardware";
            this.label_AboutDaliUnitHardware.Size = new System.Drawing.Size(17, 13);
            this.label_AboutDaliUnitHardware.TabIndex = 47;
            this.label_AboutDaliUnitHardware.Text = "xx";
            // 
            // label_AboutDaliUnitName
            // 
            this.label_AboutDaliUnitName.Font = new System.Drawing.Font("Arial Black", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitName.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_AboutDaliUnitName.Location = new System.Drawing.Point(219, 27);
            this.label_AboutDaliUnitName.Name = "label_AboutDaliUnitName";
            this.label_AboutDaliUnitName.Size = new System.Drawing.Size(494, 50);
            this.label_AboutDaliUnitName.TabIndex = 41;
            this.label_AboutDaliUnitName.Text = "DALI Professional";
            this.label_AboutDaliUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AboutDaliUnitHomepage
            // 
            this.label_AboutDaliUnitHomepage.AutoSize = true;
            this.label_AboutDaliUnitHomepage.Location = new System.Drawing.Point(223, 237);
            this.label_AboutDaliUnitHomepage.Name = "label_AboutDaliUnitHomepage";
            this.label_AboutDaliUnitHomepage.Size = new System.Drawing.Size(55, 13);
            this.label_AboutDaliUnitHomepage.TabIndex = 53;
            this.label_AboutDaliUnitHomepage.TabStop = true;
            this.label_AboutDaliUnitHomepage.Text = "Example Lighting";
            this.label_AboutDaliUnitHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_AboutDaliUnitHomepage_LinkClicked);
            // 
            // label_AboutDaliUnitHardwareTitle
            // 
            this.label_AboutDaliUnitHardwareTitle.AutoSize = true;
            this.label_AboutDaliUnitHardwareTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutDaliUnitHardwareTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutDaliUnitHardwareTitle.Location = new System.Drawing.Point(50, 171);
            this.label_AboutDaliUnitHardwareTitle.Name = "label_AboutDaliUnitHardwareTitle";
            this.label_AboutDaliUnitHardwareTitle.Size = new System.Drawing.Size(61, 13);
            this.label_AboutDaliUnitHardwareTitle.TabIndex = 46;
            this.label_AboutDaliUnitHardwareTitle.Text = "Hardware";
            // 
            // AboutPage_AboutDaliUnit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_AboutDaliUnitUserName);
            this.Controls.Add(this.label_AboutDaliUnitUserNameTitle);
            this.Controls.Add(this.label_AboutDaliUnitWindowsVersion);
            this.Controls.Add(this.label_AboutDaliUnitWindowsVersionTitle);
            this.Controls.Add(this.label_AboutDaliUnitGTIN);
            this.Controls.Add(this.label_AboutDaliUnitGTIN_Title);
            this.Controls.Add(this.label_AboutDaliUnitInstalledDotNetVersion);
            this.Controls.Add(this.label_AboutDaliUnitInstalledDotNetVersionTitle);
            this.Controls.Add(this.pic_AboutDaliUnitCompany);
            this.Controls.Add(this.label_AboutDaliUnitFirmwareVersion);
            this.Controls.Add(this.label_AboutDaliUnitFirmwareVersionTitle);
            this.Controls.Add(this.label_AboutDaliUnitSoftwareVersion);
            this.Controls.Add(this.label_AboutDaliUnitSoftwareVersionTitle);
            this.Controls.Add(this.label_AboutDaliUnitCopyright);
            this.Controls.Add(this.label_AboutDaliUnitCopyrightTitle);
            this.Controls.Add(this.label_AboutDaliUnitHomepageTitle);
            this.Controls.Add(this.label_AboutDaliUnitSerial);
            this.Controls.Add(this.label_AboutDaliUnitSerialTitle);
            this.Controls.Add(this.label_AboutDaliUnitProduct);
            this.Controls.Add(this.label_AboutDaliUnitProductTitle);
            this.Controls.Add(this.label_AboutDaliUnitHardware);
            this.Controls.Add(this.label_AboutDaliUnitName);
            this.Controls.Add(this.label_AboutDaliUnitHomepage);
            this.Controls.Add(this.label_AboutDaliUnitHardwareTitle);
            this.Name = "AboutPage_AboutDaliUnit";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_AboutDaliUnit_Load);
            this.Enter += new System.EventHandler(this.AboutPage_AboutDaliUnit_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.pic_AboutDaliUnitCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
