/*
 * When the page loads it builds the release notes path in the Doc folder beside the executable,
 * loads that RTF file into the read-only rich text box, and sets the tab and button texts from
 * resources. The print button sends the loaded text to a printer chosen in a print dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Common.Controls
{
  /// <summary>
  /// Release notes (RTF from the Doc folder, name from IDS_ReleaseFileName); the page removes
  /// itself when the file is missing.
  /// </summary>
  public partial class AboutPage_Release : AboutPage_Base
  {
    private string releaseFile = String.Empty;

    public AboutPage_Release()
    {
      try
      {
        InitializeComponent();
      }
      catch {}
    }

    private void AboutPage_Release_Load(object sender, EventArgs e)
    {
      try
      {
        string docDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Doc");
        // The name the resource gives without a culture is tried first, and the en-US name only
        // when that file is absent.
        releaseFile = Path.Combine(docDir, Resource.GetString("IDS_ReleaseFileName"));
        if (!File.Exists(releaseFile))
        {
          // English file as fallback
          releaseFile = Path.Combine(docDir, Resource.GetString("IDS_ReleaseFileName", new System.Globalization.CultureInfo("en-US")));
        }

        // Checked again because the en-US fallback may be missing too.
        if (!File.Exists(releaseFile))
          RemovePage();
        else
          richTextBox_Release.LoadFile(releaseFile);

        this.Text = GetTabText();
        button_PrintRelease.Text = Resource.GetString("IDS_Print");
      }
      catch {}
    }

    private void button_PrintRelease_Click(object sender, EventArgs e)
    {
      try
      {
        using (PrintDialog printDialog = new PrintDialog())
        {
          printDialog.Document = new System.Drawing.Printing.PrintDocument();
          printDialog.UseEXDialog = true;
          // Printing happens only after OK.
          if (DialogResult.OK == printDialog.ShowDialog())
            this.richTextBox_Release.PrintRichTextContents(printDialog.Document);
        }
      }
      catch {}
    }

    public override String GetTabText()
    {
      return Resource.GetString("IDS_Release");
    }
  }
}
