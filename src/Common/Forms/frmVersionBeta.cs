/*
 * Shows the beta notice when the form loads: four resource texts joined by line breaks. If
 * ExpireDate is set and today has reached it, a line with the expiry date is added and OK is
 * disabled, so the dialog can only be closed with Cancel.
 */
using System;
using System.Windows.Forms;

namespace Common.Forms
{
    /// <summary>
    /// Beta warning of WarningBeta. Once ExpireDate has passed, the version is shown as expired
    /// and only Cancel is left.
    /// </summary>
    public partial class frmVersionBeta : Form
    {
        public DateTime? ExpireDate { get; set; }

        public frmVersionBeta()
        {
            InitializeComponent();
        }

        private void frmVersionBeta_Load(object sender, EventArgs e)
        {
            string text = Resource.GetString("IDS_VersionBeta1") + Environment.NewLine
                + Resource.GetString("IDS_VersionBeta2") + Environment.NewLine
                + Resource.GetString("IDS_VersionBeta3") + Environment.NewLine
                + Resource.GetString("IDS_VersionBeta4");
            // Today's date is taken at midnight, so an ExpireDate without a time part counts as
            // expired for the whole of that day.
            if (ExpireDate != null && DateTime.Now.Date >= ExpireDate.Value)
            {
                text += Environment.NewLine + Environment.NewLine + string.Format(Resource.GetString("IDS_VersionBetaExpired"), ExpireDate.Value.ToShortDateString());
                btn_Ok.Enabled = false;
                // Removes OK as the Enter key's button, so only Cancel (also on Escape, through
                // CancelButton) is left.
                AcceptButton = null;
            }
            label_Text.Text = text;
            // The designer gives the buttons resource keys as captions; here they are replaced
            // with the translated texts.
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
        }
    }
}
