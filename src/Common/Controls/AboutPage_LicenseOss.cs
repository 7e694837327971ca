/*
 * Shows an open-source license document in a read-only rich text box and lets the user print it.
 * On Load, if no LicenseFile was supplied, a path is built in the executable's "Doc" folder from
 * the localized file-name resource, with the en-US name as fallback. If no file exists at the
 * resolved path, the page removes itself instead of showing an empty box. The print button passes
 * a new PrintDocument through a PrintDialog to the text box for printing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Common.Controls
{
  public partial class AboutPage_LicenseOss : AboutPage_Base
  {
    #region Datamembers

    /// <summary>
    /// Empty means no path was supplied; the Load handler then resolves one and stores it back
    /// here.
    /// </summary>
    private string licenseFile = String.Empty;

    #endregion

    #region Construction

    public AboutPage_LicenseOss()
    {
      try
      {
        InitializeComponent();
      }
      catch {}
    }

    #endregion

    #region Properties

    /// <summary>
    /// Only takes effect if set before the page loads; a non-empty path skips the Doc-folder
    /// lookup.
    /// </summary>
    public string LicenseFile
    {
      set
      {
        licenseFile = value;
      }
      get
      {
        return licenseFile;
      }
    }

    #endregion

    #region Event Handler

    private void AboutPage_LicenseOss_Load(object sender, EventArgs e)
    {
      try
      {
        String verified_file = String.Empty;

        // Errors while building the path are swallowed, so the existence check below still runs on
        // whatever licenseFile holds at that point.
        try // check if license file exists
        {
          if (licenseFile.Length == 0)
          {
            // check application localization
            verified_file = Path.GetDirectoryName(Application.ExecutablePath);
            verified_file = Path.Combine(verified_file, "Doc");
            licenseFile = Path.Combine(verified_file, Resource.GetString("IDS_OssFileName"));

            if (!File.Exists(licenseFile))
            {
              // check english localization
              System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
              // Fallback uses the same Doc folder but looks the resource up for en-US, e.g. when
              // no file exists under the local-language name.
              licenseFile = Path.Combine(verified_file, Resource.GetString("IDS_OssFileName", cultureInfo));
            }
          }
        }
        catch {}

        if(!File.Exists(licenseFile))
          RemovePage();
        else
          richTextBox_Oss.LoadFile(this.licenseFile);

        this.Text = GetTabText();

        button_PrintOss.Text    = Resource.GetString("IDS_Print");
      }
      catch {}
    }

    private void button_PrintOss_Click(object sender, EventArgs e)
    {
      try
      {
        using(PrintDialog printDialog = new PrintDialog())
        {
          printDialog.Document = new System.Drawing.Printing.PrintDocument();
          printDialog.UseEXDialog = true;
          // Printing happens only when the user confirms the dialog; Cancel prints nothing.
          if (DialogResult.OK == printDialog.ShowDialog())
            this.richTextBox_Oss.PrintRichTextContents(printDialog.Document);
        }
      }
      catch {}
    }

    #endregion

    #region Methods

    public override String GetTabText()
    {
      return Resource.GetString("IDS_License");
    }

    #endregion
  }
}
