using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    public class AboutPage_AboutSoftware : AboutPage_Base
    {
        private IContainer components;
        private Label label_AboutSoftwareUserName;
        private Label label_AboutSoftwareUserNameTitle;
        private Label label_AboutSoftwareWindowsVersion;
        private Label label_AboutSoftwareWindowsVersionTitle;
        private Label label_AboutSoftwareInstalledDotNetVersion;
        private Label label_AboutSoftwareInstalledDotNetVersionTitle;
        private PictureBox pic_AboutSoftwareCompany;
        private Label label_AboutSoftwareSoftwareVersion;
        private Label label_AboutSoftwareSoftwareVersionTitle;
        private Label label_AboutSoftwareCopyright;
        private Label label_AboutSoftwareCopyrightTitle;
        private Label label_AboutSoftwareHomepageTitle;
        private Label label_AboutSoftwareName;
        private LinkLabel label_AboutSoftwareHomepage;

        public Image Image
        {
            get
            {
                return pic_AboutSoftwareCompany.Image;
            }

            set
            {
                pic_AboutSoftwareCompany.Image = value;
            }
        }

        public AboutPage_AboutSoftware()
        {
            try
            {
                // Required to supportInitialize Windows Forms Designer -- Do not delete!
                InitializeComponent();
            }
            catch
            {
            }
        }

        private void AboutPage_AboutSoftware_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                string sHomepageSyrovio = string.Empty;

                RefreshAboutSoftwareData();

                // set form text
                Text = GetTabText();

                // setup texts
                label_AboutSoftwareCopyrightTitle.Text = Resource.GetString("IDS_Copyright");// "Copyright";
                label_AboutSoftwareSoftwareVersionTitle.Text = Resource.GetString("IDS_VersionSoftware");// "Software version";
                label_AboutSoftwareInstalledDotNetVersionTitle.Text = Resource.GetString("IDS_InstalledDotNetVersions");// "Installed .Net versions";
                label_AboutSoftwareWindowsVersionTitle.Text = Resource.GetString("IDS_WindowsVersion");// "Windows version";
                label_AboutSoftwareHomepageTitle.Text = Resource.GetString("IDS_Homepage");// "Homepage";
                sHomepageSyrovio = Resource.GetString("IDS_HomepageSyrovio");
                label_AboutSoftwareUserNameTitle.Text = Resource.GetString("IDS_UserName");// "Username";

                label_AboutSoftwareHomepage.Text = sHomepageSyrovio;
                label_AboutSoftwareHomepage.Links.Add(0, label_AboutSoftwareHomepage.Text.Length, label_AboutSoftwareHomepage.Text);

                try
                {
                    pic_AboutSoftwareCompany.Image = ((Image)Resource.GetBitmap("Calvarix", "LibrarySyrovio"));
                }
                catch { }
            }
            catch
            {
            }
        }

        public override string GetTabText()
        {
            return Resource.GetString("IDS_About");// "About";
        }

        /// <summary>
        /// start process with given name
        /// </summary>
        private void label_AboutSoftwareHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string target = e.Link.LinkData as string;
                startProcess(target);
            }
            catch
            {
            }
        }

        private void startProcess(string target)
        {
            try
            {
                System.Diagnostics.Process.Start(target);
            }
            catch (System.Exception ex)
            {
                string sMess = Resource.GetString("IDS_E_StartingProcess") + " " + target;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, ex, sMess);
            }
        }

        #region Private Method

        /// <summary>
        /// refresh all display datas
        /// </summary>
        public void RefreshAboutSoftwareData()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    TypeDlgAboutSoftwareUniData InvokeTarget = new TypeDlgAboutSoftwareUniData(DlgRefreshAboutSoftwareData);

                    this.Invoke(InvokeTarget);
                }
                catch { }
            }
            else
            {
                DlgRefreshAboutSoftwareData();

                return;
            }
        }

        /// <summary>
        /// refresh all display datas
        /// </summary>
        private void DlgRefreshAboutSoftwareData()
        {
            try
            {
                string sInstalledDotNetVersion = string.Empty;

                label_AboutSoftwareName.Text = string.Empty;
                label_AboutSoftwareCopyright.Text = "<" + Resource.GetString("IDS_Unknown") + ">";
                label_AboutSoftwareSoftwareVersion.Text = label_AboutSoftwareCopyright.Text;
                label_AboutSoftwareInstalledDotNetVersion.Text = label_AboutSoftwareCopyright.Text;

                // software name                
                label_AboutSoftwareName.Text = Application.ProductName;

                // copyright                
                label_AboutSoftwareCopyright.Text = Application.ProductName;

                // user name
                label_AboutSoftwareUserName.Text = System.Environment.UserName + " ( " + System.Environment.UserDomainName + ")";

                System.Reflection.Assembly entryAssembly = System.Reflection.Assembly.GetEntryAssembly();

                if (entryAssembly != null)
                {
                    // get the copyright from the product
                    string copyright = string.Empty;
                    object[] attributeCopyright = entryAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);

                    if (attributeCopyright != null
                        && attributeCopyright.Length > 0)
                    {
                        copyright = ((System.Reflection.AssemblyCopyrightAttribute)attributeCopyright[0]).Copyright;
                    }

                    if (false == string.IsNullOrEmpty(copyright))
                    {
                        label_AboutSoftwareCopyright.Text = copyright;
                    }
                }

                label_AboutSoftwareSoftwareVersion.Text = Version.GetProgVersion(true, true);

                sInstalledDotNetVersion = SystemUtil.GetAllInstalledDotNetVersions();
                if (0 < sInstalledDotNetVersion.Length)
                {
                    label_AboutSoftwareInstalledDotNetVersion.Text = sInstalledDotNetVersion;
                }

                label_AboutSoftwareWindowsVersion.Text = SystemUtil.GetWindowsVersion();
            }
            catch
            {
            }
        }

        #endregion Private Method

        #region nested type

        private delegate void TypeDlgAboutSoftwareUniData();

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.label_AboutSoftwareUserName = new System.Windows.Forms.Label();
            this.label_AboutSoftwareUserNameTitle = new System.Windows.Forms.Label();
            this.label_AboutSoftwareWindowsVersion = new System.Windows.Forms.Label();
            this.label_AboutSoftwareWindowsVersionTitle = new System.Windows.Forms.Label();
            this.label_AboutSoftwareInstalledDotNetVersion = new System.Windows.Forms.Label();
            this.label_AboutSoftwareInstalledDotNetVersionTitle = new System.Windows.Forms.Label();
            this.pic_AboutSoftwareCompany = new System.Windows.Forms.PictureBox();
            this.label_AboutSoftwareSoftwareVersion = new System.Windows.Forms.Label();
            this.label_AboutSoftwareSoftwareVersionTitle = new System.Windows.Forms.Label();
            this.label_AboutSoftwareCopyright = new System.Windows.Forms.Label();
            this.label_AboutSoftwareCopyrightTitle = new System.Windows.Forms.Label();
            this.label_AboutSoftwareHomepageTitle = new System.Windows.Forms.Label();
            this.label_AboutSoftwareName = new System.Windows.Forms.Label();
            this.label_AboutSoftwareHomepage = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AboutSoftwareCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // label_AboutSoftwareUserName
            // 
            this.label_AboutSoftwareUserName.AutoSize = true;
            this.label_AboutSoftwareUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareUserName.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareUserName.Location = new System.Drawing.Point(223, 215);
            this.label_AboutSoftwareUserName.Name = "label_AboutSoftwareUserName";
            this.label_AboutSoftwareUserName.Size = new System.Drawing.Size(20, 17);
            this.label_AboutSoftwareUserName.TabIndex = 54;
            this.label_AboutSoftwareUserName.Text = "xx";
            // 
            // label_AboutSoftwareUserNameTitle
            // 
            this.label_AboutSoftwareUserNameTitle.AutoSize = true;
            this.label_AboutSoftwareUserNameTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareUserNameTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareUserNameTitle.Location = new System.Drawing.Point(50, 215);
            this.label_AboutSoftwareUserNameTitle.Name = "label_AboutSoftwareUserNameTitle";
            this.label_AboutSoftwareUserNameTitle.Size = new System.Drawing.Size(81, 17);
            this.label_AboutSoftwareUserNameTitle.TabIndex = 53;
            this.label_AboutSoftwareUserNameTitle.Text = "Username";
            // 
            // label_AboutSoftwareWindowsVersion
            // 
            this.label_AboutSoftwareWindowsVersion.AutoSize = true;
            this.label_AboutSoftwareWindowsVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareWindowsVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareWindowsVersion.Location = new System.Drawing.Point(223, 171);
            this.label_AboutSoftwareWindowsVersion.Name = "label_AboutSoftwareWindowsVersion";
            this.label_AboutSoftwareWindowsVersion.Size = new System.Drawing.Size(20, 17);
            this.label_AboutSoftwareWindowsVersion.TabIndex = 52;
            this.label_AboutSoftwareWindowsVersion.Text = "xx";
            // 
            // label_AboutSoftwareWindowsVersionTitle
            // 
            this.label_AboutSoftwareWindowsVersionTitle.AutoSize = true;
            this.label_AboutSoftwareWindowsVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareWindowsVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareWindowsVersionTitle.Location = new System.Drawing.Point(50, 171);
            this.label_AboutSoftwareWindowsVersionTitle.Name = "label_AboutSoftwareWindowsVersionTitle";
            this.label_AboutSoftwareWindowsVersionTitle.Size = new System.Drawing.Size(129, 17);
            this.label_AboutSoftwareWindowsVersionTitle.TabIndex = 51;
            this.label_AboutSoftwareWindowsVersionTitle.Text = "Windows version";
            // 
            // label_AboutSoftwareInstalledDotNetVersion
            // 
            this.label_AboutSoftwareInstalledDotNetVersion.AutoSize = true;
            this.label_AboutSoftwareInstalledDotNetVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareInstalledDotNetVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareInstalledDotNetVersion.Location = new System.Drawing.Point(223, 193);
            this.label_AboutSoftwareInstalledDotNetVersion.Name = "label_AboutSoftwareInstalledDotNetVersion";
            this.label_AboutSoftwareInstalledDotNetVersion.Size = new System.Drawing.Size(20, 17);
            this.label_AboutSoftwareInstalledDotNetVersion.TabIndex = 50;
            this.label_AboutSoftwareInstalledDotNetVersion.Text = "xx";
            // 
            // label_AboutSoftwareInstalledDotNetVersionTitle
            // 
            this.label_AboutSoftwareInstalledDotNetVersionTitle.AutoSize = true;
            this.label_AboutSoftwareInstalledDotNetVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareInstalledDotNetVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareInstalledDotNetVersionTitle.Location = new System.Drawing.Point(50, 193);
            this.label_AboutSoftwareInstalledDotNetVersionTitle.Name = "label_AboutSoftwareInstalledDotNetVersionTitle";
            this.label_AboutSoftwareInstalledDotNetVersionTitle.Size = new System.Drawing.Size(170, 17);
            this.label_AboutSoftwareInstalledDotNetVersionTitle.TabIndex = 49;
            this.label_AboutSoftwareInstalledDotNetVersionTitle.Text = "Installed .Net versions";
            // 
            // pic_AboutSoftwareCompany
            // 
            this.pic_AboutSoftwareCompany.Location = new System.Drawing.Point(53, 27);
            this.pic_AboutSoftwareCompany.Name = "pic_AboutSoftwareCompany";
            this.pic_AboutSoftwareCompany.Size = new System.Drawing.Size(149, 50);
            this.pic_AboutSoftwareCompany.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_AboutSoftwareCompany.TabIndex = 48;
            this.pic_AboutSoftwareCompany.TabStop = false;
            // 
            // label_AboutSoftwareSoftwareVersion
            // 
            this.label_AboutSoftwareSoftwareVersion.AutoSize = true;
            this.label_AboutSoftwareSoftwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareSoftwareVersion.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareSoftwareVersion.Location = new System.Drawing.Point(223, 105);
            this.label_AboutSoftwareSoftwareVersion.Name = "label_AboutSoftwareSoftwareVersion";
            this.label_AboutSoftwareSoftwareVersion.Size = new System.Drawing.Size(20, 17);
            this.label_AboutSoftwareSoftwareVersion.TabIndex = 43;
            this.label_AboutSoftwareSoftwareVersion.Text = "xx";
            // 
            // label_AboutSoftwareSoftwareVersionTitle
            // 
            this.label_AboutSoftwareSoftwareVersionTitle.AutoSize = true;
            this.label_AboutSoftwareSoftwareVersionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareSoftwareVersionTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareSoftwareVersionTitle.Location = new System.Drawing.Point(50, 105);
            this.label_AboutSoftwareSoftwareVersionTitle.Name = "label_AboutSoftwareSoftwareVersionTitle";
            this.label_AboutSoftwareSoftwareVersionTitle.Size = new System.Drawing.Size(129, 17);
            this.label_AboutSoftwareSoftwareVersionTitle.TabIndex = 42;
            this.label_AboutSoftwareSoftwareVersionTitle.Text = "Software version";
            // 
            // label_AboutSoftwareCopyright
            // 
            this.label_AboutSoftwareCopyright.AutoSize = true;
            this.label_AboutSoftwareCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareCopyright.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareCopyright.Location = new System.Drawing.Point(223, 149);
            this.label_AboutSoftwareCopyright.Name = "label_AboutSoftwareCopyright";
            this.label_AboutSoftwareCopyright.Size = new System.Drawing.Size(20, 17);
            this.label_AboutSoftwareCopyright.TabIndex = 47;
            this.label_AboutSoftwareCopyright.Text = "xx";
            // 
            // label_AboutSoftwareCopyrightTitle
            // 
            this.label_AboutSoftwareCopyrightTitle.AutoSize = true;
            this.label_AboutSoftwareCopyrightTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareCopyrightTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareCopyrightTitle.Location = new System.Drawing.Point(50, 149);
            this.label_AboutSoftwareCopyrightTitle.Name = "label_AboutSoftwareCopyrightTitle";
            this.label_AboutSoftwareCopyrightTitle.Size = new System.Drawing.Size(77, 17);
            this.label_AboutSoftwareCopyrightTitle.TabIndex = 46;
            this.label_AboutSoftwareCopyrightTitle.Text = "Copyright";
            // 
            // label_AboutSoftwareHomepageTitle
            // 
            this.label_AboutSoftwareHomepageTitle.AutoSize = true;
            this.label_AboutSoftwareHomepageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareHomepageTitle.ForeColor = System.Drawing.Color.Black;
            this.label_AboutSoftwareHomepageTitle.Location = new System.Drawing.Point(50, 127);
            this.label_AboutSoftwareHomepageTitle.Name = "label_AboutSoftwareHomepageTitle";
            this.label_AboutSoftwareHomepageTitle.Size = new System.Drawing.Size(85, 17);
            this.label_AboutSoftwareHomepageTitle.TabIndex = 44;
            this.label_AboutSoftwareHomepageTitle.Text = "Homepage";
            // 
            // label_AboutSoftwareName
            // 
            this.label_AboutSoftwareName.Font = new System.Drawing.Font("Arial Black", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AboutSoftwareName.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label_AboutSoftwareName.Location = new System.Drawing.Point(219, 27);
            this.label_AboutSoftwareName.Name = "label_AboutSoftwareName";
            this.label_AboutSoftwareName.Size = new System.Drawing.Size(494, 50);
            this.label_AboutSoftwareName.TabIndex = 41;
            this.label_AboutSoftwareName.Text = "Name";
            this.label_AboutSoftwareName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AboutSoftwareHomepage
            // 
            this.label_AboutSoftwareHomepage.AutoSize = true;
            this.label_AboutSoftwareHomepage.Location = new System.Drawing.Point(223, 127);
            this.label_AboutSoftwareHomepage.Name = "label_AboutSoftwareHomepage";
            this.label_AboutSoftwareHomepage.Size = new System.Drawing.Size(102, 17);
            this.label_AboutSoftwareHomepage.TabIndex = 45;
            this.label_AboutSoftwareHomepage.TabStop = true;
            this.label_AboutSoftwareHomepage.Text = "SYROVIO GmbH";
            this.label_AboutSoftwareHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_AboutSoftwareHomepage_LinkClicked);
            // 
            // AboutPage_AboutSoftware
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_AboutSoftwareUserName);
            this.Controls.Add(this.label_AboutSoftwareUserNameTitle);
            this.Controls.Add(this.label_AboutSoftwareWindowsVersion);
            this.Controls.Add(this.label_AboutSoftwareWindowsVersionTitle);
            this.Controls.Add(this.label_AboutSoftwareInstalledDotNetVersion);
            this.Controls.Add(this.label_AboutSoftwareInstalledDotNetVersionTitle);
            this.Controls.Add(this.pic_AboutSoftwareCompany);
            this.Controls.Add(this.label_AboutSoftwareSoftwareVersion);
            this.Controls.Add(this.label_AboutSoftwareSoftwareVersionTitle);
            this.Controls.Add(this.label_AboutSoftwareCopyright);
            this.Controls.Add(this.label_AboutSoftwareCopyrightTitle);
            this.Controls.Add(this.label_AboutSoftwareHomepageTitle);
            this.Controls.Add(this.label_AboutSoftwareName);
            this.Controls.Add(this.label_AboutSoftwareHomepage);
            this.Name = "AboutPage_AboutSoftware";
            this.Size = new System.Drawing.Size(690, 373);
            this.Load += new System.EventHandler(this.AboutPage_AboutSoftware_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_AboutSoftwareCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
