/*
 * Fills an about page with details of the running application, the host system and an optional
 * DALI unit, and opens the homepage link when it is clicked. On Load the bold title labels get
 * their localized texts and the logo is loaded, and every Load or Enter (of the page or its
 * parent) calls RefreshAboutDaliUnitData. That method moves to the UI thread when needed, then
 * resets each value label to an "<Unknown>" placeholder and overwrites it wherever a real value
 * can be read. The unit and the firmware-format flag are set through write-only properties and
 * only show up on the next refresh.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
namespace Common.Controls
{
    ///***************************************************************************
    /// <summary>
    /// Page About DaliUnit
    /// </summary>
    //------------------------------------------------------------------------
    public partial class AboutPage_AboutDaliUnit : AboutPage_Base
    {
        #region Fields
        /// <summary>
        /// Parameterless delegate type used only to pass DlgRefreshAboutDaliUnitData to
        /// Control.Invoke.
        /// </summary>
        private delegate void TypeDlgAboutDaliUniData(); 
        /// <summary>
        /// Unit whose serial, hardware, GTIN, product and firmware values are shown; while null,
        /// those labels keep their placeholder.
        /// </summary>
        private DaliCommunication.DaliUnit_Base daliUnitAboutDaliUnit;
        #endregion
        #region public properties
        /// <summary>
        /// Write-only; the new unit is not shown until the next refresh, such as the next Enter.
        /// </summary>
        public DaliCommunication.DaliUnit_Base DaliUnitAboutDaliUnit{ set { daliUnitAboutDaliUnit = value; } }
        /// <summary>
        /// Chooses between the VersionShort and Version properties of the unit; defaults to false,
        /// so the long form is used.
        /// </summary>
        private bool useShortFirmwareVersion;
        ///***************************************************************************
        /// <summary>
        /// Zuweisung UseShortFirmwareVersion
        /// true  : die kurze Form der Firmwareversion von eDaliUnit anzeigen
        /// false : die lange Form der Firmwareversion von eDaliUnit anzeigen
        /// </summary>
        //------------------------------------------------------------------------
        public bool UseShortFirmwareVersion { set { useShortFirmwareVersion = value; } }
        #endregion

        /// <summary>
        /// Any exception from InitializeComponent is caught and ignored, so construction always
        /// completes.
        /// </summary>
        public AboutPage_AboutDaliUnit()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                //void
            }
        }

        #region Startup & Close
        ///***************************************************************************
        /// <summary>
        /// Afterstart
        /// </summary>
        //------------------------------------------------------------------------
        private void AboutPage_AboutDaliUnit_Load(object sender, EventArgs e)
        {
            try
            {
                string text = "";
                // Refreshes the value labels before the title texts below are localized.
                RefreshAboutDaliUnitData();
                //Text des Hauptfenster
                this.Text = GetTabText();
                label_AboutDaliUnitSerialTitle.Text = Resource.GetString("IDS_Serial");
                label_AboutDaliUnitHardwareTitle.Text = Resource.GetString("IDS_Hardware");
                label_AboutDaliUnitProductTitle.Text = Resource.GetString("IDS_Product");
                label_AboutDaliUnitCopyrightTitle.Text = Resource.GetString("IDS_Copyright");
                label_AboutDaliUnitSoftwareVersionTitle.Text = Resource.GetString("IDS_VersionSoftware");
                label_AboutDaliUnitFirmwareVersionTitle.Text = Resource.GetString("IDS_VersionFirmware");
                label_AboutDaliUnitInstalledDotNetVersionTitle.Text = Resource.GetString("IDS_InstalledDotNetVersions");
                label_AboutDaliUnitWindowsVersionTitle.Text = Resource.GetString("IDS_WindowsVersion");
                label_AboutDaliUnitHomepageTitle.Text = Resource.GetString("IDS_Homepage");
                // Loaded early but only written to the link label below, after the user-name
                // title.
                text = Resource.GetString("IDS_HomepageSyrovio");
                label_AboutDaliUnitUserNameTitle.Text = Resource.GetString("IDS_UserName");
                
                label_AboutDaliUnitHomepage.Text = text;
                // The link covers the whole text (start 0, length of the text), and its LinkData
                // is that same text, which the click handler later passes on as the process
                // target.
                label_AboutDaliUnitHomepage.Links.Add(0, label_AboutDaliUnitHomepage.Text.Length, label_AboutDaliUnitHomepage.Text);
                label_AboutDaliUnitGTIN_Title.Text = Resource.GetString("IDS_GTIN");

                try
                {
                    // Logo loading has its own try, so if the bitmap can't be loaded the picture
                    // stays empty and the remaining setup still runs.
                    pic_AboutDaliUnitCompany.Image = Resource.GetBitmap("Calvarix", "LibrarySyrovio");
                }
                catch { }

                if (this.Parent != null)
                {
                    // Entering the parent container also triggers a refresh, not just entering
                    // this page.
                    this.Parent.Enter += new EventHandler(AboutPage_AboutDaliUnit_Enter);
                }
            }
            catch
            {
                //void
            }
        }//AboutPage_AboutDaliUnit_Load
        #endregion
        #region Events
        ///***************************************************************************
        /// <summary>
        /// Verarbeitung beim clikken auf die Homepage
        /// </summary>
        //------------------------------------------------------------------------
        private void label_AboutDaliUnitHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //testen ob von dem angeklickten Objekt die LinkLabel-Methode verwendet wurde
            string target=e.Link.LinkData as string;
            //wenn es zutrifft dieser hier gezeigt wird, wir der Browser gestartet
            startProcess(target);
        }//label_AboutDaliUnitHomepage_LinkClicked
        #endregion

        #region public Methods
        /// <summary>
        /// Resource text that Load also copies into this.Text.
        /// </summary>
        public override string GetTabText()
        {
            return Resource.GetString("IDS_About");
        }
        #endregion

        #region private Methode
        private void startProcess(string target)
        {
            try
            {
                // Process.Start with a link target opens it through the shell, typically in the
                // default browser.
                Process.Start(target);
            }
            catch (Exception ex)
            {
                // The log message is the localized error text, a space and the target, stored with
                // the exception as an ERROR entry in the file log.
                string text = Resource.GetString("IDS_E_StartingProcess") + " " + target;
                //Fehler ziegen
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, ex, text);
            }
        }//startProcess
        ///***************************************************************************
        /// <summary>
        /// betroffene Objekte von Thread absichern
        /// </summary>
        //------------------------------------------------------------------------
        public void RefreshAboutDaliUnitData()
        {
            // Labels may only be changed on the thread that created the control, so calls from
            // other threads are sent there by a synchronous Invoke.
            if (this.InvokeRequired)
            {
                try
                {
                    TypeDlgAboutDaliUniData DelegateDialog = new TypeDlgAboutDaliUniData(DlgRefreshAboutDaliUnitData);
                    // Any exception from Invoke, including one raised while the handle doesn't
                    // exist yet, is dropped and this refresh is skipped.
                    this.Invoke(DelegateDialog, new object[] { });
                }
                catch
                {
                    //void
                }
            }
            else
            {
                DlgRefreshAboutDaliUnitData();
            }
        }//RefreshAboutDaliUnitData
        ///***************************************************************************
        /// <summary>
        /// Refresh, alle Objekte in der Seite Aktualisieren
        /// </summary>
        //------------------------------------------------------------------------
        private void DlgRefreshAboutDaliUnitData()
        {
            try
            {
                string text = "";
                // With a resource text of "Unknown" this gives "<Unknown>", which stays in any
                // label that no later step fills.
                string strUnknown = "<" + Resource.GetString("IDS_Unknown") + ">";
                // Cleared first so a failure before the next line leaves it empty rather than
                // showing stale text.
                label_AboutDaliUnitName.Text = "";
                label_AboutDaliUnitSerial.Text = strUnknown;
                label_AboutDaliUnitHardware.Text = strUnknown;
                label_AboutDaliUnitProduct.Text = strUnknown;
                label_AboutDaliUnitCopyright.Text = strUnknown;
                label_AboutDaliUnitSoftwareVersion.Text = strUnknown;
                label_AboutDaliUnitFirmwareVersion.Text = strUnknown;
                label_AboutDaliUnitInstalledDotNetVersion.Text = strUnknown;
                // The user-name and Windows labels are not reset here because both are always
                // assigned further down.
                label_AboutDaliUnitGTIN.Text = strUnknown;
                // Productname
                label_AboutDaliUnitName.Text = Application.ProductName;
                // Copyright
                label_AboutDaliUnitCopyright.Text = Application.ProductName;
                // UserName und UserDomain name
                label_AboutDaliUnitUserName.Text = System.Environment.UserName +
                    " ( " + System.Environment.UserDomainName + ")";
                // Copyrightstring zeigen
                Assembly myAssemlby = Assembly.GetEntryAssembly();
                if (myAssemlby != null)
                {
                    string strCopyright = "";
                    // Only the attribute declared on the entry assembly itself is read (inherit
                    // false), and the first one found is used.
                    object[] attributes = myAssemlby.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                    if (attributes != null && attributes.Length > 0)
                        strCopyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
                    if (!string.IsNullOrEmpty(strCopyright))
                        label_AboutDaliUnitCopyright.Text = strCopyright;
                }
                // Softwareversion
                label_AboutDaliUnitSoftwareVersion.Text = Application.ProductVersion;
                //
                if (daliUnitAboutDaliUnit != null)
                {
                    //Infos der DALI-Unit zeigen
                    if (daliUnitAboutDaliUnit.IsOnline())
                    {
                        // Seriennr. zeigen
                        if (daliUnitAboutDaliUnit.daliUnitProperties.serialNumber.Valid)
                        {
                            // Each device value is shown only when the unit reports it as Valid;
                            // otherwise the placeholder stays.
                            label_AboutDaliUnitSerial.Text = daliUnitAboutDaliUnit.daliUnitProperties.serialNumber.Text;
                        }
                        // Typ der Hardware zeigen, z.B: "eDALIUnit"
                        if (daliUnitAboutDaliUnit.daliUnitProperties.hardwareId.Valid)
                        {
                            // The hardware label shows the ProductTitle of the unit, while the
                            // check is made on hardwareId.
                            label_AboutDaliUnitHardware.Text = daliUnitAboutDaliUnit.daliUnitProperties.ProductTitle;
                        }
                        // GTIN der Hardware zeigen
                        if (daliUnitAboutDaliUnit.daliUnitProperties.gtin.Valid)
                        {
                            label_AboutDaliUnitGTIN.Text = daliUnitAboutDaliUnit.daliUnitProperties.gtin.Text;
                        }

                    }
                }

                // Unlike the block above, product and firmware are read without the online check,
                // so they can appear while the unit is offline.
                if (daliUnitAboutDaliUnit != null)
                {
                    // Firmwareproduct zeigen
                    if (daliUnitAboutDaliUnit.daliUnitProperties.productId.Valid)
                    {
                        // The raw productId value is cast to the Firmware.Product enum and turned
                        // into a display name.
                        label_AboutDaliUnitProduct.Text = DaliCommunication.Adapter.Firmware.GetNameProduct(
                            (DaliCommunication.Adapter.Firmware.Product)daliUnitAboutDaliUnit.daliUnitProperties.productId.Wert);
                    }
                    // Firmwareversion zeigen
                    if (useShortFirmwareVersion)
                    {// kurze Version zeigen
                        // An empty version string leaves the placeholder in place rather than
                        // showing a blank label.
                        if (daliUnitAboutDaliUnit.daliUnitProperties.VersionShort.Length > 0)
                        {
                            label_AboutDaliUnitFirmwareVersion.Text = daliUnitAboutDaliUnit.daliUnitProperties.VersionShort;
                        }
                    }
                    else
                    {// lange Version zeigen
                        if (daliUnitAboutDaliUnit.daliUnitProperties.Version.Length > 0)
                        {
                            label_AboutDaliUnitFirmwareVersion.Text = daliUnitAboutDaliUnit.daliUnitProperties.Version;
                        }
                    }
                }

                // Installed .Net Framework versions
                text = SystemUtil.GetAllInstalledDotNetVersions();
                // An empty result keeps the placeholder; the Windows version below is assigned
                // without such a check.
                if (text.Length > 0)
                {
                    label_AboutDaliUnitInstalledDotNetVersion.Text = text;
                }
                // Windows version
                label_AboutDaliUnitWindowsVersion.Text = SystemUtil.GetWindowsVersion();
                

            }
            catch
            {
                //void
            }
        }//DlgRefreshAboutDaliUnitData
        /// <summary>
        /// Attached both to this page's Enter and, from Load, to the parent's Enter, so focus
        /// moving into either refreshes the data.
        /// </summary>
        private void AboutPage_AboutDaliUnit_Enter(object sender, EventArgs e)
        {
            try
            {
                RefreshAboutDaliUnitData();
            }
            catch
            {
                //void
            }
        }//AboutPage_AboutDaliUnit_Enter
        #endregion
    }//AboutPage_AboutDaliUnit
}//Common.Controls
