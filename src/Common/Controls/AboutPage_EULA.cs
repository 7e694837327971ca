/*
 * Shows the license text in a read-only rich text box on an about-box page, loaded when the
 * control's Load event fires. The file path comes from EulaFile if it is set. Otherwise it points
 * to a Doc folder beside the executable with a localized file name, falling back to the en-us
 * name. If no file is found, RemovePage is called instead. The print button prints the box
 * contents through a print dialog.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Common.Controls
{
    public partial class AboutPage_EULA : AboutPage_Base
    {
        private string eulaFile = string.Empty; 

        public string EulaFile 
        { 
            get { return eulaFile; } 
            set { eulaFile = value; } 
        }

        public AboutPage_EULA()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                //no handling
            }
        }

        private void AboutPage_EULA_Load(object sender, EventArgs e)
        {
            try
            {
                string eulaDir = string.Empty;
                
                // Only an empty path triggers the default lookup and English fallback; a
                // caller-set path is used as given.
                if (eulaFile.Length == 0)
                {
                    eulaDir = Path.GetDirectoryName(Application.ExecutablePath);
                    eulaDir = Path.Combine(eulaDir, "Doc");
                    eulaFile = Path.Combine(eulaDir, Resource.GetString("IDS_EulaFileName"));

                    if (!File.Exists(eulaFile))
                    {
                        // load Eula in English by default
                        CultureInfo cultureInfo = new CultureInfo("en-us");
                        eulaFile = Path.Combine(eulaDir, Resource.GetString("IDS_EulaFileName", cultureInfo));
                    }
                }

                if (!File.Exists(eulaFile))
                {
                    RemovePage();
                }
                else
                {
                    richTextBox_EULA.LoadFile(eulaFile);
                }

                // These run after loading, so an exception from LoadFile skips them and leaves the
                // designer's placeholder text.
                this.Text = GetTabText();
                this.printEula.Text = Resource.GetString("IDS_Print");
            }
            catch (Exception ex)
            {
                //no handling
            }
        }

        private void OnPrintEulaPressed(object sender, EventArgs e)
        {
            try
            {
                PrintDialog pd = new PrintDialog();

                pd.Document = new PrintDocument();
                pd.UseEXDialog = true;

                // Nothing prints unless the user confirms; the PrintDocument set above receives
                // the chosen printer settings.
                if (DialogResult.OK == pd.ShowDialog())
                {
                    richTextBox_EULA.PrintRichTextContents(pd.Document);
                }
            }
            catch (Exception ex)
            {
                //no handling
            }
        }

        public override string GetTabText()
        {
            return Resource.GetString("IDS_EULA");
        }
    }
}
